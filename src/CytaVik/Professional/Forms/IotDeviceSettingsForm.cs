/*
 * Edits a device's system settings over the REST calls of `CloudEmma.RestDeviceAdapter` and shows
 * them on four tabs: general time and location data, network, firmware and system actions, and
 * e-mail notification contacts. Loading is one chain of requests. A one-shot thread-pool timer
 * started in Load fetches time zones, then locations, system settings and the software version.
 * Depending on a feature flag of the DALI unit it then fetches the e-mail list and admin, and it
 * ends with upload progress, which stops the activity bar. Each step's result handler marshals its
 * UI update onto the form's thread and only then issues the next request, so the steps run
 * strictly in order. The loaded values are also kept in fields, and the OK button compares the
 * controls against them to send a PATCH holding only the changed keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Text;

using Common;

namespace CytaVik.Professional.Forms {
  public partial class IotDeviceSettingsForm : Form {

    /// <summary>
    /// The designer builds every control and wires every event handler here, so nothing in the form
    /// may touch a control before this call returns.
    /// </summary>
    public IotDeviceSettingsForm() {
      InitializeComponent();
    }

    /// <summary>
    /// Localises all captions from the resource table and builds the e-mail list columns. It then
    /// shows the activity bar and, 200 ms later on a thread-pool thread, starts the request chain
    /// in `DlgDelayTimer`. Factory reset is disabled when the adapter reports a cloud connection,
    /// so that action is only offered for the other connection mode.
    /// </summary>
    private void IotDeviceSettingsForm_Load(object sender, EventArgs e) {
      if((restDeviceAdapter != null) &&
         (restDeviceAdapter.ConnectionMode == CloudEmma.RestDeviceAdapter.TypeConnectionMode.Cloud)) {
        btn_FactoryReset.Enabled = false;
      }

      // Every caption below is replaced at run time, so the designer's English texts only matter
      // if a resource key returns them unchanged.
      this.Text = Resource.GetString("IDS_L_SystemSettings");

      btn_Cancel.Text = Resource.GetString("IDS_Cancel");
      btn_Ok.Text = Resource.GetString("IDS_OK");

      tabPage_General.Text = Resource.GetString("IDS_General");

      string s;

      s = Common.Resource.GetString("IDS_L_SystemDateTime");
      // A single `&` in a WinForms caption marks a mnemonic and is not drawn, so each one is
      // doubled to show the ampersand literally in the group box title.
      s = s.Replace("&", "&&");
      groupBox_DateTime.Text = s;

      label_TimeZone.Text = Resource.GetString("IDS_L_TimeZone");
      label_Time.Text = Resource.GetString("IDS_RtcTime");
      radioButton_Manually.Text = Resource.GetString("IDS_L_Manually");
      radioButton_Ntp.Text = Resource.GetString("IDS_L_Ntp");
      btn_SynchroniseTime.Text = Resource.GetString("IDS_L_Synchronize");

      groupBox_GlobalPositioning.Text = Resource.GetString("IDS_L_GlobalPositioning");
      label_Location.Text = Resource.GetString("IDS_L_Location");
      label_Latitude.Text = Resource.GetString("IDS_L_Latitude");
      label_Longitude.Text = Resource.GetString("IDS_L_Longitude");
      label_TimeOffset.Text = Resource.GetString("IDS_L_GmtOffset");

      groupBox_DeviceInformation.Text = Resource.GetString("IDS_L_DeviceInformation");
      label_Address.Text = Resource.GetString("IDS_Address");
      label_ContactInformation.Text = Resource.GetString("IDS_P_ContactInformation");
      label_AdditionalInformation.Text = Resource.GetString("IDS_P_AdditionalInformation");

      tabPage_NetworkSettings.Text = Resource.GetString("IDS_L_NetworkSettings");
      groupBox_Ethernet.Text = Resource.GetString("IDS_L_Ethernet");
      radioButton_StaticIp.Text = Resource.GetString("IDS_L_StaticIp");
      label_IpAddress.Text = Resource.GetString("IDS_L_IpAddress");
      label_SubnetMask.Text = Resource.GetString("IDS_L_SubnetMask");
      label_GatewayAddress.Text = Resource.GetString("IDS_L_GatewayAddress");
      label_DnsAddress.Text = Resource.GetString("IDS_L_DnsAddress");
      groupBox_Wifi.Text = Resource.GetString("IDS_L_WiFiAp");
      radioButton_WifiOn.Text = Resource.GetString("IDS_On");
      radioButton_WifiOff.Text = Resource.GetString("IDS_Off");

      tabPage_Advanced.Text = Resource.GetString("IDS_L_Advanced");
      groupBox_Firmware.Text = Resource.GetString("IDS_L_Firmware");
      label_CurrentVersion.Text = Resource.GetString("IDS_L_CurrentVersion");
      btn_FullComponentsList.Text = Resource.GetString("IDS_L_ComponentsList");
      label_OnlineUpdate.Text = Resource.GetString("IDS_L_OnlineFirmwareUpdate");
      checkBox_KeepUpdated.Text = Resource.GetString("IDS_L_KeepUpdated");
      label_OfflineUpdate.Text = Resource.GetString("IDS_L_OfflineFirmwareUpdate");
      btn_SelectFirmwareFile.Text = Resource.GetString("IDS_L_SelectFirmwareFile");
      groupBox_System.Text = Resource.GetString("IDS_L_System");
      btn_Restart.Text = Resource.GetString("IDS_V_ReStart");
      btn_FactoryReset.Text = Resource.GetString("IDS_L_FactoryDefault");

      groupBox_EMail.Text = Resource.GetString("IDS_L_EMail");
      label_EMail_Name.Text = Resource.GetString("IDS_Name");
      label_EMail_EMail.Text = Resource.GetString("IDS_L_EMail");

      groupBox_EMailAdmin.Text = Resource.GetString("IDS_L_EMailAdmin");
      label_EMailAdmin_Name.Text = Resource.GetString("IDS_Name");
      label_EMailAdmin_EMail.Text = Resource.GetString("IDS_L_EMail");

      // Adds the four columns once per load; `DlgDlgScanEMailResult` and
      // `listView_EMail_SelectedIndexChanged` depend on their order of name, address, error flag
      // and emergency flag.
      EMailListMakeHeader();

      progressControl.StartShowDefaultActivity();
      // The timer is one-shot (period `Timeout.Infinite`), and its callback disposes it and clears
      // the field. The 200 ms delay lets the form appear before the first network call.
      delayTimer = new System.Threading.Timer(DlgDelayTimer, null, 200, Timeout.Infinite);
    }

    /// <summary>
    /// Stops the one-second clock ticker so `timer_Tick` does not write to the label while the form
    /// closes.
    /// </summary>
    private void IotDeviceSettingsForm_FormClosing(object sender, FormClosingEventArgs e) {
      timer.Enabled = false;
    }

    /// <summary>
    /// Stores the adapter and DALI unit used by every request in the form. If the adapter is still
    /// null when the first timer callback runs, the load chain never starts and the activity bar
    /// keeps running.
    /// </summary>
    public void SetData(CloudEmma.RestDeviceAdapter parRestDeviceAdapter, DaliCommunication.DaliUnit_Base parDaliUnit) {
      daliUnit = parDaliUnit;
      restDeviceAdapter = parRestDeviceAdapter; 
    }

    /// <summary>
    /// Re-runs the whole load chain the same way Load does, with a 1000 ms delay instead of 200 ms.
    /// </summary>
    private void StartDelayScanNewState() {
      progressControl.StartShowDefaultActivity();
      delayTimer = new System.Threading.Timer(DlgDelayTimer, null, 1000, Timeout.Infinite);
    }

    /// <summary>
    /// Runs on a thread-pool thread, which is why every later result handler checks
    /// `InvokeRequired`. The timer is disposed and nulled first, so a later
    /// `StartDelayScanNewState` can create a fresh one without leaking the old one.
    /// </summary>
    public void DlgDelayTimer(object state) {
      if(delayTimer != null) {
        delayTimer.Dispose();
        delayTimer = null;
      }

      if((restDeviceAdapter != null) && restDeviceAdapter.CheckConnection()) {
        const string strUri = "/api/v1/management/supported-timezones";
        const string strTimeout = "5000";
        const string compression = "gzip";
        // The handler passed here is the continuation for the asynchronous case; the returned
        // result tells whether it is needed at all.
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(strUri, strTimeout, compression, DlgRestDeviceResultSupportedTimezones);
        // Every request in this form uses the same three-way switch. `Ok` means the result is
        // already here, so the continuation is called directly. `Wait` leaves the chain to the
        // handler given to the adapter. `Error` stops the activity bar and ends the chain.
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgRestDeviceResultSupportedTimezones(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            progressControl.StopShowDefaultActivity();
            break;
        }
      }
    }

    /// <summary>
    /// First step of the chain's continuation: it applies the time-zone list on the UI thread and
    /// then requests the supported locations. The empty catch means any exception, including one
    /// thrown inside `Invoke`, ends the chain without a message.
    /// </summary>
    public void DlgRestDeviceResultSupportedTimezones(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          // `Invoke` blocks this worker thread until the UI update has finished. Because of that,
          // the next request below always starts after the combo box is filled.
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgUpdateSupportedTimezones;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgUpdateSupportedTimezones(parRestDeviceResult);
        }

        // This second request is sent from whatever thread delivered the result, not from the UI
        // thread.
        if(restDeviceAdapter.CheckConnection()) {
          const string strUri = "/api/v1/management/supported-locations";
          const string strTimeout = "5000";
          const string compression = "gzip";
          CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(strUri, strTimeout, compression, DlgRestDeviceResultSupportedLocations);
          switch(restDeviceResult.result) {
            case CloudEmma.RestDeviceResult.TypeResult.Ok:
              DlgRestDeviceResultSupportedLocations(restDeviceResult);
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Error:
              progressControl.StopShowDefaultActivity();
              break;
          }
        }
      } catch { }
    }

    /// <summary>
    /// Fills the time-zone drop-down with each non-empty string of a JSON array body; a body that
    /// is not an array adds nothing. It also empties the location list and combo box, which the
    /// next step refills. A null result or body shows the connection error box once.
    /// </summary>
    public void DlgUpdateSupportedTimezones(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult != null) &&
         (parRestDeviceResult.bodyAsJsonItem != null)) {
        locationList.Clear();

        comboBox_Location.Items.Clear();

        if(parRestDeviceResult.bodyAsJsonItem.jsonType == JsonItem.JsonType.Array) {
          int cnt = parRestDeviceResult.bodyAsJsonItem.GetArrayCount();
          for(int idx = 0; idx < cnt; ++idx) {
            string s = parRestDeviceResult.bodyAsJsonItem.GetArrayItemAsString(idx);
            if(!string.IsNullOrEmpty(s)) {
              comboBox_TimeZone.Items.Add(s);
            }
          }
        }
      } else {
        ShowErrorDialog();
      }
    }

    /// <summary>
    /// Second step: it applies the locations and then requests the full system settings. That order
    /// matters: both drop-downs are `DropDownList` style, and their `Text` can only select an item
    /// that is already in the list.
    /// </summary>
    public void DlgRestDeviceResultSupportedLocations(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgUpdateSupportedLocations;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgUpdateSupportedLocations(parRestDeviceResult);
        }

        if(restDeviceAdapter.CheckConnection()) {
          const string strUri = "/api/v1/management/system-settings";
          const string strTimeout = "5000";
          const string compression = "gzip";
          CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(strUri, strTimeout, compression, DlgRestDeviceResultSystemSettings);
          switch(restDeviceResult.result) {
            case CloudEmma.RestDeviceResult.TypeResult.Ok:
              DlgRestDeviceResultSystemSettings(restDeviceResult);
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Error:
              progressControl.StopShowDefaultActivity();
              break;
          }
        }
      } catch { }
    }

    /// <summary>
    /// Rebuilds `locationList` and the location combo box in the same order, so the combo index and
    /// the list index refer to the same city.
    /// </summary>
    public void DlgUpdateSupportedLocations(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult != null) &&
         (parRestDeviceResult.bodyAsJsonItem != null)) {
        // Raised while the combo box is cleared and refilled, so
        // `comboBox_Location_SelectedIndexChanged` does not copy coordinates into the text boxes
        // during the rebuild.
        self = true;

        locationList.Clear();

        comboBox_Location.Items.Clear();

        if(parRestDeviceResult.bodyAsJsonItem.jsonType == JsonItem.JsonType.Array) {
          // The body must report type Array, yet its entries are read through the property
          // sub-item accessors of `JsonItem`; null entries are skipped.
          int cnt = parRestDeviceResult.bodyAsJsonItem.GetPropertySubJsonCount();
          for(int idx = 0; idx < cnt; ++idx) {
            JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem.GetPropertySubJsonByIndex(idx);
            if(jsonItem != null) {
              LocationItem locationItem = new LocationItem();

              locationItem.city = jsonItem.GetPropertyString("city");
              // A missing latitude, longitude or time offset falls back to 48.14, 11.58 and 1.0,
              // the same defaults `DlgUpdateSystemSettings` uses.
              locationItem.latitude = jsonItem.GetPropertyDouble("latitude", 48.14d);
              locationItem.longitude = jsonItem.GetPropertyDouble("longitude", 11.58d);
              locationItem.timeOffset = jsonItem.GetPropertyDouble("timeOffset", 1.0d);

              locationList.Add(locationItem);

              comboBox_Location.Items.Add(locationItem.city);
            }
          }
        }

        self = false;
      } else {
        ShowErrorDialog();
      }
    }

    /// <summary>
    /// When the user picks a city, it copies that city's coordinates and offset into the three text
    /// boxes. For example, choosing an entry whose text equals a list city such as "munich",
    /// ignoring case, writes that item's latitude, longitude and offset through
    /// `double.ToString()`, so the current culture decides the decimal separator.
    /// </summary>
    private void comboBox_Location_SelectedIndexChanged(object sender, EventArgs e) {
      if(!self) {
        int cnt = locationList.Count;
        for(int idx = 0; idx < cnt; ++idx) {
          // The first case-insensitive match wins; if two entries share a city name, the later one
          // can never be reached.
          if(string.Compare(comboBox_Location.Text, locationList[idx].city, true) == 0) {
            textBox_Latitude.Text = locationList[idx].latitude.ToString();
            textBox_Longitude.Text = locationList[idx].longitude.ToString();
            textBox_TimeOffset.Text = locationList[idx].timeOffset.ToString();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Third step: it applies the settings and then asks `/api/v1/about-system` for the version.
    /// The same handler also receives the PATCH response from `btn_SynchroniseTime_Click`, so a
    /// manual time sync re-runs the rest of the chain from this point.
    /// </summary>
    public void DlgRestDeviceResultSystemSettings(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgUpdateSystemSettings;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgUpdateSystemSettings(parRestDeviceResult);
        }

        if(restDeviceAdapter.CheckConnection()) {
          const string strUri = "/api/v1/about-system";
          const string strTimeout = "5000";
          const string compression = "gzip";
          CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(strUri, strTimeout, compression, DlgRestDeviceResultCurrentVersion);
          switch(restDeviceResult.result) {
            case CloudEmma.RestDeviceResult.TypeResult.Ok:
              DlgRestDeviceResultCurrentVersion(restDeviceResult);
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Error:
              progressControl.StopShowDefaultActivity();
              break;
          }
        }
      } catch { }
    }

    /// <summary>
    /// Copies each setting from the three sections into both a field and its control. The fields
    /// are the baseline that `btn_Ok_Click` compares against, so any value written here without its
    /// field would be sent back on every OK. A missing section leaves its controls and fields as
    /// they were.
    /// </summary>
    public void DlgUpdateSystemSettings(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult != null) &&
         (parRestDeviceResult.bodyAsJsonItem != null)) {

        JsonItem jsonItem;
        string s;

        jsonItem = parRestDeviceResult.bodyAsJsonItem.GetPropertySubJson("generalSettings");
        if(jsonItem != null) {
          timeZone = jsonItem.GetPropertyString("timeZone");
          // This only selects an entry if the time-zone list already holds that exact string.
          comboBox_TimeZone.Text = timeZone;

          dateTimeIsSynchronizedToNtp = jsonItem.GetPropertyBool("dateTimeIsSynchronizedToNtp", false);
          if(dateTimeIsSynchronizedToNtp == false) {
            radioButton_Manually.Checked = true;
          } else {
            radioButton_Ntp.Checked = true;
          }
          // Setting `Checked` from code does not raise `Click`, so the handler is called by hand
          // to enable either the NTP box or the sync button.
          radioButton_TimeSynchonization_Click(null, null);

          ntpServer = jsonItem.GetPropertyString("ntpServer");
          if(string.IsNullOrEmpty(ntpServer)) {
            // With no server name from the device, the text box shows this public pool. The field
            // gets the same value, so OK only sends `ntpServer` if the user edits it.
            ntpServer = "ntp.ubuntu.com";
          }
          textBox_Ntp.Text = ntpServer;

          s = jsonItem.GetPropertyString("dateTime");
          // Only a string that contains "UTC" is parsed. "UTC" is removed and "Z" appended, so
          // "... 12:00:00 UTC" becomes "... 12:00:00 Z". `DateTime.Parse` reads the trailing Z as
          // UTC and returns the value converted to local time, which the label then shows.
          if(!string.IsNullOrEmpty(s) && s.Contains("UTC")) {
            s = s.Replace("UTC", "");
            s += "Z";
            dateTime = DateTime.Parse(s);
            labelControl_Time.Text = dateTime.ToShortDateString() + ", " + dateTime.ToLongTimeString();
            // From here the one-second ticker advances the shown time locally without asking the
            // device again.
            timer.Enabled = true;
          }

          location = jsonItem.GetPropertyString("location");
          // Assigning `Text` to the drop-down can raise `SelectedIndexChanged`, which copies the
          // list city's coordinates. The device's own values are written after this line, so they
          // overwrite the list values and must stay below it.
          comboBox_Location.Text = location;

          latitude = jsonItem.GetPropertyDouble("latitude", 48.14d);
          textBox_Latitude.Text = latitude.ToString();

          longitude = jsonItem.GetPropertyDouble("longitude", 11.58d);
          textBox_Longitude.Text = longitude.ToString();

          timeOffset = jsonItem.GetPropertyDouble("timeOffset", 1.0d);
          textBox_TimeOffset.Text = timeOffset.ToString();

          address = jsonItem.GetPropertyString("address");
          text_BoxAddress.Text = address;

          contactInformation = jsonItem.GetPropertyString("contactInformation");
          textBox_ContactInformation.Text = contactInformation;

          additionalInformation = jsonItem.GetPropertyString("additionalInformation");
          textBox_AdditionalInformation.Text = additionalInformation;
        }

        jsonItem = parRestDeviceResult.bodyAsJsonItem.GetPropertySubJson("networkSettings");
        if(jsonItem != null) {
          s = jsonItem.GetPropertyString("ipAddressAssignment");
          // Only the exact string "dynamic" selects DHCP; any other value, including a missing
          // one, is treated as static.
          if(s == "dynamic") {
            ipAddressAssignmentDhcp = true;
            radioButton_Dhcp.Checked = true;
          } else {
            ipAddressAssignmentDhcp = false;
            radioButton_StaticIp.Checked = true;
          }

          ipAddress = jsonItem.GetPropertyString("ipAddress");
          textBox_IpAddress.Text = ipAddress;

          subnetMask = jsonItem.GetPropertyString("subnetMask");
          textBox_SubnetMask.Text = subnetMask;

          gatewayAddress = jsonItem.GetPropertyString("gatewayAddress");
          textBox_GatewayAddress.Text = gatewayAddress;

          dnsAddress = jsonItem.GetPropertyString("nameserverAddress");
          textBox_DnsAddress.Text = dnsAddress;

          s = jsonItem.GetPropertyString("wifiAccessPoint");
          // "on" is compared without case, so "ON" and "On" also switch the access point on;
          // anything else, or no value, means off.
          if(!string.IsNullOrEmpty(s) && (string.Compare("on", s, true) == 0)) {
            wifiAccessPoint = true;
            radioButton_WifiOn.Checked = true;
          } else {
            wifiAccessPoint = false;
            radioButton_WifiOff.Checked = true;
          }
        }

        jsonItem = parRestDeviceResult.bodyAsJsonItem.GetPropertySubJson("softwareSettings");
        if(jsonItem != null) {
          // Automatic updates count as on unless the schedule is exactly "managed"; `btn_Ok_Click`
          // writes back "default" or "managed" to match.
          keepUpdated = true;
          s = jsonItem.GetPropertyString("updateSchedule");
          if(s == "managed") {
            keepUpdated = false;
          }
          checkBox_KeepUpdated.Checked = keepUpdated;
        }
      } else {
        ShowErrorDialog();
      }
    }

    /// <summary>
    /// Manual mode enables the button that pushes the PC clock to the device; NTP mode enables the
    /// server name instead.
    /// </summary>
    private void radioButton_TimeSynchonization_Click(object sender, EventArgs e) {
      if(radioButton_Ntp.Checked) {
        btn_SynchroniseTime.Enabled = false;
        textBox_Ntp.Enabled = true;
      } else {
        btn_SynchroniseTime.Enabled = true;
        textBox_Ntp.Enabled = false;
      }
    }

    /// <summary>
    /// Runs every 1000 ms, the interval set by the designer, and adds one second to the last time
    /// read or set.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e) {
      dateTime = dateTime.AddSeconds(1.0d);
      labelControl_Time.Text = dateTime.ToShortDateString() + ", " + dateTime.ToLongTimeString();
    }

    /// <summary>
    /// Static addressing enables the four address fields and DHCP disables them. The fields keep
    /// their text either way, so OK still compares and may send them.
    /// </summary>
    private void radioButton_IpAddress_Click(object sender, EventArgs e) {
      bool enable = radioButton_StaticIp.Checked;
      textBox_IpAddress.Enabled = enable;
      textBox_SubnetMask.Enabled = enable;
      textBox_GatewayAddress.Enabled = enable;
      textBox_DnsAddress.Enabled = enable;
    }

    /// <summary>
    /// Fourth step: after showing the version it takes one of two branches. If the DALI unit
    /// supports central e-mail, it loads the e-mail list, which chains to the admin and then to
    /// upload progress. Otherwise it jumps straight to upload progress. With no DALI unit the
    /// e-mail tab is never filled.
    /// </summary>
    public void DlgRestDeviceResultCurrentVersion(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgUpdateCurrentVersion;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgUpdateCurrentVersion(parRestDeviceResult);
        }

        if(daliUnit != null && daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.CentralEMail)) {
          ScanEMail();
        } else {
          ScanUploadProgress();
        }
      } catch { }
    }

    public void DlgUpdateCurrentVersion(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult != null) &&
         (parRestDeviceResult.bodyAsJsonItem != null)) {
        String text = Resource.GetString("IDS_L_CurrentVersion");
        // The version is appended directly to the localised caption, so any separator must be part
        // of the resource string.
        label_CurrentVersion.Text = text + parRestDeviceResult.bodyAsJsonItem.GetPropertyString("swVersion");
      } else {
        ShowErrorDialog();
      }
    }

    /// <summary>
    /// Starts the e-mail part of the chain and is also called again after each add or remove. This
    /// overload passes no timeout string. Does nothing when the adapter is null, which also leaves
    /// the activity bar running.
    /// </summary>
    private void ScanEMail() {
      if(restDeviceAdapter != null) {
        const string uri = "/api/bmsapi/dali-devices/notification/e-mail-list";
        const string compression = "gzip";
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(uri, compression, DlgScanEMailResult);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgScanEMailResult(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            progressControl.StopShowDefaultActivity();
            break;
        }
      }
    }

    /// <summary>
    /// Fills the list on the UI thread and then always requests the admin address, whatever the
    /// list result was.
    /// </summary>
    private void DlgScanEMailResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgDlgScanEMailResult;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgDlgScanEMailResult(parRestDeviceResult);
        }

        ScanEMailAdmin();
      } catch { }
    }

    /// <summary>
    /// Reads the `result` field before any null check, so a null result throws, and the caller's
    /// catch swallows the exception. Only a non-`Ok` result shows the error box; an `Ok` result
    /// without a body leaves the list as it was.
    /// </summary>
    private void DlgDlgScanEMailResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if(parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) {
        if(parRestDeviceResult.bodyAsJsonItem != null) {
          // The entry boxes are cleared along with the list, because after a rescan no row is
          // selected.
          listView_EMail.Items.Clear();
          textBox_EMail_Name.Text = string.Empty;
          textBox_EMail_EMail.Text = string.Empty;

          JsonItem eMailListJsonItem = parRestDeviceResult.bodyAsJsonItem.GetPropertyArray("eMailList");
          if(eMailListJsonItem != null) {
            int cnt = eMailListJsonItem.GetArrayCount();
            for(int idx = 0; idx < cnt; ++idx) {
              JsonItem jsonItem = eMailListJsonItem.GetArrayItemAsCollection(idx);
              if(jsonItem != null) {
                string name = jsonItem.GetPropertyString("name");
                string eMailaddress = jsonItem.GetPropertyString("eMail");
                bool errorNotification = jsonItem.GetPropertyBool("errorNotification", false);
                bool emergencyNotification = jsonItem.GetPropertyBool("emergencyLight", false);
                // Each row holds name, address, then "X" or empty for the error flag and for the
                // emergency flag. The selection handler reads sub-items 1 to 3 by position and
                // treats any non-empty text as a set flag.
                ListViewItem listViewItem = new ListViewItem(name);
                listViewItem.SubItems.Add(eMailaddress);
                if(errorNotification) {
                  listViewItem.SubItems.Add("X");
                } else {
                  listViewItem.SubItems.Add(string.Empty);
                }
                if(emergencyNotification) {
                  listViewItem.SubItems.Add("X");
                } else {
                  listViewItem.SubItems.Add(string.Empty);
                }
                listView_EMail.Items.Add(listViewItem);
              }
            }
          }
        }
      } else {
        ShowErrorDialog();
      }

      return;
    }

    /// <summary>
    /// Adds the columns each time it is called, so it must run only once per form; the Load handler
    /// is its only caller here.
    /// </summary>
    private void EMailListMakeHeader() {
      listView_EMail.Columns.Add("Name", 140, HorizontalAlignment.Center);
      listView_EMail.Columns.Add("e-mail", 200, HorizontalAlignment.Center);
      listView_EMail.Columns.Add("Error Notification", 100, HorizontalAlignment.Center);
      listView_EMail.Columns.Add("Emergency Light", 100, HorizontalAlignment.Center);
    }

    /// <summary>
    /// Requests the single admin contact. Both the load chain and `DlgEMailAdminAddRemoveResult`
    /// call it, and either way the chain then ends in `ScanUploadProgress`.
    /// </summary>
    private void ScanEMailAdmin() {
      if(restDeviceAdapter != null) {
        const string uri = "/api/bmsapi/dali-devices/notification/e-mail-admin";
        const string compression = "gzip";
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(uri, compression, DlgScanEMailAdminResult);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgScanEMailAdminResult(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            progressControl.StopShowDefaultActivity();
            break;
        }
      }
    }

    private void DlgScanEMailAdminResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgDlgScanEMailAdminResult;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgDlgScanEMailAdminResult(parRestDeviceResult);
        }

        // Upload progress is the last request of every chain that passes through here, and its
        // handler stops the activity bar.
        ScanUploadProgress();
      } catch { }
    }

    /// <summary>
    /// Leaves the two boxes untouched on failure or on empty values, so a failed or empty reply
    /// does not erase what the user typed.
    /// </summary>
    private void DlgDlgScanEMailAdminResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) &&
         (parRestDeviceResult.bodyAsJsonItem != null)) {
        string s;
        s = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("name");
        if(!string.IsNullOrEmpty(s)) {
          textBox_EMailAdmin_Name.Text = s;
        }
        s = parRestDeviceResult.bodyAsJsonItem.GetPropertyString("eMail");
        if(!string.IsNullOrEmpty(s)) {
          textBox_EMailAdmin_EMail.Text = s;
        }
      }

      return;
    }

    /// <summary>
    /// Final step of the load chain. Its handler, not the result, is what turns off the activity
    /// bar on success.
    /// </summary>
    private void ScanUploadProgress() {
      if(restDeviceAdapter.CheckConnection()) {
        const string strUri = "/api/v1/upload/progress";
        const string strTimeout = "5000";
        const string compression = "gzip";
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(strUri, strTimeout, compression, DlgRestDeviceResultUploadProgress);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgRestDeviceResultUploadProgress(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            progressControl.StopShowDefaultActivity();
            break;
        }
      }
    }

    public void DlgRestDeviceResultUploadProgress(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgUpdateUploadProgress;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgUpdateUploadProgress(parRestDeviceResult);
        }
      } catch { }
    }

    /// <summary>
    /// Stopping the activity bar here marks the end of loading; the body is read into a local and
    /// not used further.
    /// </summary>
    public void DlgUpdateUploadProgress(CloudEmma.RestDeviceResult parRestDeviceResult) {
      progressControl.StopShowDefaultActivity();

      if(parRestDeviceResult != null) {
        JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem;
      }
    }

    /// <summary>
    /// The flag makes sure a burst of failed steps shows only one connection message. Once set it
    /// stays set, so later failures in the same form show no message unless the flag is cleared.
    /// </summary>
    public void ShowErrorDialog() {
      if(!flagShowErrorDialog) {
        flagShowErrorDialog = true;
        System.Windows.Forms.MessageBox.Show(Resource.GetString("IDS_E_ConnectionNotPossible"));
      }
    }

    /// <summary>
    /// Closes without sending anything; all edits are only held in the controls.
    /// </summary>
    private void btn_Cancel_Click(object sender, EventArgs e) {
      Close();
    }

    /// <summary>
    /// In manual mode, sends the PC's current time as UTC inside `generalSettings` and marks the
    /// clock as not NTP-synchronised. In NTP mode the click does nothing, although the button is
    /// disabled in that mode anyway.
    /// </summary>
    private void btn_SynchroniseTime_Click(object sender, EventArgs e) {
      if(radioButton_Manually.Checked) {
        // The local time is converted to UTC before formatting, because the string below labels
        // itself "UTC" and `DlgUpdateSystemSettings` parses it back as UTC.
        dateTime = DateTime.Now;
        dateTime = dateTime.ToUniversalTime();
        labelControl_Time.Text = dateTime.ToShortDateString() + ", " + dateTime.ToLongTimeString();
        // Every separator is a quoted literal, so the current culture cannot change it. The result
        // is a four-digit year, month and day joined by '-', a space, 24-hour time joined by ':',
        // and then " UTC".
        string s = dateTime.ToString("yyyy'-'MM'-'dd' 'HH':'mm':'ss' UTC'");

        JsonItem jsonItemtmp = new JsonItem();
        jsonItemtmp.BuildAddProperty("dateTime", s);
        jsonItemtmp.BuildAddProperty("dateTimeAssignment", "manual");
        jsonItemtmp.BuildAddProperty("dateTimeIsSynchronizedToNtp", false);
        JsonItem jsonItem = new JsonItem();
        jsonItem.BuildAddProperty("generalSettings", jsonItemtmp);

        progressControl.StartShowDefaultActivity();

        if(!jsonItem.IsEmpty()) {
          // The PATCH response goes to the system-settings handler, so the form reloads its fields
          // from that reply and then continues the chain through version, e-mail and upload
          // progress, which stops the activity bar. On `Wait` or `Error` the method returns with
          // the activity bar still running.
          CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPatch("/api/v1/management/system-settings", "5000", jsonItem, "gzip", DlgRestDeviceResultSystemSettings);
          switch(restDeviceResult.result) {
            case CloudEmma.RestDeviceResult.TypeResult.Ok:
              DlgRestDeviceResultSystemSettings(restDeviceResult);
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              return;
            case CloudEmma.RestDeviceResult.TypeResult.Error:
              return;
          }
        }
      }
    }

    /// <summary>
    /// Builds one PATCH body from the differences between the controls and the fields loaded by
    /// `DlgUpdateSystemSettings`. It has three optional sections, `generalSettings`,
    /// `networkSettings` and `softwareSettings`, and a section is added only if at least one of its
    /// keys changed. If nothing changed, no request is sent.
    /// </summary>
    private void btn_Ok_Click(object sender, EventArgs e) {
      JsonItem jsonItemSub;
      JsonItem jsonItemSub2;
      jsonItemSub = new JsonItem();

      jsonItemSub2 = new JsonItem();

      // Each comparison is an ordinal string compare, so a change of case or added whitespace
      // counts as a change.
      if(comboBox_TimeZone.Text != timeZone) {
        jsonItemSub2.BuildAddProperty("timeZone", comboBox_TimeZone.Text);
      }

      // Switching the sync mode sends both the assignment word, "NTP" or "manual", and the boolean
      // flag together.
      if(radioButton_Ntp.Checked != dateTimeIsSynchronizedToNtp) {
        if(radioButton_Ntp.Checked) {
          jsonItemSub2.BuildAddProperty("dateTimeAssignment", "NTP");
        } else {
          jsonItemSub2.BuildAddProperty("dateTimeAssignment", "manual");
        }
        jsonItemSub2.BuildAddProperty("dateTimeIsSynchronizedToNtp", radioButton_Ntp.Checked);
      }

      if(textBox_Ntp.Text != ntpServer) {
        jsonItemSub2.BuildAddProperty("ntpServer", textBox_Ntp.Text);
      }

      // The loaded value is passed as the second argument of `StringToDouble`. The local variables
      // shadow the fields of the same name, which is why the fields are reached through `this.`.
      double latitude = StringUtil.StringToDouble(textBox_Latitude.Text, (this.latitude));
      double longitude = StringUtil.StringToDouble(textBox_Longitude.Text, (this.longitude));
      double timeOffset = StringUtil.StringToDouble(textBox_TimeOffset.Text, (this.timeOffset));
      // Location, latitude, longitude and offset are sent as a group. For example, if only the
      // latitude text changes from 48.14 to 48.2, all four keys go out, with the unchanged
      // location and the other two numbers as they are.
      if((comboBox_Location.Text != location) ||
         (latitude != this.latitude) ||
         (longitude != this.longitude) ||
         (timeOffset != this.timeOffset)) {
        jsonItemSub2.BuildAddProperty("location", comboBox_Location.Text);
        jsonItemSub2.BuildAddProperty("latitude", latitude);
        jsonItemSub2.BuildAddProperty("longitude", longitude);
        jsonItemSub2.BuildAddProperty("timeOffset", timeOffset);
      }

      // Address and the two contact texts are likewise sent as a group as soon as any one of them
      // differs.
      if((text_BoxAddress.Text != address) ||
         (textBox_ContactInformation.Text != contactInformation) ||
         (textBox_AdditionalInformation.Text != additionalInformation)) {
        jsonItemSub2.BuildAddProperty("address", text_BoxAddress.Text);
        jsonItemSub2.BuildAddProperty("contactInformation", textBox_ContactInformation.Text);
        jsonItemSub2.BuildAddProperty("additionalInformation", textBox_AdditionalInformation.Text);
      }

      if(!jsonItemSub2.IsEmpty()) {
        jsonItemSub.BuildAddProperty("generalSettings", jsonItemSub2);
        // A fresh object is needed after a section is attached, or the next section's keys would
        // land in the object already stored under the previous key.
        jsonItemSub2 = new JsonItem();
      }

      // Only a change of the DHCP choice sends the assignment word; the address fields are
      // compared one by one below, whichever mode is selected.
      if(ipAddressAssignmentDhcp != radioButton_Dhcp.Checked) {
        if(radioButton_Dhcp.Checked) {
          jsonItemSub2.BuildAddProperty("ipAddressAssignment", "dynamic");
        } else {
          jsonItemSub2.BuildAddProperty("ipAddressAssignment", "static");
        }
      }

      if(textBox_IpAddress.Text != this.ipAddress) {
        jsonItemSub2.BuildAddProperty("ipAddress", textBox_IpAddress.Text);
      }

      if(textBox_SubnetMask.Text != this.subnetMask) {
        jsonItemSub2.BuildAddProperty("subnetMask", textBox_SubnetMask.Text);
      }

      if(textBox_GatewayAddress.Text != this.gatewayAddress) {
        jsonItemSub2.BuildAddProperty("gatewayAddress", textBox_GatewayAddress.Text);
      }

      if(textBox_DnsAddress.Text != dnsAddress) {
        jsonItemSub2.BuildAddProperty("nameserverAddress", textBox_DnsAddress.Text);
      }

      if(radioButton_WifiOn.Checked != wifiAccessPoint) {
        if(radioButton_WifiOn.Checked) {
          jsonItemSub2.BuildAddProperty("wifiAccessPoint", "on");
        } else {
          jsonItemSub2.BuildAddProperty("wifiAccessPoint", "off");
        }
      }

      if(!jsonItemSub2.IsEmpty()) {
        jsonItemSub.BuildAddProperty("networkSettings", jsonItemSub2);
        jsonItemSub2 = new JsonItem();
      }

      // `IsEmpty` is checked only inside this branch, because only a changed checkbox adds the
      // single `updateSchedule` key.
      if(checkBox_KeepUpdated.Checked != keepUpdated) {
        if(checkBox_KeepUpdated.Checked) {
          jsonItemSub2.BuildAddProperty("updateSchedule", "default");
        } else {
          jsonItemSub2.BuildAddProperty("updateSchedule", "managed");
        }
        if(!jsonItemSub2.IsEmpty()) {
          jsonItemSub.BuildAddProperty("softwareSettings", jsonItemSub2);
        }
      }

      if(!jsonItemSub.IsEmpty()) {
        // The response goes to `DlgRestDeviceChangeSystemSettings`, which does not refresh the
        // fields. A second OK before reloading would therefore compare against the old values and
        // send the same changes again.
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPatch("/api/v1/management/system-settings", "5000", jsonItemSub, "gzip", DlgRestDeviceChangeSystemSettings);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgRestDeviceChangeSystemSettings(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            break;
        }
      }

      string s = jsonItemSub.ToJsonString();
    }

    /// <summary>
    /// Reads the body of the PATCH reply into a local and takes no further action.
    /// </summary>
    public void DlgRestDeviceChangeSystemSettings(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if(parRestDeviceResult != null) {
        JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem;
      }
    }

    /// <summary>
    /// Asks for the list of installed components as a file body and shows it in a separate modal
    /// dialog.
    /// </summary>
    private void btn_FullComponentsList_Click(object sender, EventArgs e) {
      progressControl.StartShowDefaultActivity();

      if(restDeviceAdapter.CheckConnection()) {
        const string strUri = "/api/v1/about-system/snaps-list";
        const string strTimeout = "5000";
        const string compression = "gzip";
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(strUri, strTimeout, compression, DlgRestDeviceResultComponentsList);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgRestDeviceResultComponentsList(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            progressControl.StopShowDefaultActivity();
            break;
        }
      }
    }

    public void DlgRestDeviceResultComponentsList(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgUpdateComponentsList;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgUpdateComponentsList(parRestDeviceResult);
        }
      } catch { }
    }

    /// <summary>
    /// Acts only on a non-null result whose body type is File and whose binary body is set. The
    /// bytes are decoded as UTF-8 text, and the DALI unit's serial number is passed along when a
    /// unit is set.
    /// </summary>
    public void DlgUpdateComponentsList(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult != null) &&
         (parRestDeviceResult.typeBody == CloudEmma.RestDeviceResult.TypeBody.File) &&
         (parRestDeviceResult.bodyAsBinary != null)) {
        string componentsList = Encoding.UTF8.GetString(parRestDeviceResult.bodyAsBinary);

        progressControl.StopShowDefaultActivity();

        string serialNumber = null;
        if(daliUnit != null) {
          serialNumber = daliUnit.daliUnitProperties.serialNumber.Text;
        }
        ComponentsListForm componentsListForm = new ComponentsListForm();
        componentsListForm.SetData(componentsList, serialNumber);
        // `ShowDialog(this)` blocks the UI thread until the list window closes; this method is
        // reached through `Invoke`, so the request thread waits for that too.
        componentsListForm.ShowDialog(this);
      }
    }

    /// <summary>
    /// Asks for confirmation and then POSTs a reboot with no body. Only an OK answer continues;
    /// Cancel or closing the box returns at once.
    /// </summary>
    private void btn_Restart_Click(object sender, EventArgs e) {
      string text = Resource.GetString("IDS_L_SystemRestart");
      string question = Resource.GetString("IDS_Q_SystemRestart");
      DialogResult result = MessageBox.Show(this, question, text, MessageBoxButtons.OKCancel);
      if(result != DialogResult.OK) {
        return;
      }

      progressControl.StartShowDefaultActivity();

      if(restDeviceAdapter.CheckConnection()) {
        const string strUri = "/api/v1/management/system-reboot";
        const string strTimeout = "5000";
        const string compression = "gzip";
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost(strUri, strTimeout, null, compression, DlgRestDeviceResultRestart);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgRestDeviceResultRestart(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            progressControl.StopShowDefaultActivity();
            break;
        }
      }
    }

    public void DlgRestDeviceResultRestart(CloudEmma.RestDeviceResult parRestDeviceResult) {
      try {
        if(InvokeRequired) {
          CloudEmma.RestDeviceResultHandler dlgFunc = DlgUpdateRestart;
          this.Invoke(dlgFunc, new object[] { parRestDeviceResult });
        } else {
          DlgUpdateRestart(parRestDeviceResult);
        }
      } catch { }
    }

    /// <summary>
    /// After a reboot request the connection is torn down: the adapter is destroyed, the DALI unit
    /// is closed and told its `isOnline` state changed, and OK is disabled because there is no
    /// longer a connection to PATCH through.
    /// </summary>
    public void DlgUpdateRestart(CloudEmma.RestDeviceResult parRestDeviceResult) {
      progressControl.StopShowDefaultActivity();

      restDeviceAdapter.Destroy();

      if(daliUnit != null) {
        daliUnit.Close();
        daliUnit.SendChangeMessage("isOnline");
      }

      btn_Ok.Enabled = false;
    }

    /// <summary>
    /// Asks for confirmation and then POSTs a reset with no body and no result handler. The
    /// teardown below runs for all three result values, so it happens even when the device did not
    /// accept the reset.
    /// </summary>
    private void btn_FactoryReset_Click(object sender, EventArgs e) {
      string text = Resource.GetString("IDS_L_FactoryDefault");
      string question = Resource.GetString("IDS_Q_FactoryDefault");
      DialogResult result = MessageBox.Show(this, question, text, MessageBoxButtons.OKCancel);
      if(result != DialogResult.OK) {
        return;
      }
      progressControl.StartShowDefaultActivity();

      if(restDeviceAdapter.CheckConnection()) {
        const string strUri = "/api/v1/management/system-reset";
        const string strTimeout = "5000";
        const string compression = "gzip";
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPost(strUri, strTimeout, null, compression, null);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            break;
        }

        progressControl.StopShowDefaultActivity();

        restDeviceAdapter.Destroy();

        if(daliUnit != null) {
          daliUnit.Close();
          // Beyond what restart does, a factory reset also clears the unit's stored certificate
          // before reporting the `isOnline` change.
          daliUnit.ClearCertificate();
          daliUnit.SendChangeMessage("isOnline");
        }

        // Every button that would send another request is disabled, because the adapter has just
        // been destroyed.
        btn_Ok.Enabled = false;
        btn_SynchroniseTime.Enabled = false;
        btn_FullComponentsList.Enabled = false;
        btn_SelectFirmwareFile.Enabled = false;
        btn_Restart.Enabled = false;
        btn_FactoryReset.Enabled = false;
      }
    }

    private void btn_SelectFirmwareFile_Click(object sender, EventArgs e) {
      System.Windows.Forms.MessageBox.Show("Not implemented");
    }

    /// <summary>
    /// Step after a firmware upload: on an `Ok` result it PUTs `/upload/update` with no body, and
    /// that request's handler then starts progress polling. Any other result only reads the body
    /// into a local.
    /// </summary>
    private void DlgTransferUpdateDataResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if(parRestDeviceResult != null) {
        if(parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) {
          const string strUri = "/upload/update";
          const string strTimeout = "5050";
          const string compression = "gzip";
          CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut(strUri, strTimeout, null, compression, DlgStartUpdateDataResult);
          switch(restDeviceResult.result) {
            case CloudEmma.RestDeviceResult.TypeResult.Ok:
              DlgStartUpdateDataResult(restDeviceResult);
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Error:
              break;
          }
        } else {
          JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem;
        }
      }
    }

    /// <summary>
    /// Polling starts only after the update request itself reported `Ok`.
    /// </summary>
    private void DlgStartUpdateDataResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult != null) &&
         (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)) {
        StartQueryUpdateStateTimer();
      }
    }

    /// <summary>
    /// One-shot timer 1000 ms ahead; each firing creates a new timer only through
    /// `StartQueryUpdateStateTimer`.
    /// </summary>
    private void StartQueryUpdateStateTimer() {
      updateTimer = new System.Threading.Timer(DlgQueryUpdateStateTimer, null, 1000, Timeout.Infinite);
    }

    /// <summary>
    /// Disposes and clears its own one-shot timer first, then asks `/upload/progress` once. Nothing
    /// here schedules a further poll.
    /// </summary>
    public void DlgQueryUpdateStateTimer(object state) {
      if(updateTimer != null) {
        updateTimer.Dispose();
        updateTimer = null;
      }

      if((restDeviceAdapter != null) && restDeviceAdapter.CheckConnection()) {
        const string strUri = "/upload/progress";
        const string strTimeout = "5050";
        const string compression = "gzip";
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestGet(strUri, strTimeout, compression, DlgQueryUpdateProgressState);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok:
            DlgQueryUpdateProgressState(restDeviceResult);
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error:
            progressControl.StopShowDefaultActivity();
            break;
        }
      }
    }

    private void DlgQueryUpdateProgressState(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if((parRestDeviceResult != null) &&
         (parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok)) {
        JsonItem jsonItem = parRestDeviceResult.bodyAsJsonItem;
      }
    }

    /// <summary>
    /// Copies the selected row into the entry fields. When nothing is selected the fields are
    /// cleared instead, and in both cases the Delete button stays enabled.
    /// </summary>
    private void listView_EMail_SelectedIndexChanged(object sender, EventArgs e) {
      if(listView_EMail.SelectedIndices.Count > 0) {
        int index = listView_EMail.SelectedIndices[0];
        if(index >= 0) {
          ListViewItem listViewItem = listView_EMail.Items[index];
          if(listViewItem != null) {
            textBox_EMail_Name.Text = listViewItem.Text;
            // Sub-item positions 1 to 3 follow the column order set in `EMailListMakeHeader` and
            // the row layout built in `DlgDlgScanEMailResult`.
            textBox_EMail_EMail.Text = listViewItem.SubItems[1].Text;
            checkBox_ErrorNotification.Checked = !string.IsNullOrEmpty(listViewItem.SubItems[2].Text);
            checkBox_EmergencyLight.Checked = !string.IsNullOrEmpty(listViewItem.SubItems[3].Text);
            btn_EMailRemove.Enabled = true;
            return;
          }
        }
      }

      textBox_EMail_Name.Text = null;
      textBox_EMail_EMail.Text = null;
      checkBox_ErrorNotification.Checked = false;
      checkBox_EmergencyLight.Checked = false;
      btn_EMailRemove.Enabled = true;
    }

    /// <summary>
    /// Adds or changes a contact. Spaces are stripped from the address and the cleaned text is
    /// shown back in the box. Nothing is sent unless both name and address are non-empty. Whether
    /// this adds or changes an entry is left to the PUT endpoint, as the same request is used for
    /// both.
    /// </summary>
    private void btn_EMailAdd_Click(object sender, EventArgs e) {
      string name = textBox_EMail_Name.Text;
      string eMail = textBox_EMail_EMail.Text;
      eMail = eMail.Replace(" ", "");
      textBox_EMail_EMail.Text = eMail;

      if(!(string.IsNullOrEmpty(name) || string.IsNullOrEmpty(eMail))) {
        JsonItem jsonItem = new JsonItem();
        jsonItem.BuildAddProperty("name", name);
        jsonItem.BuildAddProperty("eMail", eMail);
        jsonItem.BuildAddProperty("errorNotification", checkBox_ErrorNotification.Checked);
        jsonItem.BuildAddProperty("emergencyLight", checkBox_EmergencyLight.Checked);

        const string uri = "/api/bmsapi/dali-devices/notification/e-mail-list";
        if(restDeviceAdapter != null) {
          progressControl.StartShowDefaultActivity();
          // On success, the result handler rescans the list, which refreshes the table and the
          // admin fields and ends by stopping the activity bar.
          CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut(uri, jsonItem, "gzip", DlgEMailAddRemoveResult);
          switch(restDeviceResult.result) {
            case CloudEmma.RestDeviceResult.TypeResult.Ok: {
                DlgEMailAddRemoveResult(restDeviceResult);
              }
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Error: {
                // On `Error` this shows a fixed English message, not the resource-based one, and
                // the activity bar started above stays on.
                System.Windows.Forms.MessageBox.Show("Connection to the device not possible");
              }
              break;
          }
        }
      }
    }

    /// <summary>
    /// Deletes by address only: the body carries just the e-mail text, so the name and flags in the
    /// entry fields do not matter.
    /// </summary>
    private void btn_EMailRemove_Click(object sender, EventArgs e) {
      string eMail = textBox_EMail_EMail.Text;

      if(!string.IsNullOrEmpty(eMail)) {
        JsonItem jsonItem = new JsonItem();
        jsonItem.BuildAddProperty("eMail", eMail);

        const string uri = "/api/bmsapi/dali-devices/notification/e-mail-list/delete";
        if(restDeviceAdapter != null) {
          progressControl.StartShowDefaultActivity();
          CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut(uri, jsonItem, "gzip", DlgEMailAddRemoveResult);
          switch(restDeviceResult.result) {
            case CloudEmma.RestDeviceResult.TypeResult.Ok: {
                DlgEMailAddRemoveResult(restDeviceResult);
              }
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Wait:
              break;
            case CloudEmma.RestDeviceResult.TypeResult.Error: {
                System.Windows.Forms.MessageBox.Show("Connection to the device not possible");
              }
              break;
          }
        }
      }
    }

    /// <summary>
    /// Reads `result` without a null check. On `Ok` it restarts the activity bar and rescans, and
    /// that chain ends in `ScanUploadProgress`, which stops the bar again.
    /// </summary>
    private void DlgEMailAddRemoveResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if(parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) {
        progressControl.StartShowDefaultActivity();
        ScanEMail();
      }
    }

    /// <summary>
    /// Clearing the selection raises `SelectedIndexChanged`, and the handler's no-selection path
    /// empties the entry fields ready for a new contact.
    /// </summary>
    private void btn_New_Click(object sender, EventArgs e) {
      listView_EMail.SelectedItems.Clear();
    }

    /// <summary>
    /// Reports any result other than `Ok` with a fixed English message.
    /// </summary>
    private void DlgEMailSendResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if(parRestDeviceResult.result != CloudEmma.RestDeviceResult.TypeResult.Ok) {
        System.Windows.Forms.MessageBox.Show("E-mail can not be send");
      }
    }

    /// <summary>
    /// Sets the admin contact. Unlike the list entry it has no emptiness check, so empty name or
    /// address values are sent as they are, with spaces removed from the address.
    /// </summary>
    private void btn_EMailAdminSet_Click(object sender, EventArgs e) {
      string name = textBox_EMailAdmin_Name.Text;

      string eMail = textBox_EMailAdmin_EMail.Text;
      eMail = eMail.Replace(" ", "");
      textBox_EMailAdmin_EMail.Text = eMail;

      JsonItem jsonItem = new JsonItem();
      jsonItem.BuildAddProperty("name", name);
      jsonItem.BuildAddProperty("eMail", eMail);

      const string uri = "/api/bmsapi/dali-devices/notification/e-mail-admin";
      if(restDeviceAdapter != null) {
        progressControl.StartShowDefaultActivity();
        CloudEmma.RestDeviceResult restDeviceResult = restDeviceAdapter.DoCallRestPut(uri, jsonItem, "gzip", DlgEMailAdminAddRemoveResult);
        switch(restDeviceResult.result) {
          case CloudEmma.RestDeviceResult.TypeResult.Ok: {
              DlgEMailAdminAddRemoveResult(restDeviceResult);
            }
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Wait:
            break;
          case CloudEmma.RestDeviceResult.TypeResult.Error: {
              System.Windows.Forms.MessageBox.Show("Connection to the device not possible");
            }
            break;
        }
      }
    }

    /// <summary>
    /// On success it reloads the admin fields, and that request also chains into upload progress,
    /// which stops the activity bar.
    /// </summary>
    private void DlgEMailAdminAddRemoveResult(CloudEmma.RestDeviceResult parRestDeviceResult) {
      if(parRestDeviceResult.result == CloudEmma.RestDeviceResult.TypeResult.Ok) {
        progressControl.StartShowDefaultActivity();
        ScanEMailAdmin();
      }
    }

    #region designer

    /// <summary>
    /// The designer creates the clock `timer` inside `components`, so disposing the container also
    /// stops and releases that timer.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Besides layout, this sets a few behaviours the code relies on. The NTP box and sync button
    /// start disabled, and both drop-downs use `DropDownList`. Esc maps to Cancel and the control
    /// box is hidden. `btn_Ok` carries `DialogResult.Cancel`, so in a modal dialog a click closes
    /// the form right after `btn_Ok_Click` returns, whether or not the PATCH has finished.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.label_TimeZone = new System.Windows.Forms.Label();
      this.label_Time = new System.Windows.Forms.Label();
      this.textBox_Ntp = new System.Windows.Forms.TextBox();
      this.groupBox_DateTime = new System.Windows.Forms.GroupBox();
      this.radioButton_Ntp = new System.Windows.Forms.RadioButton();
      this.radioButton_Manually = new System.Windows.Forms.RadioButton();
      this.comboBox_TimeZone = new System.Windows.Forms.ComboBox();
      this.btn_SynchroniseTime = new System.Windows.Forms.Button();
      this.labelControl_Time = new Common.Controls.LabelControl();
      this.groupBox_GlobalPositioning = new System.Windows.Forms.GroupBox();
      this.textBox_TimeOffset = new System.Windows.Forms.TextBox();
      this.label_TimeOffset = new System.Windows.Forms.Label();
      this.textBox_Longitude = new System.Windows.Forms.TextBox();
      this.label_Longitude = new System.Windows.Forms.Label();
      this.textBox_Latitude = new System.Windows.Forms.TextBox();
      this.label_Latitude = new System.Windows.Forms.Label();
      this.comboBox_Location = new System.Windows.Forms.ComboBox();
      this.label_Location = new System.Windows.Forms.Label();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage_General = new System.Windows.Forms.TabPage();
      this.groupBox_DeviceInformation = new System.Windows.Forms.GroupBox();
      this.textBox_ContactInformation = new System.Windows.Forms.TextBox();
      this.label_ContactInformation = new System.Windows.Forms.Label();
      this.text_BoxAddress = new System.Windows.Forms.TextBox();
      this.textBox_AdditionalInformation = new System.Windows.Forms.TextBox();
      this.label_AdditionalInformation = new System.Windows.Forms.Label();
      this.label_Address = new System.Windows.Forms.Label();
      this.tabPage_NetworkSettings = new System.Windows.Forms.TabPage();
      this.groupBox_Wifi = new System.Windows.Forms.GroupBox();
      this.radioButton_WifiOff = new System.Windows.Forms.RadioButton();
      this.radioButton_WifiOn = new System.Windows.Forms.RadioButton();
      this.groupBox_Ethernet = new System.Windows.Forms.GroupBox();
      this.label_DnsAddress = new System.Windows.Forms.Label();
      this.textBox_DnsAddress = new System.Windows.Forms.TextBox();
      this.radioButton_StaticIp = new System.Windows.Forms.RadioButton();
      this.radioButton_Dhcp = new System.Windows.Forms.RadioButton();
      this.textBox_SubnetMask = new System.Windows.Forms.TextBox();
      this.label_SubnetMask = new System.Windows.Forms.Label();
      this.textBox_IpAddress = new System.Windows.Forms.TextBox();
      this.label_IpAddress = new System.Windows.Forms.Label();
      this.textBox_GatewayAddress = new System.Windows.Forms.TextBox();
      this.label_GatewayAddress = new System.Windows.Forms.Label();
      this.tabPage_Advanced = new System.Windows.Forms.TabPage();
      this.groupBox_System = new System.Windows.Forms.GroupBox();
      this.btn_Restart = new System.Windows.Forms.Button();
      this.btn_FactoryReset = new System.Windows.Forms.Button();
      this.groupBox_Firmware = new System.Windows.Forms.GroupBox();
      this.label_CurrentVersion = new System.Windows.Forms.Label();
      this.btn_FullComponentsList = new System.Windows.Forms.Button();
      this.label_OfflineUpdate = new System.Windows.Forms.Label();
      this.checkBox_KeepUpdated = new System.Windows.Forms.CheckBox();
      this.btn_SelectFirmwareFile = new System.Windows.Forms.Button();
      this.label_OnlineUpdate = new System.Windows.Forms.Label();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.groupBox_EMailAdmin = new System.Windows.Forms.GroupBox();
      this.btn_EMailAdminSet = new System.Windows.Forms.Button();
      this.textBox_EMailAdmin_EMail = new System.Windows.Forms.TextBox();
      this.label_EMailAdmin_EMail = new System.Windows.Forms.Label();
      this.textBox_EMailAdmin_Name = new System.Windows.Forms.TextBox();
      this.label_EMailAdmin_Name = new System.Windows.Forms.Label();
      this.groupBox_EMail = new System.Windows.Forms.GroupBox();
      this.checkBox_EmergencyLight = new System.Windows.Forms.CheckBox();
      this.checkBox_ErrorNotification = new System.Windows.Forms.CheckBox();
      this.btn_New = new System.Windows.Forms.Button();
      this.btn_EMailRemove = new System.Windows.Forms.Button();
      this.btn_EMailAdd = new System.Windows.Forms.Button();
      this.textBox_EMail_EMail = new System.Windows.Forms.TextBox();
      this.label_EMail_EMail = new System.Windows.Forms.Label();
      this.textBox_EMail_Name = new System.Windows.Forms.TextBox();
      this.label_EMail_Name = new System.Windows.Forms.Label();
      this.listView_EMail = new System.Windows.Forms.ListView();
      this.btn_Ok = new System.Windows.Forms.Button();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.progressControl = new Common.Controls.ProgressControl();
      this.groupBox_DateTime.SuspendLayout();
      this.groupBox_GlobalPositioning.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage_General.SuspendLayout();
      this.groupBox_DeviceInformation.SuspendLayout();
      this.tabPage_NetworkSettings.SuspendLayout();
      this.groupBox_Wifi.SuspendLayout();
      this.groupBox_Ethernet.SuspendLayout();
      this.tabPage_Advanced.SuspendLayout();
      this.groupBox_System.SuspendLayout();
      this.groupBox_Firmware.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.groupBox_EMailAdmin.SuspendLayout();
      this.groupBox_EMail.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(789, 536);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
      this.btn_Cancel.TabIndex = 34;
      this.btn_Cancel.Text = "Cancel";
      this.btn_Cancel.UseVisualStyleBackColor = true;
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      // 
      // label_TimeZone
      // 
      this.label_TimeZone.Location = new System.Drawing.Point(12, 32);
      this.label_TimeZone.Name = "label_TimeZone";
      this.label_TimeZone.Size = new System.Drawing.Size(156, 23);
      this.label_TimeZone.TabIndex = 42;
      this.label_TimeZone.Text = "Time Zone:";
      this.label_TimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label_Time
      // 
      this.label_Time.Location = new System.Drawing.Point(6, 70);
      this.label_Time.Name = "label_Time";
      this.label_Time.Size = new System.Drawing.Size(159, 23);
      this.label_Time.TabIndex = 44;
      this.label_Time.Text = "Time:";
      this.label_Time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_Ntp
      // 
      this.textBox_Ntp.Enabled = false;
      this.textBox_Ntp.Location = new System.Drawing.Point(585, 108);
      this.textBox_Ntp.Name = "textBox_Ntp";
      this.textBox_Ntp.Size = new System.Drawing.Size(213, 22);
      this.textBox_Ntp.TabIndex = 45;
      // 
      // groupBox_DateTime
      // 
      this.groupBox_DateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox_DateTime.Controls.Add(this.radioButton_Ntp);
      this.groupBox_DateTime.Controls.Add(this.textBox_Ntp);
      this.groupBox_DateTime.Controls.Add(this.radioButton_Manually);
      this.groupBox_DateTime.Controls.Add(this.comboBox_TimeZone);
      this.groupBox_DateTime.Controls.Add(this.btn_SynchroniseTime);
      this.groupBox_DateTime.Controls.Add(this.labelControl_Time);
      this.groupBox_DateTime.Controls.Add(this.label_TimeZone);
      this.groupBox_DateTime.Controls.Add(this.label_Time);
      this.groupBox_DateTime.Location = new System.Drawing.Point(6, 6);
      this.groupBox_DateTime.Name = "groupBox_DateTime";
      this.groupBox_DateTime.Size = new System.Drawing.Size(916, 139);
      this.groupBox_DateTime.TabIndex = 46;
      this.groupBox_DateTime.TabStop = false;
      this.groupBox_DateTime.Text = "Date && Time";
      // 
      // radioButton_Ntp
      // 
      this.radioButton_Ntp.AutoSize = true;
      this.radioButton_Ntp.Location = new System.Drawing.Point(462, 108);
      this.radioButton_Ntp.Name = "radioButton_Ntp";
      this.radioButton_Ntp.Size = new System.Drawing.Size(57, 21);
      this.radioButton_Ntp.TabIndex = 52;
      this.radioButton_Ntp.TabStop = true;
      this.radioButton_Ntp.Text = "NTP";
      this.radioButton_Ntp.UseVisualStyleBackColor = true;
      this.radioButton_Ntp.Click += new System.EventHandler(this.radioButton_TimeSynchonization_Click);
      // 
      // radioButton_Manually
      // 
      this.radioButton_Manually.AutoSize = true;
      this.radioButton_Manually.Location = new System.Drawing.Point(462, 72);
      this.radioButton_Manually.Name = "radioButton_Manually";
      this.radioButton_Manually.Size = new System.Drawing.Size(85, 21);
      this.radioButton_Manually.TabIndex = 51;
      this.radioButton_Manually.TabStop = true;
      this.radioButton_Manually.Text = "Manually";
      this.radioButton_Manually.UseVisualStyleBackColor = true;
      this.radioButton_Manually.Click += new System.EventHandler(this.radioButton_TimeSynchonization_Click);
      // 
      // comboBox_TimeZone
      // 
      this.comboBox_TimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_TimeZone.FormattingEnabled = true;
      this.comboBox_TimeZone.Location = new System.Drawing.Point(175, 32);
      this.comboBox_TimeZone.Name = "comboBox_TimeZone";
      this.comboBox_TimeZone.Size = new System.Drawing.Size(212, 24);
      this.comboBox_TimeZone.TabIndex = 50;
      // 
      // btn_SynchroniseTime
      // 
      this.btn_SynchroniseTime.Enabled = false;
      this.btn_SynchroniseTime.Location = new System.Drawing.Point(585, 70);
      this.btn_SynchroniseTime.Name = "btn_SynchroniseTime";
      this.btn_SynchroniseTime.Size = new System.Drawing.Size(143, 29);
      this.btn_SynchroniseTime.TabIndex = 49;
      this.btn_SynchroniseTime.Text = "Synchronize";
      this.btn_SynchroniseTime.UseVisualStyleBackColor = true;
      this.btn_SynchroniseTime.Click += new System.EventHandler(this.btn_SynchroniseTime_Click);
      // 
      // labelControl_Time
      // 
      this.labelControl_Time.BackColor = System.Drawing.SystemColors.Control;
      this.labelControl_Time.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.labelControl_Time.Location = new System.Drawing.Point(171, 71);
      this.labelControl_Time.Name = "labelControl_Time";
      this.labelControl_Time.SaveBackColor = System.Drawing.SystemColors.Control;
      this.labelControl_Time.SaveEnabled = true;
      this.labelControl_Time.Size = new System.Drawing.Size(213, 22);
      this.labelControl_Time.TabIndex = 41;
      this.labelControl_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // groupBox_GlobalPositioning
      // 
      this.groupBox_GlobalPositioning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox_GlobalPositioning.Controls.Add(this.textBox_TimeOffset);
      this.groupBox_GlobalPositioning.Controls.Add(this.label_TimeOffset);
      this.groupBox_GlobalPositioning.Controls.Add(this.textBox_Longitude);
      this.groupBox_GlobalPositioning.Controls.Add(this.label_Longitude);
      this.groupBox_GlobalPositioning.Controls.Add(this.textBox_Latitude);
      this.groupBox_GlobalPositioning.Controls.Add(this.label_Latitude);
      this.groupBox_GlobalPositioning.Controls.Add(this.comboBox_Location);
      this.groupBox_GlobalPositioning.Controls.Add(this.label_Location);
      this.groupBox_GlobalPositioning.Location = new System.Drawing.Point(6, 151);
      this.groupBox_GlobalPositioning.Name = "groupBox_GlobalPositioning";
      this.groupBox_GlobalPositioning.Size = new System.Drawing.Size(916, 134);
      this.groupBox_GlobalPositioning.TabIndex = 47;
      this.groupBox_GlobalPositioning.TabStop = false;
      this.groupBox_GlobalPositioning.Text = "Global Positioning";
      // 
      // textBox_TimeOffset
      // 
      this.textBox_TimeOffset.Location = new System.Drawing.Point(585, 89);
      this.textBox_TimeOffset.Name = "textBox_TimeOffset";
      this.textBox_TimeOffset.Size = new System.Drawing.Size(85, 22);
      this.textBox_TimeOffset.TabIndex = 57;
      // 
      // label_TimeOffset
      // 
      this.label_TimeOffset.Location = new System.Drawing.Point(439, 88);
      this.label_TimeOffset.Name = "label_TimeOffset";
      this.label_TimeOffset.Size = new System.Drawing.Size(140, 23);
      this.label_TimeOffset.TabIndex = 56;
      this.label_TimeOffset.Text = "GMT Offset:";
      this.label_TimeOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_Longitude
      // 
      this.textBox_Longitude.Location = new System.Drawing.Point(585, 61);
      this.textBox_Longitude.Name = "textBox_Longitude";
      this.textBox_Longitude.Size = new System.Drawing.Size(85, 22);
      this.textBox_Longitude.TabIndex = 55;
      // 
      // label_Longitude
      // 
      this.label_Longitude.Location = new System.Drawing.Point(439, 60);
      this.label_Longitude.Name = "label_Longitude";
      this.label_Longitude.Size = new System.Drawing.Size(140, 23);
      this.label_Longitude.TabIndex = 54;
      this.label_Longitude.Text = "Longitude (East):";
      this.label_Longitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_Latitude
      // 
      this.textBox_Latitude.Location = new System.Drawing.Point(585, 34);
      this.textBox_Latitude.Name = "textBox_Latitude";
      this.textBox_Latitude.Size = new System.Drawing.Size(85, 22);
      this.textBox_Latitude.TabIndex = 53;
      // 
      // label_Latitude
      // 
      this.label_Latitude.Location = new System.Drawing.Point(439, 32);
      this.label_Latitude.Name = "label_Latitude";
      this.label_Latitude.Size = new System.Drawing.Size(140, 23);
      this.label_Latitude.TabIndex = 52;
      this.label_Latitude.Text = "Latitude (North):";
      this.label_Latitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // comboBox_Location
      // 
      this.comboBox_Location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_Location.FormattingEnabled = true;
      this.comboBox_Location.Location = new System.Drawing.Point(174, 32);
      this.comboBox_Location.Name = "comboBox_Location";
      this.comboBox_Location.Size = new System.Drawing.Size(212, 24);
      this.comboBox_Location.TabIndex = 51;
      this.comboBox_Location.SelectedIndexChanged += new System.EventHandler(this.comboBox_Location_SelectedIndexChanged);
      // 
      // label_Location
      // 
      this.label_Location.Location = new System.Drawing.Point(9, 32);
      this.label_Location.Name = "label_Location";
      this.label_Location.Size = new System.Drawing.Size(156, 23);
      this.label_Location.TabIndex = 44;
      this.label_Location.Text = "Location:";
      this.label_Location.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage_General);
      this.tabControl1.Controls.Add(this.tabPage_NetworkSettings);
      this.tabControl1.Controls.Add(this.tabPage_Advanced);
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Location = new System.Drawing.Point(2, 35);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(938, 460);
      this.tabControl1.TabIndex = 48;
      // 
      // tabPage_General
      // 
      this.tabPage_General.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage_General.Controls.Add(this.groupBox_DeviceInformation);
      this.tabPage_General.Controls.Add(this.groupBox_DateTime);
      this.tabPage_General.Controls.Add(this.groupBox_GlobalPositioning);
      this.tabPage_General.Location = new System.Drawing.Point(4, 25);
      this.tabPage_General.Name = "tabPage_General";
      this.tabPage_General.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_General.Size = new System.Drawing.Size(930, 431);
      this.tabPage_General.TabIndex = 0;
      this.tabPage_General.Text = "General";
      // 
      // groupBox_DeviceInformation
      // 
      this.groupBox_DeviceInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox_DeviceInformation.Controls.Add(this.textBox_ContactInformation);
      this.groupBox_DeviceInformation.Controls.Add(this.label_ContactInformation);
      this.groupBox_DeviceInformation.Controls.Add(this.text_BoxAddress);
      this.groupBox_DeviceInformation.Controls.Add(this.textBox_AdditionalInformation);
      this.groupBox_DeviceInformation.Controls.Add(this.label_AdditionalInformation);
      this.groupBox_DeviceInformation.Controls.Add(this.label_Address);
      this.groupBox_DeviceInformation.Location = new System.Drawing.Point(6, 291);
      this.groupBox_DeviceInformation.Name = "groupBox_DeviceInformation";
      this.groupBox_DeviceInformation.Size = new System.Drawing.Size(916, 134);
      this.groupBox_DeviceInformation.TabIndex = 48;
      this.groupBox_DeviceInformation.TabStop = false;
      this.groupBox_DeviceInformation.Text = "Device Information";
      // 
      // textBox_ContactInformation
      // 
      this.textBox_ContactInformation.Location = new System.Drawing.Point(173, 60);
      this.textBox_ContactInformation.Name = "textBox_ContactInformation";
      this.textBox_ContactInformation.Size = new System.Drawing.Size(213, 22);
      this.textBox_ContactInformation.TabIndex = 60;
      // 
      // label_ContactInformation
      // 
      this.label_ContactInformation.Location = new System.Drawing.Point(23, 60);
      this.label_ContactInformation.Name = "label_ContactInformation";
      this.label_ContactInformation.Size = new System.Drawing.Size(142, 23);
      this.label_ContactInformation.TabIndex = 59;
      this.label_ContactInformation.Text = "Contact information:";
      this.label_ContactInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // text_BoxAddress
      // 
      this.text_BoxAddress.Location = new System.Drawing.Point(174, 32);
      this.text_BoxAddress.Name = "text_BoxAddress";
      this.text_BoxAddress.Size = new System.Drawing.Size(213, 22);
      this.text_BoxAddress.TabIndex = 58;
      // 
      // textBox_AdditionalInformation
      // 
      this.textBox_AdditionalInformation.Location = new System.Drawing.Point(585, 31);
      this.textBox_AdditionalInformation.Multiline = true;
      this.textBox_AdditionalInformation.Name = "textBox_AdditionalInformation";
      this.textBox_AdditionalInformation.Size = new System.Drawing.Size(304, 81);
      this.textBox_AdditionalInformation.TabIndex = 53;
      // 
      // label_AdditionalInformation
      // 
      this.label_AdditionalInformation.Location = new System.Drawing.Point(411, 30);
      this.label_AdditionalInformation.Name = "label_AdditionalInformation";
      this.label_AdditionalInformation.Size = new System.Drawing.Size(168, 23);
      this.label_AdditionalInformation.TabIndex = 52;
      this.label_AdditionalInformation.Text = "Additional information:";
      this.label_AdditionalInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label_Address
      // 
      this.label_Address.Location = new System.Drawing.Point(74, 31);
      this.label_Address.Name = "label_Address";
      this.label_Address.Size = new System.Drawing.Size(94, 23);
      this.label_Address.TabIndex = 44;
      this.label_Address.Text = "Address:";
      this.label_Address.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tabPage_NetworkSettings
      // 
      this.tabPage_NetworkSettings.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage_NetworkSettings.Controls.Add(this.groupBox_Wifi);
      this.tabPage_NetworkSettings.Controls.Add(this.groupBox_Ethernet);
      this.tabPage_NetworkSettings.Location = new System.Drawing.Point(4, 25);
      this.tabPage_NetworkSettings.Name = "tabPage_NetworkSettings";
      this.tabPage_NetworkSettings.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_NetworkSettings.Size = new System.Drawing.Size(930, 431);
      this.tabPage_NetworkSettings.TabIndex = 1;
      this.tabPage_NetworkSettings.Text = "Network Settings";
      // 
      // groupBox_Wifi
      // 
      this.groupBox_Wifi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox_Wifi.Controls.Add(this.radioButton_WifiOff);
      this.groupBox_Wifi.Controls.Add(this.radioButton_WifiOn);
      this.groupBox_Wifi.Location = new System.Drawing.Point(6, 232);
      this.groupBox_Wifi.Name = "groupBox_Wifi";
      this.groupBox_Wifi.Size = new System.Drawing.Size(915, 84);
      this.groupBox_Wifi.TabIndex = 50;
      this.groupBox_Wifi.TabStop = false;
      this.groupBox_Wifi.Text = "Wi-Fi AP";
      // 
      // radioButton_WifiOff
      // 
      this.radioButton_WifiOff.AutoSize = true;
      this.radioButton_WifiOff.Location = new System.Drawing.Point(174, 48);
      this.radioButton_WifiOff.Name = "radioButton_WifiOff";
      this.radioButton_WifiOff.Size = new System.Drawing.Size(48, 21);
      this.radioButton_WifiOff.TabIndex = 65;
      this.radioButton_WifiOff.TabStop = true;
      this.radioButton_WifiOff.Text = "Off";
      this.radioButton_WifiOff.UseVisualStyleBackColor = true;
      // 
      // radioButton_WifiOn
      // 
      this.radioButton_WifiOn.AutoSize = true;
      this.radioButton_WifiOn.Location = new System.Drawing.Point(174, 21);
      this.radioButton_WifiOn.Name = "radioButton_WifiOn";
      this.radioButton_WifiOn.Size = new System.Drawing.Size(48, 21);
      this.radioButton_WifiOn.TabIndex = 64;
      this.radioButton_WifiOn.TabStop = true;
      this.radioButton_WifiOn.Text = "On";
      this.radioButton_WifiOn.UseVisualStyleBackColor = true;
      // 
      // groupBox_Ethernet
      // 
      this.groupBox_Ethernet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox_Ethernet.Controls.Add(this.label_DnsAddress);
      this.groupBox_Ethernet.Controls.Add(this.textBox_DnsAddress);
      this.groupBox_Ethernet.Controls.Add(this.radioButton_StaticIp);
      this.groupBox_Ethernet.Controls.Add(this.radioButton_Dhcp);
      this.groupBox_Ethernet.Controls.Add(this.textBox_SubnetMask);
      this.groupBox_Ethernet.Controls.Add(this.label_SubnetMask);
      this.groupBox_Ethernet.Controls.Add(this.textBox_IpAddress);
      this.groupBox_Ethernet.Controls.Add(this.label_IpAddress);
      this.groupBox_Ethernet.Controls.Add(this.textBox_GatewayAddress);
      this.groupBox_Ethernet.Controls.Add(this.label_GatewayAddress);
      this.groupBox_Ethernet.Location = new System.Drawing.Point(6, 6);
      this.groupBox_Ethernet.Name = "groupBox_Ethernet";
      this.groupBox_Ethernet.Size = new System.Drawing.Size(916, 217);
      this.groupBox_Ethernet.TabIndex = 49;
      this.groupBox_Ethernet.TabStop = false;
      this.groupBox_Ethernet.Text = "Ethernet";
      // 
      // label_DnsAddress
      // 
      this.label_DnsAddress.Location = new System.Drawing.Point(6, 174);
      this.label_DnsAddress.Name = "label_DnsAddress";
      this.label_DnsAddress.Size = new System.Drawing.Size(160, 23);
      this.label_DnsAddress.TabIndex = 66;
      this.label_DnsAddress.Text = "DNS Address";
      this.label_DnsAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_DnsAddress
      // 
      this.textBox_DnsAddress.Location = new System.Drawing.Point(174, 174);
      this.textBox_DnsAddress.Name = "textBox_DnsAddress";
      this.textBox_DnsAddress.Size = new System.Drawing.Size(136, 22);
      this.textBox_DnsAddress.TabIndex = 65;
      // 
      // radioButton_StaticIp
      // 
      this.radioButton_StaticIp.AutoSize = true;
      this.radioButton_StaticIp.Location = new System.Drawing.Point(174, 60);
      this.radioButton_StaticIp.Name = "radioButton_StaticIp";
      this.radioButton_StaticIp.Size = new System.Drawing.Size(80, 21);
      this.radioButton_StaticIp.TabIndex = 64;
      this.radioButton_StaticIp.TabStop = true;
      this.radioButton_StaticIp.Text = "Static IP";
      this.radioButton_StaticIp.UseVisualStyleBackColor = true;
      this.radioButton_StaticIp.Click += new System.EventHandler(this.radioButton_IpAddress_Click);
      // 
      // radioButton_Dhcp
      // 
      this.radioButton_Dhcp.AutoSize = true;
      this.radioButton_Dhcp.Location = new System.Drawing.Point(174, 33);
      this.radioButton_Dhcp.Name = "radioButton_Dhcp";
      this.radioButton_Dhcp.Size = new System.Drawing.Size(67, 21);
      this.radioButton_Dhcp.TabIndex = 63;
      this.radioButton_Dhcp.TabStop = true;
      this.radioButton_Dhcp.Text = "DHCP";
      this.radioButton_Dhcp.UseVisualStyleBackColor = true;
      this.radioButton_Dhcp.Click += new System.EventHandler(this.radioButton_IpAddress_Click);
      // 
      // textBox_SubnetMask
      // 
      this.textBox_SubnetMask.Location = new System.Drawing.Point(174, 118);
      this.textBox_SubnetMask.Name = "textBox_SubnetMask";
      this.textBox_SubnetMask.Size = new System.Drawing.Size(136, 22);
      this.textBox_SubnetMask.TabIndex = 62;
      // 
      // label_SubnetMask
      // 
      this.label_SubnetMask.Location = new System.Drawing.Point(24, 118);
      this.label_SubnetMask.Name = "label_SubnetMask";
      this.label_SubnetMask.Size = new System.Drawing.Size(142, 23);
      this.label_SubnetMask.TabIndex = 61;
      this.label_SubnetMask.Text = "Subnet Mask";
      this.label_SubnetMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_IpAddress
      // 
      this.textBox_IpAddress.Location = new System.Drawing.Point(174, 90);
      this.textBox_IpAddress.Name = "textBox_IpAddress";
      this.textBox_IpAddress.Size = new System.Drawing.Size(136, 22);
      this.textBox_IpAddress.TabIndex = 60;
      // 
      // label_IpAddress
      // 
      this.label_IpAddress.Location = new System.Drawing.Point(24, 90);
      this.label_IpAddress.Name = "label_IpAddress";
      this.label_IpAddress.Size = new System.Drawing.Size(142, 23);
      this.label_IpAddress.TabIndex = 59;
      this.label_IpAddress.Text = "IP Address";
      this.label_IpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_GatewayAddress
      // 
      this.textBox_GatewayAddress.Location = new System.Drawing.Point(174, 146);
      this.textBox_GatewayAddress.Name = "textBox_GatewayAddress";
      this.textBox_GatewayAddress.Size = new System.Drawing.Size(136, 22);
      this.textBox_GatewayAddress.TabIndex = 58;
      // 
      // label_GatewayAddress
      // 
      this.label_GatewayAddress.Location = new System.Drawing.Point(8, 146);
      this.label_GatewayAddress.Name = "label_GatewayAddress";
      this.label_GatewayAddress.Size = new System.Drawing.Size(160, 23);
      this.label_GatewayAddress.TabIndex = 44;
      this.label_GatewayAddress.Text = "Gateway Address";
      this.label_GatewayAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tabPage_Advanced
      // 
      this.tabPage_Advanced.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage_Advanced.Controls.Add(this.groupBox_System);
      this.tabPage_Advanced.Controls.Add(this.groupBox_Firmware);
      this.tabPage_Advanced.Location = new System.Drawing.Point(4, 25);
      this.tabPage_Advanced.Name = "tabPage_Advanced";
      this.tabPage_Advanced.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage_Advanced.Size = new System.Drawing.Size(930, 431);
      this.tabPage_Advanced.TabIndex = 2;
      this.tabPage_Advanced.Text = "Advanced";
      // 
      // groupBox_System
      // 
      this.groupBox_System.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox_System.Controls.Add(this.btn_Restart);
      this.groupBox_System.Controls.Add(this.btn_FactoryReset);
      this.groupBox_System.Location = new System.Drawing.Point(8, 199);
      this.groupBox_System.Name = "groupBox_System";
      this.groupBox_System.Size = new System.Drawing.Size(916, 119);
      this.groupBox_System.TabIndex = 48;
      this.groupBox_System.TabStop = false;
      this.groupBox_System.Text = "System";
      // 
      // btn_Restart
      // 
      this.btn_Restart.Location = new System.Drawing.Point(29, 31);
      this.btn_Restart.Name = "btn_Restart";
      this.btn_Restart.Size = new System.Drawing.Size(198, 29);
      this.btn_Restart.TabIndex = 55;
      this.btn_Restart.Text = "Restart";
      this.btn_Restart.UseVisualStyleBackColor = true;
      this.btn_Restart.Click += new System.EventHandler(this.btn_Restart_Click);
      // 
      // btn_FactoryReset
      // 
      this.btn_FactoryReset.Location = new System.Drawing.Point(373, 31);
      this.btn_FactoryReset.Name = "btn_FactoryReset";
      this.btn_FactoryReset.Size = new System.Drawing.Size(198, 59);
      this.btn_FactoryReset.TabIndex = 49;
      this.btn_FactoryReset.Text = "Reset to Factory Default";
      this.btn_FactoryReset.UseVisualStyleBackColor = true;
      this.btn_FactoryReset.Click += new System.EventHandler(this.btn_FactoryReset_Click);
      // 
      // groupBox_Firmware
      // 
      this.groupBox_Firmware.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox_Firmware.Controls.Add(this.label_CurrentVersion);
      this.groupBox_Firmware.Controls.Add(this.btn_FullComponentsList);
      this.groupBox_Firmware.Controls.Add(this.label_OfflineUpdate);
      this.groupBox_Firmware.Controls.Add(this.checkBox_KeepUpdated);
      this.groupBox_Firmware.Controls.Add(this.btn_SelectFirmwareFile);
      this.groupBox_Firmware.Controls.Add(this.label_OnlineUpdate);
      this.groupBox_Firmware.Location = new System.Drawing.Point(6, 6);
      this.groupBox_Firmware.Name = "groupBox_Firmware";
      this.groupBox_Firmware.Size = new System.Drawing.Size(916, 187);
      this.groupBox_Firmware.TabIndex = 47;
      this.groupBox_Firmware.TabStop = false;
      this.groupBox_Firmware.Text = "Firmware";
      // 
      // label_CurrentVersion
      // 
      this.label_CurrentVersion.Location = new System.Drawing.Point(36, 30);
      this.label_CurrentVersion.Name = "label_CurrentVersion";
      this.label_CurrentVersion.Size = new System.Drawing.Size(264, 23);
      this.label_CurrentVersion.TabIndex = 60;
      this.label_CurrentVersion.Text = "Current version";
      this.label_CurrentVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // btn_FullComponentsList
      // 
      this.btn_FullComponentsList.Location = new System.Drawing.Point(31, 56);
      this.btn_FullComponentsList.Name = "btn_FullComponentsList";
      this.btn_FullComponentsList.Size = new System.Drawing.Size(198, 29);
      this.btn_FullComponentsList.TabIndex = 55;
      this.btn_FullComponentsList.Text = "Full components list";
      this.btn_FullComponentsList.UseVisualStyleBackColor = true;
      this.btn_FullComponentsList.Click += new System.EventHandler(this.btn_FullComponentsList_Click);
      // 
      // label_OfflineUpdate
      // 
      this.label_OfflineUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_OfflineUpdate.Location = new System.Drawing.Point(372, 95);
      this.label_OfflineUpdate.Name = "label_OfflineUpdate";
      this.label_OfflineUpdate.Size = new System.Drawing.Size(239, 23);
      this.label_OfflineUpdate.TabIndex = 54;
      this.label_OfflineUpdate.Text = "Offline firmware update";
      this.label_OfflineUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // checkBox_KeepUpdated
      // 
      this.checkBox_KeepUpdated.AutoSize = true;
      this.checkBox_KeepUpdated.Location = new System.Drawing.Point(375, 44);
      this.checkBox_KeepUpdated.Name = "checkBox_KeepUpdated";
      this.checkBox_KeepUpdated.Size = new System.Drawing.Size(272, 21);
      this.checkBox_KeepUpdated.TabIndex = 53;
      this.checkBox_KeepUpdated.Text = "Keep my device updated automatically";
      this.checkBox_KeepUpdated.UseVisualStyleBackColor = true;
      // 
      // btn_SelectFirmwareFile
      // 
      this.btn_SelectFirmwareFile.Location = new System.Drawing.Point(375, 129);
      this.btn_SelectFirmwareFile.Name = "btn_SelectFirmwareFile";
      this.btn_SelectFirmwareFile.Size = new System.Drawing.Size(198, 29);
      this.btn_SelectFirmwareFile.TabIndex = 49;
      this.btn_SelectFirmwareFile.Text = "Select firmware file";
      this.btn_SelectFirmwareFile.UseVisualStyleBackColor = true;
      this.btn_SelectFirmwareFile.Click += new System.EventHandler(this.btn_SelectFirmwareFile_Click);
      // 
      // label_OnlineUpdate
      // 
      this.label_OnlineUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_OnlineUpdate.Location = new System.Drawing.Point(372, 18);
      this.label_OnlineUpdate.Name = "label_OnlineUpdate";
      this.label_OnlineUpdate.Size = new System.Drawing.Size(239, 23);
      this.label_OnlineUpdate.TabIndex = 42;
      this.label_OnlineUpdate.Text = "Online firmware update";
      this.label_OnlineUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tabPage1
      // 
      this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage1.Controls.Add(this.groupBox_EMailAdmin);
      this.tabPage1.Controls.Add(this.groupBox_EMail);
      this.tabPage1.Location = new System.Drawing.Point(4, 25);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(930, 431);
      this.tabPage1.TabIndex = 3;
      this.tabPage1.Text = "E-Mail";
      // 
      // groupBox_EMailAdmin
      // 
      this.groupBox_EMailAdmin.Controls.Add(this.btn_EMailAdminSet);
      this.groupBox_EMailAdmin.Controls.Add(this.textBox_EMailAdmin_EMail);
      this.groupBox_EMailAdmin.Controls.Add(this.label_EMailAdmin_EMail);
      this.groupBox_EMailAdmin.Controls.Add(this.textBox_EMailAdmin_Name);
      this.groupBox_EMailAdmin.Controls.Add(this.label_EMailAdmin_Name);
      this.groupBox_EMailAdmin.Location = new System.Drawing.Point(9, 323);
      this.groupBox_EMailAdmin.Name = "groupBox_EMailAdmin";
      this.groupBox_EMailAdmin.Size = new System.Drawing.Size(912, 95);
      this.groupBox_EMailAdmin.TabIndex = 72;
      this.groupBox_EMailAdmin.TabStop = false;
      this.groupBox_EMailAdmin.Text = "Admin rights to manage registered user subscriptions ";
      // 
      // btn_EMailAdminSet
      // 
      this.btn_EMailAdminSet.Location = new System.Drawing.Point(413, 30);
      this.btn_EMailAdminSet.Name = "btn_EMailAdminSet";
      this.btn_EMailAdminSet.Size = new System.Drawing.Size(165, 29);
      this.btn_EMailAdminSet.TabIndex = 78;
      this.btn_EMailAdminSet.Text = "Add/Change";
      this.btn_EMailAdminSet.UseVisualStyleBackColor = true;
      this.btn_EMailAdminSet.Click += new System.EventHandler(this.btn_EMailAdminSet_Click);
      // 
      // textBox_EMailAdmin_EMail
      // 
      this.textBox_EMailAdmin_EMail.Location = new System.Drawing.Point(100, 62);
      this.textBox_EMailAdmin_EMail.Name = "textBox_EMailAdmin_EMail";
      this.textBox_EMailAdmin_EMail.Size = new System.Drawing.Size(222, 22);
      this.textBox_EMailAdmin_EMail.TabIndex = 77;
      // 
      // label_EMailAdmin_EMail
      // 
      this.label_EMailAdmin_EMail.Location = new System.Drawing.Point(31, 61);
      this.label_EMailAdmin_EMail.Name = "label_EMailAdmin_EMail";
      this.label_EMailAdmin_EMail.Size = new System.Drawing.Size(63, 23);
      this.label_EMailAdmin_EMail.TabIndex = 76;
      this.label_EMailAdmin_EMail.Text = "e-mail:";
      this.label_EMailAdmin_EMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_EMailAdmin_Name
      // 
      this.textBox_EMailAdmin_Name.Location = new System.Drawing.Point(100, 30);
      this.textBox_EMailAdmin_Name.Name = "textBox_EMailAdmin_Name";
      this.textBox_EMailAdmin_Name.Size = new System.Drawing.Size(222, 22);
      this.textBox_EMailAdmin_Name.TabIndex = 75;
      // 
      // label_EMailAdmin_Name
      // 
      this.label_EMailAdmin_Name.Location = new System.Drawing.Point(28, 29);
      this.label_EMailAdmin_Name.Name = "label_EMailAdmin_Name";
      this.label_EMailAdmin_Name.Size = new System.Drawing.Size(66, 23);
      this.label_EMailAdmin_Name.TabIndex = 74;
      this.label_EMailAdmin_Name.Text = "Name:";
      this.label_EMailAdmin_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // groupBox_EMail
      // 
      this.groupBox_EMail.Controls.Add(this.checkBox_EmergencyLight);
      this.groupBox_EMail.Controls.Add(this.checkBox_ErrorNotification);
      this.groupBox_EMail.Controls.Add(this.btn_New);
      this.groupBox_EMail.Controls.Add(this.btn_EMailRemove);
      this.groupBox_EMail.Controls.Add(this.btn_EMailAdd);
      this.groupBox_EMail.Controls.Add(this.textBox_EMail_EMail);
      this.groupBox_EMail.Controls.Add(this.label_EMail_EMail);
      this.groupBox_EMail.Controls.Add(this.textBox_EMail_Name);
      this.groupBox_EMail.Controls.Add(this.label_EMail_Name);
      this.groupBox_EMail.Controls.Add(this.listView_EMail);
      this.groupBox_EMail.Location = new System.Drawing.Point(6, 6);
      this.groupBox_EMail.Name = "groupBox_EMail";
      this.groupBox_EMail.Size = new System.Drawing.Size(916, 308);
      this.groupBox_EMail.TabIndex = 71;
      this.groupBox_EMail.TabStop = false;
      this.groupBox_EMail.Text = "e-mail";
      // 
      // checkBox_EmergencyLight
      // 
      this.checkBox_EmergencyLight.AutoSize = true;
      this.checkBox_EmergencyLight.Location = new System.Drawing.Point(103, 271);
      this.checkBox_EmergencyLight.Name = "checkBox_EmergencyLight";
      this.checkBox_EmergencyLight.Size = new System.Drawing.Size(190, 21);
      this.checkBox_EmergencyLight.TabIndex = 78;
      this.checkBox_EmergencyLight.Text = "Emergency Light Reports";
      this.checkBox_EmergencyLight.UseVisualStyleBackColor = true;
      // 
      // checkBox_ErrorNotification
      // 
      this.checkBox_ErrorNotification.AutoSize = true;
      this.checkBox_ErrorNotification.Location = new System.Drawing.Point(103, 244);
      this.checkBox_ErrorNotification.Name = "checkBox_ErrorNotification";
      this.checkBox_ErrorNotification.Size = new System.Drawing.Size(136, 21);
      this.checkBox_ErrorNotification.TabIndex = 77;
      this.checkBox_ErrorNotification.Text = "Error Notification";
      this.checkBox_ErrorNotification.UseVisualStyleBackColor = true;
      // 
      // btn_New
      // 
      this.btn_New.Location = new System.Drawing.Point(416, 207);
      this.btn_New.Name = "btn_New";
      this.btn_New.Size = new System.Drawing.Size(165, 29);
      this.btn_New.TabIndex = 76;
      this.btn_New.Text = "Clear";
      this.btn_New.UseVisualStyleBackColor = true;
      this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
      // 
      // btn_EMailRemove
      // 
      this.btn_EMailRemove.Location = new System.Drawing.Point(616, 174);
      this.btn_EMailRemove.Name = "btn_EMailRemove";
      this.btn_EMailRemove.Size = new System.Drawing.Size(165, 29);
      this.btn_EMailRemove.TabIndex = 75;
      this.btn_EMailRemove.Text = "Delete";
      this.btn_EMailRemove.UseVisualStyleBackColor = true;
      this.btn_EMailRemove.Click += new System.EventHandler(this.btn_EMailRemove_Click);
      // 
      // btn_EMailAdd
      // 
      this.btn_EMailAdd.Location = new System.Drawing.Point(416, 174);
      this.btn_EMailAdd.Name = "btn_EMailAdd";
      this.btn_EMailAdd.Size = new System.Drawing.Size(165, 29);
      this.btn_EMailAdd.TabIndex = 74;
      this.btn_EMailAdd.Text = "Add/Change";
      this.btn_EMailAdd.UseVisualStyleBackColor = true;
      this.btn_EMailAdd.Click += new System.EventHandler(this.btn_EMailAdd_Click);
      // 
      // textBox_EMail_EMail
      // 
      this.textBox_EMail_EMail.Location = new System.Drawing.Point(103, 206);
      this.textBox_EMail_EMail.Name = "textBox_EMail_EMail";
      this.textBox_EMail_EMail.Size = new System.Drawing.Size(222, 22);
      this.textBox_EMail_EMail.TabIndex = 73;
      // 
      // label_EMail_EMail
      // 
      this.label_EMail_EMail.Location = new System.Drawing.Point(34, 205);
      this.label_EMail_EMail.Name = "label_EMail_EMail";
      this.label_EMail_EMail.Size = new System.Drawing.Size(63, 23);
      this.label_EMail_EMail.TabIndex = 72;
      this.label_EMail_EMail.Text = "e-mail:";
      this.label_EMail_EMail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // textBox_EMail_Name
      // 
      this.textBox_EMail_Name.Location = new System.Drawing.Point(103, 174);
      this.textBox_EMail_Name.Name = "textBox_EMail_Name";
      this.textBox_EMail_Name.Size = new System.Drawing.Size(222, 22);
      this.textBox_EMail_Name.TabIndex = 71;
      // 
      // label_EMail_Name
      // 
      this.label_EMail_Name.Location = new System.Drawing.Point(31, 173);
      this.label_EMail_Name.Name = "label_EMail_Name";
      this.label_EMail_Name.Size = new System.Drawing.Size(66, 23);
      this.label_EMail_Name.TabIndex = 49;
      this.label_EMail_Name.Text = "Name:";
      this.label_EMail_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // listView_EMail
      // 
      this.listView_EMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.listView_EMail.FullRowSelect = true;
      this.listView_EMail.HideSelection = false;
      this.listView_EMail.Location = new System.Drawing.Point(20, 22);
      this.listView_EMail.Margin = new System.Windows.Forms.Padding(4);
      this.listView_EMail.Name = "listView_EMail";
      this.listView_EMail.Size = new System.Drawing.Size(876, 133);
      this.listView_EMail.TabIndex = 42;
      this.listView_EMail.UseCompatibleStateImageBehavior = false;
      this.listView_EMail.View = System.Windows.Forms.View.Details;
      this.listView_EMail.SelectedIndexChanged += new System.EventHandler(this.listView_EMail_SelectedIndexChanged);
      // 
      // btn_Ok
      // 
      this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Ok.Location = new System.Drawing.Point(51, 536);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(102, 34);
      this.btn_Ok.TabIndex = 49;
      this.btn_Ok.Text = "Ok";
      this.btn_Ok.UseVisualStyleBackColor = true;
      this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
      // 
      // timer
      // 
      this.timer.Interval = 1000;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // progressControl
      // 
      this.progressControl.AutoUpdate = false;
      this.progressControl.BackColor = System.Drawing.Color.Transparent;
      this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
      this.progressControl.HideCancelButton = false;
      this.progressControl.Location = new System.Drawing.Point(12, 12);
      this.progressControl.Name = "progressControl";
      this.progressControl.Progress = null;
      this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
      this.progressControl.Size = new System.Drawing.Size(916, 20);
      this.progressControl.TabIndex = 40;
      this.progressControl.ValueColor = System.Drawing.Color.Lime;
      // 
      // IotDeviceSettingsForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(940, 603);
      this.ControlBox = false;
      this.Controls.Add(this.btn_Ok);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.btn_Cancel);
      this.Controls.Add(this.progressControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "IotDeviceSettingsForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Device Settings";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IotDeviceSettingsForm_FormClosing);
      this.Load += new System.EventHandler(this.IotDeviceSettingsForm_Load);
      this.groupBox_DateTime.ResumeLayout(false);
      this.groupBox_DateTime.PerformLayout();
      this.groupBox_GlobalPositioning.ResumeLayout(false);
      this.groupBox_GlobalPositioning.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage_General.ResumeLayout(false);
      this.groupBox_DeviceInformation.ResumeLayout(false);
      this.groupBox_DeviceInformation.PerformLayout();
      this.tabPage_NetworkSettings.ResumeLayout(false);
      this.groupBox_Wifi.ResumeLayout(false);
      this.groupBox_Wifi.PerformLayout();
      this.groupBox_Ethernet.ResumeLayout(false);
      this.groupBox_Ethernet.PerformLayout();
      this.tabPage_Advanced.ResumeLayout(false);
      this.groupBox_System.ResumeLayout(false);
      this.groupBox_Firmware.ResumeLayout(false);
      this.groupBox_Firmware.PerformLayout();
      this.tabPage1.ResumeLayout(false);
      this.groupBox_EMailAdmin.ResumeLayout(false);
      this.groupBox_EMailAdmin.PerformLayout();
      this.groupBox_EMail.ResumeLayout(false);
      this.groupBox_EMail.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion designer
  }
}
