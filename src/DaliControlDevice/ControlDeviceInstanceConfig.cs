/*
 * Describes one control-device instance as a set of typed, validity-tracked data items and defines
 * how they are listed, shown and compared. A single static descriptor list, built once by Init,
 * supplies each item's descriptor by name. The constructor binds one item per field to its
 * descriptor and registers it in dataItems. FillDataItemDiscriptorList exposes either three
 * default descriptors or the whole list, and GetDataItemStringObject formats port and address for
 * display. IsInputDeviceEqual decides whether two configurations point at the same device by port
 * and short address alone.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DaliCommunication;
using Common;

namespace DaliControlDevice
{
    /// <summary>
    /// Holds the configuration data to handle this device.
    /// </summary>
    public class ControlDeviceInstanceConfig : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances and filled by Init, then looked up by name, so any name the
        /// constructor or FillDataItemDiscriptorList asks for has to be added in Init for the
        /// lookup to find it.
        /// </summary>
        static private DataItemDiscriptorList dataItemList;
        public ValidByte port = null; // The index of the connected dali port (main or additional port)
        public ValidByte shortAddress = null; // The short address of the device
        public ValidByte channel = null; // A control device can have several channels (instances), element >channel< is the instance number.
        public ValidBool signalMode = null; // flag telegram (if enabled is obsolet) 
        public ValidByte eventScheme = null;
        public ValidByte eventPriority = null;
        public ValidByte eventFilter = null;
        public ValidByte p301_tShort = null;
        public ValidByte p301_tDouble = null;
        public ValidByte p302_TimerDeadtime = null;
        public ValidByte p302_TimerReport = null;
        public ValidByte p303_TimerDeadtime = null;
        public ValidByte p303_TimerHold = null;
        public ValidByte p303_TimerReport = null;
        public ValidByte p304_TimerDeadtime = null;
        public ValidByte p304_TimerReport = null;
        public ValidByte p304_HysteresisMin = null;
        public ValidByte p304_Hysteresis = null;
        /// <summary>
        /// The only 16-bit item of this class; the constructor presets it to 0xffff.
        /// </summary>
        public ValidUInt16 eventListId = null;
        public ValidString eventListName = null;

        public ValidString idRef = null;                  // Product id (menu manufacturer, messages, GUI)
        public ValidString gtin = null;                   // Trade item GTIN
        public ValidByte deviceIndex = null;              // The index off multiple device units (starting with 1)
        public ValidByte deviceCount = null;              // The count of multiple device units
        public ValidString couplerGuid = null;               // Guid of the additional port (or this device is a system coupler)
        public ValidString couplerTitle = null;              // Name of the additional port (or this device is a system coupler)
        public ValidString deviceGuid = null;               // Guid of this device


        /// <summary>
        /// Builds the shared descriptor list only while it is still null; later calls leave it
        /// untouched, so the set and order of names fixed here apply to every instance.
        /// </summary>
        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                // 'titel' and 'toString' have descriptors but no field declared in this class:
                // 'titel' is bound to the inherited titel item in the constructor, while
                // 'toString' gets no data item and only appears in descriptor lists.
                dataItemList.list.Add(new DataItemDiscriptor("titel", 150));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                // The only descriptor created without the second argument.
                dataItemList.list.Add(new DataItemDiscriptor("port"));
                dataItemList.list.Add(new DataItemDiscriptor("shortAddress", 75));
                dataItemList.list.Add(new DataItemDiscriptor("channel", 75));
                dataItemList.list.Add(new DataItemDiscriptor("signalMode", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventScheme", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventPriority", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventFilter", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventListId", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventListName", 150));
                dataItemList.list.Add(new DataItemDiscriptor("p301_tShort", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p301_tDouble", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p302_TimerDeadtime", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p302_TimerReport", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p303_TimerDeadtime", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p303_TimerHold", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p303_TimerReport", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p304_TimerDeadtime", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p304_TimerReport", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p304_HysteresisMin", 75));
                dataItemList.list.Add(new DataItemDiscriptor("p304_Hysteresis", 75));
                dataItemList.list.Add(new DataItemDiscriptor("idRef", 75));
                dataItemList.list.Add(new DataItemDiscriptor("gtin", 200));
                dataItemList.list.Add(new DataItemDiscriptor("deviceIndex", 75));
                dataItemList.list.Add(new DataItemDiscriptor("deviceCount", 75));
                dataItemList.list.Add(new DataItemDiscriptor("couplerGuid", 200));
                dataItemList.list.Add(new DataItemDiscriptor("couplerTitle", 200));
                dataItemList.list.Add(new DataItemDiscriptor("deviceGuid", 200));
            }
        }


        /// <summary>
        /// Makes sure the shared descriptors exist, then creates one item per field, each tied to
        /// its descriptor and to this object as owner, and adds it to dataItems in the order
        /// written here.
        /// </summary>
        public ControlDeviceInstanceConfig()
        {
            if (dataItemList == null) Init();
            xmlName = "ControlDeviceInstanceConfig";
            name = "InstanceConfig";

            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);

            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);

            shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            // Preset to 0xff instead of the type's default; GetDataItemStringObject shows this as
            // 0 when the startWithOne option is on, because 0xff + 1 wraps in the byte cast.
            shortAddress.Wert = 0xff;
            dataItems.Add(shortAddress);

            channel = new ValidByte(dataItemList.GetDataItemByName("channel"), this);
            dataItems.Add(channel);

            signalMode = new ValidBool(dataItemList.GetDataItemByName("signalMode"), this);
            dataItems.Add(signalMode);

            eventScheme = new ValidByte(dataItemList.GetDataItemByName("eventScheme"), this);
            dataItems.Add(eventScheme);

            eventPriority = new ValidByte(dataItemList.GetDataItemByName("eventPriority"), this);
            dataItems.Add(eventPriority);

            eventFilter = new ValidByte(dataItemList.GetDataItemByName("eventFilter"), this);
            dataItems.Add(eventFilter);

            eventListId = new ValidUInt16(dataItemList.GetDataItemByName("eventListId"), this);
            // Preset to 0xffff, the largest 16-bit value, much as the short address is preset to
            // 0xff.
            eventListId.Wert = 0xffff;
            dataItems.Add(eventListId);

            eventListName = new ValidString(dataItemList.GetDataItemByName("eventListName"), this);
            dataItems.Add(eventListName);

            p301_tShort = new ValidByte(dataItemList.GetDataItemByName("p301_tShort"), this);
            dataItems.Add(p301_tShort);

            p301_tDouble = new ValidByte(dataItemList.GetDataItemByName("p301_tDouble"), this);
            dataItems.Add(p301_tDouble);

            p302_TimerDeadtime = new ValidByte(dataItemList.GetDataItemByName("p302_TimerDeadtime"), this);
            dataItems.Add(p302_TimerDeadtime);

            p302_TimerReport = new ValidByte(dataItemList.GetDataItemByName("p302_TimerReport"), this);
            dataItems.Add(p302_TimerReport);

            p303_TimerDeadtime = new ValidByte(dataItemList.GetDataItemByName("p303_TimerDeadtime"), this);
            dataItems.Add(p303_TimerDeadtime);

            p303_TimerHold = new ValidByte(dataItemList.GetDataItemByName("p303_TimerHold"), this);
            dataItems.Add(p303_TimerHold);

            p303_TimerReport = new ValidByte(dataItemList.GetDataItemByName("p303_TimerReport"), this);
            dataItems.Add(p303_TimerReport);

            p304_TimerDeadtime = new ValidByte(dataItemList.GetDataItemByName("p304_TimerDeadtime"), this);
            dataItems.Add(p304_TimerDeadtime);

            p304_TimerReport = new ValidByte(dataItemList.GetDataItemByName("p304_TimerReport"), this);
            dataItems.Add(p304_TimerReport);

            p304_HysteresisMin = new ValidByte(dataItemList.GetDataItemByName("p304_HysteresisMin"), this);
            dataItems.Add(p304_HysteresisMin);

            p304_Hysteresis = new ValidByte(dataItemList.GetDataItemByName("p304_Hysteresis"), this);
            dataItems.Add(p304_Hysteresis);

            idRef = new ValidString(dataItemList.GetDataItemByName("idRef"), this);
            dataItems.Add(idRef);

            gtin = new ValidString(dataItemList.GetDataItemByName("gtin"), this);
            dataItems.Add(gtin);

            deviceIndex = new ValidByte(dataItemList.GetDataItemByName("deviceIndex"), this);
            dataItems.Add(deviceIndex);

            deviceCount = new ValidByte(dataItemList.GetDataItemByName("deviceCount"), this);
            dataItems.Add(deviceCount);

            couplerGuid = new ValidString(dataItemList.GetDataItemByName("couplerGuid"), this);
            dataItems.Add(couplerGuid);

            couplerTitle = new ValidString(dataItemList.GetDataItemByName("couplerTitle"), this);
            dataItems.Add(couplerTitle);

            deviceGuid = new ValidString(dataItemList.GetDataItemByName("deviceGuid"), this);
            dataItems.Add(deviceGuid);
        }

        /// <summary>
        /// Adds descriptors for this level only when deep lies in 1..deepMax, e.g. deep 0, or deep
        /// 3 with deepMax 2, adds nothing here; the base call runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    // The default view is limited to the summary text, the port and the short
                    // address.
                    list.AddItem(dataItemList.GetDataItemByName("toString"));
                    list.AddItem(dataItemList.GetDataItemByName("port"));
                    list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                }
                else
                {
                    // Adds the whole shared list, including the 'titel' and 'toString' entries.
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        /// <summary>
        /// Overrides display text only for port and shortAddress; every other descriptor is
        /// formatted by the base class.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "port":
                    // The port index is turned into text by DaliHelper.PortToString; only this
                    // case passes the second StringObject argument.
                    return new StringObject(DaliHelper.PortToString(port.Wert), true);
                case "shortAddress":
                    // With the startWithOne option the address is shown one higher: stored 5
                    // appears as 6, and stored 0xff becomes 0 because the sum is cast back to
                    // byte.
                    byte addr = Common.Options.GetOptionBool("startWithOne") ? (byte)(shortAddress.Wert + 1) : shortAddress.Wert;
                    return new StringObject(addr.ToString());
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        /// <summary>
        /// Builds a one-line summary of the form 'Port &lt;port text&gt;, Address &lt;address&gt;,
        /// Instance &lt;channel&gt;'.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strAll = new StringBuilder();
            strAll.Append("Port ");
            strAll.Append(Common.DaliHelper.PortToString(port.Wert));
            strAll.Append(", Address ");
            // Uses the item's own ToString, so unlike GetDataItemStringObject no startWithOne
            // offset is applied here.
            strAll.Append(shortAddress.ToString());
            strAll.Append(", Instance ");
            strAll.Append(channel.ToString());
            return strAll.ToString();
        }

        /// <summary>
        /// Treats two configurations as the same input device when port and short address match;
        /// channel and all other items are ignored, so two instances of one device compare equal.
        /// </summary>
        public bool IsInputDeviceEqual(ControlDeviceInstanceConfig channelConfig)
        {
            if (channelConfig != null)
            {
                // All four items must be valid; if either side has an invalid port or address the
                // result is false even when the stored values agree.
                if (shortAddress.Valid && port.Valid && channelConfig.shortAddress.Valid && channelConfig.port.Valid)
                {
                    if ((shortAddress.Wert == channelConfig.shortAddress.Wert) && (port.Wert == channelConfig.port.Wert)) return true;
                }
            }
            // Reached for a null argument, any invalid item, or differing port or address values.
            return false;
        }
    }
}
