/*
 * Models a box that a BoxControlPanel draws: the box's own data plus categories with items, laid
 * out into a list of graphics objects that the panel paints and hit-tests. CalculateControl, run
 * directly or through GetSize, must come before Draw, GetData, IsHit or GetGraphicsObject give
 * current answers, because it rebuilds the draw list, every data rectangle, the outline path and
 * the connection points from the screen position and expanded state. Selections are either written
 * straight into every data object or, when they are to be reported, handed to the panel's
 * SelectBox. Mouse handlers keep one press in shared fields, draw reversible outlines or lines
 * while dragging, and on release ask the panel to move or connect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Common.Controls {
  #region BoxControlCategoryItem
  /// <summary>
  /// One item row of a category; all its state lives in Data, whose rect CalculateControl sets.
  /// </summary>
  public class BoxControlCategoryItem {
    BoxControlDataBase data = new BoxControlDataBase();
    public BoxControlDataBase Data { get { return data; } set { data = value; } }
  }
  #endregion

  #region BoxControl
  /// <summary>
  /// A box drawn by its BoxControlPanel (it is never added to Controls). It holds its own data
  /// (Data), optional categories with items, a position (grid cell or panel pixels) and the
  /// graphics objects the panel draws and hit-tests. Sub classes fill it and answer the drag and
  /// drop requests the panel's owner forwards to them.
  /// </summary>
  public abstract class BoxControl : UserControl {
    public enum BoxSelectionType { None, Selected, Valid, Invalid, NoAction, Marked }
    public enum BoxDataType { None, Box, Item, Category, UserDataOnly, CompareAll }
    public enum States { Expanded, Minimized }
    public enum LedStyle { Rectangular, Octagon, Diamond }
    public enum BoxType { Led, LedMulti, Expander }
    public enum BoxConnectionPosition { Left, Right }
    /// <summary>
    /// Passed to every graphics object's Draw together with the box data's selection type.
    /// </summary>
    public enum BoxSelectionDisplayMode { NoSelection, TextSelection, ColorEntry, ColorBox }
    /// <summary>
    /// WholeBox makes SelectionSet always use the box data, never a category or item.
    /// </summary>
    public enum BoxSelectionMode { DataEntry, WholeBox }

    /// <summary>
    /// Pixel sizes used by CalculateControl: padding, LED square, minimize button square and the
    /// narrowest box width.
    /// </summary>
    const int conPad = 4;
    const int conLed = 14;
    const int conToggle = 11;
    const int conMinWidth = 100;

    /// <summary>
    /// The box's own data: DataType Box, RootControl this, parent of every category's data, and the
    /// fallback result of GetData and SelectionSet.
    /// </summary>
    BoxControlDataBase data = new BoxControlDataBase();
    protected List<BoxControlCategory> categoryList = new List<BoxControlCategory>();
    /// <summary>
    /// Replaced as a whole by each CalculateControl; Draw paints it in order and GetGraphicsObject
    /// searches it from the end, so the last-added object wins a hit.
    /// </summary>
    List<BoxControl_GraphicsObject> drawList = new List<BoxControl_GraphicsObject>();
    /// <summary>
    /// Always holds Left and Right keys; Point.Empty until the first layout, then points on the
    /// box's left and right edges.
    /// </summary>
    public Dictionary<BoxConnectionPosition, Point> connectionList = new Dictionary<BoxConnectionPosition, Point>();
    public BoxConnectionPosition moveConnectorPos = BoxConnectionPosition.Right;
    BoxControlPanel boxControlPanel;
    BoxType boxType = BoxType.Expander;
    GraphicsPath pathAll = new GraphicsPath();
    Rectangle boxRect = Rectangle.Empty;
    /// <summary>
    /// Panel pixel position used by the layout; the grid position is stored separately and stays -1
    /// until SetPositionGrid is called.
    /// </summary>
    int posX, posY;
    int gridX = -1, gridY = -1;
    /// <summary>
    /// A positive fixed width replaces the measured width and a positive fixed height is only a
    /// minimum; -1 or any value up to 0 means no fixed size.
    /// </summary>
    int fixedWidth = -1, fixedHeight = -1;
    byte designIndex;
    /// <summary>
    /// UserData of the last Selected selection sent to the panel; SelectionSet compares against it
    /// when InfoWithEachChangeSelection is false.
    /// </summary>
    object lastInformedUserData;
    /// <summary>
    /// Created once from the control's Font at the first layout and kept; a later Font change does
    /// not rebuild it.
    /// </summary>
    Font fontBold;

    /// <summary>
    /// Registers both connection keys so lookups by Left or Right find an entry before any layout.
    /// </summary>
    public BoxControl() {
      data.DataType = BoxDataType.Box;
      data.RootControl = this;
      connectionList[BoxConnectionPosition.Left] = Point.Empty;
      connectionList[BoxConnectionPosition.Right] = Point.Empty;
    }

    #region Properties
    public BoxControlDataBase Data { get { return data; } }
    public List<BoxControlCategory> CategoryList { get { return categoryList; } }
    public Dictionary<BoxConnectionPosition, Point> ConnectionList { get { return connectionList; } }
    public BoxControlPanel BoxControlPanel { get { return boxControlPanel; } set { boxControlPanel = value; } }
    public GraphicsPath PathAll { get { return pathAll; } }
    public Rectangle BoxPosition { get { return boxRect; } }
    /// <summary>
    /// Null titles are stored as empty strings, so the layout never measures null from here.
    /// </summary>
    public string Title { get { return data.Title; } set { data.Title = value ?? string.Empty; } }
    public string SubTitle { get { return data.SubTitle; } set { data.SubTitle = value ?? string.Empty; } }
    /// <summary>
    /// The value reaches the graphics objects only at the next CalculateControl, which copies it
    /// into each one.
    /// </summary>
    public byte DesignIndex { get { return designIndex; } set { designIndex = value; RedrawPanel(); } }
    public BoxSelectionMode SelectionMode { get; set; } = BoxSelectionMode.DataEntry;
    public BoxSelectionDisplayMode SelectionDisplayMode { get; set; } = BoxSelectionDisplayMode.ColorEntry;
    /// <summary>
    /// False: a click that selects the same user data as the last one selects it again without
    /// telling the panel's owner a second time.
    /// </summary>
    public bool InfoWithEachChangeSelection { get; set; } = true;
    /// <summary>
    /// Shows the minimize/expand button in the header of LedMulti and Expander boxes.
    /// </summary>
    public bool ShowExtension { get; set; } = true;
    /// <summary>
    /// False: no connection is started from inside this box.
    /// </summary>
    public bool ShowExtensionConnect { get; set; } = true;
    /// <summary>
    /// Kept for the callers that switch it off; the box has no resize grip.
    /// </summary>
    public bool ShowResizer { get; set; }
    /// <summary>
    /// True when the box data or any category or item data has a selection type other than None;
    /// Draw passes the result to every graphics object.
    /// </summary>
    public bool HasSelection {
      get {
        if (data.SelectionType != BoxSelectionType.None) return true;
        foreach (BoxControlDataBase d in AllData()) {
          if (d.SelectionType != BoxSelectionType.None) return true;
        }
        return false;
      }
    }
    /// <summary>
    /// Setting a new state calls StateCurrentMinimizedExpandedChanged and redraws.
    /// </summary>
    public States StateCurrent {
      get { return data.StateCurrent; }
      set {
        // Only a real change triggers the callback and redraw, so setting the same state again
        // does nothing.
        if (data.StateCurrent != value) {
          data.StateCurrent = value;
          StateCurrentMinimizedExpandedChanged();
          RedrawPanel();
        }
      }
    }
    #endregion

    #region Virtuals for the owner of the panel
    /// <summary>
    /// Defaults: no drag data, drop refused, nothing done, no context menu; sub classes override
    /// the ones they use.
    /// </summary>
    public virtual object DragStartRequest(BoxControlDataBase parBoxData) { return null; }
    public virtual DragDropEffects DragAndDropRequest(BoxControlDataBase parBoxData, DragEventArgs e, object parTag) { return DragDropEffects.None; }
    public virtual void DragAndDropped(BoxControlDataBase parBoxData, DragEventArgs e, object parTag) { }
    public virtual void StateCurrentMinimizedExpandedChanged() { }
    public virtual ContextMenuStrip UpdateBoxContextMenue(BoxControl parBox, BoxControlDataBase parBoxData) { return null; }
    #endregion

    #region Type, LED, redraw
    /// <summary>
    /// The type chooses the colours, whether the LED sits in the header (Led) or in each category
    /// row (LedMulti), and whether category rows and the minimize button appear.
    /// </summary>
    public void SetType(BoxType parType) {
      boxType = parType;
      RedrawPanel();
    }
    /// <summary>
    /// Neither overload redraws; LedPath reads the colour at layout time, so a new colour shows
    /// after the next CalculateControl and paint.
    /// </summary>
    public void SetLed(object parUserData, Color parColor, LedStyle parStyle) {
      data.UserData = parUserData;
      data.LedStyle = parStyle;
      data.LedColor = parColor;
    }
    public void SetLed(Color parColor) {
      data.LedColor = parColor;
    }
    /// <summary>
    /// All three redraw calls do nothing until the box has a panel.
    /// </summary>
    public void RedrawPanel() {
      if (boxControlPanel != null) boxControlPanel.RedrawPanel();
    }
    public void RedrawLock() {
      if (boxControlPanel != null) boxControlPanel.RedrawLock();
    }
    public void RedrawUnLock() {
      if (boxControlPanel != null) boxControlPanel.RedrawUnLock();
    }
    #endregion

    #region Categories and items
    /// <summary>
    /// Defaults to a lime-green rectangular LED.
    /// </summary>
    public int AddCategory(string parTitle, object parUserData) {
      return AddCategory(parTitle, parUserData, Color.LimeGreen, LedStyle.Rectangular);
    }
    /// <summary>
    /// Returns the new category's index (Count - 1 after the add); its data is parented to the box
    /// data and rooted at this box.
    /// </summary>
    public int AddCategory(string parTitle, object parUserData, Color parLedColor, LedStyle parLedStyle) {
      BoxControlCategory category = new BoxControlCategory();
      category.Data.Title = parTitle ?? string.Empty;
      category.Data.UserData = parUserData;
      category.Data.DataType = BoxDataType.Category;
      category.Data.LedColor = parLedColor;
      category.Data.LedStyle = parLedStyle;
      category.Data.Parent = data;
      category.Data.RootControl = this;
      categoryList.Add(category);
      RedrawPanel();
      return categoryList.Count - 1;
    }
    /// <summary>
    /// Returns -1 for a category index out of range, otherwise the new item's index within that
    /// category; a null title becomes empty.
    /// </summary>
    public int AddCategoryItem(int parCategoryIndex, string parTitle, object parUserData, Image parImage) {
      if (parCategoryIndex < 0 || parCategoryIndex >= categoryList.Count) return -1;
      BoxControlCategory category = categoryList[parCategoryIndex];
      category.AddItem(parTitle ?? string.Empty, parUserData, parImage);
      RedrawPanel();
      return category.ItemList.Count - 1;
    }
    /// <summary>
    /// Removes the first category carrying parUserData.
    /// </summary>
    public void RemoveCategory(object parUserData) {
      int index = GetDataIndex(parUserData, BoxDataType.Category);
      // No match leaves the list unchanged and does not redraw.
      if (index >= 0) {
        categoryList.RemoveAt(index);
        RedrawPanel();
      }
    }
    public void RemoveCategoryItem(int parCategoryIndex, int parItemIndex) {
      // Out-of-range category or item indexes are ignored, with no redraw.
      if (parCategoryIndex >= 0 && parCategoryIndex < categoryList.Count && parItemIndex >= 0 && parItemIndex < categoryList[parCategoryIndex].ItemList.Count) {
        categoryList[parCategoryIndex].ItemList.RemoveAt(parItemIndex);
        RedrawPanel();
      }
    }
    public ControlMenu BoxCategoryControlMenu(int parCategoryIndex) {
      // Null for a category index out of range, as for the item variant below.
      if (parCategoryIndex < 0 || parCategoryIndex >= categoryList.Count) return null;
      return categoryList[parCategoryIndex].Data.ControlMenu;
    }
    public ControlMenu BoxCategoryItemControlMenu(int parCategoryIndex, int parItemIndex) {
      if (parCategoryIndex < 0 || parCategoryIndex >= categoryList.Count) return null;
      List<BoxControlCategoryItem> items = categoryList[parCategoryIndex].ItemList;
      if (parItemIndex < 0 || parItemIndex >= items.Count) return null;
      return items[parItemIndex].Data.ControlMenu;
    }
    public Image GetDataItemImage(object parUserData) {
      int c = -1, i = -1;
      // Only the first item carrying parUserData is used, searched across all categories.
      if (GetDataIndex(parUserData, BoxDataType.Item, ref c, ref i) < 0) return null;
      return categoryList[c].ItemList[i].Data.ItemImage;
    }
    /// <summary>
    /// Unlike the getter, this sets the image on every item with that UserData, and it does not
    /// redraw.
    /// </summary>
    public void SetDataItemImage(object parUserData, Image parImage) {
      foreach (BoxControlCategory category in categoryList) {
        foreach (BoxControlCategoryItem item in category.ItemList) {
          if (Equals(item.Data.UserData, parUserData)) item.Data.ItemImage = parImage;
        }
      }
    }
    #endregion

    #region Data lookup
    /// <summary>
    /// Yields each category's data followed by its items, category by category in layout order; the
    /// box data itself is not included.
    /// </summary>
    IEnumerable<BoxControlDataBase> AllData() {
      foreach (BoxControlCategory category in categoryList) {
        yield return category.Data;
        foreach (BoxControlCategoryItem item in category.ItemList) yield return item.Data;
      }
    }
    /// <summary>
    /// Finds the first match, since parExistIndex is 0.
    /// </summary>
    public int GetDataIndex(object parUserData, BoxDataType parType) {
      int c = -1, i = -1;
      return GetDataIndex(parUserData, 0, parType, ref c, ref i);
    }
    public int GetDataIndex(object parUserData, BoxDataType parType, ref int parCategoryIndex, ref int parItemIndex) {
      return GetDataIndex(parUserData, 0, parType, ref parCategoryIndex, ref parItemIndex);
    }
    /// <summary>
    /// Finds the (parExistIndex+1)-th category (Category) or item (Item) carrying parUserData.
    /// Returns the category index for Category, the item index for Item, or -1; the refs get
    /// category and item index (-1 when not found or not an item).
    /// </summary>
    public int GetDataIndex(object parUserData, int parExistIndex, BoxDataType parType, ref int parCategoryIndex, ref int parItemIndex) {
      parCategoryIndex = -1;
      parItemIndex = -1;
      // found counts matches across all categories. Example: items with the same UserData at
      // category 0 item 2 and category 1 item 0, with parExistIndex 1: the first match raises
      // found to 1, the second returns 0 with refs 1 and 0.
      int found = 0;
      for (int c = 0; c < categoryList.Count; c++) {
        // Any parType other than Category or Item finds nothing and returns -1.
        if (parType == BoxDataType.Category) {
          // found++ is evaluated only when UserData matches, because && short-circuits.
          if (Equals(categoryList[c].Data.UserData, parUserData) && found++ == parExistIndex) {
            parCategoryIndex = c;
            return c;
          }
        }
        else if (parType == BoxDataType.Item) {
          List<BoxControlCategoryItem> items = categoryList[c].ItemList;
          for (int i = 0; i < items.Count; i++) {
            if (Equals(items[i].Data.UserData, parUserData) && found++ == parExistIndex) {
              parCategoryIndex = c;
              parItemIndex = i;
              return i;
            }
          }
        }
      }
      return -1;
    }
    /// <summary>
    /// Used by the panel: searches the box data and every category and item for parUserData.
    /// Returns the position in that order (0 = the box) and hands over the matching data.
    /// </summary>
    public int GetDataIndex(object parUserData, BoxDataType parType, ref BoxControlDataBase parBoxData) {
      int index = 0;
      // A null parUserData never matches, even when some data also has null UserData.
      if (parUserData == null) return -1;
      if (Equals(data.UserData, parUserData)) {
        parBoxData = data;
        return 0;
      }
      // Example: the box data does not match, the first category does not match and its first item
      // does, so index goes 1 then 2 and 2 is returned.
      foreach (BoxControlDataBase d in AllData()) {
        index++;
        if (Equals(d.UserData, parUserData)) {
          parBoxData = d;
          return index;
        }
      }
      return -1;
    }
    /// <summary>
    /// The item, category or (anywhere else in the box) the box data under the panel point.
    /// </summary>
    public BoxControlDataBase GetData(Point parPointClient) {
      // Within each category, items are tested before the category row; otherwise a point inside
      // the box rectangle gives the box data and a point outside gives null.
      if (data.StateCurrent == States.Expanded || boxType == BoxType.Led) {
        foreach (BoxControlCategory category in categoryList) {
          foreach (BoxControlCategoryItem item in category.ItemList) {
            if (item.Data.IsHit(parPointClient)) return item.Data;
          }
          if (category.IsHit(parPointClient)) return category.Data;
        }
      }
      return boxRect.Contains(parPointClient) ? data : null;
    }
    public bool IsHit(Point parPointClient) {
      return boxRect.Contains(parPointClient);
    }
    public BoxControl_GraphicsObject GetGraphicsObject(Point parPointClient) {
      // Searches from the last-added object down, so the minimize button, added after the header,
      // is found ahead of it.
      for (int i = drawList.Count - 1; i >= 0; i--) {
        if (drawList[i].isHit(parPointClient)) return drawList[i];
      }
      return null;
    }
    #endregion

    #region Selection
    /// <summary>
    /// The data equal to parBoxData (the box data when null) gets parType, all others None. With
    /// parCallDelegate a selection goes through the panel, which deselects the other boxes and
    /// informs its owner.
    /// </summary>
    public void SelectionSet(BoxSelectionType parType, BoxControlDataBase parBoxData, bool parCallDelegate, bool parRedraw, MouseButtons parMouseButtons) {
      // In WholeBox mode every selection applies to the box data.
      if (parBoxData == null || SelectionMode == BoxSelectionMode.WholeBox) parBoxData = data;
      if (parCallDelegate && boxControlPanel != null && parType == BoxSelectionType.Selected) {
        // Reports unless InfoWithEachChangeSelection is false, the box already has a selection and
        // the same UserData was reported last; the panel gets the call either way, only the inform
        // flag differs.
        bool inform = InfoWithEachChangeSelection || !HasSelection || !Equals(lastInformedUserData, parBoxData.UserData);
        // Stored before the call, so the next click compares against this one.
        lastInformedUserData = parBoxData.UserData;
        boxControlPanel.SelectBox(this, parBoxData, inform, parMouseButtons);
        // On this path the method does not change the data in this box itself.
        return;
      }
      // Types other than Selected, and calls without the delegate flag or a panel, always come
      // here and set the box data and every category and item.
      data.Select(parType, parBoxData, false);
      foreach (BoxControlDataBase d in AllData()) d.Select(parType, parBoxData, false);
      if (parRedraw) RedrawPanel();
    }
    /// <summary>
    /// Pairs with SelectionRestore, which Connect_MouseUp calls on the target box after a connect
    /// drag ends over it.
    /// </summary>
    public void SelectionBackup() {
      data.SelectBackup();
      foreach (BoxControlDataBase d in AllData()) d.SelectBackup();
    }
    /// <summary>
    /// Unlike the backup, the restore redraws the panel.
    /// </summary>
    public void SelectionRestore() {
      data.SelectRestore();
      foreach (BoxControlDataBase d in AllData()) d.SelectRestore();
      RedrawPanel();
    }
    #endregion

    #region Position
    /// <summary>
    /// Both setters return whether the value changed and neither lays out nor redraws; the screen
    /// position takes effect at the next CalculateControl.
    /// </summary>
    public bool SetPositionGrid(int parX, int parY) {
      bool changed = gridX != parX || gridY != parY;
      gridX = parX;
      gridY = parY;
      return changed;
    }
    public bool SetPositionScreen(int parX, int parY) {
      bool changed = posX != parX || posY != parY;
      posX = parX;
      posY = parY;
      return changed;
    }
    public void GetPositionGrid(ref int parX, ref int parY) {
      parX = gridX;
      parY = gridY;
    }
    public void GetPositionScreen(ref int parX, ref int parY) {
      parX = posX;
      parY = posY;
    }
    /// <summary>
    /// Position and size as fractions of the panel size.
    /// </summary>
    public void GetPositionRelative(ref double parX, ref double parY, ref double parWidth, ref double parHeight) {
      // Leaves the refs unchanged without a panel or with a zero-size panel, so there is no
      // division by zero. Example: posX 200 in an 800-wide panel gives 0.25.
      if (boxControlPanel == null || boxControlPanel.Width <= 0 || boxControlPanel.Height <= 0) return;
      parX = (double)posX / boxControlPanel.Width;
      parY = (double)posY / boxControlPanel.Height;
      parWidth = (double)boxRect.Width / boxControlPanel.Width;
      parHeight = (double)boxRect.Height / boxControlPanel.Height;
    }
    /// <summary>
    /// Fixed sizes take effect at the next CalculateControl; 0 or less turns them off.
    /// </summary>
    public void SetWidthScreen(int parWidth) { fixedWidth = parWidth; }
    public void SetHeightScreen(int parHeight) { fixedHeight = parHeight; }
    /// <summary>
    /// Right and Bottom are the exclusive edges X + Width and Y + Height of the last layout.
    /// </summary>
    public Point MaxObjectPosition() {
      return new Point(boxRect.Right, boxRect.Bottom);
    }
    #endregion

    #region Layout and drawing
    /// <summary>
    /// Lays the box out as a side effect, so it also refreshes the draw list, rectangles and
    /// connection points.
    /// </summary>
    public Size GetSize(Graphics parGraphics) {
      CalculateControl(parGraphics);
      return boxRect.Size;
    }

    /// <summary>
    /// Lays the box out at its screen position: header (title, subtitle, minimize button), then,
    /// when expanded, one row per category and one per item. Builds the graphics objects, the
    /// data rectangles, the outline path and the two connection points.
    /// </summary>
    public void CalculateControl(Graphics parGraphics) {
      Font font = this.Font;
      if (fontBold == null) fontBold = new Font(font, FontStyle.Bold);
      List<BoxControl_GraphicsObject> list = new List<BoxControl_GraphicsObject>();
      bool expanded = data.StateCurrent == States.Expanded;
      bool toggle = ShowExtension && boxType != BoxType.Led;
      // Row height is the larger of the LED size and the font height, plus padding. Example: a
      // font 13 px high gives max(14, 13) + 4 = 18.
      int lineH = Math.Max(conLed, (int)Math.Ceiling(font.GetHeight(parGraphics))) + conPad;
      // Led boxes leave room for the header LED before the title, 4 + 14 + 4 = 22; other types
      // start text at 4.
      int textX = boxType == BoxType.Led ? conPad + conLed + conPad : conPad;

      // widths
      int width = textX + Measure(parGraphics, data.Title, fontBold) + conPad + (toggle ? conToggle + conPad : 0);
      // Header width is textX + bold title + 4, plus 15 when the minimize button shows; a subtitle
      // needs 8 + its width. Example: an Expander with a 60 px title gets 4 + 60 + 4 + 15 = 83.
      if (!string.IsNullOrEmpty(data.SubTitle)) width = Math.Max(width, conPad * 2 + Measure(parGraphics, data.SubTitle, font));
      // Rows count only when they will be drawn (expanded and not Led): categories need 12 (+14
      // for the LedMulti LED) plus text, items 30 plus text.
      if (expanded && boxType != BoxType.Led) {
        foreach (BoxControlCategory category in categoryList) {
          width = Math.Max(width, conPad * 3 + (boxType == BoxType.LedMulti ? conLed : 0) + Measure(parGraphics, category.Data.Title, font));
          foreach (BoxControlCategoryItem item in category.ItemList) {
            width = Math.Max(width, conPad * 4 + conLed + Measure(parGraphics, item.Data.Title, font));
          }
        }
      }
      // Example continued: 83 is raised to the 100 px minimum; a positive fixed width then
      // replaces the result even when text measures wider.
      width = Math.Max(width, conMinWidth);
      if (fixedWidth > 0) width = fixedWidth;

      // header
      int headerH = lineH + (string.IsNullOrEmpty(data.SubTitle) ? 0 : lineH);
      Rectangle header = new Rectangle(posX, posY, width, headerH);
      // LedMulti headers use one colour with end None; Led and Expander headers get a start and
      // end colour pair.
      BoxControlColor.BoxColorType headStart = boxType == BoxType.LedMulti ? BoxControlColor.BoxColorType.LedMulti : (boxType == BoxType.Led ? BoxControlColor.BoxColorType.ExpanderItemStart : BoxControlColor.BoxColorType.ExpanderStart);
      BoxControlColor.BoxColorType headEnd = boxType == BoxType.LedMulti ? BoxControlColor.BoxColorType.None : (boxType == BoxType.Led ? BoxControlColor.BoxColorType.ExpanderItemEnd : BoxControlColor.BoxColorType.ExpanderEnd);
      BoxControlColor.BoxColorType headText = boxType == BoxType.LedMulti ? BoxControlColor.BoxColorType.LedMultiText : BoxControlColor.BoxColorType.ExpanderText;
      list.Add(Rect(BoxControl_GraphicsObject.GraphicsType.RectangleFill, header, headStart, headEnd, data));
      if (boxType == BoxType.Led) {
        // Only a Led box draws its LED in the header, centred vertically: with lineH 18 it sits
        // (18 - 14) / 2 = 2 px below the top.
        LedPath(list, new Rectangle(posX + conPad, posY + (lineH - conLed) / 2, conLed, conLed), data);
      }
      list.Add(TextObj(data.Title, fontBold, new Point(posX + textX, posY + conPad / 2 + 1), headText, data));
      if (!string.IsNullOrEmpty(data.SubTitle)) {
        list.Add(TextObj(data.SubTitle, font, new Point(posX + conPad, posY + lineH + conPad / 2), headText, data));
      }
      // data.rect covers the header only; GetData still returns the box data for any other point
      // inside boxRect.
      data.rect = header;
      int y = posY + headerH;

      // categories and items
      foreach (BoxControlCategory category in categoryList) {
        // Rectangles are cleared first, so a minimized or Led box keeps no rectangles from an
        // earlier expanded layout.
        category.Data.rect = Rectangle.Empty;
        foreach (BoxControlCategoryItem item in category.ItemList) item.Data.rect = Rectangle.Empty;
        // Minimized boxes and Led boxes keep only the header.
        if (!expanded || boxType == BoxType.Led) continue;
        Rectangle row = new Rectangle(posX, y, width, lineH);
        category.Data.rect = row;
        // LedMulti rows carry a category LED left of the text; Expander rows have text only.
        if (boxType == BoxType.LedMulti) {
          list.Add(Rect(BoxControl_GraphicsObject.GraphicsType.RectangleFill, row, BoxControlColor.BoxColorType.LedMultiCategory, BoxControlColor.BoxColorType.None, category.Data));
          LedPath(list, new Rectangle(posX + conPad, y + (lineH - conLed) / 2, conLed, conLed), category.Data);
          list.Add(TextObj(category.Data.Title, font, new Point(posX + conPad * 2 + conLed, y + conPad / 2 + 1), BoxControlColor.BoxColorType.LedMultiCategoryText, category.Data));
        }
        else {
          list.Add(Rect(BoxControl_GraphicsObject.GraphicsType.RectangleFill, row, BoxControlColor.BoxColorType.ExpanderCategory, BoxControlColor.BoxColorType.None, category.Data));
          list.Add(TextObj(category.Data.Title, font, new Point(posX + conPad, y + conPad / 2 + 1), BoxControlColor.BoxColorType.ExpanderCategoryText, category.Data));
        }
        y += lineH;
        foreach (BoxControlCategoryItem item in category.ItemList) {
          Rectangle itemRow = new Rectangle(posX, y, width, lineH);
          item.Data.rect = itemRow;
          list.Add(Rect(BoxControl_GraphicsObject.GraphicsType.RectangleFill, itemRow, BoxControlColor.BoxColorType.ExpanderItemStart, BoxControlColor.BoxColorType.ExpanderItemEnd, item.Data));
          // An item image goes in the LED square; the item text is indented the same with or
          // without an image.
          if (item.Data.ItemImage != null) {
            BoxControl_GraphicsObject img = new BoxControl_GraphicsObject();
            img.gt = BoxControl_GraphicsObject.GraphicsType.Image;
            img.img = item.Data.ItemImage;
            img.rec = new Rectangle(posX + conPad, y + (lineH - conLed) / 2, conLed, conLed);
            img.boxData = item.Data;
            list.Add(img);
          }
          list.Add(TextObj(item.Data.Title, font, new Point(posX + conPad * 2 + conLed, y + conPad / 2 + 1), BoxControlColor.BoxColorType.ExpanderItemText, item.Data));
          y += lineH;
        }
      }
      // Example: an expanded Expander with no subtitle, lineH 18 and one category with two items
      // gives 18 + 18 + 2 × 18 = 72; a fixed height only raises this.
      int height = y - posY;
      if (fixedHeight > 0) height = Math.Max(height, fixedHeight);
      boxRect = new Rectangle(posX, posY, width, height);

      // outline and minimize button
      BoxControlColor.BoxColorType border = boxType == BoxType.LedMulti ? BoxControlColor.BoxColorType.LedMultiBorder : BoxControlColor.BoxColorType.ExpanderBorder;
      // The outline is added after all rows, so it is painted over them.
      list.Add(Rect(BoxControl_GraphicsObject.GraphicsType.RectangleDraw, boxRect, border, BoxControlColor.BoxColorType.None, data));
      if (toggle) {
        // The button sits at the header's right, x = posX + width - 4 - 11, centred in the first
        // row.
        Rectangle btn = new Rectangle(posX + width - conPad - conToggle, posY + (lineH - conToggle) / 2, conToggle, conToggle);
        BoxControl_GraphicsObject fill = Rect(BoxControl_GraphicsObject.GraphicsType.RectangleFill, btn, BoxControlColor.BoxColorType.SelectorStart, BoxControlColor.BoxColorType.None, null);
        // Clicks on the button reach Handler_ToggleState through this fill object.
        fill.Handler_MouseUp = Handler_ToggleState;
        list.Add(fill);
        list.Add(Rect(BoxControl_GraphicsObject.GraphicsType.RectangleDraw, btn, BoxControlColor.BoxColorType.SelectorBorder, BoxControlColor.BoxColorType.None, null));
        GraphicsPath sign = new GraphicsPath();
        // A horizontal bar is always drawn and a vertical bar only while minimized, giving a plus
        // when minimized and a minus when expanded.
        sign.AddLine(btn.Left + 2, btn.Top + btn.Height / 2, btn.Right - 2, btn.Top + btn.Height / 2);
        if (!expanded) {
          sign.StartFigure();
          sign.AddLine(btn.Left + btn.Width / 2, btn.Top + 2, btn.Left + btn.Width / 2, btn.Bottom - 2);
        }
        BoxControl_GraphicsObject signObj = new BoxControl_GraphicsObject();
        signObj.gt = BoxControl_GraphicsObject.GraphicsType.GraphicsPathDraw;
        signObj.gp = sign;
        signObj.boxColorStart = BoxControlColor.BoxColorType.SelectorBorder;
        signObj.designIndex = designIndex;
        list.Add(signObj);
      }

      // The same path object is reset and refilled, so a reference obtained from PathAll stays
      // current.
      pathAll.Reset();
      pathAll.AddRectangle(boxRect);
      // Both connection points sit at half the header height on the left and right edges, so they
      // do not move when the box expands.
      int connectY = posY + headerH / 2;
      connectionList[BoxConnectionPosition.Left] = new Point(boxRect.Left, connectY);
      connectionList[BoxConnectionPosition.Right] = new Point(boxRect.Right, connectY);
      // The list is replaced as a whole only at the end of the layout.
      drawList = list;
    }

    /// <summary>
    /// Empty text measures 0; otherwise the typographic width is rounded up and 2 px added, so 57.3
    /// gives 58 + 2 = 60.
    /// </summary>
    static int Measure(Graphics parGraphics, string parText, Font parFont) {
      if (string.IsNullOrEmpty(parText)) return 0;
      return (int)Math.Ceiling(parGraphics.MeasureString(parText, parFont, PointF.Empty, StringFormat.GenericTypographic).Width) + 2;
    }

    /// <summary>
    /// Stamps the current designIndex into each object, which is why a DesignIndex change shows
    /// only after a new layout.
    /// </summary>
    BoxControl_GraphicsObject Rect(BoxControl_GraphicsObject.GraphicsType parType, Rectangle parRect, BoxControlColor.BoxColorType parStart, BoxControlColor.BoxColorType parEnd, BoxControlDataBase parData) {
      BoxControl_GraphicsObject gObj = new BoxControl_GraphicsObject();
      gObj.gt = parType;
      gObj.rec = parRect;
      gObj.boxColorStart = parStart;
      gObj.boxColorEnd = parEnd;
      gObj.boxData = parData;
      gObj.designIndex = designIndex;
      return gObj;
    }

    BoxControl_GraphicsObject TextObj(string parText, Font parFont, Point parPos, BoxControlColor.BoxColorType parColor, BoxControlDataBase parData) {
      BoxControl_GraphicsObject gObj = new BoxControl_GraphicsObject();
      gObj.gt = BoxControl_GraphicsObject.GraphicsType.Text;
      gObj.txt = parText ?? string.Empty;
      gObj.font = parFont;
      gObj.pos = parPos;
      gObj.boxColorStart = parColor;
      gObj.boxData = parData;
      gObj.designIndex = designIndex;
      return gObj;
    }

    /// <summary>
    /// The LED of parData in its colour and shape, with its border.
    /// </summary>
    void LedPath(List<BoxControl_GraphicsObject> parList, Rectangle parRect, BoxControlDataBase parData) {
      GraphicsPath gp = new GraphicsPath();
      // c is a third of the width and sets the Octagon's cut corners: 14 / 3 = 4 px for the LED.
      int x = parRect.X, y = parRect.Y, w = parRect.Width, h = parRect.Height, c = w / 3;
      switch (parData.LedStyle) {
        case LedStyle.Diamond:
          gp.AddPolygon(new Point[] { new Point(x + w / 2, y), new Point(x + w, y + h / 2), new Point(x + w / 2, y + h), new Point(x, y + h / 2) });
          break;
        case LedStyle.Octagon:
          gp.AddPolygon(new Point[] { new Point(x + c, y), new Point(x + w - c, y), new Point(x + w, y + c), new Point(x + w, y + h - c),
                                      new Point(x + w - c, y + h), new Point(x + c, y + h), new Point(x, y + h - c), new Point(x, y + c) });
          break;
        default:
          gp.AddRectangle(parRect);
          break;
      }
      BoxControl_GraphicsObject gObj = new BoxControl_GraphicsObject();
      gObj.gt = BoxControl_GraphicsObject.GraphicsType.GraphicsPathFill;
      gObj.gp = gp;
      gObj.colorStart = parData.LedColor;
      gObj.colorType = BoxControl_GraphicsObject.ColorType.Mixed;
      gObj.rec = parRect;
      gObj.boxData = parData;
      parList.Add(gObj);
      BoxControl_GraphicsObject border = new BoxControl_GraphicsObject();
      border.gt = BoxControl_GraphicsObject.GraphicsType.GraphicsPathDraw;
      // The border shares the fill's path object.
      border.gp = gp;
      border.boxColorStart = BoxControlColor.BoxColorType.LedBorder;
      parList.Add(border);
    }

    /// <summary>
    /// Paints the objects from the last layout in list order, passing each one whether anything in
    /// the box is selected, the box data's own selection type and the display mode.
    /// </summary>
    public void Draw(Graphics parGraphics) {
      bool hasSelection = HasSelection;
      foreach (BoxControl_GraphicsObject gObj in drawList) {
        gObj.Draw(parGraphics, hasSelection, data.SelectionType, SelectionDisplayMode);
      }
    }

    /// <summary>
    /// Flips the state through StateCurrent (callback and redraw), then reports the box to the
    /// panel's CallBoxPositionChanged, since the box height has changed.
    /// </summary>
    void Handler_ToggleState(BoxControl parBox, BoxControl_GraphicsObject parGraphicsObject, MouseEventArgs e) {
      StateCurrent = StateCurrent == States.Expanded ? States.Minimized : States.Expanded;
      if (boxControlPanel != null) boxControlPanel.CallBoxPositionChanged(this);
    }
    #endregion

    #region Move and connect with the mouse
    /// <summary>
    /// Press state shared by the Move and Connect handlers; set at mouse down and cleared in
    /// MouseEnd.
    /// </summary>
    Point mouseDownPos;
    Point connectStart;
    bool mouseActive;
    bool mouseMoved;
    bool connectOnly;
    BoxControlDataBase mouseDownData;

    /// <summary>
    /// Converts view coordinates to panel coordinates when a panel exists; every drag distance and
    /// hit test uses the converted point.
    /// </summary>
    Point PanelPoint(MouseEventArgs e) {
      return boxControlPanel != null ? boxControlPanel.PositionView2Panel(e.X, e.Y) : new Point(e.X, e.Y);
    }

    /// <summary>
    /// Latches mouseMoved once the pointer leaves the system drag rectangle around the press point,
    /// and it stays true until MouseEnd. Example: with DragSize 4×4 a 5 px move in X sets it.
    /// </summary>
    bool CheckMoved(Point parPos) {
      Size drag = SystemInformation.DragSize;
      if (Math.Abs(parPos.X - mouseDownPos.X) > drag.Width || Math.Abs(parPos.Y - mouseDownPos.Y) > drag.Height) mouseMoved = true;
      return mouseMoved;
    }

    public void Move_MouseDown(BoxControl parBox, BoxControl_GraphicsObject parGraphicsObject, MouseEventArgs e) {
      mouseDownPos = PanelPoint(e);
      // The data under the press point is kept for the later position and connect requests.
      mouseDownData = GetData(mouseDownPos);
      // Only a left press arms dragging; with any other button, move and up only clean up.
      mouseActive = e.Button == MouseButtons.Left;
      mouseMoved = false;
    }

    /// <summary>
    /// Shows the outline of the box at the place it would be moved to.
    /// </summary>
    public void Move_MouseMove(BoxControl parBox, BoxControl_GraphicsObject parGraphicsObject, MouseEventArgs e) {
      if (!mouseActive || boxControlPanel == null) return;
      Point pos = PanelPoint(e);
      if (!CheckMoved(pos)) return;
      // The outline is the box rectangle shifted by the pointer's offset from the press point,
      // rebuilt from scratch on each move.
      Rectangle r = boxRect;
      r.Offset(pos.X - mouseDownPos.X, pos.Y - mouseDownPos.Y);
      boxControlPanel.ReversibleClear();
      boxControlPanel.ReversibleAdd(new Point(r.Left, r.Top), new Point(r.Right, r.Top));
      boxControlPanel.ReversibleAdd(new Point(r.Right, r.Top), new Point(r.Right, r.Bottom));
      boxControlPanel.ReversibleAdd(new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom));
      boxControlPanel.ReversibleAdd(new Point(r.Left, r.Bottom), new Point(r.Left, r.Top));
      boxControlPanel.ScrollPanel(pos);
      boxControlPanel.ReversibleDraw();
    }

    public void Move_MouseUp(BoxControl parBox, BoxControl_GraphicsObject parGraphicsObject, MouseEventArgs e) {
      // A release that never left the drag rectangle counts as a click and moves nothing.
      if (mouseActive && boxControlPanel != null && CheckMoved(PanelPoint(e))) {
        Point pos = PanelPoint(e);
        // The new screen position is the old one plus the drag offset: posX 100 dragged from x 50
        // to x 80 gives 130.
        MoveTo(pos, new Point(posX + pos.X - mouseDownPos.X, posY + pos.Y - mouseDownPos.Y));
      }
      MouseEnd();
    }

    /// <summary>
    /// Reuses the move press setup; connectStart is where the line begins, and parConnectOnly rules
    /// out falling back to a move.
    /// </summary>
    public void Connect_MouseDown(BoxControl parBox, Point parStartPos, MouseEventArgs e, bool parConnectOnly) {
      Move_MouseDown(parBox, null, e);
      connectStart = parStartPos;
      connectOnly = parConnectOnly;
    }

    /// <summary>
    /// Draws the line from the connector to the pointer and asks the panel whether the box under
    /// the pointer may be connected (the panel highlights it).
    /// </summary>
    public void Connect_MouseMove(BoxControl parBox, MouseEventArgs e) {
      if (!mouseActive || boxControlPanel == null) return;
      Point pos = PanelPoint(e);
      if (!CheckMoved(pos)) return;
      BoxControl target = boxControlPanel.findBox(pos, this);
      BoxControlDataBase targetData = target != null ? target.GetData(pos) : null;
      // The connect request repeats on every move past the drag threshold, with null target and
      // target data over free space.
      boxControlPanel.CallBoxConnectRequest(this, mouseDownData, target, targetData, e.Button);
      boxControlPanel.ReversibleClear();
      boxControlPanel.ReversibleAdd(connectStart, pos);
      boxControlPanel.ScrollPanel(pos);
      boxControlPanel.ReversibleDraw();
    }

    /// <summary>
    /// Over an accepting box the connection is finally requested (and drawn if the owner agrees);
    /// over free space the box is moved there, unless the connect was started connect-only.
    /// </summary>
    public void Connect_MouseUp(BoxControl parBox, MouseEventArgs e) {
      if (mouseActive && boxControlPanel != null && CheckMoved(PanelPoint(e))) {
        Point pos = PanelPoint(e);
        BoxControl target = boxControlPanel.findBox(pos, this);
        if (target != null) {
          BoxControlDataBase targetData = target.GetData(pos);
          // A connection is set only when the request returns Accepted and the final request also
          // returns true.
          if (boxControlPanel.CallBoxConnectRequest(this, mouseDownData, target, targetData, e.Button) == BoxControlPanel.ConnectionResult.Accepted) {
            if (boxControlPanel.CallBoxGuiConnectionFinalRequest(this, mouseDownData, target, targetData)) {
              boxControlPanel.ConnectionSet(this, target, null, null);
            }
          }
          // The target's selection is restored whether or not the connection was made.
          target.SelectionRestore();
        }
        else {
          // Over free space the request is made with no target before any move.
          boxControlPanel.CallBoxConnectRequest(this, mouseDownData, null, null, e.Button);
          if (!connectOnly) MoveTo(pos, new Point(posX + pos.X - mouseDownPos.X, posY + pos.Y - mouseDownPos.Y));
        }
      }
      // The reset and MouseEnd run on every release, including clicks that never passed the drag
      // threshold.
      boxControlPanel?.ConnectCheckReset();
      MouseEnd();
    }

    /// <summary>
    /// Grid modes take the cell under the pointer, the others the moved screen position. With a
    /// position request delegate the owner moves the box (through its data); without one the
    /// panel moves it.
    /// </summary>
    void MoveTo(Point parPointer, Point parScreen) {
      Point target = parScreen;
      if (boxControlPanel.posType == BoxControlPanel.PositionType.Grid || boxControlPanel.posType == BoxControlPanel.PositionType.GridManaged) {
        target = boxControlPanel.GetGridPos(parPointer.X, parPointer.Y);
      }
      // Negative coordinates are clamped to 0, so a box cannot land above or left of the panel
      // origin.
      target.X = Math.Max(0, target.X);
      target.Y = Math.Max(0, target.Y);
      // The position request is always made first; SetPosition follows here only when the request
      // returns true.
      if (boxControlPanel.CallBoxPositionRequest(this, mouseDownData, target.X, target.Y) && boxControlPanel.delegatePositionRequest == null) {
        boxControlPanel.SetPosition(this, target.X, target.Y, true);
      }
    }

    /// <summary>
    /// Clears the press state, the reversible outline or line and any scrolling, then redraws;
    /// every mouse-up ends here.
    /// </summary>
    void MouseEnd() {
      mouseActive = false;
      mouseMoved = false;
      if (boxControlPanel != null) {
        boxControlPanel.ReversibleClear();
        boxControlPanel.ScrollPanelEnd();
        boxControlPanel.RedrawPanel();
      }
    }
    #endregion
  }
  #endregion
}
