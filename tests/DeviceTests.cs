using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliControllerStandIn;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>DALI device search and addressing through the unit's containers, as the search form calls them,
    /// against the controller stand-in started in-process.</summary>
    public class DeviceTests : IDisposable
    {
        readonly ControllerStandIn standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1 };
        DaliUnit_BaseExtended unit;

        void Start(string devices)
        {
            DaliControllerStandIn.Program.AddDevices(standIn, devices);
            standIn.Start();
            Connect();
        }

        public void Dispose()
        {
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn.Stop();
        }

        void Connect()
        {
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliUnitCenter.daliUnitContainer.Add(unit);
            unit.SetAdapter(new Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.IsOnline(), 10), "unit online");
        }

        [Fact]
        public void SearchFindsAndAddressesEveryDevice()
        {
            Start("0:g@0,g,c,i2,i3@1,v4");
            bool? gearOk = null;
            Assert.True(unit.controlGearContainer.AddressingStart(1, true, TypeAddressingProtocol.All, false, false, (ok, tag, e) => gearOk = ok));
            Assert.True(Pump(() => gearOk != null, 30), "gear addressing ends");
            Assert.True(gearOk);
            bool? couplerOk = null;     // older (v0) input couplers, as the search form addresses them after the gear
            Assert.True(unit.inputDeviceContainer.AddressingStart(1, true, TypeAddressingProtocol.All, false, false, (ok, tag, e) => couplerOk = ok));
            Assert.True(Pump(() => couplerOk != null, 30), "coupler addressing ends");
            Assert.True(couplerOk);
            bool? devOk = null;
            Assert.True(unit.controlDeviceContainer.AddressingStart(1, true, TypeAddressingProtocol.All, false, false, (ok, tag, e) => devOk = ok));
            Assert.True(Pump(() => devOk != null, 30), "device addressing ends");
            Assert.True(devOk);

            List<BusDevice> bus = standIn.Bus(0).Devices;
            Assert.All(bus, d => Assert.NotEqual(BusDevice.Mask, d.Address));
            Assert.Equal(3, bus.OfType<DaliControllerStandIn.ControlGear>().Select(d => d.Address).Distinct().Count());
            Assert.Equal(2, bus.OfType<DaliControllerStandIn.InputDevice>().Select(d => d.Address).Distinct().Count());
            Assert.Equal(3, unit.controlGearContainer.Count);
            Assert.Equal(2, unit.controlDeviceContainer.Count);
            Assert.Equal(1, unit.inputDeviceContainer.Count);
            Assert.Equal(bus.OfType<V0Coupler>().Single().Address, ((DaliInputDevice.InputDevice)unit.inputDeviceContainer.GetElement(0)).shortAddress.Wert);
            Assert.Equal(DistinctAddresses(bus), Enumerable.Range(0, unit.controlGearContainer.Count)
                .Select(i => (int)((DaliControlGear.ControlGear)unit.controlGearContainer.GetElement(i)).shortAddress.Wert).OrderBy(a => a));

            // the identification scan after the search: memory bank 0 gives each gear's GTIN
            Common.DataItemDiscriptorList scanList = new Common.DataItemDiscriptorList();
            scanList.AddItem(new Common.DataItemDiscriptor("xGtin"));
            bool? scanOk = null;
            Assert.True(unit.controlGearContainer.Scan(1, scanList, new Common.ErrorContainer(), (ok, tag) => scanOk = ok));
            Assert.True(Pump(() => scanOk != null, 30), "gear scan ends");
            foreach (DaliControllerStandIn.ControlGear d in bus.OfType<DaliControllerStandIn.ControlGear>())
            {
                ulong gtin = 0;
                for (int i = 3; i < 9; i++) gtin = (gtin << 8) | d.Banks[0][i];
                DaliControlGear.ControlGear gear = Enumerable.Range(0, unit.controlGearContainer.Count)
                    .Select(i => unit.controlGearContainer.GetElement(i) as DaliControlGear.ControlGear)
                    .Single(g => g.shortAddress.Wert == d.Address);
                Assert.Equal(gtin.ToString(), gear.XGtin.Text);
            }
        }
    

        // An input device's instance event (its frame sent by the device, not by the program) reaches the program
        // through the spy and is decoded by the instance's event scheme into the right instance and event info.
        [Theory]
        [InlineData(0, TypCmdAdress.EecSignalScheme_0, 3)]      // scheme 0: instance type (occupancy, 3) and number
        [InlineData(2, TypCmdAdress.EecSignalScheme_2, 5)]      // scheme 2: short address and instance number
        public void InstanceEventIsDecodedToItsInstance(byte scheme, TypCmdAdress typ, int value)
        {
            Start("0:i4@5");
            ((DaliControllerStandIn.InputDevice)standIn.Bus(0).Devices[0]).Instances[1].EventScheme = scheme;
            List<DaliItem> items = new List<DaliItem>();
            ((DaliPort)unit.daliPortContainer.GetElement(0)).OnReceiveDaliItem += (item, iec) => { if (item.type == TypDaliItemTyp.ThreeByte) items.Add(item); };
            Assert.True(unit.daliUnitProperties.SpyOn());
            Assert.True(Pump(() => unit.daliUnitProperties.SpyEnabled, 10), "spy on");
            Assert.True(standIn.InstanceEvent(0, 5, 1, 0x155));
            Assert.True(Pump(() => items.Count > 0, 10), "event arrives");
            Assert.Equal(typ, items[0].cmdAdressTyp);
            Assert.Equal(value, items[0].cmdAdressValue);
            Assert.Equal(1, items[0].cmdInstanceAdressValue);
            Assert.Equal(0x155, ((items[0].lowByte & 3) << 8) | items[0].thirdByte);
        }

        // Control gear terminal (service level): the short address box holds the address as the user types it
        // ("0a05" in address mode); storing it moves the gear on the bus to that address.
        [Fact]
        public void GearTerminalStoresTheTypedShortAddress()
        {
            Start("0:g@0");
            using (Form form = new Form())
            {
                DaliControlGear.ControlGearTerminalControl terminal = new DaliControlGear.ControlGearTerminalControl { DaliPortContainer = unit.daliPortContainer };
                form.Controls.Add(terminal);
                form.Show();
                Common.Controls.ByteControl box = (Common.Controls.ByteControl)terminal.Controls.Find("byteControl_ShortAddress", true)[0];
                box.Wert = (5 << 1) | 1;      // what the box holds after "0a05"
                Button store = (Button)terminal.Controls.Find("btn_StoreShortAddress", true)[0];
                TabPage page = (TabPage)store.Parent.Parent;
                ((TabControl)page.Parent).SelectedTab = page;
                Application.DoEvents();
                store.PerformClick();
                Assert.True(Pump(() => standIn.Bus(0).Devices[0].Address == 5, 10), "gear moved to address 5, is " + standIn.Bus(0).Devices[0].Address);
            }
        }

        // Control device terminal: a command sent to device group 20 (of the 32 device groups) reaches the device in that group.
        [Fact]
        public void DeviceTerminalCommandReachesDeviceGroupAbove15()
        {
            Start("0:i2@1");
            DaliControllerStandIn.InputDevice device = (DaliControllerStandIn.InputDevice)standIn.Bus(0).Devices[0];
            device.DeviceGroups = 1u << 20;
            using (Form form = new Form())
            {
                DaliControlDevice.Controls.ControlDeviceTerminalControl terminal = new DaliControlDevice.Controls.ControlDeviceTerminalControl { DaliPortContainer = unit.daliPortContainer };
                form.Controls.Add(terminal);
                form.Show();
                ((RadioButton)terminal.Controls.Find("radio_Group", true)[0]).Checked = true;
                terminal.Controls.Find("combo_Group", true)[0].Text = "20";
                Button reset = (Button)terminal.Controls.Find("btn_ResetPowerCycleSeen", true)[0];   // RESET POWER CYCLE SEEN
                TabPage page = (TabPage)reset.Parent;
                ((TabControl)page.Parent).SelectedTab = page;
                Application.DoEvents();
                reset.PerformClick();
                Assert.True(Pump(() => !device.PowerCycleSeen, 10), "device in group 20 reset");
            }
        }

        // Control gear Ed2 terminal, LED page (207): the linear curve stored with Store Dimming Curve (SELECT DIMMING
        // CURVE, sent after ENABLE DEVICE TYPE 6) comes back on Dimming Curve? (QUERY DIMMING CURVE, 238).
        [Fact]
        public void LedTerminalShowsTheStoredDimmingCurve()
        {
            Start("0:l@0");
            using (Form form = new Form())
            {
                DaliControlGear.ControlGearEd2TerminalControl terminal = new DaliControlGear.ControlGearEd2TerminalControl { DaliPortContainer = unit.daliPortContainer };
                form.Controls.Add(terminal);
                form.Show();
                Common.Controls.ByteControl curve = (Common.Controls.ByteControl)terminal.Controls.Find("byte_DimmingCurve", true)[0];
                curve.Wert = 1;
                ClickOnItsPage(terminal, "btn_StoreDimmingCurve");
                Assert.True(Pump(() => ((DaliControllerStandIn.ControlGear)standIn.Bus(0).Devices[0]).DimmingCurve == 1, 10), "curve stored");
                ClickOnItsPage(terminal, "btn_QueryDimmingCurve");
                Assert.True(Pump(() => !curve.IsClear && curve.WertIntern == 1, 10), "dimming curve shown, is " + curve.WertIntern);
            }
        }

        // A terminal's button clicked as the user does: its page brought to the front first.
        static void ClickOnItsPage(Control terminal, string button)
        {
            Button query = (Button)terminal.Controls.Find(button, true)[0];
            for (Control c = query; c != null; c = c.Parent) if (c is TabPage page) ((TabControl)page.Parent).SelectedTab = page;
            Application.DoEvents();
            query.PerformClick();
        }

        // Emergency page (202): QUERY EMERGENCY MIN LEVEL (247) and QUERY EMERGENCY MAX LEVEL (248) each fill their
        // own box (the page had them the other way round); also when read all at once from the page's context menu.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EmergencyTerminalShowsMinAndMaxLevel(bool fromMenu)
        {
            Start("0:m@0");
            DaliControllerStandIn.ControlGear gear = (DaliControllerStandIn.ControlGear)standIn.Bus(0).Devices[0];
            gear.EmergencyMin = 20;
            gear.EmergencyMax = 200;
            using (Form form = new Form())
            {
                DaliControlGear.ControlGearEd2TerminalControl terminal = new DaliControlGear.ControlGearEd2TerminalControl { DaliPortContainer = unit.daliPortContainer };
                form.Controls.Add(terminal);
                form.Show();
                if (fromMenu)
                {
                    Control page = terminal.Controls.Find("btn_QueryMinEmergencyLevel", true)[0];
                    while (page.ContextMenuStrip == null) page = page.Parent;   // a right click goes up to the first control with a menu
                    page.ContextMenuStrip.Items["menuItem_ReadlDeviceTypeParameter"].PerformClick();
                }
                foreach (string name in new[] { "MinEmergencyLevel", "MaxEmergencyLevel" })
                {
                    if (!fromMenu) ClickOnItsPage(terminal, "btn_Query" + name);
                    Common.Controls.ByteControl level = (Common.Controls.ByteControl)terminal.Controls.Find("byteControl_" + name, true)[0];
                    byte expected = name.StartsWith("Min") ? gear.EmergencyMin : gear.EmergencyMax;
                    Assert.True(Pump(() => level.WertIntern == expected, 10), name + " shown, is " + level.WertIntern);   // Wert would set a cleared box to its default
                }
            }
        }

        // Replace device: the found gear moves to the planned short address; a gear already there is first moved to
        // a free address (it stayed, and both answered on the planned address).
        [Fact]
        public void ReplaceMovesTheGearOnThePlannedAddressAway()
        {
            Start("0:g@0,g@1");
            using (DaliApplication.Forms.ReplaceDeviceConfigForm form = new DaliApplication.Forms.ReplaceDeviceConfigForm())
            {
                form.SetData(new DaliApplication.AppApplication(), unit);
                form.Show();        // Load empties the gear list; the search fills it again
                bool? gearOk = null;
                Assert.True(unit.controlGearContainer.AddressingStart(1, true, TypeAddressingProtocol.All, false, false, (ok, tag, e) => gearOk = ok));
                Assert.True(Pump(() => gearOk != null, 30), "gear addressing ends");
                List<BusDevice> bus = standIn.Bus(0).Devices;
                Assert.Equal(new[] { 0, 1 }, bus.Select(d => d.Address));
                // Replace with planned address 0 and the found gear at 1, as btn_Replace_Click takes them
                foreach (var f in new (string, object)[] { ("target_ControlGear", unit.controlGearContainer.GetDevice(0, 1)), ("sourcePort", (byte)0),
                    ("sourceShortAddress", (byte)0), ("targetPort", (byte)0), ("targetShortAddress", (byte)1) })
                    form.GetType().GetField(f.Item1, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, f.Item2);
                form.ChangeShortAddress_ControlGear();
                Assert.True(Pump(() => bus[1].Address == 0, 10), "found gear moved to 0");
                Assert.InRange(bus[0].Address, 2, 63);
            }
        }

        static IEnumerable<int> DistinctAddresses(List<BusDevice> bus) { return bus.OfType<DaliControllerStandIn.ControlGear>().Select(d => d.Address).OrderBy(a => a); }

        // Rules the gear search rests on: double short addresses are split, a random address that two gear share
        // (their answers collide) is split by randomising again, the binary search narrows to each of many gear.
        [Theory]
        [InlineData("0:g@5,g@5,g", false, false)]
        [InlineData("0:g@5,g@5", true, true)]
        [InlineData("0:g,g,g,g,g,g,g,g,g,g,g,g", false, false)]
        public void GearAddressingRules(string devices, bool sameRandom, bool noRandomise)
        {
            Start(devices);
            List<BusDevice> bus = standIn.Bus(0).Devices;
            if (sameRandom) foreach (BusDevice d in bus) d.RandomAddress = 0x123456;
            bool? gearOk = null;
            Assert.True(unit.controlGearContainer.AddressingStart(1, true, TypeAddressingProtocol.All, noRandomise, false, (ok, tag, e) => gearOk = ok));
            Assert.True(Pump(() => gearOk != null, 60), "gear addressing ends");
            Assert.All(bus, d => Assert.InRange(d.Address, 0, 63));
            Assert.Equal(bus.Count, bus.Select(d => d.Address).Distinct().Count());
            Assert.Equal(bus.Count, unit.controlGearContainer.Count);
        }

        // Device test > Level?: the gear's reply arrives on a connection thread; the level bar must still be made
        // and shown on the window's thread (a bar made on the connection thread never paints: "Level?" showed nothing).
        [Fact]
        public void DeviceTestLevelReplyShowsOnTheWindowThread()
        {
            using (Form form = new Form())
            {
                DaliApplication.Controls.DeviceCheck_Gear_Control check = new DaliApplication.Controls.DeviceCheck_Gear_Control();
                form.Controls.Add(check);
                form.Show();
                check.Visible = true;
                System.Reflection.MethodInfo reply = check.GetType().GetMethod("DlgCheckLevel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Threading.Tasks.Task t = System.Threading.Tasks.Task.Run(() => reply.Invoke(check, new object[] { (byte)0, Common.TypeReply.Value, (byte)254, null }));
                Assert.True(Pump(() => t.IsCompleted, 10), "reply handled");
                Control bar = check.Controls.Find("progressBar_LightLevel", true)[0];
                Assert.False(bar.InvokeRequired, "level bar made on the connection thread");
                Assert.Equal("100%", bar.Text);
            }
        }
        // Device check > LAN input: a colour temperature typed below the colour table's first entry but inside the
        // slider's limits (1100 K, the limit is 1000 K) is still passed on, and the swatch shows the warmest colour.
        [Fact]
        public void ColourTemperatureBelowTheColourTableIsPassedOn()
        {
            using (Common.Controls.SliderTuneableWhite2 slider = new Common.Controls.SliderTuneableWhite2())
            {
                slider.Minimum = 1000;
                List<double> sent = new List<double>();
                slider.OnTwChange += k => sent.Add(k);

                ((NumericUpDown)slider.Controls.Find("numericValue", true)[0]).Value = 1100;

                Assert.Equal(new[] { 1100.0 }, sent);
                Assert.Equal(Common.Controls.ColorTemperature2RGB.GetColor(1194), slider.Controls.Find("colorSelected", true)[0].BackColor);
                Assert.Equal(NewLib.Controls.ColorTemperature2RGB.GetColor(1194), NewLib.Controls.ColorTemperature2RGB.GetColor(1100));
            }
        }
        // A gear setting changed on a 2-port controller that cannot stop its configuration (here: not connected) is
        // reported as an error, and the next change is still handled, instead of both waiting for good.
        [Fact]
        public void ChangeWhoseStopFailsReportsAndLetsTheNextRun()
        {
            DaliUnit_BaseExtended offline = new CytaVik.Professional.DaliUnit_Professional_2P();
            ChangeManager changes = new ConfigurationChangeManger(offline).GetChangeManager(0);
            DaliControlGear.ControlGear gear = new DaliControlGear.ControlGear(offline.controlGearContainer);
            List<TypeResult> results = new List<TypeResult>();
            changes.DoChangeWithStateCapture(gear, "levelMax", 200, null, (r, d, p, t) => results.Add(r));
            changes.DoChangeWithStateCapture(gear, "levelMin", 10, null, (r, d, p, t) => results.Add(r));
            Assert.True(Pump(() => results.Count == 2, 5), "both changes report, got " + results.Count);
            Assert.All(results, r => Assert.Equal(TypeResult.Error, r));
        }

        // Device test > blinking stopped: a blink tick already running when the blinking is stopped must end without
        // arming the next one, else the gear keeps blinking over the level the stop set.
        [Fact]
        public void StoppedBlinkingStaysStoppedAfterARunningTick()
        {
            Start("0:g@0");
            DaliControlGear.ControlGear gear = unit.controlGearContainer.GetNewDevice(0, 0);
            Assert.True(Pump(() => unit.IsDaliVoltageOk(), 10), "bus voltage");
            DaliControlGear.ControlGearSearch_Local search = new DaliControlGear.ControlGearSearch_Local { blinkInterval = 300 };
            search.SetDaliUnit(unit);
            Common.ElementContainer list = new Common.ElementContainer();
            list.Add(gear);
            search.SelectGearList(list, true, null, true);
            DaliControllerStandIn.ControlGear bus = (DaliControllerStandIn.ControlGear)standIn.Bus(0).Devices[0];
            Assert.True(Pump(() => bus.Actual == bus.Min, 10), "gear blinks");
            search.StopBlinking(true);
            typeof(DaliControlGear.ControlGearSearch_Local).GetMethod("DlgBlinkTimerThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(search, new object[] { null });     // the tick that was running at the stop
            Assert.True(Pump(() => bus.Actual == bus.Max, 10), "gear back at max, is " + bus.Actual);
            Assert.False(Pump(() => bus.Actual != bus.Max, 2), "gear blinks on after the stop");
            search.CancelSelectGear();
        }

        // Device test with three gear on a port: they blink by one group command; stopping the blinking at its dark
        // phase brings every one of them back to max (the group command had left their last action at max).
        [Fact]
        public void StoppedGroupBlinkingBringsTheGearBackToMax()
        {
            Start("0:g@0,g@1,g@2");
            Common.ElementContainer list = new Common.ElementContainer();
            for (byte a = 0; a < 3; a++) list.Add(unit.controlGearContainer.GetNewDevice(0, a));
            Assert.True(Pump(() => unit.IsDaliVoltageOk(), 10), "bus voltage");
            DaliControlGear.ControlGearSearch_Local search = new DaliControlGear.ControlGearSearch_Local { blinkInterval = 1000 };
            search.SetDaliUnit(unit);
            search.SelectGearList(list, true, null, true);
            List<DaliControllerStandIn.ControlGear> bus = standIn.Bus(0).Devices.OfType<DaliControllerStandIn.ControlGear>().ToList();
            Assert.True(Pump(() => bus.All(g => g.Actual == g.Min), 15), "gear blink dark");
            search.StopBlinking(true);
            Assert.True(Pump(() => bus.All(g => g.Actual == g.Max), 10), "gear back at max, are " + string.Join(",", bus.Select(g => g.Actual)));
            search.CancelSelectGear();
        }

        // The name list of an empty unit (no records yet) hands out short address 0 as the first free one.
        [Fact]
        public void EmptyNameListGivesShortAddress0()
        {
            Assert.Equal(0, new DeviceTitelContainer().GetNextFreeShortAddress(null, TypeDeviceTitelClass.ControlGear, 0));
        }

        /// <summary>Memory bank 0 of an input device: GTIN 0x123456789A01 (bytes 3..8), serial 42 (11..14), device
        /// index 0 (18); read from the device, or typed into the bank before it was read.</summary>
        static void Identify(DaliInputDevice.InputDevice device, bool typedNotRead)
        {
            byte[] bank = { 0, 0, 0, 0x12, 0x34, 0x56, 0x78, 0x9A, 1, 0, 0, 0, 0, 0, 42, 0, 0, 1, 0 };
            for (int a = 3; a < bank.Length; a++)
                if (typedNotRead) device.memoryBank.ChangeValue(a, bank[a]); else device.memoryBank.SetMemoryValue(a, bank[a], false);
        }

        // An input device whose identification is known gets a new coupler record: also when one of its channels was
        // named before (that channel's record has no coupler), and when the identification was typed into the bank
        // before it was read (the bank then gives no DP serial number).
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void IdentifiedInputDeviceGetsACouplerRecord(bool namedChannel, bool typedNotRead)
        {
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliInputDevice.InputDevice device = unit.inputDeviceContainer.GetMakeDevice(0, 5);
            device.SetChannelSize(1);
            if (namedChannel) Assert.True(unit.deviceTitelContainer.SetTitel(device.GetInputChannel(1, false), "Hall"));
            Identify(device, typedNotRead);
            unit.deviceTitelContainer.UpdateInputDevice(device);
            DeviceTitel coupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, device, 0);
            Assert.NotNull(coupler);
            Assert.Equal("42", coupler.xSerialNumber.Text);
        }

        // A gateway coupler's panel (memory bank 2: panel GTIN bytes 3..8, serial 9..16), typed into the bank before
        // it was read, gives the coupler a panel record (the bank then gives no DP panel serial number).
        [Fact]
        public void TypedPanelIdentificationGivesAPanelRecord()
        {
            unit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
            DaliInputDevice.InputDevice device = unit.inputDeviceContainer.GetMakeDevice(0, 5);
            device.SetChannelSize(1);
            Identify(device, false);
            ulong gateway = ulong.Parse(DeviceDataProvider.Gtin_DaliPro_EcuGateway);
            for (int a = 0; a < 6; a++) device.memoryBank.SetMemoryValue(3 + a, (byte)(gateway >> (40 - 8 * a)), false);
            unit.deviceTitelContainer.UpdateInputDevice(device);
            DeviceDataProviderCenter.deviceDataProvider.UpdateGtin(device);
            MemoryBank panelBank = device.GetMemoryBank(2);
            for (int a = 3; a <= 16; a++) panelBank.ChangeValue(a, (byte)a);
            DeviceTitel panel = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputPanel, device, 0);
            Assert.NotNull(panel);
            Assert.Equal(panelBank.GetDataItemStringObject(new Common.DataItemDiscriptor("panelSerialNumber")).text, panel.xSerialNumber.Text);
        }

        // An older (v0) coupler channel in signal mode sends its own signal frame; with the spy reading 3-byte frames
        // as such couplers' (the spy panel's choice on a bus with both kinds) it reaches the channel as its last event.
        [Fact]
        public void V0CouplerSignalReachesItsChannel()
        {
            Start("0:v4");
            bool? ok = null;
            Assert.True(unit.inputDeviceContainer.AddressingStart(1, true, TypeAddressingProtocol.All, false, false, (o, tag, e) => ok = o));
            Assert.True(Pump(() => ok != null, 30), "coupler addressing ends");
            DaliInputDevice.InputDevice coupler = (DaliInputDevice.InputDevice)unit.inputDeviceContainer.GetElement(0);
            unit.daliPortContainer.Spy3ByteAnalyseMode = DaliPortContainer.TypeSpy3ByteAnalyseMode.Syrovio;
            Assert.True(unit.daliUnitProperties.SpyOnlySignal());
            Assert.True(Pump(() => unit.daliUnitProperties.spy.Valid && unit.daliUnitProperties.spy.Wert == 1, 10), "spy on signals");
            Assert.True(standIn.InstanceEvent(0, coupler.shortAddress.Wert, 0, 1));
            DaliInputDevice.InputChannel channel = coupler.GetInputChannel(1, false);
            Assert.True(Pump(() => channel.lastSendEvent.Valid, 10), "signal arrives");
            Assert.Equal(1, channel.lastSendEvent.Wert);
        }
    }
}
