/*
 * Models one DALI bus port of a unit. It keeps the port's voltage and supply state as data items,
 * and moves DALI events and DALI sequences between callers and either the adapter or, for
 * REST-only units, a REST device adapter. Events pass through a numbered queue one at a time; the
 * adapter's answer arrives in SetReceiveDaliEvent, which matches it by number, calls the caller's
 * delegate, starts the next event and turns received events into DaliItems for listeners.
 * Sequences are numbered, queued and split into blocks by PrepareStartDataBlock, then followed
 * through step replies in SetReceiveDaliSequenceStep until their result delegate fires.
 * Synchronous variants block on static wait queues shared by all ports, which completion delegates
 * fill and pulse.
 */
namespace DaliCommunication
{
    using Adapter;
    using Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Holds one port's state and its send queues. The adapter field is not assigned in this class;
    /// every send path checks it for null and for its online flag before doing anything.
    /// </summary>
    public class DaliPort : Element
    {
        #region Member

      /// <summary>
      /// Descriptors for this port's data items, built once by Construktor; their port-specific
      /// names decide which lookups GetDataItemStringObject answers.
      /// </summary>
      private DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Whether bus voltage is present; set by PowerOn and PowerOff events and by
        /// SetStateByJsonString, which sets it true only for "on".
        /// </summary>
        public ValidBool daliVoltage;

        /// <summary>
        /// Last supply state reported by the unit or by a REST state string; GetDaliSupplyText
        /// turns it into a caption.
        /// </summary>
        public ValidDaliEventType daliSupply;

        /// <summary>
        /// Bus index written into every event and sequence step sent from here.
        /// </summary>
        public byte port;

        /// <summary>
        /// Transport for events and sequence steps; each send path returns or skips while it is
        /// null or its isOnline value is false.
        /// </summary>
        public Adapter_Base adapter;

        private DaliPortContainer daliPortContainer = null;

        /// <summary>
        /// Counter behind GetDaliEventNr; the numbers it yields run from 1 to 255 and then repeat.
        /// </summary>
        private byte daliEventNr = 0;
        /// <summary>
        /// Event already sent and awaiting its answer; while it is non-null StartEvent sends
        /// nothing, so events go out strictly one at a time.
        /// </summary>
        private DaliEventBufferItem actualBufferItem = null;

        /// <summary>
        /// Counter behind GetSequenceNr, shared by adapter and REST sequences, so both paths draw
        /// numbers from the same 1 to 255 range.
        /// </summary>
        private byte sequenceNr = 0;

        /// <summary>
        /// Sequence currently being split into blocks; sendPos marks how far, and
        /// PrepareStartDataBlock clears it after the last block.
        /// </summary>
        private DaliSequence actualDaliSequenceSend = null;

        /// <summary>
        /// REST sequence awaiting its response; while it is set, SendSequenceOverRestStart sends
        /// nothing else.
        /// </summary>
        private DaliSequence actualDaliSequenceRestSend = null;

        /// <summary>
        /// Sequence whose answer blocks are being received, selected by number from
        /// actualDaliSequenceQueue on a Finish or Start_Cancel step.
        /// </summary>
        private DaliSequence actualDaliSequenceReceive = null;

        /// <summary>
        /// Free sequence buffers the unit last reported through FreeBufferSize or AnswerBlock
        /// param_2. It is decremented when a sequence's last block goes out, and while it is above
        /// zero StartSequence may send even though other sequences still await results.
        /// </summary>
        public int deviceFreeSequenceBufferCount = 0;

        /// <summary>
        /// Index of the next step of actualDaliSequenceSend to pack into a block; reset to 0
        /// whenever a sequence starts or restarts.
        /// </summary>
        public byte sendPos = 0;

        private System.Threading.Timer sequenceTimeOutTimer = null;

        /// <summary>
        /// Looked up lazily from the unit by XML name on the first REST send and kept afterwards.
        /// </summary>
        private CloudEmma.RestDeviceAdapter restDeviceAdapter = null;

        /// <summary>
        /// Duration recorded by SendSequenceSync, in DateTime ticks.
        /// </summary>
        public double maxTimeSendSequenceSync;

        /// <summary>
        /// Numbered sequences waiting to be sent over the adapter; guarded by sequenceQueueLocker.
        /// </summary>
        private Queue sequenceQueue = new Queue();

        private object sequenceQueueLocker = new object();

        /// <summary>
        /// Numbered sequences waiting for the REST path; guarded by sequenceRestQueueLocker.
        /// </summary>
        private Queue sequenceRestQueue = new Queue();

        private object sequenceRestQueueLocker = new object();

        /// <summary>
        /// DaliEventBufferItem entries waiting to be sent; guarded by eventQueueLocker.
        /// </summary>
        private Queue eventQueue = new Queue();

        private object eventQueueLocker = new object();

        /// <summary>
        /// Sequences fully sent and awaiting their result, in send order;
        /// GetActualDaliSequenceFromQueue consumes it by sequence number.
        /// </summary>
        private Queue actualDaliSequenceQueue = new Queue();

        /// <summary>
        /// Turns received events into DaliItems. Its iecInputDeviceMode flag is set per sequence or
        /// by SetSpy3ByteAnalyseMode, and it is passed along to every listener.
        /// </summary>
        private DaliItemGenerator daliItemGenerator = new DaliItemGenerator();

        /// <summary>
        /// Static, so one queue serves every port. SendSequenceSync clears it and DlgSequenceEnd
        /// fills it, and holding sequenceWaitQueueLocker lets only one synchronous sequence wait at
        /// a time across all ports.
        /// </summary>
        public static Queue sequenceWaitQueue = new Queue();

        public static object sequenceWaitQueueLocker = new object();

        /// <summary>
        /// Static like sequenceWaitQueue. SendDaliEventSync clears it and DlgEventEnd fills it, and
        /// ClearQueue(false) on any port also empties it.
        /// </summary>
        public static Queue eventWaitQueue = new Queue();

        public static object eventWaitQueueLocker = new object();

        #endregion Member

        #region Property

        public DaliPortContainer DaliPortContainer
        {
            get
            {
                return this.daliPortContainer;
            }
        }

        /// <summary>
        /// Reads the mode from the container on each access; PrepareStartDataBlock and
        /// SetSpy3ByteAnalyseMode consult it.
        /// </summary>
        public DaliPortContainer.TypeSpy3ByteAnalyseMode Spy3ByteAnalyseMode
        {
            get
            {
                return this.daliPortContainer.Spy3ByteAnalyseMode;
            }
        }
        #endregion Property

        #region Event
        private event ReceiveDaliItemEventHandler m_OnReceiveDaliItem;
        /// <summary>
        /// Raised after OnReceiveDaliItemSpy for items made from received events, and on its own
        /// for the steps replayed by SequenceSpyOfflineAnalysing.
        /// </summary>
        public event ReceiveDaliItemEventHandler OnReceiveDaliItem
        {
            add { this.m_OnReceiveDaliItem += value; }
            remove { this.m_OnReceiveDaliItem -= value; }
        }

        private event ReceiveDaliItemEventHandler m_OnReceiveDaliItemSpy;
        /// <summary>
        /// Raised only from SetReceiveDaliEvent, before OnReceiveDaliItem, with the same item and
        /// generator flag.
        /// </summary>
        public event ReceiveDaliItemEventHandler OnReceiveDaliItemSpy
        {
            add { this.m_OnReceiveDaliItemSpy += value; }
            remove { this.m_OnReceiveDaliItemSpy -= value; }
        }
        #endregion

        #region Construktor

        /// <summary>
        /// Both constructors call this. The data items are built only while dataItemList is null,
        /// so a second call only resets xmlName and name. Ports 0 to 3 get names with the A to D
        /// suffix; any other value, such as the -1 from the parameterless constructor, gets the
        /// plain names.
        /// </summary>
        public void Construktor(int port)
        {
            this.xmlName = "DaliPort";
            this.name = "Port";

            if (this.dataItemList == null)
            {
              this.dataItemList = new DataItemDiscriptorList();
              DataItemDiscriptor dataItemDiscriptor = null;

              // The "port" descriptor is added to the list directly rather than through AddItem,
              // and it gets no editor.
              this.dataItemList.list.Add(new DataItemDiscriptor("port"));

                // daliVoltage           
                string dataItemName;
                string dataItemNameNew;

                switch (port)
                {
                    case 0:
                        dataItemName = "daliVoltagePortA";
                        break;
                    case 1:
                        dataItemName = "daliVoltagePortB";
                        break;
                    case 2:
                        dataItemName = "daliVoltagePortC";
                        break;
                    case 3:
                        dataItemName = "daliVoltagePortD";
                        break;
                    default:
                        dataItemName = "daliVoltage";
                        break;
                }
                switch (port)
                {
                    case 0:
                        dataItemNameNew = "IDS_P_DaliVoltagePortA";
                        break;
                    case 1:
                        dataItemNameNew = "IDS_P_DaliVoltagePortB";
                        break;
                    case 2:
                        dataItemNameNew = "IDS_P_DaliVoltagePortC";
                        break;
                    case 3:
                        dataItemNameNew = "IDS_P_DaliVoltagePortD";
                        break;
                    default:
                        dataItemNameNew = "IDS_P_DaliVoltage";
                        break;
                }

                // Only the voltage item gets an editor, a bool editor; both items use the
                // "IDS_C_State" category.
                dataItemDiscriptor = new DataItemDiscriptor(dataItemName, dataItemNameNew, "IDS_C_State", true);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
                this.dataItemList.AddItem(dataItemDiscriptor);

                // Starts at false until a PowerOn event or an "on" state string says otherwise.
                this.daliVoltage = new ValidBool(dataItemDiscriptor, this);
                this.daliVoltage.Wert = false;

                // daliSupply           
                switch (port)
                {
                    case 0:
                        dataItemName = "daliSupplyPortA";
                        break;
                    case 1:
                        dataItemName = "daliSupplyPortB";
                        break;
                    case 2:
                        dataItemName = "daliSupplyPortC";
                        break;
                    case 3:
                        dataItemName = "daliSupplyPortD";
                        break;
                    default:
                        dataItemName = "daliSupply";
                        break;
                }

                // Negative ports get the bare supply caption; other ports append the long port
                // name, for example caption + " - " + PortToLongString(1). A port above 3 keeps
                // the plain data item name but still gets the suffixed caption.
                if (port < 0)
                {
                    dataItemNameNew = Resource.GetString("IDS_P_DaliSupply");
                }
                else
                {
                    dataItemNameNew = Resource.GetString("IDS_P_DaliSupply") + " - " + DaliHelper.PortToLongString((byte)port);
                }
                dataItemDiscriptor = new DataItemDiscriptor(dataItemName, dataItemNameNew, "IDS_C_State", true);
                this.dataItemList.AddItem(dataItemDiscriptor);

                this.daliSupply = new ValidDaliEventType(dataItemDiscriptor, this);
                this.daliSupply.Wert = TypeDaliEventType.SupplyOff;
            }
        }

        #endregion Construktor

        #region Constructor

        public DaliPort()
        {
            // -1 selects the plain names; port and container keep their defaults of 0 and null.
            this.Construktor(-1);
        }

        #region DaliPort

        public DaliPort(byte port, DaliPortContainer daliPortContainer)
        {
            // Construktor receives the byte widened to int, so ports 0 to 3 map to the A to D
            // names. It does not read port or container, which are set afterwards.
            this.Construktor(port);

            this.port = port;
            this.daliPortContainer = daliPortContainer;  
        }

        #endregion DaliPort

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Own descriptors are searched before the base class, so a name defined here shadows one
        /// with the same name in the base.
        /// </summary>
        public override DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            DataItemDiscriptor r = this.dataItemList.GetDataItemByName(parName);
            if (r != null)
            {
                return r;
            }

            return base.GetDataItemDiscriptorByName(parName);
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own items are added only for depths 1 through deepMax; depth 0, or a depth beyond
            // deepMax, adds only the base's items.
            if ((deep <= deepMax) && (deep > 0))
            {
                list.AddList(this.dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "port":
                    return new StringObject(this.port.ToString());

                // daliVoltage           
                case "daliVoltage":
                    // The plain name is answered on every instance, whatever names its list holds.
                    return this.daliVoltage.ToStringObject();

                case "daliVoltagePortA":
                case "daliVoltagePortB":
                case "daliVoltagePortC":
                case "daliVoltagePortD":
                    // A port-specific name is answered only by the instance whose list holds it.
                    // Port A's instance returns null for "daliVoltagePortB" rather than deferring
                    // to the base.
                    if (this.dataItemList.Contains(discriptor.Name) == true)
                    {
                        return this.daliVoltage.ToStringObject();
                    }
                    return null;

                // daliSupply    
                case "daliSupply":
                    return this.GetDaliSupplyText();

                case "daliSupplyPortA":
                case "daliSupplyPortB":
                case "daliSupplyPortC":
                case "daliSupplyPortD":
                    if (this.dataItemList.Contains(discriptor.Name) == true)
                    {
                        return this.GetDaliSupplyText();
                    }
                    return null;
            }
            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// The three on variants share one caption, and any state not listed, such as Nothing,
        /// gives "?".
        /// </summary>
        private StringObject GetDaliSupplyText()
        {
            switch (this.daliSupply.Wert)
            {
                case TypeDaliEventType.SupplyOff:
                    return new StringObject(Resource.GetString("IDS_Off"));
                case TypeDaliEventType.SupplyOn:
                case TypeDaliEventType.SupplyGoOn:
                case TypeDaliEventType.SupplyOnLow:
                    return new StringObject(Resource.GetString("IDS_On"));
                case TypeDaliEventType.SupplyShortCircuit:
                    return new StringObject(Resource.GetString("IDS_ShortCircuit"));
                case TypeDaliEventType.SupplyOvervoltage:
                    return new StringObject("Extern voltage");
                default:
                    return new StringObject("?");
            }
        }

        public override string ToString()
        {
            return "Port: " + this.port.ToString();
        }

        /// <summary>
        /// When parNotEventQueue is true, the event queue and the in-flight event are kept, as the
        /// PowerOff path needs. Sequence state and the static sequence wait queue are always
        /// cleared. The static queues are shared, so this empties them for other ports too. Only
        /// local state changes here; no abort is sent to the unit.
        /// </summary>
        public void ClearQueue(bool parNotEventQueue)
        {
            if (this.sequenceQueue != null)
            {
                this.sequenceQueue.Clear();
                this.actualDaliSequenceSend = null;
                this.actualDaliSequenceReceive = null;
                this.actualDaliSequenceQueue.Clear();
                this.sequenceRestQueue.Clear();
                this.actualDaliSequenceRestSend = null;
            }

            if (parNotEventQueue == false)
            {
                if (this.eventQueue != null)
                {
                    this.eventQueue.Clear();
                    this.actualBufferItem = null;
                }

                if (DaliPort.eventWaitQueue != null)
                {
                    DaliPort.eventWaitQueue.Clear();
                }
            }

            if (DaliPort.sequenceWaitQueue != null)
            {
                DaliPort.sequenceWaitQueue.Clear();
            }
        }

        public void GoOnline()
        {
            // Local queues are emptied first. AbortSequence then tells the unit to drop its
            // buffers when the adapter is online and the unit is not REST-only.
            this.ClearQueue(false);
            this.AbortSequence();
        }

        public void GoOffline()
        {
            // Voltage becomes invalid through Clear, while supply is set valid with the Nothing
            // value, which GetDaliSupplyText shows as "?".
            this.daliVoltage.Clear();
            this.daliSupply.ValidWert = TypeDaliEventType.Nothing;
        }

        /// <summary>
        /// Maps a REST state string to supply and voltage values, where only "on" marks voltage
        /// present. Unknown strings, including null, which a C# string switch sends to default,
        /// invalidate both values instead.
        /// </summary>
        public void SetStateByJsonString(string parState)
        {
            TypeDaliEventType daliSupplyType = TypeDaliEventType.Nothing;
            bool daliVoltageSupply = false;

            switch (parState)
            {
                case "off":
                    daliSupplyType = TypeDaliEventType.SupplyOff;
                    daliVoltageSupply = false;
                    break;
                case "goOn":
                    daliSupplyType = TypeDaliEventType.SupplyGoOn;
                    daliVoltageSupply = false;
                    break;
                case "externVoltage":
                    daliSupplyType = TypeDaliEventType.SupplyExternalVoltage;
                    daliVoltageSupply = false;
                    break;
                case "shortCircuit":
                    daliSupplyType = TypeDaliEventType.SupplyShortCircuit;
                    daliVoltageSupply = false;
                    break;
                case "on":
                    daliSupplyType = TypeDaliEventType.SupplyOn;
                    daliVoltageSupply = true;
                    break;
                default:
                    if (this.daliSupply.Valid == true)
                    {
                        this.daliSupply.Clear();
                    }

                    if (this.daliVoltage.Valid == true)
                    {
                        this.daliVoltage.Clear();
                    }

                    return;
            }

            // Values are assigned only when they differ, so repeating the same state string
            // changes nothing.
            if (this.daliSupply.Wert != daliSupplyType)
            {
                this.daliSupply.ValidWert = daliSupplyType;
            }

            if (this.daliVoltage.Wert != daliVoltageSupply)
            {
                this.daliVoltage.ValidWert = daliVoltageSupply;
            }
        }

        public bool SupplyOn()
        {
            // Queued like any other event, with no answer delegate; returns false when the adapter
            // is missing or offline.
            DaliEvent daliEvent = new DaliEvent(TypeDaliEventType.SupplyOn);
            daliEvent.FlagPort = port;

            return this.SendDaliEvent(daliEvent, null);
        }

        public bool SupplyOff()
        {
            DaliEvent daliEvent = new DaliEvent(TypeDaliEventType.SupplyOff);
            daliEvent.FlagPort = port;

            return this.SendDaliEvent(daliEvent, null);
        }

        #region DaliEvent
        public byte GetDaliEventNr()
        {
            // Pre-increments and skips 0 on wrap: after 255 the byte overflows to 0 and is set to
            // 1, so 0 is never issued.
            daliEventNr++;
            if (daliEventNr == 0)
            {
                daliEventNr = 1;
            }

            return daliEventNr;
        }

        private void AddEvent(DaliEvent daliEvent, ReceiveDaliEventHandler dlgAnswer, Object dlgData)
        {
            // Number assignment and enqueue share one lock, so queue order matches number order.
            lock (this.eventQueueLocker)
            {
                daliEvent.nr = this.GetDaliEventNr();

                DaliEventBufferItem item = new DaliEventBufferItem(daliEvent, dlgAnswer, dlgData);
                this.eventQueue.Enqueue(item);
            }
        }

        /// <summary>
        /// Buffer inefektiv machen, Event wird nicht mehr behandelt, aber seine Antwort kommt trotzdem
        /// </summary>
        public void FreeBuffer()
        {
            // Once the slot is cleared, the late answer no longer matches by number in
            // SetReceiveDaliEvent, so its delegate is not called. The next queued event is not
            // started here; it waits for another StartEvent call, such as the next SendDaliEvent.
            this.actualBufferItem = null;
        }

        /// <summary>
        /// Start Event
        /// </summary>
        private void StartEvent()
        {
            DaliEventBufferItem item = null;

            // While actualBufferItem is set, callers' events stay queued until the matching answer
            // arrives.
            if (this.actualBufferItem == null)
            {
                lock (this.eventQueueLocker)
                {
                    if (this.eventQueue.Count != 0)
                    {
                        item = (DaliEventBufferItem)this.eventQueue.Dequeue();
                    }
                }
                if (item != null)
                {
                    // The item is already dequeued at this point, so an adapter found offline here
                    // drops it without calling its delegate.
                    if ((this.adapter == null) || (this.adapter.isOnline.Wert == false))
                    {
                        return;
                    }

                    // The slot is set before sending, so an answer delivered during SendDaliEvent
                    // can already match it.
                    this.actualBufferItem = item;
                    this.adapter.SendDaliEvent(item.daliEvent);
                }
            }
        }

        /// <summary>
        /// Event zur DaliUnit senden, Antwort wird diesem wieder zurückgegeben
        /// Ende des Events wird diesem auch gemeldet
        /// </summary>
        /// <param name="daliEvent"></param>
        /// <param name="dlgAnswer"></param>
        public bool SendDaliEvent(DaliEvent daliEvent, ReceiveDaliEventHandler dlgAnswer)
        {
            // Rejected before queueing, so nothing is enqueued while the adapter is missing or
            // offline.
            if ((daliEvent == null) || (this.adapter == null) || (this.adapter.isOnline.Wert == false))
            {
                return false;
            }

            this.AddEvent(daliEvent, dlgAnswer, null);
            this.StartEvent();

            return true;
        }

        /// <summary>
        /// Same as the two-argument overload, except that dlgData is stored and handed back to
        /// dlgAnswer.
        /// </summary>
        public bool SendDaliEvent(DaliEvent daliEvent, ReceiveDaliEventHandler dlgAnswer, Object dlgData)
        {
            if ((daliEvent == null) || (this.adapter == null) || (this.adapter.isOnline.Wert == false))
            {
                return false;
            }

            this.AddEvent(daliEvent, dlgAnswer, dlgData);
            this.StartEvent();

            return true;
        }

        /// <summary>
        /// Event senden und Thread so lange halten, bis alle Antworten eingetroffen sind
        /// </summary>
        /// <param name="daliEvent"></param>
        /// <param name="dlgAnswer"></param>
        public bool SendDaliEventSync(DaliEvent daliEvent, ReceiveDaliEventHandler dlgAnswer)
        {
            if ((daliEvent == null) || (this.adapter == null) || (this.adapter.isOnline.Wert == false))
            {
                return false;
            }

            ReceiveDaliEventHandler dlgAnswerEnd = dlgAnswer;

            // The queue is shared with all ports, so any earlier unread answer is discarded before
            // this wait.
            DaliPort.eventWaitQueue.Clear();

            // DlgEventEnd replaces the caller's delegate so the answer lands in the static queue;
            // the caller's delegate is called below, with null data.
            SendDaliEvent(daliEvent, new ReceiveDaliEventHandler(this.DlgEventEnd));

            DaliEvent eventResult = null;
            lock (DaliPort.eventWaitQueueLocker)
            {
                // The loop body always breaks after its first wait, so the thread blocks at most
                // once, for 1000 ms, and not at all if the answer is already queued. Monitor.Wait
                // releases the lock, which lets DlgEventEnd enqueue and pulse.
                while (DaliPort.eventWaitQueue.Count == 0)
                {
                    if (Monitor.Wait(DaliPort.eventWaitQueueLocker, 1000))
                    {
                        break;
                    }

                    // Timout -> no Answer
                    break;
                }

                if (DaliPort.eventWaitQueue.Count != 0)
                {
                    eventResult = (DaliEvent)DaliPort.eventWaitQueue.Dequeue();
                }

                if ((eventResult != null) && (dlgAnswerEnd != null))
                {
                    dlgAnswerEnd(eventResult, null);
                }
            }

            // Also returns true when the wait ended without an answer; only the missing callback
            // tells the caller.
            return true;
        }

        public void SetReceiveDaliEvent(DaliEvent daliEvent, bool parFlagUseDateTime, DateTime parDateTime)
        {
            // Answers are matched by event number. An answer for another number, or one arriving
            // after FreeBuffer, skips the delegate and does not advance the queue, but is still
            // processed below.
            if ((this.actualBufferItem != null) && (this.actualBufferItem.daliEvent.nr == daliEvent.nr))
            {
                if (this.actualBufferItem.dlgAnswer != null)
                {
                    this.actualBufferItem.dlgAnswer(daliEvent, this.actualBufferItem.dlgData);
                }

                this.actualBufferItem = null;
                this.StartEvent();
            }

            if (daliEvent != null)
            {
                switch (daliEvent.type)
                {
                    case TypeDaliEventType.Version:
                    case TypeDaliEventType.Serial:
                    case TypeDaliEventType.Feature:
                    case TypeDaliEventType.Gtin:
                    case TypeDaliEventType.SpyOn:
                    case TypeDaliEventType.SpyOff:
                    case TypeDaliEventType.SpyOnlySignal:
                    case TypeDaliEventType.LineVoltageOn:
                    case TypeDaliEventType.LineVoltageOff:
                        // Unit-level replies go to daliUnitProperties and return early, so they
                        // produce no DaliItem and raise no listener events.
                        if ((this.adapter != null) && (this.adapter.daliUnit != null))
                        {
                            this.adapter.daliUnit.daliUnitProperties.SetReceiveDaliEvent(daliEvent);
                        }
                        return;

                    // Loss of bus voltage cleans up the configuration change manager for this
                    // port, then drops pending sequences and aborts those held in the unit;
                    // ClearQueue(true) keeps the queued events.
                    case TypeDaliEventType.PowerOff:
                        this.daliVoltage.ValidWert = false;

                        DaliUnit_Base daliUnitLocal = null;
                        if (this.daliPortContainer != null)
                        {
                            daliUnitLocal = this.daliPortContainer.daliUnit;
                        }
                        if (daliUnitLocal != null)
                        {
                            ConfigurationChangeManger configurationChangeManger = daliUnitLocal.GetElementByXmlName("ConfigurationChangeManger") as ConfigurationChangeManger;
                            if (configurationChangeManger != null)
                            {
                                configurationChangeManger.CleanUp(this.port);
                            }
                        }

                        this.ClearQueue(true);
                        this.AbortSequence();
                        break;
                    case TypeDaliEventType.PowerOn:
                        this.daliVoltage.ValidWert = true;
                        break;

                    case TypeDaliEventType.SupplyOff:
                    case TypeDaliEventType.SupplyOn:
                    case TypeDaliEventType.SupplyGoOn:
                    case TypeDaliEventType.SupplyOnLow:
                    case TypeDaliEventType.SupplyShortCircuit:
                    case TypeDaliEventType.SupplyOvervoltage:
                        // The event type itself becomes the supply value.
                        this.daliSupply.ValidWert = daliEvent.type;
                        break;
                }

                // Types not handled above also reach this point; whether an item results is up to
                // the generator.
                DaliItem daliItem = this.daliItemGenerator.MakeDaliItem(daliEvent, parFlagUseDateTime, parDateTime);
                if (daliItem != null)
                {
                    // The item is stored in the unit's container before either event fires.
                    if ((this.daliPortContainer != null) && (this.daliPortContainer.daliUnit != null) && (this.daliPortContainer.daliUnit.daliItemContainer != null))
                    {
                        this.daliPortContainer.daliUnit.daliItemContainer.AddDaliItem(daliItem);                        
                    }

                    if (this.m_OnReceiveDaliItemSpy != null)
                    {
                        this.m_OnReceiveDaliItemSpy(daliItem, this.daliItemGenerator.iecInputDeviceMode);
                    }

                    if (this.m_OnReceiveDaliItem != null)
                    {
                        this.m_OnReceiveDaliItem(daliItem, this.daliItemGenerator.iecInputDeviceMode);
                    }
                }
            }
        }
        #endregion DaliEvent

        #region DaliSequence
        /// <summary>
        /// Nr einer Sequence ermitteln, nicht 0
        /// </summary>
        /// <returns></returns>
        public byte GetSequenceNr()
        {
            // Same wrap rule as GetDaliEventNr: after 255 comes 1, never 0.
            this.sequenceNr++;
            if (this.sequenceNr == 0)
            {
                this.sequenceNr = 1;
            }

            return this.sequenceNr;
        }

        /// <summary>
        /// Sequence zur DaliUnit senden
        /// Antwort werden in der Sequence eingetragen.
        /// </summary>
        /// <param name="sequence"></param>
        public bool SendSequence(DaliSequence sequence)
        {
            // An empty sequence, a missing unit or an offline adapter all return false without
            // queueing. A REST-only unit diverts the sequence to SendSequenceOverRest, which
            // checks its connection instead.
            if ((this.adapter != null) && (this.adapter.daliUnit != null) && (this.adapter.isOnline.Wert == true) && (sequence.Count != 0))
            {
                if (this.adapter.daliUnit.OnlyRest == true)
                {
                    return this.SendSequenceOverRest(sequence);
                }

                this.AddSequence(sequence);
                this.StartSequence(null);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sequence zur DaliUnit senden.
        /// Besonderheit: Thread bleibt so lange stehen, bis alle Antworten eingetragen sind oder TimeOut.
        /// </summary>
        /// <param name="sequence">sequence</param>
        public TypeSequenceResult SendSequenceSync(DaliSequence sequence)
        {
            TypeSequenceResult result = TypeSequenceResult.ErrorUnknown;
            DaliSequenceData sequenceResult = null;
            int sequenceLaengs = 0;

            if (sequence.Count != 0)
            {
                // The whole call holds the static lock, so synchronous sequences on all ports run
                // one after another. Monitor.Wait releases the lock while waiting, so
                // DlgSequenceEnd can take it.
                lock (DaliPort.sequenceWaitQueueLocker)
                {
                    // The caller's result delegate is saved and replaced so completion reaches
                    // DlgSequenceEnd; the saved delegate is called below with the queued result.
                    DaliSequenceResultEventHandler dlgResultSave = sequence.dlgResult;
                    sequence.dlgResult = this.DlgSequenceEnd;

                    DaliPort.sequenceWaitQueue.Clear();

                    // The timeout in milliseconds grows linearly with the step count: one step
                    // gives round(1 * 51 * 5 * 1.1 * 10) = 2805 ms, and three steps give 8415 ms.
                    sequenceLaengs = (int)Math.Round(sequence.Count * 51 * 5 * 1.1 * 10);
                 
                    long timeStart = DateTime.Now.Ticks;
                    // The return value is ignored, so if the sequence is not queued, the wait
                    // below runs until the timeout.
                    this.SendSequence(sequence);
                  
                    while (DaliPort.sequenceWaitQueue.Count == 0)
                    {
                        
                        // A pulse breaks out to read the queue; a timeout builds an
                        // ErrorNoBusAccess result for this port, with no sequence.
                        if (Monitor.Wait(DaliPort.sequenceWaitQueueLocker, sequenceLaengs))
                        {
                            break;
                        }
                        
                        // TimeOut. 
                        // -> Sequence doesn't work
                        sequenceResult = new DaliSequenceData();
                        sequenceResult.port = this.port;
                        sequenceResult.result = TypeSequenceResult.ErrorNoBusAccess;
                        sequenceResult.daliSequence = null;
                        break;
                    }

                    if (DaliPort.sequenceWaitQueue.Count != 0)
                    {
                        sequenceResult = (DaliSequenceData)DaliPort.sequenceWaitQueue.Dequeue();
                    }

                    // Elapsed DateTime ticks, 100 ns each, counted from just before sending.
                    long time = DateTime.Now.Ticks - timeStart;

                    if (time / (double)sequence.Count > this.maxTimeSendSequenceSync)
                    {
                        this.maxTimeSendSequenceSync = time;
                    }

                    // On timeout the saved delegate is still called, with ErrorNoBusAccess and a
                    // null sequence.
                    if (sequenceResult != null)
                    {
                        result = sequenceResult.result;

                        if (dlgResultSave != null)
                        {
                            dlgResultSave(sequenceResult.port, sequenceResult.result, sequenceResult.daliSequence);
                        }
                    }
                }
            }

            // ErrorUnknown is returned for an empty sequence, which is never sent.
            return result;
        }

        /// <summary>
        /// Runs as the sequence's result delegate. It packs the three arguments into one queued
        /// record and wakes every thread waiting on the static locker.
        /// </summary>
        private void DlgSequenceEnd(byte port, TypeSequenceResult result, DaliSequence daliSequence)
        {
            lock (DaliPort.sequenceWaitQueueLocker)
            {
                DaliSequenceData sequenceResult = new DaliSequenceData();

                sequenceResult.port = port;
                sequenceResult.result = result;
                sequenceResult.daliSequence = daliSequence;
                DaliPort.sequenceWaitQueue.Enqueue(sequenceResult);

                Monitor.PulseAll(DaliPort.sequenceWaitQueueLocker);
            }
        }

        /// <summary>
        /// Runs as the event's answer delegate; it queues the answer and wakes every thread waiting
        /// on the static event locker.
        /// </summary>
        private void DlgEventEnd(DaliEvent daliEvent, Object parData)
        {
            lock (DaliPort.eventWaitQueueLocker)
            {
                DaliPort.eventWaitQueue.Enqueue(daliEvent);
                Monitor.PulseAll(DaliPort.eventWaitQueueLocker);
            }
        }

        /// <summary>
        /// Sequence in die Buffer eintragen
        /// Nr setzen
        /// </summary>
        /// <param name="sequence"></param>
        private void AddSequence(DaliSequence sequence)
        {
            // Numbering and enqueue share one lock, so queue order matches number order.
            lock (this.sequenceQueueLocker)
            {
                sequence.Nr = this.GetSequenceNr();
                this.sequenceQueue.Enqueue(sequence);
            }
        }

        /// <summary>
        /// Wenn keine Sequence im Sendebereich und wenn Buffer in Unit frei, dann neuen Sendevorgang starten
        /// bzw ggf eine Sequence senden.
        /// </summary>
        private void StartSequence(DaliSequence repeatSequence)
        {
            // Sends only when no sequence is mid-block and either nothing awaits results or the
            // unit reported a free buffer. Otherwise the queue waits for the next reply that calls
            // here again. A repeat sequence bypasses the queue and is resent from step 0 with its
            // existing number.
            if (this.actualDaliSequenceSend == null)
            {
                if ((this.actualDaliSequenceQueue.Count == 0) || (this.deviceFreeSequenceBufferCount > 0))
                {
                    if (repeatSequence == null)
                    {
                        lock (this.sequenceQueueLocker)
                        {
                            if (this.sequenceQueue.Count != 0)
                            {
                                this.actualDaliSequenceSend = (DaliSequence)this.sequenceQueue.Dequeue();
                            }
                        }
                    }
                    else
                    {
                        this.actualDaliSequenceSend = repeatSequence;
                    }

                    if (this.actualDaliSequenceSend != null)
                    {
                        this.sendPos = 0;
                        this.PrepareStartDataBlock(true);
                    }
                }
            }
        }

        /// <summary>
        /// Antwortinformation auf DaliSequence erhalten und in Sequence setzen
        /// </summary>
        /// <param name="daliSequenceStep"></param>
        public void SetReceiveDaliSequenceStep(DaliSequenceStep daliSequenceStep)
        {
            // Drives the block protocol. Acknowledgements release the next block, Finish and
            // Start_Cancel pick a sequence by number, AnswerBlock fills in answers and ends the
            // sequence, and Cancel resends it.
            switch (daliSequenceStep.type)
            {
                // Each Data_Ack or Start_Ok sends the next block of the sequence still being
                // split. Once the last block has gone out, actualDaliSequenceSend is null and
                // these steps do nothing.
                case TypeDaliSequenceStepType.Data_Ack:
                    if (this.actualDaliSequenceSend != null)
                    {
                        // zweiter Teil einer Sequence senden
                        this.PrepareStartDataBlock(false);
                    }
                    break;

                case TypeDaliSequenceStepType.Start_Ok:
                    if (this.actualDaliSequenceSend != null)
                    {
                        // zweiter Teil einer Sequence senden
                        this.PrepareStartDataBlock(false);
                    }
                    break;

                // param_0 carries the sequence number and param_1 the result code, passed on as a
                // TypeSequenceResult. Exceptions from the result delegate are swallowed so the
                // queue still advances.
                case TypeDaliSequenceStepType.Start_Cancel:
                    this.actualDaliSequenceReceive = this.GetActualDaliSequenceFromQueue(daliSequenceStep.param_0);
                    if (this.actualDaliSequenceReceive != null)
                    {
                        try
                        {
                            if (this.actualDaliSequenceReceive.dlgResult != null)
                            {
                                try
                                {
                                    this.actualDaliSequenceReceive.dlgResult.Invoke(daliSequenceStep.port, (TypeSequenceResult)daliSequenceStep.param_1, this.actualDaliSequenceReceive);
                                }
                                catch
                                {
                                    // nothing to do
                                }
                            }
                        }
                        catch
                        {
                            // nothing to do
                        }
                    }

                    this.actualDaliSequenceReceive = null;

                    this.StartSequence(null);
                    break;

                // Only selects the sequence and stores param_1 as Trials; the answers arrive in
                // the AnswerBlock steps that follow.
                case TypeDaliSequenceStepType.Finish:
                    this.actualDaliSequenceReceive = this.GetActualDaliSequenceFromQueue(daliSequenceStep.param_0);
                    if (this.actualDaliSequenceReceive != null)
                    {
                        this.actualDaliSequenceReceive.Trials = daliSequenceStep.param_1;
                    }
                    break;

                // If the number matches, StartSequence resends that sequence from step 0, but only
                // when no other sequence is mid-send. When nothing matches, it takes the next
                // queued sequence instead.
                case TypeDaliSequenceStepType.Cancel:
                    this.actualDaliSequenceReceive = this.GetActualDaliSequenceFromQueue(daliSequenceStep.param_0);
                    this.StartSequence(this.actualDaliSequenceReceive);
                    break;

                // AnswerBlock steps are ignored unless a Finish or Start_Cancel step has selected
                // a sequence.
                case TypeDaliSequenceStepType.AnswerBlock:
                    if (this.actualDaliSequenceReceive != null)
                    {
                        // SetAnswer returning true ends the sequence: param_2 gives the unit's
                        // free buffer count, and when spy is not 2 the steps are replayed to
                        // listeners. StartSequence runs after every answer block, whether complete
                        // or not.
                        if (this.actualDaliSequenceReceive.SetAnswer(daliSequenceStep) == true)
                        {
                            this.deviceFreeSequenceBufferCount = daliSequenceStep.param_2;

                            if (this.daliPortContainer.daliUnit.daliUnitProperties.spy.Wert != 2)
                            {
                                //  if Spy off we do some Analyse with the received Sequence for the DaliEvent-Output
                                this.SequenceSpyOfflineAnalysing(this.actualDaliSequenceReceive);
                            }

                            this.actualDaliSequenceReceive = null;
                        }

                        this.StartSequence(null);
                    }
                    break;

                case TypeDaliSequenceStepType.FreeBufferSize:
                    // param_0 gives the free buffer count directly.
                    this.deviceFreeSequenceBufferCount = daliSequenceStep.param_0;
                    break;

                case TypeDaliSequenceStepType.AbortOk:
                    break;
            }
        }

        /// <summary>
        /// Packs up to (UserPackageSize - 6) / 4 steps into one Data step. A package size of 64
        /// gives 58 / 4 = 14 steps, so a 30-step sequence goes out as blocks of 14, 14 and 2. The
        /// do-while always packs at least one step. Only the first block carries the sequence
        /// number in param_0 and the priority in param_1. After its last step the sequence moves to
        /// the awaiting-results queue.
        /// </summary>
        private void PrepareStartDataBlock(bool flagStart)
        {
            if (this.sendPos < this.actualDaliSequenceSend.Count)
            {
                int steps = (this.adapter.UserPackageSize - 6) / 4;

                DaliSequenceStep firstStep = new DaliSequenceStep(this.port, TypeDaliSequenceStepType.Data, 0);
                byte stepNr = 0;

                if (flagStart == true)
                {
                    firstStep.param_0 = this.actualDaliSequenceSend.Nr;
                    firstStep.param_1 = (byte)this.actualDaliSequenceSend.Priority;
                }

                // In Auto mode, a sequence holding three-byte commands sets the generator's mode
                // from the sequence, and the field keeps that value for later items.
                if (this.Spy3ByteAnalyseMode == DaliPortContainer.TypeSpy3ByteAnalyseMode.Auto)
                {
                    if (this.actualDaliSequenceSend.Contains3ByteCommands() == true)
                    {
                        this.daliItemGenerator.iecInputDeviceMode = this.actualDaliSequenceSend.iecInputDeviceMode;
                    }
                }

                do
                {
                    DaliSequenceStep dlgNextStep = this.actualDaliSequenceSend.GetDaliSequenceStep(this.sendPos);

                    firstStep.AddBlockStep(this.sendPos, dlgNextStep);
                    this.sendPos++;
                    stepNr++;

                    if (this.sendPos >= this.actualDaliSequenceSend.Count)
                    {
                        // last Sequence data -> result shoul be given
                        firstStep.param_1 |= 0x80;

                        // Claims one of the unit's reported free buffers; the count is never taken
                        // below 0 here.
                        if (this.deviceFreeSequenceBufferCount > 0)
                        {
                            this.deviceFreeSequenceBufferCount--;
                        }

                        this.actualDaliSequenceQueue.Enqueue(this.actualDaliSequenceSend);
                        this.actualDaliSequenceSend = null;
                        break;
                    }
                }
                while (stepNr < steps);

                // One block is sent per call; the next block waits for a Data_Ack or Start_Ok.
                this.adapter.SendDaliSequenceStep(firstStep);
            }
        }

        /// <summary>
        /// Buffer löschen in der Unit und im Programm.
        /// </summary>
        public void AbortSequence()
        {
            // The abort step goes to the unit only for an online, non-REST unit. The local state
            // below is cleared in every case, while queued REST sequences stay queued.
            if (this.adapter != null && this.adapter.daliUnit != null && this.adapter.isOnline.Wert == true && this.adapter.daliUnit.OnlyRest == false)
            {
                DaliSequenceStep abortSequence = new DaliSequenceStep(this.port, TypeDaliSequenceStepType.Abort, 0);
                if (this.adapter != null)
                {
                    this.adapter.SendDaliSequenceStep(abortSequence);
                }
            }

            this.sequenceQueue.Clear();
            this.actualDaliSequenceSend = null;
            this.actualDaliSequenceReceive = null;
            this.actualDaliSequenceQueue.Clear();
            this.actualDaliSequenceRestSend = null;
        }

        /// <summary>
        /// Actual Sequence muß raus.
        /// </summary>
        /// <param name="parNr"></param>
        /// <returns></returns>
        private DaliSequence GetActualDaliSequenceFromQueue(byte parNr)
        {
            // Dequeues in send order until the number matches. With numbers 5, 6 and 7 queued and
            // a reply for 7, sequences 5 and 6 get ErrorMissingResult and 7 is returned. With no
            // match the queue ends up empty and null is returned.
            while (this.actualDaliSequenceQueue.Count > 0)
            {
                DaliSequence daliSequence = this.actualDaliSequenceQueue.Dequeue() as DaliSequence;

                if (daliSequence != null)
                {
                    if (daliSequence.Nr == parNr)
                    {
                        return daliSequence;
                    }

                    // no More Result
                    if (daliSequence.dlgResult != null)
                    {
                        daliSequence.dlgResult(this.port, TypeSequenceResult.ErrorMissingResult, daliSequence);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// receive the answers for the Spy (offline Spy, no Device)
        /// </summary>
        /// <param name="daliSequence">received Sequence</param>
        public void SequenceSpyOfflineAnalysing(DaliSequence daliSequence)
        {
            // Each step that converts to an event is tagged with this port and passed only to
            // OnReceiveDaliItem. Nothing is added to the unit's item container, and
            // OnReceiveDaliItemSpy is not raised.
            if (daliSequence != null)
            {
                for (byte i = 0; i < daliSequence.Count; i++)
                {
                    DaliEvent daliEvent = daliSequence[i].ToDaliEvent();

                    if (daliEvent != null)
                    {
                        daliEvent.FlagPort = this.port;

                        DaliItem daliItem = this.daliItemGenerator.MakeDaliItem(daliEvent);
                        if (daliItem != null)
                        {
                            if (this.m_OnReceiveDaliItem != null)
                            {
                                this.m_OnReceiveDaliItem(daliItem, this.daliItemGenerator.iecInputDeviceMode);
                            }
                        }
                    }
                }
            }
        }

        public void SetSpy3ByteAnalyseMode(DaliPortContainer.TypeSpy3ByteAnalyseMode parSpy3ByteAnalyseMode)
        {
            // only if not auto
            DaliPortContainer.TypeSpy3ByteAnalyseMode daliPortMode = this.Spy3ByteAnalyseMode;
            // Switches on the mode read from the container. Dali2 sets the generator's flag true
            // and Syrovio sets it false; any other mode, such as Auto, leaves it for
            // PrepareStartDataBlock to set.
            switch (daliPortMode)
            {
                case DaliPortContainer.TypeSpy3ByteAnalyseMode.Dali2:
                    this.daliItemGenerator.iecInputDeviceMode = true;
                    break;

                case DaliPortContainer.TypeSpy3ByteAnalyseMode.Syrovio:
                    this.daliItemGenerator.iecInputDeviceMode = false;
                    break;
            }
        }

        public bool SendSequenceOverRest(DaliSequence parSequence)
        {
            // The adapter is looked up once and cached; if the unit has none, each call looks
            // again.
            if (this.restDeviceAdapter == null)
            {
                if ((this.daliPortContainer != null) && (this.daliPortContainer.daliUnit != null))
                {
                    this.restDeviceAdapter = this.daliPortContainer.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                }
            }

            // Without a connection the sequence is not queued, its dlgResult is not called, and
            // the method returns false.
            if ((this.restDeviceAdapter != null) && (this.restDeviceAdapter.CheckConnection() == true))
            {
                // Numbered from the same counter as adapter sequences, under the REST queue's
                // lock.
                lock (this.sequenceRestQueueLocker)
                {
                    parSequence.Nr = this.GetSequenceNr();
                    this.sequenceRestQueue.Enqueue(parSequence);
                }

                // Returns true once the sequence is queued, whatever the later REST outcome; the
                // result delegate reports that outcome.
                this.SendSequenceOverRestStart();
                return true;
            }
            else
            {
                return false;
            }
        }

        public void SendSequenceOverRestStart()
        {
            // One REST sequence runs at a time; DlgTransactionRestResult clears the slot and calls
            // back here for the next one.
            if (this.actualDaliSequenceRestSend == null)
            {
                lock (this.sequenceRestQueueLocker)
                {
                    if (this.sequenceRestQueue.Count != 0)
                    {
                        this.actualDaliSequenceRestSend = (DaliSequence)this.sequenceRestQueue.Dequeue();
                    }
                }
                if (this.actualDaliSequenceRestSend != null)
                {
                    this.SendSequenceOverRestAction(this.actualDaliSequenceRestSend);
                }
            }
        }

        /// <summary>
        /// Builds one JSON transaction with the port, the priority and a "commands" array. Only
        /// two- and three-byte command steps are included; other steps are skipped. Returns false
        /// without calling dlgResult when no REST adapter is set.
        /// </summary>
        public bool SendSequenceOverRestAction(DaliSequence parSequence)
        {
            bool r = false;

            if (this.restDeviceAdapter != null)
            {
                JsonItem transactionItem = new JsonItem();

                transactionItem.BuildAddProperty("port", this.port);
                // The key is written as "prority", exactly as it stands.
                transactionItem.BuildAddProperty("prority", parSequence.PriorityNumber);

                JsonItem daliCommandItem = null;
                for (int i = 0; i < parSequence.Count; i++)
                {
                    DaliSequenceStep step = parSequence.sequence[i].sequenceStep;
                    string commandType = string.Empty;
                    int data = 0;
                    bool flagCommand = false;
                    switch ((TypeDaliSequenceDataType)step.param_0)
                    {
                        case TypeDaliSequenceDataType.twoByteCommand:
                            commandType = "twoByte";
                            // Bytes are packed high byte first: param_1 0xFF and param_2 0x90 give
                            // 0xFF90, which is 65424.
                            data = step.param_1 << 8 | step.param_2;
                            flagCommand = true;
                            break;

                        case TypeDaliSequenceDataType.threeByteCommand:
                            commandType = "threeByte";
                            // Three bytes are packed the same way: 0x01, 0x02 and 0x03 give
                            // 0x010203, which is 66051.
                            data = step.param_1 << 16 | step.param_2 << 8 | step.param_3;
                            flagCommand = true;
                            break;

                    }

                    if (flagCommand == true)
                    {
                        daliCommandItem = new JsonItem();
                        daliCommandItem.BuildAddProperty("type", commandType);
                        daliCommandItem.BuildAddProperty("data", data);
                        transactionItem.BuildAddArrayItem("commands", daliCommandItem);
                    }
                }

                // The sequence travels as the call's tag so DlgTransactionRestResult can find it
                // again, whether it is called here on Ok or later by the adapter on Wait.
                CloudEmma.RestDeviceResult result = this.restDeviceAdapter.DoCallRestPut("/api/bmsapi/service/dali-transaction", "27020", transactionItem, "gzip", this.DlgTransactionRestResult, parSequence);
                switch (result.result)
                {
                    case CloudEmma.RestDeviceResult.TypeResult.Ok:
                        this.DlgTransactionRestResult(result);
                        r = true;
                        break;
                    case CloudEmma.RestDeviceResult.TypeResult.Wait:
                        r = true;
                        break;
                    // On Error the slot is cleared after ErrorUnknown is reported, but
                    // SendSequenceOverRestStart is not called, so a queued sequence starts only on
                    // the next SendSequenceOverRest.
                    case CloudEmma.RestDeviceResult.TypeResult.Error:
                        if (parSequence != null)
                        {
                            if (parSequence.dlgResult != null)
                            {
                                parSequence.dlgResult(this.port, TypeSequenceResult.ErrorUnknown, parSequence);
                            }
                        }

                        // error from Rest -> go on
                        this.actualDaliSequenceRestSend = null;
                        break;
                }
            }

            return r;
        }

        /// <summary>
        /// Matches reply commands to sent steps in order and fills in reply types and values. It
        /// then reports the sequence result and starts the next REST sequence.
        /// </summary>
        private void DlgTransactionRestResult(CloudEmma.RestDeviceResult parRestDeviceResult)
        {
            DaliSequence daliSequence = parRestDeviceResult.tag as DaliSequence;

            if (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)
            {
                if (daliSequence != null)
                {
                    // With no body or no "result" array, no step gets a reply, but the sequence
                    // still reports Ok below.
                    if (parRestDeviceResult.bodyAsJsonItem != null)
                    {
                        int daliSequenceIndex = 0;

                        JsonItem resultList = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("result");
                        if (resultList != null)
                        {
                            for (int i = 0; i < resultList.GetArrayCount(); i++)
                            {
                                JsonItem commandItem = resultList.GetArrayItemAsCollection(i);
                                if (commandItem != null)
                                {
                                    string commandItemType = commandItem.GetPropertyString("type");
                                    int commandItemData = commandItem.GetPropertyInt("data", 0);

                                    // Sent steps are walked forward from where the last match
                                    // stopped; steps that are not commands, or that differ in type
                                    // or data, are passed over for good. Example: for sent 0xFF00,
                                    // a non-command step and 0xFF90, with replies for 0xFF00 and
                                    // 0xFF90, indexes 0 and 2 match. A reply with no later match
                                    // consumes the rest, so later replies match nothing.
                                    while (daliSequenceIndex < daliSequence.Count)
                                    {
                                        DaliSequenceStep sendSequenceStep = daliSequence.sequence[daliSequenceIndex].sequenceStep;

                                        string sentCommandItemType = string.Empty;
                                        int sentCommandItemData = 0;

                                        switch ((TypeDaliSequenceDataType)sendSequenceStep.param_0)
                                        {
                                            case TypeDaliSequenceDataType.twoByteCommand:
                                                sentCommandItemType = "twoByte";
                                                sentCommandItemData = daliSequence.sequence[daliSequenceIndex].sequenceStep.param_1 << 8 | daliSequence.sequence[daliSequenceIndex].sequenceStep.param_2;
                                                break;

                                            case TypeDaliSequenceDataType.threeByteCommand:
                                                sentCommandItemType = "threeByte";
                                                sentCommandItemData = daliSequence.sequence[daliSequenceIndex].sequenceStep.param_1 << 16 | daliSequence.sequence[daliSequenceIndex].sequenceStep.param_2 << 8 | daliSequence.sequence[daliSequenceIndex].sequenceStep.param_3;
                                                break;

                                        }

                                        if (commandItemType == sentCommandItemType && commandItemData == sentCommandItemData)
                                        {
                                            string replyTypeStr = commandItem.GetPropertyString("replyType");
                                            switch (replyTypeStr)
                                            {
                                                case "value":
                                                    // A missing or negative replyValue leaves the step's
                                                    // reply fields unchanged; values above 255 are
                                                    // truncated by the byte cast.
                                                    int replyValue = commandItem.GetPropertyInt("replyValue", -1);
                                                    if (replyValue < 0)
                                                    {
                                                        break;
                                                    }

                                                    daliSequence.sequence[daliSequenceIndex].replyType = TypeReply.Value;
                                                    daliSequence.sequence[daliSequenceIndex].replyValue = (byte)replyValue;
                                                    break;
                                                case "invalid":
                                                    daliSequence.sequence[daliSequenceIndex].replyType = TypeReply.Invalid;
                                                    break;
                                                case "timeout":
                                                    daliSequence.sequence[daliSequenceIndex].replyType = TypeReply.Timeout;
                                                    break;
                                            }

                                            // dlgReply runs for every matched step, even when
                                            // replyType was not recognized.
                                            if (daliSequence.sequence[daliSequenceIndex].dlgReply != null)
                                            {
                                                daliSequence.sequence[daliSequenceIndex].dlgReply(this.port, daliSequence.sequence[daliSequenceIndex].replyType, daliSequence.sequence[daliSequenceIndex].replyValue, daliSequence.sequence[daliSequenceIndex].tag);
                                            }

                                            daliSequenceIndex++;
                                            break;
                                        }

                                        daliSequenceIndex++;
                                    }
                                }
                            }
                        }
                    }

                    // Ok is reported whenever the REST call succeeded, even if no reply matched.
                    if (daliSequence.dlgResult != null)
                    {
                        daliSequence.dlgResult(this.port, TypeSequenceResult.Ok, daliSequence);
                    }
                }
            }
            else
            {
                if (daliSequence != null)
                {
                    if (daliSequence.dlgResult != null)
                    {
                        daliSequence.dlgResult(this.port, TypeSequenceResult.ErrorUnknown, daliSequence);
                    }
                }
            }

            // Runs for both outcomes, so the REST queue always advances after a response.
            this.actualDaliSequenceRestSend = null;
            this.SendSequenceOverRestStart();
        }

        /// <summary>
        /// Only two-byte transactions are supported; other types and null return false. Builds
        /// DTR0, DTR1 and DTR2 as flagged, then each command, preceded by EnableDeviceType when
        /// that command asks for it and deviceType is not negative. Example: DTR0 flagged and two
        /// commands, the second enabling device type 6, gives DTR0, command 1, EnableDeviceType 6,
        /// command 2.
        /// </summary>
        public bool SendDaliPlusTransaction(DaliPlusTransaction parDaliPlusTransaction)
        {
            if (parDaliPlusTransaction != null)
            {
                if (parDaliPlusTransaction.type == DaliPlusTransaction.locConTypeTwoByte)
                {
                    // The transaction rides along as the sequence tag so
                    // DlgSendDaliPlusTransactionResult can hand the result back to it.
                    DaliSequence transactionSequence = new DaliSequence(this.DlgSendDaliPlusTransactionResult, parDaliPlusTransaction);
                    if (parDaliPlusTransaction.flagDtr0 == true)
                    {
                        transactionSequence.AddTwoByteCommand(Common.Const.DALI_Dtr, parDaliPlusTransaction.dtr0);
                    }

                    if (parDaliPlusTransaction.flagDtr1 == true)
                    {
                        transactionSequence.AddTwoByteCommand(Common.Const.DALI_Dtr1, parDaliPlusTransaction.dtr1);
                    }

                    if (parDaliPlusTransaction.flagDtr2 == true)
                    {
                        transactionSequence.AddTwoByteCommand(Common.Const.DALI_Dtr2, parDaliPlusTransaction.dtr2);
                    }

                    for (int i = 0; i < parDaliPlusTransaction.commandCount; i++)
                    {
                        if (parDaliPlusTransaction.commands[i].enableDeviceType == true && parDaliPlusTransaction.deviceType >= 0)
                        {
                            transactionSequence.AddTwoByteCommand(Common.Const.DALI_EnableDeviceType, (byte)parDaliPlusTransaction.deviceType);
                        }

                        transactionSequence.AddTwoByteCommand(parDaliPlusTransaction.commands[i].highByte, parDaliPlusTransaction.commands[i].lowByte);
                    }

                    return this.SendSequence(transactionSequence);
                }
            }

            return false;
        }

        /// <summary>
        /// Unwraps the transaction from the tag and passes the result on; the port argument is not
        /// forwarded.
        /// </summary>
        public void DlgSendDaliPlusTransactionResult(byte parPort, TypeSequenceResult parResult, DaliSequence parSequence)
        {
            if (parSequence != null)
            {
                DaliPlusTransaction returnDaliPlusTransaction = parSequence.tag as DaliPlusTransaction;
                if (returnDaliPlusTransaction != null)
                {
                    if (returnDaliPlusTransaction.dlgDaliPlusTransactionResult != null)
                    {
                        returnDaliPlusTransaction.dlgDaliPlusTransactionResult(parResult, returnDaliPlusTransaction);
                    }
                }
            }
        }
        #endregion DaliSequence

        #endregion Methods
    }
}
