// Stands in for: a KNX BAOS object server as the program's KnxBaos/BaosFrameHelper speak to it,
// on 127.0.0.1 only:
// - TCP: frames 06 20 F0 80 <len16> 04 00 00 00 F0 <service> <start16> <count16> <data>; every
//   reply is one write of one frame. Services: 01 GetServerItem (4 manufacturer, 6 application,
//   8 serial), 03 GetDatapointDescription, 04 GetDescriptionString, 05 GetDatapointValue,
//   06 SetDatapointValue (stored; answered by 86 and a C1 value indication), 07 GetParameterByte.
//   Error replies carry count 0 and the error code (6 no item in range, 7 bad index).
// - UDP: a KNXnet/IP SEARCH_REQUEST is answered with the 84-byte SEARCH_RESPONSE carrying
//   127.0.0.1 and the TCP port.
// Tests can run it in-process: new BaosStandIn { TcpPort = 0, SearchPort = 0 }.Start(), Stop().
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace KnxBaosStandIn
{
    public class Datapoint
    {
        public byte ValueType, ConfigFlags = 0x57, DpType, State = 0x10;
        public byte[] Value;
        public string Description;
    }

    public class BaosStandIn
    {
        public int TcpPort = 12004, SearchPort = 3671, DatapointCount = 10;
        public string Name = "BAOS StandIn";
        public ushort Manufacturer = 0x00C5, Application = 0x0700;
        public byte[] Serial = { 0x00, 0xC5, 0x01, 0x02, 0x03, 0x04 };
        public byte[] Parameters = new byte[1000];
        public SortedDictionary<int, Datapoint> Datapoints = new SortedDictionary<int, Datapoint>();
        public TextWriter Log;
        readonly object sync = new object();
        TcpListener tcp;
        UdpClient udp, multicast;
        volatile bool running;
        readonly List<Socket> clients = new List<Socket>();

        public void Start()
        {
            running = true;
            if (Datapoints.Count == 0)
                for (int i = 1; i <= DatapointCount; i++)
                    Datapoints[i] = new Datapoint { ValueType = (byte)(i % 2 == 1 ? 0 : 7), DpType = (byte)(i % 2 == 1 ? 1 : 5), Value = new byte[1], Description = "Datapoint " + i };
            tcp = new TcpListener(IPAddress.Loopback, TcpPort);
            tcp.Start();
            TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            Run(AcceptLoop, "tcp");
            if (SearchPort >= 0)
            {
                udp = new UdpClient();
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(IPAddress.Loopback, SearchPort));
                SearchPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                Run(() => SearchLoop(udp), "udp");
                try
                {
                    multicast = new UdpClient();
                    multicast.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    multicast.Client.Bind(new IPEndPoint(IPAddress.Parse("224.0.23.12"), SearchPort));
                    multicast.JoinMulticastGroup(IPAddress.Parse("224.0.23.12"), IPAddress.Loopback);
                    Run(() => SearchLoop(multicast), "multicast");
                }
                catch (Exception ex) { Say("no multicast search: " + ex.Message); multicast = null; }
            }
            Say("BAOS TCP " + TcpPort + ", search UDP " + SearchPort + ", " + Datapoints.Count + " datapoints");
        }

        public void Stop()
        {
            running = false;
            try { tcp?.Stop(); } catch { }
            try { udp?.Close(); } catch { }
            try { multicast?.Close(); } catch { }
            lock (clients) { foreach (Socket s in clients) try { s.Close(); } catch { } clients.Clear(); }
        }

        static void Run(ThreadStart f, string name) { new Thread(f) { IsBackground = true, Name = "BaosStandIn-" + name }.Start(); }

        void Say(string s) { if (Log != null) lock (Log) Log.WriteLine(s); }

        void AcceptLoop()
        {
            while (running)
            {
                Socket s;
                try { s = tcp.AcceptSocket(); } catch { return; }
                s.NoDelay = true;
                lock (clients) clients.Add(s);
                Run(() => ClientLoop(s), "client");
            }
        }

        static bool ReadAll(Socket s, byte[] b, int offset, int count)
        {
            while (count > 0)
            {
                int n = s.Receive(b, offset, count, SocketFlags.None);
                if (n <= 0) return false;
                offset += n; count -= n;
            }
            return true;
        }

        void ClientLoop(Socket s)
        {
            try
            {
                byte[] head = new byte[6];
                while (running && ReadAll(s, head, 0, 6))
                {
                    int length = (head[4] << 8) | head[5];
                    if (length < 16) return;
                    byte[] frame = new byte[length];
                    head.CopyTo(frame, 0);
                    if (!ReadAll(s, frame, 6, length - 6)) return;
                    List<byte[]> replies = new List<byte[]>();
                    lock (sync) Handle(frame, replies);
                    foreach (byte[] r in replies) { s.Send(r); Thread.Sleep(50); }   // one frame per read on the other side
                }
            }
            catch { }
            finally { lock (clients) clients.Remove(s); try { s.Close(); } catch { } }
        }

        static byte[] Frame(byte service, int start, int count, List<byte> data)
        {
            int length = 16 + data.Count;
            byte[] f = new byte[length];
            f[0] = 0x06; f[1] = 0x20; f[2] = 0xF0; f[3] = 0x80; f[4] = (byte)(length >> 8); f[5] = (byte)length;
            f[6] = 0x04; f[10] = 0xF0; f[11] = service;
            f[12] = (byte)(start >> 8); f[13] = (byte)start; f[14] = (byte)(count >> 8); f[15] = (byte)count;
            data.CopyTo(f, 16);
            return f;
        }

        static byte[] Error(byte service, int start, byte code) { return Frame(service, start, 0, new List<byte> { code }); }

        static void U16(List<byte> d, int v) { d.Add((byte)(v >> 8)); d.Add((byte)v); }

        /// <summary>Handles one frame of the program and collects the replies (for tests too).</summary>
        public void Handle(byte[] f, List<byte[]> replies)
        {
            if (f[10] != 0xF0) return;
            byte service = f[11], reply = (byte)(service | 0x80);
            int start = (f[12] << 8) | f[13], count = (f[14] << 8) | f[15];
            List<byte> d = new List<byte>();
            int n = 0;
            switch (service)
            {
                case 0x01:
                    for (int id = start; id < start + count; id++)
                    {
                        // Answers only items 4, 6 and 8 and skips other IDs without an error, so a
                        // request for items 1 to 10 gets three items. A BAOS device also has items
                        // such as hardware type and firmware version under other IDs.
                        byte[] v = id == 4 ? new[] { (byte)(Manufacturer >> 8), (byte)Manufacturer } : id == 6 ? new[] { (byte)(Application >> 8), (byte)Application } : id == 8 ? Serial : null;
                        if (v == null) continue;
                        U16(d, id); d.Add((byte)v.Length); d.AddRange(v); n++;
                    }
                    break;
                case 0x03:
                    foreach (var kv in Datapoints)
                    {
                        if (kv.Key < start || kv.Key >= start + count) continue;
                        U16(d, kv.Key); d.Add(kv.Value.ValueType); d.Add(kv.Value.ConfigFlags); d.Add(kv.Value.DpType); n++;
                    }
                    break;
                case 0x04:
                    for (int id = start; id < start + count; id++)
                    {
                        Datapoint p;
                        byte[] text = Datapoints.TryGetValue(id, out p) ? Encoding.GetEncoding(28591).GetBytes(p.Description) : new byte[0];
                        U16(d, text.Length); d.AddRange(text); n++;
                    }
                    if (!Datapoints.ContainsKey(start)) n = 0;
                    break;
                case 0x05:
                    foreach (var kv in Datapoints)
                    {
                        if (kv.Key < start || kv.Key >= start + count) continue;
                        U16(d, kv.Key); d.Add(kv.Value.State); d.Add((byte)kv.Value.Value.Length); d.AddRange(kv.Value.Value); n++;
                    }
                    break;
                case 0x06:
                    {
                        List<byte> ind = new List<byte>();
                        int off = 16, changed = 0;
                        for (int i = 0; i < count && off + 4 <= f.Length; i++)
                        {
                            int id = (f[off] << 8) | f[off + 1];
                            byte command = f[off + 2], len = f[off + 3];
                            Datapoint p;
                            if (!Datapoints.TryGetValue(id, out p) || off + 4 + len > f.Length) { replies.Add(Error(reply, start, 7)); return; }
                            // Only commands 1 and 3 (low bits) store the value, and nothing is
                            // ever sent to a KNX bus. Commands that on a BAOS device send a
                            // telegram or read the value from the bus (2, 4) leave the datapoint
                            // as it is here.
                            if ((command & 0x0F) == 1 || (command & 0x0F) == 3) { p.Value = new byte[len]; Array.Copy(f, off + 4, p.Value, 0, len); }
                            U16(ind, id); ind.Add(p.State); ind.Add((byte)p.Value.Length); ind.AddRange(p.Value); changed++;
                            off += 4 + len;
                        }
                        replies.Add(Frame(reply, start, 0, new List<byte> { 0 }));
                        replies.Add(Frame(0xC1, start, changed, ind));
                        return;
                    }
                case 0x07:
                    if (start < 1 || start + count - 1 > Parameters.Length) { replies.Add(Error(reply, start, 7)); return; }
                    for (int i = 0; i < count; i++) d.Add(Parameters[start - 1 + i]);
                    n = count;
                    break;
                default:
                    replies.Add(Error(reply, start, 2));
                    return;
            }
            replies.Add(n == 0 ? Error(reply, start, 6) : Frame(reply, start, n, d));
        }

        /// <summary>The 84-byte KNXnet/IP SEARCH_RESPONSE the program's search form parses.</summary>
        public byte[] SearchResponse()
        {
            byte[] r = new byte[84];
            byte[] head = { 0x06, 0x10, 0x02, 0x02, 0x00, 0x54, 0x08, 0x01, 127, 0, 0, 1, (byte)(TcpPort >> 8), (byte)TcpPort, 0x36, 0x01, 0x02, 0x00, 0x11, 0xFF, 0, 0 };
            head.CopyTo(r, 0);
            Serial.CopyTo(r, 22);
            new byte[] { 224, 0, 23, 12 }.CopyTo(r, 28);
            Serial.CopyTo(r, 32);                                                // MAC: the serial stands for it
            byte[] name = Encoding.GetEncoding(28591).GetBytes(Name);
            Array.Copy(name, 0, r, 38, Math.Min(29, name.Length));
            new byte[] { 0x08, 0x02, 0x02, 0x01, 0x03, 0x01, 0x04, 0x01, 0x08, 0xFE, 0x00, 0xC5, 0x01, 0x04, 0xF0, 0x20 }.CopyTo(r, 68);
            return r;
        }

        void SearchLoop(UdpClient u)
        {
            while (running)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] q = u.Receive(ref from);
                    if (q.Length < 14 || q[0] != 0x06 || q[1] != 0x10 || q[2] != 0x02 || q[3] != 0x01) continue;
                    byte[] r = SearchResponse();
                    // Replies to the address the request came from, always through the loopback
                    // socket, even for a request that arrived on the multicast socket. A KNXnet/IP
                    // server sends its SEARCH_RESPONSE to the discovery endpoint named inside the
                    // request.
                    udp.Send(r, r.Length, from);
                }
                catch { if (!running) return; }
            }
        }
    }
}
