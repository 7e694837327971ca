/*
 * Lets the user build the list of LAN devices held in a VirtualWiringDeviceContainer, by scanning,
 * by typing an IP address, or by loading a password-protected .vwire file, and closes with OK or
 * Cancel. On Load the tree is bound to the container passed to SetData, and a listener is placed
 * on the shared DaliUnitCenter container. Each added DaliUnit_Professional_2P restarts a 500 ms
 * one-shot thread-pool timer whose callback moves to the UI thread and merges the discovered units
 * into the list. Selecting a device in the tree drives the blink buttons, and a 20 s WinForms
 * timer resends identify while blinking is on. FormClosed undoes the listener, the timers and the
 * blink.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Common;
using Common.Forms;
using Common.Controls;

namespace VirtualWiring.Forms
{
  public partial class VirtualWiringSelectDaliUnitForm : Form
  {
    /// <summary>
    /// Set through SetData; ConfigTreeNode binds the tree branch to whatever this holds when the
    /// form loads, so SetData has to come before Show.
    /// </summary>
    private VirtualWiringDeviceContainer virtualWiringDeviceContainer = null;
    private TreeControlFixBranch treeBranch = null;
    private string fileName = null;
    /// <summary>
    /// One-shot timer started after a file is opened; its callback closes the progress window and
    /// opens the TCP connections, and disposes itself first.
    /// </summary>
    System.Threading.Timer reconnectTimer = null;
    /// <summary>
    /// Debounce timer, recreated on every added professional unit so that a burst of additions
    /// leads to a single merge.
    /// </summary>
    System.Threading.Timer searchUpdateTimer = null;
    /// <summary>
    /// Re-entry guard for DlgUpdateSearchDevice; set before the merge and cleared at the end of
    /// DlgInvokeUpdateSearchDevice.
    /// </summary>
    private bool flagSearchUpdateRunning = false;

    /// <summary>
    /// When true, the merge only updates devices already in the list and never creates new ones;
    /// StartScan sets it to true for the file-open path and to false for New and Scan.
    /// </summary>
    private bool flagFileOpenRunning = false;

    private ProgressDelayForm progressDelayForm = null;

    /// <summary>
    /// Device the blink buttons act on, and whether identify is currently running on it; timer_Tick
    /// resends only while blinkFlag is true.
    /// </summary>
    private VirtualWiringDevice virtualWiringDeviceForBlink = null;
    private bool blinkFlag = false;

    /// <summary>
    /// The designer starts this checkbox checked, disabled and hidden, and nothing in this form
    /// changes it, so the value read is the designer's.
    /// </summary>
    public bool FlagUpdateDeviceConfig
    {
      get
      {
        return this.checkBox_UpdateDeviceConfig.Checked;
      }
    }

    public VirtualWiringSelectDaliUnitForm()
    {
      InitializeComponent();

      // The item-list callback given to the property editor returns null, so no lists are offered.
      this.propertyControl.SetPropertyGetItemListEventHandler(DlgPropertyGetItemList);
    }

    private void VirtualWiringSelectDaliUnitForm_Load(object sender, EventArgs e)
    {
      this.Text = Common.Resource.GetString("IDS_L_VirtualWiring");

      this.btn_Blink.Text = Resource.GetString("IDS_B_LanBlinkStart");
      this.btn_BlinkStop.Text = Resource.GetString("IDS_B_LanBlinkStop");

      this.btn_Cancel.Text = Resource.GetString("IDS_Cancel");
      this.btn_Ok.Text = Resource.GetString("IDS_OK");

      // Must run after SetData because the branch keeps the container reference it is given here.
      this.ConfigTreeNode();

      // OK starts disabled in the designer and is switched on here when the form loads.
      this.EnableOkButton(true);

      // Paired with FinishScanFunction in FormClosed; without it, added units would never trigger
      // a merge.
      this.InitScanFunction();
    }

    private void VirtualWiringSelectDaliUnitForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Blink is stopped first so the identify stop goes out while the device object is still
      // intact.
      this.StopBlink();

      this.baseTreeControl.RemoveAllBranches();
      this.baseTreeControl.Clear();

      // The listener is removed before the timers are disposed, so an add message cannot create a
      // fresh searchUpdateTimer after the disposal below.
      this.FinishScanFunction();

      if (this.searchUpdateTimer != null)
      {
        this.searchUpdateTimer.Dispose();
        this.searchUpdateTimer = null;
      }

      if (this.reconnectTimer != null)
      {
        this.reconnectTimer.Dispose();
        this.reconnectTimer = null;
      }

      this.DlgProgressDelayDialogClose();
    }

    public void SetData(VirtualWiringDeviceContainer parVirtualWiringDeviceContainer)
    {
      this.virtualWiringDeviceContainer = parVirtualWiringDeviceContainer;
    }

    #region Commands
    /// <summary>
    /// Drops every connection and entry, then scans with device creation allowed, so the list is
    /// rebuilt from what is found.
    /// </summary>
    private void Btn_New_Click(object sender, EventArgs e)
    {
      if( this.virtualWiringDeviceContainer != null )
      {
        this.virtualWiringDeviceContainer.CloseTcpConnection();
        this.virtualWiringDeviceContainer.ClearContainer();
      }

      this.StartScan(false);
    }

    private void btn_Open_Click(object sender, EventArgs e)
    {
      if(this.virtualWiringDeviceContainer != null)
      {
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.Title = "Load file";
        dlg.Filter = "vwire (*.vwire)|*.vwire";
        dlg.DefaultExt = "vwire";
        if (dlg.ShowDialog() == DialogResult.OK && File.Exists(dlg.FileName))
        {
          this.fileName = dlg.FileName;

          // The password dialog is shown again until the user cancels or a read succeeds.
          PasswordForm formPassword = new PasswordForm();
          formPassword.PwdMode = PasswordForm.TypePwMode.Enter;
          formPassword.TopicText = Resource.GetString("IDS_L_FilePassword");

          while (true)
          {
            if (formPassword.ShowDialog() != DialogResult.OK)
            {
              break;
            }
            else
            {
              // A non-empty password shorter than 4 characters is refused without touching the
              // file; for example "abc" is refused, while "" and "abcd" are both passed to
              // ReadXmlFile.
              if(!string.IsNullOrEmpty(formPassword.Password) && formPassword.Password.Length < 4)
              {
                MessageBox.Show( Resource.GetString("IDS_I_WrongPassword") );
                formPassword.Clean();
              }
              else
              {
                // The container is emptied before every read attempt, so a wrong password leaves
                // the list empty rather than holding the earlier devices.
                this.virtualWiringDeviceContainer.CloseTcpConnection();
                this.virtualWiringDeviceContainer.ClearContainer();

                if (this.virtualWiringDeviceContainer.ReadXmlFile(this.fileName, formPassword.Password))
                {
                  // After loading, a scan in file-open mode refreshes IP addresses and titles of
                  // the loaded devices before the connections are opened.
                  this.OpenAllLanConnectionInBackground();
                  break;
                }
                else
                {
                  MessageBox.Show(Resource.GetString("IDS_I_WrongPassword"));
                  formPassword.Clean();
                }
              }
            }
          }
        }
      }
    }

    private void btn_Save_Click(object sender, EventArgs e)
    {
      if(this.virtualWiringDeviceContainer != null)
      {
        this.virtualWiringDeviceContainer.XmlActionSave();
      }
    }

    private void btn_SaveAs_Click(object sender, EventArgs e)
    {
      if (this.virtualWiringDeviceContainer != null)
      {
        this.virtualWiringDeviceContainer.XmlActionSaveAs();
      }
    }

    private void btn_Scan_Click(object sender, EventArgs e)
    {
      this.StartScan(false);
    }

    private void btn_Cancel_Click(object sender, EventArgs e)
    {
      if(this.virtualWiringDeviceContainer != null)
      {
        this.virtualWiringDeviceContainer.CloseTcpConnection();
      }

      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void btn_Ok_Click(object sender, EventArgs e)
    {
      // OK needs only one entry of any kind, whereas CheckEnableOkButton asks for a usable one;
      // with an empty list the connections are closed and the result is Cancel.
      if( this.virtualWiringDeviceContainer != null && this.virtualWiringDeviceContainer.Count > 0)
      {
        this.DialogResult = DialogResult.OK;
      }
      else
      {
        this.virtualWiringDeviceContainer.CloseTcpConnection();
        this.DialogResult = DialogResult.Cancel;
      }

      this.Close();
    }

    /// <summary>
    /// OK is enabled when at least one device reports IsUsable; EnableOkButton is called only when
    /// that differs from the button's current state.
    /// </summary>
    private void CheckEnableOkButton()
    {
      bool enable = false;

      if( this.virtualWiringDeviceContainer != null)
      {
        for (int i = 0; i < this.virtualWiringDeviceContainer.Count; i++)
        {
          VirtualWiringDevice virtualWiringDevice = this.virtualWiringDeviceContainer.GetElement(i) as VirtualWiringDevice;
          if (virtualWiringDevice != null && virtualWiringDevice.IsUsable == true)
          {
            enable = true;
          }
        }
      }

      if(this.btn_Ok.Enabled != enable)
      {
        this.EnableOkButton(enable);
      }
    }

    delegate void TypeDlgEnableOkButton(bool parEnable);
    /// <summary>
    /// Marshals onto the UI thread with a synchronous Invoke when called from another thread.
    /// </summary>
    private void EnableOkButton(bool parEnable)
    {
      if (this.InvokeRequired == true)
      {
        TypeDlgEnableOkButton dlg = new TypeDlgEnableOkButton(DlgEnableOkButton);
        this.Invoke(dlg, new object[] { parEnable });
      }
      else
      {
        this.btn_Ok.Enabled = parEnable;
      }
    }
    private void DlgEnableOkButton(bool parEnable)
    {
      this.btn_Ok.Enabled = parEnable;
    }
    #endregion

    #region tree
    /// <summary>
    /// Maps container and device status keys to tree icons, then builds the branch over the
    /// container and wires the text and context-menu callbacks to this form.
    /// </summary>
    public void ConfigTreeNode()
    {
      ImageKeyProvider.Add(new ImageKeyInfo("VirtualWiringDeviceContainer", null, "TreeCode.png"));
      ImageKeyProvider.Add(new ImageKeyInfo("VirtualWiringDevice", "online", "ok16.png"));
      ImageKeyProvider.Add(new ImageKeyInfo("VirtualWiringDevice", "offline", "Error16.png"));
      ImageKeyProvider.Add(new ImageKeyInfo("VirtualWiringDevice", "unknown", "Ledyellow16.png"));
      ImageKeyProvider.Add(new ImageKeyInfo("VirtualWiringDevice", "disabled", "LedBlack16.png"));
      this.treeBranch = new TreeControlFixBranch(this.virtualWiringDeviceContainer, true, true, null);
      this.treeBranch.dlgContainerGetText = DlgContainerGetTextHandler;
      this.treeBranch.dlgItemBuildTbCmList = DlgBuildMenuItem;
      this.treeBranch.dlgContainerBuildTbCmList = DlgBuildMenuContainer;
      this.treeBranch.dlgItemGetText = DlgItemGetTextHandler;
      this.treeBranch.autoSelectFirstItem = true;
      this.treeBranch.AddChangeFilterName("titel");
      this.treeBranch.AddChangeFilterName("toString");
      this.treeBranch.AddChangeFilterName("isOnline");
      this.treeBranch.AddChangeFilterName("activated");

      this.baseTreeControl.AddBranch(this.treeBranch);
    }

    /// <summary>
    /// Label of the container node is its count in parentheses, for example "(3)" for three
    /// devices.
    /// </summary>
    public string DlgContainerGetTextHandler(Element element, TreeNode node, object tag)
    {
      return "(" + this.virtualWiringDeviceContainer.Count.ToString() + ")";
    }

    public string DlgItemGetTextHandler(Element element, TreeNode node, object tag)
    {
      VirtualWiringDevice virtualWiringDevice = element as VirtualWiringDevice;
      if (virtualWiringDevice != null)
      {
        if (virtualWiringDevice.titel.Valid == true)
        {
          return virtualWiringDevice.titel.Text + " ("+ virtualWiringDevice.ipAddress.Text +")";
        }
        else
        {
          return "_____ (" + virtualWiringDevice.ipAddress.Text + ")";
        }
      }
      else
      {
        return string.Empty;
      }
    }

    private void baseTreeControl_OnSelectionChangeWithTag(Element element, object tag, TreeNode node)
    {
      VirtualWiringDevice virtualWiringDevice = element as VirtualWiringDevice;
      // Selecting the container node passes null here, since the cast fails.
      this.propertyControl.SetElement(virtualWiringDevice, TypeProperyShow.OnlyElement, null);

      this.BlinkSelectionChange(virtualWiringDevice);
    }

    /// <summary>
    /// Accepts only elements whose XmlName is "ConfigurationInfo"; a null element is rejected.
    /// </summary>
    private bool DlgPropertyFilter_DaliUnit(Common.Element parActualElement, Common.Element parElement)
    {
      if (parElement != null)
      {
        if (parElement.XmlName == "ConfigurationInfo")
        {
          return true;
        }
      }

      return false;
    }

    Common.StringContainer DlgPropertyGetItemList(Common.Element parActualElement, Common.Element parElement)
    {
      return null;
    }

    #endregion

    #region Blink
    /// <summary>
    /// Acts only when the target changes: any running blink on the old device is stopped before
    /// switching, and Blink is offered only if the new device reports IdentifyUsable.
    /// </summary>
    private void BlinkSelectionChange(VirtualWiringDevice parVirtualWiringDevice)
    {
      if (virtualWiringDeviceForBlink != parVirtualWiringDevice)
      {
        this.StopBlink(); 
        virtualWiringDeviceForBlink = parVirtualWiringDevice;

        if(virtualWiringDeviceForBlink != null 
          && virtualWiringDeviceForBlink.IdentifyUsable == true)
        {
          this.EnableBlink();
        }
        else
        {
          this.DisableBlink();
        }
      }
    }

    private void EnableBlink()
    {
      this.btn_Blink.Enabled = true;
      this.btn_BlinkStop.Enabled = false;
    }

    private void DisableBlink()
    {
      this.btn_Blink.Enabled = false;
      this.btn_BlinkStop.Enabled = false;
    }

    /// <summary>
    /// Sends identify stop only if a blink is running and the device is usable, but clears the flag
    /// and the timer whenever a blink was running.
    /// </summary>
    private void StopBlink()
    {
      if(blinkFlag == true)
      {
        if (virtualWiringDeviceForBlink != null && virtualWiringDeviceForBlink.IsUsable == true)
        {
          virtualWiringDeviceForBlink.SendIdentifyStop();
        }

        blinkFlag = false;
        this.timer.Stop(); 
      }
    }

    /// <summary>
    /// Starts identify and the 20 s timer, which keeps re-sending start so the device keeps
    /// identifying until it is stopped.
    /// </summary>
    private void btn_Blink_Click(object sender, EventArgs e)
    {
      if (virtualWiringDeviceForBlink != null && virtualWiringDeviceForBlink.IsUsable == true)
      {
        blinkFlag = true;
        virtualWiringDeviceForBlink.SendIdentifyStart();

        this.btn_Blink.Enabled = false;
        this.btn_BlinkStop.Enabled = true;

        this.timer.Start();
      }
    }

    private void btn_BlinkStop_Click(object sender, EventArgs e)
    {
      this.StopBlink();

      this.btn_Blink.Enabled = true;
      this.btn_BlinkStop.Enabled = false;
    }

    /// <summary>
    /// WinForms timer, so this runs on the UI thread; it resends only while blinkFlag is set and
    /// the device is still usable.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
      if (blinkFlag == true)
      {
        if (virtualWiringDeviceForBlink != null && virtualWiringDeviceForBlink.IsUsable == true)
        {
          virtualWiringDeviceForBlink.SendIdentifyStart();
        }
      }
    }
    #endregion
   
    #region ctrl-menu
    private void DlgBuildMenuContainer(Element element, object tag, NodeTagInfo parNodeTagInfo)
    {
      // Exceptions are swallowed, so a failure while building the menu leaves the menu without
      // entries rather than reaching the tree control.
      try
      {
        if (parNodeTagInfo != null)
        {
          string strItem = string.Empty;

          strItem = Resource.GetString("IDS_M_AddDevices");
          parNodeTagInfo.ControlMenu.AddMenuEntry(null, strItem, strItem, this.Handler_AddByIpAddress, parNodeTagInfo);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Device nodes get the same add entry as the container node, plus delete.
    /// </summary>
    private void DlgBuildMenuItem(Element element, object tag, NodeTagInfo parNodeTagInfo)
    {
      try
      {
        if (parNodeTagInfo != null)
        {
          string strItem = string.Empty;

          strItem = Common.Resource.GetString("IDS_M_AddDevices");
          parNodeTagInfo.ControlMenu.AddMenuEntry(null, strItem, strItem, this.Handler_AddByIpAddress, parNodeTagInfo);

          strItem = Common.Resource.GetString("IDS_Delete");
          parNodeTagInfo.ControlMenu.AddMenuEntry(null, strItem, strItem, this.Handler_Delete, parNodeTagInfo);
        }
      }
      catch
      {
      }
    }

    private void Handler_AddByIpAddress(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      this.OpenAddLanDeviceDialog();
    }

    private void Handler_Delete(Common.Controls.ControlMenuEntry parControlMenuEntry, object parData, object parSender)
    {
      // parData is the NodeTagInfo that was registered with the menu entry; the connection is
      // closed before the element is destroyed.
      Common.Controls.NodeTagInfo nodeTagInfo = parData as Common.Controls.NodeTagInfo;

      if (nodeTagInfo != null)
      {
        VirtualWiringDevice virtualWiringDevice = nodeTagInfo.element as VirtualWiringDevice;
        if (virtualWiringDevice != null)
        {
          virtualWiringDevice.Close();
          virtualWiringDevice.Destroy();
        }
      }
    }
    #endregion

    #region Scan
    /// <summary>
    /// Queues DlgStartScan through ChangeMessageCenter and at once merges the units already known,
    /// so earlier results show before the new read finishes.
    /// </summary>
    public void StartScan(bool parFlagFileOpenRunning)
    {
      this.flagFileOpenRunning = parFlagFileOpenRunning;

      ChangeMessageCenter.AddRecallHandler(50, DlgStartScan, null, null, null);
      DlgUpdateSearchDevice(null);
    }

    private void DlgStartScan(object tag1, object tag2, object tag3)
    {
      //clean
      if (DaliCommunication.DaliUnitCenter.daliUnitContainer != null)
      {
        // Walks backwards, so the remaining indices stay valid if Destroy removes a unit from the
        // container; units are dropped only when offline and without an AppApplication element.
        for (int i = DaliCommunication.DaliUnitCenter.daliUnitContainer.Count - 1; i >= 0; i--)
        {
          DaliCommunication.DaliUnit_BaseExtended daliUnit = DaliCommunication.DaliUnitCenter.daliUnitContainer.GetElement(i) as DaliCommunication.DaliUnit_BaseExtended;

          if (daliUnit != null)
          {
            if ((daliUnit.IsOnline() == false) && (daliUnit.UserGetElementByXmlName("AppApplication") == null))
            {
              daliUnit.Destroy();
            }
          }
        }
      }

      DaliCommunication.DaliUnitCenter.ReadDevices(DaliCommunication.Adapter.AdapterDevice.Professional,
        true, false, true, DaliCommunication.TypeFilterDaliPro.VirtualWiring);
    }

    private void InitScanFunction()
    {
      DaliCommunication.DaliUnitCenter.daliUnitContainer.AddDirectMessageListener(DlgChangeMessageEventHandler, TypeMessageFilter.OnlyAddRemove, null);
    }

    private void FinishScanFunction()
    {
      DaliCommunication.DaliUnitCenter.daliUnitContainer.RemoveDirectMessageListener(DlgChangeMessageEventHandler);
    }

    /// <summary>
    /// Only AddElement messages for professional 2P units count; each one disposes and recreates
    /// the 500 ms one-shot timer (period -1 means no repeat), so units added 100 ms apart produce
    /// one merge 500 ms after the last of them.
    /// </summary>
    private void DlgChangeMessageEventHandler(Common.ChangeMessage parMessage)
    {
      if (parMessage.type == Common.TypeMessage.AddElement)
      {
        if (parMessage.element != null)
        {
          if (parMessage.element.XmlName == "DaliUnitProfessional_2P")
          {
            if (parMessage.element is CytaVik.Professional.DaliUnit_Professional_2P)
            {
              if (searchUpdateTimer != null)
              {
                searchUpdateTimer.Dispose();
                searchUpdateTimer = null;
              }

              searchUpdateTimer = new System.Threading.Timer(this.DlgUpdateSearchDevice, null, 500, -1);
            }
          }
        }
      }
    }

    /// <summary>
    /// Also called directly from StartScan; disposing any pending timer first keeps a queued
    /// callback from running a second merge. The timer callback arrives on a thread-pool thread, so
    /// the merge is invoked on the UI thread.
    /// </summary>
    public void DlgUpdateSearchDevice(object state)
    {
      if (searchUpdateTimer != null)
      {
        searchUpdateTimer.Dispose();
        searchUpdateTimer = null;
      }

      if(this.flagSearchUpdateRunning == true)
      {
        return;
      }

      this.flagSearchUpdateRunning = true;

      if (this.InvokeRequired == true)
      {
        TypeDlgInvokeUpdateSearchDevice dlg = new TypeDlgInvokeUpdateSearchDevice(DlgInvokeUpdateSearchDevice);
        this.Invoke(dlg);
      }
      else
      {
        this.DlgInvokeUpdateSearchDevice();
      }      
    }

    delegate void TypeDlgInvokeUpdateSearchDevice();
    /// <summary>
    /// For each 2P unit on a LAN adapter, the matching entry is looked up first by gtin and serial,
    /// then by title, and only if neither matches is a new device created.
    /// </summary>
    public void DlgInvokeUpdateSearchDevice()
    {
      if (DaliCommunication.DaliUnitCenter.daliUnitContainer != null)
      {
        for (int i = 0; i < DaliCommunication.DaliUnitCenter.daliUnitContainer.Count; i++)
        {
          CytaVik.Professional.DaliUnit_Professional_2P daliUnitProfessional_2P = DaliCommunication.DaliUnitCenter.daliUnitContainer.GetElement(i) as CytaVik.Professional.DaliUnit_Professional_2P;

          if (daliUnitProfessional_2P != null)
          {
            DaliCommunication.Adapter.Adapter_LAN adapterLan = daliUnitProfessional_2P.adapter as DaliCommunication.Adapter.Adapter_LAN;

            if (adapterLan != null && adapterLan.IpAddress != null)
            {
              string dali2PTitel = daliUnitProfessional_2P.GetDataItemString("titel");
              string dali2PSerial = daliUnitProfessional_2P.GetDataItemString("serialNumber");
              string dali2PGtin = daliUnitProfessional_2P.GetDataItemString("gtin");

              // A unit missing any of title, serial or gtin is skipped; a later merge picks it up
              // once those values are present.
              if (dali2PTitel != null && dali2PGtin != null && dali2PSerial != null)
              {
                // Match by gtin and serial: the IP, the title and the identify support are
                // refreshed.
                VirtualWiringDevice virtualWiringDevice = virtualWiringDeviceContainer.GetItem(dali2PGtin, dali2PSerial);

                if (virtualWiringDevice != null)
                {
                  if (virtualWiringDevice.ipAddress.Text != adapterLan.IpAddress)
                  {
                    virtualWiringDevice.ipAddress.ValidText = adapterLan.IpAddress;
                  }

                  if (virtualWiringDevice.titel.Text != dali2PTitel)
                  {
                    virtualWiringDevice.titel.Text = dali2PTitel;
                  }

                  virtualWiringDevice.restIdentify.ValidWert = daliUnitProfessional_2P.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.IdentifySupported);
                }
                else
                {
                  // Match by title only: the IP, gtin and serial are taken from the unit, so an
                  // entry loaded from a file gets its hardware identity back.
                  virtualWiringDevice = virtualWiringDeviceContainer.GetItemByTitle(dali2PTitel);

                  if (virtualWiringDevice != null)
                  {
                    if (virtualWiringDevice.ipAddress.Text != adapterLan.IpAddress)
                    {
                      virtualWiringDevice.ipAddress.ValidText = adapterLan.IpAddress;
                    }

                    if (virtualWiringDevice.gtin.Text != dali2PGtin)
                    {
                      virtualWiringDevice.gtin.ValidText = dali2PGtin;
                    }

                    if (virtualWiringDevice.serial.Text != dali2PSerial)
                    {
                      virtualWiringDevice.serial.Text = dali2PSerial;
                    }

                    virtualWiringDevice.restIdentify.ValidWert = daliUnitProfessional_2P.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.IdentifySupported);
                  }
                  else
                  {
                    // In file-open mode unknown units are ignored, so the list keeps exactly the
                    // devices from the file.
                    if( this.flagFileOpenRunning == false)
                    {
                      virtualWiringDevice = new VirtualWiringDevice(dali2PTitel, adapterLan.IpAddress, dali2PGtin, dali2PSerial);
                      virtualWiringDevice.restIdentify.ValidWert = daliUnitProfessional_2P.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.IdentifySupported);
                      // A unit that does not use TLC is marked noEncryption on its new entry.
                      if( daliUnitProfessional_2P.flagUseTLC == false)
                      {
                        virtualWiringDevice.noEncryption.ValidWert = true;
                      }

                      this.virtualWiringDeviceContainer.Add(virtualWiringDevice);

                      // The device info query is sent only if opening the connection succeeded.
                      if (virtualWiringDevice.OpenWithDialog(this) == true)
                      {
                        virtualWiringDevice.SendQueryDeviceInfo();
                      }
                    }
                  }
                }
              }
            }
          }
        }

        // Sorted once after all units are merged, instead of after each change.
        this.virtualWiringDeviceContainer.Sort();

        flagSearchUpdateRunning = false;
      }
    }
    #endregion

    #region Open all LAN Connection
    private void OpenAllLanConnectionInBackground()
    {
      ProgressDelayDialogOpen();

      this.StartScan(true);
      // The 1000 ms one-shot delay gives the scan started just above time to update addresses
      // before the connections are opened.
      this.reconnectTimer = new System.Threading.Timer(DlgTimeOutTimer, null, 1000, -1);
    }

    /// <summary>
    /// Runs on a thread-pool thread: the progress window is closed through Invoke, while
    /// OpenTcpConnection is called on this thread.
    /// </summary>
    private void DlgTimeOutTimer(object state)
    {
      if(this.reconnectTimer != null)
      {
        this.reconnectTimer.Dispose();
        this.reconnectTimer = null;
      }

      ProgressDelayDialogClose();

      this.virtualWiringDeviceContainer.OpenTcpConnection();
    }
    #endregion

    #region ip-Button
    private void btn_AddLanConnection_Click(object sender, EventArgs e)
    {
      this.OpenAddLanDeviceDialog();
    }

    /// <summary>
    /// An address already held by any entry is refused with a message; flagDeviceExist stays true
    /// only when no entry has that IP text, and only then is a device added.
    /// </summary>
    private void OpenAddLanDeviceDialog()
    {
      IpAddressForm ipAddressForm = new IpAddressForm();

      if (ipAddressForm.ShowDialog() == DialogResult.OK)
      {
        bool flagDeviceExist = true;

        string ipAdress = ipAddressForm.IpAdr.ToString();

        for (int i = 0; i < this.virtualWiringDeviceContainer.Count; i++)
        {
          VirtualWiringDevice virtualWiringDevice = this.virtualWiringDeviceContainer.GetElement(i) as VirtualWiringDevice;

          if (virtualWiringDevice != null)
          {
            if (virtualWiringDevice.ipAddress.Text == ipAdress)
            {
              flagDeviceExist = false;
              MessageBox.Show(Resource.GetString("IDS_E_IpAddressExist"));
              break;
            }
          }
        }

        if (flagDeviceExist == true)
        {
          VirtualWiringDevice virtualWiringDevice = new VirtualWiringDevice(ipAdress);
          // The encryption choice comes from the dialog's no-encrypt checkbox.
          virtualWiringDevice.noEncryption.Wert = ipAddressForm.FlagNoEncrypt;
          this.virtualWiringDeviceContainer.Add(virtualWiringDevice);

          if (virtualWiringDevice.OpenWithDialog(this) == true)
          {
            virtualWiringDevice.SendQueryDeviceInfo();
          }

          // A manually added device can be the first usable one, so the OK state is checked again.
          this.CheckEnableOkButton();
        }
      }
    }
    #endregion

    private void ProgressDelayDialogOpen()
    {
      // At most one progress window exists; Show is modeless, so the open sequence goes on behind
      // it.
      if (this.progressDelayForm == null)
      {
        this.progressDelayForm = new ProgressDelayForm();
        this.progressDelayForm.Show();
      }
    }

    delegate void TypeDlgProgressDelayDialogClose();
    /// <summary>
    /// Invoked onto the UI thread when called from the reconnect timer callback.
    /// </summary>
    private void ProgressDelayDialogClose()
    {
      if (this.InvokeRequired == true)
      {
        TypeDlgProgressDelayDialogClose dlg = new TypeDlgProgressDelayDialogClose(DlgProgressDelayDialogClose);
        this.Invoke(dlg);
      }
      else
      {
        this.DlgProgressDelayDialogClose();
      }
    }

    /// <summary>
    /// FormClosed also calls this, so a progress window left open is closed with the form.
    /// </summary>
    private void DlgProgressDelayDialogClose()
    {
      if (this.progressDelayForm != null)
      {
        this.progressDelayForm.Close();
        this.progressDelayForm = null;
      }
    }
  }
}
