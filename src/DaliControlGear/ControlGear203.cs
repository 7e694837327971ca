/*
 * Holds the discharge-lamp data of one DALI control gear as validity-flagged items and fills them
 * from two sources: active scanning and observed bus traffic. During a scan, ScanStep first sends
 * a detection probe while the scan manager's UserIndex is 0, and SetScanStepResult records the
 * answer and moves UserIndex to 1. After that, ScanStep builds one addressed query sequence per
 * item name, and SetScanStepResult stores the replies. GetDaliItem updates the same items from
 * monitored commands and replies, logging changes, while a static descriptor list built once by
 * Init names the items for all instances and the owning ControlGear supplies the short address and
 * port.
 */
using Common;
using DaliCommunication;
using System.Text;

namespace DaliControlGear
{
    public class ControlGear203 : ElementDataItems
    {
        /// <summary>
        /// Owning gear; its shortAddress forms the first byte of each query, and its port decides
        /// which scan manager may query this instance.
        /// </summary>
        public ControlGear controlGear;

        /// <summary>
        /// Shared by all instances and built once; the constructor looks its descriptors up by
        /// name, so a new item name has to be added in Init as well.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Result of the detection probe; while it is invalid or false, ScanStep sends no item
        /// queries and CaptureValueRange records nothing.
        /// </summary>
        public ValidBool p203_Detected;
        public ValidByte p203_HidStatus;
        public ValidByte p203_ActualHidFailure;
        public ValidByte p203_StoredHidFailure;
        public ValidByte p203_ResetStoredHidFailure;

        public ValidByte p203_HidFeatures;
        /// <summary>
        /// Built from two replies, the 242 query giving the high byte and the 243 query the low
        /// byte, both when scanning and in GetDaliItem.
        /// </summary>
        public ValidUInt16  p203_ThermalOverloadTime;
        public ValidByte p203_ThermalOverloadTimeHB;
        public ValidByte p203_ThermalOverloadTimeLB;

        public ValidByte p203_ThermalLoad;
        public ValidByte p203_StartIdentification;
        public ValidByte p203_ExtendedVersionNumber;

        /// <summary>
        /// Short address shifted left one bit with the lowest bit set, used as the first byte of
        /// every query here; short address 5 gives (5 &lt;&lt; 1) | 1 = 11, and the byte cast drops
        /// any bits above eight.
        /// </summary>
        public byte HighByteEins { get { return (byte)((controlGear.shortAddress.Wert << 1) | 1); } }

        /// <summary>
        /// Same shift with the lowest bit left clear, so short address 5 gives 10.
        /// </summary>
        public byte HighByte { get { return (byte)(controlGear.shortAddress.Wert << 1); } }

        /// <summary>
        /// Builds the shared descriptor list only on the first call; later calls leave it as it is,
        /// so every instance sees the same descriptors.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("p203_Detected", TypeDetails.Default));
                dataItemList.list.Add(new DataItemDiscriptor("p203_HidStatus", TypeDetails.Default));
                dataItemList.list.Add(new DataItemDiscriptor("p203_ActualHidFailure", TypeDetails.Default));
                dataItemList.list.Add(new DataItemDiscriptor("p203_StoredHidFailure", TypeDetails.Default));
                dataItemList.list.Add(new DataItemDiscriptor("p203_ResetStoredHidFailure", TypeDetails.Default));

                dataItemList.list.Add(new DataItemDiscriptor("p203_HidFeatures", TypeDetails.Default));
                dataItemList.list.Add(new DataItemDiscriptor("p203_ThermalOverloadTime", TypeDetails.Default));
                dataItemList.list.Add(new DataItemDiscriptor("p203_ThermalLoad", TypeDetails.Default));

                dataItemList.list.Add(new DataItemDiscriptor("p203_StartIdentification", TypeDetails.Default));
                dataItemList.list.Add(new DataItemDiscriptor("p203_ExtendedVersionNumber", TypeDetails.Default));
            }
        }
              
        public ControlGear203(ControlGear controlGear)
        {
            // Init runs here if nothing has built the shared list yet, because the lookups below
            // need it.
            if (dataItemList == null) Init();

            this.controlGear = controlGear;

            xmlName = "ControlGear203";
            name = "Discharge lamps";

            // Each item is created from its shared descriptor and added to dataItems, the
            // collection ScanStep hands to CheckScanOnlyIfInvalid.
            p203_Detected = new ValidBool(dataItemList.GetDataItemByName("p203_Detected"), this);
            dataItems.Add(p203_Detected);
            p203_HidStatus = new ValidByte(dataItemList.GetDataItemByName("p203_HidStatus"), this);
            dataItems.Add(p203_HidStatus);
            p203_ActualHidFailure = new ValidByte(dataItemList.GetDataItemByName("p203_ActualHidFailure"), this);
            dataItems.Add(p203_ActualHidFailure);
            p203_StoredHidFailure = new ValidByte(dataItemList.GetDataItemByName("p203_StoredHidFailure"), this);
            dataItems.Add(p203_StoredHidFailure);
            p203_ResetStoredHidFailure = new ValidByte(dataItemList.GetDataItemByName("p203_ResetStoredHidFailure"), this);
            dataItems.Add(p203_ResetStoredHidFailure);

            p203_HidFeatures = new ValidByte(dataItemList.GetDataItemByName("p203_HidFeatures"), this);
            dataItems.Add(p203_HidFeatures);
            p203_ThermalOverloadTime = new ValidUInt16(dataItemList.GetDataItemByName("p203_ThermalOverloadTime"), this);
            dataItems.Add(p203_ThermalOverloadTime);

            p203_ThermalLoad = new ValidByte(dataItemList.GetDataItemByName("p203_ThermalLoad"), this);
            dataItems.Add(p203_ThermalLoad);
            p203_StartIdentification = new ValidByte(dataItemList.GetDataItemByName("p203_StartIdentification"), this);
            dataItems.Add(p203_StartIdentification);
            p203_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p203_ExtendedVersionNumber"), this);
            dataItems.Add(p203_ExtendedVersionNumber);
        }

        /// <summary>
        /// Looks up the port element by this gear's port number; returns null when the gear has no
        /// container or the container has no port container.
        /// </summary>
        public DaliCommunication.DaliPort DaliPort
        {
            get
            {
                if ((controlGear.controlGearContainer != null) && (controlGear.controlGearContainer.daliPortContainer != null))
                    return (DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
                return null;
            }
        }

        /// <summary>
        /// Adds descriptors only when deep lies between 1 and deepMax; the default set leaves out
        /// the reset and identification items, while the full set adds the whole shared list. The
        /// base call runs at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p203_Detected"));
                    list.AddItem(dataItemList.GetDataItemByName("p203_HidStatus"));
                    list.AddItem(dataItemList.GetDataItemByName("p203_ActualHidFailure"));
                    list.AddItem(dataItemList.GetDataItemByName("p203_StoredHidFailure"));

                    list.AddItem(dataItemList.GetDataItemByName("p203_HidFeatures"));
                    list.AddItem(dataItemList.GetDataItemByName("p203_ThermalOverloadTime"));
                    list.AddItem(dataItemList.GetDataItemByName("p203_ThermalLoad"));

                    list.AddItem(dataItemList.GetDataItemByName("p203_ExtendedVersionNumber"));
                }
                else
                    list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// Returns a fixed label rather than any item values.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Discharge lamps...");

            return sb.ToString();
        }

        /// <summary>
        /// Captures nothing when parRealChanged is set or the gear is not confirmed as detected;
        /// otherwise the item matching name goes to the value range, and an unknown name does
        /// nothing.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
                return;

            if (p203_Detected.Valid == false)
                return;
            if (p203_Detected.Wert == false)
                return;

            switch (name)
            {
                case "p203_Detected": valueRange.CaptureValidBool(p203_Detected); return;
                case "p203_HidStatus": valueRange.CaptureValidByte(p203_HidStatus); return;
                case "p203_ActualHidFailure": valueRange.CaptureValidByte(p203_ActualHidFailure); return;
                case "p203_StoredHidFailure": valueRange.CaptureValidByte(p203_StoredHidFailure); return;

                case "p203_HidFeatures": valueRange.CaptureValidByte(p203_HidFeatures); return;
                case "p203_ThermalOverloadTime": valueRange.CaptureValidUInt16(p203_ThermalOverloadTime); return;

                case "p203_ThermalLoad": valueRange.CaptureValidByte(p203_ThermalLoad); return;
                // The identification item is recognised, but no value is captured for it.
                case "p203_StartIdentification":  return;
                case "p203_ExtendedVersionNumber": valueRange.CaptureValidByte(p203_ExtendedVersionNumber); return;
            }
        }

        /// <summary>
        /// Sets the status byte to 0 only while the detection flag holds true.
        /// </summary>
        public void ResetGear()
        {
            if (p203_Detected.Wert)
            {
                p203_HidStatus.ValidWert = 0;
            }
        }

        /// <summary>
        /// True for the ten item names that the detection stage applies to; for any other name
        /// ScanStep skips detection in that step.
        /// </summary>
        static bool IsScanItemName(string itemName)
        {
            switch (itemName)
            {
                case "p203_Detected":
                case "p203_HidStatus":
                case "p203_ActualHidFailure":
                case "p203_StoredHidFailure":
                case "p203_ResetStoredHidFailure":
                case "p203_HidFeatures":
                case "p203_ThermalOverloadTime":
                case "p203_ThermalLoad":
                case "p203_StartIdentification":
                case "p203_ExtendedVersionNumber":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns Run after handing a sequence to the scan manager, and Ok when there is nothing
        /// to send: wrong port, communication not allowed, CheckScanOnlyIfInvalid returning true,
        /// gear known to be absent, or an item without a query.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;

            if (controlGear.port.Wert != scanManager.Port) return TypeQueryDataItemResult.Ok;
            if (!controlGear.CommunicationAllowed()) return TypeQueryDataItemResult.Ok;
            if (this.CheckScanOnlyIfInvalid(scanManager, dataItems)) return TypeQueryDataItemResult.Ok;

            // Stage 0 is detection. An unknown result sends the probe, a known positive result
            // moves to stage 1 within this same call, and a known negative result ends the step
            // for this gear.
            if ((scanManager.UserIndex == 0) && IsScanItemName(scanManager.GetItemName()))
            {
                if (p203_Detected.Valid == false)
                {
                    // The (193, 2) pair comes before every addressed query in this method, so the
                    // query sent with HighByteEins sits at index 1, where SetScanStepResult reads
                    // its reply.
                    sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                    sequence.AddTwoByteCommand(193, 2);
                    sequence.AddTwoByteCommand(HighByteEins, 0xff);
                }
                else
                {
                    if (p203_Detected.Wert)
                        scanManager.UserIndex = 1;
                    else
                        return TypeQueryDataItemResult.Ok;
                }

            }

            // Stage 1 builds one sequence per item name; for p203_Detected nothing is sent,
            // because detection already ran in stage 0.
            if (scanManager.UserIndex == 1)
            {
                switch (scanManager.GetItemName())
                {
                    case "p203_Detected":
                        break;
                    // Sends 224 twice; SetScanStepResult stores no reply for this item, and
                    // GetDaliItem treats a twice-sent 224 command as clearing the stored failure.
                    case "p203_ResetStoredHidFailure":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 224);
                        sequence.AddTwoByteCommand(HighByteEins, 224);
                        break;

                    // Sends 240; SetScanStepResult has no case for this item, so no reply is
                    // stored.
                    case "p203_StartIdentification":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 240);
                        break;

                    case "p203_ThermalLoad":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 241);
                        break;
                    case "p203_ThermalOverloadTime":
                        // Two queries in one sequence, each after its own (193, 2) pair: 242 lands
                        // at index 1 and 243 at index 3, which is why SetScanStepResult reads
                        // replies 1 and 3.
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 242);
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 243);
                        break;

                    case "p203_HidFeatures":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 250);
                        break;

                    case "p203_ActualHidFailure":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 251);
                        break;

                    case "p203_StoredHidFailure":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 252);
                        break;

                    case "p203_HidStatus":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 253);
                        break;

                    case "p203_ExtendedVersionNumber":
                        sequence = new DaliSequence(TypePriority.Priority4);        // P203=1                          
                        sequence.AddTwoByteCommand(193, 2);
                        sequence.AddTwoByteCommand(HighByteEins, 255);
                        break;

                }
            }

            // A null sequence means this step had nothing to query, for example an item name with
            // no case above.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }

            return TypeQueryDataItemResult.Ok;
        }


        /// <summary>
        /// In stage 0 it interprets the detection reply; in stage 1 it stores item replies only
        /// when the scan manager sets StoreResultNow. It returns true only after a Value reply in
        /// stage 0.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (scanManager.UserIndex == 0)
            {
                switch (sequence.GetReplyType(1))
                {
                    case TypeReply.Value:
                        {
                            // Any reply value of 1 or more counts as detected, so 0 gives false
                            // and 7 gives true; detection also sets UserIndex to 1 so the next
                            // ScanStep sends item queries.
                            if (sequence.GetReplyValue(1) >= 1)
                            {
                                p203_Detected.ValidWert = true;
                                scanManager.UserIndex = 1;
                                return true;
                            }
                        }
                        p203_Detected.ValidWert = false;
                        return true;

                    // An invalid reply leaves detection unknown, so ScanStep sends the probe again
                    // later; any other reply type is taken as not detected.
                    case TypeReply.Invalid:
                        p203_Detected.Clear();
                        return false;
                    default:
                        p203_Detected.ValidWert = false;
                        return false;
                }
            }

            if (scanManager.StoreResultNow)
            {
                // Items without a case here, namely detection, reset and identification, store
                // nothing from the reply.
                switch (scanManager.GetItemName())
                {
                    case "p203_HidStatus":
                        p203_HidStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

                    case "p203_ActualHidFailure":
                        p203_ActualHidFailure.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

                    case "p203_StoredHidFailure":
                        p203_StoredHidFailure.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

                    case "p203_HidFeatures":
                        p203_HidFeatures.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;


                    case "p203_ThermalOverloadTime":
                        // The high byte comes from the reply at index 1 and the low byte from
                        // index 3, in the same high-then-low order GetDaliItem uses.
                        p203_ThermalOverloadTime.ClearSetReplayHigh(sequence.GetReplyType(1), sequence.GetReplyValue(1),false);
                        p203_ThermalOverloadTime.SetReplayLow(sequence.GetReplyType(3), sequence.GetReplyValue(3));

                        break;

                        case "p203_ThermalLoad":
                        p203_ThermalLoad.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;


                    case "p203_ExtendedVersionNumber":
                        p203_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

                }
            }
            return false;
        }



        /// <summary>
        /// Updates items from one monitored bus item: a command can clear the stored failure, and
        /// replies are matched by command number to the item they answer.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlGear == null)
                return;

            // Reply checking through the owning gear runs only once this gear is known to be
            // detected.
            if (this.p203_Detected.Valid && this.p203_Detected.Wert)
            {
                controlGear.CheckInvalidMissingReply(daliItem);

            }


            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:

                    // A command that must be sent twice is acted on only when it was actually sent
                    // twice, so a single 224 leaves the stored failure unchanged.
                    if (daliItem.IsTwice)
                    {
                        if (daliItem.twice != TypeTwice.Yes)
                            break;
                    }
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_224:
                            {

                                this.p203_StoredHidFailure.ValidWert = 0;
                            }
                            break;
                    }
                    break;

                case TypDaliItemGroup.Reply:

                    // First pass records each reply with its timestamps in the item's change log;
                    // a 255 reply is not logged here.
                    switch (daliItem.cmdNr)
                    {

                        case TypeCmdNr.Cmd_241:
                            p203_ThermalLoad.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;


                        case TypeCmdNr.Cmd_242:
                            p203_ThermalOverloadTime.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_243:
                            p203_ThermalOverloadTime.SetReplayLow(daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_250:
                            p203_HidFeatures.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_251:
                            p203_ActualHidFailure.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                         case TypeCmdNr.Cmd_252:
                        p203_StoredHidFailure.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                        break;

                        case TypeCmdNr.Cmd_253:
                            p203_HidStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                    }

                    // Second pass, only for replies that exist and are OK, writes the reply as the
                    // item value; 255 updates the extended version number only here.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {
                            case TypeCmdNr.Cmd_241:
                                p203_ThermalLoad.ValidWert = daliItem.reply;
                                break;


                            // The 242 and 243 replies build the overload time in two steps, high
                            // byte first, as in the scan.
                            case TypeCmdNr.Cmd_242:
                                p203_ThermalOverloadTime.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, false);
                                break;

                            case TypeCmdNr.Cmd_243:
                                p203_ThermalOverloadTime.SetReplayLow(daliItem.ReplyType, daliItem.reply);
                                break;

                            case TypeCmdNr.Cmd_250:
                                p203_HidFeatures.ValidWert = daliItem.reply;
                                break;

                            case TypeCmdNr.Cmd_251:
                                p203_ActualHidFailure.ValidWert = daliItem.reply;
                                break;

                            case TypeCmdNr.Cmd_252:
                                p203_StoredHidFailure.ValidWert = daliItem.reply;
                                break;

                            case TypeCmdNr.Cmd_253:
                                p203_HidStatus.ValidWert = daliItem.reply;
                                break;

                            case TypeCmdNr.Cmd_255:
                                p203_ExtendedVersionNumber.ValidWert = daliItem.reply;
                                break;

                            default:
                                break;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets the status byte to 0 whatever the item or detection state, unlike ResetGear.
        /// </summary>
        public void ResetCommand(DaliItem daliItem)
        {
            p203_HidStatus.ValidWert = 0;
        }
    }
}
