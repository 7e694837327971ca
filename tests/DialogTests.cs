using System;
using System.Linq;
using System.Windows.Forms;
using DaliApplication;
using DaliApplication.Forms;
using DaliCommunication;
using DaliControllerStandIn;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>The rules of several dialogs, each dialog shown modally as its caller shows it and
    /// worked through its own buttons.</summary>
    public class DialogTests : IDisposable
    {
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1 };
        DaliUnit_BaseExtended unit;

        public DialogTests() { Common.InitOnLoad.Initialise(); }

        public void Dispose()
        {
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
        }

        /// <summary>Runs the caller (which shows its dialog modally) and does the user's part on the dialog once it is up.</summary>
        void AsUser<T>(Action caller, Action<T> user) where T : Form
        {
            bool done = false;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null || done) return;
                done = true;
                dialog.BeginInvoke(user, dialog);
            };
            timer.Start();
            try { caller(); } finally { timer.Dispose(); }
            Assert.True(done, typeof(T).Name + " shown");
        }

        static void Click(Form form, string button) { ((Button)form.Controls.Find(button, true)[0]).PerformClick(); }
        static void Set(Form form, string control, object value)
        {
            Control c = form.Controls.Find(control, true)[0];
            if (c is NumericUpDown n) n.Value = Convert.ToDecimal(value); else c.Text = (string)value;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ExceptionDaysAreTakenOverOnlyOnOk(bool ok)
        {
            AppInput_ClockEvent clock = new AppInput_ClockEvent();
            BlakeDateList stored = (BlakeDateList)typeof(AppInput_ClockEvent).GetField("blakeDateList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(clock);
            int before = stored.Count;
            AsUser<BlackDateListForm>(() => clock.DlgButtonOpenBlackeDateListDialog(null, EventArgs.Empty), f =>
            {
                ((DateTimePicker)f.Controls.Find("dateTimePicker_Date", true)[0]).Value = new DateTime(2024, 8, 15);
                Click(f, "button_Add");
                Click(f, "button_Add");                 // the same day again: kept once
                Click(f, ok ? "button_OK" : "button_Cancel");
            });
            Assert.Equal(ok ? before + 1 : before, stored.Count);
            Assert.Equal(ok, Enumerable.Range(0, stored.Count).Any(i => stored.GetItem(i) == (8 << 8 | 15)));
        }

        [Theory]
        [InlineData(48.14, DialogResult.OK)]
        [InlineData(null, DialogResult.Cancel)]        // OK without a change counts as no change
        public void LocationIsHandedBackOnlyWhenChanged(object latitude, DialogResult expected)
        {
            AppDefaultParameter parameter = new AppDefaultParameter();
            double old = parameter.latitude.Wert;
            LocationForm form = new LocationForm();
            form.SetData(parameter);
            DialogResult result = DialogResult.None;
            AsUser<LocationForm>(() => result = form.ShowDialog(), f =>
            {
                if (latitude != null) Set(f, "numericUpDown_Latitude", latitude);
                Click(f, "button_OK");
            });
            form.Dispose();
            Assert.Equal(expected, result);
            Assert.Equal(latitude == null ? old : (double)latitude, parameter.latitude.Wert, 6);
        }

        // Twilight preview: daylight = reading * 100 / (calibration * geometry factor); light on below
        // reference - tolerance, off above reference + tolerance, kept in between.
        [Theory]
        [InlineData("40 %", "57.6 %", "On")]
        [InlineData("60 %", "86.4 %", "-")]
        [InlineData("70 %", "100.8 %", "Off")]
        public void TwilightPreviewSwitchesAroundTheReference(string reading, string daylight, string light)
        {
            AppAction_TwilightCondition_LightList twilight = new AppAction_TwilightCondition_LightList();
            twilight.referenceLightValue.Wert = 80; twilight.tolerance.Wert = 10;
            twilight.calibrateSensorValue.Wert = 24.8; twilight.geometryFactor.Wert = 2.8;
            string table = null;
            AsUser<TwilightPreviewForm>(() => twilight.DlgButtonOpenRegulationPreviewDialog(null, EventArgs.Empty), f =>
            {
                table = f.Controls.Find("textBox_Info", true)[0].Text;
                Click(f, "btn_Ok");
            });
            string row = table.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(reading + " "));
            Assert.Equal(new[] { reading, daylight, light }, System.Text.RegularExpressions.Regex.Split(row, @"\s{2,}"));
        }

        // Virtual wiring, add by IP address: an address that does not parse keeps the dialog open, not OK with 0.0.0.0.
        [Fact]
        public void UnparsableAddressKeepsTheAddressDialogOpen()
        {
            VirtualWiring.Forms.IpAddressForm form = new VirtualWiring.Forms.IpAddressForm();
            DialogResult afterOk = DialogResult.OK;
            AsUser<VirtualWiring.Forms.IpAddressForm>(() => form.ShowDialog(), f =>
            {
                Set(f, "comboBox_IpAddress", "");
                Click(f, "button_OK");
                afterOk = f.DialogResult;
                Click(f, "button_Cancel");
            });
            form.Dispose();
            Assert.Equal(DialogResult.None, afterOk);
        }

        // Energy-saving relay search: a gear scan that fails (the controller stops answering, or the connection
        // is gone, while the relays are on for the first scan) still ends the run, so OK can be pressed.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EnergySavingSearchEndsWhenTheGearScanFails(bool connectionLost)
        {
            DaliControllerStandIn.Program.AddDevices(standIn, "0:g@0");
            standIn.Start();
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliUnitCenter.daliUnitContainer.Add(unit);
            unit.SetAdapter(new DaliCommunication.Adapter.Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.IsDaliVoltageOk(), 10), "bus voltage");
            unit.controlGearContainer.GetNewDevice(0, 0);
            AppApplication app = new AppApplication { daliUnit = unit };
            AppOutput_Relay relay = (AppOutput_Relay)app.MakeNewOutput("AppOutput_Relay");
            relay.relayIndex.ValidWert = 1;
            relay.energySaveRelay.ValidWert = true;
            object standInBusy = typeof(ControllerStandIn).GetField("sync", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(standIn);
            bool muted = false, ok = false;
            string log = null;
            try
            {
                UploadTests.AsUser(() => ok = app.OpenEnergySaveRelaisDialog(),
                    ("EnergySavingRelayForm", f => f.Controls.Find("btn_Start", true)[0].Enabled, f => Click(f, "btn_Start")),
                    ("EnergySavingRelayForm", f => f.Controls.Find("text_Out", true)[0].Text.Contains("2 Sekunden"), f => { if (connectionLost) standIn.Stop(); else muted = System.Threading.Monitor.TryEnter(standInBusy, 1000); }),
                    ("EnergySavingRelayForm", f => f.Controls.Find("btn_Ok", true)[0].Enabled, f => { log = f.Controls.Find("text_Out", true)[0].Text; Click(f, "btn_Ok"); }));
            }
            finally { if (muted) System.Threading.Monitor.Exit(standInBusy); }
            Assert.True(ok);
            Assert.Contains("Vorgang abgebrochen.", log);
        }

        // Device settings of a REST adapter opened without a unit: its reading ends (the activity indicator stops), and
        // a confirmed restart or factory reset takes the connection down and disables the buttons that need it.
        [Theory]
        [InlineData("btn_Restart", "btn_Ok")]
        [InlineData("btn_FactoryReset", "btn_Restart")]
        public void DeviceSettingsWithoutAUnitFinishReadingAndDisableTheirButtonsAfterRestartOrReset(string button, string disabled)
        {
            standIn.RestPort = 0;
            standIn.V1Port = -1;
            standIn.Start();
            string ip = "127.0.0.1:" + standIn.RestPort;
            CytaVik.Professional.Forms.IotDeviceSettingsForm form = new CytaVik.Professional.Forms.IotDeviceSettingsForm();
            form.SetData(new CloudEmma.RestDeviceAdapter("admin", "admin", ip, CloudEmma.RestDeviceAdapter.Login("https://" + ip, "admin", "admin")), null);
            UploadTests.AsUser(() => form.ShowDialog(),
                ("IotDeviceSettingsForm", f => !f.Controls.Find("progressControl", true)[0].Visible, f =>
                {
                    ((TabControl)f.Controls.Find("tabControl1", true)[0]).SelectedTab = (TabPage)f.Controls.Find("tabPage_Advanced", true)[0];
                    Click(f, button);
                }),
                ("MessageBoxForm", f => true, f => f.DialogResult = DialogResult.OK),
                ("IotDeviceSettingsForm", f => !f.Controls.Find(disabled, true)[0].Enabled, f => f.Close()));
            form.Dispose();
        }

        // Download configuration: the unit the search found is handed over only once it is open, and with the
        // user's "save download as file" tick (read after the dialog has closed).
        [Fact]
        public void ChosenUnitIsHandedOverOpenWithTheDownloadChoice()
        {
            standIn.UdpPort = DaliUnitCenter.GetUdp().GetUdpServer().Port + 1;   // the search also asks the port after the program's own
            standIn.Start();
            bool saveAsFile = false;
            DaliUnit_BaseExtended chosen = null;
            AsUser<SelectDaliUnitForm>(() => chosen = AppApplicationContainer.SelectDaliUnit(null, null, true, TypeFilterDaliPro.All, true, ref saveAsFile), f =>
            {
                ((CheckBox)f.Controls.Find("checkBox_DownloadFile", true)[0]).Checked = true;
                Click(f, "button_OK");
            });
            unit = chosen;
            Assert.NotNull(chosen);
            Assert.Equal(standIn.SerialText, chosen.DaliUnitSerialNumber.Text);
            Assert.True(chosen.IsOnline(), "open when handed over");
            Assert.True(saveAsFile);
        }
    }
}
