using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The base page of plugin forms.</summary>
    public class FrmWithCallBack : Sunny.UI.UIPage
    {
    }

    /// <summary>The window the host shows: holds the plugin page, docked to fill.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmTalleTix plugin)
        {
            Text = account.Code + " - " + account.Id;
            ClientSize = plugin.ClientSize;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}
