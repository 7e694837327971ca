/*
 * Tests the KNX BAOS frame helpers and a KnxBaos reading and writing datapoints of a BaosStandIn
 * over ClientTcp. It also tests saving and reading back the password-protected .vwire file of the
 * virtual wiring dialog. Received TCP data is handed to KnxBaos.SetReceivedData, which drives the
 * configuration read and the value updates. Those tests wait through WaitFor. The file tests write
 * to a unique temporary file that Dispose deletes. Head is a small extension for comparing the
 * start of a frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using DaliCommunication.Adapter.Lan;
using KNX_BAOS;
using KnxBaosStandIn;
using VirtualWiring;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>KNX BAOS frames and datapoints (KnxBaos, BaosFrameHelper against the BAOS stand-in).</summary>
    public class KnxBaosTests : IDisposable
    {
        /// <summary>
        /// Four datapoints, so the configuration read must report a count of 4.
        /// </summary>
        readonly BaosStandIn baos = new BaosStandIn { TcpPort = 0, SearchPort = -1, DatapointCount = 4 };
        readonly ClientTcp client = new ClientTcp();

        public KnxBaosTests() { baos.Start(); }

        public void Dispose() { client.Close(); baos.Stop(); }

        /// <summary>
        /// Polls up to 100 times, 50 ms apart, so about 5 seconds, then checks once more. The
        /// result is the final state, not only whether the loop ran out.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
            return done();
        }

        [Fact]
        public void BuiltRequestFrameHasHeaderLengthAndIndices()
        {
            // Only the first 16 bytes are compared. The length byte at index 5 must equal the
            // whole frame's 21 bytes, and 0x0102 and 3 appear big-endian at indices 12 to 15.
            byte[] f = BaosFrameHelper.MakeFrame(6, 0x0102, 3, 5);
            Assert.Equal(new byte[] { 0x06, 0x20, 0xF0, 0x80, 0x00, 21, 0x04, 0, 0, 0, 0xF0, 6, 0x01, 0x02, 0x00, 0x03 }, f.Head(16));
            Assert.Equal(21, f.Length);
        }

        [Theory]
        [InlineData(84, 0x06, 0x02, true)]     // the stand-in's search reply
        [InlineData(83, 0x06, 0x02, false)]    // short
        [InlineData(84, 0x06, 0x01, false)]    // a search request, not a reply
        [InlineData(84, 0x07, 0x02, false)]    // bad header length
        public void SearchReplyIsParsedOrRefused(int length, byte headerLength, byte service, bool accepted)
        {
            byte[] reply = new BaosStandIn { TcpPort = 12004 }.SearchResponse();
            // Resize either keeps the 84-byte reply or cuts it to 83, which must be refused as
            // short.
            Array.Resize(ref reply, length);
            reply[0] = headerLength;
            // Byte 0 is overwritten with the header length and byte 3 with the service. Each
            // refused case changes one of them, or the length.
            reply[3] = service;
            // Every ref argument starts as "-". A refused reply must leave them as they were,
            // which the else branch checks on ip.
            string ip = "-", serial = "-", mac = "-", name = "-";
            ushort port = 0;
            Assert.Equal(accepted, BaosFrameHelper.AnalyseSearchReply(reply, ref ip, ref port, ref serial, ref mac, ref name));
            if (accepted)
            {
                Assert.Equal("127.0.0.1", ip);
                Assert.Equal(12004, port);
                Assert.Equal("00-C5-01-02-03-04", serial);
                Assert.StartsWith("BAOS StandIn", name);
            }
            else
            {
                Assert.Equal("-", ip);
            }
        }

        [Fact]
        public void DatapointsAreReadThenSetAsTheSearchFormJoinsThem()
        {
            KnxBaos knxBaos = new KnxBaos();
            client.EventClientTcp += (s, e) =>
            {
                ClientTcpEvent ev = s as ClientTcpEvent;
                // Every received TCP packet is fed to the KnxBaos. Replies to its own requests and
                // later value indications both reach it this way.
                if (ev != null && ev.eventType == ClientTcp.EventType.dataReceived) knxBaos.SetReceivedData((byte[])ev.data);
            };
            Assert.True(client.Open("127.0.0.1", baos.TcpPort));
            // The KnxBaos sends its requests over the same client that feeds it the replies.
            knxBaos.SetClientTcp(client);
            KnxBaos.TypeReadConfigurationState state = KnxBaos.TypeReadConfigurationState.Progress;
            // The state callback is polled until it leaves Progress. Ok or any failure state ends
            // the wait.
            knxBaos.ReadConfigurationStart(s => state = s);
            Assert.True(WaitFor(() => state != KnxBaos.TypeReadConfigurationState.Progress));
            Assert.Equal(KnxBaos.TypeReadConfigurationState.Ok, state);
            Assert.Equal("00-C5-01-02-03-04", knxBaos.serialNumber.Text);
            Assert.Equal(4, knxBaos.Count);
            KnxBaosChannel two = knxBaos.GetKnxBaosChannel(2);
            Assert.Equal("Datapoint 2", two.Titel.Text);
            Assert.Equal(5, two.dpType.Wert);

            baos.Datapoints[2].Value = new byte[] { 42 };
            knxBaos.ReadValuesStart();
            Assert.True(WaitFor(() => two.value.Valid && two.value.Wert == 42));

            knxBaos.SendValue(2, 200);
            Assert.True(WaitFor(() => baos.Datapoints[2].Value[0] == 200));
            // After the write the channel's value is updated again, to 200.
            Assert.True(WaitFor(() => two.value.Wert == 200));     // the value indication that follows
        }
    }

    /// <summary>The .vwire file of the virtual wiring dialog (VirtualWiringDeviceContainer, ConnectionEditItemContainer).</summary>
    public class VirtualWiringFileTests : IDisposable
    {
        /// <summary>
        /// A unique file name per test instance, deleted in Dispose.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), "vw" + Guid.NewGuid().ToString("N") + ".vwire");

        public void Dispose() { File.Delete(file); }

        [Fact]
        public void SavedWiringIsReadBackOnlyWithItsPassword()
        {
            VirtualWiringDeviceContainer devices = new VirtualWiringDeviceContainer();
            VirtualWiringDevice hall = new VirtualWiringDevice("Hall", "127.0.0.1", "4008321710871", "00C5000000000168");
            VirtualWiringDevice stair = new VirtualWiringDevice("Stair", "127.0.0.2", "4008321710871", "00C5000000000268");
            VirtualWiringItem output = new VirtualWiringItem("out", "button", 1, "Output 1");
            VirtualWiringItem input = new VirtualWiringItem("in", "button", 2, "Input 2");
            hall.Add(output);
            stair.Add(input);
            devices.Add(hall);
            devices.Add(stair);
            ConnectionEditItemContainer edit = new ConnectionEditItemContainer();
            // Wires Output 1 of Hall to Input 2 of Stair in the edit container.
            edit.AddConnection(hall, output, stair, input);
            // The edited wiring is stored in Hall's read connection data. This is what
            // WriteXmlFile saves as the unit's wiring.
            hall.ReadConnectionData.SetByConnectionEdit(edit, hall);     // the wiring the unit holds
            Assert.True(devices.WriteXmlFile(file, "secret1"));

            // With the wrong password the read fails, so the test continues with a fresh container
            // for the right one.
            Assert.False(new VirtualWiringDeviceContainer().ReadXmlFile(file, "wrong1"));
            VirtualWiringDeviceContainer read = new VirtualWiringDeviceContainer();
            Assert.True(read.ReadXmlFile(file, "secret1"));
            Assert.Equal(2, read.Count);
            ConnectionEditItemContainer wires = new ConnectionEditItemContainer();
            Common.ErrorContainer errors = new Common.ErrorContainer();
            // Capture rebuilds the wires from the devices it read and looks each connected unit up
            // by title. Problems go to errors rather than an exception.
            wires.Capture(read, errors);                                  // as the dialog does before the editor opens
            Assert.Equal(1, wires.Count);
            ConnectionEditItem wire = wires.GetItem(0);
            Assert.Equal("Hall", wire.virtualWiringDevice_Output.titel.Text);
            Assert.Equal("Stair", wire.virtualWiringDevice_Input.titel.Text);
            Assert.Equal("127.0.0.2", wire.virtualWiringDevice_Input.ipAddress.Text);
            Assert.Equal(2, wire.virtualWiringItem_Input.id.Wert);
            // Stair is among the units in the file, so the wire points to it rather than to a
            // virtual device.
            Assert.False(wire.virtualWiringDevice_Input.flagVirtual);     // found among the file's units
        }

        [Fact]
        public void ConnectionsReadAfterAnotherInterfaceReplyAreSaved()
        {
            VirtualWiringDeviceContainer devices = new VirtualWiringDeviceContainer();
            VirtualWiringDevice hall = new VirtualWiringDevice("Hall", "127.0.0.1", "4008321710871", "00C5000000000168");
            devices.Add(hall);
            // Two rounds of interface and connection replies for the same unit. The saved file
            // must still hold one connection, not two.
            for (int read = 0; read < 2; read++)     // read twice, as the read dialog asks: interfaces, then connections
            {
                string interfaces = "{\"interfaceList\":[{\"direction\":\"out\",\"type\":\"button\",\"id\":1}]}";
                string connections = "{\"connectedDeviceList\":[{\"title\":\"Stair\",\"connectionList\":[{\"outId\":1,\"inId\":2}]}]}";
                // Parse returns a JsonItem, handed straight on. These strings are complete, so the
                // parse does not wait for more text.
                hall.ReadJson_Interfaces(new Common.JsonConverter().Parse(ref interfaces));
                hall.ReadConnectionData.ReadJson(new Common.JsonConverter().Parse(ref connections));
            }
            Assert.True(devices.WriteXmlFile(file, "secret1"));
            VirtualWiringDeviceContainer saved = new VirtualWiringDeviceContainer();
            Assert.True(saved.ReadXmlFile(file, "secret1"));
            // Exactly one entry after two reads, which shows the second reply replaced the first
            // and did not add to it.
            Assert.Equal(1, ((VirtualWiringDevice)saved.GetElement(0)).ReadConnectionData.Count);
        }

        [Fact]
        public void RestInfoQueryToAnUnreachableUnitDoesNotThrow()
        {
            VirtualWiringDevice hall = new VirtualWiringDevice("Hall", "127.0.0.1", "4008321710871", "00C5000000000168");
            // The synchronous REST query fails with no listener. It must return without throwing.
            hall.CheckDeviceInfoByRestSync();     // nothing listens on the https port here
            // A failed query leaves controlNoEncryption false.
            Assert.False(hall.controlNoEncryption.Wert);
        }
    }

    static class ByteArrayHead
    {
        /// <summary>
        /// Copies the first n bytes into a new array. Array.Copy throws when n is greater than the
        /// array's length.
        /// </summary>
        public static byte[] Head(this byte[] a, int n) { byte[] r = new byte[n]; Array.Copy(a, r, n); return r; }
    }
}
