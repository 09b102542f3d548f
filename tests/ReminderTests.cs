/*
 * Tests task reminders as minutes before start, set through the editor's popup and email controls
 * and through the reminder window. A label picked in a combo box is saved as a minute count on the
 * server, and a reopened editor maps the minutes back to that label. Unticking a reminder deletes
 * it, and the reminder window's Snooze and Dismiss buttons change the stored popup reminder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.ServerCluster.Calendar;
using Xunit;
using static PELDEBEX.Client.Task.Viewer.Tests.TestHost;

namespace PELDEBEX.Client.Task.Viewer.Tests
{
    public class ReminderTests
    {
        /// <summary>
        /// Builds a task popup reminder set the given minutes before the start.
        /// </summary>
        static Reminder Popup(int minutes)
        {
            return new Reminder { ReminderType = ReminderType.Popup, SourceType = ReminderSourceType.TaskReminder, TimeBeforeStart = minutes };
        }

        [Fact]
        public void ChosenLabels_AreSavedAsMinutes_AndShownTickedWhenOpenedAgain()
        {
            Ui(() =>
            {
                var host = new TestHost();
                var id = EditorTests.StoreTask(host);
                var editor = EditorTests.Open(host, id);
                var popupList = Get<ComboBoxEdit>(editor, "m_cmbPopupReminder");
                // The popup list stays disabled until its box is ticked.
                Assert.False(popupList.Enabled);

                Get<CheckEdit>(editor, "m_chkPopupReminder").Checked = true;
                Assert.True(popupList.Enabled);
                // Ticking the box preselects 15 minutes.
                Assert.Equal("15 minutes", popupList.Text);
                popupList.Text = "3 hours";
                Get<CheckEdit>(editor, "chkEmailReminder").Checked = true;
                Assert.True(Get<ComboBoxEdit>(editor, "cmbEmailReminder").Enabled);
                Get<ComboBoxEdit>(editor, "cmbEmailReminder").Text = "2 weeks";
                Call(editor, "cmdSave_ItemClick");

                var stored = host.Server.TaskDB.ReadLong(id);
                // 3 hours is stored as 3 × 60 = 180 minutes.
                Assert.Equal(180, stored.PopupReminder.TimeBeforeStart);
                Assert.Equal(ReminderType.Popup, stored.PopupReminder.ReminderType);
                // 2 weeks is stored as 14 × 24 × 60 = 20160 minutes.
                Assert.Equal(20160, stored.EmailReminder.TimeBeforeStart);
                // Saving gives the new email reminder a non-empty Id.
                Assert.NotEqual(Guid.Empty, stored.EmailReminder.Id);
                editor = EditorTests.Open(host, id);
                Assert.True(Get<CheckEdit>(editor, "m_chkPopupReminder").Checked);
                Assert.Equal("3 hours", Get<ComboBoxEdit>(editor, "m_cmbPopupReminder").Text);
                Assert.True(Get<CheckEdit>(editor, "chkEmailReminder").Checked);
                Assert.Equal("2 weeks", Get<ComboBoxEdit>(editor, "cmbEmailReminder").Text);
            });
        }

        [Fact]
        public void UntickedReminders_AreDeletedOnTheServer()
        {
            Ui(() =>
            {
                var host = new TestHost();
                var id = EditorTests.StoreTask(host, t =>
                {
                    t.PopupReminder = Popup(60);
                    t.EmailReminder = new Reminder { ReminderType = ReminderType.Email, TimeBeforeStart = 1440 };
                });
                var editor = EditorTests.Open(host, id);
                // 60 minutes maps back to the label 1 hour, and 1440 minutes to 1 day.
                Assert.Equal("1 hour", Get<ComboBoxEdit>(editor, "m_cmbPopupReminder").Text);
                Assert.Equal("1 day", Get<ComboBoxEdit>(editor, "cmbEmailReminder").Text);

                Get<CheckEdit>(editor, "m_chkPopupReminder").Checked = false;
                Get<CheckEdit>(editor, "chkEmailReminder").Checked = false;
                Call(editor, "cmdSave_ItemClick");

                var stored = host.Server.TaskDB.ReadLong(id);
                // Unticked reminders are removed, not kept with a flag, so both read back as null.
                Assert.Null(stored.PopupReminder);
                Assert.Null(stored.EmailReminder);
            });
        }

        [Fact]
        public void Snooze_MovesThePopupReminder_TheEditorKeepsItsLabel_AndDismissMarksItNotified()
        {
            Ui(() =>
            {
                var host = new TestHost();
                // The start is set 120 minutes ahead in local time and stored in UTC, while the
                // labels below format it locally.
                var start = DateTime.Now.AddMinutes(120);
                var id = EditorTests.StoreTask(host, t =>
                {
                    t.Task.StartDate = start.ToUniversalTime();
                    t.PopupReminder = Popup(15);
                });
                var task = host.Server.TaskDB.ReadLong(id).Task;

                var reminder = new FrmTaskReminder(task);
                reminder.Show();
                // The window shows the stored subject, then the start date and time in the current
                // culture's short formats.
                Assert.Equal("Call Jane\nStarts " + start.ToShortDateString() + " at " + start.ToShortTimeString(),
                    Get<Label>(reminder, "m_lblSubject").Text);
                Get<ComboBoxEdit>(reminder, "m_cmbPopupReminder").Text = "5 minutes";
                Get<SimpleButton>(reminder, "m_cmdSnooze").PerformClick();
                Assert.False(reminder.Visible);
                // Snoozing 5 minutes with the start about 120 minutes ahead leaves roughly 120 − 5
                // = 115 minutes before start; the range allows for minutes passing during the
                // test.
                Assert.InRange(host.Server.TaskDB.ReadLong(id).PopupReminder.TimeBeforeStart, 113, 115);

                // The editor shows the snoozed minutes as the module maps them, a label the list lacks, and saves that.
                var editor = EditorTests.Open(host, id);
                Assert.Equal("1 hours", Get<ComboBoxEdit>(editor, "m_cmbPopupReminder").Text);
                Call(editor, "cmdSave_ItemClick");
                // Saving unchanged turns the snoozed minutes into the 60 that the shown label
                // stands for.
                Assert.Equal(60, host.Server.TaskDB.ReadLong(id).PopupReminder.TimeBeforeStart);

                reminder = new FrmTaskReminder(task);
                reminder.Show();
                // Dismiss hides the window and marks the stored popup reminder as notified without
                // removing it.
                Get<SimpleButton>(reminder, "m_cmdDismiss").PerformClick();
                Assert.False(reminder.Visible);
                Assert.True(host.Server.TaskDB.ReadLong(id).PopupReminder.Notified);
            });
        }
    }
}
