/*
 * Models one DALI input device on a bus port. It holds the device's values as validity-tracked
 * data items and keeps a child container of input channels sized from the device's channel count.
 * Init builds the items from a static descriptor list that InitClass fills once, so every name
 * looked up must be in that list. During a scan, ScanStep sends a query sequence for the scan
 * manager's current item name, and SetScanStepResult writes the replies back into the matching
 * item. GetDaliItem handles observed bus frames: signal frames set a channel's last event,
 * commands change modes or the short address, and replies fill items, some of them built from two
 * consecutive replies.
 */
using System;
using System.Text;
using Common;
using DaliCommunication;


namespace DaliInputDevice
{
 /// <summary>
 /// Instances live below an InputDeviceContainer. The device tells that container to recompute its
 /// channel list whenever its own channel count changes: on creation, on SetChannelSize and on
 /// Destructor.
 /// </summary>
 public class InputDevice : ElementDataItems
 {
  /// <summary>
  /// Shared by every instance and built once by InitClass. Init, FillDataItemDiscriptorList and the
  /// scan code all look up descriptors in it by name.
  /// </summary>
  public static DataItemDiscriptorList dataItemList;
  /// <summary>
  /// Parent container; may be null, and every use below checks it before calling into it.
  /// </summary>
  public InputDeviceContainer inputDeviceContainer;
  /// <summary>
  /// Passed to the change-logged items and the channel container in Init, so it must be assigned
  /// before Init runs. The one-argument constructor leaves it null.
  /// </summary>
  public DataChangeLog dataChangeLog;
  public InputChannelContainer inputChannelContainer;

  /// <summary>
  /// Set at the end of GetDaliItem, which only reaches that point for reply frames, so this holds
  /// the previous reply. The low-byte reply to Cmd_C10152 uses it to decide which value it
  /// completes.
  /// </summary>
  DaliItem lastCommand;
  /// <summary>
  /// Memory bank created in Init with bank number 0; ReadXmlElement reuses it for XML entries whose
  /// bankNumber attribute is 0.
  /// </summary>
  public MemoryBank_InputDevice memoryBank;

  /// <summary>
  /// Index of this device's port inside the parent's daliPortContainer; ScanStep also compares it
  /// with the scan manager's port.
  /// </summary>
  public ValidByte port;
  /// <summary>
  /// 255 marks a device without a short address; display code shows it as "MASK".
  /// </summary>
  public ValidByte shortAddress;
  public ValidByte version;
  public ValidByte channelSize;
  public ValidByte dtr;
  public ValidByte dtr1;
  public ValidByte dtr2;
  public ValidByte status;
  public ValidBool deviceError;
  public ValidBool signalMode;
  public ValidBool quiescentMode;
  public ValidBool inTheLoop;
  public ValidBool missingShortAddress;
  public ValidByte randomHigh;
  public ValidByte randomMid;
  public ValidByte randomLow;
  /// <summary>
  /// Filled only from the pair of replies Cmd_C10160 and Cmd_C10161, combined in queryLastEvent.
  /// </summary>
  public ValidUInt16 lastEvent;
  /// <summary>
  /// Accumulates the high byte from Cmd_C10160 until Cmd_C10161 supplies the low byte; it is reset
  /// to 0 only after a non-zero value is stored.
  /// </summary>
  ushort queryLastEvent;
  public ValidBool missingReply;
  public ValidBool invalidReply;

  /// <summary>
  /// Used as the middle byte of most three-byte query frames that ScanStep builds.
  /// </summary>
  public const byte constMidByte = 0b1100_0000;

  [System.ComponentModel.Browsable(false)]
  public override ValidString Titel
  {
    get
    {
     ValidString ret;
     // Looks up two titles for this device, the coupler part and the sub-coupler part, both with
     // index 0.
     var titel = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputCoupler, this, 0);
     var titel1 = DeviceTitel.GetDeviceTitelByDeviceClass(TypeDeviceTitelClass.InputSubCoupler, this, 0);
     // With both titles valid the result is a new string joined by a dot, for example "3" and "2"
     // give "3.2". With only the first title valid, that title's own ValidString is returned.
     // Otherwise the result is a new ValidString with no text set.
     if (titel != null && titel.Titel.Valid)
      if (titel1 != null && titel1.Titel.Valid)
      {
       ret = new ValidString();
       ret.ValidText = titel.Titel.Text + "." + titel1.Titel.Text;
      }
      else
       return titel.Titel;
     else
      ret = new ValidString();
     return ret;
    }
  }

  /// <summary>
  /// Address byte with bit 0 set, used as the first byte of every query frame in ScanStep. For
  /// short address 5: 5 &lt;&lt; 1 = 10, then | 1 gives 11 (0b0000_1011).
  /// </summary>
  public byte HighByteEins => (byte)((shortAddress.Wert << 1) | 1);

  /// <summary>
  /// The same shift without bit 0; short address 5 gives 10.
  /// </summary>
  public byte HighByte => (byte)((shortAddress.Wert << 1));
   
  public DaliPort DaliPort
  {
   get
   {
    // Returns null when there is no parent container or port container, which makes SendSequence
    // return false.
    if (inputDeviceContainer != null && inputDeviceContainer.daliPortContainer != null)
    {
     return (DaliPort)inputDeviceContainer.daliPortContainer.GetElement(port.Wert);
    }
    return null;
   }
  }
 
  public DeviceTitel DeviceTitel
  {
   get
   {
    // Looked up by XML name among this element's children; the as-cast yields null if no
    // DeviceTitel is found.
    return GetElementByXmlName("DeviceTitel" ) as DaliCommunication.DeviceTitel;
   }
  }

  public ValidUInt32 RandomAddress
  {
   get
   {
    // Stays invalid unless all three random bytes are valid.
    ValidUInt32 ret = new ValidUInt32();
    if (randomHigh.Valid && randomMid.Valid && randomLow.Valid)
     ret.ValidWert = (uint)(randomHigh.Wert) << 16 | (uint)(randomMid.Wert) << 8 | randomLow.Wert;
    return ret;
   }
  }
  
  public static void InitClass()
  {
   // Runs its body only while the shared list is still null, so later calls keep the first list.
   if (dataItemList == null)
   {
    dataItemList = new DataItemDiscriptorList();     
    // Some names here, such as plugPlayType, resolution, inputValue and displayValue, have no
    // field in this class. They are still available for column lists and for the scan item names
    // handled in SetScanStepResult.
    dataItemList.list.Add(new DataItemDiscriptor("guid",100)); 
    dataItemList.list.Add(new DataItemDiscriptor("toString",150));
    dataItemList.list.Add(new DataItemDiscriptor("port"));
    dataItemList.list.Add(new DataItemDiscriptor("shortAddress",75));
    dataItemList.list.Add(new DataItemDiscriptor("version",75));
    dataItemList.list.Add(new DataItemDiscriptor("plugPlayType",75)); 
    dataItemList.list.Add(new DataItemDiscriptor("channelSize",75));
    dataItemList.list.Add(new DataItemDiscriptor("resolution",75));
    dataItemList.list.Add(new DataItemDiscriptor("configurationFeature",75));
    dataItemList.list.Add(new DataItemDiscriptor("lastEvent",75));
    dataItemList.list.Add(new DataItemDiscriptor("dtr"));
    dataItemList.list.Add(new DataItemDiscriptor("dtr1"));
    dataItemList.list.Add(new DataItemDiscriptor("dtr2"));
    dataItemList.list.Add(new DataItemDiscriptor("status"));
    dataItemList.list.Add(new DataItemDiscriptor("deviceError"));
    dataItemList.list.Add(new DataItemDiscriptor("signalMode"));
    dataItemList.list.Add(new DataItemDiscriptor("quiescentMode"));
    dataItemList.list.Add(new DataItemDiscriptor("inTheLoop"));
    dataItemList.list.Add(new DataItemDiscriptor("missingShortAddress"));
    dataItemList.list.Add(new DataItemDiscriptor("randomHigh",75));
    dataItemList.list.Add(new DataItemDiscriptor("randomMid",75));
    dataItemList.list.Add(new DataItemDiscriptor("randomLow",75));   
    dataItemList.list.Add(new DataItemDiscriptor("inputValue",75));   
    dataItemList.list.Add(new DataItemDiscriptor("displayValue",75));    
    dataItemList.list.Add(new DataItemDiscriptor("missingReply",75));
    dataItemList.list.Add(new DataItemDiscriptor("invalidReply",75));
   }
  }

  public void Init(InputDeviceContainer inputDeviceContainer)
  {
   xmlName = "InputDevice";
   name = "InputDevice";
   this.inputDeviceContainer = inputDeviceContainer;
   // Builds the shared descriptor list before the lookups below; without it GetDataItemByName
   // would run on a null list.
   if (dataItemList == null)
    InitClass();
   // Bank 0 is added first as a child element, so GetMemoryBank(0) and ReadXmlElement can find it.
   memoryBank = new MemoryBank_InputDevice(this, 0);
   Add(memoryBank);

   guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
   dataItems.Add(guid);   
   port = new ValidByte(dataItemList.GetDataItemByName("port"), this );
   dataItems.Add(port);   
   shortAddress = new ValidByte(dataItemList.GetDataItemByName("shortAddress"), this );
   // Starts the address at 255, so a new device shows as "MASK" until a real address is set.
   shortAddress.Wert = 255;
   dataItems.Add(shortAddress);   
   version = new ValidByte(dataItemList.GetDataItemByName("version"), this );
   dataItems.Add(version);   
   channelSize = new ValidByte(dataItemList.GetDataItemByName("channelSize"), this );
   dataItems.Add(channelSize);   
   // Items created with dataChangeLog take the log as it is at this moment. Items such as port,
   // dtr or missingReply are created without the log.
   lastEvent = new ValidUInt16(dataItemList.GetDataItemByName("lastEvent"), this, dataChangeLog);
   dataItems.Add(lastEvent);   
   dtr = new ValidByte(dataItemList.GetDataItemByName("dtr"), this );
   dataItems.Add(dtr);   
   dtr1 = new ValidByte(dataItemList.GetDataItemByName("dtr1"), this );
   dataItems.Add(dtr1);   
   dtr2 = new ValidByte(dataItemList.GetDataItemByName("dtr2"), this );
   dataItems.Add(dtr2);   
   status = new ValidByte(dataItemList.GetDataItemByName("status"), this, dataChangeLog);
   dataItems.Add(status);   
   deviceError = new ValidBool(dataItemList.GetDataItemByName("deviceError"), this, dataChangeLog);
   dataItems.Add(deviceError);   
   signalMode = new ValidBool(dataItemList.GetDataItemByName("signalMode"), this, dataChangeLog);
   dataItems.Add(signalMode);   
   quiescentMode = new ValidBool(dataItemList.GetDataItemByName("quiescentMode"), this, dataChangeLog);
   dataItems.Add(quiescentMode);   
   inTheLoop = new ValidBool(dataItemList.GetDataItemByName("inTheLoop"), this, dataChangeLog);
   dataItems.Add(inTheLoop);   
   missingShortAddress = new ValidBool(dataItemList.GetDataItemByName("missingShortAddress"), this, dataChangeLog);
   dataItems.Add(missingShortAddress);   
   randomHigh = new ValidByte(dataItemList.GetDataItemByName("randomHigh"), this, dataChangeLog);
   dataItems.Add(randomHigh);   
   randomMid = new ValidByte(dataItemList.GetDataItemByName("randomMid"), this, dataChangeLog);
   dataItems.Add(randomMid);   
   randomLow = new ValidByte(dataItemList.GetDataItemByName("randomLow"), this, dataChangeLog);
   dataItems.Add(randomLow);   
   missingReply = new ValidBool(dataItemList.GetDataItemByName("missingReply"), this );
   dataItems.Add(missingReply);   
   invalidReply = new ValidBool(dataItemList.GetDataItemByName("invalidReply"), this );
   dataItems.Add(invalidReply);

   // The channel container is created after all device items, then added with
   // TypeMessageFilter.Nothing.
   inputChannelContainer = new InputChannelContainer(this, dataChangeLog);
   Add(inputChannelContainer, TypeMessageFilter.Nothing);
   // Lets the parent container account for this device's channels once it exists.
   if (inputDeviceContainer != null && inputDeviceContainer.inputChannelContainer != null)
    inputDeviceContainer. inputChannelContainer.UpdateChannelSize(this);                  
  }
    
  public InputDevice(InputDeviceContainer inputDeviceContainer )
  {
   Init(inputDeviceContainer );
  }
    
  public InputDevice(InputDeviceContainer inputDeviceContainer, DataChangeLog dataChangeLog)
  {
   this.dataChangeLog = dataChangeLog;
   Init(inputDeviceContainer );
  }

  /// <summary>
  /// Init creates the guid item, so a fresh Guid can only be written after Init has run.
  /// </summary>
  public InputDevice(InputDeviceContainer inputDeviceContainer, DataChangeLog dataChangeLog, bool makeGuid )
  {   
   this.dataChangeLog = dataChangeLog;
   Init(inputDeviceContainer);
   if (makeGuid)
   {
    Guid tmpGuid = Guid.NewGuid();
    guid.ValidText = tmpGuid.ToString();
   }
 }

  /// <summary>
  /// Drops the channel count to 0 and asks the parent to recompute, so the removed device's
  /// channels no longer count there.
  /// </summary>
  public override void Destructor()
  {   
   channelSize.Wert = 0;
   if (inputDeviceContainer != null && inputDeviceContainer.inputChannelContainer != null)
    inputDeviceContainer.inputChannelContainer.UpdateChannelSize(this);
  }

  public override void SendMessage(ChangeMessage message)
  {
   // A value change of any random-address byte on this device also emits a change for the derived
   // "randomAddress" item. After that the original message is passed to the base class in every
   // case.
   if (message.element == this && message.type == TypeMessage.ChangeValue)
   {
    if (message.name == "randomHigh" || message.name == "randomMid" || message.name == "randomLow")
     SendChangeMessage("randomAddress");
   }
   base.SendMessage(message);
  }

  public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
  {
   // Own descriptors are added only when deep lies in 1..deepMax; the base class is called at
   // every depth.
   if (deep <= deepMax && deep > 0)
   {
    if (onlyDefault)
    {
     // The default set holds five columns: toString, port, shortAddress, inputValue and
     // displayValue. Otherwise the whole shared list is added.
     list.AddItem(dataItemList.GetDataItemByName("toString"));
     list.AddItem(dataItemList.GetDataItemByName("port"));
     list.AddItem(dataItemList.GetDataItemByName("shortAddress"));
     list.AddItem(dataItemList.GetDataItemByName("inputValue"));
     list.AddItem(dataItemList.GetDataItemByName("displayValue"));
    }
    else
    {
     list.AddList(dataItemList);
    }
   }
   base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
  }

  public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
  {   
   switch (discriptor.Name)
   {
    case "port":
     return new StringObject(DaliHelper.PortToString(port.Wert), true);
    case "shortAddress":
     // 255 is shown as "MASK". Other values are shown as-is, or plus one when the "startWithOne"
     // option is on, so address 5 reads "6". The sum is an int, so 254 gives "255" without byte
     // overflow.
     if (shortAddress.Wert == 255)
      return new StringObject("MASK", true);
     else
     {
      if (Options.GetOptionBool("startWithOne"))
       return new StringObject((shortAddress.Wert + 1 ).ToString());
      else
       return new StringObject(shortAddress.Wert.ToString());
     }
    case "randomAddress":
     // The three random bytes are handed over as separate items so that helper can judge each
     // one's validity.
     return DaliHelper.RandomAddressToStringObject(randomHigh, randomMid, randomLow);
    case "titel":
     return Titel.ToStringObject();
    case "gtin":
     // Passed to the base class just like the default case below.
     return base.GetDataItemStringObject(discriptor);
    case "toString":
     return new StringObject(ToString(), true);
   }
   return base.GetDataItemStringObject(discriptor);
  }

  public override string ToString()
  {   
   StringBuilder str = new StringBuilder();
   str.Append( "InputDevice");
   str.Append(": ");
   // Builds "InputDevice: " followed by the port text. Then comes "-MASK" for address 255, or else
   // the short address item's own ToString output with no separator.
   str.Append(DaliHelper.PortToString(port.Wert));      
   if (shortAddress.Wert == 255)
    str.Append("-MASK");
   else
    str.Append(shortAddress.ToString());
   return str.ToString();
  }

  public override void SetInvalid( DataItemDiscriptorList parList, object parTag  )
  {
   // With no list, every item is cleared except the identity items guid, shortAddress, port and
   // version. With a list, only the named parameters are cleared; shortAddress and port are kept,
   // but version can be cleared.
   if (parList == null)
   {
    foreach (ValidBase valid in dataItems)
     if (valid.Name != "guid" && valid.Name != "shortAddress" && valid.Name != "port" && valid.Name != "version")
      valid.Clear();
   }
   else
    for (int i = 0; i < parList.Count; i++)
    {
     var v = GetParameterByName(parList[i].Name);
     if (v != null && v.Name != "shortAddress" && v.Name != "port"  )
      v.Clear();
    }

   // Channels and memory banks 0 and 2 are invalidated in both cases; a bank that is not present
   // is skipped.
   inputChannelContainer.SetInvalid(parList, parTag);

   MemoryBank_InputDevice memoryBank_InputDevice = null;
   memoryBank_InputDevice = GetMemoryBank(0);
   if (memoryBank_InputDevice != null)
    memoryBank_InputDevice.SetInvalid();

   memoryBank_InputDevice = GetMemoryBank(2);
   if (memoryBank_InputDevice != null)
    memoryBank_InputDevice.SetInvalid();
  }

  public MemoryBank_InputDevice GetMemoryBank(byte bankNumber)
  {
   // Walks the matching children by increasing index until the lookup returns null, and returns
   // the first bank whose number matches. If none matches, it returns null.
   int deep = 0;
   while (true)
   {
    MemoryBank_InputDevice memoryBank = GetElementByXmlName("MemoryBank_InputDevice", deep) as MemoryBank_InputDevice;
    if (memoryBank != null)
    { if (memoryBank.bankNumber == bankNumber)
       return memoryBank;
    }
    else
     break;
    deep++;
   }
   return null;
  }

  public void SetChannelSize(byte size)
  {
   // Sizes of 128 and more are ignored entirely, leaving the old size and channels in place, since
   // channel numbers are limited to 1..127.
   if (size < 128 )
   {
    channelSize.ValidWert = size;
    // Resizes this device's channel list first, then tells the parent container so its totals
    // include the new count.
    inputChannelContainer.SetChannelSize(channelSize.Wert);
    if (inputDeviceContainer != null && inputDeviceContainer.inputChannelContainer != null)
     inputDeviceContainer.inputChannelContainer.UpdateChannelSize(this);
   }
  }

  public InputChannel GetInputChannel(byte channel, bool makeNew)
  {  
   // Channel numbers are 1-based: channel n is element n - 1. Channel 0 or numbers above 127 give
   // null.
   if (inputChannelContainer == null || channel == 0 || channel > 127)
    return null;
   // When the channel is beyond the current count, makeNew grows the size to that channel number;
   // otherwise null is returned. For example, with Count 2 and channel 4, SetChannelSize(4) runs
   // and element 3 is returned.
   if (inputChannelContainer.Count < channel)
    if (makeNew )
    {      
     SetChannelSize(channel);
    }
    else
     return null;
   return inputChannelContainer.GetElement(channel - 1) as InputChannel;   
  }

  public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager )
  {
   DaliSequence sequence = null;
   // Devices on other ports report Ok at once, so the scan manager can move on without sending
   // anything.
   if (port.Wert != scanManager.Port )
    return TypeQueryDataItemResult.Ok;
   // Skips the query when the scan is limited to invalid items and CheckScanOnlyIfInvalid returns
   // true for this device.
   if (CheckScanOnlyIfInvalid(scanManager, dataItems))
    return TypeQueryDataItemResult.Ok;

   // The item name selects the frames to send. Item names without a case return Ok and send
   // nothing.
   switch (scanManager.GetItemName())
   {
    case "channelSize":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 154);
     break;
    case "masterInputValue":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, 193, 0);
     sequence.AddThreeByteCommand(HighByteEins, 194, 0, null);
     break;
    case "masterRealInputValue":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 155);
     sequence.AddThreeByteCommand(HighByteEins, 193, 0, null);
     sequence.AddThreeByteCommand(HighByteEins, 194, 0, null);
     break;
    case "masterDisplayValue":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, 196, 0);
     break;
    case "masterConfigurationId":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, 198, 0);
     sequence.AddThreeByteCommand(HighByteEins, constMidByte, 152, null);
     break;
    case "status":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 144);
     break;
    case "deviceError":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 145);
     break;
    case "quiescentMode":                                                                                              
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 148);
     break;
    case "inTheLoop":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 149);
     break;
    case "missingShortAddress":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 150);
     break;
    case "version":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 151);
     break;
    case "randomHigh":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 194);
     break;
    case "randomMid":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 195);
     break;
    case "randomLow":
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 196);
     break;
    case "randomAddress":
     // Sends the three single-byte random queries in high, mid, low order. SetScanStepResult
     // relies on this order when it reads replies 0, 1 and 2.
     sequence = new DaliSequence(TypePriority.Low, HighByteEins, constMidByte, 194);
     sequence.AddThreeByteCommand(HighByteEins, constMidByte, 195, null);
     sequence.AddThreeByteCommand(HighByteEins, constMidByte, 196, null);
     break;
    default:
     return TypeQueryDataItemResult.Ok;
   }
   scanManager.SendSequence(sequence );
   // Run tells the scan manager that a sequence is out and a result will come back through
   // SetScanStepResult.
   return TypeQueryDataItemResult.Run;
  }

  public override bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
  {
   // Replies are written only when the scan manager says results should be stored now; in every
   // case the method returns false.
   if (scanManager.StoreResultNow)
   {
    switch (scanManager.GetItemName())
    {
     case "plugPlayType":
      inputChannelContainer?.Master_PlugAndPlayType_ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer );
      break;
     case "channelSize":
      channelSize.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      // A valid count also resizes the channel list through SetChannelSize, so a count of 128 or
      // more is stored but leaves the channels as they are.
      if (channelSize.Valid)
       SetChannelSize(channelSize.Wert);
      break;
     case "resolution":
      inputChannelContainer?.Master_Resolution_ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "status":
      status.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "deviceError":
      deviceError.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "signalMode":
      signalMode.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "quiescentMode":
      quiescentMode.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "inTheLoop":
      inTheLoop.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "missingShortAddress":
      missingShortAddress.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "version":
      version.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "randomHigh":
      randomHigh.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "randomMid":
      randomMid.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "randomLow":
      randomLow.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      break;
     case "randomAddress":
      // Reply indexes 0, 1 and 2 match the order of the three frames ScanStep queued for
      // "randomAddress".
      randomHigh.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      randomMid.ClearSetReplay(sequence.GetReplyType(1), sequence.GetReplyValue(1), scanManager.errorContainer);
      randomLow.ClearSetReplay(sequence.GetReplyType(2), sequence.GetReplyValue(2), scanManager.errorContainer);
      break;
    }
   }
   return false;
  }

  public override void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode  )
  {
   // Signal frames and command frames return inside their cases, so only reply frames reach the
   // end, where lastCommand is set. Any other group returns at once.
   switch (daliItem.group)
   {
    case TypDaliItemGroup.Signal:
     InputChannel signalChannel = null;
     if ((daliItem.data & 0b1000000000000000) != 0)  // Master
     {
      // A master signal goes to channel 0 only when the device has exactly one channel; otherwise
      // it is dropped.
      if (channelSize.Wert == 1)
       signalChannel = inputChannelContainer.GetElement(0) as InputChannel;
     }
     else
     {
      // Bits 8 to 15 hold the channel number, and the channel is element number - 1. For data
      // 0x0305 the channel number is 3, so element 2 gets event 5 from the low byte.
      var thirdByte = (byte)((daliItem.data & 0b1111111100000000) >> 8);
      signalChannel = inputChannelContainer.GetElement(thirdByte - 1) as InputChannel;
     }
     if (signalChannel != null)
     {
      byte tmpByte = (byte)((daliItem.data & 0b11111111));
      signalChannel.lastSendEvent.ValidWert = tmpByte;
     }
     return;
    case TypDaliItemGroup.Command:
     // A command that has to be sent twice is applied only on its confirmed second copy, which has
     // twice set to Yes.
     if (daliItem.IsTwice && daliItem.twice != TypeTwice.Yes)
      return;
     switch (daliItem.cmdNr)
     {
      case TypeCmdNr.Cmd_C10032:
       ResetCommand(false);
       break;
      case TypeCmdNr.Cmd_C10033:
       ResetCommand(true);
       break;
      case TypeCmdNr.Cmd_C10039:
       // Mode changes are applied to the device item and to the channel container's master signal
       // state together, with the frame's timestamps for the change log.
       if (daliItem.twice != 0)
       {
        signalMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
        inputChannelContainer?.SetMaster_SignalEnabled_SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
       }
       break;
      case TypeCmdNr.Cmd_C10040:
       if (daliItem.twice != 0)
       {
        signalMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
        inputChannelContainer?.SetMaster_SignalEnabled_SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
       }
       break;
      case TypeCmdNr.Cmd_C10041:
       if (daliItem.twice != 0)
       {
        quiescentMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
       }
       break;
      case TypeCmdNr.Cmd_C10042:
       if (daliItem.twice != 0)
       {
        quiescentMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
       }
       break;
      case TypeCmdNr.Cmd_C10128:
       {
        // The new short address comes from dtr, so nothing happens while dtr is invalid.
        if (!dtr.Valid)
         return;
        byte tempAdress;
        // 0xFF keeps the "no address" value 255. Otherwise bit 7 is cleared and the byte shifted
        // right: dtr 0x0B gives 11 >> 1 = 5.
        if (dtr.Wert == 0b11111111)
         tempAdress = 0b11111111;
        else
         tempAdress = (byte)((dtr.Wert & 0b01111111) >> 1);
        if (tempAdress < 64 || tempAdress == 0b11111111)
         if (inputDeviceContainer != null)
          inputDeviceContainer.UpdateShortAddress(this, tempAdress);
         else
          shortAddress.ValidWert = tempAdress;
       }
       break;
      case TypeCmdNr.Cmd_C11003: // Cmd_SetDisplayValue
       // Third byte 0 targets the channel container's master value. Any other third byte is a
       // 1-based channel number, and that channel must already exist because makeNew is false.
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.SetMaster_DisplayValue_SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, dtr.Wert );
       else
       {                                                          
        InputChannel inputChannel11 = GetInputChannel(daliItem.thirdByte, false );
        if (inputChannel11 != null && dtr.Valid)
         inputChannel11.displayValue.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, dtr.Wert);
       }
       break;
      case TypeCmdNr.Cmd_C11005: // Cmd_SetConfigurationId
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.SetMaster_ConfigurationId_SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, (ushort)((dtr1.Wert << 8) | dtr.Wert));
       else
       {
        InputChannel inputChannel11 = GetInputChannel(daliItem.thirdByte, false);
        // The channel value is written when at least one of the two registers is valid.
        if (inputChannel11 != null && (dtr1.Valid || dtr.Valid) )
         inputChannel11.configurationId.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, (ushort)((dtr1.Wert << 8) | dtr.Wert));
       }
       break;
      case TypeCmdNr.Cmd_C11016: // Cmd_EnableSignal
       if (daliItem.thirdByte == 0)
       { }
       else
       {
        InputChannel inputChannel11 = GetInputChannel(daliItem.thirdByte, false);
        if (inputChannel11 != null)
         inputChannel11.SignalMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
       }
       break;
      case TypeCmdNr.Cmd_C11017: // Cmd_SuppressSignals
       if (daliItem.thirdByte == 0)
       { }
       else
       {
        InputChannel inputChannel11 = GetInputChannel(daliItem.thirdByte, false);
        if (inputChannel11 != null)
         inputChannel11.signalMode.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false); 
       }
       break;
     }
     return;
    case TypDaliItemGroup.Reply:
     switch (daliItem.cmdNr)
     {
      case TypeCmdNr.Cmd_C10144: // Cmd_QueryNumberOfTheCauseOfErrorAndSpecialMode
       // Each reply is stored through ClearSetReplay, which receives the reply type as well as the
       // reply byte.
       status.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       break;
      case TypeCmdNr.Cmd_C10145:
       deviceError.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
       break;
      case TypeCmdNr.Cmd_C10147:
       signalMode.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       // With a known version of 0 or 1 and at least one channel, the same reply is also copied to
       // channel 0's signal mode.
       if (version.Valid && version.Wert <= 1 && inputChannelContainer.Count >= 1)
        (inputChannelContainer[0] as InputChannel)?.signalMode.ClearSetReplayWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       break;

      case TypeCmdNr.Cmd_C10148:
       quiescentMode.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
       break;
      case TypeCmdNr.Cmd_C10149: // Cmd_QueryInTheLoopState
       inTheLoop.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
       break;
      case TypeCmdNr.Cmd_C10150: // Cmd_QueryNumberTheLatestMissingShortAddress
       missingShortAddress.ClearSetReplay(daliItem.ReplyType, daliItem.reply);
       break;
      case TypeCmdNr.Cmd_C10151:
       version.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       break;
      case TypeCmdNr.Cmd_C10152:
       // The reply is kept in dtr. If the previous reply was the high byte of a configuration
       // feature or configuration id, it also completes that value as its low byte, on the master
       // or on the channel named by that reply's third byte.
       dtr.ValidWert = daliItem.reply;
       if (lastCommand != null)
        switch (lastCommand.cmdNr)
        {
         case TypeCmdNr.Cmd_C10158: // querySetConfigurationFeature
          inputChannelContainer?.Master_ConfigurationFeature_ClearSetReplayLowWithChangeLog(daliItem, daliItem.ReplyType, daliItem.reply);
          break;
         case TypeCmdNr.Cmd_C11006: // Cmd_QuerySetConfigurationId
          if (lastCommand.thirdByte == 0)
           inputChannelContainer?.Master_ConfigurationId_ClearSetReplayLowWithChangeLog(daliItem, daliItem.ReplyType, daliItem.reply);
          else
          {
           // makeNew is true here, so a reply for a channel beyond the current count grows the
           // channel list.
           InputChannel inputChannel = GetInputChannel(lastCommand.thirdByte, true);
           inputChannel?.configurationId.SetReplayLowWithChangeLog(daliItem, daliItem.ReplyType, daliItem.reply);
          }
          break;
         case TypeCmdNr.Cmd_C11009: // Cmd_QuerySetConfigurationFeature
          if (lastCommand.thirdByte == 0)
           inputChannelContainer?.Master_ConfigurationFeature_ClearSetReplayLowWithChangeLog(daliItem, daliItem.ReplyType, daliItem.reply);
          else
          {
           InputChannel inputChannel = GetInputChannel(lastCommand.thirdByte, true);
           inputChannel?.configurationFeature.SetReplayLowWithChangeLog(daliItem, daliItem.ReplyType, daliItem.reply);
          }
          break;
        }
       break;
      case TypeCmdNr.Cmd_C10153:  // Cmd_QueryDeviceTypePlugAndPlayCode     
       inputChannelContainer?.Master_PlugAndPlayType_ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       break;
      case TypeCmdNr.Cmd_C10154:
       channelSize.ClearSetReplayWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       // As in the scan path, a valid count resizes the channel list.
       if (channelSize.Valid)
        SetChannelSize(channelSize.Wert);
       break;
      case TypeCmdNr.Cmd_C10155:
       inputChannelContainer?.Master_Resolution_ClearSetReplayWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       break;

      case TypeCmdNr.Cmd_C10156: // Cmd_QueryDTR_1
       dtr1.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       break;
      case TypeCmdNr.Cmd_C10157: // Cmd_QueryDTR_2
       dtr2.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       break;
      case TypeCmdNr.Cmd_C10158: // querySetConfigurationFeature
       inputChannelContainer?.Master_ConfigurationFeature_ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       break;
      case TypeCmdNr.Cmd_C10194:
       randomHigh.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       break;
      case TypeCmdNr.Cmd_C10195:
       randomMid.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       break;
      case TypeCmdNr.Cmd_C10196:
       randomLow.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       break;
      case TypeCmdNr.Cmd_C10160:  // QUERY_LAST_EVENT_HIGH
       // The high byte starts a new 16-bit value and overwrites whatever was left in the
       // accumulator.
       queryLastEvent = (ushort)(daliItem.reply << 8);
       break;
      case TypeCmdNr.Cmd_C10161:  // QUERY_LAST_EVENT
       // The low byte is ORed in: replies 0x12 and then 0x34 give 0x1234. A combined value of 0 is
       // not stored and leaves lastEvent unchanged.
       queryLastEvent |= daliItem.reply;
       if (queryLastEvent != 0)
       {
        lastEvent.ValidWert = queryLastEvent;
        queryLastEvent = 0;
       }
       break;
      case TypeCmdNr.Cmd_C11001: // Cmd_QueryInputValue1
       if (daliItem.thirdByte != 0)
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true );
        if (inputChannel != null)
         inputChannel.inputValue.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       }
       break;
      case TypeCmdNr.Cmd_C11002: // Cmd_QueryInputValue2
       if (daliItem.thirdByte != 0)
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        if (inputChannel != null)
        {
         inputChannel.inputValue.SetReplayLowWithChangeLog(daliItem, daliItem.ReplyType, daliItem.reply);
         // After the low byte, inputValueOdd mirrors bit 0 of the full value: 0x1235 gives true
         // and 0x1234 false. A non-value reply or an invalid value clears it.
         if (daliItem.ReplyType == TypeReply.Value && inputChannel.inputValue.Valid)
         {
          if ((inputChannel.inputValue.Wert & 1) != 0)
           inputChannel.inputValueOdd.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, true);
          else
           inputChannel.inputValueOdd.SetWertWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, false);
         }
         else
          inputChannel.inputValueOdd.Clear();
        }
       }
       break;
      case TypeCmdNr.Cmd_C11004: // Cmd_QueryNumberAssignedForKNXUseValue
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.Master_DisplayValue_ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       else
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        inputChannel?.displayValue.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       }
       break;
      case TypeCmdNr.Cmd_C11006: // Cmd_QuerySetConfigurationId
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.Master_ConfigurationId_ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       else
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        inputChannel?.configurationId.ClearSetReplayHighWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       }
       break;
      case TypeCmdNr.Cmd_C11007: // Cmd_QueryDeviceTypePlugAndPlayCodeFromCommandDeviceTypesIfEventsAreSentExplicitly
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.Master_PlugAndPlayType_ClearSetReplayWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       else
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        // Replies that reach a channel also update the device title container's entry for that
        // channel, but only when a title container exists and the port container's unit is present
        // and not an IoT board.
        inputChannel?.plugPlayType.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
        if (inputChannel != null && inputDeviceContainer != null && inputDeviceContainer.deviceTitelContainer != null)
        {
         DaliCommunication.DaliUnit_Base daliUnit = inputDeviceContainer.daliPortContainer.daliUnit;
         bool writeTitelChange = false;
         if (daliUnit != null)
         {
          if (!daliUnit.IotBoard || writeTitelChange )
           inputDeviceContainer.deviceTitelContainer.UpdateInputDeviceChannel(inputChannel);

         }
        }
       }
       break;
      case TypeCmdNr.Cmd_C11008: // Cmd_QueryResolution
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.Master_Resolution_ClearSetReplayWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       else
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        inputChannel?.resolution.ClearSetReplayWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       }
       break;
      case TypeCmdNr.Cmd_C11009: // Cmd_QuerySetConfigurationFeature
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.Master_ConfigurationFeature_ClearSetReplayHighWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       else
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        inputChannel?.configurationFeature.ClearSetReplayHighWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       }
       break;
      case TypeCmdNr.Cmd_C11010: // Cmd_EventCounter
       if (daliItem.thirdByte != 0)
       {
        // The lookup with makeNew true runs only so the channel list grows to cover this channel
        // number; the reply itself is not stored.
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true );
       }
       break;
      case TypeCmdNr.Cmd_C11012: // Cmd_QueryCollectSignals
       if (daliItem.thirdByte == 0)
        inputChannelContainer?.Master_SignalMode_ClearSetReplayWithChangeLog( daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       else
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        inputChannel?.signalMode.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply );
       }
       break;
      case TypeCmdNr.Cmd_C11013: // Cmd_QueryInTheLoopsState
       if (daliItem.thirdByte != 0)
       {
        InputChannel inputChannel = GetInputChannel(daliItem.thirdByte, true);
        inputChannel?.inTheLoop.ClearSetReplayWithChangeLog(daliItem.absoluteTime, daliItem.time, daliItem, daliItem.ReplyType, daliItem.reply);
       }
       break;
     }
     break;
    default:
     return;
   }
   // Recorded only for replies, since signal and command frames returned earlier.
   lastCommand = daliItem;
  }

  /// <summary>
  /// Every reset sets the three random-address bytes to 255.
  /// </summary>
  void ResetCommand( bool parManufactureReset)
  {  
   randomHigh.ValidWert = 255;
   randomMid.ValidWert = 255;
   randomLow.ValidWert = 255;

   // The wider reset of registers, status, modes and every channel runs for the manufacture
   // variant, or when the known version is 3 (0b11).
   if (parManufactureReset || (version.Valid && version.Wert == 0b11) )
   {
    dtr.ValidWert = 0;
    dtr1.ValidWert = 0;
    dtr2.ValidWert = 0;
    status.Clear();
    deviceError.Clear();
    quiescentMode.ValidWert = false;
    inTheLoop.Clear();
    for(int i = 0;i < inputChannelContainer.Count; i++ )
    {
    InputChannel inputChannel = inputChannelContainer.GetElement(i) as InputChannel;
     if (inputChannel != null)
      inputChannel.ResetCommand();
    }
   }

   // Only the manufacture variant clears the short address to 255, and only through the parent
   // container.
   if (parManufactureReset && inputDeviceContainer != null)
    inputDeviceContainer.UpdateShortAddress(this, 255);

  }

  public bool SendSequence(DaliSequence daliSequence)
  {
   if (DaliPort != null)
    return DaliPort.SendSequence(daliSequence);
   return false;
  }

  public override void ReadXmlElement(XmlReader reader)
  {
   Element tmpElement = null;
   // Child XML elements are read into existing children where possible: a memory bank with
   // bankNumber 0 goes to the bank built in Init, and the channel container goes to the one built
   // in Init.
   switch (reader.Xml.Name )
   {
    case "MemoryBank_InputDevice":
     byte bank = 0;
     if (reader.Xml.ReadAttrByteX("bankNumber", ref bank) && bank == 0)
      tmpElement = memoryBank;
     else
     {
      // Any other bank, including one whose bankNumber attribute is missing, is created here and
      // added as a child before its XML is read.
      tmpElement = new MemoryBank_InputDevice(this, 255);
      Add(tmpElement);
     }
     break;
    case "InputChannelContainer":
     tmpElement = inputChannelContainer;
     break;
   }

   if (tmpElement != null)
   {
    tmpElement.ReadXml(reader);
    // A child with a valid guid after reading is registered in the GuidConnectionContainer carried
    // in reader.Tag, if there is one.
    if (tmpElement.guid != null && tmpElement.guid.Valid)
    {
     GuidConnectionContainer guidDiviceConnectionContainer = reader.Tag as GuidConnectionContainer;
     if (guidDiviceConnectionContainer != null)
      guidDiviceConnectionContainer.Add(tmpElement );
    }
   }
  }

  public override void ReadAttributeXml(XmlReader reader)
  {
   base.ReadAttributeXml(reader);
   // channelSize may have been read as a plain attribute. Passing it through SetChannelSize makes
   // the channel list and the parent container match it.
   if (channelSize.Valid )
    SetChannelSize(channelSize.Wert);
  }

  public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid )
  {
   // Always null, so no child container is created on request by XML name.
   return null;
  }
 }

  
}
