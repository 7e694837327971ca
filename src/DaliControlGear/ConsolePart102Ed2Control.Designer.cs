namespace DaliControlGear
{
    partial class ConsolePart102Ed2Control
    {

        #region Component_Designer

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
            this.tabPage_LevelEd2 = new System.Windows.Forms.TabPage();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.btn_GoToLastActiveLevel = new System.Windows.Forms.Button();
            this.label138 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.comboBox_ExtFadeTime = new System.Windows.Forms.ComboBox();
            this.label_ExtFadeTimeInfo = new Common.Controls.LabelControl();
            this.byteControl_ExtFadeTime = new Common.Controls.ByteControl();
            this.btn_QueryExtFadeTime = new System.Windows.Forms.Button();
            this.btn_StoreExtFadeTime = new System.Windows.Forms.Button();
            this.label127 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.jaNeinControl_Ed2QueryGearFailure = new Common.Controls.JaNeinControl();
            this.label141 = new System.Windows.Forms.Label();
            this.btn_QueryControlGearFailure = new System.Windows.Forms.Button();
            this.btn_QueryManufactureSpecificMode = new System.Windows.Forms.Button();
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
            this.jaNeinControl_ManufactureSpecificMode = new Common.Controls.JaNeinControl();
            this.jaNein_QueryPowerFailure = new Common.Controls.JaNeinControl();
            this.jaNein_QueryMissingAddr = new Common.Controls.JaNeinControl();
            this.jaNein_QueryResetState = new Common.Controls.JaNeinControl();
            this.jaNein_QueryBallast = new Common.Controls.JaNeinControl();
            this.jaNein_QueryLampPowerOn = new Common.Controls.JaNeinControl();
            this.jaNein_QueryLampFailure = new Common.Controls.JaNeinControl();
            this.jaNein_QueryLimitError = new Common.Controls.JaNeinControl();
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
            this.btn_StoreFailureLevel = new System.Windows.Forms.Button();
            this.btn_QueryFailureLevel = new System.Windows.Forms.Button();
            this.byteControl_PowerOnLevel = new Common.Controls.ByteControl();
            this.btn_StorePowerOn = new System.Windows.Forms.Button();
            this.btn_QueryPowerOnLevel = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tabSonstiges = new System.Windows.Forms.TabPage();
            this.btn_SavePersistentVariables = new System.Windows.Forms.Button();
            this.label140 = new System.Windows.Forms.Label();
            this.btn_IdentifyDevice = new System.Windows.Forms.Button();
            this.label139 = new System.Windows.Forms.Label();
            this.btn_Ping = new System.Windows.Forms.Button();
            this.label136 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.btn_QueryNextDeviceType = new System.Windows.Forms.Button();
            this.label133 = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.btn_QueryLightSourceType = new System.Windows.Forms.Button();
            this.label131 = new System.Windows.Forms.Label();
            this.btn_OperationMode = new System.Windows.Forms.Button();
            this.btn_QueryOperationMode = new System.Windows.Forms.Button();
            this.label122 = new System.Windows.Forms.Label();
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
            this.label123 = new System.Windows.Forms.Label();
            this.labelControl_VersionNumber = new Common.Controls.LabelControl();
            this.byteControl_OperationMode = new Common.Controls.ByteControl();
            this.byteControl_NextDeviceTyp = new Common.Controls.ByteControl();
            this.labelControl_LightSourceType = new Common.Controls.LabelControl();
            this.byteControl_LightSourceType = new Common.Controls.ByteControl();
            this.byteControl_RandomAddL = new Common.Controls.ByteControl();
            this.byteControl_RandomAddM = new Common.Controls.ByteControl();
            this.byteControl_RandomAddH = new Common.Controls.ByteControl();
            this.byteControl_DeviceTyp = new Common.Controls.ByteControl();
            this.tabDtr = new System.Windows.Forms.TabPage();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.btn_ReadBankByte = new System.Windows.Forms.Button();
            this.byteControl_MemoryBankByte = new Common.Controls.ByteControl();
            this.label121 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label87 = new System.Windows.Forms.Label();
            this.byteControl_Dtr_DeviceTypeResult = new Common.Controls.ByteControl();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.byteControl_Dtr_Command = new Common.Controls.ByteControl();
            this.btn_Dtr_DeviceTypeSendTwice = new System.Windows.Forms.Button();
            this.btn_Dtr_DeviceTypeSend = new System.Windows.Forms.Button();
            this.byteControl_Dtr_DeviceType = new Common.Controls.ByteControl();
            this.label82 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.byteControl_Dtr2 = new Common.Controls.ByteControl();
            this.btn_StoreDtr = new System.Windows.Forms.Button();
            this.btn_StoreDtr2 = new System.Windows.Forms.Button();
            this.byteControl_Dtr = new Common.Controls.ByteControl();
            this.btn_QueryDTR = new System.Windows.Forms.Button();
            this.btn_QueryDTR2 = new System.Windows.Forms.Button();
            this.byteControl_Dtr1 = new Common.Controls.ByteControl();
            this.btn_StoreLevelAsDtr = new System.Windows.Forms.Button();
            this.btn_StoreDtr1 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.btn_QueryDTR1 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tabBitByte = new System.Windows.Forms.TabPage();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.btn_EnableDeviceType = new System.Windows.Forms.Button();
            this.byteControl_DeviceType = new Common.Controls.ByteControl();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_Universal = new System.Windows.Forms.GroupBox();
            this.long_UniversalData = new Common.Controls.IntControl();
            this.long_UniversalStopbitHigh = new System.Windows.Forms.RadioButton();
            this.long_UniversalStopbitLow = new System.Windows.Forms.RadioButton();
            this.label52 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.comboBox_UniversalBitSize = new System.Windows.Forms.ComboBox();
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
            this.byteControl_HighByte = new Common.Controls.ByteControl();
            this.label8 = new System.Windows.Forms.Label();
            this.byteControl_LowByte = new Common.Controls.ByteControl();
            this.combo_Priority = new System.Windows.Forms.ComboBox();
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
            this.label6 = new System.Windows.Forms.Label();
            this.tab_Adressierung = new System.Windows.Forms.TabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.btn_PhysicalSelection = new System.Windows.Forms.Button();
            this.btn_AddressDel = new System.Windows.Forms.Button();
            this.btn_AddSetShortAddress = new System.Windows.Forms.Button();
            this.btn_AddQueryShortAddress = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label109 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.jaNein_Antwort = new Common.Controls.JaNeinControl();
            this.byteControl_SpezShortAddress = new Common.Controls.ByteControl();
            this.btn_AutoStop = new System.Windows.Forms.Button();
            this.btn_Random = new System.Windows.Forms.Button();
            this.label_Auto = new System.Windows.Forms.Label();
            this.btn_Auto = new System.Windows.Forms.Button();
            this.byteControl_Antwort = new Common.Controls.ByteControl();
            this.byteControl_SearchAddL = new Common.Controls.ByteControl();
            this.byteControl_SearchAddM = new Common.Controls.ByteControl();
            this.byteControl_SearchAddH = new Common.Controls.ByteControl();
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
            this.jaNein_Compare = new Common.Controls.JaNeinControl();
            this.label108 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.btn_QueryShortAddressExist = new System.Windows.Forms.Button();
            this.byteControl_ExistShortAddress = new Common.Controls.ByteControl();
            this.label113 = new System.Windows.Forms.Label();
            this.jaNein_ExistShortAddress = new Common.Controls.JaNeinControl();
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
            this.label_Bank0_Ed2_BusUnitConfiguration = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_HardwareMinor = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_HardwareMajor = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_CountControlGear = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_Part103 = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_Part102 = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_DeviceIndex = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_CountControlDevice = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_Part101 = new Common.Controls.LabelControl();
            this.label_Bank0_Ed2_SerialNumber = new Common.Controls.LabelControl();
            this.label_Bank0_ExtendedSerialNumber = new Common.Controls.LabelControl();
            this.check_Hex = new Common.Controls.CheckBoxField();
            this.label_Bank0_SerialNumber = new Common.Controls.LabelControl();
            this.label_Bank0_Version = new Common.Controls.LabelControl();
            this.label_Bank0_GTIN = new Common.Controls.LabelControl();
            this.label_Bank0_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank0_MaxBank = new Common.Controls.LabelControl();
            this.label_Bank0_Checksum = new Common.Controls.LabelControl();
            this.label_Bank0_MaxAddress = new Common.Controls.LabelControl();
            this.btn_ReadBank0 = new System.Windows.Forms.Button();
            this.label80 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.label143 = new System.Windows.Forms.Label();
            this.label144 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.byteControl_Bank1_LampType_2 = new Common.Controls.ByteControl();
            this.btn_Bank1_LampType_2 = new System.Windows.Forms.Button();
            this.byteControl_Bank1_LampType_1 = new Common.Controls.ByteControl();
            this.label77 = new System.Windows.Forms.Label();
            this.btn_Bank1_LampType_1 = new System.Windows.Forms.Button();
            this.label76 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.byteControl_Bank1_DeviceNumber = new Common.Controls.ByteControl();
            this.byteControl_Bank1_Subsystem = new Common.Controls.ByteControl();
            this.btn_Bank1_Subsystem = new System.Windows.Forms.Button();
            this.label74 = new System.Windows.Forms.Label();
            this.text_Bank1_SerialNumber = new Common.Controls.TextBoxControl();
            this.text_Bank1_GTIN = new Common.Controls.TextBoxControl();
            this.byteControl_Bank1_LockByte = new Common.Controls.ByteControl();
            this.btn_bank1_LockByte = new System.Windows.Forms.Button();
            this.btn_Bank1_Serial = new System.Windows.Forms.Button();
            this.btn_Bank1_SetGTIN = new System.Windows.Forms.Button();
            this.label54 = new System.Windows.Forms.Label();
            this.label_Bank1_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank1_Checksum = new Common.Controls.LabelControl();
            this.label_Bank1_MaxAddress = new Common.Controls.LabelControl();
            this.btn_ReadBank1 = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.memoryBankArrayControl = new DaliCommunication.Controls.MemoryBankArrayControl();
            this.btn_ResetAllBanks = new System.Windows.Forms.Button();
            this.btn_ResetThisBank = new System.Windows.Forms.Button();
            this.byteControl_BunkNumber = new Common.Controls.ByteControl();
            this.label120 = new System.Windows.Forms.Label();
            this.byteControl_Bank2_LockByte = new Common.Controls.ByteControl();
            this.btn_bank2_LockByte = new System.Windows.Forms.Button();
            this.label89 = new System.Windows.Forms.Label();
            this.label_Bank2_ChecksumSoll = new Common.Controls.LabelControl();
            this.label_Bank2_Checksum = new Common.Controls.LabelControl();
            this.label_Bank2_MaxAddress = new Common.Controls.LabelControl();
            this.btn_ReadBank2 = new System.Windows.Forms.Button();
            this.label91 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.testTimer = new System.Windows.Forms.Timer(this.components);
            this.label88 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabLightControl.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage_LevelEd2.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.tabStatus.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabKonfiguration.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabSonstiges.SuspendLayout();
            this.tabDtr.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.tabControl.Controls.Add(this.tabPage_LevelEd2);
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
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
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
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(4, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 12);
            this.label1.TabIndex = 71;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label4.Location = new System.Drawing.Point(4, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(400, 12);
            this.label4.TabIndex = 72;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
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
            // btn_GotoScene
            // 
            this.btn_GotoScene.Location = new System.Drawing.Point(12, 76);
            this.btn_GotoScene.Name = "btn_GotoScene";
            this.btn_GotoScene.Size = new System.Drawing.Size(42, 21);
            this.btn_GotoScene.TabIndex = 1;
            this.btn_GotoScene.Text = "GoTo";
            this.btn_GotoScene.Click += new System.EventHandler(this.btn_GotoScene_Click);
            // 
            // label116
            // 
            this.label116.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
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
            this.label115.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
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
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label19.Location = new System.Drawing.Point(112, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(292, 12);
            this.label19.TabIndex = 73;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label20.Location = new System.Drawing.Point(112, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(292, 12);
            this.label20.TabIndex = 74;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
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
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label22.Location = new System.Drawing.Point(4, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(180, 12);
            this.label22.TabIndex = 76;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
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
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label21.Location = new System.Drawing.Point(112, 32);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(292, 12);
            this.label21.TabIndex = 75;
            // 
            // tabPage_LevelEd2
            // 
            this.tabPage_LevelEd2.Controls.Add(this.groupBox25);
            this.tabPage_LevelEd2.Controls.Add(this.groupBox24);
            this.tabPage_LevelEd2.Location = new System.Drawing.Point(4, 22);
            this.tabPage_LevelEd2.Name = "tabPage_LevelEd2";
            this.tabPage_LevelEd2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_LevelEd2.Size = new System.Drawing.Size(428, 452);
            this.tabPage_LevelEd2.TabIndex = 12;
            this.tabPage_LevelEd2.Text = "Level Ed2";
            this.tabPage_LevelEd2.UseVisualStyleBackColor = true;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.btn_GoToLastActiveLevel);
            this.groupBox25.Controls.Add(this.label138);
            this.groupBox25.Controls.Add(this.label137);
            this.groupBox25.Location = new System.Drawing.Point(8, 17);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(411, 79);
            this.groupBox25.TabIndex = 76;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Last Active Level";
            // 
            // btn_GoToLastActiveLevel
            // 
            this.btn_GoToLastActiveLevel.Location = new System.Drawing.Point(19, 30);
            this.btn_GoToLastActiveLevel.Name = "btn_GoToLastActiveLevel";
            this.btn_GoToLastActiveLevel.Size = new System.Drawing.Size(96, 22);
            this.btn_GoToLastActiveLevel.TabIndex = 75;
            this.btn_GoToLastActiveLevel.Text = "Go To Last";
            this.btn_GoToLastActiveLevel.Click += new System.EventHandler(this.btn_GoToLastActiveLevel_Click);
            // 
            // label138
            // 
            this.label138.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label138.Location = new System.Drawing.Point(107, 35);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(18, 12);
            this.label138.TabIndex = 98;
            // 
            // label137
            // 
            this.label137.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label137.Location = new System.Drawing.Point(11, 35);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(18, 12);
            this.label137.TabIndex = 97;
            // 
            // groupBox24
            // 
            this.groupBox24.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox24.Controls.Add(this.comboBox_ExtFadeTime);
            this.groupBox24.Controls.Add(this.label_ExtFadeTimeInfo);
            this.groupBox24.Controls.Add(this.byteControl_ExtFadeTime);
            this.groupBox24.Controls.Add(this.btn_QueryExtFadeTime);
            this.groupBox24.Controls.Add(this.btn_StoreExtFadeTime);
            this.groupBox24.Controls.Add(this.label127);
            this.groupBox24.Controls.Add(this.label125);
            this.groupBox24.Controls.Add(this.label124);
            this.groupBox24.Controls.Add(this.label128);
            this.groupBox24.Controls.Add(this.label126);
            this.groupBox24.Controls.Add(this.label129);
            this.groupBox24.Location = new System.Drawing.Point(8, 170);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(412, 80);
            this.groupBox24.TabIndex = 74;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "- Fade Time -";
            // 
            // comboBox_ExtFadeTime
            // 
            this.comboBox_ExtFadeTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ExtFadeTime.FormattingEnabled = true;
            this.comboBox_ExtFadeTime.Location = new System.Drawing.Point(155, 36);
            this.comboBox_ExtFadeTime.Name = "comboBox_ExtFadeTime";
            this.comboBox_ExtFadeTime.Size = new System.Drawing.Size(71, 21);
            this.comboBox_ExtFadeTime.TabIndex = 289;
            this.comboBox_ExtFadeTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_ExtFadeTime_SelectedIndexChanged);
            // 
            // btn_QueryExtFadeTime
            // 
            this.btn_QueryExtFadeTime.Location = new System.Drawing.Point(19, 36);
            this.btn_QueryExtFadeTime.Name = "btn_QueryExtFadeTime";
            this.btn_QueryExtFadeTime.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryExtFadeTime.TabIndex = 7;
            this.btn_QueryExtFadeTime.Text = "Ext. Fade Time?";
            this.btn_QueryExtFadeTime.Click += new System.EventHandler(this.btn_QueryExtFadeTime_Click);
            // 
            // btn_StoreExtFadeTime
            // 
            this.btn_StoreExtFadeTime.Location = new System.Drawing.Point(290, 36);
            this.btn_StoreExtFadeTime.Name = "btn_StoreExtFadeTime";
            this.btn_StoreExtFadeTime.Size = new System.Drawing.Size(107, 21);
            this.btn_StoreExtFadeTime.TabIndex = 9;
            this.btn_StoreExtFadeTime.Text = "->  Ext. Fade Time";
            this.btn_StoreExtFadeTime.Click += new System.EventHandler(this.btn_StoreExtFadeTime_Click);
            // 
            // label127
            // 
            this.label127.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label127.Location = new System.Drawing.Point(283, 41);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(11, 12);
            this.label127.TabIndex = 74;
            // 
            // label125
            // 
            this.label125.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label125.Location = new System.Drawing.Point(393, 40);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(10, 12);
            this.label125.TabIndex = 97;
            // 
            // label124
            // 
            this.label124.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label124.Location = new System.Drawing.Point(11, 40);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(18, 12);
            this.label124.TabIndex = 96;
            // 
            // label128
            // 
            this.label128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label128.Location = new System.Drawing.Point(142, 41);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(18, 12);
            this.label128.TabIndex = 291;
            // 
            // label126
            // 
            this.label126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label126.Location = new System.Drawing.Point(107, 41);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(18, 12);
            this.label126.TabIndex = 290;
            // 
            // label129
            // 
            this.label129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label129.Location = new System.Drawing.Point(218, 41);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(18, 12);
            this.label129.TabIndex = 292;
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.jaNeinControl_Ed2QueryGearFailure);
            this.tabStatus.Controls.Add(this.label141);
            this.tabStatus.Controls.Add(this.btn_QueryControlGearFailure);
            this.tabStatus.Controls.Add(this.btn_QueryManufactureSpecificMode);
            this.tabStatus.Controls.Add(this.btn_StatusQueryPowerFailure);
            this.tabStatus.Controls.Add(this.btn_StatusQueryMissingShortAddr);
            this.tabStatus.Controls.Add(this.btn_StatusQueryResetState);
            this.tabStatus.Controls.Add(this.btn_StatusQueryLimitError);
            this.tabStatus.Controls.Add(this.btn_StatusQueryLampPower);
            this.tabStatus.Controls.Add(this.btn_StatusQueryLampFailure);
            this.tabStatus.Controls.Add(this.btn_StatusQueryBallast);
            this.tabStatus.Controls.Add(this.groupBox5);
            this.tabStatus.Controls.Add(this.jaNeinControl_ManufactureSpecificMode);
            this.tabStatus.Controls.Add(this.jaNein_QueryPowerFailure);
            this.tabStatus.Controls.Add(this.jaNein_QueryMissingAddr);
            this.tabStatus.Controls.Add(this.jaNein_QueryResetState);
            this.tabStatus.Controls.Add(this.jaNein_QueryBallast);
            this.tabStatus.Controls.Add(this.jaNein_QueryLampPowerOn);
            this.tabStatus.Controls.Add(this.jaNein_QueryLampFailure);
            this.tabStatus.Controls.Add(this.jaNein_QueryLimitError);
            this.tabStatus.Location = new System.Drawing.Point(4, 22);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatus.Size = new System.Drawing.Size(428, 452);
            this.tabStatus.TabIndex = 1;
            this.tabStatus.Text = "Status";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(189, 280);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(172, 13);
            this.label141.TabIndex = 142;
            this.label141.Text = "Query Manufacturer Specific Mode";
            // 
            // btn_QueryControlGearFailure
            // 
            this.btn_QueryControlGearFailure.Location = new System.Drawing.Point(8, 46);
            this.btn_QueryControlGearFailure.Name = "btn_QueryControlGearFailure";
            this.btn_QueryControlGearFailure.Size = new System.Drawing.Size(120, 22);
            this.btn_QueryControlGearFailure.TabIndex = 138;
            this.btn_QueryControlGearFailure.Text = "Control Gear Failure?";
            this.btn_QueryControlGearFailure.Click += new System.EventHandler(this.btn_QueryControlGearFailure_Click);
            // 
            // btn_QueryManufactureSpecificMode
            // 
            this.btn_QueryManufactureSpecificMode.Location = new System.Drawing.Point(8, 276);
            this.btn_QueryManufactureSpecificMode.Name = "btn_QueryManufactureSpecificMode";
            this.btn_QueryManufactureSpecificMode.Size = new System.Drawing.Size(120, 21);
            this.btn_QueryManufactureSpecificMode.TabIndex = 128;
            this.btn_QueryManufactureSpecificMode.Text = "Query Ma Sp Mode";
            this.btn_QueryManufactureSpecificMode.Click += new System.EventHandler(this.btn_QueryManufactureSpecificMode_Click);
            // 
            // btn_StatusQueryPowerFailure
            // 
            this.btn_StatusQueryPowerFailure.Location = new System.Drawing.Point(8, 192);
            this.btn_StatusQueryPowerFailure.Name = "btn_StatusQueryPowerFailure";
            this.btn_StatusQueryPowerFailure.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryPowerFailure.TabIndex = 6;
            this.btn_StatusQueryPowerFailure.Text = "Query Power Failure";
            this.btn_StatusQueryPowerFailure.Click += new System.EventHandler(this.btn_StatusQueryPowerFailure_Click);
            // 
            // btn_StatusQueryMissingShortAddr
            // 
            this.btn_StatusQueryMissingShortAddr.Location = new System.Drawing.Point(8, 172);
            this.btn_StatusQueryMissingShortAddr.Name = "btn_StatusQueryMissingShortAddr";
            this.btn_StatusQueryMissingShortAddr.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryMissingShortAddr.TabIndex = 5;
            this.btn_StatusQueryMissingShortAddr.Text = "Query Missing S. Addr.";
            this.btn_StatusQueryMissingShortAddr.Click += new System.EventHandler(this.btn_StatusQueryMissingShortAddr_Click);
            // 
            // btn_StatusQueryResetState
            // 
            this.btn_StatusQueryResetState.Location = new System.Drawing.Point(8, 152);
            this.btn_StatusQueryResetState.Name = "btn_StatusQueryResetState";
            this.btn_StatusQueryResetState.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryResetState.TabIndex = 4;
            this.btn_StatusQueryResetState.Text = "Query Reset State";
            this.btn_StatusQueryResetState.Click += new System.EventHandler(this.btn_StatusQueryResetState_Click);
            // 
            // btn_StatusQueryLimitError
            // 
            this.btn_StatusQueryLimitError.Location = new System.Drawing.Point(8, 108);
            this.btn_StatusQueryLimitError.Name = "btn_StatusQueryLimitError";
            this.btn_StatusQueryLimitError.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryLimitError.TabIndex = 3;
            this.btn_StatusQueryLimitError.Text = "Query Limit Error";
            this.btn_StatusQueryLimitError.Click += new System.EventHandler(this.btn_StatusQueryLimitError_Click);
            // 
            // btn_StatusQueryLampPower
            // 
            this.btn_StatusQueryLampPower.Location = new System.Drawing.Point(8, 88);
            this.btn_StatusQueryLampPower.Name = "btn_StatusQueryLampPower";
            this.btn_StatusQueryLampPower.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryLampPower.TabIndex = 2;
            this.btn_StatusQueryLampPower.Text = "Query Lamp PowerOn";
            this.btn_StatusQueryLampPower.Click += new System.EventHandler(this.btn_StatusQueryLampPower_Click);
            // 
            // btn_StatusQueryLampFailure
            // 
            this.btn_StatusQueryLampFailure.Location = new System.Drawing.Point(8, 68);
            this.btn_StatusQueryLampFailure.Name = "btn_StatusQueryLampFailure";
            this.btn_StatusQueryLampFailure.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryLampFailure.TabIndex = 1;
            this.btn_StatusQueryLampFailure.Text = "Query Lamp Failure";
            this.btn_StatusQueryLampFailure.Click += new System.EventHandler(this.btn_StatusQueryLampFailure_Click);
            // 
            // btn_StatusQueryBallast
            // 
            this.btn_StatusQueryBallast.Location = new System.Drawing.Point(8, 239);
            this.btn_StatusQueryBallast.Name = "btn_StatusQueryBallast";
            this.btn_StatusQueryBallast.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryBallast.TabIndex = 0;
            this.btn_StatusQueryBallast.Text = "Query Ballast";
            this.btn_StatusQueryBallast.Click += new System.EventHandler(this.btn_StatusQueryBallast_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.check_Status7);
            this.groupBox5.Controls.Add(this.check_Status6);
            this.groupBox5.Controls.Add(this.check_Status5);
            this.groupBox5.Controls.Add(this.check_Status4);
            this.groupBox5.Controls.Add(this.check_Status3);
            this.groupBox5.Controls.Add(this.check_Status2);
            this.groupBox5.Controls.Add(this.check_Status1);
            this.groupBox5.Controls.Add(this.check_Status0);
            this.groupBox5.Controls.Add(this.btn_StatusQueryStatus);
            this.groupBox5.Location = new System.Drawing.Point(184, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 215);
            this.groupBox5.TabIndex = 113;
            this.groupBox5.TabStop = false;
            // 
            // btn_StatusQueryStatus
            // 
            this.btn_StatusQueryStatus.Location = new System.Drawing.Point(8, 12);
            this.btn_StatusQueryStatus.Name = "btn_StatusQueryStatus";
            this.btn_StatusQueryStatus.Size = new System.Drawing.Size(144, 21);
            this.btn_StatusQueryStatus.TabIndex = 0;
            this.btn_StatusQueryStatus.Text = "Query Status";
            this.btn_StatusQueryStatus.Click += new System.EventHandler(this.btn_StatusQueryStatus_Click);
            // 
            // tabKonfiguration
            // 
            this.tabKonfiguration.Controls.Add(this.groupBox18);
            this.tabKonfiguration.Controls.Add(this.groupBox17);
            this.tabKonfiguration.Controls.Add(this.groupBox16);
            this.tabKonfiguration.Location = new System.Drawing.Point(4, 22);
            this.tabKonfiguration.Name = "tabKonfiguration";
            this.tabKonfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tabKonfiguration.Size = new System.Drawing.Size(428, 452);
            this.tabKonfiguration.TabIndex = 2;
            this.tabKonfiguration.Text = "Config";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
		}

		#endregion
	}
}
