using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>The host's menu object: counts what the plugin reports.</summary>
    public class FakeMenu
    {
        public string Token;
        public void SetToken(Account account, string count) => Token = count;
    }

    /// <summary>Runs a test on its own UI thread and drives the page as a user would.</summary>
    public class Ui
    {
        public static readonly string Site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/site")) + "/";
        public static readonly string Data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../data")) + "/";
        public readonly FakeMenu Menu = new FakeMenu();
        public readonly Account Account;
        public AppPlugin Plugin;
        public FrmTalleTix Page => Plugin.FrmPlugin;

        public Ui(string id) => Account = new Account { Code = "test", Id = id };

        public static void Run(Action<Ui> body, string id = null)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                var ui = new Ui(id ?? Guid.NewGuid().ToString("N"));
                try { body(ui); }
                catch (Exception ex) { error = ex; }
                finally { ui.Plugin?.PluginForm().Dispose(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public string ToolFolder => Path.Combine(Application.StartupPath, "TalleTix");
        public string FileOf(string kind) => Path.Combine(ToolFolder, $"{Account.Code}-{Account.Id}.{kind}.json");

        /// <summary>Loads the plugin as the host does, shows it and starts it.</summary>
        public void Open(string site = null, bool clearCache = false, bool? continueSession = null)
        {
            Plugin = new AppPlugin(Account, Menu);
            Set(Page, "UrlUtama", site ?? Site);
            Plugin.PluginForm().Show();
            Answer("AskDialog", clearCache);
            if (continueSession != null) Answer("AskDialog", continueSession.Value, 2);
            Plugin.Start();
            Until(() => Get<Control>("BtnProses").Enabled);
        }

        /// <summary>Answers the next dialogs of that name.</summary>
        public void Answer(string name, bool ok, int nth = 1) =>
            When(f => f.Name == name && nth-- == 1, f => f.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel, () => nth <= 0);

        /// <summary>Once an open form fits, acts on it.</summary>
        public static void When(Func<Form, bool> fits, Action<Form> act, Func<bool> done = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (fits(form)) { act(form); if (done == null || done()) { timer.Stop(); return; } }
            };
            timer.Start();
        }

        public T Get<T>(string field) => (T)Field(Page, field).GetValue(Page);

        public static T Get<T>(object owner, string field) => (T)Field(owner, field).GetValue(owner);

        public static void Set(object owner, string field, object value) => Field(owner, field).SetValue(owner, value);

        static FieldInfo Field(object owner, string field) =>
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        public void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>Pumps the UI until the condition holds; fails after the time out.</summary>
        public static void Until(Func<bool> condition, int timeoutMs = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Pump(int ms) => Until(() => false, ms, true);

        static void Until(Func<bool> condition, int ms, bool _)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }
    }
}
