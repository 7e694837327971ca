/*
 * Builds the context-menu entries for sequencer, relay, RTC timer and effect nodes of the device
 * tree. It also supplies the filter predicates that decide which elements appear under coupler,
 * group and LAN nodes, and turns selections in the room and device trees into named events raised
 * through m_OnTreeSelectionChange. Each menu builder adds entries to the ControlMenu carried by
 * the NodeTagInfo, wiring a handler and usually passing that NodeTagInfo as the handler's context.
 * SetApplication switches actualApplication, rebuilds both trees and connects a message listener
 * that rebuilds the device tree when certain option values change. The drag handlers let areas and
 * view-box regions in the room tree be moved or reordered, and all of these members read the
 * shared actualApplication.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Common;
using Common.Controls;
using DaliCommunication;


namespace DaliApplication.Controls
{
    public partial class AppTreeControl : System.Windows.Forms.UserControl
    {
        #region local context menu creation

        /// <summary>
        /// Adds a single Delete entry for one sequencer node, handing the NodeTagInfo to
        /// Handler_SequencerDelete so it knows which node was clicked. A null NodeTagInfo adds
        /// nothing, and any exception while building is swallowed, so the menu just lacks the
        /// entry.
        /// </summary>
        public void DlgBuildMenuList_SequencerSingle(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    s = Resource.GetString("IDS_Delete");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_SequencerDelete), parNodeTagInfo);
                }
            }
            catch {;}
        }
        /// <summary>
        /// Adds one entry wired to Handler_EnergySavingSerch, and only when an application with a
        /// DALI unit exists and that unit reports its DALI voltage as OK. The label is a literal
        /// string rather than a resource lookup, and the icon is empty. parNodeTagInfo is not
        /// null-checked here, so a null one throws inside the try and is swallowed with the menu
        /// unchanged.
        /// </summary>
        public void DlgBuildMenuList_InternRelaisAll(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            string s = "";
            string icon = "";

            try
            {
                if (actualApplication != null && actualApplication.daliUnit != null && actualApplication.daliUnit.IsDaliVoltageOk())
                {
                    s = "Text!! EVG - Standby - Abschaltung";
                    icon = "";
                    parNodeTagInfo.ControlMenu.AddMenuEntry(icon, s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_EnergySavingSerch), parNodeTagInfo);

                }
            }
            catch {;}
        }

        public void DlgBuildMenuList_InternRelais(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if ((actualApplication != null) && (actualApplication.daliUnit != null) && actualApplication.daliUnit.IsOnline())
                {
                    bool d = actualApplication.daliUnit.daliUnitProperties.lineVoltage.Wert;

                }
            }
            catch {;}
        }

        /// <summary>
        /// Adds the feature-options entry in every case, then a context-menu-only entry for
        /// auto-connecting motion sensors to LAN senders when the application option
        /// visibleValuableData is set. If actualApplication is null, the first entry is already in
        /// the menu when the option check throws and the catch swallows it.
        /// </summary>
        public void DlgBuildMenuList_Extended(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string s = string.Empty;
                string icon = "";

                s = Resource.GetString("IDS_M_ShowFeature");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", s, s,
                new ControlMenu.ControlMenuEventHandler(Handler_OptionFeature), parNodeTagInfo);

                if (this.actualApplication.applicationOptions.visibleValuableData.Wert)
                {
                    // This entry passes null as handler context, so
                    // Handler_AutoConnectMotionToLanSender does not receive the clicked node. It
                    // is routed to ControlMenuEntry.Destination.ContextMenu explicitly.
                    icon = null;
                    s = Resource.GetString("IDS_M_AutoMakePirLanSender");
                    parNodeTagInfo.ControlMenu.AddMenuEntry(
                        icon, s, s, ControlMenuEntry.Destination.ContextMenu,
                        new ControlMenu.ControlMenuEventHandler(Handler_AutoConnectMotionToLanSender), null);
                }
            }
            catch { ;}
        }
        /// <summary>
        /// Builds the menu of an RTC timer container node. The node's tag says which clock input
        /// kind the node lists, and that kind decides whether a Remove-unused entry is shown.
        /// </summary>
        public void DlgBuildMenuList_RTC(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string xmlName = string.Empty;
                    // Only the tags "AppInput_ClockEvent" and "AppInput_ClockRange" are kept. Any
                    // other string, or a non-string tag, leaves xmlName empty, and the empty name
                    // is still passed to HelperCheckExistUnusedRtcTimer below.
                    if (parNodeTagInfo.tag is string)
                    {
                        xmlName = (string)parNodeTagInfo.tag;
                        if (xmlName != "AppInput_ClockEvent" && xmlName != "AppInput_ClockRange")
                        {
                            xmlName = string.Empty;
                        };
                    }

                    string s = "";
                    s = Resource.GetString("IDS_M_AddDevices");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_RtcAdd), parNodeTagInfo);

                    // Remove-unused appears when timers of the node's own kind are unused. For the
                    // ClockRange node, unused "AppInput_Clock2DateRange" timers also count.
                    // Example: a ClockRange node with no unused ClockRange timers but one unused
                    // Clock2DateRange timer still gets the entry.
                    if (HelperCheckExistUnusedRtcTimer(xmlName) || (xmlName == "AppInput_ClockRange" && HelperCheckExistUnusedRtcTimer("AppInput_Clock2DateRange")))
                    {
                        s = Resource.GetString("IDS_M_RemoveUnused");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", s, s,
                        new ControlMenu.ControlMenuEventHandler(Handler_RtcTimesDeleteAll), parNodeTagInfo);
                    }

                    // The location entry is shown only for a unit that exists and is not an IoT
                    // board, so a null daliUnit hides it. A null actualApplication throws here
                    // after the add and remove entries are already in the menu.
                    if (this.actualApplication.daliUnit != null && this.actualApplication.daliUnit.IotBoard == false)
                    {
                        s = Resource.GetString("IDS_L_Location");
                        parNodeTagInfo.ControlMenu.AddMenuEntry(
                            null, s, s, ControlMenuEntry.Destination.ContextMenu,
                            new ControlMenu.ControlMenuEventHandler(Handler_RtcLocalisation), parNodeTagInfo);
                    }
                }
            }
            catch { ;}
        }
        /// <summary>
        /// Menu of one RTC timer node: a Delete entry and an Add-devices entry, both handed the
        /// NodeTagInfo so the handlers act on that timer.
        /// </summary>
        public void DlgBuildMenuList_RTCSingle(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    s = Resource.GetString("IDS_Delete");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_RTCSingleDelete), parNodeTagInfo);

                    s = Resource.GetString("IDS_M_AddDevices");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_AppRtcSingleAdd), parNodeTagInfo);
                }
            }
            catch {;}
        }
        /// <summary>
        /// Menu of the daylight-simulation effect container. Add-devices is always offered, and
        /// Remove-unused is offered when at least one AppInput_EffectDayLightSimulation in the
        /// input container is not in use.
        /// </summary>
        public void DlgBuildMenuList_Effect_DayLightSimulation(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    s = Resource.GetString("IDS_M_AddDevices");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_EffectAdd), parNodeTagInfo);

                    if (actualApplication != null)
                    {
                        // Walks the input container from the last element to the first. Only
                        // whether an unused input exists matters, so the break after the first hit
                        // adds the entry once no matter how many unused inputs there are.
                        for (int i = actualApplication.inputContainer.Count - 1; i >= 0; i--)
                        {
                            AppInput_EffectDayLightSimulation app_input = actualApplication.inputContainer.GetElement(i) as AppInput_EffectDayLightSimulation;
                            if (app_input != null)
                            {
                                if (!app_input.IsUsed)
                                {
                                    s = Resource.GetString("IDS_M_RemoveUnused");
                                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", s, s,
                                    new ControlMenu.ControlMenuEventHandler(Handler_EffectDeleteAllUnused_Mired), parNodeTagInfo);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch { ;}
        }
        /// <summary>
        /// Same shape as the daylight builder. The presence test checks the input container for an
        /// unused AppInput_EffectDayLightSimulation, and on the first hit it adds one Remove-unused
        /// entry wired to Handler_EffectDeleteAllUnused_Rgb.
        /// </summary>
        public void DlgBuildMenuList_Effect_Rgb(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    s = Resource.GetString("IDS_M_AddDevices");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_EffectAdd), parNodeTagInfo);

                    if (actualApplication != null)
                    {
                        for (int i = actualApplication.inputContainer.Count - 1; i >= 0; i--)
                        {
                            AppInput_EffectDayLightSimulation app_input = actualApplication.inputContainer.GetElement(i) as AppInput_EffectDayLightSimulation;
                            if (app_input != null)
                            {
                                if (!app_input.IsUsed)
                                {
                                    s = Resource.GetString("IDS_M_RemoveUnused");
                                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", s, s,
                                    new ControlMenu.ControlMenuEventHandler(Handler_EffectDeleteAllUnused_Rgb), parNodeTagInfo);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch { ;}
        }
        /// <summary>
        /// Menu of a single effect node: one Delete entry handled by Handler_EffectSingleDelete
        /// with the NodeTagInfo as context.
        /// </summary>
        public void DlgBuildMenuList_EffectSingle(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    s = Resource.GetString("IDS_Delete");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_EffectSingleDelete), parNodeTagInfo);
                }
            }
            catch {;}
        }

        /// <summary>
        /// Its name differs from DlgBuildMenuList_Effect_DayLightSimulation only by the case of one
        /// letter. C# treats them as separate methods, so any binding by name must use the exact
        /// case. This one adds only the entry that edits the daylight simulations.
        /// </summary>
        public void DlgBuildMenuList_Effect_DaylightSimulation(Common.Element element, object tag,
                Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    s = Resource.GetString("IDS_L_EditDaylightSimulations");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_Effect_EditDaylightSimulation), parNodeTagInfo);
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Adds only the entry that edits colour sequences, with the Button_Config icon and
        /// Handler_Effect_EditColorSequence.
        /// </summary>
        public void DlgBuildMenuList_Effect_ColorSequence(Common.Element element, object tag,
                        Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    s = Resource.GetString("IDS_L_EditColourSequences");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_Effect_EditColorSequence), parNodeTagInfo);
                }
            }
            catch { ;}
        }

        public void DlgBuildMenuList_Effect_FadeSequence(Common.Element element, object tag,
                Common.Controls.NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo != null)
                {
                    string s = "";
                    // This label is a literal instead of a Resource.GetString lookup, so it does
                    // not follow the localisation used by the other entries.
                    s = "Fade sequences";
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", s, s,
                    new ControlMenu.ControlMenuEventHandler(Handler_Effect_EditFadeSequence), parNodeTagInfo);
                }
            }
            catch { ;}
        }
        #endregion local context menu creation

        #region Filter von Tree Contrl

        /// <summary>
        /// Output and input tree filter that accepts every element, so nodes using it show their
        /// full content.
        /// </summary>
        private bool DlgFilterOutput(Common.Element element, object tag)
        {
            return true;
        }
        private bool DlgFilterInput(Common.Element element, object tag)
        {
            return true;
        }

        /// <summary>
        /// Shows a DeviceTitel when its category matches the category string passed as tag. The
        /// category comes from the device data provider, looked up by GTIN. An InputCoupler is
        /// checked with its own GTIN and returns false on a mismatch. An InputSubCoupler is checked
        /// with its parent coupler's GTIN plus its own. A ControlCoupler matches either the
        /// provider category or its own coupler category. Any other element, or a non-string tag,
        /// gives false.
        /// </summary>
        public bool DlgCouplerFilter(Common.Element element, object tag)
        {
            DaliCommunication.DeviceTitel devTitel = element as DaliCommunication.DeviceTitel;
            if (devTitel != null)
            {
                if (devTitel.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.InputCoupler)
                {
                    string s1 = tag as string;
                    if (s1 != null)
                    {
                        string s2 = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("category",
                                        DaliCommunication.DeviceDataProviderItem.DeviceClass.DaliControl, devTitel.xGtin.Text);
                        // Example: tag "X" and a provider category of "X" for this coupler's GTIN
                        // accepts the node. Any other category hides the node, because false is
                        // returned before the checks below.
                        if (s1 == s2)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (devTitel.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.InputSubCoupler)
                {
                    // A sub-coupler's category depends on its parent input coupler, so a
                    // sub-coupler whose PropInputCoupler is null never matches.
                    DaliCommunication.DeviceTitel inputDevTitel = devTitel.PropInputCoupler;
                    if (inputDevTitel != null)
                    {
                        string s1 = tag as string;
                        if (s1 != null)
                        {

                            string s2 = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("category",
                                            DaliCommunication.DeviceDataProviderItem.DeviceClass.DaliControl,
                                            inputDevTitel.xGtin.Text, devTitel.xGtin.Text);
                            if (s1 == s2)
                            {
                                return true;
                            }
                        }
                    }
                }

                // A second if-chain. InputCouplers have already returned above, so only
                // sub-couplers that did not match and all other classes get here.
                if (devTitel.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.ControlCoupler)
                {
                    string s1 = tag as string;
                    if (s1 != null)
                    {
                        string s2 = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("category",
                                DaliCommunication.DeviceDataProviderItem.DeviceClass.DaliControl, devTitel.xGtin.Text);
                        if (s1 == s2)
                        {
                            return true;
                        }
                        // Fallback for control couplers: when the provider category differs, the
                        // category the DeviceTitel derives itself can still match the tag.
                        s2 = devTitel.GetControlDeviceCouplerCategory();
                        if (s1 == s2)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (devTitel.deviceTitelClass == DaliCommunication.TypeDeviceTitelClass.InputSubCoupler)
                {
                    DaliCommunication.DeviceTitel inputDevTitel = devTitel.PropInputCoupler;
                    if (inputDevTitel != null)
                    {
                        string s1 = tag as string;
                        if (s1 != null)
                        {

                            string s2 = DeviceDataProviderCenter.deviceDataProvider.GetInfoAsString("category",
                                            DaliCommunication.DeviceDataProviderItem.DeviceClass.DaliControl,
                                            inputDevTitel.xGtin.Text, devTitel.xGtin.Text);
                            if (s1 == s2)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Shows an application input when the tag is a DeviceTitel and the input's connected
        /// DeviceTitel contains it. Inputs with no connected device, or any tag that is not a
        /// DeviceTitel, are hidden.
        /// </summary>
        public bool DlgCouplerInputFilter(Common.Element element, object tag)
        {
            AppInput app_input = element as AppInput;
            DaliCommunication.DeviceTitel devTitelTag = tag as DaliCommunication.DeviceTitel;
            if (app_input != null && devTitelTag != null)
            {
                // application input
                DaliCommunication.DeviceTitel devTitel = app_input.ConnectDeviceTitel;
                if (devTitel != null && devTitel.Contains(devTitelTag))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Group membership filter: the tag is the group element, and an element is shown when that
        /// group contains it. A tag that is not a Common.Element hides everything.
        /// </summary>
        public bool DlgFilter_BallastInGroup(Common.Element element, object tag)
        {
            Common.Element tagElement = tag as Common.Element;
            if (tagElement != null)
            {
                if (tagElement.Contains(element))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Shows a UDP input when its XmlName equals the string in slot 0 of the TagDataExpander
        /// tag and its usePanel flag is set. A missing expander, a non-string slot or an exception
        /// from Get(0) all end in false.
        /// </summary>
        public bool DlgFilter_LanInput_App(Common.Element element, object tag)
        {
            AppInput_Udp outputUdp = element as AppInput_Udp;
            if (outputUdp != null)
            {
                try
                {
                    TagDataExpander tagExpander = tag as TagDataExpander;
                    if (tagExpander != null)
                    {
                        object o = tagExpander.Get(0);
                        if (o is string)
                        {
                            string xmlName = (string)o;
                            if (outputUdp.XmlName == xmlName)
                            {
                                if (outputUdp.usePanel.Wert == true)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch { ;}
            }
            return false;
        }

        /// <summary>
        /// Same test as DlgFilter_LanInput_App, but the UDP input must have useDaliUnit set instead
        /// of usePanel. An input with both flags therefore appears under both nodes.
        /// </summary>
        public bool DlgFilter_LanInput_Net(Common.Element element, object tag)
        {
            AppInput_Udp outputUdp = element as AppInput_Udp;
            if (outputUdp != null)
            {
                try
                {
                    TagDataExpander tagExpander = tag as TagDataExpander;
                    if (tagExpander != null)
                    {
                        object o = tagExpander.Get(0);
                        if (o is string)
                        {
                            string xmlName = (string)o;
                            if (outputUdp.XmlName == xmlName)
                            {
                                if (outputUdp.useDaliUnit.Wert == true)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch { ;}
            }
            return false;
        }

        #endregion Filter von Tree Contrl

        #region public member

        /// <summary>
        /// Passing the instance already shown does nothing, so repeated calls do not rebuild the
        /// trees. A new application rebuilds the room tree, then the device tree, then attaches the
        /// listener to it.
        /// </summary>
        public void SetApplication(AppApplication parApplikation)
        {
            if (this.actualApplication != parApplikation)
            {
                this.actualApplication = parApplikation;
                this.TreeRoomChangeApplication();
                this.TreeDeviceChangeApplication();
                // The filter list and listener are created on the first switch only and reused
                // afterwards. The list is passed with ChangeMessageFilterPositiv, so the names in
                // it select which messages reach DoChangeMessageEventHandler.
                if (messageListener == null)
                {
                    messageFilterList = new StringContainer();
                    messageFilterList.Add("visibleTunableWhite");
                    messageFilterList.Add("visibleRgb");
                    messageFilterList.Add("visibleLan");
                    messageFilterList.Add("visibleLanNet");
                    messageFilterList.Add("visibleKnx");
                    messageFilterList.Add("visibleRtc");
                    messageFilterList.Add("visibleSequencer");
                    messageFilterList.Add("visibleCouplerTree");
                    messageFilterList.Add("feature");
                    messageListener = new MessageListenerHelper(this,
                        new ChangeMessageEventHandler(this.DoChangeMessageEventHandler),
                        TypeMessageFilter.ChangeMessageFilterPositiv, messageFilterList, "Application");

                }
                // Runs on every application change, pointing the single listener at the newly set
                // application.
                this.messageListener.SingleConnect(this.actualApplication);
            }
        }

        /// <summary>
        /// Only value changes of the listed option names rebuild the device tree, and the room tree
        /// is left as it is. These cases mirror messageFilterList, so a new visibility option has
        /// to be added in both places to take effect.
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            if (message.type == TypeMessage.ChangeValue)
            {
                switch (message.name)
                {
                    case "visibleTunableWhite":
                    case "visibleRgb":
                    case "visibleLan":
                    case "visibleLanNet":
                    case "visibleKnx":
                    case "visibleRtc":
                    case "visibleSequencer":
                    case "visibleCouplerTree":
                    case "feature":
                        TreeDeviceChangeApplication();
                        break;
                }
            }
        }

        /// <summary>
        /// SetApplication runs first so the trees are rebuilt for this application before the area
        /// is selected in the room tree.
        /// </summary>
        public void SetArea(AppApplication parApplikation, Element parArea)
        {
            this.SetApplication(parApplikation);
            this.baseTreeControl_Room.SelectElement = parArea;
        }

        /// <summary>
        /// When an action case is given, it is selected instead of its view-box region. A null
        /// action case falls back to selecting the region itself.
        /// </summary>
        public void SetZone(AppApplication parApplikation, Element parViewBoxRegion, Element parActionCase)
        {
            this.SetApplication(parApplikation);
            if (parActionCase == null)
            {
                this.baseTreeControl_Room.SelectElement = parViewBoxRegion;
            }
            else
            {
                this.baseTreeControl_Room.SelectElement = parActionCase;
            }
        }

        /// <summary>
        /// Selects the device in the device tree after making sure the trees show the given
        /// application.
        /// </summary>
        public void SetDevice(AppApplication parApplikation, Element parDevice)
        {
            this.SetApplication(parApplikation);
            this.baseTreeControl_Device.SelectElement = parDevice;
        }




        /// <summary>
        /// Turns a room-tree selection into a named event. Nothing is raised when there is no
        /// subscriber or the element is null. Each type test returns on a match, and element types
        /// not listed here raise nothing.
        /// </summary>
        void baseTreeControl_Room_OnSelectionChangeWithTag(Element element, object tag, TreeNode parNode)
        {
            if (this.m_OnTreeSelectionChange != null && element != null)
            {

                ViewBoxes.ViewBoxRegion viewBoxRegion = element as ViewBoxes.ViewBoxRegion;
                if (viewBoxRegion != null)
                {
                    // A region is reported only when it belongs to a ViewBoxRegionContainer; a
                    // region without one returns without raising an event.
                    if (viewBoxRegion.ViewBoxRegionContainer != null)
                    {
                        this.m_OnTreeSelectionChange("selectViewBoxRegion", this.actualApplication, viewBoxRegion, null, null);
                    }
                    return;
                }

                AppActionMapping appActionMapping = element as AppActionMapping;
                if (appActionMapping != null)
                {
                    ViewBoxes.ViewBoxRegion viewBoxRegion2 = null;
                    // The owning region of an action mapping comes from slot 0 of the node's
                    // TagDataExpander. It stays null when the tag is not an expander or the slot
                    // holds something else.
                    TagDataExpander tagDataExpander = tag as TagDataExpander;
                    if (tagDataExpander != null)
                    {
                        viewBoxRegion2 = tagDataExpander.Get(0) as ViewBoxes.ViewBoxRegion;
                    }
                    this.m_OnTreeSelectionChange("selectActionMapping", this.actualApplication, appActionMapping, null, viewBoxRegion2);
                    return;
                }
                AppActionMappingAction appActionMappingAction = element as AppActionMappingAction;
                if (appActionMappingAction != null)
                {
                    // An action mapping action carries no region in its tag, so the region is
                    // taken from the element stored in the parent tree node's NodeTagInfo.
                    ViewBoxes.ViewBoxRegion viewBoxRegion2 = null;
                    if (parNode != null)
                    {
                        if (parNode.Parent != null)
                        {
                            NodeTagInfo nodeTagInfo = parNode.Parent.Tag as NodeTagInfo;
                            if (nodeTagInfo != null)
                            {
                                viewBoxRegion2 = nodeTagInfo.element as ViewBoxes.ViewBoxRegion;
                            }
                        }
                    }
                    this.m_OnTreeSelectionChange("selectActionMappingAction", this.actualApplication, appActionMappingAction, null, viewBoxRegion2);
                    return;
                }

                // The container raises the same "selectViewBoxRegion" name as a concrete region,
                // but with a null element, which is how receivers tell the two apart.
                if (element is ViewBoxes.ViewBoxRegionContainer)
                {
                    this.m_OnTreeSelectionChange("selectViewBoxRegion", this.actualApplication, null, null, null);
                    return;
                }

                AppAction tempAppAction = element as AppAction;
                if (tempAppAction != null)
                {
                    this.m_OnTreeSelectionChange("selectAppAction", this.actualApplication, tempAppAction, null, null);
                    return;
                }


                ViewBoxes.Area tempArea = element as ViewBoxes.Area;
                if (tempArea != null)
                {
                    this.m_OnTreeSelectionChange("selectArea", this.actualApplication, tempArea, null, null);
                    return;
                }

                // The area container also uses the "selectArea" name with a null element, in the
                // same way as the region container above.
                if (element is ViewBoxes.AreaContainer)
                {
                    this.m_OnTreeSelectionChange("selectArea", this.actualApplication, null, null, null);
                    return;
                }
            }
        }


        /// <summary>
        /// Turns a device-tree selection into a named event chosen by the element's type. The tests
        /// run from the more specific types down, and each returns on a match. An element matching
        /// none raises "nothing". A null element is resolved from a string tag that names the view.
        /// </summary>
        private void baseTreeControl_Device_OnSelectionChangeWithTag(Element element, object tag, TreeNode node)
        {
            string xmlName = string.Empty;
            if (this.m_OnTreeSelectionChange != null)
            {
                if (element != null)
                {
                    // application input
                    AppInput tempInput = element as AppInput;
                    if (tempInput != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppInput", this.actualApplication, tempInput, null, null);
                        return;
                    }
                    AppInputContainer tempInputContainer = element as AppInputContainer;
                    if (tempInputContainer != null)
                    {
                        try
                        {
                            // The tag is either a TagDataExpander whose slot 0 holds the XmlName,
                            // or a plain string. A tag of another type makes the cast throw, which
                            // is caught and leaves xmlName empty. A null tag casts to null, which
                            // is not string.Empty, so the extra argument becomes "xmlName, " with
                            // nothing after it.
                            TagDataExpander tagDataExpander = tag as TagDataExpander;
                            if (tagDataExpander != null)
                            {
                                object o = tagDataExpander.Get(0);
                                if (o is string)
                                {
                                    xmlName = (string)o;
                                }
                            }
                            else
                            {
                                xmlName = (string)tag;
                            }
                        }
                        catch { ;}
                        if (xmlName != string.Empty)
                        {
                            // Example: tag "AppInput_ClockEvent" sends "xmlName,
                            // AppInput_ClockEvent" as the fourth argument along with the
                            // container.
                            string s = "xmlName, " + xmlName;
                            this.m_OnTreeSelectionChange("selectAppInputContainer", this.actualApplication, tempInputContainer, s, null);
                        }
                        else
                        {
                            this.m_OnTreeSelectionChange("selectAppInputContainer", this.actualApplication, tempInputContainer, null, null);
                        }
                        return;
                    }

                    // application action
                    AppAction tempAppAction = element as AppAction;
                    if (tempAppAction != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppAction", this.actualApplication, tempAppAction, null, null);
                        return;
                    }

                    // application output
                    AppOutput tempOutput = element as AppOutput;
                    if (tempOutput != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppOutput", this.actualApplication, tempOutput, null, null);
                        return;
                    }
                    // application output container
                    AppOutputContainer tempOutputContainer = element as AppOutputContainer;
                    if (tempOutputContainer != null)
                    {
                        // tagGroupNode and unknown strings map to the generic container view,
                        // locConUdpOutput maps to the LAN view, and the gear and KNX names pass
                        // through unchanged. A non-string tag also gets the generic view.
                        if (tag is string)
                        {
                            try
                            {
                                xmlName = (string)tag;
                                switch (xmlName)
                                {
                                    case tagGroupNode:
                                        xmlName = "selectAppOutputContainer";
                                        break;
                                    case locConUdpOutput:
                                        xmlName = "selectAppOutputContainer_Lan";
                                        break;
                                    case "selectAppOutputContainer_Gear":
                                        xmlName = "selectAppOutputContainer_Gear";
                                        break;
                                    case "selectAppOutputContainer_Knx":
                                        xmlName = "selectAppOutputContainer_Knx";
                                        break;
                                    default:
                                        xmlName = "selectAppOutputContainer";
                                        break;
                                }
                                this.m_OnTreeSelectionChange(xmlName, this.actualApplication, tempOutputContainer, null, null);
                            }
                            catch { ;}
                        }
                        else
                        {
                            this.m_OnTreeSelectionChange("selectAppOutputContainer", this.actualApplication, tempOutputContainer, null, null);
                        }
                        return;
                    }

                    // application Device Titel - Dlg
                    DaliCommunication.DeviceTitel tempDevTitel = element as DaliCommunication.DeviceTitel;
                    if (tempDevTitel != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppDeviceTitel", this.actualApplication, tempDevTitel, null, null);
                        return;
                    }
                    // application DeviceTitelContainer - Dlg
                    DaliCommunication.DeviceTitelContainer tempCatalog = element as DaliCommunication.DeviceTitelContainer;
                    // Selecting the device catalog opens the application's option view, so the
                    // application is passed instead of the catalog.
                    if (tempCatalog != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppApplication_Option", this.actualApplication, this.actualApplication, null, null);
                        return;
                    }

                    // application Lan Input Container
                    AppLanAccessDataContainer tempLanAccessDataContainer = element as AppLanAccessDataContainer;
                    if (tempLanAccessDataContainer != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppLanAccessDataContainer", this.actualApplication, tempLanAccessDataContainer, null, null);
                        return;
                    }
                    // application Lan Input
                    AppLanAccessData tempLanAccessData = element as AppLanAccessData;
                    if (tempLanAccessData != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppLanAccessData", this.actualApplication, tempLanAccessData, null, null);
                        return;
                    }
                    // application Lan Input
                    AppLanInput tempLanInput = element as AppLanInput;
                    if (tempLanInput != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppLanInput", this.actualApplication, tempLanInput, null, null);
                        return;
                    }
                    // application Lan Output
                    AppLanOutput tempLanOutput = element as AppLanOutput;
                    if (tempLanOutput != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppLanOutput", this.actualApplication, tempLanOutput, null, null);
                        return;
                    }

                    // application Lan AppView Container
                    AppLanAppViewContainer tempLanAppViewContainer = element as AppLanAppViewContainer;
                    // The AppView container opens the application's App view with the application
                    // as element, while a single AppView is reported as itself.
                    if (tempLanAppViewContainer != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppApplication_App", this.actualApplication, this.actualApplication, null, null);
                        return;
                    }

                    // application Lan AppView
                    AppLanAppView tempLanAppView = element as AppLanAppView;
                    if (tempLanAppView != null)
                    {
                        this.m_OnTreeSelectionChange("selectAppLanAppView", this.actualApplication, tempLanAppView, null, null);
                        return;
                    }

                    // application
                    AppApplication tempApplication = element as AppApplication;
                    if (tempApplication != null)
                    {
                        // For the application node, the string tag itself is the selection name,
                        // so each application-level node picks its view through the tag it was
                        // built with.
                        if (tag is string)
                        {
                            try
                            {
                                xmlName = (string)tag;
                                this.m_OnTreeSelectionChange(xmlName, tempApplication, tempApplication, null, null);
                            }
                            catch { ;}
                        }
                        else
                        {
                            this.m_OnTreeSelectionChange("selectAppApplication", tempApplication, tempApplication, null, null);
                        }
                        return;
                    }

                    // DaliUnit
                    DaliCommunication.DaliUnit_BaseExtended daliUnit = element as DaliCommunication.DaliUnit_BaseExtended;
                    // For a DALI unit, the unit goes in the second argument and the element
                    // argument stays null.
                    if (daliUnit != null)
                    {
                        if (tag is string)
                        {
                            try
                            {
                                xmlName = (string)tag;
                                this.m_OnTreeSelectionChange(xmlName, daliUnit, null, null, null);
                            }
                            catch { ;}
                        }
                        else
                        {
                            this.m_OnTreeSelectionChange("selectDaliUnit", daliUnit, null, null, null);
                        }
                        return;
                    }
                    // Reached only for a non-null element whose type none of the checks above
                    // matched.
                    this.m_OnTreeSelectionChange("nothing", null, null, null, null);
                }
                else
                {
                    // Nodes with no element carry a view name as tag. Each known name is raised
                    // with actualApplication, the gear view gets the output container, and
                    // "selectDaliUnit" is redirected to the control view. Unknown names raise
                    // nothing, and nothing is raised while no application is set.
                    if (tag is string)
                    {
                        try
                        {
                            xmlName = (string)tag;
                            switch (xmlName)
                            {
                                case "selectAppOutputContainer_Gear":
                                    if (this.actualApplication != null)
                                    {
                                        this.m_OnTreeSelectionChange("selectAppOutputContainer_Gear", this.actualApplication, this.actualApplication.outputContainer, null, null);
                                    }
                                    break;
                                case "selectAppApplication_Option":
                                    if (this.actualApplication != null)
                                    {
                                        this.m_OnTreeSelectionChange("selectAppApplication_Option", this.actualApplication, this.actualApplication, null, null);
                                    }
                                    break;

                                case "selectAppApplication_Knx":
                                    if (this.actualApplication != null)
                                    {
                                        this.m_OnTreeSelectionChange("selectAppApplication_Knx", this.actualApplication, this.actualApplication, null, null);
                                    }
                                    break;

                                case "selectAppApplication_Rtc":
                                    if (this.actualApplication != null)
                                    {
                                        this.m_OnTreeSelectionChange("selectAppApplication_Rtc", this.actualApplication, this.actualApplication, null, null);
                                    }
                                    break;

                                case "selectDaliUnit":
                                case "selectAppApplication_Control":
                                    if (this.actualApplication != null)
                                    {
                                        this.m_OnTreeSelectionChange("selectAppApplication_Control", this.actualApplication, this.actualApplication, null, null);
                                    }
                                    break;
                            }
                        }
                        catch { ;}

                    }
                    else
                    {
                        this.m_OnTreeSelectionChange("nothing", null, null, null, null);
                    }
                }
            }
        }

        #endregion public member

        #region public member

        /// <summary>
        /// Drag-over test for the room tree. Only drags that start in the room tree are accepted,
        /// as Link, and only onto a different Area or ViewBoxRegion. Every other case returns None,
        /// so the drop handler never sees it.
        /// </summary>
        private DragDropEffects zoneTreeControl_OnDragOverEventHandler(DragElemenCarrier item, Element elementHover, object tagHover)
        {
            if (item.sourceControl == this.baseTreeControl_Room)
            {
                if (item != null && item.element != null)
                {
                    // do not drop element on itself
                    if ((item.element != elementHover) && (elementHover != null))
                    {
                        string s = elementHover.XmlName;
                        if (s == "Area" || s == "ViewBoxRegion")
                        {
                            return DragDropEffects.Link;
                        }
                    }
                }
            }
            return DragDropEffects.None;
        }

        /// <summary>
        /// Performs Link drops: a region moves into an area, areas are reordered, and regions are
        /// reordered within or across areas. Other element and target pairs change nothing.
        /// </summary>
        private void zoneTreeControl_OnDropEventHandler(DragElemenCarrier item, Element elementHover,
                DragDropEffects effect, Point position, TreeNode nodeOver, object tagHover)
        {
            if (effect == DragDropEffects.Link)
            {
                if (item != null && item.element != null)
                {
                    // do not drop element on itself
                    if ((item.element != elementHover) && (elementHover != null))
                    {
                        string s = elementHover.XmlName;
                        if (s == "Area")
                        {
                            if (item.element is ViewBoxes.ViewBoxRegion)
                            {
                                // The region's current owning Area is found by walking up with
                                // UserGetElementByXmlName and deleted from first, so the region
                                // does not stay in its old area. It is then appended at the end of
                                // the target area.
                                ViewBoxes.Area area = elementHover as ViewBoxes.Area;
                                if (area != null)
                                {
                                    // now find the old element holds the actionCase and deleted him

                                    Common.Element oldArea = item.element.UserGetElementByXmlName("Area");
                                    if (oldArea != null) oldArea.Delete(item.element);

                                    area.Add(item.element);
                                }
                            }
                            else if (item.element is ViewBoxes.Area)
                            {
                                // order
                                int intdex = this.actualApplication.areaContainer.GetIndexOfElement(elementHover);
                                this.actualApplication.areaContainer.Delete(item.element, true, true, true);
                                this.actualApplication.areaContainer.AddAt(intdex, item.element);
                                // The ChangeOrder message tells listeners on the area container
                                // that the order changed.
                                this.actualApplication.areaContainer.SendMessage(new ChangeMessage(item.element, TypeMessage.ChangeOrder));
                            }
                        }
                        else if (s == "ViewBoxRegion")
                        {
                            // Only a dragged region is handled on a region target. An area dropped
                            // on a region passes the drag-over test but changes nothing here.
                            if (item.element is ViewBoxes.ViewBoxRegion)
                            {
                                Common.Element oldArea = item.element.UserGetElementByXmlName("Area");
                                Common.Element area = elementHover.UserGetElementByXmlName("Area");

                                // Both the source and target areas must be found, and the region
                                // is inserted at the hover region's position in the target area,
                                // which also allows moving across areas. Example: [R1,R2,R3] with
                                // R1 dropped on R3 gives index 2 and [R2,R3,R1]. R3 dropped on R1
                                // gives [R3,R1,R2].
                                if (oldArea != null && area != null)
                                {
                                    int intdex = area.GetIndexOfElement(elementHover);
                                    // A negative index means the hover region is not a direct
                                    // child of the area found, and then nothing is moved.
                                    if (intdex >= 0)
                                    {
                                        oldArea.Delete(item.element, true, true, true);
                                        area.AddAt(intdex, item.element);
                                        // Only the target area sends ChangeOrder. On a cross-area
                                        // move the source area gets no message from this handler.
                                        area.SendMessage(new ChangeMessage(item.element, TypeMessage.ChangeOrder));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion public member
    }
}
