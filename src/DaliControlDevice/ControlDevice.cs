/*
 * Models one DALI control device. Its parameters are stored as validity-tracked data items, and it
 * keeps a memory bank and a container of ControlInstance children. The static descriptor list is
 * built once by InitClass and shared by every instance. Each constructor funnels into Init, which
 * creates the items, bank 0 and the instance container. Values arrive by two paths: scan requests
 * (ScanStep builds and sends a query sequence, SetScanStepResult stores its replies) and monitored
 * bus items passed to GetDaliItem. GetDaliItem updates device fields and forwards
 * instance-addressed traffic to the matching instances. Whenever instanceSize changes,
 * SetInstanceSize resizes the instance container and tells the owning container.
 */
using System;
using System.Text;
using DaliCommunication;
using Common;
using System.Xml;
using System.Runtime.InteropServices;

namespace DaliControlDevice
{
    /// <summary>
    /// One addressable device on a DALI port; its data items are exposed by name through the
    /// descriptors in dataItemList.
    /// </summary>
    public class ControlDevice : ElementDataItems
    {
        #region Variable

        /// <summary>
        /// Shared by all ControlDevice objects; created lazily by InitClass, and every item
        /// constructed in Init looks up its descriptor here by name.
        /// </summary>
        public static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Owning container, may be null; it supplies the port lookup, short-address updates and
        /// instance-size bookkeeping.
        /// </summary>
        public ControlDeviceContainer controlDeviceContainer;
        /// <summary>
        /// Must be assigned before Init runs, because Init passes it into the change-logged items
        /// and the instance container; the single-argument constructor leaves it null.
        /// </summary>
        public DataChangeLog dataChangeLog;
        public ControlInstanceContainer controlInstanceContainer;


        #region Data to save in file

        /// <summary>
        /// Holds the last item that arrived in the Reply group of GetDaliItem.
        /// </summary>
        DaliItem lastCommand;


        #endregion


        #region Memorybank

        /// <summary>
        /// Bank number 0, created in Init; ReadXmlElement reuses it when the XML names bank 0.
        /// </summary>
        public MemoryBank_ControlDevice memoryBank;

        #endregion


        #region Parameters

        /// <summary>
        /// Each value is wrapped in a Valid* type that carries a validity flag next to its value
        /// (Wert); SetInvalid and the scan code rely on that flag.
        /// </summary>
        public ValidByte port;
        public ValidByte shortAddress;
        public ValidByte version;
        public ValidByte instanceSize;
        public ValidByte dtr;
        public ValidByte dtr1;
        public ValidByte dtr2;
        public ValidByte status;
        public ValidBool deviceError;
        public ValidBool signalMode;
        public ValidBool quiescentMode;
        public ValidBool inTheLoop;
        public ValidBool missingShortAddress;

        /// <summary>
        /// The three bytes of the random address; RandomAddress joins them and SendMessage reports
        /// changes to them as "randomAddress".
        /// </summary>
        public ValidByte randomHigh;
        public ValidByte randomMid;
        public ValidByte randomLow;
        public ValidUInt16 lastEvent;


        /// <summary>
        /// Not filled by the scan or monitoring code here; they are excluded from nothing in
        /// SetInvalid, so a full invalidation clears them too.
        /// </summary>
        public ValidBool missingReply;
        public ValidBool invalidReply;

        #endregion

        #endregion


        #region Property

        /// <summary>
        /// Hidden from property grids; the value comes from the title lookup instead of a stored
        /// field.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override ValidString Titel
        {
            get
            {
                // Looks up a title for the ControlCoupler title class with index 0. If no title is
                // found or the one found is invalid, an empty ValidString is returned.
                DeviceTitel deviceTitel = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, this, 0);

                if (deviceTitel != null && deviceTitel.Titel.Valid)
                    return deviceTitel.Titel;

                return new ValidString();
            }
        }

        /// <summary>
        /// Address byte for a query frame: the short address shifted left one bit with the low bit
        /// set to 1. Example: short address 5 gives (5&lt;&lt;1)|1 = 11 (0x0B); the unassigned
        /// value 255 gives 0x1FF, which the byte cast cuts to 0xFF.
        /// </summary>
        public byte HighByteEins
        {
            get
            {
                // The cast keeps only the low 8 bits, so the top bit of the short address is
                // dropped.
                return (byte)((shortAddress.Wert << 1) | 0x01);
            }
        }

        /// <summary>
        /// Same layout as HighByteEins but with the low bit 0; short address 5 gives 10, and 255
        /// gives 0xFE.
        /// </summary>
        public byte  HighByte
        {
            get
            {
                return (byte)((shortAddress.Wert << 1) | 0x00);
            }
        }

        /// <summary>
        /// Resolves the port object from the owning container by port number; returns null when
        /// there is no container or no port container, and SendSequence treats that as "cannot
        /// send".
        /// </summary>
        public DaliPort DaliPort
        {
            get
            {
                // GetElement is indexed with port.Wert, so the port number is used directly as the
                // position in the port container.
                if (controlDeviceContainer != null && controlDeviceContainer.daliPortContainer != null)
                    return (DaliPort)controlDeviceContainer.daliPortContainer.GetElement(port.Wert);
                else
                    return null;
            }
        }


        /// <summary>
        /// Finds a child element by XML name; null when there is none or when the child is another
        /// type.
        /// </summary>
        public DeviceTitel DeviceTitel
        {
            get
            {
                return GetElementByXmlName("DeviceTitel") as DeviceTitel;
            }

        }

        /// <summary>
        /// Joins the three random bytes high to low; example: 0x12, 0x34, 0x56 give 0x123456.
        /// </summary>
        public ValidUInt32 RandomAddress
        {
            get
            {
                ValidUInt32 tmp = new ValidUInt32();

                // Only valid when all three bytes are valid; otherwise a new, invalid ValidUInt32
                // is returned.
                if (randomHigh.Valid && randomMid.Valid && randomLow.Valid)
                {
                    tmp.ValidWert = ((UInt32)randomHigh.Wert << 16) | ((UInt32)randomMid.Wert << 8) | randomLow.Wert;
                }

                return tmp;
            }
        }

        #endregion


        #region Func


        #region DataItemDiscriptor and ValidByte init

        /// <summary>
        /// Builds the shared descriptor list once; later calls do nothing because of the null
        /// check. The number after a name is passed to the descriptor and is left out for some
        /// names.
        /// </summary>
        public static void InitClass()
        {
            // Guard so repeated calls, including the one from Init, do not add duplicate
            // descriptors.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("guid", 100));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));

                dataItemList.list.Add(new DataItemDiscriptor("port"));
                dataItemList.list.Add(new DataItemDiscriptor("shortAddress", 75));
                dataItemList.list.Add(new DataItemDiscriptor("version", 75));
                dataItemList.list.Add(new DataItemDiscriptor("instanceSize", 75));
                dataItemList.list.Add(new DataItemDiscriptor("lastEvent", 75));

                dataItemList.list.Add(new DataItemDiscriptor("dtr"));
                dataItemList.list.Add(new DataItemDiscriptor("dtr1"));
                dataItemList.list.Add(new DataItemDiscriptor("dtr2"));
                dataItemList.list.Add(new DataItemDiscriptor("status"));
                dataItemList.list.Add(new DataItemDiscriptor("deviceError"));
                dataItemList.list.Add(new DataItemDiscriptor("signalMode"));
                dataItemList.list.Add(new DataItemDiscriptor("quiescentMode"));
                dataItemList.list.Add(new DataItemDiscriptor("inTheLoop"));
                dataItemList.list.Add(new DataItemDiscriptor("missingShortAddress"));


                dataItemList.list.Add(new DataItemDiscriptor("randomHigh", 75));
                dataItemList.list.Add(new DataItemDiscriptor("randomMid", 75));
                dataItemList.list.Add(new DataItemDiscriptor("randomLow", 75));


                // inputValue and displayValue have descriptors but no data item in this class;
                // requests for them fall through to the base class in GetDataItemStringObject.
                dataItemList.list.Add(new DataItemDiscriptor("inputValue", 75));
                dataItemList.list.Add(new DataItemDiscriptor("displayValue", 75));

                dataItemList.list.Add(new DataItemDiscriptor("missingReply", 75));
                dataItemList.list.Add(new DataItemDiscriptor("invalidReply", 75));
            }

        }

        #endregion

        #region Init

        /// <summary>
        /// Shared setup for all constructors. Order matters: the descriptor list must exist before
        /// items are created, and the instance container must exist before the owning container is
        /// told the instance size.
        /// </summary>
        public void Init(ControlDeviceContainer controlDeviceContainer)
        {
            this.xmlName = "ControlDevice";
            this.name = "ControlDevice";

            this.controlDeviceContainer = controlDeviceContainer;


            // Makes sure the shared descriptors exist before any item looks up its descriptor.
            if (dataItemList == null)
                InitClass();

            #region Memory bank

            // Bank 0 is created up front so GetMemoryBank(0) and XML loading of bank 0 find an
            // existing object.
            memoryBank = new MemoryBank_ControlDevice(this, 0);
            Add(memoryBank);

            #endregion

            #region DataItemInit

            // Each item gets its descriptor and this element as owner and is registered in
            // dataItems, which SetInvalid and the scan checks iterate.
            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);

            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);

            shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            // 255 stands for "no short address"; ToString and GetDataItemStringObject show it as
            // MASK, and the address bytes derived from it become 0xFF/0xFE.
            shortAddress.Wert = 255;
            dataItems.Add(shortAddress);

            version = new ValidByte(dataItemList.GetDataItemByName("version"), this);
            dataItems.Add(version);

            instanceSize = new ValidByte(dataItemList.GetDataItemByName("instanceSize"), this);
            dataItems.Add(instanceSize);

            // Items built with dataChangeLog record their changes in the log; dtr, port, version
            // and the reply flags are built without it.
            lastEvent = new ValidUInt16(dataItemList.GetDataItemByName("lastEvent"), this, dataChangeLog);
            dataItems.Add(lastEvent);

            dtr = new ValidByte(dataItemList.GetDataItemByName("dtr"), this);
            dataItems.Add(dtr);

            dtr1 = new ValidByte(dataItemList.GetDataItemByName("dtr1"), this);
            dataItems.Add(dtr1);

            dtr2 = new ValidByte(dataItemList.GetDataItemByName("dtr2"), this);
            dataItems.Add(dtr2);

            status = new ValidByte(dataItemList.GetDataItemByName("status"), this, dataChangeLog);
            dataItems.Add(status);

            deviceError = new ValidBool(dataItemList.GetDataItemByName("deviceError"), this, dataChangeLog);
            dataItems.Add(deviceError);

            signalMode = new ValidBool(dataItemList.GetDataItemByName("signalMode"), this, dataChangeLog);
            dataItems.Add(signalMode);

            quiescentMode = new ValidBool(dataItemList.GetDataItemByName("quiescentMode"), this, dataChangeLog);
            dataItems.Add(quiescentMode);

            inTheLoop = new ValidBool(dataItemList.GetDataItemByName("inTheLoop"), this, dataChangeLog);
            dataItems.Add(inTheLoop);

            missingShortAddress = new ValidBool(dataItemList.GetDataItemByName("missingShortAddress"), this, dataChangeLog);
            dataItems.Add(missingShortAddress);


            randomHigh = new ValidByte(dataItemList.GetDataItemByName("randomHigh"), this, dataChangeLog);
            dataItems.Add(randomHigh);

            randomMid = new ValidByte(dataItemList.GetDataItemByName("randomMid"), this, dataChangeLog);
            dataItems.Add(randomMid);

            randomLow = new ValidByte(dataItemList.GetDataItemByName("randomLow"), this, dataChangeLog);
            dataItems.Add(randomLow);

            missingReply = new ValidBool(dataItemList.GetDataItemByName("missingReply"), this);
            dataItems.Add(missingReply);

            invalidReply = new ValidBool(dataItemList.GetDataItemByName("invalidReply"), this);
            dataItems.Add(invalidReply);

            #endregion


            // Instance container takes the same change log; it is added with
            // TypeMessageFilter.Nothing.
            controlInstanceContainer = new ControlInstanceContainer(this, dataChangeLog);
            Add(controlInstanceContainer, TypeMessageFilter.Nothing);


            // Lets the owner's instance bookkeeping see this device right away, with its
            // still-unset instance size.
            if (controlDeviceContainer != null && controlDeviceContainer.controlInstanceContainer != null)
                controlDeviceContainer.controlInstanceContainer.UpdateInstanceSize(this);
        }

        public ControlDevice(ControlDeviceContainer controlDeviceContainer)
        {
            Init(controlDeviceContainer);
        }

        /// <summary>
        /// Sets the change log first so that Init can hand it to the items.
        /// </summary>
        public ControlDevice(ControlDeviceContainer controlDeviceContainer, DataChangeLog dataChangeLog)
        {
            this.dataChangeLog = dataChangeLog;
            Init(controlDeviceContainer);
        }

        /// <summary>
        /// With makeGuid true, a fresh GUID string is stored after Init, which replaces the guid
        /// item created there.
        /// </summary>
        public ControlDevice(ControlDeviceContainer controlDeviceContainer, DataChangeLog dataChangeLog, bool makeGuid)
        {
            this.dataChangeLog = dataChangeLog;
            Init(controlDeviceContainer);

            if (makeGuid)
            {
                Guid Guid = System.Guid.NewGuid();
                this.guid.ValidText = Guid.ToString();
            }
        }

        /// <summary>
        /// Setting the instance size to 0 and notifying the owning container lets it drop this
        /// device's instances from its count. Wert is set directly, so the validity flag is not
        /// changed here.
        /// </summary>
        public override void Destructor()
        {
            this.instanceSize.Wert = 0;
            if (controlDeviceContainer != null && controlDeviceContainer.controlInstanceContainer != null)
                controlDeviceContainer.controlInstanceContainer.UpdateInstanceSize(this);
        }
        #endregion

        /// <summary>
        /// Adds a derived notification: a change to any random byte also announces "randomAddress",
        /// so views bound to the joined value refresh.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            // Only value changes of this element itself trigger the extra message; messages from
            // children pass straight through.
            if ((message.element == this) && (message.type == TypeMessage.ChangeValue))
            {
                switch (message.name)
                {
                    case "randomHigh":
                    case "randomMid":
                    case "randomLow":
                        SendChangeMessage("randomAddress");
                        break;
                }
            }


            // Always forwarded, whether or not the extra message was sent.
            base.SendMessage(message);
        }



        #region DataItem

        /// <summary>
        /// Adds this class's descriptors only for depth 1 to deepMax; onlyDefault limits them to a
        /// short set (toString, port, shortAddress, inputValue, displayValue). The base class is
        /// always called.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {

                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                    list.AddItem(dataItemList.GetDataItemByName("inputValue"));
                    list.AddItem(dataItemList.GetDataItemByName("displayValue"));
                }
                else
                    list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }




        /// <summary>
        /// Formats a single data item for display; names without a case here, including inputValue
        /// and displayValue, are handled by the base class.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "port":
                    return new StringObject(DaliHelper.PortToString(this.port.Wert), true);

                // 255 is shown as "MASK"; any other value uses the item's own text.
                case "shortAddress":
                     if (this.shortAddress.Wert == 255)
                        return new StringObject("MASK", true);
                    else
                        return new StringObject(this.shortAddress.ToString());

                // randomAddress and titel have no descriptors in dataItemList but can still be
                // asked for by name.
                case "randomAddress":
                    return DaliHelper.RandomAddressToStringObject(randomHigh, randomMid, randomLow);

                case "titel":
                    return Titel.ToStringObject();

                // Returns null when the version is invalid. Values 0 to 3 are shown as they are;
                // from 4 up, the upper six bits and the lower two bits are shown as major.minor.
                case "version":
                    if (version.Valid)
                    {
                        if (version.Wert < 4)
                            return new StringObject(version.Wert.ToString());
                        else
                        {
                            // Example: version 9 (0b00001001) gives high = 8>>2 = 2 and low = 1,
                            // shown as "2.1".
                            Byte high = (Byte)((version.Wert & 0xFC) >> 2);
                            Byte low = (Byte)(version.Wert & 0x03);

                            return new StringObject(high.ToString() + "." + low.ToString());
                        }
                    }
                    else
                        return null;

                case "toString":
                    return new StringObject(ToString(), true);

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }


        /// <summary>
        /// Builds the label "ControlDevice: " plus the port text, then either "-MASK" for short
        /// address 255 or the short address text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("ControlDevice");
            sb.Append(": ");

            sb.Append(DaliHelper.PortToString(this.port.Wert));

            if (this.shortAddress.Wert == 255)
            {
                sb.Append("-MASK");
            }
            else
            {
                sb.Append(this.shortAddress.ToString());
            }

            return sb.ToString();
        }
        #endregion

        #region SetInavlid

        /// <summary>
        /// With no list, every item is cleared except guid, shortAddress, port and version. With a
        /// list, only the named items are cleared, and only shortAddress and port are protected.
        /// The instance container and banks 0 and 2 are invalidated in both cases.
        /// </summary>
        public override void SetInvalid(DataItemDiscriptorList parList, object parTag)
        {
            if (parList == null)
            {
                // Keeps the identity and addressing items, so the device can still be addressed
                // and rescanned after a full invalidation.
                foreach (ValidBase validBase in dataItems)
                {
                    if (validBase.Name != "guid" && validBase.Name != "shortAddress" && validBase.Name != "port" && validBase.Name != "version")
                        validBase.Clear();
                }
            }
            else
            {
                // Names that are not parameters of this device give null and are skipped.
                for (int i = 0; i < parList.Count; i++)
                {
                    ValidBase parameter = GetParameterByName(parList[i].Name);
                    if (parameter != null)
                    {
                        if (parameter.Name != "shortAddress" && parameter.Name != "port")
                            parameter.Clear();
                    }
                }
            }

            // Passes the same list and tag on, so the instances apply the same selection.
            controlInstanceContainer.SetInvalid(parList, parTag);

            MemoryBank_ControlDevice tmpMemoryBank = null;

            // Banks 0 and 2 are looked up by number; a bank that is missing is skipped.
            tmpMemoryBank = GetMemoryBank(0);
            if (tmpMemoryBank != null)
                tmpMemoryBank.SetInvalid();

            tmpMemoryBank = GetMemoryBank(2);
            if (tmpMemoryBank != null)
                tmpMemoryBank.SetInvalid();
        }

        #endregion


        #region GetMemoryBank

        /// <summary>
        /// Walks the children named MemoryBank_ControlDevice by index and returns the first with
        /// the requested bank number. The walk stops at the first index that yields no bank and
        /// then returns null.
        /// </summary>
        public MemoryBank_ControlDevice GetMemoryBank(byte bankNumber)
        {
            // The loop has no bound; its only exits are a match or the first null lookup.
            for (int i = 0; ; i++)
            {
                MemoryBank_ControlDevice memBank = GetElementByXmlName("MemoryBank_ControlDevice", i) as MemoryBank_ControlDevice;
                if (memBank != null)
                {
                    if (memBank.bankNumber == bankNumber)
                        return memBank;
                }
                else
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Sizes of 32 and above are ignored and change nothing. A valid size is stored as valid,
        /// the instance container is resized to it, and the owning container is notified.
        /// </summary>
        public void SetInstanceSize(byte size)
        {
            if (size < 32)
            {
                this.instanceSize.ValidWert = size;

                // Uses the stored value, so the container always follows instanceSize.
                this.controlInstanceContainer.SetInstanceSize(this.instanceSize.Wert);

                if (controlDeviceContainer != null && controlDeviceContainer.controlInstanceContainer != null)
                    controlDeviceContainer.controlInstanceContainer.UpdateInstanceSize(this);
            }
        }

        /// <summary>
        /// Returns the instance at position parInstance. Indices above 31 give null. An index past
        /// the current count gives null, unless makeNew is set; then the device grows to hold it.
        /// </summary>
        public ControlInstance GetControlInstance(byte parInstance, bool makeNew)
        {
            if (this.controlInstanceContainer == null || parInstance > 31)
                return null;

            // Example: 2 instances, request index 4 with makeNew: 2 < 5, so SetInstanceSize(5)
            // runs before the lookup.
            if (this.controlInstanceContainer.Count < parInstance + 1)
            {
                if (makeNew)
                    SetInstanceSize((byte)(parInstance + 1));
                else
                    return null;
            }

            return (ControlInstance)this.controlInstanceContainer.GetElement(parInstance);
        }




        #region ScanManager
        /// <summary>
        /// Handles one scan item for this device. It returns Ok (nothing to do) when the scan is
        /// for another port, when only invalid items are scanned and this one is valid, or when the
        /// item has no query here; otherwise it sends a query sequence and returns Run.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;

            // A scan runs per port; devices on other ports report Ok without sending anything.
            if (port.Wert != scanManager.Port)
                return TypeQueryDataItemResult.Ok;

            // When the scan is limited to invalid items and this item is already valid, it is
            // skipped.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
                return TypeQueryDataItemResult.Ok;

            switch (scanManager.GetItemName())
            {
                case "instanceSize":
                    // Every query is addressed with HighByteEins; the last number picks the query
                    // for the item named in the case.
                    sequence = new DaliSequence(TypePriority.middle, HighByteEins, 0xFE, 53, true);
                    break;

                case "version":
                    sequence = new DaliSequence(TypePriority.middle, HighByteEins, 0xFE, 52, true);
                    break;

                case "randomHigh":
                    sequence = new DaliSequence(TypePriority.middle, HighByteEins, 0xFE, 57, true);
                    break;

                case "randomMid":
                    sequence = new DaliSequence(TypePriority.middle, HighByteEins, 0xFE, 58, true);
                    break;

                case "randomLow":
                    sequence = new DaliSequence(TypePriority.middle, HighByteEins, 0xFE, 59, true);
                    break;

                // Three queries in one sequence; their replies sit at positions 0, 1 and 2, which
                // SetScanStepResult maps to high, mid and low.
                case "randomAddress":
                    sequence = new DaliSequence(TypePriority.middle, HighByteEins, 0xFE, 57, true);
                    sequence.AddThreeByteCommand(HighByteEins, 0xFE, 58, null);
                    sequence.AddThreeByteCommand(HighByteEins, 0xFE, 59, null);
                    break;

                case "quiescentMode":
                    sequence = new DaliSequence(TypePriority.middle, HighByteEins, 0xFE, 64, true);
                    break;

                default:
                    return TypeQueryDataItemResult.Ok;
            }

            // Run tells the scan manager a sequence was sent for this item.
            scanManager.SendSequence(sequence);
            return TypeQueryDataItemResult.Run;
        }


        /// <summary>
        /// Stores the replies of the sequence sent by ScanStep into the matching item through
        /// ClearSetReplay, with errors reported to the scan's error container. Nothing is stored
        /// unless StoreResultNow is set.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // When StoreResultNow is not set, the replies are dropped and no item changes.
            if (scanManager.StoreResultNow == true)
            {
                switch (scanManager.GetItemName())
                {
                    case "instanceSize":
                        // A valid instance count also resizes the instance container, just as in
                        // the monitoring path.
                        instanceSize.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        if (instanceSize.Valid)
                            SetInstanceSize(instanceSize.Wert);
                        break;

                    case "quiescentMode":
                        quiescentMode.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        break;

                    case "missingShortAddress":
                        missingShortAddress.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        break;

                    case "version":
                        version.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        break;

                    case "randomHigh":
                        randomHigh.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        break;

                    case "randomMid":
                        randomMid.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        break;

                    case "randomLow":
                        randomLow.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        break;

                    // Reply positions follow the order of the three queries built for
                    // "randomAddress" in ScanStep.
                    case "randomAddress":
                        randomHigh.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
                        randomMid.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1), scanManager.errorContainer);
                        randomLow.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2), scanManager.errorContainer);
                        break;
                }
            }
            // Returns false on every path.
            return false;
        }
        #endregion


        #region Get data for Monitoring

        /// <summary>
        /// Updates this device from one monitored bus item. It first handles the item by group
        /// (signal, command or reply). It then routes the item to instances when its address scheme
        /// targets them, so an item can change both the device and its instances.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            switch (daliItem.group)
            {
                #region Signal

                case TypDaliItemGroup.Signal:
                    // Only signals with the Address scheme or EecSignalScheme_2 are read as
                    // instance events.
                    if (daliItem.cmdAdressTyp == TypCmdAdress.Address || daliItem.cmdAdressTyp == TypCmdAdress.EecSignalScheme_2)
                    {
                        ControlInstance ci = null;
                        // The item is used only when bit 15 is set and bits 16 and 23 are clear.
                        // Example: data 0x00A405 passes, giving instance (0x2400>>10) = 9 and
                        // event 0x405 & 0x3FF = 5.
                        if ((daliItem.data & 0x818000) == 0x008000)
                        {
                            // Five bits select the instance, so the index is 0 to 31; an index
                            // with no instance yields null and the event is dropped.
                            byte ii = (Byte)((daliItem.data & 0x7C00) >> 10);
                            ci = this.controlInstanceContainer.GetElement(ii) as ControlInstance;
                            if (ci != null)
                            {
                                UInt16 evt = (UInt16)(daliItem.data & 0x03FF);
                                ci.lastSendEvent.ValidWert = evt;
                            }
                        }
                    }
                    break;

                #endregion

                #region  Send Command

                case TypDaliItemGroup.Command:
                    // A command that must be sent twice is processed only when it is flagged as
                    // the confirmed repeat (twice == Yes); other copies of it are ignored.
                    if (daliItem.IsTwice && daliItem.twice != TypeTwice.Yes)
                        return;

                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecID_10: // Reset

                            this.ResetCommand(false);
                            break;

                        case TypeCmdNr.Cmd_IecID_1D:   // EnableQuiescentMode

                            // Only cases not marked No change the quiescent flag, and the change
                            // is entered in the change log with the item's times.
                            if (daliItem.twice != TypeTwice.No)
                            {
                                this.quiescentMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
                            }
                           
                            break;

                        case TypeCmdNr.Cmd_IecID_1E:   // DisableQuiescentMode

                            if (daliItem.twice != TypeTwice.No)
                            {
                                this.quiescentMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
                            }
                            break;

                        case TypeCmdNr.Cmd_IecID_14:  // SetShortAddress

                            // The new short address is taken from the tracked DTR value, and only
                            // when that value is valid and either below 64 or equal to 255 (clear
                            // the address).
                            if (this.dtr.Valid)
                            {
                                if (this.dtr.Wert < 64 || this.dtr.Wert == 255)
                                {
                                    // The change goes through the owning container when there is
                                    // one; a device without a container sets its own value.
                                    if (this.controlDeviceContainer != null)
                                        this.controlDeviceContainer.UpdateShortAddress(this, dtr.Wert);
                                    else
                                        this.shortAddress.ValidWert = dtr.Wert;
                                }
                            }
                            break;
                    }
                    break;
                #endregion

                #region  Reply

                // The reply is written into the item that the command number names. ReplyType
                // carries the reply's kind (for example no answer) so ClearSetReplay can set
                // validity.
                case TypDaliItemGroup.Reply:
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecID_30:     // QueryStatus

                            this.status.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_33: // QueryMissingShortAddress
                            this.missingShortAddress.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_34: // QueryVersionNumber

                            version.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_35: // QueryNumberOfInstancesss

                            this.instanceSize.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);

                            // A valid reply also resizes the instance container; counts of 32 and
                            // above are ignored by SetInstanceSize.
                            if (this.instanceSize.Valid)
                                this.SetInstanceSize(this.instanceSize.Wert);
                            break;

                        case TypeCmdNr.Cmd_IecID_36:   // GetDTR:

                            dtr.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_37:   // GetDTR1:

                            dtr1.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_38:   // QueryDTR2:

                            dtr2.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_39:  // QueryRandomAdr anwser is randomHigh

                            randomHigh.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_3A:  // QueryRandomAdr anwser is randomMid

                            randomMid.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_3B:  // QueryRandomAdr anwser is randomLow

                            randomLow.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_IecID_40:   //QueryScheduledToQuiescent
                            quiescentMode.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                            break;
                    }


                    // Only items in the reply group are kept in lastCommand.
                    lastCommand = daliItem;
                    break;

                    #endregion
            }



            // Filled by GetControlDeviceAddressScheme through ref; it holds either an instance
            // number or an instance type, depending on the scheme returned.
            byte instance = 0;

            TypeControlDeviceAddressScheme tc = daliItem.GetControlDeviceAddressScheme(ref instance);

            // Nothing and Device schemes stop here; every other scheme walks all instances and
            // picks targets by the scheme.
            switch (tc)
            {
                case TypeControlDeviceAddressScheme.Nothing:
                case TypeControlDeviceAddressScheme.Device:
                    break;

                default:
                    // A scheme not listed in the inner switch walks the instances but forwards to
                    // none.
                    for (int i = 0; i < controlInstanceContainer.Count; i++)
                    {
                        ControlInstance ci = controlInstanceContainer.GetElement(i) as ControlInstance;
                        if (ci != null)
                        {
                            switch (tc)
                            {
                                case TypeControlDeviceAddressScheme.InstanceBroadcast:
                                    ci.GetDaliItem(daliItem, parIecInputDeviceMode);
                                    break;

                                case TypeControlDeviceAddressScheme.InstanceNumber:
                                    // Matched against the instance's channel value, not its
                                    // position in the container.
                                    if (ci.channel.Wert == instance)
                                        ci.GetDaliItem(daliItem, parIecInputDeviceMode);
                                    break;

                                case TypeControlDeviceAddressScheme.InstanceType:
                                    // Instances with an unknown (invalid) device type never match
                                    // a type-addressed item.
                                    if (ci.deviceType.Valid && ci.deviceType.Wert == instance)
                                        ci.GetDaliItem(daliItem, parIecInputDeviceMode);
                                    break;

                            }
                        }
                    }
                    break;
            }

        }


        /// <summary>
        /// Applies the effect of a reset to the tracked state. The random bytes always become 255.
        /// The other values and the instances are reset only for a manufacturer reset or version
        /// exactly 3. Only a manufacturer reset clears the short address, through the owning
        /// container.
        /// </summary>
        void ResetCommand(bool parManufactureReset)
        {
            // Set as valid values, so the random address reads 0xFFFFFF right after a reset.
            randomHigh.ValidWert = 255;
            randomMid.ValidWert = 255;
            randomLow.ValidWert = 255;

            // Other versions keep DTRs, status and quiescent state when the reset comes from
            // monitoring.
            if (parManufactureReset || (version.Valid && version.Wert == 3))
            {
                dtr.ValidWert = 0;
                dtr1.ValidWert = 0;
                dtr2.ValidWert = 0;
                status.Clear();
                deviceError.Clear();
                quiescentMode.ValidWert = false;
                inTheLoop.Clear();


                for (int i = 0; i < controlInstanceContainer.Count; i++)
                {
                    ControlInstance ci = controlInstanceContainer.GetElement(i) as ControlInstance;
                    if (ci != null)
                    {
                        ci.ResetCommand();
                    }
                }
            }

            // Without a container the short address is left unchanged even for a manufacturer
            // reset.
            if (parManufactureReset)
            {
                if (controlDeviceContainer != null)
                    controlDeviceContainer.UpdateShortAddress(this, 255);
            }
        }

        #endregion


        /// <summary>
        /// Returns false when no port can be resolved; otherwise it returns the port's result.
        /// </summary>
        public bool SendSequence(DaliSequence daliSequence)
        {
            if (this.DaliPort != null)
                return DaliPort.SendSequence(daliSequence);

            return false;
        }
        #region ReadXmlElement

        /// <summary>
        /// Picks the child object for a nested XML element: bank 0 and the instance container are
        /// reused, any other bank is created. The chosen child then reads itself, and a child with
        /// a valid guid is registered in the GuidConnectionContainer passed as the reader's Tag.
        /// </summary>
        public override void ReadXmlElement(Common.XmlReader reader)
        {
            Element element = null;

            switch (reader.Xml.Name)
            {
                case "MemoryBank_ControlDevice":
                    {
                        byte n = 0;
                        // A missing or unreadable bankNumber attribute falls through to creating a
                        // new bank, just as a nonzero number does.
                        if (reader.Xml.ReadAttrByteX("bankNumber", ref n))
                        {
                            if (n == 0)
                            {
                                element = memoryBank;
                                break;
                            }
                        }

                        // New banks start with bank number 255 and are added as children before
                        // the bank reads its own XML.
                        element = new MemoryBank_ControlDevice(this, 255);
                        Add(element);
                        break;
                    }
                case "ControlInstanceContainer":
                    element = controlInstanceContainer;
                    break;
            }

            if (element != null)
            {
                element.ReadXml(reader);

                // Children without a guid item, or with an invalid one, are not registered.
                if (element.guid != null)
                {
                    if (element.guid.Valid)
                    {
                        GuidConnectionContainer guidConnectionContainer = reader.Tag as GuidConnectionContainer;
                        if (guidConnectionContainer != null)
                        {
                            guidConnectionContainer.Add(element);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// After the attributes are loaded, a valid stored instanceSize is applied again, so the
        /// instance container matches the saved count before the child elements are read.
        /// </summary>
        public override void ReadAttributeXml(Common.XmlReader reader)
        {
            base.ReadAttributeXml(reader);

            if (this.instanceSize.Valid)
                SetInstanceSize(this.instanceSize.Wert);
        }

        /// <summary>
        /// Returns null for every name, so no child container is created here by XML name.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            return null;
        }

        #endregion
    }
}
