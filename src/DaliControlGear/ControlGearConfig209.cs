/*
 * Holds the colour settings of one control gear: sixteen colour scenes, a minimum and a maximum
 * mired value and a power-on colour, each stored as a validity-tracked item registered in the
 * inherited dataItems list. A single static descriptor list, built once by Init, supplies the
 * descriptor for every item. The constructor looks each descriptor up by name, so the names used
 * in Init, the constructor, GetSendDiscriptorList and AddSendSequence must match exactly.
 * GetSendDiscriptorList picks the items that are ready to send. AddSendSequence then turns one
 * named item into bus commands, using the port and short address of the ControlGearConfig102
 * element found through UserGetElementByXmlName.
 */
using System.Text;
using Common;
using DaliCommunication;

namespace DaliControlGear
{
    public class ControlGearConfig209 : ElementDataItems
    {
        /// <summary>
        /// Shared by every instance and filled only once, so all instances hand out the same
        /// descriptor objects.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;

        //--------------------
        // Auslesemerker
        public ValidUInt16 p209_MinMired;
        public ValidUInt16 p209_MaxMired;
        public ValidColour p209_ColourPowerOn;
        /// <summary>
        /// The null check makes repeated calls harmless; only the first call fills the list. Every
        /// item gets the value 75 as its second descriptor argument.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_0", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_1", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_2", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_3", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_4", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_5", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_6", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_7", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_8", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_9", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_10", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_11", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_12", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_13", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_14", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_15", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_MinMired", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_MaxMired", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p209_ColorPowerOn", 75));
            }
        }

        /// <summary>
        /// Index n holds the item named "p209_ColourScene_n", for n from 0 to 15; the constructor
        /// fills every slot.
        /// </summary>
        public ValidColour[] p209_ColourScenes = new ValidColour[16];

        //--------------------
        // Konstruktoren
        public ControlGearConfig209()
        {
            if (dataItemList == null)
            {
                Init();
            }

            xmlName = "ControlGearConfig209";
            name = "Color";

            // The name is built from the loop index, e.g. index 3 gives "p209_ColourScene_3",
            // which must match an entry created in Init.
            for (byte index = 0; index < 16; index++)
            {
                p209_ColourScenes[index] = new ValidColour(dataItemList.GetDataItemByName("p209_ColourScene_" + index.ToString()), this);
                dataItems.Add(p209_ColourScenes[index]);
            }

            p209_MinMired = new ValidUInt16(dataItemList.GetDataItemByName("p209_MinMired"), this);
            dataItems.Add(p209_MinMired);

            p209_MaxMired = new ValidUInt16(dataItemList.GetDataItemByName("p209_MaxMired"), this);
            dataItems.Add(p209_MaxMired);

            p209_ColourPowerOn = new ValidColour(dataItemList.GetDataItemByName("p209_ColorPowerOn"), this);
            dataItems.Add(p209_ColourPowerOn);
        }

        //--------------------
        // überschriebene Methoden
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Entries are added only for depths from 1 to deepMax. The base call below runs for
            // every depth, including out-of-range ones.
            if (deep <= deepMax && deep > 0)
            {
                // The default set asks for the scenes and the mired limits but not the power-on
                // colour. The full set copies every descriptor from the static list.
                if (onlyDefault == true)
                {
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("p209_MinMired"));
                    list.AddItem(dataItemList.GetDataItemByName("p209_MaxMired"));
                    for (byte index = 0; index < 16; index++)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("p209_ColourScene_" + index.ToString()));
                    }
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            return base.GetDataItemStringObject(discriptor);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DT8...");
            return sb.ToString();
        }

        //--------------------
        // Alle Werte zurücksetzen
        public void ResetGear()
        {
            for (byte index = 0; index < 16; index++)
            {
                p209_ColourScenes[index].Clear();
            }
            p209_MinMired.Clear();
            p209_MaxMired.Clear();
            p209_ColourPowerOn.Clear();
        }

        /// <summary>
        /// A null list is replaced by a new one, so callers can start a collection here or append
        /// to one built by other elements. The flagReset argument does not affect the result.
        /// </summary>
        public override DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset)
        {
            if (list == null)
            {
                list = new DataItemDiscriptorList();
            }

            for (byte index = 0; index < 16; index++)
            {
                // A scene is chosen only when it holds a value and its ColourMode is 1; a scene
                // with any other mode is skipped even if valid.
                if (p209_ColourScenes[index].Valid && p209_ColourScenes[index].ColourMode == 1)
                {
                    string itemName = "p209_ColourScene_" + index.ToString();
                    list.AddItem(dataItemList.GetDataItemByName(itemName));
                }
            }

            if (p209_MinMired.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p209_MinMired"));
            }
            if (p209_MaxMired.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p209_MaxMired"));
            }
            if (p209_ColourPowerOn.Valid)
            {
                list.AddItem(dataItemList.GetDataItemByName("p209_ColorPowerOn"));
            }
            return list;
        }

        /// <summary>
        /// Returns false and adds nothing when the ControlGearConfig102 element is missing, when
        /// its short address is unset or 255, when the port does not match, or when the container's
        /// item name is not one of the two mired items.
        /// </summary>
        public override bool AddSendSequence(DaliSequenceContainer daliSequenceContainer, bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
        {
            ControlGearConfig102 gear = UserGetElementByXmlName("ControlGearConfig102") as ControlGearConfig102;
            byte address;

            if (gear == null)
            {
                return false;
            }
            // Checked before the port test, so this return applies even when a replacement port
            // and address are supplied.
            if (gear.shortAddress.Valid == false || gear.shortAddress.Wert == 255)
            {
                return false;
            }

            // With replacement on, only the container's port is compared with replacePort and the
            // gear's own port is ignored; without it, the gear's port must be valid and equal the
            // container's port.
            if (flagReplacePortAddress)
            {
                if (daliSequenceContainer.Port != replacePort)
                {
                    return false;
                }
            }
            else if (gear.port.Valid == false || daliSequenceContainer.Port != gear.port.Wert)
            {
                return false;
            }

            // The address byte is the short address shifted left by one with the lowest bit set,
            // e.g. short address 5 gives (5 << 1) | 1 = 11. The value 255 is passed through
            // unchanged. Because of the byte cast, a replaceAddress above 127 wraps: 200 gives
            // 401, stored as 145.
            if (flagReplacePortAddress)
            {
                if (replaceAddress == 255)
                {
                    address = 255;
                }
                else
                {
                    address = (byte)((replaceAddress << 1) | 1);
                }
            }
            else if (gear.shortAddress.Wert == 255)
            {
                address = 255;
            }
            else
            {
                address = (byte)((gear.shortAddress.Wert << 1) | 1);
            }

            DaliSequence sequence = new DaliSequence(TypePriority.Normal);

            // Both cases add six commands in the same order. They differ only in which mired field
            // supplies the high and low bytes and in the value sent with 197: 0 for the minimum, 1
            // for the maximum.
            switch (daliSequenceContainer.GetItemName())
            {
                case "p209_MinMired":
                    sequence.AddTwoByteCommand(195, p209_MinMired.HighByte);
                    sequence.AddTwoByteCommand(163, p209_MinMired.LowByte);
                    sequence.AddTwoByteCommand(197, 0);
                    sequence.AddTwoByteCommand(193, 8, null);
                    // The same addressed command is added twice in a row.
                    sequence.AddTwoByteCommand(address, 242);
                    sequence.AddTwoByteCommand(address, 242);
                    break;

                case "p209_MaxMired":
                    sequence.AddTwoByteCommand(195, p209_MaxMired.HighByte);
                    sequence.AddTwoByteCommand(163, p209_MaxMired.LowByte);
                    sequence.AddTwoByteCommand(197, 1);
                    sequence.AddTwoByteCommand(193, 8, null);
                    sequence.AddTwoByteCommand(address, 242);
                    sequence.AddTwoByteCommand(address, 242);
                    break;

                default:
                    return false;
            }
            // The result of the container's Add is returned, so a rejected sequence also yields
            // false.
            return daliSequenceContainer.Add(sequence);
        }

        /// <summary>
        /// Returns true for any arguments without adding a sequence.
        /// </summary>
        public static bool AddSendResetSequence(DaliSequenceContainerPorts daliSequenceContainerPorts, uint portMask)
        {
            return true;
        }

        //--------------------
        // Farbszene belegt ?
        public bool IsColourSceneUsed(byte parSceneNr)
        {
            // The range check runs first, so a scene number of 16 or more returns false instead of
            // indexing past the 16-entry array.
            return parSceneNr < 16 && p209_ColourScenes[parSceneNr].Valid;
        }

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
        }
    }
}
