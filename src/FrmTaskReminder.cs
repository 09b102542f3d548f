/*
 * Shows a popup reminder for one task by specializing the generic frmReminder. The overrides fill
 * the subject label from the task. They also read the task fresh from the server, then either mark
 * its popup reminder as notified or move it using the interval chosen in m_cmbPopupReminder.
 */
using System;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.Task;

namespace PELDEBEX.Client.Task.Viewer
{
    public class FrmTaskReminder : frmReminder<PELDEBEX.ServerCluster.Task.Task>
    {
        public FrmTaskReminder()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Passes the task to the base form and sets the task image and notification icon.
        /// </summary>
        public FrmTaskReminder(PELDEBEX.ServerCluster.Task.Task task) : base(task)
        {
            m_imgDesc.Image = ControlIconList.ImageList.Images[ControlIconList.Task];
            Icon = PELDEBEX.Client.Task.Viewer.Properties.Resources.notification;
        }
                
        protected override void MarkAsNotified()
        {
            // A fresh read is used; nothing happens if the task is gone or has no popup reminder.
            var task = ServerProvider.Instance.Server.TaskDB.ReadLong(m_item.Id);
            if (task != null && task.PopupReminder != null)
            {
                ServerProvider.Instance.Server.TaskDB.MarkAsNotified(task.PopupReminder);
            }
        }

        protected override void InitReminder()
        {
            // The localized format gets the subject, then the start date and start time, both
            // shown in local time.
            m_lblSubject.Text = string.Format(
                LanguageService.GetString("Form.Task.Viewer.frmTaskReminder.Text"),
                m_item.Subject, m_item.StartDate.ToLocalTime().ToShortDateString(), m_item.StartDate.ToLocalTime().ToShortTimeString());
        }

        protected override void UpdateItem()
        {
            var task = ServerProvider.Instance.Server.TaskDB.ReadLong(m_item.Id);
            if (task != null && task.PopupReminder != null)
            {
                TimeSpan ts = frmReminder<ServerCluster.Task.Task>.StringToTimeSpan(m_cmbPopupReminder.Text);
                // TimeBeforeStart becomes the minutes between now plus the chosen interval and the
                // start, truncated by the int cast. For example, a start 60 minutes away with a
                // 10-minute interval gives 50. A result at or past the start gives 0.
                if (task.Task.StartDate.ToLocalTime() > DateTime.Now + ts)
                {
                    TimeSpan t = task.Task.StartDate.ToLocalTime() - (DateTime.Now + ts);
                    task.PopupReminder.TimeBeforeStart = (int)t.TotalMinutes;
                }
                else
                    task.PopupReminder.TimeBeforeStart = 0;
                // Saving the whole task stores the changed reminder.
                ServerProvider.Server.TaskDB.Update(task, Global.Global.LoginUserId);
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmTaskReminder";
        }

        #endregion
    }
}
