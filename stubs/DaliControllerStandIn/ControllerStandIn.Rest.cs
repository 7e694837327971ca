// Stands in for: the REST interface of an IoT controller (the program's RestDeviceAdapter, its
// login and the forms that call https://<ip>/api/...). One handler serves HTTPS (self-made
// certificate, SelfCert.cs) and plain HTTP on the same port: a connection that starts with a TLS
// handshake gets TLS. Login: POST /auth/login {"username","password"}; a wrong pair is refused
// (401). Over TLS every /api/ call but .../info needs the authHeader handed out at login.
// Everything is answered from the simulated buses (DaliBus.cs) and from what was stored before:
// dali-transaction, spy, device search (a real random-address search on the bus, result as the
// DaliDeviceSearch.xml the program imports), plug&play, blinking, upload, state file (the files last uploaded), file download,
// KNX state, info/state (with the feature word)/run/stop/restart, settings and logs (PUT/POST/PATCH store, GET reads
// back). The feature-key endpoint always refuses: a licence check stays in force.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;

namespace DaliControllerStandIn
{
    public partial class ControllerStandIn
    {
        public int RestPort = 27020, HttpsPort = 443;           // HttpsPort: the calls that name no port; -1 = off
        public int V1Port = 5000;                               // the /api/v1 calls the program sends to port 5000; -1 = off
        public string UserName = "admin", Password = "admin";
        public bool ControlNoEncryption = true;                 // info flag: virtual wiring over plain TCP
        public X509Certificate2 Certificate;

        readonly List<TcpListener> restListeners = new List<TcpListener>();
        readonly HashSet<string> authHeaders = new HashSet<string>();
        readonly Dictionary<string, object> stored = new Dictionary<string, object>();   // settings by path
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> spyLog = new List<string>();
        static readonly JavaScriptSerializer json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        string searchState = "nothing", uploadState = "nothing";
        int countGear, countCoupler, uploadCount;
        bool plugAndPlay, changed;
        readonly List<Dictionary<string, object>> blinkResults = new List<Dictionary<string, object>>();

        void StartRest()
        {
            if (Certificate == null) Certificate = SelfCert.Make(ListenAddress.ToString());
            foreach (int port in new[] { RestPort, HttpsPort, RestPort < 0 ? -1 : V1Port })
            {
                if (port < 0) continue;
                TcpListener l = new TcpListener(ListenAddress, port);
                try { l.Start(); }
                catch (SocketException ex) { Say("REST port " + port + " not opened: " + ex.Message); continue; }
                if (port == RestPort) RestPort = ((IPEndPoint)l.LocalEndpoint).Port;
                else if (port == HttpsPort) HttpsPort = ((IPEndPoint)l.LocalEndpoint).Port;
                else V1Port = ((IPEndPoint)l.LocalEndpoint).Port;
                restListeners.Add(l);
                Thread(() => Accept(l, RestClient), "rest");
            }
            Say("REST (HTTPS and HTTP) " + RestPort + (HttpsPort >= 0 ? " and " + HttpsPort : "") + (V1Port >= 0 ? " and " + V1Port : "") + ", login " + UserName);
        }

        void Accept(TcpListener l, Action<Socket> client)
        {
            while (running)
            {
                Socket s;
                try { s = l.AcceptSocket(); } catch { return; }
                Thread(() => { try { client(s); } catch { } finally { try { s.Close(); } catch { } } }, "rest-client");
            }
        }

        /// <summary>A stream over the socket; TLS when the peer starts with a handshake record.</summary>
        Stream OpenStream(Socket s, out bool tls)
        {
            byte[] first = new byte[1];
            tls = s.Receive(first, 0, 1, SocketFlags.Peek) == 1 && first[0] == 0x16;
            Stream ns = new NetworkStream(s, true);
            if (!tls) return ns;
            SslStream ssl = new SslStream(ns, false);
            ssl.AuthenticateAsServer(Certificate, false, SslProtocols.Tls12, false);
            return ssl;
        }

        void RestClient(Socket s)
        {
            bool tls;
            using (Stream st = OpenStream(s, out tls))
            {
                while (running)
                {
                    string head = ReadHead(st);
                    if (head == null) return;
                    string[] lines = head.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] req = lines[0].Split(' ');
                    Dictionary<string, string> h = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        int c = lines[i].IndexOf(':');
                        if (c > 0) h[lines[i].Substring(0, c).Trim()] = lines[i].Substring(c + 1).Trim();
                    }
                    string v;
                    byte[] body = new byte[h.TryGetValue("Content-Length", out v) ? int.Parse(v) : 0];
                    for (int got = 0; got < body.Length;)
                    {
                        int n = st.Read(body, got, body.Length - got);
                        if (n <= 0) return;
                        got += n;
                    }
                    if (h.TryGetValue("Content-Encoding", out v) && v.Contains("gzip"))
                        using (GZipStream gz = new GZipStream(new MemoryStream(body), CompressionMode.Decompress))
                        using (MemoryStream ms = new MemoryStream()) { gz.CopyTo(ms); body = ms.ToArray(); }
                    if (h.TryGetValue("Content-Type", out v) && v.StartsWith("multipart/form-data")) body = FirstPart(body, v);
                    string auth;
                    h.TryGetValue("Authorization", out auth);
                    Response r;
                    Say("REST " + req[0] + " " + (req.Length > 1 ? req[1] : "/"));
                    try { lock (sync) r = Rest(req[0], req.Length > 1 ? req[1] : "/", body, tls, auth); }
                    catch (Exception ex) { r = new Response(500, "Internal Server Error", ex.Message); }
                    byte[] hb = Encoding.ASCII.GetBytes("HTTP/1.1 " + r.Status + " " + r.Reason + "\r\nContent-Type: " + r.Type
                        + (r.FileName != null ? "\r\nContent-Disposition: attachment; filename=\"" + r.FileName + "\"" : "")
                        + "\r\nContent-Length: " + r.Body.Length + "\r\n\r\n");
                    st.Write(hb, 0, hb.Length);
                    st.Write(r.Body, 0, r.Body.Length);
                    st.Flush();
                }
            }
        }

        static string ReadHead(Stream st)
        {
            StringBuilder sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n\r\n"))
            {
                int b = st.ReadByte();
                if (b < 0) return null;
                sb.Append((char)b);
            }
            return sb.ToString(0, sb.Length - 4);
        }

        // The content of the first part of a multipart body (an upload sent as a form).
        static byte[] FirstPart(byte[] body, string contentType)
        {
            string boundary = "--" + contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
            string text = Encoding.GetEncoding(28591).GetString(body);
            int start = text.IndexOf("\r\n\r\n", text.IndexOf(boundary)) + 4;
            int end = text.IndexOf("\r\n" + boundary, start);
            if (start < 4 || end < 0) return body;
            byte[] r = new byte[end - start];
            Array.Copy(body, start, r, 0, r.Length);
            return r;
        }

        class Response
        {
            public int Status; public string Reason, Type = "application/json", FileName; public byte[] Body;
            public Response(int status, string reason, string text) { Status = status; Reason = reason; Body = Encoding.UTF8.GetBytes(text ?? ""); }
        }

        // JSON as the unit writes it: < > & ' plain (the serializer's \u escapes are not read back by the program's parser)
        static Response Ok(object o)
        {
            return new Response(200, "OK", o is string ? (string)o : json.Serialize(o).Replace("\\u003c", "<").Replace("\\u003e", ">").Replace("\\u0026", "&").Replace("\\u0027", "'"));
        }
        static Response FileResponse(string name, byte[] data)
        {
            return new Response(200, "OK", "") { Body = data, Type = "application/octet-stream", FileName = Path.GetFileName(name) };
        }

        static Dictionary<string, object> Obj(params object[] kv)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            for (int i = 0; i + 1 < kv.Length; i += 2) d[(string)kv[i]] = kv[i + 1];
            return d;
        }

        static int Int(Dictionary<string, object> d, string key, int fallback)
        {
            object o;
            return d != null && d.TryGetValue(key, out o) && o != null ? Convert.ToInt32(o) : fallback;
        }

        static bool Bool(Dictionary<string, object> d, string key) { object o; return d != null && d.TryGetValue(key, out o) && o is bool && (bool)o; }

        Response Rest(string method, string url, byte[] body, bool tls, string auth)
        {
            string path = url.Split('?')[0];
            Dictionary<string, object> b = null;
            try { if (body.Length > 0 && body[0] == '{') b = json.Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(body)); } catch { }
            if (path == "/auth/login")
            {
                if (b == null || (string)b["username"] != UserName || (string)b["password"] != Password) return new Response(401, "Unauthorized", "{\"error\":\"login\"}");
                string header = "Bearer " + Guid.NewGuid().ToString("N");
                authHeaders.Add(header);
                return Ok(Obj("user", Obj("name", UserName, "roles", Obj("admin", Obj())), "authHeader", header));
            }
            const string api = "/api/bmsapi/";
            if (tls && path != api + "application-controller/info" && (auth == null || !authHeaders.Contains(auth)))
                return new Response(401, "Unauthorized", "");
            string p = path.StartsWith(api) ? path.Substring(api.Length) : path;
            switch (p)
            {
                case "application-controller/info":
                    Dictionary<string, object> info = json.Deserialize<Dictionary<string, object>>(InfoJson());
                    info["controlNoEncryption"] = ControlNoEncryption;
                    info["wiredIpAddress"] = ListenAddress.ToString();
                    return Ok(info);
                case "application-controller/state":
                    return Ok(Obj("running", playing, "plugAndPlayMode", plugAndPlay, "changed", changed, "portA", supplyOn ? "on" : "off", "portB", supplyOn ? "on" : "off",
                        "dateSearch", Stored("search-date", ""), "timeSearch", Stored("search-time", ""), "feature", Features));
                case "application-controller/stop": playing = false; return Ok(Obj("running", playing));
                case "application-controller/run": playing = true; return Ok(Obj("running", playing));
                case "application-controller/changed": changed = true; return Ok(Obj("changed", changed));
                case "application-controller/restored": changed = false; return Ok(Obj("changed", changed));
                case "application-controller/restart":
                case "/api/v1/management/system-reboot":
                    // A reboot here only sets the player running and clears the pending list, then
                    // answers at once. The listeners, open connections, stored settings and
                    // uploaded files all stay as they were, whereas a unit that really reboots is
                    // unreachable for a while.
                    playing = true; pending.Clear(); return Ok(Obj("result", true));
                case "application-controller/device-title":
                    if (method != "GET" && b != null && b.ContainsKey("title")) { Title = (string)b["title"]; SetOption(0, Latin1(Title)); }
                    return Ok(Obj("title", Title));
                case "application-controller/identify-start": Identify = true; return Ok(Obj("identify", Identify));
                case "application-controller/identify-stop": Identify = false; return Ok(Obj("identify", Identify));
                case "service/dali-transaction": return Ok(Transaction(b));
                case "service/knx": return Ok(KnxState());
                case "service/dali-spy/nextIndex": return Ok(Obj("nextIndex", spyLog.Count));
                case "service/device-search/start": return Ok(DeviceSearch(b));
                case "service/device-search/cancel": searchState = "nothing"; return Ok(Obj("running", false));
                case "service/device-search":
                    return Ok(Obj("running", false, "state", searchState, "countGear", countGear, "countCouplerSyrovio", 0,
                        "countCouplerIec", countCoupler, "index", countGear + countCoupler, "controllerRunning", playing));
                case "service/upload/upload-file": Files["ActiveProject/Upload.zip"] = body; uploadState = "readFile"; return Ok(Obj("size", body.Length));
                case "service/upload/start":
                case "service/upload/start-replace":
                    {
                        byte[] data;
                        if (!Files.TryGetValue("ActiveProject/Upload.zip", out data)) return new Response(409, "Conflict", "{\"error\":\"no file\"}");
                        Configuration = data; uploadCount = data.Length; uploadState = "finish"; changed = false;
                        return Ok(Obj("result", true));
                    }
                case "service/state/state-file":    // the unit's project state: the files last uploaded
                    {
                        byte[] data;
                        return Files.TryGetValue("ActiveProject/Upload.zip", out data) ? FileResponse("state.osrsd", data) : new Response(404, "Not Found", "");
                    }
                case "service/upload":
                    return Ok(Obj("state", uploadState, "index", uploadCount, "count", uploadCount, "errorId", 0, "errorFileExist", false));
                case "service/plug-play/start": return Ok(PlugAndPlay(b));
                case "service/invers-blinking/start": blinkResults.Clear(); Stored(p, b); return Ok(Obj("result", true));
                case "service/invers-blinking/result": return Ok(Obj("data", blinkResults));
                case "service/invers-blinking/finish":
                case "service/invers-blinking/clear": blinkResults.Clear(); return Ok(Obj("result", true));
                case "service/blinking/gear/start": return Ok(BlinkGear(b));
                case "service/blinking/gear/stop":
                case "service/blinking/gear/finish":
                    playing = !Bool(b, "noRestart") || playing; return Ok(Obj("controllerRunning", playing));
                case "remote-access/master-user":                                          // the master user is taken at once
                    if (method == "DELETE") stored.Remove(p);
                    else if (method != "GET" && b != null) stored[p] = Obj("name", UserName, "eMail", b["eMail"], "state", "active");
                    return Ok(Stored(p, Obj("state", "nothing")));
                case "/api/v1/management/system-settings": return Ok(SystemSettings(method, b));
                case "/api/v1/management/supported-timezones":
                    { List<object> zones = new List<object>(); foreach (TimeZoneInfo z in TimeZoneInfo.GetSystemTimeZones()) zones.Add(z.Id); if (!zones.Contains(TimeZoneInfo.Local.Id)) zones.Add(TimeZoneInfo.Local.Id); return Ok(zones); }
                case "/api/v1/management/supported-locations":                             // the one location the unit was given
                    {
                        Dictionary<string, object> g = (Dictionary<string, object>)SystemSettings("GET", null)["generalSettings"];
                        List<object> list = new List<object>();
                        if (g.ContainsKey("location")) list.Add(Obj("city", g["location"], "latitude", g.ContainsKey("latitude") ? g["latitude"] : null, "longitude", g.ContainsKey("longitude") ? g["longitude"] : null, "timeOffset", g.ContainsKey("timeOffset") ? g["timeOffset"] : null));
                        return Ok(list);
                    }
                case "dali-devices/error":                                                  // the devices of the last search that no longer answer
                    {
                        List<object> list = new List<object>();
                        foreach (int bits in new[] { 16, 24 })
                            foreach (Dictionary<string, object> d in (List<object>)Replace(bits)["deviceMissingList"])
                            {
                                Dictionary<string, object> e = new Dictionary<string, object>(d);
                                e["class"] = bits == 16 ? "gear" : "coupler-dali2"; e["error"] = true; e["errors"] = new[] { "errorMissing" };
                                list.Add(e);
                            }
                        return Ok(Obj("deviceList", list));
                    }
                case "service/device-replace/gear": return Ok(Replace(16));
                case "service/device-replace/coupler-dali2": return Ok(Replace(24));
                case "/api/v1/about-system": return Ok(Obj("swVersion", VersionMajor + "." + VersionMinor));
                case "device-feature": return Ok(Obj("value", (uint)Features));
                case "device-feature/key": return new Response(403, "Forbidden", "{\"error\":\"feature key refused\"}");
            }
            if (p == "groups" || (p.StartsWith("groups/") && p.EndsWith("/state")))
            {
                List<int[]> groups = LightGroups();
                if (p == "groups")
                {
                    List<object> list = new List<object>();
                    for (int i = 0; i < groups.Count; i++)
                        list.Add(Obj("groupId", i, "title", "Port " + (char)('A' + groups[i][0]) + " group " + groups[i][1], "zone", "", "colorType", "none"));
                    return Ok(Obj("lightGroupList", list));
                }
                int n = int.Parse(p.Split('/')[1]);
                if (n < 0 || n >= groups.Count) return new Response(404, "Not Found", "");
                DaliBus bus = Bus(groups[n][0]);
                if (method != "GET" && b != null && b.ContainsKey("level"))                   // DAPC to the group, level in percent
                    Query(bus, 16, (uint)(((0x80 | (groups[n][1] << 1)) << 8) | (int)Math.Round(Convert.ToDouble(b["level"]) * 254 / 100)));
                int arc = Math.Max(0, Query(bus, 16, QueryFrame(16, groups[n][2], 0xA0, 0)));      // QUERY ACTUAL LEVEL of its first member
                return Ok(Obj("active", arc > 0, "level", Math.Round(arc * 100.0 / 254, 1)));
            }
            if (p.StartsWith("service/dali-spy/events") || p.StartsWith("service/dali-spy/all"))
            {
                string[] parts = p.Split('/');
                int from = parts.Length > 3 ? int.Parse(parts[3]) : spyLog.Count;
                List<string> data = spyLog.GetRange(Math.Min(from, spyLog.Count), spyLog.Count - Math.Min(from, spyLog.Count));
                return Ok(Obj("nextIndex", spyLog.Count, "data", data));
            }
            if (p.StartsWith("file-download/file/"))
            {
                string name = Uri.UnescapeDataString(p.Substring("file-download/file/".Length));
                byte[] data;
                if (name == "DeviceSearch/DaliDevice.xml") data = Encoding.UTF8.GetBytes(DeviceXml(false, 0xFF, true, true));
                else if (!Files.TryGetValue(name, out data)) return new Response(404, "Not Found", "");
                return FileResponse(name, data);
            }
            if (p.StartsWith("file-download/folder/"))
            {
                string folder = Uri.UnescapeDataString(p.Substring("file-download/folder/".Length)).TrimEnd('/') + "/";
                List<object> list = new List<object>();
                foreach (var kv in Files)
                    if (kv.Key.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
                        list.Add(Obj("fileName", kv.Key.Substring(folder.Length), "size", kv.Value.Length, "time", start.ToString("yyyy-MM-dd HH:mm:ss")));
                return Ok(Obj("fileList", list));
            }
            // settings and everything else the forms keep on the device: stored as sent, read back
            if (method == "GET") return Ok(Stored(p, Obj()));
            if (method == "DELETE") { stored.Remove(p); return Ok(Obj()); }
            object old = Stored(p, Obj());
            if (b != null && old is Dictionary<string, object>) foreach (var kv in b) ((Dictionary<string, object>)old)[kv.Key] = kv.Value;
            else if (body.Length > 0) stored[p] = body[0] == '[' ? json.DeserializeObject(Encoding.UTF8.GetString(body)) : b;
            return Ok(stored[p]);
        }

        // System settings: the sections are merged key by key as sent; the clock and the address are the unit's own.
        Dictionary<string, object> SystemSettings(string method, Dictionary<string, object> b)
        {
            Dictionary<string, object> all = (Dictionary<string, object>)Stored("system-settings", Obj("generalSettings", Obj("dateTimeIsSynchronizedToNtp", false, "timeZone", TimeZoneInfo.Local.Id),
                "networkSettings", Obj("ipAddressAssignment", "static", "ipAddress", ListenAddress.ToString(), "subnetMask", "255.0.0.0"), "softwareSettings", Obj("updateSchedule", "default")));
            if (method != "GET" && b != null)
                foreach (var kv in b)
                {
                    Dictionary<string, object> part = kv.Value as Dictionary<string, object>, old = all.ContainsKey(kv.Key) ? all[kv.Key] as Dictionary<string, object> : null;
                    if (part == null || old == null) { all[kv.Key] = kv.Value; continue; }
                    foreach (var v in part) old[v.Key] = v.Value;
                }
            Dictionary<string, object> general = (Dictionary<string, object>)all["generalSettings"], sent = method != "GET" && b != null && b.ContainsKey("generalSettings") ? b["generalSettings"] as Dictionary<string, object> : null;
            object set;
            DateTime utc;
            if (sent != null && sent.TryGetValue("dateTime", out set) && set is string && DateTime.TryParseExact(((string)set).Replace(" UTC", ""), "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal, out utc))
                clockOffset = utc.ToLocalTime() - DateTime.Now;
            general["dateTime"] = (DateTime.Now + clockOffset).ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + " UTC";
            return all;
        }

        List<object> Addressed(int bits)
        {
            List<object> r = new List<object>();
            foreach (var kv in Buses)
                for (int a = 0; a < 64; a++)
                    if (Present(kv.Value, bits, a))
                    {
                        byte[] bank = ReadBank0(kv.Value, bits, a);
                        r.Add(Obj("port", kv.Key, "shortAddress", a, "gtin", BigEndian(bank, 3, 6).ToString(), "serial", BigEndian(bank, 11, 8).ToString()));
                    }
            return r;
        }

        // Device replace: missing are the devices of the last device search that no longer answer at their
        // address with their serial, new are the devices without a short address and the unknown addressed ones.
        Dictionary<string, object> Replace(int bits)
        {
            List<object> now = Addressed(bits), missing = new List<object>(), found = new List<object>();
            Func<object, string> key = o => { var d = (Dictionary<string, object>)o; return d["port"] + "/" + d["shortAddress"] + "/" + d["serial"]; };
            HashSet<string> nowKeys = new HashSet<string>(), known = new HashSet<string>();
            foreach (object o in now) nowKeys.Add(key(o));
            foreach (object o in (List<object>)Stored("replace-" + bits, new List<object>())) { known.Add(key(o)); if (!nowKeys.Contains(key(o))) missing.Add(o); }
            foreach (object o in now) if (!known.Contains(key(o))) found.Add(o);
            foreach (var kv in Buses)
                foreach (BusDevice d in kv.Value.Devices)
                    if (d.Address == BusDevice.Mask && (d is ControlGear) == (bits == 16))
                        found.Add(Obj("port", kv.Key, "shortAddress", -1, "gtin", BigEndian(d.Banks[0], 3, 6).ToString(), "serial", BigEndian(d.Banks[0], 11, 8).ToString()));
            Dictionary<string, object> r = Obj("deviceNewList", found, "deviceMissingList", missing);
            if (bits == 16)
            {
                List<object> groups = new List<object>();
                List<int[]> g = LightGroups();
                for (int i = 0; i < g.Count; i++) groups.Add(Obj("groupId", i, "title", "Port " + (char)('A' + g[i][0]) + " group " + g[i][1], "portMask", 1 << g[i][0]));
                r["lightGroupList"] = groups;
            }
            return r;
        }

        object Stored(string key, object initial)
        {
            object o;
            if (!stored.TryGetValue(key, out o)) stored[key] = o = initial;
            return o;
        }

        #region bus work behind REST

        int Query(DaliBus bus, int bits, uint frame)
        {
            byte value;
            BusReply r = bus.Send(bits, frame, out value);
            LogSpy(bus, bits, frame, r, value);
            return r == BusReply.Value ? value : (r == BusReply.Collision ? -2 : -1);
        }

        void Twice(DaliBus bus, int bits, uint frame) { Query(bus, bits, frame); Query(bus, bits, frame); }

        void LogSpy(DaliBus bus, int bits, uint frame, BusReply r, byte value)
        {
            int port = 0;
            foreach (var kv in Buses) if (kv.Value == bus) port = kv.Key;
            SpyItem(bits == 16 ? (byte)5 : (byte)7, bits == 16 ? (byte)(frame >> 8) : (byte)(frame >> 16), (byte)(bits == 16 ? frame : frame >> 8),
                (byte)(bits == 16 ? 0 : frame), (byte)(port << 4), (byte)bits);
            if (r != BusReply.None) SpyItem(r == BusReply.Value ? (byte)2 : (byte)4, value, 0, 0, (byte)(port << 4), 8);
        }

        // One event in the program's "serialise 2" text form: hex type, b0, b1, b2, flag, nr,
        // bitSize, delta, time (8), then second, minute, hour, day, month, year.
        void SpyItem(byte type, byte b0, byte b1, byte b2, byte flag, byte bits)
        {
            DateTime t = DateTime.Now + clockOffset;
            spyLog.Add("<" + type.ToString("X2") + b0.ToString("X2") + b1.ToString("X2") + b2.ToString("X2") + flag.ToString("X2") + "00"
                + bits.ToString("X2") + "00" + Ticks.ToString("X8") + t.Second.ToString("X2") + t.Minute.ToString("X2") + t.Hour.ToString("X2")
                + t.Day.ToString("X2") + t.Month.ToString("X2") + (t.Year - 2000).ToString("X2") + ">");
            if (spyLog.Count > 10000) spyLog.RemoveRange(0, 1000);
        }

        /// <summary>The light groups: the DALI groups of the gear on the buses (QUERY GROUPS), as {port, group, first member}.</summary>
        List<int[]> LightGroups()
        {
            List<int[]> r = new List<int[]>();
            foreach (var kv in Buses)
            {
                int[] first = new int[16];
                for (int g = 0; g < 16; g++) first[g] = -1;
                for (int a = 0; a < 64; a++)
                {
                    if (!Present(kv.Value, 16, a)) continue;
                    int mask = Math.Max(0, Query(kv.Value, 16, QueryFrame(16, a, 0xC0, 0))) | (Math.Max(0, Query(kv.Value, 16, QueryFrame(16, a, 0xC1, 0))) << 8);
                    for (int g = 0; g < 16; g++) if ((mask & (1 << g)) != 0 && first[g] < 0) first[g] = a;
                }
                for (int g = 0; g < 16; g++) if (first[g] >= 0) r.Add(new[] { kv.Key, g, first[g] });
            }
            return r;
        }

        object Transaction(Dictionary<string, object> b)
        {
            DaliBus bus = Bus(Int(b, "port", 0));
            List<object> result = new List<object>();
            object[] commands = b != null && b.ContainsKey("commands") ? ((System.Collections.ArrayList)b["commands"]).ToArray() : new object[0];
            int r = -1;
            foreach (Dictionary<string, object> c in commands)
            {
                string type = (string)c["type"];
                int data = Int(c, "data", 0);
                r = Query(bus, type == "threeByte" ? 24 : 16, (uint)data);
                Dictionary<string, object> item = Obj("type", type, "data", data, "replyType", r >= 0 ? "value" : (r == -2 ? "invalid" : "timeout"));
                if (r >= 0) item["replyValue"] = r;
                result.Add(item);
            }
            return Bool(b, "frameTiming") ? Obj("result", result, "frameTimingResult", FrameTiming(r)) : Obj("result", result);
        }

        // "frameTiming": the levels (µs between edges, low first) of the last backward frame as the unit measures
        // them: start bit and 8 bits in Manchester code (1 = low then high), Te 417 µs; the high after the last
        // rising edge runs into the stop bits and is not measured. No backward frame: no timings.
        static List<int> FrameTiming(int reply)
        {
            // The timings are derived from the reply value alone, so the same byte always gives
            // the same ideal 417/833 µs list. A real measurement on a bus varies from frame to
            // frame. For example, reply 0x80 gives levels 417, 833, 833, 417, 417, 417, 417, 417,
            // 417, 417, 417.
            List<int> t = new List<int>();
            if (reply < 0) return t;
            bool low = true;
            int te = 0;
            for (int bit = 8; bit >= -1; bit--)
                foreach (bool half in bit == -1 ? new[] { false } : (bit == 8 || ((reply >> bit) & 1) == 1) ? new[] { true, false } : new[] { false, true })
                {
                    if (half != low) { t.Add(te == 2 ? 833 : 417); te = 0; low = half; }
                    te++;
                }
            return t;
        }

        object DeviceSearch(Dictionary<string, object> b)
        {
            int mask = Int(b, "portMask", 0xFF);
            bool gear = b == null || Bool(b, "gear"), coupler = b == null || Bool(b, "coupler");
            if (Bool(b, "stopPlayer")) playing = false;
            foreach (var kv in Buses)
            {
                if ((mask & (1 << kv.Key)) == 0) continue;
                if (gear) Address(kv.Value, 16);
                if (coupler) Address(kv.Value, 24);
            }
            stored["replace-16"] = Addressed(16); stored["replace-24"] = Addressed(24);           // what device replace compares with
            Files["DeviceSearch/DaliDeviceSearch.xml"] = Encoding.UTF8.GetBytes(DeviceXml(true, mask, gear, coupler));
            DateTime t = DateTime.Now + clockOffset;
            stored["search-date"] = t.ToString("yyyy-MM-dd");
            stored["search-time"] = t.ToString("HH:mm:ss");
            searchState = "finish";
            return Obj("result", true);
        }

        // 16 bit: control gear (102), 24 bit: input devices (103)
        static uint Op(int bits, int op102, int op103, int data)
        {
            return bits == 16 ? (uint)((op102 << 8) | data) : (uint)(0xC10000 | (op103 << 8) | data);
        }

        static uint QueryFrame(int bits, int address, int op102, int op103)
        {
            return bits == 16 ? (uint)((((address << 1) | 1) << 8) | op102) : (uint)((((address << 1) | 1) << 16) | 0xFE00 | op103);
        }

        bool Present(DaliBus bus, int bits, int address) { return Query(bus, bits, QueryFrame(bits, address, 0x91, 0x30)) != -1; }

        /// <summary>Gives every device without a short address the lowest free one (random address search).</summary>
        void Address(DaliBus bus, int bits)
        {
            bool[] used = new bool[64];
            for (int a = 0; a < 64; a++) used[a] = Present(bus, bits, a);
            Twice(bus, bits, Op(bits, 0xA5, 0x01, 0xFF));                              // INITIALISE (unaddressed)
            Twice(bus, bits, Op(bits, 0xA7, 0x02, 0));                                 // RANDOMISE
            while (true)
            {
                uint lo = 0, hi = 0xFFFFFF;
                if (!Compare(bus, bits, hi)) break;
                while (lo < hi) { uint mid = (lo + hi) / 2; if (Compare(bus, bits, mid)) hi = mid; else lo = mid + 1; }
                SetSearch(bus, bits, lo);
                int free = Array.IndexOf(used, false);
                if (free < 0) break;
                used[free] = true;
                Query(bus, bits, Op(bits, 0xB7, 0x08, bits == 16 ? (free << 1) | 1 : free)); // PROGRAM SHORT ADDRESS
                Query(bus, bits, Op(bits, 0xAB, 0x04, 0));                              // WITHDRAW
            }
            Query(bus, bits, Op(bits, 0xA1, 0x00, 0));                                  // TERMINATE
        }

        void SetSearch(DaliBus bus, int bits, uint search)
        {
            Query(bus, bits, Op(bits, 0xB1, 0x05, (int)(search >> 16) & 0xFF));
            Query(bus, bits, Op(bits, 0xB3, 0x06, (int)(search >> 8) & 0xFF));
            Query(bus, bits, Op(bits, 0xB5, 0x07, (int)search & 0xFF));
        }

        bool Compare(DaliBus bus, int bits, uint search) { SetSearch(bus, bits, search); return Query(bus, bits, Op(bits, 0xA9, 0x03, 0)) != -1; }

        byte[] ReadBank0(DaliBus bus, int bits, int address, List<int> invalid = null)
        {
            Query(bus, bits, bits == 16 ? 0xC300u : 0xC13100u);                         // DTR1 = 0
            Query(bus, bits, bits == 16 ? 0xA300u : 0xC13000u);                         // DTR0 = 0
            byte[] bank = new byte[0x1B];
            for (int i = 0; i < bank.Length; i++)
            {
                int r = Query(bus, bits, QueryFrame(bits, address, 197, 0x3C));
                if (r == -2 && invalid != null) invalid.Add(i);                         // an invalid (garbled) answer
                bank[i] = (byte)Math.Max(0, r);
            }
            return bank;
        }

        static ulong BigEndian(byte[] b, int offset, int count) { ulong v = 0; for (int i = 0; i < count; i++) v = (v << 8) | b[offset + i]; return v; }

        /// <summary>The device file the program imports (DeviceItemData), read from the buses by DALI queries; a search's
        /// invalid (garbled) answers to the bank 0 reads go into its error section (ErrorContainer).</summary>
        string DeviceXml(bool search, int mask, bool gear, bool coupler)
        {
            DateTime t = DateTime.Now + clockOffset;
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n");
            sb.AppendFormat("<DeviceItemData date=\"{0:yyyy-MM-dd}\" time=\"{0:HH:mm:ss}\" gtin=\"{1}\" serialNumber=\"{2}\" title=\"{3}\" version=\"{4}.{5}\" searchGear=\"{6}\" searchCoupler=\"{7}\" searchPortMask=\"{8}\" searchIecPortMask=\"{8}\">\r\n",
                t, Gtin, Serial, SecurityElement(Title), VersionMajor, VersionMinor, gear ? "true" : "false", coupler ? "true" : "false", mask & 0xFF);
            countGear = countCoupler = 0;
            StringBuilder errors = new StringBuilder();                                 // invalid answers to the bank 0 reads (1100: GTIN 2, firmware 5, serial 3)
            foreach (int bits in new[] { 16, 24 })
            {
                if (!(bits == 16 ? gear : coupler)) continue;
                string list = bits == 16 ? "DeviceItemListBallast" : "DeviceItemListCouplerIec";
                sb.Append("<" + list + ">\r\n");
                foreach (var kv in Buses)
                {
                    if ((mask & (1 << kv.Key)) == 0) continue;
                    DaliBus bus = kv.Value;
                    for (int a = 0; a < 64; a++)
                    {
                        if (!Present(bus, bits, a)) continue;
                        List<int> invalid = new List<int>();
                        byte[] bank = ReadBank0(bus, bits, a, invalid);
                        foreach (int[] part in new[] { new[] { 3, 9, 2 }, new[] { 9, 11, 5 }, new[] { 11, 19, 3 } })
                            if (search && invalid.Exists(i => i >= part[0] && i < part[1]))
                                errors.AppendFormat("<ErrorItem type=\"Error\" id=\"1100\" deviceClass=\"{0}\" port=\"{1}\" param_0=\"{2}\" param_1=\"{3}\" />\r\n", bits == 16 ? 1 : 3, kv.Key, a, part[2]);
                        sb.AppendFormat("<{0} port=\"{1}\" shortAddress=\"{2}\" randomHigh=\"{3}\" randomMid=\"{4}\" randomLow=\"{5}\" version=\"{6}\" gtin=\"{7}\" serialNumber=\"{8}\" versionMajor=\"{9}\" versionMinor=\"{10}\"",
                            bits == 16 ? "DeviceItemBallast" : "DeviceItemCouplerIec", kv.Key, a,
                            Query(bus, bits, QueryFrame(bits, a, 194, 0x39)), Query(bus, bits, QueryFrame(bits, a, 195, 0x3A)), Query(bus, bits, QueryFrame(bits, a, 196, 0x3B)),
                            Query(bus, bits, QueryFrame(bits, a, 151, 0x34)), BigEndian(bank, 3, 6), BigEndian(bank, 11, 8), bank[9], bank[10]);
                        if (bits == 16)
                        {
                            int dt = Query(bus, bits, QueryFrame(bits, a, 153, 0));
                            sb.AppendFormat(" levelPhysMin=\"{0}\" deviceType=\"{1}\" operationMode=\"{2}\">\r\n<DeviceType_{1} extendedVersionNumber=\"2\" />\r\n</DeviceItemBallast>\r\n",
                                Query(bus, bits, QueryFrame(bits, a, 154, 0)), dt, Query(bus, bits, QueryFrame(bits, a, 158, 0)));
                            countGear++;
                            continue;
                        }
                        int instances = Query(bus, bits, QueryFrame(bits, a, 0, 0x35));
                        sb.AppendFormat(" instanceSize=\"{0}\" deviceCount=\"{1}\" deviceIndex=\"{2}\">\r\n", instances, bank[24], bank[26]);
                        for (int i = 0; i < instances; i++)
                        {
                            uint instFrame = (uint)((((a << 1) | 1) << 16) | (i << 8));
                            sb.AppendFormat("<Instance instanceNumber=\"{0}\" deviceType=\"{1}\" resolution=\"{2}\" />\r\n", i,
                                Query(bus, 24, instFrame | 0x80), Query(bus, 24, instFrame | 0x81));
                        }
                        sb.Append("</DeviceItemCouplerIec>\r\n");
                        countCoupler++;
                    }
                }
                sb.Append("</" + list + ">\r\n");
            }
            if (errors.Length > 0) sb.AppendFormat("<ErrorContainer date=\"{0:dd.MM.yyyy}\" time=\"{0:HH:mm:ss}\">\r\n{1}</ErrorContainer>\r\n", t, errors);
            return sb.Append("</DeviceItemData>\r\n").ToString();
        }

        static string SecurityElement(string s) { return System.Security.SecurityElement.Escape(s); }

        object PlugAndPlay(Dictionary<string, object> b)
        {
            plugAndPlay = true;
            foreach (DaliBus bus in Buses.Values)
            {
                if (Bool(b, "gearReset")) Twice(bus, 16, 0xFF20);                          // RESET
                if (Bool(b, "gearDeleteShortAddress")) { Query(bus, 16, 0xA3FF); Twice(bus, 16, 0xFF80); } // DTR0 = MASK, SET SHORT ADDRESS
                if (Bool(b, "couplerDelete")) { Query(bus, 24, 0xC130FF); Twice(bus, 24, 0xFFFE14); }
            }
            return Obj("result", true);
        }

        // Localising gear: the listed devices go to maximum, the rest of their ports off.
        object BlinkGear(Dictionary<string, object> b)
        {
            if (b != null && b.ContainsKey("deviceList"))
            {
                playing = false;
                foreach (var kv in Buses) Query(kv.Value, 16, 0xFE00);                       // broadcast off
                foreach (Dictionary<string, object> d in (System.Collections.ArrayList)b["deviceList"])
                    Query(Bus(Int(d, "port", 0)), 16, (uint)(((Int(d, "shortAddress", 0) << 1) << 8) | 254));
            }
            return Obj("controllerRunning", playing);
        }

        #endregion
    }
}
