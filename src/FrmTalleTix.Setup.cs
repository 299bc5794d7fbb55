/*
 * Builds the form for one account and holds the state the other partial files share. The
 * constructor loads the account's session from its JSON file, or makes a new one, and remembers
 * whether the last run was left processing. It binds the log and result grids to the session's
 * lists, wires the two save timers and creates the browser. Start must come after construction: it
 * starts the browser, then the driver, then the startup steps. The save timer writes the session
 * to disk, and the other timer moves new targets into the saved leads and reports the count to the
 * host.
 */
using AngleSharp.Html.Parser;
using Mapster;
using Newtonsoft.Json;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmTalleTix : FrmWithCallBack
    {
        public readonly Account Account;
        public readonly dynamic FrmMenu;
        public readonly string ToolName = "TalleTix";
        public readonly string ToolCode = "TTX";
        /// <summary>
        /// Falls back to an empty string when the config key is missing; BtnReload appends the
        /// category slug to it.
        /// </summary>
        public readonly string UrlUtama = ConfigurationManager.AppSettings["UrlUtama"] ?? "";
        public AppSession Session;
        public Browser Browser;
        public Automation FmAuto;
        public LogGrid Log;
        public ResultGrid Result;
        /// <summary>
        /// Set to true by Start and Continue, and cleared by StopScrape.
        /// </summary>
        public bool Working;
        public int CountStart00;
        /// <summary>
        /// Copied from the loaded session's IsProcessing; Play reads it and then clears it.
        /// </summary>
        private bool IsLastSessionNotCompleted;
        private readonly string SessionFile;
        private readonly string ListFile;
        private readonly string Cache;
        /// <summary>
        /// Holds the outer HTML of each entry from the last GetResult call, index-aligned with the
        /// elements that call returned.
        /// </summary>
        private readonly List<string> LstStr = new List<string>();
        private readonly HtmlParser Parser = new HtmlParser();

        /// <summary>
        /// Reads through the current Browser, so after SetupBrowser replaces it, Driver refers to
        /// the new one, and it is null when there is no Browser.
        /// </summary>
        private WebView2DevToolsContext Driver => Browser?.Driver;

        public FrmTalleTix(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Account = account;
            FrmMenu = frmMenu;
            // Automation's reports go into the form's log.
            FmAuto = new Automation(text => AddLog(text));

            var folder = Path.Combine(Application.StartupPath, ToolName);
            Directory.CreateDirectory(folder);
            // The files are named per account: code "A" and id "7" give A-7.session.json,
            // A-7.lists.json and A-7.cache.json in the TalleTix folder.
            SessionFile = Path.Combine(folder, $"{account.Code}-{account.Id}.session.json");
            ListFile = Path.Combine(folder, $"{account.Code}-{account.Id}.lists.json");
            Cache = Path.Combine(folder, $"{account.Code}-{account.Id}.cache.json");
            // A missing file, or JSON that deserializes to null, leaves Session null, and the next
            // line then creates a fresh one.
            if (File.Exists(SessionFile)) Session = JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
            Session ??= new AppSession(ToolCode, ToolName, new AppSettings());
            // Read before anything else changes IsProcessing, so it reflects the run as it was
            // saved.
            IsLastSessionNotCompleted = Session.IsProcessing;
            if (!File.Exists(Cache)) File.WriteAllText(Cache, "");

            // The grids share the session's list objects, so whatever replaces those lists must
            // also repoint the grids.
            Log = new LogGrid { Datas = Session.Logs };
            Result = new ResultGrid { Datas = Session.Results };
            TabLogs.Controls.Add(Log);
            TabResult.Controls.Add(Result);
            components.Add(timerSaveSetting);
            components.Add(timerSaveToDb);
            // Periodic saves show no tip.
            timerSaveSetting.Tick += (s, e) => SaveSession(false);
            timerSaveToDb.Tick += TimerSaveToDb_Tick;

            SetupBrowser();
            TranslateForm();
        }

        public async void Start()
        {
            await Browser.InitBrowser();
            // The driver can only start after the browser, and DriverInitiated needs both.
            await Browser.InitDriver();
            DriverInitiated();
        }

        public void ResetCount()
        {
            Session.JmlInsert = Session.JmlUpdate = Session.JmlIgnored = 0;
            CountStart00 = 0;
        }

        private void SetupBrowser()
        {
            Browser = new Browser();
            Browser.WebView.Dock = DockStyle.Fill;
            MainContainer.Panel1.Controls.Add(Browser.WebView);
            // This handler asks whether to clear the cache, so each new WebView prompts once its
            // initialization completes.
            Browser.WebView.CoreWebView2InitializationCompleted += webView21_CoreWebView2InitializationCompleted;
            Browser.WebView.NavigationCompleted += (s, e) =>
            {
                // Each finished navigation carries the run on, but only while processing is on and
                // scrolling is not stopped.
                if (Session.IsProcessing && !Session.IsStopScroll) LAllGroupsOfOne_Tick();
            };
        }

        public void SaveSession(bool showTip)
        {
            // Overwrites the whole session file with indented JSON.
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (showTip) UIMessageTip.ShowOk(BaseConfig<TranslationConfig>.Current.Successfully);
        }

        /// <summary>Fills SaveToList from the save-to lists kept beside the session.</summary>
        private async Task SetDataList(bool enableButtons)
        {
            // A missing file gives an empty list, and so does JSON that deserializes to null.
            var names = File.Exists(ListFile) ? JsonConvert.DeserializeObject<List<string>>(await IOFile.ReadAllTextAsync(ListFile)) : null;
            SaveToList.Nodes.Clear();
            foreach (var name in names ?? new List<string>()) SaveToList.Nodes.Add(new TreeNode(name) { Name = name });
            BtnAddList.Enabled = BtnRefreshList.Enabled = enableButtons;
        }

        private static string GetCategoryId(string name) => name.Trim().ToLower().Replace(' ', '-');

        /// <summary>
        /// SetIdleState also saves the session, so a stopped run is not seen as unfinished at the
        /// next load.
        /// </summary>
        private void StopScrape()
        {
            Working = false;
            SetIdleState();
            HideWaitingIndicator();
        }

        private void AppBeep(bool success) => (success ? SystemSounds.Asterisk : SystemSounds.Hand).Play();

        /// <summary>Saves each new target as a lead and tells the host the count.</summary>
        private void TimerSaveToDb_Tick(object sender, EventArgs e)
        {
            var added = 0;
            // The filter is fully evaluated before the loop starts. Each saved id goes into
            // ListIds so that later ticks skip it.
            foreach (var target in Session.Targets.Where(t => !Session.ListIds.Contains(t.ExtId)).ToList())
            {
                Session.ListIds.Add(target.ExtId);
                Session.Results.Add(target.Adapt<Lead>());
                Session.JmlInsert++;
                added++;
                IncrementProgress();
            }
            // With nothing new, the grid and the host are left alone.
            if (added == 0) return;
            Result.AdaPerubahan = true;
            FrmMenu.SetToken(Account, Result.Datas.Count.ToString());
        }

        /// <summary>The state of one DriverInitiated run.</summary>
        private class StepRunner
        {
            /// <summary>
            /// The form whose steps StartRun calls.
            /// </summary>
            public FrmTalleTix Owner;
            /// <summary>
            /// The last step begun, read by DriverInitiated's error log.
            /// </summary>
            public int Step;

            public void StartRun()
            {
                // Filters go in first, then the list loads, then Play.
                Step = 1;
                Owner.ApplyFilterUrls();
                Step = 2;
                Owner.LoadSaveToLists();
                Step = 3;
                Owner.Play();
            }
        }
    }
}
