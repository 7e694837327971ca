/*
 * Finds, tracks and addresses DALI control devices, kept in this container by port and short
 * address. Init subscribes GetDaliItem to every port, so bus traffic creates devices, forwards
 * frames to them and records data-transfer register values. Search polls each selected port in
 * sequences of up to eight addresses; each reply callback queues the next batch until the port is
 * done. Scan runs a Search first when the container is empty, and then hands the work to
 * ScanManagerPorts. AddressingStart drives one Addressing_Coupler per port, and all of these
 * operations share one Progress object, which must be free before any of them starts.
 */
using Common;
using DaliCommunication;

namespace DaliControlDevice
{
	public class ControlDeviceContainer : Element
	{
		public DeviceTitelContainer deviceTitelContainer;

		public DaliPortContainer daliPortContainer;

		public ControlInstanceContainer controlInstanceContainer;

		private DataChangeLog dataChangeLog;

		private ReceiveDaliItemEventHandler daliItemEventHandler;

		/// <summary>
		/// Built on the first Add call and reused afterwards to replace a message filter of All.
		/// </summary>
		private StringContainer changeMessageFilterNegative;

		/// <summary>
		/// Last values written by broadcast frames in input-device mode; GetDaliItem copies them
		/// into existing devices and GetMakeDevice into new ones.
		/// </summary>
		private byte dtr;

		private byte dtr1;

		private byte dtr2;

		public ErrorContainer addressingErrorContainer;

		/// <summary>
		/// Created on the first AddressingStart with one coupler per port, then reused, so its
		/// length is fixed by the port count at that time.
		/// </summary>
		public Addressing_Coupler[] addressingArray;

		/// <summary>
		/// Added to a port index to choose that port's progress channel during addressing.
		/// </summary>
		public byte addressingProgressChannelOffset;

		/// <summary>
		/// One bit per port whose addressing has not reported finish; any set bit blocks a new
		/// AddressingStart.
		/// </summary>
		private uint addressingPortMaskRunning;

		private CancelProgressEventHandler dlgAddressingCancel;

		private Progress progress;

		private bool searchCancel;

		/// <summary>
		/// Counts reply callbacks across all ports; the search ends when it reaches
		/// searchStepCount.
		/// </summary>
		private uint searchActualStep;

		private uint searchStepCount;

		private ScanResultEventHandler searchResult;

		public CancelProgressEventHandler dlgSearchCancelProgressEventHandler;

		/// <summary>
		/// True when the search was started by Scan, so Search keeps the progress size that Scan
		/// already set.
		/// </summary>
		private bool scanAfterSearch;

		private uint scanPortMask;

		private DataItemDiscriptorList scanDataItemListList;

		private ScanResultEventHandler scanResult;

		private bool scanDontScanPlugPlayTypeZero;

		private ResultEventHandler dlgAdressingResultEventHandler;

		private bool addressingResult;

		public Progress Progress => progress;

		/// <summary>
		/// Uses the option data of the port container's unit when one is attached, and the global
		/// options otherwise.
		/// </summary>
		public OptionData OptionData
		{
			get
			{
				if (daliPortContainer != null && daliPortContainer.daliUnit != null)
				{
					return daliPortContainer.daliUnit.optionData;
				}
				return Options.PropOptionData;
			}
		}

		public void Init(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer)
		{
			// The remaining setup runs inside Init so that every constructor shares it; the
			// constructors assign their extra fields before calling Init.
			xmlName = "ControlDeviceContainer";
			name = "ControlDeviceContainer";
			isOnlyContainer = true;
			isClearable = true;
			storeContainerInXml = true;
			progress = new Progress();
			this.deviceTitelContainer = deviceTitelContainer;
			this.daliPortContainer = daliPortContainer;
			if (this.daliPortContainer != null)
			{
				// The delegate is kept in a field, so the same instance is added to every port.
				daliItemEventHandler = GetDaliItem;
				for (byte b = 0; b < this.daliPortContainer.Count; b = (byte)(b + 1))
				{
					DaliPort daliPort = (DaliPort)this.daliPortContainer.GetElement(b);
					if (daliPort != null)
					{
						daliPort.OnReceiveDaliItem += daliItemEventHandler;
					}
				}
			}
		}

		private object createLocker = new object();

		public ControlDeviceContainer()
		{
			Init(null, null);
		}

		public ControlDeviceContainer(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer)
		{
			Init(deviceTitelContainer, daliPortContainer);
		}

		public ControlDeviceContainer(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer, DataChangeLog dataChangeLog)
		{
			this.dataChangeLog = dataChangeLog;
			Init(deviceTitelContainer, daliPortContainer);
		}

		public ControlDeviceContainer(DeviceTitelContainer deviceTitelContainer, DaliPortContainer daliPortContainer, ControlInstanceContainer controlInstanceContainer, DataChangeLog dataChangeLog)
		{
			this.controlInstanceContainer = controlInstanceContainer;
			this.dataChangeLog = dataChangeLog;
			Init(deviceTitelContainer, daliPortContainer);
		}

		/// <summary>
		/// Besides its own contents, this also destroys the instance container, calling its
		/// DestroyContainerBase directly rather than its override.
		/// </summary>
		public override void DestroyContainer(bool blockToStringMessage)
		{
			DestroyContainerBase(blockToStringMessage);
			if (controlInstanceContainer != null)
			{
				controlInstanceContainer.DestroyContainerBase(blockToStringMessage);
			}
		}

		public void DestroyContainerBase(bool blockToStringMessage)
		{
			base.DestroyContainer(blockToStringMessage);
		}

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			if (Count == 0)
			{
				// An empty container still lists the ControlDevice descriptors, but only within
				// the depth range.
				if (deep - 1 <= deepMax && deep - 1 > 0)
				{
					// The shared descriptor list is created on first use. Example: with deep 2 and
					// deepMax 3, deep - 1 is 1 and the list is added; with deep 1 the result is 0
					// and nothing is added.
					if (ControlDevice.dataItemList == null)
						ControlDevice.InitClass();
					list.AddList(ControlDevice.dataItemList);
				}
			}
			else
			{
				base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
			}
		}

		public override string ToString()
		{
			if (container == null || container.Count == 0)
			{
				return "No ControlDevice";
			}
			return "ControlDevice count: " + container.Count;
		}

		/// <summary>
		/// When the filter is All, the call goes to the base with the negative filter type and the
		/// names dtr, dtr1, dtr2 and mem. Any other filter is passed on unchanged.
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
			return base.Add(item, messageFilter, changeMessageFilter);
		}

		/// <summary>
		/// Each port owns one bit of the mask. For example, a device on port 2 tests bit 4, so a
		/// mask of 0x5 covers ports 0 and 2.
		/// </summary>
		public void SetInvalid(DataItemDiscriptorList parList, object parTag, uint parPortMask)
		{
			if (container != null && container.Count != 0)
			{
				for (int i = 0; i < Count; i++)
				{
					ControlDevice controlDevice = GetElement(i) as ControlDevice;
					if (controlDevice != null && ((1 << controlDevice.port.Wert) & parPortMask) != 0L)
					{
						controlDevice.SetInvalid(parList, parTag);
					}
				}
			}
		}

		/// <summary>
		/// Fails while another progress operation runs. Clearing scanAfterSearch makes the search
		/// use a progress with a single channel.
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
		/// Counts the selected ports that exist among the first 16 and plans nine callbacks per
		/// port. Eight sequences cover addresses 0 to 63, and one final sequence covers the extra
		/// slot. Two valid ports give 18 steps.
		/// </summary>
		public bool Search(uint portMask)
		{
			searchStepCount = 0u;
			for (byte b = 0; b < 16; b = (byte)(b + 1))
			{
				if ((portMask & (uint)(1 << b)) != 0 && b < daliPortContainer.Count)
				{
					searchStepCount++;
				}
			}
			// No selected port exists, so nothing is sent and the progress is not started.
			if (searchStepCount == 0)
			{
				return false;
			}
			searchStepCount *= 9u;
			searchActualStep = 0u;
			if (dlgSearchCancelProgressEventHandler == null)
			{
				dlgSearchCancelProgressEventHandler = SearchCancel;
			}
			progress.OnCancelProgress += dlgSearchCancelProgressEventHandler;
			if (!scanAfterSearch)
			{
				progress.SetSize(1);
			}
			progress.SetStepCount(0, searchStepCount);
			progress.Start(SearchCancel);
			searchCancel = false;
			// The tag records the first address of the batch, so the callback knows which
			// addresses the replies belong to.
			byte b2 = 0;
			DaliSequence daliSequence = new DaliSequence(DlgSearchDevicesSequenceResult, parIecInputDeviceMode: true);
			daliSequence.tag = b2;
			for (byte b3 = 0; b3 < 8; b3 = (byte)(b3 + 1))
			{
				// Each address is sent as (address << 1) | 1; address 3, for example, becomes 7.
				daliSequence.AddThreeByteCommand((byte)((b2 << 1) | 1), 254, 53);
				b2 = (byte)(b2 + 1);
			}
			// No port accepted the sequence, so the progress is released at once.
			if (daliPortContainer.SendDaliSequence(daliSequence, portMask) == 0)
			{
				progress.Finished();
				return false;
			}
			return true;
		}

		/// <summary>
		/// With inAnyCase the search ends immediately; otherwise only a flag is set, and the next
		/// reply callback ends the search.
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
		/// Handles one port's batch of replies and then sends that port's next batch. Addresses
		/// above 63 are treated as the slot at 255. A value reply creates the device and sets its
		/// instance size, and an invalid reply only creates it. Any other reply marks the titles of
		/// its instances as not existing and destroys the device.
		/// </summary>
		public void DlgSearchDevicesSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
		{
			byte b = 0;
			// A failed sequence or a pending cancel ends the search for all ports.
			if (result != 0 || searchCancel)
			{
				SearchFinished(false);
				return;
			}
			byte b2 = 0;
			try
			{
				// A missing or non-byte tag makes the unboxing throw, and the callback is then
				// ignored.
				b2 = (byte)sequence.tag;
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
			for (byte b3 = 0; b3 < sequence.Count; b3 = (byte)(b3 + 1))
			{
				b = (byte)(b2 + b3);
				if (b > 63)
				{
					b = byte.MaxValue;
				}
				ControlDevice device = GetDevice(port, b);
				if (b < 64)
				{
					switch (sequence.GetReplyType(b3))
					{
					case TypeReply.Value:
						if (device == null)
						{
							device = GetMakeDevice(port, b);
						}
						if (device != null)
						{
							device.SetInstanceSize(sequence.GetReplyValue(b3));
						}
						break;
					case TypeReply.Invalid:
						if (device == null)
						{
							device = GetMakeDevice(port, b);
						}
						break;
					default:
						if (device != null)
						{
							for (int i = 0; i < device.controlInstanceContainer.Count; i++)
							{
								DeviceTitel deviceTitel = (device.controlInstanceContainer.GetElement(i) as ControlInstance).DeviceTitel;
								if (deviceTitel != null)
								{
									deviceTitel.SetExisting(parValue: false);
								}
							}
							device.Destroy();
						}
						break;
					}
				}
				else
				{
					switch (sequence.GetReplyType(b3))
					{
					case TypeReply.Value:
					case TypeReply.Invalid:
						if (device == null)
						{
							device = GetMakeDevice(port, b);
						}
						break;
					default:
						if (device != null)
						{
							device.Destroy();
						}
						break;
					}
				}
			}
			// Example: the batch tagged 56 ends at address 63, so the next tag is 64. Because 64
			// is not below 63, a single command is sent. Its callback, tagged 64, maps address 64
			// to 255 and then reaches the step check below.
			if (b2 < 64)
			{
				b2 = (byte)(b + 1);
				DaliSequence daliSequence = new DaliSequence(DlgSearchDevicesSequenceResult, parIecInputDeviceMode: true);
				daliSequence.tag = b2;
				if (b2 < 63)
				{
					byte b4 = 8;
					// Limits the batch so that it never goes past address 63.
					if (b2 + b4 >= 64)
					{
						b4 = (byte)(64 - b2);
					}
					for (byte b3 = 0; b3 < b4; b3 = (byte)(b3 + 1))
					{
						byte b5 = (byte)(b2 + b3);
						daliSequence.AddThreeByteCommand((byte)((b5 << 1) | 1), 254, 53);
					}
				}
				else
				{
					daliSequence.AddThreeByteCommand(byte.MaxValue, 254, 51);
				}
				DaliPort daliPort = (DaliPort)daliPortContainer.GetElement(port);
				if (daliPort != null)
				{
					daliPort.SendSequence(daliSequence);
				}
			}
			else if (searchActualStep >= searchStepCount)
			{
				SearchFinished(true);
			}
		}

		/// <summary>
		/// Unsubscribes the cancel handler that Search added, so the next Search does not leave two
		/// handlers subscribed.
		/// </summary>
		private void SearchFinished(bool ok)
		{
			progress.Finished();
			if (searchResult != null)
			{
				searchResult(ok, tag);
			}
			progress.OnCancelProgress -= dlgSearchCancelProgressEventHandler;
		}

		/// <summary>
		/// Used as the search result when Scan found the container empty. After a successful search
		/// the scan runs without an error container.
		/// </summary>
		private void StartScanAfterSearch(bool ok, object tag)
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

		/// <summary>
		/// The overloads fill in a null error container and false for skipping plug-and-play type
		/// zero.
		/// </summary>
		public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult)
		{
			return Scan(portMask, scanDataItemListList, null, scanResult);
		}

		public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ErrorContainer parErrorContainer, ScanResultEventHandler scanResult)
		{
			return Scan(portMask, scanDataItemListList, parErrorContainer, scanResult, propDontScanPlugPlayTypeZero: false);
		}

		public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ScanResultEventHandler scanResult, bool propDontScanPlugPlayTypeZero)
		{
			return Scan(portMask, scanDataItemListList, null, scanResult, propDontScanPlugPlayTypeZero);
		}

		/// <summary>
		/// Fails if the progress is busy, the adapter is missing or offline, or there is nothing to
		/// scan. Channel 0 of the progress is followed by one channel for each port.
		/// </summary>
		public bool Scan(uint portMask, DataItemDiscriptorList scanDataItemListList, ErrorContainer parErrorContainer, ScanResultEventHandler scanResult, bool propDontScanPlugPlayTypeZero)
		{
			if (!progress.IsFree())
			{
				return false;
			}
			if (daliPortContainer == null || daliPortContainer.daliUnit == null || daliPortContainer.daliUnit.adapter == null || !daliPortContainer.daliUnit.adapter.isOnline.Wert)
			{
				return false;
			}
			if (scanDataItemListList == null || scanDataItemListList.Count == 0)
			{
				return false;
			}
			scanPortMask = portMask;
			this.scanDataItemListList = scanDataItemListList;
			this.scanResult = scanResult;
			progress.SetSize((byte)(daliPortContainer.Count + 1));
			progress.Clear();
			// An empty container is filled by a search first; the scan then continues from
			// StartScanAfterSearch.
			if (Count == 0)
			{
				scanAfterSearch = true;
				searchResult = StartScanAfterSearch;
				scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;
				if (Search(scanPortMask))
				{
					return true;
				}
				return false;
			}
			scanAfterSearch = false;
			scanDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;
			return StartScan(parErrorContainer);
		}

		/// <summary>
		/// Removes from the mask each port that has no device. It returns false when no port is
		/// left or the container is empty.
		/// </summary>
		public bool StartScan(ErrorContainer parErrorContainer)
		{
			if (Count != 0)
			{
				for (byte b = 0; b < daliPortContainer.Count; b = (byte)(b + 1))
				{
					if ((scanPortMask & (uint)(1 << b)) != 0 && !ExistCouplerInPort(b))
					{
						scanPortMask &= ~(uint)(1 << b);
					}
				}
				if (scanPortMask > 0)
				{
					ScanManagerPorts scanManagerPorts = new ScanManagerPorts(scanDataItemListList, this, daliPortContainer, scanPortMask, parErrorContainer, scanResult, progress, 1, scanDontScanPlugPlayTypeZero, DlgGetProgressChannelItemCount);
					scanManagerPorts.Start();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For progress channel n this returns the number of devices with a valid port of n - 1,
		/// matching the channel layout that Scan set up.
		/// </summary>
		private int DlgGetProgressChannelItemCount(int parProgressChannelIndex)
		{
			int count = 0;
			for (int i = 0; i < Count; i++)
			{
				ControlDevice controlDevice = GetElement(i) as ControlDevice;
				if (controlDevice != null && controlDevice.port.Valid && controlDevice.port.Wert + 1 == parProgressChannelIndex)
				{
					count++;
				}
			}
			return count;
		}

		public void CancelProgress()
		{
			progress.CancelAction();
		}

		public bool AddressingStart(uint portMask, bool synchroniseContainer, ResultEventHandler adressingResultEventHandler)
		{
			return AddressingStart(portMask, synchroniseContainer, default(TypeAddressingProtocol), noRandomise: false, noAddressChange: false, adressingResultEventHandler);
		}

		public bool AddressingStart(uint portMask, bool synchroniseContainer, TypeAddressingProtocol protocol, bool noRandomise, bool noAddressChange)
		{
			return AddressingStart(portMask, synchroniseContainer, protocol, noRandomise, noAddressChange, null);
		}

		/// <summary>
		/// Refuses to start while the progress is busy, while a port is still addressing, or when
		/// the mask is empty. Selected ports get one progress step each and all other ports get
		/// zero. Each coupler reports back through DlgAddressingResults.
		/// </summary>
		public bool AddressingStart(uint portMask, bool synchroniseContainer, TypeAddressingProtocol protocol, bool noRandomise, bool noAddressChange, ResultEventHandler adressingResultEventHandler)
		{
			if (progress != null && !progress.IsFree())
			{
				return false;
			}
			if (addressingPortMaskRunning != 0 || portMask == 0)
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
				for (byte b = 0; b < daliPortContainer.Count; b = (byte)(b + 1))
				{
					DaliPort parDaliPort = daliPortContainer.GetElement(b) as DaliPort;
					addressingArray[b] = new Addressing_Coupler(parDaliPort);
				}
			}
			if (progress != null)
			{
				// Only enlarges the progress; a larger size that is already set is kept.
				if (progress.Size < addressingArray.Length + addressingProgressChannelOffset)
				{
					progress.SetSize((byte)(addressingArray.Length + addressingProgressChannelOffset));
				}
				progress.Clear();
			}
			dlgAdressingResultEventHandler = adressingResultEventHandler;
			// Starts as true; any port that finishes with a result other than Finish turns it to
			// false.
			addressingResult = true;
			for (byte b = 0; b < addressingArray.Length; b = (byte)(b + 1))
			{
				if ((portMask & (uint)(1 << b)) != 0)
				{
					addressingArray[b].Start(DlgAddressingResults, synchroniseContainer, protocol, noRandomise, noAddressChange);
					Binary.SetBit(ref addressingPortMaskRunning, b);
					if (progress != null)
					{
						progress.SetStepCount((byte)(b + addressingProgressChannelOffset), 1u);
					}
					continue;
				}
				if (progress != null)
				{
					progress.SetStepCount((byte)(b + addressingProgressChannelOffset), 0u);
				}
			}
			if (addressingPortMaskRunning != 0)
			{
				// The start is written to the log file only when the protocol flags include
				// BitInfo.
				if ((protocol & TypeAddressingProtocol.BitInfo) != 0)
				{
					ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Start addressing ControlDevice (0x" + portMask.ToString("X") + ")");
				}
				if (dlgAddressingCancel == null)
				{
					dlgAddressingCancel = AddressingAbort;
				}
				if (progress != null)
				{
					progress.Start(AddressingAbort);
				}
			}
			return true;
		}

		/// <summary>
		/// Aborts every coupler, not only the running ones. Clearing the running mask allows a new
		/// AddressingStart.
		/// </summary>
		public void AddressingAbort(bool inAnyCase)
		{
			if (addressingArray != null)
			{
				Addressing_Coupler[] array = addressingArray;
				foreach (Addressing_Coupler addressing_Coupler in array)
				{
					addressing_Coupler.Abort(inAnyCase);
				}
			}
			if (progress != null)
			{
				progress.Finished();
			}
			addressingPortMaskRunning = 0u;
		}

		/// <summary>
		/// Adds warnings and errors without duplicates, creating the error container on first need.
		/// A finish clears the port's running bit and completes its progress channel. The result
		/// handler is called once no port is left running.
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
				addressingErrorContainer.AddWarningIfNotExist("Double used coupler short address detected - will be solved", "Double used coupler short address detected - will be solved", new ErrorContainerDeviceItem(port, shortAddress));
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
				// A count above 64 devices on a port adds a warning but does not change the
				// overall result.
				if (addressingArray[port].result_DeviceCount > 64)
				{
					if (addressingErrorContainer == null)
					{
						addressingErrorContainer = new ErrorContainer();
					}
					string text = string.Format(Resource.GetString("IDS_E_MoreThan64Coupler"), DaliHelper.PortToString(port));
					addressingErrorContainer.AddWarningIfNotExist(text, "More than 64 coupler address on port " + DaliHelper.PortToString(port), null);
				}
			}
			if (addressingPortMaskRunning == 0 && dlgAdressingResultEventHandler != null)
			{
				dlgAdressingResultEventHandler(addressingResult, tag, addressingErrorContainer);
			}
		}

		/// <summary>
		/// Walks backwards so that the indices not yet visited stay valid if Destroy removes the
		/// device from this container.
		/// </summary>
		public void DestroyAllDeviceOnPort(byte port)
		{
			for (int index = Count - 1; index >= 0; index--)
			{
				ControlDevice controlDevice = GetElement(index) as ControlDevice;
				if (controlDevice != null && controlDevice.port.Valid && controlDevice.port.Wert == port)
				{
					DeviceTitel deviceTitel = controlDevice.DeviceTitel;
					if (deviceTitel != null)
					{
						deviceTitel.SetExisting(parValue: false);
					}
					controlDevice.Destroy();
				}
			}
		}

		public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
		{
			// In IEC input-device mode the Address case below hands an addressed frame on.
			if (daliItem.type == TypDaliItemTyp.ThreeByte && ((daliItem.cmdAdressTyp == TypCmdAdress.Address && !parIecInputDeviceMode) || daliItem.cmdAdressTyp == TypCmdAdress.EecSignalScheme_2))
			{
				ControlDevice device = GetDevice(daliItem.port, daliItem.cmdAdressValue);
				if (device != null)
				{
					device.GetDaliItem(daliItem, parIecInputDeviceMode);
				}
			}
			if (daliItem.type != TypDaliItemTyp.ThreeByte || !parIecInputDeviceMode)
			{
				return;
			}
			switch (daliItem.cmdAdressTyp)
			{
			case TypCmdAdress.All:
				// Group 0 frames of these three commands set a register value for all devices at
				// once.
				if (daliItem.group == 0)
				{
					switch (daliItem.cmdNr)
					{
					case TypeCmdNr.Cmd_IecIS_C130:
						dtr = daliItem.thirdByte;
						if (container != null)
						{
							foreach (Element item in container)
							{
								((ControlDevice)item).dtr.ValidWert = dtr;
							}
						}
						break;
					case TypeCmdNr.Cmd_IecIS_C131:
						dtr1 = daliItem.thirdByte;
						if (container != null)
						{
							foreach (Element item in container)
							{
								((ControlDevice)item).dtr1.ValidWert = dtr1;
							}
						}
						break;
					case TypeCmdNr.Cmd_IecIS_C132:
						dtr2 = daliItem.thirdByte;
						if (container != null)
						{
							foreach (Element item in container)
							{
								((ControlDevice)item).dtr2.ValidWert = dtr2;
							}
						}
						break;
					}
				}
				else if (daliItem.group == TypDaliItemGroup.Reply && daliItem.ReplyExistOk && daliItem.cmdNr == TypeCmdNr.Cmd_C10269 && daliItem.reply < 255)
				{
					byte parShortAddress = (byte)(daliItem.reply >> 1);
					GetMakeDevice(daliItem.port, parShortAddress);
				}
				break;
			case TypCmdAdress.Broadcast:
			{
				// Walks a copy so that the loop is not disturbed if handling the frame adds or
				// removes devices.
				ElementContainer devicesCopy = CopyContainerIntoElementContainer();
				for (int j = 0; j < devicesCopy.Count; j++)
				{
					(devicesCopy[j] as ControlDevice).GetDaliItem(daliItem, parIecInputDeviceMode);
				}
				break;
			}
			case TypCmdAdress.BroadcastUnadressed:
			{
				ElementContainer devicesCopy = CopyContainerIntoElementContainer();
				for (int i = 0; i < devicesCopy.Count; i++)
				{
					ControlDevice controlDevice = devicesCopy[i] as ControlDevice;
					// Only the first device with short address 255 receives the frame.
					if (controlDevice.shortAddress.Wert == 255)
					{
						controlDevice.GetDaliItem(daliItem, parIecInputDeviceMode);
						break;
					}
				}
				break;
			}
			case TypCmdAdress.Address:
			{
				ControlDevice device = GetDevice(daliItem.port, daliItem.cmdAdressValue);
				if (device != null)
				{
					device.GetDaliItem(daliItem, parIecInputDeviceMode);
				}
				else if (daliItem.group == TypDaliItemGroup.Reply && !daliItem.replyTimeout)
				{
					device = GetMakeDevice(daliItem.port, daliItem.cmdAdressValue);
					device?.GetDaliItem(daliItem, parIecInputDeviceMode);
				}
				break;
			}
			}
		}

		/// <summary>
		/// Address 255 destroys the device unless the broadcastDevice option is on. If another
		/// device already has the target address, that device is invalidated and loses its title,
		/// and the moving device is destroyed. Otherwise the new address is stored.
		/// </summary>
		public void UpdateShortAddress(ControlDevice controlDevice, byte shortAddress)
		{
			if (shortAddress == byte.MaxValue && !OptionData.GetOptionBool("broadcastDevice"))
			{
				controlDevice.Destroy();
				return;
			}
			ControlDevice device = GetDevice(controlDevice.port.Wert, shortAddress);
			if (device != null)
			{
				device.SetInvalid();
				DeviceTitel deviceTitel = device.DeviceTitel;
				if (deviceTitel != null)
				{
					device.Delete(deviceTitel);
				}
				device.SendChangeMessage("titel");
				device.invalidReply.ValidWert = true;
				controlDevice.Destroy();
			}
			else
			{
				controlDevice.shortAddress.ValidWert = shortAddress;
			}
		}

		/// <summary>
		/// Linear search that returns the first device matching both port and address, or null.
		/// </summary>
		public ControlDevice GetDevice(byte port, byte shortAddress)
		{
			if (container != null)
			{
				foreach (ControlDevice item in container)
				{
					if (item.port.Wert == port && item.shortAddress.Wert == shortAddress)
					{
						return item;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The lookup and creation run under one lock, so concurrent callers for the same port and
		/// address cannot create two devices. New devices start with the last broadcast register
		/// values.
		/// </summary>
		public ControlDevice GetMakeDevice(byte port, byte shortAddress)
		{
			ControlDevice controlDevice = null;
			lock (createLocker)
			{
				if (container != null)
				{
					foreach (ControlDevice item in container)
					{
						if (item.port.Wert == port && item.shortAddress.Wert == shortAddress)
						{
							controlDevice = item;
							break;
						}
					}
				}
				if (controlDevice == null)
				{
					controlDevice = new ControlDevice(this, dataChangeLog, true);
					controlDevice.port.ValidWert = port;
					controlDevice.shortAddress.ValidWert = shortAddress;
					controlDevice.dtr.Wert = dtr;
					controlDevice.dtr1.Wert = dtr1;
					controlDevice.dtr2.Wert = dtr2;
					Add(controlDevice);
				}
			}
			return controlDevice;
		}

		public bool ExistCouplerInPort(byte port)
		{
			foreach (Element item in container)
			{
				if (((ControlDevice)item).port.Wert == port)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A device with a known instance size gives only existing instances below that size. A
		/// device without a valid size gets the instance created. A new device is made only for an
		/// existing port, an address below 64 and an instance below 32.
		/// </summary>
		public ControlInstance GetMakeControlDeviceInstance(byte port, byte shortAddress, byte parInstance)
		{
			ControlDevice controlDevice = null;
			controlDevice = GetDevice(port, shortAddress);
			if (controlDevice != null)
			{
				if (controlDevice.instanceSize.Valid)
				{
					if (parInstance >= controlDevice.instanceSize.Wert)
					{
						return null;
					}
					return controlDevice.GetControlInstance(parInstance, makeNew: false);
				}
				controlDevice.GetControlInstance(parInstance, makeNew: true);
			}
			else
			{
				if (port >= daliPortContainer.Count || shortAddress >= 64 || parInstance < 0 || parInstance >= 32)
				{
					return null;
				}
				controlDevice = GetMakeDevice(port, shortAddress);
			}
			return controlDevice.GetControlInstance(parInstance, makeNew: true);
		}

		/// <summary>
		/// Unlike DlgGetProgressChannelItemCount, this count does not check that the port value is
		/// valid.
		/// </summary>
		public int GetPortControlDeviceCount(byte port)
		{
			int count = 0;
			if (container != null)
			{
				foreach (Element item in container)
				{
					if (((ControlDevice)item).port.Wert == port)
					{
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Called while loading from XML; only the ControlDevice name creates and adds an element,
		/// and any other name returns null.
		/// </summary>
		public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
		{
			Element element = null;
			if (xmlName == "ControlDevice")
			{
				element = new ControlDevice(this, dataChangeLog, makeGuid);
			}
			if (element != null)
			{
				Add(element);
			}
			return element;
		}
	}
}
