/*
 * A WinForms panel for querying and setting the feedback settings of one DALI feature instance:
 * state, on/off, timing, brightness, colour, volume, pitch and a capability bit mask. Each button
 * handler first checks that an instance is selected. It then builds a DaliSequence of three-byte
 * frames addressed by Selector.HighByteEins and InstanceByteControl.InstanceByte, and hands it to
 * Selector for sending over DaliPortContainer. For queries, a per-field handler receives the reply
 * and writes it into the matching ByteControl, JaNeinControl or the capability check boxes.
 * Selector, InstanceByteControl and DaliPortContainer are set from outside and must be assigned
 * before any button is clicked, because the handlers dereference them without null checks.
 */
namespace DaliControlDevice.Controls {
    public class Part332bControlDeviceTerimalControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// Display labels for bits 3–5 of the timing byte; the 3-bit index 0..7 always falls inside
        /// these eight entries.
        /// </summary>
        private static readonly string[] TimingDurations = { "0,6 s", "1,1 s", "1,6 s", "2,1 s", "2,7 s", "3,2 s", "3,7 s", "4,2 s" };
        /// <summary>
        /// Display labels for bits 6–7 of the timing byte; the 2-bit index 0..3 always falls inside
        /// these four entries.
        /// </summary>
        private static readonly string[] TimingCycles = { "0 c", "1 c", "s c", "e c" };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_General;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox11;
        private Common.Controls.IntControl decIntControl1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label5;
        private Common.Controls.IntControl decIntControl2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox12;
        private Common.Controls.JaNeinControl jaNeinControl1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private Common.Controls.JaNeinControl jaNeinControl2;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Button button10;
        private Common.Controls.ByteControl byteControl1;
        private Common.Controls.ByteControl byteControl_Timing;
        private System.Windows.Forms.Button btn_QueryTiming;
        private System.Windows.Forms.Button btn_SetTiming;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_QueryState;
        private System.Windows.Forms.Label label9;
        private Common.Controls.LabelControl labelControl_Timing;
        private System.Windows.Forms.TabPage tabPage_Capability;
        private Common.Controls.JaNeinControl jaNeinControl_QueryState;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox check_Capability_7;
        private System.Windows.Forms.CheckBox check_Capability_6;
        private System.Windows.Forms.CheckBox check_Capability_5;
        private System.Windows.Forms.CheckBox check_Capability_4;
        private System.Windows.Forms.CheckBox check_Capability_3;
        private System.Windows.Forms.CheckBox check_Capability_2;
        private System.Windows.Forms.CheckBox check_Capability_1;
        private System.Windows.Forms.CheckBox check_Capability_0;
        private System.Windows.Forms.Button btn_QueryCapability;
        private System.Windows.Forms.Button btn_StopFeedback;
        private System.Windows.Forms.Button btn_ActivateFeedback;
        private System.Windows.Forms.TabPage tabPage_Light;
        private System.Windows.Forms.GroupBox groupBox4;
        private Common.Controls.LabelControl labelControl_InactiveColour;
        private Common.Controls.LabelControl labelControl_ActiveColour;
        private Common.Controls.ByteControl byteControl_InactiveColour;
        private System.Windows.Forms.Button btn_QueryInactiveColour;
        private System.Windows.Forms.Button btn_SetInactiveColour;
        private System.Windows.Forms.Label label10;
        private Common.Controls.ByteControl byteControl_ActiveColour;
        private System.Windows.Forms.Button btn_QueryActiveColour;
        private System.Windows.Forms.Button btn_SetActiveColour;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private Common.Controls.ByteControl byteControl_InactiveBrightness;
        private System.Windows.Forms.Button btn_QueryInactiveBrightness;
        private System.Windows.Forms.Button btn_SetInactiveBrightness;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_QueryActiveBrightness;
        private System.Windows.Forms.Button btn_SetActiveBrightness;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage_Sound;
        private System.Windows.Forms.GroupBox groupBox6;
        private Common.Controls.ByteControl byteControl_Pitch;
        private System.Windows.Forms.Button btn_QueryActivePitch;
        private System.Windows.Forms.Button btn_SetActivePitch;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox groupBox7;
        private Common.Controls.ByteControl byteControl_Volume;
        private System.Windows.Forms.Button btn_QueryActiveVolume;
        private System.Windows.Forms.Button btn_SetActiveVolume;
        private System.Windows.Forms.Label label16;
        private Common.Controls.ByteControl byteControl_ActiveBrightness;

        /// <summary>
        /// Supplies the first address byte of every frame and performs the actual send; it must be
        /// non-null before any query or set is issued.
        /// </summary>
        public DaliCommunication.Controls.HighByteControl2 Selector { get; set; }
        /// <summary>
        /// Supplies the instance byte for every frame and the "instance selected" flag checked
        /// before sending.
        /// </summary>
        public DaliCommunication.Controls.InstanceByteControl InstanceByteControl { get; set; }
        public DaliCommunication.DaliPortContainer DaliPortContainer { get; set; }

        /// <summary>
        /// Signature used to marshal a capability reply onto the UI thread through Control.Invoke.
        /// </summary>
        private delegate void TypeDlgUpdateFeedbackCapability(Common.TypeReply replyType, byte replyValue);

        public Part332bControlDeviceTerimalControl() {
            InitializeComponent();
            // Blanks every reply display, so nothing appears until a device has answered.
            jaNeinControl_QueryState.Clear();
            byteControl_Timing.Clear();
            byteControl_ActiveBrightness.Clear();
            byteControl_InactiveBrightness.Clear();
            byteControl_ActiveColour.Clear();
            byteControl_InactiveColour.Clear();
            byteControl_Volume.Clear();
            byteControl_Pitch.Clear();
        }

        /// <summary>
        /// Passed to every DaliSequence built here, so each sequence reports its outcome to this
        /// method.
        /// </summary>
        public void DaliSequenceResult(byte port, DaliCommunication.TypeSequenceResult result, DaliCommunication.DaliSequence sequence) {
        }

        private void UpdateInfo(bool replyError) {
        }

        /// <summary>
        /// Gate for all button handlers: it shows a message box and returns false when no feature
        /// instance is selected, and in that case nothing is sent.
        /// </summary>
        private bool CheckIsFeatureSelected() {
            if (!InstanceByteControl.IsFeatureOnInstanceSelected) {
                System.Windows.Forms.MessageBox.Show("No feature instance byte selected");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends one frame (selector high byte, instance byte, opcode). A non-null replyHandler
        /// receives the device's answer together with its reply type; null is used for commands
        /// whose answer is not read.
        /// </summary>
        private void SendCommand(byte opcode, DaliCommunication.DaliSequenceReplyEventHandler replyHandler) {
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(Selector.HighByteEins, InstanceByteControl.InstanceByte, opcode, replyHandler);
            Selector.SendDaliSequence(DaliPortContainer, sequence);
        }

        /// <summary>
        /// Builds a three-frame sequence. The first frame carries the value as its third byte,
        /// behind the fixed bytes 193 and 48 instead of the selector/instance pair. The opcode
        /// frame then follows twice, back to back, addressed to the selected instance. The opcode
        /// frames carry no data byte, so the value reaches the device only through the first frame.
        /// </summary>
        private void SendSetCommand(byte value, byte opcode) {
            DaliCommunication.DaliSequence sequence = new DaliCommunication.DaliSequence(DaliSequenceResult);
            sequence.AddThreeByteCommand(193, 48, value, null);
            // Sent twice in a row because DALI configuration commands are accepted only when
            // repeated; reordering or dropping one of these frames changes what the device does.
            sequence.AddThreeByteCommand(Selector.HighByteEins, InstanceByteControl.InstanceByte, opcode, null);
            sequence.AddThreeByteCommand(Selector.HighByteEins, InstanceByteControl.InstanceByte, opcode, null);
            Selector.SendDaliSequence(DaliPortContainer, sequence);
        }

        private void btn_QueryState_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            // Cleared before the feature check, so a refused query still leaves the field empty
            // rather than showing a stale answer.
            jaNeinControl_QueryState.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(78, DlgQuerySwitch);
        }

        /// <summary>
        /// Reply handler for opcode 78; SetReplay receives the reply type as well as the value, so
        /// the display can reflect a missing or invalid answer too.
        /// </summary>
        public void DlgQuerySwitch(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            jaNeinControl_QueryState.SetReplay(replyType, replyValue);
        }

        private void btn_ActivateFeedback_Click(object sender, System.EventArgs e) {
            if (!CheckIsFeatureSelected()) {
                return;
            }
            // Fire-and-forget: no reply handler, so the panel gets no confirmation.
            SendCommand(16, null);
        }

        private void btn_StopFeedback_Click(object sender, System.EventArgs e) {
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(17, null);
        }

        private void btn_QueryTiming_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            byteControl_Timing.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            // Each query button pairs one opcode (71–79) with a handler that fills exactly one
            // display; the set buttons use 16–24 with SendSetCommand.
            SendCommand(77, DlgQueryReportTimer);
        }

        public void DlgQueryReportTimer(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            byteControl_Timing.SetReplay(replyType, replyValue);
        }

        private void btn_SetTiming_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            // Sends whatever Wert currently holds, even if the control was cleared and shows no
            // value.
            SendSetCommand(byteControl_Timing.Wert, 18);
        }

        /// <summary>
        /// Rebuilds the text under the timing field whenever its value changes. The text is empty
        /// when the control holds no valid value. Example: 75 (0100 1011) gives bits 0–2 = 3, shown
        /// as "4/8"; (75 &amp; 56) &gt;&gt; 3 = 1, shown as "1,1 s"; (75 &amp; 192) &gt;&gt; 6 = 1,
        /// shown as "1 c". The result is "4/8 - 1,1 s - 1 c".
        /// </summary>
        private void byteControl_Timing_OnWertChange(object sender, byte wert) {
            string text = string.Empty;
            if (byteControl_Timing.IsValid()) {
                int timing = byteControl_Timing.Wert;
                // The low three bits map 0..7 to the fractions 1/8..8/8.
                text = ((timing & 7) + 1) + "/8"
                    + " - " + TimingDurations[(timing & 56) >> 3]
                    + " - " + TimingCycles[(timing & 192) >> 6];
            }
            labelControl_Timing.Text = text;
        }

        private void btn_QueryActiveBrightness_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            byteControl_ActiveBrightness.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(76, DlgQueryActiveBrightness);
        }

        /// <summary>
        /// Same pattern as the other reply handlers: one opcode, one display, no decoding here.
        /// </summary>
        public void DlgQueryActiveBrightness(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            byteControl_ActiveBrightness.SetReplay(replyType, replyValue);
        }

        private void btn_SetActiveBrightness_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            // The set opcode for each field differs from its query opcode: active brightness uses
            // 19 to set and 76 to query.
            SendSetCommand(byteControl_ActiveBrightness.Wert, 19);
        }

        private void btn_QueryInactiveBrightness_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            byteControl_InactiveBrightness.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(74, DlgQueryInactiveBrightness);
        }

        public void DlgQueryInactiveBrightness(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            byteControl_InactiveBrightness.SetReplay(replyType, replyValue);
        }

        private void btn_SetInactiveBrightness_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendSetCommand(byteControl_InactiveBrightness.Wert, 21);
        }

        private void btn_QueryActiveColour_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            byteControl_ActiveColour.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(75, DlgQueryActiveColour);
        }

        public void DlgQueryActiveColour(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            byteControl_ActiveColour.SetReplay(replyType, replyValue);
        }

        private void btn_SetActiveColour_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendSetCommand(byteControl_ActiveColour.Wert, 20);
        }

        private void btn_QueryInactiveColour_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            byteControl_InactiveColour.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(73, DlgQueryInactiveColour);
        }

        public void DlgQueryInactiveColour(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            byteControl_InactiveColour.SetReplay(replyType, replyValue);
        }

        private void btn_SetInactiveColour_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendSetCommand(byteControl_InactiveColour.Wert, 22);
        }

        private void btn_QueryActiveVolumen_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            byteControl_Volume.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(72, DlgQueryVolume);
        }

        public void DlgQueryVolume(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            byteControl_Volume.SetReplay(replyType, replyValue);
        }

        private void btn_SetActiveVolumen_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendSetCommand(byteControl_Volume.Wert, 23);
        }

        private void btn_QueryActivePitch_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            byteControl_Pitch.Clear();
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(71, DlgQueryPitch);
        }

        public void DlgQueryPitch(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            byteControl_Pitch.SetReplay(replyType, replyValue);
        }

        private void btn_SetActivePitch_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendSetCommand(byteControl_Pitch.Wert, 24);
        }

        /// <summary>
        /// Unlike the other queries, this one has no field to clear first; the check boxes are
        /// reset only when the reply is handled.
        /// </summary>
        private void btn_QueryFeedbackCapability_Click(object sender, System.EventArgs e) {
            UpdateInfo(false);
            if (!CheckIsFeatureSelected()) {
                return;
            }
            SendCommand(79, DlgQueryFeedbackCapability);
        }

        public void DlgQueryFeedbackCapability(byte port, Common.TypeReply replyType, byte replyValue, object tag) {
            UpdateFeedbackCapability(replyType, replyValue);
        }

        /// <summary>
        /// Replies may arrive off the UI thread. The first check box's InvokeRequired decides
        /// whether to marshal: Invoke runs the update synchronously on the UI thread; otherwise the
        /// update runs directly.
        /// </summary>
        private void UpdateFeedbackCapability(Common.TypeReply replyType, byte replyValue) {
            if (check_Capability_0.InvokeRequired) {
                Invoke(new TypeDlgUpdateFeedbackCapability(DlgUpdateFeedbackCapability), replyType, replyValue);
                return;
            }
            DlgUpdateFeedbackCapability(replyType, replyValue);
        }

        /// <summary>
        /// Clears all eight boxes first, so any reply type other than Value leaves them all
        /// unchecked. On a Value reply, bit i sets check_Capability_i. Example: 11 (0000 1011)
        /// checks boxes 0, 1 and 3.
        /// </summary>
        private void DlgUpdateFeedbackCapability(Common.TypeReply replyType, byte replyValue) {
            check_Capability_0.Checked = false;
            check_Capability_1.Checked = false;
            check_Capability_2.Checked = false;
            check_Capability_3.Checked = false;
            check_Capability_4.Checked = false;
            check_Capability_5.Checked = false;
            check_Capability_6.Checked = false;
            check_Capability_7.Checked = false;
            if (replyType == Common.TypeReply.Value) {
                check_Capability_0.Checked = (replyValue & 1) != 0;
                check_Capability_1.Checked = (replyValue & 2) != 0;
                check_Capability_2.Checked = (replyValue & 4) != 0;
                check_Capability_3.Checked = (replyValue & 8) != 0;
                check_Capability_4.Checked = (replyValue & 16) != 0;
                check_Capability_5.Checked = (replyValue & 32) != 0;
                check_Capability_6.Checked = (replyValue & 64) != 0;
                check_Capability_7.Checked = (replyValue & 128) != 0;
            }
        }

        /// <summary>
        /// components is created only when the designer adds components to it; the null check
        /// covers the case where it never was.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, assigns their layout and properties, and wires the click and
        /// value-change handlers while layout is suspended. Only tabControl1 is added to this
        /// control directly; each tab page holds its own group boxes. The OnWertChange hookup on
        /// byteControl_Timing is what keeps the timing text in step with the byte field.
        /// </summary>
        private void InitializeComponent() {
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage_General = new System.Windows.Forms.TabPage();
            groupBox2 = new System.Windows.Forms.GroupBox();
            btn_StopFeedback = new System.Windows.Forms.Button();
            jaNeinControl_QueryState = new Common.Controls.JaNeinControl();
            btn_ActivateFeedback = new System.Windows.Forms.Button();
            btn_QueryState = new System.Windows.Forms.Button();
            label9 = new System.Windows.Forms.Label();
            groupBox5 = new System.Windows.Forms.GroupBox();
            labelControl_Timing = new Common.Controls.LabelControl();
            byteControl_Timing = new Common.Controls.ByteControl();
            btn_QueryTiming = new System.Windows.Forms.Button();
            btn_SetTiming = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            tabPage_Light = new System.Windows.Forms.TabPage();
            groupBox4 = new System.Windows.Forms.GroupBox();
            labelControl_InactiveColour = new Common.Controls.LabelControl();
            labelControl_ActiveColour = new Common.Controls.LabelControl();
            byteControl_InactiveColour = new Common.Controls.ByteControl();
            btn_QueryInactiveColour = new System.Windows.Forms.Button();
            btn_SetInactiveColour = new System.Windows.Forms.Button();
            label10 = new System.Windows.Forms.Label();
            byteControl_ActiveColour = new Common.Controls.ByteControl();
            btn_QueryActiveColour = new System.Windows.Forms.Button();
            btn_SetActiveColour = new System.Windows.Forms.Button();
            label11 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            byteControl_InactiveBrightness = new Common.Controls.ByteControl();
            btn_QueryInactiveBrightness = new System.Windows.Forms.Button();
            btn_SetInactiveBrightness = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            btn_QueryActiveBrightness = new System.Windows.Forms.Button();
            btn_SetActiveBrightness = new System.Windows.Forms.Button();
            label8 = new System.Windows.Forms.Label();
            tabPage_Sound = new System.Windows.Forms.TabPage();
            groupBox6 = new System.Windows.Forms.GroupBox();
            byteControl_Pitch = new Common.Controls.ByteControl();
            btn_QueryActivePitch = new System.Windows.Forms.Button();
            btn_SetActivePitch = new System.Windows.Forms.Button();
            label13 = new System.Windows.Forms.Label();
            groupBox7 = new System.Windows.Forms.GroupBox();
            byteControl_Volume = new Common.Controls.ByteControl();
            btn_QueryActiveVolume = new System.Windows.Forms.Button();
            btn_SetActiveVolume = new System.Windows.Forms.Button();
            label16 = new System.Windows.Forms.Label();
            tabPage_Capability = new System.Windows.Forms.TabPage();
            groupBox1 = new System.Windows.Forms.GroupBox();
            check_Capability_7 = new System.Windows.Forms.CheckBox();
            check_Capability_6 = new System.Windows.Forms.CheckBox();
            check_Capability_5 = new System.Windows.Forms.CheckBox();
            check_Capability_4 = new System.Windows.Forms.CheckBox();
            check_Capability_3 = new System.Windows.Forms.CheckBox();
            check_Capability_2 = new System.Windows.Forms.CheckBox();
            check_Capability_1 = new System.Windows.Forms.CheckBox();
            check_Capability_0 = new System.Windows.Forms.CheckBox();
            btn_QueryCapability = new System.Windows.Forms.Button();
            groupBox10 = new System.Windows.Forms.GroupBox();
            button1 = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            groupBox11 = new System.Windows.Forms.GroupBox();
            decIntControl1 = new Common.Controls.IntControl();
            label4 = new System.Windows.Forms.Label();
            button2 = new System.Windows.Forms.Button();
            label5 = new System.Windows.Forms.Label();
            decIntControl2 = new Common.Controls.IntControl();
            label6 = new System.Windows.Forms.Label();
            button3 = new System.Windows.Forms.Button();
            button4 = new System.Windows.Forms.Button();
            label7 = new System.Windows.Forms.Label();
            groupBox12 = new System.Windows.Forms.GroupBox();
            jaNeinControl1 = new Common.Controls.JaNeinControl();
            button5 = new System.Windows.Forms.Button();
            button6 = new System.Windows.Forms.Button();
            button7 = new System.Windows.Forms.Button();
            groupBox13 = new System.Windows.Forms.GroupBox();
            button8 = new System.Windows.Forms.Button();
            button9 = new System.Windows.Forms.Button();
            jaNeinControl2 = new Common.Controls.JaNeinControl();
            groupBox14 = new System.Windows.Forms.GroupBox();
            button10 = new System.Windows.Forms.Button();
            byteControl1 = new Common.Controls.ByteControl();
            byteControl_ActiveBrightness = new Common.Controls.ByteControl();
            tabControl1.SuspendLayout();
            tabPage_General.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox5.SuspendLayout();
            tabPage_Light.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            tabPage_Sound.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox7.SuspendLayout();
            tabPage_Capability.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox12.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox14.SuspendLayout();
            SuspendLayout();
            // tabControl1
            tabControl1.Controls.Add(tabPage_General);
            tabControl1.Controls.Add(tabPage_Light);
            tabControl1.Controls.Add(tabPage_Sound);
            tabControl1.Controls.Add(tabPage_Capability);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(354, 417);
            tabControl1.TabIndex = 0;
            // tabPage_General
            tabPage_General.Controls.Add(groupBox2);
            tabPage_General.Controls.Add(groupBox5);
            tabPage_General.Location = new System.Drawing.Point(4, 22);
            tabPage_General.Name = "tabPage_General";
            tabPage_General.Padding = new System.Windows.Forms.Padding(3);
            tabPage_General.Size = new System.Drawing.Size(346, 391);
            tabPage_General.TabIndex = 0;
            tabPage_General.Text = "General";
            tabPage_General.UseVisualStyleBackColor = true;
            // groupBox2
            groupBox2.Controls.Add(btn_StopFeedback);
            groupBox2.Controls.Add(jaNeinControl_QueryState);
            groupBox2.Controls.Add(btn_ActivateFeedback);
            groupBox2.Controls.Add(btn_QueryState);
            groupBox2.Controls.Add(label9);
            groupBox2.Location = new System.Drawing.Point(4, 6);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(336, 65);
            groupBox2.TabIndex = 174;
            groupBox2.TabStop = false;
            groupBox2.Text = "Active";
            // btn_StopFeedback
            btn_StopFeedback.Location = new System.Drawing.Point(272, 29);
            btn_StopFeedback.Name = "btn_StopFeedback";
            btn_StopFeedback.Size = new System.Drawing.Size(45, 21);
            btn_StopFeedback.TabIndex = 176;
            btn_StopFeedback.Text = "Off";
            btn_StopFeedback.Click += btn_StopFeedback_Click;
            // jaNeinControl_QueryState
            jaNeinControl_QueryState.Location = new System.Drawing.Point(133, 29);
            jaNeinControl_QueryState.MaximumSize = new System.Drawing.Size(140, 21);
            jaNeinControl_QueryState.MinimumSize = new System.Drawing.Size(20, 21);
            jaNeinControl_QueryState.Name = "jaNeinControl_QueryState";
            jaNeinControl_QueryState.Size = new System.Drawing.Size(48, 21);
            jaNeinControl_QueryState.TabIndex = 286;
            jaNeinControl_QueryState.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            jaNeinControl_QueryState.Valid = false;
            jaNeinControl_QueryState.ValidEnable = false;
            jaNeinControl_QueryState.Wert = false;
            // btn_ActivateFeedback
            btn_ActivateFeedback.Location = new System.Drawing.Point(212, 29);
            btn_ActivateFeedback.Name = "btn_ActivateFeedback";
            btn_ActivateFeedback.Size = new System.Drawing.Size(46, 21);
            btn_ActivateFeedback.TabIndex = 175;
            btn_ActivateFeedback.Text = "On";
            btn_ActivateFeedback.Click += btn_ActivateFeedback_Click;
            // btn_QueryState
            btn_QueryState.Location = new System.Drawing.Point(17, 29);
            btn_QueryState.Name = "btn_QueryState";
            btn_QueryState.Size = new System.Drawing.Size(100, 21);
            btn_QueryState.TabIndex = 76;
            btn_QueryState.Text = "State?";
            btn_QueryState.Click += btn_QueryState_Click;
            // label9
            label9.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label9.Location = new System.Drawing.Point(13, 33);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(310, 12);
            label9.TabIndex = 79;
            // groupBox5
            groupBox5.Controls.Add(labelControl_Timing);
            groupBox5.Controls.Add(byteControl_Timing);
            groupBox5.Controls.Add(btn_QueryTiming);
            groupBox5.Controls.Add(btn_SetTiming);
            groupBox5.Controls.Add(label2);
            groupBox5.Location = new System.Drawing.Point(4, 77);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(336, 96);
            groupBox5.TabIndex = 173;
            groupBox5.TabStop = false;
            groupBox5.Text = "Timing";
            // labelControl_Timing
            labelControl_Timing.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            labelControl_Timing.Location = new System.Drawing.Point(113, 59);
            labelControl_Timing.Name = "labelControl_Timing";
            labelControl_Timing.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            labelControl_Timing.SaveEnabled = true;
            labelControl_Timing.Size = new System.Drawing.Size(106, 20);
            labelControl_Timing.TabIndex = 266;
            labelControl_Timing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // byteControl_Timing
            byteControl_Timing.BackColor = System.Drawing.Color.Transparent;
            byteControl_Timing.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Timing.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Timing.DefaultWert = 0;
            byteControl_Timing.IgnoreInvalidValues = false;
            byteControl_Timing.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Timing.InputMask = false;
            byteControl_Timing.InputMaskEnable = false;
            byteControl_Timing.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Timing.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Timing.Location = new System.Drawing.Point(129, 36);
            byteControl_Timing.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Timing.MaxWert = 255;
            byteControl_Timing.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Timing.MinWert = 0;
            byteControl_Timing.Name = "byteControl_Timing";
            byteControl_Timing.ReadOnly = false;
            byteControl_Timing.ShowDisableForMask = false;
            byteControl_Timing.ShowInvalid = false;
            byteControl_Timing.Size = new System.Drawing.Size(76, 20);
            byteControl_Timing.StartWithOne = false;
            byteControl_Timing.TabIndex = 89;
            byteControl_Timing.TextBackColor = System.Drawing.Color.White;
            byteControl_Timing.Valid = false;
            byteControl_Timing.ValidEnable = false;
            byteControl_Timing.Wert = 0;
            byteControl_Timing.OnWertChange += byteControl_Timing_OnWertChange;
            // btn_QueryTiming
            btn_QueryTiming.Location = new System.Drawing.Point(17, 35);
            btn_QueryTiming.Name = "btn_QueryTiming";
            btn_QueryTiming.Size = new System.Drawing.Size(100, 21);
            btn_QueryTiming.TabIndex = 86;
            btn_QueryTiming.Text = "Query Timing?";
            btn_QueryTiming.Click += btn_QueryTiming_Click;
            // btn_SetTiming
            btn_SetTiming.Location = new System.Drawing.Point(211, 35);
            btn_SetTiming.Name = "btn_SetTiming";
            btn_SetTiming.Size = new System.Drawing.Size(106, 21);
            btn_SetTiming.TabIndex = 87;
            btn_SetTiming.Text = "-->  Set Timing";
            btn_SetTiming.Click += btn_SetTiming_Click;
            // label2
            label2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label2.Location = new System.Drawing.Point(13, 39);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(308, 12);
            label2.TabIndex = 88;
            // tabPage_Light
            tabPage_Light.Controls.Add(groupBox4);
            tabPage_Light.Controls.Add(groupBox3);
            tabPage_Light.Location = new System.Drawing.Point(4, 22);
            tabPage_Light.Margin = new System.Windows.Forms.Padding(2);
            tabPage_Light.Name = "tabPage_Light";
            tabPage_Light.Padding = new System.Windows.Forms.Padding(2);
            tabPage_Light.Size = new System.Drawing.Size(346, 391);
            tabPage_Light.TabIndex = 2;
            tabPage_Light.Text = "Light";
            tabPage_Light.UseVisualStyleBackColor = true;
            // groupBox4
            groupBox4.Controls.Add(labelControl_InactiveColour);
            groupBox4.Controls.Add(labelControl_ActiveColour);
            groupBox4.Controls.Add(byteControl_InactiveColour);
            groupBox4.Controls.Add(btn_QueryInactiveColour);
            groupBox4.Controls.Add(btn_SetInactiveColour);
            groupBox4.Controls.Add(label10);
            groupBox4.Controls.Add(byteControl_ActiveColour);
            groupBox4.Controls.Add(btn_QueryActiveColour);
            groupBox4.Controls.Add(btn_SetActiveColour);
            groupBox4.Controls.Add(label11);
            groupBox4.Location = new System.Drawing.Point(3, 125);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(336, 150);
            groupBox4.TabIndex = 175;
            groupBox4.TabStop = false;
            groupBox4.Text = "Colour";
            // labelControl_InactiveColour
            labelControl_InactiveColour.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            labelControl_InactiveColour.Location = new System.Drawing.Point(130, 118);
            labelControl_InactiveColour.Name = "labelControl_InactiveColour";
            labelControl_InactiveColour.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            labelControl_InactiveColour.SaveEnabled = true;
            labelControl_InactiveColour.Size = new System.Drawing.Size(76, 20);
            labelControl_InactiveColour.TabIndex = 267;
            labelControl_InactiveColour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // labelControl_ActiveColour
            labelControl_ActiveColour.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            labelControl_ActiveColour.Location = new System.Drawing.Point(129, 59);
            labelControl_ActiveColour.Name = "labelControl_ActiveColour";
            labelControl_ActiveColour.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            labelControl_ActiveColour.SaveEnabled = true;
            labelControl_ActiveColour.Size = new System.Drawing.Size(76, 20);
            labelControl_ActiveColour.TabIndex = 266;
            labelControl_ActiveColour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // byteControl_InactiveColour
            byteControl_InactiveColour.BackColor = System.Drawing.Color.Transparent;
            byteControl_InactiveColour.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_InactiveColour.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_InactiveColour.DefaultWert = 0;
            byteControl_InactiveColour.IgnoreInvalidValues = false;
            byteControl_InactiveColour.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_InactiveColour.InputMask = false;
            byteControl_InactiveColour.InputMaskEnable = false;
            byteControl_InactiveColour.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_InactiveColour.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_InactiveColour.Location = new System.Drawing.Point(130, 95);
            byteControl_InactiveColour.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_InactiveColour.MaxWert = 255;
            byteControl_InactiveColour.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_InactiveColour.MinWert = 0;
            byteControl_InactiveColour.Name = "byteControl_InactiveColour";
            byteControl_InactiveColour.ReadOnly = false;
            byteControl_InactiveColour.ShowDisableForMask = false;
            byteControl_InactiveColour.ShowInvalid = false;
            byteControl_InactiveColour.Size = new System.Drawing.Size(76, 20);
            byteControl_InactiveColour.StartWithOne = false;
            byteControl_InactiveColour.TabIndex = 93;
            byteControl_InactiveColour.TextBackColor = System.Drawing.Color.White;
            byteControl_InactiveColour.Valid = false;
            byteControl_InactiveColour.ValidEnable = false;
            byteControl_InactiveColour.Wert = 0;
            // btn_QueryInactiveColour
            btn_QueryInactiveColour.Location = new System.Drawing.Point(18, 94);
            btn_QueryInactiveColour.Name = "btn_QueryInactiveColour";
            btn_QueryInactiveColour.Size = new System.Drawing.Size(100, 21);
            btn_QueryInactiveColour.TabIndex = 90;
            btn_QueryInactiveColour.Text = "Inactive?";
            btn_QueryInactiveColour.Click += btn_QueryInactiveColour_Click;
            // btn_SetInactiveColour
            btn_SetInactiveColour.Location = new System.Drawing.Point(212, 94);
            btn_SetInactiveColour.Name = "btn_SetInactiveColour";
            btn_SetInactiveColour.Size = new System.Drawing.Size(106, 21);
            btn_SetInactiveColour.TabIndex = 91;
            btn_SetInactiveColour.Text = "-->  Inactive";
            btn_SetInactiveColour.Click += btn_SetInactiveColour_Click;
            // label10
            label10.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label10.Location = new System.Drawing.Point(14, 98);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(308, 12);
            label10.TabIndex = 92;
            // byteControl_ActiveColour
            byteControl_ActiveColour.BackColor = System.Drawing.Color.Transparent;
            byteControl_ActiveColour.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_ActiveColour.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ActiveColour.DefaultWert = 0;
            byteControl_ActiveColour.IgnoreInvalidValues = false;
            byteControl_ActiveColour.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_ActiveColour.InputMask = false;
            byteControl_ActiveColour.InputMaskEnable = false;
            byteControl_ActiveColour.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ActiveColour.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ActiveColour.Location = new System.Drawing.Point(129, 36);
            byteControl_ActiveColour.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_ActiveColour.MaxWert = 255;
            byteControl_ActiveColour.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ActiveColour.MinWert = 0;
            byteControl_ActiveColour.Name = "byteControl_ActiveColour";
            byteControl_ActiveColour.ReadOnly = false;
            byteControl_ActiveColour.ShowDisableForMask = false;
            byteControl_ActiveColour.ShowInvalid = false;
            byteControl_ActiveColour.Size = new System.Drawing.Size(76, 20);
            byteControl_ActiveColour.StartWithOne = false;
            byteControl_ActiveColour.TabIndex = 89;
            byteControl_ActiveColour.TextBackColor = System.Drawing.Color.White;
            byteControl_ActiveColour.Valid = false;
            byteControl_ActiveColour.ValidEnable = false;
            byteControl_ActiveColour.Wert = 0;
            // btn_QueryActiveColour
            btn_QueryActiveColour.Location = new System.Drawing.Point(17, 35);
            btn_QueryActiveColour.Name = "btn_QueryActiveColour";
            btn_QueryActiveColour.Size = new System.Drawing.Size(100, 21);
            btn_QueryActiveColour.TabIndex = 86;
            btn_QueryActiveColour.Text = "Active?";
            btn_QueryActiveColour.Click += btn_QueryActiveColour_Click;
            // btn_SetActiveColour
            btn_SetActiveColour.Location = new System.Drawing.Point(211, 35);
            btn_SetActiveColour.Name = "btn_SetActiveColour";
            btn_SetActiveColour.Size = new System.Drawing.Size(106, 21);
            btn_SetActiveColour.TabIndex = 87;
            btn_SetActiveColour.Text = "-->  Active";
            btn_SetActiveColour.Click += btn_SetActiveColour_Click;
            // label11
            label11.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label11.Location = new System.Drawing.Point(13, 39);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(308, 12);
            label11.TabIndex = 88;
            // groupBox3
            groupBox3.Controls.Add(byteControl_ActiveBrightness);
            groupBox3.Controls.Add(byteControl_InactiveBrightness);
            groupBox3.Controls.Add(btn_QueryInactiveBrightness);
            groupBox3.Controls.Add(btn_SetInactiveBrightness);
            groupBox3.Controls.Add(label1);
            groupBox3.Controls.Add(btn_QueryActiveBrightness);
            groupBox3.Controls.Add(btn_SetActiveBrightness);
            groupBox3.Controls.Add(label8);
            groupBox3.Location = new System.Drawing.Point(3, 6);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(336, 113);
            groupBox3.TabIndex = 174;
            groupBox3.TabStop = false;
            groupBox3.Text = "Brightness";
            // byteControl_InactiveBrightness
            byteControl_InactiveBrightness.BackColor = System.Drawing.Color.Transparent;
            byteControl_InactiveBrightness.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_InactiveBrightness.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_InactiveBrightness.DefaultWert = 0;
            byteControl_InactiveBrightness.IgnoreInvalidValues = false;
            byteControl_InactiveBrightness.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_InactiveBrightness.InputMask = false;
            byteControl_InactiveBrightness.InputMaskEnable = false;
            byteControl_InactiveBrightness.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_InactiveBrightness.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_InactiveBrightness.Location = new System.Drawing.Point(130, 71);
            byteControl_InactiveBrightness.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_InactiveBrightness.MaxWert = 255;
            byteControl_InactiveBrightness.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_InactiveBrightness.MinWert = 0;
            byteControl_InactiveBrightness.Name = "byteControl_InactiveBrightness";
            byteControl_InactiveBrightness.ReadOnly = false;
            byteControl_InactiveBrightness.ShowDisableForMask = false;
            byteControl_InactiveBrightness.ShowInvalid = false;
            byteControl_InactiveBrightness.Size = new System.Drawing.Size(76, 20);
            byteControl_InactiveBrightness.StartWithOne = false;
            byteControl_InactiveBrightness.TabIndex = 93;
            byteControl_InactiveBrightness.TextBackColor = System.Drawing.Color.White;
            byteControl_InactiveBrightness.Valid = false;
            byteControl_InactiveBrightness.ValidEnable = false;
            byteControl_InactiveBrightness.Wert = 0;
            // btn_QueryInactiveBrightness
            btn_QueryInactiveBrightness.Location = new System.Drawing.Point(18, 70);
            btn_QueryInactiveBrightness.Name = "btn_QueryInactiveBrightness";
            btn_QueryInactiveBrightness.Size = new System.Drawing.Size(100, 21);
            btn_QueryInactiveBrightness.TabIndex = 90;
            btn_QueryInactiveBrightness.Text = "Inactive?";
            btn_QueryInactiveBrightness.Click += btn_QueryInactiveBrightness_Click;
            // btn_SetInactiveBrightness
            btn_SetInactiveBrightness.Location = new System.Drawing.Point(212, 70);
            btn_SetInactiveBrightness.Name = "btn_SetInactiveBrightness";
            btn_SetInactiveBrightness.Size = new System.Drawing.Size(106, 21);
            btn_SetInactiveBrightness.TabIndex = 91;
            btn_SetInactiveBrightness.Text = "-->  Inactive";
            btn_SetInactiveBrightness.Click += btn_SetInactiveBrightness_Click;
            // label1
            label1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label1.Location = new System.Drawing.Point(14, 74);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(308, 12);
            label1.TabIndex = 92;
            // btn_QueryActiveBrightness
            btn_QueryActiveBrightness.Location = new System.Drawing.Point(17, 35);
            btn_QueryActiveBrightness.Name = "btn_QueryActiveBrightness";
            btn_QueryActiveBrightness.Size = new System.Drawing.Size(100, 21);
            btn_QueryActiveBrightness.TabIndex = 86;
            btn_QueryActiveBrightness.Text = "Active?";
            btn_QueryActiveBrightness.Click += btn_QueryActiveBrightness_Click;
            // btn_SetActiveBrightness
            btn_SetActiveBrightness.Location = new System.Drawing.Point(211, 35);
            btn_SetActiveBrightness.Name = "btn_SetActiveBrightness";
            btn_SetActiveBrightness.Size = new System.Drawing.Size(106, 21);
            btn_SetActiveBrightness.TabIndex = 87;
            btn_SetActiveBrightness.Text = "-->  Active";
            btn_SetActiveBrightness.Click += btn_SetActiveBrightness_Click;
            // label8
            label8.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label8.Location = new System.Drawing.Point(13, 39);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(308, 12);
            label8.TabIndex = 88;
            // tabPage_Sound
            tabPage_Sound.Controls.Add(groupBox6);
            tabPage_Sound.Controls.Add(groupBox7);
            tabPage_Sound.Location = new System.Drawing.Point(4, 22);
            tabPage_Sound.Margin = new System.Windows.Forms.Padding(2);
            tabPage_Sound.Name = "tabPage_Sound";
            tabPage_Sound.Padding = new System.Windows.Forms.Padding(2);
            tabPage_Sound.Size = new System.Drawing.Size(346, 391);
            tabPage_Sound.TabIndex = 3;
            tabPage_Sound.Text = "Sound";
            tabPage_Sound.UseVisualStyleBackColor = true;
            // groupBox6
            groupBox6.Controls.Add(byteControl_Pitch);
            groupBox6.Controls.Add(btn_QueryActivePitch);
            groupBox6.Controls.Add(btn_SetActivePitch);
            groupBox6.Controls.Add(label13);
            groupBox6.Location = new System.Drawing.Point(3, 84);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(336, 75);
            groupBox6.TabIndex = 177;
            groupBox6.TabStop = false;
            groupBox6.Text = "Pitch";
            // byteControl_Pitch
            byteControl_Pitch.BackColor = System.Drawing.Color.Transparent;
            byteControl_Pitch.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Pitch.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Pitch.DefaultWert = 0;
            byteControl_Pitch.IgnoreInvalidValues = false;
            byteControl_Pitch.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Pitch.InputMask = false;
            byteControl_Pitch.InputMaskEnable = false;
            byteControl_Pitch.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Pitch.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Pitch.Location = new System.Drawing.Point(129, 36);
            byteControl_Pitch.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Pitch.MaxWert = 255;
            byteControl_Pitch.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Pitch.MinWert = 0;
            byteControl_Pitch.Name = "byteControl_Pitch";
            byteControl_Pitch.ReadOnly = false;
            byteControl_Pitch.ShowDisableForMask = false;
            byteControl_Pitch.ShowInvalid = false;
            byteControl_Pitch.Size = new System.Drawing.Size(76, 20);
            byteControl_Pitch.StartWithOne = false;
            byteControl_Pitch.TabIndex = 89;
            byteControl_Pitch.TextBackColor = System.Drawing.Color.White;
            byteControl_Pitch.Valid = false;
            byteControl_Pitch.ValidEnable = false;
            byteControl_Pitch.Wert = 0;
            // btn_QueryActivePitch
            btn_QueryActivePitch.Location = new System.Drawing.Point(17, 35);
            btn_QueryActivePitch.Name = "btn_QueryActivePitch";
            btn_QueryActivePitch.Size = new System.Drawing.Size(100, 21);
            btn_QueryActivePitch.TabIndex = 86;
            btn_QueryActivePitch.Text = "Active?";
            btn_QueryActivePitch.Click += btn_QueryActivePitch_Click;
            // btn_SetActivePitch
            btn_SetActivePitch.Location = new System.Drawing.Point(211, 35);
            btn_SetActivePitch.Name = "btn_SetActivePitch";
            btn_SetActivePitch.Size = new System.Drawing.Size(106, 21);
            btn_SetActivePitch.TabIndex = 87;
            btn_SetActivePitch.Text = "-->  Active";
            btn_SetActivePitch.Click += btn_SetActivePitch_Click;
            // label13
            label13.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label13.Location = new System.Drawing.Point(13, 39);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(308, 12);
            label13.TabIndex = 88;
            // groupBox7
            groupBox7.Controls.Add(byteControl_Volume);
            groupBox7.Controls.Add(btn_QueryActiveVolume);
            groupBox7.Controls.Add(btn_SetActiveVolume);
            groupBox7.Controls.Add(label16);
            groupBox7.Location = new System.Drawing.Point(3, 6);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(336, 72);
            groupBox7.TabIndex = 176;
            groupBox7.TabStop = false;
            groupBox7.Text = "Volume";
            // byteControl_Volume
            byteControl_Volume.BackColor = System.Drawing.Color.Transparent;
            byteControl_Volume.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Volume.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Volume.DefaultWert = 0;
            byteControl_Volume.IgnoreInvalidValues = false;
            byteControl_Volume.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Volume.InputMask = false;
            byteControl_Volume.InputMaskEnable = false;
            byteControl_Volume.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Volume.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Volume.Location = new System.Drawing.Point(129, 36);
            byteControl_Volume.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Volume.MaxWert = 255;
            byteControl_Volume.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Volume.MinWert = 0;
            byteControl_Volume.Name = "byteControl_Volume";
            byteControl_Volume.ReadOnly = false;
            byteControl_Volume.ShowDisableForMask = false;
            byteControl_Volume.ShowInvalid = false;
            byteControl_Volume.Size = new System.Drawing.Size(76, 20);
            byteControl_Volume.StartWithOne = false;
            byteControl_Volume.TabIndex = 89;
            byteControl_Volume.TextBackColor = System.Drawing.Color.White;
            byteControl_Volume.Valid = false;
            byteControl_Volume.ValidEnable = false;
            byteControl_Volume.Wert = 0;
            // btn_QueryActiveVolume
            btn_QueryActiveVolume.Location = new System.Drawing.Point(17, 35);
            btn_QueryActiveVolume.Name = "btn_QueryActiveVolume";
            btn_QueryActiveVolume.Size = new System.Drawing.Size(100, 21);
            btn_QueryActiveVolume.TabIndex = 86;
            btn_QueryActiveVolume.Text = "Active?";
            btn_QueryActiveVolume.Click += btn_QueryActiveVolumen_Click;
            // btn_SetActiveVolume
            btn_SetActiveVolume.Location = new System.Drawing.Point(211, 35);
            btn_SetActiveVolume.Name = "btn_SetActiveVolume";
            btn_SetActiveVolume.Size = new System.Drawing.Size(106, 21);
            btn_SetActiveVolume.TabIndex = 87;
            btn_SetActiveVolume.Text = "-->  Active";
            btn_SetActiveVolume.Click += btn_SetActiveVolumen_Click;
            // label16
            label16.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label16.Location = new System.Drawing.Point(13, 39);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(308, 12);
            label16.TabIndex = 88;
            // tabPage_Capability
            tabPage_Capability.Controls.Add(groupBox1);
            tabPage_Capability.Location = new System.Drawing.Point(4, 22);
            tabPage_Capability.Name = "tabPage_Capability";
            tabPage_Capability.Padding = new System.Windows.Forms.Padding(3);
            tabPage_Capability.Size = new System.Drawing.Size(346, 391);
            tabPage_Capability.TabIndex = 1;
            tabPage_Capability.Text = "Capability";
            tabPage_Capability.UseVisualStyleBackColor = true;
            // groupBox1
            groupBox1.Controls.Add(check_Capability_7);
            groupBox1.Controls.Add(check_Capability_6);
            groupBox1.Controls.Add(check_Capability_5);
            groupBox1.Controls.Add(check_Capability_4);
            groupBox1.Controls.Add(check_Capability_3);
            groupBox1.Controls.Add(check_Capability_2);
            groupBox1.Controls.Add(check_Capability_1);
            groupBox1.Controls.Add(check_Capability_0);
            groupBox1.Controls.Add(btn_QueryCapability);
            groupBox1.Location = new System.Drawing.Point(4, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(336, 212);
            groupBox1.TabIndex = 158;
            groupBox1.TabStop = false;
            // check_Capability_7
            check_Capability_7.BackColor = System.Drawing.Color.Transparent;
            check_Capability_7.Location = new System.Drawing.Point(8, 184);
            check_Capability_7.Name = "check_Capability_7";
            check_Capability_7.Size = new System.Drawing.Size(308, 20);
            check_Capability_7.TabIndex = 136;
            check_Capability_7.Text = "reserved";
            check_Capability_7.UseVisualStyleBackColor = false;
            // check_Capability_6
            check_Capability_6.BackColor = System.Drawing.Color.Transparent;
            check_Capability_6.Location = new System.Drawing.Point(8, 164);
            check_Capability_6.Name = "check_Capability_6";
            check_Capability_6.Size = new System.Drawing.Size(308, 20);
            check_Capability_6.TabIndex = 135;
            check_Capability_6.Text = "reserved";
            check_Capability_6.UseVisualStyleBackColor = false;
            // check_Capability_5
            check_Capability_5.BackColor = System.Drawing.Color.Transparent;
            check_Capability_5.Location = new System.Drawing.Point(8, 144);
            check_Capability_5.Name = "check_Capability_5";
            check_Capability_5.Size = new System.Drawing.Size(308, 20);
            check_Capability_5.TabIndex = 134;
            check_Capability_5.Text = "Feedback pitch supported";
            check_Capability_5.UseVisualStyleBackColor = false;
            // check_Capability_4
            check_Capability_4.BackColor = System.Drawing.Color.Transparent;
            check_Capability_4.Location = new System.Drawing.Point(8, 124);
            check_Capability_4.Name = "check_Capability_4";
            check_Capability_4.Size = new System.Drawing.Size(308, 20);
            check_Capability_4.TabIndex = 133;
            check_Capability_4.Text = "Feedback volume supported ";
            check_Capability_4.UseVisualStyleBackColor = false;
            // check_Capability_3
            check_Capability_3.BackColor = System.Drawing.Color.Transparent;
            check_Capability_3.Location = new System.Drawing.Point(8, 100);
            check_Capability_3.Name = "check_Capability_3";
            check_Capability_3.Size = new System.Drawing.Size(203, 20);
            check_Capability_3.TabIndex = 132;
            check_Capability_3.Text = "Audible feedback supported";
            check_Capability_3.UseVisualStyleBackColor = false;
            // check_Capability_2
            check_Capability_2.BackColor = System.Drawing.Color.Transparent;
            check_Capability_2.Location = new System.Drawing.Point(8, 80);
            check_Capability_2.Name = "check_Capability_2";
            check_Capability_2.Size = new System.Drawing.Size(178, 20);
            check_Capability_2.TabIndex = 131;
            check_Capability_2.Text = "Feedback colour supported";
            check_Capability_2.UseVisualStyleBackColor = false;
            // check_Capability_1
            check_Capability_1.BackColor = System.Drawing.Color.Transparent;
            check_Capability_1.Location = new System.Drawing.Point(8, 60);
            check_Capability_1.Name = "check_Capability_1";
            check_Capability_1.Size = new System.Drawing.Size(203, 20);
            check_Capability_1.TabIndex = 130;
            check_Capability_1.Text = "Feedback brightness supported ";
            check_Capability_1.UseVisualStyleBackColor = false;
            // check_Capability_0
            check_Capability_0.BackColor = System.Drawing.Color.Transparent;
            check_Capability_0.Location = new System.Drawing.Point(8, 40);
            check_Capability_0.Name = "check_Capability_0";
            check_Capability_0.Size = new System.Drawing.Size(212, 20);
            check_Capability_0.TabIndex = 129;
            check_Capability_0.Text = "Visible feedback supported";
            check_Capability_0.UseVisualStyleBackColor = false;
            // btn_QueryCapability
            btn_QueryCapability.Location = new System.Drawing.Point(8, 12);
            btn_QueryCapability.Name = "btn_QueryCapability";
            btn_QueryCapability.Size = new System.Drawing.Size(132, 21);
            btn_QueryCapability.TabIndex = 126;
            btn_QueryCapability.Text = "Query Capability";
            btn_QueryCapability.Click += btn_QueryFeedbackCapability_Click;
            // groupBox10
            groupBox10.Controls.Add(button1);
            groupBox10.Controls.Add(label3);
            groupBox10.Location = new System.Drawing.Point(4, 264);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(336, 64);
            groupBox10.TabIndex = 174;
            groupBox10.TabStop = false;
            groupBox10.Text = "Diming Curve";
            // button1
            button1.Location = new System.Drawing.Point(16, 20);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(100, 21);
            button1.TabIndex = 81;
            button1.Text = "Dimming Curve?";
            // label3
            label3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label3.Location = new System.Drawing.Point(14, 26);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(308, 12);
            label3.TabIndex = 80;
            // groupBox11
            groupBox11.Controls.Add(decIntControl1);
            groupBox11.Controls.Add(label4);
            groupBox11.Controls.Add(button2);
            groupBox11.Controls.Add(label5);
            groupBox11.Controls.Add(decIntControl2);
            groupBox11.Controls.Add(label6);
            groupBox11.Controls.Add(button3);
            groupBox11.Controls.Add(button4);
            groupBox11.Controls.Add(label7);
            groupBox11.Location = new System.Drawing.Point(4, 148);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(336, 108);
            groupBox11.TabIndex = 173;
            groupBox11.TabStop = false;
            groupBox11.Text = "Fast Fade Time";
            // decIntControl1
            decIntControl1.DefaultWert = 0;
            decIntControl1.Dtr1 = 27;
            decIntControl1.Dtr2 = 0;
            decIntControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
            decIntControl1.InputMask = true;
            decIntControl1.InputMaskEnable = true;
            decIntControl1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            decIntControl1.Location = new System.Drawing.Point(122, 72);
            decIntControl1.MaximumSize = new System.Drawing.Size(300, 20);
            decIntControl1.MaxWert = 27;
            decIntControl1.MinimumSize = new System.Drawing.Size(20, 20);
            decIntControl1.MinWert = 0;
            decIntControl1.Name = "decIntControl1";
            decIntControl1.ReadOnly = false;
            decIntControl1.Size = new System.Drawing.Size(28, 20);
            decIntControl1.TabIndex = 82;
            decIntControl1.TextBackColor = System.Drawing.Color.White;
            decIntControl1.Wert = 27;
            // label4
            label4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label4.Location = new System.Drawing.Point(154, 72);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(52, 20);
            label4.TabIndex = 84;
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // button2
            button2.Location = new System.Drawing.Point(16, 72);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(100, 21);
            button2.TabIndex = 81;
            button2.Text = "Min Time?";
            // label5
            label5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label5.Location = new System.Drawing.Point(12, 76);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(200, 12);
            label5.TabIndex = 83;
            // decIntControl2
            decIntControl2.DefaultWert = 0;
            decIntControl2.Dtr1 = 27;
            decIntControl2.Dtr2 = 0;
            decIntControl2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
            decIntControl2.InputMask = true;
            decIntControl2.InputMaskEnable = true;
            decIntControl2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            decIntControl2.Location = new System.Drawing.Point(122, 40);
            decIntControl2.MaximumSize = new System.Drawing.Size(300, 20);
            decIntControl2.MaxWert = 27;
            decIntControl2.MinimumSize = new System.Drawing.Size(20, 20);
            decIntControl2.MinWert = 0;
            decIntControl2.Name = "decIntControl2";
            decIntControl2.ReadOnly = false;
            decIntControl2.Size = new System.Drawing.Size(28, 20);
            decIntControl2.TabIndex = 77;
            decIntControl2.TextBackColor = System.Drawing.Color.White;
            decIntControl2.Wert = 27;
            // label6
            label6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label6.Location = new System.Drawing.Point(154, 40);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(52, 20);
            label6.TabIndex = 80;
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // button3
            button3.Location = new System.Drawing.Point(16, 40);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(100, 21);
            button3.TabIndex = 76;
            button3.Text = "Fast Fade Time?";
            // button4
            button4.Location = new System.Drawing.Point(210, 40);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(106, 21);
            button4.TabIndex = 78;
            button4.Text = "-->  Fast Fade Time";
            // label7
            label7.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label7.Location = new System.Drawing.Point(12, 44);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(308, 12);
            label7.TabIndex = 79;
            // groupBox12
            groupBox12.Controls.Add(jaNeinControl1);
            groupBox12.Controls.Add(button5);
            groupBox12.Controls.Add(button6);
            groupBox12.Controls.Add(button7);
            groupBox12.Location = new System.Drawing.Point(4, 64);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(336, 80);
            groupBox12.TabIndex = 172;
            groupBox12.TabStop = false;
            groupBox12.Text = "Current Protector";
            // jaNeinControl1
            jaNeinControl1.Location = new System.Drawing.Point(280, 20);
            jaNeinControl1.MaximumSize = new System.Drawing.Size(140, 21);
            jaNeinControl1.MinimumSize = new System.Drawing.Size(20, 21);
            jaNeinControl1.Name = "jaNeinControl1";
            jaNeinControl1.Size = new System.Drawing.Size(40, 21);
            jaNeinControl1.TabIndex = 191;
            jaNeinControl1.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            jaNeinControl1.Valid = false;
            jaNeinControl1.ValidEnable = false;
            jaNeinControl1.Wert = false;
            // button5
            button5.Location = new System.Drawing.Point(12, 48);
            button5.Name = "button5";
            button5.Size = new System.Drawing.Size(96, 21);
            button5.TabIndex = 115;
            button5.Text = "Disable";
            // button6
            button6.Location = new System.Drawing.Point(132, 20);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(144, 22);
            button6.TabIndex = 190;
            button6.Text = "Protector Enabled?";
            // button7
            button7.Location = new System.Drawing.Point(12, 20);
            button7.Name = "button7";
            button7.Size = new System.Drawing.Size(96, 21);
            button7.TabIndex = 58;
            button7.Text = "Enable";
            // groupBox13
            groupBox13.Controls.Add(button8);
            groupBox13.Controls.Add(button9);
            groupBox13.Controls.Add(jaNeinControl2);
            groupBox13.Location = new System.Drawing.Point(4, 8);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new System.Drawing.Size(336, 52);
            groupBox13.TabIndex = 171;
            groupBox13.TabStop = false;
            groupBox13.Text = "System Power";
            // button8
            button8.Location = new System.Drawing.Point(16, 20);
            button8.Name = "button8";
            button8.Size = new System.Drawing.Size(96, 21);
            button8.TabIndex = 58;
            button8.Text = "Reference";
            // button9
            button9.Location = new System.Drawing.Point(136, 20);
            button9.Name = "button9";
            button9.Size = new System.Drawing.Size(144, 22);
            button9.TabIndex = 188;
            button9.Text = "Reference Running?";
            // jaNeinControl2
            jaNeinControl2.Location = new System.Drawing.Point(284, 20);
            jaNeinControl2.MaximumSize = new System.Drawing.Size(140, 21);
            jaNeinControl2.MinimumSize = new System.Drawing.Size(20, 21);
            jaNeinControl2.Name = "jaNeinControl2";
            jaNeinControl2.Size = new System.Drawing.Size(40, 21);
            jaNeinControl2.TabIndex = 189;
            jaNeinControl2.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            jaNeinControl2.Valid = false;
            jaNeinControl2.ValidEnable = false;
            jaNeinControl2.Wert = false;
            // groupBox14
            groupBox14.Controls.Add(button10);
            groupBox14.Controls.Add(byteControl1);
            groupBox14.Location = new System.Drawing.Point(4, 332);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new System.Drawing.Size(112, 72);
            groupBox14.TabIndex = 170;
            groupBox14.TabStop = false;
            // button10
            button10.Location = new System.Drawing.Point(8, 16);
            button10.Name = "button10";
            button10.Size = new System.Drawing.Size(96, 21);
            button10.TabIndex = 128;
            button10.Text = "Query Version";
            // byteControl1
            byteControl1.BackColor = System.Drawing.Color.Transparent;
            byteControl1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl1.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl1.DefaultWert = 0;
            byteControl1.IgnoreInvalidValues = false;
            byteControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl1.InputMask = false;
            byteControl1.InputMaskEnable = false;
            byteControl1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl1.Location = new System.Drawing.Point(36, 44);
            byteControl1.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl1.MaxWert = 255;
            byteControl1.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl1.MinWert = 0;
            byteControl1.Name = "byteControl1";
            byteControl1.ReadOnly = true;
            byteControl1.ShowDisableForMask = false;
            byteControl1.ShowInvalid = false;
            byteControl1.Size = new System.Drawing.Size(44, 20);
            byteControl1.StartWithOne = false;
            byteControl1.TabIndex = 174;
            byteControl1.TextBackColor = System.Drawing.Color.White;
            byteControl1.Valid = false;
            byteControl1.ValidEnable = false;
            byteControl1.Wert = 0;
            // byteControl_ActiveBrightness
            byteControl_ActiveBrightness.BackColor = System.Drawing.Color.Transparent;
            byteControl_ActiveBrightness.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_ActiveBrightness.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ActiveBrightness.DefaultWert = 0;
            byteControl_ActiveBrightness.IgnoreInvalidValues = false;
            byteControl_ActiveBrightness.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_ActiveBrightness.InputMask = false;
            byteControl_ActiveBrightness.InputMaskEnable = false;
            byteControl_ActiveBrightness.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ActiveBrightness.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ActiveBrightness.Location = new System.Drawing.Point(129, 35);
            byteControl_ActiveBrightness.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_ActiveBrightness.MaxWert = 255;
            byteControl_ActiveBrightness.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ActiveBrightness.MinWert = 0;
            byteControl_ActiveBrightness.Name = "byteControl_ActiveBrightness";
            byteControl_ActiveBrightness.ReadOnly = false;
            byteControl_ActiveBrightness.ShowDisableForMask = false;
            byteControl_ActiveBrightness.ShowInvalid = false;
            byteControl_ActiveBrightness.Size = new System.Drawing.Size(76, 20);
            byteControl_ActiveBrightness.StartWithOne = false;
            byteControl_ActiveBrightness.TabIndex = 176;
            byteControl_ActiveBrightness.TextBackColor = System.Drawing.Color.White;
            byteControl_ActiveBrightness.Valid = false;
            byteControl_ActiveBrightness.ValidEnable = false;
            byteControl_ActiveBrightness.Wert = 0;
            // Part332bControlDeviceTerimalControl
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Name = "Part332ControlDeviceTerimalControl";
            Size = new System.Drawing.Size(354, 466);
            tabControl1.ResumeLayout(false);
            tabPage_General.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            tabPage_Light.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            tabPage_Sound.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            tabPage_Capability.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            groupBox12.ResumeLayout(false);
            groupBox13.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
