/*
 * Shows one action mapping from its ViewBox as an expander box, and keeps that box in step with
 * the model. Each AppAction in the mapping becomes a category, and each input or triggering action
 * that uses it becomes an item. UpdateExpanderData does the syncing: it adds what is missing, then
 * drops what the mapping no longer holds. It runs when the mapping sends change messages, and when
 * any connected input or trigger sends one through messageListenerInputs. Dropping an input on the
 * box connects it to an action, or hands it to the application as a new design mapping. Context
 * menus remove, copy or move the mapping, its actions or its inputs.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Common;
using Common.Controls;
using static Common.Controls.BoxControl;
using ViewBoxes;
using ViewBoxes.Controls;

namespace DaliApplication.Controls.ViewBoxActionMapping {
    /// <summary>
    /// Class ActionMappingControl
    /// </summary>
    public class ActionMappingControl : ViewBoxControl {
        /// <summary>
        /// Holds the inputs and trigger actions shown as items. UpdateExpanderData connects each
        /// one as it adds it and disconnects it as it removes it, so their change messages reach
        /// DoInputChangeMessageEventHandler. Destroy disconnects the whole listener.
        /// </summary>
        public MessageListenerHelper messageListenerInputs;
        /// <summary>
        /// The region whose devices count as local. Inputs outside it get a parenthesised title and
        /// an "add to region" menu entry. Copy and move entries appear only when it is set and
        /// holds no zone separator. The parameterless constructor leaves it null.
        /// </summary>
        private ViewBoxRegion viewBoxRegionDevices;

        /// <summary>
        /// Constructor
        /// </summary>
        /// Reason for generate: Constructor for XmlSerializer
        /// <Version>4.3.2.16534</Version>
        public ActionMappingControl() {
            // Used for XML deserialization: it sets only the box type and a listener. Init is not
            // called, and viewBoxRegionDevices stays null.
            SetType(BoxType.Expander);
            messageListenerInputs = new MessageListenerHelper(null, DoInputChangeMessageEventHandler);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="viewBox">Parent ViewBox.</param>
        /// <param name="viewBoxRegionControl">Parent AreaControl.</param>
        /// <param name="parViewBoxRegionDevices">Region with devices</param>
        /// <Version>3.0.0.14748</Version>
        public ActionMappingControl(ViewBox viewBox,
                                    ViewBoxRegionControl viewBoxRegionControl,
                                    ViewBoxRegion parViewBoxRegionDevices) {
            // Stored first, because UpdateExpanderData at the end of this constructor reads it to
            // decide which input titles are bracketed.
            viewBoxRegionDevices = parViewBoxRegionDevices;
            SetType(BoxType.Expander);
            // PropActionMapping below searches the ViewBox handed to Init, so this call must come
            // before the mapping is read.
            Init(viewBox, viewBoxRegionControl);
            messageListenerInputs = new MessageListenerHelper(null, DoInputChangeMessageEventHandler, true, "ActionMappingControl");

            // Both are turned off for this box type.
            ShowResizer = false;
            ShowExtension = false;
            // Read once here, because PropActionMapping scans the ViewBox on every access.
            AppActionMapping actionMapping = PropActionMapping;

            // Without a mapping, the title, subtitle, context menu delegate and stored state are
            // all left untouched. The expander fill below still runs but adds nothing.
            if (actionMapping != null) {
                Title = actionMapping.Name;
                AppApplication app = actionMapping.PropApplication;

                // Set text of first row
                // OnlyTemplate will be indicated anyway on the deviceOut
                // if output label is not empty, show it, otherwise indicate missing text for
                // template (underscores)
                if (app != null && app.onlyTemplate.Wert) {
                    if (!string.IsNullOrEmpty(actionMapping.label.Text)) {
                        SubTitle = actionMapping.label.Text;
                    }
                    else {
                        SubTitle = "___";
                    }
                }
                else if (actionMapping.label.Valid) {
                    SubTitle = actionMapping.label.Text;
                }
                else {
                    // Neither template mode nor a valid label applies, so the subtitle falls back
                    // to the mapping's connected output title. UserChangeMessageEventHandler and
                    // DoInputChangeMessageEventHandler repeat this same three-way rule, so change
                    // all three together.
                    SubTitle = actionMapping.GetConnectedOutputTitle(40);
                }

                // The context menu is wired only when a mapping exists, because every menu handler
                // acts on PropActionMapping.
                Data.dlgCreateContextMenue = CreateContextMenue;

                // Restores the minimized or expanded state stored on the mapping.
                // StateCurrentMinimizedExpandedChanged writes it back whenever the user toggles
                // the box.
                if (actionMapping.expanderMinimized) {
                    StateCurrent = States.Minimized;
                }
                else {
                    StateCurrent = States.Expanded;
                }
            }
            // Passing false fills the box step by step: no category is removed up front and the
            // selection is not restored.
            UpdateExpanderData(false);
        }

        /// <summary>
        /// Cleans up all resources.
        /// </summary>
        /// <Version>1.0.0.0</Version>
        override public void Destroy() {
            // After the base cleanup, every input and trigger the listener was connected to is
            // released, so no further change messages call into this control.
            base.Destroy();
            if (messageListenerInputs != null) {
                messageListenerInputs.Disconnect();
            }
        }

        /// <summary>
        /// Gets the AppActionMapping of the ActionMappingControl.
        /// </summary>
        public AppActionMapping PropActionMapping {
            // Walks the ViewBox's elements and returns the first AppActionMapping. It returns null
            // when there is no ViewBox or no mapping. Nothing is cached, so each read scans again.
            get {
                AppActionMapping appActionMapping = null;
                if (viewBox != null) {
                    foreach (Element element in viewBox) {
                        appActionMapping = element as AppActionMapping;
                        if (appActionMapping != null) {
                            break;
                        }
                    }
                }
                return appActionMapping;
            }
        }

        /// <summary>
        /// Gets the ViewBoxRegion where the ActionMapping is located in.
        /// </summary>
        public ViewBoxRegion PropZoneViewBoxRegion {
            get {
                // The zone is whatever the ViewBox's region carries in its tag. It is null when
                // the region is missing or the tag is not a ViewBoxRegion.
                ViewBoxRegion viewBoxRegion = viewBox.PropViewBoxRegion;

                if (viewBoxRegion != null) {
                    return viewBoxRegion.tag as ViewBoxRegion;
                }

                return null;
            }
        }

        /// <summary>
        /// Can be used to Update the whole expanderData for troubleshooting.
        /// </summary>
        /// <param name="parUpdate">Flag, if true expanderData will be insert once</param>
        /// <Version>1.0.0.0</Version>
        public void UpdateExpanderData(bool parUpdate) {
            // Works in two passes between RedrawLock and RedrawUnLock. The first pass adds any
            // missing category for each action, and any missing item for each input or trigger
            // using it. The second pass walks the box and removes categories and items the mapping
            // no longer uses. With parUpdate true, all categories are cleared first, so everything
            // is rebuilt, and the selection is restored at the end.
            int index = 0;
            AppActionMapping actionMapping = PropActionMapping;
            // One image variable serves every item. It is reset to null for plain inputs so a
            // crown icon from an earlier item is not reused.
            System.Drawing.Image image = null;

            RedrawLock();
            if (actionMapping != null) {
                // Sorted first, so the loop below visits the actions in the mapping's sorted
                // order.
                actionMapping.Sort();
                if (parUpdate) {
                    // Remove all expander
                    for (int i = CategoryList.Count - 1; i >= 0; i--) {
                        // Counts down so that removing a category does not shift the indices still
                        // to be visited.
                        RemoveCategory(CategoryList[i].Data.UserData);
                    }
                }

                // Only AppAction children become categories; any other element in the mapping is
                // skipped.
                for (int i = 0; i < actionMapping.Count; i++) {
                    if (actionMapping[i] is AppAction action) {
                        // Find expander
                        index = GetDataIndex(action, BoxDataType.Category);
                        // A negative index means no category holds this action yet. One is
                        // created, titled from the action's "ViewBoxCategory" text, and given a
                        // Remove menu bound to the action.
                        if (index < 0) {
                            // Create new and init
                            string titel = action.GetTextInfo("ViewBoxCategory");
                            index = AddCategory(titel, action);

                            CreateContextMenueExpander(BoxCategoryControlMenu(index), action);
                        }

                        // insert each input
                        for (int user = 0; user < action.UserCount; user++) {
                            // Each user of the action is examined. An AppInput becomes an item, an
                            // AppAction becomes a trigger item, and anything else is ignored.
                            if (action.UserGetElement(user) is AppInput input) {
                                int indexInput;
                                // Steps j upward until the helper returns a negative value or this
                                // category's index. Only the negative outcome leads to insertion.
                                // For example, if the helper returns 0, then 3, then -1, and this
                                // category is 2, the input is added. If this category is 3, the
                                // loop stops at j = 1 and nothing is added.
                                for (int j = 0; ; j++) {
                                    // Get index of the input device
                                    indexInput = ExpanderItemDataGetExpanderIndex(input, j);
                                    if (indexInput < 0 || indexInput == index) // Exist?
                                    {
                                        break;
                                    }
                                }

                                if (indexInput < 0) {
                                    string titel = null;

                                    // Inputs not found in the device region are wrapped in
                                    // parentheses, so "A" shows as "(A)". The item menu also
                                    // offers to add such inputs to the region.
                                    if (AppApplication.ContainsViewBoxRegionElement(input, viewBoxRegionDevices) == false) {
                                        titel = "(" + input.TitelFull.Text + ")";
                                    }
                                    else {
                                        titel = input.TitelFull.Text;
                                    }

                                    // Add crown function image
                                    if (input.IsCrownFunction) {
                                        // Inputs flagged IsCrownFunction carry the crown icon from
                                        // the resource library.
                                        image = Resource.GetBitmap("Crown16", "LibrarySyrovio");
                                    }
                                    else {
                                        image = null;
                                    }

                                    // Insert new item in the expanderdata
                                    int indexExItem = AddCategoryItem(index, titel, input, image);
                                    // The item menu is bound to both the input and its action, so
                                    // the handlers know which connection they refer to.
                                    CreateContextMenueDataItem(BoxCategoryItemControlMenu(index, indexExItem), input, action);

                                    // register input-changemessages
                                    messageListenerInputs.Connect(input);
                                }
                            }
                            else if (action.UserGetElement(user) is AppAction actionTrigger) {
                                // AppAction_Case users are never shown. ExistItemDataInExpander
                                // keeps a trigger from appearing twice in the same category across
                                // repeated updates.
                                if (!(actionTrigger is AppAction_Case) && !ExistItemDataInExpander(index, actionTrigger)) {

                                    // Sequencer triggers get the sequence icon; other triggers get
                                    // none.
                                    image = actionTrigger is AppAction_Sequencer ? Resource.GetBitmap("Sequence", "LibrarySyrovio") : null;

                                    // The trigger's title is decorated by the owning action's
                                    // AddTimeActionToString, the same helper DlgGetTitelExpander
                                    // uses for sequencer headlines.
                                    string titel = action.AddTimeActionToString(actionTrigger.Titel.Text);

                                    // Insert new item in the expanderdata
                                    AddCategoryItem(index, titel, actionTrigger, image);

                                    // register actionTrigger-changemessages
                                    messageListenerInputs.Connect(actionTrigger);
                                }
                            }
                        }
                    }
                }

                // The removal pass also counts down, so removals do not disturb indices not yet
                // visited.
                for (int i = CategoryList.Count - 1; i >= 0; i--) {

                    // A category whose action has left the mapping is removed together with its
                    // items. The continue skips the item checks, because index i no longer names
                    // that category.
                    if (!actionMapping.Contains(CategoryList[i].Data.UserData as Element)) {
                        RemoveCategory(CategoryList[i].Data.UserData);
                        continue;
                    }

                    // Items are checked from last to first. Each element is disconnected from the
                    // listener before its item is removed, so it stops sending change messages to
                    // this control.
                    for (int j = CategoryList[i].ItemList.Count - 1; j >= 0; j--) {
                        if (CategoryList[i].ItemList[j].Data.UserData is AppInput dataInput) {
                            if (!actionMapping.IsInputUsed(dataInput, false)) {
                                messageListenerInputs.Disconnect(dataInput);
                                RemoveCategoryItem(i, j);
                            }
                        }
                        else if (CategoryList[i].ItemList[j].Data.UserData is AppAction actionTrigger) {
                            if (!actionMapping.IsActionTriggerUsed(actionTrigger)) {
                                messageListenerInputs.Disconnect(actionTrigger);
                                RemoveCategoryItem(i, j);
                            }
                        }
                    }
                }
            }

            // The selection is restored only after a full rebuild, because the rebuild removed
            // every category first.
            if (parUpdate) {
                SelectionRestore();
            }
            RedrawUnLock();
        }

        /// <summary>
        /// Handler for change messages from AppActionMapping.
        /// </summary>
        /// <param name="message">ChangeMessage.</param>
        /// <Version>1.0.0.0</Version>
        override public void UserChangeMessageEventHandler(ChangeMessage message) {
            // Add and Delete messages trigger an incremental refresh, and Update triggers a full
            // rebuild. ChangeValue messages named label, toString, titel or titleTemplate retitle
            // the category or item of the changed element. All other message types are ignored.
            switch (message.type) {
                case TypeMessage.Add:
                case TypeMessage.Delete: {
                    UpdateExpanderData(false);
                    break;
                }
                case TypeMessage.Update: {
                    UpdateExpanderData(true);
                    break;
                }
                case TypeMessage.ChangeValue: {
                    if (message.name == "label" || message.name == "toString" || message.name == "titel" || message.name == "titleTemplate") {
                        // change titel of expander or item
                        if (message.element is AppAction) {
                            // Actions are retitled through DlgGetTitelExpander so sequencer
                            // headlines keep their time suffix. Inputs use the box's default title
                            // lookup.
                            ExpanderChangeTitel(message.element, true, DlgGetTitelExpander);
                        }
                        else if (message.element is AppInput) {
                            ExpanderChangeTitel(message.element, true);
                        }
                        // if ActionMapping changed...
                        if (PropActionMapping == message.element) {
                            // The subtitle is recomputed only when the changed element is this
                            // mapping itself, using the same rule as the constructor.
                            AppActionMapping actionMapping = PropActionMapping;

                            if (actionMapping != null) {
                                AppApplication app = actionMapping.PropApplication;

                                if (app != null && app.onlyTemplate.Wert) {
                                    if (!string.IsNullOrEmpty(actionMapping.label.Text)) {
                                        SubTitle = actionMapping.label.Text;
                                    }
                                    else {
                                        SubTitle = "___";
                                    }
                                }
                                else if (actionMapping.label.Valid) {
                                    SubTitle = actionMapping.label.Text;
                                }
                                else {
                                    SubTitle = actionMapping.GetConnectedOutputTitle(40);
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Callback from BoxControl for ExpanderData.
        /// </summary>
        /// <param name="parElement">Element.</param>
        /// <param name="parFlagTitelFull">Flag to give back full titel</param>
        /// <param name="parCategoryElement">Element category maybe necessary for showing the right titel</param>
        /// <returns>Titel.</returns>
        /// <Version>1.0.0.0</Version>
        private string DlgGetTitelExpander(Element parElement, bool parFlagTitelFull, Element parCategoryElement) {
            // Builds a category title from the element's "ViewBoxCategory" text. For a sequencer
            // whose category element is an AppAction, that action's AddTimeActionToString
            // decorates the text. A null element yields "??".
            if (parElement != null) {
                string titel = parElement.GetTextInfo("ViewBoxCategory");

                // if parElement is an sequencer, take total duration in (ms) in headline
                if (parElement.XmlName == "AppAction_Sequencer") {

                    if (parCategoryElement is AppAction action) {
                        titel = action.AddTimeActionToString(titel);
                    }

                }
                return titel;
            }
            return "??";
        }

        /// <summary>
        /// Handler to track changes of the inputs.
        /// </summary>
        /// <param name="parMessage">ChangeMessage.</param>
        /// <Version>3.0.0.13748</Version>
        private void DoInputChangeMessageEventHandler(ChangeMessage parMessage) {
            // Messages from connected inputs and triggers: Add, Delete and Update all lead to an
            // incremental refresh here. The mapping's own Update message, by contrast, forces a
            // full rebuild. The title names accepted here include titelFull and
            // titleTemplateCoupler, which the mapping handler does not check.
            switch (parMessage.type) {
                case TypeMessage.Add:
                case TypeMessage.Delete:
                case TypeMessage.Update: {
                    UpdateExpanderData(false);
                    break;
                }
                case TypeMessage.ChangeValue: {
                    if (parMessage.name == "titel" || parMessage.name == "titelFull" || parMessage.name == "titleTemplate" || parMessage.name == "titleTemplateCoupler") {
                        if (parMessage.element is AppAction) {
                            ExpanderChangeTitel(parMessage.element, true, DlgGetTitelExpander);
                        }
                        else if (parMessage.element is AppInput || parMessage.element is DaliCommunication.DeviceTitel) {
                            // Inputs and DeviceTitel elements use the overload with an extra true
                            // flag, together with DlgGetTitelExpander.
                            ExpanderChangeTitel(parMessage.element, true, true, DlgGetTitelExpander);
                        }

                        // if connected output of the mapping changed...
                        if (parMessage.element is AppOutput) {
                            // The fallback subtitle is taken from the connected output's title, so
                            // a title change on an AppOutput recomputes the subtitle with the same
                            // three-way rule.
                            AppActionMapping actionMapping = PropActionMapping;

                            if (actionMapping != null) {
                                AppApplication app = actionMapping.PropApplication;

                                if (app != null && app.onlyTemplate.Wert) {
                                    if (!string.IsNullOrEmpty(actionMapping.label.Text)) {
                                        SubTitle = actionMapping.label.Text;
                                    }
                                    else {
                                        SubTitle = "___";
                                    }
                                }
                                else if (actionMapping.label.Valid) {
                                    SubTitle = actionMapping.label.Text;
                                }
                                else {
                                    SubTitle = actionMapping.GetConnectedOutputTitle(40);
                                }
                            }
                        }
                    }
                }
                break;
            }
        }

        /// <summary>
        /// Callback from BoxControl.
        /// </summary>
        /// <param name="parElement">Element.</param>
        /// <param name="parFlagTitelFull">Flag to give back full titel.</param>
        /// <returns>Titel.</returns>
        /// <Version>3.0.0.13748</Version>
        private string DlgGetTitel(Element parElement, bool parFlagTitelFull) {
            if (parElement != null) {
                string titel = string.Empty;
                if (parFlagTitelFull) {
                    titel = parElement.TitelFull.Text;
                }
                else {
                    titel = parElement.Titel.Text;
                }

                if (parElement is AppInput && AppApplication.ContainsViewBoxRegionElement(parElement, viewBoxRegionDevices) == false) {
                    return "(" + titel + ")";
                }
                else {
                    return titel;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Can initialize DragAndDrop if Data is a connected input [(see BoxControl.DragAndDrop)].
        /// </summary>
        /// <param name="parBoxData">Data to drag.</param>
        /// <returns>Null or a DragElementCarrier.</returns>
        /// <Version>3.0.0.14748</Version>
        override public object DragStartRequest(BoxControlDataBase parBoxData) {
            // Inputs and actions can be dragged, each wrapped in a DragElemenCarrier. Any other
            // data returns null, and no drag starts.
            if (parBoxData.UserData is AppInput) {
                return new DragElemenCarrier((Element)parBoxData.UserData);
            }
            else if (parBoxData.UserData is AppAction) {
                return new DragElemenCarrier((Element)parBoxData.UserData);
            }
            return null;
        }

        /// <summary>
        /// Can handle a DragAndDrop on the ActionMappingControl.
        /// </summary>
        /// <param name="parBoxData">Active Data of BoxControl [(see BoxControl)].</param>
        /// <param name="e">Drag event arguments.</param>
        /// <param name="parTag">Some object or signal to handle.</param>
        /// <returns>Type of dragdrop.</returns>
        /// <Version>3.0.0.14748</Version>
        override public DragDropEffects DragAndDropRequest(BoxControlDataBase parBoxData, DragEventArgs e, object parTag) {
            // Only AppInput drops are considered, and the checks run in order. A swarm zone state
            // needs a swarm zone. An action case start needs a mapping with an actionCase. The
            // input must not already be used. After that, either the target action accepts it
            // directly, or the application decides whether a new design mapping is possible.
            if (parBoxData != null) {
                if (DragElemenCarrier.GetElement(e) is AppInput input) {
                    // Only one zoneState per zone is allowed
                    if (input.XmlName == "XML_AppInput_SwarmZoneState") {
                        // When the zone region cannot be found, the swarm check is skipped and the
                        // other checks still apply.
                        ViewBoxRegion viewBoxRegion = PropZoneViewBoxRegion;

                        if (viewBoxRegion != null &&
                            viewBoxRegion.swarmMode.Wert == false) {
                            ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedOnlyInSwarm"));
                            return DragDropEffects.None;
                        }
                    }

                    // The remaining checks all need the mapping; without one, the method falls
                    // through to DragDropEffects.None.
                    AppActionMapping actionMapping = PropActionMapping;
                    if (actionMapping != null) {
                        // check if an app action case start shall be dropped into an action mapping connected with a device that is not allowed as custom zone separator
                        if (input.XmlName == "XML_AppInput_ActionCaseStart" && actionMapping.actionCase == null) {
                            ProtocolCenter.AddIfNotEqualToLast(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_UsedOnlyInZoneSeparator"));
                            return DragDropEffects.None;
                        }

                        // Carrier has to be checked for no-single usage
                        if (!actionMapping.IsInputUsed(input, true)) {
                            AppAction action = parBoxData.UserData as AppAction;

                            // The drop may land on a category, which holds the action, or on an
                            // item, which holds an input. For an item, ExpanderGetDataByItemData
                            // returns the category's action.
                            if (action == null) {
                                // Input???
                                AppInput parSelectedItem = parBoxData.UserData as AppInput;
                                if (parSelectedItem != null) {
                                    action = ExpanderGetDataByItemData(parSelectedItem) as AppAction;
                                }
                            }

                            // Is it an action
                            if (action != null && input.ConnectXmlNameFilter.Filter(action.XmlName)) {

                                // If the filter accepts the action but the action takes only one
                                // input, the drop is refused outright and the application path is
                                // not tried. The application path is asked only when there is no
                                // target action or the filter rejects it, and parTag is passed as
                                // the case, or null when it is not one.
                                if (!action.OnlySingleInput) {
                                    return DragDropEffects.Copy;
                                }
                                else {
                                    return DragDropEffects.None;
                                }
                            }
                            else if (actionMapping.PropApplication.DesignMappingCanBeConnected(actionMapping, input, parTag as AppAction_Case)) {
                                return DragDropEffects.Copy;
                            }
                        }
                    }
                }
            }

            return DragDropEffects.None;
        }

        /// <summary>
        /// Handles a performed DragAndDrop on the ActionMappingControl.
        /// </summary>
        /// <param name="parBoxData">Active Data of BoxControl [(see BoxControl)].</param>
        /// <param name="e">Drag event arguments.</param>
        /// <param name="parTag">Some object or signal to handle.</param>
        /// <Version>1.0.0.0</Version>
        override public void DragAndDropped(BoxControlDataBase parBoxData, DragEventArgs e, object parTag) {
            // The tag must be a TagDataExpander: slot 0 holds the target region and slot 1 the
            // zone separator case. Without it, nothing is connected. The direct-connect test
            // matches the one in DragAndDropRequest.
            if (!(parTag is TagDataExpander tagData)) {
                return;
            }
            ViewBoxRegion viewBoxRegion = tagData.Get(0) as ViewBoxRegion;
            AppAction_Case actionCaseZoneSeparator = tagData.Get(1) as AppAction_Case;

            if (parBoxData != null) {
                if (DragElemenCarrier.GetElement(e) is AppInput carrier) {
                    AppActionMapping appActionMapping = PropActionMapping;

                    if (appActionMapping != null) {
                        AppAction action = parBoxData.UserData as AppAction;

                        if (action == null) {
                            // Input???
                            if (parBoxData.UserData is AppInput parSelectedItem) {
                                action = ExpanderGetDataByItemData(parSelectedItem) as AppAction;
                            }
                        }

                        // Connect
                        if (action != null && carrier.ConnectXmlNameFilter.Filter(action.XmlName) && !action.OnlySingleInput) {
                            // The action is added to the input, and a "toString" change message is
                            // sent. "toString" is one of the names UserChangeMessageEventHandler
                            // retitles on.
                            carrier.Add(action);
                            carrier.SendChangeMessage("toString");

                            // add input to viewBoxRegion (remote devices)
                            AppApplication.RegionCheckAddDevice(viewBoxRegion, carrier);

                            // ReLink the action to make sure that the input is in the right position
                            ChangeMessage changeMessage = new ChangeMessage(action, TypeMessage.Update);
                            action.SendMessage(changeMessage);
                        }
                        else {
                            AppApplication application = appActionMapping.PropApplication;

                            // The device is added to the region only when the application reports
                            // that the design mapping was really connected.
                            if (application != null && application.DesignMappingConnected(appActionMapping, carrier, actionCaseZoneSeparator)) {
                                AppApplication.RegionCheckAddDevice(viewBoxRegion, carrier);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a Menucontrol for the ActionMappingControl.
        /// </summary>
        /// <param name="parControlMenu">Menucontrol to extend [(see ControlMenu)].</param>
        /// <Version>1.0.0.0</Version>
        public override void CreateContextMenue(ControlMenu parControlMenu) {
            // The menu is cleared and built again each time. Remove is always offered. The copy
            // and move entries need a device region that holds no zone separator.
            if (parControlMenu != null) {
                string buttonText = "";
                parControlMenu.Clear();

                // remove
                buttonText = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", buttonText, buttonText, Handler_ActionMappingDelete, null);

                // Copy
                if (viewBoxRegionDevices != null && !viewBoxRegionDevices.ContainsZoneSeperator) {
                    // Copy to this zone
                    buttonText = Resource.GetString("IDS_M_CopyToThisRegion");
                    parControlMenu.AddMenuEntry("Button_Copy2", buttonText, buttonText, Handler_ActionMappingCopy);

                    // Copy to other Zone
                    buttonText = Resource.GetString("IDS_M_CopyToOtherRegion");

                    // A submenu listing the other eligible zones; it is left out when there are
                    // none.
                    MakeZonesSubMenue(parControlMenu, "Button_Copy2Frame", buttonText, buttonText, Handler_ActionMappingCopyToRegion);

                    // Copy to new Zone
                    buttonText = Resource.GetString("IDS_M_CopyToNewRegion");
                    parControlMenu.AddMenuEntry("Button_Copy2Frame", buttonText, buttonText, ControlMenuEntry.Destination.ContextMenu, Handler_ActionMappingCopyNewRegion);

                    // move to Zone
                    buttonText = Resource.GetString("IDS_M_MoveToOtherRegion");
                    MakeZonesSubMenue(parControlMenu, "Button_Copy2", buttonText, buttonText, Handler_ActionMappingMoveToRegion);
                }

                parControlMenu.CreateContextMenu();
            }
        }

        /// <summary>
        /// The group entry is created only when the first eligible region is found, so an empty
        /// submenu never appears. Eligible regions exclude this zone and any region with a zone
        /// separator. Each region entry carries its region as data, and the handler receives it as
        /// parData. Any exception here is caught and dropped, so the rest of the menu is still
        /// built.
        /// </summary>
        private void MakeZonesSubMenue(ControlMenu parControlMenu, string parIconName, string parTxt, string parTooltip, ControlMenu.ControlMenuEventHandler parEventhandler) {
            try {
                ControlMenuEntry cmgroup = null;
                AppApplication app = PropActionMapping.PropApplication;
                if (app != null) {
                    for (int r = 0; r < app.viewBoxRegionContainer.Count; r++) {
                        ViewBoxRegion viewBoxRegion = app.viewBoxRegionContainer.GetElement(r) as ViewBoxRegion;

                        if (viewBoxRegion != null &&
                            viewBoxRegion != PropZoneViewBoxRegion &&
                            !viewBoxRegion.ContainsZoneSeperator) {
                            if (cmgroup == null) {
                                cmgroup = parControlMenu.AddMenuEntry(parIconName, parTxt, parTxt, ControlMenuEntry.Destination.ContextMenu, null);
                            }

                            string name = viewBoxRegion.Titel.Text;
                            parControlMenu.AddMenuEntry(cmgroup, parIconName, name, name, "", ControlMenuEntry.Destination.ContextMenu, ControlMenuEntry.displayType.enabled, parEventhandler, viewBoxRegion);
                        }
                    }
                }
            }
            catch {
                // ignored
            }
        }

        /// <summary>
        /// Handler.
        /// </summary>
        /// <Version>1.0.0.0</Version>
        private void Handler_ActionMappingDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // Destroys the whole mapping and passes the current zone, so the mapping is removed in
            // that zone's context.
            AppActionMapping actionMapping = PropActionMapping;

            if (actionMapping != null) {
                actionMapping.DestroyActionMapping(PropZoneViewBoxRegion);
            }
        }

        /// <summary>
        /// Handler.
        /// </summary>
        /// <Version>1.0.0.0</Version>
        private void Handler_ActionMappingCopy(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // Copies the mapping into its own zone. Nothing happens when the mapping or the zone
            // cannot be found.
            AppActionMapping actionMapping = PropActionMapping;
            ViewBoxRegion viewBoxRegion = PropZoneViewBoxRegion;

            if (actionMapping != null && viewBoxRegion != null) {
                AppApplication app = actionMapping.PropApplication;

                if (app != null) {
                    app.DesignCopyActionMapping(actionMapping, viewBoxRegion, string.Empty);
                }
            }
        }

        /// <summary>
        /// Handler.
        /// </summary>
        private void Handler_ActionMappingCopyToRegion(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // parData is the region attached to the chosen submenu entry by MakeZonesSubMenue.
            try {
                ViewBoxRegion viewBoxRegion = parData as ViewBoxRegion;

                if (viewBoxRegion != null) {
                    AppApplication app = PropActionMapping.PropApplication;

                    if (app != null) {
                        app.DesignCopyActionMapping(PropActionMapping, viewBoxRegion, string.Empty);
                    }
                }
            }
            catch {
                // ignored
            }
        }

        /// <summary>
        /// Handler.
        /// </summary>
        /// <Version>3.3</Version>
        private void Handler_ActionMappingCopyNewRegion(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // A new region is created first. If the current zone has an Area element, the new
            // region is added to that Area. Only then is the mapping copied into it.
            AppActionMapping actionMapping = PropActionMapping;
            ViewBoxRegion viewBoxRegion = PropZoneViewBoxRegion;

            if (actionMapping != null) {
                AppApplication app = actionMapping.PropApplication;

                if (app != null) {
                    ViewBoxRegion viewBoxRegionNew = app.RegionMakeNew();

                    // If the old zone is a swarm, put the new zone in the swarm
                    if (viewBoxRegion != null) {
                        if (viewBoxRegion.UserGetElementByXmlName("Area") is Area area) {
                            area.Add(viewBoxRegionNew);
                        }
                    }

                    app.DesignCopyActionMapping(actionMapping, viewBoxRegionNew, string.Empty);
                }
            }
        }

        /// <summary>
        /// Handler.
        /// </summary>
        /// <Version>3.3</Version>
        private void Handler_ActionMappingMoveToRegion(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // Moves the mapping from the current zone to the region chosen in the submenu.
            // Exceptions are caught and dropped.
            try {
                ViewBoxRegion viewBoxRegion = parData as ViewBoxRegion;

                if (viewBoxRegion != null) {
                    AppApplication app = PropActionMapping.PropApplication;

                    if (app != null) {
                        app.DesignMoveActionMapping(PropActionMapping, PropZoneViewBoxRegion, viewBoxRegion);
                    }
                }
            }
            catch {
                // ignored
            }
        }

        /// <summary>
        /// The category menu offers a single Remove entry, bound to the category's action.
        /// </summary>
        private void CreateContextMenueExpander(ControlMenu parControlMenu, AppAction parAction) {
            if (parAction != null && parControlMenu != null) {
                string buttonText = "";
                parControlMenu.Clear();

                // remove
                buttonText = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", buttonText, buttonText, Handler_DeleteExpander, parAction);

                parControlMenu.CreateContextMenu();
            }
        }

        /// <summary>
        /// Handler for deleting AppAction from ActionMapping.
        /// </summary>
        private void Handler_DeleteExpander(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // The action is destroyed between CheckChangeCombinationSuspend and
            // CheckChangeCombination. Keep that pairing when adding steps, so the suspend is
            // always followed by the check.
            if (parData is AppAction action) {
                AppApplication app = action.Application;
                if (app != null) {
                    app.CheckChangeCombinationSuspend();
                    app.DesignDestroyAction(action, PropZoneViewBoxRegion);
                    app.CheckChangeCombination();
                }
            }
        }

        /// <summary>
        /// Creates a Menucontrol for an ActionInput.
        /// </summary>
        /// <param name="parAppInput">AppInputType that activates the ControlMenu.</param>
        /// <param name="parControlMenu">Menucontrol to extend [(see ControlMenu)].</param>
        public void CreateContextMenueDataItem(ControlMenu parControlMenu, AppInput parAppInput, AppAction parAppAction) {
            // Nothing is built unless the menu, the input, its Application and the action are all
            // present. Remove is offered for inputs that are not external devices, or whose
            // dummyDevice flag exists and is false. "Add to region" uses the same test that
            // brackets the item's title.
            if (parAppInput != null && parAppInput.Application != null && parAppAction != null && parControlMenu != null) {
                string buttonText = "";
                parControlMenu.Clear();

                if (parAppInput != null) {
                    if (parAppInput.IsExternDevice == false || (parAppInput.dummyDevice != null && parAppInput.dummyDevice.Wert == false)) {
                        // remove connection item
                        buttonText = Resource.GetString("IDS_Remove");
                        parControlMenu.AddMenuEntry("Button_ItemDelete", buttonText, buttonText, Handler_DeleteItem, parAppInput);
                    }
                }

                if (parAppInput != null && AppApplication.ContainsViewBoxRegionElement(parAppInput, viewBoxRegionDevices) == false) {
                    // Add to current region
                    buttonText = Resource.GetString("IDS_M_AddDevicesToRegion");
                    parControlMenu.AddMenuEntry("Button_ItemAdd", buttonText, buttonText, Handler_DeviceAddToRegion, parAppInput);
                }

                parControlMenu.CreateContextMenu();
            }
        }

        /// <summary>
        /// Handler for deleting input in ActionMapping.
        /// </summary>
        /// <Version>1.0.0.0</Version>
        private void Handler_DeleteItem(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            // Walks the mapping backwards, because actions may be destroyed along the way. For
            // each action linked to the input, an action with one input is destroyed. Otherwise
            // only the link is deleted and an Update is sent. For example, an action with two
            // inputs keeps the other one. Afterwards the device leaves the zone if nothing uses
            // it.
            if (parData is AppInput appInput) {
                AppApplication app = appInput.Application;
                AppActionMapping mapping = PropActionMapping;
                if (app != null && mapping != null) {
                    app.CheckChangeCombinationSuspend();

                    for (int i = mapping.Count - 1; i >= 0; i--) {
                        if (mapping.GetElement(i) is AppAction action) {
                            if (appInput.Contains(action)) {
                                // There is no other action using the input, so we can destroy action itself
                                if (action.InputCount <= 1) {
                                    app.DesignDestroyAction(action, PropZoneViewBoxRegion);
                                }
                                // other not directly removable inputs exists, so only remove input from action
                                else {
                                    appInput.Delete(action);
                                    ChangeMessage message = new ChangeMessage(action, TypeMessage.Update);
                                    action.SendMessage(message);
                                }
                            }
                        }
                    }

                    // Check if devices still used
                    AppApplication.RegionRemoveDeviceIfNotUsed(PropZoneViewBoxRegion, appInput);
                    app.CheckChangeCombination();
                }
            }
        }

        private class PackageInputAndAction {
            public PackageInputAndAction(AppInput parAppInput, AppAction parAppAction) {
                appInput = parAppInput;
                appAction = parAppAction;
            }
            public AppInput appInput;
            public AppAction appAction;
        }

        /// <summary>
        /// Handler.
        /// </summary>
        /// <Version>3.1</Version>
        private void Handler_MakeRemoteInput(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            if (parData is PackageInputAndAction tag) {
                if (tag.appInput != null && tag.appAction != null) {
                    ViewBoxRegion viewBoxRegion = PropZoneViewBoxRegion;

                    tag.appInput.Application.LanMakeRemoteInput(tag.appInput, tag.appAction, viewBoxRegion);

                    tag.appInput.SendMessage(new ChangeMessage(tag.appInput, TypeMessage.Update));
                }
            }
        }

        /// <summary>
        /// Handler.
        /// </summary>
        /// <Version>3.1</Version>
        private void Handler_DeviceAddToRegion(ControlMenuEntry parControlMenuEntry, object parData, object parSender) {
            if (parData is AppInput appInput) {
                // After the input is added to the device region, a "titel" change makes the title
                // handlers recompute its title, so the parentheses drop.
                AppApplication.RegionCheckAddDevice(viewBoxRegionDevices, appInput);

                appInput.SendChangeMessage("titel");
            }
        }

        /// <summary>
        /// Get AppAction of AppInput.
        /// </summary>
        /// <param name="parAppInput">AppInput.</param>
        /// <returns>AppAction.</returns>
        /// <Version>3.3.3</Version>
        public AppAction GetActionOfInput(AppInput parAppInput) {
            // Returns the first action, in mapping order, whose users include the input. It
            // returns null when the mapping or the input is missing, or when no action uses the
            // input.
            AppActionMapping appActionMapping = PropActionMapping;

            if (appActionMapping != null && parAppInput != null) {
                for (int i = 0; i < appActionMapping.Count; i++) {
                    if (appActionMapping[i] is AppAction action) {
                        for (int j = 0; j < action.UserCount; j++) {
                            if (action.UserGetElement(j) as AppInput == parAppInput) {
                                return action;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Callback if StateCurrent of Box changed.
        /// </summary>
        public override void StateCurrentMinimizedExpandedChanged() {
            // Saves the minimized or expanded state on the mapping, so the constructor can restore
            // it the next time the box is created.
            AppActionMapping actionMapping = PropActionMapping;

            if (actionMapping != null) {
                if (StateCurrent == States.Minimized) {
                    actionMapping.expanderMinimized = true;
                }
                else {
                    actionMapping.expanderMinimized = false;
                }
            }
        }
    }
}
