/*
 * Drives the plugin page's toolbar jobs on the shared UI thread through Ui.Run. The jobs are
 * exporting results to an Excel workbook, the Actions menu's test and clear-cache items, adding
 * and reloading save-to lists, and the option controls bound to the session. Each test opens the
 * page, reaches private controls by field name through reflection and clicks them. It then pumps
 * messages with Ui.Until until a log line, a file or a control shows the outcome. Dialogs are
 * answered from the Answers queue, so each Enqueue must come before the click that raises its
 * dialog.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Obsalin.Tests
{
    public class PageJobsTests
    {
        [Fact]
        public void ExportToExcel_WritesTheRowsOfTheResults() => Ui.Run(ui =>
        {
            ui.Open();
            // Two leads go straight into the results data. The export must write them in this
            // order, one row each, with ExtId in column 1 and Phone in column 2.
            ui.Page.Result.Datas.Add(new Lead { ExtId = "101", Phone = "0812-1" });
            ui.Page.Result.Datas.Add(new Lead { ExtId = "102", Phone = "0812-2" });
            // No walk has run, so the flag and the export button's visibility are set directly
            // before the click.
            ui.Page.Result.AdaPerubahan = true;
            ui.Get<Control>("BtnExportToExcel").Visible = true;

            ui.Click("BtnExportToExcel");
            // The export finishes asynchronously, so the wait ends once any log message names an
            // .xlsx file. The last log entry is then taken as the workbook's path.
            Ui.Until(() => ui.Logs.Contains(".xlsx"));

            var file = ui.Page.Session.Logs.Last().Message;
            using (var workbook = new XLWorkbook(file))
            {
                // Skip(1) drops the header row, and each remaining row becomes "ExtId|Phone" so
                // both columns are compared in one assertion.
                var rows = workbook.Worksheet(1).RowsUsed().Skip(1).Select(r => r.Cell(1).GetString() + "|" + r.Cell(2).GetString());
                Assert.Equal(new[] { "101|0812-1", "102|0812-2" }, rows);
            }
        });

        [Fact]
        public void Actions_TestCountsTheLeadsShown_AndClearCacheReloads() => Ui.Run(ui =>
        {
            ui.Open();
            // Loads the New category so the page has leads for the test item to count.
            ui.PickCategoryNew();
            ui.Click("BtnActions");
            Assert.True(ui.Get<ContextMenuStrip>("MnActions").Visible);

            ui.Get<ToolStripMenuItem>("MnTest").PerformClick();
            // The wait needs the exact count text that the test item logs for the loaded list.
            Ui.Until(() => ui.Logs.Contains("Test: 3 / 3"));

            var loads = 0;
            // Counts only navigations finished from here on, so the clear-cache reload must show
            // up as exactly one.
            ui.Page.Browser.WebView.NavigationCompleted += (s, e) => loads++;
            // The true answer confirms the clear-cache question dialog.
            ui.Answers.Enqueue(true);
            ui.Get<ToolStripMenuItem>("MnClearCache").PerformClick();
            // Passes only once the MessageTip form is open and the page has reloaded once. The
            // source must still end in /new/, the category picked above.
            Ui.Until(() => Application.OpenForms["MessageTip"] != null && loads == 1);
            Assert.EndsWith("/new/", ui.Page.Browser.WebView.Source.ToString());
        });

        [Fact]
        public void SaveToLists_AddANamedList_AndRefreshReadsThemAgain() => Ui.Run(ui =>
        {
            ui.Open();
            // Adding a list is only possible once the page has read its lists at start.
            Ui.Until(() => ui.Get<Control>("BtnAddList").Enabled);
            var nodes = ui.Get<Sunny.UI.UIComboTreeView>("SaveToList").Nodes;
            // The dialog handler set up in Ui's constructor types Input into the question dialog's
            // text box.
            ui.Input = "Leads";
            ui.Answers.Enqueue(true);
            ui.Click("BtnAddList");
            // The same name is added a second time, yet the file below must hold it once, so a
            // duplicate name is dropped.
            ui.Answers.Enqueue(true);
            ui.Click("BtnAddList");
            Ui.Until(() => File.Exists(ui.FileOf("lists")));
            Assert.Equal("[\"Leads\"]", File.ReadAllText(ui.FileOf("lists")));
            Assert.Equal(1, nodes.Count);

            // The lists file is rewritten outside the page, and only the refresh click should
            // bring the two names into the tree.
            File.WriteAllText(ui.FileOf("lists"), "[\"A\",\"B\"]");
            ui.Click("BtnRefreshList");
            Ui.Until(() => nodes.Count == 2);
            Assert.Equal("B", nodes[1].Text);
        });

        [Fact]
        public void Options_KeepTheSessionFlags_EnterStarts_AndTheWaitingIndicatorHides() => Ui.Run(ui =>
        {
            ui.Open();
            ui.PickCategoryNew();
            // The check boxes and the limit text box must write into the session at once, with no
            // OK or save step.
            ui.Get<CheckBox>("IsDebug").Checked = true;
            ui.Get<CheckBox>("IsLoadImages").Checked = true;
            var limit = ui.Get<TextBox>("LimitResults");
            limit.Text = "4";
            Assert.True(ui.Page.Session.IsDebug && ui.Page.Session.IsLoadImage);
            Assert.Equal(4, ui.Page.Session.TargetLimit);

            // OnKeyDown is protected, so reflection raises Enter on the limit box as a key press
            // would. Enter must start processing, which flips the button to Stop.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(limit, new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.Equal("Stop", ui.Get<Button>("BtnProses").Text);
            ui.Click("BtnProses");
            // A second click on the same button stops processing.
            Assert.False(ui.Page.Session.IsProcessing);

            // A one-second wait shows the Waiting control, which must hide again by itself within
            // Until's time out.
            ui.Page.WaitingInSecond("", 1);
            Assert.True(ui.Get<Control>("Waiting").Visible);
            Ui.Until(() => !ui.Get<Control>("Waiting").Visible);
        });
    }
}
