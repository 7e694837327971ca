/*
 * Holds one control gear's detection flag, status bits and status bytes, and fills them in two
 * ways: by active scanning and by decoding replies seen on the bus. Active scanning is a two-phase
 * exchange with a scan manager whose UserIndex carries the phase between calls. ScanStep builds a
 * query for the item the manager names, and SetScanStepResult stores the reply to that query.
 * Phase 0 establishes p204_Detected, and phase 1 reads the other items. GetDaliItem updates the
 * same items from monitored reply frames by command number. Every instance shares one static
 * descriptor list, which is built on first use and looked up by item name.
 */
using System.Linq;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGear204 : ElementDataItems
    {
        /// <summary>
        /// Shared by every instance and built once by Init. Constructors and
        /// FillDataItemDiscriptorList look descriptors up in it by the exact field name strings, so
        /// renaming a field's string here breaks those lookups.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Gates the rest of the class. CaptureValueRange, the phase-0 scan logic and GetDaliItem's
        /// missing-reply check all act only when this item is valid and true.
        /// </summary>
        public ValidBool p204_Detected;
        public ValidBool p204_ReferenceRunning;
        public ValidBool p204_CurrentProtectorEnabled;
        /// <summary>
        /// A byte treated as a bitmap: CaptureValueRange records it with CaptureValidByteBitMap
        /// rather than as a plain byte.
        /// </summary>
        public ValidByte p204_FailureStatus;
        public ValidByte p204_FeatureByte;
        public ValidBool p204_ShortCircuit;
        public ValidBool p204_OpenCircuit;
        public ValidBool p204_LoadDecrease;
        public ValidBool p204_LoadIncrease;
        public ValidBool p204_CurrentProtectorActive;
        public ValidBool p204_ThermalShutDown;
        public ValidBool p204_ThermalOverload;
        public ValidBool p204_ReferenceMeasurementFailed;

        /// <summary>
        /// Filled only from replies that exist and are OK. In GetDaliItem it is written directly
        /// through ValidWert, without a change-log entry.
        /// </summary>
        public ValidByte p204_ExtendedVersionNumber;

        /// <summary>
        /// Owner gear that supplies the short address, port number, container and communication
        /// permission. Most members dereference it without a null check; only GetDaliItem guards
        /// against null.
        /// </summary>
        public ControlGear controlGear;
        /// <summary>
        /// Passed to most item constructors so that their changes can be logged. p204_Detected and
        /// p204_ExtendedVersionNumber are built without it.
        /// </summary>
        DataChangeLog dataChangeLog;

        // 240                  Feature_Status
        // 241                  Failure_Status
        // 242                  Short_circuit
        // 243                  Open_circuit
        // 244                  Load_decrease
        // 245                  Load_increase
        // 246                  Current_protector_active
        // 247                  Thermal_shut_down
        // 248                  Thermal_overload
        // 249                  Reference_running
        // 250                  Reference_measurement_failed
        // 251                  Current_protector_enabled
        // 255                  Extended_version_number

        public byte HighByteEins
        {
            // Address byte used as the first byte of every query this class sends: the short
            // address shifted left one bit, with the lowest bit set. For short address 5: 5 << 1 =
            // 10, and 10 | 1 = 11. The cast keeps only the low eight bits, so only short addresses
            // 0 to 127 map without loss.
            get
            {
                return (byte)((controlGear.shortAddress.Wert << 1) | 1);
            }
        }

        /// <summary>
        /// Same shift as HighByteEins but with the lowest bit left clear, so short address 5 gives
        /// 10.
        /// </summary>
        public byte HighByte
        {
            get
            {
                return (byte)(controlGear.shortAddress.Wert << 1);
            }
        }

        /// <summary>
        /// Resolves the gear's port number to a DaliPort through the container chain. Yields null
        /// when the gear has no container or the container has no port container.
        /// </summary>
        public DaliPort DaliPort
        {
            get
            {
                // Both links are checked before GetElement, so a gear that is not yet attached to
                // a container gets null instead of an exception.
                if (controlGear.controlGearContainer != null && controlGear.controlGearContainer.daliPortContainer != null)
                {
                    return (DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
                }
                return null;
            }
        }

        /// <summary>
        /// Idempotent: the list is built only while the static field is null, so repeated calls,
        /// including the one from the constructor, add nothing twice.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                // The list holds fourteen descriptors, one per data-item field, and all are
                // created with the same second argument of 75. Their order here is the order that
                // AddList copies in FillDataItemDiscriptorList.
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("p204_Detected", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_ReferenceRunning", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_ReferenceMeasurementFailed", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_CurrentProtectorEnabled", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_FailureStatus", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_FeatureByte", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_ShortCircuit", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_OpenCircuit", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_LoadDecrease", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_LoadIncrease", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_CurrentProtectorActive", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_ThermalShutDown", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_ThermalOverload", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p204_ExtendedVersionNumber", 75));
            }
        }

        /// <summary>
        /// Ensures the shared descriptor list exists before any lookup, then creates every item
        /// bound to its descriptor and registers it in dataItems. ScanStep passes that collection
        /// to CheckScanOnlyIfInvalid, so an item not added here is not considered there.
        /// </summary>
        public ControlGear204(ControlGear controlGear, DataChangeLog dataChangeLog)
        {
            if (dataItemList == null)
            {
                // Without this call, GetDataItemByName below would run on a null list.
                Init();
            }

            this.controlGear = controlGear;
            this.dataChangeLog = dataChangeLog;

            // xmlName and name are the identifiers this element reports. xmlName matches the class
            // name; name is the label "Halotronic".
            xmlName = "ControlGear204";
            name = "Halotronic";

            // Created without dataChangeLog, unlike most items below.
            p204_Detected = new ValidBool(dataItemList.GetDataItemByName("p204_Detected"), this);
            dataItems.Add(p204_Detected);
    
            p204_FailureStatus = new ValidByte(dataItemList.GetDataItemByName("p204_FailureStatus"), this, dataChangeLog);
            dataItems.Add(p204_FailureStatus);

            p204_ReferenceRunning = new ValidBool(dataItemList.GetDataItemByName("p204_ReferenceRunning"), this, dataChangeLog);
            dataItems.Add(p204_ReferenceRunning);

            p204_ReferenceMeasurementFailed = new ValidBool(dataItemList.GetDataItemByName("p204_ReferenceMeasurementFailed"), this, dataChangeLog);
            dataItems.Add(p204_ReferenceMeasurementFailed);

            p204_CurrentProtectorEnabled = new ValidBool(dataItemList.GetDataItemByName("p204_CurrentProtectorEnabled"), this, dataChangeLog);
            dataItems.Add(p204_CurrentProtectorEnabled);

            p204_FeatureByte = new ValidByte(dataItemList.GetDataItemByName("p204_FeatureByte"), this, dataChangeLog);
            dataItems.Add(p204_FeatureByte);
            
            p204_ShortCircuit = new ValidBool(dataItemList.GetDataItemByName("p204_ShortCircuit"), this, dataChangeLog);
            dataItems.Add(p204_ShortCircuit);

            p204_OpenCircuit = new ValidBool(dataItemList.GetDataItemByName("p204_OpenCircuit"), this, dataChangeLog);
            dataItems.Add(p204_OpenCircuit);

            p204_LoadDecrease = new ValidBool(dataItemList.GetDataItemByName("p204_LoadDecrease"), this, dataChangeLog);
            dataItems.Add(p204_LoadDecrease);

            p204_LoadIncrease = new ValidBool(dataItemList.GetDataItemByName("p204_LoadIncrease"), this, dataChangeLog);
            dataItems.Add(p204_LoadIncrease);

            p204_CurrentProtectorActive = new ValidBool(dataItemList.GetDataItemByName("p204_CurrentProtectorActive"), this, dataChangeLog);
            dataItems.Add(p204_CurrentProtectorActive);

            p204_ThermalShutDown = new ValidBool(dataItemList.GetDataItemByName("p204_ThermalShutDown"), this, dataChangeLog);
            dataItems.Add(p204_ThermalShutDown);

            p204_ThermalOverload = new ValidBool(dataItemList.GetDataItemByName("p204_ThermalOverload"), this, dataChangeLog);
            dataItems.Add(p204_ThermalOverload);

            // Also created without dataChangeLog, matching the direct ValidWert write this item
            // gets in GetDaliItem.
            p204_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p204_ExtendedVersionNumber"), this);
            dataItems.Add(p204_ExtendedVersionNumber);
        }

        /// <summary>
        /// Adds this class's descriptors only while deep is between 1 and deepMax inclusive; at
        /// deep 0 or beyond deepMax, only the base class contributes. The base call runs in every
        /// case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                // The default view is a subset: a "toString" entry, detection, reference running,
                // current protector enabled, failure status, feature byte and extended version
                // number. The individual fault bits appear only in the full list.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p204_Detected"));
                    list.AddItem(dataItemList.GetDataItemByName("p204_ReferenceRunning"));
                    list.AddItem(dataItemList.GetDataItemByName("p204_CurrentProtectorEnabled"));
                    list.AddItem(dataItemList.GetDataItemByName("p204_FailureStatus"));
                    list.AddItem(dataItemList.GetDataItemByName("p204_FeatureByte"));
                    list.AddItem(dataItemList.GetDataItemByName("p204_ExtendedVersionNumber"));
                }
                else
                {
                    // The full view copies the whole shared list, all fourteen descriptors.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Returns the same fixed text for every instance; it does not depend on any item value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();
            b.Append("Low voltage halogen lamps...");
            return b.ToString();
        }

        /// <summary>
        /// Records the current value of the named item into valueRange, dispatching by item name.
        /// It does nothing when parRealChanged is true, or when detection is not both valid and
        /// true. So undetected gear adds nothing to any range.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
            {
                return;
            }
            // An unknown detection result is treated like "not detected" here; nothing is
            // captured.
            if (!p204_Detected.Valid)
            {
                return;
            }
            if (!p204_Detected.Wert)
            {
                return;
            }

            // A name not listed below falls out of the switch and captures nothing.
            // p204_FailureStatus uses the bitmap form, the feature byte and extended version
            // number use the byte form, and every other item is captured as a bool.
            switch (name)
            {
                case "p204_ReferenceRunning":
                    {
                        valueRange.CaptureValidBool(p204_ReferenceRunning);
                        return;
                    }

                case "p204_ReferenceMeasurementFailed":
                    {
                        valueRange.CaptureValidBool(p204_ReferenceMeasurementFailed);
                        return;
                    }

                case "p204_ShortCircuit":
                    {
                        valueRange.CaptureValidBool(p204_ShortCircuit);
                        return;
                    }

                case "p204_LoadDecrease":
                    {
                        valueRange.CaptureValidBool(p204_LoadDecrease);
                        return;
                    }

                case "p204_OpenCircuit":
                    {
                        valueRange.CaptureValidBool(p204_OpenCircuit);
                        return;
                    }

                case "p204_ThermalShutDown":
                    {
                        valueRange.CaptureValidBool(p204_ThermalShutDown);
                        return;
                    }

                case "p204_LoadIncrease":
                    {
                        valueRange.CaptureValidBool(p204_LoadIncrease);
                        return;
                    }

                case "p204_ExtendedVersionNumber":
                    {
                        valueRange.CaptureValidByte(p204_ExtendedVersionNumber);
                        return;
                    }

                case "p204_FailureStatus":
                    {
                        valueRange.CaptureValidByteBitMap(p204_FailureStatus);
                        return;
                    }

                case "p204_FeatureByte":
                    {
                        valueRange.CaptureValidByte(p204_FeatureByte);
                        return;
                    }

                case "p204_ThermalOverload":
                    {
                        valueRange.CaptureValidBool(p204_ThermalOverload);
                        return;
                    }

                case "p204_CurrentProtectorEnabled":
                    {
                        valueRange.CaptureValidBool(p204_CurrentProtectorEnabled);
                        return;
                    }

                case "p204_Detected":
                    {
                        valueRange.CaptureValidBool(p204_Detected);
                        return;
                    }

                case "p204_CurrentProtectorActive":
                    {
                        valueRange.CaptureValidBool(p204_CurrentProtectorActive);
                        return;
                    }

            }
        }

        /// <summary>
        /// Has an empty body, so calling it leaves every item unchanged.
        /// </summary>
        public void ResetGear()
        {
        }

        /// <summary>
        /// Returns Run after handing a query to the scan manager, and Ok when this gear has nothing
        /// to send for the current item. UserIndex 0 means detection is still unsettled; UserIndex
        /// 1 means individual items can be queried. Each query is the fixed frame 193, 3 followed
        /// by HighByteEins and a query code.
        /// </summary>
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence sequence = null;
            // A gear is scanned only by the manager for its own port.
            if (controlGear.port.Wert != scanManager.Port)
            {
                return TypeQueryDataItemResult.Ok;
            }
            if (!controlGear.CommunicationAllowed())
            {
                return TypeQueryDataItemResult.Ok;
            }
            // When this check returns true, the scan is skipped for this gear and Ok is reported.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
            {
                return TypeQueryDataItemResult.Ok;
            }


            // Read bus unit detected
            string myItemName;
            // Phase 0 applies only to this class's item names, so any other name falls through
            // both phases and yields Ok. Detection is settled before any other item is read.
            if (scanManager.UserIndex == 0)
            {
                myItemName = scanManager.GetItemName();
                switch (myItemName)
                {
                    case "p204_Detected":
                    case "p204_ReferenceRunning":
                    case "p204_ReferenceMeasurementFailed":
                    case "p204_CurrentProtectorEnabled":
                    case "p204_ShortCircuit":
                    case "p204_OpenCircuit":
                    case "p204_LoadDecrease":
                    case "p204_LoadIncrease":
                    case "p204_CurrentProtectorActive":
                    case "p204_ThermalShutDown":
                    case "p204_ThermalOverload":
                    case "p204_FeatureByte":
                    case "p204_FailureStatus":
                    case "p204_ExtendedVersionNumber":
                        {
                            if (p204_Detected.Valid)
                            {
                                // When detection is already known to be true, the phase moves to 1
                                // in this call. The phase-1 block below then builds the query for
                                // the same item without another round trip.
                                if (p204_Detected.Wert)
                                {
                                    scanManager.UserIndex = 1;
                                }
                                else
                                {
                                    // Known not detected: no item of this class is queried.
                                    return TypeQueryDataItemResult.Ok;
                                }
                            }
                            else
                            {
                                // Detection unknown: this query ends with code 255 and its reply
                                // is judged in SetScanStepResult while UserIndex is still 0. The
                                // phase-1 block is skipped this call because UserIndex was not
                                // changed.
                                sequence = new DaliSequence(TypePriority.Middle);
                                sequence.AddTwoByteCommand(193, 3);
                                sequence.AddTwoByteCommand(HighByteEins, 255);
                            }
                            break;
                        }
                }
            }

            // Read bus unit configuration
            if (scanManager.UserIndex == 1)
            {
                // Each item maps to one query code, following the table near the top of the class.
                // For example, p204_FeatureByte sends 240 and p204_ExtendedVersionNumber sends
                // 255. These calls use the three-argument AddTwoByteCommand with null as the last
                // argument.
                myItemName = scanManager.GetItemName();
                switch (myItemName)
                {
                    // Detection is settled by phase 0, so no query is built and the step ends with
                    // Ok.
                    case "p204_Detected":
                        {
                            break;
                        }

                    case "p204_FeatureByte":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 240, null);
                            break;
                        }

                    case "p204_FailureStatus":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 241, null);
                            break;
                        }

                    case "p204_ShortCircuit":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 242, null);
                            break;
                        }

                    case "p204_OpenCircuit":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 243, null);
                            break;
                        }

                    case "p204_LoadDecrease":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 244, null);
                            break;
                        }

                    case "p204_LoadIncrease":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 245, null);
                            break;
                        }

                    case "p204_CurrentProtectorActive":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 246, null);
                            break;
                        }

                    case "p204_ThermalShutDown":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 247, null);
                            break;
                        }

                    case "p204_ThermalOverload":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 248, null);
                            break;
                        }

                    case "p204_ReferenceRunning":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 249, null);
                            break;
                        }

                    case "p204_ReferenceMeasurementFailed":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 250, null);
                            break;
                        }

                    case "p204_CurrentProtectorEnabled":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 251, null);
                            break;
                        }

                    case "p204_ExtendedVersionNumber":
                        {
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(193, 3);
                            sequence.AddTwoByteCommand(HighByteEins, 255, null);
                            break;
                        }
                }
            }


            // Sending is the only way a step reports Run; every path that leaves sequence null
            // reports Ok.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return TypeQueryDataItemResult.Run;
            }
            return TypeQueryDataItemResult.Ok;
        }

        /// <summary>
        /// Interprets the reply to the sequence built by ScanStep, always reading index 1, the
        /// reply to the second frame. During phase 0 it sets the detection flag and may advance
        /// UserIndex to 1. During phase 1 it stores the reply into the item the manager names, but
        /// only when StoreResultNow is set. It returns true only for a value reply in phase 0.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // Read bus unit detected

            if (scanManager.UserIndex == 0)
            {

                // Only the second frame's reply is inspected. The leading 193, 3 frame is not
                // checked.
                switch (sequence.GetReplyType(1))
                {
                    case TypeReply.Value:
                        {
                            // Any reply value of 1 or more counts as detected, so a value of 1 or
                            // 200 both set true. Only 0 yields false.
                            if (sequence.GetReplyValue(1) >= 1)
                            {
                                p204_Detected.ValidWert = true;
                                scanManager.UserIndex = 1;
                                return true;
                            }
                            else
                            {
                                // A value reply of 0 is a definite answer: detection becomes valid
                                // and false, and later steps skip this gear's items.
                                p204_Detected.ValidWert = false;
                                // not detected. ok.
                                return true;
                            }
                        }

                    case TypeReply.Invalid:
                        {
                            // Clearing leaves detection invalid rather than false, so the next
                            // phase-0 step sends the detection query again.
                            p204_Detected.Clear();
                            // DALI_ANSWER_INVALID_SHOWS_NO_BIT_SET
                            return false;
                        }
                    default:
                        {
                            // Reply types other than Value and Invalid mark the gear as not
                            // detected and fall through to return false.
                            p204_Detected.ValidWert = false;
                            break;
                        }
                }


            }
            else
            {
                // Phase-1 results are stored only when the manager says so; otherwise the reply is
                // dropped and the item keeps its previous value.
                if (scanManager.StoreResultNow)
                {

                    // ClearSetReplay receives both the reply type and the value, so a missing or
                    // invalid reply is handed to the item as well. The mapping from item to reply
                    // is by the manager's current item name, which must match the name used in
                    // ScanStep. p204_Detected has no case here because phase 1 never queries it.
                    switch (scanManager.GetItemName())
                    {
                        case "p204_FailureStatus":
                            {
                                p204_FailureStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_FeatureByte":
                            {
                                p204_FeatureByte.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_ShortCircuit":
                            {
                                p204_ShortCircuit.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_OpenCircuit":
                            {
                                p204_OpenCircuit.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_LoadDecrease":
                            {
                                p204_LoadDecrease.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_LoadIncrease":
                            {
                                p204_LoadIncrease.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_CurrentProtectorActive":
                            {
                                p204_CurrentProtectorActive.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_ThermalShutDown":
                            {
                                p204_ThermalShutDown.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_ThermalOverload":
                            {
                                p204_ThermalOverload.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_ReferenceRunning":
                            {
                                p204_ReferenceRunning.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_ReferenceMeasurementFailed":
                            {
                                p204_ReferenceMeasurementFailed.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_CurrentProtectorEnabled":
                            {
                                p204_CurrentProtectorEnabled.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                        case "p204_ExtendedVersionNumber":
                            {
                                p204_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                                break;
                            }
                    }
                }
            }
            // All phase-1 outcomes, and the non-Value, non-Invalid detection outcome, return
            // false.
            return false;
        }

        /// <summary>
        /// Updates items from one monitored bus frame by command number, covering command codes 240
        /// to 251 and 255. It returns at once when no owner gear is set. Reply frames are handled
        /// in two passes: the first applies to every reply, whatever its type, and the second
        /// applies only when the reply exists and is OK.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            if (controlGear == null)
            {
                return;
            }

            // The missing-reply check on the owner runs only for gear whose detection is known and
            // true.
            if (p204_Detected.Valid && p204_Detected.Wert)
            {
                controlGear.CheckInvalidMissingReply(daliItem);
            }


            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:
                    {
                        // Twice-sent commands are read here, but no item changes.
                        if (daliItem.IsTwice)
                        {
                            int twiceValue = (int)daliItem.twice;
                        }
                        break;
                    }

                case TypDaliItemGroup.Reply:
                    {
                        // This first pass passes the reply type along with the value, so invalid
                        // or absent replies are recorded with a change-log entry. Code 255 has no
                        // case here, so the extended version number changes only in the second
                        // pass.
                        switch (daliItem.cmdNr)
                        {
                            case TypeCmdNr.Cmd_240:
                                {
                                    p204_FeatureByte.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_241:
                                {
                                    p204_FailureStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_242:
                                {
                                    p204_ShortCircuit.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_243:
                                {
                                    p204_OpenCircuit.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_244:
                                {
                                    p204_LoadDecrease.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_245:
                                {
                                    p204_LoadIncrease.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_246:
                                {
                                    p204_CurrentProtectorActive.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_247:
                                {
                                    p204_ThermalShutDown.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_248:
                                {
                                    p204_ThermalOverload.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_249:
                                {
                                    p204_ReferenceRunning.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_250:
                                {
                                    p204_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                            case TypeCmdNr.Cmd_251:
                                {
                                    p204_CurrentProtectorEnabled.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                }

                        }

                        // The second pass runs only for replies that exist and are OK. For codes
                        // 242 to 251 it repeats the call already made in the first pass with the
                        // same arguments.
                        if (daliItem.ReplyExistOk)
                        {
                            switch (daliItem.cmdNr)
                            {
                                case TypeCmdNr.Cmd_240:
                                    {
                                        // Written directly on top of the first-pass update for
                                        // 240.
                                        p204_FeatureByte.ValidWert = daliItem.reply;
                                        break;
                                    }

                                case TypeCmdNr.Cmd_241:
                                    {
                                        // Written directly; the first pass has already logged the
                                        // change for 241.
                                        p204_FailureStatus.ValidWert = daliItem.reply;
                                        // B7 ReferenceMeasurementFailed BIT_REFERENCE_FAILED
                                        if (Options.GetOptionBool("analyseStatusByte"))
                                        {
                                            // With the analyseStatusByte option on, the
                                            // failure-status reply also drives
                                            // p204_ReferenceMeasurementFailed. The item receives
                                            // Binary.CheckBit(reply, 7) as its value, with the
                                            // frame's times and reply type, so it follows the
                                            // status byte even when code 250 is never seen.
                                            p204_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, Binary.CheckBit(daliItem.reply, 7));
                                        }
                                        break;
                                    }

                                case TypeCmdNr.Cmd_242:
                                    {
                                        p204_ShortCircuit.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_243:
                                    {
                                        p204_OpenCircuit.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_244:
                                    {
                                        p204_LoadDecrease.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_245:
                                    {
                                        p204_LoadIncrease.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_246:
                                    {
                                        p204_CurrentProtectorActive.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_247:
                                    {
                                        p204_ThermalShutDown.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_248:
                                    {
                                        p204_ThermalOverload.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_249:
                                    {
                                        p204_ReferenceRunning.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_250:
                                    {
                                        p204_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_251:
                                    {
                                        p204_CurrentProtectorEnabled.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    }

                                case TypeCmdNr.Cmd_255:
                                    {
                                        // The only place this item is filled from monitoring. It
                                        // is written without a change log and only from OK
                                        // replies.
                                        p204_ExtendedVersionNumber.ValidWert = daliItem.reply;
                                        break;
                                    }
                                   
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Has an empty body, so the passed item is ignored and no state changes.
        /// </summary>
        public void ResetCommand(DaliItem daliItem)
        {

        }
    }
}
