/*
 * Builds the shared lookup table of DALI command descriptions that DaliItem uses to name decoded
 * frames, and builds it only once. InitClass is the only method that fills it: it returns at once
 * when the static container already has entries, and otherwise it works through the control gear,
 * device type, special, input device and coupler blocks in a fixed order. Each row goes through
 * one of the helpers Gear, Gear16, DeviceType, Special or Input, which fix the frame type, device
 * type, value format and index for their kind of command. They all hand off to Add, the single
 * place that works out whether a query waits for an answer and that creates the item.
 */
namespace DaliCommunication
{
    public partial class DaliItemDescriptionCenter
    {
        /// <summary>
        /// Static, so every instance and caller shares this single container.
        /// </summary>
        public static Common.Element daliItemDescriptionContainer = new Common.Element();

        /// <summary>
        /// Fills the container once with one entry per command that DaliItem decodes: the control
        /// gear commands (IEC 62386-102) by their command number, the device type commands, the
        /// special commands, and the commands and events of the 24-bit frame (IEC 62386-103 input
        /// devices and the older coupler). A device type entry is stored ahead of the generic entry
        /// with the same id, since GetDescription returns the first that fits.
        /// </summary>
        public static void InitClass()
        {
            // A null or empty container means the table has not been filled yet. Once any entry
            // exists, every later call returns here, so a second call adds no duplicates.
            if (daliItemDescriptionContainer.container != null && daliItemDescriptionContainer.container.Count > 0)
            {
                return;
            }

            // These local constants are short aliases for enum members, so each row fits on one
            // line. They have the same values as the members they name.
            const TypeCmdMode none = TypeCmdMode.None;
            const TypeCmdMode twice = TypeCmdMode.Twice;
            const TypeCmdMode query = TypeCmdMode.Query;
            const TypeCmdReplyFormat nothing = TypeCmdReplyFormat.Nothing;
            const TypeCmdReplyFormat value = TypeCmdReplyFormat.Value;
            const TypeCmdReplyFormat yesNo = TypeCmdReplyFormat.YesNo;
            const TypeCmdGroup arc = TypeCmdGroup.ArcPowerControl;
            const TypeCmdGroup config = TypeCmdGroup.Configuration;
            const TypeCmdGroup qry = TypeCmdGroup.Query;
            const TypeCmdSubGroup indirect = TypeCmdSubGroup.IndirectArcPowerControl;
            const TypeCmdSubGroup general = TypeCmdSubGroup.GeneralConfiguration;
            const TypeCmdSubGroup arcSettings = TypeCmdSubGroup.ArcPowerParametersSettings;
            const TypeCmdSubGroup systemSettings = TypeCmdSubGroup.SystemParametersSettings;
            const TypeCmdSubGroup status = TypeCmdSubGroup.QueryRelatedToStatusInformation;
            const TypeCmdSubGroup arcQuery = TypeCmdSubGroup.QueryRelatedToArcPowerParameterSettings;
            const TypeCmdSubGroup systemQuery = TypeCmdSubGroup.QueryRelatedToSystemParameterSettings;
            // Reply text shared by QUERY PHYSICAL MINIMUM and the arc power level queries. Its two
            // placeholders are filled by the code that formats the reply.
            const string level = "Level = {0} ({1})";

            // Control gear, 16-bit frame: direct arc power and the commands by command number.
            Add(ForwardFrameType.DaliTwoByte, TypeCmdNr.Cmd_ArcPower, "DAPC", GearDeviceType.All, "DIRECT ARC POWER CONTROL", arc, TypeCmdSubGroup.DirectArcPowerControl, none, "{0} ({1})", TypeValueFormat.Value, null, nothing, 0xFF);
            // Indirect arc power commands, by command number. None of them is sent twice or
            // expects a reply, so Add marks them as not waiting for an answer.
            Gear(0, "OFF", arc, indirect, none, nothing, null);
            Gear(1, "UP", arc, indirect, none, nothing, null);
            Gear(2, "DOWN", arc, indirect, none, nothing, null);
            Gear(3, "STEP UP", arc, indirect, none, nothing, null);
            Gear(4, "STEP DOWN", arc, indirect, none, nothing, null);
            Gear(5, "RECALL MAX LEVEL", arc, indirect, none, nothing, null);
            Gear(6, "RECALL MIN LEVEL", arc, indirect, none, nothing, null);
            Gear(7, "STEP DOWN AND OFF", arc, indirect, none, nothing, null);
            Gear(8, "ON AND STEP UP", arc, indirect, none, nothing, null);
            Gear(9, "ENABLE DAPC SEQUENCE", arc, indirect, none, nothing, null);
            Gear(10, "GO TO LAST ACTIVE LEVEL", arc, indirect, none, nothing, null);
            // Creates sixteen entries, ids 16 to 31, all with the same description and with index
            // 0 to 15. For example, id 21 gets index 5.
            Gear16(16, "GO TO SCENE {0}", arc, indirect, none, nothing, null);

            // The configuration commands use mode Twice and have no reply format.
            Gear(32, "RESET", config, general, twice, nothing, null);
            Gear(33, "STORE ACTUAL LEVEL IN DTR0", config, general, twice, nothing, null);
            Gear(34, "SAVE PERSISTENT VARIABLES", config, general, twice, nothing, null);
            Gear(35, "SET OPERATING MODE (DTR0)", config, general, twice, nothing, null);
            Gear(36, "RESET MEMORY BANK (DTR0)", config, general, twice, nothing, null);
            Gear(37, "IDENTIFY DEVICE", config, general, twice, nothing, null);
            Gear(42, "SET MAX LEVEL (DTR0)", config, arcSettings, twice, nothing, null);
            Gear(43, "SET MIN LEVEL (DTR0)", config, arcSettings, twice, nothing, null);
            Gear(44, "SET SYSTEM FAILURE LEVEL (DTR0)", config, arcSettings, twice, nothing, null);
            Gear(45, "SET POWER ON LEVEL (DTR0)", config, arcSettings, twice, nothing, null);
            Gear(46, "SET FADE TIME (DTR0)", config, arcSettings, twice, nothing, null);
            Gear(47, "SET FADE RATE (DTR0)", config, arcSettings, twice, nothing, null);
            Gear(48, "SET EXTENDED FADE TIME (DTR0)", config, arcSettings, twice, nothing, null);
            // Four Gear16 blocks in a row cover ids 64–79, 80–95, 96–111 and 112–127. Each block
            // starts exactly 16 after the previous one, so they leave no gap and do not overlap,
            // and the next single command is 128.
            Gear16(64, "SET SCENE {0} (DTR0)", config, systemSettings, twice, nothing, null);
            Gear16(80, "REMOVE FROM SCENE {0}", config, systemSettings, twice, nothing, null);
            Gear16(96, "ADD TO GROUP {0}", config, systemSettings, twice, nothing, null);
            Gear16(112, "REMOVE FROM GROUP {0}", config, systemSettings, twice, nothing, null);
            Gear(128, "SET SHORT ADDRESS (DTR0)", config, systemSettings, twice, nothing, null);
            Gear(129, "ENABLE WRITE MEMORY", config, systemSettings, twice, nothing, null);

            // For queries, the reply format decides what Add derives. A value reply such as QUERY
            // STATUS expects an answer, while a yes/no reply such as QUERY LAMP FAILURE does not.
            Gear(144, "QUERY STATUS", qry, status, query, value, null);
            Gear(145, "QUERY CONTROL GEAR PRESENT", qry, status, query, yesNo, null);
            Gear(146, "QUERY LAMP FAILURE", qry, status, query, yesNo, null);
            Gear(147, "QUERY LAMP POWER ON", qry, status, query, yesNo, null);
            Gear(148, "QUERY LIMIT ERROR", qry, status, query, yesNo, null);
            Gear(149, "QUERY RESET STATE", qry, status, query, yesNo, null);
            Gear(150, "QUERY MISSING SHORT ADDRESS", qry, status, query, yesNo, null);
            Gear(151, "QUERY VERSION NUMBER", qry, status, query, value, null);
            Gear(152, "QUERY CONTENT DTR0", qry, status, query, value, null);
            Gear(153, "QUERY DEVICE TYPE", qry, status, query, value, null);
            Gear(154, "QUERY PHYSICAL MINIMUM", qry, status, query, value, level);
            Gear(155, "QUERY POWER FAILURE", qry, status, query, yesNo, null);
            Gear(156, "QUERY CONTENT DTR1", qry, status, query, value, null);
            Gear(157, "QUERY CONTENT DTR2", qry, status, query, value, null);
            Gear(158, "QUERY OPERATING MODE", qry, status, query, value, null);
            Gear(159, "QUERY LIGHT SOURCE TYPE", qry, status, query, value, null);
            // These level queries pass the shared level text as their reply text. The other
            // queries pass none.
            Gear(160, "QUERY ACTUAL LEVEL", qry, arcQuery, query, value, level);
            Gear(161, "QUERY MAX LEVEL", qry, arcQuery, query, value, level);
            Gear(162, "QUERY MIN LEVEL", qry, arcQuery, query, value, level);
            Gear(163, "QUERY POWER ON LEVEL", qry, arcQuery, query, value, level);
            Gear(164, "QUERY SYSTEM FAILURE LEVEL", qry, arcQuery, query, value, level);
            Gear(165, "QUERY FADE TIME/FADE RATE", qry, arcQuery, query, value, null);
            Gear(166, "QUERY MANUFACTURER SPECIFIC MODE", qry, arcQuery, query, yesNo, null);
            Gear(167, "QUERY NEXT DEVICE TYPE", qry, arcQuery, query, value, null);
            Gear(168, "QUERY EXTENDED FADE TIME", qry, arcQuery, query, value, null);
            Gear(170, "QUERY CONTROL GEAR FAILURE", qry, arcQuery, query, yesNo, null);
            // Ids 176 to 191, with index 0 to 15. The reply text has a third placeholder in
            // addition to the two used by the shared level text.
            Gear16(176, "QUERY SCENE LEVEL {0}", qry, systemQuery, query, value, "Scene {2}: level = {0} ({1})");
            // Added through Add because each of these two ids needs a single entry with its own
            // index: 0 here and 8 on the next line. Gear would give index 0xFF, and Gear16 would
            // create sixteen entries.
            Add(ForwardFrameType.DaliTwoByte, TypeCmdNr.Cmd_192, null, GearDeviceType.All, "QUERY GROUPS {0}-{1}", qry, systemQuery, query, null, TypeValueFormat.Nothing, null, value, 0);
            // Differs from the row above only in its id and in index 8. The description text is
            // the same.
            Add(ForwardFrameType.DaliTwoByte, TypeCmdNr.Cmd_193, null, GearDeviceType.All, "QUERY GROUPS {0}-{1}", qry, systemQuery, query, null, TypeValueFormat.Nothing, null, value, 8);
            Gear(194, "QUERY RANDOM ADDRESS (H)", qry, systemQuery, query, value, null);
            Gear(195, "QUERY RANDOM ADDRESS (M)", qry, systemQuery, query, value, null);
            Gear(196, "QUERY RANDOM ADDRESS (L)", qry, systemQuery, query, value, null);
            // Last control gear entry by command number. The device type rows that follow start at
            // 224.
            Gear(197, "READ MEMORY LOCATION (DTR1, DTR0)", qry, systemQuery, query, value, null);

            // Device type commands 224 to 254 after ENABLE DEVICE TYPE: emergency lighting (202),
            // LED modules (207), switching function (208) and colour control (209).
            GearDeviceType dt = GearDeviceType.EmergencyLighting;
            // DeviceType always puts the row in group DeviceType and subgroup ApplicationExtended,
            // with no value and no reply text.
            DeviceType(dt, 224, "REST", none, nothing);
            DeviceType(dt, 225, "INHIBIT", none, nothing);
            DeviceType(dt, 226, "RE-LIGHT/RESET INHIBIT", none, nothing);
            DeviceType(dt, 227, "START FUNCTION TEST", none, nothing);
            DeviceType(dt, 228, "START DURATION TEST", none, nothing);
            DeviceType(dt, 229, "STOP TEST", none, nothing);
            DeviceType(dt, 230, "RESET FUNCTION TEST DONE FLAG", none, nothing);
            DeviceType(dt, 231, "RESET DURATION TEST DONE FLAG", none, nothing);
            DeviceType(dt, 232, "RESET LAMP TIME", none, nothing);
            // The STORE commands of this block are sent twice. The commands above are not.
            DeviceType(dt, 233, "STORE DTR AS EMERGENCY LEVEL", twice, nothing);
            DeviceType(dt, 234, "STORE TEST DELAY TIME HIGH BYTE", twice, nothing);
            DeviceType(dt, 235, "STORE TEST DELAY TIME LOW BYTE", twice, nothing);
            DeviceType(dt, 236, "STORE FUNCTION TEST INTERVAL", twice, nothing);
            DeviceType(dt, 237, "STORE DURATION TEST INTERVAL", twice, nothing);
            DeviceType(dt, 238, "STORE TEST EXECUTION TIMEOUT", twice, nothing);
            DeviceType(dt, 239, "STORE PROLONG TIME", twice, nothing);
            DeviceType(dt, 240, "START IDENTIFICATION", none, nothing);
            // Queries with a value reply. Add marks each of them as expecting an answer.
            DeviceType(dt, 241, "QUERY BATTERY CHARGE", query, value);
            DeviceType(dt, 242, "QUERY TEST TIMING", query, value);
            DeviceType(dt, 243, "QUERY DURATION TEST RESULT", query, value);
            DeviceType(dt, 244, "QUERY LAMP EMERGENCY TIME", query, value);
            DeviceType(dt, 245, "QUERY LAMP TOTAL OPERATION TIME", query, value);
            DeviceType(dt, 246, "QUERY EMERGENCY LEVEL", query, value);
            DeviceType(dt, 247, "QUERY EMERGENCY MIN LEVEL", query, value);
            DeviceType(dt, 248, "QUERY EMERGENCY MAX LEVEL", query, value);
            DeviceType(dt, 249, "QUERY RATED DURATION", query, value);
            DeviceType(dt, 250, "QUERY EMERGENCY MODE", query, value);
            DeviceType(dt, 251, "QUERY FEATURES", query, value);
            DeviceType(dt, 252, "QUERY FAILURE STATUS", query, value);
            DeviceType(dt, 253, "QUERY EMERGENCY STATUS", query, value);
            // Last emergency lighting entry. Only 255 is left above it, and that id is added for
            // all device types.
            DeviceType(dt, 254, "PERFORM DTR SELECTED FUNCTION", none, nothing);

            // LED adds ids 224–228 and 237–254. Ids 229 to 236 have no LED entry here, so the
            // generic entry added further down is the only one with those ids.
            dt = GearDeviceType.LED;
            DeviceType(dt, 224, "REFERENCE SYSTEM POWER", twice, nothing);
            DeviceType(dt, 225, "ENABLE CURRENT PROTECTOR", twice, nothing);
            DeviceType(dt, 226, "DISABLE CURRENT PROTECTOR", twice, nothing);
            DeviceType(dt, 227, "SELECT DIMMING CURVE (DTR0)", twice, nothing);
            DeviceType(dt, 228, "STORE DTR AS FAST FADE TIME", twice, nothing);
            DeviceType(dt, 237, "QUERY GEAR TYPE", query, value);
            DeviceType(dt, 238, "QUERY DIMMING CURVE", query, value);
            DeviceType(dt, 239, "QUERY POSSIBLE OPERATING MODES", query, value);
            DeviceType(dt, 240, "QUERY FEATURES", query, value);
            DeviceType(dt, 241, "QUERY FAILURE STATUS", query, value);
            // From this row down to QUERY CURRENT PROTECTOR ENABLED, the LED queries reply yes or
            // no, so no answer is expected.
            DeviceType(dt, 242, "QUERY SHORT CIRCUIT", query, yesNo);
            DeviceType(dt, 243, "QUERY OPEN CIRCUIT", query, yesNo);
            DeviceType(dt, 244, "QUERY LOAD DECREASE", query, yesNo);
            DeviceType(dt, 245, "QUERY LOAD INCREASE", query, yesNo);
            DeviceType(dt, 246, "QUERY CURRENT PROTECTOR ACTIVE", query, yesNo);
            DeviceType(dt, 247, "QUERY THERMAL SHUT DOWN", query, yesNo);
            DeviceType(dt, 248, "QUERY THERMAL OVERLOAD", query, yesNo);
            DeviceType(dt, 249, "QUERY REFERENCE RUNNING", query, yesNo);
            DeviceType(dt, 250, "QUERY REFERENCE MEASUREMENT FAILED", query, yesNo);
            DeviceType(dt, 251, "QUERY CURRENT PROTECTOR ENABLED", query, yesNo);
            DeviceType(dt, 252, "QUERY OPERATING MODE", query, value);
            DeviceType(dt, 253, "QUERY FAST FADE TIME", query, value);
            DeviceType(dt, 254, "QUERY MIN FAST FADE TIME", query, value);

            // Switching adds ids 224–229, 240–247, 249 and 250. Ids 230–239, 248 and 251–254 are
            // left to the generic entries.
            dt = GearDeviceType.Switching;
            DeviceType(dt, 224, "REFERENCE SYSTEM POWER", twice, nothing);
            DeviceType(dt, 225, "STORE DTR AS UP SWITCH-ON THRESHOLD", twice, nothing);
            DeviceType(dt, 226, "STORE DTR AS UP SWITCH-OFF THRESHOLD", twice, nothing);
            DeviceType(dt, 227, "STORE DTR AS DOWN SWITCH-ON THRESHOLD", twice, nothing);
            DeviceType(dt, 228, "STORE DTR AS DOWN SWITCH-OFF THRESHOLD", twice, nothing);
            DeviceType(dt, 229, "STORE DTR AS ERROR HOLD-OFF TIME", twice, nothing);
            DeviceType(dt, 240, "QUERY FEATURES", query, value);
            DeviceType(dt, 241, "QUERY SWITCH STATUS", query, value);
            DeviceType(dt, 242, "QUERY UP SWITCH-ON THRESHOLD", query, value);
            DeviceType(dt, 243, "QUERY UP SWITCH-OFF THRESHOLD", query, value);
            DeviceType(dt, 244, "QUERY DOWN SWITCH-ON THRESHOLD", query, value);
            DeviceType(dt, 245, "QUERY DOWN SWITCH-OFF THRESHOLD", query, value);
            DeviceType(dt, 246, "QUERY ERROR HOLD-OFF TIME", query, value);
            DeviceType(dt, 247, "QUERY GEAR TYPE", query, value);
            // Id 248 is skipped between these rows and the one above.
            DeviceType(dt, 249, "QUERY REFERENCE RUNNING", query, yesNo);
            DeviceType(dt, 250, "QUERY REFERENCE MEASUREMENT FAILED", query, yesNo);

            // Colour adds ids 224–238, 240–243 and 245–252. Ids 239, 244, 253 and 254 are left to
            // the generic entries.
            dt = GearDeviceType.Color;
            DeviceType(dt, 224, "SET TEMPORARY X-COORDINATE", none, nothing);
            DeviceType(dt, 225, "SET TEMPORARY Y-COORDINATE", none, nothing);
            DeviceType(dt, 226, "ACTIVATE", none, nothing);
            DeviceType(dt, 227, "X-COORDINATE STEP UP", none, nothing);
            DeviceType(dt, 228, "X-COORDINATE STEP DOWN", none, nothing);
            DeviceType(dt, 229, "Y-COORDINATE STEP UP", none, nothing);
            DeviceType(dt, 230, "Y-COORDINATE STEP DOWN", none, nothing);
            DeviceType(dt, 231, "SET TEMPORARY COLOUR TEMPERATURE", none, nothing);
            DeviceType(dt, 232, "COLOUR TEMPERATURE STEP COOLER", none, nothing);
            DeviceType(dt, 233, "COLOUR TEMPERATURE STEP WARMER", none, nothing);
            DeviceType(dt, 234, "SET TEMPORARY PRIMARY N DIMLEVEL", none, nothing);
            DeviceType(dt, 235, "SET TEMPORARY RGB DIMLEVEL", none, nothing);
            DeviceType(dt, 236, "SET TEMPORARY WAF DIMLEVEL", none, nothing);
            DeviceType(dt, 237, "SET TEMPORARY RGBWAF CONTROL", none, nothing);
            DeviceType(dt, 238, "COPY REPORT TO TEMPORARY", none, nothing);
            // The STORE rows of the colour block are sent twice. The SET, STEP, ACTIVATE and COPY
            // rows above are sent once.
            DeviceType(dt, 240, "STORE TY PRIMARY N", twice, nothing);
            DeviceType(dt, 241, "STORE XY-COORDINATE PRIMARY N", twice, nothing);
            DeviceType(dt, 242, "STORE COLOUR TEMPERATURE LIMIT", twice, nothing);
            DeviceType(dt, 243, "STORE GEAR FEATURES/STATUS", twice, nothing);
            DeviceType(dt, 245, "ASSIGN COLOUR TO LINKED CHANNEL", twice, nothing);
            DeviceType(dt, 246, "START AUTO CALIBRATION", twice, nothing);
            DeviceType(dt, 247, "QUERY GEAR FEATURES/STATUS", query, value);
            DeviceType(dt, 248, "QUERY COLOUR STATUS", query, value);
            DeviceType(dt, 249, "QUERY COLOUR TYPE FEATURES", query, value);
            DeviceType(dt, 250, "QUERY COLOUR VALUE", query, value);
            DeviceType(dt, 251, "QUERY RGBWAF CONTROL", query, value);
            DeviceType(dt, 252, "QUERY ASSIGNED COLOUR", query, value);

            // Without a device type the same numbers are only known as extended commands.
            for (int nr = 224; nr <= 254; nr++)
            {
                DeviceType(GearDeviceType.All, nr, "APPLICATION EXTENDED COMMAND " + nr, none, nothing);
            }
            // Id 255 is outside the loop and has no device-type-specific entry, so this one row
            // covers every device type.
            DeviceType(GearDeviceType.All, 255, "QUERY EXTENDED VERSION NUMBER", query, value);

            // Special commands, 16-bit frame.
            Special(TypeCmdNr.Cmd_256, "TERMINATE", TypeCmdSubGroup.TerminateSpecialProcesses, none, null, TypeValueFormat.Nothing, nothing);
            // The data byte is shown as a plain value.
            Special(TypeCmdNr.Cmd_257, "DTR0", TypeCmdSubGroup.DownloadInformationToTheDTR, none, "{0}", TypeValueFormat.Value, nothing);
            // The four INITIALISE rows each have their own id. Only the short address variant
            // shows its data byte, and it shows it as an address.
            Special(TypeCmdNr.Cmd_258, "INITIALISE (all)", TypeCmdSubGroup.Addressing, twice, null, TypeValueFormat.Nothing, nothing);
            Special(TypeCmdNr.Cmd_258_Address, "INITIALISE (short address)", TypeCmdSubGroup.Addressing, twice, "{0}", TypeValueFormat.Address, nothing);
            Special(TypeCmdNr.Cmd_258_UnAddress, "INITIALISE (without short address)", TypeCmdSubGroup.Addressing, twice, null, TypeValueFormat.Nothing, nothing);
            Special(TypeCmdNr.Cmd_258_Invalid, "INITIALISE (invalid address)", TypeCmdSubGroup.Addressing, twice, null, TypeValueFormat.Nothing, nothing);
            Special(TypeCmdNr.Cmd_259, "RANDOMISE", TypeCmdSubGroup.Addressing, twice, null, TypeValueFormat.Nothing, nothing);
            // COMPARE is a yes/no query, so Add records that no answer is expected.
            Special(TypeCmdNr.Cmd_260, "COMPARE", TypeCmdSubGroup.Addressing, query, null, TypeValueFormat.Nothing, yesNo);
            Special(TypeCmdNr.Cmd_261, "WITHDRAW", TypeCmdSubGroup.Addressing, none, null, TypeValueFormat.Nothing, nothing);
            Special(TypeCmdNr.Cmd_262, "PING", TypeCmdSubGroup.Addressing, none, null, TypeValueFormat.Nothing, nothing);
            // "0x{0:X2}" prints the byte as two uppercase hex digits: for example, 10 becomes
            // "0x0A".
            Special(TypeCmdNr.Cmd_264, "SEARCHADDRH", TypeCmdSubGroup.Addressing, none, "0x{0:X2}", TypeValueFormat.Value, nothing);
            Special(TypeCmdNr.Cmd_265, "SEARCHADDRM", TypeCmdSubGroup.Addressing, none, "0x{0:X2}", TypeValueFormat.Value, nothing);
            Special(TypeCmdNr.Cmd_266, "SEARCHADDRL", TypeCmdSubGroup.Addressing, none, "0x{0:X2}", TypeValueFormat.Value, nothing);
            // The data byte of this row is shown in Address format.
            Special(TypeCmdNr.Cmd_267, "PROGRAM SHORT ADDRESS", TypeCmdSubGroup.Addressing, none, "{0}", TypeValueFormat.Address, nothing);
            Special(TypeCmdNr.Cmd_268, "VERIFY SHORT ADDRESS", TypeCmdSubGroup.Addressing, query, "{0}", TypeValueFormat.Value, yesNo);
            // The reply format is Address rather than Value. Since it is not YesNo, an answer is
            // expected.
            Special(TypeCmdNr.Cmd_269, "QUERY SHORT ADDRESS", TypeCmdSubGroup.Addressing, query, null, TypeValueFormat.Nothing, TypeCmdReplyFormat.Address);
            Special(TypeCmdNr.Cmd_270, "PHYSICAL SELECTION", TypeCmdSubGroup.Addressing, none, null, TypeValueFormat.Nothing, nothing);
            // ENABLE DEVICE TYPE carries its data byte as a value. The device type rows above are
            // tied to it by their GearDeviceType.
            Special(TypeCmdNr.Cmd_272, "ENABLE DEVICE TYPE", TypeCmdSubGroup.ExtendedSpecial, none, "{0}", TypeValueFormat.Value, nothing);
            Special(TypeCmdNr.Cmd_273, "DTR1", TypeCmdSubGroup.DownloadInformationToTheDTR, none, "{0}", TypeValueFormat.Value, nothing);
            Special(TypeCmdNr.Cmd_274, "DTR2", TypeCmdSubGroup.DownloadInformationToTheDTR, none, "{0}", TypeValueFormat.Value, nothing);
            // Mode query with a value reply, so an answer is expected. The NO REPLY variant on the
            // next row uses mode None and expects none.
            Special(TypeCmdNr.Cmd_275, "WRITE MEMORY LOCATION (DTR1, DTR0)", TypeCmdSubGroup.ExtendedSpecial, query, "{0}", TypeValueFormat.Value, value);
            Special(TypeCmdNr.Cmd_276, "WRITE MEMORY LOCATION - NO REPLY (DTR1, DTR0)", TypeCmdSubGroup.ExtendedSpecial, none, "{0}", TypeValueFormat.Value, nothing);

            // Input devices (IEC 62386-103), 24-bit frame: events, special commands, device
            // commands (instance byte 0xFE), instance commands (parts 301 to 304) and feature
            // commands (part 332). idText is the opcode.
            Add(ForwardFrameType.DaliThreeByte, TypeCmdNr.Cmd_IecCouplerSignal, "Event", GearDeviceType.All, "INPUT DEVICE EVENT", TypeCmdGroup.Event, TypeCmdSubGroup.None, none, null, TypeValueFormat.Nothing, null, nothing, 0xFF);
            Add(ForwardFrameType.DaliThreeByte, TypeCmdNr.Cmd_CouplerSignal, "Signal", GearDeviceType.All, "COUPLER SIGNAL", TypeCmdGroup.Event, TypeCmdSubGroup.Coupler, none, null, TypeValueFormat.Nothing, null, nothing, 0xFF);

            // More aliases. A local constant can only be used after its declaration, so these are
            // declared right before the rows that need them.
            const TypeCmdGroup special = TypeCmdGroup.Special;
            const TypeCmdSubGroup addressing = TypeCmdSubGroup.Addressing;
            const TypeCmdSubGroup dtr = TypeCmdSubGroup.DownloadInformationToTheDTR;
            // For these special rows the idText gives the opcode bytes themselves, for example "C1
            // 00", so Input does not derive one.
            Input(TypeCmdNr.Cmd_IecIS_C100, "C1 00", "TERMINATE", special, TypeCmdSubGroup.TerminateSpecialProcesses, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIS_C101, "C1 01", "INITIALISE", special, addressing, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIS_C102, "C1 02", "RANDOMISE", special, addressing, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIS_C103, "C1 03", "COMPARE", special, addressing, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIS_C104, "C1 04", "WITHDRAW", special, addressing, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIS_C105, "C1 05", "SEARCHADDRH", special, addressing, none, nothing, "0x{0:X2}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_IecIS_C106, "C1 06", "SEARCHADDRM", special, addressing, none, nothing, "0x{0:X2}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_IecIS_C107, "C1 07", "SEARCHADDRL", special, addressing, none, nothing, "0x{0:X2}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_IecIS_C108, "C1 08", "PROGRAM SHORT ADDRESS", special, addressing, none, nothing, "{0}", TypeValueFormat.Address);
            // Here the data byte is shown as an address, and the reply is yes/no, so no answer is
            // expected.
            Input(TypeCmdNr.Cmd_IecIS_C109, "C1 09", "VERIFY SHORT ADDRESS", special, addressing, query, yesNo, "{0}", TypeValueFormat.Address);
            Input(TypeCmdNr.Cmd_IecIS_C10A, "C1 0A", "QUERY SHORT ADDRESS", special, addressing, query, TypeCmdReplyFormat.Address, null, TypeValueFormat.Nothing);
            // Mode query with a value reply, so an answer is expected. The next row is the variant
            // that expects none.
            Input(TypeCmdNr.Cmd_IecIS_C120, "C1 20", "WRITE MEMORY LOCATION (DTR1, DTR0)", special, TypeCmdSubGroup.ExtendedSpecial, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIS_C121, "C1 21", "WRITE MEMORY LOCATION - NO REPLY (DTR1, DTR0)", special, TypeCmdSubGroup.ExtendedSpecial, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIS_C130, "C1 30", "DTR0", special, dtr, none, nothing, "{0}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_IecIS_C131, "C1 31", "DTR1", special, dtr, none, nothing, "{0}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_IecIS_C132, "C1 32", "DTR2", special, dtr, none, nothing, "{0}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_IecIS_C133, "C1 33", "SEND TESTFRAME", special, TypeCmdSubGroup.ExtendedSpecial, none, nothing, "{0}", TypeValueFormat.Value);
            // Only the first byte is given as idText for these three rows.
            Input(TypeCmdNr.Cmd_IecIS_C5xx, "C5", "DIRECT WRITE MEMORY (DTR0)", special, TypeCmdSubGroup.ExtendedSpecial, none, nothing, null, TypeValueFormat.Nothing);
            // "0x{0:X4}" prints four uppercase hex digits: for example, 300 becomes "0x012C".
            Input(TypeCmdNr.Cmd_IecIS_C7xx, "C7", "DTR1:DTR0", special, dtr, none, nothing, "0x{0:X4}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_IecIS_C9xx, "C9", "DTR2:DTR1", special, dtr, none, nothing, "0x{0:X4}", TypeValueFormat.Value);

            const TypeCmdGroup control = TypeCmdGroup.Control;
            // Rows with a null idText get one from Input, built from their id. The first two
            // device commands are in group Control, the configuration commands are in the
            // configuration group, and the queries are in the query group.
            Input(TypeCmdNr.Cmd_IecID_00, null, "IDENTIFY DEVICE", control, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_01, null, "RESET POWER CYCLE SEEN", control, general, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_10, null, "RESET", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_11, null, "RESET MEMORY BANK (DTR0)", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_14, null, "SET SHORT ADDRESS (DTR0)", config, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_15, null, "ENABLE WRITE MEMORY", config, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_16, null, "ENABLE APPLICATION CONTROLLER", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_17, null, "DISABLE APPLICATION CONTROLLER", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_18, null, "SET OPERATING MODE (DTR0)", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_19, null, "ADD TO DEVICE GROUPS 0-15 (DTR2:DTR1)", config, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_1A, null, "ADD TO DEVICE GROUPS 16-31 (DTR2:DTR1)", config, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_1B, null, "REMOVE FROM DEVICE GROUPS 0-15 (DTR2:DTR1)", config, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_1C, null, "REMOVE FROM DEVICE GROUPS 16-31 (DTR2:DTR1)", config, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_1D, null, "START QUIESCENT MODE", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_1E, null, "STOP QUIESCENT MODE", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_1F, null, "ENABLE POWER CYCLE NOTIFICATION", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_20, null, "DISABLE POWER CYCLE NOTIFICATION", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_21, null, "SAVE PERSISTENT VARIABLES", config, general, twice, nothing, null, TypeValueFormat.Nothing);
            // Device queries. Only the yes/no rows among them are marked as not waiting for an
            // answer.
            Input(TypeCmdNr.Cmd_IecID_30, null, "QUERY DEVICE STATUS", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_31, null, "QUERY APPLICATION CONTROLLER ERROR", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_32, null, "QUERY INPUT DEVICE ERROR", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_33, null, "QUERY MISSING SHORT ADDRESS", qry, status, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_34, null, "QUERY VERSION NUMBER", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_35, null, "QUERY NUMBER OF INSTANCES", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_36, null, "QUERY CONTENT DTR0", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_37, null, "QUERY CONTENT DTR1", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_38, null, "QUERY CONTENT DTR2", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_39, null, "QUERY RANDOM ADDRESS (H)", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_3A, null, "QUERY RANDOM ADDRESS (M)", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_3B, null, "QUERY RANDOM ADDRESS (L)", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_3C, null, "READ MEMORY LOCATION (DTR1, DTR0)", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_3D, null, "QUERY APPLICATION CONTROLLER ENABLED", qry, status, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_3E, null, "QUERY OPERATING MODE", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_3F, null, "QUERY MANUFACTURER SPECIFIC MODE", qry, status, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_40, null, "QUERY QUIESCENT MODE", qry, status, query, yesNo, null, TypeValueFormat.Nothing);
            // Four group queries, each with its own id, covering groups 0 to 31 in steps of eight.
            Input(TypeCmdNr.Cmd_IecID_41, null, "QUERY DEVICE GROUPS 0-7", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_42, null, "QUERY DEVICE GROUPS 8-15", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_43, null, "QUERY DEVICE GROUPS 16-23", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_44, null, "QUERY DEVICE GROUPS 24-31", qry, systemQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_45, null, "QUERY POWER CYCLE NOTIFICATION", qry, status, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_46, null, "QUERY DEVICE CAPABILITIES", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_47, null, "QUERY EXTENDED VERSION NUMBER (DTR0)", qry, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_48, null, "QUERY RESET STATE", qry, status, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecID_49, null, "QUERY APPLICATION CONTROLLER ALWAYS ACTIVE", qry, status, query, yesNo, null, TypeValueFormat.Nothing);

            // The instance commands, by their opcode in the instance range and, sent with the
            // device instance byte, in the device range.
            foreach (int offset in new int[] { (int)TypeCmdNr.Cmd_IecII_00, (int)TypeCmdNr.Cmd_IecID_00 })
            {
                // The instance range puts both commands and queries into IecInput. The device
                // range puts commands into the configuration group and queries into the query
                // group. For example, ENABLE INSTANCE at base plus 0x62 lands in IecInput on the
                // first pass and in the configuration group on the second.
                TypeCmdGroup group = (offset == (int)TypeCmdNr.Cmd_IecII_00) ? TypeCmdGroup.IecInput : config;
                TypeCmdGroup queryGroup = (offset == (int)TypeCmdNr.Cmd_IecII_00) ? TypeCmdGroup.IecInput : qry;
                // Casting the sum back to TypeCmdNr is allowed even if no named member has that
                // value.
                Input((TypeCmdNr)(offset + 0x61), null, "SET EVENT PRIORITY (DTR0)", group, general, twice, nothing, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x62), null, "ENABLE INSTANCE", group, general, twice, nothing, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x63), null, "DISABLE INSTANCE", group, general, twice, nothing, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x64), null, "SET PRIMARY INSTANCE GROUP (DTR0)", group, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x65), null, "SET INSTANCE GROUP 1 (DTR0)", group, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x66), null, "SET INSTANCE GROUP 2 (DTR0)", group, systemSettings, twice, nothing, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x67), null, "SET EVENT SCHEME (DTR0)", group, general, twice, nothing, null, TypeValueFormat.Nothing);
                // SET EVENT FILTER is added only in the instance range. The device range gets no
                // entry at base plus 0x68.
                if (offset == (int)TypeCmdNr.Cmd_IecII_00)
                {
                    Input((TypeCmdNr)(offset + 0x68), null, "SET EVENT FILTER (DTR2, DTR1, DTR0)", group, general, twice, nothing, null, TypeValueFormat.Nothing);
                }
                // Queries run from base plus 0x80 to 0x90 on both passes. Offsets 0x85 and 0x87
                // are skipped.
                Input((TypeCmdNr)(offset + 0x80), null, "QUERY INSTANCE TYPE", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x81), null, "QUERY RESOLUTION", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x82), null, "QUERY INSTANCE ERROR", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x83), null, "QUERY INSTANCE STATUS", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x84), null, "QUERY EVENT PRIORITY", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x86), null, "QUERY INSTANCE ENABLED", queryGroup, status, query, yesNo, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x88), null, "QUERY PRIMARY INSTANCE GROUP", queryGroup, systemQuery, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x89), null, "QUERY INSTANCE GROUP 1", queryGroup, systemQuery, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x8A), null, "QUERY INSTANCE GROUP 2", queryGroup, systemQuery, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x8B), null, "QUERY EVENT SCHEME", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x8C), null, "QUERY INPUT VALUE", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x8D), null, "QUERY INPUT VALUE LATCH", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x8E), null, "QUERY FEATURE TYPE", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                Input((TypeCmdNr)(offset + 0x8F), null, "QUERY NEXT FEATURE TYPE", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
                // The last offset added on both passes.
                Input((TypeCmdNr)(offset + 0x90), null, "QUERY EVENT FILTER 0-7", queryGroup, status, query, value, null, TypeValueFormat.Nothing);
            }
            const TypeCmdGroup instance = TypeCmdGroup.IecInput;
            // The two remaining event filter queries are added for the instance range only, after
            // the loop.
            Input(TypeCmdNr.Cmd_IecII_91, null, "QUERY EVENT FILTER 8-15", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_92, null, "QUERY EVENT FILTER 16-23", instance, status, query, value, null, TypeValueFormat.Nothing);

            // Push buttons (301), absolute input devices (302), occupancy sensors (303), light
            // sensors (304).
            Input(TypeCmdNr.Cmd_IecII_00, null, "SET SHORT TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_01, null, "SET DOUBLE TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_02, null, "SET REPEAT TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_03, null, "SET STUCK TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            // Instance queries with a value reply. They expect an answer.
            Input(TypeCmdNr.Cmd_IecII_0A, null, "QUERY SHORT TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_0B, null, "QUERY SHORT TIMER MIN", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_0C, null, "QUERY DOUBLE TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_0D, null, "QUERY DOUBLE TIMER MIN", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_0E, null, "QUERY REPEAT TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_0F, null, "QUERY STUCK TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            // The same names recur further down under different ids, for example SET REPORT TIMER
            // and QUERY DEADTIME TIMER. Each id is its own entry with its own idText.
            Input(TypeCmdNr.Cmd_IecII_10, null, "SET REPORT TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_11, null, "SET DEADTIME TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_1D, null, "QUERY DEADTIME TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_1E, null, "QUERY REPORT TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_1F, null, "QUERY SWITCH", instance, status, query, value, null, TypeValueFormat.Nothing);
            // Mode None, so it is sent once and has no reply, unlike the SET rows around it.
            Input(TypeCmdNr.Cmd_IecII_20, null, "CATCH MOVEMENT", instance, general, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_21, null, "SET HOLD TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_22, null, "SET REPORT TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_23, null, "SET DEADTIME TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_24, null, "CANCEL HOLD TIMER", instance, general, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_29, null, "QUERY CAPABILITIES", instance, status, query, value, null, TypeValueFormat.Nothing);
            // 0xFF 0xC0 0x2A, the older coupler's STOP QUIESCENT MODE that the device search sends twice.
            Input(TypeCmdNr.Cmd_IecII_2A, null, "STOP QUIESCENT MODE", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_2C, null, "QUERY DEADTIME TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_2D, null, "QUERY HOLD TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_2E, null, "QUERY REPORT TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_2F, null, "QUERY CATCHING", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_30, null, "SET REPORT TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_31, null, "SET HYSTERESIS (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_32, null, "SET DEADTIME TIMER (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_33, null, "SET HYSTERESIS MIN (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_3C, null, "QUERY HYSTERESIS MIN", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_3D, null, "QUERY DEADTIME TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_3E, null, "QUERY REPORT TIMER", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecII_3F, null, "QUERY HYSTERESIS", instance, status, query, value, null, TypeValueFormat.Nothing);

            // Feedback (332), a feature of the instance.
            Input(TypeCmdNr.Cmd_IecIF_10, null, "ACTIVATE FEEDBACK", instance, general, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_11, null, "STOP FEEDBACK", instance, general, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_12, null, "SET FEEDBACK TIMING (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_13, null, "SET ACTIVE FEEDBACK BRIGHTNESS (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_14, null, "SET ACTIVE FEEDBACK COLOUR (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_15, null, "SET INACTIVE FEEDBACK BRIGHTNESS (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_16, null, "SET INACTIVE FEEDBACK COLOUR (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_17, null, "SET FEEDBACK VOLUME (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_18, null, "SET FEEDBACK PITCH (DTR0)", instance, general, twice, nothing, null, TypeValueFormat.Nothing);
            // Feedback queries. Only QUERY FEEDBACK ACTIVE is yes/no and so expects no answer.
            Input(TypeCmdNr.Cmd_IecIF_27, null, "QUERY FEEDBACK PITCH", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_28, null, "QUERY FEEDBACK VOLUME", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_29, null, "QUERY INACTIVE FEEDBACK COLOUR", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_2A, null, "QUERY INACTIVE FEEDBACK BRIGHTNESS", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_2B, null, "QUERY ACTIVE FEEDBACK COLOUR", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_2C, null, "QUERY ACTIVE FEEDBACK BRIGHTNESS", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_2D, null, "QUERY FEEDBACK TIMING", instance, status, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_2E, null, "QUERY FEEDBACK ACTIVE", instance, status, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_IecIF_2F, null, "QUERY FEEDBACK CAPABILITY", instance, status, query, value, null, TypeValueFormat.Nothing);

            // The older coupler, 24-bit frame: special commands (first byte as for control gear,
            // second byte 0xFF), device commands (second byte 0xC0) and channel commands.
            const TypeCmdGroup coupler = TypeCmdGroup.Coupler;
            const TypeCmdSubGroup couplerCmd = TypeCmdSubGroup.Coupler;
            const TypeCmdSubGroup couplerQuery = TypeCmdSubGroup.QueryCoupler;
            // Coupler special commands carry an explicit idText such as "A1". They get their own
            // ids and do not share entries with the 16-bit special commands.
            Input(TypeCmdNr.Cmd_C10256, "A1", "TERMINATE", coupler, couplerCmd, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10257, "A3", "DTR", coupler, couplerCmd, none, nothing, "{0}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_C10258, "A5", "INITIALISE", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10259, "A7", "RANDOMISE", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10260, "A9", "COMPARE", coupler, couplerQuery, query, yesNo, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10261, "AB", "WITHDRAW", coupler, couplerCmd, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10264, "B1", "SEARCHADDRH", coupler, couplerCmd, none, nothing, "0x{0:X2}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_C10265, "B3", "SEARCHADDRM", coupler, couplerCmd, none, nothing, "0x{0:X2}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_C10266, "B5", "SEARCHADDRL", coupler, couplerCmd, none, nothing, "0x{0:X2}", TypeValueFormat.Value);
            // Unlike the 16-bit PROGRAM SHORT ADDRESS entry, this row shows its data byte as a
            // value.
            Input(TypeCmdNr.Cmd_C10267, "B7", "PROGRAM SHORT ADDRESS", coupler, couplerCmd, none, nothing, "{0}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_C10268, "B9", "VERIFY SHORT ADDRESS", coupler, couplerQuery, query, yesNo, "{0}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_C10269, "BB", "QUERY SHORT ADDRESS", coupler, couplerQuery, query, TypeCmdReplyFormat.Address, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10270, "BD", "PHYSICAL SELECTION", coupler, couplerCmd, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10273, "C3", "DTR1", coupler, couplerCmd, none, nothing, "{0}", TypeValueFormat.Value);
            Input(TypeCmdNr.Cmd_C10274, "C5", "DTR2", coupler, couplerCmd, none, nothing, "{0}", TypeValueFormat.Value);
            // A query with a value reply, so an answer is expected.
            Input(TypeCmdNr.Cmd_C10275, "C7", "WRITE MEMORY LOCATION (DTR1, DTR)", coupler, couplerQuery, query, value, "{0}", TypeValueFormat.Value);

            // These coupler device commands pass a null idText, so Input derives one. For an id
            // below 0x30000 it subtracts 10000: for example, an id of 10050 becomes 50, shown as
            // "0x32".
            Input(TypeCmdNr.Cmd_C10012, null, "IDENTIFY DEVICE", coupler, couplerCmd, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10032, null, "RESET", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10033, null, "RESET TO FACTORY SETTINGS", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10039, null, "ENABLE SIGNAL MODE", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10040, null, "DISABLE SIGNAL MODE", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10041, null, "START QUIESCENT MODE", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10042, null, "STOP QUIESCENT MODE", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10128, null, "SET SHORT ADDRESS (DTR)", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10129, null, "ENABLE WRITE MEMORY", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            // Coupler queries. All of them use a value reply, including those that could be
            // answered yes or no, so each one expects an answer.
            Input(TypeCmdNr.Cmd_C10144, null, "QUERY STATUS", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10145, null, "QUERY DEVICE ERROR", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10147, null, "QUERY SIGNAL MODE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10148, null, "QUERY QUIESCENT MODE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10149, null, "QUERY IN THE LOOP STATE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10150, null, "QUERY MISSING SHORT ADDRESS", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10151, null, "QUERY VERSION NUMBER", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10152, null, "QUERY CONTENT DTR", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10153, null, "QUERY PLUG AND PLAY TYPE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10154, null, "QUERY NUMBER OF CHANNELS", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10155, null, "QUERY RESOLUTION", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10156, null, "QUERY CONTENT DTR1", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10157, null, "QUERY CONTENT DTR2", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10158, null, "QUERY CONFIGURATION FEATURE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10159, null, "QUERY OPERATING MODE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10160, null, "QUERY LAST EVENT (HIGH)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10161, null, "QUERY LAST EVENT (LOW)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10162, null, "QUERY LAST EVENT (LOW ONLY)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10194, null, "QUERY RANDOM ADDRESS (H)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10195, null, "QUERY RANDOM ADDRESS (M)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10196, null, "QUERY RANDOM ADDRESS (L)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C10197, null, "READ MEMORY LOCATION (DTR1, DTR)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);

            // Channel commands with an explicit idText. "C3", "C5" and "C7" also appear on coupler
            // special rows above, but the ids differ, so they are separate entries that only share
            // the displayed text.
            Input(TypeCmdNr.Cmd_C11001, "C1", "QUERY INPUT VALUE (HIGH)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11002, "C2", "QUERY INPUT VALUE (LOW)", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11003, "C3", "SET DISPLAY VALUE (DTR)", coupler, couplerCmd, none, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11004, "C4", "QUERY NUMBER FOR KNX USE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11005, "C5", "SET CONFIGURATION ID (DTR1, DTR)", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11006, "C6", "QUERY CONFIGURATION ID", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11007, "C7", "QUERY PLUG AND PLAY TYPE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11008, "C8", "QUERY RESOLUTION", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11009, "C9", "QUERY CONFIGURATION FEATURE", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11010, "CA", "QUERY EVENT COUNTER", coupler, couplerQuery, query, value, null, TypeValueFormat.Nothing);
            // The last two rows are sent twice.
            Input(TypeCmdNr.Cmd_C11016, "D0", "ENABLE SIGNAL", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
            Input(TypeCmdNr.Cmd_C11017, "D1", "SUPPRESS SIGNALS", coupler, couplerCmd, twice, nothing, null, TypeValueFormat.Nothing);
        }

        /// <summary>
        /// Adds one entry. A query expects an answer unless it is answered yes/no, where no answer
        /// means no.
        /// </summary>
        private static void Add(ForwardFrameType fwdFrameType, TypeCmdNr id, string idText, GearDeviceType gearDeviceType, string description, TypeCmdGroup typeCmdGroup, TypeCmdSubGroup typeCmdSubGroup, TypeCmdMode typeCmdMode, string valueText, TypeValueFormat valueFormat, string replyText, TypeCmdReplyFormat replyFormat, byte groupSceneIndex)
        {
            // An answer is expected only for Query or TwiceQuery without a yes/no reply. QUERY
            // STATUS (Query, Value) gives true, QUERY LAMP FAILURE (Query, YesNo) gives false, and
            // RESET (Twice) gives false.
            bool queryAnswerExpected = ((typeCmdMode == TypeCmdMode.Query) || (typeCmdMode == TypeCmdMode.TwiceQuery)) && (replyFormat != TypeCmdReplyFormat.YesNo);
            daliItemDescriptionContainer.Add(new DaliItemDescriptionItem(fwdFrameType, id, idText, gearDeviceType, description, null, typeCmdGroup, typeCmdSubGroup, typeCmdMode, valueText, replyText, replyFormat, Common.AccessRight.None, queryAnswerExpected, valueFormat, groupSceneIndex));
        }

        /// <summary>
        /// A control gear command by its command number, for all device types.
        /// </summary>
        private static void Gear(int nr, string description, TypeCmdGroup typeCmdGroup, TypeCmdSubGroup typeCmdSubGroup, TypeCmdMode typeCmdMode, TypeCmdReplyFormat replyFormat, string replyText)
        {
            Add(ForwardFrameType.DaliTwoByte, (TypeCmdNr)nr, null, GearDeviceType.All, description, typeCmdGroup, typeCmdSubGroup, typeCmdMode, null, TypeValueFormat.Nothing, replyText, replyFormat, 0xFF);
        }

        /// <summary>
        /// Sixteen commands from nr on, one per scene or group: the description holds {0} for it.
        /// </summary>
        private static void Gear16(int nr, string description, TypeCmdGroup typeCmdGroup, TypeCmdSubGroup typeCmdSubGroup, TypeCmdMode typeCmdMode, TypeCmdReplyFormat replyFormat, string replyText)
        {
            for (byte index = 0; index < 16; index++)
            {
                Add(ForwardFrameType.DaliTwoByte, (TypeCmdNr)(nr + index), null, GearDeviceType.All, description, typeCmdGroup, typeCmdSubGroup, typeCmdMode, null, TypeValueFormat.Nothing, replyText, replyFormat, index);
            }
        }

        /// <summary>
        /// Fixes group DeviceType and subgroup ApplicationExtended on the 16-bit frame. The
        /// GearDeviceType argument is what tells apart rows that share an id.
        /// </summary>
        private static void DeviceType(GearDeviceType gearDeviceType, int nr, string description, TypeCmdMode typeCmdMode, TypeCmdReplyFormat replyFormat)
        {
            Add(ForwardFrameType.DaliTwoByte, (TypeCmdNr)nr, null, gearDeviceType, description, TypeCmdGroup.DeviceType, TypeCmdSubGroup.ApplicationExtended, typeCmdMode, null, TypeValueFormat.Nothing, null, replyFormat, 0xFF);
        }

        /// <summary>
        /// Fixes group Special, all device types, the 16-bit frame and index 0xFF. The caller
        /// supplies the id, the subgroup and how the data byte is shown.
        /// </summary>
        private static void Special(TypeCmdNr id, string description, TypeCmdSubGroup typeCmdSubGroup, TypeCmdMode typeCmdMode, string valueText, TypeValueFormat valueFormat, TypeCmdReplyFormat replyFormat)
        {
            Add(ForwardFrameType.DaliTwoByte, id, null, GearDeviceType.All, description, TypeCmdGroup.Special, typeCmdSubGroup, typeCmdMode, valueText, valueFormat, null, replyFormat, 0xFF);
        }

        /// <summary>
        /// A command of the 24-bit frame. Without an idText the opcode is shown: the low byte of an
        /// input device id (0x30000 and up), the id less 10000 for the coupler.
        /// </summary>
        private static void Input(TypeCmdNr id, string idText, string description, TypeCmdGroup typeCmdGroup, TypeCmdSubGroup typeCmdSubGroup, TypeCmdMode typeCmdMode, TypeCmdReplyFormat replyFormat, string valueText, TypeValueFormat valueFormat)
        {
            // An explicit idText is kept as given. Only a null one is derived.
            if (idText == null)
            {
                // Ids from 0x30000 up keep their low byte, so 0x30061 gives "0x61". Lower ids have
                // 10000 subtracted, so 10144 gives 144, shown as "0x90".
                idText = "0x" + (((int)id >= 0x30000) ? ((int)id & 0xFF) : ((int)id - 10000)).ToString("X2");
            }
            // Every Input row is a 24-bit frame entry for all device types, with no reply text and
            // index 0xFF.
            Add(ForwardFrameType.DaliThreeByte, id, idText, GearDeviceType.All, description, typeCmdGroup, typeCmdSubGroup, typeCmdMode, valueText, valueFormat, null, replyFormat, 0xFF);
        }

        /// <summary>
        /// Nothing is set up here, since the table and all the helpers are static. InitClass is
        /// what fills the container.
        /// </summary>
        public DaliItemDescriptionCenter()
        {
            
        }
    }
}
