/*
 * Covers how the page comes up and how a session saved in the middle of a walk is offered back at
 * the next start. Ui.Open builds the plugin, shows it and waits until Start is enabled. The bool
 * arguments passed to Open are queued, in order, as answers to the question dialogs raised while
 * starting.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsThePageReadyToStart() => Ui.Run(ui =>
        {
            ui.Open();

            // The plugin name is built from the account: it begins with the code and ends with the
            // id.
            Assert.StartsWith("test", ui.Plugin.Name());
            Assert.EndsWith(ui.Account.Id, ui.Plugin.Name());
            Assert.Equal("Start", ui.Get<Button>("BtnProses").Text);
            Assert.Equal(new[] { "Process", "Results", "Logs" }, ui.Get<TabControl>("Tab1").TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Same(ui.Get<SplitContainer>("MainContainer").Panel1, ui.Page.Browser.WebView.Parent);
            Assert.Contains("Ready to start", ui.Logs);
            Assert.Contains(ui.Page.Log, ui.Get<TabPage>("TabLogs").Controls.Cast<Control>());
            // Starting must write the cache file for this account.
            Assert.True(File.Exists(ui.FileOf("cache")));

            ui.Plugin.Stop();
            // Stop must dispose the page form.
            Assert.True(ui.Page.IsDisposed);
        });

        [Fact]
        public void SessionSavedWhileProcessing_AsksToContinueAtTheNextStart() => Ui.Run(ui =>
        {
            ui.Open();
            // The session is saved as still processing, with one result, as a walk cut short would
            // leave it.
            ui.Page.Session.IsProcessing = true;
            ui.Page.Session.Results.Add(new Lead { ExtId = "7", Phone = "0812" });
            ui.Page.SaveSession(false);
            ui.Plugin.Stop();

            // The answers false then true are taken in order by the start-up questions. With this
            // pair the saved result comes back, Continue shows and the menu count becomes the one
            // result.
            ui.Open(null, false, true);
            Assert.True(ui.Get<Control>("BtnContinue").Visible);
            Assert.Equal("7", ui.Page.Result.Datas.Single().ExtId);
            Assert.Equal("1", ui.Menu.Token);
            ui.Plugin.Stop();

            // With both answers false, the saved run is dropped: no Continue button, no results
            // and processing cleared.
            ui.Open(null, false, false);
            Assert.False(ui.Get<Control>("BtnContinue").Visible);
            Assert.Empty(ui.Page.Result.Datas);
            Assert.False(ui.Page.Session.IsProcessing);
        });
    }
}
