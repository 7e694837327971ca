using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DaliApplication;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliControllerStandIn;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>J9 on an IoT unit below the REST-only firmware: the DALI device search runs on the unit over its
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

        [Fact]
        public void DeviceSearchOverTheSocketAddressesTheBusAndFillsTheProject()
        {
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            Assert.NotNull(AppApplicationCenter.applicationContainer);
            DaliControllerStandIn.Program.AddDevices(standIn, "0:g@0,g,i2;1:g");
            standIn.Start();
            unit = new CytaVik.Professional.DaliUnit_Professional_2P { flagUseTLC = false };
            DaliUnitCenter.daliUnitContainer.Add(unit);
            unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10), "unit online");
            app = new AppApplication(unit);                                        // the project the unit is connected to
            AppApplicationCenter.applicationContainer.AddWithFilter(app);
            Assert.False(unit.OnlyRest);

            // as DeviceSearchRemoteForm starts it
            DeviceManager manager = unit.GetMakeDeviceManager();
            Assert.IsType<DeviceManagerTcp>(manager);
            bool? ok = null;
            Assert.True(manager.StartSearch(true, true, 0x03, 0, 0x03, null, null, null, null, false, new Common.Progress(), 0, (r, e, id) => ok = r, null, true, false));
            Assert.True(Pump(() => ok != null, 15), "search ends");
            Assert.True(ok);

            // the unaddressed gear got the free short addresses, on each port; the input device (103) is read into the unit
            Assert.Equal(new[] { "0:0", "0:1", "1:0" }, unit.controlGearContainer.container.Cast<DaliControlGear.ControlGear>()
                .Select(g => g.port.Wert + ":" + g.shortAddress.Wert).OrderBy(s => s).ToArray());
            Assert.Equal(1, unit.controlDeviceContainer.Count);
            Assert.True(app.CheckExistingNotLocatedGears() && app.CheckExistingNotLocatedInputs(), "the project has the found gear and inputs to name");
        }
    }
}
