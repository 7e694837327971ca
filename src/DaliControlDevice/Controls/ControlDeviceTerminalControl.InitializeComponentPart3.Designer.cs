using Common;

namespace DaliControlDevice.Controls {
    public partial class ControlDeviceTerminalControl
    {
        private void InitializeComponentPart3()
        {
            this.byteControl_Resolution.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Resolution.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Resolution.Location = new System.Drawing.Point(288, 20);
            this.byteControl_Resolution.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Resolution.MaxWert = 255;
            this.byteControl_Resolution.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Resolution.MinWert = 0;
            this.byteControl_Resolution.Name = "byteControl_Resolution";
            this.byteControl_Resolution.ReadOnly = false;
            this.byteControl_Resolution.ShowDisableForMask = false;
            this.byteControl_Resolution.ShowInvalid = false;
            this.byteControl_Resolution.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Resolution.StartWithOne = false;
            this.byteControl_Resolution.TabIndex = 261;
            this.byteControl_Resolution.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Resolution.Valid = false;
            this.byteControl_Resolution.ValidEnable = false;
            this.byteControl_Resolution.Wert = 0;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label12.Location = new System.Drawing.Point(176, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(244, 12);
            this.label12.TabIndex = 259;
            // 
            // btn_Query16bitValue
            // 
            this.btn_Query16bitValue.Location = new System.Drawing.Point(180, 100);
            this.btn_Query16bitValue.Name = "btn_Query16bitValue";
            this.btn_Query16bitValue.Size = new System.Drawing.Size(96, 21);
            this.btn_Query16bitValue.TabIndex = 77;
            this.btn_Query16bitValue.Text = "Value 16 bit?";
            this.btn_Query16bitValue.Click += new System.EventHandler(this.btn_Query16bitValue_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label13.Location = new System.Drawing.Point(164, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(216, 12);
            this.label13.TabIndex = 79;
            // 
            // byteControl_8bitValue
            // 
            this.byteControl_8bitValue.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_8bitValue.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_8bitValue.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_8bitValue.DefaultWert = 0;
            this.byteControl_8bitValue.IgnoreInvalidValues = false;
            this.byteControl_8bitValue.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_8bitValue.InputMask = false;
            this.byteControl_8bitValue.InputMaskEnable = false;
            this.byteControl_8bitValue.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_8bitValue.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_8bitValue.Location = new System.Drawing.Point(288, 60);
            this.byteControl_8bitValue.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_8bitValue.MaxWert = 255;
            this.byteControl_8bitValue.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_8bitValue.MinWert = 0;
            this.byteControl_8bitValue.Name = "byteControl_8bitValue";
            this.byteControl_8bitValue.ReadOnly = true;
            this.byteControl_8bitValue.ShowDisableForMask = false;
            this.byteControl_8bitValue.ShowInvalid = false;
            this.byteControl_8bitValue.Size = new System.Drawing.Size(76, 20);
            this.byteControl_8bitValue.StartWithOne = false;
            this.byteControl_8bitValue.TabIndex = 75;
            this.byteControl_8bitValue.TextBackColor = System.Drawing.Color.White;
            this.byteControl_8bitValue.Valid = false;
            this.byteControl_8bitValue.ValidEnable = false;
            this.byteControl_8bitValue.Wert = 0;
            // 
            // btn_Query8bitValue
            // 
            this.btn_Query8bitValue.Location = new System.Drawing.Point(180, 60);
            this.btn_Query8bitValue.Name = "btn_Query8bitValue";
            this.btn_Query8bitValue.Size = new System.Drawing.Size(96, 21);
            this.btn_Query8bitValue.TabIndex = 74;
            this.btn_Query8bitValue.Text = "Value 8 bit?";
            this.btn_Query8bitValue.Click += new System.EventHandler(this.btn_Query8bitValue_Click);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label19.Location = new System.Drawing.Point(168, 64);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(212, 12);
            this.label19.TabIndex = 76;
            // 
            // tabPage_Configuration
            // 
            this.tabPage_Configuration.Controls.Add(this.groupBox7);
            this.tabPage_Configuration.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Configuration.Name = "tabPage_Configuration";
            this.tabPage_Configuration.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Configuration.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Configuration.TabIndex = 5;
            this.tabPage_Configuration.Text = "Instance Config";
            this.tabPage_Configuration.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btn_QueryEventFilter0_7);
            this.groupBox7.Controls.Add(this.btn_QueryEventFilter8_15);
            this.groupBox7.Controls.Add(this.btn_QueryEventFilter16_23);
            this.groupBox7.Controls.Add(this.label65);
            this.groupBox7.Controls.Add(this.label64);
            this.groupBox7.Controls.Add(this.byteControl_EventFilter_2);
            this.groupBox7.Controls.Add(this.byteControl_EventFilter_1);
            this.groupBox7.Controls.Add(this.byteControl_EventFilter_0);
            this.groupBox7.Controls.Add(this.btn_SetEventFilter);
            this.groupBox7.Controls.Add(this.btn_QueryEventFilter);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.bnt_QueryNextFeatureType);
            this.groupBox7.Controls.Add(this.byteControl_NextFeatureType);
            this.groupBox7.Controls.Add(this.label36);
            this.groupBox7.Controls.Add(this.btn_QueryFeatureType);
            this.groupBox7.Controls.Add(this.byteControl_FeatureType);
            this.groupBox7.Controls.Add(this.label35);
            this.groupBox7.Controls.Add(this.btn_QueryInstanceVersion);
            this.groupBox7.Controls.Add(this.byteControl_InstanceVersion);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.btn_SetEventSheme);
            this.groupBox7.Controls.Add(this.byteControl_InstanceGroup2);
            this.groupBox7.Controls.Add(this.btn_SetInstanceGroup2);
            this.groupBox7.Controls.Add(this.btn_QueryInstanceGroup2);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.byteControl_InstanceGroup1);
            this.groupBox7.Controls.Add(this.btn_SetInstanceGroup1);
            this.groupBox7.Controls.Add(this.btn_QueryInstanceGroup1);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.byteControl_PrimaryInstanceGroup);
            this.groupBox7.Controls.Add(this.btn_SetPrimaryInstanceGroup);
            this.groupBox7.Controls.Add(this.btn_QueryPrimaryInstanceGroup);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Controls.Add(this.byteControl_EventSheme);
            this.groupBox7.Controls.Add(this.btn_QueryEventSheme);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.byteControl_EventPriority);
            this.groupBox7.Controls.Add(this.btn_QueryChannelSize);
            this.groupBox7.Controls.Add(this.byteControl_ChannelSize);
            this.groupBox7.Controls.Add(this.btn_QueryInstanceType);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.byteControl_InstanceType);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.btn_SetEventPriority);
            this.groupBox7.Controls.Add(this.btn_QueryEventPriority);
            this.groupBox7.Controls.Add(this.label86);
            this.groupBox7.Controls.Add(this.label66);
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(492, 428);
            this.groupBox7.TabIndex = 260;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Configuration";
            // 
            // btn_QueryEventFilter0_7
            // 
            this.btn_QueryEventFilter0_7.Location = new System.Drawing.Point(292, 177);
            this.btn_QueryEventFilter0_7.Name = "btn_QueryEventFilter0_7";
            this.btn_QueryEventFilter0_7.Size = new System.Drawing.Size(76, 21);
            this.btn_QueryEventFilter0_7.TabIndex = 301;
            this.btn_QueryEventFilter0_7.Text = "0 - 7?";
            this.btn_QueryEventFilter0_7.Click += new System.EventHandler(this.btn_QueryEventFilter0_7_Click);
            // 
            // btn_QueryEventFilter8_15
            // 
            this.btn_QueryEventFilter8_15.Location = new System.Drawing.Point(207, 178);
            this.btn_QueryEventFilter8_15.Name = "btn_QueryEventFilter8_15";
            this.btn_QueryEventFilter8_15.Size = new System.Drawing.Size(76, 21);
            this.btn_QueryEventFilter8_15.TabIndex = 300;
            this.btn_QueryEventFilter8_15.Text = "8 - 15?";
            this.btn_QueryEventFilter8_15.Click += new System.EventHandler(this.btn_QueryEventFilter8_15_Click);
            // 
            // btn_QueryEventFilter16_23
            // 
            this.btn_QueryEventFilter16_23.Location = new System.Drawing.Point(125, 178);
            this.btn_QueryEventFilter16_23.Name = "btn_QueryEventFilter16_23";
            this.btn_QueryEventFilter16_23.Size = new System.Drawing.Size(76, 21);
            this.btn_QueryEventFilter16_23.TabIndex = 299;
            this.btn_QueryEventFilter16_23.Text = "16 - 23?";
            this.btn_QueryEventFilter16_23.Click += new System.EventHandler(this.btn_QueryEventFilter16_23_Click);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(207, 179);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(76, 19);
            this.label65.TabIndex = 297;
            this.label65.Text = "8 - 15";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(292, 179);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(78, 19);
            this.label64.TabIndex = 296;
            this.label64.Text = "0 - 7";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // byteControl_EventFilter_2
            // 
            this.byteControl_EventFilter_2.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_EventFilter_2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_EventFilter_2.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_EventFilter_2.DefaultWert = 0;
            this.byteControl_EventFilter_2.IgnoreInvalidValues = false;
            this.byteControl_EventFilter_2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_EventFilter_2.InputMask = true;
            this.byteControl_EventFilter_2.InputMaskEnable = true;
            this.byteControl_EventFilter_2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_EventFilter_2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_EventFilter_2.Location = new System.Drawing.Point(125, 199);
            this.byteControl_EventFilter_2.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_EventFilter_2.MaxWert = 255;
            this.byteControl_EventFilter_2.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_EventFilter_2.MinWert = 0;
            this.byteControl_EventFilter_2.Name = "byteControl_EventFilter_2";
            this.byteControl_EventFilter_2.ReadOnly = false;
            this.byteControl_EventFilter_2.ShowDisableForMask = false;
            this.byteControl_EventFilter_2.ShowInvalid = false;
            this.byteControl_EventFilter_2.Size = new System.Drawing.Size(76, 20);
            this.byteControl_EventFilter_2.StartWithOne = false;
            this.byteControl_EventFilter_2.TabIndex = 295;
            this.byteControl_EventFilter_2.TextBackColor = System.Drawing.Color.White;
            this.byteControl_EventFilter_2.Valid = false;
            this.byteControl_EventFilter_2.ValidEnable = false;
            this.byteControl_EventFilter_2.Wert = 0;
            // 
            // byteControl_EventFilter_1
            // 
            this.byteControl_EventFilter_1.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_EventFilter_1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_EventFilter_1.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_EventFilter_1.DefaultWert = 0;
            this.byteControl_EventFilter_1.IgnoreInvalidValues = false;
            this.byteControl_EventFilter_1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_EventFilter_1.InputMask = true;
            this.byteControl_EventFilter_1.InputMaskEnable = true;
            this.byteControl_EventFilter_1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_EventFilter_1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_EventFilter_1.Location = new System.Drawing.Point(207, 199);
            this.byteControl_EventFilter_1.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_EventFilter_1.MaxWert = 255;
            this.byteControl_EventFilter_1.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_EventFilter_1.MinWert = 0;
            this.byteControl_EventFilter_1.Name = "byteControl_EventFilter_1";
            this.byteControl_EventFilter_1.ReadOnly = false;
            this.byteControl_EventFilter_1.ShowDisableForMask = false;
            this.byteControl_EventFilter_1.ShowInvalid = false;
            this.byteControl_EventFilter_1.Size = new System.Drawing.Size(76, 20);
            this.byteControl_EventFilter_1.StartWithOne = false;
            this.byteControl_EventFilter_1.TabIndex = 294;
            this.byteControl_EventFilter_1.TextBackColor = System.Drawing.Color.White;
            this.byteControl_EventFilter_1.Valid = false;
            this.byteControl_EventFilter_1.ValidEnable = false;
            this.byteControl_EventFilter_1.Wert = 0;
            // 
            // byteControl_EventFilter_0
            // 
            this.byteControl_EventFilter_0.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_EventFilter_0.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_EventFilter_0.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_EventFilter_0.DefaultWert = 0;
            this.byteControl_EventFilter_0.IgnoreInvalidValues = false;
            this.byteControl_EventFilter_0.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_EventFilter_0.InputMask = true;
            this.byteControl_EventFilter_0.InputMaskEnable = true;
            this.byteControl_EventFilter_0.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_EventFilter_0.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_EventFilter_0.Location = new System.Drawing.Point(292, 199);
            this.byteControl_EventFilter_0.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_EventFilter_0.MaxWert = 255;
            this.byteControl_EventFilter_0.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_EventFilter_0.MinWert = 0;
            this.byteControl_EventFilter_0.Name = "byteControl_EventFilter_0";
            this.byteControl_EventFilter_0.ReadOnly = false;
            this.byteControl_EventFilter_0.ShowDisableForMask = false;
            this.byteControl_EventFilter_0.ShowInvalid = false;
            this.byteControl_EventFilter_0.Size = new System.Drawing.Size(76, 20);
            this.byteControl_EventFilter_0.StartWithOne = false;
            this.byteControl_EventFilter_0.TabIndex = 293;
            this.byteControl_EventFilter_0.TextBackColor = System.Drawing.Color.White;
            this.byteControl_EventFilter_0.Valid = false;
            this.byteControl_EventFilter_0.ValidEnable = false;
            this.byteControl_EventFilter_0.Wert = 0;
            // 
            // btn_SetEventFilter
            // 
            this.btn_SetEventFilter.Location = new System.Drawing.Point(376, 198);
            this.btn_SetEventFilter.Name = "btn_SetEventFilter";
            this.btn_SetEventFilter.Size = new System.Drawing.Size(96, 21);
            this.btn_SetEventFilter.TabIndex = 291;
            this.btn_SetEventFilter.Text = "-> Event Filter";
            this.btn_SetEventFilter.Click += new System.EventHandler(this.btn_SetEventFilter_Click);
            // 
            // btn_QueryEventFilter
            // 
            this.btn_QueryEventFilter.Location = new System.Drawing.Point(17, 199);
            this.btn_QueryEventFilter.Name = "btn_QueryEventFilter";
            this.btn_QueryEventFilter.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryEventFilter.TabIndex = 290;
            this.btn_QueryEventFilter.Text = "Event Filter?";
            this.btn_QueryEventFilter.Click += new System.EventHandler(this.btn_QueryEventFilter_Click);
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label42.Location = new System.Drawing.Point(12, 203);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(466, 12);
            this.label42.TabIndex = 292;
            // 
            // bnt_QueryNextFeatureType
            // 
            this.bnt_QueryNextFeatureType.Location = new System.Drawing.Point(284, 377);
            this.bnt_QueryNextFeatureType.Name = "bnt_QueryNextFeatureType";
            this.bnt_QueryNextFeatureType.Size = new System.Drawing.Size(96, 21);
            this.bnt_QueryNextFeatureType.TabIndex = 287;
            this.bnt_QueryNextFeatureType.Text = "Next Feature?";
            this.bnt_QueryNextFeatureType.Click += new System.EventHandler(this.bnt_QueryNextFeatureType_Click);
            // 
            // byteControl_NextFeatureType
            // 
            this.byteControl_NextFeatureType.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_NextFeatureType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_NextFeatureType.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_NextFeatureType.DefaultWert = 0;
            this.byteControl_NextFeatureType.IgnoreInvalidValues = false;
            this.byteControl_NextFeatureType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_NextFeatureType.InputMask = true;
            this.byteControl_NextFeatureType.InputMaskEnable = true;
            this.byteControl_NextFeatureType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_NextFeatureType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_NextFeatureType.Location = new System.Drawing.Point(392, 377);
            this.byteControl_NextFeatureType.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_NextFeatureType.MaxWert = 255;
            this.byteControl_NextFeatureType.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_NextFeatureType.MinWert = 0;
            this.byteControl_NextFeatureType.Name = "byteControl_NextFeatureType";
            this.byteControl_NextFeatureType.ReadOnly = false;
            this.byteControl_NextFeatureType.ShowDisableForMask = false;
            this.byteControl_NextFeatureType.ShowInvalid = false;
            this.byteControl_NextFeatureType.Size = new System.Drawing.Size(76, 20);
            this.byteControl_NextFeatureType.StartWithOne = false;
            this.byteControl_NextFeatureType.TabIndex = 289;
            this.byteControl_NextFeatureType.TextBackColor = System.Drawing.Color.White;
            this.byteControl_NextFeatureType.Valid = false;
            this.byteControl_NextFeatureType.ValidEnable = false;
            this.byteControl_NextFeatureType.Wert = 0;
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label36.Location = new System.Drawing.Point(280, 381);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(192, 12);
            this.label36.TabIndex = 288;
            // 
            // btn_QueryFeatureType
            // 
            this.btn_QueryFeatureType.Location = new System.Drawing.Point(17, 382);
            this.btn_QueryFeatureType.Name = "btn_QueryFeatureType";
            this.btn_QueryFeatureType.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryFeatureType.TabIndex = 284;
            this.btn_QueryFeatureType.Text = "Feature Type?";
            this.btn_QueryFeatureType.Click += new System.EventHandler(this.btn_QueryFeatureType_Click);
            // 
            // byteControl_FeatureType
            // 
            this.byteControl_FeatureType.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_FeatureType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_FeatureType.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_FeatureType.DefaultWert = 0;
            this.byteControl_FeatureType.IgnoreInvalidValues = false;
            this.byteControl_FeatureType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_FeatureType.InputMask = true;
            this.byteControl_FeatureType.InputMaskEnable = true;
            this.byteControl_FeatureType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_FeatureType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_FeatureType.Location = new System.Drawing.Point(125, 382);
            this.byteControl_FeatureType.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_FeatureType.MaxWert = 255;
            this.byteControl_FeatureType.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_FeatureType.MinWert = 0;
            this.byteControl_FeatureType.Name = "byteControl_FeatureType";
            this.byteControl_FeatureType.ReadOnly = false;
            this.byteControl_FeatureType.ShowDisableForMask = false;
            this.byteControl_FeatureType.ShowInvalid = false;
            this.byteControl_FeatureType.Size = new System.Drawing.Size(76, 20);
            this.byteControl_FeatureType.StartWithOne = false;
            this.byteControl_FeatureType.TabIndex = 286;
            this.byteControl_FeatureType.TextBackColor = System.Drawing.Color.White;
            this.byteControl_FeatureType.Valid = false;
            this.byteControl_FeatureType.ValidEnable = false;
            this.byteControl_FeatureType.Wert = 0;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label35.Location = new System.Drawing.Point(13, 386);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(192, 12);
            this.label35.TabIndex = 285;
            // 
            // btn_QueryInstanceVersion
            // 
            this.btn_QueryInstanceVersion.Location = new System.Drawing.Point(284, 51);
            this.btn_QueryInstanceVersion.Name = "btn_QueryInstanceVersion";
            this.btn_QueryInstanceVersion.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryInstanceVersion.TabIndex = 281;
            this.btn_QueryInstanceVersion.Text = "Instance Vers?";
            this.btn_QueryInstanceVersion.Visible = false;
            this.btn_QueryInstanceVersion.Click += new System.EventHandler(this.btn_QueryInstanceVersion_Click);
            // 
            // byteControl_InstanceVersion
            // 
            this.byteControl_InstanceVersion.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_InstanceVersion.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_InstanceVersion.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_InstanceVersion.DefaultWert = 0;
            this.byteControl_InstanceVersion.IgnoreInvalidValues = false;
            this.byteControl_InstanceVersion.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_InstanceVersion.InputMask = true;
            this.byteControl_InstanceVersion.InputMaskEnable = true;
            this.byteControl_InstanceVersion.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_InstanceVersion.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_InstanceVersion.Location = new System.Drawing.Point(392, 51);
            this.byteControl_InstanceVersion.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_InstanceVersion.MaxWert = 255;
            this.byteControl_InstanceVersion.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_InstanceVersion.MinWert = 0;
            this.byteControl_InstanceVersion.Name = "byteControl_InstanceVersion";
            this.byteControl_InstanceVersion.ReadOnly = false;
            this.byteControl_InstanceVersion.ShowDisableForMask = false;
            this.byteControl_InstanceVersion.ShowInvalid = false;
            this.byteControl_InstanceVersion.Size = new System.Drawing.Size(76, 20);
            this.byteControl_InstanceVersion.StartWithOne = false;
            this.byteControl_InstanceVersion.TabIndex = 283;
            this.byteControl_InstanceVersion.TextBackColor = System.Drawing.Color.White;
            this.byteControl_InstanceVersion.Valid = false;
            this.byteControl_InstanceVersion.ValidEnable = false;
            this.byteControl_InstanceVersion.Visible = false;
            this.byteControl_InstanceVersion.Wert = 0;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(280, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(192, 12);
            this.label6.TabIndex = 282;
            this.label6.Visible = false;
            // 
            // btn_SetEventSheme
            // 
            this.btn_SetEventSheme.Location = new System.Drawing.Point(213, 147);
            this.btn_SetEventSheme.Name = "btn_SetEventSheme";
            this.btn_SetEventSheme.Size = new System.Drawing.Size(106, 21);
            this.btn_SetEventSheme.TabIndex = 280;
            this.btn_SetEventSheme.Text = "-> Event Scheme";
            this.btn_SetEventSheme.Click += new System.EventHandler(this.btn_SetEventSheme_Click);
            // 
            // byteControl_InstanceGroup2
            // 
            this.byteControl_InstanceGroup2.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_InstanceGroup2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_InstanceGroup2.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_InstanceGroup2.DefaultWert = 0;
            this.byteControl_InstanceGroup2.IgnoreInvalidValues = false;
            this.byteControl_InstanceGroup2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_InstanceGroup2.InputMask = true;
            this.byteControl_InstanceGroup2.InputMaskEnable = true;
            this.byteControl_InstanceGroup2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_InstanceGroup2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_InstanceGroup2.Location = new System.Drawing.Point(125, 325);
            this.byteControl_InstanceGroup2.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_InstanceGroup2.MaxWert = 255;
            this.byteControl_InstanceGroup2.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_InstanceGroup2.MinWert = 0;
            this.byteControl_InstanceGroup2.Name = "byteControl_InstanceGroup2";
            this.byteControl_InstanceGroup2.ReadOnly = false;
            this.byteControl_InstanceGroup2.ShowDisableForMask = false;
            this.byteControl_InstanceGroup2.ShowInvalid = false;
            this.byteControl_InstanceGroup2.Size = new System.Drawing.Size(76, 20);
            this.byteControl_InstanceGroup2.StartWithOne = false;
            this.byteControl_InstanceGroup2.TabIndex = 279;
            this.byteControl_InstanceGroup2.TextBackColor = System.Drawing.Color.White;
            this.byteControl_InstanceGroup2.Valid = false;
            this.byteControl_InstanceGroup2.ValidEnable = false;
            this.byteControl_InstanceGroup2.Wert = 0;
            // 
            // btn_SetInstanceGroup2
            // 
            this.btn_SetInstanceGroup2.Location = new System.Drawing.Point(213, 325);
            this.btn_SetInstanceGroup2.Name = "btn_SetInstanceGroup2";
            this.btn_SetInstanceGroup2.Size = new System.Drawing.Size(96, 21);
            this.btn_SetInstanceGroup2.TabIndex = 277;
            this.btn_SetInstanceGroup2.Text = "-> Group 2";
            this.btn_SetInstanceGroup2.Click += new System.EventHandler(this.btn_SetInstanceGroup2_Click);
            // 
            // btn_QueryInstanceGroup2
            // 
            this.btn_QueryInstanceGroup2.Location = new System.Drawing.Point(17, 325);
            this.btn_QueryInstanceGroup2.Name = "btn_QueryInstanceGroup2";
            this.btn_QueryInstanceGroup2.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryInstanceGroup2.TabIndex = 276;
            this.btn_QueryInstanceGroup2.Text = "Group 2?";
            this.btn_QueryInstanceGroup2.Click += new System.EventHandler(this.btn_QueryInstanceGroup2_Click);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label31.Location = new System.Drawing.Point(12, 329);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(301, 12);
            this.label31.TabIndex = 278;
            // 
            // byteControl_InstanceGroup1
            // 
            this.byteControl_InstanceGroup1.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_InstanceGroup1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_InstanceGroup1.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_InstanceGroup1.DefaultWert = 0;
            this.byteControl_InstanceGroup1.IgnoreInvalidValues = false;
            this.byteControl_InstanceGroup1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_InstanceGroup1.InputMask = true;
            this.byteControl_InstanceGroup1.InputMaskEnable = true;
            this.byteControl_InstanceGroup1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_InstanceGroup1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_InstanceGroup1.Location = new System.Drawing.Point(125, 289);
            this.byteControl_InstanceGroup1.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_InstanceGroup1.MaxWert = 255;
            this.byteControl_InstanceGroup1.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_InstanceGroup1.MinWert = 0;
            this.byteControl_InstanceGroup1.Name = "byteControl_InstanceGroup1";
            this.byteControl_InstanceGroup1.ReadOnly = false;
            this.byteControl_InstanceGroup1.ShowDisableForMask = false;
            this.byteControl_InstanceGroup1.ShowInvalid = false;
            this.byteControl_InstanceGroup1.Size = new System.Drawing.Size(76, 20);
            this.byteControl_InstanceGroup1.StartWithOne = false;
            this.byteControl_InstanceGroup1.TabIndex = 275;
            this.byteControl_InstanceGroup1.TextBackColor = System.Drawing.Color.White;
            this.byteControl_InstanceGroup1.Valid = false;
            this.byteControl_InstanceGroup1.ValidEnable = false;
            this.byteControl_InstanceGroup1.Wert = 0;
            // 
            // btn_SetInstanceGroup1
            // 
            this.btn_SetInstanceGroup1.Location = new System.Drawing.Point(213, 289);
            this.btn_SetInstanceGroup1.Name = "btn_SetInstanceGroup1";
            this.btn_SetInstanceGroup1.Size = new System.Drawing.Size(96, 21);
            this.btn_SetInstanceGroup1.TabIndex = 273;
            this.btn_SetInstanceGroup1.Text = "-> Group 1";
            this.btn_SetInstanceGroup1.Click += new System.EventHandler(this.btn_SetInstanceGroup1_Click);
            // 
            // btn_QueryInstanceGroup1
            // 
            this.btn_QueryInstanceGroup1.Location = new System.Drawing.Point(17, 289);
            this.btn_QueryInstanceGroup1.Name = "btn_QueryInstanceGroup1";
            this.btn_QueryInstanceGroup1.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryInstanceGroup1.TabIndex = 272;
            this.btn_QueryInstanceGroup1.Text = "Group 1?";
            this.btn_QueryInstanceGroup1.Click += new System.EventHandler(this.btn_QueryInstanceGroup1_Click);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label18.Location = new System.Drawing.Point(12, 293);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(301, 12);
            this.label18.TabIndex = 274;
            // 
            // byteControl_PrimaryInstanceGroup
            // 
            this.byteControl_PrimaryInstanceGroup.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_PrimaryInstanceGroup.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_PrimaryInstanceGroup.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_PrimaryInstanceGroup.DefaultWert = 0;
            this.byteControl_PrimaryInstanceGroup.IgnoreInvalidValues = false;
            this.byteControl_PrimaryInstanceGroup.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_PrimaryInstanceGroup.InputMask = true;
            this.byteControl_PrimaryInstanceGroup.InputMaskEnable = true;
            this.byteControl_PrimaryInstanceGroup.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_PrimaryInstanceGroup.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_PrimaryInstanceGroup.Location = new System.Drawing.Point(125, 253);
            this.byteControl_PrimaryInstanceGroup.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_PrimaryInstanceGroup.MaxWert = 255;
            this.byteControl_PrimaryInstanceGroup.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_PrimaryInstanceGroup.MinWert = 0;
            this.byteControl_PrimaryInstanceGroup.Name = "byteControl_PrimaryInstanceGroup";
            this.byteControl_PrimaryInstanceGroup.ReadOnly = false;
            this.byteControl_PrimaryInstanceGroup.ShowDisableForMask = false;
            this.byteControl_PrimaryInstanceGroup.ShowInvalid = false;
            this.byteControl_PrimaryInstanceGroup.Size = new System.Drawing.Size(76, 20);
            this.byteControl_PrimaryInstanceGroup.StartWithOne = false;
            this.byteControl_PrimaryInstanceGroup.TabIndex = 271;
            this.byteControl_PrimaryInstanceGroup.TextBackColor = System.Drawing.Color.White;
            this.byteControl_PrimaryInstanceGroup.Valid = false;
            this.byteControl_PrimaryInstanceGroup.ValidEnable = false;
            this.byteControl_PrimaryInstanceGroup.Wert = 0;
            // 
            // btn_SetPrimaryInstanceGroup
            // 
            this.btn_SetPrimaryInstanceGroup.Location = new System.Drawing.Point(213, 253);
            this.btn_SetPrimaryInstanceGroup.Name = "btn_SetPrimaryInstanceGroup";
            this.btn_SetPrimaryInstanceGroup.Size = new System.Drawing.Size(96, 21);
            this.btn_SetPrimaryInstanceGroup.TabIndex = 269;
            this.btn_SetPrimaryInstanceGroup.Text = "-> Primary Group";
            this.btn_SetPrimaryInstanceGroup.Click += new System.EventHandler(this.btn_SetPrimaryInstanceGroup_Click);
            // 
            // btn_QueryPrimaryInstanceGroup
            // 
            this.btn_QueryPrimaryInstanceGroup.Location = new System.Drawing.Point(17, 253);
            this.btn_QueryPrimaryInstanceGroup.Name = "btn_QueryPrimaryInstanceGroup";
            this.btn_QueryPrimaryInstanceGroup.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryPrimaryInstanceGroup.TabIndex = 268;
            this.btn_QueryPrimaryInstanceGroup.Text = "Primary Group?";
            this.btn_QueryPrimaryInstanceGroup.Click += new System.EventHandler(this.btn_QueryPrimaryInstanceGroup_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label10.Location = new System.Drawing.Point(12, 257);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(301, 12);
            this.label10.TabIndex = 270;
            // 
            // byteControl_EventSheme
            // 
            this.byteControl_EventSheme.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_EventSheme.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_EventSheme.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_EventSheme.DefaultWert = 0;
            this.byteControl_EventSheme.IgnoreInvalidValues = false;
            this.byteControl_EventSheme.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_EventSheme.InputMask = true;
            this.byteControl_EventSheme.InputMaskEnable = true;
            this.byteControl_EventSheme.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_EventSheme.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_EventSheme.Location = new System.Drawing.Point(125, 147);
            this.byteControl_EventSheme.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_EventSheme.MaxWert = 255;
            this.byteControl_EventSheme.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_EventSheme.MinWert = 0;
            this.byteControl_EventSheme.Name = "byteControl_EventSheme";
            this.byteControl_EventSheme.ReadOnly = false;
            this.byteControl_EventSheme.ShowDisableForMask = false;
            this.byteControl_EventSheme.ShowInvalid = false;
            this.byteControl_EventSheme.Size = new System.Drawing.Size(76, 20);
            this.byteControl_EventSheme.StartWithOne = false;
            this.byteControl_EventSheme.TabIndex = 267;
            this.byteControl_EventSheme.TextBackColor = System.Drawing.Color.White;
            this.byteControl_EventSheme.Valid = false;
            this.byteControl_EventSheme.ValidEnable = false;
            this.byteControl_EventSheme.Wert = 0;
            // 
            // btn_QueryEventSheme
            // 
            this.btn_QueryEventSheme.Location = new System.Drawing.Point(17, 147);
            this.btn_QueryEventSheme.Name = "btn_QueryEventSheme";
            this.btn_QueryEventSheme.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryEventSheme.TabIndex = 264;
            this.btn_QueryEventSheme.Text = "Event Scheme?";
            this.btn_QueryEventSheme.Click += new System.EventHandler(this.btn_QueryEventSheme_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label5.Location = new System.Drawing.Point(12, 151);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(311, 12);
            this.label5.TabIndex = 266;
            // 
            // byteControl_EventPriority
            // 
            this.byteControl_EventPriority.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_EventPriority.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_EventPriority.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_EventPriority.DefaultWert = 0;
            this.byteControl_EventPriority.IgnoreInvalidValues = false;
            this.byteControl_EventPriority.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_EventPriority.InputMask = true;
            this.byteControl_EventPriority.InputMaskEnable = true;
            this.byteControl_EventPriority.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_EventPriority.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_EventPriority.Location = new System.Drawing.Point(125, 108);
            this.byteControl_EventPriority.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_EventPriority.MaxWert = 255;
            this.byteControl_EventPriority.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_EventPriority.MinWert = 0;
            this.byteControl_EventPriority.Name = "byteControl_EventPriority";
            this.byteControl_EventPriority.ReadOnly = false;
            this.byteControl_EventPriority.ShowDisableForMask = false;
            this.byteControl_EventPriority.ShowInvalid = false;
            this.byteControl_EventPriority.Size = new System.Drawing.Size(76, 20);
            this.byteControl_EventPriority.StartWithOne = false;
            this.byteControl_EventPriority.TabIndex = 263;
            this.byteControl_EventPriority.TextBackColor = System.Drawing.Color.White;
            this.byteControl_EventPriority.Valid = false;
            this.byteControl_EventPriority.ValidEnable = false;
            this.byteControl_EventPriority.Wert = 0;
            // 
            // btn_QueryChannelSize
            // 
            this.btn_QueryChannelSize.Location = new System.Drawing.Point(17, 19);
            this.btn_QueryChannelSize.Name = "btn_QueryChannelSize";
            this.btn_QueryChannelSize.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryChannelSize.TabIndex = 257;
            this.btn_QueryChannelSize.Text = "Channel Size?";
            this.btn_QueryChannelSize.Click += new System.EventHandler(this.btn_QueryChannelSize_Click);
            // 
            // byteControl_ChannelSize
            // 
            this.byteControl_ChannelSize.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ChannelSize.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ChannelSize.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ChannelSize.DefaultWert = 0;
            this.byteControl_ChannelSize.IgnoreInvalidValues = false;
            this.byteControl_ChannelSize.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_ChannelSize.InputMask = true;
            this.byteControl_ChannelSize.InputMaskEnable = true;
            this.byteControl_ChannelSize.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_ChannelSize.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ChannelSize.Location = new System.Drawing.Point(125, 19);
            this.byteControl_ChannelSize.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ChannelSize.MaxWert = 255;
            this.byteControl_ChannelSize.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ChannelSize.MinWert = 0;
            this.byteControl_ChannelSize.Name = "byteControl_ChannelSize";
            this.byteControl_ChannelSize.ReadOnly = false;
            this.byteControl_ChannelSize.ShowDisableForMask = false;
            this.byteControl_ChannelSize.ShowInvalid = false;
            this.byteControl_ChannelSize.Size = new System.Drawing.Size(76, 20);
            this.byteControl_ChannelSize.StartWithOne = false;
            this.byteControl_ChannelSize.TabIndex = 244;
            this.byteControl_ChannelSize.TextBackColor = System.Drawing.Color.White;
            this.byteControl_ChannelSize.Valid = false;
            this.byteControl_ChannelSize.ValidEnable = false;
            this.byteControl_ChannelSize.Wert = 0;
            // 
            // btn_QueryInstanceType
            // 
            this.btn_QueryInstanceType.Location = new System.Drawing.Point(284, 19);
            this.btn_QueryInstanceType.Name = "btn_QueryInstanceType";
            this.btn_QueryInstanceType.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryInstanceType.TabIndex = 240;
            this.btn_QueryInstanceType.Text = "Instance Type?";
            this.btn_QueryInstanceType.Click += new System.EventHandler(this.btn_QueryInstanceType_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label11.Location = new System.Drawing.Point(13, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(192, 12);
            this.label11.TabIndex = 238;
            // 
            // byteControl_InstanceType
            // 
            this.byteControl_InstanceType.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_InstanceType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_InstanceType.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_InstanceType.DefaultWert = 0;
            this.byteControl_InstanceType.IgnoreInvalidValues = false;
            this.byteControl_InstanceType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_InstanceType.InputMask = true;
            this.byteControl_InstanceType.InputMaskEnable = true;
            this.byteControl_InstanceType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_InstanceType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_InstanceType.Location = new System.Drawing.Point(392, 19);
            this.byteControl_InstanceType.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_InstanceType.MaxWert = 255;
            this.byteControl_InstanceType.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_InstanceType.MinWert = 0;
            this.byteControl_InstanceType.Name = "byteControl_InstanceType";
            this.byteControl_InstanceType.ReadOnly = false;
            this.byteControl_InstanceType.ShowDisableForMask = false;
            this.byteControl_InstanceType.ShowInvalid = false;
            this.byteControl_InstanceType.Size = new System.Drawing.Size(76, 20);
            this.byteControl_InstanceType.StartWithOne = false;
            this.byteControl_InstanceType.TabIndex = 258;
            this.byteControl_InstanceType.TextBackColor = System.Drawing.Color.White;
            this.byteControl_InstanceType.Valid = false;
            this.byteControl_InstanceType.ValidEnable = false;
            this.byteControl_InstanceType.Wert = 0;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(280, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(192, 12);
            this.label8.TabIndex = 256;
            // 
            // btn_SetEventPriority
            // 
            this.btn_SetEventPriority.Location = new System.Drawing.Point(213, 108);
            this.btn_SetEventPriority.Name = "btn_SetEventPriority";
            this.btn_SetEventPriority.Size = new System.Drawing.Size(106, 21);
            this.btn_SetEventPriority.TabIndex = 243;
            this.btn_SetEventPriority.Text = "-> Event Priority";
            this.btn_SetEventPriority.Click += new System.EventHandler(this.btn_SetEventPriority_Click);
            // 
            // btn_QueryEventPriority
            // 
            this.btn_QueryEventPriority.Location = new System.Drawing.Point(17, 108);
            this.btn_QueryEventPriority.Name = "btn_QueryEventPriority";
            this.btn_QueryEventPriority.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryEventPriority.TabIndex = 240;
            this.btn_QueryEventPriority.Text = "Event Priority?";
            this.btn_QueryEventPriority.Click += new System.EventHandler(this.btn_QueryEventPriority_Click);
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label86.Location = new System.Drawing.Point(12, 112);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(311, 12);
            this.label86.TabIndex = 262;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(127, 179);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(76, 19);
            this.label66.TabIndex = 298;
            this.label66.Text = "16 - 23";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPage_Status
            // 
            this.tabPage_Status.Controls.Add(this.label126);
            this.tabPage_Status.Controls.Add(this.label125);
            this.tabPage_Status.Controls.Add(this.btn_QueryInputError);
            this.tabPage_Status.Controls.Add(this.btn_QueryApplicationError);
            this.tabPage_Status.Controls.Add(this.label71);
            this.tabPage_Status.Controls.Add(this.label122);
            this.tabPage_Status.Controls.Add(this.btn_QueryResetState);
            this.tabPage_Status.Controls.Add(this.label121);
            this.tabPage_Status.Controls.Add(this.label72);
            this.tabPage_Status.Controls.Add(this.label120);
            this.tabPage_Status.Controls.Add(this.btn_StatusInstanceQueryInstanceActive);
            this.tabPage_Status.Controls.Add(this.btn_StatusInstanceQueryInstanceError);
            this.tabPage_Status.Controls.Add(this.groupBox8);
            this.tabPage_Status.Controls.Add(this.btn_StatusQueryMissingShortAddress);
            this.tabPage_Status.Controls.Add(this.btn_StatusQueryApplicationActive);
            this.tabPage_Status.Controls.Add(this.btn_StatusQueryQuiescentMode);
            this.tabPage_Status.Controls.Add(this.groupBox5);
            this.tabPage_Status.Controls.Add(this.label87);
            this.tabPage_Status.Controls.Add(this.label91);
            this.tabPage_Status.Controls.Add(this.label16);
            this.tabPage_Status.Controls.Add(this.label7);
            this.tabPage_Status.Controls.Add(this.label17);
            this.tabPage_Status.Controls.Add(this.label33);
            this.tabPage_Status.Controls.Add(this.label40);
            this.tabPage_Status.Controls.Add(this.label127);
            this.tabPage_Status.Controls.Add(this.label124);
            this.tabPage_Status.Controls.Add(this.jaNeinControl_ResetState);
            this.tabPage_Status.Controls.Add(this.byteControl_ApplicationError);
            this.tabPage_Status.Controls.Add(this.byteControl_InputError);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQueryMissingShortAddress);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQueryApplicationActive);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQueryQuiescentMode);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusInstanceQueryInstanceActive);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusInstanceQueryInstanceError);
            this.tabPage_Status.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Status.Name = "tabPage_Status";
            this.tabPage_Status.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Status.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Status.TabIndex = 4;
            this.tabPage_Status.Text = "Status";
            this.tabPage_Status.UseVisualStyleBackColor = true;
            // 
            // label126
            // 
            this.label126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label126.Location = new System.Drawing.Point(192, 76);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(4, 12);
            this.label126.TabIndex = 269;
            // 
            // label125
            // 
            this.label125.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label125.Location = new System.Drawing.Point(192, 124);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(4, 12);
            this.label125.TabIndex = 268;
            // 
            // btn_QueryInputError
            // 
            this.btn_QueryInputError.Location = new System.Drawing.Point(20, 47);
            this.btn_QueryInputError.Name = "btn_QueryInputError";
            this.btn_QueryInputError.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_QueryInputError.Size = new System.Drawing.Size(120, 22);
            this.btn_QueryInputError.TabIndex = 269;
            this.btn_QueryInputError.Text = "Input Error?";
            this.btn_QueryInputError.Click += new System.EventHandler(this.btn_QueryInputError_Click);
            // 
            // btn_QueryApplicationError
            // 
            this.btn_QueryApplicationError.Location = new System.Drawing.Point(19, 150);
            this.btn_QueryApplicationError.Name = "btn_QueryApplicationError";
            this.btn_QueryApplicationError.Size = new System.Drawing.Size(120, 21);
            this.btn_QueryApplicationError.TabIndex = 271;
            this.btn_QueryApplicationError.Text = "Application Error?";
            this.btn_QueryApplicationError.Click += new System.EventHandler(this.btn_QueryApplicationError_Click);
            // 
            // label71
            // 
            this.label71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label71.Location = new System.Drawing.Point(191, 201);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(4, 12);
            this.label71.TabIndex = 290;
            // 
            // label122
            // 
            this.label122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label122.Location = new System.Drawing.Point(192, 100);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(4, 12);
            this.label122.TabIndex = 265;
            // 
            // btn_QueryResetState
            // 
            this.btn_QueryResetState.Location = new System.Drawing.Point(19, 197);
            this.btn_QueryResetState.Name = "btn_QueryResetState";
            this.btn_QueryResetState.Size = new System.Drawing.Size(115, 21);
            this.btn_QueryResetState.TabIndex = 288;
            this.btn_QueryResetState.Text = "Reset state?";
            this.btn_QueryResetState.Click += new System.EventHandler(this.btn_QueryResetState_Click);
            // 
            // label121
            // 
            this.label121.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label121.Location = new System.Drawing.Point(192, 396);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(4, 12);
            this.label121.TabIndex = 264;
            // 
            // label72
            // 
            this.label72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label72.Location = new System.Drawing.Point(15, 201);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(128, 12);
            this.label72.TabIndex = 287;
            // 
            // label120
            // 
            this.label120.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label120.Location = new System.Drawing.Point(192, 372);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(4, 12);
            this.label120.TabIndex = 263;
            // 
            // btn_StatusInstanceQueryInstanceActive
            // 
            this.btn_StatusInstanceQueryInstanceActive.Location = new System.Drawing.Point(20, 392);
            this.btn_StatusInstanceQueryInstanceActive.Name = "btn_StatusInstanceQueryInstanceActive";
            this.btn_StatusInstanceQueryInstanceActive.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusInstanceQueryInstanceActive.TabIndex = 260;
            this.btn_StatusInstanceQueryInstanceActive.Text = "Query Instance Active";
            this.btn_StatusInstanceQueryInstanceActive.Click += new System.EventHandler(this.btn_StatusInstanceQueryInstanceActive_Click);
            // 
            // btn_StatusInstanceQueryInstanceError
            // 
            this.btn_StatusInstanceQueryInstanceError.Location = new System.Drawing.Point(20, 368);
            this.btn_StatusInstanceQueryInstanceError.Name = "btn_StatusInstanceQueryInstanceError";
            this.btn_StatusInstanceQueryInstanceError.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusInstanceQueryInstanceError.TabIndex = 162;
            this.btn_StatusInstanceQueryInstanceError.Text = "Query Instance Error";
            this.btn_StatusInstanceQueryInstanceError.Click += new System.EventHandler(this.btn_StatusInstanceQueryInstanceError_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.check_StatusChannel1);
            this.groupBox8.Controls.Add(this.check_StatusChannel0);
            this.groupBox8.Controls.Add(this.btn_StatusQueryStatusChannel);
            this.groupBox8.Location = new System.Drawing.Point(232, 316);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(240, 112);
            this.groupBox8.TabIndex = 160;
            this.groupBox8.TabStop = false;
            // 
            // check_StatusChannel1
            // 
            this.check_StatusChannel1.BackColor = System.Drawing.Color.Transparent;
            this.check_StatusChannel1.CheckedSave = false;
            this.check_StatusChannel1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_StatusChannel1.EnabledSave = true;
            this.check_StatusChannel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_StatusChannel1.Location = new System.Drawing.Point(8, 76);
            this.check_StatusChannel1.Name = "check_StatusChannel1";
            this.check_StatusChannel1.Size = new System.Drawing.Size(208, 20);
            this.check_StatusChannel1.TabIndex = 6;
            this.check_StatusChannel1.Text = "D1, Instance Active";
            this.check_StatusChannel1.UseVisualStyleBackColor = false;
            // 
            // check_StatusChannel0
            // 
            this.check_StatusChannel0.BackColor = System.Drawing.Color.Transparent;
            this.check_StatusChannel0.CheckedSave = false;
            this.check_StatusChannel0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_StatusChannel0.EnabledSave = true;
            this.check_StatusChannel0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_StatusChannel0.Location = new System.Drawing.Point(8, 52);
            this.check_StatusChannel0.Name = "check_StatusChannel0";
            this.check_StatusChannel0.Size = new System.Drawing.Size(216, 20);
            this.check_StatusChannel0.TabIndex = 3;
            this.check_StatusChannel0.Text = "D0, Instance Error";
            this.check_StatusChannel0.UseVisualStyleBackColor = false;
            // 
            // btn_StatusQueryStatusChannel
            // 
            this.btn_StatusQueryStatusChannel.Location = new System.Drawing.Point(8, 12);
            this.btn_StatusQueryStatusChannel.Name = "btn_StatusQueryStatusChannel";
            this.btn_StatusQueryStatusChannel.Size = new System.Drawing.Size(144, 21);
            this.btn_StatusQueryStatusChannel.TabIndex = 0;
            this.btn_StatusQueryStatusChannel.Text = "Query Instance Status";
            this.btn_StatusQueryStatusChannel.Click += new System.EventHandler(this.btn_StatusQueryStatusChannel_Click);
            // 
            // btn_StatusQueryMissingShortAddress
            // 
            this.btn_StatusQueryMissingShortAddress.Location = new System.Drawing.Point(20, 96);
            this.btn_StatusQueryMissingShortAddress.Name = "btn_StatusQueryMissingShortAddress";
            this.btn_StatusQueryMissingShortAddress.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryMissingShortAddress.TabIndex = 158;
            this.btn_StatusQueryMissingShortAddress.Text = "Missing Short Addr.?";
            this.btn_StatusQueryMissingShortAddress.Click += new System.EventHandler(this.btn_StatusQueryMissingShortAddress_Click);
            // 
            // btn_StatusQueryApplicationActive
            // 
            this.btn_StatusQueryApplicationActive.Location = new System.Drawing.Point(20, 120);
            this.btn_StatusQueryApplicationActive.Name = "btn_StatusQueryApplicationActive";
            this.btn_StatusQueryApplicationActive.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryApplicationActive.TabIndex = 149;
            this.btn_StatusQueryApplicationActive.Text = "Application Active?";
            this.btn_StatusQueryApplicationActive.Click += new System.EventHandler(this.btn_StatusQueryApplicationActive_Click);
            // 
            // btn_StatusQueryQuiescentMode
            // 
            this.btn_StatusQueryQuiescentMode.Location = new System.Drawing.Point(20, 72);
            this.btn_StatusQueryQuiescentMode.Name = "btn_StatusQueryQuiescentMode";
            this.btn_StatusQueryQuiescentMode.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryQuiescentMode.TabIndex = 128;
            this.btn_StatusQueryQuiescentMode.Text = "Quiescent Mode?";
            this.btn_StatusQueryQuiescentMode.Click += new System.EventHandler(this.btn_StatusQueryQuiescentMode_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.check_Status7);
            this.groupBox5.Controls.Add(this.check_Status6);
            this.groupBox5.Controls.Add(this.check_Status5);
            this.groupBox5.Controls.Add(this.check_Status4);
            this.groupBox5.Controls.Add(this.check_Status3);
            this.groupBox5.Controls.Add(this.check_Status2);
            this.groupBox5.Controls.Add(this.check_Status1);
            this.groupBox5.Controls.Add(this.check_Status0);
            this.groupBox5.Controls.Add(this.btn_StatusQueryStatus);
            this.groupBox5.Location = new System.Drawing.Point(232, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(240, 244);
            this.groupBox5.TabIndex = 135;
            this.groupBox5.TabStop = false;
            // 
            // check_Status7
            // 
            this.check_Status7.BackColor = System.Drawing.Color.Transparent;
            this.check_Status7.CheckedSave = false;
            this.check_Status7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status7.EnabledSave = true;
            this.check_Status7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status7.Location = new System.Drawing.Point(8, 216);
            this.check_Status7.Name = "check_Status7";
            this.check_Status7.Size = new System.Drawing.Size(192, 20);
            this.check_Status7.TabIndex = 8;
            this.check_Status7.Text = "D7, unused";
            this.check_Status7.UseVisualStyleBackColor = false;
            // 
            // check_Status6
            // 
            this.check_Status6.BackColor = System.Drawing.Color.Transparent;
            this.check_Status6.CheckedSave = false;
            this.check_Status6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status6.EnabledSave = true;
            this.check_Status6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status6.Location = new System.Drawing.Point(8, 192);
            this.check_Status6.Name = "check_Status6";
            this.check_Status6.Size = new System.Drawing.Size(216, 20);
            this.check_Status6.TabIndex = 7;
            this.check_Status6.Text = "D6, Reset State";
            this.check_Status6.UseVisualStyleBackColor = false;
            // 
            // check_Status5
            // 
            this.check_Status5.BackColor = System.Drawing.Color.Transparent;
            this.check_Status5.CheckedSave = false;
            this.check_Status5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status5.EnabledSave = true;
            this.check_Status5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status5.Location = new System.Drawing.Point(8, 168);
            this.check_Status5.Name = "check_Status5";
            this.check_Status5.Size = new System.Drawing.Size(208, 20);
            this.check_Status5.TabIndex = 6;
            this.check_Status5.Text = "D5, Power Cycle Seen";
            this.check_Status5.UseVisualStyleBackColor = false;
            // 
            // check_Status4
            // 
            this.check_Status4.BackColor = System.Drawing.Color.Transparent;
            this.check_Status4.CheckedSave = false;
            this.check_Status4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status4.EnabledSave = true;
            this.check_Status4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status4.Location = new System.Drawing.Point(8, 144);
            this.check_Status4.Name = "check_Status4";
            this.check_Status4.Size = new System.Drawing.Size(224, 20);
            this.check_Status4.TabIndex = 5;
            this.check_Status4.Text = "D4, Application Controller Error";
            this.check_Status4.UseVisualStyleBackColor = false;
            // 
            // check_Status3
            // 
            this.check_Status3.BackColor = System.Drawing.Color.Transparent;
            this.check_Status3.CheckedSave = false;
            this.check_Status3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status3.EnabledSave = true;
            this.check_Status3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status3.Location = new System.Drawing.Point(8, 112);
            this.check_Status3.Name = "check_Status3";
            this.check_Status3.Size = new System.Drawing.Size(224, 20);
            this.check_Status3.TabIndex = 4;
            this.check_Status3.Text = "D3, Application Active";
            this.check_Status3.UseVisualStyleBackColor = false;
            // 
            // check_Status2
            // 
            this.check_Status2.BackColor = System.Drawing.Color.Transparent;
            this.check_Status2.CheckedSave = false;
            this.check_Status2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status2.EnabledSave = true;
            this.check_Status2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status2.Location = new System.Drawing.Point(8, 88);
            this.check_Status2.Name = "check_Status2";
            this.check_Status2.Size = new System.Drawing.Size(216, 20);
            this.check_Status2.TabIndex = 3;
            this.check_Status2.Text = "D2, Missing short Address";
            this.check_Status2.UseVisualStyleBackColor = false;
            // 
            // check_Status1
            // 
            this.check_Status1.BackColor = System.Drawing.Color.Transparent;
            this.check_Status1.CheckedSave = false;
            this.check_Status1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status1.EnabledSave = true;
            this.check_Status1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status1.Location = new System.Drawing.Point(8, 64);
        }
    }
}
