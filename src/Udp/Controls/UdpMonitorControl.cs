/*
 * Lets a user watch and send text messages over a shared UDP channel. Start fetches the channel
 * and registers a receive handler that logs each message with its time and sender; Stop
 * unregisters the handler and drops the reference. While no channel is held, the send buttons do
 * nothing; otherwise sends go to multicast or to the typed address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DaliCommunication;

namespace Udp.Controls
{
    public partial class UdpMonitorControl : UserControl
    {
        /// <summary>
        /// Null means stopped; Start and Stop switch it between a held channel and null, and Send
        /// relies on it being non-null.
        /// </summary>
        private DaliUnitCenterUdp udp = null;

        public UdpMonitorControl()
        {
            InitializeComponent();
        }

        private void UdpMonitorControl_Load(object sender, EventArgs e)
        {
            // Direct addressing is the default choice when the control loads.
            radioButton_Address.Checked = true;
        }

        private void DlgUdpReceive(Syrovio.DaliProControl.RemoteLibrary.Communication.UdpChannel parSourceUdpChannel, string parSourceIpAddress, UInt16 parSourcePort, Byte[] parData)
        {
            string message;
            DateTime  timeStamp;
            // The payload is decoded from offset 0 and written with the local receive time and the
            // sender's address; the source port is not shown.
            message = Common.Binary.BinaryToString(parData, 0);
            timeStamp = DateTime.Now;
            textOutControl.TextOut(timeStamp.ToLongTimeString() + "  (" + parSourceIpAddress + ")  :  " + message);
        }

        #region Button

        private void btn_Start_Click(object sender, EventArgs e)
        {
            if (udp == null)
            {
                udp = DaliUnitCenter.GetUdp();
                // Guarded by the null check, so repeated Start clicks register the handler only
                // once.
                udp.AddReceiver(new Syrovio.DaliProControl.RemoteLibrary.Communication.UdpReceiveEventHandler(DlgUdpReceive));
                labelControl_State.SaveBackColor = Color.Green;
            }
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            if (udp != null)
            {
                // A new delegate for the same method and instance compares equal to the one added
                // in Start.
                udp.RemoveReceiver(new Syrovio.DaliProControl.RemoteLibrary.Communication.UdpReceiveEventHandler(DlgUdpReceive));
                udp = null;
                labelControl_State.SaveBackColor = Color.Red;
            }
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            if (udp != null)
            {
                string myText;
                myText = textBox_Text.Text;
                Send(myText);
            }
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            if (udp != null)
            {
                string myText;
                myText = System.Net.Dns.GetHostName() + " Show";
                Send(myText);
            }
        }

        private void btn_Numbers_Click(object sender, EventArgs e)
        {
            if (udp != null)
            {
                // Sends 29 numbered messages, 1 to 29, one call each.
                for (int i = 1; i < 30; i++)
                {
                    string myText;
                    myText = i.ToString() + " - Das ist ein Test für die Übertragung vieler Daten";
                    Send(myText);
                }
            }
        }

        #endregion

        private void Send(string s)
        {
            if (radioButton_Multicast.Checked)
            {
                udp.SendText(s);
            }
            else
            {
                // Unicast uses the channel's own port and the address the user typed, passed on as
                // given.
                udp.SendText(s, textBox_IpAddress.Text, udp.UdpPort);
            }
        }
    }
}
