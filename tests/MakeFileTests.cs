using System;
using System.IO;
using System.Windows.Forms;
using Common;
using DaliApplication;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliControllerStandIn;
using Xunit;

namespace DaliProfessional.Tests
{
    /// <summary>Make to file as the make-to-file dialog joins it (check, project files, .osrud zip) on a unit
    /// connected to the controller stand-in, and the file read back as opening it for a re-upload reads it.</summary>
    public class MakeFileTests : IDisposable
    {
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, VersionMajor = 3, VersionMinor = 86 };
        readonly string home = Path.Combine(Path.GetTempPath(), "makefiletests_" + Guid.NewGuid().ToString("N"));
        readonly AppApplicationContainer c = AppApplicationCenter.applicationContainer;
        readonly int units = DaliUnitCenter.daliUnitContainer.Count;
        DaliUnit_BaseExtended unit;

        public void Dispose()
        {
            AppApplication app = c.GetActualApplication();
            if (app != null) app.changed.ValidWert = false;
            string name = null;
            c.HandlingClose(ref name);
            // the unit and the one the read project reconnected
            for (int i = DaliUnitCenter.daliUnitContainer.Count - 1; i >= units; i--)
                if (DaliUnitCenter.daliUnitContainer.GetElement(i) is DaliUnit_BaseExtended u) { u.Close(); u.Destroy(); }
            standIn.Stop();
            if (Directory.Exists(home)) Directory.Delete(home, true);
        }

        static int Count(Element parent, string xmlName)
        {
            int n = 0;
            for (int i = 0; i < parent.Count; i++) if (parent.GetElement(i).XmlName == xmlName) n++;
            return n;
        }

        [Fact]
        public void ProjectIsMadeIntoTheFileAndReadBackForReUpload()
        {
            DaliControllerStandIn.Program.AddDevices(standIn, "0:g@0,g@1,i2@1");
            standIn.Start();
            c.HandlingNew(false, false, false);
            AppApplication app = c.GetActualApplication();
            AppCreateHelper helper = new AppCreateHelper(app);
            helper.AddItemByXmlName("AppOutput_BLGear", "", 0, 100);
            helper.list[0].count = 2;
            helper.AddItemByXmlName("AppInput_CouplerButton", "", 0, 100);
            helper.list[1].count = 1;
            helper.Create();
            app.AreaMakeNew().Add(app.RegionMakeNew());
            // virtual devices go to port 0 (their preselect port in the Properties panel), else the check refuses them
            for (int i = 0; i < app.outputContainer.Count; i++) if (app.outputContainer.GetElement(i) is AppOutput_BLGear g) g.preselectPort.ValidWert = 0;
            for (int i = 0; i < app.inputContainer.Count; i++) if (app.inputContainer.GetElement(i) is AppInput input && input.preselectPort != null) input.preselectPort.ValidWert = 0;
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliUnitCenter.daliUnitContainer.Add(unit);
            unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!unit.IsOnline() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            app.ConnectDaliUnit(unit);
            Assert.Same(unit, app.daliUnit);

            // as MakeToCloudFileForm: Load checks, Start makes the project files and zips them into the chosen file
            string data = Path.Combine(home, "Data"), file = Path.Combine(home, "out.osrud"), text = "";
            ReportSection report = null;
            Bralatix.BralatixDataUploadRemote remote = new Bralatix.BralatixDataUploadRemote();
            remote.DeleteUploadFolder(data);
            Assert.True(remote.CheckFirmwareVersion(app, ref text), text);
            Assert.True(remote.Check(app, data, ref report, ref text), text);
            Assert.True(remote.MakeProjectFiles(app, data, true));
            Assert.True(remote.MakeZipOfProjectFiles(data, ref file));
            byte[] binary = app.bralatixData.stream.ToArray();
            Assert.NotEmpty(binary);

            // opened as the Open dialog hands an .osrsd to DeviceSearchFromFileForm (default: the project only)
            using (DaliApplication.Forms.DeviceSearchFromFileForm form = new DaliApplication.Forms.DeviceSearchFromFileForm())
            {
                form.SetData(file);
                form.Show();
                ((Button)form.Controls.Find("btn_StartSearch", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            AppApplication read = c.GetActualApplication();
            Assert.NotNull(read);
            Assert.NotSame(app, read);
            Assert.Equal(1, read.areaContainer.Count);
            Assert.Equal(2, Count(read.outputContainer, "AppOutput_BLGear"));
            Assert.Equal(1, Count(read.inputContainer, "AppInput_CouplerButton"));
            Assert.Equal(binary, read.bralatixData.stream.ToArray());
            // the re-upload (Upload only binary) sends this file as it is
            Assert.Equal(file, read.openFromOsrsdFileName);
        }
    }
}
