/*
 * Keeps the list of DALI input devices found on a set of ports and runs three bus operations on
 * them: a search that polls each short address, a scan that reads data items from the devices
 * found, and addressing through one Addressing_Coupler per port. Search, Scan and AddressingStart
 * share one Progress object, and the public entry points refuse to start while it is busy. Results
 * arrive later through sequence and coupler callbacks, which update the device list and report to
 * the handler given at start. Every DALI item received on a port also passes through GetDaliItem,
 * which routes it to the addressed device or creates one. Devices are keyed by port and short
 * address, and GetMakeDevice is the locked find-or-create path.
 */
using System;
using System.Linq;
using System.Text;
using Common;
using DaliCommunication;
using System.Threading;

namespace DaliInputDevice
{
    public class InputDeviceContainer : Element
    {
        #region properties


        /// <summary>
        /// Shared references handed in through Init; daliPortContainer may be null when the
        /// parameterless constructor is used, and OptionData then falls back to the global options.
        /// </summary>
        public DeviceTitelContainer deviceTitelContainer;
        public DaliPortContainer daliPortContainer;
        public InputChannelContainer inputChannelContainer;
        /// <summary>
        /// Passed to every InputDevice created here; it stays null unless a constructor that takes
        /// it is used.
        /// </summary>
        DataChangeLog dataChangeLog;

        /// <summary>
        /// One delegate instance, subscribed to every port's OnReceiveDaliItem in Init, so all
        /// ports feed the same GetDaliItem.
        /// </summary>
        ReceiveDaliItemEventHandler daliItemEventHandler;

        /// <summary>
        /// Built on the first Add call and reused for every later one.
        /// </summary>
        StringContainer changeMessageFilterNegative;
        
        /// <summary>
        /// Last DTR, DTR1 and DTR2 values seen in all-address commands; GetDaliItem pushes them
        /// into every existing device, and GetMakeDevice seeds new devices with them.
        /// </summary>
        byte dtr;
        byte dtr1;
        byte dtr2;

        // addressing
        public ErrorContainer addressingErrorContainer;
        /// <summary>
        /// One coupler per port, indexed by port number, created on first use by
        /// AddressingSetFirstAddress or AddressingStart and kept afterwards.
        /// </summary>
        public Addressing_Coupler[] addressingArray;
        /// <summary>
        /// Added to the port number to pick the progress channel for that port during addressing;
        /// with offset 1, port 0 reports on channel 1.
        /// </summary>
        public byte addressingProgressChannelOffset = 0;

        /// <summary>
        /// One bit per port whose coupler is still running; AddressingStart sets the bits,
        /// DlgAddressingResults clears them as ports finish, and AddressingAbort resets the whole
        /// mask.
        /// </summary>
        uint addressingPortMaskRunning;
        CancelProgressEventHandler dlgAddressingCancel;

        // progress
        Progress progress;
        /// <summary>
        /// The single progress object shared by search, scan and addressing; IsFree on it decides
        /// whether a new operation may start.
        /// </summary>
        public Progress Progress
        {
            get
            {
                return progress;
            }
        }

        // Search
        bool searchCancel;
        /// <summary>
        /// Step counters for the search progress bar; searchStepCount is nine steps per selected
        /// port, and the search ends once searchActualStep reaches it.
        /// </summary>
        uint searchActualStep;
        uint searchStepCount;
        /// <summary>
        /// Handler called from SearchFinished; Scan replaces it with StartScanAfterSearch when it
        /// has to search first.
        /// </summary>
        ScanResultEventHandler searchResult;
        public CancelProgressEventHandler dlgSearchCancelProgressEventHandler;

        // Scan
        bool scanAfterSearch;          //Macht der Scan erst nach einem Suchlauf, falls noch keine Geräte vorhanden sind? (für Commissioning Wizard)
        uint scanPortMask;
        /// <summary>
        /// Inputs stored by Scan for StartScan, which may run later from the search callback.
        /// </summary>
        DataItemDiscriptorList scanDataItemListList;
        ScanResultEventHandler scanResult;                 // für Commissioning Wizard
        bool scanDontScanPlugPlayTypeZero = false;

        // Addressing
        ResultEventHandler dlgAdressingResultEventHandler;
        /// <summary>
        /// Starts true for each addressing run and turns false if any port finishes with a result
        /// other than Finish.
        /// </summary>
        bool addressingResult;

        /// <summary>
        /// Returns the option data of the DALI unit when ports and unit are present, otherwise the
        /// global option data.
        /// </summary>
        public OptionData OptionData
        {
            get
            {
                if ((daliPortContainer != null) && (daliPortContainer.daliUnit != null))
                {
                    return daliPortContainer.daliUnit.optionData;
                }
                else
                {
                    return Options.PropOptionData;
                }
            }
        }


        /// <summary>
        /// Common setup for all constructors, so fields a constructor sets before calling it, such
        /// as dataChangeLog, are already in place; with a null port container no port events are
        /// subscribed.
        /// </summary>
        public void Init(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer)
        {
			this.xmlName = "InputDeviceContainer";
			this.name = "InputDeviceContainer";

			this.isOnlyContainer = true;
            this.isClearable = true;
			this.storeContainerInXml = true;

			progress = new Progress();
            this.deviceTitelContainer = deviceTitelContainer;
            this.daliPortContainer = daliPortContainer;

			if (this.daliPortContainer != null)
            {
                daliItemEventHandler = new ReceiveDaliItemEventHandler(GetDaliItem);
                // The loop counter is a byte and Count is cast to byte to match it.
                for (byte port = 0; port < (byte)this.daliPortContainer.Count; port++)
                {
                    DaliPort daliPort = (DaliPort)this.daliPortContainer.GetElement(port);
                    if (daliPort != null)
                        daliPort.OnReceiveDaliItem += daliItemEventHandler;
                }
            }
        }


        /// <summary>
        /// Creates a container with no ports and no title container, so no DALI items reach it.
        /// </summary>
        public InputDeviceContainer()
        {
            Init(null, null);
        }

        public InputDeviceContainer(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer)
		{
			Init(deviceTitelContainer, daliPortContainer);
		}


		public InputDeviceContainer(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer, DataChangeLog dataChangeLog)
		{
            this.dataChangeLog = dataChangeLog;
            Init(deviceTitelContainer, daliPortContainer);
		}


        /// <summary>
        /// Sets the channel container and change log before Init, so devices created later get this
        /// change log.
        /// </summary>
        public InputDeviceContainer(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer, InputChannelContainer inputChannelContainer, DataChangeLog dataChangeLog)
        {
            this.inputChannelContainer = inputChannelContainer;
            this.dataChangeLog = dataChangeLog;

            Init(deviceTitelContainer, daliPortContainer);
        }


        /// <summary>
        /// Guards the find-or-create step in GetMakeDevice, so two callers cannot add the same port
        /// and short address twice.
        /// </summary>
        object createLocker = new object();

        /// <summary>
        /// Destroys this container and then the input channel container, calling that container's
        /// base destroy directly so its own override does not run.
        /// </summary>
        public override void DestroyContainer(bool blockToStringMessage)
        {
            DestroyContainerBase(blockToStringMessage);

            if (inputChannelContainer != null)
            {
                inputChannelContainer.DestroyContainerBase(blockToStringMessage);
            }
        }

        /// <summary>
        /// Runs only the base destroy, bypassing the override above; the cascade in
        /// DestroyContainer uses this method on the channel container.
        /// </summary>
        public void DestroyContainerBase(bool blockToStringMessage)
        {
            base.DestroyContainer(blockToStringMessage);
        }

        #endregion

        /// <summary>
        /// When the container is empty, the descriptor list is filled from the static InputDevice
        /// list instead of from child elements.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (Count == 0)
            {
                // Takes the InputDevice list only when the child level deep-1 lies in 1..deepMax;
                // with deepMax 3, deep 2 gives level 1 and adds the list, while deep 1 gives level
                // 0 and adds nothing.
                if ((deep - 1 <= deepMax) && (deep - 1 > 0))
                {
                    // The static list is built on first need.
                    if (InputDevice.dataItemList == null)
                    {
                        InputDevice.InitClass();
                    }

                    list.AddList(InputDevice.dataItemList);
                }
            }
            else
            {
                base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
            }
        }


        public override string ToString()
        {
            if ((container == null) || (container.Count == 0))
            {
                return "No InputDevice";
            }
            else
            {                
                return "InputDevice count: " + container.Count.ToString();                
            }
        }


        /// <summary>
        /// When the caller asks for all change messages, the item is added with the negative filter
        /// holding dtr, dtr1, dtr2 and mem instead; any other filter is passed through unchanged.
        /// </summary>
        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            if (changeMessageFilterNegative == null)
            {
                changeMessageFilterNegative = new StringContainer();
                changeMessageFilterNegative.Add("dtr");
                changeMessageFilterNegative.Add("dtr1");
                changeMessageFilterNegative.Add("dtr2");
                changeMessageFilterNegative.Add("mem");
            }

            if (messageFilter == TypeMessageFilter.All)
            {
                return base.Add(item, TypeMessageFilter.OnlyChangeMessageFilterNegativ, changeMessageFilterNegative);
            }
            else
            {
                return base.Add(item, messageFilter, changeMessageFilter);
            }
        }


        /// <summary>
        /// Invalidates the given data items on each device whose port bit is set in parPortMask; a
        /// device on port 2 matches bit 0x4.
        /// </summary>
        public void SetInvalid(DataItemDiscriptorList parList, object parTag, uint parPortMask)
        {
            if ((container != null) && (container.Count > 0))
            {
                for (int i = 0; i < this.Count; i++)
                {
                    InputDevice inputDevice = GetElement(i) as InputDevice;
                    if ((inputDevice != null) && (((((uint)1) << inputDevice.port.Wert) & parPortMask) != 0))
                    {
                        inputDevice.SetInvalid(parList, parTag);
                    }
                }
            }
        }


        #region Search
        /// <summary>
        /// Search entry point for callers: it refuses to start while progress is busy and clears
        /// scanAfterSearch, so progress is reset to a single channel.
        /// </summary>
        public bool Search(uint portMask, ScanResultEventHandler searchResult)
        {
            if (!progress.IsFree())
            {
                return false;
            }
            this.searchResult = searchResult;
            scanAfterSearch = false;
            return Search(portMask);            
        }

        /// <summary>
        /// Starts the search on every selected port without checking progress, so Scan can call it
        /// after its own checks. It returns false when no selected port exists, or when
        /// SendDaliSequence reports no port sent, in which case progress is closed again.
        /// </summary>
        public bool Search(uint portMask)
        {
            searchStepCount = 0;
            // Only ports 0..15 below the port count are counted; with mask 0x5 and four ports, two
            // ports give 18 steps.
            for (byte port = 0; port < 16; port++)
            {
                if (((((uint)1) << port) & portMask) != 0)
                {
                    if (port < daliPortContainer.Count)
                    {
                        searchStepCount++;
                    }
                }
            }

            if (searchStepCount == 0)
            {
                return false;
            }
            // Each port needs nine sequence results: eight sequences of eight short addresses
            // cover 0..63, and one more closing sequence follows.
            searchStepCount = searchStepCount * 9;

            // Init progressBar
            searchActualStep = 0;

            if (dlgSearchCancelProgressEventHandler == null)
            {
                dlgSearchCancelProgressEventHandler = new CancelProgressEventHandler(SearchCancel);
            }

            progress.OnCancelProgress += dlgSearchCancelProgressEventHandler;
            // When the search runs before a scan, Scan has already sized progress for all port
            // channels, so it is left alone.
            if (!scanAfterSearch)
            {
                progress.SetSize(1);
            }
            progress.SetStepCount(0, searchStepCount);
            progress.Start(new CancelProgressEventHandler(SearchCancel));
            
            searchCancel = false;
            // The tag holds the first short address of the sequence, so the result handler knows
            // which eight addresses the replies belong to.
            byte shortAdress = 0;
            DaliSequence daliSequence = new DaliSequence(new DaliSequenceResultEventHandler(DlgSearchDevicesSequenceResult));

            daliSequence.tag = shortAdress;

            for (byte i = 0; i < 8; i++)
            {
                // (address << 1) | 1 is the DALI command form of a short address; address 5
                // becomes 0x0B.
                daliSequence.AddThreeByteCommand((byte)((shortAdress << 1) | 1), 0xC0, 0x9A);
                shortAdress++;
            }

            if (daliPortContainer.SendDaliSequence(daliSequence, portMask) == 0)
            {
                progress.Finished();
                return false;
            }

            return true;
        }


        /// <summary>
        /// Cancels the search; with inAnyCase the search ends at once, otherwise only a flag is set
        /// and the next sequence result ends it.
        /// </summary>
        public void SearchCancel(bool inAnyCase)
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
        /// Called once per finished sequence on each port. It adds, updates or removes devices from
        /// the replies, then sends the next eight addresses, or a closing sequence after address
        /// 63, on that port only. The whole search finishes once every port has delivered all its
        /// steps.
        /// </summary>
        public void DlgSearchDevicesSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            byte shortAdress = 0;

            // A failed sequence on any port, or a pending cancel, ends the whole search with
            // false.
            if ((result != TypeSequenceResult.Ok) || (searchCancel))
            {
                SearchFinished(false);
                return;
            }

            byte startAdress = 0;

            try
            {
                // A tag that is not a byte leaves the search without sending a further sequence
                // and without calling SearchFinished.
                startAdress = (byte) sequence.tag;
            }
            catch
            {
                return;
            }

            searchActualStep++;
            if (progress != null)
            {
                progress.SetStep(0, searchActualStep);
            }


            InputDevice item;
            for (byte i = 0; i < sequence.Count; i++)
            {
                shortAdress = (byte)(startAdress + i);
                // Replies to the closing sequence, tagged 64, map to short address 255, so a
                // broadcast-only device is kept under that address.
                if (shortAdress > 63)
                {
                    shortAdress = 255;
                }

                item = GetDevice(port, shortAdress);
                if (shortAdress < 64)
                {
                    TypeReply reply = sequence.GetReplyType(i);
                    switch (reply)
                    {
                        // A value reply gives the device's channel count and creates the device if
                        // needed; an invalid reply, such as a bus collision, still shows a device
                        // is there.
                        case TypeReply.Value:
                            if (item == null)
                            {
                                item = GetMakeDevice(port, shortAdress);
                            }
                            if (item != null)
                            {
                                item.SetChannelSize(sequence.GetReplyValue(i));
                            }
                            break;
                        case TypeReply.Invalid:
                            if (item == null)
                            {
                                item = GetMakeDevice(port, shortAdress);
                            }
                            break;
                        // No reply means no device at that address, so a known device there is
                        // removed and its channel titles are marked as not existing.
                        case TypeReply.Timeout:
                        default:
                            if (item != null)
                            {
                                for (int j = 0; j < item.inputChannelContainer.Count; j++)
                                {
                                    DeviceTitel deviceTitel = (item.inputChannelContainer.GetElement(j) as InputChannel).DeviceTitel;
                                    if (deviceTitel != null)
                                    {
                                        deviceTitel.SetExisting(false);
                                    }
                                }
                                item.Destroy();
                            }
                            break;

                    }
                }
                else
                {
                    TypeReply reply = sequence.GetReplyType(i);
                    switch (reply)
                    {
                        case TypeReply.Value:
                        case TypeReply.Invalid:
                            if (item == null)
                            {
                                item = GetMakeDevice(port, shortAdress);
                            }
                            break;
                        default:
                            if (item != null)
                            {
                                item.Destroy();
                            }
                            break;

                    }
                }
            }

            // Chains the next sequence: after the replies for 0..7 the next tag is 8. After 56..63
            // the tag becomes 64, which is not below 63, so the single closing command is sent
            // instead of eight more.
            if (startAdress < 64)
            {
                startAdress = (byte)(shortAdress + 1);

                DaliSequence newSequence = new DaliSequence(new DaliSequenceResultEventHandler(DlgSearchDevicesSequenceResult));
                newSequence.tag = startAdress;

                // Neue Sequence senden
                if ((startAdress) < 63)
                {
                    for (byte i = 0; i < 8; i++)
                    {
                        shortAdress = (byte)(startAdress + i);
                        newSequence.AddThreeByteCommand((byte)((shortAdress << 1) | 1), 0xC0, 0x9A);
                    }
                }
                else
                {
                    newSequence.AddThreeByteCommand(255, 0xC0, 0x96);
                }


                DaliPort daliPort = (DaliPort)daliPortContainer.GetElement(port);
                if (daliPort != null)
                {
                    daliPort.SendSequence(newSequence);
                }
            }
            else
            {
                // Reached only for the closing sequence; the search ends when the last port's
                // closing reply brings the step count to nine per port.
                if (searchActualStep >= searchStepCount)
                {
                    SearchFinished(true);
                }
            }
        }


        /// <summary>
        /// Closes progress, reports the result with the tag to the stored handler, and removes the
        /// search cancel subscription so a later search does not add it twice.
        /// </summary>
        void SearchFinished(bool ok)
        {
            progress.Finished();

            if (searchResult != null)
            {
                searchResult(ok, tag);
            }

            progress.OnCancelProgress -= dlgSearchCancelProgressEventHandler;
        }


        /// <summary>
        /// Search callback used by Scan when the container was empty: a successful search starts
        /// the scan, a failed one just closes progress.
        /// </summary>
        void StartScanAfterSearch(bool ok, object tag)
        {
            if (ok)
            {
                StartScan(null);
            }
            else
            {
                progress.Finished();
            }
        }


        #endregion


        #region Scan

        /// <summary>
        /// Scan overloads default the error container to null and the plug-and-play flag to false.
        /// </summary>
        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult)
        {
            return Scan(portMask, scanDataItemListList, null, scanResult, false);
        }


        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ErrorContainer parErrorContainer, ScanResultEventHandler scanResult)
        {
            return Scan(portMask, scanDataItemListList, parErrorContainer, scanResult, false);
        }


        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult, bool propDontScanPlugPlayTypeZero)
        {
            return Scan(portMask, scanDataItemListList, null, scanResult, propDontScanPlugPlayTypeZero);
        }


        /// <summary>
        /// Starts a scan of the given data items. It returns false when progress is busy, the
        /// adapter is missing or offline, or no items are given. With no devices known yet, it runs
        /// a search first and the scan starts from the search callback.
        /// </summary>
        public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ErrorContainer parErrorContainer, ScanResultEventHandler scanResult, bool propDontScanPlugPlayTypeZero)
        {
            if (progress.IsFree() == false)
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

            scanPortMask = portMask;
            this.scanDataItemListList = scanDataItemListList;
            this.scanResult = scanResult;

            // One progress channel per port plus channel 0, which the search uses.
            progress.SetSize((byte)(daliPortContainer.Count + 1));
            progress.Clear();

            // Scan after new search
            if (this.Count == 0)
            {
                scanAfterSearch = true;
                searchResult = new ScanResultEventHandler(StartScanAfterSearch);
                scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;
                // The error container is not kept on this path, so a scan started after a search
                // gets null.
                if (Search(scanPortMask))
                {
                    return true;
                }

                return false;
            }

            // Ready to scan
            scanAfterSearch = false;
            scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;

            return StartScan(parErrorContainer);
        }


        /// <summary>
        /// Drops from scanPortMask each selected port on which no device is known, then hands the
        /// rest to a ScanManagerPorts. It returns false when the container is empty or no port is
        /// left.
        /// </summary>
        public bool StartScan(ErrorContainer parErrorContainer)
        {
            if (this.Count != 0) // muss schon ein Search durchgeführt sein
            {
                for (byte i = 0; i < daliPortContainer.Count; i++)
                {
                    if ((((uint)1) << i) == (this.scanPortMask & (((uint)1) << i))) // Port schon ausgewählt
                    {
                        if (!ExistCouplerInPort(i)) // im aktuellen Search nicht gefunden 
                        {
                            scanPortMask = scanPortMask & ~(((uint)1) << i);    // Port ausschliesssen
                        }
                    }
                }
                if (scanPortMask > 0)
                {
                    ScanManagerPorts manager = new ScanManagerPorts(scanDataItemListList, this, daliPortContainer, scanPortMask, parErrorContainer, scanResult, progress, 1, scanDontScanPlugPlayTypeZero, DlgGetProgressChannelItemCount);
                    manager.Start();
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Reports how many devices the scan will handle on a progress channel; channel n counts
        /// devices with a valid port n-1, so channel 0, used by the search, counts none.
        /// </summary>
        int DlgGetProgressChannelItemCount(int parProgressChannelIndex)
        {
            int progressChannelItemCount = 0;

            for (int elementIndex = 0; elementIndex < this.Count; elementIndex++)
            {
                InputDevice element = GetElement(elementIndex) as InputDevice;
                if ( (element != null)
                  && element.port.Valid
                  && ((element.port.Wert + 1) == parProgressChannelIndex)
                   )
                {
                    progressChannelItemCount++;
                }
            }
            return progressChannelItemCount;
        }

        #endregion


        #region Addressing

        public void CancelProgress()
        {
			progress.CancelAction();
        }


		/// <summary>
		/// Creates the per-port couplers if needed and sets the same first short address on all of
		/// them.
		/// </summary>
		public void AddressingSetFirstAddress(byte parFirstAddress)
		{
			if (addressingArray == null)
			{
				addressingArray = new Addressing_Coupler[daliPortContainer.Count];
				for (byte port = 0; port < daliPortContainer.Count; port++)
				{
					DaliPort daliPort = daliPortContainer.GetElement(port) as DaliPort;
					addressingArray[port] = new Addressing_Coupler(daliPort);
				}
			}

			for (byte port = 0; port < daliPortContainer.Count; port++)
			{
				addressingArray[port].FirstAddress = parFirstAddress;
			}
		}

		/// <summary>
		/// Shorter overload: protocol 0, randomisation and address change left enabled.
		/// </summary>
		public bool AddressingStart(uint portMask, bool synchroniseContainer, ResultEventHandler adressingResultEventHandler)
		{
			return AddressingStart(portMask, synchroniseContainer, 0, false, false, adressingResultEventHandler);
		}

		public bool AddressingStart(uint portMask, bool synchroniseContainer, TypeAddressingProtocol protocol, bool noRandomise, bool noAddressChange)
		{
			return AddressingStart(portMask, synchroniseContainer, protocol, noRandomise, noAddressChange, null);
		}


		/// <summary>
		/// Starts addressing on each port in portMask that has a coupler. It refuses while progress
		/// is busy, while any earlier port is still running, or with an empty mask. A nonzero mask
		/// that matches no port still returns true without starting anything.
		/// </summary>
		public bool AddressingStart(uint portMask, bool synchroniseContainer, TypeAddressingProtocol protocol, bool noRandomise, bool noAddressChange, ResultEventHandler adressingResultEventHandler)
		{
			if ((progress != null) && (progress.IsFree() == false))
			{
				return false;
			}

			if (addressingPortMaskRunning != 0)
			{
				return false;
			}

			if (portMask == 0)
			{
				return false;
			}

			if (addressingErrorContainer != null)
			{
				addressingErrorContainer.Clear();
			}

			if (addressingArray == null)
			{
				addressingArray = new Addressing_Coupler[daliPortContainer.Count];
				for (byte port = 0; port < daliPortContainer.Count; port++)
				{
					DaliPort daliPort = daliPortContainer.GetElement(port) as DaliPort;
					addressingArray[port] = new Addressing_Coupler(daliPort);
				}
			}

			if (progress != null)
			{
				// Progress only grows here, so a larger size set by an earlier operation is kept.
				if (progress.Size < addressingArray.Length + addressingProgressChannelOffset)
				{
					progress.SetSize((byte)(addressingArray.Length + addressingProgressChannelOffset));
				}
				progress.Clear();
			}

			dlgAdressingResultEventHandler = adressingResultEventHandler;
			addressingResult = true;

			for (byte port = 0; port < addressingArray.Length; port++)
			{
				if ((portMask & ((uint)1 << port)) != 0)
				{
					addressingArray[port].Start(DlgAddressingResults, synchroniseContainer, protocol, noRandomise, noAddressChange);
					Binary.SetBit(ref addressingPortMaskRunning, port);
					if (progress != null)
					{
						// Selected ports get one step each and the others none; each step is
						// marked finished when that port reports finish.
						progress.SetStepCount((byte)(port + addressingProgressChannelOffset), 1);
					}
				}
				else
				{
					if (progress != null)
					{
						progress.SetStepCount((byte)(port + addressingProgressChannelOffset), 0);
					}
				}
			}

			if (addressingPortMaskRunning != 0)
			{
                // The start is written to the log file only when the protocol has the BitInfo bit
                // set.
                if ( (protocol & TypeAddressingProtocol.BitInfo) != 0)
				{
					ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start addressing InputDevice (0x" + portMask.ToString("X") + ")");
				}

				if (dlgAddressingCancel == null)
				{
					dlgAddressingCancel = new CancelProgressEventHandler(AddressingAbort);
				}

				if (progress != null)
				{
					progress.Start(new CancelProgressEventHandler(AddressingAbort));
				}
			}

			return true;
		}


		/// <summary>
		/// Aborts every coupler, closes progress and clears the running mask, so a new addressing
		/// run can start at once.
		/// </summary>
		public void AddressingAbort(bool inAnyCase)
		{
			if (addressingArray != null)
			{
				foreach (Addressing_Coupler p in addressingArray)
				{
					p.Abort(inAnyCase);
				}
			}

			if (progress != null)
			{
				progress.Finished();
			}

			addressingPortMaskRunning = 0;
		}


		/// <summary>
		/// Coupler callback for a single port. Duplicate-address results add a warning or an error
		/// once per port and short address; a finish clears that port's running bit. The caller's
		/// handler is invoked when the running mask reaches zero.
		/// </summary>
		private void DlgAddressingResults(byte port, TypeAddressingResult result, bool finish, byte shortAddress, uint randomAddress)
		{
			switch (result)
			{
				case TypeAddressingResult.SeeMulti:
					if (addressingErrorContainer == null)
					{
						addressingErrorContainer = new ErrorContainer();
					}
					addressingErrorContainer.AddWarningIfNotExist("Double used coupler short address detected - was solved", "Double used coupler short address detected - was be solved", new ErrorContainerDeviceItem(port, shortAddress));
					break;
				case TypeAddressingResult.ErrorMultiRandom:
					if (addressingErrorContainer == null)
					{
						addressingErrorContainer = new ErrorContainer();
					}
					addressingErrorContainer.AddErrorIfNotExist("Problem to fix double used coupler short address", "Problem to fix double used coupler short address", new ErrorContainerDeviceItem(port, shortAddress));
					break;
				case TypeAddressingResult.ErrorBrokenBallast:
					if (addressingErrorContainer == null)
					{
						addressingErrorContainer = new ErrorContainer();
					}
					addressingErrorContainer.AddErrorIfNotExist("Coupler device not usable amd must be replaced", "Coupler device not usable and must be replaced", new ErrorContainerDeviceItem(port, shortAddress));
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
				// Addressing can give at most 64 short addresses, so a higher count on the port
				// only adds a warning.
				if (addressingArray[port].result_DeviceCount > 64)
				{
					if (addressingErrorContainer == null)
					{
						addressingErrorContainer = new ErrorContainer();
					}
					string titel = string.Format(Resource.GetString("IDS_E_MoreThan64Coupler"), DaliHelper.PortToString(port));
					addressingErrorContainer.AddWarningIfNotExist(titel, "More than 64 coupler address on port " + DaliHelper.PortToString(port), null);
				}
			}

			if (addressingPortMaskRunning == 0)
			{
				if (dlgAdressingResultEventHandler != null)
				{
					dlgAdressingResultEventHandler(addressingResult, tag, addressingErrorContainer);
				}
			}
		}



		/// <summary>
		/// Removes every device with a valid port equal to the given one and marks its title as not
		/// existing; walking from the end keeps the lower indices valid if Destroy takes the device
		/// out of the container.
		/// </summary>
		public void DestroyAllDeviceOnPort(byte port)
		{
			for (int i = this.Count - 1; i >= 0; i--)
			{
				InputDevice device = this.GetElement(i) as InputDevice;
				if (device != null)
				{
					if ((device.port.Valid) && (device.port.Wert == port))
					{
						DeviceTitel deviceTitel = device.DeviceTitel;
						if (deviceTitel != null)
						{
							deviceTitel.SetExisting(false);
						}
						device.Destroy();
					}
				}
			}
		}


		#endregion




        /// <summary>
        /// Handles only the displayValueTypePir change: it sends the two commands as a low-priority
        /// sequence on the change manager's port, with results going to the manager. It returns
        /// Nothing for other properties or a missing port.
        /// </summary>
        public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
		{
            DaliSequence daliSequence = null;
            TypeChangeStepResult result = TypeChangeStepResult.Nothing;


            if (parChangeManager.ActualChangeItem.PropertyId == "displayValueTypePir")
            {
                byte displayValueType = (byte)parChangeManager.ActualChangeItem.PropertyValue;

                daliSequence = new DaliSequence(TypePriority.low, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                daliSequence.AddThreeByteCommand(163, 255, displayValueType);      // Command E161h Config Input Value Representation, for all means 255
                daliSequence.AddThreeByteCommand(133, 195, 1);        // Command E195h Enable Extended Command A130 - A149

                DaliPort daliPort = daliPortContainer.GetElement(parChangeManager.port) as DaliPort;
                if (daliPort != null)
                {
                    daliPort.SendSequence(daliSequence);
                    result = TypeChangeStepResult.SendCommand;
                }
            }
            return result;
		}


		/// <summary>
		/// Always returns false, whatever sequence is given.
		/// </summary>
		public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
		{
			return false;
		}





        #region DaliItemVerarbeitung
        /// <summary>
        /// Entry point for every DALI item received on a subscribed port. Items that are not
        /// three-byte, and all items in IEC input device mode, are ignored. The rest are handled by
        /// address type: all, broadcast or a single short address.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (daliItem.type != TypDaliItemTyp.ThreeByte || parIecInputDeviceMode)
            {
                return;
            }

            InputDevice inputDevice;                

            switch (daliItem.cmdAdressTyp)
            {
                case TypCmdAdress.All:           // -----All------------
                    if (daliItem.group == TypDaliItemGroup.Command)
                    {
                        switch (daliItem.cmdNr)
                        {
                            // DTR writes to all devices are kept here and copied into every
                            // device, so values set before a device is known still reach it.
                            case TypeCmdNr.Cmd_C10257: dtr = daliItem.thirdByte;
                                if (container != null)
                                {
                                    foreach (Element element in container)
                                    {
                                        InputDevice inputDevice2 = (InputDevice)element;
                                        inputDevice2.dtr.ValidWert = this.dtr;
                                    }
                                }
                                break;

                            case TypeCmdNr.Cmd_C10273: dtr1 = daliItem.thirdByte;
                                if (container != null)
                                {
                                    foreach (Element element in container)
                                    {
                                        InputDevice inputDevice2 = (InputDevice)element;
                                        inputDevice2.dtr1.ValidWert = this.dtr1;
                                    }
                                }
                                break;
                            case TypeCmdNr.Cmd_C10274: dtr2 = daliItem.thirdByte;
                                if (container != null)
                                {
                                    foreach (Element element in container)
                                    {
                                        InputDevice inputDevice2 = (InputDevice)element;
                                        inputDevice2.dtr2.ValidWert = this.dtr2;
                                    }
                                }
                                break;
                        }
                    }
                    else
                        //C132H=Reply Enable Device Type, Anzahl Kanäle, direkt im ADDRESSING
                        if (daliItem.group == TypDaliItemGroup.Reply && daliItem.ReplyExistOk)
                        {
                            // A reply below 255 carries a command-form address, so shifting right
                            // once gives the short address; reply 0x0B gives device 5.
                            if (daliItem.cmdNr == TypeCmdNr.Cmd_C10269 && daliItem.reply < 255)  // Enable Device Type
                            {
                                byte shortAdress = (byte)(daliItem.reply >> 1);
                                inputDevice = GetMakeDevice(daliItem.port, shortAdress);
                            }
                        }
                    break;

                case TypCmdAdress.Broadcast:         // --------Broadcast----
                    // Devices are dispatched from a copy, so a device changing the container while
                    // it handles the item does not break the loop.
                    ElementContainer ec = CopyContainerIntoElementContainer();
                    for (int i = 0; i < ec.Count; i++)
                    {
                        (ec[i] as InputDevice).GetDaliItem(daliItem, parIecInputDeviceMode);
                    }
                    break;

                case TypCmdAdress.Address: //--------------Adress-------
                    InputDevice device = GetDevice(daliItem.port, daliItem.cmdAdressValue);
                    if (device != null)
                    {
                        device.GetDaliItem(daliItem, parIecInputDeviceMode);
                    }
                    else // device not exist in container
                    {
                        // Add new coupler device
                        if (daliItem.group == TypDaliItemGroup.Reply && !daliItem.replyTimeout)
                        {
                            inputDevice = GetMakeDevice(daliItem.port, daliItem.cmdAdressValue);
                            if (inputDevice != null)
                            {
                                inputDevice.GetDaliItem(daliItem, parIecInputDeviceMode);
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        #endregion

		/// <summary>
		/// Moves a device to a new short address on its port. Address 255 removes the device unless
		/// the broadcastDevice option is set. If another device already holds the address, that
		/// device is kept, invalidated and flagged as an invalid reply, and the moving device is
		/// removed.
		/// </summary>
		public void UpdateShortAddress(InputDevice inputDevice, byte shortAddress)
		{
			if ((shortAddress == 255) && (!OptionData.GetOptionBool("broadcastDevice")))
			{
				inputDevice.Destroy();
				return;
			}

			InputDevice deviceItem = GetDevice(inputDevice.port.Wert, shortAddress);
			if (deviceItem != null)
			{
				deviceItem.SetInvalid();
				DeviceTitel deviceTitel = deviceItem.DeviceTitel;
				if (deviceTitel != null)
				{
					deviceItem.Delete(deviceTitel);
				}
                deviceItem.SendChangeMessage("titel");
				deviceItem.invalidReply.ValidWert = true;
				inputDevice.Destroy();
				return;
			}
			else
			{
				inputDevice.shortAddress.ValidWert = shortAddress;
			}
		}



		/// <summary>
		/// Linear search by port and short address; returns null when there is no match or no
		/// container.
		/// </summary>
		public InputDevice GetDevice(byte port, byte shortAddress)
		{
			if (container != null)
			{
				foreach (InputDevice inputDevice in container)
				{
					if ((inputDevice.port.Wert == port) && (inputDevice.shortAddress.Wert == shortAddress))
					{
						return inputDevice;
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Returns the device for a port and short address, creating and adding it when missing;
		/// the lookup and the add both run under createLocker.
		/// </summary>
		public InputDevice GetMakeDevice(byte port, byte shortAddress)
		{
			InputDevice device = null;

			lock (createLocker)
			{
				if (container != null)
				{
					foreach (InputDevice inputDevice in container)
					{
						if ((inputDevice.port.Wert == port) && (inputDevice.shortAddress.Wert == shortAddress))
						{
							device = inputDevice;
							break;
						}
					}
				}

				if (device == null)
				{
					device = new InputDevice(this, dataChangeLog, true);
					device.port.ValidWert = port;
					device.shortAddress.ValidWert = shortAddress;

					// New devices start with the last DTR values seen in all-address commands.
					device.dtr.Wert = dtr;
					device.dtr1.Wert = dtr1;
					device.dtr2.Wert = dtr2;

					Add(device);
				}
			}

			return device;
		}


        /// <summary>
        /// True when any device is on the port, whatever its short address.
        /// </summary>
        public bool ExistCouplerInPort(byte port)
        {
            foreach (InputDevice inputDevice in container)
            {
                if (inputDevice.port.Wert == port)
                {
                    return true;
                }
            }
            return false;
        }




        // search input channel, make if not found
        public InputChannel GetMakeInputDeviceChannel(byte port, byte shortAddress, byte channel)
		{
			// Finds or creates an input channel. For a known device with a known channel count,
			// only channels up to that count are returned, and none is created. A new device is
			// created only for a port below the port count, a short address below 64 and a channel
			// from 1 to 127; otherwise null is returned.
			InputDevice device = null;

			// shortAddress schon in der Mapping-Liste vorhanden?
			device = GetDevice(port, shortAddress);
			if (device != null)
			{
				// Channels bekannt?
				if (device.channelSize.Valid)
				{
					if (channel <= device.channelSize.Wert)
					{
						return device.GetInputChannel(channel, false);
					}
					else
					{
						return null;
					}
				}
				else
				{
					device.GetInputChannel(channel, true);
				}
			}
			else
			{
				if ((port >= daliPortContainer.Count) || (shortAddress >= 64) || (channel == 0) || (channel >= 128))
				{
					return null;
				}
				device = GetMakeDevice(port, shortAddress);
			}

			return device.GetInputChannel(channel, true);
		}


		/// <summary>
		/// Counts devices whose port value equals the given port, including devices whose port is
		/// not marked valid.
		/// </summary>
		public int GetPortInputDeviceCount(byte port)
		{
			int count = 0;
			if (container != null)
			{
				foreach (InputDevice inputDevice in container)
				{
					if (inputDevice.port.Wert == port)
						count++;
				}
			}
			return count;
		}


		/// <summary>
		/// Builds child elements when loading: only the name InputDevice gives a new device, added
		/// with the base single-argument Add; any other name returns null.
		/// </summary>
		public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
		{
			Element element = null;

			if (xmlName == "InputDevice")
			{
				element = new InputDevice(this, dataChangeLog, makeGuid);
			}

			if (element != null)
			{
				base.Add(element);
			}

			return element;
		}

    }


}
