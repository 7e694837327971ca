namespace DaliApplication.Forms
{
    partial class EmergencyLightProfilForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.groupBox_Profil = new System.Windows.Forms.GroupBox();
			this.groupBox_FunctionTest = new System.Windows.Forms.GroupBox();
			this.groupBox_DurationTest = new System.Windows.Forms.GroupBox();
			this.label_Profil = new System.Windows.Forms.Label();
			this.comboBox_Title = new System.Windows.Forms.ComboBox();
			this.btn_RenameProfil = new System.Windows.Forms.Button();
			this.btn_AddProfil = new System.Windows.Forms.Button();
			this.btn_CopyProfil = new System.Windows.Forms.Button();
			this.btn_DeleteProfil = new System.Windows.Forms.Button();
			this.checkBox_FunctionTest = new System.Windows.Forms.CheckBox();
			this.label_FunctionTestInterval = new System.Windows.Forms.Label();
			this.numericUpDown_FunctionTestInterval = new System.Windows.Forms.NumericUpDown();
			this.label_FunctionTestIntervalDays = new System.Windows.Forms.Label();
			this.checkBox_FunctionTestStart = new System.Windows.Forms.CheckBox();
			this.dateTimePicker_FunctionTestStartDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_FunctionTestStartTime = new System.Windows.Forms.DateTimePicker();
			this.checkBox_FunctionTestFirstAuto = new System.Windows.Forms.CheckBox();
			this.checkBox_DurationTest = new System.Windows.Forms.CheckBox();
			this.label_DurationTestInterval = new System.Windows.Forms.Label();
			this.numericUpDown_DurationTestIntervalMonth = new System.Windows.Forms.NumericUpDown();
			this.label_DurationTestIntervalMonth = new System.Windows.Forms.Label();
			this.numericUpDown_DurationTestIntervalDays = new System.Windows.Forms.NumericUpDown();
			this.label_DurationTestIntervalDays = new System.Windows.Forms.Label();
			this.checkBox_TestWindow = new System.Windows.Forms.CheckBox();
			this.numericUpDown_TestWindowHour = new System.Windows.Forms.NumericUpDown();
			this.label_TestWindowHour = new System.Windows.Forms.Label();
			this.numericUpDown_TestWindowMinute = new System.Windows.Forms.NumericUpDown();
			this.label_TestWindowMinute = new System.Windows.Forms.Label();
			this.checkBox_DurationTestStart = new System.Windows.Forms.CheckBox();
			this.dateTimePicker_DurationTestStartDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_DurationTestStartTime = new System.Windows.Forms.DateTimePicker();
			this.checkBox_DurationTestFirstAuto = new System.Windows.Forms.CheckBox();
			this.btn_Ok = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.groupBox_Profil.SuspendLayout();
			this.groupBox_FunctionTest.SuspendLayout();
			this.groupBox_DurationTest.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FunctionTestInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DurationTestIntervalMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DurationTestIntervalDays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestWindowHour)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestWindowMinute)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox_Profil
			// 
			this.groupBox_Profil.Controls.Add(this.label_Profil);
			this.groupBox_Profil.Controls.Add(this.comboBox_Title);
			this.groupBox_Profil.Controls.Add(this.btn_RenameProfil);
			this.groupBox_Profil.Controls.Add(this.btn_AddProfil);
			this.groupBox_Profil.Controls.Add(this.btn_CopyProfil);
			this.groupBox_Profil.Controls.Add(this.btn_DeleteProfil);
			this.groupBox_Profil.Location = new System.Drawing.Point(12, 4);
			this.groupBox_Profil.Name = "groupBox_Profil";
			this.groupBox_Profil.Size = new System.Drawing.Size(536, 60);
			this.groupBox_Profil.TabIndex = 0;
			this.groupBox_Profil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_Profil.TabStop = false;
			// 
			// groupBox_FunctionTest
			// 
			this.groupBox_FunctionTest.Controls.Add(this.checkBox_FunctionTest);
			this.groupBox_FunctionTest.Controls.Add(this.label_FunctionTestInterval);
			this.groupBox_FunctionTest.Controls.Add(this.numericUpDown_FunctionTestInterval);
			this.groupBox_FunctionTest.Controls.Add(this.label_FunctionTestIntervalDays);
			this.groupBox_FunctionTest.Controls.Add(this.checkBox_FunctionTestStart);
			this.groupBox_FunctionTest.Controls.Add(this.dateTimePicker_FunctionTestStartDate);
			this.groupBox_FunctionTest.Controls.Add(this.dateTimePicker_FunctionTestStartTime);
			this.groupBox_FunctionTest.Controls.Add(this.checkBox_FunctionTestFirstAuto);
			this.groupBox_FunctionTest.Location = new System.Drawing.Point(12, 70);
			this.groupBox_FunctionTest.Name = "groupBox_FunctionTest";
			this.groupBox_FunctionTest.Size = new System.Drawing.Size(536, 110);
			this.groupBox_FunctionTest.TabIndex = 1;
			this.groupBox_FunctionTest.Text = "Function Tests";
			this.groupBox_FunctionTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_FunctionTest.TabStop = false;
			// 
			// groupBox_DurationTest
			// 
			this.groupBox_DurationTest.Controls.Add(this.checkBox_DurationTest);
			this.groupBox_DurationTest.Controls.Add(this.label_DurationTestInterval);
			this.groupBox_DurationTest.Controls.Add(this.numericUpDown_DurationTestIntervalMonth);
			this.groupBox_DurationTest.Controls.Add(this.label_DurationTestIntervalMonth);
			this.groupBox_DurationTest.Controls.Add(this.numericUpDown_DurationTestIntervalDays);
			this.groupBox_DurationTest.Controls.Add(this.label_DurationTestIntervalDays);
			this.groupBox_DurationTest.Controls.Add(this.checkBox_TestWindow);
			this.groupBox_DurationTest.Controls.Add(this.numericUpDown_TestWindowHour);
			this.groupBox_DurationTest.Controls.Add(this.label_TestWindowHour);
			this.groupBox_DurationTest.Controls.Add(this.numericUpDown_TestWindowMinute);
			this.groupBox_DurationTest.Controls.Add(this.label_TestWindowMinute);
			this.groupBox_DurationTest.Controls.Add(this.checkBox_DurationTestStart);
			this.groupBox_DurationTest.Controls.Add(this.dateTimePicker_DurationTestStartDate);
			this.groupBox_DurationTest.Controls.Add(this.dateTimePicker_DurationTestStartTime);
			this.groupBox_DurationTest.Controls.Add(this.checkBox_DurationTestFirstAuto);
			this.groupBox_DurationTest.Location = new System.Drawing.Point(12, 186);
			this.groupBox_DurationTest.Name = "groupBox_DurationTest";
			this.groupBox_DurationTest.Size = new System.Drawing.Size(536, 140);
			this.groupBox_DurationTest.TabIndex = 2;
			this.groupBox_DurationTest.Text = "Duration Tests";
			this.groupBox_DurationTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_DurationTest.TabStop = false;
			// 
			// label_Profil
			// 
			this.label_Profil.Location = new System.Drawing.Point(8, 22);
			this.label_Profil.Name = "label_Profil";
			this.label_Profil.Size = new System.Drawing.Size(140, 20);
			this.label_Profil.TabIndex = 0;
			this.label_Profil.Text = "Emergency light profile";
			this.label_Profil.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBox_Title
			// 
			this.comboBox_Title.Location = new System.Drawing.Point(152, 22);
			this.comboBox_Title.Name = "comboBox_Title";
			this.comboBox_Title.Size = new System.Drawing.Size(170, 21);
			this.comboBox_Title.TabIndex = 1;
			this.comboBox_Title.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Title.FormattingEnabled = true;
			this.comboBox_Title.SelectedIndexChanged += new System.EventHandler(this.comboBox_Title_SelectedIndexChanged);
			// 
			// btn_RenameProfil
			// 
			this.btn_RenameProfil.Location = new System.Drawing.Point(330, 20);
			this.btn_RenameProfil.Name = "btn_RenameProfil";
			this.btn_RenameProfil.Size = new System.Drawing.Size(44, 26);
			this.btn_RenameProfil.TabIndex = 2;
			this.btn_RenameProfil.Image = global::DaliProfessional_v3.Properties.Resources.Button_Replace;
			this.btn_RenameProfil.UseVisualStyleBackColor = true;
			this.btn_RenameProfil.Click += new System.EventHandler(this.btn_RenameProfil_Click);
			// 
			// btn_AddProfil
			// 
			this.btn_AddProfil.Location = new System.Drawing.Point(378, 20);
			this.btn_AddProfil.Name = "btn_AddProfil";
			this.btn_AddProfil.Size = new System.Drawing.Size(44, 26);
			this.btn_AddProfil.TabIndex = 3;
			this.btn_AddProfil.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemAdd;
			this.btn_AddProfil.UseVisualStyleBackColor = true;
			this.btn_AddProfil.Click += new System.EventHandler(this.btn_AddProfil_Click);
			// 
			// btn_CopyProfil
			// 
			this.btn_CopyProfil.Location = new System.Drawing.Point(426, 20);
			this.btn_CopyProfil.Name = "btn_CopyProfil";
			this.btn_CopyProfil.Size = new System.Drawing.Size(44, 26);
			this.btn_CopyProfil.TabIndex = 4;
			this.btn_CopyProfil.Image = global::DaliProfessional_v3.Properties.Resources.Button_Copy1;
			this.btn_CopyProfil.UseVisualStyleBackColor = true;
			this.btn_CopyProfil.Click += new System.EventHandler(this.btn_CopyProfil_Click);
			// 
			// btn_DeleteProfil
			// 
			this.btn_DeleteProfil.Location = new System.Drawing.Point(474, 20);
			this.btn_DeleteProfil.Name = "btn_DeleteProfil";
			this.btn_DeleteProfil.Size = new System.Drawing.Size(44, 26);
			this.btn_DeleteProfil.TabIndex = 5;
			this.btn_DeleteProfil.Image = global::DaliProfessional_v3.Properties.Resources.Button_ItemDelete;
			this.btn_DeleteProfil.UseVisualStyleBackColor = true;
			this.btn_DeleteProfil.Click += new System.EventHandler(this.btn_DeleteProfil_Click);
			// 
			// checkBox_FunctionTest
			// 
			this.checkBox_FunctionTest.Location = new System.Drawing.Point(12, 22);
			this.checkBox_FunctionTest.Name = "checkBox_FunctionTest";
			this.checkBox_FunctionTest.Size = new System.Drawing.Size(150, 20);
			this.checkBox_FunctionTest.TabIndex = 0;
			this.checkBox_FunctionTest.Text = "Active";
			this.checkBox_FunctionTest.UseVisualStyleBackColor = true;
			this.checkBox_FunctionTest.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// label_FunctionTestInterval
			// 
			this.label_FunctionTestInterval.Location = new System.Drawing.Point(12, 50);
			this.label_FunctionTestInterval.Name = "label_FunctionTestInterval";
			this.label_FunctionTestInterval.Size = new System.Drawing.Size(104, 20);
			this.label_FunctionTestInterval.TabIndex = 1;
			this.label_FunctionTestInterval.Text = "Interval";
			// 
			// numericUpDown_FunctionTestInterval
			// 
			this.numericUpDown_FunctionTestInterval.Location = new System.Drawing.Point(120, 48);
			this.numericUpDown_FunctionTestInterval.Name = "numericUpDown_FunctionTestInterval";
			this.numericUpDown_FunctionTestInterval.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown_FunctionTestInterval.TabIndex = 2;
			this.numericUpDown_FunctionTestInterval.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDown_FunctionTestInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_FunctionTestInterval.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// label_FunctionTestIntervalDays
			// 
			this.label_FunctionTestIntervalDays.Location = new System.Drawing.Point(196, 50);
			this.label_FunctionTestIntervalDays.Name = "label_FunctionTestIntervalDays";
			this.label_FunctionTestIntervalDays.Size = new System.Drawing.Size(80, 20);
			this.label_FunctionTestIntervalDays.TabIndex = 3;
			this.label_FunctionTestIntervalDays.Text = "Day(s)";
			// 
			// checkBox_FunctionTestStart
			// 
			this.checkBox_FunctionTestStart.Location = new System.Drawing.Point(12, 78);
			this.checkBox_FunctionTestStart.Name = "checkBox_FunctionTestStart";
			this.checkBox_FunctionTestStart.Size = new System.Drawing.Size(104, 20);
			this.checkBox_FunctionTestStart.TabIndex = 4;
			this.checkBox_FunctionTestStart.Text = "Date - start";
			this.checkBox_FunctionTestStart.UseVisualStyleBackColor = true;
			this.checkBox_FunctionTestStart.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// dateTimePicker_FunctionTestStartDate
			// 
			this.dateTimePicker_FunctionTestStartDate.Location = new System.Drawing.Point(120, 76);
			this.dateTimePicker_FunctionTestStartDate.Name = "dateTimePicker_FunctionTestStartDate";
			this.dateTimePicker_FunctionTestStartDate.Size = new System.Drawing.Size(110, 20);
			this.dateTimePicker_FunctionTestStartDate.TabIndex = 5;
			this.dateTimePicker_FunctionTestStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_FunctionTestStartDate.CustomFormat = "yyyy-MM-dd";
			this.dateTimePicker_FunctionTestStartDate.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// dateTimePicker_FunctionTestStartTime
			// 
			this.dateTimePicker_FunctionTestStartTime.Location = new System.Drawing.Point(236, 76);
			this.dateTimePicker_FunctionTestStartTime.Name = "dateTimePicker_FunctionTestStartTime";
			this.dateTimePicker_FunctionTestStartTime.Size = new System.Drawing.Size(70, 20);
			this.dateTimePicker_FunctionTestStartTime.TabIndex = 6;
			this.dateTimePicker_FunctionTestStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_FunctionTestStartTime.CustomFormat = "HH:mm";
			this.dateTimePicker_FunctionTestStartTime.ShowUpDown = true;
			this.dateTimePicker_FunctionTestStartTime.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// checkBox_FunctionTestFirstAuto
			// 
			this.checkBox_FunctionTestFirstAuto.Location = new System.Drawing.Point(320, 78);
			this.checkBox_FunctionTestFirstAuto.Name = "checkBox_FunctionTestFirstAuto";
			this.checkBox_FunctionTestFirstAuto.Size = new System.Drawing.Size(200, 20);
			this.checkBox_FunctionTestFirstAuto.TabIndex = 7;
			this.checkBox_FunctionTestFirstAuto.Text = "First test automatic";
			this.checkBox_FunctionTestFirstAuto.UseVisualStyleBackColor = true;
			this.checkBox_FunctionTestFirstAuto.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// checkBox_DurationTest
			// 
			this.checkBox_DurationTest.Location = new System.Drawing.Point(12, 22);
			this.checkBox_DurationTest.Name = "checkBox_DurationTest";
			this.checkBox_DurationTest.Size = new System.Drawing.Size(150, 20);
			this.checkBox_DurationTest.TabIndex = 0;
			this.checkBox_DurationTest.Text = "Active";
			this.checkBox_DurationTest.UseVisualStyleBackColor = true;
			this.checkBox_DurationTest.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// label_DurationTestInterval
			// 
			this.label_DurationTestInterval.Location = new System.Drawing.Point(12, 50);
			this.label_DurationTestInterval.Name = "label_DurationTestInterval";
			this.label_DurationTestInterval.Size = new System.Drawing.Size(104, 20);
			this.label_DurationTestInterval.TabIndex = 1;
			this.label_DurationTestInterval.Text = "Interval";
			// 
			// numericUpDown_DurationTestIntervalMonth
			// 
			this.numericUpDown_DurationTestIntervalMonth.Location = new System.Drawing.Point(120, 48);
			this.numericUpDown_DurationTestIntervalMonth.Name = "numericUpDown_DurationTestIntervalMonth";
			this.numericUpDown_DurationTestIntervalMonth.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown_DurationTestIntervalMonth.TabIndex = 2;
			this.numericUpDown_DurationTestIntervalMonth.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDown_DurationTestIntervalMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_DurationTestIntervalMonth.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// label_DurationTestIntervalMonth
			// 
			this.label_DurationTestIntervalMonth.Location = new System.Drawing.Point(196, 50);
			this.label_DurationTestIntervalMonth.Name = "label_DurationTestIntervalMonth";
			this.label_DurationTestIntervalMonth.Size = new System.Drawing.Size(80, 20);
			this.label_DurationTestIntervalMonth.TabIndex = 3;
			this.label_DurationTestIntervalMonth.Text = "Month(s)";
			// 
			// numericUpDown_DurationTestIntervalDays
			// 
			this.numericUpDown_DurationTestIntervalDays.Location = new System.Drawing.Point(280, 48);
			this.numericUpDown_DurationTestIntervalDays.Name = "numericUpDown_DurationTestIntervalDays";
			this.numericUpDown_DurationTestIntervalDays.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown_DurationTestIntervalDays.TabIndex = 4;
			this.numericUpDown_DurationTestIntervalDays.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numericUpDown_DurationTestIntervalDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_DurationTestIntervalDays.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// label_DurationTestIntervalDays
			// 
			this.label_DurationTestIntervalDays.Location = new System.Drawing.Point(356, 50);
			this.label_DurationTestIntervalDays.Name = "label_DurationTestIntervalDays";
			this.label_DurationTestIntervalDays.Size = new System.Drawing.Size(80, 20);
			this.label_DurationTestIntervalDays.TabIndex = 5;
			this.label_DurationTestIntervalDays.Text = "Day(s)";
			// 
			// checkBox_TestWindow
			// 
			this.checkBox_TestWindow.Location = new System.Drawing.Point(12, 78);
			this.checkBox_TestWindow.Name = "checkBox_TestWindow";
			this.checkBox_TestWindow.Size = new System.Drawing.Size(222, 20);
			this.checkBox_TestWindow.TabIndex = 6;
			this.checkBox_TestWindow.Text = "Duration Test Time Window";
			this.checkBox_TestWindow.UseVisualStyleBackColor = true;
			this.checkBox_TestWindow.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// numericUpDown_TestWindowHour
			// 
			this.numericUpDown_TestWindowHour.Location = new System.Drawing.Point(240, 76);
			this.numericUpDown_TestWindowHour.Name = "numericUpDown_TestWindowHour";
			this.numericUpDown_TestWindowHour.Size = new System.Drawing.Size(50, 20);
			this.numericUpDown_TestWindowHour.TabIndex = 7;
			this.numericUpDown_TestWindowHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.numericUpDown_TestWindowHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_TestWindowHour.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// label_TestWindowHour
			// 
			this.label_TestWindowHour.Location = new System.Drawing.Point(294, 78);
			this.label_TestWindowHour.Name = "label_TestWindowHour";
			this.label_TestWindowHour.Size = new System.Drawing.Size(60, 20);
			this.label_TestWindowHour.TabIndex = 8;
			this.label_TestWindowHour.Text = "Hour(s)";
			// 
			// numericUpDown_TestWindowMinute
			// 
			this.numericUpDown_TestWindowMinute.Location = new System.Drawing.Point(360, 76);
			this.numericUpDown_TestWindowMinute.Name = "numericUpDown_TestWindowMinute";
			this.numericUpDown_TestWindowMinute.Size = new System.Drawing.Size(50, 20);
			this.numericUpDown_TestWindowMinute.TabIndex = 9;
			this.numericUpDown_TestWindowMinute.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numericUpDown_TestWindowMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_TestWindowMinute.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// label_TestWindowMinute
			// 
			this.label_TestWindowMinute.Location = new System.Drawing.Point(414, 78);
			this.label_TestWindowMinute.Name = "label_TestWindowMinute";
			this.label_TestWindowMinute.Size = new System.Drawing.Size(80, 20);
			this.label_TestWindowMinute.TabIndex = 10;
			this.label_TestWindowMinute.Text = "Minute(s)";
			// 
			// checkBox_DurationTestStart
			// 
			this.checkBox_DurationTestStart.Location = new System.Drawing.Point(12, 106);
			this.checkBox_DurationTestStart.Name = "checkBox_DurationTestStart";
			this.checkBox_DurationTestStart.Size = new System.Drawing.Size(104, 20);
			this.checkBox_DurationTestStart.TabIndex = 11;
			this.checkBox_DurationTestStart.Text = "Date - start";
			this.checkBox_DurationTestStart.UseVisualStyleBackColor = true;
			this.checkBox_DurationTestStart.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// dateTimePicker_DurationTestStartDate
			// 
			this.dateTimePicker_DurationTestStartDate.Location = new System.Drawing.Point(120, 104);
			this.dateTimePicker_DurationTestStartDate.Name = "dateTimePicker_DurationTestStartDate";
			this.dateTimePicker_DurationTestStartDate.Size = new System.Drawing.Size(110, 20);
			this.dateTimePicker_DurationTestStartDate.TabIndex = 12;
			this.dateTimePicker_DurationTestStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_DurationTestStartDate.CustomFormat = "yyyy-MM-dd";
			this.dateTimePicker_DurationTestStartDate.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// dateTimePicker_DurationTestStartTime
			// 
			this.dateTimePicker_DurationTestStartTime.Location = new System.Drawing.Point(236, 104);
			this.dateTimePicker_DurationTestStartTime.Name = "dateTimePicker_DurationTestStartTime";
			this.dateTimePicker_DurationTestStartTime.Size = new System.Drawing.Size(70, 20);
			this.dateTimePicker_DurationTestStartTime.TabIndex = 13;
			this.dateTimePicker_DurationTestStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_DurationTestStartTime.CustomFormat = "HH:mm";
			this.dateTimePicker_DurationTestStartTime.ShowUpDown = true;
			this.dateTimePicker_DurationTestStartTime.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// checkBox_DurationTestFirstAuto
			// 
			this.checkBox_DurationTestFirstAuto.Location = new System.Drawing.Point(320, 106);
			this.checkBox_DurationTestFirstAuto.Name = "checkBox_DurationTestFirstAuto";
			this.checkBox_DurationTestFirstAuto.Size = new System.Drawing.Size(200, 20);
			this.checkBox_DurationTestFirstAuto.TabIndex = 14;
			this.checkBox_DurationTestFirstAuto.Text = "First test automatic";
			this.checkBox_DurationTestFirstAuto.UseVisualStyleBackColor = true;
			this.checkBox_DurationTestFirstAuto.CheckedChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// btn_Ok
			// 
			this.btn_Ok.Location = new System.Drawing.Point(12, 340);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(110, 34);
			this.btn_Ok.TabIndex = 3;
			this.btn_Ok.Text = "OK";
			this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Ok.UseVisualStyleBackColor = true;
			this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(438, 340);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(110, 34);
			this.btn_Cancel.TabIndex = 4;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// EmergencyLightProfilForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(560, 400);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox_Profil);
			this.Controls.Add(this.groupBox_FunctionTest);
			this.Controls.Add(this.groupBox_DurationTest);
			this.Controls.Add(this.btn_Ok);
			this.Controls.Add(this.btn_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmergencyLightProfilForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Emergency light profile";
			this.Load += new System.EventHandler(this.EmergencyLightProfilForm_Load);
			this.groupBox_Profil.ResumeLayout(false);
			this.groupBox_FunctionTest.ResumeLayout(false);
			this.groupBox_DurationTest.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FunctionTestInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DurationTestIntervalMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DurationTestIntervalDays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestWindowHour)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TestWindowMinute)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Profil;
        private System.Windows.Forms.GroupBox groupBox_FunctionTest;
        private System.Windows.Forms.GroupBox groupBox_DurationTest;
        private System.Windows.Forms.Label label_Profil;
        private System.Windows.Forms.ComboBox comboBox_Title;
        private System.Windows.Forms.Button btn_RenameProfil;
        private System.Windows.Forms.Button btn_AddProfil;
        private System.Windows.Forms.Button btn_CopyProfil;
        private System.Windows.Forms.Button btn_DeleteProfil;
        private System.Windows.Forms.CheckBox checkBox_FunctionTest;
        private System.Windows.Forms.Label label_FunctionTestInterval;
        private System.Windows.Forms.NumericUpDown numericUpDown_FunctionTestInterval;
        private System.Windows.Forms.Label label_FunctionTestIntervalDays;
        private System.Windows.Forms.CheckBox checkBox_FunctionTestStart;
        private System.Windows.Forms.DateTimePicker dateTimePicker_FunctionTestStartDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_FunctionTestStartTime;
        private System.Windows.Forms.CheckBox checkBox_FunctionTestFirstAuto;
        private System.Windows.Forms.CheckBox checkBox_DurationTest;
        private System.Windows.Forms.Label label_DurationTestInterval;
        private System.Windows.Forms.NumericUpDown numericUpDown_DurationTestIntervalMonth;
        private System.Windows.Forms.Label label_DurationTestIntervalMonth;
        private System.Windows.Forms.NumericUpDown numericUpDown_DurationTestIntervalDays;
        private System.Windows.Forms.Label label_DurationTestIntervalDays;
        private System.Windows.Forms.CheckBox checkBox_TestWindow;
        private System.Windows.Forms.NumericUpDown numericUpDown_TestWindowHour;
        private System.Windows.Forms.Label label_TestWindowHour;
        private System.Windows.Forms.NumericUpDown numericUpDown_TestWindowMinute;
        private System.Windows.Forms.Label label_TestWindowMinute;
        private System.Windows.Forms.CheckBox checkBox_DurationTestStart;
        private System.Windows.Forms.DateTimePicker dateTimePicker_DurationTestStartDate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_DurationTestStartTime;
        private System.Windows.Forms.CheckBox checkBox_DurationTestFirstAuto;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
