/*
 * Models a pushbutton reached through a coupler module as an application input. It exposes its
 * properties to an editor, generates device configuration, and moves to a switch input on request.
 * The device is reached through the DeviceTitel attached as a child element. From that title the
 * class resolves either an input channel or an IEC control instance, and every property read,
 * title and generation step branches on which of the two is present; with neither, it falls back
 * to the virtual title or the preselected port. A shared static descriptor list and connect filter
 * are built once by InitClass and used by all instances. Generation starts with GenerateInit,
 * which clears the enabled press kinds; GenerateAddEventList then turns the enabled flags into
 * configurationId or eventFilter bits, written to the BralatixData buffers and queued as change
 * items for the real element.
 */
namespace DaliApplication
{
    using System;
    using System.ComponentModel;
    using System.Text;
    //
    using Common;
    using DaliCommunication;
    using DaliInputDevice;
    using DaliControlDevice;
    using Bralatix;

    /// <summary>
    /// Diese Klasse passt den allgemeinen Eingang (AppInput) auf Taster mit 
    /// Kopplermodul an. Die Auswertung der Eingangssignale erfolgt direkt (über
    /// Aktionen) und nicht über ein Event-System.
    /// </summary>
    public class AppInput_CouplerButton : AppInput
    {
        #region Fields
 
        /// <summary>
        /// Descriptor list shared by every instance. Built once by InitClass, and the constructor,
        /// FillDataItemDiscriptorList and all data item lookups resolve names through it.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Shared filter of XML names that may be added as children. Add rejects anything outside
        /// it; it is filled once in InitClass with DeviceTitel and six button action types.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter;

        // private data fields

        /// <summary>
        /// Kurzer Tastendruck soll unterstützt werden.
        /// </summary>
        public ValidBool shortPressSupported;

        /// <summary>
        /// Langer Tastendruck soll unterstützt werden.
        /// </summary>
        public ValidBool longPressSupported;

        /// <summary>
        /// Doppelter Tastendruck soll unterstützt werden.
        /// </summary>
        public ValidBool doublePressSupported;

        /// <summary>
        /// Short press enable.
        /// </summary>
        // Kurzer Tastendruck freigeschalten.
        public ValidBool shortPressEnabled;

        /// <summary>
        /// Long press enable.
        /// </summary>
        // Langer Tastendruck freigeschalten.
        public ValidBool longPressEnabled;

        /// <summary>
        /// Double press enable.
        /// </summary>
        // Doppelter Tastendruck freigeschalten.
        public ValidBool doublePressEnabled;

        /// <summary>
        /// Feedback enable.
        /// </summary>
        // Rückführung eingeschaltet (nur bei IEC-Taster).
        public ValidBool enableFeedback;

        /// <summary>
        /// Liste der Lichtsteuerlisten mit Rückführung.
        /// </summary>
        public ElementContainer feedbackLightControlLists;

        /// <summary>
        /// A coupler button always reports the Dali input family, whatever device is attached.
        /// </summary>
        public override TypeInputFamily InputFamily
        {
            get
            {
                return TypeInputFamily.Dali;
            }
        }

        /// <summary>
        /// Titel des Elements. Wenn noch kein Gerät angebunden ist, wird ein leerer Titel zurückgegeben.
        /// </summary>
        [Browsable(false)]
        public override ValidString Titel
        {
            // Without a connected device title there is no name to show, so a new, empty
            // ValidString is returned instead of null.
            get
            {
                DeviceTitel device = ConnectDeviceTitel;
                if (device != null)
                {
                    return device.Titel;
                }
                return new ValidString();
            }
        }

        /// <summary>
        /// Voller Titel des Elements.
        /// </summary>
        [Browsable(true)]
        public override ValidString TitelFull
        {
            // Starts from the device's full title, or from Titel when no device is attached. That
            // value is replaced in template projects and for dummy devices.
            get
            {
                ValidString titelFull = new ValidString();
                DeviceTitel device = ConnectDeviceTitel;
                if (device != null)
                {
                    titelFull.SetValidString = device.TitelFull;
                }
                else
                {
                    titelFull.SetValidString = Titel;
                }
                // Template projects build a placeholder in braces. The coupler part is added only
                // when a coupler title exists, and "___" stands for any part without a valid
                // template text. Example: coupler template "K1" and no own template give
                // "{K1.___}"; no coupler and own template "T" give "{T}".
                if (IsTemplateProject == true)
                {
                    StringBuilder titelTmp = new StringBuilder();
                    titelTmp.Append("{");
                    DeviceTitel coupler = ConnectDeviceTitelCoupler;
                    if (coupler != null)
                    {
                        if (coupler.titleTemplateCoupler != null && coupler.titleTemplateCoupler.Valid == true)
                        {
                            titelTmp.Append(coupler.titleTemplateCoupler.Text);
                        }
                        else
                        {
                            titelTmp.Append("___");
                        }
                        titelTmp.Append(".");
                    }
                    if (titleTemplate != null && titleTemplate.Valid == true)
                    {
                        titelTmp.Append(titleTemplate.Text);
                    }
                    else
                    {
                        titelTmp.Append("___");
                    }
                    titelTmp.Append("}");
                    titelFull.ValidText = titelTmp.ToString();
                }
                else if (dummyDevice.Wert == true)
                {
                    StringBuilder titelTmp = new StringBuilder();
                    titelTmp.Append("{");
                    DeviceTitel coupler = ConnectDeviceTitelCoupler;
                    if (coupler != null)
                    {
                        titelTmp.Append(coupler.Titel.Text);
                        titelTmp.Append(".");
                    }
                    titelTmp.Append(Titel.Text);
                    titelTmp.Append("}");
                    titelFull.ValidText = titelTmp.ToString();
                }
                return titelFull;
            }
        }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            get
            {
                // Returns the shared static filter, so every instance reports the same allowed
                // child names.
                return AppInput_CouplerButton.connectXmlNameFilter;
            }
        }

        /// <summary>
        /// The sub coupler is looked up from the connected title by device class InputSubCoupler at
        /// index 0. The result is null when no title is attached or no such sub device exists.
        /// </summary>
        public DeviceTitel TorverexDevice
        {
            // Gibt den 'InputSubCoupler' des TORVEREX-Devices zurück
            get
            {
                DeviceTitel titel = ConnectDeviceTitel;
                if (titel != null)
                {
                    return DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputSubCoupler, titel, 0);
                }
                return null;
            }
        }

        /// <summary>
        /// Liest den Device-Typ aus.
        /// </summary>
        public bool IsTorverexDevice
        {
            get
            {
                // True exactly when TorverexDevice resolves a sub coupler. This value decides
                // whether the sub GTIN, GTIN info and serial number items are shown.
                if (TorverexDevice != null)
                {
                    return true;
                }
                return false;
            }
        }
        public bool IsFeedback
        {
            // Feedback is reported only for a real control instance whose ControlInstance301 child
            // has bit 0 set in either p332_Capability or p332b_Capability; each value counts only
            // when it is valid. Example: p332_Capability invalid and p332b_Capability 0x03 gives
            // true. Input channel devices therefore always give false.
            get
            {
                ControlInstance instance = RealControlInstance;
                if (instance != null)
                {
                    ControlInstance301 instance301 = instance.GetElementByXmlName("ControlInstance301") as ControlInstance301;
                    if (instance301 != null)
                    {
                        if(instance301.p332_Capability.Valid==true && (instance301.p332_Capability.Wert & 1)!=0)
                        {
                            return true;
                        }
                        if (instance301.p332b_Capability.Valid == true && (instance301.p332b_Capability.Wert & 1) != 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Initialisiert die Klasse.
        /// </summary>
        public static void InitClass()
        {
            // The descriptor list is built only once. The guard lets both the constructor and
            // outside callers invoke InitClass without doubling entries.
            if (dataItemList == null)
            {
                DataItemDiscriptor discriptor = null;

                dataItemList = new DataItemDiscriptorList();
                // The inherited default descriptors are added first, then the button-specific
                // ones. The order of AddItem calls here is the order the full list is offered in
                // when FillDataItemDiscriptorList adds everything.
                InitClassDefault(dataItemList);
                dataItemList.AddItem(new DataItemDiscriptor("shortPressSupported", 50));
                dataItemList.AddItem(new DataItemDiscriptor("longPressSupported", 50));
                dataItemList.AddItem(new DataItemDiscriptor("doublePressSupported", 50));
                dataItemList.AddItem(new DataItemDiscriptor("shortPressEnabled", 50));
                dataItemList.AddItem(new DataItemDiscriptor("longPressEnabled", 50));
                dataItemList.AddItem(new DataItemDiscriptor("doublePressEnabled", 50));
                dataItemList.AddItem(new DataItemDiscriptor("enableFeedback", "Feedback", "IDS_C_Extended", false));
                dataItemList.AddItem(new DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", false));
                discriptor = new DataItemDiscriptor("titleTemplateCoupler", "IDS_P_TitleTemplateCoupler", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(discriptor);
                dataItemList.AddItem(new DataItemDiscriptor("titleSubCoupler", "IDS_P_TitleSubCoupler", "IDS_C_Default", false));
                discriptor = new DataItemDiscriptor("existing", "IDS_P_Existing", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_Bool();
                dataItemList.AddItem(discriptor);
                // The shared coupler helper adds its device descriptors at this point. This puts
                // them between the title entries and the sub coupler GTIN entries.
                AppInputCouplerHelper.InitDevice(dataItemList);
                dataItemList.AddItem(new DataItemDiscriptor("subGtin", "IDS_P_Gtin", "IDS_C_RealDeviceEcu", true));
                dataItemList.AddItem(new DataItemDiscriptor("subGtinInfo", "IDS_P_GtinText", "IDS_C_RealDeviceEcu", true));
                dataItemList.AddItem(new DataItemDiscriptor("subSerialNumber", "IDS_P_SerialNumber", "IDS_C_RealDeviceEcu", true));
                // The preselected port editor maps byte values to labels. 255 means "Virtual",
                // meaning no port chosen, and 0 to 3 map to ports A to D. Code elsewhere in this
                // class treats 255 as "no preselection".
                discriptor = new DataItemDiscriptor("preselectPort", "IDS_P_PreselectPort", "IDS_C_VirtualDevice", false);
                DataItemEditor_ListToByte editor = new DataItemEditor_ListToByte();
                editor.AddItem(255, "Virtual");
                editor.AddItem(0, "A");
                editor.AddItem(1, "B");
                editor.AddItem(2, "C");
                editor.AddItem(3, "D");
                discriptor.DataItemEditor = editor;
                dataItemList.AddItem(discriptor);
                dataItemList.AddItem(new DataItemDiscriptor("preselectShortAddress", "IDS_P_PreselectShortAddress", "IDS_C_VirtualDevice", true));

                // dummyDevice is put straight into the underlying list rather than through
                // AddItem. It gets a plain name and number descriptor like the press flags.
                dataItemList.list.Add(new DataItemDiscriptor("dummyDevice", 20));
                dataItemList.AddItem(new DataItemDiscriptor("deviceType", "IDS_DeviceType", "IDS_C_ControlDevice", true));
            }
            // The connect filter is guarded separately, so it is still created if the descriptor
            // list already existed.
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");
                connectXmlNameFilter.Add("AppAction_Button_Relay");
                connectXmlNameFilter.Add("AppAction_Button_SequencerManager");
                connectXmlNameFilter.Add("AppAction_Button_Udp");
                connectXmlNameFilter.Add("AppAction_Button_LightList");
                connectXmlNameFilter.Add("AppAction_Button_KnxBlind");
                connectXmlNameFilter.Add("AppAction_Button_StateVariableContol");
            }
        }

        /// <summary>
        /// Initialisiert eine Instanz der Klasse.
        /// </summary>
        public AppInput_CouplerButton()
        {
            // Makes sure the static descriptors exist before InitDefault and the GetDataItemByName
            // calls below read from them.
            if (dataItemList == null)
            {
                InitClass();
            }
            this.xmlName = "AppInput_CouplerButton";
            this.name = "IDS_N_CouplerButton";
            this.propertyGridColorStyleId = 1;
            // InitDefault must run before the button fields are created, because they are appended
            // to dataItems after the inherited defaults.
            InitDefault(dataItemList, false, true);
            // Defaults: short press is supported and enabled; long and double press are neither.
            // UpdateToRealDevice later overwrites the supported flags from the real or virtual
            // device.
            this.shortPressSupported = new ValidBool(dataItemList.GetDataItemByName("shortPressSupported"), this);
            this.dataItems.Add(this.shortPressSupported);
            this.shortPressSupported.ValidWert = true;
            this.longPressSupported = new ValidBool(dataItemList.GetDataItemByName("longPressSupported"), this);
            this.dataItems.Add(this.longPressSupported);
            this.longPressSupported.ValidWert = false;
            this.doublePressSupported = new ValidBool(dataItemList.GetDataItemByName("doublePressSupported"), this);
            this.dataItems.Add(this.doublePressSupported);
            this.doublePressSupported.ValidWert = false;
            this.shortPressEnabled = new ValidBool(dataItemList.GetDataItemByName("shortPressEnabled"), this);
            this.dataItems.Add(this.shortPressEnabled);
            this.shortPressEnabled.ValidWert = true;
            this.longPressEnabled = new ValidBool(dataItemList.GetDataItemByName("longPressEnabled"), this);
            this.dataItems.Add(this.longPressEnabled);
            this.longPressEnabled.ValidWert = false;
            this.doublePressEnabled = new ValidBool(dataItemList.GetDataItemByName("doublePressEnabled"), this);
            this.dataItems.Add(this.doublePressEnabled);
            this.doublePressEnabled.ValidWert = false;
            this.enableFeedback = new ValidBool(dataItemList.GetDataItemByName("enableFeedback"), this);
            this.dataItems.Add(this.enableFeedback);
            // Feedback is switched on by default. It only takes effect when IsFeedback also holds;
            // see UpdateFeedbackConnection and GenerateFeedbackAddToLightControlList.
            this.enableFeedback.ValidWert = true;
            this.preselectPort = new ValidByte(dataItemList.GetDataItemByName("preselectPort"), this);
            // 255 marks the port as not preselected (the "Virtual" entry). preselectShortAddress
            // is created without a value and is offered only once a real port is chosen.
            this.preselectPort.ValidWert = 255;
            this.dataItems.Add(this.preselectPort);
            this.preselectShortAddress = new ValidByte(dataItemList.GetDataItemByName("preselectShortAddress"), this);
            this.dataItems.Add(this.preselectShortAddress);
            // A new button is not a dummy device. MakeClone sets this flag when a template is
            // copied into a device configuration project.
            dummyDevice = new ValidBool(dataItemList.GetDataItemByName("dummyDevice"), this);
            dummyDevice.ValidWert = false;
            this.dataItems.Add(dummyDevice);
        }

        public override string TitelBase
        {
            get
            {
                // The base title is the localized resource text for "IDS_Button", independent of
                // any connected device.
                return Resource.GetString("IDS_Button");
            }
        }

        /// <summary>
        /// Methode zum Senden von Nachrichten.
        /// </summary>
        /// <param name="message">
        /// Nachricht.
        /// </param>
        public override void SendMessage(ChangeMessage message)
        {
            // Only a change of this element's own preselectPort triggers the coupler port
            // synchronisation. It runs before the base class handles the message, so the coupler
            // already holds the new port when the message moves on.
            if(message.element == this && message.type == TypeMessage.ChangeValue && message.name=="preselectPort")
            {
                // Falls 'Taster mit Kopplermodul' betroffen ist, Port vom Koppler synchronisieren
                PreselectPortCouplerSynchronizePort(this, preselectPort.Wert);
            }
            base.SendMessage(message);
        }

        /// <summary>
        /// Liefert die Liste der erlaubten Eigenschaften des Elements.
        /// </summary>
        /// <param name="list">
        /// Liste im die Elemente eingetragen werden.
        /// </param>
        /// <param name="onlyDefault">
        /// Wenn gesetzt, sollen nur die wichtigsten Eigenschaften der Klasse eingetragen werden.
        /// </param>
        /// <param name="deep">
        /// Aktuelle Tiefe in der Rekursion.
        /// </param>
        /// <param name="deepMax">
        /// Maximal erlaubte Tiefe in der Rekursion.
        /// </param>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault,
            int deep, int deepMax)
        {
            // Items are added only for a recursion depth above 0 and no greater than deepMax. The
            // read-only marking for dummy devices and the base call below still run at any depth.
            if (deep <= deepMax && deep > 0)
            {
                // onlyDefault selects a short, state-dependent set of items; otherwise the whole
                // static list is added in one step.
                if (onlyDefault == true)
                {
                    AppApplication app = Application;
                    // Template-only applications (libraries) show the template titles instead of
                    // the real title, coupler title and activation.
                    if (app != null && app.onlyTemplate.Wert == true)
                    {
                        // 'Template Editor' Projekt (Bibliothek)
                        if (this.IsTitelFull == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titleTemplateCoupler"));
                        }
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                        DeviceTitel titel = ConnectDeviceTitel;
                        // The sub coupler title is offered only when the connected title has a sub
                        // coupler. SetDataItem relies on the same lookup to rename it.
                        if (titel != null && titel.PropInputSubCoupler != null)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titleSubCoupler"));
                        }
                        if (this.IsTitelFull == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("titleCoupler"));
                        }
                        // Dummy devices get no "activated" item; FillDataItemDiscriptorList also
                        // marks their whole list read-only below.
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

                    // With a real input channel or control instance, the shared coupler helper
                    // chooses the device items. The branch below only covers the virtual case.
                    if ((RealInputChannel != null || RealControlInstance != null))
                    {
                        AppInputCouplerHelper.FillDataItemDiscriptorList(this, list, dataItemList);
                    } 
                    else 
                    {
                        // Virtuelles Gerät (bisher wurde kein reales Gerät zugewiesen)
                        DeviceTitel titel = ConnectDeviceTitel;
                        // A virtual title that already has a valid short address shows the
                        // addressing items. GetDataItemStringObject answers these from the title
                        // itself when no real device exists.
                        if (titel != null && titel.shortAddress.Valid == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("protocolMode"));
                            list.AddItem(dataItemList.GetDataItemByName("gtin"));
                            list.AddItem(dataItemList.GetDataItemByName("gtinInfo"));
                            list.AddItem(dataItemList.GetDataItemByName("serialNumber"));
                            list.AddItem(dataItemList.GetDataItemByName("randomAddress"));
                            list.AddItem(dataItemList.GetDataItemByName("port"));
                            list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
                            list.AddItem(dataItemList.GetDataItemByName("channel"));
                            list.AddItem(dataItemList.GetDataItemByName("deviceIndex"));
                        }
                        else if (PreselectPortIsPartOfCoupler() == true && app != null && 
                            app.applicationOptions.visibleMaintenance.Wert == true &&
                            app.applicationOptions.visibleOfflineAddressing.Wert == true)
                        {
                            list.AddItem(dataItemList.GetDataItemByName("preselectPort"));
                            if (preselectPort.Valid==true && preselectPort.Wert!= 255)
                            {
                                list.AddItem(dataItemList.GetDataItemByName("preselectShortAddress"));
                            }
                        }
                    }
                    if (IsTorverexDevice == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("subGtin"));
                        list.AddItem(dataItemList.GetDataItemByName("subGtinInfo"));
                        list.AddItem(dataItemList.GetDataItemByName("subSerialNumber"));
                    }
                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                    // enableFeedback is offered only for devices whose capability bits report
                    // feedback, so the switch is never shown for input channel devices.
                    if (IsFeedback == true)
                    {
                        list.AddItem(dataItemList.GetDataItemByName("enableFeedback"));
                    }
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            // Dummy devices are shown read-only. This is applied before the base call, so base
            // items added afterwards are also covered, if AllReadOnly acts on the whole list.
            if (dummyDevice.Wert == true)
            {
                list.AllReadOnly = true;
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Gibt den aktuellen Wert einer einzelnen Dateneigenschaft ab.
        /// </summary>
        /// <param name="discriptor">
        /// Zu lesende Eigenschaft.
        /// </param>
        /// <returns>
        /// Beschreibung und Wert der Eigenschaft.
        /// </returns>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // Returns the value for one descriptor name. A recognised case whose source is missing
            // falls through to the final null; unknown names go to the base class.
            DeviceTitel titel = null;
            DeviceTitel titel2 = null;

            switch (discriptor.Name)
            {
                case "titel":
                    if (Titel != null)
                    {
                        return Titel.ToStringObject();
                    }
                    break;

                case "titelFull":
                    if (TitelFull != null)
                    {
                        return TitelFull.ToStringObject();
                    }
                    break;

                // The coupler template title comes from the coupler title, not from the connected
                // title, so it is null when no coupler is attached.
                case "titleTemplateCoupler":
                    titel = ConnectDeviceTitelCoupler;
                    if (titel != null)
                    {
                        return titel.titleTemplateCoupler.ToStringObject();
                    }
                    break;

                case "titleSubCoupler":
                    titel = ConnectDeviceTitel;
                    if (titel != null)
                    {
                        titel2 = titel.PropInputSubCoupler;
                        if (titel2 != null)
                        {
                            return titel2.Titel.ToStringObject();
                        }
                    }
                    break;

                // The lookup order is: real input device, then real control device (IEC), then the
                // virtual title if it has a valid short address. The first source found answers
                // the whole request.
                case "gtin":
                case "gtinInfo":
                case "serialNumber":
                case "firmwareVersion":
                case "version":
                case "randomAddress":
                case "port":
                case "shortAddress":
                    InputChannel inputChannel = RealInputChannel;
                    if (inputChannel != null && inputChannel.inputDevice != null)
                    {
                        return inputChannel.inputDevice.GetDataItemStringObject(discriptor);
                    }
                    // Control instance element (IEC)
                    ControlInstance insTance = RealControlInstance;

                    if (insTance != null && insTance.controlDevice != null)
                    {
                        return insTance.controlDevice.GetDataItemStringObject(discriptor);
                    }
                    // Virtuelles Gerät (kein reales Gerät angebunden)
                    titel = ConnectDeviceTitel;
                    if (titel != null && titel.shortAddress.Valid == true)
                    {
                        // For a virtual device, gtinInfo is derived rather than stored. The
                        // title's GTIN is looked up as a short name among input devices first, and
                        // among control devices if that gives nothing.
                        if (discriptor.Name == "gtinInfo")
                        {
                            StringObject stringObjTmp = titel.GetDataItemStringObject("gtin");
                            if (stringObjTmp != null)
                            {
                                string gtinShortName = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName",
                                    DeviceDataProviderItem.DeviceClass.Input, stringObjTmp.Text);
                                if (string.IsNullOrEmpty(gtinShortName) == true)
                                {
                                    gtinShortName = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName",
                                    DeviceDataProviderItem.DeviceClass.ControlDevice, stringObjTmp.Text);
                                }
                                // The short name may still be null or empty if neither device
                                // class knows the GTIN; it is wrapped as it is.
                                return new StringObject(gtinShortName);
                            }
                        }
                        else
                        {
                            // All other hardware names, including firmwareVersion and version, are
                            // read from the virtual title under the same descriptor.
                            return titel.GetDataItemStringObject(discriptor);
                        }
                    }
                    break;

                // The protocol mode follows the class of the connected title: an input channel
                // shows the Syrovio coupler mode, a control instance the IEC mode, and any other
                // class gives null.
                case "protocolMode":
                    titel = ConnectDeviceTitel;
                    if (titel != null)
                    {
                        switch (titel.deviceTitelClass)
                        {
                            case TypeDeviceTitelClass.InputChannel:
                                return new StringObject(Resource.GetString("IDS_V_CouplerModeSyrovio"));
                            case TypeDeviceTitelClass.ControlInstance:
                                return new StringObject(Resource.GetString("IDS_V_CouplerModeIec"));
                        }
                    }
                    break;

                case "deviceIndex":
                    titel = ConnectDeviceTitel;
                    if (titel != null && titel.shortAddress.Valid == true)
                    {
                        return titel.GetDataItemStringObject(discriptor);
                    }
                    break;

                // The channel is read from the real input channel or control instance element
                // itself rather than from its device. This differs from the hardware names above;
                // the virtual title is again the last fallback.
                case "channel":
                    inputChannel = RealInputChannel;
                    if (inputChannel != null)
                    {
                        return inputChannel.GetDataItemStringObject(discriptor);
                    }
                    // Control instance element (IEC)
                    insTance = RealControlInstance;

                    if (insTance != null)
                    {
                        return insTance.GetDataItemStringObject(discriptor);
                    }
                    // Virtuelles Gerät (bisher wurde kein reales Gerät zugewiesen)
                    titel = ConnectDeviceTitel;
                    if (titel != null && titel.shortAddress.Valid == true)
                    {
                        return titel.GetDataItemStringObject(discriptor);
                    }
                    break;

                // The sub coupler values are read from the TorverexDevice title under its own
                // names, "gtin" and "serialNumber", not under the sub-prefixed names.
                case "subGtin":
                    titel = TorverexDevice;
                    if (titel != null)
                    {
                        return titel.GetDataItemStringObject("gtin");
                    }
                    break;

                case "subGtinInfo":
                    titel = TorverexDevice;
                    if (titel != null)
                    {
                        StringObject stringObjTmp = titel.GetDataItemStringObject("gtin");
                        if (stringObjTmp != null)
                        {
                            // The descriptive text is looked up as "titelBase" for the input
                            // device class. It passes a fixed GTIN string together with the sub
                            // coupler's own GTIN.
                            return new StringObject(DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("titelBase", DeviceDataProviderItem.DeviceClass.Input,
                                "4008321957085", stringObjTmp.Text));
                        }
                    }
                    break;

                case "subSerialNumber":
                    titel = TorverexDevice;
                    if (titel != null)
                    {
                        return titel.GetDataItemStringObject("serialNumber");
                    }
                    break;
                default:
           
                    return (base.GetDataItemStringObject(discriptor));
            }
            return null;
        }

        /// <summary>
        /// Rückgabe des reinen Benutzer-Strings.
        /// </summary>
        /// <returns>
        /// Benutzer-String.
        /// </returns>
        public override string ToString()
        {
            // Builds "<label>: <full title> [<port><short address>]" and appends "-<channel>" only
            // for input devices with more than one channel. Example: short address 12 on channel 3
            // of a four-channel device ends in "12-3]" after the port text. An unusable title
            // shows "??? " instead of the brackets, and with no title only the label is returned.
            StringBuilder builder = new StringBuilder();

            builder.Append(Resource.GetString("IDS_PushbuttonCoupler") + ": ");
            DeviceTitel titel = ConnectDeviceTitel;
            if (titel != null)
            {
                builder.Append(TitelFull.Text);
                builder.Append(" ");
                if (titel.CheckUsable() == true)
                {
                    builder.Append("[");
                    builder.Append(DaliHelper.PortToString(titel.port.Wert));
                    builder.Append(titel.shortAddress.Wert);
                    InputChannel channel = RealInputChannel;
                    if (channel != null && channel.inputDevice != null)
                    {
                        if (channel.inputDevice.channelSize.Wert > 1)
                        {
                            builder.Append("-");
                            builder.Append(channel.channel.Wert.ToString());
                        }
                    }
                    builder.Append("]");
                }
                else
                {
                    builder.Append("??? ");
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Hinzufügen eines Elements der Liste.
        /// </summary>
        /// <param name="item">
        /// Element das eingefügt werden soll.
        /// </param>
        /// <param name="messageFilter">
        /// Rückwärtsreferenzen zum Aktivieren der Synchronisation.
        /// </param>
        /// <param name="changeMessageFilter">
        /// Filter nach Art der Meldung.
        /// </param>
        /// <returns>
        /// Index des eingefügten Elements.
        /// </returns>
        public override int Add(Element item, TypeMessageFilter messageFilter,
            StringContainer changeMessageFilter)
        {
            // Only elements whose XmlName passes the shared connect filter are attached. Null or
            // any other type returns -1 and is not added.
            if (item != null && AppInput_CouplerButton.connectXmlNameFilter.Filter(item.XmlName) == true)
            {
                return base.Add(item, messageFilter, changeMessageFilter);
            }
            return -1;
        }

        /// <summary>
        /// Prüft ob ein einzelnes Datenitem gesetzt werden kann.
        /// </summary>
        /// <param name="name">
        /// Name des Datenitems.
        /// </param>
        /// <param name="discriptor">
        /// Beschreibung des Datenitems.
        /// </param>
        /// <param name="valueString">
        /// Wert in der Datenitem setzen werden soll in Stringrepräsentation, Rückgabe des tatsächlich
        /// akzeptierten Stringwertes.
        /// </param>
        /// <param name="parError">
        /// Rückgabe von Kommentaren zum Setzen von Datenitems (z.B. eingeschränkter Wertebereich).
        /// </param>
        /// <returns>
        /// Wenn 'true' zurückgegeben wird, ist das Datenitem setzbar.
        /// </returns>
        public override bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString,
            ref string parError)
        {
            // The sub coupler title is always accepted here. Whether it can really be set is
            // decided only in SetDataItem.
            if (name == "titleSubCoupler")
            {
                return true;
            }
            return base.CheckDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// Setzen eines einzelnen Datenitems.
        /// </summary>
        /// <param name="name">
        /// Name des Datenitems.
        /// </param>
        /// <param name="discriptor">
        /// Beschreibung des Datenitems.
        /// </param>
        /// <param name="valueString">
        /// Wert in der Datenitem setzen werden soll in Stringrepräsentation, Rückgabe des tatsächlich
        /// akzeptierten Stringwertes.
        /// </param>
        /// <param name="parError">
        /// Rückgabe von Kommentaren zum Setzen von Datenitems (z.B. eingeschränkter Wertebereich).
        /// </param>
        /// <returns>
        /// Wenn 'true' wird das Datenitem gesetzt.
        /// </returns>
        public override bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString,
            ref string parError)
        {
            // The new name is written to the sub coupler title, and the accepted text is handed
            // back through valueString. With no connected title or no sub coupler, the call
            // returns false and nothing changes.
            if (name == "titleSubCoupler")
            {
                DeviceTitel connectDeviceTitel = ConnectDeviceTitel;

                if (connectDeviceTitel != null)
                {
                    // Input modul
                    DeviceTitel subCouplerTitel = connectDeviceTitel.PropInputSubCoupler;

                    if (subCouplerTitel != null)
                    {
                        subCouplerTitel.ChangeTitel(valueString);
                        valueString = subCouplerTitel.Titel.Text;
                        return true;
                    }
                }
                return false;
            }
            return base.SetDataItem(name, discriptor, ref valueString, ref parError);
        }

        /// <summary>
        /// Übernahme der Gerätedaten vom realen Gerät.
        /// </summary>
        public override void UpdateToRealDevice()
        {
            // Fills the three supported flags from the device. The sources are the input channel's
            // configurationFeature bits, the presence of a control instance, or the preselected
            // port when virtual.
            DeviceTitel titel = ConnectDeviceTitel;
            if (titel != null)
            {
                InputChannel inputChannel = (titel.UserGetElementByXmlName("InputChannel") as InputChannel);
                if (inputChannel != null && inputChannel.configurationFeature.Valid == true)
                {
                    // Bits 0, 3 and 6 of configurationFeature map to short, long and double press,
                    // the same positions as the 0x01, 0x08 and 0x40 masks in GenerateAddEventList.
                    // Example: configurationFeature 0x09 gives short and long supported, double
                    // not.
                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 0) == true)
                    {
                        shortPressSupported.ValidWert = true;
                    }
                    else
                    {
                        shortPressSupported.ValidWert = false;
                    }
                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 3) == true)
                    {
                        longPressSupported.ValidWert = true;
                    }
                    else
                    {
                        longPressSupported.ValidWert = false;
                    }
                    if (Binary.CheckBit(inputChannel.configurationFeature.Wert, 6) == true)
                    {
                        doublePressSupported.ValidWert = true;
                    }
                    else
                    {
                        doublePressSupported.ValidWert = false;
                    }
                    // An input channel without a valid configurationFeature skips this block and
                    // falls through to the control instance check.
                    return;
                }
                // A control instance (IEC) is taken to support all three press kinds.
                if ((titel.UserGetElementByXmlName("ControlInstance") as ControlInstance) != null)
                {
                    shortPressSupported.ValidWert = true;
                    longPressSupported.ValidWert = true;
                    doublePressSupported.ValidWert = true;
                    return;
                }
            }
            // Virtuelles Device
            if (preselectPort.Valid == true && preselectPort.Wert != 255)
            {
                shortPressSupported.ValidWert = true;
                longPressSupported.ValidWert = true;
                doublePressSupported.ValidWert = true;
                return;
            }
            shortPressSupported.ValidWert = false;
            longPressSupported.ValidWert = false;
            doublePressSupported.ValidWert = false;
        }

        /// <summary>
        /// Short press enable.
        /// </summary>
        public bool EnableShortPress()
        {
            // A press kind is enabled only if its supported flag is valid and true. Otherwise the
            // method returns false and leaves the enabled flag unchanged. The long and double
            // variants below follow the same rule.
            if (shortPressSupported.Valid == false || shortPressSupported.Wert == false)
            {
                return false;
            }
            shortPressEnabled.ValidWert = true;
            return true;
        }

        /// <summary>
        /// Long press enable.
        /// </summary>
        public bool EnableLongPress()
        {
            if (longPressSupported.Valid == false || longPressSupported.Wert == false)
            {
                return false;
            }
            longPressEnabled.ValidWert = true;
            return true;
        }

        /// <summary>
        /// Double press enable.
        /// </summary>
        public bool EnableDoublePress()
        {
            if (doublePressSupported.Valid == false || doublePressSupported.Wert == false)
            {
                return false;
            }
            doublePressEnabled.ValidWert = true;
            return true;
        }

        public override void UpdateFeedbackConnection()
        {
            // Does nothing unless the device reports feedback and feedback is switched on, so an
            // existing list is left as it is in that case.
            if (IsFeedback == false || enableFeedback.Wert==false)
            {
                return;
            }
            if (feedbackLightControlLists != null)
            {
                // The list is rebuilt from the current children on each call, so removed actions
                // drop out. It is only created once a matching action is found and stays null
                // otherwise.
                feedbackLightControlLists.Clear();
            }
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                // Each child action with a light control list is recorded. This button is also
                // registered with that list for monitoring, which
                // GenerateFeedbackAddToLightControlList later matches against.
                AppAction action = GetElement(i) as AppAction;
                if (action != null && action.lightControlList != null)
                {
                    if (feedbackLightControlLists == null)
                    {
                        feedbackLightControlLists = new ElementContainer();
                    }
                    feedbackLightControlLists.Add(action);
                    // Add current element to monitoring list from light control list
                    action.lightControlList.AddDeviceToMonitoringList(this);
                }
            }
        }

        /// <summary>
        /// Init generate of all app elements.
        /// </summary>
        public override void GenerateInit()
        {
            // The enabled flags are cleared before the base initialisation, so a value left from
            // an earlier generation run does not carry into this one.
            shortPressEnabled.Clear();
            longPressEnabled.Clear();
            doublePressEnabled.Clear();
            base.GenerateInit();
        }

        /// <summary>
        /// Prepare generate event elements for not used hardware pushbuttons.
        /// </summary>
        /// <param name="bralatixData">
        /// Lokaler Puffer aller BRALATIX relevanten Daten.
        /// </param>
        /// <param name="error">
        /// Container mit Fehlermeldungen die während der Generierung auftreten können.
        /// </param>
        /// <returns>
        /// Im Fehlerfall 'false' zurückgeben.
        /// </returns>
        public override bool GeneratePrepareForNotUsed(BralatixData bralatixData, ErrorContainer error)
        {
            // The base preparation runs first, and its failure stops here. A deactivated button
            // then returns success without writing any configuration.
            if (base.GeneratePrepareForNotUsed(bralatixData, error) == false)
            {
                return false;
            }
            // F3040528: Output should be terminated if the device is not longer used
            if(activated.Wert==false)
            {
                return true;
            }
            DeviceTitel titel = ConnectDeviceTitel;

            if (titel != null)
            {
                // The input channel and control instance branches are independent checks, not
                // alternatives, so either or both may write configuration.
                InputChannel inputChannel = RealInputChannel;
                if (inputChannel != null)
                {
                    InputDeviceChannelConfig instance = bralatixData.inputDeviceChannelConfigContainer.
                        GetInputDeviceChannel(Port, ShortAddress, InputChannel);
                    if (instance != null)
                    {
                        // 0x09 is written both into the channel config buffer, which is looked up
                        // by port, short address and channel, and as a queued change item for the
                        // real input channel.
                        instance.configurationId.ValidWert = 0x09;  // Extended + Double click

                        // Each value is written twice: into the BRALATIX config buffer and as a
                        // ChangeItem for the real element.
                        ChangeItem changeItem1 = new ChangeItem(inputChannel, "configurationId", 0x09, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem1);
                    }

                }
                ControlInstance instance2 = RealControlInstance;
                if (instance2 != null)
                {
                    ControlDeviceInstanceConfig instance = GetControlDeviceInstanceConfig(bralatixData, error);
                    if (instance != null)
                    {
                        // A not-yet-used IEC instance gets event filter 0x04, event scheme 0x02
                        // and a short press time of 25. The time is raised to the device's
                        // p301_tShortMin when that minimum is valid and larger. Example: a minimum
                        // of 30 makes the value 30.
                        instance.eventFilter.ValidWert = 0x04;   // Resync enable
                        instance.eventScheme.ValidWert = 0x02;  // Event priority STATE_CHANGE
                        instance.p301_tShort.ValidWert = 25;    // 250ms
                        ControlInstance301 instance301 = instance2.GetElementByXmlName("ControlInstance301") as ControlInstance301;
                        if (instance301 != null && instance301.p301_tShortMin.Valid == true && instance.p301_tShort.Wert < instance301.p301_tShortMin.Wert)
                        {
                            // Minimaler Wert übersched, setze danach Wert 
                            instance.p301_tShort.ValidWert = instance301.p301_tShortMin.Wert;
                        }

                        // The three values are queued as change items using the final buffer
                        // values, so any raise to the minimum is included.
                        ChangeItem changeItem1 = new ChangeItem(instance2, "eventFilter", instance.eventFilter.Wert, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem1);
                        changeItem1 = new ChangeItem(instance2, "eventScheme", instance.eventScheme.Wert, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem1);
                        changeItem1 = new ChangeItem(instance2, "p301_tShort", instance.p301_tShort.Wert, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem1);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Generiert die BRALATIX relevanten Daten der einzelnen Elementklassen.
        /// </summary>
        /// <param name="bralatixData">
        /// Lokaler Puffer aller BRALATIX relevanten Daten.
        /// </param>
        /// <param name="error">
        /// Container mit Fehlermeldungen die während der Generierung auftreten können.
        /// </param>
        /// <param name="parFlagEvent">
        /// True im Falle eines Push Ereignissen 
        /// </param>
        /// <returns>
        /// Im Fehlerfall 'false' zurückgeben.
        /// </returns>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            ChangeItem changeItem = null;
            InputChannel inputChannel = RealInputChannel;

            // Unlike GeneratePrepareForNotUsed, a deactivated button returns before the base class
            // generates anything.
            if(activated.Wert == false)
            {
                return true;
            }
            if (base.GenerateAddEventList(bralatixData, error, ref parFlagEvent) == false)
            {
                return false;
            }
            if (inputChannel != null)
            { 
                // A used channel gets its configurationId from the enabled flags; an unused one
                // falls to the fixed value in the else branch. A missing config buffer for a used
                // channel is reported as failure.
                if (IsUsed == true)
                {
                    InputDeviceChannelConfig instance = GetInputDeviceChannelConfig(bralatixData, error);
                    if (instance == null)
                    {
                        return false;
                    }
                    // Bits: 0x01 short, 0x08 long, 0x40 double. Example: short and double enabled
                    // give 0x41; all three give 0x49; none gives 0.
                    ushort configurationId = 0;
                    if (shortPressEnabled.Wert == true)
                    {
                        configurationId |= 0x01;
                    }
                    if (longPressEnabled.Wert == true)
                    {
                        configurationId |= 0x08;
                    }
                    if (doublePressEnabled.Wert == true)
                    {
                        configurationId |= 0x40;
                    }
                    instance.configurationId.ValidWert = configurationId;

                    changeItem = new ChangeItem(inputChannel, "configurationId", configurationId, false, true);
                    bralatixData.changeItemContainer_Main.Add(changeItem);

                    // Plug&Play Editor-Modus kopieren
                    if (plugPlayEditorModeCount > 0)
                    {
                        DeviceTitel titel = ConnectDeviceTitel;
                        if (titel != null)
                        {
                            for (byte idx = 1; idx < plugPlayEditorModeCount; idx++)
                            {
                                instance = bralatixData.inputDeviceChannelConfigContainer.GetInputDeviceChannel(
                                    titel.port.Wert, (byte)(titel.shortAddress.Wert + idx), titel.channel.Wert);
                                if (instance != null)
                                {
                                    configurationId = 0;
                                    if (shortPressEnabled.Wert == true)
                                    {
                                        configurationId |= 0x01;
                                    }
                                    if (longPressEnabled.Wert == true)
                                    {
                                        configurationId |= 0x08;
                                    }
                                    if (doublePressEnabled.Wert == true)
                                    {
                                        configurationId |= 0x40;
                                    }
                                    instance.configurationId.ValidWert = configurationId;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Falls der Taster noch nicht in Verwendung ist, 'configurationId' ändern
                    InputDeviceChannelConfig instance = GetInputDeviceChannelConfig(bralatixData, error);
                    if (instance != null)
                    {
                        ushort configurationId = 0x09;  // Extended + Double click
                        instance.configurationId.ValidWert = configurationId;

                        changeItem = new ChangeItem(inputChannel, "configurationId", configurationId, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem);
                    }
                }
            } 
            else 
            {
                ControlInstance instance2 = RealControlInstance;
                if (instance2 != null)
                {
                    ControlInstance301 instance301 = (instance2.GetElementByXmlName("ControlInstance301") as ControlInstance301);

                    // IEC event filter bits: 0x04 short, 0x10 plus 0x40 long, 0x08 double.
                    // Example: all three enabled give 0x5C; only short gives 0x04.
                    byte eventFilter = 0;
                    if (shortPressEnabled.Wert == true)
                    {
                        eventFilter |= 0x04;
                    }
                    if (longPressEnabled.Wert == true)
                    {
                        eventFilter |= 0x10;
                        eventFilter |= 0x40;    // New event: Repeat timer expired
                    }
                    if (doublePressEnabled.Wert == true)
                    {
                        eventFilter |= 0x08;
                    }
                    ControlDeviceInstanceConfig instance = GetControlDeviceInstanceConfig(bralatixData, error);
                    if (instance != null)
                    {
                        // eventFilter, eventScheme and eventPriority are set in the buffer, but
                        // only eventFilter and eventScheme are queued as change items here. A
                        // missing instance config skips the timing values too.
                        instance.eventFilter.ValidWert = eventFilter;
                        instance.eventScheme.ValidWert = 0x02;  // Event priority STATE_CHANGE
                        instance.eventPriority.ValidWert = 3;   // Event prio STATE_CHANGE
                        changeItem = new ChangeItem(instance2, "eventFilter", instance.eventFilter.Wert, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem);
                        changeItem = new ChangeItem(instance2, "eventScheme", instance.eventScheme.Wert, false, true);
                        bralatixData.changeItemContainer_Main.Add(changeItem);
                        // Timing values are written only for enabled press kinds: short time 25
                        // and double time 10. Each is raised to the device's valid minimum when it
                        // lies below it, then queued.
                        if (shortPressEnabled.Wert == true)
                        {
                            instance.p301_tShort.ValidWert = 25;    // 250ms
                            if (instance301 != null && instance301.p301_tShortMin.Valid == true && instance.p301_tShort.Wert < instance301.p301_tShortMin.Wert)
                            {
                                // Minimaler Wert übersched, setze danach Wert 
                                instance.p301_tShort.ValidWert = instance301.p301_tShortMin.Wert;
                            }
                            changeItem = new ChangeItem(instance2, "p301_tShort", instance.p301_tShort.Wert, false, true);
                            bralatixData.changeItemContainer_Main.Add(changeItem);
                        }
                        if (doublePressEnabled.Wert == true)
                        {
                            instance.p301_tDouble.ValidWert = 10;   // 100ms
                            if (instance301 != null && instance301.p301_tDoubleMin.Valid == true && instance.p301_tDouble.Wert < instance301.p301_tDoubleMin.Wert)
                            {
                                // Minimaler Wert übersched, setze danach Wert 
                                instance.p301_tDouble.ValidWert = instance301.p301_tDoubleMin.Wert;
                            }
                            changeItem = new ChangeItem(instance2, "p301_tDouble", instance.p301_tDouble.Wert, false, true);
                            bralatixData.changeItemContainer_Main.Add(changeItem);
                        }
                    }
                }
            }
            return true;
        }

        public override bool GenerateFeedbackAddToLightControlList(AppLightControlList parLightControlList,
            BralatixData bralatixData, byte parTab, string parVariableLevelChanged, ref string parVariableEffectChanged,
            string parChangeFilterVariable, ErrorContainer error)
        {
            string arrayName = null;
            AppAction foundAction = null;

            // Feedback lines are generated only for IEC devices that report feedback and have it
            // switched on. Every skip still returns success.
            if (IsFeedback == false || enableFeedback.Wert==false)
            {
                return true;
            }

            ControlInstance instance = RealControlInstance;
            if (instance == null || instance.controlDevice == null)
            {
                return true;
            }
            if (feedbackLightControlLists != null)
            {
                // The first pass looks for an action bound directly to the requested light control
                // list.
                for (int idx = 0; idx < feedbackLightControlLists.Count; idx++)
                {
                    AppAction action = feedbackLightControlLists[idx] as AppAction;
                    if (action != null && action.lightControlList == parLightControlList)
                    {
                        arrayName = parLightControlList.GenerateGetArrayName();
                        foundAction = action;
                        break;
                    }
                }
                // If none matches, the second pass accepts an action whose list is of type Link
                // and contains the requested list. The array name then comes from that linking
                // list.
                if (arrayName == null)
                {
                    for (int idx = 0; idx < feedbackLightControlLists.Count; idx++)
                    {
                        AppAction action = feedbackLightControlLists[idx] as AppAction;
                        if (action != null && action.lightControlList != null)
                        {
                            if (action.lightControlList.typeLightList == AppLightControlList.TypeLightList.Link)
                            {
                                if (action.lightControlList.ContainsAny(parLightControlList) == true)
                                {
                                    arrayName = action.lightControlList.GenerateGetArrayName();
                                    foundAction = action;
                                    break;
                                }
                            }
                        }
                    }
                }
                if (arrayName != null && foundAction != null)
                {
                    // The feedback call uses the control device's port and short address together
                    // with the instance's channel.
                    byte port = instance.controlDevice.port.Wert;
                    byte shortAddress = instance.controlDevice.shortAddress.Wert;
                    byte address = instance.channel.Wert;

                    AppAction_Button_LightList lightListButton = foundAction as AppAction_Button_LightList;
                    // Scene-based light list buttons send mode 6 with the scene number resolved
                    // from the scene title. All others send mode 1 with 0. Example: port 0, short
                    // address 5, channel 2 without a scene give "..., 0, 5, 2, 1, 0 )".
                    if (lightListButton != null && lightListButton.UseParameterScene() == true)
                    {
                        byte scene = lightListButton.lightControlList.GetSceneNumber(lightListButton.scene.TitelText);
                        bralatixData.AddBralatixSourceLine(parTab, "DaliSendFeedbackLightControlList( " + arrayName + "[], " +
                            port.ToString() + ", " + shortAddress.ToString() + ", " + address.ToString() + ", 6," + scene.ToString() + " )");
                    }
                    else
                    {
                        bralatixData.AddBralatixSourceLine(parTab, "DaliSendFeedbackLightControlList( " + arrayName + "[], " +
                            port.ToString() + ", " + shortAddress.ToString() + ", " + address.ToString() + ", 1, 0 )");
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Liefert den Defaultfilter für Add-Messages.
        /// Es muss nur eine Methode implementiert werden, GetDefaultAddChangeMessageFilterList oder GetDefaultAddMessageFilter.
        /// </summary>
        /// <param name="parElement"></param>
        /// <returns>Defaultfilter für AddMessages</returns>
        public override TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            // Returns the positive change-message filter type. The names used with it come from
            // GetDefaultAddChangeMessageFilterList below.
            return TypeMessageFilter.ChangeMessageFilterPositiv;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            // Names the seven title and address change kinds. These are the ones whose messages
            // pass the positive filter for added elements.
            StringContainer list = new StringContainer();

            list.Add("toString");
            list.Add("titel");
            list.Add("titleCoupler");
            list.Add("titleTemplate");
            list.Add("titleTemplateCoupler");
            list.Add("port");
            list.Add("shortAddress");
            return list;
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            Element subElement = null;

            // Without a connected device title nothing is cloned and null is returned. Otherwise
            // the title is cloned first, using the template title in template projects, and
            // registered in the target application's device title container.
            DeviceTitel titel = ConnectDeviceTitel;
            if (titel != null)
            {
                if (IsTemplateProject==true && titleTemplate!=null)
                {
                    subElement = titel.MakeClone(parCopyExtension, parSystem, titleTemplate.Text);
                }
                else
                {
                    subElement = titel.MakeClone(parCopyExtension, parSystem);
                }
                // When parSystem is not an application, the title clone goes into this element's
                // own application instead.
                AppApplication app = parSystem as AppApplication;
                if (app == null)
                {
                    // parSystem muss eingesetzt werden
                    app = Application;
                }
                app.DeviceTitelContainer.Add(subElement);
            }
            else
            {
                return null;
            }
            AppInput_CouplerButton element = new AppInput_CouplerButton();
            AppApplication parentApp = parSystem as AppApplication;

            // The GUID is kept only when cloning into a template-only application that does not
            // yet hold an element with it; GetElementByGuid is called with depth 2. In all other
            // cases a new GUID is generated, so two elements never share one within that check.
            if (parentApp != null && parentApp.onlyTemplate.Wert == true && guid!=null &&
                string.IsNullOrEmpty(guid.Text) == false && parentApp.GetElementByGuid(guid.Text, 2) == null)
            {
                element.guid.SetValidString = guid;
            }
            else
            {
                Guid guid2 = Guid.NewGuid();
                element.guid.ValidText = guid2.ToString();
            }
            element.activated.SetValidBool = activated;

            // Template clones keep the template title. When copied into a device configuration
            // project (not template-only) they become dummy devices, which
            // FillDataItemDiscriptorList then shows read-only.
            if (IsTemplateProject == true)
            {
                element.titleTemplate.SetValidString = titleTemplate;
                if (parentApp != null && parentApp.onlyTemplate.Wert == false)
                {
                    // Device config project
                    element.dummyDevice.ValidWert = true;
                }
            }
            // The cloned title is attached through Add, so it passes the connect filter like any
            // other child.
            element.Add(subElement);
            return element;
        }

        public AppInput_CouplerSwitch TransformToSwitch()
        {
            AppInput_CouplerSwitch input = null;
            AppApplication app = Application;

            if (app != null)
            {
                // Asks the input container for an AppInput_CouplerSwitch element. If there is no
                // application or no element comes back, null is returned and this button stays
                // unchanged.
                input = app.inputContainer.GetContainerElement("AppInput_CouplerSwitch", false, true) as AppInput_CouplerSwitch;
                if (input != null)
                {
                    DeviceTitel device = ConnectDeviceTitel;
                    // Fremdschlüssel übernehmen
                    if (device != null)
                    {
                        // The device title is removed from this button before it is added to the
                        // switch, so it is attached to only one input at a time.
                        Delete(device);
                        input.Add(device);
                    }
                    // Only valid preselection values are copied; invalid ones keep the switch's
                    // own defaults.
                    if (preselectPort.Valid == true)
                    {
                        input.preselectPort.ValidWert = preselectPort.Wert;
                    }
                    if (preselectShortAddress.Valid == true)
                    {
                        input.preselectShortAddress.ValidWert = preselectShortAddress.Wert;
                    }
                    // This button is destroyed only after the device and preselection have moved,
                    // so the switch is the sole remaining holder of them.
                    Destroy();
                }
            }
            return input;
        }
    }
}
