/*
 * Panel that shows the view boxes and connecting lines of one ViewBoxRegion for a single region
 * index, and keeps them in step with the region's change messages. SetViewBoxRegion rebuilds the
 * panel from the region's elements. After that, add, remove, clear and value messages update it
 * piece by piece, while scroll positions saved on removal are restored on the next add. Box
 * controls are not created here: a factory event supplies them, and other events handle selection,
 * deletion and copying. Lines can only be drawn once both end boxes have controls on the panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace ViewBoxes.Controls
  {
  // ############################################

  // ############################################
  public partial class ViewBoxRegionControl : BoxControlPanel
    {
    public MessageListenerHelper        messageListener;
    public ProvideLineContectMenuStripHandler provideLineContectMenuStripHandler;
    /// <summary>
    /// While suspend is set, every change message is ignored. Messages whose index is below
    /// suspendIndex are dropped as well.
    /// </summary>
    public bool                         suspend;
    public int                          suspendIndex;
    /// <summary>
    /// Margin and raster step in pixels; ViewBoxControl uses them to turn its pixel position back
    /// into grid cells.
    /// </summary>
    public int                          randX = 50;
    public int                          randY = 50;
    public int                          rasterX = 50;
    public int                          rasterY = 50;
    /// <summary>
    /// Scroll position saved before a removal or clear and reapplied after the next added element.
    /// </summary>
    private int                         scrollX;
    private int                         scrollY;
    public     string                   debugName = string.Empty;

    public event MakeNewViewBoxControlEventHandler OnMakeNewViewBoxControlEventHandler;
    public event SelectElementEventHandler OnSelectElementEventHandler;
    public event DeleteViewBoxEventHandler OnDeleteViewBoxEventHandler;
    public event DropCopyEventHandler      OnDropCopyEventHandler;
    public event DragOverCopyEventHandler  OnDragOverCopyEventHandler;

    ViewBoxRegion           viewBoxRegion;
    public ViewBoxRegion ViewBoxRegion
      {
      get
        {
        return viewBoxRegion;
        }
      set
        {
        // Reassigning the same region does nothing, so the panel is not rebuilt.
        if(viewBoxRegion != value)
          SetViewBoxRegion(value);
        }
      }
    /// <summary>
    /// Only view boxes whose own region index equals this value are shown on this panel. Background
    /// picture updates from change messages apply only at index 0.
    /// </summary>
    byte                    regionIndex;                 
    public byte RegionIndex
      {
      get
        {
        return regionIndex;
        }
      set
        {
        regionIndex = value;
        }
      }
    bool                    autoShowBackgroundPicture =true;
    public bool AutoShowBackgroundPicture
      {
      get
        {
        return autoShowBackgroundPicture;
        }
      set
        {
        autoShowBackgroundPicture = value;
        }
      }
    int counter;

    public ViewBoxRegionControl()
      {
      //
      // Für die Unterstützung des Windows Forms-Designer - erforderlich
      //
      InitializeComponent();

      messageListener = new MessageListenerHelper(this, DoChangeMessageEventHandler, "ViewBoxRegion");
      }

    /// <summary>
    /// Order matters here. The old region's box controls are destroyed and the listener
    /// disconnected before the new region is stored and connected. The boxes and lines are then
    /// rebuilt in container order.
    /// </summary>
    public void SetViewBoxRegion(ViewBoxRegion viewBoxRegion)
      {
      if(this.viewBoxRegion == viewBoxRegion)
        return;
      
      // A new region always starts scrolled to the top left.
      scrollX = 0;
      scrollY = 0;
      
      if(this.viewBoxRegion != null && this.viewBoxRegion != null)
        {
        Clear_ViewBox();
        messageListener.Disconnect();
        }

      this.viewBoxRegion = viewBoxRegion;
      messageListener.SingleConnect(viewBoxRegion);
      if(this.viewBoxRegion == null)
        {
        // Without a region the background is cleared and the panel stays empty.
        BackImageFile = string.Empty;
        return;
        }

      // With autoShowBackgroundPicture off, the region's picture is not shown.
      if(autoShowBackgroundPicture)
        {
        BackImageFile = viewBoxRegion.pictureFileName.Text;
        BackImageZoom = viewBoxRegion.backImageZoom.Wert;
        }
      else
        BackImageFile = string.Empty;

      // A line listed before its end boxes finds no controls for them and is not drawn, because
      // Add_ViewBoxLine needs both boxes already on the panel.
      for(int i=0; i < viewBoxRegion.Count; i++)
        {
        Element element;

        element = viewBoxRegion.GetElement(i);
        ViewBox viewBox1 = element as ViewBox;
        if(viewBox1 != null)
          Add_ViewBox(viewBox1);
        else
          {
          ViewBoxLine vb = element as ViewBoxLine;
          if(vb !=null)
            Add_ViewBoxLine(vb);
          }
        }
      }

    public void StoreScrollPosition()
      {
      }


    /// <summary>
    /// Translates region messages into panel changes.
    /// </summary>
    public void DoChangeMessageEventHandler(ChangeMessage message)
      {
      if(suspend)
        return;

      if(message.index < suspendIndex)
        return;

      switch(message.type)
        {
        case TypeMessage.AddElement:
          {
          ViewBox addViewBox;
          ViewBoxLine addViewBoxLine;

          addViewBox = message.element as ViewBox;
          addViewBoxLine = message.element as ViewBoxLine;
          if(addViewBox != null)
            Add_ViewBox(addViewBox);
          else
            if(addViewBoxLine != null)
              Add_ViewBoxLine(addViewBoxLine);
          // Restores the scroll position saved by the last remove or clear, so adding an element
          // does not jump the view.
          ScrollWindow2Pos(scrollX,scrollY);
          }
          break;

        case TypeMessage.RemoveElement:
          {
          ViewBox removeViewBox;
          ViewBoxLine removeViewBoxLine;

          // The position is captured before the removal changes the panel content.
          scrollX = GetScrollPositionX();
          scrollY = GetScrollPositionY();
          removeViewBox = message.element as ViewBox;
          if(removeViewBox != null)
            Remove_ViewBox(removeViewBox);
          else
            {
            removeViewBoxLine = message.element as ViewBoxLine;
            if(removeViewBoxLine != null)
              Delete_ViewBoxLine(removeViewBoxLine);
            }
          }
          break;

        case TypeMessage.ClearContainer:
          {
          ViewBoxRegion clearViewBoxRegion;

          scrollX = GetScrollPositionX();
          scrollY = GetScrollPositionY();
          clearViewBoxRegion = message.element as ViewBoxRegion;
          // Messages for any other region are ignored.
          if(viewBoxRegion == clearViewBoxRegion)
            {
            Clear_ViewBox();
            Clear_ViewBoxLine();
            }
          }
          break;

        case TypeMessage.ChangeValue:
          // A null name stands for any value. The break after setting the picture means a
          // pictureFileName message never reaches the zoom check below.
          if(message.name == null || message.name == "pictureFileName")
            if(regionIndex == 0)
              {
              BackImageFile = viewBoxRegion.pictureFileName.Text;
              break;
              }
          if(message.name == null|| message.name == "backImageZoom" )
            if(regionIndex == 0 && viewBoxRegion.backImageZoom.Valid)
              BackImageZoom = viewBoxRegion.backImageZoom.Wert;
          break;

        // Order changes need no panel update and are ignored.
        case TypeMessage.ChangeOrder:
        case TypeMessage.ChangeOrderUp:
        case TypeMessage.ChangeOrderDown:
          break;
        }
      }

    /// <summary>
    /// Skips null boxes, boxes of another region index, and the case where no factory handler is
    /// attached. The factory may also return null to leave a box out.
    /// </summary>
    public void Add_ViewBox(ViewBox viewBox)
      {
      ViewBoxControl viewBoxControl = null;


      if(viewBox == null || viewBox.regionIndex.Wert != regionIndex)
        return;

      if(OnMakeNewViewBoxControlEventHandler != null)
        {
        viewBoxControl = OnMakeNewViewBoxControlEventHandler(viewBox, this);
        if(viewBoxControl != null)
          {
          RedrawLock();
          BoxAdd2Panel(viewBoxControl, viewBox.x.Wert, viewBox.y.Wert);
          RedrawUnLock();
          }
        }
      }

    /// <summary>
    /// Only the first control showing the box is destroyed and removed, and the loop then stops.
    /// </summary>
    public void Remove_ViewBox(ViewBox viewBox)
      {
      ViewBoxControl viewBoxControl = null;

      foreach(BoxControl boxControl in boxControlList)
        {
        viewBoxControl = boxControl as ViewBoxControl;
        if(viewBoxControl != null)
          {
          if(viewBoxControl.viewBox == viewBox)
            {
            viewBoxControl.Destroy();
            RedrawLock();
            BoxRemove(viewBoxControl);
            RedrawUnLock();
            break;
            }
          }
        }
      }

    /// <summary>
    /// Each control is destroyed first so its message listener disconnects, and only then are all
    /// boxes cleared from the panel.
    /// </summary>
    public void Clear_ViewBox()
      {
      ViewBoxControl viewBoxControl = null;

      foreach(BoxControl boxControl in boxControlList)
        {
        viewBoxControl = boxControl as ViewBoxControl;
        if(viewBoxControl != null)
          {
          viewBoxControl.Destroy();
          }
        }
      BoxClearAll();
      }

    /// <summary>
    /// Returns early when this line object is already present as connection data, which prevents
    /// duplicate connections. The optional context menu is requested for the two end boxes.
    /// </summary>
    public void Add_ViewBoxLine(ViewBoxLine viewBoxLine)
      {
      ContextMenuStrip contextMenu=null;

      if(hasConnectionUserData(viewBoxLine))
        return;

      ViewBoxControl boxControl0 = GetViewBoxControlByViewBox(viewBoxLine.startBox);
      ViewBoxControl boxControl1 = GetViewBoxControlByViewBox(viewBoxLine.endBox);

      if(boxControl0 != null && boxControl1 != null)
        {
        if(provideLineContectMenuStripHandler != null)
          {
          contextMenu = provideLineContectMenuStripHandler(viewBoxLine.startBox, viewBoxLine.endBox);
          }
        ConnectionSet(boxControl0, boxControl1, viewBoxLine, contextMenu);
        }
      }

    /// <summary>
    /// The connection is found by its two end controls rather than by the line object. Either may
    /// be null when its box is not on this panel.
    /// </summary>
    public void Delete_ViewBoxLine(ViewBoxLine viewBoxLine)
      {
      ViewBoxControl v0 = GetViewBoxControlByViewBox(viewBoxLine.startBox);
      ViewBoxControl v1 = GetViewBoxControlByViewBox(viewBoxLine.endBox);
      ConnectionRemove(v0, v1);
      }

    public void Clear_ViewBoxLine()
      {
      ConnectionClearAll();
      }

    /// <summary>
    /// Fixed values independent of the arguments: size 0, box width 33 and line steps of 20.
    /// </summary>
    public int GetMaxSizeY(int y, int defaultSize)
      {
      return 0;
      }


    public int GetBoxWidth(ViewBox viewBox)
      {
      return 33;
      }

    public int GetLineStepStart()
      {
      return 20;
      }
    
    public int GetLineStepDelta()
      {
      return 20;
      }


    /// <summary>
    /// A direct cast, so a negative input wraps around: for example, -1 becomes 4294967295.
    /// </summary>
    public uint RealPositionToRasterX(int realX)
      {
      uint result=(uint)realX;

      return result;
      }

    public uint RealPositionToRasterY(int realY)
      {
      uint result=(uint)realY;

      return result;
      }


    /// <summary>
    /// Asks each view box control to reapply its stored raster position.
    /// </summary>
    public void UpdatePosition()
      {
      foreach(BoxControl boxControl in boxControlList)
        {
        ViewBoxControl viewBoxControl = boxControl as ViewBoxControl;
        if(viewBoxControl != null)
          viewBoxControl.UpdatePosition();
        }
      }

    public void SelectConnectedToElement(Element element, bool flagSourceControl)
      {
      SelectConnectedToElement(element, flagSourceControl, null);
      }

    /// <summary>
    /// Each control is asked, with this panel's Tag, whether it selects itself for the element. For
    /// every control that does, and when a clicked box is given, a new line from that control's box
    /// to the clicked box is added to the region. The selection event fires only for a source
    /// control with a non-null element.
    /// </summary>
    public void SelectConnectedToElement(Element element, bool flagSourceControl, ViewBox parSelectViewBox)
      {
      foreach(BoxControl boxControl in boxControlList)
        {
        ViewBoxControl viewBoxControl = boxControl as ViewBoxControl;
        if(viewBoxControl != null)
          {
          if(viewBoxControl.SelectConnectedToElement(element, Tag) && parSelectViewBox!=null)
            {
            ViewBoxLine viewBoxLine;

            // Eine Linie von diesem BoxControl zu parSelectViewBox (auf den man geclickt hat)
            viewBoxLine = new ViewBoxLine(viewBoxControl.viewBox, parSelectViewBox);
            viewBoxRegion.Add(viewBoxLine);
            }
          }
        }

      if(flagSourceControl && element != null)
        {
        if(OnSelectElementEventHandler != null)
          OnSelectElementEventHandler(this, element);
        }
      }

    private void panel_DoubleClick(object sender, EventArgs e)
      {
      // Passing a null element means no lines are created and no selection event is raised.
      SelectConnectedToElement(null, true);
      }

    private void panel_Click(object sender, EventArgs e)
      {
      SelectConnectedToElement(null, true);
      }


    /// <summary>
    /// Returns true only when a region, a box and a delete handler are all present and the handler
    /// reports success.
    /// </summary>
    public bool DeleteViewBox(ViewBox viewBox)
      {
      if(viewBoxRegion!=null && viewBox!=null)
        if(OnDeleteViewBoxEventHandler != null)
          if(OnDeleteViewBoxEventHandler(viewBox, viewBoxRegion))
            {
            return true;
            }
      return false;
      }

    #region Testroutines
    /// <summary>
    /// Creates a region if there is none yet, then adds a numbered test box at raster cell (2,1).
    /// </summary>
    private void btn_Add_Click(object sender, System.EventArgs e)
      {
      if(viewBoxRegion == null)
        {
        ViewBoxRegion newViewBox = new ViewBoxRegion();
        SetViewBoxRegion(newViewBox);
        }
      ViewBox viewBox;
      viewBox = new ViewBox();
      viewBox.x.ValidWert =  2;
      viewBox.y.ValidWert =  1;
      viewBox.titel.ValidText = "Feld "+counter;
      viewBoxRegion.Add(viewBox);
      counter++;
      }

    #endregion

    private void panel_MouseDoubleClick(object sender, MouseEventArgs e)
      {
      }

    /// <summary>
    /// Linear search by reference; returns null when no control shows the box.
    /// </summary>
    public ViewBoxControl GetViewBoxControlByViewBox(ViewBox viewBox)
      {
      foreach(BoxControl boxControl in boxControlList)
        {
        ViewBoxControl viewBoxControl = boxControl as ViewBoxControl;
        if(viewBoxControl != null)
          {
          if(viewBoxControl.viewBox == viewBox)
            return viewBoxControl;
          }
        }
      return null;
      }
    }
  }
