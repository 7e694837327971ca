/*
 * Layout records, a tooltip helper, a data node for categories and items, a category that builds
 * item nodes, a self-drawing graphics primitive and a name/value lookup list, used together by
 * BoxControl. Display-related setters on a data node redraw the panel of its RootControl, so nodes
 * stay silent until a root control with a panel is attached. Each graphics primitive draws itself
 * with a brush picked from the shared BoxControlColor palette by selection state, or from its own
 * colors, and hit-tests the shape it draws. BoxData keeps its DisplayMember and ValueMember in
 * static fields, so every BoxDataList reads and writes the same two values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Text;
namespace Common.Controls {
  #region BoxControlRow
  /// <summary>
  /// Plain layout record for one row: it holds its columns, a stored maximum height and a vertical
  /// span, with no logic of its own.
  /// </summary>
  public class BoxControlRow {
    public int boxMaxHeight = 0; // Box with the greatest height
    public List<BoxControlColumn> boxColumns = new List<BoxControlColumn>();
    public int xposYStart = 0;
    public int xposYEnd = 0;
    /// <summary>
    /// Returns the stored field without recomputing it from boxColumns, so it is only current if
    /// boxMaxHeight is updated whenever the row's columns change.
    /// </summary>
    public int RowHeight() { return boxMaxHeight; }
  }
  #endregion
  #region BoxControlColumn
  public class BoxControlColumn {
    public int boxMaxWidth = 0; // Box with the greatest width
    public List<BoxControl> boxControlList = new List<BoxControl>();
    public int posXStart = 0;
    public int posXEnd = 0;
    /// <summary>
    /// Returns the stored field without scanning boxControlList, so boxMaxWidth must be kept
    /// current by whoever adds boxes.
    /// </summary>
    public int ColumnWidth() { return boxMaxWidth; }
  }
  #endregion
  #region BoxControlReversible
  /// <summary>
  /// Holds only a start and an end point and has no behavior.
  /// </summary>
  public class BoxControlReversible {    
    public Point ptStart;
    public Point ptEnd;
  }
  #endregion
  #region BoxControlToolTip
  /// <summary>
  /// Caches the last title and text so that repeated calls with unchanged texts do nothing.
  /// BoxControlPanel must be set before SetToolTip: the panel's ToolTip is read after the new texts
  /// are stored, so an exception there is swallowed and the same texts are not pushed again.
  /// </summary>
  public class BoxControlToolTip {
    public enum ToolTipState { None, Changed, Timeout, Valid }
    string toolTipTitle = string.Empty;
    string toolTipText = string.Empty;
    ToolTipState state = ToolTipState.None;
    BoxControlPanel boxControlPanel = null;
    public BoxControlPanel BoxControlPanel { get { return boxControlPanel; } set { boxControlPanel = value; } }
    /// <summary>
    /// Null title or text counts as empty. Title and text are joined with a newline only when both
    /// are non-empty, e.g. "Disk" and "Free" give "Disk" + NewLine + "Free", while "" and "Free"
    /// give just "Free".
    /// </summary>
    public void SetToolTip(string parTitle, string parText, int parPosX, int parPosY) {
      try {
        if (parTitle == null) parTitle = string.Empty;
        if (parText == null) parText = string.Empty;
        // string.Compare with no options is culture-sensitive and returns 0 on equality; an
        // unchanged pair skips the whole update.
        if (string.Compare(toolTipTitle, parTitle) != 0 || string.Compare(toolTipText, parText) != 0) {
          state = ToolTipState.Changed;
          // Two empty strings set state None instead of Changed, but the empty joined string is
          // still handed to ToolTipUtil.
          if (parTitle.Length == 0 && parText.Length == 0) state = ToolTipState.None;
          Clear();
          toolTipTitle = parTitle;
          toolTipText = parText;

          string joinedText = toolTipTitle;
          if (toolTipText.Length != 0) {
            if (joinedText.Length != 0) {
              joinedText += Environment.NewLine;
            }
            joinedText += toolTipText;
          }
          ToolTipUtil.SetToolTip(boxControlPanel.ToolTip, boxControlPanel, 32000, joinedText);
        }
      } catch { }
    }
    /// <summary>
    /// Acts only in the Valid state: moves it to Timeout, forgets the texts and redraws the panel.
    /// With the texts forgotten, the next SetToolTip counts as a change even if it passes the same
    /// texts.
    /// </summary>
    void TimerToolTip(object sender) {
      try {
        if (state == ToolTipState.Valid) {
          state = ToolTipState.Timeout;
          Clear();
          boxControlPanel.RedrawPanel();
        }
      } catch { }
    }
    void Clear() {
      try {
        toolTipText = string.Empty;
        toolTipTitle = string.Empty;
      } catch { }
    }
    public void CalculateToolTip(Graphics parGraphics) {
    }
    public void Draw(Graphics parGraphics) {
    }
  }
  #endregion  

  #region BoxControlDataBase
  /// <summary>
  /// Data node shared by categories and items. The Title, SubTitle, LedStyle, LedColor, DataType
  /// and ItemImage setters call Redraw. UserData, SelectionType, Parent, Rect and StateCurrent do
  /// not, so a selection change needs an explicit redraw by the caller.
  /// </summary>
  public class BoxControlDataBase {
    /// <summary>
    /// The Rect property and this public field share storage; IsHit reads the field directly.
    /// </summary>
    public Rectangle rect = Rectangle.Empty;
    public Rectangle rect2 = Rectangle.Empty;
    object userData;
    BoxControlDataBase parent;
    BoxControl.BoxDataType dataType;
    BoxControl.LedStyle ledStyle;
    Image itemImage;
    BoxControl rootControl;
    string title = string.Empty;
    string subTitle = string.Empty;
    BoxControl.BoxSelectionType selectionType = BoxControl.BoxSelectionType.None;
    /// <summary>
    /// One-level slot for SelectBackup and SelectRestore; a second backup overwrites the first.
    /// </summary>
    BoxControl.BoxSelectionType selectionTypeOld = BoxControl.BoxSelectionType.None;
    Color ledColor = Color.LimeGreen;
    BoxControl.States stateCurrent = BoxControl.States.Expanded;
    /// <summary>
    /// Created once per node, so the ControlMenu getter always returns this same instance.
    /// </summary>
    ControlMenu controlMenu = new ControlMenu();
    public delegate void BuildContentMenue(ControlMenu parControlMenu, BoxControlDataBase parDataBase);
    public delegate void CreateContextMenueEventHandler(ControlMenu parControlMenu);
    public BuildContentMenue dlgBuildContentMenue = null;
    public CreateContextMenueEventHandler dlgCreateContextMenue = null;
    public BoxControl.LedStyle LedStyle { get { return ledStyle; } set { ledStyle = value; Redraw(); } }
    public BoxControl RootControl { get { return rootControl; } set { rootControl = value; } }
    public BuildContentMenue DlgBuildContentMenue { get { return dlgBuildContentMenue; } set { dlgBuildContentMenue = value; } }
    public Color LedColor { get { return ledColor; } set { ledColor = value; Redraw(); } }
    public string Title { get { return title; } set { title = value; Redraw(); } }
    public string SubTitle { get { return subTitle; } set { subTitle = value; Redraw(); } }
    public object UserData { get { return userData; } set { userData = value; } }
    public BoxControl.BoxDataType DataType { get { return dataType; } set { dataType = value; Redraw(); } }
    public BoxControl.BoxSelectionType SelectionType { get { return selectionType; } set { selectionType = value; } }
    public BoxControlDataBase Parent { get { return parent; } set { parent = value; } }
    public Rectangle Rect { get { return rect; } set { rect = value; } }
    /// <summary>
    /// Does nothing until RootControl and its BoxControlPanel are set, so properties assigned
    /// before attaching a root cause no redraw. Exceptions from the redraw are swallowed.
    /// </summary>
    void Redraw() {
      try {
        if (rootControl != null && rootControl.BoxControlPanel != null) {
          rootControl.RedrawPanel();
        }
      } catch { }
    }
    public Rectangle Rect2 { get { return rect2; } set { rect2 = value; } }
    public BoxControl.States StateCurrent { get { return stateCurrent; } set { stateCurrent = value; } }
    public Image ItemImage { get { return itemImage; } set { itemImage = value; Redraw(); } }
    /// <summary>
    /// The creation callback runs on every read of this property, so reading it twice runs the
    /// callback twice against the same menu object.
    /// </summary>
    public ControlMenu ControlMenu {
      get {
        if (dlgCreateContextMenue != null) {
          dlgCreateContextMenue(controlMenu);
        }
        return controlMenu;
      }
    }
    /// <summary>
    /// Identity is the data type plus reference equality of UserData: == on object compares
    /// references, so two separately boxed 5s do not match, and Title is ignored. A null argument
    /// gives false.
    /// </summary>
    public bool isEqual(BoxControlDataBase parData) {
      bool found = false;
      try {
        if (parData != null) {
          found = (dataType == parData.dataType) && (userData == parData.UserData);          
        }
      } catch { }
      return found;
    }
    public bool IsHit(Point parPntClient) {
      bool found = false;
      try {
        found = rect.Contains(parPntClient);
      } catch { }
      return found;
    }
    /// <summary>
    /// Without force, a matching node takes parSelect and any other node is reset to None. Calling
    /// this on every node with the same parData therefore leaves exactly the matching nodes
    /// selected.
    /// </summary>
    public void Select(BoxControl.BoxSelectionType parSelect, BoxControlDataBase parData, bool parForce) {
      try {
        if (parForce) {
          selectionType = parSelect;
        }
        else {
          if (isEqual(parData)) {
            selectionType = parSelect;
          }
          else {
            selectionType = BoxControl.BoxSelectionType.None;
          }
        }
      }
      catch { }
    }
    public void SelectBackup() {
      try {
        selectionTypeOld = selectionType;
      } catch { }
    }
    public void SelectRestore() {
      try {
        selectionType = selectionTypeOld;
      } catch { }
    }
    /// <summary>
    /// For example an item titled "Disk" prints as "Item: Disk".
    /// </summary>
    public override string ToString() {
      return dataType.ToString() + ": " + title;
    }
  }
  #endregion  

  #region BoxControlCategory
  /// <summary>
  /// A category owns its own data node plus a list of items. Each item copies the category's Parent
  /// link and RootControl when it is added, so Data.RootControl should be set before AddItem. A
  /// later change to the category's root does not reach items already added.
  /// </summary>
  public class BoxControlCategory {
    BoxControlDataBase data = new BoxControlDataBase();
    List<BoxControlCategoryItem> itemList = new List<BoxControlCategoryItem>();
    public BoxControlDataBase Data { get { return data; } set { data = value; } }
    public List<BoxControlCategoryItem> ItemList { get { return itemList; } }
    public bool IsHit(Point parPntClient) {
      bool found = false;
      try {
        found = data.rect.Contains(parPntClient);
      } catch { }
      return found;
    }
    /// <summary>
    /// Forwards with an empty subtitle.
    /// </summary>
    public void AddItem(string parText, object parUserData, Image parImage) {
      AddItem(parText, "", parUserData, parImage);
    }
    public void AddItem(string parTitle, string parSubTitle, object parUserData, Image parImage) {
      BoxControlCategoryItem item = new BoxControlCategoryItem();
      // These setters call Redraw, but RootControl is assigned last, so building the item causes
      // no redraws.
      item.Data.Title = parTitle;
      item.Data.SubTitle = parSubTitle;
      item.Data.UserData = parUserData;
      item.Data.ItemImage = parImage;
      item.Data.DataType = BoxControl.BoxDataType.Item;
      item.Data.Parent = Data;
      item.Data.RootControl = Data.RootControl;
      itemList.Add(item);
    }
  }
  #endregion

  #region BoxControlSelectionInfo
  /// <summary>
  /// Pairs a data node with an integer key state; nothing here interprets either field.
  /// </summary>
  public class BoxControlSelectionInfo {
    public int keyState;
    public BoxControlDataBase boxData;
  }
  #endregion  

  #region BoxControl_GraphicsObject
  /// <summary>
  /// One drawing primitive whose kind gt selects which fields matter: rec for rectangles and
  /// images, txt, font and pos for text, gp for paths. Palette color types take precedence over
  /// colorStart and colorEnd. The mouse handler fields are only stored here for callers to invoke.
  /// </summary>
  public class BoxControl_GraphicsObject {
    public delegate void BoxControlMouseEventHandler(BoxControl parBoxControl, BoxControl_GraphicsObject parGraphicsObject, MouseEventArgs parMouseEventArgs);
    public enum ColorType { none, Mixed }
    public enum GraphicsState { none, Selection }
    public enum GraphicsType { none, RectangleDraw, RectangleFill, Image, Text, GraphicsPathDraw, GraphicsPathFill }
    public GraphicsType gt;
    public Rectangle rec;
    public Point pos;
    public Font font;
    public Image img;
    public GraphicsPath gp;
    public BoxControlDataBase boxData;
    /// <summary>
    /// Selection marks a primitive that is drawn only while a selection exists.
    /// </summary>
    public GraphicsState state;
    public ColorType colorType;
    public object userData;
    public bool hidden;
    public byte designIndex;
    public string debugInfo;
    public BoxControlMouseEventHandler Handler_MouseUp;
    public BoxControlMouseEventHandler Handler_MouseMove;
    public BoxControlMouseEventHandler Handler_MouseDown;
    public BoxControlMouseEventHandler Handler_MouseEnter;
    public BoxControlMouseEventHandler Handler_MouseLeave;
    public BoxControlColor.BoxColorType boxColorStart = BoxControlColor.BoxColorType.None;
    public BoxControlColor.BoxColorType boxColorEnd = BoxControlColor.BoxColorType.None;
    public Color colorStart = Color.Empty;
    public Color colorEnd = Color.Empty;
    public string txt = string.Empty;
    public int lineWidth = 1;
    /// <summary>
    /// -1 means a path is hit-tested on its filled area only; any other value widens the path by a
    /// pen of this width for hit-testing.
    /// </summary>
    public int lineWiddenForMouseClick = -1;
    public int transparency = 255;
    
    public void Dump() {
    }
    /// <summary>
    /// none is always active, Selection only when a selection exists, and any other value is never
    /// active.
    /// </summary>
    public bool isActive(bool parHasSelection) {
      bool active = false;
      try {
        switch (state) {
          case GraphicsState.none:
            active = true;
            break;
          case GraphicsState.Selection:
            active = parHasSelection;
            break;
          default:
            break;
        }        
      } catch { }
      return active;
    }

    /// <summary>
    /// The selection type comes from boxData, staying None when boxData is null. The display mode
    /// then overrides it: NoSelection and TextSelection force None, ColorBox with a selection
    /// forces Selected. Image and none types get no brush and return null.
    /// </summary>
    private Brush GetBrush(bool parHasSelection, BoxControl.BoxSelectionType parSelectionType, BoxControl.BoxSelectionDisplayMode parSelectionDisplayMode, ref DashStyle parDashStyle) {
      Brush brush = null;
      parDashStyle = DashStyle.Solid;
      BoxControl.BoxSelectionType selectionType = BoxControl.BoxSelectionType.None;
      if (boxData != null) {
        selectionType = (boxData != null) ? boxData.SelectionType : parSelectionType;
      }
      switch (parSelectionDisplayMode) {
        case BoxControl.BoxSelectionDisplayMode.NoSelection:
        case BoxControl.BoxSelectionDisplayMode.TextSelection:
          selectionType = BoxControl.BoxSelectionType.None;
          break;
        case BoxControl.BoxSelectionDisplayMode.ColorBox:
          if (parHasSelection) {
            selectionType = BoxControl.BoxSelectionType.Selected;
          }
          break;
        default:
          break;
      }
      switch (gt) {
        case GraphicsType.RectangleDraw:
        case GraphicsType.RectangleFill:
        case GraphicsType.Text:
        case GraphicsType.GraphicsPathDraw:
        case GraphicsType.GraphicsPathFill:
          BoxControlColorEntry bcceStart = null;
          Color colStart = Color.Empty;
          Color colEnd = Color.Empty;
          // An end color is looked up only when the start color also comes from the palette; the
          // dash style comes from the start entry.
          if (boxColorStart != BoxControlColor.BoxColorType.None) {
            bcceStart = BoxControlColor.GetColor(boxColorStart, selectionType, designIndex);
            colStart = bcceStart.col;
            parDashStyle = bcceStart.dashStyle;
            if (boxColorEnd != BoxControlColor.BoxColorType.None) {
              BoxControlColorEntry bcceEnd = BoxControlColor.GetColor(boxColorEnd, selectionType, designIndex);
              colEnd = bcceEnd.col;
            }
          }
          // Falls back to the primitive's own colors when no palette type is set or the palette
          // entry has no color.
          if (boxColorStart == BoxControlColor.BoxColorType.None || colStart == Color.Empty) {
            colStart = colorStart;
            colEnd = colorEnd;
          }
          // With no start color at all the brush stays null.
          if (colStart != Color.Empty) {
            if (transparency == 100) {
              colStart = Color.FromArgb(transparency, colStart);
            }
            // One color gives a solid brush, or with Mixed a 45 degree gradient from the color to
            // CalculateColor(colStart, 60).
            if (colEnd == Color.Empty) {
              if(colorType== ColorType.Mixed) {
                colEnd = BoxControlColor.CalculateColor(colStart, 60);
                brush = new LinearGradientBrush(rec, colStart, colEnd, 45);
              }
              else {
                brush = new SolidBrush(colStart);
              }
              
            }
            else {
              if (transparency == 100) {
                colEnd = Color.FromArgb(transparency, colEnd);
              }
              // Two colors give a left-to-right gradient spanning rec.
              brush = new LinearGradientBrush(rec, colStart, colEnd, LinearGradientMode.Horizontal);
            }
          }
          break;        
        default:
          break;
      }
      return brush;
    }
    /// <summary>
    /// Decides visibility first, then draws with a brush disposed by the using block. Images ignore
    /// the brush. Outline types build a pen from it, and if the brush is null the pen is null and
    /// nothing is drawn. Any exception skips the primitive silently.
    /// </summary>
    public void Draw(Graphics parGraphics, bool parHasSelection, BoxControl.BoxSelectionType parSelectionType, BoxControl.BoxSelectionDisplayMode parSelectionDisplayMode) {
      try {
        bool draw = true;
        DashStyle dashStyle = DashStyle.Solid;
        switch (state) {
          case GraphicsState.none:
            draw = true;
            break;
          case GraphicsState.Selection:
            // A Selection primitive needs both an existing selection and a display mode other than
            // NoSelection.
            draw = parHasSelection;
            if (draw) {
              if (parSelectionDisplayMode == BoxControl.BoxSelectionDisplayMode.NoSelection) draw = false;
            }
            break;
          default:
            break;
        }
        if (draw) {
          using (Brush brush = GetBrush(parHasSelection, parSelectionType, parSelectionDisplayMode, ref dashStyle)) {
            switch (gt) {
              case GraphicsType.RectangleFill:
                parGraphics.FillRectangle(brush, rec);
                break;
              case GraphicsType.Text:
                // GenericTypographic draws the text at pos without the default padding around the
                // glyphs.
                parGraphics.DrawString(txt, font, brush, pos.X, pos.Y, StringFormat.GenericTypographic);
                break;
              case GraphicsType.GraphicsPathFill:
                parGraphics.FillPath(brush, gp);
                break;
              case GraphicsType.Image:
                if (img != null) {
                  parGraphics.DrawImage(img, rec);
                }
                break;
              default: {
                  using (Pen pen = GetPen(brush, lineWidth, dashStyle)) {
                    if (pen != null) {
                      switch (gt) {
                        case GraphicsType.RectangleDraw:
                          parGraphics.DrawRectangle(pen, rec);
                          break;
                        case GraphicsType.GraphicsPathDraw:
                          parGraphics.DrawPath(pen, gp);
                          break;
                        default:
                          break;
                      }
                    }
                  }
                }
                break;
            }
          }
        }
      }catch { }
    }
    /// <summary>
    /// Returns null when the pen cannot be built, for example from a null brush, because the
    /// constructor's exception is caught.
    /// </summary>
    private Pen GetPen(Brush parBrush, float parWidth, DashStyle parDashStyle) {
      Pen pen = null;
      try {
        pen = new Pen(parBrush, parWidth);
        if (pen != null) {
          pen.DashStyle = parDashStyle;
        }
      } catch {
      }
      return pen;
    }
    /// <summary>
    /// A hidden primitive never hits, and Text primitives never hit. Rectangle.Contains excludes
    /// the right and bottom edges.
    /// </summary>
    public bool isHit(Point parPointClient) {
      bool hit = false;
      try {
        if (!hidden) {
          switch (gt) {
            case GraphicsType.RectangleDraw:
            case GraphicsType.RectangleFill:
            case GraphicsType.Image:
              hit = rec.Contains(parPointClient);
              break;
            case GraphicsType.GraphicsPathDraw:
            case GraphicsType.GraphicsPathFill:
              if (lineWiddenForMouseClick == -1) {
                hit = gp.IsVisible(parPointClient);
              }
              else {
                using (Pen pen = new Pen(Color.Black, lineWiddenForMouseClick)) {
                  RectangleF rct = gp.GetBounds();
                  // A path whose bounds have zero width and height is skipped and reports no hit.
                  if (rct.Width > 0 || rct.Height > 0) {
                    // Widens a clone so the drawn path gp keeps its shape.
                    System.Drawing.Drawing2D.GraphicsPath gp2 = (System.Drawing.Drawing2D.GraphicsPath)gp.Clone();
                    gp2.Widen(pen);
                    hit = gp2.IsVisible(parPointClient);
                  }
                }
              }
              break;
            default:
              break;
          }
        }
      }
      catch { }
      return hit;
    }    
    /// <summary>
    /// For example a filled rectangle with UserData 42, selected, with debugInfo "dbg" prints
    /// "RectangleFill: [42 - Select] {dbg} ".
    /// </summary>
    public override string ToString() {
      StringBuilder sb = new StringBuilder();
      sb.Append(gt.ToString());
      sb.Append(": ");
      if (boxData != null && boxData.UserData != null) {
        sb.Append("[");
        sb.Append(boxData.UserData.ToString());
        if(boxData.SelectionType != BoxControl.BoxSelectionType.None) sb.Append(" - Select");        
        sb.Append("] ");
      }
      if (debugInfo != null) {
        sb.Append("{");
        sb.Append(debugInfo);
        sb.Append("} ");
      }
      if (!string.IsNullOrEmpty(txt)) {
        sb.Append("{");
        sb.Append(txt);
      }
      return sb.ToString();
    }
  }
  #endregion  

  #region BoxData
  /// <summary>
  /// Name/value pair. The default static member names "Name" and "Data" match its two property
  /// names and are shared by every instance.
  /// </summary>
  public class BoxData {
    string name;
    object data;
    public static string DisplayMember { get { return displayMember; } set { displayMember = value; } }
    public static string ValueMember { get { return valueMember; } set { valueMember = value; } }
    public string Name { get { return name; } }
    public object Data { get { return data; } }    
    public BoxData(string name, object dataVal) {
      data = dataVal;
      this.name = name;
    }
    public void ChangeName(string parName) {
      name = parName;
    }

    static string displayMember = "Name";
    static string valueMember = "Data";    
  }
  #endregion

  #region BoxDataList
  /// <summary>
  /// Lookups scan the list from the start, so with duplicate names or values the first entry wins.
  /// </summary>
  public class BoxDataList {
    public List<BoxData> lst = new List<BoxData>();
    public void Clear() {
      lst.Clear();
    }
    public void Add(string name, object dataVal) {
      lst.Add(new BoxData(name, dataVal));
    }
    /// <summary>
    /// Compares names with ==, which is ordinal and case-sensitive; returns null when absent.
    /// </summary>
    public BoxData Get(string name) {
      int i = GetNameIndex(name);
      if (i != -1) {
        return lst[i];
      }
      return null;
    }
    public BoxData Get(object dataVal) {
      int i = GetDataIndex(dataVal);
      if (i != -1) {
        return lst[i];
      }
      return null;
    }
    public int GetNameIndex(string name) {
      try {
        for (int i = 0; i < lst.Count; i++) {
          if (lst[i].Name == name) return i;
        }
      } catch {
      }
      return -1;
    }
    /// <summary>
    /// Matches by ToString text rather than equality, so an int 5 finds an entry whose data is the
    /// string "5". A null value or null entry data never matches, and the result is -1 when nothing
    /// matches.
    /// </summary>
    public int GetDataIndex(object dataVal) {
      try {
        for (int i = 0; i < lst.Count; i++) {
          if(dataVal != null && dataVal.GetType() == dataVal.GetType()) {
            if (lst[i].Data != null && lst[i].Data.ToString() == dataVal.ToString()) return i;
          }
        }
      } catch(Exception) {
      }
      return -1;
    }
    /// <summary>
    /// Returns an empty string rather than null when no entry matches.
    /// </summary>
    public string GetName(object dataVal) {
      int i = GetDataIndex(dataVal);
      if (i != -1) {
        return lst[i].Name;
      }
      return string.Empty;
    }
    public object xGetData(string name) {
      int i = GetDataIndex(name);
      if (i != -1) {
        return lst[i].Data;
      }
      return null;
    }
    /// <summary>
    /// An index at or beyond Count gives null.
    /// </summary>
    public object GetDataByIndex(int index) {
      if (index < lst.Count) {
        return lst[index].Data;
      }
      return null;
    }

    /// <summary>
    /// Forwards to the static BoxData members, so setting it on one list changes it for all lists.
    /// </summary>
    public string DisplayMember { get { return BoxData.DisplayMember; } set { BoxData.DisplayMember = value; } }
    public string ValueMember { get { return BoxData.ValueMember; } set { BoxData.ValueMember = value; } }
    /// <summary>
    /// The setter replaces the list reference, so later Add and Clear calls act on the caller's
    /// list object.
    /// </summary>
    public List<BoxData> DataSource { get { return lst; } set { lst = value; } }
  }
  #endregion
}
