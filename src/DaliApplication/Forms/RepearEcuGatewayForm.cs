/*
 * Takes a port number and two decimal serial numbers, checks them and passes them to the
 * application's gateway serial change. The dialog closes with OK only when that call reports
 * success. SetData must run before the form is shown, because Load reads the port count from the
 * application and OK does nothing without it.
 */
using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Gives the gateway channels of one port (and their coupler) a new serial number
    /// (AppApplication.ChangeEcuGatewaySerialNumber). An empty old serial stands for channels
    /// still marked "MASK".
    /// </summary>
    public partial class RepearEcuGatewayForm : Form
    {
        /// <summary>
        /// Set by SetData. While it is null, Load keeps the designer's port limit of 4 and OK
        /// returns silently once the input checks pass.
        /// </summary>
        private AppApplication application;

        public RepearEcuGatewayForm()
        {
            InitializeComponent();
        }

        public void SetData(AppApplication parApplication)
        {
            application = parApplication;
        }

        private void RepearEcuGatewayForm_Load(object sender, EventArgs e)
        {
            label_Port.Text = Resource.GetString("IDS_Port");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            // Limits the spinner to the unit's port count, but never below 1, so port 1 stays
            // selectable even if the unit reports 0 ports. With 2 ports the range becomes 1..2.
            if (application != null) numericUpDown_Port.Maximum = Math.Max(1, (int)application.DaliUnitPortSize);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // uint.MaxValue is what goes to the change call when the old box is blank. A typed old
            // value replaces it only if it parses.
            uint oldSerialNumber = uint.MaxValue;
            uint newSerialNumber;
            // A blank old serial skips parsing, but the new serial must always parse. Old "" with
            // new "123" passes; old "abc" fails.
            if ((textBox_Old.Text.Trim().Length > 0 && !uint.TryParse(textBox_Old.Text.Trim(), out oldSerialNumber))
                || !uint.TryParse(textBox_New.Text.Trim(), out newSerialNumber))
            {
                MessageBox.Show(Resource.GetString("IDS_NoSerialNumber"));
                return;
            }
            if (application == null) return;
            // The spinner counts ports from 1, but the call takes a 0-based index, so port 1 is
            // sent as 0.
            if (!application.ChangeEcuGatewaySerialNumber((byte)(numericUpDown_Port.Value - 1), oldSerialNumber, newSerialNumber))
            {
                MessageBox.Show(Resource.GetString("IDS_L_NoDeviceExisting"));
                return;
            }
            // button_OK has no designer DialogResult, so the dialog stays open after any failed
            // check and closes only here.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
