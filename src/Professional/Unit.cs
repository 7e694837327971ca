/*
 * Models one configured device: its address and port, level limits, hardware identity, timer
 * schedule and a set of status flags, and classifies it by the DataType held in the base class.
 * Status flags are kept combined in state, and GetState reduces them by priority to one value.
 * StateName, StateColor and GetLed turn states into localized text, colors and icon file names.
 * Two XML formats are supported. The Flexcon methods split a device into base, ballast, coupler
 * and header parts, and each ballast or coupler method reads or writes the base part first. The
 * Professional pair reads and writes every field as attributes of one element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Drawing;
using System.Management;
using Common;

namespace Professional
{
  public class Unit : UnitBase
  {
    #region [Enumeration]
    /// <summary>
    /// Flags combine in the state field, so a unit can carry several at once, for example Enabled
    /// together with NotAvailable; GetState later picks a single one of them.
    /// </summary>
    [System.Flags]
    public enum unitState
    {
      None = 0,
      Enabled = 1 << 0,
      Disabled = 1 << 1,
      InvalidAddress = 1 << 2,    // Invalid Address
      NotAvailable = 1 << 3,      // unit was not found
      Undefined = 1 << 4,
      Failure = 1 << 5,
      NoAnswer = 1 << 6,
      TestNotAvailable = 1 << 7,
      TestNotStarted = 1 << 8,
      NotConnected = 1 << 9,
      InvalidFirmwareVersion = 1 << 10,
      /// <summary>
      /// No method here tests or names InvalidLabelAssignment, so StateName adds no text for it and
      /// StateColor leaves it gray.
      /// </summary>
      InvalidLabelAssignment = 1 << 11,
    }

    /// <summary>
    /// There is no zero member, so default(couplerLedSwitchMode) matches no named value.
    /// </summary>
    [System.Flags]
    public enum couplerLedSwitchMode
    {
      displayValue = 1,
      identify = 1 << 1
    }

    [System.Flags]
    public enum supportedValueType
    {
      /// <summary>
      /// none has no initializer and is the first member, so it is 0; level is 1, colorTemperature
      /// 2 and RGB 4, and the values can be combined.
      /// </summary>
      none,
      level = 1 << 0,
      colorTemperature = 1 << 1,
      RGB = 1 << 2
    }

    /// <summary>
    /// One bit per day from Monday = 1 up to Sunday = 64; the bool arrays used by DaysOfWeekName
    /// and DaysOfWeekNameArray put Monday at index 0 and Sunday at index 6.
    /// </summary>
    [System.Flags]
    public enum daysOfWeekType
    {
      None = 0,
      Monday = 1 << 0,
      Tuesday = 1 << 1,
      Wednesday = 1 << 2,
      Thursday = 1 << 3,
      Friday = 1 << 4,
      Saturday = 1 << 5,
      Sunday = 1 << 6,
    }

    #endregion

    #region Constructor
    /// <summary>
    /// Every new unit starts as a Ballast, the same type ReadXmlBallast_Flexcon sets before
    /// reading. The two ValidUInt16 holders get their starting values through ValidWert.
    /// </summary>
    public Unit()
    {
      type = DataType.Ballast;
      tmpSignalEnable.ValidWert = 0x1;
      tmpConfigurationId.ValidWert = 73;
    }
    #endregion

    #region variables
    #region public

    public bool publishLAN;
    public bool publishKNX;
    public int deviceType;
    public int daliVersion;
    private bool isChannel = false;
    public bool assigned = false;
    /// <summary>
    /// Only the Address setter changes this mask. A valid address ORs in its bit, so bits pile up
    /// over several assignments, and an out-of-range address clears the whole mask.
    /// </summary>
    private ulong addressMask = 0;   // in Units with RelayChannel several addresses could be set (relay technology has maximum of 64 addresses each port)
    public int group;
    public string idHW = string.Empty;
    public string nameHW = string.Empty;
    public int versionMajor = 0;
    public int versionMinor = 0;
    public Common.ValidUInt16 tmpConfigurationId = new Common.ValidUInt16();
    public Common.ValidUInt16 tmpSignalEnable = new Common.ValidUInt16();
    public int configurationId = 0;
    public int featureId = 0;
    public string randomAddress = string.Empty;
    public int deviceIndex = 0;
    public double current = 0.0;

    public double level = 100.0;
    /// <summary>
    /// The Global flags pair with powerOnLevel and systemFailureLevel. The Flexcon ballast reader
    /// derives them as level == 254, and the Professional reader uses the same test as the default
    /// when the attribute is missing.
    /// </summary>
    public bool powerOnLevelGlobal = true;
    public int powerOnLevel = 254;
    public bool systemFailureLevelGlobal = true;
    public int systemFailureLevel = 254;
    /// <summary>
    /// ReadXmlBallast_Flexcon enforces physMinlevel &lt;= minLevel &lt;= maxLevel after reading,
    /// except that exit_signal devices may keep minLevel below physMinlevel.
    /// </summary>
    public int minLevel = 1;
    public int maxLevel = 254;
    public int physMinlevel = 1;
    public string serial = string.Empty;
    public string GTIN = string.Empty;
    public int lockTime = Common.Const.LockTimeMin;
    public int resolution = 10;
    public int upSwitchOnThreshold = 1;
    public int upSwitchOffThreshold = 255;
    public int downSwitchOnThreshold = 255;

    /// <summary>
    /// Written as RelaisNumber in Flexcon and as Relay in Professional; -1 stays in place when
    /// neither attribute is present.
    /// </summary>
    public int relay = -1;
    public int channel = 1;

    /// <summary>
    /// The Enabled and Disabled bits are switched as a pair by ReadXmlBase_Flexcon; GetState gives
    /// Disabled priority over every other bit.
    /// </summary>
    public unitState state = unitState.Enabled;
    /// <summary>
    /// The field initializer bypasses the Address setter, so a new unit has address 255 but an
    /// empty addressMask.
    /// </summary>
    private int address = 255;
    private bool display = true;             // false: hide (e.g. helper units of type couplerLsm else shall not be displayed)
    private int port = Const.Port_A;

    public int downSwitchOffThreshold = 0;
    public int errorHoldOffTime = 0;
    public int features = 0;
    public int gearType = 0;
    public int switchStatus = 0;

    private int numberOfChannels = 0;
    public bool usedMultiple = false;
    private object tag = null;          // only used temporary (during reading xml file)

    // Timer Unit Specials
    public DateTime start = new DateTime(2012, 1, 1, 8, 0, 0);
    /// <summary>
    /// Monday to Friday is 1 + 2 + 4 + 8 + 16 = 31. ReadXml_Professional_v1 resets this to 0 before
    /// reading, so a file without DaysOfWeek yields no days, not this default.
    /// </summary>
    public int daysOfWeek = (int)daysOfWeekType.Monday | (int)daysOfWeekType.Tuesday | (int)daysOfWeekType.Wednesday
                                          | (int)daysOfWeekType.Thursday | (int)daysOfWeekType.Friday;

    public supportedValueType supportedValue = supportedValueType.level;
    /// <summary>
    /// These lists are exposed only through getter properties and are never replaced here, so
    /// callers change their contents in place.
    /// </summary>
    private List<UnitEventListStopFct> fctToBeStopped = new List<UnitEventListStopFct>();
    private List<ActionMapping> longTimeRunningBy = new List<ActionMapping>();
    private string timerFunction = string.Empty;
    private List<int> usedBralatixEventLists = new List<int>();
    public bool removeIfVirtual = false;
    public int validEventsMask = 0x0;

    #endregion
    #endregion

    /// <summary>
    /// Copies the configuration and status fields from parUnit. Identity and placement fields are
    /// not copied: address and addressMask, port, serial, randomAddress, idHW and nameHW. The
    /// lists, timerFunction, supportedValue and tag are not copied either.
    /// </summary>
    public void Set(Unit parUnit)
    {
      type = parUnit.type;
      level = parUnit.level;
      powerOnLevel = parUnit.powerOnLevel;
      powerOnLevelGlobal = parUnit.powerOnLevelGlobal;
      systemFailureLevel = parUnit.systemFailureLevel;
      systemFailureLevelGlobal = parUnit.systemFailureLevelGlobal;
      minLevel = parUnit.minLevel;
      maxLevel = parUnit.maxLevel;
      physMinlevel = parUnit.physMinlevel;
      deviceType = parUnit.deviceType;
      daliVersion = parUnit.daliVersion;
      resolution = parUnit.resolution;
      channel = parUnit.channel;
      isChannel = parUnit.isChannel;
      relay = parUnit.relay;
      state = parUnit.state;
      versionMajor = parUnit.versionMajor;
      versionMinor = parUnit.versionMinor;
      assigned = parUnit.assigned;
      GTIN = parUnit.GTIN;
      configurationId = parUnit.configurationId;
      featureId = parUnit.featureId;
      lockTime = parUnit.lockTime;
      deviceIndex = parUnit.deviceIndex;
      current = parUnit.current;
      upSwitchOnThreshold = parUnit.upSwitchOnThreshold;
      upSwitchOffThreshold = parUnit.upSwitchOffThreshold;
      downSwitchOnThreshold = parUnit.downSwitchOnThreshold;
      downSwitchOffThreshold = parUnit.downSwitchOffThreshold;
      errorHoldOffTime = parUnit.errorHoldOffTime;
      features = parUnit.features;
      gearType = parUnit.gearType;
      switchStatus = parUnit.switchStatus;
      display = parUnit.display;
      numberOfChannels = parUnit.numberOfChannels;
      // Rebuilding from the tick count keeps the same time, but the DateTime(long) constructor
      // gives the copy DateTimeKind.Unspecified.
      start = new DateTime(parUnit.start.Ticks);
      daysOfWeek = parUnit.daysOfWeek;
      publishLAN = parUnit.publishLAN;
      publishKNX = parUnit.publishKNX;
    }

    #region [Properties]

    public bool IsChannel
    {
      get { return isChannel; }
      set { isChannel = value; }
    }

    public int Address
    {
      get { return address; }
      // Accepts Address_Min to Address_Max_Range. Example: setting 3 then 5 leaves address 5 and a
      // mask of 8 + 32 = 40. Any out-of-range value stores Address_Invalid and resets the mask to
      // 0. hasValidAddress and AddressName check against Address_Max instead, so an accepted value
      // can still be reported as invalid.
      set
      {
        if ((value < Const.Address_Min) || (value > Const.Address_Max_Range))
        {
          address = Const.Address_Invalid;
          addressMask = 0;
        }
        else
        {
          address = value;
          addressMask |= (ulong)1 << value;
        }
      }
    }

    public ulong AddressMask
    {
      get { return addressMask; }
    }

    public int Port
    {
      get { return port; }
      // Out-of-range values become Port_Invalid, which PortName and hasValidAddress then treat as
      // no port; addressMask is not touched.
      set
      {
        if ((value < Const.Port_Min) || (value > Const.Port_Max))
        {
          port = Const.Port_Invalid;
        }
        else
        {
          port = value;
        }
      }
    }

    public object Tag
    {
      get { return tag; }
      set { tag = value; }
    }

    public int NumberOfChannels
    {
      get { return numberOfChannels; }
      set { numberOfChannels = value; }
    }

    public bool Display
    {
      get { return display; }
      set { display = value; }
    }

    public List<ActionMapping> LongTimeRunningBy
    {
      get { return longTimeRunningBy; }
    }

    public List<UnitEventListStopFct> FctToBeStopped
    {
      get { return fctToBeStopped; }
    }

    public string TimerFunction
    {
      get { return timerFunction; }
      set { timerFunction = value; }
    }

    public List<int> UsedBralatixEventLists
    {
      get { return usedBralatixEventLists; }
    }

    #endregion

    /// <summary>
    /// IndexOf(...) == 0 means the trimmed GTIN starts with one of the two digit prefixes. A
    /// non-empty GTIN with any other prefix returns false without looking at serial. Only an empty
    /// or all-blank GTIN falls back to the serial and daliVersion test.
    /// </summary>
    public bool isSYROVIO()
    {
      bool result = false;
      string help = string.Empty;

      help = GTIN.Trim();
      if (help.Length > 0)
      {
        if (help.IndexOf("4008321") == 0 || help.IndexOf("4050300") == 0)
        {
          result = true;
        }
      }
      else
      {   // test with version and serial
        if ((serial.Length > 0) && daliVersion == 0)
        {
          result = true;
        }
      }
      return result;
    }

    /// <summary>
    /// Timer, KNX and LAN input or output units have no bus address and always pass. Any other unit
    /// needs 0 &lt;= Port &lt; Const.Port_Amount and 0 &lt;= Address &lt;= Const.Address_Max, so a
    /// port equal to Port_Amount already fails.
    /// </summary>
    public bool hasValidAddress()
    {
      bool result = true;

      if (!IsTimer() && !IsKnxDevice() && !IsLanOutput() && !IsLanInput())
      {
        if ((Port < 0) || (Port >= Const.Port_Amount))
        {
          result = false;
        }
        else if ((Address < 0) || (Address > Const.Address_Max))
        {
          result = false;
        }
      }
      return result;
    }

    /// <summary>
    /// Priority order: Disabled bit, then the address check, InvalidFirmwareVersion, Failure,
    /// NotAvailable, and finally Enabled. Example: state Enabled | Failure | NotAvailable returns
    /// Failure. Bits such as NoAnswer, Undefined, TestNotStarted or NotConnected are ignored and
    /// give Enabled. InvalidAddress comes from hasValidAddress, not from the stored bit.
    /// </summary>
    public unitState GetState()
    {
      unitState state = unitState.Enabled;

      // set state
      if ((this.state & unitState.Disabled) == unitState.Disabled)
      {
        state = unitState.Disabled;
      }
      else if (!hasValidAddress())
      {
        state = unitState.InvalidAddress;
      }
      else if ((this.state & unitState.InvalidFirmwareVersion) == unitState.InvalidFirmwareVersion)
      {
        state = unitState.InvalidFirmwareVersion;
      }
      else if ((this.state & unitState.Failure) == unitState.Failure)
      {
        state = unitState.Failure;
      }
      else if ((this.state & unitState.NotAvailable) == unitState.NotAvailable)
      {
        state = unitState.NotAvailable;
      }
      else
      {
        state = unitState.Enabled;
      }
      return state;
    }

    /// <summary>
    /// Any non-zero count counts as having channels, including a negative value read from a file.
    /// </summary>
    public bool hasChannels()
    {
      bool result = false;
      if (numberOfChannels != 0)
      {
        result = true;
      }
      return result;
    }

    /// <summary>
    /// Applies the same rule as hasValidAddress but returns a flag instead of a bool: None when
    /// valid and InvalidAddress otherwise, so callers can OR the result into a state.
    /// </summary>
    public unitState CheckAddress()
    {
      unitState state = unitState.None;

      if (!IsTimer() && !IsKnxDevice() && !IsLanOutput() && !IsLanInput())
      {
        if ((Port < 0) || (Port >= Const.Port_Amount))
        {
          state = unitState.InvalidAddress;
        }
        else if ((Address < 0) || (Address > Const.Address_Max))
        {
          state = unitState.InvalidAddress;
        }
      }
      return state;
    }

    public string PortName()
    {
      return PortName(this.Port);
    }

    /// <summary>
    /// Collects a resource key for every set flag in a fixed order and joins the localized texts
    /// with ", ". Example: Enabled | NoAnswer gives the Enabled text, then ", ", then the NoAnswer
    /// text. None, or only InvalidLabelAssignment, gives an empty string.
    /// </summary>
    public static string StateName(unitState parState)
    {
      string result = string.Empty;
      List<string> all = new List<string>();

      if ((parState & unitState.TestNotAvailable) == unitState.TestNotAvailable)
      {
        all.Add("IDS_Status_TestNotAvailable");
      }
      if ((parState & unitState.TestNotStarted) == unitState.TestNotStarted)
      {
        all.Add("IDS_Status_TestNotStarted");
      }
      if ((parState & unitState.NotConnected) == unitState.NotConnected)
      {
        all.Add("IDS_Status_NotConnected");
      }
      if ((parState & unitState.Disabled) == unitState.Disabled)
      {
        all.Add("IDS_Status_Disabled");
      }
      if ((parState & unitState.Enabled) == unitState.Enabled)
      {
        all.Add("IDS_Status_Enabled");
      }
      if ((parState & unitState.InvalidAddress) == unitState.InvalidAddress)
      {
        all.Add("IDS_Status_InvalidAddress");
      }
      if ((parState & unitState.NotAvailable) == unitState.NotAvailable)
      {
        all.Add("IDS_Status_NotAvailable");
      }
      if ((parState & unitState.NoAnswer) == unitState.NoAnswer)
      {
        all.Add("IDS_Status_NoAnswer");
      }
      if ((parState & unitState.Undefined) == unitState.Undefined)
      {
        all.Add("IDS_Status_Undefined");
      }
      if ((parState & unitState.Failure) == unitState.Failure)
      {
        all.Add("IDS_Status_Failure");
      }
      if ((parState & unitState.InvalidFirmwareVersion) == unitState.InvalidFirmwareVersion)
      {
        all.Add("IDS_Status_InvalidFirmwareVersion");
      }

      for (int i = 0; i < all.Count; i++)
      {
        if (i != 0)
        {
          result += ", ";
        }
        result += Resource.GetString(all[i]);
      }
      return result;
    }

    /// <summary>
    /// Inverse of DaysOfWeekNameArray. Example: 31 gives true for Monday to Friday and false for
    /// Saturday and Sunday.
    /// </summary>
    public static bool[] DaysOfWeekName(daysOfWeekType parDaysOfWeek)
    {
      return new bool[]
            {
        (parDaysOfWeek & daysOfWeekType.Monday) != 0,
        (parDaysOfWeek & daysOfWeekType.Tuesday) != 0,
        (parDaysOfWeek & daysOfWeekType.Wednesday) != 0,
        (parDaysOfWeek & daysOfWeekType.Thursday) != 0,
        (parDaysOfWeek & daysOfWeekType.Friday) != 0,
        (parDaysOfWeek & daysOfWeekType.Saturday) != 0,
        (parDaysOfWeek & daysOfWeekType.Sunday) != 0
      };
    }

    /// <summary>
    /// A null array or one shorter than 7 returns None. Elements after index 6 are ignored.
    /// </summary>
    public static daysOfWeekType DaysOfWeekNameArray(bool[] parWeekDays)
    {
      daysOfWeekType result = daysOfWeekType.None;

      if (parWeekDays != null && parWeekDays.Length >= 7)
      {
        result |= parWeekDays[0] ? daysOfWeekType.Monday : daysOfWeekType.None;
        result |= parWeekDays[1] ? daysOfWeekType.Tuesday : daysOfWeekType.None;
        result |= parWeekDays[2] ? daysOfWeekType.Wednesday : daysOfWeekType.None;
        result |= parWeekDays[3] ? daysOfWeekType.Thursday : daysOfWeekType.None;
        result |= parWeekDays[4] ? daysOfWeekType.Friday : daysOfWeekType.None;
        result |= parWeekDays[5] ? daysOfWeekType.Saturday : daysOfWeekType.None;
        result |= parWeekDays[6] ? daysOfWeekType.Sunday : daysOfWeekType.None;
      }
      return result;
    }

    /// <summary>
    /// Each bit that is set adds the short localized day name, joined with ", ". Example: 65
    /// (Monday + Sunday) gives two names, and 0 gives an empty string. Bits above Sunday have no
    /// dictionary entry and are ignored.
    /// </summary>
    public static string DaysOfWeekNameFormat(int parDaysOfWeek)
    {
      string result = string.Empty;
      Dictionary<int, string> all = new Dictionary<int, string>();
      all.Add((int)daysOfWeekType.Monday, "IDS_MondayShort");
      all.Add((int)daysOfWeekType.Tuesday, "IDS_TuesdayShort");
      all.Add((int)daysOfWeekType.Wednesday, "IDS_WednesdayShort");
      all.Add((int)daysOfWeekType.Thursday, "IDS_ThursdayShort");
      all.Add((int)daysOfWeekType.Friday, "IDS_FridayShort");
      all.Add((int)daysOfWeekType.Saturday, "IDS_SaturdayShort");
      all.Add((int)daysOfWeekType.Sunday, "IDS_SundayShort");

      foreach (KeyValuePair<int, string> oneDay in all)
      {
        if ((parDaysOfWeek & oneDay.Key) != 0)
        {
          if (result.Length != 0)
          {
            result += ", ";
          }
          result += Resource.GetString(oneDay.Value);
        }
      }
      return result;
    }

    /// <summary>
    /// The switch matches exact values only, so it is meant for the single values GetState returns.
    /// A combination such as Enabled | NoAnswer, or InvalidLabelAssignment, reaches default and
    /// stays gray.
    /// </summary>
    public static Color StateColor(unitState parState)
    {
      Color result = Color.Gray;

      switch (parState)
      {
        case unitState.None:
        case unitState.Disabled:
        case unitState.InvalidAddress:
        case unitState.NotAvailable:
        case unitState.Undefined:
        case unitState.TestNotAvailable:
        case unitState.TestNotStarted:
        case unitState.NotConnected:
          result = Color.Gray;
          break;

        case unitState.Failure:
        case unitState.NoAnswer:
        case unitState.InvalidFirmwareVersion:
          result = Color.Red;
          break;

        case unitState.Enabled:
          result = Color.Green;
          break;
        default: break;
      }
      return result;
    }

    /// <summary>
    /// Joins label and value lines with Environment.NewLine and adds no trailing newline. The
    /// channel line appears only for channel units, and the device type line only for ballasts.
    /// </summary>
    public string Format()
    {
      string result = string.Empty;

      result = result + Resource.GetString("IDS_Name") + ": " + Name;
      result += System.Environment.NewLine;
      result = result + Resource.GetString("IDS_Type") + ": " + UnitTypeName(type);
      result += System.Environment.NewLine;
      result = result + Resource.GetString("IDS_Port") + ": " + PortName();
      result += System.Environment.NewLine;
      result = result + Resource.GetString("IDS_Address") + ": " + AddressName();
      if (IsChannel)
      {
        result += System.Environment.NewLine;
        result = result + Resource.GetString("IDS_Channel") + ": " + channel.ToString();
      }
      if (IsBallast())
      {
        result += System.Environment.NewLine;
        result = result + Resource.GetString("IDS_DeviceType") + ": " + deviceType.ToString();
      }
      return result;
    }

    /// <summary>
    /// Only EBusDaliGateway units are checked, against the firmware rule in the base class's
    /// description. Every other type returns None.
    /// </summary>
    public unitState CheckUnit()
    {
      unitState state = unitState.None;

      if ((type == DataType.EBusDaliGateway) && (!description.hasValidFirmware(GTIN, versionMajor, versionMinor)))
      {
        state = unitState.InvalidFirmwareVersion;
      }
      return state;
    }

    /// <summary>
    /// A failure or firmware state always gives red. Otherwise parInRoomOrGroup (yellow) beats
    /// parUsedInOtherRoom (light gray), and only when both are false does the icon follow GetState.
    /// Example: a Disabled unit in the current room gets yellow, not black.
    /// </summary>
    public string GetLed(bool parInRoomOrGroup, bool parUsedInOtherRoom)
    {
      string result = string.Empty;
      unitState tempState = GetState();

      if ((tempState == unitState.Failure) || (tempState == unitState.InvalidFirmwareVersion))
      {
        result = "Ledred16.png";
      }
      else if (parInRoomOrGroup)
      {
        result = "ledyellow16.png";
      }
      else if (parUsedInOtherRoom)
      {
        result = "Ledlightgray16.png";
      }
      else
      {
        switch (GetState())
        {
          case unitState.Enabled:
            result = "ledgreen16.png";
            break;
          case unitState.Disabled:
            result = "LedBlack162.png";
            break;
          case unitState.Failure:
          case unitState.InvalidFirmwareVersion:
            result = "Ledred16.png";
            break;
          case unitState.InvalidAddress:
          case unitState.NotAvailable:
            result = "Ledpurple16.png";
            break;
          default:
            break;
        }

      }
      return result;
    }

    #region XML-Flexcon

    /// <summary>
    /// Reads the shared attributes from the element the reader is on, starting with
    /// ReadXmlUnitBase. Address goes through the setter, so it also updates addressMask. A missing
    /// Enabled attribute counts as true, and only the Enabled and Disabled bits change, so other
    /// state flags stay as they were.
    /// </summary>
    public void ReadXmlBase_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType)
    {
      ReadXmlUnitBase(reader);

      reader.ReadAttrInt("VersionMajor", ref versionMajor, versionMajor);
      reader.ReadAttrInt("VersionMinor", ref versionMinor, versionMinor);
      Address = reader.ReadAttrInt("Address", Address);
      reader.ReadAttrString("RandomAddress", ref randomAddress, randomAddress);
      reader.ReadAttrDouble("Current", ref current, current);
      if (reader.ReadAttrBool("Enabled", true))
      {
        state &= ~unitState.Disabled;
        state |= unitState.Enabled;
      }
      else
      {
        state &= ~unitState.Enabled;
        state |= unitState.Disabled;
      }
    }

    public void ReadXmlBallast_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType)
    {
      bool finished = false;
      int deviceTypeId = (int)DaliCommunication.Control_Gear.undefined; // default
      bool deviceTypeFromInfo = false;

      // The type is set before the base read so the unit is a Ballast whatever it was before.
      type = DataType.Ballast;
      ReadXmlBase_Flexcon(reader, parConfigType);

      reader.ReadAttrString("SerialNumber", ref this.serial, this.serial);
      reader.ReadAttrString("GTIN", ref this.GTIN, this.GTIN);
      reader.ReadAttrInt("LevelMax", ref this.maxLevel, this.maxLevel);
      reader.ReadAttrInt("LevelMin", ref this.minLevel, this.minLevel);
      reader.ReadAttrInt("SystemFailureLevel", ref this.systemFailureLevel, this.systemFailureLevel);
      reader.ReadAttrInt("LevelPowerOn", ref this.powerOnLevel, this.powerOnLevel);
      reader.ReadAttrInt("LevelPhysMin", ref this.physMinlevel, this.physMinlevel);
      // Found defaults to true; it only sets or clears the NotAvailable bit. DaliVersion defaults
      // to 0 here, while the coupler reader uses 1.
      bool found = reader.ReadAttrBool("Found", true);
      reader.ReadAttrInt("DaliVersion", ref this.daliVersion, 0);
      // Example: a systemFailureLevel of 254 makes the flag true, and 200 makes it false.
      this.systemFailureLevelGlobal = (this.systemFailureLevel == 254);
      this.powerOnLevelGlobal = (this.powerOnLevel == 254);

      if (!found)
      {
        this.state |= unitState.NotAvailable;
      }
      else
      {
        this.state &= ~unitState.NotAvailable;
      }

      reader.ReadAttrInt("RelaisNumber", ref this.relay, this.relay);

      string deviceTypeInfo = string.Empty;
      reader.ReadAttrString("DeviceTypeInfo", ref deviceTypeInfo, deviceTypeInfo);
      // Only the digits before the first '#' are used. For example "12#" gives deviceType 12,
      // while "#" or a string without '#' is skipped. A parse failure is swallowed and leaves
      // deviceTypeFromInfo false.
      if (deviceTypeInfo.Length > 0)
      { // read devicetype from attribute and node
        int pos = 0;
        pos = deviceTypeInfo.IndexOf('#');
        if (pos > 0)
        {
          try
          {
            this.deviceType = int.Parse(deviceTypeInfo.Substring(0, pos));
            deviceTypeFromInfo = true;
          }
          catch { }
        }
      }
      // A self-closing Ballast element has no children, so the loop is skipped. Otherwise the loop
      // reads until the Ballast end tag or the end of input.
      finished = reader.IsEmptyElement;
      while (!finished)
      {
        finished = !reader.Read();
        if (!finished)
        {
          switch (reader.NodeType)
          {
            case XmlNodeType.Element:
              {
                // The name test ignores case. DeviceTypeGeneric takes the number from
                // DeviceTypeInfo, or no_response when none was parsed.
                if (string.Compare(reader.Name, "DeviceTypeGeneric", true) == 0)
                {
                  deviceTypeId = deviceTypeFromInfo ? this.deviceType : (int)DaliCommunication.Control_Gear.no_response;
                }
                else if (reader.Name.Contains("DeviceType"))
                {
                  // The text after "DeviceType" is parsed. For example DeviceType6 gives 6, and a
                  // non-numeric rest gives undefined.
                  deviceTypeInfo = reader.Name.Replace("DeviceType", "");
                  try
                  {
                    deviceTypeId = int.Parse(deviceTypeInfo);
                  }
                  catch
                  {
                    deviceTypeId = (int)DaliCommunication.Control_Gear.undefined;
                  }
                }
                // Every child element reaches this assignment, even one whose name lacks
                // DeviceType, so the last element read decides deviceType. With no child elements,
                // the DeviceTypeInfo value, or the value the unit already had, remains.
                this.deviceType = deviceTypeId;
                if (this.deviceType == (int)DaliCommunication.Control_Gear.exit_signal)
                {
                  // The thresholds are attributes of the same DeviceType element, which is where
                  // the reader is positioned at this point.
                  reader.ReadAttrInt("UpSwitchOnThreshold", ref this.upSwitchOnThreshold, this.upSwitchOnThreshold);
                  reader.ReadAttrInt("UpSwitchOffThreshold", ref this.upSwitchOffThreshold, this.upSwitchOffThreshold);
                  reader.ReadAttrInt("DownSwitchOnThreshold", ref this.downSwitchOnThreshold, this.downSwitchOnThreshold);
                  reader.ReadAttrInt("DownSwitchOffThreshold", ref this.downSwitchOffThreshold, this.downSwitchOffThreshold);
                  reader.ReadAttrInt("ErrorHoldOffTime", ref this.errorHoldOffTime, this.errorHoldOffTime);
                  reader.ReadAttrInt("Features", ref this.features, this.features);
                  reader.ReadAttrInt("GearType", ref this.gearType, this.gearType);
                  reader.ReadAttrInt("SwitchStatus", ref this.switchStatus, this.switchStatus);
                }
                break;
              }
            case XmlNodeType.EndElement:
              {
                if (reader.Name == "Ballast")
                {
                  finished = true;
                }
                break;
              }
          }
        }
      }
      // check levels
      if ((this.deviceType != (int)DaliCommunication.Control_Gear.exit_signal) && (this.minLevel < this.physMinlevel))
      {
        this.minLevel = this.physMinlevel;
      }
      if (this.minLevel > this.maxLevel)
      {
        this.maxLevel = this.minLevel;
      }
    }

    /// <summary>
    /// Reads coupler attributes after the base part. The type is not set here, so the PushButton
    /// test below sees whatever type the unit has after ReadXmlUnitBase. A missing DaliVersion
    /// becomes 1.
    /// </summary>
    public void ReadXmlCoupler_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType)
    {
      ReadXmlBase_Flexcon(reader, parConfigType);

      reader.ReadAttrInt("LockTime", ref this.lockTime, this.lockTime);
      reader.ReadAttrInt("DeviceIndex", ref this.deviceIndex, this.deviceIndex);
      reader.ReadAttrInt("Resolution", ref this.resolution, this.resolution);
      reader.ReadAttrInt("ConfigurationId", ref this.configurationId, this.configurationId);
      reader.ReadAttrInt("ChannelIndex", ref this.channel, this.channel);
      bool found = reader.ReadAttrBool("Found", true);
      reader.ReadAttrInt("DaliVersion", ref this.daliVersion, 1);
      if (!found)
      {
        this.state |= unitState.NotAvailable;
      }
      else
      {
        this.state &= ~unitState.NotAvailable;
      }
      reader.ReadAttrInt("FeatureId", ref this.featureId, this.featureId);
      if ((this.type == DataType.PushButton) && (this.featureId == 0))
      { // allow configuration with older versions
        this.featureId = 201;
      }
    }

    /// <summary>
    /// Reads only the four header attributes and no base attributes; SetXmlCouplerHeader_Flexcon
    /// copies the same four fields between units.
    /// </summary>
    public void ReadXmlCouplerHeader_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType)
    {
      reader.ReadAttrString("SerialNumber", ref this.serial, this.serial);
      reader.ReadAttrString("GTIN", ref this.GTIN, this.GTIN);
      reader.ReadAttrString("Id", ref this.idHW, this.idHW);
      reader.ReadAttrString("Name", ref this.nameHW, this.nameHW);
    }

    public void WriteXmlCoupler_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType, DaliCommunication.DaliUnit_Base unit)
    {
      bool notfound = false;

      // Opens and closes its own Coupler element, so the caller must not have an unclosed
      // attribute context for it.
      writer.WriteStartElement("Coupler");
      WriteXmlBase_Flexcon(writer, parConfigType);
      writer.WriteAttributeString("LockTime", lockTime.ToString());
      writer.WriteAttributeString("DeviceIndex", deviceIndex.ToString());
      writer.WriteAttributeString("Resolution", resolution.ToString());
      writer.WriteAttributeString("ConfigurationId", configurationId.ToString());
      writer.WriteAttributeString("ChannelIndex", channel.ToString());
      // Found is written from hasValidAddress, not from the NotAvailable bit, so a unit read with
      // Found=false but a valid address is written back with Found=true.
      notfound = !hasValidAddress();
      writer.WriteAttrBool("Found", !notfound);
      writer.WriteAttributeString("DaliVersion", daliVersion.ToString());
      writer.WriteAttributeString("FeatureId", featureId.ToString());
      writer.WriteEndElement();
    }

    /// <summary>
    /// Writes attributes into an element the caller already has open. CreateUniqueId works on a
    /// local copy of idHW, so the unique Id goes into the file while the idHW field is unchanged.
    /// Enabled is always written as true.
    /// </summary>
    public void WriteXmlCouplerHeader_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType)
    {
      string help = this.idHW;
      Professional.Global.data.CreateUniqueId(ref help, Const.CLASS_ID_coupler);
      writer.WriteAttributeString("Id", help);
      writer.WriteAttributeString("SerialNumber", this.serial != null ? this.serial.ToString() : "");
      writer.WriteAttributeString("GTIN", this.GTIN != null ? this.GTIN : "");
      writer.WriteAttrBool("Enabled", true);
      writer.WriteAttributeString("Name", nameHW);
    }

    public void WriteXmlBallast_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType, DaliCommunication.DaliUnit_Base unit)
    {
      string zbX = string.Empty;
      bool notfound = false;

      // Mirrors ReadXmlBallast_Flexcon: base attributes, level attributes, then one child element
      // for the device type, all inside a Ballast element.
      writer.WriteStartElement("Ballast");
      WriteXmlBase_Flexcon(writer, parConfigType);
      writer.WriteAttributeString("SerialNumber", this.serial.ToString());
      writer.WriteAttributeString("GTIN", GTIN);
      writer.WriteAttributeString("LevelMax", this.maxLevel.ToString());
      writer.WriteAttributeString("LevelMin", this.minLevel.ToString());
      writer.WriteAttributeString("SystemFailureLevel", this.systemFailureLevel.ToString());
      writer.WriteAttributeString("LevelPowerOn", this.powerOnLevel.ToString());
      writer.WriteAttributeString("LevelPhysMin", this.physMinlevel.ToString());
      notfound = !hasValidAddress();
      writer.WriteAttrBool("Found", !notfound);
      writer.WriteAttributeString("DaliVersion", this.daliVersion.ToString());
      writer.WriteAttributeString("RelaisNumber", this.relay.ToString());
      // The trailing '#' gives the form the reader splits on. For example, deviceType 6 is written
      // as "6#" and read back as 6.
      zbX = this.deviceType.ToString();
      zbX += "#";
      writer.WriteAttributeString("DeviceTypeInfo", zbX);
      // Only undefined and exit_signal get a numbered DeviceType<n> element, and only exit_signal
      // carries threshold attributes. Every other type is written as DeviceTypeGeneric, which the
      // reader maps to the DeviceTypeInfo value, or to no_response without one.
      switch (this.deviceType)
      {
        case (int)DaliCommunication.Control_Gear.undefined:
        case (int)DaliCommunication.Control_Gear.exit_signal:
          {
            zbX = "DeviceType" + this.deviceType.ToString();
            writer.WriteStartElement(zbX);
            if (this.deviceType == (int)DaliCommunication.Control_Gear.exit_signal)
            {
              writer.WriteAttributeString("UpSwitchOnThreshold", this.upSwitchOnThreshold.ToString());
              writer.WriteAttributeString("UpSwitchOffThreshold", this.upSwitchOffThreshold.ToString());
              writer.WriteAttributeString("DownSwitchOnThreshold", this.downSwitchOnThreshold.ToString());
              writer.WriteAttributeString("DownSwitchOffThreshold", this.downSwitchOffThreshold.ToString());
              writer.WriteAttributeString("ErrorHoldOffTime", this.errorHoldOffTime.ToString());
              writer.WriteAttributeString("Features", this.features.ToString());
              writer.WriteAttributeString("GearType", this.gearType.ToString());
              writer.WriteAttributeString("SwitchStatus", this.switchStatus.ToString());
            }
            writer.WriteEndElement();
            break;
          }
        default:
          {
            writer.WriteStartElement("DeviceTypeGeneric");
            writer.WriteEndElement();
            break;
          }
      }
      writer.WriteEndElement();
    }

    public void WriteXmlBase_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType)
    {
      // The en-US "G" format always writes a '.' decimal separator. For example, 0.5 is written as
      // "0.5" even when the current culture uses a comma.
      CultureInfo enUS = new CultureInfo("en-us");
      WriteXmlUnitBase(writer, parConfigType);

      writer.WriteAttributeString("VersionMajor", this.versionMajor.ToString());
      writer.WriteAttributeString("VersionMinor", this.versionMinor.ToString());
      writer.WriteAttributeString("Address", this.Address.ToString());
      writer.WriteAttributeString("RandomAddress", this.randomAddress.ToString());
      writer.WriteAttributeString("Current", this.current.ToString("G", enUS));
      // Enabled is written as the opposite of the Disabled bit alone, so other flags do not affect
      // it.
      writer.WriteAttrBool("Enabled", !((state & unitState.Disabled) == unitState.Disabled));
    }

    /// <summary>
    /// Copies just the header fields that ReadXmlCouplerHeader_Flexcon reads and
    /// WriteXmlCouplerHeader_Flexcon writes.
    /// </summary>
    public void SetXmlCouplerHeader_Flexcon(Unit u)
    {
      this.serial = u.serial;
      this.GTIN = u.GTIN;
      this.idHW = u.idHW;
      this.nameHW = u.nameHW;
    }

    #endregion

    #region [Get Unit Type]

    public bool IsGateway()
    {
      return IsGateway(this.type);
    }

    public bool IsCoupler()
    {
      return IsCoupler(this.type);
    }

    public bool IsDALI()
    {
      return IsDALI(this.type);
    }

    public bool IsTimer()
    {
      return IsTimer(this.type);
    }

    public bool IsLanInput()
    {
      return IsLanInput(this.type);
    }

    public bool IsKnxDevice()
    {
      return IsKnxDevice(this.type);
    }

    public bool IsLanOutput()
    {
      return IsLanOutput(this.type);
    }

    public bool IsOther()
    {
      return IsOther(this.type);
    }

    public bool IsButton()
    {
      return IsButton(this.type);
    }

    public bool IsPushButton()
    {
      return IsPushButton(this.type);
    }

    public bool IsSwitch()
    {
      return IsSwitch(this.type);
    }

    public bool IsLogicDevice()
    {
      return IsLogicDevice(this.type);
    }

    public bool IsPir()
    {
      return IsPir(this.type);
    }

    public bool IsEncoder()
    {
      return IsEncoder(this.type);
    }
    public bool IsBuzzer()
    {
      return IsBuzzer(this.type);
    }

    public bool IsLightSensor()
    {
      return IsLightSensor(this.type);
    }

    public bool IsSendingEvents()
    {
      return IsSendingEvents(this.type);
    }

    /// <summary>
    /// Needs bit 128 set plus at least one other bit. Example: 129 or 201 (128 + 73) gives true,
    /// while 128 alone or 0 gives false.
    /// </summary>
    public bool CanBePushButtonOrSwitch()
    {
      bool res = false;
      if ((featureId & 128) == 128
        && featureId != 128)
      {
        res = true;
      }
      return res;
    }

    public bool IsBallast()
    {
      return IsBallast(this.type);
    }

    /// <summary>
    /// Same list as the static IsUnit, applied to this unit's type.
    /// </summary>
    public bool IsUnit()
    {
      return IsCoupler(this.type)
            || IsBallast(this.type)
            || IsTimer(this.type)
            || IsKnxDevice(this.type)
            || IsLanInput(this.type)
            || IsLanOutput(this.type)
            || IsGateway(this.type);
    }


    #endregion

    #region [Get String]

    public string AddressName()
    {
      return AddressName(this.Address);
    }

    /// <summary>
    /// Adding 65 maps a port number to an ASCII capital letter, so 0 gives "A" and 2 gives "C".
    /// Values outside Port_Min..Port_Max give the localized None text.
    /// </summary>
    public static string PortName(int parPort)
    {
      string buff = string.Empty;

      if ((parPort < Const.Port_Min) || (parPort > Const.Port_Max))
      {
        buff += Resource.GetString("IDS_None");
      }
      else
      {
        buff += ((char)(parPort + 65)).ToString();
      }
      return buff;
    }

    /// <summary>
    /// Covers PushButton, Encoder, Switch, PirSensor and Slider. BrightnessSensor and Buzzer are
    /// couplers that are not counted as sending events.
    /// </summary>
    public static bool IsSendingEvents(DataType parType)
    {
      return IsButton(parType)
             || IsPir(parType)
             || IsSlider(parType);
    }

    public static string UnitTypeName(DataType parType)
    {
      string result = string.Empty;

      result += Resource.GetString(GetTxtIdByType(parType));
      return result;
    }

    /// <summary>
    /// Unlike the Address setter, this uses Address_Max as the upper limit, so any value above it
    /// prints the localized None text.
    /// </summary>
    public static string AddressName(int parAddress)
    {
      string buff = string.Empty;

      if ((parAddress < Const.Address_Min) || (parAddress > Const.Address_Max))
      {
        buff += Resource.GetString("IDS_None");
      }
      else
      {
        buff += parAddress.ToString();
      }
      return buff;
    }

    public static string GetTxtIdByType(DataType parType)
    {
      return string.Empty;
    }

    /// <summary>
    /// The string switch matches exact, case-sensitive text. An unknown name or null falls to
    /// default and returns DataType.None.
    /// </summary>
    public static DataType GetTypeByTxtId(string parName)
    {
      DataType type = DataType.None;
      switch (parName)
      {
        case "IDS_Lightsensor": type = DataType.BrightnessSensor; break;
        case "IDS_Pirsensor": type = DataType.PirSensor; break;
        case "IDS_Pushbutton": type = DataType.PushButton; break;
        case "IDS_Switch": type = DataType.Switch; break;
        case "IDS_Slider": type = DataType.Slider; break;
        case "IDS_Encoder": type = DataType.Encoder; break;
        case "IDS_Buzzer": type = DataType.Buzzer; break;
        case "IDS_Ballast": type = DataType.Ballast; break;
        default: break;
      }
      return type;
    }
    #endregion

    #region [Static Methods]

    public static bool IsSlider(DataType parType)
    {
      return parType == DataType.Slider;
    }

    public static bool IsBallast(DataType parType)
    {
      return parType == DataType.Ballast;
    }

    public static bool IsGateway(DataType parType)
    {
      return parType == DataType.EBusDaliGateway;
    }

    public static bool IsPir(DataType parType)
    {
      return parType == DataType.PirSensor;
    }

    public static bool IsLightSensor(DataType parType)
    {
      return parType == DataType.BrightnessSensor;
    }

    public static bool IsPushButton(DataType parType)
    {
      return parType == DataType.PushButton;
    }

    public static bool IsSwitch(DataType parType)
    {
      return parType == DataType.Switch;
    }

    public static bool IsLogicDevice(DataType parType)
    {
      return parType == DataType.Switch;
    }

    /// <summary>
    /// PushButton, Encoder and Switch all count as buttons, so IsButton and IsSendingEvents are
    /// true for each of them.
    /// </summary>
    public static bool IsButton(DataType parType)
    {
      return parType == DataType.PushButton
             || parType == DataType.Encoder
             || parType == DataType.Switch;
    }

    public static bool IsEncoder(DataType parType)
    {
      return parType == DataType.Encoder;
    }

    public static bool IsBuzzer(DataType parType)
    {
      return parType == DataType.Buzzer;
    }

    public static bool IsUnit(DataType parType)
    {
      return IsCoupler(parType)
        || IsBallast(parType)
        || IsTimer(parType)
        || IsKnxDevice(parType)
        || IsLanInput(parType)
        || IsLanOutput(parType)
        || IsGateway(parType);     // always last list entry!
    }

    /// <summary>
    /// Couplers are the PIR, brightness sensor, button types, buzzer and slider. Ballast, gateway,
    /// timer, KNX and LAN types are not couplers.
    /// </summary>
    public static bool IsCoupler(DataType parType)
    {
      return IsPir(parType)
        || IsLightSensor(parType)
        || IsButton(parType)
        || IsBuzzer(parType)
        || IsSlider(parType);
    }

    public static bool IsTimer(DataType parType)
    {
      return parType == DataType.Timer;
    }

    public static bool IsLanInput(DataType parType)
    {
      return parType == DataType.LanInputButton;
    }

    public static bool IsLanOutput(DataType parType)
    {
      return parType == DataType.LanOutputButton;
    }

    public static bool IsLanDevice(DataType parType)
    {
      return IsLanInput(parType) || IsLanOutput(parType);
    }

    public static bool IsKnxDevice(DataType parType)
    {
      return parType == DataType.KnxDevice;
    }

    /// <summary>
    /// True for every type outside the coupler, ballast, KNX, LAN and timer groups, which includes
    /// EBusDaliGateway and DataType.None.
    /// </summary>
    public static bool IsOther(DataType parType)
    {
      return !IsCoupler(parType) && !IsBallast(parType) && !IsKnxDevice(parType) && !IsLanInput(parType)
             && !IsLanOutput(parType)
             && !IsTimer(parType);
    }

    /// <summary>
    /// Because IsOther is included, this is false only for Timer, KnxDevice, LanInputButton and
    /// LanOutputButton.
    /// </summary>
    public static bool IsDALI(DataType parType)
    {
      return IsCoupler(parType) || IsBallast(parType) || IsGateway(parType) || IsOther(parType);
    }

    #endregion

    #region XML-PROFESSIONAL

    public void ReadXml_Professional_v1(XmlTextReaderEx reader)
    {
      bool done = false;

      ReadXmlUnitBase(reader);
      // Status holds the whole flag set as an int. Failure and InvalidFirmwareVersion are cleared
      // here, and the writer drops them too, so these two flags never come from a file.
      state = (unitState)reader.ReadAttrInt("Status", (int)unitState.Enabled);
      state &= ~unitState.Failure;
      state &= ~unitState.InvalidFirmwareVersion;
      reader.ReadAttrString("RandomAddress", ref randomAddress, randomAddress);
      reader.ReadAttrString("Serial", ref serial, serial);
      // Address and Port go through their setters, so out-of-range file values become the invalid
      // markers and Address updates addressMask.
      Address = reader.ReadAttrInt("Address", Address);
      Port = reader.ReadAttrInt("Port", port);
      reader.ReadAttrInt("ChannelIndex", ref channel, channel);
      deviceType = reader.ReadAttrInt("DeviceType", deviceType);
      // check for valid parameters
      try
      {
        // An exception in this block skips the remaining level and Global reads, and those fields
        // keep their earlier values. A missing Global attribute defaults to true exactly when the
        // matching level is 254.
        done = done | reader.ReadAttrInt("LevelMin", ref minLevel, minLevel)
              | reader.ReadAttrInt("LevelMax", ref maxLevel, maxLevel)
              | reader.ReadAttrInt("LevelFailure", ref systemFailureLevel, systemFailureLevel)
              | reader.ReadAttrInt("LevelPowerOn", ref powerOnLevel, powerOnLevel);
        reader.ReadAttrInt("LevelPhysMin", ref physMinlevel, physMinlevel);
        bool notglobal = false;
        notglobal = (systemFailureLevel == 254);
        this.systemFailureLevelGlobal = reader.ReadAttrBool("LevelFailureGlobal", notglobal);
        notglobal = (powerOnLevel == 254);
        this.powerOnLevelGlobal = reader.ReadAttrBool("LevelPowerOnGlobal", notglobal);
      }
      catch { }

      reader.ReadAttrInt("VersionMajor", ref versionMajor, versionMajor);
      reader.ReadAttrInt("VersionMinor", ref versionMinor, versionMinor);
      reader.ReadAttrInt("ConfigurationId", ref configurationId, configurationId);
      reader.ReadAttrInt("FeatureId", ref featureId, featureId);
      if ((type == DataType.PushButton) && (featureId == 0))
      { // allow configuration with older versions
        featureId = 201;
      }
      reader.ReadAttrInt("LockTime", ref lockTime, lockTime);
      reader.ReadAttrInt("DeviceIndex", ref deviceIndex, deviceIndex);
      reader.ReadAttrString("GTIN", ref GTIN, GTIN);
      reader.ReadAttrDouble("Current", ref current, current);
      reader.ReadAttrInt("Resolution", ref resolution, resolution);
      reader.ReadAttrInt("Relay", ref relay, relay);
      reader.ReadAttrInt("DaliVersion", ref daliVersion, 0);
      reader.ReadAttrString("NameHW", ref nameHW, nameHW);
      reader.ReadAttrString("IDHW", ref idHW, idHW);
      reader.ReadAttrInt("NumberOfChannels", ref numberOfChannels, numberOfChannels);
      isChannel = reader.ReadAttrBool("IsChannel", isChannel);
      display = reader.ReadAttrBool("Display", display);

      reader.ReadAttrDateTime("Time", ref start, new DateTime(2012, 1, 1, 8, 0, 0));
      // Resetting first makes the fallback passed to ReadAttrInt 0, so a file without DaysOfWeek
      // gives no days.
      this.daysOfWeek = 0;
      reader.ReadAttrInt("DaysOfWeek", ref this.daysOfWeek, daysOfWeek);

      // The writer stores the enum name, for example "level", or "level, colorTemperature" for a
      // combination.
      supportedValue = (supportedValueType)reader.ReadAttrEnum("LevelType", typeof(supportedValueType), (int)supportedValue);
      publishLAN = reader.ReadAttrBool("PublishLan", publishLAN);
      publishKNX = reader.ReadAttrBool("PublishKnx", publishKNX);
    }

    /// <summary>
    /// Writes the same attribute names ReadXml_Professional_v1 reads. The flags are cleared on the
    /// tmpState copy, so the unit's stored state is not changed.
    /// </summary>
    public void WriteXml_Professional_v1(XmlTextWriterEx writer, Configuration.ConfigType parConfigType)
    {
      unitState tmpState = state;
      CultureInfo enUS = new CultureInfo("en-us");
      WriteXmlUnitBase(writer, parConfigType);
      tmpState &= ~unitState.Failure;
      tmpState &= ~unitState.InvalidFirmwareVersion;
      writer.WriteAttributeString("Status", ((int)tmpState).ToString());
      writer.WriteAttributeString("Address", Address.ToString());
      writer.WriteAttributeString("ChannelIndex", channel.ToString());
      writer.WriteAttributeString("Port", port.ToString());
      writer.WriteAttributeString("RandomAddress", randomAddress.ToString());
      writer.WriteAttributeString("Serial", serial != null ? serial.ToString() : "");
      writer.WriteAttributeString("DeviceType", this.deviceType.ToString());
      writer.WriteAttributeString("LevelMax", this.maxLevel.ToString());
      writer.WriteAttributeString("LevelMin", this.minLevel.ToString());
      writer.WriteAttributeString("LevelFailure", this.systemFailureLevel.ToString());
      // bool.ToString writes "True" or "False", which ReadAttrBool reads back on load.
      writer.WriteAttributeString("LevelFailureGlobal", this.systemFailureLevelGlobal.ToString());
      writer.WriteAttributeString("LevelPowerOn", this.powerOnLevel.ToString());
      writer.WriteAttributeString("LevelPowerOnGlobal", this.powerOnLevelGlobal.ToString());
      writer.WriteAttributeString("LevelPhysMin", this.physMinlevel.ToString());
      writer.WriteAttributeString("VersionMajor", this.versionMajor.ToString());
      writer.WriteAttributeString("VersionMinor", this.versionMinor.ToString());
      writer.WriteAttributeString("ConfigurationId", this.configurationId.ToString());
      writer.WriteAttributeString("FeatureId", featureId.ToString());
      writer.WriteAttributeString("LockTime", lockTime.ToString());
      writer.WriteAttributeString("DeviceIndex", deviceIndex.ToString());
      writer.WriteAttributeString("GTIN", this.GTIN != null ? this.GTIN : "");
      writer.WriteAttributeString("Current", this.current.ToString("G", enUS));
      writer.WriteAttributeString("Resolution", this.resolution.ToString());
      writer.WriteAttributeString("Relay", this.relay.ToString());
      writer.WriteAttributeString("DaliVersion", this.daliVersion.ToString());
      writer.WriteAttributeString("NameHW", this.nameHW.ToString());
      writer.WriteAttributeString("IDHW", this.idHW.ToString());
      writer.WriteAttributeString("NumberOfChannels", this.numberOfChannels.ToString());
      writer.WriteAttributeString("IsChannel", this.isChannel.ToString());
      writer.WriteAttributeString("Display", this.display.ToString());
      // Time is written through WriteAttrDateTime, and ReadAttrDateTime reads it back into start.
      writer.WriteAttrDateTime("Time", this.start);
      writer.WriteAttributeString("DaysOfWeek", this.daysOfWeek.ToString());
      writer.WriteAttributeString("LevelType", this.supportedValue.ToString());
      writer.WriteAttributeString("PublishLan", this.publishLAN.ToString());
      writer.WriteAttributeString("PublishKnx", this.publishKNX.ToString());
    }
    #endregion
  }
}
