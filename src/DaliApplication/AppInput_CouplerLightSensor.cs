/*
 * Represents a light sensor that sits on a coupler device as an element in the application tree.
 * Its identity, addressing and device data come from a connected DeviceTitel child. Where it
 * exists, the real input channel or control instance behind that child is asked first. All
 * instances share a static descriptor list and XML name filter, which InitClass builds once; the
 * constructor calls InitClass when needed before binding its own data items. Add accepts only
 * children whose XML names pass that filter, and GenerateAddEventList writes sensor settings into
 * the configuration data when events are generated.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;
using DaliInputDevice;
using DaliControlDevice;
using Bralatix;
using System.Windows.Forms;
using DaliApplication.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DaliApplication
{
    public class AppInput_CouplerLightSensor : AppInput
    {
        /// <summary>
        /// Shared by every instance and built lazily by InitClass. The constructor,
        /// FillDataItemDiscriptorList and the by-name lookups all read descriptors from it, so it
        /// must exist before any instance binds its values.
        /// </summary>
        private static DataItemDiscriptorList dataItemList = null;

        /// <summary>
        /// Names of the child element types this sensor accepts. Add checks it, and
        /// ConnectXmlNameFilter exposes it; it is filled once in InitClass.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter = null;

        /// <summary>
        /// Only offered in the property list while an AppAction_Regulation_LightList child exists.
        /// Delete clears it when such a child is removed, and it is displayed with a percent
        /// suffix.
        /// </summary>
        public ValidDouble calibrateSensorValue;

        public override TypeInputFamily InputFamily
        {
            get
            {
                return TypeInputFamily.Dali;
            }
        }

        public override ValidString Titel
        {
            get
            {
                // Null when no device title child is connected, so callers of Titel must handle
                // null.
                DeviceTitel element = ConnectDeviceTitel;
                if (element != null)
                {
                    return element.Titel;
                }

                return null;
            }
        }

        [Browsable(true)]
        public override ValidString TitelFull
        {
            get
            {
                // The full title of the connected device is the starting value, with Titel as the
                // fallback when none is connected. Template projects and dummy devices then
                // replace the text with a brace-wrapped form.
                ValidString validString = new ValidString();
                DeviceTitel element = ConnectDeviceTitel;
                if (element != null)
                {
                    validString.SetValidString = element.TitelFull;
                }
                else
                {
                    validString.SetValidString = Titel;
                }

                // Template form is "{couplerTemplate.ownTemplate}", with "___" for each missing or
                // invalid part. The coupler part and its dot are left out when no coupler title is
                // connected. Example: coupler template "K1" and no own template give "{K1.___}".
                if (IsTemplateProject == true)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("{");
                    DeviceTitel couplerElement = ConnectDeviceTitelCoupler;
                    if (couplerElement != null)
                    {
                        if ((couplerElement.titleTemplateCoupler != null) && (couplerElement.titleTemplateCoupler.Valid == true))
                        {
                            sb.Append(couplerElement.titleTemplateCoupler.Text);
                        }
                        else
                        {
                            sb.Append("___");
                        }

                        sb.Append(".");
                    }
                    if ((titleTemplate != null) && (titleTemplate.Valid == true))
                    {
                        sb.Append(titleTemplate.Text);
                    }
                    else
                    {
                        sb.Append("___");
                    }
                    sb.Append("}");
                    validString.ValidText = sb.ToString();
                }
                else if (dummyDevice.Wert == true)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("{");
                    DeviceTitel couplerElement = ConnectDeviceTitelCoupler;
                    if (couplerElement != null)
                    {
                        sb.Append(couplerElement.Titel.Text);
                        sb.Append(".");
                    }
                    sb.Append(Titel.Text);
                    sb.Append("}");
                    validString.ValidText = sb.ToString();
                }

                return validString;
            }
        }

        public override bool WebUiVisibleInZoneControl
        {
            get
            {
                // This sensor is kept out of zone control in the web UI whatever its state.
                return false;
            }
        }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                return connectXmlNameFilter;
            }
        }

        /// <summary>
        /// Idempotent: each static part is built only while it is still null, so repeated calls
        /// leave the existing lists untouched. Descriptors are added in this order: the defaults,
        /// then the coupler titles and calibration, then the device descriptors from the coupler
        /// helper, then the virtual-device preselection entries.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                AppInput.InitClassDefault(dataItemList);
                dataItemList.list.Add(new DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", false));
                DataItemDiscriptor dataItemDiscriptor = new DataItemDiscriptor("titleTemplateCoupler", "IDS_P_TitleTemplateCoupler", "IDS_C_Default", false);
                dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(dataItemDiscriptor);
                dataItemList.list.Add(new DataItemDiscriptor("calibrateSensorValue", "IDS_P_CalibrateSensorValue", "IDS_Usage", true));
                AppInputCouplerHelper.InitDevice(dataItemList);
                dataItemDiscriptor = new DataItemDiscriptor("preselectPort", "IDS_P_PreselectPort", "IDS_C_VirtualDevice", false);
                // The port editor maps its choices to bytes: 255 is shown as "Virtual" and 0 to 3
                // as A to D. The constructor stores 255, so a new sensor starts with the virtual
                // choice.
                DataItemEditor_ListToByte editorListToByte = new DataItemEditor_ListToByte();
                editorListToByte.AddItem(255, "Virtual");
                editorListToByte.AddItem(0, "A");
                editorListToByte.AddItem(1, "B");
                editorListToByte.AddItem(2, "C");
                editorListToByte.AddItem(3, "D");
                dataItemDiscriptor.DataItemEditor = editorListToByte;
                dataItemList.AddItem(dataItemDiscriptor);
                dataItemList.AddItem(new DataItemDiscriptor("preselectShortAddress", "IDS_P_PreselectShortAddress", "IDS_C_VirtualDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("dummyDevice", 20));
            }

            // Any element whose XML name is not listed here is rejected by Add with -1. The list
            // includes DeviceTitel, which lets MakeClone attach the cloned device title.
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");
                connectXmlNameFilter.Add("AppAction_Regulation_LightList");
                connectXmlNameFilter.Add("AppAction_TwilightCondition_LightList");
                connectXmlNameFilter.Add("AppAction_LightSensor_Udp");
                connectXmlNameFilter.Add("AppAction_TwilightCondition_Relay");
                connectXmlNameFilter.Add("AppAction_SunFollow_LightList");
                connectXmlNameFilter.Add("AppAction_LightSensor_StateVariableContol");
            }
        }

        public AppInput_CouplerLightSensor()
        {
            // Guarantees that the shared descriptor list exists before InitDefault and the by-name
            // lookups below use it.
            if (dataItemList == null)
            {
                InitClass();
            }

            xmlName = "AppInput_CouplerLightSensor";
            name = "LightSensor";
            propertyGridColorStyleId = 1;

            // Creates the default data items from the shared list. The values below are then bound
            // to their descriptors by name and added to dataItems, so they take part in the same
            // property handling.
            InitDefault(dataItemList, false, true);
            calibrateSensorValue = new ValidDouble(dataItemList.GetDataItemByName("calibrateSensorValue"), this);
            dataItems.Add(calibrateSensorValue);

            preselectPort = new ValidByte(dataItemList.GetDataItemByName("preselectPort"), this);
            // 255 is the "Virtual" choice. While it is set, FillDataItemDiscriptorList hides
            // preselectShortAddress.
            preselectPort.ValidWert = 255;
            dataItems.Add(preselectPort);
            preselectShortAddress = new ValidByte(dataItemList.GetDataItemByName("preselectShortAddress"), this);
            dataItems.Add(preselectShortAddress);

            dummyDevice = new ValidBool(dataItemList.GetDataItemByName("dummyDevice"), this);
            // New sensors start as real devices. Only MakeClone turns this on, for template copies
            // placed into non-template applications.
            dummyDevice.ValidWert = false;
            dataItems.Add(dummyDevice);
        }

        public override string TitelBase
        {
            get
            {
                return Common.Resource.GetString("IDS_Lightsensor");
            }
        }

        /// <summary>
        /// When this sensor's own preselectPort value changes, the port is synchronized across the
        /// coupler first. The message then goes to the base, so base handlers see the synchronized
        /// state.
        /// </summary>
        public override void SendMessage(ChangeMessage message)
        {
            if ((message.element == this) && (message.type == TypeMessage.ChangeValue) && (message.name == "preselectPort"))
            {
                PreselectPortCouplerSynchronizePort(this, preselectPort.Wert);
            }

            base.SendMessage(message);
        }

        public override int Delete(Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
        {
            // Calibration is only meaningful while a regulation action is attached, so removing
            // one clears the stored value before the base delete runs.
            if ((item != null) && (item.XmlName == "AppAction_Regulation_LightList"))
            {
                calibrateSensorValue.Clear();
            }

            return base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive);
        }

        /// <summary>
        /// Only depths from 1 to deepMax add descriptors. onlyDefault builds a selected set that
        /// depends on template mode, hardware presence and options; otherwise the whole shared list
        /// is added. The read-only switch for dummy devices and the base call run at every depth.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault == true)
                {
                    AppApplication application = Application;
                    // Template-only applications show only template titles. The coupler template
                    // title is added only when IsTitelFull is true.
                    if ((application != null) && (application.onlyTemplate.Wert == true))
                    {
                        if (IsTitelFull == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titleTemplateCoupler"));
                        }
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                        if (IsTitelFull == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titleCoupler"));
                        }
                        // Dummy devices get no activation switch.
                        if (dummyDevice.Wert == false)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("activated"));
                        }
                    }
                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid) == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("guid"));
                    }

                    // Without real hardware, the addressing details come from the device title
                    // once it has a valid short address. Otherwise, if the preselected port
                    // belongs to a coupler, port preselection is offered, but only when both the
                    // maintenance and the offline-addressing options are on.
                    if ((RealInputChannel == null) && (RealControlInstance == null))
                    {
                        DeviceTitel element = ConnectDeviceTitel;
                        if ((element != null) && (element.shortAddress.Valid == true))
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
                        else if (PreselectPortIsPartOfCoupler() == true)
                        {
                            if ((application != null) && (application.applicationOptions.visibleMaintenance.Wert == true) && (application.applicationOptions.visibleOfflineAddressing.Wert == true))
                            {
                                list.AddItem(dataItemList.GetDataItemByName("preselectPort"));
                                // The short address is offered only after a real port is chosen,
                                // that is, a valid value other than 255 ("Virtual").
                                if ((preselectPort.Valid == true) && (preselectPort.Wert != 255))
                                {
                                    list.AddItem(dataItemList.GetDataItemByName("preselectShortAddress"));
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a real input channel or control instance, the coupler helper
                        // chooses the hardware descriptors.
                        AppInputCouplerHelper.FillDataItemDiscriptorList(this, list, dataItemList);
                    }

                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                    // Matches Delete: calibration is listed only while a regulation action child
                    // exists.
                    if (GetElementByXmlName("AppAction_Regulation_LightList") != null)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("calibrateSensorValue"));
                    }
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }

            // Applied after the list is built and regardless of depth, so every property of a
            // dummy device is shown read-only.
            if (dummyDevice.Wert == true)
            {
                list.AllReadOnly = true;
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Resolves display values by descriptor name. Null means there is no value to show. Names
        /// not handled here go to the base.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            DeviceTitel element = null;

            string name = discriptor.Name;
            switch (name)
            {
                case "titel":
                    if (Titel != null)
                    {
                        return Titel.ToStringObject();
                    }
                    return null;
                case "titelFull":
                    if (TitelFull != null)
                    {
                        return TitelFull.ToStringObject();
                    }
                    return null;
                case "titleTemplateCoupler":
                    {
                        DeviceTitel elementCoupler = ConnectDeviceTitelCoupler;
                        if (elementCoupler != null)
                        {
                            return elementCoupler.titleTemplateCoupler.ToStringObject();
                        }
                        return null;
                    }
                case "portShortAddress":
                    element = ConnectDeviceTitel;
                    if ((element != null) && (element.port.Valid == true) && (element.shortAddress.Valid == true))
                    {
                        // Port text from PortToString, a space, then the short address.
                        return new StringObject(Common.DaliHelper.PortToString(element.port.Wert) + " " + element.shortAddress.ToString());
                    }
                    return null;
                case "gtin":
                case "gtinInfo":
                case "serialNumber":
                case "firmwareVersion":
                case "version":
                case "randomAddress":
                case "port":
                case "shortAddress":
                    {
                        // Device-level values come from the first available source: the real input
                        // channel's device, then the real control instance's device, then the
                        // device title if its short address is valid. Otherwise the result is
                        // null.
                        InputChannel inputChannel = RealInputChannel;
                        if ((inputChannel != null) && (inputChannel.inputDevice != null))
                        {
                            return inputChannel.inputDevice.GetDataItemStringObject(discriptor);
                        }

                        ControlInstance controlInstance = RealControlInstance;
                        if ((controlInstance != null) && (controlInstance.controlDevice != null))
                        {
                            return controlInstance.controlDevice.GetDataItemStringObject(discriptor);
                        }

                        element = ConnectDeviceTitel;
                        if ((element != null) && (element.shortAddress.Valid == true))
                        {
                            // gtinInfo is derived rather than stored. The GTIN from the device
                            // title is looked up for a short name, first as an input device and
                            // then as a control device. If there is no GTIN, the result falls
                            // through to null.
                            if (discriptor.Name == "gtinInfo")
                            {
                                StringObject resultGtin = element.GetDataItemStringObject("gtin");
                                if (resultGtin != null)
                                {
                                    string shortname = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DaliCommunication.DeviceDataProviderItem.DeviceClass.inputDevice, resultGtin.Text);
                                    if (string.IsNullOrEmpty(shortname))
                                    {
                                        shortname = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DaliCommunication.DeviceDataProviderItem.DeviceClass.controlDevice, resultGtin.Text);
                                    }
                                    return new StringObject(shortname);
                                }
                            }
                            else
                            {
                                return element.GetDataItemStringObject(discriptor);
                            }
                        }
                        return null;
                    }
                case "protocolMode":
                    element = ConnectDeviceTitel;
                    if (element != null)
                    {
                        // The mode text depends on whether the device title represents an input
                        // channel or a control instance. Any other class yields null.
                        switch (element.deviceTitelClass)
                        {
                            case TypeDeviceTitelClass.InputChannel:
                                return new StringObject(Common.Resource.GetString("IDS_V_CouplerModeSyrovio"));
                            case TypeDeviceTitelClass.ControlInstance:
                                return new StringObject(Common.Resource.GetString("IDS_V_CouplerModeIec"));
                        }
                    }
                    return null;
                case "deviceIndex":
                    element = ConnectDeviceTitel;
                    if ((element != null) && (element.shortAddress.Valid == true))
                    {
                        return element.GetDataItemStringObject(discriptor);
                    }
                    return null;
                case "channel":
                    {
                        // Unlike the device-level values above, the channel is read from the
                        // channel or instance itself rather than from its device. The device title
                        // is the fallback.
                        InputChannel inputChannel = RealInputChannel;
                        if (inputChannel != null)
                        {
                            return inputChannel.GetDataItemStringObject(discriptor);
                        }

                        ControlInstance controlInstance = RealControlInstance;
                        if (controlInstance != null)
                        {
                            return controlInstance.GetDataItemStringObject(discriptor);
                        }

                        element = ConnectDeviceTitel;
                        if ((element != null) && (element.shortAddress.Valid == true))
                        {
                            return element.GetDataItemStringObject(discriptor);
                        }
                        return null;
                    }
                case "realInputValueProzent":
                    {
                        // Live values exist only on real hardware, so there is no fallback to the
                        // device title here.
                        InputChannel inputChannel = RealInputChannel;
                        if (inputChannel != null)
                        {
                            return inputChannel.GetDataItemStringObject(discriptor);
                        }

                        ControlInstance controlInstance = RealControlInstance;
                        if (controlInstance != null)
                        {
                            return controlInstance.GetDataItemStringObject(discriptor);
                        }
                        return null;
                    }
                case "calibrateSensorValue":
                    // The validity flag is passed along, so an unset calibration is shown as
                    // invalid rather than as a number.
                    return new StringObject(calibrateSensorValue.ToString() + " %", calibrateSensorValue.Valid);
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        /// <summary>
        /// Builds the resource label and, when a device title is connected, the full title. If the
        /// device is usable, port text and short address follow in brackets with no space between
        /// them; otherwise "??? " follows. With no device title, only the label and colon remain.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(Common.Resource.GetString("IDS_Lightsensor") + ": ");
            DeviceTitel element = ConnectDeviceTitel;
            if (element != null)
            {
                sb.Append(TitelFull.Text);
                sb.Append(" ");
                if (element.CheckUsable() == true)
                {
                    sb.Append("[");
                    sb.Append(Common.DaliHelper.PortToString(element.port.Wert));
                    sb.Append(element.shortAddress.Wert);
                    sb.Append("]");
                }
                else
                {
                    sb.Append("??? ");
                }
            }

            return sb.ToString();
        }

        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            // Rejected items leave the children unchanged and return -1. Accepted ones return the
            // base result.
            if ((item != null) && (connectXmlNameFilter.Filter(item.XmlName) == true))
            {
                return base.Add(item, messageFilter, changeMessageFilter);
            }

            return -1;
        }

        /// <summary>
        /// Adds a measurement-range settings button only when all of these hold: the GTIN equals
        /// one of the three listed values, the sensor is not virtual, the application's unit is
        /// online, and a control instance with a device exists. The container is created only when
        /// the base returned none.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            ButtonParameterContainer parameterContainer = base.GetButtonParameterContainer();

            string gtin = GetDataItemString("gtin");
            if (gtin != null)
            {
                Image bitmap;
                if ((gtin == "6977078993791") || (gtin == "6977078998499") || (gtin == "4052899630482"))
                {
                    if (IsVirtual == false)
                    {
                        AppApplication appApplication = Application;
                        if ((appApplication != null) && (appApplication.daliUnit != null) && (appApplication.daliUnit.IsOnline() == true))
                        {
                            ControlInstance controlInstance = RealControlInstance;
                            if ((controlInstance != null) && (controlInstance.controlDevice != null))
                            {
                                if (parameterContainer == null)
                                {
                                    parameterContainer = new ButtonParameterContainer();
                                }
                                // The gtin variable is reused here as the button label.
                                gtin = "Sensor measurement range";
                                bitmap = Common.Resource.GetBitmap("SettingsIcon", "LibrarySyrovio");
                                parameterContainer.Add(gtin, bitmap, new EventHandler(DlgSensorMeasurementRangeDialog));
                            }
                        }
                    }
                }
            }

            return parameterContainer;
        }

        /// <summary>
        /// Takes port and short address from the real control instance's device. This relies on the
        /// conditions checked when the button was created.
        /// </summary>
        public void DlgSensorMeasurementRangeDialog(object sender, EventArgs e)
        {
            ControlInstance controlInstance = RealControlInstance;

            SensorRangeSetUpForm dlg = new SensorRangeSetUpForm();
            dlg.SetData(Application, controlInstance.controlDevice.port.Wert, controlInstance.controlDevice.shortAddress.Wert);
            dlg.ShowDialog();
        }

        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            // A deactivated sensor contributes nothing but still reports success, so generation
            // continues for other elements.
            if (activated.Wert == false)
            {
                return true;
            }

            if (base.GenerateAddEventList(bralatixData, error, ref parFlagEvent) == false)
            {
                return false;
            }

            // The base sets parFlagEvent when events are needed. Then either the input channel
            // configuration or the control instance configuration is written, with the input
            // channel taking priority. A missing configuration records an error and returns false.
            if (parFlagEvent == true)
            {
                InputChannel inputChannel = RealInputChannel;
                if (inputChannel != null)
                {
                    InputDeviceChannelConfig config = GetInputDeviceChannelConfig(bralatixData, error);
                    if (config == null)
                    {
                        error.AddError("No valid device found", this);
                        return false;
                    }

                    // The value is stored in the configuration, and a change item is queued in the
                    // main change container so the channel's configurationId is updated as well.
                    config.configurationId.ValidWert = 6209;
                    ChangeItem changeItem = new ChangeItem(inputChannel, "configurationId", 6209, false, true);
                    bralatixData.changeItemContainer_Main.Add(changeItem);
                }
                else if (RealControlInstance != null)
                {
                    ControlDeviceInstanceConfig config = GetControlDeviceInstanceConfig(bralatixData, error);
                    if (config == null)
                    {
                        error.AddError("Device not found", this);
                        return false;
                    }

                    // Fixed event filter, timer and hysteresis values are written into the control
                    // instance configuration. No change item is queued on this path.
                    config.eventFilter.ValidWert = 1;
                    config.p304_TimerDeadtime.ValidWert = 40;
                    config.p304_TimerReport.ValidWert = 60;
                    config.p304_Hysteresis.ValidWert = 6;
                }
            }
            return true;
        }

        /// <summary>
        /// Together with the list below, this restricts which change messages from added children
        /// are passed on. Only changes to toString and the title fields are passed.
        /// </summary>
        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.ChangeMessageFilterPositiv;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            return new StringContainer() { "toString", "titel", "titleTemplate", "titleTemplateCoupler" };
        }

        /// <summary>
        /// Cloning starts from the connected device title. The title is cloned with the template
        /// title in template projects, then registered in the target application's
        /// DeviceTitelContainer, or this sensor's own application when parSystem is not an
        /// application. Without a device title, nothing is cloned and null is returned.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            Element element = null;
            DeviceTitel titel = ConnectDeviceTitel;
            if (titel != null)
            {
                if ((IsTemplateProject == true) && (titleTemplate != null))
                {
                    element = titel.MakeClone(parCopyExtension, parSystem, titleTemplate.Text);
                }
                else
                {
                    element = titel.MakeClone(parCopyExtension, parSystem);
                }

                AppApplication application = parSystem as AppApplication;
                if (application == null)
                {
                    application = Application;
                }
                application.DeviceTitelContainer.Add(element);
            }
            else
            {
                return null;
            }

            AppInput_CouplerLightSensor newElement = new AppInput_CouplerLightSensor();
            AppApplication applicationNew = parSystem as AppApplication;
            if (applicationNew != null)
            {
                // The GUID is kept only when the target is template-only, the source GUID is
                // non-empty and no element in the target already has it (searched with depth 2).
                // Every other case gets a fresh GUID, so copies never collide inside one
                // application.
                if ((applicationNew.onlyTemplate.Wert == true) && (guid != null) && (string.IsNullOrEmpty(guid.Text) == false))
                {
                    Element existingElement = applicationNew.GetElementByGuid(guid.Text, 2);
                    if (existingElement == null)
                    {
                        newElement.guid.SetValidString = guid;
                    }
                    else
                    {
                        Guid guid = System.Guid.NewGuid();
                        newElement.guid.ValidText = guid.ToString();
                    }
                }
                else
                {
                    Guid guid = System.Guid.NewGuid();
                    newElement.guid.ValidText = guid.ToString();
                }
            }
            else
            {
                Guid guid = System.Guid.NewGuid();
                newElement.guid.ValidText = guid.ToString();
            }
            newElement.activated.SetValidBool = activated;
            // A template copy placed into a non-template-only application becomes a dummy device,
            // which makes its properties read-only and gives it the brace-wrapped title.
            if (IsTemplateProject == true)
            {
                newElement.titleTemplate.SetValidString = titleTemplate;
                if ((applicationNew != null) && (applicationNew.onlyTemplate.Wert == false))
                {
                    newElement.dummyDevice.ValidWert = true;
                }
            }

            // The cloned device title becomes the new sensor's child. It passes the Add filter
            // because DeviceTitel is listed.
            newElement.Add(element);

            return newElement;
        }

        /// <summary>
        /// Finds the PIR input on the same coupler. It takes the coupler title of the real input
        /// channel's device and walks its channel titles from index 0 until none is returned. The
        /// first channel of PIR type decides the result, which is null if that channel's user is
        /// not an AppInput_CouplerPir. Without a real input channel, the result is null.
        /// </summary>
        public AppInput_CouplerPir GetPirPartFromInput()
        {
            InputChannel inputChannel = RealInputChannel;
            if ((inputChannel != null) && (inputChannel.inputDevice != null))
            {
                DeviceTitel inputDeviceTitel = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, inputChannel.inputDevice, 0);
                if (inputDeviceTitel != null)
                {
                    int index = 0;
                    while (true)
                    {
                        DeviceTitel subDeviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, inputDeviceTitel, index);
                        if (subDeviceTitel == null) break;

                        if (subDeviceTitel.deviceType.Wert == (byte)DaliInputDevice.InputPlugPlayType.PIR)
                        {
                            return (subDeviceTitel.UserGetElementByXmlName("AppInput_CouplerPir") as AppInput_CouplerPir);
                        }

                        index++;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns -1 when no regulation or twilight action is among the children. Otherwise the
        /// first such child decides: 1 if it has regulation settings, 0 if not. Later actions are
        /// not checked.
        /// </summary>
        public int IsSensorCalibrated()
        {
            for (int i = 0; i < Count; i++)
            {
                AppAction appAction = GetElement(i) as AppAction;
                if (appAction != null)
                {
                    AppAction_Regulation_LightList regulation = appAction as AppAction_Regulation_LightList;
                    if (regulation != null)
                    {
                        if (regulation.ExistRegulationSettings() == false)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    AppAction_TwilightCondition_LightList condition = appAction as AppAction_TwilightCondition_LightList;
                    if (condition != null)
                    {
                        if (condition.ExistRegulationSettings() == false)
                        {
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                }
            }

            return -1;
        }
    }
}
