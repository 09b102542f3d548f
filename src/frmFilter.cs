/*
 * Lets the user edit the shared task filter held by TaskFilter.InstanceOf(). The public
 * constructor builds the controls, subscribes to language changes and sets localized texts, then
 * InitControls fills the date combos with localized entries. It also fills the checked lists with
 * task properties read from the server and users from the shared cache, then loads the saved
 * filter to preselect items. OK copies the selections into that same filter object and saves it;
 * Cancel leaves it untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Task.Viewer
{
    public partial class frmFilter : PELDEBEX.Client.Framework.BaseForm
    {
        /// <summary>
        /// Only builds the controls: it neither subscribes to language changes nor fills the lists,
        /// so the form it creates has empty combos.
        /// </summary>
        protected frmFilter()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Decides whether the contacts checkbox is shown and whether OK writes ShowContactsTasks
        /// back to the filter.
        /// </summary>
        bool m_isCompany = false;

        public frmFilter(bool isCompany)
        {
            InitializeComponent();

            m_isCompany = isCompany;

            // The matching unsubscribe is in Dispose, so the event source does not keep calling
            // into a closed form.
            LanguageService.OnLanguageChanged +=
                new PELDEBEX.Client.Language.LanguageChangedDlg(LanguageService_OnLanguageChanged);
            ChangeUILanguage();

            InitControls();
        }

        private delegate void ChangeUILanguageDlg();

        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // The event may be raised off the UI thread; BeginInvoke queues the update onto the
            // form's thread without waiting for it.
            if (InvokeRequired)
                BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
            else
                ChangeUILanguage();
        }
        /// <summary>
        /// Retitles the form, labels and buttons only; the combo and list entries filled in
        /// InitControls are not touched here.
        /// </summary>
        private void ChangeUILanguage()
        {
            this.Text = LanguageService.GetString("Task.Filter.Title");
            lblAssignedTo.Text = LanguageService.GetString("Form.Task.Viewer.frmFilter.lblAssignedTo.Text");
            lblEndDate.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblEndDate.Text");
            lblPriority.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblPriority.Text");
            lblStartDate.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblStartDate.Text");
            lblStatus.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblStatus.Text");
            lblType.Text = LanguageService.GetString("Form.Task.Viewer.frmTaskViewer.lblType.Text");
            cmdCancel.Text = LanguageService.GetString("Common.Button.Cancel");
            cmdOK.Text = LanguageService.GetString("Common.Button.Ok");


        }

        private void InitControls()
        {
            m_chkShowContactsTasks.Visible = m_isCompany;

            // Index 0 is the "All" entry, which is the fallback selection used further down.
            cmbStartDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.All"));
            cmbStartDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.BeforeToday"));
            cmbStartDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.Today"));
            cmbStartDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.Tomorrow"));
            cmbStartDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.NextWeek"));
            cmbStartDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.ThisMonth"));

            cmbDueDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.All"));
            cmbDueDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.Overdue"));
            cmbDueDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.Today"));
            cmbDueDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.Tomorrow"));
            cmbDueDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.NextWeek"));
            cmbDueDate.Properties.Items.Add(LanguageService.GetString("Task.Filter.ThisMonth"));

            // One read returns every task property; the three queries below split it by
            // PropertyType into types, priorities and statuses.
            var properties = PELDEBEX.Client.Access.Proxy.ServerProvider.Server.TaskPropertyDB.ReadAll();

            var types = from t in properties where t.PropertyType == PELDEBEX.ServerCluster.Task.TaskPropertyType.Type select t;
            var priorities = from t in properties where t.PropertyType == PELDEBEX.ServerCluster.Task.TaskPropertyType.Priority select t;
            var statuses = from t in properties where t.PropertyType == PELDEBEX.ServerCluster.Task.TaskPropertyType.Status select t;

            // Each item carries the property's Guid Id as its value and its Name as display text;
            // GetCheckedComboBoxItems and SetCheckedComboBoxItems cast that value back to Guid.
            lstType.Properties.Items.AddRange(
                (from x in types select new DevExpress.XtraEditors.Controls.CheckedListBoxItem(x.Id, x.Name, System.Windows.Forms.CheckState.Unchecked, true)).ToArray());
            lstPriority.Properties.Items.AddRange(
                (from x in priorities select new DevExpress.XtraEditors.Controls.CheckedListBoxItem(x.Id, x.Name, System.Windows.Forms.CheckState.Unchecked, true)).ToArray());
            lstStatus.Properties.Items.AddRange(
                (from x in statuses select new DevExpress.XtraEditors.Controls.CheckedListBoxItem(x.Id, x.Name, System.Windows.Forms.CheckState.Unchecked, true)).ToArray());
  


            var users = PELDEBEX.Client.Access.Cache.Shared.UserDB.ReadAll();
            lstAssignedTo.Properties.Items.AddRange(
                (from x in users select new DevExpress.XtraEditors.Controls.CheckedListBoxItem(x.Id, x.Name, System.Windows.Forms.CheckState.Unchecked, true)).ToArray());

            // Must run before the saved StartDate, EndDate and id lists are read below.
            TaskFilter.InstanceOf().LoadConfig();

            // The filter stores the displayed text, so a value saved under another language
            // matches no item and the selection stays on "All".
            cmbStartDate.SelectedIndex = 0;
            foreach (var item in cmbStartDate.Properties.Items)
            {
                if (item.ToString() == TaskFilter.InstanceOf().StartDate)
                {
                    cmbStartDate.SelectedItem = item;
                    break;
                }
            }

            cmbDueDate.SelectedIndex = 0;
            foreach (var item in cmbDueDate.Properties.Items)
            {
                if (item.ToString() == TaskFilter.InstanceOf().EndDate)
                {
                    cmbDueDate.SelectedItem = item;
                    break;
                }
            }

            SetCheckedComboBoxItems(lstType, TaskFilter.InstanceOf().Types);
            SetCheckedComboBoxItems(lstStatus, TaskFilter.InstanceOf().Statuses);
            SetCheckedComboBoxItems(lstPriority, TaskFilter.InstanceOf().Priorities);
            SetCheckedComboBoxItems(lstAssignedTo, TaskFilter.InstanceOf().Users);

            // Set even when the checkbox is hidden; OK writes it back only for a company, so the
            // stored value then survives unchanged.
            m_chkShowContactsTasks.CheckState = TaskFilter.InstanceOf().ShowContactsTasks ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Stores the displayed text of the selected entry, which is what the matching loops in
            // InitControls compare against.
            TaskFilter.InstanceOf().StartDate = cmbStartDate.EditValue.ToString();
            TaskFilter.InstanceOf().EndDate = cmbDueDate.EditValue.ToString();
            TaskFilter.InstanceOf().Types = GetCheckedComboBoxItems(lstType);
            TaskFilter.InstanceOf().Priorities = GetCheckedComboBoxItems(lstPriority);
            TaskFilter.InstanceOf().Statuses = GetCheckedComboBoxItems(lstStatus);
            TaskFilter.InstanceOf().Users = GetCheckedComboBoxItems(lstAssignedTo);
            if (m_isCompany)
            {
                TaskFilter.InstanceOf().ShowContactsTasks = m_chkShowContactsTasks.CheckState == System.Windows.Forms.CheckState.Checked;
            }
            // Called after every field is assigned, so the whole new filter is saved at once.
            TaskFilter.InstanceOf().SaveConfig();
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Collects the Guid values of checked items in list order; with nothing checked it returns
        /// an empty list.
        /// </summary>
        private IList<Guid> GetCheckedComboBoxItems(DevExpress.XtraEditors.CheckedComboBoxEdit control)
        {
            var ret = new List<Guid>();

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in control.Properties.Items)
            {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                    ret.Add((Guid)item.Value);
            }
            return ret;
        }

        /// <summary>
        /// Only ever checks items and never unchecks them, relying on every item having been added
        /// Unchecked. Ids in the list that match no item are ignored. For example, with items A, B,
        /// C and a list holding B and an unknown id, only B ends up checked.
        /// </summary>
        private void SetCheckedComboBoxItems(DevExpress.XtraEditors.CheckedComboBoxEdit control, IEnumerable<Guid> list)
        {
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in control.Properties.Items)
            {
                if (list.Any(x => x == (Guid)item.Value))
                    item.CheckState = System.Windows.Forms.CheckState.Checked;
            }
        }
    }
}
