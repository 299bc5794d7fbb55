// Stand-in for the host program that loads this plugin (not available here): it does only the
// host's part, creating an account, a menu object and the AppPlugin, and showing its window.
using System;
using System.Windows.Forms;
using Obsalin;

public class Menu
{
    public void SetToken(Account account, string count) => Console.WriteLine($"SetToken {account.Code}-{account.Id}: {count}");
}

public static class Program
{
    [STAThread]
    public static void Main()
    {
        var plugin = new AppPlugin(new Account { Code = "demo", Id = "1" }, new Menu());
        var window = plugin.PluginForm();
        window.Shown += async (s, e) => await plugin.Start();
        Console.WriteLine(plugin.Name());
        Application.Run(window);
    }
}
