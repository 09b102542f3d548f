/*
 * Sets up what every test runs in and supplies the reflection helpers the tests use. A static STA
 * thread drains a queue of actions, so Ui runs each test body on that one thread, then disposes
 * every open form and deletes the stored filter file. Each TestHost builds a fresh server filled
 * with two users, two entities and two properties per property type, points the global server and
 * login at them, and creates the Controller. Get and Call reach private fields and handlers, and
 * Watch polls for modal windows from a timer on that thread. Shell registers three fake modules
 * that record the calls the module makes to them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Task;
using Xunit;
using TaskItem = PELDEBEX.ServerCluster.Task.Task;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELDEBEX.Client.Task.Viewer.Tests
{
    /// <summary>
    /// What a test runs in: a fresh server with sample data, the shell modules the module calls, and
    /// the module's Controller, created as the shell creates it. Everything runs on one UI thread.
    /// </summary>
    public class TestHost
    {
        /// <summary>
        /// Unbounded queue with the single UI thread as its only consumer, so queued bodies run one
        /// at a time in order.
        /// </summary>
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        static TestHost()
        {
            // Background thread, so it cannot keep the test process alive; the STA apartment set
            // below is what Windows Forms needs.
            var thread = new Thread(() => { foreach (var action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the body on the UI thread and rethrows what it throws.</summary>
        public static void Ui(Action body)
        {
            Exception error = null;
            // The calling thread blocks on this event until the UI thread has finished the body
            // and the cleanup.
            using (var done = new ManualResetEventSlim())
            {
                queue.Add(() =>
                {
                    try { body(); } catch (Exception e) { error = e; }
                    // Cleanup runs even after a failure so no form leaks into the next test;
                    // ToList copies the collection first because disposing forms changes
                    // OpenForms.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                    // Deleting the filter file here and in the constructor keeps stored filter
                    // choices from reaching another test.
                    ForgetFilter();
                    done.Set();
                });
                done.Wait();
            }
            // The exception is wrapped with the original kept as inner, so its stack trace
            // survives the thread change.
            if (error != null) throw new Exception(error.Message, error);
        }

        public readonly ServerCluster.Server Server = new ServerCluster.Server();
        public readonly User Anna = new User { Id = Guid.NewGuid(), Name = "Anna Berg" };
        public readonly User Tom = new User { Id = Guid.NewGuid(), Name = "Tom Weber" };
        public readonly EntityBase Acme = new EntityBase(EntityType.Company, Guid.NewGuid()) { Name = "Acme Ltd" };
        public readonly EntityBase Jane = new EntityBase(EntityType.Contact, Guid.NewGuid()) { Name = "Jane Doe" };
        public readonly List<TaskProperty> Properties = new List<TaskProperty>();
        public readonly Shell Shell = new Shell();
        public readonly Controller Controller;

        public TestHost()
        {
            // This is a static setting, so the host created last decides which server the client
            // code reaches.
            ServerProvider.Server = Server;
            Global.Global.LoginUserId = Anna.Id;
            Server.UserDB.Insert(Anna);
            Server.UserDB.Insert(Tom);
            Server.EntityDB.Insert(Acme);
            Server.EntityDB.Insert(Jane);
            foreach (TaskPropertyType type in Enum.GetValues(typeof(TaskPropertyType)))
            {
                for (int i = 0; i < 2; i++)
                {
                    // Two properties per type, named type plus index, with index 1 as default and
                    // the index as icon.
                    var property = new TaskProperty { Id = Guid.NewGuid(), Name = type + " " + i, PropertyType = type, IsDefault = i == 1, IconIndex = i };
                    Properties.Add(property);
                    Server.TaskPropertyDB.Insert(property);
                }
            }
            ForgetFilter();
            // The Controller is created last, after the server is filled and the filter file is
            // gone.
            Controller = new Controller();
        }

        static void ForgetFilter()
        {
            if (System.IO.File.Exists(Config.TaskFilter.ConfigPath)) System.IO.File.Delete(Config.TaskFilter.ConfigPath);
        }

        public TaskProperty Property(TaskPropertyType type, bool isDefault)
        {
            // Single works because each type has exactly one default and one non-default property.
            return Properties.Single(p => p.PropertyType == type && p.IsDefault == isDefault);
        }

        public void Perform<TKey>(TKey key, EventArgs args)
        {
            // Dispatches the key to the module as an action from the main form.
            Actions.PerformAction<TaskItem, TKey>("Task.Module.Viewer", key, Global.Global.FrmMain, args);
        }

        public static NewEventArgs<TaskItem> Args(Guid id)
        {
            // A task carrying only the Id, which is enough for the module to look it up.
            return new NewEventArgs<TaskItem>(new TaskItem { Id = id }, Guid.Empty, true);
        }

        /// <summary>The editors the Controller holds open.</summary>
        internal List<frmTaskViewer> Editors
        {
            // Reads the Controller's non-public Views list through reflection, so it shows the
            // live list of open editors.
            get { return (List<frmTaskViewer>)typeof(Controller).GetProperty("Views", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Controller); }
        }

        /// <summary>Creates a task through the editor: Create, a subject, Save; returns its Id.</summary>
        public Guid CreateTask(string subject)
        {
            Perform(StandardKeys.Create, null);
            // The editor Create just opened is the last one in the list.
            var editor = Editors.Last();
            Get<DevExpress.XtraEditors.TextEdit>(editor, "txtSubject").Text = subject;
            Call(editor, "cmdSave_ItemClick");
            // The Id comes from the list panel's last recorded call, which Save is expected to
            // make with the new task.
            return Shell.Received.Last().Item2.Id;
        }

        public static T Get<T>(object form, string field)
        {
            // A field name that doesn't exist makes GetField return null, and the call then throws
            // NullReferenceException.
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Calls one of the form's own handlers, as its control would.</summary>
        public static void Call(object form, string handler, params object[] args)
        {
            var method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // With no args given, one null per parameter is passed, so Call(editor,
            // "cmdSave_ItemClick") gives a two-parameter handler two nulls.
            method.Invoke(form, args.Length > 0 ? args : new object[method.GetParameters().Length]);
        }

        /// <summary>Once a window that fits is open (a modal dialog or a message box), acts on it.</summary>
        public static Watch WhenShown(Func<Form, bool> fits, Action<Form> act)
        {
            return new Watch(fits, act);
        }

        /// <summary>Answers the next message box with the button of that text.</summary>
        public static Watch Answer(string button)
        {
            // The button text is compared with the & mnemonic removed, so "OK" matches "&OK".
            return WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick());
        }

        /// <summary>Watches for a window while a message loop runs; Seen holds the texts of the one it acted on.</summary>
        public sealed class Watch : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks only while a message loop runs on this thread, which is
            /// the modal loop of the window being waited for.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            public readonly List<string> Seen = new List<string>();

            internal Watch(Func<Form, bool> fits, Action<Form> act)
            {
                timer.Tick += delegate
                {
                    // The last visible fitting form in OpenForms is chosen, so a newer dialog wins
                    // over older ones.
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && fits(f));
                    if (form == null) return;
                    // Stopping before act means the action runs at most once per watch.
                    timer.Stop();
                    Seen.Add(form.Text);
                    // Also keeps the form's private string fields, so tests can check texts that
                    // no control shows.
                    Seen.AddRange(form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(form)));
                    act(form);
                };
                timer.Start();
            }

            /// <summary>
            /// If no fitting window appeared by now, act never ran.
            /// </summary>
            public void Dispose() { timer.Dispose(); }
        }
    }

    /// <summary>The shell's modules the module calls: the business panel, the main window's nav bar and the task list panel.</summary>
    public class Shell
    {
        /// <summary>
        /// Returned as the business panel's current selection; empty until a test sets it.
        /// </summary>
        public IEntityItem[] Selected = new IEntityItem[0];
        /// <summary>
        /// The list panel calls in order, each holding the key name and the task from NewEventArgs,
        /// or null for other args.
        /// </summary>
        public readonly List<Tuple<string, TaskItem>> Received = new List<Tuple<string, TaskItem>>();
        /// <summary>
        /// The business panel and nav bar calls in arrival order, kept as their original args for
        /// tests to cast.
        /// </summary>
        public readonly List<EventArgs> ShellCalls = new List<EventArgs>();

        public Shell()
        {
            // Each constructor registers its handlers under the module name in its attribute; the
            // objects aren't kept here.
            new BusinessPanel(this);
            new MainWindow(this);
            new ListPanel(this);
        }

        [Module("Main.BusinessPanel.Modules.ctrlBusinessPanel")]
        class BusinessPanel : BaseClass
        {
            public BusinessPanel(Shell shell)
            {
                // Answers with whatever the test put in Selected at the moment of the call.
                AddSupportedAction("Main.BusinessPanel.SupportedKeys.GetSelectedItems", (k, s, e) => new ParameterEventArgs<IEntityItem[]>(shell.Selected));
                // Records the selection request and returns null, as the caller needs no answer.
                AddSupportedAction("Main.BusinessPanel.SupportedKeys.SelectItems", (k, s, e) => { shell.ShellCalls.Add(e); return null; });
            }
        }

        [Module("Main.Shell.Modules.frmMain")]
        class MainWindow : BaseClass
        {
            public MainWindow(Shell shell)
            {
                AddSupportedAction("Main.Shell.SupportedKeys.ShowNavBarItem", (k, s, e) => { shell.ShellCalls.Add(e); return null; });
            }
        }

        [Module("Task.Module.ListPanel")]
        class ListPanel : BaseClass
        {
            public ListPanel(Shell shell)
            {
                // A recorder is registered for every StandardKeys value, so any list panel call
                // the module makes is captured.
                foreach (StandardKeys key in Enum.GetValues(typeof(StandardKeys)))
                {
                    AddSupportedAction<TaskItem, StandardKeys>(key, (k, s, e) =>
                    {
                        var args = e as NewEventArgs<TaskItem>;
                        shell.Received.Add(Tuple.Create(key.ToString(), args == null ? null : args.Item));
                        return null;
                    });
                }
            }
        }
    }
}
