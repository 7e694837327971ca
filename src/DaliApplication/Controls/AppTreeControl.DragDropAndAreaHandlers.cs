/*
 * Handles drag and drop inside the device tree and the context menu commands for areas, zones and
 * action mappings, along with a few dialogs. The drag-over handler chooses Link, Move or None from
 * the hovered element's XmlName and the dragged element's type. The drop handler repeats those
 * checks and applies the matching change through actualApplication or the hovered element.
 * InitializeComponent wires the drop, drag-over and selection events of both tree controls to
 * handlers of this class. The add commands create a model element, report it through
 * m_OnTreeSelectionChange, then queue a recall on ChangeMessageCenter so that SetArea or SetZone
 * later selects the new node.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace DaliApplication.Controls
{
  public partial class AppTreeControl : UserControl
  {
    #region drag and drop in Gerätebaum

    /// <summary>
    /// Returns the effect shown while an element is dragged over the device tree. Drags from any
    /// other control always get Move. Inside the tree, Link is returned for: a gear over the output
    /// container's group node; a gear over a plain or mix group that does not yet hold it; an input
    /// or output over a sequencer; a UDP element or a LanAppView over a LanAppView; two UDP
    /// elements that both have a LanAppView; and an input over an input with the same XmlName.
    /// Every other case gets None.
    /// </summary>
    private DragDropEffects deviceTreeControl_OnDragOverEventHandler(DragElemenCarrier item, Common.Element elementHover, object tagHover)
    {
      // Drags from another control are not checked here; their drop runs the carrier's own
      // delegate in the drop handler.
      if (item.sourceControl == this.baseTreeControl_Device)
      {
        // Dropping an element onto itself, or dragging a carrier with no element, is refused.
        if (item != null && item.element != null && item.element != elementHover)
        {
          if (elementHover != null)
          {
            // The output container links only when the hovered node's tag marks it as the group
            // node; the drop then creates a new BLGroup around the gear.
            if (elementHover.XmlName == "AppOutputContainer")
            {
              // Casting a tag that is not a string throws, and the catch turns that into None; a
              // null tag casts to null and simply fails the comparison.
              try
              {
                if ((string)tagHover == tagGroupNode)
                {
                  AppOutput_BLGear blG = item.element as AppOutput_BLGear;
                  // A gear that is part of an offset group or used in a mix light cannot start a
                  // new group.
                  if (blG != null && !blG.IsPartOfOffsetGroup() && !blG.IsUsedInMixLight)
                  {
                    return DragDropEffects.Link;
                  }
                }
              }
              catch
              {
              }
              return DragDropEffects.None;
            }
            else if (elementHover.XmlName == "AppOutput_BLGroup")
            {
              // A gear the group already contains is refused, so the drop never adds it a second
              // time.
              if (item.element is AppOutput_BLGear && !elementHover.Contains(item.element))
              {
                AppOutput_BLGear blG = item.element as AppOutput_BLGear;
                if (blG != null && !blG.IsPartOfOffsetGroup())
                {
                  return DragDropEffects.Link;
                }
              }
              return DragDropEffects.None;
            }
            else if (elementHover.XmlName == "AppOutput_BLGroupMiredMix" ||
                     elementHover.XmlName == "AppOutput_BLGroupRgbMix"   ||
                     elementHover.XmlName == "AppOutput_BLGroupRgbwMix")
            {
              // Any gear not yet in this mix group links; the drop takes it out of its previous
              // mix group first.
              if (item.element is AppOutput_BLGear && !elementHover.Contains(item.element))
              {
                return DragDropEffects.Link;
              }
            }
            else if (elementHover.XmlName == "AppAction_Sequencer")
            {
              // Both inputs and outputs may link to a sequencer; the drop picks the connect call
              // by type.
              if (item.element is AppInput || item.element is AppOutput)
              {
                return DragDropEffects.Link;
              }
            }
            else if (elementHover.XmlName == "LanAppView")
            {
              AppInput_Udp inputUdp = item.element as AppInput_Udp;
              if (inputUdp != null)
              {
                // LanAccessDataLanAccessFlags must be above 1; with 0 or 1 the UDP input does not
                // link here.
                if (inputUdp.LanAccessDataLanAccessFlags > 1)
                {
                  return DragDropEffects.Link;
                }
              }
              AppOutput_UdpSender outputUdp = item.element as AppOutput_UdpSender;
              if (outputUdp != null)
              {
                if (outputUdp.LanAccessDataLanAccessFlags > 1)
                {
                  return DragDropEffects.Link;
                }
              }
              else if (item.element is AppLanAppView)
              {
                // Dropping one LanAppView onto another reorders them inside lanAppViewContainer.
                return DragDropEffects.Link;
              }
            }
            else if (elementHover.XmlName == "AppInput_UdpButton" || elementHover.XmlName == "AppInput_UdpSwitch"            ||
                     elementHover.XmlName == "AppInput_UdpPir"    || elementHover.XmlName == "AppInput_UdpEncoder"           ||
                     elementHover.XmlName == "AppInput_UdpSliderLevel"                                                       ||
                     elementHover.XmlName == "AppInput_UdpSliderMired"                                                       ||
                     elementHover.XmlName == "AppInput_UdpSliderRgb"                                                         ||
                     elementHover.XmlName == "AppInput_UdpLeadingLevel"                                                      ||
                     elementHover.XmlName == "AppInput_RegulationParameter"                                                  ||
                     elementHover.XmlName == "AppInput_TimeSlider"                                                           ||
                     elementHover.XmlName == "AppInput_UdpButtonLevel" || elementHover.XmlName == "AppInput_UdpButtonLevelRgb" || elementHover.XmlName == "AppInput_UdpButtonLevelRgbw" ||
                     elementHover.XmlName == "AppInput_UdpButtonLevelMired"                                                  ||
                     elementHover.XmlName == "AppInput_UdpChangeScene"                                                       ||
                     elementHover.XmlName == "AppOutput_UdpSenderLightLevel" || elementHover.XmlName == "AppOutput_UdpSenderState")
            {
              // Both the dragged and the hovered element must be UDP inputs or senders, and both
              // must resolve to a LanAppView. The drop then places the dragged element at the
              // hovered one's position, which can be in another view.
              if (item.element is AppInput_Udp || item.element is AppOutput_UdpSender)
              {
                if (elementHover is AppInput_Udp || elementHover is AppOutput_UdpSender)
                {
                  // Each element's LanAppView is looked up by XmlName; the drop later deletes the
                  // dragged element from the first one.
                  AppLanAppView appView1 = item.element.UserGetElementByXmlName("LanAppView") as AppLanAppView;
                  AppLanAppView appView2 = elementHover.UserGetElementByXmlName("LanAppView") as AppLanAppView;
                  if (appView1 != null && appView2 != null)
                  {
                    return DragDropEffects.Link;
                  }
                }
              }
            }

            {
              // Reached whenever no branch above returned: an input hovered over an input with the
              // same XmlName links, and the drop exchanges the two.
              AppInput eH = elementHover as AppInput;
              if (eH != null && eH.XmlName == item.element.XmlName)
              {
                return DragDropEffects.Link;
              }
            }
          }
          return DragDropEffects.None;
        }
        else
        {
          return DragDropEffects.None;
        }
      }
      else
      {
        return (DragDropEffects.Move);
      }
    }

    /// <summary>
    /// Applies the drop for the effect the drag-over handler returned. For Link it checks the pair
    /// again and branches on the hovered element's XmlName, changing the model directly. The UDP
    /// reordering block and the input exchange at the end are separate ifs, so they run in addition
    /// to whatever the else-if chain did. For Move it only calls the carrier's dlgDropEventHandler.
    /// bFlagExpand records that a group gained a member, so the output container is told to update.
    /// </summary>
    private void deviceTreeControl_OnDropEventHandler(DragElemenCarrier item, Common.Element elementHover, DragDropEffects effect, Point position, TreeNode nodeOver, object tagHover)
    {
      bool bFlagExpand = false;
      if (effect == DragDropEffects.Link)
      {
        if (item != null && item.element != null && elementHover != null && item.element != elementHover)
        {
          if (elementHover.XmlName == "AppOutputContainer")
          {
            try
            {
              // As in the drag-over check, only the group node's tag leads to creating a group; a
              // cast failure ends in the empty catch.
              if ((string)tagHover == tagGroupNode)
              {
                AppOutput_BLGear blG = item.element as AppOutput_BLGear;
                if (blG != null && !blG.IsPartOfOffsetGroup())
                {
                  // MakeNewOutput creates a new BLGroup, and the gear is added to it straight
                  // away.
                  actualApplication.MakeNewOutput("AppOutput_BLGroup", null, null).Add(blG);
                }
              }
            }
            catch
            {
            }
          }
          else if (elementHover.XmlName == "AppOutput_BLGroup")
          {
            AppOutput_BLGear blG = item.element as AppOutput_BLGear;
            if (blG != null)
            {
              // Gears used in a mix light are not added to a plain group.
              if (!blG.IsUsedInMixLight)
              {
                elementHover.Add(blG);
                // After the add, the gear and the group are passed to the static
                // RegionCheckAddDevice, with the two -1 arguments as they stand.
                AppApplication.RegionCheckAddDevice(elementHover as AppOutput_BLGroup, blG, -1, -1);
                if (nodeOver != null)
                {
                  // Expanding the node shows the newly added gear.
                  nodeOver.Expand();
                }
                bFlagExpand = true;
              }
            }
          }
          else if (elementHover.XmlName == "AppOutput_BLGear" && item.element.XmlName == "AppOutput_BLGear")
          {
            if (actualApplication != null)
            {
              // Dropping one gear onto another exchanges them through DesignExchangeGear, but only
              // when an application is loaded.
              actualApplication.DesignExchangeGear((AppOutput_BLGear)item.element, elementHover as AppOutput_BLGear);
            }
          }
          else if (elementHover.XmlName == "AppOutput_BLGroupMiredMix" ||
                   elementHover.XmlName == "AppOutput_BLGroupRgbMix"   ||
                   elementHover.XmlName == "AppOutput_BLGroupRgbwMix")
          {
            // A gear that belongs to a plain BLGroup is not moved into a mix group, and the drop
            // ends here.
            if (item.element.UserGetElementByXmlName("AppOutput_BLGroup") != null)
            {
              return;
            }
            // Looks for the gear's current mix group in this order: Mired, then Rgb, then Rgbw.
            Common.Element elementOld = item.element.UserGetElementByXmlName("AppOutput_BLGroupMiredMix");
            if (elementOld == null)
            {
              elementOld = item.element.UserGetElementByXmlName("AppOutput_BLGroupRgbMix");
              if (elementOld == null)
              {
                elementOld = item.element.UserGetElementByXmlName("AppOutput_BLGroupRgbwMix");
              }
            }
            // The gear leaves its old mix group only when that group differs from the target.
            if (elementOld != null && elementOld != elementHover)
            {
              elementOld.Delete(item.element);
            }
            elementHover.Add(item.element);
            bFlagExpand = true;
          }
          else if (elementHover.XmlName == "AppAction_Sequencer")
          {
            // The connect calls go through the sequencer's own Application, not through
            // actualApplication.
            AppAction action = elementHover as AppAction;
            if (action != null)
            {
              AppApplication application = action.Application;
              if (application != null)
              {
                if (item.element is AppOutput)
                {
                  AppAction actionForCase = null;
                  // actionForCase is required by the ref parameter, and its result is not used
                  // afterwards.
                  application.DesignConnectActionToOutputByAction(action, item.element as AppOutput, ref actionForCase, null);
                }
                else if (item.element is AppInput)
                {
                  application.DesignConnectInputToActionByAction(item.element as AppInput, action, null);
                }
              }
            }
          }
          else if (elementHover.XmlName == "LanAppView")
          {
            // A UDP element dropped on a view moves out of its current view into this one. Nothing
            // happens if it has no view or is already in this one.
            if (item.element is AppInput_Udp || item.element is AppOutput_UdpSender)
            {
              AppLanAppView appView2 = elementHover as AppLanAppView;
              if (appView2 != null)
              {
                AppLanAppView appView1 = item.element.UserGetElementByXmlName("LanAppView") as AppLanAppView;
                if (appView1 != null && appView1 != appView2)
                {
                  appView1.Delete(item.element);
                  appView2.Add(item.element);
                }
              }
            }
            else if (item.element is AppLanAppView)
            {
              // The index is read before the delete, so the dragged view is inserted where the
              // hovered view used to be. For [A,B,C], dragging A onto C gives index 2, then [B,C],
              // then [B,C,A]. Dragging C onto A gives index 0, then [A,B], then [C,A,B].
              int index = actualApplication.lanAppViewContainer.GetIndexOfElement(elementHover);
              this.actualApplication.lanAppViewContainer.Delete(item.element, true, true, true);
              this.actualApplication.lanAppViewContainer.AddAt(index, item.element);
              // A ChangeOrder message tells the container's listeners that the order has changed.
              this.actualApplication.lanAppViewContainer.SendMessage(new ChangeMessage(item.element, TypeMessage.ChangeOrder));
            }
          }
          // This is not part of the else-if chain above, so it runs for these hovered types
          // whatever the chain did.
          if (elementHover.XmlName == "AppInput_UdpButton"            || elementHover.XmlName == "AppInput_UdpSwitch"                  ||
              elementHover.XmlName == "AppInput_UdpPir"               || elementHover.XmlName == "AppInput_UdpEncoder"                 ||
              elementHover.XmlName == "AppInput_UdpSliderLevel"                                                                        ||
              elementHover.XmlName == "AppInput_UdpSliderMired"                                                                        ||
              elementHover.XmlName == "AppInput_UdpSliderRgb"                                                                          ||
              elementHover.XmlName == "AppInput_UdpLeadingLevel"                                                                       ||
              elementHover.XmlName == "AppInput_RegulationParameter"                                                                   ||
              elementHover.XmlName == "AppInput_TimeSlider"                                                                            ||
              elementHover.XmlName == "AppInput_UdpButtonLevel"       || elementHover.XmlName == "AppInput_UdpButtonLevelRgb"          ||
                                                                         elementHover.XmlName == "AppInput_UdpButtonLevelRgbw"         ||
              elementHover.XmlName == "AppInput_UdpButtonLevelMired"                                                                   ||
              elementHover.XmlName == "AppInput_UdpChangeScene"                                                                        ||
              elementHover.XmlName == "AppOutput_UdpSenderLightLevel" || elementHover.XmlName == "AppOutput_UdpSenderState")
          {
            if (elementHover is AppInput_Udp || elementHover is AppOutput_UdpSender)
            {
              AppLanAppView appView1 = item.element.UserGetElementByXmlName("LanAppView") as AppLanAppView;
              AppLanAppView appView2 = elementHover.UserGetElementByXmlName("LanAppView") as AppLanAppView;
              if (appView1 != null && appView2 != null)
              {
                // An index below 0 means the hovered element is not directly in appView2, and
                // nothing moves. Otherwise the same insert logic applies: for [a,b,c] in one view,
                // dragging a onto c gives index 2, then [b,c], then [b,c,a].
                int index = appView2.GetIndexOfElement(elementHover);
                if (index >= 0)
                {
                  appView1.Delete(item.element, true, true, true);
                  appView2.AddAt(index, item.element);
                  // Only the target view gets the ChangeOrder message, even when the element came
                  // from another view.
                  appView2.SendMessage(new ChangeMessage(item.element, TypeMessage.ChangeOrder));
                }
              }
            }
          }
          if (bFlagExpand)
          {
            AppOutput_BLGroup blGroup = elementHover as AppOutput_BLGroup;
            if (blGroup != null)
            {
              // The group's OutputContainer receives an Update message about itself, so that views
              // of the container show the new member.
              blGroup.OutputContainer.SendMessage(new ChangeMessage(blGroup.OutputContainer, TypeMessage.Update));
            }
          }
          // Also independent of the chain: inputs with the same XmlName are exchanged through the
          // hovered input's Application.
          AppInput elInput = elementHover as AppInput;
          if (elInput != null && elInput.XmlName == item.element.XmlName)
          {
            elInput.Application.DesignExchangeInput(item.element as AppInput, elInput);
          }
        }
      }
      else if (effect == DragDropEffects.Move)
      {
        // Move drops come from other controls and bring their own handler; if it is null, the drop
        // does nothing.
        if (item != null && item.dlgDropEventHandler != null)
        {
          item.dlgDropEventHandler();
        }
      }
    }

    #endregion

    /// <summary>
    /// Disposes the designer's components container only on an explicit dispose, then leaves the
    /// rest of the cleanup, child controls included, to UserControl.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.baseTreeControl_Room = new Common.Controls.BaseTreeControl();
      this.baseTreeControl_Device = new Common.Controls.BaseTreeControl();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.baseTreeControl_Room);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.baseTreeControl_Device);
      this.splitContainer1.Size = new System.Drawing.Size(476, 366);
      this.splitContainer1.SplitterDistance = 158;
      this.splitContainer1.TabIndex = 0;
      // 
      // baseTreeControl_Room
      // 
      this.baseTreeControl_Room.BackColor = System.Drawing.Color.Transparent;
      this.baseTreeControl_Room.Dock = System.Windows.Forms.DockStyle.Fill;
      this.baseTreeControl_Room.Location = new System.Drawing.Point(0, 0);
      this.baseTreeControl_Room.Name = "baseTreeControl_Room";
      this.baseTreeControl_Room.SelectElement = null;
      this.baseTreeControl_Room.Size = new System.Drawing.Size(476, 158);
      this.baseTreeControl_Room.TabIndex = 0;
      this.baseTreeControl_Room.OnDropEventHandler += new Common.Controls.DropEventHandler(this.zoneTreeControl_OnDropEventHandler);
      this.baseTreeControl_Room.OnDragOverEventHandler += new Common.Controls.DragOverEventHandler(this.zoneTreeControl_OnDragOverEventHandler);
      this.baseTreeControl_Room.OnSelectionChangeWithTag += new Common.Controls.TreeSelectionChangeEventHandlerWithTag(this.baseTreeControl_Room_OnSelectionChangeWithTag);
      // 
      // baseTreeControl_Device
      // 
      this.baseTreeControl_Device.BackColor = System.Drawing.Color.Transparent;
      this.baseTreeControl_Device.Dock = System.Windows.Forms.DockStyle.Fill;
      this.baseTreeControl_Device.Location = new System.Drawing.Point(0, 0);
      this.baseTreeControl_Device.Name = "baseTreeControl_Device";
      this.baseTreeControl_Device.SelectElement = null;
      this.baseTreeControl_Device.Size = new System.Drawing.Size(476, 204);
      this.baseTreeControl_Device.TabIndex = 0;
      this.baseTreeControl_Device.OnDropEventHandler += new Common.Controls.DropEventHandler(this.deviceTreeControl_OnDropEventHandler);
      this.baseTreeControl_Device.OnDragOverEventHandler += new Common.Controls.DragOverEventHandler(this.deviceTreeControl_OnDragOverEventHandler);
      this.baseTreeControl_Device.OnSelectionChangeWithTag += new Common.Controls.TreeSelectionChangeEventHandlerWithTag(this.baseTreeControl_Device_OnSelectionChangeWithTag);
      // 
      // AppTreeControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.splitContainer1);
      this.Name = "AppTreeControl";
      this.Size = new System.Drawing.Size(476, 366);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    #region Handler

    /// <summary>
    /// Platz zufügen
    /// </summary>
    private void Handler_AreaAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      // Does nothing when no application is loaded.
      if (actualApplication != null)
      {
        // AreaMakeNew creates the area, and the selection callback receives it under the
        // selectArea key.
        ViewBoxes.Area elArea = actualApplication.AreaMakeNew();
        if (m_OnTreeSelectionChange != null)
        {
          m_OnTreeSelectionChange("selectArea", actualApplication, elArea, null, null);
        }
        // Selecting the new node in the tree is deferred: the recall later calls DlgSelectNewArea
        // with elArea as tag1 and two null tags.
        ChangeMessageCenter.AddRecallHandler(50,
                                             new RecallItem.RecallEventHandler(DlgSelectNewArea),
                                             elArea, null, null);
      }
    }

    private void Handler_AreaZoneAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      // The clicked node's data must resolve to an Area, otherwise nothing is created.
      ViewBoxes.Area areaSelected = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.Area;
      if (actualApplication != null && areaSelected != null)
      {
        // The new zone is made by RegionMakeNew and added to the clicked area before it is
        // reported and queued for selection, as for a new area.
        ViewBoxes.ViewBoxRegion viewBoxRegion = actualApplication.RegionMakeNew();
        areaSelected.Add(viewBoxRegion);
        if (m_OnTreeSelectionChange != null)
        {
          m_OnTreeSelectionChange("selectViewBoxRegion", actualApplication, viewBoxRegion, null, null);
        }
        ChangeMessageCenter.AddRecallHandler(50,
                                             new RecallItem.RecallEventHandler(DlgSelectNewRegion),
                                             viewBoxRegion, null, null);
      }
    }

    private void Handler_AreaUp(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      // Any exception from the lookup or the move ends the command without a message.
      try
      {
        ViewBoxes.Area areaSelected = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.Area;
        // Moves the clicked area one place up in areaContainer.
        actualApplication.areaContainer.Up(areaSelected);
      }
      catch
      {
      }
    }

    private void Handler_AreaDown(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        ViewBoxes.Area areaSelected = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.Area;
        // Mirror of Handler_AreaUp: moves the area one place down.
        actualApplication.areaContainer.Down(areaSelected);
      }
      catch
      {
      }
    }

    private void Handler_AreaDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // parData must be a NodeTagInfo whose element is an Area.
        NodeTagInfo node = parData as NodeTagInfo;
        if (node != null)
        {
          ViewBoxes.Area area = node.element as ViewBoxes.Area;
          if (actualApplication != null && area != null)
          {
            // Yes passes true and No passes false to DesignDestroyArea; Cancel or closing the box
            // leaves the area untouched.
            DialogResult result = MessageBox.Show(Common.Resource.GetString("IDS_Q_DeleteVirtualDevices"), string.Empty,
                                                  System.Windows.Forms.MessageBoxButtons.YesNoCancel);
            switch (result)
            {
              case DialogResult.No:
                actualApplication.DesignDestroyArea(area, false);
                break;
              case DialogResult.Yes:
                actualApplication.DesignDestroyArea(area, true);
                break;
              default:
                break;
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Zone zufügen
    /// </summary>
    private void Handler_ZoneAdd(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      if (actualApplication != null)
      {
        // The new zone is always created. It goes into the Area of the clicked zone only when a
        // zone was clicked and that zone has an Area; otherwise it is not added to any area here.
        ViewBoxes.ViewBoxRegion newElement = actualApplication.RegionMakeNew();
        ViewBoxes.ViewBoxRegion oldElement = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.ViewBoxRegion;
        if (oldElement != null)
        {
          ViewBoxes.Area area = oldElement.UserGetElementByXmlName("Area") as ViewBoxes.Area;
          if (area != null)
          {
            area.Add(newElement);
          }
        }
        if (m_OnTreeSelectionChange != null)
        {
          m_OnTreeSelectionChange("selectViewBoxRegion", actualApplication, newElement, null, null);
        }
        ChangeMessageCenter.AddRecallHandler(50,
                                             new RecallItem.RecallEventHandler(DlgSelectNewRegion),
                                             newElement, null, null);
      }
    }

    /// <summary>
    /// Zone unter diesem Zimmer (wenn Zimmer markiert) übernehmen
    /// </summary>
    private void Handler_ZoneImport(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      if (actualApplication != null)
      {
        ViewBoxes.Area area = null;
        // The import target is the Area of a clicked zone, else a clicked Area, else null. It is
        // passed to HandlingImportOtherProjectData together with two nulls.
        ViewBoxes.ViewBoxRegion viewBoxRegion = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.ViewBoxRegion;
        if (viewBoxRegion != null)
        {
          area = (viewBoxRegion.UserGetElementByXmlName("Area") as ViewBoxes.Area);
        }
        if (area == null)
        {
          area = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.Area;
        }
        actualApplication.HandlingImportOtherProjectData(null, null, area);
      }
    }

    /// <summary>
    /// Jede Szene bekommt eigene Zone
    /// </summary>
    private void Handler_MakeZoneForEachGroup(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      if (actualApplication != null)
      {
        // Visits every zone, or only the clicked one when a zone was clicked. In each zone, the
        // first action mapping without an actionCase stays, and every further one gets its own new
        // zone, named after it, placed in the same Area and moved there. A zone with m1, m2 and m3
        // keeps m1 and produces two new zones. The count is taken before the loop, so zones
        // created during it are not visited.
        int count = actualApplication.viewBoxRegionContainer.Count;
        ViewBoxes.ViewBoxRegion viewBoxRegionSelected = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.ViewBoxRegion;
        for (int i = 0; i < count; i++)
        {
          ViewBoxes.ViewBoxRegion viewBoxRegion = actualApplication.viewBoxRegionContainer.GetElement(i) as ViewBoxes.ViewBoxRegion;
          if (viewBoxRegion != null && (viewBoxRegionSelected == null || viewBoxRegionSelected == viewBoxRegion))
          {
            int countGroup = 0;
            for (int j = 0; j < actualApplication.actionMappingContainer.Count; j++)
            {
              AppActionMapping actionMapping = actualApplication.actionMappingContainer[j] as AppActionMapping;
              // Only mappings without an actionCase are counted.
              if (actionMapping != null && actionMapping != null && actionMapping.actionCase == null)
              {
                if (AppApplication.IsActionMappingPartOfViewRegion(actionMapping, viewBoxRegion))
                {
                  countGroup++;
                  // The first matching mapping stays in the original zone; the split starts from
                  // the second one.
                  if (countGroup > 1)
                  {
                    ViewBoxes.ViewBoxRegion newRegion = actualApplication.RegionMakeNew();
                    // AutoTitel titles the new zone from the mapping's text, joined with a blank
                    // separator, using the remaining arguments as they stand.
                    actualApplication.viewBoxRegionContainer.AutoTitel(newRegion, actionMapping.ToString(),
                                                                       Element.TitleSeperator.Blank, 0, false);
                    if (viewBoxRegion != null)
                    {
                      // The new zone joins the original zone's Area when it has one.
                      ViewBoxes.Area itsArea = viewBoxRegion.UserGetElementByXmlName("Area") as ViewBoxes.Area;
                      if (itsArea != null)
                      {
                        itsArea.Add(newRegion);
                      }
                    }
                    // DesignMoveActionMapping takes the mapping out of the old zone and puts it
                    // into the new one.
                    actualApplication.DesignMoveActionMapping(actionMapping, viewBoxRegion, newRegion);
                  }
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Selecting new element on platz and activate changing the name
    /// </summary>
    /// <param name="tag1">node you want</param>
    /// <param name="tag2">not used</param>
    /// <param name="tag3">not used</param>
    private void DlgSelectNewArea(object tag1, object tag2, object tag3)
    {
      // Recall target for Handler_AreaAdd; tag1 holds the new area, and anything that is not an
      // Element arrives as null.
      SetArea(actualApplication, tag1 as Element);
    }

    /// <summary>
    /// Selecting new element and activate changing the name
    /// </summary>
    /// <param name="tag1">node you want</param>
    /// <param name="tag2">not used</param>
    /// <param name="tag3">not used</param>
    private void DlgSelectNewRegion(object tag1, object tag2, object tag3)
    {
      // Recall target for the zone add commands; SetZone receives the new zone with a null third
      // argument.
      SetZone(actualApplication, tag1 as Element, null);
    }

    // Lösche alle Zonen die keine Elemente enthalten
    private void Handler_ZonesDeleteAll(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // Walks backwards so that destroying a zone does not shift the indices still to be
          // visited. With empty zones at 1 and 3, index 3 goes first, then 1.
          for (int i = actualApplication.viewBoxRegionContainer.Count - 1; i >= 0; i--)
          {
            ViewBoxes.ViewBoxRegion viewBoxRegion = actualApplication.viewBoxRegionContainer.GetElement(i) as ViewBoxes.ViewBoxRegion;
            // A Count of 0 means the zone holds no elements. It is destroyed with false, as the No
            // answer of the single delete dialog does.
            if (viewBoxRegion != null && viewBoxRegion.Count == 0)
            {
              actualApplication.DesignDestroyRegion(viewBoxRegion, false);
            }
          }
        }
      }
      catch
      {
      }
    }

    // Zone loeschen
    private void Handler_ZoneDelete(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        NodeTagInfo node = parData as NodeTagInfo;
        if (node != null)
        {
          ViewBoxes.ViewBoxRegion viewBoxRegion = node.element as ViewBoxes.ViewBoxRegion;
          if (actualApplication != null && viewBoxRegion != null)
          {
            // Yes and No map to true and false for the first flag; the second argument is false in
            // both cases.
            DialogResult result = MessageBox.Show(Common.Resource.GetString("IDS_Q_DeleteVirtualDevices"), string.Empty,
                                                  System.Windows.Forms.MessageBoxButtons.YesNoCancel);
            switch (result)
            {
              case DialogResult.No:
                actualApplication.DesignDestroyRegion(viewBoxRegion, false, false);
                break;
              case DialogResult.Yes:
                actualApplication.DesignDestroyRegion(viewBoxRegion, true, false);
                break;
              default:
                break;
            }
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_ZoneCopy(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // Copies the clicked zone inside the same application, passing "copy" to
        // CopyViewBoxRegion.
        ViewBoxes.ViewBoxRegion selectedElement = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.ViewBoxRegion;
        if (selectedElement != null && actualApplication != null)
        {
          actualApplication.CopyViewBoxRegion(selectedElement, actualApplication, "copy");
        }
      }
      catch
      {
      }
    }

    private void Handler_ZoneCopyIntoApplication(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // Here parData is the menu's ToolStripItem, not a tree node. Its Tag carries a
        // TagDataExpander holding the zone at 0 and the target application at 1.
        ToolStripItem node = parData as ToolStripItem;
        if (node != null)
        {
          // A Tag of another type makes this cast throw, and the catch ends the command.
          TagDataExpander tagList = (TagDataExpander)node.Tag;
          if (tagList != null)
          {
            ViewBoxes.ViewBoxRegion selectedElement = tagList.Get(0) as ViewBoxes.ViewBoxRegion;
            AppApplication targetApplication = tagList.Get(1) as AppApplication;
            // Copying into the current application is skipped here; Handler_ZoneCopy covers that
            // case.
            if (selectedElement != null && actualApplication != null && targetApplication != null &&
                targetApplication != actualApplication)
            {
              actualApplication.CopyViewBoxRegion(selectedElement, targetApplication, "copy");
            }
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_ZoneUp(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // A zone inside an Area moves within that Area; a zone without one moves within
        // viewBoxRegionContainer.
        ViewBoxes.ViewBoxRegion viewBoxRegion = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.ViewBoxRegion;
        if (viewBoxRegion != null)
        {
          Element area = viewBoxRegion.UserGetElementByXmlName("Area");
          if (area != null)
          {
            area.Up(viewBoxRegion);
          }
          else
          {
            actualApplication.viewBoxRegionContainer.Up(viewBoxRegion);
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_ZoneDown(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // Mirror of Handler_ZoneUp: moves the zone one place down within its Area or the
        // container.
        ViewBoxes.ViewBoxRegion viewBoxRegion = NodeTagInfo.GetNodeTagInfo_Element(parData) as ViewBoxes.ViewBoxRegion;
        if (viewBoxRegion != null)
        {
          Element area = viewBoxRegion.UserGetElementByXmlName("Area");
          if (area != null)
          {
            area.Down(viewBoxRegion);
          }
          else
          {
            actualApplication.viewBoxRegionContainer.Down(viewBoxRegion);
          }
        }
      }
      catch
      {
      }
    }

    private void Handler_ActionMappingCopy(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // The node's element is the mapping, and its tag is the zone it is shown under. The copy
        // goes into that same zone through the mapping's own PropApplication.
        AppActionMapping selectedElement = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppActionMapping;
        NodeTagInfo node = parData as NodeTagInfo;
        if (node != null)
        {
          ViewBoxes.ViewBoxRegion viewBoxRegion = node.tag as ViewBoxes.ViewBoxRegion;
          if (viewBoxRegion != null && selectedElement != null)
          {
            AppApplication application = selectedElement.PropApplication;
            if (application != null)
            {
              application.DesignCopyActionMapping(selectedElement, viewBoxRegion, "copy");
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Kopiert die Zuordnung in die zweite Zone
    /// </summary>
    /// <param name="parControlMenuEntry"></param>
    /// <param name="parData"></param>
    /// <param name="parSender"></param>
    private void Handler_ActionMappingCopyIntoZone(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // Same lookups as Handler_ActionMappingCopy, but the target is always the zone at index 1
        // of viewBoxRegionContainer. At least two zones are therefore needed. For zones
        // [Z0,Z1,Z2], a mapping shown under Z2 is copied into Z1, while one shown under Z1 is not
        // copied.
        AppActionMapping selectedElement = NodeTagInfo.GetNodeTagInfo_Element(parData) as AppActionMapping;
        NodeTagInfo node = parData as NodeTagInfo;
        if (node != null)
        {
          ViewBoxes.ViewBoxRegion viewBoxRegion = node.tag as ViewBoxes.ViewBoxRegion;
          if (viewBoxRegion != null && selectedElement != null)
          {
            AppApplication application = selectedElement.PropApplication;
            if (application != null && application.viewBoxRegionContainer.Count >= 2)
            {
              ViewBoxes.ViewBoxRegion toRegion = 
                      application.viewBoxRegionContainer.GetElement(1) as ViewBoxes.ViewBoxRegion;
              if (toRegion != null && toRegion != viewBoxRegion)
              {
                application.DesignCopyActionMapping(selectedElement, toRegion, "copy");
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
    /// dummy
    /// </summary>
    /// <param name="parControlMenuEntry"></param>
    /// <param name="parData"></param>
    /// <param name="parSender"></param>
    private void Handler_Dummy(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
    }

    /// <summary>
    /// Eingänge und Ausgänge alphabetisch sortieren
    /// </summary>
    private void Handler_OrderAlphabetically(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (actualApplication != null)
        {
          // After sorting inputs and outputs, the zone display is reset with null, and
          // selectViewBoxRegion is raised with no element.
          actualApplication.inputContainer.OrderAlphabetically();
          actualApplication.outputContainer.OrderAlphabetically();
          SetZone(actualApplication, null, null);
          m_OnTreeSelectionChange("selectViewBoxRegion", actualApplication, null, null, null);
        }
      }
      catch
      {
      }
    }

    private void Handler_PreparingReplacementDevices(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      // Either source is enough: a non-empty openFromOsrsdFileName, or, when flagOpenAsUploadFile
      // is set, a bralatixData stream with data.
      bool bFlagOK = false;
      // Reads the current application from AppApplicationCenter, not from this control's
      // actualApplication field.
      AppApplication app = AppApplicationCenter.applicationContainer.GetActualApplication();
      if (app != null)
      {
        if (!string.IsNullOrEmpty(app.openFromOsrsdFileName))
        {
          bFlagOK = true;
        }
        if (app.flagOpenAsUploadFile)
        {
          if (app.bralatixData.stream != null && app.bralatixData.stream.Length > 0)
          {
            bFlagOK = true;
          }
        }
        if (bFlagOK)
        {
          app.HandlingOpenReplaceDeviceConfig();
        }
        else
        {
          // With neither source available, only this message is shown, and no replacement dialog
          // opens.
          MessageBox.Show("Replace device preparation only possible from *.osrdpc2u and *.osrsd file");
        }
      }
    }

    /// <summary>
    /// Handling feature option window
    /// </summary>
    private void Handler_OptionFeature(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (this.actualApplication != null)
        {
          // Opens the application's option dialog only when an application is loaded.
          this.actualApplication.OpenApplicationOptionDialog();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Handling replace device option window
    /// </summary>
    private void Handler_OptionDeviceService(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        // This local hides the actualApplication field and is read from AppApplicationCenter
        // instead.
        AppApplication actualApplication = AppApplicationCenter.applicationContainer.GetActualApplication();
        if (actualApplication != null && actualApplication.daliUnit != null)
        {
          // The RestDeviceAdapter is found under daliUnit by XmlName. The replace form opens,
          // modally, only when CheckConnection succeeds; otherwise nothing is shown.
          CloudEmma.RestDeviceAdapter restAdapter =
            actualApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
          if (restAdapter != null && restAdapter.CheckConnection())
          {
            CytaVik.Professional.Forms.IotDeviceReplaceForm replaceDevice = new CytaVik.Professional.Forms.IotDeviceReplaceForm();
            replaceDevice.SetData(restAdapter);
            replaceDevice.ShowDialog();
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Handling group light state option window
    /// </summary>
    private void Handler_GroupLightState(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        AppApplication actualApplication = AppApplicationCenter.applicationContainer.GetActualApplication();
        if (actualApplication != null && actualApplication.daliUnit != null)
        {
          // Same lookup and connection check as Handler_OptionDeviceService, but this one opens
          // the group state form.
          CloudEmma.RestDeviceAdapter restAdapter =
            actualApplication.daliUnit.GetElementByXmlName("RestDeviceAdapter") as CloudEmma.RestDeviceAdapter;
          if (restAdapter != null && restAdapter.CheckConnection())
          {
            CytaVik.Professional.Forms.IotGroupStateForm groupState = new CytaVik.Professional.Forms.IotGroupStateForm();
            groupState.SetData(restAdapter);
            groupState.ShowDialog();
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Handling search device
    /// </summary>
    private void Handler_DaliSearchDevice(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (this.actualApplication != null)
        {
          // Starts the search on this control's own actualApplication.
          this.actualApplication.HandlingSearch();
        }
      }
      catch
      {
      }
    }

    private void Handler_PresetConfig(ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      try
      {
        if (this.actualApplication != null)
        {
          // The preset form receives the application through SetData before it is shown modally.
          DaliApplication.Forms.PresetConfigForm presetConfigForm = new Forms.PresetConfigForm();
          presetConfigForm.SetData(this.actualApplication);
          presetConfigForm.ShowDialog();
        }
      }
      catch
      {
      }
    }

    #endregion
  }
}
