/*
 * Provides a manual test console for sending raw JSON text to one controller chosen from a device
 * container, and for showing what that controller sends back. SetData must hand over the container
 * before the form loads, because Load fills the controller list from it and pre-fills three
 * request templates. Choosing a controller moves the receive handler from the previously selected
 * device to the new one, so replies reach the receive log through DlgReceiveMessage; closing the
 * form detaches it again. Each Send button passes its text box content to Send, which transmits
 * only when a device is selected and connected.
 */
using System;
using System.Windows.Forms;

namespace VirtualWiring.Forms
{
    public partial class JsonTestForm : Form
    {
        #region Private Fields

        /// <summary>
        /// Set only by SetData; while it is null the controller list stays empty.
        /// </summary>
        VirtualWiringDeviceContainer virtualWiringDeviceContainer;

        /// <summary>
        /// The device whose receive handler currently points at this form, or null when none is
        /// selected.
        /// </summary>
        VirtualWiringDevice selectDevice;
        #endregion
        #region Construction and Destruction

        public JsonTestForm()
        {
            InitializeComponent();
            // Detaching on close keeps the device from calling DlgReceiveMessage on a form that is
            // gone.
            FormClosed += (s, e) =>
            {
                if (selectDevice != null)
                {
                    selectDevice.SetReceiveHandler(null);
                    selectDevice = null;
                }
            };
        }
        #endregion
        #region Private Methods

        private void JsonTestForm_Load(object sender, EventArgs e)
        {
            if (virtualWiringDeviceContainer != null)
            {
                for (int i = 0; i < virtualWiringDeviceContainer.Count; i++)
                {
                    VirtualWiringDevice vwd = virtualWiringDeviceContainer.GetElement(i) as VirtualWiringDevice;
                    if (vwd != null)
                    {
                        // Titles are the list keys, so a device whose title repeats an earlier one
                        // adds no second entry.
                        if (!comboBox_Controller.Items.Contains(vwd.titel.Text))
                        {
                            comboBox_Controller.Items.Add(vwd.titel.Text);
                            // Only the first title added becomes the initial text.
                            if (string.IsNullOrEmpty(comboBox_Controller.Text))
                            {
                                comboBox_Controller.Text = vwd.titel.Text;
                            }
                        }
                    }
                }
            }
            // Three request templates that differ only in the action value.
            textBox_Send_1.Text = "{" + Environment.NewLine +
                                  "  \"action\" : \"getDeviceInfo\"" + Environment.NewLine +
                                  "}";
            textBox_Send_2.Text = "{" + Environment.NewLine +
                                  "  \"action\" : \"virtualWiringGetInterfaces\"" + Environment.NewLine +
                                  "}";
            textBox_Send_3.Text = "{" + Environment.NewLine +
                                  "  \"action\" : \"virtualWiringGetConnections\"" + Environment.NewLine +
                                  "}";
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void comboBox_Controller_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unhook the old device first so that at most one device delivers into the receive
            // log.
            if (selectDevice != null)
            {
                selectDevice.SetReceiveHandler(null);
                selectDevice = null;
            }
            // Lookup is by the shown title; it yields null when no device has that title, leaving
            // nothing selected.
            selectDevice = virtualWiringDeviceContainer.GetItemByTitle(comboBox_Controller.Text);
            if (selectDevice != null)
            {
                selectDevice.SetReceiveHandler(DlgReceiveMessage);
            }
        }

        private void DlgReceiveMessage(string parText)
        {
            textOutControl_Receive.TextAdd(parText);
        }

        private void btn_SendText_1_Click(object sender, EventArgs e)
        {
            string txt = textBox_Send_1.Text;
            // On failure the send log records a notice instead of the request text.
            if (Send(txt))
            {
                textOutControl_Send.TextOut(txt);
            }
            else
            {
                textOutControl_Send.TextOut("Send not possible");
            }
        }

        private void btn_SendText_2_Click(object sender, EventArgs e)
        {
            string txt = textBox_Send_2.Text;
            if (Send(txt))
            {
                textOutControl_Send.TextOut(txt);
            }
            else
            {
                textOutControl_Send.TextOut("Send not possible");
            }
        }

        private void btn_SendText_3_Click(object sender, EventArgs e)
        {
            string txt = textBox_Send_3.Text;
            if (Send(txt))
            {
                textOutControl_Send.TextOut(txt);
            }
            else
            {
                textOutControl_Send.TextOut("Send not possible");
            }
        }

        /// <summary>
        /// Returns true only when a device is selected, reports a connection and accepts the text;
        /// it writes the text to the send log itself before returning.
        /// </summary>
        private bool Send(string parTxt)
        {
            if (selectDevice != null)
            {
                if (selectDevice.IsConnected())
                {
                    if (selectDevice.SendData(parTxt, false))
                    {
                        textOutControl_Send.TextOut(parTxt);
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion
        #region Public Methods

        public void SetData(VirtualWiringDeviceContainer parVirtualWiringDeviceContainer)
        {
            virtualWiringDeviceContainer = parVirtualWiringDeviceContainer;
        }
        #endregion
    }
}
