/*
 * Interactive test dialog for a KnxBaos object. A ClientTcp opened to the address in the text box
 * is handed to knxBaos, received TCP data is routed back into it, and knxBaos reports through
 * DlgMonitorOut into the text output. Buttons start scans, send values or hand-built frames, and
 * start a UDP multicast search whose reply fills the address box. While connected, a timer
 * repeatedly calls ScanValues(1, 1). SetData must run before Load for an existing KnxBaos to be
 * used; otherwise Load creates one.
 */
using Common;
using Common.Controls;
using DaliCommunication;
using DaliCommunication.Adapter.Lan;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using System;
using System.Windows.Forms;

namespace KNX_BAOS.Forms
{
    public partial class KnxBaosTestForm : Form
    {
        /// <summary>
        /// Supplied by SetData or created in Load; every button handler assumes it is set.
        /// </summary>
        private KnxBaos knxBaos;
        /// <summary>
        /// TCP port for every Open, taken from KnxBaos.conPort.
        /// </summary>
        int port = KnxBaos.conPort;

        /// <summary>
        /// Created on the first search click and kept, so the receive handler is attached once;
        /// stopped and detached in FormClosed.
        /// </summary>
        private UdpServer udpServer;

        /// <summary>
        /// Created lazily by either connect button and reused after Close, so ProcessTcpClientEvent
        /// is subscribed only once.
        /// </summary>
        private ClientTcp client;

        private const UInt16 conScanCount = 100;

        public KnxBaosTestForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doing this in Load rather than in the constructor lets SetData, called between
        /// construction and showing, provide the instance that is then bound to the list control.
        /// </summary>
        private void KnxBaosTestForm_Load(object sender, EventArgs e)
        {
            if (knxBaos == null)
            {
                knxBaos = new KnxBaos();
            }

            knxBaos.SetDlgMonitorOut(DlgMonitorOut);
            baseListControl_Input.SetContainer(knxBaos);
        }

        private void KnxBaosTestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each shutdown step has its own try block, so a failure while closing the client
            // still lets the UDP server stop; all exceptions are swallowed.
            try
            {
                if (client != null)
                {
                    client.Close();
                    timer.Enabled = false;
                }
            }
            catch
            {
            }

            try
            {
                if (udpServer != null)
                {
                    udpServer.Stop();
                    udpServer.OnUdpReceiveEventHandler -= DlgUdpReceive;
                }
            }
            catch
            {
            }
        }

        public void SetData(KnxBaos parKnxBaos)
        {
            knxBaos = parKnxBaos;
        }

        /// <summary>
        /// Does nothing when already connected. On success the client goes to knxBaos so its
        /// requests use this connection, and the polling timer starts.
        /// </summary>
        private void btn_Connect_Click(object sender, EventArgs e)
        {
            if (client == null)
            {
                client = new ClientTcp();
                client.EventClientTcp += ProcessTcpClientEvent;
            }

            if (client.IsConnected() == false)
            {
                if (client.Open(textBoxControl_IpAddress.Text, port) == true)
                {
                    textOutControl.TextOut("Client open");

                    knxBaos.SetClientTcp(client);
                    timer.Enabled = true;
                }
                else
                {
                    textOutControl.TextOut("Client can not be open");
                }
            }
        }

        /// <summary>
        /// Like Connect, then calls the description, string and value scans with (1, 100). The
        /// scans run only on a fresh connection; when already connected the click does nothing.
        /// </summary>
        private void btn_ConnectAndScan_Click(object sender, EventArgs e)
        {
            if (client == null)
            {
                client = new ClientTcp();
                client.EventClientTcp += ProcessTcpClientEvent;
            }

            if (client.IsConnected() == false)
            {
                if (client.Open(textBoxControl_IpAddress.Text, port) == true)
                {
                    textOutControl.TextOut("Client open");

                    knxBaos.SetClientTcp(client);
                    timer.Enabled = true;

                    knxBaos.ScanDescription(1, 100);

                    knxBaos.ScanStrings(1, 100);

                    knxBaos.ScanValues(1, 100);
                }
                else
                {
                    textOutControl.TextOut("Client can not be open");
                }
            }
        }

        /// <summary>
        /// Keeps the client object, so a later Connect calls Open on the same instance.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            if (client != null)
            {
                client.Close();
                timer.Enabled = false;
            }
        }

        private void DlgMonitorOut(string parInfo)
        {
            textOutControl.TextOut(parInfo);
        }

        /// <summary>
        /// After a blank line and a header it logs a hex dump, then sends the whole array. Returns
        /// false without logging when no client exists or it is not connected.
        /// </summary>
        public bool TransmitRawData(byte[] data)
        {
            if ((client != null) && (client.IsConnected() == true))
            {
                textOutControl.TextOut(string.Empty);
                textOutControl.TextOut("Send ->");

                string info = StringUtil.ByteArrayToStringDump(data, 0);
                textOutControl.TextOut(info);

                client.Send(data, data.Length, false);

                return true;
            }

            return false;
        }

        /// <summary>
        /// The event object arrives as sender, not as e. Only dataReceived is acted on, passing the
        /// payload bytes to knxBaos; other event types are ignored and exceptions are swallowed.
        /// </summary>
        private void ProcessTcpClientEvent(object sender, EventArgs e)
        {
            try
            {
                ClientTcp.EventType lEventType;
                ClientTcpEvent lClientTcpEvent = null;
                Byte[] lData;

                // Exact type comparison, so a subclass of ClientTcpEvent would be ignored.
                if (sender.GetType() == typeof(ClientTcpEvent))
                {
                    lClientTcpEvent = (ClientTcpEvent)sender;
                    lEventType = lClientTcpEvent.eventType;

                    switch (lEventType)
                    {
                        case ClientTcp.EventType.built:
                            break;
                        case ClientTcp.EventType.opened:
                            break;
                        case ClientTcp.EventType.disconnected:
                            break;
                        case ClientTcp.EventType.dataReceived:
                            lData = (Byte[])lClientTcpEvent.data;
                            knxBaos.SetReceivedData(lData);
                            break;
                        case ClientTcp.EventType.closed:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fires every 10000 ms (interval set in the designer) once a connect button has enabled
        /// it.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            knxBaos.ScanValues(1, 1);
        }

        private void btn_GetDescription_Click(object sender, EventArgs e)
        {
            knxBaos.ScanDescription(1, 100);
        }

        private void btn_GetStrings_Click(object sender, EventArgs e)
        {
            knxBaos.ScanStrings(90, 10);
        }

        private void btn_UpdateValues_Click(object sender, EventArgs e)
        {
            knxBaos.ScanValues(1, 10);
        }

        /// <summary>
        /// Only exercises the dump formatting with fixed bytes; nothing is sent.
        /// </summary>
        private void btn_Demo_Click(object sender, EventArgs e)
        {
            textOutControl.TextOut(StringUtil.ByteArrayToStringDump(new byte[] { 11, 12, 13, 14, 15 }, 0));
        }

        private void btn_Test_Click(object sender, EventArgs e)
        {
            // Gehe auf ON
            Byte[] lFrame = new byte[17]
            {
                0x06, 0x20, 0xF0, 0x80, // Header
                0x00, 0x11, 0x04, 0x00, // Structure length, Group property ValueWrite, Service 1
                0x00, 0x00, 0xF0, 0x05, //  "" , Datapoint 0x00F0, Service 5
                0x00, 0x01, 0x00, 0x01, // "" , Length 0x0001, Data: On
                0x00
            };

            // The return value is ignored, so without a connection the click has no visible
            // effect.
            TransmitRawData(lFrame);
        }

        private void btn_An_Click(object sender, EventArgs e)
        {
            // Goes through knxBaos rather than a raw frame; the Aus button sends 0 the same way.
            knxBaos.SendValue(1, 1);
        }

        private void btn_Aus_Click(object sender, EventArgs e)
        {
            knxBaos.SendValue(1, 0);
        }

        private void btn_50Percent_Click(object sender, EventArgs e)
        {
            // Gehe auf 127
            Byte[] lFrame = new byte[21]
            {
                0x06, 0x20, 0xF0, 0x80, // Header
                0x00, 0x15, 0x04, 0x00, // Structure length, Group property ValueWrite, Service 1
                0x00, 0x00, 0xF0, 0x06, //  "" , Datapoint 0x00F0, Service 6
                0x00, 0x01, 0x00, 0x01, // "" , Length 0x0001, Data: On
                0x00,
                0x02, 0x03, 0x01, 0x7F
            };

            TransmitRawData(lFrame);
        }

        /// <summary>
        /// Ok and Cancel both just close the form and set no DialogResult; cleanup happens in
        /// FormClosed.
        /// </summary>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the UDP server if needed and reports its state. It then sends one 14-byte search
        /// request through each channel in the list, each carrying that channel's own IPv4 address
        /// and port 3671. The loop runs even if the port did not open.
        /// </summary>
        private void btn_SearchDevice_Click(object sender, EventArgs e)
        {
            if (udpServer == null)
            {
                udpServer = new UdpServer(3671, "224.0.23.12");
                udpServer.OnUdpReceiveEventHandler += DlgUdpReceive;
            }

            if (udpServer.IsOpen == false)
            {
                udpServer.Start();
            }

            if (udpServer.IsOpen == true)
            {
                textOutControl.TextOut("UDP Port open");
            }
            else
            {
                textOutControl.TextOut("UDP Port close");
            }

            for (int lCount = 0; lCount < udpServer.UdpChannelList.Count; lCount++)
            {
                byte[] request = new byte[14];
                request[0] = 0x06; // Header size
                request[1] = 0x10; // Protocol version
                request[2] = 0x02; // Search request
                request[3] = 0x01;
                request[4] = 0x00; // Total length
                // Total length as a big-endian 16-bit value, 0x00 0x0E, matching the 14-byte
                // array.
                request[5] = 14;

                request[6] = 0x08; // HPAI length
                request[7] = 0x01; // IPv4 UDP
                UInt32 ipAddress = udpServer.UdpChannelList[lCount].OwnIpAddress;
                // Bytes 8 to 11 take the channel's address, most significant byte first.
                Binary.SetUInt32BigEndian(request, 8, ipAddress);
                // 3671 = 0x0E57, split big-endian into 0x0E and 0x57.
                request[12] = 3671 >> 8;
                request[13] = 3671 & 0xff;

                string destinationIpAddress = "224.0.23.12";
                udpServer.UdpChannelList[lCount].Send(request, destinationIpAddress, 3671);
            }
        }
        /// <summary>
        /// Called for each received datagram; the raw bytes are always dumped. Only when
        /// BaosFrameHelper accepts it as a search reply are the parsed fields logged and the device
        /// address written into the text box, so a following Connect targets that device.
        /// </summary>
        private void DlgUdpReceive(UdpChannel parSourceUdpChannel, string parSourceIpAddress, UInt16 parSourcePort, byte[] parData)
        {
            textOutControl.TextOut(string.Empty);
            textOutControl.TextOut("UDP Empfang <-");

            textOutControl.TextOut(StringUtil.ByteArrayToStringDump(parData, 0));

            // BAOS
            string deviceIpAdress = string.Empty;
            // This local shadows the port field and only holds the port reported in the reply;
            // Open keeps using the field.
            UInt16 port = 0;
            string serialNumber = string.Empty;
            string macAddress = string.Empty;
            string friendlyName = string.Empty;
            bool isOk = BaosFrameHelper.AnalyseSearchReply(parData,
                ref deviceIpAdress, ref port, ref serialNumber, ref macAddress, ref friendlyName);

            if (isOk == true)
            {
                textOutControl.TextOut(string.Empty);
                textOutControl.TextOut("IP-Address: " + deviceIpAdress);
                textOutControl.TextOut("IP-Port: " + port);
                textOutControl.TextOut("Serial number: " + serialNumber);
                textOutControl.TextOut("MAC Address: " + macAddress);
                textOutControl.TextOut("Name: " + friendlyName);

                textBoxControl_IpAddress.Text = deviceIpAdress;
            }
        }
    }
}
