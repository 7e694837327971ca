using System.Net;
using System.Net.Sockets;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Communication
{
    /// <summary>
    /// Shared helpers of UdpServer and UdpChannel: own name, text and address conversion.
    /// </summary>
    public class UdpBase
    {
        /// <summary>
        /// Name put in front of every text message: the computer's host name.
        /// </summary>
        public static string DeviceName
        {
            get { return Dns.GetHostName(); }
        }

        /// <summary>
        /// "&lt;own name&gt; &lt;text&gt;"; the text is handed back with the name in front.
        /// </summary>
        protected static byte[] TextWithOwnName(ref string parText)
        {
            parText = DeviceName + " " + parText;
            return BinaryUtils.StringToBinary(parText);
        }

        /// <summary>
        /// IPv4 address as number, first octet in the high byte (192.168.0.1 = 0xC0A80001).
        /// </summary>
        protected static uint ToNumber(IPAddress parAddress)
        {
            byte[] b = parAddress.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        protected static IPAddress ToAddress(uint parNumber)
        {
            return new IPAddress(new byte[] { (byte)(parNumber >> 24), (byte)(parNumber >> 16), (byte)(parNumber >> 8), (byte)parNumber });
        }

        protected static bool SendTo(Socket parSocket, byte[] parData, string parIpAddress, int parPort)
        {
            IPAddress address;
            if (parSocket == null || parData == null || string.IsNullOrEmpty(parIpAddress) || !IPAddress.TryParse(parIpAddress, out address))
                return false;
            try
            {
                parSocket.SendTo(parData, new IPEndPoint(address, parPort));
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
