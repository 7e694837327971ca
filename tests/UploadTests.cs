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
    /// <summary>Upload as the upload forms join it: a new project on a unit connected to the controller
    /// stand-in in-process, Generate, Compile, ToBinary, Send; the stand-in keeps the binary and reading it
    /// back gives the same bytes.</summary>
    public class UploadTests : IDisposable
    {
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, VersionMajor = 3, VersionMinor = 86 };
        readonly string home = Path.Combine(Path.GetTempPath(), "uploadtests_" + Guid.NewGuid().ToString("N"));
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");
        readonly bool autoConnectionDisabled = Options.PropOptionData.disableApplicationAutoConnection.Wert;
        DaliUnit_BaseExtended unit;

        public UploadTests()
        {
            // as Program.Main joins the program
            InitOnLoad.Initialise();
            Resource.Connect("", "DaliProfessional_v3.Resource.Dali_Text", "ResText");
            Resource.Connect("", "Submodules.dalipro_LibraryDaliUnit_WinForm.Resource.LibrarySyrovio", "LibrarySyrovio");
        }

        public void Dispose()
        {
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            AppApplication app = c.GetActualApplication();
            if (app != null) app.changed.ValidWert = false;   // no question whether to save
            string name = null;
            c.HandlingClose(ref name);
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
            DaliUnitCenter.GetUdp().Terminate();
            Options.PropOptionData.defaultProjectType.ValidWert = 0;
            Options.PropOptionData.disableApplicationAutoConnection.ValidWert = autoConnectionDisabled;
            Environment.SetEnvironmentVariable("HOME", oldHome);
            if (Directory.Exists(home)) Directory.Delete(home, true);
        }

        internal static bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            return done();
        }

        internal static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }
        internal static void Click(Form form, string button) { Find<Button>(form, button).PerformClick(); }

        /// <summary>Runs the main window's call, which shows its dialogs modally, and does the user's part on each
        /// dialog in turn once it is up and ready (message boxes by the name of their form).</summary>
        internal static void AsUser(Action call, params (string form, Func<Form, bool> ready, Action<Form> user)[] steps)
        {
            int next = 0;
            string stuck = null;
            DateTime end = DateTime.Now.AddSeconds(40);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > end)   // a dialog that never gets ready (or an error shown) fails the test instead of hanging it
                {
                    Form open = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible);
                    if (open == null) return;
                    stuck += open.GetType().Name + ": " + string.Join(" / ", open.Controls.Find("label_ProgressTitle", true).Select(l => l.Text)) + "; ";
                    open.BeginInvoke(new Action(open.Close));
                    return;
                }
                if (next >= steps.Length) return;
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.GetType().Name == steps[next].form && o.DialogResult == DialogResult.None && steps[next].ready(o));
                if (f != null) f.BeginInvoke(steps[next++].user, f);
            };
            // the main window's message timer: recalls (the boxes of controller answers) come on this thread
            Timer messages = new Timer { Interval = 10 };
            messages.Tick += (s, e) => ChangeMessageCenter.Action();
            timer.Start();
            messages.Start();
            try
            {
                call();
                Pump(() => next == steps.Length, 20);   // an answer from the controller may still bring its message
            }
            finally { timer.Dispose(); messages.Dispose(); }
            Assert.True(next == steps.Length && stuck == null, "dialog " + (next < steps.Length ? steps[next].form : "") + " done; left open: " + stuck);
        }

        /// <summary>Upload to the controller: the upload dialog started, and closed once it is done.</summary>
        static void Upload(AppApplicationContainer c)
        {
            AsUser(() => c.HandlingUpload(),
                ("MakeForm", f => Find<Button>(f, "btn_Start").Enabled, f => Click(f, "btn_Start")),
                ("MakeForm", f => Find<Button>(f, "btn_Ok").Visible, f => Click(f, "btn_Ok")));
        }

        /// <summary>The user picks the unit with this serial in the unit list (Connect, Open from device, Replace controller)
        /// once it lists at least the given number of units.</summary>
        static (string, Func<Form, bool>, Action<Form>) PickUnit(string serial, int listed = 1)
        {
            return ("SelectDaliUnitForm", f => Find<ListBox>(f, "listBox_Units").Items.Count >= listed, f =>
            {
                ListBox units = Find<ListBox>(f, "listBox_Units");
                units.SelectedItem = units.Items.Cast<DaliUnit_BaseExtended>().First(u => u.DaliUnitSerialNumber.Text == serial);
                Click(f, "button_OK");
            });
        }

        /// <summary>A 4-port project connected to the stand-in as the Connect button does it: the search finds the
        /// stand-in (it answers on the port after the program's own discovery port) and the user picks it.</summary>
        AppApplication NewProjectConnected(string devices)
        {
            Environment.SetEnvironmentVariable("HOME", home);
            Directory.CreateDirectory(home);
            standIn.UdpPort = DaliUnitCenter.GetUdp().GetUdpServer().Port + 1;
            DaliControllerStandIn.Program.AddDevices(standIn, devices);
            standIn.Start();
            Options.PropOptionData.defaultProjectType.ValidWert = 2;
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            if (c.GetActualApplication() != null) c.GetActualApplication().changed.ValidWert = false;   // one left by an earlier test
            c.HandlingNew(false, false, false);
            bool connected = false;
            AsUser(() => connected = c.HandlingConnect(), PickUnit(standIn.SerialText));
            AppApplication app = c.GetActualApplication();
            unit = app.daliUnit;
            Assert.True(connected && unit.IsOnline(), "connected");
            return app;
        }

        [Fact]
        public void ConnectUploadCompareAndDisconnectAsTheMainWindowCallsThem()
        {
            AppApplication app = NewProjectConnected("0:g@0,g@1");
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;

            // the gear found on the bus come into the project (Search DALI devices, go on, naming closed)
            AsUser(() => c.HandlingSearch(),
                ("DeviceSearchForm2", f => Find<Button>(f, "btn_Ok").Visible && Find<Button>(f, "btn_Ok").Enabled, f => Click(f, "btn_Ok")),
                ("NamingGearForm", f => true, f => f.Close()));
            Assert.Equal(2, app.outputContainer.CountOfXmlName("AppOutput_BLGear"));

            // Upload: the project is saved first, then the upload dialog checks it and the user starts it
            app.fileName.ValidText = Path.Combine(home, "p.osrdpc2");
            Upload(c);
            Assert.True(File.Exists(app.fileName.Text));
            Assert.True(standIn.Configuration.Length > 100);
            Assert.Equal(app.bralatixData.stream.ToArray(), standIn.Configuration);

            // Compare: a gear whose maximum level was changed on the bus since the upload is listed
            ((ControlGear)standIn.Bus(0).Devices[0]).Max = 200;
            string[] rows = null;
            AsUser(() => c.HandlingCompare(),
                ("DeviceCompareForm", f => Find<Button>(f, "btn_StartSearch").Visible, f => Click(f, "btn_StartSearch")),
                ("DeviceCompareForm", f => Find<Button>(f, "btn_Close").Visible, f =>
                {
                    rows = Find<ListView>(f, "listView").Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
                    Click(f, "btn_Close");
                }));
            Assert.StartsWith("ECG|ECG A00|A|0|levelMax|254|", Assert.Single(rows));   // the uploaded value, the bus now differs

            Assert.True(c.HandlingDisconnect());
            Assert.False(unit.IsOnline());
        }

        // A gear's short address changed while the unit is offline: nothing goes to the bus, the project takes the
        // new address and the dialog closes with Yes (else it waits for a bus answer that never comes).
        [Fact]
        public void ShortAddressChangedOfflineTakesTheNewAddress()
        {
            NewProjectConnected("0:g@0,g@1");
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            AsUser(() => c.HandlingSearch(),
                ("DeviceSearchForm2", f => Find<Button>(f, "btn_Ok").Visible && Find<Button>(f, "btn_Ok").Enabled, f => Click(f, "btn_Ok")),
                ("NamingGearForm", f => true, f => f.Close()));
            Assert.True(c.HandlingDisconnect());
            DaliControlGear.ControlGear gear = unit.controlGearContainer.GetDevice(0, 1);
            Assert.NotNull(gear);
            DialogResult result = DialogResult.None;
            using (DaliApplication.Forms.NamingGearAddressingChangeForm form = new DaliApplication.Forms.NamingGearAddressingChangeForm())
            {
                form.SetData(unit, 0, 1, 5);
                AsUser(() => result = form.ShowDialog());
            }
            Assert.Equal(DialogResult.Yes, result);
            Assert.Equal(5, gear.shortAddress.Wert);
        }

        [Fact]
        public void PasswordClockAndPlugPlayAsTheMainWindowCallsThem()
        {
            AppApplication app = NewProjectConnected("0:g@0,g@1");
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;

            // Controller password: the current one (none yet), then the new one; the controller's answer is shown
            AsUser(() => c.HandlingPasswordSet(),
                ("PasswordForm", f => true, f => Click(f, "button_OK")),
                ("PasswordForm", f => true, f => { Find<TextBox>(f, "textBox_Password").Text = "secret"; Click(f, "button_OK"); }),
                ("MessageBoxForm", f => true, f => f.Close()));
            TypePasswordState? state = null;
            Pump(() => false, 1);
            Assert.True(unit.configurationBinary.CheckPassword("secret", (u, ok, st, e) => state = ok ? st : TypePasswordState.Unknow));
            Assert.True(Pump(() => state != null, 5));
            Assert.Equal(TypePasswordState.Password, state);

            // Clock: set by hand, then the dialog opened again shows the controller's new time
            DateTime set = new DateTime(2031, 6, 2, 10, 30, 0);
            AsUser(() => c.HandlingClockChange(), ("DateTimeForm", f => true, f =>
            {
                Find<RadioButton>(f, "radioButton_ManualAdjust").Checked = true;
                Find<DateTimePicker>(f, "dateTimePicker_Date").Value = set;
                Find<DateTimePicker>(f, "dateTimePicker_Time").Value = set;
                Find<CheckBox>(f, "checkBox_DaylightSaving").Checked = false;   // else the controller keeps summer dates an hour back
                Click(f, "button_OK");
            }));
            DateTime shown = DateTime.MinValue;
            AsUser(() => c.HandlingClockChange(), ("DateTimeForm", f => Find<DateTimePicker>(f, "dateTimePicker_DateTimeController").Value.Year == 2031, f =>
            {
                shown = Find<DateTimePicker>(f, "dateTimePicker_DateTimeController").Value;
                Click(f, "button_Cancel");
            }));
            Assert.InRange(shown, set, set.AddMinutes(1));

            // Reset to Plug&Play: the controller's configuration is replaced by an empty one that runs. (Not with the
            // gear reset boxes: their count of answering ports races with a controller as quick as the stand-in.)
            standIn.Configuration = new byte[200];
            AsUser(() => c.HandlingResetToPlugPlay(), ("ResetToPlugPlayForm", f => true, f => Click(f, "btn_Ok")));
            Assert.True(standIn.Configuration.Length < 10);
        }

        // Load configuration from controller on an IoT unit that holds none: its state file is refused (404), and
        // the load says so instead of leaving an empty project without a word.
        [Fact]
        public void LoadFromAnIotUnitWithoutConfigurationSaysSo()
        {
            ControllerStandIn iot = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = 27020, HttpsPort = -1, V1Port = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, Gtin = "4062172114189", VersionMajor = 1, VersionMinor = 18 };
            iot.Start();
            try
            {
                // an IoT unit found without TLS: its REST adapter (port 27020) comes with its open
                unit = new CytaVik.Professional.DaliUnit_Professional_2P { flagUseTLC = false };
                DaliUnitCenter.daliUnitContainer.Add(unit);
                unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = iot.TcpPort });
                unit.Open();
                Assert.True(Pump(() => unit.IsOnline() && unit.daliUnitProperties.versionMinor.Wert == 18, 10), "unit online");

                string[] shown = new string[2];
                Func<Form, string> text = f => (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);   // Mono's box draws its text itself
                AsUser(() => AppApplicationCenter.applicationContainer.HandlingOpenFromDevice(),
                    ("SelectDaliUnitForm", f => true, f =>
                    {
                        ListBox units = Find<ListBox>(f, "listBox_Units");
                        units.SelectedItem = unit;
                        Click(f, "button_OK");
                    }),
                    ("MessageBoxForm", f => true, f => { shown[0] = text(f); f.Close(); }),
                    ("MessageBoxForm", f => true, f => { shown[1] = text(f); f.Close(); }));
                Assert.Equal(new[] { "Connection to the device not possible", Resource.GetString("IDS_E_ConfigErrorDownload") }, shown);
                Assert.NotNull(AppApplicationCenter.applicationContainer.GetActualApplication());   // the user goes on with a new project
            }
            finally { iot.Stop(); }
        }

        // Load configuration from controller right after an upload: the project read from the 4-port unit's disk is
        // the one the user goes on with, not an empty one.
        [Fact]
        public void LoadFromA4PortUnitGivesTheUploadedProject()
        {
            AppApplication app = NewProjectConnected("0:g@0");
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            ViewBoxes.ViewBoxRegion zone = new ViewBoxes.ViewBoxRegion();
            app.viewBoxRegionContainer.AutoTitel(zone, "Zone", Element.TitleSeperator.Blank, 1, false);
            app.viewBoxRegionContainer.Add(zone);
            app.fileName.ValidText = Path.Combine(home, "p.osrdpc2");
            Upload(c);

            AsUser(() => c.HandlingOpenFromDevice(), PickUnit(standIn.SerialText));
            AppApplication loaded = c.GetActualApplication();
            unit = loaded.daliUnit;
            Assert.Equal(1, loaded.viewBoxRegionContainer.Count);   // the uploaded zone
            Assert.Equal(zone.Titel.Text, loaded.viewBoxRegionContainer.GetElement(0).Titel.Text);
        }

        // A second unit beside the first, on its own loopback address and the same UDP port: the search finds both.
        ControllerStandIn SecondUnit()
        {
            ControllerStandIn other = new ControllerStandIn { ListenAddress = System.Net.IPAddress.Parse("127.0.0.2"), TcpPort = 0, UdpPort = standIn.UdpPort, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, VersionMajor = 3, VersionMinor = 86 };
            other.Start();
            return other;
        }

        [Fact]
        public void ReplaceControllerMovesTheProjectToTheOtherUnitTheSearchFinds()
        {
            AppApplication app = NewProjectConnected("0:g@0");
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            ControllerStandIn other = SecondUnit();
            try
            {
                AsUser(() => c.HandlingReplaceDaliUnit(),
                    ("ReplaceControllerForm", f => true, f => Click(f, "btn_Ok")),   // Exchange controller of this project
                    PickUnit(other.SerialText, 2));
                Assert.Equal(other.SerialText, app.daliUnit.DaliUnitSerialNumber.Text);
                Assert.True(app.daliUnit.IsOnline(), "the project is online on the other unit");
                Assert.False(unit.IsOnline(), "the first unit is closed");
                unit = app.daliUnit;
            }
            finally { other.Stop(); }
        }

        [Fact]
        public void LanCheckMarksWhatEachOfTwoUnitsAndThePcHeardFromTheOthers()
        {
            // the units on the program's own port (as on a LAN), at addresses that aren't the PC's (127.0.0.1)
            standIn.UdpPort = DaliUnitCenter.GetUdp().GetUdpServer().Port;
            standIn.ListenAddress = System.Net.IPAddress.Parse("127.0.0.5");
            standIn.Start();
            ControllerStandIn other = SecondUnit();
            try
            {
                bool[,] heard = null;
                // the project tree's LAN Interconnect ▸ Check LAN functionality: the search lists both units, OK checks them
                AsUser(() => { DaliApplication.Forms.LanSelectConnectionForm f = new DaliApplication.Forms.LanSelectConnectionForm(); f.SetDataNet(); f.ShowDialog(); },
                    ("LanSelectConnectionForm", f => Find<ListView>(f, "listView_Devices").Items.Count == 2, f => Click(f, "button_OK")),
                    ("LanCheckMulticastForm", f => Find<Button>(f, "btn_Ok").Enabled, f =>
                    {
                        heard = (bool[,])f.GetType().GetField("resultArray", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);   // the matrix its (under Mono blank) web pane shows
                        Click(f, "btn_Ok");
                    }),
                    ("LanSelectConnectionForm", f => true, f => Click(f, "button_Cancel")));
                // sender in the row, receiver in the column (the last one the PC, which hears its own probe too)
                Assert.Equal(new bool[,] { { false, true, true }, { true, false, true }, { true, true, true } }, heard);
            }
            finally { other.Stop(); }
        }

        [Fact]
        public void LanCheckWithOneUnitFoundSaysTwoAreNeeded()
        {
            standIn.UdpPort = DaliUnitCenter.GetUdp().GetUdpServer().Port + 1;
            standIn.Start();
            string said = null;
            AsUser(() => { DaliApplication.Forms.LanSelectConnectionForm f = new DaliApplication.Forms.LanSelectConnectionForm(); f.SetDataNet(); f.ShowDialog(); },
                ("LanSelectConnectionForm", f => Find<ListView>(f, "listView_Devices").Items.Count == 1, f => Click(f, "button_OK")),
                ("LanCheckMulticastForm", f => Find<Button>(f, "btn_Ok").Enabled, f => { said = Find<Label>(f, "label_ProgressTitle").Text; Click(f, "btn_Ok"); }),
                ("LanSelectConnectionForm", f => true, f => Click(f, "button_Cancel")));
            Assert.Equal(Resource.GetString("IDS_E_CheckMulticastNotEnougtDevices"), said);
        }

        [Fact]
        public void GeneratedProjectIsCompiledSentAndReadBack()
        {
            Environment.SetEnvironmentVariable("HOME", home);
            Assert.NotNull(AppApplicationCenter.applicationContainer);   // made at the program's start; it listens for units coming online
            Options.PropOptionData.disableApplicationAutoConnection.ValidWert = false;   // the setting unticked
            DaliControllerStandIn.Program.AddDevices(standIn, "0:g@0,g@1,i2@1");
            standIn.Start();
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliUnitCenter.daliUnitContainer.Add(unit);
            Adapter_LAN adapter = new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort };
            unit.SetAdapter(adapter);
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10), "unit online");

            // with it unticked, a controller that comes online without a project gets a new one (AppApplicationContainer)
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

        // A block on the controller's disk with fewer data bytes than its header reads back with its data, not as zeros.
        [Fact]
        public void ShortDiskBlockReadsBackItsData()
        {
            NewProjectConnected("");
            byte[] data = { 1, 2, 3, 4, 5 };
            Array.Copy(data, 0, standIn.Disk, 0x8000 + Disk.locConDiskHeaderSize, data.Length);
            Disk disk = new Disk(0x8000, 1, 9, (uint)data.Length);
            bool? ok = null;
            Assert.True(disk.Read(unit.adapter, null, 0, (d, o, e) => ok = o));
            Assert.True(Pump(() => ok != null, 10), "read ends");
            Assert.True(ok);
            Assert.Equal(data, disk.data);
        }

        // LAN Interconnect ▸ Import from other devices per LAN: a unit serves the description of its uploaded project's LAN
        // inputs and outputs (GetCml), and the import takes that unit with them into the project, which keeps them in its file.
        [Fact]
        public void ImportPerLanTakesTheOtherUnitWithItsLanInputAndOutputIntoTheProjectFile()
        {
            standIn.Title = "UnitB";   // units on one LAN have names of their own
            AppApplication b = NewProjectConnected("");   // unit B: the stand-in, with a LAN input and output uploaded
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            string[] items = { b.MakeNewInput("AppInput_UdpSwitch", "Door", null, false).Titel.Text, b.MakeNewOutput("AppOutput_UdpSenderSwitch", "Bell").Titel.Text };
            b.fileName.ValidText = Path.Combine(home, "b.osrdpc2");
            Upload(c);
            ControllerStandIn other = SecondUnit();   // unit A
            try
            {
                c.HandlingNew(false, false, false);
                AsUser(() => c.HandlingConnect(), PickUnit(other.SerialText));
                AppApplication a = c.GetActualApplication();
                unit = a.daliUnit;
                AsUser(() => { DaliApplication.Forms.LanSelectConnectionForm f = new DaliApplication.Forms.LanSelectConnectionForm(); f.SetData(a); f.ShowDialog(); },
                    ("LanSelectConnectionForm", f => Find<ListView>(f, "listView_Devices").Items.Count == 2, f =>
                    {
                        System.Threading.Thread.Sleep(1000);   // as a user looks: the search repeats meanwhile
                        Click(f, "button_OK");
                    }));
                a.fileName.ValidText = Path.Combine(home, "a.osrdpc2");
                c.HandlingSave();
                string closed = null;
                Assert.True(c.HandlingClose(ref closed));
                Assert.True(c.ReadXmlFile(closed, false, false, false));
                AppLanDeviceContainer lan = c.GetActualApplication().lanDeviceContainer;
                Assert.Equal(1, lan.Count);
                AppLanDevice lanB = (AppLanDevice)lan.GetElement(0);
                Assert.Equal(new[] { standIn.Title, standIn.SerialText }, new[] { lanB.Titel.Text, lanB.serialNumber.Text });
                Assert.Equal(items, new[] { lanB.InputContainer.GetElement(0).Titel.Text, lanB.OutputContainer.GetElement(0).Titel.Text });
            }
            finally { other.Stop(); }
        }

        // Engineering of a light output whose outputs are part masters, part slaves: a slave output that another helper
        // also uses is split off into a new helper that keeps the connection map.
        [Fact]
        public void SharedSlaveGearIsSplitOffWithItsConnectionMap()
        {
            BitMap map = new BitMap();
            map.SetBit(2);
            AppActionConnectionHelper helper = new AppActionConnectionHelper(map, TypeActionConnectionClass.OutputBallast, null);
            AppOutput_BLGear master = new AppOutput_BLGear();
            AppOutput_BLGear slave = new AppOutput_BLGear { generateSlaveLight = true };
            helper.Add(master);
            helper.Add(slave);
            new AppActionConnectionHelper().Add(slave);
            AppActionConnectionHelper split = helper.ExtractSlaveGear();
            Assert.True(split.actionConnectionMap.IfBitSet(2));
            Assert.True(split.Contains(slave) && !helper.Contains(slave));
        }

        // The unit description of an IoT upload names the colour channel of each gear in a tunable-white mix.
        [Fact]
        public void UnitDescriptionNamesTheWarmAndColdGearOfAMix()
        {
            AppApplicationContainer c = AppApplicationCenter.applicationContainer;
            c.HandlingNew(false, false, false);
            AppApplication app = c.GetActualApplication();
            AppCreateHelper helper = new AppCreateHelper(app);
            helper.AddItemByXmlName("AppOutput_MiredMix", "", 0, 100);
            helper.list[0].count = 1;
            helper.AddItemByXmlName("AppOutput_BLGear", "", 0, 100);
            helper.list[1].count = 2;
            helper.Create();
            AppOutput_MiredMix mix = (AppOutput_MiredMix)app.outputContainer.GetElementByXmlName("AppOutput_MiredMix");
            AppOutput_BLGear warm = (AppOutput_BLGear)app.outputContainer.GetElementByXmlName("AppOutput_BLGear", 0);
            AppOutput_BLGear cold = (AppOutput_BLGear)app.outputContainer.GetElementByXmlName("AppOutput_BLGear", 1);
            warm.preselectPort.ValidWert = 0;
            cold.preselectPort.ValidWert = 0;
            mix.GroupWarm.Add(warm);
            mix.GroupCould.Add(cold);
            Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceData data = app.LanGetControlDeviceData(true);
            Assert.Equal("warm", data.GetUnitItemByTitle(warm.Titel.Text).Part);
            Assert.Equal("could", data.GetUnitItemByTitle(cold.Titel.Text).Part);   // the program's name of the cold channel (GroupCould)
        }

        // A new import of a unit that is already in the project merges its outputs: a button output stays one.
        [Fact]
        public void AMergeOfAUnitsOutputsKeepsItsButtonOutput()
        {
            var d = new Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceData("UnitB");
            d.AddControlItem(new Syrovio.DaliProControl.RemoteLibrary.Model.ControlItem(Syrovio.DaliProControl.RemoteLibrary.Model.ItemDataType.OutButton, "o00", "Bell", "Bell", "", 1));
            AppLanOutputContainer outputs = new AppLanOutputContainer();
            outputs.Merge(d);
            Assert.Equal(1, outputs.Count);
            Assert.Equal("Bell", outputs.GetElement(0).Titel.Text);
        }
    }
}
