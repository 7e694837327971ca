using System;
using System.Net;
using Syrovio.DaliProControl.RemoteLibrary.Communication;

namespace Knx
{
    public class KnxCommunication
    {
        #region Members
        private static UdpServer udpServer = null;
        private static ushort knxPort = 3671;

        private static IPAddress multicastIpAddress = new IPAddress(224 | (00 << 8) | (23 << 16) | (12 << 24)); //empirically it is the litte endian form
        private static string multicastIpAddressString = "224.0.23.12";
        /// <summary>
        /// Packed as 4+4+8 bits: 1&lt;&lt;12 | 1&lt;&lt;8 | 128 = 0x1180, written into frames as
        /// bytes 0x11 and 0x80.
        /// </summary>
        private static ushort knxSourceAddress = (01 << 12) | (01 << 8) | 128;// 1.1.128

        public static string ipAddress = "192.168.0.100";
        /// <summary>
        /// Send reads both fields on every call, so a change takes effect with the next frame.
        /// </summary>
        public static bool useIpAddress = false;
        #endregion
        #region Delegate
        /// <summary>
        /// KNX receive delegate
        /// </summary>
        /// <param name="parSourceAddress">Source address</param>
        /// <param name="parGroupAddress">Target address</param>
        /// <param name="parType">Bool dimm or byte </param>
        /// <param name="parValue">Value</param>
        public delegate void KnxReceiveEventHandler(
            string parSourceAddress, string parGroupAddress, KnxMessageType parType, byte parValue);
        private static event KnxReceiveEventHandler m_OnKnxReceive;

        /// <summary>
        /// Ereignis OnKnxReceive
        /// </summary>
        public static event KnxReceiveEventHandler OnKnxReceive
        {
            add
            {
                m_OnKnxReceive += value;
            }
            remove
            {
                m_OnKnxReceive -= value;
            }
        }

        public delegate void UdpReceiveEventHandler(byte[] data);
        private static event UdpReceiveEventHandler m_OnUdpReceive;

        /// <summary>
        /// Ereignis OnUdpReceive
        /// </summary>
        public static event UdpReceiveEventHandler OnUdpReceive
        {
            add
            {
                m_OnUdpReceive += value;
            }
            remove
            {
                m_OnUdpReceive -= value;
            }
        }
        #endregion
        #region Function
        /// <summary>
        /// Start
        /// </summary>
        public static void Start()
        {
            // The server is created and subscribed only once, so repeated Start calls never attach
            // a second receive handler; after Stop the same instance is reopened.
            if (udpServer == null)
            {
                udpServer = new UdpServer(knxPort);
                udpServer.OnUdpReceiveEventHandler += DlgUdpReceive;
            }
            if (udpServer.IsOpen == false)
            {
                udpServer.MulticastIpAddress = multicastIpAddressString;
                udpServer.Start();
            }
        }
        /// <summary>
        /// Stop
        /// </summary>
        public static void Stop()
        {
            if (udpServer != null && udpServer.IsOpen)
            {
                udpServer.Stop();
            }
        }
        #endregion
        #region Send
        private static bool Send(byte[] parSendBytes)
        {
            if (!useIpAddress)
            {
                return udpServer.Send(parSendBytes, multicastIpAddressString, knxPort);
            }

            return udpServer.Send(parSendBytes, ipAddress, knxPort, true);
        }

        /// <summary>
        /// Send bool dimm
        /// </summary>
        /// <param name="parGroupAddress">Group address</param>
        /// <param name="parValue">Value</param>
        public static string SendBoolDimm(string parGroupAddress, byte parValue)
        {
            // Returns "-" without sending if Start has never run or the group address does not
            // parse; otherwise it returns the address as KnxUtil formats it back.
            if (udpServer == null)
            {
                return "-";
            }
            Common.ValidUInt16 targetAddress = Common.KnxUtil.FromString(parGroupAddress);

            if (targetAddress.Valid)
            {
                byte[] sendBytes = new byte[17];
                SetDefaultData(sendBytes);
                // Byte 5 is the total frame length, 17 here. Bytes 12–13 hold the group address
                // high byte first. Byte 16 keeps only the low four bits of the value and sets
                // 0x80: a value of 1 gives 0x81, while 0x15 becomes 0x85.
                sendBytes[5] = 17;
                sendBytes[12] = (byte)(targetAddress.Wert >> 8);
                sendBytes[13] = (byte)(targetAddress.Wert & 0xFF);
                sendBytes[14] = 0x01;
                sendBytes[15] = 0x00;
                sendBytes[16] = (byte)(0x80 | (parValue & 0x0F));

                Send(sendBytes);

                return Common.KnxUtil.ToString(targetAddress);
            }
            return "-";

        }

        /// <summary>
        /// Send byte value
        /// </summary>
        /// <param name="parGroupAddress">Groupe address</param>
        /// <param name="parValue">Value</param>
        public static string SendByteValue(string parGroupAddress, byte parValue)
        {

            if (udpServer == null)
            {
                return "-";
            }
            Common.ValidUInt16 targetAddress = Common.KnxUtil.FromString(parGroupAddress);

            if (targetAddress.Valid)
            {
                byte[] sendBytes = new byte[18];
                SetDefaultData(sendBytes);

                // Same layout as SendBoolDimm but one byte longer: byte 14 is 0x02, byte 16 stays
                // 0x80, and the full 0–255 value goes in byte 17.
                sendBytes[5] = 18;
                sendBytes[12] = (byte)(targetAddress.Wert >> 8);
                sendBytes[13] = (byte)(targetAddress.Wert & 0xFF);
                sendBytes[14] = 0x02;
                sendBytes[15] = 0x00;
                sendBytes[16] = 0x80;
                sendBytes[17] = parValue;

                Send(sendBytes);

                return Common.KnxUtil.ToString(targetAddress);
            }
            return "-";
        }

        /// <summary>
        /// Set default data
        /// </summary>
        /// <param name="data">Data</param>
        private static void SetDefaultData(byte[] data)
        {
            // Leaves byte 5 and everything from index 12 to the caller; arrays shorter than 12
            // bytes are left untouched. Bytes 0–4 are the values DlgUdpReceive requires on
            // incoming frames.
            if (data.Length >= 12)
            {
                data[0] = 6;
                data[1] = 16;
                data[2] = 5;
                data[3] = 48;
                data[4] = 0;
                data[6] = 41;
                data[7] = 0;
                data[8] = (28 + 160);
                data[9] = (7 + 201);
                data[10] = (byte)(knxSourceAddress >> 8);
                data[11] = (byte)(knxSourceAddress & 0xFF);
            }
        }
        #endregion
        #region Receive
        private static void DlgUdpReceive(UdpChannel parSourceUdpChannel, string parSourceIpAddress, ushort parSourcePort, byte[] parData)
        {
            // Fires before any validation, so subscribers also see datagrams that are too short or
            // carry another header.
            if (m_OnUdpReceive != null)
            {
                m_OnUdpReceive(parData);
            }

            // 17 bytes covers every index read below, up to 16; byte-value frames need 18, which
            // is checked in their own branch.
            if (parData.Length < 17)
            {
                return;
            }
            if (parData[0] != 6 || parData[1] != 0x10 || parData[2] != 5 || parData[3] != 48 || parData[4] != 0)
            {
                return;
            }

            // Both addresses are read high byte first, the source formatted as a device address
            // and the target as a group address.
            string source = Common.KnxUtil.ToAddressString((ushort)(parData[10] << 8 | parData[11]));
            string target = Common.KnxUtil.ToString((ushort)(parData[12] << 8 | parData[13]));

            // A group read request has the top two bits of byte 16 clear and carries no value.
            if (parData[14] == 0x01 && (parData[16] & 0xC0) != 0)
            {
                //Bool Dimm
                byte dat = (byte)(parData[16] & 0x0F);
                if (m_OnKnxReceive != null)
                {
                    m_OnKnxReceive(source, target, KnxMessageType.BoolDimm, dat);
                }
            }

            // Byte frames are accepted without checking byte 16. A frame cannot match both
            // branches, since they need different values in byte 14.
            if (parData[14] == 0x02 && parData.Length >= 18)
            {
                //Byte 
                byte dat = parData[17];
                if (m_OnKnxReceive != null)
                {
                    m_OnKnxReceive(source, target, KnxMessageType.Byte, dat);
                }
            }
        }

        #endregion
        #region Enum
        /// <summary>
        /// Message type
        /// </summary>
        public enum KnxMessageType
        {
            /// <summary>
            /// BOOL
            /// </summary>
            BoolDimm = 0,
            /// <summary>
            /// BYTE
            /// </summary>
            Byte
        }
        #endregion
    }
}
