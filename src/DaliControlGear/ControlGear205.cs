/*
 * Keeps the dimmer-specific state of one DALI control gear as a set of data items that each carry
 * a validity flag. The items are filled in two ways: by active scan queries and by decoding
 * monitored bus traffic. A static descriptor list, built once by Init, names every item; each
 * instance binds its own items to those descriptors by name and registers them in the inherited
 * dataItems list. Scanning is a two-stage state machine kept in the scan manager's UserIndex:
 * ScanStep first sends a detection query, SetScanStepResult records p205_Detected and moves to
 * stage 1, and after that each item gets its own query sequence. GetDaliItem applies observed
 * commands and replies to the same items, using the dimmerCommand field set by ScanStep to decide
 * which item a follow-up reply belongs to.
 */
using System;
using System.Linq;
using System.Text;
using DaliCommunication;

namespace DaliControlGear
{
    /// <summary>
    /// Fills the inherited dataItems, xmlName and name in its constructor, and relies on the base
    /// class for CheckScanOnlyIfInvalid and the rest of FillDataItemDiscriptorList. Every lookup
    /// between descriptors, items and scan steps is done by name string, so a renamed item has to
    /// be renamed in all of them.
    /// </summary>
    public class ControlGear205 : Common.ElementDataItems
    {
        // Static part
        static Common.DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Builds the descriptor list only on the first call; later calls find it non-null and
        /// return, so the 19 descriptors are never added twice. Every descriptor gets the same two
        /// flags, ValidByte and CaptureValueRange. The name strings added here must match those
        /// used in the constructor, FillDataItemDiscriptorList, CaptureValueRange, ScanStep and
        /// SetScanStepResult, because all of them look items up by name.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();

                // The order of these Add calls fixes the order of the full list handed on by
                // AddList in FillDataItemDiscriptorList.
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_Detected", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_ReferenceRunning", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_ReferenceMeasurementFailed", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_DimmingCurve", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_DimmerStatus", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_DimmerFeatures", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_DimmerFeaturesByte2", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_DimmerFeaturesByte3", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_FailureStatus", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_FailureStatusByte1", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_FailureStatusByte2", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_DimmerTemperature", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_RmsSupplyVoltage", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_SupplyFrequency", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_RmsLoadVoltage", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_RmsLoadCurrent", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_RealLoadPower", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_LoadRating", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));
                dataItemList.list.Add(new Common.DataItemDiscriptor("p205_ExtendedVersionNumber", Common.TypeDataItem.ValidByte | Common.TypeDataItem.CaptureValueRange));

            }
        }
        // End Static part

        // Dynamic part
        const byte EnableDeviceType = 193;
        /// <summary>
        /// Shifts the short address one bit left and sets the lowest bit. For example, address 5
        /// gives 10 | 1 = 11, while HighByte gives 10. The byte cast keeps only the low eight bits,
        /// so a shifted value above 255 wraps around. Every query that ScanStep builds sends this
        /// as the first byte after the EnableDeviceType command.
        /// </summary>
        public byte HighByteEins { get => (byte)(((controlGear.shortAddress.Wert << 1) | 1)); }
        /// <summary>
        /// Same one-bit shift of the short address, without setting the low bit.
        /// </summary>
        public byte HighByte { get => (byte)((controlGear.shortAddress.Wert << 1)); }
        /// <summary>
        /// Gates the other items. CaptureValueRange returns early unless this flag is valid and
        /// true, and stage 0 of ScanStep moves on to item queries only when it is.
        /// </summary>
        public Common.ValidBool p205_Detected;

        public Common.ValidByte p205_DimmingCurve;

        public Common.ValidByte p205_ReferenceRunning;

        public Common.ValidByte p205_ReferenceMeasurementFailed;

        public Common.ValidByte p205_DimmerStatus;

        public Common.ValidByte p205_DimmerFeatures;

        public Common.ValidByte p205_DimmerFeaturesByte2;

        public Common.ValidByte p205_DimmerFeaturesByte3;

        /// <summary>
        /// Built from two replies: the high part comes from the first reply and the low part from a
        /// later one, both in SetScanStepResult and in GetDaliItem.
        /// </summary>
        public Common.ValidUInt16 p205_FailureStatus;

        public Common.ValidByte p205_FailureStatusByte1;

        public Common.ValidByte p205_FailureStatusByte2;

        public Common.ValidByte p205_DimmerTemperature;

        public Common.ValidByte p205_RmsSupplyVoltage;

        public Common.ValidByte p205_SupplyFrequency;

        public Common.ValidByte p205_RmsLoadVoltage;

        public Common.ValidByte p205_RmsLoadCurrent;

        /// <summary>
        /// Built the same way as p205_FailureStatus, from the reply to command byte 247 followed by
        /// the reply to 152.
        /// </summary>
        public Common.ValidUInt16 p205_RealLoadPower;

        public Common.ValidByte p205_LoadRating;

        public Common.ValidByte p205_ExtendedVersionNumber;

        /// <summary>
        /// Names the pending query sequence whose follow-up replies to command bytes 152 and 156
        /// still have to be assigned to an item. NoCommand means such replies are ignored.
        /// </summary>
        public enum DimmerCommand { FailureStatus, Features, RealLoadPower, NoCommand }
        /// <summary>
        /// Written by ScanStep just before a multi-reply sequence is sent. GetDaliItem resets it to
        /// NoCommand on the reply that completes the sequence: the 156 reply for Features and
        /// FailureStatus, and the 152 reply for RealLoadPower.
        /// </summary>
        DimmerCommand dimmerCommand = DimmerCommand.NoCommand;

        /// <summary>
        /// Parent gear. It supplies the short address, the port number, dtr, the communication
        /// permission and the missing-reply check.
        /// </summary>
        public ControlGear controlGear;
        /// <summary>
        /// Passed only to the items that record their changes.
        /// </summary>
        Common.DataChangeLog dataChangeLog;
        /// <summary>
        /// Looks up this gear's port by its port number. The ?. operators give null when either
        /// container is missing; the direct cast throws InvalidCastException if the element found
        /// is not a DaliPort.
        /// </summary>
        public DaliCommunication.DaliPort DaliPort { get { return (DaliPort)(controlGear.controlGearContainer?.daliPortContainer?.GetElement(controlGear.port.Wert)); } }


        /// <summary>
        /// Makes sure the shared descriptors exist, then creates one item per descriptor, owned by
        /// this instance, and adds it to dataItems. Most items also receive the change log.
        /// p205_Detected, p205_ReferenceRunning, p205_ReferenceMeasurementFailed,
        /// p205_DimmingCurve, p205_SupplyFrequency and p205_ExtendedVersionNumber are built without
        /// it. Each name string passed to GetDataItemByName has to be one that Init added.
        /// </summary>
        public ControlGear205(ControlGear controlGear, Common.DataChangeLog dataChangeLog)
        {
            // Init repeats this null check itself, so calling it here has no effect once the list
            // exists.
            if (dataItemList == null)
            {
                Init();
            }
            this.controlGear = controlGear;
            this.dataChangeLog = dataChangeLog;
            xmlName = "ControlGear205";
            name = "Dimmer";
            p205_Detected = new Common.ValidBool(dataItemList.GetDataItemByName("p205_Detected"), this);
            dataItems.Add(p205_Detected);
            p205_ReferenceRunning = new Common.ValidByte(dataItemList.GetDataItemByName("p205_ReferenceRunning"), this);
            dataItems.Add(p205_ReferenceRunning);
            p205_ReferenceMeasurementFailed = new Common.ValidByte(dataItemList.GetDataItemByName("p205_ReferenceMeasurementFailed"), this);
            dataItems.Add(p205_ReferenceMeasurementFailed);
            p205_DimmingCurve = new Common.ValidByte(dataItemList.GetDataItemByName("p205_DimmingCurve"), this);
            dataItems.Add(p205_DimmingCurve);
            p205_DimmerStatus = new Common.ValidByte(dataItemList.GetDataItemByName("p205_DimmerStatus"), this, dataChangeLog);
            dataItems.Add(p205_DimmerStatus);
            p205_DimmerFeatures = new Common.ValidByte(dataItemList.GetDataItemByName("p205_DimmerFeatures"), this, dataChangeLog);
            dataItems.Add(p205_DimmerFeatures);
            p205_DimmerFeaturesByte2 = new Common.ValidByte(dataItemList.GetDataItemByName("p205_DimmerFeaturesByte2"), this, dataChangeLog);
            dataItems.Add(p205_DimmerFeaturesByte2);
            p205_DimmerFeaturesByte3 = new Common.ValidByte(dataItemList.GetDataItemByName("p205_DimmerFeaturesByte3"), this, dataChangeLog);
            dataItems.Add(p205_DimmerFeaturesByte3);
            p205_FailureStatus = new Common.ValidUInt16(dataItemList.GetDataItemByName("p205_FailureStatus"), this, dataChangeLog);
            dataItems.Add(p205_FailureStatus);
            p205_FailureStatusByte1 = new Common.ValidByte(dataItemList.GetDataItemByName("p205_FailureStatusByte1"), this, dataChangeLog);
            dataItems.Add(p205_FailureStatusByte1);
            p205_FailureStatusByte2 = new Common.ValidByte(dataItemList.GetDataItemByName("p205_FailureStatusByte2"), this, dataChangeLog);
            dataItems.Add(p205_FailureStatusByte2);
            p205_DimmerTemperature = new Common.ValidByte(dataItemList.GetDataItemByName("p205_DimmerTemperature"), this, dataChangeLog);
            dataItems.Add(p205_DimmerTemperature);
            p205_RmsSupplyVoltage = new Common.ValidByte(dataItemList.GetDataItemByName("p205_RmsSupplyVoltage"), this, dataChangeLog);
            dataItems.Add(p205_RmsSupplyVoltage);
            p205_SupplyFrequency = new Common.ValidByte(dataItemList.GetDataItemByName("p205_SupplyFrequency"), this);
            dataItems.Add(p205_SupplyFrequency);
            p205_RmsLoadVoltage = new Common.ValidByte(dataItemList.GetDataItemByName("p205_RmsLoadVoltage"), this, dataChangeLog);
            dataItems.Add(p205_RmsLoadVoltage);
            p205_RmsLoadCurrent = new Common.ValidByte(dataItemList.GetDataItemByName("p205_RmsLoadCurrent"), this, dataChangeLog);
            dataItems.Add(p205_RmsLoadCurrent);
            p205_RealLoadPower = new Common.ValidUInt16(dataItemList.GetDataItemByName("p205_RealLoadPower"), this, dataChangeLog);
            dataItems.Add(p205_RealLoadPower);
            p205_LoadRating = new Common.ValidByte(dataItemList.GetDataItemByName("p205_LoadRating"), this, dataChangeLog);
            dataItems.Add(p205_LoadRating);
            p205_ExtendedVersionNumber = new Common.ValidByte(dataItemList.GetDataItemByName("p205_ExtendedVersionNumber"), this);
            dataItems.Add(p205_ExtendedVersionNumber);
        }


        /// <summary>
        /// When deep lies between 1 and deepMax, adds either the default descriptors one by one
        /// (onlyDefault) or the whole shared list. Outside that range it adds none of its own. The
        /// base implementation is called on every path after that, with the same arguments.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    // The default set starts with a "toString" entry and then names every item in
                    // the same order as Init.
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_Detected"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_ReferenceRunning"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_ReferenceMeasurementFailed"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_DimmingCurve"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_DimmerStatus"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_DimmerFeatures"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_DimmerFeaturesByte2"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_DimmerFeaturesByte3"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_FailureStatus"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_FailureStatusByte1"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_FailureStatusByte2"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_DimmerTemperature"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_RmsSupplyVoltage"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_SupplyFrequency"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_RmsLoadVoltage"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_RmsLoadCurrent"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_RealLoadPower"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_LoadRating"));
                    list.AddItem(dataItemList.GetDataItemByName("p205_ExtendedVersionNumber"));
                }
                else
                {
                    // Adds the full shared list in Init order.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Returns a fixed label; no item values go into the text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("Dimmer...");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Copies the current value of the named item into valueRange. It returns without capturing
        /// when parRealChanged is true, or while detection is unknown or negative. The two status
        /// items are captured as bitmaps, p205_RealLoadPower as a 16-bit value and p205_Detected as
        /// a bool. A name without a case leaves valueRange untouched by this method.
        /// </summary>
        public override void CaptureValueRange(String name, ref Common.ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
                return;
            // Valid is tested before Wert, so an undetermined detection flag is never treated as a
            // result.
            if (!p205_Detected.Valid)
                return;
            if (!p205_Detected.Wert)
                return;

            switch (name)
            {
                case "p205_Detected":
                    valueRange.CaptureValidBool(p205_Detected);
                    break;
                case "p205_DimmingCurve":
                    valueRange.CaptureValidByte(p205_DimmingCurve);
                    break;
                case "p205_ReferenceRunning":
                    valueRange.CaptureValidByte(p205_ReferenceRunning);
                    break;
                case "p205_ReferenceMeasurementFailed":
                    valueRange.CaptureValidByte(p205_ReferenceMeasurementFailed);
                    break;
                case "p205_DimmerStatus":
                    valueRange.CaptureValidByteBitMap(p205_DimmerStatus);
                    break;
                case "p205_DimmerFeatures":
                    valueRange.CaptureValidByte(p205_DimmerFeatures);
                    break;
                case "p205_DimmerFeaturesByte2":
                    valueRange.CaptureValidByte(p205_DimmerFeaturesByte2);
                    break;
                case "p205_DimmerFeaturesByte3":
                    valueRange.CaptureValidByte(p205_DimmerFeaturesByte3);
                    break;
                case "p205_FailureStatus":
                    valueRange.CaptureValidUInt16BitMap(p205_FailureStatus);
                    break;
                case "p205_FailureStatusByte1":
                    valueRange.CaptureValidByte(p205_FailureStatusByte1);
                    break;
                case "p205_FailureStatusByte2":
                    valueRange.CaptureValidByte(p205_FailureStatusByte2);
                    break;
                case "p205_DimmerTemperature":
                    valueRange.CaptureValidByte(p205_DimmerTemperature);
                    break;
                case "p205_RmsSupplyVoltage":
                    valueRange.CaptureValidByte(p205_RmsSupplyVoltage);
                    break;
                case "p205_SupplyFrequency":
                    valueRange.CaptureValidByte(p205_SupplyFrequency);
                    break;
                case "p205_RmsLoadVoltage":
                    valueRange.CaptureValidByte(p205_RmsLoadVoltage);
                    break;
                case "p205_RmsLoadCurrent":
                    valueRange.CaptureValidByte(p205_RmsLoadCurrent);
                    break;
                case "p205_RealLoadPower":
                    valueRange.CaptureValidUInt16(p205_RealLoadPower);
                    break;
                case "p205_LoadRating":
                    valueRange.CaptureValidByte(p205_LoadRating);
                    break;
                case "p205_ExtendedVersionNumber":
                    valueRange.CaptureValidByte(p205_ExtendedVersionNumber);
                    break;
            }
        }

        /// <summary>
        /// Clears bit 4 of the status byte when Wert is true. Unlike CaptureValueRange, it does not
        /// test Valid first.
        /// </summary>
        public void ResetGear()
        {
            if (p205_Detected.Wert)
            {
                p205_DimmerStatus.ClearBit(4);
            }
        }

        /// <summary>
        /// Builds the next query for the item the scan manager is currently on. It returns Run once
        /// a sequence has been sent, and Ok when this item needs nothing now. The stage lives in
        /// scanManager.UserIndex: 0 runs detection, 1 queries the single items.
        /// </summary>
        public override Common.TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            DaliSequence daliSequence = null;

            // Each of these guards answers Ok, so the scan manager moves on without sending
            // anything for this gear.
            if (controlGear.port.Wert != scanManager.Port)
                return Common.TypeQueryDataItemResult.Ok;
            if (controlGear.CommunicationAllowed() == false)
                return Common.TypeQueryDataItemResult.Ok;
            if (CheckScanOnlyIfInvalid(scanManager, dataItems))
                return Common.TypeQueryDataItemResult.Ok;

            // Every item name first needs detection. If detection is known true, the stage becomes
            // 1 and control falls into the stage-1 block below within this same call. If it is
            // known false, the method returns Ok. If it is unknown, the detection query is sent,
            // and its reply is handled by stage 0 of SetScanStepResult.
            if (scanManager.UserIndex == 0)
            {
                String name = scanManager.GetItemName();

                switch (name)
                {
                    case "p205_Detected":
                    case "p205_DimmingCurve":
                    case "p205_DimmerStatus":
                    case "p205_ReferenceRunning":
                    case "p205_ReferenceMeasurementFailed":
                    case "p205_DimmerFeatures":
                    case "p205_DimmerFeaturesByte2":
                    case "p205_DimmerFeaturesByte3":
                    case "p205_FailureStatus":
                    case "p205_FailureStatusByte1":
                    case "p205_FailureStatusByte2":
                    case "p205_DimmerTemperature":
                    case "p205_RmsSupplyVoltage":
                    case "p205_SupplyFrequency":
                    case "p205_RmsLoadVoltage":
                    case "p205_RmsLoadCurrent":
                    case "p205_RealLoadPower":
                    case "p205_LoadRating":
                    case "p205_ExtendedVersionNumber":
                        if (p205_Detected.Valid)
                        {
                            if (p205_Detected.Wert)
                                scanManager.UserIndex = 1;
                            else
                                return Common.TypeQueryDataItemResult.Ok;
                        }
                        else
                        {
                            // The detection query is the enable command 193 with data 4, then
                            // command byte 255 sent with HighByteEins. Replies are numbered from
                            // the enable command as 0, so SetScanStepResult reads reply 1.
                            daliSequence = new DaliSequence(TypePriority.Scan);
                            daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                            daliSequence.AddTwoByteCommand(HighByteEins, 255);
                        }
                        break;
                }
            }

            // Stage 1 sends one query sequence per item. Names without a case here (p205_Detected,
            // the Byte1 and Byte2 failure-status items and the Byte2 and Byte3 feature items)
            // leave daliSequence null and return Ok without bus traffic. The extra feature bytes
            // are filled by the Features sequence instead.
            if (scanManager.UserIndex == 1)
            {
                String name = scanManager.GetItemName();

                switch (name)
                {
                    case "p205_Detected":
                        break;
                    case "p205_DimmingCurve":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 238, null);
                        break;
                    case "p205_DimmerStatus":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 239, null);
                        break;
                    case "p205_DimmerFeatures":
                        // dimmerCommand is set before sending so GetDaliItem, watching the same
                        // traffic, routes the 152 and 156 replies. Command bytes 240, 152 and 156
                        // provide the first, second and third feature bytes, read as replies 1, 2
                        // and 3.
                        dimmerCommand = DimmerCommand.Features;
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 240, null);
                        daliSequence.AddTwoByteCommand(HighByteEins, 152, null);
                        daliSequence.AddTwoByteCommand(HighByteEins, 156, null);
                        break;
                    case "p205_FailureStatus":
                        // Command byte 241 gives the high part as reply 1, and 156 gives the low
                        // part as reply 2.
                        dimmerCommand = DimmerCommand.FailureStatus;
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 241, null);
                        daliSequence.AddTwoByteCommand(HighByteEins, 156, null);
                        break;
                    case "p205_DimmerTemperature":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 242, null);
                        break;
                    case "p205_RmsSupplyVoltage":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 243, null);
                        break;
                    case "p205_SupplyFrequency":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 244, null);
                        break;
                    case "p205_RmsLoadVoltage":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 245, null);
                        break;
                    case "p205_RmsLoadCurrent":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 246, null);
                        break;
                    case "p205_RealLoadPower":
                        // Command byte 247 gives the high part as reply 1, and 152 gives the low
                        // part as reply 2.
                        dimmerCommand = DimmerCommand.RealLoadPower;
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 247, null);
                        daliSequence.AddTwoByteCommand(HighByteEins, 152, null);
                        break;
                    case "p205_LoadRating":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 248, null);
                        break;
                    case "p205_ReferenceRunning":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 249, null);
                        break;
                    case "p205_ReferenceMeasurementFailed":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 250, null);
                        break;
                    // Uses the same command byte 255 as the detection query, but here the reply is
                    // stored as the version number.
                    case "p205_ExtendedVersionNumber":
                        daliSequence = new DaliSequence(TypePriority.Scan);
                        daliSequence.AddTwoByteCommand(EnableDeviceType, 4);
                        daliSequence.AddTwoByteCommand(HighByteEins, 255, null);
                        break;
                }
            }

            // Non-null only when one of the cases above built a sequence.
            if (daliSequence != null)
            {
                scanManager.SendSequence(daliSequence);
                return Common.TypeQueryDataItemResult.Run;
            }
            else
                return Common.TypeQueryDataItemResult.Ok;
        }


        /// <summary>
        /// Stores the replies of the sequence ScanStep sent for the current item. It returns true
        /// only in stage 0 after a value reply; every stage-1 path returns false.
        /// </summary>
        public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            if (scanManager.UserIndex == 0)
            {
                // Worked cases for the detection reply. A value of 3 sets detection true and moves
                // to stage 1, so the next ScanStep queries items directly. A value of 0 sets
                // detection false, and later ScanSteps return Ok for every item. An Invalid reply
                // clears the flag so a later scan retries detection. Any other reply type marks
                // the gear as not detected.
                switch (sequence.GetReplyType(1))
                {
                    case Common.TypeReply.Value:
                        if (sequence.GetReplyValue(1) >= 1)
                        {
                            p205_Detected.ValidWert = true;
                            scanManager.UserIndex = 1;
                            return true;
                        }
                        else
                        {
                            p205_Detected.ValidWert = false;
                            return true;
                        }
                    case Common.TypeReply.Invalid:
                        p205_Detected.Clear();
                        return false;
                    default:
                        p205_Detected.ValidWert = false;
                        return false;
                }
            }
            else
            {
                String name = scanManager.GetItemName();
                switch (name)
                {
                    case "p205_DimmingCurve":
                        p205_DimmingCurve.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_DimmerStatus":
                        p205_DimmerStatus.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    // Bytes 2 and 3 are taken only when byte 1 is valid. Otherwise they are
                    // cleared, so they cannot keep values from an earlier scan next to an invalid
                    // first byte.
                    case "p205_DimmerFeatures":
                        p205_DimmerFeatures.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        if (p205_DimmerFeatures.Valid)
                        {
                            p205_DimmerFeaturesByte2.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2));
                            p205_DimmerFeaturesByte3.ClearSetReplay(sequence.GetReplyType(3), sequence.GetReplyValue(3));
                        }
                        else
                        {
                            p205_DimmerFeaturesByte2.Clear();
                            p205_DimmerFeaturesByte3.Clear();
                        }
                        break;
                    case "p205_FailureStatus":
                        // Sets the high part from reply 1, passing false as the third argument.
                        // The low part from reply 2 is applied only when that leaves the item
                        // valid.
                        p205_FailureStatus.ClearSetReplayHigh(sequence.GetReplyType(1), sequence.GetReplyValue(1), false);
                        if (p205_FailureStatus.Valid)
                            p205_FailureStatus.SetReplayLow(sequence.GetReplyType(2), sequence.GetReplyValue(2));
                        break;
                    case "p205_DimmerTemperature":
                        p205_DimmerTemperature.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_RmsSupplyVoltage":
                        p205_RmsSupplyVoltage.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_SupplyFrequency":
                        p205_SupplyFrequency.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_RmsLoadVoltage":
                        p205_RmsLoadVoltage.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_RmsLoadCurrent":
                        p205_RmsLoadCurrent.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_RealLoadPower":
                        // Same two-part update as p205_FailureStatus, from replies 1 and 2 of the
                        // RealLoadPower sequence.
                        p205_RealLoadPower.ClearSetReplayHigh(sequence.GetReplyType(1), sequence.GetReplyValue(1), false);
                        if (p205_RealLoadPower.Valid)
                            p205_RealLoadPower.SetReplayLow(sequence.GetReplyType(2), sequence.GetReplyValue(2));
                        break;
                    case "p205_LoadRating":
                        p205_LoadRating.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_ReferenceRunning":
                        p205_ReferenceRunning.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_ReferenceMeasurementFailed":
                        p205_ReferenceMeasurementFailed.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                    case "p205_ExtendedVersionNumber":
                        p205_ExtendedVersionNumber.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                        break;
                }
            }
            // Every stage-1 item reaches this point.
            return false;
        }

        /// <summary>
        /// Decodes one monitored bus item. Commands update items from the value held in
        /// controlGear.dtr, and replies update items from the reply byte. The first reply switch
        /// records changes in the log. The second switch, run only when ReplyExistOk is set,
        /// assigns values directly.
        /// </summary>
        public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
            // Without a parent gear there is no dtr or missing-reply check to work with.
            if (controlGear == null)
                return;

            // The missing-reply check runs only for a gear whose detection is known true.
            if (p205_Detected.Valid && p205_Detected.Wert)
            {
                controlGear.CheckInvalidMissingReply(daliItem);
            }
            switch (daliItem.group)
            {
                case TypDaliItemGroup.Command:
                    // For items flagged as needing repetition, only the confirmed second frame
                    // (twice == Yes) is applied, so a lone first frame changes nothing.
                    if (daliItem.IsTwice && daliItem.twice != TypeTwice.Yes)
                        return;
                    switch (daliItem.cmdNr)
                    {
                        case TypeCmdNr.Cmd_225:
                            // The new value is taken from controlGear.dtr, not from the command
                            // frame.
                            p205_DimmingCurve.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlGear.dtr);
                            break;
                        case TypeCmdNr.Cmd_249:
                            p205_ReferenceRunning.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlGear.dtr);
                            break;
                        case TypeCmdNr.Cmd_250:
                            p205_ReferenceMeasurementFailed.SetValidByteWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, controlGear.dtr);
                            break;
                    }
                    break;
                case TypDaliItemGroup.Reply:
                    switch (daliItem.cmdNr)
                    {
                        // Replies to 152 and 156 carry no item of their own; dimmerCommand decides
                        // where they go, and with NoCommand they are dropped.
                        case TypeCmdNr.Cmd_152:
                            switch (dimmerCommand)
                            {
                                case DimmerCommand.Features:
                                    p205_DimmerFeaturesByte2.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    break;
                                case DimmerCommand.RealLoadPower:
                                    p205_RealLoadPower.SetReplayLow(daliItem.ReplyType, daliItem.reply);
                                    // Reset after the last reply of the RealLoadPower sequence, so
                                    // a later unrelated 152 reply is not taken as its low part.
                                    dimmerCommand = DimmerCommand.NoCommand;
                                    break;
                            }
                            break;
                        case TypeCmdNr.Cmd_156:
                            switch (dimmerCommand)
                            {
                                case DimmerCommand.FailureStatus:
                                    p205_FailureStatus.SetReplayLow(daliItem.ReplyType, daliItem.reply);
                                    // The 156 reply is the last one of both the FailureStatus and
                                    // the Features sequence, so both cases reset here.
                                    dimmerCommand = DimmerCommand.NoCommand;
                                    break;
                                case DimmerCommand.Features:
                                    p205_DimmerFeaturesByte3.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                    dimmerCommand = DimmerCommand.NoCommand;
                                    break;
                            }
                            break;
                        case TypeCmdNr.Cmd_238:
                            p205_DimmingCurve.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_239:
                            p205_DimmerStatus.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_240:
                            p205_DimmerFeatures.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_241:
                            p205_FailureStatus.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        // Command bytes 242 to 246 and 248 change nothing in this switch. Their
                        // items are set only in the ReplyExistOk block below, with no change-log
                        // entry.
                        case TypeCmdNr.Cmd_242:
                            break;
                        case TypeCmdNr.Cmd_243:
                            break;
                        case TypeCmdNr.Cmd_244:
                            break;
                        case TypeCmdNr.Cmd_245:
                            break;
                        case TypeCmdNr.Cmd_246:
                            break;
                        case TypeCmdNr.Cmd_247:
                            p205_RealLoadPower.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_248:
                            break;
                        case TypeCmdNr.Cmd_249:
                            p205_ReferenceRunning.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                        case TypeCmdNr.Cmd_250:
                            p205_ReferenceMeasurementFailed.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                            break;
                    }
                    // Second pass for replies flagged ReplyExistOk. The first switch has already
                    // reset dimmerCommand after every 156 reply and after the RealLoadPower 152
                    // reply, so those cases find NoCommand here and do nothing. Only the Features
                    // byte-2 update runs a second time.
                    if (daliItem.ReplyExistOk)
                    {
                        switch (daliItem.cmdNr)
                        {
                            case TypeCmdNr.Cmd_152:
                                switch (dimmerCommand)
                                {
                                    case DimmerCommand.Features:
                                        p205_DimmerFeaturesByte2.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        break;
                                    case DimmerCommand.RealLoadPower:
                                        p205_RealLoadPower.SetReplayLow(daliItem.ReplyType, daliItem.reply);
                                        dimmerCommand = DimmerCommand.NoCommand;
                                        break;
                                }
                                break;
                            case TypeCmdNr.Cmd_156:
                                switch (dimmerCommand)
                                {
                                    case DimmerCommand.FailureStatus:
                                        p205_FailureStatus.SetReplayLow(daliItem.ReplyType, daliItem.reply);
                                        dimmerCommand = DimmerCommand.NoCommand;
                                        break;
                                    case DimmerCommand.Features:
                                        p205_DimmerFeaturesByte3.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
                                        dimmerCommand = DimmerCommand.NoCommand;
                                        break;
                                }
                                break;
                            case TypeCmdNr.Cmd_238:
                                // The direct assignment marks the item valid with the reply byte,
                                // after the logged update above.
                                p205_DimmingCurve.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_239:
                                p205_DimmerStatus.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_240:
                                p205_DimmerFeatures.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_241:
                                // Sets only the high part; the low part follows from the 156 reply
                                // through dimmerCommand.
                                p205_FailureStatus.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, false);
                                break;
                            case TypeCmdNr.Cmd_242:
                                p205_DimmerTemperature.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_243:
                                p205_RmsSupplyVoltage.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_244:
                                p205_SupplyFrequency.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_245:
                                p205_RmsLoadVoltage.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_246:
                                p205_RmsLoadCurrent.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_247:
                                // Sets only the high part; the low part follows from the 152 reply
                                // through dimmerCommand.
                                p205_RealLoadPower.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, false);
                                break;
                            case TypeCmdNr.Cmd_248:
                                p205_LoadRating.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_249:
                                p205_ReferenceRunning.ValidWert = daliItem.reply;
                                break;
                            case TypeCmdNr.Cmd_250:
                                p205_ReferenceMeasurementFailed.ValidWert = daliItem.reply;
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Clears bit 4 of the status byte whatever the detection state, unlike ResetGear.
        /// </summary>
        public void ResetCommand(DaliItem daliItem)
        {
            p205_DimmerStatus.ClearBit(4);
        }
           

    }
}
