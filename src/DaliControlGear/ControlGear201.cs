/*
 * Models the fluorescent-lamp extension of a control gear: whether the gear answers as this kind
 * and its extended version number. A shared, lazily built descriptor list backs the two data items
 * each instance creates and registers in dataItems. A scan manager drives the query: ScanStep
 * builds and sends a two-command sequence, and SetScanStepResult reads the reply to the second
 * command. GetDaliItem updates the version number from monitored Cmd_255 replies, and
 * CaptureValueRange reports values only once detection is known true.
 */
using Common;
using DaliCommunication;
using System.Text;

namespace DaliControlGear
{
    public class ControlGear201 : ElementDataItems
    {
        /// <summary>
        /// Built once by Init and shared by every instance; the constructor looks up both
        /// descriptors here by name.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidBool p201_Detected;

        public ValidByte p201_ExtendedVersionNumber;

        public ControlGear controlGear;

        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("p201_Detected", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p201_ExtendedVersionNumber", 75));
            }
        }

        public ControlGear201(ControlGear controlGear)
        {
            if (dataItemList == null)
            {
                Init();
            }
            this.controlGear = controlGear;
            xmlName = "ControlGear201";
            name = "Fluorescent lamps";
            p201_Detected = new ValidBool(dataItemList.GetDataItemByName("p201_Detected"), this);
            dataItems.Add(p201_Detected);
            p201_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p201_ExtendedVersionNumber"), this);
            dataItems.Add(p201_ExtendedVersionNumber);
        }

        /// <summary>
        /// Shifts the owning gear's short address left and sets bit 0, e.g. address 5 gives 10|1 =
        /// 11; the byte cast drops bits above 7, so values above 127 lose their top bit.
        /// </summary>
        public byte HighByteEins => (byte)((controlGear.shortAddress.Wert << 1) | 1);

        /// <summary>
        /// Same shift with bit 0 clear, e.g. address 5 gives 10.
        /// </summary>
        public byte HighByte => (byte)(controlGear.shortAddress.Wert << 1);

        public DaliPort DaliPort
        {
            get
            {
                // Returns null when the gear is not placed in a container chain, so callers must
                // handle a missing port.
                if (controlGear.controlGearContainer != null && controlGear.controlGearContainer.daliPortContainer != null)
                {
                    return (DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
                }
                return null;
            }
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Items are added only for depths 1 through deepMax; the base call below runs at every
            // depth.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p201_Detected"));
                    list.AddItem(dataItemList.GetDataItemByName("p201_ExtendedVersionNumber"));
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
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("Fluorescent...");
            return stringBuilder.ToString();
        }

        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            // Nothing is captured for real-value changes, nor while detection is unknown or false,
            // so a gear not of this kind contributes no range.
            if (parRealChanged)
            {
                return;
            }
            if (!p201_Detected.Valid)
            {
                return;
            }
            if (!p201_Detected.Wert)
            {
                return;
            }
            if (!(name == "p201_Detected"))
            {
                if (!(name == "p201_ExtendedVersionNumber"))
                {
                    return;
                }
            }
            else
            {
                valueRange.CaptureValidBool(p201_Detected);
                return;
            }
            valueRange.CaptureValidByte(p201_ExtendedVersionNumber);
        }

        public void ResetGear()
        {
        }
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence daliSequence = null;
            // Gear on another port, gear that may not communicate, or items already valid with
            // scan-only-if-invalid set: the step finishes with Ok and sends nothing.
            if (controlGear.port.Wert != scanManager.Port)
            {
                return TypeQueryDataItemResult.Ok;
            }
            if (!controlGear.CommunicationAllowed())
            {
                return TypeQueryDataItemResult.Ok;
            }
            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
            {
                return TypeQueryDataItemResult.Ok;
            }
            // UserIndex 0 means detection is not yet settled for this gear. A known true moves to
            // stage 1 in this same call, a known false ends the step, and unknown sends the query.
            if (scanManager.UserIndex == 0)
            {
                string itemName = scanManager.GetItemName();
                if (itemName == "p201_Detected" || itemName == "p201_ExtendedVersionNumber")
                {
                    if (p201_Detected.Valid)
                    {
                        if (p201_Detected.Wert)
                        {
                            scanManager.UserIndex = 1;
                        }
                        else
                        {
                            return TypeQueryDataItemResult.Ok;
                        }
                    }
                    else
                    {
                        daliSequence = new DaliSequence(TypePriority.Priority4);
                        daliSequence.AddTwoByteCommand(193, 0);
                        // The second command carries byte 255, the same number as the Cmd_255
                        // replies GetDaliItem stores as the version, so detection and the version
                        // share one query.
                        daliSequence.AddTwoByteCommand(HighByteEins, 255);
                    }
                }
            }
            // Stage 1 queries only for the version item; for p201_Detected it sends nothing and
            // returns Ok.
            if (scanManager.UserIndex == 1)
            {
                string itemName = scanManager.GetItemName();
                if (itemName != "p201_Detected")
                {
                    if (itemName == "p201_ExtendedVersionNumber")
                    {
                        daliSequence = new DaliSequence(TypePriority.Priority4);
                        daliSequence.AddTwoByteCommand(193, 0);
                        daliSequence.AddTwoByteCommand(HighByteEins, 255);
                    }
                }
            }
            if (daliSequence != null)
            {
                scanManager.SendSequence(daliSequence);
                return TypeQueryDataItemResult.Run;
            }
            return TypeQueryDataItemResult.Ok;
        }
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // In stage 0 the reply to the second command (index 1) decides detection: a value of 1
            // or more marks it true and advances to stage 1, a value of 0 marks it false.
            if (scanManager.UserIndex == 0)
            {
                switch (sequence.GetReplyType(1))
                {
                    case TypeReply.Value:
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            p201_Detected.ValidWert = true;
                            scanManager.UserIndex = 1;
                            return true;
                        }
                        p201_Detected.ValidWert = false;
                        return true;
                    case TypeReply.Invalid:
                        // An invalid reply leaves detection unknown so a later scan asks again;
                        // any other reply type counts as not detected.
                        p201_Detected.Clear();
                        return false;
                    default:
                        p201_Detected.ValidWert = false;
                        return false;
                }
            }
            // In stage 1 the reply is stored only when the manager says to store now and the
            // current item is the version number.
            if (scanManager.StoreResultNow && scanManager.GetItemName() == "p201_ExtendedVersionNumber")
            {
                p201_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
            }
            return false;
        }

        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlGear == null)
            {
                return;
            }
            // Missing-reply checks run only for gear known to be of this kind.
            if (p201_Detected.Valid && p201_Detected.Wert)
            {
                controlGear.CheckInvalidMissingReply(daliItem);
            }
            if (daliItem.group != TypDaliItemGroup.Reply)
            {
                return;
            }
            if (daliItem.cmdNr == TypeCmdNr.Cmd_255)
            {
                // Every Cmd_255 reply is logged with its times, and a reply that exists and is OK
                // then sets the value directly.
                p201_ExtendedVersionNumber.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
            }
            if (daliItem.ReplyExistOk && daliItem.cmdNr == TypeCmdNr.Cmd_255)
            {
                p201_ExtendedVersionNumber.ValidWert = daliItem.reply;
            }
        }

        public void ResetCommand(DaliItem daliItem)
        {
        }
    }
}
