/*
 * Keeps two byte settings, a physical minimum and a dimming curve, each a ValidByte built from a
 * static descriptor list and registered in dataItems. SetDataItem and CaptureValueRange handle
 * both settings. The send path covers only the physical minimum: GetStepSize and
 * GetSendDiscriptorList count or list it when it is valid, but skip it during a reset when its
 * value is 1. AddSendSequence then resolves port and address through the sibling
 * ControlGearConfig102 and appends one four-command sequence for that item.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGearConfig206 : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances and filled once with the two descriptors by Init.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;
        public Common.ValidByte P206_PhysicalMinimum;
        public Common.ValidByte P206_DimmingCurve;

        /// <summary>
        /// Builds the two-entry list only on the first call. The names given here are the keys used
        /// by every switch and lookup in this class.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("p206_PhysicalMinimum", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p206_DimmingCurve", 75));

            }
        }

        /// <summary>
        /// Makes sure the shared list exists, then creates both settings from their descriptors and
        /// adds them to dataItems.
        /// </summary>
        public ControlGearConfig206()
        {
            if (dataItemList == null)
            {
                Init();
            }

            this.xmlName = "ControlGearConfig206";
            this.name = "Converter";

            P206_PhysicalMinimum = new ValidByte(dataItemList.GetDataItemByName("p206_PhysicalMinimum"), this);
            this.dataItems.Add(P206_PhysicalMinimum);
            P206_DimmingCurve = new ValidByte(dataItemList.GetDataItemByName("p206_DimmingCurve"), this);
            this.dataItems.Add(P206_DimmingCurve);

        }

        /// <summary>
        /// Within depths 1..deepMax, the default view adds toString and the physical minimum only,
        /// while the full view adds both descriptors. The base class always runs afterwards.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));

                    list.AddItem(dataItemList.GetDataItemByName("p206_PhysicalMinimum"));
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

            sb.Append("Converter...");

            return sb.ToString();
        }
        /// <summary>
        /// The switch has no cases, so every value passes and both ref arguments are left as they
        /// were.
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
        /// Parses valueString into the matching setting through ValidWert and returns true. Any
        /// other name is delegated to the base class.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                case "p206_PhysicalMinimum":
                    P206_PhysicalMinimum.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                case "p206_DimmingCurve":
                    P206_DimmingCurve.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                default:
                    {
                        return base.SetDataItem(name, discriptor, ref valueString, ref parError);
                    }
            }
            return true;
        }
        /// <summary>
        /// Skipped entirely when parRealChanged is set. Otherwise either setting is captured by
        /// name, and unknown names go to the two-argument overload.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
            {
                return;
            }
            switch (name)
            {
                case "p206_DimmingCurve":
                    valueRange.CaptureValidByte(P206_DimmingCurve);
                    break;
                case "p206_PhysicalMinimum":
                    valueRange.CaptureValidByte(P206_PhysicalMinimum);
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
        /// Counts at most one step. A valid physical minimum counts unless flagReset is set and its
        /// value is 1. For example, a valid value of 1 gives 0 with flagReset true and 1 with it
        /// false, and a value of 40 gives 1 either way.
        /// </summary>
        public int GetStepSize(bool flagReset)
        {
            int stepSize = 0;

            if (P206_PhysicalMinimum.Valid)
            {
                if (!flagReset || (P206_PhysicalMinimum.Wert != 1))
                {
                    stepSize += 1;
                }
            }

            return stepSize;
        }

        /// <summary>
        /// Uses the same condition as GetStepSize, so the listed items and the counted steps agree
        /// for any flagReset. A null list is replaced by a new one, so callers must use the
        /// returned list.
        /// </summary>
        public override DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset)
        {
            if (list == null)
            {
                list = new DataItemDiscriptorList();
            }

            if (P206_PhysicalMinimum.Valid)
            {
                if (!flagReset || (P206_PhysicalMinimum.Wert != 1))
                {
                    list.AddItem(dataItemList.GetDataItemByName("p206_PhysicalMinimum"));
                }
            }
            return list;
        }
        /// <summary>
        /// Fails when the sibling is missing, its short address is invalid or 255, or the port does
        /// not match. The address byte is derived as in ControlGearConfig202; for example, short
        /// address 3 gives (3 &lt;&lt; 1) | 1 = 7.
        /// </summary>
        public override bool AddSendSequence(DaliSequenceContainer daliSequenceContainer, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
        {
            ControlGearConfig102 controlGearConfig102 = null;
            controlGearConfig102 = (ControlGearConfig102)this.UserGetElementByXmlName("ControlGearConfig102");
            if (controlGearConfig102 == null)
            {
                return false;
            }
            if ((!controlGearConfig102.shortAddress.Valid) || (controlGearConfig102.shortAddress.Wert == 255))
            {
                return false;
            }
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
            DaliSequence daliSequence = new DaliSequence(TypePriority.Priority4);


            // Only the physical minimum has a case. The dimming curve, and any other name, returns
            // false without adding a sequence.
            switch (daliSequenceContainer.GetItemName())
            {
                // Follows the same four-command pattern as ControlGearConfig202, but with 0x05 as
                // the second byte after 0xC1 and 0xE4 as the final byte sent twice.
                case "p206_PhysicalMinimum":
                    daliSequence.AddTwoByteCommand(0xA3, P206_PhysicalMinimum.Wert);
                    daliSequence.AddTwoByteCommand(0xC1, 0x05);
                    daliSequence.AddTwoByteCommand(address, 0xE4);
                    daliSequence.AddTwoByteCommand(address, 0xE4);
                    break;
                default:
                    {
                        return false;
                    }
            }

            return daliSequenceContainer.Add(daliSequence);
        }

        /// <summary>
        /// Has an empty body, so neither setting changes when gear readings are captured.
        /// </summary>
        public void Capture(ControlGear206 controlGear206)
        {
        }
    }
}
