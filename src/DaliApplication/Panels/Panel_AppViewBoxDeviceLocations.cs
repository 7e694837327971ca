/*
 * Dockable tool window that shows one zone of the current application in two box editors: region 0
 * places boxes at free screen coordinates, and region 1 stacks them in a single grid column.
 * Broadcast messages from other panels set the application, zone, selected element and action
 * case. This panel sends its own broadcasts when the user selects a box or changes the case.
 * Dragged elements are checked by CheckCanAddElement and then wrapped in new ViewBoxes by
 * AddElement, which first creates a zone if none is shown. Dragging between boxes connects inputs
 * to outputs through the application. Change-message listeners keep the toolbar title and the case
 * strip current, and they are muted while a suspend is active.
 */
namespace DaliApplication.Panels
{
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    using Common;
    using Common.Controls;
    using DaliCommunication;
    using ViewBoxes;
    using ViewBoxes.Controls;
    using DaliApplication.Controls;
    using static Common.Controls.BoxControlPanel;

    /// <summary>
    /// Both editors show the same ViewBoxRegion. The editor a box lands in depends on the XML name
    /// of its element, so the type lists in CheckCanAddElement, AddElement and
    /// MakeNewViewBoxControl belong together when an element type is added or moved.
    /// </summary>
    public class Panel_AppViewBoxDeviceLocations : ToolWindow
    {
        #region Attribute

        /// <summary>
        /// Zone currently shown in both editors; null means nothing is shown and the editors use
        /// the passive colours. The field is assigned only in SetActualViewBoxRegion, which also
        /// rewires the zone listener.
        /// </summary>
        ViewBoxRegion viewBoxRegion = null;

        /// <summary>
        /// Element last selected here or by a broadcast. It is reapplied to both editors when the
        /// action case changes and cleared whenever the zone is replaced.
        /// </summary>
        Common.Element selectElement = null;

        /// <summary>
        /// Application the zone belongs to. It is set from selection broadcasts, from the zone's
        /// container in SetActualViewBoxRegion, and from a gear's application in
        /// DlgBoxGuiConnectionFinalRequest. It decides whether a dragged element counts as internal
        /// or external.
        /// </summary>
        AppApplication application = null;

        /// <summary>
        /// Result of the last CheckCanAddElement on a drag carrier: false when the carrier's own
        /// element was accepted, true when only one of its sub-elements was. AddElement reads it
        /// for a carrier, so a drop depends on that check having run during drag-over.
        /// </summary>
        bool flagDropAddFromList = false;

        /// <summary>
        /// Listens for changes on the shown zone. It is created on the first non-null zone and
        /// retargeted with SingleConnect on every later zone change.
        /// </summary>
        public MessageListenerHelper messageListenerHelper = null;

        /// <summary>
        /// Listens on the application itself with a positive filter, so only names in
        /// messageFilterList_App reach DoChangeMessageEventHandler_App.
        /// </summary>
        private MessageListenerHelper messageListenerHelper_App = null;

        /// <summary>
        /// Filter names for the application listener; it holds only visibleDivider.
        /// </summary>
        private StringContainer messageFilterList_App = null;

        /// <summary>
        /// True between the suspendStart and suspendStop broadcasts; while it is set, both change
        /// handlers drop every message.
        /// </summary>
        public bool suspend = false;

        /// <summary>
        /// Index taken from suspendStop. Change messages with a smaller index are ignored by both
        /// handlers, and the value is also copied into both editors.
        /// </summary>
        public int suspendIndex = 0;

        #endregion

        #region Dialog

        /// <summary>
        /// Wires both editors after the designer code. Region 0 takes screen positions on a 1000 by
        /// 1000 default canvas; region 1 uses grid positions with randX 10 and top and bottom
        /// borders of 3. Only region 0 gets connect callbacks. Several settings here replace values
        /// set in InitializeComponent, such as the panel size and region 1's background picture, so
        /// they must stay after that call.
        /// </summary>
        public Panel_AppViewBoxDeviceLocations()
        {
            InitializeComponent();
            // Double buffering, with all painting done in the paint message, reduces flicker when
            // many boxes redraw.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);

            // Subscribes to the global broadcast center; every selection and suspend message
            // arrives through DlgReceiveBroadcastMessage.
            BroadcastMessageCenter.ReceiveEventHandler += DlgReceiveBroadcastMessage;

            viewBoxRegionControl_0.posType = BoxControlPanel.PositionType.ScreenPos;
            viewBoxRegionControl_1.randX = 10;
            viewBoxRegionControl_1.posBoxBorderTop = 3;
            viewBoxRegionControl_1.posBoxBorderBottom = 3;
            viewBoxRegionControl_1.posType = BoxControlPanel.PositionType.Grid;
            viewBoxRegionControl_0.delegatePositionRequest = DlgBoxPositionRequest;
            viewBoxRegionControl_1.delegatePositionRequest = DlgBoxPositionRequestGrid;

            viewBoxRegionControl_0.DefaultPanelSize = new Point(1000, 1000);
            viewBoxRegionControl_0.FlagOptimizationSelection = true;
            viewBoxRegionControl_1.FlagOptimizationSelection = true;

            viewBoxRegionControl_0.delegateConnectRequest = DlgBoxConnectRequest;
            viewBoxRegionControl_0.delegateBoxGuiConnectionFinalRequest = DlgBoxGuiConnectionFinalRequest;

            viewBoxRegionControl_0.delegateDragStartRequest = DlgDragStartRequest;
            viewBoxRegionControl_0.delegateDragAndDropRequest = DlgDragAndDropRequest_0;
            viewBoxRegionControl_0.delegateDragAndDroppedDestination = DlgDragAndDroppedDestination_0;

            viewBoxRegionControl_1.delegateDragStartRequest = DlgDragStartRequest;
            viewBoxRegionControl_1.delegateDragAndDropRequest = DlgDragAndDropRequest_1;
            viewBoxRegionControl_1.delegateDragAndDroppedDestination = DlgDragAndDroppedDestination_1;

            viewBoxRegionControl_0.delegateBoxSelected = DlgBoxSelected_0;
            viewBoxRegionControl_1.delegateBoxSelected = DlgBoxSelected_1;

            viewBoxRegionControl_0.delegateBoxContextMenue = DlgBoxContextMenue_0;
            viewBoxRegionControl_1.delegateBoxContextMenue = DlgBoxContextMenue_1;

            viewBoxRegionControl_0.AutoShowBackgroundPicture = true;
            viewBoxRegionControl_1.AutoShowBackgroundPicture = false;
        }

        /// <summary>
        /// Replaces the designer's fixed captions with localized resource strings once the window
        /// loads.
        /// </summary>
        private void Panel_AppViewBoxDeviceLocations_Load(object sender, EventArgs e)
        {
            TabText = Resource.GetString("IDS_LP_Region");

            this.Text = Resource.GetString("IDS_LP_Region");

            label_Intern.Text = Resource.GetString("IDS_L_InternDaliPro");
            label_Extern.Text = Resource.GetString("IDS_L_ExternApplication");
        }
        /// <summary>
        /// Ignores payloads that are not BroadcastMessages and messages this panel sent itself, so
        /// its own selection broadcasts do not loop back. All others go to InvokeHelper with
        /// DlgBroadcastMessageInvoke as the target.
        /// </summary>
        public void DlgReceiveBroadcastMessage(object sender, System.EventArgs e)
        {
            BroadcastMessage message = sender as BroadcastMessage;

            if (message != null)
            {
                if (message.Sender != this)
                {
                    message.InvokeHelper(this, DlgBroadcastMessageInvoke, e);
                }
            }
        }
        /// <summary>
        /// Dispatches by message type. Application messages reset the zone and attach the
        /// application listener. Zone messages replace the zone. Element messages only move the
        /// highlight in both editors, and container or option selections clear it. suspendStart and
        /// suspendStop mute and unmute the panel and its editors, and stopping also clears the
        /// zone.
        /// </summary>
        public void DlgBroadcastMessageInvoke(BroadcastMessage message, System.EventArgs e)
        {
            Common.Element element = null;
            AppApplication applicationMessage = null;

            switch (message.Type)
            {
                case "selectAppApplication":
                case "actualAppApplication":

                    applicationMessage = message.Data1 as AppApplication;

                    // Only a change of application resets the zone; selecting the same application
                    // again keeps the current zone and listener.
                    if (this.application != applicationMessage)
                    {
                        this.application = applicationMessage;
                        SetActualViewBoxRegion(null);

                        // The application listener is built once and afterwards only retargeted
                        // with SingleConnect.
                        if (this.messageListenerHelper_App == null)
                        {
                            this.messageFilterList_App = new StringContainer();
                            this.messageFilterList_App.Add("visibleDivider");

                            this.messageListenerHelper_App =
                                new MessageListenerHelper
                                (
                                 this,
                                 DoChangeMessageEventHandler_App,
                                 TypeMessageFilter.ChangeMessageFilterPositiv,
                                 this.messageFilterList_App,
                                 "PanelMapping"

                                );
                        }

                        this.messageListenerHelper_App.SingleConnect(this.application);
                        // Divider visibility depends on the new application's option, so it is
                        // recalculated here.
                        UpdateDivider();
                    }
                    break;

                case "selectViewBoxRegion":
                    // Data2 carries the zone. A null or non-zone payload clears the display and
                    // hides the divider.
                    ViewBoxRegion viewBoxRegionMessage = message.Data2 as ViewBoxRegion;
                    SetActualViewBoxRegion(viewBoxRegionMessage);
                    this.appCaseSelectorControl.SetViewBoxRegion(this.viewBoxRegion);
                    UpdateDivider();
                    break;

                case "selectAppDeviceTitel":
                case "selectAppInput":
                case "selectAppOutput":
                    element = (message.Data2 as Common.Element);
                    // Both editors highlight what is connected to the element; nothing is
                    // broadcast back.
                    this.viewBoxRegionControl_0.SelectConnectedToElement(element, false);
                    this.viewBoxRegionControl_1.SelectConnectedToElement(element, false);
                    this.selectElement = element;
                    break;

                // A case payload switches to the zone found above that case by XML name and
                // selects the case. Both editors are then tagged with the selector's resulting
                // SelectCase. A payload that is not a case is treated as a plain element
                // selection.
                case "selectAppAction":
                    AppAction_Case selectActionCase = message.Data2 as AppAction_Case;
                    if (selectActionCase != null)
                    {
                        ViewBoxRegion viewBoxRegion = selectActionCase.UserGetElementByXmlName("ViewBoxRegion") as ViewBoxRegion;
                        if (viewBoxRegion != null)
                        {
                            this.application = message.Data1 as AppApplication;
                            SetActualViewBoxRegion(viewBoxRegion);
                            this.appCaseSelectorControl.SetViewBoxRegion(viewBoxRegion);
                            this.appCaseSelectorControl.SetSelectCase(selectActionCase);
                            AppAction_Case _AppAction_Case = this.appCaseSelectorControl.SelectCase;
                            this.viewBoxRegionControl_0.Tag = _AppAction_Case;
                            this.viewBoxRegionControl_1.Tag = _AppAction_Case;
                        }
                    }
                    else
                    {
                        element = (message.Data2 as Common.Element);
                        this.viewBoxRegionControl_0.SelectConnectedToElement(element, false);
                        this.viewBoxRegionControl_1.SelectConnectedToElement(element, false);
                        this.selectElement = element;
                    }
                    break;

                case "selectAppApplication_Option":
                case "selectAppInputContainer":
                case "selectAppOutputContainer":
                    // Selecting options or a container clears the highlight and the remembered
                    // element.
                    this.viewBoxRegionControl_0.SelectConnectedToElement(null, false);
                    this.viewBoxRegionControl_1.SelectConnectedToElement(null, false);
                    this.selectElement = null;
                    break;

                case "suspendStart":
                    suspend = true;
                    viewBoxRegionControl_0.suspend = true;
                    viewBoxRegionControl_1.suspend = true;
                    break;
                case "suspendStop":
                    // The index from the message is kept so that change messages with a smaller
                    // index are ignored after the restart.
                    suspendIndex = message.Data1_Int;
                    viewBoxRegionControl_0.suspendIndex = suspendIndex;
                    viewBoxRegionControl_1.suspendIndex = suspendIndex;
                    suspend = false;
                    viewBoxRegionControl_0.suspend = false;
                    viewBoxRegionControl_1.suspend = false;
                    // After a suspend, the zone is cleared and the divider is hidden until a new
                    // zone is selected.
                    SetActualViewBoxRegion(null);
                    UpdateDivider();
                    break;
            }
        }
        /// <summary>
        /// Single entry point for changing the zone: it updates both editors, resets the toolbar
        /// title and rewires the zone listener. A non-null zone also sets application from the
        /// zone's container, found by XML name, so the internal/external test in CheckCanAddElement
        /// matches the zone. A null zone disconnects the listener and switches both editors to the
        /// passive colours. The selection is cleared in every case.
        /// </summary>
        public void SetActualViewBoxRegion(ViewBoxRegion setViewBoxRegion)
        {
            this.viewBoxRegion = setViewBoxRegion;
            viewBoxRegionControl_0.SetViewBoxRegion(this.viewBoxRegion);
            viewBoxRegionControl_1.SetViewBoxRegion(this.viewBoxRegion);
            UpdateToolbarControl(null);
            if (this.viewBoxRegion != null)
            { 
                ViewBoxRegionContainer viewBoxRegionContainer = this.viewBoxRegion.UserGetElementByXmlName("ViewBoxRegionContainer") as ViewBoxRegionContainer;
                if(viewBoxRegionContainer != null)
                {
                    this.application = viewBoxRegionContainer.UserGetElementByXmlName("AppApplication") as AppApplication;

                }
                if (this.messageListenerHelper == null)
                {
                    this.messageListenerHelper =
                    new MessageListenerHelper
                    (
                     this,
                     DoChangeMessageEventHandler
                    );
                }
                this.messageListenerHelper.SingleConnect(this.viewBoxRegion);

                // Active colours mark that a zone is shown; the passive pair below marks an empty
                // display.
                viewBoxRegionControl_0.ViewColor = conDefaultColor_0;
                viewBoxRegionControl_1.ViewColor = conDefaultColor_1;
            }
            else
            {
                if (this.messageListenerHelper != null)
                {
                    this.messageListenerHelper.Disconnect();
                }

                viewBoxRegionControl_0.ViewColor = conPassivColor_0;
                viewBoxRegionControl_1.ViewColor = conPassivColor_1;
            }
            this.selectElement = null;
        }
        /// <summary>
        /// Refreshes the toolbar title when the shown zone's titel value changes; all other change
        /// messages are ignored.
        /// </summary>
        public void DoChangeMessageEventHandler(ChangeMessage message)
        {
            if (suspend)
            {
                return;
            }

            if (message.index < suspendIndex)
            {
                return;
            }

            if (message.type == TypeMessage.ChangeValue && message.name == "titel")
            {
                if (this.viewBoxRegion != null)
                {
                    UpdateToolbarControl(null);
                }
            }
        }
        /// <summary>
        /// Reacts only to visibleDivider changes on the application; the name test repeats what the
        /// positive filter already allows.
        /// </summary>
        public void DoChangeMessageEventHandler_App(ChangeMessage message)
        {
            if (suspend)
            {
                return;
            }
            if (message.index < suspendIndex)
            {
                return;
            }
            if (message.type == TypeMessage.ChangeValue && message.name == "visibleDivider")
            {
                UpdateDivider();
            }
        }

        private delegate void TypeDlgUpdateDivider();
        /// <summary>
        /// If called off the UI thread, InvokeRequired routes the update through Control.Invoke, so
        /// panel_Divider is touched only on the thread that owns it.
        /// </summary>
        private void UpdateDivider()
        {
            if (this.panel_Divider.InvokeRequired == true)
            {
                TypeDlgUpdateDivider dlg = new TypeDlgUpdateDivider(DlgUpdateDivider);
                this.Invoke(dlg, null);
            }
            else
            {
                DlgUpdateDivider();
            }
        }
        /// <summary>
        /// The case strip is visible only when a zone is shown, an application is known and that
        /// application's visibleDivider option is true; any missing piece hides it.
        /// </summary>
        private void DlgUpdateDivider()
        {
            bool visible = false;
            if (this.viewBoxRegion != null)
            {
                if (this.application != null)
                {
                    if (this.application.applicationOptions.visibleDivider.Wert == true)
                    {
                        visible = true;
                    }
                }
            }
            this.panel_Divider.Visible = visible;
        }
        /// <summary>
        /// Does nothing while no zone is shown. Otherwise both editors are tagged with the new
        /// case, the remembered element is selected again so the highlights follow the case, and
        /// selectAppAction is broadcast with the application and the case.
        /// </summary>
        private void appCaseSelectorControl_OnCaseSelectionChange(AppAction_Case selectCase)
        {
            if (this.viewBoxRegion != null)
            {
                this.viewBoxRegionControl_0.Tag = selectCase;
                this.viewBoxRegionControl_1.Tag = selectCase;
                viewBoxRegionControl_0.SelectConnectedToElement(selectElement, false);
                viewBoxRegionControl_1.SelectConnectedToElement(selectElement, false);
                Common.BroadcastMessageCenter.Send(this, "selectAppAction", this.application, selectCase);
            }
        }
        #endregion

        #region Control

        /// <summary>
        /// Move callback for region 0: the dropped screen position is written directly into the
        /// ViewBox's x and y as uint, and the move is always accepted. A box without a ViewBox is
        /// accepted unchanged.
        /// </summary>
        private bool DlgBoxPositionRequest(BoxControl parBox,
                                           BoxControlDataBase parBoxDataStart,
                                           int parPosX,
                                           int parPosY)
        {
            ViewBox viewBoxControl = ViewBoxControl.GetViewBox(parBox);
            if (viewBoxControl != null)
            {
                viewBoxControl.x.ValidWert = (uint)parPosX;
                viewBoxControl.y.ValidWert = (uint)parPosY;
            }
            return true;
        }
        /// <summary>
        /// Move callback for region 1: the box is moved to column 0 and the dropped row through
        /// MovePositionExclusiv, and then RemoveEmptyRows(1) runs on the zone. Without a zone
        /// nothing moves, but the move is still reported as accepted.
        /// </summary>
        private bool DlgBoxPositionRequestGrid(BoxControl parBox,
                                               BoxControlDataBase parBoxDataStart,
                                               int parPosX,
                                               int parPosY)
        {
            bool result = true;
            bool flagUpdateFuntionBlocks = true;

            ViewBox viewBoxControl = ViewBoxControl.GetViewBox(parBox);
            if (viewBoxControl != null)
            {
                if (flagUpdateFuntionBlocks == true)
                {
                    if (this.viewBoxRegion != null)
                    {
                        viewBoxRegion.MovePositionExclusiv(viewBoxControl, 0, (uint)parPosY);
                        viewBoxRegion.RemoveEmptyRows(1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Decides while a connection is being dragged. An input and an output, in either order,
        /// give Accepted only when the application allows the pair for the selected case and they
        /// are not yet connected; otherwise the result is Refused. Two outputs give Accepted with
        /// no further check. Anything else, or no application, gives None. Example: dragging from
        /// an input onto a gear already connected to it gives Refused.
        /// </summary>
        public ConnectionResult DlgBoxConnectRequest(BoxControl parBoxStart,
                                                           object parTagBoxStart,
                                                           BoxControl parBoxConnectTo,
                                                           object parTagBoxConnectTo)
        {
            ConnectionResult result = ConnectionResult.None;
            if (this.application != null)
            {
                ViewBox viewBoxControlStart = ViewBoxControl.GetViewBox(parBoxStart);
                ViewBox viewBoxControlConnectTo = ViewBoxControl.GetViewBox(parBoxConnectTo);

                AppInput input = null;
                AppOutput output_A = null;
                AppOutput output_B = null;

                SearchInputOutputOutput(viewBoxControlStart, viewBoxControlConnectTo, out input, out output_A, out output_B);
                if (input != null && output_A != null)
                {
                    bool canBeConnected = this.application.DesignCanBeConnected(input, output_A, this.appCaseSelectorControl.SelectCase);
                    if (canBeConnected == true)
                    {
                        // An existing link between the pair is refused rather than linked a second
                        // time.
                        bool isConnected = AppApplication.DesignIsConnectedToElement(input, output_A, false, null);
                        if (isConnected == false)
                        {
                            result = ConnectionResult.Accepted;
                        }
                        else
                        {
                            result = ConnectionResult.Refused;
                        }
                    }
                    else
                    {
                        result = ConnectionResult.Refused;
                    }
                }

                else if (output_A != null && output_B != null)
                {
                    result = ConnectionResult.Accepted;
                }
            }
            return result;
        }
        /// <summary>
        /// Makes an input-to-output connection at the cursor position. A gear in no group is first
        /// wrapped in a new AppOutput_BLGroup, and the input is connected to that group. A gear
        /// already in a group stops here with no connection. Any other output is connected
        /// directly. Every path returns false.
        /// </summary>
        public bool DlgBoxGuiConnectionFinalRequest(BoxControl parBoxStart,
                                                    object parTagBoxStart,
                                                    BoxControl parBoxConnectTo,
                                                    object parTagBoxConnectTo)
        {
            if (application != null)
            {
                ViewBox viewBoxControlStart = ViewBoxControl.GetViewBox(parBoxStart);
                ViewBox viewBoxControlConnectTo = ViewBoxControl.GetViewBox(parBoxConnectTo);

                AppInput input = null;
                AppOutput output_A = null;
                AppOutput output_B = null;

                SearchInputOutputOutput(viewBoxControlStart, viewBoxControlConnectTo, out input, out output_A, out output_B);

                if (input != null && output_A != null)
                {
                    Point point = new Point();
                    GraphUtil.GetCursorPos(ref point);

                    AppOutput outputDest = null;
                    AppOutput_BLGear gear = output_A as AppOutput_BLGear;
                    if (gear != null)
                    {
                        // An empty GetInGroupList means the gear belongs to no group yet.
                        if (gear.GetInGroupList().Count == 0)
                        {
                            // application is switched to the gear's own application before the
                            // group is created, so the group is made there and the connection
                            // below uses it.
                            this.application = gear.Application;
                            if (this.application != null)
                            {
                                AppOutput_BLGroup group = this.application.MakeNewOutput("AppOutput_BLGroup", null, null) as AppOutput_BLGroup;
                                if (group != null)
                                {
                                    group.Add(gear);
                                    outputDest = group;
                                }
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        outputDest = output_A;
                    }

                    this.application.DesignConnectInputToOutput(input, outputDest, null, point);
                }
            }
            return false;
        }

        /// <summary>
        /// Finds at most one element in each box. In the start box it takes the first input or
        /// output. In the target box it takes an input only if none was found yet; otherwise it
        /// takes an output into output A, or into output B when A is already filled. Example: an
        /// output start and an output target fill A and B; an input start and an input target skip
        /// the target's input and keep scanning that box for an output. An exception leaves the out
        /// values as filled so far.
        /// </summary>
        private void SearchInputOutputOutput(ViewBox parViewBoxStart,
                                             ViewBox parViewBoxConnectTo,
                                             out AppInput parInput,
                                             out AppOutput parOutput_A,
                                             out AppOutput parOutput_B)
        {
            parInput = null;
            parOutput_A = null;
            parOutput_B = null;
            try
            {
                if (parViewBoxStart != null)
                {
                    for (int i = 0; i < parViewBoxStart.Count; i++)
                    {
                        Common.Element elementIndex = parViewBoxStart.GetElement(i);
                        if (elementIndex != null)
                        {
                            if (elementIndex is AppInput)
                            {
                                parInput = elementIndex as AppInput;
                                break;
                            }
                            else if (elementIndex is AppOutput)
                            {
                                parOutput_A = elementIndex as AppOutput;
                                break;
                            }
                        }
                    }
                }
                if (parViewBoxConnectTo != null)
                {
                    for (int i = 0; i < parViewBoxConnectTo.Count; i++)
                    {
                        Common.Element elementIndex = parViewBoxConnectTo.GetElement(i);
                        if (elementIndex != null)
                        {
                            if (parInput == null && elementIndex is AppInput)
                            {
                                parInput = elementIndex as AppInput;
                                break;
                            }
                            else if (elementIndex is AppOutput)
                            {
                                if (parOutput_A == null)
                                {
                                    parOutput_A = elementIndex as AppOutput;
                                    break;
                                }
                                else
                                {
                                    parOutput_B = elementIndex as AppOutput;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the box under the cursor build the drag payload; with no box, no drag data is
        /// produced.
        /// </summary>
        public object DlgDragStartRequest(BoxControl sender, BoxControlDataBase parBoxData, ref DragDropEffects dragDropEffects)
        {
            if (sender != null)
            {
                return sender.DragStartRequest(parBoxData);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Effect returned by the last drag-over on a box. It is shared by both regions and checked
        /// on drop, so a drop onto a box is passed on only if that box accepted the drag.
        /// </summary>
        DragDropEffects lastBoxControlDragDropEffects = DragDropEffects.None;
        /// <summary>
        /// Drag-over for region 0. Over a box, the box decides using the selected case. Over empty
        /// space, a DragElemenCarrier with an element or sub-elements gives Copy when
        /// CheckCanAddElement admits it for region 0, and that check also sets flagDropAddFromList
        /// for the drop.
        /// </summary>
        public DragDropEffects DlgDragAndDropRequest_0(BoxControl sender, BoxControlDataBase parBoxData, DragEventArgs e, ref BoxControl.BoxSelectionType parSelectionType)
        {
            lastBoxControlDragDropEffects = DragDropEffects.None;
            if (sender != null)
            {
                lastBoxControlDragDropEffects = sender.DragAndDropRequest(parBoxData, e, this.appCaseSelectorControl.SelectCase);
                if (lastBoxControlDragDropEffects != DragDropEffects.None)
                {
                    return lastBoxControlDragDropEffects;
                }
                else
                {
                    return DragDropEffects.None;
                }
            }
            else
            {
                // GetData with the carrier type returns null for other payloads, and that ends in
                // None.
                DragElemenCarrier dragElemenCarrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
                if (dragElemenCarrier != null)
                {
                    if ((dragElemenCarrier.element != null) || (dragElemenCarrier.ExistSubElements == true))
                    {
                        if (CheckCanAddElement(dragElemenCarrier, 0) == true)
                        {
                            return DragDropEffects.Copy;
                        }
                    }
                }
            }
            return DragDropEffects.None;
        }
        /// <summary>
        /// Drop for region 0: a box receives the drop only if its drag-over accepted. On empty
        /// space, the event's screen point is converted to view coordinates and the carrier is
        /// added there.
        /// </summary>
        public void DlgDragAndDroppedDestination_0(BoxControl sender, BoxControlDataBase parBoxData, DragEventArgs e)
        {
            if (sender != null)
            {
                if (lastBoxControlDragDropEffects != DragDropEffects.None)
                {
                    sender.DragAndDropped(parBoxData, e, null);
                }
            }
            else
            {
                DragElemenCarrier dragElemenCarrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
                if (dragElemenCarrier != null)
                {
                    if ((dragElemenCarrier.element != null) || (dragElemenCarrier.ExistSubElements == true))
                    {
                        Point point = this.viewBoxRegionControl_0.PositionScreen2View(e.X, e.Y);
                        this.AddElement(dragElemenCarrier, (uint)point.X, (uint)point.Y, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Drag-over for region 1; it matches region 0 except that the admission check uses region
        /// index 1.
        /// </summary>
        public DragDropEffects DlgDragAndDropRequest_1(BoxControl sender, BoxControlDataBase parBoxData, DragEventArgs e, ref BoxControl.BoxSelectionType parSelectionType)
        {
            lastBoxControlDragDropEffects = DragDropEffects.None;
            if (sender != null)
            {
                lastBoxControlDragDropEffects = sender.DragAndDropRequest(parBoxData, e, this.appCaseSelectorControl.SelectCase);
                if (lastBoxControlDragDropEffects != DragDropEffects.None)
                {
                    return lastBoxControlDragDropEffects;
                }
                else
                {
                    return DragDropEffects.None;
                }
            }
            else
            {
                DragElemenCarrier dragElemenCarrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
                if (dragElemenCarrier != null)
                {
                    if ((dragElemenCarrier.element != null) || (dragElemenCarrier.ExistSubElements == true))
                    {
                        if (CheckCanAddElement(dragElemenCarrier, 1) == true)
                        {
                            return DragDropEffects.Copy;
                        }
                    }
                }
            }
            return DragDropEffects.None;
        }
        /// <summary>
        /// Drop for region 1 ignores the drop point: the carrier goes to column 0 at the row below
        /// every region 1 box, taken from GetAppendYPositions. Only carriers with their own element
        /// are added on this path.
        /// </summary>
        public void DlgDragAndDroppedDestination_1(BoxControl sender, BoxControlDataBase parBoxData, DragEventArgs e)
        {
            if (sender != null)
            {
                if (lastBoxControlDragDropEffects != DragDropEffects.None)
                {
                    sender.DragAndDropped(parBoxData, e, null);
                }
            }
            else
            {
                DragElemenCarrier dragElemenCarrier = (DragElemenCarrier)e.Data.GetData(typeof(DragElemenCarrier));
                if (dragElemenCarrier != null)
                {
                    if (dragElemenCarrier.element != null)
                    {
                        uint y = GetAppendYPositions(this.viewBoxRegion);
                        this.AddElement(dragElemenCarrier, 0, y, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Both editors forward selections to BoxSelected with their own region index.
        /// </summary>
        public void DlgBoxSelected_0(BoxControl parBox,
                                     BoxControlSelectionInfo parSelectionInfo)
        {
            BoxSelected(parBox, parSelectionInfo, 0);
        }
        public void DlgBoxSelected_1(BoxControl parBox,
                                     BoxControlSelectionInfo parSelectionInfo)
        {
            BoxSelected(parBox, parSelectionInfo, 1);
        }
        /// <summary>
        /// Handles a box selection in either editor. All ViewBoxLine elements of the zone are
        /// destroyed first. The selected box's menu becomes the toolbar. An input, action, output
        /// or device title is broadcast with the matching select message and highlighted in both
        /// editors. Other element types change nothing more, and an empty selection clears both
        /// highlights.
        /// </summary>
        public void BoxSelected(BoxControl parBox,
                                BoxControlSelectionInfo parSelectionInfo, int parIndex)
        {
            Common.Element element = null;

            bool flagActionSelectType = false;

            if (this.viewBoxRegion != null)
            {
                // Walking from last to first keeps the indices still to be visited unchanged if
                // Destroy takes the line out of the zone.
                for (int i = this.viewBoxRegion.Count - 1; i >= 0; i--)
                {
                    ViewBoxLine viewBoxLine = viewBoxRegion.GetElement(i) as ViewBoxLine;
                    if (viewBoxLine != null)
                    {
                        viewBoxLine.Destroy();
                    }
                }
            }

            if (parSelectionInfo.boxData != null)
            {
                element = parSelectionInfo.boxData.UserData as Common.Element;
                parBox.UpdateBoxContextMenue(parBox, parSelectionInfo.boxData);
                UpdateToolbarControl(parSelectionInfo.boxData.ControlMenu);
            }
            else
            {
                UpdateToolbarControl(null);
            }

            if (element != null)
            {
                if (element is AppInput)
                {
                    Common.BroadcastMessageCenter.Send(this, "selectAppInput", this.application, element, null);
                    flagActionSelectType = true;
                }
                else if (element is AppAction)
                {
                    Common.BroadcastMessageCenter.Send(this, "selectAppAction", this.application, element, null);
                    flagActionSelectType = true;
                }
                else if (element is AppOutput)
                {
                    Common.BroadcastMessageCenter.Send(this, "selectAppOutput", this.application, element, null);
                    flagActionSelectType = true;
                }
                else if (element is DeviceTitel)
                {
                    Common.BroadcastMessageCenter.Send(this, "selectAppDeviceTitel", this.application, element, null);
                    flagActionSelectType = true;
                }
                if (flagActionSelectType == true)
                {
                    this.selectElement = element;
                    ViewBox viewBoxMessage = null;
                    // Only a region 0 selection passes its own ViewBox to
                    // SelectConnectedToElement; a region 1 selection passes null.
                    if (parIndex == 0)
                    {
                        viewBoxMessage = ViewBoxControl.GetViewBox(parBox);
                    }
                    this.viewBoxRegionControl_0.SelectConnectedToElement(element, false, viewBoxMessage);
                    this.viewBoxRegionControl_1.SelectConnectedToElement(element, false, viewBoxMessage);
                }
            }
            else
            {
                this.viewBoxRegionControl_0.SelectConnectedToElement(null, false, null);
                this.viewBoxRegionControl_1.SelectConnectedToElement(null, false, null);
            }
        }

        /// <summary>
        /// Builds the box control for a new ViewBox in region 0 and hides its extension connector.
        /// </summary>
        private ViewBoxControl viewBoxRegionControl_OnMakeNewViewBoxControlEventHandler_0(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
        {
            ViewBoxControl result = MakeNewViewBoxControl(viewBox, viewBoxRegionControl);
            if (result != null)
            {
               result.ShowExtensionConnect = false;
            }
            return result;
        }

        /// <summary>
        /// Builds the box control for a new ViewBox in region 1, with the same extension connector
        /// hidden.
        /// </summary>
        private ViewBoxControl viewBoxRegionControl_OnMakeNewViewBoxControlEventHandler_1(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
        {
            ViewBoxControl result = MakeNewViewBoxControl(viewBox, viewBoxRegionControl);
            if (result != null)
            {
                result.ShowExtensionConnect = false;
            }
            return result;
        }

        /// <summary>
        /// Chooses the control class from the XML name of the box's first element. All listed input
        /// kinds share InputViewBoxControl, while gear, mix lights, device titles, relays and the
        /// sender-type outputs each get their own class. Unknown names and a null first element
        /// return null.
        /// </summary>
        private ViewBoxControl MakeNewViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
        {
            Common.Element element = viewBox.GetElement(0);
            if (element != null)
            {
                switch (element.XmlName)
                {
                    case "AppInput_CouplerButton":
                    case "AppInput_CouplerSwitch":
                    case "AppInput_CouplerPir":
                    case "AppInput_CouplerLightSensor":
                    case "AppInput_CouplerEncoder":
                    case "AppInput_CouplerSlider":
                    case "AppInput_CouplerPirPlugPlay":

                    case "AppInput_UdpButton":
                    case "AppInput_UdpSwitch":
                    case "AppInput_UdpPir":
                    case "AppInput_UdpEncoder":
                    case "AppInput_UdpSliderLevel":
                    case "AppInput_UdpSliderMired":
                    case "AppInput_UdpSliderRgb":
                    case "AppInput_UdpLeadingLevel":
                    case "AppInput_RegulationParameter":
                    case "AppInput_TimeSlider":
                    case "AppInput_UdpButtonLevel":
                    case "AppInput_UdpButtonLevelRgb":
                    case "AppInput_UdpButtonLevelRgbw":
                    case "AppInput_UdpButtonLevelMired":
                    case "AppInput_UdpChangeScene":

                    case "AppInput_ClockEvent":
                    case "AppInput_ClockRange":
                    case "AppInput_Clock2DateRange":
                    case "AppInput_DateRange":
                    case "AppInput_LampFailure":
                    case "AppInput_DaliLineFailure":

                    case "AppInput_KnxInput":
                    case "AppInput_KnxInputPercent":
                    case "AppInput_KnxInputScene":
                    case "AppInput_KnxInputMotion":
                    case "AppInput_KnxInputLightlevel":

                    case "AppInput_Effect":
                    case "AppInput_EffectDayLightSimulation":
                    case "AppInput_EffectRgb":
                    case "AppInput_EffectFade":

                    case "XML_AppInput_ActionCaseStart":
                    case "XML_AppInput_SwarmZoneState":
                    case "AppInput_SceneReservation":

                    case "AppInput_EmergencyLight":
                    case "AppInput_AutoConfiguration":
                        return new DaliApplication.Controls.ViewBoxDeviceLocations.InputViewBoxControl(viewBox, viewBoxRegionControl);

                    case "AppOutput_BLGear":
                        return new DaliApplication.Controls.ViewBoxDeviceLocations.ControlGearViewBoxControl(viewBox, viewBoxRegionControl);

                    case "AppOutput_MiredMix":
                    case "AppOutput_RgbMix":
                    case "AppOutput_RgbwMix":
                        return new DaliApplication.Controls.ViewBoxDeviceLocations.MixLightViewBoxControl(viewBox, viewBoxRegionControl);

                    case "DeviceTitel":
                        return new DaliApplication.Controls.ViewBoxDeviceLocations.InputCouplerViewBoxControl(viewBox, viewBoxRegionControl);

                    case "AppOutput_Relay":
                        return new DaliApplication.Controls.ViewBoxDeviceLocations.RelayViewBoxControl(viewBox, viewBoxRegionControl);

                    case "AppOutput_UdpSenderButton":
                    case "AppOutput_UdpSenderSwitch":
                    case "AppOutput_UdpSenderPir":
                    case "AppOutput_UdpSenderLightLevel":
                    case "AppOutput_UdpSenderSensorValue":
                    case "AppOutput_UdpSenderState":
                    case "AppOutput_KnxLight":
                    case "AppOutput_KnxBlind":
                    case "AppOutput_KnxError":

                    case "AppOutput_SequencerControl":

                        return new DaliApplication.Controls.ViewBoxDeviceLocations.UdpSenderViewBoxControl(viewBox, viewBoxRegionControl);
                }
            }
            return null;
        }
        /// <summary>
        /// Keeps both editors in step. The editor that raised the selection already shows it, so
        /// only the other one is updated. The selection is then broadcast through AppApplication
        /// and remembered for later case changes.
        /// </summary>
        private void viewBoxRegionControl_OnSelectElementEventHandler(ViewBoxRegionControl source, Common.Element element)
        {
            if (source != this.viewBoxRegionControl_0)
            {
                this.viewBoxRegionControl_0.SelectConnectedToElement(element, false);
            }
            if (source != this.viewBoxRegionControl_1)
            {
                this.viewBoxRegionControl_1.SelectConnectedToElement(element, false);
            }

            AppApplication.UtilGenerateBroadcastSelectMessage(this, element);
            this.selectElement = element;
        }

        /// <summary>
        /// Admits a drag carrier if its own element passes, or otherwise if any of its sub-elements
        /// passes. The outcome is stored in flagDropAddFromList: false means the single element
        /// will be added, and true means the sub-element list will be. A null carrier, or one where
        /// nothing passes, returns false and leaves the flag unchanged.
        /// </summary>
        private bool CheckCanAddElement(DragElemenCarrier item, byte regionIndexSource)
        {
            if (item != null)
            {
                if (item.element != null)
                {
                    if (CheckCanAddElement(item.element, regionIndexSource) == true)
                    {
                        this.flagDropAddFromList = false;
                        return true;
                    }
                }
                if (item.ExistSubElements == true)
                {
                    foreach (Common.Element element in item.subElements)
                    {
                        if (CheckCanAddElement(element, regionIndexSource) == true)
                        {
                            this.flagDropAddFromList = true;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Decides whether one element may be dropped into region 0 or region 1. It first finds the
        /// element's application from its type family, and elements without one are refused.
        /// Elements of the shown application are checked against a list of types for each region.
        /// Elements of another application are allowed only as coupler button or PIR inputs in
        /// region 1. Finally, an internal element already held by any box of the zone is refused.
        /// </summary>
        private bool CheckCanAddElement(Common.Element element, byte regionIndexSource)
        { 
           
            AppApplication elementApplication = null;

            TypeClassFamily typeClassFamily = AppApplication.UtilGetTypeClassFamily(element);

            // Other type families leave elementApplication null and are refused below.
            switch (typeClassFamily)
            {
                case TypeClassFamily.Input:
                    AppInput appInput = element as AppInput;
                    if (appInput != null)
                    {
                        elementApplication = appInput.Application;
                    }
                    break;
                case TypeClassFamily.Output:
                    AppOutput appOutput = element as AppOutput;
                    if (appOutput != null)
                    {
                        elementApplication = appOutput.Application;
                    }
                    break;
                case TypeClassFamily.Device:
                    DeviceTitel deviceTitel = element as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        elementApplication = deviceTitel.AppApplication;
                    }
                    break;
                case TypeClassFamily.Action:
                    AppAction appAction = element as AppAction;
                    if (appAction != null)
                    {
                        elementApplication = appAction.Application;
                    }
                    break;
            }
            if (elementApplication == null)
            {
                return false;
            }

            //Source is intern
            if (elementApplication == this.application)
            {
                // Rules for internal elements by type. The first group is accepted in either
                // region. Coupler inputs, gear and mix lights are accepted only in region 0. The
                // long group from clock inputs to sequencer control is accepted only in region 1.
                // Unlisted names are refused.
                switch (element.XmlName)
                {
                    //Input
                    case "AppInput_UdpButton":
                    case "AppInput_UdpSwitch":
                    case "AppInput_UdpPir":
                    case "AppInput_UdpEncoder":
                    case "AppInput_UdpSliderLevel":
                    case "AppInput_UdpSliderMired":
                    case "AppInput_UdpSliderRgb":
                    case "AppInput_UdpLeadingLevel":
                    case "AppInput_RegulationParameter":                
                    case "AppInput_TimeSlider":
                    case "AppInput_UdpButtonLevel":
                    case "AppInput_UdpButtonLevelRgb":
                    case "AppInput_UdpButtonLevelRgbw":
                    case "AppInput_UdpButtonLevelMired":
                    case "AppInput_UdpChangeScene":
                        break;

                    case "AppInput_CouplerButton":
                    case "AppInput_CouplerSwitch":
                    case "AppInput_CouplerPir":
                    case "AppInput_CouplerLightSensor":
                    case "AppInput_CouplerEncoder":
                    case "AppInput_CouplerSlider":
                    case "AppInput_CouplerPirPlugPlay":
                    case "AppOutput_BLGear":
                    case "AppOutput_MiredMix":
                    case "AppOutput_RgbMix":
                    case "AppOutput_RgbwMix":
                        if (regionIndexSource != 0)
                        {
                            return false;
                        }
                        break;

                    // Input-coupler device titles are limited to region 0, touch panel titles are
                    // allowed in either region, and every other class is refused.
                    case "DeviceTitel":
                        DeviceTitel deviceTitel = element as DeviceTitel;
                        if (deviceTitel != null)
                        {
                            switch (deviceTitel.deviceTitelClass)
                            {
                                case TypeDeviceTitelClass.InputCoupler:
                                    if (regionIndexSource != 0)
                                    {
                                        return false;
                                    }
                                    break;    
                                case TypeDeviceTitelClass.TouchPannel:
                                    break;

                                default:
                                    return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                        break;

                    case "AppInput_ClockEvent":
                    case "AppInput_ClockRange":
                    case "AppInput_Clock2DateRange":
                    case "AppInput_DateRange":
                    case "AppInput_LampFailure":
                    case "AppInput_DaliLineFailure":

                    case "AppOutput_UdpSenderButton":
                    case "AppOutput_UdpSenderSwitch":
                    case "AppOutput_UdpSenderPir":
                    case "AppOutput_UdpSenderLightLevel":
                    case "AppOutput_UdpSenderSensorValue":
                    case "AppOutput_UdpSenderState":

                    case "AppInput_KnxInput":
                    case "AppInput_KnxInputPercent":
                    case "AppInput_KnxInputScene":
                    case "AppInput_KnxInputMotion":
                    case "AppInput_KnxInputLightlevel":
                    case "AppOutput_KnxLight":
                    case "AppOutput_KnxBlind":
                    case "AppOutput_KnxError":

                    case "AppInput_Effect":
                    case "AppInput_EffectLight":
                    case "AppInput_EffectDayLightSimulation":
                    case "AppInput_EffectRgb":
                    case "AppInput_EffectFade":

                    case "XML_AppInput_ActionCaseStart":
                    case "XML_AppInput_SwarmZoneState":
                    case "AppInput_SceneReservation":

                    case "AppInput_EmergencyLight":
                    case "AppInput_AutoConfiguration":

                    case "AppOutput_SequencerControl":
                        if (regionIndexSource != 1)
                        {
                            return false;
                        }
                        break;


                    // A relay passes only in region 1 and only when its energySaveRelay value is
                    // false, so an energy-saving relay dragged into region 1 is refused. An
                    // element with this name that is not an AppOutput_Relay is let through.
                    case "AppOutput_Relay":
                        AppOutput_Relay appOutput_Relay = element as AppOutput_Relay;
                        if ((appOutput_Relay == null) || ((appOutput_Relay.energySaveRelay.Wert == false) && (regionIndexSource == 1)))
                        {
                            break;
                        }
                        return false;

                    default:
                        return false;
                }
            }

            //source is extern
            else
            {
                // External coupler buttons and PIRs return as soon as the region is 1, so they
                // skip the duplicate test below.
                switch (element.XmlName)
                {
                    case "AppInput_CouplerButton":
                    case "AppInput_CouplerPir":
                        if (regionIndexSource != 1)
                        {
                            return false;
                        }
                        return true;

                    default:
                        return false;
                }
            }


            // An element already held by any box of the zone is refused; with no zone this test is
            // skipped.
            if ((this.viewBoxRegion != null) && (this.viewBoxRegion.AnyViewBoxContainsElement(element) == true))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds either the carrier's single element or, when flagDropAddFromList is set, each
        /// sub-element that passes the check again. Sub-elements share x and get y offsets of 0,
        /// 50, 100 and so on, one step for each element actually added. Example: three accepted
        /// elements starting at y 10 land at 10, 60 and 110.
        /// </summary>
        private void AddElement(DragElemenCarrier item, uint x, uint y, byte regionIndexSource)
        {
            if (item != null)
            {
                if (flagDropAddFromList == false)
                {
                    if (item.element != null)
                    {
                        AddElement(item.element, x, y, regionIndexSource);
                    }
                }
                else
                {
                    byte count = 0;
                    foreach (Common.Element element in item.subElements)
                    {
                        if (CheckCanAddElement(element, regionIndexSource) == true)
                        {
                            AddElement(element, x, y + count, regionIndexSource);
                            count += 50;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Wraps one element in a new ViewBox at x and y and adds it to the zone. Elements without
        /// an application are dropped. If no zone is shown and an application is known, a new
        /// titled zone is created, added to the application's container and shown here, and a
        /// recall is registered so that the new zone is broadcast as selected. An element of
        /// another application is first replaced by a remote input made for this application.
        /// </summary>
        private void AddElement(Common.Element element, uint x, uint y, byte regionIndexSource)
        {
            AppApplication elementApplication = null;

            TypeClassFamily typeClassFamily = AppApplication.UtilGetTypeClassFamily(element);
            switch (typeClassFamily)
            {
                case TypeClassFamily.Input:
                    AppInput appInput = element as AppInput;
                    if (appInput != null)
                    {
                        elementApplication = appInput.Application;
                    }
                    break;
                case TypeClassFamily.Output:
                    AppOutput appOutput = element as AppOutput;
                    if (appOutput != null)
                    {
                        elementApplication = appOutput.Application;
                    }
                    break;
                case TypeClassFamily.Device:
                    DeviceTitel deviceTitel = element as DeviceTitel;
                    if (deviceTitel != null)
                    {
                        elementApplication = deviceTitel.AppApplication;
                    }
                    break;
                case TypeClassFamily.Action:
                    AppAction appAction = element as AppAction;
                    if (appAction != null)
                    {
                        elementApplication = appAction.Application;
                    }
                    break;
            }
            if (elementApplication == null)
                return;

            if (viewBoxRegion == null)
            {
                if (this.application != null)
                {
                    // The new zone gets an automatic title built from the localized zone label
                    // with a blank separator.
                    ViewBoxRegion viewBoxRegion = new ViewBoxRegion();
                    application.viewBoxRegionContainer.AutoTitel
                    (
                    viewBoxRegion,
                    Resource.GetString("IDS_Zone"),
                    Common.Element.TitleSeperator.Blank,
                    1,
                    false
                    );
                    application.viewBoxRegionContainer.Add(viewBoxRegion);
                    SetActualViewBoxRegion(viewBoxRegion);
                    // Registers DlgSelectNewViewBoxRegion with the change center, with the
                    // application and the zone as tags, so selectViewBoxRegion is sent later
                    // through that handler.
                    ChangeMessageCenter.AddRecallHandler
                    (
                    300,
                    DlgSelectNewViewBoxRegion,
                    application,
                    viewBoxRegion,
                    null
                    );
                }
            }

            // There is still no zone, for example because no application is known, so nothing is
            // added.
            if (this.viewBoxRegion == null)
                return;

            if (elementApplication != this.application)
            {
                // The dragged element is passed as an AppInput; if MakeRemoteInput returns null,
                // nothing is added.
                element = elementApplication.MakeRemoteInput(element as AppInput, this.application);
                if (element == null)
                    return;
            }

            ViewBox viewBox = null;
            // The ViewBox constructor argument follows the same split as CheckCanAddElement. It is
            // 0 for types allowed only in region 0, 1 for types allowed only in region 1, and the
            // drop region for types allowed in both. Device titles of any other class and unlisted
            // names leave viewBox null, so nothing is added.
            switch (element.XmlName)
            {
                //Input
                case "AppInput_CouplerButton":
                case "AppInput_CouplerSwitch":
                case "AppInput_CouplerPir":
                case "AppInput_CouplerLightSensor":
                case "AppInput_CouplerEncoder":
                case "AppInput_CouplerSlider":
                case "AppInput_CouplerPirPlugPlay":

                    //Output
                case "AppOutput_BLGear":
                case "AppOutput_MiredMix":
                case "AppOutput_RgbMix":
                case "AppOutput_RgbwMix":
                    {
                        viewBox = new ViewBox(0);
                        break;
                    }
                case "DeviceTitel":
                    
                        DeviceTitel deviceTitel = element as DeviceTitel;
                        if (deviceTitel != null)
                        {
                            switch (deviceTitel.deviceTitelClass)
                            {
                                case TypeDeviceTitelClass.InputCoupler:
                                    viewBox = new ViewBox(0);
                                    break;
                                case TypeDeviceTitelClass.TouchPannel:
                                    viewBox = new ViewBox(regionIndexSource);
                                    break;
                            }
                        }
                        break;

                case "AppOutput_Relay":

                case "AppInput_ClockEvent":
                case "AppInput_ClockRange":
                case "AppInput_Clock2DateRange":
                case "AppInput_DateRange":

                case "AppInput_LampFailure":
                case "AppInput_DaliLineFailure":

                case "AppOutput_UdpSenderButton":
                case "AppOutput_UdpSenderSwitch":
                case "AppOutput_UdpSenderPir":
                case "AppOutput_UdpSenderLightLevel":
                case "AppOutput_UdpSenderSensorValue":
                case "AppOutput_UdpSenderState":

                case "AppInput_KnxInput":
                case "AppInput_KnxInputPercent":
                case "AppInput_KnxInputScene":
                case "AppInput_KnxInputMotion":
                case "AppInput_KnxInputLightlevel":
                case "AppOutput_KnxLight":
                case "AppOutput_KnxBlind":
                case "AppOutput_KnxError":

                case "AppInput_Effect":
                case "AppInput_EffectLight":
                case "AppInput_EffectDayLightSimulation":
                case "AppInput_EffectRgb":
                case "AppInput_EffectFade":

                case "XML_AppInput_ActionCaseStart":
                case "XML_AppInput_SwarmZoneState":
                case "AppInput_SceneReservation":

                case "AppInput_EmergencyLight":
                case "AppInput_AutoConfiguration":

                case "AppOutput_SequencerControl":
                    {
                        viewBox = new ViewBox(1);
                        break;
                    }

                //Input
                case "AppInput_UdpButton":
                case "AppInput_UdpSwitch":
                case "AppInput_UdpPir":
                case "AppInput_UdpEncoder":
                case "AppInput_UdpSliderLevel":
                case "AppInput_UdpSliderMired":
                case "AppInput_UdpSliderRgb":
                case "AppInput_UdpLeadingLevel":
                case "AppInput_RegulationParameter": 
                case "AppInput_TimeSlider":
                case "AppInput_UdpButtonLevel":
                case "AppInput_UdpButtonLevelRgb":
                case "AppInput_UdpButtonLevelRgbw":
                case "AppInput_UdpButtonLevelMired":
                case "AppInput_UdpChangeScene":

                    {
                        viewBox = new ViewBox(regionIndexSource);
                        break;
                    }
            }

            // Coordinates and the manual flag are written before the box joins the zone, so it
            // arrives already positioned.
            if (viewBox != null)
            {
                viewBox.Add(element);
                viewBox.x.ValidWert = x;
                viewBox.y.ValidWert = y;
                viewBox.manual.ValidWert = true;
                this.viewBoxRegion.Add(viewBox);
            }
        }

        /// <summary>
        /// Recall target for a newly created zone. tag1 is the application and tag2 the zone, sent
        /// as Data1 and Data2 of selectViewBoxRegion. This panel ignores that message because it is
        /// the sender.
        /// </summary>
        public void DlgSelectNewViewBoxRegion(object tag1, object tag2, object tag3)
        {
            Common.BroadcastMessageCenter.Send(this,"selectViewBoxRegion", tag1, tag2, null, null);
        }

        /// <summary>
        /// Drag-over through the editor's copy events uses the same admission test as the delegate
        /// path, with region index 0.
        /// </summary>
        private bool viewBoxRegionControl_0_OnDragOverCopyEventHandler(DragElemenCarrier item, DragEventArgs e)
        {
            return (CheckCanAddElement(item, 0));
        }
        /// <summary>
        /// Copy drop into region 0 converts the panel point with RealPositionToRasterX before the
        /// carrier is added.
        /// </summary>
        private void viewBoxRegionControl_0_OnDropCopyEventHandler(DragElemenCarrier item, Point position)
        {
            AddElement(item, viewBoxRegionControl_0.RealPositionToRasterX(position.X), viewBoxRegionControl_0.RealPositionToRasterX(position.Y), 0);
        }

        private bool viewBoxRegionControl_1_OnDragOverCopyEventHandler(DragElemenCarrier item, DragEventArgs e)
        {
            return (CheckCanAddElement(item, 1));
        }
        /// <summary>
        /// Copy drop into region 1 keeps only the row: x is fixed at 0 and the point's Y is
        /// rasterized.
        /// </summary>
        private void viewBoxRegionControl_1_OnDropCopyEventHandler(DragElemenCarrier item, Point position)
        {
            AddElement(item, 0, viewBoxRegionControl_1.RealPositionToRasterX(position.Y), 1);
        }
        /// <summary>
        /// Removal goes through the application with the selected case, and on success both
        /// highlights are cleared. Without an application, nothing is removed and false is
        /// returned.
        /// </summary>
        private bool viewBoxRegionControl_OnDeleteViewBoxEventHandler(ViewBox viewBox, ViewBoxRegion viewBoxRegion)
        {
            if (this.application != null)
            {
                bool result = this.application.DesignRemoveViewBoxFromRegion(viewBox, viewBoxRegion, this.appCaseSelectorControl.SelectCase, false, false);
                if (result == true)
                {
                    this.viewBoxRegionControl_0.SelectConnectedToElement(null, false);
                    this.viewBoxRegionControl_1.SelectConnectedToElement(null, false);
                }
                return result;
            }

            return false;
        }
        /// <summary>
        /// Context menu callbacks for both editors return the box's refreshed menu, or null when no
        /// box was hit.
        /// </summary>
        public ContextMenuStrip DlgBoxContextMenue_0(BoxControl parBox, BoxControlDataBase parBoxData)
        {
            ContextMenuStrip result = null;

            if (parBox != null)
            {
                result = parBox.UpdateBoxContextMenue(parBox, parBoxData);
            }
            return result;
        }
        public ContextMenuStrip DlgBoxContextMenue_1(BoxControl parBox, BoxControlDataBase parBoxData)
        {
            ContextMenuStrip result = null;

            if (parBox != null)
            {
                result = parBox.UpdateBoxContextMenue(parBox, parBoxData);
            }
            return result;
        }

        /// <summary>
        /// Returns the row just below the lowest region 1 box: one more than the largest valid y
        /// among boxes whose regionIndex is 1, or 0 when there are none. Example: region 1 boxes at
        /// y 0, 2 and 5 give 6, and a region 0 box at y 9 is ignored.
        /// </summary>
        private uint GetAppendYPositions(ViewBoxRegion parViewBoxRegion)
        {
            uint result = 0;
            if (parViewBoxRegion != null)
            {
                for (int index = 0; index < parViewBoxRegion.Count; index++)
                {
                    ViewBox viewBox = parViewBoxRegion[index] as ViewBox;
                    if (viewBox != null)
                    {
                        if (viewBox.regionIndex.Valid)
                        {
                            if ((viewBox.regionIndex.Wert == 1) && viewBox.y.Valid && (result <= viewBox.y.Wert) )
                            {
                                result = viewBox.y.Wert + 1;               
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the given menu with a single Remove entry bound to Handler_Remove and then
        /// creates its context menu; a null menu is left alone.
        /// </summary>
        private void CreateContextMenuePanel_0(Common.Controls.ControlMenu parControlMenu)
        {
            if (parControlMenu != null)
            {
                string name = "";

                parControlMenu.Clear();

                name = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", name, name, this.Handler_Remove, null);



                parControlMenu.CreateContextMenu();
            }
        }
        private void Handler_Remove(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
        }

        /// <summary>
        /// Shows the given menu, or a new empty one, in the toolbar with the title "&lt;zone
        /// label&gt;: &lt;zone title&gt;", using "-" when no zone is shown. Every zone change calls
        /// it with null, so a box's menu disappears when the zone changes.
        /// </summary>
        public void UpdateToolbarControl(Common.Controls.ControlMenu parControlMenu)
        {
            Common.Controls.ControlMenu controlMenu = null;
            if (parControlMenu == null)
            {
                controlMenu = new Common.Controls.ControlMenu();
            }
            else
            {
                controlMenu = parControlMenu;
            }
            StringBuilder logicPage = new StringBuilder();
            logicPage.Append(Resource.GetString("IDS_Zone"));
            logicPage.Append(": ");
            if (this.viewBoxRegion != null)
            {
                logicPage.Append(this.viewBoxRegion.titel.Text);
            }
            else
            {
                logicPage.Append("-");
            }
            controlMenu.Title = logicPage.ToString();
            appToolbarControl.SetControlMenu(controlMenu);
        }

        /// <summary>
        /// Clears region 0's box selection when focus leaves that editor.
        /// </summary>
        private void viewBoxRegionControl_0_Leave(object sender, EventArgs e)
        {
            this.viewBoxRegionControl_0.SelectBox(null);
        }
        #endregion

        #region Designer

        #region Attribute

        /// <summary>
        /// Editor colours: the passive pair is used while no zone is shown and the default pair
        /// once a zone is set, with region 0 lighter than region 1 in both pairs.
        /// </summary>
        private Color conPassivColor_0 = Color.LightGray;
        private Color conPassivColor_1 = Color.DarkGray;

        private Color conDefaultColor_0 = Color.Khaki;
        private Color conDefaultColor_1 = Color.DarkKhaki;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer gives these two editors RegionIndex 0 and RegionIndex 1, which match the
        /// region numbers used by the drag and admission logic.
        /// </summary>
        private ViewBoxes.Controls.ViewBoxRegionControl viewBoxRegionControl_0;
        private ViewBoxes.Controls.ViewBoxRegionControl viewBoxRegionControl_1;
        private System.Windows.Forms.Label label_Intern;
        private System.Windows.Forms.Label label_Extern;
        private DaliApplication.Controls.AppCaseSelectorControl appCaseSelectorControl;
        private DaliApplication.Controls.AppToolbarControl appToolbarControl;
        private System.Windows.Forms.Panel panel_Divider;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel_AppViewBoxDeviceLocations));
            this.viewBoxRegionControl_0 = new ViewBoxes.Controls.ViewBoxRegionControl();
            this.viewBoxRegionControl_1 = new ViewBoxes.Controls.ViewBoxRegionControl();
            this.label_Intern = new System.Windows.Forms.Label();
            this.label_Extern = new System.Windows.Forms.Label();
            this.appCaseSelectorControl = new DaliApplication.Controls.AppCaseSelectorControl();
            this.appToolbarControl = new DaliApplication.Controls.AppToolbarControl();
            this.panel_Divider = new System.Windows.Forms.Panel();
            this.panel_Divider.SuspendLayout();
            this.SuspendLayout();
            // 
            // viewBoxRegionControl_0
            // 
            this.viewBoxRegionControl_0.AllowDrop = true;
            this.viewBoxRegionControl_0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.viewBoxRegionControl_0.AutoScroll = true;
            this.viewBoxRegionControl_0.AutoScrollMinSize = new System.Drawing.Size(11, 11);
            this.viewBoxRegionControl_0.AutoShowBackgroundPicture = true;
            this.viewBoxRegionControl_0.BackColor = System.Drawing.Color.LightGray;
            this.viewBoxRegionControl_0.BackImage = null;
            this.viewBoxRegionControl_0.BackImageFile = "";
            this.viewBoxRegionControl_0.BackImageZoom = 1D;
            this.viewBoxRegionControl_0.ConnectFromInsideBox = false;
            this.viewBoxRegionControl_0.ConnectorDisplay = Common.Controls.BoxControlPanel.BoxConnectorDisplay.SelectedHighlight;
            this.viewBoxRegionControl_0.ConnectorOnTop = false;
            this.viewBoxRegionControl_0.DefaultPanelSize = new System.Drawing.Point(10, 10);
            this.viewBoxRegionControl_0.DlgBuildContentMenue = null;
            this.viewBoxRegionControl_0.DragBetweenBoxes = true;
            this.viewBoxRegionControl_0.FlagOptimizationSelection = false;
            this.viewBoxRegionControl_0.Location = new System.Drawing.Point(251, 75);
            this.viewBoxRegionControl_0.MoveFromInsideBox = false;
            this.viewBoxRegionControl_0.Name = "viewBoxRegionControl_0";
            this.viewBoxRegionControl_0.RegionIndex = ((byte)(0));
            this.viewBoxRegionControl_0.ShowGridLines = true;
            this.viewBoxRegionControl_0.Size = new System.Drawing.Size(795, 597);
            this.viewBoxRegionControl_0.TabIndex = 0;
            this.viewBoxRegionControl_0.Title = "";
            this.viewBoxRegionControl_0.ViewBoxRegion = null;
            this.viewBoxRegionControl_0.ViewColor = System.Drawing.Color.LightGray;
            this.viewBoxRegionControl_0.Leave += new System.EventHandler(this.viewBoxRegionControl_0_Leave);
            this.viewBoxRegionControl_0.OnDragOverCopyEventHandler += new ViewBoxes.Controls.DragOverCopyEventHandler(this.viewBoxRegionControl_0_OnDragOverCopyEventHandler);
            this.viewBoxRegionControl_0.OnMakeNewViewBoxControlEventHandler += new ViewBoxes.Controls.MakeNewViewBoxControlEventHandler(this.viewBoxRegionControl_OnMakeNewViewBoxControlEventHandler_0);
            this.viewBoxRegionControl_0.OnDropCopyEventHandler += new ViewBoxes.Controls.DropCopyEventHandler(this.viewBoxRegionControl_0_OnDropCopyEventHandler);
            this.viewBoxRegionControl_0.OnSelectElementEventHandler += new ViewBoxes.Controls.SelectElementEventHandler(this.viewBoxRegionControl_OnSelectElementEventHandler);
            this.viewBoxRegionControl_0.OnDeleteViewBoxEventHandler += new ViewBoxes.Controls.DeleteViewBoxEventHandler(this.viewBoxRegionControl_OnDeleteViewBoxEventHandler);
            // 
            // viewBoxRegionControl_1
            // 
            this.viewBoxRegionControl_1.AllowDrop = true;
            this.viewBoxRegionControl_1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.viewBoxRegionControl_1.AutoScroll = true;
            this.viewBoxRegionControl_1.AutoScrollMinSize = new System.Drawing.Size(11, 11);
            this.viewBoxRegionControl_1.AutoShowBackgroundPicture = true;
            this.viewBoxRegionControl_1.BackColor = System.Drawing.Color.DarkGray;
            this.viewBoxRegionControl_1.BackImage = null;
            this.viewBoxRegionControl_1.BackImageFile = "";
            this.viewBoxRegionControl_1.BackImageZoom = 1D;
            this.viewBoxRegionControl_1.ConnectFromInsideBox = false;
            this.viewBoxRegionControl_1.ConnectorDisplay = Common.Controls.BoxControlPanel.BoxConnectorDisplay.SelectedHighlight;
            this.viewBoxRegionControl_1.ConnectorOnTop = false;
            this.viewBoxRegionControl_1.DefaultPanelSize = new System.Drawing.Point(10, 10);
            this.viewBoxRegionControl_1.DlgBuildContentMenue = null;
            this.viewBoxRegionControl_1.DragBetweenBoxes = true;
            this.viewBoxRegionControl_1.FlagOptimizationSelection = false;
            this.viewBoxRegionControl_1.Location = new System.Drawing.Point(-3, 75);
            this.viewBoxRegionControl_1.MoveFromInsideBox = false;
            this.viewBoxRegionControl_1.Name = "viewBoxRegionControl_1";
            this.viewBoxRegionControl_1.RegionIndex = ((byte)(1));
            this.viewBoxRegionControl_1.ShowGridLines = true;
            this.viewBoxRegionControl_1.Size = new System.Drawing.Size(248, 597);
            this.viewBoxRegionControl_1.TabIndex = 93;
            this.viewBoxRegionControl_1.Title = "";
            this.viewBoxRegionControl_1.ViewBoxRegion = null;
            this.viewBoxRegionControl_1.ViewColor = System.Drawing.Color.DarkGray;
            this.viewBoxRegionControl_1.OnDragOverCopyEventHandler += new ViewBoxes.Controls.DragOverCopyEventHandler(this.viewBoxRegionControl_1_OnDragOverCopyEventHandler);
            this.viewBoxRegionControl_1.OnMakeNewViewBoxControlEventHandler += new ViewBoxes.Controls.MakeNewViewBoxControlEventHandler(this.viewBoxRegionControl_OnMakeNewViewBoxControlEventHandler_1);
            this.viewBoxRegionControl_1.OnDropCopyEventHandler += new ViewBoxes.Controls.DropCopyEventHandler(this.viewBoxRegionControl_1_OnDropCopyEventHandler);
            this.viewBoxRegionControl_1.OnSelectElementEventHandler += new ViewBoxes.Controls.SelectElementEventHandler(this.viewBoxRegionControl_OnSelectElementEventHandler);
            this.viewBoxRegionControl_1.OnDeleteViewBoxEventHandler += new ViewBoxes.Controls.DeleteViewBoxEventHandler(this.viewBoxRegionControl_OnDeleteViewBoxEventHandler);
            // 
            // label_Intern
            // 
            this.label_Intern.AutoSize = true;
            this.label_Intern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Intern.Location = new System.Drawing.Point(0, 59);
            this.label_Intern.Name = "label_Intern";
            this.label_Intern.Size = new System.Drawing.Size(148, 13);
            this.label_Intern.TabIndex = 94;
            this.label_Intern.Text = "Intern Professional Gerät";
            // 
            // label_Extern
            // 
            this.label_Extern.AutoSize = true;
            this.label_Extern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Extern.Location = new System.Drawing.Point(248, 59);
            this.label_Extern.Name = "label_Extern";
            this.label_Extern.Size = new System.Drawing.Size(46, 13);
            this.label_Extern.TabIndex = 95;
            this.label_Extern.Text = "Anlage";
            // 
            // appCaseSelectorControl
            // 
            this.appCaseSelectorControl.AllowDrop = true;
            this.appCaseSelectorControl.BackColor = System.Drawing.Color.CornflowerBlue;
            this.appCaseSelectorControl.EnableInputDrop = true;
            this.appCaseSelectorControl.Location = new System.Drawing.Point(3, 3);
            this.appCaseSelectorControl.Name = "appCaseSelectorControl";
            this.appCaseSelectorControl.SelectCase = null;
            this.appCaseSelectorControl.Size = new System.Drawing.Size(499, 26);
            this.appCaseSelectorControl.TabIndex = 99;
            this.appCaseSelectorControl.OnCaseSelectionChange += new DaliApplication.Controls.CaseSelectionChangeEventHandler(this.appCaseSelectorControl_OnCaseSelectionChange);
            // 
            // appToolbarControl
            // 
            this.appToolbarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.appToolbarControl.BackColor = System.Drawing.Color.Transparent;
            this.appToolbarControl.Location = new System.Drawing.Point(0, 0);
            this.appToolbarControl.Name = "appToolbarControl";
            this.appToolbarControl.Size = new System.Drawing.Size(1046, 25);
            this.appToolbarControl.TabIndex = 105;
            // 
            // panel_Divider
            // 
            this.panel_Divider.Controls.Add(this.appCaseSelectorControl);
            this.panel_Divider.Location = new System.Drawing.Point(0, 26);
            this.panel_Divider.Name = "panel_Divider";
            this.panel_Divider.Size = new System.Drawing.Size(709, 30);
            this.panel_Divider.TabIndex = 106;
            // 
            // Panel_AppViewBoxDeviceLocations
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1046, 672);
            this.Controls.Add(this.panel_Divider);
            this.Controls.Add(this.appToolbarControl);
            this.Controls.Add(this.viewBoxRegionControl_0);
            this.Controls.Add(this.label_Extern);
            this.Controls.Add(this.label_Intern);
            this.Controls.Add(this.viewBoxRegionControl_1);
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Panel_AppViewBoxDeviceLocations";
            this.TabText = "Applikation Editor";
            this.Text = "Vorlage";
            this.Load += new System.EventHandler(this.Panel_AppViewBoxDeviceLocations_Load);
            this.panel_Divider.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    #endregion

    #endregion
    }
}
