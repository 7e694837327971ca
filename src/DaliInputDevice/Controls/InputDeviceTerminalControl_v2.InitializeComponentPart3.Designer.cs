namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v2 : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart3()
        {
            this.jaNein_StatusQuerySilenceMode.Size = new System.Drawing.Size(48, 21);
            this.jaNein_StatusQuerySilenceMode.TabIndex = 153;
            this.jaNein_StatusQuerySilenceMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQuerySilenceMode.Valid = false;
            this.jaNein_StatusQuerySilenceMode.ValidEnable = false;
            this.jaNein_StatusQuerySilenceMode.Wert = false;
            // 
            // jaNein_StatusQuerySignalGeneration
            // 
            this.jaNein_StatusQuerySignalGeneration.Location = new System.Drawing.Point(144, 96);
            this.jaNein_StatusQuerySignalGeneration.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQuerySignalGeneration.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQuerySignalGeneration.Name = "jaNein_StatusQuerySignalGeneration";
            this.jaNein_StatusQuerySignalGeneration.Size = new System.Drawing.Size(48, 21);
            this.jaNein_StatusQuerySignalGeneration.TabIndex = 150;
            this.jaNein_StatusQuerySignalGeneration.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQuerySignalGeneration.Valid = false;
            this.jaNein_StatusQuerySignalGeneration.ValidEnable = false;
            this.jaNein_StatusQuerySignalGeneration.Wert = false;
            // 
            // jaNein_StatusQueryFailure
            // 
            this.jaNein_StatusQueryFailure.Location = new System.Drawing.Point(144, 48);
            this.jaNein_StatusQueryFailure.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQueryFailure.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQueryFailure.Name = "jaNein_StatusQueryFailure";
            this.jaNein_StatusQueryFailure.Size = new System.Drawing.Size(48, 21);
            this.jaNein_StatusQueryFailure.TabIndex = 137;
            this.jaNein_StatusQueryFailure.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQueryFailure.Valid = false;
            this.jaNein_StatusQueryFailure.ValidEnable = false;
            this.jaNein_StatusQueryFailure.Wert = false;
            // 
            // jaNein_StatusQueryInputDevice
            // 
            this.jaNein_StatusQueryInputDevice.Location = new System.Drawing.Point(144, 72);
            this.jaNein_StatusQueryInputDevice.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusQueryInputDevice.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusQueryInputDevice.Name = "jaNein_StatusQueryInputDevice";
            this.jaNein_StatusQueryInputDevice.Size = new System.Drawing.Size(48, 21);
            this.jaNein_StatusQueryInputDevice.TabIndex = 136;
            this.jaNein_StatusQueryInputDevice.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusQueryInputDevice.Valid = false;
            this.jaNein_StatusQueryInputDevice.ValidEnable = false;
            this.jaNein_StatusQueryInputDevice.Visible = false;
            this.jaNein_StatusQueryInputDevice.Wert = false;
            // 
            // jaNein_StatusChannelQueryInTheLoop
            // 
            this.jaNein_StatusChannelQueryInTheLoop.Location = new System.Drawing.Point(144, 368);
            this.jaNein_StatusChannelQueryInTheLoop.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusChannelQueryInTheLoop.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusChannelQueryInTheLoop.Name = "jaNein_StatusChannelQueryInTheLoop";
            this.jaNein_StatusChannelQueryInTheLoop.Size = new System.Drawing.Size(48, 21);
            this.jaNein_StatusChannelQueryInTheLoop.TabIndex = 261;
            this.jaNein_StatusChannelQueryInTheLoop.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusChannelQueryInTheLoop.Valid = false;
            this.jaNein_StatusChannelQueryInTheLoop.ValidEnable = false;
            this.jaNein_StatusChannelQueryInTheLoop.Wert = false;
            // 
            // jaNein_StatusChannelQuerySignalGeneration
            // 
            this.jaNein_StatusChannelQuerySignalGeneration.Location = new System.Drawing.Point(144, 344);
            this.jaNein_StatusChannelQuerySignalGeneration.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_StatusChannelQuerySignalGeneration.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_StatusChannelQuerySignalGeneration.Name = "jaNein_StatusChannelQuerySignalGeneration";
            this.jaNein_StatusChannelQuerySignalGeneration.Size = new System.Drawing.Size(48, 21);
            this.jaNein_StatusChannelQuerySignalGeneration.TabIndex = 163;
            this.jaNein_StatusChannelQuerySignalGeneration.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_StatusChannelQuerySignalGeneration.Valid = false;
            this.jaNein_StatusChannelQuerySignalGeneration.ValidEnable = false;
            this.jaNein_StatusChannelQuerySignalGeneration.Wert = false;
            // 
            // tabPage_Misc
            // 
            this.tabPage_Misc.Controls.Add(this.label131);
            this.tabPage_Misc.Controls.Add(this.label130);
            this.tabPage_Misc.Controls.Add(this.label129);
            this.tabPage_Misc.Controls.Add(this.label128);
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
            this.tabPage_Misc.Controls.Add(this.label34);
            this.tabPage_Misc.Controls.Add(this.label43);
            this.tabPage_Misc.Controls.Add(this.label44);
            this.tabPage_Misc.Controls.Add(this.label45);
            this.tabPage_Misc.Controls.Add(this.byteControl_RandomAddL);
            this.tabPage_Misc.Controls.Add(this.byteControl_RandomAddM);
            this.tabPage_Misc.Controls.Add(this.byteControl_RandomAddH);
            this.tabPage_Misc.Controls.Add(this.byteControl_VersionNumber);
            this.tabPage_Misc.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Misc.Name = "tabPage_Misc";
            this.tabPage_Misc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Misc.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Misc.TabIndex = 1;
            this.tabPage_Misc.Text = "Misc";
            this.tabPage_Misc.UseVisualStyleBackColor = true;
            // 
            // label131
            // 
            this.label131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label131.Location = new System.Drawing.Point(228, 168);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(8, 12);
            this.label131.TabIndex = 266;
            // 
            // label130
            // 
            this.label130.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label130.Location = new System.Drawing.Point(228, 140);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(8, 12);
            this.label130.TabIndex = 265;
            // 
            // label129
            // 
            this.label129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label129.Location = new System.Drawing.Point(228, 112);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(8, 12);
            this.label129.TabIndex = 264;
            // 
            // label128
            // 
            this.label128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label128.Location = new System.Drawing.Point(228, 32);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(8, 12);
            this.label128.TabIndex = 263;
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
            this.byteControl_ShortAddress.DefaultWert = 0;
            this.byteControl_ShortAddress.IgnoreInvalidValues = false;
            this.byteControl_ShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_ShortAddress.InputMask = true;
            this.byteControl_ShortAddress.InputMaskEnable = true;
            this.byteControl_ShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Address;
            this.byteControl_ShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ShortAddress.Location = new System.Drawing.Point(124, 24);
            this.byteControl_ShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ShortAddress.MaxWert = 255;
            this.byteControl_ShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ShortAddress.MinWert = 0;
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
            this.label119.Size = new System.Drawing.Size(73, 13);
            this.label119.TabIndex = 114;
            this.label119.Text = "Short Address";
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
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label34.Location = new System.Drawing.Point(17, 34);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(135, 12);
            this.label34.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label43.Location = new System.Drawing.Point(16, 112);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(136, 12);
            this.label43.TabIndex = 1;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label44.Location = new System.Drawing.Point(16, 140);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(136, 12);
            this.label44.TabIndex = 2;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label45.Location = new System.Drawing.Point(15, 167);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(137, 12);
            this.label45.TabIndex = 3;
            // 
            // byteControl_RandomAddL
            // 
            this.byteControl_RandomAddL.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_RandomAddL.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_RandomAddL.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_RandomAddL.DefaultWert = 0;
            this.byteControl_RandomAddL.IgnoreInvalidValues = false;
            this.byteControl_RandomAddL.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomAddL.InputMask = false;
            this.byteControl_RandomAddL.InputMaskEnable = true;
            this.byteControl_RandomAddL.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_RandomAddL.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomAddL.Location = new System.Drawing.Point(151, 163);
            this.byteControl_RandomAddL.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomAddL.MaxWert = 255;
            this.byteControl_RandomAddL.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomAddL.MinWert = 0;
            this.byteControl_RandomAddL.Name = "byteControl_RandomAddL";
            this.byteControl_RandomAddL.ReadOnly = true;
            this.byteControl_RandomAddL.ShowDisableForMask = false;
            this.byteControl_RandomAddL.ShowInvalid = false;
            this.byteControl_RandomAddL.Size = new System.Drawing.Size(77, 20);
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
            this.byteControl_RandomAddM.DefaultWert = 0;
            this.byteControl_RandomAddM.IgnoreInvalidValues = false;
            this.byteControl_RandomAddM.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomAddM.InputMask = false;
            this.byteControl_RandomAddM.InputMaskEnable = true;
            this.byteControl_RandomAddM.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_RandomAddM.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomAddM.Location = new System.Drawing.Point(152, 136);
            this.byteControl_RandomAddM.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomAddM.MaxWert = 255;
            this.byteControl_RandomAddM.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomAddM.MinWert = 0;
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
            this.byteControl_RandomAddH.DefaultWert = 0;
            this.byteControl_RandomAddH.IgnoreInvalidValues = false;
            this.byteControl_RandomAddH.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_RandomAddH.InputMask = false;
            this.byteControl_RandomAddH.InputMaskEnable = true;
            this.byteControl_RandomAddH.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_RandomAddH.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_RandomAddH.Location = new System.Drawing.Point(152, 108);
            this.byteControl_RandomAddH.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_RandomAddH.MaxWert = 255;
            this.byteControl_RandomAddH.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_RandomAddH.MinWert = 0;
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
            this.byteControl_VersionNumber.DefaultWert = 0;
            this.byteControl_VersionNumber.IgnoreInvalidValues = false;
            this.byteControl_VersionNumber.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_VersionNumber.InputMask = false;
            this.byteControl_VersionNumber.InputMaskEnable = true;
            this.byteControl_VersionNumber.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_VersionNumber.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_VersionNumber.Location = new System.Drawing.Point(153, 29);
            this.byteControl_VersionNumber.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_VersionNumber.MaxWert = 255;
            this.byteControl_VersionNumber.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_VersionNumber.MinWert = 0;
            this.byteControl_VersionNumber.Name = "byteControl_VersionNumber";
            this.byteControl_VersionNumber.ReadOnly = true;
            this.byteControl_VersionNumber.ShowDisableForMask = false;
            this.byteControl_VersionNumber.ShowInvalid = false;
            this.byteControl_VersionNumber.Size = new System.Drawing.Size(76, 20);
            this.byteControl_VersionNumber.StartWithOne = false;
            this.byteControl_VersionNumber.TabIndex = 136;
            this.byteControl_VersionNumber.TextBackColor = System.Drawing.Color.White;
            this.byteControl_VersionNumber.Valid = false;
            this.byteControl_VersionNumber.ValidEnable = false;
            this.byteControl_VersionNumber.Wert = ((byte)(0));
            // 
            // tabPage_Dtr
            // 
            this.tabPage_Dtr.Controls.Add(this.groupBox6);
            this.tabPage_Dtr.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Dtr.Name = "tabPage_Dtr";
            this.tabPage_Dtr.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Dtr.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Dtr.TabIndex = 3;
            this.tabPage_Dtr.Text = "DTR";
            this.tabPage_Dtr.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.byteControl_Dtr2);
            this.groupBox6.Controls.Add(this.byteControl_Dtr1);
            this.groupBox6.Controls.Add(this.btn_StoreDtr2);
            this.groupBox6.Controls.Add(this.btn_QueryDTR2);
            this.groupBox6.Controls.Add(this.btn_StoreDtr1);
            this.groupBox6.Controls.Add(this.btn_QueryDTR1);
            this.groupBox6.Controls.Add(this.label50);
            this.groupBox6.Controls.Add(this.label51);
            this.groupBox6.Controls.Add(this.byteControl_Dtr);
            this.groupBox6.Controls.Add(this.btn_StoreDtr);
            this.groupBox6.Controls.Add(this.btn_QueryDTR);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Location = new System.Drawing.Point(8, 16);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(482, 128);
            this.groupBox6.TabIndex = 105;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "DTR-Register";
            // 
            // byteControl_Dtr2
            // 
            this.byteControl_Dtr2.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Dtr2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Dtr2.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Dtr2.DefaultWert = 0;
            this.byteControl_Dtr2.IgnoreInvalidValues = false;
            this.byteControl_Dtr2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Dtr2.InputMask = true;
            this.byteControl_Dtr2.InputMaskEnable = true;
            this.byteControl_Dtr2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Dtr2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Dtr2.Location = new System.Drawing.Point(124, 92);
            this.byteControl_Dtr2.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Dtr2.MaxWert = 255;
            this.byteControl_Dtr2.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Dtr2.MinWert = 0;
            this.byteControl_Dtr2.Name = "byteControl_Dtr2";
            this.byteControl_Dtr2.ReadOnly = false;
            this.byteControl_Dtr2.ShowDisableForMask = false;
            this.byteControl_Dtr2.ShowInvalid = false;
            this.byteControl_Dtr2.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Dtr2.StartWithOne = false;
            this.byteControl_Dtr2.TabIndex = 113;
            this.byteControl_Dtr2.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Dtr2.Valid = false;
            this.byteControl_Dtr2.ValidEnable = false;
            this.byteControl_Dtr2.Wert = ((byte)(0));
            // 
            // byteControl_Dtr1
            // 
            this.byteControl_Dtr1.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Dtr1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Dtr1.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Dtr1.DefaultWert = 0;
            this.byteControl_Dtr1.IgnoreInvalidValues = false;
            this.byteControl_Dtr1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Dtr1.InputMask = true;
            this.byteControl_Dtr1.InputMaskEnable = true;
            this.byteControl_Dtr1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Dtr1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Dtr1.Location = new System.Drawing.Point(124, 60);
            this.byteControl_Dtr1.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Dtr1.MaxWert = 255;
            this.byteControl_Dtr1.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Dtr1.MinWert = 0;
            this.byteControl_Dtr1.Name = "byteControl_Dtr1";
            this.byteControl_Dtr1.ReadOnly = false;
            this.byteControl_Dtr1.ShowDisableForMask = false;
            this.byteControl_Dtr1.ShowInvalid = false;
            this.byteControl_Dtr1.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Dtr1.StartWithOne = false;
            this.byteControl_Dtr1.TabIndex = 110;
            this.byteControl_Dtr1.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Dtr1.Valid = false;
            this.byteControl_Dtr1.ValidEnable = false;
            this.byteControl_Dtr1.Wert = ((byte)(0));
            // 
            // btn_StoreDtr2
            // 
            this.btn_StoreDtr2.Location = new System.Drawing.Point(220, 92);
            this.btn_StoreDtr2.Name = "btn_StoreDtr2";
            this.btn_StoreDtr2.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr2.TabIndex = 114;
            this.btn_StoreDtr2.Text = "--> DTR2";
            this.btn_StoreDtr2.Click += new System.EventHandler(this.btn_StoreDtr2_Click);
            // 
            // btn_QueryDTR2
            // 
            this.btn_QueryDTR2.Location = new System.Drawing.Point(16, 92);
            this.btn_QueryDTR2.Name = "btn_QueryDTR2";
            this.btn_QueryDTR2.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR2.TabIndex = 112;
            this.btn_QueryDTR2.Text = "DTR2?";
            this.btn_QueryDTR2.Click += new System.EventHandler(this.btn_QueryDTR2_Click);
            // 
            // btn_StoreDtr1
            // 
            this.btn_StoreDtr1.Location = new System.Drawing.Point(220, 60);
            this.btn_StoreDtr1.Name = "btn_StoreDtr1";
            this.btn_StoreDtr1.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr1.TabIndex = 111;
            this.btn_StoreDtr1.Text = "--> DTR1";
            this.btn_StoreDtr1.Click += new System.EventHandler(this.btn_StoreDtr1_Click);
            // 
            // btn_QueryDTR1
            // 
            this.btn_QueryDTR1.Location = new System.Drawing.Point(16, 60);
            this.btn_QueryDTR1.Name = "btn_QueryDTR1";
            this.btn_QueryDTR1.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR1.TabIndex = 109;
            this.btn_QueryDTR1.Text = "DTR1?";
            this.btn_QueryDTR1.Click += new System.EventHandler(this.btn_QueryDTR1_Click);
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label50.Location = new System.Drawing.Point(12, 64);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(304, 12);
            this.label50.TabIndex = 115;
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label51.Location = new System.Drawing.Point(12, 96);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(304, 12);
            this.label51.TabIndex = 116;
            // 
            // byteControl_Dtr
            // 
            this.byteControl_Dtr.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Dtr.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Dtr.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Dtr.DefaultWert = 0;
            this.byteControl_Dtr.IgnoreInvalidValues = false;
            this.byteControl_Dtr.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Dtr.InputMask = true;
            this.byteControl_Dtr.InputMaskEnable = true;
            this.byteControl_Dtr.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Dtr.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Dtr.Location = new System.Drawing.Point(124, 28);
            this.byteControl_Dtr.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Dtr.MaxWert = 255;
            this.byteControl_Dtr.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Dtr.MinWert = 0;
            this.byteControl_Dtr.Name = "byteControl_Dtr";
            this.byteControl_Dtr.ReadOnly = false;
            this.byteControl_Dtr.ShowDisableForMask = false;
            this.byteControl_Dtr.ShowInvalid = false;
            this.byteControl_Dtr.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Dtr.StartWithOne = false;
            this.byteControl_Dtr.TabIndex = 2;
            this.byteControl_Dtr.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Dtr.Valid = false;
            this.byteControl_Dtr.ValidEnable = false;
            this.byteControl_Dtr.Wert = ((byte)(0));
            // 
            // btn_StoreDtr
            // 
            this.btn_StoreDtr.Location = new System.Drawing.Point(220, 28);
            this.btn_StoreDtr.Name = "btn_StoreDtr";
            this.btn_StoreDtr.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr.TabIndex = 3;
            this.btn_StoreDtr.Text = "--> DTR";
            this.btn_StoreDtr.Click += new System.EventHandler(this.btn_StoreDtr_Click);
            // 
            // btn_QueryDTR
            // 
            this.btn_QueryDTR.Location = new System.Drawing.Point(16, 28);
            this.btn_QueryDTR.Name = "btn_QueryDTR";
            this.btn_QueryDTR.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR.TabIndex = 1;
            this.btn_QueryDTR.Text = "DTR?";
            this.btn_QueryDTR.Click += new System.EventHandler(this.btn_QueryDTR_Click);
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label37.Location = new System.Drawing.Point(12, 32);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(304, 12);
            this.label37.TabIndex = 89;
            // 
            // tabPage_Addressing
            // 
            this.tabPage_Addressing.Controls.Add(this.groupBox11);
            this.tabPage_Addressing.Controls.Add(this.groupBox10);
            this.tabPage_Addressing.Controls.Add(this.groupBox13);
            this.tabPage_Addressing.Controls.Add(this.groupBox14);
            this.tabPage_Addressing.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Addressing.Name = "tabPage_Addressing";
            this.tabPage_Addressing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Addressing.Size = new System.Drawing.Size(507, 453);
            this.tabPage_Addressing.TabIndex = 2;
            this.tabPage_Addressing.Text = "Addressing";
            this.tabPage_Addressing.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.Controls.Add(this.btn_PhysicalSelection);
            this.groupBox11.Controls.Add(this.label84);
            this.groupBox11.Controls.Add(this.byteControl_SpezShortAddress);
            this.groupBox11.Controls.Add(this.btn_AddressDel);
            this.groupBox11.Controls.Add(this.btn_AddSetShortAddress);
            this.groupBox11.Controls.Add(this.btn_AddQueryShortAddress);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Location = new System.Drawing.Point(8, 348);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(476, 92);
            this.groupBox11.TabIndex = 177;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Short Address - EVG with (Random-Address = Search-Address) ";
            // 
            // btn_PhysicalSelection
            // 
            this.btn_PhysicalSelection.Location = new System.Drawing.Point(8, 56);
            this.btn_PhysicalSelection.Name = "btn_PhysicalSelection";
            this.btn_PhysicalSelection.Size = new System.Drawing.Size(104, 22);
            this.btn_PhysicalSelection.TabIndex = 153;
            this.btn_PhysicalSelection.Text = "Physical Selection";
            this.btn_PhysicalSelection.Click += new System.EventHandler(this.btn_PhysicalSelection_Click);
            // 
            // label84
            // 
            this.label84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label84.Location = new System.Drawing.Point(5, 61);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(111, 12);
            this.label84.TabIndex = 154;
            // 
            // byteControl_SpezShortAddress
            // 
            this.byteControl_SpezShortAddress.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_SpezShortAddress.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_SpezShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_SpezShortAddress.DefaultWert = 0;
            this.byteControl_SpezShortAddress.IgnoreInvalidValues = false;
            this.byteControl_SpezShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_SpezShortAddress.InputMask = true;
            this.byteControl_SpezShortAddress.InputMaskEnable = true;
            this.byteControl_SpezShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Address;
            this.byteControl_SpezShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_SpezShortAddress.Location = new System.Drawing.Point(120, 24);
            this.byteControl_SpezShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_SpezShortAddress.MaxWert = 255;
            this.byteControl_SpezShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_SpezShortAddress.MinWert = 0;
            this.byteControl_SpezShortAddress.Name = "byteControl_SpezShortAddress";
            this.byteControl_SpezShortAddress.ReadOnly = false;
            this.byteControl_SpezShortAddress.ShowDisableForMask = false;
            this.byteControl_SpezShortAddress.ShowInvalid = false;
            this.byteControl_SpezShortAddress.Size = new System.Drawing.Size(76, 20);
            this.byteControl_SpezShortAddress.StartWithOne = false;
            this.byteControl_SpezShortAddress.TabIndex = 1;
            this.byteControl_SpezShortAddress.TextBackColor = System.Drawing.Color.White;
            this.byteControl_SpezShortAddress.Valid = false;
            this.byteControl_SpezShortAddress.ValidEnable = false;
            this.byteControl_SpezShortAddress.Wert = ((byte)(0));
            // 
            // btn_AddressDel
            // 
            this.btn_AddressDel.Location = new System.Drawing.Point(312, 24);
            this.btn_AddressDel.Name = "btn_AddressDel";
            this.btn_AddressDel.Size = new System.Drawing.Size(64, 21);
            this.btn_AddressDel.TabIndex = 3;
            this.btn_AddressDel.Text = "--> Delete";
            this.btn_AddressDel.Click += new System.EventHandler(this.btn_AddressDel_Click);
            // 
            // btn_AddSetShortAddress
            // 
            this.btn_AddSetShortAddress.Location = new System.Drawing.Point(208, 24);
            this.btn_AddSetShortAddress.Name = "btn_AddSetShortAddress";
            this.btn_AddSetShortAddress.Size = new System.Drawing.Size(96, 21);
            this.btn_AddSetShortAddress.TabIndex = 2;
            this.btn_AddSetShortAddress.Text = "--> Short Address";
            this.btn_AddSetShortAddress.Click += new System.EventHandler(this.btn_AddSetShortAddress_Click);
            // 
            // btn_AddQueryShortAddress
            // 
            this.btn_AddQueryShortAddress.Location = new System.Drawing.Point(8, 24);
            this.btn_AddQueryShortAddress.Name = "btn_AddQueryShortAddress";
            this.btn_AddQueryShortAddress.Size = new System.Drawing.Size(104, 21);
            this.btn_AddQueryShortAddress.TabIndex = 0;
            this.btn_AddQueryShortAddress.Text = "Short Address?";
            this.btn_AddQueryShortAddress.Click += new System.EventHandler(this.btn_AddQueryShortAddress_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label14.Location = new System.Drawing.Point(4, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(376, 12);
            this.label14.TabIndex = 110;
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.Controls.Add(this.byteControl_SearchAddL);
            this.groupBox10.Controls.Add(this.byteControl_SearchAddM);
            this.groupBox10.Controls.Add(this.byteControl_SearchAddH);
            this.groupBox10.Controls.Add(this.jaNein_Compare);
            this.groupBox10.Controls.Add(this.label109);
            this.groupBox10.Controls.Add(this.label107);
            this.groupBox10.Controls.Add(this.label106);
            this.groupBox10.Controls.Add(this.btn_AutoStop);
            this.groupBox10.Controls.Add(this.btn_Random);
            this.groupBox10.Controls.Add(this.label_Auto);
            this.groupBox10.Controls.Add(this.btn_Auto);
            this.groupBox10.Controls.Add(this.btn_Withdraw);
            this.groupBox10.Controls.Add(this.btn_Compare);
            this.groupBox10.Controls.Add(this.btn_SearchLow);
            this.groupBox10.Controls.Add(this.btn_SearchMid);
            this.groupBox10.Controls.Add(this.btn_SearchHigh);
            this.groupBox10.Controls.Add(this.label90);
            this.groupBox10.Controls.Add(this.label101);
            this.groupBox10.Controls.Add(this.label100);
            this.groupBox10.Controls.Add(this.label102);
            this.groupBox10.Controls.Add(this.label104);
            this.groupBox10.Controls.Add(this.label105);
            this.groupBox10.Controls.Add(this.label108);
            this.groupBox10.Location = new System.Drawing.Point(8, 148);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(476, 192);
            this.groupBox10.TabIndex = 176;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Random/Search-Address";
            // 
            // byteControl_SearchAddL
            // 
            this.byteControl_SearchAddL.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_SearchAddL.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_SearchAddL.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_SearchAddL.DefaultWert = 0;
            this.byteControl_SearchAddL.IgnoreInvalidValues = false;
            this.byteControl_SearchAddL.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_SearchAddL.InputMask = false;
            this.byteControl_SearchAddL.InputMaskEnable = true;
            this.byteControl_SearchAddL.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_SearchAddL.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_SearchAddL.Location = new System.Drawing.Point(20, 100);
            this.byteControl_SearchAddL.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_SearchAddL.MaxWert = 255;
            this.byteControl_SearchAddL.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_SearchAddL.MinWert = 0;
            this.byteControl_SearchAddL.Name = "byteControl_SearchAddL";
            this.byteControl_SearchAddL.ReadOnly = false;
            this.byteControl_SearchAddL.ShowDisableForMask = false;
            this.byteControl_SearchAddL.ShowInvalid = false;
            this.byteControl_SearchAddL.Size = new System.Drawing.Size(76, 20);
            this.byteControl_SearchAddL.StartWithOne = false;
            this.byteControl_SearchAddL.TabIndex = 5;
            this.byteControl_SearchAddL.TextBackColor = System.Drawing.Color.White;
            this.byteControl_SearchAddL.Valid = false;
            this.byteControl_SearchAddL.ValidEnable = false;
            this.byteControl_SearchAddL.Wert = ((byte)(255));
            // 
            // byteControl_SearchAddM
            // 
            this.byteControl_SearchAddM.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_SearchAddM.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_SearchAddM.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_SearchAddM.DefaultWert = 0;
            this.byteControl_SearchAddM.IgnoreInvalidValues = false;
            this.byteControl_SearchAddM.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_SearchAddM.InputMask = false;
            this.byteControl_SearchAddM.InputMaskEnable = true;
            this.byteControl_SearchAddM.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_SearchAddM.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_SearchAddM.Location = new System.Drawing.Point(20, 76);
            this.byteControl_SearchAddM.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_SearchAddM.MaxWert = 255;
            this.byteControl_SearchAddM.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_SearchAddM.MinWert = 0;
            this.byteControl_SearchAddM.Name = "byteControl_SearchAddM";
            this.byteControl_SearchAddM.ReadOnly = false;
            this.byteControl_SearchAddM.ShowDisableForMask = false;
            this.byteControl_SearchAddM.ShowInvalid = false;
            this.byteControl_SearchAddM.Size = new System.Drawing.Size(76, 20);
            this.byteControl_SearchAddM.StartWithOne = false;
            this.byteControl_SearchAddM.TabIndex = 3;
            this.byteControl_SearchAddM.TextBackColor = System.Drawing.Color.White;
            this.byteControl_SearchAddM.Valid = false;
            this.byteControl_SearchAddM.ValidEnable = false;
            this.byteControl_SearchAddM.Wert = ((byte)(255));
            // 
            // byteControl_SearchAddH
            // 
            this.byteControl_SearchAddH.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_SearchAddH.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_SearchAddH.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_SearchAddH.DefaultWert = 0;
            this.byteControl_SearchAddH.IgnoreInvalidValues = false;
            this.byteControl_SearchAddH.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_SearchAddH.InputMask = false;
            this.byteControl_SearchAddH.InputMaskEnable = true;
            this.byteControl_SearchAddH.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_SearchAddH.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_SearchAddH.Location = new System.Drawing.Point(20, 52);
            this.byteControl_SearchAddH.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_SearchAddH.MaxWert = 255;
            this.byteControl_SearchAddH.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_SearchAddH.MinWert = 0;
            this.byteControl_SearchAddH.Name = "byteControl_SearchAddH";
            this.byteControl_SearchAddH.ReadOnly = false;
            this.byteControl_SearchAddH.ShowDisableForMask = false;
            this.byteControl_SearchAddH.ShowInvalid = false;
            this.byteControl_SearchAddH.Size = new System.Drawing.Size(76, 20);
            this.byteControl_SearchAddH.StartWithOne = false;
            this.byteControl_SearchAddH.TabIndex = 1;
            this.byteControl_SearchAddH.TextBackColor = System.Drawing.Color.White;
            this.byteControl_SearchAddH.Valid = false;
            this.byteControl_SearchAddH.ValidEnable = false;
            this.byteControl_SearchAddH.Wert = ((byte)(255));
            // 
            // jaNein_Compare
            // 
            this.jaNein_Compare.Location = new System.Drawing.Point(96, 140);
            this.jaNein_Compare.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_Compare.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_Compare.Name = "jaNein_Compare";
            this.jaNein_Compare.Size = new System.Drawing.Size(61, 21);
            this.jaNein_Compare.TabIndex = 167;
            this.jaNein_Compare.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_Compare.Valid = false;
            this.jaNein_Compare.ValidEnable = false;
            this.jaNein_Compare.Wert = false;
            // 
            // label109
            // 
            this.label109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label109.Location = new System.Drawing.Point(148, 16);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(140, 20);
            this.label109.TabIndex = 158;
            this.label109.Text = "Create Random-Address.";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label107
            // 
            this.label107.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label107.Location = new System.Drawing.Point(171, 164);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(189, 20);
            this.label107.TabIndex = 156;
            this.label107.Text = "Exclude device";
            this.label107.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label106
            // 
            this.label106.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label106.Location = new System.Drawing.Point(171, 140);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(189, 20);
            this.label106.TabIndex = 155;
            this.label106.Text = "Random-Address <= Search-Address";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_AutoStop
            // 
            this.btn_AutoStop.Location = new System.Drawing.Point(298, 104);
            this.btn_AutoStop.Name = "btn_AutoStop";
            this.btn_AutoStop.Size = new System.Drawing.Size(40, 21);
            this.btn_AutoStop.TabIndex = 8;
            this.btn_AutoStop.Text = "Stop";
            this.btn_AutoStop.Visible = false;
            this.btn_AutoStop.Click += new System.EventHandler(this.btn_AutoStop_Click);
            // 
            // btn_Random
            // 
            this.btn_Random.Location = new System.Drawing.Point(12, 16);
            this.btn_Random.Name = "btn_Random";
            this.btn_Random.Size = new System.Drawing.Size(75, 21);
            this.btn_Random.TabIndex = 0;
            this.btn_Random.Text = "Random";
            this.btn_Random.Click += new System.EventHandler(this.btn_Random_Click);
            // 
            // label_Auto
            // 
            this.label_Auto.BackColor = System.Drawing.Color.Silver;
            this.label_Auto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Auto.Location = new System.Drawing.Point(272, 80);
            this.label_Auto.Name = "label_Auto";
            this.label_Auto.Size = new System.Drawing.Size(88, 22);
            this.label_Auto.TabIndex = 93;
            this.label_Auto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Auto
            // 
            this.btn_Auto.Location = new System.Drawing.Point(272, 56);
            this.btn_Auto.Name = "btn_Auto";
            this.btn_Auto.Size = new System.Drawing.Size(88, 21);
            this.btn_Auto.TabIndex = 8;
            this.btn_Auto.Text = "Auto Search";
            this.btn_Auto.Click += new System.EventHandler(this.btn_Auto_Click);
            // 
            // btn_Withdraw
            // 
            this.btn_Withdraw.Location = new System.Drawing.Point(8, 164);
            this.btn_Withdraw.Name = "btn_Withdraw";
            this.btn_Withdraw.Size = new System.Drawing.Size(75, 21);
            this.btn_Withdraw.TabIndex = 10;
            this.btn_Withdraw.Text = "Withdraw";
            this.btn_Withdraw.Click += new System.EventHandler(this.btn_Withdraw_Click);
            // 
            // btn_Compare
            // 
            this.btn_Compare.Location = new System.Drawing.Point(8, 140);
            this.btn_Compare.Name = "btn_Compare";
            this.btn_Compare.Size = new System.Drawing.Size(75, 21);
            this.btn_Compare.TabIndex = 9;
            this.btn_Compare.Text = "Compare";
            this.btn_Compare.Click += new System.EventHandler(this.btn_Compare_Click);
            // 
            // btn_SearchLow
            // 
            this.btn_SearchLow.Location = new System.Drawing.Point(116, 100);
            this.btn_SearchLow.Name = "btn_SearchLow";
            this.btn_SearchLow.Size = new System.Drawing.Size(96, 21);
            this.btn_SearchLow.TabIndex = 6;
            this.btn_SearchLow.Text = "--> Search Low";
            this.btn_SearchLow.Click += new System.EventHandler(this.btn_SearchLow_Click);
            // 
            // btn_SearchMid
            // 
            this.btn_SearchMid.Location = new System.Drawing.Point(116, 76);
            this.btn_SearchMid.Name = "btn_SearchMid";
            this.btn_SearchMid.Size = new System.Drawing.Size(96, 21);
            this.btn_SearchMid.TabIndex = 4;
            this.btn_SearchMid.Text = "--> Search Mid";
            this.btn_SearchMid.Click += new System.EventHandler(this.btn_SearchMid_Click);
            // 
            // btn_SearchHigh
            // 
            this.btn_SearchHigh.Location = new System.Drawing.Point(116, 52);
            this.btn_SearchHigh.Name = "btn_SearchHigh";
            this.btn_SearchHigh.Size = new System.Drawing.Size(96, 21);
            this.btn_SearchHigh.TabIndex = 2;
            this.btn_SearchHigh.Text = "--> Search High";
            this.btn_SearchHigh.Click += new System.EventHandler(this.btn_SearchHigh_Click);
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label90.Location = new System.Drawing.Point(8, 56);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(210, 12);
            this.label90.TabIndex = 119;
            // 
            // label101
            // 
            this.label101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label101.Location = new System.Drawing.Point(8, 104);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(210, 12);
            this.label101.TabIndex = 150;
            // 
            // label100
            // 
            this.label100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label100.Location = new System.Drawing.Point(8, 80);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(210, 12);
            this.label100.TabIndex = 149;
            // 
            // label102
            // 
            this.label102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label102.Location = new System.Drawing.Point(302, 52);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(32, 74);
            this.label102.TabIndex = 7;
            // 
            // label104
            // 
            this.label104.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label104.Location = new System.Drawing.Point(4, 144);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(175, 12);
            this.label104.TabIndex = 153;
            // 
            // label105
            // 
            this.label105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label105.Location = new System.Drawing.Point(4, 168);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(168, 12);
            this.label105.TabIndex = 10;
            // 
            // label108
            // 
            this.label108.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label108.Location = new System.Drawing.Point(8, 20);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(288, 12);
            this.label108.TabIndex = 0;
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox13.Controls.Add(this.byteControl_ExistShortAddress);
            this.groupBox13.Controls.Add(this.jaNein_ExistShortAddress);
            this.groupBox13.Controls.Add(this.btn_QueryShortAddressExist);
            this.groupBox13.Controls.Add(this.label113);
            this.groupBox13.Location = new System.Drawing.Point(8, 92);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(476, 52);
            this.groupBox13.TabIndex = 175;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "For all initialized EVG";
            // 
            // byteControl_ExistShortAddress
            // 
            this.byteControl_ExistShortAddress.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_ExistShortAddress.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_ExistShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_ExistShortAddress.DefaultWert = 0;
            this.byteControl_ExistShortAddress.IgnoreInvalidValues = false;
            this.byteControl_ExistShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_ExistShortAddress.InputMask = true;
            this.byteControl_ExistShortAddress.InputMaskEnable = true;
            this.byteControl_ExistShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Address;
            this.byteControl_ExistShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_ExistShortAddress.Location = new System.Drawing.Point(20, 20);
            this.byteControl_ExistShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_ExistShortAddress.MaxWert = 255;
            this.byteControl_ExistShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_ExistShortAddress.MinWert = 0;
            this.byteControl_ExistShortAddress.Name = "byteControl_ExistShortAddress";
            this.byteControl_ExistShortAddress.ReadOnly = false;
            this.byteControl_ExistShortAddress.ShowDisableForMask = false;
            this.byteControl_ExistShortAddress.ShowInvalid = false;
            this.byteControl_ExistShortAddress.Size = new System.Drawing.Size(76, 20);
            this.byteControl_ExistShortAddress.StartWithOne = false;
            this.byteControl_ExistShortAddress.TabIndex = 0;
            this.byteControl_ExistShortAddress.TextBackColor = System.Drawing.Color.White;
            this.byteControl_ExistShortAddress.Valid = false;
            this.byteControl_ExistShortAddress.ValidEnable = false;
            this.byteControl_ExistShortAddress.Wert = ((byte)(1));
            // 
            // jaNein_ExistShortAddress
            // 
            this.jaNein_ExistShortAddress.Location = new System.Drawing.Point(252, 21);
            this.jaNein_ExistShortAddress.MaximumSize = new System.Drawing.Size(140, 21);
            this.jaNein_ExistShortAddress.MinimumSize = new System.Drawing.Size(20, 21);
            this.jaNein_ExistShortAddress.Name = "jaNein_ExistShortAddress";
            this.jaNein_ExistShortAddress.Size = new System.Drawing.Size(40, 21);
            this.jaNein_ExistShortAddress.TabIndex = 167;
            this.jaNein_ExistShortAddress.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.jaNein_ExistShortAddress.Valid = false;
            this.jaNein_ExistShortAddress.ValidEnable = false;
            this.jaNein_ExistShortAddress.Wert = false;
            // 
            // btn_QueryShortAddressExist
            // 
            this.btn_QueryShortAddressExist.Location = new System.Drawing.Point(116, 21);
            this.btn_QueryShortAddressExist.Name = "btn_QueryShortAddressExist";
            this.btn_QueryShortAddressExist.Size = new System.Drawing.Size(128, 21);
            this.btn_QueryShortAddressExist.TabIndex = 1;
            this.btn_QueryShortAddressExist.Text = "Short Address Exists?";
            this.btn_QueryShortAddressExist.Click += new System.EventHandler(this.btn_QueryShortAddressExist_Click);
            // 
            // label113
            // 
            this.label113.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label113.Location = new System.Drawing.Point(8, 25);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(292, 12);
            this.label113.TabIndex = 161;
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.combo_Address);
            this.groupBox14.Controls.Add(this.radio_InitialiseOhne);
            this.groupBox14.Controls.Add(this.radio_InitialiseAddress);
            this.groupBox14.Controls.Add(this.radio_InitialiseAll);
            this.groupBox14.Controls.Add(this.btn_Terminate);
            this.groupBox14.Controls.Add(this.label_InitialiseTimer);
            this.groupBox14.Controls.Add(this.btn_Initialise);
            this.groupBox14.Location = new System.Drawing.Point(8, 8);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(476, 80);
            this.groupBox14.TabIndex = 174;
            this.groupBox14.TabStop = false;
            // 
            // combo_Address
            // 
            this.combo_Address.Location = new System.Drawing.Point(288, 36);
            this.combo_Address.Name = "combo_Address";
            this.combo_Address.Size = new System.Drawing.Size(60, 21);
            this.combo_Address.TabIndex = 5;
            this.combo_Address.Visible = false;
            // 
            // radio_InitialiseOhne
            // 
            this.radio_InitialiseOhne.AutoSize = true;
            this.radio_InitialiseOhne.Location = new System.Drawing.Point(220, 56);
            this.radio_InitialiseOhne.Name = "radio_InitialiseOhne";
            this.radio_InitialiseOhne.Size = new System.Drawing.Size(62, 17);
            this.radio_InitialiseOhne.TabIndex = 4;
            this.radio_InitialiseOhne.Text = "Without";
            this.radio_InitialiseOhne.UseVisualStyleBackColor = true;
            // 
            // radio_InitialiseAddress
            // 
            this.radio_InitialiseAddress.AutoSize = true;
            this.radio_InitialiseAddress.Location = new System.Drawing.Point(220, 36);
            this.radio_InitialiseAddress.Name = "radio_InitialiseAddress";
            this.radio_InitialiseAddress.Size = new System.Drawing.Size(63, 17);
            this.radio_InitialiseAddress.TabIndex = 3;
            this.radio_InitialiseAddress.Text = "Address";
            this.radio_InitialiseAddress.UseVisualStyleBackColor = true;
            // 
            // radio_InitialiseAll
            // 
            this.radio_InitialiseAll.AutoSize = true;
            this.radio_InitialiseAll.Checked = true;
            this.radio_InitialiseAll.Location = new System.Drawing.Point(220, 16);
            this.radio_InitialiseAll.Name = "radio_InitialiseAll";
            this.radio_InitialiseAll.Size = new System.Drawing.Size(36, 17);
            this.radio_InitialiseAll.TabIndex = 2;
            this.radio_InitialiseAll.TabStop = true;
            this.radio_InitialiseAll.Text = "All";
            this.radio_InitialiseAll.UseVisualStyleBackColor = true;
            // 
            // btn_Terminate
            // 
            this.btn_Terminate.Location = new System.Drawing.Point(8, 48);
            this.btn_Terminate.Name = "btn_Terminate";
            this.btn_Terminate.Size = new System.Drawing.Size(75, 22);
            this.btn_Terminate.TabIndex = 1;
            this.btn_Terminate.Text = "Terminate";
            this.btn_Terminate.Click += new System.EventHandler(this.btn_Terminate_Click);
            // 
            // label_InitialiseTimer
            // 
            this.label_InitialiseTimer.BackColor = System.Drawing.Color.Silver;
            this.label_InitialiseTimer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_InitialiseTimer.Location = new System.Drawing.Point(104, 16);
            this.label_InitialiseTimer.Name = "label_InitialiseTimer";
            this.label_InitialiseTimer.Size = new System.Drawing.Size(64, 23);
            this.label_InitialiseTimer.TabIndex = 59;
            this.label_InitialiseTimer.Text = "0:00";
            this.label_InitialiseTimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Initialise
            // 
            this.btn_Initialise.Location = new System.Drawing.Point(8, 16);
            this.btn_Initialise.Name = "btn_Initialise";
            this.btn_Initialise.Size = new System.Drawing.Size(75, 22);
            this.btn_Initialise.TabIndex = 0;
            this.btn_Initialise.Text = "Initialise";
            this.btn_Initialise.Click += new System.EventHandler(this.btn_Initialise_Click);
            // 
            // tabPage_MemoryBank0
            // 
            this.tabPage_MemoryBank0.Controls.Add(this.byteControl_WriteValue);
            this.tabPage_MemoryBank0.Controls.Add(this.label135);
        }
    }
}
