using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
	partial class InputDeviceTerminalControl_v2
	{
		private void InitializeComponentPart2()
        {

            byteControl_ChannelSize.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ChannelSize.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ChannelSize.Location = new System.Drawing.Point(292, 20);
            byteControl_ChannelSize.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_ChannelSize.MaxWert = 255;
            byteControl_ChannelSize.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ChannelSize.MinWert = 0;
            byteControl_ChannelSize.Name = "byteControl_ChannelSize";
            byteControl_ChannelSize.ReadOnly = false;
            byteControl_ChannelSize.ShowDisableForMask = false;
            byteControl_ChannelSize.ShowInvalid = false;
            byteControl_ChannelSize.Size = new System.Drawing.Size(76, 20);
            byteControl_ChannelSize.StartWithOne = false;
            byteControl_ChannelSize.TabIndex = 244;
            byteControl_ChannelSize.TextBackColor = System.Drawing.Color.White;
            byteControl_ChannelSize.Valid = false;
            byteControl_ChannelSize.ValidEnable = false;
            byteControl_ChannelSize.Wert = ((byte)(0));
            // 
            // btn_QueryPlugAndPlayType
            // 
            btn_QueryPlugAndPlayType.Location = new System.Drawing.Point(184, 60);
            btn_QueryPlugAndPlayType.Name = "btn_QueryPlugAndPlayType";
            btn_QueryPlugAndPlayType.Size = new System.Drawing.Size(96, 21);
            btn_QueryPlugAndPlayType.TabIndex = 240;
            btn_QueryPlugAndPlayType.Text = "Plug&&Play Type?";
            btn_QueryPlugAndPlayType.Click += new EventHandler(this.btn_QueryPlugAndPlayType_Click);
            // 
            // label11
            // 
            label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            label11.Location = new System.Drawing.Point(180, 24);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(192, 12);
            label11.TabIndex = 238;
            // 
            // label85
            // 
            label85.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            label85.Location = new System.Drawing.Point(168, 64);
            label85.Name = "label85";
            label85.Size = new System.Drawing.Size(12, 84);
            label85.TabIndex = 261;
            // 
            // byteControl_PlugAndPlayType
            // 
            byteControl_PlugAndPlayType.BackColor = System.Drawing.Color.Transparent;
            byteControl_PlugAndPlayType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_PlugAndPlayType.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_PlugAndPlayType.DefaultWert = ((byte)(0));
            byteControl_PlugAndPlayType.IgnoreInvalidValues = false;
            byteControl_PlugAndPlayType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_PlugAndPlayType.InputMask = true;
            byteControl_PlugAndPlayType.InputMaskEnable = true;
            byteControl_PlugAndPlayType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_PlugAndPlayType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_PlugAndPlayType.Location = new System.Drawing.Point(292, 60);
            byteControl_PlugAndPlayType.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_PlugAndPlayType.MaxWert = 255;
            byteControl_PlugAndPlayType.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_PlugAndPlayType.MinWert = 0;
            byteControl_PlugAndPlayType.Name = "byteControl_PlugAndPlayType";
            byteControl_PlugAndPlayType.ReadOnly = false;
            byteControl_PlugAndPlayType.ShowDisableForMask = false;
            byteControl_PlugAndPlayType.ShowInvalid = false;
            byteControl_PlugAndPlayType.Size = new System.Drawing.Size(76, 20);
            byteControl_PlugAndPlayType.StartWithOne = false;
            byteControl_PlugAndPlayType.TabIndex = 258;
            byteControl_PlugAndPlayType.TextBackColor = System.Drawing.Color.White;
            byteControl_PlugAndPlayType.Valid = false;
            byteControl_PlugAndPlayType.ValidEnable = false;
            byteControl_PlugAndPlayType.Wert = ((byte)(0));
            // 
            // uShortControl_ConfigurationId
            // 
            uShortControl_ConfigurationId.DefaultWert = ((ushort)(0));
            uShortControl_ConfigurationId.Dtr1 = ((byte)(0));
            uShortControl_ConfigurationId.Dtr2 = ((byte)(0));
            uShortControl_ConfigurationId.High = ((byte)(0));
            uShortControl_ConfigurationId.InputMask = true;
            uShortControl_ConfigurationId.InputMaskEnable = true;
            uShortControl_ConfigurationId.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            uShortControl_ConfigurationId.Location = new System.Drawing.Point(292, 132);
            uShortControl_ConfigurationId.Low = ((byte)(0));
            uShortControl_ConfigurationId.MaximumSize = new System.Drawing.Size(150, 20);
            uShortControl_ConfigurationId.MaxWert = 65535;
            uShortControl_ConfigurationId.MinimumSize = new System.Drawing.Size(20, 20);
            uShortControl_ConfigurationId.MinWert = 0;
            uShortControl_ConfigurationId.Name = "uShortControl_ConfigurationId";
            uShortControl_ConfigurationId.ReadOnly = false;
            uShortControl_ConfigurationId.Size = new System.Drawing.Size(76, 20);
            uShortControl_ConfigurationId.TabIndex = 260;
            uShortControl_ConfigurationId.TextBackColor = System.Drawing.Color.White;
            uShortControl_ConfigurationId.Valid = false;
            uShortControl_ConfigurationId.ValidEnable = false;
            uShortControl_ConfigurationId.Wert = ((ushort)(0));
            // 
            // label8
            // 
            label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            label8.Location = new System.Drawing.Point(180, 64);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(192, 12);
            label8.TabIndex = 256;
            // 
            // uShortControl_ConfigFeature
            // 
            uShortControl_ConfigFeature.DefaultWert = ((ushort)(0));
            uShortControl_ConfigFeature.Dtr1 = ((byte)(0));
            uShortControl_ConfigFeature.Dtr2 = ((byte)(0));
            uShortControl_ConfigFeature.High = ((byte)(0));
            uShortControl_ConfigFeature.InputMask = true;
            uShortControl_ConfigFeature.InputMaskEnable = true;
            uShortControl_ConfigFeature.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
            uShortControl_ConfigFeature.Location = new System.Drawing.Point(292, 96);
            uShortControl_ConfigFeature.Low = ((byte)(0));
            uShortControl_ConfigFeature.MaximumSize = new System.Drawing.Size(150, 20);
            uShortControl_ConfigFeature.MaxWert = 65535;
            uShortControl_ConfigFeature.MinimumSize = new System.Drawing.Size(20, 20);
            uShortControl_ConfigFeature.MinWert = 0;
            uShortControl_ConfigFeature.Name = "uShortControl_ConfigFeature";
            uShortControl_ConfigFeature.ReadOnly = false;
            uShortControl_ConfigFeature.Size = new System.Drawing.Size(76, 20);
            uShortControl_ConfigFeature.TabIndex = 259;
            uShortControl_ConfigFeature.TextBackColor = System.Drawing.Color.White;
            uShortControl_ConfigFeature.Valid = false;
            uShortControl_ConfigFeature.ValidEnable = false;
            uShortControl_ConfigFeature.Wert = ((ushort)(0));
            // 
            // btn_QueryConfigFeature
            // 
            btn_QueryConfigFeature.Location = new System.Drawing.Point(184, 96);
            btn_QueryConfigFeature.Name = "btn_QueryConfigFeature";
            btn_QueryConfigFeature.Size = new System.Drawing.Size(96, 21);
            btn_QueryConfigFeature.TabIndex = 257;
            btn_QueryConfigFeature.Text = "Config. Feature?";
            btn_QueryConfigFeature.Click += new EventHandler(this.btn_QueryConfigFeature_Click);
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            label6.Location = new System.Drawing.Point(180, 100);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(192, 12);
            label6.TabIndex = 256;
            // 
            // byteControl_ChannelConfiguration
            // 
            byteControl_ChannelConfiguration.BackColor = System.Drawing.Color.Transparent;
            byteControl_ChannelConfiguration.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_ChannelConfiguration.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ChannelConfiguration.DefaultWert = ((byte)(0));
            byteControl_ChannelConfiguration.IgnoreInvalidValues = false;
            byteControl_ChannelConfiguration.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            byteControl_ChannelConfiguration.InputMask = true;
            byteControl_ChannelConfiguration.InputMaskEnable = true;
            byteControl_ChannelConfiguration.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ChannelConfiguration.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ChannelConfiguration.Location = new System.Drawing.Point(84, 96);
            byteControl_ChannelConfiguration.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_ChannelConfiguration.MaxWert = 255;
            byteControl_ChannelConfiguration.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ChannelConfiguration.MinWert = 0;
            byteControl_ChannelConfiguration.Name = "byteControl_ChannelConfiguration";
            byteControl_ChannelConfiguration.ReadOnly = false;
            byteControl_ChannelConfiguration.ShowDisableForMask = false;
            byteControl_ChannelConfiguration.ShowInvalid = false;
            byteControl_ChannelConfiguration.Size = new System.Drawing.Size(76, 20);
            byteControl_ChannelConfiguration.StartWithOne = false;
            byteControl_ChannelConfiguration.TabIndex = 255;
            byteControl_ChannelConfiguration.TextBackColor = System.Drawing.Color.White;
            byteControl_ChannelConfiguration.Valid = false;
            byteControl_ChannelConfiguration.ValidEnable = false;
            byteControl_ChannelConfiguration.Wert = ((byte)(0));
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.Location = new System.Drawing.Point(12, 96);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 20);
            label5.TabIndex = 253;
            label5.Text = "  Channel:";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_SetConfigurationID
            // 
            btn_SetConfigurationID.Location = new System.Drawing.Point(380, 132);
            btn_SetConfigurationID.Name = "btn_SetConfigurationID";
            btn_SetConfigurationID.Size = new System.Drawing.Size(96, 21);
            btn_SetConfigurationID.TabIndex = 243;
            btn_SetConfigurationID.Text = "-> Config. ID";
            btn_SetConfigurationID.Click += new EventHandler(this.btn_SetConfigurationID_Click);
            // 
            // btn_QueryConfigurationID
            // 
            btn_QueryConfigurationID.Location = new System.Drawing.Point(184, 132);
            btn_QueryConfigurationID.Name = "btn_QueryConfigurationID";
            btn_QueryConfigurationID.Size = new System.Drawing.Size(96, 21);
            btn_QueryConfigurationID.TabIndex = 240;
            btn_QueryConfigurationID.Text = "Config. ID?";
            btn_QueryConfigurationID.Click += new EventHandler(this.btn_QueryConfigurationID_Click);
            // 
            // label10
            // 
            label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            label10.Location = new System.Drawing.Point(36, 100);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(144, 12);
            label10.TabIndex = 238;
            //
            // panel_Pir
            //	
            panel_Pir.BorderStyle = BorderStyle.FixedSingle;
            panel_Pir.Controls.Add(byteControl_PirDeadTime);
            panel_Pir.Controls.Add(label74);
            panel_Pir.Controls.Add(labelControl_PirFeature);
            panel_Pir.Controls.Add(label73);
            panel_Pir.Controls.Add(label72);
            panel_Pir.Controls.Add(label68);
            panel_Pir.Controls.Add(label69);
            panel_Pir.Controls.Add(label70);
            panel_Pir.Controls.Add(label71);
            panel_Pir.Location = new System.Drawing.Point(27, 175);
            panel_Pir.Name = "panel_Pir";
            panel_Pir.Size = new System.Drawing.Size(372, 208);
            panel_Pir.TabIndex = 69;
            panel_Pir.Visible = false; 
            // 
            // byteControl_PirDeadTime
            // 
            byteControl_PirDeadTime.BackColor = System.Drawing.Color.Transparent;
            byteControl_PirDeadTime.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_PirDeadTime.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_PirDeadTime.DefaultWert = ((byte)(0));
            byteControl_PirDeadTime.IgnoreInvalidValues = false;
            byteControl_PirDeadTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_PirDeadTime.InputMask = true;
            byteControl_PirDeadTime.InputMaskEnable = true;
            byteControl_PirDeadTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_PirDeadTime.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_PirDeadTime.Location = new System.Drawing.Point(248, 84);
            byteControl_PirDeadTime.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_PirDeadTime.MaxWert = 255;
            byteControl_PirDeadTime.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_PirDeadTime.MinWert = 0;
            byteControl_PirDeadTime.Name = "byteControl_PirDeadTime";
            byteControl_PirDeadTime.ReadOnly = false;
            byteControl_PirDeadTime.ShowDisableForMask = false;
            byteControl_PirDeadTime.ShowInvalid = false;
            byteControl_PirDeadTime.Size = new System.Drawing.Size(76, 20);
            byteControl_PirDeadTime.StartWithOne = false;
            byteControl_PirDeadTime.TabIndex = 283;
            byteControl_PirDeadTime.TextBackColor = System.Drawing.Color.White;
            byteControl_PirDeadTime.Valid = false;
            byteControl_PirDeadTime.ValidEnable = false;
            byteControl_PirDeadTime.Wert = ((byte)(0));
            this.byteControl_PirDeadTime.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_PirDeadTime_OnKeyEnter);
            // 
            // label74
            //             
            label74.AutoSize = true;
            label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label74.Location = new System.Drawing.Point(244, 64);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(99, 13);
            label74.TabIndex = 282;
            label74.Text = "Max Dead Time [s]:";
            // 
            // labelControl_PirFeature
            // 
            labelControl_PirFeature.BackColor = System.Drawing.Color.White;
            labelControl_PirFeature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelControl_PirFeature.Location = new System.Drawing.Point(100, 84);
            labelControl_PirFeature.Name = "labelControl_PirFeature";
            labelControl_PirFeature.SaveBackColor = System.Drawing.Color.White;
            labelControl_PirFeature.Size = new System.Drawing.Size(76, 20);
            labelControl_PirFeature.TabIndex = 281;
            labelControl_PirFeature.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label73
            //             
            label73.AutoSize = true;
            label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label73.Location = new System.Drawing.Point(100, 64);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(99, 13);
            label73.TabIndex = 280;
            label73.Text = "Max Dead Time [s]:";
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label72.Location = new System.Drawing.Point(12, 36);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(67, 16);
            label72.TabIndex = 279;
            label72.Text = "Detector";
            // 
            // label68
            // 
            label68.BackColor = System.Drawing.Color.Black;
            label68.Location = new System.Drawing.Point(84, 0);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(2, 208);
            label68.TabIndex = 278;
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label69.Location = new System.Drawing.Point(12, 20);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(54, 16);
            label69.TabIndex = 277;
            label69.Text = "Motion";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label70.Location = new System.Drawing.Point(256, 12);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(43, 13);
            label70.TabIndex = 155;
            label70.Text = "Select";
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label71.Location = new System.Drawing.Point(116, 12);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(50, 13);
            label71.TabIndex = 146;
            label71.Text = "Feature";
            //
            // panel_Button
            //
            panel_Button.BorderStyle = BorderStyle.FixedSingle;
            panel_Button.Controls.Add(label67);
            panel_Button.Controls.Add(label66);
            panel_Button.Controls.Add(check_ButtonSelect_7);
            panel_Button.Controls.Add(check_ButtonFeature_7);
            panel_Button.Controls.Add(check_ButtonSelect_6);
            panel_Button.Controls.Add(label65);
            panel_Button.Controls.Add(check_ButtonSelect_5);
            panel_Button.Controls.Add(check_ButtonFeature_6);
            panel_Button.Controls.Add(check_ButtonSelect_4);
            panel_Button.Controls.Add(check_ButtonFeature_5);
            panel_Button.Controls.Add(check_ButtonSelect_3);
            panel_Button.Controls.Add(check_ButtonFeature_4);
            panel_Button.Controls.Add(check_ButtonSelect_2);
            panel_Button.Controls.Add(check_ButtonFeature_3);
            panel_Button.Controls.Add(check_ButtonSelect_1);
            panel_Button.Controls.Add(check_ButtonSelect_0);
            panel_Button.Controls.Add(check_ButtonFeature_2);
            panel_Button.Controls.Add(check_ButtonFeature_1);
            panel_Button.Controls.Add(check_ButtonFeature_0);
            panel_Button.Controls.Add(label64);
            panel_Button.Location = new System.Drawing.Point(28, 176);
            panel_Button.Name = "panel_Button";
            panel_Button.Size = new System.Drawing.Size(372, 208);
            panel_Button.TabIndex = 68;
            panel_Button.Visible = false;
            // 
            // label67
            // 
            label67.BackColor = System.Drawing.Color.Black;
            label67.Location = new System.Drawing.Point(84, 0);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(2, 208);
            label67.TabIndex = 278;
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label66.Location = new System.Drawing.Point(12, 20);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(63, 20);
            label66.TabIndex = 277;
            label66.Text = "Button";
            // 
            // check_ButtonSelect_7
            // 
            check_ButtonSelect_7.AutoSize = true;
            check_ButtonSelect_7.CheckedSave = false;
            check_ButtonSelect_7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_7.EnabledSave = true;
            check_ButtonSelect_7.Location = new System.Drawing.Point(246, 181);
            check_ButtonSelect_7.Name = "check_ButtonSelect_7";
            check_ButtonSelect_7.Size = new System.Drawing.Size(58, 17);
            check_ButtonSelect_7.TabIndex = 276;
            check_ButtonSelect_7.Text = "Switch";
            check_ButtonSelect_7.UseVisualStyleBackColor = true;
            check_ButtonSelect_7.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_7
            // 
            check_ButtonFeature_7.AutoSize = true;
            check_ButtonFeature_7.CheckedSave = false;
            check_ButtonFeature_7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_7.EnabledSave = true;
            check_ButtonFeature_7.Location = new System.Drawing.Point(106, 181);
            check_ButtonFeature_7.Name = "check_ButtonFeature_7";
            check_ButtonFeature_7.Size = new System.Drawing.Size(58, 17);
            check_ButtonFeature_7.TabIndex = 268;
            check_ButtonFeature_7.Text = "Switch";
            check_ButtonFeature_7.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_6
            // 
            check_ButtonSelect_6.AutoSize = true;
            check_ButtonSelect_6.CheckedSave = false;
            check_ButtonSelect_6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_6.EnabledSave = true;
            check_ButtonSelect_6.Location = new System.Drawing.Point(246, 161);
            check_ButtonSelect_6.Name = "check_ButtonSelect_6";
            check_ButtonSelect_6.Size = new System.Drawing.Size(89, 17);
            check_ButtonSelect_6.TabIndex = 275;
            check_ButtonSelect_6.Text = "Double Press";
            check_ButtonSelect_6.UseVisualStyleBackColor = true;
            check_ButtonSelect_6.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label65.Location = new System.Drawing.Point(256, 12);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(43, 13);
            label65.TabIndex = 155;
            label65.Text = "Select";
            // 
            // check_ButtonSelect_5
            // 
            check_ButtonSelect_5.AutoSize = true;
            check_ButtonSelect_5.CheckedSave = false;
            check_ButtonSelect_5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_5.EnabledSave = true;
            check_ButtonSelect_5.Location = new System.Drawing.Point(246, 141);
            check_ButtonSelect_5.Name = "check_ButtonSelect_5";
            check_ButtonSelect_5.Size = new System.Drawing.Size(110, 17);
            check_ButtonSelect_5.TabIndex = 274;
            check_ButtonSelect_5.Text = "Down Long Press";
            check_ButtonSelect_5.UseVisualStyleBackColor = true;
            check_ButtonSelect_5.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_6
            // 
            check_ButtonFeature_6.AutoSize = true;
            check_ButtonFeature_6.CheckedSave = false;
            check_ButtonFeature_6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_6.EnabledSave = true;
            check_ButtonFeature_6.Location = new System.Drawing.Point(106, 161);
            check_ButtonFeature_6.Name = "check_ButtonFeature_6";
            check_ButtonFeature_6.Size = new System.Drawing.Size(89, 17);
            check_ButtonFeature_6.TabIndex = 267;
            check_ButtonFeature_6.Text = "Double Press";
            check_ButtonFeature_6.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_4
            // 
            check_ButtonSelect_4.AutoSize = true;
            check_ButtonSelect_4.CheckedSave = false;
            check_ButtonSelect_4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_4.EnabledSave = true;
            check_ButtonSelect_4.Location = new System.Drawing.Point(245, 120);
            check_ButtonSelect_4.Name = "check_ButtonSelect_4";
            check_ButtonSelect_4.Size = new System.Drawing.Size(96, 17);
            check_ButtonSelect_4.TabIndex = 273;
            check_ButtonSelect_4.Text = "Up Long Press";
            check_ButtonSelect_4.UseVisualStyleBackColor = true;
            check_ButtonSelect_4.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_5
            // 
            check_ButtonFeature_5.AutoSize = true;
            check_ButtonFeature_5.CheckedSave = false;
            check_ButtonFeature_5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_5.EnabledSave = true;
            check_ButtonFeature_5.Location = new System.Drawing.Point(106, 141);
            check_ButtonFeature_5.Name = "check_ButtonFeature_5";
            check_ButtonFeature_5.Size = new System.Drawing.Size(110, 17);
            check_ButtonFeature_5.TabIndex = 266;
            check_ButtonFeature_5.Text = "Down Long Press";
            check_ButtonFeature_5.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_3
            // 
            check_ButtonSelect_3.AutoSize = true;
            check_ButtonSelect_3.CheckedSave = false;
            check_ButtonSelect_3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_3.EnabledSave = true;
            check_ButtonSelect_3.Location = new System.Drawing.Point(246, 97);
            check_ButtonSelect_3.Name = "check_ButtonSelect_3";
            check_ButtonSelect_3.Size = new System.Drawing.Size(79, 17);
            check_ButtonSelect_3.TabIndex = 272;
            check_ButtonSelect_3.Text = "Long Press";
            check_ButtonSelect_3.UseVisualStyleBackColor = true;
            check_ButtonSelect_3.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_4
            // 
            check_ButtonFeature_4.AutoSize = true;
            check_ButtonFeature_4.CheckedSave = false;
            check_ButtonFeature_4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_4.EnabledSave = true;
            check_ButtonFeature_4.Location = new System.Drawing.Point(105, 120);
            check_ButtonFeature_4.Name = "check_ButtonFeature_4";
            check_ButtonFeature_4.Size = new System.Drawing.Size(96, 17);
            check_ButtonFeature_4.TabIndex = 265;
            check_ButtonFeature_4.Text = "Up Long Press";
            check_ButtonFeature_4.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_2
            // 
            check_ButtonSelect_2.AutoSize = true;
            check_ButtonSelect_2.CheckedSave = false;
            check_ButtonSelect_2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_2.EnabledSave = true;
            check_ButtonSelect_2.Location = new System.Drawing.Point(246, 77);
            check_ButtonSelect_2.Name = "check_ButtonSelect_2";
            check_ButtonSelect_2.Size = new System.Drawing.Size(111, 17);
            check_ButtonSelect_2.TabIndex = 271;
            check_ButtonSelect_2.Text = "Down Short Press";
            check_ButtonSelect_2.UseVisualStyleBackColor = true;
            check_ButtonSelect_2.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_3
            // 
            check_ButtonFeature_3.AutoSize = true;
            check_ButtonFeature_3.CheckedSave = false;
            check_ButtonFeature_3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_3.EnabledSave = true;
            check_ButtonFeature_3.Location = new System.Drawing.Point(106, 97);
            check_ButtonFeature_3.Name = "check_ButtonFeature_3";
            check_ButtonFeature_3.Size = new System.Drawing.Size(79, 17);
            check_ButtonFeature_3.TabIndex = 264;
            check_ButtonFeature_3.Text = "Long Press";
            check_ButtonFeature_3.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_1
            // 
            check_ButtonSelect_1.AutoSize = true;
            check_ButtonSelect_1.CheckedSave = false;
            check_ButtonSelect_1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_1.EnabledSave = true;
            check_ButtonSelect_1.Location = new System.Drawing.Point(245, 56);
            check_ButtonSelect_1.Name = "check_ButtonSelect_1";
            check_ButtonSelect_1.Size = new System.Drawing.Size(97, 17);
            check_ButtonSelect_1.TabIndex = 270;
            check_ButtonSelect_1.Text = "Up Short Press";
            check_ButtonSelect_1.UseVisualStyleBackColor = true;
            check_ButtonSelect_1.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_0
            // 
            check_ButtonSelect_0.AutoSize = true;
            check_ButtonSelect_0.CheckedSave = false;
            check_ButtonSelect_0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonSelect_0.EnabledSave = true;
            check_ButtonSelect_0.Location = new System.Drawing.Point(245, 36);
            check_ButtonSelect_0.Name = "check_ButtonSelect_0";
            check_ButtonSelect_0.Size = new System.Drawing.Size(80, 17);
            check_ButtonSelect_0.TabIndex = 269;
            check_ButtonSelect_0.Text = "Short Press";
            check_ButtonSelect_0.UseVisualStyleBackColor = true;
            check_ButtonSelect_0.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_2
            // 
            check_ButtonFeature_2.AutoSize = true;
            check_ButtonFeature_2.CheckedSave = false;
            check_ButtonFeature_2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_2.EnabledSave = true;
            check_ButtonFeature_2.Location = new System.Drawing.Point(106, 77);
            check_ButtonFeature_2.Name = "check_ButtonFeature_2";
            check_ButtonFeature_2.Size = new System.Drawing.Size(111, 17);
            check_ButtonFeature_2.TabIndex = 263;
            check_ButtonFeature_2.Text = "Down Short Press";
            check_ButtonFeature_2.UseVisualStyleBackColor = true;
            // 
            // check_ButtonFeature_1
            // 
            check_ButtonFeature_1.AutoSize = true;
            check_ButtonFeature_1.CheckedSave = false;
            check_ButtonFeature_1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_1.EnabledSave = true;
            check_ButtonFeature_1.Location = new System.Drawing.Point(105, 56);
            check_ButtonFeature_1.Name = "check_ButtonFeature_1";
            check_ButtonFeature_1.Size = new System.Drawing.Size(97, 17);
            check_ButtonFeature_1.TabIndex = 262;
            check_ButtonFeature_1.Text = "Up Short Press";
            check_ButtonFeature_1.UseVisualStyleBackColor = true;
            // 
            // check_ButtonFeature_0
            // 
            check_ButtonFeature_0.AutoSize = true;
            check_ButtonFeature_0.CheckedSave = false;
            check_ButtonFeature_0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_ButtonFeature_0.EnabledSave = true;
            check_ButtonFeature_0.Location = new System.Drawing.Point(105, 36);
            check_ButtonFeature_0.Name = "check_ButtonFeature_0";
            check_ButtonFeature_0.Size = new System.Drawing.Size(80, 17);
            check_ButtonFeature_0.TabIndex = 261;
            check_ButtonFeature_0.Text = "Short Press";
            check_ButtonFeature_0.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label64.Location = new System.Drawing.Point(116, 12);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(50, 13);
            label64.TabIndex = 146;
            label64.Text = "Feature";
            //
            //panel_Sensor
            //	
            panel_Sensor.BorderStyle = BorderStyle.FixedSingle;            
            panel_Sensor.Controls.Add(checkBox_SensorPlugPlay);
            panel_Sensor.Controls.Add(label77);
            panel_Sensor.Controls.Add(label78);
            panel_Sensor.Controls.Add(label79);
            panel_Sensor.Controls.Add(label80);
            panel_Sensor.Controls.Add(label81);
            panel_Sensor.Location = new System.Drawing.Point(27, 175);
            panel_Sensor.Name = "panel_Sensor";
            panel_Sensor.Size = new System.Drawing.Size(372, 208);
            panel_Sensor.TabIndex = 70;
            panel_Sensor.Visible = false;   
            // 
            // checkBox_SensorPlugPlay
            // 
            checkBox_SensorPlugPlay.AutoSize = true;
            checkBox_SensorPlugPlay.CheckedSave = false;
            checkBox_SensorPlugPlay.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            checkBox_SensorPlugPlay.EnabledSave = true;
            checkBox_SensorPlugPlay.Location = new System.Drawing.Point(248, 36);
            checkBox_SensorPlugPlay.Name = "checkBox_SensorPlugPlay";
            checkBox_SensorPlugPlay.Size = new System.Drawing.Size(79, 17);
            checkBox_SensorPlugPlay.TabIndex = 284;
            checkBox_SensorPlugPlay.Text = "Plug && Play";
            checkBox_SensorPlugPlay.UseVisualStyleBackColor = true;
            this.checkBox_SensorPlugPlay.Click += new System.EventHandler(this.checkBox_SensorPlugPlay_Click);
            // 
            // label77
            // 
            label77.AutoSize = true;
            label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label77.Location = new System.Drawing.Point(12, 36);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(57, 16);
            label77.TabIndex = 279;
            label77.Text = "Sensor";
            // 
            // label78
            // 
            label78.BackColor = System.Drawing.Color.Black;
            label78.Location = new System.Drawing.Point(84, 0);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(2, 208);
            label78.TabIndex = 278;
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label79.Location = new System.Drawing.Point(12, 20);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(41, 16);
            label79.TabIndex = 277;
            label79.Text = "Light";
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label80.Location = new System.Drawing.Point(256, 12);
            label80.Name = "label80";
            label80.Size = new System.Drawing.Size(43, 13);
            label80.TabIndex = 155;
            label80.Text = "Select";
            // 
            // label81
            // 
            label81.AutoSize = true;
            label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label81.Location = new System.Drawing.Point(116, 12);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(50, 13);
            label81.TabIndex = 146;
            label81.Text = "Feature";
            // 
            // label86
            // 
            label86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            label86.Location = new System.Drawing.Point(168, 136);
            label86.Name = "label86";
            label86.Size = new System.Drawing.Size(312, 12);
            label86.TabIndex = 262;
            // 
            // tabPage_Status
            // 
            tabPage_Status.Controls.Add(label127);
            tabPage_Status.Controls.Add(label126);
            tabPage_Status.Controls.Add(label125);
            tabPage_Status.Controls.Add(label124);
            tabPage_Status.Controls.Add(label123);
            tabPage_Status.Controls.Add(label122);
            tabPage_Status.Controls.Add(label121);
            tabPage_Status.Controls.Add(label120);
            tabPage_Status.Controls.Add(label118);
            tabPage_Status.Controls.Add(btn_StatusChannelQueryInTheLoop);
            tabPage_Status.Controls.Add(label88);
            tabPage_Status.Controls.Add(btn_StatusChannelQuerySignalGeneration);
            tabPage_Status.Controls.Add(groupBox8);
            tabPage_Status.Controls.Add(btn_StatusQueryMissingShortAddress);
            tabPage_Status.Controls.Add(btn_StatusQueryInTheLoop);
            tabPage_Status.Controls.Add(btn_StatusQuerySilenceMode);
            tabPage_Status.Controls.Add(btn_StatusQuerySignalGeneration);
            tabPage_Status.Controls.Add(btn_StatusQueryFailure);
            tabPage_Status.Controls.Add(btn_StatusQueryInputDevice);
            tabPage_Status.Controls.Add(groupBox5);
            tabPage_Status.Controls.Add(label87);
            tabPage_Status.Controls.Add(label91);
            tabPage_Status.Controls.Add(label16);
            tabPage_Status.Controls.Add(label7);
            tabPage_Status.Controls.Add(label17);
            tabPage_Status.Controls.Add(label33);
            tabPage_Status.Controls.Add(label38);
            tabPage_Status.Controls.Add(label40);
            tabPage_Status.Controls.Add(label89);
            tabPage_Status.Controls.Add(byteControl_ChannelStatus);
            tabPage_Status.Controls.Add(jaNein_StatusQueryMissingShortAddress);
            tabPage_Status.Controls.Add(jaNein_StatusQueryInTheLoop);
            tabPage_Status.Controls.Add(jaNein_StatusQuerySilenceMode);
            tabPage_Status.Controls.Add(jaNein_StatusQuerySignalGeneration);
            tabPage_Status.Controls.Add(jaNein_StatusQueryFailure);
            tabPage_Status.Controls.Add(jaNein_StatusQueryInputDevice);
            tabPage_Status.Controls.Add(jaNein_StatusChannelQueryInTheLoop);
            tabPage_Status.Controls.Add(jaNein_StatusChannelQuerySignalGeneration);
            tabPage_Status.Location = new System.Drawing.Point(4, 22);
            tabPage_Status.Name = "tabPage_Status";
            tabPage_Status.Padding = new System.Windows.Forms.Padding(3);
            tabPage_Status.Size = new System.Drawing.Size(507, 453);
            tabPage_Status.TabIndex = 4;
            tabPage_Status.Text = "Status";
            tabPage_Status.UseVisualStyleBackColor = true;
            // 
            // label127
            // 
            label127.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label127.Location = new System.Drawing.Point(192, 52);
            label127.Name = "label127";
            label127.Size = new System.Drawing.Size(4, 12);
            label127.TabIndex = 270;
            // 
            // label126
            // 
            label126.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label126.Location = new System.Drawing.Point(192, 76);
            label126.Name = "label126";
            label126.Size = new System.Drawing.Size(4, 12);
            label126.TabIndex = 269;
            // 
            // label125
            // 
            label125.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label125.Location = new System.Drawing.Point(192, 100);
            label125.Name = "label125";
            label125.Size = new System.Drawing.Size(4, 12);
            label125.TabIndex = 268;
            // 
            // label124
            // 
            label124.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label124.Location = new System.Drawing.Point(192, 124);
            label124.Name = "label124";
            label124.Size = new System.Drawing.Size(4, 12);
            label124.TabIndex = 267;
            // 
            // label123
            // 
            label123.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label123.Location = new System.Drawing.Point(192, 180);
            label123.Name = "label123";
            label123.Size = new System.Drawing.Size(4, 12);
            label123.TabIndex = 266;
            // 
            // label122
            // 
            label122.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label122.Location = new System.Drawing.Point(192, 204);
            label122.Name = "label122";
            label122.Size = new System.Drawing.Size(4, 12);
            label122.TabIndex = 265;
            // 
            // label121
            // 
            label121.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label121.Location = new System.Drawing.Point(192, 372);
            label121.Name = "label121";
            label121.Size = new System.Drawing.Size(4, 12);
            label121.TabIndex = 264;
            // 
            // label120
            // 
            label120.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label120.Location = new System.Drawing.Point(192, 348);
            label120.Name = "label120";
            label120.Size = new System.Drawing.Size(4, 12);
            label120.TabIndex = 263;
            // 
            // label118
            // 
            label118.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label118.Location = new System.Drawing.Point(172, 308);
            label118.Name = "label118";
            label118.Size = new System.Drawing.Size(8, 12);
            label118.TabIndex = 262;
            // 
            // btn_StatusChannelQueryInTheLoop
            // 
            btn_StatusChannelQueryInTheLoop.Location = new System.Drawing.Point(20, 368);
            btn_StatusChannelQueryInTheLoop.Name = "btn_StatusChannelQueryInTheLoop";
            btn_StatusChannelQueryInTheLoop.Size = new System.Drawing.Size(120, 21);
            btn_StatusChannelQueryInTheLoop.TabIndex = 260;
            btn_StatusChannelQueryInTheLoop.Text = "Query In the loop";
            btn_StatusChannelQueryInTheLoop.Click += new System.EventHandler(this.btn_StatusChannelQueryInTheLoop_Click);
            // 
            // label88
            // 
            label88.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label88.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label88.Location = new System.Drawing.Point(24, 304);
            label88.Name = "label88";
            label88.Size = new System.Drawing.Size(60, 20);
            label88.TabIndex = 257;
            label88.Text = "  Channel:";
            label88.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_StatusChannelQuerySignalGeneration
            // 
            btn_StatusChannelQuerySignalGeneration.Location = new System.Drawing.Point(20, 344);
            btn_StatusChannelQuerySignalGeneration.Name = "btn_StatusChannelQuerySignalGeneration";
            btn_StatusChannelQuerySignalGeneration.Size = new System.Drawing.Size(120, 21);
            btn_StatusChannelQuerySignalGeneration.TabIndex = 162;
            btn_StatusChannelQuerySignalGeneration.Text = "Query Signal Gen.";
            btn_StatusChannelQuerySignalGeneration.Click += new System.EventHandler(this.btn_StatusChannelQuerySignalGeneration_Click);
            // 
            // groupBox8
            // 
            groupBox8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            groupBox8.Controls.Add(check_StatusChannel5);
            groupBox8.Controls.Add(check_StatusChannel2);
            groupBox8.Controls.Add(btn_StatusQueryStatusChannel);
            groupBox8.Location = new System.Drawing.Point(204, 292);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(268, 112);
            groupBox8.TabIndex = 160;
            groupBox8.TabStop = false;
            // 
            // check_StatusChannel5
            // 
            check_StatusChannel5.BackColor = System.Drawing.Color.Transparent;
            check_StatusChannel5.CheckedSave = false;
            check_StatusChannel5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_StatusChannel5.EnabledSave = true;
            check_StatusChannel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_StatusChannel5.Location = new System.Drawing.Point(8, 76);
            check_StatusChannel5.Name = "check_StatusChannel5";
            check_StatusChannel5.Size = new System.Drawing.Size(208, 20);
            check_StatusChannel5.TabIndex = 6;
            check_StatusChannel5.Text = "D5, In the loop";
            check_StatusChannel5.UseVisualStyleBackColor = false;
            // 
            // check_StatusChannel2
            // 
            check_StatusChannel2.BackColor = System.Drawing.Color.Transparent;
            check_StatusChannel2.CheckedSave = false;
            check_StatusChannel2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_StatusChannel2.EnabledSave = true;
            check_StatusChannel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_StatusChannel2.Location = new System.Drawing.Point(8, 52);
            check_StatusChannel2.Name = "check_StatusChannel2";
            check_StatusChannel2.Size = new System.Drawing.Size(216, 20);
            check_StatusChannel2.TabIndex = 3;
            check_StatusChannel2.Text = "D2, Signal generation enabled";
            check_StatusChannel2.UseVisualStyleBackColor = false;
            // 
            // btn_StatusQueryStatusChannel
            // 
            btn_StatusQueryStatusChannel.Location = new System.Drawing.Point(8, 12);
            btn_StatusQueryStatusChannel.Name = "btn_StatusQueryStatusChannel";
            btn_StatusQueryStatusChannel.Size = new System.Drawing.Size(144, 21);
            btn_StatusQueryStatusChannel.TabIndex = 0;
            btn_StatusQueryStatusChannel.Text = "Query Channel Status";
            btn_StatusQueryStatusChannel.Click += new System.EventHandler(this.btn_StatusQueryStatusChannel_Click);
            // 
            // btn_StatusQueryMissingShortAddress
            // 
            btn_StatusQueryMissingShortAddress.Location = new System.Drawing.Point(20, 200);
            btn_StatusQueryMissingShortAddress.Name = "btn_StatusQueryMissingShortAddress";
            btn_StatusQueryMissingShortAddress.Size = new System.Drawing.Size(120, 21);
            btn_StatusQueryMissingShortAddress.TabIndex = 158;
            btn_StatusQueryMissingShortAddress.Text = "Query Missing s. a.";
            btn_StatusQueryMissingShortAddress.Click += new System.EventHandler(this.btn_StatusQueryMissingShortAddress_Click);
            // 
            // btn_StatusQueryInTheLoop
            // 
            btn_StatusQueryInTheLoop.Location = new System.Drawing.Point(20, 176);
            btn_StatusQueryInTheLoop.Name = "btn_StatusQueryInTheLoop";
            btn_StatusQueryInTheLoop.Size = new System.Drawing.Size(120, 21);
            btn_StatusQueryInTheLoop.TabIndex = 155;
            btn_StatusQueryInTheLoop.Text = "Query In the loop";
            btn_StatusQueryInTheLoop.Click += new System.EventHandler(this.btn_StatusQueryInTheLoop_Click);
            // 
            // btn_StatusQuerySilenceMode
            // 
            btn_StatusQuerySilenceMode.Location = new System.Drawing.Point(20, 120);
            btn_StatusQuerySilenceMode.Name = "btn_StatusQuerySilenceMode";
            btn_StatusQuerySilenceMode.Size = new System.Drawing.Size(120, 21);
            btn_StatusQuerySilenceMode.TabIndex = 152;
            btn_StatusQuerySilenceMode.Text = "Query Silence Mode";
            btn_StatusQuerySilenceMode.Click += new System.EventHandler(this.btn_StatusQuerySilenceMode_Click);
            // 
            // btn_StatusQuerySignalGeneration
            // 
            btn_StatusQuerySignalGeneration.Location = new System.Drawing.Point(20, 96);
            btn_StatusQuerySignalGeneration.Name = "btn_StatusQuerySignalGeneration";
            btn_StatusQuerySignalGeneration.Size = new System.Drawing.Size(120, 21);
            btn_StatusQuerySignalGeneration.TabIndex = 149;
            btn_StatusQuerySignalGeneration.Text = "Query Signal Gen.";
            btn_StatusQuerySignalGeneration.Click += new System.EventHandler(this.btn_StatusQuerySignalGeneration_Click);
            // 
            // btn_StatusQueryFailure
            // 
            btn_StatusQueryFailure.Location = new System.Drawing.Point(20, 48);
            btn_StatusQueryFailure.Name = "btn_StatusQueryFailure";
            btn_StatusQueryFailure.Size = new System.Drawing.Size(120, 21);
            btn_StatusQueryFailure.TabIndex = 129;
            btn_StatusQueryFailure.Text = "Query Failure";
            btn_StatusQueryFailure.Click += new System.EventHandler(this.btn_StatusQueryFailure_Click);
            // 
            // btn_StatusQueryInputDevice
            // 
            btn_StatusQueryInputDevice.Location = new System.Drawing.Point(20, 72);
            btn_StatusQueryInputDevice.Name = "btn_StatusQueryInputDevice";
            btn_StatusQueryInputDevice.Size = new System.Drawing.Size(120, 21);
            btn_StatusQueryInputDevice.TabIndex = 128;
            btn_StatusQueryInputDevice.Text = "QueryInput Device";
            btn_StatusQueryInputDevice.Visible = false;
            // 
            // groupBox5
            // 
            groupBox5.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            groupBox5.Controls.Add(check_Status7);
            groupBox5.Controls.Add(check_Status6);
            groupBox5.Controls.Add(check_Status5);
            groupBox5.Controls.Add(check_Status4);
            groupBox5.Controls.Add(check_Status3);
            groupBox5.Controls.Add(check_Status2);
            groupBox5.Controls.Add(check_Status1);
            groupBox5.Controls.Add(check_Status0);
            groupBox5.Controls.Add(btn_StatusQueryStatus);
            groupBox5.Location = new System.Drawing.Point(204, 8);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(268, 244);
            groupBox5.TabIndex = 135;
            groupBox5.TabStop = false;
            // 
            // check_Status7
            // 
            check_Status7.BackColor = System.Drawing.Color.Transparent;
            check_Status7.CheckedSave = false;
            check_Status7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status7.EnabledSave = true;
            check_Status7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status7.Location = new System.Drawing.Point(8, 216);
            check_Status7.Name = "check_Status7";
            check_Status7.Size = new System.Drawing.Size(192, 20);
            check_Status7.TabIndex = 8;
            check_Status7.Text = "D7, unused";
            check_Status7.UseVisualStyleBackColor = false;
            // 
            // check_Status6
            // 
            check_Status6.BackColor = System.Drawing.Color.Transparent;
            check_Status6.CheckedSave = false;
            check_Status6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status6.EnabledSave = true;
            check_Status6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status6.Location = new System.Drawing.Point(8, 192);
            check_Status6.Name = "check_Status6";
            check_Status6.Size = new System.Drawing.Size(216, 20);
            check_Status6.TabIndex = 7;
            check_Status6.Text = "D6, Missing short address";
            check_Status6.UseVisualStyleBackColor = false;
            // 
            // check_Status5
            // 
            check_Status5.BackColor = System.Drawing.Color.Transparent;
            check_Status5.CheckedSave = false;
            check_Status5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status5.EnabledSave = true;
            check_Status5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status5.Location = new System.Drawing.Point(8, 168);
            check_Status5.Name = "check_Status5";
            check_Status5.Size = new System.Drawing.Size(208, 20);
            check_Status5.TabIndex = 6;
            check_Status5.Text = "D5, In the loop";
            check_Status5.UseVisualStyleBackColor = false;
            // 
            // check_Status4
            // 
            check_Status4.BackColor = System.Drawing.Color.Transparent;
            check_Status4.CheckedSave = false;
            check_Status4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status4.EnabledSave = true;
            check_Status4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status4.Location = new System.Drawing.Point(8, 144);
            check_Status4.Name = "check_Status4";
            check_Status4.Size = new System.Drawing.Size(224, 20);
            check_Status4.TabIndex = 5;
            check_Status4.Text = "D4, unused";
            check_Status4.UseVisualStyleBackColor = false;
            // 
            // check_Status3
            // 
            check_Status3.BackColor = System.Drawing.Color.Transparent;
            check_Status3.CheckedSave = false;
            check_Status3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status3.EnabledSave = true;
            check_Status3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status3.Location = new System.Drawing.Point(8, 112);
            check_Status3.Name = "check_Status3";
            check_Status3.Size = new System.Drawing.Size(224, 20);
            check_Status3.TabIndex = 4;
            check_Status3.Text = "D3, Silence mode enabled";
            check_Status3.UseVisualStyleBackColor = false;
            // 
            // check_Status2
            // 
            check_Status2.BackColor = System.Drawing.Color.Transparent;
            check_Status2.CheckedSave = false;
            check_Status2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status2.EnabledSave = true;
            check_Status2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status2.Location = new System.Drawing.Point(8, 88);
            check_Status2.Name = "check_Status2";
            check_Status2.Size = new System.Drawing.Size(216, 20);
            check_Status2.TabIndex = 3;
            check_Status2.Text = "D2, Signal generation enabled";
            check_Status2.UseVisualStyleBackColor = false;
            // 
            // check_Status1
            // 
            check_Status1.BackColor = System.Drawing.Color.Transparent;
            check_Status1.CheckedSave = false;
            check_Status1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status1.EnabledSave = true;
            check_Status1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status1.Location = new System.Drawing.Point(8, 64);
            check_Status1.Name = "check_Status1";
            check_Status1.Size = new System.Drawing.Size(216, 20);
            check_Status1.TabIndex = 2;
            check_Status1.Text = "D1, unused";
            check_Status1.UseVisualStyleBackColor = false;
            // 
            // check_Status0
            // 
            check_Status0.BackColor = System.Drawing.Color.Transparent;
            check_Status0.CheckedSave = false;
            check_Status0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            check_Status0.EnabledSave = true;
            check_Status0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            check_Status0.Location = new System.Drawing.Point(8, 40);
            check_Status0.Name = "check_Status0";
            check_Status0.Size = new System.Drawing.Size(228, 20);
            check_Status0.TabIndex = 1;
            check_Status0.Text = "D0, Device error detected";
            check_Status0.UseVisualStyleBackColor = false;
            // 
            // btn_StatusQueryStatus
            // 
            btn_StatusQueryStatus.Location = new System.Drawing.Point(8, 12);
            btn_StatusQueryStatus.Name = "btn_StatusQueryStatus";
            btn_StatusQueryStatus.Size = new System.Drawing.Size(144, 21);
            btn_StatusQueryStatus.TabIndex = 0;
            btn_StatusQueryStatus.Text = "Query Status";
            btn_StatusQueryStatus.Click += new System.EventHandler(this.btn_StatusQueryStatus_Click);
            // 
            // label87
            // 
            label87.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label87.Location = new System.Drawing.Point(16, 348);
            label87.Name = "label87";
            label87.Size = new System.Drawing.Size(128, 12);
            label87.TabIndex = 161;
            // 
            // label91
            // 
            label91.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label91.Location = new System.Drawing.Point(16, 372);
            label91.Name = "label91";
            label91.Size = new System.Drawing.Size(128, 12);
            label91.TabIndex = 259;
            // 
            // label16
            // 
            label16.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label16.Location = new System.Drawing.Point(16, 76);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(128, 12);
            label16.TabIndex = 1;
            label16.Visible = false;
            // 
            // label7
            // 
            label7.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label7.Location = new System.Drawing.Point(16, 52);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(128, 12);
            label7.TabIndex = 0;
            // 
            // label17
            // 
            label17.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label17.Location = new System.Drawing.Point(16, 100);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(128, 12);
            label17.TabIndex = 2;
            // 
            // label33
            // 
            label33.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label33.Location = new System.Drawing.Point(16, 124);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(128, 12);
            label33.TabIndex = 3;
            // 
            // label38
            // 
            label38.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label38.Location = new System.Drawing.Point(16, 180);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(128, 12);
            label38.TabIndex = 4;
            // 
            // label40
            // 
            label40.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label40.Location = new System.Drawing.Point(16, 204);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(128, 12);
            label40.TabIndex = 5;
            // 
            // label89
            // 
            label89.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            label89.Location = new System.Drawing.Point(48, 308);
            label89.Name = "label89";
            label89.Size = new System.Drawing.Size(48, 12);
            label89.TabIndex = 256;
            // 
            // byteControl_ChannelStatus
            // 
            byteControl_ChannelStatus.BackColor = System.Drawing.Color.Transparent;
            byteControl_ChannelStatus.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_ChannelStatus.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ChannelStatus.DefaultWert = ((byte)(0));
            byteControl_ChannelStatus.IgnoreInvalidValues = false;
            byteControl_ChannelStatus.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            byteControl_ChannelStatus.InputMask = true;
            byteControl_ChannelStatus.InputMaskEnable = true;
            byteControl_ChannelStatus.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_ChannelStatus.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ChannelStatus.Location = new System.Drawing.Point(96, 304);
            byteControl_ChannelStatus.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_ChannelStatus.MaxWert = 255;
            byteControl_ChannelStatus.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ChannelStatus.MinWert = 0;
            byteControl_ChannelStatus.Name = "byteControl_ChannelStatus";
            byteControl_ChannelStatus.ReadOnly = false;
            byteControl_ChannelStatus.ShowDisableForMask = false;
            byteControl_ChannelStatus.ShowInvalid = false;
            byteControl_ChannelStatus.Size = new System.Drawing.Size(76, 20);
            byteControl_ChannelStatus.StartWithOne = false;
            byteControl_ChannelStatus.TabIndex = 258;
            byteControl_ChannelStatus.TextBackColor = System.Drawing.Color.White;
            byteControl_ChannelStatus.Valid = false;
            byteControl_ChannelStatus.ValidEnable = false;
            byteControl_ChannelStatus.Wert = ((byte)(0));
            // 
            // jaNein_StatusQueryMissingShortAddress
            // 
            jaNein_StatusQueryMissingShortAddress.Location = new System.Drawing.Point(144, 200);
            jaNein_StatusQueryMissingShortAddress.MaximumSize = new System.Drawing.Size(140, 21);
            jaNein_StatusQueryMissingShortAddress.MinimumSize = new System.Drawing.Size(20, 21);
            jaNein_StatusQueryMissingShortAddress.Name = "jaNein_StatusQueryMissingShortAddress";
            jaNein_StatusQueryMissingShortAddress.Size = new System.Drawing.Size(48, 21);
            jaNein_StatusQueryMissingShortAddress.TabIndex = 159;
            jaNein_StatusQueryMissingShortAddress.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            jaNein_StatusQueryMissingShortAddress.Valid = false;
            jaNein_StatusQueryMissingShortAddress.ValidEnable = false;
            jaNein_StatusQueryMissingShortAddress.Wert = false;
            // 
            // jaNein_StatusQueryInTheLoop
            // 
            jaNein_StatusQueryInTheLoop.Location = new System.Drawing.Point(144, 176);
            jaNein_StatusQueryInTheLoop.MaximumSize = new System.Drawing.Size(140, 21);
            jaNein_StatusQueryInTheLoop.MinimumSize = new System.Drawing.Size(20, 21);
            jaNein_StatusQueryInTheLoop.Name = "jaNein_StatusQueryInTheLoop";
            jaNein_StatusQueryInTheLoop.Size = new System.Drawing.Size(48, 21);
            jaNein_StatusQueryInTheLoop.TabIndex = 156;
            jaNein_StatusQueryInTheLoop.TextBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            jaNein_StatusQueryInTheLoop.Valid = false;
            jaNein_StatusQueryInTheLoop.ValidEnable = false;
            jaNein_StatusQueryInTheLoop.Wert = false;
            // 
            // jaNein_StatusQuerySilenceMode
            // 
            jaNein_StatusQuerySilenceMode.Location = new System.Drawing.Point(144, 120);
            jaNein_StatusQuerySilenceMode.MaximumSize = new System.Drawing.Size(140, 21);
            jaNein_StatusQuerySilenceMode.MinimumSize = new System.Drawing.Size(20, 21);
            jaNein_StatusQuerySilenceMode.Name = "jaNein_StatusQuerySilenceMode";
        }
    }
}
