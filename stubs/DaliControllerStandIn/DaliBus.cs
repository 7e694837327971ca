// Stands in for: the DALI bus behind one port of a LAN DALI controller, with its devices:
// control gear (IEC 62386-102, device type 6 LED, or device type 8 colour with colour temperature;
// with their application extended commands also LED (207), switching (208) and emergency (202) gear)
// and input devices (IEC 62386-103 with instances, push buttons with the feedback feature of 332). Each device keeps its own random (long)
// address, short address, groups, scenes, levels, DTRs and memory banks and answers the forward
// frames the program sends (16-bit gear frames, 24-bit device frames). Several answers to one
// frame are a collision.
using System;
using System.Collections.Generic;

namespace DaliControllerStandIn
{
    /// <summary>Result of one forward frame on the bus.</summary>
    public enum BusReply { None, Value, Collision }

    public abstract class BusDevice
    {
        public const int Mask = 0xFF;
        protected static Random rnd = new Random();
        public int Address = Mask;                 // 0..63 or Mask
        public uint RandomAddress;                 // 24 bit
        public uint SearchAddress = 0xFFFFFF;
        public byte Dtr0, Dtr1, Dtr2;
        public bool Initialised, Withdrawn, WriteEnabled, ResetState = true, PowerCycleSeen = true;
        public Dictionary<int, byte[]> Banks = new Dictionary<int, byte[]>();

        protected BusDevice(int address, bool gear, int instances)
        {
            Address = address;
            RandomAddress = NewRandom();
            byte[] bank0 = new byte[0x1B];
            bank0[0] = 0x1A; bank0[2] = 1;
            ulong gtin = gear ? 4052899900000UL + (ulong)rnd.Next(99999) : 4062172072113UL;   // input device: the maker's DALI-2 coupler (multi 3), which the upload accepts
            for (int i = 0; i < 6; i++) bank0[3 + i] = (byte)(gtin >> (40 - 8 * i));
            bank0[9] = 1; bank0[10] = 2;
            byte[] id = new byte[8]; rnd.NextBytes(id); Array.Copy(id, 0, bank0, 0x0B, 8);
            bank0[0x13] = 1; bank0[0x15] = 8;
            bank0[0x16] = (byte)(gear ? 8 : 0xFF); bank0[0x17] = (byte)(gear ? 0xFF : 8);
            bank0[0x18] = (byte)(gear ? 0 : 1); bank0[0x19] = (byte)(gear ? 1 : 0);
            Banks[0] = bank0;
            byte[] bank1 = new byte[0x11];
            for (int i = 0; i < bank1.Length; i++) bank1[i] = 0xFF;
            bank1[0] = 0x10; bank1[1] = 0;
            Banks[1] = bank1;
        }

        protected static uint NewRandom() { return (uint)rnd.Next(0x1000000); }

        /// <summary>Handles a frame; returns -1 for no answer, else the backward frame.</summary>
        public abstract int Frame16(byte a, byte b, bool twice);
        public abstract int Frame24(byte a, byte i, byte o, bool twice);

        protected int ReadMemory()
        {
            byte[] bank;
            int r = -1;
            if (Banks.TryGetValue(Dtr1, out bank) && Dtr0 <= bank[0] && Dtr0 < bank.Length) r = bank[Dtr0];
            if (Dtr0 < 0xFF) Dtr0++;
            return r;
        }

        protected int WriteMemory(byte value, bool reply)
        {
            byte[] bank;
            int r = -1;
            // Once set, WriteEnabled stays set here until nothing clears it. In IEC 62386 the
            // write enable state goes back to disabled as soon as any other command arrives. Only
            // the memory writes, the DTR settings and the DTR content queries leave it enabled.
            if (WriteEnabled && Dtr1 != 0 && Banks.TryGetValue(Dtr1, out bank) && Dtr0 <= bank[0] && Dtr0 >= 2
                && (Dtr0 == 2 || bank[2] == 0x55))
            {
                bank[Dtr0] = value;
                r = value;
            }
            if (Dtr0 < 0xFF) Dtr0++;
            return reply ? r : -1;
        }

        protected void ResetMemoryBank(byte which)
        {
            foreach (var kv in Banks)
            {
                if (kv.Key == 0 || (which != 0 && kv.Key != which) || kv.Value[2] != 0x55) continue;
                for (int i = 3; i < kv.Value.Length; i++) kv.Value[i] = 0xFF;
                kv.Value[2] = 0xFF;
            }
        }

        // Random address search, common to 102 and 103 (opcode given in the 102 numbering).
        protected int Search(int op, byte data, bool twice, Func<byte, bool> initialiseMatch, Func<byte, int> decodeAddress, Func<int, int> encodeAddress)
        {
            switch (op)
            {
                case 0xA1: Initialised = false; Withdrawn = false; break;                       // TERMINATE
                // Initialised stays set here until TERMINATE arrives. Real IEC 62386 devices also
                // leave the initialisation state on their own after 15 minutes.
                case 0xA5: if (twice && initialiseMatch(data)) { Initialised = true; Withdrawn = false; } break; // INITIALISE
                case 0xA7: if (twice && Initialised) RandomAddress = NewRandom(); break;          // RANDOMISE
                case 0xA9: if (Initialised && !Withdrawn && RandomAddress <= SearchAddress) return 0xFF; break; // COMPARE
                case 0xAB: if (Initialised && RandomAddress == SearchAddress) Withdrawn = true; break;          // WITHDRAW
                case 0xB1: SearchAddress = (SearchAddress & 0x00FFFF) | ((uint)data << 16); break;
                case 0xB3: SearchAddress = (SearchAddress & 0xFF00FF) | ((uint)data << 8); break;
                case 0xB5: SearchAddress = (SearchAddress & 0xFFFF00) | data; break;
                case 0xB7:                                                                       // PROGRAM SHORT ADDRESS
                    if (Initialised && RandomAddress == SearchAddress) { int n = decodeAddress(data); if (n >= 0) Address = n; }
                    break;
                case 0xB9: if (Initialised && Address != Mask && decodeAddress(data) == Address) return 0xFF; break; // VERIFY
                case 0xBB: if (Initialised && RandomAddress == SearchAddress) return encodeAddress(Address); break;  // QUERY SHORT ADDRESS
            }
            return -1;
        }
    }

    /// <summary>Control gear per IEC 62386-102 (device type 6, or 8 with colour temperature).</summary>
    public class ControlGear : BusDevice
    {
        public int DeviceType;
        public byte Actual, Max = 254, Min = 1, PhysMin = 1, PowerOn = 254, SystemFailure = 254, FadeTime, FadeRate = 7, ExtFade, LastActive = 254, OperatingMode;
        public byte[] Scenes = new byte[16];
        public ushort Groups;
        public int Localised = -1;                 // level before the controller's lamp localisation took the gear
        public bool Blinking;
        int enabledDt = -1, dtFrame = -1;
        // device type 8, colour temperature in mirek
        public ushort Tc = 250, TempTc = 0xFFFF, TcCoolest = 153, TcWarmest = 370;
        // device type 6 with its 207 commands (Led), 7 (208) and 1 (202): what their commands set and queries read
        public bool Led, ProtectorEnabled = true, MemoryFault;     // MemoryFault: its memory answers reach the bus garbled
        public byte FastFade = 4, MinFastFade = 2, DimmingCurve, Failure;
        public byte UpOn = 1, UpOff = 0xFF, DownOn = 0xFF, DownOff, HoldOff, Acted;
        public byte EmergencyLevel = 254, EmergencyMin = 1, EmergencyMax = 254, EmergencyMode = 0x02, EmergencyStatus = 0x08,
            RatedDuration = 90, DurationResult, LampEmergencyTime = 3, LampOperationTime = 25;
        public byte[] TestTiming = { 0, 96, 0, 96, 7, 52, 7, 0 };   // QUERY TEST TIMING by DTR0: next tests (quarter hours), intervals, timeout, prolong

        public ControlGear(int address, int deviceType) : base(address, true, 0)
        {
            DeviceType = deviceType;
            for (int i = 0; i < 16; i++) Scenes[i] = 0xFF;
            Actual = PowerOn;
        }

        /// <summary>An LED driver (GTIN 4052899559516, firmware 1.x) with its OEM bank 1 and its valuable-data
        /// bank 50 (multi-purpose centre 0x1C00): operating time in minutes, power-up and lamp-on counts.</summary>
        public static ControlGear ValuableData(int address)
        {
            ControlGear g = new ControlGear(address, 6);
            ulong gtin = 4052899559516UL;
            for (int i = 0; i < 6; i++) g.Banks[0][3 + i] = (byte)(gtin >> (40 - 8 * i));
            g.Banks[0][2] = 50;                                                             // last accessible memory bank
            byte[] bank50 = new byte[0x3C];
            bank50[0] = 0x3B; bank50[2] = 0xFF; bank50[3] = 0x1C; bank50[4] = 0x00; bank50[5] = 1;
            uint minutes = 90000, powerUps = 420, lampOns = 1337;
            for (int i = 0; i < 4; i++) bank50[0x07 + i] = (byte)(minutes >> (24 - 8 * i));
            for (int i = 0; i < 3; i++) { bank50[0x0B + i] = (byte)(powerUps >> (16 - 8 * i)); bank50[0x0E + i] = (byte)(lampOns >> (16 - 8 * i)); }
            g.Banks[50] = bank50;
            return g;
        }

        bool Addressed(byte a)
        {
            if (a >= 0xFE) return true;
            if (a >= 0xFC) return Address == Mask;
            if ((a & 0x80) == 0) return ((a >> 1) & 0x3F) == Address;
            if ((a & 0xE0) == 0x80) return (Groups & (1 << ((a >> 1) & 0x0F))) != 0;
            return false;
        }

        static int DecodeAddress(byte d) { return d == 0xFF ? Mask : ((d & 0x81) == 1 ? d >> 1 : -1); }

        public override int Frame24(byte a, byte i, byte o, bool twice) { return -1; }

        public override int Frame16(byte a, byte b, bool twice)
        {
            if (a >= 0xA0 && a <= 0xCF && (a & 1) == 1)
            {
                switch (a)
                {
                    case 0xA3: Dtr0 = b; return -1;
                    case 0xC1: enabledDt = b; dtFrame = -1; return -1;                             // ENABLE DEVICE TYPE
                    case 0xC3: Dtr1 = b; return -1;
                    case 0xC5: Dtr2 = b; return -1;
                    case 0xC7: return WriteMemory(b, true);
                    case 0xC9: return WriteMemory(b, false);
                }
                return Search(a, b, twice, d => d == 0 || (d == 0xFF && Address == Mask) || ((d & 0x81) == 1 && (d >> 1) == Address),
                    DecodeAddress, n => n == Mask ? 0xFF : (n << 1) | 1);
            }
            int frame = (a << 8) | b;
            int dt = -1;
            if (enabledDt >= 0 && (dtFrame < 0 || dtFrame == frame)) { dt = enabledDt; dtFrame = frame; }
            else { enabledDt = -1; dtFrame = -1; }
            if (!Addressed(a)) return -1;
            if ((a & 1) == 0) { Dapc(b); return -1; }
            if (b >= 224 && b <= 254 || (b == 255 && dt >= 0))
            {
                if (dt != DeviceType) return -1;
                switch (dt) { case 8: return Colour(b, twice); case 6: return Led ? Led207(b, twice) : -1; case 7: return Switching(b, twice); case 1: return Emergency(b, twice); }
                return -1;
            }
            return Command(b, twice);
        }

        /// <summary>
        /// The new level is taken at once, with no fade. In IEC 62386-102, arc power commands such
        /// as DAPC and GO TO SCENE move the level over the gear's fade time.
        /// </summary>
        void SetLevel(int level)
        {
            if (level > 0) { level = Math.Max(Min, Math.Min(Max, level)); LastActive = (byte)level; }
            if (DeviceType == 7)                                                                // the switch threshold the level passed
            {
                if (level > Actual) { if (UpOff != 0xFF && level >= UpOff) Acted = 1; else if (level >= UpOn) Acted = 0; }
                else if (level < Actual) { if (DownOn != 0xFF && level <= DownOn && level > DownOff) Acted = 2; else if (level <= DownOff) Acted = 3; }
            }
            Actual = (byte)level;
            ResetState = false;
        }

        void Dapc(byte level) { if (level != 0xFF) SetLevel(level); }

        int Command(byte c, bool twice)
        {
            if (c < 32)
            {
                switch (c)
                {
                    case 0: SetLevel(0); break;
                    // UP and DOWN jump 8 steps at once here. Real gear dims for 200 ms at its fade
                    // rate instead.
                    case 1: if (Actual > 0) SetLevel(Actual + 8); break;
                    case 2: if (Actual > 0) SetLevel(Math.Max(Min, Actual - 8)); break;
                    case 3: if (Actual > 0) SetLevel(Actual + 1); break;
                    case 4: if (Actual > Min) SetLevel(Actual - 1); break;
                    case 5: SetLevel(Max); break;
                    case 6: SetLevel(Min); break;
                    case 7: SetLevel(Actual <= Min ? 0 : Actual - 1); break;
                    case 8: SetLevel(Actual == 0 ? Min : Actual + 1); break;
                    case 10: SetLevel(LastActive); break;
                    default: if (c >= 16 && Scenes[c - 16] != 0xFF) SetLevel(Scenes[c - 16]); break;
                }
                return -1;
            }
            if (c < 144)
            {
                if (!twice) return -1;
                if (c >= 64 && c < 80) { Scenes[c - 64] = Dtr0; return -1; }
                if (c >= 80 && c < 96) { Scenes[c - 80] = 0xFF; return -1; }
                if (c >= 96 && c < 112) { Groups |= (ushort)(1 << (c - 96)); return -1; }
                if (c >= 112 && c < 128) { Groups &= (ushort)~(1 << (c - 112)); return -1; }
                switch (c)
                {
                    case 32: Max = 254; Min = PhysMin; PowerOn = 254; SystemFailure = 254; FadeTime = 0; FadeRate = 7; ExtFade = 0;
                        for (int i = 0; i < 16; i++) Scenes[i] = 0xFF;
                        Groups = 0; RandomAddress = 0xFFFFFF; Actual = 254; ResetState = true; break;
                    case 33: Dtr0 = Actual; break;
                    case 35: OperatingMode = Dtr0; break;
                    case 36: ResetMemoryBank(Dtr0); break;
                    case 42: Max = (byte)Math.Max(Min, Math.Min((int)Dtr0, 254)); if (Actual > Max) Actual = Max; break;
                    case 43: Min = Math.Max(PhysMin, Math.Min(Dtr0, Max)); if (Actual > 0 && Actual < Min) Actual = Min; break;
                    case 44: SystemFailure = Dtr0; break;
                    case 45: PowerOn = Dtr0; break;
                    case 46: FadeTime = (byte)Math.Min((int)Dtr0, 15); break;
                    case 47: FadeRate = (byte)Math.Max(1, Math.Min((int)Dtr0, 15)); break;
                    case 48: ExtFade = (byte)(Dtr0 > 0x4F ? 0 : Dtr0); break;
                    case 128: { int n = DecodeAddress(Dtr0); if (n >= 0) Address = n; } break;
                    case 129: WriteEnabled = true; break;
                }
                return -1;
            }
            if (c >= 176 && c < 192) return Scenes[c - 176];
            switch (c)
            {
                case 144:
                    return (Actual > 0 ? 4 : 0) | (ResetState ? 0x20 : 0) | (Address == Mask ? 0x40 : 0) | (PowerCycleSeen ? 0x80 : 0);
                case 145: return 0xFF;
                case 147: return Actual > 0 ? 0xFF : -1;
                case 149: return ResetState ? 0xFF : -1;
                case 150: return Address == Mask ? 0xFF : -1;
                case 151: return 8;
                case 152: return Dtr0;
                case 153: return DeviceType;
                case 154: return PhysMin;
                case 155: return PowerCycleSeen ? 0xFF : -1;
                case 156: return Dtr1;
                case 157: return Dtr2;
                case 158: return OperatingMode;
                case 159: return 6;
                case 160: return Actual;
                case 161: return Max;
                case 162: return Min;
                case 163: return PowerOn;
                case 164: return SystemFailure;
                case 165: return (FadeTime << 4) | FadeRate;
                case 167: return 0xFE;
                case 168: return ExtFade;
                case 192: return Groups & 0xFF;
                case 193: return Groups >> 8;
                case 194: return (int)(RandomAddress >> 16) & 0xFF;
                case 195: return (int)(RandomAddress >> 8) & 0xFF;
                case 196: return (int)RandomAddress & 0xFF;
                case 197: { int r = ReadMemory(); return MemoryFault && r >= 0 ? 0x1FF : r; }   // a garbled answer reads as two
            }
            return -1;
        }

        // Device type 6 application extended commands (207): stores taken when sent twice, the reference
        // measurement runs at once (and succeeds), failures as Failure holds them (bit n: query F2 + n, bit 7: FA).
        int Led207(byte c, bool twice)
        {
            if (c < 237)                                                                            // 237..239 are queries
            {
                if (!twice) return -1;
                switch (c)
                {
                    case 224: Failure &= 0x7F; break;                                               // REFERENCE SYSTEM POWER
                    case 225: ProtectorEnabled = true; break;
                    case 226: ProtectorEnabled = false; break;
                    case 227: if (Dtr0 <= 1) DimmingCurve = Dtr0; break;                            // SELECT DIMMING CURVE
                    case 228: if (Dtr0 == 0 || Dtr0 >= MinFastFade && Dtr0 <= 27) FastFade = Dtr0; break;   // STORE DTR AS FAST FADE TIME
                }
                return -1;
            }
            switch (c)
            {
                case 237: return 0x01;                                                              // GEAR TYPE: LED power supply integrated
                case 238: return DimmingCurve;
                case 239: return 0x01;                                                              // POSSIBLE OPERATING MODES: PWM
                case 240: return 0x1F;                                                              // FEATURES: short/open circuit, load decrease/increase, current protector
                case 241: return Failure;
                case 249: return -1;                                                                // REFERENCE RUNNING: no
                case 250: return (Failure & 0x80) != 0 ? 0xFF : -1;
                case 251: return ProtectorEnabled ? 0xFF : -1;
                case 252: return 0x01 | (DimmingCurve == 1 ? 0x10 : 0);                             // OPERATING MODE: PWM, non-logarithmic curve
                case 253: return FastFade;
                case 254: return MinFastFade;
                case 255: return 1;                                                                 // EXTENDED VERSION
            }
            return c <= 248 ? ((Failure & (1 << (c - 242))) != 0 ? 0xFF : -1) : -1;               // 242..248 one failure bit each
        }

        // Device type 7 application extended commands (208): thresholds and hold-off time stored when sent twice,
        // the switch status tells which threshold the level last passed (bits 2-3).
        int Switching(byte c, bool twice)
        {
            if (c < 240)
            {
                if (!twice) return -1;
                switch (c)
                {
                    case 225: UpOn = Dtr0; break;
                    case 226: UpOff = Dtr0; break;
                    case 227: DownOn = Dtr0; break;
                    case 228: DownOff = Dtr0; break;
                    case 229: HoldOff = Dtr0; break;
                }
                return -1;                                                                          // 224 REFERENCE SYSTEM POWER: done at once
            }
            switch (c)
            {
                case 240: return 0x18;                                                              // FEATURES: adjustable thresholds and hold-off time
                case 241: return Acted << 2;
                case 242: return UpOn;
                case 243: return UpOff;
                case 244: return DownOn;
                case 245: return DownOff;
                case 246: return HoldOff;
                case 247: return 0x02;                                                              // SWITCH TYPE: relay, default open
                case 255: return 1;
            }
            return -1;
        }

        // Device type 1 application extended commands (202): tests run at once and pass, stores taken when sent twice;
        // the test delay (EA/EB) is the time to the next function and duration test.
        int Emergency(byte c, bool twice)
        {
            if (c <= 240)
            {
                if (!twice) return -1;
                switch (c)
                {
                    case 224: EmergencyMode = 0x01; break;                                          // REST
                    case 225: EmergencyStatus |= 0x01; break;                                       // INHIBIT
                    case 226: EmergencyStatus &= 0xFE; EmergencyMode = 0x02; break;                 // RE-LIGHT/RESET INHIBIT
                    case 227: EmergencyStatus |= 0x02; break;                                       // START FUNCTION TEST
                    case 228: EmergencyStatus |= 0x04; DurationResult = RatedDuration; break;       // START DURATION TEST
                    case 230: EmergencyStatus &= 0xFD; break;
                    case 231: EmergencyStatus &= 0xFB; break;
                    case 232: LampEmergencyTime = 0; LampOperationTime = 0; break;                  // RESET LAMP TIME
                    case 233: EmergencyLevel = Math.Max(EmergencyMin, Math.Min(EmergencyMax, Dtr0)); break;
                    case 234: TestTiming[0] = TestTiming[2] = Dtr0; break;                          // STORE TEST DELAY TIME HIGH/LOW BYTE
                    case 235: TestTiming[1] = TestTiming[3] = Dtr0; break;
                    case 236: TestTiming[4] = Dtr0; break;
                    case 237: TestTiming[5] = Dtr0; break;
                    case 238: TestTiming[6] = Dtr0; break;
                    case 239: TestTiming[7] = Dtr0; break;
                    case 240: EmergencyStatus |= 0x40; break;                                       // START IDENTIFICATION
                }
                return -1;
            }
            switch (c)
            {
                case 241: return 254;                                                               // BATTERY CHARGE
                case 242: return Dtr0 < TestTiming.Length ? TestTiming[Dtr0] : -1;
                case 243: return DurationResult;
                case 244: return LampEmergencyTime;
                case 245: return LampOperationTime;
                case 246: return EmergencyLevel;
                case 247: return EmergencyMin;
                case 248: return EmergencyMax;
                case 249: return RatedDuration;
                case 250: return EmergencyMode;
                case 251: return 0x19;                                                              // FEATURES: integral, auto test, adjustable level
                case 252: return 0;                                                                 // FAILURE STATUS
                case 253: return EmergencyStatus;
                case 255: return 1;
            }
            return -1;
        }

        // Device type 8 application extended commands (colour temperature only).
        int Colour(byte c, bool twice)
        {
            switch (c)
            {
                case 226: if (TempTc != 0xFFFF) { Tc = TempTc; TempTc = 0xFFFF; } return -1;        // ACTIVATE
                case 231: TempTc = (ushort)Math.Max(TcCoolest, Math.Min(TcWarmest, (Dtr1 << 8) | Dtr0)); return -1;
                case 232: if (Tc > TcCoolest) Tc--; return -1;                                      // STEP COOLER
                case 233: if (Tc < TcWarmest) Tc++; return -1;                                      // STEP WARMER
                case 242:                                                                           // STORE Tc LIMIT
                    if (twice) { ushort v = (ushort)((Dtr1 << 8) | Dtr0); if (Dtr2 == 0) TcCoolest = v; else if (Dtr2 == 2) TcWarmest = v; }
                    return -1;
                case 247: return 0;                                                                 // GEAR FEATURES/STATUS
                case 248: return 0x20;                                                              // COLOUR STATUS: Tc active
                case 249: return 0x02;                                                              // COLOUR TYPE FEATURES: Tc
                case 250:                                                                           // QUERY COLOUR VALUE
                    {
                        int v;
                        switch (Dtr0)
                        {
                            case 2: v = Tc; break;
                            case 128: case 129: v = TcCoolest; break;
                            case 130: case 131: v = TcWarmest; break;
                            case 226: v = TempTc; break;
                            default: v = 0xFFFF; break;
                        }
                        Dtr1 = (byte)(v >> 8); Dtr0 = (byte)v;
                        return Dtr1;
                    }
                case 255: return 2;                                                                 // EXTENDED VERSION
            }
            return -1;
        }
    }

    /// <summary>One instance of an input device (IEC 62386-103, types 301..304).</summary>
    public class DeviceInstance
    {
        public byte Type, Resolution, EventPriority = 4, PrimaryGroup = 0xFF, Group1 = 0xFF, Group2 = 0xFF, EventScheme;
        public bool Enabled = true;
        public uint EventFilter = 0xFFFFFF, Value;
        public Dictionary<byte, byte> Parameters = new Dictionary<byte, byte>();
        public Dictionary<byte, byte> Feedback;    // the feedback feature (332) of a push button: its settings by set command, else null
        public bool FeedbackActive;
    }

    /// <summary>Input device per IEC 62386-103 with instances.</summary>
    public class InputDevice : BusDevice
    {
        public uint DeviceGroups;
        public byte OperatingMode;
        public List<DeviceInstance> Instances = new List<DeviceInstance>();
        public DaliBus Bus;                        // a light sensor (type 4) sees the lamps of its bus beside its daylight
        byte[] latch = new byte[0];
        int latchPos;
        static readonly byte[] types = { 1, 3, 4, 2 };
        static readonly byte[] resolutions = { 1, 2, 10, 8 };

        public InputDevice(int address, int instances) : base(address, false, instances)
        {
            for (int k = 0; k < instances; k++)
                Instances.Add(new DeviceInstance { Type = types[k % 4], Resolution = resolutions[k % 4], Value = (uint)rnd.Next(1 << resolutions[k % 4]),
                    Feedback = types[k % 4] != 1 ? null : new Dictionary<byte, byte> { { 0x12, 0 }, { 0x13, 254 }, { 0x14, 0 }, { 0x15, 0 }, { 0x16, 0 }, { 0x17, 0 }, { 0x18, 0 } } });
        }

        /// <summary>A DALI-2 light sensor with presence (GTIN 4052899630482, one the sensor range editor is offered for):
        /// instance 0 occupancy, 1 light, and its measurement range in memory bank 5 (bytes 23 and 25).</summary>
        public static InputDevice LightSensor(int address, DaliBus bus)
        {
            InputDevice d = new InputDevice(address, 0) { Bus = bus };
            d.Instances.Add(new DeviceInstance { Type = 3, Resolution = 2 });
            d.Instances.Add(new DeviceInstance { Type = 4, Resolution = 10, Value = (uint)rnd.Next(1 << 10) });
            ulong gtin = 4052899630482UL;
            for (int i = 0; i < 6; i++) d.Banks[0][3 + i] = (byte)(gtin >> (40 - 8 * i));
            d.Banks[0][2] = 5;                                                              // last accessible memory bank
            byte[] bank5 = new byte[0x1A];
            bank5[0] = 0x19; bank5[2] = 0xFF; bank5[23] = 24; bank5[25] = 40;
            d.Banks[5] = bank5;
            return d;
        }

        bool Addressed(byte a)
        {
            if (a == 0xFF) return true;
            if (a == 0xFD) return Address == Mask;
            if ((a & 0x81) == 0x01) return ((a >> 1) & 0x3F) == Address;
            if ((a & 0xC1) == 0x81) return (DeviceGroups & (1u << ((a >> 1) & 0x1F))) != 0;
            return false;
        }

        public override int Frame16(byte a, byte b, bool twice) { return -1; }

        /// <summary>
        /// Instances here only answer frames that the controller sends. IEC 62386-103 instances
        /// also send event messages of their own when their inputs change.
        /// </summary>
        public override int Frame24(byte a, byte i, byte o, bool twice)
        {
            switch (a)
            {
                case 0xC1:
                    switch (i)
                    {
                        case 0x00: return Search(0xA1, o, twice, null, null, null);
                        case 0x01: return Search(0xA5, o, twice, d => d == 0x7F || (d == 0xFF && Address == Mask) || d == Address, null, null);
                        case 0x02: return Search(0xA7, o, twice, null, null, null);
                        case 0x03: return Search(0xA9, o, twice, null, null, null);
                        case 0x04: return Search(0xAB, o, twice, null, null, null);
                        case 0x05: return Search(0xB1, o, twice, null, null, null);
                        case 0x06: return Search(0xB3, o, twice, null, null, null);
                        case 0x07: return Search(0xB5, o, twice, null, null, null);
                        case 0x08: return Search(0xB7, o, twice, null, d => d == 0xFF ? Mask : (d < 64 ? d : -1), null);
                        case 0x09: return Search(0xB9, o, twice, null, d => d, null);
                        case 0x0A: return Search(0xBB, o, twice, null, null, n => n);
                        case 0x20: return WriteMemory(o, true);
                        case 0x21: return WriteMemory(o, false);
                        case 0x30: Dtr0 = o; return -1;
                        case 0x31: Dtr1 = o; return -1;
                        case 0x32: Dtr2 = o; return -1;
                    }
                    return -1;
                case 0xC5: Dtr0 = i; return WriteMemory(o, true);                                 // DIRECT WRITE MEMORY
                case 0xC7: Dtr1 = i; Dtr0 = o; return -1;
                case 0xC9: Dtr2 = i; Dtr1 = o; return -1;
            }
            if (!Addressed(a)) return -1;
            if (i == 0xFE) return DeviceCommand(o, twice);
            // a feature on instance number (0x2n), type (0x6n), group (0xAn) or all instances (0xFD) is addressed as its instance
            bool feature = i == 0xFD || (i & 0xE0) == 0x20 || (i & 0xE0) == 0x60 || (i & 0xE0) == 0xA0;
            if (feature) i = i == 0xFD ? (byte)0xFF : (byte)((i & 0xE0) == 0x60 ? i + 0x60 : i - 0x20);
            int result = -1, answers = 0;
            for (int k = 0; k < Instances.Count; k++)
            {
                DeviceInstance inst = Instances[k];
                bool hit = i == 0xFF || i == k || (i >= 0x80 && i <= 0x9F && inst.PrimaryGroup == (i & 0x1F))
                    || (i >= 0xC0 && i <= 0xDF && inst.Type == (i & 0x1F));
                if (!hit || feature && inst.Feedback == null) continue;
                int r = feature ? FeedbackCommand(inst, o, twice) : InstanceCommand(inst, o, twice);
                if (r >= 0) { result = r; answers++; }
            }
            return answers > 1 ? 0x1FF : result;     // 0x1FF: several instances answered (one device, one frame: a collision)
        }

        int DeviceCommand(byte o, bool twice)
        {
            if (o < 0x30)
            {
                if (o == 0x01) { PowerCycleSeen = false; return -1; }
                if (!twice) return -1;
                switch (o)
                {
                    case 0x10: DeviceGroups = 0; RandomAddress = 0xFFFFFF; OperatingMode = 0; ResetState = true;
                        foreach (var inst in Instances) { inst.EventPriority = 4; inst.PrimaryGroup = inst.Group1 = inst.Group2 = 0xFF; inst.EventScheme = 0; inst.Enabled = true; inst.Parameters.Clear(); }
                        break;
                    case 0x11: ResetMemoryBank(Dtr0); break;
                    case 0x14: if (Dtr0 == 0xFF || Dtr0 < 64) Address = Dtr0 == 0xFF ? Mask : Dtr0; break;
                    case 0x15: WriteEnabled = true; break;
                    case 0x18: OperatingMode = Dtr0; break;
                    case 0x19: DeviceGroups |= (uint)((Dtr2 << 8) | Dtr1); break;
                    case 0x1A: DeviceGroups |= (uint)((Dtr2 << 8) | Dtr1) << 16; break;
                    case 0x1B: DeviceGroups &= ~(uint)((Dtr2 << 8) | Dtr1); break;
                    case 0x1C: DeviceGroups &= ~((uint)((Dtr2 << 8) | Dtr1) << 16); break;
                }
                ResetState = false;
                return -1;
            }
            switch (o)
            {
                case 0x30: return (Address == Mask ? 0x04 : 0) | (PowerCycleSeen ? 0x20 : 0) | (ResetState ? 0x40 : 0);
                case 0x33: return Address == Mask ? 0xFF : -1;
                case 0x34: return 8;
                case 0x35: return Instances.Count;
                case 0x36: return Dtr0;
                case 0x37: return Dtr1;
                case 0x38: return Dtr2;
                case 0x39: return (int)(RandomAddress >> 16) & 0xFF;
                case 0x3A: return (int)(RandomAddress >> 8) & 0xFF;
                case 0x3B: return (int)RandomAddress & 0xFF;
                case 0x3C: return ReadMemory();
                case 0x3E: return OperatingMode;
                case 0x41: return (int)DeviceGroups & 0xFF;
                case 0x42: return (int)(DeviceGroups >> 8) & 0xFF;
                case 0x43: return (int)(DeviceGroups >> 16) & 0xFF;
                case 0x44: return (int)(DeviceGroups >> 24) & 0xFF;
                case 0x46: return Instances.Count > 0 ? 0x02 : 0;
                case 0x48: return ResetState ? 0xFF : -1;
            }
            return -1;
        }

        // Instance-type queries of the 30x parts: (type << 8 | query) -> (set command << 8 | default); the
        // answer is the value last set with that command (0xFF: a fixed minimum that no command sets).
        static readonly Dictionary<int, int> typeQueries = new Dictionary<int, int> {
            { 0x10A, 0x0014 }, { 0x10B, 0xFF0A }, { 0x10C, 0x0100 }, { 0x10D, 0xFF0A }, { 0x10E, 0x020A }, { 0x10F, 0x0314 },   // 301 timers
            { 0x21E, 0x101E }, { 0x21D, 0x1102 },                                                                                 // 302 timers
            { 0x32C, 0x2302 }, { 0x32D, 0x215A }, { 0x32E, 0x2214 },                                                              // 303 timers
            { 0x43C, 0x3305 }, { 0x43D, 0x321E }, { 0x43E, 0x301E }, { 0x43F, 0x3105 } };                                       // 304 hysteresis, timers

        // Feedback (332): activate/stop, settings from DTR0 when sent twice, each query (0x27..0x2D) reads its setting (0x18..0x12).
        int FeedbackCommand(DeviceInstance inst, byte o, bool twice)
        {
            switch (o)
            {
                case 0x10: inst.FeedbackActive = true; return -1;
                case 0x11: inst.FeedbackActive = false; return -1;
                case 0x2E: return inst.FeedbackActive ? 0xFF : -1;
                case 0x2F: return 0x03;                                                             // CAPABILITY: visible, brightness
            }
            if (o >= 0x12 && o <= 0x18) { if (twice) inst.Feedback[o] = Dtr0; return -1; }
            return o >= 0x27 && o <= 0x2D ? inst.Feedback[(byte)(0x3F - o)] : -1;
        }

        int InstanceCommand(DeviceInstance inst, byte o, bool twice)
        {
            int query;
            byte set;
            if (typeQueries.TryGetValue((inst.Type << 8) | o, out query))
                return inst.Parameters.TryGetValue((byte)(query >> 8), out set) ? set : query & 0xFF;
            if (o < 0x80)
            {
                if (!twice) return -1;
                switch (o)
                {
                    case 0x61: inst.EventPriority = Dtr0; break;
                    case 0x62: inst.Enabled = true; break;
                    case 0x63: inst.Enabled = false; break;
                    case 0x64: inst.PrimaryGroup = Dtr0; break;
                    case 0x65: inst.Group1 = Dtr0; break;
                    case 0x66: inst.Group2 = Dtr0; break;
                    case 0x67: inst.EventScheme = Dtr0; break;
                    case 0x68: inst.EventFilter = (uint)(Dtr0 | (Dtr1 << 8) | (Dtr2 << 16)); break;
                    default: if (o < 0x60) inst.Parameters[o] = Dtr0; break;   // instance-type configuration (30x parts)
                }
                return -1;
            }
            switch (o)
            {
                case 0x80: return inst.Type;
                case 0x81: return inst.Resolution;
                case 0x83: return inst.Enabled ? 0x02 : 0;
                case 0x84: return inst.EventPriority;
                case 0x86: return inst.Enabled ? 0xFF : -1;
                case 0x88: return inst.PrimaryGroup;
                case 0x89: return inst.Group1;
                case 0x8A: return inst.Group2;
                case 0x8B: return inst.EventScheme;
                case 0x8C:                                                                          // QUERY INPUT VALUE
                    {
                        int bytes = (inst.Resolution + 7) / 8;
                        uint v = inst.Value;
                        if (inst.Type == 4 && Bus != null) foreach (BusDevice d in Bus.Devices) if (d is ControlGear g) v += g.Actual;
                        v = Math.Min(v, (1u << inst.Resolution) - 1) << (bytes * 8 - inst.Resolution);
                        latch = new byte[bytes];
                        for (int k = 0; k < bytes; k++) latch[k] = (byte)(v >> (8 * (bytes - 1 - k)));
                        latchPos = 1;
                        return latch[0];
                    }
                case 0x8D: return latchPos < latch.Length ? latch[latchPos++] : -1;               // QUERY INPUT VALUE LATCH
                case 0x90: return (int)inst.EventFilter & 0xFF;
                case 0x91: return (int)(inst.EventFilter >> 8) & 0xFF;
                case 0x92: return (int)(inst.EventFilter >> 16) & 0xFF;
            }
            return -1;
        }
    }

    /// <summary>The bus of one port: every device sees each frame; frames sent twice in a row are "twice".</summary>
    public class DaliBus
    {
        public List<BusDevice> Devices = new List<BusDevice>();
        long lastFrame = -1;

        /// <summary>bits is 16 or 24; frame right-aligned.</summary>
        public BusReply Send(int bits, uint frame, out byte value)
        {
            long key = ((long)bits << 24) | frame;
            // Timing is not checked here, so any identical frame that comes next counts as sent
            // twice. IEC 62386 also requires the repeat to arrive within 100 ms of the first
            // frame.
            bool twice = key == lastFrame;
            bool enableDt = bits == 16 && (frame >> 8) == 0xC1;
            if (!enableDt) lastFrame = twice ? -1 : key;
            int answers = 0, result = -1;
            foreach (BusDevice d in Devices)
            {
                int r = bits == 16 ? d.Frame16((byte)(frame >> 8), (byte)frame, twice)
                                   : d.Frame24((byte)(frame >> 16), (byte)(frame >> 8), (byte)frame, twice);
                if (r > 0xFF) answers++;
                if (r >= 0) { answers++; result = r; }
            }
            value = (byte)(result < 0 ? 0 : result);
            // Two answers always give Collision here, even when they carry the same value. On a
            // real bus, equal backward frames sent together overlap, and they can read as one
            // valid answer. An example is several devices answering COMPARE with 0xFF.
            return answers == 0 ? BusReply.None : (answers > 1 ? BusReply.Collision : BusReply.Value);
        }
    }
}

namespace DaliControllerStandIn
{
    /// <summary>One channel of an older (v0) input coupler.</summary>
    public class CouplerChannel
    {
        public ushort Value, ConfigurationId;
        public byte Display, PlugType = 1, Resolution = 8;
        public bool Active = true, Signal = true, InLoop = true;
    }

    /// <summary>Older (v0) input coupler: 24-bit frames addr/0xC0/command, addr/0xC0+n/channel and
    /// special commands first/0xFF/data (first byte as in the 102 numbering). Its input changes are
    /// latched as an event word (high: channel, low: value) that the controller polls.</summary>
    public class V0Coupler : BusDevice
    {
        public List<CouplerChannel> Channels = new List<CouplerChannel>();
        public bool SignalEnabled = true, Quiescent, Error;
        public ushort Event, ConfigurationFeature = 0x0001;
        public int Identify;

        public V0Coupler(int address, int channels) : base(address, false, 0)
        {
            for (int k = 0; k < channels; k++) Channels.Add(new CouplerChannel());
        }

        /// <summary>An input change on a channel: the value is kept and latched as the event.</summary>
        public void Input(int channel, byte value)
        {
            Channels[channel].Value = (ushort)(value << 8);
            if (SignalEnabled && !Quiescent && Channels[channel].Signal) Event = (ushort)((channel << 8) | value);
        }

        static int Decode(byte d) { return d == 0xFF ? Mask : ((d & 0x81) == 1 ? d >> 1 : -1); }

        public override int Frame16(byte a, byte b, bool twice) { return -1; }

        public override int Frame24(byte a, byte i, byte o, bool twice)
        {
            if (i == 0xFF && (a & 0x81) == 0x81 && a >= 0xA1 && a <= 0xC7)
            {
                switch (a)
                {
                    case 0xA3: Dtr0 = o; return -1;
                    case 0xC3: Dtr1 = o; return -1;
                    case 0xC5: Dtr2 = o; return -1;
                    case 0xC7: return WriteMemory(o, true);
                }
                return Search(a, o, twice, d => d == 0 || (d == 0xFF && Address == Mask) || ((d & 0x81) == 1 && (d >> 1) == Address),
                    Decode, n => n == Mask ? 0xFF : (n << 1) | 1);
            }
            if (!(a == 0xFF || ((a & 0x81) == 0x01 && (a >> 1) == Address))) return -1;
            if (i == 0xC0) return Command(o, twice);
            if (i < 0xC1 || i > 0xD1 || o >= Channels.Count) return -1;
            CouplerChannel ch = Channels[o];
            switch (i)
            {
                case 0xC1: return ch.Value >> 8;
                case 0xC2: return ch.Value & 0xFF;
                case 0xC3: ch.Display = Dtr0; return -1;
                case 0xC4: return ch.Display;
                case 0xC5: if (twice) ch.ConfigurationId = (ushort)((Dtr1 << 8) | Dtr0); return -1;
                case 0xC6: Dtr0 = (byte)ch.ConfigurationId; return ch.ConfigurationId >> 8;
                case 0xC7: return ch.PlugType;
                case 0xC8: return ch.Resolution;
                case 0xC9: Dtr0 = (byte)ConfigurationFeature; return ConfigurationFeature >> 8;
                case 0xCA: return (ch.Active ? 1 : 0) | (ch.Signal ? 2 : 0) | (ch.InLoop ? 4 : 0);
                case 0xCB: return ch.Active ? 0xFF : -1;
                case 0xCC: return ch.Signal ? 0xFF : -1;
                case 0xCD: return ch.InLoop ? 0xFF : -1;
                case 0xCE: ch.Active = true; return -1;
                case 0xCF: ch.Active = false; return -1;
                case 0xD0: ch.Signal = true; return -1;
                case 0xD1: ch.Signal = false; return -1;
            }
            return -1;
        }

        int Command(byte c, bool twice)
        {
            switch (c)
            {
                case 12: case 13: Identify++; return -1;
                case 32: case 33:
                    if (twice) { SignalEnabled = true; Quiescent = false; Event = 0; if (c == 33) Address = Mask; ResetState = true; }
                    return -1;
                case 39: case 40: if (twice) SignalEnabled = c == 39; return -1;
                case 41: case 42: if (twice) Quiescent = c == 41; return -1;
                case 128: if (twice) { int n = Decode(Dtr0); if (n >= 0) Address = n; } return -1;
                case 129: if (twice) WriteEnabled = true; return -1;
                case 144: return (Error ? 1 : 0) | (SignalEnabled ? 4 : 0) | (Quiescent ? 8 : 0) | 0x20 | (Address == Mask ? 0x40 : 0);
                case 145: return 0xFF;
                case 146: return Error ? 0xFF : -1;
                case 147: return SignalEnabled ? 0xFF : -1;
                case 148: return Quiescent ? 0xFF : -1;
                case 149: return 0xFF;
                case 150: return Address == Mask ? 0xFF : -1;
                case 151: return 1;
                case 152: return Dtr0;
                case 153: return Channels.Count > 0 ? Channels[0].PlugType : 0;
                case 154: return Channels.Count;
                case 155: return Channels.Count > 0 ? Channels[0].Resolution : 0;
                case 156: return Dtr1;
                case 157: return Dtr2;
                case 158: return ConfigurationFeature >> 8;
                case 159: return ConfigurationFeature & 0xFF;
                case 160: return Event >> 8;
                case 161: { int low = Event & 0xFF; Event = 0; return low; }
                case 162: return Event & 0xFF;
                case 194: return (int)(RandomAddress >> 16) & 0xFF;
                case 195: return (int)(RandomAddress >> 8) & 0xFF;
                case 196: return (int)RandomAddress & 0xFF;
                case 197: return ReadMemory();
            }
            return -1;
        }
    }
}
