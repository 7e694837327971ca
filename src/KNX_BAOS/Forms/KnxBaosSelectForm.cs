/*
 * Modal picker that lets the user choose one of several found interfaces. The caller passes the
 * search results through SetData before showing the form, and Load fills the drop-down with each
 * entry's DeviceInfo text and preselects the first. OK maps the chosen text back to its position
 * in the list, which the caller reads from SelectIndex after the dialog closes. Cancel, or a text
 * that matches no entry, leaves SelectIndex at -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace KNX_BAOS.Forms
{
    /// <summary>
    /// class KnxBaosSelectForm
    /// </summary>
    public partial class KnxBaosSelectForm : Form
    {
        /// <summary>
        /// Set by SetData, which must run before the form loads; otherwise the drop-down stays
        /// empty.
        /// </summary>
        private List<BaosSearchDeviceInfo> searchDeviceList = null;
        
        /// <summary>
        /// Selected Index
        /// </summary>
        public int SelectIndex
        {
            get
            {
                return selectIndex;
            }
        }
        /// <summary>
        /// -1 means no interface was chosen, and it stays -1 until OK finds a match.
        /// </summary>
        private int selectIndex = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public KnxBaosSelectForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KnxBaosSelectForm_Load(object sender, EventArgs e)
        {
            this.Text = Common.Resource.GetString("IDS_L_KnxBaosSelect");
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            btn_Ok.Text = Common.Resource.GetString("IDS_OK");

            if (searchDeviceList != null)
            {
                for (int i = 0; i < searchDeviceList.Count; i++)
                {
                    comboBox_Devices.Items.Add(searchDeviceList[i].DeviceInfo);
                    // Only the first entry with non-empty text becomes the preselection, because
                    // Text is no longer empty once it has been set.
                    if (string.IsNullOrEmpty(comboBox_Devices.Text) == true)
                    {
                        comboBox_Devices.Text = searchDeviceList[i].DeviceInfo;
                    }
                }
            }
        }

        private static int CompareByIpAddress(object x, object y)
        {
            BaosSearchDeviceInfo cx = x as BaosSearchDeviceInfo;
            BaosSearchDeviceInfo cy = y as BaosSearchDeviceInfo;

            if (cx != null && cy != null)
            {
                uint idx = Common.StringUtil.StringToIpAddressNumber(cx.ipAddress);
                uint idy = Common.StringUtil.StringToIpAddressNumber(cy.ipAddress);
                if (idx < idy) return -1;
                if (idx > idy) return 1;
            }
            return 0;
        }

        /// <summary>
        /// SetData
        /// </summary>
        /// <param name="parSearchDeviceList"></param>
        public void SetData(List<BaosSearchDeviceInfo> parSearchDeviceList)
        {
            searchDeviceList = parSearchDeviceList;
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            selectIndex = -1;
            // The loop compares display text, not the combo's index, so if two entries share the
            // same DeviceInfo it keeps the index of the last one.
            for (int i = 0; searchDeviceList != null && i < searchDeviceList.Count; i++)
            {
                if (comboBox_Devices.Text == searchDeviceList[i].DeviceInfo)
                {
                    selectIndex = i;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            selectIndex = -1;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
