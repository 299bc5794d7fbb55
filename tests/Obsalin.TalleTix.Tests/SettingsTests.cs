/*
 * Checks the settings form FrmTalleTixSetting in two ways: opened from the page's other-options
 * button, and built directly on a fresh AppSession. The form's controls are private fields, so
 * Type and Ok reach them by name through Ui.Get and fill or confirm them as a user would. The
 * tests check what the form writes to the session's Cfg, what reaches the session file on disk,
 * and what the fields show when the form opens again.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class SettingsTests
    {
        static void Ok(Form settings) => Ui.Get<Button>(settings, "btnOK").PerformClick();

        /// <summary>
        /// Setting Text raises the text box's change event just as typing does, so handlers bound
        /// to it run.
        /// </summary>
        static void Type(Form settings, string field, string text) => Ui.Get<TextBox>(settings, field).Text = text;

        [Fact]
        public void OtherOptions_KeepsTheEdits_AcrossARestart_AndBlocksAFilteredUrl() => Ui.Run(ui =>
        {
            ui.Open();
            ui.PickCategoryNew();
            string shown = null;
            // The handler fires on every timer tick while the form is visible. The shown == null
            // test limits it to the first tick, which also captures the interval as first
            // displayed.
            ui.When(f => f is FrmTalleTixSetting && shown == null, f =>
            {
                shown = Ui.Get<TextBox>(f, "IntervalListMax").Text;
                Type(f, "Username", "alice");
                Type(f, "Password", "secret");
                Type(f, "IntervalListMax", "9");
                Type(f, "FilterUrls", "page-2.html;");
                Ok(f);
            });
            // Queued before the click so that the question dialog the button raises is declined.
            ui.Answers.Enqueue(false);
            ui.Click("BtnOtherOptions");

            // The interval first shows 0 because PickCategoryNew zeroed IntervalListMax.
            Assert.Equal("0", shown);
            var cfg = ui.Page.Session.Cfg;
            Assert.Equal("alice", cfg.Username);
            Assert.Equal(9, cfg.IntervalListMax);
            Assert.Equal("page-2.html", cfg.FilterUrls);
            // The password was set, but its plain text must not appear in the saved session file.
            Assert.DoesNotContain("secret", File.ReadAllText(ui.FileOf("session")));

            // page-2.html is listed in FilterUrls, so its HTML must come back null, while the
            // category page below must still return HTML.
            ui.Page.Browser.NavigateAndWaitAsync(Ui.Site + "new/page-2.html", 5000);
            Ui.Until(() => ui.Page.Browser.IsComplete());
            Assert.Null(ui.Page.Browser.GetHtmlAsync().Result);
            ui.Page.Browser.NavigateAndWaitAsync(Ui.Site + "new/", 5000);
            Ui.Until(() => ui.Page.Browser.IsComplete());
            Assert.NotNull(ui.Page.Browser.GetHtmlAsync().Result);

            // Stopping and opening again reloads the session from disk, so the edits must have
            // been saved.
            ui.Plugin.Stop();
            ui.Open();
            Assert.Equal("alice", ui.Page.Session.Cfg.Username);
            Assert.Equal(9, ui.Page.Session.Cfg.IntervalListMax);
        });

        [Fact]
        public void Settings_BlankIntervalsFallBack_PasswordShowsAgain_PhonePreview_AndReset() => Ui.Run(ui =>
        {
            // A fresh session with default settings and no page, so the form is tested on its own.
            var session = new AppSession("code", "name", new AppSettings());
            var settings = new FrmTalleTixSetting(session);
            settings.Show();
            var intervals = new[] { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };
            // All six interval fields are blanked, and on OK each must fall back to a default,
            // checked below in this same order.
            foreach (var field in intervals) Type(settings, field, "");
            Type(settings, "Password", "secret");
            Ok(settings);
            var cfg = session.Cfg;
            Assert.Equal(new[] { 20, 30, 3, 6, 3, 6 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
            // Cfg holds the password in a form other than the typed text, yet the next form must
            // show the typed text again.
            Assert.NotEqual("secret", cfg.Password);

            var again = new FrmTalleTixSetting(session);
            again.Show();
            Assert.Equal("secret", Ui.Get<TextBox>(again, "Password").Text);
            // Index 0 is the phone format checked below as "0000-0000-0000". Typing a prefix then
            // updates the preview label at once.
            Ui.Get<ComboBox>(again, "PhoneFormat").SelectedIndex = 0;
            Type(again, "FilterPhoneInitial", "0812");
            Assert.StartsWith("0000-0000-00000812省省", Ui.Get<Label>(again, "FilterPhoneInitialInfo").Text);
            // The format choice reaches session.Cfg without pressing OK.
            Assert.Equal("0000-0000-0000", session.Cfg.PhoneFormat);

            // Reset restores the form defaults: an empty username and an interval max of 5. That
            // differs from the 30 that the blank-field fallback gave above.
            Ui.Get<Button>(again, "BtnReset").PerformClick();
            Assert.Equal("", Ui.Get<TextBox>(again, "Username").Text);
            Assert.Equal("5", Ui.Get<TextBox>(again, "IntervalListMax").Text);
        });
    }
}
