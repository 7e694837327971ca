// Stands in for: a unit's part in the program's LAN multicast check (Check LAN functionality, LanCheckMulticastForm).
// The unit joins its multicast group (option 15, 224.1.1.1) on the loopback interface, on its UDP port:
// - "<host> CheckMcA <pcIpHex> <pcPortHex>" (sent to the unit): the unit sends "<name> CheckMcB <pcIpHex> <pcPortHex>
//   <ownIpHex>" to the group, so every unit that is in it hears it;
// - "<name> CheckMcB <replyIpHex> <replyPortHex> <senderIpHex>" heard from another unit (or the program): the unit tells
//   the program so, "<name> CheckMcR <senderIpHex> <ownIpHex>" to replyIp:replyPort, which marks sender and receiver.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DaliControllerStandIn
{
    public partial class ControllerStandIn
    {
        UdpClient multicast;

        void StartMulticast()
        {
            IPAddress group;
            lock (sync) group = new IPAddress(options[15]);
            multicast = new UdpClient();
            multicast.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            multicast.Client.Bind(new IPEndPoint(group, UdpPort));
            multicast.JoinMulticastGroup(group, IPAddress.Loopback);
            udp.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
            Thread(() => UdpLoop(multicast), "udp multicast");
        }

        void CheckMulticast(string[] words)
        {
            string own = ListenAddressHex;
            if (words.Length >= 4 && string.Compare(words[1], "checkmca", true) == 0)
            {
                byte[] probe = Encoding.UTF8.GetBytes(Title + " CheckMcB " + words[2] + " " + words[3] + " " + own);
                IPEndPoint group = (IPEndPoint)multicast.Client.LocalEndPoint;
                udp.Send(probe, probe.Length, group);
            }
            else if (words.Length >= 5 && string.Compare(words[1], "checkmcb", true) == 0 && Convert.ToUInt32(words[4], 16) != Convert.ToUInt32(own, 16))
            {
                uint replyIp = Convert.ToUInt32(words[2], 16);
                byte[] answer = Encoding.UTF8.GetBytes(Title + " CheckMcR " + words[4] + " " + own);
                udp.Send(answer, answer.Length, new IPEndPoint(new IPAddress(new[] { (byte)(replyIp >> 24), (byte)(replyIp >> 16), (byte)(replyIp >> 8), (byte)replyIp }), Convert.ToInt32(words[3], 16)));
                Say("multicast check: heard " + words[4] + ", told " + words[2]);
            }
        }
    }
}
