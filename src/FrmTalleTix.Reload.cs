/*
 * Fills the save-to list, and reloads the browser on the chosen category's page built from
 * UrlUtama and a category slug. Any failure is logged with the step reached.
 */
using System;

namespace Obsalin
{
    public partial class FrmTalleTix
    {
        private async void LoadSaveToLists()
        {
            await SetDataList(true);
        }

        private async void BtnReload_Click(object sender, EventArgs e)
        {
            int step = 0;

            try
            {
                step = 1;

                Session.Category = Category.Text;

                step = 2;

                // The slug is trimmed, lower-cased, with spaces turned into dashes: " Live Music "
                // becomes "live-music".
                var catid = GetCategoryId(Session.Category);

                step = 3;

                var url = string.Concat(UrlUtama, catid);

                step = 4;

                if (Browser != null)
                {
                    // Stop cancels any load in progress before the new navigation starts.
                    Browser.WebView.Stop();

                    await Browser.NavigateAndWaitAsync(url, Browser.Cfg.DefaultTimeout);
                }

            }
            catch (Exception ex)
            {
                AddLog(string.Format(
                                     "按下 添加表单 Btn 发生错误 {0} 错误讯息:{1}",
                                      step, ex.Message), "按下 添加表单 Btn", true);
            }

        }
    }
}
