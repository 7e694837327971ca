/*
 * Holds five byte settings for one gear element and turns the valid ones into queued command
 * sequences. Each setting is a ValidByte registered in the element's dataItems. A static
 * descriptor list, built once by Init, names the five items, and the constructor looks up each
 * descriptor by name. SetDataItem parses text into a setting, and Capture takes values from a
 * ControlGear202. GetStepSize and GetSendDiscriptorList pick out the valid settings to send. For
 * each item name a container later asks about, AddSendSequence takes the port and address from the
 * sibling ControlGearConfig102 element and appends one four-command sequence.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGearConfig202 : ElementDataItems
    {
        /// <summary>
        /// Shared by every instance. It is null until the first Init or constructor call, and after
        /// that it keeps the same five descriptors.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Builds the shared list only once; later calls find it non-null and do nothing. Each
        /// descriptor name is also the switch key in SetDataItem, CaptureValueRange and
        /// AddSendSequence, and the lookup key in GetSendDiscriptorList, so a rename must be made
        /// in all of them.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("p202_EmergencyLevel", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_FunctionTestInterval", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_DurationTestInterval", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_TestExecutionTimeout", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p202_ProlongTime", 75));
            }
        }
        public ValidByte p202_EmergencyLevel;
        public ValidByte p202_FunctionTestInterval;
        public ValidByte p202_DurationTestInterval;
        public ValidByte p202_TestExecutionTimeout;
        public ValidByte p202_ProlongTime;


        /// <summary>
        /// Makes sure the shared list exists first, because every ValidByte below is created from a
        /// descriptor looked up in it. The five settings are added to dataItems in the same order
        /// as Init declares them.
        /// </summary>
        public ControlGearConfig202()
        {
            if (dataItemList == null)
            {
                Init();
            }

            this.xmlName = "ControlGearConfig202";
            this.name = "Emergency light";
            p202_EmergencyLevel = new ValidByte(dataItemList.GetDataItemByName("p202_EmergencyLevel"), this);
            this.dataItems.Add(p202_EmergencyLevel);
            p202_FunctionTestInterval = new ValidByte(dataItemList.GetDataItemByName("p202_FunctionTestInterval"), this);
            this.dataItems.Add(p202_FunctionTestInterval);
            p202_DurationTestInterval = new ValidByte(dataItemList.GetDataItemByName("p202_DurationTestInterval"), this);
            this.dataItems.Add(p202_DurationTestInterval);
            p202_TestExecutionTimeout = new ValidByte(dataItemList.GetDataItemByName("p202_TestExecutionTimeout"), this);
            this.dataItems.Add(p202_TestExecutionTimeout);
            p202_ProlongTime = new ValidByte(dataItemList.GetDataItemByName("p202_ProlongTime"), this);
            this.dataItems.Add(p202_ProlongTime);
        }
        /// <summary>
        /// Contributes descriptors only while deep is in the range 1..deepMax. The default view
        /// gets the toString entry plus the five settings one by one, and the full view gets the
        /// whole shared list. The base call runs at every depth, including depths outside that
        /// range.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));

                    list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyLevel"));
                    list.AddItem(dataItemList.GetDataItemByName("p202_FunctionTestInterval"));
                    list.AddItem(dataItemList.GetDataItemByName("p202_DurationTestInterval"));
                    list.AddItem(dataItemList.GetDataItemByName("p202_TestExecutionTimeout"));
                    list.AddItem(dataItemList.GetDataItemByName("p202_ProlongTime"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("Emergency Light...");

            return sb.ToString();
        }

        /// <summary>
        /// Accepts every name and value: the switch has only a default branch, so flag stays true
        /// and neither ref argument is changed.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            bool flag = true;
            switch (name)
            {
                default:
                    break;
            }
            return flag;
        }

        /// <summary>
        /// Parses valueString into the matching setting through ValidWert and reports true. Any
        /// other name goes to the base class, and the base result is returned instead.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                case "p202_EmergencyLevel":
                    p202_EmergencyLevel.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                case "p202_FunctionTestInterval":
                    p202_FunctionTestInterval.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                case "p202_DurationTestInterval":
                    p202_DurationTestInterval.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                case "p202_TestExecutionTimeout":
                    p202_TestExecutionTimeout.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                case "p202_ProlongTime":
                    p202_ProlongTime.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                default:
                    {
                        return base.SetDataItem(name, discriptor, ref valueString, ref parError);
                    }
            }
            return true;
        }

        /// <summary>
        /// Does nothing when parRealChanged is set. Otherwise a known name has its ValidByte
        /// captured into valueRange, and any other name goes to the two-argument CaptureValueRange
        /// overload.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
            {
                return;
            }
            switch (name)
            {
                case "p202_EmergencyLevel":
                    valueRange.CaptureValidByte(p202_EmergencyLevel);
                    break;
                case "p202_FunctionTestInterval":
                    valueRange.CaptureValidByte(p202_FunctionTestInterval);
                    break;
                case "p202_DurationTestInterval":
                    valueRange.CaptureValidByte(p202_DurationTestInterval);
                    break;
                case "p202_TestExecutionTimeout":
                    valueRange.CaptureValidByte(p202_TestExecutionTimeout);
                    break;
                case "p202_ProlongTime":
                    valueRange.CaptureValidByte(p202_ProlongTime);
                    break;
                default:
                    {
                        CaptureValueRange(name, ref valueRange);
                        break;
                    }
            }
        }

        public void ResetGear()
        {

        }
        /// <summary>
        /// Must count exactly the items GetSendDiscriptorList adds for the same flagReset, so
        /// change both together.
        /// </summary>
        public int GetStepSize(bool flagReset)
        {
            int stepSize = 0;

            // flagReset plays no part in this count. Each valid setting adds one, so five valid
            // settings give 5 and none give 0.
            if (p202_EmergencyLevel.Valid)
            {
                stepSize += 1;
            }
            if (p202_FunctionTestInterval.Valid)
            {
                stepSize += 1;
            }
            if (p202_DurationTestInterval.Valid)
            {
                stepSize += 1;
            }
            if (p202_TestExecutionTimeout.Valid)
            {
                stepSize += 1;
            }
            if (p202_ProlongTime.Valid)
            {
                stepSize += 1;
            }

            return stepSize;
        }

        /// <summary>
        /// A null list is replaced by a new one, so callers must use the returned list. The checks
        /// mirror GetStepSize one for one.
        /// </summary>
        public override DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset)
        {
            if (list == null)
            {
                list = new DataItemDiscriptorList();
            }

            // Items are appended in a fixed order and only when valid, so a setting that holds no
            // valid value is never queued for sending.
            if (p202_EmergencyLevel.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p202_EmergencyLevel"));
            }
            if (p202_FunctionTestInterval.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p202_FunctionTestInterval"));
            }
            if (p202_DurationTestInterval.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p202_DurationTestInterval"));
            }
            if (p202_TestExecutionTimeout.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p202_TestExecutionTimeout"));
            }
            if (p202_ProlongTime.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p202_ProlongTime"));
            }
            return list;
        }
        /// <summary>
        /// Builds the sequence for the single item the container names. It returns false without
        /// adding anything when: the ControlGearConfig102 sibling is missing; its shortAddress is
        /// invalid or 255; the port does not match; or the item is not one of the five.
        /// </summary>
        public override bool AddSendSequence(DaliSequenceContainer daliSequenceContainer, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
        {
            ControlGearConfig102 controlGearConfig102 = null;
            // The sibling is found by its xmlName, and the cast assumes the element under that
            // name is a ControlGearConfig102.
            controlGearConfig102 = (ControlGearConfig102)this.UserGetElementByXmlName("ControlGearConfig102");
            if (controlGearConfig102 == null)
            {
                return false;
            }
            if ((!controlGearConfig102.shortAddress.Valid) || (controlGearConfig102.shortAddress.Wert == 255))
            {
                return false;
            }
            // With replacement on, the container's port must equal replacePort. Otherwise the
            // sibling's own port must be valid and must equal the container's port.
            if (flagReplacePortAddress)
            {
                if (daliSequenceContainer.Port != replacePort)
                {
                    return false;
                }
            }
            else if ((!controlGearConfig102.port.Valid) || (daliSequenceContainer.Port != controlGearConfig102.port.Wert))
            {
                return false;
            }
            byte address;
            // The address byte is the chosen address shifted left one bit with the low bit set;
            // 255 passes through unchanged. For example, 5 gives (5 << 1) | 1 = 11 (0x0B). Values
            // above 127 lose their top bit in the byte cast: 130 gives 261, which becomes 5.
            if (flagReplacePortAddress)
            {
                if (replaceAddress == 255)
                {
                    address = 255;
                }
                else
                {
                    address = (byte)((replaceAddress << 1) | 0x01);
                }
            }
            else if (controlGearConfig102.shortAddress.Wert == 255)
            {
                address = 255;
            }
            else
            {
                address = (byte)((controlGearConfig102.shortAddress.Wert << 1) | 0x01);
            }
            // Every sequence built here is queued at TypePriority.Priority4.
            DaliSequence daliSequence = new DaliSequence(TypePriority.Priority4);


            // Each case adds (0xA3, setting value) and then (0xC1, 0x01), followed by (address,
            // item byte) twice. Only the final item byte differs between the five settings.
            switch (daliSequenceContainer.GetItemName())
            {
                case "p202_EmergencyLevel":
                    daliSequence.AddTwoByteCommand(0xA3, p202_EmergencyLevel.Wert);
                    daliSequence.AddTwoByteCommand(0xC1, 0x01);
                    daliSequence.AddTwoByteCommand(address, 0xE9);
                    daliSequence.AddTwoByteCommand(address, 0xE9);
                    break;
                case "p202_FunctionTestInterval":
                    daliSequence.AddTwoByteCommand(0xA3, p202_FunctionTestInterval.Wert);
                    daliSequence.AddTwoByteCommand(0xC1, 0x01);
                    daliSequence.AddTwoByteCommand(address, 0xEC);
                    daliSequence.AddTwoByteCommand(address, 0xEC);
                    break;
                case "p202_DurationTestInterval":
                    daliSequence.AddTwoByteCommand(0xA3, p202_DurationTestInterval.Wert);
                    daliSequence.AddTwoByteCommand(0xC1, 0x01);
                    daliSequence.AddTwoByteCommand(address, 0xED);
                    daliSequence.AddTwoByteCommand(address, 0xED);
                    break;
                case "p202_TestExecutionTimeout":
                    daliSequence.AddTwoByteCommand(0xA3, p202_TestExecutionTimeout.Wert);
                    daliSequence.AddTwoByteCommand(0xC1, 0x01);
                    daliSequence.AddTwoByteCommand(address, 0xEE);
                    daliSequence.AddTwoByteCommand(address, 0xEE);
                    break;
                case "p202_ProlongTime":
                    daliSequence.AddTwoByteCommand(0xA3, p202_ProlongTime.Wert);
                    daliSequence.AddTwoByteCommand(0xC1, 0x01);
                    daliSequence.AddTwoByteCommand(address, 0xEF);
                    daliSequence.AddTwoByteCommand(address, 0xEF);
                    break;
                default:
                    {
                        return false;
                    }
            }

            // The result is whatever the container's Add reports.
            return daliSequenceContainer.Add(daliSequence);
        }
        /// <summary>
        /// Queues the same eight-command sequence on every port whose bit is set in portMask; for
        /// example, portMask 0b101 on a three-port container selects ports 0 and 2. It uses 0xFF as
        /// the address byte instead of a per-gear address, needs no configuration element, and
        /// always returns true.
        /// </summary>
        public static bool AddSendResetSequence(DaliSequenceContainerPorts daliSequenceContainerPorts, uint portMask)
        {
            byte port;
            for (port = 0; port < daliSequenceContainerPorts.Count; port++)
            {
                if ((portMask & (1u << port)) == 0)
                {
                    continue;
                }

                // A new sequence is created for each port, so ports never share one instance.
                DaliSequence daliSequence = new DaliSequence(TypePriority.Priority4);


                // Two groups of four commands follow the same pattern as AddSendSequence with a
                // value of 0x00. They differ only in the final byte, 0xEA and then 0xEB.
                daliSequence.AddTwoByteCommand(0xA3, 0x00);
                daliSequence.AddTwoByteCommand(0xC1, 0x01);
                daliSequence.AddTwoByteCommand(0xFF, 0xEA);
                daliSequence.AddTwoByteCommand(0xFF, 0xEA);


                daliSequence.AddTwoByteCommand(0xA3, 0x00);
                daliSequence.AddTwoByteCommand(0xC1, 0x01);
                daliSequence.AddTwoByteCommand(0xFF, 0xEB);
                daliSequence.AddTwoByteCommand(0xFF, 0xEB);

                daliSequenceContainerPorts.AddSequence(daliSequence, port);


            }
            return true;
        }

        /// <summary>
        /// Assigns each of the five settings from the matching field of controlGear202 through the
        /// SetValidByte setter. A null controlGear202 throws at the first access.
        /// </summary>
        public void Capture(ControlGear202 controlGear202)
        {

            p202_EmergencyLevel.SetValidByte = controlGear202.p202_EmergencyLevel;
            p202_FunctionTestInterval.SetValidByte = controlGear202.p202_FunctionTestInterval;
            p202_DurationTestInterval.SetValidByte = controlGear202.p202_DurationTestInterval;
            p202_TestExecutionTimeout.SetValidByte = controlGear202.p202_TestExecutionTimeout;
            p202_ProlongTime.SetValidByte = controlGear202.p202_ProlongTime;
        }
    }
}
