namespace PELDEBEX.Client.Task.Viewer
{
    partial class frmTaskViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Release all resources used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PELDEBEX.Client.Language.LanguageService.OnLanguageChanged -= new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
                PELDEBEX.Client.DragDrop.Facade.removeSupportedDrop(m_lvwAttachment);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskViewer));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.cmdSave = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDelete = new DevExpress.XtraBars.BarButtonItem();
            this.cmdAttachFile = new DevExpress.XtraBars.BarButtonItem();
            this.cmdViewHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.cmdOpenAttachment = new DevExpress.XtraBars.BarButtonItem();
            this.cmdSaveAttachment = new DevExpress.XtraBars.BarButtonItem();
            this.cmdDeleteAttachment = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuShow = new DevExpress.XtraBars.BarButtonItem();
            this.m_lvwAttachment = new DevExpress.XtraEditors.ImageListBoxControl();
            this.m_ppuAttachment = new DevExpress.XtraBars.PopupMenu(this.components);
            this.m_lstLinkedTo = new DevExpress.XtraEditors.ImageListBoxControl();
            this.m_ppuEntities = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new DevExpress.XtraEditors.TextEdit();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblPercentComplete = new System.Windows.Forms.Label();
            this.numPercentComplete = new DevExpress.XtraEditors.SpinEdit();
            this.chkEmailReminder = new DevExpress.XtraEditors.CheckEdit();
            this.cmbEmailReminder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.lblLinkToProject = new System.Windows.Forms.Label();
            this.lblAttachments = new System.Windows.Forms.Label();
            this.cmbProjects = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.txtAssignedTo = new DevExpress.XtraEditors.TextEdit();
            this.txtCreatedBy = new DevExpress.XtraEditors.TextEdit();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.m_cmbPopupReminder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.m_chkPopupReminder = new DevExpress.XtraEditors.CheckEdit();
            this.m_lblLinkedTo = new System.Windows.Forms.Label();
            this.dtpEndDate = new DevExpress.XtraEditors.DateEdit();
            this.dtpStartDate = new DevExpress.XtraEditors.DateEdit();
            this.cmbType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbStatus = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.cmbPriority = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.m_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cmdAssign = new DevExpress.XtraEditors.HyperLinkEdit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lvwAttachment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ppuAttachment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstLinkedTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ppuEntities)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentComplete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailReminder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmailReminder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProjects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignedTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbPopupReminder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkPopupReminder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAssign.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.cmdSave,
            this.cmdDelete,
            this.cmdAttachFile,
            this.cmdViewHistory,
            this.cmdOpenAttachment,
            this.cmdSaveAttachment,
            this.cmdDeleteAttachment,
            this.m_mnuShow});
            this.barManager1.MaxItemId = 8;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdAttachFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdViewHistory, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // cmdSave
            // 
            this.cmdSave.Caption = "&Save";
            this.cmdSave.CausesValidation = true;
            this.cmdSave.Id = 0;
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.cmdSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdSave_ItemClick);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Caption = "&Delete";
            this.cmdDelete.Id = 1;
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.cmdDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdDelete_ItemClick);
            // 
            // cmdAttachFile
            // 
            this.cmdAttachFile.Caption = "&Attach File";
            this.cmdAttachFile.Id = 2;
            this.cmdAttachFile.Name = "cmdAttachFile";
            this.cmdAttachFile.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.cmdAttachFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdAttachFile_ItemClick);
            // 
            // cmdViewHistory
            // 
            this.cmdViewHistory.Caption = "View &History";
            this.cmdViewHistory.Id = 3;
            this.cmdViewHistory.Name = "cmdViewHistory";
            this.cmdViewHistory.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.cmdViewHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdViewHistory_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(791, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 517);
            this.barDockControlBottom.Size = new System.Drawing.Size(791, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 488);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(791, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 488);
            // 
            // cmdOpenAttachment
            // 
            this.cmdOpenAttachment.Caption = "&Open";
            this.cmdOpenAttachment.Id = 4;
            this.cmdOpenAttachment.Name = "cmdOpenAttachment";
            this.cmdOpenAttachment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdOpenAttachment_ItemClick);
            // 
            // cmdSaveAttachment
            // 
            this.cmdSaveAttachment.Caption = "Save &As...";
            this.cmdSaveAttachment.Id = 5;
            this.cmdSaveAttachment.Name = "cmdSaveAttachment";
            this.cmdSaveAttachment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdSaveAttachment_ItemClick);
            // 
            // cmdDeleteAttachment
            // 
            this.cmdDeleteAttachment.Caption = "&Delete";
            this.cmdDeleteAttachment.Id = 6;
            this.cmdDeleteAttachment.Name = "cmdDeleteAttachment";
            this.cmdDeleteAttachment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.cmdDeleteAttachment_ItemClick);
            // 
            // m_mnuShow
            // 
            this.m_mnuShow.Caption = "Show in {0} View";
            this.m_mnuShow.Id = 7;
            this.m_mnuShow.Name = "m_mnuShow";
            // 
            // m_lvwAttachment
            // 
            this.m_lvwAttachment.AllowDrop = true;
            this.m_lvwAttachment.Location = new System.Drawing.Point(108, 343);
            this.m_lvwAttachment.MultiColumn = true;
            this.m_lvwAttachment.Name = "m_lvwAttachment";
            this.barManager1.SetPopupContextMenu(this.m_lvwAttachment, this.m_ppuAttachment);
            this.m_lvwAttachment.Size = new System.Drawing.Size(654, 52);
            this.m_lvwAttachment.TabIndex = 26;
            this.m_lvwAttachment.DoubleClick += new System.EventHandler(this.m_lvwAttachment_DoubleClick);
            // 
            // m_ppuAttachment
            // 
            this.m_ppuAttachment.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdOpenAttachment),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdSaveAttachment),
            new DevExpress.XtraBars.LinkPersistInfo(this.cmdDeleteAttachment, true)});
            this.m_ppuAttachment.Manager = this.barManager1;
            this.m_ppuAttachment.Name = "m_ppuAttachment";
            // 
            // m_lstLinkedTo
            // 
            this.m_lstLinkedTo.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.m_lstLinkedTo.Location = new System.Drawing.Point(598, 204);
            this.m_lstLinkedTo.Name = "m_lstLinkedTo";
            this.barManager1.SetPopupContextMenu(this.m_lstLinkedTo, this.m_ppuEntities);
            this.m_lstLinkedTo.Size = new System.Drawing.Size(164, 113);
            this.m_lstLinkedTo.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.m_lstLinkedTo.TabIndex = 51;
            // 
            // m_ppuEntities
            // 
            this.m_ppuEntities.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_mnuShow)});
            this.m_ppuEntities.Manager = this.barManager1;
            this.m_ppuEntities.Name = "m_ppuEntities";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(21, 52);
            this.lblSubject.Margin = new System.Windows.Forms.Padding(20);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(47, 13);
            this.lblSubject.TabIndex = 0;
            this.lblSubject.Text = "Subject:";
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new System.Drawing.Point(108, 49);
            this.txtSubject.Margin = new System.Windows.Forms.Padding(20);
            this.txtSubject.MenuManager = this.barManager1;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(654, 20);
            this.txtSubject.TabIndex = 1;
            this.txtSubject.EditValueChanged += new System.EventHandler(this.txtSubject_EditValueChanged);
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(21, 95);
            this.lblStartDate.Margin = new System.Windows.Forms.Padding(20);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(61, 13);
            this.lblStartDate.TabIndex = 2;
            this.lblStartDate.Text = "Start Date:";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(21, 128);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(20);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(55, 13);
            this.lblEndDate.TabIndex = 4;
            this.lblEndDate.Text = "End Date:";
            this.lblEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(21, 161);
            this.lblType.Margin = new System.Windows.Forms.Padding(20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 13);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type:";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(283, 128);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 13);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "Status:";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(283, 95);
            this.lblPriority.Margin = new System.Windows.Forms.Padding(20);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(45, 13);
            this.lblPriority.TabIndex = 8;
            this.lblPriority.Text = "Priority:";
            this.lblPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPercentComplete
            // 
            this.lblPercentComplete.AutoSize = true;
            this.lblPercentComplete.Location = new System.Drawing.Point(283, 161);
            this.lblPercentComplete.Margin = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.lblPercentComplete.Name = "lblPercentComplete";
            this.lblPercentComplete.Size = new System.Drawing.Size(70, 13);
            this.lblPercentComplete.TabIndex = 9;
            this.lblPercentComplete.Text = "% Complete:";
            this.lblPercentComplete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPercentComplete
            // 
            this.numPercentComplete.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numPercentComplete.Location = new System.Drawing.Point(358, 158);
            this.numPercentComplete.MenuManager = this.barManager1;
            this.numPercentComplete.Name = "numPercentComplete";
            this.numPercentComplete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numPercentComplete.Properties.IsFloatValue = false;
            this.numPercentComplete.Properties.Mask.EditMask = "N00";
            this.numPercentComplete.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numPercentComplete.Size = new System.Drawing.Size(119, 20);
            this.numPercentComplete.TabIndex = 13;
            // 
            // chkEmailReminder
            // 
            this.chkEmailReminder.Location = new System.Drawing.Point(520, 93);
            this.chkEmailReminder.Margin = new System.Windows.Forms.Padding(20);
            this.chkEmailReminder.MenuManager = this.barManager1;
            this.chkEmailReminder.Name = "chkEmailReminder";
            this.chkEmailReminder.Properties.Caption = "Email Reminder:";
            this.chkEmailReminder.Size = new System.Drawing.Size(112, 19);
            this.chkEmailReminder.TabIndex = 14;
            this.chkEmailReminder.CheckedChanged += new System.EventHandler(this.chkEmailReminder_CheckedChanged);
            // 
            // cmbEmailReminder
            // 
            this.cmbEmailReminder.Enabled = false;
            this.cmbEmailReminder.Location = new System.Drawing.Point(637, 93);
            this.cmbEmailReminder.Name = "cmbEmailReminder";
            this.cmbEmailReminder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEmailReminder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbEmailReminder.Size = new System.Drawing.Size(125, 20);
            this.cmbEmailReminder.TabIndex = 15;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(21, 206);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(20);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(64, 13);
            this.lblDescription.TabIndex = 16;
            this.lblDescription.Text = "Description:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(108, 204);
            this.txtDescription.MenuManager = this.barManager1;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(369, 113);
            this.txtDescription.TabIndex = 17;
            // 
            // lblLinkToProject
            // 
            this.lblLinkToProject.AutoSize = true;
            this.lblLinkToProject.Location = new System.Drawing.Point(21, 442);
            this.lblLinkToProject.Margin = new System.Windows.Forms.Padding(20);
            this.lblLinkToProject.Name = "lblLinkToProject";
            this.lblLinkToProject.Size = new System.Drawing.Size(79, 13);
            this.lblLinkToProject.TabIndex = 18;
            this.lblLinkToProject.Text = "Link to Project:";
            this.lblLinkToProject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAttachments
            // 
            this.lblAttachments.AutoSize = true;
            this.lblAttachments.Location = new System.Drawing.Point(21, 343);
            this.lblAttachments.Margin = new System.Windows.Forms.Padding(20);
            this.lblAttachments.Name = "lblAttachments";
            this.lblAttachments.Size = new System.Drawing.Size(72, 13);
            this.lblAttachments.TabIndex = 18;
            this.lblAttachments.Text = "Attachments:";
            this.lblAttachments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbProjects
            // 
            this.cmbProjects.Location = new System.Drawing.Point(108, 439);
            this.cmbProjects.MenuManager = this.barManager1;
            this.cmbProjects.Name = "cmbProjects";
            this.cmbProjects.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProjects.Size = new System.Drawing.Size(369, 20);
            this.cmbProjects.TabIndex = 25;
            // 
            // txtAssignedTo
            // 
            this.txtAssignedTo.Location = new System.Drawing.Point(108, 475);
            this.txtAssignedTo.Margin = new System.Windows.Forms.Padding(20);
            this.txtAssignedTo.MenuManager = this.barManager1;
            this.txtAssignedTo.Name = "txtAssignedTo";
            this.txtAssignedTo.Properties.ReadOnly = true;
            this.txtAssignedTo.Size = new System.Drawing.Size(654, 20);
            this.txtAssignedTo.TabIndex = 24;
            // 
            // txtCreatedBy
            // 
            this.txtCreatedBy.Location = new System.Drawing.Point(598, 439);
            this.txtCreatedBy.Margin = new System.Windows.Forms.Padding(20);
            this.txtCreatedBy.MenuManager = this.barManager1;
            this.txtCreatedBy.Name = "txtCreatedBy";
            this.txtCreatedBy.Properties.ReadOnly = true;
            this.txtCreatedBy.Size = new System.Drawing.Size(164, 20);
            this.txtCreatedBy.TabIndex = 22;
            // 
            // lblCreatedBy
            // 
            this.lblCreatedBy.AutoSize = true;
            this.lblCreatedBy.Location = new System.Drawing.Point(519, 442);
            this.lblCreatedBy.Margin = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.lblCreatedBy.Name = "lblCreatedBy";
            this.lblCreatedBy.Size = new System.Drawing.Size(65, 13);
            this.lblCreatedBy.TabIndex = 21;
            this.lblCreatedBy.Text = "Created By:";
            this.lblCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmbPopupReminder
            // 
            this.m_cmbPopupReminder.Enabled = false;
            this.m_cmbPopupReminder.Location = new System.Drawing.Point(637, 126);
            this.m_cmbPopupReminder.Name = "m_cmbPopupReminder";
            this.m_cmbPopupReminder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.m_cmbPopupReminder.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.m_cmbPopupReminder.Size = new System.Drawing.Size(125, 20);
            this.m_cmbPopupReminder.TabIndex = 54;
            // 
            // m_chkPopupReminder
            // 
            this.m_chkPopupReminder.Location = new System.Drawing.Point(520, 126);
            this.m_chkPopupReminder.Margin = new System.Windows.Forms.Padding(20);
            this.m_chkPopupReminder.MenuManager = this.barManager1;
            this.m_chkPopupReminder.Name = "m_chkPopupReminder";
            this.m_chkPopupReminder.Properties.Caption = "Popup Reminder:";
            this.m_chkPopupReminder.Size = new System.Drawing.Size(112, 19);
            this.m_chkPopupReminder.TabIndex = 53;
            // 
            // m_lblLinkedTo
            // 
            this.m_lblLinkedTo.AutoSize = true;
            this.m_lblLinkedTo.Location = new System.Drawing.Point(519, 204);
            this.m_lblLinkedTo.Margin = new System.Windows.Forms.Padding(20, 0, 20, 20);
            this.m_lblLinkedTo.Name = "m_lblLinkedTo";
            this.m_lblLinkedTo.Size = new System.Drawing.Size(56, 13);
            this.m_lblLinkedTo.TabIndex = 52;
            this.m_lblLinkedTo.Text = "Linked To:";
            this.m_lblLinkedTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.EditValue = null;
            this.dtpEndDate.Location = new System.Drawing.Point(108, 125);
            this.dtpEndDate.MenuManager = this.barManager1;
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpEndDate.Properties.DisplayFormat.FormatString = "g";
            this.dtpEndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpEndDate.Properties.EditFormat.FormatString = "g";
            this.dtpEndDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpEndDate.Properties.Mask.EditMask = "g";
            this.dtpEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpEndDate.Size = new System.Drawing.Size(136, 20);
            this.dtpEndDate.TabIndex = 24;
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.EditValue = null;
            this.dtpStartDate.Location = new System.Drawing.Point(108, 92);
            this.dtpStartDate.MenuManager = this.barManager1;
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtpStartDate.Properties.DisplayFormat.FormatString = "g";
            this.dtpStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.EditFormat.FormatString = "g";
            this.dtpStartDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtpStartDate.Properties.Mask.EditMask = "g";
            this.dtpStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtpStartDate.Size = new System.Drawing.Size(136, 20);
            this.dtpStartDate.TabIndex = 23;
            // 
            // cmbType
            // 
            this.cmbType.Location = new System.Drawing.Point(108, 158);
            this.cmbType.MenuManager = this.barManager1;
            this.cmbType.Name = "cmbType";
            this.cmbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbType.Size = new System.Drawing.Size(136, 20);
            this.cmbType.TabIndex = 22;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Location = new System.Drawing.Point(358, 125);
            this.cmbStatus.MenuManager = this.barManager1;
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStatus.Size = new System.Drawing.Size(119, 20);
            this.cmbStatus.TabIndex = 21;
            // 
            // cmbPriority
            // 
            this.cmbPriority.Location = new System.Drawing.Point(358, 92);
            this.cmbPriority.MenuManager = this.barManager1;
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriority.Size = new System.Drawing.Size(119, 20);
            this.cmbPriority.TabIndex = 20;
            // 
            // m_openFileDialog
            // 
            this.m_openFileDialog.Multiselect = true;
            // 
            // groupControl1
            // 
            this.groupControl1.Location = new System.Drawing.Point(0, 417);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(794, 2);
            this.groupControl1.TabIndex = 55;
            this.groupControl1.Text = "groupControl1";
            // 
            // cmdAssign
            // 
            this.cmdAssign.EditValue = "Assign To:";
            this.cmdAssign.Location = new System.Drawing.Point(24, 476);
            this.cmdAssign.MenuManager = this.barManager1;
            this.cmdAssign.Name = "cmdAssign";
            this.cmdAssign.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cmdAssign.Properties.Appearance.Options.UseBackColor = true;
            this.cmdAssign.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmdAssign.Size = new System.Drawing.Size(69, 18);
            this.cmdAssign.TabIndex = 56;
            this.cmdAssign.Click += new System.EventHandler(this.cmdAssign_Click);
            // 
            // frmTaskViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(791, 517);
            this.Controls.Add(this.cmdAssign);
            this.Controls.Add(this.txtAssignedTo);
            this.Controls.Add(this.cmbProjects);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.txtCreatedBy);
            this.Controls.Add(this.m_cmbPopupReminder);
            this.Controls.Add(this.lblCreatedBy);
            this.Controls.Add(this.m_chkPopupReminder);
            this.Controls.Add(this.m_lblLinkedTo);
            this.Controls.Add(this.lblLinkToProject);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.m_lstLinkedTo);
            this.Controls.Add(this.chkEmailReminder);
            this.Controls.Add(this.m_lvwAttachment);
            this.Controls.Add(this.cmbEmailReminder);
            this.Controls.Add(this.dtpEndDate);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.numPercentComplete);
            this.Controls.Add(this.cmbStatus);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.cmbPriority);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.lblAttachments);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.lblPercentComplete);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTaskViewer";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Task";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lvwAttachment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ppuAttachment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_lstLinkedTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ppuEntities)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPercentComplete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailReminder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEmailReminder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAssignedTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreatedBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_cmbPopupReminder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkPopupReminder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAssign.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.Label lblSubject;
        private DevExpress.XtraEditors.TextEdit txtSubject;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label lblEndDate;
        private DevExpress.XtraEditors.SpinEdit numPercentComplete;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Label lblPercentComplete;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cmbEmailReminder;
        private DevExpress.XtraEditors.CheckEdit chkEmailReminder;
        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblLinkToProject;
        private System.Windows.Forms.Label lblAttachments;
        private DevExpress.XtraEditors.TextEdit txtCreatedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private DevExpress.XtraEditors.TextEdit txtAssignedTo;
        private DevExpress.XtraBars.BarButtonItem cmdSave;
        private DevExpress.XtraBars.BarButtonItem cmdDelete;
        private DevExpress.XtraBars.BarButtonItem cmdAttachFile;
        private DevExpress.XtraBars.BarButtonItem cmdViewHistory;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbStatus;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbPriority;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbType;
        private DevExpress.XtraEditors.DateEdit dtpEndDate;
        private DevExpress.XtraEditors.DateEdit dtpStartDate;
        private System.Windows.Forms.OpenFileDialog m_openFileDialog;
        private DevExpress.XtraEditors.ImageListBoxControl m_lvwAttachment;
        private DevExpress.XtraBars.PopupMenu m_ppuAttachment;
        private DevExpress.XtraBars.BarButtonItem cmdOpenAttachment;
        private DevExpress.XtraBars.BarButtonItem cmdSaveAttachment;
        private DevExpress.XtraBars.BarButtonItem cmdDeleteAttachment;
        private DevExpress.XtraEditors.ImageComboBoxEdit cmbProjects;
        private System.Windows.Forms.Label m_lblLinkedTo;
        private DevExpress.XtraEditors.ImageListBoxControl m_lstLinkedTo;
        private DevExpress.XtraBars.PopupMenu m_ppuEntities;
        private DevExpress.XtraBars.BarButtonItem m_mnuShow;
        private DevExpress.XtraEditors.ComboBoxEdit m_cmbPopupReminder;
        private DevExpress.XtraEditors.CheckEdit m_chkPopupReminder;
        private DevExpress.XtraEditors.HyperLinkEdit cmdAssign;
        private DevExpress.XtraEditors.GroupControl groupControl1;
    }
}
