/*
 * Edits one task in a dialog. The caller assigns Task, which loads its fields into the editors,
 * and Save writes the editors back into the same TaskLong object before raising SaveRequested;
 * Delete raises DeleteRequested, and neither handler stores anything itself. The constructor must
 * finish first, because InitControls fills the status, priority, type and project lists that
 * InitTask selects from. Attachments are kept as TaskAttachment values in m_lvwAttachment: new
 * ones carry only a local TempLoc, stored ones a BinaryFileId, and removed ones are collected in
 * DeletedAttachments for the caller. Linked contacts and companies can be shown in the main
 * window, and closing asks for confirmation when core fields differ from the loaded task.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Main.BusinessPanel.EventArgs;
using PELDEBEX.Client.Framework.Main.Shell.EventArgs;
using PELDEBEX.Client.Framework.Main.Shell.Types;
using PELDEBEX.Client.Framework.Tasks;
using PELDEBEX.Client.Framework.Windows.DragItems;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Task;
using PELDEBEX.Client.Access.Cache.Shared;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.DragDrop;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Global;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.ServerCluster.License;
using DragItem = PELDEBEX.Client.Framework.DragDrop.DragItem;

namespace PELDEBEX.Client.Task.Viewer
{
    internal partial class frmTaskViewer : XtraForm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public frmTaskViewer()
        {
            // InitializeComponent must run first, since every later step touches designer
            // controls.
            InitializeComponent();

            // Created before any handler can run, so cmdDeleteAttachment can always add to it; it
            // is exposed so the caller can act on attachments removed from the list, and nothing
            // in this form deletes them.
            DeletedAttachments = new List<TaskAttachment>();

            //subscribe to the event changed
            LanguageService.OnLanguageChanged += LanguageService_OnLanguageChanged;	


            //Initialize the UI Language
            ChangeUILanguage();

            //Initialize controls
            InitControls();
            // Wires handlers the designer does not set; Load is hooked here, so the ComposeArgs
            // entities are added when the form is first shown, after Task has loaded its own
            // linked items.
            InitEvents();

            // The close check reads Task.Task, so the form must have been given a Task before it
            // is closed.
            FormClosing += frmTaskViewer_FormClosing;

            #region Drag Drop

            // Registers the attachment list as a drop target for OLE file drags; DragOver and
            // DragDrop forward to the facade, which calls DropOleFileEffect and DropOleFile.
            // Dispose in the designer part removes this registration and the language subscription
            // again.
            PELDEBEX.Client.DragDrop.Facade.addSupportedDrop(m_lvwAttachment, typeof(OleFileDragItem),
                10, "file", "files", DropOleFileEffect, DropOleFile);

            #endregion
        }

        /// <summary>
        /// Adds handlers for the linked-entity list and its context menu, the form Load, the popup
        /// reminder checkbox and the start date.
        /// </summary>
        void InitEvents()
        {
            m_ppuEntities.BeforePopup += m_ppuEntities_BeforePopup;
            m_ppuEntities.Popup += m_ppuEntities_Popup;
            m_mnuShow.ItemClick += m_mnuShow_ItemClick;
            m_lstLinkedTo.DoubleClick += m_lstLinkedTo_DoubleClick;
            Load += frmTaskViewer_Load;

            //Property changed eventhandler
            m_chkPopupReminder.CheckedChanged += m_chkPopupReminder_CheckedChanged;
            dtpStartDate.EditValueChanged += dtpStartDate_EditValueChanged;
        }

        /// <summary>
        /// Keeps the end day from falling before the start day: when the start day is later, the
        /// end takes the whole start value, time included. Example: start on day 12 at 09:00 and
        /// end on day 10 give an end of day 12 at 09:00, while start 15:00 and end 10:00 on the
        /// same day are left alone because only the Date parts are compared.
        /// </summary>
        private void dtpStartDate_EditValueChanged(object sender, EventArgs e)
        {
            if(dtpStartDate.DateTime.Date > dtpEndDate.DateTime.Date)
            {
                dtpEndDate.EditValue = dtpStartDate.EditValue;
            }
        }

        /// <summary>
        /// Enables the interval box with the checkbox; when it is checked with no interval chosen,
        /// index 2 is selected, which is "15 minutes" in the list InitControls adds. InitTask sets
        /// the text before checking, so a stored reminder keeps its own interval.
        /// </summary>
        private void m_chkPopupReminder_CheckedChanged(object sender, EventArgs e)
        {
            m_cmbPopupReminder.Enabled = m_chkPopupReminder.Checked;
            if (string.IsNullOrEmpty(m_cmbPopupReminder.Text))
            {
                m_cmbPopupReminder.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Adds the entities passed in a ComposeArgs through Tag to the linked list, with the same
        /// filtering as PopulateLinkedTo: unresolvable entities and projects are skipped. Items are
        /// appended to whatever Task loaded, without a duplicate check, and any exception is
        /// swallowed so a failed lookup does not stop the form from opening.
        /// </summary>
        private void frmTaskViewer_Load(object sender, EventArgs e)
        {
            try
            {
                ComposeArgs args = Tag as ComposeArgs;

                if (args != null && args.Entities != null)
                {
                    foreach (var entity in args.Entities)
                    {
                        var entityItem = CommonDB.GetEntityItem(entity);
                        if (entityItem == null)
                        {
                            continue;
                        }
                        if (entityItem.EntityType == EntityType.Project)
                        {
                            continue;
                        }
                        var item = new ImageListBoxItem(new TaskEntityItem(entityItem), GetTypeIconIndex(entity.EntityType));
                        m_lstLinkedTo.Items.Add(item);
                    }

                    if (m_lstLinkedTo.ItemCount > 0)
                    {
                        m_lstLinkedTo.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        void m_lstLinkedTo_DoubleClick(object sender, EventArgs e)
        {
            OnShowLinkedEntity();
        }

        /// <summary>
        /// The double-click and the context menu item both go through OnShowLinkedEntity.
        /// </summary>
        void m_mnuShow_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnShowLinkedEntity();
        }

        /// <summary>
        /// Brings the selected linked entity into view in the main window: first the navigation bar
        /// is switched to Contacts or Companies through the main form's action, then the business
        /// panel's primary module is asked to select that single entity. Only contacts and
        /// companies are handled; any other type does nothing.
        /// </summary>
        private void OnShowLinkedEntity()
        {
            if (m_lstLinkedTo.SelectedItem == null)
                return;

            ListBoxItem lbi = m_lstLinkedTo.SelectedItem as ListBoxItem;
            if (lbi == null)
                return;

            if (lbi.Value == null)
                return;

            TaskEntityItem item = lbi.Value as TaskEntityItem;

            if (item.LinkedEntity.EntityType == EntityType.Contact)
            {
                Framework.Actions.PerformAction("Main.Shell.Modules.frmMain", "Main.Shell.SupportedKeys.ShowNavBarItem",
                        Global.Global.FrmMain, new ShowNavBarItemArgs(NavBarItemType.Contacts));
				
				SelectItemsArgs args = new SelectItemsArgs(EntityType.Contact,
                    new IEntityItem[] { item.LinkedEntity });

                ModuleInfoCollection.InstanceOf()["Main.BusinessPanel.Modules.ctrlBusinessPanel"].
                                     PrimaryModule.PerformAction("Main.BusinessPanel.SupportedKeys.SelectItems",
                                                                 this, args);
            }
            else if (item.LinkedEntity.EntityType == EntityType.Company)
            {
                Framework.Actions.PerformAction("Main.Shell.Modules.frmMain", "Main.Shell.SupportedKeys.ShowNavBarItem",
                        Global.Global.FrmMain, new ShowNavBarItemArgs(NavBarItemType.Companies));
				
				SelectItemsArgs args = new SelectItemsArgs(EntityType.Company,
                    new IEntityItem[] { item.LinkedEntity });

                ModuleInfoCollection.InstanceOf()["Main.BusinessPanel.Modules.ctrlBusinessPanel"].
                                     PrimaryModule.PerformAction("Main.BusinessPanel.SupportedKeys.SelectItems",
                                                                 this, args);
            }
        }

        /// <summary>
        /// Sets the menu caption from the localized "show in view" format with the singular entity
        /// name. For a type other than contact or company the caption keeps its previous text.
        /// </summary>
        void m_ppuEntities_Popup(object sender, EventArgs e)
        {
            if (m_lstLinkedTo.SelectedItem == null)
                return;

            ListBoxItem lbi = m_lstLinkedTo.SelectedItem as ListBoxItem;
            if (lbi == null)
                return;

            if (lbi.Value == null)
                return;

            TaskEntityItem item = lbi.Value as TaskEntityItem;

            if (item.LinkedEntity.EntityType == EntityType.Contact)
                m_mnuShow.Caption = string.Format(LanguageService.GetString("Task.frmTaskViewer.m_mnuShowInView"), EntityName.BusinessEntityContactNameSingle);
            else if (item.LinkedEntity.EntityType == EntityType.Company)
                m_mnuShow.Caption = string.Format(LanguageService.GetString("Task.frmTaskViewer.m_mnuShowInView"), EntityName.BusinessEntityCompanyNameSingle);
        }

        /// <summary>
        /// Cancels the menu when nothing in the linked list is selected, so the Show item never
        /// runs without a target.
        /// </summary>
        void m_ppuEntities_BeforePopup(object sender, CancelEventArgs e)
        {
            if (m_lstLinkedTo.SelectedItem == null)
                e.Cancel = true;
        }

        /// <summary>
        /// Setting the task reloads the editors through InitTask; the reference is kept, and
        /// UpdateTask later writes the edits into that same object. A second assignment would
        /// append the attachments again, because InitTask adds to the list without clearing it.
        /// </summary>
        public ServerCluster.Client.TaskLong Task
        {
            get
            {
                return m_task;
            }
            set
            {
                m_task = value;
                InitTask();
            }
        }

        private ServerCluster.Client.TaskLong m_task;

        #region Events

        private delegate void ChangeUILanguageDlg();

        /// <summary>
        /// Handle the language changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newLanguage"></param>
        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The language event can arrive on another thread; BeginInvoke queues the update on
            // the form's UI thread and returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            }
            else
            {
                ChangeUILanguage();
            }
        }

        /// <summary>
        /// Change the UI Language string
        /// </summary>
        private void ChangeUILanguage()
        {
            // The title shows the subject when there is one, otherwise the localized default;
            // txtSubject_EditValueChanged applies the same rule while typing.
            Text = string.IsNullOrEmpty(txtSubject.Text) 
                ? LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.Title") 
                : txtSubject.Text;

            lblAttachments.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblAttachments.Text");
            lblCreatedBy.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblCreatedBy.Text");
            lblDescription.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblDescription.Text");
            lblEndDate.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblEndDate.Text");
            lblLinkToProject.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblLinkToProject.Text");
            lblPercentComplete.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblPercentComplete.Text");
            lblPriority.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblPriority.Text");
            lblStartDate.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblStartDate.Text");
            lblStatus.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblStatus.Text");
            lblSubject.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblSubject.Text");
            lblType.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblType.Text");

            cmdAssign.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.cmdAssign.Text");
            cmdAttachFile.Caption = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.cmdAttachFile.Caption");
            cmdSave.Caption = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.cmdSave.Caption");
            cmdViewHistory.Caption = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.cmdViewHistory.Caption");
            cmdDelete.Caption = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.cmdDelete.Caption");
            m_lblLinkedTo.Text = LanguageService.GetString("Task.frmTaskViewer.m_lblLinkedTo");
            cmdSaveAttachment.Caption = LanguageService.GetString("Common.Menu.SaveAttachment");
            cmdOpenAttachment.Caption = LanguageService.GetString("Common.Menu.Open");
            cmdDeleteAttachment.Caption = LanguageService.GetString("Common.Menu.Delete");
        }
        #endregion

        /// <summary>
        /// Fills the editors from the task. It needs the combo lists filled by InitControls, since
        /// statuses, priorities, types and projects are matched against their items.
        /// </summary>
        private void InitTask()
        {
            txtSubject.Text = Task.Task.Subject;
            txtDescription.Text = Task.Task.Description;
            txtCreatedBy.Text = UserDB.UserFromUserId(Task.Task.OwnerId).Name;
            numPercentComplete.Value = (decimal)Task.Task.PercentComplete;
            dtpStartDate.DateTime = Task.Task.StartDate;
            dtpEndDate.DateTime = Task.Task.EndDate;
            // The SqlMinimumDateTime value marks an unset date in the stored task; the editor is
            // cleared so it shows empty rather than that value.
            if (Task.Task.StartDate == ServerCluster.Common.Constants.SqlMinimumDateTime)
            {
                dtpStartDate.EditValue = null;
            }
            if (Task.Task.EndDate == ServerCluster.Common.Constants.SqlMinimumDateTime)
            {
                dtpEndDate.EditValue = null;
            }
            // Each property is matched by Id against the items InitControls loaded; a null
            // property clears the selection.
            SelectListItem(Task.Task.Status, cmbStatus);
            SelectListItem(Task.Task.Priority, cmbPriority);
            SelectListItem(Task.Task.Type, cmbType);

            // A task with an empty Id has never been stored, so it has no history and nothing to
            // delete.
            if (Task.Task.Id == Guid.Empty)
            {
                cmdViewHistory.Enabled = false;
                cmdDelete.Enabled = false;
            }

            int idx;
            foreach (var attachment in Task.Attachments)
            {
                // AddIcon takes the file extension and gives the index of its icon in the shared
                // list that InitControls assigned to the attachment box.
                idx = ShellIconList.InstanceOf().AddIcon(Path.GetExtension(attachment.DocumentName));
                m_lvwAttachment.Items.Add(attachment, idx);
            }

            PopulateLinkedTo();
            PopulateAssignedTo();

            // Converts the stored minutes into text in the form of the interval list; UpdateTask
            // later parses this text with ReminderUtils.StringToTimeSpan. Traced: 15 gives "15
            // minutes", 60 gives "1 hour", 180 gives "3 hours", 720 gives "0.5 day", 1440 gives "1
            // day", 4320 gives "3 days", 10080 gives "1 week" and 20160 gives "2 weeks".
            if (Task.EmailReminder != null)
            {
                int hoursBeforeStart, days, weeks;

                if (Task.EmailReminder.TimeBeforeStart <= 30)
                {
                    cmbEmailReminder.Text = string.Format("{0} minutes", Task.EmailReminder.TimeBeforeStart);
                }
                else if (Task.EmailReminder.TimeBeforeStart == 60)
                {
                    hoursBeforeStart = Task.EmailReminder.TimeBeforeStart / 60;
                    cmbEmailReminder.Text = string.Format("{0} hour", hoursBeforeStart);
                }
                else if (Task.EmailReminder.TimeBeforeStart <= 660)  //11hours
                {
                    hoursBeforeStart = Task.EmailReminder.TimeBeforeStart / 60;
                    cmbEmailReminder.Text = string.Format("{0} hours", hoursBeforeStart);
                }
                else if (Task.EmailReminder.TimeBeforeStart == 720)     //0.5day
                {
                    cmbEmailReminder.Text = "0.5 day";
                }
                else if (Task.EmailReminder.TimeBeforeStart == 1440) //60 * 24 = 1440
                {
                    cmbEmailReminder.Text = "1 day";
                }
                else if (Task.EmailReminder.TimeBeforeStart < 10080)//60 * 24 * 7 = 10080
                {
                    days = Task.EmailReminder.TimeBeforeStart / 1440;
                    cmbEmailReminder.Text = string.Format("{0} days", days);
                }
                else if (Task.EmailReminder.TimeBeforeStart == 10080)
                {
                    cmbEmailReminder.Text = "1 week";
                }
                else if (Task.EmailReminder.TimeBeforeStart > 10080)
                {
                    weeks = Task.EmailReminder.TimeBeforeStart / 10080;
                    cmbEmailReminder.Text = string.Format("{0} weeks", weeks);
                }

                // Checking the box after the text is set fires chkEmailReminder_CheckedChanged,
                // which enables the interval box.
                chkEmailReminder.Checked = true;
            }

            // Same conversion as for the email reminder, applied to the popup reminder.
            if (Task.PopupReminder != null)
            {
                int hoursBeforeStart, days, weeks;

                if (Task.PopupReminder.TimeBeforeStart <= 30)
                {
                    m_cmbPopupReminder.Text = string.Format("{0} minutes", Task.PopupReminder.TimeBeforeStart);
                }
                else if (Task.PopupReminder.TimeBeforeStart == 60)
                {
                    hoursBeforeStart = Task.PopupReminder.TimeBeforeStart / 60;
                    m_cmbPopupReminder.Text = string.Format("{0} hour", hoursBeforeStart);
                }
                else if (Task.PopupReminder.TimeBeforeStart <= 660)  //11hours
                {
                    hoursBeforeStart = Task.PopupReminder.TimeBeforeStart / 60;
                    m_cmbPopupReminder.Text = string.Format("{0} hours", hoursBeforeStart);
                }
                else if (Task.PopupReminder.TimeBeforeStart == 720)     //0.5day
                {
                    m_cmbPopupReminder.Text = "0.5 day";
                }
                else if (Task.PopupReminder.TimeBeforeStart == 1440) //60 * 24 = 1440
                {
                    m_cmbPopupReminder.Text = "1 day";
                }
                else if (Task.PopupReminder.TimeBeforeStart < 10080)//60 * 24 * 7 = 10080
                {
                    days = Task.PopupReminder.TimeBeforeStart / 1440;
                    m_cmbPopupReminder.Text = string.Format("{0} days", days);
                }
                else if (Task.PopupReminder.TimeBeforeStart == 10080)
                {
                    m_cmbPopupReminder.Text = "1 week";
                }
                else if (Task.PopupReminder.TimeBeforeStart > 10080)
                {
                    weeks = Task.PopupReminder.TimeBeforeStart / 10080;
                    m_cmbPopupReminder.Text = string.Format("{0} weeks", weeks);
                }

                // Because the text is already set, m_chkPopupReminder_CheckedChanged keeps it
                // instead of choosing its default.
                m_chkPopupReminder.Checked = true;
            }

            // When PopulateProjects found no projects for the login user, the task's own project
            // is fetched and shown as the only, read-only entry, which keeps the link shown and
            // lets UpdateTask write it back unchanged. Otherwise the matching project is selected
            // by Id; if it is not among the user's projects, nothing is selected and UpdateTask
            // will clear ProjectID.
            if(Task.ProjectID != null)
            {
                if(cmbProjects.Properties.Items.Count == 0)
                {
                    ProjectShort projSnapshot =
                            ServerProvider.Server.ProjectDB.ProjectFromProjectId((Guid)Task.ProjectID);

                    ImageComboBoxItem projectitem = new ImageComboBoxItem();
                    projectitem.ImageIndex = ControlIconList.Project;
                    projectitem.Description = projSnapshot.Name;
                    projectitem.Value = projSnapshot;

                    cmbProjects.Properties.Items.Add(projectitem);
                    cmbProjects.SelectedIndex = 0;

                    cmbProjects.Properties.ReadOnly = true;
                }
                else
                {
                    for (int i = 0; i < cmbProjects.Properties.Items.Count; i++)
                    {
                        ProjectShort ps = 
                            ((ImageComboBoxItem) cmbProjects.Properties.Items[i]).Value as ProjectShort;
                        if(ps.Id == Task.ProjectID)
                        {
                            cmbProjects.SelectedIndex = i;
                            break;
                        }
                    }
                }
                
            }
            // Feature switches disable assignment and project linking; this runs after the project
            // was selected, so a disabled box still holds the stored link and UpdateTask still
            // saves it.
            if(!Global.Global.IsEnabled(ClientFeatureType.Assignment))
            {
                cmdAssign.Enabled = false;
            }
            if (!Global.Global.IsEnabled(ClientFeatureType.LinkTaskToProject))
            {
                lblLinkToProject.Enabled = false;
                cmbProjects.Enabled = false;
            }

			// Only the owner may delete the task or change its assignees; other users can still
			// edit and save the remaining fields.
			if (Task.Task.OwnerId != Global.Global.LoginUserId)
			{
				cmdDelete.Enabled = false;
                cmdAssign.Enabled = false;
			}
        }

        /// <summary>
        /// Writes the editor values back into the same Task object; cmdSave_ItemClick calls it only
        /// after validation, so the three property combos hold a TaskProperty here.
        /// </summary>
        private void UpdateTask()
        {
            Task.Task.Subject = txtSubject.Text;
            Task.Task.Description = txtDescription.Text;
            Task.Task.StartDate = dtpStartDate.DateTime;
            Task.Task.EndDate = dtpEndDate.DateTime;
            Task.Task.PercentComplete = (float)numPercentComplete.Value;
            Task.Task.Status = (TaskProperty)cmbStatus.EditValue;
            Task.Task.Priority = (TaskProperty)cmbPriority.EditValue;
            Task.Task.Type = (TaskProperty)cmbType.EditValue;

            // Only attachments without a BinaryFileId, the ones added in this session, are
            // appended to Task.Attachments, since stored ones are already in it. Removed
            // attachments are not taken out here but reported through DeletedAttachments.
            foreach (ImageListBoxItem item in m_lvwAttachment.Items)
            {
                var attachment = (TaskAttachment)item.Value;
                if (attachment.BinaryFileId == Guid.Empty)
                {
                    Task.Attachments.Add(attachment);
                }
            }

            // A checked box creates a reminder or updates the interval of the existing one;
            // TimeBeforeStart is the TotalMinutes of the parsed interval, truncated to an int.
            if (chkEmailReminder.Checked)
            {
                if (Task.EmailReminder == null)
                {
                    Reminder r = new Reminder();
                    r.ReminderType = ReminderType.Email;
                    r.SourceType = ReminderSourceType.TaskReminder;
                    TimeSpan duration = ReminderUtils.StringToTimeSpan(cmbEmailReminder.Text);

                    r.TimeBeforeStart = (int)duration.TotalMinutes;

                    Task.EmailReminder = r;
                }
                else
                {
                    TimeSpan duration = ReminderUtils.StringToTimeSpan(cmbEmailReminder.Text);
                    Task.EmailReminder.TimeBeforeStart = (int)duration.TotalMinutes;
                }
            }
            else //No email reminder
            {
                // Unchecking queues a reminder for deletion only when it has an Id, meaning it was
                // stored; a reminder created in this session is simply dropped.
                if (Task.EmailReminder != null && Task.EmailReminder.Id != Guid.Empty)
                {
                    Task.EmailReminderToDelete = Task.EmailReminder;
                }
                Task.EmailReminder = null;
            }

            // The popup reminder follows the same create, update and delete rules as the email
            // reminder.
            if (m_chkPopupReminder.Checked)
            {
                if (Task.PopupReminder == null)
                {
                    Reminder r = new Reminder();
                    r.ReminderType = ReminderType.Popup;
                    r.SourceType = ReminderSourceType.TaskReminder;
                    TimeSpan duration = ReminderUtils.StringToTimeSpan(m_cmbPopupReminder.Text);

                    r.TimeBeforeStart = (int)duration.TotalMinutes;

                    Task.PopupReminder = r;
                }
                else
                {
                    TimeSpan duration = ReminderUtils.StringToTimeSpan(m_cmbPopupReminder.Text);
                    Task.PopupReminder.TimeBeforeStart = (int)duration.TotalMinutes;
                }
            }
            else //No popup reminder
            {
                if (Task.PopupReminder != null && Task.PopupReminder.Id != Guid.Empty)
                {
                    Task.PopupReminderToDelete = Task.PopupReminder;
                }
                Task.PopupReminder = null;
            }

            // The selected project's Id is stored; with no selection the project link is removed.
            if(cmbProjects.SelectedItem != null)
            {
                ProjectShort ps = ((ImageComboBoxItem) cmbProjects.SelectedItem).Value as ProjectShort;
                
                Task.ProjectID = ps.Id;
            }
            else
            {
                Task.ProjectID = null;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Prepares the controls once, before any task is loaded: icon lists, the status, priority
        /// and type choices read from the server, the attachment list handlers, the user's projects
        /// and the two reminder interval lists.
        /// </summary>
        private void InitControls()
        {
            barManager1.Images = ControlIconList.ImageList;
                
            cmdSave.ImageIndex = ControlIconList.Save;
            cmdDelete.ImageIndex = ControlIconList.Delete;
            cmdAttachFile.ImageIndex = ControlIconList.Attachment;
            cmdViewHistory.ImageIndex = ControlIconList.History;

            m_lvwAttachment.ImageList = ShellIconList.InstanceOf().ImageList;

            cmbStatus.Properties.SmallImages = ControlIconList.TaskStatusIcons;
            cmbPriority.Properties.SmallImages = ControlIconList.TaskPriorityIcons;

            cmbProjects.Properties.SmallImages = ControlIconList.ImageList;

            // All task properties are read in one call and split by PropertyType.
            var properties = ServerProvider.Server.TaskPropertyDB.ReadAll();

            // The second OrderBy replaces the first as primary key, and because LINQ ordering is
            // stable, statuses and priorities end up sorted by IconIndex with ties in name order.
            // Types are sorted by name only.
            var statuses = properties.Where(t => t.PropertyType == TaskPropertyType.Status).OrderBy(t => t.Name).OrderBy(t => t.IconIndex);
            var priorities = properties.Where(t => t.PropertyType == TaskPropertyType.Priority).OrderBy(t => t.Name).OrderBy(t => t.IconIndex);
            var types = properties.Where(t => t.PropertyType == TaskPropertyType.Type).OrderBy(t => t.Name);

            // Each item stores the TaskProperty itself as its value, so EditValue is the property
            // that UpdateTask casts and SelectListItem matches by Id.
            cmbStatus.Properties.Items.AddRange(
                statuses.Select(x => new ImageComboBoxItem(x.Name, x, x.IconIndex)).ToList());
            cmbPriority.Properties.Items.AddRange(
                priorities.Select(x => new ImageComboBoxItem(x.Name, x, x.IconIndex)).ToList());
            cmbType.Properties.Items.AddRange(
                types.Select(x => new ImageComboBoxItem(x.Name, x, x.IconIndex)).ToList());

            
            m_ppuAttachment.BeforePopup += m_ppuAttachment_BeforePopup;
            m_lvwAttachment.KeyDown += m_lvwAttachment_KeyDown;
            m_lvwAttachment.DragOver += m_lvwAttachment_DragOver;
            m_lvwAttachment.DragDrop += m_lvwAttachment_DragDrop;
            m_lvwAttachment.MouseDown += m_lvwAttachment_MouseDown;
            
            PopulateProjects();

            txtDescription.Properties.MaxLength = 4000;

            m_lstLinkedTo.ImageList = ControlIconList.ImageList;

            // The two interval lists hold the same 22 texts; InitTask produces text in this form,
            // and m_chkPopupReminder_CheckedChanged relies on index 2 being "15 minutes".
            m_cmbPopupReminder.Properties.Items.AddRange(new object[]{
                                            "0 minutes",
                                            "5 minutes",
                                            "15 minutes",
                                            "30 minutes",
                                            "1 hour",
                                            "2 hours",
                                            "3 hours",
                                            "4 hours",
                                            "5 hours",
                                            "6 hours",
                                            "7 hours",
                                            "8 hours",
                                            "9 hours",
                                            "10 hours",
                                            "11 hours",
                                            "0.5 day",
                                            "1 day",
                                            "2 days",
                                            "3 days",
                                            "4 days",
                                            "1 week",
                                            "2 weeks"});

            // Starts with the popup reminder off; InitTask checks it only when the task has one.
            m_chkPopupReminder.Checked = false;
            m_cmbPopupReminder.Enabled = false;

            cmbEmailReminder.Properties.Items.AddRange(new object[]{
                                            "0 minutes",
                                            "5 minutes",
                                            "15 minutes",
                                            "30 minutes",
                                            "1 hour",
                                            "2 hours",
                                            "3 hours",
                                            "4 hours",
                                            "5 hours",
                                            "6 hours",
                                            "7 hours",
                                            "8 hours",
                                            "9 hours",
                                            "10 hours",
                                            "11 hours",
                                            "0.5 day",
                                            "1 day",
                                            "2 days",
                                            "3 days",
                                            "4 days",
                                            "1 week",
                                            "2 weeks"});
        }

        /// <summary>
        /// Selects the item whose TaskProperty has the same Id as the given one, so a separately
        /// read copy still matches. A null property clears the selection; an Id that is not found
        /// leaves the current selection unchanged.
        /// </summary>
        private void SelectListItem(TaskProperty item, ImageComboBoxEdit list)
        {
            if (item == null)
            {
                list.SelectedIndex = -1;
                return;
            }

            for (int i = 0; i < list.Properties.Items.Count; i++)
            {
                var listProperty = ((ImageComboBoxItem)list.Properties.Items[i]).Value as TaskProperty;
                if (listProperty.Id == item.Id)
                {
                    list.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Validates in a fixed order and reports only the first missing field: subject, type,
        /// status, then priority. On success the editors are written into Task, SaveRequested
        /// receives the form and the task, and the form closes. After UpdateTask the compared
        /// fields match Task.Task, so this close normally raises no prompt.
        /// </summary>
        private void cmdSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool validationPassed = true;

            if (string.IsNullOrEmpty((string)txtSubject.EditValue))
            {
                PELDEBEXMessageBox.Show(this, "Missing subject!", "Missing Field", MessageBoxButtons.OK, MessageBoxIcon.Error);

                validationPassed = false;
            }
            else if (cmbType.EditValue == null)
            {
                PELDEBEXMessageBox.Show(this, "Missing type!", "Missing Field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                validationPassed = false;
            }
            else if (cmbStatus.EditValue == null)
            {
                PELDEBEXMessageBox.Show(this, "Missing status!", "Missing Field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                validationPassed = false;
            }
            else if (cmbPriority.EditValue == null)
            {
                PELDEBEXMessageBox.Show(this, "Missing priority!", "Missing Field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                validationPassed = false;
            }

            if (!validationPassed)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            UpdateTask();

            // With no subscriber the edits stay only in the Task object and the form still closes.
            if (SaveRequested != null)
            {
                SaveRequested(this, Task);
            }

            Cursor = Cursors.Default;

            Close();
        }

        /// <summary>
        /// Asks for confirmation with No as the default button; only Yes proceeds, while No and
        /// Cancel both keep the form open. The task is passed as loaded, without UpdateTask. Close
        /// still runs the close check, so edited fields bring up its prompt after the delete
        /// request.
        /// </summary>
        private void cmdDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.ConfirmDelete.Message", txtSubject.Text) , LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.ConfirmDelete.Caption"),
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Cursor = Cursors.WaitCursor;

                if (DeleteRequested != null)
                {
                    DeleteRequested(Task);
                }

                Cursor = Cursors.Default;

                Close();
            }
        }

        /// <summary>
        /// The dialog allows several files; each is passed to AddAttachments, which skips ones
        /// already listed.
        /// </summary>
        private void cmdAttachFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (m_openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            AddAttachments(m_openFileDialog.FileNames);
        }

        /// <summary>
        /// Opens the task's change history through the task module action, passing the task and its
        /// owner Id.
        /// </summary>
        private void cmdViewHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
            var evtArgs = new NewEventArgs<ServerCluster.Task.Task>(Task.Task, Task.Task.OwnerId, true);
            Framework.Actions.PerformAction<ServerCluster.Task.Task, TaskKeys>("Task.Module.Viewer", TaskKeys.TaskLogHistoryDetails, this, evtArgs);
        }

        /// <summary>
        /// Offers every user by name and Id, preselecting the current assignees; only OK replaces
        /// the list, and the text box is then rebuilt from it.
        /// </summary>
        private void cmdAssign_Click(object sender, EventArgs e)
        {
            var allUsers = UserDB.ReadAll()
                .Select(x => new Tuple<string, Guid>(x.Name, x.Id))
                .ToArray();

            using (var dlg = new frmChooseUsers(allUsers))
            {
                dlg.SetSelectedUsers(Task.AssignedToUsers);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    Task.AssignedToUsers.Clear();
                    Task.AssignedToUsers.AddRange(dlg.GetSelectedUsers());
                    PopulateAssignedTo();
                }
            }
        }

        /// <summary>
        /// Builds a comma-separated list of names: two assignees named A and B give "A, B" once the
        /// trailing ", " is cut off, and with no assignees the box stays empty.
        /// </summary>
        private void PopulateAssignedTo()
        {
            txtAssignedTo.Text = string.Empty;
            foreach (var userID in Task.AssignedToUsers)
            {
                var user = UserDB.UserFromUserId(userID);
                txtAssignedTo.Text += user.Name + ", ";
            }

            if (txtAssignedTo.Text.EndsWith(", "))
            {
                txtAssignedTo.Text = txtAssignedTo.Text.Substring(0, txtAssignedTo.Text.Length - 2);
            }
        }

        private void txtSubject_EditValueChanged(object sender, EventArgs e)
        {
            Text = string.IsNullOrEmpty(txtSubject.Text)
                ? LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.Title")
                : txtSubject.Text;
        }

        /// <summary>
        /// Unlike the popup reminder, no default interval is chosen here when the box is checked.
        /// </summary>
        private void chkEmailReminder_CheckedChanged(object sender, EventArgs e)
        {
            cmbEmailReminder.Enabled = chkEmailReminder.Checked;
        }

        /// <summary>
        /// Adds each file as an attachment that exists only locally: TempLoc holds the path as
        /// given and BinaryFileId is not set, which UpdateTask and the open and save handlers use
        /// to tell it from a stored one. A file whose full path equals the TempLoc of a listed item
        /// is skipped, so the same file is not added twice.
        /// </summary>
        private void AddAttachments(IEnumerable<string> filenames)
        {
            bool exists;
            foreach (string filename in filenames)
            {
                exists = false;
                foreach (ImageListBoxItem item in m_lvwAttachment.Items)
                {
                    var att = (TaskAttachment) item.Value;
                    if (att.TempLoc == Path.GetFullPath(filename))
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists)
                {
                    continue;
                }

                var attachment = new TaskAttachment();
                attachment.TempLoc = filename;
                attachment.DocumentName = Path.GetFileName(filename);
                int idx = ShellIconList.InstanceOf().AddIcon(Path.GetExtension(filename));
                m_lvwAttachment.Items.Add(attachment, idx);
            }
        }

        private void m_lvwAttachment_DoubleClick(object sender, EventArgs e)
        {
            if (m_lvwAttachment.SelectedItems.Count == 0)
                return;

            // Double-click opens attachments only on a task that was saved; on a task never saved
            // it does nothing.
            if (Task.Task.Id != Guid.Empty)
                cmdOpenAttachment_ItemClick(null, null);
        }

        /// <summary>
        /// A right click selects the item under the cursor unless it is already part of the
        /// selection, keeping a multi-selection intact; a right click on empty space clears the
        /// selection. The context menu that follows then acts on what is selected.
        /// </summary>
        private void m_lvwAttachment_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ImageListBoxItem item =
                    Library.FormLibrary.Common.findImageListBoxItem(m_lvwAttachment, Cursor.Position.X,
                                                                    Cursor.Position.Y, true);
                if (item != null && m_lvwAttachment.SelectedItems.IndexOf(item) == -1)
                {
                    m_lvwAttachment.SelectedItem = item;
                }
                else if (item == null && m_lvwAttachment.SelectedItems.Count != 0)
                {
                    m_lvwAttachment.UnSelectAll();
                }
            }
        }

        /// <summary>
        /// With no selection the Open, Save As and Delete items are hidden, since each of their
        /// handlers works on SelectedItems[0].
        /// </summary>
        private void m_ppuAttachment_BeforePopup(object sender, CancelEventArgs e)
        {
            if (m_lvwAttachment.SelectedItems.Count == 0)
            {
                cmdSaveAttachment.Visibility = cmdDeleteAttachment.Visibility
                    = cmdOpenAttachment.Visibility = BarItemVisibility.Never;
            }
            else
            {
                cmdSaveAttachment.Visibility = cmdDeleteAttachment.Visibility
                    = cmdOpenAttachment.Visibility = BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Any file drag over the list is accepted as a copy.
        /// </summary>
        private DragDropEffects DropOleFileEffect(object obj, Client.Framework.DragDrop.IBaseParam param)
        {
            return DragDropEffects.Copy;
        }

        /// <summary>
        /// The drag item carries the dropped paths as a string array.
        /// </summary>
        private void DropOleFile(object obj, Client.Framework.DragDrop.IBaseParam param)
        {
            var dragObj = (OleFileDragItem)obj;
            var files = (string[])dragObj.Data;

            AddAttachments(files);
        }

        /// <summary>
        /// Both drag handlers pass the event on to the drag-drop facade, which uses the callbacks
        /// registered in the constructor.
        /// </summary>
        private void m_lvwAttachment_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = PELDEBEX.Client.DragDrop.Facade.getDropEffect(m_lvwAttachment, e, null);
        }

        private void m_lvwAttachment_DragDrop(object sender, DragEventArgs e)
        {
            PELDEBEX.Client.DragDrop.Facade.doDropAction(m_lvwAttachment, e.Data, null);
        }

        /// <summary>
        /// Return opens and Delete or Backspace removes the first selected attachment; with no
        /// selection keys are ignored, because both handlers index SelectedItems[0].
        /// </summary>
        private void m_lvwAttachment_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_lvwAttachment.SelectedItems.Count == 0)
                return;

            if (e.KeyCode == Keys.Return)
            {
                cmdOpenAttachment_ItemClick(null, null);
            }
            else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                cmdDeleteAttachment_ItemClick(null, null);
            }
        }

        private void cmdOpenAttachment_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the first selected item is opened; the key, double-click and menu paths all
            // require a selection first.
            var attachment = ((ImageListBoxItem)m_lvwAttachment.SelectedItems[0]).Value as TaskAttachment;
            // A file attached in this session is opened from its local path; one with a BinaryFileId
            // is fetched from the server first. The file is opened with its default program.
            string tempLoc = attachment.BinaryFileId == Guid.Empty ? attachment.TempLoc
                : ServerProvider.Server.BinaryFileTransferImpl.DownloadFromServerToClient(attachment.BinaryFileId);
            System.Diagnostics.Process.Start(tempLoc);
        }

        private void cmdSaveAttachment_ItemClick(object sender, ItemClickEventArgs e)
        {
            var attachment = ((ImageListBoxItem)m_lvwAttachment.SelectedItems[0]).Value as TaskAttachment;

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.OverwritePrompt = true;
                dlg.FileName = attachment.DocumentName;

                // Any result other than Cancel counts as confirmation. The server copy is
                // downloaded first, or the local file of a new attachment is taken, and then
                // copied over the chosen path, replacing any file already there.
                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    string tempLoc = attachment.BinaryFileId == Guid.Empty ? attachment.TempLoc
                        : ServerProvider.Server.BinaryFileTransferImpl.DownloadFromServerToClient(attachment.BinaryFileId);

                    File.Copy(tempLoc, dlg.FileName, true);
                }
            }
        }

        private void cmdDeleteAttachment_ItemClick(object sender, ItemClickEventArgs e)
        {
            //! don't save yet
            var attachment = ((ImageListBoxItem)m_lvwAttachment.SelectedItems[0]).Value as TaskAttachment;
            // The attachment is only recorded for the caller and removed from the list, so
            // UpdateTask will not add it; one added in this session and removed again also lands
            // in DeletedAttachments, with no BinaryFileId.
            DeletedAttachments.Add(attachment);

            // Removes by the first selected index, the same item read above, then clears the
            // selection so the context menu hides its items.
            m_lvwAttachment.Items.RemoveAt(m_lvwAttachment.SelectedIndices[0]);
            m_lvwAttachment.SelectedItem = null;
        }

        /// <summary>
        /// Lists the projects returned for the login user; InitTask later selects the task's
        /// project among them or, if none were returned, adds it alone.
        /// </summary>
        private void PopulateProjects()
        {
            var list = ServerProvider.Server.ProjectDB.LoadAllProjectsByUserId(Global.Global.LoginUserId);
            foreach (var proj in list)
            {
                ImageComboBoxItem item = new ImageComboBoxItem();
                item.ImageIndex = ControlIconList.Project;
                item.Description = proj.Name;
                item.Value = proj;
                cmbProjects.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// Compares only subject, description, dates, percent complete and the three property
        /// combos with the loaded task; changes to attachments, reminders, project or assignees
        /// alone close without a prompt. Any answer other than Yes cancels the close.
        /// </summary>
        private void frmTaskViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bDataChanged = false;

            // A null stored subject or description counts as empty text, matching what the editors
            // show for it.
            if (txtSubject.Text != (Task.Task.Subject == null ? "" : Task.Task.Subject)) bDataChanged = true;
            if (txtDescription.Text != (Task.Task.Description == null ? "" : Task.Task.Description)) bDataChanged = true;
            // The editor value is compared with the stored date, as InitTask loaded it. A value
            // equal to the editor minimum is treated as an unset date and never counts as a
            // change.
            if (dtpStartDate.DateTime != Task.Task.StartDate && dtpStartDate.DateTime != dtpStartDate.Properties.MinValue) bDataChanged = true;
            if (dtpEndDate.DateTime != Task.Task.EndDate && dtpEndDate.DateTime != dtpEndDate.Properties.MinValue) bDataChanged = true;
            if ((float)numPercentComplete.Value != Task.Task.PercentComplete) bDataChanged = true;
            // A combo with nothing selected never counts as a change; a selected item counts when
            // its TaskProperty is not equal to the stored one.
            if (cmbStatus.EditValue != null && !cmbStatus.EditValue.Equals(Task.Task.Status)) bDataChanged = true;
            if (cmbPriority.EditValue != null && !cmbPriority.EditValue.Equals(Task.Task.Priority)) bDataChanged = true;
            if (cmbType.EditValue != null && !cmbType.EditValue.Equals(Task.Task.Type)) bDataChanged = true;

            if (bDataChanged)
            {
                if (PELDEBEXMessageBox.Show(LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.ConfirmClose.Message"),
                    LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.ConfirmClose.Caption"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    //Cancel
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the linked list from the task's item relations: each relation's left side is
        /// resolved to an entity item, and unresolved ones and projects are skipped. The first item
        /// is selected so the context menu opens at once, since m_ppuEntities_BeforePopup cancels
        /// without a selection.
        /// </summary>
        private void PopulateLinkedTo()
        {
            m_lstLinkedTo.Items.Clear();
            var relations = ServerProvider.Server.ItemRelationDB.ListAll(ItemType.Task, Task.Task.Id);
            var linkedEntities = new List<EntityBase>();

            foreach (var relation in relations)
            {
                linkedEntities.Add(new EntityBase(relation.LeftType, relation.LeftId));
            }

            foreach (var entity in linkedEntities)
            {
                var entityItem = CommonDB.GetEntityItem(entity);
                if (entityItem == null)
                {
                    continue;
                }
                if (entityItem.EntityType == EntityType.Project)
                {
                    continue;
                }
                var item = new ImageListBoxItem(new TaskEntityItem(entityItem), GetTypeIconIndex(entity.EntityType));
                m_lstLinkedTo.Items.Add(item);
            }

            if (m_lstLinkedTo.ItemCount > 0)
            {
                m_lstLinkedTo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Maps entity types to control icons; any other type gets -1.
        /// </summary>
        private int GetTypeIconIndex(EntityType type)
        {
            switch (type)
            {
                case EntityType.Category:
                    return ControlIconList.CategoryNode;
                case EntityType.Company:
                    return ControlIconList.Company;
                case EntityType.Contact:
                    return ControlIconList.Contact;
                case EntityType.Project:
                    return ControlIconList.Project;
                case EntityType.User:
                    return ControlIconList.User;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Wraps a linked entity so the list shows its Name through ToString while keeping the
        /// entity for OnShowLinkedEntity and the menu caption.
        /// </summary>
        private class TaskEntityItem
        {
            public IEntityItem LinkedEntity;

            public TaskEntityItem(IEntityItem entity)
            {
                LinkedEntity = entity;
            }

            public override string ToString()
            {
                // Without an entity the default object text, the type name, is shown.
                return LinkedEntity != null ? LinkedEntity.Name : base.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Filled by cmdDeleteAttachment; the form itself never deletes these attachments.
        /// </summary>
        public List<TaskAttachment> DeletedAttachments { get; private set; }

        /// <summary>
        /// Raised after validation and UpdateTask with the form and the updated task; the form
        /// closes right after the handlers return.
        /// </summary>
        public event Action<frmTaskViewer, ServerCluster.Client.TaskLong> SaveRequested;
        /// <summary>
        /// Raised with the task as loaded once the user confirms with Yes; the form closes
        /// afterwards.
        /// </summary>
        public event Action<ServerCluster.Client.TaskLong> DeleteRequested;
    }
}
