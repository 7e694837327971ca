/*
 * Keeps one byte setting, a dimming curve, as a ValidByte registered in dataItems from a one-entry
 * static descriptor list. SetDataItem parses text into the setting, and CaptureValueRange captures
 * it into a value range. FillDataItemDiscriptorList lists it under the default view. The send path
 * carries nothing: GetStepSize returns 0 and GetSendDiscriptorList adds no item. AddSendSequence
 * runs the usual ControlGearConfig102 checks and then returns false for every item name, and
 * Capture leaves the setting unchanged.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGearConfig205 : ElementDataItems
    {
        private static DataItemDiscriptorList dataItemList = null;
        /// <summary>
        /// Created by the constructor from the p205_DimmingCurve descriptor; null before that.
        /// </summary>
        public Common.ValidByte P205_DimmingCurve;

        /// <summary>
        /// Runs once per process: the list is filled only while it is still null.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("p205_DimmingCurve", 75));

            }
        }

        /// <summary>
        /// Init has to run first, because the ValidByte is built from a descriptor looked up by
        /// name in the shared list.
        /// </summary>
        public ControlGearConfig205()
        {
            if (dataItemList == null)
            {
                Init();
            }

            this.xmlName = "ControlGearConfig205";
            this.name = "Dimmer";

            P205_DimmingCurve = new ValidByte(dataItemList.GetDataItemByName("p205_DimmingCurve"), this);
            this.dataItems.Add(P205_DimmingCurve);

        }

        /// <summary>
        /// Only depths from 1 to deepMax contribute. The default view asks for toString and the
        /// dimming curve, and the full view adds the whole one-entry list. The base class is called
        /// at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));

                    list.AddItem(dataItemList.GetDataItemByName("p205_DimmingCurve"));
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

            sb.Append("HID...");

            return sb.ToString();
        }        
        /// <summary>
        /// Every name is accepted and neither ref argument is modified.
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
        /// Only the p205_DimmingCurve key is handled here; it is stored through ValidWert and
        /// reports true. Every other name is answered by the base class.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                case "p205_DimmingCurve":
                    P205_DimmingCurve.ValidWert = StringUtil.StringToByte(valueString);
                    break;
                default:
                    {
                        return base.SetDataItem(name, discriptor, ref valueString, ref parError);
                    }
            }
            return true;
        }

        /// <summary>
        /// Returns at once when parRealChanged is true. Otherwise the dimming curve is captured,
        /// and other names go to the two-argument overload.
        /// </summary>
        public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
        {
            if (parRealChanged)
            {
                return;
            }
            switch (name)
            {
                case "p205_DimmingCurve":
                    valueRange.CaptureValidByte(P205_DimmingCurve);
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
        /// Always 0, which matches GetSendDiscriptorList adding no items.
        /// </summary>
        public int GetStepSize(bool flagReset)
        {
            return 0;
        }

        /// <summary>
        /// Adds nothing, so a null input yields a new empty list and any other list comes back
        /// unchanged.
        /// </summary>
        public override DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset)
        {
            if (list == null)
            {
                list = new DataItemDiscriptorList();
            }

            return list;
        }
        /// <summary>
        /// Rejects the call when the sibling is missing, the short address is invalid or 255, or
        /// the port differs. It then computes the address byte, but with no item cases in the
        /// switch it always returns false.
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


            switch (daliSequenceContainer.GetItemName())
            {
                default:
                    {
                        return false;
                    }
            }
        }
        /// <summary>
        /// Iterates the port indices with an empty body and returns true.
        /// </summary>
        public static bool AddSendResetSequence(DaliSequenceContainerPorts daliSequenceContainerPorts, uint portMask)
        {
            byte port;
            for (port = 0; port < daliSequenceContainerPorts.Count; port++)
            {
            }
            return true;
        }

        public void Capture(ControlGear205 controlGear205)
        {
        }

    }
}
