// Stands in for: one LAN DALI controller as the program's adapter code speaks to it, on 127.0.0.1 only:
// - TCP: packets of 100 bytes, byte 0 the channel (ping, option, DALI event, DALI sequence, clock,
//   disk, configuration, LAN code, IoT debug, lamp localisation, firmware update; an IoT unit's device info,
//   device manager and file transfer in ControllerStandIn.IotChannels.cs, KNX in ControllerStandIn.Knx.cs), plain or TLS; every reply is one 100-byte write.
// - UDP text discovery: "<host> Show ..." is answered with the "<name> Exist <gtinHex> <serial>
//   <ipHex> <tcpPortHex> <udpPortHex> <debug> <fwHex>" line the program's parser reads; "<host> GetCml <start> ..."
//   with the unit's description in chunks ("<name> cml <start> <length> <bytes>", length 0 at the end): the
//   UdpXmlDescription block of the uploaded configuration, a bare <CDD N Gt S/> while none holds one; the LAN
//   multicast check (CheckMcA, CheckMcB) in ControllerStandIn.Multicast.cs.
// - plain HTTP GET /api/bmsapi/application-controller/info (the search by IP address).
// - REST over HTTPS/HTTP (ControllerStandIn.Rest.cs), virtual wiring JSON (ControllerStandIn.VirtualWiring.cs).
// Behind it one simulated DALI bus per port (DaliBus.cs). Tests can run it in-process:
// new ControllerStandIn { TcpPort = 0, ... }.Start(), read the chosen ports, Stop().
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Threading;

namespace DaliControllerStandIn
{
    public partial class ControllerStandIn
    {
        public const int PackageSize = 100;
        public int TcpPort = 27005, UdpPort = 3416, HttpPort = 80;
        public IPAddress ListenAddress = IPAddress.Loopback;     // --ip: another loopback address (127.0.0.2) for a second unit beside the first
        public string Gtin = "4008321710871";               // an accepted GTIN (4 port unit, plain TCP)
        public ulong Serial;
        public string Title = "StandIn";
        public int VersionMajor = 3, VersionMinor = 12;
        public ulong Features;
        public int HardwareId = 7, ProductId = 2;           // told with the version: a 4-port unit with RTC, product "professional"
        public int PortCount = 4;
        public Dictionary<int, DaliBus> Buses = new Dictionary<int, DaliBus>();
        public TextWriter Log;

        // state that the program sets and reads back
        readonly Dictionary<int, byte[]> options = new Dictionary<int, byte[]>();
        public byte[] Configuration = new byte[0];
        public Dictionary<int, int> Persistent = new Dictionary<int, int>();
        public uint ConfigurationMemory = 0x20000;   // the size query of the configuration channel answers the memory, not the stored length
        public byte[] Disk = new byte[0x10000];
        TimeSpan clockOffset = TimeSpan.Zero;
        byte spy;                                               // TypeDaliEventType: 71 SpyOn, 72 SpyOff, 73 SpyOnlySignal
        bool supplyOn = true, playing = true;
        string configPassword = "";
        public string LanPassword = "";                         // --lan-password
        readonly object sync = new object();

        TcpListener tcp, http;
        UdpClient udp, udpBroadcast;
        volatile bool running;
        readonly List<Socket> clients = new List<Socket>();
        readonly DateTime start = DateTime.Now;

        public ControllerStandIn()
        {
            Serial = 0x0000A10000000000UL | (uint)new Random().Next(0x1000000);
            spy = 72;
        }

        public string SerialText { get { return Serial.ToString("X16"); } }

        // The serial a unit names in discovery and info: an IoT (2 port) unit gives the lower 32 bits (8 hex digits),
        // as the program keeps them from its device info; the whole 64 bits are its daliSerial.
        public string UnitSerialText { get { return Array.IndexOf(new[] { "4062172114189", "4052899627079", "4058075841888", "6977078993692" }, Gtin) < 0 ? SerialText : (Serial & 0xFFFFFFFF).ToString("X8"); } }

        public DaliBus Bus(int port)
        {
            DaliBus bus;
            if (!Buses.TryGetValue(port, out bus)) Buses[port] = bus = new DaliBus();
            return bus;
        }

        #region start / stop

        public void Start()
        {
            running = true;
            SetOption(0, Latin1(Title));
            SetOption(1, new byte[] { 0 });
            SetOption(2, ListenAddress.GetAddressBytes());
            SetOption(3, new byte[] { 255, 0, 0, 0 });
            SetOption(4, new byte[] { 0, 0, 0, 0 });
            SetOption(13, new byte[] { 0 });
            SetOption(15, new byte[] { 224, 1, 1, 1 });
            SetOption(17, new byte[] { 0xFF });
            tcp = new TcpListener(ListenAddress, TcpPort);
            tcp.Start();
            TcpPort = ((IPEndPoint)tcp.LocalEndpoint).Port;
            SetOption(8, new byte[] { (byte)UdpPortOrZero(), (byte)(UdpPortOrZero() >> 8) });
            SetOption(16, new byte[] { (byte)TcpPort, (byte)(TcpPort >> 8) });
            Thread(AcceptLoop, "tcp");
            if (UdpPort >= 0)
            {
                udp = new UdpClient(new IPEndPoint(ListenAddress, UdpPort));
                UdpPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                SetOption(8, new byte[] { (byte)UdpPort, (byte)(UdpPort >> 8) });
                // the program's search goes to each interface's broadcast address (127.255.255.255 here); a second
                // unit (--ip) binds it too, so each takes the address for reuse and each gets the search
                udpBroadcast = new UdpClient();
                udpBroadcast.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udpBroadcast.Client.Bind(new IPEndPoint(IPAddress.Parse("127.255.255.255"), UdpPort));
                Thread(() => UdpLoop(udp), "udp");
                Thread(() => UdpLoop(udpBroadcast), "udp broadcast");
                StartMulticast();
            }
            if (HttpPort >= 0)
            {
                http = new TcpListener(ListenAddress, HttpPort);
                http.Start();
                HttpPort = ((IPEndPoint)http.LocalEndpoint).Port;
                Thread(HttpLoop, "http");
            }
            StartRest();
            StartVirtualWiring();
            StartMdns();
            Say("TCP " + TcpPort + ", UDP " + UdpPort + ", HTTP " + HttpPort + ", serial " + SerialText + ", GTIN " + Gtin);
        }

        int UdpPortOrZero() { return UdpPort < 0 ? 0 : UdpPort; }

        public void Stop()
        {
            running = false;
            try { tcp?.Stop(); } catch { }
            try { http?.Stop(); } catch { }
            try { udp?.Close(); udpBroadcast?.Close(); multicast?.Close(); } catch { }
            foreach (TcpListener l in restListeners) try { l.Stop(); } catch { }
            StopMdns();
            lock (clients) { foreach (Socket s in clients) try { s.Close(); } catch { } clients.Clear(); }
        }

        static void Thread(ThreadStart f, string name)
        {
            new Thread(f) { IsBackground = true, Name = "StandIn-" + name }.Start();
        }

        void Say(string s)
        {
            if (Log != null) lock (Log) Log.WriteLine(s);
            lock (sync)                                         // the unit's own log file, for the file download
            {
                byte[] old, line = Encoding.UTF8.GetBytes(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + s + "\n");
                Files["Log/controller.log"] = Files.TryGetValue("Log/controller.log", out old) ? Concat(old, line) : line;
            }
        }

        static byte[] Latin1(string s)
        {
            byte[] b = new byte[s.Length + 1];
            for (int i = 0; i < s.Length; i++) b[i] = (byte)s[i];
            return b;
        }

        void SetOption(int id, byte[] value) { lock (sync) options[id] = value; }

        #endregion

        #region TCP packets

        void AcceptLoop()
        {
            while (running)
            {
                Socket s;
                try { s = tcp.AcceptSocket(); } catch { return; }
                s.NoDelay = true;
                lock (clients) clients.Add(s);
                Thread(() => ClientLoop(s), "client");
            }
        }

        void ClientLoop(Socket s)
        {
            byte[] buffer = new byte[PackageSize];
            try
            {
                bool tls;                                           // an IoT unit's program side talks TLS here
                Stream st = OpenStream(s, out tls);
                while (running)
                {
                    int got = 0;
                    while (got < PackageSize)
                    {
                        int n = st.Read(buffer, got, PackageSize - got);
                        if (n <= 0) return;
                        got += n;
                    }
                    List<byte[]> replies = new List<byte[]>();
                    lock (sync) Handle((byte[])buffer.Clone(), replies);
                    foreach (byte[] r in replies) st.Write(r, 0, r.Length);
                }
            }
            catch { }
            finally { lock (clients) { clients.Remove(s); if (clients.Count == 0) lanEnabled = false; } try { s.Close(); } catch { } }
        }

        static byte[] Packet(byte channel, params byte[] payload)
        {
            byte[] p = new byte[PackageSize];
            p[0] = channel;
            Array.Copy(payload, 0, p, 1, Math.Min(payload.Length, PackageSize - 1));
            return p;
        }

        /// <summary>Handles one packet from the program and collects the replies (for tests too).</summary>
        public void Handle(byte[] p, List<byte[]> replies)
        {
            switch (p[0])
            {
                case 254: replies.Add(Packet(254, p[1])); break;                              // ping
                case 0: DaliEventPacket(p, replies); break;
                case 2: ClockPacket(p, replies); break;
                case 3: UpdatePacket(p, replies); break;
                case 4: MemoryPacket(p, ref Disk, false, replies, 4); break;
                case 5: SequencePacket(p, replies); break;
                case 6: OptionPacket(p, replies); break;
                case 8: ConfigurationPacket(p, replies); break;
                case 10: LanCodePacket(p, replies); break;
                case 24: DebugPacket(p, replies); break;
                case 25: LocalizationPacket(p, replies); break;
                case 11: KnxPacket(p, replies); break;
                case 14: FileTransferPacket(p, replies); break;
                case 26: DeviceManagerPacket(p, replies); break;
                case 27: DeviceInfoPacket(p, replies); break;
                default: Say("channel " + p[0] + " not played"); break;
            }
        }

        // Debug channel of an IoT unit, [cmd, seq, slot]: server state (1) lists the program's open adapter
        // connections (online, id = slot), client state (3) the virtual wiring links the program wrote (the
        // stand-in keeps no link to them: offline, error 0), connection close (5) drops the adapter
        // connection with that id. Reply: [cmd+1, seq, count, slot, ..., IPv4, name length, name].
        void DebugPacket(byte[] p, List<byte[]> replies)
        {
            if (p[1] == 5)
            {
                lock (clients) if (p[3] < clients.Count) clients[p[3]].Close();
                return;
            }
            if (p[1] != 1 && p[1] != 3) { Say("debug command " + p[1] + " not played"); return; }
            byte[] r = new byte[PackageSize - 1];
            r[0] = (byte)(p[1] + 1); r[1] = p[2]; r[3] = p[3];
            string ip = null, name = "";
            if (p[1] == 1)
                lock (clients)
                {
                    r[2] = (byte)clients.Count;
                    if (p[3] < clients.Count) { r[4] = p[3]; r[5] = 3; ip = ((IPEndPoint)clients[p[3]].RemoteEndPoint).Address.ToString(); }
                }
            else
            {
                r[2] = (byte)vwConnections.Count;
                Dictionary<string, object> c = p[3] < vwConnections.Count ? vwConnections[p[3]] as Dictionary<string, object> : null;
                object o;
                if (c != null) { r[4] = 1; ip = c.TryGetValue("ipAddress", out o) ? o as string : null; name = c.TryGetValue("title", out o) ? o as string ?? "" : ""; }
            }
            IPAddress a;
            if (ip != null && IPAddress.TryParse(ip, out a)) a.GetAddressBytes().CopyTo(r, 7);
            byte[] n = Encoding.UTF8.GetBytes(name);
            r[11] = (byte)Math.Min(n.Length, 63);
            Array.Copy(n, 0, r, 12, r[11]);
            replies.Add(Packet(24, r));
        }

        // Firmware channel: Info [0, size u32, major, minor] starts, each Data [1, index u32, 56 bytes] is
        // kept and echoed, Checksum [2] is answered with the sum of the bytes that arrived, StartUpdate [6]
        // takes the new version (the unit restarts: no answer).
        public byte[] Firmware = new byte[0];
        int firmwareSize;
        byte firmwareMajor, firmwareMinor;

        void UpdatePacket(byte[] p, List<byte[]> replies)
        {
            byte[] r = new byte[PackageSize - 1];
            Array.Copy(p, 1, r, 0, r.Length);
            switch (p[1])
            {
                case 0: firmwareSize = BitConverter.ToInt32(p, 2); firmwareMajor = p[6]; firmwareMinor = p[7]; Firmware = new byte[0]; break;
                case 1:
                    {
                        byte[] data = new byte[Math.Max(0, Math.Min(56, firmwareSize - Firmware.Length))];
                        Array.Copy(p, 6, data, 0, data.Length);
                        Firmware = Concat(Firmware, data);
                        break;
                    }
                case 2: { uint sum = 0; foreach (byte b in Firmware) sum += b; BitConverter.GetBytes(sum).CopyTo(r, 1); break; }
                case 6: VersionMajor = firmwareMajor; VersionMinor = firmwareMinor; Say("firmware " + Firmware.Length + " bytes, version " + VersionMajor + "." + VersionMinor); return;
                default: r = new byte[] { 3, 1 }; break;                                        // Error
            }
            replies.Add(Packet(3, r));
        }

        void OptionPacket(byte[] p, List<byte[]> replies)
        {
            int id = p[2] | (p[3] << 8);
            byte[] value;
            if (p[1] == 2)
            {
                value = new byte[PackageSize - 4];
                Array.Copy(p, 4, value, 0, value.Length);
                options[id] = value;
            }
            else if (!options.TryGetValue(id, out value)) value = new byte[0];
            byte[] reply = new byte[3 + value.Length];
            reply[0] = p[1]; reply[1] = p[2]; reply[2] = p[3];
            Array.Copy(value, 0, reply, 3, value.Length);
            replies.Add(Packet(6, reply));
        }

        void ClockPacket(byte[] p, List<byte[]> replies)
        {
            if (p[1] == 0)
            {
                try { clockOffset = new DateTime(2000 + p[8], p[7], p[6], p[4], p[3], p[2]) - DateTime.Now; } catch { }
            }
            DateTime t = DateTime.Now + clockOffset;
            int dow = ((int)t.DayOfWeek + 6) % 7;
            replies.Add(Packet(2, (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)dow, (byte)t.Day, (byte)t.Month, (byte)(t.Year - 2000), 0));
        }

        // [cmd 0 write / 1 read / 4 size][address u32][count u16][data] as disk and configuration use it
        void MemoryPacket(byte[] p, ref byte[] store, bool grow, List<byte[]> replies, byte channel)
        {
            uint address = BitConverter.ToUInt32(p, 2);
            int count = BitConverter.ToUInt16(p, 6);
            byte cmd = p[1];
            if (cmd == 4)
            {
                byte[] size = BitConverter.GetBytes(grow ? ConfigurationMemory : (uint)store.Length);
                replies.Add(Packet(channel, 3, size[0], size[1], size[2], size[3]));
                return;
            }
            if ((cmd != 0 && cmd != 1) || count > PackageSize - 8)
            {
                replies.Add(Packet(channel, 2, cmd));
                return;
            }
            if (address + count > store.Length)
            {
                if (!grow || cmd != 0) { replies.Add(Packet(channel, 2, 3)); return; }
                Array.Resize(ref store, (int)(address + count));
            }
            if (cmd == 0) Array.Copy(p, 8, store, address, count);
            byte[] r = new byte[7 + count];
            Array.Copy(p, 2, r, 1, 6);
            Array.Copy(store, address, r, 7, count);
            replies.Add(Packet(channel, r));
        }

        void ConfigurationPacket(byte[] p, List<byte[]> replies)
        {
            byte cmd = p[1];
            switch (cmd)
            {
                case 0:
                case 1:
                case 4:
                    if (cmd == 0 && BitConverter.ToUInt32(p, 2) == 0) Configuration = new byte[0];   // a new upload starts at 0
                    MemoryPacket(p, ref Configuration, true, replies, 8);
                    return;
                case 5:                                                                            // stop
                    if (configPassword.Length > 0 && Text(p, 2) != configPassword) { replies.Add(Packet(8, 2, 5)); return; }
                    playing = false; replies.Add(Packet(8, 5)); return;
                case 6: playing = true; Say("configuration " + Configuration.Length + " bytes, started"); replies.Add(Packet(8, 6)); return; // read and start
                case 0x12: playing = true; replies.Add(Packet(8, 0x12)); return;                   // go on
                case 11: replies.Add(Packet(8, Concat(new byte[] { 10 }, Latin1(guid)))); return; // query guid
                case 10: guid = Text(p, 2); replies.Add(Packet(8, 10)); return;
                case 0x11: replies.Add(Packet(8, 0x10, locked ? (byte)0 : (byte)1)); return;       // query lock
                case 0x10: locked = p[2] == 0; replies.Add(Packet(8, 0x10, p[2])); return;
                case 0x0d: replies.Add(Packet(8, 0x0c, configPassword.Length == 0 ? (byte)0 : (byte)1)); return;
                case 0x0e:
                    replies.Add(Packet(8, 0x0c, configPassword.Length == 0 ? (byte)0 : (Text(p, 2) == configPassword ? (byte)1 : (byte)2)));
                    return;
                case 0x0f:
                    if (configPassword.Length > 0 && Text(p, 2) != configPassword) { replies.Add(Packet(8, 0x0c, 2)); return; }
                    configPassword = Text(p, 18);
                    replies.Add(Packet(8, 0x0c, 3));                                               // changed (or removed)
                    return;
                case 20: case 21: case 22: replies.Add(Packet(8, (byte)(cmd == 20 ? 19 : cmd), (byte)(playing ? 1 : 0))); return; // play state
                case 24: replies.Add(Packet(8, 23, 1)); return;                                    // connection
                case 0x19: return;                                                                 // default light on: no reply
                case 7: Persistent[BitConverter.ToUInt16(p, 2)] = BitConverter.ToUInt16(p, 4); replies.Add(Packet(8, 7)); return; // persistent variable
            }
            replies.Add(Packet(8, 2, cmd));
        }
        string guid = "";
        bool locked;

        static byte[] Concat(byte[] a, byte[] b) { byte[] r = new byte[a.Length + b.Length]; a.CopyTo(r, 0); b.CopyTo(r, a.Length); return r; }

        static string Text(byte[] p, int offset)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = offset; i < p.Length && p[i] != 0; i++) sb.Append((char)p[i]);
            return sb.ToString();
        }

        // LAN password (channel 10): query 0x01, check 0x02 [16 bytes], set 0x03 [text, kept in plain]; the reply
        // [0, state, code u32] says 0 no password, 1 password and communication enabled, 2 password and communication
        // disabled (the program then asks for the LAN login). A check passes when its bytes are what the program
        // computes from the password kept here (LanPassword.CheckPassword): password[i] + head[i & 3] + key[i], head the
        // serial's lower 32 bits + 13864 + the code of the last reply (little endian), key the program's placeholder
        // key (16 zeros). Each reply gives a new code; when the last connection closes, communication is disabled again.
        void LanCodePacket(byte[] p, List<byte[]> replies)
        {
            if (p[1] == 0x03) LanPassword = Text(p, 2);
            if (p[1] == 0x02)
            {
                byte[] password = new byte[16], head = BitConverter.GetBytes((uint)Serial + 13864u + lanCode), key = new byte[16];
                if (LanPassword.Length <= 16) for (int i = 0; i < LanPassword.Length; i++) password[i] = (byte)LanPassword[i];
                lanEnabled = true;
                for (int i = 0; i < 16; i++) lanEnabled &= p[2 + i] == (byte)(password[i] + head[i & 3] + key[i]);
            }
            byte state = LanPassword.Length == 0 ? (byte)0 : (lanEnabled ? (byte)1 : (byte)2);
            lanCode = (uint)new Random().Next();
            replies.Add(Packet(10, 0, state, (byte)lanCode, (byte)(lanCode >> 8), (byte)(lanCode >> 16), (byte)(lanCode >> 24)));
        }
        uint lanCode;
        bool lanEnabled;

        // Lamp localisation (channel 25): [cmd, request id, mode (bit 7 auto restart), ...]; the
        // controller itself switches gear (1 off, 2 middle, 3 max, 4/9 blink) and answers cmd+1 with
        // the request id. Background 0x01 [port mask], single 0x05 [-, port, address], list 0x07
        // [-, count, port<<6|address ...]; recover/stop (0x0B/0x0F) give every gear its level back.
        void LocalizationPacket(byte[] p, List<byte[]> replies)
        {
            byte cmd = p[1], mode = (byte)(p[3] & 0x7F), flag = 0;
            switch (cmd)
            {
                case 0x01:
                    for (int port = 0; port < PortCount; port++)
                        if ((p[4] & (1 << port)) != 0) foreach (BusDevice d in Bus(port).Devices) Localise(d as ControlGear, mode);
                    break;
                case 0x05: Localise(GearAt(p[5], p[6]), mode); break;
                case 0x07: for (int k = 0; k < p[5] && 6 + k < PackageSize; k++) Localise(GearAt(p[6 + k] >> 6, p[6 + k] & 0x3F), mode); break;
                case 0x0B:
                case 0x0F:
                    foreach (DaliBus bus in Buses.Values)
                        foreach (BusDevice d in bus.Devices)
                        {
                            ControlGear g = d as ControlGear;
                            if (g == null || g.Localised < 0) continue;
                            g.Actual = (byte)g.Localised; g.Localised = -1; g.Blinking = false;
                        }
                    if (cmd == 0x0B && p[4] != 0) playing = true;
                    flag = (byte)(playing ? 1 : 0);
                    break;
            }
            replies.Add(Packet(25, (byte)(cmd + 1), p[2], flag));
        }

        ControlGear GearAt(int port, int address)
        {
            foreach (BusDevice d in Bus(port).Devices) if (d is ControlGear && d.Address == address) return (ControlGear)d;
            return null;
        }

        static void Localise(ControlGear g, byte mode)
        {
            if (g == null || mode == 0) return;
            if (g.Localised < 0) g.Localised = g.Actual;
            g.Blinking = mode == 4 || mode == 9;
            g.Actual = mode == 1 ? (byte)0 : (mode == 2 ? (byte)((g.Min + g.Max) / 2) : g.Max);
        }

        #endregion

        #region DALI events

        // Reply types (TypeDaliEventType) of the controller's own queries.
        static readonly Dictionary<byte, byte> queryAnswer = new Dictionary<byte, byte>
        {
            { 30, 31 },   // QueryPower -> PowerOn
            { 50, 51 },   // QueryVersion -> Version
            { 52, 53 },   // QuerySerial -> Serial
            { 55, 56 },   // QueryFeature -> Feature
            { 61, 62 },   // QueryGtin -> Gtin
            { 100, 101 }, // QueryLineVoltage -> LineVoltageOn
        };

        static byte[] Event(byte type, byte b0, byte b1, byte b2, byte flag, byte nr, byte bitSize, uint time, byte delta = 0)
        {
            return new byte[] { type, b0, b1, b2, flag, nr, bitSize, delta, (byte)time, (byte)(time >> 8), (byte)(time >> 16), (byte)(time >> 24) };
        }

        uint Ticks { get { return (uint)((DateTime.Now - start).TotalMilliseconds / 10); } }

        readonly Dictionary<int, System.Diagnostics.Stopwatch> lastFrame = new Dictionary<int, System.Diagnostics.Stopwatch>();

        // A frame's delta: the time since the previous frame on its port in Te (1/2400 s; the program pairs a repeat
        // within 244 Te), at least 1 (0 is no time), 255 when longer or the port's first frame.
        byte Delta(int port)
        {
            System.Diagnostics.Stopwatch since;
            byte delta = 255;
            if (lastFrame.TryGetValue(port, out since)) delta = (byte)Math.Max(1, Math.Min(255, Math.Ceiling(since.Elapsed.TotalMilliseconds * 2.4)));
            else lastFrame[port] = since = new System.Diagnostics.Stopwatch();
            since.Restart();
            return delta;
        }

        void DaliEventPacket(byte[] p, List<byte[]> replies)
        {
            byte type = p[1], nr = p[6], flag = p[5];
            byte port = (byte)(flag >> 4);
            byte portFlag = (byte)(port << 4);
            byte answer;
            if (queryAnswer.TryGetValue(type, out answer))
            {
                byte b0 = 0, b1 = 0, b2 = 0, bs = 0;
                uint time = 0;
                switch (type)
                {
                    case 50: b0 = (byte)VersionMinor; b1 = (byte)(VersionMinor >> 8); b2 = (byte)VersionMajor; bs = (byte)(VersionMajor >> 8); time = (uint)(HardwareId | (ProductId << 16)); break;
                    case 52: b0 = (byte)Serial; b1 = (byte)(Serial >> 8); b2 = (byte)(Serial >> 16); bs = (byte)(Serial >> 24); time = (uint)(Serial >> 32); break;
                    case 55: b0 = (byte)Features; b1 = (byte)(Features >> 8); b2 = (byte)(Features >> 16); bs = (byte)(Features >> 24); time = (uint)(Features >> 32); break;
                    case 61:
                        ulong g = ulong.Parse(Gtin);
                        b0 = (byte)g; b1 = (byte)(g >> 8); b2 = (byte)(g >> 16); bs = (byte)(g >> 24); time = (uint)(g >> 32) & 0xFFFF; break;
                }
                replies.Add(Packet(0, Event(answer, b0, b1, b2, portFlag, nr, bs, time)));
                return;
            }
            switch (type)
            {
                case 70: replies.Add(Packet(0, Event(spy, 0, 0, 0, portFlag, nr, 0, Ticks))); return;            // QuerySpy
                case 71: case 72: case 73: spy = type; replies.Add(Packet(0, Event(spy, 0, 0, 0, portFlag, nr, 0, Ticks))); return;
                case 80: replies.Add(Packet(0, Event(supplyOn ? (byte)82 : (byte)81, 0, 0, 0, portFlag, nr, 0, Ticks))); return; // QuerySupply
                case 81: case 82: supplyOn = type == 82; replies.Add(Packet(0, Event(type, 0, 0, 0, portFlag, nr, 0, Ticks))); return;
                case 5:                                                                                        // TwoByte
                case 7:                                                                                        // ThreeByte
                    {
                        int bits = type == 5 ? 16 : 24;
                        uint frame = bits == 16 ? (uint)((p[2] << 8) | p[3]) : (uint)((p[2] << 16) | (p[3] << 8) | p[4]);
                        bool twice = (flag & 2) != 0;
                        byte value = 0;
                        BusReply r = BusReply.None;
                        for (int k = 0; k < (twice ? 2 : 1); k++) r = Bus(port).Send(bits, frame, out value);
                        replies.Add(Packet(0, Event(type, p[2], p[3], p[4], (byte)(portFlag | 1 | (twice ? 2 : 0)), nr, (byte)bits, Ticks, Delta(port))));
                        if (r != BusReply.None || IsQuery(bits, frame))
                            replies.Add(Packet(0, Event(r == BusReply.Value ? (byte)2 : (r == BusReply.Collision ? (byte)4 : (byte)3), value, 0, 0, (byte)(portFlag | 1), nr, 8, Ticks, r == BusReply.None ? (byte)0 : Delta(port))));
                        return;
                    }
            }
            // anything else (LED test, timer reset, ...): confirm with the same type and number
            replies.Add(Packet(0, Event(type, p[2], p[3], p[4], portFlag, nr, 0, Ticks)));
        }

        static bool IsQuery(int bits, uint frame)
        {
            byte a = (byte)(frame >> (bits - 8));
            if (bits == 16)
            {
                byte b = (byte)frame;
                if ((a & 1) == 0 && a < 0xA0) return false;
                if (a >= 0xA0 && a <= 0xCF) return a == 0xA9 || a == 0xB9 || a == 0xBB || a == 0xC7;
                return b >= 144;
            }
            byte i = (byte)(frame >> 8), o = (byte)frame;
            if (a == 0xC1) return i == 0x03 || i == 0x09 || i == 0x0A || i == 0x20;
            if (a == 0xC5) return true;
            return (a & 1) == 1 && (i == 0xFE ? o >= 0x30 : o >= 0x80);
        }

        void Spy(byte port, byte type, byte b0, byte b1, byte b2, byte bits, List<byte[]> replies)
        {
            byte delta = Delta(port);
            if (spy != 71) return;
            replies.Add(Packet(0, Event(type, b0, b1, b2, (byte)((port << 4) | 1), 0, bits, Ticks, delta)));
        }

        /// <summary>An input change on the bus: a 103 instance sends its event frame in its event scheme
        /// (forwarded to the program unless the spy is off); a v0 coupler latches it for polling.</summary>
        public bool InstanceEvent(int port, int address, int instance, int info)
        {
            byte[] packet;
            lock (sync)
            {
                BusDevice dev = Bus(port).Devices.Find(d => d.Address == address && (d is InputDevice || d is V0Coupler));
                V0Coupler coupler = dev as V0Coupler;
                if (coupler != null && instance < coupler.Channels.Count)
                {
                    coupler.Input(instance, (byte)info);
                    // a channel in signal mode sends its signal frame itself: even address byte, channel (from 1), value
                    if (!coupler.SignalEnabled || coupler.Quiescent || !coupler.Channels[instance].Signal || spy == 72) return true;
                    packet = Packet(0, Event(7, (byte)(address << 1), (byte)(instance + 1), (byte)info, (byte)(port << 4), 0, 24, Ticks, Delta(port)));
                    Say("signal port " + port + " address " + address + " channel " + (instance + 1) + " value " + info);
                }
                else
                {
                InputDevice device = dev as InputDevice;
                if (device == null || instance >= device.Instances.Count || !device.Instances[instance].Enabled) return false;
                DeviceInstance inst = device.Instances[instance];
                int scheme = inst.EventScheme, group = 0;
                while (group < 32 && (device.DeviceGroups & (1u << group)) == 0) group++;
                if ((scheme == 1 || scheme == 2) && address == BusDevice.Mask || scheme == 3 && group == 32 || scheme == 4 && inst.PrimaryGroup > 31 || scheme > 4) scheme = 0;
                int[] high = { 0x80 | (inst.Type << 1), address << 1, address << 1, 0x80 | (group << 1), 0xC0 | (inst.PrimaryGroup << 1) };
                int mid = (scheme == 0 || scheme == 2 ? 0x80 | (instance << 2) : inst.Type << 2) | ((info >> 8) & 3);
                Say("event port " + port + " address " + address + " instance " + instance + " info " + info + " scheme " + scheme);
                if (spy == 72) return false;
                packet = Packet(0, Event(7, (byte)high[scheme], (byte)mid, (byte)info, (byte)(port << 4), 0, 24, Ticks, Delta(port)));
                }
            }
            lock (clients) foreach (Socket s in clients) try { s.Send(packet); } catch { }
            return true;
        }

        #endregion

        #region DALI sequences

        class PendingSequence { public byte nr; public List<byte[]> steps = new List<byte[]>(); }
        readonly Dictionary<byte, PendingSequence> pending = new Dictionary<byte, PendingSequence>();
        const byte FreeBuffers = 4;

        void SequencePacket(byte[] p, List<byte[]> replies)
        {
            byte type = p[1], port = p[2];
            switch (type)
            {
                case 0x04: pending.Remove(port); replies.Add(Packet(5, 0x87, port)); return;        // Abort -> AbortOk
                case 0x06: replies.Add(Packet(5, 0x89, port, FreeBuffers)); return;                // QueryFreeBufferSize
                case 0xFF: break;                                                                  // Data
                default: return;
            }
            byte p0 = p[3], p1 = p[4], count = p[5], index = p[6];
            PendingSequence seq;
            if (index == 0 || !pending.TryGetValue(port, out seq))
            {
                seq = new PendingSequence { nr = p0 };
                pending[port] = seq;
                if ((p1 & 0x80) == 0) replies.Add(Packet(5, 0x81, port, p0));                     // Start_Ok
            }
            else if ((p1 & 0x80) == 0) replies.Add(Packet(5, 0x83, port, index));                 // Data_Ack
            for (int k = 0; k < count && 7 + 4 * k + 3 < PackageSize; k++)
                seq.steps.Add(new[] { p[7 + 4 * k], p[8 + 4 * k], p[9 + 4 * k], p[10 + 4 * k] });
            if ((p1 & 0x80) == 0) return;
            pending.Remove(port);
            byte[] answers = new byte[2 * seq.steps.Count];
            List<byte[]> spyEvents = new List<byte[]>();
            for (int k = 0; k < seq.steps.Count; k++)
            {
                byte[] s = seq.steps[k];
                int bits = s[0] & 0x1F;
                if (s[0] == 0x11 && (s[3] & 0x80) == 0) bits = 16;                                 // frame without vendor bit
                if (bits != 16 && bits != 24) { answers[2 * k] = 3; continue; }
                uint frame = bits == 16 ? (uint)((s[1] << 8) | s[2]) : (uint)((s[1] << 16) | (s[2] << 8) | s[3]);
                byte value;
                BusReply r = Bus(port).Send(bits, frame, out value);
                Spy(port, bits == 16 ? (byte)5 : (byte)7, s[1], s[2], bits == 16 ? (byte)0 : s[3], (byte)bits, spyEvents);
                answers[2 * k] = r == BusReply.Value ? (byte)2 : (r == BusReply.Collision ? (byte)4 : (byte)3);
                answers[2 * k + 1] = value;
                if (r != BusReply.None) Spy(port, r == BusReply.Value ? (byte)2 : (byte)4, value, 0, 0, 8, spyEvents);
            }
            replies.AddRange(spyEvents);
            replies.Add(Packet(5, 0x84, port, seq.nr, 1, FreeBuffers));                             // Finish
            replies.Add(Packet(5, Concat(new byte[] { 0x88, port, (byte)seq.steps.Count, 0, FreeBuffers, 0 }, answers))); // AnswerBlock
        }

        #endregion

        #region UDP discovery and HTTP info

        // the unit's address as the UDP texts carry it (8 hex digits)
        string ListenAddressHex { get { return BitConverter.ToString(ListenAddress.GetAddressBytes()).Replace("-", ""); } }

        public string ExistLine()
        {
            string fw = ((VersionMajor & 0xFF) << 24 | (VersionMinor & 0xFF) << 16).ToString("X8");
            return Title + " Exist " + ulong.Parse(Gtin).ToString("X") + " " + UnitSerialText + " " + ListenAddressHex + " "
                + TcpPort.ToString("X") + " " + UdpPortOrZero().ToString("X") + " 0 " + fw;
        }

        void UdpLoop(UdpClient receiver)
        {
            while (running)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = receiver.Receive(ref from);
                    string text = Encoding.UTF8.GetString(data).TrimEnd('\0');
                    string[] words = text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length >= 2 && string.Compare(words[1], "show", true) == 0)
                    {
                        byte[] answer = Encoding.UTF8.GetBytes(ExistLine());
                        udp.Send(answer, answer.Length, from);
                    }
                    else if (words.Length >= 3 && string.Compare(words[1], "getcml", true) == 0)
                    {
                        // the unit's description in chunks ("<name> cml <start> <length> <bytes>"), a zero length ends it
                        byte[] d = UploadedDescription() ?? Encoding.UTF8.GetBytes("<CDD N=\"" + Title + "\" Gt=\"" + Gtin + "\" S=\"" + UnitSerialText + "\"/>");
                        int start = Convert.ToInt32(words[2], 16), n = Math.Max(0, Math.Min(64, d.Length - start));
                        byte[] answer = Concat(Encoding.UTF8.GetBytes(Title + " cml " + start.ToString("X") + " " + n.ToString("X") + (n > 0 ? " " : "")), d.Skip(start).Take(n).ToArray());
                        udp.Send(answer, answer.Length, from);
                    }
                    else if (words.Length >= 1 && string.Compare(words[words.Length > 1 ? 1 : 0], "ping", true) == 0)
                    {
                        byte[] answer = Encoding.UTF8.GetBytes(Title + " PingPong");
                        udp.Send(answer, answer.Length, from);
                    }
                    else CheckMulticast(words);
                }
                catch { if (!running) return; }
            }
        }

        // The UdpXmlDescription block (type 8) of the uploaded configuration, null without one. The program's blocks
        // follow each other (BralatixData.ToBinary): type, length (u32), count (u16), record size (u16), length bytes; 0xFF ends.
        byte[] UploadedDescription()
        {
            byte[] c = Configuration;
            for (int i = 0; i + 9 <= c.Length && c[i] != 0xFF; i += 9 + (int)BitConverter.ToUInt32(c, i + 1))
                if (c[i] == 8) return c.Skip(i + 9).Take((int)BitConverter.ToUInt32(c, i + 1)).ToArray();
            return null;
        }

        public string InfoJson()
        {
            return "{\"gtin\":\"" + Gtin + "\",\"serial\":\"" + UnitSerialText + "\",\"daliSerial\":\"" + SerialText + "\",\"title\":\"" + Title
                + "\",\"deviceVersion\":\"" + VersionMajor + "." + VersionMinor + ".0\"}";
        }

        void HttpLoop()
        {
            while (running)
            {
                TcpClient c;
                try { c = http.AcceptTcpClient(); } catch { return; }
                Thread(() =>
                {
                    try
                    {
                        using (c)
                        using (NetworkStream ns = c.GetStream())
                        {
                            StreamReader reader = new StreamReader(ns, Encoding.ASCII);
                            string line = reader.ReadLine() ?? "";
                            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                            string[] parts = line.Split(' ');
                            bool found = parts.Length > 1 && parts[0] == "GET" && parts[1] == "/api/bmsapi/application-controller/info";
                            byte[] body = Encoding.UTF8.GetBytes(found ? InfoJson() : "");
                            string head = "HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Type: application/json\r\nContent-Length: "
                                + body.Length + "\r\nConnection: close\r\n\r\n";
                            byte[] h = Encoding.ASCII.GetBytes(head);
                            ns.Write(h, 0, h.Length);
                            ns.Write(body, 0, body.Length);
                        }
                    }
                    catch { }
                }, "http-client");
            }
        }

        #endregion
    }
}
