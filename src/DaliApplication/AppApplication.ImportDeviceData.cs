/*
 * Imports the result of a device search into the current DALI unit, and separately applies scene
 * levels from a scene-change file to existing gear. The device data arrives as XML, from a file or
 * from a file-transfer memory stream. ImportDeviceData finds the first DeviceItemData element and
 * hands the reader to ReadXml_DeviceItemData, which reads search metadata, may create the unit,
 * prunes search errors and dispatches the ballast and coupler lists. Each list reader marks the
 * masked ports' devices invalid and tabulates the listed entries by port and short address. It
 * then destroys devices the table lacks and refreshes the titles of those it has, while per-item
 * readers copy attributes into device fields and memory banks. The import runs between
 * suspendStart and suspendStop broadcasts and, on success, ends by capturing inputs and outputs.
 */
using System;
using System.IO;
using System.Xml;
using Db = Common;
using DCD = DaliControlDevice;
using DCG = DaliControlGear;
using DCom = DaliCommunication;
using DID = DaliInputDevice;
using DUP = CytaVik.Professional;

namespace DaliApplication
{
  public partial class AppApplication: Db.ElementDataItems
  {
    #region Anfang Methoden

    /// <summary>
    /// Applies scene levels from a scene-change file to existing gear and returns how many scenes
    /// actually changed, or 0 when the file cannot be read or nothing differs. An item is skipped
    /// when no gear matches its port and short address, when that gear has no such scene number, or
    /// when its level is negative.
    /// </summary>
    public int ImportSceneChangeFile(string parFileName)
    {
      int retValue = 0;
      HelperSceneChangeFile helperSceneChangeFile = new HelperSceneChangeFile();
      if (helperSceneChangeFile.ReadFile(parFileName))
      {
        for (int i = 0; i < helperSceneChangeFile.GetCount(); i++)
        {
          HelperSceneChangeFileItem helperSceneChangeFileItem = helperSceneChangeFile.GetItemByIndex(i);
          if (helperSceneChangeFileItem != null)
          {
            AppOutput_BLGear gear = outputContainer.SearchGearByPortAndShortAddress(helperSceneChangeFileItem.port, helperSceneChangeFileItem.shortAddress, false);
            if (gear != null)
            {
              AppScene scene = gear.GetSceneItemBySceneNumber(helperSceneChangeFileItem.scene);
              // Negative levels are ignored, so such an item leaves the scene as it is.
              if ((scene != null) && (helperSceneChangeFileItem.level >= 0))
              {
                // The file holds raw DALI levels on the dimming curve; they are converted to
                // percent before the comparison, because scene.level is compared against the
                // converted value.
                double level = Db.DaliUtil.DimmkurveDaliToPercent(helperSceneChangeFileItem.level);
                // Writing only on a real difference keeps the returned count to scenes that
                // changed; an equal value is neither rewritten nor counted.
                if (scene.level.Wert != level)
                {
                  scene.level.ValidWert = level;
                  retValue++;
                }
              }
            }
          }
        }
      }

      return retValue;
    }


    /// <summary>
    /// Opens the file read-only, letting other handles keep it open for reading and writing, and
    /// imports it through ImportDeviceData. Returns false without touching the unit when the file
    /// does not exist, and parFlagExistErrorData is only assigned when the import actually runs.
    /// </summary>
    public bool ImportDeviceDataFromFile(string parFileName, ref bool parFlagExistErrorData, bool parMakeDaliUnit)
    {
      XmlReader XmlRead = null;
      bool retValue = false;

      if (File.Exists(parFileName))
      {
        FileStream fileStream = new FileStream(parFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        {
          // ImportDeviceData closes this reader itself; the stream is closed and disposed here
          // afterwards.
          XmlRead = XmlReader.Create(fileStream);
          retValue = ImportDeviceData(XmlRead, ref parFlagExistErrorData, parMakeDaliUnit);
          fileStream.Close();
          fileStream.Dispose();
        }
      }

      return retValue;
    }


    /// <summary>
    /// Imports device data received by file transfer. The unit is never created on this path, so an
    /// existing daliUnit is required. The transfer item is closed whenever it is not null, even
    /// when it carries no stream.
    /// </summary>
    public bool ImportDeviceDataFromFileTransfer(DCom.FileTransfer.FileTransferReadItem parFileTransferReadItem, ref bool parFlagExistErrorData)
    {
      XmlReader XmlRead = null;
      bool retValue = false;
      if (parFileTransferReadItem != null)
      {
        if (parFileTransferReadItem.memoryStream != null)
        {
          // Rewinds the stream, since after being filled it may sit at its end and the reader
          // would then find no content.
          parFileTransferReadItem.memoryStream.Position = 0;
          XmlRead = XmlReader.Create(parFileTransferReadItem.memoryStream);
          retValue = ImportDeviceData(XmlRead, ref parFlagExistErrorData, false);
        }

        parFileTransferReadItem.CloseItem();
      }

      return retValue;
    }


    /// <summary>
    /// Finds the first DeviceItemData element, lets ReadXml_DeviceItemData apply it, then
    /// post-processes coupler search results. Returns false in three cases: there is no unit and
    /// none may be created, the data handler fails, or reading throws outside the handling of a
    /// single node. suspendStop is sent after the scan whether or not it succeeded.
    /// </summary>
    public bool ImportDeviceData(XmlReader parXmlReader, ref bool parFlagExistErrorData, bool parMakeDaliUnit)
    {
      bool flagOk = true;
      // Reset first so a caller never sees a stale true from an earlier import; only the
      // error-container reader receives it again by reference.
      parFlagExistErrorData = false;
      bool flagSearchBallast = false;
      bool flagSearchCoupler = false;
      // Port masks hold one bit per port, with bit 0 for port 0; they are filled from the
      // DeviceItemData attributes.
      byte searchControlDevicesPortMask = 0;
      byte searchSyrovioControlDevicesPortMask = 0;
      byte searchIecControlDevicesPortMask = 0;

      // Without a unit and without permission to create one, nothing is read and no broadcast is
      // sent.
      if ((daliUnit == null) && (!parMakeDaliUnit))
        return false;

      Db.BroadcastMessageCenter.Send(this, "suspendStart");
      try
      {
        // An empty root element has no content to read, so the loop is skipped entirely.
        bool flagEof = parXmlReader.IsEmptyElement;
        while (flagEof == false)
        {
          flagEof = !parXmlReader.Read();
          if (flagEof == false)
          {
            // Exceptions from handling one node are swallowed and scanning continues with the next
            // node; only failures outside this block, such as from Read, mark the import as
            // failed.
            try
            {
              switch (parXmlReader.NodeType)
              {
                case XmlNodeType.Element:
                  switch (parXmlReader.Name)
                  {
                    case "DeviceItemData":
                      flagOk = ReadXml_DeviceItemData(parXmlReader, ref parFlagExistErrorData, ref flagSearchBallast, ref flagSearchCoupler, ref searchControlDevicesPortMask, ref searchSyrovioControlDevicesPortMask, ref searchIecControlDevicesPortMask, parMakeDaliUnit);
                      // Only the first DeviceItemData element is processed, and scanning ends
                      // right after it.
                      flagEof = true;
                      break;
                  }
                  break;
                case XmlNodeType.EndElement:
                  switch (parXmlReader.Name)
                  {
                    case "DeviceItemData":
                      flagEof = true;
                      break;
                  }
                  break;
              }
            }
            catch
            {
            }
          }
        }
      }
      catch
      {
        // A failure here skips the coupler pruning and CaptureInputAndOutput, but the reader below
        // is still closed and suspendStop is still sent.
        flagOk = false;
      }

      parXmlReader.Close();
      if (flagOk)
      {
        // After a coupler search, a port in the search mask but absent from the Syrovio mask
        // loses all its input devices. A port absent from the IEC mask loses its control devices
        // that have instances. For example, a search mask of 0b0101 with a Syrovio mask of 0b0001
        // clears input devices on port 2 only.
        if (flagSearchCoupler)
        {
          // Ports are walked by bit index up to DaliUnit.PortSize; only a port set in
          // searchControlDevicesPortMask took part in the search and can be pruned.
          for (byte index = 0; index < DaliUnit.PortSize; index++)
          {
            if ((searchControlDevicesPortMask & (1 << index)) != 0)
            {
              if ((searchSyrovioControlDevicesPortMask & (1 << index)) == 0)
              {
                // Walks the container from the end, so positions still to be visited stay valid if
                // Destroy removes the element.
                for (int container_index = daliUnit.inputDeviceContainer.Count - 1; container_index >= 0; container_index--)
                {
                  DID.InputDevice inputDevice = daliUnit.inputDeviceContainer.GetElement(container_index) as DID.InputDevice;
                  if (inputDevice != null)
                  {
                    if (inputDevice.port.Wert == index)
                    {
                      // Each channel's title is flagged as not existing before the device itself
                      // is destroyed.
                      for (int channel_index = 0; channel_index < inputDevice.inputChannelContainer.Count; channel_index++)
                      {
                        DID.InputChannel inputChannel = inputDevice.inputChannelContainer.GetElement(channel_index) as DID.InputChannel;
                        if (inputChannel != null)
                        {
                          DCom.DeviceTitel deviceTitel = inputChannel.DeviceTitel;
                          if (deviceTitel != null)
                          {
                            deviceTitel.existing.ValidWert = false;
                          }
                        }
                      }
                      inputDevice.Destroy();
                    }
                  }
                }
              }

              if ((searchIecControlDevicesPortMask & (1 << index)) == 0)
              {
                for (int container_index = daliUnit.controlDeviceContainer.Count - 1; container_index >= 0; container_index--)
                {
                  DCD.ControlDevice controlDevice = daliUnit.controlDeviceContainer.GetElement(container_index) as DCD.ControlDevice;
                  if (controlDevice != null)
                  {
                    // Only control devices with at least one instance are removed; devices
                    // reporting zero instances stay, even on ports missing from the IEC mask.
                    if (controlDevice.instanceSize.Wert > 0)
                    {
                      if (controlDevice.port.Wert == index)
                      {
                        for (int channel_index = 0; channel_index < controlDevice.controlInstanceContainer.Count; channel_index++)
                        {
                          DCD.ControlInstance controlInstance = controlDevice.controlInstanceContainer.GetElement(channel_index) as DCD.ControlInstance;
                          if (controlInstance != null)
                          {
                            DCom.DeviceTitel deviceTitel = controlInstance.DeviceTitel;
                            if (deviceTitel != null)
                            {
                              deviceTitel.existing.ValidWert = false;
                            }
                          }
                        }
                        controlDevice.Destroy();
                      }
                    }
                  }
                }
              }
            }
          }
        }

        // Runs only after a successful import, on the unit as it stands after any pruning above.
        CaptureInputAndOutput(daliUnit);
      }
      Db.BroadcastMessageCenter.Send(this, "suspendStop", Db.ChangeMessage.IndexCounter);

      return flagOk;
    }


    /// <summary>
    /// Applies one DeviceItemData element. It reads the search date and time, creates the unit when
    /// allowed, and writes the search flags and port masks into the caller's ref variables. It then
    /// cleans the matching search error container and dispatches each child list to its reader.
    /// Returns false only when the unit has to be created and cannot be; otherwise it returns true,
    /// with child failures swallowed per node.
    /// </summary>
    private bool ReadXml_DeviceItemData(XmlReader parXml, ref bool parFlagExistErrorData, ref bool parFlagSearchGear, ref bool parFlagSearchCoupler, ref byte parSearchPortMask, ref byte parSearchSyrovioPortMask, ref byte parSearchIecPortMask, bool parMakeDaliUnit)
    {
      string str = string.Empty;
      bool flagFind_ListDeviceItemBallast = false;
      bool flagFind_ListDeviceItemCouplerSyrovio = false;
      bool flagFind_ListDeviceItemCouplerIec = false;

      // An empty or absent date clears the stored value, so an older search date is not kept next
      // to new data.
      Db.XmlRead.ReadAttrString(parXml, "date", ref str);
      if (!string.IsNullOrEmpty(str))
      {
        dateLastSearch.ValidText = str;
      }
      else
      {
        dateLastSearch.Clear();
      }

      Db.XmlRead.ReadAttrString(parXml, "time", ref str);
      if (!string.IsNullOrEmpty(str))
      {
        timeLastSearch.ValidText = str;
      }
      else
      {
        timeLastSearch.Clear();
      }

      // A unit is created only when none exists and the caller allows it; when a unit already
      // exists, the identity attributes below are not read.
      if (daliUnit == null)
      {
        if (parMakeDaliUnit)
        {
          string strGtin = null;
          string strSerialNumber = null;
          string strTitel = null;
          string strVersion = null;
          Db.XmlRead.ReadAttrString(parXml, "gtin", ref strGtin);
          Db.XmlRead.ReadAttrString(parXml, "serialNumber", ref strSerialNumber);
          Db.XmlRead.ReadAttrString(parXml, "title", ref strTitel);
          // The title attribute is read first, and when it is empty the spelling titel is accepted
          // as well.
          if (string.IsNullOrEmpty(strTitel))
          {
            Db.XmlRead.ReadAttrString(parXml, "titel", ref strTitel);
          }
          Db.XmlRead.ReadAttrString(parXml, "version", ref strVersion);

          // Creation needs a GTIN or a serial number, and the GTIN must then equal the one fixed
          // value checked below. Any other GTIN, including a missing GTIN with a serial number
          // present, returns false.
          if ((string.IsNullOrEmpty(strGtin)) && (string.IsNullOrEmpty(strSerialNumber)))
            return false;

          if (strGtin != "4062172114189")
            return false;

          // The helper may return a type other than DaliUnit_BaseExtended; the cast then gives
          // null and the import fails.
          daliUnit = DCom.DaliUnit_Helper.CreateDaliUnit(DCom.DaliUnit_Base.Unit_Type.Professional, strGtin) as DCom.DaliUnit_BaseExtended;
          if (daliUnit == null)
            return false;

          daliUnit.daliUnitProperties.serialNumber.ValidText = strSerialNumber;
          daliUnit.daliUnitProperties.gtin.ValidText = strGtin;
          daliUnit.titel.ValidText = strTitel;
          daliUnit.daliUnitProperties.SetVersionFromString(strVersion);
        }
      }

      // Only a DaliUnit_Professional_2P also receives the search date and time; other unit types
      // keep just the application-level copies.
      DUP.DaliUnit_Professional_2P daliUnitPro2 = daliUnit as DUP.DaliUnit_Professional_2P;
      if (daliUnitPro2 != null)
      {
        daliUnitPro2.dateLastSearch.SetValidString = dateLastSearch;
        daliUnitPro2.timeLastSearch.SetValidString = timeLastSearch;
      }

      // Each flag defaults to false, and only the attribute text true, compared without case, sets
      // it. Each mask defaults to 0 when its attribute is absent.
      parFlagSearchGear = false;
      Db.XmlRead.ReadAttrString(parXml, "searchGear", ref str);
      if (string.Compare(str, "true", true) == 0)
      {
        parFlagSearchGear = true;
      }

      str = string.Empty;
      parFlagSearchCoupler = false;
      Db.XmlRead.ReadAttrString(parXml, "searchCoupler", ref str);
      if (string.Compare(str, "true", true) == 0)
      {
        parFlagSearchCoupler = true;
      }
      parSearchPortMask = Db.XmlRead.ReadAttrByte(parXml, "searchPortMask", 0);
      parSearchSyrovioPortMask = Db.XmlRead.ReadAttrByte(parXml, "searchSyrovioPortMask", 0);
      parSearchIecPortMask = Db.XmlRead.ReadAttrByte(parXml, "searchIecPortMask", 0);

      // Looks through the unit's DeviceErrorContainer children by increasing index until the
      // lookup returns null. It handles the first container of type DeviceSearch and then stops.
      // That container is cleaned with the current search flags and port mask, and destroyed once
      // it is empty.
      if (daliUnit != null)
      {
        DCom.DeviceErrorContainer errorContainer = null;
        int uIndex = 0;
        while (true)
        {
          errorContainer = daliUnit.GetElementByXmlName("DeviceErrorContainer", uIndex) as DCom.DeviceErrorContainer;
          if (errorContainer == null)
            break;
          if (errorContainer.errorContainerType == "DeviceSearch")
          {
            errorContainer.CleanUpErrorData(parFlagSearchGear, parFlagSearchCoupler, parSearchPortMask);
            if (errorContainer.Count == 0)
            {
              errorContainer.Destroy();
            }
            break;
          }
          uIndex++;
        }
      }

      // Child elements are dispatched by name; each list reader consumes input up to its own end
      // tag, and this loop ends at the closing DeviceItemData tag.
      bool flagEof = parXml.IsEmptyElement;
      while (flagEof == false)
      {
        flagEof = !parXml.Read();
        if (flagEof == false)
        {
          try
          {
            switch (parXml.NodeType)
            {
              case XmlNodeType.Element:
                switch (parXml.Name)
                {
                  case "DeviceItemListBallast":
                    ReadXml_DeviceItemListBallast(parXml, parSearchPortMask);
                    flagFind_ListDeviceItemBallast = true;
                    break;
                  case "DeviceItemListCouplerSyrovio":
                    ReadXml_DeviceItemListCouplerSyrovio(parXml, parSearchPortMask);
                    flagFind_ListDeviceItemCouplerSyrovio = true;
                    break;
                  case "DeviceItemListCouplerIec":
                    ReadXml_DeviceItemListCouplerIec(parXml, parSearchPortMask);
                    flagFind_ListDeviceItemCouplerIec = true;
                    break;
                  case "ErrorContainer":
                    ReadXml_DeviceErrorContainer(parXml, parFlagSearchGear, parFlagSearchCoupler, parSearchPortMask, ref parFlagExistErrorData);
                    break;
                }
                break;
              case XmlNodeType.EndElement:
                switch (parXml.Name)
                {
                  case "DeviceItemData":
                    flagEof = true;
                    break;
                }
                break;
            }
          }
          catch
          {
          }
        }
      }

      // A search that ran but produced no list still takes effect: calling a reader with null runs
      // only its pruning part, which empties the masked ports. For example, with searchGear true,
      // no ballast list and a mask of 0b0011, all control gear on ports 0 and 1 is destroyed.
      if (parFlagSearchGear)
      {
        if (flagFind_ListDeviceItemBallast == false)
        {
          ReadXml_DeviceItemListBallast(null, parSearchPortMask);
        }
      }
      if (parFlagSearchCoupler)
      {
        if (flagFind_ListDeviceItemCouplerSyrovio == false)
        {
          ReadXml_DeviceItemListCouplerSyrovio(null, parSearchPortMask);
        }
        if (flagFind_ListDeviceItemCouplerIec == false)
        {
          ReadXml_DeviceItemListCouplerIec(null, parSearchPortMask);
        }
      }

      return true;
    }


    /// <summary>
    /// Rebuilds the control gear of the masked ports from a ballast list, or treats the list as
    /// empty when parXml is null. All masked gear is marked invalid and each listed item is read
    /// and marked in a port-by-short-address table. The table then decides what is destroyed and
    /// which titles are refreshed.
    /// </summary>
    private void ReadXml_DeviceItemListBallast(XmlReader parXml, byte parPortMask)
    {
      // One flag per port and per short address 0 to 63; marking an entry outside these ranges
      // throws, and the per-node catch leaves it unmarked.
      bool[,] tableSearch = new bool[DaliUnit.PortSize, 64];
      daliUnit.controlGearContainer.SetInvalid(null, null, parPortMask);   // alle ControlGear-Elemente auf unvalid setzen, danach werden die gültigen gesetzt
      if (parXml != null)
      {
        bool flagEof = parXml.IsEmptyElement;
        while (flagEof == false)
        {
          flagEof = !parXml.Read();
          if (flagEof == false)
          {
            try
            {
              switch (parXml.NodeType)
              {
                case XmlNodeType.Element:
                  switch (parXml.Name)
                  {
                    case "DeviceItemBallast":
                      int devicePort = 0;
                      int deviceShortAddress = 0;
                      ReadXml_DeviceItemBallast(parXml, ref devicePort, ref deviceShortAddress);
                      // A negative port or address means the item lacked them and was not read, so
                      // it is not marked.
                      if ((devicePort >= 0) && (deviceShortAddress >= 0))
                      {
                        tableSearch[devicePort, deviceShortAddress] = true;
                      }
                      break;
                  }
                  break;
                case XmlNodeType.EndElement:
                  switch (parXml.Name)
                  {
                    case "DeviceItemListBallast":
                      flagEof = true;
                      break;
                  }
                  break;
              }
            }
            catch
            {
            }
          }
        }
      }

      try
      {
        // Counts the listed devices per port; a masked port with a count of zero is treated as
        // empty.
        Byte[] portCounter = new Byte[DaliUnit.PortSize];
        for (byte bytePort = 0; bytePort < DaliUnit.PortSize; bytePort++)
        {
          for (byte byteDeviceShortAddress = 0; byteDeviceShortAddress < 64; byteDeviceShortAddress++)
          {
            if (tableSearch[bytePort, byteDeviceShortAddress])
            {
              portCounter[bytePort]++;
            }
          }
        }

        for (byte bytePort = 0; bytePort < DaliUnit.PortSize; bytePort++)
        {
          // On a masked port with listed devices, gear is destroyed address by address wherever
          // the list has no entry, after its title is marked as not existing. On a masked port
          // with no listed devices, all gear is destroyed in one call. Ports outside the mask are
          // never touched.
          if ((parPortMask & (1 << bytePort)) != 0)
          {
            if (portCounter[bytePort] > 0)
            {
              for (byte byteDeviceShortAddress = 0; byteDeviceShortAddress < 64; byteDeviceShortAddress++)
              {
                if (!tableSearch[bytePort, byteDeviceShortAddress])
                {
                  DCG.ControlGear controlGear = daliUnit.controlGearContainer.GetDevice(bytePort, byteDeviceShortAddress);
                  if (controlGear != null)
                  {
                    DCom.DeviceTitel deviceTitel = controlGear.DeviceTitel;
                    if (deviceTitel != null)
                    {
                      deviceTitel.SetExisting(false);
                    }
                    controlGear.Destroy();
                  }
                }
              }
            }
            else
            {
              daliUnit.controlGearContainer.DestroyAllDeviceOnPort(bytePort);
            }
          }
        }

        // A separate pass after all removals refreshes the title of each listed gear on the masked
        // ports.
        for (byte bytePort = 0; bytePort < DaliUnit.PortSize; bytePort++)
        {
          if (((parPortMask & (1 << bytePort)) != 0) && (portCounter[bytePort] > 0))
          {
            for (byte byteDeviceShortAddress = 0; byteDeviceShortAddress < 64; byteDeviceShortAddress++)
            {
              if (tableSearch[bytePort, byteDeviceShortAddress])
              {
                DCG.ControlGear controlGear = daliUnit.controlGearContainer.GetDevice(bytePort, byteDeviceShortAddress);
                if (controlGear != null)
                {
                  daliUnit.deviceTitelContainer.UpdateControlGear(controlGear);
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
    /// Reads one DeviceItemBallast element into the gear at its port and short address, creating
    /// the gear when missing. Both values are returned to the caller and stay negative when absent,
    /// in which case nothing else is read. Attribute fields come first, then memory bank 0 values,
    /// then the DeviceType children, and finally the device types not seen are switched off.
    /// </summary>
    private void ReadXml_DeviceItemBallast(XmlReader parXml, ref int parPort, ref int parShortAddress)
    {
      int intValue;
      UInt64 uint64Value;
      string str = null;
      Byte[] bytesValue = new byte[8];

      parPort = Db.XmlRead.ReadAttrInt(parXml, "port", -1);
      parShortAddress = Db.XmlRead.ReadAttrInt(parXml, "shortAddress", -1);
      if ((parPort < 0) || (parShortAddress < 0))
        return;

      DCG.ControlGear controlGear = daliUnit.controlGearContainer.GetMakeControlGear((byte)parPort, (byte)parShortAddress);

      // Each field reads its own attribute from the current element, so these calls must run
      // before the reader moves on to the children.
      controlGear.randomHigh.ReadXml(parXml);
      controlGear.randomMid.ReadXml(parXml);
      controlGear.randomLow.ReadXml(parXml);
      controlGear.levelPhysMin.ReadXml(parXml);
      controlGear.version.ReadXml(parXml);
      controlGear.deviceType.ReadXml(parXml);
      controlGear.operationMode.ReadXml(parXml);

      controlGear.CheckDeviceType();

      DCG.MemoryBank_ControlGear memoryBank = controlGear.GetMemoryBank(0);
      Db.XmlRead.ReadAttrString(parXml, "gtin", ref str);
      if (!string.IsNullOrEmpty(str))
      {
        try
        {
          // The decimal GTIN becomes an eight-byte big-endian value, and its low six bytes go to
          // offset 3 of bank 0. A string that does not parse or exceeds UInt64 is ignored. For
          // example, 1234 gives 00 00 00 00 00 00 04 D2, and 00 00 00 00 04 D2 is written.
          uint64Value = UInt64.Parse(str);
          Db.Binary.SetUInt64BigEndian(bytesValue, 0, uint64Value);
          memoryBank.SetMemoryValue(3, bytesValue, 2, 6);
        }
        catch
        {
        }
      }
      // Bank 0 offsets are 9 for the major version, 10 for the minor version, 25 for the device
      // count and 26 for the device index. A value below 0 means the attribute is absent, and the
      // byte cast keeps only the low eight bits of larger values.
      intValue = Db.XmlRead.ReadAttrInt(parXml, "versionMajor", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(9, (byte)intValue);
      }
      intValue = Db.XmlRead.ReadAttrInt(parXml, "versionMinor", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(10, (byte)intValue);
      }
      intValue = Db.XmlRead.ReadAttrInt(parXml, "deviceCount", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(25, (byte)intValue);
      }
      intValue = Db.XmlRead.ReadAttrInt(parXml, "deviceIndex", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(26, (byte)intValue);
      }
      Db.XmlRead.ReadAttrString(parXml, "serialNumber", ref str);
      if (!string.IsNullOrEmpty(str))
      {
        try
        {
          uint64Value = UInt64.Parse(str);
          Db.Binary.SetUInt64BigEndian(bytesValue, 0, uint64Value);
          // Gear with a version above 1 gets all eight serial bytes at offset 11, and older gear
          // only the low four. For example, serial 258 is 00 00 00 00 00 00 01 02, so older gear
          // receives 00 00 01 02.
          if (controlGear.version.Wert > 1)
          {
            memoryBank.SetMemoryValue(11, bytesValue);
          }
          else
          {
            memoryBank.SetMemoryValue(11, bytesValue, 4, 4);
          }
        }
        catch
        {
        }
      }
      // Records which device types the element lists, so the missing ones can be switched off
      // after the loop.
      bool flagDeviceType1 = false;
      bool flagDeviceType6 = false;
      bool flagDeviceType8 = false;
      bool flagDeviceType50 = false;
      bool flagDeviceType51 = false;
      bool flagDeviceType52 = false;
      bool flagEof = parXml.IsEmptyElement;
      // Each DeviceType child enables its type with the given extendedVersionNumber, 0 when
      // absent, and some types also read extra attributes.
      while (flagEof == false)
      {
        flagEof = !parXml.Read();
        if (flagEof == false)
        {
          try
          {
            switch (parXml.NodeType)
            {
              case XmlNodeType.Element:
                switch (parXml.Name)
                {
                  case "DeviceType_1":
                    {
                      byte intExtendedVersionNumber = (byte)Db.XmlRead.ReadAttrInt(parXml, "extendedVersionNumber", 0);
                      controlGear.CheckDeviceType(1, true, intExtendedVersionNumber);
                      flagDeviceType1 = true;
                      DCG.ControlGear202 controlGearDeviceType = controlGear.GetDeviceTypeElement(1) as DCG.ControlGear202;
                      if (controlGearDeviceType != null)
                      {
                        controlGearDeviceType.p202_Features.ReadXml(parXml);
                        controlGearDeviceType.p202_RatedDuration.ReadXml(parXml);
                        controlGearDeviceType.p202_EmergencyMinLevel.ReadXml(parXml);
                        controlGearDeviceType.p202_EmergencyMaxLevel.ReadXml(parXml);
                      }
                      break;
                    }
                  case "DeviceType_6":
                    {
                      byte intExtendedVersionNumber = (byte)Db.XmlRead.ReadAttrInt(parXml, "extendedVersionNumber", 0);
                      controlGear.CheckDeviceType(6, true, intExtendedVersionNumber);
                      flagDeviceType6 = true;
                      break;
                    }
                  case "DeviceType_8":
                    {
                      byte intExtendedVersionNumber = (byte)Db.XmlRead.ReadAttrInt(parXml, "extendedVersionNumber", 0);
                      controlGear.CheckDeviceType(8, true, intExtendedVersionNumber);
                      flagDeviceType8 = true;
                      DCG.ControlGear209 controlGearDeviceType = controlGear.GetDeviceTypeElement(8) as DCG.ControlGear209;
                      if (controlGearDeviceType != null)
                      {
                        controlGearDeviceType.p209_ColourTypeFeature.ReadXml(parXml);
                        controlGearDeviceType.p209_PhysMaxMired.ReadXml(parXml);
                        controlGearDeviceType.p209_PhysMinMired.ReadXml(parXml);
                        // The derived colour fields are filled only from a valid feature byte and
                        // cleared otherwise. Bit 0 gives XY capability, bit 1 mired capability,
                        // bits 2 to 4 the number of primaries and bits 5 to 7 the RGBWAF channel
                        // count. For example, 0x6D (0110 1101) gives XY true, mired false, 3
                        // primaries and 3 channels.
                        if (controlGearDeviceType.p209_ColourTypeFeature.Valid)
                        {
                          if ((controlGearDeviceType.p209_ColourTypeFeature.Wert & 0x1) != 0)
                          {
                            controlGearDeviceType.p209_XYCapable.ValidWert = true;
                          }
                          else
                          {
                            controlGearDeviceType.p209_XYCapable.ValidWert = false;
                          }
                          if ((controlGearDeviceType.p209_ColourTypeFeature.Wert & 0x2) != 0)
                          {
                            controlGearDeviceType.p209_MiredCapable.ValidWert = true;
                          }
                          else
                          {
                            controlGearDeviceType.p209_MiredCapable.ValidWert = false;
                          }
                          controlGearDeviceType.p209_NumberOfPrimaries.ValidWert = (byte)((controlGearDeviceType.p209_ColourTypeFeature.Wert & 0x1C) >> 2);
                          controlGearDeviceType.p209_NumberOfRGBWAFChannels.ValidWert = (byte)((controlGearDeviceType.p209_ColourTypeFeature.Wert & 0xE0) >> 5);
                        }
                        else
                        {
                          controlGearDeviceType.p209_XYCapable.Clear();
                          controlGearDeviceType.p209_MiredCapable.Clear();
                          controlGearDeviceType.p209_NumberOfPrimaries.Clear();
                          controlGearDeviceType.p209_NumberOfRGBWAFChannels.Clear();
                        }
                      }
                      break;
                    }
                  case "DeviceType_50":
                    {
                      byte intExtendedVersionNumber = (byte)Db.XmlRead.ReadAttrInt(parXml, "extendedVersionNumber", 0);
                      controlGear.CheckDeviceType(50, true, intExtendedVersionNumber);
                      flagDeviceType50 = true;
                      // From here memoryBank points at bank 0x8101, which is created and added to
                      // the gear when missing; the bank 0 values were already written above.
                      memoryBank = controlGear.GetMemoryBankByBankTypeId(0x8101);
                      if (memoryBank == null)
                      {
                        memoryBank = DCG.MemoryBank_ControlGear_PmdCenter.MakePmdMemoryBank(0x8101, 0, controlGear);
                        controlGear.Add(memoryBank);
                      }

                      Db.XmlRead.ReadAttrString(parXml, "p251_OemGtin", ref str);
                      if (!string.IsNullOrEmpty(str))
                      {
                        try
                        {
                          uint64Value = UInt64.Parse(str);
                          Db.Binary.SetUInt64BigEndian(bytesValue, 0, uint64Value);
                          // Same six-byte GTIN layout as in bank 0, written at offset 3 of this
                          // bank.
                          memoryBank.SetMemoryValue(3, bytesValue, 2, 6);
                        }
                        catch
                        {
                        }
                      }
                      intValue = Db.XmlRead.ReadAttrInt(parXml, "p251_NominalInputPower", -1);
                      if (intValue >= 0)
                      {
                        // Two-byte values are written big-endian: a nominal input power of 300
                        // (0x012C) puts 0x01 at offset 21 and 0x2C at 22. The colour temperature
                        // uses offsets 33 and 34 the same way.
                        memoryBank.SetMemoryValue(21, (byte)((intValue & 0xff00) >> 8));
                        memoryBank.SetMemoryValue(22, (byte)(intValue & 0xff));
                      }
                      intValue = Db.XmlRead.ReadAttrInt(parXml, "p251_ColourRenderingIndex", -1);
                      if (intValue >= 0)
                      {
                        memoryBank.SetMemoryValue(32, (byte)intValue);
                      }
                      intValue = Db.XmlRead.ReadAttrInt(parXml, "p251_ColourTemperature", -1);
                      if (intValue >= 0)
                      {
                        memoryBank.SetMemoryValue(33, (byte)((intValue & 0xFF00) >> 8));
                        memoryBank.SetMemoryValue(34, (byte)(intValue & 0xFF));
                      }

                      Db.XmlRead.ReadAttrString(parXml, "p251_LuminaireIdentification", ref str);
                      if (!string.IsNullOrEmpty(str))
                      {
                        // The identification text is written byte by byte from offset 60, each
                        // character cut to its low byte. A text shorter than 60 gets a 0
                        // terminator, and the rest of the 60-byte field is filled with 255. For
                        // example, AB gives 'A' at 60, 'B' at 61, 0 at 62 and 255 at 63 to 119.
                        char[] chars = str.ToCharArray();
                        for (int index = 0; index < chars.Length; index++)
                        {
                          memoryBank.SetMemoryValue(60 + index, (Byte)chars[index]);
                        }
                        if (chars.Length < 60)
                        {
                          memoryBank.SetMemoryValue(60 + chars.Length, 0);
                        }
                        for (int index = chars.Length + 1; index < 60; index++)
                        {
                          memoryBank.SetMemoryValue(60 + index, 255);
                        }
                      }
                      break;
                    }
                  case "DeviceType_51":
                    {
                      byte intExtendedVersionNumber = (byte)Db.XmlRead.ReadAttrInt(parXml, "extendedVersionNumber", 0);
                      controlGear.CheckDeviceType(51, true, intExtendedVersionNumber);
                      flagDeviceType51 = true;
                      DCG.ControlGear252 controlGearDeviceType = controlGear.GetDeviceTypeElement(51) as DCG.ControlGear252;
                      if (controlGearDeviceType != null)
                      {
                        // The existence flags are read before UpdateMemoryBank runs, and banks
                        // 0xCA, 0xCB and 0xCC are looked up only afterwards; any bank still
                        // missing is skipped.
                        controlGearDeviceType.p252_Bank203Exist.ReadXml(parXml);
                        controlGearDeviceType.p252_Bank204Exist.ReadXml(parXml);
                        controlGearDeviceType.UpdateMemoryBank();
                      }

                      memoryBank = controlGear.GetMemoryBank(0xCA);
                      if (memoryBank != null)
                      {
                        // In each of these banks, offset 4 takes the energy consumption scale and
                        // offset 11 the power scale; an absent attribute leaves its byte as it is.
                        intValue = Db.XmlRead.ReadAttrInt(parXml, "p252_DriverEnergyConsumptionScale", -1);
                        if (intValue >= 0)
                        {
                          memoryBank.SetMemoryValue(4, (byte)intValue);
                        }
                        intValue = Db.XmlRead.ReadAttrInt(parXml, "p252_DriverInputPowerScale", -1);
                        if (intValue >= 0)
                        {
                          memoryBank.SetMemoryValue(11, (byte)intValue);
                        }
                      }
                      memoryBank = controlGear.GetMemoryBank(0xCB);
                      if (memoryBank != null)
                      {
                        intValue = Db.XmlRead.ReadAttrInt(parXml, "p252_DriverApparentEnergyConsumptionScale", -1);
                        if (intValue >= 0)
                        {
                          memoryBank.SetMemoryValue(4, (byte)intValue);
                        }
                        intValue = Db.XmlRead.ReadAttrInt(parXml, "p252_DriverInputApparentPowerScale", -1);
                        if (intValue >= 0)
                        {
                          memoryBank.SetMemoryValue(11, (byte)intValue);
                        }
                      }
                      memoryBank = controlGear.GetMemoryBank(0xCC);
                      if (memoryBank != null)
                      {
                        intValue = Db.XmlRead.ReadAttrInt(parXml, "p252_LoadEnergyConsumptionScale", -1);
                        if (intValue >= 0)
                        {
                          memoryBank.SetMemoryValue(4, (byte)intValue);
                        }
                        intValue = Db.XmlRead.ReadAttrInt(parXml, "p252_LoadOutputPowerScale", -1);
                        if (intValue >= 0)
                        {
                          memoryBank.SetMemoryValue(11, (byte)intValue);
                        }
                      }
                      break;
                    }
                  case "DeviceType_52":
                    {
                      byte intExtendedVersionNumber = (byte)Db.XmlRead.ReadAttrInt(parXml, "extendedVersionNumber", 0);
                      controlGear.CheckDeviceType(52, true, intExtendedVersionNumber);
                      flagDeviceType52 = true;
                      DCG.ControlGear253 controlGearDeviceType = controlGear.GetDeviceTypeElement(52) as DCG.ControlGear253;
                      if (controlGearDeviceType != null)
                      {
                        controlGearDeviceType.p253_Bank207Exist.ReadXml(parXml);
                        controlGearDeviceType.UpdateMemoryBank();
                      }
                      // Bank 0xCF is handled the same way, with the rated median useful life at
                      // offset 4 when the bank exists.
                      memoryBank = controlGear.GetMemoryBank(0xCF);
                      if (memoryBank != null)
                      {
                        intValue = Db.XmlRead.ReadAttrInt(parXml, "p253_RatedMedianUsefulLifeOfLuminaire", -1);
                        if (intValue >= 0)
                        {
                          memoryBank.SetMemoryValue(4, (byte)intValue);
                        }
                      }
                      break;
                    }
                }
                break;
              case XmlNodeType.EndElement:
                // The loop ends at the DeviceItemBallast end tag or at the end tag of one of the
                // listed device type elements. An element written as an empty tag produces no
                // end-tag node, so reading continues past it.
                switch (parXml.Name)
                {
                  case "DeviceType_6":
                  case "DeviceType_8":
                  case "DeviceType_50":
                  case "DeviceType_51":
                  case "DeviceType_52":
                  case "DeviceItemBallast":
                    flagEof = true;
                    break;
                }
                break;
            }
          }
          catch
          {
          }
        }
      }
      // Every type among 1, 6, 8, 50, 51 and 52 that had no child element is passed false, so the
      // gear's types follow this element.
      if (flagDeviceType1 == false)
      {
        controlGear.CheckDeviceType(1, false);
      }
      if (flagDeviceType6 == false)
      {
        controlGear.CheckDeviceType(6, false);
      }
      if (flagDeviceType8 == false)
      {
        controlGear.CheckDeviceType(8, false);
      }
      if (flagDeviceType50 == false)
      {
        controlGear.CheckDeviceType(50, false);
      }
      if (flagDeviceType51 == false)
      {
        controlGear.CheckDeviceType(51, false);
      }
      if (flagDeviceType52 == false)
      {
        controlGear.CheckDeviceType(52, false);
      }
      // The title's daliData flag is set only after all device types and memory banks have been
      // updated.
      DCom.DeviceTitel devTitel = controlGear.DeviceTitel;
      if (devTitel != null)
      {
        devTitel.daliData.ValidWert = controlGear.IsDaliData;
      }
      // Bank 0 is fetched again because memoryBank may now point at a device-type bank from the
      // loop above.
      memoryBank = controlGear.GetMemoryBank(0x00);
      if (memoryBank != null)
      {
        string strGtin = memoryBank.GetDataItemString("gtin");
        string strVersionMajor = memoryBank.GetDataItemString("versionMajor");
        string strVersionMinor = memoryBank.GetDataItemString("versionMinor");

        try
        {
          // The GTIN is updated only when a minor version is present and is not the text MASK. A
          // major version that does not convert to a byte throws, and the update is skipped.
          if ((string.IsNullOrEmpty(strVersionMinor) == false) && (strVersionMinor != "MASK"))
          {
            memoryBank.UpdateGtin(strGtin, Convert.ToByte(strVersionMajor), Convert.ToByte(strVersionMinor));
          }
        }
        catch
        {
        }
      }
    }


    /// <summary>
    /// Follows the ballast-list pattern for input devices from a Syrovio coupler search: mark
    /// masked devices invalid, read and tabulate listed items, destroy unlisted ones and refresh
    /// the titles of listed ones. Unlike the ballast list there is no whole-port removal, so an
    /// empty or missing list destroys the masked ports' devices address by address.
    /// </summary>
    private void ReadXml_DeviceItemListCouplerSyrovio(XmlReader parXml, byte parPortMask)
    {
      bool[,] tableSearch = new bool[DaliUnit.PortSize, 64];
      daliUnit.inputDeviceContainer.SetInvalid(null, null, parPortMask);   // alle InputDevice-Elemente auf invalid setzen, danach werden die gültigen gesetzt
      if (parXml != null)
      {
        bool flagEof = parXml.IsEmptyElement;
        while (flagEof == false)
        {
          flagEof = !parXml.Read();
          if (flagEof == false)
          {
            try
            {
              switch (parXml.NodeType)
              {
                case XmlNodeType.Element:
                  switch (parXml.Name)
                  {
                    case "DeviceItemCouplerSyrovio":
                      int devicePort = 0;
                      int deviceShortAddress = 0;
                      ReadXml_DeviceItemCouplerSyrovio(parXml, ref devicePort, ref deviceShortAddress);
                      if ((devicePort >= 0) && (deviceShortAddress >= 0))
                      {
                        tableSearch[devicePort, deviceShortAddress] = true;
                      }
                      break;
                  }
                  break;
                case XmlNodeType.EndElement:
                  switch (parXml.Name)
                  {
                    case "DeviceItemListCouplerSyrovio":
                      flagEof = true;
                      break;
                  }
                  break;
              }
            }
            catch
            {
            }
          }
        }
      }

      try
      {
        Byte[] portCounter = new Byte[DaliUnit.PortSize];
        for (byte bytePort = 0; bytePort < DaliUnit.PortSize; bytePort++)
        {
          for (byte byteDeviceShortAddress = 0; byteDeviceShortAddress < 64; byteDeviceShortAddress++)
          {
            if (tableSearch[bytePort, byteDeviceShortAddress])
            {
              portCounter[bytePort]++;
            }
          }
        }

        for (byte bytePort = 0; bytePort < DaliUnit.PortSize; bytePort++)
        {
          if ((parPortMask & (1 << bytePort)) != 0)
          {
            for (byte byteDeviceShortAddress = 0; byteDeviceShortAddress < 64; byteDeviceShortAddress++)
            {
              if (!tableSearch[bytePort, byteDeviceShortAddress])
              {
                DID.InputDevice inputDevice = daliUnit.inputDeviceContainer.GetDevice(bytePort, byteDeviceShortAddress);
                if (inputDevice != null)
                {
                  // Each channel's title is marked as not existing before its device is destroyed.
                  for (int channel_index = 0; channel_index < inputDevice.inputChannelContainer.Count; channel_index++)
                  {
                    DID.InputChannel inputChannel = inputDevice.inputChannelContainer.GetElement(channel_index) as DID.InputChannel;
                    if (inputChannel != null)
                    {
                      DCom.DeviceTitel deviceTitel = inputChannel.DeviceTitel;
                      if (deviceTitel != null)
                      {
                        deviceTitel.existing.ValidWert = false;
                      }
                    }
                  }

                  inputDevice.Destroy();
                }
              }
            }
          }
        }

        for (byte bytePort = 0; bytePort < DaliUnit.PortSize; bytePort++)
        {
          // Titles are refreshed only on masked ports with at least one listed device.
          if (((parPortMask & (1 << bytePort)) != 0) && (portCounter[bytePort] > 0))
          {
            for (byte byteDeviceShortAddress = 0; byteDeviceShortAddress < 64; byteDeviceShortAddress++)
            {
              if (tableSearch[bytePort, byteDeviceShortAddress])
              {
                DID.InputDevice inputDevice = daliUnit.inputDeviceContainer.GetDevice(bytePort, byteDeviceShortAddress);
                if (inputDevice != null)
                {
                  daliUnit.deviceTitelContainer.UpdateInputDevice(inputDevice);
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
    /// Reads one DeviceItemCouplerSyrovio element into the input device at its port and short
    /// address, getting or making the device and its channel with argument 1. As with ballasts, a
    /// negative port or address leaves the rest unread, and the caller then does not mark it.
    /// </summary>
    private void ReadXml_DeviceItemCouplerSyrovio(XmlReader parXml, ref int parPort, ref int parShortAddress)
    {
      int intValue;
      UInt64 uint64Value;
      string str = null;
      Byte[] bytesValue = new byte[8];

      parPort = Db.XmlRead.ReadAttrInt(parXml, "port", -1);
      parShortAddress = Db.XmlRead.ReadAttrInt(parXml, "shortAddress", -1);
      if ((parPort < 0) || (parShortAddress < 0))
        return;

      DID.InputChannel inputChannel = daliUnit.inputDeviceContainer.GetMakeInputDeviceChannel((byte)parPort, (byte)parShortAddress, 1);
      DID.InputDevice inputDevice = inputChannel.inputDevice;

      // Device-level attributes are read from the current element before the channel and memory
      // bank values.
      inputDevice.randomHigh.ReadXml(parXml);
      inputDevice.randomMid.ReadXml(parXml);
      inputDevice.randomLow.ReadXml(parXml);
      inputDevice.version.ReadXml(parXml);
      inputDevice.channelSize.ReadXml(parXml);

      DID.MemoryBank_InputDevice memoryBank = inputDevice.GetMemoryBank(0);
      Db.XmlRead.ReadAttrString(parXml, "gtin", ref str);
      if (!string.IsNullOrEmpty(str))
      {
        try
        {
          uint64Value = UInt64.Parse(str);
          Db.Binary.SetUInt64BigEndian(bytesValue, 0, uint64Value);
          memoryBank.SetMemoryValue(3, bytesValue, 2, 6);
        }
        catch
        {
        }
      }
      intValue = Db.XmlRead.ReadAttrInt(parXml, "versionMajor", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(9, (byte)intValue);
      }
      intValue = Db.XmlRead.ReadAttrInt(parXml, "versionMinor", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(10, (byte)intValue);
      }
      // Input devices keep the device count and index at offsets 17 and 18 of bank 0, not at 25
      // and 26 as control gear does.
      intValue = Db.XmlRead.ReadAttrInt(parXml, "deviceCount", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(17, (byte)intValue);
      }
      intValue = Db.XmlRead.ReadAttrInt(parXml, "deviceIndex", -1);
      if (intValue >= 0)
      {
        memoryBank.SetMemoryValue(18, (byte)intValue);
      }
      Db.XmlRead.ReadAttrString(parXml, "serialNumber", ref str);
      if (!string.IsNullOrEmpty(str))
      {
        try
        {
          // Only the low four bytes of the serial go to offset 11, with no version check; for
          // example, serial 65536 gives 00 01 00 00.
          uint64Value = UInt64.Parse(str);
          Db.Binary.SetUInt64BigEndian(bytesValue, 0, uint64Value);
          memoryBank.SetMemoryValue(11, bytesValue, 4, 4);
        }
        catch
        {
        }
      }
      intValue = Db.XmlRead.ReadAttrInt(parXml, "configurationFeature", -1);
      if (intValue >= 0)
      {
        // configurationFeature is stored on the channel, not the device, and the cast to UInt16
        // keeps only the low 16 bits.
        inputChannel.configurationFeature.ValidWert = (UInt16)intValue;
      }

      inputChannel.plugPlayType.ReadXml(parXml);
    }
    #endregion Ende der Methoden
  }
}
