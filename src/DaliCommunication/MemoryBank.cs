/*
 * Keeps a mirrored copy of one device memory bank and moves data between it and the device over
 * DALI. Reads and writes run through a scan manager: the manager calls ScanStep again and again,
 * ScanStep builds and sends one DaliSequence, and SetScanStepResult takes in the replies. Both
 * methods pass state through the manager's UserIndex and Tag. A second path runs the same work
 * through a change manager (ChangeStep, ChangeStep_WriteMemory, SetChangeStepResult_WriteMemory)
 * and keeps its progress in a ChangeStepWriteMemoryHelper. The actual bank, address, query and
 * write commands come from virtual hooks that derived classes fill in. The bytes can also be saved
 * as dash-separated hex in XML and loaded back from it.
 */
using System;
using System.Xml;
using System.Threading;
using System.Drawing;

using Common;

namespace DaliCommunication
{
    /// <summary>
    /// Summary description for MemoryBank.
    /// </summary>
    public abstract class MemoryBank : DaliCommunication.Memory
    {
        #region Variables

        /// <summary>
        /// Bank number on the device. It appears in display text, ToString and XML, and ScanStep
        /// takes the write path only when it is nonzero.
        /// </summary>
        public byte bankNumber;
        /// <summary>
        /// Written out as an XML attribute together with bankNumber.
        /// </summary>
        public int bankTypeId;
        /// <summary>
        /// Device that owns the bank. ScanStep returns Ok without doing anything while it is null,
        /// and it is the owner given to error entries and to change items created here.
        /// </summary>
        public Common.Element device;
        public string gtin;
        /// <summary>
        /// Result of the bank existence check, held as a value plus a validity flag. While it is
        /// not valid, ScanStep first runs ScanStep_IfBankExisting. Once valid with a false value,
        /// reads fill the descriptor range through ClearMemory instead of querying the device.
        /// </summary>
        public Common.ValidBool bankExisting = new Common.ValidBool();

        /// <summary>
        /// Largest number of query-content commands put into one read sequence. Longer descriptors
        /// are read in chunks of this size over several scan steps.
        /// </summary>
        const byte conMaxReadCount = 10;

        #endregion //Variables

        #region Constructor

        //---------------------------------------------------------------------
        public MemoryBank()
        {
            xmlName = "MemoryBank";
            this.name = "MemoryBank";
        }

        //---------------------------------------------------------------------
        public MemoryBank(Common.Element device, byte bankNumber)
        {
            // xmlName is the element name WriteXml writes, so every bank saves under the same tag
            // whatever its number.
            xmlName = "MemoryBank";
            this.name = "MemoryBank";
            this.device = device;
            this.bankNumber = bankNumber;
        }

        //---------------------------------------------------------------------
        public MemoryBank(Common.Element device, byte bankNumber, string gtin) : this(device, bankNumber)
        {
            this.gtin = gtin;
        }

        #endregion //Constructor

        #region Properties

        //---------------------------------------------------------------------
        /// <summary>
        /// Get the text of the specified DataItem.
        /// </summary>
        public String GetDataItemText(Common.DataItemDiscriptor discriptor)
        {
            // Returns the text only when the string object exists and its status is Valid.
            // Otherwise the caller gets an empty string, never null.
            Common.StringObject stringObject = null;

            stringObject = GetDataItemStringObject(discriptor);
            if ((stringObject != null) && (stringObject.status == Common.TypeStringObjcetState.Valid))
            {
                return stringObject.text;
            }
            return "";
        }
        #endregion //Properties

        #region Functions

        //---------------------------------------------------------------------
        public override String GetTextInfo(String formatText)
        {
            // The property expander label is the localized bank caption plus the number, for
            // example bank 3 gives caption + " 3". Both state keys return null so no state image
            // or text is shown, and every other key goes to the base class.
            switch (formatText)
            {
                case "PropertyExpander": return Common.Resource.GetString("IDS_L_MemoryBank") + " " + bankNumber.ToString();
                case "StateImageName": return null;
                case "StateText": return null;
                default: return base.GetTextInfo(formatText);
            }
        }

        //---------------------------------------------------------------------
        public override String ToString()
        {
            // Gives text such as "Bank 1: 0A-??-FF", where "??" marks a byte that holds no valid
            // value.
            return "Bank " + bankNumber.ToString() + ": " + HelperDataArrayToString();
        }

        //---------------------------------------------------------------------
        public override bool StartProcess(String parProcessId, Common.Progress parProgress, Object parParameter)
        {
            // Only the "WriteMemoryBankData" process is handled; it starts a buffered write and
            // reports true. Any other id returns false so the caller knows it was not taken.
            if (parProcessId == "WriteMemoryBankData")
            {
                StartWriteChanges(parProgress);
                return true;
            }
            return false;
        }
        //---------------------------------------------------------------------
        public override bool SetDataItem(String parName, Common.DataItemDiscriptor parDiscriptor, ref String parValueString, ref String parError)
        {
            // When the base accepts the value and the "writeDataBuffered" option is off, the
            // change is written at once by a "writeChangeData" scan. With the option on, the
            // change stays pending until the write button or StartProcess starts the write.
            bool ret = base.SetDataItem(parName, parDiscriptor, ref parValueString, ref parError);
            if ((ret == true) && (Common.Options.GetOptionBool("writeDataBuffered") == false))
            {
                ScanManager_Base scanManager = new DaliCommunication.ScanManager_Base(this, DeviceDaliPort, "writeChangeData");
                scanManager.Start();
            }
            return ret;
        }
        //---------------------------------------------------------------------
        public override Common.ButtonParameterContainer GetButtonParameterContainer()
        {
            // Reuses the base container when there is one, so the base buttons come first and the
            // bank buttons are added after them.
            Common.ButtonParameterContainer retContainer = base.GetButtonParameterContainer();
            if (retContainer == null)
            {
                retContainer = new Common.ButtonParameterContainer();
            }

            String buttonText;
            System.Drawing.Image buttonImage;
            buttonText = Common.Resource.GetString("IDS_Tt_ScanMemoryBank");
            buttonImage = Common.Resource.GetBitmap("Button_Magnifier", "LibrarySyrovio");
            // The scan button is always offered.
            retContainer.Add(buttonText, buttonImage, new System.EventHandler(this.DlgButtonScanMemoryBank));

            //Dieser Button soll nur angezeigt werden, falls die Option "writeDataBuffered" gesetzt ist und
            //Änderungen vorliegen.
            if ((Common.Options.GetOptionBool("writeDataBuffered") == true) && (CheckAnyDataChanged() == true))
            {
                buttonText = Common.Resource.GetString("IDS_Tt_WriteMemoryBank");
                buttonImage = Common.Resource.GetBitmap("PencilSketchEffectIcon", "LibrarySyrovio");
                retContainer.Add(buttonText, buttonImage, new System.EventHandler(this.DlgButtonWriteMemoryBank));
            }

            return retContainer;
        }

        //---------------------------------------------------------------------
        public void DlgButtonScanMemoryBank(Object sender, System.EventArgs e)
        {
            // Collects the data item descriptors of this bank and opens a modal progress form that
            // reads them; the false flag selects reading rather than writing.
            Common.DataItemDiscriptorList discriptorList = new DataItemDiscriptorList();
            FillDataItemDiscriptorList(discriptorList, true, 1, 1);

            Forms.ChangeMemoryBankProgressForm changeMemoryBankProgressForm = new Forms.ChangeMemoryBankProgressForm();
            changeMemoryBankProgressForm.SetData(this, DeviceDaliPort, discriptorList, false);
            changeMemoryBankProgressForm.ShowDialog();
        }

        //---------------------------------------------------------------------
        public void DlgButtonWriteMemoryBank(Object sender, System.EventArgs e)
        {
            // Opens the same modal progress form in write mode (true) with no descriptor list, so
            // it writes the pending changes.
            Forms.ChangeMemoryBankProgressForm changeMemoryBankProgressForm = new Forms.ChangeMemoryBankProgressForm();
            changeMemoryBankProgressForm.SetData(this, DeviceDaliPort, null, true);
            changeMemoryBankProgressForm.ShowDialog();
        }

        //---------------------------------------------------------------------
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            // Scan step state in scanManager.UserIndex: 0 fresh start, 1 existence check sent, 2
            // existence handled, 3 and 4 write stepping, 5 and up read before write at a fixed
            // address, 10 chunked reading. Returns Run after sending a sequence and Ok when this
            // bank has nothing more to do for the item.
            DaliSequence daliSequence = null;

            // Only the bank on the scan manager's port takes part; any other bank reports Ok at
            // once.
            if (this.Port != scanManager.Port)
            {
                return TypeQueryDataItemResult.Ok;
            }

            if ((this.memoryDescriptorContainer == null) || (this.device == null))
            {
                return TypeQueryDataItemResult.Ok;
            }

            // The step goes on only for the two write item names or for the name of one of this
            // bank's data items. Any other item is not for this bank.
            bool flagContinue = false;
            //Give all MemoryBank an GTIN Filter about the specific XmlName
            if (scanManager.GetItemName() == "writeChangeData" ||
                scanManager.GetItemName() == "writeChangeDataMulti")
            {
                flagContinue = true;
            }
            else
            {
                foreach (MemoryDescriptor memoryDescriptor in this.memoryDescriptorContainer)
                {
                    if (memoryDescriptor.dataItem != null)
                    {
                        if (memoryDescriptor.dataItem.Name == scanManager.GetItemName())
                        {
                            flagContinue = true;
                            break;
                        }
                    }
                }
            }

            if (flagContinue == false)
            {
                return TypeQueryDataItemResult.Ok;
            }

            // A fresh scan (UserIndex 0) with mistrustExistingValues set clears bankExisting,
            // which forces the existence check to run again.
            if (scanManager.UserIndex == 0)
            {
                if (scanManager.mistrustExistingValues == true)
                {
                    this.bankExisting.Clear();
                }
            }

            if (this.bankExisting.Valid == false)
            {
                // When the hook sent a check sequence, UserIndex 1 sends its reply to
                // SetScanStepResult_IfBankExisting. When no check was sent, UserIndex 2 lets the
                // step go on in this same call.
                if (ScanStep_IfBankExisting(scanManager) == true)
                {
                    scanManager.UserIndex = 1;
                    return TypeQueryDataItemResult.Run;
                }
                else
                {
                    scanManager.UserIndex = 2;
                }
            }

            //Schauen ob eine Dateneinheit gelesen werden soll
            if ((scanManager.GetItemName() != "writeChangeData") &&
                (scanManager.GetItemName() != "writeChangeDataMulti"))
            {

                //Alle Dateneinheiten testen ob gelesen werden soll
                foreach (MemoryDescriptor memoryDescriptor in this.memoryDescriptorContainer)
                {
                    if ((memoryDescriptor.dataItem != null) && (String.Compare(scanManager.GetItemName(), memoryDescriptor.dataItem.Name, true) == 0))
                    {
                        // A bank known not to exist gets its descriptor range filled through
                        // ClearMemory, and the item counts as done without any bus traffic.
                        if (this.bankExisting.Wert == false)
                        {
                            //Bank zum Lesen nicht geeignet => Dummy-Daten einsetzen
                            this.ClearMemory(memoryDescriptor.StartAddress, memoryDescriptor.EndAddress);
                            return TypeQueryDataItemResult.Ok;
                        }
                        //Bank zum Lesen geeignet

                        daliSequence = new DaliSequence(TypePriority.Level3_Command);
                        AddCommandSetBank(daliSequence);

                        //Erstmalig den Adresszeiger setzen
                        if (scanManager.UserIndex != 10)
                        {
                            // First chunk: point at the descriptor's start address. When byteCount
                            // is more than conMaxReadCount, only 10 queries are sent, and
                            // UserIndex 10 with Tag 0 marks that more chunks follow.
                            AddCommandSetAddress(daliSequence, (byte)memoryDescriptor.StartAddress);

                            //Die Schleife wird abgebrochen wenn die max. Anzhal an Commands verschickt worden sind.
                            int commandCounter = memoryDescriptor.byteCount;
                            //Manchmal werden zu viele Commands verschickt, deshalb Command Anzahl auf defaultCommandCount setzen und über mehrere Requests (User Index =10)
                            //die Requests verschicken
                            if (commandCounter > conMaxReadCount)
                            {
                                commandCounter = conMaxReadCount;
                                scanManager.UserIndex = 10;
                                scanManager.Tag = 0;
                            }
                            for (byte commandIndex = 0; commandIndex < commandCounter; commandIndex++)
                            {
                                AddCommandQueryContent(daliSequence, null);
                            }
                            scanManager.SendSequence(daliSequence);
                            return TypeQueryDataItemResult.Run;
                        }

                        try
                        {
                            // Next chunk: Tag holds the offset of the chunk just read. For
                            // byteCount 25, the calls give offsets 10 (10 queries), then 20 (5
                            // queries), then 30, where 25 - 30 is negative and the read ends with
                            // Ok.
                            int tagValue = (int)scanManager.Tag + conMaxReadCount;
                            int nextCommandCount = memoryDescriptor.byteCount - tagValue;
                            if (nextCommandCount <= 0)
                            {
                                //Bank ist fertig gelesen
                                return TypeQueryDataItemResult.Ok;
                            }

                            // Tag now holds the new offset, so SetScanStepResult stores these
                            // replies from StartAddress + Tag.
                            scanManager.Tag = tagValue;//deshalb hier Incrementieren, bei UserIndex = 10
                            scanManager.UserIndex = 10;

                            AddCommandSetAddress(daliSequence, (byte)(memoryDescriptor.StartAddress + tagValue));

                            if (nextCommandCount > conMaxReadCount)
                            {
                                nextCommandCount = conMaxReadCount;
                            }
                            for (byte commandIndex = 0; commandIndex < nextCommandCount; commandIndex++)
                            {
                                AddCommandQueryContent(daliSequence, null);
                            }

                            scanManager.SendSequence(daliSequence);
                            return TypeQueryDataItemResult.Run;
                        }
                        catch
                        {
                            // If Tag is not a boxed int, the cast throws, and the read ends as Ok
                            // instead of failing the scan.
                            return TypeQueryDataItemResult.Ok;
                        }
                    }
                }
            }

            //Schauen ob Daten geschrieben werden sollen
            if (this.bankNumber != 0)
            {
                // Write path, allowed only for a nonzero bank number. The first step (UserIndex 2
                // or lower) does nothing when no byte has changed.
                if ((scanManager.GetItemName() == "writeChangeData") ||
                    (scanManager.GetItemName() == "writeChangeDataMulti"))
                {
                    if ((scanManager.UserIndex <= 2) &&
                        (this.CheckAnyDataChanged() == false))
                    {
                        return TypeQueryDataItemResult.Ok;
                    }

                    daliSequence = new DaliSequence(TypePriority.Level3_Command);
                    AddCommandSetBank(daliSequence);

                    // The first write sets address 2 to valueLastWrite, before any changed byte is
                    // written. SetScanStepResult answers UserIndex 2 by moving to 3.
                    const int valueLastWrite = 85;//Default Value 0x55

                    if (scanManager.UserIndex <= 2)
                    {
                        AddCommandSetAddress(daliSequence, 2);
                        AddCommandWriteContent(daliSequence, valueLastWrite, null);
                        scanManager.UserIndex = 2;
                        scanManager.Tag = 2;
                    }
                    else
                    {

                        // Tag carries the last address handled; if it is not an int, the write
                        // ends with Ok.
                        int address = 0;
                        try
                        {
                            address = (int)scanManager.Tag;
                        }
                        catch
                        {
                            return TypeQueryDataItemResult.Ok;
                        }
                        // Below 5 the step moves on to the next changed address after Tag.
                        // GetChangedAddress returns a negative value when there are none left.
                        if (scanManager.UserIndex < 5)
                        {
                            address = GetChangedAddress(address + 1, 0);
                        }
                        else
                        {
                            // From 5 upward the step stays on the same address after its
                            // read-before-write reply. A byte still invalid at that point is set
                            // to 0xff so it has a value to go on from.
                            if (!(dataArray[address].Valid))
                            {
                                dataArray[address].ValidWert = 0xff;
                            }
                        }

                        // Each changed address is either read first (UserIndex 5) or written with
                        // its pending value (UserIndex 3). CheckReadBeforeWrite decides which, and
                        // Tag stores the address for the next step.
                        if (address >= 0)
                        {
                            if (CheckReadBeforeWrite(address) == true)
                            {
                                AddCommandSetAddress(daliSequence, (byte)address);
                                AddCommandQueryContent(daliSequence, address);
                                scanManager.UserIndex = 5;
                            }
                            else
                            {
                                byte writeValue = GetWriteValue(address);
                                AddCommandSetAddress(daliSequence, (byte)address);
                                AddCommandWriteContent(daliSequence, writeValue, address);
                                scanManager.UserIndex =3;
                            }
                            scanManager.Tag = address;
                        }
                        else
                        {
                            //Last step for Memorybank write! Fill-up Byte write
                            //Es ist wichtig hier noch mal auf die Adresse 2 zurueck zu springen
                            AddCommandSetAddress(daliSequence, 2);
                            // With no changed address left, address 2 is written with 0xff as the
                            // closing write. Its reply has tag 2, and SetScanStepResult reports it
                            // as not found.
                            address = 2;
                            AddCommandWriteContent(daliSequence, 0xff, address);
                            scanManager.UserIndex = 3;
                        }
                    }
                    scanManager.SendSequence(daliSequence);
                    return TypeQueryDataItemResult.Run;
                }
            }

            return TypeQueryDataItemResult.Ok;
        }

        //---------------------------------------------------------------------
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // Handles the reply to the sequence sent by ScanStep. It picks its handling from
            // UserIndex and the item name, and the return value tells the scan manager whether
            // this bank took the reply.
            bool typeFound = false;

            if (this.memoryDescriptorContainer != null)
            {
                // UserIndex 1 means the existence check was sent, so the reply goes to the derived
                // class.
                if (scanManager.UserIndex == 1)
                {
                    return SetScanStepResult_IfBankExisting(scanManager, sequence);
                }

                //Antwort einer Memory Bereich lesen?
                for (int memoryDescriptorIndex = 0; memoryDescriptorIndex < this.memoryDescriptorContainer.Count; memoryDescriptorIndex++)
                {
                    MemoryDescriptor memoryDescriptor = this.memoryDescriptorContainer[memoryDescriptorIndex];

                    if ((memoryDescriptor.dataItem != null) && (string.Compare(scanManager.GetItemName(), memoryDescriptor.dataItem.Name, true) == 0))
                    {
                        int startAddress = memoryDescriptor.StartAddress;
                        //Soll Memorybank kommplett gelesen werden?
                        if (scanManager.UserIndex == 10)
                        {
                            // In chunked mode, replies belong at StartAddress plus the chunk
                            // offset held in Tag. The type check guards the unboxing.
                            if (scanManager.Tag.GetType() == typeof(int))
                            {
                                startAddress += (int)scanManager.Tag;
                            }
                        }

                        // Skips the first two sequence items (bank and address commands) and maps
                        // each later reply to one address in turn. For example, reply item 2 goes
                        // to startAddress and item 3 to startAddress + 1.
                        for (byte sequenceIndex = 0; sequenceIndex < (sequence.Count - 2); sequenceIndex++)
                        {
                            SetMemoryValue(startAddress + sequenceIndex, sequence.GetReplyType((byte)(2 + sequenceIndex)), sequence.GetReplyValue((byte)(2 + sequenceIndex)), false);
                            if (sequence.GetReplyType((byte)(2 + sequenceIndex)) != TypeReply.Value)
                            {
                                // A missing or bad reply restarts the whole item from UserIndex 0
                                // while the retry counter is below its maximum. After that, the
                                // derived error handler can take the address; if it does not and
                                // an error container exists, an error is recorded.
                                if (scanManager.repeatCounter < scanManager.repeatCounterMax)
                                {
                                    scanManager.repeatCounter++;
                                    scanManager.UserIndex = 0;
                                    return true;
                                }
                                else
                                {
                                    if ((!SetScanStepResultErrorHandler(scanManager, (byte)(startAddress + sequenceIndex))) &&
                                        (scanManager.errorContainer != null))
                                    {
                                        scanManager.errorContainer.AddError("Invalid DALI replay for memory bank address " + (memoryDescriptor.StartAddress + sequenceIndex).ToString() + " (" + this.device.ToString() + ") ", this.device);
                                    }
                                }
                            }
                        }
                        //ChangeMessages senden Wichtig: Es muss auch die letzte Adresse von MemoryDescriptor beruecksichtigt werden
                        SendChangeMessageForAddress(memoryDescriptor.StartAddress, memoryDescriptor.EndAddress);
                        // Change messages cover the whole descriptor range even when only one
                        // chunk arrived. A chunked read returns here so the next ScanStep can send
                        // the following chunk.
                        typeFound = true;
                        if (scanManager.UserIndex == 10)
                        {
                            return true;
                        }
                    }
                }

                //Antwort einer DataItem schreiben?
                if (!typeFound)
                {
                    if ((scanManager.GetItemName() == "writeChangeData") ||
                        (scanManager.GetItemName() == "writeChangeDataMulti"))
                    {
                        // Reply to the first write of address 2: UserIndex moves to 3 so the next
                        // step starts on the changed addresses.
                        if (scanManager.UserIndex == 2)
                        {
                            scanManager.UserIndex++;
                            return true;
                        }
                        else
                        {
                            typeFound = false;
                            // Only sequence items tagged with an int address count. Write and
                            // query commands get one, while bank and address commands get a null
                            // tag.
                            for (byte index = 0; index < sequence.Count; index++)
                            {
                                object lastMessageTag = sequence.GetReplyTag(index);
                                if (lastMessageTag != null)
                                {
                                    if (lastMessageTag.GetType() == typeof(int))
                                    {
                                        try
                                        {
                                            int addressTag = (int)lastMessageTag;
                                            typeFound = true;
                                            switch (scanManager.UserIndex)
                                            {
                                                // Write reply: when the value read back equals the
                                                // pending value, and only for "writeChangeData", the
                                                // byte is stored, its change mask cleared and a
                                                // change message sent. Both bounds checks keep
                                                // addressTag inside the change arrays.
                                                case 3:
                                                    if (this.changeDataArray != null)
                                                    {
                                                        if (addressTag < this.changeDataArray.Count)
                                                        {
                                                            if (addressTag < this.changeMaskArray.Count)
                                                            {
                                                                if (sequence[index].replyType == TypeReply.Value)
                                                                {
                                                                    byte writeValue = GetWriteValue(addressTag);
                                                                    if ((sequence[index].replyValue == writeValue) &&
                                                                        (scanManager.GetItemName() == "writeChangeData"))
                                                                    {
                                                                        SetMemoryValue(addressTag, sequence[index].replyType, sequence[index].replyValue, false);
                                                                        this.changeMaskArray[addressTag] = 0;
                                                                        SendChangeMessageForAddress(addressTag);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // The closing write to address 2 leaves typeFound
                                                    // false, so this reply returns false.
                                                    if (addressTag == 2)
                                                    {
                                                        typeFound = false;
                                                    }
                                                    break;

                                                // Read-before-write reply: stores the value the
                                                // device returned, with a change message.
                                                case 5:
                                                    SetMemoryValue(addressTag, sequence[index].replyType, sequence[index].replyValue, true);
                                                    break;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            // Moves 3 to 4 or 5 to 6. ScanStep then advances to the next changed
                            // address below 5 or stays on the same one from 5 upward.
                            scanManager.UserIndex++;
                            return typeFound;
                        }
                    }
                }
            }

            return false;
        }

        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        public override bool ChangeResolveDependency(ChangeItem parChangeItem, ref ChangeItemContainer parChangeItemContainerDependency)
        {
            // For each dependency of the descriptor named by the item's PropertyId, adds a change
            // item for the same device with that dependency's property id and value. The output
            // container is created only when the first one is added, and true means at least one
            // was added.
            bool resolved = false;
            if (parChangeItem != null)
            {
                MemoryDescriptor memoryDescriptor_PropertyIdentification = GetMemoryDescriptorByName(parChangeItem.PropertyId);
                if (memoryDescriptor_PropertyIdentification != null)
                {
                    for (int dependencyIndex = 0; dependencyIndex < memoryDescriptor_PropertyIdentification.DependencyCount; dependencyIndex++)
                    {
                        MemoryDescriptorDependency memoryDescriptorDependency = memoryDescriptor_PropertyIdentification.DependencyGet(dependencyIndex);
                        if (memoryDescriptorDependency != null)
                        {
                            ChangeItem dependentChangeItem = new ChangeItem(parChangeItem.Device, memoryDescriptorDependency.PropertyId, memoryDescriptorDependency.PropertyValue);
                            if (parChangeItemContainerDependency == null)
                            {
                                parChangeItemContainerDependency = new ChangeItemContainer();
                            }
                            parChangeItemContainerDependency.Add(dependentChangeItem);
                            resolved = true;
                        }
                    }
                }
            }
            return resolved;
        }

        //---------------------------------------------------------------------
        public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
        {
            // Changes the mirrored value of the named descriptor, then asks the item's agent for a
            // "writeMemoryBank" item so the new bytes reach the device. A negative PropertyValue
            // or an unknown name returns Nothing.
            TypeChangeStepResult result = TypeChangeStepResult.Nothing;
            MemoryDescriptor memoryDescriptor = GetMemoryDescriptorByName(parChangeManager.ActualChangeItem.PropertyId);
            if (memoryDescriptor != null)
            {
                if (parChangeManager.ActualChangeItem.PropertyValue >= 0)
                {
                    // A big-endian descriptor passes its byte count as the endian argument and a
                    // little-endian one passes 0. For example, a 2-byte big-endian value passes 2.
                    int endian = 0;
                    if (memoryDescriptor.BigEndian == true)
                    {
                        endian = memoryDescriptor.BytCount;
                    }
                    ChangeValueByName(parChangeManager.ActualChangeItem.PropertyId, endian, (uint)parChangeManager.ActualChangeItem.PropertyValue);
                    result = TypeChangeStepResult.Changed;
                    ChangeManagerAgent changeManagerAgent = parChangeManager.ActualChangeItem.ChangeManagerAgent;
                    if (changeManagerAgent != null)
                    {
                        // Replace mode lets one queued "writeMemoryBank" item stand for many value
                        // changes made before it runs.
                        ChangeItem changeItem = new ChangeItem(device, "writeMemoryBank", 0, ChangeItem.TypeQueueMode.Replace);
                        changeManagerAgent.AddConnectedChangeItem(changeItem);
                    }
                }
            }
            return result;
        }

        //---------------------------------------------------------------------
        public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
        {
            // Only replies for "writeMemoryBank" are handled here; every other property returns
            // false.
            switch (parChangeManager.ActualChangeItem.PropertyId)
            {
                case "writeMemoryBank":
                    {
                        return SetChangeStepResult_WriteMemory(parChangeManager, parSequence);
                    }
            }
            return false;
        }

        #endregion

        #region Change Step: WriteMemoryBank

        //-----------------------------------------------------------------------
        public class ChangeStepWriteMemoryHelper
        {
            //-----------------------------------------------------------------------
            public enum TypeMode
            {
                /// <summary>
                /// ChangeStep_WriteMemory first reads the addresses that need reading before a
                /// write, then writes all changed addresses.
                /// </summary>
                Read,
                Write
            }
            /// <summary>
            /// Current phase; starts as Read because that is the enum default.
            /// </summary>
            public TypeMode mode;
            /// <summary>
            /// Counts the changed addresses visited so far in this phase; it is passed to
            /// GetChangedAddress along with address.
            /// </summary>
            public int index;
            /// <summary>
            /// Last changed address found; a negative value from GetChangedAddress ends the phase.
            /// </summary>
            public int address;
            /// <summary>
            /// Bank currently using this helper; reset on each call because the helper lives on the
            /// change manager, not on the bank.
            /// </summary>
            public MemoryBank usedBy;
            /// <summary>
            /// Set to false once no changed address is left to write.
            /// </summary>
            public bool flagRecall = true;
            //---------------------------------------------------------------------
            public ChangeStepWriteMemoryHelper(MemoryBank parUsedBy)
            {
                this.usedBy = parUsedBy;
            }
            //---------------------------------------------------------------------
            public void Clear()
            {
                // Puts the helper back to the start of the read phase.
                this.mode = TypeMode.Read;
                this.index = 0;
                this.address = 0;
                this.flagRecall = true;
            }
        }
        //-----------------------------------------------------------------------
        public virtual int Port
        {
            get
            {

                // ScanStep compares this with the scan manager's port and does nothing for a bank
                // whose port differs.
                return -2;
            }
        }
        //-----------------------------------------------------------------------
        public virtual DaliPort DeviceDaliPort
        {
            get
            {
                // With a null port, SendSequence and SendSequenceContainer return false and send
                // nothing.
                return null;
            }
        }

        //---------------------------------------------------------------------
        public virtual void AddCommandSetBank(DaliSequence daliSequence)
        {
            //Implement in derived classes
        }
        //---------------------------------------------------------------------
        public virtual void AddCommandSetAddress(DaliSequence daliSequence, byte address)
        {
            //Implement in derived classes
        }
        //---------------------------------------------------------------------
        public virtual void AddCommandQueryContent(DaliSequence daliSequence, object parTag)
        {
            //Implement in derived classes
        }
        //---------------------------------------------------------------------
        public virtual bool IfThisCommandQuery(DaliSequenceItem parDaliSequenceItem, ref byte parAddress)
        {
            // Derived classes report here whether an item is a query command and give its address.
            // With this default, SetChangeStepResult_WriteMemory skips every item in read mode.
            return false;
        }
        //---------------------------------------------------------------------
        public virtual void AddCommandWriteContent(DaliSequence daliSequence, byte value, object tag)
        {
            //Implement in derived classes
        }

        //---------------------------------------------------------------------
        public virtual bool IfThisCommandWrite(DaliSequenceItem parDaliSequenceItem, ref byte parAddress)
        {
            // Same as IfThisCommandQuery, but for write commands in write mode.
            return false;
        }

        //---------------------------------------------------------------------
        public virtual bool ScanStep_IfBankExisting(ScanManager_Base scanManager)
        {
            //Implement in derived classes
            return false;
        }
        //---------------------------------------------------------------------
        public virtual bool SetScanStepResult_IfBankExisting(ScanManager_Base scanManager, DaliSequence sequence)
        {
            //Implement in derived classes
            return false;
        }

        //---------------------------------------------------------------------
        public virtual bool SetScanStepResultErrorHandler(ScanManager_Base parScanManager, byte parAddress)
        {
            //Implement in derived classes
            return false;
        }

        //---------------------------------------------------------------------
        public TypeChangeStepResult ChangeStep_WriteMemory(ChangeManager parChangeManager)
        {
            // Builds one sequence per call and keeps its progress in a helper stored as the change
            // manager's ChangeStepTag. It first queries the changed addresses that need reading
            // before a write, then sends write commands for all changed addresses. It returns
            // SendCommand when a sequence went out and Nothing when there was nothing left to
            // write.
            int changedAddress = -1;
            bool firstCommand = false;
            DaliSequence daliSequence = null;


            // The first call creates the helper and stores it on the change manager; later calls
            // pick up where it left off.
            ChangeStepWriteMemoryHelper changeStepWriteMemoryHelper = parChangeManager.ChangeStepTag as ChangeStepWriteMemoryHelper;
            if (changeStepWriteMemoryHelper == null)
            {
                //Erster Step zum schreiben einer Memory Bank
                changeStepWriteMemoryHelper = new ChangeStepWriteMemoryHelper(this);
                parChangeManager.ChangeStepTag = changeStepWriteMemoryHelper;
            }
            else
            {
                changeStepWriteMemoryHelper.usedBy = this;
            }

            if ((changeStepWriteMemoryHelper.mode == ChangeStepWriteMemoryHelper.TypeMode.Read) && (changeStepWriteMemoryHelper.index == 0))
            {
                DebugOutChanges();
            }

            //In den TouchReadMode wechseln.
            if (changeStepWriteMemoryHelper.mode == ChangeStepWriteMemoryHelper.TypeMode.Read)
            {
                    //Sequenz mit Read-Additional Kommandos aufbauen
                    while (true)
                    {
                        // Read phase walks the changed addresses. When none is left, it switches
                        // to Write with address and index reset. Any queries already added are
                        // still sent first, so the write phase starts on the next call.
                        changeStepWriteMemoryHelper.address = GetChangedAddress(changeStepWriteMemoryHelper.address, changeStepWriteMemoryHelper.index);
                        if (changeStepWriteMemoryHelper.address < 0)
                        {
                            changeStepWriteMemoryHelper.mode = ChangeStepWriteMemoryHelper.TypeMode.Write;
                            changeStepWriteMemoryHelper.address = 0;
                            changeStepWriteMemoryHelper.index = 0;
                            break;//zum Schreiben im WriteMode wechseln.
                        }
                        else
                        {
                            changeStepWriteMemoryHelper.index++;
                        }
                        // Only addresses that need reading before a write get a query. The query's
                        // tag is the address, which the reply handler uses to store the value.
                        if (CheckReadBeforeWrite(changeStepWriteMemoryHelper.address) == true)
                        {
                            //Nur Adresswechsel ist notwendig falls ein last (letzter Command) existiert
                            if ((changedAddress == -1) || ((changedAddress + 1) != changeStepWriteMemoryHelper.address))
                            {
                                //Neuer Adresspointer ist notwendig
                                if (firstCommand == false)
                                {
                                    if (daliSequence == null)
                                    {
                                        daliSequence = new DaliSequence(TypePriority.Level3_Command, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                                    }
                                    //Bank-Nummer setzen
                                    AddCommandSetBank(daliSequence);
                                    firstCommand = true;
                                }
                                AddCommandSetAddress(daliSequence, (byte)changeStepWriteMemoryHelper.address);
                            }
                            AddCommandQueryContent(daliSequence, changeStepWriteMemoryHelper.address);
                            // Stops adding queries once the sequence cannot take two more items.
                            // The helper's address and index let the next call go on from there.
                            if (daliSequence.CheckSize(2) == false)
                            {
                                break;
                            }
                        }
                    }
                if (daliSequence != null)
                {
                    SendSequence(daliSequence);
                    return TypeChangeStepResult.SendCommand;
                }
            }
            //Im WriteMode
            firstCommand = false;
            //Linearer Test auf Änderungen
            do
            {
                // Write phase: each changed address gets its pending value written with the
                // address as tag. The loop stops when no changed address is left or the sequence
                // cannot take four more items.
                changeStepWriteMemoryHelper.address = GetChangedAddress(changeStepWriteMemoryHelper.address, changeStepWriteMemoryHelper.index);
                if (changeStepWriteMemoryHelper.address < 0)
                {
                    // Marks that the whole bank has been written, so the change manager does not
                    // need to call again.
                    changeStepWriteMemoryHelper.flagRecall = false;
                    break;
                }
                else
                {
                    changeStepWriteMemoryHelper.index++;
                }
                //Nur Adresswechsel ist notwendig falls ein last (letzter Command) existiert
                if ((changedAddress == -1) || ((changedAddress + 1) != changeStepWriteMemoryHelper.address))
                {
                    //Neuer Adresspointer ist notwendig
                    if (firstCommand == false)
                    {
                        if (daliSequence == null)
                        {
                            daliSequence = new DaliSequence(TypePriority.Level3_Command, new DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                        }
                        //Bank-Nummer setzen
                        AddCommandSetBank(daliSequence);
                        firstCommand = true;
                    }
                    AddCommandSetAddress(daliSequence, (byte)changeStepWriteMemoryHelper.address);
                }

                // The value comes from the pending changes of that address.
                byte value = GetWriteValue(changeStepWriteMemoryHelper.address);
                AddCommandWriteContent(daliSequence, value, changeStepWriteMemoryHelper.address);
            }
            while (daliSequence.CheckSize(4) == true);

            if (daliSequence != null)
            {
                SendSequence(daliSequence);
                return TypeChangeStepResult.SendCommand;
            }

            // No sequence was built, so there is nothing to send and the write is complete.
            changeStepWriteMemoryHelper.flagRecall = false;
            return TypeChangeStepResult.Nothing;
        }
        //---------------------------------------------------------------------
        public bool SetChangeStepResult_WriteMemory(ChangeManager parChangeManager, DaliSequence parSequence)
        {
            // Handles the replies to ChangeStep_WriteMemory, using the helper's mode to tell query
            // replies from write replies. Returns false on a missing helper, sequence or item, and
            // on the errors below; otherwise true.
            byte address = 0;

            ChangeStepWriteMemoryHelper changeStepWriteMemoryHelper = parChangeManager.ChangeStepTag as ChangeStepWriteMemoryHelper;
            // Without the helper the replies cannot be matched to a phase.
            if ((changeStepWriteMemoryHelper == null) || (parSequence == null))
            {
                return false;
            }


            switch (changeStepWriteMemoryHelper.mode)
            {
                case ChangeStepWriteMemoryHelper.TypeMode.Read:
                    {
                        for (byte index = 0; index < parSequence.Count; index++)
                        {
                            DaliSequenceItem sequenceItem = parSequence[index];
                            if (sequenceItem == null)
                            {
                                return false;
                            }
                            // The hook gives the address of each query item; items it does not
                            // recognise are skipped.
                            if (IfThisCommandQuery(sequenceItem, ref address) == true)
                            {
                                switch (sequenceItem.replyType)
                                {
                                    // In the read phase, no reply or a timeout means the bank is
                                    // not there, so the error is recorded and false ends the
                                    // handling at once.
                                    case TypeReply.Nothing:
                                    case TypeReply.Timeout:
                                        if (parChangeManager.PropErrorContainer != null)
                                        {
                                            parChangeManager.PropErrorContainer.AddError("Memory Bank not existing.", this.device, this);
                                        }
                                        return false;

                                    case TypeReply.Invalid:
                                        if (parChangeManager.PropErrorContainer != null)
                                        {
                                            parChangeManager.PropErrorContainer.AddError("Memory Bank invalid reply.", this.device, this);
                                        }
                                        return false;

                                    // A good read reply updates the mirrored byte and sends its
                                    // change message.
                                    case TypeReply.Value:
                                        {
                                            SetMemoryValue(address, sequenceItem.replyValue, true);

                                            break;
                                        }
                                }
                            }
                        }
                        break;
                    }
                case ChangeStepWriteMemoryHelper.TypeMode.Write:
                    {
                        for (byte index = 0; index < parSequence.Count; index++)
                        {
                            DaliSequenceItem sequenceItem = parSequence[index];
                            if (sequenceItem == null)
                            {
                                return false;
                            }
                            // Write replies are matched in the same way through
                            // IfThisCommandWrite.
                            if (IfThisCommandWrite(sequenceItem, ref address) == true)
                            {
                                switch (sequenceItem.replyType)
                                {
                                    // A missing reply to a write is recorded as an error, but the
                                    // remaining items are still checked.
                                    case TypeReply.Nothing:
                                    case TypeReply.Timeout:
                                        if (parChangeManager.PropErrorContainer != null)
                                        {
                                            parChangeManager.PropErrorContainer.AddError("Memory Bank can not be write.", this.device, this);
                                        }
                                        break;

                                    case TypeReply.Invalid:
                                        if (parChangeManager.PropErrorContainer != null)
                                        {
                                            parChangeManager.PropErrorContainer.AddError("Memory Bank invalid answer with write.", this.device, this);
                                        }
                                        return false;

                                    case TypeReply.Value:
                                        {
                                            // The write counts only when the value returned equals
                                            // the pending value. Then the change mask is cleared,
                                            // so GetChangedAddress no longer returns this address;
                                            // otherwise an error is recorded and the change stays
                                            // pending.
                                            if (GetWriteValue(address) == sequenceItem.replyValue)
                                            {
                                                SetMemoryValue(address, sequenceItem.replyValue, false);
                                                changeMaskArray[address] = 0;
                                                SendChangeMessageForAddress(address);
                                            }
                                            else
                                            {
                                                if (parChangeManager.PropErrorContainer != null)
                                                {
                                                    parChangeManager.PropErrorContainer.AddError("Memory Bank value can not be write.", this.device, this);
                                                }
                                            }
                                            break;
                                        }
                                }
                            }
                        }
                        break;
                    }
            }

            return true;
        }
        #endregion Change Step: WriteMemoryBank

        #region Daten

        //---------------------------------------------------------------------
        public bool SendSequence(DaliSequence daliSequence)
        {
            // Sends through the device's DALI port and returns false when there is no port.
            DaliPort daliPort = this.DeviceDaliPort;
            if (daliPort == null)
            {
                return false;
            }
            return daliPort.SendSequence(daliSequence);
        }
        //---------------------------------------------------------------------
        public bool SendSequenceContainer(DaliSequenceContainer daliSequenceContainer)
        {
            DaliPort daliPort = this.DeviceDaliPort;
            if (daliPort == null)
            {
                return false;
            }
            // The container is sent on the port's container with no callback, tag or further
            // options.
            return daliSequenceContainer.Send(daliPort.DaliPortContainer, null, 0, null);
        }
        //---------------------------------------------------------------------
        public void SetMemoryValue(int parAddress, TypeReply parReplyType, byte parReplyValue, bool parSendChangeMessage)
        {
            // Grows dataArray with placeholder bytes until the address exists. For example, with 3
            // entries and address 5, entries 3, 4 and 5 are added, and then entry 5 takes the
            // reply type and value.
            while (this.dataArray.Count <= parAddress)
            {
                this.dataArray.Add(new ValidByte(new Common.DataItemDiscriptor("mem"), this));
            }
            this.dataArray[parAddress].ClearSetReplay(parReplyType, parReplyValue);
            if (parSendChangeMessage)
            {
                SendChangeMessageForAddress(parAddress);
            }
        }
        #endregion Daten

        #region Load / Save

        //---------------------------------------------------------------------
        public override bool WriteCheckAttributeXmlExisting()
        {
            // Always true, so the XML writer treats this element as present and calls WriteXml.
            return true;
        }

        //---------------------------------------------------------------------
        public override void WriteXml(Common.XmlWriter writer)
        {
            // Writes an element with bankNumber and bankTypeId attributes and the bytes as
            // dash-separated hex text, which ReadTextXml loads back.
            writer.Xml.WriteStartElement(this.xmlName);

            writer.Xml.WriteAttributeString("bankNumber", bankNumber.ToString());
            writer.Xml.WriteAttributeString("bankTypeId", bankTypeId.ToString());
            //Read: Use ReadTextXml

            if (this.dataArray.Count > 0)
            {
                // An empty bank writes no text, so the element stays empty.
                String s = HelperDataArrayToString();
                writer.Xml.WriteString(s);
            }
            writer.Xml.WriteEndElement();
        }

        //---------------------------------------------------------------------
        public override void ReadAttributeXml(Common.XmlReader reader)
        {
            Byte value = 0;

            // Parses bankNumber as a byte; if the attribute is missing or cannot be read, the
            // current number is kept.
            if (reader.Xml.ReadAttrByteX("bankNumber", ref value))
            {
                bankNumber = value;
            }

        }

        //---------------------------------------------------------------------
        public override void ReadTextXml(Common.XmlReader reader)
        {
            // Empty or missing text leaves dataArray unchanged. Otherwise the parsed bytes are
            // appended to it.
            String s = reader.Xml.ReadString();
            if ((s != null) && (s.Length > 0))
            {
                HelperStringToDataArray(s);
            }
        }

        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        #endregion Load / Save

        #region HelperFunctions

        //---------------------------------------------------------------------
        public String HelperDataArrayToString()
        {
            // Writes each byte as two upper-case hex digits and each invalid byte as "??", joined
            // by "-". For example, bytes 10, invalid, 255 give "0A-??-FF", and an empty array
            // gives "".
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int index = 0; index < this.dataArray.Count; index++)
            {
                if (index > 0)
                {
                    sb.Append("-");
                }
                if (this.dataArray[index].Valid)
                {
                    sb.Append(this.dataArray[index].Wert.ToString("X2"));
                }
                else
                {
                    sb.Append("??");
                }
            }
            return sb.ToString();
        }

        //---------------------------------------------------------------------
        public void HelperStringToDataArray(String s)
        {
            // Parses text made by HelperDataArrayToString and appends to dataArray without
            // clearing it. For "0A-??-FF" it reads "0A" as 10, "??" as an invalid byte and "FF" as
            // 255. Parsing stops at the first separator that is not "-", and a bad hex pair ends
            // it through the catch, keeping the bytes added so far.
            int index = 0;
            try
            {
                while (index < (s.Length - 1))
                {
                    String block = s.Substring(index, 2);
                    ValidByte set = new ValidByte();
                    // "??" in any case gives a ValidByte with no value set.
                    if (String.Compare(block, "??", true) != 0)
                    {
                        byte block_value = byte.Parse(block, System.Globalization.NumberStyles.HexNumber);
                        set.ValidWert = block_value;
                    }
                    this.dataArray.Add(set);
                    index += 2;
                    // A separator is checked only when at least two characters remain, so a
                    // trailing "-" or single character is ignored.
                    if (index < (s.Length - 1))
                    {
                        block = s.Substring(index, 1);
                        if (block.CompareTo("-") != 0)
                        {
                            break;
                        }
                    }
                    index++;
                }
            }
            catch
            {
            }
        }

        //---------------------------------------------------------------------
        public void WriteBool(String parName, bool parValue)
        {
            // Turns the bool into the localized yes or no text, checks it, sets it through the
            // base class and starts a "writeChangeData" scan whatever the writeDataBuffered option
            // is.
            String error = string.Empty;
            String valueString;

            if (parValue == true)
            {
                valueString = Common.Resource.GetString("IDS_Yes");
            }
            else
            {
                valueString = Common.Resource.GetString("IDS_No");
            }
            if (CheckDataItem(parName, null, ref valueString, ref error))
            {
                // The base SetDataItem is called directly, skipping this class's override, so the
                // scan below runs only once.
                if (base.SetDataItem(parName, null, ref valueString, ref error))
                {
                    ScanManager_Base scanManager = new DaliCommunication.ScanManager_Base(this, DeviceDaliPort, "writeChangeData");
                    scanManager.Start();
                }
            }
        }

        //---------------------------------------------------------------------
        public void StartWriteChanges(Common.Progress parProgress)
        {
            // When a progress object is given, one channel is added for this write. Its index is
            // packed with the progress object so the result callback can mark that channel
            // finished.
            Common.TagDataExpander tag = null;
            if (parProgress != null)
            {
                int index = parProgress.AddChannel(1);
                if (index >= 0)
                {
                    tag = new Common.TagDataExpander(parProgress, index);
                }
            }

            // The scan reports its end through DlgStartWriteChangesResult with the tag.
            ScanManager_Base scanManager = new ScanManager_Base(this, DeviceDaliPort, "writeChangeData", new ScanResultEventHandler(DlgStartWriteChangesResult), tag);
            scanManager.Start();
        }

        //---------------------------------------------------------------------
        private void DlgStartWriteChangesResult(bool ok, Object tag)
        {
            // Marks the progress channel finished whether the scan succeeded or not. A missing tag
            // or a bad entry is swallowed, so the callback never throws.
            try
            {
                Common.TagDataExpander tagDataExpander = tag as Common.TagDataExpander;
                if (tagDataExpander != null)
                {
                    Common.Progress progress = tagDataExpander.Get(0) as Common.Progress;
                    int index = (int)tagDataExpander.Get(1);
                    if (progress != null)
                    {
                        progress.SetStepFinished((byte)index);
                    }
                }
            }
            catch
            {
            }
        }

        //---------------------------------------------------------------------
        public void DebugOutChanges()
        {
            bool found = false;

            int changedAdress = 0;
            byte changeIndex = 0;
            while (true)
            {
                changedAdress = GetChangedAddress(0, changeIndex);
                if (changedAdress < 0)
                {
                    break;
                }
                if (!found)
                {
                    found = true;
                }
                byte value = GetWriteValue(changedAdress);
                changeIndex++;
            }
        }

        #endregion HelperFunctions
    }

}
