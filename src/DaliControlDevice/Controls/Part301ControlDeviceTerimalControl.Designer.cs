namespace DaliControlDevice.Controls
{
    partial class Part301ControlDeviceTerimalControl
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
            this.labelControl_StuckTimer = new Common.Controls.LabelControl();
            this.byteControl_StuckTimer = new Common.Controls.ByteControl();
            this.btn_QueryStuckTimer = new System.Windows.Forms.Button();
            this.btn_SetStuckTimer = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.labelControl_RepeatTimer = new Common.Controls.LabelControl();
            this.byteControl_RepeatTimer = new Common.Controls.ByteControl();
            this.btn_QueryRepeatTimer = new System.Windows.Forms.Button();
            this.btn_SetRepeatTimer = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.labelControl_DoubleTimerMin = new Common.Controls.LabelControl();
            this.byteControl_DoubleTimerMin = new Common.Controls.ByteControl();
            this.btn_QueryDoubleTimerMin = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.labelControl_ShortTimerMin = new Common.Controls.LabelControl();
            this.byteControl_ShortTimerMin = new Common.Controls.ByteControl();
            this.btn_QueryShortTimerMin = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelControl_DoubleTimer = new Common.Controls.LabelControl();
            this.labelControl_ShortTimer = new Common.Controls.LabelControl();
            this.byteControl_DoubleTimer = new Common.Controls.ByteControl();
            this.btn_QueryDoubleTimer = new System.Windows.Forms.Button();
            this.btn_SetDoubleTimer = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.byteControl_ShortTimer = new Common.Controls.ByteControl();
            this.btn_QueryShortTimer = new System.Windows.Forms.Button();
            this.btn_SetShortTimer = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_Bit7 = new System.Windows.Forms.CheckBox();
            this.checkBox_Bit6 = new System.Windows.Forms.CheckBox();
            this.checkBox_Bit5 = new System.Windows.Forms.CheckBox();
            this.checkBox_Bit4 = new System.Windows.Forms.CheckBox();
            this.checkBox_Bit3 = new System.Windows.Forms.CheckBox();
            this.checkBox_Bit2 = new System.Windows.Forms.CheckBox();
            this.checkBox_Bit1 = new System.Windows.Forms.CheckBox();
            this.checkBox_Bit0 = new System.Windows.Forms.CheckBox();
            this.byteControl_EventFilter = new Common.Controls.ByteControl();
            this.btn_QueryEventFilter = new System.Windows.Forms.Button();
            this.btn_SetEventFilter = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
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
            this.groupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.tabControl1.Size = new System.Drawing.Size(354, 433);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(346, 407);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.labelControl_StuckTimer);
            this.groupBox5.Controls.Add(this.byteControl_StuckTimer);
            this.groupBox5.Controls.Add(this.btn_QueryStuckTimer);
            this.groupBox5.Controls.Add(this.btn_SetStuckTimer);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.labelControl_RepeatTimer);
            this.groupBox5.Controls.Add(this.byteControl_RepeatTimer);
            this.groupBox5.Controls.Add(this.btn_QueryRepeatTimer);
            this.groupBox5.Controls.Add(this.btn_SetRepeatTimer);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.labelControl_DoubleTimerMin);
            this.groupBox5.Controls.Add(this.byteControl_DoubleTimerMin);
            this.groupBox5.Controls.Add(this.btn_QueryDoubleTimerMin);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.labelControl_ShortTimerMin);
            this.groupBox5.Controls.Add(this.byteControl_ShortTimerMin);
            this.groupBox5.Controls.Add(this.btn_QueryShortTimerMin);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.labelControl_DoubleTimer);
            this.groupBox5.Controls.Add(this.labelControl_ShortTimer);
            this.groupBox5.Controls.Add(this.byteControl_DoubleTimer);
            this.groupBox5.Controls.Add(this.btn_QueryDoubleTimer);
            this.groupBox5.Controls.Add(this.btn_SetDoubleTimer);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.byteControl_ShortTimer);
            this.groupBox5.Controls.Add(this.btn_QueryShortTimer);
            this.groupBox5.Controls.Add(this.btn_SetShortTimer);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Location = new System.Drawing.Point(4, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(336, 391);
            this.groupBox5.TabIndex = 173;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Timer";
            // 
            // labelControl_StuckTimer
            // 
            this.labelControl_StuckTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_StuckTimer.Location = new System.Drawing.Point(129, 360);
            this.labelControl_StuckTimer.Name = "labelControl_StuckTimer";
            this.labelControl_StuckTimer.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_StuckTimer.SaveEnabled = true;
            this.labelControl_StuckTimer.Size = new System.Drawing.Size(76, 20);
            this.labelControl_StuckTimer.TabIndex = 286;
            this.labelControl_StuckTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_StuckTimer
            // 
            this.byteControl_StuckTimer.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_StuckTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_StuckTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_StuckTimer.DefaultWert = ((byte)(0));
            this.byteControl_StuckTimer.IgnoreInvalidValues = false;
            this.byteControl_StuckTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_StuckTimer.InputMask = false;
            this.byteControl_StuckTimer.InputMaskEnable = false;
            this.byteControl_StuckTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_StuckTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_StuckTimer.Location = new System.Drawing.Point(129, 337);
            this.byteControl_StuckTimer.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_StuckTimer.MaxWert = ((byte)(255));
            this.byteControl_StuckTimer.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_StuckTimer.MinWert = ((byte)(0));
            this.byteControl_StuckTimer.Name = "byteControl_StuckTimer";
            this.byteControl_StuckTimer.ReadOnly = false;
            this.byteControl_StuckTimer.ShowDisableForMask = false;
            this.byteControl_StuckTimer.ShowInvalid = false;
            this.byteControl_StuckTimer.Size = new System.Drawing.Size(76, 20);
            this.byteControl_StuckTimer.StartWithOne = false;
            this.byteControl_StuckTimer.TabIndex = 285;
            this.byteControl_StuckTimer.TextBackColor = System.Drawing.Color.White;
            this.byteControl_StuckTimer.Valid = false;
            this.byteControl_StuckTimer.ValidEnable = false;
            this.byteControl_StuckTimer.Wert = ((byte)(0));
            this.byteControl_StuckTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_StuckTimer_OnWertChange);
            // 
            // btn_QueryStuckTimer
            // 
            this.btn_QueryStuckTimer.Location = new System.Drawing.Point(17, 336);
            this.btn_QueryStuckTimer.Name = "btn_QueryStuckTimer";
            this.btn_QueryStuckTimer.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryStuckTimer.TabIndex = 282;
            this.btn_QueryStuckTimer.Text = "Stuck Timer?";
            this.btn_QueryStuckTimer.Click += new System.EventHandler(this.btn_QueryStuckTimer_Click);
            // 
            // btn_SetStuckTimer
            // 
            this.btn_SetStuckTimer.Location = new System.Drawing.Point(211, 336);
            this.btn_SetStuckTimer.Name = "btn_SetStuckTimer";
            this.btn_SetStuckTimer.Size = new System.Drawing.Size(106, 21);
            this.btn_SetStuckTimer.TabIndex = 283;
            this.btn_SetStuckTimer.Text = "-->  Stuck Timer";
            this.btn_SetStuckTimer.Click += new System.EventHandler(this.btn_SetStuckTimer_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label10.Location = new System.Drawing.Point(13, 340);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(308, 12);
            this.label10.TabIndex = 284;
            // 
            // labelControl_RepeatTimer
            // 
            this.labelControl_RepeatTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_RepeatTimer.Location = new System.Drawing.Point(129, 298);
            this.labelControl_RepeatTimer.Name = "labelControl_RepeatTimer";
            this.labelControl_RepeatTimer.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_RepeatTimer.SaveEnabled = true;
            this.labelControl_RepeatTimer.Size = new System.Drawing.Size(76, 20);
            this.labelControl_RepeatTimer.TabIndex = 281;
            this.labelControl_RepeatTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_RepeatTimer
            // 
            this.byteControl_RepeatTimer.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RepeatTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RepeatTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RepeatTimer.DefaultWert = ((byte)(0));
            this.byteControl_RepeatTimer.IgnoreInvalidValues = false;
            this.byteControl_RepeatTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RepeatTimer.InputMask = false;
            this.byteControl_RepeatTimer.InputMaskEnable = false;
            this.byteControl_RepeatTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_RepeatTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RepeatTimer.Location = new System.Drawing.Point(129, 275);
            this.byteControl_RepeatTimer.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RepeatTimer.MaxWert = ((byte)(255));
            this.byteControl_RepeatTimer.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RepeatTimer.MinWert = ((byte)(0));
            this.byteControl_RepeatTimer.Name = "byteControl_RepeatTimer";
            this.byteControl_RepeatTimer.ReadOnly = false;
            this.byteControl_RepeatTimer.ShowDisableForMask = false;
            this.byteControl_RepeatTimer.ShowInvalid = false;
            this.byteControl_RepeatTimer.Size = new System.Drawing.Size(76, 20);
            this.byteControl_RepeatTimer.StartWithOne = false;
            this.byteControl_RepeatTimer.TabIndex = 280;
            this.byteControl_RepeatTimer.TextBackColor = System.Drawing.Color.White;
            this.byteControl_RepeatTimer.Valid = false;
            this.byteControl_RepeatTimer.ValidEnable = false;
            this.byteControl_RepeatTimer.Wert = ((byte)(0));
            this.byteControl_RepeatTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_RepeatTimer_OnWertChange);
            // 
            // btn_QueryRepeatTimer
            // 
            this.btn_QueryRepeatTimer.Location = new System.Drawing.Point(17, 274);
            this.btn_QueryRepeatTimer.Name = "btn_QueryRepeatTimer";
            this.btn_QueryRepeatTimer.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryRepeatTimer.TabIndex = 277;
            this.btn_QueryRepeatTimer.Text = "Repeat Timer?";
            this.btn_QueryRepeatTimer.Click += new System.EventHandler(this.btn_QueryRepeatTimer_Click);
            // 
            // btn_SetRepeatTimer
            // 
            this.btn_SetRepeatTimer.Location = new System.Drawing.Point(211, 274);
            this.btn_SetRepeatTimer.Name = "btn_SetRepeatTimer";
            this.btn_SetRepeatTimer.Size = new System.Drawing.Size(106, 21);
            this.btn_SetRepeatTimer.TabIndex = 278;
            this.btn_SetRepeatTimer.Text = "--> Repat Timer";
            this.btn_SetRepeatTimer.Click += new System.EventHandler(this.btn_SetRepeatTimer_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(13, 278);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(308, 12);
            this.label9.TabIndex = 279;
            // 
            // labelControl_DoubleTimerMin
            // 
            this.labelControl_DoubleTimerMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_DoubleTimerMin.Location = new System.Drawing.Point(129, 234);
            this.labelControl_DoubleTimerMin.Name = "labelControl_DoubleTimerMin";
            this.labelControl_DoubleTimerMin.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_DoubleTimerMin.SaveEnabled = true;
            this.labelControl_DoubleTimerMin.Size = new System.Drawing.Size(76, 20);
            this.labelControl_DoubleTimerMin.TabIndex = 276;
            this.labelControl_DoubleTimerMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_DoubleTimerMin
            // 
            this.byteControl_DoubleTimerMin.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_DoubleTimerMin.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_DoubleTimerMin.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_DoubleTimerMin.DefaultWert = ((byte)(0));
            this.byteControl_DoubleTimerMin.IgnoreInvalidValues = false;
            this.byteControl_DoubleTimerMin.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_DoubleTimerMin.InputMask = false;
            this.byteControl_DoubleTimerMin.InputMaskEnable = false;
            this.byteControl_DoubleTimerMin.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_DoubleTimerMin.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_DoubleTimerMin.Location = new System.Drawing.Point(129, 211);
            this.byteControl_DoubleTimerMin.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_DoubleTimerMin.MaxWert = ((byte)(255));
            this.byteControl_DoubleTimerMin.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_DoubleTimerMin.MinWert = ((byte)(0));
            this.byteControl_DoubleTimerMin.Name = "byteControl_DoubleTimerMin";
            this.byteControl_DoubleTimerMin.ReadOnly = true;
            this.byteControl_DoubleTimerMin.ShowDisableForMask = false;
            this.byteControl_DoubleTimerMin.ShowInvalid = false;
            this.byteControl_DoubleTimerMin.Size = new System.Drawing.Size(76, 20);
            this.byteControl_DoubleTimerMin.StartWithOne = false;
            this.byteControl_DoubleTimerMin.TabIndex = 275;
            this.byteControl_DoubleTimerMin.TextBackColor = System.Drawing.Color.White;
            this.byteControl_DoubleTimerMin.Valid = false;
            this.byteControl_DoubleTimerMin.ValidEnable = false;
            this.byteControl_DoubleTimerMin.Wert = ((byte)(0));
            this.byteControl_DoubleTimerMin.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_DoubleTimerMin_OnWertChange);
            // 
            // btn_QueryDoubleTimerMin
            // 
            this.btn_QueryDoubleTimerMin.Location = new System.Drawing.Point(17, 210);
            this.btn_QueryDoubleTimerMin.Name = "btn_QueryDoubleTimerMin";
            this.btn_QueryDoubleTimerMin.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryDoubleTimerMin.TabIndex = 273;
            this.btn_QueryDoubleTimerMin.Text = "Double Timer Min?";
            this.btn_QueryDoubleTimerMin.Click += new System.EventHandler(this.btn_QueryDoubleTimerMin_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(13, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(199, 12);
            this.label8.TabIndex = 274;
            // 
            // labelControl_ShortTimerMin
            // 
            this.labelControl_ShortTimerMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_ShortTimerMin.Location = new System.Drawing.Point(129, 112);
            this.labelControl_ShortTimerMin.Name = "labelControl_ShortTimerMin";
            this.labelControl_ShortTimerMin.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_ShortTimerMin.SaveEnabled = true;
            this.labelControl_ShortTimerMin.Size = new System.Drawing.Size(76, 20);
            this.labelControl_ShortTimerMin.TabIndex = 272;
            this.labelControl_ShortTimerMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_ShortTimerMin
            // 
            this.byteControl_ShortTimerMin.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ShortTimerMin.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ShortTimerMin.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ShortTimerMin.DefaultWert = ((byte)(0));
            this.byteControl_ShortTimerMin.IgnoreInvalidValues = false;
            this.byteControl_ShortTimerMin.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_ShortTimerMin.InputMask = false;
            this.byteControl_ShortTimerMin.InputMaskEnable = false;
            this.byteControl_ShortTimerMin.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_ShortTimerMin.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ShortTimerMin.Location = new System.Drawing.Point(129, 89);
            this.byteControl_ShortTimerMin.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ShortTimerMin.MaxWert = ((byte)(255));
            this.byteControl_ShortTimerMin.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ShortTimerMin.MinWert = ((byte)(0));
            this.byteControl_ShortTimerMin.Name = "byteControl_ShortTimerMin";
            this.byteControl_ShortTimerMin.ReadOnly = true;
            this.byteControl_ShortTimerMin.ShowDisableForMask = false;
            this.byteControl_ShortTimerMin.ShowInvalid = false;
            this.byteControl_ShortTimerMin.Size = new System.Drawing.Size(76, 20);
            this.byteControl_ShortTimerMin.StartWithOne = false;
            this.byteControl_ShortTimerMin.TabIndex = 271;
            this.byteControl_ShortTimerMin.TextBackColor = System.Drawing.Color.White;
            this.byteControl_ShortTimerMin.Valid = false;
            this.byteControl_ShortTimerMin.ValidEnable = false;
            this.byteControl_ShortTimerMin.Wert = ((byte)(0));
            this.byteControl_ShortTimerMin.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_ShortTimerMin_OnWertChange);
            // 
            // btn_QueryShortTimerMin
            // 
            this.btn_QueryShortTimerMin.Location = new System.Drawing.Point(17, 88);
            this.btn_QueryShortTimerMin.Name = "btn_QueryShortTimerMin";
            this.btn_QueryShortTimerMin.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryShortTimerMin.TabIndex = 268;
            this.btn_QueryShortTimerMin.Text = "Short Timer Min?";
            this.btn_QueryShortTimerMin.Click += new System.EventHandler(this.btn_QueryShortTimerMin_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(13, 92);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 12);
            this.label1.TabIndex = 270;
            // 
            // labelControl_DoubleTimer
            // 
            this.labelControl_DoubleTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_DoubleTimer.Location = new System.Drawing.Point(129, 179);
            this.labelControl_DoubleTimer.Name = "labelControl_DoubleTimer";
            this.labelControl_DoubleTimer.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_DoubleTimer.SaveEnabled = true;
            this.labelControl_DoubleTimer.Size = new System.Drawing.Size(76, 20);
            this.labelControl_DoubleTimer.TabIndex = 267;
            this.labelControl_DoubleTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelControl_ShortTimer
            // 
            this.labelControl_ShortTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_ShortTimer.Location = new System.Drawing.Point(129, 59);
            this.labelControl_ShortTimer.Name = "labelControl_ShortTimer";
            this.labelControl_ShortTimer.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_ShortTimer.SaveEnabled = true;
            this.labelControl_ShortTimer.Size = new System.Drawing.Size(76, 20);
            this.labelControl_ShortTimer.TabIndex = 266;
            this.labelControl_ShortTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_DoubleTimer
            // 
            this.byteControl_DoubleTimer.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_DoubleTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_DoubleTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_DoubleTimer.DefaultWert = ((byte)(0));
            this.byteControl_DoubleTimer.IgnoreInvalidValues = false;
            this.byteControl_DoubleTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_DoubleTimer.InputMask = false;
            this.byteControl_DoubleTimer.InputMaskEnable = false;
            this.byteControl_DoubleTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_DoubleTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_DoubleTimer.Location = new System.Drawing.Point(129, 156);
            this.byteControl_DoubleTimer.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_DoubleTimer.MaxWert = ((byte)(255));
            this.byteControl_DoubleTimer.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_DoubleTimer.MinWert = ((byte)(0));
            this.byteControl_DoubleTimer.Name = "byteControl_DoubleTimer";
            this.byteControl_DoubleTimer.ReadOnly = false;
            this.byteControl_DoubleTimer.ShowDisableForMask = false;
            this.byteControl_DoubleTimer.ShowInvalid = false;
            this.byteControl_DoubleTimer.Size = new System.Drawing.Size(76, 20);
            this.byteControl_DoubleTimer.StartWithOne = false;
            this.byteControl_DoubleTimer.TabIndex = 93;
            this.byteControl_DoubleTimer.TextBackColor = System.Drawing.Color.White;
            this.byteControl_DoubleTimer.Valid = false;
            this.byteControl_DoubleTimer.ValidEnable = false;
            this.byteControl_DoubleTimer.Wert = ((byte)(0));
            this.byteControl_DoubleTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_DoubleTimer_OnWertChange);
            // 
            // btn_QueryDoubleTimer
            // 
            this.btn_QueryDoubleTimer.Location = new System.Drawing.Point(17, 155);
            this.btn_QueryDoubleTimer.Name = "btn_QueryDoubleTimer";
            this.btn_QueryDoubleTimer.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryDoubleTimer.TabIndex = 90;
            this.btn_QueryDoubleTimer.Text = "Double Timer?";
            this.btn_QueryDoubleTimer.Click += new System.EventHandler(this.btn_QueryDoubleTimer_Click);
            // 
            // btn_SetDoubleTimer
            // 
            this.btn_SetDoubleTimer.Location = new System.Drawing.Point(211, 155);
            this.btn_SetDoubleTimer.Name = "btn_SetDoubleTimer";
            this.btn_SetDoubleTimer.Size = new System.Drawing.Size(106, 21);
            this.btn_SetDoubleTimer.TabIndex = 91;
            this.btn_SetDoubleTimer.Text = "-->  Double Timer";
            this.btn_SetDoubleTimer.Click += new System.EventHandler(this.btn_SetDoubleTimer_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label14.Location = new System.Drawing.Point(13, 159);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(308, 12);
            this.label14.TabIndex = 92;
            // 
            // byteControl_ShortTimer
            // 
            this.byteControl_ShortTimer.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ShortTimer.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ShortTimer.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ShortTimer.DefaultWert = ((byte)(0));
            this.byteControl_ShortTimer.IgnoreInvalidValues = false;
            this.byteControl_ShortTimer.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_ShortTimer.InputMask = false;
            this.byteControl_ShortTimer.InputMaskEnable = false;
            this.byteControl_ShortTimer.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_ShortTimer.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ShortTimer.Location = new System.Drawing.Point(129, 36);
            this.byteControl_ShortTimer.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ShortTimer.MaxWert = ((byte)(255));
            this.byteControl_ShortTimer.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ShortTimer.MinWert = ((byte)(0));
            this.byteControl_ShortTimer.Name = "byteControl_ShortTimer";
            this.byteControl_ShortTimer.ReadOnly = false;
            this.byteControl_ShortTimer.ShowDisableForMask = false;
            this.byteControl_ShortTimer.ShowInvalid = false;
            this.byteControl_ShortTimer.Size = new System.Drawing.Size(76, 20);
            this.byteControl_ShortTimer.StartWithOne = false;
            this.byteControl_ShortTimer.TabIndex = 89;
            this.byteControl_ShortTimer.TextBackColor = System.Drawing.Color.White;
            this.byteControl_ShortTimer.Valid = false;
            this.byteControl_ShortTimer.ValidEnable = false;
            this.byteControl_ShortTimer.Wert = ((byte)(0));
            this.byteControl_ShortTimer.OnWertChange += new Common.Controls.WertByteChangeEventHandler(this.byteControl_ShortTimer_OnWertChange);
            // 
            // btn_QueryShortTimer
            // 
            this.btn_QueryShortTimer.Location = new System.Drawing.Point(17, 35);
            this.btn_QueryShortTimer.Name = "btn_QueryShortTimer";
            this.btn_QueryShortTimer.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryShortTimer.TabIndex = 86;
            this.btn_QueryShortTimer.Text = "Short Timer?";
            this.btn_QueryShortTimer.Click += new System.EventHandler(this.btn_QueryShortTimer_Click);
            // 
            // btn_SetShortTimer
            // 
            this.btn_SetShortTimer.Location = new System.Drawing.Point(211, 35);
            this.btn_SetShortTimer.Name = "btn_SetShortTimer";
            this.btn_SetShortTimer.Size = new System.Drawing.Size(106, 21);
            this.btn_SetShortTimer.TabIndex = 87;
            this.btn_SetShortTimer.Text = "-->  Short Timer";
            this.btn_SetShortTimer.Click += new System.EventHandler(this.btn_SetShortTimer_Click);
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
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(346, 452);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Event Filter";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_Bit7);
            this.groupBox2.Controls.Add(this.checkBox_Bit6);
            this.groupBox2.Controls.Add(this.checkBox_Bit5);
            this.groupBox2.Controls.Add(this.checkBox_Bit4);
            this.groupBox2.Controls.Add(this.checkBox_Bit3);
            this.groupBox2.Controls.Add(this.checkBox_Bit2);
            this.groupBox2.Controls.Add(this.checkBox_Bit1);
            this.groupBox2.Controls.Add(this.checkBox_Bit0);
            this.groupBox2.Controls.Add(this.byteControl_EventFilter);
            this.groupBox2.Controls.Add(this.btn_QueryEventFilter);
            this.groupBox2.Controls.Add(this.btn_SetEventFilter);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Location = new System.Drawing.Point(4, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(336, 252);
            this.groupBox2.TabIndex = 176;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Event Filter";
            // 
            // checkBox_Bit7
            // 
            this.checkBox_Bit7.AutoSize = true;
            this.checkBox_Bit7.Location = new System.Drawing.Point(17, 225);
            this.checkBox_Bit7.Name = "checkBox_Bit7";
            this.checkBox_Bit7.Size = new System.Drawing.Size(192, 17);
            this.checkBox_Bit7.TabIndex = 93;
            this.checkBox_Bit7.Text = "Button stuck / free event enabled?";
            this.checkBox_Bit7.UseVisualStyleBackColor = true;
            this.checkBox_Bit7.Click += new System.EventHandler(this.checkBox_Bit_Click);
            // 
            // checkBox_Bit6
            // 
            this.checkBox_Bit6.AutoSize = true;
            this.checkBox_Bit6.Location = new System.Drawing.Point(17, 202);
            this.checkBox_Bit6.Name = "checkBox_Bit6";
            this.checkBox_Bit6.Size = new System.Drawing.Size(178, 17);
            this.checkBox_Bit6.TabIndex = 92;
            this.checkBox_Bit6.Text = "Long press stop event enabled?";
            this.checkBox_Bit6.UseVisualStyleBackColor = true;
            this.checkBox_Bit6.Click += new System.EventHandler(this.checkBox_Bit_Click);
            // 
            // checkBox_Bit5
            // 
            this.checkBox_Bit5.AutoSize = true;
            this.checkBox_Bit5.Location = new System.Drawing.Point(17, 179);
            this.checkBox_Bit5.Name = "checkBox_Bit5";
            this.checkBox_Bit5.Size = new System.Drawing.Size(188, 17);
            this.checkBox_Bit5.TabIndex = 91;
            this.checkBox_Bit5.Text = "Long press repeat event enabled?";
            this.checkBox_Bit5.UseVisualStyleBackColor = true;
            this.checkBox_Bit5.Click += new System.EventHandler(this.checkBox_Bit_Click);
            // 
            // checkBox_Bit4
            // 
            this.checkBox_Bit4.AutoSize = true;
            this.checkBox_Bit4.Location = new System.Drawing.Point(17, 156);
            this.checkBox_Bit4.Name = "checkBox_Bit4";
            this.checkBox_Bit4.Size = new System.Drawing.Size(178, 17);
            this.checkBox_Bit4.TabIndex = 90;
            this.checkBox_Bit4.Text = "Long press start event enabled?";
            this.checkBox_Bit4.UseVisualStyleBackColor = true;
            this.checkBox_Bit4.Click += new System.EventHandler(this.checkBox_Bit_Click);
            // 
            // checkBox_Bit3
            // 
            this.checkBox_Bit3.AutoSize = true;
            this.checkBox_Bit3.Location = new System.Drawing.Point(17, 133);
            this.checkBox_Bit3.Name = "checkBox_Bit3";
            this.checkBox_Bit3.Size = new System.Drawing.Size(165, 17);
            this.checkBox_Bit3.TabIndex = 89;
            this.checkBox_Bit3.Text = "Double press event enabled?";
            this.checkBox_Bit3.UseVisualStyleBackColor = true;
            this.checkBox_Bit3.Click += new System.EventHandler(this.checkBox_Bit_Click);
            // 
            // checkBox_Bit2
            // 
            this.checkBox_Bit2.AutoSize = true;
            this.checkBox_Bit2.Location = new System.Drawing.Point(17, 110);
            this.checkBox_Bit2.Name = "checkBox_Bit2";
            this.checkBox_Bit2.Size = new System.Drawing.Size(156, 17);
            this.checkBox_Bit2.TabIndex = 88;
            this.checkBox_Bit2.Text = "Short press event enabled?";
            this.checkBox_Bit2.UseVisualStyleBackColor = true;
            this.checkBox_Bit2.Click += new System.EventHandler(this.checkBox_Bit_Click);
            // 
            // checkBox_Bit1
            // 
            this.checkBox_Bit1.AutoSize = true;
            this.checkBox_Bit1.Location = new System.Drawing.Point(17, 87);
            this.checkBox_Bit1.Name = "checkBox_Bit1";
            this.checkBox_Bit1.Size = new System.Drawing.Size(174, 17);
            this.checkBox_Bit1.TabIndex = 87;
            this.checkBox_Bit1.Text = "Button pressed event enabled?";
            this.checkBox_Bit1.UseVisualStyleBackColor = true;
            this.checkBox_Bit1.Click += new System.EventHandler(this.checkBox_Bit_Click);
            // 
            // checkBox_Bit0
            // 
            this.checkBox_Bit0.AutoSize = true;
            this.checkBox_Bit0.Location = new System.Drawing.Point(17, 64);
            this.checkBox_Bit0.Name = "checkBox_Bit0";
            this.checkBox_Bit0.Size = new System.Drawing.Size(177, 17);
            this.checkBox_Bit0.TabIndex = 86;
            this.checkBox_Bit0.Text = "Button released event enabled?";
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
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label11.Location = new System.Drawing.Point(12, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(308, 12);
            this.label11.TabIndex = 79;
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
            // Part301ControlDeviceTerimalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "Part301ControlDeviceTerimalControl";
            this.Size = new System.Drawing.Size(354, 433);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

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
        private Common.Controls.ByteControl byteControl_DoubleTimer;
        private System.Windows.Forms.Button btn_QueryDoubleTimer;
        private System.Windows.Forms.Button btn_SetDoubleTimer;
        private System.Windows.Forms.Label label14;
        private Common.Controls.ByteControl byteControl_ShortTimer;
        private System.Windows.Forms.Button btn_QueryShortTimer;
        private System.Windows.Forms.Button btn_SetShortTimer;
        private System.Windows.Forms.Label label2;
        private Common.Controls.LabelControl labelControl_DoubleTimer;
        private Common.Controls.LabelControl labelControl_ShortTimer;
        private Common.Controls.LabelControl labelControl_ShortTimerMin;
        private Common.Controls.ByteControl byteControl_ShortTimerMin;
        private System.Windows.Forms.Button btn_QueryShortTimerMin;
        private System.Windows.Forms.Label label1;
        private Common.Controls.LabelControl labelControl_StuckTimer;
        private Common.Controls.ByteControl byteControl_StuckTimer;
        private System.Windows.Forms.Button btn_QueryStuckTimer;
        private System.Windows.Forms.Button btn_SetStuckTimer;
        private System.Windows.Forms.Label label10;
        private Common.Controls.LabelControl labelControl_RepeatTimer;
        private Common.Controls.ByteControl byteControl_RepeatTimer;
        private System.Windows.Forms.Button btn_QueryRepeatTimer;
        private System.Windows.Forms.Button btn_SetRepeatTimer;
        private System.Windows.Forms.Label label9;
        private Common.Controls.LabelControl labelControl_DoubleTimerMin;
        private Common.Controls.ByteControl byteControl_DoubleTimerMin;
        private System.Windows.Forms.Button btn_QueryDoubleTimerMin;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_Bit4;
        private System.Windows.Forms.CheckBox checkBox_Bit3;
        private System.Windows.Forms.CheckBox checkBox_Bit2;
        private System.Windows.Forms.CheckBox checkBox_Bit1;
        private System.Windows.Forms.CheckBox checkBox_Bit0;
        private Common.Controls.ByteControl byteControl_EventFilter;
        private System.Windows.Forms.Button btn_QueryEventFilter;
        private System.Windows.Forms.Button btn_SetEventFilter;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox checkBox_Bit7;
        private System.Windows.Forms.CheckBox checkBox_Bit6;
        private System.Windows.Forms.CheckBox checkBox_Bit5;
    }
}
