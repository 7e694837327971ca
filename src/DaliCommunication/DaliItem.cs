/*
 * Holds one decoded entry of a DALI bus trace and turns it into display text, a fixed-width hex
 * record and back again. An entry is built from a raw DaliEvent: the frame bytes are copied and
 * the event type is mapped to a group and an item type. A reply event is joined to its command
 * through CreateReplyDaliItem, which copies the command's decoding. DailAnalyse must then run to
 * fill cmdNr, the address fields, channel and descriptionItem from the bytes, using one of several
 * address and command tables chosen by frame type and mode. GetDataItemStringObject reads those
 * fields for each display column in the static catalogue and colours each text by group, while
 * ToStringSerialise, ItemLength and ParseSerialise share one field order and width scheme.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Common;

namespace DaliCommunication
{
    /// <summary>
    /// Fields are public and are written directly by the constructors, the decoders below and
    /// ParseSerialise. The display code reads them without checking that decoding has run, so
    /// columns show defaults (cmdNr Nothing, descriptionItem null) until DailAnalyse is called.
    /// </summary>
    public class DaliItem : Element
    {
        /// <summary>
        /// Sequence number for the number column, where 0 yields no text. Neither constructor sets
        /// it; it round-trips through the serialised record.
        /// </summary>
        public uint                     number;
        /// <summary>
        /// Raw event time copied from the DaliEvent. EventTimeUtil formats it for TimeString and
        /// the eventTime column, and it is written as eight hex digits when serialised.
        /// </summary>
        public uint                     time;                           // Zeit ist die Absolute Zeit.
        /// <summary>
        /// Also drives the priority column. The values 0 and 255 produce no settling-time text, so
        /// they act as markers for no value.
        /// </summary>
        public byte                     delta;                          // Settling Time (Te)
        /// <summary>
        /// Port index from the event flags. 0 to 3 are shown as A to D and any other value as '?'.
        /// </summary>
        public byte                     port;
        /// <summary>
        /// Starts as Unknown. The event constructor overwrites it, and DailGetCmdNr can move a
        /// ThreeByte command to Signal. Most column cases and the colour of each text switch on
        /// this value first.
        /// </summary>
        public TypDaliItemGroup         group = TypDaliItemGroup.Unknown;
        /// <summary>
        /// The serialised form keeps only the low byte of this enum value, because ParseSerialise
        /// casts through byte.
        /// </summary>
        public TypDaliItemTyp           type;                           // Event.type

        /// <summary>
        /// Raw frame bytes b0, b1 and b2, in that order. For trace, KNX and UDP entries they carry
        /// numbers that the description column rebuilds as highByte&lt;&lt;8 + lowByte. For the
        /// RS232 kinds, highByte holds the result of Binary.ReverseByte instead of b0.
        /// </summary>
        public byte                     highByte;
        public byte                     lowByte;
        public byte                     thirdByte;
        /// <summary>
        /// Set only for Syrovio events whose third byte is nonzero. It selects the vendor tables in
        /// DaliInterpreterSyrovio and the '+1' suffix in the data column.
        /// </summary>
        public bool                     vendorBit;
        /// <summary>
        /// Answer byte of a reply item, filled by CreateReplyDaliItem from the reply event's first
        /// byte. It stays 0 for timeouts and errors.
        /// </summary>
        public byte                     reply;
        /// <summary>
        /// Timeout and error flags of a reply item. When both are set, ReplyType reports Timeout,
        /// but the type and data columns test replyError first and show the error.
        /// </summary>
        public bool                     replyTimeout;
        public bool                     replyError;
        /// <summary>
        /// Count of valid frame bits; the constructor right-aligns data by it. For trace, KNX and
        /// UDP entries the same byte serves as the high byte of a signed 16-bit value.
        /// </summary>
        public byte                     bitSize;
        /// <summary>
        /// The three frame bytes joined high to low, then shifted right by 24 - bitSize when
        /// bitSize is below 24. The RS232 kinds replace this with their single reversed byte.
        /// </summary>
        public uint                     data;
        public bool                     stopBit;                        // Event.FlagStopBit
        public bool                     self;                           // Event.FlagSelf
        /// <summary>
        /// Compared only against its default value when choosing the colour of twice-sent commands.
        /// ParseSerialise restores it from the record.
        /// </summary>
        public TypeTwice                twice;
        public bool                     trigger = false;
        /// <summary>
        /// DailGetCmdNr first sets this to Error, so a frame that no table matches keeps Error
        /// rather than the field default Nothing. Together with cmdDeviceType it keys the
        /// description lookup.
        /// </summary>
        public TypeCmdNr                cmdNr = TypeCmdNr.Nothing;
        /// <summary>
        /// Address kind read from highByte by one of the SetCmdAdressTyp methods. DailGetCmdNr
        /// presets All, and those methods leave the preset in place when no rule matches.
        /// </summary>
        public TypCmdAdress             cmdAdressTyp;
        /// <summary>
        /// Zero-based short address or group number, or the address field of an IEC event scheme.
        /// Address and group texts add 1 to it when StartWithOne is on.
        /// </summary>
        public byte                     cmdAdressValue;
        /// <summary>
        /// Second address field of IEC event messages, taken from bits 6 to 2 of lowByte and forced
        /// to 0 for power notifications. It is not part of the serialised record.
        /// </summary>
        public byte                     cmdInstanceAdressValue;
        /// <summary>
        /// Command parameter. It is usually one byte, but it holds ten bits for IEC coupler signals
        /// and sixteen bits for the 0xC7 and 0xC9 special commands.
        /// </summary>
        public ushort                   cmdValue;
        /// <summary>
        /// Passed with cmdNr to DaliItemDescriptionCenter.GetDescription. The decoders never set
        /// it, so it keeps the value from construction, CreateReplyDaliItem or ParseSerialise.
        /// </summary>
        public byte                     cmdDeviceType;
        /// <summary>
        /// Null until DailAnalyse runs or when the lookup finds nothing. In that case IsQuery,
        /// IsTwice and QueryNeedsAnswer return false, and the command, value and deviceType columns
        /// and the Command and Reply description cases stay empty.
        /// </summary>
        public DaliItemDescriptionItem  descriptionItem = null;
        /// <summary>
        /// 255 means no channel, and outside IEC mode the channel column then shows nothing; 0 is
        /// shown as 'Master'. The decoders set it from lowByte or thirdByte depending on the frame.
        /// </summary>
        public byte                     channel = 255;
        /// <summary>
        /// DateTime.MinValue means unset. The column then stays empty, and the 16-digit timestamp
        /// is left out of the serialised record.
        /// </summary>
        public DateTime                 absoluteTime;

        /// <summary>
        /// How the instance byte of an IEC input-device frame was read. It stays Reserved until
        /// DailGetCmdNr sets it, and it selects both the channel column text and the command offset
        /// in DaliInterpreterThreeByteIecInputDevice_ThirdByteInstanz.
        /// </summary>
        public TypeInstanceByte         typeInstanceByte = TypeInstanceByte.Reserved;

        /// <summary>
        /// Cached record length computed once by ItemLength; 0 means not yet computed.
        /// </summary>
        private static int              length = 0;
        private static decimal          version = (decimal) 1.0;

        /// <summary>
        /// Copied from the DailAnalyse argument. It selects the IEC priority table and makes the
        /// channel column show '.' for items that are neither IEC input commands nor IEC coupler
        /// signals.
        /// </summary>
        private bool                    iecInputDeviceMode = false ;

        /// <summary>
        /// Sets the element names used by the Element base. ParseSerialise and CreateReplyDaliItem
        /// start from this constructor and fill the fields afterwards.
        /// </summary>
        public DaliItem()
        {
            xmlName = "DaliItem";
            name    = "DaliItem";
            trigger = false;
            channel = 255;
        }

        /// <summary>
        /// Builds an entry from a raw bus event. group starts as Command, and the switch changes it
        /// for every event type except TwoByte, Syrovio and ThreeByte. Command decoding is not done
        /// here; DailAnalyse does that later.
        /// </summary>
        public DaliItem(DaliEvent daliEvent)
        {
            trigger = false;
            channel = 255;

            time        = daliEvent.time;
            delta       = daliEvent.delta;
            port        = daliEvent.FlagPort;
            group       = TypDaliItemGroup.Command;
            highByte    = daliEvent.b0;
            lowByte     = daliEvent.b1;
            thirdByte   = daliEvent.b2;
            bitSize     = daliEvent.bitSize;
            // The three bytes are formatted as six hex digits and parsed back, which gives (b0 <<
            // 16) | (b1 << 8) | b2. Example: b0 0xFF, b1 0x05 and b2 0x00 give 0xFF0500.
            data        = UInt32.Parse(highByte.ToString("X2") + lowByte.ToString("X2") + thirdByte.ToString("X2"), NumberStyles.HexNumber);
            // A 16-bit frame is shifted right by 8, so the example above becomes 0xFF05, and
            // bitSize 8 keeps only b0. A bitSize of 24 or more leaves the value unshifted.
            if (bitSize < 24)		    // nur im Bitoperation-Bereich das betrachten
            {
                data >>= (24 - bitSize);
            }

            stopBit     = daliEvent.FlagStopBit;
            self        = daliEvent.FlagSelf;

            switch (daliEvent.type)
            {
                // One-byte events are not decoded as commands. Their group becomes Unknown, so the
                // data and description columns show raw hex and the bit size.
                case TypeDaliEventType.OneByte:
                    type = TypDaliItemTyp.OneByte;
                    group = TypDaliItemGroup.Unknown;
                    break;
                case TypeDaliEventType.TwoByte:
                    type = TypDaliItemTyp.TwoByte;
                    break;
                case TypeDaliEventType.Syrovio:
                    // Any nonzero third byte sets the vendor bit. The data column then shows "+1",
                    // and DaliInterpreterSyrovio uses the vendor tables.
                    if (daliEvent.b2 != 0) vendorBit = true;
                    type = TypDaliItemTyp.Syrovio;
                    break;
                case TypeDaliEventType.ThreeByte:
                    lowByte = daliEvent.b1;
                    thirdByte = daliEvent.b2;
                    type = TypDaliItemTyp.ThreeByte;
                    break;
                // The updater kinds replace highByte and data with Binary.ReverseByte of b0 and
                // move the entry to the Updater group. The data column shows that group as two hex
                // digits.
                case TypeDaliEventType.RS232:
                    highByte = Binary.ReverseByte(daliEvent.b0);
                    data = highByte;
                    group = TypDaliItemGroup.Updater;
                    type = TypDaliItemTyp.RS232;
                    break;
                case TypeDaliEventType.RS232Reply:
                    highByte = Binary.ReverseByte(daliEvent.b0);
                    data = highByte;
                    group = TypDaliItemGroup.Updater;
                    type = TypDaliItemTyp.RS232Reply;
                    break;
                // A timeout carries no byte, so highByte and data keep the values computed above,
                // and the data column shows '-'.
                case TypeDaliEventType.RS232TimeOut:
                    group = TypDaliItemGroup.Updater;
                    type = TypDaliItemTyp.RS232TimeOut;
                    break;
                case TypeDaliEventType.RS232Any:
                    highByte = Binary.ReverseByte(daliEvent.b0);
                    data = highByte;
                    group = TypDaliItemGroup.Updater;
                    type = TypDaliItemTyp.RS232Any;
                    break;
                // Error events go to the Unknown group, so the description column shows their bit
                // size and data.
                case TypeDaliEventType.Error : 
                    group = TypDaliItemGroup.Unknown;
                    type = TypDaliItemTyp.Error;
                    break;
                // Power, supply, timer, spy, port, voltage and identity events all go to the
                // System group, whose description column is the type name itself.
                case TypeDaliEventType.PowerOn:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.PowerOn;
                    break;
                case TypeDaliEventType.PowerOff:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.PowerOff;
                    break;
                case TypeDaliEventType.SystemFailure:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SystemFailure;
                    break;
                case TypeDaliEventType.SupplyOff:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyOff;
                    break;
                case TypeDaliEventType.SupplyOn:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyOn;
                    break;
                case TypeDaliEventType.SupplyGoOn:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyGoOn;
                    break;
                case TypeDaliEventType.SupplyOnLow:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyOnLow;
                    break;
                case TypeDaliEventType.SupplyShortCircuit:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyShortCircuit;
                    break;
                case TypeDaliEventType.SupplyOverload:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyOverload;
                    break;
                case TypeDaliEventType.SupplyExternalVoltage:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyExternalVoltage;
                    break;
                case TypeDaliEventType.SupplyOvervoltage:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyOvervoltage;
                    break;
                case TypeDaliEventType.SupplyUnknown:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SupplyUnknown;
                    break;
                case TypeDaliEventType.ResetTimer:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.ResetTimer;
                    break;
                case TypeDaliEventType.SpyOn:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SpyOn;
                    break;
                case TypeDaliEventType.SpyOff:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.SpyOff;
                    break;
                case TypeDaliEventType.NoPort:
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.NoPort;
                    break;
                case TypeDaliEventType.OverVoltage:         // vorher 22
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.OverVoltage;
                    break;
                case TypeDaliEventType.NoOverVoltage:       // vorher 23
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.NoOverVoltage;
                    break;
                case TypeDaliEventType.Version:             // Seltsamerweise stecken die Informationen in den Zeiten
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.Version;
                    break;
                case TypeDaliEventType.Serial:              // Seltsamerweise stecken die Informationen in den Zeiten
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.Serial;
                    break;
                case TypeDaliEventType.Feature:             // Seltsamerweise stecken die Informationen in den Zeiten
                    group = TypDaliItemGroup.System;
                    type = TypDaliItemTyp.Feature;
                    break;
                // Trace events use the BRALATIX group. The description column reads their number
                // from highByte and lowByte and their value from bitSize and thirdByte.
                case TypeDaliEventType.TraceNumber :
                    group = TypDaliItemGroup.BRALATIX;
                    type = TypDaliItemTyp.TraceNumber;
                    break;
                case TypeDaliEventType.TraceVariable :
                    group = TypDaliItemGroup.BRALATIX;
                    type = TypDaliItemTyp.TraceVariable;
                    break;
                case TypeDaliEventType.SignalUdp :
                    group = TypDaliItemGroup.BRALATIX;
                    type = TypDaliItemTyp.SignalUdp;
                    break;
                // Connect and disconnect are shown by name. Send and receive are shown as channel
                // highByte<<8 + lowByte with a signed value built from bitSize and thirdByte.
                case TypeDaliEventType.KnxConnect :
                    group = TypDaliItemGroup.Knx;
                    type = TypDaliItemTyp.KnxConnect;
                    break;
                case TypeDaliEventType.KnxDisconnect :
                    group = TypDaliItemGroup.Knx;
                    type = TypDaliItemTyp.KnxDisconnect;
                    break;
                case TypeDaliEventType.KnxSend :
                    group = TypDaliItemGroup.Knx;
                    type = TypDaliItemTyp.KnxSend;
                    break;
                case TypeDaliEventType.KnxReceive :
                    group = TypDaliItemGroup.Knx;
                    type = TypDaliItemTyp.KnxReceive;
                    break;
                // UDP signals form a group of their own but share the colour of the KNX group.
                case TypeDaliEventType.UdpReceiveSignal:
                    group = TypDaliItemGroup.Udp;
                    type = TypDaliItemTyp.UdpReceiveSignal;
                    break;
                case TypeDaliEventType.Unknown:
                    group = TypDaliItemGroup.Unknown;
                    type = TypDaliItemTyp.Unknown;
                    break;
                // Reply, ReplyTimeOut and ReplyError are not listed, so a reply event passed to
                // this constructor ends up as UnknownCommand. CreateReplyDaliItem is where those
                // kinds are read.
                default :
                    group = TypDaliItemGroup.UnknownCommand;
                    type = TypDaliItemTyp.UnknownCommand;
                    break;
            }
        }

        /// <summary>
        /// Builds the Reply entry for the command this item holds. The command's bytes, decoded
        /// fields, description and channel are copied, so reply columns can use the command's reply
        /// format; time, delta and port come from the reply event. number, absoluteTime, data,
        /// twice, cmdInstanceAdressValue and typeInstanceByte remain at their defaults.
        /// </summary>
        public DaliItem CreateReplyDaliItem(DaliEvent daliEvent)
        {
            DaliItem newItem = new DaliItem();

            newItem.group = TypDaliItemGroup.Reply;
            newItem.self = this.self;
            newItem.highByte = this.highByte ;
            newItem.thirdByte = this.thirdByte;
            newItem.lowByte = this.lowByte;
            newItem.vendorBit = this.vendorBit;

            newItem.type = this.type;
            newItem.bitSize = this.bitSize;

            newItem.cmdNr = this.cmdNr;
            newItem.cmdAdressTyp = this.cmdAdressTyp;
            newItem.cmdAdressValue = this.cmdAdressValue;
            newItem.cmdValue = this.cmdValue;
            newItem.cmdDeviceType = this.cmdDeviceType;

            newItem.descriptionItem = this.descriptionItem ;

            newItem.channel = this.channel;

            newItem.time = daliEvent.time;
            newItem.delta = daliEvent.delta;
            newItem.port = daliEvent.FlagPort;

            // OneByte and Reply events store b0 as the answer, while the timeout and error kinds
            // only set a flag and leave reply at 0. Any other event type sets neither, so the item
            // reads as a valid reply of 0.
            switch (daliEvent.type)
            {
                case TypeDaliEventType.OneByte :
                    newItem.reply = daliEvent.b0;
                    break;
                case TypeDaliEventType.Reply :
                    newItem.reply = daliEvent.b0;
                    break;
                case TypeDaliEventType.ReplyTimeOut :
                    newItem.replyTimeout = true;
                    break;
                case TypeDaliEventType.ReplyError :
                    newItem.replyError = true;
                    break;
                // An Error event arriving as a reply counts as a reply error, so the type column
                // shows 'Reply-Error' and YesNo replies read 'Maybe'.
                case TypeDaliEventType.Error :
                    newItem.replyError = true;
                    break;
            }
            return newItem;
        } 

        // Real ist ein Kommando aus der DALI-Tabelle oder eine Antwort ohne Timeout
        public bool Real
        {
            get
            {
                // Every Command item counts, whatever its decoding. Every other group, System and
                // Unknown included, counts unless replyTimeout is set.
                if (this.group == TypDaliItemGroup.Command)
                {
                    return true;
                }
                else
                {
                    if (this.replyTimeout == false)  return true;

                    return false;
                }
            }
        }


        /// <summary>
        /// Timeout is checked after error, so an item with both flags reports Timeout. An item with
        /// neither flag reports Value, even when it is not a reply.
        /// </summary>
        public TypeReply ReplyType
        {
            get
            {
                TypeReply replyType = TypeReply.Value;
                if (this.replyError == true) replyType = TypeReply.Invalid;
                if (this.replyTimeout == true) replyType = TypeReply.Timeout;
                return replyType;
            }
        }



        // Ist ein Reply oder eine Query OK
        public bool ReplyExistOk
        {
            // Returns false as soon as either flag is set. An item that was never a reply also
            // returns true.
            get
            {
                // keine Antwort, Fehler 
                if ((this.replyTimeout == true) || (this.replyError == true)) return false;

                return true;
            }
        }

        /// <summary>
        /// Read from the description's command mode, so it stays false until descriptionItem is set
        /// by DailAnalyse or copied by CreateReplyDaliItem. TwiceQuery counts as both a query and a
        /// twice command.
        /// </summary>
        public bool IsQuery
        {
            get
            {
                if (descriptionItem == null) return false;
                
                if ((descriptionItem.typeCmdMode == TypeCmdMode.Query) || (descriptionItem.typeCmdMode == TypeCmdMode.TwiceQuery))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Twice and TwiceQuery both count. GetDataItemStringObject uses it to choose the colour of
        /// command texts.
        /// </summary>
        public bool IsTwice
        {
            get
            {
                if (descriptionItem == null) return false;
                if ((descriptionItem.typeCmdMode == TypeCmdMode.Twice) || (descriptionItem.typeCmdMode == TypeCmdMode.TwiceQuery))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Hides only one case: a reply that timed out after a command that is not a query.
        /// Timed-out replies to queries stay visible, and so does every other item, reply errors
        /// included.
        /// </summary>
        public bool IsShowAble
        {
            get
            {
                if (this.group == TypDaliItemGroup.Reply)
                {
                    if (this.replyTimeout == true)
                    {
                        if (IsQuery == false)
                        {
                            return false;
                        }                        
                    }
                }

                return true;
            }
        }

        // True wenn nach der Querry eine Antwort erwartet wird.
        // Null wird keine Antwort erwarten
        public bool QueryNeedsAnswer
        {
            get
            {
                if (descriptionItem == null) return false;
                return descriptionItem.queryAnswerExpected;
            }
        }

        /// <summary>
        /// The owning DaliItemContainer is found by XML name through the Element tree. Its unit's
        /// option wins, and the global Options value is used only when there is no container or no
        /// unit. The lookup repeats on every read, and the display code reads it for each address,
        /// group, scene index and address-format value it shows.
        /// </summary>
        public bool StartWithOne
        {
            get
            {
                DaliItemContainer daliContainer = UserGetElementByXmlName("DaliItemContainer") as DaliItemContainer;
                if (daliContainer != null)
                {
                    DaliUnit_Base daliUnit = daliContainer.DaliUnit;
                    if (daliUnit != null)
                    {
                        return daliUnit.optionData.GetOptionBool("startWithOne");
                    }
                }

                return (Options.PropOptionData.GetOptionBool("startWithOne"));
            }
        }

        /// <summary>
        /// Static format version; it is not written into the serialised record.
        /// </summary>
        public static decimal Version
        {
            get
            {
                return version;
            }
        }

        /// <summary>
        /// Same text as the eventTime column, but without the exception for Version, Serial and
        /// Feature items.
        /// </summary>
        public string TimeString
        {
            get
            {
                return EventTimeUtil.TimeToString(time);
            }
        }

        /// <summary>
        /// Shared column catalogue built lazily by InitClass. Each name in it must match a case
        /// label in GetDataItemStringObject, or that column stays empty.
        /// </summary>
        public static DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Builds the list only while dataItemList is null, so repeat calls change nothing. The
        /// list order is the order FillDataItemDiscriptorListStatic copies when onlyDefault is
        /// false.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                // The first argument is the column key that GetDataItemStringObject switches on.
                // The number column alone passes null as the second argument.
                dataItemList.list.Add( new DataItemDiscriptor( "number" , null , TypeSortBy.Number , 50 ) ) ;
                dataItemList.list.Add(new DataItemDiscriptor("absoluteTime", "IDS_AbsoluteTime" , TypeSortBy.Time, 150));
                dataItemList.list.Add( new DataItemDiscriptor( "eventTime" , "IDS_EventTime" , TypeSortBy.Time , 80 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "settlingTimeTe" , "IDS_SettlingTimeTe" , TypeSortBy.Number , 80 ) ) ;
                dataItemList.list.Add(new DataItemDiscriptor("settlingTime", "IDS_SettlingTime", TypeSortBy.Number, 80));
                dataItemList.list.Add(new DataItemDiscriptor("priority", "IDS_Priority", TypeSortBy.Number, 60));

                dataItemList.list.Add(new DataItemDiscriptor("port", "IDS_Port", TypeSortBy.Text, 50));        // Event.FlagPort
                dataItemList.list.Add( new DataItemDiscriptor( "addressType"  , "IDS_AddressType" , TypeSortBy.NumberInText , 100 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "channel"  , "IDS_Channel" , TypeSortBy.Number , 60 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "type"         , "IDS_Type" , TypeSortBy.Text , 100 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "data"         , "IDS_Data" , TypeSortBy.NumberInText , 75 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "command"      , "IDS_Command" , TypeSortBy.NumberInText , 80 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "description"  , "IDS_Description" , TypeSortBy.Text , 200 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "value"        , "IDS_Value" , TypeSortBy.NumberInText , 150 ) ) ;
                dataItemList.list.Add( new DataItemDiscriptor( "deviceType"  , "IDS_DeviceType" , TypeSortBy.Number , 100 ) ) ;
                // flagSelf is given the literal 'Self' rather than an IDS_ key; the warning at its
                // case label ties the two together.
                dataItemList.list.Add( new DataItemDiscriptor( "flagSelf"    , "Self" , TypeSortBy.Number , 100 ) ) ;
            }

        }

        /// <summary>
        /// Fills list with either a fixed default set or the whole catalogue. The default set is
        /// every column except settlingTime, in catalogue order, so the millisecond settling time
        /// appears only when onlyDefault is false.
        /// </summary>
        public static void FillDataItemDiscriptorListStatic(DataItemDiscriptorList list, bool onlyDefault )
        {
            InitClass();

            if (onlyDefault)
            {
                list.AddItem(dataItemList.GetDataItemByName("number"));
                list.AddItem(dataItemList.GetDataItemByName("absoluteTime"));
                list.AddItem(dataItemList.GetDataItemByName("eventTime"));
                list.AddItem(dataItemList.GetDataItemByName("settlingTimeTe"));
                list.AddItem(dataItemList.GetDataItemByName("priority"));
                list.AddItem(dataItemList.GetDataItemByName("port"));
                list.AddItem(dataItemList.GetDataItemByName("addressType"));
                list.AddItem(dataItemList.GetDataItemByName("channel"));
                list.AddItem(dataItemList.GetDataItemByName("type"));
                list.AddItem(dataItemList.GetDataItemByName("data"));
                list.AddItem(dataItemList.GetDataItemByName("command"));
                list.AddItem(dataItemList.GetDataItemByName("description"));
                list.AddItem(dataItemList.GetDataItemByName("value"));
                list.AddItem(dataItemList.GetDataItemByName("deviceType"));
                list.AddItem(dataItemList.GetDataItemByName("flagSelf"));
            }
            else
            {
                list.AddList(dataItemList);
            }
        }

        /// <summary>
        /// deep and deepMax are not used; every item exposes the same static columns.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            FillDataItemDiscriptorListStatic(list, onlyDefault);
        }

        // Achtung return kann auch null sein
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // Each case builds at most one text, and none of them sets its status. The block after
            // the switch then sets the colour status of any non-null text from the group.
            StringObject so = null;

            switch (discriptor.Name)
            {
                // Only self-sent frames get an 'x'; other frames yield null rather than empty
                // text.
                case "flagSelf" :        // Warning : unbedingt den Namen ändern wenn -- Self -- Attribut geändert wird
                    if (this.self == true) so = new StringObject("x");
                    break;

                case "number":
                    // Number 0 is treated as unnumbered and yields no text.
                    if (number != 0) so = new StringObject(number.ToString());
                    break;

                case "absoluteTime":
                    if (absoluteTime != DateTime.MinValue)
                    {
                        // Short date in the current culture followed by the long time pattern 'T'.
                        string s = absoluteTime.ToShortDateString() + " / " + absoluteTime.ToString("T");
                        so = new StringObject(s);
                    }
                    break;

                case "eventTime":
                    // Version, Serial and Feature events get no time text, because their payload
                    // sits in the time field (see the comments at their constructor cases).
                    if ((type != TypDaliItemTyp.Version) && (type != TypDaliItemTyp.Serial) && (type != TypDaliItemTyp.Feature))
                    {
                        string s = EventTimeUtil.TimeToString(time);
                        so = new StringObject(s);
                    }
                    break;

                case "settlingTime":
                    // 0 and 255 are skipped; any other delta is scaled by 0.416 and rounded to one
                    // decimal. Example: delta 40 gives 16.64, shown as '16.6 ms'.
                    if ((delta < 255) && (delta != 0))
                    {
                        double dSt = Math.Round( (delta * 0.416) , 1) ;  // 1186us entspricht 2,85 Te
                        so = new StringObject(dSt.ToString() + " ms");
                    }
                    break;

                case "settlingTimeTe":
                    // The same 0 and 255 exclusion applies here; the raw delta is shown with the
                    // unit Te, for example '40 Te'.
                    if ((delta < 255) && (delta != 0)) so = new StringObject(delta.ToString() + " Te");
                    break;

                case "priority":
                    // Priority is read from delta only for Command and Signal items. Each range
                    // test breaks out of the column switch as soon as so is set.
                    if ((group == TypDaliItemGroup.Command) || (group == TypDaliItemGroup.Signal))
                    {
                        if (iecInputDeviceMode == false)
                        {
                            // In the normal table, values below 29 read '< 1' and 29 to 47 map to
                            // 1 to 5. The values 39 and 43 sit between two ranges and show both
                            // levels; for example, delta 39 gives '3 or 4'. Values of 48 and above
                            // yield no text.
                            if (delta < 29) { so = new StringObject("< 1"); break; }
                            if ((delta >= 29) && (delta <= 32)) { so = new StringObject("1"); break; }
                            if ((delta >= 33) && (delta <= 35)) { so = new StringObject("2"); break; }
                            if ((delta >= 36) && (delta <= 38)) { so = new StringObject("3"); break; }
                            if (delta == 39) { so = new StringObject("3 or 4"); break; }
                            if ((delta >= 40) && (delta <= 42)) { so = new StringObject("4"); break; }
                            if (delta == 43) { so = new StringObject("4 or 5"); break; }
                            if ((delta >= 44) && (delta <= 47)) { so = new StringObject("5"); break; }
                        }
                        else
                        {
                            // The IEC table uses shifted, contiguous ranges: 32 to 51 map to 1 to
                            // 5, each with an '(IEC)' suffix. Delta 39 gives '3 (IEC)' here, and
                            // 52 and above yields no text.
                            if (delta < 32) { so = new StringObject("< 1" + " (IEC)"); break; }
                            if ((delta >= 32) && (delta <= 35)) { so = new StringObject("1" + " (IEC)"); break; }
                            if ((delta >= 36) && (delta <= 38)) { so = new StringObject("2" + " (IEC)"); break; }
                            if ((delta >= 39) && (delta <= 42)) { so = new StringObject("3" + " (IEC)"); break; }
                            if ((delta >= 43) && (delta <= 46)) { so = new StringObject("4" + " (IEC)"); break; }
                            if ((delta >= 47) && (delta <= 51)) { so = new StringObject("5" + " (IEC)"); break; }
                        }
                    }
                        
                    break;

                case "port":
                    switch (port)
                    {
                        case 0: so = new StringObject("A"); break;
                        case 1: so = new StringObject("B"); break;
                        case 2: so = new StringObject("C"); break;
                        case 3: so = new StringObject("D"); break;
                        default: so = new StringObject("?"); break;
                    }
                    break;

                case "addressType" :
                    // Only Command and Signal items get an address text; Reply, System and all
                    // other groups return null.
                    switch (group)
                    {
                        case TypDaliItemGroup.Command :
                            switch (cmdAdressTyp)
                            {
                                case TypCmdAdress.Broadcast :
                                    so = new StringObject("Broadcast"); break;
                                case TypCmdAdress.BroadcastUnadressed :
                                    so = new StringObject("Broadcast Unadressed"); break;
                                // cmdAdressValue is zero-based, so the shown number is one higher
                                // when StartWithOne is on. Example: highByte 0x0B decodes to
                                // address 5 and is shown as 'Address = 6'.
                                case TypCmdAdress.Address :
                                    if (StartWithOne == true)
                                        so = new StringObject("Address = " + (cmdAdressValue + 1).ToString()); 
                                    else
                                        so = new StringObject("Address = " + cmdAdressValue.ToString()) ; 
                                   break;
                                case TypCmdAdress.Group :
                                    // In a three-byte frame the group address field is labelled
                                    // 'Type'. Its number is shifted the same way as an address.
                                    string sGroup;
                                    if (type == TypDaliItemTyp.ThreeByte)
                                        sGroup = "Type";
                                    else
                                        sGroup = "Group";

                                    if (StartWithOne == true)
                                        so = new StringObject(sGroup + " = " + (cmdAdressValue + 1).ToString()); 
                                    else
                                        so = new StringObject(sGroup + " = "+cmdAdressValue.ToString()) ; 
                                    break;
                                // All marks special commands whose first byte is not an address,
                                // so no number is shown.
                                case TypCmdAdress.All:
                                    so = new StringObject("All"); break;
                            }
                            break;

                        case TypDaliItemGroup.Signal :
                            // IEC coupler signals use the event address schemes set by
                            // SetCmdAdressTypIecInputDevice. Both numbers are printed raw, without
                            // the StartWithOne shift.
                            if (cmdNr == TypeCmdNr.Cmd_IecCouplerSignal)
                            {
                                switch(cmdAdressTyp)
                                {
                                    case TypCmdAdress.EecSignalScheme_0 :
                                        so = new StringObject("Scheme 0, Type = " + cmdAdressValue + ", Number = " + cmdInstanceAdressValue);
                                        break;
                                    case TypCmdAdress.EecSignalScheme_1:
                                        so = new StringObject("Scheme 1, Address = " + cmdAdressValue + ", Type = " + cmdInstanceAdressValue);
                                        break;
                                    case TypCmdAdress.EecSignalScheme_2:
                                        so = new StringObject("Scheme 2, Address = " + cmdAdressValue + ", Instance = " + cmdInstanceAdressValue);
                                        break;
                                    case TypCmdAdress.EecSignalScheme_3:
                                        so = new StringObject("Scheme 3, Device Group = " + cmdAdressValue + ", Type = " + cmdInstanceAdressValue);
                                        break;
                                    case TypCmdAdress.EecSignalScheme_4:
                                        so = new StringObject("Scheme 4, Instance Group = " + cmdAdressValue + ", Type = " + cmdInstanceAdressValue);
                                        break;
                                    // Bit 4 of lowByte flags a group: its five bits are lowByte's
                                    // low nibble followed by bit 7 of thirdByte. Bit 6 of
                                    // thirdByte flags a short address held in its low six bits.
                                    // Example: lowByte 0xF3 and thirdByte 0xC5 give 'Power
                                    // Notification, Group = 7, Short Address = 5'.
                                    case TypCmdAdress.EecSignalScheme_PowerNotification:
                                        StringBuilder sbNotif = new StringBuilder();

                                        sbNotif.Append("Power Notification");

                                        if ((lowByte & 0b00010000) == 0b00010000)
                                        {
                                            byte g = (byte)((lowByte & 0b00001111) << 1);
                                            g |= (byte)((thirdByte & 0b10000000) >> 7);
                                            sbNotif.Append(", Group = ");
                                            sbNotif.Append(g);
                                        }

                                        if ((thirdByte & 0b01000000) == 0b01000000)
                                        {
                                            byte g = (byte)(thirdByte & 0b00111111);
                                            sbNotif.Append(", Short Address = ");
                                            sbNotif.Append(g);
                                        }

                                        so = new StringObject (sbNotif.ToString());
                                        break;
                                }
                            }
                            else
                            {
                                // Plain coupler signals reuse the Command labels, without
                                // BroadcastUnadressed.
                                switch (cmdAdressTyp)
                                {
                                    case TypCmdAdress.Broadcast:
                                        so = new StringObject("Broadcast"); break;
                                    case TypCmdAdress.Address:
                                        if (StartWithOne == true)
                                            so = new StringObject("Address = " + (cmdAdressValue + 1).ToString());
                                        else
                                            so = new StringObject("Address = " + cmdAdressValue.ToString());
                                        break;
                                    case TypCmdAdress.Group:
                                        string sGroup;
                                        if (type == TypDaliItemTyp.ThreeByte)
                                            sGroup = "Type";
                                        else
                                            sGroup = "Group";

                                        if (StartWithOne == true)
                                            so = new StringObject(sGroup + " = " + (cmdAdressValue + 1).ToString());
                                        else
                                            so = new StringObject(sGroup + " = " + cmdAdressValue.ToString());
                                        break;
                                    case TypCmdAdress.All:
                                        so = new StringObject("All"); break;
                                }

                            }
                            break;
                    }
                    break;

                case "type" :
                    // The group is tested first. The item type is shown only for Command, Updater
                    // and the two Unknown groups; every other group shows its own name.
                    switch (group)
                    {
                        case TypDaliItemGroup.Command :
                            switch (type)
                            {
                                case TypDaliItemTyp.TwoByte : so = new StringObject("Two Byte") ; break;
                                case TypDaliItemTyp.ThreeByte : so = new StringObject("Three Byte") ; break;
                                case TypDaliItemTyp.Syrovio: so = new StringObject("Syrovio"); break;
                                default : so = new StringObject(type.ToString()); break;
                            }
                            break;

                        case TypDaliItemGroup.Reply :
                            // Error is tested before timeout, so a reply with both flags reads
                            // 'Reply-Error'.
                            if (replyError == true) { so = new StringObject("Reply-Error"); break; }
                            if (replyTimeout == true) { so = new StringObject("Timeout"); break; }
                            so = new StringObject("Reply");
                            break;

                        case TypDaliItemGroup.Updater:
                            switch (type)
                            {
                                case TypDaliItemTyp.RS232: so = new StringObject("Updater Data"); break;
                                case TypDaliItemTyp.RS232Reply: so = new StringObject("Updater Answer"); break;
                                case TypDaliItemTyp.RS232TimeOut: so = new StringObject("Updater TimeOut"); break;
                                case TypDaliItemTyp.RS232Any: so = new StringObject("Updater Extern"); break;
                            }
                            break;

                        case TypDaliItemGroup.Unknown:
                        case TypDaliItemGroup.UnknownCommand :
                            so = new StringObject("Unknown (" + type.ToString() + ")");
                            break;

                        // System, Signal, BRALATIX, Knx and Udp items show the group name here;
                        // their detail is in the description column.
                        default: so = new StringObject(group.ToString()); break;
                    }
                    break;

                case "data"     :
                    // System, BRALATIX, Knx, Udp and UnknownCommand items have no data text and
                    // yield null.
                    switch (group)
                    {
                        case TypDaliItemGroup.Command:
                            switch (type)
                            {
                                // Command items are shown byte by byte from the frame rather than
                                // from data, so the hex keeps two digits per byte.
                                case TypDaliItemTyp.Nothing:
                                    so = new StringObject("-"); 
                                    break;
                                case TypDaliItemTyp.OneByte:
                                    so = new StringObject("0x" + reply.ToString("X2")); 
                                    break;
                                case TypDaliItemTyp.Reply :
                                    so = new StringObject("0x" + highByte.ToString("X")); 
                                    break;
                                case TypDaliItemTyp.TwoByte:
                                    so = new StringObject("0x" + highByte.ToString("X2") + lowByte.ToString("X2")); 
                                    break;
                                // The '+1' or '+0' suffix after the two bytes shows vendorBit.
                                case TypDaliItemTyp.Syrovio:
                                    if (vendorBit == true)  // Vendor-Bit
                                    {
                                        so = new StringObject("0x" + highByte.ToString("X2") + lowByte.ToString("X2") + "+1"); 
                                    }
                                    else
                                    {
                                        so = new StringObject("0x" + highByte.ToString("X2") + lowByte.ToString("X2") + "+0"); 
                                    }
                                    break;
                                case TypDaliItemTyp.ThreeByte:
                                    so = new StringObject("0x" + highByte.ToString("X2") + lowByte.ToString("X2") + thirdByte.ToString("X2")); 
                                    break;
                                case TypDaliItemTyp.Error:
                                    so = new StringObject("???"); 
                                    break;
                            }
                            break;

                        case TypDaliItemGroup.Reply :
                            if (replyError == true) { so = new StringObject("??"); break; }
                            if (replyTimeout == true) { so = new StringObject("-"); break; }
                            // A valid reply shows its answer byte. The error mark and then the
                            // timeout mark take precedence over it.
                            so = new StringObject("0x" + reply.ToString("X2"));
                            break;

                        case TypDaliItemGroup.Signal :
                            // Signal and Unknown items print data padded to six hex digits. For a
                            // 16-bit frame data holds the shifted value, so 0xFF05 prints as
                            // 0x00FF05.
                            so = new StringObject("0x" + data.ToString("X6"));
                            break;

                        case TypDaliItemGroup.Updater:
                            switch (type)
                            {
                                case TypDaliItemTyp.RS232 :
                                    so = new StringObject("0x" + data.ToString("X2")); 
                                    break;
                                case TypDaliItemTyp.RS232Reply :
                                    so = new StringObject("0x" + data.ToString("X2"));
                                    break ;
                                case TypDaliItemTyp.RS232TimeOut :
                                    so = new StringObject("-");
                                    break;
                                case TypDaliItemTyp.RS232Any :
                                    so = new StringObject("0x" + data.ToString("X2"));
                                    break;
                            }
                            break ;

                        case TypDaliItemGroup.Unknown :
                            so = new StringObject("0x" + data.ToString("X6"));
                            break;
                    }
                    break;

                case "command" :
                    // The command text is built by the description entry from the same descriptor,
                    // and only for Command items.
                    if (this.group == TypDaliItemGroup.Command) 
                        if (descriptionItem != null) so = descriptionItem.GetDataItemStringObject(discriptor);

                    break;

                case "description":
                    switch (group)
                    {
                        case TypDaliItemGroup.Command:
                            if (descriptionItem == null) break ;
                            byte sNrl;
                            // groupSceneIndex 0xFF means the description is plain text. Any other
                            // value is a zero-based index formatted into the description as {0},
                            // with {1} set to that index plus 7. Example: index 2 with
                            // StartWithOne gives 3 and 10.
                            if (descriptionItem.groupSceneIndex == 0xff)
                            {
                                so = descriptionItem.GetDataItemStringObject(discriptor);
                            }
                            else
                            {
                                sNrl = descriptionItem.groupSceneIndex;
                                if (StartWithOne) sNrl++;
                                so = new StringObject(string.Format(descriptionItem.description, sNrl, (sNrl + 7)));
                            }
                            break;

                        case TypDaliItemGroup.Reply:
                            if (descriptionItem == null) break ;
                            // Reply text follows the reply format of the command's description,
                            // which CreateReplyDaliItem copied.
                            switch (descriptionItem.replyFormat)
                            {
                                case TypeCmdReplyFormat.Nothing:
                                case TypeCmdReplyFormat.Value:
                                    // Nothing and Value share this path and produce text only for
                                    // a valid answer. {0} is the raw reply and {1} its
                                    // dimming-curve string from DaliUtil; {2} and {3} are the
                                    // scene index and the index plus 7 when one is set. Without
                                    // replyText the fallback reads, for example, 'Reply = 128
                                    // (0x80)'.
                                    if ((replyError == false) && (replyTimeout == false))
                                    {
                                        if (descriptionItem.replyText != null)
                                        {
                                            string s = DaliUtil.DimmkurveDaliToPercentString(reply);
                                            if (descriptionItem.groupSceneIndex == 0xff)
                                            {
                                                so = new StringObject(string.Format(descriptionItem.replyText, reply, s));
                                            }
                                            else
                                            {
                                                sNrl = descriptionItem.groupSceneIndex;
                                                if (StartWithOne) sNrl++;
                                                so = new StringObject(string.Format(descriptionItem.replyText, reply, s, sNrl, (sNrl + 7)));
                                            }
                                        }
                                        else
                                        {
                                            so = new StringObject("Reply = " + reply.ToString() + " (0x" + reply.ToString("X2") + ")");
                                        }
                                    }
                                    break;

                                case TypeCmdReplyFormat.YesNo:
                                    string answer;
                                    // YesNo maps an error to 'Maybe', a timeout to 'No' and any
                                    // answer to 'Yes'. A missing reply is a valid answer here, so
                                    // text is produced in every case.
                                    if (replyError == true) answer = "Maybe";
                                    else
                                        if (replyTimeout == true) answer = "No";
                                        else answer = "Yes";
                                    if (descriptionItem.replyText != null)
                                    {
                                        so = new StringObject(string.Format(descriptionItem.replyText, answer));
                                    }
                                    else
                                    {
                                        so = new StringObject("Reply = " + answer);
                                    }
                                    break;

                                case TypeCmdReplyFormat.Address:
                                    if ((replyError == false) && (replyTimeout == false))
                                    {
                                        // 0xFF means no short address. Any other byte must have
                                        // bit 7 clear and bit 0 set, and bits 6 to 1 then hold the
                                        // address. Example: 0x0B gives 5, or 6 with StartWithOne,
                                        // while 0x0A is reported as a wrong format. Timeouts and
                                        // errors give no text.
                                        if (reply == 0xff)
                                        {
                                            so = new StringObject("No short address (0xFF)");
                                        }
                                        else
                                        {
                                            if ((reply & 0b10000001) != 0x01)
                                            {
                                                so = new StringObject("Wrong short address format (" + reply.ToString("X2") + ")");
                                            }
                                            else
                                            {
                                                byte searchAdress = (byte)(reply >> 1);
                                                if (StartWithOne == true) searchAdress++;
                                                so = new StringObject("Short address = " + searchAdress.ToString());
                                            }
                                        }
                                    }
                                    break;
                            }
                            break;

                        case TypDaliItemGroup.Signal:
                            // For IEC coupler signals the instance type comes from whichever field
                            // holds it in the item's scheme. Scheme 2 has none and keeps 0xFF, so
                            // it yields no text, and power notifications set their text directly.
                            if (cmdNr == TypeCmdNr.Cmd_IecCouplerSignal)
                            {
                                // Feststellen welcher type der Instanz vorhanden ist
                                byte wsiAdressType = 0xff;
                                switch (cmdAdressTyp)
                                {
                                    case TypCmdAdress.EecSignalScheme_0 :
                                        wsiAdressType = cmdAdressValue;
                                        break;
                                    case TypCmdAdress.EecSignalScheme_1:
                                        wsiAdressType = cmdInstanceAdressValue;
                                        break;
                                    case TypCmdAdress.EecSignalScheme_3:
                                        wsiAdressType = cmdInstanceAdressValue;
                                        break;
                                    case TypCmdAdress.EecSignalScheme_4:
                                        wsiAdressType = cmdInstanceAdressValue;
                                        break;
                                    case TypCmdAdress.EecSignalScheme_PowerNotification:
                                        wsiAdressType = 0xff;
                                        so = new StringObject("Power Notification");
                                        break;
                                }

                                // Only instance types 1 and 3 are interpreted, both from
                                // thirdByte. Any other type, and any unlisted event code, leaves
                                // so null or at the power-notification text.
                                switch (wsiAdressType)
                                {
                                    case 1:					// Push Button Event
                                        // Push-button event codes are matched exactly; codes not
                                        // listed give no text.
                                        switch (thirdByte)
                                        {
                                            case 0x00:		// Button released
                                                so = new StringObject("Button released");
                                                break;
                                            case 0x01:		// Button pressed
                                                so = new StringObject("Button pressed");
                                                break;
                                            case 0x02:		// Short press
                                                so = new StringObject("Short press");
                                                break;
                                            case 0x05:		// Double press
                                                so = new StringObject("Double press");
                                                break;
                                            case 0x09:		// Long press start
                                                so = new StringObject("Long press start");
                                                break;
                                            case 0x0b:		// Long press repeat
                                                so = new StringObject("Long press repeat");
                                                break;
                                            case 0x0c:		// Long press stop
                                                so = new StringObject("Long press stop");
                                                break;
                                            case 0x0e:		// Button free
                                                so = new StringObject("Button free");
                                                break;
                                            case 0x0f:		// Button stuck
                                                so = new StringObject("Button stuck");
                                                break;
                                        }
                                        break;
                                    case 0x03:              // Plug & Play device
                                        // Only the low three bits of thirdByte are used, so every
                                        // value has a text. For example, thirdByte 0x0A gives
                                        // 'Occupied - No movement'.
                                        switch ((thirdByte & 0b00000111))
                                        {
                                            case 0x00:	
                                                so = new StringObject("Vacant - No movement");
                                                break;
                                            case 0x01:	
                                                so = new StringObject("Vacant - Movement");
                                                break;
                                            case 0x02:	
                                                so = new StringObject("Occupied - No movement");
                                                break;
                                            case 0x03:	
                                                so = new StringObject("Occupied - Movement");
                                                break;
                                            case 0x04:	
                                                so = new StringObject("Still vacant - No movement");
                                                break;
                                            case 0x05:	
                                                so = new StringObject("Still vacant - Movement");
                                                break;
                                            case 0x06:	
                                                so = new StringObject("Still occupied - No movement");
                                                break;
                                            case 0x07:	
                                                so = new StringObject("Still occupied - Movement");
                                                break;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // For plain coupler signals, bit 15 of data selects the mode; in a
                                // 24-bit frame that bit is bit 7 of lowByte. In the other mode the
                                // low seven bits of lowByte name the device kind. Example: lowByte
                                // 0x82 gives 'PIR plug & play device'.
                                bool wsiNormalMode = (data & 0x008000) == 0;

                                if (wsiNormalMode == true)
                                {
                                    so = new StringObject("Coupler Signal in normal mode");
                                }
                                else
                                {
                                    byte wsiType = (byte)(lowByte & 0x7f);
                                    switch (wsiType)
                                    {
                                        case 0x00:                      // unknown plug & play device
                                            so = new StringObject("Unknow plug & play device");
                                            break;
                                        case 0x01:                      // plug & play device push button
                                            so = new StringObject("Button plug & play device");
                                            break;
                                        case 0x02:                      // plug & play device occupancy device
                                            so = new StringObject("PIR plug & play device");
                                            break;
                                        case 0x03:
                                            so = new StringObject("Light-Sensor plug & play device");
                                            break;
                                        default:
                                            so = new StringObject("Unknow plug & play device");
                                            break;
                                    }
                                }
                            }
                            break;

                        case TypDaliItemGroup.Unknown :
                            // Undecoded frames show their bit size and unpadded data, for example
                            // 'Bit size: 16, Data: 0xFF05'.
                            so = new StringObject("Bit size: " + bitSize + ", Data: 0x" + data.ToString("X"));
                            break;

                        case TypDaliItemGroup.UnknownCommand:
                            so = new StringObject("Bit size: " + bitSize + ", Data: 0x" + data.ToString("X"));
                            break;

                        case TypDaliItemGroup.System :
                            // System events are described by their type name alone.
                            so = new StringObject(type.ToString());
                            break;

                        case TypDaliItemGroup.BRALATIX :
                            switch(type)
                            {
                                case TypDaliItemTyp.TraceNumber :
                                    // The trace number is highByte<<8 + lowByte. For TraceVariable
                                    // the value is bitSize<<8 + thirdByte read as a signed 16-bit
                                    // number; for example, bitSize 0xFF and thirdByte 0xFE give -2
                                    // (0xFFFE).
                                    UInt16 inr1 = (UInt16)((highByte << 8) + lowByte);
                                    so = new StringObject("Trace: Number = " + inr1);
                                    break;
                                case TypDaliItemTyp.TraceVariable :
                                    UInt16 inr2 = (UInt16)((highByte << 8) + lowByte);
                                    Int16 val2 = (Int16)((bitSize << 8) + thirdByte);
                                    so = new StringObject("Trace: Number = " + inr2  + ", Value = " + val2 + " (0x" + val2.ToString("X4") + ")");
                                    break;
                                case TypDaliItemTyp.SignalUdp:
                                    // SignalUdp prints the bytes in decimal, with bitSize shown as
                                    // the type.
                                    so = new StringObject("SignalUdp: " + highByte + "-" + lowByte + ": " + thirdByte + " (type: "+ bitSize +")");
                                    break;
                            }
                            break;

                        case TypDaliItemGroup.Knx :
                            // Both KNX data kinds build the channel and signed value the same way
                            // as the trace entries. val is declared here, so the Udp case below
                            // reuses it.
                            UInt16 nr ;
                            Int16 val = 0;
                            nr = 0 ;
                            switch (type)
                            {
                                case TypDaliItemTyp.KnxConnect :
                                    so = new StringObject("KNX Connect");
                                    break;
                                case TypDaliItemTyp.KnxDisconnect :
                                    so = new StringObject("KNX Disconnect");
                                    break;
                                case TypDaliItemTyp.KnxReceive:
                                    nr =  (UInt16) ((highByte << 8) + lowByte) ;
                                    val = (Int16)((bitSize <<8) + thirdByte);
                                    so = new StringObject("KNX Receive: Channel = " + nr + ", Value = " + val + " (0x" + val.ToString("X4") + ")");
                                    break;
                                case TypDaliItemTyp.KnxSend:
                                    nr = (UInt16)((highByte << 8) + lowByte);
                                    val = (Int16)((bitSize << 8) + thirdByte);
                                    so = new StringObject("KNX Send: Channel = " + nr + ", Value = " + val + " (0x" + val.ToString("X4") + ")");
                                    break;
                            }
                            break;

                        case TypDaliItemGroup.Udp :
                            switch(type)
                            {
                                case TypDaliItemTyp.UdpReceiveSignal:
                                        val = (Int16)((bitSize << 8) + thirdByte);
                                        // The UDP id prints highByte as two hex digits after an
                                        // 'i', then lowByte in decimal; for example, highByte 0x0A
                                        // and lowByte 3 give 'i0A-3'.
                                        so = new StringObject("UDP Receive: IdName = i" + highByte.ToString("X2") + "-" + lowByte + ", Value = " + val + " (0x" + val.ToString("X4") + ")");
                                    break;
                            }
                            break;
                    }
                    break;

                case "value":
                    // A value text needs a non-empty valueText format from the description. {0} is
                    // the command value, {1} the dimming-curve string and {2} a linear percent.
                    if ((descriptionItem != null) && (descriptionItem.valueText != null))
                    {
                        if (descriptionItem.valueText.Length > 0)
                        {
                            ushort cmdValueIn = cmdValue;
                            string wsCmdValue;
                            string wsCmdValuePercent;
                            if (descriptionItem.valueFormat != TypeValueFormat.Address)
                            {
                                wsCmdValue = DaliUtil.DimmkurveDaliToPercentString(cmdValue);
                                // The linear percent is cmdValue / 2.54 rounded to one decimal, so
                                // 254 shows '100%' and 127 shows '50%'. 0xFF is shown as 'MASK'
                                // instead of a percent, while {1} still comes from DaliUtil.
                                wsCmdValuePercent = Math.Round((cmdValue / 2.54),1) + "%";
                                if (cmdValue == 0xff) wsCmdValuePercent = "MASK";
                            }
                            else
                            {
                                // Address-format values hold the address in bits 6 to 1, so the
                                // value is shifted right once and shown one-based when
                                // StartWithOne is on; 0xFF is left as it is. Example: 0x0B gives
                                // 5, or 6. The other two placeholders are empty strings.
                                if (cmdValue != 0xff)
                                {
                                    cmdValueIn = (byte)(cmdValue >> 1);
                                    if (StartWithOne == true) cmdValueIn++;
                                }

                                wsCmdValue = "";
                                wsCmdValuePercent = "";
                            }
                            so = new StringObject(string.Format(descriptionItem.valueText, cmdValueIn, wsCmdValue, wsCmdValuePercent));
                        }
                    }
                    break;

                case "deviceType":
                    // Device type is shown only for decoded commands whose description is limited
                    // to one gear type; All gives no text.
                    if (group == TypDaliItemGroup.Command && descriptionItem !=null)
                    {
                        if (descriptionItem.gearDeviceType != GearDeviceType.All)
                        {
                            so = new StringObject (descriptionItem.gearDeviceType.ToString());
                        }
                    }
                    break;

                case "channel":
                    // IEC input commands show how their instance byte was read. Non-Command items
                    // with such a description, such as their replies, show nothing.
                    if ((descriptionItem != null) && (descriptionItem.typeCmdGroup == TypeCmdGroup.IecInput))
                    {
                        if (group != TypDaliItemGroup.Command)
                        {
                            break;
                        }

                        switch (typeInstanceByte)
                        {
                            // The numbered kinds append channel, which DailGetCmdNr set to the low
                            // five bits of lowByte. The broadcast and device kinds carry no
                            // number.
                            case TypeInstanceByte.InstanceNumber: 
                                so = new StringObject("Instance number = " + channel); break;
                            case TypeInstanceByte.InstanceGroup: 
                                so = new StringObject("Instance group = " + channel); break;
                            case TypeInstanceByte.InstanceType: 
                                so = new StringObject("Instance type = " + channel); break;
                            case TypeInstanceByte.FeatureInstanceNumber: 
                                so = new StringObject("Feature on instance number level = " + channel); break;
                            case TypeInstanceByte.FeatureInstanceGroup: 
                                so = new StringObject("Feature on instance group level = " + channel); break;
                            case TypeInstanceByte.FeatureInstanceType: 
                                so = new StringObject("Feature on instance type level = " + channel); break;
                            case TypeInstanceByte.FeatureBroadcast: 
                                so = new StringObject("Feature broadcast"); break;
                            case TypeInstanceByte.FeatureInstanceBroadcast: 
                                so = new StringObject("Feature on instance broadcast level"); break;
                            case TypeInstanceByte.InstanceBroadcast: 
                                so = new StringObject("Instance broadcast"); break;
                            case TypeInstanceByte.FeatureDevice: 
                                so = new StringObject("Feature on device level"); break;
                            case TypeInstanceByte.Device: 
                                so = new StringObject("Device");  break;
                            case TypeInstanceByte.SpecialCommand:
                                so = new StringObject(".");  break;
                            case TypeInstanceByte.Reserved: 
                                so = new StringObject("Reserved"); break;
                        }
                    }
                    else
                    {
                        // For IEC coupler signals only schemes 0 and 2 show cmdInstanceAdressValue
                        // here; every other scheme shows '?'.
                        if (cmdNr == TypeCmdNr.Cmd_IecCouplerSignal)
                        {
                            switch (cmdAdressTyp)
                            {
                                case TypCmdAdress.EecSignalScheme_0:
                                case TypCmdAdress.EecSignalScheme_2:
                                    so = new StringObject(cmdInstanceAdressValue.ToString());
                                    break;
                                default:
                                    so = new StringObject("?");
                                    break;
                            }
                        }
                        else
                        {
                            // Outside IEC mode, channel 255 gives no text and 0 reads 'Master'. In
                            // IEC mode every item that reaches this branch shows '.'.
                            if (iecInputDeviceMode == false)
                            {
                                if (channel != 255)
                                {
                                    if (channel == 0)
                                    {
                                        so = new StringObject("Master");
                                    }
                                    else
                                    {
                                        so = new StringObject(channel.ToString());
                                    }
                                }
                            }
                            else
                            {
                                so = new StringObject(".");
                            }
                        }
                    }
                    break;
            }

            // Colour status by group. Updater items are not listed, so they keep whatever status
            // the StringObject was created with.
            if (so != null)
            {
                switch (group)
                {
                    case TypDaliItemGroup.Command:
                        // Special commands (All) use Color_4, or Color_3 for a twice command whose
                        // twice field still holds its default value. Addressed commands follow the
                        // same rule with Color_2 and Color_1.
                        if (cmdAdressTyp == TypCmdAdress.All)
                        {
                            if (IsTwice)
                            {
                                if (twice != default(TypeTwice))
                                    so.status = TypeStringObjcetState.Color_4;
                                else
                                    so.status = TypeStringObjcetState.Color_3;
                            }
                            else
                            {
                                so.status = TypeStringObjcetState.Color_4;
                            }
                        }
                        else
                        {
                            if (IsTwice)
                            {
                                if (twice != default(TypeTwice))
                                    so.status = TypeStringObjcetState.Color_2;
                                else
                                    so.status = TypeStringObjcetState.Color_1;
                            }
                            else
                            {
                                so.status = TypeStringObjcetState.Color_2;
                            }
                        }
                        break;
                    case TypDaliItemGroup.Reply:
                        so.status = TypeStringObjcetState.Color_5;
                        break;
                    case TypDaliItemGroup.System:
                        so.status = TypeStringObjcetState.Color_6;
                        break;
                    case TypDaliItemGroup.Signal:
                        so.status = TypeStringObjcetState.Color_7;
                        break;
                    case TypDaliItemGroup.BRALATIX :
                        so.status = TypeStringObjcetState.Color_8;
                        break;
                    // Knx and Udp share one colour.
                    case TypDaliItemGroup.Knx :
                        so.status = TypeStringObjcetState.Color_10;
                        break;
                    case TypDaliItemGroup.Udp :
                        so.status = TypeStringObjcetState.Color_10;
                        break;
                    case TypDaliItemGroup.Unknown:
                    case TypDaliItemGroup.UnknownCommand:
                         so.status = TypeStringObjcetState.Color_9;
                        break;
                }
            }

            return so;
        }


        /// <summary>
        /// Uses the text of the data column, or just the group name when that column yields none,
        /// as for System items.
        /// </summary>
        public override string ToString()
        {
            StringObject so = GetDataItemStringObject(new DataItemDiscriptor("data"));
            if (so == null)
            {
                return group.ToString() ; 
            }
            else
            {
                return group.ToString() + " 0x" + so.text ;
            }
        }

        /// <summary>
        /// Length of a record without timestamp, computed once by serialising a default item and
        /// cached in length. The fields inside the braces take 100 characters, so the result is
        /// 102. This field list must stay in step with ToStringSerialise and ParseSerialise.
        /// </summary>
        public static int ItemLength
        {
            get
            {
                if (length == 0)
                {
                    DaliItem c = new DaliItem();

                    StringBuilder sb = new StringBuilder("{");
                    sb.Append(c.number.ToString("X8"));
                    sb.Append(c.time.ToString("X8"));
                    sb.Append(c.delta.ToString("X2"));
                    sb.Append(c.port.ToString("X2"));

                    sb.Append(((int)c.group).ToString("X8"));
                    sb.Append(((int)c.type).ToString("X8"));

                    sb.Append(c.highByte.ToString("X2"));
                    sb.Append(c.lowByte.ToString("X2"));
                    sb.Append(c.thirdByte.ToString("X2"));

                    sb.Append(((byte)(c.vendorBit == true ? 1 : 0)).ToString("X2"));

                    sb.Append(c.reply.ToString("X2"));
                    sb.Append(((byte)(c.replyTimeout == true ? 1 : 0)).ToString("X2"));
                    sb.Append(((byte)(c.replyError == true ? 1 : 0)).ToString("X2"));

                    sb.Append(c.bitSize.ToString("X2"));
                    sb.Append(c.data.ToString("X8"));
                    sb.Append(((byte)(c.stopBit == true ? 1 : 0)).ToString("X2"));
                    sb.Append(((byte)(c.self == true ? 1 : 0)).ToString("X2"));

                    sb.Append(((int)c.twice).ToString("X8"));
                    sb.Append(((byte)(c.trigger == true ? 1 : 0)).ToString("X2"));

                    sb.Append(((int)c.cmdNr).ToString("X8"));
                    sb.Append(((int)c.cmdAdressTyp).ToString("X8"));
                    sb.Append(c.cmdAdressValue.ToString("X2"));
                    sb.Append(c.cmdValue.ToString("X4"));
                    sb.Append(c.cmdDeviceType.ToString("X2"));

                    sb.Append(c.channel.ToString("X2"));

                    // A default item skips this branch, which is why the cached length excludes
                    // the timestamp.
                    if (c.absoluteTime != DateTime.MinValue)
                    {
                        sb.Append(c.absoluteTime.ToBinary().ToString("X16"));
                   }

                    sb.Append("}");

                    length = sb.Length;
                }

                return length;
            }
        }

        /// <summary>
        /// Writes every persisted field as fixed-width upper-case hex between braces, in the order
        /// ParseSerialise reads. Flags become 00 or 01, and enums become their int value in eight
        /// digits. A record without timestamp is 102 characters long and ends with the channel
        /// byte, such as 'FF' for no channel, before the closing '}'.
        /// </summary>
        public string ToStringSerialise()
        {
            StringBuilder sb = new StringBuilder("{");
            sb.Append(number.ToString("X8"));
            sb.Append(time.ToString("X8"));
            sb.Append(delta.ToString("X2"));
            sb.Append(port.ToString("X2"));

            sb.Append(((int)group).ToString("X8"));
            sb.Append(((int)type).ToString("X8"));

            sb.Append(highByte.ToString("X2"));
            sb.Append(lowByte.ToString("X2"));
            sb.Append(thirdByte.ToString("X2"));

            sb.Append(((byte)(vendorBit == true ? 1 : 0)).ToString("X2"));

            sb.Append(reply.ToString("X2"));
            sb.Append(((byte)(replyTimeout == true ? 1 : 0)).ToString("X2"));
            sb.Append(((byte)(replyError == true ? 1 : 0)).ToString("X2"));

            sb.Append(bitSize.ToString("X2"));
            sb.Append(data.ToString("X8"));
            sb.Append(((byte)(stopBit == true ? 1 : 0)).ToString("X2"));
            sb.Append(((byte)(self == true ? 1 : 0)).ToString("X2"));

            sb.Append(((int)twice).ToString("X8"));
            sb.Append(((byte)(trigger == true ? 1 : 0)).ToString("X2"));

            sb.Append(((int)cmdNr).ToString("X8"));
            sb.Append(((int)cmdAdressTyp).ToString("X8"));
            sb.Append(cmdAdressValue.ToString("X2"));
            sb.Append(cmdValue.ToString("X4"));
            sb.Append(cmdDeviceType.ToString("X2"));

            sb.Append(channel.ToString("X2"));

            // The timestamp is appended only when set, as DateTime.ToBinary in 16 hex digits,
            // which gives a 118-character record. ParseSerialise tells the two lengths apart by
            // where the closing '}' falls.
            if (absoluteTime != DateTime.MinValue)
            {
                sb.Append(absoluteTime.ToBinary().ToString("X16"));
            }

            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Returns null instead of throwing when the input is too short, lacks the opening brace,
        /// has its closing brace in neither the 102- nor the 118-character position, or has a field
        /// that fails to parse. Fields not in the record stay at the defaults of the default
        /// constructor.
        /// </summary>
        public static DaliItem ParseSerialise(string s)
        {
            if (s.Length < ItemLength) return null;
            if (s[0] != '{') return null;
            // Accepts '}' at index 101, or at index 117 when there are at least 118 characters.
            // Characters after the accepted brace are ignored.
            if ((s[ItemLength - 1] != '}') && ((s.Length < ItemLength + 16) || (s[ItemLength + 15] != '}'))) return null;

            DaliItem c = new DaliItem();

            try
            {
                // pos walks the string from left to right, starting after '{', and each field
                // advances it by its fixed width. The order here must match ToStringSerialise
                // exactly.
                int pos = 1;
                string t;
                t = s.Substring(pos, 8);
                pos += t.Length;
                c.number = UInt32.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 8);
                pos += t.Length;
                c.time = UInt32.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 2);
                pos += t.Length;
                c.delta = Byte.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 2);
                pos += t.Length;
                c.port = Byte.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 8);
                pos += t.Length;
                // group and type are cut to their low byte before the cast, unlike the other
                // enums, which take the full parsed int.
                c.group = (TypDaliItemGroup)(byte) Int32.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 8);
                pos += t.Length;
                c.type = (TypDaliItemTyp)(byte)Int32.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.highByte = Byte.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 2);
                pos += t.Length;
                c.lowByte = Byte.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 2);
                pos += t.Length;
                c.thirdByte = Byte.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.vendorBit = (Byte.Parse(t, NumberStyles.HexNumber) != 0);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.reply = Byte.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.replyTimeout = (Byte.Parse(t, NumberStyles.HexNumber) != 0);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.replyError = (Byte.Parse(t, NumberStyles.HexNumber) != 0);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.bitSize = Byte.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 8);
                pos += t.Length;
                c.data = UInt32.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.stopBit = (Byte.Parse(t, NumberStyles.HexNumber) != 0);
                t = s.Substring(pos, 2);
                pos += t.Length;
                c.self = (Byte.Parse(t, NumberStyles.HexNumber) != 0);

                t = s.Substring(pos, 8);
                pos += t.Length;
                c.twice = (TypeTwice) Int32.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.trigger = (Byte.Parse(t, NumberStyles.HexNumber) != 0);

                t = s.Substring(pos, 8);
                pos += t.Length;
                c.cmdNr = (TypeCmdNr)Int32.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 8);
                pos += t.Length;
                c.cmdAdressTyp = (TypCmdAdress)Int32.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 2);
                pos += t.Length;
                c.cmdAdressValue = Byte.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 4);
                pos += t.Length;
                c.cmdValue = UInt16.Parse(t, NumberStyles.HexNumber);
                t = s.Substring(pos, 2);
                pos += t.Length;
                c.cmdDeviceType = Byte.Parse(t, NumberStyles.HexNumber);

                t = s.Substring(pos, 2);
                pos += t.Length;
                c.channel = Byte.Parse(t, NumberStyles.HexNumber);
                // zusätzliche Parameter
                if (s[pos] != '}')
                {
                    // At pos 101 a '}' ends the record. Anything else is read as the 16-digit
                    // ToBinary value and turned back with DateTime.FromBinary.
                    t = s.Substring(pos, 16);
                    pos += t.Length;
                    c.absoluteTime = DateTime.FromBinary(Int64.Parse(t, NumberStyles.HexNumber));
                }
            }
            catch
            {
                // A non-hex digit in any field ends here and rejects the whole record.
                return null;
            }

            return c;
        }

        /// <summary>
        /// Entry point for decoding. It stores the mode for the display code, fills cmdNr, the
        /// address fields, cmdValue and channel from the bytes, and then looks up descriptionItem.
        /// The lookup must come last because it keys on the cmdNr just decoded, together with
        /// cmdDeviceType. Calling it again redoes the decoding, but channel and typeInstanceByte
        /// change only where a branch sets them.
        /// </summary>
        public void DailAnalyse(bool parIecInputDeviceMode)
        {
            iecInputDeviceMode = parIecInputDeviceMode;
            DailGetCmdNr(parIecInputDeviceMode);
            descriptionItem = DaliItemDescriptionCenter.GetDescription(cmdNr, cmdDeviceType);
        }

        private void DailGetCmdNr (bool parIecInputDeviceMode)
        {
            // With these presets, any frame that no table recognises ends as Error with address
            // kind All. The SetCmdAdressTyp methods return early, without touching cmdAdressTyp,
            // for patterns they do not accept.
            cmdNr = TypeCmdNr.Error ;
            cmdAdressTyp = TypCmdAdress.All ;

            switch (type)
            {
                // Syrovio frames use the standard address rules, then the vendor or plain Syrovio
                // tables chosen by vendorBit.
                case TypDaliItemTyp.Syrovio :
                    SetCmdAdressTyp() ;
                    DaliInterpreterSyrovio () ;
                    break;    

                case TypDaliItemTyp.TwoByte : 
                    SetCmdAdressTyp() ;

                    // All means the first byte is a special command, decoded from highByte alone.
                    if (cmdAdressTyp == TypCmdAdress.All)
                    {
                        DaliInterpreterTwoByteHighByte() ; 
                    }
                    else
                    {
                        // When highByte holds an address or group, bit 0 clear makes the second
                        // byte a direct arc power level. Example: highByte 0x0A (address 5) and
                        // lowByte 0xFE give Cmd_ArcPower with cmdValue 254.
                        if ((highByte & 0x01) == 0)
                        {
                            cmdNr = TypeCmdNr.Cmd_ArcPower ;
                            cmdValue = lowByte;
                        }
                        else
                        {
                            // With bit 0 set, lowByte is decoded as the command number for
                            // every address type, broadcast included.
                            DaliInterpreterTwoByteLowByte() ;                                    
                        }
                    }
                    break ;

                case TypDaliItemTyp.ThreeByte:
                    // Three-byte frames are read by one of two rule sets. The caller chooses the
                    // IEC input-device mode; it is not read from the frame.
                    if (parIecInputDeviceMode == false)
                    {
                        SetCmdAdressTyp();

                        if (cmdAdressTyp == TypCmdAdress.All)
                        {
                            // Special commands in this mode need lowByte 0xFF; any other value
                            // leaves cmdNr at Error.
                            if (lowByte == 0xff)
                            {
                                DaliInterpreterThreeByteInputDeviceHighByte();
                            }
                        }
                        else
                        {
                            // Bit 0 clear marks an event frame, which becomes a coupler signal in
                            // the Signal group with thirdByte as its value. channel is lowByte
                            // when its bit 7 is clear and otherwise 0, which is shown as 'Master'.
                            // Example: lowByte 0x03 gives channel 3.
                            if ((highByte & 0x01) == 0)
                            {
                                cmdNr = TypeCmdNr.Cmd_CouplerSignal;
                                cmdValue = thirdByte;
                                if ((lowByte & 0x80) == 0) 
                                    channel = lowByte;
                                else
                                    channel = 0;
                                group = TypDaliItemGroup.Signal;
                            }
                            else
                            {
                                // With bit 0 set, lowByte 0xC0 selects a command numbered by
                                // thirdByte. Any other lowByte is itself looked up as the command,
                                // with thirdByte as channel.
                                if (lowByte == 0xc0)
                                {
                                    DaliInterpreterThreeByteInputDeviceThirdByte();
                                }
                                else
                                {
                                    DaliInterpreterThreeByteInputDeviceLowByte();
                                }
                            }
                        }
                    }
                    else
                    {
                        // channel starts as the whole lowByte, which special commands and coupler
                        // signals keep. The instance branches below replace it with the five-bit
                        // instance number or 0xFF.
                        channel = lowByte;
                        SetCmdAdressTypIecInputDevice();
                        if (cmdAdressTyp == TypCmdAdress.All)
                        {
                            DaliInterpreterThreeByteIecInputDevice_HighByte();
                        }
                        else
                        {
                            if ((highByte & 0x01) == 0)
                            {
                                // In IEC mode the event value has ten bits, with bits 1 and 0 of
                                // lowByte above thirdByte. Example: lowByte 0x81 and thirdByte
                                // 0x20 give 0x120, which is 288.
                                cmdNr = TypeCmdNr.Cmd_IecCouplerSignal; 
                                cmdValue = (ushort) (((lowByte & 0x03) << 8) | thirdByte);
                                group = TypDaliItemGroup.Signal;
                            }
                            else
                            {
                                // lowByte 0xFE addresses the device itself, and its commands are
                                // numbered from thirdByte with the device offset.
                                if (lowByte == 0xfe)
                                {
                                    typeInstanceByte = TypeInstanceByte.Device;
                                    DaliInterpreterThreeByteIecInputDevice_ThirdByteDevice(); 
                                }
                                else
                                {
                                    // The top three bits of lowByte give the instance addressing
                                    // kind and the low five bits give the number. Example: lowByte
                                    // 0x85 is kind 4, an instance group, with channel 5. Kind 2 is
                                    // reserved, and kind 7 is resolved from the whole byte.
                                    byte controllType = (byte) ((lowByte & 0b11100000) >> 5);
                                    switch (controllType)
                                    {
                                        case 0:
                                            typeInstanceByte = TypeInstanceByte.InstanceNumber;
                                            channel = (byte)(lowByte & 0b00011111);
                                            break;
                                        case 4:
                                            typeInstanceByte = TypeInstanceByte.InstanceGroup;
                                            channel = (byte)(lowByte & 0b00011111);
                                            break;
                                        case 6:
                                            typeInstanceByte = TypeInstanceByte.InstanceType;
                                            channel = (byte)(lowByte & 0b00011111);
                                            break;
                                        case 1:
                                            typeInstanceByte = TypeInstanceByte.FeatureInstanceNumber;
                                            channel = (byte)(lowByte & 0b00011111);
                                            break;
                                        case 5:
                                            typeInstanceByte = TypeInstanceByte.FeatureInstanceGroup;
                                            channel = (byte)(lowByte & 0b00011111);
                                            break;
                                        case 3:
                                            typeInstanceByte = TypeInstanceByte.FeatureInstanceType;
                                            channel = (byte)(lowByte & 0b00011111);
                                            break;
                                        case 2:
                                            typeInstanceByte = TypeInstanceByte.Reserved;
                                            channel = 0xff;
                                            break;
                                        // Kind 7 has only the listed exact values. Any other byte
                                        // with the top three bits set is Reserved and gets cmdNr
                                        // Nothing below.
                                        case 7:
                                            channel = 0xff;
                                            switch (lowByte)
                                            {
                                                case 0b11111001: 
                                                    typeInstanceByte = TypeInstanceByte.FeatureBroadcast; 
                                                    break;
                                                case 0b11111101: 
                                                    typeInstanceByte = TypeInstanceByte.FeatureInstanceBroadcast; 
                                                    break;
                                                case 0b11111111: 
                                                    typeInstanceByte = TypeInstanceByte.InstanceBroadcast; 
                                                    break;
                                                case 0b11111100: 
                                                    typeInstanceByte = TypeInstanceByte.FeatureDevice; 
                                                    break;
                                                case 0b11111110:
                                                    typeInstanceByte = TypeInstanceByte.Device;
                                                    break;
                                                default: 
                                                    typeInstanceByte = TypeInstanceByte.Reserved; 
                                                    break;
                                            }
                                            break;
                                    }

                                    // Called for every kind, reserved ones included, so a reserved
                                    // instance byte turns the Error preset into Nothing.
                                    DaliInterpreterThreeByteIecInputDevice_ThirdByteInstanz();
                                }
                            }
                        }
                    }
                    break;

                default :
                    // Any item type without a decoder, such as one-byte, system or updater
                    // entries, gets Cmd_Unknown. DailAnalyse still looks up a description for it.
                    cmdNr = TypeCmdNr.Cmd_Unknown;
                    break;
            }
        }

        /// <summary>
        /// Reads the address kind from highByte in a fixed order: the special-command range first,
        /// then broadcast, broadcast unaddressed, short address and group.
        /// </summary>
        private void SetCmdAdressTyp()
        {
            // alle
            if (((highByte & 0xe0) >= 0xa0) && ((highByte & 0xe0) <= 0xc0))
            {
                // highByte 0xA0 to 0xDF, whose top three bits are 101 or 110, are special
                // commands.
                cmdAdressTyp = TypCmdAdress.All;
                return;
            }

            // Broadcast
            if ((highByte == 0xfe) || (highByte == 0xff))
            {
                cmdAdressTyp = TypCmdAdress.Broadcast;
                return;
            }

            // Broadcast-Unadressed
            if ((highByte == 0xfc) || (highByte == 0xfd))
            {
                cmdAdressTyp = TypCmdAdress.BroadcastUnadressed;
                return;
            }

            // Adresse Gruppe ermitteln
            byte cmdAdress = (byte)((highByte & 0b01111110) >> 1);
            // cmdAdress is bits 6 to 1. With bit 7 clear it is a short address from 0 to 63; for
            // example, 0x0B gives 5.
            if ((highByte & 0b10000000) == 0)
            {
                cmdAdressTyp = TypCmdAdress.Address;
                cmdAdressValue = cmdAdress;
                return;
            }

            // With bit 7 set, only values up to 15 are groups (highByte 0x80 to 0x9F). Bytes 0xE0
            // to 0xFB give 48 or more and return with cmdAdressTyp left at its preset.
            if (cmdAdress > 15)
            {
                return;
            }

            cmdAdressTyp = TypCmdAdress.Group;
            cmdAdressValue = cmdAdress;
        }

        /// <summary>
        /// Address rules for control-device frames. The special-command test runs first, so any
        /// byte with bits 7 to 4 and bit 2 set is All whatever the later tests say. Bit 7 clear
        /// gives a short address, any other byte leaves cmdAdressTyp unchanged, and there is no
        /// group case.
        /// </summary>
        private void SetCmdAdressTypControlDevice()
        {
            // alle
            if (((highByte & 0b11110100) == 0b11110100) && ((highByte & 0b11111000) <= 0b11111000))
            {
                cmdAdressTyp = TypCmdAdress.All;
                return;
            }

            // Broadcast
            if ((highByte == 0xfe) || (highByte == 0xff))
            {
                cmdAdressTyp = TypCmdAdress.Broadcast;
                return;
            }

            // Adresse Gruppe ermitteln
            byte cmdAdress = (byte)((highByte & 0b01111110) >> 1);
            if ((highByte & 0b10000000) == 0)
            {
                cmdAdressTyp = TypCmdAdress.Address;
                cmdAdressValue = cmdAdress;
                return;
            }
        }

        /// <summary>
        /// Special-command table keyed by the whole highByte. Each odd value listed assigns a
        /// command, and some take lowByte as cmdValue. The even values listed only break, so cmdNr
        /// stays at the Error preset, as it does for any byte not listed.
        /// </summary>
        protected void DaliInterpreterTwoByteHighByte()
        {
            switch (highByte)
            {
                case 161: // 0x00a1 
                    cmdNr = TypeCmdNr.Cmd_256;
                    break;
                case 162: // 0x00a2 _D
                    break;
                case 163: // 0x00a3       D
                    cmdNr = TypeCmdNr.Cmd_257;
                    cmdValue = lowByte;
                    break;
                case 164: // 0x00a4 _D
                    break;
                case 165: // 0x00a5 hat einen eigenen HighByte-Adress Mechanismus
                    // 0xA5 reads lowByte itself. 0x00 and 0xFF are separate commands; any other
                    // byte must have bit 7 clear and bit 0 set to count as an address. Example:
                    // 0x0B gives Cmd_258_Address with cmdValue 0x0B, while 0x0A gives
                    // Cmd_258_Invalid.
                    switch (lowByte)
                    {
                        case 0x00:
                            cmdNr = TypeCmdNr.Cmd_258;
                            break;
                        case 0xff:
                            cmdNr = TypeCmdNr.Cmd_258_UnAddress;
                            break;
                        default:
                            if ((lowByte & 0b10000001) == 0b00000001)
                            {
                                cmdNr = TypeCmdNr.Cmd_258_Address;
                                cmdValue = lowByte;
                            }
                            else
                            {
                                cmdNr = TypeCmdNr.Cmd_258_Invalid;
                            }
                            break;
                    }
                    break;
                case 166: // 0x00a6 _D
                    break;
                case 167: // 0x00a7       D
                    cmdNr = TypeCmdNr.Cmd_259;
                    break;
                case 168: // 0x00a8 _D
                    break;
                case 169: // 0x00a9       D
                    cmdNr = TypeCmdNr.Cmd_260;
                    break;
                case 170: // 0x00aa _D
                    break;
                case 171: // 0x00ab       D
                    cmdNr = TypeCmdNr.Cmd_261;
                    break;
                case 172: // 0x00ac _D
                    break;
                case 173: // 0x00ad       D
                    cmdNr = TypeCmdNr.Cmd_262;
                    break;
                case 177: // 0x00b1 _D
                    cmdNr = TypeCmdNr.Cmd_264;
                    cmdValue = lowByte;
                    break;
                case 178: // 0x00b2 _D
                    break;
                case 179: // 0x00b3       D
                    cmdNr = TypeCmdNr.Cmd_265;
                    cmdValue = lowByte;
                    break;
                case 180: // 0x00b4 _D
                    break;
                case 181: // 0x00b5       D
                    cmdNr = TypeCmdNr.Cmd_266;
                    cmdValue = lowByte;
                    break;
                case 182: // 0x00b6 _D
                    break;
                case 183: // 0x00b7       D
                    cmdNr = TypeCmdNr.Cmd_267;
                    cmdValue = lowByte;
                    break;
                case 184: // 0x00b8 _D
                    break;
                case 185: // 0x00b9       D
                    cmdNr = TypeCmdNr.Cmd_268;
                    // 0xB9 stores the address bits shifted down, except 255, which is kept whole.
                    // Example: lowByte 0x0B gives cmdValue 5.
                    if (lowByte == 255)
                    {
                        cmdValue = lowByte;
                    }
                    else
                    {
                        cmdValue = (byte)(lowByte >> 1);
                    }
                    break;
                case 186: // 0x00ba _D
                    break;
                case 187: // 0x00bb       D
                    cmdNr = TypeCmdNr.Cmd_269;
                    break;
                case 188: // 0x00bc _D
                    break;
                case 189: // 0x00bd       D
                    cmdNr = TypeCmdNr.Cmd_270;
                    break;
                case 193: // 0x00c1       D
                    cmdNr = TypeCmdNr.Cmd_272;
                    cmdValue = lowByte;
                    break;
                case 194: // 0x00c2 _D
                    break;
                case 195: // 0x00c3       D
                    cmdNr = TypeCmdNr.Cmd_273;
                    cmdValue = lowByte;
                    break;
                case 196: // 0x00c4 _D
                    break;
                case 197: // 0x00c5       D
                    cmdNr = TypeCmdNr.Cmd_274;
                    cmdValue = lowByte;
                    break;
                case 198: // 0x00c6 _D
                    break;
                case 199: // 0x00c7       D
                    cmdNr = TypeCmdNr.Cmd_275;
                    cmdValue = lowByte;
                    break;
                case 200: // 0x00c8 _D
                    break;
                case 201: // 0x00c9 Es darf nicht initialisiert sein
                    cmdNr = TypeCmdNr.Cmd_276;
                    cmdValue = lowByte;
                    break;
            }
        }

        /// <summary>
        /// lowByte is cast straight to the command enum, so byte value n becomes the member
        /// numbered n; for example, lowByte 0x05 gives (TypeCmdNr)5.
        /// </summary>
        protected void DaliInterpreterTwoByteLowByte()
        {
            try
            {
                cmdNr = (TypeCmdNr)lowByte;
            }
            catch
            {               
                cmdNr = TypeCmdNr.Nothing;
            }
        }

        /// <summary>
        /// Input-device special commands, reached only with lowByte 0xFF. The shape matches the
        /// two-byte table, but the parameter comes from thirdByte and the commands belong to the
        /// C10 series.
        /// </summary>
        protected void DaliInterpreterThreeByteInputDeviceHighByte()
        {
            switch (highByte)
            {
                case 161: // 0x00a1       D
                    cmdNr = TypeCmdNr.Cmd_C10256;
                    break;
                case 162: // 0x00a2 _D
                    break;
                case 163: // 0x00a3       D
                    cmdNr = TypeCmdNr.Cmd_C10257;
                    cmdValue = thirdByte;
                    break;
                case 164: // 0x00a4 _D
                    break;
                case 165: // 0x00a5       D
                    cmdNr = TypeCmdNr.Cmd_C10258;
                    break;
                case 166: // 0x00a6 _D
                    break;
                case 167: // 0x00a7       D
                    cmdNr = TypeCmdNr.Cmd_C10259;
                    break;
                case 168: // 0x00a8 _D
                    break;
                case 169: // 0x00a9       D
                    cmdNr = TypeCmdNr.Cmd_C10260;
                    break;
                case 170: // 0x00aa _D
                    break;
                case 171: // 0x00ab       D
                    cmdNr = TypeCmdNr.Cmd_C10261;
                    break;
                case 177: // 0x00b1       D
                    cmdNr = TypeCmdNr.Cmd_C10264;
                    cmdValue = thirdByte;
                    break;
                case 178: // 0x00b2 _D
                    break;
                case 179: // 0x00b3       D
                    cmdNr = TypeCmdNr.Cmd_C10265;
                    cmdValue = thirdByte;
                    break;
                case 180: // 0x00b4 _D
                    break;
                case 181: // 0x00b5        D
                    cmdNr = TypeCmdNr.Cmd_C10266;
                    cmdValue = thirdByte;
                    break;
                case 182: // 0x00b6 _D
                    break;
                case 183: // 0x00b7       D
                    cmdNr = TypeCmdNr.Cmd_C10267;
                    // 0xB7 and 0xB9 store thirdByte shifted right once unless it is 255; for
                    // example, thirdByte 0x0B gives 5.
                    if (thirdByte == 255)
                    {
                        cmdValue = thirdByte;
                    }
                    else
                    {
                        cmdValue = (byte)(thirdByte >> 1);
                    }
                    break;
                case 184: // 0x00b8 _D
                    break;
                case 185: // 0x00b9       D
                    cmdNr = TypeCmdNr.Cmd_C10268;
                    if (thirdByte == 255)
                    {
                        cmdValue = thirdByte;
                    }
                    else
                    {
                        cmdValue = (byte)(thirdByte >> 1);
                    }
                    break;
                case 186: // 0x00ba _D
                    break;
                case 187: // 0x00bb       D
                    cmdNr = TypeCmdNr.Cmd_C10269;
                    break;
                case 188: // 0x00bc _D
                    break;
                case 189: // 0x00bd       D
                    cmdNr = TypeCmdNr.Cmd_C10270;
                    break;
                case 195: // 0x00c3       D
                    cmdNr = TypeCmdNr.Cmd_C10273;
                    cmdValue = thirdByte;
                    break;
                case 196: // 0x00c4 _D
                    break;
                case 197: // 0x00c5       D
                    cmdNr = TypeCmdNr.Cmd_C10274;
                    cmdValue = thirdByte;
                    break;
                case 198: // 0x00c6 _D
                    break;
                case 199: // 0x00c7       D
                    cmdNr = TypeCmdNr.Cmd_C10275;
                    cmdValue = thirdByte;
                    break;
                case 200: // 0x00c8 _D
                    break;
            }
        }

        /// <summary>
        /// Commands are numbered 10000 plus thirdByte; for example, thirdByte 0x05 gives 10005. The
        /// range therefore stays clear of the values 0 to 255 from the two-byte cast and of the
        /// 11000 series.
        /// </summary>
        protected void DaliInterpreterThreeByteInputDeviceThirdByte()
        {
            try
            {
                cmdNr = (TypeCmdNr)(thirdByte + 10000);
            }
            catch
            {
                cmdNr = TypeCmdNr.Nothing;
            }
        }

        /// <summary>
        /// lowByte 0xC1 to 0xD1 map in order to C11001 to C11017, that is lowByte minus 192 plus
        /// 11000. Example: 0xC5 gives Cmd_C11005.
        /// </summary>
        protected void DaliInterpreterThreeByteInputDeviceLowByte()
        {
            switch (lowByte)
            {
                case 193: // 0x00c1     _D_
                    cmdNr = TypeCmdNr.Cmd_C11001;
                    break;
                case 194: // 0x00c2     _D_
                    cmdNr = TypeCmdNr.Cmd_C11002;
                    break;
                case 195: // 0x00c3        D
                    cmdNr = TypeCmdNr.Cmd_C11003;
                    break;
                case 196: // 0x00c4     _D_
                    cmdNr = TypeCmdNr.Cmd_C11004;
                    break;
                case 197: // 0x00c5        D
                    cmdNr = TypeCmdNr.Cmd_C11005;
                    break;
                case 198: // 0x00c6     _D_
                    cmdNr = TypeCmdNr.Cmd_C11006;
                    break;
                case 199: // 0x00c7        D
                    cmdNr = TypeCmdNr.Cmd_C11007;
                    break;
                case 200: // 0x00c8     _D_
                    cmdNr = TypeCmdNr.Cmd_C11008;
                    break;
                case 201: // 0x00c9        D
                    cmdNr = TypeCmdNr.Cmd_C11009;
                    break;
                case 202: // 0x00ca     _D_
                    cmdNr = TypeCmdNr.Cmd_C11010;
                    break;
                case 203: // 0x00cb        D
                    cmdNr = TypeCmdNr.Cmd_C11011;
                    break;
                case 204: // 0x00cc     _D_
                    cmdNr = TypeCmdNr.Cmd_C11012;
                    break;
                case 205: // 0x00cd        D
                    cmdNr = TypeCmdNr.Cmd_C11013;
                    break;
                case 206: // 0x00ce     _D_
                    cmdNr = TypeCmdNr.Cmd_C11014;
                    break;
                case 207: // 0x00cf        D
                    cmdNr = TypeCmdNr.Cmd_C11015;
                    break;
                case 208: // 0x00d0     _D_
                    cmdNr = TypeCmdNr.Cmd_C11016;
                    break;
                case 209: // 0x00d1        D
                    cmdNr = TypeCmdNr.Cmd_C11017;
                    break;
                default:
                    // An unlisted byte returns before channel is set, so cmdNr stays Error and
                    // channel is unchanged.
                    return;
            }
            // For a matched command, thirdByte is stored as channel and shown in the channel
            // column.
            channel = thirdByte;
        }

        /// <summary>
        /// Address rules for IEC input devices. Odd highByte values are commands: All for 0xC1 to
        /// 0xDF, broadcast 0xFF, unaddressed 0xFD, a short address, or a group from 0 to 31. Even
        /// values are event messages whose scheme comes from bit 7 of lowByte and bits 7 and 6 of
        /// highByte.
        /// </summary>
        private void SetCmdAdressTypIecInputDevice()
        {
            if ((highByte & 0b11100001) == 0b11000001)      // Broadcast
            {
                // Matches the odd bytes 0xC1 to 0xDF, whose top three bits are 110.
                cmdAdressTyp = TypCmdAdress.All;
                return;
            }

            if (highByte == 0b11111111)      
            {
                cmdAdressTyp = TypCmdAdress.Broadcast;
                return;
            }

            if (highByte == 0b11111101)      
            {
                cmdAdressTyp = TypCmdAdress.BroadcastUnadressed;
                return;
            }

            byte adress;
            if ((highByte & 0b00000001) != 0)
            {
                adress = (byte)((highByte & 0b01111110) >> 1);
                if ((highByte & 0b10000000) == 0)
                {
                    cmdAdressTyp = TypCmdAdress.Address;
                    cmdAdressValue = adress;
                    return;
                }
                // With bit 7 set, addresses above 31 (highByte 0xE1 and up, apart from 0xFD and
                // 0xFF) return with the All preset.
                if (adress > 31) return;

                cmdAdressTyp = TypCmdAdress.Group;
                cmdAdressValue = adress;
            }
            else
            {
                // Event messages: bit 7 of lowByte separates schemes 1, 3 and 4 from scheme 2,
                // scheme 0 and the power notification. Bits 6 to 2 of lowByte are kept as the
                // second field, which is reset to 0 for power notifications.
                bool iecReal = false;
                if ((lowByte & 0x80) != 0)
                {
                   iecReal = true;
                }
                cmdInstanceAdressValue = (byte)((lowByte & 0b01111100) >> 2);

                if (iecReal == false)
                {
                    // Scheme 1 carries a six-bit address in bits 6 to 1 of highByte; schemes 3 and
                    // 4 carry five bits, bits 5 to 1, and differ by bit 6. Example: highByte 0x14
                    // and lowByte 0x08 give scheme 1 with address 10 and second field 2.
                    if ((highByte & 0x80) == 0)
                    {
                        cmdAdressValue = (byte)((highByte & 0b01111110) >> 1);
                        cmdAdressTyp = TypCmdAdress.EecSignalScheme_1;
                    }
                    else
                    {
                        cmdAdressValue = (byte)((highByte & 0b00111110) >> 1);
                        if ((highByte & 0b01000000) == 0b00000000)
                        {
                            cmdAdressTyp = TypCmdAdress.EecSignalScheme_3;
                        }
                        else
                        {
                            cmdAdressTyp = TypCmdAdress.EecSignalScheme_4;
                        }
                    }
                }
                else
                {
                    if ((highByte & 0x80) == 0)
                    {
                        cmdAdressValue = (byte)((highByte & 0b01111110) >> 1);
                        cmdAdressTyp = TypCmdAdress.EecSignalScheme_2;
                    }
                    else
                    {
                        cmdAdressValue = (byte)((highByte & 0b00111110) >> 1);
                        if ((highByte & 0b01000000) == 0b00000000)
                        {
                            cmdAdressTyp = TypCmdAdress.EecSignalScheme_0;
                        }
                        else
                        {
                            // A power notification needs highByte 254 and the top three bits of
                            // lowByte set. Other bytes in this branch keep the All preset.
                            if ((highByte == 254) && ((lowByte & 0b11100000) == 0b11100000))
                            {
                                cmdInstanceAdressValue = 0;
                                cmdAdressTyp = TypCmdAdress.EecSignalScheme_PowerNotification;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Special commands of IEC input devices, keyed by highByte. Each of the four handled
        /// values sets typeInstanceByte to SpecialCommand, which the channel column shows as '.'.
        /// Unlisted highByte values leave cmdNr at Error.
        /// </summary>
        protected void DaliInterpreterThreeByteIecInputDevice_HighByte()
        {
            switch (highByte)
            {
                case 193:       // 0xc1     Special Commands - Addressing commands
                    typeInstanceByte = TypeInstanceByte.SpecialCommand;       
                    // Within 0xC1 the command is chosen by lowByte, and some commands take
                    // thirdByte as their parameter. Unlisted lowByte values leave cmdNr at Error.
                    switch (lowByte)
                    {
                        case 0x00:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C100;
                            break;
                        case 0x01:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C101;
                            break;
                        case 0x02:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C102;
                            break;
                        case 0x03:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C103;
                            break;
                        case 0x04:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C104;
                            break;
                        case 0x05:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C105;
                            cmdValue = thirdByte;
                            break;
                        case 0x06:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C106;
                            cmdValue = thirdByte;
                            break;
                        case 0x07:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C107;
                            cmdValue = thirdByte;
                            break;
                        case 0x08:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C108;
                            if (thirdByte == 255)
                            {
                                cmdValue = thirdByte;
                            }
                            else
                            {
                                cmdValue = thirdByte;
                            }
                            break;
                        case 0x09:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C109;
                            if (thirdByte == 255)
                            {
                                cmdValue = thirdByte;
                            }
                            else
                            {
                                cmdValue = thirdByte;
                            }
                            break;
                        case 0x0a:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C10A;
                            break;
                        case 0x20:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C120;
                            break;
                        case 0x21:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C121;
                            break;
                        case 0x30:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C130;
                            cmdValue = thirdByte;
                            break;
                        case 0x31:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C131;
                            cmdValue = thirdByte;
                            break;
                        case 0x32:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C132;
                            cmdValue = thirdByte;
                            break;
                        case 0x33:
                            cmdNr = TypeCmdNr.Cmd_IecIS_C133;
                            cmdValue = thirdByte;
                            break;
                    }
                    break;

                case 197:       // 0xc5    Special Commands - Timer commands
                    typeInstanceByte = TypeInstanceByte.SpecialCommand;
                    cmdNr = TypeCmdNr.Cmd_IecIS_C5xx;
                    break;

                case 199:       // 0xc7    Special Commands - Event filter commands
                    typeInstanceByte = TypeInstanceByte.SpecialCommand;
                    cmdNr = TypeCmdNr.Cmd_IecIS_C7xx;
                    // The event-filter kinds combine lowByte and thirdByte into one 16-bit value;
                    // for example, 0x12 and 0x34 give 0x1234.
                    cmdValue = (ushort) ((lowByte << 8) | thirdByte);
                    break;

                case 201:       // 0xc9    Special Commands - Event filter commands
                    typeInstanceByte = TypeInstanceByte.SpecialCommand;
                    cmdNr = TypeCmdNr.Cmd_IecIS_C9xx;
                    cmdValue = (ushort) ((lowByte << 8) | thirdByte);
                    break;
            }
        }

        /// <summary>
        /// Device-level commands are numbered 196608 plus thirdByte.
        /// </summary>
        protected void DaliInterpreterThreeByteIecInputDevice_ThirdByteDevice()
        {
            try
            {
                cmdNr = (TypeCmdNr)(thirdByte + 196608);
            }
            catch
            {
                cmdNr = TypeCmdNr.Nothing;
            }
        }

        /// <summary>
        /// Instance commands are numbered from thirdByte with one of three offsets 256 apart:
        /// 196608 for device, 196864 for instance and 197120 for feature kinds, so the three byte
        /// ranges never overlap. Example: InstanceNumber with thirdByte 12 gives 196876. Reserved
        /// gives Nothing, and any kind not listed leaves cmdNr unchanged.
        /// </summary>
        protected void DaliInterpreterThreeByteIecInputDevice_ThirdByteInstanz()
        {
            try
            {
                switch (typeInstanceByte)
                {
                    case TypeInstanceByte.InstanceNumber:
                    case TypeInstanceByte.InstanceGroup:
                    case TypeInstanceByte.InstanceType:
                    case TypeInstanceByte.InstanceBroadcast:
                        cmdNr = (TypeCmdNr)(thirdByte + 196864);
                        break;
                    case TypeInstanceByte.FeatureInstanceNumber:
                    case TypeInstanceByte.FeatureInstanceGroup:
                    case TypeInstanceByte.FeatureInstanceType:
                    case TypeInstanceByte.FeatureBroadcast:
                    case TypeInstanceByte.FeatureInstanceBroadcast:
                    case TypeInstanceByte.FeatureDevice:
                        cmdNr = (TypeCmdNr)(thirdByte + 197120);
                        break;
                    case TypeInstanceByte.Device:
                        cmdNr = (TypeCmdNr)(thirdByte + 196608);
                        break;
                    case TypeInstanceByte.Reserved:
                        cmdNr = TypeCmdNr.Nothing;
                        break;
                }
            }
            catch
            {
                cmdNr = TypeCmdNr.Nothing;
            }
        }

        /// <summary>
        /// Reports the instance addressing of an IEC input command from lowByte. parParam is
        /// written only for the six numbered kinds, with the low five bits of channel, and is
        /// otherwise left as passed. Without a description, or for any other command group, the
        /// result is Nothing.
        /// </summary>
        public TypeControlDeviceAddressScheme GetControlDeviceAddressScheme(ref byte parParam)
        {
            TypeControlDeviceAddressScheme wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.Nothing;
            if (descriptionItem != null)
            {
                if (descriptionItem.typeCmdGroup == TypeCmdGroup.IecInput)
                {
                    switch (lowByte)
                    {
                        case 0b11111001:
                            wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.FeatureBroadcast;
                            break;
                        case 0b11111101:
                            wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.FeatureOnInstanceBroadcastLevel;
                            break;
                        case 0b11111111:
                            wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.InstanceBroadcast;
                            break;
                        case 0b11111100:
                            wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.FeatureOnDeviceLevel;
                            break;
                        case 0b11111110:
                            wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.Device;
                            break;
                        default:
                            // The mask keeps the top three bits. The six values listed match the
                            // instance kinds in DailGetCmdNr, while 010 (reserved) and any
                            // remaining byte with all three bits set give Nothing. Example:
                            // lowByte 0x85 gives InstanceGroup, with parParam 5 when channel holds
                            // 5.
                            byte type = (byte) (0b11100000 & lowByte);
                            switch (type)
                            {
                                case 0b00000000:
                                    parParam = (byte)(channel & 0b00011111);
                                    wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.InstanceNumber;
                                    break;
                                case 0b10000000:
                                    parParam = (byte)(channel & 0b00011111);
                                    wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.InstanceGroup;
                                    break;
                                case 0b11000000:
                                    parParam = (byte)(channel & 0b00011111);
                                    wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.InstanceType;
                                    break;
                                case 0b00100000:
                                    parParam = (byte)(channel & 0b00011111);
                                    wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.FeatureOnInstanceNumberLevel;
                                    break;
                                case 0b10100000:
                                    parParam = (byte)(channel & 0b00011111);
                                    wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.FeatureOnInstanceGroupLevel;
                                    break;
                                case 0b01100000:
                                    parParam = (byte)(channel & 0b00011111);
                                    wsTypeControlDeviceAddressScheme = TypeControlDeviceAddressScheme.FeatureOnInstanceTypeLevel;
                                    break;
                            }
                            break;
                    }
                }
            }

            return wsTypeControlDeviceAddressScheme ;
        }

        /// <summary>
        /// Control-device special commands. Only highByte 244 is handled, and lowByte selects the
        /// command. 0x08 and 0x09 shift thirdByte right once unless it is 255; the other commands
        /// take thirdByte unchanged or not at all.
        /// </summary>
        protected void DaliInterpreterThreeByteControlDeviceHighByte()
        {
            switch (highByte)
            {
                case 244:       // 0x01f4
                    switch (lowByte)
                    {
                        case 0x00:
                            cmdNr = TypeCmdNr.Cmd_CdS0;
                            break;
                        case 0x01:
                            cmdNr = TypeCmdNr.Cmd_CdS1;
                            break;
                        case 0x02:
                            cmdNr = TypeCmdNr.Cmd_CdS2;
                            break;
                        case 0x03:
                            cmdNr = TypeCmdNr.Cmd_CdS3;
                            break;
                        case 0x04:
                            cmdNr = TypeCmdNr.Cmd_CdS4;
                            break;
                        case 0x05:
                            cmdNr = TypeCmdNr.Cmd_CdS5;
                            cmdValue = thirdByte;
                            break;
                        case 0x06:
                            cmdNr = TypeCmdNr.Cmd_CdS6;
                            cmdValue = thirdByte;
                            break;
                        case 0x07:
                            cmdNr =TypeCmdNr.Cmd_CdS7;
                            cmdValue = thirdByte;
                            break;
                        case 0x08:
                            cmdNr = TypeCmdNr.Cmd_CdS8;
                            if (thirdByte == 255)
                            {
                                cmdValue = thirdByte;
                            }
                            else
                            {
                                cmdValue = (byte)(thirdByte >> 1);
                            }
                            break;
                        case 0x09:
                            cmdNr = TypeCmdNr.Cmd_CdS9;
                            if (thirdByte == 255)
                            {
                                cmdValue = thirdByte;
                            }
                            else
                            {
                                cmdValue = (byte)(thirdByte >> 1);
                            }
                            break;
                        case 0x0a:
                            cmdNr = TypeCmdNr.Cmd_CdS10;
                            break;
                        case 0x0b:
                            cmdNr = TypeCmdNr.Cmd_CdS11;
                            break;
                        case 0x0c:
                            cmdNr = TypeCmdNr.Cmd_CdS12;
                            cmdValue = thirdByte;
                            break;
                        case 0x20:
                            cmdNr = TypeCmdNr.Cmd_CdS32;
                            cmdValue = thirdByte;
                            break;
                        case 0x30:
                            cmdNr = TypeCmdNr.Cmd_CdS48;
                            cmdValue = thirdByte;
                            break;
                        case 0x31:
                            cmdNr = TypeCmdNr.Cmd_CdS49;
                            cmdValue = thirdByte;
                            break;
                        case 0x32:
                            cmdNr = TypeCmdNr.Cmd_CdS50;
                            cmdValue = thirdByte;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Control-device commands are numbered 20000 plus thirdByte; for example, 0x10 gives
        /// 20016.
        /// </summary>
        protected void DaliInterpreterThreeByteControlDeviceThirdByte()
        {
            try
            {
                cmdNr = (TypeCmdNr)(thirdByte + 20000);
            }
            catch
            {
                cmdNr = TypeCmdNr.Nothing;
            }
        }

        /// <summary>
        /// A lowByte below 64 is a command numbered 21000 plus lowByte, with thirdByte as channel.
        /// From 64 up, the top two bits pick one of three commands and the low six bits become
        /// channel. Example: lowByte 0x85 gives Cmd_Cd1065 with channel 5.
        /// </summary>
        protected void DaliInterpreterThreeByteControlDeviceLowByte()
        {
            byte wsAdressType;
            if (lowByte < 64) 
            {
                try
                {
                    cmdNr = (TypeCmdNr)(lowByte + 21000);
                    channel = thirdByte;
                }
                catch
                {
                    cmdNr = TypeCmdNr.Nothing;
                }
            }
            else
            {
                wsAdressType = (byte)(lowByte >> 6);
                channel = (byte)(lowByte & 0b00111111);

                switch (wsAdressType)
                {
                    case 1:
                        cmdNr = TypeCmdNr.Cmd_Cd1064;
                        break;
                    case 2:
                        cmdNr = TypeCmdNr.Cmd_Cd1065;
                        break;
                    case 3:
                        cmdNr = TypeCmdNr.Cmd_Cd1066;
                        break;
                }
            }

        }

        /// <summary>
        /// Decodes Syrovio frames after SetCmdAdressTyp. vendorBit picks the vendor or the plain
        /// table. Within each, All frames use highByte as the command and addressed frames use
        /// lowByte, and unlisted values keep Error.
        /// </summary>
        protected void DaliInterpreterSyrovio()
        {
            if (vendorBit == true)
            {
                if (cmdAdressTyp == TypCmdAdress.All)
                {
                    switch (highByte)
                    {
                        case 161:		//	0x00a1
                            cmdNr = TypeCmdNr.CmdO_1256;
                            cmdValue = lowByte;
                            break;
                        case 162:		//	0x00a2
                        case 164:		//	0x00a4
                            break;
                        case 163:  //		0x00a3
                            cmdNr = TypeCmdNr.CmdO_1257;
                            cmdValue = lowByte;
                            break;
                        case 165:  //		0x00a5
                            cmdNr = TypeCmdNr.CmdO_1258;
                            cmdValue = lowByte;
                            break;
                    }
                }
                else
                {
                    // Vendor commands are decoded only for addressed frames with bit 0 set in
                    // highByte; bit 0 clear leaves Error.
                    if ((highByte & 0x01) == 1)	//			nur Empfangener Befehl
                    {
                        switch (lowByte)
                        {
                            case 0:
                                cmdNr = TypeCmdNr.CmdO_1000;
                                break;
                            case 1:
                                cmdNr = TypeCmdNr.CmdO_1001;
                                break;
                            case 2:
                                cmdNr = TypeCmdNr.CmdO_1002;
                                break;
                            case 3:
                                cmdNr = TypeCmdNr.CmdO_1003;
                                break;
                            case 4:
                                cmdNr = TypeCmdNr.CmdO_1004;
                                break;
                            case 5:
                                cmdNr = TypeCmdNr.CmdO_1005;
                                break;
                            case 6:
                                cmdNr = TypeCmdNr.CmdO_1006;
                                break;
                            case 7:
                                cmdNr = TypeCmdNr.CmdO_1007;
                                break;
                            case 8:
                                cmdNr = TypeCmdNr.CmdO_1008;
                                break;
                            case 16:
                                cmdNr = TypeCmdNr.CmdO_1016;
                                break;
                            case 32:
                                cmdNr = TypeCmdNr.CmdO_1032;
                                break;
                        }
                    }
                }
            } 
            else
            {
                // Plain special commands: the even values listed only break, so they stay Error.
                // The odd values store lowByte as cmdValue, except 0xB1, which shifts it right
                // once unless it is 255.
                if (cmdAdressTyp == TypCmdAdress.All)
                {
                    switch (highByte)
                    {
                        case 161:		//			//	Special Command DALI-Type 0x00a1
                            cmdNr = TypeCmdNr.CmdO_256;
                            cmdValue = lowByte;
                            break ;
                        case 162:		//			//	Special Command DALI-Type 0x00a2
                        case 164:		//			//	Special Command DALI-Type 0x00a4
                        case 166:		//			//	Special Command DALI-Type 0x00a6
                        case 168:		//			//	Special Command DALI-Type 0x00a8
                        case 170:		//			//	Special Command DALI-Type 0x00aa
                        case 172:		//			//	Special Command DALI-Type 0x00ac
                        case 174:		//			//	Special Command DALI-Type 0x00ae
                        case 176:		//			//	Special Command DALI-Type 0x00b0
                        case 178:		//			//	Special Command DALI-Type 0x00b2
                        case 180:		//			//	Special Command DALI-Type 0x00b4
                        case 182:		//			//	Special Command DALI-Type 0x00b6
                            break ;
                        case 163:  //			//	Special Command DALI-Type 0x00a3
                            cmdNr = TypeCmdNr.CmdO_257;
                            cmdValue = lowByte;
                            break;
                        case 165:  //			//	Special Command DALI-Type 0x00a5
                            cmdNr = TypeCmdNr.CmdO_258;
                            cmdValue = lowByte;
                            break;
                        case 167:  //			//	Special Command DALI-Type 0x00a7
                            cmdNr = TypeCmdNr.CmdO_259;
                            cmdValue = lowByte;
                            break;
                        case 169:  //			//	Special Command DALI-Type 0x00a9
                            cmdNr = TypeCmdNr.CmdO_260;
                            cmdValue = lowByte;
                            break;
                        case 171:  //			//	Special Command DALI-Type 0x00ab
                            cmdNr = TypeCmdNr.CmdO_261;
                            cmdValue = lowByte;
                            break;
                        case 173:
                            cmdNr = TypeCmdNr.CmdO_262;
                            cmdValue = lowByte;
                            break;
                        case 175:  //			//	Special Command DALI-Type 0x00af
                            cmdNr = TypeCmdNr.CmdO_263;
                            cmdValue = lowByte;
                            break;
                        case 177:
                            cmdNr = TypeCmdNr.CmdO_264;
                            if (lowByte == 255)
                            {
                                cmdValue = lowByte;
                            }
                            else
                            {
                                cmdValue = (byte)(lowByte >> 1);
                            }
                            break;
                        case 179:  //			//	Var 3 2-Byte Befehle an alle Geraete DALI-Type 0x00b3
                            cmdNr = TypeCmdNr.CmdO_265;
                            cmdValue = lowByte;
                            break;
                        case 181:  //			//	Special Command DALI-Type 0x00b5
                            cmdNr = TypeCmdNr.CmdO_266;
                            cmdValue = lowByte;
                            break;
                        case 183:  //			//	Special Command DALI-Type 0x00b7
                            cmdNr = TypeCmdNr.CmdO_267;
                            cmdValue = lowByte;
                            break;
                    }
                }
                else
                {
                    // In addressed frames, bit 0 clear reads lowByte from a short table of
                    // CmdO_Init commands. Bit 0 set reads the numbered CmdO table, where lowByte n
                    // gives CmdO_n for 1 to 16 and for the three higher values listed.
                    if ((highByte & 0x01) == 0)	//			Special Commands
                    {
                        switch (lowByte)
                        {
                            case 78:
                                break ;
                            case 79:
                                cmdNr = TypeCmdNr.CmdO_Init_O;
                                break;
                            case 80:
                                break ;
                            case 81:
                                break ;
                            case 83:
                                cmdNr = TypeCmdNr.CmdO_Init_S;
                                break;
                            case 82:
                                cmdNr = TypeCmdNr.CmdO_Init_R;
                                break;
                            case 65:
                                cmdNr = TypeCmdNr.CmdO_Init_A;
                                break;
                            case 77:
                                cmdNr = TypeCmdNr.CmdO_Init_M;
                                break;
                        }

                    }
                    else
                    {
                           switch (lowByte)
                            {
                                case 0x01:
                                    cmdNr = TypeCmdNr.CmdO_1;
                                    break;
                                case 0x02:
                                    cmdNr = TypeCmdNr.CmdO_2;
                                    break;
                                case 0x03:
                                    cmdNr = TypeCmdNr.CmdO_3;
                                    break;
                                case 0x04:
                                    cmdNr = TypeCmdNr.CmdO_4;
                                    break;
                                case 0x05:
                                    cmdNr = TypeCmdNr.CmdO_5;
                                    break;
                                case 0x06:
                                    cmdNr = TypeCmdNr.CmdO_6;
                                    break;
                                case 0x07:
                                    cmdNr = TypeCmdNr.CmdO_7;
                                    break;
                                case 0x08:
                                    cmdNr = TypeCmdNr.CmdO_8;
                                    break;
                                case 0x09:
                                    cmdNr = TypeCmdNr.CmdO_9;
                                    break;
                                case 0x0a:
                                    cmdNr = TypeCmdNr.CmdO_10;
                                    break;
                                case 0x0b:
                                    cmdNr = TypeCmdNr.CmdO_11;
                                    break;
                                case 0x0c:
                                    cmdNr = TypeCmdNr.CmdO_12;
                                    break;
                                case 0x0d:
                                    cmdNr = TypeCmdNr.CmdO_13;
                                    break;
                                case 0x0e:
                                    cmdNr = TypeCmdNr.CmdO_14;
                                    break;
                                case 0x0f:
                                    cmdNr = TypeCmdNr.CmdO_15;
                                    break;
                                case 0x10:
                                    cmdNr = TypeCmdNr.CmdO_16;
                                    break;
                                case 0x98:
                                    cmdNr = TypeCmdNr.CmdO_152;
                                    break;
                                case 0x9c:
                                    cmdNr = TypeCmdNr.CmdO_156;
                                    break;
                                case 0x9d:
                                    cmdNr = TypeCmdNr.CmdO_157;
                                    break;
                            }

                    }
                }
            }            
        }
    }

}
