/*
 * Turns a click on the Movement button into one three-byte frame sent through the assigned input
 * device, and lets a parent show or hide the panel from any thread. The parent hands in the device
 * and channel through write-only properties. The click handler reads them together with the Plug &
 * Play checkbox to build the frame, and does nothing until a device is set.
 */
using System;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceSimulatingTypePir : UserControl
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
        /// When called from another thread, Invoke runs DlgVisible on the control's own thread and
        /// blocks the caller until Visible has changed.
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

        public InputDeviceSimulatingTypePir()
        {
            InitializeComponent();
        }

        private void btn_Movement_Click(object sender, EventArgs e)
        {
            if (inputDevice != null )
            {
                byte secondbyte, firstbyte;
                // When checked, the first byte is fixed at 130 whatever channel is set. When
                // unchecked it is the channel number, or 0x01 when no channel is set.
                if (checkBox_PlugPlay.Checked)
                {
                    firstbyte = 130;
                }
                else
                {
                    if (inputChannel == null)
                        firstbyte = 0x01;
                    else
                        firstbyte = inputChannel.channel.Wert;
                }

                // The shift doubles the address and the cast keeps only the low eight bits, so
                // address 5 gives 0x0A, while the value 0xFF is mapped to 0xFE instead.
                if (inputDevice.shortAddress.Wert == 0xFF)
                    secondbyte = 0xFE;
                else
                    secondbyte = (byte)(inputDevice.shortAddress.Wert<<1);
                DaliCommunication.DaliSequence ds = new DaliCommunication.DaliSequence(
                    DaliCommunication.TypePriority.Priority3);
                // The bytes go out in the order address byte, first byte, then the fixed event
                // byte 0x01, so address 5 on channel 2 sends 0x0A, 0x02, 0x01.
                ds.AddThreeByteCommand(secondbyte, firstbyte, 0x01, null);
                inputDevice.SendSequence(ds);
            }
        }
    }
}
