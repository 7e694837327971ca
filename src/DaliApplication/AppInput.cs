/*
 * Models one input of an application, such as a button, presence sensor, light sensor or encoder,
 * as an element whose children are the AppAction items triggered by it, plus at most one
 * DeviceTitel that ties it to a physical or virtual device. Title, usage and connection queries
 * mostly go through that DeviceTitel, its coupler and the owning AppApplication, which is reached
 * through the AppInputContainer. Property edits are validated in CheckDataItem, stored in
 * SetDataItem and reported to the application. Code generation resets per-run state in
 * GenerateInit and then uses GeneratePrepareForNotUsed or GenerateAddEventList to write event
 * lists, toggle variables and device channel configurations into BralatixData. Adding or removing
 * an action asks the application to recompute its combinations.
 */
using System;
using Common;
using DaliCommunication;
using ViewBoxes;
using DaliControlDevice;
using DaliInputDevice;
using System.ComponentModel;
using System.Windows.Forms;
using KNX_BAOS;
using Bralatix;

namespace DaliApplication
{
    /// <summary>
    /// Base for the concrete input kinds; derived types override InputFamily, Check and the
    /// Generate* hooks, while this class supplies the shared title, device lookup, state icon and
    /// DALI configuration logic.
    /// </summary>
    public class AppInput : ElementDataItems
    {
        #region Daten
        #region Db
        /// <summary>
        /// Because the enum is byte-backed, casting a stored byte of 4, or of anything above 5,
        /// gives an unnamed value rather than an exception, so any switch over Type needs a default
        /// branch.
        /// </summary>
        public enum Type : byte { unknown = 0, button = 1, pir = 2, lightSensor = 3, encoder = 5 }   // plug&play input types, values of DaliInputDevice.InputPlugPlayType
        /// <summary>
        /// The base InputFamily returns Nothing. Only Dali changes behaviour in this class: it
        /// enables the port and address text in ConnectionInfoString, the device configuration in
        /// the generation methods and SetDefaultTitle.
        /// </summary>
        public enum TypeInputFamily
        {
            Nothing = 0,
            Dali,
            Knx,
            Interconnection,
            SmartphoneApp,
        }
        /// <summary>
        /// InitDefault creates this as true. When it is false, both generation methods return true
        /// at once without writing anything, and the state icon switches to the black or dark gray
        /// variant.
        /// </summary>
        public ValidBool activated;
        /// <summary>
        /// Created only when InitDefault gets parFlagTitleChanged, so it may be null, and every
        /// read checks that first. Setting the title sets it to true, which then stops
        /// SetDefaultTitle from overwriting the user's name and adds "renamed" to
        /// LocalisationState.
        /// </summary>
        public ValidBool titleChanged;
        public ValidString comment;
        /// <summary>
        /// In GenerateAddEventList a value of n above 1 also updates the channel configs at the n-1
        /// short addresses after the device's own, naming them with suffixes _1 to _(n-1).
        /// </summary>
        public byte plugPlayEditorModeCount = 0;
        #endregion
        #region Generation
        /// <summary>
        /// Passed to every action when the code asks whether that action has a signal event and
        /// what its event list is called. This class only reads the field.
        /// </summary>
        protected string usedSignalEventAction;
        /// <summary>
        /// Cleared by GenerateInit and filled by GenerateAddEventList, either with a single
        /// action's list name or with the input's own "ev_" list. It is written into the device
        /// channel configs as eventListName and returned by GenerateGetEventListName.
        /// </summary>
        public string generateEventListTitel = null;
        /// <summary>
        /// Becomes true as a side effect of GenerateGetVariableName("Toggle") and is cleared by
        /// GenerateInit. While it is false, both toggle emitters return true without writing
        /// anything, so an action must ask for the toggle variable name before the event list is
        /// built.
        /// </summary>
        bool generationToggleVariable = false;
        #endregion
        #region Prestore
        /// <summary>
        /// A value of 0xFF counts as "no port", the same as an invalid value. The preselection is
        /// used only when no real input channel or control instance is attached; Port,
        /// ShortAddress, the state icon and generation all read it that way.
        /// </summary>
        public ValidByte preselectPort;
        /// <summary>
        /// Used only together with a valid preselectPort that is not 0xFF.
        /// PreselectPortCouplerSynchronizePort clears it whenever it moves a sibling to another
        /// port.
        /// </summary>
        public ValidByte preselectShortAddress;
        public ValidBool dummyDevice;
        public ValidString titleTemplate;
        #endregion
        #endregion

        #region Get Properties
        /// <summary>
        /// In a template project the title is the template in braces, for example titleTemplate
        /// "Hall" gives "{Hall}", or "{___}" when no valid template is set. Otherwise it is the
        /// linked DeviceTitel's full title, or this element's own Titel when no device is linked.
        /// </summary>
        [Browsable(true)]
        public override ValidString TitelFull
        {
            get
            {
                var vString = new ValidString();

                // This branch runs before the device lookup, so a template project never shows a
                // device title, even when one is linked.
                if (IsTemplateProject)
                {
                    if ((titleTemplate != null) && (titleTemplate.Valid))
                    {
                        vString.ValidText = "{" + titleTemplate.Text + "}";
                    }
                    else vString.ValidText = "{___}";

                    return vString;
                }

                var devTitel = ConnectDeviceTitel;

                if (devTitel != null)
                    vString.SetValidString = devTitel.TitelFull;
                else
                    vString.SetValidString = Titel;
                return vString;
            }
        }
        /// <summary>
        /// True only when the linked device has an input or a control coupler, meaning the full
        /// title carries a coupler part in front of the channel part. Without a linked device the
        /// result is false.
        /// </summary>
        public bool IsTitelFull
        {
            get
            {
                var devTitel = ConnectDeviceTitel;
                if (devTitel != null)
                {
                    if (devTitel.PropInputCoupler != null) return true;
                    if (devTitel.PropControlCoupler != null) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The DeviceTitel is a child of this element; ReadXmlElement adds it while loading. A null
        /// result makes IsExternDevice false and most connection queries fall back to preselected
        /// or default values.
        /// </summary>
        [Browsable(false)]
        public DeviceTitel ConnectDeviceTitel
        {
            get
            {
                return GetElementByXmlName("DeviceTitel") as DeviceTitel;
            }
        }
        /// <summary>
        /// The input coupler takes priority over the control coupler. The result is null when there
        /// is no linked device or the device has neither coupler.
        /// </summary>
        public DeviceTitel ConnectCouplerDeviceTitel
        {
            get
            {
                var devTitel = ConnectDeviceTitel;
                if (devTitel != null)
                {
                    DeviceTitel coupler = devTitel.PropInputCoupler;
                    if (coupler == null)
                        coupler = devTitel.PropControlCoupler;
                    return coupler;
                }
                return null;
            }
        }

        /// <summary>
        /// The base class reports no device class; derived types can override this.
        /// </summary>
        [Browsable(false)]
        public virtual TypeDeviceTitelClass ConnectDeviceTitelClass
        {
            get
            {
                return TypeDeviceTitelClass.Nothing;
            }
        }

        /// <summary>
        /// Same lookup and priority as ConnectCouplerDeviceTitel. This one is used by the title
        /// checking and setting cases for titleCoupler, titelFull and titleTemplateCoupler.
        /// </summary>
        [Browsable(false)]
        public DeviceTitel ConnectDeviceTitelCoupler
        {
            get
            {
                DeviceTitel deviceTitelCoupler = null;
                var devTitel = ConnectDeviceTitel;
                if (devTitel != null)
                {
                    deviceTitelCoupler = devTitel.PropInputCoupler;
                    if (deviceTitelCoupler == null)
                        deviceTitelCoupler = devTitel.PropControlCoupler;
                }
                return deviceTitelCoupler;
            }
        }

        /// <summary>
        /// Depends only on whether a DeviceTitel child exists, not on whether the device is
        /// configured or usable.
        /// </summary>
        public bool IsExternDevice
        {
            get
            {
                var devTitel = ConnectDeviceTitel;
                if (devTitel != null)
                    return true;

                return false;
            }
        }
        /// <summary>
        /// True when a DeviceTitel is linked but neither an InputChannel nor a ControlInstance can
        /// be reached through it. An input with no DeviceTitel at all is not virtual.
        /// </summary>
        public bool IsVirtual
        {
            get
            {
                if (IsExternDevice)
                {
                    if ((RealInputChannel == null) && (RealControlInstance == null))
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Searched among the users of the DeviceTitel, not among its children, so it finds the
        /// real channel element that refers to this title.
        /// </summary>
        [Browsable(false)]
        public InputChannel RealInputChannel
        {
            get
            {
                var devTitel = ConnectDeviceTitel;
                if (devTitel != null)
                {
                    return devTitel.UserGetElementByXmlName("InputChannel") as InputChannel;
                }
                return null;
            }
        }
        [Browsable(false)]
        public ControlInstance RealControlInstance
        {
            get
            {
                var devTitel = ConnectDeviceTitel;
                if (devTitel != null)
                {
                    return devTitel.UserGetElementByXmlName("ControlInstance") as ControlInstance;
                }
                return null;
            }
        }

        /// <summary>
        /// Resolved among this element's users, so it is null until the input is registered with a
        /// container.
        /// </summary>
        [Browsable(false)]
        public AppInputContainer InputContainer
        {
            get
            {
                return UserGetElementByXmlName("AppInputContainer") as AppInputContainer;
            }
        }
        /// <summary>
        /// Two user lookups, first the container and then the application; if either link is
        /// missing the result is null. TitelFull, Add, Delete and SetDataItem all tolerate that
        /// null.
        /// </summary>
        [Browsable(false)]
        public AppApplication Application
        {
            get
            {
                AppApplication application = null;
                var inputContainer = UserGetElementByXmlName("AppInputContainer") as AppInputContainer;
                if (inputContainer != null)
                    application = inputContainer.UserGetElementByXmlName("AppApplication") as AppApplication;

                return application;

            }
        }

        /// <summary>
        /// True as soon as one child is an AppAction. DeviceTitel children do not count, so an
        /// input with only a device link is unused.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsUsed
        {
            get
            {
                if (Count > 0)
                {
                    foreach (Element element in container)
                    {
                        var action = element as AppAction;
                        if (action != null)
                            return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// When the device has a coupler, the answer comes only from the AppInput of each
        /// InputChannel or ControlInstance title under that coupler, and false is returned if none
        /// of them is used. This input's own IsUsed counts only when there is no device or no
        /// coupler.
        /// </summary>
        public bool IsAnyPartUsed
        {
            get
            {
                var devTitel = ConnectDeviceTitel;
                if (devTitel != null)
                {
                    DeviceTitel deviceTitelCoupler = devTitel.PropInputCoupler;
                    if (deviceTitelCoupler == null)
                        deviceTitelCoupler = devTitel.PropControlCoupler;

                    if (deviceTitelCoupler != null)
                    {
                        for (var idx = 0; idx < deviceTitelCoupler.UserCount; idx++)
                        {
                            var deviceTitel = deviceTitelCoupler.UserGetElement(idx) as DeviceTitel;
                            if (deviceTitel != null)
                            {
                                if (deviceTitel.deviceTitelClass == TypeDeviceTitelClass.InputChannel
                                    || deviceTitel.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                                {
                                    var input = deviceTitel.AppInput;
                                    if (input != null)
                                    {
                                        if (input.IsUsed)
                                            return true;
                                    }
                                }
                            }
                        }
                        return false;
                    }
                    else
                        return IsUsed;
                }
                return IsUsed;
            }
        }

        /// <summary>
        /// Each action is compared with every action seen before it. The result is true when a pair
        /// has different PropActionCase_ViewBoxRegion values or the same PropActionCase. For
        /// example, one action gives false, and two actions with the same region and different
        /// cases give false. Two actions with different regions give true.
        /// </summary>
        public virtual bool IsCrownFunction
        {
            get
            {
                ElementContainer actionContainer = null;
                if (Count > 0)
                {
                    foreach (Element element in container)
                    {
                        var action = element as AppAction;
                        if (action != null)
                        {
                            if (actionContainer != null)
                            {
                                for (var idx = 0; idx < actionContainer.Count; idx++)
                                {
                                    if (((AppAction)actionContainer[idx]).PropActionCase_ViewBoxRegion != action.PropActionCase_ViewBoxRegion)
                                        return true;
                                    if (((AppAction)actionContainer[idx]).PropActionCase == action.PropActionCase)
                                        return true;
                                }
                            }
                            if (actionContainer == null)
                                actionContainer = new ElementContainer();
                            actionContainer.Add(action);
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Derived types report their family; the base value Nothing turns off all DALI-specific
        /// handling.
        /// </summary>
        public virtual TypeInputFamily InputFamily
        {
            get
            {
                return TypeInputFamily.Nothing;
            }
        }

        /// <summary>
        /// For DALI inputs: virtual inputs show a localized text, and linked devices show the port
        /// string followed by the short address as two digits, so address 5 gives the port text
        /// plus "05". If either value is invalid the result is "?". Every other case gives "-",
        /// including a DALI input with no linked device.
        /// </summary>
        public virtual string ConnectionInfoString
        {
            get
            {
                if(InputFamily == TypeInputFamily.Dali)
                {
                    if (IsVirtual)
                        return Resource.GetString("IDS_L_Virtual");

                    var devTitel = ConnectDeviceTitel;
                    if (devTitel != null)
                    {
                        if (devTitel.port.Valid && devTitel.shortAddress.Valid)
                            return DaliHelper.PortToString(devTitel.port.Wert) + devTitel.shortAddress.Wert.ToString("D2");
                        else
                            return "?";
                    }
                }
                return "-";
            }
        }
        /// <summary>
        /// Counts only AppAction children. Its range matches the index that GetAction accepts.
        /// </summary>
        [Browsable(false)]
        public int ActionCount
        {
            get
            {
                var actionCount = 0;
                for (var idx = 0; idx < Count; idx++)
                {
                    var action = GetElement(idx) as AppAction;
                    if (action != null)
                        actionCount++;
                }
                return actionCount;
            }
        }
        [Browsable(false)]
        public virtual bool CopyWithRegionAllowed => true;

        [Browsable(false)]
        public virtual XmlNameFilter ConnectXmlNameFilter => null;

        /// <summary>
        /// 0xFF means "no port". With a real channel or instance, the device's port is returned
        /// only when CheckUsable passes. Without one, a preselected port other than 0xFF is
        /// returned.
        /// </summary>
        [Browsable(false)]
        public byte Port
        {
            get
            {
                if (RealInputChannel != null || RealControlInstance != null)
                {
                    var deviceTitel = ConnectDeviceTitel;
                    if (deviceTitel != null && deviceTitel.CheckUsable())
                        return deviceTitel.port.Wert;
                }
                else
                {
                    if (preselectPort.Valid && preselectPort.Wert != 0xFF)
                        return preselectPort.Wert;
                }
                return 0xFF;
            }
        }
        /// <summary>
        /// Follows the same branches as Port, with 0 as the fallback. A preselected address is
        /// returned only when the preselected port is also set and not 0xFF.
        /// </summary>
        [Browsable(false)]
        public byte ShortAddress
        {
            get
            {
                if (RealInputChannel != null || RealControlInstance != null)
                {
                    var deviceTitel = ConnectDeviceTitel;
                    if (deviceTitel != null && deviceTitel.CheckUsable())
                        return deviceTitel.shortAddress.Wert;
                }
                else
                {
                    if (preselectPort.Valid && (preselectPort.Wert != 0xFF) && preselectShortAddress.Valid)
                        return preselectShortAddress.Wert;
                }
                return 0;
            }
        }
        /// <summary>
        /// With a usable real device the device's channel is returned. Every other path gives
        /// channel 1.
        /// </summary>
        [Browsable(false)]
        public byte InputChannel
        {
            get
            {
                if (RealInputChannel != null || RealControlInstance != null)
                {
                    var deviceTitel = ConnectDeviceTitel;
                    if (deviceTitel != null && deviceTitel.CheckUsable())
                        return deviceTitel.channel.Wert;
                }
                else
                {
                    if (preselectPort.Valid)
                    {
                        var port = preselectPort.Wert;
                        return 1;
                    }
                }
                return 1;
            }
        }
        /// <summary>
        /// True when the preselected port is valid and not 0xFF. This is the same test that Port,
        /// the state icon and generation apply inline.
        /// </summary>
        public bool IsPreselectPort
        {
            get
            {
                if ((preselectPort.Valid) && (preselectPort.Wert != 0xFF))
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Reads the application's onlyTemplate flag. Without an application the project is treated
        /// as not a template.
        /// </summary>
        [Browsable(false)]
        public bool IsTemplateProject
        {
            get
            {
                var application = Application;
                return (application != null) && (application.onlyTemplate.Wert);
            }
        }

        /// <summary>
        /// The base visibility in zone control equals IsCrownFunction.
        /// WebUiVisibleInGroupBoxByAction uses the opposite value, so in the base class an input
        /// appears in exactly one of the two places.
        /// </summary>
        public virtual bool WebUiVisibleInZoneControl
        {
            get
            {
                return IsCrownFunction;
            }
        }
        #endregion

        /// <summary>
        /// Both flags are inherited from ElementDataItems and set here for every input.
        /// </summary>
        public AppInput()
        {
            generateToStringMessageWithDisconnect = true;
            generateToStringMessageWithCountChange = true;
        }
        /// <summary>
        /// Fills a shared descriptor list with the property names that InitDefault and
        /// GetDataItemStringObject look up. Several entries are put into list directly instead of
        /// going through AddItem: toString, titelFull, titleChanged and titleTemplate. useInRegion
        /// has no stored data item; its text is computed in GetDataItemStringObject.
        /// </summary>
        protected static void InitClassDefault(DataItemDiscriptorList dataItemList)
        {
            DataItemDiscriptor dataItemDiscriptor = null;

            dataItemList.AddItem(new DataItemDiscriptor("guid", "IDS_P_ValidGuid", "IDS_C_Default", false));
            dataItemList.AddItem(new DataItemDiscriptor("toString", 150));
            dataItemList.list.Add(new DataItemDiscriptor("titelFull", 150));

            dataItemDiscriptor = new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("activated", "IDS_P_Activated", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_Bool();
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemDiscriptor = new DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
            dataItemList.AddItem(dataItemDiscriptor);

            dataItemList.AddItem(new DataItemDiscriptor("useInRegion", "IDS_P_UseInRegion", "IDS_Usage", true));

            dataItemList.list.Add(new DataItemDiscriptor("titleChanged", 70));
            dataItemDiscriptor = new DataItemDiscriptor("titleTemplate", "IDS_P_TitleBase", "IDS_C_Default", false);
            dataItemDiscriptor.DataItemEditor = new DataItemEditor_String();
            dataItemList.list.Add(dataItemDiscriptor);
        }
        /// <summary>
        /// Creates the stored data items in a fixed order. Each lookup by name expects the
        /// descriptor list to have been filled by InitClassDefault first. The title and
        /// titleChanged items are optional, so code that reads titel or titleChanged has to cope
        /// with missing items.
        /// </summary>
        protected virtual void InitDefault(DataItemDiscriptorList dataItemList, bool parFlagTitle, bool parFlagTitleChanged)
        {
            this.guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(this.guid);

            if (parFlagTitle)
            {
                this.titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
                dataItems.Add(this.titel);
            }

            this.activated = new ValidBool(dataItemList.GetDataItemByName("activated"), this);
            // New inputs start out activated, so they take part in generation until a user turns
            // them off.
            this.activated.ValidWert = true;
            dataItems.Add(this.activated);

            if (parFlagTitleChanged)
            {
                this.titleChanged = new ValidBool(dataItemList.GetDataItemByName("titleChanged"), this);
                dataItems.Add(this.titleChanged);
            }

            this.titleTemplate = new ValidString(dataItemList.GetDataItemByName("titleTemplate"), this);
            dataItems.Add(this.titleTemplate);

            this.comment = new ValidString(dataItemList.GetDataItemByName("comment"), this);
            dataItems.Add(this.comment);

        }

        /// <summary>
        /// Supplies computed display values that have no stored data item. useInRegion lists the
        /// connected region titles, titleCoupler shows the coupler's title, and LocalisationState
        /// joins tags with ", ". For example, a used and renamed input gives "used, renamed", and
        /// an input with no tags gives null.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                #region useInRegion
                case "useInRegion":
                    {
                        var regions = this.GetConnectedRegions(false);
                        if (regions != null)
                            return new StringObject(regions.ToString());
                    }
                    break;
                    #endregion
                    #region titleCoupler
                case "titleCoupler":
                    {
                        var devTitle = ConnectDeviceTitel;
                        if (devTitle != null)
                        {
                            DeviceTitel deviceTitelCoupler = devTitle.PropInputCoupler;
                            if (deviceTitelCoupler == null)
                                deviceTitelCoupler = devTitle.PropControlCoupler;

                            if (deviceTitelCoupler != null)
                                return deviceTitelCoupler.Titel.ToStringObject();
                        }
                    }
                    return null;
                #endregion
                #region LocalisationState
                case "LocalisationState":
                    {
                        string retText = string.Empty;
                        if (IsUsed)
                            retText = "used";

                        if ((titleChanged != null) && titleChanged.Wert)
                        {
                            if (!string.IsNullOrEmpty(retText))
                                retText += ", ";
                            retText += "renamed";
                        }

                        // When the container provides a merge handler, it is asked separately
                        // about the device title and about its input coupler. Each positive answer
                        // adds its own tag.
                        var handlerMerge = this.InputContainer.DelegateUsedForMergingAsUnusedDevice;
                        if (handlerMerge != null)
                        {
                            var devTitel = this.ConnectDeviceTitel;
                            if (devTitel != null)
                            {
                                if (handlerMerge.Invoke(devTitel))
                                {
                                    if (!string.IsNullOrEmpty(retText))
                                        retText += ", ";
                                    retText += "single merge";
                                }

                                DeviceTitel coupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, devTitel);
                                if (coupler != null)
                                {
                                    if (handlerMerge.Invoke(coupler))
                                    {
                                        if (!string.IsNullOrEmpty(retText))
                                            retText += ", ";
                                        retText += "coupler merge";
                                    }
                                }
                            }
                        }

                        if (!string.IsNullOrEmpty(retText))
                            return new StringObject(retText);

                        return null;
                    }
                #endregion

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }

        /// <summary>
        /// After the base add, only AppAction items trigger ChangeCombination on the application. A
        /// DeviceTitel added while reading XML does not.
        /// </summary>
        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            int ret = base.Add(item, messageFilter, changeMessageFilter);
            if (item as AppAction != null)
            {
                var application = Application;
                if (application != null)
                    application.ChangeCombination();
            }
            return ret;
        }

        /// <summary>
        /// Mirrors Add: only removing an AppAction makes the application recompute its
        /// combinations.
        /// </summary>
        public override int Delete(Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
        {
            var ret = base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive);
            if (item as AppAction != null)
            {
                var application = Application;
                if (application != null)
                    application.ChangeCombination();
            }
            return ret;
        }

        /// <summary>
        /// Exceptions in any of the cases are swallowed and handled like an unmatched key, so the
        /// base implementation answers instead.
        /// </summary>
        public override string GetTextInfo(string formatText)
        {
            try
            {
                if (formatText != null)
                {
                    switch (formatText)
                    {
                        case "ViewBoxCategory":
                            {
                                return this.TitelFull.Text;
                            }
                        case "PropertyControl":
                            {
                                return this.Name;
                            }
                        case "PropertyExpander":
                            {
                                if (this.TitelFull != null)
                                    return Resource.GetString("IDS_N_InputDevice") + ": " + this.TitelFull.Text;
                            }
                            break;
                        // Deactivated inputs give LedBlack16 if used and Leddarkgray16 if not.
                        // When Check fails the icon is Ledred16. Used inputs give Ledred16 for an
                        // external virtual device without a preselected port, and Ledyellow16
                        // otherwise. Unused inputs give Ledpurple16 for a virtual device without a
                        // preselected port, and Ledgreen16 otherwise. For example, a used input
                        // with a real device gives Ledyellow16.
                        case "StateImageName":
                            {
                                if (this.activated.Wert)
                                {
                                    if (Check(null))
                                    {
                                        if (IsUsed)
                                        {
                                            if (IsExternDevice && IsVirtual && ((!preselectPort.Valid) || (preselectPort.Wert == 0xFF)))
                                                return "Ledred16";
                                        }
                                        else
                                        {
                                            if (IsVirtual)
                                            {
                                                if ((!preselectPort.Valid) || (preselectPort.Wert == 0xFF))
                                                    return "Ledpurple16";
                                                else
                                                    return "Ledgreen16";
                                            }
                                            else
                                                return "Ledgreen16";
                                        }
                                        return "Ledyellow16";
                                    }
                                    else
                                        return "Ledred16";
                                }
                                else
                                {
                                    if (IsUsed)
                                        return "LedBlack16";
                                    else
                                        return "Leddarkgray16";
                                }
                            }
                            break;
                        // An empty string means Check passed. Otherwise the collected errors are
                        // returned as text; the base Check never fails.
                        case "StateText":
                            {
                                var errorContainer = new ErrorContainer();
                                if (this.Check(errorContainer))
                                    return "";
                                else
                                    return errorContainer.ToString();
                            }
                    }
                }
            }
            catch
            { }
            return base.GetTextInfo(formatText);
        }
        /// <summary>
        /// Normalizes valueString in place before SetDataItem stores it. The titel and titelFull
        /// cases reject null or empty input; the coupler cases return false when there is no
        /// coupler.
        /// </summary>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            switch (name)
            {
                #region titel
                case "titel":
                    {
                        if (valueString != null && valueString.Length > 0)
                        {
                            valueString = StringUtil.Cleanup(valueString, true, true, false);
                            return true;
                        }
                    }
                    break;
                #endregion
                #region titelCoupler
                case "titleCoupler":
                    {
                        DeviceTitel couplerTitel = this.ConnectDeviceTitelCoupler;
                        if (couplerTitel != null)
                        {
                            return couplerTitel.CheckDataItem("titel", discriptor, ref valueString, ref parError);
                        }
                    }
                    return false;
                #endregion
                #region titelFull
                // With a coupler the text is split at every dot, and only the first two parts are
                // kept. The coupler validates part one as its own title, and part two is cleaned
                // and appended. For example, "Hall.Left" becomes "Hall.Left" after the coupler
                // check, and "Hall.Left.X" loses ".X". Without a coupler the whole string is
                // cleaned as a plain title.
                case "titelFull":
                    {
                        var devTitle = ConnectDeviceTitelCoupler;
                        if (devTitle != null)
                        {
                            bool ret = false;
                            var titelSplitt = valueString.Split('.');
                            if (titelSplitt.Length >= 1)
                            {
                                ret = devTitle.CheckDataItem("titel", discriptor, ref titelSplitt[0], ref parError);
                            }
                            if (ret)
                            {
                                if ((titelSplitt.Length >= 2) && (titelSplitt[1] != null) && (titelSplitt[1].Length > 0))
                                {
                                    var cleanText = StringUtil.Cleanup(titelSplitt[1], true, true, false);
                                    valueString = titelSplitt[0] + "." + cleanText;
                                }
                                else
                                    valueString = titelSplitt[0];
                            }
                            return ret;
                        }
                        else
                        { 
                            if (valueString != null && valueString.Length > 0)
                            {
                                valueString = StringUtil.Cleanup(valueString, true, true, false);
                                return true;
                            }
                        }
                    }
                    return false;
                #endregion
                #region titleTemplateCoupler
                case "titleTemplateCoupler":
                    {
                        DeviceTitel couplerTitel = this.ConnectDeviceTitelCoupler;
                        if (couplerTitel != null)
                        {
                            return couplerTitel.CheckDataItem("titleTemplateCoupler", discriptor, ref valueString, ref parError);
                        }
                    }
                    return false;
                #endregion
                default:
                    return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
            }
            return false;
        }

        /// <summary>
        /// Stores a validated value. The cases that end with break, titel and default, go on to
        /// call ChangedParameter on the application. The coupler cases return early and leave the
        /// notification to the target title. titelFull reaches the notification through its
        /// recursive "titel" call.
        /// </summary>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {
            bool changed = false;

            switch (name)
            {
                #region titel
                case "titel":
                    {
                        var inputContainer = this.InputContainer;
                        if (inputContainer != null)
                        {
                            // ChangeTitel returns the title it actually stored, and it is written
                            // back through the ref parameter so the caller shows that result. The
                            // change is reported and titleChanged is set even if the text is the
                            // same as before.
                            valueString = inputContainer.ChangeTitel(this, valueString);
                            if (titleChanged != null)
                                titleChanged.ValidWert = true;
                            changed = true;
                        }
                    }
                    break;
                #endregion
                #region titelCoupler
                case "titleCoupler":
                    {
                        DeviceTitel devTitle = this.ConnectDeviceTitelCoupler;
                        if (devTitle != null)
                        {
                            return devTitle.SetDataItem("titel", discriptor, ref valueString, ref parError);
                        }
                    }
                    return false;
                #endregion
                #region titelFull
                // With a coupler, "Hall" sets only this input's title, and "Hall.Left" sets the
                // coupler title to "Hall" and this input's title to "Left". Text such as "Hall."
                // with an empty second part changes nothing and returns false. Without a coupler
                // the whole text becomes this input's title.
                case "titelFull":
                    {
                        var devTitle = this.ConnectDeviceTitelCoupler;
                        if (devTitle != null)
                        {
                            var titelSplitt = valueString.Split('.');
                            if (titelSplitt.Length == 1)
                            {
                                changed = changed | this.SetDataItem("titel", discriptor, ref titelSplitt[0], ref parError);
                                valueString = titelSplitt[0];
                            }
                            else
                            {
                                if ((titelSplitt.Length >= 2) && (!string.IsNullOrEmpty(titelSplitt[0])) && (!string.IsNullOrEmpty(titelSplitt[1])))
                                {
                                    changed = changed | this.SetDataItem("titleCoupler", discriptor, ref titelSplitt[0], ref parError);
                                    changed = changed | this.SetDataItem("titel", discriptor, ref titelSplitt[1], ref parError);

                                    valueString = titelSplitt[0] + "." + titelSplitt[1];
                                }
                            }
                        }
                        else
                            return this.SetDataItem("titel", discriptor, ref valueString, ref parError);

                        return changed;
                    }
                case "titleTemplateCoupler":
                    {
                        DeviceTitel couplerTitel = this.ConnectDeviceTitelCoupler;
                        if (couplerTitel != null)
                        {
                            return couplerTitel.SetDataItem("titleTemplateCoupler", discriptor, ref valueString, ref parError);
                        }
                    }
                    return false;
                #endregion
                default:
                    changed = base.SetDataItem(name, discriptor, ref valueString, ref parError);
                    break;
            }

            var application = this.Application;
            if (application != null)
            {
                application.ChangedParameter();
            }

            return changed;
        }

        /// <summary>
        /// The IoT Data button is offered only for inputs with a linked device and only when the
        /// application was opened from a device.
        /// </summary>
        public override ButtonParameterContainer GetButtonParameterContainer()
        {
            var buttons = new ButtonParameterContainer();
            if (IsExternDevice)
            {
                var application = Application;
                if (application != null && application.flagOpenFromDevice)
                {
                    var iotDataButton = "IoT Data";
                    var iotDataImage = Resource.GetBitmap("Button_Report", "LibrarySyrovio");
                    buttons.Add(iotDataButton, iotDataImage, this.DlgButtonIotData);
                }
            }
            return buttons;
        }

        /// <summary>
        /// The adapter is looked up under the application's daliUnit and handed to the form as
        /// found, together with this input's guid. The dialog is modal.
        /// </summary>
        public void DlgButtonIotData(object sender, System.EventArgs e)
        {
            var application = Application;
            if (application != null)
            {
                if (application.daliUnit != null)
                {
                    var deviceIotAdapter = application.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
                    var deviceIotForm = new Forms.DeviceIotPropertiesForm();
                    deviceIotForm.SetData(deviceIotAdapter, guid.Text);
                    deviceIotForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// The image key depends only on the input's state; both arguments are ignored.
        /// </summary>
        public override string GetImageKey(string controlTyp, bool isExpanded)
        {
            return GetTextInfo("StateImageName");
        }

        /// <summary>
        /// Empty hook in the base class; derived inputs can override it.
        /// </summary>
        public virtual void UpdateToRealDevice()
        {
        }

        public virtual void UpdateFeedbackConnection()
        {
        }

        #region Erzeugung
        /// <summary>
        /// The base implementation has no checks. Its result drives the Ledred16 icon and the
        /// StateText output, so overrides that add errors change both.
        /// </summary>
        public virtual bool Check(ErrorContainer parError)
        {
            return true;
        }
        /// <summary>
        /// Clears the event list name and the toggle flag. Call it at the start of each generation
        /// run, or names and toggle output from the previous run carry over.
        /// </summary>
        public virtual void GenerateInit()
        {
            generateEventListTitel = null;
            generationToggleVariable = false;
        }
        public virtual string GenerateGetVariableName()
        {
            return null;
        }
        /// <summary>
        /// Asking for "Toggle" switches the toggle flag on and gives a global variable named after
        /// the cleaned full title. Any other action falls through to the parameterless overload,
        /// which returns null in the base class.
        /// </summary>
        public virtual string GenerateGetVariableName(string parAction)
        {
            if (parAction == "Toggle")
            {
                generationToggleVariable = true;
                return "$global_Tg_" + StringUtil.Cleanup(TitelFull.Text);
            }
            return this.GenerateGetVariableName();
        }

        /// <summary>
        /// Used for inputs that produce no events. For an activated DALI input it writes title,
        /// guid and device metadata into the channel config with signalMode off, and queues a
        /// ChangeItem that sets "signalMode" to 0 on the real element. It returns false only when
        /// no config can be obtained; the error is already recorded by then.
        /// </summary>
        public virtual bool GeneratePrepareForNotUsed(BralatixData bralatixData, ErrorContainer error)
        {
            if (!activated.Wert)
                return true;

            if (this.InputFamily == TypeInputFamily.Dali)
            {
                #region Inputconfig
                var inputChannel = RealInputChannel;
                // A real input channel or a preselected port selects the input-device path. Only
                // when neither applies is a control instance looked up.
                if ((inputChannel != null) || ((preselectPort.Valid) && (preselectPort.Wert != 0xFF)))
                {
                    var inputDeviceChannel = GetInputDeviceChannelConfig(bralatixData, error);
                    if (inputDeviceChannel == null)
                    {
                        error.AddError("Kein gültiges Gerät gefunden", this);
                        return false;
                    }

                    inputDeviceChannel.titel.ValidText = this.TitelFull.Text;
                    inputDeviceChannel.deviceGuid.ValidText = this.guid.Text;
                    inputDeviceChannel.signalMode.ValidWert = false;

                    if (inputChannel != null)
                    {
                        // The device metadata is copied as text, with deviceIndex and deviceCount
                        // parsed to bytes. Coupler guid and title are copied only when the coupler
                        // has both.
                        var xGtin = inputChannel.inputDevice.GetDataItemStringObject("gtin");
                        if (xGtin != null && xGtin.IsValid)
                        {
                            inputDeviceChannel.gtin.ValidText = xGtin.Text;
                        }
                        var xDeviceIndex = inputChannel.inputDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));
                        var xDeviceCount = inputChannel.inputDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceCount"));
                        if (xDeviceIndex.IsValid)
                        {
                            inputDeviceChannel.deviceIndex.ValidWert = StringUtil.StringToByte(xDeviceIndex.text);
                        }
                        if (xDeviceCount.IsValid)
                        {
                            inputDeviceChannel.deviceCount.ValidWert = StringUtil.StringToByte(xDeviceCount.text);
                        }

                        DeviceTitel coupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, inputChannel.inputDevice);
                        if ((coupler != null) && coupler.guid.Valid && coupler.titel.Valid)
                        {
                            inputDeviceChannel.couplerGuid.ValidText = coupler.guid.Text;
                            inputDeviceChannel.couplerTitle.ValidText = coupler.titel.Text;
                        }
                    }

                    // A ChangeItem is queued only for a real input channel. A preselected port
                    // with no channel only changes the generated config.
                    if (inputChannel != null)
                    {
                        var changeItem = new ChangeItem(inputChannel, "signalMode", 0, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem);
                    }
                }
                else
                {
                    var controlInstance = RealControlInstance;
                    if (controlInstance != null)
                    {
                        var controlDeviceChannel = GetControlDeviceInstanceConfig(bralatixData, error);
                        if (controlDeviceChannel == null)
                        {
                            error.AddError("Kein gültiges Gerät gefunden", this);
                            return false;
                        }

                        controlDeviceChannel.titel.ValidText = this.TitelFull.Text;
                        controlDeviceChannel.deviceGuid.ValidText = this.guid.Text;
                        controlDeviceChannel.signalMode.ValidWert = false;

                        var xGtin = controlInstance.controlDevice.GetDataItemStringObject("gtin");
                        if (xGtin != null && xGtin.IsValid)
                        {
                            controlDeviceChannel.gtin.ValidText = xGtin.Text;
                        }
                        var xDeviceIndex = controlInstance.controlDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));
                        var xDeviceCount = controlInstance.controlDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceCount"));
                        if (xDeviceIndex.IsValid)
                        {
                            controlDeviceChannel.deviceIndex.ValidWert = StringUtil.StringToByte(xDeviceIndex.text);
                        }
                        if (xDeviceCount != null && xDeviceCount.IsValid)
                        {
                            controlDeviceChannel.deviceCount.ValidWert = StringUtil.StringToByte(xDeviceCount.text);
                        }

                        DeviceTitel coupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, controlInstance.controlDevice);
                        if ((coupler != null) && coupler.guid.Valid && coupler.titel.Valid)
                        {
                            controlDeviceChannel.couplerGuid.ValidText = coupler.guid.Text;
                            controlDeviceChannel.couplerTitle.ValidText = coupler.titel.Text;
                        }

                        var changeItem = new ChangeItem(controlInstance, "signalMode", 0, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem);
                    }
                }
                #endregion
            }

            return true;
        }

        public virtual bool GenerateAddInitBralatix_Declaration(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            return true;
        }

        public virtual bool GenerateAddInitBralatix_Function(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            return true;
        }

        public virtual string GenerateGetEventListName()
        {
            return generateEventListTitel;
        }

        /// <summary>
        /// Pass one looks at activated actions and sets parFlagEvent when any of them has a signal
        /// event. It also counts the ones that bring their own event list and notes whether any
        /// needs inline handling. parFlagEvent is only ever set to true here, so a true value
        /// passed in also turns on the event path.
        /// </summary>
        public virtual bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            bool existInlineEvent = false;
            var eventListCount = 0;
            AppAction connectedActionEventList = null;

            #region EventList
            // Indent level for the lines written inside the event list. The inline event
            // generators receive it by reference.
            byte tab = 2;

            if (!this.activated.Wert)
                return true;

            for (var idx = 0; idx < Count; idx++)
            {
                var action = this.GetElement(idx) as AppAction;
                if (action != null)
                {
                    if (action.ActionActivated)
                    {
                        if (action.GenerateHelper_ExistSignalEventBralatix(this.usedSignalEventAction))
                        {
                            parFlagEvent = true;
                            if (action.GenerateGetSignalEventListName(this.usedSignalEventAction) != null)
                            {
                                eventListCount++;
                                connectedActionEventList = action;
                            }
                            else
                            {
                                if (action.GenerateExistInlineEventBralatix())
                                {
                                    existInlineEvent = true;
                                }
                                if (action.GenerateHelper_StoreStaticInputState())
                                {
                                    existInlineEvent = true;
                                }
                            }
                        }
                    }
                }
            }

            if (parFlagEvent)
            {
                // Exactly one action with its own list and no inline work means its list is reused
                // directly. For example, two list-based actions give a count of 2, so the input
                // writes its own list with two ReStart lines.
                if ((!existInlineEvent) && (eventListCount == 1))
                {
                    this.generateEventListTitel = connectedActionEventList.GenerateGetSignalEventListName(this.usedSignalEventAction);
                }
                else
                {
                    // The generated list consists of a header comment, "EventList ev_<title>", the
                    // toggle variables, one ReStart per action list, the inline events and then
                    // "EndList". This order is the order of the emitted source.
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "");
                    bralatixData.AddBralatixSourceLine(0, "//Input: " + TitelFull.Text);

                    this.generateEventListTitel = StringUtil.Cleanup("ev_" + TitelFull.Text);
                    bralatixData.AddBralatixSourceLine(0, "EventList " + generateEventListTitel);

                    //Gehörendes ToggleVariable immer erzeugen
                    if (!AddAllConnectedToggleVariableBralatix(bralatixData, tab, error))
                        return false;

                    for (var idx = 0; idx < Count; idx++)
                    {
                        var action = this.GetElement(idx) as AppAction;
                        if (action != null)
                        {
                            string eventListName = action.GenerateGetSignalEventListName(this.usedSignalEventAction);
                            if (eventListName != null)
                            {
                                bralatixData.AddBralatixSourceLine(tab, "ReStart( " + eventListName + " )");
                            }
                        }

                    }

                    for (var idx = 0; idx < Count; idx++)
                    {
                        var action = this.GetElement(idx) as AppAction;
                        if (action != null)
                        {
                            if (action.GenerateExistInlineEventBralatix())
                            {
                                if (!action.GenerateAddInlineEventBralatix(bralatixData, ref tab, this, error, false))
                                    return false;
                            }
                        }
                    }

                    bralatixData.AddBralatixSourceLine(0, "EndList");
                }
            }

            #endregion
            #region DaliConfig
            // Repeats the device configuration of GeneratePrepareForNotUsed, but signalMode and
            // the ChangeItem value follow parFlagEvent. When events exist, the event list name is
            // stored in the config so the device signals into that list.
            InputDeviceChannelConfig inputDeviceChannel = null;
            ChangeItem changeItem = null;

            if (InputFamily == TypeInputFamily.Dali)
            {

                var inputChannel = RealInputChannel;
                if ((inputChannel != null) || ((preselectPort.Valid) && (preselectPort.Wert != 0xFF)))
                {
                    inputDeviceChannel = GetInputDeviceChannelConfig(bralatixData, error);
                    if (inputDeviceChannel == null)
                    {
                        error.AddError("Kein gültiges Gerät gefunden", this);
                        return false;
                    }

                    inputDeviceChannel.titel.ValidText = this.TitelFull.Text;
                    inputDeviceChannel.deviceGuid.ValidText = this.guid.Text;

                    if (inputChannel != null)
                    {
                        var xGtin = inputChannel.inputDevice.GetDataItemStringObject("gtin");
                        if (xGtin != null && xGtin.IsValid)
                        {
                            inputDeviceChannel.gtin.ValidText = xGtin.Text;
                        }
                        var xDeviceIndex = inputChannel.inputDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));
                        var xDeviceCount = inputChannel.inputDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceCount"));
                        if (xDeviceIndex.IsValid)
                        {
                            inputDeviceChannel.deviceIndex.ValidWert = StringUtil.StringToByte(xDeviceIndex.text);
                        }
                        if (xDeviceCount.IsValid)
                        {
                            inputDeviceChannel.deviceCount.ValidWert = StringUtil.StringToByte(xDeviceCount.text);
                        }

                        DeviceTitel coupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, inputChannel.inputDevice);
                        if ((coupler != null) && coupler.guid.Valid && coupler.titel.Valid)
                        {
                            inputDeviceChannel.couplerGuid.ValidText = coupler.guid.Text;
                            inputDeviceChannel.couplerTitle.ValidText = coupler.titel.Text;
                        }
                    }

                    if (parFlagEvent)
                    {
                        inputDeviceChannel.signalMode.ValidWert = true;
                        inputDeviceChannel.eventListName.ValidText = this.generateEventListTitel;
                    }
                    else
                        inputDeviceChannel.signalMode.ValidWert = false;

                    if (inputChannel != null)
                    {
                        if (parFlagEvent)
                        {
                            changeItem = new ChangeItem(inputChannel, "signalMode", 1, false, true);
                            bralatixData.changeItemContainer_Main.Add(changeItem);
                        }
                        else
                        {
                            changeItem = new ChangeItem(inputChannel, "signalMode", 0, false, true);
                            bralatixData.changeItemContainer_Main.Add(changeItem);
                        }
                    }
                }
                else
                {
                    var controlInstance = RealControlInstance;
                    if (controlInstance != null)
                    {
                        var controlDeviceInstance = GetControlDeviceInstanceConfig(bralatixData, error);
                        if (controlDeviceInstance == null)
                        {
                            error.AddError("Device not found", this);
                            return false;
                        }

                        controlDeviceInstance.titel.ValidText = this.TitelFull.Text;
                        controlDeviceInstance.deviceGuid.ValidText = this.guid.Text;

                        var xGtin = controlInstance.controlDevice.GetDataItemStringObject("gtin");
                        if (xGtin != null && xGtin.IsValid)
                        {
                            controlDeviceInstance.gtin.ValidText = xGtin.Text;
                        }
                        var xDeviceIndex = controlInstance.controlDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceIndex"));
                        var xDeviceCount = controlInstance.controlDevice.GetDataItemStringObject(new DataItemDiscriptor("deviceCount"));
                        if (xDeviceIndex.IsValid)
                        {
                            controlDeviceInstance.deviceIndex.ValidWert = StringUtil.StringToByte(xDeviceIndex.text);
                        }
                        if (xDeviceCount != null && xDeviceCount.IsValid)
                        {
                            controlDeviceInstance.deviceCount.ValidWert = StringUtil.StringToByte(xDeviceCount.text);
                        }

                        DeviceTitel coupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, controlInstance.controlDevice);
                        if ((coupler != null) && coupler.guid.Valid && coupler.titel.Valid)
                        {
                            controlDeviceInstance.couplerGuid.ValidText = coupler.guid.Text;
                            controlDeviceInstance.couplerTitle.ValidText = coupler.titel.Text;
                        }

                        if (parFlagEvent)
                        {
                            controlDeviceInstance.signalMode.ValidWert = true;
                            // Control instances with events also get fixed event scheme and
                            // priority values.
                            controlDeviceInstance.eventScheme.ValidWert = 2;
                            controlDeviceInstance.eventPriority.ValidWert = 3;
                            controlDeviceInstance.eventListName.ValidText = this.generateEventListTitel;
                        }
                        else
                            controlDeviceInstance.signalMode.ValidWert = false;

                        if (parFlagEvent)
                        {
                            changeItem = new ChangeItem(controlInstance, "signalMode", 1, false, true);
                            bralatixData.changeItemContainer_Main.Add(changeItem);
                        }
                        else
                        {
                            changeItem = new ChangeItem(controlInstance, "signalMode", 0, false, true);
                            bralatixData.changeItemContainer_Main.Add(changeItem);
                        }
                    }
                }

                // A value of 3 on a device at short address 10 also updates the configs at
                // addresses 11 and 12, titled "<Titel>_1" and "<Titel>_2". Those configs get
                // signal mode and the event list only when events exist; they are never switched
                // off here.
                if (plugPlayEditorModeCount > 0)
                {
                    var inputDevTitel = ConnectDeviceTitel;
                    if (inputDevTitel != null)
                    {
                        for (var idx = 1; idx < plugPlayEditorModeCount; idx++)
                        {
                            var inputChannelDevice = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(inputDevTitel.port.Wert, (byte)(inputDevTitel.shortAddress.Wert + idx), inputDevTitel.channel.Wert);
                            if (inputChannelDevice != null)
                            {
                                inputChannelDevice.titel.ValidText = this.Titel.Text + "_" + idx;
                                if (parFlagEvent)
                                {
                                    inputChannelDevice.signalMode.ValidWert = true;
                                    inputChannelDevice.eventListName.ValidText = this.generateEventListTitel;
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            return true;
        }

        public virtual bool GenerateFeedbackLanUpdateBralatixExist()
        {
            return false;
        }

        public virtual bool GenerateFeedbackLanUpdateAddBralatix(BralatixData bralatixData, ref byte tab, ErrorContainer error)
        {
            return true;
        }

        public virtual bool GenerateFeedbackChangeFilterSupported()
        {
            return false;
        }

        public virtual bool GenerateFeedbackAddToLightControlList(AppLightControlList parLightControlList, BralatixData bralatixData, byte parTab, string parVariableLevelChanged, ref string parVariableEffectChanged, string parChangeFilterVariable, ErrorContainer error)
        {
            return true;
        }

        /// <summary>
        /// Gathers the AppInput users of every action on this input and lets each of them emit its
        /// toggle block. Each of those inputs checks its own toggle flag. Nothing happens unless
        /// this input's flag is set.
        /// </summary>
        public bool AddAllConnectedToggleVariableBralatix(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            if (generationToggleVariable)
            {
                var inputes = new ElementContainer();
                for (var ix = 0; ix < Count; ix++)
                {
                    var action = this.GetElement(ix) as AppAction;
                    if (action != null)
                    {
                        for (var ixInput = 0; ixInput < action.UserCount; ixInput++)
                        {
                            var input = action.UserGetElement(ixInput) as AppInput;
                            if (input != null)
                                inputes.Add(input);
                        }
                    }
                }

                for (var ix = 0; ix < inputes.Count; ix++)
                {
                    var input = inputes[ix] as AppInput;
                    if (input != null)
                    {
                        if (!input.AddToggleVariableBralatix(bralatixData, tab, error))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The header comment and the "&lt;variable&gt; = 0" reset are written once, before the
        /// first action that uses the toggle function. Then each such action adds its state check.
        /// A trailing blank line is written even when no action uses the toggle.
        /// </summary>
        public bool AddToggleVariableBralatix(BralatixData bralatixData, byte tab, ErrorContainer error)
        {
            if (generationToggleVariable)
            {
                string gvar = GenerateGetVariableName("Toggle");
                if (gvar == null)
                    return true;

                var flagFirstAction = false;

                for (var ix = 0; ix < Count; ix++)
                {
                    var action = GetElement(ix) as AppAction;
                    if (action != null)
                    {
                        if (action.IsToggleFunctionUsed())
                        {
                            if (!flagFirstAction)
                            {
                                bralatixData.AddBralatixSourceLine(tab, "");
                                bralatixData.AddBralatixSourceLine(tab, "//" + TitelFull.Text);
                                bralatixData.AddBralatixSourceLine(tab, gvar + " = 0");
                                flagFirstAction = true;
                            }

                            if (!action.AddToggleCheckStateVariableBralatix(gvar, bralatixData, ref tab, error))
                                return false;
                        }
                    }
                }
                bralatixData.AddBralatixSourceLine(tab, "");
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Only DeviceTitel child elements are handled here. The element is added before it is
        /// read, and it is registered with the reader's GuidConnectionContainer only when the
        /// reader carries one and the element has a valid guid.
        /// </summary>
        public override void ReadXmlElement(XmlReader reader)
        {
            Element elem = null;

            if (reader.Xml.Name == "DeviceTitel")
            {
                elem = new DeviceTitel();
                this.Add(elem);
            }

            if (elem != null)
            {
                elem.ReadXml(reader);

                if ((elem.guid != null) && elem.guid.Valid)
                {
                    GuidConnectionContainer tag = reader.Tag as GuidConnectionContainer;
                    if (tag != null)
                    {
                        tag.Add(elem);
                    }
                }
            }
        }

        #region Helper
        /// <summary>
        /// Child additions send no message by default.
        /// </summary>
        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.Nothing;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            return null;
        }

        /// <summary>
        /// Returns null after recording a warning when no device is linked, and an error when a
        /// real channel is not usable or no config exists. A missing channel is set to 1 on the
        /// DeviceTitel itself. The lookup uses the Port, ShortAddress and InputChannel properties,
        /// so preselected values apply when there is no real channel.
        /// </summary>
        protected virtual InputDeviceChannelConfig GetInputDeviceChannelConfig(BralatixData bralatixData, ErrorContainer error)
        {
            var devTitel = ConnectDeviceTitel;
            if (devTitel == null)
            {
                error.AddWarning("No connected Dali Device", this);
                return null;
            }

            if ((RealInputChannel != null) && (!devTitel.CheckUsable()))
            {
                error.AddError("Connected Dali Device not configured", this);
                return null;
            }

            if (!devTitel.channel.Valid)
            {
                devTitel.channel.ValidWert = 1;
                error.AddWarning("Missing Channel, is set to 1", this);
            }

            InputDeviceChannelConfig inputDeviceChannel = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(Port, ShortAddress, InputChannel);
            if (inputDeviceChannel == null)
            {
                error.AddError("No configuration possible", this);
                return null;
            }

            return inputDeviceChannel;
        }

        /// <summary>
        /// Unlike the input case, this requires a usable device in every case, uses channel 0 as
        /// the default, and looks up the config directly by the device title's own port, address
        /// and channel.
        /// </summary>
        protected virtual ControlDeviceInstanceConfig GetControlDeviceInstanceConfig(BralatixData bralatixData, ErrorContainer error)
        {
            var devTitel = ConnectDeviceTitel;

            if (devTitel == null)
            {
                error.AddWarning("No connected Dali Device", this);
                return null;
            }

            if (!devTitel.CheckUsable())
            {
                error.AddError("Connected Dali Device not configured", this);
                return null;
            }

            if (!devTitel.channel.Valid)
            {
                devTitel.channel.ValidWert = 0;
                error.AddWarning("Missing Channel, is set to 0", this);
            }

            ControlDeviceInstanceConfig controlDeviceChannel = bralatixData.controlDeviceInstanceConfigContainer.GetControlDeviceInstance(devTitel.port.Wert, devTitel.shortAddress.Wert, devTitel.channel.Wert);
            if (controlDeviceChannel == null)
            {
                error.AddError("No configuration possible", this);
                return null;
            }

            return controlDeviceChannel;
        }

        /// <summary>
        /// The index counts only AppAction children. For example, with children DeviceTitel, A and
        /// B, GetAction(1) gives B, and an index past the last action gives null.
        /// </summary>
        public AppAction GetAction(int index)
        {
            int indexAct = 0;
            for (int idx = 0; idx < Count; idx++)
            {
                AppAction action = this.GetElement(idx) as AppAction;
                if (action != null)
                {
                    if (indexAct == index)
                        return action;
                    indexAct++;
                }
            }
            return null;
        }
        /// <summary>
        /// Collects the ViewBox elements among this input's users into a new container.
        /// </summary>
        public ElementContainer GetConnectedViewBox()
        {
            var viewBoxContainer = new ElementContainer();
            for (var idx = 0; idx < UserCount; idx++)
            {
                var viewBox = UserGetElement(idx) as ViewBox;
                if (viewBox != null)
                {
                    viewBoxContainer.Add(viewBox);
                }
            }

            return viewBoxContainer;
        }
        /// <summary>
        /// Regions come from two sources: the users of every ViewBox that uses this input, and the
        /// users of every AppAction_Case child.
        /// </summary>
        public ElementContainer GetConnectedViewBoxRegions()
        {
            var viewBoxRegionContainer = new ElementContainer();
            for (var idx = 0; idx < UserCount; idx++)
            {
                var viewBox = UserGetElement(idx) as ViewBox;
                if (viewBox != null)
                {
                    for (var idxRegion = 0; idxRegion < viewBox.UserCount; idxRegion++)
                    {
                        var viewBoxRegion = viewBox.UserGetElement(idxRegion) as ViewBoxRegion;
                        if (viewBoxRegion != null)
                        {
                            viewBoxRegionContainer.Add(viewBoxRegion);
                        }
                    }
                }
            }
            for (var idx = 0; idx < Count; idx++)
            {
                var actionCase = GetElement(idx) as AppAction_Case;
                if (actionCase != null)
                {
                    for (var idxRegion = 0; idxRegion < actionCase.UserCount; idxRegion++)
                    {
                        var viewBoxRegion = actionCase.UserGetElement(idxRegion) as ViewBoxRegion;
                        if (viewBoxRegion != null)
                        {
                            viewBoxRegionContainer.Add(viewBoxRegion);
                        }
                    }
                }
            }
            return viewBoxRegionContainer;
        }
        /// <summary>
        /// Turns the connected regions into their titles. This is the text behind the useInRegion
        /// display value.
        /// </summary>
        public StringContainer GetConnectedRegions(bool onlyIfVisible)
        {
            var regions = new StringContainer();
            var viewBoxRegions = GetConnectedViewBoxRegions();

            for (var ix = 0; ix < viewBoxRegions.Count; ix++)
            {
                var viewBoxRegion = viewBoxRegions[ix] as ViewBoxRegion;
                if (viewBoxRegion != null)
                {
                    regions.Add(viewBoxRegion.Titel.Text);
                }
            }
            return regions;
        }
        public string GetConnectedRegionsString(bool onlyIfVisible)
        {
            StringContainer regions = GetConnectedRegions(onlyIfVisible);
            if (regions != null)
                return regions.ToString();
            return String.Empty;
        }

        /// <summary>
        /// Counts the input kinds among the coupler's channel titles, starting from the last one,
        /// and tests after each title. It returns true as soon as the running counts are four
        /// buttons or switches with no sensors, or one presence sensor and one light sensor with no
        /// buttons.
        /// </summary>
        public bool PreselectPortIsPartOfCoupler()
        {
            var devTitel = ConnectDeviceTitel;
            if (devTitel != null)
            {
                DeviceTitel deviceTitel = devTitel.PropInputCoupler;
                if (deviceTitel != null)
                {
                    int countButton = 0;
                    int countPir = 0;
                    int countLight = 0;

                    for (var ix = deviceTitel.UserCount - 1; ix >= 0; ix--)
                    {
                        devTitel = deviceTitel.UserGetElement(ix) as DeviceTitel;
                        if (devTitel != null)
                        {
                            var inputText = devTitel.AppInput;
                            if (inputText != null)
                            {
                                switch (inputText.XmlName)
                                {
                                    case "AppInput_CouplerButton":
                                    case "AppInput_CouplerSwitch":
                                        countButton++;
                                        break;
                                    case "AppInput_CouplerPir":
                                        countPir++;
                                        break;
                                    case "AppInput_CouplerLightSensor":
                                        countLight++;
                                        break;
                                }
                            }
                        }
                        if ((countButton == 4) && (countPir == 0) && (countLight == 0))
                            return true;

                        if ((countButton == 0) && (countPir == 1) && (countLight == 1))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Moves every other input on the same input coupler to parPreselectPort and clears its
        /// preselected short address at the same time. Inputs whose preselected port is invalid or
        /// already equal are left as they are.
        /// </summary>
        public void PreselectPortCouplerSynchronizePort(AppInput parInput, byte parPreselectPort)
        {
            var devTitel = ConnectDeviceTitel;
            if (devTitel != null)
            {
                DeviceTitel deviceTitel = devTitel.PropInputCoupler;
                if (deviceTitel != null)
                {
                    for (var ix = deviceTitel.UserCount - 1; ix >= 0; ix--)
                    {
                        devTitel = deviceTitel.UserGetElement(ix) as DeviceTitel;
                        if (devTitel != null)
                        {
                            var inputChannel = devTitel.AppInput;
                            if (inputChannel != null)
                            {
                                if ((inputChannel.preselectPort != null) && (inputChannel != parInput))
                                {
                                    if ((inputChannel.preselectPort.Valid) && (inputChannel.preselectPort.Wert != (parPreselectPort)))
                                    {
                                        inputChannel.preselectPort.ValidWert = parPreselectPort;
                                        inputChannel.preselectShortAddress.Clear();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The base class uses no KNX channels or function groups. Overrides report usage through
        /// parUsingInfo.
        /// </summary>
        public virtual bool IfBaosChannelUsed(UInt16 parChannel, ref string parUsingInfo)
        {
            return false;
        }
        public virtual bool IfBaosFunctionGroupUsed(byte parFunctionGroup, ref string parUsingInfo)
        {
            return false;
        }

        /// <summary>
        /// Gives the descriptor's KNX channel editor the application's KNX device, the current
        /// value and a usability callback, then adds the descriptor to parList. Any exception is
        /// swallowed, and the descriptor is then not added.
        /// </summary>
        protected void HelperAddKnxChannelDiscriptor(DataItemDiscriptorList parDeviceDataItemList, DataItemDiscriptorList parList, string parName)
        {
            try
            {
                DataItemDiscriptor dataItemChannel = parDeviceDataItemList.GetDataItemByName(parName);
                var dataItemEditor = dataItemChannel.DataItemEditor as DataItemEditor_KnxBaosChannel;
                var value = GetParameterByName(parName) as ValidUInt16;
                if (dataItemEditor != null && this.Application != null)
                {
                    dataItemEditor.SelectKnxBaos = this.Application.knxBaos;
                    dataItemEditor.SetActualElement(value, this.Application.DlgIsKnxBaosChannelUsable);
                }
                parList.AddItem(dataItemChannel);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the channel helper, but for function groups with a byte value. Here too, any
        /// exception leaves parList unchanged.
        /// </summary>
        protected void HelperAddKnxFunctionGroupDiscriptor(DataItemDiscriptorList parDeviceDataItemList, DataItemDiscriptorList parList, string parName)
        {
            try
            {
                DataItemDiscriptor dataItemChannel = parDeviceDataItemList.GetDataItemByName(parName);
                var dataItemEditor = dataItemChannel.DataItemEditor as DataItemEditor_KnxBaosFunctionGroup;
                var value = GetParameterByName(parName) as ValidByte;
                if (dataItemEditor != null)
                {
                    dataItemEditor.SelectKnxBaos = this.Application.knxBaos;
                    dataItemEditor.SetActualElement(value, this.Application.DlgIsKnxBaosFunctionGroupUsable);
                }
                parList.AddItem(dataItemChannel);
            }
            catch
            {
            }
        }
        #endregion

        #region Bralatix - Modus
        /// <summary>
        /// The base class offers no state query. BralatixStateQuery returns null and
        /// BralatixStateResult returns an empty string.
        /// </summary>
        public virtual bool BralatixStateSupported()
        {
            return false;
        }
        public virtual AppCheckBralatixStateHelper BralatixStateQuery()
        {
            return null;
        }
        public virtual string BralatixStateResult(AppCheckBralatixStateHelper parBralatixState)
        {
            return String.Empty;
        }
        #endregion

        /// <summary>
        /// Only for DALI inputs that were not renamed and are not virtual. The device data provider
        /// is asked for a base title using the coupler's GTIN, device index and channel. A result
        /// is applied through AutoTitel; otherwise the container generates a title on its own.
        /// </summary>
        public void SetDefaultTitle()
        {
            if ((this.InputFamily == TypeInputFamily.Dali) && ((titleChanged == null) || !titleChanged.Wert) && !IsVirtual)
            {
                var application = Application;
                var devTitle = ConnectDeviceTitel;
                if (application != null && devTitle != null)
                {
                    string newTitle = null;
                    if (devTitle.deviceTitelClass == TypeDeviceTitelClass.InputChannel)
                    {
                        DeviceTitel devCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, devTitle);
                        if (devCoupler != null)
                        {
                            newTitle = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("titelBase", DeviceDataProviderItem.DeviceClass.InputDevice, devCoupler.xGtin.Text, devTitle.deviceIndex.Wert, devTitle.channel.Wert);
                        }
                    }
                    else if (devTitle.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                    {
                        DeviceTitel devCoupler = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.ControlCoupler, devTitle);
                        if (devCoupler != null)
                        {
                            newTitle = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("titelBase", DeviceDataProviderItem.DeviceClass.ControlDevice, devCoupler.xGtin.Text, devTitle.deviceIndex.Wert, devTitle.channel.Wert);
                        }
                    }

                    if (newTitle != null)
                    {
                        application.DeviceTitelContainer.AutoTitel(devTitle, newTitle, false, false, true);
                        return;
                    }
                    application.DeviceTitelContainer.GenerateAutoTitel(devTitle);
                }
            }
        }

        /// <summary>
        /// Visible in group boxes only when the input is not a crown function. The action is not
        /// used in the base rule.
        /// </summary>
        public virtual bool WebUiVisibleInGroupBoxByAction(AppAction parAction)
        {
            return !IsCrownFunction;
        }
        /// <summary>
        /// True when at least one AppAction in the mapping makes the input visible.
        /// </summary>
        public bool WebUiVisibleInGroupBoxByActionMapping(AppActionMapping parActionMapping)
        {
            for (var idx = 0; idx < parActionMapping.Count; idx++)
            {
                var action = parActionMapping.GetElement(idx) as AppAction;
                if (action != null)
                {
                    if (WebUiVisibleInGroupBoxByAction(action))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first valid idName of a UDP sender output found inside one of the four UDP
        /// action kinds, in child order, and -1 when there is none.
        /// </summary>
        public int GetConnectedLanOutputId()
        {
            for (var actionIdx = 0; actionIdx < this.Count; actionIdx++)
            {
                var action = this.GetElement(actionIdx) as AppAction;
                if (action != null)
                {
                    if ((action.XmlName == "AppAction_Button_Udp")
                    || (action.XmlName == "AppAction_Switch_Udp")
                    || (action.XmlName == "AppAction_Pir_Udp")
                    || (action.XmlName == "AppAction_LightSensor_Udp"))
                    {
                        for (var ix = 0; ix < action.Count; ix++)
                        {
                            var lanOutput = action.GetElement(ix) as AppOutput_UdpSender;
                            if (lanOutput != null)
                            {
                                if (lanOutput.idName.Valid)
                                {
                                    return lanOutput.idName.Wert;
                                }
                            }
                        }
                    }
                }
            }
            return -1;
        }
    }
}
