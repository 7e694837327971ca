/*
 * Drives DALI control gear from a WinForms console page. Each button handler builds a DaliSequence
 * of two-byte frames, takes the address byte from the Selector control, and has the selector send
 * the sequence over the DaliPortContainer. Query handlers first clear their display control, then
 * attach a reply callback to the frame so the answer lands in that control. Sequence failures come
 * back through DaliSequenceResult, which turns the result code into text and raises OnUpdateInfo
 * with the error flag set; before each send, handlers raise the same event with the flag cleared.
 * Selector and DaliPortContainer must be assigned before any button is used, because every handler
 * dereferences the selector.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Controls;
using DaliCommunication;
using DaliCommunication.Controls;


namespace DaliControlGear
{
  public partial class ConsolePart102Control : UserControl
  {
    #region Definitionen

    private bool testState;

    /// <summary>
    /// Address selector shared by all click handlers. The address byte of each frame is read from
    /// it at click time, so the handlers below do not use this control's own HighByte and
    /// HighByteEins properties.
    /// </summary>
    private HighByteControl2 selector;
    /// <summary>
    /// Der Selektor, in dem die zu verwendende Adresse gewählt werden kann.
    /// </summary>
    public HighByteControl2 Selector
    {
      get { return selector; }
      set { selector = value; }
    }

    /// <summary>
    /// Port container that every handler passes unchanged to selector.SendDaliSequence; this
    /// control never uses it directly.
    /// </summary>
    private DaliPortContainer daliPortContainer;
    /// <summary>
    /// Der Porte, der verwendet wird um die DALI Kommandos anzusenden.
    /// </summary>
    public DaliPortContainer DaliPortContainer
    {
      get { return daliPortContainer; }
      set { daliPortContainer = value; }
    }

    /// <summary>
    /// Backing byte for both address properties. When written through HighByte it keeps bit 0 as
    /// given; when written through HighByteEins, bit 0 is always cleared first.
    /// </summary>
    private byte highByte;
    /// <summary>
    /// Die zu verwendende Busadresse. Diese ist im S0.ShortAddress = 0 Format.
    /// </summary>
    public byte HighByte
    {
      get { return highByte; }
      set { highByte = value; }
    }
    /// <summary>
    /// Die zu verwendende Busadresse. Diese ist im S0.ShortAddress = 1 Format.
    /// </summary>
    public byte HighByteEins
    {
      // Forces bit 0 on while reading, so a stored 0x04 reads back as 0x05. In DALI this bit tells
      // the gear that the second byte is a command rather than an arc power level.
      get { return (byte) (highByte | 0x01); }
      // Clears bit 0 before storing, so writing 0x05 stores 0x04, and HighByte then returns the
      // even form.
      set { highByte = (byte) (value & 0xFE); }
    }

    private byte port;
    /// <summary>
    /// Der DALI Port an dem die Knoten hängen.
    /// </summary>
    public byte Port
    {
      get { return port; }
      set { port = value; }
    }

    private byte searchAddressHigh;
    private byte searchAddressMid;
    private byte searchAddressLow;
    private int searchStelle;
    public bool searchAktiv;
    private bool flagSearchAbbruch;
    private byte portCount;

    /// <summary>
    /// Event Handler für die Benachrichtigung über Fehler, oder behandelte Anwort-Bytes
    /// </summary>
    /// <param name="replyError">Übertragen wurde ein Dali_Sequenz Fehlercode, oder ungültige Anwort</param>
    /// <param name="info">Info-String der zusätzlich angezeigt wird falls gewünscht</param>
    public delegate void UpdateInfoEventHandler(object sender, bool replyError, string info);
    /// <summary>
    /// Private delegate behind the OnUpdateInfo event with explicit add/remove accessors. It stays
    /// null while nobody is subscribed, which is why both raising methods check it before invoking
    /// it.
    /// </summary>
    private event UpdateInfoEventHandler m_OnUpdateInfo;
    /// <summary>
    /// Event das ausgelöst wird falls ein Dali_Sequenz abgeschlossen ist, oder wenn ein
    /// Button gedrückt worden ist.
    /// </summary>
    public event UpdateInfoEventHandler OnUpdateInfo
    {
      add { m_OnUpdateInfo += value; }
      remove { m_OnUpdateInfo -= value; }
    }

    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabLightControl;
    private System.Windows.Forms.TabPage tabStatus;
    private System.Windows.Forms.GroupBox groupBox12;
    private Common.Controls.ByteControl byteControl_MinLevel;
    private Common.Controls.ByteControl byteControl_MaxLevel;
    private System.Windows.Forms.Button btn_LightOff;
    private System.Windows.Forms.Button btn_LightMax;
    private System.Windows.Forms.Button btn_QueryPhysMinLevel;
    private System.Windows.Forms.Button btn_QueryMinLevel;
    private System.Windows.Forms.Button btn_LightMin;
    private System.Windows.Forms.Button btn_QueryMaxLevel;
    private System.Windows.Forms.Button btn_StoreMin;
    private System.Windows.Forms.Button btn_StoreMax;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label116;
    private System.Windows.Forms.ComboBox combo_Scene;
    private System.Windows.Forms.Button btn_SetSceneLevel;
    private System.Windows.Forms.Button btn_Query_SceneLevel;
    private System.Windows.Forms.Label label115;
    private System.Windows.Forms.Button btn_SetDirectArcPower;
    private System.Windows.Forms.Button btn_QueryFadeTime;
    private System.Windows.Forms.Button btn_StoreFadeTime;
    private System.Windows.Forms.Button btn_QueryArcPower;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Button btn_LightOnAndStepUp;
    private System.Windows.Forms.Button btn_LightStepUp;
    private System.Windows.Forms.Button btn_LightStepDown;
    private System.Windows.Forms.Button btn_LightStepDownAndOff;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Button btn_LightUp;
    private System.Windows.Forms.Button btn_LightDown;
    private System.Windows.Forms.Button btn_QueryFadeRate;
    private System.Windows.Forms.Button btn_SetFadeRate;
    private System.Windows.Forms.Label label21;
    private Common.Controls.ByteControl byteControl_PhysMinLevel;
    private Common.Controls.ByteControl byteControl_SceneLevel;
    private Common.Controls.ByteControl byteControl_Level;
    private Common.Controls.JaNeinControl jaNein_QueryPowerFailure;
    private Common.Controls.JaNeinControl jaNein_QueryMissingAddr;
    private Common.Controls.JaNeinControl jaNein_QueryResetState;
    private Common.Controls.JaNeinControl jaNein_QueryLimitError;
    private Common.Controls.JaNeinControl jaNein_QueryLampPowerOn;
    private Common.Controls.JaNeinControl jaNein_QueryLampFailure;
    private Common.Controls.JaNeinControl jaNein_QueryBallast;
    private System.Windows.Forms.Button btn_StatusQueryPowerFailure;
    private System.Windows.Forms.Button btn_StatusQueryMissingShortAddr;
    private System.Windows.Forms.Button btn_StatusQueryResetState;
    private System.Windows.Forms.Button btn_StatusQueryLimitError;
    private System.Windows.Forms.Button btn_StatusQueryLampPower;
    private System.Windows.Forms.Button btn_StatusQueryLampFailure;
    private System.Windows.Forms.Button btn_StatusQueryBallast;
    private System.Windows.Forms.GroupBox groupBox5;
    private Common.Controls.CheckBoxField check_Status7;
    private Common.Controls.CheckBoxField check_Status6;
    private Common.Controls.CheckBoxField check_Status5;
    private Common.Controls.CheckBoxField check_Status4;
    private Common.Controls.CheckBoxField check_Status3;
    private Common.Controls.CheckBoxField check_Status2;
    private Common.Controls.CheckBoxField check_Status1;
    private Common.Controls.CheckBoxField check_Status0;
    private System.Windows.Forms.Button btn_StatusQueryStatus;
    private System.Windows.Forms.TabPage tabKonfiguration;
    private Common.Controls.ByteControl byteControl_ShortAddress;
    private Common.Controls.ByteControl byteControl_FailureLevel;
    private Common.Controls.ByteControl byteControl_PowerOnLevel;
    private System.Windows.Forms.Label label119;
    private System.Windows.Forms.Button btn_DeleteShortAddress;
    private System.Windows.Forms.Button btn_StoreShortAddress;
    private System.Windows.Forms.Button btn_StoreFailureLevel;
    private System.Windows.Forms.Button btn_QueryFailureLevel;
    private System.Windows.Forms.Button btn_StorePowerOn;
    private System.Windows.Forms.Button btn_QueryPowerOnLevel;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.TabPage tabSonstiges;
    private Common.Controls.ByteControl byteControl_RandomAddL;
    private Common.Controls.ByteControl byteControl_RandomAddM;
    private Common.Controls.ByteControl byteControl_RandomAddH;
    private Common.Controls.ByteControl byteControl_VersionNumber;
    private Common.Controls.ByteControl byteControl_DeviceTyp;
    private System.Windows.Forms.Button btn_QueryRandomAddL;
    private System.Windows.Forms.Button btn_QueryRandomAddM;
    private System.Windows.Forms.Button btn_QueryRandomAddH;
    private System.Windows.Forms.Button btn_QueryDeviceType;
    private System.Windows.Forms.Button btn_QueryVersionNummer;
    private System.Windows.Forms.Button btn_Reset;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.TabPage tabDtr;
    private System.Windows.Forms.GroupBox groupBox8;
    private System.Windows.Forms.Button btn_DtrToShortAddress;
    private System.Windows.Forms.Button btn_DtrToSysFailLevel;
    private System.Windows.Forms.Button btn_DtrToPowerOnLevel;
    private System.Windows.Forms.Button btn_DtrToFadeRate;
    private System.Windows.Forms.Button btn_DtrToFadeTime;
    private System.Windows.Forms.Button btn_DtrToMinLevel;
    private System.Windows.Forms.Button btn_DtrToMaxLevel;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.Button btn_StoreDtr;
    private System.Windows.Forms.Button btn_QueryDTR;
    private System.Windows.Forms.Button btn_StoreLevelAsDtr;
    private System.Windows.Forms.Label label37;
    private Common.Controls.ByteControl byteControl_Dtr;
    private System.Windows.Forms.TabPage tabBitByte;
    private System.Windows.Forms.GroupBox groupBox9;
    private Common.Controls.ByteControl byteControl_LowByte;
    private Common.Controls.ByteControl byteControl_HighByte;
    private System.Windows.Forms.Label label73;
    private System.Windows.Forms.Label label72;
    private System.Windows.Forms.Label label71;
    private System.Windows.Forms.Button btn_BitAktionTwice;
    private System.Windows.Forms.Button btn_BitAktion;
    private System.Windows.Forms.Label label55;
    private System.Windows.Forms.Label label56;
    private System.Windows.Forms.Label label67;
    private System.Windows.Forms.Label label68;
    private System.Windows.Forms.Label label69;
    private System.Windows.Forms.Label label70;
    private System.Windows.Forms.GroupBox groupBox7;
    private Common.Controls.JaNeinControl jaNein_Antwort;
    private Common.Controls.ByteControl byteControl_Antwort;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.GroupBox groupBox1;
    private Common.Controls.ByteControl byteControl_Dtr2;
    private Common.Controls.ByteControl byteControl_Dtr1;
    private System.Windows.Forms.Button btn_StoreDtr2;
    private System.Windows.Forms.Button btn_QueryDTR2;
    private System.Windows.Forms.Button btn_StoreDtr1;
    private System.Windows.Forms.Button btn_QueryDTR1;
    private System.Windows.Forms.Label label50;
    private System.Windows.Forms.Label label51;
    private System.Windows.Forms.TabPage tab_Adressierung;
    private System.Windows.Forms.GroupBox groupBox14;
    private System.Windows.Forms.RadioButton radio_InitialiseOhne;
    private System.Windows.Forms.RadioButton radio_InitialiseAddress;
    private System.Windows.Forms.RadioButton radio_InitialiseAll;
    private System.Windows.Forms.Button btn_Terminate;
    private System.Windows.Forms.Label label_InitialiseTimer;
    private System.Windows.Forms.Button btn_Initialise;
    private System.Windows.Forms.GroupBox groupBox13;
    private Common.Controls.ByteControl byteControl_ExistShortAddress;
    private Common.Controls.JaNeinControl jaNein_ExistShortAddress;
    private System.Windows.Forms.Button btn_QueryShortAddressExist;
    private System.Windows.Forms.Label label113;
    private System.Windows.Forms.GroupBox groupBox10;
    private Common.Controls.JaNeinControl jaNein_Compare;
    private System.Windows.Forms.Label label109;
    private System.Windows.Forms.Label label107;
    private System.Windows.Forms.Label label106;
    private System.Windows.Forms.Button btn_AutoStop;
    private System.Windows.Forms.Button btn_Random;
    private System.Windows.Forms.Label label_Auto;
    private System.Windows.Forms.Button btn_Auto;
    private System.Windows.Forms.Button btn_Withdraw;
    private System.Windows.Forms.Button btn_Compare;
    private System.Windows.Forms.Button btn_SearchLow;
    private System.Windows.Forms.Button btn_SearchMid;
    private System.Windows.Forms.Button btn_SearchHigh;
    private System.Windows.Forms.Label label90;
    private System.Windows.Forms.Label label101;
    private System.Windows.Forms.Label label100;
    private System.Windows.Forms.Label label102;
    private System.Windows.Forms.Label label104;
    private System.Windows.Forms.Label label105;
    private System.Windows.Forms.Label label108;
    private Common.Controls.ByteControl byteControl_SearchAddH;
    private Common.Controls.ByteControl byteControl_SearchAddL;
    private Common.Controls.ByteControl byteControl_SearchAddM;
    private System.Windows.Forms.GroupBox groupBox11;
    private System.Windows.Forms.Button btn_AddressDel;
    private System.Windows.Forms.Button btn_AddSetShortAddress;
    private System.Windows.Forms.Button btn_AddQueryShortAddress;
    private System.Windows.Forms.Label label14;
    private Common.Controls.ByteControl byteControl_SpezShortAddress;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox groupBox15;
    private Common.Controls.ByteControl byteControl_Level2;
    private System.Windows.Forms.Button btn_DapcSequenz;
    private System.Windows.Forms.Button btn_QueryArcPower2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox combo_Address;
    private System.Windows.Forms.Button btn_GotoScene;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.ComboBox combo_Priority;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.GroupBox groupBox18;
    private System.Windows.Forms.GroupBox groupBox17;
    private System.Windows.Forms.GroupBox groupBox16;
    private System.Windows.Forms.Button btn_GroupRemove;
    private System.Windows.Forms.Button btn_GroupAdd;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.ComboBox comboBox_Group;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label13;
    private Common.Controls.ByteControl byteControl_Group0_7;
    private System.Windows.Forms.Button btn_StoreGroup0_7;
    private System.Windows.Forms.Button btn_QueryGoup0_7;
    private System.Windows.Forms.Label label17;
    private Common.Controls.ByteControl byteControl_Group8_15;
    private System.Windows.Forms.Button btn_StoreGroup8_15;
    private System.Windows.Forms.Button btn_QueryGoup8_15;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.ComboBox combo_SceneDtr;
    private System.Windows.Forms.Button btn_SetSceneDtr;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Button btn_PhysicalSelection;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.GroupBox groupBox_Universal;
    private System.Windows.Forms.RadioButton long_UniversalStopbitLow;
    private System.Windows.Forms.RadioButton long_UniversalStopbitHigh;
    private System.Windows.Forms.ComboBox comboBox_UniversalBitSize;
    private Common.Controls.IntControl long_UniversalData;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.Button btn_UniversalSendTwice;
    private System.Windows.Forms.Button btn_UniversalSend;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label36;
    private System.Windows.Forms.Label label38;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label46;
    private System.Windows.Forms.Label label47;
    private System.Windows.Forms.Label label52;
    private System.Windows.Forms.Label label49;
    private System.Windows.Forms.Label label53;
    private System.Windows.Forms.TabPage tabTest;
    private System.Windows.Forms.Button btn_Stop;
    private System.Windows.Forms.Button btn_Start;
    private System.Windows.Forms.Timer testTimer;
    private System.Windows.Forms.GroupBox groupBox19;
    private System.Windows.Forms.GroupBox groupBox20;
    private System.Windows.Forms.Button btn_EnableDeviceType;
    private System.Windows.Forms.Label label10;
    private Common.Controls.ByteControl byteControl_DeviceType;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Button btn_SearchLowFromRandom;
    private System.Windows.Forms.Button btn_SearchMidhFromRandom;
    private System.Windows.Forms.Button btn_SearchHighFromRandom;
    private System.Windows.Forms.Label label30;
    private ByteControl byteControl_FadeTime;
    private ByteControl byteControl_FadeRate;
    private Common.Controls.LabelControl label_FadeTimeInfo;
    private Common.Controls.LabelControl label_FadeRateInfo;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.GroupBox groupBox21;
    private CheckBoxField check_Hex;
    private System.Windows.Forms.Label label59;
    private System.Windows.Forms.Button btn_ReadBank0;
    private System.Windows.Forms.Label label60;
    private Common.Controls.LabelControl label_Bank0_SerialNumber;
    private System.Windows.Forms.Label label61;
    private Common.Controls.LabelControl label_Bank0_Version;
    private System.Windows.Forms.Label label62;
    private Common.Controls.LabelControl label_Bank0_GTIN;
    private System.Windows.Forms.Label label63;
    private Common.Controls.LabelControl label_Bank0_ChecksumSoll;
    private System.Windows.Forms.Label label64;
    private Common.Controls.LabelControl label_Bank0_MaxBank;
    private Common.Controls.LabelControl label_Bank0_Checksum;
    private Common.Controls.LabelControl label_Bank0_MaxAddress;
    private System.Windows.Forms.Label label48;
    private Common.Controls.LabelControl label_Bank0_ExtendedSerialNumber;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.GroupBox groupBox22;
    private System.Windows.Forms.Button btn_Bank1_LampType_2;
    private System.Windows.Forms.Label label77;
    private Common.Controls.ByteControl byteControl_Bank1_LampType_2;
    private System.Windows.Forms.Button btn_Bank1_LampType_1;
    private System.Windows.Forms.Label label76;
    private Common.Controls.ByteControl byteControl_Bank1_LampType_1;
    private System.Windows.Forms.Label label75;
    private Common.Controls.ByteControl byteControl_Bank1_DeviceNumber;
    private System.Windows.Forms.Button btn_Bank1_Subsystem;
    private System.Windows.Forms.Label label74;
    private Common.Controls.ByteControl byteControl_Bank1_Subsystem;
    private Common.Controls.TextBoxControl text_Bank1_SerialNumber;
    private Common.Controls.TextBoxControl text_Bank1_GTIN;
    private System.Windows.Forms.Button btn_bank1_LockByte;
    private System.Windows.Forms.Button btn_Bank1_Serial;
    private System.Windows.Forms.Button btn_Bank1_SetGTIN;
    private System.Windows.Forms.Label label54;
    private System.Windows.Forms.Button btn_ReadBank1;
    private System.Windows.Forms.Label label57;
    private System.Windows.Forms.Label label58;
    private System.Windows.Forms.Label label65;
    private System.Windows.Forms.Label label66;
    private Common.Controls.ByteControl byteControl_Bank1_LockByte;
    private Common.Controls.LabelControl label_Bank1_ChecksumSoll;
    private Common.Controls.LabelControl label_Bank1_Checksum;
    private Common.Controls.LabelControl label_Bank1_MaxAddress;
    private System.Windows.Forms.TabPage tabPage3;
    private System.Windows.Forms.GroupBox groupBox23;
    private System.Windows.Forms.Button btn_bank2_LockByte;
    private System.Windows.Forms.Label label89;
    private System.Windows.Forms.Button btn_ReadBank2;
    private System.Windows.Forms.Label label91;
    private System.Windows.Forms.Label label92;
    private Common.Controls.ByteControl byteControl_Bank2_LockByte;
    private Common.Controls.LabelControl label_Bank2_ChecksumSoll;
    private Common.Controls.LabelControl label_Bank2_Checksum;
    private Common.Controls.LabelControl label_Bank2_MaxAddress;
    private System.Windows.Forms.Label label79;
    private System.Windows.Forms.Label label78;
    private System.Windows.Forms.Label label93;
    private System.Windows.Forms.Label label117;
    private MemoryBankArrayControl memoryBankArrayControl;
    private ControlGearMemoryBank bank0 = new ControlGearMemoryBank(0, 18);
    private ControlGearMemoryBank bank1 = new ControlGearMemoryBank(1, 15);
    private ControlGearMemoryBank bank2 = new ControlGearMemoryBank(2, 22);
    private Common.Controls.ByteControl byteControl_BunkNumber;
    private System.Windows.Forms.Label label118;
    private System.Windows.Forms.Label label120;
    private int lastHighByte = int.MaxValue;

    /// <summary>
    /// Builds the designer controls, hides the test page, and fills the selection lists. It also
    /// clears every display control so that no value is shown until a query answers.
    /// </summary>
    public ConsolePart102Control()
    {
      InitializeComponent();
      // Removes the test page from the tab control after InitializeComponent. The page and its
      // timer and buttons still exist through their fields, but the user cannot reach them.
      tabControl.Controls.Remove(tabTest);
      // Vorbereitung
      text_Bank1_GTIN.Visible = true;
      text_Bank1_SerialNumber.Visible = true;

      // Fills the address list with 0 to 63 (0x40 entries), which is the DALI short address range,
      // and preselects address 0.
      for (int i = 0; i < 0x40; i++)
        combo_Address.Items.Add(i.ToString());
      combo_Address.Text = "0";

      // Clear empties each byte display so that a stale or default value cannot be mistaken for a
      // reply from the gear.
      byteControl_MaxLevel.Clear();
      byteControl_MinLevel.Clear();
      byteControl_PhysMinLevel.Clear();
      byteControl_Level.Clear();
      byteControl_SceneLevel.Clear();
      // The scene, group and scene-from-DTR lists each receive the sixteen values 0 to 15 in the
      // same loop, and each starts at 0.
      for (int i = 0; i < 0x10; i++)
      {
        combo_Scene.Items.Add(i.ToString());
        comboBox_Group.Items.Add(i.ToString());
        combo_SceneDtr.Items.Add(i.ToString());
      }
      combo_Scene.Text = "0";
      comboBox_Group.Text = "0";
      combo_SceneDtr.Text = "0";

      byteControl_FadeTime.Clear();
      byteControl_FadeRate.Clear();

      jaNein_QueryBallast.Clear();
      jaNein_QueryLampFailure.Clear();
      jaNein_QueryLampPowerOn.Clear();
      jaNein_QueryLimitError.Clear();
      jaNein_QueryResetState.Clear();
      jaNein_QueryMissingAddr.Clear();
      jaNein_QueryPowerFailure.Clear();

      byteControl_PowerOnLevel.Clear();
      byteControl_FailureLevel.Clear();

      byteControl_Group0_7.Clear();
      byteControl_Group8_15.Clear();

      byteControl_DeviceTyp.Clear();
      byteControl_VersionNumber.Clear();
      byteControl_RandomAddH.Clear();
      byteControl_RandomAddM.Clear();
      byteControl_RandomAddL.Clear();

      byteControl_Dtr.Clear();
      byteControl_Antwort.Clear();
      jaNein_Antwort.Clear();

      byteControl_Dtr1.Clear();
      byteControl_Dtr2.Clear();

      jaNein_ExistShortAddress.Clear();
      jaNein_Compare.Clear();
      
      byteControl_SpezShortAddress.Clear();

      // The bit-size list offers 0 to 24 inclusive (25 entries). The preselected 16 matches the
      // two-byte frames the buttons on this page send.
      for (int i = 0; i <= 24; i++)
        comboBox_UniversalBitSize.Items.Add(i.ToString());
      comboBox_UniversalBitSize.Text = "16";
    }


    #region Interne Funktionen

    /// <summary>
    /// Completion callback given to every DaliSequence built here. It turns a non-default result
    /// into a readable message for subscribers of OnUpdateInfo.
    /// </summary>
    public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
    {
      // Only a result other than the enum's default value produces a notification; a default
      // result raises no event at all.
      if (result != default(TypeSequenceResult))
      {
        string info = DaliSequence.GetErrorIdText(result);
        // If GetErrorIdText has no text for the code, the enum member name is shown instead, so
        // subscribers always receive a non-empty info string.
        if (string.IsNullOrEmpty(info))
          info = result.ToString();
        if (m_OnUpdateInfo != null)
          m_OnUpdateInfo(this, true, info);
      }
    }

    /// <summary>
    /// Raises OnUpdateInfo with no info text. Every click handler calls it with false before
    /// building its sequence, so subscribers hear about a new action before any error from it
    /// arrives.
    /// </summary>
    private void UpdateInfo(bool replyError)
    {
      if (m_OnUpdateInfo != null)
        m_OnUpdateInfo(this, replyError, null);
    }

    #endregion


    #region aktionen bei einem Timer
    public void AktionTimer()
    {
    }
    #endregion


    /// <summary>
    /// Sends command byte 0x00 to the selected address. HighByteEins sets bit 0, so the gear reads
    /// 0x00 as a command, not as arc level zero.
    /// </summary>
    private void btn_LightOff_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      // The sequence reports its outcome to DaliSequenceResult. Every handler below follows this
      // same pattern of building, filling and sending.
      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x00);
      // The selector performs the send and receives the port container, so the address shown in
      // the selector and the port used always come from the same click.
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Same single-frame pattern as btn_LightOff_Click, with command byte 0x05 for the maximum
    /// button.
    /// </summary>
    private void btn_LightMax_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x05);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Clears the shown maximum level first so an old value is not taken as the new answer, then
    /// queries the gear with 0xA1.
    /// </summary>
    private void btn_QueryMaxLevel_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);
      byteControl_MaxLevel.Clear();

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      // The third argument is the reply callback. It is called for this frame's answer, which lets
      // one sequence mix frames that expect replies with frames that do not.
      sequence.AddTwoByteCommand(selector.HighByteEins, 0xA1, DlgGetMaxLevel);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Reply callback for the 0xA1 query. It passes both the reply type and the byte to SetReplay,
    /// leaving that control to decide how to show a missing or invalid answer next to a real value.
    /// </summary>
    public void DlgGetMaxLevel(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_MaxLevel.SetReplay(replyType, replyValue);
    }


    /// <summary>
    /// Stores a new maximum level in three frames. The entered value goes out first, then the store
    /// command goes twice to the selected gear.
    /// </summary>
    private void btn_StoreMax_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      // This frame uses 0xA3 as its first byte instead of a selector address, which in DALI loads
      // the data transfer register of every gear on the bus with the entered value.
      sequence.AddTwoByteCommand(0xA3, byteControl_MaxLevel.Wert);
      // DALI configuration commands take effect only when received twice in quick succession.
      // Without the repeated 0x2A frame, the gear keeps its old maximum level.
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x2A);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x2A);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Single command frame 0x06 to the selected gear, used for the minimum button.
    /// </summary>
    private void btn_LightMin_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x06);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Clears the minimum display, then queries the gear with 0xA2. The answer arrives through
    /// DlgGetMinLevel.
    /// </summary>
    private void btn_QueryMinLevel_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);
      byteControl_MinLevel.Clear();

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0xA2, DlgGetMinLevel);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Reply callback for the 0xA2 query. It writes the reply into the minimum level control only.
    /// </summary>
    public void DlgGetMinLevel(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_MinLevel.SetReplay(replyType, replyValue);
    }


    /// <summary>
    /// Same three-frame pattern as btn_StoreMax_Click: the value is loaded with 0xA3, then 0x2B is
    /// sent twice. Here the value comes from the minimum level control.
    /// </summary>
    private void btn_StoreMin_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(0xA3, byteControl_MinLevel.Wert);
      // Sent twice for the same reason as in btn_StoreMax_Click; a single frame would not be
      // accepted as a configuration command.
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x2B);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x2B);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Clears the physical minimum display, then queries with 0x9A. This button has no matching
    /// store handler, so the value is read-only here.
    /// </summary>
    private void btn_QueryPhysMinLevel_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);
      byteControl_PhysMinLevel.Clear();

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x9A, DlgGetPhysMinLevel);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Reply callback for 0x9A. It writes into the physical minimum control, which the constructor
    /// cleared at start-up.
    /// </summary>
    public void DlgGetPhysMinLevel(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_PhysMinLevel.SetReplay(replyType, replyValue);
    }


    /// <summary>
    /// Single command frame 0x08 to the selected gear, used for the on-and-step-up button.
    /// </summary>
    private void btn_LightOnAndStepUp_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x08);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Single command frame 0x03 to the selected gear, used for the step-up button.
    /// </summary>
    private void btn_LightStepUp_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x03);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Single command frame 0x04 to the selected gear, used for the step-down button.
    /// </summary>
    private void btn_LightStepDown_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x04);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Single command frame 0x07 to the selected gear, used for the step-down-and-off button.
    /// </summary>
    private void btn_LightStepDownAndOff_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0x07);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// Clears both level displays, because DlgGetLevel fills both of them, then queries the actual
    /// level with 0xA0.
    /// </summary>
    private void btn_QueryArcPower_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);
      byteControl_Level.Clear();
      byteControl_Level2.Clear();

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      sequence.AddTwoByteCommand(selector.HighByteEins, 0xA0, DlgGetLevel);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }


    /// <summary>
    /// One answer updates the level control on the light tab and its twin in the direct arc power
    /// group, so both always show the same reply.
    /// </summary>
    public void DlgGetLevel(byte port, TypeReply replyType, byte replyValue, object tag)
    {
      byteControl_Level.SetReplay(replyType, replyValue);
      byteControl_Level2.SetReplay(replyType, replyValue);
    }


    /// <summary>
    /// Unlike the other handlers, this one uses selector.HighByte instead of HighByteEins, which is
    /// the S0 = 0 form described above, so the second byte is sent as an arc power level. For
    /// example, with address byte 0x04 and a level of 200 entered, the frame is 0x04 0xC8.
    /// </summary>
    private void btn_SetDirectArcPower_Click(object sender, System.EventArgs e)
    {
      UpdateInfo(false);

      DaliSequence sequence = new DaliSequence(DaliSequenceResult);
      // The level is taken from byteControl_Level, the same control that the 0xA0 query fills, so
      // a queried level can be sent straight back unchanged.
      sequence.AddTwoByteCommand(selector.HighByte, byteControl_Level.Wert);
      selector.SendDaliSequence(daliPortContainer, sequence);
    }
  }
}
