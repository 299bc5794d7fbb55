/*
 * Runs full walks over the stub site. Each test writes the save-to lists file, opens the page,
 * picks category New, sets the result limit, presses Start and waits for the finish log. The tests
 * check the leads collected and their order, paging on when the limit exceeds one page, and the
 * Excel file and resume points written during the walk. They also check the state after Stop and a
 * walk over an empty list. One test checks that ShowWaiting keeps pumping messages while a page
 * hangs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace Obsalin.Tests
{
    public class WalkTests
    {
        static void StartWalk(Ui ui, string limit, string site = null, params string[] lists)
        {
            // Defaults to a single list named Leads.
            lists = lists.Length > 0 ? lists : new[] { "Leads" };
            Directory.CreateDirectory(Ui.ToolFolder);
            // The lists file is written before Open, so the page reads these names when it starts.
            File.WriteAllText(ui.FileOf("lists"), JsonConvert.SerializeObject(lists));
            ui.Open(site);
            // Waits until the tree holds one node per name given, duplicates included.
            Ui.Until(() => ui.Get<Sunny.UI.UIComboTreeView>("SaveToList").Nodes.Count == lists.Length);
            ui.PickCategoryNew();
            ui.Get<TextBox>("LimitResults").Text = limit;
            ui.Click("BtnProses");
        }

        [Fact]
        public void Walk_CollectsLeadsToTheLimit_OpensTheItems_AndStops() => Ui.Run(ui =>
        {
            // The workbook is deleted first, so its existence afterwards shows this walk wrote it.
            var excel = Path.Combine(Ui.ToolFolder, "New-data", "TalleTix-item.xlsx");
            File.Delete(excel);
            StartWalk(ui, "3");
            var resumePoints = "";
            Ui.Until(() =>
            {
                // Keeps the last cache content seen during the walk that is longer than two
                // characters. A read that clashes with the page writing the file throws
                // IOException and is skipped.
                try { resumePoints = File.ReadAllText(ui.FileOf("cache")) is { Length: > 2 } text ? text : resumePoints; } catch (IOException) { }
                return ui.Logs.Contains("Selesai") && ui.Page.Result.Datas.Count == 3;
            });

            Assert.Equal(new[] { "101", "102", "103" }, ui.Page.Result.Datas.Select(l => l.ExtId));
            Assert.Equal("0812-3456-0102", ui.Page.Result.Datas[1].Phone);
            // The menu count must equal the number of leads collected.
            Assert.Equal("3", ui.Menu.Token);
            Assert.Contains("Reached the target limit: 3", ui.Logs);
            Assert.Contains("Detail to 3 of 3", ui.Logs);
            Assert.True(File.Exists(excel));
            Assert.StartsWith("[\"", resumePoints);
            Assert.Equal("Stop", ui.Get<Button>("BtnProses").Text);

            // After the walk the button still reads Stop. Clicking it stops the walk, shows the
            // export button and saves a session that is no longer processing.
            ui.Click("BtnProses");
            Assert.Equal("Start", ui.Get<Button>("BtnProses").Text);
            Assert.True(ui.Get<Control>("BtnExportToExcel").Visible);
            Assert.False(JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(ui.FileOf("session"))).IsProcessing);
        });

        [Fact]
        public void Walk_AboveTheItemCount_FollowsTheNextPage_AndEndsOnTheLastPage() => Ui.Run(ui =>
        {
            // A limit of 10 is more than the leads available, so the walk must go on to page 2 and
            // end with five.
            StartWalk(ui, "10");
            Ui.Until(() => ui.Logs.Contains("Selesai") && ui.Page.Result.Datas.Count == 5 && ui.Page.Browser.IsComplete());

            Assert.Contains("Go to page 2", ui.Logs);
            Assert.Equal(new[] { "101", "102", "103", "104", "105" }, ui.Page.Result.Datas.Select(l => l.ExtId));
            Assert.EndsWith("page-2.html", ui.Page.Browser.WebView.Source.ToString());
        });

        [Fact]
        public void Walk_WithTwoSaveToListsOfOneName_OpensTheItems() => Ui.Run(ui =>
        {
            // Two lists with the same name must not stop the detail step.
            StartWalk(ui, "1", null, "Leads", "Leads");
            Ui.Until(() => ui.Logs.Contains("Selesai"));

            Assert.Contains("Detail to 1 of 1", ui.Logs);
        });

        [Fact]
        public void ShowWaiting_PumpsTheFormsMessages_UntilThePageCompletes() => Ui.Run(ui =>
        {
            ui.Open();
            // Takes the connection and never answers, so the page stays loading until it is stopped.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            ui.Page.Browser.NavigateToAsync($"http://127.0.0.1:{((IPEndPoint)server.LocalEndpoint).Port}/");
            ui.Page.Working = true;
            // The stop is posted to the UI thread, so it can only run while ShowWaiting pumps
            // messages. Running it ends the page load, which must end the wait.
            ui.Page.BeginInvoke(new Action(() => ui.Page.Browser.WebView.Stop()));
            // A five-second fallback clears Working from a pool thread. Working still being true
            // afterwards shows the wait ended on the page's completion, not on this timer.
            using (new System.Threading.Timer(_ => ui.Page.Working = false, null, 5000, -1))
                ui.Page.ShowWaiting(0);
            server.Stop();

            Assert.True(ui.Page.Working);
        });

        [Fact]
        public void Walk_OnAnEmptyList_StopsWithNoResult() => Ui.Run(ui =>
        {
            // EmptySite has no items, so the walk stops by itself and the button goes back to
            // Start.
            StartWalk(ui, "3", Ui.EmptySite);
            Ui.Until(() => ui.Get<Button>("BtnProses").Text == "Start");

            Assert.Contains("No result, stopped", ui.Logs);
            Assert.Empty(ui.Page.Result.Datas);
        });
    }
}
