/*
 * Detects whether a DALI control gear supports diagnostics and maintenance, reads its extended
 * version number and checks whether memory bank 207 answers, as a data-item element owned by a
 * ControlGear. A scan manager alternates ScanStep, which builds a command sequence for the current
 * item name and UserIndex sub-state, and SetScanStepResult, which stores the replies. A positive
 * detection reply at UserIndex 0 creates memory banks 205, 206 and 207 (each plus BankOffset) and
 * moves to UserIndex 1. In UserIndex 1, a separate read of bank 207 can later confirm or remove
 * that bank. UpdateMemoryBank and GetDaliItem apply stored flags and monitored bus traffic to the
 * same state.
 */
using Common;
using DaliCommunication;
using System.Text;

namespace DaliControlGear
{
    public class ControlGear253 : ElementDataItems
    {
        /// <summary>
        /// Shared descriptor list, built once by Init. The constructor looks each value up by name.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        public ValidBool p253_Detected;
        public ValidByte p253_ExtendedVersionNumber;
        /// <summary>
        /// True when reading memory bank 207 at address 0 drew any reply. It decides whether bank
        /// 207 + BankOffset stays on the gear.
        /// </summary>
        public ValidBool p253_Bank207Exist;

        public ControlGear controlGear;
        /// <summary>
        /// Query address byte: the short address shifted left with bit 0 set, e.g. short address 3
        /// gives (3 &lt;&lt; 1) + 1 = 7.
        /// </summary>
        public byte HighByteEins
        {
            get
            {
                return (byte)((controlGear.shortAddress.Wert << 1) + 0x01);
            }
        }

        /// <summary>
        /// Shifted short address with bit 0 clear, e.g. short address 3 gives 6.
        /// </summary>
        public byte HighByte
        {
            get
            {
                return (byte)(controlGear.shortAddress.Wert << 1);
            }
        }
        /// <summary>
        /// Returns the gear's port element by port number, or null while the container chain is
        /// incomplete.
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
        /// Creates and fills the shared list only while it is still null, so repeated calls keep
        /// the first list.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("p253_Detected", TypDataType.tDatenTyp_ValidBool));
                dataItemList.list.Add(new DataItemDiscriptor("p253_ExtendedVersionNumber", TypDataType.tDatenTyp_ValidBool));
                dataItemList.list.Add(new DataItemDiscriptor("p253_Bank207Exist", TypDataType.tDatenTyp_ValidBool));
            }
        }

        /// <summary>
        /// Binds the three values to their shared descriptors and registers them in dataItems for
        /// the scan checks.
        /// </summary>
        public ControlGear253(ControlGear controlGear)
        {
            if (dataItemList == null)
                Init();

            this.controlGear = controlGear;

            xmlName = "ControlGear253";
            name = "Diagnostics and Maintenance";
            // Valid data items
            p253_Detected = new ValidBool(dataItemList.GetDataItemByName("p253_Detected"), this);
            dataItems.Add(p253_Detected);

            p253_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p253_ExtendedVersionNumber"), this);
            dataItems.Add(p253_ExtendedVersionNumber);

            p253_Bank207Exist = new ValidBool(dataItemList.GetDataItemByName("p253_Bank207Exist"), this);
            dataItems.Add(p253_Bank207Exist);
        }

        /// <summary>
        /// Adds descriptors only for deep within 1..deepMax: all entries, or the default ones in
        /// fixed order. The base class is called in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));

                    list.AddItem(dataItemList.GetDataItemByName("p253_Detected"));

                    list.AddItem(dataItemList.GetDataItemByName("p253_ExtendedVersionNumber"));

                    list.AddItem(dataItemList.GetDataItemByName("p253_Bank207Exist"));

                }
                else
                    list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            builder.Append("PMD Diagnostics & Maintenance");

            return builder.ToString();
        }

        /// <summary>
        /// Nothing is captured for real-change requests or before detection has a valid result.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
                return;
            if (!p253_Detected.Valid)
                return;

            switch (name)
            {
                case "p253_Detected":
                    valueRange.CaptureValidBool(this.p253_Detected);
                    break;
                case "p253_ExtendedVersionNumber":
                    valueRange.CaptureValidByte(this.p253_ExtendedVersionNumber);
                    break;
                case "p253_Bank207Exist":
                    valueRange.CaptureValidBool(this.p253_Bank207Exist);
                    break;
                default:
                    break;
            }
        }

        public void ResetGear()
        {
        }

        /// <summary>
        /// A foreign port, a gear that may not communicate, or a positive CheckScanOnlyIfInvalid
        /// ends the step with Ok and no traffic.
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
            // Phase 0 routes every item through detection first. A stored positive result enters
            // phase 1 in the same call, and a stored negative one ends the step.
            switch (scanManager.UserIndex)
            {
                case 0:
                    name = scanManager.GetItemName();
                    switch (name)
                    {
                        case "p253_Detected":
                        case "p253_ExtendedVersionNumber":
                        case "p253_Bank207Exist":
                            if (p253_Detected.Valid)
                            {
                                if (p253_Detected.Wert)
                                    scanManager.UserIndex = 1;
                                else
                                    return TypeQueryDataItemResult.Ok;
                            }
                            else
                            {
                                sequence = new DaliSequence(TypePriority.Priority4);
                                // 193 with 52 enables device type 52; the following 255 to this
                                // gear queries the extended version number, whose reply is at
                                // index 1.
                                sequence.AddTwoByteCommand(193, 52);
                                sequence.AddTwoByteCommand(HighByteEins, 255);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
            }

            // Checked after phase 0 so that a phase change made above takes effect at once.
            // p253_Detected has nothing more to query.
            switch (scanManager.UserIndex)
            {
                case 1:
                    name = scanManager.GetItemName();
                    switch (name)
                    {
                        case "p253_Detected":
                            break;
                        case "p253_ExtendedVersionNumber":
                            sequence = new DaliSequence(TypePriority.Priority4);
                            sequence.AddTwoByteCommand(193, 52);
                            sequence.AddTwoByteCommand(HighByteEins, 255, null);
                            break;
                        case "p253_Bank207Exist":
                            // Selects memory bank 207 through 195, sets address 0 through 163,
                            // then reads it with 197 to this gear. SetScanStepResult inspects
                            // reply index 2.
                            sequence = new DaliSequence(TypePriority.Priority4);
                            sequence.AddTwoByteCommand(195, 207);// command for select Memory bank
                            sequence.AddTwoByteCommand(163, 0);              // command for write memory address
                            sequence.AddTwoByteCommand(HighByteEins, 197);               // command for read reply
                            break;
                        default:
                            break;
                    }
                    break;
            }


            // A built sequence is handed to the scan manager and the step reports Run; otherwise
            // it reports Ok.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }

            return TypeQueryDataItemResult.Ok;
        }

        /// <summary>
        /// Phase 0 stores detection; other phases store only when the scan manager sets
        /// StoreResultNow.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (scanManager.UserIndex == 0)
            {
                switch (sequence.GetReplyType(1))
                {
                    case TypeReply.Value:
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            this.p253_Detected.ValidWert = true;
                            // Detection alone creates banks 205, 206 and 207 (each plus
                            // BankOffset). Of these, only 207 is probed again through
                            // p253_Bank207Exist, which may remove it.
                            CheckMemoryBankConnection(205 + ControlGear.BankOffset, true); //bank Offset
                            CheckMemoryBankConnection(206 + ControlGear.BankOffset, true); //bank Offset
                            CheckMemoryBankConnection(207 + ControlGear.BankOffset, true); //bank Offset
                            scanManager.UserIndex = 1;
                            return true;
                        }
                        // A value reply of 0 marks the gear as not detected and removes all three
                        // banks, e.g. reply 0 leaves banks 205 to 207 absent.
                        this.p253_Detected.ValidWert = false;
                        CheckMemoryBankConnection(205 + ControlGear.BankOffset, false);
                        CheckMemoryBankConnection(206 + ControlGear.BankOffset, false);
                        CheckMemoryBankConnection(207 + ControlGear.BankOffset, false);
                        return true;
                    // An invalid reply clears detection so ScanStep asks again. Any other reply
                    // type counts as not detected and removes all three banks.
                    case TypeReply.Invalid:
                        this.p253_Detected.Clear();
                        return false;
                    default:
                        this.p253_Detected.ValidWert = false;
                        CheckMemoryBankConnection(205 + ControlGear.BankOffset, false);
                        CheckMemoryBankConnection(206 + ControlGear.BankOffset, false);
                        CheckMemoryBankConnection(207 + ControlGear.BankOffset, false);
                        return false;
                }
            }

            // The version number is taken from reply index 1 and the bank read from index 2.
            if (scanManager.StoreResultNow)
            {
                switch (scanManager.GetItemName())
                {
                    case "p253_ExtendedVersionNumber":
                        p253_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p253_Bank207Exist":
                        // A value or an invalid reply both count as an answer and keep or create
                        // bank 207. Any other reply type marks it absent and destroys an existing
                        // bank.
                        if ((sequence.GetReplyType(2) == TypeReply.Value) || (sequence.GetReplyType(2) == TypeReply.Invalid))
                        {
                            this.p253_Bank207Exist.ValidWert = true;
                            CheckMemoryBankConnection(207 + ControlGear.BankOffset, true);
                        }
                        else
                        {
                            this.p253_Bank207Exist.ValidWert = false;
                            CheckMemoryBankConnection(207 + ControlGear.BankOffset, false);
                        }
                        break;
                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a bank of the given type id only when none exists and creation yields one. Destroys
        /// it only when present, so repeated calls with the same flag are idempotent.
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
        /// Applies monitored bus traffic to the stored values without sending any command.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlGear == null)
                return;

            // Missing or invalid replies are checked only for a gear already detected as
            // supporting this part.
            if (p253_Detected.Valid && p253_Detected.Wert)
                controlGear.CheckInvalidMissingReply(daliItem);

            switch (daliItem.group)
            {
                // A command whose twice flag is anything but No returns early; commands otherwise
                // leave state unchanged.
                case TypDaliItemGroup.Command:
                    if (daliItem.IsTwice)
                    {
                        if (daliItem.twice != DaliCommunication.TypeTwice.No)
                        {
                            return;
                        }
                    }
                    break;
                case TypDaliItemGroup.Reply:
                    // Any successful reply recorded for command 255 becomes the extended version
                    // number.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {
                            case TypeCmdNr.Cmd_255:
                                this.p253_ExtendedVersionNumber.ValidWert = daliItem.reply;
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
        /// Reapplies the stored bank 207 flag, creating or destroying bank 207 + BankOffset. Banks
        /// 205 and 206 are not touched here.
        /// </summary>
        public void UpdateMemoryBank()
        {
            if (this.p253_Bank207Exist.Wert)
            {
                CheckMemoryBankConnection(207 + ControlGear.BankOffset, true);
            }
            else
            {
                CheckMemoryBankConnection(207 + ControlGear.BankOffset, false);
            }
        }
    }
}
