/*
 * Holds one captured DALI bus event and converts it between its fields, a 12-byte binary record
 * and a hex text frame. The core fields are the event type, up to three data bytes, a flag byte
 * and a 32-bit time. The flag byte packs self, twice and stop-bit bits plus a port number in its
 * high nibble. The six date fields travel only through ParseSerialise2 and EventDateTime. The
 * reply properties set type and value together, so a second reply on the same event becomes
 * ReplyError. DaliItemGenerator reads type, delta, bitSize and FlagStopBit to pair events into
 * items.
 */
using System;
using System.Text;

using Common;

// *** TypDaliEvent
namespace DaliCommunication
{
    public class DaliEvent
    {
        // *********
        // instance
        
        // *** DaliEvent *** TypDaliEvent
        public TypeDaliEventType type;
        /// <summary>
        /// For one-byte and reply events b0 alone carries the value; two-byte events print and
        /// serialise b0 followed by b1.
        /// </summary>
        public byte b0;         // high / single byte
        public byte b1;         // low byte
        public byte b2;         // three byte
        /// <summary>
        /// Bit 0 is FlagSelf, bit 1 FlagTwice, bit 2 FlagStopBit and bits 4 to 7 FlagPort; bit 3
        /// has no accessor here.
        /// </summary>
        public byte flag;       // flag
        public byte nr;         // nr
        public byte bitSize;    // bit size
        /// <summary>
        /// DaliItemGenerator compares this against its reply and twice windows; a delta of zero
        /// means the event is never paired with the previous item.
        /// </summary>
        public byte delta;      // delta
        /// <summary>
        /// Stored little-endian in the binary record and as eight hex digits in the text frame;
        /// GetZeitString divides it by 1000 to get seconds.
        /// </summary>
        public UInt32 time;     // time

        /// <summary>
        /// The date fields are filled only by ParseSerialise2. MakeCopy and Clone do not copy them,
        /// and ToBinary and ToStringSerialise do not write them.
        /// </summary>
        public byte second;		// secounds
        public byte minute;		// minutes
        public byte hour;		// hour
        public byte day;		// day
        public byte month;		// month
        public byte year;		// year

        public void Dump()
        {
        }

        // **************************
        // calculations from bitfield

        // *** Property: EventDateTime
        public DateTime EventDateTime
        {
            get
            {
                DateTime ret;
                try
                {
                    // Years count from 2000, so year 24 gives 2024. A zero year, month or day
                    // yields the default DateTime. An impossible date such as month 13 or 31 April
                    // throws in the DateTime constructor, is caught, and also gives the default.
                    if (year == 0 || month == 0 || day == 0)
                    {
                        ret = new DateTime();
                    }
                    else
                    {
                        ret = new DateTime(2000 + year, month, day, hour, minute, second);
                    }
                }
                catch
                {
                    ret = new DateTime();
                }
                return ret;
            }
        }

        
        // ***** 
        // Flag
        
        // *** flag_selftest
        public bool FlagSelf
        {
            get
            {
                // Each bool flag property reads or writes one bit of flag and leaves the other
                // bits untouched; clearing uses the inverted mask cast back to byte.
                if ((flag & 1) != 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    flag |= 1;
                }
                else
                {
                    flag = (byte)(flag & ~1);
                }
            }
        }
        
        // *** flag_twice
        public bool FlagTwice
        {
            get
            {
                if ((flag & 2) != 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    flag |= 2;
                }
                else
                {
                    flag = (byte)(flag & ~2);
                }
            }
        }
        
        // *** flag_stop_bit
        public bool FlagStopBit
        {
            get
            {
                if ((flag & 4) != 0)
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (value)
                {
                    flag |= 4;
                }
                else
                {
                    flag = (byte)(flag & ~4);
                }
            }
        }

        // *** flag_port
        public byte FlagPort
        {
            get
            {
                return (byte)(flag >> 4);
            }
            set
            {
                // Keeps the low nibble and replaces the high one, so flag 0x05 with port 2 becomes
                // 0x25. The byte cast drops higher bits, so port 17 is stored as 1.
                flag &= 0xf;
                flag |= (byte)(value << 4);
            }
        }

        // ***************
        // Initialiersmiet

        // *** Constructor
        public DaliEvent()
        {
            // default
        }
        
        // *** Constructor
        public DaliEvent(byte highByte, byte lowByte)
        {
            type = TypeDaliEventType.TwoByte;
            b0 = highByte;
            b1 = lowByte;
        }

        // *** Constructor
        public DaliEvent(byte highByte, byte lowByte, bool twice)
        {
            type = TypeDaliEventType.TwoByte;
            b0 = highByte;
            b1 = lowByte;
            // Only the twice bit is set; the other flag bits stay zero on a fresh event, so the
            // port reads as A.
            FlagTwice = twice;
        }

        // *** Constructor
        public DaliEvent(byte highByte, byte lowByte, byte threeByte)
        {
            type = TypeDaliEventType.ThreeByte;
            b0 = highByte;
            b1 = lowByte;
            // A three-byte frame keeps its third byte in b2, which ToString and both serialisers
            // include.
            b2 = threeByte;
        }

        // *** Constructor
        // Syrovio Erweiterung fuer Vendor Bit
        public DaliEvent(byte highByte, byte lowByte, bool vendorBit, bool twice)
        {
            type = TypeDaliEventType.Syrovio;
            b0 = highByte;
            b1 = lowByte;
            // The vendor bit is kept as b2 = 1; b2 stays 0 when it is false.
            if (vendorBit)
            {
                b2 = 1;
            }
            FlagTwice = twice;
        }

        // *** Constructor for Simulator
        public DaliEvent(DaliEvent daliEvent)
        {
            // Builds a simulated timeout reply one time unit after the given event. Only the
            // source's time is read, so its type, bytes and nr are not carried over.
            delta = 1;
            time = daliEvent.time + delta;

            type = TypeDaliEventType.ReplyTimeOut;
            bitSize = 8;
            FlagSelf = true;
        }

        // **************************
        // copy ctor of byte[] buffer
        
        // *** Constructor
        public DaliEvent(byte[] data, byte offset)
        {
            // Reads the 12-byte record starting at offset; the layout is described at
            // FromUsbBinary.
            FromUsbBinary(data, offset);
        }

        // *** Constructor
        public DaliEvent(UInt32 time, byte delta, TypeDaliEventType type, byte highByte, byte lowByte)
        {
            // Fields not passed stay zero, including flag, so such an event prints with port A.
            this.time = time;
            this.delta = delta;
            this.type = type;
            this.b0 = highByte;
            this.b1 = lowByte;
        }
        
        // *** Constructor
        public DaliEvent(UInt32 time, byte delta, TypeDaliEventType type, byte highByte, byte lowByte, bool vendorBit)
        {
            this.time = time;
            this.delta = delta;
            this.type = type;
            this.b0 = highByte;
            this.b1 = lowByte;
            if (vendorBit)
            {
                b2 = 1;
            }
        }
        
        // *** Constructor
        public DaliEvent(UInt32 time, byte delta, TypeDaliEventType type, byte reply)
        {
            this.time = time;
            this.delta = delta;
            this.type = type;
            // A reply value goes into b0, where Reply and ReplyYes read it.
            this.b0 = reply;
        }
        
        // *** Constructor
        public DaliEvent(TypeDaliEventType type)
        {
            this.type = type;
        }
        
        // *** Constructor
        public DaliEvent(TypeDaliEventType type, byte port)
        {
            this.type = type;
            // Only the port nibble of flag is set; every other field keeps its default.
            FlagPort = port;
        }

        // *** Method: MakeCopy
        public DaliEvent MakeCopy()
        {
            // Copies the nine core fields one by one; the date fields stay zero in the copy, so
            // its EventDateTime is the default.
            DaliEvent temp = new DaliEvent();

            temp.type = type;
            temp.b0 = b0;
            temp.b1 = b1;
            temp.b2 = b2;
            temp.flag = flag;
            temp.nr = nr;
            temp.bitSize = bitSize;
            temp.delta = delta;
            temp.time = time;

            return temp;
        }

        // *** Method: CreateSimulatorReply
        public DaliEvent CreateSimulatorReply()
        {
            // The reply starts with time and delta zero and keeps only nr from this event, unlike
            // the copy constructor, which advances time by one.
            DaliEvent temp = new DaliEvent();

            temp.type = TypeDaliEventType.ReplyTimeOut;
            temp.bitSize = 8;
            temp.nr = nr;
            temp.FlagSelf = true;

            return temp;
        }

        // *** Clone
        public DaliEvent Clone()
        {
            // Copies the same fields as MakeCopy in a different order, with the same result.
            DaliEvent temp = new DaliEvent();

            temp.time = time;
            temp.delta = delta;
            temp.type = type;
            temp.b0 = b0;
            temp.b1 = b1;
            temp.b2 = b2;
            temp.bitSize = bitSize;
            temp.nr = nr;
            temp.flag = flag;

            return temp;
        }

        public bool ContainsTimeData()
        {
            switch (type) {
                case TypeDaliEventType.OneByte:
                case TypeDaliEventType.Reply:
                case TypeDaliEventType.ReplyTimeOut:
                case TypeDaliEventType.ReplyError:
                case TypeDaliEventType.TwoByte:
                case TypeDaliEventType.Syrovio:
                case TypeDaliEventType.ThreeByte:
                    return true;
            }
            // Types outside the list are checked by their numeric enum value. Values 31, 32, 40
            // and 41 also count as carrying time data; everything else returns false.
            byte value = (byte)type;
            if ((value >= 31 && value <= 32) || (value >= 40 && value <= 41))
            {
                return true;
            }
            return false;
        }
        
        // *** Method: TestCommand
        public void TestCommand()
        {
            // Overwrites every core field with a fixed two-byte command at time 1000, which
            // ToString shows as "A: TwoByte 0xFFA1".
            time = 1000;
            delta = 0;
            b0 = 0xff;
            b1 = 0xA1;
            b2 = 0;
            type = TypeDaliEventType.TwoByte;
            bitSize = 0;
            flag = 0;
            nr = 0;
        }
        
        // *** Method: TestReply
        public void TestReply()
        {
            // Fixed reply at time 1020 with delta 20, the gap to TestCommand's time 1000. ReplyYes
            // is false since b0 is 0xA5, and Reply returns 0xA5.
            time = 1020;
            delta = 20;
            b0 = 0xA5;
            b1 = 0;
            b2 = 0;
            type = TypeDaliEventType.Reply;
            bitSize = 0;
            flag = 0;
            nr = 0;
        }

        
        // ********
        // support

        // *** ToString
        public override string ToString()
        {
            StringBuilder temp = new StringBuilder();


            // *** Medium
            switch (FlagPort)
            {
                case 0:
                    temp.Append("A: ");
                    break;
                case 1:
                    temp.Append("B: ");
                    break;
                case 2:
                    temp.Append("C: ");
                    break;
                case 3:
                    temp.Append("D: ");
                    break;
                default:
                    temp.Append("?: ");
                    break;
            }

            // *** Type
            temp.Append(type.ToString());

            // Only data-carrying types append hex digits; other types print just their enum name.
            switch (type)
            {
                case TypeDaliEventType.OneByte:
                    temp.Append(" 0x");
                    temp.Append(b0.ToString("X2"));
                    break;
                case TypeDaliEventType.TwoByte:
                    temp.Append(" 0x");
                    temp.Append(b0.ToString("X2"));
                    temp.Append(b1.ToString("X2"));
                    break;
                case TypeDaliEventType.ThreeByte:
                    temp.Append(" 0x");
                    temp.Append(b0.ToString("X2"));
                    temp.Append(b1.ToString("X2"));
                    temp.Append(b2.ToString("X2"));
                    break;
                case TypeDaliEventType.Reply:
                    temp.Append(" 0x");
                    temp.Append(b0.ToString("X2"));
                    break;
                case TypeDaliEventType.RS232:
                    temp.Append(" 0x");
                    // RS232 variants show b0 after passing it through Binary.ReverseByte rather
                    // than as stored.
                    byte help = Binary.ReverseByte(b0);
                    temp.Append(help.ToString("X2"));
                    break;
                case TypeDaliEventType.RS232Reply:
                    temp.Append(" 0x");
                    help = Binary.ReverseByte(b0);
                    temp.Append(help.ToString("X2"));
                    break;
                case TypeDaliEventType.RS232Any:
                    temp.Append(" 0x");
                    help = Binary.ReverseByte(b0);
                    temp.Append(help.ToString("X2"));
                    break;
                default:
                    // others
                    break;
            }

            // *** n
            if (nr != 0)
            {
                temp.Append(", n=");
                temp.Append(nr.ToString());
            }

            // return
            return temp.ToString();
        }


        // ***********
        // Serialise

        // *** Eigenschaft: ItemLength
        public static byte ItemLength
        {
            // *** Get
            get
            {
                // 26 = '<' + eight two-digit hex fields (16) + eight hex digits of time + '>'; the
                // closing '>' sits at index 25.
                return 26;
            }
        }

        // *** Eigenschaft: ItemLength2
        public static byte ItemLength2
        {
            // *** Get
            get
            {
                // 38 = 26 plus six two-digit date fields (second, minute, hour, day, month, year);
                // the closing '>' moves to index 37.
                return 38;
            }
        }


        // *** ToStringSerialise
        public string ToStringSerialise()
        {
            // Writes only the core fields, so the result is always ItemLength characters long and
            // is read back by ParseSerialise. ParseSerialise2 rejects it as too short. A time of
            // 1000 appears as 000003E8.
            StringBuilder ret = new StringBuilder("<");
            ret.Append(((byte)(type)).ToString("X2"));
            ret.Append(b0.ToString("X2"));
            ret.Append(b1.ToString("X2"));
            ret.Append(b2.ToString("X2"));
            ret.Append(flag.ToString("X2"));
            ret.Append(nr.ToString("X2"));
            ret.Append(bitSize.ToString("X2"));
            ret.Append(delta.ToString("X2"));
            ret.Append(time.ToString("X8"));
            ret.Append(">");

            // return
            return ret.ToString();
        }

        // *** ParseSerialise
        public static DaliEvent ParseSerialise(string s)
        {
            // check lenth
            if (s.Length < ItemLength)
            {
                // Longer strings are accepted; characters after index 25 are ignored.
                return null;
            }

            // check framing
            if (s[0] != '<' || s[ItemLength - 1] != '>')
            {
                // Both frame characters must sit at their fixed positions, so leading whitespace
                // or a prefix makes parsing fail.
                return null;
            }

            // parse
            DaliEvent item = new DaliEvent();
            // Any parse failure, such as a non-hex digit, returns null rather than a partly filled
            // event.
            try
            {
                string part;

                // type
                part = s.Substring(1, 2);
                // Field offsets follow ToStringSerialise. Type is at 1, b0 through delta take two
                // characters each from 3 to 15, and time takes eight characters at 17.
                byte above = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);
                item.type = ((TypeDaliEventType)above);

                // b0
                part = s.Substring(3, 2);
                item.b0 = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);

                // b1
                part = s.Substring(5, 2);
                item.b1 = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);

                // b2
                part = s.Substring(7, 2);
                item.b2 = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);

                // flag
                part = s.Substring(9, 2);
                item.flag = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);

                // nr
                part = s.Substring(11, 2);
                item.nr = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);

                // bitSize
                part = s.Substring(13, 2);
                item.bitSize = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);

                // delta
                part = s.Substring(15, 2);
                item.delta = byte.Parse(part, System.Globalization.NumberStyles.HexNumber);

                // time
                part = s.Substring(17, 8);
                item.time = UInt32.Parse(part, System.Globalization.NumberStyles.HexNumber);

            }
            catch
            {
                return null;
            }

            // return
            return item;
        }
        
        // *** Parse from Char[]
        public static DaliEvent ParseSerialise(char[] array)
        {
            // check length
            if (array.Length < ItemLength)
            {
                return null;
            }

            // check framing
            if (array[0] != '<' || array[ItemLength - 1] != '>')
            {
                return null;
            }

            // pathes
            DaliEvent item = new DaliEvent();
            // Same layout as the string overload, but each field is read with
            // StringUtil.HexCharArrayToUInt32 and narrowed to byte; any exception it throws
            // returns null.
            try
            {
                UInt32 help;

                // type
                help = StringUtil.HexCharArrayToUInt32(array, 1, 2);
                byte help1 = (byte)help;
                item.type = ((TypeDaliEventType)help1);

                // b0
                help = StringUtil.HexCharArrayToUInt32(array, 3, 2);
                item.b0 = (byte)help;

                // b1
                help = StringUtil.HexCharArrayToUInt32(array, 5, 2);
                item.b1 = (byte)help;

                // b2
                help = StringUtil.HexCharArrayToUInt32(array, 7, 2);
                item.b2 = (byte)help;

                // flag
                help = StringUtil.HexCharArrayToUInt32(array, 9, 2);
                item.flag = (byte)help;

                // nr
                help = StringUtil.HexCharArrayToUInt32(array, 11, 2);
                item.nr = (byte)help;

                // bitSize
                help = StringUtil.HexCharArrayToUInt32(array, 13, 2);
                item.bitSize = (byte)help;
                
                // delta
                help = StringUtil.HexCharArrayToUInt32(array, 15, 2);
                item.delta = (byte)help;

                // time
                help = StringUtil.HexCharArrayToUInt32(array, 17, 8);
                item.time = help;
            }
            catch
            {
                return null;
            }

            // return
            return item;
        }

        // *** Parse from Char[]
        public static DaliEvent ParseSerialise2(char[] array)
        {
            // check length
            if (array.Length < ItemLength2)
            {
                return null;
            }
            
            // check framing
            if (array[0] != '<' || array[ItemLength2 - 1] != '>')
            {
                return null;
            }

            // pathes
            DaliEvent item = new DaliEvent();
            // Fields up to time match ParseSerialise. The six date fields follow in the order
            // second, minute, hour, day, month, year at offsets 25 to 35, two characters each, and
            // EventDateTime later combines them.
            try
            {
                UInt32 help;

                // type
                help = StringUtil.HexCharArrayToUInt32(array, 1, 2);
                byte help1 = (byte)help;
                item.type = ((TypeDaliEventType)help1);

                // b0
                help = StringUtil.HexCharArrayToUInt32(array, 3, 2);
                item.b0 = (byte)help;

                // b1
                help = StringUtil.HexCharArrayToUInt32(array, 5, 2);
                item.b1 = (byte)help;

                // b2
                help = StringUtil.HexCharArrayToUInt32(array, 7, 2);
                item.b2 = (byte)help;

                // flag
                help = StringUtil.HexCharArrayToUInt32(array, 9, 2);
                item.flag = (byte)help;

                // nr
                help = StringUtil.HexCharArrayToUInt32(array, 11, 2);
                item.nr = (byte)help;
                
                // bitSize
                help = StringUtil.HexCharArrayToUInt32(array, 13, 2);
                item.bitSize = (byte)help;

                // delta
                help = StringUtil.HexCharArrayToUInt32(array, 15, 2);
                item.delta = (byte)help;

                // time
                help = StringUtil.HexCharArrayToUInt32(array, 17, 8);
                item.time = help;

                // second
                help = StringUtil.HexCharArrayToUInt32(array, 25, 2);
                item.second = (byte)help;

                // minute
                help = StringUtil.HexCharArrayToUInt32(array, 27, 2);
                item.minute = (byte)help;

                // hour
                help = StringUtil.HexCharArrayToUInt32(array, 29, 2);
                item.hour = (byte)help;

                // day
                help = StringUtil.HexCharArrayToUInt32(array, 31, 2);
                item.day = (byte)help;

                // month
                help = StringUtil.HexCharArrayToUInt32(array, 33, 2);
                item.month = (byte)help;

                // year
                help = StringUtil.HexCharArrayToUInt32(array, 35, 2);
                item.year = (byte)help;

            }
            catch
            {
                return null;
            }

            // return
            return item;
        }

        // *** GetZeitString
        public string GetZeitString()
        {
            string ret;

            // Splits time, taken as milliseconds, into hours, minutes and seconds with three
            // decimals, dropping leading zero parts. Example: 3723500 gives 3723.5 s, hours 1,
            // minutes 2, remainder 3.5, printed "1:02:03.500". 65000 prints "1:05.000" and 5250
            // prints "5.250". The decimal separator follows the current culture.
            decimal source = time / 1000.0m;

            int hours = (int)(source / 3600m);
            source = source % 3600;

            int minutes = (int)(source / 60m);
            source = source % 60;

            if (hours > 0)
            {
                ret = (hours.ToString() + ":" + minutes.ToString("00") + ":" + source.ToString("00.000"));
            }
            else if (minutes > 0)
            {
                ret = minutes.ToString("0") + ":" + source.ToString("00.000");
            }
            else
            {
                ret = (source.ToString("0.000"));
            }


            return ret;
        }


        
        // *******
        // Binary

        /// <summary>
        ///  FromUsbBinary(data, 0), aktuelle Arrayposition == expectedtype
        /// </summary>
        // *** FromUsbBinary
        public void FromUsbBinary(byte[] data, byte offset)
        {
            // Record layout: type, b0, b1, b2, flag, nr, bitSize, delta, then time as four
            // little-endian bytes at offset+8 to offset+11. The array must hold at least offset+12
            // bytes.
            try
            {
                // If reading the type byte throws, type falls back to Nothing.
                type = (TypeDaliEventType)data[offset];
            }
            catch
            {
                type = TypeDaliEventType.Nothing;
            }

            // Genauer : erstes Byte
            b0 = data[offset + 1];
            // zweites Byte
            b1 = data[offset + 2];
            // drittes Byte
            b2 = data[offset + 3];
            // Flag Byte
            flag = data[offset + 4];
            // Nummer Byte
            nr = data[offset + 5];
            // Bitgroesse
            bitSize = data[offset + 6];
            // Ankunfszeit
            delta = data[offset + 7];
            // Erstes Zeit Byte
            time = data[offset + 8];
            // zweites Zeit Byte
            time += ((UInt32)data[offset + 9]) << 8;
            // drittes Zeit Byte
            time += ((UInt32)data[offset + 10]) << 16;
            // viertes Zeit Byte
            time += ((UInt32)data[offset + 11]) << 24;
        }


        /// <summary>
        ///  ToBinary(data, 0), erstes arrayfeld
        /// </summary>
        // *** ToBinary
        public bool ToBinary(byte[] data, byte offset)
        {
            // Ueberpruefung der Parameter
            if (data != null && data.Length >= (12 + offset))
            {
                // Uebernahme des Event-Typs
                data[offset] = (byte)type;
                // Erstes Byte
                data[1 + offset] = b0;
                // zweites Byte
                data[2 + offset] = b1;
                // drittes Byte
                data[3 + offset] = b2;
                // Flags
                data[4 + offset] = flag;
                // Index
                data[5 + offset] = nr;
                // Groesse
                data[6 + offset] = bitSize;
                // Verspaetung
                data[7 + offset] = delta;

                // Erstes Zeitbyte
                data[8 + offset] = (byte)(0xFF & time);
                // zweites Zeitbyte
                data[9 + offset] = (byte)((0xFF00 & time) >> 8);
                // Drittes Zeitbyte
                data[10 + offset] = (byte)((0xFF0000 & time) >> 16);
                // Viertes Zeitbyte
                data[11 + offset] = (byte)((0xFF000000 & time) >> 24);
                // True means all 12 bytes were written. False means data was null or shorter than
                // offset + 12, and nothing was written. Time 0x12345678 is written as 78 56 34 12.
                return true;
            }
            else
            {
                return false;
            }
        }

        // *** Reply JA ?
        public bool ReplyYes
        {
            get
            {
                // Yes means a Reply whose value byte is 0xFF; timeouts and errors read as false.
                if (type == TypeDaliEventType.Reply && b0 == 0xff)
                {
                    return true;
                }
                return false;
            }
            set
            {
                // soll ein ja gesetzt werden
                if (value)
                {
                    // A second positive reply on an event that already holds one marks it
                    // ReplyError and keeps the old b0. Setting false always makes it ReplyTimeOut
                    // without touching b0.
                    if (type == TypeDaliEventType.Reply)
                    {
                        // dann haben wir bereits einen richtigen Reply
                        type = TypeDaliEventType.ReplyError;
                    }
                    else
                    {
                        // ansonsten wird der reply erst angelegt
                        b0 = 0xff;
                        type = TypeDaliEventType.Reply;
                    }
                }
                else 
                {
                    // reply timetout anlegen
                    type = TypeDaliEventType.ReplyTimeOut;
                }
            }
        }

        // *** Reply
        public byte Reply
        {
            get
            {
                // Returns 0 for every non-Reply type, so a timeout cannot be told from a zero
                // reply by this value alone.
                if (type == TypeDaliEventType.Reply)
                {
                    return b0;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Assigning to an event that is already a Reply turns it into ReplyError instead
                // of storing the new value.
                if (type == TypeDaliEventType.Reply)
                {
                    // dann hatten wir bereits einen Reply
                    type = TypeDaliEventType.ReplyError;
                }
                else
                {
                    // reply zuweisen
                    b0 = value;
                    type = TypeDaliEventType.Reply;
                }
            }
        }

        // *** Gibt es eine positive Query-Antwort
        public static bool QueryReplyYes(bool replyTimeout, bool replyError, byte reply)
        {
            // Error with timeout gives false and error alone gives true. Without an error, only an
            // on-time 0xFF reply gives true.
            if (replyError)
            {
                if (replyTimeout)
                {
                    return false;
                }
                return true;
            }
            else if (!replyTimeout && reply == 0xff)
            {
                return true;
            }
            return false;
        }
    }
}
