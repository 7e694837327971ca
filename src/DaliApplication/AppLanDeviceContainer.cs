/*
 * Keeps a list of detected LAN devices in step with discovery results and with remote
 * control-device data, and reconciles the connections those devices declare with this
 * application's own inputs and outputs. MatchingData syncs from another container of the same
 * type. UpdateToControlDeviceContainer syncs from a ControlDeviceDataContainer, passing each entry
 * to UpdateToControlDevice, which finds a device by gtin and serial, updates or creates it, and
 * then runs CaputreExternalConnection. That method reads each device's connectionList entries of
 * the form "unit.name", links or unlinks the matching application inputs and outputs, and calls
 * ChangedParameter on the application when links were added or removed. Both sync paths leave out
 * the device whose gtin and serial equal the pair passed in.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using Common;
using DaliCommunication;

namespace DaliApplication
{
  /// <summary>
  /// Container of AppLanDevice children; lookups run linearly over Count and skip any child that is
  /// not an AppLanDevice.
  /// </summary>
  public class AppLanDeviceContainer: Element
  {
    /// <summary>
    /// Raised on entry to MatchingData and lowered at its end, so it is nonzero only while that
    /// call is running.
    /// </summary>
    private int aufrufe;
    /// <summary>
    /// Looks up the element registered under the xml name "AppApplication"; yields null when there
    /// is none or it is another type, which CaputreExternalConnection checks before doing any work.
    /// </summary>
    public AppApplication PropApplication
    { get { return UserGetElementByXmlName("AppApplication") as AppApplication; } }

    public AppLanDeviceContainer()
    {
      xmlName = "AppLanDeviceContainer";
      name = xmlName;
      generateToStringMessageWithCountChange = true;
    }

    /// <summary>
    /// Embeds the current child count, e.g. "Detected Devices (3)" for three children.
    /// </summary>
    public override String ToString()
    { return "Detected Devices (" + Count.ToString() + ")"; }

    /// <summary>
    /// Only the xml name "AppLanDevice" produces an element; any other name returns null and adds
    /// nothing. With makeGuid, a fresh GUID string is stored as the element's valid guid before it
    /// is added.
    /// </summary>
    public override Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
    {
      Element elem = null;
      if (xmlName == "AppLanDevice")
      {
        AppLanDevice newChild = new AppLanDevice();
        elem = newChild;
      }
      if (elem != null)
      {
        if (autoTitel == true) AutoTitel(elem, TitleSeperator.UnderScore);
        if (makeGuid == true)
        {
          Guid id = Guid.NewGuid();
          elem.guid.ValidText = id.ToString();
        }
        Add(elem);
      }
      return elem;
    }

    /// <summary>
    /// Returns the first device whose title is flagged valid and equals parTitel exactly
    /// (case-sensitive), or null if none does.
    /// </summary>
    public AppLanDevice GetLanDevice(String parTitel)
    {
      int i;
      AppLanDevice appLanDevice = null;
      for (i = 0; i < Count; i++)
      {
        appLanDevice = GetElement(i) as AppLanDevice;
        if (appLanDevice != null)
        {
          if ((appLanDevice.Titel.Valid == true) && (appLanDevice.Titel.Text == parTitel)) return appLanDevice;
        }
      }
      return null;
    }

    /// <summary>
    /// Returns the first device whose gtin and serial are both valid and exactly equal to the
    /// arguments. SetFeedbackValue, SetActualValue and UpdateToControlDevice all find devices this
    /// way.
    /// </summary>
    public AppLanDevice GetLanDevice(String parGtin, String parSerialNumber)
    {
      int i;
      AppLanDevice appLanDevice = null;
      for (i = 0; i < Count; i++)
      {
        appLanDevice = GetElement(i) as AppLanDevice;
        if (appLanDevice != null)
        {
          if ((appLanDevice.gtin.Valid == true) && (appLanDevice.gtin.Text == parGtin) && 
             (appLanDevice.serialNumber.Valid == true) && (appLanDevice.serialNumber.Text == parSerialNumber)) return appLanDevice;
        }
      }
      return null;
    }

    /// <summary>
    /// Synchronisiert Lan Container mit gefundenen Geräten
    /// </summary>
    public void MatchingData(AppLanDeviceContainer parLanDeviceContainer, String parGtin, String parSerialNumber)
    {
      // Works in three passes: clear ok on every own device, mark or clone each incoming device,
      // then destroy every device that stayed unmarked and agrees to be destroyed.
      int i;
      AppLanDevice appLanDevice, param;
      aufrufe++;
      
      for (i = 0; i < Count; i++)
      {
        appLanDevice = GetElement(i) as AppLanDevice;
        // ok is the keep-mark for this call; a device that no incoming entry marks again becomes a
        // candidate for removal.
        if (appLanDevice != null) { appLanDevice.ok = false; }
      }
      for (i = 0; i < parLanDeviceContainer.Count; i++)
      {
        param = parLanDeviceContainer.GetElement(i) as AppLanDevice;
        if (param != null)
        {
          // An incoming entry whose gtin and serial both equal the passed pair is skipped, so it
          // is neither updated nor added; if such a device is already in this list it stays
          // unmarked and the last pass may destroy it.
          if ((param.serialNumber.Text != parSerialNumber) || (param.gtin.Text != parGtin))
          {
            // Matching here is by title, not by gtin and serial, so an incoming device with a new
            // serial but the same title updates the existing entry instead of adding a second one.
            appLanDevice = GetLanDevice(param.titel.Text);
            if (appLanDevice != null)
            {
              // The case-insensitive compare means a value that differs only in case, such as "ab"
              // against "AB", is not copied over.
              if ((param.gtin.Valid == true) && (String.Compare(appLanDevice.gtin.Text, param.gtin.Text, true) != 0))
              {
                appLanDevice.gtin.ValidText = param.gtin.Text;
              }
              if ((param.serialNumber.Valid == true) && (String.Compare(appLanDevice.serialNumber.Text, param.serialNumber.Text, true) != 0))
              {
                appLanDevice.serialNumber.ValidText = param.serialNumber.Text;
              }
              // A title is filled in only when the local one is invalid; a valid local title is
              // never replaced.
              if ((appLanDevice.titel.Valid == false) && (param.titel.Valid == true)) appLanDevice.titel.ValidText = param.titel.Text;
              appLanDevice.MatchingDataInputOutput(param);
              appLanDevice.ok = true;
            }
            else
            {
              // A title not found here is added as a clone, marked ok at once so the removal pass
              // keeps it.
              appLanDevice = param.MakeClone(null, null) as AppLanDevice;
              appLanDevice.ok = true;
              Add(appLanDevice);
            }
          }
        }
      }
      // Runs from the end so that, when Destroy takes an element out of this list, the indices
      // still to be visited do not shift.
      for (i = Count - 1; i >= 0; i--)
      {
        appLanDevice = GetElement(i) as AppLanDevice;
        // Short-circuit evaluation means CleanUpAndCanBeDestroy is called only for devices left
        // unmarked.
        if ((appLanDevice != null) && (appLanDevice.ok == false) && (appLanDevice.CleanUpAndCanBeDestroy() == true)) { appLanDevice.Destroy(); }
      }
      aufrufe--;
    }

    /// <summary>
    /// Forwards the feedback value to the device matched by Gtin and Serial; does nothing when the
    /// data is null or no device matches.
    /// </summary>
    public void SetFeedbackValue(Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceData parControlDeviceData, Syrovio.DaliProControl.RemoteLibrary.Model.ControlItem parControlItem, int parChannel, int parValue)
    {
      if (parControlDeviceData != null)
      {
        AppLanDevice appLanDevice = GetLanDevice(parControlDeviceData.Gtin, parControlDeviceData.Serial);
        if (appLanDevice != null) appLanDevice.SetFeedbackValue(parControlItem, parChannel, parValue);
      }
    }

    /// <summary>
    /// Same lookup as SetFeedbackValue, forwarding an actual value instead.
    /// </summary>
    public void SetActualValue(Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceData parControlDeviceData, Syrovio.DaliProControl.RemoteLibrary.Model.ControlItem parControlItem, int parValue)
    {
      if (parControlDeviceData != null)
      {
        AppLanDevice appLanDevice = GetLanDevice(parControlDeviceData.Gtin, parControlDeviceData.Serial);
        if (appLanDevice != null) appLanDevice.SetActualValue(parControlItem, parValue);
      }
    }

    /// <summary>
    /// Devices that the incoming data no longer reports stay in the list, only with detected false;
    /// a null container changes nothing.
    /// </summary>
    public void UpdateToControlDeviceContainer(Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceDataContainer parControlDeviceDataContainer, String parGtin, String parSerialNumber)
    {
      Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceData cdd;

      if (parControlDeviceDataContainer != null)
      {
        // Alle Device auf nicht vorhanden setzen
        for (int i = Count - 1; i >= 0; i--)
        {
          AppLanDevice appLanDevice = GetElement(i) as AppLanDevice;
          if (appLanDevice != null)
          {
            appLanDevice.detected = false;
            // The device equal to the passed pair is destroyed here, and the second pass skips the
            // same pair, so this method never adds it back.
            if ((appLanDevice.gtin.Text == parGtin) && (appLanDevice.serialNumber.Text == parSerialNumber)) appLanDevice.Destroy();
          }
        }
        // Jetzt die vorhandenen Geräte setzen
        for (int i = 0; i < parControlDeviceDataContainer.Count; i++)
        {
          cdd = parControlDeviceDataContainer.GetControlDeviceData(i);
          // Entries flagged InWork are skipped, so their device keeps detected false for this
          // round.
          if ((cdd != null) && ((cdd.InWork == false)))
          {
            if ((cdd.Gtin != parGtin) || (cdd.Serial != parSerialNumber))
              UpdateToControlDevice(cdd);
          }
        }
      }
    }

    /// <summary>
    /// If the exact gtin and serial lookup fails it retries with the twisted serial. On a hit, the
    /// stored serial is rewritten to the reported one, so the next call finds it directly.
    /// </summary>
    private void UpdateToControlDevice(Syrovio.DaliProControl.RemoteLibrary.Model.ControlDeviceData parControlDeviceData)
    {
      if (parControlDeviceData == null) return;

      AppLanDevice appLanDevice = GetLanDevice(parControlDeviceData.Gtin, parControlDeviceData.Serial);
      if (appLanDevice == null) 
      {
        // Häufig dreht es die Seriennummer um.
        String swapSerial = DaliUnit_Base.GetTwistedSerialNumber(parControlDeviceData.Serial);
        appLanDevice = GetLanDevice(parControlDeviceData.Gtin, swapSerial);
        if (appLanDevice != null)
        {
          appLanDevice.serialNumber.ValidText= parControlDeviceData.Serial;
        }
      }

      if (appLanDevice != null)
      {
        appLanDevice.detected = true;
        // detected is set before the change message is sent.
        appLanDevice.SendChangeMessage("toString");
        // Name and IP address are overwritten whenever they differ, replacing any local title with
        // the remote name.
        if (appLanDevice.Titel.Text != parControlDeviceData.Name) appLanDevice.Titel.Text= parControlDeviceData.Name;
        if (appLanDevice.ipAddress.Text != parControlDeviceData.IpAddress) appLanDevice.ipAddress.Text = parControlDeviceData.IpAddress;
        // Merging runs when the stored xml guid differs or the reported one is null or empty, so
        // an empty guid forces a merge on every call. Storing the new guid afterwards makes a
        // repeat call with the same non-empty guid skip the merge.
        if ((parControlDeviceData.XmlGuid != appLanDevice.xmlGuid.Text)||(String.IsNullOrEmpty(parControlDeviceData.XmlGuid)))
        {
          appLanDevice.AccessDataContainer.Merge(parControlDeviceData);
          appLanDevice.InputContainer.Merge(parControlDeviceData);
          appLanDevice.OutputContainer.Merge(parControlDeviceData);
          appLanDevice.xmlGuid.ValidText = parControlDeviceData.XmlGuid;
        }
      }
      else
      {
        // No match by either serial form: a new device is built from the data and marked detected.
        appLanDevice = new AppLanDevice(parControlDeviceData);
        appLanDevice.detected = true;
        Add(appLanDevice);
      }
      // Runs after every single device update, so a container with n usable entries reconciles
      // connections n times.
      CaputreExternalConnection();
    }

    /// <summary>
    /// Four passes: LAN outputs against application inputs, LAN inputs against application outputs,
    /// then removal of external links that no list still names, in each direction. Entries are
    /// split on '.' and only the first two parts count, e.g. "Unit1.In3.x" gives unit "Unit1" and
    /// name "In3".
    /// </summary>
    private void CaputreExternalConnection()
    {
      AppApplication app = PropApplication;
      String userUnitListname;
      bool save = false;
      if ((app != null) && (app.daliUnit != null))
      {
        // LanOutput -> Input
        userUnitListname = app.daliUnit.titel.Text;
        // erst die Aufrufe von dem LanOutput bestimmen
        for (int i = 0; i < Count; i++)
        {
          AppLanDevice appLanDevice = GetElement(i) as AppLanDevice;
          if (appLanDevice != null)
          {
            for (int o = 0; o < appLanDevice.OutputContainer.Count; o++)
            {
              AppLanOutput appOutput_UdpSender = appLanDevice.OutputContainer.GetElement(o) as AppLanOutput;
              if ((appOutput_UdpSender != null) && (appOutput_UdpSender.connectionList.Valid == true))
              {
                StringContainer connections = new StringContainer();
                connections.Parse(appOutput_UdpSender.connectionList.Text);
                for (int z = 0; z < connections.Count; z++)
                {
                  string[] split = connections[z].Split(new char[] { '.' });
                  // Entries with fewer than two parts or naming another unit are skipped; found is
                  // reset for each entry.
                  if ((split != null) && (split.Length >= 2) && (String.Compare(userUnitListname, split[0], true) == 0))
                  {
                    bool found = false;
                    // Backwards because Delete unlinks the user during the loop. For an entry
                    // naming this unit, the linked input whose title equals split[1] is kept,
                    // and linked inputs named by no entry for this unit are unlinked.
                    for (int k = appOutput_UdpSender.UserCount - 1; k >= 0; k--)
                    {
                      AppInput_Udp appInput_Udp = appOutput_UdpSender.UserGetElement(k) as AppInput_Udp;
                      if (appInput_Udp != null)
                      {
                        if (String.Compare(appInput_Udp.Titel.Text, split[1], true) == 0)
                        {
                          // Alle Ok. Achivieren!
                          if (appOutput_UdpSender.external.Wert == false)
                          {
                            appOutput_UdpSender.external.ValidWert = true;
                            String message = appInput_Udp.TitelFull.Text + " <-- " + appOutput_UdpSender.TitelFull.Text;
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Change existing LAN connection to extern: " + message);
                          }
                          found = true;
                        }
                        else if (HelperCheckIfDeviceInConnectionList(appOutput_UdpSender.connectionList, userUnitListname, appInput_Udp.Titel.Text) == false)
                        {
                          String message = appInput_Udp.TitelFull.Text + " <-|- " + appOutput_UdpSender.TitelFull.Text;
                          ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Delete own connection: " + message);
                          appInput_Udp.Delete(appOutput_UdpSender);
                        }
                      }
                    }
                    // Die Verbindung gibt es bei mir nicht -> rein in die Liste
                    if (found == false)
                    {
                      for (int k = 0; k < app.inputContainer.Count; k++)
                      {
                        AppInput_Udp appInput_Udp = app.inputContainer.GetElement(k) as AppInput_Udp;
                        if ((appInput_Udp != null) && (String.Compare(appInput_Udp.titel.Text, split[1], true) == 0))
                        {
                          appOutput_UdpSender.external.ValidWert = true;
                          appInput_Udp.Add(appOutput_UdpSender);
                          string message = appInput_Udp.TitelFull.Text + " <-- " + appOutput_UdpSender.TitelFull.Text;
                          ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Change existing LAN connection to extern: " + message);
                          save = true;
                          break;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }

        // jetzt die aufgerufenn IputLan einstammeln
        for (int i = 0; i < Count; i++)
        {
          AppLanDevice appLanDevice = GetElement(i) as AppLanDevice;
          if (appLanDevice != null)
          {
            for (int o = 0; o < appLanDevice.InputContainer.Count; o++)
            {
              AppLanInput appLanInput = appLanDevice.InputContainer.GetElement(o) as AppLanInput;
              if ((appLanInput != null) && (appLanInput.connectionList.Valid == true))
              {
                StringContainer connections = new StringContainer();
                connections.Parse(appLanInput.connectionList.Text);
                for (int z = 0; z < connections.Count; z++)
                {
                  string[] split = connections[z].Split(new char[] { '.' });
                  if ((split != null) && (split.Length >= 2) && (String.Compare(userUnitListname, split[0], true) == 0))
                  {
                    bool found = false;
                    for (int k = appLanInput.UserCount - 1; k >= 0; k--)
                    {
                      AppOutput_UdpSender appOutput_UdpSender = appLanInput.UserGetElement(k) as AppOutput_UdpSender;
                      if (appOutput_UdpSender != null)
                      {
                        if (String.Compare(appOutput_UdpSender.Titel.Text, split[1], true) == 0)
                        {
                          // Alle Ok. Achivieren!
                          if (appLanInput.external.Wert == false)
                          {
                            appLanInput.external.ValidWert = true;
                            String message = appOutput_UdpSender.TitelFull.Text + " --> " + appLanInput.TitelFull.Text;
                            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Change existing LAN connection to extern: " + message);
                          }
                          found = true;
                        }
                        else if (HelperCheckIfDeviceInConnectionList(appLanInput.connectionList, userUnitListname, appOutput_UdpSender.Titel.Text) == false)
                        {
                          String message = appOutput_UdpSender.TitelFull.Text + " -|-> " + appLanInput.TitelFull.Text;
                          ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Delete own connection: " + message);
                          appOutput_UdpSender.Delete(appLanInput);
                        }
                      }
                    }
                    // Die Verbindung gibt es bei mir nicht -> rein in die Liste
                    if (found == false)
                    {
                      // The first application output with the entry's title is linked; others with
                      // the same title are left alone.
                      for (int k = 0; k < app.outputContainer.Count; k++)
                      {
                        AppOutput_UdpSender appOutput_UdpSender = app.outputContainer.GetElement(k) as AppOutput_UdpSender;
                        if ((appOutput_UdpSender != null) && (String.Compare(appOutput_UdpSender.titel.Text, split[1], true) == 0))
                        {
                          appLanInput.external.ValidWert = true;
                          appOutput_UdpSender.Add(appLanInput);
                          string message = appOutput_UdpSender.TitelFull.Text + " --> " + appLanInput.TitelFull.Text;
                          ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Detect existing LAN connection: " + message);
                          save = true;
                          break;
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }


        // jetzt bei SolAppInput auf INput zeigende LanOutput-Verbindungen überprüfen
        for (int i = 0; i < app.inputContainer.Count; i++)
        {
          AppInput_Udp appInput_Udp = app.inputContainer.GetElement(i) as AppInput_Udp;
          // Only inputs with useDaliUnit set are checked; a link is removed when the LAN output is
          // external and its list no longer names "unit.inputtitle", and its external flag is
          // cleared.
          if ((appInput_Udp != null)&&(appInput_Udp.useDaliUnit.Wert == true))
          {
            // Backwards because Delete removes the child at k during the loop.
            for (int k = appInput_Udp.Count - 1; k >= 0; k--)
            {
              AppLanOutput appOutput_UdpSender = appInput_Udp.GetElement(k) as AppLanOutput;
              if ((appOutput_UdpSender != null) 
                && (appOutput_UdpSender.external.Wert == true) 
                && (HelperCheckIfDeviceInConnectionList(appOutput_UdpSender.connectionList, userUnitListname, appInput_Udp.Titel.Text) == false))
              {
                appInput_Udp.Delete(appOutput_UdpSender);
                appOutput_UdpSender.external.ValidWert = false;
                string message = appInput_Udp.TitelFull.Text + " <-|- " + appOutput_UdpSender.TitelFull.Text;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Remove extern LAN connection: " + message);
                save = true;
              }
            }
          }
        }

        // jetzt bei SolAppOutput auf OutPut zeigende LanInput-Verbindungen überprüfen
        for (int i = 0; i < app.outputContainer.Count; i++)
        {
          AppOutput_UdpSender appOutput_UdpSender = app.outputContainer.GetElement(i) as AppOutput_UdpSender;
          // Mirror of the previous pass for application outputs and the LAN inputs linked to them.
          if ((appOutput_UdpSender != null) && (appOutput_UdpSender.useDaliUnit.Wert == true))
          {
            for (int k = appOutput_UdpSender.Count - 1; k >= 0; k--)
            {
              AppLanInput appLanInput = appOutput_UdpSender.GetElement(k) as AppLanInput;
              if ((appLanInput != null) 
                  && (appLanInput.external.Wert == true)
                  && (HelperCheckIfDeviceInConnectionList(appLanInput.connectionList, userUnitListname, appOutput_UdpSender.Titel.Text) == false))
              {
                appOutput_UdpSender.Delete(appLanInput);
                appLanInput.external.ValidWert = false;
                string message = appOutput_UdpSender.TitelFull.Text + " --> " + appLanInput.TitelFull.Text;
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Remove extern LAN connection: " + message);
                save = true;
              }
            }
          }
        }

        // save is set only when a link is added in the first two passes or removed in the last
        // two; flag-only changes and the own-connection deletes in the first two passes leave it
        // false.
        if (save == true) app.ChangedParameter();
      }
    }

    /// <summary>
    /// Returns true when any entry's first two dot parts equal the owner and device names, ignoring
    /// case; e.g. "UnitA.In1" with owner "unita" and device "IN1" gives true. A null, invalid or
    /// empty list, or an empty name, gives false.
    /// </summary>
    private bool HelperCheckIfDeviceInConnectionList(ValidString parList, String parOwnName, String parDeviceName)
    {
      if ((parList == null) || (parList.Valid == false) || (String.IsNullOrEmpty(parList.Text) == true) ||
        (String.IsNullOrEmpty(parOwnName) == true) || (String.IsNullOrEmpty(parDeviceName) == true))
      { return false; }

      StringContainer connections = new StringContainer();
      connections.Parse(parList.Text);
      for (int z = 0; z < connections.Count; z++)
      {
        string[] split = connections[z].Split(new char[] { '.' });
        if ((split != null) && (split.Length >= 2) && (String.Compare(parOwnName, split[0], true) == 0) && (String.Compare(parDeviceName, split[1], true) == 0)) return true;
      }
      return false;
    }
  }
}
