/*
 * Tests the task editor's links to other entities, its assign and project controls, and
 * relabelling on a language change. Each test stores a task through EditorTests, opens it in the
 * editor and calls the form's handlers by name. Results are checked on the host's server data, on
 * the fake shell's recorded calls, or on a reopened editor. The last test also checks through
 * reflection that closed forms leave the language service's handler list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Framework.Main.Shell.EventArgs;
using PELDEBEX.Client.Framework.Main.Shell.Types;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using Xunit;
using static PELDEBEX.Client.Task.Viewer.Tests.TestHost;

namespace PELDEBEX.Client.Task.Viewer.Tests
{
    public class LinkTests
    {
        [Fact]
        public void LinkedEntities_AreListed_AndTheMenuReachesTheShellAndTheBusinessPanel()
        {
            Ui(() =>
            {
                var host = new TestHost();
                // Links a contact and a company to the stored task before the editor opens, so the
                // list is filled on load.
                var id = EditorTests.StoreTask(host);
                host.Server.ItemRelationDB.Insert(new ItemRelation(EntityType.Contact, host.Jane.Id, ItemType.Task, id));
                host.Server.ItemRelationDB.Insert(new ItemRelation(EntityType.Company, host.Acme.Id, ItemType.Task, id));
                var editor = EditorTests.Open(host, id);
                var list = Get<ImageListBoxControl>(editor, "m_lstLinkedTo");
                // The company comes first in the list, so index 1 below is the contact.
                Assert.Equal(new[] { "Acme Ltd", "Jane Doe" }, list.Items.Cast<object>().Select(i => i.ToString()));

                list.SelectedIndex = 1;
                // The popup handler sets the menu caption from the selected entry's type, so it
                // must run before the caption is read.
                Call(editor, "m_ppuEntities_Popup", null, EventArgs.Empty);
                Assert.Equal("Show in Contact View", Get<BarButtonItem>(editor, "m_mnuShow").Caption);
                // The null sender and args match what Call would pass anyway.
                Call(editor, "m_mnuShow_ItemClick", null, null);

                // Order matters: the nav bar switch is recorded first, then the selection of the
                // contact by its Id.
                Assert.Equal(NavBarItemType.Contacts, ((ShowNavBarItemArgs)host.Shell.ShellCalls[0]).ItemType);
                var select = (SelectItemsArgs)host.Shell.ShellCalls[1];
                Assert.Equal(EntityType.Contact, select.EntityType);
                Assert.Equal(host.Jane.Id, select.Items.Single().Id);
            });
        }

        [Fact]
        public void AssignAndProject_AreDisabledByTheLicence_AndBehindItTheChoicesAreSavedAndShownAgain()
        {
            Ui(() =>
            {
                var host = new TestHost();
                // The chosen project is the second one inserted, matching SelectedIndex 1 below.
                var trade = new ProjectShort { Id = Guid.NewGuid(), Name = "Trade fair", OwnerId = host.Anna.Id };
                host.Server.ProjectDB.Insert(new ProjectShort { Id = Guid.NewGuid(), Name = "Website", OwnerId = host.Anna.Id });
                host.Server.ProjectDB.Insert(trade);
                var id = EditorTests.StoreTask(host, t => t.AssignedToUsers.Add(host.Anna.Id));
                var editor = EditorTests.Open(host, id);
                var projects = Get<ImageComboBoxEdit>(editor, "cmbProjects");
                // Both controls are disabled, yet the test still sets them from code to check
                // saving.
                Assert.False(Get<HyperLinkEdit>(editor, "cmdAssign").Enabled);
                Assert.False(projects.Enabled);
                Assert.Equal("Anna Berg", Get<TextEdit>(editor, "txtAssignedTo").Text);

                using (WhenShown(f => f is frmChooseUsers, f =>
                {
                    var users = f.Controls.OfType<CheckedListBox>().Single();
                    // Only the first user, the one the task was stored with, is ticked when the
                    // chooser opens.
                    Assert.Equal(new[] { 0 }, users.CheckedIndices.Cast<int>());
                    users.SetItemChecked(0, false);
                    users.SetItemChecked(1, true);
                    // The chooser's OK button is found by its text, which carries the & mnemonic.
                    f.Controls.OfType<SimpleButton>().First(b => b.Text == "&OK").PerformClick();
                }))
                {
                    // The watch is created first because the chooser is modal and this call
                    // returns only after it closes.
                    Call(editor, "cmdAssign_Click");
                }
                Assert.Equal("Tom Weber", Get<TextEdit>(editor, "txtAssignedTo").Text);
                projects.SelectedIndex = 1;
                Call(editor, "cmdSave_ItemClick");

                // Reopening reads from the server, so the assertions below check what Save stored.
                editor = EditorTests.Open(host, id);
                Assert.Equal("Tom Weber", Get<TextEdit>(editor, "txtAssignedTo").Text);
                Assert.Equal(trade.Id, ((ProjectShort)Get<ImageComboBoxEdit>(editor, "cmbProjects").EditValue).Id);
            });
        }

        [Fact]
        public void OpenEditorAndFilter_RelabelWhenTheLanguageChanges_AndClosedOnesLetGo()
        {
            Ui(() =>
            {
                var host = new TestHost();
                // Writes a language file named test into the Language folder beside the test
                // binaries, with two keys under frmTaskViewer.
                File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "test.txt"), new[]
                {
                    "Form.Task.Viewer.frmTaskViewer.lblSubject.Text=Betreff:",
                    "Form.Task.Viewer.frmTaskViewer.lblStatus.Text=Zustand:",
                });
                var editor = EditorTests.Open(host, EditorTests.StoreTask(host));
                var filter = new frmFilter(true);
                filter.Show();
                // Reads the language service's private static event field, so its subscribers can
                // be listed after the forms are gone.
                var handlers = typeof(LanguageService).GetField("OnLanguageChanged", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                try
                {
                    LanguageService.ChangeLanguage("test");
                    Assert.Equal("Betreff:", Get<Label>(editor, "lblSubject").Text);
                    // The filter's label takes its text from the frmTaskViewer key, so one entry
                    // relabels both forms.
                    Assert.Equal("Zustand:", Get<Label>(filter, "lblStatus").Text);
                    // A key missing from the file shows as the key itself.
                    Assert.Equal("Form.Task.Viewer.frmTaskViewer.lblType.Text", Get<Label>(editor, "lblType").Text);

                    editor.Close();
                    editor.Dispose();
                    filter.Dispose();
                    // When no handler is left the field is null, so an empty delegate stands in to
                    // give an empty invocation list.
                    var subscribed = ((Delegate)handlers.GetValue(null) ?? (LanguageChangedDlg)delegate { }).GetInvocationList().Select(d => d.Target);
                    Assert.DoesNotContain(editor, subscribed);
                    Assert.DoesNotContain(filter, subscribed);
                }
                finally
                {
                    // Restores English even if an assertion fails, so later tests see the usual
                    // labels.
                    LanguageService.ChangeLanguage("en");
                }
            });
        }
    }
}
