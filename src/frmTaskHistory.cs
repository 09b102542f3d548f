/*
 * Shows a task's change history in a list view with localized captions. The constructor builds the
 * controls and sets captions from LanguageService. Assigning Task clears the list and refills it
 * from the server's history entries for that task's Id, turning each entry's user id into a name
 * through UserDB.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Task.Viewer
{
    /// <summary>
    /// Lists a task's history as the server keeps it: one row an entry, with its date, the user's
    /// name and what changed.
    /// </summary>
    internal partial class frmTaskHistory : XtraForm
    {
        public frmTaskHistory()
        {
            InitializeComponent();
            // Captions are set after InitializeComponent because the columns must exist first.
            ChangeUILanguage();
        }

        /// <summary>
        /// Setting Task fills the list from the server.
        /// </summary>
        public ServerCluster.Task.Task Task
        {
            get
            {
                return m_task;
            }
            set
            {
                m_task = value;
                // Each assignment queries the server again, and a null task throws when InitTask
                // reads its Id.
                InitTask();
            }
        }

        private ServerCluster.Task.Task m_task;

        private void ChangeUILanguage()
        {
            Text = LanguageService.GetString("Form.Task.Viewer.frmTaskHistory.Title");
            colDate.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskHistory.colDate");
            colUser.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskHistory.colUser");
            colChange.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskHistory.colChange");
        }

        private void InitTask()
        {
            // Clearing first keeps rows from a previously assigned task from remaining.
            lvwHistory.Items.Clear();
            foreach (var entry in ServerProvider.Server.TaskDB.ReadHistory(Task.Id))
            {
                var user = UserDB.UserFromUserId(entry.UserId);
                // The date uses the current culture's short date and time pattern, and a null user
                // gives an empty name cell.
                lvwHistory.Items.Add(new ListViewItem(new[]
                {
                    entry.Date.ToString("g"),
                    user == null ? string.Empty : user.Name,
                    entry.Change
                }));
            }
        }
    }
}
