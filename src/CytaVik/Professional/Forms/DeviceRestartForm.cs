/*
 * Lets the user pick which boards of a unit to restart and sends the choice in one RestartDevice
 * call. SetData hands in the unit before the form is shown. Load localizes the texts and
 * preselects no power-board restart. The OK handler turns the radio buttons into a code, asks for
 * confirmation, and closes with OK only when the call succeeds.
 */
using System;
using System.Windows.Forms;

using Common;

namespace CytaVik.Professional.Forms
{
    /// <summary>
    /// Restarts the boards of an IoT unit (DaliUnit_Professional_2P.RestartDevice): the control
    /// board, and the power board with or without saving (codes 1 and 2). Nothing chosen sends
    /// nothing.
    /// </summary>
    public partial class DeviceRestartForm : Form
    {
        private DaliUnit_Professional_2P daliUnit;

        public DeviceRestartForm()
        {
            InitializeComponent();
        }

        public void SetData(DaliUnit_Professional_2P parDaliUnit)
        {
            daliUnit = parDaliUnit;
        }

        private void DeviceRestartForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_DeviceRestart");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            radioButton_FwNothing.Checked = true;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Maps the checked radio button to the code. For example, "restart" gives 2 and the
            // preselected "no restart" gives 0.
            byte restartFw = (byte)(radioButton_FwRestartSave.Checked ? 1 : radioButton_FwRestart.Checked ? 2 : 0);
            // With neither board chosen, the user is told and nothing is sent.
            if (!checkBox_ControlBoard.Checked && restartFw == 0)
            {
                MessageBox.Show(Resource.GetString("IDS_E_NoDeviceSelected"));
                return;
            }
            if (MessageBox.Show(Resource.GetString("IDS_Q_SystemRestart"), Text, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            // A missing unit and a failed call both show the generic error and keep the dialog
            // open for another try.
            if (daliUnit == null || !daliUnit.RestartDevice(checkBox_ControlBoard.Checked, restartFw))
            {
                MessageBox.Show(Resource.GetString("IDS_Error"));
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
