/*
 * Models the emergency-lighting part of one control gear as a set of named data items, each built
 * from a descriptor in one static list that Init fills once and every instance shares. Lookups by
 * name must match the strings registered there exactly. ScanStep and SetScanStepResult form a
 * two-stage exchange driven by scanManager.UserIndex: stage 0 sends a probe and stores
 * p202_Detected from the reply, and stage 1 sends the query for the item the scan manager names
 * and stores its reply. GetDaliItem works on its own, updating the same items from replies seen in
 * bus traffic. CaptureValueRange and FillDataItemDiscriptorList expose the items to generic range
 * and descriptor consumers.
 */
using System.Linq;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    // ----------------------------------------------------------------------------
    public class ControlGear202 : ElementDataItems
    {
        // ----------------------------------------------------------------------------
        private static DataItemDiscriptorList dataItemList;

        // ----------------------------------------------------------------------------
        public ValidBool p202_Detected;

        // Normal Operation
        public ValidByte p202_EmergencyLevel; // actual level

        /// <summary>
        /// Min and max levels are read with queries 247 and 248. Like the actual level (246), they
        /// are built with the change log passed to the constructor.
        /// </summary>
        public ValidByte p202_EmergencyMinLevel; // min value
        public ValidByte p202_EmergencyMaxLevel; // max value

        // Emergency Operation
        public ValidByte p202_ProlongTime;

        // Test Operation
        public ValidByte p202_TestDelayTime;
        /// <summary>
        /// The constructor never creates these two fields, so they stay null and are not in
        /// dataItems.
        /// </summary>
        public ValidByte p202_FunctionTestDelayTime; // not used
        public ValidByte p202_DurationTestDelayTime; // not used

        /// <summary>
        /// Both intervals are read indirectly: 0xA3 with 4 or 5 goes first, then query 242. The
        /// reply sits at sequence index 2, not 1.
        /// </summary>
        public ValidByte p202_FunctionTestInterval;
        public ValidByte p202_DurationTestInterval;

        /// <summary>
        /// Read like the intervals, but with 0xA3 set to 6 before query 242.
        /// </summary>
        public ValidByte p202_TestExecutionTimeout;

        /// <summary>
        /// Battery charge comes from query 241 and the duration test result from query 243. Neither
        /// is built with the change log, although GetDaliItem still records observed replies for
        /// both.
        /// </summary>
        public ValidByte p202_BatteryCharge;
        public ValidByte p202_DurationTestResult;

        /// <summary>
        /// Lamp emergency time, total operation time and rated duration are read with queries 244,
        /// 245 and 249.
        /// </summary>
        public ValidByte p202_LampEmergencyTime; // = lamp emergency time
        public ValidByte p202_LampTotalOperationTime;
        public ValidByte p202_RatedDuration;

        /// <summary>
        /// Mode (250) and features (251) are captured as bit maps in CaptureValueRange. Features
        /// also decides AdjustableEmergencyLevel.
        /// </summary>
        public ValidByte p202_EmergencyMode;
        public ValidByte p202_Features;

        /// <summary>
        /// Filled from query 252 and captured as a bit map.
        /// </summary>
        public ValidByte p202_FailureStatus;

        /// <summary>
        /// Filled from query 253 and captured as a bit map.
        /// </summary>
        public ValidByte p202_EmergencyStatus;

        public ValidByte p202_DeviceType;

        /// <summary>
        /// Read with query 0xFF, the same query stage 0 sends as the detection probe.
        /// </summary>
        public ValidByte p202_ExtendedVersionNumber;

        /// <summary>
        /// A 16-bit value put together from two query-242 reads: the high byte after 0xA3 with 0
        /// and the low byte after 0xA3 with 1.
        /// </summary>
        public ValidUInt16 p202_TimeToNextFunctionTest;

        /// <summary>
        /// Assembled the same way as the function test time, with 0xA3 values 2 (high byte) and 3
        /// (low byte).
        /// </summary>
        public ValidUInt16 p202_TimeToNextDurationTest;

        /// <summary>
        /// Set from Cmd_242 replies that GetDaliItem sees on the bus.
        /// </summary>
        public ValidByte p202_TestTiming;
        public ValidByte p202_PerformDtrSelectedFunction;

        /// <summary>
        /// From here to StoreProlongTime, only the two Reset...DoneFlag fields and
        /// StoreDtrAsEmergencyLevel are created by the constructor. The rest stay null and are not
        /// part of dataItems.
        /// </summary>
        public ValidByte p202_Rest;
        public ValidByte p202_Inhibit;
        public ValidByte p202_ReLightResetInhibit;

        public ValidByte p202_StartFunctionTest;
        public ValidByte p202_StartDurationTest;
        public ValidByte p202_StopTest;

        /// <summary>
        /// Both flags are built with the change log and get descriptors, but ScanStep sends no
        /// query for them, so the scan leaves them as they are.
        /// </summary>
        public ValidByte p202_ResetFunctionTestDoneFlag;
        public ValidByte p202_ResetDurationTestDoneFlag;

        public ValidByte p202_ResetLampTime;

        /// <summary>
        /// Built without the change log. It is listed in ScanStep's stage-0 cases but gets no query
        /// in stage 1.
        /// </summary>
        public ValidByte p202_StoreDtrAsEmergencyLevel;

        public ValidByte p202_StoreTestDelayTimeHighByte;
        public ValidByte p202_StoreTestDelayTimeLowByte;

        public ValidByte p202_StoreFunctionTestInterval;
        public ValidByte p202_StoreDurationTestInterval;

        public ValidByte p202_StoreTestExecutionTimeout;
        public ValidByte p202_StoreProlongTime;

        /// <summary>
        /// Created in the constructor and given a descriptor, so it takes part in value capture
        /// even though it has no scan query.
        /// </summary>
        public ValidByte p202_StartIdentification;

        // ----------------------------------------------------------------------------
        public byte HighByteEins
        {
            // Shifts the short address left one bit and sets bit 0. This is the first byte of
            // every query sent in ScanStep.
            get
            {
                // Example: short address 5 gives (5 << 1) | 1 = 11 (0x0B). Address 63 gives 127.
                // Anything above 127 loses its top bit in the byte cast.
                return (byte) ((controlGear.shortAddress.Wert << 1) | 1);
            }
        }

        /// <summary>
        /// The even counterpart of HighByteEins, with bit 0 left clear.
        /// </summary>
        public byte HighByte
        {
            get
            {
                // Example: short address 5 gives 10 (0x0A), one less than HighByteEins for the
                // same address.
                return (byte) (controlGear.shortAddress.Wert << 1);
            }
        }

        /// <summary>
        /// Owning gear. ScanStep, ResetGear and the address properties use it without a null check,
        /// so it must be set before those run. GetDaliItem is the only member that checks it for
        /// null.
        /// </summary>
        public ControlGear controlGear;

        /// <summary>
        /// Finds the port object for this gear by its port number in the port container reached
        /// through the gear.
        /// </summary>
        public DaliPort DaliPort
        {
            get
            {
                // Returns null when either container link is missing, so callers must handle a
                // null port.
                if (controlGear.controlGearContainer != null && controlGear.controlGearContainer.daliPortContainer != null)
                {
                    // The element found by port number is cast to DaliPort.
                    return (DaliPort) controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
                }

                return null;
            }
        }

        /// <summary>
        /// Change log given to the constructor and passed on to the ten items built with it.
        /// </summary>
        private DataChangeLog dataChangeLog;

        /// <summary>
        /// True while the features byte is still unknown, and otherwise only when Binary.CheckBit
        /// reports bit 4 of that byte as set.
        /// </summary>
        public bool AdjustableEmergencyLevel
        {
            get
            {
                // The Valid test comes first so that an unread features byte counts as adjustable
                // instead of testing a stale Wert.
                return !p202_Features.Valid || (Binary.CheckBit(p202_Features.Wert, 4));
            }
        }
        // ----------------------------------------------------------------------------
        public static void Init()
        {
            // Runs the fill only once. The static list is shared by all instances, and repeated
            // calls, from the constructor or elsewhere, do nothing.
            if (dataItemList == null)
            {
                // The constructor and FillDataItemDiscriptorList look descriptors up by the names
                // added below, so a name added here must match the lookup string exactly.
                dataItemList = new DataItemDiscriptorList();

                // Detected -------------------------------
                dataItemList.list.Add(new DataItemDiscriptor("p202_Detected", 75));
                // Every descriptor here except PerformDtrSelectedFunction is created with 75 as
                // its second argument.
                dataItemList.list.Add(new DataItemDiscriptor("p202_EmergencyLevel", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_EmergencyMinLevel", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_EmergencyMaxLevel", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_ProlongTime", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_TestDelayTime", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_FunctionTestInterval", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_DurationTestInterval", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_ResetFunctionTestDoneFlag", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_ResetDurationTestDoneFlag", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_TestExecutionTimeout", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_BatteryCharge", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_DurationTestResult", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_LampEmergencyTime", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_LampTotalOperationTime", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_StartIdentification", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_RatedDuration", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_EmergencyMode", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_Features", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_FailureStatus", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_EmergencyStatus", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_DeviceType", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_TestTiming", 75));

                // The only descriptor created without a second argument.
                dataItemList.list.Add(new DataItemDiscriptor("p202_PerformDtrSelectedFunction"));

                dataItemList.list.Add(new DataItemDiscriptor("p202_ExtendedVersionNumber", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_TimeToNextFunctionTest", 75));

                dataItemList.list.Add(new DataItemDiscriptor("p202_TimeToNextDurationTest", 75));

                // Last of the 28 descriptors. FillDataItemDiscriptorList's default path adds the
                // same 28 in this same order.
                dataItemList.list.Add(new DataItemDiscriptor("p202_StoreDtrAsEmergencyLevel", 75));
            }
        }

        // ----------------------------------------------------------------------------
        public ControlGear202(ControlGear controlGear, DataChangeLog dataChangeLog)
        {
            // Makes sure the static descriptors exist before the first GetDataItemByName below.
            // Without them every lookup would run against a null list.
            if (dataItemList == null)
            {
                Init();
            }

            // Both references are stored before any item is built, because each item receives this
            // instance as its owner.
            this.controlGear = controlGear;
            this.dataChangeLog = dataChangeLog;

            // Fixed identifiers for this element: xmlName for serialization and name as the
            // display text.
            xmlName = "ControlGear202";
            name = "Emergency light";

            // Detected is a ValidBool and is built without the change log.
            p202_Detected = new ValidBool(dataItemList.GetDataItemByName("p202_Detected"), this);
            dataItems.Add(p202_Detected);

            // This item and the nine after it, through TestExecutionTimeout, are built with the
            // change log. Every item from BatteryCharge on is built without it.
            p202_EmergencyLevel = new ValidByte(dataItemList.GetDataItemByName("p202_EmergencyLevel"), this, dataChangeLog);
            dataItems.Add(p202_EmergencyLevel);

            p202_EmergencyMinLevel = new ValidByte(dataItemList.GetDataItemByName("p202_EmergencyMinLevel"), this, dataChangeLog);
            dataItems.Add(p202_EmergencyMinLevel);

            p202_EmergencyMaxLevel = new ValidByte(dataItemList.GetDataItemByName("p202_EmergencyMaxLevel"), this, dataChangeLog);
            dataItems.Add(p202_EmergencyMaxLevel);

            p202_ProlongTime = new ValidByte(dataItemList.GetDataItemByName("p202_ProlongTime"), this, dataChangeLog);
            dataItems.Add(p202_ProlongTime);

            p202_TestDelayTime = new ValidByte(dataItemList.GetDataItemByName("p202_TestDelayTime"), this, dataChangeLog);
            dataItems.Add(p202_TestDelayTime);

            p202_FunctionTestInterval = new ValidByte(dataItemList.GetDataItemByName("p202_FunctionTestInterval"), this, dataChangeLog);
            dataItems.Add(p202_FunctionTestInterval);

            p202_DurationTestInterval = new ValidByte(dataItemList.GetDataItemByName("p202_DurationTestInterval"), this, dataChangeLog);
            dataItems.Add(p202_DurationTestInterval);

            p202_ResetFunctionTestDoneFlag = new ValidByte(dataItemList.GetDataItemByName("p202_ResetFunctionTestDoneFlag"), this, dataChangeLog);
            dataItems.Add(p202_ResetFunctionTestDoneFlag);

            p202_ResetDurationTestDoneFlag = new ValidByte(dataItemList.GetDataItemByName("p202_ResetDurationTestDoneFlag"), this, dataChangeLog);
            dataItems.Add(p202_ResetDurationTestDoneFlag);

            p202_TestExecutionTimeout = new ValidByte(dataItemList.GetDataItemByName("p202_TestExecutionTimeout"), this, dataChangeLog);
            dataItems.Add(p202_TestExecutionTimeout);

            // Each item is also added to dataItems, the collection ScanStep passes to
            // CheckScanOnlyIfInvalid.
            p202_BatteryCharge = new ValidByte(dataItemList.GetDataItemByName("p202_BatteryCharge"), this);
            dataItems.Add(p202_BatteryCharge);

            p202_DurationTestResult = new ValidByte(dataItemList.GetDataItemByName("p202_DurationTestResult"), this);
            dataItems.Add(p202_DurationTestResult);

            p202_LampEmergencyTime = new ValidByte(dataItemList.GetDataItemByName("p202_LampEmergencyTime"), this);
            dataItems.Add(p202_LampEmergencyTime);

            p202_LampTotalOperationTime = new ValidByte(dataItemList.GetDataItemByName("p202_LampTotalOperationTime"), this);
            dataItems.Add(p202_LampTotalOperationTime);

            p202_StartIdentification = new ValidByte(dataItemList.GetDataItemByName("p202_StartIdentification"), this);
            dataItems.Add(p202_StartIdentification);

            p202_RatedDuration = new ValidByte(dataItemList.GetDataItemByName("p202_RatedDuration"), this);
            dataItems.Add(p202_RatedDuration);

            p202_EmergencyMode = new ValidByte(dataItemList.GetDataItemByName("p202_EmergencyMode"), this);
            dataItems.Add(p202_EmergencyMode);

            p202_Features = new ValidByte(dataItemList.GetDataItemByName("p202_Features"), this);
            dataItems.Add(p202_Features);

            p202_FailureStatus = new ValidByte(dataItemList.GetDataItemByName("p202_FailureStatus"), this);
            dataItems.Add(p202_FailureStatus);

            p202_EmergencyStatus = new ValidByte(dataItemList.GetDataItemByName("p202_EmergencyStatus"), this);
            dataItems.Add(p202_EmergencyStatus);

            p202_DeviceType = new ValidByte(dataItemList.GetDataItemByName("p202_DeviceType"), this);
            dataItems.Add(p202_DeviceType);

            p202_TestTiming = new ValidByte(dataItemList.GetDataItemByName("p202_TestTiming"), this);
            dataItems.Add(p202_TestTiming);

            p202_PerformDtrSelectedFunction = new ValidByte(dataItemList.GetDataItemByName("p202_PerformDtrSelectedFunction"), this);
            dataItems.Add(p202_PerformDtrSelectedFunction);

            p202_ExtendedVersionNumber = new ValidByte(dataItemList.GetDataItemByName("p202_ExtendedVersionNumber"), this);
            dataItems.Add(p202_ExtendedVersionNumber);

            // The two time-to-next-test items are ValidUInt16. SetScanStepResult fills them byte
            // by byte.
            p202_TimeToNextFunctionTest = new ValidUInt16(dataItemList.GetDataItemByName("p202_TimeToNextFunctionTest"), this);
            dataItems.Add(p202_TimeToNextFunctionTest);

            p202_TimeToNextDurationTest = new ValidUInt16(dataItemList.GetDataItemByName("p202_TimeToNextDurationTest"), this);
            dataItems.Add(p202_TimeToNextDurationTest);

            // Last item built. The public fields not assigned in this constructor remain null.
            p202_StoreDtrAsEmergencyLevel = new ValidByte(dataItemList.GetDataItemByName("p202_StoreDtrAsEmergencyLevel"), this);
            dataItems.Add(p202_StoreDtrAsEmergencyLevel);
        }

        // ----------------------------------------------------------------------------
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Nothing from this class is added once the depth passes deepMax.
            if (deep <= deepMax)
            {
                // Depth 0 adds nothing of this class's own either, so its items appear only when
                // this element sits at least one level down.
                if (deep > 0)
                {
                    // The default path adds the descriptors one by one with AddItem.
                    if (onlyDefault)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("p202_Detected"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyLevel"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyMinLevel"));
                        list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyMaxLevel"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_ProlongTime"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_TestDelayTime"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_FunctionTestInterval"));
                        list.AddItem(dataItemList.GetDataItemByName("p202_DurationTestInterval"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_ResetFunctionTestDoneFlag"));
                        list.AddItem(dataItemList.GetDataItemByName("p202_ResetDurationTestDoneFlag"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_TestExecutionTimeout"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_BatteryCharge"));
                        list.AddItem(dataItemList.GetDataItemByName("p202_DurationTestResult"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_LampEmergencyTime"));
                        list.AddItem(dataItemList.GetDataItemByName("p202_LampTotalOperationTime"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_StartIdentification"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_RatedDuration"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyMode"));
                        list.AddItem(dataItemList.GetDataItemByName("p202_Features"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_FailureStatus"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyStatus"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_DeviceType"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_TestTiming"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_PerformDtrSelectedFunction"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_ExtendedVersionNumber"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_TimeToNextFunctionTest"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_TimeToNextDurationTest"));

                        list.AddItem(dataItemList.GetDataItemByName("p202_StoreDtrAsEmergencyLevel"));
                    }
                    else
                    {
                        // The non-default path hands the whole static list to AddList at once.
                        list.AddList(dataItemList);
                    }
                }
            }

            // Runs after the depth checks in every case, so the base class contributes its
            // descriptors even when this class added none.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        // ----------------------------------------------------------------------------
        public override string ToString()
        {
            // Returns the same fixed text for every instance and holds no item values.
            StringBuilder str = new StringBuilder();

            str.Append("Emergency light...");

            return str.ToString();
        }

        // ----------------------------------------------------------------------------
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            // A real parameter change ends the call at once, so no range is captured for it.
            if (parRealChanged)
            {
                return;
            }

            // Nothing is captured until detection has produced a valid result.
            if (!p202_Detected.Valid)
            {
                return;
            }

            // A gear that answered "not detected" gets no range capture for any item, including
            // p202_Detected itself.
            if (!p202_Detected.Wert)
            {
                return;
            }

            // Names not listed below fall through without capturing anything. The names must match
            // the descriptor strings from Init.
            switch (name)
            {
                // Once past the checks above, this case only runs when Detected is valid and true.
                case "p202_Detected":
                {
                    valueRange.CaptureValidBool(p202_Detected);
                    break;
                }
                case "p202_EmergencyLevel":
                {
                    valueRange.CaptureValidByte(p202_EmergencyLevel);
                    break;
                }
                case "p202_EmergencyMinLevel":
                {
                    valueRange.CaptureValidByte(p202_EmergencyMinLevel);
                    break;
                }
                case "p202_EmergencyMaxLevel":
                {
                    valueRange.CaptureValidByte(p202_EmergencyMaxLevel);
                    break;
                }
                case "p202_FunctionTestInterval":
                {
                    valueRange.CaptureValidByte(p202_FunctionTestInterval);
                    break;
                }
                case "p202_DurationTestInterval":
                {
                    valueRange.CaptureValidByte(p202_DurationTestInterval);
                    break;
                }
                case "p202_TestExecutionTimeout":
                {
                    valueRange.CaptureValidByte(p202_TestExecutionTimeout);
                    break;
                }
                case "p202_BatteryCharge":
                {
                    valueRange.CaptureValidByte(p202_BatteryCharge);
                    break;
                }
                case "p202_DurationTestResult":
                {
                    valueRange.CaptureValidByte(p202_DurationTestResult);
                    break;
                }
                case "p202_LampEmergencyTime":
                {
                    valueRange.CaptureValidByte(p202_LampEmergencyTime);
                    break;
                }
                case "p202_LampTotalOperationTime":
                {
                    valueRange.CaptureValidByte(p202_LampTotalOperationTime);
                    break;
                }
                case "p202_StartIdentification":
                {
                    valueRange.CaptureValidByte(p202_StartIdentification);
                    break;
                }
                case "p202_RatedDuration":
                {
                    valueRange.CaptureValidByte(p202_RatedDuration);
                    break;
                }
                case "p202_EmergencyMode":
                {
                    // The four bit-field items (mode, features, failure status, emergency status)
                    // use the bit-map capture. The plain byte items use CaptureValidByte.
                    valueRange.CaptureValidByteBitMap(p202_EmergencyMode);
                    break;
                }
                case "p202_Features":
                {
                    valueRange.CaptureValidByteBitMap(p202_Features);
                    break;
                }
                case "p202_FailureStatus":
                {
                    valueRange.CaptureValidByteBitMap(p202_FailureStatus);
                    break;
                }
                case "p202_EmergencyStatus":
                {
                    valueRange.CaptureValidByteBitMap(p202_EmergencyStatus);
                    break;
                }
                case "p202_DeviceType":
                {
                    valueRange.CaptureValidByte(p202_DeviceType);
                    break;
                }
                case "p202_PerformDtrSelectedFunction":
                {
                    valueRange.CaptureValidByte(p202_PerformDtrSelectedFunction);
                    break;
                }
                case "p202_TestTiming":
                {
                    valueRange.CaptureValidByte(p202_TestTiming);
                    break;
                }
                case "p202_TimeToNextFunctionTest":
                {
                    // The 16-bit items use CaptureValidUInt16.
                    valueRange.CaptureValidUInt16(p202_TimeToNextFunctionTest);
                    break;
                }
                case "p202_TimeToNextDurationTest":
                {
                    valueRange.CaptureValidUInt16(p202_TimeToNextDurationTest);
                    break;
                }
                case "p202_TestDelayTime":
                {
                    valueRange.CaptureValidByte(p202_TestDelayTime);
                    break;
                }
                case "p202_ProlongTime":
                {
                    valueRange.CaptureValidByte(p202_ProlongTime);
                    break;
                }
                case "p202_ExtendedVersionNumber":
                {
                    valueRange.CaptureValidByte(p202_ExtendedVersionNumber);
                    break;
                }
                case "p202_StoreDtrAsEmergencyLevel":
                {
                    valueRange.CaptureValidByte(p202_StoreDtrAsEmergencyLevel);
                    break;
                }
            }
        }

        // ----------------------------------------------------------------------------
        public void ResetGear()
        {
            // Reads Wert without checking Valid, so an unread Detected counts as whatever value it
            // currently holds.
            if (p202_Detected.Wert)
            {
                // Only a gear marked as detected gets its test delay time set to a valid 0.
                p202_TestDelayTime.ValidWert = 0;
            }
        }

        // ----------------------------------------------------------------------------
        public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            // Stays null when no query is needed. The null is what makes the method return Ok
            // instead of Run at the end.
            DaliSequence sequence = null;

            // A gear on another port than the one being scanned is reported as done without
            // sending anything.
            if (controlGear.port.Wert != scanManager.Port)
            {
                return TypeQueryDataItemResult.Ok;
            }

            // Skipped in the same way when the gear does not allow communication.
            if (! controlGear.CommunicationAllowed())
            {
                return TypeQueryDataItemResult.Ok;
            }

            // When CheckScanOnlyIfInvalid returns true for this item set, the step ends with Ok
            // and nothing is sent.
            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
            {
                return TypeQueryDataItemResult.Ok;
            }

            // Stage 0: before any item is queried, detection must be known for the gear.
            if (scanManager.UserIndex == 0)
            {
                string name = scanManager.GetItemName();

                switch (name)
                {
                    // For the Detected item itself, a known true result switches to stage 1. Stage
                    // 1 has no query for this name, so the step then ends with Ok.
                    case "p202_Detected":
                    {
                        // A known result is reused. The probe below is sent only while Detected is
                        // invalid.
                        if (p202_Detected.Valid)
                        {
                            if (p202_Detected.Wert)
                            {
                                // Switching to stage 1 here lets the same call go straight on to
                                // the stage-1 block below and send the item query.
                                scanManager.UserIndex = 1;
                            }
                            else
                            {
                                // A gear known not to be detected ends the step with Ok and
                                // nothing is sent.
                                return TypeQueryDataItemResult.Ok;
                            }
                        }
                        else
                        {
                            // Detection probe: 0xC1 with 1, then query 0xFF to this gear.
                            // SetScanStepResult reads the reply at index 1.
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(0xC1, 1);
                            sequence.AddTwoByteCommand(HighByteEins, 0xFF);
                        }

                        break;
                    }
                    // Every other scanned item needs detection first, with the same three outcomes
                    // as the Detected case above.
                    case "p202_EmergencyLevel":
                    case "p202_EmergencyMinLevel":
                    case "p202_EmergencyMaxLevel":
                    case "p202_ProlongTime":
                    case "p202_TestDelayTime":
                    case "p202_FunctionTestInterval":
                    case "p202_DurationTestInterval":
                    case "p202_TestExecutionTimeout":
                    case "p202_BatteryCharge":
                    case "p202_DurationTestResult":
                    case "p202_LampEmergencyTime":
                    case "p202_LampTotalOperationTime":
                    case "p202_RatedDuration":
                    case "p202_EmergencyMode":
                    case "p202_Features":
                    case "p202_FailureStatus":
                    case "p202_EmergencyStatus":
                    case "p202_DeviceType":
                    case "p202_TestTiming":
                    case "p202_ExtendedVersionNumber":
                    case "p202_StoreDtrAsEmergencyLevel":
                    case "p202_TimeToNextFunctionTest":
                    case "p202_TimeToNextDurationTest":
                    {
                        // Example: during a BatteryCharge scan with Detected valid and true,
                        // UserIndex becomes 1 and the stage-1 block below builds query 241.
                        if (p202_Detected.Valid)
                        {
                            if (p202_Detected.Wert)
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
                            // Same probe as for Detected. SetScanStepResult, still in stage 0,
                            // turns its reply into the Detected value.
                            sequence = new DaliSequence(TypePriority.Middle);
                            sequence.AddTwoByteCommand(0xC1, 1);
                            sequence.AddTwoByteCommand(HighByteEins, 0xFF);
                        }

                        break;
                    }
                }
            }

            // Stage 1: one query sequence per item. Names with no case here, such as DeviceType or
            // TestTiming, leave the sequence null.
            if (scanManager.UserIndex == 1)
            {
                string name = scanManager.GetItemName();

                switch (name)
                {
                    // Each simple query is two commands: 0xC1 with 1, then the item's query number
                    // to this gear. The reply is taken from index 1.
                    case "p202_BatteryCharge":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        // Example: battery charge at short address 5 sends (0xC1, 1) then (0x0B,
                        // 241).
                        sequence.AddTwoByteCommand(HighByteEins, 241, null);
                        break;
                    }
                    case "p202_DurationTestResult":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 243, null);
                        break;
                    }
                    case "p202_LampEmergencyTime":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 244, null);
                        break;
                    }
                    case "p202_LampTotalOperationTime":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 245, null);
                        break;
                    }
                    case "p202_EmergencyLevel":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 246, null);
                        break;
                    }
                    case "p202_EmergencyMinLevel":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 247, null);
                        break;
                    }
                    case "p202_EmergencyMaxLevel":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 248, null);
                        break;
                    }
                    case "p202_RatedDuration":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 249, null);
                        break;
                    }
                    case "p202_EmergencyMode":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 250, null);
                        break;
                    }
                    case "p202_Features":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 251, null);
                        break;
                    }
                    case "p202_FailureStatus":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 252, null);
                        break;
                    }
                    case "p202_EmergencyStatus":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 253, null);
                        break;
                    }
                    // Six commands, counted from zero: 0xA3 with 0, 0xC1, query 242 at index 2
                    // (high byte), then 0xA3 with 1, 0xC1, query 242 at index 5 (low byte).
                    case "p202_TimeToNextFunctionTest":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xA3, 0);
                        // The 0xC1 pair is sent again before each query. Each 242 query follows
                        // its own 0xA3 command.
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        sequence.AddTwoByteCommand(0xA3, 1);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;
                    }
                    case "p202_TimeToNextDurationTest":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        // Same six-command layout, using 0xA3 values 2 and 3. The replies are read
                        // at indexes 2 and 5.
                        sequence.AddTwoByteCommand(0xA3, 2);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        sequence.AddTwoByteCommand(0xA3, 3);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;
                    }
                    // Three commands: 0xA3 with the selector, 0xC1, then query 242.
                    // SetScanStepResult therefore reads index 2 for this item and the three below.
                    case "p202_FunctionTestInterval":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xA3, 4);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;
                    }
                    case "p202_DurationTestInterval":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xA3, 5);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;
                    }
                    case "p202_TestExecutionTimeout":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xA3, 6);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;
                    }
                    case "p202_ProlongTime":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xA3, 7);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;
                    }
                    // Uses the same two commands as the stage-0 probe, but the reply goes into
                    // ExtendedVersionNumber.
                    case "p202_ExtendedVersionNumber":
                    {
                        sequence = new DaliSequence(TypePriority.Middle);
                        sequence.AddTwoByteCommand(0xC1, 1);
                        sequence.AddTwoByteCommand(HighByteEins, 0xFF, null);
                        break;
                    }
                }
            }

            // A built sequence is handed to the scan manager, and Run tells the caller a reply is
            // pending.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                // The reply comes back through SetScanStepResult with UserIndex in whatever state
                // this call left it.
                return TypeQueryDataItemResult.Run;
            }

            // No query was needed for this step: the item was skipped, the gear is not detected,
            // or there is no stage-1 query for the name.
            return TypeQueryDataItemResult.Ok;
        }

        // ----------------------------------------------------------------------------
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            // Stage 0 handles the detection probe, whose reply is the second command at index 1.
            if (scanManager.UserIndex == 0)
            {
                // The reply type decides among detected, cleared and not detected.
                switch (sequence.GetReplyType(1))
                {
                    case TypeReply.Value:
                    {
                        // Any reply value of 1 or more marks the gear as detected and moves the
                        // scan to stage 1. Example: a reply of 0 falls through and marks it not
                        // detected.
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            p202_Detected.ValidWert = true;
                            scanManager.UserIndex = 1;

                            return true;
                        }

                        // A value reply below 1 is still a valid answer: Detected becomes a valid
                        // false, and later ScanStep calls return Ok for this gear.
                        p202_Detected.ValidWert = false;
                        return true;
                    }
                    case TypeReply.Invalid:
                    {
                        // An invalid reply clears Detected so that the next ScanStep sends the
                        // probe again, and false is returned.
                        p202_Detected.Clear();
                        return false;
                    }
                    default:
                    {
                        // Any other reply type, such as no reply, is stored as a valid false. The
                        // method still returns false.
                        p202_Detected.ValidWert = false;
                        return false;
                    }
                }
            }

            // Stage 1 matches the reply to the item the scan manager currently names. Unlisted
            // names change nothing.
            switch (scanManager.GetItemName())
            {
                case "p202_BatteryCharge":
                {
                    // The simple two-command queries put their reply at index 1. ClearSetReplay
                    // receives both the reply type and the value.
                    p202_BatteryCharge.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_TestTiming":
                {
                    p202_TestTiming.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_DurationTestResult":
                {
                    p202_DurationTestResult.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_LampEmergencyTime":
                {
                    p202_LampEmergencyTime.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_LampTotalOperationTime":
                {
                    p202_LampTotalOperationTime.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_EmergencyLevel":
                {
                    p202_EmergencyLevel.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_EmergencyMinLevel":
                {
                    p202_EmergencyMinLevel.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_EmergencyMaxLevel":
                {
                    p202_EmergencyMaxLevel.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_RatedDuration":
                {
                    p202_RatedDuration.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_EmergencyMode":
                {
                    p202_EmergencyMode.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_Features":
                {
                    p202_Features.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_FailureStatus":
                {
                    p202_FailureStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_EmergencyStatus":
                {
                    p202_EmergencyStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_PerformDtrSelectedFunction":
                {
                    p202_PerformDtrSelectedFunction.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_ExtendedVersionNumber":
                {
                    p202_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                    break;
                }
                case "p202_TimeToNextFunctionTest":
                {
                    // The high byte comes from the first 242 query at index 2. The false argument
                    // goes to ClearSetReplayHigh along with it.
                    p202_TimeToNextFunctionTest.ClearSetReplayHigh(sequence.GetReplyType(2), sequence.GetReplyValue(2), false);
                    // The low byte comes from the second 242 query at index 5. High is handled
                    // first, then low.
                    p202_TimeToNextFunctionTest.SetReplayLow(sequence.GetReplyType(5), sequence.GetReplyValue(5));
                    break;
                }
                case "p202_TimeToNextDurationTest":
                {
                    p202_TimeToNextDurationTest.ClearSetReplayHigh(sequence.GetReplyType(2), sequence.GetReplyValue(2), false);
                    p202_TimeToNextDurationTest.SetReplayLow(sequence.GetReplyType(5), sequence.GetReplyValue(5));
                    break;
                }
                case "p202_FunctionTestInterval":
                {
                    // These four items use the three-command layout, so their reply is at index 2,
                    // not 1.
                    p202_FunctionTestInterval.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2));
                    break;
                }
                case "p202_DurationTestInterval":
                {
                    p202_DurationTestInterval.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2));
                    break;
                }
                case "p202_TestExecutionTimeout":
                {
                    p202_TestExecutionTimeout.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2));
                    break;
                }
                case "p202_ProlongTime":
                {
                    p202_ProlongTime.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2));
                    break;
                }
            }

            // Stage 1 returns false in every case. Only stage 0, after a value reply of 1 or more,
            // returns true.
            return false;
        }

        // ----------------------------------------------------------------------------
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Without an owning gear nothing is processed, not even the missing-reply check.
            if (controlGear == null)
            {
                return;
            }

            // The missing-reply check runs only for a gear known to be detected.
            if (p202_Detected.Valid)
            {
                if (p202_Detected.Wert)
                {
                    // The whole bus item is passed on to the owning gear.
                    controlGear.CheckInvalidMissingReply(daliItem);
                }
            }

            // Only reply items are processed here. Other groups are ignored.
            switch (daliItem.group)
            {
                case TypDaliItemGroup.Reply:
                {
                    // First pass: for each listed query number, the reply is recorded with time
                    // stamps and the bus item through the change-log variant.
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_241:
                        {
                            // Command numbers match the queries in ScanStep, so query 241 feeds
                            // BatteryCharge, 243 DurationTestResult, and so on.
                            p202_BatteryCharge.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_243:
                        {
                            p202_DurationTestResult.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_244:
                        {
                            p202_LampEmergencyTime.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_245:
                        {
                            p202_LampTotalOperationTime.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_246:
                        {
                            p202_EmergencyLevel.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_247:
                        {
                            p202_EmergencyMinLevel.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_248:
                        {
                            p202_EmergencyMaxLevel.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_250:
                        {
                            p202_EmergencyMode.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_251:
                        {
                            p202_Features.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_252:
                        {
                            p202_FailureStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_253:
                        {
                            p202_EmergencyStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                        case TypeCmdNr.Cmd_255:
                        {
                            // Cmd_255, the probe and version query, updates ExtendedVersionNumber
                            // here and does not touch Detected.
                            p202_ExtendedVersionNumber.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        }
                    }

                    // Second pass, only when the reply exists and is OK: the reply is stored again
                    // as a valid value.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {
                            // Cmd_254 leaves every item unchanged.
                            case TypeCmdNr.Cmd_254:
                            {
                            }
                            break;

                            case TypeCmdNr.Cmd_241:
                            {
                                // Sets BatteryCharge to the reply after the change-log call above
                                // has already handled it.
                                p202_BatteryCharge.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_242:
                            {
                                // Cmd_242 is handled only in this second pass and updates
                                // TestTiming, not the DTR-selected items that ScanStep reads
                                // through 242.
                                p202_TestTiming.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_243:
                            {
                                p202_DurationTestResult.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_244:
                            {
                                p202_LampEmergencyTime.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_245:
                            {
                                p202_LampTotalOperationTime.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_246:
                            {
                                p202_EmergencyLevel.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_247:
                            {
                                p202_EmergencyMinLevel.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_248:
                            {
                                p202_EmergencyMaxLevel.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_249:
                            {
                                // Cmd_249 is also handled only in this second pass, so
                                // RatedDuration gets no change-log entry from observed traffic.
                                p202_RatedDuration.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_250:
                            {
                                p202_EmergencyMode.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_251:
                            {
                                p202_Features.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_252:
                            {
                                p202_FailureStatus.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_253:
                            {
                                p202_EmergencyStatus.ValidWert = daliItem.reply;
                                break;
                            }
                            case TypeCmdNr.Cmd_255:
                            {
                                p202_ExtendedVersionNumber.ValidWert = daliItem.reply;
                                break;
                            }
                        }
                    }

                    // Ends the Reply group. Items from other groups have already been skipped by
                    // the outer switch.
                    break;
                }
            }
        }

        // ----------------------------------------------------------------------------
        public void ResetCommand(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Sets the test delay time to a valid 0 without checking Detected and without using
            // either argument, unlike ResetGear.
            p202_TestDelayTime.ValidWert = 0;
        }
    }
}
