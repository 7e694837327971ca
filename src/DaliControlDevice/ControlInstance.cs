/*
 * Models one channel of a DALI control device as a set of data items and keeps them in step with
 * the bus. Init builds the items from a static descriptor list and registers them in dataItems.
 * ScanStep builds a query for the item the scan manager names, and SetScanStepResult stores the
 * reply. PropertyChange queues edits that ChangeStep later turns into command sequences.
 * GetDaliItem updates the same items from observed bus traffic. A valid deviceType creates or
 * replaces a child block through UpdateDeviceTypeInstance, and the parent's version decides
 * whether signalMode and inTheLoop are read from the device or from this instance.
 */
using Common;
using DaliCommunication;
using System;
using System.Text;

namespace DaliControlDevice
{
    /// <summary>
    /// Einer Multi-Schalt-Instanz.
    /// </summary>
    public class ControlInstance : ElementDataItems
    {
        /// <summary>
        /// Liste der möglichen internen Daten-Elemente.
        /// </summary>
        public static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Change log handed to every data item except guid and channel; it must be assigned before
        /// Init runs, because Init passes it into each item's constructor, and the plain
        /// constructor leaves it null.
        /// </summary>
        private DataChangeLog dataChangeLog;

        /// <summary>
        /// Das übergeordnete Control-Device.
        /// </summary>
        public ControlDevice controlDevice;

        //----------------------------------------------------------
        // von DALI:

        /// <summary>
        /// 0..15. Bei Input 0..23, falls 16 und 17 auf einem Kanal.
        /// </summary>
        public ValidByte channel;

        /// <summary>
        /// FIFO der eingehenden Werte.
        /// </summary>		
        public ValidUInt16 inputValue;        

        /// <summary>
        /// FIFO der eingehenden Werte - Vergleichsbit.
        /// </summary>
        public ValidBool inputValueOdd;

        /// <summary>
        /// offline .. online.
        /// </summary>
        public ValidByte plugPlayType;

        /// <summary>
        /// nicht in Betrieb .. in Betrieb.
        /// </summary>
        public ValidBool inTheLoop;        

        /// <summary>
        /// Richtungssignalisierung aus .. an.
        /// </summary>
        public ValidBool signalMode;

        /// <summary>
        /// 8 .. 16;
        /// </summary>
        public ValidByte resolution;

        /// <summary>
        /// 1:Keine Instanzen spezifische Information, 3:Multi-Schalter-Schnittstelle
        /// </summary>
        public ValidByte deviceType;

        /// <summary>
        /// 0:idle, 1:shortTouch, 2:longTouch, 3:negTouch
        /// </summary>
        public ValidByte eventScheme;

        /// <summary>
        /// 0 .. 7
        /// </summary>
        public ValidByte eventPriority;

        /// <summary>
        /// Bit #0 =1: idle.
        /// Bit #1 =1: shortTouch.
        /// Bit #2 =1: longTouch.
        /// Bit #3 =1: negTouch.
        /// </summary>
        public ValidByte eventFilter;
        
        //----------------------------------------------------------
        // eigene:

        /// <summary>
        /// Spezialisierter Elementblock in Abhängigkeit von deviceType.
        /// </summary>
        public ElementDataItems deviceTypeInstance;

        /// <summary>
        /// Für Protokoll.
        /// </summary>
        public ValidUInt16 lastSendEvent;

        /// <summary>
        /// Kode der Instanz.
        /// </summary>
        public const byte constMidByte = 0xC0;

        /// <summary>
        /// Liste der nicht gesendeten Einstellungen.
        /// </summary>
        private ChangeItemContainer changeItemContainer;

        /// <summary>
        /// Composed display title "controller.instance", e.g. coupler title "K1" and instance title
        /// "Taster" give "K1.Taster"; without a valid coupler title only "Taster" is returned.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override ValidString Titel
        {
            get
            {
                ValidString r;

                // Both titles are looked up by device class with index 0: the coupler title from
                // the parent device, the instance title from this object.
                DeviceTitel titelController = DeviceTitel.GetDeviceTitelByDeviceClass(
                    TypeDeviceTitelClass.ControlCoupler,
                    controlDevice, 0
                    );

                DeviceTitel titel = DeviceTitel.GetDeviceTitelByDeviceClass(
                    TypeDeviceTitelClass.ControlInstance, 
                    this, 0
                    );

                // The instance title decides everything: when it is missing or invalid, a fresh
                // ValidString is returned with no text set, even if the coupler title is valid.
                if (titel != null && titel.Titel.Valid)
                {
                    if (titelController != null && titelController.Titel.Valid)
                    {
                        r = new ValidString();
                        r.ValidText = titelController.Titel.Text + "." + titel.Titel.Text;
                    }
                    else
                    {
                        r = new ValidString();
                        r.ValidText = titel.Titel.Text;
                    }
                }
                else
                {
                    r = new ValidString();
                }

                return r;
            }
        }

        /// <summary>
        /// Same lookup as the instance title inside Titel; may return null, which ToString handles
        /// by printing "???".
        /// </summary>
        public DeviceTitel DeviceTitel
        {
            get
            {
                return DeviceTitel.GetDeviceTitelByDeviceClass(
                    TypeDeviceTitelClass.ControlInstance, 
                    this, 0
                    );
            }
        }

        /// <summary>
        /// Signalisierung des Richtungswechsels an oder aus.
        /// Kalibrierte Geräte bis V1: ControlDevice.
        /// Seit V3: ControlInstance.
        /// </summary>
        public ValidBool SignalMode
        {
            get
            {
                // A parent version of 0 or 1 takes the device-level flag; versions 2 and up, or an
                // invalid version, take this instance's own field, e.g. version 1 returns
                // controlDevice.signalMode and version 3 returns signalMode.
                if (controlDevice.version.Valid && controlDevice.version.Wert <= 1)
                {
                    return controlDevice.signalMode;
                }
                else
                {
                    return signalMode;
                }
            }
        }

        /// <summary>
        /// Eine Instanz nimmt am aktiven Multiplexing-Schleifenbetrieb teil, wenn ein zuvor geändertes Attribut nach dem nächsten erfolgreichen Schleifendurchlauf wieder gültig wird.
        /// Kalibrierte Geräte bis V1: ControlDevice.
        /// Seit V3: ControlInstance.
        /// </summary>
        public ValidBool InTheLoop
        {
            get
            {
                // Same version split as SignalMode: version 0 or 1 reads controlDevice.inTheLoop,
                // otherwise or with an invalid version this instance's inTheLoop.
                if (controlDevice.version.Valid && controlDevice.version.Wert <= 1)
                {
                    return controlDevice.inTheLoop;
                }
                else
                {
                    return inTheLoop;
                }
            }
        }

        /// <summary>
        /// True, wenn Switch innerhalb der gewählten Auflösung nicht auf Null steht.
        /// </summary>
        public ValidBool isOverloaded
        {
            get
            {
                // Stays as constructed when inputValue or resolution is invalid, so callers must
                // check validity before reading the result.
                ValidBool r = new ValidBool();

                if (inputValue.Valid && resolution.Valid)
                {
                    // Int32.MaxValue is 2^31-1, so its remainder by 2^resolution is
                    // 2^resolution-1, the largest value at that resolution: 8 gives 255, 16 gives
                    // 65535. The result is true only when the scaled value has reached that
                    // maximum.
                    int mask = Int32.MaxValue % (1 << (resolution.Wert));

                    ValidUInt16 realValue = RealInputValue;

                    r.ValidWert = (realValue.Wert >= mask);
                }

                return r;
            }
        }

        /// <summary>
        /// inputValue bei der momentanen Auflösung.
        /// </summary>
        public ValidUInt16 RealInputValue
        {
            get
            {
                ValidUInt16 result = new ValidUInt16();

                if (inputValue.Valid && resolution.Valid)
                {
                    // Keeps the top resolution bits of the 16-bit raw value, e.g. 0xABCD with
                    // resolution 8 shifts right by 8 to 0xAB (171); resolution 16 leaves the value
                    // unchanged.
                    result.ValidWert = (UInt16)(inputValue.Wert >> (16 - resolution.Wert));
                }
                else
                {
                    // The invalid state is set explicitly, so callers can tell "no data" apart
                    // from a genuine zero.
                    result.Valid = false;
                }

                return result;
            }
        }

        /// <summary>
        /// inputValue bei der momentanen Auflösung in Prozent.
        /// </summary>
        public string RealInputValueProzent
        {
            get
            {
                if (inputValue.Valid)
                {
                    // Uses the full 16-bit raw value regardless of resolution, e.g. 32768 gives
                    // 50.0008 rounded to one decimal, 50, shown as "50 %"; the decimal separator
                    // follows the current culture, and an invalid value gives an empty string.
                    return Math.Round(((inputValue.Wert * 100.0) / 65535.0), 1).ToString() + " %";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// inputValue bei der momentanen Auflösung in Prozent.
        /// </summary>
        public double RealInputValueProzentDouble
        {
            get
            {
                if (inputValue.Valid)
                {
                    // Unrounded counterpart of RealInputValueProzent, e.g. 16384 gives about
                    // 25.0004; an invalid value returns 0.0, which cannot be told apart from a
                    // real zero.
                    return (((inputValue.Wert * 100.0) / 65535.0));
                }
                else
                {
                    return 0.0;
                }
            }
        }

        /// <summary>
        /// Initialisierung der Liste der möglichen ValidBase-Namen.
        /// </summary>
        public static void InitClass()
        {
            // Builds the shared static descriptor list once; every instance's Init looks its
            // descriptors up by name in this list, and FillDataItemDiscriptorList adds the whole
            // list when not in default mode.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 100));
                dataItemList.list.Add(new DataItemDiscriptor("channel", 60));
                // inputValue and inputValueOdd are the only entries created with the extended
                // descriptor constructor; the other entries use only a name and a number.
                dataItemList.list.Add(new DataItemDiscriptor("inputValue", 60, TypeDataItemFormat.Nothing, false, false, true));
                dataItemList.list.Add(new DataItemDiscriptor("inputValueOdd", 40, TypeDataItemFormat.Nothing, false, false, true));
                dataItemList.list.Add(new DataItemDiscriptor("plugPlayType", 75));
                dataItemList.list.Add(new DataItemDiscriptor("quiescentMode", 75));
                dataItemList.list.Add(new DataItemDiscriptor("inTheLoop", 75));
                dataItemList.list.Add(new DataItemDiscriptor("lastSendEvent", 75));
                dataItemList.list.Add(new DataItemDiscriptor("signalMode", 75));
                dataItemList.list.Add(new DataItemDiscriptor("resolution", 75));
                dataItemList.list.Add(new DataItemDiscriptor("deviceType", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventScheme", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventPriority", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventFilter", 75));
            }
        }

        /// <summary>
        /// Initialisierung der Elementvariablen.
        /// </summary>
        /// <param name="controlDevice">Übergeordnetes Control-Device</param>
        /// <param name="channel">Kanal</param>
        public void Init(ControlDevice controlDevice, byte channel)
        {
            // xmlName is the element name that ReadXmlElement in a parent would match; it is set
            // before any item is created.
            xmlName = "ControlInstance";
            name = "Instance";
            SendChangeMessageUpdateWithAdd = true;

            this.controlDevice = controlDevice;

            // Lets the constructors work even when InitClass was never called, since every
            // following line reads from dataItemList.
            if (dataItemList == null)
            {
                InitClass();
            }

            // Each item is created with its descriptor and this instance as owner, then appended
            // to dataItems, which SetInvalid and CheckScanOnlyIfInvalid walk; guid and channel get
            // no change log.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            this.channel = new ValidByte(dataItemList.GetDataItemByName("channel"), this);
            // The channel comes from the constructor and is valid right away; SetInvalid never
            // clears it, so scan and change commands can always address the channel.
            this.channel.ValidWert = channel;
            dataItems.Add(this.channel);

            inputValue = new ValidUInt16(dataItemList.GetDataItemByName("inputValue"), this, dataChangeLog);
            dataItems.Add(inputValue);
            
            inputValueOdd = new ValidBool(dataItemList.GetDataItemByName("inputValueOdd"), this, dataChangeLog);
            dataItems.Add(inputValueOdd);

            plugPlayType = new ValidByte(dataItemList.GetDataItemByName("plugPlayType"), this, dataChangeLog);
            dataItems.Add(plugPlayType);            

            inTheLoop = new ValidBool(dataItemList.GetDataItemByName("inTheLoop"), this, dataChangeLog);
            dataItems.Add(inTheLoop);

            lastSendEvent = new ValidUInt16(dataItemList.GetDataItemByName("lastSendEvent"), this, dataChangeLog);
            dataItems.Add(lastSendEvent);

            signalMode = new ValidBool(dataItemList.GetDataItemByName("signalMode"), this, dataChangeLog);
            dataItems.Add(signalMode);

            resolution = new ValidByte(dataItemList.GetDataItemByName("resolution"), this, dataChangeLog);
            dataItems.Add(resolution);

            deviceType = new ValidByte(dataItemList.GetDataItemByName("deviceType"), this, dataChangeLog);
            dataItems.Add(deviceType);

            eventScheme = new ValidByte(dataItemList.GetDataItemByName("eventScheme"), this, dataChangeLog);
            dataItems.Add(eventScheme);

            eventPriority = new ValidByte(dataItemList.GetDataItemByName("eventPriority"), this, dataChangeLog);
            dataItems.Add(eventPriority);

            eventFilter = new ValidByte(dataItemList.GetDataItemByName("eventFilter"), this, dataChangeLog);
            dataItems.Add(eventFilter);
        }

        /// <summary>
        /// Leaves dataChangeLog null, so the items created in Init get a null log.
        /// </summary>
        public ControlInstance(ControlDevice controlDevice, byte channel)
        {
            Init(controlDevice, channel);
        }

        /// <summary>
        /// Für Project-Mode.
        /// </summary>
        public ControlInstance(ControlDevice controlDevice, byte channel, DataChangeLog dataChangeLog)
        {
            // Assigned before Init so the data items receive this log rather than null.
            this.dataChangeLog = dataChangeLog;

            Init(controlDevice, channel);
        }

        /// <summary>
        /// Für Config-Mode.
        /// </summary>
        public ControlInstance(ControlDevice controlDevice, byte channel, DataChangeLog dataChangeLog, bool makeGuid)
        {
            this.dataChangeLog = dataChangeLog;

            // Init runs first, so guid exists before a new identifier is written into it.
            Init(controlDevice, channel);

            // Only in this mode is a random identifier generated; otherwise guid keeps whatever
            // state its constructor gave it.
            if (makeGuid)
            {
                Guid id = Guid.NewGuid();
                guid.ValidText = id.ToString();
            }
        }

        /// <summary>
        /// When this instance's resolution or inputValue changes, the derived values realInputValue
        /// and realInputValueProzent are announced as changed too, before the base class handles
        /// the original message, so listeners refresh the computed values.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if (message.element == this)
            {
                if (message.type == TypeMessage.ChangeValue)
                {
                    string s = message.name;

                    if (s == "resolution" || s == "inputValue")
                    {
                        SendChangeMessage("realInputValue");
                        SendChangeMessage("realInputValueProzent");
                    }
                }
            }

            base.SendMessage(message);
        }

        /// <summary>
        /// Receives messages from elements around this instance; messages it sent itself are
        /// dropped so forwarding cannot loop back.
        /// </summary>
        public override void ChangeMessageInformContainerItems(ChangeMessage message)
        {
            if (message.source == this)
            {
                return;
            }

            switch (message.name)
            {
                // Device-level values are shown through this instance (GetDataItemStringObject
                // delegates them), so their change is re-announced under the same name with the
                // original source.
                case "shortAddress":
                case "port":
                case "channelSize":
                case "quiescentMode":
                case "inTheLoop":
                    SendChangeMessage(message.name, message.source);
                    break;

                // A version change can move SignalMode across the version-1 threshold, so
                // signalMode is re-announced from whichever source is now active, but only if that
                // source is valid; plugPlayType and resolution are re-announced when valid as
                // well.
                case "version":
                    SendChangeMessage(message.name, message.source);

                    if (controlDevice.version.Valid && controlDevice.version.Wert <= 1)
                    {
                        if (controlDevice.signalMode.Valid)
                        {
                            SendChangeMessage("signalMode", message.source);
                        }
                    }
                    else
                    {
                        if (signalMode.Valid)
                        {
                            SendChangeMessage("signalMode", message.source);
                        }
                    }

                    if (plugPlayType.Valid)
                    {
                        SendChangeMessage("plugPlayType", message.source);
                    }
                    if (resolution.Valid)
                    {
                        SendChangeMessage("resolution", message.source);
                    }

                    break;
            }
        }

        /// <summary>
        /// Adds this instance's descriptors only when 0 &lt; deep &lt;= deepMax; at depth 0 or
        /// beyond the limit only the base class contributes, which it always does.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    // Default mode adds a fixed short set of names; "displayValue" and
                    // "configurationId" are looked up in the same static list built by InitClass.
                    if (onlyDefault)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("channel"));
                        list.AddItem(dataItemList.GetDataItemByName("inputValue"));
                        list.AddItem(dataItemList.GetDataItemByName("displayValue"));
                        list.AddItem(dataItemList.GetDataItemByName("configurationId"));
                        list.AddItem(dataItemList.GetDataItemByName("signalMode"));
                    }
                    else
                    {
                        list.AddList(dataItemList);
                    }
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Names computed here or owned by the parent device are handled first; every other name
        /// goes to the base class. A null descriptor returns null.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor != null)
            {
                switch (discriptor.Name)
                {
                    case "channel":
                        return new StringObject(channel.ToString());

                    case "shortAddress":
                    case "port":
                    case "channelSize":
                    case "version":
                    case "quiescentMode":
                        // Device-level names are answered by the parent device; when there is no
                        // parent, the break leaves the switch and the method returns null.
                        if (controlDevice != null)
                        {
                            return controlDevice.GetDataItemStringObject(discriptor);
                        }

                        break;

                    // Goes through the version-dependent InTheLoop property, not the inTheLoop
                    // field.
                    case "inTheLoop":
                        return InTheLoop.ToStringObject();
                        
                    case "realInputValue":
                        return RealInputValue.ToStringObject();

                    case "realInputValueProzent":
                        return new StringObject(RealInputValueProzent);

                    case "titel":
                        return Titel.ToStringObject();
                        
                    default:
                        return base.GetDataItemStringObject(discriptor);
                }
            }

            return null;
        }

        /// <summary>
        /// Produces "title [port shortAddress-channel]: ", e.g. title "K1.Taster", short address 5
        /// and channel 2 give "K1.Taster [" followed by DaliHelper's port text, then "5-2]: "; the
        /// text is passed as context to deviceType.ClearSetReplay in SetScanStepResult.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            DeviceTitel deviceTitel = DeviceTitel;

            if (deviceTitel != null)
            {
                builder.Append(deviceTitel.TitelFull.Text);
            }
            else
            {
                builder.Append("???");
            }

            builder.Append(" [");
            builder.Append(DaliHelper.PortToString(controlDevice.port.Wert));
            builder.Append(controlDevice.shortAddress.Wert.ToString());
            builder.Append("-");
            builder.Append(channel.ToString());
            builder.Append("]");
            builder.Append(": ");

            return builder.ToString();
        }

        /// <summary>
        /// signalMode is routed through the version-dependent SignalMode property, so for a parent
        /// version of 0 or 1 callers such as SetInvalid get the device's flag, not this instance's
        /// field.
        /// </summary>
        public override ValidBase GetParameterByName(String name)
        {
            switch (name)
            {
                case "signalMode":
                    return SignalMode;

                default:
                    return base.GetParameterByName(name);
            }
        }

        /// <summary>
        /// Setzt Zeitstempel und Invalid nicht zurück, falls daten gerade aus IEC-Puffer gelesen werden. Channel bleibt von aussen gesetzt.
        /// </summary>
        /// <param name="parList">Liste von Objekte, welche zurückgesetzt werden soll.</param>
        /// <param name="parTag">Tag.</param>
        public override void SetInvalid(DataItemDiscriptorList parList, object parTag)
        {
            // With no list, every own item is cleared except the identity items guid, channel and
            // configurationFeature; the deviceTypeInstance block is not touched on this path.
            if (parList == null)
            {
                foreach (ValidBase vb in dataItems)
                {
                    if (vb.Name != "guid" && vb.Name != "channel" && vb.Name != "configurationFeature")
                    {
                        vb.Clear();
                    }
                }
            }
            else
            {
                // Each named item found through GetParameterByName is cleared, except channel; a
                // name not found here sends the full list on to deviceTypeInstance, once for each
                // unmatched entry.
                for (int i = 0; i < parList.Count; i++)
                {
                    ValidBase item = GetParameterByName(parList[i].Name);

                    if (item != null)
                    {
                        if (item.Name != "channel")
                        {
                            item.Clear();
                        }
                    }
                    else
                    {
                        if (deviceTypeInstance != null)
                        {
                            deviceTypeInstance.SetInvalid(parList, parTag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Füllt den Wertebereich aus.
        /// </summary>
        /// <param name="parName">Name des Elementes</param>
        /// <param name="parRealChanged">True, bei einer Aenderung auf dem Port, false bei einer Aenderung im Dialog</param>
        public override void CaptureValueRange(string parName, ref ValueRange valueRange, bool parRealChanged)
        {
            // A change on the port reports the pending value queued by PropertyChange, cast to
            // UInt32; a dialog change reports the current signalMode field directly, and other
            // names go to the base class.
            if (parRealChanged)
            {
                // Nothing is captured when the property is unknown, when nothing was ever queued,
                // or when no change item exists for this name.
                if ((ExistProperty(parName, true)) && (changeItemContainer != null))
                {
                    ChangeItem changeItem = changeItemContainer.GetChangeItem(this, parName);

                    if (changeItem != null)
                    {
                        valueRange.CaptureUInt32((UInt32)changeItem.PropertyValue);
                    }
                }
            }
            else
            {
                switch (parName)
                {
                    case "signalMode":
                        valueRange.CaptureValidBool(signalMode);
                        break;

                    default:
                        base.CaptureValueRange(parName, ref valueRange, parRealChanged);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns Ok, meaning nothing to wait for, when there is no parent device or it sits on
        /// another port, when CheckScanOnlyIfInvalid allows skipping, or when the item name is
        /// unknown; otherwise it sends one query sequence and returns Run so the reply comes back
        /// through SetScanStepResult.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence daliSequence = null;

            if (controlDevice == null || controlDevice.port.Wert != scanManager.Port)
            {
                return TypeQueryDataItemResult.Ok;
            }

            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
            {
                return TypeQueryDataItemResult.Ok;
            }

            // wenn deviceType == 0, dann wird inputValue und andere nicht mehr gesendet und nicht gelesen
            if (deviceType.Valid && deviceType.Wert == 0 && scanManager.GetItemName() != "deviceType" && scanManager.FlagDontScanPlugPlayTypeZero)
            {
                return TypeQueryDataItemResult.Ok;
            }

            switch (scanManager.GetItemName())
            {
                // realInputValue falls through to inputValue: two queries in one sequence, 0x8C
                // then 0x8D, whose replies SetScanStepResult reads as the high byte at index 0 and
                // the low byte at index 1.
                case "realInputValue":

                case "inputValue":
                    {
                        // Channel queries use the parent's HighByteEins as first byte, the channel
                        // as second byte and the opcode as third byte.
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, channel.Wert, 0x8C, true); // Cmd_IecII_8C
                        daliSequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x8D); // Cmd_IecII_8D
                    }
                    break;

                case "quiescentMode":
                    {
                        // Uses a fixed second byte of 254 in place of the channel; the reply is
                        // stored on the parent device's quiescentMode.
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, 254, 64, true); // Cmd_IecII_40
                    }
                    break;

                case "deviceType":
                    {
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, channel.Wert, 0x80, true); // Cmd_IecII_80
                    }
                    break;

                case "resolution":
                    {
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, channel.Wert, 0x81, true); // Cmd_IecII_81
                    }
                    break;

                case "signalMode":
                    {
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, channel.Wert, 0x86, true); // Cmd_IecII_86
                    }
                    break;

                case "eventScheme":
                    {
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, channel.Wert, 0x8B, true); // Cmd_IecII_8B
                    }
                    break;

                case "eventPriority":
                    {
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, channel.Wert, 0x84, true); // Cmd_IecII_84
                    }
                    break;

                case "eventFilter":
                    {
                        daliSequence = new DaliSequence(TypePriority.Low, controlDevice.HighByteEins, channel.Wert, 0x90, true); // Cmd_IecII_90
                    }
                    break;

                default:
                    return TypeQueryDataItemResult.Ok;
            }

            // Sequence is handed to the scan manager, not to SendSequence of this class.
            scanManager.SendSequence(daliSequence);

            return TypeQueryDataItemResult.Run;
        }

        /// <summary>
        /// When UserIndex is 1, reply 0 is taken as the parent device's version: it is stored if
        /// StoreResultNow is set or the version is still invalid. The method returns false while
        /// the version stays invalid; otherwise it resets UserIndex to 0 and returns true.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (scanManager.UserIndex == 1)
            {
                if (scanManager.StoreResultNow || (!controlDevice.version.Valid))
                {
                    controlDevice.version.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                }

                if (!controlDevice.version.Valid)
                {
                    return false;
                }
                else
                {
                    scanManager.UserIndex = 0;

                    return true;
                }
            }

            // deviceType is stored whether or not StoreResultNow is set, with the error container
            // and ToString as context; only with StoreResultNow are the child block and the title
            // refreshed.
            if (scanManager.GetItemName() == "deviceType")
            {
                deviceType.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer, controlDevice, ToString());

                if (scanManager.StoreResultNow)
                {
                    // Creating or replacing the child block happens before the title update, so
                    // the title container sees the current block.
                    UpdateDeviceTypeInstance();

                    if (controlDevice != null && controlDevice.controlDeviceContainer != null && controlDevice.controlDeviceContainer.deviceTitelContainer != null)
                    {
                        controlDevice.controlDeviceContainer.deviceTitelContainer.UpdateControlDeviceInstance(this);
                    }
                }
            }

            // All other items are written only when the scan manager asks for the result to be
            // stored now.
            if (scanManager.StoreResultNow)
            {
                switch (scanManager.GetItemName())
                {
                    case "inputValue":
                    case "realInputValue":
                        // The high byte comes from reply 0; the low byte comes from reply 1 when
                        // that is a value reply, otherwise reply 0's type and value are passed as
                        // the low part.
                        inputValue.ClearSetReplayHigh(sequence.GetReplyType(0), sequence.GetReplyValue(0), false);
                        if (sequence.GetReplyType(1) == TypeReply.Value)
                        {
                            inputValue.SetReplayLow(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        }
                        else
                        {
                            inputValue.SetReplayLow(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        }
                        break;

                    case "quiescentMode":
                        // Stored on the parent device, matching the device-wide query in ScanStep.
                        controlDevice.quiescentMode.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;

                    case "resolution":
                        resolution.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        break;

                    case "signalMode":
                        signalMode.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;

                    case "eventScheme":
                        eventScheme.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;

                    case "eventPriority":
                        eventPriority.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;

                    case "eventFilter":
                        eventFilter.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;
                }
            }

            // Every path other than the version case returns false.
            return false;
        }

        /// <summary>
        /// Queues a new value for a known property and announces the change so views show the
        /// pending value; returns false, queueing nothing, when the property does not exist.
        /// </summary>
        public override bool PropertyChange(string parPropertyName, int parPropertyValue)
        {
            if (ExistProperty(parPropertyName, true))
            {
                // The container is created lazily on the first change, so MoveChangeItem and
                // CaptureValueRange must handle a null container.
                if (changeItemContainer == null)
                {
                    changeItemContainer = new ChangeItemContainer();
                }
                changeItemContainer.AddReplaceProperty(this, parPropertyName, parPropertyValue);

                SendChangeMessage(parPropertyName);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when no change was ever queued; otherwise the container picks the item for
        /// the given property names.
        /// </summary>
        public override ChangeItem MoveChangeItem(StringContainer parPropertyNames)
        {
            if (changeItemContainer != null)
            {
                return changeItemContainer.MoveChangeItem(parPropertyNames);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Turns the current pending change into a command sequence for this channel; when the
        /// property is not handled here, the child elements and then the base class get their turn.
        /// </summary>
        public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
        {
            DaliSequence sequence = null;

            TypeChangeStepResult result;

            bool cmdSended = false;
            
            switch (parChangeManager.ActualChangeItem.PropertyId)
            {
                case "signalMode":
                    {
                        sequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);

                        // Any non-zero value switches signalling on with 0x62, zero switches it
                        // off with 0x63; each command is sent twice, matching GetDaliItem, which
                        // ignores such a command unless it is marked as sent twice.
                        if (parChangeManager.ActualChangeItem.PropertyValue != 0)
                        {
                            sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x62); // Cmd_IecII_62
                            sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x62); // Cmd_IecII_62
                        }
                        else
                        {
                            sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x63); // Cmd_IecII_63
                            sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x63); // Cmd_IecII_63
                        }

                        cmdSended = true;
                    }
                    break;

                case "eventPriority":
                    {
                        sequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);

                        // The value is cast to byte, so only its low 8 bits are sent, e.g. 300
                        // becomes 44. It goes out in a first command with the fixed bytes 192+1
                        // and 32+16, followed by the store opcode twice.
                        byte par = (byte)parChangeManager.ActualChangeItem.PropertyValue;
                        sequence.AddThreeByteCommand(192 + 1, 32 + 16, par); // Cmd_IecII_D1_30
                        sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x61); // Cmd_IecII_61
                        sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x61); // Cmd_IecII_61
                    }

                    // These cases send and return at once and never reach the cmdSended branch
                    // below.
                    SendSequence(sequence);

                    return TypeChangeStepResult.SendCommand;

                case "eventScheme":
                    {
                        sequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);

                        byte par = (byte)parChangeManager.ActualChangeItem.PropertyValue;
                        sequence.AddThreeByteCommand(192 + 1, 32 + 16, par); // Cmd_IecII_D1_30
                        sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x67); // Cmd_IecII_67
                        sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x67); // Cmd_IecII_67
                    }

                    SendSequence(sequence);

                    return TypeChangeStepResult.SendCommand;

                case "eventFilter":
                    {
                        sequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);

                        byte par = (byte)parChangeManager.ActualChangeItem.PropertyValue;
                        sequence.AddThreeByteCommand(192 + 1, 32 + 16, par); // Cmd_IecII_D1_30
                        sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x68); // Cmd_IecII_68
                        sequence.AddThreeByteCommand(controlDevice.HighByteEins, channel.Wert, 0x68); // Cmd_IecII_68
                    }


                    SendSequence(sequence);

                    return TypeChangeStepResult.SendCommand;

            }

            // Only the signalMode case sets this flag.
            if (cmdSended)
            {
                SendSequence(sequence);

                return TypeChangeStepResult.SendCommand;
            }

            // Children, such as the device-type block and added titles, are asked in order; the
            // first result other than Nothing is returned.
            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);

                if (element != null)
                {
                    result = element.ChangeStep(parChangeManager);
                    if (result != TypeChangeStepResult.Nothing)
                    {
                        return result;
                    }
                }
            }

            return base.ChangeStep(parChangeManager);
        }
        
        /// <summary>
        /// No reply of a change sequence is evaluated here; the result is always false.
        /// </summary>
        public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
        {
            return false;
		}
		
        /// <summary>
        /// Returns false when there is no parent device or it has no port; otherwise returns the
        /// port's own result.
        /// </summary>
        public bool SendSequence(DaliSequence sequence)
        {
            if (controlDevice != null && controlDevice.DaliPort != null)
            {
                return controlDevice.DaliPort.SendSequence(sequence);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Updates items from observed bus traffic: commands 0x62 and 0x63 set signalMode, and
        /// replies to the queries used in ScanStep set deviceType, resolution, signalMode and both
        /// halves of inputValue. Afterwards the same item is passed on to the device-type block.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlDevice == null)
            {
                return;
            }

            TypDaliItemGroup group = daliItem.group;

            switch (group)
            {
                case TypDaliItemGroup.Command:
                    // A command that must be sent twice is applied only on its confirmed
                    // repetition; this early return also skips forwarding to deviceTypeInstance.
                    if (daliItem.IsTwice && daliItem.twice != TypeTwice.Yes)
                    {
                        return;
                    }

                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_62:
                            // Writes this instance's field directly, not the version-dependent
                            // SignalMode.
                            signalMode.ValidWert = true;
                            break;

                        case TypeCmdNr.Cmd_IecII_63:
                            signalMode.ValidWert = false;
                            break;

                        default:
                            break;
                    }
                    break;

                case TypDaliItemGroup.Reply:
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_80:
                            deviceType.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            // The block is refreshed right after the new deviceType is set, so it
                            // matches the reply before the title container is updated.
                            UpdateDeviceTypeInstance();

                            if (this.controlDevice.controlDeviceContainer != null && this.controlDevice.controlDeviceContainer.deviceTitelContainer != null)
                            {
                                this.controlDevice.controlDeviceContainer.deviceTitelContainer.UpdateControlDeviceInstance(this);
                            }

                            break;

                        case TypeCmdNr.Cmd_IecII_81:
                            resolution.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecII_86:
                            signalMode.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecII_8C:
                            // High and low bytes arrive as separate replies, 0x8C then 0x8D, the
                            // same pair that ScanStep sends for inputValue.
                            inputValue.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecII_8D:
                            inputValue.SetReplayLowWithChangeLog(daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                    }
                    break;
            }

            // Runs for every item that passes the twice check, whatever its group or command
            // number.
            if (deviceTypeInstance != null)
            {
                deviceTypeInstance.GetDaliItem(daliItem, parIecInputDeviceMode);
            }
        }

        /// <summary>
        /// Reset der übernommenen Befehle, wenn ein DaliItem-Reset empfangen wird.
        /// </summary>
        public void ResetCommand()
        {
            // After a reset, direction signalling is taken to be on.
            signalMode.ValidWert = true;
        }

        /// <summary>
        /// XML-Import.
        /// </summary>
        /// <param name="reader"></param>
        public override void ReadAttributeXml(XmlReader reader)
        {
            // Attributes can include deviceType, so the matching child block is created right
            // after they are read.
            base.ReadAttributeXml(reader);

            UpdateDeviceTypeInstance();
        }

        public override void ReadXmlElement(XmlReader reader)
        {
            Element e = null;
            
            // Each title element creates and adds a new DeviceTitel; any other element is matched
            // by XML name among existing children, and unmatched names are skipped.
            if (reader.Xml.Name == "DeviceTitel")
            {
                e = new DeviceTitel();
                Add(e);
            }
            else
            {
                e = GetElementByXmlName(reader.Xml.Name);
            }

            if (e != null)
            {
                e.ReadXml(reader);

                if (e.XmlName == "DeviceTitel")
                {
                    DeviceTitel.existing.ValidWert = false;
                }

                // Elements with a valid guid are registered with the GuidConnectionContainer
                // carried in reader.Tag; if Tag holds another type, nothing is registered.
                if (e.guid != null && e.guid.Valid)
                {
                    GuidConnectionContainer connectionContainer = reader.Tag as GuidConnectionContainer;

                    if (connectionContainer != null)
                    {
                        connectionContainer.Add(e);
                    }

                }
            }
        }

        /// <summary>
        /// This instance never creates container elements on request.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            return null;
        }

        /// <summary>
        /// Keeps the child block in step with deviceType: 1 needs ControlInstance301, 3 needs
        /// ControlInstance303. A block of the wrong kind is destroyed, then a missing one is
        /// created and added as a child, e.g. a change from 1 to 3 destroys the 301 block and adds
        /// a 303 block. For other values an existing block stays and none is created; an invalid
        /// deviceType changes nothing.
        /// </summary>
        private void UpdateDeviceTypeInstance()
        {
            if (deviceType.Valid)
            {
                if (deviceTypeInstance != null)
                {
                    switch (deviceType.Wert)
                    {
                        case 1:
                            if (!(deviceTypeInstance is ControlInstance301))
                            {
                                deviceTypeInstance.Destroy();
                                deviceTypeInstance = null;
                            }
                            break;

                        case 3:
                            if (!(deviceTypeInstance is ControlInstance303))
                            {
                                deviceTypeInstance.Destroy();
                                deviceTypeInstance = null;
                            }
                            break;

                        default:
                            break;
                    }
                }

                if (deviceTypeInstance == null)
                {
                    switch (deviceType.Wert)
                    {
                        case 1:
                            deviceTypeInstance = new ControlInstance301(this);
                            Add(deviceTypeInstance);
                            break;

                        case 3:
                            deviceTypeInstance = new ControlInstance303(this);
                            Add(deviceTypeInstance);
                            break;

                        default:
                            break;
                    }
                }
            }
        }
    }
}
