/*
 * Ties one account to its plugin window and template form, and exposes start, stop, count reset
 * and a name joining the account's code and id around a decoded string.
 */
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;

        public readonly FrmTemplate FrmTemplate;

        public readonly FrmTalleTix FrmPlugin;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmTalleTix(account, frmMenu);
            // Built after the plugin form, because the template receives it.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name() => Account.Code + Module1.Decode("鼱", 860069660) + Account.Id;

        public FrmTemplate PluginForm() => FrmTemplate;

        public void Stop() => FrmPlugin.Close();

        public void ResetCount() => FrmPlugin.ResetCount();

        /// <summary>
        /// Has no await, so the task is already complete when it is returned.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }
    }
}
