/*
 * Drives the task filter dialog through the module's TaskFilterPanel action and checks what it
 * stores. Each test opens the dialog with the Filter helper, edits its controls from inside the
 * modal loop and presses OK or Cancel. The tests then read the stored choices back through
 * TaskFilter or a second opening of the dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework.Tasks;
using Xunit;
using static PELDEBEX.Client.Task.Viewer.Tests.TestHost;

namespace PELDEBEX.Client.Task.Viewer.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Casts the entry at index in the named checked list so a test can set or read its
        /// CheckState.
        /// </summary>
        static CheckedListBoxItem Item(Form filter, string list, int index)
        {
            return (CheckedListBoxItem)Get<CheckedComboBoxEdit>(filter, list).Properties.Items[index];
        }

        /// <summary>Opens the filter dialog as the task panel does and acts on it.</summary>
        static void Filter(TestHost host, bool isCompany, Action<Form> act)
        {
            // The watch must exist before Perform, because the modal dialog blocks Perform until
            // it closes and act runs from the watch's timer inside the dialog's loop.
            using (WhenShown(f => f is frmFilter, act)) host.Perform(TaskKeys.TaskFilterPanel, new TaskFilterEventArgs(isCompany));
        }

        [Fact]
        public void Ok_StoresTheChoices_ShownWhenTheDialogOpensAgain_AndRefreshesTheList()
        {
            Ui(() =>
            {
                var host = new TestHost();
                Filter(host, true, f =>
                {
                    Assert.Equal("All", Get<ComboBoxEdit>(f, "cmbStartDate").Text);
                    // The assigned-to list offers both users the host created, in this order.
                    Assert.Equal(new[] { "Anna Berg", "Tom Weber" }, Get<CheckedComboBoxEdit>(f, "lstAssignedTo").Properties.Items.Cast<object>().Select(i => i.ToString()));
                    Get<ComboBoxEdit>(f, "cmbStartDate").Text = "Today";
                    Get<ComboBoxEdit>(f, "cmbDueDate").Text = "Overdue";
                    Item(f, "lstType", 1).CheckState = CheckState.Checked;
                    Item(f, "lstAssignedTo", 1).CheckState = CheckState.Checked;
                    Get<CheckEdit>(f, "m_chkShowContactsTasks").Checked = true;
                    Call(f, "cmdOK_Click");
                });
                // OK sends exactly one call to the list panel, under the key Refresh.
                Assert.Equal("Refresh", host.Shell.Received.Single().Item1);

                // With the in-memory start date cleared, the Today shown next must come from the
                // stored choices.
                TaskFilter.InstanceOf().StartDate = null;
                Filter(host, true, f =>
                {
                    Assert.Equal("Today", Get<ComboBoxEdit>(f, "cmbStartDate").Text);
                    Assert.Equal("Overdue", Get<ComboBoxEdit>(f, "cmbDueDate").Text);
                    // The list's text names only the ticked entry, and index 0 stays unticked.
                    Assert.Equal("Type 1", Get<CheckedComboBoxEdit>(f, "lstType").Text);
                    Assert.Equal(CheckState.Unchecked, Item(f, "lstType", 0).CheckState);
                    Assert.Equal("Tom Weber", Get<CheckedComboBoxEdit>(f, "lstAssignedTo").Text);
                    Assert.True(Get<CheckEdit>(f, "m_chkShowContactsTasks").Checked);
                    Call(f, "cmdCancel_Click");
                });
            });
        }

        [Fact]
        public void Cancel_StoresNothing_AndANonCompanyFilterKeepsTheContactsChoice()
        {
            Ui(() =>
            {
                var host = new TestHost();
                Filter(host, true, f =>
                {
                    Get<CheckEdit>(f, "m_chkShowContactsTasks").Checked = true;
                    Call(f, "cmdOK_Click");
                });
                Filter(host, true, f =>
                {
                    Get<ComboBoxEdit>(f, "cmbStartDate").Text = "Tomorrow";
                    Get<CheckEdit>(f, "m_chkShowContactsTasks").Checked = false;
                    Call(f, "cmdCancel_Click");
                });
                // Only the first OK reached the list panel, so Cancel sent nothing.
                Assert.Single(host.Shell.Received);

                Filter(host, false, f =>
                {
                    // A non-company filter hides the contacts box.
                    Assert.False(Get<CheckEdit>(f, "m_chkShowContactsTasks").Visible);
                    Get<CheckEdit>(f, "m_chkShowContactsTasks").Checked = false;
                    Call(f, "cmdOK_Click");
                });
                // After reloading, start date All shows the cancelled Tomorrow was never stored,
                // and ShowContactsTasks stays true although the hidden box was unticked before OK.
                TaskFilter.InstanceOf().LoadConfig();
                Assert.Equal("All", TaskFilter.InstanceOf().StartDate);
                Assert.True(TaskFilter.InstanceOf().ShowContactsTasks);
            });
        }
    }
}
