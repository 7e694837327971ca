using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Makes simulated DALI devices in the project's unit (WebUi.DaliUnitSimulator): a number of
    /// control gear per colour type, button and sensor couplers (these replace the existing input
    /// devices), and optionally real devices for all virtual ones.
    /// </summary>
    public partial class MakeTestDaliDevicesForm : Form
    {
        private AppApplication application;

        public MakeTestDaliDevicesForm()
        {
            InitializeComponent();
        }

        public void SetData(AppApplication parApplication)
        {
            application = parApplication;
        }

        private void MakeTestDaliDevicesForm_Load(object sender, EventArgs e)
        {
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (application == null || application.daliUnit == null) return;
            WebUi.DaliUnitSimulator simulator = new WebUi.DaliUnitSimulator(application);
            simulator.MakeControlGear(application, (byte)numericUpDown_Normal.Value, (byte)numericUpDown_Tw.Value,
                (byte)numericUpDown_Rgb.Value, (byte)numericUpDown_Rgbw.Value, (byte)numericUpDown_TwRgb.Value,
                (byte)numericUpDown_TwRgbw.Value, (byte)numericUpDown_Pmd.Value);
            if (numericUpDown_Button.Value > 0 || numericUpDown_Sensor.Value > 0)
            {
                simulator.MakeInputDevice(application, (byte)numericUpDown_Button.Value, (byte)numericUpDown_Sensor.Value);
            }
            if (checkBox_VirtualToReal.Checked) simulator.MakeAllVirtualDevicesToReal();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
