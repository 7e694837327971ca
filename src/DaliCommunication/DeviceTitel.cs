/*
 * Holds the identification of one DALI device or device part: bus port, short address, channel,
 * device type, GTIN, serial numbers and random address. It also holds a class tag saying whether
 * it is a ballast, an input or control coupler, a sub coupler, an input channel, a control
 * instance or another kind. A coupler finds its channels among its users (UserGetElement,
 * GetDeviceTitelUserByDeviceClass). A channel finds its coupler among its elements
 * (GetDeviceTitelByDeviceClass). AppInput, AppOutput and the DeviceTitelContainer are also looked
 * up among the users. Most coupler-level properties scan the child channels, so deviceTitelClass
 * decides which branch runs. Every constructor calls Init, which binds each typed data item to the
 * shared descriptor list that InitClass fills once.
 */
using System;
using System.Linq;
using System.Text;
using Common;
using System.ComponentModel;
using DaliApplication;
using DaliControlDevice;
using DaliControlGear;
using DaliInputDevice;

namespace DaliCommunication
{
    /// <summary>
    /// Nearly every property and method below branches on deviceTitelClass. A class that no branch
    /// names falls through to a neutral result such as false, null, an empty string or the base
    /// implementation.
    /// </summary>
    public class DeviceTitel : ElementDataItems
    {
        // ==========

        // Database
        public string exchangeTitle;
        /// <summary>
        /// When set, ResultTitle takes this device's title in preference to exchangeTitle and to
        /// the own title.
        /// </summary>
        public DeviceTitel exchangeDeviceTitel;
        /// <summary>
        /// Shared by all instances and filled once by InitClass. Init looks descriptors up here by
        /// name, so every name Init asks for must have been added in InitClass.
        /// </summary>
        public static DataItemDiscriptorList dataItemList;

        // xml
        public TypeDeviceTitelClass deviceTitelClass;

        /// <summary>
        /// The constructors store a port only when it is below 255. Port 255 is treated as "no real
        /// port" by IsVirtual and PortAddressString.
        /// </summary>
        public ValidByte port;
        /// <summary>
        /// Values 0 to 63 are individual addresses. PortAddressString shows 255 as broadcast and
        /// CheckUsable accepts it. Any other value makes the device count as virtual.
        /// </summary>
        public ValidByte shortAddress;
        /// <summary>
        /// For a sub coupler it is required by CheckUsable and appended in ToString. For channels
        /// and control instances it is matched together with deviceIndex when a coupler looks up a
        /// child.
        /// </summary>
        public ValidByte channel;
        /// <summary>
        /// Turned into display text by a ballast or input-device helper depending on the class. On
        /// control instances the values 1, 3 and 4 select the coupler category string.
        /// </summary>
        public ValidByte deviceType;
        /// <summary>
        /// Bound to the "serialNumber" descriptor. Together with xGtin it decides device identity
        /// in Compare.
        /// </summary>
        public ValidString xSerialNumber;
        public ValidString dpSerialNumber;
        /// <summary>
        /// Bound to the "gtin" descriptor. It is copied to clones, and ClearDescription keeps it
        /// when clearing for a coupler merge.
        /// </summary>
        public ValidString xGtin;
        /// <summary>
        /// Module index inside a coupler. It is matched together with channel in
        /// GetInputChannelInCoupler and GetControlInstanceInCoupler.
        /// </summary>
        public ValidByte deviceIndex;

        /// <summary>
        /// Only the lower three bytes are shown by DPRandomAddress.
        /// </summary>
        public ValidUInt32 randomAddress;

        // nur im RAM
        public ValidBool existing;
		/// <summary>
		/// When true, the xSerialNumberWithInfo column shows the serial number in parentheses.
		/// </summary>
		public ValidBool serialNumberInvalid;

        /// <summary>
        /// Appended in parentheses to ToString for Scene entries.
        /// </summary>
        public ValidString comment;
        public ValidUInt32 searchState;
        /// <summary>
        /// Adds "renamed" to the status text built in GetDataItemStringObject.
        /// </summary>
        public ValidBool titleChanged;
        public ValidString ipAddress;
        public ValidBool daliData;
        /// <summary>
        /// Init makes it valid and false. Clones of couplers taken from a template-only application
        /// set it to true. IsDummyDevice does not read this field; it reads the dummy flag of the
        /// attached application object.
        /// </summary>
        public ValidBool dummyDevice;
        /// <summary>
        /// Base text for auto-titling coupler clones when the owning application is template-only.
        /// The property grid offers it only in that mode.
        /// </summary>
        public ValidString titleTemplateCoupler;

        #region Property
        // ==========

        // prozessbezogene EInzelknopf- / Sensor-Koppler
        [Browsable(false)]
        public DaliApplication.AppInput AppInput
        {
            get
            {
                // Only input channels and control instances carry an AppInput. The first AppInput
                // among the users wins, and other classes return null without scanning.
                if (deviceTitelClass == TypeDeviceTitelClass.InputChannel || deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                {
                    for (int i = 0; i < UserCount; i++)
                    {
                        DaliApplication.AppInput appInput = UserGetElement(i) as DaliApplication.AppInput;
                        if (appInput != null)
                            return appInput;
                    }
                }
                return null;
            }
        }

        [Browsable(false)]
        public DaliApplication.AppOutput AppOutput
        {
            get
            {
                // Only ballasts are searched. The first AppOutput among the users is returned, or
                // null if there is none.
                if (deviceTitelClass == TypeDeviceTitelClass.ControlGear)
                {
                    for (int i = 0; i < UserCount; i++)
                    {
                        DaliApplication.AppOutput appOutput = UserGetElement(i) as DaliApplication.AppOutput;
                        if (appOutput != null)
                            return appOutput;
                    }
                }
                return null;
            }
        }
        [Browsable(false)]

        public DaliApplication.AppApplication AppApplication
        {
            get
            {
                // Two lookups: the container among this object's users, then the AppApplication
                // among the container's users. A missing link at either step yields null.
                DaliApplication.AppApplication appApplication = null;
                DeviceTitelContainer container = UserGetElementByXmlName("DeviceTitelContainer") as DeviceTitelContainer;
                if (container != null)
                    appApplication = container.UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
                return appApplication;
            }
        }

        /// <summary>
        /// A ballast or channel answers from its own application object. A coupler answers true as
        /// soon as one child channel or control instance is used. A ballast or channel without an
        /// application object skips the coupler branch and ends at false.
        /// </summary>
        public bool IsUsedInAction
        {
            get
            {
                // Application
                if (deviceTitelClass == TypeDeviceTitelClass.ControlGear)
                {
                    DaliApplication.AppOutput appOutput = AppOutput;
                    if (appOutput != null)
                        return appOutput.IsUsed;
                }
                // Application
                if (deviceTitelClass == TypeDeviceTitelClass.InputChannel || deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                {
                    DaliApplication.AppInput appInput = AppInput;
                    if (appInput != null)
                        return appInput.IsUsed;
                }
                if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                {
                    // The recursion goes one level deep: each child is an input channel or control
                    // instance, which answers from its own AppInput.
                    for (int i = 0; i < UserCount; i++)
                    {
                        DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel != null)
                        {
                            if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel || deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                            {
                                if (deviceTitel.IsUsedInAction)
                                    return true;   // einer reicht
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Same structure as IsUsedInAction, except that inputs read the activated data item
        /// directly rather than through a property.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                // Ausgang
                if (deviceTitelClass == TypeDeviceTitelClass.ControlGear)
                {
                    DaliApplication.AppOutput appOutput = AppOutput;
                    if (appOutput != null)
                        return appOutput.IsActivated;
                }
                // Eingang
                if (deviceTitelClass == TypeDeviceTitelClass.InputChannel || deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                {
                    DaliApplication.AppInput appInput = AppInput;
                    if (appInput != null)
                        return appInput.activated.Wert;
                }
                if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                {
                    for (int i = 0; i < UserCount; i++)
                    {
                        DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel != null)
                        {
                            if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel || deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                            {
                                if (deviceTitel.IsActivated)
                                    return true;   // einer reicht
                            }
                        }
                    }
                }
                return false;
            }
        }

        public bool IsCouplerVirtual
        {
            get
            {
                // Coupler ist virtuell, wenn alle Kanäle virtuell sind
                if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
                {
                    // Example: a coupler whose first channel is virtual and whose second has no
                    // AppInput sets dat to false on the second channel and returns false. With no
                    // channels at all the loop ends at once and returns the initial false. Only
                    // when every channel's AppInput reports virtual does the method return true.
                    int i = 0;
                    bool dat = false;
                    for (; ;)
                    {
                        // The index counts only the input channels among the users. A null result
                        // means the list is exhausted.
                        DeviceTitel deviceTitel = DeviceTitel.GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, this, i);
                        if (deviceTitel == null)
                            return dat;
                        DaliApplication.AppInput appInput = deviceTitel.AppInput;
                        if (appInput != null)
                            dat = appInput.IsVirtual;
                        else
                            dat = false;
                        if (!dat)
                            return dat; // einer reicht
                        i++;
                    }
                }
                return false;
            }
        }

        public bool IsDummyDevice
        {
            get
            {
                // Ausgang
                if (deviceTitelClass == TypeDeviceTitelClass.ControlGear)
                {
                    // Only an AppOutput of the AppOutput_BLGear type carries the dummy flag. Any
                    // other output type counts as not dummy.
                    AppOutput_BLGear appOutput = AppOutput as AppOutput_BLGear;
                    return (appOutput != null && appOutput.dummyDevice.Wert);
                }

                // Eingang
                else if (deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                {
                    DaliApplication.AppInput appInput = AppInput;
                    // AppInput.dummyDevice is null-checked because an AppInput may not have that
                    // data item.
                    return (appInput != null && appInput.dummyDevice != null && appInput.dummyDevice.Wert);
                }

                else if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
                {
                    // An input coupler is dummy as soon as one of its input channels is. Control
                    // couplers and control instances reach none of the branches and return false.
                    for (int i = 0; i < UserCount; i++)
                    {
                        DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel != null)
                        {
                            if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                            {
                                if (deviceTitel.IsDummyDevice)
                                    return true;   // einer reicht
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The index counts only the input channels among the user elements. A matching channel
        /// without an AppInput gives null.
        /// </summary>
        public DaliApplication.AppInput GetDeviceTitelCouplerInput(int index)
        {
            // j counts every input channel, including those without an AppInput, while i walks
            // over all DeviceTitel users. With channels [A without AppInput, B], index 1 returns
            // B's AppInput and index 0 returns null.
            int i = 0;
            int j = 0;
            if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.InputSubCoupler)
            {
                for (; ; )
                {
                    DeviceTitel deviceTitel = UserGetElementByXmlName("DeviceTitel", i) as DeviceTitel;
                    if (deviceTitel == null)
                        break;
                    if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                    {
                        DaliApplication.AppInput appInput = deviceTitel.AppInput;
                        if (appInput != null)
                        {
                            if (j == index)
                                return appInput;
                        }
                        j++;
                    }
                    i++;
                }
            }
            return null;
        }

        /// <summary>
        /// Matching is by reference. A channel compares its own AppInput. A coupler or sub coupler
        /// compares the AppInput of each input-channel user. A null argument returns false.
        /// </summary>
        public bool CouplerContainsInput(DaliApplication.AppInput appInput)
        {
            if (appInput != null)
            {
                if (deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                {
                    if (AppInput == appInput)
                        return true;
                }
                else if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.InputSubCoupler)
                {
                    int i = 0;
                    for (; ; )
                    {
                        DeviceTitel deviceTitel = UserGetElementByXmlName("DeviceTitel", i) as DeviceTitel;
                        if (deviceTitel == null)
                            break;
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                        {
                            if (deviceTitel.AppInput == appInput)
                                return true;
                        }
                        i++;
                    }
                }
            }
            return false;
        }

        public string ExchangeTitle
        {
            get
            {
                return exchangeTitle;
            }
            set
            {
                DaliApplication.AppApplication appApplication = AppApplication;
            }
        }

        public DeviceTitel ExchangeDeviceTitel
        {
            get
            {
                return exchangeDeviceTitel;
            }
            set
            {
                exchangeDeviceTitel = value;
            }
        }

        /// <summary>
        /// Precedence: the exchange device's title, then exchangeTitle, then the own title. If
        /// exchangeDeviceTitel is set, a non-null exchangeTitle is ignored.
        /// </summary>
        public string ResultTitle
        {
            get
            {
                if (exchangeDeviceTitel != null)
                    return exchangeDeviceTitel.Titel.Text;
                else if (exchangeTitle != null)
                    return exchangeTitle;
                else
                    return Titel.Text;
            }
        }
        /// <summary>
        /// Returns a new container that is never null. It stays empty for non-couplers and for
        /// couplers whose channels have no AppInput. Otherwise it holds the regions of every child
        /// channel or control instance that has an AppInput, added in user order.
        /// </summary>
        public StringContainer GetConnectedRegions(bool onlyIfVisible)
        {
            StringContainer retText = new StringContainer();
            if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
            {
                for (int i = 0; i < UserCount; i++)
                {
                    DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel || deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                        {
                            DaliApplication.AppInput appInput = deviceTitel.AppInput;
                            if (appInput != null)
                            {
                                StringContainer t = appInput.GetConnectedRegions(onlyIfVisible);
                                retText.Add(t);
                            }
                        }
                    }
                }
            }
            return retText;
        }

        /// <summary>
        /// For a device that is not a coupler, this yields the text of an empty container.
        /// </summary>
        public string GetConnectedRegionsString(bool onlyIfVisible)
        {
            StringContainer t = GetConnectedRegions(onlyIfVisible);
            if (t != null)
                return t.ToString();
            return string.Empty;
        }

        [Browsable(false)]
        public DeviceTitelContainer DeviceTitelContainer
        {
            get
            {
                // The container is found among the users, like the application objects.
                return UserGetElementByXmlName("DeviceTitelContainer") as DeviceTitelContainer;
            }
        }

        public override ValidString Titel
        {
            get
            {
                // Returns the stored title without parent prefixes. TitelFull builds the qualified
                // form.
                return titel;
            }
        }

        [Browsable(false)]
        public override ValidString TitelFull
        {
            get
            {
                // Example: channel "Ch1" under coupler "K1" gives "K1.Ch1", and with sub coupler
                // "S" it gives "K1.S.Ch1". A channel that has a sub coupler but no coupler keeps
                // its plain title. PropInputCoupler also accepts a control coupler as the parent.
                if (deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                {
                    DeviceTitel parent1 = PropInputCoupler;
                    DeviceTitel parent2 = PropInputSubCoupler;
                    if (parent2 == null && parent1 != null)
                    {
                        ValidString retString = new ValidString();
                        retString.ValidText = parent1.Titel.Text + "." + titel.Text;
                        return retString;
                    }
                    else
                    {
                        if (parent2 != null && parent1 != null)
                        {
                            ValidString retString = new ValidString();
                            retString.ValidText = parent1.Titel.Text + "."+parent2.Titel.Text + "." + titel.Text;
                            return retString;
                        }
                    }
                }
                // A new ValidString is built on every call, so changing the returned object does
                // not change the stored title.
                if (deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                {
                    DeviceTitel parent1 = PropControlCoupler;
                    if (parent1 != null)
                    {
                        ValidString retString = new ValidString();
                        retString.ValidText = parent1.Titel.Text + "." + titel.Text;
                        return retString;
                    }
                }
                return titel;
            }
        }

        public override string TitelBase
        {
            get
            {
                // Only ballasts, input channels and the two remote kinds get a specific base text.
                // All other classes get the "unknown" resource string.
                switch (deviceTitelClass)
                {
                    case TypeDeviceTitelClass.ControlGear: return Resource.GetString("IDS_Ballast");
                    case TypeDeviceTitelClass.InputChannel: return Resource.GetString("IDS_Coupler");
                    case TypeDeviceTitelClass.InputRemote: return "InputRemote";
                    case TypeDeviceTitelClass.OutputRemote: return "OutputRemote";
                    default: return Resource.GetString("IDS_Unknown");
                }
            }
        }

        [Browsable(false)]
        public string PortAddressString
        {
            get
            {
                // Example: port p, short address 5 and option "startWithOne" give
                // PortToString(p)+"6", and without the option PortToString(p)+"5". Broadcast 255
                // gives the port text plus "-Broadcast". An invalid port, port 255 or short
                // addresses 64 to 254 give "virtual".
                if (port.Valid && shortAddress.Valid && port.Wert<255)
                {
                    if (shortAddress.Wert < 64)
                    {
                        string channelString = string.Empty;
                        // The " - channel" suffix is added only for input channels that have a sub
                        // coupler among their elements.
                        if (deviceTitelClass == TypeDeviceTitelClass.InputChannel &&
                            GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputSubCoupler, this, 0)!=null)
                            channelString = " - "+channel.Wert.ToString();

                        if (Options.GetOptionBool("startWithOne"))
                            return DaliHelper.PortToString(port.Wert) + 
                                (shortAddress.Wert+1).ToString() + channelString;
                        return DaliHelper.PortToString(port.Wert) +
                            shortAddress.Wert.ToString() + channelString;
                    }
                    else if (shortAddress.Wert == 255)
                        return DaliHelper.PortToString(port.Wert) + "-Broadcast";
                    return "virtual";
                }
                return "virtual";
            }
        }

        [Browsable(false)]
        public bool IsVirtual
        {
            get
            {
                // Broadcast address 255 counts as virtual here, although PortAddressString shows
                // it as a port broadcast.
                if (port.Valid && shortAddress.Valid && 
                    port.Wert < 255 && shortAddress.Wert < 64)
                    return false;
                else
                    return true;
            }
        }

        public string DPRandomAddress
        {
            get
            {
                // Example: wert 0x00123456 gives "18-52-86". The top byte is ignored, and an
                // invalid value gives an empty string.
                if (randomAddress.Valid)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append(((randomAddress.wert & 0x00FF0000) >> 16).ToString());
                    stringBuilder.Append("-");
                    stringBuilder.Append(((randomAddress.wert & 0x0000FF00) >> 8).ToString());
                    stringBuilder.Append("-");
                    stringBuilder.Append((randomAddress.wert & 0x000000FF).ToString());
                    return stringBuilder.ToString();
                }
                return string.Empty;
            }
        }

        public ValidBool Existing
        {
            get
            {
                // Coupler, dann prüfe alle Kanäle
                if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                {
                    ValidBool retValue = new ValidBool();
                    retValue.ValidWert = false;
                    for (int i = UserCount - 1; i >= 0; i--)
                    {
                        DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                        if (deviceTitel != null && deviceTitel.existing.Wert)
                        {
                            retValue.ValidWert = true;
                            break;
                        }
                    }
                    return retValue;
                }
                // For every other class the live field object is returned, so callers share it.
                return existing;
            }
        }

        #endregion
        
        #region Init		
        // ==========

        // initklasse
        public static void InitClass()
        {
            // The list is built only while it is still null. Descriptors such as gtinInfo,
            // xSerialNumberWithInfo, firmwareVersion, version, currentConsumption, instance and
            // useInRegion have no field in Init; their text is produced in
            // GetDataItemStringObject.
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                DataItemDiscriptor discriptor = null;
                dataItemList.list.Add(new DataItemDiscriptor("guid", 100));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("deviceTitelClass", 120));
                dataItemList.list.Add(new DataItemDiscriptor("port", "IDS_Port", "IDS_C_RealDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("shortAddress", "IDS_P_ShortAddress", "IDS_C_RealDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("channel", "IDS_Channel", "IDS_C_RealDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("instance", "IDS_P_Instance", "IDS_C_RealDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("randomAddress", 70));
                dataItemList.list.Add(new DataItemDiscriptor("deviceType", "IDS_DeviceType", "IDS_C_RealDevice", true));

                // Boolean items get a dedicated bool editor so the property grid edits them as
                // flags.
                discriptor = new DataItemDiscriptor("existing", "IDS_P_Existing", "IDS_C_Default", true);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);

                discriptor = new DataItemDiscriptor("serialNumberInvalid", "SerialNumberInvalid", "IDS_C_Default", true);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.list.Add(discriptor);

                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", 150));
                dataItemList.list.Add(new DataItemDiscriptor("serialNumber", "IDS_SerialNumber", "IDS_C_RealDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("DPSerialNumber", 120));
                dataItemList.AddItem(new DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_RealDevice", true));
                dataItemList.AddItem(new DataItemDiscriptor("gtinInfo", "IDS_P_GtinInfo", "IDS_C_RealDevice", true));
                dataItemList.AddItem(new DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", "IDS_C_RealDevice", true));
                dataItemList.AddItem(new DataItemDiscriptor("xSerialNumberWithInfo", "IDS_P_SerialNumber", "IDS_C_RealDevice", true));
                dataItemList.AddItem(new DataItemDiscriptor("firmwareVersion", "IDS_P_FirmwareVersion", "IDS_C_RealDevice", true));
                dataItemList.AddItem(new DataItemDiscriptor("version", "IDS_P_DaliVersion", "IDS_C_RealDevice", true));
                dataItemList.AddItem(new DataItemDiscriptor("inputVersion", "IDS_P_InputDeviceDaliVersion", "IDS_C_RealDevice", true));
                dataItemList.AddItem(new DataItemDiscriptor("currentConsumption", "IDS_P_CurrentConsumption", "IDS_C_RealDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("deviceIndex", "IDS_DeviceIndex", "IDS_C_RealDevice", true));
                dataItemList.list.Add(new DataItemDiscriptor("comment", "IDS_Comment", 250));
                dataItemList.list.Add(new DataItemDiscriptor("searchState", 70));
                dataItemList.list.Add(new DataItemDiscriptor("titleChanged", 70));

                dataItemList.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UseInRegion", "IDS_Usage", true));

                dataItemList.AddItem(new DataItemDiscriptor("daliData", "IDS_P_DaliData", "IDS_C_Default", false));
                dataItemList.list.Add(new DataItemDiscriptor("dummyDevice", 20));
                // This descriptor is added to the grid only in template-only mode, as decided in
                // FillDataItemDiscriptorList.
                discriptor = new DataItemDiscriptor("titleTemplateCoupler", "IDS_P_TitleTemplateCoupler", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.list.Add(discriptor);
                dataItemList.list.Add(new DataItemDiscriptor("ipAddress", 150));
            }
        }

        public void Init(bool makeGuid)
        {
            xmlName = "DeviceTitel";
            name = "DeviceTitel";
            propertyGridColorStyleId = 1;

            // The descriptor list must exist before any item is bound. Each item is created with
            // its descriptor and this object as owner, then registered in dataItems so the base
            // class can read, write and display it.
            if (dataItemList == null)
                InitClass();

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            port = new ValidByte(dataItemList.GetDataItemByName("port"), this);
            dataItems.Add(port);
            shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this);
            dataItems.Add(shortAddress);
			channel = new ValidByte(dataItemList.GetDataItemByName("channel"), this);
            dataItems.Add(channel);
			deviceType = new ValidByte(dataItemList.GetDataItemByName("deviceType"), this);
			dataItems.Add(deviceType);
			existing = new ValidBool(dataItemList.GetDataItemByName("existing"), this);
			dataItems.Add(existing);
			serialNumberInvalid = new ValidBool(dataItemList.GetDataItemByName("serialNumberInvalid"), this);
			dataItems.Add(serialNumberInvalid);
			// titel and guid are inherited fields, created here like the others.
			titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
			dataItems.Add(titel);
			xSerialNumber = new ValidString(dataItemList.GetDataItemByName("serialNumber"), this);
			dataItems.Add(xSerialNumber);
			dpSerialNumber = new ValidString(dataItemList.GetDataItemByName("DPSerialNumber"), this);
			dataItems.Add(dpSerialNumber);
			xGtin = new ValidString(dataItemList.GetDataItemByName("gtin"), this);
			dataItems.Add(xGtin);
			deviceIndex = new ValidByte(dataItemList.GetDataItemByName("deviceIndex"), this);
			dataItems.Add(deviceIndex);
			randomAddress = new ValidUInt32(dataItemList.GetDataItemByName("randomAddress"), this);
			dataItems.Add(randomAddress);
			comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
			dataItems.Add(comment);
			searchState = new ValidUInt32(dataItemList.GetDataItemByName("searchState"), this);
			dataItems.Add(searchState);
			titleChanged = new ValidBool(dataItemList.GetDataItemByName("titleChanged"), this);
			dataItems.Add(titleChanged);
            ipAddress = new ValidString(dataItemList.GetDataItemByName("ipAddress"), this);
            dataItems.Add(ipAddress);
            daliData = new ValidBool(dataItemList.GetDataItemByName("daliData"), this);
			dataItems.Add(daliData);
            dummyDevice = new ValidBool(dataItemList.GetDataItemByName("dummyDevice"), this);
			// Unlike the other items, which start unset, the dummy flag starts valid and false.
			dummyDevice.ValidWert = false;
			dataItems.Add(dummyDevice);
            titleTemplateCoupler = new ValidString(dataItemList.GetDataItemByName("titleTemplateCoupler"), this);
			dataItems.Add(titleTemplateCoupler);

			// The parameterless constructor passes false and so leaves guid unset. The typed
			// constructors and MakeClone assign a fresh Guid.
			if (makeGuid)
                guid.ValidText = Guid.NewGuid().ToString();
		}

        public DeviceTitel()
        {
            // The class stays at the enum default until ReadAttributeXml or the caller sets it.
            Init(false);
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass, string xGtin)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
            this.xGtin.ValidText = xGtin;
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass, string xGtin,
            byte deviceIndex, byte channel, byte deviceType)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
            this.xGtin.ValidText = xGtin;
            this.deviceIndex.ValidWert = deviceIndex;
            this.channel.ValidWert = channel;
            this.deviceType.ValidWert = deviceType;
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass,
            byte port, byte shortAddress)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
            // Port 255 is left invalid. The short address is stored here without a range check, so
            // 64 to 254 are accepted too.
            if (port < 255)
                this.port.ValidWert = port;
            this.shortAddress.ValidWert = shortAddress;
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass,
            byte port, byte shortAddress, string titel)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
            if (port < 255)
                this.port.ValidWert = port;
            // This overload accepts individual addresses and broadcast 255. An empty or null title
            // leaves titel unset.
            if (shortAddress<64 || shortAddress == 255)
                this.shortAddress.ValidWert = shortAddress;
            if (titel != null && titel.Length > 0)
                this.titel.ValidText = titel;
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass,
            byte port, byte shortAddress, byte channel, byte deviceType)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
            if (port < 255)
                this.port.ValidWert = port;
            // The overloads that take a channel accept only individual addresses below 64. A
            // channel of 255 is left invalid.
            if (shortAddress < 64)
                this.shortAddress.ValidWert = shortAddress;
            if (channel < 255)
                this.channel.ValidWert = channel;
            this.deviceType.ValidWert = deviceType;
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass,
            byte port, byte shortAddress, byte channel, string titel)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
            if (port < 255)
                this.port.ValidWert = port;
            if (shortAddress < 64)
                this.shortAddress.ValidWert = shortAddress;
            if (channel < 255)
                this.channel.ValidWert = channel;
            if (titel != null && titel.Length > 0)
                this.titel.ValidText = titel;
        }

        public DeviceTitel(TypeDeviceTitelClass typeDeviceTitelClass,
            byte port, byte shortAddress, byte channel, byte deviceType, string titel)
        {
            Init(true);

            deviceTitelClass = typeDeviceTitelClass;
            if (port < 255)
                this.port.ValidWert = port;
            if (shortAddress < 64)
                this.shortAddress.ValidWert = shortAddress;
            if (channel < 255)
                this.channel.ValidWert = channel;
            this.deviceType.ValidWert = deviceType;
            if (titel != null && titel.Length > 0)
                this.titel.ValidText = titel;
        }
        #endregion

		public override void SendMessage(ChangeMessage message)
		{
			// The base handles the message first. The forwarding below reacts only to value
			// changes that this object raised itself.
			base.SendMessage(message);
            if (deviceTitelClass == TypeDeviceTitelClass.InputChannel && message.source == this && message.type == TypeMessage.ChangeValue)
			{
				// A channel's existing change, or an unnamed change, is passed to its coupler as
				// "existing". The coupler's aggregated Existing can then refresh.
				if (message.name == "existing" || message.name == null)
				{
					DeviceTitel coupler = PropInputCoupler;
					if (coupler != null)
						coupler.SendChangeMessage("existing");
				}
			}
			if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler && message.source == this && message.type == TypeMessage.ChangeValue)
			{
				// A coupler title change is reported to the first input channel's AppInput as
				// "titleCoupler". Later channels are not notified here.
				if (message.name == "titel")
				{
					DeviceTitel deviceTitel = GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, this, 0);
					if (deviceTitel != null)
					{
                        DaliApplication.AppInput appInput = deviceTitel.AppInput;
						if (appInput != null)
                            appInput.SendChangeMessage("titleCoupler");
					}
				}
			}
		}

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
		{
			// At depth 0, or beyond deepMax, nothing is added here, but the base is still called.
			// The default view adds the title and, for couplers, the identity and version items.
			// The full view adds the whole descriptor list.
			if (deep <= deepMax)
			{
				if (deep > 0)
				{
					if (onlyDefault)
					{
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                        if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                        {
                            DeviceTitelContainer container = DeviceTitelContainer;
                            if (container != null)
                            {
                                DaliApplication.AppApplication appApplication = container.UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
                                // The template field is offered only when the owning application
                                // is in template-only mode.
                                if (appApplication != null && appApplication.onlyTemplate.Wert)
                                    list.AddItem(dataItemList.GetDataItemByName("titleTemplateCoupler"));
                            }
                            list.AddItem(dataItemList.GetDataItemByName("gtin"));
                            list.AddItem(dataItemList.GetDataItemByName("gtinInfo"));
                            list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
                            list.AddItem(dataItemList.GetDataItemByName("firmwareVersion"));
                            // Control couplers show the DALI version, while input couplers show
                            // the input-device version and current consumption instead.
                            if (deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                                list.AddItem(dataItemList.GetDataItemByName("version"));
                            else
                            {
                                list.AddItem(dataItemList.GetDataItemByName("inputVersion"));
                                list.AddItem(dataItemList.GetDataItemByName("currentConsumption"));
                            }
                            list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                        }
					}
					else
					{
						list.AddList(dataItemList);
					}
				}
			}
			base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
		{
            string info = string.Empty;
            // Most cases return at once. Only "LocalisationState" breaks out of the switch and
            // falls into the status-text code after it.
            switch (discriptor.Name)
            {
                case "deviceTitelClass":
                    switch (deviceTitelClass)
                    {
                        case TypeDeviceTitelClass.ControlGear: return new StringObject("Ballast");
                        case TypeDeviceTitelClass.InputCoupler: return new StringObject("Coupler");
                        case TypeDeviceTitelClass.InputSubCoupler: return new StringObject("SubCoupler");
                        case TypeDeviceTitelClass.InputChannel: return new StringObject("InputChannel");
                        case TypeDeviceTitelClass.InputRemote: return new StringObject("InputRemote");
                        case TypeDeviceTitelClass.OutputRemote: return new StringObject("OutputRemote");
                        case TypeDeviceTitelClass.TouchPannel: return new StringObject("TouchPannel");
                        case TypeDeviceTitelClass.DaliUnit: return new StringObject("DaliUnit");
                        case TypeDeviceTitelClass.DaliUnitRemote: return new StringObject("Remote");
                        case TypeDeviceTitelClass.MediaDevice: return new StringObject("MediaDevice");
                        case TypeDeviceTitelClass.Scene: return new StringObject("Szene");
                        case TypeDeviceTitelClass.ControlCoupler: return new StringObject("ControlCoupler");
                        case TypeDeviceTitelClass.ControlInstance: return new StringObject("ControlInstance");
                        default: return new StringObject("Unknown");
                    }
                case "port":
                    // Couplers show the port of their first channel or control instance. If there
                    // is none, they return an empty, invalid text.
                    if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
                    {
                        DeviceTitel deviceTitelChannel = GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, this, 0);
                        if (deviceTitelChannel != null)
                            return deviceTitelChannel.GetDataItemStringObject(discriptor);
                        return new StringObject(string.Empty, false);
                    }
                    if (deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                    {
                        DeviceTitel deviceTitelChannel = GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.ControlInstance, this, 0);
                        if (deviceTitelChannel != null)
                            return deviceTitelChannel.GetDataItemStringObject(discriptor);
                        return new StringObject(string.Empty, false);
                    }
                    if (port.Valid)
                        return new StringObject(DaliHelper.PortToString(port.Wert), true);
                    return new StringObject(string.Empty, false);
                case "shortAddress":
                    if (shortAddress.Valid)
                    {
                        // The "startWithOne" option shifts only the displayed number. Stored
                        // address 0 shows as "1". An invalid address returns null.
                        if (Options.GetOptionBool("startWithOne"))
                        {
                            return new StringObject((shortAddress.Wert+1).ToString());
                        }
                        else
                        {
                            return new StringObject(shortAddress.Wert.ToString());
                        }
                    }
                    return null;
                case "instance":
                    // Shows the channel item under the "instance" name.
                    return GetDataItemStringObject("channel");
                case "deviceType":
                    if (deviceType.Valid)
                    {
                        switch (deviceTitelClass)
                        {
                            case TypeDeviceTitelClass.ControlGear:
                                return new StringObject(ControlGearHelper.GetDeviceTypeText(deviceType));
                            case TypeDeviceTitelClass.InputChannel:
                                return new StringObject(InputDeviceHelper.GetPlugPlayTypeText(deviceType));
                            default:
                                return new StringObject("Unknown");
                        }
                    }
                    return null;
                case "existing":
                    // Uses the aggregated Existing, so a coupler shows "Found" when any of its
                    // channels exists.
                    if (Existing.Valid == true && Existing.Wert == true)
                        return new StringObject("Found");
                    return new StringObject("Missing");
                case "randomAddress":
                    return new StringObject(DPRandomAddress);
                case "gtin":
                    return base.GetDataItemStringObject(discriptor);
                case "gtinInfo":
                    // Only input couplers resolve a product name from their GTIN through the
                    // device data provider. Other classes return null.
                    if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
                    {
                        StringObject gtinT = GetDataItemStringObject("gtin");
                        if (gtinT != null)
                        {
                            info = DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("productName", DaliCommunication.DeviceDataProviderItem.DeviceClass.InputDevice, gtinT.Text);
                            return new StringObject(info);
                        }
                    }
                    return null;
                case "currentConsumption":
                    {
                        // The current consumption comes from the memory bank of an InputDevice
                        // user. Null is returned if there is none.
                        InputDevice inputDevice = UserGetElementByXmlName("InputDevice") as InputDevice;
                        if (inputDevice != null)
                        {
                            return inputDevice.memoryBank.GetDataItemStringObject("currentConsumption");
                        }
                    }
                    
                    return null;
                case "firmwareVersion":
                    {
                        // An InputDevice's memory bank is tried first, then a ControlDevice's.
                        // Null is returned if neither is among the users.
                        InputDevice inputDevice = UserGetElementByXmlName("InputDevice") as InputDevice;
                        if (inputDevice != null)
                        {
                            return inputDevice.memoryBank.GetDataItemStringObject("firmwareVersion");
                        }
                        ControlDevice controlDevice = UserGetElementByXmlName("ControlDevice") as ControlDevice;
                        if (controlDevice != null)
                        {
                            return controlDevice.memoryBank.GetDataItemStringObject("firmwareVersion");
                        }
                    }
                    return null;
                // "inputValue" shares the "version" lookup and shows the device's version text.
                case "inputValue":
                case "version":
                    {
                        InputDevice inputDevice = UserGetElementByXmlName("InputDevice") as InputDevice;
                        if (inputDevice != null)
                        {
                            return inputDevice.GetDataItemStringObject("version");
                        }
                        ControlDevice controlDevice = UserGetElementByXmlName("ControlDevice") as ControlDevice;
                        if (controlDevice != null)
                        {
                            return controlDevice.GetDataItemStringObject("version");
                        }
                    }
                    return null;
                case "LocalisationState":
                    break;
 				case "xSerialNumberWithInfo":
					// A serial number flagged invalid is shown in parentheses but keeps the
					// serial's own validity. Otherwise the serial's normal text is returned.
					if (serialNumberInvalid.Wert)
						return new StringObject("("+xSerialNumber.Text+")", xSerialNumber.Valid);
					else
						return xSerialNumber.ToStringObject();
				case "useInRegion":
					return new StringObject(GetConnectedRegionsString(false));
				default:
					return base.GetDataItemStringObject(discriptor);
            }
            // Builds a comma-separated status text. For example, a used and renamed coupler that
            // the merge check accepts gives "used, renamed, coupler merge". Null is returned when
            // no part applies.
            if (IsUsedInAction)
                info = "used";
            if (titleChanged.Wert)
            {
                if (!string.IsNullOrEmpty(info))
                    info += ", ";
                info += "renamed";
            }
            DeviceTitelContainer container = DeviceTitelContainer;
            if (container != null && deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
            {
                // When the container supplies a merge-check delegate, it is asked first for the
                // coupler itself and then for each input channel. The scan stops at the first
                // matching channel, so "single merge" appears at most once.
                DeviceTitelContainer.UsedForMergingAsUnusedDeviceEventHandler dlg = container.DelegateUsedForMergingAsUnusedDevice;
                if (dlg != null)
                {
                    if (dlg(this))
                    {
                        if (!string.IsNullOrEmpty(info))
                            info += ", ";
                        info += "coupler merge";
                    }
                    int i = 0;
                    for (; ; )
                    {
                        DeviceTitel deviceTitel = GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass.InputChannel, this, i);
                        if (deviceTitel == null)
                            break;
                        if (dlg(deviceTitel))
                        {
                            if (!string.IsNullOrEmpty(info))
                                info += ", ";
                            info += "single merge";
                            break;
                        }
                        i++;
                    }
                }
            }
            if (!string.IsNullOrEmpty(info))
                return new StringObject(info);
            return null;
		}

		public override string ToString()
		{
			StringBuilder txt = new StringBuilder();
			// Scene entries get no prefix. Classes not listed get "Unknown: ".
			switch (deviceTitelClass)
			{
				case TypeDeviceTitelClass.ControlGear:
					txt.Append("EVG: ");
					break;
				case TypeDeviceTitelClass.InputCoupler:
					txt.Append("Coupler: ");
					break;
                case TypeDeviceTitelClass.InputSubCoupler:
                    txt.Append("SubCoupler: ");
                    break;
                case TypeDeviceTitelClass.InputChannel:
					txt.Append("InputChannel: ");
					break;
				case TypeDeviceTitelClass.InputRemote:
					txt.Append("InputRemote: ");
					break;
				case TypeDeviceTitelClass.OutputRemote:
					txt.Append("OutputRemote: ");
					break;
				case TypeDeviceTitelClass.TouchPannel:
					txt.Append("TouchPannel: ");
					break;
				case TypeDeviceTitelClass.DaliUnit:
					txt.Append("DaliUnit: ");
					break;
				case TypeDeviceTitelClass.DaliUnitRemote:
					txt.Append("DaliUnitRemote: ");
					break;
				case TypeDeviceTitelClass.MediaDevice:
					txt.Append("MediaDevice: ");
					break;
				case TypeDeviceTitelClass.ControlCoupler:
					txt.Append("Control Coupler: ");
					break;
				case TypeDeviceTitelClass.ControlInstance:
					txt.Append("Control Instance: ");
					break;
				case TypeDeviceTitelClass.Scene:
					break;
				default:
					txt.Append("Unknown: ");
					break;
			}
			txt.Append(titel.Text);
			// The address is appended only when CheckUsable passes. Unlike the grid column, the
			// short address is printed raw without the "startWithOne" shift. The "-channel" suffix
			// is added only for sub couplers.
			if (CheckUsable())
			{
				txt.Append(", ");
				txt.Append(DaliHelper.PortToString(port.Wert));
				txt.Append(shortAddress.Wert.ToString());
                if (deviceTitelClass == TypeDeviceTitelClass.InputSubCoupler)
                {
                    txt.Append("-");
                    txt.Append(channel.Wert.ToString());
                }
            }
            if (deviceTitelClass == TypeDeviceTitelClass.Scene && comment.Valid && comment.Text.Length > 0)
            {
                txt.Append(" (");
                txt.Append(comment.Text);
                txt.Append(")");
            }

			return txt.ToString();
		}

        public override string GetTextInfo(string formatText)
        {
            // A null format goes straight to the base. For "PropertyControl", classes other than
            // input coupler and touch panel get an empty string.
            if (formatText != null)
            {
                StringBuilder t;
                switch (formatText)
                {
                    case "PropertyControl":
                        t = new StringBuilder();
                        switch (deviceTitelClass)
                        {
                            case TypeDeviceTitelClass.InputCoupler:
                                t.Append(Resource.GetString("IDS_N_InputCoupler"));
                                t.Append(": ");
                                // The short name is looked up in the device data provider by GTIN,
                                // and it is appended only when a GTIN is set.
                                if (xGtin.Valid)
                                {
                                    t.Append(DaliCommunication.DeviceDataProviderCenter.deviceDataProvider.
                                         GetInfoAsString("shortName", DaliCommunication.DeviceDataProviderItem.DeviceClass.InputDevice, xGtin.Text));
                                }
                                break;

                            case TypeDeviceTitelClass.TouchPannel:
                                t.Append(Resource.GetString("IDS_N_Touchpanel"));
                                break;
                        }
                        return t.ToString();
                    case "PropertyExpander":
                        return Common.Resource.GetString("IDS_C_Default");
                }
            }
            return base.GetTextInfo(formatText);
        }
    
        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            // A null title makes the clone start from this device's own title.
            return MakeClone(parCopyExtension, parSystem, null);
        }

        public Element MakeClone(string parCopyExtension, Element parSystem, string parTitle)
        {
            string t = parTitle;
            if (string.IsNullOrEmpty(t))
                t = this.Titel.Text;

            // The clone gets a new guid and copies only the class, device type, GTIN and device
            // index. Address, serial numbers and existence are not copied.
            DeviceTitel cloneDeviceTitel = new DeviceTitel();
            cloneDeviceTitel.guid.ValidText = System.Guid.NewGuid().ToString();
            cloneDeviceTitel.deviceTitelClass = this.deviceTitelClass;
            cloneDeviceTitel.deviceType.SetValidByte = this.deviceType;
            cloneDeviceTitel.xGtin.SetValidString = this.xGtin;
            cloneDeviceTitel.deviceIndex.SetValidByte = this.deviceIndex;

            DeviceTitelContainer container = null;
            // Cloning into another application uses that application's container. Otherwise the
            // source's own container is used.
            DaliApplication.AppApplication appSystem = parSystem as DaliApplication.AppApplication;
            if (appSystem != null)
                container = appSystem.DeviceTitelContainer;
            else
                container = UserGetElementByXmlName("DeviceTitelContainer") as DeviceTitelContainer;

            bool flagOnlyTemplate = false;
            // Template-only mode is decided by the source's application, not by the target's.
            DeviceTitelContainer containerDeviceTitel = this.DeviceTitelContainer;
            if (containerDeviceTitel != null)
            {
                DaliApplication.AppApplication appDeviceTitel = containerDeviceTitel.UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
                if (appDeviceTitel != null && appDeviceTitel.onlyTemplate.Wert)
                    flagOnlyTemplate = true;
            }

            if (this.deviceTitelClass == TypeDeviceTitelClass.InputCoupler || this.deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
            {
                if (flagOnlyTemplate)
                {
                    cloneDeviceTitel.titleTemplateCoupler.SetValidString = titleTemplateCoupler;
                    cloneDeviceTitel.dummyDevice.ValidWert = true;
                }
            }

            // Title choice: with a copy extension, a copy string built from t. Otherwise, for a
            // coupler in template-only mode, an auto title from titleTemplateCoupler. Otherwise an
            // auto title from t. Without a container the clone keeps no title.
            if (container != null)
            {
                if (!string.IsNullOrEmpty(parCopyExtension))
                {
                    container.ChangeTitel(cloneDeviceTitel, StringUtil.MakeCopyString(t, parCopyExtension, true));
                }
                else
                {
                    if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler ||
                        deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
                    {
                        if (flagOnlyTemplate)
                        {
                            container.AutoTitel(cloneDeviceTitel, titleTemplateCoupler.Text, Element.TitleSeperator.Blank, true, container.DlgCompareTitel);
                            return cloneDeviceTitel;
                        }
                    }
                    container.AutoTitel(cloneDeviceTitel, t, Element.TitleSeperator.Blank, true, container.DlgCompareTitel);
                }
            }
            return cloneDeviceTitel;
        }

        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                // Titles are accepted here without checks, because ChangeTitel and the container
                // decide the final text.
                case "titel":
                    return true;
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                case "titel":
                    // The final title is written back into valueString, so the caller sees the
                    // cleaned-up text. If there is no container, ChangeTitel does nothing, yet
                    // true is still returned with the old title.
                    ChangeTitel(valueString);
                    valueString = Titel.Text;
                    return true;
            }
            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
        }
        #region Titelverwaltung
        // ========================================================================================
        // Titelverwaltung - Teil der Datenbank

        // prüft die gleichen Titel in der Titelliste
        bool DlgCheckTitelCompare(Element parContainerElement, Element parCheckElement, string parCheckTitel)
        {
            // Returns true only if both elements are DeviceTitel, the container element has a
            // valid title, the checked title is non-empty, the classes are equal and the titles
            // match case-insensitively. For example, "Lamp" and "LAMP" of the same class match.
            DeviceTitel container = parContainerElement as DeviceTitel;
            DeviceTitel check = parCheckElement as DeviceTitel;

            if (container != null && container.Titel != null && container.Titel.Valid &&
                check != null && parCheckTitel != null && parCheckTitel != string.Empty &&
                container.deviceTitelClass == check.deviceTitelClass &&
                string.Compare(container.Titel.Text, parCheckTitel, true) == 0)
                return true;
            return false;
        }

        public bool ChangeTitel(string newTitel)
        {
            DeviceTitelContainer container = UserGetElementByXmlName("DeviceTitelContainer") as DeviceTitelContainer;
            if (container != null)
            {
                // The title is cleaned up before the container checks it. The container's result
                // is returned, and false is returned when there is no container.
                newTitel = StringUtil.Cleanup(newTitel, false, true, true, false);

                return container.ChangeTitel(this, newTitel);
            }
            return false;
        }

        #endregion
        #region Compare

        public bool Compare(DeviceTitel deviceTitel)
        {
            // Both sides need a valid GTIN and serial number, and both must match
            // case-insensitively. Even then only ballasts count as the same device, so two
            // matching input channels still return false.
            if (!xGtin.Valid || !xSerialNumber.Valid)
                return false;
            else if (!deviceTitel.xGtin.Valid || !deviceTitel.xSerialNumber.Valid)
                return false;
            if (string.Compare(xGtin.Text, deviceTitel.xGtin.Text, true) != 0)
                return false;
            if (string.Compare(xSerialNumber.Text, deviceTitel.xSerialNumber.Text, true) != 0)
                return false;
            switch (deviceTitelClass)
            {
                case TypeDeviceTitelClass.InputCoupler:
                    return false;
                case TypeDeviceTitelClass.InputSubCoupler:
                    return false;
                case TypeDeviceTitelClass.InputChannel:
                    return false;
                case TypeDeviceTitelClass.InputRemote:
                    return false;
                case TypeDeviceTitelClass.TouchPannel:
                    return false;
                case TypeDeviceTitelClass.DaliUnit:
                    return false;
                case TypeDeviceTitelClass.ControlGear:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        public void ClearDescription(bool flagMergeCoupler)
        {
            // Clears the address and serial identity. existing and serialNumberInvalid are set to
            // a valid false rather than cleared.
            port.Clear();
            shortAddress.Clear();
            xSerialNumber.Clear();
            dpSerialNumber.Clear();
            randomAddress.Clear();
            existing.ValidWert = false;
            serialNumberInvalid.ValidWert = false;
            // In a coupler merge the GTIN, channel and device index are kept, so the entry stays
            // tied to its module slot.
            if (!flagMergeCoupler)
            {
                xGtin.Clear();
                channel.Clear();
                deviceIndex.Clear();
            }

            // ToString im Datenformular aktualisieren
            SendChangeMessage("toString");
        }

        public bool CheckTitel()
        {
            // A title counts only when it is valid and non-empty.
            if (titel != null && titel.Valid && titel.Text.Length > 0)
                return true;
            return false;
        }

        public bool CheckUsable()
        {
            // Example: a sub coupler with a valid port, short address 3 and an unset channel is
            // not usable. The same data on a ballast is usable. Broadcast 255 counts as usable,
            // and addresses 64 to 254 do not.
            if (port.Valid && shortAddress.Valid)
            {
                // logische Adresse
                if (shortAddress.Wert < 64 || shortAddress.Wert == 255)
                {
                    if (deviceTitelClass == TypeDeviceTitelClass.InputSubCoupler)
                    {
                        if (channel.Valid)
                            return true;
                    }
                    else
                        return true;
                }
            }
            return false;
        }

        public byte GetDescriptionLevel()
        {
            // Level 4 means GTIN, serial number and an individual address; 3 means GTIN and serial
            // number; 1 means GTIN only, even when an address exists; 2 means an address without
            // GTIN; 0 means no title or nothing else. Broadcast 255 does not count as an address
            // here.
            if (!titel.Valid || titel.Text.Length == 0)
                return 0;
            if (xGtin.Valid)
            {
                if (xSerialNumber.Valid)
                {
                    if (port.Valid && shortAddress.Valid && shortAddress.Wert < 64)
                    {
                        return 4;
                    }
                    return 3;
                }
                return 1;
            }
            if (port.Valid && shortAddress.Valid && shortAddress.Wert < 64)
            {
                return 2;
            }
            return 0;
        }

        public bool CanBeCleanedUp()
        {
            // Only ballasts described by address alone or not at all (level 0 or 2) that have
            // exactly one user qualify.
            byte descriptionLevel = GetDescriptionLevel();
            if (deviceTitelClass == TypeDeviceTitelClass.ControlGear)
            {
                if (descriptionLevel == 0 || descriptionLevel == 2)
                {
                    if (UserCount == 1)
                        return true;
                }
            }
            return false;
        }

        public void SetExisting(bool parValue)
        {
            // Coupler, dann prüfe alle Kanäle
            if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler || deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
            {
                for (int i = UserCount - 1; i >= 0; i--)
                {
                    DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                        deviceTitel.existing.ValidWert = parValue;
                }
            }
            else
                existing.ValidWert = parValue;
        }

        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            // Added elements get the positive filter, so only the names in the list below pass
            // through.
            return TypeMessageFilter.ChangeMessageFilterPositiv;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            // These names are the change messages that pass the positive filter. "titleCoupler" is
            // the one SendMessage emits toward a channel's AppInput.
            StringContainer stringContainer = new StringContainer();
            stringContainer.Add("toString");
            stringContainer.Add("titel");
            stringContainer.Add("titleCoupler");
            stringContainer.Add("port");
            stringContainer.Add("shortAddress");
            return stringContainer;
        }

        // ausschließlich in der Datemdatei
        public override int WriteAttributeXml(XmlWriter writer)
        {
            // The class is stored as its numeric value. One is added to the base's attribute count
            // for this extra attribute.
            byte iText = (byte)deviceTitelClass;
            writer.Xml.WriteAttributeString("deviceTitelClass", iText.ToString());
            return base.WriteAttributeXml(writer) + 1;
        }

        public override void ReadAttributeXml(XmlReader reader)
        {
            if (reader != null)
            {
                byte iDeviceTitelClass = 0;
                // If the attribute is missing, the class keeps its current value. An enum cast
                // accepts any byte, so a number with no named member is stored as is and falls
                // into the default branches, such as "Unknown".
                if (reader.Xml.ReadAttrByteX("deviceTitelClass", ref iDeviceTitelClass))
                {
                    try
                    {
                        deviceTitelClass = (TypeDeviceTitelClass)iDeviceTitelClass;
                    }
                    catch
                    {
                    }
                }
            }
            base.ReadAttributeXml(reader);
        }

        /// <summary>
        /// Searches elements, not users; a channel finds its coupler this way. index counts only
        /// matches. Example: with elements [Channel, Coupler, Channel], asking for the Channel
        /// class with index 1 returns the third. The scan ends at the first position that holds no
        /// DeviceTitel.
        /// </summary>
        public static DeviceTitel GetDeviceTitelByDeviceClass(TypeDeviceTitelClass deviceClass, Element element, int index = 0)
        {
            int i = 0;
            int j = 0;
            if (element == null)
                return null;
            for (; ; )
            {
                DeviceTitel deviceTitel = element.GetElementByXmlName("DeviceTitel", i) as DeviceTitel;
                if (deviceTitel != null)
                {
                    if (deviceTitel.deviceTitelClass == deviceClass)
                    {
                        if (j == index)
                            return deviceTitel;
                        j++;
                    }
                }
                else
                    return null;
                i++;
            }
        }

        /// <summary>
        /// Same counting as GetDeviceTitelByDeviceClass, but over users. A coupler finds its
        /// channels this way.
        /// </summary>
        public static DeviceTitel GetDeviceTitelUserByDeviceClass(TypeDeviceTitelClass deviceClass, Element element, int index)
        {
            int i = 0;
            int j = 0;
            if (element == null)
                return null;
            for (; ; )
            {
                DeviceTitel deviceTitel = element.UserGetElementByXmlName("DeviceTitel", i) as DeviceTitel;
                if (deviceTitel != null)
                {
                    if (deviceTitel.deviceTitelClass == deviceClass)
                    {
                        if (j == index)
                            return deviceTitel;
                        j++;
                    }
                }
                else
                    return null;
                i++;
            }
        }

        public static bool CompareSerialNumber(string parS1, string parS2)
        {
            try
            {
                // An empty or null serial on either side counts as a match.
                if (string.IsNullOrEmpty(parS1) || string.IsNullOrEmpty(parS2))
                    return true;
                // GTIN-001-001-000
                string[] s1 = parS1.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // Only the first dash-separated part is compared, case-insensitively. "ABC-001"
                // and "abc-002" match. A string made only of dashes splits into no parts, and the
                // resulting exception is caught, giving false.
                string[] s2 = parS2.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                // ignore include or exclude address
                if (string.Compare(s1[0], s2[0], true) == 0)
                    return true;
            }
            catch
            {
            }
            return false;
        }

        // Control Devices #############################################

        // Zugriff auf dem Coupler
        public DeviceTitel PropControlCoupler
        {
            get
            {
                // The first control coupler among the elements, or null.
                return GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, this, 0);
            }
        }

        // nichts verwendetes entfernen und dann evtl. ganzen Coupler mit entfernen
        public bool CheckForDestroy_AsControlInstance()
        {
            // Only the first AppInput found is considered. If it is used, nothing is destroyed and
            // false is returned. Otherwise that AppInput and then this DeviceTitel are destroyed.
            // Without an AppInput, this object is destroyed directly.
            for (int i = 0; i < UserCount; i++)
            {
                DaliApplication.AppInput appInput = UserGetElement(i) as DaliApplication.AppInput;
                if (appInput != null)
                {
                    if (appInput.IsUsed)
                        return false;
                    appInput.Destroy();
                    break;
                }
            }
            Destroy();
            return true;
        }

        // prüft das die EVG-Merkmale übereinstimmen
        public void CheckExistingControlInstance()
        {
            // Sets existing to true only when all four identifiers are valid. It never resets the
            // flag to false.
            if (deviceTitelClass == TypeDeviceTitelClass.ControlInstance &&
                xGtin.Valid && xSerialNumber.Valid && deviceType.Valid && deviceIndex.Valid)
                existing.ValidWert = true;
        }

        // sucht die DeviceTitel mit DataType ControlInstance im Coupler und liefert sie zurück
        public DeviceTitel GetControlInstanceInCoupler(byte parModuleIndex, byte parChannel)
        {
            // Returns the first control instance whose deviceIndex and channel are both set and
            // equal to the arguments. Other classes and failed searches return null.
            if (deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
            {
                for (int i = 0; i < UserCount; i++)
                {
                    DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                        {
                            if (deviceTitel.deviceIndex.Valid && deviceTitel.channel.Valid &&
                                deviceTitel.deviceIndex.Wert == parModuleIndex && deviceTitel.channel.Wert == parChannel)
                                return deviceTitel;
                        }
                    }
                }
            }
            return null;
        }

        // liefert die Kategorie des Control-Couplers anhand seiner ControlInstance
        public string  GetControlDeviceCouplerCategory()
        {
            // Scans the control instances in user order. Device type 3 or 4 gives "SensorCoupler"
            // and 1 gives "PushButtonCoupler". Other types are skipped, and null is returned if
            // none matches.
            if (deviceTitelClass == TypeDeviceTitelClass.ControlCoupler)
            {
                for (int i = 0; i < UserCount; i++)
                {
                    DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                        {
                            if (deviceTitel.deviceType.Wert == 3 || deviceTitel.deviceType.Wert == 4)
                            {
                                return "SensorCoupler";
                            }
                            else if (deviceTitel.deviceType.Wert == 1)
                            {
                                return "PushButtonCoupler";
                            }
                        }
                    }
                }
            }
            return null;
        }

        // Zugriff auf dem Coupler
        public DeviceTitel PropInputCoupler
        {
            get
            {
                DeviceTitel deviceTitel = null;
                // Falls back to a control coupler, so TitelFull and the "existing" forwarding also
                // work for channels under a control coupler.
                deviceTitel = GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, this, 0);
                if (deviceTitel == null)
                {
                    deviceTitel = GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, this, 0);
                }
                return deviceTitel;
            }
        }

        // Zugriff auf dem SubCoupler
        public DeviceTitel PropInputSubCoupler
        {
            get
            {
                // The first sub coupler among the elements, or null.
                return GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputSubCoupler, this, 0);
            }
        }

        // nichts verwendetes entfernen und dann evtl. ganzen Coupler mit entfernen
        public bool CheckForDestroy_AsInputChannel()
        {
            // Same rule as for control instances: a used first AppInput blocks destruction.
            // Otherwise that AppInput and this DeviceTitel are destroyed and true is returned.
            for (int i = 0; i < UserCount; i++)
            {
                DaliApplication.AppInput appInput = UserGetElement(i) as DaliApplication.AppInput;
                if (appInput != null)
                {
                    if (appInput.IsUsed)
                        return false;
                    appInput.Destroy();
                    break;
                }
            }
            Destroy();
            return true;
        }
        
        // prüft das die EVG-Merkmale übereinstimmen
        public void CheckExistingInputChannel()
        {
            // Sets existing to true only for input channels with all four identifiers valid. It
            // never clears the flag.
            if (deviceTitelClass == TypeDeviceTitelClass.InputChannel &&
                xGtin.Valid && xSerialNumber.Valid && deviceType.Valid && deviceIndex.Valid)
                existing.ValidWert = true;
        }

        // sucht die DeviceTitel mit DataType InputChannel im Coupler und liefert sie zurück
        public DeviceTitel GetInputChannelInCoupler(byte parModuleIndex, byte parChannel)
        {
            // Returns the first input channel whose deviceIndex and channel are both set and equal
            // to the arguments. It searches only when this is an input coupler.
            if (deviceTitelClass == TypeDeviceTitelClass.InputCoupler)
            {
                for (int i = 0; i < UserCount; i++)
                {
                    DeviceTitel deviceTitel = UserGetElement(i) as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                        {
                            if (deviceTitel.deviceIndex.Valid && deviceTitel.channel.Valid &&
                                deviceTitel.deviceIndex.Wert == parModuleIndex && deviceTitel.channel.Wert == parChannel)
                                return deviceTitel;
                        }
                    }
                }
            }
            return null;
        }
    }
}
