/*
 * A Windows Forms user control for reading and writing the hysteresis, hysteresis minimum, report
 * timer, deadtime timer and event filter bytes of one instance of a DALI control device. Each
 * Query button clears its ByteControl and sends a DaliSequence with one three-byte instance
 * command. It registers a reply handler that writes the answer back into the same box. Each Set
 * button sends the box's value in a 0xC1, 0x30 command, then the instance command twice. The
 * Selector, InstanceByteControl and DaliPortContainer properties must be assigned before any Query
 * or Set button is clicked, because those handlers dereference all three.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DaliCommunication;

namespace DaliControlDevice.Controls {
	/// <summary>
	/// Summary description for Part304ControlDeviceTerimalControl.
	/// </summary>
	public class Part304ControlDeviceTerimalControl : System.Windows.Forms.UserControl {
	
		private const byte conDeviceType = 4;

		/// <summary>
		/// Supplies the first byte of every instance command through HighByteEins and performs the
		/// actual send. It stays null until the Selector property is assigned.
		/// </summary>
		private DaliCommunication.Controls.HighByteControl2 selector;
		/// <summary>
		/// Supplies the second byte of every instance command through InstanceByte.
		/// </summary>
		private DaliCommunication.Controls.InstanceByteControl instanceByteControl;
		/// <summary>
		/// Passed unchanged to selector.SendDaliSequence by every Query and Set handler.
		/// </summary>
		private DaliCommunication.DaliPortContainer daliPortContainer;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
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
		private Common.Controls.ByteControl byteControl_DeadtimeTimer;
		private System.Windows.Forms.Button btn_QueryDeadtimeTimer;
		private System.Windows.Forms.Button btn_SetDeadtimeTimer;
		private System.Windows.Forms.Label label14;
		private Common.Controls.ByteControl byteControl_ReportTimer;
		private System.Windows.Forms.Button btn_QueryReportTimer;
		private System.Windows.Forms.Button btn_SetReportTimer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private Common.Controls.ByteControl byteControl_HysteresisMin;
		private System.Windows.Forms.Button btn_QueryHysteresisMin;
		private System.Windows.Forms.Button btn_SetHysteresisMin;
		private System.Windows.Forms.Label label8;
		private Common.Controls.ByteControl byteControl_Hysteresis;
		private System.Windows.Forms.Button btn_QueryHysteresis;
		private System.Windows.Forms.Button btn_SetHysteresis;
		private System.Windows.Forms.Label label9;
		private Common.Controls.LabelControl labelControl_DeadtimeTimer;
		private Common.Controls.LabelControl labelControl_ReportTimer;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox checkBox_Bit0;
		private Common.Controls.ByteControl byteControl_EventFilter;
		private System.Windows.Forms.Button btn_QueryEventFilter;
		private System.Windows.Forms.Button btn_SetEventFilter;
		private System.Windows.Forms.Label label1;


		#region Property

		public DaliCommunication.Controls.HighByteControl2 Selector {
			get { return selector; } 
			set { selector = value; }			
		}
		
		public DaliCommunication.Controls.InstanceByteControl InstanceByteControl {
			get { return instanceByteControl;} 
			set { instanceByteControl = value; }
		}

		public DaliCommunication.DaliPortContainer DaliPortContainer {
			get { return daliPortContainer; } 
			set { daliPortContainer = value; }			
		}

		#endregion

    
		/// <summary>
		/// InitializeComponent must run first because the Clear calls below use controls it
		/// creates.
		/// </summary>
		public Part304ControlDeviceTerimalControl() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The designer sets Wert to 0 on these four boxes. Clearing them means no value is
			// shown until a reply or user input arrives. byteControl_EventFilter is not cleared
			// and keeps the designer's 0.
			byteControl_Hysteresis.Clear();
			byteControl_HysteresisMin.Clear();
			byteControl_ReportTimer.Clear();
			byteControl_DeadtimeTimer.Clear();
		}


		#region Dali Sequence

		/// <summary>
		/// Completion callback given to every DaliSequence in this control. Its body is empty, so
		/// the overall sequence result is not displayed.
		/// </summary>
		public void DaliSequenceResult(byte port ,TypeSequenceResult result , DaliSequence sequence) {}

		private void UpdateInfo(bool replyError) {
		}

		/// <summary>
		/// Clears the box before sending so that a stale value is not mistaken for the new reply.
		/// </summary>
		private void btn_QueryHysteresis_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);

			byteControl_Hysteresis.Clear();

			DaliSequence sequence=new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Instance command 0x3F. The trailing handler is what routes the reply byte to
			// DlgQueryHysteresis. Commands added without a handler, as in the Set methods, get no
			// reply callback.
			sequence.AddThreeByteCommand(selector.HighByteEins,instanceByteControl.InstanceByte, 0x3f, new DaliSequenceReplyEventHandler(DlgQueryHysteresis));
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		/// <summary>
		/// Called by the sequence when the answer arrives. It hands the reply type and byte to the
		/// box unchanged, so the box decides how to show a value or a non-value reply.
		/// </summary>
		public void DlgQueryHysteresis(byte port, Common.TypeReply replyType, byte replyValue,object tag) {
			byteControl_Hysteresis.SetReplay(replyType, replyValue);
		}
		
		// set Hysteresis
		private void btn_SetHysteresis_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// The value command must come first because the instance commands that follow it act
			// on it. With 10 in the box, the sequence is (0xC1, 0x30, 10) and then (HighByteEins,
			// InstanceByte, 0x31) twice.
			sequence.AddThreeByteCommand(0xC1, 0x30, byteControl_Hysteresis.Wert);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x31);
			// The repeat is intentional: DALI configuration commands only take effect when
			// received twice in a row.
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x31);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		private void btn_QueryHysteresisMin_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);

			byteControl_HysteresisMin.Clear();

			DaliSequence sequence=new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Same query pattern as hysteresis, but with instance command 0x3C and the reply going
			// to the minimum box.
			sequence.AddThreeByteCommand(selector.HighByteEins,instanceByteControl.InstanceByte, 0x3C, new DaliSequenceReplyEventHandler(DlgQueryHysteresisMin));
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryHysteresisMin(byte port, Common.TypeReply replyType, byte replyValue,object tag) {
			byteControl_HysteresisMin.SetReplay(replyType, replyValue);
		}
		
		// set Hysteresis Min
		private void btn_SetHysteresisMin_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Same set pattern as hysteresis, loading the minimum box's value before the doubled
			// instance command 0x33.
			sequence.AddThreeByteCommand(0xC1, 0x30, byteControl_HysteresisMin.Wert);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x33);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x33);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}
		
		private void btn_QueryReportTimer_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			byteControl_ReportTimer.Clear();

			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Query with instance command 0x3E. When the reply lands in the box, its OnWertChange
			// also refreshes labelControl_ReportTimer.
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x3E, new DaliSequenceReplyEventHandler(DlgQueryReportTimer));
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryReportTimer(byte port, Common.TypeReply replyType, byte replyValue,object tag) {
			byteControl_ReportTimer.SetReplay(replyType, replyValue);
		}
		
		// set Report Timer
		private void btn_SetReportTimer_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Same set pattern, followed by the doubled instance command 0x30.
			sequence.AddThreeByteCommand(0xC1, 0x30, byteControl_ReportTimer.Wert);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x30);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x30);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}
		
		/// <summary>
		/// Wired to OnWertChange in InitializeComponent. It shows the byte as whole seconds: 30
		/// gives "30 s" and 0 gives "0 s-disabled". An invalid box empties the label.
		/// </summary>
		private void byteControl_ReportTimer_OnWertChange(object sender, byte wert) {
			string s = string.Empty;
			if (byteControl_ReportTimer.IsValid()) {
				int ms = byteControl_ReportTimer.Wert;
				s = ms.ToString() + " s";
				if (byteControl_ReportTimer.Wert == 0) s += "-disabled";
			}
			labelControl_ReportTimer.Text = s;
		}
		
		private void btn_QueryDeadtimeTimer_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			byteControl_DeadtimeTimer.Clear();

			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Query with instance command 0x3D. The reply refreshes labelControl_DeadtimeTimer
			// through OnWertChange.
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x3D, new DaliSequenceReplyEventHandler(DlgQueryDeadtimeTimer));
			selector.SendDaliSequence(daliPortContainer, sequence);
		}

		public void DlgQueryDeadtimeTimer(byte port, Common.TypeReply replyType, byte replyValue,object tag) {
			byteControl_DeadtimeTimer.SetReplay(replyType, replyValue);
		}
		
		// set Deadtime Timer
		private void btn_SetDeadtimeTimer_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Same set pattern, followed by the doubled instance command 0x32.
			sequence.AddThreeByteCommand(0xC1, 0x30, byteControl_DeadtimeTimer.Wert);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x32);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x32);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}
		
		/// <summary>
		/// Scales the byte by 0.05 s, so 20 shows "1 s" and 255 shows "12.75 s". An invalid box
		/// empties the label.
		/// </summary>
		private void byteControl_DeadtimeTimer_OnWertChange(object sender, byte wert) {
			string s = string.Empty;
			if (byteControl_DeadtimeTimer.IsValid()) {
				double sec = (byteControl_DeadtimeTimer.Wert) * 0.05;
				s = sec.ToString() + " s";
			}
			labelControl_DeadtimeTimer.Text = s;
		}

		#region Event Filter
		
		private void btn_QueryEventFilter_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			byteControl_EventFilter.Clear();

			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Query with instance command 0x90. The reply updates both the box and checkBox_Bit0.
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x90, new DaliSequenceReplyEventHandler(DlgQueryEventFilter));
			selector.SendDaliSequence(daliPortContainer, sequence);
		}
		
		private delegate void TypeDlgUpdateEventFilter(Common.TypeReply replyType, byte replyValue);
		public void DlgQueryEventFilter(byte port, Common.TypeReply replyType, byte replyValue,object tag) {
			byteControl_EventFilter.SetReplay(replyType, replyValue);
			UpdateEventFilter(replyType, replyValue);
		}
		
		/// <summary>
		/// Reply callbacks may run on a thread other than the UI thread. InvokeRequired routes the
		/// checkbox update through Invoke in that case and calls it directly otherwise.
		/// </summary>
		private void UpdateEventFilter(Common.TypeReply replyType, byte replyValue) {
			if (checkBox_Bit0.InvokeRequired) {
				TypeDlgUpdateEventFilter dlg = new TypeDlgUpdateEventFilter(DlgUpdateEventFilter);
				this.Invoke(dlg, new object[] {replyType, replyValue});
			} else {
				DlgUpdateEventFilter(replyType, replyValue);
			}
		}
		
		/// <summary>
		/// Unchecks first so that a reply other than a value leaves the box unticked. Only bit 0 is
		/// inspected: a reply of 0x03 checks it and 0x02 does not.
		/// </summary>
		private void DlgUpdateEventFilter(Common.TypeReply replyType, byte replyValue) {
			checkBox_Bit0.Checked = false;

			if ((replyType == Common.TypeReply.Value) && ((replyValue & 0x01) != 0)) checkBox_Bit0.Checked = true;
		}
		
		private void btn_SetEventFilter_Click(object sender, System.EventArgs e) {
			UpdateInfo(false);
			DaliSequence sequence = new DaliSequence(new DaliSequenceResultEventHandler(DaliSequenceResult));
			// Three 0xC1 commands come first: one carrying the box value and two carrying 0x00,
			// with 0x31 and 0x32 as their second bytes. Only then is instance command 0x68 sent
			// twice.
			sequence.AddThreeByteCommand(0xC1, 0x30, byteControl_EventFilter.Wert);
			sequence.AddThreeByteCommand(0xC1, 0x31, 0x00);
			sequence.AddThreeByteCommand(0xC1, 0x32, 0x00);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x68);
			sequence.AddThreeByteCommand(selector.HighByteEins, instanceByteControl.InstanceByte, 0x68);
			selector.SendDaliSequence(daliPortContainer, sequence);
		}
		
		/// <summary>
		/// Rebuilds the whole byte from the single checkbox, so any other bits typed into the box
		/// are dropped. With 0x06 in the box, ticking the box gives 0x01. Click is raised by user
		/// clicks but not by setting Checked in DlgUpdateEventFilter, so a query reply does not
		/// loop back into the box.
		/// </summary>
		private void checkBox_Bit_Click(object sender, System.EventArgs e) {
			byte value = 0;
			if (checkBox_Bit0.Checked) value |= 0x01;
			byteControl_EventFilter.Wert = value;
		}

		#endregion

		#endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is only disposed on an explicit Dispose call and not from a finalizer.
			if( disposing ) {
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Adds only tabControl1 to this control and subscribes each Query and Set button's Click
		/// handler and the two timer boxes' OnWertChange. The handlers above are reached only
		/// through these subscriptions, so they must be kept when the layout is edited.
		/// </summary>
		private void InitializeComponent() {
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.byteControl_HysteresisMin = new Common.Controls.ByteControl();
			this.btn_QueryHysteresisMin = new System.Windows.Forms.Button();
			this.btn_SetHysteresisMin = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.byteControl_Hysteresis = new Common.Controls.ByteControl();
			this.btn_QueryHysteresis = new System.Windows.Forms.Button();
			this.btn_SetHysteresis = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.labelControl_DeadtimeTimer = new Common.Controls.LabelControl();
			this.labelControl_ReportTimer = new Common.Controls.LabelControl();
			this.byteControl_DeadtimeTimer = new Common.Controls.ByteControl();
			this.btn_QueryDeadtimeTimer = new System.Windows.Forms.Button();
			this.btn_SetDeadtimeTimer = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.byteControl_ReportTimer = new Common.Controls.ByteControl();
			this.btn_QueryReportTimer = new System.Windows.Forms.Button();
			this.btn_SetReportTimer = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.checkBox_Bit0 = new System.Windows.Forms.CheckBox();
			this.byteControl_EventFilter = new Common.Controls.ByteControl();
			this.btn_QueryEventFilter = new System.Windows.Forms.Button();
			this.btn_SetEventFilter = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.decIntControl1 = new Common.Controls.IntControl();
			this.label4 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.decIntControl2 = new Common.Controls.IntControl();
			this.label6 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.jaNeinControl1 = new Common.Controls.JaNeinControl();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.jaNeinControl2 = new Common.Controls.JaNeinControl();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.button10 = new System.Windows.Forms.Button();
			this.byteControl1 = new Common.Controls.ByteControl();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(354, 303);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(346, 277);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.byteControl_HysteresisMin);
			this.groupBox2.Controls.Add(this.btn_QueryHysteresisMin);
			this.groupBox2.Controls.Add(this.btn_SetHysteresisMin);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.byteControl_Hysteresis);
			this.groupBox2.Controls.Add(this.btn_QueryHysteresis);
			this.groupBox2.Controls.Add(this.btn_SetHysteresis);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Location = new System.Drawing.Point(4, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(336, 104);
			this.groupBox2.TabIndex = 174;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Hysteresis";
			// 
			// byteControl_HysteresisMin
			// 
			this.byteControl_HysteresisMin.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_HysteresisMin.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_HysteresisMin.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_HysteresisMin.DefaultWert = ((byte)(0));
			this.byteControl_HysteresisMin.IgnoreInvalidValues = false;
			this.byteControl_HysteresisMin.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_HysteresisMin.InputMask = false;
			this.byteControl_HysteresisMin.InputMaskEnable = false;
			this.byteControl_HysteresisMin.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_HysteresisMin.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_HysteresisMin.Location = new System.Drawing.Point(130, 67);
			this.byteControl_HysteresisMin.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_HysteresisMin.MaxWert = ((byte)(255));
			this.byteControl_HysteresisMin.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_HysteresisMin.MinWert = ((byte)(0));
			this.byteControl_HysteresisMin.Name = "byteControl_HysteresisMin";
			this.byteControl_HysteresisMin.ReadOnly = false;
			this.byteControl_HysteresisMin.ShowDisableForMask = false;
			this.byteControl_HysteresisMin.ShowInvalid = false;
			this.byteControl_HysteresisMin.Size = new System.Drawing.Size(76, 20);
			this.byteControl_HysteresisMin.StartWithOne = false;
			this.byteControl_HysteresisMin.TabIndex = 89;
			this.byteControl_HysteresisMin.TextBackColor = System.Drawing.Color.White;
			this.byteControl_HysteresisMin.Valid = false;
			this.byteControl_HysteresisMin.ValidEnable = false;
			this.byteControl_HysteresisMin.Wert = ((byte)(0));
			// 
			// btn_QueryHysteresisMin
			// 
			this.btn_QueryHysteresisMin.Location = new System.Drawing.Point(18, 66);
			this.btn_QueryHysteresisMin.Name = "btn_QueryHysteresisMin";
			this.btn_QueryHysteresisMin.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryHysteresisMin.TabIndex = 86;
			this.btn_QueryHysteresisMin.Text = "Hysteresis Min?";
			this.btn_QueryHysteresisMin.Click += new System.EventHandler(this.btn_QueryHysteresisMin_Click);
			// 
			// btn_SetHysteresisMin
			// 
			this.btn_SetHysteresisMin.Location = new System.Drawing.Point(212, 66);
			this.btn_SetHysteresisMin.Name = "btn_SetHysteresisMin";
			this.btn_SetHysteresisMin.Size = new System.Drawing.Size(106, 21);
			this.btn_SetHysteresisMin.TabIndex = 87;
			this.btn_SetHysteresisMin.Text = "-->  Hysteresis";
			this.btn_SetHysteresisMin.Click += new System.EventHandler(this.btn_SetHysteresisMin_Click);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label8.Location = new System.Drawing.Point(14, 70);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(308, 12);
			this.label8.TabIndex = 88;
			// 
			// byteControl_Hysteresis
			// 
			this.byteControl_Hysteresis.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Hysteresis.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Hysteresis.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Hysteresis.DefaultWert = ((byte)(0));
			this.byteControl_Hysteresis.IgnoreInvalidValues = false;
			this.byteControl_Hysteresis.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Hysteresis.InputMask = false;
			this.byteControl_Hysteresis.InputMaskEnable = false;
			this.byteControl_Hysteresis.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Hysteresis.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Hysteresis.Location = new System.Drawing.Point(129, 30);
			this.byteControl_Hysteresis.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Hysteresis.MaxWert = ((byte)(255));
			this.byteControl_Hysteresis.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Hysteresis.MinWert = ((byte)(0));
			this.byteControl_Hysteresis.Name = "byteControl_Hysteresis";
			this.byteControl_Hysteresis.ReadOnly = false;
			this.byteControl_Hysteresis.ShowDisableForMask = false;
			this.byteControl_Hysteresis.ShowInvalid = false;
			this.byteControl_Hysteresis.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Hysteresis.StartWithOne = false;
			this.byteControl_Hysteresis.TabIndex = 85;
			this.byteControl_Hysteresis.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Hysteresis.Valid = false;
			this.byteControl_Hysteresis.ValidEnable = false;
			this.byteControl_Hysteresis.Wert = ((byte)(0));
			// 
			// btn_QueryHysteresis
			// 
			this.btn_QueryHysteresis.Location = new System.Drawing.Point(17, 29);
			this.btn_QueryHysteresis.Name = "btn_QueryHysteresis";
			this.btn_QueryHysteresis.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryHysteresis.TabIndex = 76;
			this.btn_QueryHysteresis.Text = "Hysteresis?";
			this.btn_QueryHysteresis.Click += new System.EventHandler(this.btn_QueryHysteresis_Click);
			// 
			// btn_SetHysteresis
			// 
			this.btn_SetHysteresis.Location = new System.Drawing.Point(211, 29);
			this.btn_SetHysteresis.Name = "btn_SetHysteresis";
			this.btn_SetHysteresis.Size = new System.Drawing.Size(106, 21);
			this.btn_SetHysteresis.TabIndex = 78;
			this.btn_SetHysteresis.Text = "-->  Hysteresis";
			this.btn_SetHysteresis.Click += new System.EventHandler(this.btn_SetHysteresis_Click);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label9.Location = new System.Drawing.Point(13, 33);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(308, 12);
			this.label9.TabIndex = 79;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.labelControl_DeadtimeTimer);
			this.groupBox5.Controls.Add(this.labelControl_ReportTimer);
			this.groupBox5.Controls.Add(this.byteControl_DeadtimeTimer);
			this.groupBox5.Controls.Add(this.btn_QueryDeadtimeTimer);
			this.groupBox5.Controls.Add(this.btn_SetDeadtimeTimer);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.byteControl_ReportTimer);
			this.groupBox5.Controls.Add(this.btn_QueryReportTimer);
			this.groupBox5.Controls.Add(this.btn_SetReportTimer);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Location = new System.Drawing.Point(4, 116);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(336, 150);
			this.groupBox5.TabIndex = 173;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Timer";
			// 
			// labelControl_DeadtimeTimer
			// 
			this.labelControl_DeadtimeTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_DeadtimeTimer.Location = new System.Drawing.Point(130, 118);
			this.labelControl_DeadtimeTimer.Name = "labelControl_DeadtimeTimer";
			this.labelControl_DeadtimeTimer.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_DeadtimeTimer.SaveEnabled = true;
			this.labelControl_DeadtimeTimer.Size = new System.Drawing.Size(76, 20);
			this.labelControl_DeadtimeTimer.TabIndex = 267;
			this.labelControl_DeadtimeTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_ReportTimer
			// 
			this.labelControl_ReportTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_ReportTimer.Location = new System.Drawing.Point(129, 59);
			this.labelControl_ReportTimer.Name = "labelControl_ReportTimer";
			this.labelControl_ReportTimer.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_ReportTimer.SaveEnabled = true;
			this.labelControl_ReportTimer.Size = new System.Drawing.Size(76, 20);
			this.labelControl_ReportTimer.TabIndex = 266;
			this.labelControl_ReportTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// byteControl_DeadtimeTimer
			// 
			this.byteControl_DeadtimeTimer.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_DeadtimeTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_DeadtimeTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_DeadtimeTimer.DefaultWert = ((byte)(0));
			this.byteControl_DeadtimeTimer.IgnoreInvalidValues = false;
			this.byteControl_DeadtimeTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_DeadtimeTimer.InputMask = false;
			this.byteControl_DeadtimeTimer.InputMaskEnable = false;
			this.byteControl_DeadtimeTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DeadtimeTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_DeadtimeTimer.Location = new System.Drawing.Point(130, 95);
			this.byteControl_DeadtimeTimer.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DeadtimeTimer.MaxWert = ((byte)(255));
			this.byteControl_DeadtimeTimer.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DeadtimeTimer.MinWert = ((byte)(0));
			this.byteControl_DeadtimeTimer.Name = "byteControl_DeadtimeTimer";
			this.byteControl_DeadtimeTimer.ReadOnly = false;
			this.byteControl_DeadtimeTimer.ShowDisableForMask = false;
			this.byteControl_DeadtimeTimer.ShowInvalid = false;
			this.byteControl_DeadtimeTimer.Size = new System.Drawing.Size(76, 20);
			this.byteControl_DeadtimeTimer.StartWithOne = false;
			this.byteControl_DeadtimeTimer.TabIndex = 93;
			this.byteControl_DeadtimeTimer.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DeadtimeTimer.Valid = false;
			this.byteControl_DeadtimeTimer.ValidEnable = false;
			this.byteControl_DeadtimeTimer.Wert = ((byte)(0));
			this.byteControl_DeadtimeTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_DeadtimeTimer_OnWertChange);
			// 
			// btn_QueryDeadtimeTimer
			// 
			this.btn_QueryDeadtimeTimer.Location = new System.Drawing.Point(18, 94);
			this.btn_QueryDeadtimeTimer.Name = "btn_QueryDeadtimeTimer";
			this.btn_QueryDeadtimeTimer.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryDeadtimeTimer.TabIndex = 90;
			this.btn_QueryDeadtimeTimer.Text = "Deadtime Timer?";
			this.btn_QueryDeadtimeTimer.Click += new System.EventHandler(this.btn_QueryDeadtimeTimer_Click);
			// 
			// btn_SetDeadtimeTimer
			// 
			this.btn_SetDeadtimeTimer.Location = new System.Drawing.Point(212, 94);
			this.btn_SetDeadtimeTimer.Name = "btn_SetDeadtimeTimer";
			this.btn_SetDeadtimeTimer.Size = new System.Drawing.Size(106, 21);
			this.btn_SetDeadtimeTimer.TabIndex = 91;
			this.btn_SetDeadtimeTimer.Text = "-->  Deadtime Timer";
			this.btn_SetDeadtimeTimer.Click += new System.EventHandler(this.btn_SetDeadtimeTimer_Click);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label14.Location = new System.Drawing.Point(14, 98);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(308, 12);
			this.label14.TabIndex = 92;
			// 
			// byteControl_ReportTimer
			// 
			this.byteControl_ReportTimer.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_ReportTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_ReportTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_ReportTimer.DefaultWert = ((byte)(0));
			this.byteControl_ReportTimer.IgnoreInvalidValues = false;
			this.byteControl_ReportTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_ReportTimer.InputMask = false;
			this.byteControl_ReportTimer.InputMaskEnable = false;
			this.byteControl_ReportTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_ReportTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_ReportTimer.Location = new System.Drawing.Point(129, 36);
			this.byteControl_ReportTimer.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ReportTimer.MaxWert = ((byte)(255));
			this.byteControl_ReportTimer.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ReportTimer.MinWert = ((byte)(0));
			this.byteControl_ReportTimer.Name = "byteControl_ReportTimer";
			this.byteControl_ReportTimer.ReadOnly = false;
			this.byteControl_ReportTimer.ShowDisableForMask = false;
			this.byteControl_ReportTimer.ShowInvalid = false;
			this.byteControl_ReportTimer.Size = new System.Drawing.Size(76, 20);
			this.byteControl_ReportTimer.StartWithOne = false;
			this.byteControl_ReportTimer.TabIndex = 89;
			this.byteControl_ReportTimer.TextBackColor = System.Drawing.Color.White;
			this.byteControl_ReportTimer.Valid = false;
			this.byteControl_ReportTimer.ValidEnable = false;
			this.byteControl_ReportTimer.Wert = ((byte)(0));
			this.byteControl_ReportTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_ReportTimer_OnWertChange);
			// 
			// btn_QueryReportTimer
			// 
			this.btn_QueryReportTimer.Location = new System.Drawing.Point(17, 35);
			this.btn_QueryReportTimer.Name = "btn_QueryReportTimer";
			this.btn_QueryReportTimer.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryReportTimer.TabIndex = 86;
			this.btn_QueryReportTimer.Text = "Report Timer?";
			this.btn_QueryReportTimer.Click += new System.EventHandler(this.btn_QueryReportTimer_Click);
			// 
			// btn_SetReportTimer
			// 
			this.btn_SetReportTimer.Location = new System.Drawing.Point(211, 35);
			this.btn_SetReportTimer.Name = "btn_SetReportTimer";
			this.btn_SetReportTimer.Size = new System.Drawing.Size(106, 21);
			this.btn_SetReportTimer.TabIndex = 87;
			this.btn_SetReportTimer.Text = "-->  Report Timer";
			this.btn_SetReportTimer.Click += new System.EventHandler(this.btn_SetReportTimer_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label2.Location = new System.Drawing.Point(13, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(308, 12);
			this.label2.TabIndex = 88;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(346, 277);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Event Filter";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBox_Bit0);
			this.groupBox1.Controls.Add(this.byteControl_EventFilter);
			this.groupBox1.Controls.Add(this.btn_QueryEventFilter);
			this.groupBox1.Controls.Add(this.btn_SetEventFilter);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(4, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 104);
			this.groupBox1.TabIndex = 176;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Event Filter";
			// 
			// checkBox_Bit0
			// 
			this.checkBox_Bit0.AutoSize = true;
			this.checkBox_Bit0.Location = new System.Drawing.Point(17, 64);
			this.checkBox_Bit0.Name = "checkBox_Bit0";
			this.checkBox_Bit0.Size = new System.Drawing.Size(103, 17);
			this.checkBox_Bit0.TabIndex = 86;
			this.checkBox_Bit0.Text = "Illumination level";
			this.checkBox_Bit0.UseVisualStyleBackColor = true;
			this.checkBox_Bit0.Click += new System.EventHandler(this.checkBox_Bit_Click);
			// 
			// byteControl_EventFilter
			// 
			this.byteControl_EventFilter.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_EventFilter.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_EventFilter.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_EventFilter.DefaultWert = ((byte)(0));
			this.byteControl_EventFilter.IgnoreInvalidValues = false;
			this.byteControl_EventFilter.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_EventFilter.InputMask = false;
			this.byteControl_EventFilter.InputMaskEnable = false;
			this.byteControl_EventFilter.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_EventFilter.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_EventFilter.Location = new System.Drawing.Point(128, 27);
			this.byteControl_EventFilter.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_EventFilter.MaxWert = ((byte)(255));
			this.byteControl_EventFilter.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_EventFilter.MinWert = ((byte)(0));
			this.byteControl_EventFilter.Name = "byteControl_EventFilter";
			this.byteControl_EventFilter.ReadOnly = false;
			this.byteControl_EventFilter.ShowDisableForMask = false;
			this.byteControl_EventFilter.ShowInvalid = false;
			this.byteControl_EventFilter.Size = new System.Drawing.Size(76, 20);
			this.byteControl_EventFilter.StartWithOne = false;
			this.byteControl_EventFilter.TabIndex = 85;
			this.byteControl_EventFilter.TextBackColor = System.Drawing.Color.White;
			this.byteControl_EventFilter.Valid = false;
			this.byteControl_EventFilter.ValidEnable = false;
			this.byteControl_EventFilter.Wert = ((byte)(0));
			// 
			// btn_QueryEventFilter
			// 
			this.btn_QueryEventFilter.Location = new System.Drawing.Point(16, 26);
			this.btn_QueryEventFilter.Name = "btn_QueryEventFilter";
			this.btn_QueryEventFilter.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryEventFilter.TabIndex = 76;
			this.btn_QueryEventFilter.Text = "Event Filter?";
			this.btn_QueryEventFilter.Click += new System.EventHandler(this.btn_QueryEventFilter_Click);
			// 
			// btn_SetEventFilter
			// 
			this.btn_SetEventFilter.Location = new System.Drawing.Point(210, 26);
			this.btn_SetEventFilter.Name = "btn_SetEventFilter";
			this.btn_SetEventFilter.Size = new System.Drawing.Size(106, 21);
			this.btn_SetEventFilter.TabIndex = 78;
			this.btn_SetEventFilter.Text = "-->  Event Filter";
			this.btn_SetEventFilter.Click += new System.EventHandler(this.btn_SetEventFilter_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label1.Location = new System.Drawing.Point(12, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(308, 12);
			this.label1.TabIndex = 79;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.button1);
			this.groupBox10.Controls.Add(this.label3);
			this.groupBox10.Location = new System.Drawing.Point(4, 264);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(336, 64);
			this.groupBox10.TabIndex = 174;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Diming Curve";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(16, 20);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 21);
			this.button1.TabIndex = 81;
			this.button1.Text = "Dimming Curve?";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label3.Location = new System.Drawing.Point(14, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(308, 12);
			this.label3.TabIndex = 80;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.decIntControl1);
			this.groupBox11.Controls.Add(this.label4);
			this.groupBox11.Controls.Add(this.button2);
			this.groupBox11.Controls.Add(this.label5);
			this.groupBox11.Controls.Add(this.decIntControl2);
			this.groupBox11.Controls.Add(this.label6);
			this.groupBox11.Controls.Add(this.button3);
			this.groupBox11.Controls.Add(this.button4);
			this.groupBox11.Controls.Add(this.label7);
			this.groupBox11.Location = new System.Drawing.Point(4, 148);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(336, 108);
			this.groupBox11.TabIndex = 173;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Fast Fade Time";
			// 
			// decIntControl1
			// 
			this.decIntControl1.DefaultWert = 0;
			this.decIntControl1.Dtr1 = ((byte)(27));
			this.decIntControl1.Dtr2 = ((byte)(0));
			this.decIntControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.decIntControl1.InputMask = true;
			this.decIntControl1.InputMaskEnable = true;
			this.decIntControl1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.decIntControl1.Location = new System.Drawing.Point(122, 72);
			this.decIntControl1.MaximumSize = new System.Drawing.Size(300, 20);
			this.decIntControl1.MaxWert = 27;
			this.decIntControl1.MinimumSize = new System.Drawing.Size(20, 20);
			this.decIntControl1.MinWert = 0;
			this.decIntControl1.Name = "decIntControl1";
			this.decIntControl1.ReadOnly = false;
			this.decIntControl1.Size = new System.Drawing.Size(28, 20);
			this.decIntControl1.TabIndex = 82;
			this.decIntControl1.TextBackColor = System.Drawing.Color.White;
			this.decIntControl1.Wert = 27;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label4.Location = new System.Drawing.Point(154, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(52, 20);
			this.label4.TabIndex = 84;
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(16, 72);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(100, 21);
			this.button2.TabIndex = 81;
			this.button2.Text = "Min Time?";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label5.Location = new System.Drawing.Point(12, 76);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 12);
			this.label5.TabIndex = 83;
			// 
			// decIntControl2
			// 
			this.decIntControl2.DefaultWert = 0;
			this.decIntControl2.Dtr1 = ((byte)(27));
			this.decIntControl2.Dtr2 = ((byte)(0));
			this.decIntControl2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.decIntControl2.InputMask = true;
			this.decIntControl2.InputMaskEnable = true;
			this.decIntControl2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.decIntControl2.Location = new System.Drawing.Point(122, 40);
			this.decIntControl2.MaximumSize = new System.Drawing.Size(300, 20);
			this.decIntControl2.MaxWert = 27;
			this.decIntControl2.MinimumSize = new System.Drawing.Size(20, 20);
			this.decIntControl2.MinWert = 0;
			this.decIntControl2.Name = "decIntControl2";
			this.decIntControl2.ReadOnly = false;
			this.decIntControl2.Size = new System.Drawing.Size(28, 20);
			this.decIntControl2.TabIndex = 77;
			this.decIntControl2.TextBackColor = System.Drawing.Color.White;
			this.decIntControl2.Wert = 27;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label6.Location = new System.Drawing.Point(154, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 20);
			this.label6.TabIndex = 80;
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(16, 40);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(100, 21);
			this.button3.TabIndex = 76;
			this.button3.Text = "Fast Fade Time?";
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(210, 40);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(106, 21);
			this.button4.TabIndex = 78;
			this.button4.Text = "-->  Fast Fade Time";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label7.Location = new System.Drawing.Point(12, 44);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(308, 12);
			this.label7.TabIndex = 79;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.jaNeinControl1);
			this.groupBox12.Controls.Add(this.button5);
			this.groupBox12.Controls.Add(this.button6);
			this.groupBox12.Controls.Add(this.button7);
			this.groupBox12.Location = new System.Drawing.Point(4, 64);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(336, 80);
			this.groupBox12.TabIndex = 172;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Current Protector";
			// 
			// jaNeinControl1
			// 
			this.jaNeinControl1.Location = new System.Drawing.Point(280, 20);
			this.jaNeinControl1.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl1.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl1.Name = "jaNeinControl1";
			this.jaNeinControl1.Size = new System.Drawing.Size(40, 21);
			this.jaNeinControl1.TabIndex = 191;
			this.jaNeinControl1.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl1.Valid = false;
			this.jaNeinControl1.ValidEnable = false;
			this.jaNeinControl1.Wert = false;
			// 
			// button5
			// 
			this.button5.Location = new System.Drawing.Point(12, 48);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(96, 21);
			this.button5.TabIndex = 115;
			this.button5.Text = "Disable";
			// 
			// button6
			// 
			this.button6.Location = new System.Drawing.Point(132, 20);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(144, 22);
			this.button6.TabIndex = 190;
			this.button6.Text = "Protector Enabled?";
			// 
			// button7
			// 
			this.button7.Location = new System.Drawing.Point(12, 20);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(96, 21);
			this.button7.TabIndex = 58;
			this.button7.Text = "Enable";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.button8);
			this.groupBox13.Controls.Add(this.button9);
			this.groupBox13.Controls.Add(this.jaNeinControl2);
			this.groupBox13.Location = new System.Drawing.Point(4, 8);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(336, 52);
			this.groupBox13.TabIndex = 171;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "System Power";
			// 
			// button8
			// 
			this.button8.Location = new System.Drawing.Point(16, 20);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(96, 21);
			this.button8.TabIndex = 58;
			this.button8.Text = "Reference";
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(136, 20);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(144, 22);
			this.button9.TabIndex = 188;
			this.button9.Text = "Reference Running?";
			// 
			// jaNeinControl2
			// 
			this.jaNeinControl2.Location = new System.Drawing.Point(284, 20);
			this.jaNeinControl2.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl2.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl2.Name = "jaNeinControl2";
			this.jaNeinControl2.Size = new System.Drawing.Size(40, 21);
			this.jaNeinControl2.TabIndex = 189;
			this.jaNeinControl2.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl2.Valid = false;
			this.jaNeinControl2.ValidEnable = false;
			this.jaNeinControl2.Wert = false;
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.button10);
			this.groupBox14.Controls.Add(this.byteControl1);
			this.groupBox14.Location = new System.Drawing.Point(4, 332);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(112, 72);
			this.groupBox14.TabIndex = 170;
			this.groupBox14.TabStop = false;
			// 
			// button10
			// 
			this.button10.Location = new System.Drawing.Point(8, 16);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(96, 21);
			this.button10.TabIndex = 128;
			this.button10.Text = "Query Version";
			// 
			// byteControl1
			// 
			this.byteControl1.BackColor = System.Drawing.Color.Transparent;
			this.byteControl1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl1.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl1.DefaultWert = ((byte)(0));
			this.byteControl1.IgnoreInvalidValues = false;
			this.byteControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl1.InputMask = false;
			this.byteControl1.InputMaskEnable = false;
			this.byteControl1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl1.Location = new System.Drawing.Point(36, 44);
			this.byteControl1.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl1.MaxWert = ((byte)(255));
			this.byteControl1.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl1.MinWert = ((byte)(0));
			this.byteControl1.Name = "byteControl1";
			this.byteControl1.ReadOnly = true;
			this.byteControl1.ShowDisableForMask = false;
			this.byteControl1.ShowInvalid = false;
			this.byteControl1.Size = new System.Drawing.Size(44, 20);
			this.byteControl1.StartWithOne = false;
			this.byteControl1.TabIndex = 174;
			this.byteControl1.TextBackColor = System.Drawing.Color.White;
			this.byteControl1.Valid = false;
			this.byteControl1.ValidEnable = false;
			this.byteControl1.Wert = ((byte)(0));
			// 
			// Part304ControlDeviceTerimalControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "Part304ControlDeviceTerimalControl";
			this.Size = new System.Drawing.Size(354, 302);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
