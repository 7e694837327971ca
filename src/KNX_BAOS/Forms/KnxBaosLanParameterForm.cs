using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace KNX_BAOS.Forms
{
    /// <summary>
    /// Asks the IP address of a KNX BAOS device for the search by address.
    /// </summary>
    public partial class KnxBaosLanParameterForm : Form
    {
        /// <summary>
        /// IPv4 address as text; set before showing to pre-fill, read after OK.
        /// </summary>
        public string IpAdress { get; set; } = string.Empty;

        public KnxBaosLanParameterForm()
        {
            InitializeComponent();
        }

        private void KnxBaosLanParameterForm_Load(object sender, EventArgs e)
        {
            this.Text = Common.Resource.GetString(TxtId.IDS_L_KnxBaosSearch);
            label_IpAddress.Text = Common.Resource.GetString("IDS_P_IpAddress");
            btn_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
            btn_Ok.Text = Common.Resource.GetString("IDS_OK");
            textBox_IpAddress.Text = IpAdress;
        }

        /// <summary>
        /// Only a valid IPv4 address closes the dialog with OK.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            IPAddress address;
            if (IPAddress.TryParse(textBox_IpAddress.Text.Trim(), out address) && address.AddressFamily == AddressFamily.InterNetwork)
            {
                IpAdress = address.ToString();
                DialogResult = DialogResult.OK;
            }
            else
            {
                textBox_IpAddress.Focus();
                textBox_IpAddress.SelectAll();
            }
        }
    }
}
