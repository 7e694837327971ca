/*
 * Records gateway devices by serial number, port and short address, each with a device index and a
 * DeviceTitel, and answers lookups on them. The backing list is created by the first AddItem, so
 * every lookup first handles a list that does not exist yet. Lookups scan in insertion order and
 * return the first match; duplicates are accepted, and entries added later with the same key are
 * never found.
 */
using System;
using System.Collections.Generic;
using DaliCommunication;

namespace DaliApplication
{
    public class TorverexGatewayList
    {
        class TorverexGatewayListItem
        {
            public String serialNumber = String.Empty;
            public Byte port;
            public Byte shortAddress;
            public Byte deviceIndex;
            public DeviceTitel deviceTitel;
            
            public TorverexGatewayListItem(String parSerialNumber, Byte parPort, Byte parShortAddress, Byte parDeviceIndex, DeviceTitel parDeviceTitel)
            {
                serialNumber = parSerialNumber;
                port = parPort;
                shortAddress = parShortAddress;
                deviceTitel = parDeviceTitel;
                deviceIndex = parDeviceIndex;
            }

            public override string ToString()
            {
                // Example: serial "ABC", port 1, short address 5 and index 2 give "ABC, 1-5 (2)".
                return serialNumber + ", " + port.ToString() + "-" + shortAddress.ToString() + " (" + deviceIndex.ToString() + ")";
            }
        }

        List<TorverexGatewayListItem> list;

        /// <summary>
        /// Ignores the short address, so for a serial and port with several devices this returns
        /// the title of the first one added.
        /// </summary>
        public DeviceTitel GetDeviceTitel(String parSerialNumber, Byte parPort)
        {
            if (list != null)
            {
                for (int index = 0; index < list.Count; index++)
                {
                    if (list[index].serialNumber == parSerialNumber && list[index].port == parPort)
                    {
                        return list[index].deviceTitel;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Ignores the serial number; if entries from several gateways share a port and short
        /// address, the first one added wins.
        /// </summary>
        public DeviceTitel GetDeviceTitel(Byte parPort, Byte parShortAddress)
        {
            if (list != null)
            {
                for (int index = 0; index < list.Count; index++)
                {
                    if (list[index].port == parPort && list[index].shortAddress == parShortAddress)
                    {
                        return list[index].deviceTitel;
                    }
                }
            }
            return null;
        }

        public Byte GetDeviceIndex(Byte parPort, Byte parShortAddress)
        {
            if (list != null)
            {
                for (int index = 0; index < list.Count; index++)
                {
                    if (list[index].port == parPort && list[index].shortAddress == parShortAddress)
                    {
                        return list[index].deviceIndex;
                    }
                }
            }
            // 0 means "not found" but is also a valid stored index, so callers cannot tell the two
            // apart.
            return 0;
        }

        public void AddItem(String parSerialNumber, Byte parPort, Byte parShortAddress, Byte parDeviceIndex, DeviceTitel parDeviceTitel)
        {
            if (list == null)
            {
                list = new List<TorverexGatewayListItem>();
            }
            TorverexGatewayListItem item = new TorverexGatewayListItem(parSerialNumber, parPort, parShortAddress, parDeviceIndex, parDeviceTitel);
            list.Add(item);
        }

        public override string ToString()
        {
            if (list != null)
            {
                return list.Count.ToString();
            }
            // Returned only while no item has ever been added; otherwise the text is just the item
            // count.
            return "Nichts";
        }
    }
}
