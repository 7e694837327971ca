/*
 * Edits the serial number stored for the project's unit as a text of eight uppercase hex digits.
 * SetData must run before the form loads, because Load fills the text box from the unit's serial
 * number when that is valid. OK parses the entry as hex. Text that is not hex or does not fit into
 * a uint shows a message and leaves the dialog open. Otherwise the number is written back in
 * normalised form and the dialog closes with OK.
 */
using Common;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CytaVik.Professional.Forms
{
    /// <summary>
    /// Changes the serial number of the project's offline unit (8 hex digits, as the device
    /// info reply stores it).
    /// </summary>
    public partial class ChangeOfflineSerialNumberForm : Form
    {
        private DaliUnit_Professional_2P daliUnit = null;

        public ChangeOfflineSerialNumberForm()
        {
            InitializeComponent();
        }

        public void SetData(DaliUnit_Professional_2P parDaliUnit)
        {
            daliUnit = parDaliUnit;
        }

        private void ChangeOfflineSerialNumberForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_P_SerialNumber");
            label_SerialNumber.Text = Resource.GetString("IDS_P_SerialNumber");
            btn_Ok.Text = Resource.GetString("IDS_B_Ok");
            btn_Cancel.Text = Resource.GetString("IDS_B_Cancel");
            if (daliUnit != null && daliUnit.daliUnitProperties.serialNumber.Valid)
            {
                textBox_SerialNumber.Text = daliUnit.daliUnitProperties.serialNumber.Text;
            }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            uint serialNumber;
            // HexNumber accepts hex digits with surrounding white space but no "0x" prefix.
            // Example: "1a2b" parses to 0x1A2B.
            if (!uint.TryParse(textBox_SerialNumber.Text.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out serialNumber))
            {
                MessageBox.Show(this, Resource.GetString("IDS_NoSerialNumber"), Text);
                return;
            }
            if (daliUnit != null)
            {
                // X8 pads to eight uppercase digits, so 0x1A2B is stored as "00001A2B".
                daliUnit.daliUnitProperties.serialNumber.ValidText = serialNumber.ToString("X8");
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
