/*
 * Implements a Windows Forms console for sending DALI commands to control gear and showing the
 * replies. Each button handler raises OnUpdateInfo, builds a new DaliSequence whose overall result
 * goes to DaliSequenceResult, and adds two-byte frames. Each frame's address byte comes from the
 * Selector's HighByteEins. The handler then passes the sequence, together with the
 * DaliPortContainer, to the Selector's SendDaliSequence. Query handlers first clear their display
 * control and then attach a reply delegate that writes the answer back into that control. Selector
 * and DaliPortContainer are dereferenced by every handler, so both must be assigned before the
 * user clicks a button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DaliCommunication;
using Common;
using Common.Controls;
using RadioButton = System.Windows.Forms.RadioButton;
using DaliCommunication.Controls;

namespace DaliControlGear
{
    public partial class ConsolePart102Ed2Control : UserControl
    {
        #region Private Felder
        private bool testState;
        private HighByteControl2 selector;
        private DaliPortContainer daliPortContainer;
        /// <summary>
        /// Backing store shared by HighByte and HighByteEins. HighByte stores its value unchanged,
        /// while HighByteEins clears bit 0 before storing it.
        /// </summary>
        private byte highByte;
        /// <summary>
        /// Starts at int.MaxValue, which lies outside the 0–255 range of a byte, so it cannot equal
        /// any byte-sized high byte until it is assigned.
        /// </summary>
        private int lastHighByte = 0x7fffffff;
        private byte port;
        /// <summary>
        /// One of three bytes (high, mid, low) that together hold a 24-bit search address.
        /// </summary>
        private byte searchAddressHigh;
        private byte searchAddressMid;
        private byte searchAddressLow;
        private int searchStelle;
        public bool searchAktiv;
        private bool flagSearchAbbruch;
        private byte portCount;

        /// <summary>
        /// One bank object per memory bank number 0x00, 0x01 and 0x02. Each is created once per
        /// control instance, and each is given a different second constructor argument (18, 15,
        /// 22).
        /// </summary>
        private ControlGearMemoryBank bank0 = new ControlGearMemoryBank(0x00, 18);
        private ControlGearMemoryBank bank1 = new ControlGearMemoryBank(0x01, 15);
        private ControlGearMemoryBank bank2 = new ControlGearMemoryBank(0x02, 22);

        #endregion
        #region Steuerelemente
        private TabControl tabControl;
        private TabPage tabLightControl;
        private TabPage tabStatus;
        private GroupBox groupBox12;
        private ByteControl byteControl_MinLevel;
        private ByteControl byteControl_MaxLevel;
        private Button btn_LightOff;
        private Button btn_LightMax;
        private Button btn_QueryPhysMinLevel;
        private Button btn_QueryMinLevel;
        private Button btn_LightMin;
        private Button btn_QueryMaxLevel;
        private Button btn_StoreMin;
        private Button btn_StoreMax;
        private Label label1;
        private Label label4;
        private Label label24;
        private GroupBox groupBox4;
        private Label label116;
        private ComboBox combo_Scene;
        private Button btn_SetSceneLevel;
        private Button btn_Query_SceneLevel;
        private Label label115;
        private Button btn_SetDirectArcPower;
        private Button btn_QueryFadeTime;
        private Button btn_StoreFadeTime;
        private Button btn_QueryArcPower;
        private Label label19;
        private Label label20;
        private GroupBox groupBox2;
        private Button btn_LightOnAndStepUp;
        private Button btn_LightStepUp;
        private Button btn_LightStepDown;
        private Button btn_LightStepDownAndOff;
        private Label label22;
        private Label label23;
        private GroupBox groupBox3;
        private Button btn_LightUp;
        private Button btn_LightDown;
        private Button btn_QueryFadeRate;
        private Button btn_SetFadeRate;
        private Label label21;
        private ByteControl byteControl_PhysMinLevel;
        private ByteControl byteControl_SceneLevel;
        private ByteControl byteControl_Level;
        private JaNeinControl jaNein_QueryPowerFailure;
        private JaNeinControl jaNein_QueryMissingAddr;
        private JaNeinControl jaNein_QueryResetState;
        private JaNeinControl jaNein_QueryLimitError;
        private JaNeinControl jaNein_QueryLampPowerOn;
        private JaNeinControl jaNein_QueryLampFailure;
        private JaNeinControl jaNein_QueryBallast;
        private Button btn_StatusQueryPowerFailure;
        private Button btn_StatusQueryMissingShortAddr;
        private Button btn_StatusQueryResetState;
        private Button btn_StatusQueryLimitError;
        private Button btn_StatusQueryLampPower;
        private Button btn_StatusQueryLampFailure;
        private Button btn_StatusQueryBallast;
        private GroupBox groupBox5;
        private CheckBoxField check_Status7;
        private CheckBoxField check_Status6;
        private CheckBoxField check_Status5;
        private CheckBoxField check_Status4;
        private CheckBoxField check_Status3;
        private CheckBoxField check_Status2;
        private CheckBoxField check_Status1;
        private CheckBoxField check_Status0;
        private Button btn_StatusQueryStatus;
        private TabPage tabKonfiguration;
        private ByteControl byteControl_ShortAddress;
        private ByteControl byteControl_FailureLevel;
        private ByteControl byteControl_PowerOnLevel;
        private Label label119;
        private Button btn_DeleteShortAddress;
        private Button btn_StoreShortAddress;
        private Button btn_StoreFailureLevel;
        private Button btn_QueryFailureLevel;
        private Button btn_StorePowerOn;
        private Button btn_QueryPowerOnLevel;
        private Label label29;
        private Label label40;
        private Label label41;
        private TabPage tabSonstiges;
        private ByteControl byteControl_RandomAddL;
        private ByteControl byteControl_RandomAddM;
        private ByteControl byteControl_RandomAddH;
        private ByteControl byteControl_DeviceTyp;
        private Button btn_QueryRandomAddL;
        private Button btn_QueryRandomAddM;
        private Button btn_QueryRandomAddH;
        private Button btn_QueryDeviceType;
        private Button btn_QueryVersionNummer;
        private Button btn_Reset;
        private Label label34;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private TabPage tabDtr;
        private GroupBox groupBox6;
        private Button btn_StoreDtr;
        private Button btn_QueryDTR;
        private Button btn_StoreLevelAsDtr;
        private Label label37;
        private ByteControl byteControl_Dtr;
        private TabPage tabBitByte;
        private GroupBox groupBox9;
        private ByteControl byteControl_LowByte;
        private ByteControl byteControl_HighByte;
        private Label label73;
        private Label label72;
        private Label label71;
        private Button btn_BitAktionTwice;
        private Button btn_BitAktion;
        private Label label55;
        private Label label56;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private GroupBox groupBox7;
        private JaNeinControl jaNein_Antwort;
        private ByteControl byteControl_Antwort;
        private Label label6;
        private GroupBox groupBox1;
        private ByteControl byteControl_Dtr2;
        private ByteControl byteControl_Dtr1;
        private Button btn_StoreDtr2;
        private Button btn_QueryDTR2;
        private Button btn_StoreDtr1;
        private Button btn_QueryDTR1;
        private Label label50;
        private Label label51;
        private TabPage tab_Adressierung;
        private GroupBox groupBox14;
        private RadioButton radio_InitialiseOhne;
        private RadioButton radio_InitialiseAddress;
        private RadioButton radio_InitialiseAll;
        private Button btn_Terminate;
        private Label label_InitialiseTimer;
        private Button btn_Initialise;
        private GroupBox groupBox13;
        private ByteControl byteControl_ExistShortAddress;
        private JaNeinControl jaNein_ExistShortAddress;
        private Button btn_QueryShortAddressExist;
        private Label label113;
        private GroupBox groupBox10;
        private JaNeinControl jaNein_Compare;
        private Label label109;
        private Label label107;
        private Label label106;
        private Button btn_AutoStop;
        private Button btn_Random;
        private Label label_Auto;
        private Button btn_Auto;
        private Button btn_Withdraw;
        private Button btn_Compare;
        private Button btn_SearchLow;
        private Button btn_SearchMid;
        private Button btn_SearchHigh;
        private Label label90;
        private Label label101;
        private Label label100;
        private Label label102;
        private Label label104;
        private Label label105;
        private Label label108;
        private ByteControl byteControl_SearchAddH;
        private ByteControl byteControl_SearchAddL;
        private ByteControl byteControl_SearchAddM;
        private GroupBox groupBox11;
        private Button btn_AddressDel;
        private Button btn_AddSetShortAddress;
        private Button btn_AddQueryShortAddress;
        private Label label14;
        private ByteControl byteControl_SpezShortAddress;
        private Label label3;
        private GroupBox groupBox15;
        private ByteControl byteControl_Level2;
        private Button btn_DapcSequenz;
        private Button btn_QueryArcPower2;
        private Label label5;
        private ComboBox combo_Address;
        private Button btn_GotoScene;
        private Label label7;
        private Label label8;
        private ComboBox combo_Priority;
        private Label label9;
        private GroupBox groupBox18;
        private GroupBox groupBox17;
        private GroupBox groupBox16;
        private Button btn_GroupRemove;
        private Button btn_GroupAdd;
        private Label label11;
        private ComboBox comboBox_Group;
        private Label label15;
        private Label label12;
        private Label label16;
        private Label label13;
        private ByteControl byteControl_Group0_7;
        private Button btn_StoreGroup0_7;
        private Button btn_QueryGoup0_7;
        private Label label17;
        private ByteControl byteControl_Group8_15;
        private Button btn_StoreGroup8_15;
        private Button btn_QueryGoup8_15;
        private Label label18;
        private Label label27;
        private Button btn_PhysicalSelection;
        private Label label28;
        private GroupBox groupBox_Universal;
        private RadioButton long_UniversalStopbitLow;
        private RadioButton long_UniversalStopbitHigh;
        private ComboBox comboBox_UniversalBitSize;
        private IntControl long_UniversalData;
        private Label label31;
        private Label label32;
        private Label label33;
        private Button btn_UniversalSendTwice;
        private Button btn_UniversalSend;
        private Label label35;
        private Label label36;
        private Label label38;
        private Label label39;
        private Label label46;
        private Label label47;
        private Label label52;
        private Label label49;
        private Label label53;
        private TabPage tabTest;
        private Button btn_Stop;
        private Button btn_Start;
        private System.Windows.Forms.Timer testTimer;
        private GroupBox groupBox19;
        private GroupBox groupBox20;
        private Button btn_EnableDeviceType;
        private Label label10;
        private ByteControl byteControl_DeviceType;
        private Label label2;
        private Button btn_SearchLowFromRandom;
        private Button btn_SearchMidhFromRandom;
        private Button btn_SearchHighFromRandom;
        private Label label30;
        private ByteControl byteControl_FadeTime;
        private ByteControl byteControl_FadeRate;
        private LabelControl label_FadeTimeInfo;
        private LabelControl label_FadeRateInfo;
        private TabPage tabPage1;
        private GroupBox groupBox21;
        private CheckBoxField check_Hex;
        private Label label59;
        private Button btn_ReadBank0;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private LabelControl label_Bank0_SerialNumber;
        private LabelControl label_Bank0_Version;
        private LabelControl label_Bank0_GTIN;
        private LabelControl label_Bank0_ChecksumSoll;
        private LabelControl label_Bank0_MaxBank;
        private LabelControl label_Bank0_Checksum;
        private LabelControl label_Bank0_MaxAddress;
        private Label label48;
        private LabelControl label_Bank0_ExtendedSerialNumber;
        private TabPage tabPage2;
        private GroupBox groupBox22;
        private Button btn_Bank1_LampType_2;
        private Label label77;
        private ByteControl byteControl_Bank1_LampType_2;
        private Button btn_Bank1_LampType_1;
        private Label label76;
        private ByteControl byteControl_Bank1_LampType_1;
        private Label label75;
        private ByteControl byteControl_Bank1_DeviceNumber;
        private Button btn_Bank1_Subsystem;
        private Label label74;
        private ByteControl byteControl_Bank1_Subsystem;
        private TextBoxControl text_Bank1_SerialNumber;
        private TextBoxControl text_Bank1_GTIN;
        private Button btn_bank1_LockByte;
        private Button btn_Bank1_Serial;
        private Button btn_Bank1_SetGTIN;
        private Label label54;
        private Button btn_ReadBank1;
        private Label label57;
        private Label label58;
        private Label label65;
        private Label label66;
        private ByteControl byteControl_Bank1_LockByte;
        private LabelControl label_Bank1_ChecksumSoll;
        private LabelControl label_Bank1_Checksum;
        private LabelControl label_Bank1_MaxAddress;
        private TabPage tabPage3;
        private GroupBox groupBox23;
        private Button btn_bank2_LockByte;
        private Label label89;
        private Button btn_ReadBank2;
        private Label label91;
        private Label label92;
        private ByteControl byteControl_Bank2_LockByte;
        private LabelControl label_Bank2_ChecksumSoll;
        private LabelControl label_Bank2_Checksum;
        private LabelControl label_Bank2_MaxAddress;
        private Label label79;
        private Label label78;
        private Label label93;
        private Label label117;
        private Label label118;
        private Label label120;
        private ByteControl byteControl_BunkNumber;
        private ByteControl byteControl_OperationMode;
        private Button btn_OperationMode;
        private Button btn_QueryOperationMode;
        private Label label122;
        private Label label123;
        private TabPage tabPage_LevelEd2;
        private GroupBox groupBox24;
        private LabelControl label_ExtFadeTimeInfo;
        private ByteControl byteControl_ExtFadeTime;
        private Button btn_QueryExtFadeTime;
        private Button btn_StoreExtFadeTime;
        private Label label127;
        private Label label125;
        private Label label124;
        private ComboBox comboBox_ExtFadeTime;
        private Label label128;
        private Label label126;
        private Label label129;
        private Label label130;
        private Button btn_QueryLightSourceType;
        private Label label131;
        private ByteControl byteControl_LightSourceType;
        private LabelControl labelControl_LightSourceType;
        private JaNeinControl jaNeinControl_ManufactureSpecificMode;
        private Button btn_QueryManufactureSpecificMode;
        private Label label132;
        private Button btn_QueryNextDeviceType;
        private Label label133;
        private ByteControl byteControl_NextDeviceTyp;
        private Button btn_QueryControlGearFailure;
        private Button btn_Ping;
        private Label label136;
        private GroupBox groupBox25;
        private Button btn_GoToLastActiveLevel;
        private Label label138;
        private Label label137;
        private Button btn_SavePersistentVariables;
        private Label label140;
        private Button btn_IdentifyDevice;
        private Label label139;
        private Label label141;
        private Button btn_ResetAllBanks;
        private Button btn_ResetThisBank;
        private Label label143;
        private Label label142;
        private LabelControl label_Bank0_Ed2_CountControlGear;
        private LabelControl label_Bank0_Ed2_Part103;
        private LabelControl label_Bank0_Ed2_Part102;
        private Label label147;
        private LabelControl label_Bank0_Ed2_DeviceIndex;
        private Label label146;
        private LabelControl label_Bank0_Ed2_CountControlDevice;
        private Label label145;
        private LabelControl label_Bank0_Ed2_Part101;
        private Label label144;
        private LabelControl label_Bank0_Ed2_SerialNumber;
        private LabelControl label_Bank0_Ed2_HardwareMinor;
        private Label label148;
        private LabelControl label_Bank0_Ed2_HardwareMajor;
        private JaNeinControl jaNeinControl_Ed2QueryGearFailure;
        private LabelControl labelControl_VersionNumber;
        private MemoryBankArrayControl memoryBankArrayControl;
        private Label label80;
        private LabelControl label_Bank0_Ed2_BusUnitConfiguration;
        private GroupBox groupBox26;
        private ByteControl byteControl_MemoryBankByte;
        private Button btn_ReadBankByte;
        private Label label121;
        private ByteControl byteControl_Dtr_Command;
        private Label label84;
        private Label label85;
        private Label label26;
        private Label label81;
        private Button btn_Dtr_DeviceTypeSendTwice;
        private Button btn_Dtr_DeviceTypeSend;
        private Label label82;
        private Label label83;
        private ByteControl byteControl_Dtr_DeviceType;
        private Label label25;
        private Label label86;
        private Label label87;
        private Label label88;
        private ByteControl byteControl_Dtr_DeviceTypeResult;
        #endregion
        #region Public Felder/Eigenschaften
        /// <summary>
        /// Every command handler reads the address byte from this object (HighByteEins) and sends
        /// through its SendDaliSequence. A null value therefore makes any click throw.
        /// </summary>
        public HighByteControl2 Selector
        {
            set
            {
                this.selector = value;
            }
            get
            {
                return this.selector;
            }
        }

        /// <summary>
        /// Passed unchanged as the first argument of every SendDaliSequence call made by the button
        /// handlers.
        /// </summary>
        public DaliPortContainer DaliPortContainer
        {
            set
            {
                this.daliPortContainer = value;
            }
            get
            {
                return this.daliPortContainer;
            }
        }

        /// <summary>
        /// Komplete High-Byte (aus Uboot/Wizard)
        /// </summary>
        public byte HighByte
        {
            set
            {
                this.highByte = value;
            }
            get
            {
                return this.highByte;
            }
        }

        /// <summary>
        /// High-Byte für '1xxxxxx1'
        /// </summary>
        public byte HighByteEins
        {
            // Masking with 0xfe stores the value with bit 0 cleared. For example, setting 0x85
            // stores 0x84.
            set
            {
                this.highByte = (byte)(value & 0xfe);
            }
            get
            {
                // ORing with 1 always returns the stored byte with bit 0 set, so 0x84 reads back
                // as 0x85. This is the DALI form in which the second byte is a command rather than
                // an arc power level. It holds even if HighByte stored an odd value.
                return (byte)(this.highByte | 1);
            }
        }

        /// <summary>
        /// Port-Nummer mit aktuellem High-Byte
        /// </summary>
        public byte Port
        {
            set
            {
                this.port = value;
            }
            get
            {
                return this.port;
            }
        }
        /// <summary>
        /// UpdateInfo-Event-Handling
        /// </summary>
        private event UpdateInfoEventHandler m_OnUpdateInfo = null;	//event handler
        /// <summary>
        /// The explicit add/remove accessors forward to m_OnUpdateInfo. This keeps the combined
        /// delegate in a private field that UpdateInfo can test for null and invoke.
        /// </summary>
        public event UpdateInfoEventHandler OnUpdateInfo		//add the event handler 
        {
            add
            {
                m_OnUpdateInfo += value;
            }
            remove
            {
                m_OnUpdateInfo -= value;
            }
        }
        #endregion
        #region Konstructor
        public ConsolePart102Ed2Control()
        {
            // Must run first, because every control referenced below is created here. Touching one
            // beforehand would throw a NullReferenceException.
            InitializeComponent();
            // Takes the test page out of the tab control, so it is never shown. The tabTest field
            // and its Start/Stop buttons still exist as objects.
            this.tabControl.Controls.Remove(this.tabTest);

            //Adressierung
            for (int addr = 0; addr < 64; addr++)
            {
                combo_Address.Items.Add(addr.ToString());
            }
            // Setting Text to "0" preselects address 0, matching the first item added above.
            this.combo_Address.Text = "0";

            //PowerFeedback
            this.byteControl_MaxLevel.Clear();
            this.byteControl_MinLevel.Clear();
            this.byteControl_PhysMinLevel.Clear();
            this.byteControl_Level.Clear();
            this.byteControl_SceneLevel.Clear();
            //Scene, Group
            for (int i = 0; i < 16; i++)
            {
                // Scenes and groups both run from 0 to 15, so a single loop of 16 fills both combo
                // boxes with identical string items.
                this.combo_Scene.Items.Add(i.ToString());
                this.comboBox_Group.Items.Add(i.ToString());
            }
            this.combo_Scene.Text = "0";
            this.comboBox_Group.Text = "0";
            //DApC
            this.byteControl_FadeTime.Clear();
            this.byteControl_FadeRate.Clear();
            //Status
            this.jaNein_QueryBallast.Clear();
            this.jaNein_QueryLampFailure.Clear();
            this.jaNein_QueryLampPowerOn.Clear();
            this.jaNein_QueryLimitError.Clear();
            this.jaNein_QueryResetState.Clear();
            this.jaNein_QueryMissingAddr.Clear();
            this.jaNein_QueryPowerFailure.Clear();
            this.jaNeinControl_ManufactureSpecificMode.Clear();
            this.jaNeinControl_Ed2QueryGearFailure.Clear();
            //PowerOn/FailureLevel
            this.byteControl_PowerOnLevel.Clear();
            this.byteControl_FailureLevel.Clear();
            //Forum-Version
            this.byteControl_Group0_7.Clear();
            this.byteControl_Group8_15.Clear();
            this.byteControl_DeviceTyp.Clear();
            this.byteControl_NextDeviceTyp.Clear();
            this.labelControl_VersionNumber.BackColor = Color.Silver;
            this.byteControl_RandomAddH.Clear();
            this.byteControl_RandomAddM.Clear();
            this.byteControl_RandomAddL.Clear();
            this.byteControl_OperationMode.Clear();
            this.byteControl_LightSourceType.Clear();
            //DTR
            this.byteControl_Dtr.Clear();
            this.byteControl_Antwort.Clear();
            this.jaNein_Antwort.Clear();
            this.byteControl_Dtr1.Clear();
            this.byteControl_Dtr2.Clear();
            this.byteControl_MemoryBankByte.Clear();
            this.byteControl_Dtr_DeviceTypeResult.Clear();
            //Addressierung
            this.jaNein_ExistShortAddress.Clear();
            this.jaNein_Compare.Clear();
            this.byteControl_SpezShortAddress.Clear();
            //unversal
            for (int i = 0; i <= 24; i++)
            {
                // The loop bound is inclusive, so 25 sizes from 0 to 24 bits are offered for the
                // universal frame.
                this.comboBox_UniversalBitSize.Items.Add(i.ToString());
            }
            // Defaults to 16 bits, the length of a standard DALI forward frame of address byte
            // plus data byte.
            this.comboBox_UniversalBitSize.Text = "16";

            //Level Ed2
            BoxDataList list = new BoxDataList();
            // The display text for values 0 to 4 names each multiplier step of the extended fade
            // time. Values 5 to 7 are shown as reserved, and value 8 gets empty display text, so
            // selecting it leaves the box blank.
            list.Add("0 ms", 0);
            list.Add("100 ms", 1);
            list.Add("1 s", 2);
            list.Add("10 s", 3);
            list.Add("1 min", 4);
            list.Add("Reserved", 5);
            list.Add("Reserved", 6);
            list.Add("Reserved", 7);
            list.Add("", 8);
            // ValueMember and DisplayMember are set before DataSource, so the list binds with
            // these members as soon as it is attached.
            this.comboBox_ExtFadeTime.ValueMember = BoxData.ValueMember;
            this.comboBox_ExtFadeTime.DisplayMember = BoxData.DisplayMember;
            this.comboBox_ExtFadeTime.DataSource = list.lst;
            // Selects the entry whose value is 0, which shows "0 ms".
            this.comboBox_ExtFadeTime.SelectedValue = 0;
            // Cleared here like the other displays, so the extended fade time shows no value until
            // it is queried.
            this.byteControl_ExtFadeTime.Clear();
        }

        #endregion

        public void AktionTimer()
        {
        }
        /// <summary>
        /// Ergebnis für eine gesendete DALI-Sequenz
        /// </summary>
        public void DaliSequenceResult( byte port, TypeSequenceResult result, DaliSequence sequence )
        {
        }
        /// <summary>
        /// Notifies subscribers before a command is sent. Every click handler shown calls it with
        /// false, and the third event argument is always null. With no subscribers, nothing
        /// happens.
        /// </summary>
        private void UpdateInfo( bool replyError )
        {
            if (this.m_OnUpdateInfo != null)	//if event had at least one subscriber
            {
                // Passes this control as the sender, so subscribers can tell which console raised
                // the update.
                m_OnUpdateInfo(this, replyError, null);
            }

        }

        /// <summary>
        /// Sends a single frame with data byte 0x00. In DALI, that byte means the OFF command only
        /// when the address byte has its lowest bit set, which is why the address comes from
        /// HighByteEins.
        /// </summary>
        private void btn_LightOff_Click( object sender, EventArgs e )
        {
            UpdateInfo(false);
            // A new sequence is built on every click. Its constructor delegate sends the overall
            // result to DaliSequenceResult, while per-frame replies go to the delegate given to
            // AddTwoByteCommand.
            DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // The reply delegate is null because OFF yields no answer to read back.
            sequence.AddTwoByteCommand(this.selector.HighByteEins, 0, null);          //off
            this.selector.SendDaliSequence(this.daliPortContainer, sequence);
        }
        private void btn_LightMax_Click( object sender, EventArgs e )
        {
            // Calling UpdateInfo first informs subscribers before the frame is queued. The send
            // itself is then delegated to the selector together with the port container.
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // Data byte 0x05 is a command without an answer, so no reply delegate is passed.
            sequence.AddTwoByteCommand(this.selector.HighByteEins, 0x05, null);                   // recall max
            this.selector.SendDaliSequence(this.daliPortContainer, sequence);
        }
        private void btn_QueryMaxLevel_Click( object sender, EventArgs e )
        {
            UpdateInfo(false);
            // The display is cleared before sending, so an old value is not left on screen if no
            // answer comes back.
            this.byteControl_MaxLevel.Clear();
            DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // DlgGetMaxLevel is passed as the reply delegate. The answer to this query frame is
            // routed to it and written into the max level display.
            sequence.AddTwoByteCommand(this.selector.HighByteEins, 0xa1, this.DlgGetMaxLevel);    //query max level
            this.selector.SendDaliSequence(this.daliPortContainer, sequence);
        }
        /// <summary>
        /// Called with the reply for the max level query. SetReplay receives both the reply type
        /// and the value, so the control can show either the number or the kind of reply. The port
        /// and tag arguments are ignored.
        /// </summary>
        public void DlgGetMaxLevel( byte port, TypeReply replyType, byte replyValue, object tag )
        {
            this.byteControl_MaxLevel.SetReplay(replyType, replyValue);
        }
        /// <summary>
        /// Stores the value from the max level box into the gear. The frames are queued in a fixed
        /// order: first load DTR, then send the store command twice.
        /// </summary>
        private void btn_StoreMax_Click( object sender, EventArgs e )
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // First byte 0xa3 is the DALI DTR special command, and the second byte is the value to
            // load. For example, Wert 254 sends A3 FE. This frame must come before the store
            // commands, or they would store whatever DTR held before.
            sequence.AddTwoByteCommand(0xa3, this.byteControl_MaxLevel.Wert, null);                   // dtr
            // Command 0x2a takes its value from DTR. DALI configuration commands only take effect
            // if received twice in quick succession, so it is queued again on the next line within
            // the same sequence.
            sequence.AddTwoByteCommand(this.selector.HighByteEins, 0x2a, null);                   // store dtr as max
            sequence.AddTwoByteCommand(this.selector.HighByteEins, 0x2a, null);          //zweimal abschicken
            this.selector.SendDaliSequence(this.daliPortContainer, sequence);
        }

        /// <summary>
        /// Data byte 0x06 is sent with the command-form address byte and needs no reply delegate,
        /// so null is passed.
        /// </summary>
        private void btn_LightMin_Click( object sender, EventArgs e )
        {
            UpdateInfo(false);
            DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            sequence.AddTwoByteCommand(this.selector.HighByteEins, 0x06, null);                   // recall min
            this.selector.SendDaliSequence(this.daliPortContainer, sequence);
        }
        /// <summary>
        /// Follows the same pattern as the max level query: clear the display, queue the query, and
        /// attach a reply delegate.
        /// </summary>
        private void btn_QueryMinLevel_Click( object sender, EventArgs e )
        {
            UpdateInfo(false);
            // The display is cleared first, so a missing answer leaves it empty rather than
            // showing the previous min level.
            this.byteControl_MinLevel.Clear();
            DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
            // DlgGetMinLevel receives the answer to this frame and fills the min level display.
            sequence.AddTwoByteCommand(this.selector.HighByteEins, 0xa2, this.DlgGetMinLevel);    //query min level
            this.selector.SendDaliSequence(this.daliPortContainer, sequence);
        }
        /// <summary>
        /// Reply delegate for the min level query. It forwards the reply type and value to
        /// SetReplay on the min level display and ignores the port and tag arguments.
        /// </summary>
        public void DlgGetMinLevel( byte port, TypeReply replyType, byte replyValue, object tag )
        {
            this.byteControl_MinLevel.SetReplay(replyType, replyValue);
        }
    }
}
