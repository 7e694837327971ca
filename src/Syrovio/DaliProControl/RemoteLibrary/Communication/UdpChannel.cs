using System.Net;
using System.Net.Sockets;

namespace Syrovio.DaliProControl.RemoteLibrary.Communication
{
    /// <summary>
    /// One local IPv4 interface of a UdpServer: its own address and subnet; sends go out through
    /// the server's socket.
    /// </summary>
    public class UdpChannel : UdpBase
    {
        private readonly UdpServer server;
        private readonly uint subnetMask;

        public UdpChannel(UdpServer parServer, IPAddress parOwnIpAddress, IPAddress parSubnetMask)
        {
            server = parServer;
            OwnIpAddress = ToNumber(parOwnIpAddress);
            OwnIpAddressString = parOwnIpAddress.ToString();
            subnetMask = parSubnetMask != null ? ToNumber(parSubnetMask) : 0xFFFFFF00;
            LocalBroadcastIpAddress = ToAddress(OwnIpAddress | ~subnetMask).ToString();
            SupportMulticast = TypeSupportMulicast.Unknown;
        }

        public uint OwnIpAddress { get; private set; }

        public string OwnIpAddressString { get; private set; }

        public ushort OwnIpPort
        {
            get { return (ushort)server.Port; }
        }

        public string LocalBroadcastIpAddress { get; private set; }

        public TypeSupportMulicast SupportMulticast { get; set; }

        /// <summary>
        /// Set by UdpServer.SuppressUsing*: multicast texts are not sent through this channel.
        /// </summary>
        public bool SuppressUsing { get; set; }

        /// <summary>
        /// True when parIpAddress lies in this channel's subnet.
        /// </summary>
        public bool IsInSubnet(uint parIpAddress)
        {
            return (parIpAddress & subnetMask) == (OwnIpAddress & subnetMask);
        }

        public bool Send(byte[] parData, string parIpAddress, int parPort)
        {
            return SendTo(server.Socket, parData, parIpAddress, parPort);
        }

        public bool Send(string parText, string parIpAddress, int parPort)
        {
            if (parText == null)
                return false;
            return Send(Util.BinaryUtils.StringToBinary(parText), parIpAddress, parPort);
        }

        public bool SendTextWithOwnName(ref string parText, string parIpAddress, int parPort)
        {
            return Send(TextWithOwnName(ref parText), parIpAddress, parPort);
        }
    }
}
