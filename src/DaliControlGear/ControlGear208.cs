/*
 * Keeps the switch-related state of one control gear as twelve validity-tracked items, each
 * registered under a name in a shared static descriptor list, and fills them from three sources.
 * ScanStep and SetScanStepResult work as a pair driven by scanManager.UserIndex: phase 0 sends a
 * detection query and records p208_Detected, and phase 1 sends one query for the selected item and
 * stores its reply. GetDaliItem updates the same items from recorded bus traffic, taking set
 * values from the parent's DTR and read values from replies. CaptureValueRange, ResetGear and
 * ResetCommand read or overwrite these items. Every dispatch goes by the string names registered
 * in Init, so a name must match across all of these methods.
 */
using System;

namespace DaliControlGear {
    /// <summary>
    /// One instance belongs to one parent ControlGear and reaches the bus address, the port and the
    /// DTR only through it, so controlGear must be set before ScanStep or the address properties
    /// are used.
    /// </summary>
    public class ControlGear208 : Common.ElementDataItems {
        /// <summary>
        /// Shared by all instances and built once by Init; the constructor,
        /// FillDataItemDiscriptorList and every item lookup resolve names against it.
        /// </summary>
        static private Common.DataItemDiscriptorList dataItemList; //!< Liste mit Basistyp um die Zugriffe übersichtlich zu halten

        /// <summary>
        /// Gate for most other logic: CaptureValueRange, phase 1 of ScanStep, ResetGear and the
        /// CheckInvalidMissingReply call in GetDaliItem all depend on it being true.
        /// </summary>
        public Common.ValidBool p208_Detected;
        public Common.ValidByte p208_UpSwitchOnThreshold;
        public Common.ValidByte p208_UpSwitchOffThreshold;
        public Common.ValidByte p208_DownSwitchOnThreshold;
        public Common.ValidByte p208_DownSwitchOffThreshold;
        public Common.ValidByte p208_ErrorHoldOffTime;
        public Common.ValidByte p208_ReferenceRunning;
        public Common.ValidByte p208_ReferenceMeasurementFailed;
        /// <summary>
        /// Registered and looked up under the name p208_Features, with an s, and the scan, store
        /// and capture switches use that spelling too.
        /// </summary>
        public Common.ValidByte p208_Feature;
        public Common.ValidByte p208_GearType;
        public Common.ValidByte p208_SwitchStatus;
        public Common.ValidByte p208_Version;
                                                     
        /// <summary>
        /// Parent element; supplies shortAddress, port, dtr, levelMin, the container chain and
        /// CommunicationAllowed to this class.
        /// </summary>
        public ControlGear  controlGear; //!< Übergeordnetes ControlGear Element
        /// <summary>
        /// Shifts the parent's short address one bit left and sets the lowest bit. For example,
        /// short address 5 gives 5&lt;&lt;1 = 10, then 10|1 = 11 (0x0B). The cast to byte drops any
        /// bit shifted past bit 7. ScanStep uses this value as the first byte of every item query.
        /// </summary>
        public byte         HighByteEins { get { return ((byte)((controlGear.shortAddress.Wert << 1) | 1)); } }  //!der lesene High-Byte für alle DT8 Befehle
        /// <summary>
        /// Same shift without setting the low bit, so short address 5 gives 10 (0x0A).
        /// </summary>
        public byte         HighByte { get { return ((byte)(controlGear.shortAddress.Wert << 1)); } }
        /// <summary>
        /// Resolved again on every read from the parent's container chain, so the result follows
        /// the current container state rather than a stored reference.
        /// </summary>
        public DaliCommunication.DaliPort DaliPort {  //!< Ermittelt die Daliport an der das Ecg Gear angeschlossen ist
            get { 
                // Both containers must exist; otherwise null is returned instead of a port looked
                // up by the parent's port number, so callers must handle null.
                if (controlGear.controlGearContainer != null && controlGear.controlGearContainer.daliPortContainer != null)
                    return (DaliCommunication.DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
                else
                    return (null);
            }
        }
        /// <summary>
        /// Passed only to the four threshold items in the constructor; the other items are built
        /// without it.
        /// </summary>
        private Common.DataChangeLog dataChangeLog;

        static public void Init() {
            // Guarded so the shared list is filled only once; every descriptor gets the same
            // second argument, 75, and the names given here are the keys all other methods use.
            if (dataItemList == null) {
                dataItemList = new Common.DataItemDiscriptorList();
                // Lookups elsewhere go by name, so the order of these entries does not affect
                // them, even though it differs from the field and constructor order.
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_Detected", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_UpSwitchOnThreshold", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_UpSwitchOffThreshold", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_DownSwitchOnThreshold", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_DownSwitchOffThreshold", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_ReferenceRunning", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_ReferenceMeasurementFailed", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_ErrorHoldOffTime", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_Features", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_GearType", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_SwitchStatus", 75));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p208_Version", 75));

            }
        }

        //! Konstruktor
        /*!
             \param controlGear : übergeordnetes ControlGear Element
          */
        public ControlGear208(ControlGear controlGear, Common.DataChangeLog dataChangeLog) : base() {
            // Builds the static list lazily when no earlier Init call did so, because the
            // GetDataItemByName lookups below need it.
            if (dataItemList == null)
                Init();
            this.controlGear = controlGear;
            this.dataChangeLog = dataChangeLog;


            /*******************************************************************/
            /* Noch vor base.FillDataItemDiscriptorList einstellen */
            xmlName = "ControlGear208";
            name = "Switch";

            // Each item is created from its descriptor with this instance as owner and then
            // appended to the inherited dataItems collection, which ScanStep later hands to
            // CheckScanOnlyIfInvalid.
            p208_Detected = new Common.ValidBool(dataItemList.GetDataItemByName("p208_Detected"), this);
            dataItems.Add(p208_Detected);
            // Only the four threshold items receive dataChangeLog; detection, hold-off time,
            // features, gear type, switch status, version and the two reference items are built
            // without it.
            p208_UpSwitchOnThreshold = new Common.ValidByte(dataItemList.GetDataItemByName("p208_UpSwitchOnThreshold"),this, dataChangeLog);
            dataItems.Add(p208_UpSwitchOnThreshold);
            p208_UpSwitchOffThreshold = new Common.ValidByte(dataItemList.GetDataItemByName("p208_UpSwitchOffThreshold"), this,dataChangeLog);
            dataItems.Add(p208_UpSwitchOffThreshold);
            p208_DownSwitchOnThreshold = new Common.ValidByte(dataItemList.GetDataItemByName("p208_DownSwitchOnThreshold"), this,dataChangeLog);
            dataItems.Add(p208_DownSwitchOnThreshold);
            p208_DownSwitchOffThreshold = new Common.ValidByte(dataItemList.GetDataItemByName("p208_DownSwitchOffThreshold"), this,dataChangeLog);
            dataItems.Add(p208_DownSwitchOffThreshold);
            p208_ErrorHoldOffTime = new Common.ValidByte(dataItemList.GetDataItemByName("p208_ErrorHoldOffTime"), this);
            dataItems.Add(p208_ErrorHoldOffTime);
            p208_Feature = new Common.ValidByte(dataItemList.GetDataItemByName("p208_Features"), this);
            dataItems.Add(p208_Feature);
            p208_GearType = new Common.ValidByte(dataItemList.GetDataItemByName("p208_GearType"), this);
            dataItems.Add(p208_GearType);
            p208_SwitchStatus = new Common.ValidByte(dataItemList.GetDataItemByName("p208_SwitchStatus"), this);
            dataItems.Add(p208_SwitchStatus);
            p208_Version = new Common.ValidByte(dataItemList.GetDataItemByName("p208_Version"), this);
            dataItems.Add(p208_Version);
            p208_ReferenceRunning = new Common.ValidByte(dataItemList.GetDataItemByName("p208_ReferenceRunning"), this);
            dataItems.Add(p208_ReferenceRunning);
            p208_ReferenceMeasurementFailed = new Common.ValidByte(dataItemList.GetDataItemByName("p208_ReferenceMeasurementFailed"), this);
            dataItems.Add(p208_ReferenceMeasurementFailed);
        }

        /// <summary>
        /// Appends this element's descriptors to the caller's list, either a default subset or the
        /// whole shared list, and then always lets the base class add its own.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Adds descriptors only when deep lies in 1..deepMax. For example, deep 0, or deep 3
            // with deepMax 2, adds nothing here, but the base call below still runs.
            if (deep <= deepMax && deep > 0)
            {
                // The default set leaves out features, gear type, switch status and version.
                if (onlyDefault == true)
                {//Standard
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p208_Detected"));
                    list.AddItem(dataItemList.GetDataItemByName("p208_UpSwitchOnThreshold"));
                    list.AddItem(dataItemList.GetDataItemByName("p208_UpSwitchOffThreshold"));
                    list.AddItem(dataItemList.GetDataItemByName("p208_DownSwitchOnThreshold"));
                    list.AddItem(dataItemList.GetDataItemByName("p208_DownSwitchOffThreshold"));
                    list.AddItem(dataItemList.GetDataItemByName("p208_ErrorHoldOffTime"));                    
                    list.AddItem(dataItemList.GetDataItemByName("p208_ReferenceRunning"));
                    list.AddItem(dataItemList.GetDataItemByName("p208_ReferenceMeasurementFailed"));
                }
                else
                {
                    // Copies the shared list as a whole, including the four items the default set
                    // omits.
                    list.AddList(dataItemList);
                }

            }
            // Always reached, whatever the depth check decided.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        //! Erstellung einer Zeichenfolge, die das ControlGear208 beschreibt  
        public override string ToString() {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();

            // Returns the fixed text Switch... regardless of any item value.
            stringBuilder.Append("Switch...");
            return stringBuilder.ToString();
        }

        //! Aufnahme von Extrem-Werten.
        /*!
           Diese Funktion wird von einer Bubule-Liste benutzt, um Extremwerte zu ermitteln. Die Name Komponete spezifiziert das Item dessen Wert in die valueRange Klasse eingetragen werden sollen.
          \param name      : Die Komponente die gerade verarbeitet werden soll.
          \param valueRange: Klasse die den Extremwert aufnimmt.
          \remark Die Funktion wird ausgeführt wenn der Punkt selektiert wurde.
          */
        override public void CaptureValueRange(string name, ref Common.ValueRange valueRange, bool parRealChanged) {
            // Nothing is captured while parRealChanged is true, nor when detection is unknown or
            // false, so undetected gear never adds to the extremes.
            if (parRealChanged == true)
                return;
            if (p208_Detected.Valid == false)
                return;
            if (p208_Detected.Wert == false)
                return;

            // Switch status, gear type and features are captured as bit maps, detection as a bool,
            // and all others as plain bytes; a name not listed leaves valueRange untouched.
            switch (name) {
                case "p208_UpSwitchOnThreshold":
                    valueRange.CaptureValidByte(p208_UpSwitchOnThreshold);
                    break;
                case "p208_UpSwitchOffThreshold":
                    valueRange.CaptureValidByte(p208_UpSwitchOffThreshold);
                    break;
                case "p208_DownSwitchOnThreshold":
                    valueRange.CaptureValidByte(p208_DownSwitchOnThreshold);
                    break;
                case "p208_DownSwitchOffThreshold":
                    valueRange.CaptureValidByte(p208_DownSwitchOffThreshold);
                    break;
                case "p208_ErrorHoldOffTime":
                    valueRange.CaptureValidByte(p208_ErrorHoldOffTime);
                    break;
                case "p208_SwitchStatus":
                    valueRange.CaptureValidByteBitMap(p208_SwitchStatus);
                    break;
                case "p208_GearType":
                    valueRange.CaptureValidByteBitMap(p208_GearType);
                    break;
                case "p208_Features":
                    valueRange.CaptureValidByteBitMap(p208_Feature);
                    break;
                case "p208_Detected":
                    valueRange.CaptureValidBool(p208_Detected);
                    break;
                case "p208_Version":
                    valueRange.CaptureValidByte(p208_Version);
                    break;
                case "p208_ReferenceRunning":
                    valueRange.CaptureValidByte(p208_ReferenceRunning);
                    break;
                case "p208_ReferenceMeasurementFailed":
                    valueRange.CaptureValidByte(p208_ReferenceMeasurementFailed);
                    break;
            }
        }

        /// <summary>
        /// Acts only when p208_Detected.Wert is true and writes the same five values as
        /// ResetCommand: up switch on 1, up switch off 255, down switch on 255, down switch off 0,
        /// hold-off 0.
        /// </summary>
        public void ResetGear() {
            if (p208_Detected.Wert == true) {
                p208_UpSwitchOnThreshold.ValidWert = 1;
                p208_UpSwitchOffThreshold.ValidWert = 255;
                p208_DownSwitchOnThreshold.ValidWert = 255;
                p208_DownSwitchOffThreshold.ValidWert = 0;
                p208_ErrorHoldOffTime.ValidWert = 0;
            }
        }

        //! Definiert den Scan-Vorgang für weitere 'Einzel'-Items.
        /*!
           Mit dieser Funktion können für das ControlGear208-Element aditionale Scan-Funktionen eingebunden werden. 
           Die Funktion wird benutzt wenn isSingleDataItem()==true ist.
           \param   scanManager Ermöglicht u.a. die Abfrage nach dem aktuell ausgewählten Einzel-Item.
           \result  Run : Eine Abfrage wurde gesendet, sonst Ok
        */
        override public Common.TypeQueryDataItemResult ScanStep(DaliCommunication.ScanManager_Base scanManager) {
            // Stays null unless a query is built; the final check turns null into Ok and anything
            // else into a sent sequence and Run.
            DaliCommunication.DaliSequence sequence = null;
            // Each of these three checks ends the step with Ok without sending anything: a
            // different port, communication not allowed by the parent, or CheckScanOnlyIfInvalid
            // returning true for this element's items.
            if (controlGear.port.Wert != scanManager.Port)
                return (Common.TypeQueryDataItemResult.Ok);

            if (controlGear.CommunicationAllowed() == false)
                return (Common.TypeQueryDataItemResult.Ok);

            if (CheckScanOnlyIfInvalid(scanManager, dataItems) == true)
                return (Common.TypeQueryDataItemResult.Ok);

            // Phase 0 decides detection. The switch only filters: any name that does not belong to
            // this element returns Ok, and every name of its own falls through to the detection
            // logic.
            if (scanManager.UserIndex == 0)
            {
                // GetItemName gives the item currently selected for scanning; phase 1 reads it
                // again because the state can move there within this same call.
                string scanItemName = scanManager.GetItemName();
                switch (scanItemName)
                {
                    case "p208_Detected":
                        break;
                    case "p208_UpSwitchOnThreshold":
                        break;
                    case "p208_UpSwitchOffThreshold":
                        break;
                    case "p208_DownSwitchOnThreshold":
                        break;
                    case "p208_DownSwitchOffThreshold":
                        break;
                    case "p208_ErrorHoldOffTime":
                        break;
                    case "p208_Features":
                        break;
                    case "p208_GearType":
                        break;
                    case "p208_SwitchStatus":
                        break;
                    case "p208_Version":
                        break;
                    case "p208_ReferenceRunning":
                        break;
                    case "p208_ReferenceMeasurementFailed":
                        break;
                    default:
                        return Common.TypeQueryDataItemResult.Ok;
                }
                // Known detection avoids a query. True moves to phase 1 within this call, so the
                // block below builds the item query at once; false ends with Ok because there is
                // nothing to scan.
                if (p208_Detected.Valid == true)
                {
                    if (p208_Detected.Wert == true)
                        scanManager.UserIndex = 1;
                    else
                        return Common.TypeQueryDataItemResult.Ok;
                }
                else
                {
                    // Unknown detection sends a query whose second command ends in 0xFF, the same
                    // bytes used for p208_Version. UserIndex stays 0, so the phase 1 block is
                    // skipped and case 0 of SetScanStepResult evaluates the reply.
                    sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                    sequence.AddTwoByteCommand(0xC1, 0x07);
                    sequence.AddTwoByteCommand(HighByteEins, 0xFF);
                }
            }
            // Phase 1 builds one query per item: the 0xC1,0x07 command followed by HighByteEins
            // and a byte equal to the reply number GetDaliItem matches, e.g. 0xF2 = 242 for
            // Cmd_242 and 0xF0 = 240 for Cmd_240. p208_Detected and unknown names build nothing
            // and so return Ok.
            if (scanManager.UserIndex == 1)
            {
                string scanItemName = scanManager.GetItemName();
                switch (scanItemName)
                {
                    case "p208_Detected":
                        break;
                    case "p208_UpSwitchOnThreshold":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF2);

                        break;
                    case "p208_UpSwitchOffThreshold":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF3);
                        break;
                    case "p208_DownSwitchOnThreshold":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF4);
                        break;
                    case "p208_DownSwitchOffThreshold":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF5);
                        break;
                    case "p208_ErrorHoldOffTime":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF6);
                        break;
                    case "p208_Features":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF0);
                        break;
                    case "p208_GearType":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF7);
                        break;
                    case "p208_SwitchStatus":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF1);
                        break;
                    case "p208_Version":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xFF);
                        break;
                    case "p208_ReferenceRunning":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xF9);
                        break;
                    case "p208_ReferenceMeasurementFailed":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Scan);
                        sequence.AddTwoByteCommand(0xC1, 0x07);
                        sequence.AddTwoByteCommand(HighByteEins, 0xFA);
                        break;
                }
            }
            if (sequence != null)
            {
                // Handing the sequence to the manager and answering Run marks a pending query; its
                // reply comes back through SetScanStepResult in the same UserIndex phase.
                scanManager.SendSequence(sequence);
                return Common.TypeQueryDataItemResult.Run;
            }
            return Common.TypeQueryDataItemResult.Ok;
        }


        /// <summary>
        /// Evaluates the reply to the sequence ScanStep sent. It always reads reply index 1, the
        /// answer to the second of the two commands, and branches on the same UserIndex phase.
        /// </summary>
        override public bool SetScanStepResult(DaliCommunication.ScanManager_Base scanManager, DaliCommunication.DaliSequence sequence) {
            switch (scanManager.UserIndex)
            {
                case 0:
                    // Any value reply of 1 or more marks the gear as detected and moves to phase
                    // 1; for example, 3 counts as detected and 0 does not, and both return true.
                    // An Invalid reply clears detection back to unknown, any other reply type sets
                    // it to false, and both of these return false.
                    switch (sequence.GetReplyType(1))
                    {
                        case Common.TypeReply.Value:
                            if (sequence.GetReplyValue(1) >= 1)
                            {
                                p208_Detected.ValidWert = true;
                                scanManager.UserIndex = 1;
                                return true;
                            }
                            else
                            {
                                p208_Detected.ValidWert = false;
                                return true;
                            }
                        case Common.TypeReply.Invalid:
                            p208_Detected.Clear();
                            return false;
                        default:
                            p208_Detected.ValidWert = false;
                            return false;
                    }
                default:
                    // Phase 1 stores only when StoreResultNow is true. ClearSetReplay receives the
                    // reply type and value together, and this branch always ends with false.
                    // p208_Detected has no case here.
                    if (scanManager.StoreResultNow == true)
                    {
                        string scanItemName = scanManager.GetItemName();
                        // The stored field is chosen by name again, so the name must be the one
                        // ScanStep used for the same step.
                        switch (scanItemName)
                        {
                            case "p208_UpSwitchOnThreshold":
                                p208_UpSwitchOnThreshold.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_UpSwitchOffThreshold":
                                p208_UpSwitchOffThreshold.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_DownSwitchOnThreshold":
                                p208_DownSwitchOnThreshold.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_DownSwitchOffThreshold":
                                p208_DownSwitchOffThreshold.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_ErrorHoldOffTime":
                                p208_ErrorHoldOffTime.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_Features":
                                p208_Feature.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_GearType":
                                p208_GearType.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_SwitchStatus":
                                p208_SwitchStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_Version":
                                p208_Version.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_ReferenceRunning":
                                p208_ReferenceRunning.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            case "p208_ReferenceMeasurementFailed":
                                p208_ReferenceMeasurementFailed.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                        }
                    }
                    break;
            }
            return (false);
        }

                //! Sammelt die Anlagendaten für eine CSV Datei.
        /*!
         \param daliItem     : Diese Struktur enthält alle relevanten Daten.
         */
        override public void GetDaliItem(DaliCommunication.DaliItem daliItem, bool parIecInputDeviceMode) {
            // Without a parent there is no DTR to read and no address context, so the item is
            // ignored.
            if (controlGear == null)
                return;
            // The missing-reply check on the parent runs only when detection is both valid and
            // true.
            if (p208_Detected.Valid == true && p208_Detected.Wert == true)
                controlGear.CheckInvalidMissingReply(daliItem);

            // Only commands and replies are handled; other item groups change nothing apart from
            // the missing-reply check above.
            switch (daliItem.group) {
                case DaliCommunication.TypDaliItemGroup.Command:
                    // A command flagged IsTwice is applied only when twice is Yes, so a single
                    // unrepeated copy of such a command changes nothing.
                    if (daliItem.IsTwice && daliItem.twice != DaliCommunication.TypeTwice.Yes)
                        return;
                    // Commands 225 to 229 copy the parent's current DTR into the matching setting,
                    // with a change-log entry carrying the item's absoluteTime and time.
                    switch (daliItem.cmdNr) {
                        case DaliCommunication.TypeCmdNr.Cmd_225: 
                            p208_UpSwitchOnThreshold.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time,daliItem,controlGear.dtr);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_226: 
                            p208_UpSwitchOffThreshold.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlGear.dtr);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_227: 
                            p208_DownSwitchOnThreshold.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlGear.dtr);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_228: 
                            p208_DownSwitchOffThreshold.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlGear.dtr);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_229: 
                            p208_ErrorHoldOffTime.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlGear.dtr);
                            break;
                    }
                    break;
                case DaliCommunication.TypDaliItemGroup.Reply:
                    // The first pass records reply type and value with a change-log entry for 241
                    // to 246, 249 and 250; 240, 247 and 255 are not handled in this pass.
                    switch (daliItem.cmdNr) {
                        case DaliCommunication.TypeCmdNr.Cmd_241: 
                            p208_SwitchStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_242: 
                            p208_UpSwitchOnThreshold.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_243: 
                            p208_UpSwitchOffThreshold.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_244: 
                            p208_DownSwitchOnThreshold.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_245: 
                            p208_DownSwitchOffThreshold.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_246: 
                            p208_ErrorHoldOffTime.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_249: 
                            p208_ReferenceRunning.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case DaliCommunication.TypeCmdNr.Cmd_250: 
                            p208_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                    }
                    // The second pass runs only when ReplyExistOk is true and writes the raw reply
                    // directly. 242 to 245 and 248 are skipped; 241, 246, 249 and 250 are written
                    // a second time without a log entry; features, gear type and version are
                    // updated only here.
                    if (daliItem.ReplyExistOk == true)
                        switch (daliItem.cmdNr) {
                            case DaliCommunication.TypeCmdNr.Cmd_242: break;
                            case DaliCommunication.TypeCmdNr.Cmd_243: break;
                            case DaliCommunication.TypeCmdNr.Cmd_244: break;
                            case DaliCommunication.TypeCmdNr.Cmd_245: break;
                            case DaliCommunication.TypeCmdNr.Cmd_248: break;
                            case DaliCommunication.TypeCmdNr.Cmd_240:
                                // Cmd_240 fills the item registered as p208_Features.
                                p208_Feature.ValidWert = daliItem.reply;
                                break;
                            case DaliCommunication.TypeCmdNr.Cmd_241:
                                p208_SwitchStatus.ValidWert = daliItem.reply;
                                break;
                            case DaliCommunication.TypeCmdNr.Cmd_246:
                                p208_ErrorHoldOffTime.ValidWert = daliItem.reply;
                                break;
                            case DaliCommunication.TypeCmdNr.Cmd_247:
                                p208_GearType.ValidWert = daliItem.reply;
                                break;
                            case DaliCommunication.TypeCmdNr.Cmd_249:
                                p208_ReferenceRunning.ValidWert = daliItem.reply;
                                break;
                            case DaliCommunication.TypeCmdNr.Cmd_250:
                                p208_ReferenceMeasurementFailed.ValidWert = daliItem.reply;
                                break;
                            case DaliCommunication.TypeCmdNr.Cmd_255:
                                p208_Version.ValidWert = daliItem.reply;
                                break;
                        }

                    break;
            }
            return;
        }

        /// <summary>
        /// Writes the same five defaults as ResetGear but without the detection check, and also
        /// sets the parent's levelMin when a parent exists.
        /// </summary>
        public void ResetCommand(DaliCommunication.DaliItem daliItem)
        {
            // Resulting state: up switch on 1, up switch off 255, down switch on 255, down switch
            // off 0, error hold-off 0, whatever the values were before.
            p208_UpSwitchOnThreshold.ValidWert = 1;
            p208_UpSwitchOffThreshold.ValidWert = 255;
            p208_DownSwitchOnThreshold.ValidWert = 255;
            p208_DownSwitchOffThreshold.ValidWert = 0;
            p208_ErrorHoldOffTime.ValidWert = 0;
            if (controlGear != null)
            {
                // levelMin belongs to the parent ControlGear, so this is the only write in this
                // method that reaches outside the twelve items.
                controlGear.levelMin.ValidWert = 254;
            }
        }

    }
}
