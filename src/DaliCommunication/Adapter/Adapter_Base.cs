/*
 * Frames outgoing adapter packets as a command byte at sendOffset followed by payload, queues them
 * through PutDataIntoSendBuffer to a sender thread that hands each one to TransmitRawData, and
 * takes incoming packets through SetReceivedData, which queues them for a receiver thread that
 * dispatches by the command byte at receiveOffset in SetReceivedDataEx. Each command family
 * (option, disk, clock, configuration, LAN code and others) keeps the delegate and tag of its
 * latest request in fields, so a reply goes to whichever caller sent last on that channel. Init
 * must run before the ValidBool members are read, and Open starts the worker threads that Close,
 * AdapterTerminate and Dispose stop. Firmware files are built, read and exported through two
 * Firmware objects, and FirmwareUpdateStart begins an update that DlgSetUpdateData and a flash
 * timer carry on reply by reply. HelperSynchronization pairs device-info replies with their
 * requests by a one-byte request id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Common;


using DaliCommunication;
using System.IO;
using DaliCommunication.Adapter.Lan.Forms;

namespace DaliCommunication.Adapter
{
	public class Adapter_Base : Element, IDisposable
	{
		public bool flagInternalAdapter;

		/// <summary>
		/// Hands out one-byte request ids for DeviceInfoSend and matches DeviceInfoSetReceive
		/// replies back to the handler registered with that id.
		/// </summary>
		private HelperSynchronization deviceInfoSynchronization = new HelperSynchronization();
		
		/// <summary>
		/// USB vendor/product id pairs that ScanDevices probes, each tagged with the AdapterDevice
		/// kind used to filter the scan; several pairs map to the same kind.
		/// </summary>
		static AdapterUsbData[] usbIds = {
										 new AdapterUsbData(0x06C1, 0x0049, AdapterDevice.Magic),
										 new AdapterUsbData(0x2605, 0x0001, AdapterDevice.Magic),
										 
										 new AdapterUsbData(0x06C1, 0x0048, AdapterDevice.Professional),
										 new AdapterUsbData(0x06C1, 0x4001, AdapterDevice.Professional),
										 new AdapterUsbData(0x2605, 0x0002, AdapterDevice.Professional),
										 new AdapterUsbData(0x2605, 0x0003, AdapterDevice.Professional),
										 };

		/// <summary>
		/// Unit that receives dispatched events, text, sequences and file-transfer or
		/// device-manager data; SetReceivedDataEx drops every packet while it is null.
		/// </summary>
		public DaliUnit_Base daliUnit = null;

		
		
		// Senden
		private Queue sendQueue = new Queue();
		/// <summary>
		/// Guards sendQueue and is the Monitor object that ThreadSend waits on and
		/// PutDataIntoSendBuffer pulses.
		/// </summary>
		private object sendQueueLocker = new object();

		// Empfangen
		private Queue receiveQueue = new Queue();
		/// <summary>
		/// Guards receiveQueue and is the Monitor object that ThreadReceive waits on and
		/// SetReceivedData pulses.
		/// </summary>
		private object receiveQueueLocker = new object();

		//Hilfsvariabeln für Typisierung im Gerät
		protected byte sendOffset = 0;
		/// <summary>
		/// sendOffset and receiveOffset are the index of the command byte in outgoing and incoming
		/// packets; the payload starts one byte after it. Both are 0 here and, being protected, can
		/// be set by derived adapters.
		/// </summary>
		protected byte receiveOffset = 0;

		
		// Laenge eines Pakets
		protected byte packageSize = 62;

		/// <summary>
		/// Reply delegates and tags per channel: each Send overwrites them, so only the latest
		/// request on a channel is answered. The fields of type AdapterResultEventHandler are set
		/// by the private Ex send methods used by the buffered path.
		/// </summary>
		private DlgSetUpdateData dlgSetUpdateData;
		private DlgSetClockData dlgSetClockData;
		private DlgSetOptionData dlgSetOptionData;
		private DlgSetLanCodeData dlgSetLanCodeData;
		private DlgSetKnxBaosData dlgSetKnxBaosData;
		/// <summary>
		/// Extra KNX BAOS listener set through KnxBaosSetMonitorDelegate; it gets every KNX BAOS
		/// reply in addition to the per-request delegate.
		/// </summary>
		private DlgSetKnxBaosData dlgSetKnxBaosDataMonitor;
		private DlgSetLanInputTestData dlgSetLanInputTestData;
		private DlgSetFileTransferData dlgSetFileTransferData;
		private DlgSetBralatixDebugData dlgSetBralatixDebugData;
		private DlgSetLocalizationData dlgSetLocalizationData;
        private DlgSetDeviceManagerData dlgSetDeviceManagerData;
        private AdapterResultEventHandler dlgSetOptionDataEx;
		private AdapterResultEventHandler dlgSetLanCodeDataEx;
		private AdapterResultEventHandler dlgSetKnxBaosDataEx;

		
		private AdapterResultEventHandler dlgSetDiskDataEx;
		private AdapterResultEventHandler dlgSetFastBootloaderDataEx;


		private DlgSetDiskData dlgSetDiskData;
		
		private object dlgSetDiskTag;
		private object dlgSetClockTag;
		private object dlgSetOptionTag;
		private object dlgSetLanCodeTag;
		private object dlgSetKnxBaosTag;
		private object dlgSetLanInputTestTag;
		private object dlgSetFileTransferTag;
		/// <summary>
		/// FileTransfer element looked up in daliUnit by XML name on the first file-transfer reply
		/// and then cached; Clear resets it.
		/// </summary>
		private FileTransfer fileTransfer = null;
		private object dlgSetBralatixDebugTag;
		private object dlgSetLocalizationTag;
		private object dlgSetDeviceManagerTag;
		/// <summary>
		/// DeviceManagerTcp element looked up and cached like fileTransfer; both Clear and
		/// SetDaliUnit reset it.
		/// </summary>
		private DeviceManagerTcp deviceManager = null;
		
		
		private DlgSetTesterData dlgSetTesterData;
		private object dlgSetTesterTag;
		
		private DlgSetConfigurationData dlgSetConfigurationData;
		/// <summary>
		/// Separate delegate for configuration replies whose first payload byte is 7; see
		/// ConfigurationSetReceive for its precedence.
		/// </summary>
		private DlgSetConfigurationData dlgSetConfigurationDataPersistVariable;

		private AdapterResultEventHandler dlgSetConfigurationDataEx;
		
		private DlgSetPingData dlgSetPingData;
		private object dlgSetConfigurationTag;

		/// <summary>
		/// Wait handle used by WriteDeviceTitel; a new one is created on each waiting call and also
		/// passed as the reply tag.
		/// </summary>
		private ManualResetEvent eventDone = null;
		private bool flagWriteDeviceTitelResult = false;
		private bool flagReadDeviceTitelResult = false;
		/// <summary>
		/// Set when a waiting title read or write times out, so that both result handlers ignore
		/// the late reply; each waiting call clears it first.
		/// </summary>
		private bool flagReadDeviceTitelTimeOut = false;
		/// <summary>
		/// True when ReadDeviceTitel opened the adapter itself and DlgReadDeviceTitelResult has to
		/// close it again.
		/// </summary>
		private bool flagReadDeviceTitelOpenDevice = false;

		protected bool flagOpeningActionRunning = false;
		
		/// <summary>
		/// Created in Init from the shared descriptor list; isOnline gates every send, and a change
		/// of it also raises a toString change through SendMessage.
		/// </summary>
		public Common.ValidBool isAvailable;
		public Common.ValidBool isOnline;
		public Common.ValidBool logEnable;


		#region Thread senden

		// Threads zum Senden
		private Common.ThreadEx thread_Send = null;

		/// <summary>
		/// Nachrichten zum Adapter senden
		/// </summary>
		/// <param name="sender"></param>
		private void ThreadSend(object sender)
		{
			// Each call waits for and handles at most one packet; data stays null when the wait
			// ended by termination with an empty queue.
			byte[] data = null;
			try
			{
				ThreadEx threadEx = (ThreadEx)sender;

				lock (sendQueueLocker)
				{
					// The loop re-checks after every wakeup: it waits until a packet is queued or
					// termination is requested, and Monitor.Wait releases sendQueueLocker while
					// blocked.
					while (sendQueue.Count == 0 && !threadEx.Terminate)
					{
						System.Threading.Monitor.Wait(sendQueueLocker);
					}
					if (sendQueue.Count != 0)
					{
						data = (byte[])sendQueue.Dequeue();
					}
					if (data != null)
					{
						// A packet dequeued during shutdown is dropped instead of transmitted.
						if (!threadEx.Terminate)
						{
							// Transmission runs while sendQueueLocker is held, so callers of
							// PutDataIntoSendBuffer block until this write returns.
							TransmitRawData(data);
						}
					}
				}
			}
			catch
			{
			}
		}

		#endregion

		#region Thread empfangen

		// Threads zum Empfangen
		private ThreadEx thread_Receive = null;

		/// <summary>
		/// Nachrichten vom Adapter abarbeiten
		/// </summary>
		/// <param name="sender"></param>
		private void ThreadReceive(object sender)
		{
			// Unlike the sender, the receiver leaves the lock before dispatching, so
			// SetReceivedData can keep queueing while a packet is processed.
			byte[] receiveData = null;
			try
			{
				ThreadEx threadEx = (ThreadEx)sender;

				lock (receiveQueueLocker)
				{
					// Waits until SetReceivedData queues a packet or termination is requested;
					// Monitor.Wait releases receiveQueueLocker meanwhile.
					while (receiveQueue.Count == 0 && !threadEx.Terminate)
					{
						System.Threading.Monitor.Wait(receiveQueueLocker);
					}
					if (receiveQueue.Count != 0)
					{
						receiveData = (byte[])receiveQueue.Dequeue();
					}
				}
				if (receiveData != null)
				{
					if (!threadEx.Terminate)
					{
						SetReceivedDataEx(receiveData);
					}
				}
			}
			catch
			{
			}
		}

		#endregion

		private void StartWorker()
		{
			// Stops any running workers first so a second Open does not leave an older pair of
			// threads waiting on the same lock objects.
			StopWorker();
			try
			{
				ThreadEx.StartThread(ref thread_Send, new ThreadEx.ThreadStartEx(ThreadSend));
				thread_Send.Name = "Adapter-Sender";

				ThreadEx.StartThread(ref thread_Receive, new ThreadEx.ThreadStartEx(ThreadReceive));
				thread_Receive.Name = "Adapter-Receiver";

				thread_Send.DoSleep = false;
				thread_Receive.DoSleep = false;
			}
			catch { }

		}
		
		
		private void StopWorker()
		{
			// Each thread is stopped together with the lock object it waits on.
			ThreadEx.StopThread(ref thread_Send, sendQueueLocker);
			ThreadEx.StopThread(ref thread_Receive, receiveQueueLocker);
		}


		public Adapter_Base()
		{
			xmlName = "Adapter_Base";
		}


		public void Dispose()
		{
			try
			{
				// Disposal only stops the worker threads through AdapterTerminate; any exception
				// is swallowed so Dispose does not throw.
				AdapterTerminate();
			}
			catch { }
		}


		#region Internal variables

		/// <summary>
		/// Paketgröße Sender: PackageSize
		/// Paketgröße Empfänger: PackageSize-sendOffset+receiveOffset
		/// </summary>
		public byte PackageSize
		{
			get
			{
				return packageSize;
			}
		}


        public byte UserPackageSize
        {
            get
            {
                // One byte of each package carries the command type, so a packageSize of 62 leaves
                // 61 payload bytes.
                return (byte)(packageSize - 1);
            }
        }


        public byte MaxOffset
		{
			get
			{
				// The larger offset is added to most send buffer sizes so the payload keeps its
				// full room when the command byte sits further in; e.g. sendOffset 1 and
				// receiveOffset 0 give 1, a 63-byte buffer and 63 - 1 - 1 = 61 payload bytes.
				if (sendOffset > receiveOffset)
					return sendOffset;
				return receiveOffset;
			}
		}

		
		public bool FlagOpeningActionRunning
		{
			get
			{
				return flagOpeningActionRunning;
			}
		}


		#endregion
		

		#region DataItem-Verwaltung

		protected static DataItemDiscriptorList dataItemList_base = null;

		public static void InitClass()
		{
			// Builds the shared descriptor list once; later calls keep it, so all instances share
			// the same four descriptors.
			if (dataItemList_base == null)
			{
				dataItemList_base = new DataItemDiscriptorList();
				dataItemList_base.list.Add(new DataItemDiscriptor("titel", 150));
				dataItemList_base.list.Add(new DataItemDiscriptor("isAvailable"));
				dataItemList_base.list.Add(new DataItemDiscriptor("isOnline"));
				dataItemList_base.list.Add(new DataItemDiscriptor("logEnable"));
			}
		}

		#endregion

		#region Init

		private Firmware ofwCreate = new Firmware();
		private Firmware ofwUpdate = new Firmware();

		public void Init()
		{
			// InitClass has to run first, since the GetDataItemByName lookups below read the
			// shared list.
			InitClass();

			AdapterLog_DaliSequenceStep.InitClass();
			AdapterLog_TextMesssage.InitClass();

			// isOnline and logEnable start as valid false, so nothing is sent or logged until they
			// are set; titel and isAvailable keep their constructor state.
			titel = new ValidString(dataItemList_base.GetDataItemByName("titel"), this);
			isAvailable = new ValidBool(dataItemList_base.GetDataItemByName("isAvailable"), this);
			isOnline = new ValidBool(dataItemList_base.GetDataItemByName("isOnline"), this);
			isOnline.ValidWert = false;
			logEnable = new ValidBool(dataItemList_base.GetDataItemByName("logEnable"), this);
			logEnable.ValidWert = false;
		}


		public void Clear()
		{
			// Drops the unit and the cached element lookups, so the next file-transfer or
			// device-manager reply searches the unit again.
			daliUnit = null;
			fileTransfer = null;
			deviceManager = null;
		}



		public override void SendMessage(ChangeMessage message)
		{
			// When isOnline changes, a toString change is raised as well because ToString shows
			// the online state; the message is then passed to the base in every case.
			if (message.element == this)
			{
				if (message.type == TypeMessage.ChangeValue)
				{
					if (String.Compare(message.name, "isOnline", true) == 0)
					{
						SendChangeMessage("toString");
					}
				}
			}
			base.SendMessage(message);
		}

		public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// Base descriptors are added only when 0 < deep <= deepMax; at depth 0 or past the
			// limit only the base class fills the list.
			if (deep <= deepMax && deep > 0)
			{
				list.AddList(dataItemList_base);
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
		}

		public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
			// Only isOnline and logEnable are served here; titel and isAvailable fall through to
			// the base implementation.
			switch (discriptor.Name)
			{
				case "isOnline": return isOnline.ToStringObject();
				case "logEnable": return logEnable.ToStringObject();
			}
			return base.GetDataItemStringObject(discriptor);
		}

		#endregion

		#region Event - Behandlung

		public override string ToString()
		{
			// Needs Init to have run, since isOnline is created there; the Online/Offline suffix
			// comes from resource strings.
			if (isOnline.Wert)
			{
				return Name + ": " + Resource.GetString("IDS_Online");
			}
			else
			{
				return Name + ": " + Resource.GetString("IDS_Offline");
			}
		}

		#endregion


		public virtual void SetDaliUnit(DaliUnit_Base daliUnit)
		{
			// The cached DeviceManagerTcp belongs to the old unit and is dropped; the FileTransfer
			// cache is kept.
			deviceManager = null;
			this.daliUnit = daliUnit;
		}


		#region Open und Close

		/// <summary>
		/// Öffnet das USB - Device
		/// </summary>
		/// <returns>true wenn geöffnet worden ist</returns>
		public virtual bool Open()
		{
			// Both Open overloads end in BaseOpen, which starts the workers and returns false.
			return BaseOpen();
		}

		/// <summary>
		/// Öffnet das USB - Device
		/// Ist mit einem gesanntem USB - Device umgesetzt
		/// </summary>
		/// <returns></returns>
		public virtual bool Open(Adapter_BaseScan parDevice, bool flagNoGoOnlineProcedure, ref bool parSupressErrorMessage, ref bool parCancel)
		{
			// The scan item, go-online flag and ref parameters are not read here.
			return BaseOpen();
		}
		
		
		private bool BaseOpen()
		{
			StartWorker();
			
			return false;
		}

		/// <summary>
		/// Schließt das Device
		/// </summary>
		public virtual void Close()
		{
			// Workers are stopped before the unit goes offline, so no queued packet is transmitted
			// or dispatched meanwhile; pending send packets and buffered requests are discarded
			// afterwards.
			StopWorker();
			
			if (daliUnit != null)
			{
				daliUnit.GoOffline();
			}
			
			ClearBuffer();
		}
		
		/// <summary>
		/// Leert den gesamten Buffers
		/// </summary>
		public void ClearBuffer()
		{
			// Only the send side is emptied; the receive queue and the stored reply delegates
			// stay. Each AdapterBuffer exists only after its matching SendBuffered method was
			// called once.
			sendQueue.Clear();
			if (adapterBufferConfiguration != null)
			{
				adapterBufferConfiguration.ClearBuffer();
			}
			if (adapterBufferOption != null)
			{
				adapterBufferOption.ClearBuffer();
			}
			if (adapterBufferDisk != null)
			{
				adapterBufferDisk.ClearBuffer();
			}
			if (adapterBufferLanCode != null)
			{
				adapterBufferLanCode.ClearBuffer();
			}
		}

		#endregion


		/// <summary>
		/// Lösche LAN - Zertifikat
		/// </summary>
		public virtual void ClearCertificate()
		{
		}

		
		/// <summary>
		/// Programmende
		/// </summary>
		public virtual void AdapterTerminate()
		{
			// Stops the worker threads only; the unit is not taken offline and the buffers are not
			// cleared.
			StopWorker();
		}


		public static List<Adapter_BaseScan> ScanDevices(AdapterDevice parDeviceToScan)
		{
			List<Adapter_BaseScan> allDevices = new List<Adapter_BaseScan>();
			Adapter_Base adapter = null;

			foreach (AdapterUsbData info in usbIds)
			{
				// A filter with every DALI_All bit accepts all entries; otherwise an entry is
				// taken when all bits of its own type are in the filter, e.g. a filter of Magic
				// alone skips the four Professional ids.
				if ((parDeviceToScan & AdapterDevice.DALI_All) == AdapterDevice.DALI_All || (info.deviceType & parDeviceToScan) == info.deviceType)
				{
					// A temporary USB adapter per id pair runs the scan and is terminated straight
					// after, so only the found descriptions leave this method.
					adapter = new Adapter_USB((Int16)(info.vendorId), (Int16)(info.productId));
					if (adapter != null)
					{
						adapter.ScanAdapter(allDevices);
						adapter.AdapterTerminate();
					}
				}
			}
			
			return allDevices;
		}
		
		public virtual List<Adapter_BaseScan> ScanConnectedDevices()
		{
            // This class finds no devices; ScanAdapter adds whatever an override returns.
            return new List<Adapter_BaseScan>();
		}
		
		
		/// <summary>
		/// Auflisten aller möglichen Adapter
		/// </summary>
		/// <param name="parAllDevices"></param>
		/// <returns></returns>
		private void ScanAdapter(List<Adapter_BaseScan> parAllDevices)
		{
			try
			{
				// Exceptions during a scan are swallowed, so a failing id pair adds no entries and
				// ScanDevices goes on with the next.
				foreach (Adapter_BaseScan foundDevice in ScanConnectedDevices())
				{
					parAllDevices.Add(foundDevice);
				}
			}
			catch { }
		}


		public static Adapter_Base ConnectToDevice(Adapter_BaseScan parDeviceToConnect)
		{
			Adapter_Base adapter = null;
			if (parDeviceToConnect != null)
			{
				// Only descriptions whose adapter field is the string Adapter_USB are handled;
				// anything else, or a null description, yields null.
				if (parDeviceToConnect.adapter == "Adapter_USB")
				{
					adapter = new Adapter_USB(parDeviceToConnect.connectData);
				}
			}
			return adapter;
		}


		#region Content öffnen

		public bool WriteDeviceTitel(string s, bool waitForResult)
		{
			// While offline nothing is sent and false returned, unlike ReadDeviceTitel, which
			// opens the device itself.
			if (isOnline.Wert)
			{
				byte[] data = new byte[packageSize];
				// Payload is command 2 with two zero bytes, then the title text from index 3;
				// WriteDeviceTitelResult expects the reply in the same layout.
				data[0] = 2;				// OptionData
				data[1] = 0;
				data[2] = 0;
				Binary.StringToBinary(s, data, 3);
				if (waitForResult)
				{
					// The handle is passed as tag so that WriteDeviceTitelResult can release this
					// wait.
					eventDone = new ManualResetEvent(false);
					eventDone.Reset();

					flagWriteDeviceTitelResult = false;
					flagReadDeviceTitelTimeOut = false;
					if (OptionSend(data, new DlgSetOptionData(WriteDeviceTitelResult), eventDone))
					{
						// Waits at most 200 ms; on timeout the shared flag makes the result
						// handlers ignore a reply that arrives later.
						if (eventDone.WaitOne(200, true))
						{
							return flagWriteDeviceTitelResult;
						}
						flagReadDeviceTitelTimeOut = true;
					}
					return false;
				}
				else
				{
					// Without waiting, the return value only tells whether the packet was queued.
					return OptionSend(data, new DlgSetOptionData(WriteDeviceTitelResult), null);
				}
			}
			return false;
		}

		
		public void WriteDeviceTitelResult(byte[] data, object parTag)
		{
			// A reply after a timed-out wait is ignored completely, including setting the event.
			if (flagReadDeviceTitelTimeOut)
			{
				return;
			}
			// The title is taken only from a command 2 reply with zero bytes at 1 and 2, and it is
			// copied to the unit's titel as well.
			if (data[0] == 2)							// OptionData
				if (data[1] == 0 && data[2] == 0)
				{
					titel.ValidText = Binary.BinaryToString(data, 3);
					flagWriteDeviceTitelResult = true;
					if (daliUnit != null)
					{
						daliUnit.titel.SetValidString = titel;
					}
				}
			// The event is released whether or not the reply matched, so a waiting caller returns
			// false for a reply that did not match.
			if (parTag != null)
			{
				ManualResetEvent eventDone = parTag as ManualResetEvent;
				if (eventDone != null)
				{
					eventDone.Set();
				}
			}
		}

        public bool ReadDeviceTitel(bool waitForResult, Adapter_BaseScan parItem, bool parDoNotClose)
		{
            ManualResetEvent eventDone = null;

			// When offline, the adapter is opened without the go-online procedure; a failed open
			// ends the call with false.
			flagReadDeviceTitelOpenDevice = false;
			if (isOnline.Wert == false)
			{
				bool supress = false;
				bool cancel = false;

				if (Open(null, true, ref supress, ref cancel) == false)
				{
					return false;
				}
				// Unless the caller asks to keep it open, the result handler closes the adapter
				// opened here.
				if (parDoNotClose == false)
				{
					flagReadDeviceTitelOpenDevice = true;
				}
			}

			// The request is command 1 with two zero bytes; only 10 bytes are passed, and
			// OptionSend copies them into a full-size package.
			byte[] data = new byte[10];
			data[0] = 1;				// ReadOptionData
			data[1] = 0;
			data[2] = 0;

			if (waitForResult)
			{
				eventDone = new ManualResetEvent(false);

				flagReadDeviceTitelResult = false;
				flagReadDeviceTitelTimeOut = false;
				if (OptionSend(data, new DlgSetOptionData(DlgReadDeviceTitelResult), eventDone))
				{
					// The read waits up to 2000 ms, ten times the wait of WriteDeviceTitel.
					if (eventDone.WaitOne(2000, true))
					{
						return flagReadDeviceTitelResult;
					}
					flagReadDeviceTitelTimeOut = true;
				}
				return false;
			}
			else
			{
				return OptionSend(data, new DlgSetOptionData(DlgReadDeviceTitelResult), null);
			}
		}

		
		private void DlgReadDeviceTitelResult(byte[] data, object parTag)
		{
			if (flagReadDeviceTitelTimeOut)
			{
				return;
			}

			// Accepts a reply to either the read (1) or the write (2) command when bytes 1 and 2
			// are zero.
			if (data[0] == 1 || data[0] == 2)			// ReadOptionData , OptionData
			{
				if (data[1] == 0 && data[2] == 0)
				{
					titel.ValidText = Binary.BinaryToString(data, 3);
					flagReadDeviceTitelResult = true;
					if (daliUnit != null)
					{
						daliUnit.titel.SetValidString = titel;
					}

					// The close runs here on the receiver thread, after the title has been stored.
					if (flagReadDeviceTitelOpenDevice)
					{
						flagReadDeviceTitelOpenDevice = false;
						Close();
					}

					// Unlike WriteDeviceTitelResult, the event is set only for a matching reply,
					// so a non-matching reply leaves the waiting caller to its 2000 ms timeout.
					if (parTag != null)
					{
						ManualResetEvent eventDone = parTag as ManualResetEvent;
						if (eventDone != null)
						{
							eventDone.Set();
						}
					}
				}
			}
		}

		
		#endregion


		#region Receive und Send

		/// <summary>
		/// Sendet einen DALI-Frame zum Adater
		/// </summary>
		/// <param name="daliEvent">zu sendener Telegramm als DaLi-Event</param>
		/// <returns>Adapter sendet das Paket nicht</returns>
		public bool SendDaliEvent(DaliEvent daliEvent)
		{
			// This package is packageSize long, without MaxOffset; command byte 0 marks a DALI
			// event serialized from sendOffset+1. There is no own isOnline test, but
			// PutDataIntoSendBuffer refuses while offline.
			byte[] data = new byte[packageSize];
			data[sendOffset] = 0;
			daliEvent.ToBinary(data, (byte)(sendOffset + 1));
			if (PutDataIntoSendBuffer(data))
			{
				// Logging happens only after queueing succeeded.
				if (logEnable.Wert)
				{
					AdapterLog_DaliEvent logEvent = new AdapterLog_DaliEvent(daliEvent, CommunicationDirection.Send);
					Add(logEvent);
				}
				return true;
			}
			return false;
		}


		public virtual bool SendDaliSequenceStep(DaliSequenceStep daliSequenceStep)
		{
			if (isOnline.Wert == true)
			{
				if (daliSequenceStep != null)
				{
					byte[] data = new byte[packageSize];
					data[sendOffset] = 5;			// Sequenz
					daliSequenceStep.ToBinary(data, (byte)(sendOffset + 1));
					// Sequence steps skip the send queue and go straight to TransmitRawData on the
					// caller's thread, so they can leave ahead of packets still queued;
					// TransmitRawData of this class returns false, so the step is then neither
					// logged nor reported as sent.
					if (TransmitRawData(data))
					{
						if (logEnable.Wert)
						{
							AdapterLog_DaliSequenceStep logEvent = new AdapterLog_DaliSequenceStep(daliSequenceStep, CommunicationDirection.Send);
							Add(logEvent);
						}
						return true;
					}
				}
			}
			return false;
		}

	   
		public virtual bool SendTextMessage(string text)
		{
			if (isOnline.Wert == true)
			{
				// Null or empty text returns false without sending.
				if (text != null && text.Length > 0)
				{
					byte[] data = new byte[packageSize + MaxOffset];
					data[sendOffset] = 1;			// Text
					// When StringToBinary reports false, nothing is queued and false is returned.
					if (Binary.StringToBinary(text, data, (byte)(sendOffset + 1)))
					{
						if (PutDataIntoSendBuffer(data))
						{
							if (logEnable.Wert)
							{
								AdapterLog_TextMesssage logEvent = new AdapterLog_TextMesssage(text, CommunicationDirection.Send);
								Add(logEvent);
							}
							return true;
						}
					}
				}
			}
			return false;
		}


		#region DiskSend/DiskSetReceive

		public virtual bool DiskSend(byte[] data, DlgSetDiskData dlgSetDiskData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				// Disk packets use command 4; data is copied without clamping, so it has to fit
				// into packageSize + MaxOffset - sendOffset - 1 bytes, 61 with both offsets 0.
				byte[] sendData = new byte[packageSize + MaxOffset];
				sendData[sendOffset] = 4;			// Event
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				// Delegate and tag are stored before queueing so a quick reply finds them; they
				// stay set even when queueing fails.
				this.dlgSetDiskData = dlgSetDiskData;
				dlgSetDiskTag = parTag;
				if (PutDataIntoSendBuffer(sendData))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Disk logEvent = new AdapterLog_Disk(data, CommunicationDirection.Send);
						Add(logEvent);
					}
					return true;
				}
			}

			return false;
		}


		private bool DiskSendEx(byte[] parData, AdapterResultEventHandler parDlgSetDiskDataEx)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				sendData[sendOffset] = 4;			// Event
				for (int i = 0; i < parData.Length; i++)
				{
					sendData[sendOffset + 1 + i] = parData[i];
				}
				// The plain disk delegate is left as it is, so a reply can reach both handlers.
				dlgSetDiskDataEx = parDlgSetDiskDataEx;
				if (PutDataIntoSendBuffer(sendData))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Disk logEvent = new AdapterLog_Disk(parData, CommunicationDirection.Send);
						Add(logEvent);
					}
					return true;
				}
			}
			return false;
		}


		private void DiskSetReceive(byte[] parPackage)
		{
			// Payload copy shared by the SetReceive methods: bytes after the command byte go into
			// a zero-filled packageSize array, so shorter packets are padded with zeros; e.g.
			// receiveOffset 0 and a 62-byte package give 61 copied bytes.
			byte[] data = new byte[packageSize];
			for (int i = 0; i < parPackage.Length - receiveOffset - 1; i++)
			{
				data[i] = parPackage[receiveOffset + 1 + i];
			}
			if (logEnable.Wert)
			{
				AdapterLog_Disk logEvent = new AdapterLog_Disk(data, CommunicationDirection.Receive);
				Add(logEvent);
			}

			// The buffered handler gets the reply first, with a null tag and false as third
			// argument, then the plain delegate with its stored tag.
			if (dlgSetDiskDataEx != null)
			{
				dlgSetDiskDataEx(data, null, false);
			}

			if (dlgSetDiskData != null)
			{
				dlgSetDiskData(data, dlgSetDiskTag);
			}
		}

		#endregion


		#region UpdateSend/UpdateSetReceive

		public virtual bool UpdaterSend(byte[] data, DlgSetUpdateData dlgSetUpdateData)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 3; only the first payload byte is logged, as the updater step.
				sendData[sendOffset] = 3;			// Update
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetUpdateData = dlgSetUpdateData;
				if (PutDataIntoSendBuffer(sendData))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Updater logEvent = new AdapterLog_Updater(data[0], CommunicationDirection.Send);
						Add(logEvent);
					}
					return true;
				}
			}

			return false;
		}

		private void UpdaterSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}
			if (logEnable.Wert)
			{
				AdapterLog_Updater logEvent = new AdapterLog_Updater(data[0], CommunicationDirection.Receive);
				Add(logEvent);
			}

			// During a firmware update this delegate is DlgSetUpdateData, which sends the next
			// packet from each reply.
			if (dlgSetUpdateData != null)
			{
				dlgSetUpdateData(data);
			}
		}

		#endregion


		#region ClockSend/ClockSetReceive

		public virtual bool ClockSend(byte[] data, DlgSetClockData dlgSetClockData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 2; clock packets and replies are not logged.
				sendData[sendOffset] = 2;			// Clock
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetClockData = dlgSetClockData;
				dlgSetClockTag = parTag;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}

		
		private void ClockSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}		

			if (dlgSetClockData != null)
			{
				dlgSetClockData(data, dlgSetClockTag);
			}
		}

		#endregion

		
		#region OptionSend/OptionSetReceive

		public virtual bool OptionSend(byte[] data, DlgSetOptionData dlgSetOptionData)
		{
			// Same as the three-argument overload with a null tag.
			return OptionSend(data, dlgSetOptionData, null);
		}
		
		
		public virtual bool OptionSend(byte[] data, DlgSetOptionData dlgSetOptionData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 6; the payload is clamped to the room after the command byte, so longer
				// data is cut instead of throwing.
				sendData[sendOffset] = 6;			// Option

				// With packageSize 62 and both offsets 0 the room is 62 - 0 - 1 = 61 bytes.
				int count = sendData.Length - sendOffset - 1;
				if (count > data.Length)
				{
					count = data.Length;
				}

				for (int i = 0; i < count; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetOptionData = dlgSetOptionData;
				dlgSetOptionTag = parTag;
				// Clearing the buffered delegate keeps a plain option request from also triggering
				// an AdapterBuffer handler; OptionSendEx clears the plain delegate in turn.
				dlgSetOptionDataEx = null;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}
		
		
		private bool OptionSendEx(byte[] data, AdapterResultEventHandler dlgSetOptionDataEx)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				sendData[sendOffset] = 6;		// Option
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetOptionDataEx = dlgSetOptionDataEx;
				dlgSetOptionData = null;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}


        private void OptionSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}

			// After any option send at most one of the two delegates is set, since each send
			// clears the other.
			if (dlgSetOptionDataEx != null)
			{
				dlgSetOptionDataEx(data, null, false);
			}

			if (dlgSetOptionData != null)
			{
				dlgSetOptionData(data, dlgSetOptionTag);
			}
		}


		#endregion


		#region TesterSend/TesterSetReceive

		public virtual bool TesterSend(byte[] data, DlgSetTesterData dlgSetTesterData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 7; the first payload byte is logged as the tester step in both
				// directions.
				sendData[sendOffset] = 7;			// Tester
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetTesterData = dlgSetTesterData;
				dlgSetTesterTag = parTag;
				if (PutDataIntoSendBuffer(sendData))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Tester logEvent = new AdapterLog_Tester(data[0], CommunicationDirection.Send);
						Add(logEvent);
					}
					return true;
				}
			}

			return false;
		}

		
		private void TesterSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}
			if (logEnable.Wert)
			{
				AdapterLog_Tester logEvent = new AdapterLog_Tester(data[0], CommunicationDirection.Receive);
				Add(logEvent);
			}

			if (dlgSetTesterData != null)
			{
				dlgSetTesterData(data, dlgSetTesterTag);
			}
		}

		#endregion


		#region Configuration

		protected virtual bool ConfigurationSend(byte[] data, DlgSetConfigurationData dlgSetConfigurationData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 8; the plain delegate is set but dlgSetConfigurationDataEx is left, and
				// it takes precedence when the reply comes.
				sendData[sendOffset] = 8;			// Configuration
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetConfigurationData = dlgSetConfigurationData;
				dlgSetConfigurationTag = parTag;
				if (PutDataIntoSendBuffer(sendData))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Configuration logEvent = new AdapterLog_Configuration(data, CommunicationDirection.Send);
						Add(logEvent);
					}
					return true;
				}
			}

			return false;
		}


		private bool ConfigurationSendEx(byte[] data, AdapterResultEventHandler dlgSetConfigurationDataEx)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				sendData[sendOffset] = 8;			// Configuration
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				// The plain configuration delegate is left as it is, but ConfigurationSetReceive
				// calls only this one while it is set.
				this.dlgSetConfigurationDataEx = dlgSetConfigurationDataEx;
				if (PutDataIntoSendBuffer(sendData))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Configuration logEvent = new AdapterLog_Configuration(data, CommunicationDirection.Send);
						Add(logEvent);
					}
					return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Sends a configuration packet whose reply is meant for the persist-variable delegate;
		/// clearing the buffered delegate lets ConfigurationSetReceive reach its data[0] == 7
		/// branch.
		/// </summary>
		public virtual bool ConfigurationSendPersistVariable(byte[] data, DlgSetConfigurationData dlgSetConfigurationDataPersistVariable)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				sendData[sendOffset] = 8;		// Configuration
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetConfigurationDataPersistVariable = dlgSetConfigurationDataPersistVariable;
				dlgSetConfigurationDataEx = null;
				if (PutDataIntoSendBuffer(sendData))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Configuration logEvent = new AdapterLog_Configuration(data, CommunicationDirection.Send);
						Add(logEvent);
					}
					return true;
				}
			}

			return false;
		}

		
		private void ConfigurationSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}
			if (logEnable.Wert)
			{
				AdapterLog_Configuration logEvent = new AdapterLog_Configuration(data, CommunicationDirection.Receive);
				Add(logEvent);
			}

			// Flash lesen
			if (data[0] == (byte)Firmware.Command.FlashRead && daliUnit != null)
			{
				// A FlashRead reply is also fed into the unit's ConfigurationBinary, created on
				// first use, when the unit is a DaliUnit_BaseExtended; this runs before and apart
				// from the delegates below.
				var dme = daliUnit as DaliUnit_BaseExtended;

				if (dme != null)
				{

					if (dme.configurationBinary == null)
					{
						dme.configurationBinary = new ConfigurationBinary(dme);
					}
					dme.configurationBinary.PlayStateReceived(data);
				}
			}

			// Only one delegate is called: the buffered one if set, else the persist-variable
			// delegate for first byte 7, else the plain one; a byte-7 reply without a persist
			// delegate reaches none of them.
			if (dlgSetConfigurationDataEx != null)
			{
				dlgSetConfigurationDataEx(data, null, false);
			}
			else if (data[0] == 7)			// PersistVariable
			{ 
				if (dlgSetConfigurationDataPersistVariable != null)
				{
					dlgSetConfigurationDataPersistVariable(data, null);
				}
			}
			else if (dlgSetConfigurationData != null)
			{
				dlgSetConfigurationData(data, dlgSetConfigurationTag);
			}
		}

		#endregion


		#region LanCodeSend/LanCodeSetReceive

		public virtual bool LanCodeSend(byte[] data, DlgSetLanCodeData dlgSetLanCodeData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 10; the payload is clamped like in OptionSend.
				sendData[sendOffset] = 10;			// LAN Code
				int count = sendData.Length - sendOffset - 1;
				if (count > data.Length)
				{
					count = data.Length;
				}

				for (int i = 0; i < count; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetLanCodeData = dlgSetLanCodeData;
				dlgSetLanCodeTag = parTag;
				// LanCodeSend clears the buffered delegate, but LanCodeSendEx leaves the plain
				// one, so after a buffered send both handlers can get the reply.
				dlgSetLanCodeDataEx = null;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}


		private bool LanCodeSendEx(byte[] data, AdapterResultEventHandler dlgSetLanCodeDataEx)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				sendData[sendOffset] = 10;		// LAN Code
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetLanCodeDataEx = dlgSetLanCodeDataEx;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}


		private void LanCodeSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}

			if (dlgSetLanCodeDataEx != null)
			{
				dlgSetLanCodeDataEx(data, null, false);
			}

			if (dlgSetLanCodeData != null)
			{
				dlgSetLanCodeData(data, dlgSetLanCodeTag);
			}
		}


		#endregion


		#region KnxBaosSend/KnxBaosSetReceive

		public virtual bool KnxBaosSend(byte[] data, DlgSetKnxBaosData dlgSetKnxBaosData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 11; the payload is clamped like in OptionSend.
				sendData[sendOffset] = 11;			// KNX BAOS
				int count = sendData.Length - sendOffset - 1;
				if (count > data.Length)
				{
					count = data.Length;
				}

				for (int i = 0; i < count; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetKnxBaosData = dlgSetKnxBaosData;
				dlgSetKnxBaosTag = parTag;
				dlgSetKnxBaosDataEx = null;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}


		private bool KnxBaosSendEx(byte[] data, AdapterResultEventHandler dlgSetKnxBaosDataEx)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				sendData[sendOffset] = 11;			// KNX BAOS
				for (int i = 0; i < data.Length; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetKnxBaosDataEx = dlgSetKnxBaosDataEx;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}


		private void KnxBaosSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}

			if (dlgSetKnxBaosDataEx != null)
			{
				dlgSetKnxBaosDataEx(data, null, false);
			}

			if (dlgSetKnxBaosData != null)
			{
				dlgSetKnxBaosData(data, dlgSetKnxBaosTag);
			}

			// The monitor delegate gets every KNX BAOS reply with a null tag, after the request
			// delegates.
			if (dlgSetKnxBaosDataMonitor != null)
			{
				dlgSetKnxBaosDataMonitor(data, null);
			}
		}


		public void KnxBaosSetMonitorDelegate(DlgSetKnxBaosData parDlgSetKnxBaosDataMonitor)
		{
			// Passing null ends monitoring.
			this.dlgSetKnxBaosDataMonitor = parDlgSetKnxBaosDataMonitor;
		}


		#endregion


		#region LanInputTestSend

		public bool LanInputTestSend(byte[] data, DlgSetLanInputTestData dlgSetLanInputTestData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 12; the payload is clamped like in OptionSend.
				sendData[sendOffset] = 12;
				int count = sendData.Length - sendOffset - 1;
				if (count > data.Length)
				{
					count = data.Length;
				}

				for (int i = 0; i < count; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetLanInputTestData = dlgSetLanInputTestData;
				dlgSetLanInputTestTag = parTag;
				PutDataIntoSendBuffer(sendData);
			}
			return false;
		}


		#endregion

		
		#region PingSend/PingSetReceive

		public virtual bool SendPing(byte number, DlgSetPingData dlgSetPingData)
		{
			if (isOnline.Wert == true)
			{
				byte[] data = new byte[packageSize];
				// Ping is command 254 with a single number byte; SetReceivedDataEx passes the
				// number of the reply to the stored delegate.
				data[sendOffset] = 254;			// Ping
				data[sendOffset + 1] = number;
				if (PutDataIntoSendBuffer(data))
				{
					if (logEnable.Wert)
					{
						AdapterLog_Ping logEvent = new AdapterLog_Ping(number, CommunicationDirection.Send);
						Add(logEvent);
					}
					// The delegate is stored only after the packet was queued, so a failed ping
					// keeps the previous handler.
					this.dlgSetPingData = dlgSetPingData;
					return true;
				}
			}
			return false;
		}

		#endregion


		#region FileTransferSend/FileTransferSetReceive

		public virtual bool FileTransferSend(byte[] data, DlgSetFileTransferData dlgSetFileTransferData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// Command 14; replies go to this delegate and also to the unit's FileTransfer
				// element.
				sendData[sendOffset] = 14;			// File Transfer
				int count = sendData.Length - sendOffset - 1;
				if (count > data.Length)
				{
					count = data.Length;
				}

				for (int i = 0; i < count; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetFileTransferData = dlgSetFileTransferData;
				dlgSetFileTransferTag = parTag;
				if (PutDataIntoSendBuffer(sendData))
				{
					return true;
				}
			}

			return false;
		}


		private void FileTransferSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}

			if (dlgSetFileTransferData != null)
			{
				dlgSetFileTransferData(data, dlgSetFileTransferTag);
			}
		}


		#endregion


		#region BralatixDebugSend/BralatixDebugSetReceive

        public bool BralatixDebugSend(byte[] data, DlgSetBralatixDebugData dlgSetBralatixDebugData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// The command byte comes from Common.Command; the payload is clamped like in
				// OptionSend.
				sendData[sendOffset] = (byte)Common.Command.BralatixDebug;
				int count = sendData.Length - sendOffset - 1;
				if (count > data.Length)
				{
					count = data.Length;
				}

				for (int i = 0; i < count; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetBralatixDebugData = dlgSetBralatixDebugData;
				dlgSetBralatixDebugTag = parTag;
				PutDataIntoSendBuffer(sendData);
			}
			return false;
		}


		private void BralatixDebugSetReceive(byte[] package)
		{
			byte[] data = new byte[packageSize];
			for (int i = 0; i < package.Length - receiveOffset - 1; i++)
			{
				data[i] = package[receiveOffset + 1 + i];
			}

			if (dlgSetBralatixDebugData != null)
			{
				dlgSetBralatixDebugData(data, dlgSetBralatixDebugTag);
			}
		}


		#endregion


		#region LocalizationSend/LocalizationSetReceive

        public bool LocalizationSend(byte[] data, DlgSetLocalizationData dlgSetLocalizationData, object parTag)
		{
			if (isOnline.Wert == true)
			{
				byte[] sendData = new byte[packageSize + MaxOffset];
				// The command byte comes from Command.Localization; the payload is clamped like in
				// OptionSend.
				sendData[sendOffset] = (byte)Command.Localization;
				int count = sendData.Length - sendOffset - 1;
				if (count > data.Length)
				{
					count = data.Length;
				}

				for (int i = 0; i < count; i++)
				{
					sendData[sendOffset + 1 + i] = data[i];
				}
				this.dlgSetLocalizationData = dlgSetLocalizationData;
				dlgSetLocalizationTag = parTag;
				PutDataIntoSendBuffer(sendData);
			}
			return false;
		}


		private void LocalizationSetReceive(byte[] package)
		{
			// The package is passed on unchanged, including the bytes up to and including the
			// command byte, unlike the other handlers, which strip them.
			if (dlgSetLocalizationData != null)
			{
				dlgSetLocalizationData(package, dlgSetLocalizationTag);
			}
		}


        #endregion


        #region DeviceManagerSetReceive


        public bool DeviceManagerSend(byte[] data, DlgSetDeviceManagerData dlgSetDeviceManagerData, object parTag)
        {
            if (isOnline.Wert == true)
            {
                byte[] sendData = new byte[packageSize + MaxOffset];
                sendData[sendOffset] = (byte)Command.DeviceManager;
                int count = sendData.Length - sendOffset - 1;
                if (count > data.Length)
                {
                    count = data.Length;
                }

                for (int i = 0; i < count; i++)
                {
                    sendData[sendOffset + 1 + i] = data[i];
                }
                this.dlgSetDeviceManagerData = dlgSetDeviceManagerData;
                dlgSetDeviceManagerTag = parTag;

                // Returns whether the packet was queued.
                return PutDataIntoSendBuffer(sendData);
            }
            return false;
        }


        private void DeviceManagerSetReceive(byte[] package)
        {
            // The delegate is one-shot: it is cleared after a reply, so each DeviceManagerSend
            // gets at most one answer; the dispatcher still passes every reply to the
            // DeviceManagerTcp element.
            if (dlgSetDeviceManagerData != null)
            {
                byte[] data = new byte[packageSize];
                for (int i = 0; i < package.Length - receiveOffset - 1; i++)
                {
                    data[i] = package[receiveOffset + 1 + i];
                }
                dlgSetDeviceManagerData(data, dlgSetDeviceManagerTag);
                dlgSetDeviceManagerData = null;
            }
        }


        #endregion


        #region DeviceInfoSetReceive

        public bool DeviceInfoSend(byte[] data, HelperSynchronization.RequestResultHandler dlgSetDeviceInfoData, object parTag)
        {
            if (isOnline.Wert == true)
            {
                byte[] sendData = new byte[packageSize + MaxOffset];
                sendData[sendOffset] = (byte)Command.DeviceInfo;
                int count = sendData.Length - sendOffset - 1;
                if (count > data.Length)
                {
                    count = data.Length;
                }

                for (int i = 0; i < count; i++)
                {
                    sendData[sendOffset + 1 + i] = data[i];
                }

                // Payload byte 1 (package index sendOffset+2) is overwritten after the copy with a
                // fresh request id; a null handler gets id 0 and registers nothing.
                // DeviceInfoSetReceive reads the id back from index 1 of the stripped payload.
                sendData[sendOffset + 2] = deviceInfoSynchronization.GetNextRequestId(dlgSetDeviceInfoData, parTag);

                return PutDataIntoSendBuffer(sendData);
            }
            return false;
        }

        private void DeviceInfoSetReceive(byte[] package)
        {
            byte[] data = new byte[packageSize];
            for (int i = 0; i < package.Length - receiveOffset - 1; i++)
            {
                data[i] = package[receiveOffset + 1 + i];
            }

            // A reply whose id matches no pending request, id 0 included, is forwarded as a change
            // message when daliUnit is a DaliUnit_Professional_2P.
            if (!deviceInfoSynchronization.SetResult(data, 1))
            {
                CytaVik.Professional.DaliUnit_Professional_2P unit = daliUnit as CytaVik.Professional.DaliUnit_Professional_2P;
                if (unit != null)
                {
                    unit.DeviceInfoSetChangeMessage(data);
                }
            }
        }


        #endregion


        #region Senden und Empfangen

        public bool PutDataIntoSendBuffer(byte[] data)
		{
			bool result = false;
			try
			{
				// Offline adapters refuse every packet; the Send methods return false in that
				// case.
				if (isOnline.Wert)
				{
					lock (sendQueueLocker)
					{
						sendQueue.Enqueue(data);
						// PulseAll wakes the sender thread waiting in ThreadSend.
						System.Threading.Monitor.PulseAll(sendQueueLocker);
					}
					result = true;
				}
			}
			catch (Exception ex)
			{
				// Exceptions are reported at debug level and the method returns false.
				errorOut.Report(ex, errorOut.ShowType.ErrorDebug);
			}
			return result;
		}

		public virtual bool TransmitRawData(byte[] data)
		{
			// This class transmits nothing and reports false; the sender thread calls it for every
			// queued packet.
			return false;
		}

		public void SetReceivedData(byte[] data)
		{
			try
			{
				// Unterscheiden zwischen DaliSequenzen und DaliEvents
				if (data[receiveOffset] == 5)
				{                                                                            // Sequenz empfangen
					// Sequence packets (command 5) are handled right on the calling thread instead
					// of going through the receive queue, so they are not held up behind queued
					// packets; exceptions are reported.
					if (daliUnit.daliPortContainer != null)
					{
						DaliSequenceStep receivedDaliSequenceStep = new DaliSequenceStep(data, (byte)(receiveOffset + 1));
						if (logEnable.Wert)
						{
							AdapterLog_DaliSequenceStep logEvent = new AdapterLog_DaliSequenceStep(receivedDaliSequenceStep, CommunicationDirection.Receive);
							Add(logEvent);
						}
						daliUnit.daliPortContainer.SetReceivedDaliSequenceStep(receivedDaliSequenceStep);
					}
				}
				else
				{
					lock (receiveQueueLocker)
					{
						// Every other packet is queued for ThreadReceive, which dispatches it
						// through SetReceivedDataEx.
						receiveQueue.Enqueue(data);
						System.Threading.Monitor.PulseAll(receiveQueueLocker);
					}
				}
			}
			catch (Exception ex)
			{
				errorOut.Report(ex, errorOut.ShowType.ErrorDebug);
			}
		}


		/// <summary>
		/// Daten im Adapter Objekt wieder entgegen nehmen und an die zustaendigen Geraetekomponenten weitergeben.
		/// </summary>
		/// <param name="data">komplettes Datenpaket</param>
		private void SetReceivedDataEx(byte[] data)
		{
			DaliEvent receivedEvent = null;		// angekommenes DaliEvent
			byte iReport = 0;

			// While no unit is attached, the packet is dropped, including any reply a delegate
			// waits for.
			if (daliUnit != null)
			{
				// Befehl abfragen
				switch (data[receiveOffset])
				{

					case CommunicationType.ReportAnswer:
						// A single DALI event starts right after the command byte; it is logged
						// and passed to the port container if there is one.
						receivedEvent = new DaliEvent(data, (byte)(receiveOffset + 1));
						if (logEnable.Wert)
						{
							AdapterLog_DaliEvent logEvent = new AdapterLog_DaliEvent(receivedEvent, CommunicationDirection.Receive);
							Add(logEvent);
						}
						if (daliUnit.daliPortContainer != null)
						{
							daliUnit.daliPortContainer.SetReceivedDaliEvent(receivedEvent);
						}
						break;

					case CommunicationType.Text:
						// The text is decoded from after the command byte and handed to the unit,
						// logged if enabled.
						string receivedTextMessage = Binary.BinaryToString(data, (byte)(receiveOffset + 1));
						if (logEnable.Wert)
						{
							AdapterLog_TextMesssage logEvent = new AdapterLog_TextMesssage(receivedTextMessage, CommunicationDirection.Receive);
							Add(logEvent);
						}
						daliUnit.ReceiveTextMessage(receivedTextMessage);
						break;

					// Zeit
					case CommunicationType.Clock:
						ClockSetReceive(data);
						break;

					// Updater
					case CommunicationType.Update:
						UpdaterSetReceive(data);
						break;

					// DALI Eventliste / Diskpaket
					case CommunicationType.Event:
						DiskSetReceive(data);
						break;

					// DALI Sequenz
					case CommunicationType.Sequence:
						// A sequence step that reaches the receive queue is handled like the
						// direct path in SetReceivedData.
						if (daliUnit.daliPortContainer != null)
						{
							DaliSequenceStep receivedDaliSequenceStep = new DaliSequenceStep(data, (byte)(receiveOffset + 1));
							if (logEnable.Wert)
							{
								AdapterLog_DaliSequenceStep logEvent = new AdapterLog_DaliSequenceStep(receivedDaliSequenceStep, CommunicationDirection.Receive);
								Add(logEvent);
							}
							daliUnit.daliPortContainer.SetReceivedDaliSequenceStep(receivedDaliSequenceStep);
						}
						break;

					// Antworten auf Befehle
					case CommunicationType.Option:
						OptionSetReceive(data);
						break;

					// Tester
					case CommunicationType.Tester:
						TesterSetReceive(data);
						break;

					// Konfiguration starten
					case CommunicationType.Configuration:
						ConfigurationSetReceive(data);
						break;

					// DALI Eventdaten und Sequenzdaten
					case CommunicationType.RawDataAnswerPackage:
						// Batch of DALI events: the count is at receiveOffset+1 and events of 12
						// bytes follow from receiveOffset+2; e.g. offset 0 and count 3 read events
						// at 2, 14 and 26.
						iReport = data[receiveOffset + 1];
						for (byte i = 0; i < iReport; i++)
						{
							// The start index is cast to byte, so it must stay below 256 for every
							// event in the packet.
							receivedEvent = new DaliEvent(data, (byte)(receiveOffset + 2 + i * 12));
							if (logEnable.Wert)
							{
								AdapterLog_DaliEvent logEvent = new AdapterLog_DaliEvent(receivedEvent, CommunicationDirection.Receive);
								Add(logEvent);
							}
							if (daliUnit.daliPortContainer != null)
							{
								daliUnit.daliPortContainer.SetReceivedDaliEvent(receivedEvent);
							}
						}
						break;

					// Gespeicherte Events
					case CommunicationType.SavedEvent:

						// Event-Funktion?
						if (data[receiveOffset + 1] == 1)
						{
							// Only sub-function 1 carries saved events: the count is at +2 and
							// 20-byte records follow from +3, e.g. receiveOffset 0 gives records
							// at 3, 23 and 43.
							iReport = data[receiveOffset + 2];
							for (byte i = 0; i < iReport; i++)
							{
								byte offset = (byte)(receiveOffset + 3 + i * 20);

								receivedEvent = new DaliEvent(data, offset);
								// Records with event type 0 are skipped.
								if (receivedEvent.type != 0)
								{
									try
									{
										// Bytes 12 to 17 of a record hold second, minute, hour,
										// day, month and years since 2000; an impossible date
										// throws, and the empty catch skips that record.
										DateTime timeStamp = new DateTime(2000 + data[offset + 17], data[offset + 16], data[offset + 15], data[offset + 14], data[offset + 13], data[offset + 12]);
										if (daliUnit.daliPortContainer != null)
										{
											daliUnit.daliPortContainer.SetReceivedDaliEvent(receivedEvent, true, timeStamp);
										}
									}
									catch { }
								}
							}
						}
						break;

					// LAN Code
					case CommunicationType.LanCode:
						LanCodeSetReceive(data);
						break;

					// KNX BAOS
					case CommunicationType.KnxBaos:
						KnxBaosSetReceive(data);
						break;

					// File Transfer
					case CommunicationType.FileTransfer:
						FileTransferSetReceive(data);
						// The FileTransfer element is searched once by XML name and cached; the
						// stored delegate was already called above.
						if (fileTransfer == null)
						{
                            fileTransfer = daliUnit.GetElementByXmlName("FileTransfer") as FileTransfer;
						}
						if (fileTransfer != null)
						{
							fileTransfer.SetReceivedData(data);
						}
						break;

					// Bralatix Debug
					case (byte)(Common.Command.BralatixDebug):
						BralatixDebugSetReceive(data);
						break;

					// Localization
					case (byte)(Command.Localization):
						LocalizationSetReceive(data);
						break;


                    // Device Manager
                    case (byte)(Command.DeviceManager):
                        DeviceManagerSetReceive(data);
                        // The DeviceManagerTcp element is searched once by XML name and cached,
                        // and it gets the reply after the one-shot delegate.
                        if (deviceManager == null)
                        {
                            deviceManager = daliUnit.GetElementByXmlName("DeviceManagerTcp") as DeviceManagerTcp;
                        }
                        if (deviceManager != null)
                        {
                            deviceManager.SetReceivedData(data);
                        }
                        break;


                    // Device Info
                    case (byte)(Command.DeviceInfo):
                        DeviceInfoSetReceive(data);
                        break;



                    // Ping
                    case 254:
						// The ping reply byte after the command is logged and passed to the
						// delegate stored by SendPing.
						if (logEnable.Wert)
						{
							AdapterLog_Ping logEvent = new AdapterLog_Ping(data[receiveOffset + 1], CommunicationDirection.Receive);
							Add(logEvent);
						}
						if (dlgSetPingData != null)
						{
							dlgSetPingData(data[receiveOffset + 1]);
						}
						break;
				}
			}
		}

		#endregion

		#endregion

		public bool OpenLanConfigurationDialog()
		{
			// Shows a modal dialog for this adapter; returns true only when it is closed with OK.
			LanConfigurationForm dlg = new LanConfigurationForm(this);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				return true;
			}
			return false;
		}

		#region Puffer senden

		protected AdapterBuffer adapterBufferConfiguration;

		public bool ConfigurationSendBuffered(byte[] data, AdapterResultEventHandler dlgAdapterResult, object tag)
		{
			if (adapterBufferConfiguration == null)
			{
				// Each buffered channel creates one AdapterBuffer on first use, bound to this
				// adapter and the matching private Ex send method; ClearBuffer empties it.
				adapterBufferConfiguration = new AdapterBuffer(this, ConfigurationSendEx);
			}
			return adapterBufferConfiguration.Send(data, dlgAdapterResult, tag);
		}

		protected AdapterBuffer adapterBufferOption;

		/// <summary>
		/// Delegate and tag default to null, so an option can be queued without a reply handler.
		/// </summary>
		public bool OptionSendBuffered(byte[] data, AdapterResultEventHandler dlgAdapterResult = null, object tag = null)
		{
			if (adapterBufferOption == null)
			{
				adapterBufferOption = new AdapterBuffer(this, OptionSendEx);
			}
			return adapterBufferOption.Send(data, dlgAdapterResult, tag);
		}
		
		
		protected AdapterBuffer adapterBufferDisk;
		
		public bool DiskSendBuffered(byte[] data, AdapterResultEventHandler dlgAdapterResult, object tag)
		{
			if (adapterBufferDisk == null)
			{
				adapterBufferDisk = new AdapterBuffer(this, DiskSendEx);
			}
			return adapterBufferDisk.Send(data, dlgAdapterResult, tag);
		}
		
		
		protected AdapterBuffer adapterBufferLanCode;

		public bool LanCodeSendBuffered(byte[] data, AdapterResultEventHandler dlgAdapterResult, object tag)
		{
			if (adapterBufferLanCode == null)
			{
				adapterBufferLanCode = new AdapterBuffer(this, LanCodeSendEx);
			}
			return adapterBufferLanCode.Send(data, dlgAdapterResult, tag);
		}

		#endregion


		public static byte[] HelperSetParameterOption(UInt16 id, byte[] optionData)
		{
			// Null option data returns null instead of a header without value.
			if (optionData == null)
			{
				return null;
			}

			// Layout is the OptionSet command, id low byte, id high byte, then the value bytes;
			// e.g. id 0x1234 with value {5} gives {OptionSet, 0x34, 0x12, 5}.
			byte[] optionSet = new byte[3 + optionData.Length];
			optionSet[0] = (byte)Command.OptionSet;
			optionSet[1] = (byte)(id & 0xFF);
			optionSet[2] = (byte)((id & 0xFFFF) >> 8);

			for (int i = 0; i < optionData.Length; i++)
			{
				optionSet[3 + i] = optionData[i];
			}

			return optionSet;
		}




		public static byte[] HelperQueryParameterOption(UInt16 id)
		{
			byte[] data = new byte[3];
			// Same three-byte header as HelperSetParameterOption, with OptionQuery and no value.
			data[0] = (byte)Command.OptionQuery;
			data[1] = (byte)(id & 0xFF);
			data[2] = (byte)((id & 0xFFFF) >> 8);

			return data;
		}


		public static byte[] HelperGetParameterOption(UInt16 id, byte[] data)
		{
			// At least one value byte is needed, so a bare three-byte header returns null.
			if (data == null || data.Length < 4)
			{
				return null;
			}

			if (data[0] != (byte)Command.OptionSet && data[0] != (byte)Command.OptionQuery)
			{
				return null;
			}

			// The id must match in the same low-then-high byte order the helpers write; e.g. for
			// id 0x1234 the payload {OptionSet, 0x34, 0x12, 5, 6} yields {5, 6}.
			if (data[1] != (byte)(id & 0xFF) || data[2] != (byte)((id & 0xFF00) >> 8))
			{
				return null;
			}

			byte[] returnData = new byte[data.Length - 3];
			for (int i = 0; i < returnData.Length; i++)
			{
				returnData[i] = data[i + 3];
			}

			return returnData;
		}



		#region Update

		public void FirmwareDataReset()
		{
			try
			{
				// Resets both the file being built and the loaded update; errors are ignored.
				ofwCreate.Reset();
				ofwUpdate.Reset();
			}
			catch { }
		}


		#region Update - Datei erstellen

		public string FirmwareFileCreateStart(string parFileNameOfw)
		{
			string error = "";
			try
			{
				// Returns an empty string after writing and also when the create data is not
				// valid, in which case nothing is written; otherwise the error text from
				// Write2File or the exception message.
				if (ofwCreate.isValid(false))
				{
					string path = Path.GetDirectoryName(parFileNameOfw);
					if (!Directory.Exists(path))
					{
						Directory.CreateDirectory(path);
					}

					error = ofwCreate.Write2File(parFileNameOfw, true);
				}
			}
			catch (Exception ex)
			{
				error = ex.Message;
			}
			return error;
		}

		public bool FirmwareFileCreateDataIsValid()
		{
			return ofwCreate.isValid(false);
		}


		public bool FirmwareFileCreateDataSet(FirmwareEntry parFe)
		{
			bool result = false;

			// Starts from a reset so hardware entries of an earlier call do not remain.
			ofwCreate.Reset();

			ofwCreate.VersionMajor = parFe.versionMajor;
			ofwCreate.VersionMinor = parFe.versionMinor;
			ofwCreate.Comment = parFe.comment;
			ofwCreate.IdProduct = parFe.idProduct;

			try
			{
				foreach (FirmwareEntryHardware item in parFe.entryHW)
				{
					// Entries with Hardware.None or a missing binary file are skipped, as are
					// binaries that load with size 0.
					if (item.idHw != Firmware.Hardware.None && File.Exists(item.fileNameBin))
					{
						FirmwareEntryHardware hw = new FirmwareEntryHardware();
						hw.idHw = item.idHw;
						hw.BufferFromFile(item.fileNameBin);

						if (hw.size != 0)
						{
							ofwCreate.firmwareEntry.entryHW.Add(hw);
						}
					}
				}
				result = ofwCreate.firmwareEntry.entryHW.Count != 0;
			}
			catch
			{
				result = false;
			}
			// The non-short-circuit & still calls isValid; true needs at least one hardware entry
			// and valid create data.
			return result & ofwCreate.isValid(false);
		}

		#endregion

		#region Update - Datei exportieren


		public string FirmwareUpdateFileExport(string parDirectory)
		{
			string dir = "";
			try
			{
				// Nothing is written unless the loaded update is valid; the returned directory is
				// then empty.
				if (ofwUpdate.isValid(false))
				{
					if (parDirectory == null || parDirectory.Length == 0)
					{
						// A null or empty directory falls back to the temp path.
						dir = Path.GetTempPath();
					}
					else
					{
						dir = parDirectory;
					}

					try
					{
						if (!Directory.Exists(dir))
						{
							Directory.CreateDirectory(dir);
						}
					}
					catch { }

					foreach (FirmwareEntryHardware item in ofwUpdate.firmwareEntry.entryHW)
					{
						// Name example: version 3.5 and binary a.bin give "<product> v3.05
						// (<hardware name> - a.bin) .bin", with the minor version padded to two
						// digits.
						string filename = ofwUpdate.IdProduct.ToString();
						filename += " v";
						filename += ofwUpdate.VersionMajor.ToString();
						filename += ".";
						filename += ofwUpdate.VersionMinor.ToString("00");
						filename += " (";
						filename += Firmware.GetNameHW(item.idHw);
						filename += " - ";
						filename += item.fileNameBin;
						filename += ") ";
						filename += ".bin";

						filename = Path.Combine(dir, filename);
						// An existing file is set to normal attributes and deleted before the
						// buffer is written.
						if (File.Exists(filename))
						{
							File.SetAttributes(filename, FileAttributes.Normal);
							File.Delete(filename);
						}
						item.Buffer2File(filename);
					}
				}
			}
			catch { }
			// Errors are swallowed; the chosen directory is returned even when some files were not
			// written.
			return dir;
		}


		#endregion


		#region Update - Datei einlesen

		public bool FirmwareUpdateFileRead(string parFilenameOfw, Firmware.Product parProduct, Firmware.Hardware parHardware)
		{
			// Same as the four-argument overload with no data array.
			return FirmwareUpdateFileRead(parFilenameOfw, null, parProduct, parHardware);
		}


		public bool FirmwareUpdateFileRead(string parFilenameOfw, byte[] parDataArray, Firmware.Product parProduct, Firmware.Hardware parHardware)
		{
			bool result = false;
			try
			{
				// The read update must be valid before a firmware entry for the product and
				// hardware is selected; the result is that selection, or false on any exception.
				ofwUpdate.ReadFromFile(parFilenameOfw, parDataArray);
				if (ofwUpdate.isValid(false))
				{
					result = ofwUpdate.SelectFirmwareEntry(parProduct, parHardware);
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}


		public string FirmwareUpdateComment
		{
			get
			{
				return ofwUpdate.Comment;
			}
		}


		public string FirmwareUpdateDate
		{
			get
			{
				return ofwUpdate.Dt.ToString();
			}
		}


		public string FirmwareUpdateVersion
		{
			get
			{
				return ofwUpdate.Version;
			}
		}

		public Firmware.Hardware FirmwareUpdateHW
		{
			get
			{
				return ofwUpdate.IdHw;
			}
		}



		public Firmware.UpdaterSendMode FirmwareUpdateSendMode
		{
			get
			{
				return ofwUpdate.SendMode;
			}
		}



		public Firmware.Product FirmwareUpdateProduct
		{
			get
			{
				return ofwUpdate.IdProduct;
			}
		}



		public int FirmwareUpdateSize
		{
			get
			{
				return ofwUpdate.Size;
			}
		}


		public bool FirmwareUpdateFileIsValid()
		{
			// Uses isValid(true), the check FirmwareUpdateStart requires, whereas reading,
			// creating and export use isValid(false).
			return ofwUpdate.isValid(true);
		}


		public bool IsFirmwareDownGrade()
		{
			// True only when the unit's valid version is higher than the update's, comparing major
			// first; e.g. unit 3.5 against file 3.4 is a downgrade, 3.5 against 4.0 is not.
			// Unknown versions count as no downgrade.
			if (daliUnit != null && daliUnit.daliUnitProperties != null)
			{
				if (daliUnit.daliUnitProperties.versionMajor.Valid && daliUnit.daliUnitProperties.versionMinor.Valid)
				{
					if (daliUnit.daliUnitProperties.versionMajor.Wert > ofwUpdate.VersionMajor || (daliUnit.daliUnitProperties.versionMajor.Wert == ofwUpdate.VersionMajor && daliUnit.daliUnitProperties.versionMinor.Wert > ofwUpdate.VersionMinor))
					{
						return true;
					}
				}
			}
			return false;
		}


		#endregion


		#region Update - Ausführen

		/// <summary>
		/// Progress codes passed to the UpdateWrite callback; its int is a count for SendCount and
		/// ResetCount, a position for SendStep and ResetStep, and 0 in the other calls.
		/// </summary>
		public enum UpdateStep
		{
			None = 0,
			SendCount = 1,
			SendStep = 2,
			ResetCount = 3,
			ResetStep = 4,
			Error = 5,
			Checksum = 6,
			ChecksumOK = 7,
			Finished = 8,
			Disconnect = 9,
			SwitchOffDaliPort = 10,
			Start = 11,
			StartSendFirmware = 12,
			Text = 13,
			PasswordRequired = 14,
			StopController = 15
		}
		
		public delegate void UpdateWrite(UpdateStep parUpdateStep, int parData, string parTxt);

		/// <summary>
		/// Progress callback of the running update, set by FirmwareUpdateStart and used later by
		/// the reply and timer handlers.
		/// </summary>
		UpdateWrite dlgFirmwareUpdate = null;

		public bool FirmwareUpdateStart(UpdateWrite parDlgUpdate, string parPassword, bool defaultLightOn)
		{
			bool result = false;
			int updateCount = 0;
			bool passwordRequired = false;

			// An update starts only when the loaded file passes isValid(true); otherwise false is
			// returned with no progress reported.
			if (ofwUpdate.isValid(true))
			{
				dlgFirmwareUpdate = parDlgUpdate;

				UpdateWriteCall(UpdateStep.Start, updateCount, "");

				// Without a unit only Start is reported and false returned.
				if (daliUnit != null)
				{
					UpdateWriteCall(UpdateStep.StopController, updateCount, "");
					// The unit's event list player is stopped first; a password demand ends the
					// start with PasswordRequired.
					if (StopEventListPlayer(parPassword, ref passwordRequired) == false)
					{
						if (passwordRequired)
						{
							UpdateWriteCall(UpdateStep.PasswordRequired, updateCount, "");
							return result;
						}
						// Das Ausschalten des Programmes muss sein!
						// Nur ab 3.003.000 gibt es eventuell die Möglichkeit, dass der Undervolt - Wert den internen Debugbetrieb blockiert.
						if (daliUnit != null)
						{
							// From major version 3 on, a failed stop aborts with an error; older
							// units go on with the update.
							if (daliUnit.daliUnitProperties.versionMajor.Wert >= 3)
							{
								// Programm kann nicht gestoppt werden, aber notwendig (koennen auch laufende Events in der Baustelle sein)
								UpdateWriteCall(UpdateStep.Error, updateCount, Resource.GetString("IDS_E_ControllerStop"));
								return result;
							}
						}
					}

					UpdateWriteCall(UpdateStep.SwitchOffDaliPort, updateCount, "");

					// Each port gets a PowerSupplyOff event with its own index as FlagPort before
					// firmware is sent.
					for (int i = 0; i < daliUnit.daliPortContainer.Count; i++)
					{
						DaliPort daliPort = (DaliPort)daliUnit.daliPortContainer.GetElement(i);
						if (daliPort != null)
						{
							DaliEvent daliEvent = new DaliEvent(TypeDaliEventType.PowerSupplyOff);
							daliEvent.FlagPort = (byte)i;
							daliPort.SendDaliEvent(daliEvent, null);
						}
					}

					UpdateWriteCall(UpdateStep.StartSendFirmware, updateCount, "");

					ofwUpdate.ResetCounter();
					// Firmware packages are one byte smaller than the adapter package, leaving
					// room for the command byte.
					ofwUpdate.PackageMaxSize = (byte)(PackageSize - 1);
					sendStep = 0;

					// Für evtl. angehängtes Config-File "Default Ausgänge an"
					updateCount = ofwUpdate.Size / ofwUpdate.PackageDataSize + ((ofwUpdate.Size % ofwUpdate.PackageDataSize) == 0 ? 0 : 1);
					updateCount++;



					UpdateWriteCall(UpdateStep.SendCount, updateCount, "");
					// Default Ausgänge an
					{
						// Optionally queues a ControllerConfigurationSet through the buffered
						// configuration channel before the firmware info goes out.
						if (defaultLightOn)
						{
							byte[] configureSet = new byte[2];
							configureSet[0] = (byte)Common.Command.ControllerConfigurationSet;

							ConfigurationSendBuffered(configureSet, null, null);
						}
					}


					// The first updater packet is the Info command; DlgSetUpdateData sends the
					// later ones as replies arrive.
					ofwUpdate.FillSendData(Firmware.UpdaterCommand.Info);

					System.Threading.Thread.Sleep(0);          // zum Threadwechsel zwingen, bevor neue Infoausgabe

					UpdateWriteCall(UpdateStep.SendStep, sendStep, "");

					UpdaterSend(ofwUpdate.SendBuffer, DlgSetUpdateData);
					// True means the update was started, not finished; the end is signalled
					// through the callback with Finished or Error.
					result = true;
				}
			}
			return result;
		}


		private void UpdateWriteCall(UpdateStep parUpdateStep, int parData, string parTxt)
		{
			// Progress calls are skipped while no callback is set.
			if (dlgFirmwareUpdate != null)
			{
				dlgFirmwareUpdate(parUpdateStep, parData, parTxt);
			}
		}


		private void DlgSetUpdateData(byte[] data)
		{
			// Each updater reply lets the Firmware object pick the next mode and fill SendBuffer;
			// this runs on the receiver thread, and modes not listed below only wait for the next
			// reply.
			ofwUpdate.FillReceiveData(data);

			switch (ofwUpdate.SendMode)
			{
				case Firmware.UpdaterSendMode.Data:
					// Data mode counts the package for progress and sends the next one.
					sendStep++;
					UpdateWriteCall(UpdateStep.SendStep, sendStep, "");

					
					System.Threading.Thread.Sleep(0);          // zum Threadwechsel zwingen, bevor asynchrone Kommunikation

					UpdaterSend(ofwUpdate.SendBuffer, DlgSetUpdateData);
					break;

				case Firmware.UpdaterSendMode.Checksum:
					// Checksum mode reports the Firmware object's last error text and sends the
					// checksum packet.
					UpdateWriteCall(UpdateStep.Checksum, 0, ofwUpdate.GetLastError);

					
					System.Threading.Thread.Sleep(0);          // zum Threadwechsel zwingen, bevor asynchrone Kommunikation

					UpdaterSend(ofwUpdate.SendBuffer, DlgSetUpdateData);
					break;

				case Firmware.UpdaterSendMode.Error:
					// On error the event list player is restarted before the error is reported.
					StartEventListPlayer();
					UpdateWriteCall(UpdateStep.Error, 0, ofwUpdate.GetLastError);
					break;

				case Firmware.UpdaterSendMode.ChecksumReceived:
					UpdateWriteCall(UpdateStep.ChecksumOK, 0, "");

					// Once the checksum is confirmed, the start command is sent, the disconnect is
					// reported and the restart countdown begins; the mode becomes
					// WaitUntilRestart, which this switch does not handle.
					ofwUpdate.FillSendData(Firmware.UpdaterCommand.StartUpdate);

					System.Threading.Thread.Sleep(0);          // zum Threadwechsel zwingen, bevor asynchrone Kommunikation

					UpdaterSend(ofwUpdate.SendBuffer, DlgSetUpdateData);

					UpdateWriteCall(UpdateStep.SendStep, 0, "");
					UpdateWriteCall(UpdateStep.Disconnect, 0, "");

					StartFirmwareFlashTimer();
					ofwUpdate.SendMode = Firmware.UpdaterSendMode.WaitUntilRestart;
					break;
			}
		}


		/// <summary>
		/// resetSteps is the countdown length in flash timer ticks; sendStep counts firmware
		/// packages for progress.
		/// </summary>
		int resetSteps = 20;
		int sendStep = 0;
		int resetStepCounter = 0;

		System.Threading.Timer flashTimer = null;

		private void StartFirmwareFlashTimer()
		{
			// Any earlier timer is disposed first so only one countdown runs.
			if (flashTimer != null)
			{
				flashTimer.Dispose();
				flashTimer = null;
			}

			resetStepCounter = 1;
			UpdateWriteCall(UpdateStep.ResetCount, resetSteps, "");
			UpdateWriteCall(UpdateStep.ResetStep, resetStepCounter, "");

			// Ticks every 500 ms; the counter starts at 1 and finishes at 20, i.e. after 19 ticks
			// or about 9.5 s.
			flashTimer = new System.Threading.Timer(DlgFlashTimer, null, 500, 500);
		}

		
		private void DlgFlashTimer(object state)
		{
			// Runs on a thread-pool thread; at the limit the timer is disposed, the mode reset to
			// None and Finished reported.
			resetStepCounter++;
			if (resetStepCounter >= resetSteps)
			{
				if (flashTimer != null)
				{
					flashTimer.Dispose();
					flashTimer = null;
				}

				ofwUpdate.SendMode = Firmware.UpdaterSendMode.None;

				UpdateWriteCall(UpdateStep.Finished, 0, "");
			}
			else
			{
				UpdateWriteCall(UpdateStep.ResetStep, resetStepCounter, "");
			}
		}


		private bool StartEventListPlayer()
		{
			bool result = false;
			try
			{
				if (daliUnit != null)
				{
					// Errors are swallowed and give false.
					result = daliUnit.StartEventListPlayer();
				}
			}
			catch
			{
			}
			return result;
		}


		private bool StopEventListPlayer(string parPassword, ref bool parPasswordRequired)
		{
			bool result = false;
			parPasswordRequired = false;
			try
			{
				if (daliUnit != null)
				{
					// After a successful stop the call waits 1 s before the update goes on.
					result = daliUnit.StopEventListPlayer(parPassword, ref parPasswordRequired);
					if (result)
					{

						
						System.Threading.Thread.Sleep(1000);
					}
				}
			}
			catch
			{
			}
			return result;
		}
		#endregion


		#region Update - Debug - Controller auf erfolgreiches Update prüfen

		public string FirmwareControllerCheck(string parDirectory)
		{
			return "";
		}

		public void FirmwareControllerUpdated(string parDirectory, string parGtin, string parSerial)
		{
			try
			{
				string filename = "";
				Dictionary<string, FirmwareUpdatedEntry> updatedList = new Dictionary<string, FirmwareUpdatedEntry>();

				// Ab V3.3 kann das Firmwareupdate überprüft werden
				int currentVersion = ofwUpdate.VersionMajor * 1000 + ofwUpdate.VersionMinor;
				int verMinimum = 3003;

				if (currentVersion >= verMinimum)
				{
					// Verzeichnis vorbereiten
					if (!Directory.Exists(parDirectory))
					{
						Directory.CreateDirectory(parDirectory);
					}
					// The record goes to Firmware.ofwu in the given directory, which is created if
					// missing.
					filename = Path.Combine(parDirectory, "Firmware.ofwu");

					// The dictionary is new on each call, so it holds one entry for parSerial with
					// the current firmware entry's data and the current time.
					if (!updatedList.ContainsKey(parSerial))
					{
						updatedList.Add(parSerial, new FirmwareUpdatedEntry());
					}
					updatedList[parSerial].checksum = ofwUpdate.CurrentFirmwareEntry.checksum;
					updatedList[parSerial].dt = DateTime.Now;
					updatedList[parSerial].fileNameBin = ofwUpdate.CurrentFirmwareEntry.fileNameBin;
					updatedList[parSerial].gtin = parGtin;
					updatedList[parSerial].idHw = ofwUpdate.CurrentFirmwareEntry.idHw;
					updatedList[parSerial].serial = parSerial;
					updatedList[parSerial].size = ofwUpdate.CurrentFirmwareEntry.size;

					// Written with parCrypt true; exceptions here and in the block above are
					// swallowed.
					Write2File(filename, true, updatedList);
				}

			}
			catch
			{
			}
		}

		
		public void Write2File(string parFileName, bool parCrypt, Dictionary<string, FirmwareUpdatedEntry> parUpdatedList)
		{
			try
			{
				// Plain XML unless parCrypt is true, then encrypted and zipped.
				XmlMode mode = XmlMode.None;
				if (parCrypt)
				{
					mode = XmlMode.Crypted | XmlMode.Zipped;
				}

				XmlFileSyrovioWrite xmlFile = new XmlFileSyrovioWrite();
				xmlFile.Mode = mode;
				xmlFile.Password = "<FILE_PASSWORD>";

				// The writer calls WriteFirmwareUpdated with the dictionary as data under the
				// Firmware item.
				xmlFile.AddItem(new XmlFileItemWrite(new XmlFileItemWriteDelegate(WriteFirmwareUpdated), parUpdatedList, "Firmware", 1));
				xmlFile.WriteFile(parFileName);
			}
			catch (Exception ex)
			{
				// Failures are logged to ProtocolCenter as file errors instead of being thrown.
				ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, ex);
			}
		}


		private void WriteFirmwareUpdated(XmlWriter writer, XmlFileItemWrite parInfo)
		{
			try
			{
				// Writes one FirmwareEntry element per dictionary value; data of any other type
				// writes nothing.
				Dictionary<string, FirmwareUpdatedEntry> updatedList = parInfo.Data as Dictionary<string, FirmwareUpdatedEntry>;
				if (updatedList != null)
				{
					foreach (var kvp in updatedList)
					{
						writer.Xml.WriteStartElement("FirmwareEntry");
						kvp.Value.WriteXml(writer);
						writer.Xml.WriteEndElement();
					}
				}
			}
			catch { }
		}

		#endregion

		#endregion


		#region HelperSynchronization

		/// <summary>
		/// Ordnet Antworten über eine Anfrage-ID dem wartenden Handler zu
		/// </summary>
		public class HelperSynchronization
		{
			public delegate void RequestResultHandler(byte[] data, object parTag);

			private class HelperSynchronizationItem
			{
				public byte requestId;
				public RequestResultHandler requestDelegate;
				public object tag;

				public HelperSynchronizationItem(byte parRequestId, RequestResultHandler parRequestDelegate, object parTag)
				{
					requestId = parRequestId;
					requestDelegate = parRequestDelegate;
					tag = parTag;
				}
			}

			/// <summary>
			/// Last id handed out; ids run from 1 to 255 and wrap, skipping 0.
			/// </summary>
			private byte nextIndex;
			/// <summary>
			/// Pending requests; an entry is removed when its reply arrives, unanswered entries
			/// stay.
			/// </summary>
			private List<HelperSynchronizationItem> list = new List<HelperSynchronizationItem>();

			public byte GetNextRequestId(RequestResultHandler parRequestDelegate, object parTag)
			{
				if (parRequestDelegate == null)
				{
					// A null handler registers nothing and gets id 0, which never matches a
					// pending request.
					return 0;
				}

				// ID 0 bedeutet "keine Anfrage"
				nextIndex++;
				// Wraps 255 to 0 and then to 1, so ids repeat after 255 requests; an older pending
				// entry with the same id would then be found first by SetResult.
				if (nextIndex == 0)
				{
					nextIndex = 1;
				}
				list.Add(new HelperSynchronizationItem(nextIndex, parRequestDelegate, parTag));
				return nextIndex;
			}

			public bool SetResult(byte[] parData, byte parIndexRequestId)
			{
				// The id is read from parData at parIndexRequestId; null data or an index past the
				// end gives false.
				if (parData == null || parIndexRequestId >= parData.Length)
				{
					return false;
				}

				byte requestId = parData[parIndexRequestId];
				// Find returns the first pending entry with that id.
				HelperSynchronizationItem item = list.Find(entry => entry.requestId == requestId);
				if (item == null)
				{
					return false;
				}

				if (item.requestDelegate != null)
				{
					item.requestDelegate(parData, item.tag);
				}
				// The entry is removed after its handler ran, so each request is answered once;
				// false tells the caller that no request matched.
				list.Remove(item);
				return true;
			}
		}

		#endregion
	}
}
