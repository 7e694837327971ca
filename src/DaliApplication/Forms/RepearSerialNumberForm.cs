/*
 * Shows the unit's current serial number and writes a new hexadecimal one typed by the user. The
 * dialog returns OK only when the write succeeds. SetData supplies the unit before the form is
 * shown; Load reads it for the label, and OK casts it to the one unit type that has the write
 * call.
 */
using System;
using System.Windows.Forms;

using Common;
using DaliCommunication;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Writes a new serial number into the online unit (the MAC address follows from it). Only
    /// units that offer the write command (DaliUnit_Professional_2P.WriteSerialNumber) take it.
    /// </summary>
    public partial class RepearSerialNumberForm : Form
    {
        /// <summary>
        /// May stay null. The label then shows the no-serial text and OK ends in the error message.
        /// </summary>
        private DaliUnit_Base daliUnit;

        public RepearSerialNumberForm()
        {
            InitializeComponent();
        }

        public void SetData(DaliUnit_Base parDaliUnit)
        {
            daliUnit = parDaliUnit;
        }

        private void RepearSerialNumberForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_SerialNumber");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            // Falls back to the no-serial text both when no unit was given and when the unit's
            // stored number is not valid.
            label_Actual.Text = Resource.GetString("IDS_SerialNumber") + ": "
                + (daliUnit != null && daliUnit.DaliUnitSerialNumber.Valid ? daliUnit.DaliUnitSerialNumber.Text : Resource.GetString("IDS_NoSerialNumber"));
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            ulong serialNumber;
            // Parsed as bare hex, so "1A2B" gives 0x1A2B but "0x1A2B" fails. Surrounding spaces
            // are trimmed first, and zero is rejected like unparsable text.
            if (!ulong.TryParse(textBox_New.Text.Trim(), System.Globalization.NumberStyles.HexNumber, null, out serialNumber) || serialNumber == 0)
            {
                MessageBox.Show(Resource.GetString("IDS_NoSerialNumber"));
                return;
            }
            // Any other unit type gives null here and ends in the same error message as a failed
            // write.
            CytaVik.Professional.DaliUnit_Professional_2P unit = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
            if (unit == null || !unit.WriteSerialNumber(serialNumber))
            {
                MessageBox.Show(Resource.GetString("IDS_Error"));
                return;
            }
            // button_OK has no designer DialogResult, so the dialog stays open after an error and
            // closes with OK only here.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
