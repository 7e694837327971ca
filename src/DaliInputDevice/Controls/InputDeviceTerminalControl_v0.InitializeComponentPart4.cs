/*
 * Finishes laying out the control's memory-bank, signal and error-label controls, wiring only the
 * signal send button's click, then resumes layout on each container.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using DaliCommunication;
using Common.Controls;

namespace DaliInputDevice.Controls
{
	/// <summary>
	/// Summary description for InputDeviceTerminalControl.
	/// </summary>
	public partial class InputDeviceTerminalControl_v0 : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Every field used here must already be constructed, since each is dereferenced directly.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.byteControl_Bank1_LockByte.StartWithOne = false;
            this.byteControl_Bank1_LockByte.TabIndex = 185;
            this.byteControl_Bank1_LockByte.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank1_LockByte.Valid = false;
            this.byteControl_Bank1_LockByte.ValidEnable = false;
            this.byteControl_Bank1_LockByte.Wert = ((byte)(0));
            // 
            // label_Bank1_ChecksumSoll
            // 
            this.label_Bank1_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank1_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Bank1_ChecksumSoll.Location = new System.Drawing.Point(208, 48);
            this.label_Bank1_ChecksumSoll.Name = "label_Bank1_ChecksumSoll";
            this.label_Bank1_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank1_ChecksumSoll.SaveEnabled = true;
            this.label_Bank1_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
            this.label_Bank1_ChecksumSoll.TabIndex = 184;
            this.label_Bank1_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank1_Checksum
            // 
            this.label_Bank1_Checksum.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank1_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank1_Checksum.Location = new System.Drawing.Point(152, 48);
            this.label_Bank1_Checksum.Name = "label_Bank1_Checksum";
            this.label_Bank1_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank1_Checksum.SaveEnabled = true;
            this.label_Bank1_Checksum.Size = new System.Drawing.Size(48, 23);
            this.label_Bank1_Checksum.TabIndex = 183;
            this.label_Bank1_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank1_MaxAddress
            // 
            this.label_Bank1_MaxAddress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank1_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank1_MaxAddress.Location = new System.Drawing.Point(152, 20);
            this.label_Bank1_MaxAddress.Name = "label_Bank1_MaxAddress";
            this.label_Bank1_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank1_MaxAddress.SaveEnabled = true;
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
            this.groupBox15.Size = new System.Drawing.Size(416, 368);
            this.groupBox15.TabIndex = 246;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Memory Bank 2";
            // 
            // btn_bank2_Add11
            // 
            this.btn_bank2_Add11.Location = new System.Drawing.Point(204, 304);
            this.btn_bank2_Add11.Name = "btn_bank2_Add11";
            this.btn_bank2_Add11.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add11.TabIndex = 245;
            this.btn_bank2_Add11.Text = "->";
            this.btn_bank2_Add11.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add10
            // 
            this.btn_bank2_Add10.Location = new System.Drawing.Point(204, 280);
            this.btn_bank2_Add10.Name = "btn_bank2_Add10";
            this.btn_bank2_Add10.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add10.TabIndex = 244;
            this.btn_bank2_Add10.Text = "->";
            this.btn_bank2_Add10.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add9
            // 
            this.btn_bank2_Add9.Location = new System.Drawing.Point(204, 256);
            this.btn_bank2_Add9.Name = "btn_bank2_Add9";
            this.btn_bank2_Add9.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add9.TabIndex = 243;
            this.btn_bank2_Add9.Text = "->";
            this.btn_bank2_Add9.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add8
            // 
            this.btn_bank2_Add8.Location = new System.Drawing.Point(204, 232);
            this.btn_bank2_Add8.Name = "btn_bank2_Add8";
            this.btn_bank2_Add8.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add8.TabIndex = 242;
            this.btn_bank2_Add8.Text = "->";
            this.btn_bank2_Add8.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add7
            // 
            this.btn_bank2_Add7.Location = new System.Drawing.Point(204, 208);
            this.btn_bank2_Add7.Name = "btn_bank2_Add7";
            this.btn_bank2_Add7.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add7.TabIndex = 241;
            this.btn_bank2_Add7.Text = "->";
            this.btn_bank2_Add7.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add6
            // 
            this.btn_bank2_Add6.Location = new System.Drawing.Point(204, 184);
            this.btn_bank2_Add6.Name = "btn_bank2_Add6";
            this.btn_bank2_Add6.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add6.TabIndex = 240;
            this.btn_bank2_Add6.Text = "->";
            this.btn_bank2_Add6.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add5
            // 
            this.btn_bank2_Add5.Location = new System.Drawing.Point(204, 160);
            this.btn_bank2_Add5.Name = "btn_bank2_Add5";
            this.btn_bank2_Add5.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add5.TabIndex = 239;
            this.btn_bank2_Add5.Text = "->";
            this.btn_bank2_Add5.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add4
            // 
            this.btn_bank2_Add4.Location = new System.Drawing.Point(204, 136);
            this.btn_bank2_Add4.Name = "btn_bank2_Add4";
            this.btn_bank2_Add4.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add4.TabIndex = 238;
            this.btn_bank2_Add4.Text = "->";
            this.btn_bank2_Add4.UseVisualStyleBackColor = true;
            // 
            // btn_bank2_Add3
            // 
            this.btn_bank2_Add3.Location = new System.Drawing.Point(204, 112);
            this.btn_bank2_Add3.Name = "btn_bank2_Add3";
            this.btn_bank2_Add3.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_Add3.TabIndex = 237;
            this.btn_bank2_Add3.Text = "->";
            this.btn_bank2_Add3.UseVisualStyleBackColor = true;
            // 
            // label52
            // 
            this.label52.ForeColor = System.Drawing.Color.Blue;
            this.label52.Location = new System.Drawing.Point(68, 304);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(80, 20);
            this.label52.TabIndex = 236;
            this.label52.Text = "Address 11:";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label53
            // 
            this.label53.ForeColor = System.Drawing.Color.Blue;
            this.label53.Location = new System.Drawing.Point(68, 280);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(80, 20);
            this.label53.TabIndex = 235;
            this.label53.Text = "Address 10:";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label54
            // 
            this.label54.ForeColor = System.Drawing.Color.Blue;
            this.label54.Location = new System.Drawing.Point(68, 256);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(80, 20);
            this.label54.TabIndex = 234;
            this.label54.Text = "Address 9:";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label55
            // 
            this.label55.ForeColor = System.Drawing.Color.Blue;
            this.label55.Location = new System.Drawing.Point(68, 232);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(80, 20);
            this.label55.TabIndex = 233;
            this.label55.Text = "Address 8:";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label56
            // 
            this.label56.ForeColor = System.Drawing.Color.Blue;
            this.label56.Location = new System.Drawing.Point(68, 208);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(80, 20);
            this.label56.TabIndex = 232;
            this.label56.Text = "Address 7:";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label57
            // 
            this.label57.ForeColor = System.Drawing.Color.Blue;
            this.label57.Location = new System.Drawing.Point(68, 184);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(80, 20);
            this.label57.TabIndex = 231;
            this.label57.Text = "Address 6:";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label58
            // 
            this.label58.ForeColor = System.Drawing.Color.Blue;
            this.label58.Location = new System.Drawing.Point(68, 160);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(80, 20);
            this.label58.TabIndex = 230;
            this.label58.Text = "Address 5:";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label59
            // 
            this.label59.ForeColor = System.Drawing.Color.Blue;
            this.label59.Location = new System.Drawing.Point(68, 136);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(80, 20);
            this.label59.TabIndex = 229;
            this.label59.Text = "Address 4:";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label60
            // 
            this.label60.ForeColor = System.Drawing.Color.Blue;
            this.label60.Location = new System.Drawing.Point(68, 112);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(80, 20);
            this.label60.TabIndex = 228;
            this.label60.Text = "Address 3:";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_bank2_LockByte
            // 
            this.btn_bank2_LockByte.Location = new System.Drawing.Point(204, 76);
            this.btn_bank2_LockByte.Name = "btn_bank2_LockByte";
            this.btn_bank2_LockByte.Size = new System.Drawing.Size(24, 20);
            this.btn_bank2_LockByte.TabIndex = 218;
            this.btn_bank2_LockByte.Text = "->";
            this.btn_bank2_LockByte.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.ForeColor = System.Drawing.Color.Blue;
            this.label61.Location = new System.Drawing.Point(64, 20);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(84, 20);
            this.label61.TabIndex = 213;
            this.label61.Text = "Max Address:";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ReadBank2
            // 
            this.btn_ReadBank2.Location = new System.Drawing.Point(276, 20);
            this.btn_ReadBank2.Name = "btn_ReadBank2";
            this.btn_ReadBank2.Size = new System.Drawing.Size(92, 21);
            this.btn_ReadBank2.TabIndex = 212;
            this.btn_ReadBank2.Text = "Read";
            // 
            // label62
            // 
            this.label62.ForeColor = System.Drawing.Color.Blue;
            this.label62.Location = new System.Drawing.Point(68, 76);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(80, 20);
            this.label62.TabIndex = 211;
            this.label62.Text = "Lock byte:";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label63
            // 
            this.label63.ForeColor = System.Drawing.Color.Blue;
            this.label63.Location = new System.Drawing.Point(80, 48);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(68, 20);
            this.label63.TabIndex = 210;
            this.label63.Text = "Checksum:";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // byteControl_Bank2_Add11
            // 
            this.byteControl_Bank2_Add11.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add11.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add11.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add11.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add11.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add11.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add11.InputMask = false;
            this.byteControl_Bank2_Add11.InputMaskEnable = false;
            this.byteControl_Bank2_Add11.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add11.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add11.Location = new System.Drawing.Point(152, 304);
            this.byteControl_Bank2_Add11.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add11.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add11.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add11.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add11.Name = "byteControl_Bank2_Add11";
            this.byteControl_Bank2_Add11.ReadOnly = false;
            this.byteControl_Bank2_Add11.ShowDisableForMask = false;
            this.byteControl_Bank2_Add11.ShowInvalid = false;
            this.byteControl_Bank2_Add11.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add11.StartWithOne = false;
            this.byteControl_Bank2_Add11.TabIndex = 227;
            this.byteControl_Bank2_Add11.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add11.Valid = false;
            this.byteControl_Bank2_Add11.ValidEnable = false;
            this.byteControl_Bank2_Add11.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add10
            // 
            this.byteControl_Bank2_Add10.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add10.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add10.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add10.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add10.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add10.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add10.InputMask = false;
            this.byteControl_Bank2_Add10.InputMaskEnable = false;
            this.byteControl_Bank2_Add10.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add10.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add10.Location = new System.Drawing.Point(152, 280);
            this.byteControl_Bank2_Add10.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add10.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add10.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add10.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add10.Name = "byteControl_Bank2_Add10";
            this.byteControl_Bank2_Add10.ReadOnly = false;
            this.byteControl_Bank2_Add10.ShowDisableForMask = false;
            this.byteControl_Bank2_Add10.ShowInvalid = false;
            this.byteControl_Bank2_Add10.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add10.StartWithOne = false;
            this.byteControl_Bank2_Add10.TabIndex = 226;
            this.byteControl_Bank2_Add10.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add10.Valid = false;
            this.byteControl_Bank2_Add10.ValidEnable = false;
            this.byteControl_Bank2_Add10.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add9
            // 
            this.byteControl_Bank2_Add9.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add9.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add9.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add9.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add9.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add9.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add9.InputMask = false;
            this.byteControl_Bank2_Add9.InputMaskEnable = false;
            this.byteControl_Bank2_Add9.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add9.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add9.Location = new System.Drawing.Point(152, 256);
            this.byteControl_Bank2_Add9.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add9.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add9.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add9.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add9.Name = "byteControl_Bank2_Add9";
            this.byteControl_Bank2_Add9.ReadOnly = false;
            this.byteControl_Bank2_Add9.ShowDisableForMask = false;
            this.byteControl_Bank2_Add9.ShowInvalid = false;
            this.byteControl_Bank2_Add9.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add9.StartWithOne = false;
            this.byteControl_Bank2_Add9.TabIndex = 225;
            this.byteControl_Bank2_Add9.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add9.Valid = false;
            this.byteControl_Bank2_Add9.ValidEnable = false;
            this.byteControl_Bank2_Add9.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add8
            // 
            this.byteControl_Bank2_Add8.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add8.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add8.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add8.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add8.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add8.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add8.InputMask = false;
            this.byteControl_Bank2_Add8.InputMaskEnable = false;
            this.byteControl_Bank2_Add8.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add8.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add8.Location = new System.Drawing.Point(152, 232);
            this.byteControl_Bank2_Add8.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add8.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add8.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add8.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add8.Name = "byteControl_Bank2_Add8";
            this.byteControl_Bank2_Add8.ReadOnly = false;
            this.byteControl_Bank2_Add8.ShowDisableForMask = false;
            this.byteControl_Bank2_Add8.ShowInvalid = false;
            this.byteControl_Bank2_Add8.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add8.StartWithOne = false;
            this.byteControl_Bank2_Add8.TabIndex = 224;
            this.byteControl_Bank2_Add8.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add8.Valid = false;
            this.byteControl_Bank2_Add8.ValidEnable = false;
            this.byteControl_Bank2_Add8.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add7
            // 
            this.byteControl_Bank2_Add7.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add7.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add7.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add7.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add7.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add7.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add7.InputMask = false;
            this.byteControl_Bank2_Add7.InputMaskEnable = false;
            this.byteControl_Bank2_Add7.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add7.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add7.Location = new System.Drawing.Point(152, 208);
            this.byteControl_Bank2_Add7.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add7.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add7.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add7.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add7.Name = "byteControl_Bank2_Add7";
            this.byteControl_Bank2_Add7.ReadOnly = false;
            this.byteControl_Bank2_Add7.ShowDisableForMask = false;
            this.byteControl_Bank2_Add7.ShowInvalid = false;
            this.byteControl_Bank2_Add7.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add7.StartWithOne = false;
            this.byteControl_Bank2_Add7.TabIndex = 223;
            this.byteControl_Bank2_Add7.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add7.Valid = false;
            this.byteControl_Bank2_Add7.ValidEnable = false;
            this.byteControl_Bank2_Add7.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add6
            // 
            this.byteControl_Bank2_Add6.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add6.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add6.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add6.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add6.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add6.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add6.InputMask = false;
            this.byteControl_Bank2_Add6.InputMaskEnable = false;
            this.byteControl_Bank2_Add6.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add6.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add6.Location = new System.Drawing.Point(152, 184);
            this.byteControl_Bank2_Add6.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add6.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add6.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add6.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add6.Name = "byteControl_Bank2_Add6";
            this.byteControl_Bank2_Add6.ReadOnly = false;
            this.byteControl_Bank2_Add6.ShowDisableForMask = false;
            this.byteControl_Bank2_Add6.ShowInvalid = false;
            this.byteControl_Bank2_Add6.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add6.StartWithOne = false;
            this.byteControl_Bank2_Add6.TabIndex = 222;
            this.byteControl_Bank2_Add6.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add6.Valid = false;
            this.byteControl_Bank2_Add6.ValidEnable = false;
            this.byteControl_Bank2_Add6.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add5
            // 
            this.byteControl_Bank2_Add5.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add5.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add5.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add5.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add5.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add5.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add5.InputMask = false;
            this.byteControl_Bank2_Add5.InputMaskEnable = false;
            this.byteControl_Bank2_Add5.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add5.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add5.Location = new System.Drawing.Point(152, 160);
            this.byteControl_Bank2_Add5.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add5.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add5.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add5.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add5.Name = "byteControl_Bank2_Add5";
            this.byteControl_Bank2_Add5.ReadOnly = false;
            this.byteControl_Bank2_Add5.ShowDisableForMask = false;
            this.byteControl_Bank2_Add5.ShowInvalid = false;
            this.byteControl_Bank2_Add5.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add5.StartWithOne = false;
            this.byteControl_Bank2_Add5.TabIndex = 221;
            this.byteControl_Bank2_Add5.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add5.Valid = false;
            this.byteControl_Bank2_Add5.ValidEnable = false;
            this.byteControl_Bank2_Add5.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add4
            // 
            this.byteControl_Bank2_Add4.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add4.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add4.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add4.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add4.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add4.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add4.InputMask = false;
            this.byteControl_Bank2_Add4.InputMaskEnable = false;
            this.byteControl_Bank2_Add4.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add4.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add4.Location = new System.Drawing.Point(152, 136);
            this.byteControl_Bank2_Add4.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add4.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add4.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add4.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add4.Name = "byteControl_Bank2_Add4";
            this.byteControl_Bank2_Add4.ReadOnly = false;
            this.byteControl_Bank2_Add4.ShowDisableForMask = false;
            this.byteControl_Bank2_Add4.ShowInvalid = false;
            this.byteControl_Bank2_Add4.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add4.StartWithOne = false;
            this.byteControl_Bank2_Add4.TabIndex = 220;
            this.byteControl_Bank2_Add4.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add4.Valid = false;
            this.byteControl_Bank2_Add4.ValidEnable = false;
            this.byteControl_Bank2_Add4.Wert = ((byte)(0));
            // 
            // byteControl_Bank2_Add3
            // 
            this.byteControl_Bank2_Add3.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Bank2_Add3.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Bank2_Add3.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Bank2_Add3.DefaultWert = ((byte)(0));
            this.byteControl_Bank2_Add3.IgnoreInvalidValues = false;
            this.byteControl_Bank2_Add3.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Bank2_Add3.InputMask = false;
            this.byteControl_Bank2_Add3.InputMaskEnable = false;
            this.byteControl_Bank2_Add3.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Bank2_Add3.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Bank2_Add3.Location = new System.Drawing.Point(152, 112);
            this.byteControl_Bank2_Add3.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Bank2_Add3.MaxWert = ((byte)(255));
            this.byteControl_Bank2_Add3.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Bank2_Add3.MinWert = ((byte)(0));
            this.byteControl_Bank2_Add3.Name = "byteControl_Bank2_Add3";
            this.byteControl_Bank2_Add3.ReadOnly = false;
            this.byteControl_Bank2_Add3.ShowDisableForMask = false;
            this.byteControl_Bank2_Add3.ShowInvalid = false;
            this.byteControl_Bank2_Add3.Size = new System.Drawing.Size(48, 20);
            this.byteControl_Bank2_Add3.StartWithOne = false;
            this.byteControl_Bank2_Add3.TabIndex = 219;
            this.byteControl_Bank2_Add3.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Bank2_Add3.Valid = false;
            this.byteControl_Bank2_Add3.ValidEnable = false;
            this.byteControl_Bank2_Add3.Wert = ((byte)(0));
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
            this.byteControl_Bank2_LockByte.Location = new System.Drawing.Point(152, 76);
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
            this.label_Bank2_ChecksumSoll.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank2_ChecksumSoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Bank2_ChecksumSoll.Location = new System.Drawing.Point(208, 48);
            this.label_Bank2_ChecksumSoll.Name = "label_Bank2_ChecksumSoll";
            this.label_Bank2_ChecksumSoll.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank2_ChecksumSoll.SaveEnabled = true;
            this.label_Bank2_ChecksumSoll.Size = new System.Drawing.Size(48, 23);
            this.label_Bank2_ChecksumSoll.TabIndex = 216;
            this.label_Bank2_ChecksumSoll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank2_Checksum
            // 
            this.label_Bank2_Checksum.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank2_Checksum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank2_Checksum.Location = new System.Drawing.Point(152, 48);
            this.label_Bank2_Checksum.Name = "label_Bank2_Checksum";
            this.label_Bank2_Checksum.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank2_Checksum.SaveEnabled = true;
            this.label_Bank2_Checksum.Size = new System.Drawing.Size(48, 23);
            this.label_Bank2_Checksum.TabIndex = 215;
            this.label_Bank2_Checksum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank2_MaxAddress
            // 
            this.label_Bank2_MaxAddress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank2_MaxAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank2_MaxAddress.Location = new System.Drawing.Point(152, 20);
            this.label_Bank2_MaxAddress.Name = "label_Bank2_MaxAddress";
            this.label_Bank2_MaxAddress.SaveBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.label_Bank2_MaxAddress.SaveEnabled = true;
            this.label_Bank2_MaxAddress.Size = new System.Drawing.Size(48, 23);
            this.label_Bank2_MaxAddress.TabIndex = 214;
            this.label_Bank2_MaxAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Error
            // 
            this.label_Error.BackColor = System.Drawing.SystemColors.Control;
            this.label_Error.Location = new System.Drawing.Point(4, 584);
            this.label_Error.Name = "label_Error";
            this.label_Error.SaveBackColor = System.Drawing.SystemColors.Control;
            this.label_Error.SaveEnabled = true;
            this.label_Error.Size = new System.Drawing.Size(504, 23);
            this.label_Error.TabIndex = 67;
            // 
            // selector
            // 
            this.selector.BroadcastUnadressedEnable = false;
            this.selector.Group32Enabled = false;
            this.selector.GroupEnabled = true;
            this.selector.HighByte = 254;
            this.selector.HighByteEins = 255;
            this.selector.IecInputDeviceMode = false;
            this.selector.Location = new System.Drawing.Point(0, 1);
            this.selector.Name = "selector";
            this.selector.PlugPlayTypeEnable = false;
            this.selector.PortEnabled = true;
            this.selector.PortMask = ((uint)(1u));
            this.selector.PortSize = 1;
            this.selector.Priority = DaliCommunication.TypePriority.Command;
            this.selector.PropertyEnabled = true;
            this.selector.Size = new System.Drawing.Size(472, 94);
            this.selector.TabIndex = 66;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox16);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(507, 453);
            this.tabPage1.TabIndex = 10;
            this.tabPage1.Text = "Signal";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.comboBox_SignalMode);
            this.groupBox16.Controls.Add(this.label87);
            this.groupBox16.Controls.Add(this.label85);
            this.groupBox16.Controls.Add(this.btn_Signal_Send);
            this.groupBox16.Controls.Add(this.byteControl_Signal_Value);
            this.groupBox16.Controls.Add(this.label86);
            this.groupBox16.Location = new System.Drawing.Point(6, 17);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(492, 68);
            this.groupBox16.TabIndex = 251;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Simulate Signal";
            // 
            // label85
            // 
            this.label85.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.label85.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label85.Location = new System.Drawing.Point(239, 28);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(43, 20);
            this.label85.TabIndex = 252;
            this.label85.Text = "Value";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Signal_Send
            // 
            this.btn_Signal_Send.Location = new System.Drawing.Point(376, 28);
            this.btn_Signal_Send.Name = "btn_Signal_Send";
            this.btn_Signal_Send.Size = new System.Drawing.Size(96, 21);
            this.btn_Signal_Send.TabIndex = 248;
            this.btn_Signal_Send.Text = "-> Signal";
            this.btn_Signal_Send.Click += new System.EventHandler(this.btn_Signal_Send_Click);
            // 
            // byteControl_Signal_Value
            // 
            this.byteControl_Signal_Value.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Signal_Value.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Signal_Value.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Signal_Value.DefaultWert = ((byte)(0));
            this.byteControl_Signal_Value.IgnoreInvalidValues = false;
            this.byteControl_Signal_Value.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_Signal_Value.InputMask = true;
            this.byteControl_Signal_Value.InputMaskEnable = true;
            this.byteControl_Signal_Value.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_Signal_Value.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Signal_Value.Location = new System.Drawing.Point(288, 28);
            this.byteControl_Signal_Value.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Signal_Value.MaxWert = ((byte)(255));
            this.byteControl_Signal_Value.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Signal_Value.MinWert = ((byte)(0));
            this.byteControl_Signal_Value.Name = "byteControl_Signal_Value";
            this.byteControl_Signal_Value.ReadOnly = false;
            this.byteControl_Signal_Value.ShowDisableForMask = false;
            this.byteControl_Signal_Value.ShowInvalid = false;
            this.byteControl_Signal_Value.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Signal_Value.StartWithOne = false;
            this.byteControl_Signal_Value.TabIndex = 249;
            this.byteControl_Signal_Value.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Signal_Value.Valid = false;
            this.byteControl_Signal_Value.ValidEnable = false;
            this.byteControl_Signal_Value.Wert = ((byte)(0));
            // 
            // label86
            // 
            this.label86.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.label86.Location = new System.Drawing.Point(64, 32);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(412, 12);
            this.label86.TabIndex = 245;
            // 
            // label87
            // 
            this.label87.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.label87.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label87.Location = new System.Drawing.Point(28, 28);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(79, 20);
            this.label87.TabIndex = 253;
            this.label87.Text = "Mode/Type";
            this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_SignalMode
            // 
            this.comboBox_SignalMode.FormattingEnabled = true;
            this.comboBox_SignalMode.Location = new System.Drawing.Point(122, 27);
            this.comboBox_SignalMode.Name = "comboBox_SignalMode";
            this.comboBox_SignalMode.Size = new System.Drawing.Size(85, 21);
            this.comboBox_SignalMode.TabIndex = 254;
            // 
            // InputDeviceTerminalControl_v0
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_Error);
            this.Controls.Add(this.selector);
            this.Controls.Add(this.tabControl1);
            this.Name = "InputDeviceTerminalControl_v0";
            this.Size = new System.Drawing.Size(513, 610);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Data.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabPage_Configuration.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.panel_Pir.ResumeLayout(false);
            this.panel_Pir.PerformLayout();
            this.panel_Button.ResumeLayout(false);
            this.panel_Button.PerformLayout();
            this.panel_Sensor.ResumeLayout(false);
            this.panel_Sensor.PerformLayout();
            this.tabPage_Status.ResumeLayout(false);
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
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage_MemoryBank1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPage_MemoryBank2.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
