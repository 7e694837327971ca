using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliCommunication.Adapter.Lan;
using DaliControllerStandIn;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Model;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>Search, connect, keep-alive and disconnect of a LAN controller and its LAN login, through the
    /// program's own classes against the controller stand-in started in-process.</summary>
    public class ConnectionTests : IDisposable
    {
        /// <summary>
        /// TcpPort 0 leaves the port choice open, and the tests read the port actually used back
        /// from standIn.TcpPort. Every other service is given -1.
        /// </summary>
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1 };
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test instance gets a
        /// directory no other instance uses.
        /// </summary>
        readonly string home = Path.Combine(Path.GetTempPath(), "conn_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This may be null, and SetEnvironmentVariable with null removes the variable again in
        /// Dispose.
        /// </summary>
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");
        DaliUnit_Base unit;

        public ConnectionTests()
        {
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
        }

        public void Dispose()
        {
            // The null check covers the tests that never create a unit, such as the Exist-line
            // tests. Close runs before Destroy.
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
            // GetUdp hands out the centre's UDP handler, which the search test requires to be
            // open.
            DaliUnitCenter.GetUdp().Terminate();
            Environment.SetEnvironmentVariable("HOME", oldHome);
            // A failed recursive delete is swallowed so that teardown cannot fail a test that has
            // already passed.
            try { Directory.Delete(home, true); } catch { }
        }

        [Fact]
        public void SearchFindsTheStandInThenConnectPingAndDisconnect()
        {
            // The search sends "Show" to each interface's broadcast address on the program's own UDP port and the
            // next one: the stand-in answers on the next one.
            UdpServer udp = DaliUnitCenter.GetUdp().GetUdpServer();
            Assert.True(udp.IsOpen);
            standIn.UdpPort = udp.Port + 1;
            standIn.Start();

            DaliUnitCenter.ReadDevices(AdapterDevice.Professional, true, true, false, TypeFilterDaliPro.All);
            // The assignment inside the condition stores the found unit in the field, so Dispose
            // closes it even if a later assert fails.
            Assert.True(Pump(() => (unit = DaliUnitCenter.daliUnitContainer.GetDaliUnitBySerialNumber(standIn.SerialText)) != null, 5), "search finds the stand-in");
            Adapter_LAN lan = Assert.IsType<Adapter_LAN>(unit.adapter);
            Assert.Equal("127.0.0.1", lan.IpAddress);
            Assert.Equal(standIn.TcpPort, lan.Port);

            Assert.True(unit.Open());
            // Online alone is not enough: the wait also needs the IP option to have been read back
            // as valid.
            Assert.True(Pump(() => unit.IsOnline() && unit.daliUnitProperties.ipAddress.Valid, 10), "online, IP option read");
            Assert.Equal("127.0.0.1", unit.daliUnitProperties.ipAddress.Text);

            // -1 marks "no reply yet", because any echoed value is 0 or more.
            int echo = -1;
            Assert.True(lan.SendPing(77, n => echo = n));
            Assert.True(Pump(() => echo >= 0, 5), "ping answered");
            Assert.Equal(77, echo);

            unit.Close();
            // Right after Close the unit already reports offline, without waiting.
            Assert.False(unit.IsOnline());
        }

        [Theory]
        [InlineData("secret", true)]
        [InlineData("wrong", false)]
        public void LanLoginOfAUnitWithALanPassword(string password, bool accepted)
        {
            // The same password serves both cases: "secret" is accepted and "wrong" is refused.
            standIn.LanPassword = "secret";
            standIn.Start();
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliUnitCenter.daliUnitContainer.Add(unit);
            unit.daliUnitProperties.serialNumber.ValidText = standIn.SerialText;       // as the search gives it
            unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10), "unit online");

            LanPassword lanPassword = new LanPassword((DaliUnit_BaseExtended)unit);
            bool? answered = null;
            // The callback sets answered; its value is not checked, only that a reply arrived.
            Assert.True(lanPassword.QueryPasswordState((u, ok) => answered = ok));
            Assert.True(Pump(() => answered != null, 5), "state answered");
            Assert.True(lanPassword.lanPasswordExist.Wert);
            Assert.False(lanPassword.communicationEnabled.Wert);                        // the program asks for the login

            // This reset makes the next wait end on the check's reply, not on the state reply that
            // is still stored.
            answered = null;
            Assert.True(lanPassword.CheckPassword(password, (u, ok) => answered = ok));
            Assert.True(Pump(() => answered != null, 5), "check answered");
            // Only the matching password turns communication on; a wrong one leaves it off, as the
            // state query found it.
            Assert.Equal(accepted, lanPassword.communicationEnabled.Wert);
        }

        [Fact]
        public void PacketsReadTogetherAreDeliveredOneByOneWithTheirChannel()
        {
            standIn.Start();
            List<byte[]> packets = new List<byte[]>();
            ClientTcp client = new ClientTcp(ControllerStandIn.PackageSize);
            client.EventClientTcp += (sender, e) =>
            {
                ClientTcpEvent ev = (ClientTcpEvent)sender;
                if (ev.eventType != ClientTcp.EventType.dataReceived) return;
                // The handler runs on the client's thread, so the list is locked here and in the
                // wait condition.
                lock (packets) packets.Add((byte[])ev.data);
                // holding the first one lets the next answers pile up in one read
                if (packets.Count == 1) System.Threading.Thread.Sleep(300);
            };
            Assert.True(client.Open("127.0.0.1", standIn.TcpPort, false));
            try
            {
                // With a package size P, the buffer holds three packets: bytes 0,1 = 254,1; bytes
                // P,P+1 = 254,2; and bytes 2P,2P+1, which the loop sets to 254,3 and the next two
                // lines overwrite.
                byte[] three = new byte[3 * ControllerStandIn.PackageSize];
                for (int i = 0; i < 3; i++) { three[i * ControllerStandIn.PackageSize] = 254; three[i * ControllerStandIn.PackageSize + 1] = (byte)(i + 1); }
                three[2 * ControllerStandIn.PackageSize] = 6;       // the third: option query, title (id 0)
                three[2 * ControllerStandIn.PackageSize + 1] = 1;
                // All three requests leave in one Send, so the answers can reach the client
                // together.
                Assert.True(client.Send(three, three.Length, true));
                Assert.True(Pump(() => { lock (packets) return packets.Count >= 3; }, 5));
                // Every delivered packet being exactly P bytes long shows that a combined read was
                // cut at package boundaries.
                Assert.All(packets, p => Assert.Equal(ControllerStandIn.PackageSize, p.Length));
                Assert.Equal(new byte[] { 254, 1 }, packets[0].Take(2));
                Assert.Equal(new byte[] { 254, 2 }, packets[1].Take(2));
                Assert.Equal(new byte[] { 6, 1, 0, 0 }, packets[2].Take(4));
                // The title text starts after the four header bytes 6,1,0,0.
                Assert.Equal(standIn.Title, Encoding.ASCII.GetString(packets[2], 4, standIn.Title.Length));
            }
            finally { client.Close(); }
        }

        [Theory]
        [InlineData("StandIn Exist {0} 0000A10000000042 7F000001 6A2D D59 0 030C0000", true)]
        [InlineData("StandIn Exist {0}", false)]                                                  // no serial
        [InlineData("StandIn Exist {0} 0000A10000000042 C0A80001 6A2D D59 0 030C0000", false)]    // other subnet
        public void ExistLineGivesTheUnitOrIsIgnored(string line, bool found)
        {
            UdpServer server = new UdpServer(0);
            // First throws if the machine has no loopback channel.
            UdpChannel loopback = server.UdpChannelList.First(c => c.OwnIpAddressString == "127.0.0.1");
            ControlDeviceDataContainer devices = new ControlDeviceDataContainer();
            ControlDeviceUdp search = new ControlDeviceUdp(devices, server, true, true);
            // {0} is replaced by the GTIN in hex, so the serial and the rest follow it in the
            // line.
            byte[] data = Encoding.ASCII.GetBytes(string.Format(line, 4008321710871UL.ToString("X")));
            // The receive handler is called directly with sender port 3417, without any network
            // traffic.
            search.DlgUdpReceive(loopback, "127.0.0.1", 3417, data);
            search.Destructor();

            Assert.Equal(found ? 1 : 0, devices.Count);
            if (!found) return;
            ControlDeviceData d = devices.GetControlDeviceData(0);
            Assert.Equal("4008321710871", d.Gtin);
            Assert.Equal("0000A10000000042", d.Serial);
            // The hex field 7F000001 is 127.0.0.1. In the refused case, C0A80001 lies outside the
            // loopback channel's subnet.
            Assert.Equal("127.0.0.1", d.IpAddress.ToString());
            // 0x6A2D is 27181 and 0xD59 is 3417.
            Assert.Equal(0x6A2D, d.IpPortTcp);
            Assert.Equal(0xD59, d.IpPortUdp);
            // The firmware field 030C0000 is read as 03.0C.00, which is 3.12.0.
            Assert.Equal("3.12.0", d.FirmwareVersion);
        }

        // A text the remote library sends reads back the same where it is received (UTF-8): ASCII keeps its bytes,
        // a name with an umlaut or a euro sign keeps them.
        [Theory]
        [InlineData("PC Show", "50-43-20-53-68-6F-77-00")]
        [InlineData("Büro € Show", "42-C3-BC-72-6F-20-E2-82-AC-20-53-68-6F-77-00")]
        public void TextSentByTheRemoteLibraryReadsBackTheSame(string text, string bytes)
        {
            byte[] data = Syrovio.DaliProControl.RemoteLibrary.Util.BinaryUtils.StringToBinary(text);
            // The bytes end in 00. The ü becomes C3-BC and the € becomes E2-82-AC.
            Assert.Equal(bytes, BitConverter.ToString(data));
            Assert.Equal(text, Syrovio.DaliProControl.RemoteLibrary.Util.BinaryUtils.BinaryToString(data, 0));
        }

        [Fact]
        public void AUnitWhoseDescriptionWasReadIsNotReadAgainWhenItAnnouncesItselfAgain()
        {
            ControlDeviceDataContainer devices = new ControlDeviceDataContainer();
            Func<string, string> answer = line =>
            {
                MessageData m = new MessageData(line, "PC", 0x7F000001, 3416, false, 0, Encoding.ASCII.GetBytes(line));
                devices.SetMessage(m);
                return m.Answer;
            };
            string exist = "StandIn Exist " + 4008321710871UL.ToString("X") + " 0000A10000000042 7F000001 6A2D D59 0 030C0000";
            string cdd = "<CDD N=\"\"/>";
            Assert.Contains(" GetCml 0 ", answer(exist));
            // cdd is 11 characters long, so this sends "cml 0 B" followed by the whole
            // description.
            answer("StandIn cml 0 " + cdd.Length.ToString("X") + " " + cdd);
            // A block at offset B with length 0 ends the read, and the container answers with
            // AddIp.
            Assert.Contains(" AddIp ", answer("StandIn cml " + cdd.Length.ToString("X") + " 0"));   // read complete
            // A repeated Exist for the same unit now gets no answer, so no second GetCml is sent.
            Assert.Null(answer(exist));
        }

        [Fact]
        public void UnitNameOfTheControllerDescriptionIsReadBack()
        {
            StringBuilder xml = new StringBuilder();
            using (System.Xml.XmlWriter w = System.Xml.XmlWriter.Create(xml)) new UnitItem { Name = "Hall" }.WriteToXml(w, true);
            UnitItem read = new UnitItem();
            // MoveToContent puts the reader on the root element before ReadXml takes it.
            using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(new StringReader(xml.ToString()))) { r.MoveToContent(); read.ReadXml(r); }

            Assert.Equal("Hall", read.Name);
        }

        [Fact]
        public void AnExistReplyToASearchMarksTheUnitAsReachedByMulticast()
        {
            UdpServer server = new UdpServer(0);
            ControlDeviceDataContainer devices = new ControlDeviceDataContainer();
            ControlDeviceUdp search = new ControlDeviceUdp(devices, server, true, true);
            // A search is started before the reply is fed in, so the Exist line arrives as an
            // answer to it.
            search.StartSearch(0);
            UdpChannel loopback = server.UdpChannelList.First(c => c.OwnIpAddressString == "127.0.0.1");
            byte[] data = Encoding.ASCII.GetBytes("StandIn Exist " + 4008321710871UL.ToString("X") + " 0000A10000000042 7F000001 6A2D D59 0 030C0000");
            search.DlgUdpReceive(loopback, "127.0.0.1", 3417, data);
            search.Destructor();

            Assert.True(devices.GetControlDeviceData(0).UseMulticast);
        }
    }
}
