/*
 * Represents a gear element whose descriptor list stays empty, so the constructor registers no
 * data items. FillDataItemDiscriptorList adds at most the toString lookup before handing over to
 * the base class. GetStepSize reports 0 and GetSendDiscriptorList adds nothing. AddSendSequence
 * returns false after the usual ControlGearConfig102 checks, and the reset, reset-sequence and
 * capture methods do no work.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGearConfig204 : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances; Init creates it but adds no descriptors.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
            }
        }

        public ControlGearConfig204()
        {
            if (dataItemList == null)
            {
                Init();
            }

            this.xmlName = "ControlGearConfig204";
            this.name = "Halotronic";
        }

        /// <summary>
        /// Adds descriptors only for deep in the range 1..deepMax, and always calls the base class
        /// afterwards.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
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

            sb.Append("Halogen...");

            return sb.ToString();
        }
        
        /// <summary>
        /// These three fields are not created or added to dataItems by the constructor, so
        /// SetDataItem, CaptureValueRange and the send methods never reach them.
        /// </summary>
        public ValidByte P204_ReferenceSystemPower;
        public ValidByte P204_EnableCurrentProtector;
        public ValidByte P204_DisableCurrentProtector;




        public void ResetGear()
        {
            
        }        
        public int GetStepSize(bool flagReset)
        {
            return 0;
        }

        /// <summary>
        /// Returns the given list untouched, or a new empty list when the caller passed null.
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
        /// The sibling lookup, the port match and the address arithmetic (address &lt;&lt; 1 | 1,
        /// with 255 kept) are the same as in ControlGearConfig202. The switch has no item cases, so
        /// every path returns false and nothing is added to the container.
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
        /// Walks the port indices without queuing anything, and reports true for any portMask.
        /// </summary>
        public static bool AddSendResetSequence(DaliSequenceContainerPorts daliSequenceContainerPorts, uint portMask)
        {
            byte port;
            for (port = 0; port < daliSequenceContainerPorts.Count; port++)
            {
            }
            return true;
        }

        public void Capture(ControlGear204 controlGear204)
        {
        }

    }
}
