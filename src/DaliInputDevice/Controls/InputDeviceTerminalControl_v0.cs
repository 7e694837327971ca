/*
 * Provides a Windows Forms panel for querying and driving one DALI input device on a chosen port.
 * Each button handler clears the controls that will show its result and builds a DaliSequence of
 * three-byte frames, normally addressed with the selector's HighByteEins. It then hands the
 * sequence to the selector, which sends it through whatever DaliPortContainer is currently set.
 * Replies come back one frame at a time through the public Dlg... handlers. For two-byte values, a
 * high reply and a low reply arrive in the order the frames were queued and are combined in one
 * UShortControl. Some results reuse values read earlier: the 16-bit value is scaled by the last
 * resolution reply, and the low-only event is decoded with the plug-and-play type currently held
 * in its control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using DaliCommunication;
using DaliCommunication.Controls;
using Common;
using Common.Controls;
using RadioButton = System.Windows.Forms.RadioButton;

using System.IO.Compression;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v0 : UserControl
    {
        /// <summary>
        /// Shared by every send in this control; handlers pass it to the selector unchanged, so
        /// setting a new container redirects all later sequences.
        /// </summary>
        private DaliPortContainer daliPortContainer = null;
        public DaliPortContainer DaliPortContainer
        {
            get { return daliPortContainer; }
            // Setting null stores null but leaves the selector's PortSize as it was, because the
            // size update is skipped.
            set
            {
                daliPortContainer = value;
                if (daliPortContainer != null)
                {
                    // The cast keeps only the low eight bits of Count, so a container with 256
                    // ports would give a PortSize of 0.
                    selector.PortSize = (byte) daliPortContainer.Count;
                }
            }
        }

        private const byte locConMidByte = 0b1111_1111;
        private byte searchAddressHigh = 0;
        private byte searchAddressMid = 0;
        private byte searchAddressLow = 0;
        private int searchStelle = 0;
        public bool searchAktiv = false;
        private bool flagSearchAbbruch = false;
        private byte portCount = 0;

        private TabControl tabControl1;
        private TabPage tabPage_Data;
        private GroupBox groupBox3;
        private Button btn_SetDisplayValue;
        private Button btn_QueryDisplayValue;
        private ByteControl byteControl_DisplayValue;
        private Label label18;
        private GroupBox groupBox2;
        private Button btn_Query16bitValue;
        private Label label13;
        private ByteControl byteControl_8bitValue;
        private Button btn_Query8bitValue;
        private Label label19;
        private TabPage tabPage_Misc;
        private GroupBox groupBox17;
        private ByteControl byteControl_ShortAddress;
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
        private ByteControl byteControl_RandomAddL;
        private ByteControl byteControl_RandomAddM;
        private ByteControl byteControl_RandomAddH;
        private ByteControl byteControl_VersionNumber;
        private Label label34;
        private Label label43;
        private Label label44;
        private Label label45;
        private TabPage tabPage_Addressing;
        private GroupBox groupBox11;
        private ByteControl byteControl_SpezShortAddress;
        private Button btn_AddressDel;
        private Button btn_AddSetShortAddress;
        private Button btn_AddQueryShortAddress;
        private Label label14;
        private GroupBox groupBox10;
        private ByteControl byteControl_SearchAddL;
        private ByteControl byteControl_SearchAddM;
        private ByteControl byteControl_SearchAddH;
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
        private GroupBox groupBox13;
        private ByteControl byteControl_ExistShortAddress;
        private JaNeinControl jaNein_ExistShortAddress;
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
        private ByteControl byteControl_Dtr2;
        private ByteControl byteControl_Dtr1;
        private Button btn_StoreDtr2;
        private Button btn_QueryDTR2;
        private Button btn_StoreDtr1;
        private Button btn_QueryDTR1;
        private Label label50;
        private Label label51;
        private ByteControl byteControl_Dtr;
        private Button btn_StoreDtr;
        private Button btn_QueryDTR;
        private Label label37;
        private TabPage tabPage_Status;
        private Button btn_StatusQueryFailure;
        private Button btn_StatusQueryInputDevice;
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
        private JaNeinControl jaNein_StatusQueryFailure;
        private JaNeinControl jaNein_StatusQueryInputDevice;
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
        private CheckBoxField check_Hex;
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
        private LabelControl label_Bank0_IndexInputDevice;
        private LabelControl label_Bank0_NumberDevices;
        private LabelControl label_Bank0_CurrentSupplied;
        private LabelControl label_Bank0_CurrentConsumtion;
        private LabelControl label_Bank0_SerialNumber;
        private LabelControl label_Bank0_Version;
        private LabelControl label_Bank0_GTIN;
        private LabelControl label_Bank0_ChecksumSoll;
        private LabelControl label_Bank0_MaxBank;
        private LabelControl label_Bank0_Checksum;
        private LabelControl label_Bank0_MaxAddress;
        private ByteControl byteControl_InputValueChannel;
        private Label label32;
        private Label label31;
        private ByteControl byteControl_DisplayValueChannel;
        private Label label35;
        private GroupBox groupBox1;
        private Button btn_QueryEvent;
        private Label label42;
        private Label label36;
        private Button btn_QueryConfigFeature;
        private Label label6;
        private ByteControl byteControl_ChannelConfiguration;
        private Label label5;
        private GroupBox groupBox4;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private Button btn_QueryPlugAndPlayType;
        private Button btn_QueryResolution;
        private ByteControl byteControl_Resolution;
        private Label label12;
        private Button btn_QueryChannelSize;
        private ByteControl byteControl_PlugAndPlayType;
        private Label label8;
        private ByteControl byteControl_ChannelSize;
        private Label label11;
        private Label label39;
        private LabelControl labelControl_Event;
        private LabelControl labelControl_16bitValue;
        private LabelControl labelControl_8bitValue;
        private Label label9;
        private Label label16;
        private Label label7;
        private Button btn_StatusQueryMissingShortAddress;
        private JaNeinControl jaNein_StatusQueryMissingShortAddress;
        private Label label40;
        private Button btn_StatusQueryInTheLoop;
        private JaNeinControl jaNein_StatusQueryInTheLoop;
        private Label label38;
        private Button btn_StatusQuerySilenceMode;
        private JaNeinControl jaNein_StatusQuerySilenceMode;
        private Label label33;
        private Button btn_StatusQuerySignalGeneration;
        private JaNeinControl jaNein_StatusQuerySignalGeneration;
        private Label label17;
        private UShortControl uShortControl_ConfigurationId;
        private UShortControl uShortControl_ConfigFeature;
        private UShortControl uShortControl_Event;
        private GroupBox groupBox9;
        private TabPage tabPage_MemoryBank1;
        private GroupBox groupBox12;
        private TextBoxControl text_Bank1_SerialNumber;
        private TextBoxControl text_Bank1_GTIN;
        private Button btn_bank1_LockByte;
        private Button btn_Bank1_Serial;
        private Button btn_Bank1_SetGTIN;
        private Label label30;
        private Button btn_ReadBank1;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private ByteControl byteControl_Bank1_LockByte;
        private LabelControl label_Bank1_ChecksumSoll;
        private LabelControl label_Bank1_Checksum;
        private LabelControl label_Bank1_MaxAddress;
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
        private ByteControl byteControl_Bank2_Add11;
        private ByteControl byteControl_Bank2_Add10;
        private ByteControl byteControl_Bank2_Add9;
        private ByteControl byteControl_Bank2_Add8;
        private ByteControl byteControl_Bank2_Add7;
        private ByteControl byteControl_Bank2_Add6;
        private ByteControl byteControl_Bank2_Add5;
        private ByteControl byteControl_Bank2_Add4;
        private ByteControl byteControl_Bank2_Add3;
        private ByteControl byteControl_Bank2_LockByte;
        private LabelControl label_Bank2_ChecksumSoll;
        private LabelControl label_Bank2_Checksum;
        private LabelControl label_Bank2_MaxAddress;
        private GroupBox groupBox15;
        private Panel panel_Button;
        private Label label65;
        private Label label64;
        private CheckBoxField check_ButtonFeature_0;
        private CheckBoxField check_ButtonFeature_1;
        private CheckBoxField check_ButtonFeature_2;
        private CheckBoxField check_ButtonFeature_3;
        private CheckBoxField check_ButtonFeature_4;
        private CheckBoxField check_ButtonFeature_5;
        private CheckBoxField check_ButtonFeature_6;
        private CheckBoxField check_ButtonFeature_7;
        private CheckBoxField check_ButtonSelect_7;
        private CheckBoxField check_ButtonSelect_6;
        private CheckBoxField check_ButtonSelect_5;
        private CheckBoxField check_ButtonSelect_4;
        private CheckBoxField check_ButtonSelect_3;
        private CheckBoxField check_ButtonSelect_2;
        private CheckBoxField check_ButtonSelect_1;
        private CheckBoxField check_ButtonSelect_0;
        private Label label66;
        private Label label67;
        private Panel panel_Pir;
        private Label label73;
        private Label label72;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private ByteControl byteControl_PirDeadTime;
        private Label label74;
        private LabelControl labelControl_PirFeature;
        private Panel panel_Sensor;
        private CheckBoxField checkBox_SensorPlugPlay;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label label80;
        private Label label81;
        private HighByteControl2 selector;
        private UShortControl uShortControl_16bitValue;
        private LabelControl label_Error;
        private ByteControl byteControl_EventLow;
        private LabelControl labelControl_LowEvent;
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
        private TabPage tabPage1;
        private GroupBox groupBox16;
        private Label label87;
        private Label label85;
        private Button btn_Signal_Send;
        private ByteControl byteControl_Signal_Value;
        private Label label86;
        private ComboBox comboBox_SignalMode;

        private CouplerMemoryBank bank0 = new CouplerMemoryBank (0, 0x12);
        private CouplerMemoryBank bank1 = new CouplerMemoryBank (1, 0x0c);
        private CouplerMemoryBank bank2 = new CouplerMemoryBank (2, 0x0A);

        /// <summary>
        /// Builds the designer controls first, since every later step touches fields that
        /// InitializeComponent creates. It then trims the tabs and fills the combo boxes. Finally
        /// it blanks the result controls so no stale or default value is mistaken for a device
        /// reply.
        /// </summary>
        public InputDeviceTerminalControl_v0 ()
        {
            InitializeComponent ();

            // The two memory-bank pages are taken out of the tab control, so they are not shown.
            // Their controls still exist as fields and can be added back to the tab control later.
            tabControl1.Controls.Remove (tabPage_MemoryBank1);
            tabControl1.Controls.Remove (tabPage_MemoryBank2);

            // Fills the address combo with the texts "0" to "63", 64 entries in all, and then
            // selects "0" as the starting text.
            for (int i = 0; i < 64; i++)
            {
                combo_Address.Items.Add ((i).ToString ());
            }
            combo_Address.Text = "0";

            // Every display control starts cleared, so a value appears only after a reply has been
            // written into it.
            byteControl_Resolution.Clear ();
            byteControl_DisplayValue.Clear ();
            byteControl_8bitValue.Clear ();
            uShortControl_16bitValue.Clear ();
            labelControl_8bitValue.Text = "";
            labelControl_Event.Text = "";
            byteControl_VersionNumber.Clear ();
            byteControl_RandomAddH.Clear ();
            byteControl_RandomAddM.Clear ();
            byteControl_RandomAddL.Clear ();

            byteControl_ExistShortAddress.Clear ();
            jaNein_ExistShortAddress.Clear ();
            jaNein_Compare.Clear ();
            byteControl_SpezShortAddress.Clear ();
            byteControl_Dtr.Clear ();
            byteControl_Dtr1.Clear ();
            byteControl_Dtr2.Clear ();

            // Blanks the memory bank 0 display before any read.
            ClearBank0 ();

            // Turns off group selection on the address selector, so sends go to whatever the
            // selector offers without group mode.
            selector.GroupEnabled = false;

            byteControl_PirDeadTime.Clear ();

            // The four mode texts are added in a fixed order and "Channel Mode" is shown first.
            // Code that reads the combo by index or text depends on this order and spelling.
            comboBox_SignalMode.Items.Add ("Channel Mode");
            comboBox_SignalMode.Items.Add ("Button");
            comboBox_SignalMode.Items.Add ("Pir");
            comboBox_SignalMode.Items.Add ("Light Sensor");
            comboBox_SignalMode.Text = "Channel Mode";
        }

        /// <summary>
        /// Every sequence built here is given this as its completion handler, and its body is
        /// empty. The overall result of a sequence is therefore not shown; only the per-frame reply
        /// handlers update the panel.
        /// </summary>
        public void DaliSequenceResult (byte port, TypeSequenceResult result, DaliSequence sequence)
        {
        }

        /// <summary>
        /// Maps the flag to the error label's text: true shows "Error" and false gives an empty
        /// string. Each button handler here passes false, so every click wipes any earlier error
        /// text before the new sequence goes out.
        /// </summary>
        private void UpdateInfo (bool replyError)
        {
            string error;
            error = null;
            if (replyError)
            {
                error = "Error";
            }
            else
            {
                error = "";
            }
            // The call can come from a thread other than the one that created the label. Invoke
            // then runs DlgUpdateInfo on the UI thread and waits for it; otherwise the label is
            // written directly.
            if (label_Error.InvokeRequired)
            {
                TypeDlgUpdateInfo delegateMethod = new TypeDlgUpdateInfo (DlgUpdateInfo);
                this.Invoke (delegateMethod, new object[] { error });
            }
            else
            {
                DlgUpdateInfo (error);
            }
        }

        private void DlgUpdateInfo (string s)
        {
            label_Error.Text = s;
        }

        /// <summary>
        /// Reads the device's resolution into byteControl_Resolution. That control is later reused
        /// by DlgQuery16bitValue_Low to scale the 16-bit value, so this query is meant to run
        /// before a 16-bit read.
        /// </summary>
        private void btn_QueryResolution_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            byteControl_Resolution.Clear ();

            // The sequence reports its overall outcome to the empty DaliSequenceResult, and each
            // frame reports its reply to its own handler.
            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            // Sends a single frame to the selected device: the address byte from the selector, the
            // byte 0xC0, and 155 as the third byte. Its reply goes to DlgQueryResolution.
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          0xC0,                                           // Kommando
                                          155,
                                          new DaliSequenceReplyEventHandler (DlgQueryResolution));
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        /// <summary>
        /// Hands the reply type and value to the resolution control, which decides how to display a
        /// value, no reply or an error.
        /// </summary>
        public void DlgQueryResolution (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_Resolution.SetReplay (replyType, replyValue);
        }

        /// <summary>
        /// Asks for the 8-bit value of the channel chosen in byteControl_InputValueChannel. It uses
        /// the same 193 frame as the first half of the 16-bit query, so both show the same byte for
        /// a given channel.
        /// </summary>
        private void btn_Query8bitValue_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            byteControl_8bitValue.Clear ();

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          193,                                          // Kommando
                                          byteControl_InputValueChannel.Wert,
                                          new DaliSequenceReplyEventHandler (DlgQuery8bitValue));
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        /// <summary>
        /// Stores the raw 8-bit reply as is; no scaling by resolution is applied here.
        /// </summary>
        public void DlgQuery8bitValue (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_8bitValue.SetReplay (replyType, replyValue);
        }

        /// <summary>
        /// Reads a 16-bit value as two frames for the same channel. The 193 frame feeds the high
        /// half and the 194 frame feeds the low half. Both the raw control and its scaled label are
        /// blanked first, so a half-finished read never shows an old number.
        /// </summary>
        private void btn_Query16bitValue_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            uShortControl_16bitValue.Clear ();
            labelControl_16bitValue.Text = "";

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            // The high-byte frame is queued first, so its reply is stored before the low-byte
            // handler checks whether the value is complete.
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          193,                                          // Kommando
                                          byteControl_InputValueChannel.Wert,
                                          new DaliSequenceReplyEventHandler (DlgQuery16bitValue_High));
            // The channel byte is read from the control again here. Both frames therefore address
            // the same channel unless the control changes between the two reads.
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          194,                                          // Komands
                                          byteControl_InputValueChannel.Wert,
                                          new DaliSequenceReplyEventHandler (DlgQuery16bitValue_Low));
            // Both frames go out in one sequence, so the two halves come from back-to-back replies
            // rather than from two separate clicks.
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        /// <summary>
        /// Fills only the upper byte of the 16-bit control; the value counts as complete only after
        /// the low half has also arrived.
        /// </summary>
        public void DlgQuery16bitValue_High (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_16bitValue.SetReplayHigh (replyType, replyValue);
        }

        /// <summary>
        /// The scaled label is computed here and not in the high handler, because only after the
        /// low byte is stored can the control report a complete value.
        /// </summary>
        public void DlgQuery16bitValue_Low (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_16bitValue.SetReplayLow (replyType, replyValue);
            // If either half came back as no reply or an error, Valid is false. The label then
            // keeps the empty text set by the click handler.
            if (uShortControl_16bitValue.Valid)
            {
                // The resolution is the number of meaningful bits, counted from the top of the
                // 16-bit word. A value of 0 or above 16 would give a shift of 16 or a negative
                // shift, so the label is left empty instead. This includes the case where no
                // resolution has been read.
                if ((byteControl_Resolution.WertIntern == 0) || (byteControl_Resolution.WertIntern > 16))
                {
                    labelControl_16bitValue.Text = "";
                }
                else
                {
                    // Drops the unused low bits. For example, with a resolution of 10 and a raw
                    // value of 0xFFC0 (65472), the shift is 16 - 10 = 6, and 65472 >> 6 gives
                    // 1023.
                    labelControl_16bitValue.Text = (uShortControl_16bitValue.Wert >> (16 - byteControl_Resolution.WertIntern)).ToString ();
                }
            }
        }

        /// <summary>
        /// Reads the full event word as two frames: 160 fetches the high byte and 161 the low byte,
        /// both with 192 as the command byte. The decoded text is rebuilt when the low half
        /// arrives.
        /// </summary>
        private void btn_QueryEvent_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            uShortControl_Event.Clear ();
            // Called right after Clear, so the event label is emptied to match the cleared
            // control.
            UpdateEventText ();

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            // The high-byte frame is queued before the low-byte frame, so DlgQueryEventLow sees
            // both halves when it decodes.
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          192,                                          // Kommando High-Byte
                                          160,
                                          new DaliSequenceReplyEventHandler (DlgQueryEventHigh));
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          192,                                          // Kommando Low-Byte
                                          161,
                                          new DaliSequenceReplyEventHandler (DlgQueryEventLow));
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        public void DlgQueryEventHigh (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_Event.SetReplayHigh (replyType, replyValue);
        }

        /// <summary>
        /// Stores the low byte and then decodes the whole word. The text is built only once the
        /// second reply has arrived.
        /// </summary>
        public void DlgQueryEventLow (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            uShortControl_Event.SetReplayLow (replyType, replyValue);
            UpdateEventText ();
        }

        /// <summary>
        /// Splits the 16-bit event word into three parts: bit 15 selects the mode, bits 14 to 8
        /// carry the channel or type, and the low byte carries the event value. For example, 0x8105
        /// gives "Plug and Play Mode, Type: 1", then "Value: 5 (0x05)", then GetEventText(1, 5),
        /// which returns "Event: Up Long Push Start".
        /// </summary>
        private void UpdateEventText ()
        {
            StringBuilder sb = new StringBuilder ();
            // An incomplete or failed read leaves the label empty rather than showing half a word.
            if (uShortControl_Event.Valid)
            {
                // A word of zero is shown as "No new Event!" and nothing else, so the mode, type
                // and value lines appear only for non-zero words.
                if (uShortControl_Event.Wert == 0)
                {
                    sb.Append ("No new Event!");
                }
                else
                {
                    // Bit 15 clear means normal mode, where the middle field is read as a channel;
                    // bit 15 set means plug and play mode, where it is read as a type.
                    if ((uShortControl_Event.Wert & 0x8000) == 0)
                    {
                        sb.Append ("Normal Mode, Channel: ");
                    }
                    else
                    {
                        sb.Append ("Plug and Play Mode, Type: ");
                    }

                    // The mask 0x7F00 removes the mode bit, so the channel or type is 0 to 127.
                    // For example, 0x8105 gives (0x0100) >> 8 = 1.
                    byte high = (byte) ((uShortControl_Event.Wert & 0x7F00) >> 8);
                    sb.Append (high.ToString ());
                    sb.Append (Environment.NewLine);

                    // The low byte is shown both in decimal and as two hex digits, for example 5
                    // and 0x05.
                    byte low = (byte) (uShortControl_Event.Wert & 0x00FF);
                    sb.Append ("Value: ");
                    sb.Append (low.ToString ());
                    sb.Append (" (0x");
                    sb.Append (low.ToString ("X2"));
                    sb.Append (")");
                    sb.Append (Environment.NewLine);

                    // The middle field is passed as the plug-and-play type even in normal mode.
                    // There it holds a channel number, so channels 1 to 3 get the button, PIR or
                    // sensor wording.
                    sb.Append (GetEventText (high, low));
                }

                labelControl_Event.Text = sb.ToString ();
            }
            else
            {
                labelControl_Event.Text = "";
            }
        }

        /// <summary>
        /// Reads only the low event byte with the single frame 162. It does not fetch the type from
        /// the device and decodes using the type already shown in byteControl_PlugAndPlayType.
        /// </summary>
        private void btn_EventLow_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            byteControl_EventLow.Clear ();
            labelControl_LowEvent.Text = "";

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          192,                                          // Kommando
                                          162,
                                          new DaliSequenceReplyEventHandler (DlgQueryEventOnlyLow));
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        /// <summary>
        /// The raw byte is always stored in the control. The text label is filled only when the
        /// reply is a real value; for no reply or an error it stays blank, as set by the click
        /// handler.
        /// </summary>
        public void DlgQueryEventOnlyLow (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_EventLow.SetReplay (replyType, replyValue);
            if (replyType == TypeReply.Value)
            {
                // A value of zero means no event and takes precedence over any type-specific
                // decoding.
                if (replyValue == 0)
                {
                    labelControl_LowEvent.Text = "No new Event!";
                }
                else
                {
                    // The type comes from whatever byteControl_PlugAndPlayType currently holds,
                    // not from this reply. If that control holds an old type or has been cleared,
                    // the event is decoded with that value.
                    labelControl_LowEvent.Text = GetEventText (byteControl_PlugAndPlayType.WertIntern, replyValue);
                }
            }
        }

        /// <summary>
        /// Turns an event number into readable text based on the plug-and-play type: 1 uses the
        /// button table, 2 the PIR table, 3 the sensor wording, and any other type gives the number
        /// in decimal and hex. For example, type 1 with event 8 returns "Event: Double Press",
        /// while type 7 with event 8 returns "Event: 8 (0x08)".
        /// </summary>
        internal static string GetEventText (byte plugPlayType, byte eventNr)
        {
            StringBuilder sb = new StringBuilder ();
            if (plugPlayType == 0x01)
            {
                // DaliButtonBus
                switch (eventNr)
                {
                    // Event numbers 1 to 10 have fixed texts for type 1; any other number,
                    // including 0, falls to the default.
                    case 1:
                        sb.Append ("Event: Short Push");
                        break;
                    case 2:
                        sb.Append ("Event: Up Short Push");
                        break;
                    case 3:
                        sb.Append ("Event: Down Short Push");
                        break;
                    case 4:
                        sb.Append ("Event: Long Push Start");
                        break;
                    case 5:
                        sb.Append ("Event: Up Long Push Start");
                        break;
                    case 6:
                        sb.Append ("Event: Dwon Long Push Start");
                        break;
                    case 7:
                        sb.Append ("Event: Long Push Stop");
                        break;
                    case 8:
                        sb.Append ("Event: Double Press");
                        break;
                    case 9:
                        sb.Append ("Event: Switch Off");
                        break;
                    case 10:
                        sb.Append ("Event: Switch On");
                        break;
                    default:
                        sb.Append ("Event: Unknown Event");
                        break;
                }
            }
            else if (plugPlayType == 0x02)
            {
                // Pir
                switch (eventNr)
                {
                    // For type 2, only event 1 has a name; every other number gets the default
                    // text.
                    case 1:
                        sb.Append ("Event: Movement");
                        break;
                    default:
                        sb.Append ("Unknown Event");
                        break;
                }
            }
            else if (plugPlayType == 0x03)
            {
                // Sensor
                sb.Append ("High Byte Sensor Value: ");
                // For type 3 the byte is printed as a number, not looked up, because it is treated
                // as the upper byte of a sensor reading.
                sb.Append (eventNr.ToString ());
            }
            else
            {
                // Fallback for every type other than 1, 2 or 3, including 0. The event is printed
                // as decimal followed by two-digit hex.
                sb.Append ("Event: ");
                sb.Append (eventNr.ToString ());
                sb.Append (" (0x");
                sb.Append (eventNr.ToString ("X2"));
                sb.Append (")");
            }
            return sb.ToString ();
        }

        /// <summary>
        /// Reads the display value for the channel chosen in byteControl_DisplayValueChannel and
        /// stores the reply in byteControl_DisplayValue. The same control is used as the source
        /// when setting the value, so a read also changes what a later Set would send.
        /// </summary>
        private void btn_QueryDisplayValue_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            byteControl_DisplayValue.Clear ();

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          196,                                          // Kommando
                                          byteControl_DisplayValueChannel.Wert,
                                          new DaliSequenceReplyEventHandler (DlgQueryDisplayValue));
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        /// <summary>
        /// Writes the reply into the same control that btn_SetDisplayValue_Click reads from.
        /// </summary>
        public void DlgQueryDisplayValue (byte port, TypeReply replyType, byte replyValue, object tag)
        {
            byteControl_DisplayValue.SetReplay (replyType, replyValue);
        }

        /// <summary>
        /// Sends two frames in one sequence and registers no reply handler on either, so the panel
        /// shows no confirmation. Only the error label is cleared.
        /// </summary>
        private void btn_SetDisplayValue_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            // The display value itself travels only in this first frame. It is addressed to 163
            // rather than to the selected device, with locConMidByte as the middle byte.
            sequence.AddThreeByteCommand (163,                                           // Adresse
                                          locConMidByte,                                 // Kommando
                                          byteControl_DisplayValue.Wert,
                                          null);
            // The second frame goes to the selected device and carries only the channel byte.
            // Because both frames share one sequence, the frame carrying the value is sent before
            // this one.
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          195,                                          // Kommando
                                          byteControl_DisplayValueChannel.Wert,
                                          null);
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        /// <summary>
        /// Queues the 192/39 frame twice in the same sequence, so the device receives two identical
        /// frames back to back. No reply handler is attached, so the panel shows no result.
        /// </summary>
        private void btn_SignalEnable_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          192,                                          // Kommando
                                          39,                                          // Command 
                                          null);
            // The second copy is identical to the first; removing it would change what the device
            // receives from two frames to one.
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          192,                                          // Kommando
                                          39,                                          // Command 
                                          null);
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

        /// <summary>
        /// Mirrors the enable handler with 40 as the third byte: the same frame is queued twice in
        /// one sequence, and no reply is read.
        /// </summary>
        private void btn_SignalDisable_Click (object sender, EventArgs e)
        {
            UpdateInfo (false);

            DaliSequence sequence = new DaliSequence (new DaliSequenceResultEventHandler (DaliSequenceResult));
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          192,                                          // Kommando
                                          40,                                          // Command 
                                          null);
            // As with enable, the repeated frame is part of the sequence. Dropping it would send
            // 40 to the device only once.
            sequence.AddThreeByteCommand (selector.HighByteEins,                               // Adresse
                                          192,                                          // Kommando
                                          40,                                          // Command 
                                          null);
            selector.SendDaliSequence (daliPortContainer, sequence);
        }

    }
}
