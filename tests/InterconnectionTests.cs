using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CytaVik.Professional;
using CytaVik.Professional.Forms;
using DaliCommunication.Adapter;
using DaliControllerStandIn;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>The IoT interconnection state: InterconnectionTestForm walks the server slots, then the
    /// client slots, over the unit's debug channel (TCP) until a slot is not in use.</summary>
    public class InterconnectionTests : IDisposable
    {
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, Gtin = "4062172114189", VersionMajor = 1, VersionMinor = 18 };
        DaliUnit_Professional_2P unit;

        public InterconnectionTests() { Common.InitOnLoad.Initialise(); }

        public void Dispose()
        {
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
        }

        [Fact]
        public void ServerThenClientSlotsAreListed()
        {
            standIn.Start();
            standIn.JsonMessage(new Dictionary<string, object> { { "action", "virtualWiringAddConnection" }, { "title", "Hall" }, { "ipAddress", "127.0.0.2" } }, new List<object>());
            unit = new DaliUnit_Professional_2P { flagUseTLC = false };     // as a unit found in debug mode
            unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10), "unit online");
            // A condition that never holds makes Pump just wait one second, so traffic right after
            // going online can settle before the form queries.
            Pump(() => false, 1);

            using (InterconnectionTestForm form = new InterconnectionTestForm())
            {
                form.SetData(unit);
                form.Show();
                ListView server = (ListView)form.Controls.Find("listView_Server", true)[0];
                ListView client = (ListView)form.Controls.Find("listView_Client", true)[0];
                // The client list is filled after the server list, so waiting for it covers both.
                Assert.True(Pump(() => client.Items.Count > 0, 5), "client slots listed");
                Assert.Equal(new[] { "1", "127.0.0.1", "", "online" }, Texts((ListViewItem)Assert.Single(server.Items)));
                Assert.Equal(new[] { "1", "127.0.0.2", "Hall", "offline", "00" }, Texts((ListViewItem)Assert.Single(client.Items)));
            }
        }

        /// <summary>
        /// Collects the text of every column of a row, so a whole row can be compared in one
        /// assert.
        /// </summary>
        static string[] Texts(ListViewItem item)
        {
            string[] t = new string[item.SubItems.Count];
            for (int i = 0; i < t.Length; i++) t[i] = item.SubItems[i].Text;
            return t;
        }
    }
}
