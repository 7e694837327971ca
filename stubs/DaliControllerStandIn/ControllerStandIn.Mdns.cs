// Stands in for: an IoT unit's mDNS (DNS-SD) answer, as the program's search (StartZeroconf) asks it with the
// served Makaretu.Dns packages: the unit advertises the service _dalipro2iot._tcp, so the question for all
// services names it and the question for the service is answered with its PTR record and, in the answers too
// (where the program reads them), its SRV (TcpPort), A (the unit's address) and TXT record (name, gtin, serial,
// firmware). On with --mdns (Mdns = true); the program reaches a unit found so on TCP 27015.
using System.Net;
using Makaretu.Dns;

namespace DaliControllerStandIn
{
    public partial class ControllerStandIn
    {
        public bool Mdns;
        MulticastService mdns;
        ServiceDiscovery serviceDiscovery;

        void StartMdns()
        {
            if (!Mdns) return;
            ServiceProfile profile = new ServiceProfile(Title + " " + UnitSerialText, "_dalipro2iot._tcp", (ushort)TcpPort, new[] { ListenAddress });
            profile.AddProperty("name", Title);
            profile.AddProperty("gtin", Gtin);
            profile.AddProperty("serial", UnitSerialText);
            profile.AddProperty("firmware", VersionMajor + "." + VersionMinor + ".0");
            mdns = new MulticastService();
            serviceDiscovery = new ServiceDiscovery(mdns) { AnswersContainsAdditionalRecords = true };
            serviceDiscovery.Advertise(profile);
            mdns.Start();
        }

        void StopMdns()
        {
            serviceDiscovery?.Dispose();
            mdns?.Stop();
        }
    }
}
