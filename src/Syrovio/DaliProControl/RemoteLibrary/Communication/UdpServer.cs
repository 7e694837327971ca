/*
 * Owns one IPv4 UDP socket bound to a port on all interfaces, and a list of channels, one per
 * local IPv4 address, which Refresh rebuilds. Start binds the socket, rebuilds the channels, joins
 * the multicast group on each channel's address and starts an asynchronous receive loop. Each
 * datagram is copied out of one shared buffer and passed to the receive event, together with the
 * channel chosen for the sender's address. Sending goes either straight to one address or to the
 * multicast group once per channel not suppressed. Stop sets the socket field to null, and the
 * receive loop ends at its next callback.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Communication
{
    /// <summary>
    /// UDP socket on one local port (all interfaces), with one UdpChannel per local IPv4 interface.
    /// Received datagrams are reported through OnUdpReceiveEventHandler with the channel of the
    /// sender's subnet. With a multicast address (the DALI units' group unless another is given) the group is
    /// joined on every interface.
    /// </summary>
    public class UdpServer : UdpBase
    {
        /// <summary>
        /// Null while stopped. IsOpen and the multicast Send test it, and OnReceive compares the
        /// callback's socket with it to decide whether to keep receiving.
        /// </summary>
        private Socket socket;
        private int port;
        private int lastErrorCode;
        /// <summary>
        /// One buffer serves every receive, and its size covers the largest UDP datagram. Only one
        /// receive is pending at a time, and OnReceive copies the bytes out before starting the
        /// next, so a datagram is never overwritten while in use.
        /// </summary>
        private readonly byte[] receiveBuffer = new byte[65536];

        /// <summary>
        /// Raised on the socket's callback thread rather than the caller's thread. Exceptions
        /// thrown by subscribers are swallowed.
        /// </summary>
        public event UdpReceiveEventHandler OnUdpReceiveEventHandler;

        public UdpServer(int parPort)
        {
            port = parPort;
            // The default group is set before Refresh. The two-argument constructor overrides it
            // only afterwards, and since no socket exists yet, no group has been joined at that
            // point.
            MulticastIpAddress = DaliCommunication.DaliUnitCenterUdp.conMulticastIpAddress;
            UdpChannelList = new List<UdpChannel>();
            // Builds the channel list at once so channels exist before Start. The list is still
            // empty here, so every channel is created new.
            Refresh();
        }

        public UdpServer(int parPort, string parMulticastIpAddress) : this(parPort)
        {
            MulticastIpAddress = parMulticastIpAddress;
        }

        public int Port
        {
            get { return port; }
        }

        public string MulticastIpAddress { get; set; }

        public List<UdpChannel> UdpChannelList { get; private set; }

        public bool IsOpen
        {
            get { return socket != null; }
        }

        internal Socket Socket
        {
            get { return socket; }
        }

        /// <summary>
        /// Socket error of the last failed Start (10048 = port already in use).
        /// </summary>
        public int GetLastErrorCode()
        {
            return lastErrorCode;
        }

        public bool Start()
        {
            return Start(port);
        }

        public bool Start(int parPort)
        {
            // Closing the previous socket first lets a restart on the same port bind again. The
            // previous socket's pending receive then ends in OnReceive without starting another.
            Stop();
            Socket newSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                newSocket.EnableBroadcast = true;
                // IPAddress.Any lets datagrams from every interface arrive on this one socket.
                // That is why OnReceive has to choose a channel by the sender's address.
                newSocket.Bind(new IPEndPoint(IPAddress.Any, parPort));
            }
            catch (SocketException ex)
            {
                // Windows numbers, as the callers test them (10048 = address in use).
                lastErrorCode = ex.SocketErrorCode == SocketError.AddressAlreadyInUse ? 10048 : (int)ex.SocketErrorCode;
                // On failure the field stays null, because Stop already cleared it, so IsOpen
                // reports false.
                newSocket.Close();
                return false;
            }
            lastErrorCode = 0;
            port = parPort;
            socket = newSocket;
            // Channels are read again before joining so that membership is added on the current
            // interfaces. Channels already known are kept as the same objects, matched by address.
            Refresh();
            JoinMulticast();
            // The socket goes along as async state so that the callback can tell whether it still
            // belongs to the latest Start.
            BeginReceive(newSocket);
            return true;
        }

        public void Stop()
        {
            // The field is cleared before closing, so the receive callback of the old socket finds
            // a different value and starts no new receive.
            Socket oldSocket = socket;
            socket = null;
            if (oldSocket != null)
            {
                try { oldSocket.Close(); }
                catch { }
            }
        }

        public void Terminate()
        {
            Stop();
            // Also drops every subscriber, so a later Start receives datagrams but reports none.
            OnUdpReceiveEventHandler = null;
        }

        /// <summary>
        /// Reads the local IPv4 interfaces again (one channel each, loopback included).
        /// </summary>
        public void Refresh()
        {
            // A new list is filled and then swapped in at the end, so readers never see a
            // half-built list. Existing channel objects are reused by address string, which keeps
            // their state, such as SuppressUsing, across a refresh.
            List<UdpChannel> list = new List<UdpChannel>();
            try
            {
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only interfaces that are Down are skipped, so states such as Unknown or
                    // Testing are kept.
                    if (networkInterface.OperationalStatus == OperationalStatus.Down)
                        continue;
                    foreach (UnicastIPAddressInformation info in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (info.Address.AddressFamily != AddressFamily.InterNetwork)
                            continue;
                        IPAddress mask = null;
                        try { mask = info.IPv4Mask; }
                        catch { }
                        if (mask == null || mask.Equals(IPAddress.Any))
                            mask = IPAddress.IsLoopback(info.Address) ? IPAddress.Parse("255.0.0.0") : IPAddress.Parse("255.255.255.0");
                        UdpChannel old = UdpChannelList.Find(c => c.OwnIpAddressString == info.Address.ToString());
                        list.Add(old ?? new UdpChannel(this, info.Address, mask));
                    }
                }
            }
            catch (NetworkInformationException) { }
            // If enumeration throws, the entries collected up to then (possibly none) still
            // replace the old list.
            UdpChannelList = list;
        }

        public bool Send(byte[] parData, string parIpAddress, int parPort)
        {
            return SendTo(socket, parData, parIpAddress, parPort);
        }

        /// <summary>
        /// parDirect: sent as given, without the multicast loop (unicast to one device).
        /// </summary>
        public bool Send(byte[] parData, string parIpAddress, int parPort, bool parDirect)
        {
            return Send(parData, parIpAddress, parPort);
        }

        public bool Send(string parText, string parIpAddress, int parPort)
        {
            if (parText == null)
                return false;
            // Null text is rejected here, before any conversion.
            return Send(BinaryUtils.StringToBinary(parText), parIpAddress, parPort);
        }

        /// <summary>
        /// Text to the multicast group on the own port, through every channel not suppressed.
        /// </summary>
        public bool Send(string parText)
        {
            // Multicast needs an open socket and a group address. Without either, nothing is sent
            // and the result is false.
            if (parText == null || string.IsNullOrEmpty(MulticastIpAddress) || socket == null)
                return false;
            byte[] data = BinaryUtils.StringToBinary(parText);
            bool ok = false;
            foreach (UdpChannel channel in UdpChannelList)
            {
                if (channel.SuppressUsing)
                    continue;
                try
                {
                    // Points outgoing multicast at this channel's address, so the same datagram
                    // leaves once per interface. If the option fails, the datagram still goes out
                    // through whichever interface was set before.
                    socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, ToAddress(channel.OwnIpAddress).GetAddressBytes());
                }
                catch (SocketException) { }
                // ok becomes true if any channel's send succeeded. With every channel suppressed,
                // or an empty list, nothing is sent and the result is false.
                ok |= Send(data, MulticastIpAddress, port);
            }
            return ok;
        }

        public bool SendTextWithOwnName(ref string parText, string parIpAddress, int parPort)
        {
            // TextWithOwnName works on parText by reference, so the caller sees the text as it was
            // sent.
            return Send(TextWithOwnName(ref parText), parIpAddress, parPort);
        }

        /// <summary>
        /// Through the channel of parConnectionIpAddress (0 = any). Without an address the text
        /// goes to the multicast group. parRepeat (1, 2) marks a repeated message: sent the same way.
        /// </summary>
        public bool SendTextWithOwnName(uint parConnectionIpAddress, ref string parText, string parIpAddress, int parPort, int parRepeat = 0)
        {
            // Without a target address the text goes to the multicast group on this server's own
            // port. On that path parPort and parConnectionIpAddress play no part.
            if (string.IsNullOrEmpty(parIpAddress))
            {
                TextWithOwnName(ref parText);
                return Send(parText);
            }
            return SendTextWithOwnName(ref parText, parIpAddress, parPort);
        }

        /// <summary>
        /// SuppressUsingAll followed by SuppressUsingExeption restricts multicast sends to the
        /// channel of one address. SuppressUsingCheck then re-enables every channel if no channel
        /// matched.
        /// </summary>
        public void SuppressUsingAll()
        {
            foreach (UdpChannel channel in UdpChannelList)
                channel.SuppressUsing = true;
        }

        public void SuppressUsingExeption(uint parOwnIpAddress)
        {
            foreach (UdpChannel channel in UdpChannelList)
            {
                // Every channel with that address is re-enabled. An address that no channel has
                // leaves all channels suppressed until SuppressUsingCheck.
                if (channel.OwnIpAddress == parOwnIpAddress)
                    channel.SuppressUsing = false;
            }
        }

        /// <summary>
        /// If no channel is left in use, all are used again.
        /// </summary>
        public void SuppressUsingCheck()
        {
            // TrueForAll is also true for an empty list, where the loop then changes nothing.
            if (UdpChannelList.TrueForAll(c => c.SuppressUsing))
            {
                foreach (UdpChannel channel in UdpChannelList)
                    channel.SuppressUsing = false;
            }
        }

        private void JoinMulticast()
        {
            IPAddress group;
            // A missing or unparsable group means no membership is added. Unicast and broadcast
            // datagrams are still received.
            if (string.IsNullOrEmpty(MulticastIpAddress) || !IPAddress.TryParse(MulticastIpAddress, out group))
                return;
            foreach (UdpChannel channel in UdpChannelList)
            {
                try
                {
                    // Membership is added per interface address. A join failing on one interface
                    // does not stop the joins on the others.
                    socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(group, ToAddress(channel.OwnIpAddress)));
                }
                catch (SocketException) { }
            }
        }

        private void BeginReceive(Socket parSocket)
        {
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            try
            {
                // If the socket was closed in between, the exceptions end the loop here quietly.
                parSocket.BeginReceiveFrom(receiveBuffer, 0, receiveBuffer.Length, SocketFlags.None, ref remote, OnReceive, parSocket);
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        private void OnReceive(IAsyncResult ar)
        {
            Socket receiveSocket = (Socket)ar.AsyncState;
            EndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            byte[] data = null;
            try
            {
                // EndReceiveFrom fills remote with the sender and returns the datagram length.
                int count = receiveSocket.EndReceiveFrom(ar, ref remote);
                data = new byte[count];
                Array.Copy(receiveBuffer, data, count);
            }
            catch (ObjectDisposedException)
            {
                // The socket was closed, so no further receive is started.
                return;
            }
            catch (SocketException)
            {
                // e.g. ICMP port unreachable of an earlier send: go on receiving
            }

            // data stays null after a SocketException. Nothing is reported, but the loop still
            // goes on below.
            if (data != null)
            {
                IPEndPoint source = (IPEndPoint)remote;
                UdpChannel channel = GetChannel(ToNumber(source.Address));
                // Copying the delegate to a local keeps Terminate from setting it to null between
                // the check and the call.
                UdpReceiveEventHandler handler = OnUdpReceiveEventHandler;
                if (handler != null && channel != null)
                {
                    try { handler(channel, source.Address.ToString(), (ushort)source.Port, data); }
                    catch { }
                }
            }

            // Only the socket of the current Start keeps receiving. After Stop or a restart, the
            // old socket's loop ends here.
            if (receiveSocket == socket)
                BeginReceive(receiveSocket);
        }

        private UdpChannel GetChannel(uint parSourceIpAddress)
        {
            // Channels are tried in this order: one whose own address is the sender (such as a
            // datagram sent from this host), then one whose subnet holds the sender, then the
            // first channel. The result is null only for an empty list.
            UdpChannel result = UdpChannelList.Find(c => c.OwnIpAddress == parSourceIpAddress);
            if (result == null)
                result = UdpChannelList.Find(c => c.IsInSubnet(parSourceIpAddress));
            if (result == null && UdpChannelList.Count > 0)
                result = UdpChannelList[0];
            return result;
        }
    }
}
