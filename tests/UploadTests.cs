using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using DaliApplication;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliControllerStandIn;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>Upload (J10) as the upload forms join it: a new project on a unit connected to the controller
    /// stand-in in-process, Generate, Compile, ToBinary, Send; the stand-in keeps the binary and reading it
    /// back gives the same bytes.</summary>
    public class UploadTests : IDisposable
    {
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, VersionMajor = 3, VersionMinor = 86 };
        readonly string home = Path.Combine(Path.GetTempPath(), "uploadtests_" + Guid.NewGuid().ToString("N"));
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");
        DaliUnit_BaseExtended unit;

        public void Dispose()
        {
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            string name = null;
            c.HandlingClose(ref name);
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
            Environment.SetEnvironmentVariable("HOME", oldHome);
            if (Directory.Exists(home)) Directory.Delete(home, true);
        }

        static bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            return done();
        }

        [Fact]
        public void GeneratedProjectIsCompiledSentAndReadBack()
        {
            Environment.SetEnvironmentVariable("HOME", home);
            Assert.NotNull(AppApplicationCenter.applicationContainer);   // made at the program's start; it listens for units coming online
            DaliControllerStandIn.Program.AddDevices(standIn, "0:g@0,g@1,i2@1");
            standIn.Start();
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliUnitCenter.daliUnitContainer.Add(unit);
            Adapter_LAN adapter = new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort };
            unit.SetAdapter(adapter);
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10), "unit online");

            // a controller that comes online without a project gets a new one (AppApplicationContainer)
            Assert.True(Pump(() => unit.UserGetElementByXmlName("AppApplication") != null, 5), "project made for the unit");
            AppApplication app = (AppApplication)unit.UserGetElementByXmlName("AppApplication");
            ViewBoxes.ViewBoxRegion zone = new ViewBoxes.ViewBoxRegion();
            app.viewBoxRegionContainer.AutoTitel(zone, "Zone", Element.TitleSeperator.Blank, 1, false);
            app.viewBoxRegionContainer.Add(zone);

            ErrorContainer err = new ErrorContainer();
            Assert.True(app.Generate(err, true, null, false));
            Assert.True(app.bralatixData.Compile(unit.daliUnitProperties, err), err.daten == null ? "" : string.Join("\n", err.daten.Cast<ErrorItem>().Select(e => e.GetErrorText())));
            Assert.Contains(app.bralatixData.eventListContainer.container, l => l.eventListName == "ev_B_QueryLampFailure");
            app.bralatixData.ToBinary(unit);
            byte[] binary = app.bralatixData.stream.ToArray();
            // the step section holds the event list's steps: "Delay( 20000 )" of the lamp failure query
            Assert.Contains("01-00-00-00-20-4E-00-00", BitConverter.ToString(binary));

            // as the upload dialog (MakeForm) starts it after stopping the running configuration
            bool? sent = null;
            ErrorContainer sendErr = null;
            Assert.True(new Bralatix.BralatixDataUpload().StartUpload(app, null, new Progress(), false, false, (ok, ec, tag) => { sent = ok; sendErr = ec; }, null));
            Assert.True(Pump(() => sent != null, 30), "upload ends");
            Assert.True(sent, sendErr?.daten == null ? "" : string.Join("\n", sendErr.daten.Cast<ErrorItem>().Select(e => e.GetErrorText())));
            Assert.Equal(binary, standIn.Configuration);

            ConfigurationBinary read = new ConfigurationBinary();
            read.Size = (uint)binary.Length;
            bool? readOk = null;
            Assert.True(read.Read(adapter, null, 0, (ok, e, ec, tag) => readOk = ok));
            Assert.True(Pump(() => readOk != null, 30), "read back ends");
            Assert.Equal(binary, read.data);

            // Load configuration from controller: a unit connected anew finds the project stored on the disk
            DaliUnit_BaseExtended again = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            again.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            again.Open();
            try
            {
                Assert.True(Pump(() => again.diskManager.SearchDisk(2, 0, 0)?.version.Valid == true, 10), "project on the controller's disk");
            }
            finally { again.Close(); again.Destroy(); }
        }
    }
}
