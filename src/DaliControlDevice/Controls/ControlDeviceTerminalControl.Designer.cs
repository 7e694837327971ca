using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaliControlDevice.Controls
{
  public partial class ControlDeviceTerminalControl : UserControl
  {
    private void InitializeComponent()
    {
      tabControl = new System.Windows.Forms.TabControl();
      tabPage_Device1 = new System.Windows.Forms.TabPage();
      btn_StartSyrovioMode = new System.Windows.Forms.Button();
      byteControl_ResetMemoryBankNr = new Common.Controls.ByteControl();
      btn_ResetMemoryBank = new System.Windows.Forms.Button();
      label187 = new System.Windows.Forms.Label();
      byteControl_OperationMode = new Common.Controls.ByteControl();
      btn_SetOperationMode = new System.Windows.Forms.Button();
      btn_QueryOperationMode = new System.Windows.Forms.Button();
      label137 = new System.Windows.Forms.Label();
      byteControl_ExtendedVersionNumber = new Common.Controls.ByteControl();
      label69 = new System.Windows.Forms.Label();
      btn_QueryExtendedVersionNummer = new System.Windows.Forms.Button();
      label70 = new System.Windows.Forms.Label();
      byteControl_Part3xx = new Common.Controls.ByteControl();
      btn_StorePersistentVariables = new System.Windows.Forms.Button();
      label146 = new System.Windows.Forms.Label();
      label131 = new System.Windows.Forms.Label();
      label130 = new System.Windows.Forms.Label();
      label129 = new System.Windows.Forms.Label();
      label128 = new System.Windows.Forms.Label();
      btn_IdentifySelectedDevice = new System.Windows.Forms.Button();
      label83 = new System.Windows.Forms.Label();
      btn_IdentifyDevice = new System.Windows.Forms.Button();
      label82 = new System.Windows.Forms.Label();
      btn_DeliveryReset = new System.Windows.Forms.Button();
      label76 = new System.Windows.Forms.Label();
      groupBox17 = new System.Windows.Forms.GroupBox();
      byteControl_ShortAddress = new Common.Controls.ByteControl();
      btn_StoreShortAddress = new System.Windows.Forms.Button();
      label41 = new System.Windows.Forms.Label();
      label119 = new System.Windows.Forms.Label();
      btn_DeleteShortAddress = new System.Windows.Forms.Button();
      label15 = new System.Windows.Forms.Label();
      btn_QueryRandomAddL = new System.Windows.Forms.Button();
      btn_QueryRandomAddM = new System.Windows.Forms.Button();
      btn_QueryRandomAddH = new System.Windows.Forms.Button();
      btn_QueryVersionNummer = new System.Windows.Forms.Button();
      btn_Reset = new System.Windows.Forms.Button();
      label9 = new System.Windows.Forms.Label();
      label34 = new System.Windows.Forms.Label();
      label43 = new System.Windows.Forms.Label();
      label44 = new System.Windows.Forms.Label();
      label45 = new System.Windows.Forms.Label();
      byteControl_RandomAddL = new Common.Controls.ByteControl();
      byteControl_RandomAddM = new Common.Controls.ByteControl();
      byteControl_RandomAddH = new Common.Controls.ByteControl();
      byteControl_VersionNumber = new Common.Controls.ByteControl();
      tabPage_Device2 = new System.Windows.Forms.TabPage();
      label178 = new System.Windows.Forms.Label();
      label177 = new System.Windows.Forms.Label();
      label176 = new System.Windows.Forms.Label();
      label175 = new System.Windows.Forms.Label();
      label174 = new System.Windows.Forms.Label();
      btn_QueryDeviceGroup0_Single2 = new System.Windows.Forms.Button();
      label158 = new System.Windows.Forms.Label();
      btn_QueryDeviceGroup0_Query = new System.Windows.Forms.Button();
      btn_QueryDeviceGroup0_Single = new System.Windows.Forms.Button();
      label92 = new System.Windows.Forms.Label();
      label89 = new System.Windows.Forms.Label();
      label79 = new System.Windows.Forms.Label();
      btn_AddDeviceGroup16 = new System.Windows.Forms.Button();
      btn_QueryDeviceGroup24 = new System.Windows.Forms.Button();
      btn_RemoveDeviceGroup16 = new System.Windows.Forms.Button();
      btn_QueryDeviceGroup16 = new System.Windows.Forms.Button();
      label78 = new System.Windows.Forms.Label();
      btn_AddDeviceGroup0 = new System.Windows.Forms.Button();
      btn_QueryDeviceGroup8 = new System.Windows.Forms.Button();
      btn_RemoveDeviceGroup0 = new System.Windows.Forms.Button();
      btn_QueryDeviceGroup0 = new System.Windows.Forms.Button();
      label157 = new System.Windows.Forms.Label();
      label77 = new System.Windows.Forms.Label();
      label85 = new System.Windows.Forms.Label();
      label88 = new System.Windows.Forms.Label();
      label156 = new System.Windows.Forms.Label();
      label74 = new System.Windows.Forms.Label();
      label73 = new System.Windows.Forms.Label();
      label81 = new System.Windows.Forms.Label();
      label80 = new System.Windows.Forms.Label();
      label75 = new System.Windows.Forms.Label();
      label179 = new System.Windows.Forms.Label();
      label180 = new System.Windows.Forms.Label();
      label181 = new System.Windows.Forms.Label();
      label182 = new System.Windows.Forms.Label();
      byteControl_DeviceGroup0_TestResult = new Common.Controls.ByteControl();
      byteControl_DeviceGroup24_Change = new Common.Controls.ByteControl();
      byteControl_DeviceGroup16_Change = new Common.Controls.ByteControl();
      byteControl_DeviceGroup24 = new Common.Controls.ByteControl();
      byteControl_DeviceGroup16 = new Common.Controls.ByteControl();
      byteControl_DeviceGroup8_Change = new Common.Controls.ByteControl();
      byteControl_DeviceGroup0_Change = new Common.Controls.ByteControl();
      byteControl_DeviceGroup8 = new Common.Controls.ByteControl();
      byteControl_DeviceGroup0 = new Common.Controls.ByteControl();
      tabPage_MiskAC = new System.Windows.Forms.TabPage();
      label67 = new System.Windows.Forms.Label();
      btn_QueryApplicationControllerAlwaysActive = new System.Windows.Forms.Button();
      label68 = new System.Windows.Forms.Label();
      groupBox18 = new System.Windows.Forms.GroupBox();
      checkBoxField_FeatureD2 = new Common.Controls.CheckBoxField();
      checkBoxField_FeatureD1 = new Common.Controls.CheckBoxField();
      checkBoxField_FeatureD0 = new Common.Controls.CheckBoxField();
      btn_QueryControlDeviceCapabilities = new System.Windows.Forms.Button();
      btn_PowerCycleNotificationDisable = new System.Windows.Forms.Button();
      label144 = new System.Windows.Forms.Label();
      btn_SilenceModeStop = new System.Windows.Forms.Button();
      btn_PowerCycleNotificationEnable = new System.Windows.Forms.Button();
      label123 = new System.Windows.Forms.Label();
      label3 = new System.Windows.Forms.Label();
      label145 = new System.Windows.Forms.Label();
      btn_SilenceModeStart = new System.Windows.Forms.Button();
      btn_ResetPowerCycleSeen = new System.Windows.Forms.Button();
      label4 = new System.Windows.Forms.Label();
      btn_ApplicationControllerDisable = new System.Windows.Forms.Button();
      label142 = new System.Windows.Forms.Label();
      btn_ApplicationControllerEnable = new System.Windows.Forms.Button();
      label143 = new System.Windows.Forms.Label();
      btn_StatusQueryPowerCycleNotification = new System.Windows.Forms.Button();
      label141 = new System.Windows.Forms.Label();
      label38 = new System.Windows.Forms.Label();
      jaNeinControl_QueryApplicationControllerAlwaysActive = new Common.Controls.JaNeinControl();
      jaNein_QueryPowerCycleNotification = new Common.Controls.JaNeinControl();
      tabPage_Data = new System.Windows.Forms.TabPage();
      groupBox4 = new System.Windows.Forms.GroupBox();
      btn_SignalDisable = new System.Windows.Forms.Button();
      label1 = new System.Windows.Forms.Label();
      btn_SignalEnable = new System.Windows.Forms.Button();
      label2 = new System.Windows.Forms.Label();
      groupBox2 = new System.Windows.Forms.GroupBox();
      uShortControl_16bitValue = new Common.Controls.UShortControl();
      labelControl_16bitValue = new Common.Controls.LabelControl();
      labelControl_8bitValue = new Common.Controls.LabelControl();
      label39 = new System.Windows.Forms.Label();
      btn_QueryResolution = new System.Windows.Forms.Button();
      label32 = new System.Windows.Forms.Label();
      byteControl_Resolution = new Common.Controls.ByteControl();
      label12 = new System.Windows.Forms.Label();
      btn_Query16bitValue = new System.Windows.Forms.Button();
      label13 = new System.Windows.Forms.Label();
      byteControl_8bitValue = new Common.Controls.ByteControl();
      btn_Query8bitValue = new System.Windows.Forms.Button();
      label19 = new System.Windows.Forms.Label();
      tabPage_Configuration = new System.Windows.Forms.TabPage();
      groupBox7 = new System.Windows.Forms.GroupBox();
      btn_QueryEventFilter0_7 = new System.Windows.Forms.Button();
      btn_QueryEventFilter8_15 = new System.Windows.Forms.Button();
      btn_QueryEventFilter16_23 = new System.Windows.Forms.Button();
      label65 = new System.Windows.Forms.Label();
      label64 = new System.Windows.Forms.Label();
      byteControl_EventFilter_2 = new Common.Controls.ByteControl();
      byteControl_EventFilter_1 = new Common.Controls.ByteControl();
      byteControl_EventFilter_0 = new Common.Controls.ByteControl();
      btn_SetEventFilter = new System.Windows.Forms.Button();
      btn_QueryEventFilter = new System.Windows.Forms.Button();
      label42 = new System.Windows.Forms.Label();
      bnt_QueryNextFeatureType = new System.Windows.Forms.Button();
      byteControl_NextFeatureType = new Common.Controls.ByteControl();
      label36 = new System.Windows.Forms.Label();
      btn_QueryFeatureType = new System.Windows.Forms.Button();
      byteControl_FeatureType = new Common.Controls.ByteControl();
      label35 = new System.Windows.Forms.Label();
      btn_QueryInstanceVersion = new System.Windows.Forms.Button();
      byteControl_InstanceVersion = new Common.Controls.ByteControl();
      label6 = new System.Windows.Forms.Label();
      btn_SetEventSheme = new System.Windows.Forms.Button();
      byteControl_InstanceGroup2 = new Common.Controls.ByteControl();
      btn_SetInstanceGroup2 = new System.Windows.Forms.Button();
      btn_QueryInstanceGroup2 = new System.Windows.Forms.Button();
      label31 = new System.Windows.Forms.Label();
      byteControl_InstanceGroup1 = new Common.Controls.ByteControl();
      btn_SetInstanceGroup1 = new System.Windows.Forms.Button();
      btn_QueryInstanceGroup1 = new System.Windows.Forms.Button();
      label18 = new System.Windows.Forms.Label();
      byteControl_PrimaryInstanceGroup = new Common.Controls.ByteControl();
      btn_SetPrimaryInstanceGroup = new System.Windows.Forms.Button();
      btn_QueryPrimaryInstanceGroup = new System.Windows.Forms.Button();
      label10 = new System.Windows.Forms.Label();
      byteControl_EventSheme = new Common.Controls.ByteControl();
      btn_QueryEventSheme = new System.Windows.Forms.Button();
      label5 = new System.Windows.Forms.Label();
      byteControl_EventPriority = new Common.Controls.ByteControl();
      btn_QueryChannelSize = new System.Windows.Forms.Button();
      byteControl_ChannelSize = new Common.Controls.ByteControl();
      btn_QueryInstanceType = new System.Windows.Forms.Button();
      label11 = new System.Windows.Forms.Label();
      byteControl_InstanceType = new Common.Controls.ByteControl();
      label8 = new System.Windows.Forms.Label();
      btn_SetEventPriority = new System.Windows.Forms.Button();
      btn_QueryEventPriority = new System.Windows.Forms.Button();
      label86 = new System.Windows.Forms.Label();
      label66 = new System.Windows.Forms.Label();
      tabPage_Status = new System.Windows.Forms.TabPage();
      label126 = new System.Windows.Forms.Label();
      label125 = new System.Windows.Forms.Label();
      btn_QueryInputError = new System.Windows.Forms.Button();
      btn_QueryApplicationError = new System.Windows.Forms.Button();
      label71 = new System.Windows.Forms.Label();
      label122 = new System.Windows.Forms.Label();
      btn_QueryResetState = new System.Windows.Forms.Button();
      label121 = new System.Windows.Forms.Label();
      label72 = new System.Windows.Forms.Label();
      label120 = new System.Windows.Forms.Label();
      btn_StatusInstanceQueryInstanceActive = new System.Windows.Forms.Button();
      btn_StatusInstanceQueryInstanceError = new System.Windows.Forms.Button();
      groupBox8 = new System.Windows.Forms.GroupBox();
      check_StatusChannel1 = new Common.Controls.CheckBoxField();
      check_StatusChannel0 = new Common.Controls.CheckBoxField();
      btn_StatusQueryStatusChannel = new System.Windows.Forms.Button();
      btn_StatusQueryMissingShortAddress = new System.Windows.Forms.Button();
      btn_StatusQueryApplicationActive = new System.Windows.Forms.Button();
      btn_StatusQueryQuiescentMode = new System.Windows.Forms.Button();
      groupBox5 = new System.Windows.Forms.GroupBox();
      check_Status7 = new Common.Controls.CheckBoxField();
      check_Status6 = new Common.Controls.CheckBoxField();
      check_Status5 = new Common.Controls.CheckBoxField();
      check_Status4 = new Common.Controls.CheckBoxField();
      check_Status3 = new Common.Controls.CheckBoxField();
      check_Status2 = new Common.Controls.CheckBoxField();
      check_Status1 = new Common.Controls.CheckBoxField();
      check_Status0 = new Common.Controls.CheckBoxField();
      btn_StatusQueryStatus = new System.Windows.Forms.Button();
      label87 = new System.Windows.Forms.Label();
      label91 = new System.Windows.Forms.Label();
      label16 = new System.Windows.Forms.Label();
      label7 = new System.Windows.Forms.Label();
      label17 = new System.Windows.Forms.Label();
      label33 = new System.Windows.Forms.Label();
      label40 = new System.Windows.Forms.Label();
      label127 = new System.Windows.Forms.Label();
      label124 = new System.Windows.Forms.Label();
      jaNeinControl_ResetState = new Common.Controls.JaNeinControl();
      byteControl_ApplicationError = new Common.Controls.ByteControl();
      byteControl_InputError = new Common.Controls.ByteControl();
      jaNein_StatusQueryMissingShortAddress = new Common.Controls.JaNeinControl();
      jaNein_StatusQueryApplicationActive = new Common.Controls.JaNeinControl();
      jaNein_StatusQueryQuiescentMode = new Common.Controls.JaNeinControl();
      jaNein_StatusInstanceQueryInstanceActive = new Common.Controls.JaNeinControl();
      jaNein_StatusInstanceQueryInstanceError = new Common.Controls.JaNeinControl();
      tabPage_Dtr = new System.Windows.Forms.TabPage();
      groupBox_MemoryBank_LowLevel = new System.Windows.Forms.GroupBox();
      byteControl_WriteValue4 = new Common.Controls.ByteControl();
      btn_CmdWriteNoReply = new System.Windows.Forms.Button();
      byteControl_WriteOffset = new Common.Controls.ByteControl();
      byteControl_WriteValueResult3 = new Common.Controls.ByteControl();
      byteControl_WriteValue3 = new Common.Controls.ByteControl();
      btn_CmdWriteDirect = new System.Windows.Forms.Button();
      label117 = new System.Windows.Forms.Label();
      label116 = new System.Windows.Forms.Label();
      label115 = new System.Windows.Forms.Label();
      byteControl_WriteDtr = new Common.Controls.ByteControl();
      byteControl_WriteValueResult2 = new Common.Controls.ByteControl();
      byteControl_WriteValue2 = new Common.Controls.ByteControl();
      btn_CmdWriteDtr = new System.Windows.Forms.Button();
      btn_CmdEnableWrite = new System.Windows.Forms.Button();
      byteControl_WriteValueResult = new Common.Controls.ByteControl();
      byteControl_QueryMemoryBank = new Common.Controls.ByteControl();
      byteControl_WriteValue = new Common.Controls.ByteControl();
      btn_CmdRead = new System.Windows.Forms.Button();
      label135 = new System.Windows.Forms.Label();
      btn_CmdWrite = new System.Windows.Forms.Button();
      groupBox6 = new System.Windows.Forms.GroupBox();
      uShortControl_Dtr2_Dtr1 = new Common.Controls.UShortControl();
      uShortControl_Dtr1_Dtr = new Common.Controls.UShortControl();
      btn_StoreDtr2_Dtr1 = new System.Windows.Forms.Button();
      btn_StoreDtr1_Dtr = new System.Windows.Forms.Button();
      byteControl_Dtr2 = new Common.Controls.ByteControl();
      byteControl_Dtr1 = new Common.Controls.ByteControl();
      btn_StoreDtr2 = new System.Windows.Forms.Button();
      btn_QueryDTR2 = new System.Windows.Forms.Button();
      btn_StoreDtr1 = new System.Windows.Forms.Button();
      btn_QueryDTR1 = new System.Windows.Forms.Button();
      label50 = new System.Windows.Forms.Label();
      label51 = new System.Windows.Forms.Label();
      byteControl_Dtr = new Common.Controls.ByteControl();
      btn_StoreDtr = new System.Windows.Forms.Button();
      btn_QueryDTR = new System.Windows.Forms.Button();
      label37 = new System.Windows.Forms.Label();
      label84 = new System.Windows.Forms.Label();
      label136 = new System.Windows.Forms.Label();
      tabPage_Addressing = new System.Windows.Forms.TabPage();
      groupBox11 = new System.Windows.Forms.GroupBox();
      byteControl_SpezShortAddress = new Common.Controls.ByteControl();
      btn_AddressDel = new System.Windows.Forms.Button();
      btn_AddSetShortAddress = new System.Windows.Forms.Button();
      btn_AddQueryShortAddress = new System.Windows.Forms.Button();
      label14 = new System.Windows.Forms.Label();
      groupBox10 = new System.Windows.Forms.GroupBox();
      byteControl_SearchAddL = new Common.Controls.ByteControl();
      byteControl_SearchAddM = new Common.Controls.ByteControl();
      byteControl_SearchAddH = new Common.Controls.ByteControl();
      jaNein_Compare = new Common.Controls.JaNeinControl();
      label109 = new System.Windows.Forms.Label();
      label107 = new System.Windows.Forms.Label();
      label106 = new System.Windows.Forms.Label();
      btn_AutoStop = new System.Windows.Forms.Button();
      btn_Random = new System.Windows.Forms.Button();
      label_Auto = new System.Windows.Forms.Label();
      btn_Auto = new System.Windows.Forms.Button();
      btn_Withdraw = new System.Windows.Forms.Button();
      btn_Compare = new System.Windows.Forms.Button();
      btn_SearchLow = new System.Windows.Forms.Button();
      btn_SearchMid = new System.Windows.Forms.Button();
      btn_SearchHigh = new System.Windows.Forms.Button();
      label90 = new System.Windows.Forms.Label();
      label101 = new System.Windows.Forms.Label();
      label100 = new System.Windows.Forms.Label();
      label102 = new System.Windows.Forms.Label();
      label104 = new System.Windows.Forms.Label();
      label105 = new System.Windows.Forms.Label();
      label108 = new System.Windows.Forms.Label();
      groupBox13 = new System.Windows.Forms.GroupBox();
      byteControl_ExistShortAddress = new Common.Controls.ByteControl();
      jaNein_ExistShortAddress = new Common.Controls.JaNeinControl();
      btn_QueryShortAddressExist = new System.Windows.Forms.Button();
      label113 = new System.Windows.Forms.Label();
      groupBox14 = new System.Windows.Forms.GroupBox();
      combo_Address = new System.Windows.Forms.ComboBox();
      radio_InitialiseOhne = new System.Windows.Forms.RadioButton();
      radio_InitialiseAddress = new System.Windows.Forms.RadioButton();
      radio_InitialiseAll = new System.Windows.Forms.RadioButton();
      btn_Terminate = new System.Windows.Forms.Button();
      label_InitialiseTimer = new System.Windows.Forms.Label();
      btn_Initialise = new System.Windows.Forms.Button();
      tabPage_MemoryBank0 = new System.Windows.Forms.TabPage();
      groupBox9 = new System.Windows.Forms.GroupBox();
      label132 = new System.Windows.Forms.Label();
      label_Bank0_NumberGearDevices = new Common.Controls.LabelControl();
      label118 = new System.Windows.Forms.Label();
      label_Bank0_Part103 = new Common.Controls.LabelControl();
      label93 = new System.Windows.Forms.Label();
      label_Bank0_Part102 = new Common.Controls.LabelControl();
      check_Hex = new Common.Controls.CheckBoxField();
      label29 = new System.Windows.Forms.Label();
      label28 = new System.Windows.Forms.Label();
      label27 = new System.Windows.Forms.Label();
      label26 = new System.Windows.Forms.Label();
      label22 = new System.Windows.Forms.Label();
      btn_ReadBank0 = new System.Windows.Forms.Button();
      label20 = new System.Windows.Forms.Label();
      label21 = new System.Windows.Forms.Label();
      label23 = new System.Windows.Forms.Label();
      label24 = new System.Windows.Forms.Label();
      label25 = new System.Windows.Forms.Label();
      label_Bank0_IndexInputDevice = new Common.Controls.LabelControl();
      label_Bank0_NumberControlDevices = new Common.Controls.LabelControl();
      label_Bank0_Part101 = new Common.Controls.LabelControl();
      label_Bank0_HwVersion = new Common.Controls.LabelControl();
      label_Bank0_SerialNumber = new Common.Controls.LabelControl();
      label_Bank0_Version = new Common.Controls.LabelControl();
      label_Bank0_GTIN = new Common.Controls.LabelControl();
      label_Bank0_ChecksumSoll = new Common.Controls.LabelControl();
      label_Bank0_MaxBank = new Common.Controls.LabelControl();
      label_Bank0_Checksum = new Common.Controls.LabelControl();
      label_Bank0_MaxAddress = new Common.Controls.LabelControl();
      text_SerialNumber = new Common.Controls.TextBoxControl();
      tabPage_MemoryBank1 = new System.Windows.Forms.TabPage();
      groupBox12 = new System.Windows.Forms.GroupBox();
      text_Bank1_SerialNumber = new Common.Controls.TextBoxControl();
      text_Bank1_GTIN = new Common.Controls.TextBoxControl();
      btn_bank1_LockByte = new System.Windows.Forms.Button();
      btn_Bank1_Serial = new System.Windows.Forms.Button();
      btn_Bank1_SetGTIN = new System.Windows.Forms.Button();
      label30 = new System.Windows.Forms.Label();
      btn_ReadBank1 = new System.Windows.Forms.Button();
      label46 = new System.Windows.Forms.Label();
      label47 = new System.Windows.Forms.Label();
      label48 = new System.Windows.Forms.Label();
      label49 = new System.Windows.Forms.Label();
      byteControl_Bank1_LockByte = new Common.Controls.ByteControl();
      label_Bank1_ChecksumSoll = new Common.Controls.LabelControl();
      label_Bank1_Checksum = new Common.Controls.LabelControl();
      label_Bank1_MaxAddress = new Common.Controls.LabelControl();
      tabPage_MemoryBank2 = new System.Windows.Forms.TabPage();
      groupBox15 = new System.Windows.Forms.GroupBox();
      memoryBankArrayControl = new DaliCommunication.Controls.MemoryBankArrayControl();
      label219 = new System.Windows.Forms.Label();
      byteControl_BunkNumber = new Common.Controls.ByteControl();
      btn_bank2_LockByte = new System.Windows.Forms.Button();
      label61 = new System.Windows.Forms.Label();
      btn_ReadBank2 = new System.Windows.Forms.Button();
      label62 = new System.Windows.Forms.Label();
      label63 = new System.Windows.Forms.Label();
      byteControl_Bank2_LockByte = new Common.Controls.ByteControl();
      label_Bank2_ChecksumSoll = new Common.Controls.LabelControl();
      label_Bank2_Checksum = new Common.Controls.LabelControl();
      label_Bank2_MaxAddress = new Common.Controls.LabelControl();
      tabPage_Testing = new System.Windows.Forms.TabPage();
      groupBox3 = new System.Windows.Forms.GroupBox();
      label192 = new System.Windows.Forms.Label();
      comboBox_CommunicationTest_RelayInterval = new System.Windows.Forms.ComboBox();
      label193 = new System.Windows.Forms.Label();
      label191 = new System.Windows.Forms.Label();
      checkBox_TestCheck = new System.Windows.Forms.CheckBox();
      btn_DaliProStop = new System.Windows.Forms.Button();
      checkBox_TestRelais = new System.Windows.Forms.CheckBox();
      label188 = new System.Windows.Forms.Label();
      btn_RelaisOpen = new System.Windows.Forms.Button();
      btn_RelaisClose = new System.Windows.Forms.Button();
      label189 = new System.Windows.Forms.Label();
      labelControl_CommunicationTest_Trials = new Common.Controls.LabelControl();
      label173 = new System.Windows.Forms.Label();
      label_CommunicationTest_Trials = new System.Windows.Forms.Label();
      label169 = new System.Windows.Forms.Label();
      byteControl_CommunicationTest_Result = new Common.Controls.ByteControl();
      label170 = new System.Windows.Forms.Label();
      comboBox_CommunicationTest_Interval = new System.Windows.Forms.ComboBox();
      btn_CommunicationTest_Stop = new System.Windows.Forms.Button();
      btn_CommunicationTest_Start = new System.Windows.Forms.Button();
      label167 = new System.Windows.Forms.Label();
      intControl_CommandTest_Command = new Common.Controls.IntControl();
      label168 = new System.Windows.Forms.Label();
      label171 = new System.Windows.Forms.Label();
      label172 = new System.Windows.Forms.Label();
      label190 = new System.Windows.Forms.Label();
      groupBox16 = new System.Windows.Forms.GroupBox();
      timerRepeatControl = new DaliCommunication.Controls.TimerRepeatControl();
      label133 = new System.Windows.Forms.Label();
      byteControl_TestEventChannel = new Common.Controls.ByteControl();
      btn_SetTestEvent = new System.Windows.Forms.Button();
      byteControl_TestEvent = new Common.Controls.ByteControl();
      label134 = new System.Windows.Forms.Label();
      tabPage_SendTwice = new System.Windows.Forms.TabPage();
      btn_TestWriteMemoryDelay = new System.Windows.Forms.Button();
      button_TwiceOtherDevice = new System.Windows.Forms.Button();
      label186 = new System.Windows.Forms.Label();
      button_TwiceSingleWrong = new System.Windows.Forms.Button();
      label185 = new System.Windows.Forms.Label();
      button_TwiceDelay = new System.Windows.Forms.Button();
      button_TwiceSingle = new System.Windows.Forms.Button();
      label183 = new System.Windows.Forms.Label();
      button_TwiceWrongComTwice = new System.Windows.Forms.Button();
      label166 = new System.Windows.Forms.Label();
      button_TwiceWrongCom = new System.Windows.Forms.Button();
      label165 = new System.Windows.Forms.Label();
      button_TwiceOtherComTwice = new System.Windows.Forms.Button();
      label164 = new System.Windows.Forms.Label();
      button_TwiceOtherComDelay = new System.Windows.Forms.Button();
      label163 = new System.Windows.Forms.Label();
      button_TwiceOtherCom = new System.Windows.Forms.Button();
      label162 = new System.Windows.Forms.Label();
      btn_SilenceModeStop_Twice = new System.Windows.Forms.Button();
      label159 = new System.Windows.Forms.Label();
      btn_StatusQueryQuiescentMode_Twice = new System.Windows.Forms.Button();
      label160 = new System.Windows.Forms.Label();
      label161 = new System.Windows.Forms.Label();
      label184 = new System.Windows.Forms.Label();
      label194 = new System.Windows.Forms.Label();
      byteControl_TwiceDelayWriteMemory = new Common.Controls.ByteControl();
      byteControl_TwiceDelay = new Common.Controls.ByteControl();
      jaNein_StatusQueryQuiescentMode_Twice = new Common.Controls.JaNeinControl();
      tabPage_TestCom = new System.Windows.Forms.TabPage();
      byteControl_TestCom_Repeat = new Common.Controls.ByteControl();
      byteControl_TestCom_Priority = new Common.Controls.ByteControl();
      byteControl_TestComD2 = new Common.Controls.ByteControl();
      byteControl_TestComD0 = new Common.Controls.ByteControl();
      byteControl_TestComD1 = new Common.Controls.ByteControl();
      btn_TestComSend = new System.Windows.Forms.Button();
      label216 = new System.Windows.Forms.Label();
      label217 = new System.Windows.Forms.Label();
      label218 = new System.Windows.Forms.Label();
      label213 = new System.Windows.Forms.Label();
      label214 = new System.Windows.Forms.Label();
      label215 = new System.Windows.Forms.Label();
      label210 = new System.Windows.Forms.Label();
      label211 = new System.Windows.Forms.Label();
      label212 = new System.Windows.Forms.Label();
      label209 = new System.Windows.Forms.Label();
      label208 = new System.Windows.Forms.Label();
      label207 = new System.Windows.Forms.Label();
      label206 = new System.Windows.Forms.Label();
      label205 = new System.Windows.Forms.Label();
      checkBox_TestCom_16Bit = new System.Windows.Forms.CheckBox();
      label203 = new System.Windows.Forms.Label();
      label204 = new System.Windows.Forms.Label();
      label201 = new System.Windows.Forms.Label();
      label202 = new System.Windows.Forms.Label();
      checkBox_TestCom_Transaction = new System.Windows.Forms.CheckBox();
      label198 = new System.Windows.Forms.Label();
      label199 = new System.Windows.Forms.Label();
      label200 = new System.Windows.Forms.Label();
      label197 = new System.Windows.Forms.Label();
      label195 = new System.Windows.Forms.Label();
      label196 = new System.Windows.Forms.Label();
      panel1 = new System.Windows.Forms.Panel();
      tabControl2 = new System.Windows.Forms.TabControl();
      tabPage_Part301 = new System.Windows.Forms.TabPage();
      iecPart301Control = new Part301ControlDeviceTerimalControl();
      tabPage_Part302 = new System.Windows.Forms.TabPage();
      iecPart302Control = new Part302ControlDeviceTerimalControl();
      tabPage_Part303 = new System.Windows.Forms.TabPage();
      iecPart303Control = new Part303ControlDeviceTerimalControl();
      tabPage_Part304 = new System.Windows.Forms.TabPage();
      iecPart304Control = new Part304ControlDeviceTerimalControl();
      tabPage1 = new System.Windows.Forms.TabPage();
      iecPart332Control = new Part332ControlDeviceTerimalControl();
      tabPage2 = new System.Windows.Forms.TabPage();
      iecPart332bControl = new Part332bControlDeviceTerimalControl();
      button2 = new System.Windows.Forms.Button();
      label138 = new System.Windows.Forms.Label();
      label139 = new System.Windows.Forms.Label();
      label140 = new System.Windows.Forms.Label();
      button3 = new System.Windows.Forms.Button();
      button4 = new System.Windows.Forms.Button();
      button5 = new System.Windows.Forms.Button();
      button6 = new System.Windows.Forms.Button();
      label147 = new System.Windows.Forms.Label();
      button7 = new System.Windows.Forms.Button();
      button8 = new System.Windows.Forms.Button();
      button9 = new System.Windows.Forms.Button();
      button10 = new System.Windows.Forms.Button();
      label148 = new System.Windows.Forms.Label();
      label149 = new System.Windows.Forms.Label();
      label150 = new System.Windows.Forms.Label();
      label151 = new System.Windows.Forms.Label();
      label152 = new System.Windows.Forms.Label();
      label153 = new System.Windows.Forms.Label();
      label154 = new System.Windows.Forms.Label();
      label155 = new System.Windows.Forms.Label();
      selector = new DaliCommunication.Controls.HighByteControl2();
      instanceByteControl = new DaliCommunication.Controls.InstanceByteControl();
      byteControl1 = new Common.Controls.ByteControl();
      byteControl2 = new Common.Controls.ByteControl();
      byteControl3 = new Common.Controls.ByteControl();
      byteControl4 = new Common.Controls.ByteControl();
      byteControl5 = new Common.Controls.ByteControl();
      byteControl6 = new Common.Controls.ByteControl();
      byteControl7 = new Common.Controls.ByteControl();
      byteControl8 = new Common.Controls.ByteControl();
      checkBox_TestComD0_Send = new System.Windows.Forms.CheckBox();
      checkBox_TestComD1_Send = new System.Windows.Forms.CheckBox();
      checkBox_TestComD2_Send = new System.Windows.Forms.CheckBox();
      tabControl.SuspendLayout();
      tabPage_Device1.SuspendLayout();
      groupBox17.SuspendLayout();
      tabPage_Device2.SuspendLayout();
      tabPage_MiskAC.SuspendLayout();
      groupBox18.SuspendLayout();
      tabPage_Data.SuspendLayout();
      groupBox4.SuspendLayout();
      groupBox2.SuspendLayout();
      tabPage_Configuration.SuspendLayout();
      groupBox7.SuspendLayout();
      tabPage_Status.SuspendLayout();
      groupBox8.SuspendLayout();
      groupBox5.SuspendLayout();
      tabPage_Dtr.SuspendLayout();
      groupBox_MemoryBank_LowLevel.SuspendLayout();
      groupBox6.SuspendLayout();
      tabPage_Addressing.SuspendLayout();
      groupBox11.SuspendLayout();
      groupBox10.SuspendLayout();
      groupBox13.SuspendLayout();
      groupBox14.SuspendLayout();
      tabPage_MemoryBank0.SuspendLayout();
      groupBox9.SuspendLayout();
      tabPage_MemoryBank1.SuspendLayout();
      groupBox12.SuspendLayout();
      tabPage_MemoryBank2.SuspendLayout();
      groupBox15.SuspendLayout();
      tabPage_Testing.SuspendLayout();
      groupBox3.SuspendLayout();
      groupBox16.SuspendLayout();
      tabPage_SendTwice.SuspendLayout();
      tabPage_TestCom.SuspendLayout();
      panel1.SuspendLayout();
      tabControl2.SuspendLayout();
      tabPage_Part301.SuspendLayout();
      tabPage_Part302.SuspendLayout();
      tabPage_Part303.SuspendLayout();
      tabPage_Part304.SuspendLayout();
      tabPage1.SuspendLayout();
      tabPage2.SuspendLayout();
      SuspendLayout();
      // 
      // tabControl
      // 
      tabControl.Controls.Add(tabPage_Device1);
      tabControl.Controls.Add(tabPage_Device2);
      tabControl.Controls.Add(tabPage_MiskAC);
      tabControl.Controls.Add(tabPage_Data);
      tabControl.Controls.Add(tabPage_Configuration);
      tabControl.Controls.Add(tabPage_Status);
      tabControl.Controls.Add(tabPage_Dtr);
      tabControl.Controls.Add(tabPage_Addressing);
      tabControl.Controls.Add(tabPage_MemoryBank0);
      tabControl.Controls.Add(tabPage_MemoryBank1);
      tabControl.Controls.Add(tabPage_MemoryBank2);
      tabControl.Controls.Add(tabPage_Testing);
      tabControl.Controls.Add(tabPage_SendTwice);
      tabControl.Controls.Add(tabPage_TestCom);
      tabControl.Location = new System.Drawing.Point(4, 4);
      tabControl.Name = "tabControl";
      tabControl.SelectedIndex = 0;
      tabControl.Size = new System.Drawing.Size(515, 479);
      tabControl.TabIndex = 65;
      // 
      // tabPage_Device1
      // 
      tabPage_Device1.Controls.Add(btn_StartSyrovioMode);
      tabPage_Device1.Controls.Add(byteControl_ResetMemoryBankNr);
      tabPage_Device1.Controls.Add(btn_ResetMemoryBank);
      tabPage_Device1.Controls.Add(label187);
      tabPage_Device1.Controls.Add(byteControl_OperationMode);
      tabPage_Device1.Controls.Add(btn_SetOperationMode);
      tabPage_Device1.Controls.Add(btn_QueryOperationMode);
      tabPage_Device1.Controls.Add(label137);
      tabPage_Device1.Controls.Add(byteControl_ExtendedVersionNumber);
      tabPage_Device1.Controls.Add(label69);
      tabPage_Device1.Controls.Add(btn_QueryExtendedVersionNummer);
      tabPage_Device1.Controls.Add(label70);
      tabPage_Device1.Controls.Add(byteControl_Part3xx);
      tabPage_Device1.Controls.Add(btn_StorePersistentVariables);
      tabPage_Device1.Controls.Add(label146);
      tabPage_Device1.Controls.Add(label131);
      tabPage_Device1.Controls.Add(label130);
      tabPage_Device1.Controls.Add(label129);
      tabPage_Device1.Controls.Add(label128);
      tabPage_Device1.Controls.Add(btn_IdentifySelectedDevice);
      tabPage_Device1.Controls.Add(label83);
      tabPage_Device1.Controls.Add(btn_IdentifyDevice);
      tabPage_Device1.Controls.Add(label82);
      tabPage_Device1.Controls.Add(btn_DeliveryReset);
      tabPage_Device1.Controls.Add(label76);
      tabPage_Device1.Controls.Add(groupBox17);
      tabPage_Device1.Controls.Add(btn_QueryRandomAddL);
      tabPage_Device1.Controls.Add(btn_QueryRandomAddM);
      tabPage_Device1.Controls.Add(btn_QueryRandomAddH);
      tabPage_Device1.Controls.Add(btn_QueryVersionNummer);
      tabPage_Device1.Controls.Add(btn_Reset);
      tabPage_Device1.Controls.Add(label9);
      tabPage_Device1.Controls.Add(label34);
      tabPage_Device1.Controls.Add(label43);
      tabPage_Device1.Controls.Add(label44);
      tabPage_Device1.Controls.Add(label45);
      tabPage_Device1.Controls.Add(byteControl_RandomAddL);
      tabPage_Device1.Controls.Add(byteControl_RandomAddM);
      tabPage_Device1.Controls.Add(byteControl_RandomAddH);
      tabPage_Device1.Controls.Add(byteControl_VersionNumber);
      tabPage_Device1.Location = new System.Drawing.Point(4, 22);
      tabPage_Device1.Name = "tabPage_Device1";
      tabPage_Device1.Padding = new System.Windows.Forms.Padding(3);
      tabPage_Device1.Size = new System.Drawing.Size(507, 453);
      tabPage_Device1.TabIndex = 1;
      tabPage_Device1.Text = "Device";
      tabPage_Device1.UseVisualStyleBackColor = true;
      // 
      // btn_StartSyrovioMode
      // 
      btn_StartSyrovioMode.Location = new System.Drawing.Point(371, 82);
      btn_StartSyrovioMode.Name = "btn_StartSyrovioMode";
      btn_StartSyrovioMode.Size = new System.Drawing.Size(115, 21);
      btn_StartSyrovioMode.TabIndex = 298;
      btn_StartSyrovioMode.Text = "-> Syrovio Mode";
      btn_StartSyrovioMode.Click += new System.EventHandler(btn_StartSyrovioMode_Click);
      // 
      // byteControl_ResetMemoryBankNr
      // 
      byteControl_ResetMemoryBankNr.BackColor = System.Drawing.Color.Transparent;
      byteControl_ResetMemoryBankNr.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
      byteControl_ResetMemoryBankNr.ClearTextBackColor = System.Drawing.Color.DarkGray;
      byteControl_ResetMemoryBankNr.DefaultWert = ((byte)0);
      byteControl_ResetMemoryBankNr.IgnoreInvalidValues = false;
      byteControl_ResetMemoryBankNr.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
      byteControl_ResetMemoryBankNr.InputMask = true;
      byteControl_ResetMemoryBankNr.InputMaskEnable = true;
      byteControl_ResetMemoryBankNr.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
      byteControl_ResetMemoryBankNr.InvalidTextBackColor = System.Drawing.Color.LightBlue;
      byteControl_ResetMemoryBankNr.Location = new System.Drawing.Point(182, 242);
      byteControl_ResetMemoryBankNr.MaximumSize = new System.Drawing.Size(150, 20);
      byteControl_ResetMemoryBankNr.MaxWert = ((byte)255);
      byteControl_ResetMemoryBankNr.MinimumSize = new System.Drawing.Size(20, 20);
      byteControl_ResetMemoryBankNr.MinWert = ((byte)0);
      byteControl_ResetMemoryBankNr.Name = "byteControl_ResetMemoryBankNr";
      byteControl_ResetMemoryBankNr.ReadOnly = false;
      byteControl_ResetMemoryBankNr.ShowDisableForMask = false;
      byteControl_ResetMemoryBankNr.ShowInvalid = false;
      byteControl_ResetMemoryBankNr.Size = new System.Drawing.Size(76, 20);
      byteControl_ResetMemoryBankNr.StartWithOne = false;
      byteControl_ResetMemoryBankNr.TabIndex = 295;
      byteControl_ResetMemoryBankNr.TextBackColor = System.Drawing.Color.White;
      byteControl_ResetMemoryBankNr.Valid = false;
      byteControl_ResetMemoryBankNr.ValidEnable = false;
      byteControl_ResetMemoryBankNr.Wert = ((byte)1);
      // 
      // btn_ResetMemoryBank
      // 
      btn_ResetMemoryBank.Location = new System.Drawing.Point(274, 242);
      btn_ResetMemoryBank.Name = "btn_ResetMemoryBank";
      btn_ResetMemoryBank.Size = new System.Drawing.Size(116, 21);
      btn_ResetMemoryBank.TabIndex = 296;
      btn_ResetMemoryBank.Text = "Reset Memory Bank";
      btn_ResetMemoryBank.Click += new System.EventHandler(btn_ResetMemoryBank_Click);
      // 
      // label187
      // 
      label187.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label187.Location = new System.Drawing.Point(170, 246);
      label187.Name = "label187";
      label187.Size = new System.Drawing.Size(225, 12);
      label187.TabIndex = 297;
      // 
      // byteControl_OperationMode
      // 
      byteControl_OperationMode.BackColor = System.Drawing.Color.Transparent;
      byteControl_OperationMode.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
      byteControl_OperationMode.ClearTextBackColor = System.Drawing.Color.DarkGray;
      byteControl_OperationMode.DefaultWert = ((byte)0);
      byteControl_OperationMode.IgnoreInvalidValues = false;
      byteControl_OperationMode.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
      byteControl_OperationMode.InputMask = true;
      byteControl_OperationMode.InputMaskEnable = true;
      byteControl_OperationMode.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
      byteControl_OperationMode.InvalidTextBackColor = System.Drawing.Color.LightBlue;
      byteControl_OperationMode.Location = new System.Drawing.Point(153, 84);
      byteControl_OperationMode.MaximumSize = new System.Drawing.Size(150, 20);
      byteControl_OperationMode.MaxWert = ((byte)255);
      byteControl_OperationMode.MinimumSize = new System.Drawing.Size(20, 20);
      byteControl_OperationMode.MinWert = ((byte)0);
      byteControl_OperationMode.Name = "byteControl_OperationMode";
      byteControl_OperationMode.ReadOnly = false;
      byteControl_OperationMode.ShowDisableForMask = false;
      byteControl_OperationMode.ShowInvalid = false;
      byteControl_OperationMode.Size = new System.Drawing.Size(76, 20);
      byteControl_OperationMode.StartWithOne = false;
      byteControl_OperationMode.TabIndex = 294;
      byteControl_OperationMode.TextBackColor = System.Drawing.Color.White;
      byteControl_OperationMode.Valid = false;
      byteControl_OperationMode.ValidEnable = false;
      byteControl_OperationMode.Wert = ((byte)0);
      // 
      // btn_SetOperationMode
      // 
      btn_SetOperationMode.Location = new System.Drawing.Point(242, 82);
      btn_SetOperationMode.Name = "btn_SetOperationMode";
      btn_SetOperationMode.Size = new System.Drawing.Size(115, 21);
      btn_SetOperationMode.TabIndex = 292;
      btn_SetOperationMode.Text = "-> Operation Mode";
      btn_SetOperationMode.Click += new System.EventHandler(btn_SetOperationMode_Click);
      // 
      // btn_QueryOperationMode
      // 
      btn_QueryOperationMode.Location = new System.Drawing.Point(21, 83);
      btn_QueryOperationMode.Name = "btn_QueryOperationMode";
      btn_QueryOperationMode.Size = new System.Drawing.Size(116, 21);
      btn_QueryOperationMode.TabIndex = 291;
      btn_QueryOperationMode.Text = "Operation Mode?";
      btn_QueryOperationMode.Click += new System.EventHandler(btn_QueryOperationMode_Click);
      // 
      // label137
      // 
      label137.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label137.Location = new System.Drawing.Point(17, 87);
      label137.Name = "label137";
      label137.Size = new System.Drawing.Size(475, 12);
      label137.TabIndex = 293;
      // 
      // byteControl_ExtendedVersionNumber
      // 
      byteControl_ExtendedVersionNumber.BackColor = System.Drawing.Color.Transparent;
      byteControl_ExtendedVersionNumber.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
      byteControl_ExtendedVersionNumber.ClearTextBackColor = System.Drawing.Color.DarkGray;
      byteControl_ExtendedVersionNumber.DefaultWert = ((byte)0);
      byteControl_ExtendedVersionNumber.IgnoreInvalidValues = false;
      byteControl_ExtendedVersionNumber.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
      byteControl_ExtendedVersionNumber.InputMask = false;
      byteControl_ExtendedVersionNumber.InputMaskEnable = true;
      byteControl_ExtendedVersionNumber.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
      byteControl_ExtendedVersionNumber.InvalidTextBackColor = System.Drawing.Color.LightBlue;
      byteControl_ExtendedVersionNumber.Location = new System.Drawing.Point(242, 56);
      byteControl_ExtendedVersionNumber.MaximumSize = new System.Drawing.Size(150, 20);
      byteControl_ExtendedVersionNumber.MaxWert = ((byte)255);
      byteControl_ExtendedVersionNumber.MinimumSize = new System.Drawing.Size(20, 20);
      byteControl_ExtendedVersionNumber.MinWert = ((byte)0);
      byteControl_ExtendedVersionNumber.Name = "byteControl_ExtendedVersionNumber";
      byteControl_ExtendedVersionNumber.ReadOnly = true;
      byteControl_ExtendedVersionNumber.ShowDisableForMask = false;
      byteControl_ExtendedVersionNumber.ShowInvalid = false;
      byteControl_ExtendedVersionNumber.Size = new System.Drawing.Size(76, 20);
      byteControl_ExtendedVersionNumber.StartWithOne = false;
      byteControl_ExtendedVersionNumber.TabIndex = 273;
      byteControl_ExtendedVersionNumber.TextBackColor = System.Drawing.Color.White;
      byteControl_ExtendedVersionNumber.Valid = false;
      byteControl_ExtendedVersionNumber.ValidEnable = false;
      byteControl_ExtendedVersionNumber.Wert = ((byte)0);
      // 
      // label69
      // 
      label69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label69.Location = new System.Drawing.Point(228, 59);
      label69.Name = "label69";
      label69.Size = new System.Drawing.Size(97, 12);
      label69.TabIndex = 272;
      // 
      // btn_QueryExtendedVersionNummer
      // 
      btn_QueryExtendedVersionNummer.Location = new System.Drawing.Point(21, 56);
      btn_QueryExtendedVersionNummer.Name = "btn_QueryExtendedVersionNummer";
      btn_QueryExtendedVersionNummer.Size = new System.Drawing.Size(116, 21);
      btn_QueryExtendedVersionNummer.TabIndex = 270;
      btn_QueryExtendedVersionNummer.Text = "Part 3xx Version?";
      btn_QueryExtendedVersionNummer.Click += new System.EventHandler(btn_QueryExtendedVersionNummer_Click);
      // 
      // label70
      // 
      label70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label70.Location = new System.Drawing.Point(17, 61);
      label70.Name = "label70";
      label70.Size = new System.Drawing.Size(135, 12);
      label70.TabIndex = 269;
      // 
      // byteControl_Part3xx
      // 
      byteControl_Part3xx.BackColor = System.Drawing.Color.Transparent;
      byteControl_Part3xx.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
      byteControl_Part3xx.ClearTextBackColor = System.Drawing.Color.DarkGray;
      byteControl_Part3xx.DefaultWert = ((byte)0);
      byteControl_Part3xx.IgnoreInvalidValues = false;
      byteControl_Part3xx.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
      byteControl_Part3xx.InputMask = false;
      byteControl_Part3xx.InputMaskEnable = true;
      byteControl_Part3xx.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
      byteControl_Part3xx.InvalidTextBackColor = System.Drawing.Color.LightBlue;
      byteControl_Part3xx.Location = new System.Drawing.Point(153, 56);
      byteControl_Part3xx.MaximumSize = new System.Drawing.Size(150, 20);
      byteControl_Part3xx.MaxWert = ((byte)255);
      byteControl_Part3xx.MinimumSize = new System.Drawing.Size(20, 20);
      byteControl_Part3xx.MinWert = ((byte)0);
      byteControl_Part3xx.Name = "byteControl_Part3xx";
      byteControl_Part3xx.ReadOnly = false;
      byteControl_Part3xx.ShowDisableForMask = false;
      byteControl_Part3xx.ShowInvalid = false;
      byteControl_Part3xx.Size = new System.Drawing.Size(76, 20);
      byteControl_Part3xx.StartWithOne = false;
      byteControl_Part3xx.TabIndex = 271;
      byteControl_Part3xx.TextBackColor = System.Drawing.Color.White;
      byteControl_Part3xx.Valid = false;
      byteControl_Part3xx.ValidEnable = false;
      byteControl_Part3xx.Wert = ((byte)0);
      // 
      // btn_StorePersistentVariables
      // 
      btn_StorePersistentVariables.Location = new System.Drawing.Point(20, 269);
      btn_StorePersistentVariables.Name = "btn_StorePersistentVariables";
      btn_StorePersistentVariables.Size = new System.Drawing.Size(116, 22);
      btn_StorePersistentVariables.TabIndex = 267;
      btn_StorePersistentVariables.Text = "Store Persistent Var";
      btn_StorePersistentVariables.Click += new System.EventHandler(btn_StorePersistentVariables_Click);
      // 
      // label146
      // 
      label146.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label146.Location = new System.Drawing.Point(17, 274);
      label146.Name = "label146";
      label146.Size = new System.Drawing.Size(124, 12);
      label146.TabIndex = 268;
      // 
      // label131
      // 
      label131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label131.Location = new System.Drawing.Point(228, 186);
      label131.Name = "label131";
      label131.Size = new System.Drawing.Size(8, 12);
      label131.TabIndex = 266;
      // 
      // label130
      // 
      label130.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label130.Location = new System.Drawing.Point(228, 158);
      label130.Name = "label130";
      label130.Size = new System.Drawing.Size(8, 12);
      label130.TabIndex = 265;
      // 
      // label129
      // 
      label129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label129.Location = new System.Drawing.Point(228, 130);
      label129.Name = "label129";
      label129.Size = new System.Drawing.Size(8, 12);
      label129.TabIndex = 264;
      // 
      // label128
      // 
      label128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label128.Location = new System.Drawing.Point(228, 32);
      label128.Name = "label128";
      label128.Size = new System.Drawing.Size(8, 12);
      label128.TabIndex = 263;
      // 
      // btn_IdentifySelectedDevice
      // 
      btn_IdentifySelectedDevice.Location = new System.Drawing.Point(274, 297);
      btn_IdentifySelectedDevice.Name = "btn_IdentifySelectedDevice";
      btn_IdentifySelectedDevice.Size = new System.Drawing.Size(116, 22);
      btn_IdentifySelectedDevice.TabIndex = 157;
      btn_IdentifySelectedDevice.Text = "Identify Selected";
      btn_IdentifySelectedDevice.Visible = false;
      btn_IdentifySelectedDevice.Click += new System.EventHandler(btn_IdentifySelectedDevice_Click);
      // 
      // label83
      // 
      label83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label83.Location = new System.Drawing.Point(271, 302);
      label83.Name = "label83";
      label83.Size = new System.Drawing.Size(124, 12);
      label83.TabIndex = 158;
      label83.Visible = false;
      // 
      // btn_IdentifyDevice
      // 
      btn_IdentifyDevice.Location = new System.Drawing.Point(274, 269);
      btn_IdentifyDevice.Name = "btn_IdentifyDevice";
      btn_IdentifyDevice.Size = new System.Drawing.Size(116, 22);
      btn_IdentifyDevice.TabIndex = 155;
      btn_IdentifyDevice.Text = "Identify";
      btn_IdentifyDevice.Click += new System.EventHandler(btn_IdentifyDevice_Click);
      // 
      // label82
      // 
      label82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label82.Location = new System.Drawing.Point(271, 274);
      label82.Name = "label82";
      label82.Size = new System.Drawing.Size(124, 12);
      label82.TabIndex = 156;
      // 
      // btn_DeliveryReset
      // 
      btn_DeliveryReset.Location = new System.Drawing.Point(21, 297);
      btn_DeliveryReset.Name = "btn_DeliveryReset";
      btn_DeliveryReset.Size = new System.Drawing.Size(116, 22);
      btn_DeliveryReset.TabIndex = 153;
      btn_DeliveryReset.Text = "Delivery Reset";
      btn_DeliveryReset.Visible = false;
      btn_DeliveryReset.Click += new System.EventHandler(btn_DeliveryReset_Click);
      // 
      // label76
      // 
      label76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label76.Location = new System.Drawing.Point(18, 302);
      label76.Name = "label76";
      label76.Size = new System.Drawing.Size(124, 12);
      label76.TabIndex = 154;
      label76.Visible = false;
      // 
      // groupBox17
      // 
      groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      groupBox17.Controls.Add(byteControl_ShortAddress);
      groupBox17.Controls.Add(btn_StoreShortAddress);
      groupBox17.Controls.Add(label41);
      groupBox17.Controls.Add(label119);
      groupBox17.Controls.Add(btn_DeleteShortAddress);
      groupBox17.Controls.Add(label15);
      groupBox17.Location = new System.Drawing.Point(8, 340);
      groupBox17.Name = "groupBox17";
      groupBox17.Size = new System.Drawing.Size(472, 84);
      groupBox17.TabIndex = 149;
      groupBox17.TabStop = false;
      groupBox17.Text = "Short Address";
      // 
      // byteControl_ShortAddress
      // 
      byteControl_ShortAddress.BackColor = System.Drawing.Color.Transparent;
      byteControl_ShortAddress.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
      byteControl_ShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
      byteControl_ShortAddress.DefaultWert = ((byte)0);
      byteControl_ShortAddress.IgnoreInvalidValues = false;
      byteControl_ShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
      byteControl_ShortAddress.InputMask = true;
      byteControl_ShortAddress.InputMaskEnable = true;
      byteControl_ShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
      byteControl_ShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
      byteControl_ShortAddress.Location = new System.Drawing.Point(124, 24);
      byteControl_ShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
      byteControl_ShortAddress.MaxWert = ((byte)255);
      byteControl_ShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
      byteControl_ShortAddress.MinWert = ((byte)0);
      byteControl_ShortAddress.Name = "byteControl_ShortAddress";
      byteControl_ShortAddress.ReadOnly = false;
      byteControl_ShortAddress.ShowDisableForMask = false;
      byteControl_ShortAddress.ShowInvalid = false;
      byteControl_ShortAddress.Size = new System.Drawing.Size(76, 20);
      byteControl_ShortAddress.StartWithOne = false;
      byteControl_ShortAddress.TabIndex = 6;
      byteControl_ShortAddress.TextBackColor = System.Drawing.Color.White;
      byteControl_ShortAddress.Valid = false;
      byteControl_ShortAddress.ValidEnable = false;
      byteControl_ShortAddress.Wert = ((byte)1);
      // 
      // btn_StoreShortAddress
      // 
      btn_StoreShortAddress.Location = new System.Drawing.Point(216, 24);
      btn_StoreShortAddress.Name = "btn_StoreShortAddress";
      btn_StoreShortAddress.Size = new System.Drawing.Size(108, 21);
      btn_StoreShortAddress.TabIndex = 7;
      btn_StoreShortAddress.Text = "--> Short Address";
      btn_StoreShortAddress.Click += new System.EventHandler(btn_StoreShortAddress_Click);
      // 
      // label41
      // 
      label41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label41.Location = new System.Drawing.Point(112, 28);
      label41.Name = "label41";
      label41.Size = new System.Drawing.Size(216, 12);
      label41.TabIndex = 109;
      // 
      // label119
      // 
      label119.AutoSize = true;
      label119.Location = new System.Drawing.Point(12, 28);
      label119.Name = "label119";
      label119.Size = new System.Drawing.Size(73, 13);
      label119.TabIndex = 114;
      label119.Text = "Short Address";
      // 
      // btn_DeleteShortAddress
      // 
      btn_DeleteShortAddress.Location = new System.Drawing.Point(216, 52);
      btn_DeleteShortAddress.Name = "btn_DeleteShortAddress";
      btn_DeleteShortAddress.Size = new System.Drawing.Size(108, 21);
      btn_DeleteShortAddress.TabIndex = 8;
      btn_DeleteShortAddress.Text = "--> Delete";
      btn_DeleteShortAddress.Click += new System.EventHandler(btn_DeleteShortAddress_Click);
      // 
      // label15
      // 
      label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label15.Location = new System.Drawing.Point(212, 56);
      label15.Name = "label15";
      label15.Size = new System.Drawing.Size(116, 12);
      label15.TabIndex = 118;
      // 
      // btn_QueryRandomAddL
      // 
      btn_QueryRandomAddL.Location = new System.Drawing.Point(19, 181);
      btn_QueryRandomAddL.Name = "btn_QueryRandomAddL";
      btn_QueryRandomAddL.Size = new System.Drawing.Size(116, 21);
      btn_QueryRandomAddL.TabIndex = 141;
      btn_QueryRandomAddL.Text = " Random Addr. Low?";
      btn_QueryRandomAddL.Click += new System.EventHandler(btn_QueryRandomAddL_Click);
      // 
      // btn_QueryRandomAddM
      // 
      btn_QueryRandomAddM.Location = new System.Drawing.Point(20, 153);
      btn_QueryRandomAddM.Name = "btn_QueryRandomAddM";
      btn_QueryRandomAddM.Size = new System.Drawing.Size(116, 21);
      btn_QueryRandomAddM.TabIndex = 139;
      btn_QueryRandomAddM.Text = "Random Addr. Mid?";
      btn_QueryRandomAddM.Click += new System.EventHandler(btn_QueryRandomAddM_Click);
      // 
      // btn_QueryRandomAddH
      // 
      btn_QueryRandomAddH.Location = new System.Drawing.Point(20, 126);
      btn_QueryRandomAddH.Name = "btn_QueryRandomAddH";
      btn_QueryRandomAddH.RightToLeft = System.Windows.Forms.RightToLeft.No;
      btn_QueryRandomAddH.Size = new System.Drawing.Size(116, 22);
      btn_QueryRandomAddH.TabIndex = 137;
      btn_QueryRandomAddH.Text = "Random Addr. High?";
      btn_QueryRandomAddH.Click += new System.EventHandler(btn_QueryRandomAddH_Click);
      // 
      // btn_QueryVersionNummer
      // 
      btn_QueryVersionNummer.Location = new System.Drawing.Point(21, 29);
      btn_QueryVersionNummer.Name = "btn_QueryVersionNummer";
      btn_QueryVersionNummer.Size = new System.Drawing.Size(116, 21);
      btn_QueryVersionNummer.TabIndex = 135;
      btn_QueryVersionNummer.Text = "Version Number?";
      btn_QueryVersionNummer.Click += new System.EventHandler(btn_QueryVersionNumber_Click);
      // 
      // btn_Reset
      // 
      btn_Reset.Location = new System.Drawing.Point(21, 241);
      btn_Reset.Name = "btn_Reset";
      btn_Reset.Size = new System.Drawing.Size(116, 22);
      btn_Reset.TabIndex = 143;
      btn_Reset.Text = "Reset";
      btn_Reset.Click += new System.EventHandler(btn_Reset_Click);
      // 
      // label9
      // 
      label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label9.Location = new System.Drawing.Point(18, 246);
      label9.Name = "label9";
      label9.Size = new System.Drawing.Size(124, 12);
      label9.TabIndex = 152;
      // 
      // label34
      // 
      label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label34.Location = new System.Drawing.Point(17, 34);
      label34.Name = "label34";
      label34.Size = new System.Drawing.Size(135, 12);
      label34.TabIndex = 0;
      // 
      // label43
      // 
      label43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label43.Location = new System.Drawing.Point(16, 130);
      label43.Name = "label43";
      label43.Size = new System.Drawing.Size(136, 12);
      label43.TabIndex = 1;
      // 
      // label44
      // 
      label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label44.Location = new System.Drawing.Point(16, 158);
      label44.Name = "label44";
      label44.Size = new System.Drawing.Size(136, 12);
      label44.TabIndex = 2;
      // 
      // label45
      // 
      label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)192))), ((int)(((byte)192))), ((int)(((byte)255))));
      label45.Location = new System.Drawing.Point(15, 185);
      label45.Name = "label45";
      label45.Size = new System.Drawing.Size(137, 12);
      label45.TabIndex = 3;
      // 
      // byteControl_RandomAddL
      // 
      byteControl_RandomAddL.BackColor = System.Drawing.Color.Transparent;
      byteControl_RandomAddL.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
      InitializeComponentPart2();
      InitializeComponentPart3();
      InitializeComponentPart4();
      InitializeComponentPart5();
      InitializeComponentPart6();
      InitializeComponentPart7();
    }
  }
}
