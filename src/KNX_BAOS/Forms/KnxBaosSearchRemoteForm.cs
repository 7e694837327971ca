/*
 * Shows the data points of a KNX BAOS interface in a list, finds BAOS devices through a DALI unit
 * and merges the chosen device into the project's KnxBaos. SetData has to be called before the
 * form is shown, because Load reads daliUnit and knxBaos. Load builds the columns, binds the list,
 * switches the monitor on if channels already exist, and starts a search when no valid IP address
 * is stored. SearchStart is given DlgKnxBaosSearchAction for progress and DlgKnxBaosSearchResult
 * for the result. The result handler picks a device by serial number, by a select dialog, or
 * directly when there is only one, then merges it and shows the change log. A one-shot timer stops
 * a search that stops making progress, and closing the form switches the monitor off and writes
 * the auto-generation option back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace KNX_BAOS.Forms
{
  public partial class KnxBaosSearchRemoteForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// One-shot timeout for a running search. It is replaced on every restart and disposed when the
    /// result arrives or when it fires.
    /// </summary>
    private System.Threading.Timer searchTimeOut;
    /// <summary>
    /// Last item count reported by the progress callback. Only a change in this count pushes the
    /// timeout back.
    /// </summary>
    private int checkInterfaceItemCount;
    public bool FlagDataChanged
    {
      get
      {
        return flagDataChanged;
      }
    }

    /// <summary>
    /// Column descriptors for the list. The same instance is cleared and refilled on each rebuild
    /// instead of being reallocated.
    /// </summary>
    private Common.DataItemDiscriptorList dataItemList;
    /// <summary>
    /// Holds only the value column descriptor from the first column build. HelperEnableMonitor
    /// passes it to knxBaos.SetInvalid.
    /// </summary>
    private Common.DataItemDiscriptorList clearList;
    private bool scanRunning;
    private const System.UInt16 conScanCount = 10;
    /// <summary>
    /// The project's BAOS object that the list shows. Search results are merged into it.
    /// </summary>
    private KnxBaos knxBaos;
    /// <summary>
    /// Object built from the chosen search result. It supplies the device info text and is then
    /// merged into knxBaos.
    /// </summary>
    private KnxBaos knxBaosSearch;
    /// <summary>
    /// Filled from the helper's interface list in index order. The chosen index is later passed
    /// back to GetInterface.
    /// </summary>
    private List<BaosSearchDeviceInfo> searchDeviceList = new List<BaosSearchDeviceInfo>();
    private DaliCommunication.DaliUnit_BaseExtended daliUnit;
    /// <summary>
    /// Created lazily by whichever of search, send or monitor runs first, using daliUnit and
    /// knxBaos as they are at that moment. A later SetData call does not reach an existing helper.
    /// </summary>
    private KnxBaosRemoteSearchHelper knxBaosRemoteSearchHelper;
    /// <summary>
    /// Change log filled by knxBaos.Merge. It is reused and cleared before each merge.
    /// </summary>
    private Common.StringContainer logChanges;
    /// <summary>
    /// Last address confirmed in the IP dialog. It pre-fills that dialog on the next IP search.
    /// </summary>
    private string lastIpAddress;
    private System.ComponentModel.BackgroundWorker readDataWorker;
    private bool flagClose = false;
    private bool flagDataChanged = false;

    public KnxBaosSearchRemoteForm()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Without a prior SetData, knxBaos is created empty here and daliUnit stays null. The IP
    /// search button then stays hidden, and the monitor and test-send helpers return early.
    /// </summary>
    private void KnxBaosSearchRemoteForm_Load(object sender, System.EventArgs e)
    {
      this.Text = Common.Resource.GetString("IDS_L_KnxBaosSearch");
      checkBox_DeviceGeneration.Text = Common.Resource.GetString("IDS_L_AutoGeneration");

      if (knxBaos == null)
      {
        knxBaos = new KnxBaos();
      }
      labelControl_DeviceInfo.Text = knxBaos.DeviceInfo;

      // The IP search button is shown only when a unit is present and reports the
      // KnxIpAddressSearch feature.
      if (daliUnit != null && daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxIpAddressSearch))
      {
        btn_SearchByIp.Visible = true;
      }
      else
      {
        btn_SearchByIp.Visible = false;
      }

      // The checkbox mirrors the stored option on open. FormClosed writes it back.
      if (Common.Options.GetOptionBool("KnxDeviceAutoGeneration"))
      {
        checkBox_DeviceGeneration.Checked = true;
      }
      else
      {
        checkBox_DeviceGeneration.Checked = false;
      }

      // Columns must exist before the container is bound. This call also creates clearList, which
      // HelperEnableMonitor needs two steps later.
      UpdateToActualKnxBaos();
      baseListControl_Input.SetContainer(knxBaos);

      // The monitor is switched on at open only when knxBaos already has channels. Otherwise it
      // starts after a successful merge.
      if (knxBaos.Count > 0)
      {
        HelperEnableMonitor();
      }

      // With no valid IP address stored, a search starts automatically as soon as the form opens.
      if (!knxBaos.ipAddress.Valid)
      {
        StartKnxBaosSearch();
      }
    }

    /// <summary>
    /// Errors in the cleanup are swallowed, so the option write-back below still runs.
    /// </summary>
    private void KnxBaosSearchRemoteForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      try
      {
        HelperDisableMonitor();

        // Unbinds the list from knxBaos before the form goes away.
        baseListControl_Input.SetContainer(null);
        if (readDataWorker != null)
        {
          readDataWorker.Dispose();
          readDataWorker = null;
        }
      }
      catch
      {
      }

      // The auto-generation option is written back only in SyrovioMode, the same mode in which
      // the checkbox is visible.
      if (knxBaos.SyrovioMode)
      {
        if (checkBox_DeviceGeneration.Checked)
        {
          Common.Options.PropOptionData.knxDeviceAutoGeneration.ValidWert = true;
          // After auto generation is enabled, the element looked up by the XML name runs
          // KnxBaosCheckFunctionGroupUsing on knxBaos. If the lookup finds nothing, only the
          // option is set.
          DaliApplication.AppApplication appApplication = knxBaos.UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
          if (appApplication != null)
          {
            appApplication.KnxBaosCheckFunctionGroupUsing(knxBaos, true);
          }
        }
        else
        {
          Common.Options.PropOptionData.knxDeviceAutoGeneration.ValidWert = false;
        }
      }
    }

    /// <summary>
    /// Call before ShowDialog. A helper that already exists keeps the unit and BAOS it was created
    /// with.
    /// </summary>
    public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit, KnxBaos parKnxBaos)
    {
      daliUnit = parDaliUnit;
      knxBaos = parKnxBaos;
    }

    private delegate void TypeDlgUpdateToActualKnxBaos();
    /// <summary>
    /// Rebuilds the columns on the UI thread. A call from another thread waits in Invoke until the
    /// rebuild is done, and any exception is swallowed.
    /// </summary>
    private void UpdateToActualKnxBaos()
    {
      try
      {
        if (InvokeRequired)
        {
          TypeDlgUpdateToActualKnxBaos method = new TypeDlgUpdateToActualKnxBaos(DlgUpdateToActualKnxBaos);
          Invoke(method);
        }
        else{
          DlgUpdateToActualKnxBaos();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// The list is detached from dataItemList while the list is cleared and refilled, then
    /// reattached. Example: in SyrovioMode there are 8 columns, otherwise 6.
    /// </summary>
    private void DlgUpdateToActualKnxBaos()
    {
      if (knxBaos.SyrovioMode)
      {
        checkBox_DeviceGeneration.Visible = true;
      }
      else
      {
        checkBox_DeviceGeneration.Visible = false;
      }
      
      baseListControl_Input.DataItemList = null;
      if (dataItemList == null)
      {
        dataItemList = new Common.DataItemDiscriptorList();
      }
      else
      {
        dataItemList.Clear();
      }

      // Column order is fixed here. The Function columns appear only in SyrovioMode.
      dataItemList.AddItem(new Common.DataItemDiscriptor("channel", Common.Resource.GetString("IDS_Number"), 70));
      if (knxBaos.SyrovioMode)
      {
        dataItemList.AddItem(new Common.DataItemDiscriptor("functionCodeText", "Function", 150));
        dataItemList.AddItem(new Common.DataItemDiscriptor("functionDescription", "Function Description", 120));
      }
      dataItemList.AddItem(new Common.DataItemDiscriptor("titel", Common.Resource.GetString("IDS_Description"), 200));
      dataItemList.AddItem(new Common.DataItemDiscriptor("dpType", Common.Resource.GetString("IDS_P_ObjectFunction"), 170));
      Common.DataItemDiscriptor value = new Common.DataItemDiscriptor("value", Common.Resource.GetString("IDS_Value"), 100);
      dataItemList.AddItem(value);
      // clearList is built only once, so it keeps the value descriptor from the first build. Later
      // builds create new descriptor objects for the list itself.
      if (clearList == null)
      {
        clearList = new Common.DataItemDiscriptorList();
        clearList.AddItem(value);
      }
      dataItemList.AddItem(new Common.DataItemDiscriptor("configFlags", "Flags", 100));
      dataItemList.AddItem(new Common.DataItemDiscriptor("usingInfo", Common.Resource.GetString("IDS_Usage"), 300));

      baseListControl_Input.DataItemList = dataItemList;
    }

    private void btn_Ok_Click(object sender, System.EventArgs e)
    {
      flagClose = true;
      Close();
    }

    private void btn_Scan_Click(object sender, System.EventArgs e)
    {
      StartKnxBaosSearch();
    }

    /// <summary>
    /// Does nothing if a search is already running or SearchStart returns false. On success it
    /// shows activity, clears the count label and arms the 10 s timeout.
    /// </summary>
    private void StartKnxBaosSearch()
    {
      if (knxBaosRemoteSearchHelper == null)
      {
        knxBaosRemoteSearchHelper = new KnxBaosRemoteSearchHelper(daliUnit, knxBaos);
      }

      if (!knxBaosRemoteSearchHelper.searchRunning)
      {
        if (knxBaosRemoteSearchHelper.SearchStart(null, DlgKnxBaosSearchResult, DlgKnxBaosSearchAction))
        {
          progressControl.StartShowDefaultActivity();
          labelControl_DeviceCount.Text = string.Empty;
          labelControl_DeviceCount.SetVisible(true);

          RestartTimeOutTimer();
        }
      }
    }

    private delegate void TypeDlgKnxBaosSearchAction(int parInterfaceCount, int parInterfaceItemCount);

    /// <summary>
    /// Shows interfaces and items as, for example, "2 / 17". Going from 5 to 17 items restarts the
    /// timeout, but repeated reports of 17 do not, so a search stalls out 10 s after its last new
    /// item.
    /// </summary>
    private void DlgKnxBaosSearchAction(int parInterfaceCount, int parInterfaceItemCount)
    {
      labelControl_DeviceCount.Text = parInterfaceCount.ToString() + " / " + parInterfaceItemCount.ToString();
      if(checkInterfaceItemCount != parInterfaceItemCount)
      {
        RestartTimeOutTimer();
        checkInterfaceItemCount = parInterfaceItemCount;
      }
    }

    private delegate void TypeDlgKnxBaosSearchResult(bool parOk, int parInterfaceCount);

    /// <summary>
    /// Uses BeginInvoke from other threads, so the caller does not wait for the dialogs that the
    /// handler may open.
    /// </summary>
    private void DlgKnxBaosSearchResult(bool parOk, int parInterfaceCount)
    {
      try
      {
        if (InvokeRequired)
        {
          TypeDlgKnxBaosSearchResult method = new TypeDlgKnxBaosSearchResult(DlgDlgKnxBaosSearchResult);
          // BeginInvoke: the result comes on the unit's receive thread, which the select dialog must not
          // hold (its pings would time out and the unit go offline).
          BeginInvoke(method, new object[] { parOk, parInterfaceCount });
        }
        else
        {
          DlgDlgKnxBaosSearchResult(parOk, parInterfaceCount);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Progress, timeout and count label are reset first, so every return path below leaves the
    /// form idle. A failed search ends here silently, a count of 0 shows an error, and a count of
    /// exactly 1 takes index 0 with no serial check or dialog.
    /// </summary>
    private void DlgDlgKnxBaosSearchResult(bool parOk, int parInterfaceCount)
    {
      int selectedDevice = -1;
      KnxInterfaceData knxInterfaceData = null;

      progressControl.StopShowDefaultActivity();
      StopTimeOutTimer();
      labelControl_DeviceCount.SetVisible(false);
      if (!parOk)
      {
        return;
      }
      if (parInterfaceCount >= 1)
      {
        searchDeviceList.Clear();
        if (parInterfaceCount > 1)
        {
          for (int Ix = 0; Ix < knxBaosRemoteSearchHelper.InterfaceCount; Ix++)
          {
            knxInterfaceData = knxBaosRemoteSearchHelper.KnxInterfaceDataList.GetInterface(Ix);
            if (knxInterfaceData != null)
            {
              searchDeviceList.Add(new BaosSearchDeviceInfo(knxInterfaceData.ipAddress, knxInterfaceData.ipPort, knxInterfaceData.serialNumber, knxInterfaceData.macAddress, knxInterfaceData.title));
            }
          }

          // Matches against the stored serial number only when it is valid. The loop does not stop
          // at a match, so with duplicate serials the last one wins.
          for (int Ix = 0; Ix < searchDeviceList.Count; Ix++)
          {
            if (knxBaos.serialNumber.Valid && (searchDeviceList[Ix].serialNumber == knxBaos.serialNumber.Text))
            {
              selectedDevice = Ix;
            }
          }

          // With no serial match the user chooses a device. A SelectIndex below 0 is treated as a
          // cancel.
          if(selectedDevice < 0)
          {
            progressControl.StopShowDefaultActivity();
            labelControl_DeviceCount.SetVisible(false);
            KnxBaosSelectForm knxBaosSelectForm = new KnxBaosSelectForm();
            knxBaosSelectForm.SetData(searchDeviceList);
            knxBaosSelectForm.ShowDialog(this);
            selectedDevice = knxBaosSelectForm.SelectIndex;
          }

          // On cancel the previous search object is cleared and knxBaos is left unchanged.
          if(selectedDevice < 0)
          {
            if(knxBaosSearch != null)
            {
              knxBaosSearch.Clear();
            }
            return;
          }

          // When the project already had an address, a warning is shown if the serial matches but
          // the IP differs, or if the serial differs. The merge still goes ahead after either
          // warning.
          if (knxBaos.ipAddress.Valid)
          {
            if (knxBaos.serialNumber.Text == searchDeviceList[selectedDevice].serialNumber)
            {
              if (knxBaos.ipAddress.Text != searchDeviceList[selectedDevice].ipAddress)
              {
                MessageBox.Show(Common.Resource.GetString("IDS_E_BaosIpAddressChanged"));
              }
            }
            else
            {
              MessageBox.Show(Common.Resource.GetString("IDS_E_BaosIsChanged"));
            }
          }
        }
        else
        {
          selectedDevice = 0;
        }
        
        // Reset first, so an interface that cannot be found leaves knxBaosSearch null and nothing
        // is merged.
        knxBaosSearch = null;
        knxInterfaceData = knxBaosRemoteSearchHelper.KnxInterfaceDataList.GetInterface(selectedDevice);
        if(knxInterfaceData != null)
        {
          knxBaosSearch = knxInterfaceData.MakeKnxBaos();
          labelControl_DeviceInfo.Text = knxBaosSearch.DeviceInfo;

          if(logChanges == null)
          {
            logChanges = new Common.StringContainer();
          }
          else
          {
            logChanges.Clear();
          }

          // Merge writes its changes into logChanges. After the monitor is switched on and the
          // columns are rebuilt, a non-empty log opens the change dialog.
          knxBaos.Merge(knxBaosSearch, logChanges);

          HelperEnableMonitor();
          UpdateToActualKnxBaos();

          if (logChanges.Count > 0)
          {
            OpenInfoDialog(logChanges);
          }
        }
      }
      else
      {
        progressControl.StopShowDefaultActivity();
        labelControl_DeviceCount.SetVisible(false);
        MessageBox.Show(Common.Resource.GetString("IDS_E_BaosNoDevice"));
      }
    }

    private void RestartTimeOutTimer()
    {
      if (searchTimeOut != null)
      {
        searchTimeOut.Dispose();
        searchTimeOut = null;
      }

      // Due time of 10000 ms and period -1, so the timer fires once after 10 s unless it is
      // restarted or stopped first.
      searchTimeOut = new System.Threading.Timer(DlgSearchTimeOut, null, 10000, -1);
    }

    private void StopTimeOutTimer()
    {
      if (searchTimeOut != null)
      {
        searchTimeOut.Dispose();
        searchTimeOut = null;
      }
    }

    /// <summary>
    /// Runs on a timer thread and does not touch controls. It disposes the timer and asks the
    /// helper to stop the search.
    /// </summary>
    private void DlgSearchTimeOut(System.Object state)
    {
      if (searchTimeOut != null)
      {
        searchTimeOut.Dispose();
        searchTimeOut = null;
      }

      if(knxBaosRemoteSearchHelper != null)
      {
        knxBaosRemoteSearchHelper.KnxBaosSearchStop();
      }
    }

    private delegate void TypeDlgOpenInfoDialog(Common.StringContainer parLogChanges);

    /// <summary>
    /// Opens the change dialog on the UI thread, waiting in Invoke when called from another thread.
    /// Exceptions are swallowed.
    /// </summary>
    private void OpenInfoDialog(Common.StringContainer parLogChanges)
    {
      try
      {
        if (InvokeRequired)
        {
          TypeDlgOpenInfoDialog method = new TypeDlgOpenInfoDialog(DlgOpenInfoDialog);
          Invoke(method, new object[] { parLogChanges });
        }
        else
        {
          DlgOpenInfoDialog(parLogChanges);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Shows the merge change log modally. Errors are swallowed.
    /// </summary>
    private void DlgOpenInfoDialog(Common.StringContainer parLogChanges)
    {
      try
      {
        KnxBaosChangeInfoForm knxBaosChangeInfoForm = new KnxBaosChangeInfoForm();
        knxBaosChangeInfoForm.SetData(parLogChanges);
        knxBaosChangeInfoForm.ShowDialog();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Ignored while scanRunning is set. On OK the address is remembered and a search by address
    /// starts. No timeout is armed here; one is armed only once a progress report brings a changed
    /// item count.
    /// </summary>
    private void btn_SearchByIp_Click(object sender, EventArgs e)
    {
      if (scanRunning)
      {
        return;
      }

      KnxBaosLanParameterForm knxBaosLanParameterForm = new KnxBaosLanParameterForm();
      if(!string.IsNullOrEmpty(lastIpAddress))
      {
        knxBaosLanParameterForm.IpAdress = lastIpAddress;
      }
      if(knxBaosLanParameterForm.ShowDialog() == DialogResult.OK)
      {
        lastIpAddress = knxBaosLanParameterForm.IpAdress;

        if (knxBaosRemoteSearchHelper == null)
        {
          knxBaosRemoteSearchHelper = new KnxBaosRemoteSearchHelper(daliUnit, knxBaos);
        }

        if (!knxBaosRemoteSearchHelper.searchRunning)
        {
          if (knxBaosRemoteSearchHelper.SearchStartByIpAddress(null, lastIpAddress, DlgKnxBaosSearchResult, DlgKnxBaosSearchAction))
          {
            progressControl.StartShowDefaultActivity();
            labelControl_DeviceCount.Text = string.Empty;
            labelControl_DeviceCount.SetVisible(true);
          }
        }
      }
    }

    /// <summary>
    /// Every test control is hidden first. Controls come back only when the unit is online and
    /// supports KnxMonior, and the element is a channel with bit value 64 set in configFlags.
    /// dpType 1 shows On/Off, 3 shows Down/Stop/Up, 5 and 17 show byte entry and send, and any
    /// other type shows nothing.
    /// </summary>
    private void baseListControl_Input_OnSelectionChange(Common.Element element)
    {
      btn_TestOn.Visible = false;
      btn_TestOff.Visible = false;
      byteControl_TestValue.Visible = false;
      btn_TestSend.Visible = false;

      btn_DimDown.Visible = false;
      btn_DimStop.Visible = false;
      btn_DimUp.Visible = false;

      if (daliUnit == null || !daliUnit.IsOnline())
      {
        return;
      }

      if (daliUnit == null || !daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxMonior))
      {
        return;
      }

      KnxBaosChannel knxBaosChannel = element as KnxBaosChannel;
      if (knxBaosChannel != null)
      {
        if ((knxBaosChannel.configFlags.Wert & 64) != 0)
        {
          switch (knxBaosChannel.dpType.Wert)
          {
            case 2:
            case 4:
            default:
              break;
            case 5:
            case 17:
              byteControl_TestValue.Visible = true;
              btn_TestSend.Visible = true;
              break;
            case 1:
              btn_TestOn.Visible = true;
              btn_TestOff.Visible = true;
              break;
            case 3:
              btn_DimDown.Visible = true;
              btn_DimStop.Visible = true;
              btn_DimUp.Visible = true;
              break;
          }
        }
      }
    }

    /// <summary>
    /// On sends 1 and Off sends 0 to the selected channel, addressed by the stored IP text of
    /// knxBaos.
    /// </summary>
    private void btn_TestOn_Click(object sender, System.EventArgs e)
    {
      KnxBaosChannel knxBaosChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
      if ((knxBaosChannel != null) && knxBaosChannel.channel.Valid)
      {
        if (knxBaos != null)
        {
          HelperSendValue(knxBaos.ipAddress.Text, knxBaosChannel.channel.Wert, 1);
        }
      }
    }

    private void btn_TestOff_Click(object sender, System.EventArgs e)
    {
      KnxBaosChannel knxBaosChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
      if ((knxBaosChannel != null) && knxBaosChannel.channel.Valid)
      {
        if (knxBaos != null)
        {
          HelperSendValue(knxBaos.ipAddress.Text, knxBaosChannel.channel.Wert, 0);
        }
      }
    }

    /// <summary>
    /// Sends the byte typed into the control (0 to 255) to the selected channel.
    /// </summary>
    private void btn_TestSend_Click(object sender, System.EventArgs e)
    {
      KnxBaosChannel knxBaosChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
      if ((knxBaosChannel != null) && knxBaosChannel.channel.Valid)
      {
        if (knxBaos != null)
        {
          HelperSendValue(knxBaos.ipAddress.Text, knxBaosChannel.channel.Wert, byteControl_TestValue.Wert);
        }
      }
    }

    /// <summary>
    /// The three dim buttons send the byte values 1 (Down), 0 (Stop) and 9 (Up).
    /// </summary>
    private void btn_DimDown_Click(object sender, System.EventArgs e)
    {
      KnxBaosChannel knxBaosChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
      if ((knxBaosChannel != null) && knxBaosChannel.channel.Valid)
      {
        if (knxBaos != null)
        {
          HelperSendValue(knxBaos.ipAddress.Text, knxBaosChannel.channel.Wert, 1);
        }
      }
    }

    private void btn_DimStop_Click(object sender, System.EventArgs e)
    {
      KnxBaosChannel knxBaosChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
      if ((knxBaosChannel != null) && knxBaosChannel.channel.Valid)
      {
        if (knxBaos != null)
        {
          HelperSendValue(knxBaos.ipAddress.Text, knxBaosChannel.channel.Wert, 0);
        }
      }
    }

    private void btn_DimUp_Click(object sender, System.EventArgs e)
    {
      KnxBaosChannel knxBaosChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
      if ((knxBaosChannel != null) && knxBaosChannel.channel.Valid)
      {
        if (knxBaos != null)
        {
          HelperSendValue(knxBaos.ipAddress.Text, knxBaosChannel.channel.Wert, 9);
        }
      }
    }

    /// <summary>
    /// Returns silently when the unit is missing or lacks the monitor feature. The reply comes back
    /// through DlgSendValue.
    /// </summary>
    private void HelperSendValue(string parIpAddress, System.UInt16 parChannel, byte parValue)
    {
      if (daliUnit == null || !daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxMonior))
      {
        return;
      }

      if (knxBaosRemoteSearchHelper == null)
      {
        knxBaosRemoteSearchHelper = new KnxBaosRemoteSearchHelper(daliUnit, knxBaos);
      }

      knxBaosRemoteSearchHelper.SendValue(parIpAddress, parChannel, parValue, DlgSendValue);
    }

    /// <summary>
    /// Shows the message only when byte 0 is 22 and byte 2 is 0. Every other reply is ignored.
    /// </summary>
    private void DlgSendValue(byte[] data, object parTag)
    {
      if ((data[0] == 22) && (data[2] == 0))
      {
        System.Windows.Forms.MessageBox.Show("Values can only be send after KNX interface search or if the interface used in the current project.");
      }
    }

    /// <summary>
    /// Requires the monitor feature. Before switching the monitor on, it marks the clearList
    /// columns of knxBaos invalid through SetInvalid. It runs at open when channels exist and after
    /// every merge.
    /// </summary>
    private void HelperEnableMonitor()
    {
      if (daliUnit == null || !daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxMonior))
      {
        return;
      }

      if (knxBaosRemoteSearchHelper == null)
      {
        knxBaosRemoteSearchHelper = new KnxBaosRemoteSearchHelper(daliUnit, knxBaos);
      }
      if (knxBaos != null)
      {
        knxBaos.SetInvalid(clearList, null);
      }
      knxBaosRemoteSearchHelper.SetKnxMonitorEnableState(true);
    }

    /// <summary>
    /// Never creates a helper. When none exists there is nothing to switch off.
    /// </summary>
    private void HelperDisableMonitor()
    {
      if (daliUnit == null || !daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxMonior))
      {
        return;
      }

      if(knxBaosRemoteSearchHelper != null)
      {
        knxBaosRemoteSearchHelper.SetKnxMonitorEnableState(false);
      }
    }

    public void DlgMonitorOut(string parInfo)
    {
    }

    private delegate void TypeDlgOpenInfoMessage(string parText);

    /// <summary>
    /// Shows a message box on the UI thread, waiting in Invoke when called from another thread.
    /// Exceptions are swallowed.
    /// </summary>
    private void OpenInfoMessage(string parText)
    {
      try
      {
        if (InvokeRequired)
        {
          TypeDlgOpenInfoMessage method = new TypeDlgOpenInfoMessage(DlgOpenInfoMessage);
          Invoke(method, new object[] { parText });
        }
        else
        {
          DlgOpenInfoMessage(parText);
        }
      }
      catch
      {
      }
    }

    private void DlgOpenInfoMessage(string parText)
    {
      try
      {
        MessageBox.Show(parText);
      }
      catch
      {
      }
    }

    /// <summary>
    /// Acts only if a helper already exists from an earlier search, send or monitor call, and
    /// knxBaos holds a valid IP address.
    /// </summary>
    private void button_UpdateValues_Click(object sender, EventArgs e)
    {
      if(knxBaosRemoteSearchHelper != null && knxBaos != null && knxBaos.ipAddress.Valid)
      {
        knxBaosRemoteSearchHelper.UpdateValues(knxBaos.ipAddress.Text);
      }
    }

    /// <summary>
    /// Opens the debug form modally for the current unit. daliUnit may be null if SetData was never
    /// called.
    /// </summary>
    private void btn_Debug_Click(object sender, EventArgs e)
    {
      KnxDebugForm knxDebugForm = new KnxDebugForm();
      knxDebugForm.SetData(daliUnit);
      knxDebugForm.ShowDialog();
    }
  }
}
