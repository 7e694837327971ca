/*
 * Shows the details of one device connector and, if the device is connected, offers controls to
 * simulate input events or to test an output. SetData must be called before the form is shown,
 * because the Load handler reads the stored device and connector once. Load fills the labels and
 * reveals at most one group of hidden test controls, chosen by the connector's direction and
 * comType text. The click handlers send test events through the device under the connector's id.
 * flagTestMode links the Start Test button to FormClosing, so that a started test is stopped when
 * the form closes.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Common.Controls;

namespace VirtualWiring.Forms
{
    public partial class DeviceConnectorPropertyForm : Form
    {
        /// <summary>
        /// Both references are null until SetData runs; if either stays null, its labels stay empty
        /// and every test control stays hidden.
        /// </summary>
        private VirtualWiringDevice device = null;
        private VirtualWiringItem connector = null;
        /// <summary>
        /// Becomes true on the first Start Test click and false again on closing, so SendStartTest
        /// runs at most once per open test and SendStopTest only when a test was started.
        /// </summary>
        private bool flagTestMode = false;

        public DeviceConnectorPropertyForm()
        {
            InitializeComponent();
        }

        private void DeviceConnectorPropertyForm_Load(object sender, EventArgs e)
        {
            Text = Common.Resource.GetString("IDS_L_Property");
            btn_Cancel.Text = Common.Resource.GetString("IDS_B_Close");
            label_LabelDevice.Text = Common.Resource.GetString("IDS_L_Device");
            label_LabelIpAddress.Text = Common.Resource.GetString("IDS_P_Address");
            label_LabelType.Text = Common.Resource.GetString("IDS_Type");
            label_LabelTitle.Text = Common.Resource.GetString("IDS_Title");
            label_LabelComment.Text = Common.Resource.GetString("IDS_P_Comment");

            if (device != null)
            {
                label_Device.Text = device.titel.Text;
                label_IpAddress.Text = device.ipAddress.Text;
            }

            if (connector != null)
            {
                // Builds text such as "Input - Button" from resources; "motion" and "presence"
                // share one text, and any other direction or comType leaves label_Type empty.
                if (connector.direction.Text == "in")
                {
                    switch (connector.comType.Text)
                    {
                        case "button": label_Type.Text = Common.Resource.GetString("IDS_L_Input") + " - " + Common.Resource.GetString("IDS_Button"); break;
                        case "switch": label_Type.Text = Common.Resource.GetString("IDS_L_Input") + " - " + Common.Resource.GetString("IDS_Switch"); break;
                        case "motion":
                        case "presence": label_Type.Text = Common.Resource.GetString("IDS_L_Input") + " - " + Common.Resource.GetString("IDS_L_Motion"); break;
                        case "level": label_Type.Text = Common.Resource.GetString("IDS_L_Input") + " - " + Common.Resource.GetString("IDS_L_LeadingLevel"); break;
                    }
                }
                if (connector.direction.Text == "out")
                {
                    switch (connector.comType.Text)
                    {
                        case "button": label_Type.Text = Common.Resource.GetString("IDS_L_Output") + " - " + Common.Resource.GetString("IDS_Button"); break;
                        case "switch": label_Type.Text = Common.Resource.GetString("IDS_L_Output") + " - " + Common.Resource.GetString("IDS_Switch"); break;
                        case "motion":
                        case "presence": label_Type.Text = Common.Resource.GetString("IDS_L_Output") + " - " + Common.Resource.GetString("IDS_L_Motion"); break;
                        case "level": label_Type.Text = Common.Resource.GetString("IDS_L_Output") + " - " + Common.Resource.GetString("IDS_L_LeadingLevel"); break;
                    }
                }

                label_Title.Text = connector.titel.Text;
                label_Comment.Text = connector.comment.Text;
            }

            // Test controls appear only when the device reports a connection. An "in" connector
            // with comType "switch" shows both On and Off, "button" shows the event button, and
            // "level" shows nothing.
            if ((device != null) && (connector != null))
            {
                if (device.IsConnected())
                {
                    if (connector.direction.Text == "in")
                    {
                        switch (connector.comType.Text)
                        {
                            case "button":
                                eventButtonControl_Button.Visible = true;
                                break;
                            case "switch":
                                btn_SimulateOn.Visible = true;
                                btn_SimulateOff.Visible = true;
                                break;
                            case "motion":
                            case "presence":
                                btn_SimulateMovement.Visible = true;
                                break;
                        }
                    }

                    if (connector.direction.Text=="out")
                    {
                        // Every output gets Start Test, whatever its comType.
                        btn_StartTest.Visible = true;
                    }
                }
            }
        }

        private void DeviceConnectorPropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is cleared before the stop is sent, so the stop is sent at most once per
            // started test.
            if (flagTestMode)
            {
                flagTestMode = false;

                device?.SendStopTest();
            }
        }


        public void SetData(VirtualWiringDevice parDevice, VirtualWiringItem parConnector)
        {
            device = parDevice;
            connector = parConnector;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void eventButtonControl_Button_OnButtonEvent(object sender, byte wert)
        {
            // The value raised by the event button control is passed on unchanged as the event
            // value.
            device.SendTestEvent(connector.id.Wert, wert);
        }

        private void btn_SimulateMovement_Click(object sender, EventArgs e)
        {
            // Movement sends the same value, 1, as Simulate On; Simulate Off sends 0.
            device.SendTestEvent(connector.id.Wert, 1);
        }

        private void btn_SimulateOn_Click(object sender, EventArgs e)
        {
            device.SendTestEvent(connector.id.Wert, 1);
        }

        private void btn_SimulateOff_Click(object sender, EventArgs e)
        {
            device.SendTestEvent(connector.id.Wert, 0);
        }

        private void btn_StartTest_Click(object sender, EventArgs e)
        {
            // Later clicks do not restart the test; they only clear the shown result.
            if (!flagTestMode)
            {
                flagTestMode = true;
                device.SendStartTest(new VirtualWiringDevice.TestEventModeEventHandler(DlgTestEventMode));
             }
            else
            {
                label_TestResult.Text = string.Empty;
            }
        }
        
        /// <summary>
        /// Called by the device during a test. parEnable sets whether the result label is visible
        /// for any id. The text changes only when parId equals this connector's id, so reports for
        /// the device's other connectors are ignored.
        /// </summary>
        private void DlgTestEventMode(bool parEnable, int parId, string parOutput)
        {
            if (label_TestResult.Visible != parEnable)
            {
                label_TestResult.SetVisible(parEnable);
            }

            if (parId ==connector.id.Wert)
            {
                label_TestResult.Text = parOutput;
            }
        }

    }
}
