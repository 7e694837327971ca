/*
 * Holds one control item of the remote model: its type, names, access flags, level and mired
 * limits, button mode, order, region and connection lists, and three feedback channels. It moves
 * that data between memory, XML and JSON. Write2Xml and ReadXml are a matched pair that use short
 * attribute codes plus R and C child elements. WriteToJson and ReadJson each have a full form and
 * an interconnection form, where the type is expressed as direction plus vtype. Merge copies
 * another item's settings into this one, reports whether a counted field changed, and clears
 * FlagMerge so ControlItemList.Merge can see the item was matched. Feedback values live in a
 * three-slot array that starts at -1 and is guarded by SetActualState and GetActualState.
 */
using System;
using System.Xml;
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
  public class ControlItem
  {
    /// <summary>
    /// Region names for this item; readonly, so ReadXml clears it in place and Merge refills it
    /// rather than replacing it.
    /// </summary>
    private readonly StringContainer _regionList = new StringContainer();
    private ItemDataType _type;
    private string _name =string.Empty;
    /// <summary>
    /// -1 until an id is assigned through the Id setter or ReadJson.
    /// </summary>
    private int _id = -1;
    private string _title = string.Empty;
    private string _label = string.Empty;
    private string _view = string.Empty;
    private bool _miredShowNumericValue;
    /// <summary>
    /// Starting limits for a new item; ReadXml and ReadJson may overwrite them with the values they
    /// read.
    /// </summary>
    private int _levelMin = 1;
    private int _miredMin = 100;
    private int _miredMax = 500;
    private int _buttonMode;
    /// <summary>
    /// A negative order counts as not set: Write2Xml and WriteToJson only emit the order when it is
    /// zero or more.
    /// </summary>
    private int _order = -1;
    /// <summary>
    /// One slot per feedback channel 0 to 2; every constructor fills all three with -1, the same
    /// value ResetActualState writes to clear them.
    /// </summary>
    private int[] _stateChannels;

    public ControlItem()
    {
      _stateChannels = new int[3] { -1, -1, -1 };
    }

    public ControlItem(ItemDataType parType)
    {
      _type = parType;
      _stateChannels = new int[3] { -1, -1, -1 };
    }

    /// <summary>
    /// Name, Title, Label and View have private setters, so outside code can change them only
    /// through this constructor, the read methods or Merge.
    /// </summary>
    public ControlItem(ItemDataType parType, string parName, string parTitle, string parLabel, string parView, UInt32 parAccessFlags)
    {
      _type = parType;
      Name = parName;
      Title = parTitle;
      Label = parLabel;
      View = parView;
      AccessFlags = parAccessFlags;
      _stateChannels = new int[3] { -1, -1, -1 };
    }

    /// <summary>
    /// Stays null until AddConnection or a C child in ReadXml creates it, so readers of it must
    /// allow for null.
    /// </summary>
    public StringContainer ConnectionList { get; set; }

    /// <summary>
    /// Set by ControlItemList.Merge before matching and cleared by Merge; an item still flagged
    /// afterwards is removed from the list.
    /// </summary>
    public bool FlagMerge { get; set; }

    public string Name
    {
      get => _name;
      private set => _name = value;
    }
    public int Id
    {
      get => _id;
      set => _id = value;
    }
    public string Title
    {
      get => _title;
      private set => _title = value;
    }
    public string Label
    {
      get => _label;
      private set => _label = value;
    }
    public string View
    {
      get => _view;
      private set => _view = value;
    }
    public uint AccessFlags { get; set; }
    public ItemDataType Type
    {
      get => _type;
      private set => _type = value;
    }

    public int LevelMin
    {
      get => _levelMin;
      set => _levelMin = value;
    }

    public int MiredMin
    {
      get => _miredMin;
      set => _miredMin = value;
    }

    public int MiredMax
    {
      get => _miredMax;
      set => _miredMax = value;
    }

    public bool MiredShowNumericValue
    {
      get => _miredShowNumericValue;
      set => _miredShowNumericValue = value;
    }

    public int ButtonMode
    {
      get => _buttonMode;
      set => _buttonMode = value;
    }
    
    public int Order
    {
      get => _order;
      set 
      {
        _order = value;
      }
    }

    public string TypeString => Type.ToString();

    /// <summary>
    /// Merge compares region lists through this string instead of element by element.
    /// </summary>
    public string RegionListString => _regionList.ToString();

    public string ConnectionListString => ConnectionList?.ToString() ?? string.Empty;

    /// <summary>
    /// True only for button modes 1 and 3; modes 0 and 2 give false.
    /// </summary>
    public Boolean IsOnOffFeedback => ButtonMode == 1 || ButtonMode == 3;

    /// <summary>
    /// InSlider types and InState are in neither this set nor IsOutput's, so both methods return
    /// false for them.
    /// </summary>
    public bool IsInput()
    {
      switch (_type)
      {
        case ItemDataType.InButton:
        case ItemDataType.InButtonLevel:
        case ItemDataType.InButtonLevelMired:
        case ItemDataType.InButtonLevelRgb:
        case ItemDataType.InButtonLevelRgbw:
        case ItemDataType.InStream:
        case ItemDataType.InVariable:
        case ItemDataType.InLevel:
        case ItemDataType.InPresence:
        case ItemDataType.InSwitch:
          return true;
      }
      return false;
    }

    public bool IsOutput()
    {
      switch (_type)
      {
        case ItemDataType.OutButton:
        case ItemDataType.OutLevel:
        case ItemDataType.OutPresence:
        case ItemDataType.OutState:
        case ItemDataType.OutSwitch:
          return true;
      }
      return false;
    }

    /// <summary>
    /// Channel 0 applies to every button-level type, and to plain InButton only when its button
    /// mode is above 0. Channel 1 applies to the button-level types only, and channel 2 only to the
    /// Mired, Rgb and Rgbw variants. Example: InButtonLevel expects channels 0 and 1 but not 2. Any
    /// channel outside 0 to 2 gives false.
    /// </summary>
    public bool IsFeedbackExpected(int parChannel)
    {
      switch (parChannel)
      {
        case 0:
          switch (_type)
          {
            case ItemDataType.InButton:
              if (_buttonMode > 0)
                return true;
              break;
            case ItemDataType.InButtonLevel:
            case ItemDataType.InButtonLevelMired:
            case ItemDataType.InButtonLevelRgb:
            case ItemDataType.InButtonLevelRgbw:
              return true;
          }
          break;
        case 1:
          switch (_type)
          {
            case ItemDataType.InButtonLevel:
            case ItemDataType.InButtonLevelMired:
            case ItemDataType.InButtonLevelRgb:
            case ItemDataType.InButtonLevelRgbw:
              return true;
          }
          break;
        case 2:
          switch (_type)
          {
            case ItemDataType.InButtonLevelMired:
            case ItemDataType.InButtonLevelRgb:
            case ItemDataType.InButtonLevelRgbw:
              return true;
          }
          break;
      }
      return false;
    }

    public void AddRegion(string parRegion)
    {
      _regionList.Add(parRegion);
    }

    public int GetRegionCount()
    {
      return _regionList.Count;
    }

    /// <summary>
    /// Returns null rather than throwing for a negative or too large index.
    /// </summary>
    public string GetRegionItem(int parIndex)
    {
      if (parIndex >= 0 && parIndex < _regionList.Count)
        return _regionList[parIndex];
      return null;
    }

    public bool InputInRegion(string parRegion)
    {
      if (parRegion == null)  // AllRegions
        return true;
      return _regionList.Exist(parRegion);
    }

    /// <summary>
    /// Creates the connection container on first use, which is why ConnectionList may still be null
    /// on items that have none.
    /// </summary>
    public void AddConnection(string parConnection)
    {
      if(ConnectionList == null)
        ConnectionList = new StringContainer();
      ConnectionList.Add(parConnection);
    }

    /// <summary>
    /// Writes one CI element. The boolean flag and the optional attributes appear only when they
    /// apply. Regions follow as R children and connections as C children. ReadXml reads this same
    /// layout back.
    /// </summary>
    public void Write2Xml(XmlWriter parXml)
    {
      parXml.WriteStartElement("CI");
      parXml.WriteAttributeString("TY", _type.ToString());
      parXml.WriteAttributeString("N", Name);
      parXml.WriteAttributeString("T", Title);
      parXml.WriteAttributeString("L", Label);
      parXml.WriteAttributeString("V", View);
      parXml.WriteAttributeString("AF", AccessFlags.ToString());
      parXml.WriteAttributeString("FM", ButtonMode.ToString());
      if (MiredShowNumericValue)
        parXml.WriteAttributeString("MNV", "1");
      // Mired limits are stored only for the two mired types, so limits set on other types are not
      // saved.
      if (_type == ItemDataType.InSliderMired || _type == ItemDataType.InButtonLevelMired)
      {
        parXml.WriteAttributeString("MMin", MiredMin.ToString());
        parXml.WriteAttributeString("MMax", MiredMax.ToString());
      }
      // The level minimum is saved only for the slider-level and button-level types.
      if (_type == ItemDataType.InSliderLevel || _type == ItemDataType.InButtonLevel || _type == ItemDataType.InButtonLevelRgb ||
          _type == ItemDataType.InButtonLevelRgbw || _type == ItemDataType.InButtonLevelMired)
      {
        parXml.WriteAttributeString("LMin", LevelMin.ToString());
      }
      if (Order >= 0)
        parXml.WriteAttributeString("O", Order.ToString());
      // Only feedback channel 0 is saved, and only when it holds a value of 0 or more; channels 1
      // and 2 are not saved.
      if (GetActualState(0) >= 0)
        parXml.WriteAttributeString("F", GetActualState(0).ToString());
      // Liste der zugeordneten Regionen
      foreach (string lReg in _regionList)
      {
        parXml.WriteStartElement("R");
        parXml.WriteAttributeString("N", lReg);
        parXml.WriteEndElement();
      }
      // Liste der zugeordneten Verbindungen
      if (ConnectionList != null)
      {
        foreach (string lCon in ConnectionList)
        {
          parXml.WriteStartElement("C");
          parXml.WriteAttributeString("N", lCon);
          parXml.WriteEndElement();
        }
      }
      parXml.WriteEndElement();
    }

    /// <summary>
    /// Expects the reader to be on a CI start element. It reads that element's attributes first,
    /// then walks the children up to the matching end tag.
    /// </summary>
    public void ReadXml(XmlReader parXml)
    {
      string lStr = string.Empty;
      XmlRead.ReadAttrString(parXml, "TY", ref lStr);
      // The type name is parsed case-insensitively; if parsing fails, the exception is swallowed
      // and the previous _type is kept.
      try { _type = (ItemDataType)Enum.Parse(typeof(ItemDataType), lStr, true); }
      catch { }
      XmlRead.ReadAttrString(parXml, "N", ref _name);
      XmlRead.ReadAttrString(parXml, "T", ref _title);
      XmlRead.ReadAttrString(parXml, "L", ref _label);
      XmlRead.ReadAttrString(parXml, "V", ref _view);
      AccessFlags = (UInt32)XmlRead.ReadAttrInt(parXml, "AF", 0);
      XmlRead.ReadAttrInt(parXml, "FM", ref _buttonMode, 1);
      XmlRead.ReadAttrInt(parXml, "MMin", ref _miredMin, -1);
      XmlRead.ReadAttrInt(parXml, "MMax", ref _miredMax, -1);
      XmlRead.ReadAttrInt(parXml, "LMin", ref _levelMin, -1);
      int lValue = 0;
      XmlRead.ReadAttrInt(parXml, "MNV", ref lValue, 0);
      if (lValue != 0)
        _miredShowNumericValue = true;
      XmlRead.ReadAttrInt(parXml, "O", ref _order, -1);
      int lFeedback = -1;
      XmlRead.ReadAttrInt(parXml, "F", ref lFeedback, -1);
      // Restores feedback channel 0 from the F attribute written by Write2Xml.
      SetActualState(0, lFeedback);

      // An empty element such as <CI .../> has no children and no end tag, so the loop is skipped
      // entirely.
      bool lFound = parXml.IsEmptyElement;
      // Only the regions are cleared here; connections are appended through AddConnection, so
      // reading into an item that already has connections adds to them.
      _regionList.Clear();
      while (!lFound)
      {
        lFound = !parXml.Read();
        if (!lFound)
        {
          try
          {
            switch (parXml.NodeType)
            {
              case XmlNodeType.Element:
                switch (parXml.Name)
                {
                  // Regionelement
                  case "R":
                    lStr = string.Empty;
                    XmlRead.ReadAttrString(parXml, "N", ref lStr);
                    // R and C children with a missing or empty N attribute are ignored.
                    if (!string.IsNullOrEmpty(lStr))
                      _regionList.Add(lStr);
                    break;
                  // Verbindungselement
                  case "C":
                    lStr = string.Empty;
                    XmlRead.ReadAttrString(parXml, "N", ref lStr);
                    if (!string.IsNullOrEmpty(lStr))
                      AddConnection(lStr);
                    break;
                }
                break;

              // Stops at the CI end tag, leaving the reader on it for the caller's loop; other
              // element names are skipped.
              case XmlNodeType.EndElement:
                if (parXml.Name == "CI")
                  lFound = true;
                break;
            }
          }
          catch { }
        }
      }
    }

    /// <summary>
    /// Builds a new JSON object and appends it to the caller's controlItemList array. Id and title
    /// are always written. The full form adds the configuration fields, while the interconnection
    /// form adds only direction and vtype.
    /// </summary>
    public void WriteToJson(JsonItem parJsonItem, bool parFlagInterconnection)
    {
      JsonItem lJsonItem = new JsonItem();
      lJsonItem.BuildAddProperty("id", _id);
      lJsonItem.BuildAddProperty("title", _title);

      if (!parFlagInterconnection)
      {
        lJsonItem.BuildAddProperty("type", _type.ToString());
        lJsonItem.BuildAddProperty("name", _name);
        lJsonItem.BuildAddProperty("label", _label);
        lJsonItem.BuildAddProperty("view", _view);
        lJsonItem.BuildAddProperty("accessFlags", AccessFlags);
        lJsonItem.BuildAddProperty("buttonMode", _buttonMode);
        if (MiredShowNumericValue)
          lJsonItem.BuildAddProperty("miredShowNumericValue", "1");
        // Same rules as Write2Xml: mired limits only for mired types, level minimum only for level
        // types, order only when not negative.
        if (_type == ItemDataType.InSliderMired || _type == ItemDataType.InButtonLevelMired)
        {
          lJsonItem.BuildAddProperty("miredMin", _miredMin);
          lJsonItem.BuildAddProperty("miredMax", _miredMax);
        }
        if (_type == ItemDataType.InSliderLevel || _type == ItemDataType.InButtonLevel || _type == ItemDataType.InButtonLevelRgb ||
            _type == ItemDataType.InButtonLevelRgbw || _type == ItemDataType.InButtonLevelMired)
        {
          lJsonItem.BuildAddProperty("levelMin", _levelMin);
        }
        if (Order >= 0)
          lJsonItem.BuildAddProperty("order", _order);
      }
      else
      {
        // Only the four in and four out button, switch, presence and level types are mapped; any
        // other type, such as InState, is written with id and title alone.
        switch (_type)
        {
          case ItemDataType.InButton:
            lJsonItem.BuildAddProperty("direction", "in");
            lJsonItem.BuildAddProperty("vtype", "button");
            break;
          case ItemDataType.InSwitch:
            lJsonItem.BuildAddProperty("direction", "in");
            lJsonItem.BuildAddProperty("vtype", "switch");
            break;
          case ItemDataType.InPresence:
            lJsonItem.BuildAddProperty("direction", "in");
            lJsonItem.BuildAddProperty("vtype", "presence");
            break;
          case ItemDataType.InLevel:
            lJsonItem.BuildAddProperty("direction", "in");
            lJsonItem.BuildAddProperty("vtype", "level");
            break;
          case ItemDataType.OutButton:
            lJsonItem.BuildAddProperty("direction", "out");
            lJsonItem.BuildAddProperty("vtype", "button");
            break;
          case ItemDataType.OutSwitch:
            lJsonItem.BuildAddProperty("direction", "out");
            lJsonItem.BuildAddProperty("vtype", "switch");
            break;
          case ItemDataType.OutPresence:
            lJsonItem.BuildAddProperty("direction", "out");
            lJsonItem.BuildAddProperty("vtype", "presence");
            break;
          case ItemDataType.OutLevel:
            lJsonItem.BuildAddProperty("direction", "out");
            lJsonItem.BuildAddProperty("vtype", "level");
            break;
        }
      }
      parJsonItem.BuildAddArrayItem("controlItemList", lJsonItem);
    }

    /// <summary>
    /// Prefers an explicit type name. If there is none, it rebuilds the type from the direction and
    /// vtype pair written in interconnection form. Name is not read here, so _name keeps its
    /// previous value.
    /// </summary>
    public void ReadJson(JsonItem parJsonItem)
    {
      string lStr = string.Empty;
      lStr = parJsonItem.GetPropertyString("type");
      if (!String.IsNullOrEmpty(lStr))
      {
        try { _type = (ItemDataType)Enum.Parse(typeof(ItemDataType), lStr, true); }
        catch { }
      }
      else
      {
        // Starts from Nothing so that an unknown direction or vtype leaves the item typed Nothing.
        _type = ItemDataType.Nothing;
        string lStr2 = parJsonItem.GetPropertyString("direction");
        string lStr3 = parJsonItem.GetPropertyString("vtype");
        if(lStr2 == "in")
        {
          switch (lStr3)
          {
            case "button":
              _type = ItemDataType.InButton;
              break;
            case "switch":
              _type = ItemDataType.InSwitch;
              break;
            case "presence":
              _type = ItemDataType.InPresence;
              break;
            case "level":
              _type = ItemDataType.InLevel;
              break;
          }
        }
        else if(lStr2 == "out")
        {
          switch (lStr3)
          {
            case "button":
              _type = ItemDataType.OutButton;
              break;
            case "switch":
              _type = ItemDataType.OutSwitch;
              break;
            case "presence":
              _type = ItemDataType.OutPresence;
              break;
            case "level":
              _type = ItemDataType.OutLevel;
              break;
          }
        }

      }
      // These reads replace the fields even when the JSON lacks them; for example, an
      // interconnection object carries no miredMin, so _miredMin takes whatever GetPropertyInt
      // returns for -1.
      _id = parJsonItem.GetPropertyInt("id", -1);
      _title = parJsonItem.GetPropertyString("title");
      _label = parJsonItem.GetPropertyString("label");
      _view = parJsonItem.GetPropertyString("view");
      AccessFlags = parJsonItem.GetPropertyUInt32("accessFlags", 0u);
      _buttonMode = parJsonItem.GetPropertyInt("buttonMode", 1);
      _miredMin = parJsonItem.GetPropertyInt("miredMin", -1);
      _miredMax = parJsonItem.GetPropertyInt("miredMax", -1);
      _levelMin = parJsonItem.GetPropertyInt("levelMin", -1);
      // Only ever switches the flag on; a zero value leaves an earlier true in place.
      if (parJsonItem.GetPropertyInt("miredShowNumericValue", 0) != 0)
        _miredShowNumericValue = true;
      _order = parJsonItem.GetPropertyInt("order", -1);
    }

    public void DebugOut()
    {
      string slog = $"      {Type.ToString()} {Name} <{Title}>  [{Label}] {AccessFlags.ToString("X4")}";
      foreach (string reg in _regionList)
      {
        string slog2 = $"        {reg}";
      }
    }

    public override string ToString()
    {
      return $"{Type.ToString()}: {Title}";
    }

    /// <summary>
    /// Copies type, name, title, label, access flags, limits, button mode and regions from the
    /// other item. Id, view, order, the numeric-value flag, connections and feedback state are left
    /// as they are. It returns true if the type, label, flags, limits, button mode or regions
    /// differed.
    /// </summary>
    public bool Merge(ControlItem parControlItem)
    {
      bool lChange = false;
      if (_type != parControlItem._type)
      {
        _type = parControlItem._type;
        lChange = true;
      }
      // Name and Title are copied when they differ but do not count as a change in the return
      // value.
      if (Name != parControlItem.Name)
      {
        Name = parControlItem.Name;
      }
      if(Title != parControlItem.Title)
      {
        Title = parControlItem.Title;
      }
      if (Label != parControlItem.Label)
      {
        Label = parControlItem.Label;
        lChange = true;
      }
      if (AccessFlags != parControlItem.AccessFlags)
      {
        AccessFlags = parControlItem.AccessFlags;
        lChange = true;
      }
      if (LevelMin != parControlItem.LevelMin)
      {
        LevelMin = parControlItem.LevelMin;
        lChange = true;
      }
      if (ButtonMode != parControlItem.ButtonMode)
      {
        ButtonMode = parControlItem.ButtonMode;
        lChange = true;
      }
      if (MiredMin != parControlItem.MiredMin)
      {
        MiredMin = parControlItem.MiredMin;
        lChange = true;
      }
      if (MiredMax != parControlItem.MiredMax)
      {
        MiredMax = parControlItem.MiredMax;
        lChange = true;
      }
      // The lists are compared as whole strings, so a difference in order alone also counts as a
      // change and triggers a full copy.
      if(RegionListString != parControlItem.RegionListString)
      {
        _regionList.Clear();
        foreach(string lStr in parControlItem._regionList)
        {
          _regionList.Add(lStr);
        }
        lChange = true;
      }
      // Clearing the flag marks this item as matched, so ControlItemList.Merge keeps it.
      FlagMerge = false;
      return lChange;
    }

    #region Rückmeldeliste
    /// <summary> 
    /// Setzt den aktuellen Wert aus der Rückmeldung
    /// </summary>
    /// <param name="channel">0 - 2: Rückmeldekanal</param>
    /// <param name="feedback">Aktueller Wert</param>
    public void SetActualState(int channel, int feedback)
    {
      // A channel outside 0 to 2 is ignored without an error.
      if (_stateChannels != null && channel >= 0 && channel < 3)
        _stateChannels[channel] = feedback;
    }

    /// <summary>
    /// Liefert den aktuellen Status des ControlItems bzw. -1 bei Fehleingabe
    /// </summary>
    /// <param name="channel">0 - 2: Rückmeldekanal</param>
    /// <returns>Aktueller Wert</returns>
    public int GetActualState(int channel)
    {
      if (_stateChannels != null && channel >= 0 && channel < 3)
        return _stateChannels[channel];
      return -1;
    }
    #endregion
  } // public class ControlItem
} // namespace Syrovio.DaliProControl.RemoteLibrary.Model
