/*
 * Models an encoder input that is tied to a DALI input device and holds two sets of seven flags as
 * ValidBool data items: press kinds the device supports and press kinds the user has enabled.
 * InitClass builds a static descriptor list and a child-name filter that all instances share, and
 * the constructor calls it when needed before binding each flag to its descriptor.
 * UpdateToRealDevice reads bits 0–6 of the connected InputChannel's configurationFeature into the
 * supported flags. GenerateAddEventList packs the enabled flags, in the same bit order, into the
 * channel config's configurationId. Titles, ToString and forwarded string items come from the
 * connected DeviceTitel, and MakeClone copies that device together with a new encoder.
 */
using System;
using System.ComponentModel;
using System.Text;
using Common;
using Bralatix;
using DaliCommunication;
using DaliInputDevice;

namespace DaliApplication
{
    public class AppInput_CouplerEncoder : AppInput
    {
        /// <summary>
        /// Shared by every instance and built once by InitClass. A null value means the class is
        /// not yet initialised, and the constructor checks for that before any GetDataItemByName
        /// lookup.
        /// </summary>
        static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Lists the only child XmlNames that Add accepts. Any other child is rejected with -1.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        /// <summary>
        /// The Supported flags describe what the connected device can do. UpdateToRealDevice
        /// overwrites them, so they are not user settings.
        /// </summary>
        public ValidBool shortPressSupported;
        public ValidBool longPressSupported;
        public ValidBool doublePressSupported;
        public ValidBool rightShortPressSupported;
        public ValidBool rightLongPressSupported;
        public ValidBool leftShortPressSupported;
        public ValidBool leftLongPressSupported;
        /// <summary>
        /// The Enabled flags are the user's choice. GenerateAddEventList turns them into
        /// configurationId, and ToString lists them.
        /// </summary>
        public ValidBool shortPressEnabled;
        public ValidBool longPressEnabled;
        public ValidBool doublePressEnabled;
        public ValidBool rightShortPressEnabled;
        public ValidBool rightLongPressEnabled;
        public ValidBool leftShortPressEnabled;
        public ValidBool leftLongPressEnabled; 

        public override TypeInputFamily InputFamily 
        { get { return TypeInputFamily.Dali; } }

        public override ValidString Titel
        {
            // Returns null when no device is connected, so callers must check for null before
            // using Text.
            get 
            { 
                DeviceTitel deviceTitel = ConnectDeviceTitel;

                if (deviceTitel != null)
                    return deviceTitel.Titel;

                return null;
            }
        }
        [Browsable(true)]
        public override ValidString TitelFull
        {
            // Builds a new ValidString on each call, starting from the device's full title or,
            // without a device, from Titel. With a valid titleTemplate, a template project appends
            // it: for example "Hall A" with template "T1" gives "Hall A {T1}". Outside a template
            // project, a dummy device replaces the whole title with "{T1}".
            get
            {
                ValidString titelF = new ValidString();

                DeviceTitel deviceTitel = ConnectDeviceTitel;
                if (deviceTitel != null)
                    titelF.SetValidString = deviceTitel.TitelFull;
                else
                    titelF.SetValidString = Titel;

                if (this.titleTemplate != null && this.titleTemplate.Valid)
                {
                    if (IsTemplateProject)
                    {
                        if (IsTemplateProject)
                            titelF.ValidText = titelF.Text + " {" + this.titleTemplate.Text + "}";
                    }
                    // Art Net Devices ST
                    else 
                    if (this.dummyDevice.Wert)
                    {
                        titelF.ValidText = "{" + this.titleTemplate.Text + "}";
                        return titelF;
                    }

                }

                return titelF;
            }
        }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get { return connectXmlNameFilter; }
        }

        /// <summary>
        /// Each part is guarded by its own null check, so repeated calls change nothing. The
        /// default descriptors come first, then the fourteen press flags, titleCoupler and
        /// dummyDevice. The coupler helper adds the device descriptors last.
        /// </summary>
        static public void InitClass()
        {

            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                InitClassDefault(dataItemList);

                dataItemList.list.Add(new DataItemDiscriptor("shortPressSupported", 50));
                dataItemList.list.Add(new DataItemDiscriptor("longPressSupported", 50));
                dataItemList.list.Add(new DataItemDiscriptor("doublePressSupported", 50));
                dataItemList.list.Add(new DataItemDiscriptor("rightShortPressSupported", 50));
                dataItemList.list.Add(new DataItemDiscriptor("rightLongPressSupported", 50));
                dataItemList.list.Add(new DataItemDiscriptor("leftShortPressSupported", 50));
                dataItemList.list.Add(new DataItemDiscriptor("leftLongPressSupported", 50));
                dataItemList.list.Add(new DataItemDiscriptor("shortPressEnabled", 50));
                dataItemList.list.Add(new DataItemDiscriptor("longPressEnabled", 50));
                dataItemList.list.Add(new DataItemDiscriptor("doublePressEnabled", 50));
                dataItemList.list.Add(new DataItemDiscriptor("rightShortPressEnabled", 50));
                dataItemList.list.Add(new DataItemDiscriptor("rightLongPressEnabled", 50));
                dataItemList.list.Add(new DataItemDiscriptor("leftShortPressEnabled", 50));
                dataItemList.list.Add(new DataItemDiscriptor("leftLongPressEnabled", 50));

                dataItemList.list.Add(new DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", false));

                // Art Net Devices ST
                dataItemList.list.Add(new DataItemDiscriptor("dummyDevice", 20));

                // These helper descriptors supply the device-identity names such as gtin and
                // shortAddress. GetDataItemStringObject forwards those names to the real input
                // device.
                AppInputCouplerHelper.InitDevice(dataItemList);
            }

            if (connectXmlNameFilter == null)
            {
                // Only DeviceTitel and AppAction_Encoder_LightList children are allowed under an
                // encoder.
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");
                connectXmlNameFilter.Add("AppAction_Encoder_LightList");
            }
        }
      
        public AppInput_CouplerEncoder()
        {
            // The static list must exist before any descriptor lookup below, because
            // GetDataItemByName on a null list would throw.
            if (dataItemList == null)
            {
                InitClass();
            }
            this.xmlName = "AppInput_CouplerEncoder";
            name = "Encoder";
            propertyGridColorStyleId = 1;

            InitDefault(dataItemList, false, true);

            // Each flag is bound to its descriptor, registered in dataItems and then given a
            // default. Before UpdateToRealDevice runs, only right-long and left-long presses count
            // as supported, and only short press is enabled.
            shortPressSupported = new ValidBool(dataItemList.GetDataItemByName("shortPressSupported"), this);
            dataItems.Add(shortPressSupported);
            shortPressSupported.ValidWert = false;

            longPressSupported = new ValidBool(dataItemList.GetDataItemByName("longPressSupported"), this);
            dataItems.Add(longPressSupported);
            longPressSupported.ValidWert = false;

            doublePressSupported = new ValidBool(dataItemList.GetDataItemByName("doublePressSupported"), this);
            dataItems.Add(doublePressSupported);
            doublePressSupported.ValidWert = false;

            rightShortPressSupported = new ValidBool(dataItemList.GetDataItemByName("rightShortPressSupported"), this);
            dataItems.Add(rightShortPressSupported);
            rightShortPressSupported.ValidWert = false;

            rightLongPressSupported = new ValidBool(dataItemList.GetDataItemByName("rightLongPressSupported"), this);
            dataItems.Add(rightLongPressSupported);
            rightLongPressSupported.ValidWert = true;

            leftShortPressSupported = new ValidBool(dataItemList.GetDataItemByName("leftShortPressSupported"), this);
            dataItems.Add(leftShortPressSupported);
            leftShortPressSupported.ValidWert = false;

            leftLongPressSupported = new ValidBool(dataItemList.GetDataItemByName("leftLongPressSupported"), this);
            dataItems.Add(leftLongPressSupported);
            leftLongPressSupported.ValidWert = true;

            shortPressEnabled = new ValidBool(dataItemList.GetDataItemByName("shortPressEnabled"), this);
            dataItems.Add(shortPressEnabled);
            shortPressEnabled.ValidWert = true;

            longPressEnabled = new ValidBool(dataItemList.GetDataItemByName("longPressEnabled"), this);
            dataItems.Add(longPressEnabled);
            longPressEnabled.ValidWert = false;

            doublePressEnabled = new ValidBool(dataItemList.GetDataItemByName("doublePressEnabled"), this);
            dataItems.Add(doublePressEnabled);
            doublePressEnabled.ValidWert = false;

            rightShortPressEnabled = new ValidBool(dataItemList.GetDataItemByName("rightShortPressEnabled"), this);
            dataItems.Add(rightShortPressEnabled);
            rightShortPressEnabled.ValidWert = false;

            rightLongPressEnabled = new ValidBool(dataItemList.GetDataItemByName("rightLongPressEnabled"), this);
            dataItems.Add(rightLongPressEnabled);
            rightLongPressEnabled.ValidWert = false;

            leftShortPressEnabled = new ValidBool(dataItemList.GetDataItemByName("leftShortPressEnabled"), this);
            dataItems.Add(leftShortPressEnabled);
            leftShortPressEnabled.ValidWert = false;

            leftLongPressEnabled = new ValidBool(dataItemList.GetDataItemByName("leftLongPressEnabled"), this);
            dataItems.Add(leftLongPressEnabled);
            leftLongPressEnabled.ValidWert = false;

            // Art Net Devices ST
            dummyDevice = new ValidBool(dataItemList.GetDataItemByName("dummyDevice"), this);
            // dummyDevice starts false. MakeClone sets it on copies made in a template project
            // when the target application is not template-only.
            dummyDevice.ValidWert = false;
            dataItems.Add(dummyDevice);
        }

        public override string TitelBase { get { return Resource.GetString("IDS_Encoder"); } }

        /// <summary>
        /// This class's items are added only when deep is between 1 and deepMax. The base call runs
        /// at every depth, so deep 0 contributes only base items. onlyDefault gives a short list:
        /// titel, titleCoupler when the full title is shown, activated, comment, helper items when
        /// a real input channel exists, and useInRegion. Otherwise the whole shared list is added.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    if (this.IsTitelFull)
                        list.AddItem(dataItemList.GetDataItemByName("titleCoupler"));

                    list.AddItem(dataItemList.GetDataItemByName("activated"));
                    list.AddItem(dataItemList.GetDataItemByName("comment"));

                    if (RealInputChannel != null)
                        AppInputCouplerHelper.FillDataItemDiscriptorList(this, list, dataItemList);
                    
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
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
            // titel and titelFull wrap the matching property and return null when it is null. The
            // device-identity names are answered by the real input device, or return null when
            // there is no channel or device. Any other name goes to the base class.
            switch (discriptor.Name)
            {
                case "titel":
                    if (Titel != null)
                        return Titel.ToStringObject();
                    return null;
                case "titelFull":
                    if (TitelFull != null)
                        return TitelFull.ToStringObject();
                    return null;

                case "gtin":
                case "gtinInfo":
                case "serialNumber":
                case "firmwareVersion":
                case "version":
                case "randomAddress":
                case "port":
                case "shortAddress":
                case "channel":
                    InputChannel inputChannel = RealInputChannel;
                    if(inputChannel != null && inputChannel.inputDevice != null)
                    return inputChannel.inputDevice.GetDataItemStringObject(discriptor);
                    return null;

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }

        /// <summary>
        /// Produces the encoder resource text, then the device title and "[port+shortAddress]" when
        /// the device is usable, or "??? " when it is not. A colon and the enabled press kinds
        /// follow. Without a device, only the resource text and ":" remain.
        /// </summary>
        public override String ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append(Resource.GetString("IDS_Encoder") + " ");
            DeviceTitel deviceTitel = ConnectDeviceTitel;
            if (deviceTitel != null)
            {
                s.Append(Titel.Text);
                s.Append(" ");

                if (deviceTitel.CheckUsable())
                {
                    s.Append("[");
                    // The short address is appended directly after the formatted port, with no
                    // separator between them.
                    s.Append(DaliHelper.PortToString(deviceTitel.port.Wert));
                    s.Append(deviceTitel.shortAddress.Wert);
                    s.Append("]");
                }
                else
                {
                    s.Append("??? ");
                }
            }

            s.Append(":");
          
            // The enabled kinds appear in a fixed order, each with a leading space. With none
            // enabled, the text ends with ":".
            if (shortPressEnabled.Wert)
                s.Append(" Short");
            if (longPressEnabled.Wert)
                s.Append(" Long");
            if (doublePressEnabled.Wert)
                s.Append(" Double");
            if (rightShortPressEnabled.Wert)
                s.Append(" Right-Short");
            if (rightLongPressEnabled.Wert)
                s.Append(" Right-Long");
            if (leftShortPressEnabled.Wert)
                s.Append(" Left-Short");
            if (leftLongPressEnabled.Wert)
                s.Append(" Left-Long");

            return s.ToString();
        }

        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            // A null item, or one whose XmlName fails the filter, never reaches the base Add.
            if (item != null)
            {
                if (connectXmlNameFilter.Filter(item.XmlName))
                    return base.Add(item, messageFilter, changeMessageFilter);
            }
            return -1;
        }

        /// <summary>
        /// The InputChannel is looked up under the connected device by XmlName. For example, a
        /// configurationFeature of 0x19 sets bits 0, 3 and 4, which marks short, long and
        /// right-long presses as supported and all others as unsupported.
        /// </summary>
        public override void UpdateToRealDevice()
        {
            DeviceTitel connectDevice = ConnectDeviceTitel;
            if (connectDevice != null)
            {
                InputChannel inputChannel = connectDevice.UserGetElementByXmlName("InputChannel") as InputChannel;
                if (inputChannel != null && inputChannel.configurationFeature.Valid)
                {
                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 0))
                        shortPressSupported.ValidWert = true;
                    else
                        shortPressSupported.ValidWert = false;

                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 1))
                        rightShortPressSupported.ValidWert = true;
                    else
                        rightShortPressSupported.ValidWert = false;

                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 2))
                        leftShortPressSupported.ValidWert = true;
                    else
                        leftShortPressSupported.ValidWert = false;

                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 3))
                        longPressSupported.ValidWert = true;
                    else
                        longPressSupported.ValidWert = false;

                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 4))
                        rightLongPressSupported.ValidWert = true;
                    else
                        rightLongPressSupported.ValidWert = false;

                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 5))
                        leftLongPressSupported.ValidWert = true;
                    else
                        leftLongPressSupported.ValidWert = false;

                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 6))
                        doublePressSupported.ValidWert = true;
                    else
                        doublePressSupported.ValidWert = false;
                }
                else
                {
                    // Without a usable channel or device, only the short, long and double
                    // supported flags are cleared. The four left and right supported flags keep
                    // whatever value they had.
                    shortPressSupported.ValidWert = false;

                    longPressSupported.ValidWert = false;

                    doublePressSupported.ValidWert = false;

                  }
            }
            else
            {
                shortPressSupported.ValidWert = false;

                longPressSupported.ValidWert = false;

                doublePressSupported.ValidWert = false;

             }
        }

        /// <summary>
        /// A deactivated encoder reports success without building anything. A failing base step or
        /// a missing channel config returns false, and configurationId is then left untouched.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            if (!activated.Wert)
                return true;

            if (!base.GenerateAddEventList(bralatixData, error, ref parFlagEvent))
                return false;

            DaliInputDevice.InputDeviceChannelConfig inputDeviceChannelConfig = this.GetInputDeviceChannelConfig(bralatixData, error);
            if (inputDeviceChannelConfig == null)
                return false;

            // Only the enabled flags feed the mask, not the supported ones. For example, short and
            // left-long enabled give 0x01 | 0x20 = 0x21. The largest possible value is 0x7F.
            UInt16 configurationId = 0;

            if(shortPressEnabled.Wert)
                configurationId |= 0x01;
            if (rightShortPressEnabled.Wert)
                configurationId |= 0x02;
            if (leftShortPressEnabled.Wert)
                configurationId |= 0x04;
            if (longPressEnabled.Wert)
                configurationId |= 0x08;
            if (rightLongPressEnabled.Wert)
                configurationId |= 0x10;
            if (leftLongPressEnabled.Wert)
                configurationId |= 0x20;
            if (doublePressEnabled.Wert)
                configurationId |= 0x40;

            inputDeviceChannelConfig.configurationId.ValidWert = configurationId;

            return true;
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            // New links to this element use a positive change-message filter by default.
            return TypeMessageFilter.ChangeMessageFilterPositiv;
        }
        
        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            // The default change-message filter watches the "toString" and "titel" items.
            return new StringContainer() {"toString", "titel"};
        }


        /// <summary>
        /// Without a connected device nothing is copied and null is returned. Otherwise the device
        /// is cloned first, using the template text when titleTemplate exists. The clone is
        /// registered in the target application's DeviceTitelContainer, or in this element's own
        /// application when parSystem is not an AppApplication.
        /// </summary>
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            Element element = null;
            
            DeviceTitel deviceTitel = ConnectDeviceTitel;

            // Move Device found (connect): Move device
            if (deviceTitel != null)
            {
                if (titleTemplate != null)
                    element = deviceTitel.MakeClone(parCopyExtension, parSystem, titleTemplate.Text);
                else
                    element = deviceTitel.MakeClone(parCopyExtension, parSystem);

                AppApplication application = parSystem as AppApplication;
                if (application == null)
                    application = this.Application;

                application.DeviceTitelContainer.Add(element);
            }
            else
            {
                // no targed device found -> exit
                return null;
            }


            // The new encoder starts from constructor defaults. Only guid, activated,
            // titleTemplate and dummyDevice are set from this instance below.
            AppInput_CouplerEncoder appInput = new AppInput_CouplerEncoder();

            #region Art Net Devices ST
            AppApplication theAppApplication = parSystem as AppApplication;

            // The existing guid is reused only when the target is a template-only application, the
            // guid is non-empty and the lookup finds no element with it there. In every other case
            // a fresh guid is generated.
            if
            (
                theAppApplication != null &&
                theAppApplication.onlyTemplate.Wert &&
                guid != null &&
                !String.IsNullOrEmpty(guid.Text) &&
                theAppApplication.GetElementByGuid(guid.Text, 2) == null
            )
            {
                appInput.guid.SetValidString = this.guid;
            }
            else
            {
                Guid guidValue = System.Guid.NewGuid();
                appInput.guid.ValidText = guidValue.ToString();
            }

            appInput.activated.SetValidBool = this.activated;

            // Nur wenn ein template/device/ (ist eine Kopie / Aktualisierung von einem template/) umbenannt wird, bekommt der Titel ein {...} 
            if(IsTemplateProject)
            {
                // In a template project the copy keeps the template text. It is marked as a dummy
                // device when the target application is not template-only, which changes how
                // TitelFull builds its text.
                appInput.titleTemplate.SetValidString = this.titleTemplate;
                if (theAppApplication != null && !theAppApplication.onlyTemplate.Wert)
                    appInput.dummyDevice.ValidWert = true;
            }
            #endregion Art Net Devices ST
            // The cloned device is attached through Add, so the filter above decides whether it is
            // kept as a child.
            appInput.Add(element);
            
            return appInput;
        }
    }
}
