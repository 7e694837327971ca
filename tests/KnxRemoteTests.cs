using System;
using System.IO;
using System.Windows.Forms;
using DaliCommunication;
using CytaVik.Professional;
using DaliCommunication.Adapter;
using DaliControllerStandIn;
using KNX_BAOS;
using KnxBaosStandIn;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>KNX BAOS search through the controller: the remote BAOS search form's helper (KnxBaosRemoteSearchHelper) on a
    /// connected unit, against the controller stand-in that reaches the BAOS stand-in.</summary>
    public class KnxRemoteTests : IDisposable
    {
        readonly BaosStandIn baos = new BaosStandIn { TcpPort = 0, SearchPort = -1 };
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, V1Port = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, Gtin = "4062172114189", VersionMajor = 1, VersionMinor = 18 };
        readonly string home = Path.Combine(Path.GetTempPath(), "knxremote_" + Guid.NewGuid().ToString("N"));
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");
        DaliUnit_Professional_2P unit;

        public KnxRemoteTests()
        {
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            baos.Start();
        }

        public void Dispose()
        {
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
            baos.Stop();
            Environment.SetEnvironmentVariable("HOME", oldHome);
            try { Directory.Delete(home, true); } catch { }
        }

        void Connect()
        {
            standIn.KnxBaosPort = baos.TcpPort;
            standIn.Start();
            unit = new DaliUnit_Professional_2P { flagUseTLC = false };     // an IoT unit below the REST-only firmware
            unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10));
        }

        [Fact]
        public void SearchByAddressThroughTheControllerReadsTheInterfaceAndATestValueReachesItsDatapoint()
        {
            Connect();

            // the search result is the file the controller wrote, read over file transfer
            KnxBaosRemoteSearchHelper helper = new KnxBaosRemoteSearchHelper(unit, null);
            int found = -1;
            // The callback turns a failed search into 0. found then leaves -1 either way, and Pump
            // ends at once instead of waiting out its time.
            Assert.True(helper.SearchStartByIpAddress(null, "127.0.0.1", (ok, count) => found = ok ? count : 0, null));
            // Up to 15 seconds, because the result arrives as a file the controller writes and the
            // helper reads back over file transfer.
            Assert.True(Pump(() => found >= 0, 15), "search result");
            Assert.Equal(1, found);
            KnxInterfaceData data = helper.KnxInterfaceDataList.GetInterface(0);
            Assert.Equal("127.0.0.1", data.ipAddress);
            Assert.Equal("00-C5-01-02-03-04", data.serialNumber);
            KnxBaos selected = data.MakeKnxBaos();
            Assert.Equal(baos.DatapointCount, selected.Count);

            // a test value goes to the datapoint, and the monitor brings the value back into the selected interface's channel
            helper = new KnxBaosRemoteSearchHelper(unit, selected);
            helper.SetKnxMonitorEnableState(true);
            // Value 77 goes to datapoint 2 of the interface at 127.0.0.1.
            helper.SendValue("127.0.0.1", 2, 77, null);
            Assert.True(Pump(() => selected.GetKnxBaosChannel(2).value.Valid && selected.GetKnxBaosChannel(2).value.Wert == 77, 5), "value monitored");
            Assert.Equal(77, baos.Datapoints[2].Value[0]);
        }

        [Fact]
        public void DebugFormShowsTheControllersSearchState()
        {
            Connect();
            using (KNX_BAOS.Forms.KnxDebugForm form = new KNX_BAOS.Forms.KnxDebugForm())
            {
                form.SetData(unit);
                form.Show();
                // The text output control wraps the actual text box as its first child, so the
                // text is read from Controls[0].
                Control text = form.Controls.Find("textOutControl_Knx", true)[0].Controls[0];
                ((Button)form.Controls.Find("btn_Knx_QueryState", true)[0]).PerformClick();
                // The current text is the failure message, so a timeout shows what the form did
                // print.
                Assert.True(Pump(() => text.Text.Contains("KNX State: 0"), 5), text.Text);
                Assert.Contains("KNX Interface Count: 0", text.Text);
            }
        }
    }
}
