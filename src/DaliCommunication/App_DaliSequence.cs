/*
 * Drives DALI data-item scans over an element tree. ScanManager_Base scans one item on one
 * element. ScanManager_List walks a list of item descriptors over every node under a root element
 * on one port. ScanManagerPorts runs one ScanManager_List per selected port and merges their
 * results. For each call of ScanStep, an element reports the item as done (Ok), needing a sent
 * sequence (Run) or impossible (NotPossible), and the completion callback attached in SendSequence
 * feeds SetScanStepResult and drives the next step. ScanManager_List times each running step and
 * uses a lock to keep the timeout and late port replies apart.
 */
using System;
using System.Collections.Generic;

using DaliCommunication.Adapter;
using System.Threading;

namespace DaliCommunication
{
    /// <summary>
    /// One link in a parent-to-child path through the element tree; ScanManager_List keeps the root
    /// link and treats the deepest link as the node being scanned.
    /// </summary>
    public class ScanManager_ListChain
    {
        public Common.Element element;
        public ScanManager_ListChain chainDown=null;
        public ScanManager_ListChain chainUp=null;
        /// <summary>
        /// Index of the child of element visited last; -1 means none yet, because NextElement
        /// increments before reading it, so the first child visited is index 0.
        /// </summary>
        public int containerIndex=-1;

        public ScanManager_ListChain(Common.Element element)
        {
            this.element = element;
        }
        /// <summary>
        /// Hangs chain directly below this link and points it back here; any earlier child
        /// reference of this link is overwritten.
        /// </summary>
        public void Add(ScanManager_ListChain chain)
        {
            this.chainDown = chain;
            chain.chainUp = this;
        }
        /// <summary>
        /// Unlinks this link from its parent and returns the parent so the walk can continue one
        /// level up; chainUp is dereferenced unchecked, so a parent must exist.
        /// </summary>
        public ScanManager_ListChain Delete()
        {
            ScanManager_ListChain up = this.chainUp;

            this.chainUp.chainDown = null;
            this.chainUp = null;

            return up;
        }
    }
    /// <summary>
    /// Scans one named data item on one element: Start asks the element for its next step, and each
    /// reply comes back through DaliSequenceResultHandler, which repeats Start until the element
    /// wants no further step.
    /// </summary>
    public class ScanManager_Base
    {
        public int repeatCounterMax = 2;
        /// <summary>
        /// Taken from the static counter at construction, so instances are numbered in creation
        /// order.
        /// </summary>
        public int debugId = debugIdCounter++;

        protected DaliPort daliPort;
        protected Common.Element element;
        protected string dataItemName;
        protected bool scanOnlyIfInvalid;
        public bool mistrustExistingValues;
        public bool existUserResultHandler = false;
        protected ScanResultEventHandler dlgScanResult;
        protected object scanResultTag;
        public bool syrovioGearFactoryModeEnabled;

        /// <summary>
        /// False only when no user result handler exists and the port's DALI unit has spying
        /// enabled; a missing port, adapter or unit counts as true.
        /// </summary>
        public bool StoreResultNow
        {
            get
            {
                if (existUserResultHandler)
                    return true;
                return ((daliPort == null) || (daliPort.adapter == null) || (daliPort.adapter.daliUnit == null) || !daliPort.adapter.daliUnit.daliUnitProperties.SpyEnabled);
            }
        }

        #region user defined data
        protected object tag;
        public object Tag { get { return tag; } set { tag = value; } }
        #endregion
        public Common.ErrorContainer errorContainer;
        public Common.ErrorContainer errorContainerTemp;
        /// <summary>
        /// ScanManager_List.NextStep resets this to 0 before each step.
        /// </summary>
        public int repeatCounter=0;

        public static int debugIdCounter=0;

        public byte userIndex=0;

        public byte UserIndex
        {
            get
            {
                return userIndex;
            }
            set
            {
                userIndex = value;
            }
        }

        /// <summary>
        /// Port number of the attached DaliPort, or -1 when none is attached.
        /// </summary>
        public int Port
        {
            get
            {
                if (daliPort == null)
                    return -1;
                return daliPort.port;
            }
        }

        protected bool flagDontScanPlugPlayTypeZero = false;

        public bool FlagDontScanPlugPlayTypeZero
        {
            get { return flagDontScanPlugPlayTypeZero; }
        }

        public ScanManager_Base()
        {
        }
        public ScanManager_Base(Common.Element element, DaliPort daliPort, string dataItemName)
        {
            this.element = element;
            this.daliPort = daliPort;
            this.dataItemName = dataItemName;
        }
        public ScanManager_Base(Common.Element element, DaliPort daliPort, string dataItemName, Common.ErrorContainer parErrorContainer, ScanResultEventHandler parDlgScanResult)
        {
            this.element = element;
            this.daliPort = daliPort;
            this.dataItemName = dataItemName;
            this.errorContainer = parErrorContainer;
            this.dlgScanResult = parDlgScanResult;
            // A non-null result delegate sets existUserResultHandler, which makes StoreResultNow
            // true.
            if (this.dlgScanResult != null)
            {
                this.existUserResultHandler = true;
            }
        }
        public ScanManager_Base(Common.Element element, DaliPort daliPort, string dataItemName, ScanResultEventHandler parDlgScanResult)
        {
            this.element = element;
            this.daliPort = daliPort;
            this.dataItemName = dataItemName;
            this.dlgScanResult = parDlgScanResult;
            if (this.dlgScanResult != null)
            {
                this.existUserResultHandler = true;
            }
        }
        
        public ScanManager_Base(Common.Element element, DaliPort daliPort, string dataItemName, ScanResultEventHandler parDlgScanResult,object parScanResultTag)
        {
            this.element = element;
            this.daliPort = daliPort;
            this.dataItemName = dataItemName;
            this.dlgScanResult = parDlgScanResult;
            this.scanResultTag = parScanResultTag;
            if (this.dlgScanResult != null)
            {
                this.existUserResultHandler = true;
            }
        }
        
        public ScanManager_Base(Common.Element element, DaliPort daliPort, string dataItemName, bool scanOnlyIfInvalid)
        {
            this.element = element;
            this.daliPort = daliPort;
            this.dataItemName = dataItemName;
            this.scanOnlyIfInvalid = scanOnlyIfInvalid;
        }
        public ScanManager_Base(Common.Element element, DaliPort daliPort, string dataItemName, bool scanOnlyIfInvalid, bool mistrustExistingValues)
        {
            this.element = element;
            this.daliPort = daliPort;
            this.dataItemName = dataItemName;
            this.scanOnlyIfInvalid = scanOnlyIfInvalid;
            this.mistrustExistingValues = mistrustExistingValues;
        }
        public ScanManager_Base(Common.Element element, DaliPort daliPort, string dataItemName, bool scanOnlyIfInvalid, bool mistrustExistingValues, Common.ErrorContainer parErrorContainer, ScanResultEventHandler parDlgScanResult)
        {
            this.element = element;
            this.daliPort = daliPort;
            this.dataItemName = dataItemName;
            this.scanOnlyIfInvalid = scanOnlyIfInvalid;
            this.mistrustExistingValues = mistrustExistingValues;
            this.errorContainer = parErrorContainer;
            this.dlgScanResult = parDlgScanResult;
        }
        public virtual string GetItemName()
        {
            return dataItemName;
        }
        public virtual bool GetItemScanOnlyIfInvalid()
        {
            return scanOnlyIfInvalid;
        }
        /// <summary>
        /// Creates errorContainerTemp once when an error container is set, then lets the element
        /// run its next step for this manager; true means the item is done (Ok) or a sequence is
        /// under way (Run), false covers a missing element and every other result.
        /// </summary>
        public virtual bool Start()
        {
            if (element != null)
            {
                if (errorContainer != null && errorContainerTemp == null)
                {
                    errorContainerTemp = new Common.ErrorContainer();
                }
                Common.TypeQueryDataItemResult queryDataItemResult = element.ScanStep(this);
                if (queryDataItemResult == Common.TypeQueryDataItemResult.Ok || queryDataItemResult == Common.TypeQueryDataItemResult.Run)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Callback bound by SendSequence. On success the reply is stored; if SetScanStepResult
        /// returns true the element wants another step, so Start runs again and only a failed
        /// restart is reported, while false ends the scan with success. A failed sequence reports
        /// false. scanResultTag is passed back unchanged.
        /// </summary>
        public virtual void DaliSequenceResultHandler(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            if (result == TypeSequenceResult.Ok)
            {
                if (element.SetScanStepResult(this, sequence))
                {
                    if (!Start() && dlgScanResult != null)
                    {
                        dlgScanResult(false, scanResultTag);
                    }
                    return;
                }
                else
                {
                    if (dlgScanResult != null)
                    {
                        dlgScanResult.Invoke(true, scanResultTag);
                    }
                }
            }
            else
            {
                if (dlgScanResult != null)
                {
                    dlgScanResult(false, scanResultTag);
                }
            }
        }
        /// <summary>
        /// Sends only a non-empty sequence over an attached port. The result delegate is bound to
        /// this instance's virtual DaliSequenceResultHandler, so a derived manager's override
        /// receives the reply.
        /// </summary>
        public bool SendSequence(DaliSequence sequence)
        {
            if ((daliPort != null) && (sequence != null) && (sequence.Count > 0))
            {
                sequence.dlgResult = new DaliSequenceResultEventHandler(DaliSequenceResultHandler);
                return daliPort.SendSequence(sequence);
            }
            return false;
        }

        /// <summary>
        /// On the first call queues a fixed low-priority sequence of five syrovio commands, each
        /// with first argument 254, sets syrovioGearFactoryModeEnabled and returns false; later
        /// calls send nothing and return true. The flag is set whether or not the send succeeded.
        /// </summary>
        public bool IfGearFactoryModeEnabled()
        {
            if (!syrovioGearFactoryModeEnabled)
            {
                // wird geprüft, ob der Gerätefabrikationsmodus aktiviert ist. 
                DaliSequence startSequence = null;
                startSequence = new DaliSequence(TypePriority.Low);
                startSequence.AddSyrovioCommand(254, (byte)79, false, null);
                startSequence.AddSyrovioCommand(254, (byte)83, false, null);
                startSequence.AddSyrovioCommand(254, (byte)82, false, null);
                startSequence.AddSyrovioCommand(254, (byte)65, false, null);
                startSequence.AddSyrovioCommand(254, (byte)77, false, null);
                SendSequence(startSequence);
                syrovioGearFactoryModeEnabled = true;
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            return "Aktuell: " + GetItemName();
        }
    }
    /// <summary>
    /// Runs every descriptor in list over the root element and each node below it. For each item
    /// the tree is walked depth-first, parent before children, and the next item starts again at
    /// the root; itemIndex selects the item and the chain from the root link down selects the node.
    /// </summary>
    public class ScanManager_List : ScanManager_Base
    {
        public Common.DataItemDiscriptorList list=null;
        public ScanResultEventHandler dlgResult = null;
        public int itemIndex = 0;
        private ScanManager_ListChain chain=null;
        public Common.Progress progress;
        public byte progressChannel;
        public bool flagCancel = false;
        public Common.CancelProgressEventHandler dlgCancelProgressEventHandler=null;
        public byte port;
        public ScanManager_List subScan = null;
        /// <summary>
        /// One-shot timer per running step. timeOutId tags each timer so a callback from an older
        /// timer is ignored, and timedOut, set under timeOutLock, makes late port replies return
        /// without effect.
        /// </summary>
        private System.Threading.Timer timeOutTimer;
        private readonly object timeOutLock = new object();
        private int timeOutId = 0;
        private bool timedOut = false;
        /// <summary>
        /// Milliseconds from a step reporting Run until DlgTimeOutTimer ends the scan with failure.
        /// </summary>
        const int conTimeOut = 3000;






        public int ItemIndex
        {
            get { return itemIndex; }
            set { itemIndex = value; }
        }
        public Common.Element ActualElement
        {
            get{ return ActualChainItem.element;}
        }
        public int ContainerIndex
        {
            get { return ActualChainItem.containerIndex; }
            set { ActualChainItem.containerIndex=value; }
        }
        /// <summary>
        /// Follows chainDown from the root link to the deepest link, which holds the node being
        /// scanned; null only while no root link exists, and ActualElement and ContainerIndex
        /// dereference it unchecked.
        /// </summary>
        public ScanManager_ListChain ActualChainItem
        {
            get
            {
                if (chain == null)
                {
                    return null;
                }
                else
                {
                    ScanManager_ListChain link = chain;
                    while (true)
                    {
                        if (link.chainDown == null)
                            return link;
                        link = link.chainDown;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves the chain unset, so Start reports failure until Init supplies a root element.
        /// </summary>
        public ScanManager_List(Common.DataItemDiscriptorList list)
        {
            this.list = list;
        }
        public ScanManager_List(Common.DataItemDiscriptorList list, Common.Element element, DaliPort daliPort, Common.ErrorContainer parErrorContainer, ScanResultEventHandler dlgResult)
        {
            this.list = list;
            this.chain = new ScanManager_ListChain(element);
            this.daliPort = daliPort;
            this.errorContainer = parErrorContainer;
            this.dlgResult = dlgResult;
            this.progress = null;
            this.progressChannel = 0;
            if (this.dlgResult != null)
            {
                this.existUserResultHandler = true;
            }
        }
        public ScanManager_List(Common.DataItemDiscriptorList list, Common.Element element, DaliPort daliPort, Common.ErrorContainer parErrorContainer, ScanResultEventHandler dlgResult, byte parRepeatCount)
        {
            this.list = list;
            this.chain = new ScanManager_ListChain(element);
            this.daliPort = daliPort;
            this.errorContainer = parErrorContainer;
            this.dlgResult = dlgResult;
            this.progress = null;
            this.progressChannel = 0;
            this.repeatCounterMax = parRepeatCount;
            if (this.dlgResult != null)
            {
                this.existUserResultHandler = true;
            }
            
        }
        
        
        /// <summary>
        /// Sets up a scan on one port. Given a progress object and a list, it subscribes
        /// DlgCancelProgress to the cancel event, creating that delegate once so Finished can
        /// remove the same instance. It sizes the channel to list.Count times the container count
        /// plus one. The container count is the root's child count unless
        /// parDlgGetProgressChannelItemCount supplies it; 3 items and 4 children give 13 steps.
        /// </summary>
        public void Init(Common.DataItemDiscriptorList list, Common.Element element, DaliPort daliPort, Common.ErrorContainer parErrorContainer, ScanResultEventHandler dlgResult, Common.Progress progress,byte progressChannel,bool propDontScanPlugPlayTypeZero,GetProgressChannelItemCountEventHandler parDlgGetProgressChannelItemCount)
        {
            this.list = list;
            this.chain = new ScanManager_ListChain(element);
            this.daliPort = daliPort;
            this.errorContainer = parErrorContainer;
            this.dlgResult = dlgResult;
            this.progress = progress;
            this.progressChannel = progressChannel;
            this.flagDontScanPlugPlayTypeZero = propDontScanPlugPlayTypeZero;
            if (this.dlgResult != null)
            {
                this.existUserResultHandler = true;
            }

            if (this.progress != null && list != null)
            {
                if (dlgCancelProgressEventHandler == null)
                {
                    dlgCancelProgressEventHandler=new Common.CancelProgressEventHandler(this.DlgCancelProgress);
                }
                this.progress.OnCancelProgress += dlgCancelProgressEventHandler;
                
                int containerCount = element.Count;

                if (parDlgGetProgressChannelItemCount != null)
                {
                    containerCount = parDlgGetProgressChannelItemCount(this.progressChannel);
                }

                this.progress.SetStepCount(this.progressChannel, (uint)(list.Count * containerCount + 1));
            }
        }

        public ScanManager_List(Common.DataItemDiscriptorList list, Common.Element element, DaliPort daliPort, ScanResultEventHandler dlgResult, Common.Progress progress, byte progressChannel)
        {
            Init(list, element, daliPort, null, dlgResult, progress, progressChannel, false, null);
        }
        public ScanManager_List(Common.DataItemDiscriptorList list, Common.Element element, DaliPort daliPort, Common.ErrorContainer parErrorContainer, ScanResultEventHandler dlgResult, Common.Progress progress, byte progressChannel, bool propDontScanPlugPlayTypeZero, GetProgressChannelItemCountEventHandler parDlgGetProgressChannelItemCount)
        {
            Init(list, element, daliPort, parErrorContainer, dlgResult, progress, progressChannel, propDontScanPlugPlayTypeZero, parDlgGetProgressChannelItemCount);
        }
        
        /// <summary>
        /// Name of the current descriptor, or an empty string once itemIndex has run past the list.
        /// </summary>
        public override string GetItemName()
        {
            if ((list != null) && (itemIndex < list.Count))
            {
                return list.list[itemIndex].Name;
            }
            else
            {
                return "";
            }
        }
        public override bool GetItemScanOnlyIfInvalid()
        {
            return (list != null && itemIndex < list.Count && list.list[itemIndex].ScanOnlyIfInvalid);
        }

        /// <summary>
        /// Holds timeOutLock so it cannot interleave with the timeout callback, and does nothing
        /// after a timeout. If the element wants another step and that step is running again, the
        /// scan keeps waiting; no new timer is armed here, so the one set by NextStep keeps
        /// counting. Otherwise NextStep(true) moves on without rescanning the current node. A
        /// failed sequence ends the whole scan with false.
        /// </summary>
        public override void DaliSequenceResultHandler(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            lock (timeOutLock)
            {
                if (timedOut)
                {
                    return;
                }
                if (result == TypeSequenceResult.Ok)
                {
                    if (ActualElement.SetScanStepResult(this, sequence) && ActualElement.ScanStep(this) == Common.TypeQueryDataItemResult.Run)
                    {
                    }
                    else
                    {                   
                        NextStep(true);
                    }
                }
                else
                {
                    Finished(false);
                }
            }
        }
        /// <summary>
        /// Clears the timeout flag, creates errorContainerTemp once when needed, resets the
        /// progress channel to step 0 and scans the root. Without list, root link or port it
        /// reports false through dlgResult at once. Returns true only when a step is left running,
        /// so a scan that completes synchronously returns false although dlgResult received true.
        /// </summary>
        public override bool Start()
        {
            timedOut = false;
            if (errorContainer != null && errorContainerTemp == null)
            {
                errorContainerTemp = new Common.ErrorContainer();
            }
            if (list != null && chain != null && daliPort != null)
            {
                if (progress != null)
                {
                    progress.SetStep(progressChannel, 0);
                }
                return NextStep(false);
            }
            else
            {
                if (dlgResult != null)
                {
                    dlgResult(false, tag);
                }
            }
            return false;
        }
        /// <summary>
        /// Advances until a step must wait for the bus or the scan ends; any pending timer is
        /// disposed and repeatCounter reset first. With search true the first pass skips ScanStep
        /// and treats the current node as done. Ok moves to the next node or item and loops, Run
        /// arms a fresh timer and returns true, and NotPossible, a cancel request or an exhausted
        /// list call Finished and return false.
        /// </summary>
        public bool NextStep(bool search)
        {
            Common.TypeQueryDataItemResult queryDataItemResult = Common.TypeQueryDataItemResult.Ok;
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            repeatCounter = 0;
            if (flagCancel)
            {
                Finished(false);
                return false;
            }
            while (true)
            {
                if (!search)
                {
                    queryDataItemResult = ActualElement.ScanStep(this);
                }
                search = false;

                if (queryDataItemResult == Common.TypeQueryDataItemResult.NotPossible)
                {
                    Finished(false);
                    return false;
                }
                else if (queryDataItemResult == Common.TypeQueryDataItemResult.Run)
                {
                    // The pre-incremented id is the timer state, so DlgTimeOutTimer can tell
                    // whether it belongs to the newest timer.
                    timeOutTimer = new Timer(new TimerCallback(this.DlgTimeOutTimer), ++timeOutId, conTimeOut, Timeout.Infinite);
                    return true;
                }
                else if (queryDataItemResult == Common.TypeQueryDataItemResult.Ok)
                {
                    UserIndex = 0;
                    // NextElement returns false only after advancing itemIndex past the last item,
                    // so this second increment just confirms the end.
                    if (!NextElement())
                    {
                        this.itemIndex++;
                        if (this.list.Count <= this.itemIndex)
                        {
                            break;
                        }
                    }
                }
            }


            Finished(true);
      
            return false;
        }
        /// <summary>
        /// Under the lock it ignores a callback that is already handled, arrives when no timer is
        /// current, or carries an older id; otherwise it disposes the timer and sets timedOut so a
        /// later reply is dropped. Finished(false) runs after the lock is released.
        /// </summary>
        private void DlgTimeOutTimer(object state)
        {
            lock (timeOutLock)
            {
                if (timedOut || timeOutTimer == null || (int)state != timeOutId)
                {
                    return;
                }
                timeOutTimer.Dispose();
                timeOutTimer = null;
                timedOut = true;
            }
            Finished(false);
            return;
        }

        /// <summary>
        /// Moves the chain to the next node in depth-first order. A valid next index adds a link
        /// for that child, which is scanned next; an exhausted index removes the link and retries
        /// one level up. When the root is exhausted its index returns to -1 and itemIndex advances,
        /// false meaning no item is left. Example: a root with two childless children yields root,
        /// child 0, child 1, then the root for the next item.
        /// </summary>
        public bool NextElement()
        {
            ScanManager_ListChain chain = ActualChainItem;
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            while (true)
            {
                chain.containerIndex++;

                // The local chain shadows the field; this.chain is the root link, so progress
                // advances on each increment of the root's index, including the one that runs past
                // its last child.
                if(chain.element == this.chain.element && this.progress!=null)
                {
                    this.progress.SetStepNext(this.progressChannel);
                }

                if (chain.containerIndex >= chain.element.Count)
                {
                    if (chain.chainUp == null)
                    {
                        chain.containerIndex = -1;

                        this.itemIndex++;
                        if (this.list.Count <= this.itemIndex)
                            return false;
                        return true;
                    }
                    chain = chain.Delete();
                }
                else
                    break;
            }
            chain.Add(new ScanManager_ListChain(chain.element.GetElement(chain.containerIndex)));
            return true;
        }
        /// <summary>
        /// When a cancel delegate was subscribed, marks the progress channel finished and removes
        /// the delegate; then dlgResult receives ok with Tag.
        /// </summary>
        public void Finished(bool ok)
        {
            if (this.progress != null)
            {
                if (dlgCancelProgressEventHandler != null)
                {
                    this.progress.SetStepFinished(this.progressChannel);
                    this.progress.OnCancelProgress -= dlgCancelProgressEventHandler;
                }
            }
             if (this.dlgResult != null)
             {
                 this.dlgResult(ok, tag);
             }
        }
        /// <summary>
        /// Only sets flagCancel; the scan stops at the next NextStep, so a step already running
        /// first finishes or times out.
        /// </summary>
        public void DlgCancelProgress(bool inAnyCase)
        {
            this.flagCancel = true;

        }
    }
    /// <summary>
    /// Runs the same scan on several ports at once, one ScanManager_List per port selected in the
    /// mask, and reports once all have finished, with true only if every one succeeded.
    /// </summary>
    public class ScanManagerPorts
    {
        public System.Collections.Generic.List<ScanManager_List> scanManagerListContainer = new System.Collections.Generic.List<ScanManager_List>();

        public ScanResultEventHandler dlgResult;
        public bool resultOk;

        /// <summary>
        /// Port scans still outstanding; non-zero means a run is in progress.
        /// </summary>
        byte scanCount = 0;

        public Common.ErrorContainer errorContainer;

   
        /// <summary>
        /// Bit i of portMask selects port i of daliPortContainer and progress channel
        /// progressChannelOffset + i; unselected ports get zero steps. Each manager reports to
        /// DlgScanResultEventHandler rather than to dlgResult. Example: mask 0b101 over three ports
        /// creates managers for ports 0 and 2 and zeroes channel offset + 1.
        /// </summary>
        public void Init(Common.DataItemDiscriptorList list, Common.Element element, DaliPortContainer daliPortContainer, uint portMask, Common.ErrorContainer parErrorContainer, ScanResultEventHandler dlgResult, Common.Progress progress, byte progressChannelOffset, bool propDontScanPlugPlayTypeZero, GetProgressChannelItemCountEventHandler parDlgGetProgressChannelItemCount)
        {
            if (daliPortContainer != null)
            {
                this.dlgResult = dlgResult;

                if (progress != null)
                {
                    progress.SetSize((byte)(progressChannelOffset + (byte)daliPortContainer.Count));
                }

                for (byte i = 0; i < daliPortContainer.Count; i++)
                {
                    if ((portMask & ((ulong)1 << i)) != 0)
                    {
                        DaliPort port = (DaliPort)daliPortContainer.GetElement(i);
                        ScanManager_List manager = new ScanManager_List(list, element, port, parErrorContainer, new ScanResultEventHandler(DlgScanResultEventHandler), progress, (byte)(progressChannelOffset + i), propDontScanPlugPlayTypeZero,parDlgGetProgressChannelItemCount);
                        if (dlgResult != null)
                        {
                            manager.existUserResultHandler = true;
                        }
                        scanManagerListContainer.Add(manager);
                    }
                    else
                    {
                        if (progress != null)
                        {
                            progress.SetStepCount((byte)(progressChannelOffset + i), 00);
                        }
                    }
                }
            }
        }

        public ScanManagerPorts(Common.DataItemDiscriptorList list, Common.Element element, DaliPortContainer daliPortContainer, uint portMask, ScanResultEventHandler dlgResult, Common.Progress progress, byte progressChannelOffset)
        {
            Init(list, element, daliPortContainer, portMask, null, dlgResult, progress, progressChannelOffset, false, null);
        }
        public ScanManagerPorts(Common.DataItemDiscriptorList list, Common.Element element, DaliPortContainer daliPortContainer, uint portMask, Common.ErrorContainer parErrorContainer, ScanResultEventHandler dlgResult, Common.Progress progress, byte progressChannelOffset, bool propDontScanPlugPlayTypeZero, GetProgressChannelItemCountEventHandler parDlgGetProgressChannelItemCount)
        {
            Init(list, element, daliPortContainer, portMask, parErrorContainer, dlgResult, progress, progressChannelOffset, propDontScanPlugPlayTypeZero, parDlgGetProgressChannelItemCount);
        }
        /// <summary>
        /// Called once by each finished port scan. Any failure clears resultOk, and when the
        /// countdown reaches zero dlgResult gets the combined result with the tag of the last port
        /// to report. Calls while scanCount is zero only clear resultOk.
        /// </summary>
        public void DlgScanResultEventHandler(bool ok, object tag)
        {
            if (!ok)
            {
                resultOk = false;
            }
            if (scanCount > 0)
            {
                scanCount--;
                if (scanCount == 0)
                {
                    if (dlgResult != null)
                    {
                        dlgResult(resultOk, tag);
                    }
                }
            }
        }
        /// <summary>
        /// Refuses while a run is outstanding. The countdown is set before any manager starts,
        /// because one that completes synchronously reports during the loop. Returns true if at
        /// least one manager left a step running; with no managers the countdown stays zero and
        /// dlgResult is never called.
        /// </summary>
        public bool Start()
        {
            if (scanCount > 0)
            {
                return false;
            }

            resultOk = true;
            scanCount = (byte)scanManagerListContainer.Count;
            
            bool ret = false;    
            foreach(var item in scanManagerListContainer )
            {
                ret |= item.Start();
            }
            return ret;
        }
    }
}
