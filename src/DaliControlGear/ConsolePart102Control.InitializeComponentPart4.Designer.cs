using System;
using Common.Controls;
using DaliCommunication.Controls;

namespace DaliControlGear
{
    public partial class ConsolePart102Control
    {
        private void InitializeComponentPart4()
        {
            this.groupBox21.Controls.Add(this.label_Bank0_ExtendedSerialNumber);
            this.groupBox21.Controls.Add(this.check_Hex);
            this.groupBox21.Controls.Add(this.label59);
            this.groupBox21.Controls.Add(this.btn_ReadBank0);
            this.groupBox21.Controls.Add(this.label60);
            this.groupBox21.Controls.Add(this.label61);
            this.groupBox21.Controls.Add(this.label62);
            this.groupBox21.Controls.Add(this.label63);
            this.groupBox21.Controls.Add(this.label64);
            this.groupBox21.Controls.Add(this.label_Bank0_SerialNumber);
            this.groupBox21.Controls.Add(this.label_Bank0_Version);
            this.groupBox21.Controls.Add(this.label_Bank0_GTIN);
            this.groupBox21.Controls.Add(this.label_Bank0_ChecksumSoll);
            this.groupBox21.Controls.Add(this.label_Bank0_MaxBank);
            this.groupBox21.Controls.Add(this.label_Bank0_Checksum);
            this.groupBox21.Controls.Add(this.label_Bank0_MaxAddress);
            this.groupBox21.Location = new System.Drawing.Point(8, 8);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(412, 246);
            this.groupBox21.TabIndex = 162;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Memory Bank 0";
            // 
            // label48
            // 
            this.label48.ForeColor = System.Drawing.Color.Blue;
            this.label48.Location = new System.Drawing.Point(8, 200);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(140, 20);
            this.label48.TabIndex = 161;
            this.label48.Text = "Extended Serial Number:";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Bank0_ExtendedSerialNumber
            // 
            this.label_Bank0_ExtendedSerialNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_ExtendedSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_ExtendedSerialNumber.Location = new System.Drawing.Point(152, 200);
            this.label_Bank0_ExtendedSerialNumber.Name = "label_Bank0_ExtendedSerialNumber";
            this.label_Bank0_ExtendedSerialNumber.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_ExtendedSerialNumber.SaveEnabled = true;
            this.label_Bank0_ExtendedSerialNumber.Size = new System.Drawing.Size(148, 23);
            this.label_Bank0_ExtendedSerialNumber.TabIndex = 162;
            this.label_Bank0_ExtendedSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // check_Hex
            // 
            this.check_Hex.AutoSize = true;
            this.check_Hex.CheckedSave = false;
            this.check_Hex.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Hex.EnabledSave = true;
            this.check_Hex.Location = new System.Drawing.Point(316, 176);
            this.check_Hex.Name = "check_Hex";
            this.check_Hex.Size = new System.Drawing.Size(45, 17);
            this.check_Hex.TabIndex = 160;
            this.check_Hex.Text = "Hex";
            this.check_Hex.UseVisualStyleBackColor = true;
            this.check_Hex.Click += new System.EventHandler(this.check_Hex_Click);
            // 
            // label59
            // 
            this.label59.ForeColor = System.Drawing.Color.Blue;
            this.label59.Location = new System.Drawing.Point(64, 20);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(84, 20);
            this.label59.TabIndex = 142;
            this.label59.Text = "Max Address:";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ReadBank0
            // 
            this.btn_ReadBank0.Location = new System.Drawing.Point(276, 20);
            this.btn_ReadBank0.Name = "btn_ReadBank0";
            this.btn_ReadBank0.Size = new System.Drawing.Size(92, 21);
            this.btn_ReadBank0.TabIndex = 141;
            this.btn_ReadBank0.Text = "Read";
            this.btn_ReadBank0.Click += new System.EventHandler(this.btn_ReadBank0_Click);
            // 
            // label60
            // 
            this.label60.ForeColor = System.Drawing.Color.Blue;
            this.label60.Location = new System.Drawing.Point(68, 76);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(80, 20);
            this.label60.TabIndex = 140;
            this.label60.Text = "Max Bank:";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label61
            // 
            this.label61.ForeColor = System.Drawing.Color.Blue;
            this.label61.Location = new System.Drawing.Point(80, 48);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(68, 20);
            this.label61.TabIndex = 139;
            this.label61.Text = "Checksum:";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label62
            // 
            this.label62.ForeColor = System.Drawing.Color.Blue;
            this.label62.Location = new System.Drawing.Point(96, 144);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(52, 20);
            this.label62.TabIndex = 138;
            this.label62.Text = "Version:";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label63
            // 
            this.label63.ForeColor = System.Drawing.Color.Blue;
            this.label63.Location = new System.Drawing.Point(64, 172);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(84, 20);
            this.label63.TabIndex = 137;
            this.label63.Text = "Serial Number:";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label64
            // 
            this.label64.ForeColor = System.Drawing.Color.Blue;
            this.label64.Location = new System.Drawing.Point(96, 116);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(52, 20);
            this.label64.TabIndex = 136;
            this.label64.Text = "GTIN:";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Bank0_SerialNumber
            // 
            this.label_Bank0_SerialNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_SerialNumber.Location = new System.Drawing.Point(152, 172);
            this.label_Bank0_SerialNumber.Name = "label_Bank0_SerialNumber";
            this.label_Bank0_SerialNumber.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_SerialNumber.SaveEnabled = true;
            this.label_Bank0_SerialNumber.Size = new System.Drawing.Size(148, 23);
            this.label_Bank0_SerialNumber.TabIndex = 149;
            this.label_Bank0_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_Version
            // 
            this.label_Bank0_Version.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_Version.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_Version.Location = new System.Drawing.Point(152, 144);
            this.label_Bank0_Version.Name = "label_Bank0_Version";
            this.label_Bank0_Version.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_Version.SaveEnabled = true;
            this.label_Bank0_Version.Size = new System.Drawing.Size(64, 23);
            this.label_Bank0_Version.TabIndex = 148;
            this.label_Bank0_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_GTIN
            // 
            this.label_Bank0_GTIN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_GTIN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_GTIN.Location = new System.Drawing.Point(152, 116);
            this.label_Bank0_GTIN.Name = "label_Bank0_GTIN";
            this.label_Bank0_GTIN.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_GTIN.SaveEnabled = true;
            this.label_Bank0_GTIN.Size = new System.Drawing.Size(148, 23);
            this.label_Bank0_GTIN.TabIndex = 147;
            this.label_Bank0_GTIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_ChecksumSoll
            // 
            this.label_Bank0_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Bank0_ChecksumSoll.Location = new System.Drawing.Point(208, 48);
            this.label_Bank0_ChecksumSoll.Name = "label_Bank0_ChecksumSoll";
            this.label_Bank0_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_ChecksumSoll.SaveEnabled = true;
            this.label_Bank0_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
            this.label_Bank0_ChecksumSoll.TabIndex = 146;
            this.label_Bank0_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_MaxBank
            // 
            this.label_Bank0_MaxBank.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_MaxBank.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_MaxBank.Location = new System.Drawing.Point(152, 76);
            this.label_Bank0_MaxBank.Name = "label_Bank0_MaxBank";
            this.label_Bank0_MaxBank.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_MaxBank.SaveEnabled = true;
            this.label_Bank0_MaxBank.Size = new System.Drawing.Size(48, 23);
            this.label_Bank0_MaxBank.TabIndex = 145;
            this.label_Bank0_MaxBank.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_Checksum
            // 
            this.label_Bank0_Checksum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_Checksum.Location = new System.Drawing.Point(152, 48);
            this.label_Bank0_Checksum.Name = "label_Bank0_Checksum";
            this.label_Bank0_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_Checksum.SaveEnabled = true;
            this.label_Bank0_Checksum.Size = new System.Drawing.Size(48, 23);
            this.label_Bank0_Checksum.TabIndex = 144;
            this.label_Bank0_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_MaxAddress
            // 
            this.label_Bank0_MaxAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_MaxAddress.Location = new System.Drawing.Point(152, 20);
            this.label_Bank0_MaxAddress.Name = "label_Bank0_MaxAddress";
            this.label_Bank0_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_MaxAddress.SaveEnabled = true;
            this.label_Bank0_MaxAddress.Size = new System.Drawing.Size(48, 23);
            this.label_Bank0_MaxAddress.TabIndex = 143;
            this.label_Bank0_MaxAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox22);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(428, 452);
            this.tabPage2.TabIndex = 10;
            this.tabPage2.Text = "Bank 1";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.btn_Bank1_LampType_2);
            this.groupBox22.Controls.Add(this.label77);
            this.groupBox22.Controls.Add(this.byteControl_Bank1_LampType_2);
            this.groupBox22.Controls.Add(this.btn_Bank1_LampType_1);
            this.groupBox22.Controls.Add(this.label76);
            this.groupBox22.Controls.Add(this.byteControl_Bank1_LampType_1);
            this.groupBox22.Controls.Add(this.label75);
            this.groupBox22.Controls.Add(this.byteControl_Bank1_DeviceNumber);
            this.groupBox22.Controls.Add(this.btn_Bank1_Subsystem);
            this.groupBox22.Controls.Add(this.label74);
            this.groupBox22.Controls.Add(this.byteControl_Bank1_Subsystem);
            this.groupBox22.Controls.Add(this.btn_bank1_LockByte);
            this.groupBox22.Controls.Add(this.btn_Bank1_Serial);
            this.groupBox22.Controls.Add(this.btn_Bank1_SetGTIN);
            this.groupBox22.Controls.Add(this.label54);
            this.groupBox22.Controls.Add(this.btn_ReadBank1);
            this.groupBox22.Controls.Add(this.label57);
            this.groupBox22.Controls.Add(this.label58);
            this.groupBox22.Controls.Add(this.label65);
            this.groupBox22.Controls.Add(this.label66);
            this.groupBox22.Controls.Add(this.text_Bank1_SerialNumber);
            this.groupBox22.Controls.Add(this.text_Bank1_GTIN);
            this.groupBox22.Controls.Add(this.byteControl_Bank1_LockByte);
            this.groupBox22.Controls.Add(this.label_Bank1_ChecksumSoll);
            this.groupBox22.Controls.Add(this.label_Bank1_Checksum);
            this.groupBox22.Controls.Add(this.label_Bank1_MaxAddress);
            this.groupBox22.Location = new System.Drawing.Point(8, 8);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(416, 292);
            this.groupBox22.TabIndex = 192;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Memory Bank 1";
            // 
            // btn_Bank1_LampType_2
            // 
            this.btn_Bank1_LampType_2.Location = new System.Drawing.Point(204, 256);
            this.btn_Bank1_LampType_2.Name = "btn_Bank1_LampType_2";
            this.btn_Bank1_LampType_2.Size = new System.Drawing.Size(24, 20);
            this.btn_Bank1_LampType_2.TabIndex = 202;
            this.btn_Bank1_LampType_2.Text = "->";
            this.btn_Bank1_LampType_2.UseVisualStyleBackColor = true;
            this.btn_Bank1_LampType_2.Click += new System.EventHandler(this.btn_Bank1_LampType_2_Click);
            // 
            // label77
            // 
            this.label77.ForeColor = System.Drawing.Color.Blue;
            this.label77.Location = new System.Drawing.Point(24, 256);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(124, 20);
            this.label77.TabIndex = 200;
            this.label77.Text = "Lamp Type number:";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // byteControl_Bank1_LampType_2
            // 
            this.byteControl_Bank1_LampType_2.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank1_LampType_2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank1_LampType_2.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank1_LampType_2.DefaultWert = ((byte)(0));
            this.byteControl_Bank1_LampType_2.IgnoreInvalidValues = false;
            this.byteControl_Bank1_LampType_2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank1_LampType_2.InputMask = false;
            this.byteControl_Bank1_LampType_2.InputMaskEnable = false;
            this.byteControl_Bank1_LampType_2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank1_LampType_2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank1_LampType_2.Location = new System.Drawing.Point(152, 256);
            this.byteControl_Bank1_LampType_2.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank1_LampType_2.MaxWert = ((byte)(255));
            this.byteControl_Bank1_LampType_2.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank1_LampType_2.MinWert = ((byte)(0));
            this.byteControl_Bank1_LampType_2.Name = "byteControl_Bank1_LampType_2";
            this.byteControl_Bank1_LampType_2.ReadOnly = false;
            this.byteControl_Bank1_LampType_2.ShowDisableForMask = false;
            this.byteControl_Bank1_LampType_2.ShowInvalid = false;
            this.byteControl_Bank1_LampType_2.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank1_LampType_2.StartWithOne = false;
            this.byteControl_Bank1_LampType_2.TabIndex = 201;
            this.byteControl_Bank1_LampType_2.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank1_LampType_2.Valid = false;
            this.byteControl_Bank1_LampType_2.ValidEnable = false;
            this.byteControl_Bank1_LampType_2.Wert = ((byte)(0));
            // 
            // btn_Bank1_LampType_1
            // 
            this.btn_Bank1_LampType_1.Location = new System.Drawing.Point(204, 228);
            this.btn_Bank1_LampType_1.Name = "btn_Bank1_LampType_1";
            this.btn_Bank1_LampType_1.Size = new System.Drawing.Size(24, 20);
            this.btn_Bank1_LampType_1.TabIndex = 199;
            this.btn_Bank1_LampType_1.Text = "->";
            this.btn_Bank1_LampType_1.UseVisualStyleBackColor = true;
            this.btn_Bank1_LampType_1.Click += new System.EventHandler(this.btn_Bank1_LampType_1_Click);
            // 
            // label76
            // 
            this.label76.ForeColor = System.Drawing.Color.Blue;
            this.label76.Location = new System.Drawing.Point(0, 228);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(148, 20);
            this.label76.TabIndex = 197;
            this.label76.Text = "Lamp type number (lockable):";
            this.label76.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // byteControl_Bank1_LampType_1
            // 
            this.byteControl_Bank1_LampType_1.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank1_LampType_1.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank1_LampType_1.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank1_LampType_1.DefaultWert = ((byte)(0));
            this.byteControl_Bank1_LampType_1.IgnoreInvalidValues = false;
            this.byteControl_Bank1_LampType_1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank1_LampType_1.InputMask = false;
            this.byteControl_Bank1_LampType_1.InputMaskEnable = false;
            this.byteControl_Bank1_LampType_1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank1_LampType_1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank1_LampType_1.Location = new System.Drawing.Point(152, 228);
            this.byteControl_Bank1_LampType_1.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank1_LampType_1.MaxWert = ((byte)(255));
            this.byteControl_Bank1_LampType_1.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank1_LampType_1.MinWert = ((byte)(0));
            this.byteControl_Bank1_LampType_1.Name = "byteControl_Bank1_LampType_1";
            this.byteControl_Bank1_LampType_1.ReadOnly = false;
            this.byteControl_Bank1_LampType_1.ShowDisableForMask = false;
            this.byteControl_Bank1_LampType_1.ShowInvalid = false;
            this.byteControl_Bank1_LampType_1.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank1_LampType_1.StartWithOne = false;
            this.byteControl_Bank1_LampType_1.TabIndex = 198;
            this.byteControl_Bank1_LampType_1.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank1_LampType_1.Valid = false;
            this.byteControl_Bank1_LampType_1.ValidEnable = false;
            this.byteControl_Bank1_LampType_1.Wert = ((byte)(0));
            // 
            // label75
            // 
            this.label75.ForeColor = System.Drawing.Color.Blue;
            this.label75.Location = new System.Drawing.Point(52, 200);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(96, 20);
            this.label75.TabIndex = 194;
            this.label75.Text = "Device Number:";
            this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // byteControl_Bank1_DeviceNumber
            // 
            this.byteControl_Bank1_DeviceNumber.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank1_DeviceNumber.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank1_DeviceNumber.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank1_DeviceNumber.DefaultWert = ((byte)(0));
            this.byteControl_Bank1_DeviceNumber.IgnoreInvalidValues = false;
            this.byteControl_Bank1_DeviceNumber.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank1_DeviceNumber.InputMask = false;
            this.byteControl_Bank1_DeviceNumber.InputMaskEnable = false;
            this.byteControl_Bank1_DeviceNumber.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank1_DeviceNumber.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank1_DeviceNumber.Location = new System.Drawing.Point(152, 200);
            this.byteControl_Bank1_DeviceNumber.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank1_DeviceNumber.MaxWert = ((byte)(16));
            this.byteControl_Bank1_DeviceNumber.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank1_DeviceNumber.MinWert = ((byte)(0));
            this.byteControl_Bank1_DeviceNumber.Name = "byteControl_Bank1_DeviceNumber";
            this.byteControl_Bank1_DeviceNumber.ReadOnly = false;
            this.byteControl_Bank1_DeviceNumber.ShowDisableForMask = false;
            this.byteControl_Bank1_DeviceNumber.ShowInvalid = false;
            this.byteControl_Bank1_DeviceNumber.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank1_DeviceNumber.StartWithOne = false;
            this.byteControl_Bank1_DeviceNumber.TabIndex = 195;
            this.byteControl_Bank1_DeviceNumber.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank1_DeviceNumber.Valid = false;
            this.byteControl_Bank1_DeviceNumber.ValidEnable = false;
            this.byteControl_Bank1_DeviceNumber.Wert = ((byte)(0));
            // 
            // btn_Bank1_Subsystem
            // 
            this.btn_Bank1_Subsystem.Location = new System.Drawing.Point(204, 172);
            this.btn_Bank1_Subsystem.Name = "btn_Bank1_Subsystem";
            this.btn_Bank1_Subsystem.Size = new System.Drawing.Size(24, 48);
            this.btn_Bank1_Subsystem.TabIndex = 193;
            this.btn_Bank1_Subsystem.Text = "->";
            this.btn_Bank1_Subsystem.UseVisualStyleBackColor = true;
            this.btn_Bank1_Subsystem.Click += new System.EventHandler(this.btn_Bank1_Subsystem_Click);
            // 
            // label74
            // 
            this.label74.ForeColor = System.Drawing.Color.Blue;
            this.label74.Location = new System.Drawing.Point(68, 172);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(80, 20);
            this.label74.TabIndex = 191;
            this.label74.Text = "Subsystem:";
            this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // byteControl_Bank1_Subsystem
            // 
            this.byteControl_Bank1_Subsystem.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank1_Subsystem.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank1_Subsystem.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank1_Subsystem.DefaultWert = ((byte)(0));
            this.byteControl_Bank1_Subsystem.IgnoreInvalidValues = false;
            this.byteControl_Bank1_Subsystem.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank1_Subsystem.InputMask = false;
            this.byteControl_Bank1_Subsystem.InputMaskEnable = false;
            this.byteControl_Bank1_Subsystem.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank1_Subsystem.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank1_Subsystem.Location = new System.Drawing.Point(152, 172);
            this.byteControl_Bank1_Subsystem.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank1_Subsystem.MaxWert = ((byte)(16));
            this.byteControl_Bank1_Subsystem.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank1_Subsystem.MinWert = ((byte)(0));
            this.byteControl_Bank1_Subsystem.Name = "byteControl_Bank1_Subsystem";
            this.byteControl_Bank1_Subsystem.ReadOnly = false;
            this.byteControl_Bank1_Subsystem.ShowDisableForMask = false;
            this.byteControl_Bank1_Subsystem.ShowInvalid = false;
            this.byteControl_Bank1_Subsystem.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank1_Subsystem.StartWithOne = false;
            this.byteControl_Bank1_Subsystem.TabIndex = 192;
            this.byteControl_Bank1_Subsystem.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank1_Subsystem.Valid = false;
            this.byteControl_Bank1_Subsystem.ValidEnable = false;
            this.byteControl_Bank1_Subsystem.Wert = ((byte)(0));
            // 
            // btn_bank1_LockByte
            // 
            this.btn_bank1_LockByte.Location = new System.Drawing.Point(204, 76);
            this.btn_bank1_LockByte.Name = "btn_bank1_LockByte";
            this.btn_bank1_LockByte.Size = new System.Drawing.Size(24, 20);
            this.btn_bank1_LockByte.TabIndex = 188;
            this.btn_bank1_LockByte.Text = "->";
            this.btn_bank1_LockByte.UseVisualStyleBackColor = true;
            this.btn_bank1_LockByte.Click += new System.EventHandler(this.btn_bank1_LockByte_Click);
            // 
            // btn_Bank1_Serial
            // 
            this.btn_Bank1_Serial.Location = new System.Drawing.Point(304, 144);
            this.btn_Bank1_Serial.Name = "btn_Bank1_Serial";
            this.btn_Bank1_Serial.Size = new System.Drawing.Size(24, 20);
            this.btn_Bank1_Serial.TabIndex = 187;
            this.btn_Bank1_Serial.Text = "->";
            this.btn_Bank1_Serial.UseVisualStyleBackColor = true;
            this.btn_Bank1_Serial.Click += new System.EventHandler(this.btn_Bank1_Serial_Click);
            // 
            // btn_Bank1_SetGTIN
            // 
            this.btn_Bank1_SetGTIN.Location = new System.Drawing.Point(304, 116);
            this.btn_Bank1_SetGTIN.Name = "btn_Bank1_SetGTIN";
            this.btn_Bank1_SetGTIN.Size = new System.Drawing.Size(24, 20);
            this.btn_Bank1_SetGTIN.TabIndex = 186;
            this.btn_Bank1_SetGTIN.Text = "->";
            this.btn_Bank1_SetGTIN.UseVisualStyleBackColor = true;
            this.btn_Bank1_SetGTIN.Click += new System.EventHandler(this.btn_Bank1_SetGTIN_Click);
            // 
            // label54
            // 
            this.label54.ForeColor = System.Drawing.Color.Blue;
            this.label54.Location = new System.Drawing.Point(64, 20);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(84, 20);
            this.label54.TabIndex = 181;
            this.label54.Text = "Max Address:";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ReadBank1
            // 
            this.btn_ReadBank1.Location = new System.Drawing.Point(276, 20);
            this.btn_ReadBank1.Name = "btn_ReadBank1";
            this.btn_ReadBank1.Size = new System.Drawing.Size(92, 21);
            this.btn_ReadBank1.TabIndex = 180;
            this.btn_ReadBank1.Text = "Read";
            this.btn_ReadBank1.Click += new System.EventHandler(this.btn_ReadBank1_Click);
            // 
            // label57
            // 
            this.label57.ForeColor = System.Drawing.Color.Blue;
            this.label57.Location = new System.Drawing.Point(68, 76);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(80, 20);
            this.label57.TabIndex = 179;
            this.label57.Text = "Lock byte:";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label58
            // 
            this.label58.ForeColor = System.Drawing.Color.Blue;
            this.label58.Location = new System.Drawing.Point(80, 48);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(68, 20);
            this.label58.TabIndex = 178;
            this.label58.Text = "Checksum:";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label65
            // 
            this.label65.ForeColor = System.Drawing.Color.Blue;
            this.label65.Location = new System.Drawing.Point(64, 144);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(84, 20);
            this.label65.TabIndex = 177;
            this.label65.Text = "Serial Number:";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label66
            // 
            this.label66.ForeColor = System.Drawing.Color.Blue;
            this.label66.Location = new System.Drawing.Point(96, 116);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(52, 20);
            this.label66.TabIndex = 176;
            this.label66.Text = "GTIN:";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_Bank1_SerialNumber
            // 
            this.text_Bank1_SerialNumber.EnabledSave = true;
            this.text_Bank1_SerialNumber.Location = new System.Drawing.Point(152, 144);
            this.text_Bank1_SerialNumber.Name = "text_Bank1_SerialNumber";
            this.text_Bank1_SerialNumber.Size = new System.Drawing.Size(148, 20);
            this.text_Bank1_SerialNumber.TabIndex = 190;
            this.text_Bank1_SerialNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Bank1_SerialNumber.VisibleSave = false;
            // 
            // text_Bank1_GTIN
            // 
            this.text_Bank1_GTIN.EnabledSave = true;
            this.text_Bank1_GTIN.Location = new System.Drawing.Point(152, 116);
            this.text_Bank1_GTIN.Name = "text_Bank1_GTIN";
            this.text_Bank1_GTIN.Size = new System.Drawing.Size(148, 20);
            this.text_Bank1_GTIN.TabIndex = 189;
            this.text_Bank1_GTIN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.text_Bank1_GTIN.VisibleSave = false;
            // 
            // byteControl_Bank1_LockByte
            // 
            this.byteControl_Bank1_LockByte.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank1_LockByte.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank1_LockByte.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank1_LockByte.DefaultWert = ((byte)(0));
            this.byteControl_Bank1_LockByte.IgnoreInvalidValues = false;
            this.byteControl_Bank1_LockByte.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank1_LockByte.InputMask = false;
            this.byteControl_Bank1_LockByte.InputMaskEnable = false;
            this.byteControl_Bank1_LockByte.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_Bank1_LockByte.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank1_LockByte.Location = new System.Drawing.Point(152, 76);
            this.byteControl_Bank1_LockByte.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank1_LockByte.MaxWert = ((byte)(255));
            this.byteControl_Bank1_LockByte.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank1_LockByte.MinWert = ((byte)(0));
            this.byteControl_Bank1_LockByte.Name = "byteControl_Bank1_LockByte";
            this.byteControl_Bank1_LockByte.ReadOnly = false;
            this.byteControl_Bank1_LockByte.ShowDisableForMask = false;
            this.byteControl_Bank1_LockByte.ShowInvalid = false;
            this.byteControl_Bank1_LockByte.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank1_LockByte.StartWithOne = false;
            this.byteControl_Bank1_LockByte.TabIndex = 185;
            this.byteControl_Bank1_LockByte.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank1_LockByte.Valid = false;
            this.byteControl_Bank1_LockByte.ValidEnable = false;
            this.byteControl_Bank1_LockByte.Wert = ((byte)(0));
            // 
            // label_Bank1_ChecksumSoll
            // 
            this.label_Bank1_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank1_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Bank1_ChecksumSoll.Location = new System.Drawing.Point(208, 48);
            this.label_Bank1_ChecksumSoll.Name = "label_Bank1_ChecksumSoll";
            this.label_Bank1_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank1_ChecksumSoll.SaveEnabled = true;
            this.label_Bank1_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
            this.label_Bank1_ChecksumSoll.TabIndex = 184;
            this.label_Bank1_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank1_Checksum
            // 
            this.label_Bank1_Checksum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank1_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank1_Checksum.Location = new System.Drawing.Point(152, 48);
            this.label_Bank1_Checksum.Name = "label_Bank1_Checksum";
            this.label_Bank1_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank1_Checksum.SaveEnabled = true;
            this.label_Bank1_Checksum.Size = new System.Drawing.Size(48, 23);
            this.label_Bank1_Checksum.TabIndex = 183;
            this.label_Bank1_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank1_MaxAddress
            // 
            this.label_Bank1_MaxAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank1_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank1_MaxAddress.Location = new System.Drawing.Point(152, 20);
            this.label_Bank1_MaxAddress.Name = "label_Bank1_MaxAddress";
            this.label_Bank1_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank1_MaxAddress.SaveEnabled = true;
            this.label_Bank1_MaxAddress.Size = new System.Drawing.Size(48, 23);
            this.label_Bank1_MaxAddress.TabIndex = 182;
            this.label_Bank1_MaxAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox23);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(428, 452);
            this.tabPage3.TabIndex = 11;
            this.tabPage3.Text = "Bank n";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.memoryBankArrayControl);
            this.groupBox23.Controls.Add(this.label120);
            this.groupBox23.Controls.Add(this.byteControl_BunkNumber);
            this.groupBox23.Controls.Add(this.btn_bank2_LockByte);
            this.groupBox23.Controls.Add(this.label89);
            this.groupBox23.Controls.Add(this.btn_ReadBank2);
            this.groupBox23.Controls.Add(this.label91);
            this.groupBox23.Controls.Add(this.label92);
            this.groupBox23.Controls.Add(this.byteControl_Bank2_LockByte);
            this.groupBox23.Controls.Add(this.label_Bank2_ChecksumSoll);
            this.groupBox23.Controls.Add(this.label_Bank2_Checksum);
            this.groupBox23.Controls.Add(this.label_Bank2_MaxAddress);
            this.groupBox23.Location = new System.Drawing.Point(8, 8);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(416, 400);
            this.groupBox23.TabIndex = 247;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Memory Bank n";
            // 
            // memoryBankArrayControl
            // 
            this.memoryBankArrayControl.Location = new System.Drawing.Point(12, 141);
            this.memoryBankArrayControl.Name = "memoryBankArrayControl";
            this.memoryBankArrayControl.Size = new System.Drawing.Size(392, 247);
            this.memoryBankArrayControl.TabIndex = 281;
            this.memoryBankArrayControl.OnSend += new DaliCommunication.Controls.MemoryBankArrayControl.SendDataEventHandler(this.memoryBankArrayControl_OnSend);
            // 
            // label120
            // 
            this.label120.ForeColor = System.Drawing.Color.Blue;
            this.label120.Location = new System.Drawing.Point(68, 20);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(80, 20);
            this.label120.TabIndex = 279;
            this.label120.Text = "Bank number:";
            this.label120.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // byteControl_BunkNumber
            // 
            this.byteControl_BunkNumber.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_BunkNumber.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_BunkNumber.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_BunkNumber.DefaultWert = ((byte)(2));
            this.byteControl_BunkNumber.IgnoreInvalidValues = false;
            this.byteControl_BunkNumber.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_BunkNumber.InputMask = false;
            this.byteControl_BunkNumber.InputMaskEnable = false;
            this.byteControl_BunkNumber.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_BunkNumber.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_BunkNumber.Location = new System.Drawing.Point(152, 20);
            this.byteControl_BunkNumber.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_BunkNumber.MaxWert = ((byte)(255));
            this.byteControl_BunkNumber.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_BunkNumber.MinWert = ((byte)(0));
            this.byteControl_BunkNumber.Name = "byteControl_BunkNumber";
            this.byteControl_BunkNumber.ReadOnly = false;
            this.byteControl_BunkNumber.ShowDisableForMask = false;
            this.byteControl_BunkNumber.ShowInvalid = false;
            this.byteControl_BunkNumber.Size = new System.Drawing.Size(48, 20);
            this.byteControl_BunkNumber.StartWithOne = false;
            this.byteControl_BunkNumber.TabIndex = 280;
            this.byteControl_BunkNumber.TextBackColor = System.Drawing.Color.White;
            this.byteControl_BunkNumber.Valid = false;
            this.byteControl_BunkNumber.ValidEnable = false;
            this.byteControl_BunkNumber.Wert = ((byte)(0));
            // 
            // btn_bank2_LockByte
            // 
            this.btn_bank2_LockByte.Location = new System.Drawing.Point(204, 108);
            this.btn_bank2_LockByte.Name = "btn_bank2_LockByte";
            this.btn_bank2_LockByte.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_LockByte.TabIndex = 218;
            this.btn_bank2_LockByte.Tag = "2";
            this.btn_bank2_LockByte.Text = "->";
            this.btn_bank2_LockByte.UseVisualStyleBackColor = true;
            this.btn_bank2_LockByte.Click += new System.EventHandler(this.btn_bank2_LockByte_Click);
            // 
            // label89
            // 
            this.label89.ForeColor = System.Drawing.Color.Blue;
            this.label89.Location = new System.Drawing.Point(64, 52);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(84, 20);
            this.label89.TabIndex = 213;
            this.label89.Text = "Max Address:";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ReadBank2
            // 
            this.btn_ReadBank2.Location = new System.Drawing.Point(292, 20);
            this.btn_ReadBank2.Name = "btn_ReadBank2";
            this.btn_ReadBank2.Size = new System.Drawing.Size(92, 21);
            this.btn_ReadBank2.TabIndex = 212;
            this.btn_ReadBank2.Text = "Read";
            this.btn_ReadBank2.Click += new System.EventHandler(this.btn_ReadBank2_Click);
            // 
            // label91
            // 
            this.label91.ForeColor = System.Drawing.Color.Blue;
            this.label91.Location = new System.Drawing.Point(68, 108);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(80, 20);
            this.label91.TabIndex = 211;
            this.label91.Text = "Lock byte:";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label92
            // 
            this.label92.ForeColor = System.Drawing.Color.Blue;
            this.label92.Location = new System.Drawing.Point(80, 80);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(68, 20);
            this.label92.TabIndex = 210;
            this.label92.Text = "Checksum:";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // byteControl_Bank2_LockByte
            // 
            this.byteControl_Bank2_LockByte.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_LockByte.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_LockByte.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_LockByte.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_LockByte.IgnoreInvalidValues = false;
            this.byteControl_Bank2_LockByte.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_LockByte.InputMask = false;
            this.byteControl_Bank2_LockByte.InputMaskEnable = false;
            this.byteControl_Bank2_LockByte.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            this.byteControl_Bank2_LockByte.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_LockByte.Location = new System.Drawing.Point(152, 108);
            this.byteControl_Bank2_LockByte.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_LockByte.MaxWert = ((byte)(255));
            this.byteControl_Bank2_LockByte.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_LockByte.MinWert = ((byte)(0));
            this.byteControl_Bank2_LockByte.Name = "byteControl_Bank2_LockByte";
            this.byteControl_Bank2_LockByte.ReadOnly = false;
            this.byteControl_Bank2_LockByte.ShowDisableForMask = false;
            this.byteControl_Bank2_LockByte.ShowInvalid = false;
            this.byteControl_Bank2_LockByte.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_LockByte.StartWithOne = false;
            this.byteControl_Bank2_LockByte.TabIndex = 217;
            this.byteControl_Bank2_LockByte.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_LockByte.Valid = false;
            this.byteControl_Bank2_LockByte.ValidEnable = false;
            this.byteControl_Bank2_LockByte.Wert = ((byte)(0));
            // 
            // label_Bank2_ChecksumSoll
            // 
            this.label_Bank2_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank2_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Bank2_ChecksumSoll.Location = new System.Drawing.Point(208, 80);
            this.label_Bank2_ChecksumSoll.Name = "label_Bank2_ChecksumSoll";
            this.label_Bank2_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank2_ChecksumSoll.SaveEnabled = true;
            this.label_Bank2_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
            this.label_Bank2_ChecksumSoll.TabIndex = 216;
            this.label_Bank2_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank2_Checksum
            // 
            this.label_Bank2_Checksum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank2_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank2_Checksum.Location = new System.Drawing.Point(152, 80);
            this.label_Bank2_Checksum.Name = "label_Bank2_Checksum";
            this.label_Bank2_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank2_Checksum.SaveEnabled = true;
            this.label_Bank2_Checksum.Size = new System.Drawing.Size(48, 23);
            this.label_Bank2_Checksum.TabIndex = 215;
            this.label_Bank2_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank2_MaxAddress
            // 
            this.label_Bank2_MaxAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank2_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank2_MaxAddress.Location = new System.Drawing.Point(152, 52);
            this.label_Bank2_MaxAddress.Name = "label_Bank2_MaxAddress";
            this.label_Bank2_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank2_MaxAddress.SaveEnabled = true;
            this.label_Bank2_MaxAddress.Size = new System.Drawing.Size(48, 23);
            this.label_Bank2_MaxAddress.TabIndex = 214;
            this.label_Bank2_MaxAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // testTimer
            this.testTimer.Interval = 500;
            this.testTimer.Tick += new System.EventHandler(this.testTimerTick);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.tabControl);
            this.Name = "ConsolePart102Control";
            this.Size = new System.Drawing.Size(436, 478);
            this.tabControl.ResumeLayout(false);
            this.tabLightControl.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabStatus.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabKonfiguration.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.tabSonstiges.ResumeLayout(false);
            this.tabDtr.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabBitByte.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox_Universal.ResumeLayout(false);
            this.groupBox_Universal.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.tab_Adressierung.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabTest.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
