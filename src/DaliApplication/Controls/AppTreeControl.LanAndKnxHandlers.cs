/*
 * Handles the context-menu commands of the application tree for LAN app views and their controls,
 * LAN access profiles, remote (UDP) inputs and outputs, virtual wiring and KNX devices. Most
 * handlers read the clicked tree node's element out of parData with NodeTagInfo, check its type
 * with a cast, and then act on the shared actualApplication. The "add" handlers fill an
 * AppCreateHelper with the element types allowed by the options and the user feature level, give
 * it to an AddForm2 and show that dialog modally. All but one handler wrap their work in an empty
 * catch, so a failure ends the command without any message.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;
using DaliCommunication.Adapter;
using DaliCommunication.Adapter.Lan;
using DaliApplication.Forms;
using Makaretu.Dns;
using VirtualWiring;
using SysNet = System.Net.NetworkInformation;
using Resource = Common.Resource;
using System.Text;

namespace DaliApplication.Controls
{
    public partial class AppTreeControl : UserControl
    {
        #region Handler des PopupMenus //###########################################################################################################################################################

        /// <summary>
        /// Deletes the clicked input only when its XmlName is "AppInput_StateVariable"; any other
        /// kind of AppInput on the node is left alone, and a node with no AppInput does nothing.
        /// </summary>
        private void Handler_StateInputDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                // The as-cast gives null when the node holds something other than an AppInput,
                // which the next check handles.
                AppInput element = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput;
                if (element != null)
                {
                    // The element is removed through DesignDestroyInput on the application, not
                    // through the element itself.
                    if (element.XmlName == "AppInput_StateVariable")
                    {
                        actualApplication.DesignDestroyInput(element);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the LAN configuration dialog of the current DALI unit. Each step (application,
        /// unit, parameter element) is checked for null, so a project without a unit or without a
        /// "LanParameter" element quietly does nothing.
        /// </summary>
        private void Handler_LanConfiguration(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    if (actualApplication.daliUnit != null)
                    {
                        // The lookup goes by XmlName; if the result is missing or is not a
                        // LanParameter, the cast gives null and no dialog opens.
                        LanParameter item = actualApplication.daliUnit.GetElementByXmlName("LanParameter") as LanParameter;
                        if (item != null)
                        {
                            item.OpenLanConfigurationDialog();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Creates a new, empty app view, gives it an automatic title and adds it to the
        /// application's view container, then calls ChangedParameter.
        /// </summary>
        private void Handler_AppLanAppViewAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    AppLanAppView item = new AppLanAppView();
                    // The title is made before the view is added, with the base text "View" and a
                    // blank as the separator; the remaining arguments go to AutoTitel as written.
                    actualApplication.lanAppViewContainer.AutoTitel(item, "View", Element.TitleSeperator.Blank, 1, false);
                    actualApplication.lanAppViewContainer.Add(item);
                    actualApplication.ChangedParameter();
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves the clicked view up in the view container. Neither this handler nor its Down twin
        /// calls ChangedParameter, and neither checks actualApplication for null; if it is null,
        /// the empty catch ends the command.
        /// </summary>
        private void Handler_AppViewUp(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                AppLanAppView item = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppLanAppView;
                actualApplication.lanAppViewContainer.Up(item);
            }
            catch { }
        }

        /// <summary>
        /// Moves the clicked view down in the view container; see the Up handler for how it differs
        /// from the add and delete handlers.
        /// </summary>
        private void Handler_AppViewDown(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                AppLanAppView item = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppLanAppView;
                actualApplication.lanAppViewContainer.Down(item);
            }
            catch { }
        }

        /// <summary>
        /// Opens the access-profile editor for all views at once by giving it the whole access
        /// container and the whole view container.
        /// </summary>
        private void Handler_AppViewEditUserProfilAll(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    LanAccessViewEditorForm accessViewEditorForm = new LanAccessViewEditorForm();
                    Element element = NodeTagInfo.GetNodeTagInfo_Element(parData);
                    accessViewEditorForm.SetData(actualApplication.lanAccessContainer, actualApplication.lanAppViewContainer);
                    // ChangedParameter runs only when the dialog closes with OK; Cancel or closing
                    // the window leaves it uncalled.
                    if (accessViewEditorForm.ShowDialog() == DialogResult.OK)
                    {
                        actualApplication.ChangedParameter();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the same access-profile editor as the handler above, but for the one view on the
        /// clicked node instead of the whole view container.
        /// </summary>
        private void Handler_AppViewEditUserProfilSingleView(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    LanAccessViewEditorForm accessViewEditorForm = new LanAccessViewEditorForm();
                    // If the clicked node does not hold an AppLanAppView, null is what gets passed
                    // to SetData.
                    AppLanAppView appLanAppView = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppLanAppView;
                    accessViewEditorForm.SetData(actualApplication.lanAccessContainer, appLanAppView);
                    if (accessViewEditorForm.ShowDialog() == DialogResult.OK)
                    {
                        actualApplication.ChangedParameter();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Offers the UDP controls that may be added to the clicked view. The button and dimmer are
        /// always offered. RGB needs the visibleRgb option and the Rgb feature bit. RGBW also needs
        /// visibleRgbw and sits inside the RGB check, so it never appears without RGB. Tunable
        /// white needs its option and bit. "Change Scene" appears only for developer access. For
        /// example, a level with Rgb but not TunableWhite, and visibleRgb and visibleRgbw both on,
        /// offers button, dimmer, RGB and RGBW.
        /// </summary>
        private void Handler_LanAppControlAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                string s;
                AppLanAppView appLanAppView = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppLanAppView;
                if ((actualApplication != null) && (appLanAppView != null))
                {
                    // The option is read as an unsigned number and cast to the flags enum; each
                    // feature is then tested by AND-ing with its bit and comparing against None.
                    TypeUserFeatureLevel level = (TypeUserFeatureLevel)Common.Options.GetOptionUInt32("userFeatureLevel");    // Zugriffsberechtigung
                    s = Common.Resource.GetString("IDS_M_AddDevices");
                    AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                    s = Common.Resource.GetString("IDS_N_AppButton");
                    // The last argument gives the clicked view to the helper, so this dialog works
                    // on that view and not on the general input list.
                    h.AddItemByXmlName("AppInput_UdpButton", s, 0, 25, appLanAppView);
                    s = Common.Resource.GetString("IDS_N_AppDimmer");
                    h.AddItemByXmlName("AppInput_UdpButtonLevel", s, 0, 25, appLanAppView);
                    if (actualApplication.applicationOptions.visibleRgb.Wert && ((level & TypeUserFeatureLevel.Rgb) != TypeUserFeatureLevel.None))
                    {
                        s = Common.Resource.GetString("IDS_N_AppRgb");
                        h.AddItemByXmlName("AppInput_UdpButtonLevelRgb", s, 0, 25, appLanAppView);
                        // Nested inside the RGB check on purpose: the RGBW entry needs both RGB
                        // conditions as well as its own option.
                        if (actualApplication.applicationOptions.visibleRgbw.Wert)
                        {
                            s = Common.Resource.GetString("IDS_N_AppRgbw");
                            h.AddItemByXmlName("AppInput_UdpButtonLevelRgbw", s, 0, 25, appLanAppView);
                        }
                    }
                    if (actualApplication.applicationOptions.visibleTunableWhite.Wert && ((level & TypeUserFeatureLevel.TunableWhite) != TypeUserFeatureLevel.None))
                    {
                        s = Common.Resource.GetString("IDS_N_AppTw");
                        h.AddItemByXmlName("AppInput_UdpButtonLevelMired", s, 0, 25, appLanAppView);
                    }
                    // This entry has a fixed English label and passes 0 and 1 instead of the 0 and
                    // 25 used by the other entries.
                    if (GlobalAccessValue.CheckAccess(AccessRight.Developer))
                    {
                        s = "Change Scene";
                        h.AddItemByXmlName("AppInput_UdpChangeScene", s, 0, 1, appLanAppView);
                    }
                    // The helper must be fully filled before it is given to the form; ShowDialog
                    // blocks until the user closes the dialog.
                    AddForm2 addForm = new AddForm2();
                    addForm.instanceCreateHelper = h;
                    addForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the clicked view together with its controls. UDP inputs go through
        /// DesignDestroyInput, UDP senders through their own Destroy, and any other element type is
        /// left for the view's Destroy. ChangedParameter runs once at the end.
        /// </summary>
        private void Handler_AppViewDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                AppLanAppView appLanAppView = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppLanAppView;
                if ((actualApplication != null) && (appLanAppView != null))
                {
                    // The loop runs from the last index down to 0, so elements not yet visited
                    // keep their index if a destroyed element leaves the view.
                    for (int i = appLanAppView.Count - 1; i >= 0; i--)
                    {
                        AppInput_Udp appInput_Udp = appLanAppView.GetElement(i) as AppInput_Udp;
                        if (appInput_Udp != null)
                        {
                            actualApplication.DesignDestroyInput(appInput_Udp);
                        }
                        else
                        {
                            // Only reached when the element is not a UDP input, so each child is
                            // handled by at most one branch.
                            AppOutput_UdpSender appOutput_UdpSender = appLanAppView.GetElement(i) as AppOutput_UdpSender;
                            if (appOutput_UdpSender != null)
                            {
                                appOutput_UdpSender.Destroy();
                            }
                        }
                    }
                    // The view is destroyed only after its children, so every child is seen by the
                    // loop first.
                    appLanAppView.Destroy();
                    actualApplication.ChangedParameter();
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the clicked view control. A UDP input is removed through DesignDestroyInput and
        /// the handler returns early, without the ChangedParameter call that the sender path makes.
        /// </summary>
        private void Handler_AppControlDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                AppInput_Udp item = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_Udp;
                if ((actualApplication != null) && (item != null))
                {
                    actualApplication.DesignDestroyInput(item);
                    // Leaves the method from inside the try, so the sender check below is skipped
                    // for inputs.
                    return;     // try
                }
                // The same node is read again, this time as a sender; nodes that are neither input
                // nor sender do nothing.
                AppOutput_UdpSender appOutput_UdpSender = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_UdpSender;
                if (appOutput_UdpSender != null)
                {
                    appOutput_UdpSender.Destroy();
                    actualApplication.ChangedParameter();
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves a control from its current view into another view. parData is a TagDataExpander
        /// with the target view at index 0 and the element at index 1; anything else does nothing.
        /// </summary>
        private void Handler_AppControlMove(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                TagDataExpander tde = parData as TagDataExpander;
                if (tde != null)
                {
                    AppLanAppView appLanAppView_target = tde.Get(0) as AppLanAppView;
                    Element element = tde.Get(1) as Element;
                    if ((appLanAppView_target != null) && (element != null))
                    {
                        // The source view is not passed in; it is found from the element by
                        // looking up "LanAppView" through the element.
                        AppLanAppView appLanAppView_source = element.UserGetElementByXmlName("LanAppView") as AppLanAppView;
                        if (appLanAppView_source != null)
                        {
                            // Deleting from the source before adding to the target means the
                            // element is in only one view at a time; if the source cannot be
                            // found, nothing is changed.
                            appLanAppView_source.Delete(element);
                            appLanAppView_target.Add(element);
                            actualApplication.ChangedParameter();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Moves a control up within its view. The tree node carries both pieces: the control as
        /// the node's element and the owning view in the NodeTagInfo tag.
        /// </summary>
        private void Handler_AppViewControlUp(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                Element element = NodeTagInfo.GetNodeTagInfo_Element(parData);
                NodeTagInfo info = NodeTagInfo.GetNodeTagInfo(parData);
                if (info != null)
                {
                    // If the tag does not hold a view, the move is skipped; no ChangedParameter
                    // call follows in either case.
                    AppLanAppView appLanAppView = info.tag as AppLanAppView;
                    if (appLanAppView != null)
                    {
                        appLanAppView.Up(element);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Down twin of the handler above, using the same element and tag on the node.
        /// </summary>
        private void Handler_AppViewControlDown(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                Element element = NodeTagInfo.GetNodeTagInfo_Element(parData);
                NodeTagInfo info = NodeTagInfo.GetNodeTagInfo(parData);
                if (info != null)
                {
                    AppLanAppView appLanAppView = info.tag as AppLanAppView;
                    if (appLanAppView != null)
                    {
                        appLanAppView.Down(element);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds one access profile directly, without a dialog, and only while the access container
        /// holds fewer than 31 entries; at 31 or more the command does nothing.
        /// </summary>
        private void Handler_AppLanAccessDataAddSingle(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if ((actualApplication != null) && (actualApplication.lanAccessContainer.Count < 31))
                {
                    // GetContainerElement is called before the index is known, so the element is
                    // obtained even if no free index is found.
                    AppLanAccessData element = actualApplication.lanAccessContainer.GetContainerElement("AppLanAccessData", true, true) as AppLanAccessData;
                    int val = actualApplication.lanAccessContainer.GetNextFreeIndex();
                    // A negative result from GetNextFreeIndex skips the index assignment and
                    // leaves the element with whatever index it already has.
                    if ((element != null) && (val >= 0))
                    {
                        // The free index is narrowed to a byte and stored through ValidWert.
                        element.index.ValidWert = (byte)val;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds access profiles through the AddForm2 dialog with one entry, passing 1 and 100 to
        /// AddItemByXmlName instead of the 0 and 25 used for view controls.
        /// </summary>
        private void Handler_AppLanAccessDataAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string s = Common.Resource.GetString("IDS_M_AddDevices");
                    AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                    s = Common.Resource.GetString("IDS_L_UserProfil");
                    h.AddItemByXmlName("AppLanAccessData", s, 1, 100);
                    AddForm2 addForm = new AddForm2();
                    addForm.instanceCreateHelper = h;
                    addForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Destroys every access profile whose index is 2 or higher and keeps those with index 0
        /// and 1. For example, profiles with indexes 0, 1, 2 and 5 leave only 0 and 1. Then
        /// LanRemoveAccessDataConnection is called with true and 0.
        /// </summary>
        private void Handler_AppLanAccessDataDeleteAll(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    // The loop walks downward, so destroying a profile does not shift the indexes
                    // still to be visited.
                    for (int i = actualApplication.lanAccessContainer.Count; i >= 0; i--)
                    {
                        AppLanAccessData appLanAccessData = actualApplication.lanAccessContainer.GetElement(i) as AppLanAccessData;
                        if ((appLanAccessData != null) && (appLanAccessData.index.Wert >= 2))
                        {
                            appLanAccessData.Destroy();
                        }
                    }
                    actualApplication.LanRemoveAccessDataConnection(true, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Deletes the clicked access profile after first removing its connections by index.
        /// </summary>
        private void Handler_AppLanAccessDataDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    AppLanAccessData appLanAccessData = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppLanAccessData;
                    if (appLanAccessData != null)
                    {
                        // This runs before Destroy so the index is still read from the live
                        // profile.
                        actualApplication.LanRemoveAccessDataConnection(false, appLanAccessData.index.Wert);
                        appLanAccessData.Destroy();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the connection selection dialog prepared by SetDataNet. This handler and the next
        /// two differ only in the SetData call, and none of them calls ChangedParameter.
        /// </summary>
        private void Handler_RemoteDemoNet(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    LanSelectConnectionForm selectConnectionForm = new LanSelectConnectionForm();
                    selectConnectionForm.SetDataNet();
                    selectConnectionForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Same dialog as the handler above, prepared with SetDataApp instead.
        /// </summary>
        private void Handler_RemoteDemoApp(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    LanSelectConnectionForm selectConnectionForm = new LanSelectConnectionForm();
                    selectConnectionForm.SetDataApp();
                    selectConnectionForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Same dialog, prepared with the current application, which only this handler passes in.
        /// </summary>
        private void Handler_RemoteImport(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    LanSelectConnectionForm selectConnectionForm = new LanSelectConnectionForm();
                    selectConnectionForm.SetData(actualApplication);
                    selectConnectionForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns on the visibleLanNet option if it is off, then calls MakeIotLanSenderMotion.
        /// </summary>
        private void Handler_AutoConnectMotionToLanSender(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    // The option is written only when it is false, so an option that is already on
                    // is not written again.
                    if (!actualApplication.applicationOptions.visibleLanNet.Wert)
                    {
                        actualApplication.applicationOptions.visibleLanNet.ValidWert = true;
                    }
                    actualApplication.MakeIotLanSenderMotion();
                }
            }
            catch { }
        }

        /// <summary>
        /// Hands the removal of all LAN connections to the application's
        /// HandlingDeleteAllLanConnection.
        /// </summary>
        private void Handler_DeleteAllDemoNet(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    actualApplication.HandlingDeleteAllLanConnection();
                }
            }
            catch { }
        }

        // Virtuelle Schaltung						
        private void Handler_VirtualWiringConfig(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            // Opens the virtual wiring dialog with this control as its argument; unlike most
            // handlers here it does not check actualApplication first.
            try
            {
                VirtualWiringManager.OpenDialog(this);
            }
            catch { }
        }


        /// <summary>
        /// Offers the remote inputs of the app side. The button entry passes "App" as its network
        /// argument, while the slider and encoder entries pass none. Tunable white and RGB sliders
        /// each need their option and feature bit. The encoder needs only the Lan_PanelExtended
        /// bit, with no option check.
        /// </summary>
        private void Handler_RemoteInputAdd_App(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string s;
                    TypeUserFeatureLevel level = (TypeUserFeatureLevel)Common.Options.GetOptionUInt32("userFeatureLevel");   // Zugriffsberechtigung
                    s = Common.Resource.GetString("IDS_M_AddDevices");
                    AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                    s = Common.Resource.GetString("IDS_Button");
                    h.AddItemByXmlName("AppInput_UdpButton", s, 0, 25, "App");
                    s = Common.Resource.GetString("IDS_L_InputSliderLevel");
                    h.AddItemByXmlName("AppInput_UdpSliderLevel", s, 0, 25);
                    if (actualApplication.applicationOptions.visibleTunableWhite.Wert && ((level & TypeUserFeatureLevel.TunableWhite) != TypeUserFeatureLevel.None))
                    {
                        s = Common.Resource.GetString("IDS_L_InputSliderTunableWhite");
                        h.AddItemByXmlName("AppInput_UdpSliderMired", s, 0, 25);
                    }
                    if (actualApplication.applicationOptions.visibleRgb.Wert && ((level & TypeUserFeatureLevel.Rgb) != TypeUserFeatureLevel.None))
                    {
                        s = Common.Resource.GetString("IDS_L_InputSliderRgb");
                        h.AddItemByXmlName("AppInput_UdpSliderRgb", s, 0, 25);
                    }
                    if ((level & TypeUserFeatureLevel.Lan_PanelExtended) != TypeUserFeatureLevel.None)
                    {
                        s = Common.Resource.GetString("IDS_Encoder");
                        h.AddItemByXmlName("AppInput_UdpEncoder", s, 0, 25);
                    }
                    AddForm2 addForm = new AddForm2();
                    addForm.instanceCreateHelper = h;
                    addForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Offers the remote inputs of the network side. Every label is built as the LAN input
        /// resource text, a hyphen with spaces, and the item text. The button passes "Net" as its
        /// network argument. The leading-level input needs both developer access and the
        /// LeadingLevel feature bit.
        /// </summary>
        private void Handler_RemoteInputAdd_Net(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string s;
                    TypeUserFeatureLevel level = (TypeUserFeatureLevel)Common.Options.GetOptionUInt32("userFeatureLevel");   // Zugriffsberechtigung
                    s = Common.Resource.GetString("IDS_M_AddDevices");
                    AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                    s = Common.Resource.GetString("IDS_L_LanIn") + " - " + Common.Resource.GetString("IDS_Button");
                    h.AddItemByXmlName("AppInput_UdpButton", s, 0, 25, "Net");
                    s = Common.Resource.GetString("IDS_L_LanIn") + " - " + Common.Resource.GetString("IDS_Switch");
                    h.AddItemByXmlName("AppInput_UdpSwitch", s, 0, 25);
                    s = Common.Resource.GetString("IDS_L_LanIn") + " - " + Common.Resource.GetString("IDS_L_Motion");
                    h.AddItemByXmlName("AppInput_UdpPir", s, 0, 25);
                    if (GlobalAccessValue.CheckAccess(AccessRight.Developer) && ((level & TypeUserFeatureLevel.LeadingLevel) != TypeUserFeatureLevel.None))
                    {
                        s = Common.Resource.GetString("IDS_L_LanIn") + " - " + Common.Resource.GetString("IDS_L_LeadingLevel");
                        h.AddItemByXmlName("AppInput_UdpLeadingLevel", s, 0, 25);
                    }
                    AddForm2 addForm = new AddForm2();
                    addForm.instanceCreateHelper = h;
                    addForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds one remote input of a type chosen in the menu. The type and network come from the
        /// menu entry's own tag, not from parData: a NodeTagInfo whose tag is a TagDataExpander
        /// with the XmlName at index 0 and the network at index 1. Values that are not strings stay
        /// null, and without a name nothing is shown.
        /// </summary>
        private void Handler_RemoteInputSingleAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string name = null;
                    string network = null;
                    if (parControlMenuEntry != null)
                    {
                        NodeTagInfo nodeinfo = parControlMenuEntry.tag as NodeTagInfo;
                        if (nodeinfo != null)
                        {
                            TagDataExpander tde = nodeinfo.tag as TagDataExpander;
                            if (tde != null)
                            {
                                object oj1 = tde.Get(0);
                                object oj2 = tde.Get(1);
                                if (oj1 is string) name = (string)oj1;
                                if (oj2 is string) network = (string)oj2;
                            }
                        }
                    }
                    if (name != null)
                    {
                        string s = Common.Resource.GetString("IDS_M_AddDevices");
                        AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                        switch (name)
                        {
                            // An XmlName not listed below leaves s holding the "add devices" title
                            // text, so that text also becomes the item label.
                            default: break;
                            case "AppInput_UdpButton":
                                s = Common.Resource.GetString("IDS_Button");
                                break;
                            case "AppInput_UdpEncoder":
                                s = Common.Resource.GetString("IDS_Encoder");
                                break;
                            case "AppInput_UdpSwitch":
                                s = Common.Resource.GetString("IDS_Switch");
                                break;
                            case "AppInput_UdpPir":
                                s = Common.Resource.GetString("IDS_L_InputMovement");
                                break;
                            case "AppInput_UdpSliderLevel":
                                s = Common.Resource.GetString("IDS_L_InputSliderLevel");
                                break;
                            case "AppInput_UdpSliderMired":
                                s = Common.Resource.GetString("IDS_L_InputSliderTunableWhite");
                                break;
                            case "AppInput_UdpSliderRgb":
                                s = Common.Resource.GetString("IDS_L_InputSliderRgb");
                                break;
                            case "AppInput_UdpLeadingLevel":
                                s = Common.Resource.GetString("IDS_L_InputLeadingLevel");
                                break;
                            case "AppInput_RegulationParameter":
                                s = "Regulation Parameter";
                                break;
                            case "AppInput_TimeSlider":
                                s = "Time slider";
                                break;
                        }
                        // Only the exact string "Net" adds the LAN prefix. For example, name
                        // "AppInput_UdpPir" with network "Net" gives the LAN input text, a hyphen
                        // and the motion input text.
                        if (network == "Net")
                        {
                            s = Common.Resource.GetString("IDS_L_LanIn") + " - " + s;
                        }
                        // Passes 1 and 50 instead of the 0 and 25 used by the list handlers, and
                        // forwards the network string, which may be null.
                        h.AddItemByXmlName(name, s, 1, 50, network);
                        AddForm2 addForm = new AddForm2();
                        addForm.instanceCreateHelper = h;
                        addForm.ShowDialog();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Destroys unused UDP inputs of the app side, walking the input container from the end. An
        /// unused button goes only when its usePanel flag is set. Unused encoders, switches and the
        /// three slider kinds always go. Other kinds, such as motion and leading-level inputs, are
        /// kept.
        /// </summary>
        private void Handler_RemoteInputDeleteAllUnused_App(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    for (int i = actualApplication.inputContainer.Count - 1; i >= 0; i--)
                    {
                        AppInput_Udp item = actualApplication.inputContainer.GetElement(i) as AppInput_Udp;
                        // Inputs for which IsUsed is true are never touched, whatever their kind.
                        if ((item != null) && !item.IsUsed)
                        {
                            bool flag = false;
                            switch (item.XmlName)
                            {
                                case "AppInput_UdpButton":
                                    if (item.usePanel.Wert) flag = true;
                                    break;
                                case "AppInput_UdpEncoder":
                                case "AppInput_UdpSwitch":
                                case "AppInput_UdpSliderLevel":
                                case "AppInput_UdpSliderMired":
                                case "AppInput_UdpSliderRgb":
                                    flag = true;
                                    break;
                            }
                            if (flag)
                            {
                                item.Destroy();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Network-side twin of the handler above. An unused button goes only when useDaliUnit is
        /// set, and unused motion and leading-level inputs always go. A button with both flags set
        /// is removed by either handler; an unused button with neither flag is removed by neither.
        /// </summary>
        private void Handler_RemoteInputDeleteAllUnused_Net(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    for (int i = actualApplication.inputContainer.Count - 1; i >= 0; i--)
                    {
                        AppInput_Udp item = actualApplication.inputContainer.GetElement(i) as AppInput_Udp;
                        if ((item != null) && !item.IsUsed)
                        {
                            bool flag = false;
                            switch (item.XmlName)
                            {
                                case "AppInput_UdpButton":
                                    if (item.useDaliUnit.Wert) flag = true;
                                    break;
                                case "AppInput_UdpPir":
                                case "AppInput_UdpLeadingLevel":
                                    flag = true;
                                    break;
                            }
                            if (flag)
                            {
                                item.Destroy();
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Hands the remote order dialog to the application.
        /// </summary>
        private void Handler_RemoteChangeOrder(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    actualApplication.RemoteShowOrderDialog();
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens the connection dialog for the clicked UDP input; nodes that hold anything else do
        /// nothing.
        /// </summary>
        private void Handler_RemoteInputAddConnection(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                AppInput_Udp appInput_Udp = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_Udp;
                if (appInput_Udp != null)
                {
                    actualApplication.OpenConnectDialog(appInput_Udp);
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes the clicked UDP input through DesignDestroyInput.
        /// </summary>
        private void Handler_RemoteInputDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                AppInput_Udp item = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppInput_Udp;
                if ((actualApplication != null) && (item != null))
                {
                    actualApplication.DesignDestroyInput(item);
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes one link from a remote input. Here parData itself is the NodeTagInfo: its tag is
        /// the owning input and its element is the linked element, which is passed to the input's
        /// Delete.
        /// </summary>
        private void Handler_RemoteInputRemoveConnection(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                // A plain as-cast is used; if parData is not a NodeTagInfo, the next line throws
                // and the empty catch ends the command.
                NodeTagInfo info = parData as NodeTagInfo;
                AppInput appInput = info.tag as AppInput;
                Element element = info.element;
                if ((appInput != null) && (element != null))
                {
                    appInput.Delete(element);
                }
            }
            catch { }
        }

        /// <summary>
        /// Offers remote outputs in up to two categories. The Lan_Connect bit adds a networking
        /// category with button, switch and motion senders. Developer access together with either
        /// Lan_Connect or Lan_Panel adds a touch panel category with light-level and state senders.
        /// For example, a developer with only Lan_Panel sees just the second category.
        /// </summary>
        private void Handler_RemoteOutputAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string s;
                    TypeUserFeatureLevel level = (TypeUserFeatureLevel)Common.Options.GetOptionUInt32("userFeatureLevel");   // Zugriffsberechtigung
                    s = Common.Resource.GetString("IDS_M_AddDevices");
                    AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                    if ((level & TypeUserFeatureLevel.Lan_Connect) != TypeUserFeatureLevel.None)
                    {
                        s = Common.Resource.GetString("IDS_M_OnlyNetworking");
                        // The category is added before the items that follow it; the same order is
                        // used for the second category.
                        h.AddCategory(s);
                        s = Common.Resource.GetString("IDS_L_LanOut") + " - " + Common.Resource.GetString("IDS_Button");
                        h.AddItemByXmlName("AppOutput_UdpSenderButton", s, 0, 25);
                        s = Common.Resource.GetString("IDS_L_LanOut") + " - " + Common.Resource.GetString("IDS_Switch");
                        h.AddItemByXmlName("AppOutput_UdpSenderSwitch", s, 0, 25);
                        s = Common.Resource.GetString("IDS_L_LanOut") + " - " + Common.Resource.GetString("IDS_L_Motion");
                        h.AddItemByXmlName("AppOutput_UdpSenderPir", s, 0, 25);
                    }
                    if (GlobalAccessValue.CheckAccess(AccessRight.Developer))
                    {
                        if (((level & TypeUserFeatureLevel.Lan_Connect) != TypeUserFeatureLevel.None) || ((level & TypeUserFeatureLevel.Lan_Panel) != TypeUserFeatureLevel.None))
                        {
                            s = Common.Resource.GetString("IDS_M_TouchPanelNetworking");
                            h.AddCategory(s);
                            s = Common.Resource.GetString("IDS_L_LanOut") + " - " + Common.Resource.GetString("IDS_L_LeadingLevel");
                            h.AddItemByXmlName("AppOutput_UdpSenderLightLevel", s, 0, 25);
                            s = Common.Resource.GetString("IDS_L_LanOut") + " - State";
                            h.AddItemByXmlName("AppOutput_UdpSenderState", s, 0, 25);
                        }
                    }
                    AddForm2 addForm = new AddForm2();
                    addForm.instanceCreateHelper = h;
                    addForm.ShowDialog();
                }
            }
            catch { }

        }

        /// <summary>
        /// Destroys every unused UDP sender in the output container, whatever its sender kind,
        /// walking from the last index down.
        /// </summary>
        private void Handler_RemoteOutputDeleteAllUnused(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    for (int i = actualApplication.outputContainer.Count - 1; i >= 0; i--)
                    {
                        AppOutput_UdpSender item = actualApplication.outputContainer.GetElement(i) as AppOutput_UdpSender;
                        if ((item != null) && !item.IsUsed)
                        {
                            item.Destroy();
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds one remote output of a type chosen in the menu. Unlike the input version, the menu
        /// entry's NodeTagInfo tag is the XmlName string itself, and no network value is passed.
        /// </summary>
        private void Handler_RemoteOutputSingleAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string name = null;
                    if (parControlMenuEntry != null)
                    {
                        NodeTagInfo nodeinfo = parControlMenuEntry.tag as NodeTagInfo;
                        if (nodeinfo != null && nodeinfo.tag is string)
                        {
                            name = (string)nodeinfo.tag;
                        }
                    }
                    if (name != null)
                    {
                        string s = Common.Resource.GetString("IDS_M_AddDevices");
                        AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                        switch (name)
                        {
                            // A name not listed, such as "AppOutput_UdpSenderLightLevel", keeps
                            // the "add devices" title text as its label.
                            default: break;
                            case "AppOutput_UdpSenderButton":
                                s = Common.Resource.GetString("IDS_L_LanOut") + " - " + Common.Resource.GetString("IDS_Button");
                                break;
                            case "AppOutput_UdpSenderSwitch":
                                s = Common.Resource.GetString("IDS_L_LanOut") + " - " + Common.Resource.GetString("IDS_Switch");
                                break;
                            case "AppOutput_UdpSenderPir":
                                s = Common.Resource.GetString("IDS_L_LanOut") + " - " + Common.Resource.GetString("IDS_L_Motion");
                                break;
                            case "AppOutput_UdpSenderState":
                                s = Common.Resource.GetString("IDS_L_LanOut") + " - State";
                                break;
                        }
                        h.AddItemByXmlName(name, s, 1, 50);
                        AddForm2 addForm = new AddForm2();
                        addForm.instanceCreateHelper = h;
                        addForm.ShowDialog();
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Opens the connection dialog for the clicked UDP sender, except for Iot2 projects, which
        /// get a message box and no dialog.
        /// </summary>
        private void Handler_RemoteOutputSenderAddConnection(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                // Out-Signale wurden pro iot2-LAN-Connection (=Raum) noch nicht abgesichert
                if (actualApplication.DaliProType == TypeFilterDaliPro.Iot2)
                {
                    MessageBox.Show("Feature not supported in this version. Please update to the next version.");
                    return;
                }
                // Only reached for non-Iot2 projects; nodes that do not hold a sender do nothing.
                AppOutput_UdpSender appOutput_UdpSender = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_UdpSender;
                if (appOutput_UdpSender != null)
                {
                    actualApplication.OpenConnectDialog(appOutput_UdpSender);
                }
            }
            catch { }
        }

        /// <summary>
        /// Destroys the clicked UDP sender directly, with no ChangedParameter call and no
        /// actualApplication check.
        /// </summary>
        private void Handler_RemoteOutputSenderDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                AppOutput_UdpSender item = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppOutput_UdpSender;
                if (item != null)
                {
                    item.Destroy();
                }
            }
            catch { }
        }

        /// <summary>
        /// Output twin of the input link removal: parData is the NodeTagInfo, its tag is the owning
        /// output and its element is the link passed to Delete.
        /// </summary>
        private void Handler_RemoteOutputRemoveConnection(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                NodeTagInfo info = parData as NodeTagInfo;
                AppOutput appOutput = info.tag as AppOutput;
                Element element = info.element;
                if ((appOutput != null) && (element != null))
                {
                    appOutput.Delete(element);
                }
            }
            catch { }
        }
        #endregion

        #region Handler des KNX PopupMenus  //###########################################################################################################################################################

        /// <summary>
        /// Offers all KNX element types in two categories, inputs and then outputs, with no option
        /// or feature-level checks. The light monitor has a fixed English label. This list has no
        /// lightlevel input, which only the input-only handler offers.
        /// </summary>
        private void Handler_KnxAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string s = Common.Resource.GetString("IDS_M_AddDevices");
                    AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                    s = Common.Resource.GetString("IDS_L_KnxInputs");
                    // Categories are added in the order they should appear, each before its items.
                    h.AddCategory(s);
                    s = Common.Resource.GetString("IDS_T_KnxInput");
                    h.AddItemByXmlName("AppInput_KnxInput", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxInputPercent");
                    h.AddItemByXmlName("AppInput_KnxInputPercent", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxInputScene");
                    h.AddItemByXmlName("AppInput_KnxInputScene", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxInputMotion");
                    h.AddItemByXmlName("AppInput_KnxInputMotion", s, 0, 25);
                    s = Common.Resource.GetString("IDS_L_KnxOutputs");
                    h.AddCategory(s);
                    s = Common.Resource.GetString("IDS_T_KnxOutputLight");
                    h.AddItemByXmlName("AppOutput_KnxLight", s, 0, 25);
                    s = "KNX Light Monitor";
                    h.AddItemByXmlName("AppOutput_KnxLightMonitor", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxOutputBlind");
                    h.AddItemByXmlName("AppOutput_KnxBlind", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxOutputError");
                    h.AddItemByXmlName("AppOutput_KnxError", s, 0, 25);
                    AddForm2 addForm = new AddForm2();
                    addForm.instanceCreateHelper = h;
                    addForm.ShowDialog();
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the KNX interface search form with a null argument. This is the only handler here
        /// without a try/catch, so an exception from the form reaches the menu code that called it.
        /// </summary>
        private void Handler_KnxConnectInterface(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            if (actualApplication != null)
            {
                actualApplication.KnxOpenBaosSearchForm(null);
            }
        }

        /// <summary>
        /// Offers only KNX inputs, without a category header, and adds the lightlevel input that
        /// the combined KNX list does not include.
        /// </summary>
        private void Handler_KnxInputAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            try
            {
                if (actualApplication != null)
                {
                    string s;
                    s = Common.Resource.GetString("IDS_M_AddDevices");
                    AppCreateHelper h = new AppCreateHelper(actualApplication, s);
                    s = Common.Resource.GetString("IDS_T_KnxInput");
                    h.AddItemByXmlName("AppInput_KnxInput", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxInputPercent");
                    h.AddItemByXmlName("AppInput_KnxInputPercent", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxInputScene");
                    h.AddItemByXmlName("AppInput_KnxInputScene", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxInputMotion");
                    h.AddItemByXmlName("AppInput_KnxInputMotion", s, 0, 25);
                    s = Common.Resource.GetString("IDS_T_KnxInputLightlevel");
                    h.AddItemByXmlName("AppInput_KnxInputLightlevel", s, 0, 25);
                    AddForm2 addForm = new AddForm2();
                    addForm.instanceCreateHelper = h;
                    addForm.ShowDialog();
                }
            }
            catch { }
        }
        #endregion
    }
}
