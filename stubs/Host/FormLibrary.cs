// Host stand-in: the client's form library (message box, reminder dialog, user chooser and list
// helpers), written from the module's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELDEBEX.Library.FormLibrary
{
    public static class PELDEBEXMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    public static class ReminderUtils
    {
        /// <summary>The reminder choices the lists offer.</summary>
        internal static readonly string[] Labels =
        {
            "0 minutes", "5 minutes", "15 minutes", "30 minutes", "1 hour", "2 hours", "3 hours", "4 hours", "5 hours",
            "6 hours", "7 hours", "8 hours", "9 hours", "10 hours", "11 hours", "0.5 day", "1 day", "2 days", "3 days",
            "4 days", "1 week", "2 weeks"
        };

        /// <summary>"5 minutes", "1 hour", "0.5 day", "2 weeks"… as a time span; empty text is zero.</summary>
        public static TimeSpan StringToTimeSpan(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return TimeSpan.Zero;
            var parts = text.Trim().Split(' ');
            var count = double.Parse(parts[0], CultureInfo.InvariantCulture);
            switch (parts[1].TrimEnd('s'))
            {
                case "minute": return TimeSpan.FromMinutes(count);
                case "hour": return TimeSpan.FromHours(count);
                case "day": return TimeSpan.FromDays(count);
                case "week": return TimeSpan.FromDays(7 * count);
                default: throw new FormatException("Not a reminder time: " + text);
            }
        }
    }

    /// <summary>
    /// A reminder dialog for one item: its picture, its text, a snooze list and Snooze and Dismiss.
    /// Shown, it calls InitReminder; Snooze calls UpdateItem and Dismiss MarkAsNotified, then it closes.
    /// </summary>
    public abstract class frmReminder<T> : XtraForm
    {
        protected T m_item;
        protected PictureBox m_imgDesc;
        protected Label m_lblSubject;
        protected ComboBoxEdit m_cmbPopupReminder;
        protected SimpleButton m_cmdSnooze;
        protected SimpleButton m_cmdDismiss;

        protected frmReminder()
        {
            m_imgDesc = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage };
            m_lblSubject = new Label { Location = new Point(56, 12), Size = new Size(310, 48) };
            m_cmbPopupReminder = new ComboBoxEdit { Location = new Point(56, 72), Size = new Size(140, 21) };
            m_cmbPopupReminder.Properties.Items.AddRange(ReminderUtils.Labels);
            m_cmbPopupReminder.SelectedIndex = 1;
            m_cmdSnooze = new SimpleButton { Text = "&Snooze", Location = new Point(210, 71), Size = new Size(75, 23) };
            m_cmdDismiss = new SimpleButton { Text = "&Dismiss", Location = new Point(291, 71), Size = new Size(75, 23) };
            m_cmdSnooze.Click += delegate { UpdateItem(); Close(); };
            m_cmdDismiss.Click += delegate { MarkAsNotified(); Close(); };
            Controls.AddRange(new Control[] { m_imgDesc, m_lblSubject, m_cmbPopupReminder, m_cmdSnooze, m_cmdDismiss });
            ClientSize = new Size(380, 108);
            Text = "Reminder";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        protected frmReminder(T item) : this()
        {
            m_item = item;
        }

        public static TimeSpan StringToTimeSpan(string text)
        {
            return ReminderUtils.StringToTimeSpan(text);
        }

        protected abstract void InitReminder();
        protected abstract void UpdateItem();
        protected abstract void MarkAsNotified();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            InitReminder();
        }
    }

    /// <summary>Every user with a tick; OK keeps the ticked ones.</summary>
    public class frmChooseUsers : XtraForm
    {
        readonly Tuple<string, Guid>[] users;
        readonly CheckedListBox lstUsers = new CheckedListBox { CheckOnClick = true, Location = new Point(12, 12), Size = new Size(260, 184) };

        public frmChooseUsers(Tuple<string, Guid>[] users)
        {
            this.users = users;
            lstUsers.Items.AddRange(users.Select(u => (object)u.Item1).ToArray());
            var cmdOK = new SimpleButton { Text = "&OK", DialogResult = DialogResult.OK, Location = new Point(116, 206), Size = new Size(75, 23) };
            var cmdCancel = new SimpleButton { Text = "&Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 206), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { lstUsers, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            Text = "Assign To";
            ClientSize = new Size(284, 241);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        public void SetSelectedUsers(IEnumerable<Guid> ids)
        {
            for (int i = 0; i < users.Length; i++) lstUsers.SetItemChecked(i, ids.Contains(users[i].Item2));
        }

        public IEnumerable<Guid> GetSelectedUsers()
        {
            return lstUsers.CheckedIndices.Cast<int>().Select(i => users[i].Item2).ToList();
        }
    }

    public static class Common
    {
        /// <summary>The item of the list at the point (screen or client coordinates), or null.</summary>
        public static ImageListBoxItem findImageListBoxItem(ImageListBoxControl list, int x, int y, bool screenCoordinates)
        {
            var point = screenCoordinates ? list.PointToClient(new Point(x, y)) : new Point(x, y);
            var index = list.IndexFromPoint(point);
            return index < 0 ? null : list.Items[index] as ImageListBoxItem;
        }
    }
}
