/*
 * Processes property changes for the devices on one port, one item at a time. Callers queue change
 * items; StartChangeItemHandling takes the next item only while none is active, arms a one-shot
 * timer and asks the unit to stop the application. DlgStopProcessResult then checks the device
 * parameter, rescanning it through DlgScanResult if needed, stores the old value in
 * lastStateContainer, and drives Device.ChangeStep. A SendCommand result hands control to
 * DlgDaliSequenceResult. HelperItemHandlingFinished sends the results and pulls the next item.
 * GoOn replays the stored values in reverse order to undo the changes, then continues the
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using Common;
using static Common.LogbookTypes;

namespace DaliCommunication
{
    public class ChangeManager : Element
    {
        /// <summary>
        /// Shared by all instances: the first constructor call fills it with the systemChanged and
        /// revertPossible descriptors, which every instance then looks up by name for its ValidBool
        /// fields and in FillDataItemDiscriptorList.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Needed by the Do* entry points, which return Error without it, and used to stop the
        /// application and to switch the configuration play state.
        /// </summary>
        public DaliUnit_BaseExtended daliUnit = null;
        public byte port = 255; // 255 = unknown port, else e.g. 0..3
        /// <summary>
        /// Signature of the GoOn callback: whether the configuration continued successfully, plus
        /// the tag that was passed to GoOn.
        /// </summary>
        public delegate void GoOnResultEventHandler(bool parOk, object parTag);

        //Objects to handle changements
        public class ChangeItemQueue
        {
            /// <summary>
            /// Pending items in arrival order; Dequeue always takes index 0, so the list acts as a
            /// FIFO queue.
            /// </summary>
            public List<ChangeItem> queue = new List<ChangeItem>();

            public int Count { get { return queue.Count; } }

            /// <summary>
            /// Items refused by CanChangeItemAdd are dropped without notice, so no handling and no
            /// result callback runs for them here.
            /// </summary>
            public void Enqueue(ChangeItem parChangeItem)
            {
                if (CanChangeItemAdd(parChangeItem))
                {
                    queue.Add(parChangeItem);
                }
            }

            /// <summary>
            /// Returns null on an empty queue instead of throwing.
            /// </summary>
            public ChangeItem Dequeue()
            {
                if (queue.Count > 0)
                {
                    ChangeItem ci = queue[0];
                    queue.RemoveAt(0);
                    return ci;
                }
                else
                {
                    return null;
                }
            }

            public void Clear()
            {
                queue.Clear();
            }

            /// <summary>
            /// Duplicates are matched by the same Device reference and an equal PropertyId;
            /// AddAllways skips the scan. With OnlyIfNewValue, if (lamp, "level", 100) is queued, a
            /// second 100 is refused but 50 is accepted: the break only leaves the switch, so the
            /// loop keeps scanning. Replace removes the first match and accepts the new item, which
            /// then goes to the end of the queue. Because this removal changes the list, callers in
            /// this class hold channgeItemsQueueLocker around Enqueue.
            /// </summary>
            public bool CanChangeItemAdd(ChangeItem parChangeItem)
            {
                if (parChangeItem == null)
                    return false;
                if (parChangeItem.QueueMode != ChangeItem.TypeQueueMode.AddAllways)
                {

                    for (int i = 0; i < queue.Count; i++)
                    {
                        if (queue[i].Device == parChangeItem.Device && queue[i].PropertyId.CompareTo(parChangeItem.PropertyId) == 0)
                        {
                            switch (parChangeItem.QueueMode)
                            {
                                case ChangeItem.TypeQueueMode.OnlyIfNewProperty:
                                    return false;
                                case ChangeItem.TypeQueueMode.OnlyIfNewValue:
                                    if (queue[i].PropertyValue == parChangeItem.PropertyValue)
                                    {
                                        return false;
                                    }
                                    break;
                                case ChangeItem.TypeQueueMode.Replace:
                                    queue.RemoveAt(i);
                                    return true;
                            }
                        }
                    }

                }
                return true;
            }

            /// <summary>
            /// Reports only the number of pending items, e.g. "3".
            /// </summary>
            public String ToString()
            {
                return queue.Count.ToString();
            }
        }
        /// <summary>
        /// Enqueue and Dequeue on this queue run inside channgeItemsQueueLocker, because items can
        /// be added from callers while handling continues from device and bus callbacks.
        /// </summary>
        private ChangeManager.ChangeItemQueue channgeItemsQueue = new ChangeManager.ChangeItemQueue();
        private Object channgeItemsQueueLocker = new Object();
        /// <summary>
        /// Non-null means a change is in progress, and StartChangeItemHandling will not take
        /// another item. It is reset to null by HelperItemHandlingFinished, ClearChangeHandling and
        /// CleanUp.
        /// </summary>
        private ChangeItem actualChangeItem = null;
        /// <summary>
        /// Optional element used in place of the current item's device by ActualDevice; it is
        /// cleared together with the item.
        /// </summary>
        private Element actualDevice = null;
        /// <summary>
        /// Scratch value that Device.ChangeStep can keep across the steps of one item; it is set to
        /// null whenever the item ends or is dropped.
        /// </summary>
        public Object changeStepTag = null;

        //Information about the last state to return 
        public int changeIndex = 0;
        /// <summary>
        /// Starts as false in the constructor. HelperStoreValue or HelperStoreDefaultValue set it
        /// to true on their first successful store, and GoOn and RejectChanges reset it to false.
        /// </summary>
        public ValidBool revertPossible = null;
        /// <summary>
        /// Set to true once PlayStateChangeConfiguration succeeds after a store. After that, the
        /// helpers stop calling PlayStateChangeConfiguration.
        /// </summary>
        public ValidBool systemChanged = null;
        /// <summary>
        /// Values captured before changes were made. They are read back by GoOn (in reverse),
        /// RevertChange, ManipulateChange, GetStoredChange and DeleteChange.
        /// </summary>
        public ChangeItemContainer lastStateContainer = null;
        
        public ChangeItem ActualChangeItem { get { return actualChangeItem; } }
        /// <summary>
        /// Without an explicit override, falls back to the current item's device; null when idle.
        /// </summary>
        public Element ActualDevice 
        { 
            get 
            { 
                if (actualDevice != null)
                    return actualDevice;
                else if (actualChangeItem != null)
                    return actualChangeItem.Device;
                else
                    return null;
            } 
            set
            {
                actualDevice = value;
            }
        }

        public Object ChangeStepTag { get { return changeStepTag; } set { changeStepTag = value; } }
        /// <summary>
        /// Null when no item is active or the item has no agent. PropErrorContainer then also
        /// returns null, so each caller checks it before adding errors.
        /// </summary>
        public ChangeManagerAgent ActualChangeManagerAgent { get { if (actualChangeItem != null) return actualChangeItem.ChangeManagerAgent; else return null; } }
        public ErrorContainer PropErrorContainer { get { ChangeManagerAgent cma =  this.ActualChangeManagerAgent; if (cma != null) return cma.PropErrorContainer; else return null;  } }

        /// <summary>
        /// One-shot timer: it is created for conTimeOut ms each time an item starts and is disposed
        /// when the item finishes or before the next timer is created.
        /// </summary>
        private System.Threading.Timer timeOutTimer = null;
        private const int conTimeOut = 1000;//[ms] 

        private bool goOnRunning = false;
        /// <summary>
        /// Stored by GoOn and invoked from DlgGoOnRunResult once the configuration has continued.
        /// </summary>
        private GoOnResultEventHandler dlgGoOnResult = null;
        private Object tagGoOn = null;

        /// <summary>
        /// Gives each instance a running number in construction order; being a byte, it wraps from
        /// 255 back to 0.
        /// </summary>
        private static byte debugStaticIndex = 0;
        private byte debugIndex = 0;

        public ChangeManager(DaliUnit_BaseExtended parDaliUnit, byte parPort)
        {
            debugIndex = debugStaticIndex++;

            //Init values
            this.xmlName = "ChangeManager";
            this.name = "Change Manager";

            #region Balast DataItemDiscriptors
            // This check is what builds the shared list only once, on the first instance.
            if (dataItemList == null)
            {
                DataItemDiscriptor f;
                dataItemList = new DataItemDiscriptorList();
                
                //System changed
                f = new DataItemDiscriptor("systemChanged", "IDS_P_SystemChanged", "IDS_C_Default", true);
                f.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(f);

                //Revert possible
                f = new DataItemDiscriptor("revertPossible", "IDS_P_RevertPossible", "IDS_C_Default", true);
                f.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(f);
            }
            #endregion
                        
            //Paremeter
            this.daliUnit = parDaliUnit;
            this.port = parPort;

            //Parameters
            systemChanged = new ValidBool(dataItemList.GetDataItemByName("systemChanged"), this);
            revertPossible = new ValidBool(dataItemList.GetDataItemByName("revertPossible"), this);
            // A new manager starts with nothing to revert.
            revertPossible.ValidWert = false;
            
            //Sub-objects
            lastStateContainer = new ChangeItemContainer();

        }

        /// <summary>
        /// Own descriptors are added only for depth 1 through deepMax. onlyDefault adds the two
        /// items one by one; otherwise the whole list is added. The base class items are always
        /// added.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            //Add own Items
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("systemChanged"));
                    list.AddItem(dataItemList.GetDataItemByName("revertPossible"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            //Add the base class items
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        //Generic change function
        //Hier gibt es zwei wege fuer aufgerufene Funktionen. Entweder wird ein ChangeItem direkt geerbt oder ueber ein ChangeManagerAgent der das ChangeItem umspannt. 
        public TypeResult DoChangeDirectly(ChangeItem parChangeItem)
        {
            // Needs only a non-null item, unlike the other entry points. It returns Wait even when
            // the queue refused the item as a duplicate; the outcome arrives only through the
            // item's callbacks.
            if (parChangeItem == null)
                return TypeResult.Error;

            // The lock covers only the queue. StartChangeItemHandling takes the lock again itself
            // when it dequeues.
            lock (channgeItemsQueueLocker)
            {
                channgeItemsQueue.Enqueue(parChangeItem);
            }

            // Starts the item at once if the manager is idle; otherwise the item waits until
            // HelperItemHandlingFinished pulls it.
            StartChangeItemHandling();
            return TypeResult.Wait;
        }

        //Generic change function
        public TypeResult DoChangeWithStateCapture(Element parDevice, String parPropertyId, int parPropertyValue, Object parTag, ChangeItem.ChangeResultEventHandler parDlgChangeResult)
        {
            // Rejects a missing unit, a null device, and a null or empty property id before
            // anything is queued.
            if ((this.daliUnit == null) || (parDevice == null) || (parPropertyId == null) || (parPropertyId == String.Empty))
                return TypeResult.Error;

            ChangeItem ci = new ChangeItem(parDevice, parPropertyId, parPropertyValue, true, true, parTag, parDlgChangeResult);
            lock (channgeItemsQueueLocker)
            {
                channgeItemsQueue.Enqueue(ci);
            }

            StartChangeItemHandling();
            return TypeResult.Wait;
        }

        //Generic change function
        public TypeResult DoStateCapture(Element parDevice, String parPropertyId, Object parTag, ChangeItem.ChangeResultEventHandler parDlgChangeResult)
        {
            if ((this.daliUnit == null) || (parDevice == null) || (parPropertyId == null) || (parPropertyId == String.Empty))
                return TypeResult.Error;

            // The item is built without a target value, using the constructor overload that takes
            // no value.
            ChangeItem ci = new ChangeItem(parDevice, parPropertyId, parTag, parDlgChangeResult);
            lock (channgeItemsQueueLocker)
            {
                channgeItemsQueue.Enqueue(ci);
            }

            StartChangeItemHandling();
            return TypeResult.Wait;
        }

        /// <summary>
        /// The source items are appended to a fresh container with their Device set to the given
        /// element, or, for the three container kinds, to each child in turn. These are the source
        /// objects themselves with Device reassigned. Any other XmlName returns false and queues
        /// nothing.
        /// </summary>
        public Boolean DoChange(Element parDevice, ChangeItemContainer parChangeItemContainer, Object parTag, ChangeItem.ChangeResultEventHandler parDlgChangeResult)
        {
            if ((parDevice == null))
                return false;

            ChangeItemContainer tmpContainer = new ChangeItemContainer();

            switch (parDevice.XmlName)
            {
                case "ControlGear":
                case "InputDevice":
                case "InputChannel":
                    this.AddElementAndCopyToChangeContainer(parDevice, tmpContainer, parChangeItemContainer);
                    break;
                case "ControlGearContainer":
                case "InputDeviceContainer":
                case "InputChannelContainer":
                    for (int i = 0; i < parDevice.Count; i++)
                    {
                        Element ele = parDevice.GetElement(i);
                        this.AddElementAndCopyToChangeContainer(ele, tmpContainer, parChangeItemContainer);
                    }
                    break;
                default:
                    return false;
            }

            // Queued in forward order; DoChange then empties tmpContainer, not the caller's
            // container.
            return this.DoChange(tmpContainer, false, parTag, parDlgChangeResult);
        }

        private void AddElementAndCopyToChangeContainer(Element parDevice, ChangeItemContainer parChangeItemContainerDestination, ChangeItemContainer parChangeItemContainerSource)
        {
            if ((parDevice == null) || (parChangeItemContainerDestination == null) || (parChangeItemContainerSource == null))
                return;

            for (int i = 0; i < parChangeItemContainerSource.Count; i++)
            {
                ChangeItem ci = parChangeItemContainerSource.GetElement(i) as ChangeItem;
                if(ci != null)
                {
                    ci.Device = parDevice;
                }
                parChangeItemContainerDestination.Add(ci);
            }
        }

        /// <summary>
        /// Queues every item, from first to last or, with parFlagReverse, from last to first. Only
        /// the item queued last gets parTag and the container callback, so that callback fires
        /// once, after the whole batch, because the queue is FIFO. Example: with Count 3 in
        /// reverse, i runs 2, 1, 0, and item 0 carries the handler. Returns false for a missing
        /// unit or a null or empty container.
        /// </summary>
        public Boolean DoChange(ChangeItemContainer parChangeItemContainer, Boolean parFlagReverse, Object parTag, ChangeItem.ChangeResultEventHandler parDlgChangeResult)
        {
            if ((this.daliUnit == null) || (parChangeItemContainer == null) || (parChangeItemContainer.Count == 0))
                return false;

            bool lastElement = false;
            int i = 0;
            if (parFlagReverse)
            {
                i = parChangeItemContainer.Count - 1;
            }
            while(true)
            {
                ChangeItem ci = parChangeItemContainer.GetElement(i) as ChangeItem;

                if(parFlagReverse)
                {
                    if(i == 0)
                    {
                        lastElement = true;
                    }
                }
                else
                {
                    if(i == parChangeItemContainer.Count -1)
                    {
                        lastElement = true;
                    }
                }
                // Items other than the last have their container handler reset to null, so a
                // handler left from an earlier batch does not fire.
                if(lastElement)
                    ci.InternSetContainerResultHandler(parTag, parDlgChangeResult);
                else
                    ci.InternSetContainerResultHandler(null, null);

                if (ci != null)
                {
                    lock (channgeItemsQueueLocker)
                    {
                        channgeItemsQueue.Enqueue(ci);
                    }
                }
                if(lastElement)
                    break;

                if (parFlagReverse)
                {
                    --i;
                }
                else
                {
                    ++i;
                }
            }
            // The container is emptied after its items are queued; the queue keeps its own
            // references to them.
            parChangeItemContainer.ClearContainer();
            StartChangeItemHandling();

            return true;
        }
        /// <summary>
        /// Runs only when the unit reports the application stopped. Stored values are replayed in
        /// reverse so that changes are undone in the opposite order. The chain is DoChange, then
        /// DlgGoOnChangeResult after the last item, then configurationBinary.GoOn, then
        /// DlgGoOnRunResult, then the caller's callback. Returns true whenever the unit is stopped,
        /// even with nothing stored; in that case no callback is stored or called.
        /// </summary>
        public bool GoOn(Common.Progress parProgress, byte parProgressChannel, GoOnResultEventHandler parDlgGoOnResult, Object parTag)
        {
            if ((goOnRunning == false) && (this.daliUnit.ApplicationIsStopped() == true))
            {
                if ((this.lastStateContainer != null) && (this.lastStateContainer.Count > 0))
                {
                    this.DoChange(this.lastStateContainer, true, null, this.DlgGoOnChangeResult);
                    // Reset because the stored values are now queued and DoChange has emptied
                    // lastStateContainer.
                    this.revertPossible.ValidWert = false;
                    this.dlgGoOnResult = parDlgGoOnResult;
                    this.tagGoOn = parTag;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called once, by the last item of the replay batch, whatever parResult is.
        /// </summary>
        public void DlgGoOnChangeResult(TypeResult parResult, Element parDevice, String parPropertyId, Object parTag)
        {
            daliUnit.configurationBinary.GoOn(daliUnit.adapter, this.DlgGoOnRunResult);
        }

        /// <summary>
        /// Marks the configuration restored only on success, but the caller's callback receives ok
        /// either way.
        /// </summary>
        public void DlgGoOnRunResult(Boolean ok, TypeConfigurationError error, ErrorContainer parErrorContainer, Object parTag)
        {
            if (ok == true)
                this.daliUnit.configurationBinary.PlayStateConfigurationRestored(daliUnit.adapter, null);
            if (dlgGoOnResult != null)
            {
                dlgGoOnResult(ok, tagGoOn);
            }
        }

        /// <summary>
        /// Restores one stored property: the same item is taken out of lastStateContainer and
        /// queued again. StartChangeItemHandling is not called here, so the item waits until a new
        /// change, ClearChangeHandling or the end of the active item pulls it.
        /// </summary>
        public bool RevertChange(Element parDevice, String parPropertyId)
        {
            if ((this.lastStateContainer != null) && (this.lastStateContainer.Count > 0))
            {
                ChangeItem ele = this.lastStateContainer.GetChangeItem(parDevice, parPropertyId);
                if (ele != null)
                {
                    lastStateContainer.Delete(ele, true, false, true);
                    lock (channgeItemsQueueLocker)
                    {
                        channgeItemsQueue.Enqueue(ele);
                    }
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Overwrites the stored value, so a later revert writes parPropertyNewValue instead of the
        /// captured one.
        /// </summary>
        public Boolean ManipulateChange(Element parDevice, String parPropertyId, int parPropertyNewValue)
        {
            if ((this.lastStateContainer != null) && (this.lastStateContainer.Count > 0))
            {
                ChangeItem ele = this.lastStateContainer.GetChangeItem(parDevice, parPropertyId);
                if (ele != null)
                {
                    ele.ChangeValue(parPropertyNewValue);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// parPropertyStoredValue is left untouched when false is returned.
        /// </summary>
        public Boolean GetStoredChange(Element parDevice, String parPropertyId, ref int parPropertyStoredValue)
        {
            if ((this.lastStateContainer != null) && (this.lastStateContainer.Count > 0))
            {
                ChangeItem ele = this.lastStateContainer.GetChangeItem(parDevice, parPropertyId);
                if (ele != null)
                {
                    parPropertyStoredValue = ele.PropertyValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls Destroy on the stored item; nothing is queued, and revertPossible is left as it
        /// is.
        /// </summary>
        public void DeleteChange(Element parDevice, String parPropertyId)
        {
            if ((this.lastStateContainer != null) && (this.lastStateContainer.Count > 0))
            {
                ChangeItem ele = this.lastStateContainer.GetChangeItem(parDevice, parPropertyId);
                if (ele != null)
                {
                    ele.Destroy();
                }
            }
        }
        /// <summary>
        /// Resets all ChangeItemContainer
        /// </summary>
        public void RejectChanges()
        {
            // Acts only when something is stored. The queue, the active item and systemChanged are
            // untouched.
            if ((this.lastStateContainer != null) && (this.lastStateContainer.Count > 0))
            {
                this.lastStateContainer.ClearContainer();
                revertPossible.ValidWert = false;
            }
        }
        /// <summary>
        /// Function to clean up unneeded result from last execution
        /// </summary>
        public void ClearChangeHandling()
        {
            // Drops the active item without any callbacks, then lets the next queued item start.
            if (actualChangeItem != null)
            {
                actualChangeItem = null;
                actualDevice = null;
                changeStepTag = null;
            }
            StartChangeItemHandling();
        }

        /// <summary>
        /// Handles one item at a time: nothing happens while an item is active. A dequeued item
        /// continues in DlgStopProcessResult once ApplicationStop reports back.
        /// </summary>
        private void StartChangeItemHandling()
        {
            if (actualChangeItem == null)
            {
                lock (channgeItemsQueueLocker)
                {
                    if (channgeItemsQueue.Count > 0)
                    {
                        actualChangeItem = channgeItemsQueue.Dequeue();
                    }
                }

                if (actualChangeItem != null)
                {
                    if (timeOutTimer != null)
                    {
                        timeOutTimer.Dispose();
                        timeOutTimer = null;
                    }

                    // A period of -1 makes the timer fire only once, conTimeOut (1000) ms after
                    // the item starts.
                    timeOutTimer = new System.Threading.Timer(this.DlgTimeOutTimer, null, conTimeOut, -1);
                    daliUnit.ApplicationStop(true, null, this.DlgStopProcessResult);
                }
            }
        }
        
        private void DlgTimeOutTimer(Object state)
        {

        }

        /// <summary>
        /// Any result other than Ok finishes the item with Error, without changing anything.
        /// Otherwise the device parameter is looked up under the possibly transformed id. A valid
        /// value is stored and either kept or changed. An invalid one is first rescanned if capture
        /// or checking is requested, or else changed directly.
        /// </summary>
        private void DlgStopProcessResult(TypeResult parTypeResult, Object parTag)
        {
            try
            {
                // On a failed stop the item is not changed and finishes with Error.
                if (parTypeResult != TypeResult.Ok)
                {
                    this.HelperItemHandlingFinished(TypeResult.Error);
                    return;
                }
                if (actualChangeItem == null)
                {
                    return;
                }
                // The device may map the property id to another parameter. When propId differs
                // from PropertyId, the no-change shortcut below never applies.
                String propId = actualChangeItem.Device.ChangeTransformPropertyId(actualChangeItem.PropertyId);
                ValidBase vb = actualChangeItem.Device.GetParameterByName(propId);

                // Kept as the log text if reading the device title throws or returns null.
                String loggingIdent = "Error Change Info 2";
                try
                {
                    String devId = actualChangeItem.Device.TitelFull.Text;
                    if (devId != null)
                        loggingIdent = devId + "." + actualChangeItem.PropertyId + " = " + actualChangeItem.PropertyValue.ToString();
                }
                catch { }

                //In some cases the value should be cleared (e.g. before backwarding)
                if ((actualChangeItem.FlagCheckValueBeforeChange) && (vb != null))
                {
                    vb.Clear();
                }
                
                //Case: property is valid
                if ((vb != null) && (vb.Valid == true))
                {
                    //Store the value 
                    if ((actualChangeItem.FlagCaptureLastState == true) || (actualChangeItem.StoreInRevertChange == true))
                    { this.HelperStoreValue(); }
                    else if (actualChangeItem.FlagStoreDefaultValue == true)
                    { this.HelperStoreDefaultValue(); }

                    //Check: should we change the value ?
                    if ((actualChangeItem.FlagChangeInAnyCase == false) && (propId == actualChangeItem.PropertyId) && (actualChangeItem.CompareValue(vb)) || (actualChangeItem.FlagChangeProperty == false))
                    {
                        //value is unchanged -> finished
                        ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "No change: " + loggingIdent);
                        this.HelperItemHandlingFinished(TypeResult.Ok);
                        return;
                    }
                    else
                    {
                        ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Change (i) device: " + loggingIdent);
                        // SendCommand means a bus command went out and handling continues in
                        // DlgDaliSequenceResult. Any other result ends the item here.
                        TypeChangeStepResult csr = actualChangeItem.Device.ChangeStep(this);
                        if (csr != TypeChangeStepResult.SendCommand)
                        {
                            this.HelperItemHandlingFinished(TypeResult.Ok);
                        }
                    }
                }
                //Case: property isn't valid
                else
                {
                    //Capture last state is set -> loads the last state first
                    if ((actualChangeItem.FlagCaptureLastState == true) || (actualChangeItem.FlagCheckValueBeforeChange))
                    {
                        DataItemDiscriptorList disList = new DataItemDiscriptorList();
                        disList.AddItem(propId);
                        new ScanManager_List(disList, actualChangeItem.Device, actualChangeItem.DaliPort, PropErrorContainer, this.DlgScanResult, 0).Start();
                        return;
                    }
                    else
                    {
                        //Store the value 
                        if (actualChangeItem.FlagStoreDefaultValue == true)
                        { this.HelperStoreDefaultValue(); }

                        //Change Value
                        ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Change (ii) device: " + loggingIdent);
                        TypeChangeStepResult csr = actualChangeItem.Device.ChangeStep(this);
                        // NoTransmission records an error, but the item still finishes with Ok.
                        if ((csr == TypeChangeStepResult.NoTransmission) && (PropErrorContainer != null))
                        {
                            PropErrorContainer.AddError(null, "Property " + propId + " not found", actualChangeItem.Device);
                        }
                        if (csr != TypeChangeStepResult.SendCommand)
                        {
                            this.HelperItemHandlingFinished(TypeResult.Ok);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Continues after a rescan. Unlike the stop path, FlagChangeInAnyCase is not checked here
        /// and no default value is stored. A failed scan, or a parameter that is still invalid,
        /// ends the item with Error. The callback is ignored when no item is active.
        /// </summary>
        public void DlgScanResult(Boolean parOk, Object parTag)
        {
            //Das Ergebnis liegt in der ValidBase Klasse vor
            if (actualChangeItem != null)
            {
                //Debug
                String loggingIdent = actualChangeItem.Device.TitelFull?.ToString() + "." + actualChangeItem.PropertyId + " = " + actualChangeItem.PropertyValue.ToString();
                if (parOk)
                {
                    String propId = actualChangeItem.Device.ChangeTransformPropertyId(actualChangeItem.PropertyId);
                    ValidBase vb = actualChangeItem.Device.GetParameterByName(propId);
                    if ((vb != null) && (vb.Valid))
                    {
                        //Store the value 
                        if ((actualChangeItem.FlagCaptureLastState == true))
                        { this.HelperStoreValue(); }

                        //Change Value
                        if ((propId == actualChangeItem.PropertyId) && (actualChangeItem.CompareValue(vb)) || (actualChangeItem.FlagChangeProperty == false))
                        {
                            ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "No change past check: " + loggingIdent);
                            this.HelperItemHandlingFinished(TypeResult.Ok);
                            return;
                        }
                        else
                        {
                            ProtocolCenter.Add(RaiseCategory.INFO, Logging.FILE, "Change (iii) device: " + loggingIdent);
                            TypeChangeStepResult csr = actualChangeItem.Device.ChangeStep(this);
                            if ((csr == TypeChangeStepResult.NoTransmission) && (PropErrorContainer != null))
                            {
                                PropErrorContainer.AddError(null, "Property " + propId + " not found", actualChangeItem.Device);
                            }
                            if (csr != TypeChangeStepResult.SendCommand)
                            {
                                this.HelperItemHandlingFinished(TypeResult.Ok);
                            }
                            return;
                        }
                    }
                    else
                    {
                        if (PropErrorContainer != null)
                        {
                            PropErrorContainer.AddError(null, "Property " + propId + " not found", actualChangeItem.Device);
                        }
                    }
                }

                //ErrorCase 
                ProtocolCenter.Add(RaiseCategory.ERROR, Logging.FILE, "Error change: " + loggingIdent + " (" + parOk.ToString() + ")");
                // Reached both when the scan failed and when the parameter stayed missing or
                // invalid.
                this.HelperItemHandlingFinished(TypeResult.Error);
            }
        }

        /// <summary>
        /// Called after each bus sequence a step sent. A true result from SetChangeStepResult runs
        /// another step on the item's own device. A false result, or no active device, ends the
        /// item with Ok; port and result are not examined here.
        /// </summary>
        public void DlgDaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {
            if ((ActualDevice != null) && (ActualDevice.SetChangeStepResult(this, sequence)))
            {
                if (actualChangeItem.Device.ChangeStep(this) != TypeChangeStepResult.SendCommand)
                {
                    this.HelperItemHandlingFinished(TypeResult.Ok);                    
                }
            }
            else
            {
                this.HelperItemHandlingFinished(TypeResult.Ok);
            }

        }

        /// <summary>
        /// Captures the current value in the agent's revert container when requested, and in
        /// lastStateContainer when FlagCaptureLastState is set. Only a capture that
        /// CaptureOnlyIfUnknown reports as done sets revertPossible. It also switches the play
        /// state once, until systemChanged holds true.
        /// </summary>
        private void HelperStoreValue()
        {
            if (actualChangeItem == null)
                return;

            String propId = actualChangeItem.Device.ChangeTransformPropertyId(actualChangeItem.PropertyId);
            if ( actualChangeItem.StoreInRevertChange == true && actualChangeItem.ChangeManagerAgent != null )
            {
                this.actualChangeItem.ChangeManagerAgent.GetRevertChangeItemContainer().CaptureOnlyIfUnknown(actualChangeItem.Device, propId);
            }
            if ((actualChangeItem.FlagCaptureLastState == true) && (lastStateContainer.CaptureOnlyIfUnknown(actualChangeItem.Device, propId) == true))
            {
                revertPossible.ValidWert = true;
                if ((systemChanged.Wert == false) && (daliUnit.configurationBinary.PlayStateChangeConfiguration(daliUnit.adapter, null) == true))
                {
                    systemChanged.ValidWert = true;
                }
            }
        }

        /// <summary>
        /// Stores the item's StoreDefaultValue instead of a value read from the device. It is keyed
        /// on the untransformed PropertyId, unlike HelperStoreValue.
        /// </summary>
        private void HelperStoreDefaultValue()
        {
            if ((actualChangeItem == null) || (actualChangeItem.FlagStoreDefaultValue == false))
            { return; }

            if (lastStateContainer.StoreOnlyIfUnknown(actualChangeItem.Device, actualChangeItem.PropertyId, actualChangeItem.StoreDefaultValue) == true)
            {
                revertPossible.ValidWert = true;
                if ((systemChanged.Wert == false) && (daliUnit.configurationBinary.PlayStateChangeConfiguration(daliUnit.adapter, null) == true))
                {
                    systemChanged.ValidWert = true;
                }
            }
        }

        /// <summary>
        /// In order: the timer is stopped, then the agent, the item callback and the container
        /// callback are told. The container callback is set only on a batch's last item. Only then
        /// is the item cleared and the next one started. Callbacks therefore run while the item is
        /// still current, so a change queued from a callback simply waits in the queue.
        /// </summary>
        private void HelperItemHandlingFinished(TypeResult parResult)
        {
            try
            {
                if (timeOutTimer != null)
                {
                    timeOutTimer.Dispose();
                    timeOutTimer = null;
                }
                if (actualChangeItem != null)
                {
                    if (actualChangeItem.ChangeManagerAgent != null)
                    {
                        actualChangeItem.ChangeManagerAgent.ChangeItemFinished(actualChangeItem, parResult);
                    }
                    if (actualChangeItem.DlgChangeResult != null)
                    {
                        actualChangeItem.DlgChangeResult(parResult, actualChangeItem.Device, actualChangeItem.PropertyId, actualChangeItem.Tag);
                    }
                    if (actualChangeItem.DlgContainerChangeResult != null)
                    {
                        actualChangeItem.DlgContainerChangeResult(parResult, null, null, actualChangeItem.ContainerTag);
                    }
                }
                actualChangeItem = null;
                actualDevice = null;
                changeStepTag = null;

                // Chains to the next queued item; with an empty queue, handling stops until
                // something new is queued.
                StartChangeItemHandling();
            }
            catch { }
        }

        /// <summary>
        /// Deletes all data without action
        /// </summary>
        public void CleanUp()
        {
            // Pending and active items are dropped without any callbacks.
            RejectChanges();
            channgeItemsQueue.Clear();

            actualChangeItem = null;
            actualDevice = null;
            changeStepTag = null;
        }
    }
}
