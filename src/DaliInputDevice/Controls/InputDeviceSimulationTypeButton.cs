/*
 * Simulates a push-button input device: each on-screen button sends one three-byte frame through
 * the assigned device, and the frames differ only in the third byte. SendSignal builds the frame
 * from the Plug & Play checkbox, the channel and the device's short address. The parent supplies
 * the device and channel through write-only properties and toggles visibility through SaveVisible,
 * which may be called from any thread. The three long-press buttons send a start code on MouseDown
 * and the shared code 0x07 on MouseUp, so one held press produces two frames.
 */
using System;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceSimulationTypeButton : UserControl
    {
        private InputDevice inputDevice = null;
        private InputChannel inputChannel = null;

        public InputDevice InputDevice
        {
            set { inputDevice = value; }
        }

        public InputChannel InputChannel
        {
            set { inputChannel = value; }
        }

        public Boolean SaveVisible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                VisibleText(value);
            }
        }
        /// <summary>
        /// Off the UI thread, Invoke runs DlgVisible on the control's thread and blocks until it
        /// returns.
        /// </summary>
        private void VisibleText(bool flag)
        {
            if (this.InvokeRequired)
            {
                TypeDlgVisible visibleHandler = new TypeDlgVisible(DlgVisible);
                this.Invoke(visibleHandler, new object[] { flag });
            }
            else DlgVisible(flag);
        }

        private delegate void TypeDlgVisible(bool flag);
        private void DlgVisible(bool flag)
        {
            this.Visible = flag;
        }

        public InputDeviceSimulationTypeButton()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Nothing is sent without a device. The first byte is 0x81 when Plug &amp; Play is
        /// checked, otherwise the channel number, or 0x01 with no channel. The second byte is the
        /// short address doubled and cut to eight bits, with 0xFF mapped to 0xFE. For example,
        /// address 3, channel 2 and a short press send 0x06, 0x02, 0x01 in that order.
        /// </summary>
        private void SendSignal(byte thirdByte)
        {
            if (inputDevice != null)
            {
                byte secondbyte, firstbyte;
                if (checkBox_PlugPlay.Checked)
                {
                    firstbyte = 0x81;
                }
                else
                {
                    if (inputChannel == null)
                        firstbyte = 0x01;
                    else
                        firstbyte = inputChannel.channel.Wert;
                }

                if (inputDevice.shortAddress.Wert == 0xFF)
                    secondbyte = 0xFE;
                else
                    secondbyte = (byte)(inputDevice.shortAddress.Wert << 1);
                DaliCommunication.DaliSequence ds = new DaliCommunication.DaliSequence(
                    DaliCommunication.TypePriority.Priority3);
                ds.AddThreeByteCommand(secondbyte, firstbyte, thirdByte,null);
                inputDevice.SendSequence(ds);
            }
        }
        private void btn_ShortPress_Click(object sender, EventArgs e)
        {
            SendSignal(0x01);
        }

        private void btn_UpShortPress_Click(object sender, EventArgs e)
        {
            SendSignal(0x02);
        }

        private void btn_DownShortPress_Click(object sender, EventArgs e)
        {
            SendSignal(0x03);
        }

        private void btn_LongPress_MouseDown(object sender, MouseEventArgs e)
        {
            SendSignal(0x04);
        }

        /// <summary>
        /// The release code 0x07 is the same for all three long-press buttons, so the frame alone
        /// does not show which one was let go.
        /// </summary>
        private void btn_LongPress_MouseUp(object sender, MouseEventArgs e)
        {
            SendSignal(0x07);
        }

        private void btn_UpLongPress_MouseDown(object sender, MouseEventArgs e)
        {
            SendSignal(0x05);
        }

        private void btn_UpLongPress_MouseUp(object sender, MouseEventArgs e)
        {
            SendSignal(0x07);
        }

        private void btn_DownLongPress_MouseDown(object sender, MouseEventArgs e)
        {
            SendSignal(0x06);
        }

        private void btn_DownLongPress_MouseUp(object sender, MouseEventArgs e)
        {
            SendSignal(0x07);
        }

        /// <summary>
        /// A double press is one frame with code 0x08, not two short-press frames.
        /// </summary>
        private void btn_DoublePress_Click(object sender, EventArgs e)
        {
            SendSignal(0x08);
        }

        private void btn_SwitchOn_Click(object sender, EventArgs e)
        {
            SendSignal(0x09);
        }

        private void btn_SwitchOff_Click(object sender, EventArgs e)
        {
            SendSignal(0x0a);
        }
    }
}
