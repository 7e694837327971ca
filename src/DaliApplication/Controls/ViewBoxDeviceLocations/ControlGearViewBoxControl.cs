/*
 * Shows one lighting gear element as a box with a single rectangular LED and handles selection
 * colouring and drag and drop onto that box. Gear and GearOutput find the gear by scanning the
 * box's elements on each access, so every method works on whatever the view box currently holds.
 * SelectConnectedToElement stores the last selection in selectElement. The change-message handler
 * reuses that selection, and so do drops, which add to the selected group when one is selected.
 * DragAndDropRequest decides which drop effect is allowed, and DragAndDropped then carries out
 * that effect. Depending on the dragged element, a drop groups gears, connects inputs or actions,
 * attaches a sensor, or exchanges two gears.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Common;
using ViewBoxes;
using ViewBoxes.Controls;

using Common.Controls;
using KeyValuePairList = System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<object,object>>;

using DaliCommunication;

namespace DaliApplication.Controls.ViewBoxDeviceLocations
{
    /// <summary>
    /// Some drops cannot finish at once. They show a temporary context menu, and its click handlers
    /// complete the grouping or connection later.
    /// </summary>
    public class ControlGearViewBoxControl: ViewBoxControl
    {
        /// <summary>
        /// Meaning of the LED colours: normal when the gear is unrelated to the selection, select
        /// when the gear itself is selected, group when it is connected to a selected group, and
        /// function when it is connected to any other selected element.
        /// </summary>
        private static Color conColorNormal = Color.LightGray;
        private static Color conColorSelect = Color.YellowGreen;
        private static Color conColorGroup = Color.Beige;
        private static Color conColorFunction = Color.LightGreen;

        // Data
        Element selectElement;

        //------------------------------------------
        #region constructor
        public ControlGearViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
        :base()
        {
            // A single LED type is used because the box shows exactly one gear.
            SetType(BoxControl.BoxType.Led);

            Init(viewBox, viewBoxRegionControl);

            // The box is expanded before the first UpdateData, so the title and LED are filled in
            // on a visible body.
            StateCurrent = BoxControl.States.Expanded;

            // Init must run before this call, because UpdateData reads viewBox through Gear.
            UpdateData(true);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the first element in the view box that casts to AppOutput_BLGear. Returns null
        /// when viewBox is null or holds no gear, and callers check for that.
        /// </summary>
        public AppOutput_BLGear Gear
        {
            get
            {
                AppOutput_BLGear retGear = null;

                if (viewBox != null)
                {
                    foreach (Element elem in viewBox)
                    {
                        retGear = elem as AppOutput_BLGear;
                        if (retGear != null)
                        {
                            break;
                        }
                    }
                }
                return retGear;
            }
        }

        /// <summary>
        /// Same scan as Gear, but it accepts the first element that casts to AppOutput. Connection
        /// checks and group creation use this value as the output side.
        /// </summary>
        public AppOutput GearOutput
        {
            get
            {
                AppOutput retGear = null;

                if (viewBox != null)
                {
                    foreach (Element elem in viewBox)
                    {
                        retGear = elem as AppOutput;
                        if (retGear != null)
                        {
                            break;
                        }
                    }
                }
                return retGear;
            }
        }
        //---------------------------------------//
        #endregion

        #region Methods
       public void UpdateData(bool repaint)
        {
            // When the box holds no gear, nothing changes: the title, user data and LED keep their
            // previous values.
            AppOutput_BLGear gear = Gear;
            if (gear != null)
            {
                Title = gear.TitelFull.Text;

                // The gear becomes the box data's user data, and the LED is reset to the normal
                // colour, which clears any selection colouring.
                Data.UserData = gear;
                SetLed(gear, conColorNormal, BoxControl.LedStyle.Rectangular); //LedActive
            }
        }
        //---------------------------------------//

        #region callback methods
        // callback if target is changed
        public override void UserChangeMessageEventHandler(ChangeMessage message)
        {
            // Only ChangeValue messages are handled. "titel" refreshes the box title, and
            // "toString" recolours the LED against the last stored selection.
            if (message.type == TypeMessage.ChangeValue)
            {
                if (message.name == "titel")
                {
                    AppOutput_BLGear gear = Gear;
                    if (gear != null)
                    {
                        Title = gear.TitelFull.Text;
                    }
                }
                if (message.name == "toString")
                {
                    // The tag is null here, so the connection test runs with no AppAction_Case
                    // even if the original selection passed one.
                    SelectConnectedToElement(selectElement, null);
                }
            }
        }
        //--------------
        // callback if is selected
        public override bool SelectConnectedToElement(Element parSelectElement, object tag)
        {
            bool ret = false;
            AppOutput_BLGear gear = Gear;

            // The selection is stored before the null check, so drops can use it even when the box
            // currently holds no gear.
            selectElement = parSelectElement;
            if (gear != null)
            {
                // If the selected element is the gear itself, the LED shows the select colour and
                // the method returns false. It returns true only when the gear is connected to
                // some other selected element.
                if (parSelectElement != gear)
                {
                    // When tag is not an AppAction_Case, the cast gives null and the connection
                    // test runs without a case.
                    if (AppApplication.DesignIsConnectedToElement(Gear, parSelectElement, true, tag as AppAction_Case))
                    {
                        // Connected elements are split by XmlName: a selected group gives the
                        // group colour, and anything else gives the function colour.
                        if (parSelectElement.XmlName == "AppOutput_BLGroup")
                        {
                            SetLed(Gear, conColorGroup, BoxControl.LedStyle.Rectangular);
                        }
                        else
                        {
                            SetLed(Gear, conColorFunction, BoxControl.LedStyle.Rectangular);
                        }
                        ret = true;
                    }
                    else
                    {
                        SetLed(Gear, conColorNormal, BoxControl.LedStyle.Rectangular);
                    }
                }
                else
                {
                    SetLed(Gear, conColorSelect, BoxControl.LedStyle.Rectangular);
                }
            }
            return ret;
        }
        //---------------
        //callback at Dragstart for creating DataObject
        public override object DragStartRequest(BoxControlDataBase parBoxData)
        {
            // parBoxData is ignored, so the carrier always holds this box's gear. DlgAfterDrop is
            // handed to the carrier as its callback, and when invoked it deletes this view box
            // from the region.
            return new DragElemenCarrier(Gear, viewBoxRegionControl, DlgAfterDrop);
        }
        private void DlgAfterDrop ()
        {
            viewBoxRegionControl.DeleteViewBox(viewBox);
        }
        //---------------
        // callback at target if DragEvent
        public override DragDropEffects DragAndDropRequest(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
        {
            // The checks run in order and return early. The move checks come first, and the copy
            // check is reached only if no move rule has returned.
            Element element = DragElemenCarrier.GetElement(e);
            AppOutput_BLGear gear = Gear;

            if ((element != null) && (gear != null))
            {
                //Move Action Gear to Gear
                if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                {
                    // A gear used in mix light refuses every drop. Because this return comes
                    // before the copy block, even a copy is blocked for such a gear.
                    if (gear.IsUsedInMixLight == true)
                    {
                        return DragDropEffects.None;
                    }
                    // move a gear to a group, remark: can not be the dragsource
                    if (element is AppOutput_BLGear)
                    {
                        // Any dragged gear is accepted for a move. A gear dropped on its own box
                        // is caught later in DragAndDropped.
                        return DragDropEffects.Move;
                    }
                    // move a rule to the gear (at first move then create a group ) 
                    AppInput input = element as AppInput;
                    if (input != null)
                    {
                            // An input is accepted only if the application allows the connection
                            // under the case in parTag and the input is not already connected
                            // under the case held in the region control's Tag.
                            if ((input.Application.DesignCanBeConnected(input, gear, parTag as AppAction_Case)) &&
                             (AppApplication.DesignIsConnectedToElement(input, gear, true, viewBoxRegionControl.Tag as AppAction_Case) == false))
                        {
                            return DragDropEffects.Move;
                        }
                        // A rejected input returns None right away, so it never reaches the copy
                        // check.
                        return DragDropEffects.None;
                    }
                    // move a action to the gear
                    AppAction action = element as AppAction;
                    if (action != null)
                    {
                        // An action is accepted only if it already has at least one connection to
                        // GearOutput. Otherwise the checks go on to the sensor and copy rules.
                        if (action.Application.connectionData.GetConnectionCount(action, GearOutput) > 0)
                        {
                            return DragDropEffects.Move;
                        }
                    }
                    // move a BLSender (sensor) to a gear
                    AppOutput_UdpSenderLightLevel sensor = element as AppOutput_UdpSenderLightLevel;
                    if (sensor != null)
                    {
                    // A sensor is accepted only when it belongs to no group yet and this box's
                    // gear already belongs to some group.
                    if ((sensor.UserGetElementByXmlName("AppOutput_BLGroup") == null) &&
                        (Gear.UserGetElementByXmlName("AppOutput_BLGroup") != null))
                        {
                            return DragDropEffects.Move;
                        }
                    }
                }
                //COPY: Change the Gear
                if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                {
                    // A copy, which exchanges gears, needs KeyState to equal exactly 5. Any other
                    // combination of buttons and keys falls through to None.
                    if (e.KeyState == 5)
                    {
                        AppApplication app = gear.Application;
                        // If the dragged element is not a gear, the cast passes null to
                        // DesignCheckExchangeGear.
                        if ((app != null) && (app.DesignCheckExchangeGear(element as AppOutput_BLGear, gear)))
                        {
                            return DragDropEffects.Copy;
                        }
                    }
                }
            }

            // This is the fallback for every case not accepted above, including a null dragged
            // element or a box without a gear.
            return DragDropEffects.None;
        }
        //---------------
        // callback at target after DragAndDropEvent
        public override void DragAndDropped(BoxControlDataBase parBoxData, DragEventArgs e, object parTag)
        {
            AppApplication app = null;
            string strNewGroup;
            // The dragged element is read again from the event data. The effect chosen in
            // DragAndDropRequest, now in e.Effect, selects the branch.
            Element element = DragElemenCarrier.GetElement(e);

            if (element != null)
            {
                // Move
                if (e.Effect == DragDropEffects.Move)
                {
                    // Move the Gear to itself
                    if (element == Gear)
                    {
                        // Dropping the gear on its own box does nothing.
                        return;
                    }
                    //... gear
                    if (element is AppOutput_BLGear)
                    {
                        // add gear to a existing group
                        if (selectElement != null)
                        {
                            // If the last selection was a group, the dropped gear joins that
                            // group. Selection is then refreshed around the group so that boxes
                            // recolour.
                            if (selectElement.XmlName == "AppOutput_BLGroup")
                            {
                                selectElement.Add(element);
                                viewBoxRegionControl.SelectConnectedToElement(selectElement, true);
                                return;
                            }
                        }
                        // add all to a existing group
                        List<Element> groupList = Gear.GetInGroupList();

                        // When this gear is in no group, a new group is made holding this gear and
                        // the dropped one. If the application or the new group is null, nothing
                        // happens and the method reaches the return below.
                        if (groupList.Count == 0) // empty groupList, create a new Group
                        {
                            app = Gear.Application;
                            if (app != null)
                            {
                                AppOutput_BLGroup grp = app.MakeNewOutput("AppOutput_BLGroup", null, null) as AppOutput_BLGroup;
                                if (grp != null)
                                {
                                    grp.Add(Gear);
                                    grp.Add(element);
                                    viewBoxRegionControl.SelectConnectedToElement(grp, true);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The menu gets one entry per existing group, a separator, and a
                            // new-group entry. Group entries carry a two-item list of dropped gear
                            // and group, and the new-group entry carries a one-item list.
                            // AddToGroupToolStripMenuItem_Click tells the two apart by that count.
                            // Example: with two groups, clicking the second entry gives a list of
                            // count 2 and adds the gear to that group.
                            ToolStripMenuItem start = null;
                            List<Element> tagList = null;
                            System.Windows.Forms.ContextMenuStrip tempContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(new System.ComponentModel.Container());

                            tempContextMenuStrip.Items.Clear();
                            for (int i = 0; i < groupList.Count; i++)
                            {
                                start = new ToolStripMenuItem();
                                tempContextMenuStrip.Items.Add(start);
                                start.Name = groupList[i].Titel.Text;
                                start.Size = new System.Drawing.Size(152, 22);
                                start.Text = groupList[i].Titel.Text;
                                start.Click += new System.EventHandler(AddToGroupToolStripMenuItem_Click);
                                tagList = new List<Element>();
                                tagList.Add(element); // gear new          //1. Element = new Gear
                                tagList.Add(groupList[i]); // gear in group //2. Element = old Group
                                start.Tag = tagList;
                            }
                            // add Separator
                            ToolStripSeparator menu_Separator = new System.Windows.Forms.ToolStripSeparator();
                            tempContextMenuStrip.Items.Add(menu_Separator);
                            menu_Separator.Name = "Seperator";
                            menu_Separator.Size = new System.Drawing.Size(153, 54);
                            // add New
                            start = new ToolStripMenuItem();
                            tempContextMenuStrip.Items.Add(start);
                            start.Name = "Seperator";
                            start.Size = new System.Drawing.Size(152, 22);
                            strNewGroup = Resource.GetString("IDS_M_NewGroup");
                            start.Text = strNewGroup;
                            start.Click += new System.EventHandler(AddToGroupToolStripMenuItem_Click);
                            tagList = new List<Element>();
                            tagList.Add(element);                    //1. Element = new Gear
                            start.Tag = tagList;                    //2. Element = no Group

                            // DragEventArgs X and Y are screen coordinates, which is what
                            // ContextMenuStrip.Show(Point) expects. The drop finishes only when
                            // the user picks an entry.
                            tempContextMenuStrip.Show(new Point(e.X, e.Y));

                            return;
                        }
                        return;
                    }
                    //... input
                    AppInput input = element as AppInput;
                    // The input's target is chosen in this order: the selected group, then a new
                    // group around this gear when the gear has no groups, and otherwise a group
                    // the user picks from a menu.
                    if (input != null)
                    {
                        // move input to all gear of the actual group, in the same app
                        app = input.Application;
                        //Get selected group
                        AppOutput group = null;
                        if ((selectElement != null) && (selectElement.XmlName == "AppOutput_BLGroup"))
                        {
                            group = selectElement as AppOutput;
                        }
                        else
                        {
                            List<Element> groupList = Gear.GetInGroupList();
                            // create a new Group
                            if (groupList.Count == 0)
                            {
                                // move input to to single gear
                                group = GearOutput;
                                //create a new group
                                group = app.MakeNewOutput("AppOutput_BLGroup", null, null);
                                // The new group holds GearOutput, so the input is connected to a
                                // group containing this gear rather than to the gear directly.
                                group.Add(GearOutput);
                            }
                            else
                            {
                                strNewGroup = Resource.GetString("IDS_M_NewGroup");
                                // The menu entries carry the input and a group, or a null group
                                // for the new-group entry. MakeConnectionToolStripMenuItem_Click
                                // finishes the connection.
                                ShowGruppMenü(groupList, input, new Point(e.X, e.Y), strNewGroup, new System.EventHandler(MakeConnectionToolStripMenuItem_Click));
                                return;
                            }
                        }
                        Point pos = new Point();
                        // The current cursor position is read and passed to the connection call.
                        Common.GraphUtil.GetCursorPos(ref pos);

                        app.DesignConnectInputToOutput(input, group, viewBoxRegionControl.Tag as AppAction_Case, pos);
                        // Reselecting the input recolours every box in the region against it.
                        viewBoxRegionControl.SelectConnectedToElement(input, true);
                        return;
                    }
                    // move action
                    AppAction action = element as AppAction;
                    if (action != null)
                    {
                        // An action goes to the selected group when one is selected, and otherwise
                        // to this box's gear output. There is no return after it, so the sensor
                        // check below still runs.
                        app = action.Application;
                        AppOutput group = null;
                        if ((selectElement != null) && (selectElement.XmlName == "AppOutput_BLGroup"))
                        {
                            group = selectElement as AppOutput;
                        }
                        else
                        {
                            group = GearOutput;
                        }
                        AppAction docAction = null;
                        app.DesignConnectActionToOutputByAction(action, group, ref docAction, viewBoxRegionControl.Tag as AppAction_Case);
                    }
                    // move a BLSender (sensor) to a gear
                    AppOutput_UdpSenderLightLevel sensor = element as AppOutput_UdpSenderLightLevel;
                    if (sensor != null)
                    {
                        // The sensor is added to this box's gear. DragAndDropRequest allowed this
                        // only when the sensor had no group and the gear had one.
                        Gear.Add(sensor);
                    }
                }
                // Copy
                else if (e.Effect == DragDropEffects.Copy)
                {
                    // A copy exchanges the dropped gear with this box's gear.
                    AppOutput_BLGear gear = element as AppOutput_BLGear;
                    AppOutput_BLGear newGear = Gear;
                    // The application is read before the null checks, so a null Gear throws here
                    // rather than being skipped.
                    app = newGear.Application;
                    if ((app != null) && (gear != null) && (newGear != null))
                    {
                        //Backup older position
                        ViewBoxRegion viewBoxRegion = viewBox.PropViewBoxRegion;
                        // This box's region, position and region index are saved before the
                        // exchange, so the dropped gear's view box can be placed where this box
                        // was.
                        uint x = viewBox.x.Wert;
                        uint y = viewBox.y.Wert;
                        byte z = viewBox.regionIndex.Wert;
                        //------//
                        if (app.DesignExchangeGear(gear, newGear))
                        {
                            //Viewbox update, instead of moveViewbox to region
                            if (viewBoxRegion != null)
                            {
                                //Search viewbox of Gear
                                ViewBox hidViewbox = viewBoxRegion.GetViewBoxOfElement(gear);
                                //If viewBox of gear are not exits, create a new viewbox
                                if (hidViewbox == null)
                                {
                                    // restore the position
                                    hidViewbox = new ViewBox(z);
                                    // When the dropped gear has no view box in this region, a new
                                    // one is created in region index z, holding that gear at the
                                    // saved coordinates.
                                    hidViewbox.Add(gear);
                                    hidViewbox.x.ValidWert = x;
                                    hidViewbox.y.ValidWert = y;
                                    viewBoxRegion.Add(hidViewbox);
                                }
                                else
                                {
                                    // restore the position
                                    hidViewbox.x.ValidWert = x;
                                    // An existing view box for the dropped gear is moved to the
                                    // saved coordinates instead.
                                    hidViewbox.y.ValidWert = y;
                                }
                            }
                        }
                    }
                }
            }
        }

        // Fill the menue with user choice
        private void ShowGruppMenü(List<Element> parGroupList, Element parElement, Point parPoint, string parNewGroup, EventHandler parEventHandler)
        {
            // This builds the same layout as the menu in DragAndDropped, but tags entries with a
            // TagDataExpander of element and group so the handler can read Get(0) and Get(1). A
            // null parNewGroup leaves out the separator and the new-group entry. A null
            // parEventHandler gives entries without a click action.
            ToolStripMenuItem start = null;
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip(new System.ComponentModel.Container());

            contextMenuStrip.Items.Clear();

            for (int i = 0; i < parGroupList.Count; i++)
            {
                start = new ToolStripMenuItem();
                contextMenuStrip.Items.Add(start);
                start.Name = parGroupList[i].Titel.Text;
                start.Size = new Size(152, 22);
                start.Text = parGroupList[i].Titel.Text;
                if (parEventHandler != null)
                {
                    // The handler's Invoke method group is converted to a new EventHandler that
                    // forwards each click to parEventHandler.
                    start.Click += parEventHandler.Invoke;
                }
                start.Tag = new TagDataExpander(parElement, parGroupList[i]);
            }
            if (parNewGroup != null)
            {
                // add Separator
                ToolStripSeparator menu_Separator = new System.Windows.Forms.ToolStripSeparator();
                contextMenuStrip.Items.Add(menu_Separator);
                menu_Separator.Name = "Seperator";
                menu_Separator.Size = new System.Drawing.Size(153, 54);
                // add New
                start = new ToolStripMenuItem();
                contextMenuStrip.Items.Add(start);
                start.Name = "NewGroup";
                start.Size = new System.Drawing.Size(152, 22);
                start.Text = parNewGroup;
                if (parEventHandler != null)
                {
                    start.Click += parEventHandler.Invoke;
                }
                // A null group marks the new-group entry, and the click handler responds by
                // creating a group.
                start.Tag = new TagDataExpander(parElement, null); // maybe null, no group
            }
            contextMenuStrip.Show(parPoint);
        }

        // New Group has been selected, add to Group
        private void AddToGroupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tag list is either two items (gear, existing group) or one item (gear for a new
            // group). Any other count, or a sender that is not a menu item, is ignored.
            ToolStripMenuItem miniMenu = sender as ToolStripMenuItem;

            if (miniMenu != null)
            {
                List<Element> tagList = miniMenu.Tag as List<Element>;
                if (tagList != null)
                {
                    if (tagList.Count == 2)
                    {
                        AppOutput_BLGear gear = tagList[0] as AppOutput_BLGear;
                        AppOutput_BLGroup group = tagList[1] as AppOutput_BLGroup;
                        if (group != null && gear != null)
                        {
                            // The Contains check keeps a gear from being added twice to the same
                            // group. The group is selected even when the gear was already in it.
                            if (group.Contains(gear) == false)
                            {
                                group.Add(gear);
                            }
                            viewBoxRegionControl.SelectConnectedToElement(group, true);
                        }
                    }
                    else if (tagList.Count == 1)
                    {
                        AppOutput_BLGear gear = tagList[0] as AppOutput_BLGear;
                        // The new group is made in this box's gear's application and holds this
                        // box's gear together with the picked gear.
                        AppApplication app = Gear.Application;
                        if (app != null)
                        {
                            AppOutput_BLGroup group = app.MakeNewOutput("AppOutput_BLGroup", null, null) as AppOutput_BLGroup;
                            if (group != null)
                            {
                                group.Add(Gear);
                                group.Add(gear);
                                viewBoxRegionControl.SelectConnectedToElement(group, true);
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Input comes from Get(0) and the group from Get(1) cast to AppOutput_BLGroup. Any other
        /// type there becomes null and is treated like the new-group entry.
        /// </summary>
        private void MakeConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem miniMenu = sender as ToolStripMenuItem;

            if (miniMenu != null)
            {
                TagDataExpander data = miniMenu.Tag as TagDataExpander;
                if (data != null)
                {
                    //Get input from data
                    AppInput input = data.Get(0) as AppInput;
                    //Get output from data
                    AppOutput group = data.Get(1) as AppOutput_BLGroup;

                    //Actual AppInput
                    if (input != null)
                    {
                        // group is not transmitted, last moved Gear will be selected in group
                        if (group == null)
                        {
                            // A null group comes from the new-group entry. A new group is then
                            // made around this box's gear and the input is connected to it.
                            if (input.Application != null)
                            {
                                group = input.Application.MakeNewOutput("AppOutput_BLGroup", null, null);
                                group.Add(GearOutput);
                            }
                        }
                        //Get app from input
                        AppApplication app = input.Application;
                        if (app != null)
                        {
                            // If input.Application is null, no group is made and this block is
                            // skipped, so the click does nothing.
                            app.DesignConnectInputToOutput(input, group, viewBoxRegionControl.Tag as AppAction_Case); // with case
                            viewBoxRegionControl.SelectConnectedToElement(input, true);
                        }
                    }
                }
            }
        }

        //---------------
        // update the Menu
        public override ContextMenuStrip UpdateBoxContextMenue(BoxControl parBox, BoxControlDataBase parBoxData)
        {
            // The box's own ControlMenu is rebuilt each time the menu is requested, and no
            // separate strip is returned.
            CreateContextMenue(Data.ControlMenu);

            return null;
        }
        /// <summary>
        /// Remove is always added. A "remove from group" parent entry is created the first time a
        /// group is found among the gear's users, with one child per group that carries the group
        /// as its data. A gear in no group gets only Remove.
        /// </summary>
        public override void CreateContextMenue(ControlMenu parControlMenu)
        {
            AppOutput_BLGear gear = Gear;
            if ((parControlMenu != null) && (gear != null))
            {
                string title = "";

                parControlMenu.Clear();

                title = Resource.GetString("IDS_Remove");
                parControlMenu.AddMenuEntry("Button_ItemDelete", title, title, Handler_Remove, null);

                // Remove the Gear from the group
                ControlMenuEntry rootEntryRemoveFromGroup = null;
                for (int i = 0; i < gear.UserCount; i++)
                {
                    AppOutput_BLGroup group = gear.UserGetElement(i) as AppOutput_BLGroup;
                    if (group != null)
                    {
                        if (rootEntryRemoveFromGroup == null)
                        {
                            title = Resource.GetString("IDS_M_RemoveFromGroup");
                            rootEntryRemoveFromGroup = parControlMenu.AddMenuEntry("Button_ItemDelete", title, title, ControlMenuEntry.Destination.ContextMenu, null, null);
                        }
                        parControlMenu.AddMenuEntry(rootEntryRemoveFromGroup, "", group.Titel.Text, "", Handler_RemoveFromGroup, group);
                    }
                }
                // after scan inits the menu
                parControlMenu.CreateContextMenu();
            }
        }
        //---------------
        private void Handler_Remove(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            // Only this view box is deleted from the region. The gear element is passed to nothing
            // here.
            viewBoxRegionControl.DeleteViewBox(viewBox);
        }
        //---------------
        private void Handler_RemoveFromGroup(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
        {
            AppOutput_BLGear gear = Gear;
            AppOutput_BLGroup group = parData as AppOutput_BLGroup;
            if ((gear != null) && (group != null))
            {
                AppApplication app = group.Application;
                if (app != null)
                {
                    // The group comes from the menu entry's data. The application of that group
                    // carries out the removal.
                    app.DesignRemoveGearFromGroup(gear, group);
                }
            }
        }
        #endregion
        #endregion
    }
}
