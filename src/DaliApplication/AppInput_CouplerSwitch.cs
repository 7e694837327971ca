/*
 * Models a switch input on a DALI coupler whose state comes from one connected DeviceTitel child,
 * which can point at a real input channel or at a control instance. A static descriptor list and a
 * static child-name filter are built once by InitClass and shared by every instance; the
 * constructor binds its own fields to those descriptors. The property grid reads values through
 * FillDataItemDiscriptorList and GetDataItemStringObject, which try the real channel or instance
 * first and then the stored DeviceTitel. The Generate methods write Bralatix script lines and
 * device configuration into a shared BralatixData, and the state methods read back the global
 * variable named by GenerateGetVariableName.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Schema;
using System.ComponentModel;
using System.Security.Permissions;
using System.Security.AccessControl;
using Common;
using DaliCommunication;
using DaliControlDevice;
using DaliInputDevice;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Children are limited to the names in connectXmlNameFilter, and most behaviour depends on
    /// whether ConnectDeviceTitel resolves to a real input channel (RealInputChannel), a control
    /// instance (RealControlInstance) or neither.
    /// </summary>
    public class AppInput_CouplerSwitch : AppInput
    {
        /// <summary>
        /// Shared by all instances and null until InitClass runs; the constructor binds fields to
        /// entries looked up by name here, and FillDataItemDiscriptorList copies entries from it
        /// into the grid list.
        /// </summary>
        static Common.DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Flips the generated on/off logic both in GenerateAddInitBralatix_Function and in the
        /// event list; the constructor sets it to false.
        /// </summary>
        public Common.ValidBool invert = null;

        /// <summary>
        /// Built once in InitClass; Add rejects any child whose XmlName does not pass this filter
        /// and returns -1 for it.
        /// </summary>
        public static Common.XmlNameFilter connectXmlNameFilter = null;


        public override TypeInputFamily InputFamily
        {
            get { return TypeInputFamily.Dali; }
        }

        [Browsable(false)]
        public override Common.ValidString Titel
        {
            get
            {
                // Delegates to the connected device title, so it returns null while no DeviceTitel
                // child is connected.
                var d = ConnectDeviceTitel;
                return (d == null) ? null : d.Titel;
            }
        }

        [Browsable(true)]
        public override Common.ValidString TitelFull
        {
            get
            {
                // A new ValidString is built on every read; it starts from the device's full
                // title, or from Titel when no device is connected, and the template and dummy
                // branches below then replace its text.
                Common.ValidString t = new Common.ValidString();
                var d = ConnectDeviceTitel;
                if (d != null)
                {
                    t.SetValidString = d.TitelFull;
                }
                else
                {
                    t.SetValidString = Titel;
                }
                // On Template-Project use template
                if (IsTemplateProject)
                {
                    // Builds "{coupler.input}" from the two templates, using "___" for a missing
                    // or invalid part; without a coupler the coupler part and the dot are dropped.
                    // Example: coupler template "K1" and no valid own template give "{K1.___}".
                    // This branch wins over the dummy branch below.
                    StringBuilder str = new StringBuilder();
                    str.Append("{");
                    var dc = ConnectDeviceTitelCoupler;
                    if (dc != null)
                    {
                        if (dc.titleTemplateCoupler != null && dc.titleTemplateCoupler.Valid)
                        {
                            str.Append(dc.titleTemplateCoupler.Text);
                        }
                        else
                        {
                            str.Append("___");
                        }
                        str.Append(".");
                    }
                    if (titleTemplate != null && titleTemplate.Valid)
                    {
                        str.Append(titleTemplate.Text);
                    }
                    else
                    {
                        str.Append("___");
                    }
                    str.Append("}");
                    t.ValidText = str.ToString();
                }
                else if (dummyDevice.Wert)
                {
                    // Dummy devices show their real titles wrapped in braces, for example coupler
                    // "Hall" and title "S1" give "{Hall.S1}".
                    StringBuilder str = new StringBuilder();
                    str.Append("{");
                    var dc = ConnectDeviceTitelCoupler;
                    if (dc != null)
                    {
                        str.Append(dc.Titel.Text);
                        str.Append(".");
                    }
                    str.Append(Titel.Text);
                    str.Append("}");
                    t.ValidText = str.ToString();
                }
                return t;
            }
        }

        [Browsable(false)]
        public override Common.XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }


        /// <summary>
        /// Each static object is built only while it is still null, so repeated calls do nothing.
        /// Common AppInput descriptors are added first, then the coupler, invert and device
        /// descriptors, then the offline-addressing ones.
        /// </summary>
        static public void InitClass()
        {
            if (dataItemList == null)
            {
                Common.DataItemDiscriptor discriptor = null;

                dataItemList = new Common.DataItemDiscriptorList();
                AppInput.InitClassDefault(dataItemList);
                dataItemList.list.Add(new Common.DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", false));
                discriptor = new Common.DataItemDiscriptor("titleTemplateCoupler", "IDS_P_TitleTemplateCoupler", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(discriptor);
                discriptor = new Common.DataItemDiscriptor("invert", "IDS_P_Invert", "IDS_C_Default", 75);
                discriptor.DataItemEditor = new Common.DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);
                AppInputCouplerHelper.InitDevice(dataItemList);
                discriptor = new Common.DataItemDiscriptor("preselectPort", "IDS_P_PreselectPort", "IDS_C_VirtualDevice", false);
                // Maps the stored byte to a label: 255 is shown as "Virtual" and 0 to 3 as ports A
                // to D. 255 is also the constructor default, and FillDataItemDiscriptorList hides
                // preselectShortAddress while the value is 255.
                Common.DataItemEditor_ListToByte editor = new Common.DataItemEditor_ListToByte();
                editor.AddItem(255, "Virtual");
                editor.AddItem(0, "A");
                editor.AddItem(1, "B");
                editor.AddItem(2, "C");
                editor.AddItem(3, "D");
                discriptor.DataItemEditor = editor;
                dataItemList.AddItem(discriptor);
                dataItemList.AddItem(new Common.DataItemDiscriptor("preselectShortAddress", "IDS_P_PreselectShortAddress", "IDS_C_VirtualDevice", true));
                dataItemList.list.Add(new Common.DataItemDiscriptor("dummyDevice", 20));
            }
            if (connectXmlNameFilter == null)
            {
                // The accepted children are the device title plus the listed action types; Add
                // checks every new child against this list.
                connectXmlNameFilter = new Common.XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");
                connectXmlNameFilter.Add("AppAction_Switch_LightList");
                connectXmlNameFilter.Add("AppAction_MultiSwitch_LightList");
                connectXmlNameFilter.Add("AppAction_Switch_Relay");
                connectXmlNameFilter.Add("AppAction_Switch_EnablePresence");
                connectXmlNameFilter.Add("AppAction_Switch_Condition");
                connectXmlNameFilter.Add("AppAction_Switch_Udp");
                connectXmlNameFilter.Add("AppAction_Switch_SequencerManager");
                connectXmlNameFilter.Add("AppAction_CaseDividingWall");
                connectXmlNameFilter.Add("AppAction_CaseSwitchLogicWall");
                connectXmlNameFilter.Add("AppAction_Negate");
                connectXmlNameFilter.Add("AppAction_Switch_KnxBlind");
                connectXmlNameFilter.Add("AppAction_Switch_StateVariableContol");
            }
        }


        /// <summary>
        /// InitClass runs lazily so that the descriptor lookups below cannot see a null list, and
        /// InitDefault runs before the fields are appended to dataItems. preselectShortAddress is
        /// the only field here left without a default value.
        /// </summary>
        public AppInput_CouplerSwitch()
        {
            if (dataItemList == null)
            {
                InitClass();
            }
            xmlName = "AppInput_CouplerSwitch";
            name = "IDS_N_CouplerSwitch";
            propertyGridColorStyleId = 1;
            InitDefault(dataItemList, false, true);
            invert = new Common.ValidBool(dataItemList.GetDataItemByName("invert"), this);
            invert.ValidWert = false;
            dataItems.Add(invert);
            preselectPort = new Common.ValidByte(dataItemList.GetDataItemByName("preselectPort"), this);
            preselectPort.ValidWert = 255;
            dataItems.Add(preselectPort);
            preselectShortAddress = new Common.ValidByte(dataItemList.GetDataItemByName("preselectShortAddress"), this);
            dataItems.Add(preselectShortAddress);
            dummyDevice = new Common.ValidBool(dataItemList.GetDataItemByName("dummyDevice"), this);
            dummyDevice.ValidWert = false;
            dataItems.Add(dummyDevice);
        }


        public override string TitelBase
        {
            get { return Common.Resource.GetString("IDS_Switch"); }
        }

        /// <summary>
        /// When this element's preselectPort changes, the coupler port is synchronised with the new
        /// value before the message is forwarded; every message still reaches the base class.
        /// </summary>
        public override void SendMessage(Common.ChangeMessage message)
        {
            if (message.element == this && message.type == Common.TypeMessage.ChangeValue && message.name == "preselectPort")
            {
                PreselectPortCouplerSynchronizePort(this, preselectPort.Wert);
            }
            base.SendMessage(message);
        }

        /// <summary>
        /// Items are added only when deep is between 1 and deepMax. onlyDefault selects a curated
        /// subset whose content depends on template mode, on access rights and on how the device is
        /// connected; otherwise the whole static list is copied.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax)
            {
                if (deep > 0)
                {
                    if (onlyDefault)
                    {
                        AppApplication app = Application;

                        // Template-only applications show the template fields in place of titel,
                        // titleCoupler and activated.
                        if (app != null && app.onlyTemplate.Wert)
                        {
                            if (IsTitelFull)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("titleTemplateCoupler"));
                            }
                            list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                        }
                        else
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titel"));
                            if (IsTitelFull)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("titleCoupler"));
                            }
                            if (!dummyDevice.Wert)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("activated"));
                            }
                        }
                        list.AddItem(dataItemList.GetDataItemByName("comment"));
                        // The guid row appears only for users who hold the EvalGuid access right.
                        if (GlobalAccessValue.CheckAccess(Common.AccessRight.EvalGuid))
                        {
                            list.AddItem(dataItemList.GetDataItemByName("guid"));
                        }
                        list.AddItem(dataItemList.GetDataItemByName("invert"));
                        // With real hardware the helper adds the device rows. Without it, the rows
                        // come from the stored DeviceTitel when its short address is valid.
                        // Failing that, the offline preselect rows are shown when the conditions
                        // below hold.
                        if (RealInputChannel != null || RealControlInstance != null)
                        {
                            AppInputCouplerHelper.FillDataItemDiscriptorList(this, list, dataItemList);
                        }
                        else
                        {
                            var connectDevice = ConnectDeviceTitel;
                            if (connectDevice != null && connectDevice.shortAddress.Valid)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("protocolMode"));
                                list.AddItem(dataItemList.GetDataItemByName("gtin"));
                                list.AddItem(dataItemList.GetDataItemByName("gtinInfo"));
                                list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
                                list.AddItem(dataItemList.GetDataItemByName("deviceIndex"));
                                list.AddItem(dataItemList.GetDataItemByName("randomAddress"));
                                list.AddItem(dataItemList.GetDataItemByName("port"));
                                list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                                list.AddItem(dataItemList.GetDataItemByName("channel"));
                            }
                            else if (PreselectPortIsPartOfCoupler() && app != null && app.applicationOptions.visibleMaintenance.Wert && app.applicationOptions.visibleOfflineAddressing.Wert)
                            {
                                // Preselection appears only when the port belongs to a coupler and
                                // both the maintenance and offline-addressing options are on; the
                                // short address row follows only after a real port (not 255) is
                                // chosen.
                                list.AddItem(dataItemList.GetDataItemByName("preselectPort"));
                                if (preselectPort.Valid && preselectPort.Wert != 255)
                                {
                                    list.AddItem(dataItemList.GetDataItemByName("preselectShortAddress"));
                                }
                            }
                        }
                        // Added in every default-mode branch, after the branch-specific rows.
                        list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                    }
                    else
                    {
                        // Non-default mode copies every descriptor of the static list, regardless
                        // of device state.
                        list.AddList(dataItemList);
                    }
                }
            }
            // AllReadOnly is set before the base class adds its own items, and it applies at any
            // depth.
            if (dummyDevice.Wert)
            {
                list.AllReadOnly = true;
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Device fields resolve in a fixed order: the real input channel's device, then the
        /// control instance's device, then the stored DeviceTitel when its short address is valid.
        /// Each case that finds nothing breaks out and returns null.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            DeviceTitel d = null;

            switch (discriptor.Name)
            {
                case "titel":
                    return (Titel == null) ? null : Titel.ToStringObject();
                case "titelFull":
                    return (TitelFull == null) ? null : TitelFull.ToStringObject();
                case "titleTemplateCoupler":
                    // Returns null when no coupler title is connected.
                    var dc = ConnectDeviceTitelCoupler;
                    return (dc == null) ? null : dc.titleTemplateCoupler.ToStringObject();
                case "gtin":
                case "gtinInfo":
                case "serialNumber":
                case "firmwareVersion":
                case "version":
                case "randomAddress":
                case "port":
                case "shortAddress":
                    var channel = RealInputChannel;
                    if (channel != null && channel.inputDevice != null)
                    {
                        return channel.inputDevice.GetDataItemStringObject(discriptor);
                    }
                    var controlInstance = RealControlInstance;
                    if (controlInstance != null && controlInstance.controlDevice != null)
                    {
                        return controlInstance.controlDevice.GetDataItemStringObject(discriptor);
                    }
                    d = ConnectDeviceTitel;
                    if (d != null && d.shortAddress.Valid)
                    {
                        // gtinInfo is looked up from the stored gtin as a short name, first in the
                        // input-device class and then in the control-device class when that gives
                        // nothing. A missing gtin falls through to the final return null.
                        if (discriptor.Name == "gtinInfo")
                        {
                            var gtin = d.GetDataItemStringObject("gtin");
                            if (gtin != null)
                            {
                                string info = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString(
                                    "shortName", DeviceDataProviderItem.DeviceClass.InputDevice, gtin.Text);
                                if (String.IsNullOrEmpty(info))
                                {
                                    info = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString(
                                        "shortName", DeviceDataProviderItem.DeviceClass.ControlDevice, gtin.Text);
                                }
                                return (new Common.StringObject(info));
                            }
                        }
                        else
                        {
                            return (d.GetDataItemStringObject(discriptor));
                        }
                    }
                    break;
                case "protocolMode":
                    d = ConnectDeviceTitel;
                    if (d != null)
                    {
                        // The protocol text depends only on the device title class; any other
                        // class returns null.
                        switch (d.deviceTitelClass)
                        {
                            case TypeDeviceTitelClass.InputChannel:
                                return (new Common.StringObject(Common.Resource.GetString("IDS_V_CouplerModeSyrovio")));
                            case TypeDeviceTitelClass.ControlInstance:
                                return (new Common.StringObject(Common.Resource.GetString("IDS_V_CouplerModeIec")));
                            default:
                                break;
                        }
                    }
                    break;
                case "deviceIndex":
                    d = ConnectDeviceTitel;
                    if (d != null && d.shortAddress.Valid)
                    {
                        return (d.GetDataItemStringObject(discriptor));
                    }
                    break;
                case "channel":
                    // Unlike the device fields above, channel is asked of the channel or instance
                    // itself rather than of its parent device.
                    var inputChannel = RealInputChannel;
                    if (inputChannel != null)
                    {
                        return inputChannel.GetDataItemStringObject(discriptor);
                    }
                    var controlInstChannel = RealControlInstance;
                    if (controlInstChannel != null)
                    {
                        return controlInstChannel.GetDataItemStringObject(discriptor);
                    }
                    d = ConnectDeviceTitel;
                    if (d != null && d.shortAddress.Valid)
                    {
                        return (d.GetDataItemStringObject(discriptor));
                    }
                    break;
                default:
                    return (base.GetDataItemStringObject(discriptor));
            }
            return null;
        }

        /// <summary>
        /// Produces the switch label followed by a space, then, when a device is connected, the
        /// title and either "[" plus the port text and short address digits plus "]" or "??? " when
        /// the device is not usable.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.Append(Common.Resource.GetString("IDS_Switch") + " ");
            var d = ConnectDeviceTitel;
            if (d != null)
            {
                str.Append(Titel.Text);
                str.Append(" ");
                if (d.CheckUsable())
                {
                    str.Append("[");
                    str.Append(Common.DaliHelper.PortToString(d.port.Wert));
                    str.Append(d.shortAddress.Wert);
                    str.Append("]");
                }
                else
                {
                    str.Append("??? ");
                }
            }
            return (str.ToString());
        }

        /// <summary>
        /// A null child or a child outside the filter is refused with -1 without calling the base
        /// class.
        /// </summary>
        public override int Add(Common.Element item, Common.TypeMessageFilter messageFilter, Common.StringContainer changeMessageFilter)
        {
            if (item != null)
            {
                if (connectXmlNameFilter.Filter(item.XmlName))
                {
                    return (base.Add(item, messageFilter, changeMessageFilter));
                }
            }
            return (-1);
        }

        /// <summary>
        /// After the base step succeeds, an activated input resets its bound hardware: an input
        /// channel gets configurationId 9, and a control instance gets a new event scheme and
        /// filter. Deactivated inputs stop after the base step and report success.
        /// </summary>
        public override bool GeneratePrepareForNotUsed(Bralatix.BralatixData bralatixData, Common.ErrorContainer error)
        {
            if (!base.GeneratePrepareForNotUsed(bralatixData, error))
            {
                return false;
            }
            if (!activated.Wert)
            {
                return true;
            }
            DaliCommunication.ChangeItem change = null;
            var dt = ConnectDeviceTitel;
            if (dt != null)
            {
                var inputChannel = RealInputChannel;
                if (inputChannel != null)
                {
                    // Port, ShortAddress and InputChannel are the keys for the config lookup; a
                    // missing config leaves both the config and the change list untouched.
                    var channelConfig = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(Port, ShortAddress, InputChannel);
                    if (channelConfig != null)
                    {
                        channelConfig.configurationId.ValidWert = 9;
                        change = new ChangeItem(inputChannel, "configurationId", 9);
                        bralatixData.changeItemContainer_Main.Add(change);
                    }
                }
                var controlInstance = RealControlInstance;
                if (controlInstance != null)
                {
                    var deviceConfig = GetControlDeviceInstanceConfig(bralatixData, error);
                    if(deviceConfig != null)
                    {
                        deviceConfig.eventScheme.ValidWert = 2;
                        // deviceType 2 needs only a filter change; other types also get
                        // p301_tShort 25, raised to the instance's minimum when that minimum is
                        // higher. Example: minimum 40 gives 40, while minimum 10 keeps 25.
                        if(controlInstance.deviceType.Wert == 2)
                        {
                            deviceConfig.eventFilter.ValidWert = 1;
                        }
                        else
                        {
                            deviceConfig.eventFilter.ValidWert = 4;
                            deviceConfig.p301_tShort.ValidWert = 25;
                            var controlInstRes301 = controlInstance.GetElementByXmlName("ControlInstance301") as ControlInstance301;
                            if (controlInstRes301 != null && controlInstRes301.p301_tShortMin.Valid && deviceConfig.p301_tShort.Wert < controlInstRes301.p301_tShortMin.Wert)
                            {
                                deviceConfig.p301_tShort.ValidWert = controlInstRes301.p301_tShortMin.Wert;
                            }
                            // The change item carries the value after the clamp, so it always
                            // matches the config.
                            change = new ChangeItem(controlInstance, "p301_tShort", deviceConfig.p301_tShort.Wert);
                            bralatixData.changeItemContainer_Main.Add(change);
                        }
                        // The filter and scheme change items are queued for both device types,
                        // after any p301_tShort item.
                        change = new ChangeItem(controlInstance, "eventFilter", deviceConfig.eventFilter.Wert);
                        bralatixData.changeItemContainer_Main.Add(change);
                        change = new ChangeItem(controlInstance, "eventScheme", deviceConfig.eventScheme.Wert);
                        bralatixData.changeItemContainer_Main.Add(change);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A missing device, or an input channel whose device is not usable, only adds a warning
        /// and returns true so that generation continues. A control instance goes on without the
        /// usability check.
        /// </summary>
        public override bool GenerateAddInitBralatix_Function(Bralatix.BralatixData bralatixData, ref byte tab, Common.ErrorContainer error)
        {
            var dt = ConnectDeviceTitel;
            if (dt == null)
            {
                error.AddWarning("No connected Dali Device", this);
                return true;
            }
            else
            {
                if (RealInputChannel != null && !dt.CheckUsable())
                {
                    error.AddWarning("Connected Dali Device not configured", this);
                    return true;
                }
            }

            // The query result goes into a per-port $local_init variable, so inputs on the same
            // port reuse one scratch variable.
            string port = AppUtil.PortToBralatixConst(dt.port.Wert);
            bralatixData.AddBralatixSourceLine(tab, "");
            bralatixData.AddBralatixSourceLine(tab, "//Read Input Value: " + TitelFull.Text);
            bralatixData.AddBralatixSourceLine(tab, "Query( " + port + ", $local_init" + dt.port.ToString() + " )");
            // The short address is shifted left one bit with the low bit set, for example 5 gives
            // 11 (0x0B); the byte cast keeps only the low eight bits.
            byte addr = (byte)((dt.shortAddress.Wert << 1) | 1);
            // Control instances and input channels use different Send3Byte argument layouts; the
            // constants are emitted as written.
            if (RealControlInstance != null)
            {
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + addr.ToString() + ", " + dt.channel.ToString() + ", 0x8C, 1 )");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "Send3Byte( " + port + ", " + addr.ToString() + ", 0xC1, " + dt.channel.ToString() + ", 1 )");
            }
            // Inverted: the variable is set to 1 when the query gives 0. Normal: results above
            // 0x00FF are first reset to 0, so 0x0100 ends as off, and any non-zero result then
            // sets 1. The script only ever assigns 1 here; otherwise the variable keeps its
            // previous value.
            if (invert.Wert)
            {
                bralatixData.AddBralatixSourceLine(tab, "If( $local_init" + dt.port.ToString() + " == 0 )");
            }
            else
            {
                bralatixData.AddBralatixSourceLine(tab, "If( $local_init" + dt.port.ToString() + " > 0x00FF )   //invalid?");
                bralatixData.AddBralatixSourceLine(tab + 2, "$local_init" + dt.port.ToString() + " = 0");
                bralatixData.AddBralatixSourceLine(tab, "EndIf");
                bralatixData.AddBralatixSourceLine(tab, "If( $local_init" + dt.port.ToString() + " != 0 )");
            }
            // This is the same name that the event list writes and BralatixStateQuery reads, so
            // all three refer to one variable.
            string varName = GenerateGetVariableName();
            bralatixData.AddBralatixSourceLine((byte)(tab + 2), varName + " = 1    //An");
            bralatixData.AddBralatixSourceLine(tab, "EndIf");
            return true;
        }

        /// <summary>
        /// The name depends only on the cleaned full title, so renaming the title renames the
        /// script variable.
        /// </summary>
        public override string GenerateGetVariableName()
        {
            return ("$global_" + StringUtil.Cleanup(TitelFull.Text));
        }

        /// <summary>
        /// Emits an event list only when at least one AppAction child exists, then writes device
        /// configuration for the input channel or, failing that, the control instance. A
        /// deactivated input returns true and produces neither.
        /// </summary>
        public override bool GenerateAddEventList(Bralatix.BralatixData bralatixData, Common.ErrorContainer error, ref bool parFlagEvent)
        {
            bool hasActionItem = false;
            string eventListName = "";
            byte ebeneEvent = 2;

            if (!activated.Wert)
            {
                return true;
            }

            var dt = ConnectDeviceTitel;
            if (dt == null)
            {
                error.AddWarning("No connected Dali Device", this);
                return true;
            }
            else
            {
                // The usability check applies only when real hardware is bound; a bare DeviceTitel
                // goes on to generation.
                if (RealInputChannel != null || RealControlInstance != null)
                {
                    if (!dt.CheckUsable())
                    {
                        error.AddWarning("Connected Dali Device not configured", this);
                        return true;
                    }
                }
            }


            // The loop only detects whether any AppAction child exists and stops at the first one.
            for (int i = 0; i < Count; i++)
            {
                AppAction action = GetElement(i) as AppAction;
                if (action != null)
                {
                    hasActionItem = true;
                    break;
                }
            }

            if (hasActionItem)
            {
                // If Cleanup yields "Hall_S1", the list is "ev_Hall_S1", it reads into
                // "$local_Hall_S1" and writes "$global_Hall_S1". The list name is also stored in
                // the device config below.
                eventListName = "ev_" + StringUtil.Cleanup(TitelFull.Text);
                bralatixData.AddBralatixSourceLine(0, "");
                bralatixData.AddBralatixSourceLine(0, "//Switch: " + TitelFull.Text);
                bralatixData.AddBralatixSourceLine(0, "EventList " + eventListName);
                string varName = "$local_" + StringUtil.Cleanup(TitelFull.Text);
                bralatixData.AddBralatixSourceLine(ebeneEvent, "ReadSignalEvent( " + varName + " )");
                // type output
                string varNameType = GenerateGetVariableName();

                // The "On" test depends on the source: deviceType 2 instances treat any positive
                // value as on, other instances only 1, and input channels only 10. Every other
                // value takes the Off branch.
                var ci = RealControlInstance;
                if (ci != null)
                {
                    if(ci.deviceType.Wert == 2)
                    {
                        bralatixData.AddBralatixSourceLine(ebeneEvent, "If( " + varName + " > 0 )    //On");
                    }
                    else
                    {
                        bralatixData.AddBralatixSourceLine(ebeneEvent, "If( " + varName + " == 1 )    //On");
                    }                        
                }
                else
                {
                    bralatixData.AddBralatixSourceLine(ebeneEvent, "If( " + varName + " == 10 )   //On");
                }
                // invert swaps the 1 and 0 written in the two branches, so the global variable
                // always holds the logical state after inversion.
                if (invert.Wert)
                {
                    bralatixData.AddBralatixSourceLine((byte)(ebeneEvent + 2), varNameType + " = 0  //invertiert");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine((byte)(ebeneEvent + 2), varNameType + " = 1");
                }
                bralatixData.AddBralatixSourceLine(ebeneEvent, "Else    //Off");
                if (invert.Wert)
                {
                    bralatixData.AddBralatixSourceLine((byte)(ebeneEvent + 2), varNameType + " = 1  //invertiert");
                }
                else
                {
                    bralatixData.AddBralatixSourceLine((byte)(ebeneEvent + 2), varNameType + " = 0");
                }
                bralatixData.AddBralatixSourceLine(ebeneEvent, "EndIf");
                bralatixData.AddBralatixSourceLine(ebeneEvent, "");
                // Each action restarts its own signal event list; actions whose list name is null
                // are skipped.
                for (int i = 0; i < Count; i++)
                {
                    AppAction action = GetElement(i) as AppAction;
                    if (action != null)
                    {
                        string lName = action.GenerateGetSignalEventListName();
                        if (lName != null)
                        {
                            bralatixData.AddBralatixSourceLine(ebeneEvent, "ReStart( " + lName + " )");
                        }
                    }

                }
                bralatixData.AddBralatixSourceLine("EndList");
            }

            // Config
            ChangeItem change = null;
            var inputChannel = RealInputChannel;
            if (inputChannel != null)
            {
                var inputChannelConfig = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(Port, ShortAddress, InputChannel);
                // A missing channel config ends successfully and skips all configuration.
                if(inputChannelConfig == null)
                {
                    return true;
                }
                inputChannelConfig.titel.ValidText = TitelFull.Text;
                inputChannelConfig.deviceGuid.ValidText = guid.Text;
                var gt1 = inputChannel.inputDevice.GetDataItemStringObject("gtin");
                if (gt1 != null && gt1.IsValid)
                {
                    inputChannelConfig.gtin.ValidText = gt1.Text;
                }
                // Index and count are converted with StringToByte only when they are valid;
                // otherwise the config fields stay unchanged.
                var index = inputChannel.inputDevice.GetDataItemStringObject(new Common.DataItemDiscriptor("deviceIndex"));
                var count = inputChannel.inputDevice.GetDataItemStringObject(new Common.DataItemDiscriptor("deviceCount"));
                if (index.IsValid)
                {
                    inputChannelConfig.deviceIndex.ValidWert = StringUtil.StringToByte(index.text);
                }
                if (count.IsValid)
                {
                    inputChannelConfig.deviceCount.ValidWert = StringUtil.StringToByte(count.text);
                }

                // The coupler's guid and title are copied only when both are valid.
                var connectDeviceCoupler =  DeviceTitel.GetDeviceTitelByDeviceClass(DaliCommunication.TypeDeviceTitelClass.InputCoupler, inputChannel.inputDevice, 0);
                if (connectDeviceCoupler != null && connectDeviceCoupler.guid.Valid && connectDeviceCoupler.titel.Valid)
                {
                    inputChannelConfig.couplerGuid.ValidText = connectDeviceCoupler.guid.Text;
                    inputChannelConfig.couplerTitle.ValidText = connectDeviceCoupler.titel.Text;
                }
                // configurationId 128 is written to both the config and the change list, replacing
                // the 9 written by GeneratePrepareForNotUsed.
                inputChannelConfig.configurationId.ValidWert = 128;
                if (inputChannel != null)
                {
                    change = new ChangeItem(inputChannel, "configurationId", 128);
                    bralatixData.changeItemContainer_Main.Add(change);
                }
                // Signal mode is only switched on here; without actions the channel's signalMode
                // is left as it was, whereas the control-instance branch sets it to false
                // explicitly.
                if (hasActionItem)
                {
                    // Set Config: Signal Mode
                    inputChannelConfig.signalMode.ValidWert = true;
                    inputChannelConfig.eventListName.ValidText = eventListName;
                    if (inputChannel != null)
                    {
                        change = new ChangeItem(inputChannel, "signalMode", 1);
                        bralatixData.changeItemContainer_Main.Add(change);
                    }
                }
            }
            else
            {
                var controlInstance = RealControlInstance;
                if (controlInstance != null)
                {
                    // Unsupported part 302 resolutions only raise a warning, and configuration
                    // continues.
                    if (controlInstance.deviceType.Wert == 2 && controlInstance.resolution.Wert > 1)
                    {
                        var txt = "Switch devices of part 302 with a resolution greater than 1 are not supported";
                        error.AddWarning(txt, txt, this, GetConnectedRegionsString(false), TitelFull.Text);
                    }
                    var config = GetControlDeviceInstanceConfig(bralatixData, error);
                    // This is the only path in the method that returns false, and it records an
                    // error.
                    if (config == null)
                    {
                        error.AddError("Device not found", this);
                        return false;
                    }
                    config.titel.ValidText = TitelFull.Text;
                    config.deviceGuid.ValidText = guid.Text;
                    var gt1 = controlInstance.controlDevice.GetDataItemStringObject("gtin");
                    if (gt1 != null && gt1.IsValid)
                    {
                        config.gtin.ValidText = gt1.Text;
                    }
                    var index = controlInstance.controlDevice.GetDataItemStringObject(new Common.DataItemDiscriptor("deviceIndex"));
                    var count = controlInstance.controlDevice.GetDataItemStringObject(new Common.DataItemDiscriptor("deviceCount"));
                    if (index.IsValid)
                    {
                        config.deviceIndex.ValidWert = StringUtil.StringToByte(index.text);
                    }
                    if (count.IsValid)
                    {
                        config.deviceCount.ValidWert = StringUtil.StringToByte(count.text);
                    }
                    var connectDeviceCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(DaliCommunication.TypeDeviceTitelClass.ControlCoupler, controlInstance.controlDevice, 0);
                    if (connectDeviceCoupler != null && connectDeviceCoupler.guid.Valid && connectDeviceCoupler.titel.Valid)
                    {
                        config.couplerGuid.ValidText = connectDeviceCoupler.guid.Text;
                        config.couplerTitle.ValidText = connectDeviceCoupler.titel.Text;
                    }

                    // The config flag and the change item below follow the same hasActionItem
                    // test, so the device and the config agree.
                    if (hasActionItem)
                    {
                        // Set Config: Signal Mode
                        config.signalMode.ValidWert = true;
                        config.eventListName.ValidText = eventListName;
                    }
                    else
                    {
                        config.signalMode.ValidWert = false;
                    }

                    if (hasActionItem)
                    {
                        change = new ChangeItem(controlInstance, "signalMode", 1);
                        bralatixData.changeItemContainer_Main.Add(change);
                    }
                    else
                    {
                        change = new ChangeItem(controlInstance, "signalMode", 0);
                        bralatixData.changeItemContainer_Main.Add(change);
                    }
                    
                    // Scheme 2 and priority 3 apply to every control instance; only the filter and
                    // timers differ by device type.
                    config.eventScheme.ValidWert = 2;
                    config.eventPriority.ValidWert = 3;
                    if (controlInstance.deviceType.Wert == 2)
                    {
                        config.eventFilter.ValidWert = 1; // Input device: Each activation causes one event
                        config.p302_TimerDeadtime.ValidWert = 0;
                        config.p302_TimerReport.ValidWert = 0;
                    }
                    else
                    {
                        config.eventFilter.ValidWert = 3;  // Send input device: Event on rising edge and falling edge
                    }

                    change = new ChangeItem(controlInstance, "eventFilter", config.eventFilter.Wert);
                    bralatixData.changeItemContainer_Main.Add(change);
                    change = new ChangeItem(controlInstance, "eventScheme", config.eventScheme.Wert);
                    bralatixData.changeItemContainer_Main.Add(change);
                    change = new ChangeItem(controlInstance, "eventPriority", config.eventPriority.Wert);
                    bralatixData.changeItemContainer_Main.Add(change);

                    // The timer change items are queued only for deviceType 2, whose timers were
                    // zeroed above.
                    if (controlInstance.deviceType.Wert == 2)
                    {
                        change = new ChangeItem(controlInstance, "p302_TimerDeadtime", config.p302_TimerDeadtime.Wert);
                        bralatixData.changeItemContainer_Main.Add(change);
                        change = new ChangeItem(controlInstance, "p302_TimerReport", config.p302_TimerReport.Wert);
                        bralatixData.changeItemContainer_Main.Add(change);
                    }
                }
            }



            return (true);
        }

        /// <summary>
        /// Pairs with the name list from GetDefaultAddChangeMessageFilterList as a positive filter.
        /// </summary>
        public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Common.Element parElement)
        {
            return (Common.TypeMessageFilter.ChangeMessageFilterPositiv);
        }

        public override Common.StringContainer GetDefaultAddChangeMessageFilterList(Common.Element parElement)
        {
            // Lists the names whose changes affect this input's displayed title: the text form,
            // the title and both templates.
            Common.StringContainer str = new Common.StringContainer();
            str.Add("toString");
            str.Add("titel");
            str.Add("titleTemplate");
            str.Add("titleTemplateCoupler");
            return (str);
        }

        /// <summary>
        /// The connected device title is cloned first, taking the template text in template
        /// projects, and added to parSystem's DeviceTitelContainer, or to this input's own
        /// application when parSystem is not an AppApplication. Without a device the method returns
        /// null.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Common.Element parSystem)
        {
            Common.Element c = null;
            var connectDevice = ConnectDeviceTitel;
            if (connectDevice != null)
            {
                if (IsTemplateProject && titleTemplate != null)
                {
                    c = connectDevice.MakeClone(parCopyExtension, parSystem, titleTemplate.Text);
                }
                else
                {
                    c = connectDevice.MakeClone(parCopyExtension, parSystem);
                }
                AppApplication app = parSystem as AppApplication;
                if (app == null)
                {
                    app = Application;
                }
                app.DeviceTitelContainer.Add(c);
            }
            else
            {
                return null;
            }
            AppInput_CouplerSwitch instance = new AppInput_CouplerSwitch();
            AppApplication appSystem = parSystem as AppApplication;
            // The guid is kept only when the target is template-only and does not already hold an
            // element with that guid; otherwise a new guid is generated. Preselect values are not
            // copied.
            if (appSystem != null && appSystem.onlyTemplate.Wert && guid != null && !String.IsNullOrEmpty(guid.Text) && appSystem.GetElementByGuid(guid.Text, 2) == null)
            {
                instance.guid.SetValidString = guid;
            }
            else
            {
                System.Guid newGuid = System.Guid.NewGuid();
                instance.guid.ValidText = newGuid.ToString();
            }
            instance.activated.SetValidBool = activated;
            instance.invert.SetValidBool = invert;
            if (IsTemplateProject)
            {
                instance.titleTemplate.SetValidString = titleTemplate;
                // A template clone placed in a non-template application becomes a dummy device,
                // which makes its grid read-only and changes its full-title form.
                if (appSystem != null && !appSystem.onlyTemplate.Wert)
                {
                    instance.dummyDevice.ValidWert = true;
                }
            }
            instance.Add(c);
            return (instance);
        }

        /// <summary>
        /// Moves the device title into a button taken from the input container, copies the valid
        /// preselect values, then destroys this switch. With no application or no button it returns
        /// null and leaves this switch unchanged.
        /// </summary>
        public AppInput_CouplerButton TransformToButton()
        {
            AppInput_CouplerButton ret = null;
            AppApplication app = Application;
            if (app != null)
            {
                ret = app.inputContainer.GetContainerElement("AppInput_CouplerButton", false, true) as AppInput_CouplerButton;
                if (ret != null)
                {
                    DeviceTitel dt = ConnectDeviceTitel;
                    if (dt != null)
                    {
                        // Delete runs before ret.Add, so the device title is removed from this
                        // switch before it is attached to the button.
                        Delete(dt);
                        ret.Add(dt);
                    }
                    if (preselectPort.Valid)
                    {
                        ret.preselectPort.ValidWert = preselectPort.Wert;
                    }
                    if (preselectShortAddress.Valid)
                    {
                        ret.preselectShortAddress.ValidWert = preselectShortAddress.Wert;
                    }
                    Destroy();
                }

            }
            return (ret);
        }

        /// <summary>
        /// Returns true when no control instance is bound, including when no device is connected; a
        /// control instance qualifies only with deviceType 1.
        /// </summary>
        public bool CanTransformToButton()
        {
            var controlInstance = RealControlInstance;
            if (controlInstance != null)
            {
                if (controlInstance.deviceType.Wert == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        public override bool BralatixStateSupported()
        {
            return true;
        }

        /// <summary>
        /// The query holds a single variable, the global name that the generated script writes.
        /// </summary>
        public override AppCheckBralatixStateHelper BralatixStateQuery()
        {
            AppCheckBralatixStateHelper bralatixStateHelper = new AppCheckBralatixStateHelper();
            string varName = GenerateGetVariableName();
            bralatixStateHelper.AddVariable(varName);
            return bralatixStateHelper;
        }

        /// <summary>
        /// A value of 0 is shown as open (off) and any other value as closed (on), matching the 0
        /// and 1 the event list writes.
        /// </summary>
        public override string BralatixStateResult(AppCheckBralatixStateHelper parBralatixStateHelper)
        {
            string result = string.Empty;
            string varName = GenerateGetVariableName();
            if (parBralatixStateHelper.GetValue(varName) == 0)
            {
                result = Common.Resource.GetString("IDS_State_Open") + " (" + Common.Resource.GetString("IDS_Off") + ")";
            }
            else
            {
                result = Common.Resource.GetString("IDS_State_Closed") + " (" + Common.Resource.GetString("IDS_On") + ")";
            }
            return result;
        }
    }

}
