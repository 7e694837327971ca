/*
 * Detects whether a DALI control gear supports the memory bank 1 extension and reads its extended
 * version number, as a data-item element owned by a ControlGear. A scan manager drives it in
 * steps. ScanStep builds a command sequence from the current item name and the scan manager's
 * UserIndex sub-state, and SetScanStepResult stores the replies. UserIndex 0 means presence is
 * still unknown. A positive reply sets p251_Detected, adds the matching memory bank to the gear
 * through CheckMemoryBankConnection and moves to UserIndex 1, where the version number is queried.
 * GetDaliItem updates the same values passively from monitored bus traffic.
 */
using Common;
using DaliCommunication;
using System.Text;

namespace DaliControlGear
{
    public class ControlGear251 : ElementDataItems
    {
        /// <summary>
        /// Descriptor list built once by Init and shared by every instance. The constructor looks
        /// up each value's descriptor here by name, so the names in Init and in the constructor
        /// must match.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        public ValidBool p251_Detected ;
        public ValidByte p251_ExtendedVersionNumber;

        /// <summary>
        /// Owning gear, which supplies the short address, port and memory bank list used by the
        /// queries and by CheckMemoryBankConnection. GetDaliItem is the only member that checks it
        /// for null before use.
        /// </summary>
        public ControlGear controlGear;
        /// <summary>
        /// Address byte for a query to this gear: the short address shifted left with the lowest
        /// bit set, e.g. short address 5 gives (5 &lt;&lt; 1) + 1 = 11 (0x0B).
        /// </summary>
        public byte HighByteEins
        {
            get
            {
                return (byte)((controlGear.shortAddress.Wert << 1) + 0x01);
            }
        }

        /// <summary>
        /// Same shifted address with the lowest bit clear, e.g. short address 5 gives 10.
        /// </summary>
        public byte HighByte
        {
            get
            {
                return (byte)(controlGear.shortAddress.Wert << 1); 
            }
        }
        /// <summary>
        /// Looks up the owning gear's bus port by its port number. Returns null while the gear has
        /// no container or the container has no port container.
        /// </summary>
        public DaliPort DaliPort
        {
            get
            {
                if ((controlGear.controlGearContainer != null) && (controlGear.controlGearContainer.daliPortContainer != null))
                    return (DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
                return null;
            }
        }

        /// <summary>
        /// Builds the shared descriptor list on the first call and does nothing on later calls.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("p251_Detected", TypDataType.tDatenTyp_ValidBool));
                dataItemList.list.Add(new DataItemDiscriptor("p251_ExtendedVersionNumber", TypDataType.tDatenTyp_ValidBool));
            }
        }

        /// <summary>
        /// Creates both values, each bound to its shared descriptor and to this element, and
        /// registers them in dataItems, the collection ScanStep hands to CheckScanOnlyIfInvalid.
        /// </summary>
        public ControlGear251(ControlGear controlGear)
        {
            if (dataItemList == null)
                Init();

            this.controlGear = controlGear;

            xmlName = "ControlGear251";
            name = "Memory bank 1 extension"  ;
            // Valid data items
            p251_Detected = new ValidBool(dataItemList.GetDataItemByName("p251_Detected"), this);
            dataItems.Add(p251_Detected);

            p251_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p251_ExtendedVersionNumber"), this);
            dataItems.Add(p251_ExtendedVersionNumber);
        }

        /// <summary>
        /// Adds this element's descriptors only when deep lies in 1..deepMax, e.g. deep 0, or deep
        /// 3 with deepMax 2, adds nothing here. The base call runs at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    // With onlyDefault the entries are added one by one in this fixed order;
                    // otherwise the whole shared list is appended at once.
                    list.AddItem(dataItemList.GetDataItemByName("toString"));

                    list.AddItem(dataItemList.GetDataItemByName("p251_Detected"));

                    list.AddItem(dataItemList.GetDataItemByName("p251_ExtendedVersionNumber"));
                }
                else
                    list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("Memory bank 1 extension");

            return builder.ToString();
        }

        /// <summary>
        /// Feeds a value into the caller's range only for a request not flagged as a real change
        /// and only once detection holds a valid result. Unknown names are ignored.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
                return;
            if (!p251_Detected.Valid)
                return;

            switch (name)
            {
                case "p251_Detected":
                    valueRange.CaptureValidBool(this.p251_Detected);
                    break;
                case "p251_ExtendedVersionNumber":
                    valueRange.CaptureValidByte(this.p251_ExtendedVersionNumber);
                    break;
                default:
                    break;
            }
        }

        public void ResetGear()
        {
        }

        /// <summary>
        /// Returns Ok when the gear is on another port, may not communicate, or needs no scan.
        /// Otherwise, when a sequence was built, it hands it to the scan manager and returns Run;
        /// the replies come back through SetScanStepResult.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;

            if (controlGear.port.Wert != scanManager.Port)
                return TypeQueryDataItemResult.Ok;
            if (!controlGear.CommunicationAllowed())
                return TypeQueryDataItemResult.Ok;

            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
                return TypeQueryDataItemResult.Ok;

            string name;
            // Phase 0, presence unknown: both item names first need detection. A stored positive
            // result advances to phase 1 within this same call, and a stored negative one ends the
            // step with nothing to query.
            switch (scanManager.UserIndex)
            {
                case 0:
                    name = scanManager.GetItemName();
                    switch (name)
                    {
                        case "p251_Detected":
                        case "p251_ExtendedVersionNumber":
                            if (p251_Detected.Valid)
                            {
                                if (p251_Detected.Wert)
                                    scanManager.UserIndex = 1;
                                else
                                    return TypeQueryDataItemResult.Ok;
                            }
                            else
                            {
                                sequence = new DaliSequence(TypePriority.Priority4);
                                // Command 193 with 50 enables device type 50 for the next command.
                                // Command 255 addressed to this gear then queries its extended
                                // version number; SetScanStepResult treats a value of at least 1
                                // as detection.
                                sequence.AddTwoByteCommand(193, 50);
                                sequence.AddTwoByteCommand(HighByteEins, 255);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // Tested after phase 0 so that a switch to phase 1 made just above is handled in the
            // same call. p251_Detected needs no further query, leaves sequence null and ends with
            // Ok.
            switch (scanManager.UserIndex)
            {
                case 1:
                    name = scanManager.GetItemName();
                    switch (name)
                    {
                        case "p251_Detected":
                            break;
                        case "p251_ExtendedVersionNumber":
                            sequence = new DaliSequence(TypePriority.Priority4);
                            sequence.AddTwoByteCommand(193, 50);
                            // Same enable-and-query pair as detection; this time the reply is
                            // stored as p251_ExtendedVersionNumber.
                            sequence.AddTwoByteCommand(HighByteEins, 255, null);
                            break;
                        default:
                            break;
                    }
                    break;
            }

            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }

            return TypeQueryDataItemResult.Ok;
        }

        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // Phase 0 reads the reply at index 1, the query's position in the two-command
            // detection sequence.
            if (scanManager.UserIndex == 0)
            {
                switch (sequence.GetReplyType(1))
                {
                    case TypeReply.Value:
                        // Any value of 1 or more marks the gear as detected, e.g. reply 2 means
                        // detected and reply 0 means not detected. The memory bank with type id 1
                        // + BankOffset is created or removed to match.
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            this.p251_Detected.ValidWert = true;

                            int bankTypeId = 1 + ControlGear.BankOffset;
                            CheckMemoryBankConnection(bankTypeId, true);

                            scanManager.UserIndex = 1;
                            return true;
                        }
                        this.p251_Detected.ValidWert = false;

                        CheckMemoryBankConnection(1 + ControlGear.BankOffset, false);

                        return true;
                    // An invalid reply leaves detection unknown, so ScanStep sends the detection
                    // sequence again when next asked. Any other reply type is stored as not
                    // detected and removes the bank.
                    case TypeReply.Invalid:
                        this.p251_Detected.Clear();
                        return false;
                    default:
                        this.p251_Detected.ValidWert = false;

                        CheckMemoryBankConnection(1 + ControlGear.BankOffset, false);
                        return false;
                }
            }

            // In phase 1 the reply is stored only when the scan manager requests it and the
            // current item is the version number.
            if ((scanManager.StoreResultNow) && (scanManager.GetItemName() == "p251_ExtendedVersionNumber"))
            {
                p251_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
            }

            return false;
        }

        /// <summary>
        /// Keeps the gear's memory bank list in line with a presence flag. When present, a bank of
        /// that type id is created only if none exists yet, and added only if creation returns one.
        /// When absent, an existing bank is destroyed and a missing one is left alone.
        /// </summary>
        public void CheckMemoryBankConnection(int parBankId, bool parFlagExist)
        {
            MemoryBank_ControlGear memoryBank = controlGear.GetMemoryBankByBankTypeId(parBankId);
            if (parFlagExist)
            {
                if (memoryBank == null)
                {
                    memoryBank = MemoryBank_ControlGear_PmdCenter.MakePmdMemoryBank(parBankId, 0, controlGear);
                    if (memoryBank != null)
                        controlGear.Add(memoryBank);
                }
            }
            else
            {
                if (memoryBank != null)
                    memoryBank.Destroy();
            }
        }

        /// <summary>
        /// Updates values from monitored bus traffic instead of from a scan.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlGear == null)
                return;

            // Missing or invalid replies are checked only for a gear already known to support the
            // extension.
            if (p251_Detected.Valid && p251_Detected.Wert)
                controlGear.CheckInvalidMissingReply(daliItem);

            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:
                    // A command whose twice flag is anything but No returns early. Otherwise
                    // commands change nothing here.
                    if (daliItem.IsTwice)
                    {
                        if (daliItem.twice != DaliCommunication.TypeTwice.No)
                        {
                            return;
                        }
                    }
                    break;
                case TypDaliItemGroup.Reply:
                    // Any successful reply recorded against command 255 becomes the extended
                    // version number.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {
                            case TypeCmdNr.Cmd_255:
                                this.p251_ExtendedVersionNumber.ValidWert = daliItem.reply;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
            }
        }

        public void ResetCommand(DaliItem daliItem)
        {
        }
    }
}
