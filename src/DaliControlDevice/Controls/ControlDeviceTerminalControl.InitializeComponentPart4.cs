/*
 * Sets layout and initial values for status, DTR, memory-bank and addressing controls, and wires
 * button click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaliControlDevice.Controls
{
    public partial class ControlDeviceTerminalControl : UserControl
    {
        private void InitializeComponentPart4()
        {
			// 
			// check_Status1
			// 
			this.check_Status1.Name = "check_Status1";
			this.check_Status1.Size = new System.Drawing.Size(216, 20);
			this.check_Status1.TabIndex = 2;
			this.check_Status1.Text = "D1, Quiescent Mode";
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
			this.check_Status0.Text = "D0, InputDeviceError";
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
			// label87
			// 
			this.label87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label87.Location = new System.Drawing.Point(16, 372);
			this.label87.Name = "label87";
			this.label87.Size = new System.Drawing.Size(128, 12);
			this.label87.TabIndex = 161;
			// 
			// label91
			// 
			this.label91.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label91.Location = new System.Drawing.Point(16, 396);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(128, 12);
			this.label91.TabIndex = 259;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label16.Location = new System.Drawing.Point(16, 76);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(128, 12);
			this.label16.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label7.Location = new System.Drawing.Point(16, 52);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(128, 12);
			this.label7.TabIndex = 0;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label17.Location = new System.Drawing.Point(16, 124);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(128, 12);
			this.label17.TabIndex = 2;
			// 
			// label33
			// 
			this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label33.Location = new System.Drawing.Point(15, 155);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(128, 12);
			this.label33.TabIndex = 3;
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label40.Location = new System.Drawing.Point(16, 100);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(128, 12);
			this.label40.TabIndex = 5;
			// 
			// label127
			// 
			this.label127.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label127.Location = new System.Drawing.Point(216, 52);
			this.label127.Name = "label127";
			this.label127.Size = new System.Drawing.Size(10, 12);
			this.label127.TabIndex = 270;
			// 
			// label124
			// 
			this.label124.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label124.Location = new System.Drawing.Point(215, 155);
			this.label124.Name = "label124";
			this.label124.Size = new System.Drawing.Size(10, 12);
			this.label124.TabIndex = 267;
			// 
			// jaNeinControl_ResetState
			// 
			this.jaNeinControl_ResetState.Location = new System.Drawing.Point(143, 197);
			this.jaNeinControl_ResetState.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl_ResetState.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl_ResetState.Name = "jaNeinControl_ResetState";
			this.jaNeinControl_ResetState.Size = new System.Drawing.Size(48, 21);
			this.jaNeinControl_ResetState.TabIndex = 289;
			this.jaNeinControl_ResetState.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl_ResetState.Valid = false;
			this.jaNeinControl_ResetState.ValidEnable = false;
			this.jaNeinControl_ResetState.Wert = false;
			// 
			// byteControl_ApplicationError
			// 
			this.byteControl_ApplicationError.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_ApplicationError.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_ApplicationError.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_ApplicationError.DefaultWert = ((byte)(0));
			this.byteControl_ApplicationError.IgnoreInvalidValues = false;
			this.byteControl_ApplicationError.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_ApplicationError.InputMask = false;
			this.byteControl_ApplicationError.InputMaskEnable = true;
			this.byteControl_ApplicationError.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_ApplicationError.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_ApplicationError.Location = new System.Drawing.Point(143, 151);
			this.byteControl_ApplicationError.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ApplicationError.MaxWert = ((byte)(255));
			this.byteControl_ApplicationError.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ApplicationError.MinWert = ((byte)(0));
			this.byteControl_ApplicationError.Name = "byteControl_ApplicationError";
			this.byteControl_ApplicationError.ReadOnly = true;
			this.byteControl_ApplicationError.ShowDisableForMask = false;
			this.byteControl_ApplicationError.ShowInvalid = false;
			this.byteControl_ApplicationError.Size = new System.Drawing.Size(76, 20);
			this.byteControl_ApplicationError.StartWithOne = false;
			this.byteControl_ApplicationError.TabIndex = 270;
			this.byteControl_ApplicationError.TextBackColor = System.Drawing.Color.White;
			this.byteControl_ApplicationError.Valid = false;
			this.byteControl_ApplicationError.ValidEnable = false;
			this.byteControl_ApplicationError.Wert = ((byte)(0));
			// 
			// byteControl_InputError
			// 
			this.byteControl_InputError.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_InputError.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_InputError.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_InputError.DefaultWert = ((byte)(0));
			this.byteControl_InputError.IgnoreInvalidValues = false;
			this.byteControl_InputError.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_InputError.InputMask = false;
			this.byteControl_InputError.InputMaskEnable = true;
			this.byteControl_InputError.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_InputError.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_InputError.Location = new System.Drawing.Point(144, 48);
			this.byteControl_InputError.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_InputError.MaxWert = ((byte)(255));
			this.byteControl_InputError.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_InputError.MinWert = ((byte)(0));
			this.byteControl_InputError.Name = "byteControl_InputError";
			this.byteControl_InputError.ReadOnly = true;
			this.byteControl_InputError.ShowDisableForMask = false;
			this.byteControl_InputError.ShowInvalid = false;
			this.byteControl_InputError.Size = new System.Drawing.Size(76, 20);
			this.byteControl_InputError.StartWithOne = false;
			this.byteControl_InputError.TabIndex = 272;
			this.byteControl_InputError.TextBackColor = System.Drawing.Color.White;
			this.byteControl_InputError.Valid = false;
			this.byteControl_InputError.ValidEnable = false;
			this.byteControl_InputError.Wert = ((byte)(0));
			// 
			// jaNein_StatusQueryMissingShortAddress
			// 
			this.jaNein_StatusQueryMissingShortAddress.Location = new System.Drawing.Point(144, 96);
			this.jaNein_StatusQueryMissingShortAddress.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_StatusQueryMissingShortAddress.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_StatusQueryMissingShortAddress.Name = "jaNein_StatusQueryMissingShortAddress";
			this.jaNein_StatusQueryMissingShortAddress.Size = new System.Drawing.Size(48, 21);
			this.jaNein_StatusQueryMissingShortAddress.TabIndex = 159;
			this.jaNein_StatusQueryMissingShortAddress.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_StatusQueryMissingShortAddress.Valid = false;
			this.jaNein_StatusQueryMissingShortAddress.ValidEnable = false;
			this.jaNein_StatusQueryMissingShortAddress.Wert = false;
			// 
			// jaNein_StatusQueryApplicationActive
			// 
			this.jaNein_StatusQueryApplicationActive.Location = new System.Drawing.Point(144, 120);
			this.jaNein_StatusQueryApplicationActive.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_StatusQueryApplicationActive.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_StatusQueryApplicationActive.Name = "jaNein_StatusQueryApplicationActive";
			this.jaNein_StatusQueryApplicationActive.Size = new System.Drawing.Size(48, 21);
			this.jaNein_StatusQueryApplicationActive.TabIndex = 150;
			this.jaNein_StatusQueryApplicationActive.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_StatusQueryApplicationActive.Valid = false;
			this.jaNein_StatusQueryApplicationActive.ValidEnable = false;
			this.jaNein_StatusQueryApplicationActive.Wert = false;
			// 
			// jaNein_StatusQueryQuiescentMode
			// 
			this.jaNein_StatusQueryQuiescentMode.Location = new System.Drawing.Point(144, 72);
			this.jaNein_StatusQueryQuiescentMode.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_StatusQueryQuiescentMode.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_StatusQueryQuiescentMode.Name = "jaNein_StatusQueryQuiescentMode";
			this.jaNein_StatusQueryQuiescentMode.Size = new System.Drawing.Size(48, 21);
			this.jaNein_StatusQueryQuiescentMode.TabIndex = 136;
			this.jaNein_StatusQueryQuiescentMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_StatusQueryQuiescentMode.Valid = false;
			this.jaNein_StatusQueryQuiescentMode.ValidEnable = false;
			this.jaNein_StatusQueryQuiescentMode.Wert = false;
			// 
			// jaNein_StatusInstanceQueryInstanceActive
			// 
			this.jaNein_StatusInstanceQueryInstanceActive.Location = new System.Drawing.Point(144, 392);
			this.jaNein_StatusInstanceQueryInstanceActive.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_StatusInstanceQueryInstanceActive.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_StatusInstanceQueryInstanceActive.Name = "jaNein_StatusInstanceQueryInstanceActive";
			this.jaNein_StatusInstanceQueryInstanceActive.Size = new System.Drawing.Size(48, 21);
			this.jaNein_StatusInstanceQueryInstanceActive.TabIndex = 261;
			this.jaNein_StatusInstanceQueryInstanceActive.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_StatusInstanceQueryInstanceActive.Valid = false;
			this.jaNein_StatusInstanceQueryInstanceActive.ValidEnable = false;
			this.jaNein_StatusInstanceQueryInstanceActive.Wert = false;
			// 
			// jaNein_StatusInstanceQueryInstanceError
			// 
			this.jaNein_StatusInstanceQueryInstanceError.Location = new System.Drawing.Point(144, 368);
			this.jaNein_StatusInstanceQueryInstanceError.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_StatusInstanceQueryInstanceError.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_StatusInstanceQueryInstanceError.Name = "jaNein_StatusInstanceQueryInstanceError";
			this.jaNein_StatusInstanceQueryInstanceError.Size = new System.Drawing.Size(48, 21);
			this.jaNein_StatusInstanceQueryInstanceError.TabIndex = 163;
			this.jaNein_StatusInstanceQueryInstanceError.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_StatusInstanceQueryInstanceError.Valid = false;
			this.jaNein_StatusInstanceQueryInstanceError.ValidEnable = false;
			this.jaNein_StatusInstanceQueryInstanceError.Wert = false;
			// 
			// tabPage_Dtr
			// 
			this.tabPage_Dtr.Controls.Add(this.groupBox_MemoryBank_LowLevel);
			this.tabPage_Dtr.Controls.Add(this.groupBox6);
			this.tabPage_Dtr.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Dtr.Name = "tabPage_Dtr";
			this.tabPage_Dtr.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Dtr.Size = new System.Drawing.Size(507, 453);
			this.tabPage_Dtr.TabIndex = 3;
			this.tabPage_Dtr.Text = "DTR";
			this.tabPage_Dtr.UseVisualStyleBackColor = true;
			// 
			// groupBox_MemoryBank_LowLevel
			// 
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteValue4);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.btn_CmdWriteNoReply);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteOffset);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteValueResult3);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteValue3);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.btn_CmdWriteDirect);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.label117);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.label116);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.label115);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteDtr);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteValueResult2);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteValue2);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.btn_CmdWriteDtr);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.btn_CmdEnableWrite);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteValueResult);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_QueryMemoryBank);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.byteControl_WriteValue);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.btn_CmdRead);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.label135);
			this.groupBox_MemoryBank_LowLevel.Controls.Add(this.btn_CmdWrite);
			this.groupBox_MemoryBank_LowLevel.Location = new System.Drawing.Point(8, 221);
			this.groupBox_MemoryBank_LowLevel.Name = "groupBox_MemoryBank_LowLevel";
			this.groupBox_MemoryBank_LowLevel.Size = new System.Drawing.Size(482, 226);
			this.groupBox_MemoryBank_LowLevel.TabIndex = 260;
			this.groupBox_MemoryBank_LowLevel.TabStop = false;
			this.groupBox_MemoryBank_LowLevel.Text = "Memory Bank - Low Level";
			// 
			// byteControl_WriteValue4
			// 
			this.byteControl_WriteValue4.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValue4.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValue4.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValue4.DefaultWert = ((byte)(0));
			this.byteControl_WriteValue4.IgnoreInvalidValues = false;
			this.byteControl_WriteValue4.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteValue4.InputMask = false;
			this.byteControl_WriteValue4.InputMaskEnable = false;
			this.byteControl_WriteValue4.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValue4.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValue4.Location = new System.Drawing.Point(222, 196);
			this.byteControl_WriteValue4.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValue4.MaxWert = ((byte)(255));
			this.byteControl_WriteValue4.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValue4.MinWert = ((byte)(0));
			this.byteControl_WriteValue4.Name = "byteControl_WriteValue4";
			this.byteControl_WriteValue4.ReadOnly = false;
			this.byteControl_WriteValue4.ShowDisableForMask = false;
			this.byteControl_WriteValue4.ShowInvalid = false;
			this.byteControl_WriteValue4.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteValue4.StartWithOne = false;
			this.byteControl_WriteValue4.TabIndex = 275;
			this.byteControl_WriteValue4.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteValue4.Valid = false;
			this.byteControl_WriteValue4.ValidEnable = false;
			this.byteControl_WriteValue4.Wert = ((byte)(0));
			// 
			// btn_CmdWriteNoReply
			// 
			this.btn_CmdWriteNoReply.Location = new System.Drawing.Point(15, 194);
			this.btn_CmdWriteNoReply.Name = "btn_CmdWriteNoReply";
			this.btn_CmdWriteNoReply.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdWriteNoReply.TabIndex = 274;
			this.btn_CmdWriteNoReply.Text = "Write NR";
			this.btn_CmdWriteNoReply.Click += new System.EventHandler(this.btn_CmdWriteNoReply_Click);
			// 
			// byteControl_WriteOffset
			// 
			this.byteControl_WriteOffset.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteOffset.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteOffset.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteOffset.DefaultWert = ((byte)(0));
			this.byteControl_WriteOffset.IgnoreInvalidValues = false;
			this.byteControl_WriteOffset.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteOffset.InputMask = false;
			this.byteControl_WriteOffset.InputMaskEnable = false;
			this.byteControl_WriteOffset.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteOffset.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteOffset.Location = new System.Drawing.Point(125, 167);
			this.byteControl_WriteOffset.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteOffset.MaxWert = ((byte)(255));
			this.byteControl_WriteOffset.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteOffset.MinWert = ((byte)(0));
			this.byteControl_WriteOffset.Name = "byteControl_WriteOffset";
			this.byteControl_WriteOffset.ReadOnly = false;
			this.byteControl_WriteOffset.ShowDisableForMask = false;
			this.byteControl_WriteOffset.ShowInvalid = false;
			this.byteControl_WriteOffset.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteOffset.StartWithOne = false;
			this.byteControl_WriteOffset.TabIndex = 273;
			this.byteControl_WriteOffset.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteOffset.Valid = false;
			this.byteControl_WriteOffset.ValidEnable = false;
			this.byteControl_WriteOffset.Wert = ((byte)(0));
			// 
			// byteControl_WriteValueResult3
			// 
			this.byteControl_WriteValueResult3.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValueResult3.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValueResult3.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValueResult3.DefaultWert = ((byte)(0));
			this.byteControl_WriteValueResult3.IgnoreInvalidValues = false;
			this.byteControl_WriteValueResult3.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteValueResult3.InputMask = false;
			this.byteControl_WriteValueResult3.InputMaskEnable = false;
			this.byteControl_WriteValueResult3.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValueResult3.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValueResult3.Location = new System.Drawing.Point(317, 168);
			this.byteControl_WriteValueResult3.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValueResult3.MaxWert = ((byte)(255));
			this.byteControl_WriteValueResult3.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValueResult3.MinWert = ((byte)(0));
			this.byteControl_WriteValueResult3.Name = "byteControl_WriteValueResult3";
			this.byteControl_WriteValueResult3.ReadOnly = false;
			this.byteControl_WriteValueResult3.ShowDisableForMask = false;
			this.byteControl_WriteValueResult3.ShowInvalid = false;
			this.byteControl_WriteValueResult3.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteValueResult3.StartWithOne = false;
			this.byteControl_WriteValueResult3.TabIndex = 272;
			this.byteControl_WriteValueResult3.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteValueResult3.Valid = false;
			this.byteControl_WriteValueResult3.ValidEnable = false;
			this.byteControl_WriteValueResult3.Wert = ((byte)(0));
			// 
			// byteControl_WriteValue3
			// 
			this.byteControl_WriteValue3.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValue3.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValue3.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValue3.DefaultWert = ((byte)(0));
			this.byteControl_WriteValue3.IgnoreInvalidValues = false;
			this.byteControl_WriteValue3.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteValue3.InputMask = false;
			this.byteControl_WriteValue3.InputMaskEnable = false;
			this.byteControl_WriteValue3.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValue3.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValue3.Location = new System.Drawing.Point(221, 168);
			this.byteControl_WriteValue3.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValue3.MaxWert = ((byte)(255));
			this.byteControl_WriteValue3.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValue3.MinWert = ((byte)(0));
			this.byteControl_WriteValue3.Name = "byteControl_WriteValue3";
			this.byteControl_WriteValue3.ReadOnly = false;
			this.byteControl_WriteValue3.ShowDisableForMask = false;
			this.byteControl_WriteValue3.ShowInvalid = false;
			this.byteControl_WriteValue3.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteValue3.StartWithOne = false;
			this.byteControl_WriteValue3.TabIndex = 271;
			this.byteControl_WriteValue3.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteValue3.Valid = false;
			this.byteControl_WriteValue3.ValidEnable = false;
			this.byteControl_WriteValue3.Wert = ((byte)(0));
			// 
			// btn_CmdWriteDirect
			// 
			this.btn_CmdWriteDirect.Location = new System.Drawing.Point(15, 167);
			this.btn_CmdWriteDirect.Name = "btn_CmdWriteDirect";
			this.btn_CmdWriteDirect.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdWriteDirect.TabIndex = 270;
			this.btn_CmdWriteDirect.Text = "Write direct";
			this.btn_CmdWriteDirect.Click += new System.EventHandler(this.btn_CmdWriteDirect_Click);
			// 
			// label117
			// 
			this.label117.ForeColor = System.Drawing.Color.Blue;
			this.label117.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label117.Location = new System.Drawing.Point(315, 73);
			this.label117.Name = "label117";
			this.label117.Size = new System.Drawing.Size(79, 20);
			this.label117.TabIndex = 269;
			this.label117.Text = "Result";
			this.label117.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label116
			// 
			this.label116.ForeColor = System.Drawing.Color.Blue;
			this.label116.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label116.Location = new System.Drawing.Point(217, 73);
			this.label116.Name = "label116";
			this.label116.Size = new System.Drawing.Size(79, 20);
			this.label116.TabIndex = 268;
			this.label116.Text = "Value";
			this.label116.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label115
			// 
			this.label115.ForeColor = System.Drawing.Color.Blue;
			this.label115.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label115.Location = new System.Drawing.Point(123, 73);
			this.label115.Name = "label115";
			this.label115.Size = new System.Drawing.Size(79, 20);
			this.label115.TabIndex = 267;
			this.label115.Text = "DTR/Offset";
			this.label115.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// byteControl_WriteDtr
			// 
			this.byteControl_WriteDtr.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteDtr.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteDtr.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteDtr.DefaultWert = ((byte)(0));
			this.byteControl_WriteDtr.IgnoreInvalidValues = false;
			this.byteControl_WriteDtr.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteDtr.InputMask = false;
			this.byteControl_WriteDtr.InputMaskEnable = false;
			this.byteControl_WriteDtr.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteDtr.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteDtr.Location = new System.Drawing.Point(126, 127);
			this.byteControl_WriteDtr.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteDtr.MaxWert = ((byte)(255));
			this.byteControl_WriteDtr.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteDtr.MinWert = ((byte)(0));
			this.byteControl_WriteDtr.Name = "byteControl_WriteDtr";
			this.byteControl_WriteDtr.ReadOnly = false;
			this.byteControl_WriteDtr.ShowDisableForMask = false;
			this.byteControl_WriteDtr.ShowInvalid = false;
			this.byteControl_WriteDtr.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteDtr.StartWithOne = false;
			this.byteControl_WriteDtr.TabIndex = 266;
			this.byteControl_WriteDtr.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteDtr.Valid = false;
			this.byteControl_WriteDtr.ValidEnable = false;
			this.byteControl_WriteDtr.Wert = ((byte)(0));
			// 
			// byteControl_WriteValueResult2
			// 
			this.byteControl_WriteValueResult2.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValueResult2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValueResult2.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValueResult2.DefaultWert = ((byte)(0));
			this.byteControl_WriteValueResult2.IgnoreInvalidValues = false;
			this.byteControl_WriteValueResult2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteValueResult2.InputMask = false;
			this.byteControl_WriteValueResult2.InputMaskEnable = false;
			this.byteControl_WriteValueResult2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValueResult2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValueResult2.Location = new System.Drawing.Point(318, 128);
			this.byteControl_WriteValueResult2.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValueResult2.MaxWert = ((byte)(255));
			this.byteControl_WriteValueResult2.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValueResult2.MinWert = ((byte)(0));
			this.byteControl_WriteValueResult2.Name = "byteControl_WriteValueResult2";
			this.byteControl_WriteValueResult2.ReadOnly = false;
			this.byteControl_WriteValueResult2.ShowDisableForMask = false;
			this.byteControl_WriteValueResult2.ShowInvalid = false;
			this.byteControl_WriteValueResult2.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteValueResult2.StartWithOne = false;
			this.byteControl_WriteValueResult2.TabIndex = 265;
			this.byteControl_WriteValueResult2.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteValueResult2.Valid = false;
			this.byteControl_WriteValueResult2.ValidEnable = false;
			this.byteControl_WriteValueResult2.Wert = ((byte)(0));
			// 
			// byteControl_WriteValue2
			// 
			this.byteControl_WriteValue2.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValue2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValue2.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValue2.DefaultWert = ((byte)(0));
			this.byteControl_WriteValue2.IgnoreInvalidValues = false;
			this.byteControl_WriteValue2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteValue2.InputMask = false;
			this.byteControl_WriteValue2.InputMaskEnable = false;
			this.byteControl_WriteValue2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValue2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValue2.Location = new System.Drawing.Point(222, 128);
			this.byteControl_WriteValue2.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValue2.MaxWert = ((byte)(255));
			this.byteControl_WriteValue2.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValue2.MinWert = ((byte)(0));
			this.byteControl_WriteValue2.Name = "byteControl_WriteValue2";
			this.byteControl_WriteValue2.ReadOnly = false;
			this.byteControl_WriteValue2.ShowDisableForMask = false;
			this.byteControl_WriteValue2.ShowInvalid = false;
			this.byteControl_WriteValue2.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteValue2.StartWithOne = false;
			this.byteControl_WriteValue2.TabIndex = 264;
			this.byteControl_WriteValue2.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteValue2.Valid = false;
			this.byteControl_WriteValue2.ValidEnable = false;
			this.byteControl_WriteValue2.Wert = ((byte)(0));
			// 
			// btn_CmdWriteDtr
			// 
			this.btn_CmdWriteDtr.Location = new System.Drawing.Point(16, 127);
			this.btn_CmdWriteDtr.Name = "btn_CmdWriteDtr";
			this.btn_CmdWriteDtr.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdWriteDtr.TabIndex = 263;
			this.btn_CmdWriteDtr.Text = "Write DTR";
			this.btn_CmdWriteDtr.Click += new System.EventHandler(this.btn_CmdWriteDtr_Click);
			// 
			// btn_CmdEnableWrite
			// 
			this.btn_CmdEnableWrite.Location = new System.Drawing.Point(15, 73);
			this.btn_CmdEnableWrite.Name = "btn_CmdEnableWrite";
			this.btn_CmdEnableWrite.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdEnableWrite.TabIndex = 262;
			this.btn_CmdEnableWrite.Text = "Enable Write";
			this.btn_CmdEnableWrite.Click += new System.EventHandler(this.btn_CmdEnableWrite_Click);
			// 
			// byteControl_WriteValueResult
			// 
			this.byteControl_WriteValueResult.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValueResult.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValueResult.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValueResult.DefaultWert = ((byte)(0));
			this.byteControl_WriteValueResult.IgnoreInvalidValues = false;
			this.byteControl_WriteValueResult.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteValueResult.InputMask = false;
			this.byteControl_WriteValueResult.InputMaskEnable = false;
			this.byteControl_WriteValueResult.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValueResult.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValueResult.Location = new System.Drawing.Point(318, 102);
			this.byteControl_WriteValueResult.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValueResult.MaxWert = ((byte)(255));
			this.byteControl_WriteValueResult.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValueResult.MinWert = ((byte)(0));
			this.byteControl_WriteValueResult.Name = "byteControl_WriteValueResult";
			this.byteControl_WriteValueResult.ReadOnly = false;
			this.byteControl_WriteValueResult.ShowDisableForMask = false;
			this.byteControl_WriteValueResult.ShowInvalid = false;
			this.byteControl_WriteValueResult.Size = new System.Drawing.Size(76, 20);
			this.byteControl_WriteValueResult.StartWithOne = false;
			this.byteControl_WriteValueResult.TabIndex = 261;
			this.byteControl_WriteValueResult.TextBackColor = System.Drawing.Color.White;
			this.byteControl_WriteValueResult.Valid = false;
			this.byteControl_WriteValueResult.ValidEnable = false;
			this.byteControl_WriteValueResult.Wert = ((byte)(0));
			// 
			// byteControl_QueryMemoryBank
			// 
			this.byteControl_QueryMemoryBank.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_QueryMemoryBank.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_QueryMemoryBank.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_QueryMemoryBank.DefaultWert = ((byte)(0));
			this.byteControl_QueryMemoryBank.IgnoreInvalidValues = false;
			this.byteControl_QueryMemoryBank.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_QueryMemoryBank.InputMask = false;
			this.byteControl_QueryMemoryBank.InputMaskEnable = false;
			this.byteControl_QueryMemoryBank.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_QueryMemoryBank.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_QueryMemoryBank.Location = new System.Drawing.Point(126, 30);
			this.byteControl_QueryMemoryBank.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_QueryMemoryBank.MaxWert = ((byte)(255));
			this.byteControl_QueryMemoryBank.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_QueryMemoryBank.MinWert = ((byte)(0));
			this.byteControl_QueryMemoryBank.Name = "byteControl_QueryMemoryBank";
			this.byteControl_QueryMemoryBank.ReadOnly = false;
			this.byteControl_QueryMemoryBank.ShowDisableForMask = false;
			this.byteControl_QueryMemoryBank.ShowInvalid = false;
			this.byteControl_QueryMemoryBank.Size = new System.Drawing.Size(76, 20);
			this.byteControl_QueryMemoryBank.StartWithOne = false;
			this.byteControl_QueryMemoryBank.TabIndex = 260;
			this.byteControl_QueryMemoryBank.TextBackColor = System.Drawing.Color.White;
			this.byteControl_QueryMemoryBank.Valid = false;
			this.byteControl_QueryMemoryBank.ValidEnable = false;
			this.byteControl_QueryMemoryBank.Wert = ((byte)(0));
			// 
			// byteControl_WriteValue
			// 
			this.byteControl_WriteValue.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_WriteValue.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_WriteValue.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_WriteValue.DefaultWert = ((byte)(0));
			this.byteControl_WriteValue.IgnoreInvalidValues = false;
			this.byteControl_WriteValue.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_WriteValue.InputMask = false;
			this.byteControl_WriteValue.InputMaskEnable = false;
			this.byteControl_WriteValue.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_WriteValue.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_WriteValue.Location = new System.Drawing.Point(222, 102);
			this.byteControl_WriteValue.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_WriteValue.MaxWert = ((byte)(255));
			this.byteControl_WriteValue.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_WriteValue.MinWert = ((byte)(0));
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
			this.byteControl_WriteValue.Wert = ((byte)(0));
			// 
			// btn_CmdRead
			// 
			this.btn_CmdRead.Location = new System.Drawing.Point(15, 29);
			this.btn_CmdRead.Name = "btn_CmdRead";
			this.btn_CmdRead.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdRead.TabIndex = 162;
			this.btn_CmdRead.Text = "Read";
			this.btn_CmdRead.Click += new System.EventHandler(this.btn_CmdRead_Click);
			// 
			// label135
			// 
			this.label135.ForeColor = System.Drawing.Color.Blue;
			this.label135.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label135.Location = new System.Drawing.Point(228, 29);
			this.label135.Name = "label135";
			this.label135.Size = new System.Drawing.Size(234, 20);
			this.label135.TabIndex = 169;
			this.label135.Text = "DTR1: Bank index, DTR: Address";
			this.label135.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btn_CmdWrite
			// 
			this.btn_CmdWrite.Location = new System.Drawing.Point(15, 100);
			this.btn_CmdWrite.Name = "btn_CmdWrite";
			this.btn_CmdWrite.Size = new System.Drawing.Size(92, 21);
			this.btn_CmdWrite.TabIndex = 168;
			this.btn_CmdWrite.Text = "Write";
			this.btn_CmdWrite.Click += new System.EventHandler(this.btn_CmdWrite_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.uShortControl_Dtr2_Dtr1);
			this.groupBox6.Controls.Add(this.uShortControl_Dtr1_Dtr);
			this.groupBox6.Controls.Add(this.btn_StoreDtr2_Dtr1);
			this.groupBox6.Controls.Add(this.btn_StoreDtr1_Dtr);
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
			this.groupBox6.Controls.Add(this.label84);
			this.groupBox6.Controls.Add(this.label136);
			this.groupBox6.Location = new System.Drawing.Point(8, 16);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(482, 199);
			this.groupBox6.TabIndex = 105;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "DTR-Register";
			// 
			// uShortControl_Dtr2_Dtr1
			// 
			this.uShortControl_Dtr2_Dtr1.DefaultWert = ((ushort)(0));
			this.uShortControl_Dtr2_Dtr1.Dtr1 = ((byte)(0));
			this.uShortControl_Dtr2_Dtr1.Dtr2 = ((byte)(0));
			this.uShortControl_Dtr2_Dtr1.High = ((byte)(0));
			this.uShortControl_Dtr2_Dtr1.InputMask = true;
			this.uShortControl_Dtr2_Dtr1.InputMaskEnable = true;
			this.uShortControl_Dtr2_Dtr1.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
			this.uShortControl_Dtr2_Dtr1.Location = new System.Drawing.Point(124, 170);
			this.uShortControl_Dtr2_Dtr1.Low = ((byte)(0));
			this.uShortControl_Dtr2_Dtr1.MaximumSize = new System.Drawing.Size(150, 20);
			this.uShortControl_Dtr2_Dtr1.MaxWert = ((ushort)(65535));
			this.uShortControl_Dtr2_Dtr1.MinimumSize = new System.Drawing.Size(20, 20);
			this.uShortControl_Dtr2_Dtr1.MinWert = ((ushort)(0));
			this.uShortControl_Dtr2_Dtr1.Name = "uShortControl_Dtr2_Dtr1";
			this.uShortControl_Dtr2_Dtr1.ReadOnly = false;
			this.uShortControl_Dtr2_Dtr1.Size = new System.Drawing.Size(76, 20);
			this.uShortControl_Dtr2_Dtr1.TabIndex = 267;
			this.uShortControl_Dtr2_Dtr1.TextBackColor = System.Drawing.Color.White;
			this.uShortControl_Dtr2_Dtr1.Valid = false;
			this.uShortControl_Dtr2_Dtr1.ValidEnable = false;
			this.uShortControl_Dtr2_Dtr1.Wert = ((ushort)(0));
			// 
			// uShortControl_Dtr1_Dtr
			// 
			this.uShortControl_Dtr1_Dtr.DefaultWert = ((ushort)(0));
			this.uShortControl_Dtr1_Dtr.Dtr1 = ((byte)(0));
			this.uShortControl_Dtr1_Dtr.Dtr2 = ((byte)(0));
			this.uShortControl_Dtr1_Dtr.High = ((byte)(0));
			this.uShortControl_Dtr1_Dtr.InputMask = true;
			this.uShortControl_Dtr1_Dtr.InputMaskEnable = true;
			this.uShortControl_Dtr1_Dtr.InputMode = Common.Controls.TypUShortFormatInputMode.Hex;
			this.uShortControl_Dtr1_Dtr.Location = new System.Drawing.Point(124, 139);
			this.uShortControl_Dtr1_Dtr.Low = ((byte)(0));
			this.uShortControl_Dtr1_Dtr.MaximumSize = new System.Drawing.Size(150, 20);
			this.uShortControl_Dtr1_Dtr.MaxWert = ((ushort)(65535));
			this.uShortControl_Dtr1_Dtr.MinimumSize = new System.Drawing.Size(20, 20);
			this.uShortControl_Dtr1_Dtr.MinWert = ((ushort)(0));
			this.uShortControl_Dtr1_Dtr.Name = "uShortControl_Dtr1_Dtr";
			this.uShortControl_Dtr1_Dtr.ReadOnly = false;
			this.uShortControl_Dtr1_Dtr.Size = new System.Drawing.Size(76, 20);
			this.uShortControl_Dtr1_Dtr.TabIndex = 266;
			this.uShortControl_Dtr1_Dtr.TextBackColor = System.Drawing.Color.White;
			this.uShortControl_Dtr1_Dtr.Valid = false;
			this.uShortControl_Dtr1_Dtr.ValidEnable = false;
			this.uShortControl_Dtr1_Dtr.Wert = ((ushort)(0));
			// 
			// btn_StoreDtr2_Dtr1
			// 
			this.btn_StoreDtr2_Dtr1.Location = new System.Drawing.Point(220, 169);
			this.btn_StoreDtr2_Dtr1.Name = "btn_StoreDtr2_Dtr1";
			this.btn_StoreDtr2_Dtr1.Size = new System.Drawing.Size(92, 21);
			this.btn_StoreDtr2_Dtr1.TabIndex = 118;
			this.btn_StoreDtr2_Dtr1.Text = "-> DTR2:DTR1";
			this.btn_StoreDtr2_Dtr1.Click += new System.EventHandler(this.btn_StoreDtr2_Dtr1_Click);
			// 
			// btn_StoreDtr1_Dtr
			// 
			this.btn_StoreDtr1_Dtr.Location = new System.Drawing.Point(220, 138);
			this.btn_StoreDtr1_Dtr.Name = "btn_StoreDtr1_Dtr";
			this.btn_StoreDtr1_Dtr.Size = new System.Drawing.Size(92, 21);
			this.btn_StoreDtr1_Dtr.TabIndex = 117;
			this.btn_StoreDtr1_Dtr.Text = "-> DTR1:DTR";
			this.btn_StoreDtr1_Dtr.Click += new System.EventHandler(this.btn_StoreDtr1_Dtr_Click);
			// 
			// byteControl_Dtr2
			// 
			this.byteControl_Dtr2.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Dtr2.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Dtr2.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Dtr2.DefaultWert = ((byte)(0));
			this.byteControl_Dtr2.IgnoreInvalidValues = false;
			this.byteControl_Dtr2.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Dtr2.InputMask = true;
			this.byteControl_Dtr2.InputMaskEnable = true;
			this.byteControl_Dtr2.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Dtr2.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Dtr2.Location = new System.Drawing.Point(124, 92);
			this.byteControl_Dtr2.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Dtr2.MaxWert = ((byte)(255));
			this.byteControl_Dtr2.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Dtr2.MinWert = ((byte)(0));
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
			this.byteControl_Dtr1.DefaultWert = ((byte)(0));
			this.byteControl_Dtr1.IgnoreInvalidValues = false;
			this.byteControl_Dtr1.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Dtr1.InputMask = true;
			this.byteControl_Dtr1.InputMaskEnable = true;
			this.byteControl_Dtr1.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Dtr1.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Dtr1.Location = new System.Drawing.Point(124, 60);
			this.byteControl_Dtr1.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Dtr1.MaxWert = ((byte)(255));
			this.byteControl_Dtr1.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Dtr1.MinWert = ((byte)(0));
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
			this.byteControl_Dtr.DefaultWert = ((byte)(0));
			this.byteControl_Dtr.IgnoreInvalidValues = false;
			this.byteControl_Dtr.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Dtr.InputMask = true;
			this.byteControl_Dtr.InputMaskEnable = true;
			this.byteControl_Dtr.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Dtr.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Dtr.Location = new System.Drawing.Point(124, 28);
			this.byteControl_Dtr.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Dtr.MaxWert = ((byte)(255));
			this.byteControl_Dtr.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Dtr.MinWert = ((byte)(0));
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
			// label84
			// 
			this.label84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label84.Location = new System.Drawing.Point(114, 142);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(202, 12);
			this.label84.TabIndex = 268;
			// 
			// label136
			// 
			this.label136.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.label136.Location = new System.Drawing.Point(115, 173);
			this.label136.Name = "label136";
			this.label136.Size = new System.Drawing.Size(201, 12);
			this.label136.TabIndex = 269;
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
			// byteControl_SpezShortAddress
			// 
			this.byteControl_SpezShortAddress.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_SpezShortAddress.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_SpezShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_SpezShortAddress.DefaultWert = ((byte)(0));
			this.byteControl_SpezShortAddress.IgnoreInvalidValues = false;
			this.byteControl_SpezShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_SpezShortAddress.InputMask = true;
			this.byteControl_SpezShortAddress.InputMaskEnable = true;
			this.byteControl_SpezShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_SpezShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_SpezShortAddress.Location = new System.Drawing.Point(120, 24);
			this.byteControl_SpezShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_SpezShortAddress.MaxWert = ((byte)(255));
			this.byteControl_SpezShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_SpezShortAddress.MinWert = ((byte)(0));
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
			this.byteControl_SearchAddL.DefaultWert = ((byte)(0));
			this.byteControl_SearchAddL.IgnoreInvalidValues = false;
			this.byteControl_SearchAddL.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_SearchAddL.InputMask = false;
			this.byteControl_SearchAddL.InputMaskEnable = true;
			this.byteControl_SearchAddL.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_SearchAddL.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_SearchAddL.Location = new System.Drawing.Point(20, 100);
			this.byteControl_SearchAddL.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_SearchAddL.MaxWert = ((byte)(255));
			this.byteControl_SearchAddL.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_SearchAddL.MinWert = ((byte)(0));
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
			this.byteControl_SearchAddM.DefaultWert = ((byte)(0));
			this.byteControl_SearchAddM.IgnoreInvalidValues = false;
			this.byteControl_SearchAddM.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_SearchAddM.InputMask = false;
			this.byteControl_SearchAddM.InputMaskEnable = true;
			this.byteControl_SearchAddM.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_SearchAddM.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_SearchAddM.Location = new System.Drawing.Point(20, 76);
			this.byteControl_SearchAddM.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_SearchAddM.MaxWert = ((byte)(255));
			this.byteControl_SearchAddM.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_SearchAddM.MinWert = ((byte)(0));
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
			this.byteControl_SearchAddH.DefaultWert = ((byte)(0));
			this.byteControl_SearchAddH.IgnoreInvalidValues = false;
			this.byteControl_SearchAddH.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_SearchAddH.InputMask = false;
			this.byteControl_SearchAddH.InputMaskEnable = true;
			this.byteControl_SearchAddH.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_SearchAddH.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_SearchAddH.Location = new System.Drawing.Point(20, 52);
			this.byteControl_SearchAddH.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_SearchAddH.MaxWert = ((byte)(255));
			this.byteControl_SearchAddH.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_SearchAddH.MinWert = ((byte)(0));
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
		}
    }
}
