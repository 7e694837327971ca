/*
 * Hosts a scrollable drawing surface of BoxControl items and the connections between them. Boxes
 * are laid out by free pixel coordinates, by fractions of the panel size, or in a grid of rows and
 * columns held in boxPosList. RedrawPanel measures and positions every box and connection on a
 * small offscreen bitmap, updates the scroll range and invalidates. OnPaint then composes
 * background, grid lines, connectors, boxes, reversible lines and tooltip into one bitmap and
 * draws it at the scroll offset. Mouse and drag handlers turn input into selection, drag, connect
 * and move gestures, and public delegate fields let the host refuse or react to each step. A
 * redraw lock lets a batch of changes end in a single redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Common.Controls
{
  /// <summary>
  /// Almost every method wraps its body in an empty catch, so an exception thrown by a box, a
  /// connection or a host delegate stops that method where it happened and leaves the panel state
  /// as far as it got, without reaching the caller.
  /// </summary>
  public class BoxControlPanel : UserControl
  {
    /// <summary>
    /// Z-order list. DrawBoxControls paints it from first to last, so later boxes cover earlier
    /// ones, and every hit test scans it from the end, so the box drawn on top wins.
    /// BringBoxControlToFront moves a box to the end.
    /// </summary>
    public List<BoxControl> boxControlList = new List<BoxControl>();
    /// <summary>
    /// Connections between registered boxes. ConnectionSet adds no second connection for a pair
    /// that an existing connection's Contains already matches, and BoxRemove drops every connection
    /// touching the removed box.
    /// </summary>
    List<BoxControlConnection> boxConnectionList = new List<BoxControlConnection>();
    /// <summary>
    /// Tooltip painted into the panel bitmap by DrawToolTip rather than shown as a window.
    /// RedrawPanel measures it, and MouseMove feeds it new text when the hovered box changes.
    /// </summary>
    BoxControlToolTip toolTip = new BoxControlToolTip();

    /// <summary>
    /// Lines added by ReversibleAdd, drawn in black at reversibleWidth after boxes and connectors.
    /// They stay in every frame until ReversibleClear empties the list.
    /// </summary>
    public List<BoxControlReversible> drawReversibleLineList = new List<BoxControlReversible>();
    /// <summary>
    /// OnPaint composes the whole frame inside a lock on this object.
    /// </summary>
    public object drawLock = new object();

    Point lastScrollPosition = new Point(0, 0);

    /// <summary>
    /// Extent of the drawing surface, rebuilt by CalculatePositions from the zoomed background
    /// image, DefaultPanelSize, the grid layout and each box's MaxObjectPosition, plus one pixel.
    /// </summary>
    private Point maxObjectPosition = new Point(10, 10);
    /// <summary>
    /// Set only in grid modes. Y becomes the tallest row plus its top and bottom border and
    /// spacing, so MaxHeight leaves one row of that height below the content. X is reset to 0 and
    /// not raised.
    /// </summary>
    private Point maxGridSize = new Point(0, 0);

    public int reversibleWidth = 1;

    private System.ComponentModel.IContainer components = null;
    private ToolTip toolTip1;

    public ToolTip ToolTip
    {
      get { return toolTip1; }
    }

    /// <summary>
    /// In RelativePosManaged the surface is exactly the control, so no scrolling is needed.
    /// Otherwise it is the content extent, for example maxObjectPosition.X 401 plus maxGridSize.X 0
    /// gives 401.
    /// </summary>
    public int MaxWidth
    {
      get
      {
        int width = 0;
        if (posType == PositionType.RelativePosManaged)
        {
          width = this.Width;
        }
        else
        {
          width = maxObjectPosition.X + maxGridSize.X;
        }
        return width;
      }
    }

    public int MaxHeight
    {
      get
      {
        int height = 0;
        if (posType == PositionType.RelativePosManaged)
        {
          height = this.Height;
        }
        else
        {
          height = maxObjectPosition.Y + maxGridSize.Y;
        }
        return height;
      }
    }

    /// <summary>
    /// Lower bound for the surface size; CalculatePositions uses it whenever no background image is
    /// larger in that direction.
    /// </summary>
    private Point minDefaultPanelSize = new Point(10,10);
    public Point DefaultPanelSize
    {
      get { return minDefaultPanelSize; }
      set { minDefaultPanelSize = value; }
    }

    protected Color viewColor = Color.White;
    public Color ViewColor
    {
      get { return viewColor; }
      set 
      { 
        // Setting ViewColor also sets BackColor, which InitializeComponent starts as Transparent.
        viewColor = value;
        this.BackColor = value;
      }
    }

    /// <summary>
    /// When true, OnPaint draws connectors after the boxes so lines cross over them; when false,
    /// before them so boxes hide the lines.
    /// </summary>
    private bool connectorOnTop = false;
    public bool ConnectorOnTop
    {
      get { return connectorOnTop; }
      set { connectorOnTop = value; }
    }

    /// <summary>
    /// The current value is copied into each connection by ConnectionSet, so changing
    /// ConnectorDisplay later leaves connections that already exist as they are.
    /// </summary>
    public enum BoxConnectorDisplay { SelectedOnly = 0, SelectedHighlight = 1, All = 2 }

    private BoxConnectorDisplay connectorDisplay = BoxConnectorDisplay.SelectedHighlight;
    public BoxConnectorDisplay ConnectorDisplay
    {
      get { return connectorDisplay; }
      set { connectorDisplay = value; }
    }

    /// <summary>
    /// DrawHelper draws row and column separators only when this is true and the grid has at least
    /// one column.
    /// </summary>
    public bool showGridLines = true;
    public bool ShowGridLines
    {
      get { return showGridLines; }
      set { showGridLines = value; }
    }

    /// <summary>
    /// dragBetweenBoxes, connectFromInsideBox and moveFromInsideBox act as one mode setting. The
    /// mouse handlers start a drag, a connect or a move only when exactly one of the three is true
    /// and the other two are false, so any other mix starts none of these gestures.
    /// </summary>
    private bool dragBetweenBoxes = true;
    public bool DragBetweenBoxes
    {
      get { return dragBetweenBoxes; }
      set { dragBetweenBoxes = value; }
    }

    private bool connectFromInsideBox = false;
    public bool ConnectFromInsideBox
    {
      get { return connectFromInsideBox; }
      set { connectFromInsideBox = value; }
    }

    private bool moveFromInsideBox = false;
    public bool MoveFromInsideBox
    {
      get { return moveFromInsideBox; }
      set { moveFromInsideBox = value; }
    }

    /// <summary>
    /// Scale applied both when drawing the background and when sizing the surface from it. Setting
    /// it triggers RedrawPanel at once.
    /// </summary>
    private double backImageZoom = 1;
    public double BackImageZoom
    {
      get { return backImageZoom; }
      set 
      { 
        backImageZoom = value;
        RedrawPanel();
      }
    }

    /// <summary>
    /// Read only by BoxControlPanel_MouseDown to filter the hit under the pointer.
    /// </summary>
    private bool flagOptimizationSelection = false;
    public bool FlagOptimizationSelection
    {
      get { return flagOptimizationSelection; }
      set { flagOptimizationSelection = value; }
    }

    /// <summary>
    /// Title and text produced by the last CallBoxToolTip, kept together with lastToolTipBox and
    /// lastToolTipData.
    /// </summary>
    private string lastToolTipTitle = string.Empty;
    private string lastToolTipText = string.Empty;

    /// <summary>
    /// Auto-scroll clock. While it is enabled, each 20 ms tick calls ScrollWindow with the edges
    /// stored in mousePos.
    /// </summary>
    Timer scrollTimer = new Timer();

    string backImageName = string.Empty;
    /// <summary>
    /// Either loaded from the file in backImageName, or assigned directly, in which case
    /// backImageName is empty. BackImageRemove disposes it.
    /// </summary>
    Image backImage = null;

    /// <summary>
    /// Bit flags, so a point can lie past one horizontal and one vertical edge at once, for example
    /// Left|Top = 0x5 beyond the upper-left corner. inside is 0, meaning no edge was passed.
    /// </summary>
    private enum PntPos { inside = 0, Left = 0x1, Right = 0x2, Top = 0x4, Bottom = 0x8 }

    /// <summary>
    /// Box and graphics object under the pointer at the previous MouseMove. They let leave and
    /// enter handlers fire only on change and the tooltip refresh only when the hovered box
    /// changes.
    /// </summary>
    private BoxControl_GraphicsObject previousMoveGraphicsObject = null;
    private BoxControl previousMoveBoxControl = null;

    /// <summary>
    /// Results of the hit test in the current MouseMove, reset to null at its start.
    /// </summary>
    private BoxControl_GraphicsObject currentGraphicsObject = null;
    private BoxControl currentBoxControl = null;
    private BoxControlDataBase currentBoxBata = null;

    /// <summary>
    /// Selection committed by MouseUp. SelectBox changes how boxes show as selected but does not
    /// write these fields.
    /// </summary>
    private BoxControl selectedControl = null;
    private BoxControlDataBase selectedData = null;
    private BoxControl_GraphicsObject selectedGraphicsObject = null;

    /// <summary>
    /// Hit captured at MouseDown. The following MouseMove calls continue the gesture from it, and
    /// MouseUp commits it as the selection.
    /// </summary>
    private BoxControl nextSelectedControl = null;
    private BoxControlDataBase nextSelectedData = null;
    private BoxControl_GraphicsObject nextSelectedGraphicsObject = null;

    /// <summary>
    /// Connection highlighted by MouseUp when a click lands on no box; the next* pair holds the
    /// connection hit found at MouseDown.
    /// </summary>
    private BoxControlConnection selectedConnection = null;
    private BoxControl_GraphicsObject selectedConnectionGraphicsObject = null;
    private BoxControlConnection nextSelectedConnection = null;
    private BoxControl_GraphicsObject nextSelectedConnectionGraphicsObject = null;

    /// <summary>
    /// Set at MouseDown in drag-between-boxes mode. A drag starts on the next left-button MouseMove
    /// if the hit object has no active MouseMove handler, and MouseUp clears it.
    /// </summary>
    private BoxControl dragStart = null;

    /// <summary>
    /// Edges passed by the pointer, written by ScrollPanel and read by the auto-scroll timer.
    /// </summary>
    PntPos mousePos;

    /// <summary>
    /// Screen modes place boxes by pixel, RelativePosManaged by fractions of the panel size when a
    /// box is added, Grid and GridManaged by cell. In GridManaged, moving onto an occupied cell
    /// inserts a new row, and GridCleanUp removes every empty row instead of only the trailing
    /// ones.
    /// </summary>
    public enum PositionType { ScreenPos = 0, ScreenPosManaged, Grid, GridManaged, RelativePosManaged }

    /// <summary>
    /// Decides which branch BoxAdd2Panel, BoxMove, CalculatePositions and GetPos take, so it should
    /// be chosen before boxes are added.
    /// </summary>
    public PositionType posType = PositionType.ScreenPosManaged;

    /// <summary>
    /// Spacing used only in grid modes. A box sits at its column start plus GridSpaceXLeft plus
    /// BorderLeft. With the defaults, a column 100 wide spans 20 + 10 + 100 + 10 + 20 = 160 pixels.
    /// </summary>
    public int posBoxBorderLeft = 10;
    public int posBoxBorderRight = 10;
    public int posBoxBorderTop = 10;
    public int posBoxBorderBottom = 10;
    public int posBoxGridSpaceXLeft = 20;
    public int posBoxGridSpaceXRight = 20;
    public int posBoxGridSpaceYTop = 5;
    public int posBoxGridSpaceYBottom = 5;
    /// <summary>
    /// Grid model: rows of columns, each cell holding a list of boxes. Column widths and X limits
    /// are read from row 0 only, and AddColumn pads every row to columnsMaxIndex + 1 columns so the
    /// indices line up.
    /// </summary>
    List<BoxControlRow> boxPosList = new List<BoxControlRow>();

    #region property handler & delegates

    #region BoxSelected
    public delegate void BoxSelected(BoxControl sender, BoxControlSelectionInfo parSelectionInfo);
    public BoxSelected delegateBoxSelected = null;
    /// <summary>
    /// Redraws first, then chooses the data to report: the whole box's Data when the box selects as
    /// a whole, otherwise the given item. BuildMenuList rebuilds the panel menu for that data even
    /// when no delegate is attached, and only then is the host called.
    /// </summary>
    private void CallBoxSelected(BoxControl sender, BoxControlDataBase parBoxData, MouseButtons parMouseButtons)
    {
      try
      {
        RedrawPanel();

        BoxControlSelectionInfo selectionInfo = new BoxControlSelectionInfo();
        selectionInfo.boxData = parBoxData;

        if (sender != null)
        {
          if (sender.SelectionMode == BoxControl.BoxSelectionMode.WholeBox)
          {
            selectionInfo.boxData = sender.Data;
          }
        }

        BuildMenuList(sender,selectionInfo.boxData);

        if (delegateBoxSelected != null)
        {
          // keyState uses the drag-and-drop KeyState bit layout: 1 left, 2 right, 4 Shift, 8
          // Control, 16 middle, 32 Alt. A right click with Control held gives 2 | 8 = 10.
          int modifyKeys = (int)Control.ModifierKeys;
          selectionInfo.keyState |= (parMouseButtons & MouseButtons.Left) != 0 ? 1 : 0;
          selectionInfo.keyState |= (parMouseButtons & MouseButtons.Right) != 0 ? 2 : 0;
          selectionInfo.keyState |= (modifyKeys & 0x00010000) != 0 ? 4 : 0;
          selectionInfo.keyState |= (modifyKeys & 0x00020000) != 0 ? 8 : 0;
          selectionInfo.keyState |= (parMouseButtons & MouseButtons.Middle) != 0 ? 16 : 0;
          selectionInfo.keyState |= (modifyKeys & 0x00040000) != 0 ? 32 : 0;

          delegateBoxSelected(sender, selectionInfo);
        }
      }
      catch
      {

      }
    }
    #endregion

    #region BoxContextMenue
    public delegate ContextMenuStrip BoxContextMenue(BoxControl parBox, BoxControlDataBase parBoxData);
    public BoxContextMenue delegateBoxContextMenue = null;
    /// <summary>
    /// Returns the host's menu, or null when no delegate is set or it throws. MouseUp then falls
    /// back to the data item's menu and then to the panel menu.
    /// </summary>
    private ContextMenuStrip CallBoxContextMenue(BoxControl parBox, BoxControlDataBase parBoxData)
    {
      ContextMenuStrip retval = null;
      try
      {
        if (delegateBoxContextMenue != null)
        {
          retval = delegateBoxContextMenue(parBox, parBoxData);
        }
      }
      catch 
      { 
      }
      return retval;
    }
    #endregion

    #region BoxPositionChanged
    public delegate void BoxPositionChanged(BoxControl sender);
    public BoxPositionChanged delegateBoxPositionChanged = null;
    /// <summary>
    /// Public so boxes can report their own moves. The redraw runs before the host is told, so
    /// positions and the surface size are already recalculated when the delegate runs.
    /// </summary>
    public void CallBoxPositionChanged(BoxControl sender)
    {
      try
      {
        RedrawPanel();

        if (delegateBoxPositionChanged != null)
        {
          delegateBoxPositionChanged(sender);
        }
      }
      catch
      {

      }
    }
    #endregion

    #region DragAndDroppedDestination
    /// <summary>
    /// Cache of the last DragOver answer. While the pointer stays on the same box with the same
    /// UserData, the host is not asked again and lastDropCheck is returned. lastRequest is the box
    /// whose selection look was changed for feedback and must be restored later.
    /// </summary>
    BoxControl lastRequest = null;
    BoxControl lastDrop = null;
    object    lastDropData = null;
    bool      dropChecked = false;
    DragDropEffects lastDropCheck = DragDropEffects.None;

    public delegate DragDropEffects DragAndDropRequest(BoxControl sender, BoxControlDataBase parBoxData, DragEventArgs e, ref BoxControl.BoxSelectionType parSelectionType);
    public DragAndDropRequest delegateDragAndDropRequest = null;
    /// <summary>
    /// DragEventArgs carry screen coordinates, so they are converted to panel space before the hit
    /// test. With no delegate the result stays None, which makes the drag cursor refuse the drop. A
    /// request over empty space is never answered from the cache, because a hit needs lastDrop to
    /// be non-null.
    /// </summary>
    private DragDropEffects CallDragAndDropRequest(DragEventArgs e)
    {
      DragDropEffects retval = DragDropEffects.None;
      BoxControl.BoxSelectionType selectType = BoxControl.BoxSelectionType.None;
      bool check = true;
      try
      {
        Point pos = PositionScreen2View(e.X, e.Y);
        BoxControl box = null;
        BoxControlDataBase boxData = null;
        box = findBox(pos, null);
        if (box != null)
        {
          boxData = box.GetData(pos);
        }

        object userData = boxData != null ? boxData.UserData : null;

        if (delegateDragAndDropRequest != null)
        {
          if (dropChecked && lastDrop != null && lastDrop == box && lastDropData == userData)
          {
            retval = lastDropCheck;
            check = false;
          }

          // Moving to another box or to empty space undoes the feedback shown on the previous box
          // before the new target is asked.
          if (lastRequest != null && lastRequest != box)
          {
            lastRequest.SelectionRestore();
          }

          if (check)
          {
            retval = delegateDragAndDropRequest(box, boxData, e, ref selectType);
            if (box != null)
            {
              // The backup is taken only when the box first becomes the target, so repeated
              // DragOver calls over it do not overwrite the saved look with the feedback look.
              if (lastRequest != box)
              {
                box.SelectionBackup();
              }
              MouseButtons button = MouseButtons.None;
              // Later tests overwrite earlier ones, so with left and middle held together the box
              // receives Middle.
              button = (e.KeyState & 1) != 0 ? MouseButtons.Left : button;
              button = (e.KeyState & 2) != 0 ? MouseButtons.Right : button;
              button = (e.KeyState & 16) != 0 ? MouseButtons.Middle : button;
              
              box.SelectionSet(selectType, boxData, false, false, button);
            }
          }
          // Stored even when box is null, so the cache and feedback owner follow the pointer onto
          // empty space.
          lastRequest = box;
          lastDrop = box;
          lastDropData = userData;
          dropChecked = true;
          lastDropCheck = retval;
        }
      }
      catch
      {
      }
      return retval;
    }
    /// <summary>
    /// Restores the feedback box when the drag leaves the panel; the answer cache is not reset
    /// here.
    /// </summary>
    private void CallDragAndDropLeave()
    {
      try
      {
        if (lastRequest != null)
        {
          lastRequest.SelectionRestore();
          lastRequest = null;
        }
      }
      catch
      {
      }
    }

    public delegate void DragAndDroppedDestination(BoxControl sender, BoxControlDataBase parBoxData, DragEventArgs e);
    public DragAndDroppedDestination delegateDragAndDroppedDestination = null;
    /// <summary>
    /// Feedback is restored before the host handles the drop, and the cache is cleared afterwards
    /// so the next drag asks the host again.
    /// </summary>
    private void CallDragAndDroppedDestination(BoxControl sender, BoxControlDataBase parBoxData, DragEventArgs e)
    {
      try
      {
        if (lastRequest != null)
        {
          lastRequest.SelectionRestore();
          lastRequest = null;
        }

        if (delegateDragAndDroppedDestination != null)
        {
          delegateDragAndDroppedDestination(sender, parBoxData, e);
        }

        DropCheckReset();
      }
      catch
      {
      }
    }
    #endregion

    #region DragAndDroppedSource
    public delegate void DragAndDroppedSource(BoxControl sender, BoxControlDataBase parBoxData, object parDragData, DragDropEffects dragDropEffects);
    public DragAndDroppedSource delegateDragAndDroppedSource = null;
    /// <summary>
    /// Clears the drop cache after the host is told, since a drag from this panel may also have
    /// dropped onto it.
    /// </summary>
    private void CallDragAndDroppedSource(BoxControl sender, BoxControlDataBase parBoxData, object parDragData, DragDropEffects dragDropEffects)
    {
      try
      {
        if (delegateDragAndDroppedSource != null)
        {
          delegateDragAndDroppedSource(sender, parBoxData, parDragData, dragDropEffects);
        }

        DropCheckReset();
      }
      catch
      {
      }
    }
    #endregion

    #region DragStartRequest
    public delegate object DragStartRequest(BoxControl sender, BoxControlDataBase parBoxData, ref DragDropEffects dragDropEffects);
    public DragStartRequest delegateDragStartRequest = null;
    /// <summary>
    /// The host returns the object to drag, or null to start no drag, and may narrow the offered
    /// effects through the ref parameter.
    /// </summary>
    private object CallDragStartRequest(BoxControl sender, BoxControlDataBase parBoxData, ref DragDropEffects dragDropEffects)
    {
      object retVal = null;
      try
      {
        if (delegateDragStartRequest != null)
        {
          retVal = delegateDragStartRequest(sender, parBoxData, ref dragDropEffects);
        }
      }
      catch 
      { 
      }
      return retVal;
    }
    #endregion

    #region BoxPositionRequest
    public delegate bool BoxPositionRequest(BoxControl box, BoxControlDataBase parBoxDataStart, int posX, int posY);
    public BoxPositionRequest delegatePositionRequest = null;
    /// <summary>
    /// Defaults to true, so without a delegate, or when it throws, every position is allowed.
    /// </summary>
    public bool CallBoxPositionRequest(BoxControl parBox, BoxControlDataBase parBoxData, int parX, int parY)
    {
      bool retVal = true;
      try
      {
        if (delegatePositionRequest != null)
        {
          retVal = delegatePositionRequest(parBox, parBoxData, parX, parY);
        }
      }
      catch 
      { 
      }
      return retVal;
    }
    #endregion

    #region BoxConnectRequest
    public enum ConnectionResult { None, Accepted, Refused, AlreadyConnected }

    /// <summary>
    /// None, and any unlisted value, map to BoxSelectionType.None. Refused, for example, shows the
    /// target as Invalid.
    /// </summary>
    public BoxControl.BoxSelectionType ConnectionResult2SelectionType(ConnectionResult parConnectionResult)
    {
      BoxControl.BoxSelectionType retval = BoxControl.BoxSelectionType.None;

      try
      {
        switch (parConnectionResult)
        {
          case ConnectionResult.Accepted: retval = BoxControl.BoxSelectionType.Valid; break;
          case ConnectionResult.AlreadyConnected: retval = BoxControl.BoxSelectionType.NoAction; break;
          case ConnectionResult.Refused: retval = BoxControl.BoxSelectionType.Invalid; break;
        }
      }
      catch
      {
      }
      return retval;
    }

    public delegate ConnectionResult BoxConnectRequest(BoxControl boxStart, BoxControlDataBase parBoxDataStart, BoxControl boxConnectTo, BoxControlDataBase parBoxDataConnectTo);
    public BoxConnectRequest delegateConnectRequest = null;

    /// <summary>
    /// Same cache idea as the drop cache, keyed by start box, start UserData, target box and target
    /// UserData. lastConnect also owns the feedback look that must be restored.
    /// </summary>
    BoxControl lastConnectStart = null;
    object lastConnectDataStart = null;
    BoxControl lastConnect = null; 
    object lastConnectData = null;
    bool connectChecked = false;
    ConnectionResult lastConnectCheck = ConnectionResult.None;
    /// <summary>
    /// Called while a connection line is dragged. It asks the host whether start may connect to
    /// target and shows the answer on the target's selection look. The result is None with no
    /// delegate, with a null target or after an exception. The target's look is backed up when it
    /// first becomes the target and restored when the line moves to another box or off every box.
    /// </summary>
    public ConnectionResult CallBoxConnectRequest(BoxControl boxStart, BoxControlDataBase parBoxDataStart, BoxControl boxConnectTo, BoxControlDataBase parBoxDataConnectTo, MouseButtons parMouseButtons)
    {
      ConnectionResult retVal = ConnectionResult.None;
      retVal = ConnectionResult.Accepted;

      bool check = true;
      try
      {
        retVal = ConnectionResult.None;
        object boxStartData = parBoxDataStart != null ? parBoxDataStart.UserData : null;
        object boxConnectData = parBoxDataConnectTo != null ? parBoxDataConnectTo.UserData : null;

        if (delegateConnectRequest != null)
        {
          // A cache hit needs a non-null target, so over empty space the cached value is never
          // used and the result stays None.
          if (connectChecked && lastConnectStart == boxStart && lastConnectDataStart == boxStartData && lastConnect == boxConnectTo && lastConnect != null && lastConnectData == boxConnectData)
          {
            retVal = lastConnectCheck;
            check = false;
          }


          if (check && boxConnectTo != null)
          {
            retVal = delegateConnectRequest(boxStart, parBoxDataStart, boxConnectTo, parBoxDataConnectTo);
            if (boxConnectTo != null)
            {
              if (lastConnect != boxConnectTo)
              {
                if (lastConnect != null)
                { // die zuvor "Selektierte" zurücksetzen
                  lastConnect.SelectionRestore();
                }
                if (boxConnectTo != null)
                { // die neue Selektierte Box zwischenspeichern (für Restore)
                  boxConnectTo.SelectionBackup();
                }
              }
              RedrawLock(); // verhindert, das jedes "SelectionSet" einen Redraw auslöst => kurz nach dem Redrawunlock gibt es sowieso einen RE
              // Accepted shows Valid, AlreadyConnected NoAction and Refused Invalid on the target.
              BoxControl.BoxSelectionType selectType = ConnectionResult2SelectionType(retVal);
              boxConnectTo.SelectionSet(selectType, parBoxDataConnectTo,false,false,parMouseButtons);
              RedrawUnLock(true);
            }
          }
          else if (boxConnectTo == null && lastConnect != null) // "Tüddelkabel geht weg von der Box"
          {
            lastConnect.SelectionRestore();
          }
          // Stored also when the target is null, so after leaving a box lastConnect is null and
          // the next box entered is backed up without restoring anything.
          lastConnectStart = boxStart;
          lastConnectDataStart = boxStartData;
          lastConnect = boxConnectTo;
          lastConnectData = boxConnectData;
          connectChecked = true;
          lastConnectCheck = retVal;
        }
      }
      catch
      {
      }
      return retVal;
    }
    /// <summary>
    /// Forgets the cached answer only; the selection look of lastConnect is not restored here.
    /// </summary>
    public void ConnectCheckReset()
    {
      lastConnectStart = null;
      lastConnectDataStart = null;
      lastConnect = null;
      lastConnectData = null;
      connectChecked = false;
      lastConnectCheck = ConnectionResult.None;

    }
    #endregion

    #region BoxGuiConnectionFinalRequest
    public delegate bool BoxGuiConnectionFinalRequest(BoxControl boxStart, BoxControlDataBase parBoxDataStart, BoxControl boxConnectTo, BoxControlDataBase parBoxDataConnectTo);
    public BoxGuiConnectionFinalRequest delegateBoxGuiConnectionFinalRequest = null;
    /// <summary>
    /// Defaults to true. After the host answers, the connect cache is cleared so the next connect
    /// drag starts without a cached answer.
    /// </summary>
    public bool CallBoxGuiConnectionFinalRequest(BoxControl boxStart, BoxControlDataBase parBoxDataStart, BoxControl boxConnectTo, BoxControlDataBase parBoxDataConnectTo)
    {
      bool retVal = true;
      try
      {
        if (delegateBoxGuiConnectionFinalRequest != null)
        {
          retVal = delegateBoxGuiConnectionFinalRequest(boxStart, parBoxDataStart, boxConnectTo, parBoxDataConnectTo);
        }

        ConnectCheckReset();
      }
      catch
      {
      }
      return retVal;
    }
    #endregion

    #region BoxToolTip
    /// <summary>
    /// Box and data item from the last CallBoxToolTip, compared by reference to the data item, not
    /// its UserData.
    /// </summary>
    BoxControl lastToolTipBox = null;
    object lastToolTipData = null;
    bool toolTipChecked = false;

    public delegate void BoxToolTip(BoxControl parBox, BoxControlDataBase parBoxData, ref string parTitle, ref string parText);
    public BoxToolTip delegateBoxToolTip = null;
    /// <summary>
    /// Outputs start empty, so with no delegate attached the tooltip is cleared. When box and data
    /// item match the previous call, the delegate receives the previous title and text and may keep
    /// or replace them. Whatever comes back is stored for the next call.
    /// </summary>
    public void CallBoxToolTip(BoxControl parBox, BoxControlDataBase parBoxData, ref string parTooltipTitle, ref string parTooltipText)
    {
      bool check = true;
      try
      {
        parTooltipTitle = string.Empty;
        parTooltipText  = string.Empty;

        object parUserData = null;
        if (parBoxData != null)
        {
          parUserData = parBoxData.UserData;
        }

        if (delegateBoxToolTip != null)
        {
          if (toolTipChecked && lastToolTipBox == parBox && lastToolTipBox != null && lastToolTipData == parBoxData)
          {
            parTooltipTitle = lastToolTipTitle;
            parTooltipText = lastToolTipText;
          }

          if (check)
          {
            delegateBoxToolTip(parBox, parBoxData, ref parTooltipTitle, ref parTooltipText);
          }
          lastToolTipBox = parBox;
          lastToolTipData = parBoxData;
          toolTipChecked = true;
          lastToolTipTitle = parTooltipTitle;
          lastToolTipText = parTooltipText;
        }
      }
      catch
      {
      }
    }
    #endregion
    #endregion

    #region Init
    public BoxControlPanel()
    {
      // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes OnPaint the only painter, with
      // no separate background erase.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
      
      InitializeComponent();

      toolTip.BoxControlPanel = this;

      scrollTimer.Interval = 20;
      scrollTimer.Enabled = false;
      scrollTimer.Tick += new EventHandler(scrollTimerHandler);

      // Layout events let the panel redraw when its own bounds change.
      this.Layout += new LayoutEventHandler(Event_Layout);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// AutoScroll and AllowDrop matter here: OnPaint and RedrawPanel drive the scroll range through
    /// AutoScrollMinSize, and the DragOver and DragDrop handlers fire only when drops are allowed.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // BoxControlPanel
      // 
      this.AllowDrop = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoScroll = true;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Name = "BoxControlPanel";
      this.Size = new System.Drawing.Size(91, 79);
      this.DragDrop += new System.Windows.Forms.DragEventHandler(this.BoxControlPanel_DragDrop);
      this.DragOver += new System.Windows.Forms.DragEventHandler(this.BoxControlPanel_DragOver);
      this.DragLeave += new System.EventHandler(this.BoxControlPanel_DragLeave);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BoxControlPanel_MouseDown);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BoxControlPanel_MouseMove);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BoxControlPanel_MouseUp);
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// While redrawLocked is set, RedrawPanel and OnPaint only set redrawRequired; RedrawUnLock
    /// then performs one redraw if one was skipped or if it is forced.
    /// </summary>
    private bool redrawLocked = false;
    private bool redrawRequired = false;

    /// <summary>
    /// A plain flag, not a counter: with nested lock and unlock pairs the first unlock already ends
    /// the lock.
    /// </summary>
    public void RedrawLock()
    {
      try
      {
        redrawLocked = true;
      }
      catch
      {
      }
    }

    public void RedrawUnLock()
    {
      RedrawUnLock(false);
    }

    /// <summary>
    /// MinimizeAll, for example, locks, changes every box while each CallBoxPositionChanged redraw
    /// is deferred, then unlocks with true to redraw once.
    /// </summary>
    public void RedrawUnLock(bool parRedraw)
    {
      try
      {
        redrawLocked = false;
        if (redrawRequired | parRedraw)
        {
          RedrawPanel();
        }
      }
      catch
      {
      }
    }

    #region Draw Reversible

    /// <summary>
    /// Points are in panel coordinates, since lines are drawn into the unscrolled bitmap. Nothing
    /// appears until ReversibleDraw or another redraw.
    /// </summary>
    public void ReversibleAdd(Point parStart, Point parEnd)
    {
      try
      {
        BoxControlReversible reversible = new BoxControlReversible();
        reversible.ptStart = new Point(parStart.X, parStart.Y);
        reversible.ptEnd = new Point(parEnd.X, parEnd.Y);

        drawReversibleLineList.Add(reversible);
      }
      catch
      {
      }
    }

    public void ReversibleClear()
    {
      try
      {
        drawReversibleLineList.Clear();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Runs a full RedrawPanel, including layout and scroll range, not only the reversible lines.
    /// </summary>
    public void ReversibleDraw()
    {
      try
      {
        RedrawPanel();        
      }
      catch
      {
      }
    }

    #endregion

    #region Control Draw
    /// <summary>
    /// Renders the whole surface into a bitmap of MaxWidth by MaxHeight, not only the clip area,
    /// then draws it shifted by AutoScrollPosition, which is zero or negative. Scrolled 50 pixels
    /// down, bitmap row 50 lands at the top of the view. Layers go background, grid lines,
    /// connectors below or above boxes, reversible lines, tooltip. While locked, nothing is painted
    /// and redrawRequired is set.
    /// </summary>
    protected override void OnPaint(PaintEventArgs e)
    {
      try
      {
        lock (drawLock)
        {
          if (redrawLocked == true)
          {
            redrawRequired = true;
            return;
          }
          redrawRequired = false;
          // Created from e.Graphics so the bitmap takes the screen's resolution.
          Bitmap image = new Bitmap(this.MaxWidth, this.MaxHeight, e.Graphics);
          Graphics graphics = Graphics.FromImage(image);

          // Keeps the scroll range equal to the drawn size, even when content changed without a
          // RedrawPanel.
          this.AutoScrollMinSize = image.Size;

          graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
          graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

          DrawBackground(graphics);
          DrawHelper(graphics);
          if (connectorOnTop == false)
          {
            DrawConnectors(graphics);
          }
          DrawBoxControls(graphics);
          if (connectorOnTop == true)
          {
            DrawConnectors(graphics);
          }
          DrawReversible(graphics);
          DrawToolTip(graphics);

          e.Graphics.TranslateTransform(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
          e.Graphics.DrawImage(image, 0, 0);
          graphics.Dispose();
          image.Dispose();
        }
      }
      catch
      { 
      }
    }

    private void Event_Layout(object sender, LayoutEventArgs e)
    {
      // Only layout passes caused by this panel's own Bounds trigger a redraw; other layout passes
      // are ignored.
      if (e.AffectedControl != null && e.AffectedProperty != null && e.AffectedProperty.ToString() == "Bounds" && e.AffectedControl is BoxControlPanel)
      {
        RedrawPanel();
      }
    }

    /// <summary>
    /// Layout pass. It measures on a throwaway 10 by 10 bitmap with the same antialias settings as
    /// painting, so text sizes match, then positions boxes, builds connector graphics from those
    /// positions and measures the tooltip. Finally it sets the scroll range and invalidates.
    /// Connectors are built after positions because they draw between the boxes.
    /// </summary>
    public void RedrawPanel()
    {
      try
      {
        if (redrawLocked == true)
        {
          redrawRequired = true;
          return;
        }
        Graphics screenGraphics = this.CreateGraphics();
        Bitmap measureImage = new Bitmap(10, 10, screenGraphics);
        Graphics graphics = Graphics.FromImage(measureImage);
        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        CalculatePositions(graphics);
        CalculateConnectors();
        toolTip.CalculateToolTip(graphics);
        graphics.Dispose();
        measureImage.Dispose();
        screenGraphics.Dispose();
       
        this.AutoScrollMinSize = new Size(MaxWidth, MaxHeight);
        this.Invalidate();

      }
      catch
      {
      }
    }

    private void DrawBoxControls(Graphics parGraphics)
    {
      try
      {
        foreach (BoxControl box in boxControlList)
        {
          box.Draw(parGraphics);
        }
      }
      catch
      {
      }
    }

    private void DrawBackground(Graphics parGraphics)
    {
      try
      {
        if (backImage != null)
        {
          // Drawn at the panel origin and scaled, so an 800 by 600 image at zoom 0.5 covers 400 by
          // 300.
          parGraphics.DrawImage(backImage, 0, 0, (int)(backImage.Width * backImageZoom), (int)(backImage.Height * backImageZoom));
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Uses the row and column limits that CalculatePositions stores in boxPosList, so in screen
    /// modes, where the list stays empty, nothing is drawn. It draws the top and left edges, a line
    /// at each row's end, and a line at each column end taken from row 0, all spanning to the last
    /// row's and last column's end.
    /// </summary>
    private void DrawHelper(Graphics parGraphics)
    {
      try
      {
        if (showGridLines == true)
        {
          int maxX = 0;
          int maxY = 0;
          int i = 0;

          if (boxPosList.Count > 0)
          {
            if (boxPosList[0].boxColumns.Count > 0)
            {
              maxY = boxPosList[boxPosList.Count - 1].xposYEnd;
              maxX = boxPosList[boxPosList.Count - 1].boxColumns[(boxPosList[boxPosList.Count - 1].boxColumns.Count - 1)].posXEnd;

              using (Pen pen = new Pen(Color.DarkGray))
              {
                parGraphics.DrawLine(pen, new Point(0, 0), new Point(maxX, 0));
                parGraphics.DrawLine(pen, new Point(0, 0), new Point(0, maxY));

                for (i = 0; i < boxPosList.Count; i++)
                {
                  parGraphics.DrawLine(pen, new Point(0, boxPosList[i].xposYEnd), new Point(maxX, boxPosList[i].xposYEnd));
                }

                for (i = 0; i < boxPosList[0].boxColumns.Count; i++)
                {
                  parGraphics.DrawLine(pen, new Point(boxPosList[0].boxColumns[i].posXEnd, 0), new Point(boxPosList[0].boxColumns[i].posXEnd, maxY));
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

    private void DrawConnectors(Graphics parGraphics)
    {
      try
      {
        foreach (BoxControlConnection connection in boxConnectionList)
        {
          connection.Draw(parGraphics);
        }
      }
      catch
      {
      }
    }

    private void DrawReversible(Graphics parGraphics)
    {
      try
      {
        foreach (BoxControlReversible reversible in drawReversibleLineList)
        {
          // A new pen for each line picks up the current reversibleWidth.
          using (Pen pen = new Pen(Color.Black, reversibleWidth))
          {
            parGraphics.DrawLine(pen, reversible.ptStart, reversible.ptEnd);
          }
        }        
      }
      catch
      {

      }
    }

    private void DrawToolTip(Graphics parGraphics)
    {
      try
      {
        toolTip.Draw(parGraphics);
      }
      catch { }
    }
    #endregion

    #region Position Calculation
    /// <summary>
    /// Starts the extent at the larger of the zoomed background and DefaultPanelSize. Grid modes
    /// find each row's tallest box and the widest box anywhere, give every column that same width,
    /// and walk rows and columns to set start and end coordinates and place boxes. Screen modes
    /// keep each box's own position and only let it compute its contents. In every mode, each box's
    /// MaxObjectPosition can then enlarge the extent.
    /// </summary>
    public void CalculatePositions(Graphics parGraphics)
    {
      try
      {
        if (backImage != null)
        {
          int imageWidth = (int)(backImage.Width * backImageZoom);
          if (imageWidth > minDefaultPanelSize.X)
          {
            maxObjectPosition.X = imageWidth;
          }
          else
          {
            maxObjectPosition.X = minDefaultPanelSize.X;
          }
          int imageHeight = (int)(backImage.Height * backImageZoom);
          if (imageHeight > minDefaultPanelSize.Y)
          {
            maxObjectPosition.Y = imageHeight;
          }
          else
          {
            maxObjectPosition.Y = minDefaultPanelSize.Y;
          }
        }
        else
        {
          maxObjectPosition.X = minDefaultPanelSize.X;
          maxObjectPosition.Y = minDefaultPanelSize.Y;
        }
        maxGridSize.X = 0;
        maxGridSize.Y = 0;
        switch (posType)
        {
          case PositionType.Grid:
          case PositionType.GridManaged:

            int posXStart = 0;
            int posYStart = 0;
            int i = 0;

            int gridMaxWidth = 0;
            int gridMaxHeight = 0;

            // zuerst maximum Width jeder Spalte ermitteln (i.a. Durchlauf nur über Spalten 0)

            if (boxPosList.Count > 0)
            {
              // Row 0 carries the column widths for the whole grid, so they are cleared there
              // before all rows are measured again.
              for (i = 0; i < boxPosList[0].boxColumns.Count; i++)
              { // (max)Width in allen "0" Spalten löschen
                boxPosList[0].boxColumns[i].boxMaxWidth = 0;
              }
            }

            foreach (BoxControlRow boxRow in boxPosList)
            {
              boxRow.boxMaxHeight = 0;
              // MaxHeight der Row ermitteln
              for (i = 0; i < boxRow.boxColumns.Count; i++)
              {
                foreach (BoxControl boxControl in boxRow.boxColumns[i].boxControlList)
                {
                  if (boxPosList[0].boxColumns.Count > i)
                  {
                    Size size = boxControl.GetSize(parGraphics);
                    boxRow.boxMaxHeight = Math.Max(boxRow.boxMaxHeight, size.Height);
                    boxPosList[0].boxColumns[i].boxMaxWidth = Math.Max(boxPosList[0].boxColumns[i].boxMaxWidth, size.Width);
                  }
                }
                gridMaxWidth = Math.Max(gridMaxWidth, boxPosList[0].boxColumns[i].boxMaxWidth);
              }
              if (boxRow.boxMaxHeight == 0)
              {
                // An empty row still takes 50 pixels, so it keeps a visible place in the grid and
                // in GetGridRow.
                boxRow.boxMaxHeight = 50;
              }
              gridMaxHeight = Math.Max(boxRow.boxMaxHeight, gridMaxHeight);
            }

            // auch Zellen in leeren Zeilen haben jetz eine (Max)Height

            // jetzt alle Max width eines Grids auf den größten Wert setzen, damit in jeder Spalte die gleiche Breite hat
            if (boxPosList.Count > 0)
            {
              for (i = 0; i < boxPosList[0].boxColumns.Count; i++)
              {
                boxPosList[0].boxColumns[i].boxMaxWidth = gridMaxWidth;
              }
            }

            posYStart = 0;
            // With defaults, a uniform width of 100 and a row height of 40: column 0 spans 0 to
            // 160 with its box at X 30, column 1 starts at 160 with its box at 190, and row 0
            // spans 0 to 70 with its box at Y 15.
            for (i = 0; i < boxPosList.Count; i++)
            {
              boxPosList[i].xposYStart = posYStart;
              posXStart = 0;
              posYStart += this.posBoxGridSpaceYTop;
              posYStart += this.posBoxBorderTop;
              for (int all = 0; all < boxPosList[i].boxColumns.Count; all++)
              {
                boxPosList[i].boxColumns[all].posXStart = posXStart;
                posXStart += this.posBoxGridSpaceXLeft;
                posXStart += this.posBoxBorderLeft;
                foreach (BoxControl boxControl in boxPosList[i].boxColumns[all].boxControlList)
                {
                  // Every box in the same cell gets the same origin, so several boxes in one cell
                  // are drawn on top of each other.
                  boxControl.SetPositionScreen(posXStart, posYStart);
                  boxControl.CalculateControl(parGraphics);
                }
                posXStart += boxPosList[0].boxColumns[all].boxMaxWidth;
                posXStart += this.posBoxBorderRight;
                posXStart += this.posBoxGridSpaceXRight;
                boxPosList[i].boxColumns[all].posXEnd = posXStart;
                maxObjectPosition.X = Math.Max(maxObjectPosition.X, boxPosList[i].boxColumns[all].posXEnd);
              }
              posYStart = posYStart + boxPosList[i].boxMaxHeight;
              posYStart += this.posBoxBorderBottom;
              posYStart += this.posBoxGridSpaceYBottom;
              boxPosList[i].xposYEnd = posYStart;
              maxObjectPosition.Y = Math.Max(maxObjectPosition.Y, posYStart);
            }
            maxGridSize.Y = gridMaxHeight;
            maxGridSize.Y += this.posBoxGridSpaceYTop;
            maxGridSize.Y += this.posBoxBorderTop;
            maxGridSize.Y += this.posBoxBorderBottom;
            maxGridSize.Y += this.posBoxGridSpaceYBottom;
            break;
          case PositionType.ScreenPos:
          case PositionType.ScreenPosManaged:
          case PositionType.RelativePosManaged:
            foreach (BoxControl boxControl in boxControlList)
            {
              try
              {
                boxControl.GetSize(parGraphics);
                boxControl.CalculateControl(parGraphics);
              }
              catch
              {
              }
            }
            break;
        }

        // Runs in every mode, so a box that reaches past the grid or the background image still
        // enlarges the surface.
        foreach (BoxControl boxControl in boxControlList)
        {
          try
          {
            Point maxPosition = boxControl.MaxObjectPosition();
            maxObjectPosition.X = Math.Max(maxObjectPosition.X, maxPosition.X);
            maxObjectPosition.Y = Math.Max(maxObjectPosition.Y, maxPosition.Y);
          }
          catch
          {
          }
        }
        // The extra pixel makes the bitmap one larger than the largest coordinate, so a pixel at
        // that coordinate still fits.
        maxObjectPosition.X += 1;
        maxObjectPosition.Y += 1;
      }
      catch
      {
      }
    }

    public void CalculateConnectors()
    {
      try
      {
        // Each connection is rebuilt in its own try, so one that throws is skipped and the rest
        // still update.
        foreach (BoxControlConnection connection in boxConnectionList)
        {
          try
          {
            connection.GraphicCreate();
            connection.SetSelectionByConnectedBox();
          }
          catch
          {
          }
        }        
      }
      catch
      {
      }
    }
    #endregion

    #region Point coordinates

    /// <summary>
    /// Panel X 250 with AutoScrollPosition.X -100, that is scrolled 100 pixels right, appears at
    /// view X 150.
    /// </summary>
    public Point PositionPanel2View(int parX, int parY)
    { // Panel    => gesamte Maltafläche
      // Screen   => im Moment unter Proent, kann aber auch abweichen
      // View     => sichtbarer Bereich des Panels im Parent
      Point pt = new Point(0, 0);
      try
      {
        pt.X = parX + this.AutoScrollPosition.X;
        pt.Y = parY + this.AutoScrollPosition.Y;
      }
      catch
      {
      }
      return pt;
    }

    /// <summary>
    /// Used for DragEventArgs, which report screen pixels: screen to client first, then client to
    /// panel.
    /// </summary>
    public Point PositionScreen2View(int parX, int parY)
    { // Panel    => gesamte Maltafläche
      // Screen   => im Moment unter Proent, kann aber auch abweichen
      // View     => sichtbarer Bereich des Panels im Parent
      Point pt = new Point(0, 0);
      try
      {
        pt = this.PointToClient(new Point(parX, parY));
        pt = PositionView2Panel(pt.X, pt.Y);
      }
      catch
      {
      }
      return pt;
    }

    /// <summary>
    /// Inverse of PositionPanel2View: view X 150 with AutoScrollPosition.X -100 gives panel X 250.
    /// The mouse handlers use it because MouseEventArgs are in client coordinates.
    /// </summary>
    public Point PositionView2Panel(int parX, int parY)
    { // Panel    => gesamte Maltafläche
      // Screen   => im Moment unter Proent, kann aber auch abweichen
      // View     => sichtbarer Bereich des Panels im Parent
      Point pt = new Point(0, 0);
      try
      {
        pt.X = parX - this.AutoScrollPosition.X;
        pt.Y = parY - this.AutoScrollPosition.Y;
      }
      catch
      {
      }
      return pt;
    }

    #endregion

    #region Panel Scrolling

    private void scrollTimerHandler(Object sender, System.EventArgs e)
    {
      try
      {
        ScrollWindow(mousePos);
      }
      catch
      {
      }
    }


    /// <summary>
    /// parPosMouse is in panel coordinates. The rectangle is the visible client area moved into
    /// panel space, so scrolled to 100,0 with a 300 by 200 client it spans X 100 to 400. Outside it
    /// the timer runs toward the passed edges; inside it the timer stops.
    /// </summary>
    public void ScrollPanel(Point parPosMouse)
    {
      try
      {
        Rectangle rect = new Rectangle(this.ClientRectangle.Left - this.AutoScrollPosition.X,
                                       this.ClientRectangle.Top - this.AutoScrollPosition.Y,
                                       this.ClientRectangle.Width,
                                       this.ClientRectangle.Height);

        mousePos = CheckPos(rect, parPosMouse);

        scrollTimer.Enabled = (mousePos != 0);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Stops auto-scroll whatever mousePos holds.
    /// </summary>
    public void ScrollPanelEnd()
    {
      try
      {
        scrollTimer.Enabled = false;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Each call masks out one direction; a zero mask matches no case in ScrollWnd and does
    /// nothing. With Left|Top, each tick moves the view 20 pixels left and 20 pixels up.
    /// </summary>
    private void ScrollWindow(PntPos parPos)
    {
      try
      {
        if (parPos != PntPos.inside)
        {
          int pixels = 20;
          ScrollWnd(this.Handle, parPos & PntPos.Left, -pixels);
          ScrollWnd(this.Handle, parPos & PntPos.Right, +pixels);
          ScrollWnd(this.Handle, parPos & PntPos.Top, -pixels);
          ScrollWnd(this.Handle, parPos & PntPos.Bottom, +pixels);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Math.Abs lets a negative value taken from AutoScrollPosition be passed as it is. A value not
    /// below the bar's Maximum leaves that bar unchanged.
    /// </summary>
    protected void ScrollWindow2Pos(int parPosX, int parPosY)
    {
      try
      {

        if (this.HorizontalScroll.Maximum > parPosX)
        {
          this.HorizontalScroll.Value = (Math.Abs(parPosX));
          this.HorizontalScroll.Value = (Math.Abs(parPosX));
        }
        if (this.VerticalScroll.Maximum > parPosY)
        {
          this.VerticalScroll.Value = (Math.Abs(parPosY));
          this.VerticalScroll.Value = (Math.Abs(parPosY));
        }
      }
      catch
      {
      }
    }

    protected int GetScrollPositionX()
    {
      return this.HorizontalScroll.Value;
    }

    protected int GetScrollPositionY()
    {
      return this.VerticalScroll.Value;
    }

    private void ScrollWnd(IntPtr handle, PntPos parDirection, int pixels)
    {
      try
      {
        switch (parDirection)
        {
          case PntPos.Left:
          case PntPos.Right:
            if (this.HorizontalScroll.Visible)
            {
              // Clamped to Minimum and Maximum, so repeated ticks at an end stop there instead of
              // raising an out-of-range error on Value.
              int newValueh = this.HorizontalScroll.Value + pixels;
              newValueh = Math.Max(newValueh, this.HorizontalScroll.Minimum);
              newValueh = Math.Min(newValueh, this.HorizontalScroll.Maximum);
              this.HorizontalScroll.Value = newValueh;
            }
            break;
          case PntPos.Top:
          case PntPos.Bottom:
            if (this.VerticalScroll.Visible)
            {
              int newValue = this.VerticalScroll.Value + pixels;
              newValue = Math.Max(newValue, this.VerticalScroll.Minimum);
              newValue = Math.Min(newValue, this.VerticalScroll.Maximum);
              this.VerticalScroll.Value = newValue;
            }
            break;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Comparisons are strict, so a point exactly on an edge counts as inside. With a rectangle
    /// from X 100 to 400, X 90 gives Left and X 400 gives nothing.
    /// </summary>
    private PntPos CheckPos(Rectangle parRect, Point parPnt)
    {
      PntPos retVal = PntPos.inside;
      try
      {
        if (parRect.Left > parPnt.X)
        {
          retVal |= PntPos.Left;
        }
        else if (parRect.Right < parPnt.X)
        {
          retVal |= PntPos.Right;
        }
        if (parRect.Top > parPnt.Y)
        {
          retVal |= PntPos.Top;
        }
        else if (parRect.Bottom < parPnt.Y)
        {
          retVal |= PntPos.Bottom;
        }
      }
      catch
      {
      }
      return retVal;
    }
    #endregion

    #region MouseEvents

    /// <summary>
    /// Collects the hit under the pointer into the next* fields without committing it; MouseUp
    /// commits. Depending on the mode flags it then marks a drag start, or starts a connect or a
    /// move on the hit box. Last, it calls the hit object's own MouseDown handler when that object
    /// is active.
    /// </summary>
    private void BoxControlPanel_MouseDown(object sender, MouseEventArgs e)
    {
      try
      {
        Point currentPosition = PositionView2Panel(e.X, e.Y);

        nextSelectedControl = null;
        nextSelectedData = null;
        nextSelectedConnection = null;
        nextSelectedConnectionGraphicsObject = null;
        nextSelectedGraphicsObject = null;
        // The connection hit is found separately and is used only by MouseUp when the click
        // selects no box.
        nextSelectedControl = findBox(currentPosition,null);
        boxConnectionFindGraphicsObject(currentPosition, ref nextSelectedConnection, ref nextSelectedConnectionGraphicsObject);
                
        if (selectedControl != null && selectedControl != nextSelectedControl)
        {
          nextSelectedGraphicsObject = selectedControl.GetGraphicsObject(currentPosition);
          if (nextSelectedGraphicsObject != null)
          { // vorher selektierte Box hat Vorrang
            nextSelectedControl = selectedControl;
            nextSelectedData = selectedData;
          }
        }
        if (nextSelectedControl != null)
        {
          // Skipped when the previously selected box already supplied the object, so its
          // selectedData is kept.
          if (nextSelectedGraphicsObject == null)
          {
            nextSelectedData = nextSelectedControl.GetData(currentPosition);
            nextSelectedGraphicsObject = nextSelectedControl.GetGraphicsObject(currentPosition);
          }
        }

        if (flagOptimizationSelection == true)
        { // im Optimierungsfall muß ein BoltControl auch ein Userobjekt haben, um als selektiert zu gelten
          // The connection hit is cleared as well, so such a click is handled like a click on
          // empty space.
          if (nextSelectedData != null && nextSelectedData.UserData == null)
          {
            nextSelectedData = null;
            nextSelectedGraphicsObject = null;
            nextSelectedControl = null;
            nextSelectedConnection = null;
            nextSelectedConnectionGraphicsObject = null;
          }
        }
          
        if (!connectFromInsideBox && !moveFromInsideBox && dragBetweenBoxes)
        {
          dragStart = nextSelectedControl;
        }

        if (connectFromInsideBox && !moveFromInsideBox && !dragBetweenBoxes)
        {
          if (nextSelectedControl != null && nextSelectedControl.ShowExtensionConnect && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection))
          {
            // The connect line starts at the point with index moveConnectorPos in the box's
            // connectionList.
            Point moveConnectPos = nextSelectedControl.connectionList[nextSelectedControl.moveConnectorPos];
            nextSelectedControl.Connect_MouseDown(nextSelectedControl, moveConnectPos, e, false);
          }
        }

        if (!connectFromInsideBox && moveFromInsideBox && !dragBetweenBoxes)
        {
          if (nextSelectedControl != null && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection))
          {
            Point moveConnectPos = nextSelectedControl.connectionList[nextSelectedControl.moveConnectorPos];
            nextSelectedControl.Move_MouseDown(nextSelectedControl, null, e);
          }
        }

        // Stored even when null; MouseUp treats a null object together with no committed box as a
        // click on empty space.
        selectedGraphicsObject = nextSelectedGraphicsObject;
        if (nextSelectedControl != null && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection) && nextSelectedGraphicsObject.Handler_MouseDown != null)
        {
          nextSelectedGraphicsObject.Handler_MouseDown(nextSelectedControl, nextSelectedGraphicsObject, e);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Fires leave and enter handlers when the hovered graphics object changes, continues the
    /// gesture begun at MouseDown, and refreshes the tooltip when the hovered box changes. The
    /// gesture uses the object's MouseMove handler if it has one, otherwise a drag, connect or move
    /// with the left button.
    /// </summary>
    private void BoxControlPanel_MouseMove(object sender, MouseEventArgs e)
    {
      try
      {
        Point currentPosition = PositionView2Panel(e.X, e.Y);
        currentBoxControl = null;
        currentBoxBata = null;
        currentGraphicsObject = null;

        // Hover picks the topmost box that has a graphics object at the point, while MouseDown's
        // findBox uses IsHit.
        boxControlFindGraphicsObject(currentPosition, ref currentBoxControl, ref currentGraphicsObject);
        
        if (currentBoxControl != null)
        {
          currentBoxBata = currentBoxControl.GetData(currentPosition);
        }

        if (currentGraphicsObject != previousMoveGraphicsObject)
        {
          // Leave goes to the old object before enter goes to the new one.
          if (previousMoveBoxControl != null && previousMoveGraphicsObject != null && previousMoveGraphicsObject.isActive(previousMoveBoxControl.HasSelection) && previousMoveGraphicsObject.Handler_MouseLeave != null)
          {
            previousMoveGraphicsObject.Handler_MouseLeave(previousMoveBoxControl, previousMoveGraphicsObject, e);
          }

          if (currentBoxControl != null && currentGraphicsObject != null && currentGraphicsObject.isActive(currentBoxControl.HasSelection) && currentGraphicsObject.Handler_MouseEnter != null)
          {
            currentGraphicsObject.Handler_MouseEnter(currentBoxControl, currentGraphicsObject, e);
          }
        }

        // The gesture follows what MouseDown hit, not what is hovered now, so it keeps going after
        // the pointer leaves the box.
        if (nextSelectedControl != null)
        {
          if (nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection) && nextSelectedGraphicsObject.Handler_MouseMove != null)
          {
            nextSelectedGraphicsObject.Handler_MouseMove(nextSelectedControl, nextSelectedGraphicsObject, e);
          }
          else
          {
            if (e.Button == MouseButtons.Left)
            {
              if (!connectFromInsideBox && !moveFromInsideBox && dragBetweenBoxes && dragStart != null && nextSelectedControl == dragStart)
              {
                object retVal = null;
                // All four effects are offered; the host may narrow them through the ref
                // parameter.
                DragDropEffects effects = DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll;
                retVal = CallDragStartRequest(nextSelectedControl, nextSelectedData, ref effects);
                if (retVal != null)
                {
                  // DoDragDrop blocks until the drag ends, so the source callback runs after any
                  // drop has been handled, including a drop onto this panel.
                  this.DoDragDrop(retVal, effects);
                  // The effects passed are those offered to DoDragDrop, not the value DoDragDrop
                  // returns.
                  CallDragAndDroppedSource(nextSelectedControl, nextSelectedData, retVal, effects);
                }
              }
              if (connectFromInsideBox && !moveFromInsideBox && !dragBetweenBoxes)
              {
                if (nextSelectedControl != null && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection))
                {
                  nextSelectedControl.Connect_MouseMove(nextSelectedControl, e);
                }
              }
              if (!connectFromInsideBox && moveFromInsideBox && !dragBetweenBoxes)
              {
                if (nextSelectedControl != null && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection))
                {
                  nextSelectedControl.Move_MouseMove(nextSelectedControl, null, e);
                }
              }
            }
          }
        }

        // The tooltip is asked only when the hovered box changes, so moving between data items
        // inside one box keeps the old tip and its position.
        if (previousMoveBoxControl != currentBoxControl)
        {
          String title = string.Empty;
          String text = string.Empty;
          CallBoxToolTip(currentBoxControl, currentBoxBata, ref title, ref text);
          previousMoveBoxControl = currentBoxControl;
          toolTip.SetToolTip(title, text, currentPosition.X, currentPosition.Y);
        }
        if (currentGraphicsObject != previousMoveGraphicsObject)
        {
          previousMoveGraphicsObject = currentGraphicsObject;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Commits the MouseDown hit as the selection when needed, then ends connect or move gestures
    /// on the left button or shows a context menu on the right. When no box is selected it
    /// highlights the connection under the pointer instead. The hit object's MouseUp handler runs
    /// last, and dragStart is cleared for every button.
    /// </summary>
    private void BoxControlPanel_MouseUp(object sender, MouseEventArgs e)
    {
      try
      {
        Point currentPosition = PositionView2Panel(e.X, e.Y);

        // A new selection is committed when box or data item differ, when the panel gained focus
        // since the last MouseUp, or when the hit box shows no selection. For example, focus
        // leaves (both flags false) and returns (true against false), so the next click selects
        // again even on the same box; a further click (true against true) does not.
        if (nextSelectedControl != selectedControl || nextSelectedData != selectedData || (flagFocusState != flagStoredFocusState && flagFocusState == true) ||  (nextSelectedControl != null && nextSelectedControl.Data.SelectionType == BoxControl.BoxSelectionType.None))
        {
          selectedControl = nextSelectedControl;
          selectedData = nextSelectedData;
          if (nextSelectedControl != null)
          {
            nextSelectedControl.SelectionSet(BoxControl.BoxSelectionType.Selected, nextSelectedData, true, true, e.Button);
          }
        }
        flagStoredFocusState = flagFocusState;

        switch (e.Button)
        {
          case MouseButtons.Left:
            if (connectFromInsideBox && !moveFromInsideBox && !dragBetweenBoxes)
            {
              if (nextSelectedControl != null && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection))
              {
                nextSelectedControl.Connect_MouseUp(nextSelectedControl, e);
              }
            }
            if (connectFromInsideBox == false && moveFromInsideBox == true && dragBetweenBoxes == false)
            {
              if (nextSelectedControl != null && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection))
              {
                nextSelectedControl.Move_MouseUp(nextSelectedControl, null, e);
              }
            }
            break;
          case MouseButtons.Right:
            ContextMenuStrip contextMenu = CallBoxContextMenue(nextSelectedControl, nextSelectedData);

            // Menu choice: the menu the delegate returns. Without one, on empty space, the panel's
            // ControlMenu. On a box with data, that data's menu. If the box has no data or its menu
            // yields null, the panel's ControlMenu is used.
            if (contextMenu == null && nextSelectedControl == null)
            {
              contextMenu = controlMenu.GetContextMenu();
            }
            else if (contextMenu == null)
            {
              if (nextSelectedData != null)
              {
                contextMenu = nextSelectedData.ControlMenu.GetContextMenu();
              }
            }
            if (contextMenu == null)
            {
              contextMenu = controlMenu.GetContextMenu();
            }
            if (contextMenu != null)
            {
              contextMenu.Show(this, new Point(e.X, e.Y));
            }
            break;
        }

        if (selectedGraphicsObject == null && selectedControl == null && selectedData == null)
        { // selektion löschen
          SelectionClear();

          // wenn das Connectorobject nicht selektiert ist, dann auf jeden Fall den "aktiven Connector" auf den nächstgelegenen setzen
          // durch das BSelectionSet in CallBoxSelected wird der Selectionstatus des "aktiven" Connectors korrigiert/geprüft
          if (nextSelectedConnection != selectedConnection || (selectedConnection != null && !selectedConnection.hasSelection))
          {
            selectedConnection = nextSelectedConnection;
            selectedConnectionGraphicsObject = nextSelectedConnectionGraphicsObject;
            if (selectedConnection != null)
            {
              // Must come after SelectionClear, which runs ClearConnectorSelection and clears
              // every connection's flag first.
              selectedConnection.hasSelection = true;
              RedrawPanel();
            }
          }
          if (selectedConnection != null)
          {
            if (e.Button == MouseButtons.Right)
            {
              if (selectedConnection.contextMenu != null)
              {
                // Shown at the current cursor position, converted to client coordinates, rather
                // than at the event position.
                selectedConnection.contextMenu.Show(this, this.PointToClient(Control.MousePosition));
              }
            }
          }
        }

        if (nextSelectedControl != null && nextSelectedGraphicsObject != null && nextSelectedGraphicsObject.isActive(nextSelectedControl.HasSelection) && nextSelectedGraphicsObject.Handler_MouseUp != null)
        {
          nextSelectedGraphicsObject.Handler_MouseUp(nextSelectedControl, nextSelectedGraphicsObject, e);
        }
        dragStart = null;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Scans from the end of boxControlList, so the topmost box with an object under the point
    /// wins; both outputs are null when none has one.
    /// </summary>
    private void boxControlFindGraphicsObject(Point parPointClient, ref BoxControl parBox, ref BoxControl_GraphicsObject parGraphicsObject)
    {
      try
      {
        parBox = null;
        parGraphicsObject = null;

        for (int i = boxControlList.Count - 1; i >= 0; i--)
        {
          if (boxControlList[i] != null)
          {
            parGraphicsObject = boxControlList[i].GetGraphicsObject(parPointClient);
            if (parGraphicsObject != null)
            {
              parBox = boxControlList[i];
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
    /// Same search over connections: the last-added connection with an object under the point wins.
    /// </summary>
    private void boxConnectionFindGraphicsObject(Point parPointClient, ref BoxControlConnection parConnection, ref BoxControl_GraphicsObject parGraphicsObject)
    {
      try
      {
        parConnection = null;
        parGraphicsObject = null;

        for (int i = boxConnectionList.Count - 1; i >= 0; i--)
        {
          if (boxConnectionList[i] != null)
          {
            parGraphicsObject = boxConnectionList[i].GetGraphicsObject(parPointClient);
            if (parGraphicsObject != null)
            {
              parConnection = boxConnectionList[i];
              break;
            }
          }
        }
      }
      catch
      {
      }
    }
    #endregion

    #region (de)select
    /// <summary>
    /// Deselects every box and connection and still calls CallBoxSelected with null, so the host is
    /// told and the menu is rebuilt from the panel's own builder.
    /// </summary>
    private void SelectionClear()
    {
      try
      {
        SelectBox(null,null,MouseButtons.None);
      }
      catch
      {
      }
    }

    public void SelectBox(BoxControl parBox)
    {
      try
      {
        // The box's own Data is used as the selected item.
        SelectBox(parBox, parBox != null ? parBox.Data : null, true, MouseButtons.None);
      }
      catch
      {
      }
    }

    public void SelectBox(BoxControl parBox, BoxControlDataBase parBoxData)
    {
      SelectBox(parBox, parBoxData, true, MouseButtons.None);
    }

    public void SelectBox(BoxControl parBox, BoxControlDataBase parBoxData, MouseButtons parMouseButtons)
    {
      SelectBox(parBox, parBoxData, true, parMouseButtons);
    }

    /// <summary>
    /// Clears connection highlights and resets every other box, moves the chosen box to the end of
    /// the list so it draws on top and wins hit tests, and marks it Selected. With parCallDelegate
    /// the host is told; a null parBoxData is then reported as the box's own Data. selectedControl
    /// and selectedData are not changed here.
    /// </summary>
    public void SelectBox(BoxControl parBox, BoxControlDataBase parBoxData, bool parCallDelegate, MouseButtons parMouseButtons)
    {
      try
      {
        ClearConnectorSelection();
        foreach (BoxControl boxcontrol in boxControlList)
        {
          if (boxcontrol != parBox)
          {
            // SelectionRestore first undoes any look saved by SelectionBackup during drag or
            // connect feedback; only then is the box set to None.
            boxcontrol.SelectionRestore();
            boxcontrol.SelectionSet(BoxControl.BoxSelectionType.None, boxcontrol.Data, false, true, MouseButtons.None);
          }
        }
        BringBoxControlToFront(parBox);
        if (parBox != null)
        {
          parBox.SelectionSet(BoxControl.BoxSelectionType.Selected, parBoxData, false, true, MouseButtons.None);
        }
        if (parCallDelegate)
        {
          BoxControlDataBase boxData = parBoxData;
          if (parBoxData == null)
          {
            boxData = parBox != null ? parBox.Data : parBoxData;
          }
          CallBoxSelected(parBox, boxData, parMouseButtons);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// A null argument clears the whole selection. Otherwise the search uses CompareAll and takes
    /// the last matching box in list order, and SelectionSet is called on that box alone, so other
    /// boxes and connections keep their state.
    /// </summary>
    public void SelectBoxByData(object parUserData)
    {
      try
      {
        if (parUserData == null)
        {
          SelectionClear();
        }
        else
        {
          BoxControl boxControl = null;
          BoxControlDataBase box = null;
          boxControl = findBox(parUserData, null, true, ref box);
          if (boxControl != null && box != null)
          {
            boxControl.SelectionSet(BoxControl.BoxSelectionType.Selected, box, true, true, MouseButtons.None);
          }
        }
      }
      catch
      {
      }
    }

    private void ClearConnectorSelection()
    {
      try
      {
        foreach (BoxControlConnection connection in boxConnectionList)
        {
          connection.hasSelection = false;
        }
      }
      catch
      {
      }
    }
    #endregion

    #region BoxControlRegistration
    /// <summary>
    /// -1 in every slot means no position or size given.
    /// </summary>
    public void BoxAdd2Panel(BoxControl parBox)
    {
      try
      {
        BoxAdd2Panel(parBox, -1, -1, -1, -1);
      }
      catch
      {
      }
    }

    public void BoxAdd2Panel(BoxControl parBox, double parPosXCol, double parPosYRow)
    {
      try
      {
        BoxAdd2Panel(parBox, parPosXCol, parPosYRow, -1, -1);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Positions are doubles so RelativePosManaged can take fractions; other modes round them, so
    /// 2.6 becomes 3. In grid modes, no position appends a new row at column 0, a missing column
    /// means column 0, and a missing row is taken from GetLastFreeRow. Screen modes turn an X below
    /// 0 or a Y of -1 into 0. Null or already registered boxes are ignored.
    /// </summary>
    public void BoxAdd2Panel(BoxControl parBox, double parPosXCol, double parPosYRow, double parWidth, double parHeight)
    {
      try
      {
        bool movePos = false;
        int colPosX  = (int)Math.Round(parPosXCol);
        int rowPosY  = (int)Math.Round(parPosYRow);
        int width    = (int)Math.Round(parWidth);
        int height   = (int)Math.Round(parHeight);

        if (parBox != null && !boxControlList.Contains(parBox))
        {
          switch (posType)
          {
            case PositionType.Grid:
            case PositionType.GridManaged:
              if (rowPosY == -1 && colPosX == -1)
              { // box in neuer Zeile 0 anhängen
                rowPosY = boxPosList.Count;
                colPosX = 0;
              }
              else
              {
                if (colPosX == -1)
                { // 0-Spalte
                  colPosX = 0;
                  movePos = true;
                }
                if (rowPosY == -1)
                { // leerzeile suchen oder neue Zeile anlegen
                  rowPosY = GetLastFreeRow(colPosX);
                  movePos = true;
                }
              }
              break;
            case PositionType.RelativePosManaged:
              // Fractions of the current panel size. Example: Width 400 and parPosXCol 0.25 give X
              // = 100. Width and height are applied only when not negative, and a negative position
              // becomes 0.
              if (parWidth >= 0)
              {
                width = (int)(this.Width * parWidth);
                parBox.SetWidthScreen(width);
              }
              if (parHeight >= 0)
              {
                height = (int)(this.Height * parHeight);
                parBox.SetHeightScreen(height);
              }
              colPosX = parPosXCol >= 0 ? (int)(this.Width * parPosXCol) : 0;
              rowPosY = parPosYRow >= 0 ? (int)(this.Height * parPosYRow) : 0;
              break;
            case PositionType.ScreenPos:
            case PositionType.ScreenPosManaged:
              colPosX = parPosXCol >= 0 ? colPosX : 0;
              rowPosY = parPosYRow != (-1) ? rowPosY : 0;
              break;
          }
          // The move runs before the box joins boxControlList and before it knows its panel.
          if (colPosX != -1 && rowPosY != -1)
          {
            movePos |= BoxMove(parBox, colPosX, rowPosY, false);
          }

          boxControlList.Add(parBox);
          parBox.BoxControlPanel = this;
          // movePos is true when the move changed the position or when this method chose column or
          // row itself.
          if (movePos == true)
          {
            CallBoxPositionChanged(parBox);
          }
          RedrawPanel();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Walks the column from the bottom row up and returns the top row of the empty run at the
    /// bottom. With boxes in rows 0 and 1 of the column and rows 2 and 3 empty, it returns 2. If
    /// the bottom cell is occupied, or the grid is empty, it returns the row count, which appends a
    /// new row.
    /// </summary>
    private int GetLastFreeRow(int parColumn)
    {
      int retval = -1;
      try
      {
        if (boxPosList.Count > 0)
        {
          // bei schon vorhandenen Boxen muss es noch eine Zeile "dazwischen" geben, da ja die "0" gebraucht wird
          if (boxPosList[0].boxColumns.Count <= parColumn)
          { // dann ist die Spalte (zumindest) in der Zeile "0" nicht verhanden => 
            retval = 0; // freie Zeile oben anfügen
          }
          else
          {
            for (int i = boxPosList.Count - 1; i >= 0; i--)
            {
              if (boxPosList[i].boxColumns[parColumn].boxControlList.Count > 0)
              { // hier sind schon Boxen eingegliedert
                break;
              }
              else
              { // es ist eine "freie" Zelle vorhanden
                retval = i;
              }
            }
          }
        }
      }
      catch
      {
      }
      if (retval == -1)
      { // -1 => neue Zeile zum anhängen
        retval = boxPosList.Count;
      }
      return retval;
    }

    public void BoxRemove(BoxControl parBox)
    {
      try
      {
        // Null or unregistered boxes are ignored; otherwise the box and every connection touching
        // it go, then the panel redraws.
        if (parBox != null && boxControlList.Contains(parBox))
        {
          boxControlList.Remove(parBox);
          ConnectionRemove(parBox);
          RedrawPanel();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Returns the topmost box whose IsHit accepts the point, skipping parIgnoreBox, or null when
    /// none does.
    /// </summary>
    public BoxControl findBox(Point parPointClient, BoxControl parIgnoreBox)
    {
      BoxControl retVal = null;
      try
      {
        for (int i = boxControlList.Count - 1; i >= 0; i--)
        {
          if (boxControlList[i] != null)
          {
            if (boxControlList[i] != parIgnoreBox)
            {
              if (boxControlList[i].IsHit(parPointClient))
              {
                retVal = boxControlList[i];
                break;
              }
            }
          }
        }
      }
      catch
      {
      }

      return retVal;
    }

    public BoxControl findBox(object parUserData)
    {
      BoxControl retVal = null;
      try
      {
        BoxControlDataBase dummy = null;
        retVal = findBox(parUserData, null, false, ref dummy);
      }
      catch
      {
      }

      return retVal;
    }

    /// <summary>
    /// parCompareAllData chooses CompareAll or UserDataOnly matching in GetDataIndex, and
    /// parBoxData receives the matching data item. The last match in list order wins.
    /// </summary>
    public BoxControl findBox(object parUserData, BoxControl parIgnoreBox, bool parCompareAllData, ref BoxControlDataBase parBoxData)
    {
      BoxControl retVal = null;
      try
      {
        for (int i = boxControlList.Count - 1; i >= 0; i--)
        {
          if (boxControlList[i] != null)
          {
            if (boxControlList[i] != parIgnoreBox)
            {
              if (boxControlList[i].GetDataIndex(parUserData, parCompareAllData ? BoxControl.BoxDataType.CompareAll : BoxControl.BoxDataType.UserDataOnly, ref parBoxData) != -1)
              {
                retVal = boxControlList[i];
                break;
              }
            }
          }
        }
      }
      catch
      {
      }

      return retVal;
    }
    #endregion

    #region ConnectionRegistration
    /// <summary>
    /// Refuses self-connections, boxes not registered in the panel and pairs that an existing
    /// connection's Contains already matches. A new connection takes the panel's current
    /// connectorDisplay.
    /// </summary>
    public void ConnectionSet(BoxControl parBox1, BoxControl parBox2, object parUserData, ContextMenuStrip parContextMenu)
    {
      bool found = false;
      try
      {
        if (parBox1 != null && parBox2 != null && parBox1 != parBox2)
        {
          if (boxControlList.Contains(parBox1) && boxControlList.Contains(parBox2))
          {
            foreach (BoxControlConnection connection in boxConnectionList)
            {
              found = connection.Contains(parBox1, parBox2);
              if (found)
              {
                break;
              }
            }
            if (!found)
            {
              BoxControlConnection newConnection = new BoxControlConnection();
              newConnection.box1 = parBox1;
              newConnection.box2 = parBox2;
              newConnection.userData = parUserData;
              newConnection.contextMenu = parContextMenu;
              newConnection.connectorDisplay = this.connectorDisplay;
              boxConnectionList.Add(newConnection);
              RedrawPanel();
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Searches from the end and removes only the first match found, redrawing once.
    /// </summary>
    public void ConnectionRemove(BoxControl parBox1, BoxControl parBox2)
    {
      try
      {
        for (int i = boxConnectionList.Count - 1; i >= 0; i--)
        {
          if (boxConnectionList[i].Contains(parBox1, parBox2))
          {
            boxConnectionList.Remove(boxConnectionList[i]);
            RedrawPanel();
            break;
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Removes every connection that involves the box and redraws once at most.
    /// </summary>
    public void ConnectionRemove(BoxControl parBox)
    {
      try
      {
        int i;
        BoxControl box2 = null;
        bool redraw = false;
        for (i = boxConnectionList.Count - 1; i >= 0; i--)
        {
          if (boxConnectionList[i].Contains(parBox, ref box2))
          {
            boxConnectionList.Remove(boxConnectionList[i]);
            redraw = true;
          }
        }
        if (redraw)
        {
          RedrawPanel();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Clears boxes, grid and connections, and nulls every selection and hover reference, so later
    /// mouse events find no box that is no longer registered. The panel menu is cleared as well.
    /// </summary>
    public void BoxClearAll()
    {
      try
      {
        boxControlList.Clear();
        boxPosList.Clear();
        boxConnectionList.Clear();
        previousMoveGraphicsObject = null;
        previousMoveBoxControl = null;
        selectedControl = null;
        selectedData = null;
        selectedGraphicsObject = null;
        nextSelectedControl = null;
        nextSelectedData = null;
        nextSelectedGraphicsObject = null;
        selectedConnection = null;
        selectedConnectionGraphicsObject = null;
        nextSelectedConnection = null;
        nextSelectedConnectionGraphicsObject = null;
        dragStart = null;
        controlMenu.Clear();
        RedrawPanel();
      }
      catch
      {
      }
    }

    public void ConnectionClearAll()
    {
      try
      {
        boxConnectionList.Clear();
        RedrawPanel();
      }
      catch
      {
      }
    }

    private bool hasConnection(BoxControl parBox)
    {
      bool retval = false;
      try
      {
        BoxControl box = null;

        foreach (BoxControlConnection connection in boxConnectionList)
        {
          retval = connection.Contains(parBox, ref box);
          if (retval == true)
          {
            break;
          }
        }
      }
      catch
      {
      }
      return retval;
    }

    public bool hasConnectionUserData(object parUserData)
    {
      bool retval = false;
      try
      {
        foreach (BoxControlConnection connection in boxConnectionList)
        {
          retval = connection.ContainsUserData(parUserData);
          if (retval == true)
          {
            break;
          }
        }
      }
      catch
      {
      }
      return retval;
    }
    #endregion
    #region Drag'n Drop

    /// <summary>
    /// Clears the drop answer cache so the next DragOver asks the host again.
    /// </summary>
    private void DropCheckReset()
    {
      lastDrop = null;
      lastDropData = null;
      dropChecked = false;
      lastDropCheck = DragDropEffects.None;
    }

    /// <summary>
    /// Same screen-to-panel conversion and hit test as DragOver. A drop on empty space passes a
    /// null box and data item.
    /// </summary>
    private void BoxControlPanel_DragDrop(object sender, DragEventArgs e)
    {
      try
      {
        Point pos = PositionScreen2View(e.X, e.Y);
        BoxControl box = null;
        BoxControlDataBase boxData = null;
        box = findBox(pos, null);
        if (box != null)
        {
          boxData = box.GetData(pos);
        }

        CallDragAndDroppedDestination(box, boxData, e);
      }
      catch
      {
      }
    }

    private void BoxControlPanel_DragOver(object sender, DragEventArgs e)
    {
      try
      {
        // The effect returned sets the drag cursor; None refuses the drop here.
        e.Effect = CallDragAndDropRequest(e);
       }
      catch
      {
      }
    }

    private void BoxControlPanel_DragLeave(object sender, EventArgs e)
    {
      try
      {
        CallDragAndDropLeave();        
      }
      catch
      {
      }
    }
    #endregion

    #region Back Image

    public Image BackImage
    {
      get { return backImage; }
      set
      {
        BackImageSet(value);
      }
    }

    public string BackImageFile
    {
      get { return backImageName; }
      set
      {
        BackImageSet(value);
      }
    }

    /// <summary>
    /// An empty or null name removes the image. A name of a missing file leaves the current image
    /// and name unchanged.
    /// </summary>
    private void BackImageSet(string parFileName)
    {
      try
      {
        Image image = null;
        if (parFileName == null || parFileName.Length == 0)
        {
          BackImageRemove();
        }
        else
        {

          if (System.IO.File.Exists(parFileName))
          {
            image = Image.FromFile(parFileName);
            if (image != null)
            {
              backImage = image;
              backImageName = parFileName;
              RedrawPanel();
            }
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// A directly assigned image clears backImageName, so BackImageFile then reads empty.
    /// </summary>
    private void BackImageSet(Image parImage)
    {
      try
      {
        if (parImage == null)
        {
          BackImageRemove();
        }
        else
        {
          backImage = parImage;
          backImageName = string.Empty;
          RedrawPanel();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The image is disposed, including one passed in through BackImage, so the panel owns any
    /// image handed to it.
    /// </summary>
    private void BackImageRemove()
    {
      try
      {
        if (backImage != null)
        {
          backImage.Dispose();
          backImage = null;
          backImageName = string.Empty;
          RedrawPanel();
        }
      }
      catch
      {

      }
    }
    #endregion

    #region Grid

    public bool columnChangeAllowed = false;

    private int rows = 0;
    public int Rows
    {
      get { return rows; }
    }

    /// <summary>
    /// Highest column index in the grid. AddColumn only raises it; GridCleanUp sets it to the
    /// highest occupied column.
    /// </summary>
    private int columnsMaxIndex = 0;
    public int ColumnsMaxIndex
    {
      get { return columnsMaxIndex; }
    }

    /// <summary>
    /// Limits are inclusive, so with rows 0 to 70 and 70 to 140, Y 70 gives row 0. Below the grid
    /// the result is the row count, the index a new row would take.
    /// </summary>
    public int GetGridRow(int parPosY)
    {
      int posY = -1;
      try
      {
        for (int i = 0; i < boxPosList.Count; i++)
        {
          if (boxPosList[i].xposYStart <= parPosY && boxPosList[i].xposYEnd >= parPosY)
          {
            posY = i;
            break;
          }
        }
        if (posY == -1)
        {
          posY = boxPosList.Count;
        }
      }
      catch
      {
      }
      return posY;
    }

    /// <summary>
    /// Column limits come from row 0. Outside the grid, X becomes columnsMaxIndex + 1 and Y the row
    /// count, both one past the end; with columns 0 to 160 and 160 to 320, X 400 gives 2.
    /// </summary>
    public Point GetGridPos(int parPosX, int parPosY)
    {
      Point pt = new Point(-1, -1);
      try
      {
        int i;
        for (i = 0; i < boxPosList.Count; i++)
        {
          if (boxPosList[i].xposYStart <= parPosY && boxPosList[i].xposYEnd >= parPosY)
          {
            pt.Y = i;
            break;
          }
        }

        if (boxPosList.Count > 0)
        {
          for (i = 0; i < boxPosList[0].boxColumns.Count; i++)
          {
            if (boxPosList[0].boxColumns[i].posXStart <= parPosX && boxPosList[0].boxColumns[i].posXEnd >= parPosX)
            {
              pt.X = i;
              break;
            }
          }
        }
        if (pt.Y == -1)
        {
          pt.Y = boxPosList.Count;
        }
        if (pt.X == -1)
        {
          pt.X = this.columnsMaxIndex + 1;
        }
      }
      catch
      {
      }
      return pt;
    }

    /// <summary>
    /// Keeps the current column, or screen X in screen modes, moves the box to parRow, then tidies
    /// the grid.
    /// </summary>
    public void BoxMoveRow(BoxControl parBox, int parRow, bool parMoveBeforeExisting)
    {
      try
      {
        int posX = 0;
        int posY = 0;
        GetPos(parBox, ref posX, ref posY);
        BoxMove(parBox, posX, parRow, parMoveBeforeExisting);
        GridCleanUp();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Either coordinate -1 does nothing. The result is what SetPositionGrid or SetPositionScreen
    /// reports, except that GridManaged returns true whenever it places the box. GridManaged leaves
    /// the box where it is if the cell is unchanged, otherwise takes it out of its old cell, grows
    /// the grid and places it. An occupied target gets a new row. Plain Grid lets several boxes
    /// share a cell.
    /// </summary>
    public bool BoxMove(BoxControl parBox, int posXCol, int posYRow, bool parMoveBeforeExisting)
    {
      bool retVal = false;
      try
      {
        int oldPosX = -1;
        int oldPosY = -1;

        if (posXCol != -1 && posYRow != -1)
        {
          switch (posType)
          {
            case PositionType.GridManaged:
              GetPos(parBox, ref oldPosX, ref oldPosY);
              if (oldPosY == posYRow && oldPosX == posXCol)
              {
                break;
              }
              if (oldPosX != -1 || oldPosY != -1)
              {
                // A box not yet in the grid reports -1,-1 from GetPos and skips the removal.
                if (boxPosList[oldPosY].boxColumns[oldPosX].boxControlList.Contains(parBox))
                {
                  boxPosList[oldPosY].boxColumns[oldPosX].boxControlList.Remove(parBox);
                  parBox.SetPositionGrid(-1, -1);
                }
              }

              AddRow(posYRow);
              AddColumn(posXCol);
              if (boxPosList[posYRow].boxColumns[posXCol].boxControlList.Count == 0)
              {
                boxPosList[posYRow].boxColumns[posXCol].boxControlList.Add(parBox);
                retVal = parBox.SetPositionGrid(posXCol, posYRow);
              }
              else
              {
                // With row 2 occupied and parMoveBeforeExisting false, a new row is inserted at 3
                // and the former rows 3 and on move down one. With true it is inserted at 2 and
                // the occupant moves to row 3.
                if (!parMoveBeforeExisting)
                {
                  posYRow = posYRow + 1;
                  AddRow(posYRow);
                }
                BoxControlRow newRow = new BoxControlRow();
                // The inserted row gets columnsMaxIndex + 1 columns so its indices match the other
                // rows.
                while (columnsMaxIndex >= newRow.boxColumns.Count)
                {
                  newRow.boxColumns.Add(new BoxControlColumn());
                }
                newRow.boxColumns[posXCol].boxControlList.Add(parBox);
                boxPosList.Insert(posYRow, newRow);
                // The box takes the inserted row's indices, and the boxes of the shifted rows
                // their new row index, reported as in GridCleanUp.
                for (int i = posYRow; i < boxPosList.Count; i++)
                {
                  for (int j = 0; j < boxPosList[i].boxColumns.Count; j++)
                  {
                    foreach (BoxControl boxControl in boxPosList[i].boxColumns[j].boxControlList)
                    {
                      if (boxControl.SetPositionGrid(j, i) && boxControl != parBox)
                      {
                        CallBoxPositionChanged(boxControl);
                      }
                    }
                  }
                }
              }
              retVal = true;
              break;
            case PositionType.Grid:
              GetPos(parBox, ref oldPosX, ref oldPosY);
              if (oldPosY != posYRow || oldPosX != posXCol)
              {
                if (oldPosX != -1 || oldPosY != -1)
                {
                  if (boxPosList[oldPosY].boxColumns[oldPosX].boxControlList.Contains(parBox))
                  {
                    boxPosList[oldPosY].boxColumns[oldPosX].boxControlList.Remove(parBox);
                    parBox.SetPositionGrid(-1, -1);
                  }
                }
              }

              AddRow(posYRow);
              AddColumn(posXCol);
              // Plain Grid stacks boxes: a target cell that already holds others simply gains this
              // one.
              if (!boxPosList[posYRow].boxColumns[posXCol].boxControlList.Contains(parBox))
              {
                boxPosList[posYRow].boxColumns[posXCol].boxControlList.Add(parBox);
                retVal = parBox.SetPositionGrid(posXCol, posYRow);
              }
              break;
            case PositionType.ScreenPos:
            case PositionType.ScreenPosManaged:
            case PositionType.RelativePosManaged:
              // Screen modes take the two ints as pixel coordinates.
              retVal = parBox.SetPositionScreen(posXCol, posYRow);
              break;
          }
        }
      }
      catch
      {
      }
      return retVal;
    }

    /// <summary>
    /// Returns the first box in the cell. -1,-1 and indices outside the grid give null, the latter
    /// through the catch.
    /// </summary>
    public BoxControl GetBoxInGrid(int parX, int parY)
    {
      BoxControl retVal = null;

      try
      {
        if (parX == -1 && parY == -1)
        {
        }
        else
        {
          if ((from m in boxPosList[parY].boxColumns[parX].boxControlList
               select m).Count() != 0)
          {
            retVal = boxPosList[parY].boxColumns[parX].boxControlList[0];
          }

        }
      }
      catch
      {
      }

      return retVal;

    }

    /// <summary>
    /// Drops empty rows from the bottom up: plain Grid stops at the first occupied row so inner
    /// gaps stay, GridManaged removes every empty row. It then trims columns to the highest
    /// occupied one and writes each box's row and column back, reporting every box whose position
    /// changed. GridManaged rows [A], [], [B] become [A], [B], and B is reported at row 1.
    /// </summary>
    public void GridCleanUp()
    {
      try
      {
        int i, j;
        bool foundAny = false;
        if (posType == PositionType.Grid || posType == PositionType.GridManaged)
        {
          for (i = boxPosList.Count - 1; i >= 0; i--)
          {
            foundAny = true;
            foreach (BoxControlColumn bc in boxPosList[i].boxColumns)
            {
              if (bc.boxControlList.Count > 0)
              {
                foundAny = false;
                break;
              }
            }

            if (foundAny == true)
            {
              boxPosList.RemoveAt(i);
            }
            else
            {
              if (posType == PositionType.Grid)
              {
                break;
              }
            }
          }
          {
            int maxColumn = -1;
            for (i = 0; i < boxPosList.Count; i++)
            {
              for (j = 0; j < boxPosList[i].boxColumns.Count; j++)
              {
                if (maxColumn < j)
                {
                  if (boxPosList[i].boxColumns[j].boxControlList.Count > 0)
                  {
                    maxColumn = Math.Max(maxColumn, j);
                  }
                }
              }
            }
            // With no box left, maxColumn is -1 and every column is removed, since newcount is 0.
            if (maxColumn != columnsMaxIndex)
            {
              for (i = 0; i < boxPosList.Count; i++)
              {
                int newcount = maxColumn + 1;
                boxPosList[i].boxColumns.RemoveRange(maxColumn + 1, boxPosList[i].boxColumns.Count - newcount);
              }
              columnsMaxIndex = maxColumn;
            }
          }

          // aktuelle PosX, PosY in die Box schreiben
          for (i = 0; i < boxPosList.Count; i++)
          {
            for (j = 0; j < boxPosList[i].boxColumns.Count; j++)
            {
              foreach (BoxControl boxContro in boxPosList[i].boxColumns[j].boxControlList)
              {
                if (boxContro.SetPositionGrid(j, i) == true)
                {
                  CallBoxPositionChanged(boxContro);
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
    /// True only when the box is in row 0 and no other box shares that row.
    /// </summary>
    public bool isFirstInGrid(BoxControl parBox)
    {
      bool retval = false;
      int posX = 0;
      int posY = 0;
      try
      {
        GetPos(parBox, ref posX, ref posY);

        // erste Row ?
        if (posY == 0)
        {
          retval = true;
          foreach (BoxControlColumn column in boxPosList[posY].boxColumns)
          {
            foreach (BoxControl boxControl in column.boxControlList)
            {
              if (boxControl != parBox)
              {
                retval = false;
                break;
              }
            }
            if (retval == false)
            {
              break;
            }
          }
        }
      }
      catch
      {
      }
      return retval;
    }

    /// <summary>
    /// True only when the box is in the last row and no other box shares that row.
    /// </summary>
    public bool isLastInGrid(BoxControl parBox)
    {
      bool retval = false;
      int posX = 0;
      int posY = 0;
      try
      {
        GetPos(parBox, ref posX, ref posY);

        // letzte Row ?
        if (posY == boxPosList.Count - 1)
        {
          retval = true;
          foreach (BoxControlColumn column in boxPosList[posY].boxColumns)
          {
            foreach (BoxControl boxControl in column.boxControlList)
            {
              if (boxControl != parBox)
              {
                retval = false;
                break;
              }
            }
            if (retval == false)
            {
              break;
            }
          }
        }
      }
      catch
      {
      }
      return retval;
    }

    /// <summary>
    /// Pads every existing row up to index parColumIndexMax and never removes columns.
    /// </summary>
    private void AddColumn(int parColumIndexMax)
    {
      try
      {
        foreach (BoxControlRow row in boxPosList)
        {
          while (parColumIndexMax >= row.boxColumns.Count)
          {
            row.boxColumns.Add(new BoxControlColumn());
          }
        }
        columnsMaxIndex = Math.Max(parColumIndexMax, columnsMaxIndex);
      }
      catch
      {
      }
    }

    /// <summary>
    /// New rows start with no columns; AddColumn(columnsMaxIndex) then pads them to the current
    /// width, one column when the grid was empty.
    /// </summary>
    private void AddRow(int parRowIndexMax)
    {
      try
      {
        bool isNewRow = false;
        while (parRowIndexMax >= boxPosList.Count)
        {
          boxPosList.Add(new BoxControlRow());
          isNewRow = true;
        }
        if (isNewRow)
        {
          AddColumn(columnsMaxIndex);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Grid modes report column and row, other modes pixels. For a null box parX and parY keep the
    /// values passed in, which is why BoxMove starts them at -1.
    /// </summary>
    public void GetPos(BoxControl parBox, ref int parX, ref int parY)
    {
      try
      {
        if (parBox != null)
        {
          switch (this.posType)
          {
            case PositionType.Grid:
            case PositionType.GridManaged:
              parBox.GetPositionGrid(ref parX, ref parY);
              break;
            case PositionType.ScreenPos:
            case PositionType.ScreenPosManaged:
            case PositionType.RelativePosManaged:
              parBox.GetPositionScreen(ref parX, ref parY);
              break;
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Fills the outputs only in RelativePosManaged; in other modes they keep their values.
    /// </summary>
    public void GetPosRel(BoxControl parBox, ref double parClientX, ref double parClientY, ref double parClientWidth, ref double parClientHeight)
    {
      try
      {
        if (parBox != null && this.posType == PositionType.RelativePosManaged)
        {
          parBox.GetPositionRelative(ref parClientX, ref parClientY, ref parClientWidth, ref parClientHeight);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Every mode goes through BoxMove. parRedraw decides whether a change is reported to the host,
    /// and that report also redraws.
    /// </summary>
    public void SetPosition(BoxControl parBox, int parX, int parY, bool parRedraw)
    {
      try
      {
        bool posChanged = false;
        if (parBox != null && boxControlList.Contains(parBox))
        {
          switch (this.posType)
          {
            case PositionType.Grid:
            case PositionType.GridManaged:
            case PositionType.ScreenPos:
            case PositionType.ScreenPosManaged:
            case PositionType.RelativePosManaged:
              posChanged = BoxMove(parBox, parX, parY, false);
              break;
          }
          if (posChanged && parRedraw)
          {
            CallBoxPositionChanged(parBox);
          }
        }
      }
      catch
      {
      }
    }

    public void SetPosition(BoxControl parBox, int parX, int parY, bool parRedraw, bool parMoveBeforeExisting)
    {
      try
      {
        bool posChanged = false;
        if (parBox != null && boxControlList.Contains(parBox))
        {
          switch (this.posType)
          {
            case PositionType.Grid:
            case PositionType.GridManaged:
            case PositionType.ScreenPos:
            case PositionType.ScreenPosManaged:
            case PositionType.RelativePosManaged:
              posChanged = BoxMove(parBox, parX, parY, parMoveBeforeExisting);
              break;
          }
          if (posChanged && parRedraw)
          {
            CallBoxPositionChanged(parBox);
          }
        }
      }
      catch
      {
      }
    }
    #endregion

    #region Box

    /// <summary>
    /// Moving the box to the end of the list puts it on top for both drawing and hit tests.
    /// </summary>
    private void BringBoxControlToFront(BoxControl parBox)
    {
      try
      {
        if (parBox != null && boxControlList.Contains(parBox))
        {
          boxControlList.Remove(parBox);
          boxControlList.Add(parBox);
        }
      }
      catch
      {
      }
    }

    #endregion

    #region Control Menu
    /// <summary>
    /// Panel-level menu, rebuilt by BuildMenuList on every selection. MouseUp shows it when no
    /// other menu is found, and BoxClearAll clears it.
    /// </summary>
    private ControlMenu controlMenu = new ControlMenu();
    public string Title
    {
      get { return controlMenu.Title; }
      set { controlMenu.Title = value; }
    }

    public ControlMenu ControlMenu
    {
      get { return controlMenu; }
    }

    /// <summary>
    /// Rebuilds for the selection committed by the last MouseUp.
    /// </summary>
    public void RefreshMenuList()
    {
      try
      {
        BuildMenuList(selectedControl, selectedData);
      }
      catch
      {
      }
    }

    #region MenuBulding
    public BoxControlDataBase.BuildContentMenue DlgBuildContentMenue
    {
      get { return dlgBuildContentMenue; }
      set { dlgBuildContentMenue = value; }
    }
    /// <summary>
    /// Builder used when no data item is selected; each data item carries its own builder.
    /// </summary>
    public BoxControlDataBase.BuildContentMenue dlgBuildContentMenue;

    /// <summary>
    /// Clears the menu, lets the data item's builder fill it, or the panel's own builder when the
    /// data is null, then creates toolbar and context menu from it. A data item without a builder
    /// leaves the menu empty; the panel builder is not used in its place.
    /// </summary>
    private void BuildMenuList(BoxControl sender, BoxControlDataBase parBoxData)
    {
      try
      {
        BoxControlDataBase.BuildContentMenue dlgMenuBuild = null;

        // ControlMenu bereinigen
        controlMenu.Clear();

        // Menues "von Position im Qellcode" heraus holen
        if (parBoxData == null)
        {
          dlgMenuBuild = dlgBuildContentMenue;
        }
        else
        {
          dlgMenuBuild = parBoxData.DlgBuildContentMenue;
        }

        if (dlgMenuBuild != null)
        {
          // das dazu "passendem" Bauen (Rückruf)
          dlgMenuBuild(controlMenu, parBoxData);
        }
        this.ControlMenu.FillToolBar();
        this.ControlMenu.CreateContextMenu();
      }
      catch
      {

      }
    }
    #endregion

    #region Minimize, Maximize

    /// <summary>
    /// Only boxes not already minimized are changed and reported. Their redraws are deferred by the
    /// lock and done once at the end.
    /// </summary>
    public void MinimizeAll()
    {
      try
      {
        RedrawLock();
        foreach (BoxControl box in boxControlList)
        {
          try
          {
            if (box.StateCurrent != BoxControl.States.Minimized)
            {
              box.StateCurrent = BoxControl.States.Minimized;
              CallBoxPositionChanged(box);
            }
          }
          catch
          {
          }
        }
        RedrawUnLock(true);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Only boxes not already expanded are changed and reported, with a single redraw at the end.
    /// </summary>
    public void MaximizeAll()
    {
      try
      {
        RedrawLock();
        foreach (BoxControl box in boxControlList)
        {
          try
          {
            if (box.StateCurrent != BoxControl.States.Expanded)
            {
              box.StateCurrent = BoxControl.States.Expanded;
              CallBoxPositionChanged(box);
            }
          }
          catch
          {
          }
        }
        RedrawUnLock(true);
      }
      catch
      {
      }
    }
    /// <summary>
    /// flagFocusState follows keyboard focus. flagStoredFocusState is the value seen at the last
    /// MouseUp and is cleared on focus loss.
    /// </summary>
    bool flagFocusState = false;
    bool flagStoredFocusState = false;
    protected override void OnGotFocus(EventArgs e)
    {
      flagFocusState = true;
      base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
      flagFocusState = false;
      flagStoredFocusState = false;
      base.OnLostFocus(e);
    }
    #endregion
    #endregion
  }
}
