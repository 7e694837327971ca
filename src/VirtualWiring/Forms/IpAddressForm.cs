/*
 * Dialog that asks for a device IP address, with an optional port and a no-encrypt flag. On load,
 * the combo box is filled from the shared list of recent addresses. When OK is clicked, the text
 * is parsed into IpAdr and a new address is put at the top of both that list and the combo box.
 * The caller reads IpAdr, IpPort and FlagNoEncrypt after the dialog returns OK.
 */
using Common;
using System;
using System.Net;
using System.Windows.Forms;

namespace VirtualWiring.Forms
{
    public partial class IpAddressForm : Form
    {
        private IPAddress ipAdr = new IPAddress(0);
        /// <summary>
        /// Set in the Load handler and used by the OK handler.
        /// </summary>
        private DaliCommunication.LastRecentIpAddresses lastRecentIpAddresses = null;

        private int ipPort = 0;

        public IpAddressForm()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);
        }

        public IPAddress IpAdr
        {
            get { return ipAdr; }
            set { ipAdr = value; }
        }

        public int IpPort
        {
            get { return ipPort; }
            set { ipPort = value; }
        }

        public bool ShowNoEncryptCheckBox
        {
            get { return checkBox_NoEncrypt.Visible; }
            set { checkBox_NoEncrypt.Visible = value; }
        }

        public bool FlagNoEncrypt
        {
            get { return checkBox_NoEncrypt.Checked; }
            set { checkBox_NoEncrypt.Checked = value; }
        }


        private void frmProgress_Load(object sender, EventArgs e)
        {
            CenterToParent();

            Text = Common.Resource.GetString("IDS_ConnectToLanDevice");
            button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            button_OK.Text = Common.Resource.GetString("IDS_OK");

            label_IpAddress.Text = Common.Resource.GetString("IDS_P_IpAddress");

            lastRecentIpAddresses = DaliCommunication.LastRecentIpAddressesCenter.GlobalLastRecentIpAddresses;

            // The history is walked from its last index down to 0, so its last entry becomes the
            // first combo item and is preselected below; null entries are skipped.
            for (int i = lastRecentIpAddresses.Count-1; i >=0; i--)
            {
                string str = lastRecentIpAddresses.GetItems(i);
                if (str != null)
                {
                    comboBox_IpAddress.Items.Add(str);
                }
            }
            
            if(comboBox_IpAddress.Items.Count > 0)
            {
                comboBox_IpAddress.Text = comboBox_IpAddress.Items[0] as string;
            }

        }

        private void LanParameterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public void SetData()
        {
        }


        private void button_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // If the text does not parse, IpAdr keeps its previous value and the dialog
                // stays open.
                ipAdr = IPAddress.Parse(comboBox_IpAddress.Text);

                // The normalized text from ToString is stored, not the typed text, and it goes
                // into the combo box only when AddItem returns true.
                string str = ipAdr.ToString();
                if (lastRecentIpAddresses.AddItem(str))
                {
                    comboBox_IpAddress.Items.Insert(0, str);
                }
            }

            catch
            {
                DialogResult = DialogResult.None;
                return;
            }

            try 
            {
                // The port changes only for parsable text in the range 1 to 65534; empty, invalid
                // or out-of-range input keeps the previous ipPort and the dialog still closes with
                // OK.
                if (!string.IsNullOrEmpty(textBox_Port.Text))
                {
                    int port = int.Parse(textBox_Port.Text);
                    if ((port > 0) && (port < 65535))
                    {
                        ipPort = port;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
