/*
 * Finds a KNX BAOS device, reads its configuration and lets the user send test values to its
 * channels. On load the form either connects after one second to the address already held in
 * knxBaos, or starts a multicast search. StartSeach sends one search frame per UDP channel,
 * DlgUdpReceive collects the replies, and a one-second timer hands them to
 * DlgAnalyseDeviceSearchResult, which picks a device, opens the shared TCP client and starts a
 * configuration read into the scratch object knxBaosSearch. DlgReadConfigurationResult merges that
 * read into knxBaos on success. The scanRunning flag decides which of the two objects gets each
 * received TCP frame.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using DaliCommunication.Adapter.Lan;
using Common;

namespace KNX_BAOS.Forms {
  public partial class KnxBaosSearchForm : Form {
    #region private fields
    /// <summary>
    /// Devices gathered from search replies during the one-second window. The list is cleared at
    /// each new search and holds at most one entry per IP address.
    /// </summary>
    private List<BaosSearchDeviceInfo> searchDeviceList = new List<BaosSearchDeviceInfo>();
    /// <summary>
    /// TCP port used by every ClientTcp.Open call in this form.
    /// </summary>
    private int port = KnxBaos.conPort;

    /// <summary>
    /// Created on the first search and kept for later ones. It is stopped and terminated only when
    /// the form closes.
    /// </summary>
    private UdpServer udpServer;
    /// <summary>
    /// Non-null only while a search is waiting for replies, and StartSeach refuses to start another
    /// search in that time.
    /// </summary>
    private System.Threading.Timer searchTimeOut = null;
    private System.Threading.Timer delayConnect = null;

    /// <summary>
    /// One TCP connection shared by knxBaos and knxBaosSearch. It is handed back and forth with
    /// SetClientTcp as a configuration read starts and ends.
    /// </summary>
    private ClientTcp client = null;
    /// <summary>
    /// Reused descriptor list, rebuilt in place by DlgUpdateToActualKnxBaos.
    /// </summary>
    private Common.DataItemDiscriptorList dataItemList = null;
    /// <summary>
    /// True while a configuration read or manual serial query runs. It routes received frames to
    /// knxBaosSearch and blocks new searches.
    /// </summary>
    private bool scanRunning = false;
    private const UInt16 conScanCount = 10;

    /// <summary>
    /// Device model shown in the list. It receives the merged result of each successful scan.
    /// </summary>
    private KnxBaos knxBaos = null;
    /// <summary>
    /// Scratch model filled from the chosen device. It is merged into knxBaos only when the
    /// configuration read finishes with Ok.
    /// </summary>
    private KnxBaos knxBaosSearch = null;
    private DaliCommunication.DaliUnit_BaseExtended daliUnit = null;
    private Common.StringContainer logChanges = null;
    /// <summary>
    /// Last address entered in the manual dialog, used to pre-fill the dialog next time.
    /// </summary>
    private string lastIpAddress = null;
    private System.ComponentModel.BackgroundWorker readDataWorker = null;

    /// <summary>
    /// Set by the Close button so that a pending search timeout does not analyse results or open
    /// dialogs after closing.
    /// </summary>
    private bool flagClose = false;
    /// <summary>
    /// Set once a searched device has been accepted. Callers read it through FlagDataChanged after
    /// the dialog closes.
    /// </summary>
    private bool flagDataChanged = false;
    #endregion
    #region public Property

    public bool FlagDataChanged {
      get {
        return flagDataChanged;
      }
    }
    #endregion

    #region constructor
    public KnxBaosSearchForm() {
      InitializeComponent();
    }
    #endregion

    #region method
    /// <summary>
    /// If SetData was not called, an empty KnxBaos is created here. The columns are built before
    /// the list is bound to knxBaos. With a valid stored IP the connection is made by a one-shot
    /// timer after 1000 ms; without one, a multicast search starts at once.
    /// </summary>
    private void KnxBaosSearchForm_Load(object sender, EventArgs e) {
      Text = Resource.GetString("IDS_L_KnxBaosSearch");
      checkBox_DeviceGeneration.Text = Resource.GetString("IDS_L_AutoGeneration");
      if (knxBaos == null) {
        knxBaos = new KnxBaos();
      }
      labelControl_DeviceInfo.Text = knxBaos.DeviceInfo;
      if (Options.GetOptionBool("KnxDeviceAutoGeneration")) {
        checkBox_DeviceGeneration.Checked = true;
      }
      else {
        checkBox_DeviceGeneration.Checked = false;
      }
      UpdateToActualKnxBaos();
      baseListControl_Input.SetContainer(knxBaos);
      if (knxBaos.ipAddress.Valid) {
        delayConnect = new System.Threading.Timer(DlgDelayConnect, null, 1000, System.Threading.Timeout.Infinite);
      }
      else {
        btn_Scan_Click(null, null);
      }
    }

    /// <summary>
    /// Runs on a thread-pool timer thread. Disposing and nulling the timer makes it fire once.
    /// BeginInvoke moves CheckMakeConnection, which may show a MessageBox, onto the UI thread. The
    /// exception is swallowed, for example when the form handle no longer exists.
    /// </summary>
    private void DlgDelayConnect(object state) {
      if (delayConnect != null) {
        delayConnect.Dispose();
        delayConnect = null;
      }
      try {
        this.BeginInvoke(new MethodInvoker(delegate { this.CheckMakeConnection(); }));
      }
      catch {
      }
    }

    /// <summary>
    /// Teardown detaches the list, closes the client and stops the UDP server. The receive handler
    /// is removed before Terminate so that late search replies no longer reach searchDeviceList.
    /// Each block swallows its own exceptions so that the option saving below still runs.
    /// </summary>
    private void KnxBaosSearchForm_FormClosed(object sender, FormClosedEventArgs e) {
      try {
        baseListControl_Input.SetContainer(null);
        if (client != null) {
          client.Close();
          timer.Enabled = false;
        }
        if (readDataWorker != null) {
          readDataWorker.Dispose();
          readDataWorker = null;
        }
      }
      catch {
      }
      try {
        if (udpServer != null) {
          udpServer.Stop();
          udpServer.OnUdpReceiveEventHandler -= DlgUdpReceive;
          udpServer.Terminate();
        }
      }
      catch {
      }
      #region Device auto generation
      // The checkbox is visible only in SyrovioMode, so its state is stored, and function groups
      // checked, only there.
      if (knxBaos.SyrovioMode) {
        if (checkBox_DeviceGeneration.Checked) {
          Options.PropOptionData.knxDeviceAutoGeneration.ValidWert = true;
          DaliApplication.AppApplication appApplication = knxBaos.UserGetElementByXmlName("AppApplication") as DaliApplication.AppApplication;
          if (appApplication != null) {
            appApplication.KnxBaosCheckFunctionGroupUsing(knxBaos, true);
          }
        }
        else {
          Options.PropOptionData.knxDeviceAutoGeneration.ValidWert = false;
        }
      }
      #endregion
    }

    /// <summary>
    /// Must be called before the form is shown. Otherwise Load works on a new, empty KnxBaos and
    /// the caller's object is never updated.
    /// </summary>
    public void SetData(DaliCommunication.DaliUnit_BaseExtended parDaliUnit, KnxBaos parKnxBaos) {
      daliUnit = parDaliUnit;
      knxBaos = parKnxBaos;
    }

    /// <summary>
    /// Runs the column rebuild on the UI thread, using a blocking Invoke when called from another
    /// thread. Exceptions are swallowed.
    /// </summary>
    private void UpdateToActualKnxBaos() {
      try {
        if (this.InvokeRequired) {
          TypeDlgUpdateToActualKnxBaos myTypeDlgUpdateToActualKnxBaos = new TypeDlgUpdateToActualKnxBaos(DlgUpdateToActualKnxBaos);
          this.Invoke(myTypeDlgUpdateToActualKnxBaos);
        }
        else {
          DlgUpdateToActualKnxBaos();
        }
      }
      catch {
      }
    }

    private void DlgUpdateToActualKnxBaos() {
      if (knxBaos.SyrovioMode) {
        checkBox_DeviceGeneration.Visible = true;
      }
      else {
        checkBox_DeviceGeneration.Visible = false;
      }
      // The same descriptor list is reused, so it is detached here and reassigned after
      // rebuilding. Function columns appear only in SyrovioMode.
      baseListControl_Input.DataItemList = null;
      #region DataItemList
      if (dataItemList == null) {
        dataItemList = new Common.DataItemDiscriptorList();
      }
      else {
        dataItemList.Clear();
      }
      // Column order: the number comes first, then two function columns in SyrovioMode only, then
      // description, object function, value, flags and usage.
      dataItemList.AddItem(new Common.DataItemDiscriptor("channel", Common.Resource.GetString("IDS_Number"), 70));
      if (knxBaos.SyrovioMode) {
        dataItemList.AddItem(new Common.DataItemDiscriptor("functionCodeText", "Function", 150));
        dataItemList.AddItem(new Common.DataItemDiscriptor("functionDescription", "Function Description", 120));
      }
      dataItemList.AddItem(new Common.DataItemDiscriptor("titel", Common.Resource.GetString("IDS_Description"), 200));
      dataItemList.AddItem(new Common.DataItemDiscriptor("dpType", Common.Resource.GetString("IDS_P_ObjectFunction"), 170));
      dataItemList.AddItem(new Common.DataItemDiscriptor("value", Common.Resource.GetString("IDS_Value"), 100));
      dataItemList.AddItem(new Common.DataItemDiscriptor("configFlags", "Flags", 100));
      dataItemList.AddItem(new Common.DataItemDiscriptor("usingInfo", Common.Resource.GetString("IDS_Usage"), 300));
      baseListControl_Input.DataItemList = dataItemList;
      #endregion
    }

    /// <summary>
    /// Only ClientTcpEvent senders of type dataReceived are handled. While scanRunning is true a
    /// frame goes to knxBaosSearch, and it is dropped if that object is still null. Otherwise it
    /// goes to knxBaos.
    /// </summary>
    private void ProcessTcpClientEvent(Object sender, System.EventArgs e) {
      try {
        ClientTcpEvent myClientTcpEvent = null;
        if (sender.GetType() == typeof(ClientTcpEvent)) {
          myClientTcpEvent = (ClientTcpEvent)sender;
          if (myClientTcpEvent.eventType == ClientTcp.EventType.dataReceived) {
            byte[] receiveFrame = (byte[])myClientTcpEvent.data;
            if (!scanRunning) {
              knxBaos.SetReceivedData(receiveFrame);
            }
            else {
              if (knxBaosSearch != null) {
                knxBaosSearch.SetReceivedData(receiveFrame);
              }
            }
          }
        }
      }
      catch {
      }
    }

    /// <summary>
    /// Fires every 10000 ms, the interval set in the designer, and polls values only while a client
    /// exists and is connected.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e) {
      try {
        if (client != null && client.IsConnected()) {
          if (knxBaos != null) {
            knxBaos.ScanValues(1, 1);
          }
        }
      }
      catch {
      }
    }

    // UI controls
    private void btn_Ok_Click(object sender, EventArgs e) {
      // The flag is set before Close so that a search timeout still pending skips its analysis.
      flagClose = true;
      this.Close();
    }

    private void btn_Scan_Click(object sender, EventArgs e) {
      StartSeach(null);
    }

    /// <summary>
    /// Does nothing while a scan runs, while a search is already waiting, or without knxBaos. A
    /// null or empty parIpAddress sends to the multicast group; any other value sends the same
    /// frame as unicast to that address. A send failure on one channel is ignored and the other
    /// channels still send.
    /// </summary>
    private void StartSeach(string parIpAddress) {
      if (scanRunning == true) {
        return;
      }
      if (searchTimeOut != null) {
        return;
      }
      if (knxBaos == null) {
        return;
      }
      if (udpServer == null) {
        udpServer = new UdpServer(3671, "224.0.23.12");
        udpServer.OnUdpReceiveEventHandler += DlgUdpReceive;
      }
      if (udpServer.IsOpen == false) {
        udpServer.Start();
      }
      searchDeviceList.Clear();
      if (udpServer.IsOpen) {
        for (int i = 0; i < udpServer.UdpChannelList.Count; i++) {
          // A 14-byte frame per channel. Bytes 8 to 11 carry that channel's own IPv4 address in
          // big-endian order, so a value 0xC0A80114 is written as C0 A8 01 14.
          byte[] sendFrame = new byte[14];
          sendFrame[0] = 0x06;  // header length
          sendFrame[1] = 0x10;  // version 1.0
          sendFrame[2] = 0x02;
          sendFrame[3] = 0x01;
          sendFrame[4] = 0x00;  // content length constant structure
          sendFrame[5] = 0x0e;
          sendFrame[6] = 0x08;  // length
          sendFrame[7] = 0x01;  // UDP

          uint ip = udpServer.UdpChannelList[i].OwnIpAddress;
          Common.Binary.SetUInt32BigEndian(sendFrame, 8, ip);

          sendFrame[12] = 0x0e;
          sendFrame[13] = 0x57;
          try {
            String destinationIpAddress = "224.0.23.12";
            if (string.IsNullOrEmpty(parIpAddress) == false) {
              destinationIpAddress = parIpAddress;
            }
            udpServer.UdpChannelList[i].Send(sendFrame, destinationIpAddress, 3671);
          }
          catch {
          }
        }
        progressControl.StartShowDefaultActivity();
        // One-shot 1000 ms window; the replies gathered by then are analysed in DlgSearchTimeOut.
        searchTimeOut = new System.Threading.Timer(DlgSearchTimeOut, null, 1000, System.Threading.Timeout.Infinite);
      }
      else {
        // Reached when the UDP server could not open any socket.
        MessageBox.Show(Resource.GetString("IDS_E_BaosNoSearchUdp"));
      }
    }

    /// <summary>
    /// Only replies that BaosFrameHelper can parse are stored. A device answering on several
    /// channels is stored once, because entries are keyed by IP address.
    /// </summary>
    private void DlgUdpReceive(UdpChannel parSourceUdpChannel, string parSourceIpAddress, UInt16 parSourcePort, byte[] parData) {
      string dmp = Common.StringUtil.ByteArrayToStringDump(parData, 0);

      string bufferIpAdress = "";
      UInt16 bufferPort = 0;
      string bufferDeviceName = "";
      string bufferManufactureName = "";
      string bufferSerialNumber = "";
      if (BaosFrameHelper.AnalyseSearchReply(parData, ref bufferIpAdress, ref bufferPort, ref bufferDeviceName, ref bufferManufactureName, ref bufferSerialNumber)) {
        if (ExistIpAddressInSearchDeviceList(bufferIpAdress) == false) {
          searchDeviceList.Add(new BaosSearchDeviceInfo(bufferIpAdress, bufferPort, bufferDeviceName, bufferManufactureName, bufferSerialNumber));
        }
      }
    }

    /// <summary>
    /// Exact, case-sensitive string comparison over the whole list.
    /// </summary>
    private bool ExistIpAddressInSearchDeviceList(String parIpAddress) {
      for (int i = 0; i < searchDeviceList.Count; i++) {
        if (searchDeviceList[i].ipAddress == parIpAddress) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Runs on a timer thread. Nulling the timer clears the guard in StartSeach, so the next search
    /// can start even if the analysis fails.
    /// </summary>
    private void DlgSearchTimeOut(object state) {
      if (searchTimeOut != null) {
        searchTimeOut.Dispose();
        searchTimeOut = null;
      }
      if (flagClose == false) {
        AnalyseDeviceSearchResult();
      }
    }

    /// <summary>
    /// Moves the analysis onto the UI thread with a blocking Invoke, because it shows dialogs and
    /// touches controls.
    /// </summary>
    private void AnalyseDeviceSearchResult() {
      try {
        if (this.InvokeRequired) {
          TypeDlgAnalyseDeviceSearchResult myTypeDlgAnalyseDeviceSearchResult = new TypeDlgAnalyseDeviceSearchResult(DlgAnalyseDeviceSearchResult);
          this.Invoke(myTypeDlgAnalyseDeviceSearchResult);
        }
        else {
          DlgAnalyseDeviceSearchResult();
        }
      }
      catch {
      }
    }

    /// <summary>
    /// Selection: with no device a message is shown, and with one device index 0 is used. With
    /// several, the entry whose serial equals knxBaos.serialNumber is chosen, the last match
    /// winning; if none matches, the select dialog decides. Example: replies with serials A and B
    /// while knxBaos holds B give index 1 with no dialog. A negative index, such as after
    /// cancelling the dialog, clears the scratch object and stops.
    /// </summary>
    private void DlgAnalyseDeviceSearchResult() {
      int selectIndex = 0;
      bool okFlag = false;
      if (flagClose) {
        return;
      }
      if (searchDeviceList.Count >= 1) {
        if (knxBaosSearch == null) {
          knxBaosSearch = new KnxBaos();
          knxBaosSearch.DebugInfo = "Search";
        }
        else {
          knxBaosSearch.Clear();
        }
        if (searchDeviceList.Count > 1) {
          selectIndex = -1;
          for (int i = 0; i < searchDeviceList.Count; i++) {
            if (knxBaos.serialNumber.Valid) {
              if (searchDeviceList[i].serialNumber == knxBaos.serialNumber.Text) {
                selectIndex = i;
              }
            }
          }
          if (selectIndex < 0) {
            progressControl.StopShowDefaultActivity();
            KnxBaosSelectForm myForm = new KnxBaosSelectForm();
            myForm.SetData(searchDeviceList);
            myForm.ShowDialog(this);
            selectIndex = myForm.SelectIndex;
          }
        }
        if (selectIndex < 0) {
          knxBaosSearch.Clear();
          return;
        }
        // Every branch accepts the device. A stored device with a new IP, or a different serial,
        // only adds a warning.
        if (!knxBaos.ipAddress.Valid) {
          okFlag = true;
        }
        else if (knxBaos.serialNumber.Text == searchDeviceList[selectIndex].serialNumber) {
          if (knxBaos.ipAddress.Text != searchDeviceList[selectIndex].ipAddress) {
            MessageBox.Show(Common.Resource.GetString("IDS_E_BaosIpAddressChanged"));
          }
          okFlag = true;
        }
        else {
          okFlag = true;
          MessageBox.Show(Resource.GetString("IDS_E_BaosIsChanged"));
        }
      }
      else {
        progressControl.StopShowDefaultActivity();
        MessageBox.Show(Resource.GetString("IDS_E_BaosNoDevice"));
      }
      if (okFlag) {
        progressControl.StartShowDefaultActivity();
        // The chosen device's identity is copied into the scratch object. The shared client is
        // closed and reopened on that address. The scan starts even if Open failed, and
        // StartScanDeviceProperties then reports the connect error.
        knxBaosSearch.titel.ValidText = searchDeviceList[selectIndex].deviceName;
        knxBaosSearch.ipAddress.ValidText = searchDeviceList[selectIndex].ipAddress;
        knxBaosSearch.serialNumber.ValidText = searchDeviceList[selectIndex].serialNumber;
        knxBaosSearch.macAddress.ValidText = searchDeviceList[selectIndex].macAddress;
        flagDataChanged = true;
        labelControl_DeviceInfo.Text = knxBaosSearch.DeviceInfo;
        if (client == null) {
          client = new ClientTcp();
          client.EventClientTcp += ProcessTcpClientEvent;
        }
        client.Close();
        if (client.IsConnected() == false) {
          if (client.Open(knxBaosSearch.ipAddress.Text, port)) {
            timer.Enabled = true;
          }
        }
        StartScanDeviceProperties();
      }
    }

    /// <summary>
    /// Same UI-thread marshalling as UpdateToActualKnxBaos, passing the log as the single argument.
    /// </summary>
    private void OpenInfoDialog(Common.StringContainer parLogChanges) {
      try {
        if (this.InvokeRequired) {
          TypeDlgOpenInfoDialog myTypeDlgOpenInfoDialog = new TypeDlgOpenInfoDialog(DlgOpenInfoDialog);
          this.Invoke(myTypeDlgOpenInfoDialog, new object[] { parLogChanges });
        }
        else {
          DlgOpenInfoDialog(parLogChanges);
        }
      }
      catch {
      }
    }

    private void DlgOpenInfoDialog(Common.StringContainer parLogChanges) {
      try {
        KnxBaosChangeInfoForm myForm = new KnxBaosChangeInfoForm();
        myForm.SetData(parLogChanges);
        myForm.ShowDialog();
      }
      catch {
      }
    }

    /// <summary>
    /// Manual path without multicast: the device at the entered address is queried directly over
    /// TCP. scanRunning is set before the serial query so that the reply is routed to
    /// knxBaosSearch.
    /// </summary>
    private void btn_SearchByIp_Click(object sender, EventArgs e) {
      if (scanRunning == true) {
        return;
      }
      KnxBaosLanParameterForm myForm = new KnxBaosLanParameterForm();
      if (string.IsNullOrEmpty(lastIpAddress) == false) {
        myForm.IpAdress = lastIpAddress;
      }
      if (myForm.ShowDialog() == DialogResult.OK) {
        lastIpAddress = myForm.IpAdress;
        if (knxBaosSearch == null) {
          knxBaosSearch = new KnxBaos();
          knxBaosSearch.DebugInfo = "Search";
        }
        else {
          knxBaosSearch.Clear();
        }
        if (client == null) {
          client = new ClientTcp();
          client.EventClientTcp += ProcessTcpClientEvent;
        }
        client.Close();
        if (client.Open(myForm.IpAdress, port)) {
          timer.Enabled = true;
          knxBaosSearch.SetClientTcp(client);
          scanRunning = true;
          progressControl.StartShowDefaultActivity();
          knxBaosSearch.ipAddress.ValidText = myForm.IpAdress;
          knxBaosSearch.QuerySerialNumber();
          // Blocks the UI thread for 200 ms so that the serial reply can arrive before
          // serialNumber.Valid is checked.
          System.Threading.Thread.Sleep(200);
          if (knxBaosSearch.serialNumber.Valid == false) {
            MessageBox.Show(Resource.GetString("IDS_E_BaosNoDevice"));
            client.Close();
            scanRunning = false;
            progressControl.StopShowDefaultActivity();
            return;
          }
          labelControl_DeviceInfo.Text = knxBaosSearch.DeviceInfo;
          StartScanDeviceProperties();
        }
        else {
          MessageBox.Show(Resource.GetString("IDS_E_BaosInvalidIpAddress"));
        }
      }
    }

    /// <summary>
    /// All test controls are hidden first, then shown by dpType, but only for a channel whose
    /// configFlags has the bit of value 64 set. Types 2, 4 and any unlisted type show no controls.
    /// </summary>
    private void baseListControl_Input_OnSelectionChange(Common.Element element) {
      btn_TestOn.Visible = false;
      btn_TestOff.Visible = false;
      byteControl_TestValue.Visible = false;
      btn_TestSend.Visible = false;
      btn_DimDown.Visible = false;
      btn_DimStop.Visible = false;
      btn_DimUp.Visible = false;
      KnxBaosChannel myChannel = element as KnxBaosChannel;
      if (myChannel != null) {
        if ((myChannel.configFlags.Wert & 64) != 0) {
          switch (myChannel.dpType.Wert) {
            case 2:
            case 4:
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
    /// Sends 1 to the selected channel through knxBaos once a connection is assured. The other test
    /// buttons differ only in the value sent.
    /// </summary>
    private void btn_TestOn_Click(object sender, EventArgs e) {
      if (CheckMakeConnection()) {
        KnxBaosChannel myChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
        if (myChannel != null) {
          if (myChannel.channel.Valid) {
            knxBaos.SendValue(myChannel.channel.Wert, 1);
          }
        }
      }
    }

    private void btn_TestOff_Click(object sender, EventArgs e) {
      if (CheckMakeConnection()) {
        KnxBaosChannel myChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
        if (myChannel != null) {
          if (myChannel.channel.Valid) {
            knxBaos.SendValue(myChannel.channel.Wert, 0);
          }
        }
      }
    }

    private void btn_TestSend_Click(object sender, EventArgs e) {
      if (CheckMakeConnection()) {
        KnxBaosChannel myChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
        if (myChannel != null) {
          if (myChannel.channel.Valid) {
            knxBaos.SendValue(myChannel.channel.Wert, byteControl_TestValue.Wert);
          }
        }
      }
    }

    /// <summary>
    /// Sends 1, while Stop sends 0 and Up sends 9.
    /// </summary>
    private void btn_DimDown_Click(object sender, EventArgs e) {
      if (CheckMakeConnection()) {
        KnxBaosChannel myChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
        if (myChannel != null) {
          if (myChannel.channel.Valid) {
            knxBaos.SendValue(myChannel.channel.Wert, 1);
          }
        }
      }
    }

    private void btn_DimStop_Click(object sender, EventArgs e) {
      if (CheckMakeConnection()) {
        KnxBaosChannel myChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
        if (myChannel != null) {
          if (myChannel.channel.Valid) {
            knxBaos.SendValue(myChannel.channel.Wert, 0);
          }
        }
      }
    }

    private void btn_DimUp_Click(object sender, EventArgs e) {
      if (CheckMakeConnection()) {
        KnxBaosChannel myChannel = baseListControl_Input.SelectElement as KnxBaosChannel;
        if (myChannel != null) {
          if (myChannel.channel.Valid) {
            knxBaos.SendValue(myChannel.channel.Wert, 9);
          }
        }
      }
    }

    /// <summary>
    /// Creates the client on first use and opens it to knxBaos's address when it is not connected,
    /// attaching it to knxBaos. Returns false after showing a message when Open fails. An already
    /// connected client is reused as is.
    /// </summary>
    private bool CheckMakeConnection() {

      if (client == null) {
        client = new ClientTcp();
        client.EventClientTcp += ProcessTcpClientEvent;
      }
      if (client.IsConnected() == false) {
        if (client.Open(knxBaos.ipAddress.Text, port)) {
          knxBaos.SetClientTcp(client);
          timer.Enabled = true;
        }
        else {
          MessageBox.Show("Connect to device not possible");
          return false;
        }
      }
      return true;
    }

    public void DlgMonitorOut(string parInfo) {
    }

    /// <summary>
    /// Expects client to be non-null; both callers create it first. It hands the connection to
    /// knxBaosSearch and starts the asynchronous read, whose progress arrives in
    /// DlgReadConfigurationResult.
    /// </summary>
    private void StartScanDeviceProperties() {
      if (knxBaosSearch == null) {
        return;
      }
      if (client.IsConnected()) {
        scanRunning = true;
        knxBaosSearch.SetClientTcp(client);
        #region 
        knxBaosSearch.ReadConfigurationStart(DlgReadConfigurationResult);
        #endregion
      }
      else {
        MessageBox.Show(Resource.GetString("IDS_E_BaosConnectError"));
      }
    }

    /// <summary>
    /// Progress shows the number of channels read so far. Ok merges and then hands the connection
    /// back. TimeOut ends the scan without merging, so knxBaos keeps its old content.
    /// </summary>
    private void DlgReadConfigurationResult(KnxBaos.TypeReadConfigurationState parState) {
      switch (parState) {
        case KnxBaos.TypeReadConfigurationState.Progress:
          if (knxBaosSearch.Count > 0) {
            labelControl_DeviceCount.SetVisible(true);
            labelControl_DeviceCount.Text = knxBaosSearch.Count.ToString();
          }
          break;
        case KnxBaos.TypeReadConfigurationState.Ok:
          #region 
          if (logChanges == null) {
            logChanges = new Common.StringContainer();
          }
          else {
            logChanges.Clear();
          }
          // The merge runs while scanRunning is still true, so no frame reaches knxBaos mid-merge.
          // The client is then moved to knxBaos and the flag cleared so that frames go there
          // again.
          knxBaos.Merge(knxBaosSearch, logChanges);
          UpdateToActualKnxBaos();
          knxBaos.SetClientTcp(client);
          scanRunning = false;
          labelControl_DeviceCount.SetVisible(false);
          progressControl.StopShowDefaultActivity();
          knxBaosSearch.SetClientTcp(null);
          knxBaos.ReadValuesStart();
          // The change log is shown only when the merge recorded at least one change.
          if (logChanges.Count > 0) {
            OpenInfoDialog(logChanges);
          }
          #endregion
          break;
        case KnxBaos.TypeReadConfigurationState.TimeOut:
          scanRunning = false;
          labelControl_DeviceCount.SetVisible(false);
          progressControl.StopShowDefaultActivity();
          knxBaosSearch.SetClientTcp(null);
          string commErrorLog = Common.Resource.GetString("IDS_E_BaosComError");
          OpenInfoMessage(commErrorLog);
          break;
      }
    }

    /// <summary>
    /// Shows the message on the UI thread, using Invoke from other threads. Exceptions are
    /// swallowed.
    /// </summary>
    private void OpenInfoMessage(string parText) {
      try {
        if (this.InvokeRequired) {
          TypeDlgOpenInfoMessage myTypeDlgOpenInfoMessage = new TypeDlgOpenInfoMessage(DlgOpenInfoMessage);
          this.Invoke(myTypeDlgOpenInfoMessage, new object[] { parText });
        }
        else {
          DlgOpenInfoMessage(parText);
        }
      }
      catch {
      }
    }

    private void DlgOpenInfoMessage(string parText) {
      try {
        MessageBox.Show(parText);
      }
      catch {
      }
    }

    #endregion
    #region delegate declaration
    /// <summary>
    /// Delegate types used by the Invoke calls that marshal work onto the UI thread.
    /// </summary>
    delegate void TypeDlgAnalyseDeviceSearchResult();

    delegate void TypeDlgOpenInfoDialog(Common.StringContainer parLogChanges);

    delegate void TypeDlgOpenInfoMessage(string parText);

    delegate void TypeDlgUpdateToActualKnxBaos();
    #endregion
  }
} 
