/*
 * Modal login prompt for a controller reached over the LAN. The caller sets DeviceTitle, IpAddress
 * and any known UserName and Password before showing the form. Load puts these values into the
 * controls under localized captions, and the OK handler copies the typed values back for the
 * caller to read once the dialog has closed.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DaliCommunication.Adapter.Lan.Forms
{
    /// <summary>
    /// Asks user name and password for the login on a controller (TLS / REST).
    /// </summary>
    public partial class LanIdentificationForm : Form
    {
        public LanIdentificationForm()
        {
            InitializeComponent();
        }

        public string DeviceTitle { get; set; } = string.Empty;
        public string IpAddress { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;

        private void LanIdentificationForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString(TxtId.IDS_L_DeviceLogIn);
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            label_UserName.Text = Resource.GetString("IDS_UserName");
            label_Password.Text = Resource.GetString("IDS_Password");
            // Without a title, only the address is shown. Otherwise the title comes first and the
            // address follows in parentheses.
            label_Device.Text = string.IsNullOrEmpty(DeviceTitle) ? IpAddress : DeviceTitle + " (" + IpAddress + ")";
            textBox_UserName.Text = UserName;
            textBox_Password.Text = Password;
            // When a user name is already known, focus starts in the password box, so the user
            // only has to type the password.
            if (!string.IsNullOrEmpty(UserName))
            {
                ActiveControl = textBox_Password;
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // These properties keep the values they had before the dialog until OK is clicked.
            UserName = textBox_UserName.Text;
            Password = textBox_Password.Text;
        }
    }
}
