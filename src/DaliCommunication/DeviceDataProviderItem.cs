/*
 * Holds one device property value, keyed by device class, xGtin and optionally subGtin, device
 * index and number, and exposes its fields by name through the ElementDataItems scheme. One static
 * descriptor list is built lazily when the first instance is constructed and is shared by every
 * instance. FillDataItemDiscriptorList hands that list out, and GetDataItemStringObject turns each
 * descriptor name back into a string. Byte fields use 0xff and string fields use null to mean not
 * set, and unset fields yield null instead of a value.
 */
using Common;
using System.Linq;
using System.Text;

namespace DaliCommunication
{
    public class DeviceDataProviderItem : ElementDataItems

    {
        /// <summary>
        /// Shared by all instances and filled once by InitClass. Entries are appended to a caller's
        /// list in this order, with 150 passed for every column except number, which gets 70.
        /// </summary>
        public static DataItemDiscriptorList dataItemList;

        public string xGtin;

        public DeviceClass deviceClass;

        public string subGtin;

        /// <summary>
        /// 0xff marks no device index, and GetDataItemStringObject returns null for it, so a stored
        /// 255 reads the same as unset.
        /// </summary>
        public byte deviceIndex = 0xff;

        /// <summary>
        /// Uses the same 0xff sentinel as deviceIndex.
        /// </summary>
        public byte number = 0xff;

        public string propertyId;


        public string propertyValue;

        /// <summary>
        /// The aliases below share the byte values 1, 2 and 3, so casts and comparisons treat them
        /// as identical. Enum.ToString on such a value may return any of the names that carry it.
        /// </summary>
        public enum DeviceClass : byte
        {
            Nothing = 0,
            Ballast,
            SyrovioCoupler,
            IecCoupler,            
            // Names callers use for the same classes: input device, control device (103), gear.
            InputDevice = SyrovioCoupler, inputDevice = SyrovioCoupler, Input = SyrovioCoupler, SensorInputDevice = SyrovioCoupler, DaliControl = SyrovioCoupler, Coupler = SyrovioCoupler, Device = SyrovioCoupler,
            SyrovioControlCoupler = IecCoupler, ControlDevice = IecCoupler, controlDevice = IecCoupler, DeviceControl = IecCoupler,
            LightingUnits = Ballast,
        }


        /// <summary>
        /// Builds the list only while it is still null, so later calls keep the first list
        /// unchanged.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("xGtin", 150));
                dataItemList.list.Add(new DataItemDiscriptor("deviceClass", 150));
                dataItemList.list.Add(new DataItemDiscriptor("subGtin", 150));
                dataItemList.list.Add(new DataItemDiscriptor("deviceIndex", 150));
                dataItemList.list.Add(new DataItemDiscriptor("number", 70));
                dataItemList.list.Add(new DataItemDiscriptor("propertyId", 150));
                dataItemList.list.Add(new DataItemDiscriptor("propertyValue", 150));
            }
        }

        /// <summary>
        /// Every constructor calls this first, so xmlName, name and the shared list are in place
        /// before any field is assigned.
        /// </summary>
        public void Init()
        {
            this.xmlName = "DeviceDataProviderItem";
            this.name = "DeviceDataProviderItem";

            if (dataItemList == null)
            {
                InitClass();
            }
        }

        /// <summary>
        /// The overloads differ only in which optional identifiers they set. Any identifier not
        /// passed keeps its unset default: null for subGtin, 0xff for deviceIndex and number.
        /// </summary>
        public DeviceDataProviderItem(DeviceClass parDeviceClass, string xGtin, string propertyId, string propertyValue)
        {
            this.Init();
            this.deviceClass = parDeviceClass;
            this.xGtin = xGtin;
            this.propertyId = propertyId;
            this.propertyValue = propertyValue;
        }

        public DeviceDataProviderItem(DeviceClass parDeviceClass, string xGtin, byte deviceIndex, string propertyId, string propertyValue)
        {
            this.Init();
            this.deviceClass = parDeviceClass;
            this.xGtin = xGtin;
            this.deviceIndex = deviceIndex;
            this.propertyId = propertyId;
            this.propertyValue = propertyValue;
        }

        public DeviceDataProviderItem(DeviceClass parDeviceClass, string xGtin, byte deviceIndex, byte number, string propertyId, string propertyValue)
        {
            this.Init();
            this.deviceClass = parDeviceClass;
            this.xGtin = xGtin;
            this.deviceIndex = deviceIndex;
            this.number = number;
            this.propertyId = propertyId;
            this.propertyValue = propertyValue;
        }

        public DeviceDataProviderItem(DeviceClass parDeviceClass, string xGtin, string subGtin,  string propertyId, string propertyValue)
        {
            this.Init();
            this.deviceClass = parDeviceClass;
            this.xGtin = xGtin;
            this.subGtin = subGtin;
            this.propertyId = propertyId;
            this.propertyValue = propertyValue;
        }


        public DeviceDataProviderItem(DeviceClass parDeviceClass, string xGtin, string subGtin, byte number, string propertyId, string propertyValue)
        {
            this.Init();
            this.deviceClass = parDeviceClass;
            this.xGtin = xGtin;
            this.subGtin = subGtin;
            this.number = number;
            this.propertyId = propertyId;
            this.propertyValue = propertyValue;
        }


        /// <summary>
        /// Leaves every field unset apart from the names that Init assigns.
        /// </summary>
        public DeviceDataProviderItem()
        {
            this.Init();
        }

        /// <summary>
        /// Adds this class's columns only when deep is between 1 and deepMax inclusive. For
        /// example, deep 0, or deep 3 with deepMax 2, skips them. The base call runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// A known field that is unset returns null, for example a null xGtin or a number of 0xff.
        /// Names not handled here, including the toString and deviceClass descriptors, are answered
        /// by the base implementation.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "xGtin":
                    if (this.xGtin != null)
                    {
                        return new StringObject(this.xGtin, true);
                    }
                    break;

                case "deviceIndex":
                    if (this.deviceIndex != 0xff)
                    {
                        return new StringObject(this.deviceIndex.ToString(), true);
                    }
                    break;

                case "subGtin":
                    if (this.subGtin != null)
                    {
                        return new StringObject(this.subGtin, true);
                    }
                    break;

                case "number":
                    if (this.number != 0xff)
                    {
                        return new StringObject(this.number.ToString(), true);
                    }
                    break;

                case "propertyId":
                    if (this.propertyId != null)
                    {
                        return new StringObject(this.propertyId, true);
                    }
                    break;

                case "propertyValue":
                    if (this.propertyValue != null)
                    {
                        return new StringObject(this.propertyValue, true);
                    }
                    break;

                default:
                    return base.GetDataItemStringObject(discriptor);
            }

            return null;
        }

        /// <summary>
        /// Produces "propertyId, propertyValue (xGtin)". A null field appends nothing, so an item
        /// with only xGtin set to X gives ", (X)".
        /// </summary>
        public override string ToString()
        {
            StringBuilder strb = new StringBuilder();

            strb.Append(this.propertyId);
            strb.Append(", ");
            strb.Append(this.propertyValue);
            strb.Append(" (");
            strb.Append(this.xGtin);
            strb.Append(")");


            return strb.ToString();
        }


    }
}
