// Stands in for: a LAN DALI controller (one unit with its DALI buses) on 127.0.0.1, for running
// what the program does with a controller without the device. Start: mono DaliControllerStandIn.exe [options]
//   --ip A           loopback address to listen on (default 127.0.0.1; 127.0.0.2 for a second unit)
//   --tcp-port N     adapter packets (default 27005; units found by HTTP are reached on 27015)
//   --udp-port N     text discovery "Show"/"Exist" (default 3416; -1 = off)
//   --http-port N    GET /api/bmsapi/application-controller/info (default 80; -1 = off)
//   --gtin G         one of the GTINs the program accepts (default 4008321710871)
//   --serial HEX     16 hex digits (default random)   --title T   (default StandIn)
//   --version M.m    firmware version (default 3.12)  --features HEX  feature word (default 0)
//   --devices SPEC   bus devices per port, e.g. "0:g@0,g,c,i2@1,i3;1:g" (default "0:g@0,g,c,i2,i3@1")
//                    g = control gear (DT6), c = colour control gear (DT8, Tc), e = control gear (DT6) with the
//                    valuable-data bank 50 (GTIN 4052899559516, firmware 1.x), l = LED gear (DT6) answering 207,
//                    w = switching gear (DT7, 208), m = emergency gear (DT1, 202), f = control gear whose memory
//                    answers come garbled (the search reports them), iN = input device with N instances (push
//                    buttons with the feedback feature, 332), s = light sensor with presence (GTIN 4052899630482),
//                    vN = older (v0) input coupler with N channels; @n = short address n (else none); +k = gear in DALI group k
// While it runs, a line "event PORT ADDRESS INSTANCE INFO" on stdin is an input change: the input
// device's instance sends its event (e.g. info 1 button pressed), a v0 coupler latches channel/value;
// a line "config FILE" writes the configuration binary last uploaded to FILE.
//   --rest-port N    REST for IoT units, HTTPS (self-made certificate) or HTTP on one port (default 27020)
//   --https-port N   the same REST for calls that name no port (default 443; -1 = off)
//   --v1-port N      the same REST for the /api/v1 calls the program sends to port 5000 (default 5000; -1 = off)
//   --user U --password P   the REST login (default admin / admin); a wrong pair is refused
//   --vw-port N --vw-tls-port N --vw-open-port N   virtual wiring JSON (defaults 27016, 27116, 27118; -1 = off)
//   --knx-search-port N --knx-baos-port N   where the unit's KNX search sends its request (multicast 224.0.23.12
//                    on loopback, default 3671) and the BAOS port of a search by IP address (default 12004)
//   --vw-encrypted   info no longer says controlNoEncryption (the program then logs in and uses 27116)
//   --lan-password P a LAN password set in the unit: the program asks for its LAN login and the unit checks it
//   --mdns           the unit answers the mDNS search for _dalipro2iot._tcp (the program reaches it on TCP 27015)
// Port 0 picks a free port; the chosen ports are printed.
using System;

namespace DaliControllerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            ControllerStandIn c = new ControllerStandIn { Log = Console.Out };
            string devices = "0:g@0,g,c,i2,i3@1";
            try
            {
                for (int k = 0; k < args.Length; k += 2)
                {
                    string v = k + 1 < args.Length ? args[k + 1] : "";
                    switch (args[k])
                    {
                        case "--tcp-port": c.TcpPort = int.Parse(v); break;
                        case "--ip": c.ListenAddress = System.Net.IPAddress.Parse(v); break;
                        case "--udp-port": c.UdpPort = int.Parse(v); break;
                        case "--http-port": c.HttpPort = int.Parse(v); break;
                        case "--gtin": c.Gtin = v; break;
                        case "--serial": c.Serial = Convert.ToUInt64(v, 16); break;
                        case "--title": c.Title = v; break;
                        case "--version": { string[] p = v.Split('.'); c.VersionMajor = int.Parse(p[0]); c.VersionMinor = int.Parse(p[1]); } break;
                        case "--features": c.Features = Convert.ToUInt64(v, 16); break;
                        case "--devices": devices = v; break;
                        case "--rest-port": c.RestPort = int.Parse(v); break;
                        case "--https-port": c.HttpsPort = int.Parse(v); break;
                        case "--v1-port": c.V1Port = int.Parse(v); break;
                        case "--user": c.UserName = v; break;
                        case "--password": c.Password = v; break;
                        case "--vw-port": c.VwPort = int.Parse(v); break;
                        case "--vw-tls-port": c.VwTlsPort = int.Parse(v); break;
                        case "--vw-open-port": c.VwOpenPort = int.Parse(v); break;
                        case "--knx-search-port": c.KnxSearchPort = int.Parse(v); break;
                        case "--knx-baos-port": c.KnxBaosPort = int.Parse(v); break;
                        case "--vw-encrypted": c.ControlNoEncryption = false; k--; break;
                        case "--mdns": c.Mdns = true; k--; break;
                        case "--lan-password": c.LanPassword = v; break;
                        default: throw new ArgumentException("unknown option " + args[k]);
                    }
                }
                AddDevices(c, devices);
                c.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            Console.WriteLine("Stand-in controller running; Ctrl+C ends it.");
            for (string line; (line = Console.ReadLine()) != null;)
            {
                string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 5 && w[0] == "event")
                    Console.WriteLine(c.InstanceEvent(int.Parse(w[1]), int.Parse(w[2]), int.Parse(w[3]), int.Parse(w[4])) ? "sent" : "not sent");
                else if (w.Length == 2 && w[0] == "config")
                    System.IO.File.WriteAllBytes(w[1], c.Configuration);
            }
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }

        /// <summary>Fills the buses from a device set such as "0:g@0,g,c,i2;1:g".</summary>
        public static void AddDevices(ControllerStandIn c, string spec)
        {
            foreach (string portSpec in spec.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pd = portSpec.Split(':');
                DaliBus bus = c.Bus(int.Parse(pd[0]));
                foreach (string d in pd[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kg = d.Split('+'), ka = kg[0].Split('@');
                    int address = ka.Length > 1 ? int.Parse(ka[1]) : BusDevice.Mask;
                    if (ka[0] == "g") bus.Devices.Add(new ControlGear(address, 6));
                    else if (ka[0] == "c") bus.Devices.Add(new ControlGear(address, 8));
                    else if (ka[0] == "e") bus.Devices.Add(ControlGear.ValuableData(address));
                    else if (ka[0] == "l") bus.Devices.Add(new ControlGear(address, 6) { Led = true });
                    else if (ka[0] == "w") bus.Devices.Add(new ControlGear(address, 7));
                    else if (ka[0] == "m") bus.Devices.Add(new ControlGear(address, 1));
                    else if (ka[0] == "f") bus.Devices.Add(new ControlGear(address, 6) { MemoryFault = true });
                    else if (ka[0] == "s") bus.Devices.Add(InputDevice.LightSensor(address, bus));
                    else if (ka[0].StartsWith("i")) bus.Devices.Add(new InputDevice(address, int.Parse(ka[0].Substring(1))) { Bus = bus });
                    else if (ka[0].StartsWith("v")) bus.Devices.Add(new V0Coupler(address, int.Parse(ka[0].Substring(1))));
                    else throw new ArgumentException("unknown device " + d);
                    if (kg.Length > 1) ((ControlGear)bus.Devices[bus.Devices.Count - 1]).Groups = (ushort)(1 << int.Parse(kg[1]));
                }
            }
        }
    }
}
