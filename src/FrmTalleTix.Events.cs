/*
 * These are the form's control handlers. The main button toggles between starting and stopping a
 * run. Starting copies the control values into Session, resets the page counters and targets, puts
 * the form in its running state and then reloads the category page. The browser's
 * NavigationCompleted handler goes on from there while processing is on. Other handlers keep
 * Session in step with the controls, export the results to an xlsx file, and keep the save-to list
 * names in a JSON file.
 */
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmTalleTix : FrmWithCallBack
    {
        /// <summary>
        /// BtnProses serves as both Start and Stop: while a run is processing, a click stops it
        /// instead of starting another.
        /// </summary>
        private void BtnProses_Click(object sender, EventArgs e)
        {
            if (Session.IsProcessing)
            {
                StopScrape();
                return;
            }
            Session.Category = Category.Text;
            Session.TargetLimit = LimitResults.Text.ToInt(Session.TargetLimit);
            Session.IsDebug = IsDebug.Checked;
            Session.IsLoadImage = IsLoadImages.Checked;
            // Page and ScrollKe restart at 1 and the target list is replaced, so a new run begins
            // at the first page with no targets from before.
            Session.Page = Session.ScrollKe = 1;
            Session.Targets = new List<LeadTarget>();
            SetAutomation();

            // SetRunningState sets IsStopScroll to true, so the next line must clear it; otherwise
            // the NavigationCompleted handler would ignore the page loaded below.
            SetRunningState();
            Session.IsStopScroll = false;
            // The bar's maximum is the target limit; TimerSaveToDb_Tick raises its value by one
            // for each lead saved.
            Progres.Maximum = Session.TargetLimit;
            Progres.Value = 0;
            Working = true;
            // This navigates to the category page, and its completed navigation carries the run on
            // now that processing is on.
            BtnReload_Click(sender, e);
        }

        /// <summary>A run's automation state: items to open as many as the limit.</summary>
        private void SetAutomation()
        {
            FmAuto.Brand = ToolName;
            FmAuto.Outlet = Session.Category;
            FmAuto.iMethod = Session.TargetLimit;
            FmAuto.iItem = 1;
        }

        /// <summary>
        /// This resumes with the restored session. RefreshControlStates hides Continue and restarts
        /// detail work only when LastProcess holds the expected marker.
        /// </summary>
        private void BtnContinue_Click(object sender, EventArgs e)
        {
            SetAutomation();
            Working = true;
            RefreshControlStates();
        }

        /// <summary>
        /// Picking a category reloads the browser on that category's page at once.
        /// </summary>
        private void Category_SelectedIndexChanged(object sender, EventArgs e) => BtnReload_Click(sender, e);

        private void LimitResults_TextChanged(object sender, EventArgs e) => Session.TargetLimit = LimitResults.Text.ToInt(Session.TargetLimit);

        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts as Start only while no run is on, so it can never stop a run.
            if (e.KeyCode == Keys.Enter && BtnProses.Enabled && !Session.IsProcessing) BtnProses_Click(sender, e);
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e) => Session.IsDebug = IsDebug.Checked;

        private void IsLoadImages_CheckedChanged(object sender, EventArgs e) => Session.IsLoadImage = IsLoadImages.Checked;

        private void BtnActions_Click(object sender, EventArgs e) => MnActions.Show(BtnActions, new Point(0, BtnActions.Height));

        /// <summary>
        /// The Clear cache item reuses the WebView2 initialization handler, which asks before
        /// clearing.
        /// </summary>
        private void MnClearCache_Click(object sender, EventArgs e) => webView21_CoreWebView2InitializationCompleted(sender, e);

        private async void MnTest_Click(object sender, EventArgs e)
        {
            // GetResult also adds targets, so this test run can raise the second count it prints.
            var found = await GetResult();
            AddLog($"{BaseConfig<TranslationConfig>.Current.Test}: {found.Count} / {Session.Targets.Count}", BaseConfig<TranslationConfig>.Current.Test);
        }

        private async void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            var file = Path.Combine(Application.StartupPath, ToolName, $"{ToolName}-{Session.Category}-{DateTime.Now:yyyyMMddHHmmss}.xlsx".CleaningFileName(true));
            await Result.Datas.ToXlsx(file);
            AddLog(file, BaseConfig<TranslationConfig>.Current.ExportToExcel);
            UIMessageTip.ShowOk(file);
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            var name = "";
            // If the dialog is cancelled or the name already exists, nothing changes. The node
            // Name serves as the key for ContainsKey.
            if (!ShowInputStringDialog(ref name, true, BaseConfig<TranslationConfig>.Current.SaveToList) || SaveToList.Nodes.ContainsKey(name)) return;
            SaveToList.Nodes.Add(new TreeNode(name) { Name = name });
            // The whole list of node names is rewritten to ListFile as a JSON array, which
            // SetDataList reads back.
            await IOFile.WriteAllTextAsync(ListFile, SaveToList.Nodes.Cast<TreeNode>().Select(n => n.Name).ToJson());
        }

        private async void BtnRefreshList_Click(object sender, EventArgs e) => await SetDataList(true);

        /// <summary>
        /// Fires once the interval set by WaitingInSecond has passed.
        /// </summary>
        private void TimerWaiting_Tick(object sender, EventArgs e) => HideWaitingIndicator();
    }
}
