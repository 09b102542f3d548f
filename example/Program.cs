// The example host: a short stand-in for the client shell. It fills the in-memory server with sample
// data, creates the module's Controller as the shell's loader would, answers the shell modules the
// module calls, and has a button for each of the module's jobs.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Generic;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Framework.Main.Shell.EventArgs;
using PELDEBEX.Client.Framework.Main.Shell.Types;
using PELDEBEX.Client.Framework.Tasks;
using PELDEBEX.Client.Task.Viewer;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Task;
using TaskItem = PELDEBEX.ServerCluster.Task.Task;

namespace PELDEBEX.Example
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread for dialogs,
        /// clipboard and drag and drop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The login user is set first, before any window or module exists. It is Anna, who
            // owns the sample task.
            PELDEBEX.Client.Global.Global.LoginUserId = SampleData.Fill();
            var main = new MainWindow();
            // The window is stored in Global.FrmMain before the host modules and the Controller
            // are created, so anything they read from it while being built already finds it.
            PELDEBEX.Client.Global.Global.FrmMain = main;
            // None of these instances is kept here. Each constructor registers its supported
            // actions and returns.
            new BusinessPanel(main);
            new Shell(main);
            new ListPanel(main);
            // The Controller comes after the host modules, so the keys it calls on them are
            // already registered when it starts.
            new Controller();
            // This is the first fill of the task list. It also selects the first row, so Open,
            // History and Reminder have a target at once.
            main.RefreshTasks();
            Application.Run(main);
        }
    }

    static class SampleData
    {
        /// <summary>Puts the sample set into the server and returns the login user's id.</summary>
        public static Guid Fill()
        {
            var server = ServerProvider.Server;
            var anna = new User { Id = Guid.NewGuid(), Name = "Anna Berg" };
            var tom = new User { Id = Guid.NewGuid(), Name = "Tom Weber" };
            server.UserDB.Insert(anna);
            server.UserDB.Insert(tom);

            // The arguments are name, kind, default flag and icon index. Each kind has exactly one
            // default: Not Started, Normal and To-do. The array order matters, because the task
            // below picks properties[1] (In Progress), properties[5] (High) and properties[6]
            // (Call) by index.
            var properties = new[]
            {
                Property("Not Started", TaskPropertyType.Status, true, 0), Property("In Progress", TaskPropertyType.Status, false, 1),
                Property("Completed", TaskPropertyType.Status, false, 2), Property("Low", TaskPropertyType.Priority, false, 0),
                Property("Normal", TaskPropertyType.Priority, true, 1), Property("High", TaskPropertyType.Priority, false, 2),
                Property("Call", TaskPropertyType.Type, false, 0), Property("Meeting", TaskPropertyType.Type, false, 0),
                Property("To-do", TaskPropertyType.Type, true, 0),
            };
            foreach (var property in properties) server.TaskPropertyDB.Insert(property);

            // The contact is kept in a variable because its Id is needed for the relation inserted
            // after the task.
            var contact = new EntityBase(EntityType.Contact, Guid.NewGuid()) { Name = "Jane Doe" };
            server.EntityDB.Insert(new EntityBase(EntityType.Company, Guid.NewGuid()) { Name = "Acme Ltd" });
            server.EntityDB.Insert(new EntityBase(EntityType.Company, Guid.NewGuid()) { Name = "Globex" });
            server.EntityDB.Insert(contact);
            server.ProjectDB.Insert(new ProjectShort { Id = Guid.NewGuid(), Name = "Website relaunch", OwnerId = anna.Id });
            server.ProjectDB.Insert(new ProjectShort { Id = Guid.NewGuid(), Name = "Trade fair", OwnerId = anna.Id });

            // The attachment file goes to the temp folder and is overwritten on every start.
            // TempLoc below points at it.
            var file = Path.Combine(Path.GetTempPath(), "agenda.txt");
            File.WriteAllText(file, "1. Prices\n2. Delivery dates\n");
            // The start is two hours from now and the end one hour later, so the task shows as
            // upcoming. The popup reminder uses 15 and the email reminder 60 as their
            // TimeBeforeStart.
            var task = new TaskLong
            {
                Task = new TaskItem
                {
                    OwnerId = anna.Id,
                    Subject = "Call Jane about the offer",
                    Description = "Go through the offer and agree on delivery dates.",
                    StartDate = DateTime.Now.AddHours(2),
                    EndDate = DateTime.Now.AddHours(3),
                    PercentComplete = 25,
                    Status = properties[1],
                    Priority = properties[5],
                    Type = properties[6],
                },
                PopupReminder = new Reminder { ReminderType = ReminderType.Popup, SourceType = ReminderSourceType.TaskReminder, TimeBeforeStart = 15 },
                EmailReminder = new Reminder { ReminderType = ReminderType.Email, SourceType = ReminderSourceType.TaskReminder, TimeBeforeStart = 60 },
            };
            task.Attachments.Add(new TaskAttachment { DocumentName = "agenda.txt", TempLoc = file });
            task.AssignedToUsers.Add(tom.Id);
            // No Id is set on the task itself. The id that Insert returns is what links the task
            // to the contact.
            var id = server.TaskDB.Insert(task, anna.Id);
            // This relation ties Jane Doe to the task. Without it the task has no related entity.
            server.ItemRelationDB.Insert(new ItemRelation(EntityType.Contact, contact.Id, ItemType.Task, id));
            return anna.Id;
        }

        static TaskProperty Property(string name, TaskPropertyType type, bool isDefault, int iconIndex)
        {
            return new TaskProperty { Id = Guid.NewGuid(), Name = name, PropertyType = type, IsDefault = isDefault, IconIndex = iconIndex };
        }
    }

    /// <summary>The shell's main window: the business panel's entity list, the task list and a button a job.</summary>
    class MainWindow : Form
    {
        /// <summary>
        /// MultiExtended lets GetSelectedItems hand back several entities at once, and lets
        /// SelectItems mark several.
        /// </summary>
        internal readonly ListBox Entities = new ListBox { Dock = DockStyle.Left, Width = 200, SelectionMode = SelectionMode.MultiExtended };
        /// <summary>
        /// HideSelection off keeps the selected row highlighted while a button has focus.
        /// MultiSelect off means Selected only ever has to read SelectedItems[0].
        /// </summary>
        internal readonly ListView Tasks = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        readonly ComboBox nav = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
        /// <summary>
        /// This casts whatever the combo box holds. It relies on an entry being selected, which the
        /// constructor ensures by setting SelectedIndex to 0.
        /// </summary>
        internal NavBarItemType Shown { get { return (NavBarItemType)nav.SelectedItem; } }

        public MainWindow()
        {
            Text = "Example host";
            ClientSize = new System.Drawing.Size(760, 360);
            Tasks.Columns.Add("Subject", 260);
            Tasks.Columns.Add("Status", 100);
            Tasks.Columns.Add("Start", 140);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            // Only these two values are listed, so ShowEntities can switch between contacts and
            // companies only.
            nav.Items.AddRange(new object[] { NavBarItemType.Contacts, NavBarItemType.Companies });
            nav.SelectedIndexChanged += delegate { FillEntities(); };
            buttons.Controls.Add(nav);
            // Create passes null arguments. Perform lets Create through with null, but holds back
            // every other key when no row is selected.
            Button("New task", () => Perform(StandardKeys.Create, null));
            Button("Open", () => Perform(StandardKeys.Open, Selected()));
            Button("Open modal", () => Perform(StandardKeys.OpenModal, Selected()));
            // History goes through TaskKeys rather than StandardKeys, and does nothing without a
            // selected row.
            Button("History", () => { var args = Selected(); if (args != null) Actions.PerformAction<TaskItem, TaskKeys>("Task.Module.Viewer", TaskKeys.TaskLogHistoryDetails, this, args); });
            // The flag is true only when companies are shown and at least one is selected. For
            // example, a selected contact gives false.
            Button("Filter", () => Actions.PerformAction<TaskItem, TaskKeys>("Task.Module.Viewer", TaskKeys.TaskFilterPanel, this,
                new TaskFilterEventArgs(Shown == NavBarItemType.Companies && Entities.SelectedItems.Count > 0)));
            // The reminder window is built directly from the selected task instead of through an
            // action.
            Button("Reminder", () => { var args = Selected(); if (args != null) new FrmTaskReminder(args.Item).Show(); });
            Controls.Add(Tasks);
            Controls.Add(Entities);
            Controls.Add(buttons);
            // Setting the index raises SelectedIndexChanged, which fills the entity list. It also
            // makes Shown valid from here on.
            nav.SelectedIndex = 0;
            FillEntities();

            void Button(string caption, Action action)
            {
                var button = new Button { Text = caption, AutoSize = true };
                button.Click += delegate { action(); };
                buttons.Controls.Add(button);
            }
        }

        /// <summary>
        /// Create always proceeds. Open and Open modal are skipped when Selected returned null
        /// because the list has no selection.
        /// </summary>
        void Perform(StandardKeys key, NewEventArgs<TaskItem> args)
        {
            if (key == StandardKeys.Create || args != null) Actions.PerformAction<TaskItem, StandardKeys>("Task.Module.Viewer", key, this, args);
        }

        NewEventArgs<TaskItem> Selected()
        {
            if (Tasks.SelectedItems.Count == 0) return null;
            var task = (TaskItem)Tasks.SelectedItems[0].Tag;
            // The row's Tag holds the task placed there by RefreshTasks. The task's OwnerId is
            // passed with it.
            return new NewEventArgs<TaskItem>(task, task.OwnerId, true);
        }

        internal void ShowEntities(NavBarItemType type)
        {
            // Selecting a value raises SelectedIndexChanged, which refills the entity list for the
            // new type.
            nav.SelectedItem = type;
        }

        void FillEntities()
        {
            // Any value other than Contacts maps to Company.
            var entityType = Shown == NavBarItemType.Contacts ? EntityType.Contact : EntityType.Company;
            Entities.Items.Clear();
            // The items are EntityItem objects. The business panel's GetSelectedItems casts them
            // to IEntityItem, and SelectItems reads their Id.
            foreach (var entity in ServerProvider.Server.EntityDB.ReadAll().Where(e => e.EntityType == entityType))
                Entities.Items.Add(new EntityItem(entity.EntityType, entity.Id, entity.Name));
        }

        internal void RefreshTasks()
        {
            Tasks.Items.Clear();
            foreach (var row in ServerProvider.Server.TaskDB.ReadAll())
            {
                // An empty Status, or a start at or before Constants.SqlMinimumDateTime, shows as
                // a blank cell. The "g" format gives the short date and short time. Tag keeps the
                // task for Selected.
                var item = new ListViewItem(new[] { row.Subject, row.Status == null ? "" : row.Status.Name, row.StartDate <= Constants.SqlMinimumDateTime ? "" : row.StartDate.ToString("g") }) { Tag = row };
                Tasks.Items.Add(item);
            }
            // The full list is rebuilt each time, so any earlier selection is lost and the first
            // row becomes selected.
            if (Tasks.Items.Count > 0) Tasks.Items[0].Selected = true;
        }
    }

    [Module("Main.BusinessPanel.Modules.ctrlBusinessPanel")]
    class BusinessPanel : BaseClass
    {
        public BusinessPanel(MainWindow main)
        {
            // The result holds the selected entities of the shown type. It is an empty array when
            // none is selected.
            AddSupportedAction("Main.BusinessPanel.SupportedKeys.GetSelectedItems", (key, sender, e) =>
                new ParameterEventArgs<IEntityItem[]>(main.Entities.SelectedItems.Cast<IEntityItem>().ToArray()));
            AddSupportedAction("Main.BusinessPanel.SupportedKeys.SelectItems", (key, sender, e) =>
            {
                // The current selection is cleared, then each listed entity whose Id is among the
                // given ids is selected. Ids that are not in the shown list are ignored. For
                // example, a company id while contacts are shown ends with nothing selected.
                var ids = ((SelectItemsArgs)e).Items.Select(i => i.Id).ToList();
                main.Entities.ClearSelected();
                for (int i = 0; i < main.Entities.Items.Count; i++)
                    if (ids.Contains(((IEntityItem)main.Entities.Items[i]).Id)) main.Entities.SetSelected(i, true);
                return null;
            });
        }
    }

    [Module("Main.Shell.Modules.frmMain")]
    class Shell : BaseClass
    {
        public Shell(MainWindow main)
        {
            // The nav box is switched to the requested item type. That in turn refills the entity
            // list.
            AddSupportedAction("Main.Shell.SupportedKeys.ShowNavBarItem", (key, sender, e) =>
            {
                main.ShowEntities(((ShowNavBarItemArgs)e).ItemType);
                return null;
            });
        }
    }

    /// <summary>The task list panel: it follows Add, Edit, Delete and Refresh.</summary>
    [Module("Task.Module.ListPanel")]
    class ListPanel : BaseClass
    {
        public ListPanel(MainWindow main)
        {
            // The same handler is registered for all four keys. Any add, edit, delete or refresh
            // reloads every task from the server and selects the first row again.
            foreach (var key in new[] { StandardKeys.Add, StandardKeys.Edit, StandardKeys.Delete, StandardKeys.Refresh })
            {
                AddSupportedAction<TaskItem, StandardKeys>(key, (k, sender, e) =>
                {
                    main.RefreshTasks();
                    return null;
                });
            }
        }
    }
}
