namespace DaliControlDevice.Controls
{
	partial class Part303ControlDeviceTerimalControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btn_QueryDeadtimeTimer = new System.Windows.Forms.Button();
			this.btn_SetDeadtimeTimer = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.btn_QueryReportTimer = new System.Windows.Forms.Button();
			this.btn_SetReportTimer = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_QueryHoldTimer = new System.Windows.Forms.Button();
			this.btn_SetHoldTimer = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_CancelHoldTimer = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_CatchMovement = new System.Windows.Forms.Button();
			this.btn_QueryCatching = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBox_Bit4 = new System.Windows.Forms.CheckBox();
			this.checkBox_Bit3 = new System.Windows.Forms.CheckBox();
			this.checkBox_Bit2 = new System.Windows.Forms.CheckBox();
			this.checkBox_Bit1 = new System.Windows.Forms.CheckBox();
			this.checkBox_Bit0 = new System.Windows.Forms.CheckBox();
			this.btn_QueryEventFilter = new System.Windows.Forms.Button();
			this.btn_SetEventFilter = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.button5 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.button7 = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.button8 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.button10 = new System.Windows.Forms.Button();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btn_QueryCapabilities = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.labelControl_DeadtimeTimer = new Common.Controls.LabelControl();
			this.labelControl_ReportTimer = new Common.Controls.LabelControl();
			this.labelControl_HoldTime = new Common.Controls.LabelControl();
			this.byteControl_DeadtimeTimer = new Common.Controls.ByteControl();
			this.byteControl_ReportTimer = new Common.Controls.ByteControl();
			this.byteControl_HoldTimer = new Common.Controls.ByteControl();
			this.jaNein_QueryCatching = new Common.Controls.JaNeinControl();
			this.byteControl_EventFilter = new Common.Controls.ByteControl();
			this.byteControl_Capabilities = new Common.Controls.ByteControl();
			this.decIntControl1 = new Common.Controls.IntControl();
			this.decIntControl2 = new Common.Controls.IntControl();
			this.jaNeinControl1 = new Common.Controls.JaNeinControl();
			this.jaNeinControl2 = new Common.Controls.JaNeinControl();
			this.byteControl1 = new Common.Controls.ByteControl();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.byteControl2 = new Common.Controls.ByteControl();
			this.btn_QueryDetectionRange = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.button13 = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.button14 = new System.Windows.Forms.Button();
			this.byteControl3 = new Common.Controls.ByteControl();
			this.button15 = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(354, 345);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(346, 319);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.labelControl_DeadtimeTimer);
			this.groupBox5.Controls.Add(this.labelControl_ReportTimer);
			this.groupBox5.Controls.Add(this.labelControl_HoldTime);
			this.groupBox5.Controls.Add(this.byteControl_DeadtimeTimer);
			this.groupBox5.Controls.Add(this.btn_QueryDeadtimeTimer);
			this.groupBox5.Controls.Add(this.btn_SetDeadtimeTimer);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.byteControl_ReportTimer);
			this.groupBox5.Controls.Add(this.btn_QueryReportTimer);
			this.groupBox5.Controls.Add(this.btn_SetReportTimer);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.byteControl_HoldTimer);
			this.groupBox5.Controls.Add(this.btn_QueryHoldTimer);
			this.groupBox5.Controls.Add(this.btn_SetHoldTimer);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Location = new System.Drawing.Point(4, 109);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(336, 201);
			this.groupBox5.TabIndex = 173;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Timer";
			// 
			// btn_QueryDeadtimeTimer
			// 
			this.btn_QueryDeadtimeTimer.Location = new System.Drawing.Point(16, 138);
			this.btn_QueryDeadtimeTimer.Name = "btn_QueryDeadtimeTimer";
			this.btn_QueryDeadtimeTimer.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryDeadtimeTimer.TabIndex = 90;
			this.btn_QueryDeadtimeTimer.Text = "Deadtime Timer?";
			this.btn_QueryDeadtimeTimer.Click += new System.EventHandler(this.btn_QueryDeadtimeTimer_Click);
			// 
			// btn_SetDeadtimeTimer
			// 
			this.btn_SetDeadtimeTimer.Location = new System.Drawing.Point(210, 138);
			this.btn_SetDeadtimeTimer.Name = "btn_SetDeadtimeTimer";
			this.btn_SetDeadtimeTimer.Size = new System.Drawing.Size(106, 21);
			this.btn_SetDeadtimeTimer.TabIndex = 91;
			this.btn_SetDeadtimeTimer.Text = "-->  Deadtime Timer";
			this.btn_SetDeadtimeTimer.Click += new System.EventHandler(this.btn_SetDeadtimeTimer_Click);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label14.Location = new System.Drawing.Point(12, 142);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(308, 12);
			this.label14.TabIndex = 92;
			// 
			// btn_QueryReportTimer
			// 
			this.btn_QueryReportTimer.Location = new System.Drawing.Point(15, 82);
			this.btn_QueryReportTimer.Name = "btn_QueryReportTimer";
			this.btn_QueryReportTimer.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryReportTimer.TabIndex = 86;
			this.btn_QueryReportTimer.Text = "Report Timer?";
			this.btn_QueryReportTimer.Click += new System.EventHandler(this.btn_QueryReportTimer_Click);
			// 
			// btn_SetReportTimer
			// 
			this.btn_SetReportTimer.Location = new System.Drawing.Point(209, 82);
			this.btn_SetReportTimer.Name = "btn_SetReportTimer";
			this.btn_SetReportTimer.Size = new System.Drawing.Size(106, 21);
			this.btn_SetReportTimer.TabIndex = 87;
			this.btn_SetReportTimer.Text = "-->  Report Timer";
			this.btn_SetReportTimer.Click += new System.EventHandler(this.btn_SetReportTimer_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label2.Location = new System.Drawing.Point(11, 86);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(308, 12);
			this.label2.TabIndex = 88;
			// 
			// btn_QueryHoldTimer
			// 
			this.btn_QueryHoldTimer.Location = new System.Drawing.Point(16, 26);
			this.btn_QueryHoldTimer.Name = "btn_QueryHoldTimer";
			this.btn_QueryHoldTimer.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryHoldTimer.TabIndex = 76;
			this.btn_QueryHoldTimer.Text = "Hold Timer?";
			this.btn_QueryHoldTimer.Click += new System.EventHandler(this.btn_QueryHoldTimer_Click);
			// 
			// btn_SetHoldTimer
			// 
			this.btn_SetHoldTimer.Location = new System.Drawing.Point(210, 26);
			this.btn_SetHoldTimer.Name = "btn_SetHoldTimer";
			this.btn_SetHoldTimer.Size = new System.Drawing.Size(106, 21);
			this.btn_SetHoldTimer.TabIndex = 78;
			this.btn_SetHoldTimer.Text = "-->  Hold Timer";
			this.btn_SetHoldTimer.Click += new System.EventHandler(this.btn_SetHoldTimer_Click);
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label20.Location = new System.Drawing.Point(12, 30);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(308, 12);
			this.label20.TabIndex = 79;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btn_CancelHoldTimer);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.jaNein_QueryCatching);
			this.groupBox1.Controls.Add(this.btn_CatchMovement);
			this.groupBox1.Controls.Add(this.btn_QueryCatching);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Location = new System.Drawing.Point(4, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 96);
			this.groupBox1.TabIndex = 172;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Movement Catching";
			// 
			// btn_CancelHoldTimer
			// 
			this.btn_CancelHoldTimer.Location = new System.Drawing.Point(209, 19);
			this.btn_CancelHoldTimer.Name = "btn_CancelHoldTimer";
			this.btn_CancelHoldTimer.Size = new System.Drawing.Size(107, 21);
			this.btn_CancelHoldTimer.TabIndex = 194;
			this.btn_CancelHoldTimer.Text = "Cancel Hold Timer";
			this.btn_CancelHoldTimer.Click += new System.EventHandler(this.btn_CancelHoldTimer_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label1.Location = new System.Drawing.Point(205, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 12);
			this.label1.TabIndex = 195;
			// 
			// btn_CatchMovement
			// 
			this.btn_CatchMovement.Location = new System.Drawing.Point(17, 19);
			this.btn_CatchMovement.Name = "btn_CatchMovement";
			this.btn_CatchMovement.Size = new System.Drawing.Size(100, 21);
			this.btn_CatchMovement.TabIndex = 115;
			this.btn_CatchMovement.Text = "Catch Movement";
			this.btn_CatchMovement.Click += new System.EventHandler(this.btn_CatchMovement_Click);
			// 
			// btn_QueryCatching
			// 
			this.btn_QueryCatching.Location = new System.Drawing.Point(17, 53);
			this.btn_QueryCatching.Name = "btn_QueryCatching";
			this.btn_QueryCatching.Size = new System.Drawing.Size(99, 22);
			this.btn_QueryCatching.TabIndex = 190;
			this.btn_QueryCatching.Text = "Catching?";
			this.btn_QueryCatching.Click += new System.EventHandler(this.btn_QueryCatching_Click);
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label11.Location = new System.Drawing.Point(13, 23);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(111, 12);
			this.label11.TabIndex = 193;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label12.Location = new System.Drawing.Point(13, 57);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(166, 12);
			this.label12.TabIndex = 194;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(346, 319);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Event Filter";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBox_Bit4);
			this.groupBox2.Controls.Add(this.checkBox_Bit3);
			this.groupBox2.Controls.Add(this.checkBox_Bit2);
			this.groupBox2.Controls.Add(this.checkBox_Bit1);
			this.groupBox2.Controls.Add(this.checkBox_Bit0);
			this.groupBox2.Controls.Add(this.byteControl_EventFilter);
			this.groupBox2.Controls.Add(this.btn_QueryEventFilter);
			this.groupBox2.Controls.Add(this.btn_SetEventFilter);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Location = new System.Drawing.Point(4, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(336, 186);
			this.groupBox2.TabIndex = 175;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Event Filter";
			// 
			// checkBox_Bit4
			// 
			this.checkBox_Bit4.AutoSize = true;
			this.checkBox_Bit4.Location = new System.Drawing.Point(17, 156);
			this.checkBox_Bit4.Name = "checkBox_Bit4";
			this.checkBox_Bit4.Size = new System.Drawing.Size(92, 17);
			this.checkBox_Bit4.TabIndex = 90;
			this.checkBox_Bit4.Text = "No movement";
			this.checkBox_Bit4.UseVisualStyleBackColor = true;
			this.checkBox_Bit4.Click += new System.EventHandler(this.checkBox_Bit_Click);
			// 
			// checkBox_Bit3
			// 
			this.checkBox_Bit3.AutoSize = true;
			this.checkBox_Bit3.Location = new System.Drawing.Point(17, 133);
			this.checkBox_Bit3.Name = "checkBox_Bit3";
			this.checkBox_Bit3.Size = new System.Drawing.Size(76, 17);
			this.checkBox_Bit3.TabIndex = 89;
			this.checkBox_Bit3.Text = "Movement";
			this.checkBox_Bit3.UseVisualStyleBackColor = true;
			this.checkBox_Bit3.Click += new System.EventHandler(this.checkBox_Bit_Click);
			// 
			// checkBox_Bit2
			// 
			this.checkBox_Bit2.AutoSize = true;
			this.checkBox_Bit2.Location = new System.Drawing.Point(17, 110);
			this.checkBox_Bit2.Name = "checkBox_Bit2";
			this.checkBox_Bit2.Size = new System.Drawing.Size(61, 17);
			this.checkBox_Bit2.TabIndex = 88;
			this.checkBox_Bit2.Text = "Repeat";
			this.checkBox_Bit2.UseVisualStyleBackColor = true;
			this.checkBox_Bit2.Click += new System.EventHandler(this.checkBox_Bit_Click);
			// 
			// checkBox_Bit1
			// 
			this.checkBox_Bit1.AutoSize = true;
			this.checkBox_Bit1.Location = new System.Drawing.Point(17, 87);
			this.checkBox_Bit1.Name = "checkBox_Bit1";
			this.checkBox_Bit1.Size = new System.Drawing.Size(60, 17);
			this.checkBox_Bit1.TabIndex = 87;
			this.checkBox_Bit1.Text = "Vacant";
			this.checkBox_Bit1.UseVisualStyleBackColor = true;
			this.checkBox_Bit1.Click += new System.EventHandler(this.checkBox_Bit_Click);
			// 
			// checkBox_Bit0
			// 
			this.checkBox_Bit0.AutoSize = true;
			this.checkBox_Bit0.Location = new System.Drawing.Point(17, 64);
			this.checkBox_Bit0.Name = "checkBox_Bit0";
			this.checkBox_Bit0.Size = new System.Drawing.Size(72, 17);
			this.checkBox_Bit0.TabIndex = 86;
			this.checkBox_Bit0.Text = "Occupied";
			this.checkBox_Bit0.UseVisualStyleBackColor = true;
			this.checkBox_Bit0.Click += new System.EventHandler(this.checkBox_Bit_Click);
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
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label9.Location = new System.Drawing.Point(12, 30);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(308, 12);
			this.label9.TabIndex = 79;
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
			this.label3.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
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
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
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
			this.label5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label5.Location = new System.Drawing.Point(12, 76);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 12);
			this.label5.TabIndex = 83;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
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
			this.label7.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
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
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox6);
			this.tabPage3.Controls.Add(this.groupBox4);
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(346, 319);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Capabilities";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.byteControl_Capabilities);
			this.groupBox3.Controls.Add(this.btn_QueryCapabilities);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Location = new System.Drawing.Point(4, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 69);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Instance Capabilities";
			// 
			// btn_QueryCapabilities
			// 
			this.btn_QueryCapabilities.Location = new System.Drawing.Point(15, 28);
			this.btn_QueryCapabilities.Name = "btn_QueryCapabilities";
			this.btn_QueryCapabilities.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryCapabilities.TabIndex = 86;
			this.btn_QueryCapabilities.Text = "Capabilities?";
			this.btn_QueryCapabilities.Click += new System.EventHandler(this.btn_QueryCapabilities_Click);
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label8.Location = new System.Drawing.Point(11, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(201, 12);
			this.label8.TabIndex = 87;
			// 
			// labelControl_DeadtimeTimer
			// 
			this.labelControl_DeadtimeTimer.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.labelControl_DeadtimeTimer.Location = new System.Drawing.Point(128, 162);
			this.labelControl_DeadtimeTimer.Name = "labelControl_DeadtimeTimer";
			this.labelControl_DeadtimeTimer.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.labelControl_DeadtimeTimer.SaveEnabled = true;
			this.labelControl_DeadtimeTimer.Size = new System.Drawing.Size(76, 20);
			this.labelControl_DeadtimeTimer.TabIndex = 267;
			this.labelControl_DeadtimeTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_ReportTimer
			// 
			this.labelControl_ReportTimer.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.labelControl_ReportTimer.Location = new System.Drawing.Point(128, 106);
			this.labelControl_ReportTimer.Name = "labelControl_ReportTimer";
			this.labelControl_ReportTimer.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.labelControl_ReportTimer.SaveEnabled = true;
			this.labelControl_ReportTimer.Size = new System.Drawing.Size(76, 20);
			this.labelControl_ReportTimer.TabIndex = 266;
			this.labelControl_ReportTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_HoldTime
			// 
			this.labelControl_HoldTime.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.labelControl_HoldTime.Location = new System.Drawing.Point(128, 50);
			this.labelControl_HoldTime.Name = "labelControl_HoldTime";
			this.labelControl_HoldTime.SaveBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.labelControl_HoldTime.SaveEnabled = true;
			this.labelControl_HoldTime.Size = new System.Drawing.Size(76, 20);
			this.labelControl_HoldTime.TabIndex = 265;
			this.labelControl_HoldTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// byteControl_DeadtimeTimer
			// 
			this.byteControl_DeadtimeTimer.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_DeadtimeTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_DeadtimeTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_DeadtimeTimer.DefaultWert = 0;
			this.byteControl_DeadtimeTimer.IgnoreInvalidValues = false;
			this.byteControl_DeadtimeTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_DeadtimeTimer.InputMask = false;
			this.byteControl_DeadtimeTimer.InputMaskEnable = false;
			this.byteControl_DeadtimeTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DeadtimeTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_DeadtimeTimer.Location = new System.Drawing.Point(128, 139);
			this.byteControl_DeadtimeTimer.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DeadtimeTimer.MaxWert = 255;
			this.byteControl_DeadtimeTimer.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DeadtimeTimer.MinWert = 0;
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
			this.byteControl_DeadtimeTimer.Wert = 0;
			this.byteControl_DeadtimeTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_DeadtimeTimer_OnWertChange);
			// 
			// byteControl_ReportTimer
			// 
			this.byteControl_ReportTimer.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_ReportTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_ReportTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_ReportTimer.DefaultWert = 0;
			this.byteControl_ReportTimer.IgnoreInvalidValues = false;
			this.byteControl_ReportTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_ReportTimer.InputMask = false;
			this.byteControl_ReportTimer.InputMaskEnable = false;
			this.byteControl_ReportTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_ReportTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_ReportTimer.Location = new System.Drawing.Point(127, 83);
			this.byteControl_ReportTimer.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ReportTimer.MaxWert = 255;
			this.byteControl_ReportTimer.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ReportTimer.MinWert = 0;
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
			this.byteControl_ReportTimer.Wert = 0;
			this.byteControl_ReportTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_ReportTimer_OnWertChange);
			// 
			// byteControl_HoldTimer
			// 
			this.byteControl_HoldTimer.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_HoldTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_HoldTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_HoldTimer.DefaultWert = 0;
			this.byteControl_HoldTimer.IgnoreInvalidValues = false;
			this.byteControl_HoldTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_HoldTimer.InputMask = false;
			this.byteControl_HoldTimer.InputMaskEnable = false;
			this.byteControl_HoldTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_HoldTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_HoldTimer.Location = new System.Drawing.Point(128, 27);
			this.byteControl_HoldTimer.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_HoldTimer.MaxWert = 255;
			this.byteControl_HoldTimer.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_HoldTimer.MinWert = 0;
			this.byteControl_HoldTimer.Name = "byteControl_HoldTimer";
			this.byteControl_HoldTimer.ReadOnly = false;
			this.byteControl_HoldTimer.ShowDisableForMask = false;
			this.byteControl_HoldTimer.ShowInvalid = false;
			this.byteControl_HoldTimer.Size = new System.Drawing.Size(76, 20);
			this.byteControl_HoldTimer.StartWithOne = false;
			this.byteControl_HoldTimer.TabIndex = 85;
			this.byteControl_HoldTimer.TextBackColor = System.Drawing.Color.White;
			this.byteControl_HoldTimer.Valid = false;
			this.byteControl_HoldTimer.ValidEnable = false;
			this.byteControl_HoldTimer.Wert = 0;
			this.byteControl_HoldTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_HoldTimer_OnWertChange);
			// 
			// jaNein_QueryCatching
			// 
			this.jaNein_QueryCatching.Location = new System.Drawing.Point(129, 53);
			this.jaNein_QueryCatching.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryCatching.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryCatching.Name = "jaNein_QueryCatching";
			this.jaNein_QueryCatching.Size = new System.Drawing.Size(40, 21);
			this.jaNein_QueryCatching.TabIndex = 191;
			this.jaNein_QueryCatching.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.jaNein_QueryCatching.Valid = false;
			this.jaNein_QueryCatching.ValidEnable = false;
			this.jaNein_QueryCatching.Wert = false;
			// 
			// byteControl_EventFilter
			// 
			this.byteControl_EventFilter.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_EventFilter.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_EventFilter.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_EventFilter.DefaultWert = 0;
			this.byteControl_EventFilter.IgnoreInvalidValues = false;
			this.byteControl_EventFilter.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_EventFilter.InputMask = false;
			this.byteControl_EventFilter.InputMaskEnable = false;
			this.byteControl_EventFilter.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_EventFilter.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_EventFilter.Location = new System.Drawing.Point(128, 27);
			this.byteControl_EventFilter.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_EventFilter.MaxWert = 255;
			this.byteControl_EventFilter.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_EventFilter.MinWert = 0;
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
			this.byteControl_EventFilter.Wert = 0;
			// 
			// byteControl_Capabilities
			// 
			this.byteControl_Capabilities.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Capabilities.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Capabilities.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Capabilities.DefaultWert = 0;
			this.byteControl_Capabilities.IgnoreInvalidValues = false;
			this.byteControl_Capabilities.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Capabilities.InputMask = false;
			this.byteControl_Capabilities.InputMaskEnable = false;
			this.byteControl_Capabilities.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Capabilities.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Capabilities.Location = new System.Drawing.Point(127, 29);
			this.byteControl_Capabilities.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Capabilities.MaxWert = 255;
			this.byteControl_Capabilities.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Capabilities.MinWert = 0;
			this.byteControl_Capabilities.Name = "byteControl_Capabilities";
			this.byteControl_Capabilities.ReadOnly = false;
			this.byteControl_Capabilities.ShowDisableForMask = false;
			this.byteControl_Capabilities.ShowInvalid = false;
			this.byteControl_Capabilities.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Capabilities.StartWithOne = false;
			this.byteControl_Capabilities.TabIndex = 88;
			this.byteControl_Capabilities.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Capabilities.Valid = false;
			this.byteControl_Capabilities.ValidEnable = false;
			this.byteControl_Capabilities.Wert = 0;
			// 
			// decIntControl1
			// 
			this.decIntControl1.DefaultWert = 0;
			this.decIntControl1.Dtr1 = 27;
			this.decIntControl1.Dtr2 = 0;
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
			// decIntControl2
			// 
			this.decIntControl2.DefaultWert = 0;
			this.decIntControl2.Dtr1 = 27;
			this.decIntControl2.Dtr2 = 0;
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
			// jaNeinControl1
			// 
			this.jaNeinControl1.Location = new System.Drawing.Point(280, 20);
			this.jaNeinControl1.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl1.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl1.Name = "jaNeinControl1";
			this.jaNeinControl1.Size = new System.Drawing.Size(40, 21);
			this.jaNeinControl1.TabIndex = 191;
			this.jaNeinControl1.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.jaNeinControl1.Valid = false;
			this.jaNeinControl1.ValidEnable = false;
			this.jaNeinControl1.Wert = false;
			// 
			// jaNeinControl2
			// 
			this.jaNeinControl2.Location = new System.Drawing.Point(284, 20);
			this.jaNeinControl2.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl2.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl2.Name = "jaNeinControl2";
			this.jaNeinControl2.Size = new System.Drawing.Size(40, 21);
			this.jaNeinControl2.TabIndex = 189;
			this.jaNeinControl2.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.jaNeinControl2.Valid = false;
			this.jaNeinControl2.ValidEnable = false;
			this.jaNeinControl2.Wert = false;
			// 
			// byteControl1
			// 
			this.byteControl1.BackColor = System.Drawing.Color.Transparent;
			this.byteControl1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl1.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl1.DefaultWert = 0;
			this.byteControl1.IgnoreInvalidValues = false;
			this.byteControl1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl1.InputMask = false;
			this.byteControl1.InputMaskEnable = false;
			this.byteControl1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl1.Location = new System.Drawing.Point(36, 44);
			this.byteControl1.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl1.MaxWert = 255;
			this.byteControl1.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl1.MinWert = 0;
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
			this.byteControl1.Wert = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.button13);
			this.groupBox4.Controls.Add(this.byteControl2);
			this.groupBox4.Controls.Add(this.btn_QueryDetectionRange);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Location = new System.Drawing.Point(4, 83);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(336, 69);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Detection Range";
			// 
			// byteControl2
			// 
			this.byteControl2.BackColor = System.Drawing.Color.Transparent;
			this.byteControl2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl2.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl2.DefaultWert = 0;
			this.byteControl2.IgnoreInvalidValues = false;
			this.byteControl2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl2.InputMask = false;
			this.byteControl2.InputMaskEnable = false;
			this.byteControl2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl2.Location = new System.Drawing.Point(127, 29);
			this.byteControl2.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl2.MaxWert = 255;
			this.byteControl2.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl2.MinWert = 0;
			this.byteControl2.Name = "byteControl2";
			this.byteControl2.ReadOnly = false;
			this.byteControl2.ShowDisableForMask = false;
			this.byteControl2.ShowInvalid = false;
			this.byteControl2.Size = new System.Drawing.Size(76, 20);
			this.byteControl2.StartWithOne = false;
			this.byteControl2.TabIndex = 88;
			this.byteControl2.TextBackColor = System.Drawing.Color.White;
			this.byteControl2.Valid = false;
			this.byteControl2.ValidEnable = false;
			this.byteControl2.Wert = 0;
			// 
			// btn_QueryDetectionRange
			// 
			this.btn_QueryDetectionRange.Location = new System.Drawing.Point(15, 28);
			this.btn_QueryDetectionRange.Name = "btn_QueryDetectionRange";
			this.btn_QueryDetectionRange.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryDetectionRange.TabIndex = 86;
			this.btn_QueryDetectionRange.Text = "Range?";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label10.Location = new System.Drawing.Point(11, 32);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(311, 12);
			this.label10.TabIndex = 87;
			// 
			// button13
			// 
			this.button13.Location = new System.Drawing.Point(213, 28);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(106, 21);
			this.button13.TabIndex = 90;
			this.button13.Text = "-->  Hold Timer";
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.button14);
			this.groupBox6.Controls.Add(this.byteControl3);
			this.groupBox6.Controls.Add(this.button15);
			this.groupBox6.Controls.Add(this.label13);
			this.groupBox6.Location = new System.Drawing.Point(4, 158);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(336, 69);
			this.groupBox6.TabIndex = 2;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Instance Capabilities";
			// 
			// button14
			// 
			this.button14.Location = new System.Drawing.Point(213, 28);
			this.button14.Name = "button14";
			this.button14.Size = new System.Drawing.Size(106, 21);
			this.button14.TabIndex = 90;
			this.button14.Text = "-->  Hold Timer";
			// 
			// byteControl3
			// 
			this.byteControl3.BackColor = System.Drawing.Color.Transparent;
			this.byteControl3.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl3.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl3.DefaultWert = 0;
			this.byteControl3.IgnoreInvalidValues = false;
			this.byteControl3.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl3.InputMask = false;
			this.byteControl3.InputMaskEnable = false;
			this.byteControl3.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl3.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl3.Location = new System.Drawing.Point(127, 29);
			this.byteControl3.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl3.MaxWert = 255;
			this.byteControl3.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl3.MinWert = 0;
			this.byteControl3.Name = "byteControl3";
			this.byteControl3.ReadOnly = false;
			this.byteControl3.ShowDisableForMask = false;
			this.byteControl3.ShowInvalid = false;
			this.byteControl3.Size = new System.Drawing.Size(76, 20);
			this.byteControl3.StartWithOne = false;
			this.byteControl3.TabIndex = 88;
			this.byteControl3.TextBackColor = System.Drawing.Color.White;
			this.byteControl3.Valid = false;
			this.byteControl3.ValidEnable = false;
			this.byteControl3.Wert = 0;
			// 
			// button15
			// 
			this.button15.Location = new System.Drawing.Point(15, 28);
			this.button15.Name = "button15";
			this.button15.Size = new System.Drawing.Size(100, 21);
			this.button15.TabIndex = 86;
			this.button15.Text = "Capabilities?";
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			this.label13.Location = new System.Drawing.Point(11, 32);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(311, 12);
			this.label13.TabIndex = 87;
			// 
			// Part303ControlDeviceTerimalControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl1);
			this.Name = "Part303ControlDeviceTerimalControl";
			this.Size = new System.Drawing.Size(354, 343);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private Common.Controls.JaNeinControl jaNein_QueryCatching;
		private System.Windows.Forms.Button btn_QueryCatching;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_CatchMovement;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button btn_QueryHoldTimer;
		private System.Windows.Forms.Button btn_SetHoldTimer;
		private System.Windows.Forms.Label label20;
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
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private Common.Controls.ByteControl byteControl_HoldTimer;
		private Common.Controls.ByteControl byteControl_DeadtimeTimer;
		private System.Windows.Forms.Button btn_QueryDeadtimeTimer;
		private System.Windows.Forms.Button btn_SetDeadtimeTimer;
		private System.Windows.Forms.Label label14;
		private Common.Controls.ByteControl byteControl_ReportTimer;
		private System.Windows.Forms.Button btn_QueryReportTimer;
		private System.Windows.Forms.Button btn_SetReportTimer;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btn_CancelHoldTimer;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox checkBox_Bit4;
		private System.Windows.Forms.CheckBox checkBox_Bit3;
		private System.Windows.Forms.CheckBox checkBox_Bit2;
		private System.Windows.Forms.CheckBox checkBox_Bit1;
		private System.Windows.Forms.CheckBox checkBox_Bit0;
		private Common.Controls.ByteControl byteControl_EventFilter;
		private System.Windows.Forms.Button btn_QueryEventFilter;
		private System.Windows.Forms.Button btn_SetEventFilter;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TabPage tabPage2;
		private Common.Controls.LabelControl labelControl_DeadtimeTimer;
		private Common.Controls.LabelControl labelControl_ReportTimer;
		private Common.Controls.LabelControl labelControl_HoldTime;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox3;
		private Common.Controls.ByteControl byteControl_Capabilities;
		private System.Windows.Forms.Button btn_QueryCapabilities;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button button14;
		private Common.Controls.ByteControl byteControl3;
		private System.Windows.Forms.Button button15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button button13;
		private Common.Controls.ByteControl byteControl2;
		private System.Windows.Forms.Button btn_QueryDetectionRange;
		private System.Windows.Forms.Label label10;
	}
}
