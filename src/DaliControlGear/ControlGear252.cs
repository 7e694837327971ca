/*
 * Detects whether a DALI control gear supports energy reporting, reads its extended version number
 * and checks whether memory banks 203 and 204 answer, as a data-item element owned by a
 * ControlGear. A scan manager calls ScanStep to build a command sequence for the current item name
 * and UserIndex sub-state, then calls SetScanStepResult to store the replies. While UserIndex is
 * 0, only the detection query is sent. A positive reply sets p252_Detected, creates memory bank
 * 202 (plus BankOffset) and moves to UserIndex 1, where the version number and the two bank probes
 * run. Each probe result creates or destroys its memory bank through CheckMemoryBankConnection,
 * and UpdateMemoryBank reapplies the stored flags.
 */
using Common;
using DaliCommunication;
using System.Text;

namespace DaliControlGear
{
    public class ControlGear252 : ElementDataItems
    {
        /// <summary>
        /// Descriptor list built once by Init and shared by all instances. The constructor fetches
        /// each value's descriptor by name, so the four names must stay identical in both places.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        public ValidBool p252_Detected;
        public ValidByte p252_ExtendedVersionNumber;
        /// <summary>
        /// True when reading memory bank 203 at address 0 drew any reply. Controls whether bank 203
        /// + BankOffset exists on the gear.
        /// </summary>
        public ValidBool p252_Bank203Exist;
        /// <summary>
        /// Same as the bank 203 flag, for memory bank 204.
        /// </summary>
        public ValidBool p252_Bank204Exist;

        /// <summary>
        /// Owning gear, which supplies the short address, port and memory bank list. Only
        /// GetDaliItem checks it for null.
        /// </summary>
        public ControlGear controlGear;
        /// <summary>
        /// Query address byte: the short address shifted left with the lowest bit set, e.g. short
        /// address 7 gives (7 &lt;&lt; 1) + 1 = 15.
        /// </summary>
        public byte HighByteEins
        {
            get
            {
                return (byte)((controlGear.shortAddress.Wert << 1) + 0x01);
            }
        }

        /// <summary>
        /// Shifted short address with the lowest bit clear, e.g. short address 7 gives 14.
        /// </summary>
        public byte HighByte
        {
            get
            {
                return (byte)(controlGear.shortAddress.Wert << 1);
            }
        }
        /// <summary>
        /// Port element for this gear's port number, or null while the gear has no container or the
        /// container lacks a port container.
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
        /// Fills the shared descriptor list on the first call only. Later calls see a non-null list
        /// and return at once.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("p252_Detected", TypDataType.tDatenTyp_ValidBool));
                dataItemList.list.Add(new DataItemDiscriptor("p252_ExtendedVersionNumber", TypDataType.tDatenTyp_ValidBool));
                dataItemList.list.Add(new DataItemDiscriptor("p252_Bank203Exist", TypDataType.tDatenTyp_ValidBool));
                dataItemList.list.Add(new DataItemDiscriptor("p252_Bank204Exist", TypDataType.tDatenTyp_ValidBool));
            }
        }

        /// <summary>
        /// Creates the four values against their shared descriptors and adds them to dataItems,
        /// which ScanStep passes to CheckScanOnlyIfInvalid.
        /// </summary>
        public ControlGear252(ControlGear controlGear)
        {
            if (dataItemList == null)
                Init();

            this.controlGear = controlGear;

            xmlName = "ControlGear252";
            name = "Energy reporting";
            // Valid data items
            p252_Detected = new ValidBool(dataItemList.GetDataItemByName("p252_Detected"), this);
            dataItems.Add(p252_Detected);

            p252_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p252_ExtendedVersionNumber"), this);
            dataItems.Add(p252_ExtendedVersionNumber);

            p252_Bank203Exist = new ValidBool(dataItemList.GetDataItemByName("p252_Bank203Exist"), this);
            dataItems.Add(p252_Bank203Exist);

            p252_Bank204Exist = new ValidBool(dataItemList.GetDataItemByName("p252_Bank204Exist"), this);
            dataItems.Add(p252_Bank204Exist);
        }

        /// <summary>
        /// Contributes descriptors only for deep from 1 up to deepMax, e.g. deep 2 with deepMax 1
        /// adds none here. The base class is called regardless.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                // The default selection lists each entry explicitly in a fixed order; the full
                // selection appends the whole shared list.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));

                    list.AddItem(dataItemList.GetDataItemByName("p252_Detected"));

                    list.AddItem(dataItemList.GetDataItemByName("p252_ExtendedVersionNumber"));

                    list.AddItem(dataItemList.GetDataItemByName("p252_Bank203Exist"));

                    list.AddItem(dataItemList.GetDataItemByName("p252_Bank204Exist"));
                }
                else
                    list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("PMD Energy reporting");

            return builder.ToString();
        }

        /// <summary>
        /// Skips requests flagged as a real change and every request until detection is valid. Then
        /// it captures the named value, and unknown names do nothing.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
                return;
            if (!p252_Detected.Valid)
                return;

            switch (name)
            {
                case "p252_Detected":
                    valueRange.CaptureValidBool(this.p252_Detected);
                    break;
                case "p252_ExtendedVersionNumber":
                    valueRange.CaptureValidByte(this.p252_ExtendedVersionNumber);
                    break;
                case "p252_Bank203Exist":
                    valueRange.CaptureValidBool(this.p252_Bank203Exist);
                    break;
                case "p252_Bank204Exist":
                    valueRange.CaptureValidBool(this.p252_Bank204Exist);
                    break;
                default:
                    break;
            }
        }

        public void ResetGear()
        {
        }

        /// <summary>
        /// Gate checks come first: a foreign port, a gear that may not communicate or a positive
        /// CheckScanOnlyIfInvalid returns Ok with no bus traffic. Run is returned only when a
        /// sequence was handed to the scan manager.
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
            // Phase 0: none of the four items can be read before detection. A stored positive
            // result moves to phase 1 in this same call, and a stored negative one stops with Ok.
            switch (scanManager.UserIndex)
            {
                case 0:
                    name = scanManager.GetItemName();
                    switch (name)
                    {
                        case "p252_Detected":
                        case "p252_ExtendedVersionNumber":
                        case "p252_Bank203Exist":
                        case "p252_Bank204Exist":
                            // Detection uses command 193 with 51 to enable device type 51,
                            // followed by query 255 addressed to this gear. Its reply lands at
                            // index 1.
                            if (p252_Detected.Valid)
                            {
                                if (p252_Detected.Wert)
                                    scanManager.UserIndex = 1;
                                else
                                    return TypeQueryDataItemResult.Ok;
                            }
                            else
                            {
                                sequence = new DaliSequence(TypePriority.Priority4);
                                sequence.AddTwoByteCommand(193, 51);
                                sequence.AddTwoByteCommand(HighByteEins, 255);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // Evaluated after phase 0 so that a phase change made above is served immediately.
            // p252_Detected itself needs no query in phase 1 and ends with Ok.
            switch (scanManager.UserIndex)
            {
                case 1:
                    name = scanManager.GetItemName();
                    switch (name)
                    {
                        case "p252_Detected":
                            break;
                        case "p252_ExtendedVersionNumber":
                            sequence = new DaliSequence(TypePriority.Priority4);
                            sequence.AddTwoByteCommand(193, 51);
                            sequence.AddTwoByteCommand(HighByteEins, 255, null);
                            break;
                        case "p252_Bank203Exist":
                            // Bank probe: 195 with 203 selects the memory bank, 163 with 0 sets
                            // the location to address 0, and 197 addressed to this gear reads it.
                            // The read reply sits at index 2.
                            sequence = new DaliSequence(TypePriority.Priority4);
                            sequence.AddTwoByteCommand(195, 203);// command for select Memory bank
                            sequence.AddTwoByteCommand(163, 0);              // command for write memory address
                            sequence.AddTwoByteCommand(HighByteEins, 197);               // command for read reply
                            break;
                        case "p252_Bank204Exist":
                            sequence = new DaliSequence(TypePriority.Priority4);
                            sequence.AddTwoByteCommand(195, 204);// command for select Memory bank
                            sequence.AddTwoByteCommand(163, 0);              // command for write memory address
                            sequence.AddTwoByteCommand(HighByteEins, 197);               // command for read reply
                            break;
                        default:
                            break;
                    }
                    break;
            }


            // Only the phase 1 names other than p252_Detected, or an undetected gear in phase 0,
            // reach here with a sequence.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }

            return TypeQueryDataItemResult.Ok;
        }

        /// <summary>
        /// Phase 0 evaluates the detection reply. Later phases store results only when the scan
        /// manager sets StoreResultNow.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (scanManager.UserIndex == 0)
            {
                switch (sequence.GetReplyType(1))
                {
                    case TypeReply.Value:
                        // A value of 1 or more means detected, e.g. reply 1 means detected and
                        // reply 0 means not detected. Bank 202 + BankOffset is created or removed
                        // accordingly, and only the positive case switches to phase 1.
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            this.p252_Detected.ValidWert = true;

                            int bankTypeId = 202 + ControlGear.BankOffset;
                            CheckMemoryBankConnection(bankTypeId, true);

                            scanManager.UserIndex = 1;
                            return true;
                        }
                        this.p252_Detected.ValidWert = false;

                        CheckMemoryBankConnection(202 + ControlGear.BankOffset, false);

                        return true;
                    // An invalid reply clears detection so that it is asked again. Any other
                    // non-value reply counts as not detected and removes bank 202.
                    case TypeReply.Invalid:
                        this.p252_Detected.Clear();
                        return false;
                    default:
                        this.p252_Detected.ValidWert = false;

                        CheckMemoryBankConnection(202 + ControlGear.BankOffset, false);
                        return false;
                }
            }

            // Each phase 1 item reads its own reply slot: index 1 for the version query and index
            // 2 for the bank read.
            if (scanManager.StoreResultNow)
            {
                switch (scanManager.GetItemName())
                {
                    case "p252_ExtendedVersionNumber":
                        p252_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p252_Bank203Exist":
                        // A value or an invalid reply both show that something answered the read,
                        // so both mark bank 203 present and create it. Any other reply type, such
                        // as no reply, marks it absent and destroys an existing bank.
                        if ((sequence.GetReplyType(2) == TypeReply.Value) || (sequence.GetReplyType(2) == TypeReply.Invalid))
                        {
                            this.p252_Bank203Exist.ValidWert = true;

                            int bankTypeId = 203 + ControlGear.BankOffset;
                            CheckMemoryBankConnection(bankTypeId, true);
                        }
                        else
                        {
                            this.p252_Bank203Exist.ValidWert = false;

                            int bankTypeId = 203 + ControlGear.BankOffset;
                            CheckMemoryBankConnection(bankTypeId, false);
                        }
                        break;
                    case "p252_Bank204Exist":
                        // Same presence rule as bank 203, applied to bank 204 + BankOffset.
                        if ((sequence.GetReplyType(2) == TypeReply.Value) || (sequence.GetReplyType(2) == TypeReply.Invalid))
                        {
                            this.p252_Bank204Exist.ValidWert = true;

                            int bankTypeId = 204 + ControlGear.BankOffset;
                            CheckMemoryBankConnection(bankTypeId, true);
                        }
                        else
                        {
                            this.p252_Bank204Exist.ValidWert = false;

                            int bankTypeId = 204 + ControlGear.BankOffset;
                            CheckMemoryBankConnection(bankTypeId, false);
                        }
                        break;
                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the bank with the given type id only when the gear has none and creation returns
        /// one. Destroys it only when it exists. Calling it twice with the same flag changes
        /// nothing the second time.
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
        /// Mirrors monitored bus traffic into the stored values without sending anything.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlGear == null)
                return;

            // Missing or invalid replies are checked only once the gear is known to support energy
            // reporting.
            if (p252_Detected.Valid && p252_Detected.Wert)
                controlGear.CheckInvalidMissingReply(daliItem);

            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:
                    // A command whose twice flag is anything but No returns here; no command
                    // changes stored values.
                    if (daliItem.IsTwice)
                    {
                        if (daliItem.twice != DaliCommunication.TypeTwice.No)
                        {
                            return;
                        }
                    }
                    break;
                case TypDaliItemGroup.Reply:
                    // Any successful reply recorded for command 255 overwrites the extended
                    // version number.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {
                            case TypeCmdNr.Cmd_255:
                                this.p252_ExtendedVersionNumber.ValidWert = daliItem.reply;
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

        /// <summary>
        /// Reapplies both stored bank flags to the gear's memory bank list, creating or destroying
        /// banks 203 and 204 (each plus BankOffset) to match.
        /// </summary>
        public void UpdateMemoryBank()
        {
            if (this.p252_Bank203Exist.Wert)
            {
                CheckMemoryBankConnection(203 + ControlGear.BankOffset, true);
            }
            else
            {
                CheckMemoryBankConnection(203 + ControlGear.BankOffset, false);
            }
            if (this.p252_Bank204Exist.Wert)
            {
                CheckMemoryBankConnection(204 + ControlGear.BankOffset, true);
            }
            else
            {
                CheckMemoryBankConnection(204 + ControlGear.BankOffset, false);
            }
        }
    }
}
