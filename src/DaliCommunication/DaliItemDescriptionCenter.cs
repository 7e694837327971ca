/*
 * Looks up command description items in the shared daliItemDescriptionContainer.container
 * collection, which both methods read without changing it. GetDescription turns a raw device-type
 * byte into a GearDeviceType and returns the first item that fits a command number.
 * GetDescriptionByGroup collects every item that matches both a command group and a forward frame
 * type.
 */
using Common;
using Dali;
using System.Collections;

namespace DaliCommunication
{

    public partial class DaliItemDescriptionCenter
    {
        /// <summary>
        /// Returns null when the container is null or when no item fits. Items are checked in
        /// container order, and the first match is returned.
        /// </summary>
        public static DaliItemDescriptionItem GetDescription(TypeCmdNr id, byte cmdDeviceType)
        {
            GearDeviceType gearDeviceType = GearDeviceType.All;
            // Bytes 0 to 9 and 50 to 52 map to a specific gear type. Any other byte falls back to
            // All. For example, byte 6 selects LED, while byte 20 selects All.
            switch (cmdDeviceType)
            {
                case 0:
                    {
                        gearDeviceType = GearDeviceType.FluorescentLamp;
                        break;
                    }
                case 1:
                    {
                        gearDeviceType = GearDeviceType.EmergencyLighting;
                        break;
                    }
                case 2:
                    {
                        gearDeviceType = GearDeviceType.DischargeLamps;
                        break;
                    }
                case 3:
                    {
                        gearDeviceType = GearDeviceType.HalogenLamps;
                        break;
                    }
                case 4:
                    {
                        gearDeviceType = GearDeviceType.IncandescentLamps;
                        break;
                    }
                case 5:
                    {
                        gearDeviceType = GearDeviceType.Converter;
                        break;
                    }
                case 6:
                    {
                        gearDeviceType = GearDeviceType.LED;
                        break;
                    }
                case 7:
                    {
                        gearDeviceType = GearDeviceType.Switching;
                        break;
                    }
                case 8:
                    {
                        gearDeviceType = GearDeviceType.Color;
                        break;
                    }
                case 9:
                    {
                        gearDeviceType = GearDeviceType.Sequenzer;
                        break;
                    }
                case 50:
                    {
                        gearDeviceType = GearDeviceType.PMD_Part251;
                        break;
                    }
                case 51:
                    {
                        gearDeviceType = GearDeviceType.PMD_Part252;
                        break;
                    }
                case 52:
                    {
                        gearDeviceType = GearDeviceType.PMD_Part253;
                        break;
                    }
                default:
                    {
                        gearDeviceType = GearDeviceType.All;
                        break;
                    }
            }
            // A null container is treated as empty rather than throwing.
            if (daliItemDescriptionContainer.container != null)
            {
                foreach (DaliItemDescriptionItem item in daliItemDescriptionContainer.container)
                {
                    if (item.id != id)
                    {
                        continue;
                    }
                    // An item tagged All matches any device type. A specific item matches only its
                    // own type, so when the byte mapped to All, only All items can match. Because
                    // the first match wins, an All item placed before a specific item with the
                    // same id hides it.
                    if (item.gearDeviceType != GearDeviceType.All && item.gearDeviceType != gearDeviceType)
                    {
                        continue;
                    }
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a new list on every call, keeping container order. The list is empty when the
        /// container is null or nothing matches.
        /// </summary>
        public static ArrayList GetDescriptionByGroup(TypeCmdGroup CommandGroup, ForwardFrameType FwdFrameType)
        {
            ArrayList arrayList = new ArrayList();
            if (daliItemDescriptionContainer.container == null)
            {
                return arrayList;
            }
            foreach (DaliItemDescriptionItem item in daliItemDescriptionContainer.container)
            {
                // Both the group and the frame type must be equal for an item to be included.
                if (item.typeCmdGroup == CommandGroup && item.fwdFrameType == FwdFrameType)
                {
                    arrayList.Add(item);
                }
            }
            return arrayList;
        }
    }
}
