/*
 * Provides a WinForms panel that sends queries to a DALI input device through a DaliPortContainer
 * and shows each reply in a display control. Each query button clears its display and builds a
 * DaliSequence of three-byte commands whose first byte comes from selector.HighByteEins. It then
 * hands the sequence to selector.SendDaliSequence together with the current port container.
 * Replies come back per command through the matching Dlg callback, which writes the byte into its
 * control. The 16-bit and event queries are split into a high and a low command, and the combined
 * result is only worked out in the low callback. The 16-bit display also depends on the resolution
 * read earlier, and the low-byte event text depends on the plug-and-play type held in its control.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DaliCommunication;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v2 : UserControl
    {

        /// <summary>
        /// Steuermodul für den Dali Prozessor
        /// </summary>
        public DaliCommunication.DaliPortContainer DaliPortContainer
        {
            get { return daliPortContainer; }
            set
            {
                // The selector's PortSize is updated only for a non-null container, so assigning
                // null leaves the previous port count in place. The timer repeat control is handed
                // the value either way, null included.
                daliPortContainer = value;
                if (daliPortContainer != null)
                {
                    selector.PortSize = (byte)daliPortContainer.Count;
                    ;
                }
                timerRepeatControl.SetDaliPortContainer(daliPortContainer);
            }
        }

        CouplerMemoryBank bank0 = new DaliInputDevice.Controls.CouplerMemoryBank(0, 18);
        CouplerMemoryBank bank1 = new DaliInputDevice.Controls.CouplerMemoryBank(1, 12);
        CouplerMemoryBank bank2 = new DaliInputDevice.Controls.CouplerMemoryBank(2, 22);

        const byte locConMidByte = 0xFF;
        DaliCommunication.DaliPortContainer daliPortContainer;

        byte searchAddressHigh;
        byte searchAddressMid;
        byte searchAddressLow;
        int searchStelle;
        public bool searchAktiv;
        bool flagSearchAbbruch;
        byte portCount;

        /// <summary>
        /// Sets every display to its empty state right after the child controls exist, so nothing
        /// is shown before its first query. Status fields are reset through UpdateStatus(0) and
        /// UpdateStatusChannel(0), and the bank 0 labels through ClearBank0. The selector's group
        /// option is switched off, and the bank 1 GTIN and serial number boxes get their save
        /// option shown.
        /// </summary>
        public InputDeviceTerminalControl_v2()
        {
            // Must come first: every control cleared below is created here, and touching them
            // before this call would hit null fields.
            InitializeComponent();
            byteControl_Resolution.Clear();
            byteControl_8bitValue.Clear();
            uShortControl_16bitValue.Clear();
            labelControl_8bitValue.Text = "";
            uShortControl_Event.Clear();
            labelControl_Event.Text = "";

            byteControl_EventLow.Clear();
            labelControl_LowEvent.Text = "";
            byteControl_DisplayValue.Clear();
            byteControl_ChannelSize.Clear();
            byteControl_PlugAndPlayType.Clear();
            uShortControl_ConfigFeature.Clear();
            uShortControl_ConfigurationId.Clear();
            UpdateStatus(0);
            jaNein_StatusQueryFailure.Clear();
            jaNein_StatusQuerySignalGeneration.Clear();
            jaNein_StatusQuerySilenceMode.Clear();
            jaNein_StatusQueryInTheLoop.Clear();
            jaNein_StatusQueryMissingShortAddress.Clear();
            UpdateStatusChannel(0);
            jaNein_StatusChannelQuerySignalGeneration.Clear();
            jaNein_StatusChannelQueryInTheLoop.Clear();
            byteControl_VersionNumber.Clear();
            byteControl_RandomAddH.Clear();
            byteControl_RandomAddM.Clear();
            byteControl_RandomAddL.Clear();
            byteControl_Dtr.Clear();
            byteControl_Dtr1.Clear();
            byteControl_Dtr2.Clear();
            byteControl_ExistShortAddress.Clear();
            jaNein_ExistShortAddress.Clear();
            jaNein_Compare.Clear();
            byteControl_SpezShortAddress.Clear();
            ClearBank0();
            selector.GroupEnabled = false;
            byteControl_PirDeadTime.Clear();
            text_Bank1_GTIN.VisibleSave = true;
            text_Bank1_SerialNumber.VisibleSave = true;

        }

        byte membankHighByteEins = 0x01;



     
        /// <summary>
        /// Completion handler passed to the DaliSequence constructor in each query handler of this
        /// file. Its body is empty, so the outcome of a whole sequence changes nothing on screen;
        /// all visible updates come from the per-command Dlg callbacks.
        /// </summary>
        public void DaliSequenceResult(byte port, TypeSequenceResult result, DaliSequence sequence)
        {

        }


        /// <summary>
        /// Each query handler here calls it with false before clearing its display and sending; the
        /// body is empty.
        /// </summary>
        private void UpdateInfo(bool replyError)
        {
        }


        private void DlgUpdateInfo(string s)
        {
        }


        /// <summary>
        /// Sends a single command: the selector's HighByteEins, then 0xC8, then the channel taken
        /// from byteControl_InputValueChannel, with the reply routed to DlgQueryResolution. The
        /// stored reply later sets the scaling in DlgQuery16bitValue_Low, so this query has to run
        /// before the 16-bit result can be shown.
        /// </summary>
        private void btn_QueryResolution_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            // Cleared before sending, so an old resolution does not stay visible while the new
            // reply is pending.
            byteControl_Resolution.Clear();

            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xC8, byteControl_InputValueChannel.Wert, DlgQueryResolution);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }
        public void DlgQueryResolution(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            // Passes the reply kind along with the byte, so the control itself decides how a
            // non-value reply is shown.
            byteControl_Resolution.SetReplay(replyType, replyValue);
        }


        /// <summary>
        /// Same single-command pattern as the resolution query, but with 0xC1 and the same channel
        /// byte; the reply goes straight into byteControl_8bitValue.
        /// </summary>
        private void btn_Query8bitValue_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_8bitValue.Clear();
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xC1, byteControl_InputValueChannel.Wert, DlgQuery8bitValue);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }
        public void DlgQuery8bitValue(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_8bitValue.SetReplay(replyType, replyValue);
        }




        /// <summary>
        /// Sends two commands for the same channel in one sequence: 0xC1, whose reply becomes the
        /// high byte, and 0xC2, whose reply becomes the low byte. The scaled result is only
        /// computed in the low callback. It therefore relies on the sequence answering the commands
        /// in the order they were added, so the high byte is already stored when the low byte
        /// arrives.
        /// </summary>
        private void btn_Query16bitValue_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            uShortControl_16bitValue.Clear();
            // The scaled label is emptied as well, because the low callback writes it only when
            // the new word is valid and the resolution is usable.
            labelControl_16bitValue.Text = "";
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xC1, byteControl_InputValueChannel.Wert, DlgQuery16bitValue_High);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xC2, byteControl_InputValueChannel.Wert, DlgQuery16bitValue_Low);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }
        public void DlgQuery16bitValue_High(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_16bitValue.SetReplayHigh(replyType, replyValue);
        }
        /// <summary>
        /// Stores the low byte. Once the control reports the combined word as valid, it shows that
        /// word reduced to the number of bits given by the resolution control.
        /// </summary>
        public void DlgQuery16bitValue_Low(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_16bitValue.SetReplayLow(replyType, replyValue);
            if (uShortControl_16bitValue.Valid)
            {
                // Only resolutions from 1 to 16 give a usable shift. A resolution of 0 would shift
                // by 16, and a resolution above 16 would give a negative shift count, so in both
                // cases the label is blanked instead.
                if (byteControl_Resolution.WertIntern == 0 || byteControl_Resolution.WertIntern > 16)
                {
                    labelControl_16bitValue.Text = "";
                    return;
                }
                // Keeps only the top Resolution bits of the word. With resolution 10 and a raw
                // word of 0xFFC0 (65472), the shift is 16 − 10 = 6, giving 1023. With resolution
                // 16 the raw word is shown unchanged.
                labelControl_16bitValue.Text = (uShortControl_16bitValue.Wert >> (16 - byteControl_Resolution.WertIntern)).ToString();
            }
        }


        /// <summary>
        /// Reads the event word with two commands: 0xC0 with third byte 0xA0 for the high byte, and
        /// 0xC0 with 0xA1 for the low byte. Unlike the value queries, it does not use the channel
        /// control.
        /// </summary>
        private void btn_QueryEvent_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            uShortControl_Event.Clear();
            // Rebuilds the label from the just-cleared word, so the previous event text disappears
            // before the new reply arrives.
            UpdateEventText();
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xC0, 0xA0, DlgQueryEventHigh);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xC0, 0xA1, DlgQueryEventLow);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }
        public void DlgQueryEventHigh(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            // Stores only the high byte; the text is rebuilt once the low byte has arrived in
            // DlgQueryEventLow.
            uShortControl_Event.SetReplayHigh(replyType, replyValue);
        }
        public void DlgQueryEventLow(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_Event.SetReplayLow(replyType, replyValue);
            UpdateEventText();
        }
        /// <summary>
        /// Turns the 16-bit event word into text. Bit 15 selects normal mode (number is a channel)
        /// or plug-and-play mode (number is a type). Bits 14 to 8 give that number, and the low
        /// byte is the event value, shown in decimal and hex and passed with the number to
        /// GetEventText. For example, 0x8312 reads as plug-and-play type 3 with value 18 (0x12),
        /// while 0x0312 reads as normal mode, channel 3. A word of 0 yields the no-event text, and
        /// a word that is not valid empties the label.
        /// </summary>
        private void UpdateEventText()
        {
            StringBuilder s = new StringBuilder();
            if (uShortControl_Event.Valid)
            {
                if (uShortControl_Event.Wert == 0)
                {
                    s.Append("No new Event!");
                }
                else
                {
                    // Only the top bit decides the mode; the remaining bits of the high byte are
                    // read below as the channel or type.
                    if ((uShortControl_Event.Wert & 0x8000) == 0)
                    {
                        s.Append("Normal Mode, Channel: ");
                    }
                    else
                    {
                        s.Append("Plug and Play Mode, Type: ");
                    }
                    // Mask 0x7F00 drops the mode bit before shifting, so the channel or type
                    // number always lies between 0 and 127.
                    byte adr = (byte)((uShortControl_Event.Wert & 0x7F00) >> 8);
                    s.Append(adr.ToString());
                    s.Append(Environment.NewLine);
                    // The low byte alone is the event value, 0 to 255, and is printed both as a
                    // decimal number and as two hex digits.
                    byte value = (byte)(uShortControl_Event.Wert & 0xFF);
                    s.Append("Value: ");
                    s.Append(value.ToString());
                    s.Append(" (0x");
                    s.Append(value.ToString("X2")); ;
                    s.Append(")");
                    s.Append(Environment.NewLine);
                    s.Append(GetEventText(adr, value));
                }
                // The label is replaced as a whole, so a text from an earlier event never stays
                // behind.
                labelControl_Event.Text = s.ToString();
            }
            else
            {
                labelControl_Event.Text = "";
            }

        }


        /// <summary>
        /// Reads only the low event byte, using 0xC0 with third byte 0xA2. The reply carries no
        /// channel or type number, so the text lookup borrows the type from
        /// byteControl_PlugAndPlayType instead.
        /// </summary>
        private void btn_EventLow_Click(object sender, EventArgs e)
        {
            UpdateInfo(false);
            byteControl_EventLow.Clear();
            labelControl_LowEvent.Text = "";
            DaliSequence sequence = new DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(selector.HighByteEins, 0xC0, 0xA2, DlgQueryEventOnlyLow);
            selector.SendDaliSequence(daliPortContainer, sequence);
        }
        public void DlgQueryEventOnlyLow(byte port, Common.TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_EventLow.SetReplay(replyType, replyValue);
            // The label is set only for a real value reply. For any other reply kind it stays
            // empty, as the click handler left it.
            if (replyType == Common.TypeReply.Value)
            {
                // A value of 0 gets the fixed no-event text. Any other value is described using
                // whatever plug-and-play type the type control currently holds, which may be stale
                // if that query was not run first.
                if (replyValue == 0) labelControl_LowEvent.Text = @"No new Event!";
                else labelControl_LowEvent.Text = GetEventText(byteControl_PlugAndPlayType.WertIntern, replyValue);
            }
        }


        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage_Data;
        private GroupBox groupBox3;
        private Button btn_SetDisplayValue;
        private Button btn_QueryDisplayValue;
        private Common.Controls.ByteControl byteControl_DisplayValue;
        private Label label18;
        private GroupBox groupBox2;
        private Button btn_Query16bitValue;
        private Label label13;
        private Common.Controls.ByteControl byteControl_8bitValue;
        private Button btn_Query8bitValue;
        private Label label19;
        private TabPage tabPage_Misc;
        private GroupBox groupBox17;
        private Common.Controls.ByteControl byteControl_ShortAddress;
        private Button btn_StoreShortAddress;
        private Label label41;
        private Label label119;
        private Button btn_DeleteShortAddress;
        private Label label15;
        private Button btn_QueryRandomAddL;
        private Button btn_QueryRandomAddM;
        private Button btn_QueryRandomAddH;
        private Button btn_QueryVersionNummer;
        private Button btn_Reset;
        private Common.Controls.ByteControl byteControl_RandomAddL;
        private Common.Controls.ByteControl byteControl_RandomAddM;
        private Common.Controls.ByteControl byteControl_RandomAddH;
        private Common.Controls.ByteControl byteControl_VersionNumber;
        private Label label34;
        private Label label43;
        private Label label44;
        private Label label45;
        private TabPage tabPage_Addressing;
        private GroupBox groupBox11;
        private Common.Controls.ByteControl byteControl_SpezShortAddress;
        private Button btn_AddressDel;
        private Button btn_AddSetShortAddress;
        private Button btn_AddQueryShortAddress;
        private Label label14;
        private GroupBox groupBox10;
        private Common.Controls.ByteControl byteControl_SearchAddL;
        private Common.Controls.ByteControl byteControl_SearchAddM;
        private Common.Controls.ByteControl byteControl_SearchAddH;
        private Common.Controls.JaNeinControl jaNein_Compare;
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
        private GroupBox groupBox13;
        private Common.Controls.ByteControl byteControl_ExistShortAddress;
        private Common.Controls.JaNeinControl jaNein_ExistShortAddress;
        private Button btn_QueryShortAddressExist;
        private Label label113;
        private GroupBox groupBox14;
        private ComboBox combo_Address;
        private RadioButton radio_InitialiseOhne;
        private RadioButton radio_InitialiseAddress;
        private RadioButton radio_InitialiseAll;
        private Button btn_Terminate;
        private Label label_InitialiseTimer;
        private Button btn_Initialise;
        private TabPage tabPage_Dtr;
        private GroupBox groupBox6;
        private Common.Controls.ByteControl byteControl_Dtr2;
        private Common.Controls.ByteControl byteControl_Dtr1;
        private Button btn_StoreDtr2;
        private Button btn_QueryDTR2;
        private Button btn_StoreDtr1;
        private Button btn_QueryDTR1;
        private Label label50;
        private Label label51;
        private Common.Controls.ByteControl byteControl_Dtr;
        private Button btn_StoreDtr;
        private Button btn_QueryDTR;
        private Label label37;
        private TabPage tabPage_Status;
        private Button btn_StatusQueryFailure;
        private Button btn_StatusQueryInputDevice;
        private GroupBox groupBox5;
        private Common.Controls.CheckBoxField check_Status7;
        private Common.Controls.CheckBoxField check_Status6;
        private Common.Controls.CheckBoxField check_Status5;
        private Common.Controls.CheckBoxField check_Status4;
        private Common.Controls.CheckBoxField check_Status3;
        private Common.Controls.CheckBoxField check_Status2;
        private Common.Controls.CheckBoxField check_Status1;
        private Common.Controls.CheckBoxField check_Status0;
        private Button btn_StatusQueryStatus;
        private Common.Controls.JaNeinControl jaNein_StatusQueryFailure;
        private Common.Controls.JaNeinControl jaNein_StatusQueryInputDevice;
        private TabPage tabPage_Configuration;
        private Button btn_SetConfigurationID;
        private Button btn_QueryConfigurationID;
        private Button btn_SilenceModeStop;
        private Label label3;
        private Button btn_SilenceModeStart;
        private Label label4;
        private Button btn_SignalDisable;
        private Label label1;
        private Button btn_SignalEnable;
        private Label label2;
        private Label label10;
        private TabPage tabPage_MemoryBank0;
        private Common.Controls.CheckBoxField check_Hex;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private Label label22;
        private Button btn_ReadBank0;
        private Label label20;
        private Label label21;
        private Label label23;
        private Label label24;
        private Label label25;
        private Common.Controls.LabelControl label_Bank0_IndexInputDevice;
        private Common.Controls.LabelControl label_Bank0_NumberDevices;
        private Common.Controls.LabelControl label_Bank0_CurrentSupplied;
        private Common.Controls.LabelControl label_Bank0_CurrentConsumtion;
        private Common.Controls.LabelControl label_Bank0_SerialNumber;
        private Common.Controls.LabelControl label_Bank0_Version;
        private Common.Controls.LabelControl label_Bank0_GTIN;
        private Common.Controls.LabelControl label_Bank0_ChecksumSoll;
        private Common.Controls.LabelControl label_Bank0_MaxBank;
        private Common.Controls.LabelControl label_Bank0_Checksum;
        private Common.Controls.LabelControl label_Bank0_MaxAddress;
        /// <summary>
        /// Supplies the channel byte, read through Wert, that the resolution, 8-bit and 16-bit
        /// queries place in their third command byte.
        /// </summary>
        private Common.Controls.ByteControl byteControl_InputValueChannel;
        private Label label32;
        private Label label31;
        private Common.Controls.ByteControl byteControl_DisplayValueChannel;
        private Label label35;
        private GroupBox groupBox1;
        private Button btn_QueryEvent;
        private Label label42;
        private Label label36;
        private Button btn_QueryConfigFeature;
        private Label label6;
        private Common.Controls.ByteControl byteControl_ChannelConfiguration;
        private Label label5;
        private GroupBox groupBox4;
        private GroupBox groupBox7;
        private Button btn_QueryPlugAndPlayType;
        private Button btn_QueryResolution;
        /// <summary>
        /// Besides showing the resolution reply, its WertIntern sets the shift in
        /// DlgQuery16bitValue_Low, so a stale resolution here changes the 16-bit result shown.
        /// </summary>
        private Common.Controls.ByteControl byteControl_Resolution;
        private Label label12;
        private Button btn_QueryChannelSize;
        /// <summary>
        /// Its WertIntern is the type passed to GetEventText for low-byte events, so its current
        /// content shapes that event text.
        /// </summary>
        private Common.Controls.ByteControl byteControl_PlugAndPlayType;
        private Label label8;
        private Common.Controls.ByteControl byteControl_ChannelSize;
        private Label label11;
        private Label label39;
        /// <summary>
        /// Written only by UpdateEventText; it is emptied whenever the event word is not valid.
        /// </summary>
        private Common.Controls.LabelControl labelControl_Event;
        /// <summary>
        /// Shows the 16-bit word reduced to the resolution, or nothing when the resolution lies
        /// outside 1 to 16.
        /// </summary>
        private Common.Controls.LabelControl labelControl_16bitValue;
        private Common.Controls.LabelControl labelControl_8bitValue;
        private Label label9;
        private Label label16;
        private Label label7;
        private Button btn_StatusQueryMissingShortAddress;
        private Common.Controls.JaNeinControl jaNein_StatusQueryMissingShortAddress;
        private Label label40;
        private Button btn_StatusQueryInTheLoop;
        private Common.Controls.JaNeinControl jaNein_StatusQueryInTheLoop;
        private Label label38;
        private Button btn_StatusQuerySilenceMode;
        private Common.Controls.JaNeinControl jaNein_StatusQuerySilenceMode;
        private Label label33;
        private Button btn_StatusQuerySignalGeneration;
        private Common.Controls.JaNeinControl jaNein_StatusQuerySignalGeneration;
        private Label label17;
        private Common.Controls.UShortControl uShortControl_ConfigurationId;
        private Common.Controls.UShortControl uShortControl_ConfigFeature;
        /// <summary>
        /// Collects the two event bytes through SetReplayHigh and SetReplayLow. Its Valid flag
        /// decides whether UpdateEventText shows any event text at all.
        /// </summary>
        private Common.Controls.UShortControl uShortControl_Event;
        private GroupBox groupBox9;
        private TabPage tabPage_MemoryBank1;
        private GroupBox groupBox12;
        /// <summary>
        /// Together with the GTIN box below, it has its save option made visible in the
        /// constructor.
        /// </summary>
        private Common.Controls.TextBoxControl text_Bank1_SerialNumber;
        private Common.Controls.TextBoxControl text_Bank1_GTIN;
        private Button btn_bank1_LockByte;
        private Button btn_Bank1_Serial;
        private Button btn_Bank1_SetGTIN;
        private Label label30;
        private Button btn_ReadBank1;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Common.Controls.ByteControl byteControl_Bank1_LockByte;
        private Common.Controls.LabelControl label_Bank1_ChecksumSoll;
        private Common.Controls.LabelControl label_Bank1_Checksum;
        private Common.Controls.LabelControl label_Bank1_MaxAddress;
        private TabPage tabPage_MemoryBank2;
        private Button btn_bank2_Add11;
        private Button btn_bank2_Add10;
        private Button btn_bank2_Add9;
        private Button btn_bank2_Add8;
        private Button btn_bank2_Add7;
        private Button btn_bank2_Add6;
        private Button btn_bank2_Add5;
        private Button btn_bank2_Add4;
        private Button btn_bank2_Add3;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Button btn_bank2_LockByte;
        private Label label61;
        private Button btn_ReadBank2;
        private Label label62;
        private Label label63;
        private Common.Controls.ByteControl byteControl_Bank2_Add11;
        private Common.Controls.ByteControl byteControl_Bank2_Add10;
        private Common.Controls.ByteControl byteControl_Bank2_Add9;
        private Common.Controls.ByteControl byteControl_Bank2_Add8;
        private Common.Controls.ByteControl byteControl_Bank2_Add7;
        private Common.Controls.ByteControl byteControl_Bank2_Add6;
        private Common.Controls.ByteControl byteControl_Bank2_Add5;
        private Common.Controls.ByteControl byteControl_Bank2_Add4;
        private Common.Controls.ByteControl byteControl_Bank2_Add3;
        private Common.Controls.ByteControl byteControl_Bank2_LockByte;
        private Common.Controls.LabelControl label_Bank2_ChecksumSoll;
        private Common.Controls.LabelControl label_Bank2_Checksum;
        private Common.Controls.LabelControl label_Bank2_MaxAddress;
        private GroupBox groupBox15;
        private Panel panel_Button;
        private Label label65;
        private Label label64;
        private Common.Controls.CheckBoxField check_ButtonFeature_0;
        private Common.Controls.CheckBoxField check_ButtonFeature_1;
        private Common.Controls.CheckBoxField check_ButtonFeature_2;
        private Common.Controls.CheckBoxField check_ButtonFeature_3;
        private Common.Controls.CheckBoxField check_ButtonFeature_4;
        private Common.Controls.CheckBoxField check_ButtonFeature_5;
        private Common.Controls.CheckBoxField check_ButtonFeature_6;
        private Common.Controls.CheckBoxField check_ButtonFeature_7;
        private Common.Controls.CheckBoxField check_ButtonSelect_7;
        private Common.Controls.CheckBoxField check_ButtonSelect_6;
        private Common.Controls.CheckBoxField check_ButtonSelect_5;
        private Common.Controls.CheckBoxField check_ButtonSelect_4;
        private Common.Controls.CheckBoxField check_ButtonSelect_3;
        private Common.Controls.CheckBoxField check_ButtonSelect_2;
        private Common.Controls.CheckBoxField check_ButtonSelect_1;
        private Common.Controls.CheckBoxField check_ButtonSelect_0;
        private Label label66;
        private Label label67;
        private Panel panel_Pir;
        private Label label73;
        private Label label72;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Common.Controls.ByteControl byteControl_PirDeadTime;
        private Label label74;
        private Common.Controls.LabelControl labelControl_PirFeature;
        private Panel panel_Sensor;
        private Common.Controls.CheckBoxField checkBox_SensorPlugPlay;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label label80;
        private Label label81;
        /// <summary>
        /// Provides the first byte of every command through HighByteEins and sends each sequence.
        /// Its PortSize follows the assigned port container, and its group option is off from
        /// construction.
        /// </summary>
        private DaliCommunication.Controls.HighByteControl2 selector;
        /// <summary>
        /// Assembled from the replies to 0xC1 (high byte) and 0xC2 (low byte). Its Wert feeds the
        /// scaled label once it reports Valid.
        /// </summary>
        private Common.Controls.UShortControl uShortControl_16bitValue;
        /// <summary>
        /// Holds the reply to the 0xA2 low-event query; the text derived from it goes into
        /// labelControl_LowEvent.
        /// </summary>
        private Common.Controls.ByteControl byteControl_EventLow;
        /// <summary>
        /// Cleared by the low-event click handler and filled only for value replies, either with
        /// the no-event text or with the GetEventText result.
        /// </summary>
        private Common.Controls.LabelControl labelControl_LowEvent;
        private Button btn_EventLow;
        private Label label75;
        private Button btn_DeliveryReset;
        private Label label76;
        private Button btn_IdentifySelectedDevice;
        private Label label83;
        private Button btn_IdentifyDevice;
        private Label label82;
        private Button btn_PhysicalSelection;
        private Label label84;
        private Label label85;
        private Label label86;
        private Button btn_StatusChannelQuerySignalGeneration;
        private Common.Controls.JaNeinControl jaNein_StatusChannelQuerySignalGeneration;
        private Label label87;
        private GroupBox groupBox8;
        private Common.Controls.CheckBoxField check_StatusChannel5;
        private Common.Controls.CheckBoxField check_StatusChannel2;
        private Button btn_StatusQueryStatusChannel;
        private Common.Controls.ByteControl byteControl_ChannelStatus;
        private Label label88;
        private Label label89;
        private Button btn_StatusChannelQueryInTheLoop;
        private Common.Controls.JaNeinControl jaNein_StatusChannelQueryInTheLoop;
        private Label label91;
        private Common.Controls.ByteControl byteControl_SignalChannel;
        private Label label92;
        private Label label93;
        private Panel panel1;
        private Button btn_bank2_Add22;
        private Label label114;
        private Common.Controls.ByteControl byteControl_Bank2_Add22;
        private Button btn_bank2_Add21;
        private Label label112;
        private Common.Controls.ByteControl byteControl_Bank2_Add21;
        private Button btn_bank2_Add20;
        private Label label111;
        private Common.Controls.ByteControl byteControl_Bank2_Add20;
        private Button btn_bank2_Add19;
        private Label label110;
        private Common.Controls.ByteControl byteControl_Bank2_Add19;
        private Button btn_bank2_Add18;
        private Label label103;
        private Common.Controls.ByteControl byteControl_Bank2_Add18;
        private Button btn_bank2_Add17;
        private Label label99;
        private Common.Controls.ByteControl byteControl_Bank2_Add17;
        private Button btn_bank2_Add16;
        private Label label98;
        private Common.Controls.ByteControl byteControl_Bank2_Add16;
        private Button btn_bank2_Add15;
        private Label label97;
        private Common.Controls.ByteControl byteControl_Bank2_Add15;
        private Button btn_bank2_Add14;
        private Label label96;
        private Common.Controls.ByteControl byteControl_Bank2_Add14;
        private Button btn_bank2_Add13;
        private Label label95;
        private Common.Controls.ByteControl byteControl_Bank2_Add13;
        private Button btn_bank2_Add12;
        private Label label94;
        private Common.Controls.ByteControl byteControl_Bank2_Add12;
        private Label label117;
        private Label label116;
        private Label label115;
        private Common.Controls.LabelControl labelControl_Bank2Torverex_ChannelSize;
        private Common.Controls.LabelControl labelControl_Bank2Torverex_Serial;
        private Common.Controls.LabelControl labelControl_Bank2Torverex_Gtin;
        private Label label118;
        private Label label127;
        private Label label126;
        private Label label125;
        private Label label124;
        private Label label123;
        private Label label122;
        private Label label121;
        private Label label120;
        private Label label131;
        private Label label130;
        private Label label129;
        private Label label128;
        private Button btn_CmdRead;
        private Label label132;
        private TabPage tabPage1;
        private GroupBox groupBox16;
        private Label label133;
        private Common.Controls.ByteControl byteControl_TestEventChannel;
        private Button btn_SetTestEvent;
        private Common.Controls.ByteControl byteControl_TestEvent;
        private Label label134;
        private Button btn_WriteSerialNumber;
        private Common.Controls.TextBoxControl text_SerialNumber;
        /// <summary>
        /// Receives every container assigned to DaliPortContainer, including null, independently of
        /// the selector's port count.
        /// </summary>
        private DaliCommunication.Controls.TimerRepeatControl timerRepeatControl;
        private Button btn_MakeSerial;
        private Common.Controls.ByteControl byteControl_WriteValue;
        private Label label135;
        private Button btn_CmdWrite;
    }
}
