/*
 * Base control for one view box drawn inside a region panel. It listens for value changes on its
 * view box element and moves itself to the element's x and y grid position through the owning
 * region control. It also offers helpers over the inherited category and item lists that find
 * entries by their attached user data and update titles and colours under a redraw lock. It
 * further acts as a drag-and-drop source that starts a drag only after the pointer leaves a small
 * threshold box. Init must run, directly or through the two-argument constructor, before messages
 * arrive, and Destroy disconnects the listener again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Controls;

namespace ViewBoxes.Controls
  {
  public class ViewBoxControl : BoxControl
    {
    public ViewBox                      viewBox;
    public MessageListenerHelper        messageListener;
    public ViewBoxRegionControl         viewBoxRegionControl;
    /// <summary>
    /// Taken from the shared static debugCounter in Init, so each initialised control gets the next
    /// number in creation order.
    /// </summary>
    public int                          debugId;
    public static int                   debugCounter;

    /// <summary>
    /// Compares user data by reference with the given object. parCategoryIndex must be a valid
    /// category index, because it is used without a range check.
    /// </summary>
    public bool ExistItemDataInExpander(int parCategoryIndex, object parData)
      {
      for(int j=0; j < categoryList[parCategoryIndex].ItemList.Count; j++)
        {
        if(categoryList[parCategoryIndex].ItemList[j].Data.UserData == parData)
          return true;
        }
      return false;
      }

    /// <summary>
    /// Returns the category index of the item carrying parData, and -1 when parData is null.
    /// </summary>
    public int ExpanderItemDataGetExpanderIndex(object parData)
      {
      int index0 = -1;
      int index1 = -1;

      if(parData != null)
        GetDataIndex(parData, BoxDataType.Item, ref index0, ref index1);
      return index0;
      }

    /// <summary>
    /// Same lookup as above, but passes parExistIndex on to GetDataIndex.
    /// </summary>
    public int ExpanderItemDataGetExpanderIndex(object parData, int parExistIndex)
      {
      int index0 = -1;
      int index1 = -1;

      if(parData != null)
        GetDataIndex(parData, parExistIndex, BoxDataType.Item, ref index0, ref index1);
      return index0;
      }

    // gibt die User_Data des (Daten_)-Elementes zurück in welchem der ITem ist

    public object ExpanderGetDataByItemData(object parData)
      {
      int index0 = -1;
      int index1 = -1;
      // Starts as a boxed int 0, so a null argument or an unmatched item returns 0 rather than
      // null. Callers must therefore test the type of the result.
      object res = 0;

      if(parData != null)
        {
        GetDataIndex(parData, BoxDataType.Item, ref index0, ref index1);
        // Both indices must be found before the owning category's user data is returned.
        if(index0 != -1 && index1 != -1)
          res = CategoryList[index0].Data.UserData;
        }
      return res;
      }

    public void ExpanderItemDataRemove(object parData)
      {
      }

    // #####################
    // Category
    // #####################

    // ########################
    // Farbe ändern
    // ########################


    public void ExpanderChangeColour(int parExpanderIndex, Color parColour)
      {
      // Indices outside the category list are ignored silently. The colour change is wrapped in a
      // redraw lock so the panel repaints once.
      if(parExpanderIndex >= 0 && parExpanderIndex < CategoryList.Count)
        {
        BoxControlPanel.RedrawLock();
        CategoryList[parExpanderIndex].Data.LedColor = parColour;
        BoxControlPanel.RedrawUnLock();
        }
      }

    // ########################
    // Titel ändern
    // ########################




    public void ExpanderChangeTitel(Element parDataElement, bool parFlagTitelFull)
      {
      ExpanderChangeTitel(parDataElement, parFlagTitelFull, null);
      }

    public delegate string GetTitelHandler(Element parElement, bool parFlagTitelFull, Element parCategoryElement);

    /// <summary>
    /// Both shorter overloads funnel into the four-argument version, with no text-info lookup and,
    /// in the first case, no title delegate.
    /// </summary>
    public void ExpanderChangeTitel(Element parDataElement, bool parFlagTitelFull, GetTitelHandler parDlgGetTitel)
      {
      ExpanderChangeTitel(parDataElement, parFlagTitelFull, false, parDlgGetTitel);
      }

    /// <summary>
    /// Scans every category and item. Any whose element is parDataElement or contains it gets a new
    /// title. A supplied delegate always decides the title. Without one, parFlagTitelFull picks the
    /// full title, or the "ViewBoxCategory" text info for categories when parFlagGetTextInfo is
    /// set, and otherwise the short title.
    /// </summary>
    public void ExpanderChangeTitel(Element parDataElement, bool parFlagTitelFull, bool parFlagGetTextInfo, GetTitelHandler parDlgGetTitel)
      {
      Element categoryElement = null;
      bool redrawLocked = false;

      try
        {
        if(parDataElement != null)
          {
          BoxControlPanel.RedrawLock();
          redrawLocked = true;
          foreach(BoxControlCategory category in CategoryList)
            {
            categoryElement = category.Data.UserData as Element;
            if(categoryElement != null && categoryElement.IsThisOrChild(parDataElement))
              {
              if(parDlgGetTitel == null)
                {
                if(parFlagTitelFull)
                  {
                  if(parFlagGetTextInfo)
                    {
                    string deviceInfo = categoryElement.GetTextInfo("ViewBoxCategory");
                    category.Data.Title = deviceInfo;
                    }
                  else
                    category.Data.Title = categoryElement.TitelFull.Text;
                  }
                else
                  {
                  category.Data.Title = categoryElement.Titel.Text;
                  }
                }
              else
                {
                // For a category the delegate receives null as the category argument.
                category.Data.Title = parDlgGetTitel(categoryElement, parFlagTitelFull, null);
                }
              }
            foreach(BoxControlCategoryItem item in category.ItemList)
              {
              Element element = item.Data.UserData as Element;
              if(element!=null && element.IsThisOrChild(parDataElement))
                {
                if(parDlgGetTitel == null)
                  {
                  if(parFlagTitelFull)
                    item.Data.Title = element.TitelFull.Text;
                  else
                    item.Data.Title = element.Titel.Text;
                  }
                else
                  {
                  // categoryElement is the user data of the category currently being scanned,
                  // passed even when that category itself did not match.
                  item.Data.Title = parDlgGetTitel(element, parFlagTitelFull, categoryElement);
                  }
                }
              }
            }
          }
        }
      catch{}
      finally
        {
        // The flag makes sure the unlock runs only if the lock was actually taken, including after
        // an exception that the empty catch ends.
        if(redrawLocked)
          BoxControlPanel.RedrawUnLock();
        }
      }




    public ViewBoxRegionControl ViewBoxRegionControl
      {
      get
        {
        return viewBoxRegionControl;
        }
      // Assigning a region control repositions this box at once. Assigning null only clears the
      // reference.
      set
        {
        viewBoxRegionControl = value;
        if(viewBoxRegionControl != null)
          UpdatePosition();
        }
      }

    public ViewBoxRegion PropViewBoxRegion
      {
      get
        {
        if(viewBoxRegionControl != null)
          return viewBoxRegionControl.ViewBoxRegion;
        return null;
        }
      }


    /// <summary>
    /// Unlike the region setter, Init stores both references without repositioning unless both are
    /// present. In that case it also subscribes to the view box's change messages.
    /// </summary>
    public void Init(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
      {
      debugId = debugCounter;
      debugCounter++;
      this.viewBox = viewBox;
      this.viewBoxRegionControl = viewBoxRegionControl;
      messageListener = new MessageListenerHelper(null, DoChangeMessageEventHandler, "ViewBoxControl");
      if(this.viewBox != null && this.viewBoxRegionControl != null)
        {
        messageListener.SingleConnect(this.viewBox);
        UpdatePosition();
        }
      }

    /// <summary>
    /// Leaves messageListener null until Init is called, which is why Destroy checks for null.
    /// </summary>
    public ViewBoxControl()
      {
      }

    public ViewBoxControl(ViewBox viewBox, ViewBoxRegionControl viewBoxRegionControl)
      {
      Init(viewBox, viewBoxRegionControl);
      }

    public virtual void Destroy()
      {
      if(messageListener != null)
        messageListener.Disconnect();
      }

    /// <summary>
    /// Only x or y changes of this control's own view box move it. Every message, related or not,
    /// is then forwarded to the virtual user handler for subclasses.
    /// </summary>
    public void DoChangeMessageEventHandler(ChangeMessage message)
      {
      if(  message.type == TypeMessage.ChangeValue
        && message.element == viewBox
        )
        {
        if(message.name == "x" || message.name == "y")
          UpdatePosition();
        }
      UserChangeMessageEventHandler(message);
      }

    public virtual void UserChangeMessageEventHandler(ChangeMessage message)
      {
      }


    /// <summary>
    /// Needs both coordinates to be Valid. The raster values are cast to int and handed to the
    /// region control, which places this control.
    /// </summary>
    public void UpdatePosition()
      {
      if(viewBox != null && viewBoxRegionControl != null)
        {
        if(viewBox.x.Valid && viewBox.y.Valid)
          viewBoxRegionControl.SetPosition(this, (int)viewBox.x.Wert, (int)viewBox.y.Wert, true);
        }
      }

    /// <summary>
    /// Converts the control's pixel position back to raster coordinates. It subtracts the region
    /// margin, divides by the raster step and rounds up when the remainder is more than half a
    /// step. Example with margin 50 and step 50: Left 130 gives 80/50 = 1 with remainder 30 &gt;
    /// 25, so the result is 2. Left 120 leaves remainder 20, so the result is 1.
    /// </summary>
    void DlgChangedPosition(BoxControl sender)
      {
      if(viewBox != null && viewBoxRegionControl != null)
        {
        int modX;
        modX = (BoxPosition.Left-viewBoxRegionControl.randX) / viewBoxRegionControl.rasterX;
        if(((BoxPosition.Left-viewBoxRegionControl.randX) % viewBoxRegionControl.rasterX) > viewBoxRegionControl.rasterX / 2)
          modX++;

        int modY;
        modY = (BoxPosition.Top-viewBoxRegionControl.randY) / viewBoxRegionControl.rasterY;
        if(((BoxPosition.Top-viewBoxRegionControl.randY) % viewBoxRegionControl.rasterY) > viewBoxRegionControl.rasterY / 2)
          modY++;

        // If the rounded cell equals the stored one, the control snaps back via UpdatePosition.
        // Otherwise the new cell is written to the element, cast to byte.
        if(viewBox.x.Wert == (byte)modX && viewBox.y.Wert == (byte)modY)
          {
          UpdatePosition();
          }
        else
          {
          viewBox.x.ValidWert = (byte)modX;
          viewBox.y.ValidWert = (byte)modY;
          }
        }
      }

    public virtual bool SelectConnectedToElement(Element element, object tag)
      {
      return false;
      }


    public Element elementUnderMouseToDrag;
    public Rectangle dragBoxFromMouseDown;
    public Point screenOffset;

    /// <summary>
    /// Remembers the element and a DragSize-sized box centred on the press point. Example: a 4x4
    /// drag size at (100,100) gives the box (98,98,4,4). Any other button or a null element clears
    /// the box so no drag can start.
    /// </summary>
    public void Source_MouseDown(MouseEventArgs e, Element element)
      {
      if(element != null && e.Button == MouseButtons.Left)
        {
        elementUnderMouseToDrag = element;
        Size dragSize = SystemInformation.DragSize;
        dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width/2),e.Y - (dragSize.Height/2)),dragSize);
        }
      else
        dragBoxFromMouseDown = Rectangle.Empty;
      }

    /// <summary>
    /// Clearing the box on release means a later move without a new press never starts a drag.
    /// </summary>
    public void Source_MouseUp()
      {
      dragBoxFromMouseDown = Rectangle.Empty;
      }

    public DragDropEffects Source_MouseMove(Control sender, MouseEventArgs e)
      {
      DragDropEffects ddeRes;

      ddeRes = DragDropEffects.None;
      // A drag begins only while the left button is held and the pointer has left the threshold
      // box. Otherwise None is returned.
      if((e.Button == MouseButtons.Left) && (dragBoxFromMouseDown != Rectangle.Empty) && (!dragBoxFromMouseDown.Contains(e.X, e.Y)))
        {
        screenOffset = SystemInformation.WorkingArea.Location;
        // The dragged element is wrapped in a DragElemenCarrier, and the drop target may move or
        // link it.
        ddeRes = sender.DoDragDrop(new DragElemenCarrier(elementUnderMouseToDrag), DragDropEffects.Move | DragDropEffects.Link);
        }
      return ddeRes;
      }

    /// <summary>
    /// Applies only when the sender is a TreeView. The drag is cancelled once the mouse position,
    /// shifted by screenOffset, leaves the desktop bounds of the tree view's form.
    /// </summary>
    public void Source_QueryContinueDrag(Object sender, QueryContinueDragEventArgs e)
      {
      TreeView treeView;
      Form myForm;

      treeView = sender as TreeView;
      if(treeView != null)
        {
        myForm = treeView.FindForm();
        if(
               Control.MousePosition.X - screenOffset.X < myForm.DesktopBounds.Left
            || Control.MousePosition.X - screenOffset.X > myForm.DesktopBounds.Right
            || Control.MousePosition.Y - screenOffset.Y < myForm.DesktopBounds.Top
            || Control.MousePosition.Y - screenOffset.Y > myForm.DesktopBounds.Bottom
            )
          e.Action = DragAction.Cancel;
        }
      }

    /// <summary>
    /// Returns null for any BoxControl that is not a ViewBoxControl.
    /// </summary>
    public static ViewBox GetViewBox(BoxControl boxControl)
      {
      ViewBoxControl viewBoxControl;

      viewBoxControl = boxControl as ViewBoxControl;
      if(viewBoxControl != null)
        return viewBoxControl.viewBox;
      return null;
      }

    public virtual void CreateContextMenue(ControlMenu parControlMenu)
      {
      }
    }
  }
