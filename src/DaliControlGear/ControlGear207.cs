/*
 * Holds the part 207 data of one DALI control gear as data items that track whether their value is
 * valid. It keeps them current in three ways: active scanning, one write path and passive bus
 * monitoring. A static descriptor list, built once by Init, holds the item names, and those names
 * must match the string literals that the constructor and every name switch below use. ScanStep
 * and SetScanStepResult form a loop keyed on the scan manager's UserIndex: phase 0 probes whether
 * part 207 answers at all, and phase 1 queries one item per call and stores its reply. ChangeStep
 * writes the dimming curve, and GetDaliItem updates the same items from commands and replies seen
 * on the bus.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Common;

namespace DaliControlGear
{
    /// <summary>
    /// Class for the part 207 control gear
    /// </summary>
    public class ControlGear207 : ElementDataItems
    {
        /// <summary>
        /// Shared by every instance and filled once by Init. The constructor resolves each data
        /// item's descriptor from it by name, so the names registered here and the string literals
        /// used throughout this class must stay identical.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// ValidBool indicates whether part 207 is supported or not. 
        /// </summary>
        public ValidBool p207_Detected;
        /// <summary>
        /// ValidByte contains the fade time 0.7...90s.
        /// The value is stored acording to table 19 of iec 62386 part 102.
        /// If ValidBool p207_Tc_DynamicAdjustment is activ this time is ignored. 
        /// </summary>
        public ValidByte p207_MinFastFadeTime;

        /// <summary>
        /// ValidByte contains the fade time 0.7...90s.
        /// The value is stored acording to table 19 of iec 62386 part 102.
        /// If ValidBool p207_Tc_DynamicAdjustment is activ this time is ignored. 
        /// </summary>
        public ValidByte p207_FastFadeTime;
        /// <summary>
        /// ValidByte contains type of control gear
        /// Bit0: 1 = mandatory features for DC powered control gear with built-in LED module and DC output signal range 0…10 V are supported.
        ///       0 = DC powered control gear with built-in LED module with PWM control output and integrated programmable current controller.
        /// Bit1: 1 = DC input voltage range
        ///       0 = DC nominal input voltage
        /// Bit2: 1 = 0 … 10 V output control signal
        ///       0 = PWM output signal
        /// Bit5: 1…3:  reserved
        /// Bit3: 1 = source reference
        ///       0 = sink reference
        /// Bit4: 1 = inverting DC voltage control
        ///       0 = non-inverting DC voltage control
        /// </summary>
        public ValidByte p207_GearType;
        /// <summary>
        /// ValidByte bit encoded verieble contains all control gear possible operation modes.
        /// Bit0: 1 = DC input voltage range
        ///       0 = DC nominal input voltage
        /// Bit1: 1 = 0 … 10 V reference measurement enabled
        ///       0 = disabled
        /// Bit2: 1 = current protector for built-in LED modules enabled
        ///       0 = disabled
        /// </summary>
        public ValidByte p207_PossibleOperatingModes;
        /// <summary>
        /// ValidByte contains bit encoded control gear features.
        /// Bit0: 1 = Supports Dimming Curve Selection
        ///       0 = Doesn’t supports Dimming Curve Selection
        /// Bit1: 1 = Supports Fast fading time
        ///       0 = Doesn’t supports Fast fading time
        /// Bit2: 1 = Supports dynamic adjustment of the fading time
        ///       0 = Doesn’t supports of the fading time
        /// </summary>
        public ValidByte p207_Features;
        /// <summary>
        /// ValidByte contains the bit encoded failure status byte. 
        /// Bit0: 1 = Short circuit feedback current protector on LED module
        ///       0 = no short circuit
        /// Bit1: 1 = Open Circuit on the LED module or output open
        ///       0 = No open circuit
        /// Bit2: 1 = Load Decrease at LED module
        ///       0 = no load decrease
        /// Bit3: 1 = Load Increase at LED module
        ///       0 = no load increase
        /// Bit4: 1 = Current protector active
        ///       0 = Current protector not active
        /// Bit5: 1 = Thermal shut down on LED module, output off
        ///       0 = No thermal shut down
        /// Bit6: 1 = Thermal overloaded on LED module
        ///       0 = No thermal overload current procector active
        /// Bit7: 1 = Reference measurement failed
        ///       0 = Reference measurement was successful
        /// </summary>
        public ValidByte p207_FailureStatus;

        /// <summary>
        /// ValidByte = 1 => Short circuit feedback current protector on LED module
        /// </summary>
        public ValidBool p207_ShortCircuit;

        /// <summary>
        /// ValidByte = 1 => Open Circuit on the LED module or output open
        /// </summary>
        public ValidBool p207_OpenCircuit;

        /// <summary>
        /// ValidByte = 1 => Load Decrease at LED module
        /// </summary>
        public ValidBool p207_LoadDecrease;

        /// <summary>
        /// ValidByte = 1 => Load Increase at LED module
        /// </summary>
        public ValidBool p207_LoadIncrease;

        /// <summary>
        /// ValidByte = 1 => Current protector active
        /// </summary>
        public ValidBool p207_CurrentProtectorActive;

        /// <summary>
        /// ValidByte = 1 => Thermal shut down on LED module, output off
        /// </summary>
        public ValidBool p207_ThermalShutDown;

        /// <summary>
        /// ValidByte = 1 => Thermal overloaded on LED module
        /// </summary>
        public ValidBool p207_ThermalOverload;

        /// <summary>
        /// ValidByte = 1 => Reference measurement failed
        /// </summary>
        public ValidBool p207_ReferenceMeasurementFailed;

        /// <summary>
        /// ValidByte contains the actually operating mode of the control gear.
        /// Bit0: 1 = DC input voltage range
        ///       0 = DC nominal input voltage
        /// Bit1: 1 = 0 … 10 V reference measurement enabled
        ///       0 = disabled
        /// Bit2: 1 = current protector for built-in LED modules enabled
        ///       0 = disabled
        /// </summary>
        public ValidByte p207_OperatingMode;
        /// <summary>
        /// ValidByte contains the actual dimming curve.
        /// 0: Logarithmic Function with factor 10
        /// 1: Logarithmic Function with factor 6 (1 log unit = 6 dB)
        /// 2: Logarithmic Function with factor 10
        /// 3 … 254 reserved
        /// </summary>
        public ValidByte p207_DimmingCurve;

        /// <summary>
        /// ValidBool Bit1: 1 = 0 … 10 V reference measurement enabled
        ///                 0 = disabled
        /// </summary>
        public ValidBool p207_CurrentProtectorEnabled;

        /// <summary>
        /// ValidBool Bit1: 1 = Reference running
        ///                 0 = Reference stopped
        /// </summary>
        public ValidBool p207_ReferenceRunning;
        /// <summary>
        /// ValidByte Extended version number: 10hex
        /// </summary>
        public ValidByte p207_ExtendedVersionNumber;

        /// <summary>
        /// parent pointer
        /// </summary>
        public ControlGear controlGear;

        /// <summary>
        /// Change log given to the constructor, which also passes it on to most of the data items
        /// it builds.
        /// </summary>
        private DataChangeLog dataChangeLog;

        /// <summary>
        /// Returns the odd short address for busmonitor messages.
        /// </summary>
        public byte HighByteEins { get { return (byte)((controlGear.shortAddress.Wert << 1) | 1); } }
        /// <summary>
        /// Returns the even short address for busmonitor messages.
        /// </summary>
        public byte HighByte { get { return (byte)(controlGear.shortAddress.Wert << 1); } }

        /// <summary>
        /// Returns the DaliPort the control gear is assigned to. 
        /// </summary>
        public DaliCommunication.DaliPort DaliPort
        {
            // Resolves the port object through the parent's container chain, using the port number
            // stored on the parent gear as the element key.
            get
            {
                // Both container links are checked so that a gear outside a container chain yields
                // null rather than a null dereference.
                if (controlGear.controlGearContainer != null && controlGear.controlGearContainer.daliPortContainer != null)
                    return (DaliCommunication.DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
                // Callers of DaliPort must handle a null result.
                return null;
            }
        }

        /// <summary>
        /// Inirialize  the lists used for scan ing and analysing dali data tram and for filling the datagrid records. 
        /// </summary>
        public static void Init()
        {
            // The null check makes Init idempotent. The constructor and any other caller may
            // invoke it repeatedly, and only the first call builds the list.
            if (dataItemList == null)
            {
                // create all DataItemDiscriptors
                dataItemList = new DataItemDiscriptorList();
                // Twenty descriptors, one per data item field, are all registered with
                // TypePath.FullPath.
                dataItemList.list.Add(new DataItemDiscriptor("p207_Detected", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_MinFastFadeTime", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_FastFadeTime", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_GearType", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_PossibleOperatingModes", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_Features", TypePath.FullPath));
                // The raw failure status byte is registered as its own item next to one flag per
                // status bit. The last of these flags, ReferenceMeasurementFailed, is added at the
                // end of the list rather than directly after the others.
                dataItemList.list.Add(new DataItemDiscriptor("p207_FailureStatus", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_ShortCircuit", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_OpenCircuit", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_LoadDecrease", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_LoadIncrease", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_CurrentProtectorActive", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_ThermalShutDown", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_ThermalOverload", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_OperatingMode", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_DimmingCurve", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_CurrentProtectorEnabled", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_ReferenceRunning", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_ReferenceMeasurementFailed", TypePath.FullPath));
                dataItemList.list.Add(new DataItemDiscriptor("p207_ExtendedVersionNumber", TypePath.FullPath));
            }
        }


        /// <summary>
        /// ControlGear207 constructor 
        /// </summary>
        public ControlGear207(ControlGear controlGear, DataChangeLog dataChangeLog)
                                            : base()
        {
            // init class if it first be used
            if (dataItemList == null)
            {
                // Lazy first-use initialisation: the static list must exist before any
                // GetDataItemByName call below.
                Init();
            }

            // store parameter
            this.controlGear = controlGear;
            this.dataChangeLog = dataChangeLog;

            // set base class name
            this.xmlName = "ControlGear207";
            // The base class caption, while ToString returns its own fixed tree view text ending
            // in dots.
            this.name = "LED Modules";

            // create the data items used

            this.p207_Detected = new Common.ValidBool(dataItemList.GetDataItemByName("p207_Detected"), this);
            // Each item is built against its descriptor with this instance as owner and then
            // appended to dataItems. ScanStep hands that collection to CheckScanOnlyIfInvalid, so
            // every new item must also be appended here.
            this.dataItems.Add(p207_Detected);



            // MinFastFadeTime, OperatingMode, ExtendedVersionNumber and Detected are built without
            // the change log argument. The other sixteen items receive it.
            this.p207_MinFastFadeTime = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_MinFastFadeTime"), this);
            this.dataItems.Add(p207_MinFastFadeTime);

            this.p207_FastFadeTime = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_FastFadeTime"), this, dataChangeLog);
            this.dataItems.Add(p207_FastFadeTime);

            this.p207_GearType = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_GearType"), this, dataChangeLog);
            this.dataItems.Add(p207_GearType);

            this.p207_PossibleOperatingModes = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_PossibleOperatingModes"), this, dataChangeLog);
            this.dataItems.Add(p207_PossibleOperatingModes);

            this.p207_Features = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_Features"), this, dataChangeLog);
            this.dataItems.Add(p207_Features);

            // The raw failure byte and the flags that follow are independent items. GetDaliItem
            // fills each flag from its own query reply, and only ReferenceMeasurementFailed is
            // additionally derived from bit 7 of this byte, and only when the analyseStatusByte
            // option is set.
            this.p207_FailureStatus = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_FailureStatus"), this, dataChangeLog);
            this.dataItems.Add(p207_FailureStatus);

            this.p207_ShortCircuit = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_ShortCircuit"), this, dataChangeLog);
            this.dataItems.Add(p207_ShortCircuit);

            this.p207_OpenCircuit = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_OpenCircuit"), this, dataChangeLog);
            this.dataItems.Add(p207_OpenCircuit);

            this.p207_LoadDecrease = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_LoadDecrease"), this, dataChangeLog);
            this.dataItems.Add(p207_LoadDecrease);

            this.p207_LoadIncrease = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_LoadIncrease"), this, dataChangeLog);
            this.dataItems.Add(p207_LoadIncrease);

            this.p207_CurrentProtectorActive = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_CurrentProtectorActive"), this, dataChangeLog);
            this.dataItems.Add(p207_CurrentProtectorActive);

            this.p207_ThermalShutDown = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_ThermalShutDown"), this, dataChangeLog);
            this.dataItems.Add(p207_ThermalShutDown);

            this.p207_ThermalOverload = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_ThermalOverload"), this, dataChangeLog);
            this.dataItems.Add(p207_ThermalOverload);

            this.p207_ReferenceMeasurementFailed = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_ReferenceMeasurementFailed"), this, dataChangeLog);
            this.dataItems.Add(p207_ReferenceMeasurementFailed);

            // Operating mode is also changed bitwise, because ResetGear and ResetCommand clear its
            // bit 4 without touching the other bits.
            this.p207_OperatingMode = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_OperatingMode"), this);
            this.dataItems.Add(p207_OperatingMode);

            this.p207_DimmingCurve = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_DimmingCurve"), this, dataChangeLog);
            this.dataItems.Add(p207_DimmingCurve);

            this.p207_CurrentProtectorEnabled = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_CurrentProtectorEnabled"), this, dataChangeLog);
            this.dataItems.Add(p207_CurrentProtectorEnabled);

            this.p207_ReferenceRunning = new Common.ValidBool(
                dataItemList.GetDataItemByName("p207_ReferenceRunning"), this, dataChangeLog);
            this.dataItems.Add(p207_ReferenceRunning);

            // Last item. ScanStep phase 0 sends the same 0xFF query to detect part 207 before
            // phase 1 reads this value properly.
            this.p207_ExtendedVersionNumber = new Common.ValidByte(
                dataItemList.GetDataItemByName("p207_ExtendedVersionNumber"), this);
            this.dataItems.Add(p207_ExtendedVersionNumber);
        }


        /// <summary>
        /// Fills the datagrid with the item discriptors (program available data items) 
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own descriptors are contributed only while deep lies in 1..deepMax. For example,
            // deep 0, or deep 2 with deepMax 1, adds nothing from this class, but the base call at
            // the end still runs.
            if (deep <= deepMax && deep > 0)
            {
                // The default set keeps the raw FailureStatus byte but leaves out all eight
                // per-bit failure flags, from ShortCircuit to ReferenceMeasurementFailed.
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_Detected"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_MinFastFadeTime"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_FastFadeTime"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_GearType"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_PossibleOperatingModes"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_Features"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_FailureStatus"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_OperatingMode"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_DimmingCurve"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_ReferenceRunning"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_CurrentProtectorEnabled"));
                    list.AddItem(dataItemList.GetDataItemByName("p207_ExtendedVersionNumber"));
                }
                else
                {
                    // Without the default filter the whole static list is copied, including the
                    // per-bit failure flags.
                    list.AddList(dataItemList);
                }
            }

            // The base implementation is called in every case, outside the depth guard above.
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        /// <summary>
        /// Build a  useful string for the tree view   
        /// </summary>
        public override string ToString()
        {
            // Fixed text with no live values, so the tree node caption does not change as items
            // are scanned.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("LED Modules...");
            return (stringBuilder.ToString());
        }

        /// <summary>
        /// Give out all value capions for the data grid filter combi box
        /// </summary>
        public override void CaptureValueRange(string name, ref Common.ValueRange valueRange, bool parRealChanged)
        {
            // Three early exits leave valueRange untouched: a real-value change request, an
            // unknown detection state, or a gear known not to support part 207. With p207_Detected
            // invalid, no item of this class contributes captions.
            if (parRealChanged)
                return;
            if (!p207_Detected.Valid)
                return;
            if (p207_Detected.Wert == false)
                return;

            // Dispatch by descriptor name. A name not listed here, such as one belonging to
            // another class, falls through without effect.
            switch (name)
            {
                case "p207_Detected":
                    valueRange.CaptureValidBool(p207_Detected);
                    break;
                case "p207_MinFastFadeTime":
                    valueRange.CaptureValidByte(p207_MinFastFadeTime);
                    break;
                case "p207_FastFadeTime":
                    valueRange.CaptureValidByte(p207_FastFadeTime);
                    break;
                case "p207_GearType":
                    valueRange.CaptureValidByte(p207_GearType);
                    break;
                case "p207_PossibleOperatingModes":
                    valueRange.CaptureValidByte(p207_PossibleOperatingModes);
                    break;
                case "p207_Features":
                    valueRange.CaptureValidByte(p207_Features);
                    break;
                case "p207_FailureStatus":
                    // Failure status, operating mode and dimming curve are captured as bit maps.
                    // The other bytes are captured as plain values, and the flags as booleans.
                    valueRange.CaptureValidByteBitMap(p207_FailureStatus);
                    break;
                case "p207_OperatingMode":
                    valueRange.CaptureValidByteBitMap(p207_OperatingMode);
                    break;
                case "p207_DimmingCurve":
                    valueRange.CaptureValidByteBitMap(p207_DimmingCurve);
                    break;
                case "p207_CurrentProtectorEnabled":
                    valueRange.CaptureValidBool(p207_CurrentProtectorEnabled);
                    break;
                case "p207_ReferenceRunning":
                    valueRange.CaptureValidBool(p207_ReferenceRunning);
                    break;
                case "p207_ShortCircuit":
                    valueRange.CaptureValidBool(p207_ShortCircuit);
                    break;
                case "p207_OpenCircuit":
                    valueRange.CaptureValidBool(p207_OpenCircuit);
                    break;
                case "p207_LoadDecrease":
                    valueRange.CaptureValidBool(p207_LoadDecrease);
                    break;
                case "p207_LoadIncrease":
                    valueRange.CaptureValidBool(p207_LoadIncrease);
                    break;
                case "p207_CurrentProtectorActive":
                    valueRange.CaptureValidBool(p207_CurrentProtectorActive);
                    break;
                case "p207_ThermalShutDown":
                    valueRange.CaptureValidBool(p207_ThermalShutDown);
                    break;
                case "p207_ThermalOverload":
                    valueRange.CaptureValidBool(p207_ThermalOverload);
                    break;
                case "p207_ReferenceMeasurementFailed":
                    valueRange.CaptureValidBool(p207_ReferenceMeasurementFailed);
                    break;
                case "p207_ExtendedVersionNumber":
                    valueRange.CaptureValidByte(p207_ExtendedVersionNumber);
                    break;
            }
        }

        /// <summary>
        /// Resets fast fade time, operating mode bit 4 and dimming curve if part 207 is detected.
        /// </summary>
        public void ResetGear()
        {
            // Only Wert is tested, so the reset runs whenever the stored value is true.
            // ResetCommand below performs the same three steps without this check.
            if (!p207_Detected.Wert)
                return;
            // Fast fade time and dimming curve return to 0 and bit 4 of the operating mode is
            // cleared, while the other operating mode bits keep their values.
            this.p207_FastFadeTime.ValidWert = 0;
            this.p207_OperatingMode.ClearBit(4);
            this.p207_DimmingCurve.ValidWert = 0;
        }

        /// <summary>
        /// Build a DaliSequence for scanning. The scan manager calls this function if 
        /// a request result handler event has been occured. 
        /// </summary>
        public override Common.TypeQueryDataItemResult ScanStep(DaliCommunication.ScanManager_Base scanManager)
        {
            // Stays null unless a case below builds a query. A null sequence at the end means
            // nothing is sent and Ok is returned.
            DaliCommunication.DaliSequence sequence = null;

            // filter the ports the control gear lies on
            if (this.controlGear.port.Wert != scanManager.Port)
                return Common.TypeQueryDataItemResult.Ok;

            // filter the control gears which shell be scanned for ???
            if (!controlGear.CommunicationAllowed())
                return Common.TypeQueryDataItemResult.Ok;

            // filter the dataItems that shell be scanned
            if (this.CheckScanOnlyIfInvalid(scanManager, dataItems))
                return Common.TypeQueryDataItemResult.Ok;

            // first check if the control gear supports the part
            if (scanManager.UserIndex == 0)
            {
                // Phase 0. Every part 207 item name routes to the same detection logic, so
                // whichever item the scan manager asks for first triggers the part probe.
                string name = scanManager.GetItemName();
                switch (name)
                {
                    case "p207_Detected":
                    case "p207_MinFastFadeTime":
                    case "p207_FastFadeTime":
                    case "p207_GearType":
                    case "p207_PossibleOperatingModes":
                    case "p207_Features":
                    case "p207_FailureStatus":
                    case "p207_ShortCircuit":
                    case "p207_OpenCircuit":
                    case "p207_LoadDecrease":
                    case "p207_LoadIncrease":
                    case "p207_CurrentProtectorActive":
                    case "p207_ThermalShutDown":
                    case "p207_ThermalOverload":
                    case "p207_OperatingMode":
                    case "p207_DimmingCurve":
                    case "p207_CurrentProtectorEnabled":
                    case "p207_ReferenceRunning":
                    case "p207_ReferenceMeasurementFailed":
                    case "p207_ExtendedVersionNumber":
                        // There are three outcomes. If Detected is valid and true, UserIndex
                        // switches to 1 within this same call, so the item's own query is built in
                        // the block below without an extra round. If it is valid and false, the
                        // whole part ends with Ok. If it is invalid, the probe is built instead.
                        if (p207_Detected.Valid)
                        {
                            if (p207_Detected.Wert == true)
                            {
                                // check whether first detect or deeper 
                                scanManager.UserIndex = 1;
                            }
                            else
                            {
                                // control gear doesn't support part 207
                                return Common.TypeQueryDataItemResult.Ok;
                            }
                        }
                        else
                        {
                            // The probe sequence is the fixed prefix frame 193, 6 followed by the
                            // extended version number query. UserIndex stays 0, so the phase 1
                            // block is skipped and this probe is the sequence sent, with
                            // SetScanStepResult judging its reply.
                            sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);

                            /// try to read the extandet version number of part 207
                            ///   EnableDap(16x) + 
                            ///   QueryExtendedVersionNumber(254|Y, 0xFF) 
                            sequence.AddTwoByteCommand(193, 6);
                            // HighByteEins is the parent's short address shifted left with bit 0
                            // set. For example, address 5 gives 0x0B and address 63 gives 0x7F,
                            // and the byte cast keeps only the low eight bits of the shifted
                            // value.
                            sequence.AddTwoByteCommand(HighByteEins, 0xFF);
                        }
                        break;
                }
            }

            // Phase 1, reached either from a value reply in SetScanStepResult or directly from the
            // switch above. Every case builds the same two-frame shape: the prefix frame, then a
            // query whose second byte selects one item, with 237 to 254 and 0xFF each mapping to
            // one data item.
            if (scanManager.UserIndex == 1)
            {
                string name = scanManager.GetItemName();
                switch (name)
                {
                    // Detection is already settled in phase 1, so no frame is built and the call
                    // ends with Ok.
                    case "p207_Detected":
                        // nothing to do
                        break;


                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryGearType(254|Y, 237)
                    case "p207_GearType":
                        // Each phase 1 query passes null as a third argument, whereas the phase 0
                        // probe uses the two-argument overload.
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 237, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryDimmingCurve(254|Y, 238) : Byte
                    case "p207_DimmingCurve":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 238, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryPossibleOperatingModes(254|Y, 239) : Byte
                    case "p207_PossibleOperatingModes":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 239, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryFeatures(254|Y, 240) : Byte
                    case "p207_Features":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 240, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryFailureStatus(254|Y, 241) : Byte
                    case "p207_FailureStatus":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 241, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryShortCircuit(254|Y, 242) : Status
                    case "p207_ShortCircuit":
                        // Queries 242 to 250 each read one status flag directly instead of
                        // decoding FailureStatus, so each flag is scanned and stored as its own
                        // item.
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryOpenCircuit(254|Y, 243) : Status
                    case "p207_OpenCircuit":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 243, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryLoadDecrease(254|Y, 244) : Status
                    case "p207_LoadDecrease":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 244, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryLoadIncrease(254|Y, 245) : Status
                    case "p207_LoadIncrease":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 245, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryCurrentProtectorActive(254|Y, 246) : Status
                    case "p207_CurrentProtectorActive":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 246, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryThermalShutDown(254|Y, 247) : Status
                    case "p207_ThermalShutDown":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 247, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryThermalOverload(254|Y, 248) : Status
                    case "p207_ThermalOverload":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 248, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryReferenceRunning(254|Y, 249) : Status
                    case "p207_ReferenceRunning":
                        // Reference running and current protector enabled are also single-flag
                        // queries, stored as booleans like the failure flags.
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 249, null);
                        break;

                    ///   EnableDap(16x) + 
                    ///   QueryReferenceMeasurementFailed(254|Y, 250) : Status
                    case "p207_ReferenceMeasurementFailed":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 250, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryCurrentProtectorEnabled(254|Y, 251) : Status
                    case "p207_CurrentProtectorEnabled":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 251, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryOperatingMode(254|Y, 252) : Byte
                    case "p207_OperatingMode":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 252, null);
                        break;


                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryFastFadeTime(254|Y, 253) : Byte
                    case "p207_FastFadeTime":
                        // Fast fade time and minimum fast fade time are read separately with 253
                        // and 254. Nothing here checks one against the other.
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 253, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryMinFastFadeTime(254|Y, 254) : Byte
                    case "p207_MinFastFadeTime":
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 254, null);
                        break;

                    /// The read the parameters from control gear part 207
                    ///   EnableDap(16x) + 
                    ///   QueryExtendedVersionNumber(254|Y, 0xFF) 
                    case "p207_ExtendedVersionNumber":
                        // This is the same query as the phase 0 probe. In phase 1 its reply goes
                        // into p207_ExtendedVersionNumber, whereas in phase 0 it only decided
                        // p207_Detected.
                        sequence = new DaliCommunication.DaliSequence(DaliCommunication.TypePriority.Level4);
                        sequence.AddTwoByteCommand(193, 6);
                        sequence.AddTwoByteCommand(HighByteEins, 0xFF, null);
                        break;
                }
            }

            // Run is returned only after a sequence has been handed to SendSequence. Every other
            // path, including the three filters at the top, returns Ok.
            if (sequence != null)
            {
                scanManager.SendSequence(sequence);
                return Common.TypeQueryDataItemResult.Run;
            }
            return Common.TypeQueryDataItemResult.Ok;
        }

        /// <summary>
        /// Primitiv scan result analysis of replys, that only indicate the optimal order of read.  
        /// </summary>
        public override bool SetScanStepResult(
                        DaliCommunication.ScanManager_Base scanManager,
                        DaliCommunication.DaliSequence sequence)
        {
            // first check if the control gear supports the part
            if (scanManager.UserIndex == 0)
            {
                // The reply at index 1 decides detection, and index 1 is read for every scan reply
                // in this method, matching the fixed two-frame layout that ScanStep builds.
                switch (sequence.GetReplyType(1))
                {
                    case Common.TypeReply.Value:

                        // store the reply value  
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            p207_Detected.ValidWert = true;
                            // Setting UserIndex here makes the next ScanStep call go straight to
                            // the item queries.
                            scanManager.UserIndex = 1;
                            return true;
                        }
                        else
                        {
                            // A value of 0 is a definite answer. Detected becomes valid false, and
                            // ScanStep then returns Ok for every part 207 item without sending.
                            p207_Detected.ValidWert = false;
                            return true;
                        }

                    // An invalid reply clears Detected back to not valid, so the next ScanStep
                    // sends the probe again. This branch returns false.
                    case Common.TypeReply.Invalid:
                        p207_Detected.Clear();
                        return false;

                    // Any other reply type is treated like a zero value for Detected, making it
                    // valid false so the probe is not repeated, but this branch returns false
                    // instead of true.
                    default:
                        p207_Detected.ValidWert = false;
                        return false;
                }
            }

            // store the reply value into the correct data item), if we wants it
            if (scanManager.StoreResultNow)
            {
                // Phase 1. The item name the scan manager is working on selects the target.
                // ClearSetReplay receives the reply type and value together, so the item decides
                // from the type what to store.
                switch (scanManager.GetItemName())
                {
                    case "p207_DimmingCurve":
                        p207_DimmingCurve.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_CurrentProtectorEnabled":
                        p207_CurrentProtectorEnabled.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_ShortCircuit":
                        p207_ShortCircuit.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_OpenCircuit":
                        p207_OpenCircuit.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_LoadDecrease":
                        p207_LoadDecrease.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_LoadIncrease":
                        p207_LoadIncrease.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_CurrentProtectorActive":
                        p207_CurrentProtectorActive.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_ThermalShutDown":
                        p207_ThermalShutDown.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_ThermalOverload":
                        p207_ThermalOverload.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_ReferenceRunning":
                        p207_ReferenceRunning.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_ReferenceMeasurementFailed":
                        p207_ReferenceMeasurementFailed.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_PossibleOperatingModes":
                        p207_PossibleOperatingModes.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_FailureStatus":
                        p207_FailureStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_OperatingMode":
                        p207_OperatingMode.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_FastFadeTime":
                        p207_FastFadeTime.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_Features":
                        p207_Features.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_GearType":
                        p207_GearType.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_MinFastFadeTime":
                        p207_MinFastFadeTime.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p207_ExtendedVersionNumber":
                        p207_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                }
            }

            // Phase 1 always returns false, whether or not a value was stored. Only the two phase
            // 0 value branches return true.
            return false;
        }


        /// <summary>
        /// Runs a complete command sequence as response from the control Klick event of the control gear list and 
        /// fill the change log list.  
        /// </summary>
        public override DaliCommunication.TypeChangeStepResult ChangeStep(DaliCommunication.ChangeManager parChangeManager)
        {
            DaliCommunication.DaliSequence sequence = null;
            DaliCommunication.TypeChangeStepResult tcsResult;
            // Nothing is the result for every property id except the dimming curve.
            tcsResult = DaliCommunication.TypeChangeStepResult.Nothing;

            switch (parChangeManager.ActualChangeItem.PropertyId)
            {
                case "p207_DimmingCurve":
                    // The change manager's DlgDaliSequenceResult is attached as the result
                    // handler, so the outcome of this write is delivered back to the change
                    // manager.
                    sequence = new DaliCommunication.DaliSequence(
                        DaliCommunication.TypePriority.Level4,
                        new DaliCommunication.DaliSequenceResultEventHandler(parChangeManager.DlgDaliSequenceResult));
                    // store value
                    sequence.AddTwoByteCommand(163, (byte)parChangeManager.ActualChangeItem.PropertyValue);

                    ////try to write the changes into the control gear
                    ////   EnableDap(16) + 
                    ////   StoreDimmingCurve(254|Y, 227)
                    sequence.AddTwoByteCommand(193, 6);
                    // The first frame carries the new curve as its second byte, cast to byte, and
                    // the store frame 227 is then sent twice in a row. GetDaliItem ignores a
                    // command flagged IsTwice unless its twice state is Yes, so a single 227 frame
                    // would not update p207_DimmingCurve from the bus.
                    sequence.AddTwoByteCommand(HighByteEins, 227);
                    sequence.AddTwoByteCommand(HighByteEins, 227);
                    // The write goes out through the parent gear rather than a scan manager.
                    // SendCommand is returned as soon as SendSequence returns.
                    controlGear.SendSequence(sequence);
                    tcsResult = DaliCommunication.TypeChangeStepResult.SendCommand;
                    break;
            }

            return tcsResult;
        }

        /// <summary>
        /// Analyze the change sequences 
        /// </summary>
        public override bool SetChangeStepResult(DaliCommunication.ChangeManager parChangeManager, DaliCommunication.DaliSequence parSequence)
        {
            // Only the memory bank write id is handled, and its result is delegated to the helper
            // object the change manager carries as ChangeStepTag.
            switch (parChangeManager.ActualChangeItem.PropertyId)
            {
                case "writeMemoryBank":
                    // should be the method from change step of memory bank
                    DaliCommunication.MemoryBank.ChangeStepWriteMemoryHelper ws = parChangeManager.ChangeStepTag as DaliCommunication.MemoryBank.ChangeStepWriteMemoryHelper;
                    // The tag is cast with as, so a tag of another type, or a helper with a null
                    // usedBy, falls through to false instead of throwing.
                    if (ws != null)
                    {
                        if (ws.usedBy != null)
                        {
                            return ws.usedBy.SetChangeStepResult_WriteMemory(parChangeManager, parSequence);
                        }
                    }

                    break;
            }

            // Returns false for every other id, including the dimming curve write built by
            // ChangeStep.
            return false;
        }


        /// <summary>
        /// Passive bus monitor path. Each decoded item updates the matching data item together with
        /// its absolute and relative time. Commands update writable values from the parent's dtr,
        /// and replies update queried values.
        /// </summary>
        public override void GetDaliItem(DaliCommunication.DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Without a parent, neither the dtr argument nor the missing-reply check is available,
            // so the item is ignored.
            if (controlGear == null)
                return;

            // check if a query command is deleted
            if (this.p207_Detected.Valid && this.p207_Detected.Wert)
                controlGear.CheckInvalidMissingReply(daliItem);

            ////check if a command has reached this control gear ???
            switch (daliItem.group)
            {
                // A command flagged IsTwice is only acted on when its twice state is Yes. Commands
                // not flagged as twice pass straight through to the number switch.
                case DaliCommunication.TypDaliItemGroup.Command:
                    if (daliItem.IsTwice && daliItem.twice != DaliCommunication.TypeTwice.Yes)
                        break;
                    switch (daliItem.cmdNr)
                    {
                        // StoreDimmingCurve(U, 227); SetDimmingCurve(U, XX, 227)
                        case DaliCommunication.TypeCmdNr.Cmd_227:
                            // Commands 227 and 228 take their value from the parent's dtr rather
                            // than from the frame itself, so the stored value reflects whatever
                            // the dtr held when the command was seen.
                            this.p207_DimmingCurve.SetValidByteWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                this.controlGear.dtr);
                            break;
                        // StoreFastFadeTime_0(U, 228) ; SetFastFadeTime(U, X, 228); StoreFastFadeTime_1(U, 228)
                        case DaliCommunication.TypeCmdNr.Cmd_228:
                            // Fast fade time follows the same dtr rule for command 228.
                            this.p207_FastFadeTime.SetValidByteWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                this.controlGear.dtr);
                            break;
                    }
                    break;

                // Replies go through two switches. The first passes every query from 237 to 254 to
                // ClearSetReplayWithChangeLog together with its reply type. The second runs only
                // when ReplyExistOk is set.
                case DaliCommunication.TypDaliItemGroup.Reply:
                    switch (daliItem.cmdNr)
                    {
                        // QueryGearType(U, 237)
                        case DaliCommunication.TypeCmdNr.Cmd_237:
                            this.p207_GearType.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryDimmingCurve(U, 238)
                        case DaliCommunication.TypeCmdNr.Cmd_238:
                            this.p207_DimmingCurve.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryPossibleOperatingModes(U, 239)
                        case DaliCommunication.TypeCmdNr.Cmd_239:
                            this.p207_PossibleOperatingModes.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryFeatures(U, 240)
                        case DaliCommunication.TypeCmdNr.Cmd_240:
                            this.p207_Features.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryFailureStatus(U, 241)
                        case DaliCommunication.TypeCmdNr.Cmd_241:
                            this.p207_FailureStatus.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryShortCircuit(U, 242)
                        case DaliCommunication.TypeCmdNr.Cmd_242:
                            this.p207_ShortCircuit.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryOpenCircuit(U, 243)
                        case DaliCommunication.TypeCmdNr.Cmd_243:
                            this.p207_OpenCircuit.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryLoadDecrease(U, 244)
                        case DaliCommunication.TypeCmdNr.Cmd_244:
                            this.p207_LoadDecrease.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryLoadIncrease(U, 245)
                        case DaliCommunication.TypeCmdNr.Cmd_245:
                            this.p207_LoadIncrease.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryCurrentProtectorActive(U, 246)
                        case DaliCommunication.TypeCmdNr.Cmd_246:
                            this.p207_CurrentProtectorActive.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryThermalShutDown(U, 247)
                        case DaliCommunication.TypeCmdNr.Cmd_247:
                            this.p207_ThermalShutDown.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryThermalOverload(U, 248)
                        case DaliCommunication.TypeCmdNr.Cmd_248:
                            this.p207_ThermalOverload.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryReferenceRunning(U, 249)
                        case DaliCommunication.TypeCmdNr.Cmd_249:
                            this.p207_ReferenceRunning.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryReferenceMeasurementFailed(U, 250)
                        case DaliCommunication.TypeCmdNr.Cmd_250:
                            this.p207_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryCurrentProtectorEnabled(U, 251)
                        case DaliCommunication.TypeCmdNr.Cmd_251:
                            this.p207_CurrentProtectorEnabled.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryOperatingMode(U, 252)
                        case DaliCommunication.TypeCmdNr.Cmd_252:
                            this.p207_OperatingMode.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryFastFadeTime(U, 253)
                        case DaliCommunication.TypeCmdNr.Cmd_253:
                            // Fast fade time is updated only in this first pass, because the
                            // ReplyExistOk switch below has no 253 case.
                            this.p207_FastFadeTime.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                        // QueryMinFastFadeTime(U, 254)
                        case DaliCommunication.TypeCmdNr.Cmd_254:
                            this.p207_MinFastFadeTime.ClearSetReplayWithChangeLog(
                                daliItem.absoluteTime,
                                daliItem.time,
                                daliItem,
                                daliItem.ReplyType,
                                daliItem.reply);
                            break;
                    }

                    // Gear type, dimming curve, possible modes, features, failure status,
                    // operating mode and minimum fast fade time are set here through ValidWert.
                    // Queries 242 to 251 repeat the first-pass call. The 255 case appears only in
                    // this switch, so the extended version number changes only on an existing
                    // reply.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {
                            // QueryGearType(U, 237) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_237:
                                this.p207_GearType.ValidWert = daliItem.reply;
                                break;
                            // QueryDimmingCurve(U, 238) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_238:
                                this.p207_DimmingCurve.ValidWert = daliItem.reply;
                                break;
                            // QueryPossibleOperatingModes(U, 239) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_239:
                                this.p207_PossibleOperatingModes.ValidWert = daliItem.reply;
                                break;
                            // QueryFeatures(U, 240) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_240:
                                this.p207_Features.ValidWert = daliItem.reply;
                                break;
                            // QueryFailureStatus(U, 241) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_241:
                                this.p207_FailureStatus.ValidWert = daliItem.reply;
                                // With analyseStatusByte set, bit 7 of the failure byte also feeds
                                // ReferenceMeasurementFailed. With bits counted from 0, as in the
                                // FailureStatus field description, a reply of 0x80 or 0x85 sets
                                // the flag and 0x7F does not.
                                if (Common.Options.GetOptionBool("analyseStatusByte"))
                                    p207_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(
                                        daliItem.absoluteTime,
                                        daliItem.time,
                                        daliItem,
                                        daliItem.ReplyType,
                                        Common.Binary.CheckBit(daliItem.reply, 7));
                                break;
                            // QueryShortCircuit(U, 242) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_242:
                                this.p207_ShortCircuit.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryOpenCircuit(U, 243) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_243:
                                this.p207_OpenCircuit.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryLoadDecrease(U, 244) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_244:
                                this.p207_LoadDecrease.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryLoadIncrease(U, 245) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_245:
                                this.p207_LoadIncrease.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryCurrentProtectorActive(U, 246) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_246:
                                this.p207_CurrentProtectorActive.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryThermalShutDown(U, 247) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_247:
                                this.p207_ThermalShutDown.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryThermalOverload(U, 248) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_248:
                                this.p207_ThermalOverload.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryReferenceRunning(U, 249) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_249:
                                this.p207_ReferenceRunning.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryReferenceMeasurementFailed(U, 250) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_250:
                                this.p207_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryCurrentProtectorEnabled(U, 251) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_251:
                                this.p207_CurrentProtectorEnabled.ClearSetReplayWithChangeLog(
                                    daliItem.absoluteTime,
                                    daliItem.time,
                                    daliItem,
                                    daliItem.ReplyType,
                                    daliItem.reply);
                                break;
                            // QueryOperatingMode(U, 252) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_252:
                                this.p207_OperatingMode.ValidWert = daliItem.reply;
                                break;
                            // QueryMinFastFadeTime(U, 254) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_254:
                                this.p207_MinFastFadeTime.ValidWert = daliItem.reply;
                                break;
                            // QueryExtendedVersionNumber(U, 0xFF) => TypeReply.Value
                            case DaliCommunication.TypeCmdNr.Cmd_255:
                                // This is the only path in this class that fills the extended
                                // version number from the bus, while the scan stores it through
                                // SetScanStepResult.
                                this.p207_ExtendedVersionNumber.ValidWert = daliItem.reply;
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets the three parameters:
        /// Fading time
        /// Operating mode
        /// Dimming curve
        /// </summary>
        /// <param name="daliItem"></param>
        public void ResetCommand(DaliCommunication.DaliItem daliItem)
        {
            // Same three resets as ResetGear but without its detection check, so they apply even
            // when part 207 support is unknown or false.
            this.p207_FastFadeTime.ValidWert = 0;
            this.p207_OperatingMode.ClearBit(4);
            this.p207_DimmingCurve.ValidWert = 0;
        }


    }
}
