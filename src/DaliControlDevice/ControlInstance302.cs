/*
 * Models the 302 part of a control instance: two byte timers and a bool switch state that are read
 * from, written to and tracked on the DALI bus through the owning ControlInstance. ScanStep sends
 * one query per item name the scan manager asks for, and SetScanStepResult stores the first reply.
 * PropertyChange queues requested values that ChangeStep later turns into a three-frame write
 * sequence. GetDaliItem updates the items from commands and replies observed on the bus. All bus
 * access goes through controlInstance.controlDevice, so the constructor argument must carry a
 * device and channel before scanning or changing.
 */
using System.Windows.Forms;
using DaliCommunication;
using Common;



namespace DaliControlDevice
{
    public class ControlInstance302 : ElementDataItems
    {
        /// <summary>
        /// Built by the first constructor call and then shared by all instances; holds only the
        /// three item names.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        public ValidByte p302_TimerDeadtime = null;
        public ValidByte p302_TimerReport = null;
        public ValidBool p302_Switch = null;

        /// <summary>
        /// Owner passed to the constructor; its controlDevice supplies the port, the HighByteEins
        /// address byte, the dtr value and the DaliPort used to send, and its channel supplies the
        /// instance number.
        /// </summary>
        public ControlInstance controlInstance = null;

        /// <summary>
        /// Created on the first accepted PropertyChange, so it stays null until a write is
        /// requested.
        /// </summary>
        ChangeItemContainer changeItemContainer = null;


        public ControlInstance302(ControlInstance parControlInstance)
        {
            // Fills the shared descriptors only on the first construction; later instances reuse
            // them.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("p302_TimerDeadtime", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p302_TimerReport", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p302_Switch", 75));
            }
            xmlName = "ControlInstance302";
            name = "Instance302";
            controlInstance = parControlInstance;

            p302_TimerDeadtime = new ValidByte(dataItemList.GetDataItemByName("p302_TimerDeadtime"), this);
            dataItems.Add(p302_TimerDeadtime);

            p302_TimerReport = new ValidByte(dataItemList.GetDataItemByName("p302_TimerReport"), this);
            dataItems.Add(p302_TimerReport);

            p302_Switch = new ValidBool(dataItemList.GetDataItemByName("p302_Switch"), this);
            dataItems.Add(p302_Switch);


        }

        /// <summary>
        /// Same depth rule as ControlDeviceInstanceConfig: descriptors are added only for 0 &lt;
        /// deep &lt;= deepMax, and the base is always called.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p302_TimerDeadtime"));
                    list.AddItem(dataItemList.GetDataItemByName("p302_TimerReport"));
                    list.AddItem(dataItemList.GetDataItemByName("p302_Switch"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            return "Switch/Slider";
        }

        /// <summary>
        /// Runs one scan step for the item named by scanManager.GetItemName: Run means a query was
        /// sent and a reply is awaited, Ok means there is nothing to do for this instance.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;

            // Instances on a different port are skipped, so only devices on the scanned port are
            // queried.
            if (controlInstance.controlDevice.port.Wert != scanManager.Port) return TypeQueryDataItemResult.Ok;

            // Skips the query when CheckScanOnlyIfInvalid returns true for these items.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems)) return TypeQueryDataItemResult.Ok;

            switch (scanManager.GetItemName())
            {
                case "p302_TimerDeadtime":
                    // Each query is a single frame addressed with the device's HighByteEins and
                    // the channel number; only the last byte, 0x1D, 0x1E or 0x1F, selects the
                    // item.
                    sequence = new DaliSequence(TypePriority.PriSystem, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x1D, true);
                    break;

                case "p302_TimerReport":
                    sequence = new DaliSequence(TypePriority.PriSystem, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x1E, true);
                    break;

                case "p302_Switch":
                    sequence = new DaliSequence(TypePriority.PriSystem, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x1F, true);
                    break;
            }
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }

            // An item name not handled here ends the step without sending anything.
            return TypeQueryDataItemResult.Ok;
        }

        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // Reply 0 of the finished query is stored into the item matching the current name only
            // when StoreResultNow is set; the method returns false in every case.
            if (scanManager.StoreResultNow)
            {
                switch (scanManager.GetItemName())
                {
                    case "p302_TimerDeadtime":
                        p302_TimerDeadtime.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;
                    case "p302_TimerReport":
                        p302_TimerReport.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;
                    case "p302_Switch":
                        p302_Switch.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;
                }
            }
            return false;
        }

        // ******************** setze/sende Daten zum DALI ********************

        public override bool PropertyChange(string parPropertyName, int parPropertyValue)
        {
            // Accepts only names that ExistProperty recognises; the value is queued, not sent, and
            // SendChangeMessage is then called with the property name.
            if (ExistProperty(parPropertyName, true))
            {
                if (changeItemContainer == null) changeItemContainer = new ChangeItemContainer();
                changeItemContainer.AddReplaceProperty(this, parPropertyName, parPropertyValue);
                SendChangeMessage(parPropertyName);
                return true;
            }
            return false;
        }

        public override ChangeItem MoveChangeItem(StringContainer parPropertyNames)
        {
            // Returns null when no change was ever queued; otherwise the container picks the item
            // for the given names.
            if(changeItemContainer != null) return changeItemContainer.MoveChangeItem(parPropertyNames);
            return null;
        }

        /// <summary>
        /// Builds and sends the write sequence for the change manager's current item; the outcome
        /// is delivered to DlgDaliSequenceResult, which is attached to the sequence.
        /// </summary>
        public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
        {
            DaliSequence sequence = null;
            TypeChangeStepResult result = TypeChangeStepResult.Nothing;

            // Only the two timers are written here; a queued p302_Switch change, or any other id,
            // falls through to Nothing without sending.
            switch(parChangeManager.ActualChangeItem.PropertyId)
            {
                case "p302_TimerDeadtime":
                    sequence = new DaliSequence(TypePriority.PriSystem, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult), true);
                    // The cast keeps only the low 8 bits, e.g. a value of 300 becomes 44.
                    byte timerDeadtime = (byte) parChangeManager.ActualChangeItem.PropertyValue;
                    // The first frame carries the new value in its third byte; the instance
                    // command 0x11 then follows two times, addressed the same way as the queries.
                    sequence.AddThreeByteCommand(0xC1, 0x30, timerDeadtime);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x11);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x11);
                    SendSequence(sequence);
                    return TypeChangeStepResult.SendCommand;

                case "p302_TimerReport":
                    sequence = new DaliSequence(TypePriority.PriSystem, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult), true);
                    byte timerReport = (byte) parChangeManager.ActualChangeItem.PropertyValue;
                    sequence.AddThreeByteCommand(0xC1, 0x30, timerReport);
                    // Same three-frame pattern as the dead time, with command 0x10.
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x10);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x10);
                    SendSequence(sequence);
                    return TypeChangeStepResult.SendCommand;
            }
            return result;
        }

        /// <summary>
        /// No reply is evaluated after a write; always returns false.
        /// </summary>
        public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
        {
            return false;
        }

        /// <summary>
        /// Returns false without sending when the owner, its device or the device's DaliPort is
        /// missing; otherwise returns the port's own result.
        /// </summary>
        public bool SendSequence(DaliSequence sequence)
        {
            if ((controlInstance == null) || (controlInstance.controlDevice == null) || (controlInstance.controlDevice.DaliPort == null)) return false;
            return controlInstance.controlDevice.DaliPort.SendSequence(sequence);
        }


        /// <summary>
        /// Mirrors traffic seen on the bus into the items, logging each change with the frame's
        /// absolute and relative time.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Nothing is tracked without an owner and device, because written values are taken
            // from the device's dtr item.
            if ((controlInstance == null) || (controlInstance.controlDevice == null)) return;

            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:
                    // A command flagged IsTwice is applied only when twice is Yes; frames in any
                    // other repetition state are ignored.
                    if ((daliItem.IsTwice) && (daliItem.twice != TypeTwice.Yes)) return;
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_10:
                            // The new value does not come from this frame; it is read from the
                            // owning device's dtr item at the time the command is seen.
                            p302_TimerReport.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert);
                            break;
                        case TypeCmdNr.Cmd_IecII_11:
                            p302_TimerDeadtime.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert);
                            break;
                    }
                    break;
                // Replies to the three queries overwrite the matching item with the received reply
                // type and value.
                case TypDaliItemGroup.Reply:
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_1D:
                            p302_TimerDeadtime.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_IecII_1E:
                            p302_TimerReport.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_IecII_1F:
                            p302_Switch.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                    }
                    break;
            }
        }
    }
}
