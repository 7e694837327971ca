/*
 * Builds the tabbed control layout, wires buttons to click handlers, then continues setup through
 * InitializeComponentPart2 to Part5.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Common.Controls;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v2 : UserControl
    {
        /// <summary>
        /// Layout is suspended on every container before its children are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Data = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.byteControl_EventLow = new Common.Controls.ByteControl();
            this.labelControl_LowEvent = new Common.Controls.LabelControl();
            this.btn_EventLow = new System.Windows.Forms.Button();
            this.label75 = new System.Windows.Forms.Label();
            this.uShortControl_Event = new Common.Controls.UShortControl();
            this.labelControl_Event = new Common.Controls.LabelControl();
            this.btn_QueryEvent = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.byteControl_DisplayValueChannel = new Common.Controls.ByteControl();
            this.btn_SetDisplayValue = new System.Windows.Forms.Button();
            this.btn_QueryDisplayValue = new System.Windows.Forms.Button();
            this.byteControl_DisplayValue = new Common.Controls.ByteControl();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.byteControl_SignalChannel = new Common.Controls.ByteControl();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.btn_SilenceModeStop = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_SilenceModeStart = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_SignalDisable = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_SignalEnable = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.uShortControl_16bitValue = new Common.Controls.UShortControl();
            this.labelControl_16bitValue = new Common.Controls.LabelControl();
            this.labelControl_8bitValue = new Common.Controls.LabelControl();
            this.label36 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.btn_QueryResolution = new System.Windows.Forms.Button();
            this.byteControl_InputValueChannel = new Common.Controls.ByteControl();
            this.label32 = new System.Windows.Forms.Label();
            this.byteControl_Resolution = new Common.Controls.ByteControl();
            this.label12 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.btn_Query16bitValue = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.byteControl_8bitValue = new Common.Controls.ByteControl();
            this.btn_Query8bitValue = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage_Configuration = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btn_QueryChannelSize = new System.Windows.Forms.Button();
            this.byteControl_ChannelSize = new Common.Controls.ByteControl();
            this.btn_QueryPlugAndPlayType = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.byteControl_PlugAndPlayType = new Common.Controls.ByteControl();
            this.uShortControl_ConfigurationId = new Common.Controls.UShortControl();
            this.label8 = new System.Windows.Forms.Label();
            this.uShortControl_ConfigFeature = new Common.Controls.UShortControl();
            this.btn_QueryConfigFeature = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.byteControl_ChannelConfiguration = new Common.Controls.ByteControl();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_SetConfigurationID = new System.Windows.Forms.Button();
            this.btn_QueryConfigurationID = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.panel_Pir = new System.Windows.Forms.Panel();
            this.byteControl_PirDeadTime = new Common.Controls.ByteControl();
            this.label74 = new System.Windows.Forms.Label();
            this.labelControl_PirFeature = new Common.Controls.LabelControl();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.panel_Button = new System.Windows.Forms.Panel();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.check_ButtonSelect_7 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_7 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_6 = new Common.Controls.CheckBoxField();
            this.label65 = new System.Windows.Forms.Label();
            this.check_ButtonSelect_5 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_6 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_4 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_5 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_3 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_4 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_2 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_3 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_1 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_0 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_2 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_1 = new Common.Controls.CheckBoxField();
            this.check_ButtonFeature_0 = new Common.Controls.CheckBoxField();
            this.label64 = new System.Windows.Forms.Label();
            this.panel_Sensor = new System.Windows.Forms.Panel();
            this.checkBox_SensorPlugPlay = new Common.Controls.CheckBoxField();
            this.label77 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.tabPage_Status = new System.Windows.Forms.TabPage();
            this.label127 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.btn_StatusChannelQueryInTheLoop = new System.Windows.Forms.Button();
            this.label88 = new System.Windows.Forms.Label();
            this.btn_StatusChannelQuerySignalGeneration = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.check_StatusChannel5 = new Common.Controls.CheckBoxField();
            this.check_StatusChannel2 = new Common.Controls.CheckBoxField();
            this.btn_StatusQueryStatusChannel = new System.Windows.Forms.Button();
            this.btn_StatusQueryMissingShortAddress = new System.Windows.Forms.Button();
            this.btn_StatusQueryInTheLoop = new System.Windows.Forms.Button();
            this.btn_StatusQuerySilenceMode = new System.Windows.Forms.Button();
            this.btn_StatusQuerySignalGeneration = new System.Windows.Forms.Button();
            this.btn_StatusQueryFailure = new System.Windows.Forms.Button();
            this.btn_StatusQueryInputDevice = new System.Windows.Forms.Button();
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
            this.label87 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.byteControl_ChannelStatus = new Common.Controls.ByteControl();
            this.jaNein_StatusQueryMissingShortAddress = new Common.Controls.JaNeinControl();
            this.jaNein_StatusQueryInTheLoop = new Common.Controls.JaNeinControl();
            this.jaNein_StatusQuerySilenceMode = new Common.Controls.JaNeinControl();
            this.jaNein_StatusQuerySignalGeneration = new Common.Controls.JaNeinControl();
            this.jaNein_StatusQueryFailure = new Common.Controls.JaNeinControl();
            this.jaNein_StatusQueryInputDevice = new Common.Controls.JaNeinControl();
            this.jaNein_StatusChannelQueryInTheLoop = new Common.Controls.JaNeinControl();
            this.jaNein_StatusChannelQuerySignalGeneration = new Common.Controls.JaNeinControl();
            this.tabPage_Misc = new System.Windows.Forms.TabPage();
            this.label131 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.btn_IdentifySelectedDevice = new System.Windows.Forms.Button();
            this.label83 = new System.Windows.Forms.Label();
            this.btn_IdentifyDevice = new System.Windows.Forms.Button();
            this.label82 = new System.Windows.Forms.Label();
            this.btn_DeliveryReset = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.byteControl_ShortAddress = new Common.Controls.ByteControl();
            this.btn_StoreShortAddress = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.btn_DeleteShortAddress = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.btn_QueryRandomAddL = new System.Windows.Forms.Button();
            this.btn_QueryRandomAddM = new System.Windows.Forms.Button();
            this.btn_QueryRandomAddH = new System.Windows.Forms.Button();
            this.btn_QueryVersionNummer = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.byteControl_RandomAddL = new Common.Controls.ByteControl();
            this.byteControl_RandomAddM = new Common.Controls.ByteControl();
            this.byteControl_RandomAddH = new Common.Controls.ByteControl();
            this.byteControl_VersionNumber = new Common.Controls.ByteControl();
            this.tabPage_Dtr = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.byteControl_Dtr2 = new Common.Controls.ByteControl();
            this.byteControl_Dtr1 = new Common.Controls.ByteControl();
            this.btn_StoreDtr2 = new System.Windows.Forms.Button();
            this.btn_QueryDTR2 = new System.Windows.Forms.Button();
            this.btn_StoreDtr1 = new System.Windows.Forms.Button();
            this.btn_QueryDTR1 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.byteControl_Dtr = new Common.Controls.ByteControl();
            this.btn_StoreDtr = new System.Windows.Forms.Button();
            this.btn_QueryDTR = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.tabPage_Addressing = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btn_PhysicalSelection = new System.Windows.Forms.Button();
            this.label84 = new System.Windows.Forms.Label();
            this.byteControl_SpezShortAddress = new Common.Controls.ByteControl();
            this.btn_AddressDel = new System.Windows.Forms.Button();
            this.btn_AddSetShortAddress = new System.Windows.Forms.Button();
            this.btn_AddQueryShortAddress = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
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
            this.tabPage_MemoryBank0 = new System.Windows.Forms.TabPage();
            this.byteControl_WriteValue = new Common.Controls.ByteControl();
            this.label135 = new System.Windows.Forms.Label();
            this.btn_CmdWrite = new System.Windows.Forms.Button();
            this.btn_MakeSerial = new System.Windows.Forms.Button();
            this.btn_WriteSerialNumber = new System.Windows.Forms.Button();
            this.label132 = new System.Windows.Forms.Label();
            this.btn_CmdRead = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.check_Hex = new Common.Controls.CheckBoxField();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btn_ReadBank0 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label_Bank0_IndexInputDevice = new Common.Controls.LabelControl();
            this.label_Bank0_NumberDevices = new Common.Controls.LabelControl();
            this.label_Bank0_CurrentSupplied = new Common.Controls.LabelControl();
            this.label_Bank0_CurrentConsumtion = new Common.Controls.LabelControl();
            this.label_Bank0_SerialNumber = new Common.Controls.LabelControl();
            this.label_Bank0_Version = new Common.Controls.LabelControl();
            this.label_Bank0_GTIN = new Common.Controls.LabelControl();
            this.label_Bank0_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank0_MaxBank = new Common.Controls.LabelControl();
            this.label_Bank0_Checksum = new Common.Controls.LabelControl();
            this.label_Bank0_MaxAddress = new Common.Controls.LabelControl();
            this.text_SerialNumber = new Common.Controls.TextBoxControl();
            this.tabPage_MemoryBank1 = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.text_Bank1_SerialNumber = new Common.Controls.TextBoxControl();
            this.text_Bank1_GTIN = new Common.Controls.TextBoxControl();
            this.btn_bank1_LockByte = new System.Windows.Forms.Button();
            this.btn_Bank1_Serial = new System.Windows.Forms.Button();
            this.btn_Bank1_SetGTIN = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.btn_ReadBank1 = new System.Windows.Forms.Button();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.byteControl_Bank1_LockByte = new Common.Controls.ByteControl();
            this.label_Bank1_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank1_Checksum = new Common.Controls.LabelControl();
            this.label_Bank1_MaxAddress = new Common.Controls.LabelControl();
            this.tabPage_MemoryBank2 = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label117 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.labelControl_Bank2Torverex_ChannelSize = new Common.Controls.LabelControl();
            this.labelControl_Bank2Torverex_Serial = new Common.Controls.LabelControl();
            this.labelControl_Bank2Torverex_Gtin = new Common.Controls.LabelControl();
            this.btn_bank2_Add22 = new System.Windows.Forms.Button();
            this.label114 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add22 = new Common.Controls.ByteControl();
            this.btn_bank2_Add21 = new System.Windows.Forms.Button();
            this.label112 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add21 = new Common.Controls.ByteControl();
            this.btn_bank2_Add20 = new System.Windows.Forms.Button();
            this.label111 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add20 = new Common.Controls.ByteControl();
            this.btn_bank2_Add19 = new System.Windows.Forms.Button();
            this.label110 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add19 = new Common.Controls.ByteControl();
            this.btn_bank2_Add18 = new System.Windows.Forms.Button();
            this.label103 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add18 = new Common.Controls.ByteControl();
            this.btn_bank2_Add17 = new System.Windows.Forms.Button();
            this.label99 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add17 = new Common.Controls.ByteControl();
            this.btn_bank2_Add16 = new System.Windows.Forms.Button();
            this.label98 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add16 = new Common.Controls.ByteControl();
            this.btn_bank2_Add15 = new System.Windows.Forms.Button();
            this.label97 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add15 = new Common.Controls.ByteControl();
            this.btn_bank2_Add14 = new System.Windows.Forms.Button();
            this.label96 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add14 = new Common.Controls.ByteControl();
            this.btn_bank2_Add13 = new System.Windows.Forms.Button();
            this.label95 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add13 = new Common.Controls.ByteControl();
            this.btn_bank2_Add12 = new System.Windows.Forms.Button();
            this.label94 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add12 = new Common.Controls.ByteControl();
            this.btn_bank2_Add11 = new System.Windows.Forms.Button();
            this.btn_bank2_Add10 = new System.Windows.Forms.Button();
            this.btn_bank2_Add9 = new System.Windows.Forms.Button();
            this.btn_bank2_Add8 = new System.Windows.Forms.Button();
            this.btn_bank2_Add7 = new System.Windows.Forms.Button();
            this.btn_bank2_Add6 = new System.Windows.Forms.Button();
            this.btn_bank2_Add5 = new System.Windows.Forms.Button();
            this.btn_bank2_Add4 = new System.Windows.Forms.Button();
            this.btn_bank2_Add3 = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.btn_bank2_LockByte = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.btn_ReadBank2 = new System.Windows.Forms.Button();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_Add11 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add10 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add9 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add8 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add7 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add6 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add5 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add4 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_Add3 = new Common.Controls.ByteControl();
            this.byteControl_Bank2_LockByte = new Common.Controls.ByteControl();
            this.label_Bank2_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank2_Checksum = new Common.Controls.LabelControl();
            this.label_Bank2_MaxAddress = new Common.Controls.LabelControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.timerRepeatControl = new DaliCommunication.Controls.TimerRepeatControl();
            this.label133 = new System.Windows.Forms.Label();
            this.byteControl_TestEventChannel = new Common.Controls.ByteControl();
            this.btn_SetTestEvent = new System.Windows.Forms.Button();
            this.byteControl_TestEvent = new Common.Controls.ByteControl();
            this.label134 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.selector = new DaliCommunication.Controls.HighByteControl2();
            this.tabControl1.SuspendLayout();
            this.tabPage_Data.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage_Configuration.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel_Pir.SuspendLayout();
            this.panel_Button.SuspendLayout();
            this.panel_Sensor.SuspendLayout();
            this.tabPage_Status.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage_Misc.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.tabPage_Dtr.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage_Addressing.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.tabPage_MemoryBank0.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage_MemoryBank1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPage_MemoryBank2.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Data);
            this.tabControl1.Controls.Add(this.tabPage_Configuration);
            this.tabControl1.Controls.Add(this.tabPage_Status);
            this.tabControl1.Controls.Add(this.tabPage_Misc);
            this.tabControl1.Controls.Add(this.tabPage_Dtr);
            this.tabControl1.Controls.Add(this.tabPage_Addressing);
            this.tabControl1.Controls.Add(this.tabPage_MemoryBank0);
            this.tabControl1.Controls.Add(this.tabPage_MemoryBank1);
            this.tabControl1.Controls.Add(this.tabPage_MemoryBank2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(515, 479);
            this.tabControl1.TabIndex = 65;
            // 
            // tabPage_Data
            // 
            this.tabPage_Data.Controls.Add(this.groupBox1);
            this.tabPage_Data.Controls.Add(this.groupBox3);
            this.tabPage_Data.Controls.Add(this.groupBox4);
            this.tabPage_Data.Controls.Add(this.groupBox2);
            this.tabPage_Data.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Data.Name = "tabPage_Data";
            this.tabPage_Data.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Data.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Data.TabIndex = 0;
            this.tabPage_Data.Text = "Data";
            this.tabPage_Data.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.byteControl_EventLow);
            this.groupBox1.Controls.Add(this.labelControl_LowEvent);
            this.groupBox1.Controls.Add(this.btn_EventLow);
            this.groupBox1.Controls.Add(this.label75);
            this.groupBox1.Controls.Add(this.uShortControl_Event);
            this.groupBox1.Controls.Add(this.labelControl_Event);
            this.groupBox1.Controls.Add(this.btn_QueryEvent);
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Location = new System.Drawing.Point(8, 152);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(492, 112);
            this.groupBox1.TabIndex = 255;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Last Event";
            // 
            // byteControl_EventLow
            // 
            this.byteControl_EventLow.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_EventLow.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_EventLow.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_EventLow.DefaultWert = 0;
            this.byteControl_EventLow.IgnoreInvalidValues = false;
            this.byteControl_EventLow.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_EventLow.InputMask = true;
            this.byteControl_EventLow.InputMaskEnable = true;
            this.byteControl_EventLow.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_EventLow.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_EventLow.Location = new System.Drawing.Point(124, 80);
            this.byteControl_EventLow.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_EventLow.MaxWert = 255;
            this.byteControl_EventLow.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_EventLow.MinWert = 0;
            this.byteControl_EventLow.Name = "byteControl_EventLow";
            this.byteControl_EventLow.ReadOnly = false;
            this.byteControl_EventLow.ShowDisableForMask = false;
            this.byteControl_EventLow.ShowInvalid = false;
            this.byteControl_EventLow.Size = new System.Drawing.Size(76, 20);
            this.byteControl_EventLow.StartWithOne = false;
            this.byteControl_EventLow.TabIndex = 271;
            this.byteControl_EventLow.TextBackColor = System.Drawing.Color.White;
            this.byteControl_EventLow.Valid = false;
            this.byteControl_EventLow.ValidEnable = false;
            this.byteControl_EventLow.Wert = 0;
            // 
            // labelControl_LowEvent
            // 
            this.labelControl_LowEvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_LowEvent.Location = new System.Drawing.Point(212, 76);
            this.labelControl_LowEvent.Name = "labelControl_LowEvent";
            this.labelControl_LowEvent.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_LowEvent.Size = new System.Drawing.Size(240, 28);
            this.labelControl_LowEvent.TabIndex = 270;
            this.labelControl_LowEvent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_EventLow
            // 
            this.btn_EventLow.Location = new System.Drawing.Point(16, 80);
            this.btn_EventLow.Name = "btn_EventLow";
            this.btn_EventLow.Size = new System.Drawing.Size(96, 21);
            this.btn_EventLow.TabIndex = 268;
            this.btn_EventLow.Text = "Event Low?";
            this.btn_EventLow.Click += new System.EventHandler(this.btn_EventLow_Click);
            // 
            // label75
            // 
            this.label75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label75.Location = new System.Drawing.Point(12, 84);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(204, 12);
            this.label75.TabIndex = 269;
            // 
            // uShortControl_Event
            // 
            this.uShortControl_Event.DefaultWert = 0;
            this.uShortControl_Event.Dtr1 = 0;
            this.uShortControl_Event.Dtr2 = 0;
            this.uShortControl_Event.High = 0;
            this.uShortControl_Event.InputMask = true;
            this.uShortControl_Event.InputMaskEnable = true;
            this.uShortControl_Event.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_Event.Location = new System.Drawing.Point(124, 28);
            this.uShortControl_Event.Low = 0;
            this.uShortControl_Event.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_Event.MaxWert = 65535;
            this.uShortControl_Event.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_Event.MinWert = 0;
            this.uShortControl_Event.Name = "uShortControl_Event";
            this.uShortControl_Event.ReadOnly = false;
            this.uShortControl_Event.Size = new System.Drawing.Size(76, 20);
            this.uShortControl_Event.TabIndex = 265;
            this.uShortControl_Event.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_Event.Valid = false;
            this.uShortControl_Event.ValidEnable = false;
            this.uShortControl_Event.Wert = 0;
            // 
            // labelControl_Event
            // 
            this.labelControl_Event.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_Event.Location = new System.Drawing.Point(212, 16);
            this.labelControl_Event.Name = "labelControl_Event";
            this.labelControl_Event.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_Event.Size = new System.Drawing.Size(240, 48);
            this.labelControl_Event.TabIndex = 264;
            this.labelControl_Event.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_QueryEvent
            // 
            this.btn_QueryEvent.Location = new System.Drawing.Point(16, 28);
            this.btn_QueryEvent.Name = "btn_QueryEvent";
            this.btn_QueryEvent.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryEvent.TabIndex = 77;
            this.btn_QueryEvent.Text = "Event?";
            this.btn_QueryEvent.Click += new System.EventHandler(this.btn_QueryEvent_Click);
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label42.Location = new System.Drawing.Point(12, 32);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(204, 12);
            this.label42.TabIndex = 79;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.byteControl_DisplayValueChannel);
            this.groupBox3.Controls.Add(this.btn_SetDisplayValue);
            this.groupBox3.Controls.Add(this.btn_QueryDisplayValue);
            this.groupBox3.Controls.Add(this.byteControl_DisplayValue);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Location = new System.Drawing.Point(8, 272);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(492, 68);
            this.groupBox3.TabIndex = 250;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Display Value";
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(12, 28);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 20);
            this.label35.TabIndex = 252;
            this.label35.Text = "  Channel:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // byteControl_DisplayValueChannel
            // 
            this.byteControl_DisplayValueChannel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_DisplayValueChannel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_DisplayValueChannel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_DisplayValueChannel.DefaultWert = 0;
            this.byteControl_DisplayValueChannel.IgnoreInvalidValues = false;
            this.byteControl_DisplayValueChannel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_DisplayValueChannel.InputMask = true;
            this.byteControl_DisplayValueChannel.InputMaskEnable = true;
            this.byteControl_DisplayValueChannel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_DisplayValueChannel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_DisplayValueChannel.Location = new System.Drawing.Point(80, 28);
            this.byteControl_DisplayValueChannel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_DisplayValueChannel.MaxWert = 255;
            this.byteControl_DisplayValueChannel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_DisplayValueChannel.MinWert = 0;
            this.byteControl_DisplayValueChannel.Name = "byteControl_DisplayValueChannel";
            this.byteControl_DisplayValueChannel.ReadOnly = false;
            this.byteControl_DisplayValueChannel.ShowDisableForMask = false;
            this.byteControl_DisplayValueChannel.ShowInvalid = false;
            this.byteControl_DisplayValueChannel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_DisplayValueChannel.StartWithOne = false;
            this.byteControl_DisplayValueChannel.TabIndex = 254;
            this.byteControl_DisplayValueChannel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_DisplayValueChannel.Valid = false;
            this.byteControl_DisplayValueChannel.ValidEnable = false;
            this.byteControl_DisplayValueChannel.Wert = 0;
            // 
            // btn_SetDisplayValue
            // 
            this.btn_SetDisplayValue.Location = new System.Drawing.Point(376, 28);
            this.btn_SetDisplayValue.Name = "btn_SetDisplayValue";
            this.btn_SetDisplayValue.Size = new System.Drawing.Size(96, 21);
            this.btn_SetDisplayValue.TabIndex = 248;
            this.btn_SetDisplayValue.Text = "-> Display Value";
            this.btn_SetDisplayValue.Click += new System.EventHandler(this.btn_SetDisplayValue_Click);
            // 
            // btn_QueryDisplayValue
            // 
            this.btn_QueryDisplayValue.Location = new System.Drawing.Point(180, 28);
            this.btn_QueryDisplayValue.Name = "btn_QueryDisplayValue";
            this.btn_QueryDisplayValue.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryDisplayValue.TabIndex = 247;
            this.btn_QueryDisplayValue.Text = "Display Value?";
            this.btn_QueryDisplayValue.Click += new System.EventHandler(this.btn_QueryDisplayValue_Click);
            // 
            // byteControl_DisplayValue
            // 
            this.byteControl_DisplayValue.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_DisplayValue.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_DisplayValue.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_DisplayValue.DefaultWert = 0;
            this.byteControl_DisplayValue.IgnoreInvalidValues = false;
            this.byteControl_DisplayValue.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_DisplayValue.InputMask = true;
            this.byteControl_DisplayValue.InputMaskEnable = true;
            this.byteControl_DisplayValue.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_DisplayValue.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_DisplayValue.Location = new System.Drawing.Point(288, 28);
            this.byteControl_DisplayValue.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_DisplayValue.MaxWert = 255;
            this.byteControl_DisplayValue.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_DisplayValue.MinWert = 0;
            this.byteControl_DisplayValue.Name = "byteControl_DisplayValue";
            this.byteControl_DisplayValue.ReadOnly = false;
            this.byteControl_DisplayValue.ShowDisableForMask = false;
            this.byteControl_DisplayValue.ShowInvalid = false;
            this.byteControl_DisplayValue.Size = new System.Drawing.Size(76, 20);
            this.byteControl_DisplayValue.StartWithOne = false;
            this.byteControl_DisplayValue.TabIndex = 249;
            this.byteControl_DisplayValue.TextBackColor = System.Drawing.Color.White;
            this.byteControl_DisplayValue.Valid = false;
            this.byteControl_DisplayValue.ValidEnable = false;
            this.byteControl_DisplayValue.Wert = 0;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label18.Location = new System.Drawing.Point(64, 32);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(412, 12);
            this.label18.TabIndex = 245;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.byteControl_SignalChannel);
            this.groupBox4.Controls.Add(this.label92);
            this.groupBox4.Controls.Add(this.label93);
            this.groupBox4.Controls.Add(this.btn_SilenceModeStop);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.btn_SilenceModeStart);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.btn_SignalDisable);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.btn_SignalEnable);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(8, 348);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(493, 100);
            this.groupBox4.TabIndex = 259;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Signal";
            // 
            // byteControl_SignalChannel
            // 
            this.byteControl_SignalChannel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_SignalChannel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_SignalChannel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_SignalChannel.DefaultWert = 0;
            this.byteControl_SignalChannel.IgnoreInvalidValues = false;
            this.byteControl_SignalChannel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_SignalChannel.InputMask = true;
            this.byteControl_SignalChannel.InputMaskEnable = true;
            this.byteControl_SignalChannel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_SignalChannel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_SignalChannel.Location = new System.Drawing.Point(80, 24);
            this.byteControl_SignalChannel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_SignalChannel.MaxWert = 255;
            this.byteControl_SignalChannel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_SignalChannel.MinWert = 0;
            this.byteControl_SignalChannel.Name = "byteControl_SignalChannel";
            this.byteControl_SignalChannel.ReadOnly = false;
            this.byteControl_SignalChannel.ShowDisableForMask = false;
            this.byteControl_SignalChannel.ShowInvalid = false;
            this.byteControl_SignalChannel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_SignalChannel.StartWithOne = false;
            this.byteControl_SignalChannel.TabIndex = 261;
            this.byteControl_SignalChannel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_SignalChannel.Valid = false;
            this.byteControl_SignalChannel.ValidEnable = false;
            this.byteControl_SignalChannel.Wert = 0;
            // 
            // label92
            // 
            this.label92.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label92.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.Location = new System.Drawing.Point(12, 24);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(60, 20);
            this.label92.TabIndex = 260;
            this.label92.Text = "  Channel:";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label93
            // 
            this.label93.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label93.Location = new System.Drawing.Point(36, 28);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(144, 12);
            this.label93.TabIndex = 259;
            // 
            // btn_SilenceModeStop
            // 
            this.btn_SilenceModeStop.Location = new System.Drawing.Point(376, 60);
            this.btn_SilenceModeStop.Name = "btn_SilenceModeStop";
            this.btn_SilenceModeStop.Size = new System.Drawing.Size(96, 21);
            this.btn_SilenceModeStop.TabIndex = 165;
            this.btn_SilenceModeStop.Text = "Stop";
            this.btn_SilenceModeStop.Click += new System.EventHandler(this.btn_SilenceModeStop_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label3.Location = new System.Drawing.Point(168, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 20);
            this.label3.TabIndex = 164;
            this.label3.Text = "Silence Mode";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_SilenceModeStart
            // 
            this.btn_SilenceModeStart.Location = new System.Drawing.Point(268, 60);
            this.btn_SilenceModeStart.Name = "btn_SilenceModeStart";
            this.btn_SilenceModeStart.Size = new System.Drawing.Size(96, 21);
            this.btn_SilenceModeStart.TabIndex = 162;
            this.btn_SilenceModeStart.Text = "Start";
            this.btn_SilenceModeStart.Click += new System.EventHandler(this.btn_SilenceModeStart_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label4.Location = new System.Drawing.Point(180, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(296, 12);
            this.label4.TabIndex = 163;
            // 
            // btn_SignalDisable
            // 
            this.btn_SignalDisable.Location = new System.Drawing.Point(376, 24);
            this.btn_SignalDisable.Name = "btn_SignalDisable";
            this.btn_SignalDisable.Size = new System.Drawing.Size(96, 21);
            this.btn_SignalDisable.TabIndex = 161;
            this.btn_SignalDisable.Text = "Disable";
            this.btn_SignalDisable.Click += new System.EventHandler(this.btn_SignalDisable_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(168, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 20);
            this.label1.TabIndex = 160;
            this.label1.Text = "Signale";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_SignalEnable
            // 
            this.btn_SignalEnable.Location = new System.Drawing.Point(268, 24);
            this.btn_SignalEnable.Name = "btn_SignalEnable";
            this.btn_SignalEnable.Size = new System.Drawing.Size(96, 21);
            this.btn_SignalEnable.TabIndex = 130;
            this.btn_SignalEnable.Text = "Enable";
            this.btn_SignalEnable.Click += new System.EventHandler(this.btn_SignalEnable_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(180, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(296, 12);
            this.label2.TabIndex = 159;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.uShortControl_16bitValue);
            this.groupBox2.Controls.Add(this.labelControl_16bitValue);
            this.groupBox2.Controls.Add(this.labelControl_8bitValue);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.btn_QueryResolution);
            this.groupBox2.Controls.Add(this.byteControl_InputValueChannel);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.byteControl_Resolution);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.btn_Query16bitValue);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.byteControl_8bitValue);
            this.groupBox2.Controls.Add(this.btn_Query8bitValue);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Location = new System.Drawing.Point(8, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(492, 132);
            this.groupBox2.TabIndex = 77;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Input Value";
            // 
            // uShortControl_16bitValue
            // 
            this.uShortControl_16bitValue.DefaultWert = 0;
            this.uShortControl_16bitValue.Dtr1 = 0;
            this.uShortControl_16bitValue.Dtr2 = 0;
            this.uShortControl_16bitValue.High = 0;
            this.uShortControl_16bitValue.InputMask = true;
            this.uShortControl_16bitValue.InputMaskEnable = true;
            this.uShortControl_16bitValue.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            this.uShortControl_16bitValue.Location = new System.Drawing.Point(288, 100);
            this.uShortControl_16bitValue.Low = 0;
            this.uShortControl_16bitValue.MaximumSize = new System.Drawing.Size(150, 20);
            this.uShortControl_16bitValue.MaxWert = 65535;
            this.uShortControl_16bitValue.MinimumSize = new System.Drawing.Size(20, 20);
            this.uShortControl_16bitValue.MinWert = 0;
            this.uShortControl_16bitValue.Name = "uShortControl_16bitValue";
            this.uShortControl_16bitValue.ReadOnly = false;
            this.uShortControl_16bitValue.Size = new System.Drawing.Size(76, 20);
            this.uShortControl_16bitValue.TabIndex = 266;
            this.uShortControl_16bitValue.TextBackColor = System.Drawing.Color.White;
            this.uShortControl_16bitValue.Valid = false;
            this.uShortControl_16bitValue.ValidEnable = false;
            this.uShortControl_16bitValue.Wert = 0;
            // 
            // labelControl_16bitValue
            // 
            this.labelControl_16bitValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_16bitValue.Location = new System.Drawing.Point(376, 100);
            this.labelControl_16bitValue.Name = "labelControl_16bitValue";
            this.labelControl_16bitValue.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_16bitValue.Size = new System.Drawing.Size(76, 20);
            this.labelControl_16bitValue.TabIndex = 265;
            this.labelControl_16bitValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelControl_8bitValue
            // 
            this.labelControl_8bitValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_8bitValue.Location = new System.Drawing.Point(376, 60);
            this.labelControl_8bitValue.Name = "labelControl_8bitValue";
            this.labelControl_8bitValue.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_8bitValue.Size = new System.Drawing.Size(76, 20);
            this.labelControl_8bitValue.TabIndex = 264;
            this.labelControl_8bitValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(12, 60);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 20);
            this.label36.TabIndex = 254;
            this.label36.Text = "  Channel:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label39.Location = new System.Drawing.Point(408, 24);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(12, 96);
            this.label39.TabIndex = 263;
            // 
            // btn_QueryResolution
            // 
            this.btn_QueryResolution.Location = new System.Drawing.Point(180, 20);
            this.btn_QueryResolution.Name = "btn_QueryResolution";
            this.btn_QueryResolution.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryResolution.TabIndex = 260;
            this.btn_QueryResolution.Text = "Resolution?";
            this.btn_QueryResolution.Click += new System.EventHandler(this.btn_QueryResolution_Click);
            // 
            // byteControl_InputValueChannel
            // 
            this.byteControl_InputValueChannel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_InputValueChannel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_InputValueChannel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_InputValueChannel.DefaultWert = 0;
            this.byteControl_InputValueChannel.IgnoreInvalidValues = false;
            this.byteControl_InputValueChannel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_InputValueChannel.InputMask = true;
            this.byteControl_InputValueChannel.InputMaskEnable = true;
            this.byteControl_InputValueChannel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_InputValueChannel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_InputValueChannel.Location = new System.Drawing.Point(80, 60);
            this.byteControl_InputValueChannel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_InputValueChannel.MaxWert = 255;
            this.byteControl_InputValueChannel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_InputValueChannel.MinWert = 0;
            this.byteControl_InputValueChannel.Name = "byteControl_InputValueChannel";
            this.byteControl_InputValueChannel.ReadOnly = false;
            this.byteControl_InputValueChannel.ShowDisableForMask = false;
            this.byteControl_InputValueChannel.ShowInvalid = false;
            this.byteControl_InputValueChannel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_InputValueChannel.StartWithOne = false;
            this.byteControl_InputValueChannel.TabIndex = 253;
            this.byteControl_InputValueChannel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_InputValueChannel.Valid = false;
            this.byteControl_InputValueChannel.ValidEnable = false;
            this.byteControl_InputValueChannel.Wert = 0;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label32.Location = new System.Drawing.Point(164, 24);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(12, 92);
            this.label32.TabIndex = 251;
            // 
            // byteControl_Resolution
            // 
            this.byteControl_Resolution.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Resolution.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Resolution.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Resolution.DefaultWert = 0;
            this.byteControl_Resolution.IgnoreInvalidValues = false;
            this.byteControl_Resolution.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Resolution.InputMask = true;
            this.byteControl_Resolution.InputMaskEnable = true;
            this.byteControl_Resolution.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Resolution.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Resolution.Location = new System.Drawing.Point(288, 20);
            this.byteControl_Resolution.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Resolution.MaxWert = 255;
            this.byteControl_Resolution.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Resolution.MinWert = 0;
            this.byteControl_Resolution.Name = "byteControl_Resolution";
            this.byteControl_Resolution.ReadOnly = false;
            this.byteControl_Resolution.ShowDisableForMask = false;
            this.byteControl_Resolution.ShowInvalid = false;
            this.byteControl_Resolution.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Resolution.StartWithOne = false;
            this.byteControl_Resolution.TabIndex = 261;
            this.byteControl_Resolution.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Resolution.Valid = false;
            this.byteControl_Resolution.ValidEnable = false;
            this.byteControl_Resolution.Wert = 0;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label12.Location = new System.Drawing.Point(176, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(244, 12);
            this.label12.TabIndex = 259;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label31.Location = new System.Drawing.Point(72, 64);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(104, 12);
            this.label31.TabIndex = 251;
            // 
            // btn_Query16bitValue
            // 
            this.btn_Query16bitValue.Location = new System.Drawing.Point(180, 100);
            this.btn_Query16bitValue.Name = "btn_Query16bitValue";
            this.btn_Query16bitValue.Size = new System.Drawing.Size(96, 21);
            this.btn_Query16bitValue.TabIndex = 77;
            this.btn_Query16bitValue.Text = "Value 16 bit?";
            this.btn_Query16bitValue.Click += new System.EventHandler(this.btn_Query16bitValue_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label13.Location = new System.Drawing.Point(164, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(216, 12);
            this.label13.TabIndex = 79;
            // 
            // byteControl_8bitValue
            // 
            this.byteControl_8bitValue.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_8bitValue.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_8bitValue.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_8bitValue.DefaultWert = 0;
            this.byteControl_8bitValue.IgnoreInvalidValues = false;
            this.byteControl_8bitValue.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_8bitValue.InputMask = false;
            this.byteControl_8bitValue.InputMaskEnable = false;
            this.byteControl_8bitValue.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_8bitValue.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_8bitValue.Location = new System.Drawing.Point(288, 60);
            this.byteControl_8bitValue.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_8bitValue.MaxWert = 255;
            this.byteControl_8bitValue.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_8bitValue.MinWert = 0;
            this.byteControl_8bitValue.Name = "byteControl_8bitValue";
            this.byteControl_8bitValue.ReadOnly = true;
            this.byteControl_8bitValue.ShowDisableForMask = false;
            this.byteControl_8bitValue.ShowInvalid = false;
            this.byteControl_8bitValue.Size = new System.Drawing.Size(76, 20);
            this.byteControl_8bitValue.StartWithOne = false;
            this.byteControl_8bitValue.TabIndex = 75;
            this.byteControl_8bitValue.TextBackColor = System.Drawing.Color.White;
            this.byteControl_8bitValue.Valid = false;
            this.byteControl_8bitValue.ValidEnable = false;
            this.byteControl_8bitValue.Wert = 0;
            // 
            // btn_Query8bitValue
            // 
            this.btn_Query8bitValue.Location = new System.Drawing.Point(180, 60);
            this.btn_Query8bitValue.Name = "btn_Query8bitValue";
            this.btn_Query8bitValue.Size = new System.Drawing.Size(96, 21);
            this.btn_Query8bitValue.TabIndex = 74;
            this.btn_Query8bitValue.Text = "Value 8 bit?";
            this.btn_Query8bitValue.Click += new System.EventHandler(this.btn_Query8bitValue_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label19.Location = new System.Drawing.Point(168, 64);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(212, 12);
            this.label19.TabIndex = 76;
            // 
            // tabPage_Configuration
            // 
            this.tabPage_Configuration.Controls.Add(this.groupBox7);
            this.tabPage_Configuration.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Configuration.Name = "tabPage_Configuration";
            this.tabPage_Configuration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Configuration.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Configuration.TabIndex = 5;
            this.tabPage_Configuration.Text = "Configuration";
            this.tabPage_Configuration.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btn_QueryChannelSize);
            this.groupBox7.Controls.Add(this.byteControl_ChannelSize);
            this.groupBox7.Controls.Add(this.btn_QueryPlugAndPlayType);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.label85);
            this.groupBox7.Controls.Add(this.byteControl_PlugAndPlayType);
            this.groupBox7.Controls.Add(this.uShortControl_ConfigurationId);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.uShortControl_ConfigFeature);
            this.groupBox7.Controls.Add(this.btn_QueryConfigFeature);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.byteControl_ChannelConfiguration);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.btn_SetConfigurationID);
            this.groupBox7.Controls.Add(this.btn_QueryConfigurationID);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.panel_Pir);
            this.groupBox7.Controls.Add(this.panel_Button);
            this.groupBox7.Controls.Add(this.panel_Sensor);
            this.groupBox7.Controls.Add(this.label86);
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(492, 428);
            this.groupBox7.TabIndex = 260;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Configuration";
            // 
            // btn_QueryChannelSize
            // 
            this.btn_QueryChannelSize.Location = new System.Drawing.Point(184, 20);
            this.btn_QueryChannelSize.Name = "btn_QueryChannelSize";
            this.btn_QueryChannelSize.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryChannelSize.TabIndex = 257;
            this.btn_QueryChannelSize.Text = "Channel Size?";
            this.btn_QueryChannelSize.Click += new System.EventHandler(this.btn_QueryChannelSize_Click);
            // 
            // byteControl_ChannelSize
            // 
            this.byteControl_ChannelSize.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ChannelSize.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ChannelSize.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ChannelSize.DefaultWert = 0;
            this.byteControl_ChannelSize.IgnoreInvalidValues = false;
            this.byteControl_ChannelSize.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_ChannelSize.InputMask = true;
            this.byteControl_ChannelSize.InputMaskEnable = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
