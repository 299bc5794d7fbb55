/*
 * These methods switch the form between its running and idle states and apply the session's URL
 * filters to the browser. Running locks the inputs, shows progress and turns on both save timers.
 * Idle unlocks the inputs, shows export only when there are results, stops the timers and saves
 * the session. The flags IsProcessing and IsStopScroll, set here, decide whether a completed
 * navigation carries the run on.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmTalleTix : FrmWithCallBack
    {
        private void RefreshControlStates()
        {
            BtnContinue.Visible = false;
            // Detail work resumes only when LastProcess equals a decoded marker; GetResult sets
            // LastProcess to an empty string.
            if (Session.LastProcess == Module1.Decode("", 932272925))
            {
                SetRunningState();
                GetDetail();
            }
        }

        /// <summary>Controls locked, progress shown, Stop on the button, the save timers on.</summary>
        private void SetRunningState()
        {
            Category.Enabled = LimitResults.Enabled = SaveToList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = false;
            // Export is hidden while progress is shown.
            Progres.Visible = !(BtnExportToExcel.Visible = false);
            // Both flags are set to true; a fresh start clears IsStopScroll right after this call.
            Session.IsProcessing = Session.IsStopScroll = true;
            BtnProses.Text = BaseConfig<CT>.Current.Stop;
            BtnProses.Enabled = timerSaveSetting.Enabled = timerSaveToDb.Enabled = true;
        }

        private void HideWaitingIndicator()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void ApplyFilterUrls()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Empty parts are kept because the split uses StringSplitOptions.None.
                string[] urls = Session.Cfg.FilterUrls.Split(Module1.Decode("ꔋ", 1329571191), StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
        }

        private void SetIdleState()
        {
            // Processing goes off and IsStopScroll goes on, so completed navigations no longer
            // carry the run on.
            Session.IsStopScroll = !(Session.IsProcessing = false);
            Category.Enabled = LimitResults.Enabled = SaveToList.Enabled = BtnAddList.Enabled = BtnRefreshList.Enabled = BtnOtherOptions.Enabled = BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when there are results.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        private void IncrementProgress()
        {
            Progres.Value++;
        }
    }
}
