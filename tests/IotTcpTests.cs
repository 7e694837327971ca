using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaliApplication;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliCommunication.Forms;
using DaliControllerStandIn;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>DALI device search on an IoT unit below the REST-only firmware: the search runs on the unit over its
    /// socket (device manager channel), the result file comes back over file transfer and fills the project.</summary>
    public class IotTcpTests : IDisposable
    {
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, V1Port = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, Gtin = "4062172114189", VersionMajor = 1, VersionMinor = 18 };
        readonly string home = Path.Combine(Path.GetTempPath(), "iottcp_" + Guid.NewGuid().ToString("N"));
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");
        DaliUnit_BaseExtended unit;
        AppApplication app;

        public void Dispose()
        {
            string name = null;
            if (app != null) app.changed.ValidWert = false;
            AppApplicationCenter.applicationContainer.HandlingClose(ref name);
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
            Environment.SetEnvironmentVariable("HOME", oldHome);
            try { Directory.Delete(home, true); } catch { }
        }

        void Connect(string devices)
        {
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            Assert.NotNull(AppApplicationCenter.applicationContainer);
            DaliControllerStandIn.Program.AddDevices(standIn, devices);
            standIn.Start();
            unit = new CytaVik.Professional.DaliUnit_Professional_2P { flagUseTLC = false };
            DaliUnitCenter.daliUnitContainer.Add(unit);
            unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10), "unit online");
            app = new AppApplication(unit);                                        // the project the unit is connected to
            AppApplicationCenter.applicationContainer.AddWithFilter(app);
            Assert.False(unit.OnlyRest);
        }

        void Search()
        {
            // as DeviceSearchRemoteForm starts it
            DeviceManager manager = unit.GetMakeDeviceManager();
            Assert.IsType<DeviceManagerTcp>(manager);
            bool? ok = null;
            Assert.True(manager.StartSearch(true, true, 0x03, 0, 0x03, null, null, null, null, false, new Common.Progress(), 0, (r, e, id) => ok = r, null, true, false));
            Assert.True(Pump(() => ok != null, 15), "search ends");
            Assert.True(ok);
        }

        [Fact]
        public void DeviceSearchOverTheSocketAddressesTheBusAndFillsTheProject()
        {
            Connect("0:g@0,g,i2;1:g");
            Search();

            // the unaddressed gear got the free short addresses, on each port; the input device (103) is read into the unit
            Assert.Equal(new[] { "0:0", "0:1", "1:0" }, unit.controlGearContainer.container.Cast<DaliControlGear.ControlGear>()
                .Select(g => g.port.Wert + ":" + g.shortAddress.Wert).OrderBy(s => s).ToArray());
            Assert.Equal(1, unit.controlDeviceContainer.Count);
            Assert.True(app.CheckExistingNotLocatedGears() && app.CheckExistingNotLocatedInputs(), "the project has the found gear and inputs to name");
        }

        // A search result file read into a project whose unit does not know the gear yet (as opening a cloud file with
        // the last device search): with automatic device titles off the new gear has no title, and it stays as found.
        [Fact]
        public void SearchResultFileKeepsGearWithoutTitle()
        {
            bool autoTitle = Common.Options.PropOptionData.generateAutoTitel.Wert;
            Common.Options.PropOptionData.generateAutoTitel.ValidWert = false;   // Settings: no automatic device titles
            AppApplicationCenter.applicationContainer.HandlingNew(false, false, false);
            app = AppApplicationCenter.applicationContainer.GetActualApplication();
            string xml = "<DeviceItemData gtin=\"4062172114189\" serialNumber=\"1\" searchGear=\"true\" searchPortMask=\"1\">"
                + "<DeviceItemListBallast><DeviceItemBallast port=\"0\" shortAddress=\"3\" /></DeviceItemListBallast></DeviceItemData>";
            bool errorData = false;
            try { Assert.True(app.ImportDeviceData(System.Xml.XmlReader.Create(new StringReader(xml)), ref errorData, true)); }
            finally { Common.Options.PropOptionData.generateAutoTitel.ValidWert = autoTitle; }
            Assert.NotNull(app.daliUnit.controlGearContainer.GetDevice(0, 3));
        }

        // DALI device error list: a gear whose memory answers come garbled puts an error section into the search
        // result (invalid reply for its GTIN); the unit keeps it and the list's search page shows it.
        [Fact]
        public void SearchErrorIsListedInTheDeviceErrorList()
        {
            Connect("0:g@0,f@1");
            Search();
            using (DeviceErrorContainerForm form = new DeviceErrorContainerForm())
            {
                form.SetData(unit);
                form.Show();
                ListView list = Find<Common.Controls.BaseListControl>(form, "baseListControl_Search").Controls.OfType<ListView>().Single();
                Assert.Contains(list.Items.Cast<ListViewItem>(), item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == "Invalid DALI replay for GTIN")
                    && item.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(c => c.Text == "ECG"));
            }
        }
    }
}
