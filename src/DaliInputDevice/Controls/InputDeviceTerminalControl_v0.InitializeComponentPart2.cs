/*
 * Sets positions, sizes, value ranges and click handlers for the control's panels, Status tab and
 * Misc tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Controls;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v0 : UserControl
    {
        /// <summary>
        /// The Pir, Button and Sensor panels are hidden here and share one position.
        /// </summary>
        private void InitializeComponentPart2()
        {
            byteControl_ChannelConfiguration.ChangeByOption = ByteControl.TypeChangeByOption.nothing;
            byteControl_ChannelConfiguration.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_ChannelConfiguration.DefaultWert = ((byte)(0));
            byteControl_ChannelConfiguration.IgnoreInvalidValues = false;
            byteControl_ChannelConfiguration.InputFilter = TypByteFormatInputFilter.DecimalHexBinaryAddress;
            byteControl_ChannelConfiguration.InputMask = true;
            byteControl_ChannelConfiguration.InputMaskEnable = true;
            byteControl_ChannelConfiguration.InputMode = TypByteFormatInputMode.Decimal;
            byteControl_ChannelConfiguration.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_ChannelConfiguration.Location = new System.Drawing.Point(84, 60);
            byteControl_ChannelConfiguration.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_ChannelConfiguration.MaxWert = ((byte)(255));
            byteControl_ChannelConfiguration.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_ChannelConfiguration.MinWert = ((byte)(0));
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
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(12, 60);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.TabIndex = 253;
            this.label5.Text = "  Channel:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_SetConfigurationID
            // 
			this.btn_SetConfigurationID.Location = new System.Drawing.Point(380, 60);
            this.btn_SetConfigurationID.Name = "btn_SetConfigurationID";
            this.btn_SetConfigurationID.Size = new System.Drawing.Size(96, 21);
            this.btn_SetConfigurationID.TabIndex = 243;
            this.btn_SetConfigurationID.Text = "-> Config. ID";
			this.btn_SetConfigurationID.Click += new System.EventHandler(this.btn_SetConfigurationID_Click);
            // 
			// btn_QueryConfigurationID
            // 
			this.btn_QueryConfigurationID.Location = new System.Drawing.Point(184, 60);
            this.btn_QueryConfigurationID.Name = "btn_QueryConfigurationID";
            this.btn_QueryConfigurationID.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryConfigurationID.TabIndex = 240;
            this.btn_QueryConfigurationID.Text = "Config. ID?";
			this.btn_QueryConfigurationID.Click += new System.EventHandler(this.btn_QueryConfigurationID_Click);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label10.Location = new System.Drawing.Point(36, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(444, 12);
            this.label10.TabIndex = 238;
            // 
            // panel_Pir
            // 
            this.panel_Pir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Pir.Controls.Add(this.byteControl_PirDeadTime);
            this.panel_Pir.Controls.Add(this.label74);
            this.panel_Pir.Controls.Add(this.labelControl_PirFeature);
            this.panel_Pir.Controls.Add(this.label73);
            this.panel_Pir.Controls.Add(this.label72);
            this.panel_Pir.Controls.Add(this.label68);
            this.panel_Pir.Controls.Add(this.label69);
            this.panel_Pir.Controls.Add(this.label70);
            this.panel_Pir.Controls.Add(this.label71);
            this.panel_Pir.Location = new System.Drawing.Point(27, 103);
            this.panel_Pir.Name = "panel_Pir";
            this.panel_Pir.Size = new System.Drawing.Size(372, 208);
            this.panel_Pir.TabIndex = 69;
            this.panel_Pir.Visible = false;
            // 
            // byteControl_PirDeadTime
            // 
            this.byteControl_PirDeadTime.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_PirDeadTime.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_PirDeadTime.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_PirDeadTime.DefaultWert = ((byte)(0));
            this.byteControl_PirDeadTime.IgnoreInvalidValues = false;
            this.byteControl_PirDeadTime.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_PirDeadTime.InputMask = true;
            this.byteControl_PirDeadTime.InputMaskEnable = true;
			this.byteControl_PirDeadTime.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_PirDeadTime.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_PirDeadTime.Location = new System.Drawing.Point(248, 84);
            this.byteControl_PirDeadTime.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_PirDeadTime.MaxWert = ((byte)(255));
            this.byteControl_PirDeadTime.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_PirDeadTime.MinWert = ((byte)(0));
            this.byteControl_PirDeadTime.Name = "byteControl_PirDeadTime";
            this.byteControl_PirDeadTime.ReadOnly = false;
            this.byteControl_PirDeadTime.ShowDisableForMask = false;
            this.byteControl_PirDeadTime.ShowInvalid = false;
            this.byteControl_PirDeadTime.Size = new System.Drawing.Size(76, 20);
            this.byteControl_PirDeadTime.StartWithOne = false;
            this.byteControl_PirDeadTime.TabIndex = 283;
            this.byteControl_PirDeadTime.TextBackColor = System.Drawing.Color.White;
            this.byteControl_PirDeadTime.Valid = false;
            this.byteControl_PirDeadTime.ValidEnable = false;
            this.byteControl_PirDeadTime.Wert = ((byte)(0));
            this.byteControl_PirDeadTime.OnKeyEnter += new Common.Controls.EnterEventHandler(this.byteControl_PirDeadTime_OnKeyEnter);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(244, 64);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(99, 13);
            this.label74.TabIndex = 282;
            this.label74.Text = "Max Dead Time [s]:";
            // 
            // labelControl_PirFeature
            // 
            this.labelControl_PirFeature.BackColor = System.Drawing.Color.White;
            this.labelControl_PirFeature.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_PirFeature.Location = new System.Drawing.Point(100, 84);
            this.labelControl_PirFeature.Name = "labelControl_PirFeature";
            this.labelControl_PirFeature.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_PirFeature.SaveEnabled = true;
            this.labelControl_PirFeature.Size = new System.Drawing.Size(76, 20);
            this.labelControl_PirFeature.TabIndex = 281;
            this.labelControl_PirFeature.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.Location = new System.Drawing.Point(100, 64);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(99, 13);
            this.label73.TabIndex = 280;
            this.label73.Text = "Max Dead Time [s]:";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.Location = new System.Drawing.Point(12, 36);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(67, 16);
            this.label72.TabIndex = 279;
            this.label72.Text = "Detector";
            // 
            // label68
            // 
            this.label68.BackColor = System.Drawing.Color.Black;
            this.label68.Location = new System.Drawing.Point(84, 0);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(2, 208);
            this.label68.TabIndex = 278;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.Location = new System.Drawing.Point(12, 20);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(54, 16);
            this.label69.TabIndex = 277;
            this.label69.Text = "Motion";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.Location = new System.Drawing.Point(256, 12);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(43, 13);
            this.label70.TabIndex = 155;
            this.label70.Text = "Select";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.Location = new System.Drawing.Point(116, 12);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(50, 13);
            this.label71.TabIndex = 146;
            this.label71.Text = "Feature";
            // 
            // panel_Button
            // 
            this.panel_Button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Button.Controls.Add(this.label67);
            this.panel_Button.Controls.Add(this.label66);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_7);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_7);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_6);
            this.panel_Button.Controls.Add(this.label65);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_5);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_6);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_4);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_5);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_3);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_4);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_2);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_3);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_1);
            this.panel_Button.Controls.Add(this.check_ButtonSelect_0);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_2);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_1);
            this.panel_Button.Controls.Add(this.check_ButtonFeature_0);
            this.panel_Button.Controls.Add(this.label64);
            this.panel_Button.Location = new System.Drawing.Point(28, 104);
            this.panel_Button.Name = "panel_Button";
            this.panel_Button.Size = new System.Drawing.Size(372, 208);
            this.panel_Button.TabIndex = 68;
            this.panel_Button.Visible = false;
            // 
            // label67
            // 
            this.label67.BackColor = System.Drawing.Color.Black;
            this.label67.Location = new System.Drawing.Point(84, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(2, 208);
            this.label67.TabIndex = 278;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(12, 20);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(63, 20);
            this.label66.TabIndex = 277;
            this.label66.Text = "Button";
            // 
            // check_ButtonSelect_7
            // 
            this.check_ButtonSelect_7.AutoSize = true;
            this.check_ButtonSelect_7.CheckedSave = false;
            this.check_ButtonSelect_7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_7.EnabledSave = true;
            this.check_ButtonSelect_7.Location = new System.Drawing.Point(246, 181);
            this.check_ButtonSelect_7.Name = "check_ButtonSelect_7";
            this.check_ButtonSelect_7.Size = new System.Drawing.Size(58, 17);
            this.check_ButtonSelect_7.TabIndex = 276;
            this.check_ButtonSelect_7.Text = "Switch";
            this.check_ButtonSelect_7.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_7.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_7
            // 
            this.check_ButtonFeature_7.AutoSize = true;
            this.check_ButtonFeature_7.CheckedSave = false;
            this.check_ButtonFeature_7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_7.EnabledSave = true;
            this.check_ButtonFeature_7.Location = new System.Drawing.Point(106, 181);
            this.check_ButtonFeature_7.Name = "check_ButtonFeature_7";
            this.check_ButtonFeature_7.Size = new System.Drawing.Size(58, 17);
            this.check_ButtonFeature_7.TabIndex = 268;
            this.check_ButtonFeature_7.Text = "Switch";
            this.check_ButtonFeature_7.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_6
            // 
            this.check_ButtonSelect_6.AutoSize = true;
            this.check_ButtonSelect_6.CheckedSave = false;
            this.check_ButtonSelect_6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_6.EnabledSave = true;
            this.check_ButtonSelect_6.Location = new System.Drawing.Point(246, 161);
            this.check_ButtonSelect_6.Name = "check_ButtonSelect_6";
            this.check_ButtonSelect_6.Size = new System.Drawing.Size(89, 17);
            this.check_ButtonSelect_6.TabIndex = 275;
            this.check_ButtonSelect_6.Text = "Double Press";
            this.check_ButtonSelect_6.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_6.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(256, 12);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(43, 13);
            this.label65.TabIndex = 155;
            this.label65.Text = "Select";
            // 
            // check_ButtonSelect_5
            // 
            this.check_ButtonSelect_5.AutoSize = true;
            this.check_ButtonSelect_5.CheckedSave = false;
            this.check_ButtonSelect_5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_5.EnabledSave = true;
            this.check_ButtonSelect_5.Location = new System.Drawing.Point(246, 141);
            this.check_ButtonSelect_5.Name = "check_ButtonSelect_5";
            this.check_ButtonSelect_5.Size = new System.Drawing.Size(110, 17);
            this.check_ButtonSelect_5.TabIndex = 274;
            this.check_ButtonSelect_5.Text = "Down Long Press";
            this.check_ButtonSelect_5.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_5.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_6
            // 
            this.check_ButtonFeature_6.AutoSize = true;
            this.check_ButtonFeature_6.CheckedSave = false;
            this.check_ButtonFeature_6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_6.EnabledSave = true;
            this.check_ButtonFeature_6.Location = new System.Drawing.Point(106, 161);
            this.check_ButtonFeature_6.Name = "check_ButtonFeature_6";
            this.check_ButtonFeature_6.Size = new System.Drawing.Size(89, 17);
            this.check_ButtonFeature_6.TabIndex = 267;
            this.check_ButtonFeature_6.Text = "Double Press";
            this.check_ButtonFeature_6.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_4
            // 
            this.check_ButtonSelect_4.AutoSize = true;
            this.check_ButtonSelect_4.CheckedSave = false;
            this.check_ButtonSelect_4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_4.EnabledSave = true;
            this.check_ButtonSelect_4.Location = new System.Drawing.Point(245, 120);
            this.check_ButtonSelect_4.Name = "check_ButtonSelect_4";
            this.check_ButtonSelect_4.Size = new System.Drawing.Size(96, 17);
            this.check_ButtonSelect_4.TabIndex = 273;
            this.check_ButtonSelect_4.Text = "Up Long Press";
            this.check_ButtonSelect_4.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_4.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_5
            // 
            this.check_ButtonFeature_5.AutoSize = true;
            this.check_ButtonFeature_5.CheckedSave = false;
            this.check_ButtonFeature_5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_5.EnabledSave = true;
            this.check_ButtonFeature_5.Location = new System.Drawing.Point(106, 141);
            this.check_ButtonFeature_5.Name = "check_ButtonFeature_5";
            this.check_ButtonFeature_5.Size = new System.Drawing.Size(110, 17);
            this.check_ButtonFeature_5.TabIndex = 266;
            this.check_ButtonFeature_5.Text = "Down Long Press";
            this.check_ButtonFeature_5.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_3
            // 
            this.check_ButtonSelect_3.AutoSize = true;
            this.check_ButtonSelect_3.CheckedSave = false;
            this.check_ButtonSelect_3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_3.EnabledSave = true;
            this.check_ButtonSelect_3.Location = new System.Drawing.Point(246, 97);
            this.check_ButtonSelect_3.Name = "check_ButtonSelect_3";
            this.check_ButtonSelect_3.Size = new System.Drawing.Size(79, 17);
            this.check_ButtonSelect_3.TabIndex = 272;
            this.check_ButtonSelect_3.Text = "Long Press";
            this.check_ButtonSelect_3.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_3.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_4
            // 
            this.check_ButtonFeature_4.AutoSize = true;
            this.check_ButtonFeature_4.CheckedSave = false;
            this.check_ButtonFeature_4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_4.EnabledSave = true;
            this.check_ButtonFeature_4.Location = new System.Drawing.Point(105, 120);
            this.check_ButtonFeature_4.Name = "check_ButtonFeature_4";
            this.check_ButtonFeature_4.Size = new System.Drawing.Size(96, 17);
            this.check_ButtonFeature_4.TabIndex = 265;
            this.check_ButtonFeature_4.Text = "Up Long Press";
            this.check_ButtonFeature_4.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_2
            // 
            this.check_ButtonSelect_2.AutoSize = true;
            this.check_ButtonSelect_2.CheckedSave = false;
            this.check_ButtonSelect_2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_2.EnabledSave = true;
            this.check_ButtonSelect_2.Location = new System.Drawing.Point(246, 77);
            this.check_ButtonSelect_2.Name = "check_ButtonSelect_2";
            this.check_ButtonSelect_2.Size = new System.Drawing.Size(111, 17);
            this.check_ButtonSelect_2.TabIndex = 271;
            this.check_ButtonSelect_2.Text = "Down Short Press";
            this.check_ButtonSelect_2.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_2.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_3
            // 
            this.check_ButtonFeature_3.AutoSize = true;
            this.check_ButtonFeature_3.CheckedSave = false;
            this.check_ButtonFeature_3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_3.EnabledSave = true;
            this.check_ButtonFeature_3.Location = new System.Drawing.Point(106, 97);
            this.check_ButtonFeature_3.Name = "check_ButtonFeature_3";
            this.check_ButtonFeature_3.Size = new System.Drawing.Size(79, 17);
            this.check_ButtonFeature_3.TabIndex = 264;
            this.check_ButtonFeature_3.Text = "Long Press";
            this.check_ButtonFeature_3.UseVisualStyleBackColor = true;
            // 
            // check_ButtonSelect_1
            // 
            this.check_ButtonSelect_1.AutoSize = true;
            this.check_ButtonSelect_1.CheckedSave = false;
            this.check_ButtonSelect_1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_1.EnabledSave = true;
            this.check_ButtonSelect_1.Location = new System.Drawing.Point(245, 56);
            this.check_ButtonSelect_1.Name = "check_ButtonSelect_1";
            this.check_ButtonSelect_1.Size = new System.Drawing.Size(97, 17);
            this.check_ButtonSelect_1.TabIndex = 270;
            this.check_ButtonSelect_1.Text = "Up Short Press";
            this.check_ButtonSelect_1.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_1.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_0
            // 
            this.check_ButtonSelect_0.AutoSize = true;
            this.check_ButtonSelect_0.CheckedSave = false;
            this.check_ButtonSelect_0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonSelect_0.EnabledSave = true;
            this.check_ButtonSelect_0.Location = new System.Drawing.Point(245, 36);
            this.check_ButtonSelect_0.Name = "check_ButtonSelect_0";
            this.check_ButtonSelect_0.Size = new System.Drawing.Size(80, 17);
            this.check_ButtonSelect_0.TabIndex = 269;
            this.check_ButtonSelect_0.Text = "Short Press";
            this.check_ButtonSelect_0.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_0.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonFeature_2
            // 
            this.check_ButtonFeature_2.AutoSize = true;
            this.check_ButtonFeature_2.CheckedSave = false;
            this.check_ButtonFeature_2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_2.EnabledSave = true;
            this.check_ButtonFeature_2.Location = new System.Drawing.Point(106, 77);
            this.check_ButtonFeature_2.Name = "check_ButtonFeature_2";
            this.check_ButtonFeature_2.Size = new System.Drawing.Size(111, 17);
            this.check_ButtonFeature_2.TabIndex = 263;
            this.check_ButtonFeature_2.Text = "Down Short Press";
            this.check_ButtonFeature_2.UseVisualStyleBackColor = true;
            // 
            // check_ButtonFeature_1
            // 
            this.check_ButtonFeature_1.AutoSize = true;
            this.check_ButtonFeature_1.CheckedSave = false;
            this.check_ButtonFeature_1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_1.EnabledSave = true;
            this.check_ButtonFeature_1.Location = new System.Drawing.Point(105, 56);
            this.check_ButtonFeature_1.Name = "check_ButtonFeature_1";
            this.check_ButtonFeature_1.Size = new System.Drawing.Size(97, 17);
            this.check_ButtonFeature_1.TabIndex = 262;
            this.check_ButtonFeature_1.Text = "Up Short Press";
            this.check_ButtonFeature_1.UseVisualStyleBackColor = true;
            // 
            // check_ButtonFeature_0
            // 
            this.check_ButtonFeature_0.AutoSize = true;
            this.check_ButtonFeature_0.CheckedSave = false;
            this.check_ButtonFeature_0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_ButtonFeature_0.EnabledSave = true;
            this.check_ButtonFeature_0.Location = new System.Drawing.Point(105, 36);
            this.check_ButtonFeature_0.Name = "check_ButtonFeature_0";
            this.check_ButtonFeature_0.Size = new System.Drawing.Size(80, 17);
            this.check_ButtonFeature_0.TabIndex = 261;
            this.check_ButtonFeature_0.Text = "Short Press";
            this.check_ButtonFeature_0.UseVisualStyleBackColor = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(116, 12);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(50, 13);
            this.label64.TabIndex = 146;
            this.label64.Text = "Feature";
            // 
            // panel_Sensor
            // 
            this.panel_Sensor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Sensor.Controls.Add(this.checkBox_SensorPlugPlay);
            this.panel_Sensor.Controls.Add(this.label77);
            this.panel_Sensor.Controls.Add(this.label78);
            this.panel_Sensor.Controls.Add(this.label79);
            this.panel_Sensor.Controls.Add(this.label80);
            this.panel_Sensor.Controls.Add(this.label81);
            this.panel_Sensor.Location = new System.Drawing.Point(27, 103);
            this.panel_Sensor.Name = "panel_Sensor";
            this.panel_Sensor.Size = new System.Drawing.Size(372, 208);
            this.panel_Sensor.TabIndex = 70;
            this.panel_Sensor.Visible = false;
            // 
            // checkBox_SensorPlugPlay
            // 
            this.checkBox_SensorPlugPlay.AutoSize = true;
            this.checkBox_SensorPlugPlay.CheckedSave = false;
            this.checkBox_SensorPlugPlay.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_SensorPlugPlay.EnabledSave = true;
            this.checkBox_SensorPlugPlay.Location = new System.Drawing.Point(248, 36);
            this.checkBox_SensorPlugPlay.Name = "checkBox_SensorPlugPlay";
            this.checkBox_SensorPlugPlay.Size = new System.Drawing.Size(79, 17);
            this.checkBox_SensorPlugPlay.TabIndex = 284;
            this.checkBox_SensorPlugPlay.Text = "Plug && Play";
            this.checkBox_SensorPlugPlay.UseVisualStyleBackColor = true;
            this.checkBox_SensorPlugPlay.Click += new System.EventHandler(this.checkBox_SensorPlugPlay_Click);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(12, 36);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(57, 16);
            this.label77.TabIndex = 279;
            this.label77.Text = "Sensor";
            // 
            // label78
            // 
            this.label78.BackColor = System.Drawing.Color.Black;
            this.label78.Location = new System.Drawing.Point(84, 0);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(2, 208);
            this.label78.TabIndex = 278;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(12, 20);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(41, 16);
            this.label79.TabIndex = 277;
            this.label79.Text = "Light";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(256, 12);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(43, 13);
            this.label80.TabIndex = 155;
            this.label80.Text = "Select";
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.Location = new System.Drawing.Point(116, 12);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(50, 13);
            this.label81.TabIndex = 146;
            this.label81.Text = "Feature";

            // 
            // tabPage_Status
            // 
            this.tabPage_Status.Controls.Add(this.btn_StatusQueryMissingShortAddress);
            this.tabPage_Status.Controls.Add(this.btn_StatusQueryInTheLoop);
            this.tabPage_Status.Controls.Add(this.btn_StatusQuerySilenceMode);
            this.tabPage_Status.Controls.Add(this.btn_StatusQuerySignalGeneration);
            this.tabPage_Status.Controls.Add(this.btn_StatusQueryFailure);
            this.tabPage_Status.Controls.Add(this.btn_StatusQueryInputDevice);
            this.tabPage_Status.Controls.Add(this.groupBox5);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQueryMissingShortAddress);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQueryInTheLoop);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQuerySilenceMode);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQuerySignalGeneration);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQueryFailure);
            this.tabPage_Status.Controls.Add(this.jaNein_StatusQueryInputDevice);
            this.tabPage_Status.Controls.Add(this.label16);
            this.tabPage_Status.Controls.Add(this.label7);
            this.tabPage_Status.Controls.Add(this.label17);
            this.tabPage_Status.Controls.Add(this.label33);
            this.tabPage_Status.Controls.Add(this.label38);
            this.tabPage_Status.Controls.Add(this.label40);
            this.tabPage_Status.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Status.Name = "tabPage_Status";
            this.tabPage_Status.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Status.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Status.TabIndex = 4;
            this.tabPage_Status.Text = "Status";
            this.tabPage_Status.UseVisualStyleBackColor = true;
            // 
            // btn_StatusQueryMissingShortAddress
            // 
            this.btn_StatusQueryMissingShortAddress.Location = new System.Drawing.Point(16, 208);
            this.btn_StatusQueryMissingShortAddress.Name = "btn_StatusQueryMissingShortAddress";
            this.btn_StatusQueryMissingShortAddress.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryMissingShortAddress.TabIndex = 158;
            this.btn_StatusQueryMissingShortAddress.Text = "Query Missing s. a.";
            this.btn_StatusQueryMissingShortAddress.Click += new System.EventHandler(this.btn_StatusQueryMissingShortAddress_Click);
            // 
            // btn_StatusQueryInTheLoop
            // 
            this.btn_StatusQueryInTheLoop.Location = new System.Drawing.Point(16, 184);
            this.btn_StatusQueryInTheLoop.Name = "btn_StatusQueryInTheLoop";
            this.btn_StatusQueryInTheLoop.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryInTheLoop.TabIndex = 155;
            this.btn_StatusQueryInTheLoop.Text = "Query In the loop";
            this.btn_StatusQueryInTheLoop.Click += new System.EventHandler(this.btn_StatusQueryInTheLoop_Click);
            // 
            // btn_StatusQuerySilenceMode
            // 
            this.btn_StatusQuerySilenceMode.Location = new System.Drawing.Point(16, 128);
            this.btn_StatusQuerySilenceMode.Name = "btn_StatusQuerySilenceMode";
            this.btn_StatusQuerySilenceMode.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQuerySilenceMode.TabIndex = 152;
            this.btn_StatusQuerySilenceMode.Text = "Query Silence Mode";
            this.btn_StatusQuerySilenceMode.Click += new System.EventHandler(this.btn_StatusQuerySilenceMode_Click);
            // 
            // btn_StatusQuerySignalGeneration
            // 
            this.btn_StatusQuerySignalGeneration.Location = new System.Drawing.Point(16, 104);
            this.btn_StatusQuerySignalGeneration.Name = "btn_StatusQuerySignalGeneration";
            this.btn_StatusQuerySignalGeneration.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQuerySignalGeneration.TabIndex = 149;
            this.btn_StatusQuerySignalGeneration.Text = "Query Signal Gen.";
            this.btn_StatusQuerySignalGeneration.Click += new System.EventHandler(this.btn_StatusQuerySignalGeneration_Click);
            // 
            // btn_StatusQueryFailure
            // 
            this.btn_StatusQueryFailure.Location = new System.Drawing.Point(16, 56);
            this.btn_StatusQueryFailure.Name = "btn_StatusQueryFailure";
            this.btn_StatusQueryFailure.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryFailure.TabIndex = 129;
            this.btn_StatusQueryFailure.Text = "Query Failure";
            this.btn_StatusQueryFailure.Click += new System.EventHandler(this.btn_StatusQueryFailure_Click);
            // 
            // btn_StatusQueryInputDevice
            // 
            this.btn_StatusQueryInputDevice.Location = new System.Drawing.Point(16, 80);
            this.btn_StatusQueryInputDevice.Name = "btn_StatusQueryInputDevice";
            this.btn_StatusQueryInputDevice.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryInputDevice.TabIndex = 128;
            this.btn_StatusQueryInputDevice.Text = "QueryInput Device";
            this.btn_StatusQueryInputDevice.Visible = false;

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
            this.groupBox5.Location = new System.Drawing.Point(240, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(188, 256);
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
            this.check_Status6.Text = "D6, Missing short address";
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
            this.check_Status5.Text = "D5, In the loop";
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
            this.check_Status4.Text = "D4, unused";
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
            this.check_Status3.Text = "D3, Silence mode enabled";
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
            this.check_Status2.Text = "D2, Signal generation enabled";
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
            this.check_Status1.Name = "check_Status1";
            this.check_Status1.Size = new System.Drawing.Size(216, 20);
            this.check_Status1.TabIndex = 2;
            this.check_Status1.Text = "D1, unused";
            this.check_Status1.UseVisualStyleBackColor = false;
            // 
            // check_Status0
            // 
            this.check_Status0.BackColor = System.Drawing.Color.Transparent;
            this.check_Status0.CheckedSave = false;
            this.check_Status0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status0.EnabledSave = true;
            this.check_Status0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status0.Location = new System.Drawing.Point(8, 40);
            this.check_Status0.Name = "check_Status0";
            this.check_Status0.Size = new System.Drawing.Size(228, 20);
            this.check_Status0.TabIndex = 1;
            this.check_Status0.Text = "D0, Device error detected";
            this.check_Status0.UseVisualStyleBackColor = false;
            // 
            // btn_StatusQueryStatus
            // 
            this.btn_StatusQueryStatus.Location = new System.Drawing.Point(8, 12);
            this.btn_StatusQueryStatus.Name = "btn_StatusQueryStatus";
            this.btn_StatusQueryStatus.Size = new System.Drawing.Size(144, 21);
            this.btn_StatusQueryStatus.TabIndex = 0;
            this.btn_StatusQueryStatus.Text = "Query Status";
            this.btn_StatusQueryStatus.Click += new System.EventHandler(this.btn_StatusQueryStatus_Click);
            // 
            // jaNein_StatusQueryMissingShortAddress
            // 
            this.jaNein_StatusQueryMissingShortAddress.Location = new System.Drawing.Point(140, 208);
            this.jaNein_StatusQueryMissingShortAddress.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQueryMissingShortAddress.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQueryMissingShortAddress.Name = "jaNein_StatusQueryMissingShortAddress";
            this.jaNein_StatusQueryMissingShortAddress.Size = new System.Drawing.Size(64, 21);
            this.jaNein_StatusQueryMissingShortAddress.TabIndex = 159;
            this.jaNein_StatusQueryMissingShortAddress.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQueryMissingShortAddress.Valid = false;
            this.jaNein_StatusQueryMissingShortAddress.ValidEnable = false;
            this.jaNein_StatusQueryMissingShortAddress.Wert = false;
            // 
            // jaNein_StatusQueryInTheLoop
            // 
            this.jaNein_StatusQueryInTheLoop.Location = new System.Drawing.Point(140, 184);
            this.jaNein_StatusQueryInTheLoop.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQueryInTheLoop.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQueryInTheLoop.Name = "jaNein_StatusQueryInTheLoop";
            this.jaNein_StatusQueryInTheLoop.Size = new System.Drawing.Size(64, 21);
            this.jaNein_StatusQueryInTheLoop.TabIndex = 156;
            this.jaNein_StatusQueryInTheLoop.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQueryInTheLoop.Valid = false;
            this.jaNein_StatusQueryInTheLoop.ValidEnable = false;
            this.jaNein_StatusQueryInTheLoop.Wert = false;
            // 
            // jaNein_StatusQuerySilenceMode
            // 
            this.jaNein_StatusQuerySilenceMode.Location = new System.Drawing.Point(140, 128);
            this.jaNein_StatusQuerySilenceMode.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQuerySilenceMode.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQuerySilenceMode.Name = "jaNein_StatusQuerySilenceMode";
            this.jaNein_StatusQuerySilenceMode.Size = new System.Drawing.Size(64, 21);
            this.jaNein_StatusQuerySilenceMode.TabIndex = 153;
            this.jaNein_StatusQuerySilenceMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQuerySilenceMode.Valid = false;
            this.jaNein_StatusQuerySilenceMode.ValidEnable = false;
            this.jaNein_StatusQuerySilenceMode.Wert = false;
            // 
            // jaNein_StatusQuerySignalGeneration
            // 
            this.jaNein_StatusQuerySignalGeneration.Location = new System.Drawing.Point(140, 104);
            this.jaNein_StatusQuerySignalGeneration.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQuerySignalGeneration.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQuerySignalGeneration.Name = "jaNein_StatusQuerySignalGeneration";
            this.jaNein_StatusQuerySignalGeneration.Size = new System.Drawing.Size(64, 21);
            this.jaNein_StatusQuerySignalGeneration.TabIndex = 150;
            this.jaNein_StatusQuerySignalGeneration.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQuerySignalGeneration.Valid = false;
            this.jaNein_StatusQuerySignalGeneration.ValidEnable = false;
            this.jaNein_StatusQuerySignalGeneration.Wert = false;
            // 
            // jaNein_StatusQueryFailure
            // 
            this.jaNein_StatusQueryFailure.Location = new System.Drawing.Point(140, 56);
            this.jaNein_StatusQueryFailure.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQueryFailure.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQueryFailure.Name = "jaNein_StatusQueryFailure";
            this.jaNein_StatusQueryFailure.Size = new System.Drawing.Size(64, 21);
            this.jaNein_StatusQueryFailure.TabIndex = 137;
            this.jaNein_StatusQueryFailure.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQueryFailure.Valid = false;
            this.jaNein_StatusQueryFailure.ValidEnable = false;
            this.jaNein_StatusQueryFailure.Wert = false;
            // 
            // jaNein_StatusQueryInputDevice
            // 
            this.jaNein_StatusQueryInputDevice.Location = new System.Drawing.Point(140, 80);
            this.jaNein_StatusQueryInputDevice.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQueryInputDevice.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQueryInputDevice.Name = "jaNein_StatusQueryInputDevice";
            this.jaNein_StatusQueryInputDevice.Size = new System.Drawing.Size(64, 21);
            this.jaNein_StatusQueryInputDevice.TabIndex = 136;
            this.jaNein_StatusQueryInputDevice.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQueryInputDevice.Valid = false;
            this.jaNein_StatusQueryInputDevice.ValidEnable = false;
            this.jaNein_StatusQueryInputDevice.Visible = false;
            this.jaNein_StatusQueryInputDevice.Wert = false;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label16.Location = new System.Drawing.Point(12, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(196, 12);
            this.label16.TabIndex = 1;
            this.label16.Visible = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label7.Location = new System.Drawing.Point(12, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(196, 12);
            this.label7.TabIndex = 0;


            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label17.Location = new System.Drawing.Point(12, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(196, 12);
            this.label17.TabIndex = 2;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label33.Location = new System.Drawing.Point(12, 132);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(196, 12);
            this.label33.TabIndex = 3;
            // 
            // label38
            // 
            this.label38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label38.Location = new System.Drawing.Point(12, 188);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(196, 12);
            this.label38.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label40.Location = new System.Drawing.Point(12, 212);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(196, 12);
            this.label40.TabIndex = 5;

            // 
            // tabPage_Misc
            // 
            this.tabPage_Misc.Controls.Add(this.btn_IdentifySelectedDevice);
            this.tabPage_Misc.Controls.Add(this.label83);
            this.tabPage_Misc.Controls.Add(this.btn_IdentifyDevice);
            this.tabPage_Misc.Controls.Add(this.label82);
            this.tabPage_Misc.Controls.Add(this.btn_DeliveryReset);
            this.tabPage_Misc.Controls.Add(this.label76);
            this.tabPage_Misc.Controls.Add(this.groupBox17);
            this.tabPage_Misc.Controls.Add(this.btn_QueryRandomAddL);
            this.tabPage_Misc.Controls.Add(this.btn_QueryRandomAddM);
            this.tabPage_Misc.Controls.Add(this.btn_QueryRandomAddH);
            this.tabPage_Misc.Controls.Add(this.btn_QueryVersionNummer);
            this.tabPage_Misc.Controls.Add(this.btn_Reset);
            this.tabPage_Misc.Controls.Add(this.label9);
            this.tabPage_Misc.Controls.Add(this.byteControl_RandomAddL);
            this.tabPage_Misc.Controls.Add(this.byteControl_RandomAddM);
            this.tabPage_Misc.Controls.Add(this.byteControl_RandomAddH);
            this.tabPage_Misc.Controls.Add(this.byteControl_VersionNumber);
            this.tabPage_Misc.Controls.Add(this.label34);
            this.tabPage_Misc.Controls.Add(this.label43);
            this.tabPage_Misc.Controls.Add(this.label44);
            this.tabPage_Misc.Controls.Add(this.label45);
            this.tabPage_Misc.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Misc.Name = "tabPage_Misc";
            this.tabPage_Misc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Misc.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Misc.TabIndex = 1;
            this.tabPage_Misc.Text = "Misc";
            this.tabPage_Misc.UseVisualStyleBackColor = true;
            // 
            // btn_IdentifySelectedDevice
            // 
            this.btn_IdentifySelectedDevice.Location = new System.Drawing.Point(20, 296);
            this.btn_IdentifySelectedDevice.Name = "btn_IdentifySelectedDevice";
            this.btn_IdentifySelectedDevice.Size = new System.Drawing.Size(116, 22);
            this.btn_IdentifySelectedDevice.TabIndex = 157;
            this.btn_IdentifySelectedDevice.Text = "Identify Selected";
            this.btn_IdentifySelectedDevice.Click += new System.EventHandler(this.btn_IdentifySelectedDevice_Click);
            // 
            // label83
            // 
            this.label83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label83.Location = new System.Drawing.Point(17, 301);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(124, 12);
            this.label83.TabIndex = 158;
            // 
            // btn_IdentifyDevice
            // 
            this.btn_IdentifyDevice.Location = new System.Drawing.Point(20, 268);
            this.btn_IdentifyDevice.Name = "btn_IdentifyDevice";
            this.btn_IdentifyDevice.Size = new System.Drawing.Size(116, 22);
            this.btn_IdentifyDevice.TabIndex = 155;
            this.btn_IdentifyDevice.Text = "Identify";
            this.btn_IdentifyDevice.Click += new System.EventHandler(this.btn_IdentifyDevice_Click);
            // 
            // label82
            // 
            this.label82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label82.Location = new System.Drawing.Point(17, 273);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(124, 12);
            this.label82.TabIndex = 156;
            // 
            // btn_DeliveryReset
            // 
            this.btn_DeliveryReset.Location = new System.Drawing.Point(20, 232);
            this.btn_DeliveryReset.Name = "btn_DeliveryReset";
            this.btn_DeliveryReset.Size = new System.Drawing.Size(116, 22);
            this.btn_DeliveryReset.TabIndex = 153;
            this.btn_DeliveryReset.Text = "Delivery Reset";
            this.btn_DeliveryReset.Click += new System.EventHandler(this.btn_DeliveryReset_Click);
            // 
            // label76
            // 
            this.label76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label76.Location = new System.Drawing.Point(17, 237);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(124, 12);
            this.label76.TabIndex = 154;
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox17.Controls.Add(this.byteControl_ShortAddress);
            this.groupBox17.Controls.Add(this.btn_StoreShortAddress);
            this.groupBox17.Controls.Add(this.label41);
            this.groupBox17.Controls.Add(this.label119);
            this.groupBox17.Controls.Add(this.btn_DeleteShortAddress);
            this.groupBox17.Controls.Add(this.label15);
            this.groupBox17.Location = new System.Drawing.Point(8, 340);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(472, 84);
            this.groupBox17.TabIndex = 149;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Short Address";
            // 
            // byteControl_ShortAddress
            // 
            this.byteControl_ShortAddress.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ShortAddress.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ShortAddress.DefaultWert = ((byte)(0));
            this.byteControl_ShortAddress.IgnoreInvalidValues = false;
            this.byteControl_ShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_ShortAddress.InputMask = true;
            this.byteControl_ShortAddress.InputMaskEnable = true;
			this.byteControl_ShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Address;
            this.byteControl_ShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ShortAddress.Location = new System.Drawing.Point(124, 24);
            this.byteControl_ShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ShortAddress.MaxWert = ((byte)(255));
            this.byteControl_ShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ShortAddress.MinWert = ((byte)(0));
            this.byteControl_ShortAddress.Name = "byteControl_ShortAddress";
            this.byteControl_ShortAddress.ReadOnly = false;
            this.byteControl_ShortAddress.ShowDisableForMask = false;
            this.byteControl_ShortAddress.ShowInvalid = false;
            this.byteControl_ShortAddress.Size = new System.Drawing.Size(76, 20);
            this.byteControl_ShortAddress.StartWithOne = false;
            this.byteControl_ShortAddress.TabIndex = 6;
            this.byteControl_ShortAddress.TextBackColor = System.Drawing.Color.White;
            this.byteControl_ShortAddress.Valid = false;
            this.byteControl_ShortAddress.ValidEnable = false;
            this.byteControl_ShortAddress.Wert = ((byte)(1));
            // 
            // btn_StoreShortAddress
            // 
            this.btn_StoreShortAddress.Location = new System.Drawing.Point(216, 24);
            this.btn_StoreShortAddress.Name = "btn_StoreShortAddress";
            this.btn_StoreShortAddress.Size = new System.Drawing.Size(108, 21);
            this.btn_StoreShortAddress.TabIndex = 7;
            this.btn_StoreShortAddress.Text = "--> Short Address";
            this.btn_StoreShortAddress.Click += new System.EventHandler(this.btn_StoreShortAddress_Click);
            // 
            // label41
            // 
            this.label41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label41.Location = new System.Drawing.Point(112, 28);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(216, 12);
            this.label41.TabIndex = 109;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(12, 28);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(77, 13);
            this.label119.TabIndex = 114;
            this.label119.Text = "(Input address)";
            // 
            // btn_DeleteShortAddress
            // 
            this.btn_DeleteShortAddress.Location = new System.Drawing.Point(216, 52);
            this.btn_DeleteShortAddress.Name = "btn_DeleteShortAddress";
            this.btn_DeleteShortAddress.Size = new System.Drawing.Size(108, 21);
            this.btn_DeleteShortAddress.TabIndex = 8;
            this.btn_DeleteShortAddress.Text = "--> Delete";
            this.btn_DeleteShortAddress.Click += new System.EventHandler(this.btn_DeleteShortAddress_Click);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label15.Location = new System.Drawing.Point(212, 56);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(116, 12);
            this.label15.TabIndex = 118;
            // 
            // btn_QueryRandomAddL
            // 
            this.btn_QueryRandomAddL.Location = new System.Drawing.Point(19, 163);
            this.btn_QueryRandomAddL.Name = "btn_QueryRandomAddL";
            this.btn_QueryRandomAddL.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryRandomAddL.TabIndex = 141;
            this.btn_QueryRandomAddL.Text = " Random Addr. Low?";
            this.btn_QueryRandomAddL.Click += new System.EventHandler(this.btn_QueryRandomAddL_Click);
            // 
            // btn_QueryRandomAddM
            // 
            this.btn_QueryRandomAddM.Location = new System.Drawing.Point(20, 135);
            this.btn_QueryRandomAddM.Name = "btn_QueryRandomAddM";
            this.btn_QueryRandomAddM.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryRandomAddM.TabIndex = 139;
            this.btn_QueryRandomAddM.Text = "Random Addr. Mid?";
            this.btn_QueryRandomAddM.Click += new System.EventHandler(this.btn_QueryRandomAddM_Click);
            // 
            // btn_QueryRandomAddH
            // 
            this.btn_QueryRandomAddH.Location = new System.Drawing.Point(20, 108);
            this.btn_QueryRandomAddH.Name = "btn_QueryRandomAddH";
            this.btn_QueryRandomAddH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_QueryRandomAddH.Size = new System.Drawing.Size(116, 22);
            this.btn_QueryRandomAddH.TabIndex = 137;
            this.btn_QueryRandomAddH.Text = "Random Addr. High?";
            this.btn_QueryRandomAddH.Click += new System.EventHandler(this.btn_QueryRandomAddH_Click);
            // 
            // btn_QueryVersionNummer
            // 
            this.btn_QueryVersionNummer.Location = new System.Drawing.Point(21, 29);
            this.btn_QueryVersionNummer.Name = "btn_QueryVersionNummer";
            this.btn_QueryVersionNummer.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryVersionNummer.TabIndex = 135;
            this.btn_QueryVersionNummer.Text = "Version Number?";
            this.btn_QueryVersionNummer.Click += new System.EventHandler(this.btn_QueryVersionNumber_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(19, 203);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(116, 22);
            this.btn_Reset.TabIndex = 143;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(16, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(124, 12);
            this.label9.TabIndex = 152;
            // 
            // byteControl_RandomAddL
            // 
            this.byteControl_RandomAddL.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RandomAddL.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RandomAddL.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RandomAddL.DefaultWert = ((byte)(0));
            this.byteControl_RandomAddL.IgnoreInvalidValues = false;
            this.byteControl_RandomAddL.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomAddL.InputMask = false;
            this.byteControl_RandomAddL.InputMaskEnable = true;
			this.byteControl_RandomAddL.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_RandomAddL.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomAddL.Location = new System.Drawing.Point(151, 163);
            this.byteControl_RandomAddL.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomAddL.MaxWert = ((byte)(255));
            this.byteControl_RandomAddL.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomAddL.MinWert = ((byte)(0));
            this.byteControl_RandomAddL.Name = "byteControl_RandomAddL";
            this.byteControl_RandomAddL.ReadOnly = true;
            this.byteControl_RandomAddL.ShowDisableForMask = false;
            this.byteControl_RandomAddL.ShowInvalid = false;
            this.byteControl_RandomAddL.Size = new System.Drawing.Size(76, 20);
            this.byteControl_RandomAddL.StartWithOne = false;
            this.byteControl_RandomAddL.TabIndex = 142;
            this.byteControl_RandomAddL.TextBackColor = System.Drawing.Color.White;
            this.byteControl_RandomAddL.Valid = false;
            this.byteControl_RandomAddL.ValidEnable = false;
            this.byteControl_RandomAddL.Wert = ((byte)(0));
            // 
            // byteControl_RandomAddM
            // 
            this.byteControl_RandomAddM.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RandomAddM.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RandomAddM.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RandomAddM.DefaultWert = ((byte)(0));
            this.byteControl_RandomAddM.IgnoreInvalidValues = false;
            this.byteControl_RandomAddM.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomAddM.InputMask = false;
            this.byteControl_RandomAddM.InputMaskEnable = true;
			this.byteControl_RandomAddM.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_RandomAddM.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomAddM.Location = new System.Drawing.Point(152, 136);
            this.byteControl_RandomAddM.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomAddM.MaxWert = ((byte)(255));
            this.byteControl_RandomAddM.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomAddM.MinWert = ((byte)(0));
            this.byteControl_RandomAddM.Name = "byteControl_RandomAddM";
            this.byteControl_RandomAddM.ReadOnly = true;
            this.byteControl_RandomAddM.ShowDisableForMask = false;
            this.byteControl_RandomAddM.ShowInvalid = false;
            this.byteControl_RandomAddM.Size = new System.Drawing.Size(76, 20);
            this.byteControl_RandomAddM.StartWithOne = false;
            this.byteControl_RandomAddM.TabIndex = 140;
            this.byteControl_RandomAddM.TextBackColor = System.Drawing.Color.White;
            this.byteControl_RandomAddM.Valid = false;
            this.byteControl_RandomAddM.ValidEnable = false;
            this.byteControl_RandomAddM.Wert = ((byte)(0));
            // 
            // byteControl_RandomAddH
            // 
            this.byteControl_RandomAddH.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RandomAddH.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RandomAddH.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RandomAddH.DefaultWert = ((byte)(0));
            this.byteControl_RandomAddH.IgnoreInvalidValues = false;
            this.byteControl_RandomAddH.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomAddH.InputMask = false;
            this.byteControl_RandomAddH.InputMaskEnable = true;
			this.byteControl_RandomAddH.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_RandomAddH.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomAddH.Location = new System.Drawing.Point(152, 108);
            this.byteControl_RandomAddH.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomAddH.MaxWert = ((byte)(255));
            this.byteControl_RandomAddH.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomAddH.MinWert = ((byte)(0));
            this.byteControl_RandomAddH.Name = "byteControl_RandomAddH";
            this.byteControl_RandomAddH.ReadOnly = true;
            this.byteControl_RandomAddH.ShowDisableForMask = false;
            this.byteControl_RandomAddH.ShowInvalid = false;
            this.byteControl_RandomAddH.Size = new System.Drawing.Size(76, 20);
            this.byteControl_RandomAddH.StartWithOne = false;
            this.byteControl_RandomAddH.TabIndex = 138;
            this.byteControl_RandomAddH.TextBackColor = System.Drawing.Color.White;
            this.byteControl_RandomAddH.Valid = false;
            this.byteControl_RandomAddH.ValidEnable = false;
            this.byteControl_RandomAddH.Wert = ((byte)(0));
            // 
            // byteControl_VersionNumber
            // 
            this.byteControl_VersionNumber.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_VersionNumber.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_VersionNumber.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_VersionNumber.DefaultWert = ((byte)(0));
            this.byteControl_VersionNumber.IgnoreInvalidValues = false;
            this.byteControl_VersionNumber.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
        }
    }
}
