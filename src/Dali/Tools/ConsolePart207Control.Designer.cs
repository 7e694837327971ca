namespace Dali.Tools
{
	partial class ConsolePart207Control
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.byte_DimmingCurve = new Common.Controls.ByteControl();
			this.btn_StoreDimmingCurve = new System.Windows.Forms.Button();
			this.btn_QueryDimmingCurve = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.dec_MinFastFadeTime = new Common.Controls.IntControl();
			this.label_MinFastFadeTimeInfo = new System.Windows.Forms.Label();
			this.btn_QueryMinFastFadeTime = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.dec_FastFadeTime = new Common.Controls.IntControl();
			this.label_FastFadeTimeInfo = new System.Windows.Forms.Label();
			this.btn_QueryFastFadeTime = new System.Windows.Forms.Button();
			this.btn_StoreFastFadeTime = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.jaNein_ProtectorEnabled = new Common.Controls.JaNeinControl();
			this.btn_DisableCurrentProtector = new System.Windows.Forms.Button();
			this.btn_QueryProtectorEnabled = new System.Windows.Forms.Button();
			this.btn_EnableCurrentProtector = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.btn_Reference = new System.Windows.Forms.Button();
			this.btn_QueryReferenceRunning = new System.Windows.Forms.Button();
			this.jaNein_ReferenceRunning = new Common.Controls.JaNeinControl();
			this.label9 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btn_QueryVersion = new System.Windows.Forms.Button();
			this.byte_Version = new Common.Controls.ByteControl();
			this.label8 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.check_Feature7 = new System.Windows.Forms.CheckBox();
			this.check_Feature6 = new System.Windows.Forms.CheckBox();
			this.check_Feature5 = new System.Windows.Forms.CheckBox();
			this.check_Feature4 = new System.Windows.Forms.CheckBox();
			this.check_Feature3 = new System.Windows.Forms.CheckBox();
			this.check_Feature2 = new System.Windows.Forms.CheckBox();
			this.check_Feature1 = new System.Windows.Forms.CheckBox();
			this.check_Feature0 = new System.Windows.Forms.CheckBox();
			this.btn_QueryFeatures = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.check_Error7 = new System.Windows.Forms.CheckBox();
			this.check_Error6 = new System.Windows.Forms.CheckBox();
			this.check_Error5 = new System.Windows.Forms.CheckBox();
			this.check_Error4 = new System.Windows.Forms.CheckBox();
			this.jaNein_ReferenceFailed = new Common.Controls.JaNeinControl();
			this.check_Error3 = new System.Windows.Forms.CheckBox();
			this.btn_QueryReferenceFailed = new System.Windows.Forms.Button();
			this.check_Error2 = new System.Windows.Forms.CheckBox();
			this.jaNein_ThermalOverload = new Common.Controls.JaNeinControl();
			this.check_Error1 = new System.Windows.Forms.CheckBox();
			this.btn_QueryThermalOverload = new System.Windows.Forms.Button();
			this.check_Error0 = new System.Windows.Forms.CheckBox();
			this.jaNein_ThermalShut = new Common.Controls.JaNeinControl();
			this.btn_QueryFailure = new System.Windows.Forms.Button();
			this.btn_QueryThermalShut = new System.Windows.Forms.Button();
			this.btn_QueryShortCircuit = new System.Windows.Forms.Button();
			this.jaNein_ProtectorActive = new Common.Controls.JaNeinControl();
			this.jaNein_ShortCircuit = new Common.Controls.JaNeinControl();
			this.btn_QueryProtectorActive = new System.Windows.Forms.Button();
			this.btn_QueryOpenCircuit = new System.Windows.Forms.Button();
			this.jaNein_LoadIncrease = new Common.Controls.JaNeinControl();
			this.jaNein_OpenCircuit = new Common.Controls.JaNeinControl();
			this.btn_QueryLoadIncrease = new System.Windows.Forms.Button();
			this.btn_QueryLoadDecrease = new System.Windows.Forms.Button();
			this.jaNein_LoadDecrease = new Common.Controls.JaNeinControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.check_Type7 = new System.Windows.Forms.CheckBox();
			this.check_Type6 = new System.Windows.Forms.CheckBox();
			this.check_Type5 = new System.Windows.Forms.CheckBox();
			this.check_Type4 = new System.Windows.Forms.CheckBox();
			this.check_Type3 = new System.Windows.Forms.CheckBox();
			this.check_Type2 = new System.Windows.Forms.CheckBox();
			this.check_Type1 = new System.Windows.Forms.CheckBox();
			this.check_Type0 = new System.Windows.Forms.CheckBox();
			this.btn_GearType = new System.Windows.Forms.Button();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.check_PossibleModes7 = new System.Windows.Forms.CheckBox();
			this.check_PossibleModes6 = new System.Windows.Forms.CheckBox();
			this.check_PossibleModes5 = new System.Windows.Forms.CheckBox();
			this.check_PossibleModes4 = new System.Windows.Forms.CheckBox();
			this.check_PossibleModes3 = new System.Windows.Forms.CheckBox();
			this.check_PossibleModes2 = new System.Windows.Forms.CheckBox();
			this.check_PossibleModes1 = new System.Windows.Forms.CheckBox();
			this.check_PossibleModes0 = new System.Windows.Forms.CheckBox();
			this.btn_PossibleOperatingModes = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.check_Modes7 = new System.Windows.Forms.CheckBox();
			this.check_Modes6 = new System.Windows.Forms.CheckBox();
			this.check_Modes5 = new System.Windows.Forms.CheckBox();
			this.check_Modes4 = new System.Windows.Forms.CheckBox();
			this.check_Modes3 = new System.Windows.Forms.CheckBox();
			this.check_Modes2 = new System.Windows.Forms.CheckBox();
			this.check_Modes1 = new System.Windows.Forms.CheckBox();
			this.check_Modes0 = new System.Windows.Forms.CheckBox();
			this.btn_OperatingModes = new System.Windows.Forms.Button();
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
			this.groupBox8.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox4.SuspendLayout();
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
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(354, 478);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox8);
			this.tabPage1.Controls.Add(this.groupBox5);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.groupBox9);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(346, 452);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.byte_DimmingCurve);
			this.groupBox8.Controls.Add(this.btn_StoreDimmingCurve);
			this.groupBox8.Controls.Add(this.btn_QueryDimmingCurve);
			this.groupBox8.Controls.Add(this.label1);
			this.groupBox8.Location = new System.Drawing.Point(4, 264);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(336, 64);
			this.groupBox8.TabIndex = 174;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Diming Curve";
			// 
			// byte_DimmingCurve
			// 
			this.byte_DimmingCurve.BackColor = System.Drawing.Color.Transparent;
			this.byte_DimmingCurve.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byte_DimmingCurve.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byte_DimmingCurve.DefaultWert = 0;
			this.byte_DimmingCurve.IgnoreInvalidValues = false;
			this.byte_DimmingCurve.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byte_DimmingCurve.InputMask = false;
			this.byte_DimmingCurve.InputMaskEnable = false;
			this.byte_DimmingCurve.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byte_DimmingCurve.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byte_DimmingCurve.Location = new System.Drawing.Point(128, 21);
			this.byte_DimmingCurve.MaximumSize = new System.Drawing.Size(150, 20);
			this.byte_DimmingCurve.MaxWert = 255;
			this.byte_DimmingCurve.MinimumSize = new System.Drawing.Size(20, 20);
			this.byte_DimmingCurve.MinWert = 0;
			this.byte_DimmingCurve.Name = "byte_DimmingCurve";
			this.byte_DimmingCurve.ReadOnly = false;
			this.byte_DimmingCurve.ShowDisableForMask = false;
			this.byte_DimmingCurve.ShowInvalid = false;
			this.byte_DimmingCurve.Size = new System.Drawing.Size(76, 20);
			this.byte_DimmingCurve.StartWithOne = false;
			this.byte_DimmingCurve.TabIndex = 83;
			this.byte_DimmingCurve.TextBackColor = System.Drawing.Color.White;
			this.byte_DimmingCurve.Valid = false;
			this.byte_DimmingCurve.ValidEnable = false;
			this.byte_DimmingCurve.Wert = ((byte)(0));
			// 
			// btn_StoreDimmingCurve
			// 
			this.btn_StoreDimmingCurve.Location = new System.Drawing.Point(212, 20);
			this.btn_StoreDimmingCurve.Name = "btn_StoreDimmingCurve";
			this.btn_StoreDimmingCurve.Size = new System.Drawing.Size(104, 21);
			this.btn_StoreDimmingCurve.TabIndex = 82;
			this.btn_StoreDimmingCurve.Text = "-> Dimming Curve";
			this.btn_StoreDimmingCurve.Click += new System.EventHandler(this.btn_StoreDimmingCurve_Click);
			// 
			// btn_QueryDimmingCurve
			// 
			this.btn_QueryDimmingCurve.Location = new System.Drawing.Point(16, 20);
			this.btn_QueryDimmingCurve.Name = "btn_QueryDimmingCurve";
			this.btn_QueryDimmingCurve.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryDimmingCurve.TabIndex = 81;
			this.btn_QueryDimmingCurve.Text = "Dimming Curve?";
			this.btn_QueryDimmingCurve.Click += new System.EventHandler(this.btn_QueryDimmingCurve_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label1.Location = new System.Drawing.Point(14, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(306, 12);
			this.label1.TabIndex = 80;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.dec_MinFastFadeTime);
			this.groupBox5.Controls.Add(this.label_MinFastFadeTimeInfo);
			this.groupBox5.Controls.Add(this.btn_QueryMinFastFadeTime);
			this.groupBox5.Controls.Add(this.label2);
			this.groupBox5.Controls.Add(this.dec_FastFadeTime);
			this.groupBox5.Controls.Add(this.label_FastFadeTimeInfo);
			this.groupBox5.Controls.Add(this.btn_QueryFastFadeTime);
			this.groupBox5.Controls.Add(this.btn_StoreFastFadeTime);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Location = new System.Drawing.Point(4, 148);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(336, 108);
			this.groupBox5.TabIndex = 173;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Fast Fade Time";
			// 
			// dec_MinFastFadeTime
			// 
			this.dec_MinFastFadeTime.DefaultWert = 0;
			this.dec_MinFastFadeTime.Dtr1 = 27;
			this.dec_MinFastFadeTime.Dtr2 = 0;
			this.dec_MinFastFadeTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.dec_MinFastFadeTime.InputMask = false;
			this.dec_MinFastFadeTime.InputMaskEnable = false;
			this.dec_MinFastFadeTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.dec_MinFastFadeTime.Location = new System.Drawing.Point(122, 72);
			this.dec_MinFastFadeTime.MaximumSize = new System.Drawing.Size(300, 20);
			this.dec_MinFastFadeTime.MaxWert = 27;
			this.dec_MinFastFadeTime.MinimumSize = new System.Drawing.Size(20, 20);
			this.dec_MinFastFadeTime.MinWert = 0;
			this.dec_MinFastFadeTime.Name = "dec_MinFastFadeTime";
			this.dec_MinFastFadeTime.ReadOnly = false;
			this.dec_MinFastFadeTime.Size = new System.Drawing.Size(28, 20);
			this.dec_MinFastFadeTime.TabIndex = 82;
			this.dec_MinFastFadeTime.TextBackColor = System.Drawing.Color.White;
			this.dec_MinFastFadeTime.Wert = 27;
			// 
			// label_MinFastFadeTimeInfo
			// 
			this.label_MinFastFadeTimeInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label_MinFastFadeTimeInfo.Location = new System.Drawing.Point(154, 72);
			this.label_MinFastFadeTimeInfo.Name = "label_MinFastFadeTimeInfo";
			this.label_MinFastFadeTimeInfo.Size = new System.Drawing.Size(52, 20);
			this.label_MinFastFadeTimeInfo.TabIndex = 84;
			this.label_MinFastFadeTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryMinFastFadeTime
			// 
			this.btn_QueryMinFastFadeTime.Location = new System.Drawing.Point(16, 72);
			this.btn_QueryMinFastFadeTime.Name = "btn_QueryMinFastFadeTime";
			this.btn_QueryMinFastFadeTime.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryMinFastFadeTime.TabIndex = 81;
			this.btn_QueryMinFastFadeTime.Text = "Min Time?";
			this.btn_QueryMinFastFadeTime.Click += new System.EventHandler(this.btn_QueryMinFastFadeTime_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label2.Location = new System.Drawing.Point(12, 76);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 12);
			this.label2.TabIndex = 83;
			// 
			// dec_FastFadeTime
			// 
			this.dec_FastFadeTime.DefaultWert = 0;
			this.dec_FastFadeTime.Dtr1 = 27;
			this.dec_FastFadeTime.Dtr2 = 0;
			this.dec_FastFadeTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.dec_FastFadeTime.InputMask = false;
			this.dec_FastFadeTime.InputMaskEnable = false;
			this.dec_FastFadeTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.dec_FastFadeTime.Location = new System.Drawing.Point(122, 40);
			this.dec_FastFadeTime.MaximumSize = new System.Drawing.Size(300, 20);
			this.dec_FastFadeTime.MaxWert = 27;
			this.dec_FastFadeTime.MinimumSize = new System.Drawing.Size(20, 20);
			this.dec_FastFadeTime.MinWert = 0;
			this.dec_FastFadeTime.Name = "dec_FastFadeTime";
			this.dec_FastFadeTime.ReadOnly = false;
			this.dec_FastFadeTime.Size = new System.Drawing.Size(28, 20);
			this.dec_FastFadeTime.TabIndex = 77;
			this.dec_FastFadeTime.TextBackColor = System.Drawing.Color.White;
			this.dec_FastFadeTime.Wert = 27;
			this.dec_FastFadeTime.OnWertChange += new Common.Controls.WertIntChangeEventHandler(this.ByteControl_dec_FastFadeTime_OnWertChange);
			// 
			// label_FastFadeTimeInfo
			// 
			this.label_FastFadeTimeInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label_FastFadeTimeInfo.Location = new System.Drawing.Point(154, 40);
			this.label_FastFadeTimeInfo.Name = "label_FastFadeTimeInfo";
			this.label_FastFadeTimeInfo.Size = new System.Drawing.Size(52, 20);
			this.label_FastFadeTimeInfo.TabIndex = 80;
			this.label_FastFadeTimeInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_QueryFastFadeTime
			// 
			this.btn_QueryFastFadeTime.Location = new System.Drawing.Point(16, 40);
			this.btn_QueryFastFadeTime.Name = "btn_QueryFastFadeTime";
			this.btn_QueryFastFadeTime.Size = new System.Drawing.Size(100, 21);
			this.btn_QueryFastFadeTime.TabIndex = 76;
			this.btn_QueryFastFadeTime.Text = "Fast Fade Time?";
			this.btn_QueryFastFadeTime.Click += new System.EventHandler(this.btn_QueryFastFadeTime_Click);
			// 
			// btn_StoreFastFadeTime
			// 
			this.btn_StoreFastFadeTime.Location = new System.Drawing.Point(210, 40);
			this.btn_StoreFastFadeTime.Name = "btn_StoreFastFadeTime";
			this.btn_StoreFastFadeTime.Size = new System.Drawing.Size(106, 21);
			this.btn_StoreFastFadeTime.TabIndex = 78;
			this.btn_StoreFastFadeTime.Text = "-->  Fast Fade Time";
			this.btn_StoreFastFadeTime.Click += new System.EventHandler(this.btn_StoreFastFadeTime_Click);
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label20.Location = new System.Drawing.Point(12, 44);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(308, 12);
			this.label20.TabIndex = 79;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.jaNein_ProtectorEnabled);
			this.groupBox1.Controls.Add(this.btn_DisableCurrentProtector);
			this.groupBox1.Controls.Add(this.btn_QueryProtectorEnabled);
			this.groupBox1.Controls.Add(this.btn_EnableCurrentProtector);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Location = new System.Drawing.Point(4, 64);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 80);
			this.groupBox1.TabIndex = 172;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Current Protector";
			// 
			// jaNein_ProtectorEnabled
			// 
			this.jaNein_ProtectorEnabled.Location = new System.Drawing.Point(284, 20);
			this.jaNein_ProtectorEnabled.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_ProtectorEnabled.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_ProtectorEnabled.Name = "jaNein_ProtectorEnabled";
			this.jaNein_ProtectorEnabled.Size = new System.Drawing.Size(40, 21);
			this.jaNein_ProtectorEnabled.TabIndex = 191;
			this.jaNein_ProtectorEnabled.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_ProtectorEnabled.Valid = false;
			this.jaNein_ProtectorEnabled.ValidEnable = false;
			this.jaNein_ProtectorEnabled.Wert = false;
			// 
			// btn_DisableCurrentProtector
			// 
			this.btn_DisableCurrentProtector.Location = new System.Drawing.Point(16, 48);
			this.btn_DisableCurrentProtector.Name = "btn_DisableCurrentProtector";
			this.btn_DisableCurrentProtector.Size = new System.Drawing.Size(96, 21);
			this.btn_DisableCurrentProtector.TabIndex = 115;
			this.btn_DisableCurrentProtector.Text = "Disable";
			this.btn_DisableCurrentProtector.Click += new System.EventHandler(this.btn_DisableCurrentProtector_Click);
			// 
			// btn_QueryProtectorEnabled
			// 
			this.btn_QueryProtectorEnabled.Location = new System.Drawing.Point(136, 20);
			this.btn_QueryProtectorEnabled.Name = "btn_QueryProtectorEnabled";
			this.btn_QueryProtectorEnabled.Size = new System.Drawing.Size(144, 22);
			this.btn_QueryProtectorEnabled.TabIndex = 190;
			this.btn_QueryProtectorEnabled.Text = "Protector Enabled?";
			this.btn_QueryProtectorEnabled.Click += new System.EventHandler(this.btn_QueryProtectorEnabled_Click);
			// 
			// btn_EnableCurrentProtector
			// 
			this.btn_EnableCurrentProtector.Location = new System.Drawing.Point(16, 20);
			this.btn_EnableCurrentProtector.Name = "btn_EnableCurrentProtector";
			this.btn_EnableCurrentProtector.Size = new System.Drawing.Size(96, 21);
			this.btn_EnableCurrentProtector.TabIndex = 58;
			this.btn_EnableCurrentProtector.Text = "Enable";
			this.btn_EnableCurrentProtector.Click += new System.EventHandler(this.btn_EnableCurrentProtector_Click);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label10.Location = new System.Drawing.Point(12, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(104, 12);
			this.label10.TabIndex = 192;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label11.Location = new System.Drawing.Point(12, 52);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104, 12);
			this.label11.TabIndex = 193;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label12.Location = new System.Drawing.Point(132, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(196, 12);
			this.label12.TabIndex = 194;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.btn_Reference);
			this.groupBox9.Controls.Add(this.btn_QueryReferenceRunning);
			this.groupBox9.Controls.Add(this.jaNein_ReferenceRunning);
			this.groupBox9.Controls.Add(this.label9);
			this.groupBox9.Controls.Add(this.label13);
			this.groupBox9.Location = new System.Drawing.Point(4, 8);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(336, 52);
			this.groupBox9.TabIndex = 171;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "System Power";
			// 
			// btn_Reference
			// 
			this.btn_Reference.Location = new System.Drawing.Point(16, 20);
			this.btn_Reference.Name = "btn_Reference";
			this.btn_Reference.Size = new System.Drawing.Size(96, 21);
			this.btn_Reference.TabIndex = 58;
			this.btn_Reference.Text = "Reference";
			this.btn_Reference.Click += new System.EventHandler(this.btn_Reference_Click);
			// 
			// btn_QueryReferenceRunning
			// 
			this.btn_QueryReferenceRunning.Location = new System.Drawing.Point(136, 20);
			this.btn_QueryReferenceRunning.Name = "btn_QueryReferenceRunning";
			this.btn_QueryReferenceRunning.Size = new System.Drawing.Size(144, 22);
			this.btn_QueryReferenceRunning.TabIndex = 188;
			this.btn_QueryReferenceRunning.Text = "Reference Running?";
			this.btn_QueryReferenceRunning.Click += new System.EventHandler(this.btn_QueryReferenceRunning_Click);
			// 
			// jaNein_ReferenceRunning
			// 
			this.jaNein_ReferenceRunning.Location = new System.Drawing.Point(284, 20);
			this.jaNein_ReferenceRunning.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_ReferenceRunning.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_ReferenceRunning.Name = "jaNein_ReferenceRunning";
			this.jaNein_ReferenceRunning.Size = new System.Drawing.Size(40, 21);
			this.jaNein_ReferenceRunning.TabIndex = 189;
			this.jaNein_ReferenceRunning.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_ReferenceRunning.Valid = false;
			this.jaNein_ReferenceRunning.ValidEnable = false;
			this.jaNein_ReferenceRunning.Wert = false;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label9.Location = new System.Drawing.Point(12, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(104, 12);
			this.label9.TabIndex = 190;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label13.Location = new System.Drawing.Point(132, 24);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(196, 12);
			this.label13.TabIndex = 195;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btn_QueryVersion);
			this.groupBox2.Controls.Add(this.byte_Version);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Location = new System.Drawing.Point(4, 332);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(128, 72);
			this.groupBox2.TabIndex = 170;
			this.groupBox2.TabStop = false;
			// 
			// btn_QueryVersion
			// 
			this.btn_QueryVersion.Location = new System.Drawing.Point(16, 16);
			this.btn_QueryVersion.Name = "btn_QueryVersion";
			this.btn_QueryVersion.Size = new System.Drawing.Size(96, 21);
			this.btn_QueryVersion.TabIndex = 128;
			this.btn_QueryVersion.Text = "Query Version";
			this.btn_QueryVersion.Click += new System.EventHandler(this.btn_QueryVersion_Click);
			// 
			// byte_Version
			// 
			this.byte_Version.BackColor = System.Drawing.Color.Transparent;
			this.byte_Version.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byte_Version.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byte_Version.DefaultWert = 0;
			this.byte_Version.IgnoreInvalidValues = false;
			this.byte_Version.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byte_Version.InputMask = false;
			this.byte_Version.InputMaskEnable = false;
			this.byte_Version.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byte_Version.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byte_Version.Location = new System.Drawing.Point(44, 44);
			this.byte_Version.MaximumSize = new System.Drawing.Size(150, 20);
			this.byte_Version.MaxWert = 255;
			this.byte_Version.MinimumSize = new System.Drawing.Size(20, 20);
			this.byte_Version.MinWert = 0;
			this.byte_Version.Name = "byte_Version";
			this.byte_Version.ReadOnly = true;
			this.byte_Version.ShowDisableForMask = false;
			this.byte_Version.ShowInvalid = false;
			this.byte_Version.Size = new System.Drawing.Size(44, 20);
			this.byte_Version.StartWithOne = false;
			this.byte_Version.TabIndex = 174;
			this.byte_Version.TextBackColor = System.Drawing.Color.White;
			this.byte_Version.Valid = false;
			this.byte_Version.ValidEnable = false;
			this.byte_Version.Wert = ((byte)(0));
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label8.Location = new System.Drawing.Point(12, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(104, 12);
			this.label8.TabIndex = 177;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox6);
			this.tabPage2.Controls.Add(this.groupBox7);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(346, 452);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Failure && Features";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.check_Feature7);
			this.groupBox6.Controls.Add(this.check_Feature6);
			this.groupBox6.Controls.Add(this.check_Feature5);
			this.groupBox6.Controls.Add(this.check_Feature4);
			this.groupBox6.Controls.Add(this.check_Feature3);
			this.groupBox6.Controls.Add(this.check_Feature2);
			this.groupBox6.Controls.Add(this.check_Feature1);
			this.groupBox6.Controls.Add(this.check_Feature0);
			this.groupBox6.Controls.Add(this.btn_QueryFeatures);
			this.groupBox6.Location = new System.Drawing.Point(4, 224);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(336, 220);
			this.groupBox6.TabIndex = 158;
			this.groupBox6.TabStop = false;
			// 
			// check_Feature7
			// 
			this.check_Feature7.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature7.Location = new System.Drawing.Point(8, 191);
			this.check_Feature7.Name = "check_Feature7";
			this.check_Feature7.Size = new System.Drawing.Size(192, 20);
			this.check_Feature7.TabIndex = 144;
			this.check_Feature7.Text = "physical selction supported";
			this.check_Feature7.UseVisualStyleBackColor = false;
			// 
			// check_Feature6
			// 
			this.check_Feature6.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature6.Location = new System.Drawing.Point(8, 171);
			this.check_Feature6.Name = "check_Feature6";
			this.check_Feature6.Size = new System.Drawing.Size(308, 20);
			this.check_Feature6.TabIndex = 143;
			this.check_Feature6.Text = "arc power control reduction due to thermal overload can be queried";
			this.check_Feature6.UseVisualStyleBackColor = false;
			// 
			// check_Feature5
			// 
			this.check_Feature5.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature5.Location = new System.Drawing.Point(8, 151);
			this.check_Feature5.Name = "check_Feature5";
			this.check_Feature5.Size = new System.Drawing.Size(196, 20);
			this.check_Feature5.TabIndex = 142;
			this.check_Feature5.Text = "thermal shut down can be queried";
			this.check_Feature5.UseVisualStyleBackColor = false;
			// 
			// check_Feature4
			// 
			this.check_Feature4.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature4.Location = new System.Drawing.Point(8, 131);
			this.check_Feature4.Name = "check_Feature4";
			this.check_Feature4.Size = new System.Drawing.Size(276, 20);
			this.check_Feature4.TabIndex = 141;
			this.check_Feature4.Text = "current protector is implemented and can be queried";
			this.check_Feature4.UseVisualStyleBackColor = false;
			// 
			// check_Feature3
			// 
			this.check_Feature3.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature3.Location = new System.Drawing.Point(8, 99);
			this.check_Feature3.Name = "check_Feature3";
			this.check_Feature3.Size = new System.Drawing.Size(244, 20);
			this.check_Feature3.TabIndex = 140;
			this.check_Feature3.Text = "detection of load increase can be queried";
			this.check_Feature3.UseVisualStyleBackColor = false;
			// 
			// check_Feature2
			// 
			this.check_Feature2.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature2.Location = new System.Drawing.Point(8, 79);
			this.check_Feature2.Name = "check_Feature2";
			this.check_Feature2.Size = new System.Drawing.Size(236, 20);
			this.check_Feature2.TabIndex = 139;
			this.check_Feature2.Text = "detection of load decrease can be queried";
			this.check_Feature2.UseVisualStyleBackColor = false;
			// 
			// check_Feature1
			// 
			this.check_Feature1.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature1.Location = new System.Drawing.Point(8, 59);
			this.check_Feature1.Name = "check_Feature1";
			this.check_Feature1.Size = new System.Drawing.Size(220, 20);
			this.check_Feature1.TabIndex = 138;
			this.check_Feature1.Text = "open circuit detection can be queried";
			this.check_Feature1.UseVisualStyleBackColor = false;
			// 
			// check_Feature0
			// 
			this.check_Feature0.BackColor = System.Drawing.Color.Transparent;
			this.check_Feature0.Location = new System.Drawing.Point(8, 39);
			this.check_Feature0.Name = "check_Feature0";
			this.check_Feature0.Size = new System.Drawing.Size(220, 20);
			this.check_Feature0.TabIndex = 137;
			this.check_Feature0.Text = "short circuit detection can be queried";
			this.check_Feature0.UseVisualStyleBackColor = false;
			// 
			// btn_QueryFeatures
			// 
			this.btn_QueryFeatures.Location = new System.Drawing.Point(8, 12);
			this.btn_QueryFeatures.Name = "btn_QueryFeatures";
			this.btn_QueryFeatures.Size = new System.Drawing.Size(96, 21);
			this.btn_QueryFeatures.TabIndex = 125;
			this.btn_QueryFeatures.Text = "Query Features";
			this.btn_QueryFeatures.Click += new System.EventHandler(this.btn_QueryFeatures_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.check_Error7);
			this.groupBox7.Controls.Add(this.check_Error6);
			this.groupBox7.Controls.Add(this.check_Error5);
			this.groupBox7.Controls.Add(this.check_Error4);
			this.groupBox7.Controls.Add(this.jaNein_ReferenceFailed);
			this.groupBox7.Controls.Add(this.check_Error3);
			this.groupBox7.Controls.Add(this.btn_QueryReferenceFailed);
			this.groupBox7.Controls.Add(this.check_Error2);
			this.groupBox7.Controls.Add(this.jaNein_ThermalOverload);
			this.groupBox7.Controls.Add(this.check_Error1);
			this.groupBox7.Controls.Add(this.btn_QueryThermalOverload);
			this.groupBox7.Controls.Add(this.check_Error0);
			this.groupBox7.Controls.Add(this.jaNein_ThermalShut);
			this.groupBox7.Controls.Add(this.btn_QueryFailure);
			this.groupBox7.Controls.Add(this.btn_QueryThermalShut);
			this.groupBox7.Controls.Add(this.btn_QueryShortCircuit);
			this.groupBox7.Controls.Add(this.jaNein_ProtectorActive);
			this.groupBox7.Controls.Add(this.jaNein_ShortCircuit);
			this.groupBox7.Controls.Add(this.btn_QueryProtectorActive);
			this.groupBox7.Controls.Add(this.btn_QueryOpenCircuit);
			this.groupBox7.Controls.Add(this.jaNein_LoadIncrease);
			this.groupBox7.Controls.Add(this.jaNein_OpenCircuit);
			this.groupBox7.Controls.Add(this.btn_QueryLoadIncrease);
			this.groupBox7.Controls.Add(this.btn_QueryLoadDecrease);
			this.groupBox7.Controls.Add(this.jaNein_LoadDecrease);
			this.groupBox7.Location = new System.Drawing.Point(4, 4);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(336, 216);
			this.groupBox7.TabIndex = 157;
			this.groupBox7.TabStop = false;
			// 
			// check_Error7
			// 
			this.check_Error7.BackColor = System.Drawing.Color.Transparent;
			this.check_Error7.Location = new System.Drawing.Point(190, 188);
			this.check_Error7.Name = "check_Error7";
			this.check_Error7.Size = new System.Drawing.Size(142, 20);
			this.check_Error7.TabIndex = 152;
			this.check_Error7.Text = "reference measurement";
			this.check_Error7.UseVisualStyleBackColor = false;
			// 
			// check_Error6
			// 
			this.check_Error6.BackColor = System.Drawing.Color.Transparent;
			this.check_Error6.Location = new System.Drawing.Point(190, 168);
			this.check_Error6.Name = "check_Error6";
			this.check_Error6.Size = new System.Drawing.Size(126, 20);
			this.check_Error6.TabIndex = 151;
			this.check_Error6.Text = "thermal overload with";
			this.check_Error6.UseVisualStyleBackColor = false;
			// 
			// check_Error5
			// 
			this.check_Error5.BackColor = System.Drawing.Color.Transparent;
			this.check_Error5.Location = new System.Drawing.Point(190, 148);
			this.check_Error5.Name = "check_Error5";
			this.check_Error5.Size = new System.Drawing.Size(126, 20);
			this.check_Error5.TabIndex = 150;
			this.check_Error5.Text = "thermal shut down";
			this.check_Error5.UseVisualStyleBackColor = false;
			// 
			// check_Error4
			// 
			this.check_Error4.BackColor = System.Drawing.Color.Transparent;
			this.check_Error4.Location = new System.Drawing.Point(190, 128);
			this.check_Error4.Name = "check_Error4";
			this.check_Error4.Size = new System.Drawing.Size(140, 20);
			this.check_Error4.TabIndex = 149;
			this.check_Error4.Text = "current protector active";
			this.check_Error4.UseVisualStyleBackColor = false;
			// 
			// jaNein_ReferenceFailed
			// 
			this.jaNein_ReferenceFailed.Location = new System.Drawing.Point(131, 188);
			this.jaNein_ReferenceFailed.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_ReferenceFailed.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_ReferenceFailed.Name = "jaNein_ReferenceFailed";
			this.jaNein_ReferenceFailed.Size = new System.Drawing.Size(40, 21);
			this.jaNein_ReferenceFailed.TabIndex = 187;
			this.jaNein_ReferenceFailed.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_ReferenceFailed.Valid = false;
			this.jaNein_ReferenceFailed.ValidEnable = false;
			this.jaNein_ReferenceFailed.Wert = false;
			// 
			// check_Error3
			// 
			this.check_Error3.BackColor = System.Drawing.Color.Transparent;
			this.check_Error3.Location = new System.Drawing.Point(190, 96);
			this.check_Error3.Name = "check_Error3";
			this.check_Error3.Size = new System.Drawing.Size(104, 20);
			this.check_Error3.TabIndex = 148;
			this.check_Error3.Text = "load increase";
			this.check_Error3.UseVisualStyleBackColor = false;
			// 
			// btn_QueryReferenceFailed
			// 
			this.btn_QueryReferenceFailed.Location = new System.Drawing.Point(8, 188);
			this.btn_QueryReferenceFailed.Name = "btn_QueryReferenceFailed";
			this.btn_QueryReferenceFailed.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryReferenceFailed.TabIndex = 186;
			this.btn_QueryReferenceFailed.Text = "Reference Failed?";
			this.btn_QueryReferenceFailed.Click += new System.EventHandler(this.btn_QueryReferenceFailed_Click);
			// 
			// check_Error2
			// 
			this.check_Error2.BackColor = System.Drawing.Color.Transparent;
			this.check_Error2.Location = new System.Drawing.Point(190, 76);
			this.check_Error2.Name = "check_Error2";
			this.check_Error2.Size = new System.Drawing.Size(104, 20);
			this.check_Error2.TabIndex = 147;
			this.check_Error2.Text = "load decrease";
			this.check_Error2.UseVisualStyleBackColor = false;
			// 
			// jaNein_ThermalOverload
			// 
			this.jaNein_ThermalOverload.Location = new System.Drawing.Point(131, 168);
			this.jaNein_ThermalOverload.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_ThermalOverload.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_ThermalOverload.Name = "jaNein_ThermalOverload";
			this.jaNein_ThermalOverload.Size = new System.Drawing.Size(40, 21);
			this.jaNein_ThermalOverload.TabIndex = 185;
			this.jaNein_ThermalOverload.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_ThermalOverload.Valid = false;
			this.jaNein_ThermalOverload.ValidEnable = false;
			this.jaNein_ThermalOverload.Wert = false;
			// 
			// check_Error1
			// 
			this.check_Error1.BackColor = System.Drawing.Color.Transparent;
			this.check_Error1.Location = new System.Drawing.Point(190, 56);
			this.check_Error1.Name = "check_Error1";
			this.check_Error1.Size = new System.Drawing.Size(104, 20);
			this.check_Error1.TabIndex = 146;
			this.check_Error1.Text = "open circuit";
			this.check_Error1.UseVisualStyleBackColor = false;
			// 
			// btn_QueryThermalOverload
			// 
			this.btn_QueryThermalOverload.Location = new System.Drawing.Point(8, 168);
			this.btn_QueryThermalOverload.Name = "btn_QueryThermalOverload";
			this.btn_QueryThermalOverload.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryThermalOverload.TabIndex = 184;
			this.btn_QueryThermalOverload.Text = "Thermal Overload?";
			this.btn_QueryThermalOverload.Click += new System.EventHandler(this.btn_QueryThermalOverload_Click);
			// 
			// check_Error0
			// 
			this.check_Error0.BackColor = System.Drawing.Color.Transparent;
			this.check_Error0.Location = new System.Drawing.Point(190, 36);
			this.check_Error0.Name = "check_Error0";
			this.check_Error0.Size = new System.Drawing.Size(108, 20);
			this.check_Error0.TabIndex = 145;
			this.check_Error0.Text = "short circuit";
			this.check_Error0.UseVisualStyleBackColor = false;
			// 
			// jaNein_ThermalShut
			// 
			this.jaNein_ThermalShut.Location = new System.Drawing.Point(131, 148);
			this.jaNein_ThermalShut.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_ThermalShut.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_ThermalShut.Name = "jaNein_ThermalShut";
			this.jaNein_ThermalShut.Size = new System.Drawing.Size(40, 21);
			this.jaNein_ThermalShut.TabIndex = 183;
			this.jaNein_ThermalShut.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_ThermalShut.Valid = false;
			this.jaNein_ThermalShut.ValidEnable = false;
			this.jaNein_ThermalShut.Wert = false;
			// 
			// btn_QueryFailure
			// 
			this.btn_QueryFailure.Location = new System.Drawing.Point(192, 12);
			this.btn_QueryFailure.Name = "btn_QueryFailure";
			this.btn_QueryFailure.Size = new System.Drawing.Size(96, 21);
			this.btn_QueryFailure.TabIndex = 127;
			this.btn_QueryFailure.Text = "Query Failure";
			this.btn_QueryFailure.Click += new System.EventHandler(this.btn_QueryFailure_Click);
			// 
			// btn_QueryThermalShut
			// 
			this.btn_QueryThermalShut.Location = new System.Drawing.Point(8, 148);
			this.btn_QueryThermalShut.Name = "btn_QueryThermalShut";
			this.btn_QueryThermalShut.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryThermalShut.TabIndex = 182;
			this.btn_QueryThermalShut.Text = "Thermal Shut Down?";
			this.btn_QueryThermalShut.Click += new System.EventHandler(this.btn_QueryThermalShut_Click);
			// 
			// btn_QueryShortCircuit
			// 
			this.btn_QueryShortCircuit.Location = new System.Drawing.Point(8, 36);
			this.btn_QueryShortCircuit.Name = "btn_QueryShortCircuit";
			this.btn_QueryShortCircuit.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryShortCircuit.TabIndex = 172;
			this.btn_QueryShortCircuit.Text = "Short Circuit?";
			this.btn_QueryShortCircuit.Click += new System.EventHandler(this.btn_QueryShortCircuit_Click);
			// 
			// jaNein_ProtectorActive
			// 
			this.jaNein_ProtectorActive.Location = new System.Drawing.Point(131, 128);
			this.jaNein_ProtectorActive.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_ProtectorActive.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_ProtectorActive.Name = "jaNein_ProtectorActive";
			this.jaNein_ProtectorActive.Size = new System.Drawing.Size(40, 21);
			this.jaNein_ProtectorActive.TabIndex = 181;
			this.jaNein_ProtectorActive.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_ProtectorActive.Valid = false;
			this.jaNein_ProtectorActive.ValidEnable = false;
			this.jaNein_ProtectorActive.Wert = false;
			// 
			// jaNein_ShortCircuit
			// 
			this.jaNein_ShortCircuit.Location = new System.Drawing.Point(131, 36);
			this.jaNein_ShortCircuit.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_ShortCircuit.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_ShortCircuit.Name = "jaNein_ShortCircuit";
			this.jaNein_ShortCircuit.Size = new System.Drawing.Size(40, 21);
			this.jaNein_ShortCircuit.TabIndex = 173;
			this.jaNein_ShortCircuit.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_ShortCircuit.Valid = false;
			this.jaNein_ShortCircuit.ValidEnable = false;
			this.jaNein_ShortCircuit.Wert = false;
			// 
			// btn_QueryProtectorActive
			// 
			this.btn_QueryProtectorActive.Location = new System.Drawing.Point(8, 128);
			this.btn_QueryProtectorActive.Name = "btn_QueryProtectorActive";
			this.btn_QueryProtectorActive.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryProtectorActive.TabIndex = 180;
			this.btn_QueryProtectorActive.Text = "Protector Active?";
			this.btn_QueryProtectorActive.Click += new System.EventHandler(this.btn_QueryProtectorActive_Click);
			// 
			// btn_QueryOpenCircuit
			// 
			this.btn_QueryOpenCircuit.Location = new System.Drawing.Point(8, 56);
			this.btn_QueryOpenCircuit.Name = "btn_QueryOpenCircuit";
			this.btn_QueryOpenCircuit.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryOpenCircuit.TabIndex = 174;
			this.btn_QueryOpenCircuit.Text = "Open Circuit?";
			this.btn_QueryOpenCircuit.Click += new System.EventHandler(this.btn_QueryOpenCircuit_Click);
			// 
			// jaNein_LoadIncrease
			// 
			this.jaNein_LoadIncrease.Location = new System.Drawing.Point(131, 96);
			this.jaNein_LoadIncrease.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_LoadIncrease.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_LoadIncrease.Name = "jaNein_LoadIncrease";
			this.jaNein_LoadIncrease.Size = new System.Drawing.Size(40, 21);
			this.jaNein_LoadIncrease.TabIndex = 179;
			this.jaNein_LoadIncrease.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_LoadIncrease.Valid = false;
			this.jaNein_LoadIncrease.ValidEnable = false;
			this.jaNein_LoadIncrease.Wert = false;
			// 
			// jaNein_OpenCircuit
			// 
			this.jaNein_OpenCircuit.Location = new System.Drawing.Point(131, 55);
			this.jaNein_OpenCircuit.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_OpenCircuit.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_OpenCircuit.Name = "jaNein_OpenCircuit";
			this.jaNein_OpenCircuit.Size = new System.Drawing.Size(40, 21);
			this.jaNein_OpenCircuit.TabIndex = 175;
			this.jaNein_OpenCircuit.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_OpenCircuit.Valid = false;
			this.jaNein_OpenCircuit.ValidEnable = false;
			this.jaNein_OpenCircuit.Wert = false;
			// 
			// btn_QueryLoadIncrease
			// 
			this.btn_QueryLoadIncrease.Location = new System.Drawing.Point(8, 96);
			this.btn_QueryLoadIncrease.Name = "btn_QueryLoadIncrease";
			this.btn_QueryLoadIncrease.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryLoadIncrease.TabIndex = 178;
			this.btn_QueryLoadIncrease.Text = "Load Increase?";
			this.btn_QueryLoadIncrease.Click += new System.EventHandler(this.btn_QueryLoadIncrease_Click);
			// 
			// btn_QueryLoadDecrease
			// 
			this.btn_QueryLoadDecrease.Location = new System.Drawing.Point(8, 76);
			this.btn_QueryLoadDecrease.Name = "btn_QueryLoadDecrease";
			this.btn_QueryLoadDecrease.Size = new System.Drawing.Size(119, 21);
			this.btn_QueryLoadDecrease.TabIndex = 176;
			this.btn_QueryLoadDecrease.Text = "Load Decrease?";
			this.btn_QueryLoadDecrease.Click += new System.EventHandler(this.btn_QueryLoadDecrease_Click);
			// 
			// jaNein_LoadDecrease
			// 
			this.jaNein_LoadDecrease.Location = new System.Drawing.Point(131, 76);
			this.jaNein_LoadDecrease.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_LoadDecrease.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_LoadDecrease.Name = "jaNein_LoadDecrease";
			this.jaNein_LoadDecrease.Size = new System.Drawing.Size(40, 21);
			this.jaNein_LoadDecrease.TabIndex = 177;
			this.jaNein_LoadDecrease.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_LoadDecrease.Valid = false;
			this.jaNein_LoadDecrease.ValidEnable = false;
			this.jaNein_LoadDecrease.Wert = false;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(346, 452);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Gear Type";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.check_Type7);
			this.groupBox3.Controls.Add(this.check_Type6);
			this.groupBox3.Controls.Add(this.check_Type5);
			this.groupBox3.Controls.Add(this.check_Type4);
			this.groupBox3.Controls.Add(this.check_Type3);
			this.groupBox3.Controls.Add(this.check_Type2);
			this.groupBox3.Controls.Add(this.check_Type1);
			this.groupBox3.Controls.Add(this.check_Type0);
			this.groupBox3.Controls.Add(this.btn_GearType);
			this.groupBox3.Location = new System.Drawing.Point(4, 4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(336, 216);
			this.groupBox3.TabIndex = 159;
			this.groupBox3.TabStop = false;
			// 
			// check_Type7
			// 
			this.check_Type7.BackColor = System.Drawing.Color.Transparent;
			this.check_Type7.Location = new System.Drawing.Point(8, 191);
			this.check_Type7.Name = "check_Type7";
			this.check_Type7.Size = new System.Drawing.Size(64, 20);
			this.check_Type7.TabIndex = 144;
			this.check_Type7.Text = "unused";
			this.check_Type7.UseVisualStyleBackColor = false;
			// 
			// check_Type6
			// 
			this.check_Type6.BackColor = System.Drawing.Color.Transparent;
			this.check_Type6.Location = new System.Drawing.Point(8, 171);
			this.check_Type6.Name = "check_Type6";
			this.check_Type6.Size = new System.Drawing.Size(64, 20);
			this.check_Type6.TabIndex = 143;
			this.check_Type6.Text = "unused";
			this.check_Type6.UseVisualStyleBackColor = false;
			// 
			// check_Type5
			// 
			this.check_Type5.BackColor = System.Drawing.Color.Transparent;
			this.check_Type5.Location = new System.Drawing.Point(8, 151);
			this.check_Type5.Name = "check_Type5";
			this.check_Type5.Size = new System.Drawing.Size(64, 20);
			this.check_Type5.TabIndex = 142;
			this.check_Type5.Text = "unused";
			this.check_Type5.UseVisualStyleBackColor = false;
			// 
			// check_Type4
			// 
			this.check_Type4.BackColor = System.Drawing.Color.Transparent;
			this.check_Type4.Location = new System.Drawing.Point(8, 131);
			this.check_Type4.Name = "check_Type4";
			this.check_Type4.Size = new System.Drawing.Size(64, 20);
			this.check_Type4.TabIndex = 141;
			this.check_Type4.Text = "unused";
			this.check_Type4.UseVisualStyleBackColor = false;
			// 
			// check_Type3
			// 
			this.check_Type3.BackColor = System.Drawing.Color.Transparent;
			this.check_Type3.Location = new System.Drawing.Point(8, 99);
			this.check_Type3.Name = "check_Type3";
			this.check_Type3.Size = new System.Drawing.Size(164, 20);
			this.check_Type3.TabIndex = 140;
			this.check_Type3.Text = "DC supply possible";
			this.check_Type3.UseVisualStyleBackColor = false;
			// 
			// check_Type2
			// 
			this.check_Type2.BackColor = System.Drawing.Color.Transparent;
			this.check_Type2.Location = new System.Drawing.Point(8, 79);
			this.check_Type2.Name = "check_Type2";
			this.check_Type2.Size = new System.Drawing.Size(164, 20);
			this.check_Type2.TabIndex = 139;
			this.check_Type2.Text = "AC supply possible";
			this.check_Type2.UseVisualStyleBackColor = false;
			// 
			// check_Type1
			// 
			this.check_Type1.BackColor = System.Drawing.Color.Transparent;
			this.check_Type1.Location = new System.Drawing.Point(8, 59);
			this.check_Type1.Name = "check_Type1";
			this.check_Type1.Size = new System.Drawing.Size(164, 20);
			this.check_Type1.TabIndex = 138;
			this.check_Type1.Text = "LED module integrated";
			this.check_Type1.UseVisualStyleBackColor = false;
			// 
			// check_Type0
			// 
			this.check_Type0.BackColor = System.Drawing.Color.Transparent;
			this.check_Type0.Location = new System.Drawing.Point(8, 39);
			this.check_Type0.Name = "check_Type0";
			this.check_Type0.Size = new System.Drawing.Size(164, 20);
			this.check_Type0.TabIndex = 137;
			this.check_Type0.Text = "LED power supply integrated";
			this.check_Type0.UseVisualStyleBackColor = false;
			// 
			// btn_GearType
			// 
			this.btn_GearType.Location = new System.Drawing.Point(8, 12);
			this.btn_GearType.Name = "btn_GearType";
			this.btn_GearType.Size = new System.Drawing.Size(96, 21);
			this.btn_GearType.TabIndex = 125;
			this.btn_GearType.Text = "Query Gear Type";
			this.btn_GearType.Click += new System.EventHandler(this.btn_GearType_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.groupBox15);
			this.tabPage4.Controls.Add(this.groupBox4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(346, 452);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Operation Modes";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.check_PossibleModes7);
			this.groupBox15.Controls.Add(this.check_PossibleModes6);
			this.groupBox15.Controls.Add(this.check_PossibleModes5);
			this.groupBox15.Controls.Add(this.check_PossibleModes4);
			this.groupBox15.Controls.Add(this.check_PossibleModes3);
			this.groupBox15.Controls.Add(this.check_PossibleModes2);
			this.groupBox15.Controls.Add(this.check_PossibleModes1);
			this.groupBox15.Controls.Add(this.check_PossibleModes0);
			this.groupBox15.Controls.Add(this.btn_PossibleOperatingModes);
			this.groupBox15.Location = new System.Drawing.Point(4, 4);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(336, 220);
			this.groupBox15.TabIndex = 162;
			this.groupBox15.TabStop = false;
			// 
			// check_PossibleModes7
			// 
			this.check_PossibleModes7.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes7.Location = new System.Drawing.Point(8, 191);
			this.check_PossibleModes7.Name = "check_PossibleModes7";
			this.check_PossibleModes7.Size = new System.Drawing.Size(64, 20);
			this.check_PossibleModes7.TabIndex = 144;
			this.check_PossibleModes7.Text = "unused";
			this.check_PossibleModes7.UseVisualStyleBackColor = false;
			// 
			// check_PossibleModes6
			// 
			this.check_PossibleModes6.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes6.Location = new System.Drawing.Point(8, 171);
			this.check_PossibleModes6.Name = "check_PossibleModes6";
			this.check_PossibleModes6.Size = new System.Drawing.Size(64, 20);
			this.check_PossibleModes6.TabIndex = 143;
			this.check_PossibleModes6.Text = "unused";
			this.check_PossibleModes6.UseVisualStyleBackColor = false;
			// 
			// check_PossibleModes5
			// 
			this.check_PossibleModes5.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes5.Location = new System.Drawing.Point(8, 151);
			this.check_PossibleModes5.Name = "check_PossibleModes5";
			this.check_PossibleModes5.Size = new System.Drawing.Size(64, 20);
			this.check_PossibleModes5.TabIndex = 142;
			this.check_PossibleModes5.Text = "unused";
			this.check_PossibleModes5.UseVisualStyleBackColor = false;
			// 
			// check_PossibleModes4
			// 
			this.check_PossibleModes4.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes4.Location = new System.Drawing.Point(8, 131);
			this.check_PossibleModes4.Name = "check_PossibleModes4";
			this.check_PossibleModes4.Size = new System.Drawing.Size(208, 20);
			this.check_PossibleModes4.TabIndex = 141;
			this.check_PossibleModes4.Text = "unused";
			this.check_PossibleModes4.UseVisualStyleBackColor = false;
			// 
			// check_PossibleModes3
			// 
			this.check_PossibleModes3.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes3.Location = new System.Drawing.Point(8, 99);
			this.check_PossibleModes3.Name = "check_PossibleModes3";
			this.check_PossibleModes3.Size = new System.Drawing.Size(152, 20);
			this.check_PossibleModes3.TabIndex = 140;
			this.check_PossibleModes3.Text = "high current pulse mode";
			this.check_PossibleModes3.UseVisualStyleBackColor = false;
			// 
			// check_PossibleModes2
			// 
			this.check_PossibleModes2.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes2.Location = new System.Drawing.Point(8, 79);
			this.check_PossibleModes2.Name = "check_PossibleModes2";
			this.check_PossibleModes2.Size = new System.Drawing.Size(152, 20);
			this.check_PossibleModes2.TabIndex = 139;
			this.check_PossibleModes2.Text = "output is current controlled";
			this.check_PossibleModes2.UseVisualStyleBackColor = false;
			// 
			// check_PossibleModes1
			// 
			this.check_PossibleModes1.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes1.Location = new System.Drawing.Point(8, 59);
			this.check_PossibleModes1.Name = "check_PossibleModes1";
			this.check_PossibleModes1.Size = new System.Drawing.Size(152, 20);
			this.check_PossibleModes1.TabIndex = 138;
			this.check_PossibleModes1.Text = "AM mode is possible";
			this.check_PossibleModes1.UseVisualStyleBackColor = false;
			// 
			// check_PossibleModes0
			// 
			this.check_PossibleModes0.BackColor = System.Drawing.Color.Transparent;
			this.check_PossibleModes0.Location = new System.Drawing.Point(8, 39);
			this.check_PossibleModes0.Name = "check_PossibleModes0";
			this.check_PossibleModes0.Size = new System.Drawing.Size(152, 20);
			this.check_PossibleModes0.TabIndex = 137;
			this.check_PossibleModes0.Text = "PWM mode is possible";
			this.check_PossibleModes0.UseVisualStyleBackColor = false;
			// 
			// btn_PossibleOperatingModes
			// 
			this.btn_PossibleOperatingModes.Location = new System.Drawing.Point(8, 12);
			this.btn_PossibleOperatingModes.Name = "btn_PossibleOperatingModes";
			this.btn_PossibleOperatingModes.Size = new System.Drawing.Size(176, 21);
			this.btn_PossibleOperatingModes.TabIndex = 125;
			this.btn_PossibleOperatingModes.Text = "Query Possible Operation Modes";
			this.btn_PossibleOperatingModes.Click += new System.EventHandler(this.btn_PossibleOperatingModes_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.check_Modes7);
			this.groupBox4.Controls.Add(this.check_Modes6);
			this.groupBox4.Controls.Add(this.check_Modes5);
			this.groupBox4.Controls.Add(this.check_Modes4);
			this.groupBox4.Controls.Add(this.check_Modes3);
			this.groupBox4.Controls.Add(this.check_Modes2);
			this.groupBox4.Controls.Add(this.check_Modes1);
			this.groupBox4.Controls.Add(this.check_Modes0);
			this.groupBox4.Controls.Add(this.btn_OperatingModes);
			this.groupBox4.Location = new System.Drawing.Point(4, 224);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(336, 220);
			this.groupBox4.TabIndex = 161;
			this.groupBox4.TabStop = false;
			// 
			// check_Modes7
			// 
			this.check_Modes7.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes7.Location = new System.Drawing.Point(8, 191);
			this.check_Modes7.Name = "check_Modes7";
			this.check_Modes7.Size = new System.Drawing.Size(64, 20);
			this.check_Modes7.TabIndex = 144;
			this.check_Modes7.Text = "unused";
			this.check_Modes7.UseVisualStyleBackColor = false;
			// 
			// check_Modes6
			// 
			this.check_Modes6.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes6.Location = new System.Drawing.Point(8, 171);
			this.check_Modes6.Name = "check_Modes6";
			this.check_Modes6.Size = new System.Drawing.Size(64, 20);
			this.check_Modes6.TabIndex = 143;
			this.check_Modes6.Text = "unused";
			this.check_Modes6.UseVisualStyleBackColor = false;
			// 
			// check_Modes5
			// 
			this.check_Modes5.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes5.Location = new System.Drawing.Point(8, 151);
			this.check_Modes5.Name = "check_Modes5";
			this.check_Modes5.Size = new System.Drawing.Size(64, 20);
			this.check_Modes5.TabIndex = 142;
			this.check_Modes5.Text = "unused";
			this.check_Modes5.UseVisualStyleBackColor = false;
			// 
			// check_Modes4
			// 
			this.check_Modes4.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes4.Location = new System.Drawing.Point(8, 131);
			this.check_Modes4.Name = "check_Modes4";
			this.check_Modes4.Size = new System.Drawing.Size(208, 20);
			this.check_Modes4.TabIndex = 141;
			this.check_Modes4.Text = "Non-logarithmic dimming curve active";
			this.check_Modes4.UseVisualStyleBackColor = false;
			// 
			// check_Modes3
			// 
			this.check_Modes3.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes3.Location = new System.Drawing.Point(8, 99);
			this.check_Modes3.Name = "check_Modes3";
			this.check_Modes3.Size = new System.Drawing.Size(192, 20);
			this.check_Modes3.TabIndex = 140;
			this.check_Modes3.Text = "high current pulse mode is active";
			this.check_Modes3.UseVisualStyleBackColor = false;
			// 
			// check_Modes2
			// 
			this.check_Modes2.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes2.Location = new System.Drawing.Point(8, 79);
			this.check_Modes2.Name = "check_Modes2";
			this.check_Modes2.Size = new System.Drawing.Size(152, 20);
			this.check_Modes2.TabIndex = 139;
			this.check_Modes2.Text = "output is current controlled";
			this.check_Modes2.UseVisualStyleBackColor = false;
			// 
			// check_Modes1
			// 
			this.check_Modes1.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes1.Location = new System.Drawing.Point(8, 59);
			this.check_Modes1.Name = "check_Modes1";
			this.check_Modes1.Size = new System.Drawing.Size(152, 20);
			this.check_Modes1.TabIndex = 138;
			this.check_Modes1.Text = "AM mode active";
			this.check_Modes1.UseVisualStyleBackColor = false;
			// 
			// check_Modes0
			// 
			this.check_Modes0.BackColor = System.Drawing.Color.Transparent;
			this.check_Modes0.Location = new System.Drawing.Point(8, 39);
			this.check_Modes0.Name = "check_Modes0";
			this.check_Modes0.Size = new System.Drawing.Size(152, 20);
			this.check_Modes0.TabIndex = 137;
			this.check_Modes0.Text = "PWM mode active";
			this.check_Modes0.UseVisualStyleBackColor = false;
			// 
			// btn_OperatingModes
			// 
			this.btn_OperatingModes.Location = new System.Drawing.Point(8, 12);
			this.btn_OperatingModes.Name = "btn_OperatingModes";
			this.btn_OperatingModes.Size = new System.Drawing.Size(136, 21);
			this.btn_OperatingModes.TabIndex = 125;
			this.btn_OperatingModes.Text = "Query Operation Modes";
			this.btn_OperatingModes.Click += new System.EventHandler(this.btn_QueryOperatingModes_Click);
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
			this.byteControl1.Wert = ((byte)(0));
			// 
			// ConsolePart207Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tabControl1);
			this.Name = "ConsolePart207Control";
			this.Size = new System.Drawing.Size(354, 478);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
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
		private System.Windows.Forms.GroupBox groupBox9;
		private DaliCommunication.Controls.HighByteControl2 selector;
		private System.Windows.Forms.Button btn_Reference;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button btn_QueryFeatures;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button btn_QueryLoadDecrease;
		private System.Windows.Forms.Button btn_QueryOpenCircuit;
		private System.Windows.Forms.Button btn_QueryShortCircuit;
		private System.Windows.Forms.Button btn_QueryFailure;
		private System.Windows.Forms.Button btn_QueryProtectorActive;
		private System.Windows.Forms.Button btn_QueryThermalShut;
		private System.Windows.Forms.Button btn_QueryThermalOverload;
		private System.Windows.Forms.Button btn_QueryReferenceFailed;
		private System.Windows.Forms.Button btn_QueryReferenceRunning;
		private System.Windows.Forms.Button btn_QueryLoadIncrease;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_QueryProtectorEnabled;
		private System.Windows.Forms.Button btn_DisableCurrentProtector;
		private System.Windows.Forms.Button btn_EnableCurrentProtector;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btn_QueryVersion;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox check_Type7;
		private System.Windows.Forms.CheckBox check_Type6;
		private System.Windows.Forms.CheckBox check_Type5;
		private System.Windows.Forms.CheckBox check_Type4;
		private System.Windows.Forms.CheckBox check_Type3;
		private System.Windows.Forms.CheckBox check_Type2;
		private System.Windows.Forms.CheckBox check_Type1;
		private System.Windows.Forms.CheckBox check_Type0;
		private System.Windows.Forms.Button btn_GearType;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.CheckBox check_PossibleModes7;
		private System.Windows.Forms.CheckBox check_PossibleModes6;
		private System.Windows.Forms.CheckBox check_PossibleModes5;
		private System.Windows.Forms.CheckBox check_PossibleModes4;
		private System.Windows.Forms.CheckBox check_PossibleModes3;
		private System.Windows.Forms.CheckBox check_PossibleModes2;
		private System.Windows.Forms.CheckBox check_PossibleModes1;
		private System.Windows.Forms.CheckBox check_PossibleModes0;
		private System.Windows.Forms.Button btn_PossibleOperatingModes;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox check_Modes7;
		private System.Windows.Forms.CheckBox check_Modes6;
		private System.Windows.Forms.CheckBox check_Modes5;
		private System.Windows.Forms.CheckBox check_Modes4;
		private System.Windows.Forms.CheckBox check_Modes3;
		private System.Windows.Forms.CheckBox check_Modes2;
		private System.Windows.Forms.CheckBox check_Modes1;
		private System.Windows.Forms.CheckBox check_Modes0;
		private System.Windows.Forms.Button btn_OperatingModes;
		private Common.Controls.IntControl dec_FastFadeTime;
		private System.Windows.Forms.Label label_FastFadeTimeInfo;
		private System.Windows.Forms.Button btn_QueryFastFadeTime;
		private System.Windows.Forms.Button btn_StoreFastFadeTime;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox5;
		private Common.Controls.IntControl dec_MinFastFadeTime;
		private System.Windows.Forms.Label label_MinFastFadeTimeInfo;
		private System.Windows.Forms.Button btn_QueryMinFastFadeTime;
		private System.Windows.Forms.Label label2;
		private Common.Controls.ByteControl byte_Version;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button btn_QueryDimmingCurve;
		private System.Windows.Forms.Label label1;
		private Common.Controls.ByteControl byte_DimmingCurve;
		private System.Windows.Forms.Button btn_StoreDimmingCurve;
		private Common.Controls.JaNeinControl jaNein_ReferenceRunning;
		private Common.Controls.JaNeinControl jaNein_ProtectorEnabled;
		private Common.Controls.JaNeinControl jaNein_ReferenceFailed;
		private Common.Controls.JaNeinControl jaNein_ThermalOverload;
		private Common.Controls.JaNeinControl jaNein_ThermalShut;
		private Common.Controls.JaNeinControl jaNein_ShortCircuit;
		private Common.Controls.JaNeinControl jaNein_ProtectorActive;
		private Common.Controls.JaNeinControl jaNein_OpenCircuit;
		private Common.Controls.JaNeinControl jaNein_LoadIncrease;
		private Common.Controls.JaNeinControl jaNein_LoadDecrease;
		private System.Windows.Forms.CheckBox check_Feature7;
		private System.Windows.Forms.CheckBox check_Feature6;
		private System.Windows.Forms.CheckBox check_Feature5;
		private System.Windows.Forms.CheckBox check_Feature4;
		private System.Windows.Forms.CheckBox check_Feature3;
		private System.Windows.Forms.CheckBox check_Feature2;
		private System.Windows.Forms.CheckBox check_Feature1;
		private System.Windows.Forms.CheckBox check_Feature0;
		private System.Windows.Forms.CheckBox check_Error7;
		private System.Windows.Forms.CheckBox check_Error6;
		private System.Windows.Forms.CheckBox check_Error5;
		private System.Windows.Forms.CheckBox check_Error4;
		private System.Windows.Forms.CheckBox check_Error3;
		private System.Windows.Forms.CheckBox check_Error2;
		private System.Windows.Forms.CheckBox check_Error1;
		private System.Windows.Forms.CheckBox check_Error0;
		private Common.Controls.JaNeinControl jaNeinControl1;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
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
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		private Common.Controls.JaNeinControl jaNeinControl2;
		private System.Windows.Forms.GroupBox groupBox14;
		private Common.Controls.ByteControl byteControl1;
		private System.Windows.Forms.Button button10;
	}
}
