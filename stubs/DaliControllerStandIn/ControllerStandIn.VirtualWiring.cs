// Stands in for: the controller's JSON port for virtual wiring and remote control (the program's
// VirtualWiringDevice and the remote library's ControlDeviceConnection). Messages are UTF-8 JSON,
// each ended by a 0 byte, both ways. The program connects to 27016 (plain), 27116 (TLS) or 27118
// (plain, when the info says controlNoEncryption); each of these ports takes TLS or plain.
// Kept state: the device's interfaces (virtual inputs and outputs), the connections the program
// writes (virtualWiringDeleteConnectionAll / virtualWiringAddConnection), identify and test mode;
// feedback comes from the levels of the control gear on the buses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DaliControllerStandIn
{
    public partial class ControllerStandIn
    {
        public int VwPort = 27016, VwTlsPort = 27116, VwOpenPort = 27118;     // -1 = off
        public List<Dictionary<string, object>> VwInterfaces = new List<Dictionary<string, object>>
        {
            Obj("direction", "out", "type", "button", "id", 1, "title", "Output 1", "comment", ""),
            Obj("direction", "out", "type", "level", "id", 2, "title", "Output 2", "comment", ""),
            Obj("direction", "in", "type", "button", "id", 1, "title", "Input 1", "comment", ""),
            Obj("direction", "in", "type", "level", "id", 2, "title", "Input 2", "comment", ""),
        };
        readonly List<object> vwConnections = new List<object>();
        string vwGuid = Guid.NewGuid().ToString();
        public bool Identify;
        bool vwTest;

        void StartVirtualWiring()
        {
            int[] ports = { VwPort, VwTlsPort, VwOpenPort };
            for (int k = 0; k < ports.Length; k++)
            {
                if (ports[k] < 0) continue;
                TcpListener l = new TcpListener(ListenAddress, ports[k]);
                try { l.Start(); }
                catch (SocketException ex) { Say("virtual wiring port " + ports[k] + " not opened: " + ex.Message); continue; }
                ports[k] = ((IPEndPoint)l.LocalEndpoint).Port;
                restListeners.Add(l);
                Thread(() => Accept(l, JsonClient), "vw");
            }
            VwPort = ports[0]; VwTlsPort = ports[1]; VwOpenPort = ports[2];
            Say("virtual wiring JSON " + VwPort + ", " + VwTlsPort + ", " + VwOpenPort);
        }

        void JsonClient(Socket s)
        {
            bool tls;
            using (Stream st = OpenStream(s, out tls))
            {
                List<byte> message = new List<byte>();
                byte[] buffer = new byte[1024];
                while (running)
                {
                    int n = st.Read(buffer, 0, buffer.Length);
                    if (n <= 0) return;
                    for (int i = 0; i < n; i++)
                    {
                        if (buffer[i] != 0) { message.Add(buffer[i]); continue; }
                        string text = Encoding.UTF8.GetString(message.ToArray()).Trim();
                        message.Clear();
                        if (text.Length == 0) continue;
                        List<object> replies = new List<object>();
                        try { lock (sync) foreach (string one in JsonObjects(text)) JsonMessage(json.Deserialize<Dictionary<string, object>>(one), replies); }
                        catch (Exception ex) { Say("virtual wiring: " + ex.Message); }
                        foreach (object r in replies)
                        {
                            byte[] b = Encoding.UTF8.GetBytes(json.Serialize(r) + "\0");
                            st.Write(b, 0, b.Length);
                        }
                        st.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// The objects of one message: the program sends a configuration as objects one after the
        /// other ({delete all}{add ...}...), the first with a comma before its closing brace.
        /// </summary>
        static IEnumerable<string> JsonObjects(string text)
        {
            int depth = 0, start = 0;
            bool inString = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inString) { if (c == '\\') i++; else if (c == '"') inString = false; continue; }
                if (c == '"') inString = true;
                else if (c == '{' || c == '[') { if (depth++ == 0) start = i; }
                else if ((c == '}' || c == ']') && --depth == 0)
                    yield return System.Text.RegularExpressions.Regex.Replace(text.Substring(start, i - start + 1), @",(\s*[}\]])", "$1");
            }
        }

        Dictionary<string, object> VwConfigValue()
        {
            return Obj("gtin", Gtin, "serial", SerialText, "firmwareVersion", VersionMajor + "." + VersionMinor, "guid", vwGuid, "title", Title,
                "controlItemList", VwInterfaces);
        }

        /// <summary>Handles one JSON message of the program and collects the replies (for tests too).</summary>
        public void JsonMessage(Dictionary<string, object> m, List<object> replies)
        {
            string action = m.ContainsKey("action") ? (string)m["action"] : "";
            switch (action)
            {
                case "getDeviceInfo":
                    replies.Add(Obj("action", "deviceInfo", "title", Title, "gtin", Gtin, "serial", SerialText,
                        "deviceVersion", VersionMajor + "." + VersionMinor, "xmlGuid", vwGuid));
                    break;
                case "virtualWiringGetInterfaces":
                    replies.Add(Obj("action", "virtualWiringInterfaces", "controlNoEncryption", ControlNoEncryption, "interfaceList", VwInterfaces));
                    break;
                case "virtualWiringGetConnections":
                    replies.Add(Obj("action", "virtualWiringConnections", "connectedDeviceList", vwConnections));
                    break;
                case "virtualWiringDeleteConnectionAll": vwConnections.Clear(); break;
                case "virtualWiringAddConnection": m.Remove("action"); vwConnections.Add(m); break;
                case "deviceIdentifyStart": Identify = true; break;
                case "deviceIdentifyStop": Identify = false; break;
                case "virtualWiringStartTest": vwTest = true; replies.Add(Obj("action", "virtualWiringStartTestAck")); break;
                case "virtualWiringStopTest": vwTest = false; replies.Add(Obj("action", "virtualWiringStopTestAck")); break;
                case "virtualWiringSetEvent":
                    if (vwTest) replies.Add(Obj("action", "virtualWiringTestEvent", "id", Int(m, "id", -1), "value", Int(m, "value", -1)));
                    break;
                case "getVirtualWiringConfig":
                    replies.Add(Obj("action", "virtualWiringConfig", "ok", true, "value", VwConfigValue(), "connectedDeviceList", vwConnections));
                    break;
                case "getAppConfiguration":
                    replies.Add(Obj("action", "appConfiguration", "ok", true, "value", VwConfigValue()));
                    break;
                case "ping": replies.Add(Obj("action", "ping", "ok", true, "value", Int(m, "value", 0))); break;
                case "updateFeedback":
                    foreach (var kv in Buses)
                        foreach (BusDevice d in kv.Value.Devices)
                        {
                            ControlGear g = d as ControlGear;
                            if (g == null || g.Address == BusDevice.Mask) continue;
                            replies.Add(Obj("action", "feedback", "id", kv.Key * 64 + g.Address, "state", g.Actual > 0 ? "on" : "off", "level", (int)g.Actual,
                                "twMirek", (int)g.Tc));
                        }
                    break;
                default: Say("virtual wiring action " + action + " not played"); break;
            }
        }
    }
}
