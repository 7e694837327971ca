/*
 * Shows a filter control and a column list control on two tabs. Most properties pass straight
 * through to the filter control, but PortSize and the SpyFilter setter are only stored and applied
 * in Load, so they must be set before the form is shown. Column lists go directly to the list
 * control through SetColumnLists. OK calls RecoverFilter on the filter control before closing;
 * Cancel closes without it.
 */
using System;
using System.Windows.Forms;
using Common;

namespace Spy.Forms
{
    /// <summary>
    /// Spy filter and column choice of one spy list. The caller sets the properties, shows the
    /// dialog and, on OK, reads SpyFilter and SelectedItems.
    /// </summary>
    public partial class FilterPropertiesForm : Form
    {
        /// <summary>
        /// The default of 4 leaves all four port boxes visible.
        /// </summary>
        private byte portSize = 4;
        private DaliSpyFilter spyFilter = new DaliSpyFilter();

        public FilterPropertiesForm()
        {
            InitializeComponent();
        }

        public bool StartCounting
        {
            get { return spyFilterControl.StartCounting; }
            set { spyFilterControl.StartCounting = value; }
        }

        public bool SyrovioSpecific
        {
            get { return spyFilterControl.SyrovioSpecific; }
            set { spyFilterControl.SyrovioSpecific = value; }
        }

        /// <summary>
        /// Number of ports of the unit; the port boxes beyond it are hidden.
        /// </summary>
        public byte PortSize
        {
            get { return portSize; }
            set { portSize = value; }
        }

        public DaliSpyFilter SpyFilter
        {
            get { return spyFilterControl.GetFilter(); }
            // The setter only stores the object for Load, while the getter asks the control, so
            // reading it back returns the control's filter rather than the stored one.
            set { spyFilter = value; }
        }

        public DataItemDiscriptorList SelectedItems
        {
            get { return dataItemDescriptorListControl.SelectedItems; }
        }

        public void SetColumnLists(DataItemDiscriptorList parAllItems, DataItemDiscriptorList parSelectedItems)
        {
            dataItemDescriptorListControl.SetLists(parAllItems, parSelectedItems);
        }

        private void FilterPropertiesForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString(TxtId.IDS_Filter);
            tabPage_Filter.Text = Resource.GetString(TxtId.IDS_Filter);
            tabPage_Columns.Text = Resource.GetString("IDS_Columns");
            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            // The lists are filled once, after StartCounting and SyrovioSpecific are known.
            spyFilterControl.FilterInit();
            // SetFilter runs after FilterInit, so the values land in lists that are already
            // filled.
            spyFilterControl.SetFilter(spyFilter);
            string[] ports = { "checkBox_PortA", "checkBox_PortB", "checkBox_PortC", "checkBox_PortD" };
            // Starting at portSize, a PortSize of 2 hides PortC and PortD, 0 hides all four, and 4
            // or more hides none; Find with true also searches nested controls.
            for (int i = portSize; i < ports.Length; i++)
            {
                foreach (Control control in spyFilterControl.Controls.Find(ports[i], true))
                {
                    control.Visible = false;
                }
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            spyFilterControl.RecoverFilter();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
