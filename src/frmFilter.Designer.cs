using System;
using System.Collections.Generic;
using System.Drawing;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Task.Viewer
{
    public partial class frmFilter
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.OnLanguageChanged -=
                    new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilter));
            this.lblStartDate = new System.Windows.Forms.Label();
            this.cmbStartDate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbDueDate = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lstType = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lstStatus = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lstAssignedTo = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lstPriority = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.lblAssignedTo = new System.Windows.Forms.Label();
            this.lblPriority = new System.Windows.Forms.Label();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.m_chkShowContactsTasks = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDueDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssignedTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowContactsTasks.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(29, 29);
            this.lblStartDate.Margin = new System.Windows.Forms.Padding(20);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(61, 13);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Start Date:";
            // 
            // cmbStartDate
            // 
            this.cmbStartDate.Location = new System.Drawing.Point(113, 26);
            this.cmbStartDate.Name = "cmbStartDate";
            this.cmbStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbStartDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbStartDate.Size = new System.Drawing.Size(142, 20);
            this.cmbStartDate.TabIndex = 1;
            // 
            // cmbDueDate
            // 
            this.cmbDueDate.Location = new System.Drawing.Point(362, 26);
            this.cmbDueDate.Name = "cmbDueDate";
            this.cmbDueDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDueDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbDueDate.Size = new System.Drawing.Size(142, 20);
            this.cmbDueDate.TabIndex = 3;
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(278, 29);
            this.lblEndDate.Margin = new System.Windows.Forms.Padding(20);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(56, 13);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "Due Date:";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(278, 72);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(20);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 13);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "Status:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(29, 72);
            this.lblType.Margin = new System.Windows.Forms.Padding(20);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 13);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Type:";
            // 
            // lstType
            // 
            this.lstType.Location = new System.Drawing.Point(113, 69);
            this.lstType.Name = "lstType";
            this.lstType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstType.Size = new System.Drawing.Size(142, 20);
            this.lstType.TabIndex = 6;
            // 
            // lstStatus
            // 
            this.lstStatus.Location = new System.Drawing.Point(362, 69);
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstStatus.Size = new System.Drawing.Size(142, 20);
            this.lstStatus.TabIndex = 7;
            // 
            // lstAssignedTo
            // 
            this.lstAssignedTo.Location = new System.Drawing.Point(362, 112);
            this.lstAssignedTo.Name = "lstAssignedTo";
            this.lstAssignedTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstAssignedTo.Size = new System.Drawing.Size(142, 20);
            this.lstAssignedTo.TabIndex = 11;
            // 
            // lstPriority
            // 
            this.lstPriority.EditValue = "";
            this.lstPriority.Location = new System.Drawing.Point(113, 112);
            this.lstPriority.Name = "lstPriority";
            this.lstPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstPriority.Size = new System.Drawing.Size(142, 20);
            this.lstPriority.TabIndex = 10;
            // 
            // lblAssignedTo
            // 
            this.lblAssignedTo.AutoSize = true;
            this.lblAssignedTo.Location = new System.Drawing.Point(278, 115);
            this.lblAssignedTo.Margin = new System.Windows.Forms.Padding(20);
            this.lblAssignedTo.Name = "lblAssignedTo";
            this.lblAssignedTo.Size = new System.Drawing.Size(69, 13);
            this.lblAssignedTo.TabIndex = 9;
            this.lblAssignedTo.Text = "Assigned To:";
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(29, 115);
            this.lblPriority.Margin = new System.Windows.Forms.Padding(20);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(45, 13);
            this.lblPriority.TabIndex = 8;
            this.lblPriority.Text = "Priortiy:";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(429, 177);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 12;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(348, 177);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 13;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // m_chkShowContactsTasks
            // 
            this.m_chkShowContactsTasks.Location = new System.Drawing.Point(30, 151);
            this.m_chkShowContactsTasks.Name = "m_chkShowContactsTasks";
            this.m_chkShowContactsTasks.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkShowContactsTasks.Properties.Appearance.Options.UseFont = true;
            this.m_chkShowContactsTasks.Properties.AutoWidth = true;
            this.m_chkShowContactsTasks.Properties.Caption = "Show tasks for contacts";
            this.m_chkShowContactsTasks.Size = new System.Drawing.Size(155, 19);
            this.m_chkShowContactsTasks.TabIndex = 53;
            // 
            // frmFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 217);
            this.Controls.Add(this.m_chkShowContactsTasks);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lstAssignedTo);
            this.Controls.Add(this.lstPriority);
            this.Controls.Add(this.lblAssignedTo);
            this.Controls.Add(this.lblPriority);
            this.Controls.Add(this.lstStatus);
            this.Controls.Add(this.lstType);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cmbDueDate);
            this.Controls.Add(this.lblEndDate);
            this.Controls.Add(this.cmbStartDate);
            this.Controls.Add(this.lblStartDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filter";
            ((System.ComponentModel.ISupportInitialize)(this.cmbStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDueDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAssignedTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_chkShowContactsTasks.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblStartDate;
        private DevExpress.XtraEditors.ComboBoxEdit cmbStartDate;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDueDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblType;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstType;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstStatus;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstAssignedTo;
        private DevExpress.XtraEditors.CheckedComboBoxEdit lstPriority;
        private System.Windows.Forms.Label lblAssignedTo;
        private System.Windows.Forms.Label lblPriority;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.SimpleButton cmdOK;
        protected DevExpress.XtraEditors.CheckEdit m_chkShowContactsTasks;
    }
}
