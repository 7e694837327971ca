/*
 * Models one push-button instance of a DALI control device as eight byte-valued data items: six
 * timing values and two capability values, all backed by descriptors in a static list shared
 * across instances. The scan path works in two steps. ScanStep builds a query for the item the
 * ScanManager is on, and SetScanStepResult stores the reply. The change path queues edits with
 * PropertyChange and MoveChangeItem, then ChangeStep turns each edit into a command sequence sent
 * through the owning device's DaliPort. GetDaliItem updates the same items passively from set
 * commands and replies seen on the bus.
 */
using Common;
using DaliCommunication;
using System.Windows.Forms;

namespace DaliControlDevice
{
    /// <summary>
    /// Each item's descriptor is looked up by its field name, so a renamed field must also be
    /// renamed in the descriptor registration and in every switch string below.
    /// </summary>
    public class ControlInstance301 : ElementDataItems
    {

        /// <summary>
        /// Static and filled only by the first constructor call, so every ControlInstance301 shares
        /// the same descriptor objects.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        public ValidByte p301_tShort;
        public ValidByte p301_tShortMin;
        public ValidByte p301_tDouble;
        public ValidByte p301_tDoubleMin;
        public ValidByte p301_tRepeat;
        public ValidByte p301_tStuck;

        public ValidByte p332_Capability;
        public ValidByte p332b_Capability;
        public ControlInstance controlInstance;

        private ChangeItemContainer changeItemContainer;

        /// <summary>
        /// Registers the descriptors once, then creates one ValidByte per descriptor, owned by this
        /// object, and adds it to dataItems. The base class iterates dataItems when checking or
        /// listing items, so a field that is not added there is left out of that handling.
        /// </summary>
        public ControlInstance301(ControlInstance parControlInstance)
        {
            // Lazy one-time setup. Later constructions skip this block and reuse the descriptors
            // already in the list.
            if (ControlInstance301.dataItemList == null)
            {
                ControlInstance301.dataItemList = new DataItemDiscriptorList();

                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p301_tShort", TypeElementDataItems.ControlInstance301));
                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p301_tShortMin", TypeElementDataItems.ControlInstance301));
                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p301_tDouble", TypeElementDataItems.ControlInstance301));
                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p301_tDoubleMin", TypeElementDataItems.ControlInstance301));
                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p301_tRepeat", TypeElementDataItems.ControlInstance301));
                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p301_tStuck", TypeElementDataItems.ControlInstance301));

                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p332_Capability", TypeElementDataItems.ControlInstance301));
                ControlInstance301.dataItemList.list.Add(new DataItemDiscriptor("p332b_Capability", TypeElementDataItems.ControlInstance301));
            }


            xmlName = "ControlInstance301";
            name = "Instance301";
            // Must be set before any scan or change call, since those read controlDevice and
            // channel through it.
            controlInstance = parControlInstance;
            p301_tShort = new ValidByte(dataItemList.GetDataItemByName("p301_tShort"), this);
            dataItems.Add(p301_tShort);
            p301_tShortMin = new ValidByte(dataItemList.GetDataItemByName("p301_tShortMin"), this);
            dataItems.Add(p301_tShortMin);
            p301_tDouble = new ValidByte(dataItemList.GetDataItemByName("p301_tDouble"), this);
            dataItems.Add(p301_tDouble);
            p301_tDoubleMin = new ValidByte(dataItemList.GetDataItemByName("p301_tDoubleMin"), this);
            dataItems.Add(p301_tDoubleMin);
            p301_tRepeat = new ValidByte(dataItemList.GetDataItemByName("p301_tRepeat"), this);
            dataItems.Add(p301_tRepeat);
            p301_tStuck = new ValidByte(dataItemList.GetDataItemByName("p301_tStuck"), this);
            dataItems.Add(p301_tStuck);

            p332_Capability = new ValidByte(dataItemList.GetDataItemByName("p332_Capability"), this);
            dataItems.Add(p332_Capability);
            p332b_Capability = new ValidByte(dataItemList.GetDataItemByName("p332b_Capability"), this);
            dataItems.Add(p332b_Capability);
        }

        /// <summary>
        /// Adds descriptors only when deep lies in 1..deepMax. With onlyDefault it adds a
        /// "toString" entry and the six timing descriptors, leaving out the two capability ones.
        /// Otherwise it adds the whole static list. The base call runs at every depth, including
        /// depth 0.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p301_tShort"));
                    list.AddItem(dataItemList.GetDataItemByName("p301_tShortMin"));
                    list.AddItem(dataItemList.GetDataItemByName("p301_tDouble"));
                    list.AddItem(dataItemList.GetDataItemByName("p301_tDoubleMin"));
                    list.AddItem(dataItemList.GetDataItemByName("p301_tRepeat"));
                    list.AddItem(dataItemList.GetDataItemByName("p301_tStuck"));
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
            return "Push Button";
        }


        //************************************************************************
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;


            // Instances on another port are skipped as done, because the scan manager processes
            // one port at a time.
            if (controlInstance.controlDevice.port.Wert != scanManager.Port) return TypeQueryDataItemResult.Ok;
            // Returns early when the base check reports this object's items should not be queried
            // again.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems)) return TypeQueryDataItemResult.Ok;


            // Each timing item is read with its own query opcode, 10 through 15 in declaration
            // order. Each query is addressed with the device's HighByteEins and this instance's
            // channel number. The capability items have no case, so they fall through to Ok
            // without a query.
            switch (scanManager.GetItemName())
            {
                case "p301_tShort": sequence = new DaliSequence(TypePriority.Low, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 10, true); break;
                case "p301_tShortMin": sequence = new DaliSequence(TypePriority.Low, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 11, true); break;

                case "p301_tDouble": sequence = new DaliSequence(TypePriority.Low, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 12, true); break;
                case "p301_tDoubleMin": sequence = new DaliSequence(TypePriority.Low, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 13, true); break;

                case "p301_tRepeat": sequence = new DaliSequence(TypePriority.Low, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 14, true); break;

                case "p301_tStuck": sequence = new DaliSequence(TypePriority.Low, controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 15, true); break;
            }


            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }


            return TypeQueryDataItemResult.Ok;
        }


        /// <summary>
        /// Stores the reply only when the manager sets StoreResultNow. It takes the first reply of
        /// the sequence, matching the single query ScanStep sent for that item. It always returns
        /// false.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (scanManager.StoreResultNow)
            {
                switch (scanManager.GetItemName())
                {
                    case "p301_tShort": p301_tShort.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0)); break;
                    case "p301_tShortMin": p301_tShortMin.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0)); break;

                    case "p301_tDouble": p301_tDouble.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0)); break;
                    case "p301_tDoubleMin": p301_tDoubleMin.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0)); break;

                    case "p301_tRepeat": p301_tRepeat.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0)); break;

                    case "p301_tStuck": p301_tStuck.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0)); break;
                }
            }
            return false;
        }
        //*********************************************************************
        //*********************************************************************
        // change handling

        public override bool PropertyChange(string parPropertyName, int parPropertyValue)
        {
            // Queues the change only for a property this object owns. AddReplaceProperty keeps at
            // most one pending value per property, so two quick edits to p301_tShort leave only
            // the later value.
            if (ExistProperty(parPropertyName, true))
            {
                if (changeItemContainer == null) changeItemContainer = new ChangeItemContainer();
                changeItemContainer.AddReplaceProperty(this, parPropertyName, parPropertyValue);
                SendChangeMessage(parPropertyName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hands the next queued change matching the given names to the ChangeManager, or null if
        /// nothing has been queued on this instance yet.
        /// </summary>
        public override ChangeItem MoveChangeItem(StringContainer parPropertyNames)
        {
            if (changeItemContainer != null)
            {
                return changeItemContainer.MoveChangeItem(parPropertyNames);
            }
            return null;
        }


        /// <summary>
        /// Builds one three-frame sequence per supported property. The first frame carries the new
        /// value. The next two frames repeat the same instance command, 0, 1, 2 or 3 for tShort,
        /// tDouble, tRepeat and tStuck. The int value is cast to byte, so for example 300 becomes
        /// 44. The Min items and the capability items have no case and return Nothing, sending
        /// nothing.
        /// </summary>
        public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
        {
            byte value;
            DaliSequence daliSequence = null;
            TypeChangeStepResult result = TypeChangeStepResult.Nothing;
            switch (parChangeManager.ActualChangeItem.PropertyId)
            {
                case "p301_tShort": daliSequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);
                    value = (byte)parChangeManager.ActualChangeItem.PropertyValue;
                    daliSequence.AddThreeByteCommand(193, 48, value);
                    // Sent twice in a row. When monitoring, GetDaliItem ignores a twice-flagged
                    // command until daliItem.twice is Yes.
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0);
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 0);
                    SendSequence(daliSequence);
                    return TypeChangeStepResult.SendCommand;


                case "p301_tDouble": daliSequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);
                    value = (byte)parChangeManager.ActualChangeItem.PropertyValue;
                    daliSequence.AddThreeByteCommand(193, 48, value);
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 1);
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 1);
                    SendSequence(daliSequence);
                    return TypeChangeStepResult.SendCommand;


                case "p301_tRepeat": daliSequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);
                    value = (byte)parChangeManager.ActualChangeItem.PropertyValue;
                    daliSequence.AddThreeByteCommand(193, 48, value);
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 2);
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 2);
                    SendSequence(daliSequence);
                    return TypeChangeStepResult.SendCommand;

                case "p301_tStuck": daliSequence = new DaliSequence(TypePriority.Low, parChangeManager.DlgDaliSequenceResult, true);
                    value = (byte)parChangeManager.ActualChangeItem.PropertyValue;
                    daliSequence.AddThreeByteCommand(193, 48, value);
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 3);
                    daliSequence.AddThreeByteCommand(controlInstance.controlDevice.HighByteEins, controlInstance.channel.Wert, 3);
                    SendSequence(daliSequence);
                    return TypeChangeStepResult.SendCommand;

            }
            return result;
        }


        /// <summary>
        /// Change sequences need no reply processing here, so it reports false for every sequence.
        /// </summary>
        public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
        {
            return false;
        }



        /// <summary>
        /// Returns false without sending if the instance, its device or the device's DaliPort is
        /// missing. Otherwise it returns the port's own result.
        /// </summary>
        public bool SendSequence(DaliSequence sequence)
        {
            if (controlInstance != null && controlInstance.controlDevice != null && controlInstance.controlDevice.DaliPort != null)
            {
                return controlInstance.controlDevice.DaliPort.SendSequence(sequence);
            }
            return false;
        }

        //**********************************************************************
        //for application
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlInstance == null || controlInstance.controlDevice == null) return;

            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:
                    // For commands that must arrive twice, only the confirmed repeat is applied,
                    // so a single stray frame does not change the stored value.
                    if (daliItem.IsTwice && daliItem.twice != TypeTwice.Yes) return;
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_00: p301_tShort.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert); break;
                        case TypeCmdNr.Cmd_IecII_01: p301_tDouble.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert); break;
                        case TypeCmdNr.Cmd_IecII_02: p301_tRepeat.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert); break;
                        case TypeCmdNr.Cmd_IecII_03: p301_tStuck.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlInstance.controlDevice.dtr.Wert); break;
                    }
                    break;

                case TypDaliItemGroup.Reply:
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_IecII_0A: p301_tShort.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply); break;
                        case TypeCmdNr.Cmd_IecII_0B: p301_tShortMin.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply); break;

                        case TypeCmdNr.Cmd_IecII_0C: p301_tDouble.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply); break;
                        case TypeCmdNr.Cmd_IecII_0D: p301_tDoubleMin.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply); break;

                        case TypeCmdNr.Cmd_IecII_0E: p301_tRepeat.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply); break;

                        case TypeCmdNr.Cmd_IecII_0F: p301_tStuck.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply); break;
                    }
                    break;
            }
        }
        //*********************************************************************
    }
}
