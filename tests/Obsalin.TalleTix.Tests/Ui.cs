/*
 * A test harness that runs each test body on one shared STA thread with a WinForms synchronization
 * context, and drives the plugin page through its private fields by reflection. Run queues the
 * body onto that thread and waits for it. It then disposes the timers and every open form and
 * rethrows any failure on the test thread. Open loads the plugin against the stub site, When polls
 * open forms on a timer to answer dialogs, and Until and Pump spin the message loop so
 * asynchronous page work can finish. Answers and Input are read by the dialog handler, so they
 * must be set before the action that shows a dialog.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>The host's menu object: keeps the count the plugin reports.</summary>
    public class FakeMenu
    {
        /// <summary>
        /// Holds the last count string the plugin passed to SetToken; the account argument is
        /// ignored.
        /// </summary>
        public string Token;
        public void SetToken(Account account, string count) => Token = count;
    }

    /// <summary>Runs a test on a UI thread of its own and drives the page as a user would.</summary>
    public class Ui
    {
        /// <summary>
        /// BaseDirectory is the test build output, and three levels up from it is taken as the base
        /// for the stub site and data paths.
        /// </summary>
        static readonly string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../");
        /// <summary>
        /// The file URIs let the page browse local HTML as a site. A directory path ending in a
        /// slash keeps that slash in AbsoluteUri, so tests can append page names.
        /// </summary>
        public static readonly string Site = new Uri(Path.GetFullPath(Root + "../../stubs/site/")).AbsoluteUri;
        public static readonly string EmptySite = new Uri(Path.GetFullPath(Root + "data/empty/")).AbsoluteUri;
        public readonly FakeMenu Menu = new FakeMenu();
        public readonly Account Account;
        /// <summary>
        /// Used one per question dialog, in order, and Open also waits until the queue is empty.
        /// </summary>
        public readonly Queue<bool> Answers = new Queue<bool>();
        public AppPlugin Plugin;
        public FrmTalleTix Page => Plugin.FrmPlugin;

        Ui(string id)
        {
            Account = new Account { Code = "test", Id = id };
            // Answers each question dialog with the next queued answer.
            When(f => f.Name == "AskDialog" && Answers.Count > 0, f =>
            {
                // Only the dialog's first text box gets Input, and only if that box is visible.
                var text = f.Controls.OfType<TextBox>().First();
                if (text.Visible) text.Text = Input;
                f.DialogResult = Answers.Dequeue() ? DialogResult.OK : DialogResult.Cancel;
            });
        }

        public string Input = "";
        /// <summary>
        /// Every timer created by When is kept here so that Run can dispose them after the body,
        /// and no handler outlives its test.
        /// </summary>
        readonly List<System.Windows.Forms.Timer> Timers = new List<System.Windows.Forms.Timer>();

        // Mono's WinForms marshals every awaited continuation to the first UI thread, so all tests share one.
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            // The consumer loop runs queued actions one at a time for the life of the process.
            // IsBackground lets the test process exit while the loop waits.
            var thread = new Thread(() =>
            {
                // Installed before any action runs, so continuations awaited inside the page
                // resume on this thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in Work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            // WinForms controls need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Ui> body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    // A new random id per test gives each run its own account files under
                    // ToolFolder.
                    var ui = new Ui(Guid.NewGuid().ToString("N"));
                    try { body(ui); }
                    catch (Exception ex) { error = ex; }
                    ui.Timers.ForEach(t => t.Dispose());
                    // ToList copies OpenForms first, because disposing a form removes it from that
                    // collection.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    // A short pump drains messages from the disposals before the next test's body
                    // runs.
                    Pump(100);
                    done.Set();
                });
                done.Wait();
            }
            // Capture keeps the original stack trace when the exception is rethrown on the test
            // thread.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static string ToolFolder => Path.Combine(Application.StartupPath, "TalleTix");
        /// <summary>
        /// For example, kind "session" with code test and id abc gives test-abc.session.json in the
        /// TalleTix folder under the start-up path.
        /// </summary>
        public string FileOf(string kind) => Path.Combine(ToolFolder, $"{Account.Code}-{Account.Id}.{kind}.json");

        /// <summary>Loads the plugin as the host does, shows it, starts it and waits until Start is enabled.</summary>
        public void Open(string site = null, params bool[] answers)
        {
            Plugin = new AppPlugin(Account, Menu);
            // The page's start address is overwritten before Start so the page browses the stub
            // site or the given one.
            Set(Page, "UrlUtama", site ?? Site);
            Plugin.PluginForm().Show();
            // With no answers given, one false is queued, so a question raised while starting is
            // declined by default.
            foreach (var answer in answers.DefaultIfEmpty(false)) Answers.Enqueue(answer);
            Plugin.Start();
            // The wait also needs every queued answer used, so each one must match a dialog that
            // the start raises.
            Until(() => Get<Control>("BtnProses").Enabled && Answers.Count == 0);
        }

        /// <summary>Once an open form fits, acts on it.</summary>
        public void When(Func<Form, bool> fits, Action<Form> act)
        {
            // A WinForms timer ticks on this UI thread, so the check runs only while the thread
            // pumps messages, as in Until, Pump or a modal dialog's loop.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            Timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // The matches are copied first because act may close forms. act runs again on
                // every tick while a form still fits, so fits must turn false once the form has
                // been handled.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && fits(f)).ToList()) act(form);
            };
            timer.Start();
        }

        public T Get<T>(string field) => Get<T>(Page, field);

        /// <summary>
        /// Looks up public and non-public instance fields on the owner's runtime type. A private
        /// field declared on a base type is not found, and GetField then returns null.
        /// </summary>
        public static T Get<T>(object owner, string field) => (T)Field(owner, field).GetValue(owner);

        public static void Set(object owner, string field, object value) => Field(owner, field).SetValue(owner, value);

        static FieldInfo Field(object owner, string field) =>
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        public void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>
        /// Joined with newlines so that Contains can match text inside any single message.
        /// </summary>
        public string Logs => string.Join("\n", Page.Session.Logs.Select(l => l.Message));

        /// <summary>Pumps the UI until the condition holds; fails after the time out.</summary>
        public static void Until(Func<bool> condition, int timeoutMs = 30000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                // The condition is checked before any pump, so one that already holds returns at
                // once.
                Assert.True(DateTime.Now < end, "timed out");
                Pump(10);
            }
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do
            {
                // At least one DoEvents runs even for a zero duration, and the sleep keeps the
                // loop from spinning the CPU.
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>Picks the category New, as a user does; the page loads it.</summary>
        public void PickCategoryNew()
        {
            // Zeroing the list and next-page intervals removes the walk's pauses between pages.
            Page.Session.Cfg.IntervalListMax = Page.Session.Cfg.IntervalNextPageMax = Page.Session.Cfg.IntervalListMin = Page.Session.Cfg.IntervalNextPageMin = 0;
            Get<ComboBox>("Category").SelectedIndex = 0;
            // Waits until the page has finished loading and its list items are in the DOM.
            Until(() => Page.Browser.IsComplete() && Page.Browser.QuerySelector("li.clearfix") != null);
        }
    }
}
