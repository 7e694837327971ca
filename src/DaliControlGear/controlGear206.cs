/*
 * Models the converter settings of one control gear as seven data items: a detection flag and six
 * byte values. Their descriptors live in one static list shared by every instance. Values are
 * filled in two ways. First, an active scan in which ScanStep sends queries and SetScanStepResult
 * stores the replies, both keyed on scanManager.UserIndex (0 for the detection query, 1 for a
 * single item). Second, passive monitoring in which GetDaliItem takes replies seen on the bus by
 * command number. CaptureValueRange, the scan and the detection check before missing-reply
 * handling all depend on p206_Detected being valid and true.
 */
using System;
using System.Text;
using System.Windows.Forms;

using DaliCommunication;
using Common;

//Converter Settings
namespace DaliControlGear
{
    /// <summary>
    /// Reaches address, port and container through the wrapped controlGear, so that reference must
    /// be set before any property or scan method is used.
    /// </summary>
    public class ControlGear206 : ElementDataItems
    {


     //Zugriff auf das controlGear das enthalten ist
        public ControlGear controlGear;

        //DataItemStaticList mit DataItemDiscriptoren für die Erweiterung von XmlElementAdvancedList (wird nur einmal erstellt)
        private static DataItemDiscriptorList dataItemList;

        //DataChangeLog
        private DataChangeLog dataChangeLog;

        //shortAddress *2+1 (Hilfsbyte aus AdressB)
        public byte HighByteEins { get { return (byte)(controlGear.shortAddress.Wert * 2 + 1); } }

        //shortAddress *2 (Hilfsbutye aus AdressA)
        public byte HighByte { get { return (byte)(controlGear.shortAddress.Wert * 2); } }

        //Zugriffsmöglichkeit auf den DaliPort über ControlGear
        public DaliPort DaliPort
        {
            // Resolves the port by walking from the control gear to its container and then to the
            // port container, returning null if either link is missing.
            get
            {
                if (controlGear.controlGearContainer == null)
                    return null;
                if (controlGear.controlGearContainer.daliPortContainer == null)
                    return null;
                // The element is looked up by the gear's port number and cast, so the element
                // found there must be a DaliPort or the cast throws.
                return (DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
            }
        }
        /*
             * DataItem Variablen
             * (werden in datItems im Konstruktor gefüllt)
             * */

        //DataItem p206_Detected Common.ValidBool
        public ValidBool p206_Detected;

//DataItem p206_DimmingCurve Common.ValidByte
        public ValidByte p206_DimmingCurve;

//DataItem p206_OutputLevel Common.ValidByte
        public ValidByte p206_OutputLevel;

//DataItem p206_ConverterFeatures Common.ValidByte
        public ValidByte p206_ConverterFeatures;

//DataItem p206_FailureStatus Common.ValidByte
        public ValidByte p206_FailureStatus;

//DataItem p206_ConverterStatus Common.ValidByte
        public ValidByte p206_ConverterStatus;

//DataItem p206_ExtendedVersionNumber Common.ValidByte
        public ValidByte p206_ExtendedVersionNumber;

        //Erstellung der DataItemDiscriptorList
        public static void Init()
        {
            // Builds the descriptor list only once per process, because every instance shares the
            // static field.
            if (dataItemList == null)
            {
                //DataItemList Erstellung
                dataItemList = new DataItemDiscriptorList();

                // These descriptor names are the lookup keys used by the constructor,
                // FillDataItemDiscriptorList, CaptureValueRange, ScanStep and SetScanStepResult,
                // so a renamed entry must be changed in all of them.
                dataItemList.list.Add(new DataItemDiscriptor("p206_Detected", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p206_DimmingCurve", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p206_OutputLevel", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p206_ConverterFeatures", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p206_FailureStatus", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p206_ConverterStatus", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p206_ExtendedVersionNumber", 75));

            }
        }

        //Konstruktor
        public ControlGear206(ControlGear controlGear, DataChangeLog dataChangeLog)
        {
            //erstmaliges Füllen der DataItemListe
            if (dataItemList == null)
                Init();

            // The constructor sets these references before creating the items, and every later
            // call dereferences controlGear through HighByteEins, DaliPort or
            // CommunicationAllowed.
            this.controlGear = controlGear;
            this.dataChangeLog = dataChangeLog;

            //Name
            xmlName = "ControlGear206";
            // The same text appears as the constant result of ToString.
            name = "Converter";

        /*
         * Erstellung und Eintragen der DataItems in die DataItemListe
         * */

 //DataItem p206_Detected:Common.ValidBool erstellen und in die Liste aufnehmen.
            p206_Detected = new ValidBool(dataItemList.GetDataItemByName("p206_Detected"), this);
            // Each item is also added to dataItems, the collection later handed to
            // CheckScanOnlyIfInvalid in ScanStep.
            dataItems.Add(p206_Detected);

//DataItem p206_DimmingCurve:Common.ValidByte erstellen und in die Liste aufnehmen.
            p206_DimmingCurve = new ValidByte(dataItemList.GetDataItemByName("p206_DimmingCurve"), this);
            dataItems.Add(p206_DimmingCurve);

//DataItem p206_OutputLevel:Common.ValidByte erstellen und in die Liste aufnehmen.
            p206_OutputLevel = new ValidByte(dataItemList.GetDataItemByName("p206_OutputLevel"), this);
            dataItems.Add(p206_OutputLevel);

//DataItem p206_ConverterFeatures:Common.ValidByte erstellen und in die Liste aufnehmen.
            p206_ConverterFeatures = new ValidByte(dataItemList.GetDataItemByName("p206_ConverterFeatures"), this, dataChangeLog);
            // Of the seven items, only ConverterFeatures, FailureStatus and ConverterStatus get
            // the change log passed in.
            dataItems.Add(p206_ConverterFeatures);

//DataItem p206_FailureStatus:Common.ValidByte erstellen und in die Liste aufnehmen.
            p206_FailureStatus = new ValidByte(dataItemList.GetDataItemByName("p206_FailureStatus"), this, dataChangeLog);
            dataItems.Add(p206_FailureStatus);

//DataItem p206_ConverterStatus:Common.ValidByte erstellen und in die Liste aufnehmen.
            p206_ConverterStatus = new ValidByte(dataItemList.GetDataItemByName("p206_ConverterStatus"), this, dataChangeLog);
            dataItems.Add(p206_ConverterStatus);

//DataItem p206_ExtendedVersionNumber:Common.ValidByte erstellen und in die Liste aufnehmen.
            p206_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p206_ExtendedVersionNumber"), this);
            dataItems.Add(p206_ExtendedVersionNumber);

        }

        /// <summary>
        /// Adds this element's descriptors to a caller-supplied list, then lets the base class add
        /// those of subordinate containers.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own descriptors are added only for deep from 1 to deepMax. For example, deep 0 or
            // deep 4 with deepMax 3 adds nothing here, but the base call below still runs.
            if ((deep <= deepMax)&(deep>0))
            {
                // With onlyDefault the entries are picked one by one in a fixed order, with
                // OutputLevel ahead of DimmingCurve; otherwise the whole static list is appended.
                if (onlyDefault)
            {
                //Kopiert die Defaultwerte aus der statischen Liste zur Erweiterung der übergebenen Liste
                list.AddItem(dataItemList.GetDataItemByName("toString"));

                list.AddItem(dataItemList.GetDataItemByName("p206_Detected"));

                list.AddItem(dataItemList.GetDataItemByName("p206_OutputLevel"));

                list.AddItem(dataItemList.GetDataItemByName("p206_DimmingCurve"));

                list.AddItem(dataItemList.GetDataItemByName("p206_ConverterFeatures"));

                list.AddItem(dataItemList.GetDataItemByName("p206_FailureStatus"));

                list.AddItem(dataItemList.GetDataItemByName("p206_ConverterStatus"));

                list.AddItem(dataItemList.GetDataItemByName("p206_ExtendedVersionNumber"));

            }
            else
            {
                //Kopiert die statische Liste zur Erweiterung der übergebenen Liste
                list.AddList(dataItemList);

            }
            }
            //Ergänzt die Liste durch DataItems aus untegeordneten Containern
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);

        }

        /// <summary>
        /// Returns the fixed text no matter what the item values are.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Converter...");
            return sb.ToString();
        }

        /// <summary>
        /// Adds the current value of the named item to valueRange; names that are not listed do
        /// nothing.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            // Returns at once when parRealChanged is true, so nothing is captured in that case.
            if (parRealChanged)
                 return;

           // Values are captured only from a converter whose detection flag is known and true; an
           // unknown or false flag leaves valueRange untouched.
           if (!p206_Detected.Valid) return;

            if (!p206_Detected.Wert) return;
            switch (name)
            {
        	
                case "p206_Detected":
                    valueRange.CaptureValidBool(p206_Detected);
                    break;
        	
                case "p206_DimmingCurve":
                    // DimmingCurve alone is captured as a bit map, while the other byte items use
                    // the plain byte capture.
                    valueRange.CaptureValidByteBitMap(p206_DimmingCurve);
                    break;
        	
                case "p206_OutputLevel":
                    valueRange.CaptureValidByte(p206_OutputLevel);
                    break;
        	
                case "p206_ConverterFeatures":
                    valueRange.CaptureValidByte(p206_ConverterFeatures);
                    break;
        	
                case "p206_FailureStatus":
                    valueRange.CaptureValidByte(p206_FailureStatus);
                    break;
        	
                case "p206_ConverterStatus":
                    valueRange.CaptureValidByte(p206_ConverterStatus);
                    break;
        	
                case "p206_ExtendedVersionNumber":
                    valueRange.CaptureValidByte(p206_ExtendedVersionNumber);
                    break;
            }
        }

        public void ResetGear()
        {
        }

        /// <summary>
        /// Returns Run after handing a query to the scan manager; returns Ok when there is nothing
        /// to send for this item.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;

            // Only the scan manager's own port is scanned, and gear on other ports is reported as
            // done.
            if (controlGear.port.Wert != scanManager.Port) return TypeQueryDataItemResult.Ok;

            if (!controlGear.CommunicationAllowed())return TypeQueryDataItemResult.Ok;

            // The skip decision for the whole item set is left to CheckScanOnlyIfInvalid; when it
            // returns true, no query is sent.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
                return TypeQueryDataItemResult.Ok;

            string name;
            
            //Zu Beginn des Scans, d.h. mit Index 0 Wird die Detected-Abfrage ausgelöst
            if (scanManager.UserIndex == 0)
            {
            	
                // In phase 0 any of the seven names leads to the detection logic, because each
                // item read needs a known detection first.
                name = scanManager.GetItemName();
                switch (name)
                {
                    case "p206_Detected":
                    case "p206_DimmingCurve":
                    case "p206_OutputLevel":
                    case "p206_ConverterFeatures":
                    case "p206_FailureStatus":
                    case "p206_ConverterStatus":
                    case "p206_ExtendedVersionNumber":
                       // When detection is already known true, UserIndex becomes 1 and control
                       // falls through to the phase-1 block below in the same call. For a known
                       // false flag the item is reported done without a query.
                       if (p206_Detected.Valid)
                        {
                           //Detected ist schon einmaö angefragt worden, hier gelandet weil das Einlesen des Einzelwertes angestoßen wird
                            if (p206_Detected.Wert)
                            {
                              //wenn Detected == 1 weiter mit den einzelnen DataItems
                                scanManager.UserIndex = 1;
                            }
                            else
                                return(TypeQueryDataItemResult.Ok);
                        }
                        else
                        {
                           //noch nie abgefragt
                            //DataItem p206_Detected
                            sequence = new DaliSequence(TypePriority.Priority4);
                            // A detection query is the same leading two-byte command followed by
                            // the query byte sent to HighByteEins, which is shortAddress*2+1
                            // (short address 5 gives 11). Its reply is read as index 1 in
                            // SetScanStepResult.
                            sequence.AddTwoByteCommand(193, 5);
                            sequence.AddTwoByteCommand(HighByteEins, 255);
                        }
                        break;
                }
            }

            //dann Detected reagiert hat wird hier auf das gerade abgefragte DataItem zugegriffen
            if (scanManager.UserIndex == 1)
            {
                // UserIndex is 1 here, either from the fall-through above or from
                // SetScanStepResult after a positive detection reply.
                name = scanManager.GetItemName();
                switch (name)
                {

                    // Detection has already been resolved by phase 0, so its name builds no
                    // sequence and the method returns Ok.
                    case "p206_Detected":
                        break;
                    case "p206_DimmingCurve":
                        //DataItem p206_DimmingCurve
                        sequence = new DaliSequence(TypePriority.Priority4);
                        sequence.AddTwoByteCommand(193, 5);
                        // Each item query repeats the leading command and differs only in the
                        // second command's byte: 238 through 242 for the five status items and 255
                        // for the version number.
                        sequence.AddTwoByteCommand(HighByteEins, 238, null);
                        break;

                    case "p206_OutputLevel":
                        //DataItem p206_OutputLevel
                        sequence = new DaliSequence(TypePriority.Priority4);
                        sequence.AddTwoByteCommand(193, 5);
                        sequence.AddTwoByteCommand(HighByteEins, 239, null);
                        break;

                    case "p206_ConverterFeatures":
                        //DataItem p206_ConverterFeatures
                        sequence = new DaliSequence(TypePriority.Priority4);
                        sequence.AddTwoByteCommand(193, 5);
                        sequence.AddTwoByteCommand(HighByteEins, 240, null);
                        break;

                    case "p206_FailureStatus":
                        //DataItem p206_FailureStatus
                        sequence = new DaliSequence(TypePriority.Priority4);
                        sequence.AddTwoByteCommand(193, 5);
                        sequence.AddTwoByteCommand(HighByteEins, 241, null);
                        break;

                    case "p206_ConverterStatus":
                        //DataItem p206_ConverterStatus
                        sequence = new DaliSequence(TypePriority.Priority4);
                        sequence.AddTwoByteCommand(193, 5);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;

                    case "p206_ExtendedVersionNumber":
                        //DataItem p206_ExtendedVersionNumber
                        sequence = new DaliSequence(TypePriority.Priority4);
                        sequence.AddTwoByteCommand(193, 5);
                        // The byte used here is the same as in the phase-0 detection query, so in
                        // phase 1 that reply is stored as the version number rather than as
                        // detection.
                        sequence.AddTwoByteCommand(HighByteEins, 255, null);
                        break;

                }

            }

           
            // A sequence exists only when a query was built in one of the two phases; otherwise
            // the method ends with Ok.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return (TypeQueryDataItemResult.Run);

            }

            return (TypeQueryDataItemResult.Ok);


        }

        //Wird aufgerufen wenn auf den ScanStep Aufruf reagiert wurde. Übergeben wird die Sequenz mit allen Werten.
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            //Falls 0
            if (scanManager.UserIndex == 0)
            {
                //Abfrage des Detected-Wertes
                switch (sequence.GetReplyType(1))
                {
                    // Any reply value of 1 or more counts as detected and switches the scan to
                    // phase 1. A value of 0 marks the converter as absent, but the call still
                    // returns true.
                    case TypeReply.Value:
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            p206_Detected.ValidWert = true;
                            //weiter mit der Abfrage der einzelnen DataItems
                            scanManager.UserIndex = 1;
   
                            return true;
                        }
                        else
                            p206_Detected.ValidWert = false;

                        return true;
                    // An invalid reply clears the flag so that it reads as unknown, and the next
                    // phase-0 ScanStep sends the detection query again.
                    case TypeReply.Invalid:
                        p206_Detected.Clear();
                        return false;
                    // Every other reply type sets the flag to false and returns false; with a
                    // false flag, ScanStep stops querying and CaptureValueRange ignores the items.
                    default:
                        p206_Detected.ValidWert = false;
                        //hierher kommt der Wert wenn über den Entprellt-Modus abgefragt wird und noch keine weitere Antwort vorliegt.
                        return false;
                }
            }

            //womöglich die einzelnen Datten auslesen
            if (scanManager.StoreResultNow)
            {
                // Phase-1 replies are stored only when the scan manager sets StoreResultNow. The
                // value always comes from reply index 1, the reply to the item's query byte.
                string name = scanManager.GetItemName();

            switch (name)
            {
                case "p206_DimmingCurve":
                    // ClearSetReplay receives both the reply type and the value, so it is left to
                    // the item how a missing or invalid reply is recorded. A p206_Detected name
                    // has no case here.
                    p206_DimmingCurve.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

             	case "p206_OutputLevel":
                    p206_OutputLevel.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

             	case "p206_ConverterFeatures":
                    p206_ConverterFeatures.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

             	case "p206_FailureStatus":
                    p206_FailureStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

             	case "p206_ConverterStatus":
                    p206_ConverterStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;

             	case "p206_ExtendedVersionNumber":
                    p206_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;

            }
            }

            //Falls zusatzliche Aktionen nötig sind Rückgabewert true.
            return false;
        }

        //Erstellen des Commandos zur Abfrage der angegebenen Dali-Itmes
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Processes a monitored bus item; without a control gear there is no address context,
            // so the item is ignored.
            if (controlGear == null)
                return;

            //Gerät mit Detected = 1 auf fehlende Antwort prüfen.
            if (p206_Detected.Valid && p206_Detected.Wert)
            {
                // Missing-reply checks are delegated to the control gear only for a converter
                // whose detection flag is known and true.
                controlGear.CheckInvalidMissingReply(daliItem);
            }

            // Only Reply items change values here; for Command items the twice flag is read but no
            // state is changed.
            switch (daliItem.group)
            {
                    //Commando angekommen
                case TypDaliItemGroup.Command:
                    if (daliItem.IsTwice)
                    {
                        TypeTwice item1 = daliItem.twice;
                    }
                    break;

                //Antwort angekommen
                case TypDaliItemGroup.Reply:

                    // Every reply to commands 238 through 242 is passed with its timestamps and
                    // reply type to the change-log setter, whether or not it carries a value.
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_238:
                            p206_DimmingCurve.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_239:
                            p206_OutputLevel.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_240:
                            p206_ConverterFeatures.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;

                        case TypeCmdNr.Cmd_241:
                            p206_FailureStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_242:
                            p206_ConverterStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                    }
                    // The item's plain value is overwritten only when ReplyExistOk is true, using
                    // the raw reply byte.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {

                            case TypeCmdNr.Cmd_238:
                                p206_DimmingCurve.ValidWert = daliItem.reply;
                              break;
                           case TypeCmdNr.Cmd_239:
                               p206_OutputLevel.ValidWert = daliItem.reply;
                               break;
                            case TypeCmdNr.Cmd_240:
                                p206_ConverterFeatures.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_241:
                                p206_FailureStatus.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_242:
                                p206_ConverterStatus.ValidWert = daliItem.reply;
                                break;
                            // Cmd_255 is matched only in this second switch, so the version number
                            // is set without a change-log call.
                            case TypeCmdNr.Cmd_255:
                                p206_ExtendedVersionNumber.ValidWert = daliItem.reply;
                                break;
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// The body is empty, so calling this has no effect on the items.
        /// </summary>
        public void ResetCommand(DaliItem daliItem)
        {
        }
    }
}
