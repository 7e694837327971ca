/*
 * Builds the context menu and toolbar entries for one tree node at a time, one builder per node
 * kind: couplers, state inputs, LAN units and networks, app views and their controls, LAN access
 * profiles, remote inputs and outputs, KNX, control options, leading levels and sequencers. Every
 * builder takes the node's element, a tag and the NodeTagInfo, and adds entries to
 * parNodeTagInfo.ControlMenu. Each entry gets a localized string from Resource.GetString, used as
 * both text and tooltip, plus a handler and a tag to pass back. Which entries appear depends on
 * the shared actualApplication (unit type, online state, options, containers) and on the
 * "userFeatureLevel" option. Every builder swallows exceptions, so a failure stops further entries
 * and leaves the ones already added in place.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Common;
using Common.Controls;
using static Common.Controls.ControlMenu;


using DaliCommunication;

using CloudEmma;

namespace DaliApplication.Controls
{
    public partial class AppTreeControl : UserControl
    {

#region Control menu implementation

        /// <summary>
        /// Gives the coupler container node two entries: add devices, and delete all couplers. Both
        /// handlers receive parNodeTagInfo as their tag.
        /// </summary>
        public void DlgBuildMenuList_CouplerInput(Common.Element element, object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                // With no NodeTagInfo there is no ControlMenu to fill, so the method leaves before
                // anything is added.
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                // The same localized string serves as both the entry's text and its tooltip; this
                // pattern repeats in every builder.
                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_CouplerAdd, parNodeTagInfo);

                // IDS_DeleteAll is a format template, and the localized plural name of couplers
                // fills its placeholder.
                hint = string.Format(Resource.GetString("IDS_DeleteAll"), Resource.GetString("IDS_Couplers"));
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_CouplerDeleteAll, parNodeTagInfo);
            }
            catch { }

        }

        /// <summary>
        /// Gives the state input container node two entries: add devices, and remove unused ones.
        /// The delete entry is labelled "remove unused", but it calls Handler_StateInputDeleteAll.
        /// </summary>
        public void DlgBuildMenuList_AllStateInput(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_StateInputAdd, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_RemoveUnused");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_StateInputDeleteAll, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives a single state input one delete entry. Unlike the container builders it has no
        /// null check, so a null parNodeTagInfo throws and the catch leaves the menu empty.
        /// </summary>
        public void DlgBuildMenuList_StateInput(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = "";

                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_StateInputDelete, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Offers LAN parameter configuration for the remote app node. It appears only when a unit
        /// exists, is not an IoT board and reports itself online.
        /// </summary>
        public void DlgBuildMenuList_RemoteApp(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = string.Empty;

                if (actualApplication != null)
                {
                    if (actualApplication.daliUnit != null)
                    {
                        // IotBoard is tested before IsOnline, so the online query runs only for
                        // units that are not IoT boards.
                        if (!actualApplication.daliUnit.IotBoard && actualApplication.daliUnit.IsOnline())
                        {
                            hint = Resource.GetString("IDS_Tt_ChangeLanParameter");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", hint, hint, Handler_LanConfiguration, parNodeTagInfo);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the remote network node's menu from the unit type, the user's feature level, the
        /// online state and the valuable-data option. Each condition is checked on its own, so any
        /// mix of the entries can appear.
        /// </summary>
        public void DlgBuildMenuList_RemoteNet(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                // The stored option is a UInt32 read as TypeUserFeatureLevel flags. Single bits
                // such as Lan_Connect are then tested with a bitwise AND.
                var featureLevel = (TypeUserFeatureLevel)Options.GetOptionUInt32("userFeatureLevel");

                string hint = string.Empty;

                // This is a flag test, so any DaliProType value that includes the Con4 bit passes.
                // The later check for deleting the LAN connection uses equality instead. For
                // example, a value of Con4 combined with another flag gets the import, test and
                // configure entries here, but not the delete entry.
                if ((actualApplication.DaliProType & TypeFilterDaliPro.Con4) == TypeFilterDaliPro.Con4)
                {
                    if ((featureLevel & TypeUserFeatureLevel.Lan_Connect) != 0)
                    {
                        hint = Resource.GetString("IDS_M_ImportFromLan");
                        // This overload passes Destination.ContextMenu and a null tag. The import
                        // entry is added only when the Lan_Connect bit is set in the feature
                        // level.
                        parNodeTagInfo.ControlMenu.AddMenuEntry("LanImport", hint, hint, ControlMenuEntry.Destination.ContextMenu, Handler_RemoteImport, null);
                    }


                    // The LAN function test entry needs only the Con4 bit; it does not depend on
                    // the feature level or on the unit being online.
                    hint = Resource.GetString("IDS_M_CheckLanFunction");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("LanTest", hint, hint, Handler_RemoteDemoNet, null);

                    if (actualApplication != null)
                    {
                        if (actualApplication.daliUnit != null)
                        {
                            if (actualApplication.daliUnit.IsOnline())
                            {
                                hint = Resource.GetString("IDS_Tt_ChangeLanParameter");
                                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", hint, hint, Handler_LanConfiguration, parNodeTagInfo);
                            }
                        }
                    }
                }

                // The PIR-to-LAN-sender automation is offered only when the application option
                // visibleValuableData is on. The same condition gates this entry in the two remote
                // output sender builders.
                if (actualApplication.applicationOptions.visibleValuableData.Wert)
                {
                    hint = Resource.GetString("IDS_M_AutoMakePirLanSender");
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, hint, hint, ControlMenuEntry.Destination.ContextMenu, Handler_AutoConnectMotionToLanSender, null);
                }


                // Exact equality means the connection can be deleted only when DaliProType is Con4
                // and nothing else.
                if (actualApplication.DaliProType == DaliCommunication.TypeFilterDaliPro.Con4)
                {
                    hint = Resource.GetString("IDS_M_DeleteLanConnection");
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, hint, hint, ControlMenuEntry.Destination.ContextMenu, Handler_DeleteAllDemoNet, null);
                }


                // Virtual wiring is offered only for the Iot2 unit type, with the same entry as in
                // DlgBuildMenuList_AllRemoteOutputSender.
                if (actualApplication.DaliProType == DaliCommunication.TypeFilterDaliPro.Iot2)
                {
                    hint = Resource.GetString("IDS_L_VirtualWiring");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Lan1", hint, hint, Handler_VirtualWiringConfig, parNodeTagInfo);
                }
            }
            catch { }
        }

        /// <summary>
        /// Gives the app view container node two entries: add a view, and edit the user profiles of
        /// all views.
        /// </summary>
        public void DlgBuildMenuList_AppLanAppViewContainer(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddView");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_AppLanAppViewAdd, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_EditUserProfil");
                // The all-views profile handler is also used by both access data builders, so
                // those three node kinds open the same profile editing.
                parNodeTagInfo.ControlMenu.AddMenuEntry("AboutImg", hint, hint, Handler_AppViewEditUserProfilAll, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Builds the menu for one app view. It adds devices and views, moves the view up or down
        /// within the container, deletes it and edits its profile. The up and down entries exist
        /// only when the container holds more than one view.
        /// </summary>
        public void DlgBuildMenuList_AppLanAppView(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_LanAppControlAdd, parNodeTagInfo);
                // The second add-view entry is sent to the context menu only, so the toolbar does
                // not show a second "Button_ItemAdd" item.
                hint = Resource.GetString("IDS_M_AddView");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, ControlMenuEntry.Destination.ContextMenu, Handler_AppLanAppViewAdd, parNodeTagInfo);

                if (actualApplication != null)
                {
                    // With a single view, reordering makes no sense, so neither the arrows nor
                    // their placeholders are added.
                    if (actualApplication.lanAppViewContainer.Count > 1)
                    {
                        // The element's position decides which arrow is live. Each branch adds
                        // exactly one entry, either a real arrow or an empty Handler_Dummy toolbar
                        // entry, so the toolbar always gets two entries here.
                        if (actualApplication.lanAppViewContainer.container.IndexOf(element) > 0)
                        {
                            hint = Resource.GetString("IDS_Up");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowUp16", hint, hint, Handler_AppViewUp, parNodeTagInfo);
                        }
                        else
                        {
                            // This empty, text-less placeholder stands where the up arrow would be
                            // for the first view.
                            parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, Handler_Dummy, parNodeTagInfo);
                        }

                        // Example with three views: the view at index 0 gets a placeholder for up
                        // and a real down arrow, and the view at index 2 gets up plus a
                        // placeholder for down. An element not in the container (IndexOf returns
                        // -1) gets a placeholder for up and a real down arrow, because -1 is less
                        // than Count - 1.
                        if (actualApplication.lanAppViewContainer.container != null &&
                            actualApplication.lanAppViewContainer.container.IndexOf(element) < actualApplication.lanAppViewContainer.Count - 1
                            )
                        {
                            hint = Resource.GetString("IDS_Down");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowDown16", hint, hint, Handler_AppViewDown, parNodeTagInfo);
                        }
                        else
                        {
                            parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, Handler_Dummy, parNodeTagInfo);
                        }
                    }
                }

                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_AppViewDelete, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_EditUserProfil");
                parNodeTagInfo.ControlMenu.AddMenuEntry("AboutImg", hint, hint, Handler_AppViewEditUserProfilSingleView, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Builds the menu for one control inside an app view. It adds up and down entries within
        /// the view, a delete entry, and a submenu listing every other view the control can be
        /// moved to.
        /// </summary>
        public void DlgBuildMenuList_AppViewSingleControl(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = string.Empty;
                // The tag is expected to be the owning view. If it is anything else, lanAppView is
                // null, the reorder entries are skipped and the delete and move entries are still
                // built.
                AppLanAppView lanAppView = tag as AppLanAppView;

                if (lanAppView != null)
                {
                    // Reordering needs at least two controls in the view. As with views, each
                    // direction adds either a real arrow or a Handler_Dummy toolbar placeholder.
                    if (lanAppView.Count > 1)
                    {
                        if (lanAppView.container != null &&
                        lanAppView.container.IndexOf(element) > 0)
                        {
                            hint = Resource.GetString("IDS_Up");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowUp16", hint, hint, Handler_AppViewControlUp, parNodeTagInfo);
                        }
                        else
                        {
                            parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, Handler_Dummy, parNodeTagInfo);
                        }

                        // Example: with four controls, a control at index 3 fails 3 < 3 and gets
                        // the placeholder instead of the down arrow.
                        if (lanAppView.container != null && lanAppView.container.IndexOf(element) < (lanAppView.Count - 1))
                        {
                            hint = Resource.GetString("IDS_Down");
                            parNodeTagInfo.ControlMenu.AddMenuEntry("ArrowDown16", hint, hint, Handler_AppViewControlDown, parNodeTagInfo);
                        }
                        else
                        {
                            parNodeTagInfo.ControlMenu.AddMenuEntry(null, string.Empty, string.Empty, ControlMenuEntry.Destination.ToolBar, Handler_Dummy, parNodeTagInfo);
                        }
                    }
                }

                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_AppControlDelete, parNodeTagInfo);

                // Moving to another view is offered only when the application has at least two
                // views.
                if (actualApplication != null)
                {
                    if (actualApplication.lanAppViewContainer.Count > 1)
                    {
                        ControlMenuEntry destinationEntry = null;

                        // Views are visited in container order, and every view other than the
                        // owner becomes a submenu item. Example: with views 0, 1 and 2 and the
                        // control in view 1, the submenu lists views 0 and 2. If lanAppView is
                        // null, every view differs from it and all of them are listed.
                        for (int i = 0; i < actualApplication.lanAppViewContainer.Count; i++)
                        {
                            AppLanAppView actView = actualApplication.lanAppViewContainer.GetElement(i) as AppLanAppView;
                            if (actView != null)
                            {
                                if (actView != lanAppView)
                                {
                                    // The parent "move to other view" entry has no handler and is
                                    // created only when the first target view is found. Each
                                    // target view then hangs beneath it.
                                    if (destinationEntry == null)
                                    {
                                        hint = Resource.GetString("IDS_M_MoveToOtherView");
                                        destinationEntry = parNodeTagInfo.ControlMenu.AddMenuEntry(null, hint, hint, ControlMenuEntry.Destination.ContextMenu, null, null);
                                    }
                                    hint = actView.Titel.Text;
                                    // TagDataExpander carries both the target view and the
                                    // control, so Handler_AppControlMove receives both through a
                                    // single tag.
                                    parNodeTagInfo.ControlMenu.AddMenuEntry(destinationEntry, null, hint, hint, string.Empty, ControlMenuEntry.Destination.ContextMenu, ControlMenuEntry.displayType.enabled, Handler_AppControlMove, new TagDataExpander(actView, element));
                                }
                            }
                        }


                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Gives the access data container node three entries: create a user profile, delete all
        /// profiles, and edit the profiles across all views.
        /// </summary>
        public void DlgBuildMenuList_AppLanAccessDataContainer(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_L_UserProfilMake");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_AppLanAccessDataAdd, parNodeTagInfo);

                hint = Resource.GetString("IDS_L_UserProfilDeleteAll");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_AppLanAccessDataDeleteAll, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_EditUserProfil");
                parNodeTagInfo.ControlMenu.AddMenuEntry("AboutImg", hint, hint, Handler_AppViewEditUserProfilAll, parNodeTagInfo);

            }
            catch { }
        }

        /// <summary>
        /// Builds the menu for one LAN access profile. Unlike the other builders, the element cast
        /// and its null check sit outside the try, and a non-profile element returns with no
        /// entries.
        /// </summary>
        public void DlgBuildMenuList_AppLanAccessData(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            string hint = "";
            AppLanAccessData actAccessProfile = element as AppLanAccessData;

            if (actAccessProfile == null)
                return;

            try
            {
                hint = Resource.GetString("IDS_L_UserProfilMake");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_AppLanAccessDataAdd, parNodeTagInfo);

                // Only profiles whose index value is above 1 can be deleted here. Profiles with
                // index 0 or 1 get the create and edit entries but no delete entry.
                if (actAccessProfile.index.Wert > 1)
                {
                    hint = Resource.GetString("IDS_Delete");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_AppLanAccessDataDelete, parNodeTagInfo);
                }

                hint = Resource.GetString("IDS_M_EditUserProfil");
                parNodeTagInfo.ControlMenu.AddMenuEntry("AboutImg", hint, hint, Handler_AppViewEditUserProfilAll, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives the remote input container in the app branch two entries: add devices, and delete
        /// unused ones. It uses the _App handlers.
        /// </summary>
        public void DlgBuildMenuList_AllRemoteInput_App(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = string.Empty;

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_RemoteInputAdd_App, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_DeleteUnusedDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_RemoteInputDeleteAllUnused_App, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Does the same as the _App builder, but for the network branch, calling the _Net
        /// handlers.
        /// </summary>
        public void DlgBuildMenuList_AllRemoteInput_Net(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = string.Empty;

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_RemoteInputAdd_Net, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_DeleteUnusedDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_RemoteInputDeleteAllUnused_Net, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives a single remote input node one entry, which adds more devices.
        /// </summary>
        public void DlgBuildMenuList_RemoteInputSingle(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = string.Empty;

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_RemoteInputSingleAdd, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives a remote input one delete entry, with no null check on parNodeTagInfo.
        /// </summary>
        public void DlgBuildMenuList_RemoteInput(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = string.Empty;

                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_RemoteInputDelete, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Builds the delete entry for a connection shown under a remote input.
        /// </summary>
        public void DlgBuildMenuList_RemoteInputConnection(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = "";
                // Any element other than an AppLanOutput gets no entry at all.
                AppLanOutput lanOutput = element as AppLanOutput;

                // Removing a connection imported from another unit is not allowed
                if (lanOutput != null)
                {
                    if (lanOutput.external.Wert == false)
                    {
                        hint = Resource.GetString("IDS_Delete");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_RemoteInputRemoveConnection, parNodeTagInfo);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the menu for the remote output sender container. It adds devices, optionally
        /// auto-connects PIR senders, deletes unused senders, and offers virtual wiring on Iot2.
        /// </summary>
        public void DlgBuildMenuList_AllRemoteOutputSender(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_RemoteOutputAdd, parNodeTagInfo);
                // actualApplication is read without a null check here. If it is null, the
                // exception ends the method after the add entry, and the catch hides it.
                if (actualApplication.applicationOptions.visibleValuableData.Wert)
                {
                    hint = Resource.GetString("IDS_M_AutoMakePirLanSender");
                    parNodeTagInfo.ControlMenu.AddMenuEntry(null, hint, hint, ControlMenuEntry.Destination.ContextMenu, Handler_AutoConnectMotionToLanSender, null);
                }

                hint = Resource.GetString("IDS_M_DeleteUnusedDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_RemoteOutputDeleteAllUnused, parNodeTagInfo);

                // Only the Iot2 unit type gets the virtual wiring entry, as in
                // DlgBuildMenuList_RemoteNet.
                if (actualApplication.DaliProType == DaliCommunication.TypeFilterDaliPro.Iot2)
                {
                    hint = Resource.GetString("IDS_L_VirtualWiring");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Lan1", hint, hint, Handler_VirtualWiringConfig, parNodeTagInfo);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the menu for one remote output node. The PIR automation entry is offered only
        /// when the node's tag marks it as the UDP PIR sender.
        /// </summary>
        public void DlgBuildMenuList_RemoteOutputSingle(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_RemoteOutputSingleAdd, parNodeTagInfo);

                // The inner catch confines a failure in the PIR check to that entry alone; the add
                // entry above is already in place.
                try
                {
                    // The tag must be a string equal to "AppOutput_UdpSenderPir". Any other tag
                    // type or text skips the automation entry.
                    if (parNodeTagInfo.tag is string && (string)parNodeTagInfo.tag == "AppOutput_UdpSenderPir")
                    {
                        if (actualApplication.applicationOptions.visibleValuableData.Wert)
                        {
                            hint = Resource.GetString("IDS_M_AutoMakePirLanSender");
                            parNodeTagInfo.ControlMenu.AddMenuEntry(null, hint, hint, ControlMenuEntry.Destination.ContextMenu, Handler_AutoConnectMotionToLanSender, null);
                        }
                    }
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Builds the menu for one remote output sender: a make-connection entry when allowed, plus
        /// delete.
        /// </summary>
        public void DlgBuildMenuList_RemoteOutputSender(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = "";

                // Only the Lan_Connect bit of the stored feature level matters here.
                var featureLevel = (TypeUserFeatureLevel)Options.GetOptionUInt32("userFeatureLevel");
                bool viewAdd = false;

                // Both conditions must hold: a non-null element and the Lan_Connect bit. Otherwise
                // only the delete entry is added.
                if (element != null)
                {
                    if ((featureLevel & TypeUserFeatureLevel.Lan_Connect) != 0)
                    {
                        viewAdd = true;
                    }
                }

                if (viewAdd)
                {
                    hint = Resource.GetString("IDS_M_MakeConnection");
                    parNodeTagInfo.ControlMenu.AddMenuEntry("RemoteConnect", hint, hint, Handler_RemoteOutputSenderAddConnection, parNodeTagInfo);
                }

                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_RemoteOutputSenderDelete, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Builds the delete entry for a connection shown under a remote output, with the same rule
        /// as on the input side.
        /// </summary>
        public void DlgBuildMenuList_RemoteOutputConnection(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = "";
                // Only an AppLanInput element can produce the entry; any other type leaves the
                // menu empty.
                AppLanInput lanInput = element as AppLanInput;

                // Removing a connection exported to another unit is not allowed
                if (lanInput != null)
                {
                    if (lanInput.external.Wert == false)
                    {
                        hint = Resource.GetString("IDS_Delete");
                        parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_RemoteOutputRemoveConnection, parNodeTagInfo);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Gives the KNX root node two entries: add devices, and connect the KNX BAOS interface.
        /// </summary>
        public void DlgBuildMenuList_Knx(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");

                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_KnxAdd, parNodeTagInfo);

                hint = Resource.GetString("IDS_L_KnxBaos");
                parNodeTagInfo.ControlMenu.AddMenuEntry("KNX_logo32", hint, hint, Handler_KnxConnectInterface, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives the KNX input container two entries: add devices, and remove unused ones through
        /// Handler_KnxInputDeleteAll.
        /// </summary>
        public void DlgBuildMenuList_AllKnxInput(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_KnxInputAdd, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_RemoveUnused");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_KnxInputDeleteAll, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives a single KNX input one delete entry, with no null check on parNodeTagInfo.
        /// </summary>
        public void DlgBuildMenuList_KnxInput(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = "";

                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_KnxInputDelete, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives the KNX output container two entries: add devices, and remove unused ones through
        /// Handler_KnxOutputDeleteAll.
        /// </summary>
        public void DlgBuildMenuList_AllKnxOutput(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");

                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_KnxOutputAdd, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_RemoveUnused");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_KnxOutputDeleteAll, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Gives a single KNX output one delete entry, with no null check on parNodeTagInfo.
        /// </summary>
        public void DlgBuildMenuList_KnxOutput(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = "";

                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_KnxOutputDelete, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Builds the control node's menu. The feature option entry always appears. The device
        /// service and group light state entries need a unit that supports the service API and a
        /// REST adapter whose connection check succeeds.
        /// </summary>
        public void DlgBuildMenuList_Control(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                string hint = string.Empty;
                hint = Resource.GetString("IDS_M_ShowFeature");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_Config", hint, hint, Handler_OptionFeature, parNodeTagInfo);

                if (actualApplication != null)
                {
                    if (actualApplication.daliUnit != null)
                    {
                        // The service API support check comes first, so units without it never
                        // have the REST adapter looked up.
                        if (actualApplication.daliUnit.CheckIfFeatureSupported(TypeFeatureSupported.ServiceApi))
                        {
                            if (actualApplication.daliUnit != null)
                            {
                                // The adapter is found among the unit's elements by its XML name
                                // "RestDeviceAdapter". A missing element, or one of another type,
                                // gives null and no service entries.
                                var restDeviceAdapter = actualApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;

                                if (restDeviceAdapter != null)
                                {
                                    // CheckConnection runs every time this menu is built, and both
                                    // service entries depend on its result. The group light state
                                    // entry goes to the context menu only.
                                    if (restDeviceAdapter.CheckConnection())
                                    {
                                        hint = Resource.GetString("IDS_M_DeviceService");
                                        parNodeTagInfo.ControlMenu.AddMenuEntry("Equal", hint, hint, Handler_OptionDeviceService, parNodeTagInfo);

                                        hint = Resource.GetString("IDS_M_GroupLightState");
                                        parNodeTagInfo.ControlMenu.AddMenuEntry(null, hint, hint, ControlMenuEntry.Destination.ContextMenu, Handler_GroupLightState, parNodeTagInfo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Gives the leading level container two entries: add devices, and remove unused ones.
        /// </summary>
        public void DlgBuildMenuList_LeadingLevel(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_LeadingLevelAdd, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_RemoveUnused");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_LeadingLevelAllUnused, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Builds the menu for a single leading level entry. It reuses Handler_LeadingLevelAdd from
        /// the container, so adding works from either node.
        /// </summary>
        public void DlgBuildMenuList_LeadingLevelingle(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                // The delete entry is added before the add entry, which is the reverse of the
                // order in the container builder.
                hint = Resource.GetString("IDS_Delete");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_LeadingLeveleDelete, parNodeTagInfo);

                hint = Resource.GetString("IDS_M_AddDevices");
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_LeadingLevelAdd, parNodeTagInfo);
            }
            catch { }
        }

        /// <summary>
        /// Builds the sequencer node's menu. Adding is always offered; deleting all sequencers is
        /// offered only when at least one exists.
        /// </summary>
        public void DlgBuildMenuList_Sequencer(Common.Element element, Object tag, NodeTagInfo parNodeTagInfo)
        {
            try
            {
                if (parNodeTagInfo == null)
                    return;

                string hint = "";

                // IDS_Add2 is a format template, and the localized name "Sequencer" fills its
                // placeholder.
                hint = string.Format(Resource.GetString("IDS_Add2"), Resource.GetString("IDS_Sequencer"));
                parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemAdd", hint, hint, Handler_SequencerAdd, parNodeTagInfo);

                // The presence check looks up an element with the XML name "AppAction_Sequencer"
                // in the action container. If none is found, the delete-all entry is left out.
                if (actualApplication.actionContainer.GetElementByXmlName("AppAction_Sequencer") != null)
                {
                    hint = string.Format(Resource.GetString("IDS_DeleteAll"), Resource.GetString("IDS_Sequencer"));
                    parNodeTagInfo.ControlMenu.AddMenuEntry("Button_ItemDelete", hint, hint, Handler_SequencerDeleteAll, parNodeTagInfo);
                }
            }
            catch { }
        }

#endregion
    }
}
