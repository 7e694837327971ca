/*
 * Shows, in an expander box, the inputs and sub-actions attached to the actions that use the
 * mapping's connected main action, grouped into one category per action. UpdateExpanderData
 * rebuilds the rows from the model and reuses rows that are still valid. messageListenerInputs
 * subscribes to the main action and every shown element, so their change messages trigger another
 * rebuild or a title refresh. Drag and drop connects a dragged input either directly to an action
 * or through the application's mapping design methods. Context menus remove the whole mapping, one
 * category action or one input, and the expanded or minimized state is stored on the mapping
 * element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Common;
using Common.Controls;
using ViewBoxes;
using ViewBoxes.Controls;

namespace DaliApplication.Controls.ViewBoxActionMapping
{
    /// <summary>
    /// Expander box bound to the first AppActionMappingAction found in its viewBox; every model
    /// lookup goes through PropActionMappingAction rather than a cached reference.
    /// </summary>
    public class ActionMappingActionControl: ViewBoxControl
    {
        /// <summary>
        /// Listener for elements this box does not own directly: the main action and each shown
        /// input and sub-action. Its messages go to DoInputChangeMessageEventHandler, separate from
        /// the box's own UserChangeMessageEventHandler.
        /// </summary>
        public MessageListenerHelper messageListenerInputs;
        /// <summary>
        /// Used only to format input rows: an input not contained in this region gets its title
        /// wrapped in parentheses.
        /// </summary>
        private ViewBoxRegion viewBoxRegionDevices;
        /// <summary>
        /// Main action the listener is currently connected to, compared by reference so that a new
        /// ParConnectAction disconnects the old one before connecting the new one.
        /// </summary>
        private AppAction mainActionConnected;
        /// <summary>
        /// Elements shown after the last rebuild; compared with the freshly collected list to
        /// remove rows and disconnect elements that disappeared.
        /// </summary>
        private List<Element> shownItems = new List<Element>();
        /// <summary>
        /// The region must be stored and the listener created before UpdateExpanderData runs,
        /// because the rebuild formats titles with the region and calls Connect on the listener.
        /// </summary>
        public ActionMappingActionControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl, ViewBoxRegion parViewBoxRegionDevices)
        {
            viewBoxRegionDevices = parViewBoxRegionDevices;
            SetType(BoxControl.BoxType.Expander);
            DesignIndex = 1;
            CreateContextMenue(Data.ControlMenu);
            Init(viewBox, viewBoxRegionControl);
            this.messageListenerInputs = new Common.MessageListenerHelper(null, new ChangeMessageEventHandler(this.DoInputChangeMessageEventHandler), true, "ActionMappingActionControl");
            // Default state; replaced below by the stored expanderMinimized flag whenever a
            // mapping element exists, so the box reopens as the user left it.
            this.StateCurrent = States.Expanded;
            this.ShowResizer = false;
            this.ShowExtension = false;
            AppActionMappingAction actionMappingAction = this.PropActionMappingAction;
            if (actionMappingAction != null)
            {
                if (actionMappingAction.expanderMinimized == true)
                {
                    this.StateCurrent = States.Minimized;
                }
                else
                {
                    this.StateCurrent = States.Expanded;
                }
            }
            UpdateExpanderData();
        }

        /// <summary>
        /// Disconnects the listener after the base teardown so no change message reaches a
        /// destroyed control.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            if (this.messageListenerInputs != null)
            {
                this.messageListenerInputs.Disconnect();
            }
        }

        /// <summary>
        /// Scans the viewBox items and stops at the first one that is an AppActionMappingAction. If
        /// viewBox is null or no item matches, the result is null, because each failed cast resets
        /// it.
        /// </summary>
        public AppActionMappingAction PropActionMappingAction
        {
            get
            {
                AppActionMappingAction result = null;
                if (viewBox != null)
                {
                    foreach (var item in viewBox)
                    {
                        result = item as AppActionMappingAction;
                        if (result != null)
                        {
                            break;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Rebuilds the rows between RedrawLock and RedrawUnLock. The early return for a missing
        /// mapping happens before the lock, so no unlock is needed there. Every element seen in
        /// this pass is collected in currentItems, and whatever was shown before but is no longer
        /// collected is removed at the end. With no connected main action nothing is collected, so
        /// all previously shown rows are removed.
        /// </summary>
        public void UpdateExpanderData()
        {

            int categoryIndex = 0;
            int itemIndex = 0;
            AppActionMappingAction actionMapping = this.PropActionMappingAction;
            Image imageDataItem = null;

            if (actionMapping == null)
            {
                return;
            }

            AppAction connActionMain = actionMapping.ParConnectAction;
            
            this.RedrawLock();
            List<Element> currentItems = new List<Element>();

            if (connActionMain != null)
            {
                this.Title = connActionMain.Name;
                this.SubTitle = connActionMain.Titel.Text;

                // Connect only on a change of main action; reconnecting the same action on each
                // rebuild would be redundant work.
                if ((this.mainActionConnected != connActionMain))
                {
                    if (this.mainActionConnected != null)
                    {
                        this.messageListenerInputs.Disconnect(this.mainActionConnected);
                    }
                    this.messageListenerInputs.Connect(connActionMain);
                    this.mainActionConnected = connActionMain;
                }

                // Each user of the main action that is a non-case AppAction becomes one category;
                // case actions are skipped here and also as sub-actions below.
                for (int connActionMainInputsIndex = 0; connActionMainInputsIndex < connActionMain.UserCount; connActionMainInputsIndex++)
                {
                    AppAction targetAction = connActionMain.UserGetElement(connActionMainInputsIndex) as AppAction;
                    if (targetAction != null)
                    {
                        if (!(targetAction is AppAction_Case))
                        {
                            // Categories are keyed by the target action itself, so the category,
                            // its title from the "ViewBoxCategory" text and its Remove menu are
                            // created only once per action.
                            categoryIndex = GetDataIndex(targetAction, BoxControl.BoxDataType.Category);
                            if (categoryIndex < 0)
                            {
                                string category = targetAction.GetTextInfo("ViewBoxCategory");
                                categoryIndex = AddCategory(category, targetAction);
                                this.CreateContextMenueExpander(this.BoxCategoryControlMenu(categoryIndex), targetAction);
                            }

                            // target can have inputs or sub-actions
                            for (int targetConnectedIndex = 0; targetConnectedIndex < targetAction.UserCount; targetConnectedIndex++)
                            {
                                AppInput targetActionConnectedInput = targetAction.UserGetElement(targetConnectedIndex) as AppInput;
                                if (targetActionConnectedInput != null)
                                {
                                    // Added before the index check so that rows which are kept are
                                    // also kept out of the stale-row removal at the end.
                                    currentItems.Add(targetActionConnectedInput);
                                    // A row already shown under another category, for example
                                    // under category 0 while its target is now category 2, is
                                    // removed and disconnected. Resetting itemIndex to -1 makes
                                    // the block below add it again under the right category.
                                    itemIndex = this.ExpanderItemDataGetExpanderIndex(targetActionConnectedInput);
                                    if (itemIndex >= 0)
                                    {
                                        if (itemIndex != categoryIndex)
                                        {
                                            this.ExpanderItemDataRemove(targetActionConnectedInput);
                                            this.messageListenerInputs.Disconnect(targetActionConnectedInput);
                                            itemIndex = -1;
                                        }
                                    }
                                    if (itemIndex < 0)
                                    {
                                        string itemText = null;
                                        // Inputs outside the devices region are marked with
                                        // parentheses, for example a full title "Switch 1" becomes
                                        // "(Switch 1)".
                                        if (AppApplication.ContainsViewBoxRegionElement(targetActionConnectedInput, this.viewBoxRegionDevices) == false)
                                        {
                                            itemText = "(" + targetActionConnectedInput.TitelFull.Text + ")";
                                        }
                                        else
                                        {
                                            itemText = targetActionConnectedInput.TitelFull.Text;
                                        }
                                        // Crown-function inputs get the crown bitmap;
                                        // imageDataItem is reset to null otherwise, since the
                                        // variable is shared across loop passes.
                                        if (targetActionConnectedInput.IsCrownFunction == true)
                                        {
                                            imageDataItem = Resource.GetBitmap("Crown16", "LibrarySyrovio");
                                        }
                                        else
                                        {
                                            imageDataItem = null;
                                        }
                                                                 
                                        itemIndex = AddCategoryItem(categoryIndex, itemText, targetActionConnectedInput, imageDataItem);

                                        // The item menu receives both input and target action; the
                                        // delete handler only gets the input and searches the
                                        // mapping for its actions itself.
                                        this.CreateContextMenueDataItem(this.BoxCategoryItemControlMenu(categoryIndex, itemIndex), targetActionConnectedInput, targetAction);
                                        // Connecting here lets title and structural changes of the
                                        // input reach DoInputChangeMessageEventHandler.
                                        this.messageListenerInputs.Connect(targetActionConnectedInput);
                                    }
                                }
                                else
                                {
                                    // Non-input users are cast again as actions; elements that are
                                    // neither an input nor an action are ignored and never shown.
                                    AppAction targetConnectedAction = targetAction.UserGetElement(targetConnectedIndex) as AppAction;
                                    if (targetConnectedAction != null)
                                    {
                                        if (!(targetConnectedAction is AppAction_Case))
                                        {
                                            currentItems.Add(targetConnectedAction);
                                            itemIndex = this.ExpanderItemDataGetExpanderIndex(targetConnectedAction);
                                            if (itemIndex >= 0)
                                            {
                                                if (itemIndex != categoryIndex)
                                                {
                                                    this.ExpanderItemDataRemove(targetConnectedAction);
                                                    this.messageListenerInputs.Disconnect(targetConnectedAction);
                                                    itemIndex = -1;
                                                }
                                            }
                                            if (itemIndex < 0)
                                            {
                                                // Sub-action rows are prefixed with "# " to tell
                                                // them apart from inputs, and get no context menu of
                                                // their own.
                                                itemIndex = this.AddCategoryItem(categoryIndex, "# " + targetConnectedAction.Titel.Text, targetConnectedAction, null);
                                                this.messageListenerInputs.Connect(targetConnectedAction);
                                            }
                                        }

                                    }

                                }

                            }
                        }
                    }

                }
            }
            // For each stale element the category and row index are looked up by reference. If no
            // row is found, the element is still disconnected from the listener.
            foreach (Element shownItem in this.shownItems)
            {
                if (!currentItems.Contains(shownItem))
                {
                    int shownCategory = -1, shownIndex = -1;
                    if (this.GetDataIndex(shownItem, BoxControl.BoxDataType.Item, ref shownCategory, ref shownIndex) >= 0)
                    {
                        this.RemoveCategoryItem(shownCategory, shownIndex);
                    }
                    this.messageListenerInputs.Disconnect(shownItem);
                }
            }
            // The collected list becomes the reference for the next rebuild's stale-row check.
            this.shownItems = currentItems;
            this.RedrawUnLock();
        }

        /// <summary>
        /// Title callback passed to ExpanderChangeTitel for action rows. It returns the element's
        /// "ViewBoxCategory" text, or "??" for a null element; the other two parameters are not
        /// read.
        /// </summary>
        private string DlgGetTitelExpander(Element parElement, bool parFlagTitelFull, Element parCategoryElement)
        {
            if (parElement != null)
            {
                return parElement.GetTextInfo("ViewBoxCategory");
            }
            else
            {
                return "??";
            }
        }
        /// <summary>
        /// Handles messages about the box's own data. Structural messages rebuild the rows. A
        /// "titel" or "toString" value change renames the row, using the category callback for
        /// actions, and refreshes SubTitle only when the changed element is the mapping's main
        /// action.
        /// </summary>
        public override void UserChangeMessageEventHandler(ChangeMessage message)
        {
            switch (message.type)
            {
                case TypeMessage.ChangeElement:
                case TypeMessage.AddElement:
                case TypeMessage.RemoveElement:
                case TypeMessage.Update:
                    this.UpdateExpanderData();
                    break;
                case TypeMessage.ChangeValue:
                    {
                        if ((message.name == "titel") || (message.name == "toString"))
                        {
                            if (message.element is AppAction)
                            {
                                this.ExpanderChangeTitel(message.element, true, this.DlgGetTitelExpander);
                            }
                            else if (message.element is AppInput)
                            {
                                this.ExpanderChangeTitel(message.element, true, null);
                            }
                            AppActionMappingAction mappingAction = this.PropActionMappingAction;
                            if (mappingAction != null)
                            {
                                AppAction mainAction = mappingAction.ParConnectAction;
                                if (mainAction != null)
                                {
                                    if (mainAction == message.element)
                                    {
                                        this.SubTitle = mainAction.Titel.Text;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Handles messages from elements connected through messageListenerInputs. It accepts
        /// "titelFull" in addition to the title names and also renames DeviceTitel elements, using
        /// the four-argument ExpanderChangeTitel overload for inputs. It never touches SubTitle.
        /// </summary>
        public void DoInputChangeMessageEventHandler(ChangeMessage message)
        {
            switch (message.type)
            {
                case TypeMessage.ChangeElement:
                case TypeMessage.AddElement:
                case TypeMessage.RemoveElement:
                case TypeMessage.Update:
                    this.UpdateExpanderData();
                    break;
                case TypeMessage.ChangeValue:
                    {
                        if ((message.name == "titel") || (message.name == "titelFull") || (message.name == "toString"))
                        {
                            if (message.element is AppAction)
                            {
                                this.ExpanderChangeTitel(message.element, true, this.DlgGetTitelExpander);
                            }
                            else if ((message.element is AppInput) || (message.element is DaliCommunication.DeviceTitel))
                            {
                                this.ExpanderChangeTitel(message.element, true, true, null);
                            }
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// The drag payload wraps the row's UserData; the cast gives null when the row holds no
        /// Element.
        /// </summary>
        public override object DragStartRequest(BoxControlDataBase parBoxData)
        {
            return new DragElemenCarrier(parBoxData.UserData as Element);

        }
        /// <summary>
        /// Returns Copy only for a dragged AppInput. If the mapping does not use the input yet and
        /// the target row is an input row, the row's owning action decides: its XmlName must pass
        /// the input's filter and the action must not be single-input, otherwise the result is
        /// None. Category rows, rows holding neither kind, and inputs already in use fall through
        /// to DesignMappingCanBeConnected.
        /// </summary>
        public override DragDropEffects DragAndDropRequest(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
        {
            if (parBoxData != null)
            {
                AppInput appInput = DragElemenCarrier.GetElement(e) as AppInput;
                if (appInput != null)
                {
                    AppActionMappingAction actionMapping = this.PropActionMappingAction;
                    if (actionMapping != null)
                    {
                        if (!(actionMapping.IsInputUsed(appInput)))
                        {
                            AppAction action = parBoxData.UserData as AppAction;
                            if (action == null)
                            {
                                AppInput inputItem = parBoxData.UserData as AppInput;
                                if (inputItem != null)
                                {
                                    action = this.ExpanderGetDataByItemData(inputItem) as AppAction;
                                    if (action != null)
                                    {
                                        if ((appInput.ConnectXmlNameFilter.Filter(action.XmlName) == true) && (action.OnlySingleInput == false))
                                        {
                                            return (DragDropEffects.Copy);
                                        }
                                        else
                                        {
                                            return (DragDropEffects.None);
                                        }
                                    }
                                    return (DragDropEffects.None);
                                }
                            }
                        }
                        var pplication = actionMapping.PropApplication;
                        if (pplication != null)
                        {
                            if (pplication.DesignMappingCanBeConnected(actionMapping, appInput) == true)
                            {
                                return (DragDropEffects.Copy);
                            }
                        }
                    }
                }
            }
            return (DragDropEffects.None);
        }

        /// <summary>
        /// Needs a TagDataExpander tag; slot 0 gives the region to add the device to and slot 1 an
        /// optional case action. Either may be null after the casts.
        /// </summary>
        public override void DragAndDropped(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
        {
            TagDataExpander tagExp = parTag as TagDataExpander;
            if (tagExp == null)
            {
                return;
            }

            ViewBoxRegion region = tagExp.Get(0) as ViewBoxRegion;
            AppAction_Case actionCase = tagExp.Get(1) as AppAction_Case;

            if (parBoxData != null)
            {
                AppInput appInput = DragElemenCarrier.GetElement(e) as AppInput;
                if (appInput != null)
                {
                    // Only an input row leads to a direct connection; category rows skip straight
                    // to the design connection below.
                    AppAction action = parBoxData.UserData as AppAction;
                    if (action == null)
                    {
                        AppInput inputItem = parBoxData.UserData as AppInput;
                        if (inputItem != null)
                        {
                            action = this.ExpanderGetDataByItemData(inputItem) as AppAction;
                            if (action != null)
                            {
                                // When the owning action's filter accepts the input, the drop ends
                                // here even for a single-input action, which then gets nothing.
                                // When the filter rejects it, control falls through to
                                // DesignMappingConnected.
                                if (appInput.ConnectXmlNameFilter.Filter(action.XmlName) == true)
                                {
                                    if (action.OnlySingleInput == false)
                                    {
                                        // Connects the input to the row's action and lets the
                                        // application add the input's device to the tagged region.
                                        appInput.Add(action);
                                        AppApplication.RegionCheckAddDevice(region, appInput);
                                    }
                                    return;
                                }
                            }
                        }
                    }

                    // General path: the application makes the mapping connection, optionally
                    // through the case action from the tag, then the device is checked into the
                    // region.
                    AppActionMappingAction mappingAction = this.PropActionMappingAction;
                    if (mappingAction != null)
                    {
                        var pplication = mappingAction.PropApplication;
                        if (pplication != null)
                        {
                            pplication.DesignMappingConnected(mappingAction, appInput, actionCase);
                            AppApplication.RegionCheckAddDevice(region, appInput);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the menu first so repeated calls do not duplicate the single Remove entry bound
        /// to Handler_DeleteBox.
        /// </summary>
        public override void CreateContextMenue(ControlMenu parControlMenu)
        {
            if (parControlMenu != null)
            {
                string st = "";
                parControlMenu.Clear();
                st = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", st, st, this.Handler_DeleteBox, null);
                parControlMenu.CreateContextMenu();
            }
        }
        /// <summary>
        /// Removes the whole mapping between CheckChangeCombinationSuspend and
        /// CheckChangeCombination, so the combination check runs once at the end rather than on
        /// every change. All loops run backwards because Delete and Destroy remove entries from the
        /// lists being indexed, and counting down keeps the unvisited indices valid.
        /// </summary>
        void Handler_DeleteBox(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            AppActionMappingAction actionMapping = this.PropActionMappingAction;
            if (actionMapping != null)
            {
                AppApplication application = actionMapping.PropApplication;
                if (application != null)
                {
                    application.CheckChangeCombinationSuspend();
                    for (int connActionMainInputsIndex = actionMapping.Count - 1; connActionMainInputsIndex >= 0; connActionMainInputsIndex--)
                    {
                        AppAction targetAction = actionMapping.GetElement(connActionMainInputsIndex) as AppAction;
                        if (targetAction != null)
                        {
                            // target can have inputs or sub-actions
                            for (int targetConnectedIndex = targetAction.UserCount - 1; targetConnectedIndex >= 0; targetConnectedIndex--)
                            {
                                AppAction targetConnectedAction = targetAction.UserGetElement(targetConnectedIndex) as AppAction;
                                if (targetConnectedAction != null)
                                {
                                    // Non-case sub-actions lose all their inputs and are then
                                    // destroyed; case actions are only detached from the target
                                    // action.
                                    if (!(targetConnectedAction is AppAction_Case))
                                    {
                                        for (int i = targetConnectedAction.UserCount - 1; i >= 0; i--)
                                        {
                                            AppInput targetActionConnectedInput = targetConnectedAction.UserGetElement(i) as AppInput;
                                            if (targetActionConnectedInput != null)
                                            {
                                                targetConnectedAction.Delete(targetActionConnectedInput);
                                            }
                                        }
                                        targetConnectedAction.Destroy();
                                    }
                                    else
                                    {
                                        targetConnectedAction.Delete(targetAction);
                                    }
                                }
                            }
                            // After the users are handled, the target action's own action elements
                            // are destroyed, and finally the mapping itself.
                            for (int i = targetAction.Count - 1; i >= 0; i--)
                            {
                                AppAction a = targetAction.GetElement(i) as AppAction;
                                if (a != null)
                                {
                                    a.Destroy();
                                }
                            }
                        }
                    }
                    actionMapping.Destroy();
                    application.CheckChangeCombination();
                }
            }
        }

        /// <summary>
        /// Category menu whose Remove entry carries the category's action as menu data; nothing is
        /// built when the action or menu is null.
        /// </summary>
        private void CreateContextMenueExpander(ControlMenu parControlMenu, AppAction parAction)
        {
            if (parAction != null)
            {
                if (parControlMenu != null)
                {
                    string st = "";
                    parControlMenu.Clear();
                    st = Resource.GetString("IDS_Remove");
                    parControlMenu.AddMenuEntry("Button_ItemDelete", st, st, this.Handler_DeleteExpander, parAction);
                    parControlMenu.CreateContextMenu();
                }
            }
        }
        /// <summary>
        /// Destroys the action of the clicked category, wrapped in the suspend and check pair so
        /// the combination check runs once.
        /// </summary>
        void Handler_DeleteExpander(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            AppAction action = parData as AppAction;
            if (action != null)
            {
                AppApplication application = action.Application;
                if (application != null)
                {
                    application.CheckChangeCombinationSuspend();
                    action.Destroy();
                    application.CheckChangeCombination();
                }
            }
        }

        /// <summary>
        /// Builds the item menu only when the input has an Application and an action was given; the
        /// action is only checked for null and is not passed to the handler.
        /// </summary>
        public void CreateContextMenueDataItem(ControlMenu parControlMenu, AppInput parAppInput, AppAction parAppAction)
        {
            if (parAppInput != null)
            {
                if (parAppInput.Application != null)
                {
                    if (parAppAction != null)
                    {
                        if (parControlMenu != null)
                        {
                            string st = "";
                            parControlMenu.Clear();
                            st = Resource.GetString("IDS_Remove");
                            parControlMenu.AddMenuEntry("Button_ItemDelete", st, st, this.Handler_DeleteItem, parAppInput);
                            parControlMenu.CreateContextMenu();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Detaches the input from every sub-action that uses it under the mapping's actions. The
        /// lists are walked backwards because deleting and destroying change them.
        /// </summary>
        void Handler_DeleteItem(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            AppInput appInput = parData as AppInput;
            if (appInput != null)
            {
                AppApplication application = appInput.Application;
                AppActionMappingAction actionMapping = this.PropActionMappingAction;
                if (application != null && actionMapping != null)
                {
                    application.CheckChangeCombinationSuspend();
                    for (int connActionMainInputsIndex = actionMapping.Count - 1; connActionMainInputsIndex >= 0; connActionMainInputsIndex--)
                    {
                        AppAction targetAction = actionMapping.GetElement(connActionMainInputsIndex) as AppAction;
                        if (targetAction != null)
                        {
                            // target can have inputs or sub-actions
                            for (int targetConnectedIndex = targetAction.UserCount - 1; targetConnectedIndex >= 0; targetConnectedIndex--)
                            {
                                AppAction targetActionConnectedInput = targetAction.UserGetElement(targetConnectedIndex) as AppAction;
                                if (targetActionConnectedInput != null)
                                {
                                    if (appInput.Contains(targetActionConnectedInput) == true)
                                    {
                                        int idx = targetActionConnectedInput.InputCount;
                                        appInput.Delete(targetActionConnectedInput);

                                        // A sub-action left with no inputs is destroyed. Otherwise
                                        // it gets an Update message, which the listener turns into
                                        // a rebuild of this box.
                                        if (targetActionConnectedInput.InputCount == 0)
                                        {
                                            targetActionConnectedInput.Destroy();
                                        }
                                        else
                                        {
                                            ChangeMessage message = new ChangeMessage(targetActionConnectedInput, TypeMessage.Update);
                                            targetActionConnectedInput.SendMessage(message);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    application.CheckChangeCombination();
                }
            }
        }

        /// <summary>
        /// Menu handler that unpacks a PackageInputAndAction and asks the input's application to
        /// make the input remote for that action in the current region, or a null region when no
        /// region control is set. An Update message follows so listeners redraw the input.
        /// </summary>
        void Handler_MakeRemoteInput(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            ViewBoxRegion viewBoxRegion = null;
            if (this.viewBoxRegionControl != null)
            {
                viewBoxRegion = this.viewBoxRegionControl.ViewBoxRegion;
            }
            PackageInputAndAction packageInputAndAction = parData as PackageInputAndAction;
            if (packageInputAndAction != null)
            {
                if (packageInputAndAction.appInput != null)
                {
                    if (packageInputAndAction.appAction != null)
                    {
                        packageInputAndAction.appInput.Application.LanMakeRemoteInput(packageInputAndAction.appInput, packageInputAndAction.appAction, viewBoxRegion);
                        packageInputAndAction.appInput.SendMessage(new ChangeMessage(packageInputAndAction.appInput, TypeMessage.Update));
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the current state into the mapping's expanderMinimized flag, which the
        /// constructor reads to restore the state.
        /// </summary>
        public override void StateCurrentMinimizedExpandedChanged()
        {
            AppActionMappingAction actionMapping = this.PropActionMappingAction;
            if (actionMapping != null)
            {
                if (this.StateCurrent == States.Minimized)
                {
                    actionMapping.expanderMinimized = true;
                }
                else
                {
                    actionMapping.expanderMinimized = false;
                }
            }
        }



        /// <summary>
        /// Carries an input together with its action as one menu data object, as
        /// Handler_MakeRemoteInput expects.
        /// </summary>
        private class PackageInputAndAction
        {
            public AppInput appInput;
            public AppAction appAction;
            public PackageInputAndAction(AppInput parAppInput, AppAction parAppAction)
            {
                this.appAction = parAppAction;
                this.appInput = parAppInput;
            }
        }
    }
}
