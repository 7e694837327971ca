/*
 * Handles the 303 part of a control instance, three byte timers for dead time, hold and report,
 * and keeps them in step with the device through the owning ControlInstance. A scan asks for each
 * timer with its own query byte and stores the first reply. A requested change is queued by
 * PropertyChange, handed out through MoveChangeItem and written by ChangeStep. GetDaliItem follows
 * writes and replies observed on the bus. The static descriptor list is shared by all instances
 * and created on the first construction, and every send needs controlInstance.controlDevice with a
 * DaliPort.
 */
using System.Windows.Forms;
using DaliCommunication;
using Common;



namespace DaliControlDevice
{
    /// <summary>
    /// Same layout as ControlInstance302, but with three timers and no switch, and ChangeStep can
    /// write each of them.
    /// </summary>
    public class ControlInstance303 : ElementDataItems
    {
        /// <summary>
        /// Holds only the three timer names; created once and reused by every later instance.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        public ValidByte p303_TimerDeadtime = null;
        public ValidByte p303_TimerHold = null;
        public ValidByte p303_TimerReport = null;

        /// <summary>
        /// Supplies the device addressing, the channel number, the dtr value and the port used for
        /// sending; ScanStep and ChangeStep read through it without a null check.
        /// </summary>
        public ControlInstance controlInstance = null;

        /// <summary>
        /// Stays null until the first accepted PropertyChange creates it.
        /// </summary>
        ChangeItemContainer changeItemContainer = null;


        public ControlInstance303(ControlInstance parControlInstance)
        {
            // The descriptor list is built only by the first instance; later instances skip this
            // block.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("p303_TimerDeadtime", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p303_TimerHold", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p303_TimerReport", 75));
            }
            xmlName = "ControlInstance303";
            name = "Instance303";
            controlInstance = parControlInstance;

            p303_TimerDeadtime = new ValidByte(dataItemList.GetDataItemByName("p303_TimerDeadtime"), this);
            dataItems.Add(p303_TimerDeadtime);

            p303_TimerHold = new ValidByte(dataItemList.GetDataItemByName("p303_TimerHold"), this);
            dataItems.Add(p303_TimerHold);

            p303_TimerReport = new ValidByte(dataItemList.GetDataItemByName("p303_TimerReport"), this);
            dataItems.Add(p303_TimerReport);


        }

        /// <summary>
        /// Adds this level's descriptors only when deep is between 1 and deepMax, e.g. with deepMax
        /// 1 only deep 1 adds them; the base call runs regardless.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p303_TimerDeadtime"));
                    list.AddItem(dataItemList.GetDataItemByName("p303_TimerHold"));
                    list.AddItem(dataItemList.GetDataItemByName("p303_TimerReport"));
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
            return "Occupancy Sensor";
        }

        /// <summary>
        /// One scan step per call: the scan manager names the item, a matching query is sent and
        /// Run is returned; otherwise Ok.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;

            // An instance whose device is on another port than the scan is left alone.
            if (controlInstance.controlDevice.port.Wert != scanManager.Port) return TypeQueryDataItemResult.Ok;

            // When CheckScanOnlyIfInvalid returns true for these items, no query is sent.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems)) return TypeQueryDataItemResult.Ok;

            switch (scanManager.GetItemName())
            {
                // Queries use 0x2C, 0x2D and 0x2E for dead time, hold and report, each in one
                // frame addressed by HighByteEins and the channel.
                case "p303_TimerDeadtime":
                    sequence = new DaliSequence(TypePriority.PriSystem, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x2C, true);
                    break;

                case "p303_TimerHold":
                    sequence = new DaliSequence(TypePriority.PriSystem, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x2D, true);
                    break;

                case "p303_TimerReport":
                    sequence = new DaliSequence(TypePriority.PriSystem, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x2E, true);
                    break;
            }
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }

            // Also the result for an item name this class does not know.
            return TypeQueryDataItemResult.Ok;
        }

        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // Only when StoreResultNow is set does the first reply of the sequence go into the
            // matching timer; false is returned either way.
            if (scanManager.StoreResultNow)
            {
                switch (scanManager.GetItemName())
                {
                    case "p303_TimerDeadtime":
                        p303_TimerDeadtime.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;
                    case "p303_TimerHold":
                        p303_TimerHold.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;
                    case "p303_TimerReport":
                        p303_TimerReport.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0));
                        break;
                }
            }
            return false;
        }

        // ******************** setze/sende Daten zum DALI ********************

        public override bool PropertyChange(string parPropertyName, int parPropertyValue)
        {
            // Unknown names are rejected with false; a known name is queued through
            // AddReplaceProperty and reported through SendChangeMessage.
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
            // Without a container nothing was ever queued, so null is returned.
            if(changeItemContainer != null) return changeItemContainer.MoveChangeItem(parPropertyNames);
            return null;
        }

        /// <summary>
        /// Turns the change manager's current item into a write sequence, sends it and returns
        /// SendCommand; ids other than the three timers return Nothing.
        /// </summary>
        public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
        {
            DaliSequence sequence = null;
            TypeChangeStepResult result = TypeChangeStepResult.Nothing;

            // Each timer has its own write command: 0x23 for dead time, 0x21 for hold, 0x22 for
            // report.
            switch(parChangeManager.ActualChangeItem.PropertyId)
            {
                case "p303_TimerDeadtime":
                    sequence = new DaliSequence(TypePriority.PriSystem, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult), true);
                    // Only the low byte of the queued int survives the cast, e.g. 256 is written
                    // as 0.
                    byte timerDeadtime = (byte) parChangeManager.ActualChangeItem.PropertyValue;
                    // The first frame carries the value to write as its third byte; the two frames
                    // after it repeat the timer's instance command.
                    sequence.AddThreeByteCommand(0xC1, 0x30, timerDeadtime);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x23);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x23);
                    SendSequence(sequence);
                    return TypeChangeStepResult.SendCommand;

                case "p303_TimerHold":
                    sequence = new DaliSequence(TypePriority.PriSystem, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult), true);
                    byte timerHold = (byte) parChangeManager.ActualChangeItem.PropertyValue;
                    // Hold uses the same frame order as dead time, with command 0x21 sent two
                    // times.
                    sequence.AddThreeByteCommand(0xC1, 0x30, timerHold);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x21);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x21);
                    SendSequence(sequence);
                    return TypeChangeStepResult.SendCommand;

                case "p303_TimerReport":
                    sequence = new DaliSequence(TypePriority.PriSystem, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult), true);
                    byte timerReport = (byte) parChangeManager.ActualChangeItem.PropertyValue;
                    // Report follows the same order, with command 0x22 sent two times.
                    sequence.AddThreeByteCommand(0xC1, 0x30, timerReport);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x22);
                    sequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0x22);
                    SendSequence(sequence);
                    return TypeChangeStepResult.SendCommand;
            }
            return result;
        }

        /// <summary>
        /// Writes need no follow-up handling; always returns false.
        /// </summary>
        public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
        {
            return false;
        }

        /// <summary>
        /// Sends through the owning device's DaliPort, or returns false when any link in that chain
        /// is null.
        /// </summary>
        public bool SendSequence(DaliSequence sequence)
        {
            if ((controlInstance == null) || (controlInstance.controlDevice == null) || (controlInstance.controlDevice.DaliPort == null)) return false;
            return controlInstance.controlDevice.DaliPort.SendSequence(sequence);
        }

        /// <summary>
        /// Updates the timers from bus traffic, recording each change with the frame's times so the
        /// change log shows when it happened.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Without an owner and device there is no dtr value to read, so the frame is dropped.
            if ((controlInstance == null) || (controlInstance.controlDevice == null)) return;

            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:
                    // For frames marked IsTwice, only the one with twice set to Yes is applied;
                    // any other state returns without a change.
                    if ((daliItem.IsTwice) && (daliItem.twice != TypeTwice.Yes)) return;
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_21:
                            // Commands 21, 22 and 23 pair with hold, report and dead time,
                            // matching the bytes ChangeStep sends; the stored value is the
                            // device's current dtr.
                            p303_TimerHold.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert);
                            break;
                        case TypeCmdNr.Cmd_IecII_22:
                            p303_TimerReport.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert);
                            break;
                        case TypeCmdNr.Cmd_IecII_23:
                            p303_TimerDeadtime.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert);
                            break;
                    }
                    break;
                // Replies 2C, 2D and 2E pair with the three scan queries and set the timer from
                // the reply type and value.
                case TypDaliItemGroup.Reply:
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_2C:
                            p303_TimerDeadtime.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_IecII_2D:
                            p303_TimerHold.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_IecII_2E:
                            p303_TimerReport.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                    }
                    break;
            }
        }
    }
}
