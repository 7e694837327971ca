namespace DaliInputDevice.Controls
{
	public partial class InputDeviceTerminalControl_v2
	{
		private void InitializeComponentPart4()
		{
			this.tabPage_MemoryBank0.Controls.Add(this.btn_CmdWrite);
			this.tabPage_MemoryBank0.Controls.Add(this.btn_MakeSerial);
			this.tabPage_MemoryBank0.Controls.Add(this.btn_WriteSerialNumber);
			this.tabPage_MemoryBank0.Controls.Add(this.label132);
			this.tabPage_MemoryBank0.Controls.Add(this.btn_CmdRead);
			this.tabPage_MemoryBank0.Controls.Add(this.groupBox9);
			this.tabPage_MemoryBank0.Controls.Add(this.text_SerialNumber);
			this.tabPage_MemoryBank0.Location = new System.Drawing.Point(4, 22);
			this.tabPage_MemoryBank0.Name = "tabPage_MemoryBank0";
			this.tabPage_MemoryBank0.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_MemoryBank0.Size = new System.Drawing.Size(507, 453);
			this.tabPage_MemoryBank0.TabIndex = 7;
			this.tabPage_MemoryBank0.Text = "Bank 0";
			this.tabPage_MemoryBank0.UseVisualStyleBackColor = true;
			// 
			// byteControl_WriteValue
			// 
			this.byteControl_WriteValue.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValue.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValue.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValue.DefaultWert = 0;
			this.byteControl_WriteValue.IgnoreInvalidValues = false;
			this.byteControl_WriteValue.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
			this.byteControl_WriteValue.InputMask = true;
			this.byteControl_WriteValue.InputMaskEnable = true;
			this.byteControl_WriteValue.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValue.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValue.Location = new System.Drawing.Point(342, 417);
			this.byteControl_WriteValue.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValue.MaxWert = 255;
			this.byteControl_WriteValue.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValue.MinWert = 0;
			this.byteControl_WriteValue.Name = "byteControl_WriteValue";
			this.byteControl_WriteValue.ReadOnly = false;
			this.byteControl_WriteValue.ShowDisableForMask = false;
			this.byteControl_WriteValue.ShowInvalid = false;
			this.byteControl_WriteValue.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteValue.StartWithOne = false;
			this.byteControl_WriteValue.TabIndex = 259;
			this.byteControl_WriteValue.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteValue.Valid = false;
			this.byteControl_WriteValue.ValidEnable = false;
			this.byteControl_WriteValue.Wert = 0;
			// 
			// label135
			// 
			this.label135.ForeColor = System.Drawing.Color.Blue;
			this.label135.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label135.Location = new System.Drawing.Point(132, 416);
			this.label135.Name = "label135";
			this.label135.Size = new System.Drawing.Size(204, 20);
			this.label135.TabIndex = 169;
			this.label135.Text = "DTR1: Bank index, DTR: Address, Wert:";
			this.label135.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn_CmdWrite
			// 
			this.btn_CmdWrite.Location = new System.Drawing.Point(28, 416);
			this.btn_CmdWrite.Name = "btn_CmdWrite";
			this.btn_CmdWrite.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdWrite.TabIndex = 168;
			this.btn_CmdWrite.Text = "Cmd Write";
			this.btn_CmdWrite.Click += new System.EventHandler(this.btn_CmdWrite_Click);
			// 
			// btn_MakeSerial
			// 
			this.btn_MakeSerial.Location = new System.Drawing.Point(400, 379);
			this.btn_MakeSerial.Name = "btn_MakeSerial";
			this.btn_MakeSerial.Size = new System.Drawing.Size(92, 21);
			this.btn_MakeSerial.TabIndex = 167;
			this.btn_MakeSerial.Text = "Make Serial";
			this.btn_MakeSerial.Click += new System.EventHandler(this.btn_MakeSerial_Click);
			// 
			// btn_WriteSerialNumber
			// 
			this.btn_WriteSerialNumber.Location = new System.Drawing.Point(306, 379);
			this.btn_WriteSerialNumber.Name = "btn_WriteSerialNumber";
			this.btn_WriteSerialNumber.Size = new System.Drawing.Size(92, 21);
			this.btn_WriteSerialNumber.TabIndex = 165;
			this.btn_WriteSerialNumber.Text = "Write Serial";
			this.btn_WriteSerialNumber.Click += new System.EventHandler(this.btn_WriteSerialNumber_Click);
			// 
			// label132
			// 
			this.label132.ForeColor = System.Drawing.Color.Blue;
			this.label132.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label132.Location = new System.Drawing.Point(132, 380);
			this.label132.Name = "label132";
			this.label132.Size = new System.Drawing.Size(168, 20);
			this.label132.TabIndex = 163;
			this.label132.Text = "DTR1: Bank index, DTR: Address";
			this.label132.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btn_CmdRead
			// 
			this.btn_CmdRead.Location = new System.Drawing.Point(28, 380);
			this.btn_CmdRead.Name = "btn_CmdRead";
			this.btn_CmdRead.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdRead.TabIndex = 162;
			this.btn_CmdRead.Text = "Cmd Read";
			this.btn_CmdRead.Click += new System.EventHandler(this.btn_CmdRead_Click);
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.check_Hex);
			this.groupBox9.Controls.Add(this.label29);
			this.groupBox9.Controls.Add(this.label28);
			this.groupBox9.Controls.Add(this.label27);
			this.groupBox9.Controls.Add(this.label26);
			this.groupBox9.Controls.Add(this.label22);
			this.groupBox9.Controls.Add(this.btn_ReadBank0);
			this.groupBox9.Controls.Add(this.label20);
			this.groupBox9.Controls.Add(this.label21);
			this.groupBox9.Controls.Add(this.label23);
			this.groupBox9.Controls.Add(this.label24);
			this.groupBox9.Controls.Add(this.label25);
			this.groupBox9.Controls.Add(this.label_Bank0_IndexInputDevice);
			this.groupBox9.Controls.Add(this.label_Bank0_NumberDevices);
			this.groupBox9.Controls.Add(this.label_Bank0_CurrentSupplied);
			this.groupBox9.Controls.Add(this.label_Bank0_CurrentConsumtion);
			this.groupBox9.Controls.Add(this.label_Bank0_SerialNumber);
			this.groupBox9.Controls.Add(this.label_Bank0_Version);
			this.groupBox9.Controls.Add(this.label_Bank0_GTIN);
			this.groupBox9.Controls.Add(this.label_Bank0_ChecksumSoll);
			this.groupBox9.Controls.Add(this.label_Bank0_MaxBank);
			this.groupBox9.Controls.Add(this.label_Bank0_Checksum);
			this.groupBox9.Controls.Add(this.label_Bank0_MaxAddress);
			this.groupBox9.Location = new System.Drawing.Point(8, 12);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(484, 348);
			this.groupBox9.TabIndex = 161;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Memory Bank 0";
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
			// label29
			// 
			this.label29.ForeColor = System.Drawing.Color.Blue;
			this.label29.Location = new System.Drawing.Point(4, 300);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(144, 20);
			this.label29.TabIndex = 156;
			this.label29.Text = "Index of device:";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label28
			// 
			this.label28.ForeColor = System.Drawing.Color.Blue;
			this.label28.Location = new System.Drawing.Point(16, 272);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(132, 20);
			this.label28.TabIndex = 154;
			this.label28.Text = "Number of devices:";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label27
			// 
			this.label27.ForeColor = System.Drawing.Color.Blue;
			this.label27.Location = new System.Drawing.Point(20, 236);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(128, 20);
			this.label27.TabIndex = 152;
			this.label27.Text = "Current supplied [mA]:";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label26
			// 
			this.label26.ForeColor = System.Drawing.Color.Blue;
			this.label26.Location = new System.Drawing.Point(0, 208);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(148, 20);
			this.label26.TabIndex = 150;
			this.label26.Text = "Current Cosumption [mA]:";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label22
			// 
			this.label22.ForeColor = System.Drawing.Color.Blue;
			this.label22.Location = new System.Drawing.Point(64, 20);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(84, 20);
			this.label22.TabIndex = 142;
			this.label22.Text = "Max Address:";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			// label20
			// 
			this.label20.ForeColor = System.Drawing.Color.Blue;
			this.label20.Location = new System.Drawing.Point(68, 76);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(80, 20);
			this.label20.TabIndex = 140;
			this.label20.Text = "Max Bank:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label21
			// 
			this.label21.ForeColor = System.Drawing.Color.Blue;
			this.label21.Location = new System.Drawing.Point(80, 48);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(68, 20);
			this.label21.TabIndex = 139;
			this.label21.Text = "Checksum:";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			this.label23.ForeColor = System.Drawing.Color.Blue;
			this.label23.Location = new System.Drawing.Point(96, 144);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(52, 20);
			this.label23.TabIndex = 138;
			this.label23.Text = "Version:";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label24
			// 
			this.label24.ForeColor = System.Drawing.Color.Blue;
			this.label24.Location = new System.Drawing.Point(64, 172);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(84, 20);
			this.label24.TabIndex = 137;
			this.label24.Text = "Serial Number:";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label25
			// 
			this.label25.ForeColor = System.Drawing.Color.Blue;
			this.label25.Location = new System.Drawing.Point(96, 116);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(52, 20);
			this.label25.TabIndex = 136;
			this.label25.Text = "GTIN:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_Bank0_IndexInputDevice
			// 
			this.label_Bank0_IndexInputDevice.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_IndexInputDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_IndexInputDevice.Location = new System.Drawing.Point(152, 300);
			this.label_Bank0_IndexInputDevice.Name = "label_Bank0_IndexInputDevice";
			this.label_Bank0_IndexInputDevice.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_IndexInputDevice.Size = new System.Drawing.Size(64, 23);
			this.label_Bank0_IndexInputDevice.TabIndex = 157;
			this.label_Bank0_IndexInputDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_NumberDevices
			// 
			this.label_Bank0_NumberDevices.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_NumberDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_NumberDevices.Location = new System.Drawing.Point(152, 272);
			this.label_Bank0_NumberDevices.Name = "label_Bank0_NumberDevices";
			this.label_Bank0_NumberDevices.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_NumberDevices.Size = new System.Drawing.Size(64, 23);
			this.label_Bank0_NumberDevices.TabIndex = 155;
			this.label_Bank0_NumberDevices.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_CurrentSupplied
			// 
			this.label_Bank0_CurrentSupplied.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_CurrentSupplied.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_CurrentSupplied.Location = new System.Drawing.Point(152, 236);
			this.label_Bank0_CurrentSupplied.Name = "label_Bank0_CurrentSupplied";
			this.label_Bank0_CurrentSupplied.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_CurrentSupplied.Size = new System.Drawing.Size(64, 23);
			this.label_Bank0_CurrentSupplied.TabIndex = 153;
			this.label_Bank0_CurrentSupplied.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_CurrentConsumtion
			// 
			this.label_Bank0_CurrentConsumtion.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_CurrentConsumtion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_CurrentConsumtion.Location = new System.Drawing.Point(152, 208);
			this.label_Bank0_CurrentConsumtion.Name = "label_Bank0_CurrentConsumtion";
			this.label_Bank0_CurrentConsumtion.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_CurrentConsumtion.Size = new System.Drawing.Size(64, 23);
			this.label_Bank0_CurrentConsumtion.TabIndex = 151;
			this.label_Bank0_CurrentConsumtion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_SerialNumber
			// 
			this.label_Bank0_SerialNumber.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_SerialNumber.Location = new System.Drawing.Point(152, 172);
			this.label_Bank0_SerialNumber.Name = "label_Bank0_SerialNumber";
			this.label_Bank0_SerialNumber.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_SerialNumber.Size = new System.Drawing.Size(148, 23);
			this.label_Bank0_SerialNumber.TabIndex = 149;
			this.label_Bank0_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_Version
			// 
			this.label_Bank0_Version.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_Version.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_Version.Location = new System.Drawing.Point(152, 144);
			this.label_Bank0_Version.Name = "label_Bank0_Version";
			this.label_Bank0_Version.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_Version.Size = new System.Drawing.Size(64, 23);
			this.label_Bank0_Version.TabIndex = 148;
			this.label_Bank0_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_GTIN
			// 
			this.label_Bank0_GTIN.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_GTIN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_GTIN.Location = new System.Drawing.Point(152, 116);
			this.label_Bank0_GTIN.Name = "label_Bank0_GTIN";
			this.label_Bank0_GTIN.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_GTIN.Size = new System.Drawing.Size(148, 23);
			this.label_Bank0_GTIN.TabIndex = 147;
			this.label_Bank0_GTIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_ChecksumSoll
			// 
			this.label_Bank0_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Bank0_ChecksumSoll.Location = new System.Drawing.Point(208, 48);
			this.label_Bank0_ChecksumSoll.Name = "label_Bank0_ChecksumSoll";
			this.label_Bank0_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
			this.label_Bank0_ChecksumSoll.TabIndex = 146;
			this.label_Bank0_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_MaxBank
			// 
			this.label_Bank0_MaxBank.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_MaxBank.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_MaxBank.Location = new System.Drawing.Point(152, 76);
			this.label_Bank0_MaxBank.Name = "label_Bank0_MaxBank";
			this.label_Bank0_MaxBank.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_MaxBank.Size = new System.Drawing.Size(48, 23);
			this.label_Bank0_MaxBank.TabIndex = 145;
			this.label_Bank0_MaxBank.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_Checksum
			// 
			this.label_Bank0_Checksum.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_Checksum.Location = new System.Drawing.Point(152, 48);
			this.label_Bank0_Checksum.Name = "label_Bank0_Checksum";
			this.label_Bank0_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_Checksum.Size = new System.Drawing.Size(48, 23);
			this.label_Bank0_Checksum.TabIndex = 144;
			this.label_Bank0_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_MaxAddress
			// 
			this.label_Bank0_MaxAddress.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_MaxAddress.Location = new System.Drawing.Point(152, 20);
			this.label_Bank0_MaxAddress.Name = "label_Bank0_MaxAddress";
			this.label_Bank0_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank0_MaxAddress.Size = new System.Drawing.Size(48, 23);
			this.label_Bank0_MaxAddress.TabIndex = 143;
			this.label_Bank0_MaxAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// text_SerialNumber
			// 
			this.text_SerialNumber.EnabledSave = true;
			this.text_SerialNumber.Location = new System.Drawing.Point(28, 416);
			this.text_SerialNumber.Name = "text_SerialNumber";
			this.text_SerialNumber.Size = new System.Drawing.Size(100, 20);
			this.text_SerialNumber.TabIndex = 166;
			this.text_SerialNumber.VisibleSave = false;
			// 
			// tabPage_MemoryBank1
			// 
			this.tabPage_MemoryBank1.Controls.Add(this.groupBox12);
			this.tabPage_MemoryBank1.Location = new System.Drawing.Point(4, 22);
			this.tabPage_MemoryBank1.Name = "tabPage_MemoryBank1";
			this.tabPage_MemoryBank1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_MemoryBank1.Size = new System.Drawing.Size(507, 453);
			this.tabPage_MemoryBank1.TabIndex = 8;
			this.tabPage_MemoryBank1.Text = "Bank1";
			this.tabPage_MemoryBank1.UseVisualStyleBackColor = true;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.text_Bank1_SerialNumber);
			this.groupBox12.Controls.Add(this.text_Bank1_GTIN);
			this.groupBox12.Controls.Add(this.btn_bank1_LockByte);
			this.groupBox12.Controls.Add(this.btn_Bank1_Serial);
			this.groupBox12.Controls.Add(this.btn_Bank1_SetGTIN);
			this.groupBox12.Controls.Add(this.label30);
			this.groupBox12.Controls.Add(this.btn_ReadBank1);
			this.groupBox12.Controls.Add(this.label46);
			this.groupBox12.Controls.Add(this.label47);
			this.groupBox12.Controls.Add(this.label48);
			this.groupBox12.Controls.Add(this.label49);
			this.groupBox12.Controls.Add(this.byteControl_Bank1_LockByte);
			this.groupBox12.Controls.Add(this.label_Bank1_ChecksumSoll);
			this.groupBox12.Controls.Add(this.label_Bank1_Checksum);
			this.groupBox12.Controls.Add(this.label_Bank1_MaxAddress);
			this.groupBox12.Location = new System.Drawing.Point(8, 12);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(440, 208);
			this.groupBox12.TabIndex = 191;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Memory Bank 1";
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
			// label30
			// 
			this.label30.ForeColor = System.Drawing.Color.Blue;
			this.label30.Location = new System.Drawing.Point(64, 20);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(84, 20);
			this.label30.TabIndex = 181;
			this.label30.Text = "Max Address:";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
			// label46
			// 
			this.label46.ForeColor = System.Drawing.Color.Blue;
			this.label46.Location = new System.Drawing.Point(68, 76);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(80, 20);
			this.label46.TabIndex = 179;
			this.label46.Text = "Lock byte:";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label47
			// 
			this.label47.ForeColor = System.Drawing.Color.Blue;
			this.label47.Location = new System.Drawing.Point(80, 48);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(68, 20);
			this.label47.TabIndex = 178;
			this.label47.Text = "Checksum:";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label48
			// 
			this.label48.ForeColor = System.Drawing.Color.Blue;
			this.label48.Location = new System.Drawing.Point(64, 144);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(84, 20);
			this.label48.TabIndex = 177;
			this.label48.Text = "Serial Number:";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label49
			// 
			this.label49.ForeColor = System.Drawing.Color.Blue;
			this.label49.Location = new System.Drawing.Point(96, 116);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(52, 20);
			this.label49.TabIndex = 176;
			this.label49.Text = "GTIN:";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank1_LockByte
			// 
			this.byteControl_Bank1_LockByte.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank1_LockByte.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank1_LockByte.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank1_LockByte.DefaultWert = 0;
			this.byteControl_Bank1_LockByte.IgnoreInvalidValues = false;
			this.byteControl_Bank1_LockByte.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank1_LockByte.InputMask = false;
			this.byteControl_Bank1_LockByte.InputMaskEnable = false;
			this.byteControl_Bank1_LockByte.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
			this.byteControl_Bank1_LockByte.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank1_LockByte.Location = new System.Drawing.Point(152, 76);
			this.byteControl_Bank1_LockByte.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank1_LockByte.MaxWert = 255;
			this.byteControl_Bank1_LockByte.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank1_LockByte.MinWert = 0;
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
			this.byteControl_Bank1_LockByte.Wert = 0;
			// 
			// label_Bank1_ChecksumSoll
			// 
			this.label_Bank1_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank1_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_Bank1_ChecksumSoll.Location = new System.Drawing.Point(208, 48);
			this.label_Bank1_ChecksumSoll.Name = "label_Bank1_ChecksumSoll";
			this.label_Bank1_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank1_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
			this.label_Bank1_ChecksumSoll.TabIndex = 184;
			this.label_Bank1_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank1_Checksum
			// 
			this.label_Bank1_Checksum.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank1_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank1_Checksum.Location = new System.Drawing.Point(152, 48);
			this.label_Bank1_Checksum.Name = "label_Bank1_Checksum";
			this.label_Bank1_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank1_Checksum.Size = new System.Drawing.Size(48, 23);
			this.label_Bank1_Checksum.TabIndex = 183;
			this.label_Bank1_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank1_MaxAddress
			// 
			this.label_Bank1_MaxAddress.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank1_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank1_MaxAddress.Location = new System.Drawing.Point(152, 20);
			this.label_Bank1_MaxAddress.Name = "label_Bank1_MaxAddress";
			this.label_Bank1_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.label_Bank1_MaxAddress.Size = new System.Drawing.Size(48, 23);
			this.label_Bank1_MaxAddress.TabIndex = 182;
			this.label_Bank1_MaxAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPage_MemoryBank2
			// 
			this.tabPage_MemoryBank2.Controls.Add(this.groupBox15);
			this.tabPage_MemoryBank2.Location = new System.Drawing.Point(4, 22);
			this.tabPage_MemoryBank2.Name = "tabPage_MemoryBank2";
			this.tabPage_MemoryBank2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_MemoryBank2.Size = new System.Drawing.Size(507, 453);
			this.tabPage_MemoryBank2.TabIndex = 9;
			this.tabPage_MemoryBank2.Text = "Bank2";
			this.tabPage_MemoryBank2.UseVisualStyleBackColor = true;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.label117);
			this.groupBox15.Controls.Add(this.label116);
			this.groupBox15.Controls.Add(this.label115);
			this.groupBox15.Controls.Add(this.labelControl_Bank2Torverex_ChannelSize);
			this.groupBox15.Controls.Add(this.labelControl_Bank2Torverex_Serial);
			this.groupBox15.Controls.Add(this.labelControl_Bank2Torverex_Gtin);
			this.groupBox15.Controls.Add(this.btn_bank2_Add22);
			this.groupBox15.Controls.Add(this.label114);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add22);
			this.groupBox15.Controls.Add(this.btn_bank2_Add21);
			this.groupBox15.Controls.Add(this.label112);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add21);
			this.groupBox15.Controls.Add(this.btn_bank2_Add20);
			this.groupBox15.Controls.Add(this.label111);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add20);
			this.groupBox15.Controls.Add(this.btn_bank2_Add19);
			this.groupBox15.Controls.Add(this.label110);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add19);
			this.groupBox15.Controls.Add(this.btn_bank2_Add18);
			this.groupBox15.Controls.Add(this.label103);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add18);
			this.groupBox15.Controls.Add(this.btn_bank2_Add17);
			this.groupBox15.Controls.Add(this.label99);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add17);
			this.groupBox15.Controls.Add(this.btn_bank2_Add16);
			this.groupBox15.Controls.Add(this.label98);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add16);
			this.groupBox15.Controls.Add(this.btn_bank2_Add15);
			this.groupBox15.Controls.Add(this.label97);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add15);
			this.groupBox15.Controls.Add(this.btn_bank2_Add14);
			this.groupBox15.Controls.Add(this.label96);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add14);
			this.groupBox15.Controls.Add(this.btn_bank2_Add13);
			this.groupBox15.Controls.Add(this.label95);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add13);
			this.groupBox15.Controls.Add(this.btn_bank2_Add12);
			this.groupBox15.Controls.Add(this.label94);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add12);
			this.groupBox15.Controls.Add(this.btn_bank2_Add11);
			this.groupBox15.Controls.Add(this.btn_bank2_Add10);
			this.groupBox15.Controls.Add(this.btn_bank2_Add9);
			this.groupBox15.Controls.Add(this.btn_bank2_Add8);
			this.groupBox15.Controls.Add(this.btn_bank2_Add7);
			this.groupBox15.Controls.Add(this.btn_bank2_Add6);
			this.groupBox15.Controls.Add(this.btn_bank2_Add5);
			this.groupBox15.Controls.Add(this.btn_bank2_Add4);
			this.groupBox15.Controls.Add(this.btn_bank2_Add3);
			this.groupBox15.Controls.Add(this.label52);
			this.groupBox15.Controls.Add(this.label53);
			this.groupBox15.Controls.Add(this.label54);
			this.groupBox15.Controls.Add(this.label55);
			this.groupBox15.Controls.Add(this.label56);
			this.groupBox15.Controls.Add(this.label57);
			this.groupBox15.Controls.Add(this.label58);
			this.groupBox15.Controls.Add(this.label59);
			this.groupBox15.Controls.Add(this.label60);
			this.groupBox15.Controls.Add(this.btn_bank2_LockByte);
			this.groupBox15.Controls.Add(this.label61);
			this.groupBox15.Controls.Add(this.btn_ReadBank2);
			this.groupBox15.Controls.Add(this.label62);
			this.groupBox15.Controls.Add(this.label63);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add11);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add10);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add9);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add8);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add7);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add6);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add5);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add4);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_Add3);
			this.groupBox15.Controls.Add(this.byteControl_Bank2_LockByte);
			this.groupBox15.Controls.Add(this.label_Bank2_ChecksumSoll);
			this.groupBox15.Controls.Add(this.label_Bank2_Checksum);
			this.groupBox15.Controls.Add(this.label_Bank2_MaxAddress);
			this.groupBox15.Location = new System.Drawing.Point(8, 12);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(416, 436);
			this.groupBox15.TabIndex = 246;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Memory Bank 2";
			// 
			// label117
			// 
			this.label117.ForeColor = System.Drawing.Color.Blue;
			this.label117.Location = new System.Drawing.Point(20, 408);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(128, 20);
			this.label117.TabIndex = 284;
			this.label117.Text = "E:cue Panel - Channel Size:";
			this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label116
			// 
			this.label116.ForeColor = System.Drawing.Color.Blue;
			this.label116.Location = new System.Drawing.Point(20, 384);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(128, 20);
			this.label116.TabIndex = 283;
			this.label116.Text = "E:cue Panel - Serial :";
			this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label115
			// 
			this.label115.ForeColor = System.Drawing.Color.Blue;
			this.label115.Location = new System.Drawing.Point(36, 360);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(112, 20);
			this.label115.TabIndex = 282;
			this.label115.Text = "E:cue Panel - GTIN :";
			this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelControl_Bank2Torverex_ChannelSize
			// 
			this.labelControl_Bank2Torverex_ChannelSize.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.labelControl_Bank2Torverex_ChannelSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelControl_Bank2Torverex_ChannelSize.Location = new System.Drawing.Point(152, 408);
			this.labelControl_Bank2Torverex_ChannelSize.Name = "labelControl_Bank2Torverex_ChannelSize";
			this.labelControl_Bank2Torverex_ChannelSize.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.labelControl_Bank2Torverex_ChannelSize.Size = new System.Drawing.Size(64, 23);
			this.labelControl_Bank2Torverex_ChannelSize.TabIndex = 281;
			this.labelControl_Bank2Torverex_ChannelSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_Bank2Torverex_Serial
			// 
			this.labelControl_Bank2Torverex_Serial.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.labelControl_Bank2Torverex_Serial.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelControl_Bank2Torverex_Serial.Location = new System.Drawing.Point(152, 384);
			this.labelControl_Bank2Torverex_Serial.Name = "labelControl_Bank2Torverex_Serial";
			this.labelControl_Bank2Torverex_Serial.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.labelControl_Bank2Torverex_Serial.Size = new System.Drawing.Size(152, 23);
			this.labelControl_Bank2Torverex_Serial.TabIndex = 280;
			this.labelControl_Bank2Torverex_Serial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelControl_Bank2Torverex_Gtin
			// 
			this.labelControl_Bank2Torverex_Gtin.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.labelControl_Bank2Torverex_Gtin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelControl_Bank2Torverex_Gtin.Location = new System.Drawing.Point(152, 360);
			this.labelControl_Bank2Torverex_Gtin.Name = "labelControl_Bank2Torverex_Gtin";
			this.labelControl_Bank2Torverex_Gtin.SaveBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.labelControl_Bank2Torverex_Gtin.Size = new System.Drawing.Size(152, 23);
			this.labelControl_Bank2Torverex_Gtin.TabIndex = 279;
			this.labelControl_Bank2Torverex_Gtin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_bank2_Add22
			// 
			this.btn_bank2_Add22.Location = new System.Drawing.Point(368, 328);
			this.btn_bank2_Add22.Name = "btn_bank2_Add22";
			this.btn_bank2_Add22.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add22.TabIndex = 278;
			this.btn_bank2_Add22.Tag = "11";
			this.btn_bank2_Add22.Text = "->";
			this.btn_bank2_Add22.UseVisualStyleBackColor = true;
			this.btn_bank2_Add22.Click += new System.EventHandler(this.btn_bank2_Add22_Click);
			// 
			// label114
			// 
			this.label114.ForeColor = System.Drawing.Color.Blue;
			this.label114.Location = new System.Drawing.Point(232, 328);
			this.label114.Name = "label114";
			this.label114.Size = new System.Drawing.Size(80, 20);
			this.label114.TabIndex = 277;
			this.label114.Text = "Address 22:";
			this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add22
			// 
			this.byteControl_Bank2_Add22.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add22.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add22.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add22.DefaultWert = 0;
			this.byteControl_Bank2_Add22.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add22.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add22.InputMask = false;
			this.byteControl_Bank2_Add22.InputMaskEnable = false;
			this.byteControl_Bank2_Add22.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add22.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add22.Location = new System.Drawing.Point(316, 328);
			this.byteControl_Bank2_Add22.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add22.MaxWert = 255;
			this.byteControl_Bank2_Add22.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add22.MinWert = 0;
			this.byteControl_Bank2_Add22.Name = "byteControl_Bank2_Add22";
			this.byteControl_Bank2_Add22.ReadOnly = false;
			this.byteControl_Bank2_Add22.ShowDisableForMask = false;
			this.byteControl_Bank2_Add22.ShowInvalid = false;
			this.byteControl_Bank2_Add22.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add22.StartWithOne = false;
			this.byteControl_Bank2_Add22.TabIndex = 276;
			this.byteControl_Bank2_Add22.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add22.Valid = false;
			this.byteControl_Bank2_Add22.ValidEnable = false;
			this.byteControl_Bank2_Add22.Wert = 0;
			// 
			// btn_bank2_Add21
			// 
			this.btn_bank2_Add21.Location = new System.Drawing.Point(368, 304);
			this.btn_bank2_Add21.Name = "btn_bank2_Add21";
			this.btn_bank2_Add21.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add21.TabIndex = 275;
			this.btn_bank2_Add21.Tag = "11";
			this.btn_bank2_Add21.Text = "->";
			this.btn_bank2_Add21.UseVisualStyleBackColor = true;
			this.btn_bank2_Add21.Click += new System.EventHandler(this.btn_bank2_Add21_Click);
			// 
			// label112
			// 
			this.label112.ForeColor = System.Drawing.Color.Blue;
			this.label112.Location = new System.Drawing.Point(232, 304);
			this.label112.Name = "label112";
			this.label112.Size = new System.Drawing.Size(80, 20);
			this.label112.TabIndex = 274;
			this.label112.Text = "Address 21:";
			this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add21
			// 
			this.byteControl_Bank2_Add21.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add21.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add21.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add21.DefaultWert = 0;
			this.byteControl_Bank2_Add21.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add21.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add21.InputMask = false;
			this.byteControl_Bank2_Add21.InputMaskEnable = false;
			this.byteControl_Bank2_Add21.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add21.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add21.Location = new System.Drawing.Point(316, 304);
			this.byteControl_Bank2_Add21.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add21.MaxWert = 255;
			this.byteControl_Bank2_Add21.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add21.MinWert = 0;
			this.byteControl_Bank2_Add21.Name = "byteControl_Bank2_Add21";
			this.byteControl_Bank2_Add21.ReadOnly = false;
			this.byteControl_Bank2_Add21.ShowDisableForMask = false;
			this.byteControl_Bank2_Add21.ShowInvalid = false;
			this.byteControl_Bank2_Add21.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add21.StartWithOne = false;
			this.byteControl_Bank2_Add21.TabIndex = 273;
			this.byteControl_Bank2_Add21.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add21.Valid = false;
			this.byteControl_Bank2_Add21.ValidEnable = false;
			this.byteControl_Bank2_Add21.Wert = 0;
			// 
			// btn_bank2_Add20
			// 
			this.btn_bank2_Add20.Location = new System.Drawing.Point(368, 280);
			this.btn_bank2_Add20.Name = "btn_bank2_Add20";
			this.btn_bank2_Add20.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add20.TabIndex = 272;
			this.btn_bank2_Add20.Tag = "11";
			this.btn_bank2_Add20.Text = "->";
			this.btn_bank2_Add20.UseVisualStyleBackColor = true;
			this.btn_bank2_Add20.Click += new System.EventHandler(this.btn_bank2_Add20_Click);
			// 
			// label111
			// 
			this.label111.ForeColor = System.Drawing.Color.Blue;
			this.label111.Location = new System.Drawing.Point(232, 280);
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size(80, 20);
			this.label111.TabIndex = 271;
			this.label111.Text = "Address 20:";
			this.label111.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add20
			// 
			this.byteControl_Bank2_Add20.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add20.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add20.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add20.DefaultWert = 0;
			this.byteControl_Bank2_Add20.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add20.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add20.InputMask = false;
			this.byteControl_Bank2_Add20.InputMaskEnable = false;
			this.byteControl_Bank2_Add20.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add20.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add20.Location = new System.Drawing.Point(316, 280);
			this.byteControl_Bank2_Add20.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add20.MaxWert = 255;
			this.byteControl_Bank2_Add20.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add20.MinWert = 0;
			this.byteControl_Bank2_Add20.Name = "byteControl_Bank2_Add20";
			this.byteControl_Bank2_Add20.ReadOnly = false;
			this.byteControl_Bank2_Add20.ShowDisableForMask = false;
			this.byteControl_Bank2_Add20.ShowInvalid = false;
			this.byteControl_Bank2_Add20.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add20.StartWithOne = false;
			this.byteControl_Bank2_Add20.TabIndex = 270;
			this.byteControl_Bank2_Add20.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add20.Valid = false;
			this.byteControl_Bank2_Add20.ValidEnable = false;
			this.byteControl_Bank2_Add20.Wert = 0;
			// 
			// btn_bank2_Add19
			// 
			this.btn_bank2_Add19.Location = new System.Drawing.Point(368, 256);
			this.btn_bank2_Add19.Name = "btn_bank2_Add19";
			this.btn_bank2_Add19.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add19.TabIndex = 269;
			this.btn_bank2_Add19.Tag = "11";
			this.btn_bank2_Add19.Text = "->";
			this.btn_bank2_Add19.UseVisualStyleBackColor = true;
			this.btn_bank2_Add19.Click += new System.EventHandler(this.btn_bank2_Add19_Click);
			// 
			// label110
			// 
			this.label110.ForeColor = System.Drawing.Color.Blue;
			this.label110.Location = new System.Drawing.Point(232, 256);
			this.label110.Name = "label110";
			this.label110.Size = new System.Drawing.Size(80, 20);
			this.label110.TabIndex = 268;
			this.label110.Text = "Address 19:";
			this.label110.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add19
			// 
			this.byteControl_Bank2_Add19.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add19.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add19.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add19.DefaultWert = 0;
			this.byteControl_Bank2_Add19.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add19.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add19.InputMask = false;
			this.byteControl_Bank2_Add19.InputMaskEnable = false;
			this.byteControl_Bank2_Add19.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add19.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add19.Location = new System.Drawing.Point(316, 256);
			this.byteControl_Bank2_Add19.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add19.MaxWert = 255;
			this.byteControl_Bank2_Add19.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add19.MinWert = 0;
			this.byteControl_Bank2_Add19.Name = "byteControl_Bank2_Add19";
			this.byteControl_Bank2_Add19.ReadOnly = false;
			this.byteControl_Bank2_Add19.ShowDisableForMask = false;
			this.byteControl_Bank2_Add19.ShowInvalid = false;
			this.byteControl_Bank2_Add19.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add19.StartWithOne = false;
			this.byteControl_Bank2_Add19.TabIndex = 267;
			this.byteControl_Bank2_Add19.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add19.Valid = false;
			this.byteControl_Bank2_Add19.ValidEnable = false;
			this.byteControl_Bank2_Add19.Wert = 0;
			// 
			// btn_bank2_Add18
			// 
			this.btn_bank2_Add18.Location = new System.Drawing.Point(368, 232);
			this.btn_bank2_Add18.Name = "btn_bank2_Add18";
			this.btn_bank2_Add18.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add18.TabIndex = 266;
			this.btn_bank2_Add18.Tag = "11";
			this.btn_bank2_Add18.Text = "->";
			this.btn_bank2_Add18.UseVisualStyleBackColor = true;
			this.btn_bank2_Add18.Click += new System.EventHandler(this.btn_bank2_Add18_Click);
			// 
			// label103
			// 
			this.label103.ForeColor = System.Drawing.Color.Blue;
			this.label103.Location = new System.Drawing.Point(232, 232);
			this.label103.Name = "label103";
			this.label103.Size = new System.Drawing.Size(80, 20);
			this.label103.TabIndex = 265;
			this.label103.Text = "Address 18:";
			this.label103.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add18
			// 
			this.byteControl_Bank2_Add18.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add18.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add18.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add18.DefaultWert = 0;
			this.byteControl_Bank2_Add18.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add18.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add18.InputMask = false;
			this.byteControl_Bank2_Add18.InputMaskEnable = false;
			this.byteControl_Bank2_Add18.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add18.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add18.Location = new System.Drawing.Point(316, 232);
			this.byteControl_Bank2_Add18.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add18.MaxWert = 255;
			this.byteControl_Bank2_Add18.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add18.MinWert = 0;
			this.byteControl_Bank2_Add18.Name = "byteControl_Bank2_Add18";
			this.byteControl_Bank2_Add18.ReadOnly = false;
			this.byteControl_Bank2_Add18.ShowDisableForMask = false;
			this.byteControl_Bank2_Add18.ShowInvalid = false;
			this.byteControl_Bank2_Add18.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add18.StartWithOne = false;
			this.byteControl_Bank2_Add18.TabIndex = 264;
			this.byteControl_Bank2_Add18.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add18.Valid = false;
			this.byteControl_Bank2_Add18.ValidEnable = false;
			this.byteControl_Bank2_Add18.Wert = 0;
			// 
			// btn_bank2_Add17
			// 
			this.btn_bank2_Add17.Location = new System.Drawing.Point(368, 208);
			this.btn_bank2_Add17.Name = "btn_bank2_Add17";
			this.btn_bank2_Add17.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add17.TabIndex = 263;
			this.btn_bank2_Add17.Tag = "11";
			this.btn_bank2_Add17.Text = "->";
			this.btn_bank2_Add17.UseVisualStyleBackColor = true;
			this.btn_bank2_Add17.Click += new System.EventHandler(this.btn_bank2_Add17_Click);
			// 
			// label99
			// 
			this.label99.ForeColor = System.Drawing.Color.Blue;
			this.label99.Location = new System.Drawing.Point(232, 208);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(80, 20);
			this.label99.TabIndex = 262;
			this.label99.Text = "Address 17:";
			this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add17
			// 
			this.byteControl_Bank2_Add17.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add17.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add17.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add17.DefaultWert = 0;
			this.byteControl_Bank2_Add17.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add17.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add17.InputMask = false;
			this.byteControl_Bank2_Add17.InputMaskEnable = false;
			this.byteControl_Bank2_Add17.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add17.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add17.Location = new System.Drawing.Point(316, 208);
			this.byteControl_Bank2_Add17.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add17.MaxWert = 255;
			this.byteControl_Bank2_Add17.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add17.MinWert = 0;
			this.byteControl_Bank2_Add17.Name = "byteControl_Bank2_Add17";
			this.byteControl_Bank2_Add17.ReadOnly = false;
			this.byteControl_Bank2_Add17.ShowDisableForMask = false;
			this.byteControl_Bank2_Add17.ShowInvalid = false;
			this.byteControl_Bank2_Add17.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add17.StartWithOne = false;
			this.byteControl_Bank2_Add17.TabIndex = 261;
			this.byteControl_Bank2_Add17.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add17.Valid = false;
			this.byteControl_Bank2_Add17.ValidEnable = false;
			this.byteControl_Bank2_Add17.Wert = 0;
			// 
			// btn_bank2_Add16
			// 
			this.btn_bank2_Add16.Location = new System.Drawing.Point(368, 184);
			this.btn_bank2_Add16.Name = "btn_bank2_Add16";
			this.btn_bank2_Add16.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add16.TabIndex = 260;
			this.btn_bank2_Add16.Tag = "11";
			this.btn_bank2_Add16.Text = "->";
			this.btn_bank2_Add16.UseVisualStyleBackColor = true;
			this.btn_bank2_Add16.Click += new System.EventHandler(this.btn_bank2_Add16_Click);
			// 
			// label98
			// 
			this.label98.ForeColor = System.Drawing.Color.Blue;
			this.label98.Location = new System.Drawing.Point(232, 184);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(80, 20);
			this.label98.TabIndex = 259;
			this.label98.Text = "Address 16:";
			this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add16
			// 
			this.byteControl_Bank2_Add16.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add16.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add16.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add16.DefaultWert = 0;
			this.byteControl_Bank2_Add16.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add16.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add16.InputMask = false;
			this.byteControl_Bank2_Add16.InputMaskEnable = false;
			this.byteControl_Bank2_Add16.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add16.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add16.Location = new System.Drawing.Point(316, 184);
			this.byteControl_Bank2_Add16.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add16.MaxWert = 255;
			this.byteControl_Bank2_Add16.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add16.MinWert = 0;
			this.byteControl_Bank2_Add16.Name = "byteControl_Bank2_Add16";
			this.byteControl_Bank2_Add16.ReadOnly = false;
			this.byteControl_Bank2_Add16.ShowDisableForMask = false;
			this.byteControl_Bank2_Add16.ShowInvalid = false;
			this.byteControl_Bank2_Add16.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add16.StartWithOne = false;
			this.byteControl_Bank2_Add16.TabIndex = 258;
			this.byteControl_Bank2_Add16.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add16.Valid = false;
			this.byteControl_Bank2_Add16.ValidEnable = false;
			this.byteControl_Bank2_Add16.Wert = 0;
			// 
			// btn_bank2_Add15
			// 
			this.btn_bank2_Add15.Location = new System.Drawing.Point(368, 160);
			this.btn_bank2_Add15.Name = "btn_bank2_Add15";
			this.btn_bank2_Add15.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add15.TabIndex = 257;
			this.btn_bank2_Add15.Tag = "11";
			this.btn_bank2_Add15.Text = "->";
			this.btn_bank2_Add15.UseVisualStyleBackColor = true;
			this.btn_bank2_Add15.Click += new System.EventHandler(this.btn_bank2_Add15_Click);
			// 
			// label97
			// 
			this.label97.ForeColor = System.Drawing.Color.Blue;
			this.label97.Location = new System.Drawing.Point(232, 160);
			this.label97.Name = "label97";
			this.label97.Size = new System.Drawing.Size(80, 20);
			this.label97.TabIndex = 256;
			this.label97.Text = "Address 15:";
			this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add15
			// 
			this.byteControl_Bank2_Add15.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add15.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add15.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add15.DefaultWert = 0;
			this.byteControl_Bank2_Add15.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add15.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add15.InputMask = false;
			this.byteControl_Bank2_Add15.InputMaskEnable = false;
			this.byteControl_Bank2_Add15.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add15.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add15.Location = new System.Drawing.Point(316, 160);
			this.byteControl_Bank2_Add15.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add15.MaxWert = 255;
			this.byteControl_Bank2_Add15.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add15.MinWert = 0;
			this.byteControl_Bank2_Add15.Name = "byteControl_Bank2_Add15";
			this.byteControl_Bank2_Add15.ReadOnly = false;
			this.byteControl_Bank2_Add15.ShowDisableForMask = false;
			this.byteControl_Bank2_Add15.ShowInvalid = false;
			this.byteControl_Bank2_Add15.Size = new System.Drawing.Size(48, 20);
			this.byteControl_Bank2_Add15.StartWithOne = false;
			this.byteControl_Bank2_Add15.TabIndex = 255;
			this.byteControl_Bank2_Add15.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Bank2_Add15.Valid = false;
			this.byteControl_Bank2_Add15.ValidEnable = false;
			this.byteControl_Bank2_Add15.Wert = 0;
			// 
			// btn_bank2_Add14
			// 
			this.btn_bank2_Add14.Location = new System.Drawing.Point(368, 136);
			this.btn_bank2_Add14.Name = "btn_bank2_Add14";
			this.btn_bank2_Add14.Size = new System.Drawing.Size(24, 20);
			this.btn_bank2_Add14.TabIndex = 254;
			this.btn_bank2_Add14.Tag = "11";
			this.btn_bank2_Add14.Text = "->";
			this.btn_bank2_Add14.UseVisualStyleBackColor = true;
			this.btn_bank2_Add14.Click += new System.EventHandler(this.btn_bank2_Add14_Click);
			// 
			// label96
			// 
			this.label96.ForeColor = System.Drawing.Color.Blue;
			this.label96.Location = new System.Drawing.Point(232, 136);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(80, 20);
			this.label96.TabIndex = 253;
			this.label96.Text = "Address 14:";
			this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// byteControl_Bank2_Add14
			// 
			this.byteControl_Bank2_Add14.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Bank2_Add14.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Bank2_Add14.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Bank2_Add14.DefaultWert = 0;
			this.byteControl_Bank2_Add14.IgnoreInvalidValues = false;
			this.byteControl_Bank2_Add14.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Bank2_Add14.InputMask = false;
			this.byteControl_Bank2_Add14.InputMaskEnable = false;
			this.byteControl_Bank2_Add14.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Bank2_Add14.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Bank2_Add14.Location = new System.Drawing.Point(316, 136);
			this.byteControl_Bank2_Add14.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Bank2_Add14.MaxWert = 255;
			this.byteControl_Bank2_Add14.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Bank2_Add14.MinWert = 0;
			this.byteControl_Bank2_Add14.Name = "byteControl_Bank2_Add14";
			this.byteControl_Bank2_Add14.ReadOnly = false;
		}
	}
}
