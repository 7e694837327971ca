/*
 * Describes how the memory banks of DALI control gear are laid out, and drives how they are
 * scanned, read and written. Each bank is a list of memory descriptors that map named data items
 * onto byte offsets. Bank 0 gets a fixed layout in Init, and further banks are built by the
 * private factory methods. A scan first decides whether a bank exists, using a sequence whose
 * replies give the gear version and the last bank number stored at bank 0 offset 2. Once the GTIN
 * and firmware bytes of bank 0 are valid, CheckForDeviceData passes them to UpdateGtin, which adds
 * product-specific banks to the owning ControlGear. The query and write builders attach a tag to
 * their commands, and the matching IfThis methods read that tag back to find the offset a reply
 * belongs to.
 */
using System;

using Common;

using DaliCommunication;
using System.Windows.Forms;
using Makaretu.Dns;

namespace DaliControlGear
  {
  /// <summary>
  /// One bank of one control gear; the gear is held in the inherited device field and is cast to
  /// ControlGear wherever gear data is needed.
  /// </summary>
  public class MemoryBank_ControlGear:DaliCommunication.MemoryBank
    {
    /// <summary>
    /// Nothing is the first member and so the default, which is what banks keep when no factory
    /// method sets a type: bank 0, the Power, OEM and Test banks, and banks from the plain
    /// constructors.
    /// </summary>
    public enum TypeMultiPurposCenter:int { Nothing,InfoPage,PowerConumption,TDI_Corridor,Outdor_3DIM,ConsLum,QTi,PTo,OT_Config,ThermProt,InfoPageOTp90,Emergency,ValuableData}
    /// <summary>
    /// Assigned by the factory methods on the bank they build; the default is Nothing.
    /// </summary>
    public TypeMultiPurposCenter multiPurposCenter;
    /// <summary>
    /// Starts as null, so the first non-null GTIN passed to UpdateGtin is always processed; after
    /// that, a repeated GTIN is ignored even if the firmware values differ.
    /// </summary>
    private string lastGtin;
    public override DeviceDataProviderItem.DeviceClass DeviceClass
      {
      // Every bank of this type reports Ballast, whatever its bank number.
      get { return DeviceDataProviderItem.DeviceClass.Ballast; }
      }

    /// <summary>
    /// Shared by both constructors. Stores the gear and the bank number, then fills the descriptor
    /// table: bank 0 gets the fixed layout below, and any other bank gets only the three header
    /// items at offsets 0, 1 and 2, and only when parNoDefaultForAll is false. The factory methods
    /// pass true so they can add their own header with their own category.
    /// </summary>
    public void Init(ControlGear parControlGear,Byte parBankNumber,bool parNoDefaultForAll)
      {
      this.device=parControlGear;
      this.bankNumber=parBankNumber;
      this.xmlName="MemoryBank_ControlGear";
      // For bank 3 this gives "ControlGear, Bank 3".
      this.name="ControlGear, Bank "+this.bankNumber.ToString();
      // Bank 0 ignores parNoDefaultForAll and always gets its full layout.
      if(this.bankNumber==0)
        {
        // Offsets 0 to 2 are read-only here. Offset 2 holds the last bank number: UpdateBankExist
        // and the scan handlers reach it by the name gMB_QtiLastMemoryBank, and SetLastMemBank
        // writes it by offset, so the name and the offset must stay together.
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_0","IDS_P_LastAddress","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly,false),0));
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_0","IDS_P_Checksum","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly,false),1));
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gMB_QtiLastMemoryBank","IDS_P_LastMemoryBank","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly,false),2));
        // The GTIN spans bytes 3 to 8, six bytes. CheckForDeviceData looks it up by the name
        // "gtin", and the error handler warns for any failed offset in this range.
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gtin","IDS_P_Gtin","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly|Common.TypeDataItemDescriptorFlags.ViewDefault,false),3,8));
        // versionMajor and versionMinor are single raw bytes 9 and 10 with no display text.
        // firmwareVersion below covers the same two bytes as one version-formatted item. The raw
        // items are what CheckForDeviceData converts for UpdateGtin.
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("versionMajor"),9));
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("versionMinor"),10));
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("firmwareVersion","IDS_P_FirmwareVersion","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly|Common.TypeDataItemDescriptorFlags.ViewDefault,false),9,10,TypeMemoryStringFormat.Version));
        // Three serial items overlap: serialNumber reads bytes 11 to 14, and the two that follow
        // read 11 to 18. Only serialNumber triggers the title refresh in CheckForDeviceData, while
        // the error handler warns for every offset from 11 to 18.
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("serialNumber","IDS_P_SerialNumber","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly|Common.TypeDataItemDescriptorFlags.ViewDefault,false),11,14));
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("serialNumberSyrovio","IDS_P_SerialNumberSyrovio","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly|Common.TypeDataItemDescriptorFlags.ViewDefault,false),11,18));
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("serialNumberEd2","IDS_P_SerialNumberSyrovio","IDS_C_Bank_0",75,Common.TypeDataItemDescriptorFlags.ReadOnly|Common.TypeDataItemDescriptorFlags.ViewDefault,false),11,18));
        // Offsets 25 and 26 match the 0x19 and 0x1A cases in SetScanStepResultErrorHandler, where
        // failed reads are accepted silently on gear whose version is 1 or lower.
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("deviceCount"),25));
        AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("deviceIndex"),26));
        }
      else
        {
        // With parNoDefaultForAll true, a non-zero bank starts empty and its creator must add
        // every descriptor itself.
        if(!parNoDefaultForAll)
          {
          // For bank 3 the category is "IDS_C_Bank_3", and the item names get the same suffix
          // (lastAddress_3, checksum_3, lockByte_3), so the header items of each bank have
          // distinct names. Dependencies added in the factory methods refer to "lockByte_" plus
          // the bank number, so this naming must match.
          string cCategory="IDS_C_Bank_"+this.bankNumber.ToString();
          AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+this.bankNumber.ToString(),"IDS_P_LastAddress",cCategory,true),0));
          AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+this.bankNumber.ToString(),"IDS_P_Checksum",cCategory,true),1));
          AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+this.bankNumber.ToString(),"IDS_P_LockByte",cCategory,false),2));
          }
        }
      }
    /// <summary>
    /// Builds a bank with the default header for non-zero banks.
    /// </summary>
    public MemoryBank_ControlGear(ControlGear parControlGear,Byte parBankNumber)
      : base()
      {
      Init(parControlGear,parBankNumber,false);
      }
    /// <summary>
    /// The factory methods use this form with true to suppress the default header and supply their
    /// own.
    /// </summary>
    public MemoryBank_ControlGear(ControlGear parControlGear,Byte parBankNumber,bool parNoDefaultForAll)
      : base()
      {
      Init(parControlGear,parBankNumber,parNoDefaultForAll);
      }

    /// <summary>
    /// Acts only on bank 0 and only for the gtin, serialNumber, versionMajor and versionMinor
    /// items. It waits until every byte of the item has been read and is valid, then refreshes the
    /// gear's title. For the GTIN and version items, once all three have text, it passes them to
    /// UpdateGtin.
    /// </summary>
    public override void CheckForDeviceData(MemoryDescriptor parMemoryDescriptor)
      {
      if((this.bankNumber==0)
      &&(parMemoryDescriptor.dataItem.Name=="gtin" || parMemoryDescriptor.dataItem.Name=="serialNumber" || parMemoryDescriptor.dataItem.Name=="versionMajor" || parMemoryDescriptor.dataItem.Name=="versionMinor"))
        {
        // EndAddress is inclusive. For example, gtin covers bytes 3 to 8: if dataArray holds only
        // entries 0 to 5, the loop returns at i = 6, and the work waits for a later call after
        // more bytes arrive. Any byte that is not Valid also ends the call early.
        for(int i=parMemoryDescriptor.byteStart;i<=parMemoryDescriptor.EndAddress;i++)
          {
          if(this.dataArray.Count<=i){return;}
          if(this.dataArray[i].Valid==false){return;}
          }
        // Each null check lets a gear with no container, or a container with no title container,
        // skip the refresh without error.
        ControlGear controlGear=this.device as ControlGear;
        if(controlGear!=null)
          {
          if(controlGear.controlGearContainer!=null)
            {
            if(controlGear.controlGearContainer.deviceTitelContainer!=null)
              {
              controlGear.controlGearContainer.deviceTitelContainer.UpdateControlGear(controlGear);
              }
            }
          }
        // The single | evaluates all three name comparisons but gives the same result as ||. A
        // serialNumber update stops before this point and never reaches UpdateGtin.
        if((parMemoryDescriptor.dataItem.Name=="gtin" | parMemoryDescriptor.dataItem.Name=="versionMajor" | parMemoryDescriptor.dataItem.Name=="versionMinor")
        && this.GetDataItemText(new DataItemDiscriptor("gtin")) !=string.Empty
        && this.GetDataItemText(new DataItemDiscriptor("versionMajor")) !=string.Empty
        && this.GetDataItemText(new DataItemDiscriptor("versionMinor")) !=string.Empty)
          {
          // The texts are read again here rather than reused from the condition; all three are
          // known to be non-empty at this point.
          string gtin=this.GetDataItemText(new DataItemDiscriptor("gtin"));
          string versionMajor=this.GetDataItemText(new DataItemDiscriptor("versionMajor"));
          string versionMinor=this.GetDataItemText(new DataItemDiscriptor("versionMinor"));
          // Convert.ToByte parses decimal text, so "31" gives 31, which is 0x1F, one of the
          // firmware values UpdateGtin checks. Text that is not numeric or lies outside 0 to 255
          // throws, and the empty catch drops it, so the scan goes on without product banks.
          try
            {
            // A versionMinor text of "MASK" skips UpdateGtin entirely, so no product banks are
            // added for that reading.
            if(!string.IsNullOrEmpty(versionMinor) && versionMinor!="MASK")
              {UpdateGtin(gtin, Convert.ToByte(versionMajor), Convert.ToByte(versionMinor));}
            }
          catch 
            {}
          }
        }
      }

    /// <summary>
    /// Returns Ok without touching the bus when the gear is missing or may not communicate, so such
    /// banks are passed over instead of failing the scan. Otherwise the base scan step runs.
    /// </summary>
    public override TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
      {
      ControlGear controlGear=this.device as ControlGear;
      // An as-cast gives null for any device that is not a ControlGear, which ends the step here.
      if(controlGear==null) return TypeQueryDataItemResult.Ok;
      if(controlGear.CommunicationAllowed()==false) return TypeQueryDataItemResult.Ok;

      return base.ScanStep(scanManager);
      }

    // base for communication -------------------------------------------
    public override int Port
      {
      // Returns -1 when the device is not a ControlGear; otherwise it returns the port number held
      // by the gear.
      get 
        {
        ControlGear controlGear=this.device as ControlGear;
        if(controlGear==null)
          {return -1;}
        return controlGear.port.Wert;
        }
      }

    public override DaliPort DeviceDaliPort
      {
      // Returns null for a device that is not a ControlGear.
      get 
        {
        ControlGear controlGear=this.device as ControlGear;
        if(controlGear!=null){return controlGear.DaliPort;}
        return null;
        }
      }
    /// <summary>
    /// Places the bank number as the data byte of the two-byte command 0xc3. It pairs with
    /// AddCommandSetAddress, and both come before a content query or write built below.
    /// </summary>
    public override void AddCommandSetBank(DaliSequence daliSequence)
      {
      daliSequence.AddTwoByteCommand(0xc3,bankNumber);
      }
    public override void AddCommandSetAddress(DaliSequence daliSequence,byte address)
      {
      // Places the offset inside the bank as the data byte of command 0xa3.
      daliSequence.AddTwoByteCommand(0xa3, address);
      }
    /// <summary>
    /// Only a device whose exact type is ControlGear gets the query; a subclass or any other type
    /// returns with nothing added. The tag goes on the query command so that IfThisCommandQuery can
    /// later tell which offset the reply belongs to.
    /// </summary>
    public override void AddCommandQueryContent(DaliSequence daliSequence, Object parTag)
      {
      if(this.device!=null && this.device.GetType()!=typeof(ControlGear)){return;}
      ControlGear controlGear=(ControlGear)this.device;
      // The gear's HighByteEins is the first byte and 0xc5 the second, which is the byte
      // IfThisCommandQuery tests.
      daliSequence.AddTwoByteCommand(controlGear.HighByteEins, 0xc5, null, parTag);
      }
    /// <summary>
    /// Recognises a content query by its second byte, 0xc5, and returns the offset taken from its
    /// tag.
    /// </summary>
    public override bool IfThisCommandQuery(DaliSequenceItem parDaliSequenceItem, ref byte parAddress)
      {
      if(parDaliSequenceItem.sequenceStep.param_2==0xc5)
        {
        try
          {
          // The tag must be a boxed byte. Unboxing a null tag, or a tag of another boxed type such
          // as int, throws; the exception is caught and the item is reported as not a query.
          parAddress=(byte)parDaliSequenceItem.tag;
          return true;
          }
        catch
          {}
        }
      return false;
      }
    /// <summary>
    /// Sends the two-byte command with 0x81 to the gear's address twice, then 0xc7 carrying the
    /// value and the tag. The device is cast directly, so it must be a ControlGear, because any
    /// other type makes the cast throw InvalidCastException.
    /// </summary>
    public override void AddCommandWriteContent(DaliSequence daliSequence, byte value, object tag)
      {
      ControlGear controlGear=(ControlGear)this.device;
      daliSequence.AddTwoByteCommand(controlGear.HighByteEins,0x81);
      daliSequence.AddTwoByteCommand(controlGear.HighByteEins,0x81);
      // Only the final write command carries the tag, so it is the item that IfThisCommandWrite
      // recognises.
      daliSequence.AddTwoByteCommand(0xc7, value, null, tag);
      }
    /// <summary>
    /// Recognises the write by its first byte, 0xc7, whereas the query matcher tests the second
    /// byte.
    /// </summary>
    public override bool IfThisCommandWrite(DaliSequenceItem parDaliSequenceItem, ref byte parAddress)
      {
      if(parDaliSequenceItem.sequenceStep.param_1==0xc7)
        {
        try
          {
          // Write tags are unboxed as int and then narrowed, so they must be boxed ints, while
          // query tags must be boxed bytes. In the default unchecked context the narrowing keeps
          // the low byte: 300 would become 44.
          int address=(int)parDaliSequenceItem.tag;
          parAddress=(byte)address;
          return true;
          }
        catch
          {}
        }
      return false;
      }

    /// <summary>
    /// Returns false when the answer is already known from stored data, or when the device is not
    /// exactly a ControlGear. Returns true when it has queued a sequence whose replies
    /// SetScanStepResult_IfBankExisting will handle. UserIndex is 0 before the query, 1 after
    /// sending, and 2 after a reply with a valid version.
    /// </summary>
    public override bool ScanStep_IfBankExisting(ScanManager_Base scanManager)
      {
      if(this.device.GetType()!=typeof(ControlGear))return false;
      ControlGear controlGear=(ControlGear)this.device;
      // On the first pass of a scan that distrusts stored values, clearing the version forces the
      // query below even when bank 0 data is already present.
      if((scanManager.UserIndex==0) && (scanManager.mistrustExistingValues==true))
        {
        controlGear.version.Clear();
        }
      bool ReadLastMemBank=false;
      // An empty text means the last bank number has not been read yet.
      if(controlGear.memoryBank.GetDataItemText(new DataItemDiscriptor("gMB_QtiLastMemoryBank")) !=string.Empty)
        {
        ReadLastMemBank=true;
        }
      // The decision can be made locally only when both the version and the last bank number are
      // known.
      if(controlGear.version.Valid==true && ReadLastMemBank!=false)
        {
        UpdateBankExist(controlGear);
        return false;
        }
      else
        {
        // Replies are read by index. Reply 0 answers the first command and becomes the version.
        // Commands 1 and 2 select bank 0 and offset 2. Reply 3 is the content of that offset, the
        // last bank number. The result handler reads exactly indexes 0 and 3.
        DaliSequence sequence=new DaliSequence(TypePriority.Scan);
        sequence.AddTwoByteCommand(controlGear.HighByteEins,0x97);
        sequence.AddTwoByteCommand(0xc3,0);
        sequence.AddTwoByteCommand(0xa3,2);
        sequence.AddTwoByteCommand(controlGear.HighByteEins, 0xc5);
        // Marks that a query is in flight before the sequence is handed to the scan manager.
        scanManager.UserIndex=1;
        scanManager.SendSequence(sequence);
        return true;
        }
      }

    /// <summary>
    /// Stores reply 0 as the version, with errors going to the scan's error container, then stores
    /// reply 3 as the last bank number when it is a value. Only when the version has become valid
    /// does it settle existence, set UserIndex to 2 and return true; otherwise it returns false.
    /// </summary>
    public override bool SetScanStepResult_IfBankExisting(ScanManager_Base scanManager, DaliSequence sequence)
      {
      if(this.device.GetType()!=typeof(ControlGear)) return false;
      ControlGear controlGear=(ControlGear)this.device;
      controlGear.version.ClearSetReplay(sequence.GetReplyType(0), sequence.GetReplyValue(0), scanManager.errorContainer);
      // set last memory bank
      if(sequence.GetReplyType(3) == Common.TypeReply.Value)
        {
        byte last=sequence.GetReplyValue(3);
        ValidByte qtiLastMemBank=controlGear.memoryBank.GetParameterByName("gMB_QtiLastMemoryBank") as ValidByte;
        // The value is written only when it is missing, invalid or different, so a repeated
        // identical reply changes nothing. If the stored parameter is not a ValidByte, the as-cast
        // gives null and the write still happens.
        if(qtiLastMemBank==null || qtiLastMemBank.Valid==false || qtiLastMemBank.Wert !=last)
          {
          controlGear.memoryBank.ChangeValueByName("gMB_QtiLastMemoryBank",0, last);
          }
        }

      if(controlGear.version.Valid==true)
        {
        UpdateBankExist(controlGear);
        scanManager.UserIndex=2;
        return true;
        }
      else
        {
        return false;
        }
      }
    /// <summary>
    /// For version 1 or higher, bank 0 exists, and any other bank exists when its number is at most
    /// the last bank number. For example, with a last bank of 5, bank 4 exists and bank 7 does not.
    /// For a version below 1, no bank exists. For a non-zero bank whose last bank text is still
    /// empty, bankExisting is left as it was.
    /// </summary>
    private void UpdateBankExist(ControlGear controlGear)
      {
      if(controlGear.version.Wert >=1)
        {// will be modified in function, CheckForDeviceData()
        if(this.bankNumber==0)
          {
          this.bankExisting.ValidWert=true;
          return;
          }
        else
          {
          string lastMemBank_s=controlGear.memoryBank.GetDataItemText(new DataItemDiscriptor("gMB_QtiLastMemoryBank"));
          if(lastMemBank_s !=string.Empty)
            {
            // Convert.ToByte parses the stored text as a decimal byte, for example "5" gives 5.
            byte lastMemBank=Convert.ToByte(lastMemBank_s);
            bankExisting.ValidWert=lastMemBank >=this.bankNumber;
            return;
            }
          }
        }
      else
        {
        // Gear below version 1 reports every bank, bank 0 included, as missing.
        this.bankExisting.ValidWert=false;
        }
      }

    /// <summary>
    /// Turns failed reads in bank 0 into warnings chosen by offset, and returns true for the
    /// offsets it covers: 3 to 8 GTIN, 9 and 10 firmware, 11 to 18 serial, 25 device count and 26
    /// device index. Every other offset, and every offset of any other bank, returns false.
    /// </summary>
    public override bool SetScanStepResultErrorHandler(ScanManager_Base parScanManager, byte parAddress)
      {
      ControlGear controlGear=null;

      if(bankNumber==0)
        {
        switch(parAddress)
          {
          case 0x03:
          case 0x04:
          case 0x05:
          case 0x06:
          case 0x07:
          case 0x08:
            {
            parScanManager.errorContainer.AddWarningIfNotExist("Not possible to read GTIN",device);
            return true;
            }
          case 0x09:
          case 0x0A:
            {
            parScanManager.errorContainer.AddWarningIfNotExist("Not possible to read firmware version number",device);
            return true;
            }
          case 0x0B:
          case 0x0C:
          case 0x0D:
          case 0x0E:
          case 0x0F:
          case 0x10:
          case 0x11:
          case 0x12:
            {
            parScanManager.errorContainer.AddWarningIfNotExist("Not possible to read serial number",device);
            return true;
            }
          // Offset 25: on gear whose version is valid and at most 1, the failure counts as handled
          // with no warning; a higher or unknown version gets a warning. A device that is not a
          // ControlGear returns false.
          case 0x19:
            {
              controlGear = this.device as ControlGear;
              if(controlGear != null)
                {
                if(controlGear.version.Valid == true && controlGear.version.Wert <=1)
                  {
                  return true;
                  }
                else
                  {
                  parScanManager.errorContainer.AddWarningIfNotExist("Not possible to read device count",device);
                  return true;
                  }
                }
              return false;
            }
          // Offset 26 follows the same version rule as offset 25, with its own warning text.
          case 0x1A:
            {
            controlGear = this.device as ControlGear;
            if(controlGear != null)
              {
              if(controlGear.version.Valid == true && controlGear.version.Wert <=1)
                {
                return true;
                }
              else
                {
                parScanManager.errorContainer.AddWarningIfNotExist("Not possible to read device index",device);
                return true;
                }
              }
              return false;
            }
          }
        }
      return false;
      }

    /// <summary>
    /// Tests a GTIN string against a fixed list; a null or unlisted value returns false. The seven
    /// values are the same seven as the group in UpdateGtin that adds banks 1 and 50, so the two
    /// lists must be changed together.
    /// </summary>
    public static bool IsValuableDataDevice(string parGtin)
      {
      switch (parGtin)
        {
        case "86000027760017":
        case "4052899981959":
        case "4052899981942":
        case "4052899981935":
        case "4052899981928":
        case "4052899559530":
        case "4052899559516":

          return true;
        }
      return false;
      }

    /// <summary>
    /// Adds the banks a given GTIN calls for to the owning gear, once per change of GTIN. Most
    /// groups first check the firmware major byte, record the last bank number in bank 0, create
    /// only the banks that are missing, and then send an Update message to the gear. A GTIN that
    /// matches no case does nothing beyond being remembered.
    /// </summary>
    public void UpdateGtin(string parGtin,byte parFwMajor, byte parFwMinor)
      {
      if(this.lastGtin != parGtin)
        {
        // lastGtin is updated before any firmware check, so if the firmware does not match, a
        // later call with the same GTIN and different firmware still does nothing.
        this.lastGtin = parGtin;
        ControlGear controlGear=this.device as ControlGear;
        if(controlGear != null)
          {
          switch (parGtin)
            {
            case "4050300870380":
            case "4050300870403":
            case "4050300870427":
            case "4050300870366":
            case "4050300870809":
            case "4050300870342":
            case "4050300870861":
            case "4050300870526":
            case "4050300870885":
            case "4050300870489":
            case "4050300870502":
            case "4050300870847":
            case "4050300870465":
            case "4050300870441":
            case "4008321069979":
            case "4008321069050":
            case "4008321069955":
            case "4008321069036":
            case "4008321069808":
            case "4008321069822":
            case "4014364456836":
            case "4014364456980":
            case "4014364457000":
            case "4014364456850":
            case "4014364456867":
            case "4014364457024":
            case "4014364456881":
            case "4014364456843":
            case "4014364456997":
            case "4014364457017":
            case "4014364457048":
            case "4014364456874":
            case "4014364457031":
            case "4014364456898":
            case "4014364458449":
            case "4014364858401":
            case "4014364858425":
            case "4014364858395":
            case "4014364858418":
            case "4014364897264":
            case "4014364897271":
            case "4050300870174":
            case "4050300870823":
            case "4050732456879":
            case "4050732858444":
            case "4050732858390":
            case "4050732858406":
            case "4050732858413":
            case "4050732858420":
              {
              // Accepts firmware major 0x1F or 0x20 (31 or 32). Setting the last bank to 5 makes
              // banks up to 5 count as existing in UpdateBankExist. Banks 2 to 5 are then created
              // only when missing, so a second call adds no duplicates.
              if(parFwMajor==0x1F || parFwMajor==0x20)
                {
                SetLastMemBank(controlGear, 5);// 5 is last of 5
                MemoryBank_ControlGear mb2=controlGear.GetMemoryBank(2);
                if(mb2 == null)
                  {
                  mb2=MakeMemoryBank_Info(2);
                  controlGear.Add(mb2);
                  }
                MemoryBank_ControlGear mb3=controlGear.GetMemoryBank(3);
                if(mb3==null)
                  {
                  mb3=MakeMemoryBank_Power(3);
                  controlGear.Add(mb3);
                  }
                MemoryBank_ControlGear mb4=controlGear.GetMemoryBank(4);
                if(mb4==null)
                  {
                  mb4=MakeMemoryBank_TdiCorr(4);
                  controlGear.Add(mb4);
                  }
                MemoryBank_ControlGear mb5=controlGear.GetMemoryBank(5);
                if(mb5==null)
                  {
                  mb5 = MakeMemoryBank_Lamp(5);
                  controlGear.Add(mb5);
                  }
                // Sent only after the firmware check has passed, whether or not any bank was
                // actually added.
                controlGear.SendMessage(new ChangeMessage(controlGear, TypeMessage.Update));
                }
              break;
              }
            case "4008321624437":
            case "4008321061195":
              {
              // Uses the same firmware rule and last bank 5, but creates only bank 2, with the
              // info layout without overvoltage items, and bank 4.
              if(parFwMajor==0x1F || parFwMajor==0x20)
                {
                SetLastMemBank(controlGear, 5);// 5 is last of 5
                MemoryBank_ControlGear mb2=controlGear.GetMemoryBank(2);
                if(mb2 == null)
                  {
                  mb2=MakeMemoryBank_Info_no_overvoltage(2);
                  controlGear.Add(mb2);
                  }
                MemoryBank_ControlGear mb4=controlGear.GetMemoryBank(4);
                if(mb4==null)
                  {
                  mb4=MakeMemoryBank_TdiCorr(4);
                  controlGear.Add(mb4);
                  }
                controlGear.SendMessage(new ChangeMessage(controlGear, TypeMessage.Update));
                }
              break;
              }
            case "4008321867568":
            case "4052899028098":
            case "4052899028074":
            case "4052899028050":
              {
              // Accepts firmware major 0 or 1 and records 8 as the last bank. The TDI corridor
              // layout is placed at bank 2 here, not at 4, and the emergency layout at bank 7.
              if(parFwMajor==0x00 || parFwMajor==0x01)
                {
                SetLastMemBank(controlGear, 8);
                MemoryBank_ControlGear mb2=controlGear.GetMemoryBank(2);
                if(mb2==null)
                  {
                  mb2=MakeMemoryBank_TdiCorr(2);
                  controlGear.Add(mb2);
                  }
                MemoryBank_ControlGear mb7=controlGear.GetMemoryBank(7);
                if(mb7==null)
                  {
                  mb7=MakeMemoryBank_Emergency(7);
                  controlGear.Add(mb7);
                  }

                controlGear.SendMessage(new ChangeMessage(controlGear, TypeMessage.Update));
                }
              break;
              }
            case "4052899559516":
            case "4052899559530":
            case "4052899981928":
            case "4052899981935":
            case "4052899981942":
            case "4052899981959":
            case "86000027760017":
              {
              // Accepts firmware major 0 or 1. This group neither records a last bank number nor
              // sends an Update message. Bank 1 comes from MakePmdMemoryBank with 0x8001, and bank
              // 50 from MakeMpcMemoryBank with 0x1C00.
              if(parFwMajor==0x00 || parFwMajor==0x01)
                {
                MemoryBank_ControlGear mb1=controlGear.GetMemoryBank(1);
                if(mb1==null)
                  {
                  mb1=MemoryBank_ControlGear_PmdCenter.MakePmdMemoryBank(0x8001, 1, this.device as ControlGear);
                  controlGear.Add(mb1);
                  }
                MemoryBank_ControlGear mbCFPMPC=controlGear.GetMemoryBank(50);
                if(mbCFPMPC==null)
                  {
                  mbCFPMPC=MemoryBank_ControlGear_MpcCenter.MakeMpcMemoryBank(0x1C00, 50, this.device as ControlGear);
                  controlGear.Add(mbCFPMPC);
                  }
                }
              break;
              }
            // The only group with no firmware check: any firmware gets bank 1 from
            // MakePmdMemoryBank with 0x8003.
            case "4008321371560":
              {
              MemoryBank_ControlGear mb1=controlGear.GetMemoryBank(1);
              if(mb1==null)
                {
                mb1=MemoryBank_ControlGear_PmdCenter.MakePmdMemoryBank(0x8003, 1, this.device as ControlGear);
                controlGear.Add(mb1);
                }
              break;
              }
            default:
              {
              break;
              }
            }
          }
        }
      }
    /// <summary>
    /// Writes the given number into offset 2 of bank 0, the byte named gMB_QtiLastMemoryBank, which
    /// is what UpdateBankExist reads. It does nothing when the gear or its bank 0 is missing.
    /// </summary>
    private void SetLastMemBank(ControlGear parControlGear, byte parLastMemBank)
      {
      if(parControlGear != null)
        {
        MemoryBank_ControlGear mb=parControlGear.GetMemoryBank(0);
        if(mb != null)
          {
          mb.SetMemoryValue(2,parLastMemBank,true);
          }
        }
      }
    /// <summary>
    /// Builds a bank whose items overlap: the lamp counter spans bytes 5 and 6 with a maximum of
    /// 65535, the two-byte maximum, while bytes 5 and 6 are also shown singly as temperatures. It
    /// marks itself as existing on creation.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_Test(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      DataItemDiscriptor did=null;
      did=new DataItemDiscriptor("gMB_InfoLampOpCounter","IDS_P_GMB_InfoLampOpCounter","IDS_C_Bank_2",false); 
      did.DataItemEditor=new DataItemEditor_Number(0,65535,DataItemEditor_Number.TypeResolution.Decimals_0,"h",2);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,6));
      did=new DataItemDiscriptor("gMB_InfoIntOpTemp","IDS_P_GMB_InfoIntOpTemp","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255,DataItemEditor_Number.TypeResolution.Decimals_0,"°C");
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5));
      did=new DataItemDiscriptor("gMB_InfoMaxIntOpTemp","IDS_P_GMB_InfoMaxIntOpTemp","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255,DataItemEditor_Number.TypeResolution.Decimals_0,"°C");
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6));
      mb.bankExisting.ValidWert=true;
      return mb;
      }
    /// <summary>
    /// Builds a bank with its own header plus a GTIN at bytes 3 to 8 (the same span as in bank 0),
    /// a serial at 9 to 12 and a lamp type at 14. It marks itself as existing.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_OEM(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_OEM",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_OEM",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_OEM",false),2));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gMB_OemGtin","IDS_P_OemGtin","IDS_C_Bank_OEM",false),3,8));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gMB_OemSerial","IDS_P_OemSerial","IDS_C_Bank_OEM",false),9,12));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gMB_OemLampType","IDS_P_OemLampType","IDS_C_Bank_OEM",false),14));
      mb.bankExisting.ValidWert=true;
      return mb;
      }
    /// <summary>
    /// Builds an InfoPage bank. The lamp counter at 5 to 7 and the time integrator at 10 to 12 each
    /// cap at 16777215, which is 2^24 - 1, the largest three-byte value. The overvoltage duration
    /// at 15 to 16 caps at 65535. The bank leaves bankExisting to the scan logic.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_Info(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      DataItemDiscriptor did=null;
      mb.multiPurposCenter=TypeMultiPurposCenter.InfoPage;
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_2",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_2",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_2",false),2));
      did=new DataItemDiscriptor("gMB_InfoMpcNumber","IDS_P_GMB_InfoMpcNumber","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,3));
      did=new DataItemDiscriptor("gMB_InfoMpcVersion","IDS_P_GMB_InfoMpcVersion","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,4));
      did=new DataItemDiscriptor("gMB_InfoLampOpCounter","IDS_P_GMB_InfoLampOpCounter","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,16777215,DataItemEditor_Number.TypeResolution.Decimals_0,"h",3);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,7));
      did=new DataItemDiscriptor("gMB_InfoIntOpTemp","IDS_P_GMB_InfoIntOpTemp","IDS_C_Bank_2",true);
      did.DataItemEditor=new DataItemEditor_Number(0,255,DataItemEditor_Number.TypeResolution.Decimals_0,"°C");
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,8));
      did=new DataItemDiscriptor("gMB_InfoMaxIntOpTemp","IDS_P_GMB_InfoMaxIntOpTemp","IDS_C_Bank_2",true);
      did.DataItemEditor=new DataItemEditor_Number(0,255,DataItemEditor_Number.TypeResolution.Decimals_0,"°C");
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,9));
      did=new DataItemDiscriptor("gMB_InfoTimeIntegrator","IDS_P_GMB_InfoTimeIntegrator","IDS_C_Bank_2",true);
      did.DataItemEditor=new DataItemEditor_Number(0,16777215,DataItemEditor_Number.TypeResolution.Decimals_0,"K*min");
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,10,12));
      did=new DataItemDiscriptor("gMB_InfoNumberOfSupplyOvervoltageShutdownEvents","IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents","IDS_C_Bank_2",true);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,13));
      did=new DataItemDiscriptor("gMB_InfoMaxMeasuredSupplyVoltage","IDS_P_GMB_InfoMaxMeasuredSupplyVoltage","IDS_C_Bank_2",true);
      did.DataItemEditor=new DataItemEditor_Number(0,255,DataItemEditor_Number.TypeResolution.Decimals_0,"V");
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,14));
      did=new DataItemDiscriptor("gMB_InfoTotalOvervoltageDuration","IDS_P_GMB_InfoTotalOvervoltageDuration","IDS_C_Bank_2",true);
      did.DataItemEditor=new DataItemEditor_Number(0,65535,DataItemEditor_Number.TypeResolution.Decimals_0,"min",2);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,15,16));
      return mb;
      }
    /// <summary>
    /// Uses the same header and the same first three items as the info bank, up to the lamp counter
    /// at bytes 5 to 7, with the type InfoPageOTp90.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_Info_no_overvoltage(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      DataItemDiscriptor did=null;
      mb.multiPurposCenter=TypeMultiPurposCenter.InfoPageOTp90;
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_2",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_2",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_2",false),2));
      did=new DataItemDiscriptor("gMB_InfoMpcNumber","IDS_P_GMB_InfoMpcNumber","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,3));
      did=new DataItemDiscriptor("gMB_InfoMpcVersion","IDS_P_GMB_InfoMpcVersion","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,4));
      did=new DataItemDiscriptor("gMB_InfoLampOpCounter","IDS_P_GMB_InfoLampOpCounter","IDS_C_Bank_2",false);
      did.DataItemEditor=new DataItemEditor_Number(0,16777215,DataItemEditor_Number.TypeResolution.Decimals_0,"h",3);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,7));
      return mb;
      }

    /// <summary>
    /// Builds an Emergency bank. The DC level item at byte 7 gets two dependencies: the bank's own
    /// lock byte with 0x55, and gMB_Mpc7DCLevelLock with 0, an item defined at byte 6 in this same
    /// bank.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_Emergency(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      DataItemDiscriptor did=null;
      MemoryDescriptor md=null;
      mb.multiPurposCenter=TypeMultiPurposCenter.Emergency;
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_7",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_7",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_7",false),2));
      did=new DataItemDiscriptor("gMB_InfoMpcNumber","IDS_P_GMB_InfoMpcNumber","IDS_C_Bank_7",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,3));
      did=new DataItemDiscriptor("gMB_InfoMpcVersion","IDS_P_GMB_InfoMpcVersion","IDS_C_Bank_7",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,4));
      did=new DataItemDiscriptor("gMB_Mpc7DaliParameterLock","IDS_P_GMB_DaliParameterLock","IDS_C_Bank_7", false);
      did.DataItemEditor=new DataItemEditor_Bool();
      // Both lock items sit in byte 6, at positions 1 and 2 with width 1.
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,1,1));
      did=new DataItemDiscriptor("gMB_Mpc7DCLevelLock","IDS_P_GMB_DCLevelLock","IDS_C_Bank_7", false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,2,1));
      did=new DataItemDiscriptor("gMB_Mpc7DCLevel","IDS_P_GMB_DCLevel","IDS_C_Bank_7",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      md=new MemoryDescriptor(did,7);
      // The plain byte is concatenated directly, so for bank 7 this gives "lockByte_7", the same
      // name as the header item above.
      md.DependencyAdd("lockByte_" + parMemoryBank, 0x55);
      md.DependencyAdd("gMB_Mpc7DCLevelLock", 0);
      mb.AddMemoryDescriptor(md);
      return mb;
      }
    /// <summary>
    /// Builds a power bank that keeps multiPurposCenter as Nothing and, unlike the info and lamp
    /// banks, marks itself as existing.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_Power(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      DataItemDiscriptor did=null;
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_Power",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_Power",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_Power",false),2));
      did=new DataItemDiscriptor("gMB_Mpc3MpcNumber","IDS_P_GMB_Mpc3MpcNumber","IDS_C_Bank_Power",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,3));
      did=new DataItemDiscriptor("gMB_Mpc3MpcVersion","IDS_P_GMB_Mpc3MpcVersion","IDS_C_Bank_Power",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,4));
      did=new DataItemDiscriptor("gMB_Mpc3PowerInfo","IDS_P_GMB_Mpc3PowerInfo","IDS_C_Bank_Power",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5));
      did=new DataItemDiscriptor("gMB_Mpc3PowerConsumptionValue","IDS_P_GMB_Mpc3PowerConsumption","IDS_C_Bank_Power",150,Common.TypeDataItemDescriptorFlags.ReadOnly|TypeDataItemDescriptorFlags.ViewDefault,false);
      // The consumption value spans bytes 6 to 8 with a raw range of 0 to 16777215, and 0.015625
      // is 1/64. It is read-only and shown by default.
      did.DataItemEditor=new DataItemEditor_Number(0,16777215,0,0.015625,DataItemEditor_Number.TypeResolution.Decimals_1,"W",3);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,8));
      mb.bankExisting.ValidWert=true;
      return mb;
      }

    /// <summary>
    /// Builds a TDI corridor bank. Bytes 5 and 6 each appear once as a whole number and again as
    /// eight one-wide items at positions 0 to 7. Bytes 7 to 21 are single-byte values.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_TdiCorr(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      DataItemDiscriptor did=null;
      mb.multiPurposCenter=TypeMultiPurposCenter.TDI_Corridor;
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_4",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_4",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_4",false),2));
      did=new DataItemDiscriptor("gMB_Mpc4MpcNumber","IDS_P_GMB_Mpc4MpcNumber","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,3));
      did=new DataItemDiscriptor("gMB_Mpc4MpcVersion","IDS_P_GMB_Mpc4MpcVersion","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,4));
      did=new DataItemDiscriptor("gMB_Mpc4TdiCtrl","IDS_P_GMB_Mpc4TdiCtrl","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5));

      did=new DataItemDiscriptor("gMB_Mpc4Tdi","IDS_P_GMB_Mpc4Tdi","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,0,1));
      did=new DataItemDiscriptor("gMB_Mpc4TdiMode","IDS_P_GMB_Mpc4TdiMode","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,1,1));
      did=new DataItemDiscriptor("gMB_Mpc4CorFunc","IDS_P_GMB_Mpc4CorFunc","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,2,1));
      did=new DataItemDiscriptor("gMB_Mpc4TdiRegulate","IDS_P_GMB_Mpc4TdiRegulate","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,3,1));
      did=new DataItemDiscriptor("gMB_Mpc4TdiOff","IDS_P_GMB_Mpc4TdiOff","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,4,1));
      did=new DataItemDiscriptor("gMB_Mpc4TdiHoliday","IDS_P_GMB_Mpc4TdiHoliday","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,5,1));
      did=new DataItemDiscriptor("gMB_Mpc4TdiStdBy","IDS_P_GMB_Mpc4TdiStdBy","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,6,1));
      did=new DataItemDiscriptor("gMB_Mpc4TdiBlink","IDS_P_GMB_Mpc4TdiBlink","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,7,1));

      did=new DataItemDiscriptor("gMB_Mpc4TdiConfig","IDS_P_GMB_Mpc4TdiConfig","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6));
      did=new DataItemDiscriptor("gMB_Mpc4TdiOpEna","IDS_P_GMB_Mpc4TdiOpEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,0,1));
      did=new DataItemDiscriptor("gMB_Mpc4ShortPushEna","IDS_P_GMB_Mpc4ShortPushEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,1,1));
      did=new DataItemDiscriptor("gMB_Mpc4DblPushEna","IDS_P_GMB_Mpc4DblPushEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,2,1));
      did=new DataItemDiscriptor("gMB_Mpc4LongPushEna","IDS_P_GMB_Mpc4LongPushEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,3,1));
      did=new DataItemDiscriptor("gMB_Mpc4PSensorEna","IDS_P_GMB_Mpc4PSensorEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,4,1));
      did=new DataItemDiscriptor("gMB_Mpc4LSensorEna","IDS_P_GMB_Mpc4LSensorEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,5,1));
      did=new DataItemDiscriptor("gMB_Mpc4AutoDisPSEna","IDS_P_GMB_Mpc4AutoDisPSEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,6,1));
      did=new DataItemDiscriptor("gMB_Mpc4HolidayEna","IDS_P_GMB_Mpc4HolidayEna","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,7,1));

      did=new DataItemDiscriptor("gMB_Mpc4TdiPwrOnLev","IDS_P_GMB_Mpc4TdiPwrOnLev","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,7));
      did=new DataItemDiscriptor("gMB_Mpc4TdiSwOnLev","IDS_P_GMB_Mpc4TdiSwOnLev","IDS_C_Bank_4",false);
      // The switch-on level is limited to 1 to 254, and the two fade values below it to 0 to 15.
      did.DataItemEditor=new DataItemEditor_Number(1,254);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,8));
      did=new DataItemDiscriptor("gMB_Mpc4CFFdUpTme","IDS_P_GMB_Mpc4CFFdUpTme","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,15);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,9));
      did=new DataItemDiscriptor("gMB_Mpc4CFFadeTime1","IDS_P_GMB_Mpc4CFFadeTime1","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,15);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,10));
      did=new DataItemDiscriptor("gMB_Mpc4LSTimeConst","IDS_P_GMB_Mpc4LSTimeConst","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,11));
      did=new DataItemDiscriptor("gMB_Mpc4PDReEnaThrs","IDS_P_GMB_Mpc4PDReEnaThrs","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,12));
      did=new DataItemDiscriptor("gMB_Mpc4PSTimeout","IDS_P_GMB_Mpc4PSTimeout","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,13));
      did=new DataItemDiscriptor("gMB_Mpc4TdiStandByTime","IDS_P_GMB_Mpc4TdiStandByTime","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,14));
      did=new DataItemDiscriptor("gMB_Mpc4CFHoldTime0","IDS_P_GMB_Mpc4CFHoldTime0","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,15));
      did=new DataItemDiscriptor("gMB_Mpc4CFHoldTime1","IDS_P_GMB_Mpc4CFHoldTime1","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,16));
      did=new DataItemDiscriptor("gMB_Mpc4CFHoldTime2","IDS_P_GMB_Mpc4CFHoldTime2","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,17));
      did=new DataItemDiscriptor("gMB_Mpc4CFFadeTime2","IDS_P_GMB_Mpc4CFFadeTime2","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,18));
      did=new DataItemDiscriptor("gMB_Mpc4CFLevel0","IDS_P_GMB_Mpc4CFLevel0","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,19));
      did=new DataItemDiscriptor("gMB_Mpc4CFLevel1","IDS_P_GMB_Mpc4CFLevel1","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,20));
      did=new DataItemDiscriptor("gMB_Mpc4CFLevel2","IDS_P_GMB_Mpc4CFLevel2","IDS_C_Bank_4",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,21));
      return mb;
      }

    /// <summary>
    /// Builds a QTi bank. Byte 5 is shown whole and as eight one-wide flags. Byte 6 is shown the
    /// same way, with three of its flags tied to the lock byte. It also holds a burn-in time at
    /// bytes 7 to 8 (up to 65535), a DC level at byte 9 and a detected lamp number at 10 (0 to 15).
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_Lamp(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      DataItemDiscriptor did=null;
      MemoryDescriptor md=null;
      mb.multiPurposCenter=TypeMultiPurposCenter.QTi;
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_5",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_5",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_5",false),2));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gMB_Mpc7MpcNumber","IDS_P_GMB_MpcNumber","IDS_C_Bank_5",false),3));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("gMB_Mpc7MpcVersion","IDS_P_GMB_MpcVersion","IDS_C_Bank_5",false),4));
      did=new DataItemDiscriptor("gMB_Mpc7DiagShutDown","IDS_P_GMB_DiagShutDown","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5));
      did=new DataItemDiscriptor("gMB_Mpc7UoutToHigh","IDS_P_GMB_UoutToHigh","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,0,1));
      did=new DataItemDiscriptor("gMB_Mpc7FilamentMissing","IDS_P_GMB_FilamentMissing","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,1,1));
      did=new DataItemDiscriptor("gMB_Mpc7DiodeProtection","IDS_P_GMB_DiodeProtection","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,2,1));
      did=new DataItemDiscriptor("gMB_Mpc7NoIgnition","IDS_P_GMB_NoIgnition","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,3,1));
      did=new DataItemDiscriptor("gMB_Mpc7CapMode","IDS_P_GMB_CapMode","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,4,1));
      did=new DataItemDiscriptor("gMB_Mpc7I2CError","IDS_P_GMB_I2CError","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,5,1));
      did=new DataItemDiscriptor("gMB_Mpc7EndOfLampLife","IDS_P_GMB_EndOfLampLife","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,6,1));
      did=new DataItemDiscriptor("gMB_Mpc7FilamentFailure","IDS_P_GMB_FilamentFailure","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,5,7,1));

      did=new DataItemDiscriptor("gMB_Mpc7QtiConfig","IDS_P_GMB_QtiConfig","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6));
      // These byte-6 items carry ChangeItem and ViewDefault flags; the three after this one also
      // depend on the lock byte having 0x55.
      did=new DataItemDiscriptor("gMB_Mpc7DimmingCurve","IDS_P_GMB_DimmingCurve","IDS_C_Bank_5",75,TypeDataItemDescriptorFlags.ChangeItem|TypeDataItemDescriptorFlags.ViewDefault,false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,0,1));
      did=new DataItemDiscriptor("gMB_Mpc7DaliParameterLock","IDS_P_GMB_DaliParameterLock","IDS_C_Bank_5",75,TypeDataItemDescriptorFlags.ChangeItem|TypeDataItemDescriptorFlags.ViewDefault,false);
      did.DataItemEditor=new DataItemEditor_Bool();
      md=new MemoryDescriptor(did,6,1,1);
      md.DependencyAdd("lockByte_" + parMemoryBank, 0x55);
      mb.AddMemoryDescriptor(md);
      did=new DataItemDiscriptor("gMB_Mpc7DCLevelLock","IDS_P_GMB_DCLevelLock","IDS_C_Bank_5",75,TypeDataItemDescriptorFlags.ChangeItem|TypeDataItemDescriptorFlags.ViewDefault,false);
      did.DataItemEditor=new DataItemEditor_Bool();
      md=new MemoryDescriptor(did,6,2,1);
      md.DependencyAdd("lockByte_" + parMemoryBank, 0x55);
      mb.AddMemoryDescriptor(md);
      did=new DataItemDiscriptor("gMB_Mpc7BurnInFunctionality","IDS_P_GMB_BurnInFunctionality","IDS_C_Bank_5",75,TypeDataItemDescriptorFlags.ChangeItem|TypeDataItemDescriptorFlags.ViewDefault,false);
      did.DataItemEditor=new DataItemEditor_Bool();
      md=new MemoryDescriptor(did,6,3,1);
      md.DependencyAdd("lockByte_" + parMemoryBank, 0x55);
      mb.AddMemoryDescriptor(md);
      did=new DataItemDiscriptor("gMB_Mpc7LampIdentification","IDS_P_GMB_LampIdentification","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,4,1));
      did=new DataItemDiscriptor("gMB_Mpc7NewLampIdentification","IDS_P_GMB_NewLampIdentification","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,5,1));
      did=new DataItemDiscriptor("gMB_Mpc7LampIdentified","IDS_P_GMB_LampIdentified","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,6,1));
      did=new DataItemDiscriptor("gMB_Mpc7EnaEnergySaverLamps","IDS_P_GMB_EnaEnergySaverLamps","IDS_C_Bank_5",false);
      did.DataItemEditor=new DataItemEditor_Bool();
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,6,7,1));

      did=new DataItemDiscriptor("gMB_Mpc7BurnInTime","IDS_P_GMB_BurnInTime","IDS_C_Bank_Power",150,TypeDataItemDescriptorFlags.ChangeItem|TypeDataItemDescriptorFlags.ViewDefault,false);
      did.DataItemEditor=new DataItemEditor_Number(0,65535,DataItemEditor_Number.TypeResolution.Decimals_0,"h",2);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,7,8));
      did=new DataItemDiscriptor("gMB_Mpc7DCLevel","IDS_P_GMB_DCLightLevel","IDS_C_Bank_Power",75,TypeDataItemDescriptorFlags.ChangeItem|TypeDataItemDescriptorFlags.ViewDefault,false);
      did.DataItemEditor=new DataItemEditor_Number(0,255);
      // As in the emergency bank, the DC level depends on both the lock byte with 0x55 and
      // gMB_Mpc7DCLevelLock with 0.
      md=new MemoryDescriptor(did,9);
      md.DependencyAdd("lockByte_" + parMemoryBank, 0x55);
      md.DependencyAdd("gMB_Mpc7DCLevelLock", 0);
      mb.AddMemoryDescriptor(md);
      did=new DataItemDiscriptor("gMB_Mpc7DetLampNumber","IDS_P_GMB_DetectedLampNumber","IDS_C_Bank_Power",false);
      did.DataItemEditor=new DataItemEditor_Number(0,15);
      mb.AddMemoryDescriptor(new MemoryDescriptor(did,10));
      return mb;
      }

    /// <summary>
    /// Builds a bank with its own header plus one test item at byte 6; it does not set
    /// bankExisting.
    /// </summary>
    private MemoryBank_ControlGear MakeMemoryBank_Demo(byte parMemoryBank)
      {
      MemoryBank_ControlGear mb=new MemoryBank_ControlGear(this.device as ControlGear,parMemoryBank,true);
      mb.multiPurposCenter=TypeMultiPurposCenter.Nothing;
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lastAddress_"+parMemoryBank.ToString(),"IDS_P_LastAddress","IDS_C_Bank_Demo",true),0));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("checksum_"+parMemoryBank.ToString(),"IDS_P_Checksum","IDS_C_Bank_Demo",true),1));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("lockByte_"+parMemoryBank.ToString(),"IDS_P_LockByte","IDS_C_Bank_Demo",false),2));
      mb.AddMemoryDescriptor(new MemoryDescriptor(new DataItemDiscriptor("OSMB_Test_"+parMemoryBank.ToString(),"IDS_P_OSMB_Test","IDS_C_Bank_Demo",false),6));
      return mb;
      }
    /// <summary>
    /// Destroys every bank of this gear except bank 0, and skips elements that are not
    /// MemoryBank_ControlGear.
    /// </summary>
    private void DelteAllOptionalMemoryBanks()
      {
      ControlGear controlGear=this.device as ControlGear;
      if(controlGear!=null)
        {
        // Walking from the last index down means that, if Destroy removes the bank from the gear,
        // the lower indexes not yet visited stay valid.
        for(int i=(controlGear.Count-1);i>=0;i--)
          {
          MemoryBank_ControlGear mb=controlGear.GetElement(i) as MemoryBank_ControlGear;
          if(mb!=null && mb.bankNumber != 0)
            {
            mb.Destroy();
            }
          }
        }
      }
    }
  }
