using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CloudEmma;
using Common;
using DaliCommunication;
using DaliControllerStandIn;
using Spy;
using Xunit;
using static DaliProfessional.Tests.UploadTests;

namespace DaliProfessional.Tests
{
    /// <summary>
    /// The Spy panel's recording (SpyFileManager) read back offline (DaliSpyReader) with and without
    /// an address filter, and one IoT REST exchange (login as Adapter_LAN does, group state).
    /// </summary>
    public class SpyIotTests : IDisposable
    {
        readonly string home = Path.Combine(Path.GetTempPath(), "spyiot_" + Guid.NewGuid().ToString("N"));
        readonly string oldHome = Environment.GetEnvironmentVariable("HOME");
        ControllerStandIn standIn;
        CytaVik.Professional.DaliUnit_Professional_2P unit;

        public SpyIotTests()
        {
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
        }

        public void Dispose()
        {
            if (unit != null) { unit.Close(); unit.Destroy(); }
            standIn?.Stop();
            Environment.SetEnvironmentVariable("HOME", oldHome);
            try { Directory.Delete(home, true); } catch { }
        }

        // One event as the controller's USB/LAN record carries it: type, b0, b1, b2, flag, nr, bitSize, delta, time.
        static DaliEvent Event(TypeDaliEventType type, byte b0, byte b1, byte bits, uint time)
        {
            return new DaliEvent(new byte[] { (byte)type, b0, b1, 0, 1, 0, bits, 0, (byte)time, (byte)(time >> 8), 0, 0 }, 0);
        }

        static List<DaliItem> Read(DaliSpyReader reader, Func<DaliSpyReader.DlgAnalysingFinishedEventHandler, bool> analyse)
        {
            ManualResetEvent analysed = new ManualResetEvent(false), shown = new ManualResetEvent(false);
            List<DaliItem> items = new List<DaliItem>();
            Assert.True(analyse(ok => analysed.Set()));
            Assert.True(analysed.WaitOne(10000));
            if (reader.ItemSize == 0) return items;
            Assert.True(reader.ReadPage(0, (item, progress, more) => { lock (items) items.Add(item); if (!more) shown.Set(); }));
            Assert.True(shown.WaitOne(10000));
            return items;
        }

        [Fact]
        public void RecordedSpyFileReadsBackAndFiltersByAddress()
        {
            SpyFileManager file = new SpyFileManager();
            file.MakeApplicationFilePath();
            file.Open = true;
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0xFE, 0x00, 16, 50));       // the first timed event sets the file's start time
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0x00, 0x80, 16, 100));      // DAPC address 0
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0xFE, 0x00, 16, 200));      // broadcast DAPC off
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0x03, 0xA0, 16, 300));      // address 1: query actual level
            file.SetDaliEvent(Event(TypeDaliEventType.Reply, 0xFE, 0x00, 8, 310));
            file.Open = false;
            string spy = Directory.GetFiles(LogUtil.GetLogFileFolder("Spy"), "*.spy").Single();

            DaliItemGenerator[] generators = Enumerable.Range(0, 16).Select(i => new DaliItemGenerator()).ToArray();
            DaliSpyReader reader = new DaliSpyReader(generators, new DaliSpyFilter());
            List<DaliItem> all = Read(reader, done => reader.SetFilenameAndAnalyseFile(spy, done, null));
            Assert.Equal(new[] { TypCmdAdress.Address, TypCmdAdress.Broadcast, TypCmdAdress.Address },
                all.Where(i => i.type != TypDaliItemTyp.Error).Take(3).Select(i => i.cmdAdressTyp).ToArray());

            DaliSpyFilter onlyAddress0 = new DaliSpyFilter { FilterAddressByte = true };
            onlyAddress0.Address[0] = true;
            List<DaliItem> filtered = Read(reader, done => reader.SetFilterAndAnalyseFile(onlyAddress0, done, null));
            Assert.Single(filtered);
            Assert.Equal(TypCmdAdress.Address, filtered[0].cmdAdressTyp);
            Assert.Equal(0, filtered[0].cmdAdressValue);

            // a filter on one command keeps that query and its answer
            DaliSpyFilter onlyActualLevel = new DaliSpyFilter { FilterCommand = true };
            onlyActualLevel.Command.Add(DaliItemDescriptionCenter.GetDescription(TypeCmdNr.Cmd_160, 0xFF));
            filtered = Read(reader, done => reader.SetFilterAndAnalyseFile(onlyActualLevel, done, null));
            Assert.Equal(new[] { TypDaliItemGroup.Command, TypDaliItemGroup.Reply }, filtered.Select(i => i.group).ToArray());
            Assert.All(filtered, i => Assert.Equal(TypeCmdNr.Cmd_160, i.cmdNr));
        }

        // The spy file is cut inside its last record (as when the program stops while recording): the page
        // still shows the whole records, numbered from 1 as the analysis numbered them.
        [Fact]
        public void SpyFileCutInsideARecordStillShowsItsPageNumberedFromOne()
        {
            SpyFileManager file = new SpyFileManager();
            file.MakeApplicationFilePath();
            file.Open = true;
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0xFE, 0x00, 16, 50));
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0x00, 0x80, 16, 100));
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0xFE, 0x00, 16, 200));
            file.Open = false;
            string spy = Directory.GetFiles(LogUtil.GetLogFileFolder("Spy"), "*.spy").Single();
            File.AppendAllText(spy, "<12");

            DaliItemGenerator[] generators = Enumerable.Range(0, 16).Select(i => new DaliItemGenerator()).ToArray();
            DaliSpyReader reader = new DaliSpyReader(generators, new DaliSpyFilter());
            List<DaliItem> items = Read(reader, done => reader.SetFilenameAndAnalyseFile(spy, done, null));
            Assert.NotEmpty(items);
            Assert.Equal(Enumerable.Range(1, items.Count).Select(i => (uint)i), items.Select(i => i.number));
        }

        // With the time filter on (begin = end: any time), the address filter still applies.
        [Fact]
        public void SpyTimeFilterKeepsTheAddressFilter()
        {
            SpyFileManager file = new SpyFileManager();
            file.MakeApplicationFilePath();
            file.Open = true;
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0xFE, 0x00, 16, 50));
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0x00, 0x80, 16, 100));      // DAPC address 0
            file.SetDaliEvent(Event(TypeDaliEventType.TwoByte, 0xFE, 0x00, 16, 200));      // broadcast DAPC off
            file.Open = false;
            string spy = Directory.GetFiles(LogUtil.GetLogFileFolder("Spy"), "*.spy").Single();

            DaliItemGenerator[] generators = Enumerable.Range(0, 16).Select(i => new DaliItemGenerator()).ToArray();
            DaliSpyFilter filter = new DaliSpyFilter { FilterAddressByte = true, FilterTime = true };
            filter.Address[0] = true;
            DaliSpyReader reader = new DaliSpyReader(generators, filter);
            List<DaliItem> items = Read(reader, done => reader.SetFilenameAndAnalyseFile(spy, done, null));
            Assert.Single(items);
            Assert.Equal(TypCmdAdress.Address, items[0].cmdAdressTyp);
        }

        static string Text(DaliItem item, string column) { return item.GetDataItemStringObject(new DataItemDiscriptor(column))?.Text; }

        // The spy names each frame from the command table, pairs a query's answer with the query, knows a
        // configuration command sent twice and numbers a scene: QUERY ACTUAL LEVEL and its answer, ADD TO
        // GROUP 3 twice, GO TO SCENE 5, and after ENABLE DEVICE TYPE 7 the switching gear's (208) query and answer.
        [Fact]
        public void SpyNamesFramesPairsRepliesAndSeesCommandsSentTwice()
        {
            DaliItemDescriptionCenter.InitClass();
            DaliItemGenerator generator = new DaliItemGenerator();
            DaliItem query = generator.MakeDaliItem(new DaliEvent(100, 50, TypeDaliEventType.TwoByte, 0x03, 0xA0));
            DaliItem reply = generator.MakeDaliItem(new DaliEvent(102, 10, TypeDaliEventType.OneByte, 0xFE));
            DaliItem first = generator.MakeDaliItem(new DaliEvent(200, 100, TypeDaliEventType.TwoByte, 0x01, 0x63));
            DaliItem second = generator.MakeDaliItem(new DaliEvent(202, 20, TypeDaliEventType.TwoByte, 0x01, 0x63));
            DaliItem scene = generator.MakeDaliItem(new DaliEvent(300, 100, TypeDaliEventType.TwoByte, 0x01, 0x15));
            generator.MakeDaliItem(new DaliEvent(400, 100, TypeDaliEventType.TwoByte, 0xC1, 0x07));
            DaliItem threshold = generator.MakeDaliItem(new DaliEvent(402, 20, TypeDaliEventType.TwoByte, 0x03, 0xF2));
            DaliItem thresholdReply = generator.MakeDaliItem(new DaliEvent(404, 10, TypeDaliEventType.OneByte, 0x64));

            Assert.Equal("160", Text(query, "command"));
            Assert.Equal("QUERY ACTUAL LEVEL", Text(query, "description"));
            Assert.True(query.IsQuery && query.QueryNeedsAnswer);
            Assert.Equal(TypDaliItemGroup.Reply, reply.group);
            Assert.Equal(TypeCmdNr.Cmd_160, reply.cmdNr);
            Assert.StartsWith("Level = 254 (100", Text(reply, "description"));

            int one = query.StartWithOne ? 1 : 0;
            Assert.Equal("ADD TO GROUP " + (3 + one), Text(first, "description"));
            Assert.True(first.IsTwice);
            Assert.Equal(TypeTwice.No, first.twice);
            Assert.Equal(TypeTwice.Yes, second.twice);
            Assert.Equal("GO TO SCENE " + (5 + one), Text(scene, "description"));
            Assert.False(scene.IsTwice || scene.IsQuery);

            Assert.Equal("QUERY UP SWITCH-ON THRESHOLD", Text(threshold, "description"));
            Assert.Equal("Switching", Text(threshold, "deviceType"));
            Assert.Equal("Reply = 100 (0x64)", Text(thresholdReply, "description"));
        }

        // A broadcast frame read by the spy reaches the gear without a short address once: STEP UP (0xFF 0x03) raises
        // its level by one step, not two.
        [Fact]
        public void BroadcastStepUpRaisesUnaddressedGearOnce()
        {
            DaliItemDescriptionCenter.InitClass();
            DaliControlGear.ControlGearContainer gears = new DaliControlGear.ControlGearContainer(new DaliPortContainer(1)) { OfflineDataAnalyse = true };
            DaliControlGear.ControlGear gear = gears.GetNewDevice(0, 255);
            gear.levelMax.ValidWert = 254;
            gear.level.ValidWert = 100;
            DaliItem stepUp = new DaliItemGenerator().MakeDaliItem(new DaliEvent(100, 50, TypeDaliEventType.TwoByte, 0xFF, 0x03));
            Assert.Equal(TypCmdAdress.Broadcast, stepUp.cmdAdressTyp);
            gears.GetDaliItem(stepUp, false);
            Assert.Equal(101, gear.level.Wert);
        }

        // With the spy reading 3-byte frames as input devices', an addressed QUERY STATUS answer reaches the control
        // device once: one entry in the change log, not two.
        [Fact]
        public void AddressedInputDeviceReplyReachesTheDeviceOnce()
        {
            DaliItemDescriptionCenter.InitClass();
            DataChangeLog log = new DataChangeLog();
            log.recordEnabled.ValidWert = true;
            DaliControlDevice.ControlDeviceContainer devices = new DaliControlDevice.ControlDeviceContainer(null, new DaliPortContainer(1), log);
            devices.GetMakeDevice(0, 5);
            DaliItemGenerator generator = new DaliItemGenerator { iecInputDeviceMode = true };
            generator.MakeDaliItem(new DaliEvent(0x0B, 0xFE, 0x30) { time = 100, delta = 50, bitSize = 24 });
            DaliItem reply = generator.MakeDaliItem(new DaliEvent(102, 10, TypeDaliEventType.OneByte, 0x00) { bitSize = 8 });
            Assert.Equal(TypDaliItemGroup.Reply, reply.group);
            Assert.Equal(TypCmdAdress.Address, reply.cmdAdressTyp);
            int before = log.Count;
            devices.GetDaliItem(reply, true);
            Assert.Equal(before + 1, log.Count);
        }

        // A spied input device instance command is addressed by the top three bits of its instance byte: 000 instance
        // number, 100 instance group, 110 instance type, 001 feature on an instance number, 011 feature on an instance
        // type; the low five bits are that number, group or type. Here QUERY INSTANCE TYPE to short address 5 (its
        // description stands for any instance command).
        [Theory]
        [InlineData(0x03, TypeControlDeviceAddressScheme.InstanceNumber)]
        [InlineData(0x83, TypeControlDeviceAddressScheme.InstanceGroup)]
        [InlineData(0xC3, TypeControlDeviceAddressScheme.InstanceType)]
        [InlineData(0x23, TypeControlDeviceAddressScheme.FeatureOnInstanceNumberLevel)]
        [InlineData(0x63, TypeControlDeviceAddressScheme.FeatureOnInstanceTypeLevel)]
        public void InstanceByteGivesItsAddressScheme(byte instanceByte, TypeControlDeviceAddressScheme scheme)
        {
            DaliItemDescriptionCenter.InitClass();
            DaliItem item = new DaliItemGenerator { iecInputDeviceMode = true }.MakeDaliItem(new DaliEvent(0x0B, instanceByte, 0x80) { time = 100, delta = 50, bitSize = 24 });
            item.descriptionItem = DaliItemDescriptionCenter.GetDescription(TypeCmdNr.Cmd_IecII_80, 0);
            byte param = 0;
            Assert.Equal(scheme, item.GetControlDeviceAddressScheme(ref param));
            Assert.Equal(3, param);
        }

        // A device-type answer the spy reads for a gear (emergency min level, halogen failure status, LED gear type)
        // is recorded in the unit's change log like the gear's own values.
        [Theory]
        [InlineData("ControlGear202", TypeCmdNr.Cmd_247)]
        [InlineData("ControlGear204", TypeCmdNr.Cmd_241)]
        [InlineData("ControlGear207", TypeCmdNr.Cmd_237)]
        public void DeviceTypeReplyIsRecordedInTheChangeLog(string part, TypeCmdNr cmd)
        {
            DataChangeLog log = new DataChangeLog();
            log.recordEnabled.ValidWert = true;
            DaliControlGear.ControlGear gear = new DaliControlGear.ControlGear(new DaliControlGear.ControlGearContainer(new DaliPortContainer(1)), log);
            gear.GetElementByXmlName(part).GetDaliItem(new DaliItem { group = TypDaliItemGroup.Reply, cmdNr = cmd, reply = 3 }, false);
            Assert.Equal(1, log.Count);
        }

        [Fact]
        public void IotGroupStateIsSetOverRest()
        {
            standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = 0, HttpsPort = -1, V1Port = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1 };
            DaliControllerStandIn.Program.AddDevices(standIn, "0:g@0+3,g@1+3,g@2");
            standIn.Start();
            string ip = "127.0.0.1:" + standIn.RestPort;

            Assert.Null(RestDeviceAdapter.Login("https://" + ip, "admin", "wrong"));
            RestDeviceAdapter rest = new RestDeviceAdapter("admin", "admin", ip, RestDeviceAdapter.Login("https://" + ip, "admin", "admin"));
            Assert.True(rest.CheckConnection());

            RestDeviceResult groups = rest.DoCallRestGet("/api/bmsapi/groups", null);
            Assert.Equal(RestDeviceResult.TypeResult.Ok, groups.result);
            Assert.Equal(1, groups.bodyAsJsonItem.GetPropertyArray("lightGroupList").GetArrayCount());

            JsonItem level = new JsonItem();
            level.BuildAddProperty("level", 40);
            Assert.Equal(RestDeviceResult.TypeResult.Ok, rest.DoCallRestPut("/api/bmsapi/groups/0/state", level, "gzip", null).result);
            Assert.Equal(40.2, rest.DoCallRestGet("/api/bmsapi/groups/0/state", null).bodyAsJsonItem.GetPropertyDouble("level", -1));
        }

        // An IoT unit below 1.19 is not REST-only: it goes online over TCP, where its device info reply
        // (not a REST call) gives serial and version and keeps it online past the 2 s reply check.
        [Fact]
        public void IotUnitBelow119GoesOnlineOverTcpWithItsDeviceInfo()
        {
            Common.InitOnLoad.Initialise();
            standIn = new ControllerStandIn { TcpPort = 0, UdpPort = -1, HttpPort = -1, RestPort = -1, HttpsPort = -1, VwPort = -1, VwTlsPort = -1, VwOpenPort = -1, Gtin = "4062172114189", VersionMajor = 1, VersionMinor = 18 };
            standIn.Start();
            unit = new CytaVik.Professional.DaliUnit_Professional_2P { flagUseTLC = false };
            unit.SetAdapter(new DaliCommunication.Adapter.Adapter_LAN { flagInternalAdapter = true, IpAddress = "127.0.0.1", Port = standIn.TcpPort });
            unit.Open();
            Assert.True(Pump(() => unit.daliUnitProperties.lineVoltage.Wert, 10), "device info answered");
            Assert.Equal(standIn.SerialText, unit.daliUnitProperties.daliSerialNumber.Text);
            Assert.Equal(18, unit.daliUnitProperties.versionMinor.Wert);
            Pump(() => false, 3);
            Assert.True(unit.IsOnline());
        }

    }
}
