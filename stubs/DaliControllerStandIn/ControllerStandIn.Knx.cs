// Stands in for: the controller's KNX side (an IoT unit's KNX channel 11) as the program's remote BAOS
// search, test and debug forms (KnxBaosRemoteSearchHelper, KnxDebugForm) use it, [cmd, ...]:
// - start search 0A: a KNXnet/IP search request goes to 224.0.23.12:KnxSearchPort on the loopback interface;
//   each interface that answers is read over its BAOS object server (server items, datapoint descriptions
//   and texts) -> 0B [0 started / 1 already running]; search by IP address 0E [ip4] (that interface on
//   KnxBaosPort) -> 0F [0]; state 0C -> 0D [running, interfaces, items u16, timeout u16, counter u16];
//   stop 10 -> 11 [0]. The result is the file DeviceSearch/KnxInterface.xml (read over file transfer, 14).
// - send value 15 [n, ip4, channel u16, size, value]: a BAOS SetDatapointValue to that interface -> 16 [1, 1 sent /
//   0 interface unknown]; monitor 1B [on] -> 1B [on]. While the monitor is on, the interface's values
//   (GetDatapointValue) follow the reply as 19 [0, ip4, count, (channel u16, size, value u16)...].
// - REST GET service/knx: {doConnection, connect, ipAddress} of the first interface found.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DaliControllerStandIn
{
    public partial class ControllerStandIn
    {
        public int KnxBaosPort = 12004, KnxSearchPort = 3671;
        class KnxInterface { public string Ip, Title = ""; public int Port; public byte[] Serial = new byte[6]; public int Manufacturer, Application; public List<byte[]> Items = new List<byte[]>(); public Dictionary<int, string> Texts = new Dictionary<int, string>(); }
        readonly List<KnxInterface> knxInterfaces = new List<KnxInterface>();
        bool knxSearching, knxMonitor;

        void KnxPacket(byte[] p, List<byte[]> replies)
        {
            switch (p[1])
            {
                case 0x0A:
                case 0x0E:
                    {
                        string ip = p[1] == 0x0E ? p[2] + "." + p[3] + "." + p[4] + "." + p[5] : null;
                        bool start = !knxSearching;
                        if (start) { knxSearching = true; knxInterfaces.Clear(); Thread(() => KnxSearch(ip), "knx search"); }
                        replies.Add(Packet(11, (byte)(p[1] + 1), start ? (byte)0 : (byte)1));
                        return;
                    }
                case 0x0C:
                    {
                        int items = 0;
                        foreach (KnxInterface k in knxInterfaces) items += k.Items.Count;
                        replies.Add(Packet(11, 0x0D, (byte)(knxSearching ? 1 : 0), (byte)knxInterfaces.Count, (byte)items, (byte)(items >> 8), 2, 0, 0, 0));
                        return;
                    }
                case 0x10: knxSearching = false; replies.Add(Packet(11, 0x11, 0)); return;
                case 0x15:
                    {
                        string ip = p[3] + "." + p[4] + "." + p[5] + "." + p[6];
                        KnxInterface k = knxInterfaces.Find(x => x.Ip == ip);
                        byte[] value = p[9] == 1 ? new[] { p[10] } : new[] { p[11], p[10] };
                        bool sent = k != null && BaosCall(k, 0x06, p[7] | (p[8] << 8), 1, Concat(new byte[] { p[8], p[7], 0x03, (byte)value.Length }, value)) != null;
                        replies.Add(Packet(11, 0x16, 1, (byte)(sent ? 1 : 0)));
                        if (sent && knxMonitor) KnxValues(k, replies);
                        return;
                    }
                case 0x1B:
                    knxMonitor = p[2] != 0;
                    replies.Add(Packet(11, 0x1B, p[2]));
                    if (knxMonitor) foreach (KnxInterface k in knxInterfaces) KnxValues(k, replies);
                    return;
            }
            Say("KNX command " + p[1] + " not played");
        }

        // REST service/knx: the unit's link to the first interface it found (its BAOS server answers or not)
        object KnxState()
        {
            KnxInterface k = knxInterfaces.Count > 0 ? knxInterfaces[0] : null;
            return Obj("doConnection", k != null, "connect", k != null && BaosCall(k, 0x01, 1, 20, new byte[0]) != null, "ipAddress", k != null ? k.Ip : "");
        }

        // the values of an interface's datapoints (GetDatapointValue), 18 to a packet
        void KnxValues(KnxInterface k, List<byte[]> replies)
        {
            byte[] f = BaosCall(k, 0x05, 1, 1000, new byte[0]);
            if (f == null) return;
            List<byte> d = new List<byte>();
            byte[] ip = IPAddress.Parse(k.Ip).GetAddressBytes();
            for (int i = 0, n = 0, o = 16, count = (f[14] << 8) | f[15]; i < count && o + 4 <= f.Length; i++, o += 4 + f[o + 3])
            {
                int len = f[o + 3];
                d.Add(f[o + 1]); d.Add(f[o]); d.Add((byte)len); d.Add(f[o + 4 + (len > 1 ? 1 : 0)]); d.Add(len > 1 ? f[o + 4] : (byte)0);
                if (++n == 18 || i == count - 1)
                {
                    replies.Add(Packet(11, Concat(new byte[] { 0x19, 0, ip[0], ip[1], ip[2], ip[3], (byte)n }, d.ToArray())));
                    d.Clear(); n = 0;
                }
            }
        }

        void KnxSearch(string ip)
        {
            List<KnxInterface> found = new List<KnxInterface>();
            if (ip != null) found.Add(new KnxInterface { Ip = ip, Port = KnxBaosPort });
            else
                try
                {
                    using (UdpClient u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    {
                        IPEndPoint own = (IPEndPoint)u.Client.LocalEndPoint;
                        u.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
                        byte[] q = { 0x06, 0x10, 0x02, 0x01, 0x00, 0x0E, 0x08, 0x01, 127, 0, 0, 1, (byte)(own.Port >> 8), (byte)own.Port };
                        u.Send(q, q.Length, new IPEndPoint(IPAddress.Parse("224.0.23.12"), KnxSearchPort));
                        u.Client.ReceiveTimeout = 2000;
                        while (true)
                        {
                            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                            byte[] r = u.Receive(ref from);
                            if (r.Length < 68 || r[2] != 0x02 || r[3] != 0x02) continue;
                            string a = r[8] + "." + r[9] + "." + r[10] + "." + r[11];
                            int port = (r[12] << 8) | r[13];
                            if (!found.Exists(x => x.Ip == a && x.Port == port)) found.Add(new KnxInterface { Ip = a, Port = port, Title = Encoding.GetEncoding(28591).GetString(r, 38, 30).TrimEnd('\0') });
                        }
                    }
                }
                catch (SocketException) { }                             // the answers end with the receive timeout
            foreach (KnxInterface k in found) KnxRead(k);
            lock (sync)
            {
                knxInterfaces.AddRange(found.FindAll(k => k.Items.Count > 0));
                Files["DeviceSearch/KnxInterface.xml"] = Encoding.UTF8.GetBytes(KnxInterfaceXml());
                knxSearching = false;
            }
            Say("KNX search: " + knxInterfaces.Count + " interface(s)");
        }

        // server items (4 manufacturer, 6 application, 8 serial), datapoint descriptions and their texts
        void KnxRead(KnxInterface k)
        {
            byte[] f = BaosCall(k, 0x01, 1, 20, new byte[0]);
            if (f == null) return;
            for (int i = 0, o = 16, count = (f[14] << 8) | f[15]; i < count && o + 3 <= f.Length; i++, o += 3 + f[o + 2])
            {
                int id = (f[o] << 8) | f[o + 1], v = f[o + 2] > 1 ? (f[o + 3] << 8) | f[o + 4] : 0;
                if (id == 4) k.Manufacturer = v; else if (id == 6) k.Application = v; else if (id == 8) Array.Copy(f, o + 3, k.Serial, 0, 6);
            }
            f = BaosCall(k, 0x03, 1, 1000, new byte[0]);
            if (f == null) return;
            for (int i = 0, o = 16, count = (f[14] << 8) | f[15]; i < count && o + 5 <= f.Length; i++, o += 5)
            {
                k.Items.Add(new[] { f[o], f[o + 1], f[o + 2], f[o + 3], f[o + 4] });
                byte[] t = BaosCall(k, 0x04, (f[o] << 8) | f[o + 1], 1, new byte[0]);
                if (t != null && t.Length >= 18) k.Texts[(f[o] << 8) | f[o + 1]] = Encoding.GetEncoding(28591).GetString(t, 18, Math.Min((t[16] << 8) | t[17], t.Length - 18));
            }
        }

        // the file the program reads (KnxInterfaceDataList.ReadXml)
        string KnxInterfaceXml()
        {
            StringBuilder x = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<KnxInterfaceDataList Date=\"" + DateTime.Now.ToString("yyyy-MM-dd") + "\" Time=\"" + DateTime.Now.ToString("HH:mm:ss") + "\">\n");
            foreach (KnxInterface k in knxInterfaces)
            {
                ulong serial = 0;
                foreach (byte b in k.Serial) serial = (serial << 8) | b;
                x.Append("  <KnxInterfaceData Title=\"" + Escape(k.Title) + "\" IpAddress=\"" + k.Ip + "\" IpPort=\"" + k.Port + "\" SerialNumber=\"" + serial +
                    "\" ManufactorId=\"" + k.Manufacturer + "\" ApplicationId=\"" + k.Application + "\" FunctionGroupMode=\"false\">\n");
                foreach (byte[] i in k.Items)
                {
                    int id = (i[0] << 8) | i[1];
                    string text;
                    k.Texts.TryGetValue(id, out text);
                    x.Append("    <KnxInterfaceDataItem Channel=\"" + id + "\" Title=\"" + Escape(text ?? "") + "\" ValueType=\"" + i[2] + "\" ConfigFlags=\"" + i[3] + "\" DpType=\"" + i[4] + "\" Status=\"0\" />\n");
                }
                x.Append("  </KnxInterfaceData>\n");
            }
            return x.Append("</KnxInterfaceDataList>\n").ToString();
        }

        static string Escape(string s) { return System.Security.SecurityElement.Escape(s); }

        // one BAOS request on a connection of its own; the first frame back is the answer (null: none or an error)
        static byte[] BaosCall(KnxInterface k, byte service, int start, int count, byte[] data)
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    c.Connect(k.Ip, k.Port);
                    c.ReceiveTimeout = 2000;
                    int length = 16 + data.Length;
                    byte[] f = new byte[length];
                    new byte[] { 0x06, 0x20, 0xF0, 0x80, (byte)(length >> 8), (byte)length, 0x04, 0, 0, 0, 0xF0, service, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count }.CopyTo(f, 0);
                    data.CopyTo(f, 16);
                    NetworkStream s = c.GetStream();
                    s.Write(f, 0, f.Length);
                    byte[] head = new byte[6];
                    if (!ReadFull(s, head, 0)) return null;
                    byte[] r = new byte[(head[4] << 8) | head[5]];
                    head.CopyTo(r, 0);
                    if (!ReadFull(s, r, 6)) return null;
                    return r[11] == (service | 0x80) && (((r[14] << 8) | r[15]) > 0 || service == 0x06 && r[16] == 0) ? r : null;
                }
            }
            catch (Exception) { return null; }
        }

        static bool ReadFull(NetworkStream s, byte[] b, int got)
        {
            for (int n; got < b.Length; got += n) if ((n = s.Read(b, got, b.Length - got)) <= 0) return false;
            return true;
        }
    }
}
