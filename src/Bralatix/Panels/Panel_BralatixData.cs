/*
 * A docked tool window that lets the user view and edit a project's BralatixData and test it
 * against a DALI unit. Broadcast messages drive it: selecting an application swaps in that
 * application's BralatixData and rebinds the tables, and selecting a unit updates the test control
 * and the tab caption. The "Configuration Data" tab shows one container of the BralatixData at a
 * time in a shared list control, with its column set chosen by the checked radio button. The
 * column sets are built lazily and kept for reuse. The "Capture" tab lists results read from a
 * unit into a ConfigurationCapture, and the "Test" tab saves and loads the BralatixData as XML.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;

using WeifenLuo.WinFormsUI.Docking;

using Common;
using DaliCommunication;

namespace Bralatix.Panels
{
  /// <summary>
  /// Zusammenfassung für Panel_BralatixData.
  /// </summary>
  public partial class Panel_BralatixData : ToolWindow
  {
    /// <summary>
    /// The BralatixData being edited. It is null until a constructor or an application broadcast
    /// supplies one, and most handlers assume it is set.
    /// </summary>
    private BralatixData bralatixData;
    /// <summary>
    /// Set only by application broadcasts. The capture and analyse buttons read the unit and data
    /// from it.
    /// </summary>
    private DaliApplication.AppApplication application;
    
    #region Data-Deklaration
    /// <summary>
    /// Each column set stays null until its MakeList method first runs; after that it is kept and
    /// reused on every later switch to that view.
    /// </summary>
    private DataItemDiscriptorList dataItemList_ControlGear = null;
    private DataItemDiscriptorList dataItemList_InputDeviceChannel = null;
    private DataItemDiscriptorList dataItemList_PersistentVariables = null;
    private DataItemDiscriptorList dataItemList_Udp = null;
    private DataItemDiscriptorList dataItemList_ChangeItem = null;
    private DataItemDiscriptorList dataItemList_KnxReceive = null;
    private DataItemDiscriptorList dataItemList_UdpReceive = null;
    private DataItemDiscriptorList dataItemList_UdpSend = null;
    private DataItemDiscriptorList dataItemList_ConstData = null;
    private DataItemDiscriptorList dataItemList_Capture_ControlGear = null;
    private DataItemDiscriptorList dataItemList_Capture_PersistentVariables = null;
    #endregion
    
    #region ConfigurationCapture
    /// <summary>
    /// Created once with the panel and never replaced. This means the capture tables keep showing
    /// its containers across application changes.
    /// </summary>
    ConfigurationCapture configurationCapture = new ConfigurationCapture();
    #endregion

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Shown on the first tab. It receives the same BralatixData and DaliUnit that the panel holds.
    /// </summary>
    private Bralatix.Controls.BralatixTransmitTestControl bralatixTransmitTestControl;
    private TabControl tabControl;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private GroupBox groupBox1;
    private RadioButton radioSelection_Ballast;
    private RadioButton radioSelection_InputDeviceChannel;
    /// <summary>
    /// One list control serves every configuration view; radioSelection_Click swaps its container
    /// and columns.
    /// </summary>
    private Common.Controls.BaseListControl baseListControl;
    private TabPage tabPage3;
    private Button btn_SaveAsXml;
    private Button btn_LoadAsXml;
    private RadioButton radioSelection_Udp;
    private Button btn_Test;
    private RadioButton radioButton_PersistentVariables;
    private TabPage tabPage4;
    private GroupBox groupBox2;
    private RadioButton radioButton_Capture_PersistentVariables;
    private RadioButton radioSelection_Capture_Ballast;
    /// <summary>
    /// Bound only by radioSelection_Capture_Click, to containers of configurationCapture rather
    /// than of bralatixData.
    /// </summary>
    private Common.Controls.BaseListControl baseListControl_Capture;
    private Button btn_Capture;
    private Button btn_Analyse;
    private RadioButton radioSelection_ChangeItemBefore;
    private RadioButton radioSelection_ChangeItemMain;
    private RadioButton radioSelection_ChangeItemAfter;
    private RadioButton radioSelection_KnxReceive;
    private RadioButton radioSelection_UdpReceive;
    private RadioButton radioSelection_UdpSend;
    private RadioButton radioSelection_ConstData;
    private RadioButton radioButton_ControlDeviceInstance;

    //		  --------- Konstructor ------------------------
    /// <summary>
    /// Konstructor
    /// </summary>
    public Panel_BralatixData()
    {
      // Creates the designer controls, including the radio buttons whose Checked state the
      // selection handlers below read.
      InitializeComponent();

      // Turns on double-buffered painting done entirely in WM_PAINT, which reduces flicker when
      // the lists redraw.
      this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);

      // This runs once after InitializeComponent so the tables match the radio buttons checked in
      // the designer. With no BralatixData the configuration table is given a null container.
      radioSelection_Click(null, null);
      // The capture handler returns early while bralatixData is null. This means the capture table
      // stays at its designer default until a later call.
      radioSelection_Capture_Click(null, null);

      // Registers for program-wide broadcasts; application and unit selections reach the panel
      // only through this subscription.
      Common.BroadcastMessageCenter.ReceiveEventHandler += new EventHandler(DlgReceiveBroadcastMessage);
    }

    /// <summary>
    /// Konstructor
    /// </summary>
    public Panel_BralatixData(BralatixData bralatixData)
    {
      // Same setup as the parameterless constructor, but with data available from the start.
      InitializeComponent();

      this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);

      // Must be assigned before the two selection handlers run, since both return early while the
      // field is null.
      this.bralatixData = bralatixData;
      // The test control shares the same BralatixData instance. Edits made in either place act on one
      // object.
      bralatixTransmitTestControl.BralatixData = bralatixData;
      // With data present, this binds the Ballast view by default because that button is checked
      // in the designer.
      radioSelection_Click(null, null);
      // Binds the capture table to the ballast capture container, the designer's default
      // selection.
      radioSelection_Capture_Click(null, null);

      // Same broadcast registration as the other constructor.
      Common.BroadcastMessageCenter.ReceiveEventHandler += new EventHandler(DlgReceiveBroadcastMessage);
    }

    /// <summary>
    /// Wired to the form's Load event in the designer; no work is done at load time.
    /// </summary>
    private void Panel_BralatixData_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Entry point for every broadcast. The sender is expected to be the BroadcastMessage itself.
    /// </summary>
    public void DlgReceiveBroadcastMessage(object sender, EventArgs e)
    {
      // Senders that are not a BroadcastMessage become null and are ignored.
      BroadcastMessage message = sender as BroadcastMessage;
      // Skips messages this panel sent itself, so its own broadcasts are not handled twice.
      if (message != null && message.Sender != this)
      {
        // InvokeHelper is given this control and the handler, so DlgBroadcastMessageInvoke does
        // the actual work with the message and its event arguments.
        message.InvokeHelper(this, new BroadcastMessageInvokeHandler(DlgBroadcastMessageInvoke), e);
      }
    }

    /// <summary>
    /// Dispatches on the message's type string; types not listed fall through the switch with no
    /// effect.
    /// </summary>
    public void DlgBroadcastMessageInvoke(BroadcastMessage message, EventArgs e)
    {
      switch (message.Type)
      {
        // Selecting an application and announcing the current one are handled identically.
        case "selectAppApplication":
        case "actualAppApplication":
          {
            // Stays null unless the application supplies a matching element, so a missing element
            // unbinds the views below.
            BralatixData bralatixData = null;
            // Data1 carries the application; any other object type is treated as no application.
            DaliApplication.AppApplication application = message.Data1 as DaliApplication.AppApplication;
            if (this.application != application)
            {
              this.application = application;
            }
            if (application != null)
            {
              // Looks up the child element whose XML name is "BralatixData"; an element of another
              // type also yields null through the cast.
              bralatixData = application.GetElementByXmlName("BralatixData") as BralatixData;
            }
            // The field is replaced even when the application has not changed. A null application,
            // or one without an "BralatixData" element, clears the test control and the table.
            this.bralatixData = bralatixData;
            // Passes the new data to the test control so both views keep editing the same
            // instance.
            bralatixTransmitTestControl.BralatixData = bralatixData;
            // Rebinds only the configuration table; the capture table is not rebound here.
            radioSelection_Click(null, null);
          }
          return;

        // Selecting a unit and announcing the current one share one path.
        case "selectDaliUnit":
        case "actualDaliUnit":
          {
            // Data1 must be a DaliUnit_Base; anything else is passed on as null.
            SetDaliUnitEx(message.Data1 as DaliUnit_Base);
          }
          return;
      }
    }

    /// <summary>
    /// Hands the unit to the test control and shows its name in the docking tab caption.
    /// </summary>
    public void SetDaliUnitEx(DaliUnit_Base daliUnit)
    {
      // The test control needs the extended unit type. A unit that is only a DaliUnit_Base gives
      // the control null, while the caption below still shows that unit's name.
      bralatixTransmitTestControl.DaliUnit = daliUnit as DaliUnit_BaseExtended;
      if (daliUnit == null)
      {
        // A null unit gives the "No Connection" caption.
        this.TabText = "Öl - No Connection";
      }
      else
      {
        // The caption is the fixed prefix followed by the unit's Name.
        this.TabText = "Öl - " + daliUnit.Name;
      }
    }

    /// <summary>
    /// Builds the column set for control gear configuration once. Each descriptor names a field and
    /// may set a column width and a display format. It has 53 columns: 11 general and level fields,
    /// 16 scene levels, relayIndex, idRef, one p207 field, five p208 fields, two mired limits and
    /// 16 colour scenes.
    /// </summary>
    public void MakeList_ControlGear()
    {
      if (this.dataItemList_ControlGear == null)
      {
        this.dataItemList_ControlGear = new DataItemDiscriptorList();
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("titel", 100));
        // Uses the descriptor constructor without a width, so this column gets whatever default
        // that constructor applies.
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("port"));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("shortAddress", 75));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("groups", 250));

        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("fadeTime", 100, TypeDataItemFormat.DaliFadeTime));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("fadeRate", 100, TypeDataItemFormat.DaliFadeRate));
        // The level and scene columns use the DaliProcent format, so raw DALI levels are shown
        // through that formatter.
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("levelPhysMin", 120, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("levelMin", 100, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("levelMax", 100, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("levelPowerOn", 120, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("levelSysFailure", 150, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_0", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_1", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_2", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_3", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_4", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_5", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_6", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_7", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_8", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_9", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_10", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_11", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_12", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_13", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_14", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("scene_15", 75, TypeDataItemFormat.DaliProcent));

        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("relayIndex", 75));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("idRef", 75));

        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p207_DimmingCurve", 75));

        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p208_UpSwitchOnThreshold", 110, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p208_UpSwitchOffThreshold", 110, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p208_DownSwitchOnThreshold", 110, TypeDataItemFormat.DaliProcent));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p208_DownSwitchOffThreshold", 110, TypeDataItemFormat.DaliProcent));
        // This hold-off time column is also formatted as DaliProcent, like the threshold columns
        // above it.
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p208_ErrorHoldOffTime", 150, TypeDataItemFormat.DaliProcent));

        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p209_MinMired", 75));
        this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor("p209_MaxMired", 75));
        // Appends 16 colour-scene columns. The byte index turns into its decimal digits, so the
        // titles run from "p209_ColourScene_0" to "p209_ColourScene_15", each using the
        // ColourTemperature format.
        for (byte index = 0; index < 16; index++)
        {
          string titel = "p209_ColourScene_" + index;
          this.dataItemList_ControlGear.list.Add(new DataItemDiscriptor(titel, 75, TypeDataItemFormat.ColourTemperature));
        }
      }
    }

    /// <summary>
    /// Column set for input device channels, built once.
    /// </summary>
    public void MakeList_InputDeviceChannel()
    {
      if (this.dataItemList_InputDeviceChannel == null)
      {
        dataItemList_InputDeviceChannel = new DataItemDiscriptorList();
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("titel", 100));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("port"));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("shortAddress", 75));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("channel", 75));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("version", 75));
        // configurationId is displayed in hexadecimal.
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("configurationId", 100, TypeDataItemFormat.Hex));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("signalMode", 120));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("eventListId", 120));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("eventListName", 160));
        this.dataItemList_InputDeviceChannel.list.Add(new DataItemDiscriptor("idRef", 75));
      }
    }

    /// <summary>
    /// Column set for persistent variables, built once. The capture tab builds a separate set with
    /// the same four columns.
    /// </summary>
    public void MakeList_PersistentVariables()
    {
      if (this.dataItemList_PersistentVariables == null)
      {
        dataItemList_PersistentVariables = new DataItemDiscriptorList();
        this.dataItemList_PersistentVariables.list.Add(new DataItemDiscriptor("titel", 200));
        this.dataItemList_PersistentVariables.list.Add(new DataItemDiscriptor("index", 75));
        this.dataItemList_PersistentVariables.list.Add(new DataItemDiscriptor("wert", 75));
        this.dataItemList_PersistentVariables.list.Add(new DataItemDiscriptor("address", 100));
      }
    }

    /// <summary>
    /// Column set for UDP messages, built once. The message column gets the widest width, 500.
    /// </summary>
    public void MakeList_Udp()
    {
      if (this.dataItemList_Udp == null)
      {
        this.dataItemList_Udp = new DataItemDiscriptorList();
        this.dataItemList_Udp.list.Add(new DataItemDiscriptor("index", 70));
        this.dataItemList_Udp.list.Add(new DataItemDiscriptor("ipAddress", 100));
        this.dataItemList_Udp.list.Add(new DataItemDiscriptor("ipPort", 75));
        this.dataItemList_Udp.list.Add(new DataItemDiscriptor("message", 500));
      }
    }

    /// <summary>
    /// One column set shared by all three change-item views (before, main and after). Only the
    /// container differs between them.
    /// </summary>
    public void MakeList_ChangeItem()
    {
      if (this.dataItemList_ChangeItem == null)
      {
        this.dataItemList_ChangeItem = new DataItemDiscriptorList();
        this.dataItemList_ChangeItem.list.Add(new DataItemDiscriptor("device", 150));
        this.dataItemList_ChangeItem.list.Add(new DataItemDiscriptor("propertyId", 200));
        this.dataItemList_ChangeItem.list.Add(new DataItemDiscriptor("propertyValue", 100));
      }
    }

    /// <summary>
    /// Column set for KNX receive entries, built once.
    /// </summary>
    public void MakeList_KnxReceive()
    {
      if (this.dataItemList_KnxReceive == null)
      {
        this.dataItemList_KnxReceive = new DataItemDiscriptorList();
        this.dataItemList_KnxReceive.list.Add(new DataItemDiscriptor("groupAddress", 100));
        this.dataItemList_KnxReceive.list.Add(new DataItemDiscriptor("eventListTitle", 200));
        this.dataItemList_KnxReceive.list.Add(new DataItemDiscriptor("variableTitle", 100));
        this.dataItemList_KnxReceive.list.Add(new DataItemDiscriptor("TapkoKey", 100));
      }
    }

    /// <summary>
    /// Column set for UDP receive entries, built once.
    /// </summary>
    public void MakeList_UdpReceive()
    {
      if (this.dataItemList_UdpReceive == null)
      {
        this.dataItemList_UdpReceive = new DataItemDiscriptorList();
        this.dataItemList_UdpReceive.list.Add(new DataItemDiscriptor("id", 100));
        this.dataItemList_UdpReceive.list.Add(new DataItemDiscriptor("subId", 100));
        this.dataItemList_UdpReceive.list.Add(new DataItemDiscriptor("eventListTitle", 200));
        this.dataItemList_UdpReceive.list.Add(new DataItemDiscriptor("variableTitle", 100));
        this.dataItemList_UdpReceive.list.Add(new DataItemDiscriptor("filterList", 100));
      }
    }

    /// <summary>
    /// Column set for UDP send entries; only two columns.
    /// </summary>
    public void MakeList_UdpSend()
    {
      if (this.dataItemList_UdpSend == null)
      {
        this.dataItemList_UdpSend = new DataItemDiscriptorList();
        this.dataItemList_UdpSend.list.Add(new DataItemDiscriptor("id", 100));
        this.dataItemList_UdpSend.list.Add(new DataItemDiscriptor("sendList", 100));
      }
    }

    /// <summary>
    /// Column set for constant data, built once.
    /// </summary>
    public void MakeList_ConstData()
    {
      if (this.dataItemList_ConstData == null)
      {
        this.dataItemList_ConstData = new DataItemDiscriptorList();
        this.dataItemList_ConstData.list.Add(new DataItemDiscriptor("address", 75));
        this.dataItemList_ConstData.list.Add(new DataItemDiscriptor("wert", 100));
        this.dataItemList_ConstData.list.Add(new DataItemDiscriptor("titel", 200));
      }
    }

    /// <summary>
    /// Shared Click handler for every configuration radio button, also called directly with null
    /// arguments. The checks run in order and the first checked button wins. Each branch makes sure
    /// its columns exist, binds the matching BralatixData container and sets the columns. For
    /// example, checking "Change Item Main" binds changeItemContainer_Main with the shared
    /// change-item columns.
    /// </summary>
    private void radioSelection_Click(object sender, EventArgs e)
    {
      if (bralatixData == null)
      {
        // Without data the table is emptied and keeps whatever column set it had.
        baseListControl.SetContainer(null);
        return;
      }

      if (radioSelection_Ballast.Checked)
      {
        this.MakeList_ControlGear();
        baseListControl.SetContainer(this.bralatixData.controlGearConfigContainer);
        // Only the Ballast view registers an XML name filter ("ControlGearConfig102"); every other
        // branch clears the filter so its container's entries are not filtered by it.
        baseListControl.AddShownXmlName("ControlGearConfig102");
        baseListControl.DataItemList = this.dataItemList_ControlGear;
        return;
      }
      // The remaining branches follow the same pattern: build columns, bind container, clear the
      // name filter, set columns.
      if (radioSelection_InputDeviceChannel.Checked)
      {
        this.MakeList_InputDeviceChannel();
        baseListControl.SetContainer(this.bralatixData.inputDeviceChannelConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_InputDeviceChannel;
        return;
      }
      if (radioButton_PersistentVariables.Checked)
      {
        this.MakeList_PersistentVariables();
        baseListControl.SetContainer(this.bralatixData.persistentVariablesConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_PersistentVariables;
        return;
      }
      if (radioSelection_Udp.Checked)
      {
        this.MakeList_Udp();
        baseListControl.SetContainer(this.bralatixData.udpMessageConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_Udp;
        return;
      }
      if (radioSelection_Udp.Checked)
      {
        this.MakeList_Udp();
        baseListControl.SetContainer(this.bralatixData.udpMessageConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_Udp;
        return;
      }
      if (radioSelection_ChangeItemBefore.Checked)
      {
        this.MakeList_ChangeItem();
        baseListControl.SetContainer(this.bralatixData.changeItemContainer_Before);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_ChangeItem;
        return;
      }
      if (radioSelection_ChangeItemMain.Checked)
      {
        this.MakeList_ChangeItem();
        baseListControl.SetContainer(this.bralatixData.changeItemContainer_Main);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_ChangeItem;
        return;
      }
      if (radioSelection_ChangeItemAfter.Checked)
      {
        this.MakeList_ChangeItem();
        baseListControl.SetContainer(this.bralatixData.changeItemContainer_After);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_ChangeItem;
        return;
      }
      if (radioSelection_KnxReceive.Checked)
      {
        this.MakeList_KnxReceive();
        baseListControl.SetContainer(this.bralatixData.knxReceiveConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_KnxReceive;
        return;
      }
      if (radioSelection_UdpReceive.Checked)
      {
        this.MakeList_UdpReceive();
        baseListControl.SetContainer(this.bralatixData.udpReceiveConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_UdpReceive;
        return;
      }
      if (radioSelection_UdpSend.Checked)
      {
        this.MakeList_UdpSend();
        baseListControl.SetContainer(this.bralatixData.udpSendConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_UdpSend;
        return;
      }
      if (radioSelection_ConstData.Checked)
      {
        this.MakeList_ConstData();
        baseListControl.SetContainer(this.bralatixData.constDataConfigContainer);
        baseListControl.ClearShownXmlName();
        baseListControl.DataItemList = this.dataItemList_ConstData;
        return;
      }
    }







    /// <summary>
    /// The source text is stored into bralatixData first, so the written XML holds the current editor
    /// contents.
    /// </summary>
    private void btn_SaveAsXml_Click(object sender, EventArgs e)
    {
      // Runs before the dialog opens, so the editor text is stored into bralatixData even if the
      // user cancels.
      this.bralatixTransmitTestControl.StoreBralatixSourceText();
      SaveFileDialog fileDialog = new SaveFileDialog();
      fileDialog.Title = "Save as xml file";
      fileDialog.Filter = "XML (*.xml)|*.xml";
      fileDialog.DefaultExt = "xml";

      if (fileDialog.ShowDialog() == DialogResult.OK)
      {
        // Writing happens only after the user confirms a file name.
        XmlWriter xmlWriter = new XmlWriter();
        try
        {
          // Opens the target file with UTF-8 encoding, overwriting the file the dialog returned.
          xmlWriter.Open(fileDialog.FileName, XmlMode.None, "", System.Text.Encoding.UTF8);
          // The whole document is a single BralatixData element between the start and end of the
          // document.
          xmlWriter.Xml.WriteStartDocument();

          // This relies on bralatixData being set. With no application selected this call throws, and
          // the catch reports it.
          this.bralatixData.WriteXml(xmlWriter);

          xmlWriter.Xml.WriteEndDocument();
          // Closing flushes and finishes the file; on success the catch path is skipped.
          xmlWriter.Xml.Close();
        }
        catch (Exception ex)
        {
          // On failure the writer is closed if it is still open, so the file handle is released
          // before the error is reported.
          if (xmlWriter != null && xmlWriter.Xml.WriteState != System.Xml.WriteState.Closed)
          {
            xmlWriter.Xml.Close();
          }
          // Errors go to the shared error reporter instead of propagating to the button click.
          errorOut.Report(ex);
        }
      }


    }

    /// <summary>
    /// Loading reads the file node by node and hands each element named bralatixData.XmlName to ReadXml.
    /// Other elements are skipped.
    /// </summary>
    private void btn_LoadAsXml_Click(object sender, EventArgs e)
    {
      // Reading happens only after the user picks a file that still exists.
      OpenFileDialog fileDialog = new OpenFileDialog();
      fileDialog.Title = "Save as xml file";
      fileDialog.Filter = "XML (*.xml)|*.xml";
      fileDialog.DefaultExt = "xml";

      if (fileDialog.ShowDialog() == DialogResult.OK)
      {
        XmlReader xmlReader = new XmlReader();
        if (System.IO.File.Exists(fileDialog.FileName) == true)
        {
          // Opened outside the try below, so a failure to open is not caught by this handler.
          xmlReader.Open(fileDialog.FileName, XmlMode.None, "Nichts");

          // Walks every node in the file. Errors are caught per node, so one bad element is
          // reported and reading continues with the next node.
          while (xmlReader.Xml.Read())
          {
            try
            {
              switch (xmlReader.Xml.NodeType)
              {
                case (System.Xml.XmlNodeType.Element):
                  // Matches on the element name given by bralatixData.XmlName. If bralatixData is
                  // null, this comparison throws and each element is reported through the per-node
                  // catch.
                  if (xmlReader.Xml.Name == this.bralatixData.XmlName)
                  {
                    // ReadXml fills the existing BralatixData instance, so the tables and test control
                    // that are bound to it see the loaded data.
                    this.bralatixData.ReadXml(xmlReader);
                  }

                  break;
                // End tags need no action; ReadXml consumes the content of the elements it
                // handles.
                case (System.Xml.XmlNodeType.EndElement):
                  break;
              }
            }
            catch (Exception ex)
            {
              errorOut.Report(ex);
            }
          }
          // Closes the reader after the last node; reached only if no exception escapes the loop.
          xmlReader.Xml.Close();
        }
      }
      // Runs whether or not a file was loaded, refreshing the editor from bralatixData so loaded
      // source text becomes visible.
      this.bralatixTransmitTestControl.UpdateBralatixSourceText();
    }

    /// <summary>
    /// Capture column set for control gear, built once: title, port, short address and the 16 scene
    /// levels.
    /// </summary>
    public void MakeList_Capture_ControlGear()
    {
      if (this.dataItemList_Capture_ControlGear == null)
      {
        this.dataItemList_Capture_ControlGear = new DataItemDiscriptorList();
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("titel", 100));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("port"));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("shortAddress", 75));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_0", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_1", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_2", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_3", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_4", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_5", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_6", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_7", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_8", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_9", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_10", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_11", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_12", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_13", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_14", 75, TypeDataItemFormat.DaliProcent));
        this.dataItemList_Capture_ControlGear.list.Add(new DataItemDiscriptor("scene_15", 75, TypeDataItemFormat.DaliProcent));
      }
    }

    /// <summary>
    /// Capture column set for persistent variables, with the same four columns as the configuration
    /// view.
    /// </summary>
    public void MakeList_Capture_PersistentVariables()
    {
      if (this.dataItemList_Capture_PersistentVariables == null)
      {
        this.dataItemList_Capture_PersistentVariables = new DataItemDiscriptorList();
        this.dataItemList_Capture_PersistentVariables.list.Add(new DataItemDiscriptor("titel", 200));
        this.dataItemList_Capture_PersistentVariables.list.Add(new DataItemDiscriptor("index", 75));
        this.dataItemList_Capture_PersistentVariables.list.Add(new DataItemDiscriptor("wert", 75));
        this.dataItemList_Capture_PersistentVariables.list.Add(new DataItemDiscriptor("address", 100));
      }
    }

    /// <summary>
    /// Shared Click handler for the two capture radio buttons, also called from the constructors.
    /// Ballast takes precedence if both checks passed.
    /// </summary>
    private void radioSelection_Capture_Click(object sender, EventArgs e)
    {
      // Without project data nothing is bound, even though the capture container does not depend
      // on bralatixData.
      if (bralatixData == null)
      {
        return;
      }

      if (this.radioSelection_Capture_Ballast.Checked)
      {
        this.MakeList_Capture_ControlGear();
        // Here the columns are set before the container is bound, the reverse of the configuration
        // handler.
        this.baseListControl_Capture.DataItemList = this.dataItemList_Capture_ControlGear;
        this.baseListControl_Capture.SetContainer(this.configurationCapture.controlGearConfigContainer);
        return;
      }
      if (this.radioButton_Capture_PersistentVariables.Checked)
      {
        this.MakeList_Capture_PersistentVariables();
        this.baseListControl_Capture.DataItemList = this.dataItemList_Capture_PersistentVariables;
        this.baseListControl_Capture.SetContainer(this.configurationCapture.persistentVariablesConfigContainer);
        return;
      }
    }

    /// <summary>
    /// Starts a capture only when an application with a connected unit has been selected; otherwise
    /// the click does nothing.
    /// </summary>
    private void btn_Capture_Click(object sender, EventArgs e)
    {
      if (application != null && application.daliUnit != null)
      {
        // Capture fills the containers of configurationCapture that the capture table is bound to,
        // and reports completion through the callback.
        this.configurationCapture.Capture(application.daliUnit, new ConfigurationCaptureResultEventHandler(DlgConfigurationCaptureResult));
      }
    }

    /// <summary>
    /// Receives the capture's success flag; the body takes no action on it.
    /// </summary>
    private void DlgConfigurationCaptureResult(bool ok)
    {
    }

    /// <summary>
    /// Compares the captured configuration with the application's data. The check uses
    /// application.bralatixData, not the panel's own field.
    /// </summary>
    private void btn_Analyse_Click(object sender, EventArgs e)
    {
      if (configurationCapture != null
        && application != null && application.bralatixData != null
        )
      {
        // A fresh error container is created for each run and passed to the comparison; its
        // contents are not read afterwards here.
        ErrorContainer errorContainer = new ErrorContainer();
        application.UpdateToConfigurationCapture(configurationCapture, errorContainer);
      }
    }

    private void btn_Test_Click(object sender, EventArgs e)
    {
      // Replaces the source lines in bralatixData with two fixed sample lines. The test control's
      // editor is not refreshed by this handler.
      string[] bralatixSource = new string[2];
      bralatixSource[0] = "Das ist ein Test";
      bralatixSource[1] = "Mit einer zweiten Zeile";
      this.bralatixData.SetBralatixSourcen(bralatixSource);
    }
  }
}
