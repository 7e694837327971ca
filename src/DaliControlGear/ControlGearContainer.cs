/*
 * Keeps the list of control gear found on the DALI ports of one unit and drives bus work on it:
 * searching for devices, scanning their data, assigning short addresses and following bus traffic.
 * A search sends level and group queries in steps per port. Each sequence reply updates or creates
 * ControlGear entries and then sends the next step, so results arrive through callbacks rather
 * than return values. Scan first searches when the container is empty, then hands the reduced port
 * mask to a ScanManagerPorts. Addressing runs one Addressing_Ballast per port and gathers their
 * reports into a running port mask and an error container. Scan, the three-argument Search and
 * AddressingStart refuse to start while the shared Progress is not free.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    /// <summary>
    /// Container element whose items are ControlGear objects, each identified by the pair of port
    /// and short address; 255 is the address under which the entry for broadcast replies is kept.
    /// </summary>
    public class ControlGearContainer : Element
    {
        /// <summary>
        /// Bit n is set when BeginGroup15 saw gear on port n; bits are OR-ed into the existing
        /// value and are not cleared there.
        /// </summary>
        public uint portMaskExistGear;
        public DeviceTitelContainer deviceTitelContainer;
        public DaliPortContainer daliPortContainer;
        DataChangeLog dataChangeLog;
        public ControlGearGroupContainer controlGearGroupContainer;
        ReceiveDaliItemEventHandler daliItemEventHandler;
        /// <summary>
        /// Built on the first Add and reused afterwards; see Add.
        /// </summary>
        StringContainer gearChangeMessageFilterNegative;

        //dtr
        byte dtr;
        /// <summary>
        /// Together with dtr, these are the last register values that GetDaliItem recorded from any
        /// port. GetNewDevice copies them into every gear it creates.
        /// </summary>
        byte dtr1;
        byte dtr2;

        //Addressing
        public ErrorContainer addressingErrorContainer;
        /// <summary>
        /// One addresser per DALI port, indexed by port number. It is created on the first
        /// AddressingStart and kept for later runs.
        /// </summary>
        public Addressing_Ballast[] addressingArray;
        /// <summary>
        /// Added to a port number to get that port's progress channel during addressing.
        /// </summary>
        public byte addressingProgressChannelOffset = 0;
        /// <summary>
        /// Bit n stays set while addressing on port n is running. AddressingStart refuses to start
        /// while any bit is set.
        /// </summary>
        uint addressingPortMaskRunning;
        /// <summary>
        /// Created once, then subscribed to the progress cancel event for each addressing run and
        /// unsubscribed when the run ends.
        /// </summary>
        CancelProgressEventHandler dlgAddressingCancel;

        //changedDeviceInfo
        public ChangedDeviceInfoContainer changedDeviceInfoContainer;

        /// <summary>
        /// Builds one sequence container with per-port command lists and sends it in a single call.
        /// It returns the result of Send, or false when the container is empty. Sequences are added
        /// in three rounds: a repeated broadcast pair for each port with gear, then a repeated pair
        /// for each gear with a valid short address below 64, then a fixed series for each port
        /// with gear. On every port they are added in that order.
        /// </summary>
        public bool BeginGroup15()
        {
            if (Count > 0)
            {

                for (byte i = 0; i < Count; i++)
                {
                    ControlGear controlGear = (ControlGear)GetElement(i);
                    if (controlGear.port.Valid)
                    {
                        // Only gear with a valid port contributes a bit; gear without a valid port
                        // is skipped.
                        Binary.SetBit(ref portMaskExistGear, controlGear.port.Wert);
                    }
                }

                // Sized to the number of ports so each port gets its own list of sequences.
                DaliSequenceContainerPorts daliSequenceContainerPorts = new DaliSequenceContainerPorts((byte)daliPortContainer.Count);

                for (byte port = 0; port < daliPortContainer.Count; port++)
                {
                    if (Binary.CheckBit(portMaskExistGear, port))
                    {
                        DaliSequence daliSeqSearchAdress = new DaliSequence(TypePriority.Priority3);
                        daliSeqSearchAdress.AddTwoByteCommand(0xFF, 0x7F);								//cmnd_init_activated
                        daliSeqSearchAdress.AddTwoByteCommand(0xFF, 0x7F);

                        daliSequenceContainerPorts.AddSequence(daliSeqSearchAdress, port);
                    }
                }

                for (byte iGear = 0; iGear < Count; iGear++)
                {
                    // A sequence is made for every gear but is only added when the gear has a
                    // valid port and an individual short address below 64.
                    DaliSequence daliSeqSearchAdress = new DaliSequence(TypePriority.Priority3);
                    ControlGear controlGear = (ControlGear)GetElement(iGear);
                    if (controlGear.port.Valid)
                    {
                        if (controlGear.shortAddress.Valid && controlGear.shortAddress.Wert < 64)
                        {
                            // HighByteEins supplies the first byte for this gear; the same
                            // two-byte command is queued twice.
                            daliSeqSearchAdress.AddTwoByteCommand(controlGear.HighByteEins, 0x6F);
                            daliSeqSearchAdress.AddTwoByteCommand(controlGear.HighByteEins, 0x6F);

                            daliSequenceContainerPorts.AddSequence(daliSeqSearchAdress, controlGear.port.Wert);
                        }
                    }
                }


                for (byte i = 0; i < daliPortContainer.Count; i++)
                {
                    if (Binary.CheckBit(portMaskExistGear, i))
                    {
                        // The same fixed series of bytes goes to every port that has gear; the
                        // values are used as they stand.
                        DaliSequence daliSeqEnableWriteMemory1 = new DaliSequence(TypePriority.Priority3);

                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xA3, 0x01);
                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2B);

                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2B);
                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xA3, 0xFE);

                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2A);
                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2A);

                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xA3, 0x00);
                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2E);
                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2E);

                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xA3, 0x07);
                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2F);
                        daliSeqEnableWriteMemory1.AddTwoByteCommand(0xFF, 0x2F);
 
                        daliSequenceContainerPorts.AddSequence(daliSeqEnableWriteMemory1, i);
                    }
                }

                return daliSequenceContainerPorts.Send(daliPortContainer);

            }

            return false;
        }

        /// <summary>
        /// Counterpart to BeginGroup15. It sends nothing and always returns true.
        /// </summary>
        public bool EndGroup15()
        {
            return true;
        }

        Progress progress;
        /// <summary>
        /// Shared progress object created in Init. Search, scan and addressing report through it
        /// and check it before starting.
        /// </summary>
        public Progress Progress
        {
            get { return progress; }
        }

        /// <summary>
        /// Prefers the option data of the DALI unit behind the port container. It falls back to the
        /// global options when there is no port container or no unit.
        /// </summary>
        public OptionData OptionData
        {
            get
            {
                if ((daliPortContainer != null) && (daliPortContainer.daliUnit != null))
                {
                    return daliPortContainer.daliUnit.optionData;
                }
                return Options.PropOptionData;
            }
        }

        bool offlineDataAnalyse;
        public bool OfflineDataAnalyse
        {
            get { return offlineDataAnalyse; }
            set { offlineDataAnalyse = value; }
        }

        /// <summary>
        /// Setup shared by both constructors. It sets the element's XML and display names and its
        /// container flags, and creates the Progress. When analysis is enabled and a port container
        /// exists, it subscribes GetDaliItem to the receive event of every port so bus traffic
        /// keeps the gear list current.
        /// </summary>
        public void Init(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer, bool enableAnalysing)
        {
            this.xmlName = "ControlGearContainer";
            this.name = "BallastContainer";
            this.isOnlyContainer = true;
            this.isClearable = true;
            this.storeContainerInXml = true;
            this.generateToStringMessageWithCountChange = true;
            progress = new Progress();
            this.deviceTitelContainer = deviceTitelContainer;
            this.daliPortContainer = daliPortContainer;
            if (daliPortContainer != null)
            {
                if (enableAnalysing)
                {
                    // One delegate instance is shared by all ports.
                    daliItemEventHandler = new ReceiveDaliItemEventHandler(GetDaliItem);

                    for (byte i = 0; i < daliPortContainer.Count; i++)
                    {
                        DaliPort daliPort = (DaliPort)daliPortContainer.GetElement(i);
                        if (daliPort != null)
                        {
                            daliPort.OnReceiveDaliItem += daliItemEventHandler;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Guards GetNewDevice so that lookup and add for one port and address run as one step for
        /// concurrent callers.
        /// </summary>
        object createLocker = new object();
        /// <summary>
        /// Light constructor: no title container, change log or group container, and no
        /// subscription to bus traffic.
        /// </summary>
        public ControlGearContainer(DaliPortContainer daliPortContainer)
        {
            Init(null, daliPortContainer, false);
        }
        /// <summary>
        /// Full constructor. It also subscribes to bus traffic, so GetDaliItem runs for every
        /// received item.
        /// </summary>
        public ControlGearContainer(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer, DataChangeLog dataChangeLog, ControlGearGroupContainer controlGearGroupContainer)
        {
            this.dataChangeLog = dataChangeLog;
            this.controlGearGroupContainer = controlGearGroupContainer;
            Init(deviceTitelContainer, daliPortContainer, true);
        }

        /// <summary>
        /// Besides the base clean-up, removes the control-gear entries from the title container so
        /// titles do not outlive their gear.
        /// </summary>
        public override void DestroyContainer(bool blockToStringMessage)
        {
            base.DestroyContainer(blockToStringMessage);
            if (deviceTitelContainer != null)
            {
                deviceTitelContainer.ClearContainer(TypeDeviceTitelClass.ControlGear);
            }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax, ElementFilter parElementFilter)
        {
            // An empty container describes the gear class itself. The class list is initialised
            // once and added on every call.
            if (Count == 0)
            { //Modell
                // The filterless overload passes null here, so there an empty container adds
                // nothing. The class list is added only when deep minus one is positive and within
                // deepMax; for deep 3 and deepMax 5, deep-1 is 2, which passes.
                if ((parElementFilter != null) && (parElementFilter.IsUsable(this)))
                {
                    if (((deep - 1) <= deepMax) && ((deep - 1) > 0))
                    {
                        if (ControlGear.dataItemListClass == null)
                        {
                            ControlGear.InitClass(true);
                        }
                        list.AddList(ControlGear.dataItemListClass);
                    }
                }
            }
            else if (deep > 1)
            {
                if (container != null)
                {
                    foreach (Element element in container)
                    {
                        // Each gear adds its own items with one level of depth used up.
                        element.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax, parElementFilter);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards with no element filter.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax, null);
        }

        /// <summary>
        /// Gives the no-device text, or the localized count label followed by ": " and the number,
        /// for example ": 3" for three gears.
        /// </summary>
        public override string ToString()
        {
            if ((container == null) || (container.Count == 0))
            {
                return Resource.GetString("IDS_No_Device");
            }
            return Resource.GetString("IDS_Device_Count") + ": " + container.Count.ToString();
        }

        /// <summary>
        /// With the All filter, the add is redone with OnlyChangeMessageFilterNegativ and a list
        /// naming dtr, dtr1, dtr2 and mem. Any other filter and list are passed through unchanged.
        /// </summary>
        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            if (gearChangeMessageFilterNegative == null)
            {
                gearChangeMessageFilterNegative = new StringContainer();
                gearChangeMessageFilterNegative.Add("dtr");
                gearChangeMessageFilterNegative.Add("dtr1");
                gearChangeMessageFilterNegative.Add("dtr2");
                gearChangeMessageFilterNegative.Add("mem"); // memoryBanks und memoryBanksChanged
            }
            if (messageFilter == TypeMessageFilter.All)
            {
                return(base.Add(item, TypeMessageFilter.OnlyChangeMessageFilterNegativ, gearChangeMessageFilterNegative));
            }
            return(base.Add(item, messageFilter, changeMessageFilter));
        }

        /// <summary>
        /// Marks the title of each gear as not existing before the base class empties the
        /// container. The titles are held elsewhere, so they then show the gear as gone.
        /// </summary>
        public override void ClearContainer(bool blockToStringMessage)
        {
            for (int i = 0; i < this.Count; i++)
            {
                ControlGear gear = this.GetElement(i) as ControlGear;
                if (gear != null)
                {
                    DeviceTitel titel = gear.DeviceTitel;
                    if (titel != null)
                    {
                        titel.existing.ValidWert = false;
                    }
                }
            }
            base.ClearContainer(blockToStringMessage);
        }

        public void ClearContainerOnly()
        {
            this.ClearContainer();
        }

        /// <summary>
        /// Adds a write-memory-bank button to the base buttons only when the writeDataBuffered
        /// option is set and some gear reports a changed memory bank. The check stops at the first
        /// such gear. A null base result is replaced by an empty container.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer bpc = base.GetButtonParameterContainer();
            if (bpc == null)
            {
                bpc = new ButtonParameterContainer();
            }
            if (Options.GetOptionBool("writeDataBuffered"))
            {
                String name;
                bool existChange = false;
                for (int i = 0; i < this.Count; i++)
                {
                    ControlGear gear = this.GetElement(i) as ControlGear;
                    if (gear != null)
                    {
                        if (gear.CheckIfMemoryBankChanged())
                        {
                            existChange = true;
                            break;
                        }
                    }
                }
                if (existChange)
                {
                    name = Resource.GetString("Text!!! MemoryBank Ändern");
                    bpc.Add(name, null, new EventHandler(DlgButtonWriteMemoryBank));
                }
            }
            return(bpc);
        }

        /// <summary>
        /// Starts a ScanManagerPorts over port mask 0xFF for one descriptor made from the name
        /// field, using the shared progress; the method returns after Start.
        /// </summary>
        public void DlgButtonWriteMemoryBank(object sender, EventArgs e)
        {
            DataItemDiscriptorList list = new DataItemDiscriptorList();
            list.AddItem(new DataItemDiscriptor(name));
            ScanManagerPorts manager = new ScanManagerPorts(list, this, daliPortContainer, 0xFF, null, Progress, 0);
            manager.Start();
        }

        /// <summary>
        /// Summarises level, levelMin or levelMax over all gear. wert keeps the value only when
        /// every gear has the same one; rangeStart and rangeEnd become the smallest and largest
        /// values. It returns false with all three cleared for an empty container or an unknown
        /// name. It also returns false when a gear has an invalid value, and the outputs then keep
        /// what was gathered so far. For levels 10, 20 and 10, wert ends cleared, rangeStart is 10
        /// and rangeEnd is 20.
        /// </summary>
        public bool GetParameterInformation(string name, ref ValidByte wert, ref ValidByte rangeStart, ref ValidByte rangeEnd)
        {
            bool first = false;
            ValidByte wertElement = null; 

            wert.Clear();
            rangeStart.Clear();
            rangeEnd.Clear();
            if ((container == null) || (container.Count == 0))
            {
                return false;
            }

            foreach (ControlGear gear in container)
            {
                switch (name)
                {
                    case "level":
                        wertElement = gear.level;
                        break;
                    case "levelMin":
                        wertElement = gear.levelMin;
                        break;
                    case "levelMax":
                        wertElement = gear.levelMax;
                        break;
                    default:
                        wert.Clear();
                        rangeStart.Clear();
                        rangeEnd.Clear();
                        return false;
                }
                if (!wertElement.Valid)
                {
                    return false;
                }
                // The first gear seeds all three outputs, so the comparisons below start from a
                // real value and not from the cleared ones.
                if (!first)
                {
                    wert.ValidWert = wertElement.Wert;
                    rangeStart.ValidWert = wertElement.Wert;
                    rangeEnd.ValidWert = wertElement.Wert;
                    first = true;
                }
                // Once cleared, wert stays invalid for the rest of the loop, so one differing gear
                // is enough.
                if (wert.Valid)
                {
                    if (wert.Wert != wertElement.Wert)
                    {
                        wert.Clear();
                    }
                }
                if (rangeStart.Wert > wertElement.Wert)
                {
                    rangeStart.Wert = wertElement.Wert;
                }
                if (rangeEnd.Wert < wertElement.Wert)
                {
                    rangeEnd.Wert = wertElement.Wert;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns a valid value when the gears compared all hold the named parameter as a valid
        /// byte with the same value; otherwise the result stays cleared. The first gear decides
        /// whether the parameter exists at all. A later gear without it ends the loop but keeps the
        /// verdict reached so far, so gears 0 and 1 holding 5 and gear 2 without the parameter
        /// still give 5.
        /// </summary>
        public ValidByte GetValidByteParameterByName(string name)
        {
            ValidByte wert = new ValidByte();
            if (Count > 0)
            {
                ValidByte parameter = (GetElement(0) as ControlGear).GetParameterByName(name) as ValidByte;
                if (parameter != null)
                {
                    bool end = parameter.Valid;
                    byte wertByte = parameter.Wert;

                    for (int i = 1; i < Count; i++)
                    {
                        parameter = (GetElement(i) as ControlGear).GetParameterByName(name) as ValidByte;
                        if (parameter == null)
                        {
                            break;
                        }
                        if (!parameter.Valid)
                        {
                            end = false;
                            // Once end is false it does not become true again, so one invalid or
                            // differing gear decides the result.
                            wertByte = 0;
                        }
                        else
                        {
                            if (wertByte != parameter.Wert)
                            {
                                end = false;
                                wertByte = 0;
                            }
                        }
                    }
                    if (end)
                    {
                        wert.ValidWert = wertByte;
                    }
                }
            }
            return wert;
        }

        /// <summary>
        /// Compares the stored port value even when the port is not marked valid. It expects the
        /// container to exist, since foreach over null throws.
        /// </summary>
        public bool ExistBallastInPort(byte port)
        {
            foreach (Element element in container)
            {
                if (((ControlGear)element).port.Wert == port)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Invalidates the listed items on each gear whose port bit is set in parPortMask. Gear on
        /// port 2 tests 1 &lt;&lt; 2 = 4, so mask 0x5 reaches ports 0 and 2.
        /// </summary>
        public void SetInvalid(DataItemDiscriptorList parList, object parTag, uint parPortMask)
        {
            if ((container != null) && (container.Count > 0))
            {
                for (int i = 0; i < this.Count; i++)
                {
                    ControlGear gear = this.GetElement(i) as ControlGear;
                    if (gear != null)
                    {
                        long masse = (1 << gear.port.Wert);
                        if ((masse & parPortMask) != 0)
                        {
                            gear.SetInvalid(parList, parTag);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True as soon as one gear reports ExistMultiPurposCenter for the given value; false for a
        /// missing or empty container.
        /// </summary>
        public bool ExistMultiPurposCenterAny(MemoryBank_ControlGear.TypeMultiPurposCenter parMultiPurposCenter)
        {
            if (container != null)
            {
                for (int i = 0; i < this.container.Count; i++)
                {
                    ControlGear gear = this.GetElement(i) as ControlGear;
                    if (gear != null)
                    {
                        if (gear.ExistMultiPurposCenter(parMultiPurposCenter))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as in GetButtonParameterContainer: returns at the first gear with a changed
        /// memory bank.
        /// </summary>
        public bool CheckIfMemoryBankChanged()
        {
            for (int i = 0; i < this.Count; i++)
            {
                ControlGear gear = this.GetElement(i) as ControlGear;
                if (gear != null)
                {
                    if (gear.CheckIfMemoryBankChanged())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up gear by title text, ignoring case and skipping gear whose title is not valid.
        /// Returns the first match, or null.
        /// </summary>
        public ControlGear GetDevice(string titel)
        {
            if (container != null)
            {
                foreach (ControlGear ballast in container)
                {
                    if ((ballast.Titel.Valid) && (string.Compare(ballast.Titel.Text, titel, true) == 0))
                    {
                        return ballast;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Address 64 becomes 255, the address under which the broadcast entry is kept, so loops
        /// running from 0 to 64 also reach that entry. Port and address are compared by stored
        /// value only. Returns null when nothing matches or the container does not exist.
        /// </summary>
        public ControlGear GetDevice(byte port, byte shortAddress)
        {
            if (container != null)
            {
                if (shortAddress == 64)
                {
                    shortAddress = 255;
                }
                foreach (ControlGear ballast in container)
                {
                    if ((ballast.port.Wert == port) && (ballast.shortAddress.Wert == shortAddress))
                    {
                        return ballast;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the existing gear for the port and address, or creates, fills and adds a new
        /// one. All of this happens under createLocker, so lookup and add do not interleave with
        /// another caller. Unlike GetDevice, it does not map 64 to 255. The title container is
        /// updated with the gear in both cases.
        /// </summary>
        public ControlGear GetNewDevice(byte port, byte shortAddress)
        {
            ControlGear ballast = null;
            lock (createLocker)
            {
                if (container != null)
                {
                    foreach (ControlGear thisBallast in container)
                    {
                        if ((thisBallast.port.Wert == port) && (thisBallast.shortAddress.Wert == shortAddress))
                        {
                            ballast = thisBallast;
                            break;
                        }
                    }
                }
                if (ballast == null)
                {
                    ballast = new ControlGear(this, dataChangeLog, true);
                    ballast.port.ValidWert = port;
                    ballast.shortAddress.ValidWert = shortAddress;
                    // New gear starts with the register values GetDaliItem last recorded from any
                    // port.
                    ballast.dtr.Wert = dtr;
                    ballast.dtr1.Wert = dtr1;
                    ballast.dtr2.Wert = dtr2;
                    this.Add(ballast);
                }
                if (deviceTitelContainer != null)
                {
                    deviceTitelContainer.UpdateControlGear(ballast);
                }
            }
            return ballast;
        }

        /// <summary>
        /// Returns existing gear, or creates one only for a port inside the port container and an
        /// address below 64 or equal to 255; anything else gives null. Address 64 is found by
        /// GetDevice as 255 but is never created under 64.
        /// </summary>
        public ControlGear GetMakeControlGear(byte port, byte shortAddress)
        {
            ControlGear ballast = null;
            ballast = GetDevice(port, shortAddress);
            if (ballast == null)
            {
                if (port < daliPortContainer.Count)
                {
                    if ((shortAddress < 64) || (shortAddress == 255))
                    {
                        ballast = GetNewDevice(port, shortAddress);
                    }
                }
            }
            return ballast;
        }

        /// <summary>
        /// State of the one search that runs at a time. searchActualStep counts up towards
        /// searchStepCount, which is 17 per searched port.
        /// </summary>
        bool searchCancel;
        uint searchActualStep;
        uint searchStepCount;
        bool searchFlagGroups;
        /// <summary>
        /// Short addresses queried per search step, so the 64 addresses take steps 0 to 15.
        /// </summary>
        const byte searchAddressProStep = 4;
        ScanResultEventHandler searchResult;

        /// <summary>
        /// Search with group reading enabled.
        /// </summary>
        public bool Search(uint portMask, ScanResultEventHandler searchResult)
        {
            return Search(portMask, true, searchResult);
        }

        /// <summary>
        /// Public entry point. It refuses while the progress is busy and stores the callback that
        /// SearchFinished calls. It clears scanAfterSearch, so this search does not move on to a
        /// scan.
        /// </summary>
        public bool Search(uint portMask, bool flagGroups, ScanResultEventHandler searchResult)
        {
            if (!progress.IsFree())
            {
                return false;
            }
            this.searchResult = searchResult;
            scanAfterSearch = false;
            return Search(portMask, flagGroups);
        }

        /// <summary>
        /// Counts the ports in portMask below 16 that exist in the port container and gives each 17
        /// progress steps; mask 0x3 with two ports gives 34. It then sends step 0, a level query
        /// for addresses 0 to 3, to all those ports at once. DlgSearchDevicesSequenceResult drives
        /// the rest, sending each next step on the port that answered. Returns false when no port
        /// qualifies; it also finishes the progress when the send reaches no port.
        /// </summary>
        public bool Search(uint portMask, bool flagGroups)
        {
            byte port;
            searchStepCount = 0;
            for (port = 0; port < 16; port++)
            {
                long masse = (1 << port);
                if (((masse & portMask) != 0) && (port < daliPortContainer.Count))
                {
                    searchStepCount++;
                }
            }
            if (searchStepCount == 0)
            {
                return false;
            }
            searchStepCount *= 17;
            searchActualStep = 0;
            // When Scan started this search, the progress keeps the size Scan gave it.
            if (!scanAfterSearch)
            {
                progress.SetSize(1);
            }
            progress.SetStepCount(0, searchStepCount);
            progress.Start(new CancelProgressEventHandler(DlgSearchCancel));
            searchCancel = false;
            searchFlagGroups = flagGroups;
            DaliSequence daliSeqSearchAdress = new DaliSequence(DlgSearchDevicesSequenceResult);
            byte step = 0;
            daliSeqSearchAdress.tag = step;
            for (byte i = 0; i < 4; i++)
            {
                // The address byte is address times two plus one, so addresses 0 to 3 give 1, 3, 5
                // and 7. DlgSearchDevicesSequenceResult reverses this.
                daliSeqSearchAdress.AddTwoByteCommand((byte)((i << 1) + 1), 0xA0, null);
            }
            // A zero return is taken to mean nothing was sent.
            if (daliPortContainer.SendDaliSequence(daliSeqSearchAdress, portMask) != 0)
            {
                return true;
            }
            progress.Finished();
            return false;
        }

        /// <summary>
        /// With inAnyCase the search ends at once. Otherwise only a flag is set, and the next reply
        /// or step ends the search.
        /// </summary>
        public void DlgSearchCancel(bool inAnyCase)
        {
            if (inAnyCase)
            {
                SearchFinished(false);
            }
            else
            {
                searchCancel = true;
            }
        }

        /// <summary>
        /// Builds and sends the sequence for one step on one port. Step n covers addresses 4n to
        /// 4n+3: for step 5, bb is 20 and the level queries go to 20..23, while with group reading
        /// the group queries go to gear found in the previous step, 16..19. Step 15 also adds a
        /// broadcast query when the broadcastDevice option is on. Returns false when nothing was
        /// sent, which the caller counts as one more finished step.
        /// </summary>
        public bool SearchSendNextStep(byte step, byte port)
        {
            DaliSequence daliSeqSearchAdress = null;
            if (!searchCancel)
            {
                // Computed as a byte; the steps used here stay well below 64, where the product
                // would wrap.
                byte bb = (byte)(step * searchAddressProStep);
                if (searchFlagGroups)
                {
                    if (bb >= searchAddressProStep)
                    {
                        byte lastSearchByte = (byte)(bb - searchAddressProStep);
                        for (byte i = 0; i < searchAddressProStep; i++)
                        {
                            // Group queries are sent only for gear the previous level step left in
                            // the container.
                            if (GetDevice(port, (byte)(lastSearchByte + i)) != null)
                            {
                                if (daliSeqSearchAdress == null)
                                {
                                    daliSeqSearchAdress = new DaliSequence(DlgSearchDevicesSequenceResult);
                                }
                                // Two queries per gear, one for each half of its 16 groups.
                                daliSeqSearchAdress.AddTwoByteCommand((byte)(((lastSearchByte + i) << 1) + 1), 0xC0, null);
                                daliSeqSearchAdress.AddTwoByteCommand((byte)(((lastSearchByte + i) << 1) + 1), 0xC1, null);
                            }
                        }
                    }
                }               

                // From step 16 on, bb is 64 or more, so only group queries for the last addresses
                // can still be sent.
                if (bb < 0x40)
                {
                    if (daliSeqSearchAdress == null)
                    {
                        daliSeqSearchAdress = new DaliSequence(DlgSearchDevicesSequenceResult);
                    }
                    for (byte i = 0; i < searchAddressProStep; i++)
                    {
                        daliSeqSearchAdress.AddTwoByteCommand((byte)(((bb + i) << 1) + 1), 0xA0, null);
                    }
                    if ((bb + searchAddressProStep) >= 64)
                    {
                        if (OptionData.GetOptionBool("broadcastDevice"))
                        {
                            daliSeqSearchAdress.AddTwoByteCommand(0xFF, 0x96, null);
                        }
                    }
                }

                if (daliSeqSearchAdress != null)
                {
                    daliSeqSearchAdress.tag = step;
                    DaliPort daliPort = (DaliPort)daliPortContainer.GetElement(port);
                    if (daliPort != null)
                    {
                        daliPort.SendSequence(daliSeqSearchAdress);
                        return true;
                    }
                }
            }
            else
            {
                // A cancelled search ends here instead of sending.
                SearchFinished(false);
            }
            return false;
        }

        /// <summary>
        /// Handles the reply to one search step on one port. Every query in the sequence is decoded
        /// back to its short address and applied to the gear list, and then the next step is sent.
        /// A failed sequence or a pending cancel ends the whole search with false. The counter
        /// moves by one per reply, or by two when no further step is sent, so each port adds 17:
        /// the replies to steps 0 to 14 add one each, and the reply to step 15 adds two when step
        /// 16 sends nothing. SearchFinished(true) runs once the total is reached.
        /// </summary>
        public void DlgSearchDevicesSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            if ((result != TypeSequenceResult.Ok) || searchCancel)
            {
                SearchFinished(false);
                return;
            }

            ControlGear gear;

            byte step = 0;
            try
            {
                // The step comes from the tag. A sequence without a byte tag is dropped without
                // ending the search.
                step = (byte)sequence.tag;
            }
            catch
            {
                return;
            }

            for (byte i = 0; i < sequence.Count; i++)
            {
                byte cmd = 0;
                byte cmd2 = 0;
                if (sequence.GetTwoByteCommand(i, ref cmd, ref cmd2))
                {
                    if (cmd != 0xFF)
                    {
                        // Masking with 126 drops the low bit before the shift, so 0x0B gives 5.
                        byte shortAddress = (byte)((cmd & 126) >> 1);
                        switch (cmd2)
                        {
                            //Scan
                            case 0xA0:
                                {
                                    TypeReply replyType = sequence.GetReplyType(i);
                                    switch (replyType)
                                    {
                                        // A reply value means a gear answers at this address. It
                                        // is created if missing, and the value is stored as its
                                        // level.
                                        case TypeReply.Value:
                                            gear = GetDevice(port, shortAddress);
                                            if (gear == null)
                                            {
                                                gear = GetNewDevice(port, shortAddress);
                                            }
                                            if (gear != null)
                                            {
                                                gear.level.ValidWert = sequence.GetReplyValue(i);
                                            }
                                            break;
                                        // An invalid reply still shows that something answers, so
                                        // the gear is kept or created, but no level is stored.
                                        case TypeReply.Invalid:
                                            gear = GetDevice(port, shortAddress);
                                            if (gear == null)
                                            {
                                                gear = GetNewDevice(port, shortAddress);
                                            }
                                            break;
                                        // No answer means no gear: an existing entry has its title
                                        // marked as not existing and is destroyed.
                                        case TypeReply.Timeout:
                                        default:
                                            gear = GetDevice(port, shortAddress);
                                            if (gear != null)
                                            {
                                                DeviceTitel titel = gear.DeviceTitel;
                                                if (titel != null)
                                                {
                                                    titel.existing.ValidWert = false;
                                                }
                                                gear.Destroy();
                                            }
                                            break;
                                    }
                                    break;
                                }
                            //Gruppe 1-8
                            case 0xC0:
                                gear = GetDevice(port, shortAddress);
                                if (gear != null)
                                {
                                    // Change messages are held while the eight group flags are
                                    // rewritten; one "groups" message is sent afterwards.
                                    gear.blockChangeMessage = true;
                                    if (sequence.GetReplyType(i) == TypeReply.Value)
                                    {
                                        // Bit n of the reply is group n, so 0x05 sets groups 0 and
                                        // 2 and clears the other six.
                                        byte groupByte = sequence.GetReplyValue(i);
                                        for (byte bit = 0; bit < 8; bit++)
                                        {
                                            if ((groupByte & (1 << bit)) != 0)
                                            {
                                                gear.groups[bit].ValidWert = true;                                                
                                            }
                                            else
                                            {
                                                gear.groups[bit].ValidWert = false;                                                
                                            }
                                        }
                                    }
                                    else if (sequence.GetReplyType(i) == TypeReply.Invalid)
                                    {
                                        // An invalid reply leaves these eight groups unknown
                                        // rather than false.
                                        for (byte bit = 0; bit < 8; bit++)
                                        {
                                            gear.groups[bit].Valid = false;
                                        }                                       
                                    }
                                    gear.blockChangeMessage = false;
                                    gear.SendChangeMessage("groups");
                                    if (controlGearGroupContainer != null)
                                    {
                                        // Lets the group container follow the new memberships.
                                        controlGearGroupContainer.ControlGearUpdateInGroup(gear);
                                    }
                                }
                                break;
                            //Gruppe 9-16
                            case 0xC1:
                                gear = GetDevice(port, shortAddress);
                                if (gear != null)
                                {
                                    gear.blockChangeMessage = true;
                                    if (sequence.GetReplyType(i) == TypeReply.Value)
                                    {
                                        // Same as for the first byte, shifted to groups 8 to 15,
                                        // so 0x01 sets group 8.
                                        byte groupByte = sequence.GetReplyValue(i);
                                        for (byte bit = 0; bit < 8; bit++)
                                        {
                                            if ((groupByte & (1 << bit)) != 0)
                                            {
                                                gear.groups[bit + 8].ValidWert = true;
                                            }
                                            else
                                            {
                                                gear.groups[bit + 8].ValidWert = false;
                                            }
                                        }
                                    }
                                    else if (sequence.GetReplyType(i) == TypeReply.Invalid)
                                    {
                                        for (byte bit = 0; bit < 8; bit++)
                                        {
                                            gear.groups[bit + 8].Valid = false;
                                        }
                                    }
                                    gear.blockChangeMessage = false;
                                    gear.SendChangeMessage("groups");
                                    if (controlGearGroupContainer != null)
                                    {
                                        controlGearGroupContainer.ControlGearUpdateInGroup(gear);
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Broadcast query: silence removes the entry kept under 255, and any
                        // answer keeps or creates it.
                        if (cmd2 == 0x96)
                        {
                            if (sequence.GetReplyType(i) == TypeReply.Timeout)
                            {
                                gear = GetDevice(port, 255);
                                if (gear != null) gear.Destroy();
                            }
                            else
                            {
                                gear = GetNewDevice(port, 255);
                            }
                        }
                    }
                }
            }

            // The next step goes to the same port that answered.
            step++;
            if (!SearchSendNextStep(step, port))
            {
                searchActualStep++;
            }
            searchActualStep++;
            if (progress != null)
            {
                progress.SetStep(0, searchActualStep);
            }
            if (searchActualStep >= searchStepCount)
            {
                SearchFinished(true);
            }
        }

        /// <summary>
        /// When Scan started this search and it succeeded, the scan starts and the progress keeps
        /// running. Otherwise the progress finishes, the stored callback receives the outcome and
        /// this element's tag, and the cancel handler is removed.
        /// </summary>
        void SearchFinished(bool ok) // diese Funktion wird am Ende der Scansuche aufgerufen
        {
            if (scanAfterSearch)
            {
                if (ok)
                {
                    StartScan(null);
                    return;
                }
            }
            progress.Finished();
            if (searchResult != null)
            {
                searchResult(ok, tag);
            }
            progress.ClearCancelEventHandler();
        }

        ScanResultEventHandler scanResult;
        /// <summary>
        /// Callback that Scan installs for its search: success starts the scan, failure only
        /// finishes the progress. SearchFinished starts the scan itself on success, so in practice
        /// this runs for failures.
        /// </summary>
        private void StartScanAfterSearch(bool ok, object tag)
        {
            if (ok)
            {
                StartScan(null);
                return;
            }
            progress.Finished();
        }

        bool scanAfterSearch;
        uint scanPortMask;
        DataItemDiscriptorList scanDataItemListList;
        /// <summary>
        /// Reads the listed items from all gear on the ports in portMask. It needs a free progress,
        /// an online adapter and a non-empty item list; otherwise it returns false. The progress
        /// gets one channel per port plus one. With an empty container it first searches without
        /// reading groups, and the scan starts only after a successful search; otherwise the scan
        /// starts at once. True means the work was started, and scanResult is handed to the scan
        /// manager.
        /// </summary>
        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ErrorContainer parErrorContainer, ScanResultEventHandler scanResult)
        {
            if (!progress.IsFree())
            {
                return false;
            }
            if ((daliPortContainer == null) || (daliPortContainer.daliUnit == null) || (daliPortContainer.daliUnit.adapter == null) || !daliPortContainer.daliUnit.adapter.isOnline.Wert)
            {
                return false;
            }
            if ((scanDataItemListList == null) || (scanDataItemListList.Count == 0))
            {
                return false;
            }
            this.scanPortMask = portMask;
            this.scanDataItemListList = scanDataItemListList;
            this.scanResult = scanResult;
            progress.SetSize((byte)(daliPortContainer.Count + 1));
            progress.Clear();
            if (Count == 0)
            {
                this.scanAfterSearch = true;
                searchResult = new ScanResultEventHandler(StartScanAfterSearch);
                if (Search(this.scanPortMask, false))
                {
                    return true;
                }
                return false;
            }
            this.scanAfterSearch = false;
            return StartScan(parErrorContainer);
        }

        /// <summary>
        /// Removes from scanPortMask each requested port that has no gear, then starts a
        /// ScanManagerPorts over what remains; mask 0x7 with gear only on ports 0 and 2 becomes
        /// 0x5. Progress channel n belongs to port n-1, as in DlgGetProgressChannelItemCount.
        /// Returns false when the container is empty or no port is left.
        /// </summary>
        public bool StartScan(ErrorContainer parErrorContainer)
        {
            if (Count != 0)
            {
                for (byte i = 0; i < daliPortContainer.Count; i++)
                {
                    long masse = (1 << i);
                    // The condition reduces to: the bit is set in the mask and the port has no
                    // gear. Ports outside the mask are left alone.
                    if ((((masse & scanPortMask) == 0) || !ExistBallastInPort(i)) && (((1 << i) & scanPortMask) != 0))
                    {
                        scanPortMask &= ~(uint)(1 << i);
                    }
                }
                if (scanPortMask > 0)
                {

                    ScanManagerPorts manager = new ScanManagerPorts(scanDataItemListList, this, daliPortContainer, scanPortMask, parErrorContainer, scanResult, progress, 1, false,
                        new GetProgressChannelItemCountEventHandler(DlgGetProgressChannelItemCount));
                    manager.Start();                    
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Progress callback for the scan. Channel n counts gear with a valid port n-1, so channel
        /// 1 gives the number of gear on port 0 and channel 0 gives zero.
        /// </summary>
        int DlgGetProgressChannelItemCount(int parProgressChannelIndex)
        {
            int count = 0;
            for (int i = 0; i < Count; i++)
            {
                ControlGear ballast = GetElement(i) as ControlGear;
                if ((ballast != null) && ballast.port.Valid)
                {
                    if (ballast.port.Wert + 1 == parProgressChannelIndex)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// True when some gear has a valid short address below 64. The broadcast entry at 255 does
        /// not count.
        /// </summary>
        public bool ExistAnyAddressedDevices()
        {
            if (Count > 0)
            {
                foreach (ControlGear ballast in container)
                {
                    if ((ballast.shortAddress.Valid) && (ballast.shortAddress.Wert < 64))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Forwards the cancel to the shared progress used by search, scan and addressing.
        /// </summary>
        public void CancelProgress()
        {
            progress.CancelAction();
        }

        /// <summary>
        /// Short form with protocol 0, randomising allowed and address changes allowed.
        /// </summary>
        public bool AddressingStart(uint portMask, bool synchroniseContainer, ResultEventHandler adressingResultEventHandler)
        {
            return AddressingStart(portMask, synchroniseContainer, 0, false, false, adressingResultEventHandler);
        }

        /// <summary>
        /// Form without a result callback.
        /// </summary>
        public bool AddressingStart(uint portMask, bool synchroniseContainer, TypeAddressingProtocol protocol, bool noRandomise, bool noAddressChange)
        {
            return AddressingStart(portMask, synchroniseContainer, protocol, noRandomise, noAddressChange, null);
        }

        /// <summary>
        /// Starts addressing on each port in portMask through its Addressing_Ballast; each
        /// addresser reports back to DlgAddressingResults. It refuses while the progress is busy,
        /// while an earlier run still has ports running, or for an empty mask. Ports that start get
        /// one progress step and a bit in addressingPortMaskRunning, and the others get zero steps.
        /// It returns true even when no port started; the progress is then not started.
        /// </summary>
        public bool AddressingStart(uint portMask, bool synchroniseContainer, TypeAddressingProtocol protocol, bool noRandomise, bool noAddressChange, ResultEventHandler adressingResultEventHandler)
        {
            byte i;
            if (progress != null)
            {
                if (!progress.IsFree())
                {
                    return false;
                }
            }
            if ((addressingPortMaskRunning != 0) || (portMask == 0))
            {
                return false;
            }

            if (addressingErrorContainer != null)
            {
                addressingErrorContainer.Clear();
            }

            if (addressingArray == null)
            {
                // The array and the shared changed-device container are made once, with one
                // addresser per port; later runs only clear the container.
                addressingArray = new Addressing_Ballast[daliPortContainer.Count];

                changedDeviceInfoContainer = new ChangedDeviceInfoContainer();

                for (i = 0; i < daliPortContainer.Count; i++)
                {
                    DaliPort daliPort = daliPortContainer.GetElement(i) as DaliPort;
                    addressingArray[i] = new Addressing_Ballast(daliPort);
                    addressingArray[i].SetChangedDeviceInfoContainer(changedDeviceInfoContainer);
                }
            }
            else
            {
                if (changedDeviceInfoContainer != null)
                {
                    changedDeviceInfoContainer.Clear();
                }          
            }

            if (progress != null)
            {
                // The progress is only ever enlarged here, to cover every port channel after the
                // offset.
                if (progress.Size < (addressingArray.Length + addressingProgressChannelOffset))
                {
                    progress.SetSize((byte)(addressingArray.Length + addressingProgressChannelOffset));
                }
                progress.Clear();
            }

            this.dlgAdressingResultEventHandler = adressingResultEventHandler;
            // Starts as success; any port finishing with a result other than Finish turns it
            // false.
            this.addressingResult = true;

            for (i = 0; i < addressingArray.Length; i++)
            {
                bool ok = false;
                // Port i is tested as bit 1 << i of portMask. A port whose Start fails stays out
                // of the running mask.
                long masse = (1 << i);
                if ((masse & portMask) != 0)
                {
                    ok = addressingArray[i].Start(DlgAddressingResults, synchroniseContainer, protocol, noRandomise, noAddressChange);
                }
                if (ok)
                {
                    Binary.SetBit(ref addressingPortMaskRunning, i);// :=True wenn Addressierung von Ballasten gestartet wurde
                    if (progress != null)
                    {
                        progress.SetStepCount((byte)(i + addressingProgressChannelOffset), 1);
                    }
                }
                else
                {
                    if (progress != null)
                    {
                        progress.SetStepCount((byte)(i + addressingProgressChannelOffset), 0);
                    }
                }
            }
            if (addressingPortMaskRunning != 0)
            {
                // Logs the start only when the protocol carries the BitInfo flag.
                if ((protocol & TypeAddressingProtocol.BitInfo) != 0)
                {
                    ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Start addressing ControlGears (0x" + portMask.ToString("X") + ")");
                }
                if (dlgAddressingCancel == null)
                {
                    dlgAddressingCancel = new CancelProgressEventHandler(AddressingAbort);
                }
                // DlgAddressingResults removes this handler again when the last running port
                // finishes.
                progress.OnCancelProgress += dlgAddressingCancel;
                progress.Start(new CancelProgressEventHandler(AddressingAbort));
            }
            return true;
        }

        /// <summary>
        /// Aborts each addresser that is not idle and finishes the progress if any was active. The
        /// running mask is cleared in every case, so a new run can start.
        /// </summary>
        public void AddressingAbort(bool inAnyCase)
        {
            bool ok = false;
            if (addressingArray != null)
            {
                foreach (Addressing_Ballast addressing in addressingArray)
                {
                    if (addressing.state != TypeAddressingState.Nothing)
                    {
                        addressing.Abort(inAnyCase);
                        ok = true;
                    }
                }
            }
            if (ok)
            {
                progress.Finished();
            }
            addressingPortMaskRunning = 0;
        }

        bool addressingResult;
        ResultEventHandler dlgAdressingResultEventHandler;
        /// <summary>
        /// Called by each port's addresser. Warnings and errors are added once per text to the
        /// error container, which is created on first need. A finish report clears that port's
        /// running bit, completes its progress channel, marks the run failed unless the result is
        /// Finish, and warns when the port counted more than 64 devices. When no port is left
        /// running, the caller's handler gets the overall result, the element tag and the errors,
        /// and the cancel handler is unsubscribed.
        /// </summary>
        void DlgAddressingResults(byte port, TypeAddressingResult result, bool finish, byte shortAddress, uint randomAddress)
        {
            switch (result)
            {
                case TypeAddressingResult.SeeMulti:
                    if (addressingErrorContainer == null)
                    {
                        addressingErrorContainer = new ErrorContainer();
                    }
                    addressingErrorContainer.AddWarningIfNotExist("Double used short address detected - was solved", "Double used short address detected - was solved", new ErrorContainerDeviceItem(port, shortAddress));
                    break;
                case TypeAddressingResult.ErrorMultiRandom:
                    if (addressingErrorContainer == null)
                    {
                        addressingErrorContainer = new ErrorContainer();
                    }
                    addressingErrorContainer.AddErrorIfNotExist("Problem to fix double used short address - check wiring", "Problem to fix double used short address", new ErrorContainerDeviceItem(port, shortAddress));
                    break;
                case TypeAddressingResult.ErrorBrokenBallast:
                    if (addressingErrorContainer == null)
                    {
                        addressingErrorContainer = new ErrorContainer();
                    }
                    addressingErrorContainer.AddErrorIfNotExist("Device not usable amd must be replaced", "Device not usable and must be replaced", new ErrorContainerDeviceItem(port, shortAddress));
                    break;
            }
            if (finish)
            {
                Binary.ClearBit(ref addressingPortMaskRunning, port);
                if (progress != null)
                {
                    progress.SetStepFinished((byte)(port + addressingProgressChannelOffset));
                }

                if (result != TypeAddressingResult.Finish)
                {
                    addressingResult = false;
                }

                // Es können max. 64 Ecg´s pro Port adressiert werden, bei mehr als 64 "errorContainer" anzeigen
                if (addressingArray[port].result_DeviceCount > 64)
                {
                    if (addressingErrorContainer == null)
                    {
                        addressingErrorContainer = new ErrorContainer();
                    }

                    string sMeldung = string.Format(Resource.GetString("IDS_E_MoreThan64Ecg"), DaliHelper.PortToString(port));
                    addressingErrorContainer.AddWarningIfNotExist(sMeldung, "More than 64 ECG on port " + DaliHelper.PortToString(port), null);
                }
            }

            // Checked after every report, so the final callback comes with the report that clears
            // the last running bit.
            if (addressingPortMaskRunning == 0)
            {
                if (dlgAdressingResultEventHandler != null)
                {
                    dlgAdressingResultEventHandler(addressingResult, tag, addressingErrorContainer);
                }
                if (dlgAddressingCancel != null)
                {
                    progress.OnCancelProgress -= dlgAddressingCancel;
                }
            }
        }

        /// <summary>
        /// Destroys every gear whose valid port equals port. Its title is marked missing and
        /// recorded in the changed-device container when one exists. Running from the last index
        /// down keeps the indices still to visit stable if destroyed gear leaves the container.
        /// </summary>
        public void DestroyAllDeviceOnPort(byte port)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                ControlGear gear = this.GetElement(i) as ControlGear;
                if (gear != null)
                {
                    if ((gear.port.Valid) && (gear.port.Wert == port))
                    {
                        DeviceTitel titel = gear.DeviceTitel;
                        if (titel != null)
                        {
                            titel.SetExisting(false);
                            if (changedDeviceInfoContainer != null)
                            {
                                changedDeviceInfoContainer.AddChange(ChangedDeviceInfoItem.TypeChangeState.Missing, titel);
                            }
                        }
                        gear.Destroy();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the missing-reply and invalid-reply marks on all gear. It expects the container
        /// to exist.
        /// </summary>
        public void ResetInvalidMissingReply()
        {
            foreach (ControlGear gear in container)
            {
                gear.missingReply.Clear();
                gear.invalidReply.Clear();
            }
        }

        /// <summary>
        /// Follows two-byte items received on any port and routes them to the gear they address.
        /// Cmd_257, Cmd_273 and Cmd_274 sent to all, in group 0, set dtr, dtr1 and dtr2 and the
        /// matching register on every gear of that port. Broadcast items go to the broadcast entry
        /// and to addresses 0 to 63. An addressed item goes to its gear, which is created only for
        /// a reply that did not time out. A group item goes to each gear on the port that is in the
        /// group.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (daliItem.type != TypDaliItemTyp.TwoByte)
            {
                return;
            }
            switch (daliItem.cmdAdressTyp)
            {
                case TypCmdAdress.All:
                    if (daliItem.group == 0)
                    {
                        switch (daliItem.cmdNr)
                        {
                            case TypeCmdNr.Cmd_257:
                                dtr = daliItem.lowByte;
                                if (container != null)
                                {
                                    // Running to 64 also reaches the broadcast entry, because
                                    // GetDevice maps 64 to 255. The value is also kept in the
                                    // container, so gear created later starts with it.
                                    for (byte i = 0; i < 65; i++)
                                    {
                                        ControlGear gear = GetDevice(daliItem.port, i);
                                        if (gear != null)
                                        {
                                            gear.ChangeInternalDtr(this);
                                            gear.dtr.ValidWert = daliItem.lowByte;
                                        }
                                    }
                                }
                                break;
                            case TypeCmdNr.Cmd_273:
                                dtr1 = daliItem.lowByte;
                                if (container != null)
                                {
                                    for (byte i = 0; i < 65; i++)
                                    {
                                        ControlGear gear = GetDevice(daliItem.port, i);
                                        if (gear != null)
                                        {
                                            gear.ChangeInternalDtr1(this);
                                            gear.dtr1.ValidWert = daliItem.lowByte;
                                        }
                                    }
                                }
                                break;
                            case TypeCmdNr.Cmd_274:
                                dtr2 = daliItem.lowByte;
                                if (container != null)
                                {
                                    for (byte i = 0; i < 65; i++)
                                    {
                                        ControlGear gear = GetDevice(daliItem.port, i);
                                        if (gear != null)
                                        {
                                            gear.ChangeInternalDtr2(this);
                                            gear.dtr2.ValidWert = daliItem.lowByte;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    break;
                case TypCmdAdress.Broadcast:
                    if (container != null)
                    {
                        ControlGear gear = GetDevice(daliItem.port, 255);
                        if (gear != null)
                        {
                            gear.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        // Addresses 0 to 63 only, so the broadcast entry handled just above is not
                        // reached twice.
                        for (byte i = 0; i < 64; i++)
                        {
                            gear = GetDevice(daliItem.port, i);
                            if (gear != null)
                            {
                                gear.GetDaliItem(daliItem, parIecInputDeviceMode);
                            }
                        }
                    }
                    break;
                case TypCmdAdress.Address:
                    {
                        ControlGear gear = GetDevice(daliItem.port, daliItem.cmdAdressValue);
                        if (gear != null)
                        {
                            gear.GetDaliItem(daliItem, parIecInputDeviceMode);
                        }
                        else
                        {
                            // Only a real answer proves that a device exists at an unknown
                            // address, so items without a reply create nothing.
                            if ((daliItem.group == TypDaliItemGroup.Reply) && !daliItem.replyTimeout)
                            {
                                gear = GetNewDevice(daliItem.port, daliItem.cmdAdressValue);
                                if (gear != null)
                                {
                                    gear.GetDaliItem(daliItem, parIecInputDeviceMode);
                                }
                            }
                        }
                    }
                    break;
                case TypCmdAdress.Group:
                    // The loop includes 64, which reaches the broadcast entry when it is in the
                    // group.
                    for (byte i = 0; i < 65; i++)
                    {
                        ControlGear gear = GetDevice(daliItem.port, i);
                        if (gear != null)
                        {
                            if (gear.InGroup(daliItem.cmdAdressValue))
                            {
                                gear.GetDaliItem(daliItem, parIecInputDeviceMode);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies a short address read for gear. Address 255 destroys the gear unless the
        /// broadcastDevice option keeps such an entry. If another gear on the same port already
        /// holds the address, that gear is invalidated, loses its title and is flagged with an
        /// invalid reply, and the passed gear is destroyed. If the passed gear itself holds the
        /// address, nothing changes. Otherwise the address is stored.
        /// </summary>
        public void UpdateShortAddress(ControlGear gear, byte shortAddress)
        {
            if ((shortAddress == 255) && !OptionData.GetOptionBool("broadcastDevice"))
            {
                gear.Destroy();
            }
            else
            {
                ControlGear thisGear = GetDevice(gear.port.Wert, shortAddress);
                if (thisGear != null)
                {
                    if (thisGear != gear)
                    {
                        thisGear.SetInvalid();
                        {
                            DeviceTitel titel = thisGear.DeviceTitel;
                            if (titel != null)
                            {
                                thisGear.Delete(titel);
                            }
                        }
                        thisGear.SendChangeMessage("titel");
                        thisGear.invalidReply.ValidWert = true;

                        gear.Destroy();
                    }
                }
                else
                {
                    gear.shortAddress.ValidWert = shortAddress;
                }
            }
        }

        /// <summary>
        /// Adds to parErrorDevice each gear whose own CheckProperties returns true. Returns true
        /// when at least one gear was added; a null argument gives false.
        /// </summary>
        public bool CheckProperties(DataItemDiscriptorList parList, ElementContainer parErrorDevice, bool parFlagLogFile)
        {
            bool ok = false;
            if ((parList == null) || (parErrorDevice == null))
            {
                return ok;
            }
            for (int i = 0; i < Count; i++)
            {
                ControlGear ballast = GetElement(i) as ControlGear;
                if (ballast != null)
                {
                    if (ballast.CheckProperties(parList, parFlagLogFile))
                    {
                        parErrorDevice.Add(ballast);
                        ok = true;
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Counts by stored port value, whether or not the port is marked valid.
        /// </summary>
        public int GetPortGearCount(byte port)
        {
            int count = 0;
            if (container != null)
            {
                foreach (Element element in container)
                {
                    if (((ControlGear)element).port.Wert == port)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// OR of 1 &lt;&lt; port over all gear, so gear on ports 0 and 3 gives 0x9.
        /// </summary>
        public uint GetPortMaskExistGear()
        {
            uint portMask = 0;
            if (container != null)
            {
                foreach (ControlGear ballast in container)
                {
                    portMask |= (uint)(1 << ballast.port.Wert);
                }
            }
            return portMask;
        }

        /// <summary>
        /// Creates child elements by XML name. Only "ControlGear" creates and adds a gear; any
        /// other name returns null.
        /// </summary>
        public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            Element element = null;
            if (xmlName == "ControlGear")
            {
                element = new ControlGear(this, dataChangeLog, makeGuid);
            }
            if (element != null)
            {
                this.Add(element);
            }
            return element;
        }

    }
}
