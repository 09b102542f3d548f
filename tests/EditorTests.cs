/*
 * Tests for the task editor's life cycle, run against the in-memory server and the host's shell:
 * creating a task with defaults or with compose arguments, opening it plain or modal,
 * required-field checks, deleting, the unsaved-changes question on close, and the history view.
 * Each test builds a fresh TestHost inside Ui and drives the editor through handler names such as
 * cmdSave_ItemClick, not through real clicks. The assertions check three things: the editor's
 * controls, what the server's stores hold afterwards, and the shell's Received notifications.
 * StoreTask and Open are shared with the attachment tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Generic;
using PELDEBEX.Client.Framework.Tasks;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Task;
using Xunit;
using static PELDEBEX.Client.Task.Viewer.Tests.TestHost;
using TaskItem = PELDEBEX.ServerCluster.Task.Task;

namespace PELDEBEX.Client.Task.Viewer.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// Inserts a task directly into the in-memory server. It is owned by Anna, each property
        /// holds its non-default value and there is no end date, so an opened editor shows stored
        /// values rather than its own defaults. The change callback edits the task before the
        /// insert. The Id returned is the one TaskDB.Insert assigns, since Insert replaces any Id
        /// already on the task.
        /// </summary>
        internal static Guid StoreTask(TestHost host, Action<TaskLong> change = null)
        {
            var task = new TaskLong
            {
                Task = new TaskItem
                {
                    OwnerId = host.Anna.Id,
                    Subject = "Call Jane",
                    Description = "About the offer",
                    StartDate = new DateTime(2026, 12, 20, 9, 30, 0),
                    EndDate = Constants.SqlMinimumDateTime,
                    PercentComplete = 40,
                    Status = host.Property(TaskPropertyType.Status, false),
                    Priority = host.Property(TaskPropertyType.Priority, false),
                    Type = host.Property(TaskPropertyType.Type, false),
                }
            };
            if (change != null) change(task);
            return host.Server.TaskDB.Insert(task, host.Anna.Id);
        }

        /// <summary>
        /// Host.Editors keeps earlier editors as well, as the close test shows, so the one just
        /// opened is taken as the last.
        /// </summary>
        internal static frmTaskViewer Open(TestHost host, Guid id)
        {
            host.Perform(StandardKeys.Open, Args(id));
            return host.Editors.Last();
        }

        [Fact]
        public void Create_OpensTheEditorWithTheDefaultsAndTheLoginUser()
        {
            Ui(() =>
            {
                var host = new TestHost();
                host.Perform(StandardKeys.Create, null);

                var editor = host.Editors.Single();
                Assert.True(editor.Visible);
                // A new task's combo boxes start on the properties marked default, Property(...,
                // true), the opposite of the values StoreTask uses.
                Assert.Equal(host.Property(TaskPropertyType.Status, true), Get<ImageComboBoxEdit>(editor, "cmbStatus").EditValue);
                Assert.Equal(host.Property(TaskPropertyType.Priority, true), Get<ImageComboBoxEdit>(editor, "cmbPriority").EditValue);
                Assert.Equal(host.Property(TaskPropertyType.Type, true), Get<ImageComboBoxEdit>(editor, "cmbType").EditValue);
                Assert.Equal("Anna Berg", Get<TextEdit>(editor, "txtCreatedBy").Text);
            });
        }

        [Fact]
        public void Create_WithComposeArgs_SaveInsertsTheTaskItsRelationsAndTellsTheListPanel()
        {
            Ui(() =>
            {
                var host = new TestHost();
                // Both the list selection and the compose arguments name Acme. The relation check
                // below expects exactly Jane then Acme, so Acme must end up once, not twice.
                host.Shell.Selected = new IEntityItem[] { new EntityItem(EntityType.Company, host.Acme.Id, host.Acme.Name) };
                host.Perform(StandardKeys.Create, new ComposeArgs
                {
                    Title = "Offer follow-up",
                    Description = "Send the prices",
                    Entities = new[] { new EntityBase(EntityType.Contact, host.Jane.Id) },
                    ParentEntity = new EntityBase(EntityType.Company, host.Acme.Id),
                });
                var editor = host.Editors.Single();
                Assert.Equal("Offer follow-up", Get<TextEdit>(editor, "txtSubject").Text);
                Assert.Equal("Jane Doe", Get<ImageListBoxControl>(editor, "m_lstLinkedTo").Items[0].ToString());

                Call(editor, "cmdSave_ItemClick");

                var added = host.Shell.Received.Single(r => r.Item1 == "Add").Item2;
                var stored = host.Server.TaskDB.ReadLong(added.Id);
                Assert.Equal("Send the prices", stored.Task.Description);
                // Acme is a company, not a project, yet it becomes the task's ProjectID: a task
                // can be linked to a company in place of a project.
                Assert.Equal(host.Acme.Id, stored.ProjectID);
                // Assert.Equal on sequences is order-sensitive: the contact from Entities must
                // come before the parent company.
                Assert.Equal(new[] { host.Jane.Id, host.Acme.Id }, host.Server.ItemRelationDB.ListAll(ItemType.Task, added.Id).Select(r => r.LeftId));
                Assert.False(editor.Visible);
            });
        }

        [Fact]
        public void Open_ShowsEveryField_AndSaveUpdatesIt()
        {
            Ui(() =>
            {
                var host = new TestHost();
                var id = StoreTask(host);
                var editor = Open(host, id);

                Assert.Equal("Call Jane", Get<TextEdit>(editor, "txtSubject").Text);
                Assert.Equal("About the offer", Get<MemoEdit>(editor, "txtDescription").Text);
                Assert.Equal("Anna Berg", Get<TextEdit>(editor, "txtCreatedBy").Text);
                // PercentComplete is a float on the task, but the SpinEdit holds a decimal, hence
                // 40m.
                Assert.Equal(40m, Get<SpinEdit>(editor, "numPercentComplete").Value);
                Assert.Equal(new DateTime(2026, 12, 20, 9, 30, 0), Get<DateEdit>(editor, "dtpStartDate").EditValue);
                // The stored no-date of year 1753 shows as an empty date, which reads back as
                // DateTime.MinValue.
                Assert.Equal(DateTime.MinValue, Get<DateEdit>(editor, "dtpEndDate").DateTime);
                Assert.Equal(host.Property(TaskPropertyType.Status, false), Get<ImageComboBoxEdit>(editor, "cmbStatus").EditValue);
                Assert.Equal(host.Property(TaskPropertyType.Priority, false), Get<ImageComboBoxEdit>(editor, "cmbPriority").EditValue);
                Assert.Equal(host.Property(TaskPropertyType.Type, false), Get<ImageComboBoxEdit>(editor, "cmbType").EditValue);

                Get<TextEdit>(editor, "txtSubject").Text = "Call Jane back";
                Get<SpinEdit>(editor, "numPercentComplete").Value = 80;
                // Index 1 of the status list is the default status, as the check after reopening
                // shows.
                Get<ImageComboBoxEdit>(editor, "cmbStatus").SelectedIndex = 1;
                Call(editor, "cmdSave_ItemClick");

                // Saving an opened task sends exactly one notification to the shell: Edit with its
                // Id, and no Add.
                Assert.Equal(Tuple.Create("Edit", id), host.Shell.Received.Select(r => Tuple.Create(r.Item1, r.Item2.Id)).Single());
                editor = Open(host, id);
                Assert.Equal("Call Jane back", Get<TextEdit>(editor, "txtSubject").Text);
                Assert.Equal(80m, Get<SpinEdit>(editor, "numPercentComplete").Value);
                Assert.Equal(host.Property(TaskPropertyType.Status, true), Get<ImageComboBoxEdit>(editor, "cmbStatus").EditValue);
                // The empty end date is saved back as no-date, not turned into a real date.
                Assert.Equal(DateTime.MinValue, Get<DateEdit>(editor, "dtpEndDate").DateTime);
            });
        }

        [Fact]
        public void OpenModal_ShowsTheTaskInAModalEditor()
        {
            Ui(() =>
            {
                var host = new TestHost();
                var id = StoreTask(host);
                string subject = null;
                Form editor = null;
                // The editor is shown modally, so Perform only returns once it is closed; the
                // callback reads the subject while it is up and then closes it.
                using (WhenShown(f => f is frmTaskViewer, f =>
                {
                    editor = f;
                    Assert.True(f.Modal);
                    subject = Get<TextEdit>(f, "txtSubject").Text;
                    f.Close();
                }))
                {
                    host.Perform(StandardKeys.OpenModal, Args(id));
                }
                Assert.Equal("Call Jane", subject);
                // Closing a form shown with ShowDialog hides it without disposing it, so
                // IsDisposed shows that OpenModal disposes the editor once the dialog returns.
                Assert.True(editor.IsDisposed);
            });
        }

        [Fact]
        public void Save_WithAMissingField_ShowsItsMessageAndSavesNothing()
        {
            Ui(() =>
            {
                var host = new TestHost();
                // Each pass opens a new editor and leaves one required field empty. The expected
                // message is "Missing " plus the field name without its three-letter prefix, in
                // lower case: cmbPriority gives "Missing priority!".
                foreach (var missing in new[] { "txtSubject", "cmbType", "cmbStatus", "cmbPriority" })
                {
                    host.Perform(StandardKeys.Create, null);
                    var editor = host.Editors.Last();
                    Get<TextEdit>(editor, "txtSubject").Text = "Subject";
                    if (missing == "txtSubject") Get<TextEdit>(editor, missing).Text = "";
                    else Get<ImageComboBoxEdit>(editor, missing).SelectedIndex = -1;

                    using (var box = Answer("OK"))
                    {
                        Call(editor, "cmdSave_ItemClick");
                        Assert.Contains("Missing " + missing.Substring(3).ToLower() + "!", box.Seen);
                    }
                    Assert.True(editor.Visible);
                }
                // After all four passes, nothing may have reached the server or the shell.
                Assert.Empty(host.Server.TaskDB.ReadAll());
                Assert.Empty(host.Shell.Received);
            });
        }

        [Fact]
        public void Delete_AsksFirst_YesDeletesAndTellsTheListPanel()
        {
            Ui(() =>
            {
                var host = new TestHost();
                var id = StoreTask(host);
                var editor = Open(host, id);

                // The question quotes the subject; answering No must leave both the stored task
                // and the editor as they were.
                using (var box = Answer("No"))
                {
                    Call(editor, "cmdDelete_ItemClick");
                    Assert.Contains("Delete the task \"Call Jane\"?", box.Seen);
                }
                Assert.NotNull(host.Server.TaskDB.ReadLong(id));
                Assert.True(editor.Visible);

                using (Answer("Yes")) Call(editor, "cmdDelete_ItemClick");
                Assert.Null(host.Server.TaskDB.ReadLong(id));
                Assert.Equal(Tuple.Create("Delete", id), host.Shell.Received.Select(r => Tuple.Create(r.Item1, r.Item2.Id)).Single());
                Assert.False(editor.Visible);
            });
        }

        [Fact]
        public void Close_AsksOnlyWhenAFieldWasEdited()
        {
            Ui(() =>
            {
                var host = new TestHost();
                host.Perform(StandardKeys.Create, null);
                var opened = Open(host, StoreTask(host));
                // Neither the new editor nor the opened one has an edit, so each must close
                // without a question. Answer("No") is in place so that an unexpected question
                // would keep the form open and fail the Visible check.
                foreach (var untouched in host.Editors.ToList())
                {
                    using (var box = Answer("No"))
                    {
                        untouched.Close();
                        Assert.Empty(box.Seen);
                    }
                    Assert.False(untouched.Visible);
                }

                var editor = Open(host, StoreTask(host));
                Get<TextEdit>(editor, "txtSubject").Text = "Edited";
                // With an edit, answering No must cancel the close and keep the edited text in
                // place.
                using (var box = Answer("No"))
                {
                    editor.Close();
                    Assert.Contains("The task has unsaved changes. Close it anyway?", box.Seen);
                }
                Assert.True(editor.Visible);
                Assert.Equal("Edited", Get<TextEdit>(editor, "txtSubject").Text);
            });
        }

        [Fact]
        public void ViewHistory_ShowsARowForEachSave()
        {
            Ui(() =>
            {
                var host = new TestHost();
                var id = host.CreateTask("Call Jane");
                var editor = Open(host, id);
                Get<TextEdit>(editor, "txtSubject").Text = "Call Jane back";
                Call(editor, "cmdSave_ItemClick");

                Call(Open(host, id), "cmdViewHistory_ItemClick");

                var history = Application.OpenForms.OfType<frmTaskHistory>().Single();
                var rows = Get<ListView>(history, "lvwHistory").Items.Cast<ListViewItem>().ToList();
                // Two rows: one for the creation and one for the save. The stub's Update writes
                // "Changed " followed by each field that differs, so the save's row names Subject.
                // Column 1 shows the user's name, not the Id stored in the entry.
                Assert.Equal(2, rows.Count);
                Assert.Equal("Anna Berg", rows[1].SubItems[1].Text);
                Assert.Contains("Subject", rows[1].SubItems[2].Text);
            });
        }
    }
}
