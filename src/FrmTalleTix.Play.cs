/*
 * Play gets the form ready. It enables the buttons, and if the session loaded from disk was still
 * processing, it asks whether to continue that run. Declining resets the session to empty lists
 * and repoints both grids at them. Accepting keeps the restored logs and results, shows Continue
 * and reports the count to the host. BtnOtherOptions edits the settings on a copy-backed session
 * config and rebuilds the browser when the filter URLs change. WaitingInSecond shows the waiting
 * indicator and marshals to the UI thread when needed.
 */
using Mapster;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmTalleTix : FrmWithCallBack
    {
        private async void Play()
        {
            BtnProses.Enabled = true;
            BtnActions.Enabled = true;
            AddLog(BaseConfig<TranslationConfig>.Current.ReadyToStart, TranslationConfig.UlpTeamI, true);

            // The flag comes from the session as loaded and is cleared before the prompt, so the
            // question is asked at most once per form.
            if (IsLastSessionNotCompleted)
            {
                IsLastSessionNotCompleted = false;
                var res = ShowAskDialog(
                    BaseConfig<TranslationConfig>.Current.ConfimrmationMessage,
                    BaseConfig<TranslationConfig>.Current.SessionNotCompleted.Replace(
                        TranslationConfig.template_placeholder,
                        ToolName
                    ),
                    UIStyle.Orange,
                    true
                );

                // Declining starts over: fresh targets, logs and results, counters back at 1, and
                // processing off.
                if (!res)
                {
                    BtnContinue.Visible = false;
                    Session.Page = 1;
                    Session.ScrollKe = 1;
                    Session.IsProcessing = false;
                    Session.IsStopScroll = false;
                    Session.Targets = new List<LeadTarget>();
                    Session.Logs = new List<Log>();
                    Session.Results = new List<Lead>();
                    // The grids hold references to the list objects, so they must be pointed at
                    // the new lists or they would keep showing the old rows.
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;
                    Session.LastUpdate = DateTime.UtcNow;
                    timerSaveSetting.Enabled = true;

                    await Browser.InitDriver();
                }
                else
                {
                    // Accepting keeps the restored lists and shows Continue, whose handler resumes
                    // the run.
                    BtnContinue.Visible = true;

                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;
                    // The host is told how many results were restored.
                    FrmMenu.SetToken(
                        Account,
                        Result.Datas.Count.ToString()
                    );

                    timerSaveSetting.Enabled = true;
                    await Browser.InitDriver();
                }
            }
        }

        private async void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The filter string is kept on its own to detect a change. Adapt copies the whole
            // config so that a cancel can restore it.
            var previousFilter = Session.Cfg.FilterUrls;
            var previousCfg = Session.Cfg.Adapt<AppSettings>();
            var settingsForm = new FrmTalleTixSetting(Session);
            settingsForm.Render();
            settingsForm.ShowDialog();

            if (settingsForm.IsOK)
            {
                SaveSession(true);

                // Only a change to the filter list rebuilds the browser. The old driver and
                // browser are disposed, a new WebView is made, and the filters are applied before
                // the driver starts.
                if (previousFilter != Session.Cfg.FilterUrls)
                {
                    if (Driver != null) await Driver.DisposeAsync();
                    Browser?.DisposeBrowser();
                    SetupBrowser();
                    await Browser.InitBrowser();
                    ApplyFilterUrls();
                    await Browser.InitDriver();
                }
            }
            else Session.Cfg = previousCfg;

            settingsForm.Dispose();
        }

        public void WaitingInSecond(string label, int inSecond = 10)
        {
            void work()
            {
                Waiting.Visible = true;
                // The interval is in milliseconds, so the default of 10 gives 10000;
                // TimerWaiting_Tick then hides the indicator.
                TimerWaiting.Interval = inSecond * 1000;
                TimerWaiting.Start();
            }
            // Invoke lets callers on other threads use this without touching the controls off the
            // UI thread.
            if (InvokeRequired)
            {
                Invoke((Action)work);
            }
            else
            {
                work();
            }
        }
    }
}
