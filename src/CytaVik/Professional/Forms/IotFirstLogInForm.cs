/*
 * Asks for a user name and password for the controller at a given IP address and tests them with a
 * new HTTP authorization. Only when the test succeeds are they stored on the unit and the dialog
 * closed with OK. SetData must be called before the form is shown so that the address label and
 * the check have an address.
 */
using Common;
using DaliCommunication.Adapter;
using DaliCommunication.Adapter.Lan;
using System;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    /// <summary>
    /// Log-on to a new IoT controller. On a confirmed log-on the user name and password go to the
    /// unit's tag as FirstLogInData, which the LAN adapter uses for its next TLS log-on.
    /// </summary>
    public partial class IotFirstLogInForm : Form
    {
        private Adapter_LAN_Http checkService = null;
        private string ipAddress = string.Empty;
        private DaliUnit_Professional_2P daliUnit = null;

        public IotFirstLogInForm()
        {
            InitializeComponent();
        }

        public void SetData(Adapter_LAN_Http parCheckService, string parIpAddress, DaliUnit_Professional_2P parDaliUnit)
        {
            checkService = parCheckService;
            ipAddress = parIpAddress;
            daliUnit = parDaliUnit;
        }

        private void IotFirstLogInForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_DeviceLogIn");
            label_Info.Text = ipAddress;
            label_UserName.Text = Resource.GetString("IDS_UserName");
            label_Password.Text = Resource.GetString("IDS_Password");
            btn_Ok.Text = Resource.GetString("IDS_B_Ok");
            btn_Cancel.Text = Resource.GetString("IDS_B_Cancel");
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            bool flagOk = false;
            try
            {
                Adapter_Lan_HttpAuthorization authorization = new Adapter_Lan_HttpAuthorization(textBox_UserName.Text, textBox_Password.Text, ipAddress, null);
                // An exception while building the authorization or checking the connection leaves
                // flagOk false, so it counts as wrong credentials.
                flagOk = authorization.CheckConnection();
            }
            catch
            {
            }

            if (!flagOk)
            {
                // The dialog stays open so the user can correct the entries.
                MessageBox.Show(this, Resource.GetString("IDS_E_TlsWrongLogIn"), Text);
                return;
            }

            DaliUnit_Professional_2P.FirstLogInData logInData = new DaliUnit_Professional_2P.FirstLogInData();
            logInData.userName = textBox_UserName.Text;
            logInData.password = textBox_Password.Text;
            // Without a unit the credentials are not kept, but the dialog still closes with OK.
            if (daliUnit != null)
            {
                // The tag is set only after a successful check, so a failed attempt never replaces
                // earlier data.
                daliUnit.tag = logInData;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
