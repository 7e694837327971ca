namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v2 : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart5()
        {
            byteControl_Bank2_Add14.ShowDisableForMask = false;
            byteControl_Bank2_Add14.ShowInvalid = false;
            byteControl_Bank2_Add14.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add14.StartWithOne = false;
            byteControl_Bank2_Add14.TabIndex = 252;
            byteControl_Bank2_Add14.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add14.Valid = false;
            byteControl_Bank2_Add14.ValidEnable = false;
            byteControl_Bank2_Add14.Wert = ((byte)(0));
            //
            // btn_bank2_Add13
            //
            btn_bank2_Add13.Location = new System.Drawing.Point(368, 112);
            btn_bank2_Add13.Name = "btn_bank2_Add13";
            btn_bank2_Add13.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add13.TabIndex = 251;
            btn_bank2_Add13.Tag = "11";
            btn_bank2_Add13.Text = "->";
            btn_bank2_Add13.UseVisualStyleBackColor = true;
            btn_bank2_Add13.Click += new System.EventHandler(this.btn_bank2_Add13_Click);
            //
            // label95
            //
            label95.ForeColor = System.Drawing.Color.Blue;
            label95.Location = new System.Drawing.Point(232, 112);
            label95.Name = "label95";
            label95.Size = new System.Drawing.Size(80, 20);
            label95.TabIndex = 250;
            label95.Text = "Address 13:";
            label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // byteControl_Bank2_Add13
            //
            byteControl_Bank2_Add13.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add13.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add13.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add13.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add13.IgnoreInvalidValues = false;
            byteControl_Bank2_Add13.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add13.InputMask = false;
            byteControl_Bank2_Add13.InputMaskEnable = false;
            byteControl_Bank2_Add13.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add13.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add13.Location = new System.Drawing.Point(316, 112);
            byteControl_Bank2_Add13.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add13.MaxWert = ((byte)(255));
            byteControl_Bank2_Add13.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add13.MinWert = ((byte)(0));
            byteControl_Bank2_Add13.Name = "byteControl_Bank2_Add13";
            byteControl_Bank2_Add13.ReadOnly = false;
            byteControl_Bank2_Add13.ShowDisableForMask = false;
            byteControl_Bank2_Add13.ShowInvalid = false;
            byteControl_Bank2_Add13.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add13.StartWithOne = false;
            byteControl_Bank2_Add13.TabIndex = 249;
            byteControl_Bank2_Add13.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add13.Valid = false;
            byteControl_Bank2_Add13.ValidEnable = false;
            byteControl_Bank2_Add13.Wert = ((byte)(0));
            //
            // btn_bank2_Add12
            //
            btn_bank2_Add12.Location = new System.Drawing.Point(204, 328);
            btn_bank2_Add12.Name = "btn_bank2_Add12";
            btn_bank2_Add12.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add12.TabIndex = 248;
            btn_bank2_Add12.Tag = "11";
            btn_bank2_Add12.Text = "->";
            btn_bank2_Add12.UseVisualStyleBackColor = true;
            btn_bank2_Add12.Click += new System.EventHandler(this.btn_bank2_Add12_Click);
            //
            // label94
            //
            label94.ForeColor = System.Drawing.Color.Blue;
            label94.Location = new System.Drawing.Point(68, 328);
            label94.Name = "label94";
            label94.Size = new System.Drawing.Size(80, 20);
            label94.TabIndex = 247;
            label94.Text = "Address 12:";
            label94.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // byteControl_Bank2_Add12
            //
            byteControl_Bank2_Add12.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add12.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add12.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add12.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add12.IgnoreInvalidValues = false;
            byteControl_Bank2_Add12.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add12.InputMask = false;
            byteControl_Bank2_Add12.InputMaskEnable = false;
            byteControl_Bank2_Add12.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add12.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add12.Location = new System.Drawing.Point(152, 328);
            byteControl_Bank2_Add12.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add12.MaxWert = ((byte)(255));
            byteControl_Bank2_Add12.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add12.MinWert = ((byte)(0));
            byteControl_Bank2_Add12.Name = "byteControl_Bank2_Add12";
            byteControl_Bank2_Add12.ReadOnly = false;
            byteControl_Bank2_Add12.ShowDisableForMask = false;
            byteControl_Bank2_Add12.ShowInvalid = false;
            byteControl_Bank2_Add12.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add12.StartWithOne = false;
            byteControl_Bank2_Add12.TabIndex = 246;
            byteControl_Bank2_Add12.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add12.Valid = false;
            byteControl_Bank2_Add12.ValidEnable = false;
            byteControl_Bank2_Add12.Wert = ((byte)(0));
            //
            // btn_bank2_Add11
            //
            btn_bank2_Add11.Location = new System.Drawing.Point(204, 304);
            btn_bank2_Add11.Name = "btn_bank2_Add11";
            btn_bank2_Add11.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add11.TabIndex = 245;
            btn_bank2_Add11.Tag = "11";
            btn_bank2_Add11.Text = "->";
            btn_bank2_Add11.UseVisualStyleBackColor = true;
            btn_bank2_Add11.Click += new System.EventHandler(this.btn_bank2_Add11_Click);
            //
            // btn_bank2_Add10
            //
            btn_bank2_Add10.Location = new System.Drawing.Point(204, 280);
            btn_bank2_Add10.Name = "btn_bank2_Add10";
            btn_bank2_Add10.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add10.TabIndex = 244;
            btn_bank2_Add10.Tag = "10";
            btn_bank2_Add10.Text = "->";
            btn_bank2_Add10.UseVisualStyleBackColor = true;
            btn_bank2_Add10.Click += new System.EventHandler(this.btn_bank2_Add10_Click);
            //
            // btn_bank2_Add9
            //
            btn_bank2_Add9.Location = new System.Drawing.Point(204, 256);
            btn_bank2_Add9.Name = "btn_bank2_Add9";
            btn_bank2_Add9.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add9.TabIndex = 243;
            btn_bank2_Add9.Tag = "9";
            btn_bank2_Add9.Text = "->";
            btn_bank2_Add9.UseVisualStyleBackColor = true;
            btn_bank2_Add9.Click += new System.EventHandler(this.btn_bank2_Add9_Click);
            //
            // btn_bank2_Add8
            //
            btn_bank2_Add8.Location = new System.Drawing.Point(204, 232);
            btn_bank2_Add8.Name = "btn_bank2_Add8";
            btn_bank2_Add8.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add8.TabIndex = 242;
            btn_bank2_Add8.Tag = "8";
            btn_bank2_Add8.Text = "->";
            btn_bank2_Add8.UseVisualStyleBackColor = true;
            btn_bank2_Add8.Click += new System.EventHandler(this.btn_bank2_Add8_Click);
            //
            // btn_bank2_Add7
            //
            btn_bank2_Add7.Location = new System.Drawing.Point(204, 208);
            btn_bank2_Add7.Name = "btn_bank2_Add7";
            btn_bank2_Add7.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add7.TabIndex = 241;
            btn_bank2_Add7.Tag = "7";
            btn_bank2_Add7.Text = "->";
            btn_bank2_Add7.UseVisualStyleBackColor = true;
            btn_bank2_Add7.Click += new System.EventHandler(this.btn_bank2_Add7_Click);
            //
            // btn_bank2_Add6
            //
            btn_bank2_Add6.Location = new System.Drawing.Point(204, 184);
            btn_bank2_Add6.Name = "btn_bank2_Add6";
            btn_bank2_Add6.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add6.TabIndex = 240;
            btn_bank2_Add6.Tag = "6";
            btn_bank2_Add6.Text = "->";
            btn_bank2_Add6.UseVisualStyleBackColor = true;
            btn_bank2_Add6.Click += new System.EventHandler(this.btn_bank2_Add6_Click);
            //
            // btn_bank2_Add5
            //
            btn_bank2_Add5.Location = new System.Drawing.Point(204, 160);
            btn_bank2_Add5.Name = "btn_bank2_Add5";
            btn_bank2_Add5.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add5.TabIndex = 239;
            btn_bank2_Add5.Tag = "5";
            btn_bank2_Add5.Text = "->";
            btn_bank2_Add5.UseVisualStyleBackColor = true;
            btn_bank2_Add5.Click += new System.EventHandler(this.btn_bank2_Add5_Click);
            //
            // btn_bank2_Add4
            //
            btn_bank2_Add4.Location = new System.Drawing.Point(204, 136);
            btn_bank2_Add4.Name = "btn_bank2_Add4";
            btn_bank2_Add4.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add4.TabIndex = 238;
            btn_bank2_Add4.Tag = "4";
            btn_bank2_Add4.Text = "->";
            btn_bank2_Add4.UseVisualStyleBackColor = true;
            btn_bank2_Add4.Click += new System.EventHandler(this.btn_bank2_Add4_Click);
            //
            // btn_bank2_Add3
            //
            btn_bank2_Add3.Location = new System.Drawing.Point(204, 112);
            btn_bank2_Add3.Name = "btn_bank2_Add3";
            btn_bank2_Add3.Size = new System.Drawing.Size(24, 20);
            btn_bank2_Add3.TabIndex = 237;
            btn_bank2_Add3.Tag = "3";
            btn_bank2_Add3.Text = "->";
            btn_bank2_Add3.UseVisualStyleBackColor = true;
            btn_bank2_Add3.Click += new System.EventHandler(this.btn_bank2_Add3_Click);
            //
            // label52
            //
            label52.ForeColor = System.Drawing.Color.Blue;
            label52.Location = new System.Drawing.Point(68, 304);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(80, 20);
            label52.TabIndex = 236;
            label52.Text = "Address 11:";
            label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label53
            //
            label53.ForeColor = System.Drawing.Color.Blue;
            label53.Location = new System.Drawing.Point(68, 280);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(80, 20);
            label53.TabIndex = 235;
            label53.Text = "Address 10:";
            label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label54
            //
            label54.ForeColor = System.Drawing.Color.Blue;
            label54.Location = new System.Drawing.Point(68, 256);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(80, 20);
            label54.TabIndex = 234;
            label54.Text = "Address 9:";
            label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label55
            //
            label55.ForeColor = System.Drawing.Color.Blue;
            label55.Location = new System.Drawing.Point(68, 232);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(80, 20);
            label55.TabIndex = 233;
            label55.Text = "Address 8:";
            label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label56
            //
            label56.ForeColor = System.Drawing.Color.Blue;
            label56.Location = new System.Drawing.Point(68, 208);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(80, 20);
            label56.TabIndex = 232;
            label56.Text = "Address 7:";
            label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label57
            //
            label57.ForeColor = System.Drawing.Color.Blue;
            label57.Location = new System.Drawing.Point(68, 184);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(80, 20);
            label57.TabIndex = 231;
            label57.Text = "Address 6:";
            label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label58
            //
            label58.ForeColor = System.Drawing.Color.Blue;
            label58.Location = new System.Drawing.Point(68, 160);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(80, 20);
            label58.TabIndex = 230;
            label58.Text = "Address 5:";
            label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label59
            //
            label59.ForeColor = System.Drawing.Color.Blue;
            label59.Location = new System.Drawing.Point(68, 136);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(80, 20);
            label59.TabIndex = 229;
            label59.Text = "Address 4:";
            label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label60
            //
            label60.ForeColor = System.Drawing.Color.Blue;
            label60.Location = new System.Drawing.Point(68, 112);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(80, 20);
            label60.TabIndex = 228;
            label60.Text = "Address 3:";
            label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btn_bank2_LockByte
            //
            btn_bank2_LockByte.Location = new System.Drawing.Point(204, 76);
            btn_bank2_LockByte.Name = "btn_bank2_LockByte";
            btn_bank2_LockByte.Size = new System.Drawing.Size(24, 20);
            btn_bank2_LockByte.TabIndex = 218;
            btn_bank2_LockByte.Tag = "2";
            btn_bank2_LockByte.Text = "->";
            btn_bank2_LockByte.UseVisualStyleBackColor = true;
            btn_bank2_LockByte.Click += new System.EventHandler(this.btn_bank2_LockByte_Click);
            //
            // label61
            //
            label61.ForeColor = System.Drawing.Color.Blue;
            label61.Location = new System.Drawing.Point(64, 20);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(84, 20);
            label61.TabIndex = 213;
            label61.Text = "Max Address:";
            label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // btn_ReadBank2
            //
            btn_ReadBank2.Location = new System.Drawing.Point(276, 20);
            btn_ReadBank2.Name = "btn_ReadBank2";
            btn_ReadBank2.Size = new System.Drawing.Size(92, 21);
            btn_ReadBank2.TabIndex = 212;
            btn_ReadBank2.Text = "Read";
            btn_ReadBank2.Click += new System.EventHandler(this.btn_ReadBank2_Click);
            //
            // label62
            //
            label62.ForeColor = System.Drawing.Color.Blue;
            label62.Location = new System.Drawing.Point(68, 76);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(80, 20);
            label62.TabIndex = 211;
            label62.Text = "Lock byte:";
            label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label63
            //
            label63.ForeColor = System.Drawing.Color.Blue;
            label63.Location = new System.Drawing.Point(80, 48);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(68, 20);
            label63.TabIndex = 210;
            label63.Text = "Checksum:";
            label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // byteControl_Bank2_Add11
            //
            byteControl_Bank2_Add11.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add11.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add11.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add11.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add11.IgnoreInvalidValues = false;
            byteControl_Bank2_Add11.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add11.InputMask = false;
            byteControl_Bank2_Add11.InputMaskEnable = false;
            byteControl_Bank2_Add11.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add11.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add11.Location = new System.Drawing.Point(152, 304);
            byteControl_Bank2_Add11.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add11.MaxWert = ((byte)(255));
            byteControl_Bank2_Add11.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add11.MinWert = ((byte)(0));
            byteControl_Bank2_Add11.Name = "byteControl_Bank2_Add11";
            byteControl_Bank2_Add11.ReadOnly = false;
            byteControl_Bank2_Add11.ShowDisableForMask = false;
            byteControl_Bank2_Add11.ShowInvalid = false;
            byteControl_Bank2_Add11.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add11.StartWithOne = false;
            byteControl_Bank2_Add11.TabIndex = 227;
            byteControl_Bank2_Add11.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add11.Valid = false;
            byteControl_Bank2_Add11.ValidEnable = false;
            byteControl_Bank2_Add11.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add10
            //
            byteControl_Bank2_Add10.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add10.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add10.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add10.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add10.IgnoreInvalidValues = false;
            byteControl_Bank2_Add10.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add10.InputMask = false;
            byteControl_Bank2_Add10.InputMaskEnable = false;
            byteControl_Bank2_Add10.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add10.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add10.Location = new System.Drawing.Point(152, 280);
            byteControl_Bank2_Add10.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add10.MaxWert = ((byte)(255));
            byteControl_Bank2_Add10.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add10.MinWert = ((byte)(0));
            byteControl_Bank2_Add10.Name = "byteControl_Bank2_Add10";
            byteControl_Bank2_Add10.ReadOnly = false;
            byteControl_Bank2_Add10.ShowDisableForMask = false;
            byteControl_Bank2_Add10.ShowInvalid = false;
            byteControl_Bank2_Add10.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add10.StartWithOne = false;
            byteControl_Bank2_Add10.TabIndex = 226;
            byteControl_Bank2_Add10.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add10.Valid = false;
            byteControl_Bank2_Add10.ValidEnable = false;
            byteControl_Bank2_Add10.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add9
            //
            byteControl_Bank2_Add9.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add9.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add9.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add9.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add9.IgnoreInvalidValues = false;
            byteControl_Bank2_Add9.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add9.InputMask = false;
            byteControl_Bank2_Add9.InputMaskEnable = false;
            byteControl_Bank2_Add9.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add9.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add9.Location = new System.Drawing.Point(152, 256);
            byteControl_Bank2_Add9.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add9.MaxWert = ((byte)(255));
            byteControl_Bank2_Add9.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add9.MinWert = ((byte)(0));
            byteControl_Bank2_Add9.Name = "byteControl_Bank2_Add9";
            byteControl_Bank2_Add9.ReadOnly = false;
            byteControl_Bank2_Add9.ShowDisableForMask = false;
            byteControl_Bank2_Add9.ShowInvalid = false;
            byteControl_Bank2_Add9.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add9.StartWithOne = false;
            byteControl_Bank2_Add9.TabIndex = 225;
            byteControl_Bank2_Add9.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add9.Valid = false;
            byteControl_Bank2_Add9.ValidEnable = false;
            byteControl_Bank2_Add9.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add8
            //
            byteControl_Bank2_Add8.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add8.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add8.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add8.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add8.IgnoreInvalidValues = false;
            byteControl_Bank2_Add8.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add8.InputMask = false;
            byteControl_Bank2_Add8.InputMaskEnable = false;
            byteControl_Bank2_Add8.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add8.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add8.Location = new System.Drawing.Point(152, 232);
            byteControl_Bank2_Add8.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add8.MaxWert = ((byte)(255));
            byteControl_Bank2_Add8.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add8.MinWert = ((byte)(0));
            byteControl_Bank2_Add8.Name = "byteControl_Bank2_Add8";
            byteControl_Bank2_Add8.ReadOnly = false;
            byteControl_Bank2_Add8.ShowDisableForMask = false;
            byteControl_Bank2_Add8.ShowInvalid = false;
            byteControl_Bank2_Add8.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add8.StartWithOne = false;
            byteControl_Bank2_Add8.TabIndex = 224;
            byteControl_Bank2_Add8.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add8.Valid = false;
            byteControl_Bank2_Add8.ValidEnable = false;
            byteControl_Bank2_Add8.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add7
            //
            byteControl_Bank2_Add7.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add7.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add7.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add7.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add7.IgnoreInvalidValues = false;
            byteControl_Bank2_Add7.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add7.InputMask = false;
            byteControl_Bank2_Add7.InputMaskEnable = false;
            byteControl_Bank2_Add7.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add7.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add7.Location = new System.Drawing.Point(152, 208);
            byteControl_Bank2_Add7.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add7.MaxWert = ((byte)(255));
            byteControl_Bank2_Add7.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add7.MinWert = ((byte)(0));
            byteControl_Bank2_Add7.Name = "byteControl_Bank2_Add7";
            byteControl_Bank2_Add7.ReadOnly = false;
            byteControl_Bank2_Add7.ShowDisableForMask = false;
            byteControl_Bank2_Add7.ShowInvalid = false;
            byteControl_Bank2_Add7.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add7.StartWithOne = false;
            byteControl_Bank2_Add7.TabIndex = 223;
            byteControl_Bank2_Add7.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add7.Valid = false;
            byteControl_Bank2_Add7.ValidEnable = false;
            byteControl_Bank2_Add7.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add6
            //
            byteControl_Bank2_Add6.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add6.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add6.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add6.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add6.IgnoreInvalidValues = false;
            byteControl_Bank2_Add6.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add6.InputMask = false;
            byteControl_Bank2_Add6.InputMaskEnable = false;
            byteControl_Bank2_Add6.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add6.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add6.Location = new System.Drawing.Point(152, 184);
            byteControl_Bank2_Add6.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add6.MaxWert = ((byte)(255));
            byteControl_Bank2_Add6.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add6.MinWert = ((byte)(0));
            byteControl_Bank2_Add6.Name = "byteControl_Bank2_Add6";
            byteControl_Bank2_Add6.ReadOnly = false;
            byteControl_Bank2_Add6.ShowDisableForMask = false;
            byteControl_Bank2_Add6.ShowInvalid = false;
            byteControl_Bank2_Add6.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add6.StartWithOne = false;
            byteControl_Bank2_Add6.TabIndex = 222;
            byteControl_Bank2_Add6.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add6.Valid = false;
            byteControl_Bank2_Add6.ValidEnable = false;
            byteControl_Bank2_Add6.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add5
            //
            byteControl_Bank2_Add5.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add5.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add5.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add5.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add5.IgnoreInvalidValues = false;
            byteControl_Bank2_Add5.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add5.InputMask = false;
            byteControl_Bank2_Add5.InputMaskEnable = false;
            byteControl_Bank2_Add5.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add5.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add5.Location = new System.Drawing.Point(152, 160);
            byteControl_Bank2_Add5.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add5.MaxWert = ((byte)(255));
            byteControl_Bank2_Add5.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add5.MinWert = ((byte)(0));
            byteControl_Bank2_Add5.Name = "byteControl_Bank2_Add5";
            byteControl_Bank2_Add5.ReadOnly = false;
            byteControl_Bank2_Add5.ShowDisableForMask = false;
            byteControl_Bank2_Add5.ShowInvalid = false;
            byteControl_Bank2_Add5.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add5.StartWithOne = false;
            byteControl_Bank2_Add5.TabIndex = 221;
            byteControl_Bank2_Add5.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add5.Valid = false;
            byteControl_Bank2_Add5.ValidEnable = false;
            byteControl_Bank2_Add5.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add4
            //
            byteControl_Bank2_Add4.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add4.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add4.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add4.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add4.IgnoreInvalidValues = false;
            byteControl_Bank2_Add4.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add4.InputMask = false;
            byteControl_Bank2_Add4.InputMaskEnable = false;
            byteControl_Bank2_Add4.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add4.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add4.Location = new System.Drawing.Point(152, 136);
            byteControl_Bank2_Add4.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add4.MaxWert = ((byte)(255));
            byteControl_Bank2_Add4.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add4.MinWert = ((byte)(0));
            byteControl_Bank2_Add4.Name = "byteControl_Bank2_Add4";
            byteControl_Bank2_Add4.ReadOnly = false;
            byteControl_Bank2_Add4.ShowDisableForMask = false;
            byteControl_Bank2_Add4.ShowInvalid = false;
            byteControl_Bank2_Add4.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add4.StartWithOne = false;
            byteControl_Bank2_Add4.TabIndex = 220;
            byteControl_Bank2_Add4.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add4.Valid = false;
            byteControl_Bank2_Add4.ValidEnable = false;
            byteControl_Bank2_Add4.Wert = ((byte)(0));
            //
            // byteControl_Bank2_Add3
            //
            byteControl_Bank2_Add3.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_Add3.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_Add3.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_Add3.DefaultWert = ((byte)(0));
            byteControl_Bank2_Add3.IgnoreInvalidValues = false;
            byteControl_Bank2_Add3.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_Add3.InputMask = false;
            byteControl_Bank2_Add3.InputMaskEnable = false;
            byteControl_Bank2_Add3.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            byteControl_Bank2_Add3.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_Add3.Location = new System.Drawing.Point(152, 112);
            byteControl_Bank2_Add3.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_Add3.MaxWert = ((byte)(255));
            byteControl_Bank2_Add3.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_Add3.MinWert = ((byte)(0));
            byteControl_Bank2_Add3.Name = "byteControl_Bank2_Add3";
            byteControl_Bank2_Add3.ReadOnly = false;
            byteControl_Bank2_Add3.ShowDisableForMask = false;
            byteControl_Bank2_Add3.ShowInvalid = false;
            byteControl_Bank2_Add3.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_Add3.StartWithOne = false;
            byteControl_Bank2_Add3.TabIndex = 219;
            byteControl_Bank2_Add3.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_Add3.Valid = false;
            byteControl_Bank2_Add3.ValidEnable = false;
            byteControl_Bank2_Add3.Wert = ((byte)(0));
            //
            // byteControl_Bank2_LockByte
            //
            byteControl_Bank2_LockByte.BackColor = System.Drawing.Color.Transparent;
            byteControl_Bank2_LockByte.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            byteControl_Bank2_LockByte.ClearTextBackColor = System.Drawing.Color.DarkGray;
            byteControl_Bank2_LockByte.DefaultWert = ((byte)(0));
            byteControl_Bank2_LockByte.IgnoreInvalidValues = false;
            byteControl_Bank2_LockByte.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            byteControl_Bank2_LockByte.InputMask = false;
            byteControl_Bank2_LockByte.InputMaskEnable = false;
            byteControl_Bank2_LockByte.InputMode = Common.Controls.TypByteFormatInputMode.Hex;
            byteControl_Bank2_LockByte.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            byteControl_Bank2_LockByte.Location = new System.Drawing.Point(152, 76);
            byteControl_Bank2_LockByte.MaximumSize = new System.Drawing.Size(150, 20);
            byteControl_Bank2_LockByte.MaxWert = ((byte)(255));
            byteControl_Bank2_LockByte.MinimumSize = new System.Drawing.Size(20, 20);
            byteControl_Bank2_LockByte.MinWert = ((byte)(0));
            byteControl_Bank2_LockByte.Name = "byteControl_Bank2_LockByte";
            byteControl_Bank2_LockByte.ReadOnly = false;
            byteControl_Bank2_LockByte.ShowDisableForMask = false;
            byteControl_Bank2_LockByte.ShowInvalid = false;
            byteControl_Bank2_LockByte.Size = new System.Drawing.Size(48, 20);
            byteControl_Bank2_LockByte.StartWithOne = false;
            byteControl_Bank2_LockByte.TabIndex = 217;
            byteControl_Bank2_LockByte.TextBackColor = System.Drawing.Color.White;
            byteControl_Bank2_LockByte.Valid = false;
            byteControl_Bank2_LockByte.ValidEnable = false;
            byteControl_Bank2_LockByte.Wert = ((byte)(0));
            //
            // label_Bank2_ChecksumSoll
            //
            label_Bank2_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            label_Bank2_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label_Bank2_ChecksumSoll.Location = new System.Drawing.Point(208, 48);
            label_Bank2_ChecksumSoll.Name = "label_Bank2_ChecksumSoll";
            label_Bank2_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            label_Bank2_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
            label_Bank2_ChecksumSoll.TabIndex = 216;
            label_Bank2_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label_Bank2_Checksum
            //
            label_Bank2_Checksum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            label_Bank2_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label_Bank2_Checksum.Location = new System.Drawing.Point(152, 48);
            label_Bank2_Checksum.Name = "label_Bank2_Checksum";
            label_Bank2_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            label_Bank2_Checksum.Size = new System.Drawing.Size(48, 23);
            label_Bank2_Checksum.TabIndex = 215;
            label_Bank2_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label_Bank2_MaxAddress
            //
            label_Bank2_MaxAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            label_Bank2_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label_Bank2_MaxAddress.Location = new System.Drawing.Point(152, 20);
            label_Bank2_MaxAddress.Name = "label_Bank2_MaxAddress";
            label_Bank2_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            label_Bank2_MaxAddress.Size = new System.Drawing.Size(48, 23);
            label_Bank2_MaxAddress.TabIndex = 214;
            label_Bank2_MaxAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.groupBox16);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(507, 453);
            this.tabPage1.TabIndex = 10;
            this.tabPage1.Text = "Testing";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // groupBox16
            //
            this.groupBox16.Controls.Add(timerRepeatControl);
            this.groupBox16.Controls.Add(label133);
            this.groupBox16.Controls.Add(byteControl_TestEventChannel);
            this.groupBox16.Controls.Add(btn_SetTestEvent);
            this.groupBox16.Controls.Add(byteControl_TestEvent);
            this.groupBox16.Controls.Add(label134);
            this.groupBox16.Location = new System.Drawing.Point(8, 12);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(492, 160);
            this.groupBox16.TabIndex = 251;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Test Event";
            //
            // timerRepeatControl
            //
            this.timerRepeatControl.Location = new System.Drawing.Point(12, 76);
            this.timerRepeatControl.Name = "timerRepeatControl";
            this.timerRepeatControl.Size = new System.Drawing.Size(336, 73);
            this.timerRepeatControl.TabIndex = 255;
            this.timerRepeatControl.OnAction += new DaliCommunication.Controls.ActionEventHandle(this.timerRepeatControl_OnAction);
            //
            // label133
            //
            this.label133.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label133.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label133.Location = new System.Drawing.Point(12, 28);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(60, 20);
            this.label133.TabIndex = 252;
            this.label133.Text = "  Channel:";
            this.label133.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // byteControl_TestEventChannel
            //
            this.byteControl_TestEventChannel.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestEventChannel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestEventChannel.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestEventChannel.DefaultWert = ((byte)(0));
            this.byteControl_TestEventChannel.IgnoreInvalidValues = false;
            this.byteControl_TestEventChannel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
            this.byteControl_TestEventChannel.InputMask = true;
            this.byteControl_TestEventChannel.InputMaskEnable = true;
            this.byteControl_TestEventChannel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TestEventChannel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestEventChannel.Location = new System.Drawing.Point(80, 28);
            this.byteControl_TestEventChannel.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestEventChannel.MaxWert = ((byte)(255));
            this.byteControl_TestEventChannel.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestEventChannel.MinWert = ((byte)(0));
            this.byteControl_TestEventChannel.Name = "byteControl_TestEventChannel";
            this.byteControl_TestEventChannel.ReadOnly = false;
            this.byteControl_TestEventChannel.ShowDisableForMask = false;
            this.byteControl_TestEventChannel.ShowInvalid = false;
            this.byteControl_TestEventChannel.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestEventChannel.StartWithOne = false;
            this.byteControl_TestEventChannel.TabIndex = 254;
            this.byteControl_TestEventChannel.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestEventChannel.Valid = false;
            this.byteControl_TestEventChannel.ValidEnable = false;
            this.byteControl_TestEventChannel.Wert = ((byte)(0));
            //
            // btn_SetTestEvent
            //
            this.btn_SetTestEvent.Location = new System.Drawing.Point(376, 28);
            this.btn_SetTestEvent.Name = "btn_SetTestEvent";
            this.btn_SetTestEvent.Size = new System.Drawing.Size(96, 21);
            this.btn_SetTestEvent.TabIndex = 248;
            this.btn_SetTestEvent.Text = "-> Test Event";
            this.btn_SetTestEvent.Click += new System.EventHandler(this.btn_SetTestEvent_Click);
            //
            // byteControl_TestEvent
            //
            this.byteControl_TestEvent.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_TestEvent.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_TestEvent.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_TestEvent.DefaultWert = ((byte)(0));
            this.byteControl_TestEvent.IgnoreInvalidValues = false;
            this.byteControl_TestEvent.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_TestEvent.InputMask = true;
            this.byteControl_TestEvent.InputMaskEnable = true;
            this.byteControl_TestEvent.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_TestEvent.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_TestEvent.Location = new System.Drawing.Point(288, 28);
            this.byteControl_TestEvent.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_TestEvent.MaxWert = ((byte)(255));
            this.byteControl_TestEvent.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_TestEvent.MinWert = ((byte)(0));
            this.byteControl_TestEvent.Name = "byteControl_TestEvent";
            this.byteControl_TestEvent.ReadOnly = false;
            this.byteControl_TestEvent.ShowDisableForMask = false;
            this.byteControl_TestEvent.ShowInvalid = false;
            this.byteControl_TestEvent.Size = new System.Drawing.Size(76, 20);
            this.byteControl_TestEvent.StartWithOne = false;
            this.byteControl_TestEvent.TabIndex = 249;
            this.byteControl_TestEvent.TextBackColor = System.Drawing.Color.White;
            this.byteControl_TestEvent.Valid = false;
            this.byteControl_TestEvent.ValidEnable = false;
            this.byteControl_TestEvent.Wert = ((byte)(0));
            //
            // label134
            //
            this.label134.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label134.Location = new System.Drawing.Point(64, 32);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(412, 12);
            this.label134.TabIndex = 245;
            //
            // panel1
            //
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Location = new System.Drawing.Point(0, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 484);
            this.panel1.TabIndex = 68;
            //
            // selector
            //
            this.selector.GroupEnabled = true;
            this.selector.HighByte = 254;
            this.selector.HighByteEins = 255;
            this.selector.Location = new System.Drawing.Point(0, 1);
            this.selector.Name = "selector";
            this.selector.PlugPlayTypeEnable = true;
            this.selector.PortEnabled = true;
            this.selector.PortMask = ((uint)(1u));
            this.selector.PortSize = 1;
            this.selector.Priority = DaliCommunication.TypePriority.Command;
            this.selector.PropertyEnabled = true;
            this.selector.Size = new System.Drawing.Size(472, 94);
            this.selector.TabIndex = 66;
            //
            // InputDeviceTerminalControl_v2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.selector);
            this.Name = "InputDeviceTerminalControl_v2";
            this.Size = new System.Drawing.Size(546, 582);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Data.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabPage_Configuration.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.panel_Pir.ResumeLayout(false);
            this.panel_Pir.PerformLayout();
            this.panel_Button.ResumeLayout(false);
            this.panel_Button.PerformLayout();
            this.panel_Sensor.ResumeLayout(false);
            this.panel_Sensor.PerformLayout();
            this.tabPage_Status.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPage_Misc.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.tabPage_Dtr.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.tabPage_Addressing.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tabPage_MemoryBank0.ResumeLayout(false);
            this.tabPage_MemoryBank0.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage_MemoryBank1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage_MemoryBank2.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
