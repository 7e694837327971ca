/*
 * Implements a motion-sensor input attached to a DALI coupler. Static state is built once by
 * InitClass and shared by all instances: a list of property descriptors and a filter of accepted
 * child XML names. The constructor triggers that setup, then binds preselectPort,
 * preselectShortAddress and dummyDevice to their descriptors. The connected device title (and its
 * coupler title) feeds the titles, the property grid contents and the values read back. Values
 * come from a real input channel first, then a control instance, then the stored title data.
 * Export writes configuration through the same channel-or-instance choice, and cloning copies the
 * connected device title first and attaches the copy to the new input.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Common;
using Bralatix;
using DaliCommunication;

namespace DaliApplication
{
    /// <summary>
    /// Accepts only the child kinds in connectXmlNameFilter, and sends every descriptor lookup
    /// through the shared static dataItemList.
    /// </summary>
    public class AppInput_CouplerPir : AppInput
    {
        /// <summary>
        /// Shared by all instances and null until InitClass runs. Every GetDataItemByName call in
        /// this class reads from it, so it must be filled before any instance binds its values.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Created by InitClass together with dataItemList. Add dereferences it directly, so the
        /// constructor's call to InitClass is what makes it available before any child is added.
        /// </summary>
        public static XmlNameFilter connectXmlNameFilter = null;

        public override TypeInputFamily InputFamily
        {
            // Fixed for this input type, whatever the connected device or settings.
            get { return TypeInputFamily.Dali; }
        }

        public override ValidString Titel
        {
            get
            {
                // Null when no device title is connected, so callers of Titel must handle null.
                DeviceTitel deviceTitel = ConnectDeviceTitel;
                if (deviceTitel != null) return deviceTitel.Titel;
                else return null;
            }
        }

        [Browsable(true)]
        public override ValidString TitelFull
        {
            get
            {
                ValidString tFull = new ValidString();
                DeviceTitel deviceTitel = ConnectDeviceTitel;
                // The text starts from the connected title's full title, or from Titel when no
                // title is connected. The two branches below may then overwrite it.
                if (deviceTitel != null) tFull.SetValidString = deviceTitel.TitelFull;
                else tFull.SetValidString = Titel;

                // In template projects the text becomes "{couplerTemplate.inputTemplate}", and any
                // missing or invalid template shows as "___". With coupler template "K1" and input
                // template "Pir3" the result is "{K1.Pir3}". With no coupler title, and no valid
                // input template, the coupler part and dot are left out, giving "{___}".
                if (IsTemplateProject)
                {
                    StringBuilder builder = new StringBuilder();

                    builder.Append("{");
                    DeviceTitel coupler = ConnectDeviceTitelCoupler;
                    if (coupler != null)
                    {
                        if ((coupler.titleTemplateCoupler != null) && (coupler.titleTemplateCoupler.Valid)) builder.Append(coupler.titleTemplateCoupler.Text);
                        else builder.Append("___");
                        builder.Append(".");
                    }
                    if ((titleTemplate != null) && (titleTemplate.Valid)) builder.Append(titleTemplate.Text);
                    else builder.Append("___");
                    builder.Append("}");

                    tFull.ValidText = builder.ToString();
                }
                else if (dummyDevice.Wert)
                {
                    // For a dummy device outside template projects, the text is built from plain
                    // titles, for example "{C2.Hall}". Titel.Text is read here, so this branch
                    // expects a connected device title.
                    StringBuilder builder = new StringBuilder();

                    builder.Append("{");
                    DeviceTitel coupler = ConnectDeviceTitelCoupler;
                    if (coupler != null)
                    {
                        builder.Append(coupler.Titel.Text);
                        builder.Append(".");
                    }
                    builder.Append(Titel.Text);
                    builder.Append("}");

                    tFull.ValidText = builder.ToString();
                }

                return tFull;
            }
        }

        public override bool WebUiVisibleInZoneControl
        {
            get
            {
                // Only crown functions can be visible. Visibility needs at least one child action,
                // with every one of them of the same kind: either all have InputCountDummyDevice
                // equal to 1, or none does. Example: actions with counts 1 and 1 give true; counts
                // 1 and 3 give false; no actions give false.
                if (IsCrownFunction)
                {
                    bool foundDummy = false;
                    bool foundReal = false;
                    for (int index = 0; index < Count; index++)
                    {
                        AppAction action = GetElement(index) as AppAction;
                        if (action != null)
                        {
                            if (action.InputCountDummyDevice == 1) foundDummy = true;
                            else foundReal = true;
                        }
                    }

                    if (foundDummy && !foundReal) return true;
                    if ((!foundDummy) && (foundReal)) return true;
                    return false;
                }
                return false;
            }
        }

        [Browsable(false)]
        public override XmlNameFilter ConnectXmlNameFilter
        {
            // Hands out the same static filter that Add uses to accept children.
            get { return connectXmlNameFilter; }
        }

        /// <summary>
        /// Both blocks are guarded by null checks, so repeated calls leave the existing static
        /// lists unchanged.
        /// </summary>
        public static void InitClass()
        {
            DataItemDiscriptor discriptor = null;

            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                // Default descriptors come first; the input-specific descriptors below are
                // appended after them.
                InitClassDefault(dataItemList);

                dataItemList.list.Add(new DataItemDiscriptor("titleCoupler", "IDS_P_TitleCoupler", "IDS_C_Default", false));
                discriptor = new DataItemDiscriptor("titleTemplateCoupler", "IDS_P_TitleTemplateCoupler", "IDS_C_Default", false);
                discriptor.DataItemEditor = new DataItemEditor_String();
                dataItemList.AddItem(discriptor);

                // Adds the coupler device descriptors, such as the ones looked up later by name
                // (gtin, port, shortAddress and others).
                AppInputCouplerHelper.InitDevice(dataItemList);

                // In the preselectPort editor, 255 is shown as "Virtual" and 0 to 3 as ports A to
                // D. Throughout this class, 255 means that no coupler port is preselected.
                discriptor = new DataItemDiscriptor("preselectPort", "IDS_P_PreselectPort", "IDS_C_VirtualDevice", false);
                DataItemEditor_ListToByte ueList = new DataItemEditor_ListToByte();
                ueList.AddItem(255, "Virtual");
                ueList.AddItem(0, "A");
                ueList.AddItem(1, "B");
                ueList.AddItem(2, "C");
                ueList.AddItem(3, "D");
                discriptor.DataItemEditor = ueList;
                dataItemList.AddItem(discriptor);
                dataItemList.AddItem(new DataItemDiscriptor("preselectShortAddress", "IDS_P_PreselectShortAddress", "IDS_C_VirtualDevice", true));

                dataItemList.list.Add(new DataItemDiscriptor("dummyDevice", 20));
            }

            // Accepted children are the device title plus five action kinds; Add returns -1 for
            // anything else.
            if (connectXmlNameFilter == null)
            {
                connectXmlNameFilter = new XmlNameFilter();
                connectXmlNameFilter.Add("DeviceTitel");
                connectXmlNameFilter.Add("AppAction_Pir_LightList");
                connectXmlNameFilter.Add("AppAction_Pir_Udp");
                connectXmlNameFilter.Add("AppAction_Pir_Relay");
                connectXmlNameFilter.Add("AppAction_Impuls_SequencerManager");
                connectXmlNameFilter.Add("AppAction_Sequencer");
            }
        }

        public AppInput_CouplerPir()
        {
            // The first construction fills the static lists; later instances reuse them.
            if (dataItemList == null) InitClass();
            xmlName = "AppInput_CouplerPir";
            name = "Pir";
            propertyGridColorStyleId = 1;
            // Runs before the bindings below, which add their values to dataItems on top of the
            // defaults.
            InitDefault(dataItemList, false, true);

            preselectPort = new ValidByte(dataItemList.GetDataItemByName("preselectPort"), this);
            // Starts as 255 (Virtual), so a new input has no preselected port.
            // FillDataItemDiscriptorList then hides preselectShortAddress, and
            // GenerateAddEventList skips the channel path unless a real channel exists.
            preselectPort.ValidWert = 255;
            dataItems.Add(preselectPort);
            preselectShortAddress = new ValidByte(dataItemList.GetDataItemByName("preselectShortAddress"), this);
            dataItems.Add(preselectShortAddress);

            dummyDevice = new ValidBool(dataItemList.GetDataItemByName("dummyDevice"), this);
            // A new input starts as a real device; MakeClone sets this to true for some template
            // copies.
            dummyDevice.ValidWert = false;
            dataItems.Add(dummyDevice);
        }

        public override string TitelBase
        {
            get { return Resource.GetString("IDS_L_InputMovement"); }
        }


        public override void SendMessage(ChangeMessage message)
        {
            // Only a change of this input's own preselectPort resyncs the coupler port. The
            // message is always passed on to the base afterwards.
            if ((message.element == this) && (message.type == TypeMessage.ChangeValue) && (message.name == "preselectPort"))
            {
                PreselectPortCouplerSynchronizePort(this, preselectPort.Wert);
            }
            base.SendMessage(message);
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Descriptors are added only when deep lies in 1..deepMax. Outside that range the
            // method goes straight to the read-only check and the base call.
            if ((deep <= deepMax) && (deep > 0))
            {
                if (onlyDefault)
                {
                    AppApplication application = Application;
                    // Template-only applications show the template names. Otherwise the grid shows
                    // the title, plus the coupler title when IsTitelFull, plus "activated" for
                    // non-dummy inputs.
                    if ((application != null) && (application.onlyTemplate.Wert))
                    {
                        if (IsTitelFull) list.AddItem(dataItemList.GetDataItemByName("titleTemplateCoupler"));
                        list.AddItem(dataItemList.GetDataItemByName("titleTemplate"));
                    }
                    else
                    {
                        list.AddItem(dataItemList.GetDataItemByName("titel"));
                        if (IsTitelFull) list.AddItem(dataItemList.GetDataItemByName("titleCoupler"));
                        if (!dummyDevice.Wert) list.AddItem(dataItemList.GetDataItemByName("activated"));
                    }

                    list.AddItem(dataItemList.GetDataItemByName("comment"));
                    if (GlobalAccessValue.CheckAccess(AccessRight.EvalGuid))
                        list.AddItem(dataItemList.GetDataItemByName("guid"));

                    // A real channel or control instance lets the helper choose the device
                    // descriptors. Without either, the stored data is shown when the connected
                    // title has a valid short address.
                    if ((RealInputChannel != null) || (RealControlInstance != null)) AppInputCouplerHelper.FillDataItemDiscriptorList(this, list, dataItemList);
                    else
                    {
                        DeviceTitel ct = ConnectDeviceTitel;
                        if ((ct != null) && (ct.shortAddress.Valid))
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
                        else if (PreselectPortIsPartOfCoupler())
                        {
                            // Offline addressing preselection appears only when the port belongs
                            // to a coupler and both maintenance and offline addressing are
                            // visible. The short address shows only after a real port (not 255) is
                            // chosen.
                            if ((application != null) && (application.applicationOptions.visibleMaintenance.Wert) && (application.applicationOptions.visibleOfflineAddressing.Wert))
                            {
                                list.AddItem(dataItemList.GetDataItemByName("preselectPort"));
                                if ((preselectPort.Valid) && (preselectPort.Wert != 255)) list.AddItem(dataItemList.GetDataItemByName("preselectShortAddress"));
                            }
                        }
                    }

                    list.AddItem(dataItemList.GetDataItemByName("useInRegion"));
                }
                else list.AddList(dataItemList);
            }
            // Dummy inputs turn the whole list read-only before the base adds its part.
            if (dummyDevice.Wert) list.AllReadOnly = true;
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            DeviceTitel ct = null;

            // Each case returns null when its source is missing; unknown names go to the base.
            switch (discriptor.Name)
            {
                case "titel":
                    if (Titel != null) return (Titel.ToStringObject());
                    return null;

                case "titelFull":
                    if (TitelFull != null) return (TitelFull.ToStringObject());
                    return null;

                case "titleTemplateCoupler":
                    {
                        DeviceTitel coupler = ConnectDeviceTitelCoupler;
                        // Reads the template stored on the coupler title; returns null without a
                        // coupler title.
                        if (coupler != null) return coupler.titleTemplateCoupler.ToStringObject();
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
                        // Lookup order is: real input channel's device, then control instance's
                        // device, then the connected title. The title is used only when its short
                        // address is valid.
                        DaliInputDevice.InputChannel ip = RealInputChannel;
                        if ((ip != null) && (ip.inputDevice != null)) return (ip.inputDevice.GetDataItemStringObject(discriptor));

                        DaliControlDevice.ControlInstance ci = RealControlInstance;
                        if ((ci != null) && (ci.controlDevice != null)) return (ci.controlDevice.GetDataItemStringObject(discriptor));

                        ct = ConnectDeviceTitel;
                        if ((ct != null) && (ct.shortAddress.Valid))
                        {
                            // gtinInfo is derived, not stored. The gtin text is looked up as a
                            // short name for an input device first, and as a control device if
                            // that is empty. The result may be empty but is still wrapped.
                            if (discriptor.Name == "gtinInfo")
                            {
                                StringObject gtin = ct.GetDataItemStringObject("gtin");
                                if (gtin != null)
                                {
                                    string info;

                                    info = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DeviceDataProviderItem.DeviceClass.inputDevice, gtin.Text);
                                    if (String.IsNullOrEmpty(info)) info = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("shortName", DeviceDataProviderItem.DeviceClass.controlDevice, gtin.Text);
                                    return (new StringObject(info));
                                }
                            }
                            else return (ct.GetDataItemStringObject(discriptor));
                        }
                    }
                    return null;

                case "protocolMode":
                    ct = ConnectDeviceTitel;
                    if (ct != null)
                    {
                        // The title class picks the mode text; any class other than InputChannel
                        // or ControlInstance gives null.
                        switch (ct.deviceTitelClass)
                        {
                            case TypeDeviceTitelClass.InputChannel: return (new StringObject(Resource.GetString("IDS_V_CouplerModeSyrovio")));
                            case TypeDeviceTitelClass.ControlInstance: return (new StringObject(Resource.GetString("IDS_V_CouplerModeIec")));
                        }
                    }
                    return null;

                case "deviceIndex":
                    ct = ConnectDeviceTitel;
                    if ((ct != null) && (ct.shortAddress.Valid)) return (ct.GetDataItemStringObject(discriptor));
                    return null;

                case "channel":
                    {
                        // Same order as above, but the channel or instance itself answers, not its
                        // parent device.
                        DaliInputDevice.InputChannel ip = RealInputChannel;
                        if (ip != null) return (ip.GetDataItemStringObject(discriptor));

                        DaliControlDevice.ControlInstance ci = RealControlInstance;
                        if (ci != null) return (ci.GetDataItemStringObject(discriptor));

                        ct = ConnectDeviceTitel;
                        if ((ct != null) && (ct.shortAddress.Valid)) return (ct.GetDataItemStringObject(discriptor));
                    }
                    return null;

                default: return (base.GetDataItemStringObject(discriptor));
            }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(Resource.GetString("IDS_Pirsensor") + ": ");
            DeviceTitel ct = ConnectDeviceTitel;

            // Without a connected title only the localized prefix is returned. Otherwise the full
            // title is followed by "[" + port text + short address + "]" when the title is usable,
            // or by "??? " when it is not.
            if (ct != null)
            {
                builder.Append(TitelFull.Text);
                builder.Append(" ");
                if (ct.CheckUsable())
                {
                    builder.Append("[");
                    // The port text comes from DaliHelper.PortToString, and the short address
                    // number follows it directly with no separator.
                    builder.Append(DaliHelper.PortToString(ct.port.Wert));
                    builder.Append(ct.shortAddress.Wert);
                    builder.Append("]");
                }
                else builder.Append("??? ");
            }
            return (builder.ToString());
        }

        public override int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            // Null items and items whose XML name fails the filter are rejected with -1, without
            // calling the base.
            if ((item != null) && (connectXmlNameFilter.Filter(item.XmlName)))
            {
                return base.Add(item, messageFilter, changeMessageFilter);
            }
            return -1;
        }

        /// <summary>
        /// Export path. A deactivated input succeeds without writing anything, and a failure in the
        /// base step aborts. A real input channel or a preselected port (anything but 255) takes
        /// the channel path. Otherwise a control instance takes the fixed-settings path. With
        /// neither, this fails unless bralatixData.onlyReplace is set.
        /// </summary>
        public override bool GenerateAddEventList(BralatixData bralatixData, ErrorContainer error, ref bool parFlagEvent)
        {
            if (!activated.Wert) return (true);
            if (!base.GenerateAddEventList(bralatixData, error, ref parFlagEvent)) return (false);

            // Unused inputs succeed without queuing changes.
            if (IsUsed)
            {
                ChangeItem change;
                DaliInputDevice.InputChannel ip = RealInputChannel;
                ushort wert;

                if ((ip != null) || ((preselectPort.Valid) && (preselectPort.Wert != 255)))
                {
                    // Default is 10 when no application is reachable; otherwise the application's
                    // motionBlockingTime is used. It is always written to the channel config when
                    // one is found. A change item is queued only for a real channel, so a port
                    // that is only preselected just updates the config.
                    wert = 10;
                    AppApplication application = Application;
                    if (application != null) wert = application.applicationOptions.motionBlockingTime.Wert;
                    // A null config is skipped without an error on this path.
                    DaliInputDevice.InputDeviceChannelConfig config = GetInputDeviceChannelConfig(bralatixData, error);
                    if (config != null) config.configurationId.ValidWert = wert;
                    if (ip != null)
                    {
                        change = new ChangeItem(ip, "configurationId", wert, false, true);
                        bralatixData.changeItemContainer_Main.Add(change);
                    }

                    return (true);
                }

                DaliControlDevice.ControlInstance ci = RealControlInstance;
                if (ci != null)
                {
                    DaliControlDevice.ControlDeviceInstanceConfig config = GetControlDeviceInstanceConfig(bralatixData, error);
                    if (config == null)
                    {
                        error.AddError("Kein gültiges Gerät gefunden", this);
                        return (false);
                    }
                    // Fixed values go into the config first. The queued changes then read them
                    // back from the config, in the order deadtime, report, hold, scheme, filter,
                    // priority.
                    config.eventScheme.ValidWert = 2;
                    config.eventFilter.ValidWert = 13;
                    config.eventPriority.ValidWert = 3;
                    config.p303_TimerDeadtime.ValidWert = 200;
                    config.p303_TimerReport.ValidWert = 11;
                    config.p303_TimerHold.ValidWert = 2;

                    change = new ChangeItem(ci, "p303_TimerDeadtime", config.p303_TimerDeadtime.Wert, false, true);
                    bralatixData.changeItemContainer_Main.Add(change);
                    change = new ChangeItem(ci, "p303_TimerReport", config.p303_TimerReport.Wert, false, true);
                    bralatixData.changeItemContainer_Main.Add(change);
                    change = new ChangeItem(ci, "p303_TimerHold", config.p303_TimerHold.Wert, false, true);
                    bralatixData.changeItemContainer_Main.Add(change);
                    change = new ChangeItem(ci, "eventScheme", config.eventScheme.Wert, false, true);
                    bralatixData.changeItemContainer_Main.Add(change);
                    change = new ChangeItem(ci, "eventFilter", config.eventFilter.Wert, false, true);
                    bralatixData.changeItemContainer_Main.Add(change);
                    change = new ChangeItem(ci, "eventPriority", config.eventPriority.Wert, false, true);
                    bralatixData.changeItemContainer_Main.Add(change);
                    return (true);
                }
                else if (!bralatixData.onlyReplace)
                {
                    error.AddError("Coupler nicht vorhanden", this);
                    return (false);
                }
            }
            return (true);
        }

        public override Common.TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            // Positive filtering: only change messages named in
            // GetDefaultAddChangeMessageFilterList are passed on.
            return TypeMessageFilter.ChangeMessageFilterPositiv;
        }

        public override StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            StringContainer container = new StringContainer();

            // These names match the ones this input's title and ToString text depend on.
            container.Add("toString");
            container.Add("titel");
            container.Add("titleTemplate");
            container.Add("titleTemplateCoupler");

            return container;
        }

        public override Element MakeClone(string parCopyExtension, Element parSystem)
        {
            Element deviceClone = null;
            // The connected device title is cloned first; without one nothing is cloned and null
            // is returned.
            DeviceTitel source = ConnectDeviceTitel;
            if (source != null)
            {
                // In template projects with a title template, that template text is passed to the
                // title clone.
                if ((IsTemplateProject) && (titleTemplate != null)) deviceClone = source.MakeClone(parCopyExtension, parSystem, titleTemplate.Text);
                else deviceClone = source.MakeClone(parCopyExtension, parSystem);

                // The title copy goes into the target application's container, falling back to
                // this input's own application when parSystem is not one.
                AppApplication app = parSystem as AppApplication;
                if (app == null) app = Application;
                app.DeviceTitelContainer.Add(deviceClone);
            }
            else return null;

            AppInput_CouplerPir clone = new AppInput_CouplerPir();
            AppApplication appSource = parSystem as AppApplication;
            // The original guid is kept only when the target is a template-only application, the
            // guid is non-empty, and the target finds no element with that guid. Otherwise the
            // clone gets a fresh guid.
            if ((appSource != null) && (appSource.onlyTemplate.Wert) && (guid != null) && (!String.IsNullOrEmpty(guid.Text)) && (appSource.GetElementByGuid(guid.Text, 2) == null))
            {
                clone.guid.SetValidString = guid;
            }
            else
            {
                Guid newGuid = Guid.NewGuid();
                clone.guid.ValidText = newGuid.ToString();
            }
            clone.activated.SetValidBool = activated;
            // The title template is copied. When the target application is not template-only, the
            // clone becomes a dummy device, which makes its grid read-only and changes how
            // TitelFull is built.
            if (IsTemplateProject)
            {
                clone.titleTemplate.SetValidString = titleTemplate;
                if ((appSource != null) && (!appSource.onlyTemplate.Wert)) clone.dummyDevice.ValidWert = (true);
            }
            // The cloned device title becomes the clone's child, so the clone's ConnectDeviceTitel
            // can resolve to it.
            clone.Add(deviceClone);
            return (clone);
        }

        public override bool WebUiVisibleInGroupBoxByAction(AppAction parAction)
        {
            // Outside crown functions every action is shown.
            if (!IsCrownFunction) return true;

            // An action with more than one dummy input is shown only when this input has at most
            // one action.
            if (parAction.InputCountDummyDevice > 1)
            {
                if (ActionCount > 1) return false;
                return true;
            }
            else
            {
                // This test is the inverse of WebUiVisibleInZoneControl: actions that are all of
                // one kind hide the group box, while mixed kinds or no actions show it. Example:
                // counts 1 and 2 give true; counts 1 and 1 give false.
                bool foundDummy = false;
                bool foundReal  = false;
                for (int index = 0; index < Count; index++)
                {
                    AppAction action = GetElement(index) as AppAction;
                    if (action != null)
                    {
                        if (action.InputCountDummyDevice == 1) foundDummy = true;
                        else foundReal = true;
                    }
                }

                if (foundDummy && !foundReal) return false;
                if ((!foundDummy) && (foundReal)) return false;
                return true;
            }
        }
    }
}
