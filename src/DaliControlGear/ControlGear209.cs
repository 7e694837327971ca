/*
 * Keeps a per-gear model of a DALI colour control gear and keeps it current in three ways: active
 * scanning, passively following bus traffic, and sending user changes. Scanning runs as a small
 * state machine on scanManager.UserIndex. Stage 0 checks that the gear answers at all, stage 1
 * reads a value, and stage 2 fetches the colour components once the colour mode is known. ScanStep
 * builds each DaliSequence and SetScanStepResult decodes the replies by their position in that
 * sequence. GetDaliItem and QueryResultDTR rebuild the same values from observed commands and
 * replies, using DTR contents recorded on the owning ControlGear. PropertyChange queues user
 * edits, and ChangeStep turns each one into a command sequence.
 */
using Common;
using DaliCommunication;

namespace DaliControlGear
{
  /// <summary>
  /// The descriptor names registered in Init are the glue for the whole class. The constructor
  /// looks them up, and ScanStep, SetScanStepResult, CaptureValueRange and
  /// FillDataItemDiscriptorList switch on the same strings. A name must therefore be spelled
  /// identically in every one of these places, including the "Color" spelling used for the power-on
  /// and system-failure items.
  /// </summary>
  public class ControlGear209 : ElementDataItems
  {
    /// <summary>
    /// Descriptor registry shared by every instance. It is built once by Init, and the constructor
    /// resolves each field's descriptor from it by name.
    /// </summary>
    private static DataItemDiscriptorList dataItemList;

    /// <summary>
    /// Set true by a positive reply at scan stage 0 or by any successfully observed reply in
    /// GetDaliItem. A valid false value makes ScanStep skip every colour item, and
    /// CaptureValueRange captures nothing unless it is valid and true.
    /// </summary>
    public ValidBool p209_Detected;

    /// <summary>
    /// Current colour of the gear. Its ColourMode decides which components are meaningful: 0 uses
    /// x/y, 1 uses mired, and 3 uses the RGB/RGBW channels. The same mode decides which follow-up
    /// query stage 2 sends.
    /// </summary>
    public ValidColour p209_Colour;

    /// <summary>
    /// Staged colour that is not yet active. A mired set command or the user change path fills it.
    /// Cmd_226 or DirectArcPowerCommand copies it into p209_Colour and then clears it.
    /// </summary>
    public ValidColour p209_TemporaryColour;

    /// <summary>
    /// Colour part of the power-on setting. Its level half lives in controlGear.levelPowerOn, and
    /// both are read from one scan sequence.
    /// </summary>
    public ValidColour p209_ColourPowerOn;

    /// <summary>
    /// Colour part of the system-failure setting, paired with controlGear.levelSysFailure in the
    /// same way as the power-on colour.
    /// </summary>
    public ValidColour p209_ColourSysFailure;

    /// <summary>
    /// The four mired limits are 16-bit values built from a high-byte reply followed by a low-byte
    /// reply. A scan reads both bytes in one sequence. Spying needs two separate query replies,
    /// routed through queryColourValue and contentDtr.
    /// </summary>
    public ValidUInt16 p209_MinMired;

    public ValidUInt16 p209_MaxMired;

    public ValidUInt16 p209_PhysMinMired;

    public ValidUInt16 p209_PhysMaxMired;

    /// <summary>
    /// Raw feature byte. The bit fields the other feature properties expose are all extracted from
    /// it, and its top three bits give RgbChannelSize.
    /// </summary>
    public ValidByte p209_ColourTypeFeature;

    public ValidBool p209_XYCapable;

    public ValidBool p209_MiredCapable;

    /// <summary>
    /// Bits 2 to 4 of the feature byte, shifted down. For example, a feature byte of 0x8C gives
    /// (0x8C &amp; 0x1C) &gt;&gt; 2 = 3.
    /// </summary>
    public ValidByte p209_NumberOfPrimaries;

    /// <summary>
    /// Bits 5 to 7 of the feature byte. This is the same quantity RgbChannelSize computes from
    /// p209_ColourTypeFeature.
    /// </summary>
    public ValidByte p209_NumberOfRGBWAFChannels;

    public ValidByte p209_Version;

    /// <summary>
    /// Stored separately from p209_Colour. It is only filled when the colour-type reply in the same
    /// sequence is exactly 32, which is the bit pattern GetDaliItem maps to mode 1.
    /// </summary>
    public ValidUInt16 p209_ActualMired;

    /// <summary>
    /// One colour per scene, indexed by scene number 0 to 15. It runs in parallel with
    /// controlGear.scenes, which holds the level for the same index.
    /// </summary>
    public ValidColour[] p209_ColourScenes = new ValidColour[16];

    /// <summary>
    /// Owning gear. Its short address, port, DTR registers, scene levels and send path are used
    /// throughout this class.
    /// </summary>
    public ControlGear controlGear;

    /// <summary>
    /// Remembers which value the last observed Cmd_250 query selected, so the following reply can
    /// be routed to the right field. GetDaliItem sets it from the DTR content. It is cleared
    /// whenever another element changes a DTR.
    /// </summary>
    public ValidByte queryColourValue = new ValidByte();

    /// <summary>
    /// Starts true, so GetDaliItem and QueryResultDTR return at once until something clears it and
    /// passive tracking begins.
    /// </summary>
    public bool spyDisable = true;

    /// <summary>
    /// Created on the first accepted PropertyChange. It holds pending edits until the change
    /// manager pulls them with MoveChangeItem.
    /// </summary>
    private ChangeItemContainer changeItemContainer;

    /// <summary>
    /// Address byte with the short address in bits 1 to 7 and bit 0 set. For example, short address
    /// 5 gives (5 &lt;&lt; 1) | 1 = 11. Every gear-addressed command in the scan sequences uses
    /// this byte.
    /// </summary>
    public byte HighByteEins => (byte)((controlGear.shortAddress.Wert << 1) | 1);

    /// <summary>
    /// The same address byte with bit 0 clear. For example, short address 5 gives 10.
    /// </summary>
    public byte HighByte => (byte)(controlGear.shortAddress.Wert << 1);

    /// <summary>
    /// Resolves the gear's port object through the container chain, using controlGear.port as the
    /// key. It yields null when either container is absent.
    /// </summary>
    public DaliPort DaliPort
    {
      get
      {
        if (controlGear.controlGearContainer != null && controlGear.controlGearContainer.daliPortContainer != null)
        {
          return (DaliPort)controlGear.controlGearContainer.daliPortContainer.GetElement(controlGear.port.Wert);
        }
        return null;
      }
    }

    /// <summary>
    /// Channel count taken from the top three bits of the feature byte. For example, 0x80 &gt;&gt;
    /// 5 = 4 and 0x60 &gt;&gt; 5 = 3. The scan helpers read a fourth channel only when this is at
    /// least 4.
    /// </summary>
    public byte RgbChannelSize
    {
      get
      {
        byte result = 0;
        // While the feature byte is unknown the result stays 0. The RGB scan and decode paths then
        // treat the gear as having three channels.
        if (p209_ColourTypeFeature.Valid)
        {
          result = (byte)(p209_ColourTypeFeature.Wert >> 5);
        }
        return result;
      }
    }

    /// <summary>
    /// Fills the shared registry exactly once. Calling it again does nothing because of the null
    /// check. Both the Kelvin display items and the per-scene names are registered here even though
    /// no field holds the Kelvin values.
    /// </summary>
    public static void Init()
    {
      if (dataItemList == null)
      {
        dataItemList = new DataItemDiscriptorList();
        dataItemList.list.Add(new DataItemDiscriptor("p209_Detected", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourTypeFeature", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_XYCapable", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_MiredCapable", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_NumberOfPrimaries", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_NumberOfRGBWAFChannels", 75));
        // The power-on and system-failure descriptors use the "Color" spelling. The constructor,
        // scan and capture code all look them up under this same spelling.
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColorPowerOn", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColorSysFailure", 75));
        // These three entries go through AddItem with an explicit format and flags, while the rest
        // go straight into the list with only a name and the common value.
        dataItemList.AddItem(new DataItemDiscriptor("p209_Colour", 75, TypeDataItemFormat.Nothing, false, false, true));
        dataItemList.AddItem(new DataItemDiscriptor("p209_TemporaryColour", 75, TypeDataItemFormat.Mired, false, false, true));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_0", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_1", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_2", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_3", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_4", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_5", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_6", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_7", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_8", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_9", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_10", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_11", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_12", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_13", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_14", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_ColourScene_15", 75));
        dataItemList.AddItem(new DataItemDiscriptor("p209_ActualMired", 75, TypeDataItemFormat.Mired, false, false, true));
        dataItemList.list.Add(new DataItemDiscriptor("p209_MinMired", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_MaxMired", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_PhysMinMired", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_PhysMaxMired", 75));
        // The four Kelvin entries have no backing field. GetDataItemStringObject computes them on
        // demand from the physical mired limits.
        dataItemList.list.Add(new DataItemDiscriptor("p209_PhysMinMiredKelvin", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_PhysMaxMiredKelvin", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_PhysMinMiredKelvinMired", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_PhysMaxMiredKelvinMired", 75));
        dataItemList.list.Add(new DataItemDiscriptor("p209_Version", 75));
      }
    }

    /// <summary>
    /// Builds every value holder, binds it to its descriptor by name and appends it to dataItems.
    /// Only p209_Colour, p209_TemporaryColour and p209_ActualMired get the change log, so only they
    /// can record timestamped changes.
    /// </summary>
    public ControlGear209(ControlGear controlGear, DataChangeLog dataChangeLog)
    {
      // Guards against construction before the static registry exists. Otherwise every
      // GetDataItemByName call below would run against a null list.
      if (dataItemList == null)
      {
        Init();
      }
      this.controlGear = controlGear;
      xmlName = "ControlGear209";
      name = "Color";
      p209_Detected = new ValidBool(dataItemList.GetDataItemByName("p209_Detected"), this);
      dataItems.Add(p209_Detected);
      p209_Colour = new ValidColour(dataItemList.GetDataItemByName("p209_Colour"), this, dataChangeLog);
      dataItems.Add(p209_Colour);
      p209_TemporaryColour = new ValidColour(dataItemList.GetDataItemByName("p209_TemporaryColour"), this, dataChangeLog);
      dataItems.Add(p209_TemporaryColour);
      // The descriptor lookup uses the "Color" spelling registered in Init, while the field uses
      // "Colour".
      p209_ColourPowerOn = new ValidColour(dataItemList.GetDataItemByName("p209_ColorPowerOn"), this);
      dataItems.Add(p209_ColourPowerOn);
      p209_ColourSysFailure = new ValidColour(dataItemList.GetDataItemByName("p209_ColorSysFailure"), this);
      dataItems.Add(p209_ColourSysFailure);
      // Builds the lookup names "p209_ColourScene_0" to "p209_ColourScene_15", which must match
      // the names registered in Init. Each scene is appended in index order.
      for (byte b = 0; b < 16; b = (byte)(b + 1))
      {
        p209_ColourScenes[b] = new ValidColour(dataItemList.GetDataItemByName("p209_ColourScene_" + b), this);
        dataItems.Add(p209_ColourScenes[b]);
      }
      p209_ActualMired = new ValidUInt16(dataItemList.GetDataItemByName("p209_ActualMired"), this, dataChangeLog);
      dataItems.Add(p209_ActualMired);
      p209_MinMired = new ValidUInt16(dataItemList.GetDataItemByName("p209_MinMired"), this);
      dataItems.Add(p209_MinMired);
      p209_MaxMired = new ValidUInt16(dataItemList.GetDataItemByName("p209_MaxMired"), this);
      dataItems.Add(p209_MaxMired);
      p209_PhysMinMired = new ValidUInt16(dataItemList.GetDataItemByName("p209_PhysMinMired"), this);
      dataItems.Add(p209_PhysMinMired);
      p209_PhysMaxMired = new ValidUInt16(dataItemList.GetDataItemByName("p209_PhysMaxMired"), this);
      dataItems.Add(p209_PhysMaxMired);
      p209_ColourTypeFeature = new ValidByte(dataItemList.GetDataItemByName("p209_ColourTypeFeature"), this);
      dataItems.Add(p209_ColourTypeFeature);
      p209_XYCapable = new ValidBool(dataItemList.GetDataItemByName("p209_XYCapable"), this);
      dataItems.Add(p209_XYCapable);
      p209_MiredCapable = new ValidBool(dataItemList.GetDataItemByName("p209_MiredCapable"), this);
      dataItems.Add(p209_MiredCapable);
      p209_NumberOfPrimaries = new ValidByte(dataItemList.GetDataItemByName("p209_NumberOfPrimaries"), this);
      dataItems.Add(p209_NumberOfPrimaries);
      p209_NumberOfRGBWAFChannels = new ValidByte(dataItemList.GetDataItemByName("p209_NumberOfRGBWAFChannels"), this);
      dataItems.Add(p209_NumberOfRGBWAFChannels);
      p209_Version = new ValidByte(dataItemList.GetDataItemByName("p209_Version"), this);
      dataItems.Add(p209_Version);
    }

    /// <summary>
    /// Adds this element's descriptors only when deep lies in 1..deepMax. In default mode it adds a
    /// short fixed subset, otherwise the whole registry. The base class is consulted in every case.
    /// </summary>
    public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
    {
      if (deep <= deepMax && deep > 0)
      {
        if (onlyDefault)
        {
          // "toString" is not registered in this class's registry, so this lookup depends on what
          // GetDataItemByName returns for an unknown name.
          list.AddItem(dataItemList.GetDataItemByName("toString"));
          list.AddItem(dataItemList.GetDataItemByName("p209_Detected"));
          list.AddItem(dataItemList.GetDataItemByName("p209_MinMired"));
          list.AddItem(dataItemList.GetDataItemByName("p209_MaxMired"));
          list.AddItem(dataItemList.GetDataItemByName("p209_PhysMinMired"));
          list.AddItem(dataItemList.GetDataItemByName("p209_PhysMaxMired"));
        }
        else
        {
          list.AddList(dataItemList);
        }
      }
      // Runs whether or not this level added anything, so base-class descriptors are always
      // included.
      base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
    }

    /// <summary>
    /// Serves the computed Kelvin items. Their validity always follows the underlying mired value,
    /// and every other name goes to the base class.
    /// </summary>
    public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
    {
      if (discriptor == null)
      {
        return null;
      }
      switch (discriptor.Name)
      {
        case "p209_PhysMinMiredKelvin":
          // The text comes from DaliUtil.MiredToColourTemperatureString. It is flagged invalid
          // whenever the physical minimum mired is not known.
          return new StringObject(DaliUtil.MiredToColourTemperatureString(p209_PhysMinMired.Wert), p209_PhysMinMired.Valid);
        case "p209_PhysMaxMiredKelvin":
          return new StringObject(DaliUtil.MiredToColourTemperatureString(p209_PhysMaxMired.Wert), p209_PhysMaxMired.Valid);
        case "p209_PhysMinMiredKelvinMired":
          // The combined form appends the raw mired in brackets. For example, a limit of 153 gives
          // the temperature text followed by " (153 mired)".
          return new StringObject(DaliUtil.MiredToColourTemperatureString(p209_PhysMinMired.Wert) + " (" + p209_PhysMinMired.Wert + " mired)", p209_PhysMinMired.Valid);
        case "p209_PhysMaxMiredKelvinMired":
          return new StringObject(DaliUtil.MiredToColourTemperatureString(p209_PhysMaxMired.Wert) + " (" + p209_PhysMaxMired.Wert + " mired)", p209_PhysMaxMired.Valid);
        default:
          return base.GetDataItemStringObject(discriptor);
      }
    }

    /// <summary>
    /// Shows the owning gear's text, so this colour element displays the same as its gear.
    /// </summary>
    public override string ToString()
    {
      return controlGear.ToString();
    }

    /// <summary>
    /// Provides two computed parameters that are not stored fields. Both are read from p209_Colour
    /// and depend on it being in mode 3.
    /// </summary>
    public override ValidBase GetParameterByName(string name)
    {
      switch (name)
      {
        case "p209_ActualRgb":
          {
            ValidInt32 actualRgb = new ValidInt32();
            // Only mode 3 carries RGB channel values, so any other mode falls back to a fixed
            // value.
            if (p209_Colour.ColourMode == 3)
            {
              actualRgb.ValidWert = p209_Colour.RgbValue;
            }
            else
            {
              // Fallback with all 24 colour bits set, 0xFFFFFF.
              actualRgb.ValidWert = 16777215;
            }
            return actualRgb;
          }
        case "p209_ActualRgbw":
          {
            ValidUInt32 result = new ValidUInt32();
            if (p209_Colour.ColourMode == 3)
            {
              result.ValidWert = p209_Colour.RgbwValue;
            }
            else
            {
              // The RGBW fallback sets all 32 bits.
              result.ValidWert = uint.MaxValue;
            }
            return result;
          }
        default:
          return base.GetParameterByName(name);
      }
    }

    /// <summary>
    /// Feeds one named value into a value range when the colour part of the gear has been found. A
    /// call with parRealChanged set returns without capturing.
    /// </summary>
    public override void CaptureValueRange(string name, ref ValueRange valueRange, bool parRealChanged)
    {
      if (parRealChanged)
      {
        return;
      }
      // Is null when the caller passes a plain ValueRange. Colour-typed names are then silently
      // skipped, while scalar names are still captured.
      ValueRange_Colour valueRange_Colour = valueRange as ValueRange_Colour;
      // A gear not known to have the colour part contributes nothing to any range.
      if (p209_Detected.Valid && p209_Detected.Wert)
      {
        switch (name)
        {
          case "p209_Detected":
            valueRange.CaptureValidBool(p209_Detected);
            break;
          case "p209_Version":
            valueRange.CaptureValidByte(p209_Version);
            break;
          default:
            // Names that match neither the mired cases nor the colour cases below capture nothing.
            switch (name)
            {
              case "p209_MinMired":
                valueRange.CaptureValidUInt16(p209_MinMired);
                break;
              case "p209_MaxMired":
                valueRange.CaptureValidUInt16(p209_MaxMired);
                break;
            }
            // Colour values need the colour-specific range type. A plain range only receives the
            // scalar cases above.
            if (valueRange_Colour != null)
            {
              switch (name)
              {
                case "p209_ColourScene_0":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[0]);
                  break;
                case "p209_ColourScene_1":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[1]);
                  break;
                case "p209_ColourScene_2":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[2]);
                  break;
                case "p209_ColourScene_3":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[3]);
                  break;
                case "p209_ColourScene_4":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[4]);
                  break;
                case "p209_ColourScene_5":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[5]);
                  break;
                case "p209_ColourScene_6":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[6]);
                  break;
                case "p209_ColourScene_7":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[7]);
                  break;
                case "p209_ColourScene_8":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[8]);
                  break;
                case "p209_ColourScene_9":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[9]);
                  break;
                case "p209_ColourScene_10":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[10]);
                  break;
                case "p209_ColourScene_11":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[11]);
                  break;
                case "p209_ColourScene_12":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[12]);
                  break;
                case "p209_ColourScene_13":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[13]);
                  break;
                case "p209_ColourScene_14":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[14]);
                  break;
                case "p209_ColourScene_15":
                  valueRange_Colour.CaptureValidColour(p209_ColourScenes[15]);
                  break;
                case "p209_ColorPowerOn":
                  valueRange_Colour.CaptureValidColour(p209_ColourPowerOn);
                  break;
                case "p209_ColorSysFailure":
                  valueRange_Colour.CaptureValidColour(p209_ColourSysFailure);
                  break;
                case "p209_Colour":
                  valueRange_Colour.CaptureValidColour(p209_Colour);
                  break;
              }
            }
            break;
        }
      }
    }

    public void ResetGear()
    {
      bool wert = p209_Detected.Wert;
    }

    /// <summary>
    /// Builds the next query for the item the scan manager is on and sends it. It returns Run while
    /// a sequence is outstanding and Ok when there is nothing more to send for this item.
    /// SetScanStepResult later decodes the replies and moves UserIndex between stages.
    /// </summary>
    public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
    {
      DaliSequence daliSequence = null;
      // Gear on another port, or gear not allowed to communicate, is treated as finished so the
      // scan moves on.
      if (controlGear.port.Wert != scanManager.Port || !controlGear.CommunicationAllowed())
      {
        return TypeQueryDataItemResult.Ok;
      }
      // The base check can end the item early, for example when the scan is limited to items that
      // are still invalid.
      if (CheckScanOnlyIfInvalid(scanManager, dataItems))
      {
        return TypeQueryDataItemResult.Ok;
      }
      // Stage 0 establishes whether the colour part exists before any colour item is read.
      if (scanManager.UserIndex == 0)
      {
        switch (scanManager.GetItemName())
        {
          case "p209_Detected":
          case "p209_Colour":
          case "p209_ActualMired":
          case "p209_ActualRgb":
          case "p209_ActualRgbw":
          case "p209_MinMired":
          case "p209_MaxMired":
          case "p209_PhysMinMired":
          case "p209_PhysMaxMired":
          case "p209_ColorPowerOn":
          case "p209_ColorSysFailure":
          case "p209_ColourScene_0":
          case "p209_ColourScene_1":
          case "p209_ColourScene_2":
          case "p209_ColourScene_3":
          case "p209_ColourScene_4":
          case "p209_ColourScene_5":
          case "p209_ColourScene_6":
          case "p209_ColourScene_7":
          case "p209_ColourScene_8":
          case "p209_ColourScene_9":
          case "p209_ColourScene_10":
          case "p209_ColourScene_11":
          case "p209_ColourScene_12":
          case "p209_ColourScene_13":
          case "p209_ColourScene_14":
          case "p209_ColourScene_15":
          case "p209_ColourTypeFeature":
          case "p209_XYCapable":
          case "p209_MiredCapable":
          case "p209_NumberOfPrimaries":
          case "p209_NumberOfRGBWAFChannels":
          case "p209_Version":
            // With detection already known, a present gear goes straight to stage 1 within this
            // same call. An absent gear ends the item without sending anything.
            if (p209_Detected.Valid)
            {
              if (p209_Detected.Wert)
              {
                scanManager.UserIndex = 1;
              }
              else
              {
                return TypeQueryDataItemResult.Ok;
              }
            }
            else
            {
              // Detection query. SetScanStepResult reads the reply at index 1, which is the second
              // command, and treats any value of at least 1 as present.
              daliSequence = new DaliSequence(TypePriority.Scan);
              daliSequence.AddTwoByteCommand(193, 8);
              daliSequence.AddTwoByteCommand(HighByteEins, 255);
            }
            break;
        }
      }
      // Deliberately not an else. When stage 0 has just set UserIndex to 1, the query below is
      // built in the same call.
      if (scanManager.UserIndex == 1)
      {
        switch (scanManager.GetItemName())
        {
          // Detection is already settled at stage 0, so no sequence is built and the step returns
          // Ok.
          case "p209_Detected":
            break;
          case "p209_ColorPowerOn":
            // Reply 0 is the level and reply 3 is the colour type. SetScanStepResult stores the
            // level into controlGear.levelPowerOn and the type into p209_ColourPowerOn.
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(HighByteEins, 163);
            daliSequence.AddTwoByteCommand(163, 240);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            break;
          case "p209_ColorSysFailure":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(HighByteEins, 164);
            daliSequence.AddTwoByteCommand(163, 240);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            break;
          // Each scene uses the same four-command layout as the power-on query, built by
          // HelperAddCommandQueryColourScene with the scene index.
          case "p209_ColourScene_0":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 0);
            break;
          case "p209_ColourScene_1":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 1);
            break;
          case "p209_ColourScene_2":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 2);
            break;
          case "p209_ColourScene_3":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 3);
            break;
          case "p209_ColourScene_4":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 4);
            break;
          case "p209_ColourScene_5":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 5);
            break;
          case "p209_ColourScene_6":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 6);
            break;
          case "p209_ColourScene_7":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 7);
            break;
          case "p209_ColourScene_8":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 8);
            break;
          case "p209_ColourScene_9":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 9);
            break;
          case "p209_ColourScene_10":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 10);
            break;
          case "p209_ColourScene_11":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 11);
            break;
          case "p209_ColourScene_12":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 12);
            break;
          case "p209_ColourScene_13":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 13);
            break;
          case "p209_ColourScene_14":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 14);
            break;
          case "p209_ColourScene_15":
            daliSequence = new DaliSequence(TypePriority.Scan);
            HelperAddCommandQueryColourScene(daliSequence, 15);
            break;
          // Only the colour-type query is sent at this stage. Its reply at index 1 fixes
          // ColourMode, which then chooses the stage-2 component query.
          case "p209_Colour":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 248);
            break;
          // Reply positions: 1 is the colour type, 4 the high byte after selector 2 and 5 the low
          // byte. The value is kept only when the colour type reply equals 32.
          case "p209_ActualMired":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 248);
            daliSequence.AddTwoByteCommand(163, 2);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(HighByteEins, 152);
            break;
          // Three selector/query triplets follow the colour-type query. Their replies land at
          // indices 4, 7 and 10, and SetScanStepResult reads exactly those positions.
          case "p209_ActualRgb":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 248);
            daliSequence.AddTwoByteCommand(163, 9);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(163, 10);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(163, 11);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            break;
          // Adds a fourth triplet with selector 12, so the extra channel's reply lands at index
          // 13.
          case "p209_ActualRgbw":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 248);
            daliSequence.AddTwoByteCommand(163, 9);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(163, 10);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(163, 11);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(163, 12);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            break;
          // Selector 128 picks the minimum limit. Reply 2 is the high byte and reply 3 the low
          // byte. GetDaliItem maps the same DTR value 128 to p209_MinMired, and selectors 129 to
          // 131 below follow the same mapping.
          case "p209_MinMired":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(163, 128);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(HighByteEins, 152);
            break;
          case "p209_PhysMinMired":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(163, 129);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(HighByteEins, 152);
            break;
          case "p209_MaxMired":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(163, 130);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(HighByteEins, 152);
            break;
          case "p209_PhysMaxMired":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(163, 131);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
            daliSequence.AddTwoByteCommand(HighByteEins, 152);
            break;
          // One query answers all five feature items. SetScanStepResult fills all of them from
          // that single reply, whichever of the names is being scanned.
          case "p209_ColourTypeFeature":
          case "p209_XYCapable":
          case "p209_MiredCapable":
          case "p209_NumberOfPrimaries":
          case "p209_NumberOfRGBWAFChannels":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 249);
            break;
          // Uses the same query as detection, but at stage 1 the reply is stored as the version.
          case "p209_Version":
            daliSequence = new DaliSequence(TypePriority.Scan);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, byte.MaxValue);
            break;
        }
      }
      // Stage 2 runs only after stage 1 stored a colour type below 4. It fetches the components
      // that match that mode.
      if (scanManager.UserIndex == 2)
      {
        string itemName = scanManager.GetItemName();
        switch (itemName)
        {
          case "p209_ColorPowerOn":
            // The guard repeats the stage-1 condition. A mode of 4 or more leaves daliSequence
            // null, and the step reports Ok.
            if (p209_ColourPowerOn.ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourPowerOn, parFlagCurrent: false);
            }
            break;
          case "p209_ColorSysFailure":
            if (p209_ColourSysFailure.ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourSysFailure, parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_0":
            if (p209_ColourScenes[0].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[0], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_1":
            if (p209_ColourScenes[1].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[1], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_2":
            if (p209_ColourScenes[2].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[2], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_3":
            if (p209_ColourScenes[3].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[3], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_4":
            if (p209_ColourScenes[4].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[4], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_5":
            if (p209_ColourScenes[5].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[5], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_6":
            if (p209_ColourScenes[6].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[6], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_7":
            if (p209_ColourScenes[7].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[7], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_8":
            if (p209_ColourScenes[8].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[8], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_9":
            if (p209_ColourScenes[9].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[9], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_10":
            if (p209_ColourScenes[10].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[10], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_11":
            if (p209_ColourScenes[11].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[11], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_12":
            if (p209_ColourScenes[12].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[12], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_13":
            if (p209_ColourScenes[13].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[13], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_14":
            if (p209_ColourScenes[14].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[14], parFlagCurrent: false);
            }
            break;
          case "p209_ColourScene_15":
            if (p209_ColourScenes[15].ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_ColourScenes[15], parFlagCurrent: false);
            }
            break;
          // Only the live colour uses the current-value selectors. Power-on and scene colours pass
          // false and read the stored variants.
          case "p209_Colour":
            if (p209_Colour.ColourMode < 4)
            {
              daliSequence = new DaliSequence(TypePriority.Scan);
              HelperAddCommandQueryColourData(daliSequence, p209_Colour, parFlagCurrent: true);
            }
            break;
        }
      }
      // A built sequence means replies are still expected, so Run is returned and
      // SetScanStepResult will process them.
      if (daliSequence != null)
      {
        scanManager.SendSequence(daliSequence);
        return TypeQueryDataItemResult.Run;
      }
      return TypeQueryDataItemResult.Ok;
    }

    /// <summary>
    /// Appends the scene query: a level query for the scene (176 plus its number, so scene 5 gives
    /// 181), selector 240, then the colour-type query. The level reply sits at index 0 and the type
    /// reply at index 3.
    /// </summary>
    private void HelperAddCommandQueryColourScene(DaliSequence daliSequence, byte sceneNumber)
    {
      daliSequence.AddTwoByteCommand(HighByteEins, (byte)(176 + sceneNumber));
      daliSequence.AddTwoByteCommand(163, 240);
      daliSequence.AddTwoByteCommand(193, 8);
      daliSequence.AddTwoByteCommand(HighByteEins, 250);
    }

    /// <summary>
    /// Appends the component queries for a colour's current mode. Selectors for stored values are
    /// the current ones plus 224: 0→224, 2→226, 9→233 and 15→239. Reply positions match what
    /// HelperAnalyseResultQueryColourData reads. The return value tells whether any commands were
    /// appended.
    /// </summary>
    private bool HelperAddCommandQueryColourData(DaliSequence daliSequence, ValidColour colour, bool parFlagCurrent)
    {
      byte parData = 0;
      byte b = 0;
      switch (colour.ColourMode)
      {
        // Mode 0 reads two 16-bit values. The first selector's high and low replies are at indices
        // 2 and 3, and the second selector (parData + 1) gives indices 6 and 7.
        case 0:
          if (parFlagCurrent)
          {
            parData = 0;
          }
          else
          {
            parData = 224;
          }
          daliSequence.AddTwoByteCommand(163, parData);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(HighByteEins, 250);
          daliSequence.AddTwoByteCommand(HighByteEins, 152);
          daliSequence.AddTwoByteCommand(163, (byte)(parData + 1));
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(HighByteEins, 250);
          daliSequence.AddTwoByteCommand(HighByteEins, 152);
          break;
        // Mode 1 reads one 16-bit value, with the high byte at index 2 and the low byte at index
        // 3.
        case 1:
          if (parFlagCurrent)
          {
            parData = 2;
          }
          else
          {
            parData = 226;
          }
          daliSequence.AddTwoByteCommand(163, parData);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(HighByteEins, 250);
          daliSequence.AddTwoByteCommand(HighByteEins, 152);
          break;
        // Mode 3 first reads the control byte using selector b (reply at index 2). It then reads
        // channel selectors parData, +1 and +2, whose replies land at indices 5, 8 and 11.
        case 3:
          if (parFlagCurrent)
          {
            parData = 9;
            b = 15;
          }
          else
          {
            parData = 233;
            b = 239;
          }
          daliSequence.AddTwoByteCommand(163, b);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(HighByteEins, 250);
          daliSequence.AddTwoByteCommand(163, parData);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(HighByteEins, 250);
          daliSequence.AddTwoByteCommand(163, (byte)(parData + 1));
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(HighByteEins, 250);
          daliSequence.AddTwoByteCommand(163, (byte)(parData + 2));
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(HighByteEins, 250);
          // A fourth channel, at selector parData + 3 with its reply at index 14, is requested
          // only for gear reporting at least four channels.
          if (RgbChannelSize >= 4)
          {
            daliSequence.AddTwoByteCommand(163, (byte)(parData + 3));
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(HighByteEins, 250);
          }
          break;
        // For any other mode nothing is appended and false is returned. ScanStep does not read
        // this return value.
        default:
          return false;
      }
      return true;
    }

    /// <summary>
    /// Decodes a finished scan sequence by reply position and advances the stage. A true return
    /// after UserIndex has been set means the item needs another step at the new stage, while false
    /// ends the item. The result flag drives the retry counter at the end.
    /// </summary>
    public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
    {
      bool result = false;
      // Stage 0 always returns from inside this switch. Detection replies never reach the storing
      // or retry code below.
      if (scanManager.UserIndex == 0)
      {
        switch (sequence.GetReplyType(1))
        {
          case TypeReply.Value:
            // Any value reply of 1 or more counts as present and moves to stage 1. A reply of 0
            // marks the gear as lacking the colour part.
            if (sequence.GetReplyValue(1) >= 1)
            {
              p209_Detected.ValidWert = true;
              scanManager.UserIndex = 1;
              return true;
            }
            p209_Detected.ValidWert = false;
            return false;
          // An invalid reply clears detection, so the next scan asks again instead of assuming
          // absence.
          case TypeReply.Invalid:
            p209_Detected.Clear();
            return false;
          // Every other reply type, such as no answer, records the colour part as absent.
          default:
            p209_Detected.ValidWert = false;
            return false;
        }
      }
      // Nothing is stored unless the scan manager says results should be kept now. In that case
      // the retry check at the end still runs, with result false.
      if (scanManager.StoreResultNow)
      {
        if (scanManager.UserIndex == 1)
        {
          switch (scanManager.GetItemName())
          {
            // The type reply decides whether stage 2 is needed. Modes 4 and above stop here with
            // their type stored.
            case "p209_Colour":
              p209_Colour.ClearSetReplay_ColorType(sequence.GetReplyType(1), sequence.GetReplyValue(1));
              if (p209_Colour.ColourMode < 4)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ActualMired":
              // 32 has only bit 5 set, which GetDaliItem maps to mode 1. Any other colour type, or
              // a missing reply, clears the stored mired.
              if (sequence.GetReplyType(1) == TypeReply.Value && sequence.GetReplyValue(1) == 32)
              {
                p209_ActualMired.ClearSetReplayHigh(sequence.GetReplyType(4), sequence.GetReplyValue(4), parCheckRange: false);
                p209_ActualMired.SetReplayLow(sequence.GetReplyType(5), sequence.GetReplyValue(5));
              }
              else
              {
                p209_ActualMired.Clear();
              }
              break;
            case "p209_ActualRgbw":
              // Requires bit 7 of the colour type, which GetDaliItem maps to mode 3, plus valid
              // replies at all four channel positions. Otherwise p209_Colour is left unchanged.
              if (sequence.GetReplyType(1) == TypeReply.Value && (sequence.GetReplyValue(1) & 0x80) == 128 && sequence.GetReplyType(4) == TypeReply.Value && sequence.GetReplyType(7) == TypeReply.Value && sequence.GetReplyType(10) == TypeReply.Value && sequence.GetReplyType(13) == TypeReply.Value)
              {
                p209_Colour.SetRgbw(sequence.GetReplyValue(4), sequence.GetReplyValue(7), sequence.GetReplyValue(10), sequence.GetReplyValue(13));
              }
              break;
            case "p209_ActualRgb":
              if (sequence.GetReplyType(1) == TypeReply.Value && (sequence.GetReplyValue(1) & 0x80) == 128 && sequence.GetReplyType(4) == TypeReply.Value && sequence.GetReplyType(7) == TypeReply.Value && sequence.GetReplyType(10) == TypeReply.Value)
              {
                p209_Colour.SetRgb(sequence.GetReplyValue(4), sequence.GetReplyValue(7), sequence.GetReplyValue(10));
              }
              break;
            case "p209_MinMired":
              // High byte first with range checking off, then the low byte. The low-byte call
              // completes the 16-bit value.
              p209_MinMired.ClearSetReplayHigh(sequence.GetReplyType(2), sequence.GetReplyValue(2), parCheckRange: false);
              p209_MinMired.SetReplayLow(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              break;
            case "p209_PhysMinMired":
              p209_PhysMinMired.ClearSetReplayHigh(sequence.GetReplyType(2), sequence.GetReplyValue(2), parCheckRange: false);
              p209_PhysMinMired.SetReplayLow(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              break;
            case "p209_MaxMired":
              p209_MaxMired.ClearSetReplayHigh(sequence.GetReplyType(2), sequence.GetReplyValue(2), parCheckRange: false);
              p209_MaxMired.SetReplayLow(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              break;
            case "p209_PhysMaxMired":
              p209_PhysMaxMired.ClearSetReplayHigh(sequence.GetReplyType(2), sequence.GetReplyValue(2), parCheckRange: false);
              p209_PhysMaxMired.SetReplayLow(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              break;
            case "p209_ColourTypeFeature":
            case "p209_XYCapable":
            case "p209_MiredCapable":
            case "p209_NumberOfPrimaries":
            case "p209_NumberOfRGBWAFChannels":
              {
                // All five properties come from reply 1. For example, 0x8E gives NumberOfPrimaries
                // (0x8E & 0x1C) >> 2 = 3 and NumberOfRGBWAFChannels (0x8E & 0xE0) >> 5 = 4, with 0
                // and 1 passed to the two capability flags.
                p209_ColourTypeFeature.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
                p209_XYCapable.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1), 0);
                p209_MiredCapable.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1), 1);
                byte wert = sequence.GetReplyValue(1);
                p209_NumberOfPrimaries.ClearSetReplay(sequence.GetReplyType(1), (byte)((wert & 0x1C) >> 2));
                p209_NumberOfRGBWAFChannels.ClearSetReplay(sequence.GetReplyType(1), (byte)((wert & 0xE0) >> 5));
                break;
              }
            case "p209_Version":
              p209_Version.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1));
              break;
            case "p209_ColorPowerOn":
              // The level reply at index 0 goes to the gear's level holder, whose return value
              // feeds the retry logic. The colour type comes from reply 3.
              result = controlGear.levelPowerOn.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourPowerOn.ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              // A valid level moves on to stage 2 for the colour components and returns at once,
              // so the retry code below runs only when the level is not valid.
              if (controlGear.levelPowerOn.Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColorSysFailure":
              result = controlGear.levelSysFailure.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourSysFailure.ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.levelSysFailure.Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_0":
              // Each scene case repeats the power-on pattern with controlGear.scenes and
              // p209_ColourScenes at the same index.
              result = controlGear.scenes[0].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[0].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[0].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_1":
              result = controlGear.scenes[1].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[1].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[1].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_2":
              result = controlGear.scenes[2].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[2].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[2].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_3":
              result = controlGear.scenes[3].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[3].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[3].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_4":
              result = controlGear.scenes[4].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[4].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[4].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_5":
              result = controlGear.scenes[5].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[5].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[5].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_6":
              result = controlGear.scenes[6].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[6].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[6].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_7":
              result = controlGear.scenes[7].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[7].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[7].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_8":
              result = controlGear.scenes[8].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[8].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[8].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_9":
              result = controlGear.scenes[9].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[9].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[9].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_10":
              result = controlGear.scenes[10].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[10].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[10].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_11":
              result = controlGear.scenes[11].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[11].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[11].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_12":
              result = controlGear.scenes[12].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[12].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[12].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_13":
              result = controlGear.scenes[13].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[13].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[13].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_14":
              result = controlGear.scenes[14].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[14].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[14].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
            case "p209_ColourScene_15":
              result = controlGear.scenes[15].ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainerTemp);
              p209_ColourScenes[15].ClearSetReplay_ColorType(sequence.GetReplyType(3), sequence.GetReplyValue(3));
              if (controlGear.scenes[15].Valid)
              {
                scanManager.UserIndex = 2;
                return true;
              }
              break;
          }
        }
        else if (scanManager.UserIndex == 2)
        {
          // Stage 2 replies are decoded according to the ColourMode stored at stage 1. They must
          // therefore match the layout HelperAddCommandQueryColourData produced for that same
          // mode.
          string itemName = scanManager.GetItemName();
          switch (itemName)
          {
            case "p209_ColorPowerOn":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourPowerOn);
              break;
            case "p209_ColorSysFailure":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourSysFailure);
              break;
            case "p209_ColourScene_0":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[0]);
              break;
            case "p209_ColourScene_1":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[1]);
              break;
            case "p209_ColourScene_2":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[2]);
              break;
            case "p209_ColourScene_3":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[3]);
              break;
            case "p209_ColourScene_4":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[4]);
              break;
            case "p209_ColourScene_5":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[5]);
              break;
            case "p209_ColourScene_6":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[6]);
              break;
            case "p209_ColourScene_7":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[7]);
              break;
            case "p209_ColourScene_8":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[8]);
              break;
            case "p209_ColourScene_9":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[9]);
              break;
            case "p209_ColourScene_10":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[10]);
              break;
            case "p209_ColourScene_11":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[11]);
              break;
            case "p209_ColourScene_12":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[12]);
              break;
            case "p209_ColourScene_13":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[13]);
              break;
            case "p209_ColourScene_14":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[14]);
              break;
            case "p209_ColourScene_15":
              HelperAnalyseResultQueryColourData(sequence, p209_ColourScenes[15]);
              break;
            case "p209_Colour":
              HelperAnalyseResultQueryColourData(sequence, p209_Colour);
              break;
          }
        }
      }
      // A flagged result restarts the item from stage 0 and discards the temporary errors, up to
      // repeatCounterMax times. For example, with a maximum of 2 the third flagged result keeps
      // its errors instead.
      if (result)
      {
        if (scanManager.repeatCounter < scanManager.repeatCounterMax)
        {
          scanManager.repeatCounter++;
          scanManager.UserIndex = 0;
          scanManager.errorContainerTemp?.Clear();
          return true;
        }
        // Once retries are used up, the temporary errors are moved into the scan's error list. The
        // method then returns false to end the item.
        if (scanManager.errorContainer != null)
        {
          scanManager.errorContainer.AddErrorContainer(scanManager.errorContainerTemp);
          scanManager.errorContainerTemp?.Clear();
        }
      }
      return false;
    }

    /// <summary>
    /// Reads component replies at the positions HelperAddCommandQueryColourData used for the same
    /// mode. Mode 2 and unknown modes change nothing.
    /// </summary>
    private void HelperAnalyseResultQueryColourData(DaliSequence daliSequence, ValidColour colour)
    {
      switch (colour.ColourMode)
      {
        case 0:
          // x comes from replies 2 and 3 and y from replies 6 and 7, each as a high byte followed
          // by a low byte.
          colour.x.ClearSetReplayHigh(daliSequence.GetReplyType(2), daliSequence.GetReplyValue(2), parCheckRange: false);
          colour.x.SetReplayLow(daliSequence.GetReplyType(3), daliSequence.GetReplyValue(3));
          colour.y.ClearSetReplayHigh(daliSequence.GetReplyType(6), daliSequence.GetReplyValue(6), parCheckRange: false);
          colour.y.SetReplayLow(daliSequence.GetReplyType(7), daliSequence.GetReplyValue(7));
          break;
        case 1:
          // The mired value comes from the high byte at index 2 and the low byte at index 3.
          colour.ClearSetReplay_MiredHigh(daliSequence.GetReplyType(2), daliSequence.GetReplyValue(2), parCheckRange: false);
          colour.SetReplay_MiredLow(daliSequence.GetReplyType(3), daliSequence.GetReplyValue(3), replyStatus: true);
          break;
        case 3:
          // The control byte comes from reply 2, then channels 0 and 1 from replies 5 and 8. Only
          // the last channel read is passed with range checking on.
          colour.ClearSetReplay_RgbwafControl(daliSequence.GetReplyType(2), daliSequence.GetReplyValue(2), parCheckRange: false);
          colour.ClearSetReplay_Rgb(0, daliSequence.GetReplyType(5), daliSequence.GetReplyValue(5), parCheckRange: false);
          colour.ClearSetReplay_Rgb(1, daliSequence.GetReplyType(8), daliSequence.GetReplyValue(8), parCheckRange: false);
          // With four or more channels, channel 3 (reply 14) is the last one read and gets the
          // range check. With fewer, channel 2 (reply 11) gets it instead.
          if (RgbChannelSize >= 4)
          {
            colour.ClearSetReplay_Rgb(2, daliSequence.GetReplyType(11), daliSequence.GetReplyValue(11), parCheckRange: false);
            colour.ClearSetReplay_Rgb(3, daliSequence.GetReplyType(14), daliSequence.GetReplyValue(14), parCheckRange: true);
          }
          else
          {
            colour.ClearSetReplay_Rgb(2, daliSequence.GetReplyType(11), daliSequence.GetReplyValue(11), parCheckRange: true);
          }
          break;
      }
    }

    /// <summary>
    /// Passive tracking that updates the model from commands and replies observed on the bus
    /// instead of from queries this class sent. Command items record DTR selectors and staged
    /// values, and reply items are routed using those records. It does nothing while spyDisable is
    /// set.
    /// </summary>
    public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
    {
      if (spyDisable || controlGear == null)
      {
        return;
      }
      // For a gear known to have the colour part, the owning gear first checks the item for a
      // missing reply.
      if (p209_Detected.Valid && p209_Detected.Wert)
      {
        controlGear.CheckInvalidMissingReply(daliItem);
      }
      switch (daliItem.group)
      {
        case TypDaliItemGroup.Command:
          {
            // A command flagged as needing repetition is ignored unless the item says it arrived
            // twice. The change sequences send such commands twice for this reason.
            if (daliItem.IsTwice && daliItem.twice != TypeTwice.Yes)
            {
              break;
            }
            switch (daliItem.cmdNr)
            {
              // Activation copies the staged temporary colour into the live colour and clears the
              // temporary one, so it is applied only once.
              case TypeCmdNr.Cmd_226:
                p209_Colour.SetValidColour = p209_TemporaryColour;
                p209_TemporaryColour.Clear();
                break;
              case TypeCmdNr.Cmd_231:
                // The temporary mired is assembled from dtr1 (high) and dtr (low). For example,
                // dtr1 = 1 and dtr = 114 give 256 + 114 = 370. When either register is unknown,
                // the temporary colour becomes invalid.
                if (controlGear.dtr1.Valid && controlGear.dtr.Valid)
                {
                  ushort parMired = (ushort)((controlGear.dtr1.Wert << 8) | controlGear.dtr.Wert);
                  p209_TemporaryColour.SetMiredWithChangeLog(daliItem.absoluteTime, daliItem.time, controlGear, parMired);
                }
                else
                {
                  p209_TemporaryColour.Valid = false;
                }
                break;
              case TypeCmdNr.Cmd_232:
                // Steps the mired down by 1 only in mode 1 with a known value. When the physical
                // minimum is known the value stops there: 154 becomes 153, but 153 stays 153
                // against a minimum of 153.
                if (p209_Colour.Valid && p209_Colour.ColourMode == 1 && p209_Colour.mired.Valid && (!p209_PhysMinMired.Valid || p209_Colour.mired.Wert > p209_PhysMinMired.Wert))
                {
                  p209_Colour.mired.ValidWert = (ushort)(p209_Colour.mired.Wert - 1);
                }
                break;
              case TypeCmdNr.Cmd_233:
                // Steps up by 1 with the same conditions, stopping at the known physical maximum.
                if (p209_Colour.Valid && p209_Colour.ColourMode == 1 && p209_Colour.mired.Valid && (!p209_PhysMaxMired.Valid || p209_Colour.mired.Wert < p209_PhysMaxMired.Wert))
                {
                  p209_Colour.mired.ValidWert = (ushort)(p209_Colour.mired.Wert + 1);
                }
                break;
              case TypeCmdNr.Cmd_242:
                {
                  // The limit stored from dtr1:dtr is chosen by dtr2: 0 for the minimum, 1 for the
                  // maximum, 2 for the physical minimum and 3 for the physical maximum. ChangeStep
                  // sends the same numbering. Other dtr2 values store nothing.
                  if (!controlGear.dtr2.Valid)
                  {
                    break;
                  }
                  switch (controlGear.dtr2.Wert)
                  {
                    case 0:
                      p209_MinMired.SetByDtr(controlGear.dtr1, controlGear.dtr);
                      break;
                    case 1:
                      p209_MaxMired.SetByDtr(controlGear.dtr1, controlGear.dtr);
                      break;
                    case 2:
                      p209_PhysMinMired.SetByDtr(controlGear.dtr1, controlGear.dtr);
                      break;
                    case 3:
                      p209_PhysMaxMired.SetByDtr(controlGear.dtr1, controlGear.dtr);
                      break;
                  }
                  break;
                }
              case TypeCmdNr.Cmd_250:
                // Records what the next query reply and the next DTR reads will hold, based on the
                // selector in dtr. queryColourValue routes the reply to this query, and
                // contentDtr/contentDtr1 route the later low-byte reads in QueryResultDTR. An
                // unknown dtr records nothing.
                if (controlGear.dtr.Valid)
                {
                  switch (controlGear.dtr.Wert)
                  {
                    case 0:
                      controlGear.contentDtr.ValidWert = 1;
                      controlGear.contentDtr1.ValidWert = 1;
                      queryColourValue.ValidWert = 1;
                      break;
                    case 1:
                      controlGear.contentDtr.ValidWert = 2;
                      controlGear.contentDtr1.ValidWert = 2;
                      queryColourValue.ValidWert = 2;
                      break;
                    case 2:
                      controlGear.contentDtr.ValidWert = 3;
                      controlGear.contentDtr1.ValidWert = 3;
                      queryColourValue.ValidWert = 3;
                      break;
                    case 3:
                      controlGear.contentDtr.ValidWert = 4;
                      controlGear.contentDtr1.ValidWert = 4;
                      break;
                    case 4:
                      controlGear.contentDtr.ValidWert = 5;
                      controlGear.contentDtr1.ValidWert = 5;
                      break;
                    case 5:
                      controlGear.contentDtr.ValidWert = 6;
                      controlGear.contentDtr1.ValidWert = 6;
                      break;
                    case 6:
                      controlGear.contentDtr.ValidWert = 7;
                      controlGear.contentDtr1.ValidWert = 7;
                      break;
                    case 7:
                      controlGear.contentDtr.ValidWert = 8;
                      controlGear.contentDtr1.ValidWert = 8;
                      break;
                    case 8:
                      controlGear.contentDtr.ValidWert = 9;
                      controlGear.contentDtr1.ValidWert = 9;
                      break;
                    case 9:
                      controlGear.contentDtr1.ValidWert = 10;
                      break;
                    case 10:
                      controlGear.contentDtr1.ValidWert = 11;
                      break;
                    case 11:
                      controlGear.contentDtr1.ValidWert = 12;
                      break;
                    case 12:
                      controlGear.contentDtr1.ValidWert = 13;
                      break;
                    case 13:
                      controlGear.contentDtr1.ValidWert = 14;
                      break;
                    case 14:
                      controlGear.contentDtr1.ValidWert = 15;
                      break;
                    // For example, dtr = 128 sets queryColourValue 16, so the reply is the high
                    // byte of p209_MinMired. It also sets contentDtr 10, so QueryResultDTR later
                    // stores the low byte into the same limit.
                    case 128:
                      controlGear.contentDtr.ValidWert = 10;
                      controlGear.contentDtr1.ValidWert = 16;
                      queryColourValue.ValidWert = 16;
                      break;
                    case 129:
                      controlGear.contentDtr.ValidWert = 12;
                      controlGear.contentDtr1.ValidWert = 18;
                      queryColourValue.ValidWert = 18;
                      break;
                    case 130:
                      controlGear.contentDtr.ValidWert = 11;
                      controlGear.contentDtr1.ValidWert = 17;
                      queryColourValue.ValidWert = 17;
                      break;
                    case 131:
                      controlGear.contentDtr.ValidWert = 13;
                      controlGear.contentDtr1.ValidWert = 19;
                      queryColourValue.ValidWert = 19;
                      break;
                    case 192:
                      controlGear.contentDtr.ValidWert = 14;
                      controlGear.contentDtr1.ValidWert = 20;
                      queryColourValue.ValidWert = 20;
                      break;
                    case 193:
                      controlGear.contentDtr.ValidWert = 15;
                      controlGear.contentDtr1.ValidWert = 21;
                      queryColourValue.ValidWert = 21;
                      break;
                    case 194:
                      controlGear.contentDtr.ValidWert = 16;
                      controlGear.contentDtr1.ValidWert = 22;
                      queryColourValue.ValidWert = 22;
                      break;
                    case 208:
                      queryColourValue.ValidWert = 23;
                      break;
                    // Unlisted selectors set queryColourValue to 0, which the reply switch
                    // ignores, so a stale selector cannot route the reply.
                    default:
                      queryColourValue.ValidWert = 0;
                      break;
                  }
                }
                break;
            }
            break;
          }
        case TypDaliItemGroup.Reply:
          switch (daliItem.cmdNr)
          {
            // Splits the feature reply into its fields the same way SetScanStepResult does.
            // p209_ColourTypeFeature itself is not updated here.
            case TypeCmdNr.Cmd_249:
              p209_XYCapable.ClearSetReplay(daliItem.ReplyType, daliItem.reply, 0);
              p209_MiredCapable.ClearSetReplay(daliItem.ReplyType, daliItem.reply, 1);
              p209_NumberOfPrimaries.ClearSetReplay(daliItem.ReplyType, (byte)((daliItem.reply & 0x1C) >> 2));
              p209_NumberOfRGBWAFChannels.ClearSetReplay(daliItem.ReplyType, (byte)((daliItem.reply & 0xE0) >> 5));
              break;
            case TypeCmdNr.Cmd_248:
              // Bits are tested in priority order: bit 4 gives mode 0, then bit 5 mode 1, then bit
              // 7 mode 3. A reply with none of them, or no value reply, clears the colour.
              if (daliItem.ReplyType == TypeReply.Value)
              {
                if (Binary.CheckBit(daliItem.reply, 4))
                {
                  p209_Colour.ValidColourMode = 0;
                }
                else if (Binary.CheckBit(daliItem.reply, 5))
                {
                  p209_Colour.ValidColourMode = 1;
                }
                else if (Binary.CheckBit(daliItem.reply, 7))
                {
                  p209_Colour.ValidColourMode = 3;
                }
                else
                {
                  p209_Colour.Clear();
                }
              }
              else
              {
                p209_Colour.Clear();
              }
              break;
            case TypeCmdNr.Cmd_250:
              // Only the high byte arrives here. The low byte is filled later by QueryResultDTR
              // through contentDtr, and selectors with no case below leave the reply unused.
              if (queryColourValue.Valid)
              {
                switch (queryColourValue.Wert)
                {
                  case 1:
                    p209_Colour.x.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, parCheckRange: false);
                    break;
                  case 2:
                    p209_Colour.y.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, parCheckRange: false);
                    break;
                  case 3:
                    p209_Colour.mired.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, controlGear, daliItem.ReplyType, daliItem.reply);
                    break;
                  case 16:
                    p209_MinMired.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, parCheckRange: false);
                    break;
                  case 18:
                    p209_PhysMinMired.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, parCheckRange: false);
                    break;
                  case 17:
                    p209_MaxMired.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, parCheckRange: false);
                    break;
                  case 19:
                    p209_PhysMaxMired.ClearSetReplayHigh(daliItem.ReplyType, daliItem.reply, parCheckRange: false);
                    break;
                  case 22:
                    p209_TemporaryColour.mired.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, controlGear, daliItem.ReplyType, daliItem.reply);
                    break;
                  case 23:
                    p209_TemporaryColour.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
                    break;
                }
              }
              break;
            case TypeCmdNr.Cmd_255:
              p209_Version.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
              break;
          }
          // Any good reply proves the colour part exists, whichever command it answered.
          if (daliItem.ReplyExistOk)
          {
            p209_Detected.ValidWert = true;
            _ = daliItem.cmdNr;
          }
          break;
      }
    }

    /// <summary>
    /// Applies the staged colour when an arc-power command is seen and records the change with the
    /// item's timestamps. Clearing the staged colour afterwards stops a later command from applying
    /// it again.
    /// </summary>
    public void DirectArcPowerCommand(DaliItem daliItem)
    {
      p209_Colour.SetValidColourWithChangeLog(daliItem.absoluteTime, daliItem.time, controlGear, p209_TemporaryColour);
      p209_TemporaryColour.Clear();
    }

    public void ResetCommand(DaliItem daliItem)
    {
    }

    /// <summary>
    /// Completes 16-bit values whose high byte was taken from an earlier query reply. contentDtr,
    /// set when the selecting query was seen, says which field gets the low byte. Mired values use
    /// the reply passed in, while the other cases read controlGear.dtr.
    /// </summary>
    public void QueryResultDTR(TypeReply replyType, byte replyValue)
    {
      if (spyDisable || !controlGear.contentDtr.Valid)
      {
        return;
      }
      switch (controlGear.contentDtr.Wert)
      {
        case 1:
          p209_Colour.x.SetReplayLow(controlGear.dtr);
          break;
        case 2:
          p209_Colour.y.SetReplayLow(controlGear.dtr);
          break;
        case 3:
          p209_Colour.mired.SetReplayLowWithChangeLog(controlGear, replyType, replyValue);
          break;
        case 10:
          p209_MinMired.SetReplayLow(controlGear.dtr);
          break;
        case 12:
          p209_PhysMinMired.SetReplayLow(controlGear.dtr);
          break;
        case 11:
          p209_MaxMired.SetReplayLow(controlGear.dtr);
          break;
        case 13:
          p209_PhysMaxMired.SetReplayLow(controlGear.dtr);
          break;
        case 16:
          p209_TemporaryColour.mired.SetReplayLowWithChangeLog(controlGear, replyType, replyValue);
          break;
      }
    }

    /// <summary>
    /// A DTR change made by another element makes the recorded selector stale, so it is dropped.
    /// Changes made by this element keep it.
    /// </summary>
    public void ChangeInternalDtr(Element source)
    {
      if (source != this)
      {
        queryColourValue.Clear();
      }
    }

    public void ChangeInternalDtr1(Element source)
    {
      if (source != this)
      {
        queryColourValue.Clear();
      }
    }

    public void ChangeInternalDtr2(Element source)
    {
      if (source != this)
      {
        queryColourValue.Clear();
      }
    }

    /// <summary>
    /// Applies a stored scene colour as the live colour. Scene numbers of 16 or more are ignored,
    /// because the array holds only 0 to 15.
    /// </summary>
    public void GotoScene(byte parSceneNumber)
    {
      if (parSceneNumber < 16)
      {
        p209_Colour.SetValidColour = p209_ColourScenes[parSceneNumber];
      }
    }

    /// <summary>
    /// Accepts a change only for a property this element exposes and queues it, with
    /// AddReplaceProperty taking the name and value. It then announces the change and returns true.
    /// Unknown names are rejected with false and nothing is queued.
    /// </summary>
    public override bool PropertyChange(string parPropertyName, int parPropertyValue)
    {
      if (ExistProperty(parPropertyName, true))
      {
        if (changeItemContainer == null)
        {
          changeItemContainer = new ChangeItemContainer();
        }
        changeItemContainer.AddReplaceProperty(this, parPropertyName, parPropertyValue);
        SendChangeMessage(parPropertyName);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Hands the change manager the next pending change matching the given names. It returns null
    /// while nothing has ever been queued.
    /// </summary>
    public override ChangeItem MoveChangeItem(StringContainer parPropertyNames)
    {
      if (changeItemContainer != null)
      {
        return changeItemContainer.MoveChangeItem(parPropertyNames);
      }
      return null;
    }

    /// <summary>
    /// Turns the change manager's current item into one command sequence and sends it through the
    /// owning gear. It returns SendCommand for every handled property and Nothing otherwise. The
    /// bytes after 195 and 163 end up in dtr1 and dtr, as the Cmd_231 tracking in GetDaliItem
    /// shows.
    /// </summary>
    public override TypeChangeStepResult ChangeStep(ChangeManager parChangeManager)
    {
      DaliSequence daliSequence = null;
      TypeChangeStepResult result = TypeChangeStepResult.Nothing;
      ushort mired = 0;
      switch (parChangeManager.ActualChangeItem.PropertyId)
      {
        case "p209_ActualMired":
          daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
          mired = (ushort)parChangeManager.ActualChangeItem.PropertyValue;
          // The value is split into high and low bytes. For example, 370 (0x0172) sends 1 after
          // 195 and 114 after 163. Command 231 then stages it and command 226 activates it.
          daliSequence.AddTwoByteCommand(195, (byte)(mired >> 8));
          daliSequence.AddTwoByteCommand(163, (byte)(mired & 0xFF));
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 231);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 226);
          controlGear.SendSequence(daliSequence);
          return TypeChangeStepResult.SendCommand;
        case "p209_MinMired":
          daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
          mired = (ushort)parChangeManager.ActualChangeItem.PropertyValue;
          daliSequence.AddTwoByteCommand(195, (byte)(mired >> 8));
          daliSequence.AddTwoByteCommand(163, (byte)(mired & 0xFF));
          // The byte after 197 picks which limit is stored: 0 for the minimum here, then 1, 2 and
          // 3 in the cases below. This matches the dtr2 switch under Cmd_242 in GetDaliItem.
          daliSequence.AddTwoByteCommand(197, 0);
          daliSequence.AddTwoByteCommand(193, 8);
          // Sent twice back to back. The spy path likewise ignores a command flagged as needing
          // repetition unless it arrives twice.
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          controlGear.SendSequence(daliSequence);
          return TypeChangeStepResult.SendCommand;
        case "p209_MaxMired":
          daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
          mired = (ushort)parChangeManager.ActualChangeItem.PropertyValue;
          daliSequence.AddTwoByteCommand(195, (byte)(mired >> 8));
          daliSequence.AddTwoByteCommand(163, (byte)(mired & 0xFF));
          daliSequence.AddTwoByteCommand(197, 1);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          controlGear.SendSequence(daliSequence);
          return TypeChangeStepResult.SendCommand;
        case "p209_PhysMinMired":
          daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
          mired = (ushort)parChangeManager.ActualChangeItem.PropertyValue;
          daliSequence.AddTwoByteCommand(195, (byte)(mired >> 8));
          daliSequence.AddTwoByteCommand(163, (byte)(mired & 0xFF));
          daliSequence.AddTwoByteCommand(197, 2);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          controlGear.SendSequence(daliSequence);
          return TypeChangeStepResult.SendCommand;
        case "p209_PhysMaxMired":
          daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
          mired = (ushort)parChangeManager.ActualChangeItem.PropertyValue;
          daliSequence.AddTwoByteCommand(195, (byte)(mired >> 8));
          daliSequence.AddTwoByteCommand(163, (byte)(mired & 0xFF));
          daliSequence.AddTwoByteCommand(197, 3);
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 242);
          controlGear.SendSequence(daliSequence);
          return TypeChangeStepResult.SendCommand;
        case "p209_MiredPowerOn":
        case "p209_MiredScene_0":
        case "p209_MiredScene_1":
        case "p209_MiredScene_2":
        case "p209_MiredScene_3":
        case "p209_MiredScene_4":
        case "p209_MiredScene_5":
        case "p209_MiredScene_6":
        case "p209_MiredScene_7":
        case "p209_MiredScene_8":
        case "p209_MiredScene_9":
        case "p209_MiredScene_10":
        case "p209_MiredScene_11":
        case "p209_MiredScene_12":
        case "p209_MiredScene_13":
        case "p209_MiredScene_14":
        case "p209_MiredScene_15":
          // The power-on and per-scene mired entries all send only the staging command 231 with
          // the split value. Which property was chosen does not change the sequence.
          daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
          mired = (ushort)parChangeManager.ActualChangeItem.PropertyValue;
          daliSequence.AddTwoByteCommand(195, (byte)(mired >> 8));
          daliSequence.AddTwoByteCommand(163, (byte)(mired & 0xFF));
          daliSequence.AddTwoByteCommand(193, 8);
          daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 231);
          controlGear.SendSequence(daliSequence);
          return TypeChangeStepResult.SendCommand;
        case "p209_RgbPowerOn":
        case "p209_RgbScene_0":
        case "p209_RgbScene_1":
        case "p209_RgbScene_2":
        case "p209_RgbScene_3":
        case "p209_RgbScene_4":
        case "p209_RgbScene_5":
        case "p209_RgbScene_6":
        case "p209_RgbScene_7":
        case "p209_RgbScene_8":
        case "p209_RgbScene_9":
        case "p209_RgbScene_10":
        case "p209_RgbScene_11":
        case "p209_RgbScene_12":
        case "p209_RgbScene_13":
        case "p209_RgbScene_14":
        case "p209_RgbScene_15":
          {
            daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
            // The value is packed as 0xRRGGBB. For example, 0xFF8000 sends red 255, green 128 and
            // blue 0 through the 163, 195 and 197 commands. The second triplet sends zeros before
            // command 236.
            int rgb = parChangeManager.ActualChangeItem.PropertyValue;
            byte red = (byte)((rgb & 0xFF0000) >> 16);
            byte green = (byte)((rgb & 0xFF00) >> 8);
            byte blue = (byte)(rgb & 0xFF);
            daliSequence.AddTwoByteCommand(163, red);
            daliSequence.AddTwoByteCommand(195, green);
            daliSequence.AddTwoByteCommand(197, blue);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 235);
            daliSequence.AddTwoByteCommand(163, 0);
            daliSequence.AddTwoByteCommand(195, 0);
            daliSequence.AddTwoByteCommand(197, 0);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 236);
            controlGear.SendSequence(daliSequence);
            return TypeChangeStepResult.SendCommand;
          }
        case "p209_RgbwPowerOn":
        case "p209_RgbwScene_0":
        case "p209_RgbwScene_1":
        case "p209_RgbwScene_2":
        case "p209_RgbwScene_3":
        case "p209_RgbwScene_4":
        case "p209_RgbwScene_5":
        case "p209_RgbwScene_6":
        case "p209_RgbwScene_7":
        case "p209_RgbwScene_8":
        case "p209_RgbwScene_9":
        case "p209_RgbwScene_10":
        case "p209_RgbwScene_11":
        case "p209_RgbwScene_12":
        case "p209_RgbwScene_13":
        case "p209_RgbwScene_14":
        case "p209_RgbwScene_15":
          {
            daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
            int rgbw = parChangeManager.ActualChangeItem.PropertyValue;
            byte red = (byte)((rgbw & 0xFF0000) >> 16);
            byte green = (byte)((rgbw & 0xFF00) >> 8);
            byte blue = (byte)(rgbw & 0xFF);
            // White is taken from the top byte. For example, 0x40FF8000 gives white 64 with red
            // 255, green 128 and blue 0, and white is sent where the RGB case sends 0 before
            // command 236.
            byte white = (byte)((rgbw & 0xFF000000u) >> 24);
            daliSequence.AddTwoByteCommand(163, red);
            daliSequence.AddTwoByteCommand(195, green);
            daliSequence.AddTwoByteCommand(197, blue);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 235);
            daliSequence.AddTwoByteCommand(163, white);
            daliSequence.AddTwoByteCommand(195, 0);
            daliSequence.AddTwoByteCommand(197, 0);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 236);
            controlGear.SendSequence(daliSequence);
            return TypeChangeStepResult.SendCommand;
          }
        case "p209_ActualRgb":
          {
            daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
            int rgb = parChangeManager.ActualChangeItem.PropertyValue;
            byte red = (byte)((rgb & 0xFF0000) >> 16);
            byte green = (byte)((rgb & 0xFF00) >> 8);
            byte blue = (byte)(rgb & 0xFF);
            // The channel bytes are passed by reference, so whatever ColorUtil.DT8NormRgb leaves
            // in them is what gets sent. Unlike the scene cases, activation command 226 is
            // appended.
            ColorUtil.DT8NormRgb(ref red, ref green, ref blue);
            daliSequence.AddTwoByteCommand(163, red);
            daliSequence.AddTwoByteCommand(195, green);
            daliSequence.AddTwoByteCommand(197, blue);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 235);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 226);
            controlGear.SendSequence(daliSequence);
            return TypeChangeStepResult.SendCommand;
          }
        case "p209_ActualRgbw":
          {
            daliSequence = new DaliSequence(TypePriority.Change, parChangeManager.DlgDaliSequenceResult);
            int rgbw = parChangeManager.ActualChangeItem.PropertyValue;
            byte red = (byte)((rgbw & 0xFF0000) >> 16);
            byte green = (byte)((rgbw & 0xFF00) >> 8);
            byte blue = (byte)(rgbw & 0xFF);
            byte white = (byte)((rgbw & 0xFF000000u) >> 24);
            // Same as the RGB case but with white normalised alongside the other channels before
            // the second triplet and the activation command.
            ColorUtil.DT8NormRgb(ref red, ref green, ref blue, ref white);
            daliSequence.AddTwoByteCommand(163, red);
            daliSequence.AddTwoByteCommand(195, green);
            daliSequence.AddTwoByteCommand(197, blue);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 235);
            daliSequence.AddTwoByteCommand(163, white);
            daliSequence.AddTwoByteCommand(195, 0);
            daliSequence.AddTwoByteCommand(197, 0);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 236);
            daliSequence.AddTwoByteCommand(193, 8);
            daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 226);
            controlGear.SendSequence(daliSequence);
            return TypeChangeStepResult.SendCommand;
          }
        // Any unhandled property returns Nothing and sends no sequence.
        default:
          return result;
      }
    }

    /// <summary>
    /// Change replies are not evaluated. Every finished change sequence gets false.
    /// </summary>
    public override bool SetChangeStepResult(ChangeManager parChangeManager, DaliSequence parSequence)
    {
      return false;
    }

    public bool CheckTw()
    {
      return false;
    }

    public bool CheckRgb()
    {
      return false;
    }

    public bool CheckRgbw()
    {
      return false;
    }
  }
}
