/*
 * Builds the control's tabbed pages of level, status, configuration, addressing and memory-bank
 * widgets and wires their click and value-change handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Controls;
using DaliCommunication.Controls;

namespace DaliControlGear
{
    public partial class ConsolePart102Control : UserControl
    {
        /// <summary>
        /// Suspends layout on every container, then ends by calling InitializeComponentPart2, Part3
        /// and Part4 in that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabLightControl = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.byteControl_Level2 = new Common.Controls.ByteControl();
            this.btn_DapcSequenz = new System.Windows.Forms.Button();
            this.btn_QueryArcPower2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.byteControl_PhysMinLevel = new Common.Controls.ByteControl();
            this.byteControl_MinLevel = new Common.Controls.ByteControl();
            this.byteControl_MaxLevel = new Common.Controls.ByteControl();
            this.btn_LightOff = new System.Windows.Forms.Button();
            this.btn_LightMax = new System.Windows.Forms.Button();
            this.btn_QueryPhysMinLevel = new System.Windows.Forms.Button();
            this.btn_QueryMinLevel = new System.Windows.Forms.Button();
            this.btn_LightMin = new System.Windows.Forms.Button();
            this.btn_QueryMaxLevel = new System.Windows.Forms.Button();
            this.btn_StoreMin = new System.Windows.Forms.Button();
            this.btn_StoreMax = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label_FadeTimeInfo = new Common.Controls.LabelControl();
            this.byteControl_FadeTime = new Common.Controls.ByteControl();
            this.btn_GotoScene = new System.Windows.Forms.Button();
            this.byteControl_SceneLevel = new Common.Controls.ByteControl();
            this.byteControl_Level = new Common.Controls.ByteControl();
            this.label116 = new System.Windows.Forms.Label();
            this.combo_Scene = new System.Windows.Forms.ComboBox();
            this.btn_SetSceneLevel = new System.Windows.Forms.Button();
            this.btn_Query_SceneLevel = new System.Windows.Forms.Button();
            this.label115 = new System.Windows.Forms.Label();
            this.btn_SetDirectArcPower = new System.Windows.Forms.Button();
            this.btn_QueryFadeTime = new System.Windows.Forms.Button();
            this.btn_StoreFadeTime = new System.Windows.Forms.Button();
            this.btn_QueryArcPower = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_LightOnAndStepUp = new System.Windows.Forms.Button();
            this.btn_LightStepUp = new System.Windows.Forms.Button();
            this.btn_LightStepDown = new System.Windows.Forms.Button();
            this.btn_LightStepDownAndOff = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label_FadeRateInfo = new Common.Controls.LabelControl();
            this.byteControl_FadeRate = new Common.Controls.ByteControl();
            this.btn_LightUp = new System.Windows.Forms.Button();
            this.btn_LightDown = new System.Windows.Forms.Button();
            this.btn_QueryFadeRate = new System.Windows.Forms.Button();
            this.btn_SetFadeRate = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.jaNein_QueryPowerFailure = new Common.Controls.JaNeinControl();
            this.jaNein_QueryMissingAddr = new Common.Controls.JaNeinControl();
            this.jaNein_QueryResetState = new Common.Controls.JaNeinControl();
            this.jaNein_QueryLimitError = new Common.Controls.JaNeinControl();
            this.jaNein_QueryLampPowerOn = new Common.Controls.JaNeinControl();
            this.jaNein_QueryLampFailure = new Common.Controls.JaNeinControl();
            this.jaNein_QueryBallast = new Common.Controls.JaNeinControl();
            this.btn_StatusQueryPowerFailure = new System.Windows.Forms.Button();
            this.btn_StatusQueryMissingShortAddr = new System.Windows.Forms.Button();
            this.btn_StatusQueryResetState = new System.Windows.Forms.Button();
            this.btn_StatusQueryLimitError = new System.Windows.Forms.Button();
            this.btn_StatusQueryLampPower = new System.Windows.Forms.Button();
            this.btn_StatusQueryLampFailure = new System.Windows.Forms.Button();
            this.btn_StatusQueryBallast = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.check_Status7 = new Common.Controls.CheckBoxField();
            this.check_Status6 = new Common.Controls.CheckBoxField();
            this.check_Status5 = new Common.Controls.CheckBoxField();
            this.check_Status4 = new Common.Controls.CheckBoxField();
            this.check_Status3 = new Common.Controls.CheckBoxField();
            this.check_Status2 = new Common.Controls.CheckBoxField();
            this.check_Status1 = new Common.Controls.CheckBoxField();
            this.check_Status0 = new Common.Controls.CheckBoxField();
            this.btn_StatusQueryStatus = new System.Windows.Forms.Button();
            this.tabKonfiguration = new System.Windows.Forms.TabPage();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.byteControl_Group8_15 = new Common.Controls.ByteControl();
            this.btn_StoreGroup8_15 = new System.Windows.Forms.Button();
            this.btn_QueryGoup8_15 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.byteControl_Group0_7 = new Common.Controls.ByteControl();
            this.btn_StoreGroup0_7 = new System.Windows.Forms.Button();
            this.btn_QueryGoup0_7 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox_Group = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btn_GroupRemove = new System.Windows.Forms.Button();
            this.btn_GroupAdd = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.byteControl_ShortAddress = new Common.Controls.ByteControl();
            this.btn_StoreShortAddress = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.btn_DeleteShortAddress = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.byteControl_FailureLevel = new Common.Controls.ByteControl();
            this.byteControl_PowerOnLevel = new Common.Controls.ByteControl();
            this.btn_StoreFailureLevel = new System.Windows.Forms.Button();
            this.btn_QueryFailureLevel = new System.Windows.Forms.Button();
            this.btn_StorePowerOn = new System.Windows.Forms.Button();
            this.btn_QueryPowerOnLevel = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tabSonstiges = new System.Windows.Forms.TabPage();
            this.label79 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.btn_SearchLowFromRandom = new System.Windows.Forms.Button();
            this.btn_SearchMidhFromRandom = new System.Windows.Forms.Button();
            this.btn_SearchHighFromRandom = new System.Windows.Forms.Button();
            this.btn_QueryRandomAddL = new System.Windows.Forms.Button();
            this.btn_QueryRandomAddM = new System.Windows.Forms.Button();
            this.btn_QueryRandomAddH = new System.Windows.Forms.Button();
            this.btn_QueryDeviceType = new System.Windows.Forms.Button();
            this.btn_QueryVersionNummer = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.byteControl_RandomAddL = new Common.Controls.ByteControl();
            this.byteControl_RandomAddM = new Common.Controls.ByteControl();
            this.byteControl_RandomAddH = new Common.Controls.ByteControl();
            this.byteControl_VersionNumber = new Common.Controls.ByteControl();
            this.byteControl_DeviceTyp = new Common.Controls.ByteControl();
            this.tabDtr = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.byteControl_Dtr2 = new Common.Controls.ByteControl();
            this.byteControl_Dtr1 = new Common.Controls.ByteControl();
            this.btn_StoreDtr2 = new System.Windows.Forms.Button();
            this.btn_QueryDTR2 = new System.Windows.Forms.Button();
            this.btn_StoreDtr1 = new System.Windows.Forms.Button();
            this.btn_QueryDTR1 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.combo_SceneDtr = new System.Windows.Forms.ComboBox();
            this.btn_DtrToShortAddress = new System.Windows.Forms.Button();
            this.btn_SetSceneDtr = new System.Windows.Forms.Button();
            this.btn_DtrToSysFailLevel = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.btn_DtrToPowerOnLevel = new System.Windows.Forms.Button();
            this.btn_DtrToFadeRate = new System.Windows.Forms.Button();
            this.btn_DtrToFadeTime = new System.Windows.Forms.Button();
            this.btn_DtrToMinLevel = new System.Windows.Forms.Button();
            this.btn_DtrToMaxLevel = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.byteControl_Dtr = new Common.Controls.ByteControl();
            this.btn_StoreDtr = new System.Windows.Forms.Button();
            this.btn_QueryDTR = new System.Windows.Forms.Button();
            this.btn_StoreLevelAsDtr = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tabBitByte = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.btn_EnableDeviceType = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.byteControl_DeviceType = new Common.Controls.ByteControl();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Universal = new System.Windows.Forms.GroupBox();
            this.long_UniversalStopbitHigh = new System.Windows.Forms.RadioButton();
            this.long_UniversalStopbitLow = new System.Windows.Forms.RadioButton();
            this.label52 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.comboBox_UniversalBitSize = new System.Windows.Forms.ComboBox();
            this.long_UniversalData = new Common.Controls.IntControl();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.btn_UniversalSendTwice = new System.Windows.Forms.Button();
            this.btn_UniversalSend = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.combo_Priority = new System.Windows.Forms.ComboBox();
            this.byteControl_LowByte = new Common.Controls.ByteControl();
            this.byteControl_HighByte = new Common.Controls.ByteControl();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.btn_BitAktionTwice = new System.Windows.Forms.Button();
            this.btn_BitAktion = new System.Windows.Forms.Button();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.jaNein_Antwort = new Common.Controls.JaNeinControl();
            this.byteControl_Antwort = new Common.Controls.ByteControl();
            this.label6 = new System.Windows.Forms.Label();
            this.tab_Adressierung = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btn_PhysicalSelection = new System.Windows.Forms.Button();
            this.byteControl_SpezShortAddress = new Common.Controls.ByteControl();
            this.btn_AddressDel = new System.Windows.Forms.Button();
            this.btn_AddSetShortAddress = new System.Windows.Forms.Button();
            this.btn_AddQueryShortAddress = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.byteControl_SearchAddL = new Common.Controls.ByteControl();
            this.byteControl_SearchAddM = new Common.Controls.ByteControl();
            this.byteControl_SearchAddH = new Common.Controls.ByteControl();
            this.jaNein_Compare = new Common.Controls.JaNeinControl();
            this.label109 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.btn_AutoStop = new System.Windows.Forms.Button();
            this.btn_Random = new System.Windows.Forms.Button();
            this.label_Auto = new System.Windows.Forms.Label();
            this.btn_Auto = new System.Windows.Forms.Button();
            this.btn_Withdraw = new System.Windows.Forms.Button();
            this.btn_Compare = new System.Windows.Forms.Button();
            this.btn_SearchLow = new System.Windows.Forms.Button();
            this.btn_SearchMid = new System.Windows.Forms.Button();
            this.btn_SearchHigh = new System.Windows.Forms.Button();
            this.label90 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.byteControl_ExistShortAddress = new Common.Controls.ByteControl();
            this.jaNein_ExistShortAddress = new Common.Controls.JaNeinControl();
            this.btn_QueryShortAddressExist = new System.Windows.Forms.Button();
            this.label113 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.combo_Address = new System.Windows.Forms.ComboBox();
            this.radio_InitialiseOhne = new System.Windows.Forms.RadioButton();
            this.radio_InitialiseAddress = new System.Windows.Forms.RadioButton();
            this.radio_InitialiseAll = new System.Windows.Forms.RadioButton();
            this.btn_Terminate = new System.Windows.Forms.Button();
            this.label_InitialiseTimer = new System.Windows.Forms.Label();
            this.btn_Initialise = new System.Windows.Forms.Button();
            this.tabTest = new System.Windows.Forms.TabPage();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label_Bank0_ExtendedSerialNumber = new Common.Controls.LabelControl();
            this.check_Hex = new Common.Controls.CheckBoxField();
            this.label59 = new System.Windows.Forms.Label();
            this.btn_ReadBank0 = new System.Windows.Forms.Button();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label_Bank0_SerialNumber = new Common.Controls.LabelControl();
            this.label_Bank0_Version = new Common.Controls.LabelControl();
            this.label_Bank0_GTIN = new Common.Controls.LabelControl();
            this.label_Bank0_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank0_MaxBank = new Common.Controls.LabelControl();
            this.label_Bank0_Checksum = new Common.Controls.LabelControl();
            this.label_Bank0_MaxAddress = new Common.Controls.LabelControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.btn_Bank1_LampType_2 = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.byteControl_Bank1_LampType_2 = new Common.Controls.ByteControl();
            this.btn_Bank1_LampType_1 = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.byteControl_Bank1_LampType_1 = new Common.Controls.ByteControl();
            this.label75 = new System.Windows.Forms.Label();
            this.byteControl_Bank1_DeviceNumber = new Common.Controls.ByteControl();
            this.btn_Bank1_Subsystem = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.byteControl_Bank1_Subsystem = new Common.Controls.ByteControl();
            this.btn_bank1_LockByte = new System.Windows.Forms.Button();
            this.btn_Bank1_Serial = new System.Windows.Forms.Button();
            this.btn_Bank1_SetGTIN = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.btn_ReadBank1 = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.text_Bank1_SerialNumber = new Common.Controls.TextBoxControl();
            this.text_Bank1_GTIN = new Common.Controls.TextBoxControl();
            this.byteControl_Bank1_LockByte = new Common.Controls.ByteControl();
            this.label_Bank1_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank1_Checksum = new Common.Controls.LabelControl();
            this.label_Bank1_MaxAddress = new Common.Controls.LabelControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.memoryBankArrayControl = new DaliCommunication.Controls.MemoryBankArrayControl();
            this.label120 = new System.Windows.Forms.Label();
            this.byteControl_BunkNumber = new Common.Controls.ByteControl();
            this.btn_bank2_LockByte = new System.Windows.Forms.Button();
            this.label89 = new System.Windows.Forms.Label();
            this.btn_ReadBank2 = new System.Windows.Forms.Button();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_LockByte = new Common.Controls.ByteControl();
            this.label_Bank2_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank2_Checksum = new Common.Controls.LabelControl();
            this.label_Bank2_MaxAddress = new Common.Controls.LabelControl();
            this.testTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabLightControl.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabStatus.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabKonfiguration.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabSonstiges.SuspendLayout();
            this.tabDtr.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabBitByte.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox_Universal.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tab_Adressierung.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabTest.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabLightControl);
            this.tabControl.Controls.Add(this.tabStatus);
            this.tabControl.Controls.Add(this.tabKonfiguration);
            this.tabControl.Controls.Add(this.tabSonstiges);
            this.tabControl.Controls.Add(this.tabDtr);
            this.tabControl.Controls.Add(this.tabBitByte);
            this.tabControl.Controls.Add(this.tab_Adressierung);
            this.tabControl.Controls.Add(this.tabTest);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(436, 478);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.TabSelectedIndexChanged);
            // 
            // tabLightControl
            // 
            this.tabLightControl.Controls.Add(this.groupBox15);
            this.tabLightControl.Controls.Add(this.groupBox12);
            this.tabLightControl.Controls.Add(this.groupBox4);
            this.tabLightControl.Controls.Add(this.groupBox2);
            this.tabLightControl.Controls.Add(this.groupBox3);
            this.tabLightControl.Location = new System.Drawing.Point(4, 22);
            this.tabLightControl.Name = "tabLightControl";
            this.tabLightControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabLightControl.Size = new System.Drawing.Size(428, 452);
            this.tabLightControl.TabIndex = 0;
            this.tabLightControl.Text = "Level";
            this.tabLightControl.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.Controls.Add(this.byteControl_Level2);
            this.groupBox15.Controls.Add(this.btn_DapcSequenz);
            this.groupBox15.Controls.Add(this.btn_QueryArcPower2);
            this.groupBox15.Controls.Add(this.label5);
            this.groupBox15.Location = new System.Drawing.Point(8, 396);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(412, 52);
            this.groupBox15.TabIndex = 76;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "DAPC-Sequence";
            // 
            // byteControl_Level2
            // 
            this.byteControl_Level2.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Level2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Level2.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Level2.DefaultWert = 0;
            this.byteControl_Level2.IgnoreInvalidValues = false;
            this.byteControl_Level2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
            this.byteControl_Level2.InputMask = true;
            this.byteControl_Level2.InputMaskEnable = true;
            this.byteControl_Level2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Level2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Level2.Location = new System.Drawing.Point(220, 16);
            this.byteControl_Level2.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Level2.MaxWert = 255;
            this.byteControl_Level2.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Level2.MinWert = 0;
            this.byteControl_Level2.Name = "byteControl_Level2";
            this.byteControl_Level2.ReadOnly = false;
            this.byteControl_Level2.ShowDisableForMask = false;
            this.byteControl_Level2.ShowInvalid = false;
            this.byteControl_Level2.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Level2.StartWithOne = false;
            this.byteControl_Level2.TabIndex = 1;
            this.byteControl_Level2.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Level2.Valid = false;
            this.byteControl_Level2.ValidEnable = false;
            this.byteControl_Level2.Wert = 0;
            // 
            // btn_DapcSequenz
            // 
            this.btn_DapcSequenz.Location = new System.Drawing.Point(304, 16);
            this.btn_DapcSequenz.Name = "btn_DapcSequenz";
            this.btn_DapcSequenz.Size = new System.Drawing.Size(96, 21);
            this.btn_DapcSequenz.TabIndex = 2;
            this.btn_DapcSequenz.Text = "--> Level";
            this.btn_DapcSequenz.Click += new System.EventHandler(this.btn_DapcSequenz_Click);
            // 
            // btn_QueryArcPower2
            // 
            this.btn_QueryArcPower2.Location = new System.Drawing.Point(116, 16);
            this.btn_QueryArcPower2.Name = "btn_QueryArcPower2";
            this.btn_QueryArcPower2.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryArcPower2.TabIndex = 0;
            this.btn_QueryArcPower2.Text = "Level?";
            this.btn_QueryArcPower2.Click += new System.EventHandler(this.btn_QueryArcPower_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label5.Location = new System.Drawing.Point(112, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(292, 12);
            this.label5.TabIndex = 94;
            // 
            // groupBox12
            // 
            this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox12.Controls.Add(this.byteControl_PhysMinLevel);
            this.groupBox12.Controls.Add(this.byteControl_MinLevel);
            this.groupBox12.Controls.Add(this.byteControl_MaxLevel);
            this.groupBox12.Controls.Add(this.btn_LightOff);
            this.groupBox12.Controls.Add(this.btn_LightMax);
            this.groupBox12.Controls.Add(this.btn_QueryPhysMinLevel);
            this.groupBox12.Controls.Add(this.btn_QueryMinLevel);
            this.groupBox12.Controls.Add(this.btn_LightMin);
            this.groupBox12.Controls.Add(this.btn_QueryMaxLevel);
            this.groupBox12.Controls.Add(this.btn_StoreMin);
            this.groupBox12.Controls.Add(this.btn_StoreMax);
            this.groupBox12.Controls.Add(this.label1);
            this.groupBox12.Controls.Add(this.label4);
            this.groupBox12.Controls.Add(this.label24);
            this.groupBox12.Location = new System.Drawing.Point(8, 8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(412, 136);
            this.groupBox12.TabIndex = 75;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Direkt";
            // 
            // byteControl_PhysMinLevel
            // 
            this.byteControl_PhysMinLevel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_PhysMinLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_PhysMinLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_PhysMinLevel.DefaultWert = 0;
            this.byteControl_PhysMinLevel.IgnoreInvalidValues = false;
            this.byteControl_PhysMinLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
            this.byteControl_PhysMinLevel.InputMask = true;
            this.byteControl_PhysMinLevel.InputMaskEnable = true;
            this.byteControl_PhysMinLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_PhysMinLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_PhysMinLevel.Location = new System.Drawing.Point(220, 108);
            this.byteControl_PhysMinLevel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_PhysMinLevel.MaxWert = 255;
            this.byteControl_PhysMinLevel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_PhysMinLevel.MinWert = 0;
            this.byteControl_PhysMinLevel.Name = "byteControl_PhysMinLevel";
            this.byteControl_PhysMinLevel.ReadOnly = true;
            this.byteControl_PhysMinLevel.ShowDisableForMask = false;
            this.byteControl_PhysMinLevel.ShowInvalid = false;
            this.byteControl_PhysMinLevel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_PhysMinLevel.StartWithOne = false;
            this.byteControl_PhysMinLevel.TabIndex = 10;
            this.byteControl_PhysMinLevel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_PhysMinLevel.Valid = false;
            this.byteControl_PhysMinLevel.ValidEnable = false;
            this.byteControl_PhysMinLevel.Wert = 0;
            // 
            // byteControl_MinLevel
            // 
            this.byteControl_MinLevel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_MinLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.byteControlLevelShow;
            this.byteControl_MinLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_MinLevel.DefaultWert = 0;
            this.byteControl_MinLevel.IgnoreInvalidValues = false;
            this.byteControl_MinLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
            this.byteControl_MinLevel.InputMask = true;
            this.byteControl_MinLevel.InputMaskEnable = true;
            this.byteControl_MinLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_MinLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_MinLevel.Location = new System.Drawing.Point(220, 80);
            this.byteControl_MinLevel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_MinLevel.MaxWert = 255;
            this.byteControl_MinLevel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_MinLevel.MinWert = 0;
            this.byteControl_MinLevel.Name = "byteControl_MinLevel";
            this.byteControl_MinLevel.ReadOnly = false;
            this.byteControl_MinLevel.ShowDisableForMask = false;
            this.byteControl_MinLevel.ShowInvalid = false;
            this.byteControl_MinLevel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_MinLevel.StartWithOne = false;
            this.byteControl_MinLevel.TabIndex = 7;
            this.byteControl_MinLevel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_MinLevel.Valid = false;
            this.byteControl_MinLevel.ValidEnable = false;
            this.byteControl_MinLevel.Wert = 0;
            // 
            // byteControl_MaxLevel
            // 
            this.byteControl_MaxLevel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_MaxLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.byteControlLevelShow;
            this.byteControl_MaxLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_MaxLevel.DefaultWert = 0;
            this.byteControl_MaxLevel.IgnoreInvalidValues = false;
            this.byteControl_MaxLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
            this.byteControl_MaxLevel.InputMask = true;
            this.byteControl_MaxLevel.InputMaskEnable = true;
            this.byteControl_MaxLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_MaxLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_MaxLevel.Location = new System.Drawing.Point(220, 52);
            this.byteControl_MaxLevel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_MaxLevel.MaxWert = 255;
            this.byteControl_MaxLevel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_MaxLevel.MinWert = 0;
            this.byteControl_MaxLevel.Name = "byteControl_MaxLevel";
            this.byteControl_MaxLevel.ReadOnly = false;
            this.byteControl_MaxLevel.ShowDisableForMask = false;
            this.byteControl_MaxLevel.ShowInvalid = false;
            this.byteControl_MaxLevel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_MaxLevel.StartWithOne = false;
            this.byteControl_MaxLevel.TabIndex = 3;
            this.byteControl_MaxLevel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_MaxLevel.Valid = false;
            this.byteControl_MaxLevel.ValidEnable = false;
            this.byteControl_MaxLevel.Wert = 0;
            // 
            // btn_LightOff
            // 
            this.btn_LightOff.Location = new System.Drawing.Point(8, 20);
            this.btn_LightOff.Name = "btn_LightOff";
            this.btn_LightOff.Size = new System.Drawing.Size(96, 22);
            this.btn_LightOff.TabIndex = 0;
            this.btn_LightOff.Text = "Off";
            this.btn_LightOff.Click += new System.EventHandler(this.btn_LightOff_Click);
            // 
            // btn_LightMax
            // 
            this.btn_LightMax.Location = new System.Drawing.Point(8, 52);
            this.btn_LightMax.Name = "btn_LightMax";
            this.btn_LightMax.Size = new System.Drawing.Size(96, 21);
            this.btn_LightMax.TabIndex = 1;
            this.btn_LightMax.Text = " Max Level";
            this.btn_LightMax.Click += new System.EventHandler(this.btn_LightMax_Click);
            // 
            // btn_QueryPhysMinLevel
            // 
            this.btn_QueryPhysMinLevel.Location = new System.Drawing.Point(116, 108);
            this.btn_QueryPhysMinLevel.Name = "btn_QueryPhysMinLevel";
            this.btn_QueryPhysMinLevel.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryPhysMinLevel.TabIndex = 9;
            this.btn_QueryPhysMinLevel.Text = "Phys. Min Level?";
            this.btn_QueryPhysMinLevel.Click += new System.EventHandler(this.btn_QueryPhysMinLevel_Click);
            // 
            // btn_QueryMinLevel
            // 
            this.btn_QueryMinLevel.Location = new System.Drawing.Point(116, 80);
            this.btn_QueryMinLevel.Name = "btn_QueryMinLevel";
            this.btn_QueryMinLevel.Size = new System.Drawing.Size(96, 22);
            this.btn_QueryMinLevel.TabIndex = 6;
            this.btn_QueryMinLevel.Text = "Min Level?";
            this.btn_QueryMinLevel.Click += new System.EventHandler(this.btn_QueryMinLevel_Click);
            // 
            // btn_LightMin
            // 
            this.btn_LightMin.Location = new System.Drawing.Point(8, 80);
            this.btn_LightMin.Name = "btn_LightMin";
            this.btn_LightMin.Size = new System.Drawing.Size(96, 21);
            this.btn_LightMin.TabIndex = 5;
            this.btn_LightMin.Text = "Min Level";
            this.btn_LightMin.Click += new System.EventHandler(this.btn_LightMin_Click);
            // 
            // btn_QueryMaxLevel
            // 
            this.btn_QueryMaxLevel.Location = new System.Drawing.Point(116, 52);
            this.btn_QueryMaxLevel.Name = "btn_QueryMaxLevel";
            this.btn_QueryMaxLevel.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryMaxLevel.TabIndex = 2;
            this.btn_QueryMaxLevel.Text = "Max Level?";
            this.btn_QueryMaxLevel.Click += new System.EventHandler(this.btn_QueryMaxLevel_Click);
            // 
            // btn_StoreMin
            // 
            this.btn_StoreMin.Location = new System.Drawing.Point(304, 80);
            this.btn_StoreMin.Name = "btn_StoreMin";
            this.btn_StoreMin.Size = new System.Drawing.Size(96, 21);
            this.btn_StoreMin.TabIndex = 8;
            this.btn_StoreMin.Text = "--> Min Level";
            this.btn_StoreMin.Click += new System.EventHandler(this.btn_StoreMin_Click);
            // 
            // btn_StoreMax
            // 
            this.btn_StoreMax.Location = new System.Drawing.Point(304, 52);
            this.btn_StoreMax.Name = "btn_StoreMax";
            this.btn_StoreMax.Size = new System.Drawing.Size(96, 21);
            this.btn_StoreMax.TabIndex = 4;
            this.btn_StoreMax.Text = "--> Max Level";
            this.btn_StoreMax.Click += new System.EventHandler(this.btn_StoreMax_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label1.Location = new System.Drawing.Point(4, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 12);
            this.label1.TabIndex = 71;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label4.Location = new System.Drawing.Point(4, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(400, 12);
            this.label4.TabIndex = 72;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label24.Location = new System.Drawing.Point(112, 112);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(188, 12);
            this.label24.TabIndex = 76;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label_FadeTimeInfo);
            this.groupBox4.Controls.Add(this.byteControl_FadeTime);
            this.groupBox4.Controls.Add(this.btn_GotoScene);
            this.groupBox4.Controls.Add(this.byteControl_SceneLevel);
            this.groupBox4.Controls.Add(this.byteControl_Level);
            this.groupBox4.Controls.Add(this.label116);
            this.groupBox4.Controls.Add(this.combo_Scene);
            this.groupBox4.Controls.Add(this.btn_SetSceneLevel);
            this.groupBox4.Controls.Add(this.btn_Query_SceneLevel);
            this.groupBox4.Controls.Add(this.label115);
            this.groupBox4.Controls.Add(this.btn_SetDirectArcPower);
            this.groupBox4.Controls.Add(this.btn_QueryFadeTime);
            this.groupBox4.Controls.Add(this.btn_StoreFadeTime);
            this.groupBox4.Controls.Add(this.btn_QueryArcPower);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Location = new System.Drawing.Point(8, 196);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(412, 112);
            this.groupBox4.TabIndex = 73;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Fade Time";
            // 
            // label_FadeTimeInfo
            // 
            this.label_FadeTimeInfo.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label_FadeTimeInfo.Location = new System.Drawing.Point(248, 76);
            this.label_FadeTimeInfo.Name = "label_FadeTimeInfo";
            this.label_FadeTimeInfo.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label_FadeTimeInfo.SaveEnabled = true;
            this.label_FadeTimeInfo.Size = new System.Drawing.Size(52, 20);
            this.label_FadeTimeInfo.TabIndex = 95;
            this.label_FadeTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_FadeTime
            // 
            this.byteControl_FadeTime.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_FadeTime.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_FadeTime.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_FadeTime.DefaultWert = 0;
            this.byteControl_FadeTime.IgnoreInvalidValues = false;
            this.byteControl_FadeTime.InputFilter = Common.Controls.TypByteFormatInputFilter.Decimal;
            this.byteControl_FadeTime.InputMask = true;
            this.byteControl_FadeTime.InputMaskEnable = true;
            this.byteControl_FadeTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_FadeTime.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_FadeTime.Location = new System.Drawing.Point(216, 76);
            this.byteControl_FadeTime.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_FadeTime.MaxWert = 15;
            this.byteControl_FadeTime.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_FadeTime.MinWert = 0;
            this.byteControl_FadeTime.Name = "byteControl_FadeTime";
            this.byteControl_FadeTime.ReadOnly = false;
            this.byteControl_FadeTime.ShowDisableForMask = false;
            this.byteControl_FadeTime.ShowInvalid = false;
            this.byteControl_FadeTime.Size = new System.Drawing.Size(28, 20);
            this.byteControl_FadeTime.StartWithOne = false;
            this.byteControl_FadeTime.TabIndex = 78;
            this.byteControl_FadeTime.TextBackColor = System.Drawing.Color.White;
            this.byteControl_FadeTime.Valid = false;
            this.byteControl_FadeTime.ValidEnable = false;
            this.byteControl_FadeTime.Wert = 0;
            this.byteControl_FadeTime.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_FadeTime_OnWertChange);
            // 
            // btn_GotoScene
            // 
            this.btn_GotoScene.Location = new System.Drawing.Point(12, 76);
            this.btn_GotoScene.Name = "btn_GotoScene";
            this.btn_GotoScene.Size = new System.Drawing.Size(42, 21);
            this.btn_GotoScene.TabIndex = 1;
            this.btn_GotoScene.Text = "GoTo";
            this.btn_GotoScene.Click += new System.EventHandler(this.btn_GotoScene_Click);
            // 
            // byteControl_SceneLevel
            // 
            this.byteControl_SceneLevel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_SceneLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_SceneLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_SceneLevel.DefaultWert = 0;
            this.byteControl_SceneLevel.IgnoreInvalidValues = false;
            this.byteControl_SceneLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
            this.byteControl_SceneLevel.InputMask = true;
            this.byteControl_SceneLevel.InputMaskEnable = true;
            this.byteControl_SceneLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_SceneLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_SceneLevel.Location = new System.Drawing.Point(220, 44);
            this.byteControl_SceneLevel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_SceneLevel.MaxWert = 255;
            this.byteControl_SceneLevel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_SceneLevel.MinWert = 0;
            this.byteControl_SceneLevel.Name = "byteControl_SceneLevel";
            this.byteControl_SceneLevel.ReadOnly = false;
            this.byteControl_SceneLevel.ShowDisableForMask = false;
            this.byteControl_SceneLevel.ShowInvalid = false;
            this.byteControl_SceneLevel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_SceneLevel.StartWithOne = false;
            this.byteControl_SceneLevel.TabIndex = 5;
            this.byteControl_SceneLevel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_SceneLevel.Valid = false;
            this.byteControl_SceneLevel.ValidEnable = false;
            this.byteControl_SceneLevel.Wert = 0;
            // 
            // byteControl_Level
            // 
            this.byteControl_Level.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Level.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Level.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Level.DefaultWert = 0;
            this.byteControl_Level.IgnoreInvalidValues = false;
            this.byteControl_Level.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
            this.byteControl_Level.InputMask = true;
            this.byteControl_Level.InputMaskEnable = true;
            this.byteControl_Level.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Level.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Level.Location = new System.Drawing.Point(220, 16);
            this.byteControl_Level.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Level.MaxWert = 255;
            this.byteControl_Level.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Level.MinWert = 0;
            this.byteControl_Level.Name = "byteControl_Level";
            this.byteControl_Level.ReadOnly = false;
            this.byteControl_Level.ShowDisableForMask = false;
            this.byteControl_Level.ShowInvalid = false;
            this.byteControl_Level.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Level.StartWithOne = false;
            this.byteControl_Level.TabIndex = 1;
            this.byteControl_Level.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Level.Valid = false;
            this.byteControl_Level.ValidEnable = false;
            this.byteControl_Level.Wert = 0;
            // 
            // label116
            // 
            this.label116.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label116.Location = new System.Drawing.Point(8, 44);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(44, 20);
            this.label116.TabIndex = 87;
            this.label116.Text = "Scene:";
            this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // combo_Scene
            // 
            this.combo_Scene.Location = new System.Drawing.Point(56, 44);
            this.combo_Scene.Name = "combo_Scene";
            this.combo_Scene.Size = new System.Drawing.Size(44, 21);
            this.combo_Scene.TabIndex = 3;
            // 
            // btn_SetSceneLevel
            // 
            this.btn_SetSceneLevel.Location = new System.Drawing.Point(304, 44);
            this.btn_SetSceneLevel.Name = "btn_SetSceneLevel";
            this.btn_SetSceneLevel.Size = new System.Drawing.Size(96, 21);
            this.btn_SetSceneLevel.TabIndex = 6;
            this.btn_SetSceneLevel.Text = "--> Scene Level";
            this.btn_SetSceneLevel.Click += new System.EventHandler(this.btn_SetSceneLevel_Click);
            // 
            // btn_Query_SceneLevel
            // 
            this.btn_Query_SceneLevel.Location = new System.Drawing.Point(116, 44);
            this.btn_Query_SceneLevel.Name = "btn_Query_SceneLevel";
            this.btn_Query_SceneLevel.Size = new System.Drawing.Size(96, 21);
            this.btn_Query_SceneLevel.TabIndex = 4;
            this.btn_Query_SceneLevel.Text = "Scene Level?";
            this.btn_Query_SceneLevel.Click += new System.EventHandler(this.btn_Query_SceneLevel_Click);
            // 
            // label115
            // 
            this.label115.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label115.Location = new System.Drawing.Point(4, 48);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(400, 12);
            this.label115.TabIndex = 84;
            // 
            // btn_SetDirectArcPower
            // 
            this.btn_SetDirectArcPower.Location = new System.Drawing.Point(304, 16);
            this.btn_SetDirectArcPower.Name = "btn_SetDirectArcPower";
            this.btn_SetDirectArcPower.Size = new System.Drawing.Size(96, 21);
            this.btn_SetDirectArcPower.TabIndex = 2;
            this.btn_SetDirectArcPower.Text = "--> Level";
            this.btn_SetDirectArcPower.Click += new System.EventHandler(this.btn_SetDirectArcPower_Click);
            // 
            // btn_QueryFadeTime
            // 
            this.btn_QueryFadeTime.Location = new System.Drawing.Point(116, 76);
            this.btn_QueryFadeTime.Name = "btn_QueryFadeTime";
            this.btn_QueryFadeTime.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryFadeTime.TabIndex = 7;
            this.btn_QueryFadeTime.Text = "Fade Time?";
            this.btn_QueryFadeTime.Click += new System.EventHandler(this.btn_QueryFadeTime_Click);
            // 
            // btn_StoreFadeTime
            // 
            this.btn_StoreFadeTime.Location = new System.Drawing.Point(304, 76);
            this.btn_StoreFadeTime.Name = "btn_StoreFadeTime";
            this.btn_StoreFadeTime.Size = new System.Drawing.Size(96, 21);
            this.btn_StoreFadeTime.TabIndex = 9;
            this.btn_StoreFadeTime.Text = "-->  Fade Time";
            this.btn_StoreFadeTime.Click += new System.EventHandler(this.btn_StoreFadeTime_Click);
            // 
            // btn_QueryArcPower
            // 
            this.btn_QueryArcPower.Location = new System.Drawing.Point(116, 16);
            this.btn_QueryArcPower.Name = "btn_QueryArcPower";
            this.btn_QueryArcPower.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryArcPower.TabIndex = 0;
            this.btn_QueryArcPower.Text = "Level?";
            this.btn_QueryArcPower.Click += new System.EventHandler(this.btn_QueryArcPower_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label19.Location = new System.Drawing.Point(112, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(292, 12);
            this.label19.TabIndex = 73;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label20.Location = new System.Drawing.Point(112, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(292, 12);
            this.label20.TabIndex = 74;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label7.Location = new System.Drawing.Point(8, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 12);
            this.label7.TabIndex = 94;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btn_LightOnAndStepUp);
            this.groupBox2.Controls.Add(this.btn_LightStepUp);
            this.groupBox2.Controls.Add(this.btn_LightStepDown);
            this.groupBox2.Controls.Add(this.btn_LightStepDownAndOff);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Location = new System.Drawing.Point(8, 148);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(412, 44);
            this.groupBox2.TabIndex = 74;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Up/Down";
            // 
            // btn_LightOnAndStepUp
            // 
            this.btn_LightOnAndStepUp.Location = new System.Drawing.Point(8, 16);
            this.btn_LightOnAndStepUp.Name = "btn_LightOnAndStepUp";
            this.btn_LightOnAndStepUp.Size = new System.Drawing.Size(80, 21);
            this.btn_LightOnAndStepUp.TabIndex = 0;
            this.btn_LightOnAndStepUp.Text = "On && Up";
            this.btn_LightOnAndStepUp.Click += new System.EventHandler(this.btn_LightOnAndStepUp_Click);
            // 
            // btn_LightStepUp
            // 
            this.btn_LightStepUp.Location = new System.Drawing.Point(100, 16);
            this.btn_LightStepUp.Name = "btn_LightStepUp";
            this.btn_LightStepUp.Size = new System.Drawing.Size(80, 21);
            this.btn_LightStepUp.TabIndex = 1;
            this.btn_LightStepUp.Text = "Step Up";
            this.btn_LightStepUp.Click += new System.EventHandler(this.btn_LightStepUp_Click);
            // 
            // btn_LightStepDown
            // 
            this.btn_LightStepDown.Location = new System.Drawing.Point(228, 16);
            this.btn_LightStepDown.Name = "btn_LightStepDown";
            this.btn_LightStepDown.Size = new System.Drawing.Size(80, 21);
            this.btn_LightStepDown.TabIndex = 2;
            this.btn_LightStepDown.Text = "Step Down";
            this.btn_LightStepDown.Click += new System.EventHandler(this.btn_LightStepDown_Click);
            // 
            // btn_LightStepDownAndOff
            // 
            this.btn_LightStepDownAndOff.Location = new System.Drawing.Point(320, 16);
            this.btn_LightStepDownAndOff.Name = "btn_LightStepDownAndOff";
            this.btn_LightStepDownAndOff.Size = new System.Drawing.Size(80, 21);
            this.btn_LightStepDownAndOff.TabIndex = 3;
            this.btn_LightStepDownAndOff.Text = "Dow. && Off";
            this.btn_LightStepDownAndOff.Click += new System.EventHandler(this.btn_LightStepDownAndOff_Click);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label22.Location = new System.Drawing.Point(4, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(180, 12);
            this.label22.TabIndex = 76;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label23.Location = new System.Drawing.Point(224, 20);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(180, 12);
            this.label23.TabIndex = 77;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label_FadeRateInfo);
            this.groupBox3.Controls.Add(this.byteControl_FadeRate);
            this.groupBox3.Controls.Add(this.btn_LightUp);
            this.groupBox3.Controls.Add(this.btn_LightDown);
            this.groupBox3.Controls.Add(this.btn_QueryFadeRate);
            this.groupBox3.Controls.Add(this.btn_SetFadeRate);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Location = new System.Drawing.Point(8, 312);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(412, 72);
            this.groupBox3.TabIndex = 72;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Fade Rate";
            // 
            // label_FadeRateInfo
            // 
            this.label_FadeRateInfo.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label_FadeRateInfo.Location = new System.Drawing.Point(248, 28);
            this.label_FadeRateInfo.Name = "label_FadeRateInfo";
            this.label_FadeRateInfo.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label_FadeRateInfo.SaveEnabled = true;
            this.label_FadeRateInfo.Size = new System.Drawing.Size(52, 20);
            this.label_FadeRateInfo.TabIndex = 96;
            this.label_FadeRateInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_FadeRate
            // 
            this.byteControl_FadeRate.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_FadeRate.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_FadeRate.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_FadeRate.DefaultWert = 0;
            this.byteControl_FadeRate.IgnoreInvalidValues = false;
            this.byteControl_FadeRate.InputFilter = Common.Controls.TypByteFormatInputFilter.Decimal;
            this.byteControl_FadeRate.InputMask = true;
            this.byteControl_FadeRate.InputMaskEnable = true;
            this.byteControl_FadeRate.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_FadeRate.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_FadeRate.Location = new System.Drawing.Point(216, 28);
            this.byteControl_FadeRate.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_FadeRate.MaxWert = 15;
            this.byteControl_FadeRate.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_FadeRate.MinWert = 0;
            this.byteControl_FadeRate.Name = "byteControl_FadeRate";
            this.byteControl_FadeRate.ReadOnly = false;
            this.byteControl_FadeRate.ShowDisableForMask = false;
            this.byteControl_FadeRate.ShowInvalid = false;
            this.byteControl_FadeRate.Size = new System.Drawing.Size(28, 20);
            this.byteControl_FadeRate.StartWithOne = false;
            this.byteControl_FadeRate.TabIndex = 79;
            this.byteControl_FadeRate.TextBackColor = System.Drawing.Color.White;
            this.byteControl_FadeRate.Valid = false;
            this.byteControl_FadeRate.ValidEnable = false;
            this.byteControl_FadeRate.Wert = 0;
            this.byteControl_FadeRate.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_FadeRate_OnWertChange);
            // 
            // btn_LightUp
            // 
            this.btn_LightUp.Location = new System.Drawing.Point(8, 16);
            this.btn_LightUp.Name = "btn_LightUp";
            this.btn_LightUp.Size = new System.Drawing.Size(96, 21);
            this.btn_LightUp.TabIndex = 0;
            this.btn_LightUp.Text = "Up";
            this.btn_LightUp.Click += new System.EventHandler(this.btn_LightUp_Click);
            // 
            // btn_LightDown
            // 
            this.btn_LightDown.Location = new System.Drawing.Point(8, 44);
            this.btn_LightDown.Name = "btn_LightDown";
            this.btn_LightDown.Size = new System.Drawing.Size(96, 22);
            this.btn_LightDown.TabIndex = 1;
            this.btn_LightDown.Text = "Down";
            this.btn_LightDown.Click += new System.EventHandler(this.btn_LightDown_Click);
            // 
            // btn_QueryFadeRate
            // 
            this.btn_QueryFadeRate.Location = new System.Drawing.Point(116, 28);
            this.btn_QueryFadeRate.Name = "btn_QueryFadeRate";
            this.btn_QueryFadeRate.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryFadeRate.TabIndex = 2;
            this.btn_QueryFadeRate.Text = "Fade Rate?";
            this.btn_QueryFadeRate.Click += new System.EventHandler(this.btn_QueryFadeRate_Click);
            // 
            // btn_SetFadeRate
            // 
            this.btn_SetFadeRate.Location = new System.Drawing.Point(304, 28);
            this.btn_SetFadeRate.Name = "btn_SetFadeRate";
            this.btn_SetFadeRate.Size = new System.Drawing.Size(96, 21);
            this.btn_SetFadeRate.TabIndex = 4;
            this.btn_SetFadeRate.Text = "--> Fade Rate";
            this.btn_SetFadeRate.Click += new System.EventHandler(this.btn_SetFadeRate_Click);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.label21.Location = new System.Drawing.Point(112, 32);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(292, 12);
            this.label21.TabIndex = 75;
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.jaNein_QueryPowerFailure);
            this.tabStatus.Controls.Add(this.jaNein_QueryMissingAddr);
            this.tabStatus.Controls.Add(this.jaNein_QueryResetState);
            this.tabStatus.Controls.Add(this.jaNein_QueryLimitError);
            this.tabStatus.Controls.Add(this.jaNein_QueryLampPowerOn);
            this.tabStatus.Controls.Add(this.jaNein_QueryLampFailure);
            this.tabStatus.Controls.Add(this.jaNein_QueryBallast);
            this.tabStatus.Controls.Add(this.btn_StatusQueryPowerFailure);
            this.tabStatus.Controls.Add(this.btn_StatusQueryMissingShortAddr);
            this.tabStatus.Controls.Add(this.btn_StatusQueryResetState);
            this.tabStatus.Controls.Add(this.btn_StatusQueryLimitError);
            this.tabStatus.Controls.Add(this.btn_StatusQueryLampPower);
            this.tabStatus.Controls.Add(this.btn_StatusQueryLampFailure);
            this.tabStatus.Controls.Add(this.btn_StatusQueryBallast);
            this.tabStatus.Controls.Add(this.groupBox5);
            this.tabStatus.Location = new System.Drawing.Point(4, 22);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatus.Size = new System.Drawing.Size(428, 452);
            this.tabStatus.TabIndex = 1;
            this.tabStatus.Text = "Status";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // jaNein_QueryPowerFailure
            // 
            this.jaNein_QueryPowerFailure.Location = new System.Drawing.Point(132, 192);
            this.jaNein_QueryPowerFailure.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_QueryPowerFailure.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_QueryPowerFailure.Name = "jaNein_QueryPowerFailure";
            this.jaNein_QueryPowerFailure.Size = new System.Drawing.Size(48, 21);
            this.jaNein_QueryPowerFailure.TabIndex = 127;
            this.jaNein_QueryPowerFailure.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.jaNein_QueryPowerFailure.Valid = false;
            this.jaNein_QueryPowerFailure.ValidEnable = false;
            this.jaNein_QueryPowerFailure.Wert = false;
            // 
            // jaNein_QueryMissingAddr
            // 
            this.jaNein_QueryMissingAddr.Location = new System.Drawing.Point(132, 172);
            this.jaNein_QueryMissingAddr.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_QueryMissingAddr.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_QueryMissingAddr.Name = "jaNein_QueryMissingAddr";
            this.jaNein_QueryMissingAddr.Size = new System.Drawing.Size(48, 21);
            this.jaNein_QueryMissingAddr.TabIndex = 126;
            this.jaNein_QueryMissingAddr.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.jaNein_QueryMissingAddr.Valid = false;
            this.jaNein_QueryMissingAddr.ValidEnable = false;
            this.jaNein_QueryMissingAddr.Wert = false;
            // 
            // jaNein_QueryResetState
            // 
            this.jaNein_QueryResetState.Location = new System.Drawing.Point(132, 152);
            this.jaNein_QueryResetState.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_QueryResetState.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_QueryResetState.Name = "jaNein_QueryResetState";
            this.jaNein_QueryResetState.Size = new System.Drawing.Size(48, 21);
            this.jaNein_QueryResetState.TabIndex = 125;
            this.jaNein_QueryResetState.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.jaNein_QueryResetState.Valid = false;
            this.jaNein_QueryResetState.ValidEnable = false;
            this.jaNein_QueryResetState.Wert = false;
            // 
            // jaNein_QueryLimitError
            // 
            this.jaNein_QueryLimitError.Location = new System.Drawing.Point(132, 108);
            this.jaNein_QueryLimitError.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_QueryLimitError.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_QueryLimitError.Name = "jaNein_QueryLimitError";
            this.jaNein_QueryLimitError.Size = new System.Drawing.Size(48, 21);
            this.jaNein_QueryLimitError.TabIndex = 124;
            this.jaNein_QueryLimitError.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.jaNein_QueryLimitError.Valid = false;
            this.jaNein_QueryLimitError.ValidEnable = false;
            this.jaNein_QueryLimitError.Wert = false;
            // 
            // jaNein_QueryLampPowerOn
            // 
            this.jaNein_QueryLampPowerOn.Location = new System.Drawing.Point(132, 88);
            this.jaNein_QueryLampPowerOn.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_QueryLampPowerOn.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_QueryLampPowerOn.Name = "jaNein_QueryLampPowerOn";
            this.jaNein_QueryLampPowerOn.Size = new System.Drawing.Size(48, 21);
            this.jaNein_QueryLampPowerOn.TabIndex = 123;
            this.jaNein_QueryLampPowerOn.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
