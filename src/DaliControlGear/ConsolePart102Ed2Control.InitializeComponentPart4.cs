/*
 * Sets layout, input formats and starting values of the console's child controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DaliControlGear
{
	public partial class ConsolePart102Ed2Control : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Status check boxes are disabled with AutoCheck off, so users cannot toggle them.
		/// </summary>
		private void InitializeComponentPart4()
		{
			this.check_Status1.AutoCheck = false;
			this.check_Status1.BackColor = System.Drawing.Color.Transparent;
			this.check_Status1.CheckedSave = false;
			this.check_Status1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status1.Enabled = false;
			this.check_Status1.EnabledSave = true;
			this.check_Status1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status1.Location = new System.Drawing.Point(8, 60);
			this.check_Status1.Name = "check_Status1";
			this.check_Status1.Size = new System.Drawing.Size(216, 20);
			this.check_Status1.TabIndex = 2;
			this.check_Status1.Text = "D1, Lamp failure: 0=OK, 1=Failure";
			this.check_Status1.UseVisualStyleBackColor = false;
			// 
			// check_Status0
			// 
			this.check_Status0.AutoCheck = false;
			this.check_Status0.BackColor = System.Drawing.Color.Transparent;
			this.check_Status0.CheckedSave = false;
			this.check_Status0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
			this.check_Status0.Enabled = false;
			this.check_Status0.EnabledSave = true;
			this.check_Status0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.check_Status0.Location = new System.Drawing.Point(8, 40);
			this.check_Status0.Name = "check_Status0";
			this.check_Status0.Size = new System.Drawing.Size(228, 20);
			this.check_Status0.TabIndex = 1;
			this.check_Status0.Text = "D0, Status of control gear: 0=Ok, 1=Error";
			this.check_Status0.UseVisualStyleBackColor = false;
			// 
			// jaNeinControl_ManufactureSpecificMode
			// 
			this.jaNeinControl_ManufactureSpecificMode.Location = new System.Drawing.Point(132, 276);
			this.jaNeinControl_ManufactureSpecificMode.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNeinControl_ManufactureSpecificMode.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNeinControl_ManufactureSpecificMode.Name = "jaNeinControl_ManufactureSpecificMode";
			this.jaNeinControl_ManufactureSpecificMode.Size = new System.Drawing.Size(48, 21);
			this.jaNeinControl_ManufactureSpecificMode.TabIndex = 129;
			this.jaNeinControl_ManufactureSpecificMode.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNeinControl_ManufactureSpecificMode.Valid = false;
			this.jaNeinControl_ManufactureSpecificMode.ValidEnable = false;
			this.jaNeinControl_ManufactureSpecificMode.Wert = false;
			// 
			// jaNein_QueryPowerFailure
			// 
			this.jaNein_QueryPowerFailure.Location = new System.Drawing.Point(132, 192);
			this.jaNein_QueryPowerFailure.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryPowerFailure.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryPowerFailure.Name = "jaNein_QueryPowerFailure";
			this.jaNein_QueryPowerFailure.Size = new System.Drawing.Size(48, 21);
			this.jaNein_QueryPowerFailure.TabIndex = 127;
			this.jaNein_QueryPowerFailure.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_QueryPowerFailure.Valid = false;
			this.jaNein_QueryPowerFailure.ValidEnable = false;
			this.jaNein_QueryPowerFailure.Wert = false;
			// 
			// jaNein_QueryMissingAddr
			// 
			this.jaNein_QueryMissingAddr.Location = new System.Drawing.Point(132, 172);
			this.jaNein_QueryMissingAddr.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryMissingAddr.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryMissingAddr.Name = "jaNein_QueryMissingAddr";
			this.jaNein_QueryMissingAddr.Size = new System.Drawing.Size(48, 21);
			this.jaNein_QueryMissingAddr.TabIndex = 126;
			this.jaNein_QueryMissingAddr.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_QueryMissingAddr.Valid = false;
			this.jaNein_QueryMissingAddr.ValidEnable = false;
			this.jaNein_QueryMissingAddr.Wert = false;
			// 
			// jaNein_QueryResetState
			// 
			this.jaNein_QueryResetState.Location = new System.Drawing.Point(132, 152);
			this.jaNein_QueryResetState.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryResetState.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryResetState.Name = "jaNein_QueryResetState";
			this.jaNein_QueryResetState.Size = new System.Drawing.Size(48, 21);
			this.jaNein_QueryResetState.TabIndex = 125;
			this.jaNein_QueryResetState.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_QueryResetState.Valid = false;
			this.jaNein_QueryResetState.ValidEnable = false;
			this.jaNein_QueryResetState.Wert = false;
			// 
			// jaNein_QueryBallast
			// 
			this.jaNein_QueryBallast.Location = new System.Drawing.Point(130, 239);
			this.jaNein_QueryBallast.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryBallast.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryBallast.Name = "jaNein_QueryBallast";
			this.jaNein_QueryBallast.Size = new System.Drawing.Size(48, 21);
			this.jaNein_QueryBallast.TabIndex = 121;
			this.jaNein_QueryBallast.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_QueryBallast.Valid = false;
			this.jaNein_QueryBallast.ValidEnable = false;
			this.jaNein_QueryBallast.Wert = false;
			// 
			// jaNein_QueryLampPowerOn
			// 
			this.jaNein_QueryLampPowerOn.Location = new System.Drawing.Point(132, 88);
			this.jaNein_QueryLampPowerOn.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryLampPowerOn.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryLampPowerOn.Name = "jaNein_QueryLampPowerOn";
			this.jaNein_QueryLampPowerOn.Size = new System.Drawing.Size(48, 21);
			this.jaNein_QueryLampPowerOn.TabIndex = 123;
			this.jaNein_QueryLampPowerOn.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_QueryLampPowerOn.Valid = false;
			this.jaNein_QueryLampPowerOn.ValidEnable = false;
			this.jaNein_QueryLampPowerOn.Wert = false;
			// 
			// jaNein_QueryLampFailure
			// 
			this.jaNein_QueryLampFailure.Location = new System.Drawing.Point(132, 68);
			this.jaNein_QueryLampFailure.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryLampFailure.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryLampFailure.Name = "jaNein_QueryLampFailure";
			this.jaNein_QueryLampFailure.Size = new System.Drawing.Size(48, 21);
			this.jaNein_QueryLampFailure.TabIndex = 122;
			this.jaNein_QueryLampFailure.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_QueryLampFailure.Valid = false;
			this.jaNein_QueryLampFailure.ValidEnable = false;
			this.jaNein_QueryLampFailure.Wert = false;
			// 
			// jaNein_QueryLimitError
			// 
			this.jaNein_QueryLimitError.Location = new System.Drawing.Point(132, 108);
			this.jaNein_QueryLimitError.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_QueryLimitError.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_QueryLimitError.Name = "jaNein_QueryLimitError";
			this.jaNein_QueryLimitError.Size = new System.Drawing.Size(48, 21);
			this.jaNein_QueryLimitError.TabIndex = 124;
			this.jaNein_QueryLimitError.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_QueryLimitError.Valid = false;
			this.jaNein_QueryLimitError.ValidEnable = false;
			this.jaNein_QueryLimitError.Wert = false;
			// 
			// byteControl_Group8_15
			// 
			this.byteControl_Group8_15.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Group8_15.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Group8_15.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Group8_15.DefaultWert = ((byte)(0));
			this.byteControl_Group8_15.IgnoreInvalidValues = false;
			this.byteControl_Group8_15.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Group8_15.InputMask = false;
			this.byteControl_Group8_15.InputMaskEnable = false;
			this.byteControl_Group8_15.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Group8_15.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Group8_15.Location = new System.Drawing.Point(116, 124);
			this.byteControl_Group8_15.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Group8_15.MaxWert = ((byte)(255));
			this.byteControl_Group8_15.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Group8_15.MinWert = ((byte)(0));
			this.byteControl_Group8_15.Name = "byteControl_Group8_15";
			this.byteControl_Group8_15.ReadOnly = false;
			this.byteControl_Group8_15.ShowDisableForMask = false;
			this.byteControl_Group8_15.ShowInvalid = false;
			this.byteControl_Group8_15.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Group8_15.StartWithOne = false;
			this.byteControl_Group8_15.TabIndex = 154;
			this.byteControl_Group8_15.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Group8_15.Valid = false;
			this.byteControl_Group8_15.ValidEnable = false;
			this.byteControl_Group8_15.Wert = ((byte)(0));
			// 
			// byteControl_Group0_7
			// 
			this.byteControl_Group0_7.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Group0_7.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Group0_7.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Group0_7.DefaultWert = ((byte)(0));
			this.byteControl_Group0_7.IgnoreInvalidValues = false;
			this.byteControl_Group0_7.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Group0_7.InputMask = false;
			this.byteControl_Group0_7.InputMaskEnable = false;
			this.byteControl_Group0_7.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Group0_7.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Group0_7.Location = new System.Drawing.Point(116, 96);
			this.byteControl_Group0_7.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Group0_7.MaxWert = ((byte)(255));
			this.byteControl_Group0_7.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Group0_7.MinWert = ((byte)(0));
			this.byteControl_Group0_7.Name = "byteControl_Group0_7";
			this.byteControl_Group0_7.ReadOnly = false;
			this.byteControl_Group0_7.ShowDisableForMask = false;
			this.byteControl_Group0_7.ShowInvalid = false;
			this.byteControl_Group0_7.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Group0_7.StartWithOne = false;
			this.byteControl_Group0_7.TabIndex = 150;
			this.byteControl_Group0_7.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Group0_7.Valid = false;
			this.byteControl_Group0_7.ValidEnable = false;
			this.byteControl_Group0_7.Wert = ((byte)(0));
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
			// byteControl_FailureLevel
			// 
			this.byteControl_FailureLevel.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_FailureLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_FailureLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_FailureLevel.DefaultWert = ((byte)(0));
			this.byteControl_FailureLevel.IgnoreInvalidValues = false;
			this.byteControl_FailureLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_FailureLevel.InputMask = true;
			this.byteControl_FailureLevel.InputMaskEnable = true;
			this.byteControl_FailureLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_FailureLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_FailureLevel.Location = new System.Drawing.Point(124, 48);
			this.byteControl_FailureLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_FailureLevel.MaxWert = ((byte)(255));
			this.byteControl_FailureLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_FailureLevel.MinWert = ((byte)(0));
			this.byteControl_FailureLevel.Name = "byteControl_FailureLevel";
			this.byteControl_FailureLevel.ReadOnly = false;
			this.byteControl_FailureLevel.ShowDisableForMask = false;
			this.byteControl_FailureLevel.ShowInvalid = false;
			this.byteControl_FailureLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_FailureLevel.StartWithOne = false;
			this.byteControl_FailureLevel.TabIndex = 4;
			this.byteControl_FailureLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_FailureLevel.Valid = false;
			this.byteControl_FailureLevel.ValidEnable = false;
			this.byteControl_FailureLevel.Wert = ((byte)(0));
			// 
			// byteControl_PowerOnLevel
			// 
			this.byteControl_PowerOnLevel.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_PowerOnLevel.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_PowerOnLevel.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_PowerOnLevel.DefaultWert = ((byte)(0));
			this.byteControl_PowerOnLevel.IgnoreInvalidValues = false;
			this.byteControl_PowerOnLevel.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_PowerOnLevel.InputMask = true;
			this.byteControl_PowerOnLevel.InputMaskEnable = true;
			this.byteControl_PowerOnLevel.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_PowerOnLevel.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_PowerOnLevel.Location = new System.Drawing.Point(124, 20);
			this.byteControl_PowerOnLevel.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_PowerOnLevel.MaxWert = ((byte)(255));
			this.byteControl_PowerOnLevel.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_PowerOnLevel.MinWert = ((byte)(0));
			this.byteControl_PowerOnLevel.Name = "byteControl_PowerOnLevel";
			this.byteControl_PowerOnLevel.ReadOnly = false;
			this.byteControl_PowerOnLevel.ShowDisableForMask = false;
			this.byteControl_PowerOnLevel.ShowInvalid = false;
			this.byteControl_PowerOnLevel.Size = new System.Drawing.Size(76, 20);
			this.byteControl_PowerOnLevel.StartWithOne = false;
			this.byteControl_PowerOnLevel.TabIndex = 1;
			this.byteControl_PowerOnLevel.TextBackColor = System.Drawing.Color.White;
			this.byteControl_PowerOnLevel.Valid = false;
			this.byteControl_PowerOnLevel.ValidEnable = false;
			this.byteControl_PowerOnLevel.Wert = ((byte)(0));
			// 
			// labelControl_VersionNumber
			// 
			this.labelControl_VersionNumber.BackColor = System.Drawing.Color.Transparent;
			this.labelControl_VersionNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelControl_VersionNumber.Cursor = System.Windows.Forms.Cursors.Cross;
			this.labelControl_VersionNumber.Location = new System.Drawing.Point(153, 101);
			this.labelControl_VersionNumber.Name = "labelControl_VersionNumber";
			this.labelControl_VersionNumber.SaveBackColor = System.Drawing.Color.Transparent;
			this.labelControl_VersionNumber.SaveEnabled = true;
			this.labelControl_VersionNumber.Size = new System.Drawing.Size(75, 20);
			this.labelControl_VersionNumber.TabIndex = 162;
			this.labelControl_VersionNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// byteControl_OperationMode
			// 
			this.byteControl_OperationMode.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_OperationMode.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_OperationMode.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_OperationMode.DefaultWert = ((byte)(0));
			this.byteControl_OperationMode.IgnoreInvalidValues = false;
			this.byteControl_OperationMode.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_OperationMode.InputMask = true;
			this.byteControl_OperationMode.InputMaskEnable = true;
			this.byteControl_OperationMode.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_OperationMode.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_OperationMode.Location = new System.Drawing.Point(152, 278);
			this.byteControl_OperationMode.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_OperationMode.MaxWert = ((byte)(255));
			this.byteControl_OperationMode.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_OperationMode.MinWert = ((byte)(0));
			this.byteControl_OperationMode.Name = "byteControl_OperationMode";
			this.byteControl_OperationMode.ReadOnly = false;
			this.byteControl_OperationMode.ShowDisableForMask = false;
			this.byteControl_OperationMode.ShowInvalid = false;
			this.byteControl_OperationMode.Size = new System.Drawing.Size(76, 20);
			this.byteControl_OperationMode.StartWithOne = false;
			this.byteControl_OperationMode.TabIndex = 143;
			this.byteControl_OperationMode.TextBackColor = System.Drawing.Color.White;
			this.byteControl_OperationMode.Valid = false;
			this.byteControl_OperationMode.ValidEnable = false;
			this.byteControl_OperationMode.Wert = ((byte)(0));
			// 
			// byteControl_NextDeviceTyp
			// 
			this.byteControl_NextDeviceTyp.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_NextDeviceTyp.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_NextDeviceTyp.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_NextDeviceTyp.DefaultWert = ((byte)(0));
			this.byteControl_NextDeviceTyp.IgnoreInvalidValues = false;
			this.byteControl_NextDeviceTyp.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_NextDeviceTyp.InputMask = false;
			this.byteControl_NextDeviceTyp.InputMaskEnable = true;
			this.byteControl_NextDeviceTyp.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_NextDeviceTyp.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_NextDeviceTyp.Location = new System.Drawing.Point(152, 60);
			this.byteControl_NextDeviceTyp.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_NextDeviceTyp.MaxWert = ((byte)(255));
			this.byteControl_NextDeviceTyp.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_NextDeviceTyp.MinWert = ((byte)(0));
			this.byteControl_NextDeviceTyp.Name = "byteControl_NextDeviceTyp";
			this.byteControl_NextDeviceTyp.ReadOnly = true;
			this.byteControl_NextDeviceTyp.ShowDisableForMask = false;
			this.byteControl_NextDeviceTyp.ShowInvalid = false;
			this.byteControl_NextDeviceTyp.Size = new System.Drawing.Size(76, 20);
			this.byteControl_NextDeviceTyp.StartWithOne = false;
			this.byteControl_NextDeviceTyp.TabIndex = 153;
			this.byteControl_NextDeviceTyp.TextBackColor = System.Drawing.Color.White;
			this.byteControl_NextDeviceTyp.Valid = false;
			this.byteControl_NextDeviceTyp.ValidEnable = false;
			this.byteControl_NextDeviceTyp.Wert = ((byte)(0));
			// 
			// labelControl_LightSourceType
			// 
			this.labelControl_LightSourceType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_LightSourceType.Location = new System.Drawing.Point(241, 305);
			this.labelControl_LightSourceType.Name = "labelControl_LightSourceType";
			this.labelControl_LightSourceType.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.labelControl_LightSourceType.SaveEnabled = true;
			this.labelControl_LightSourceType.Size = new System.Drawing.Size(149, 20);
			this.labelControl_LightSourceType.TabIndex = 151;
			this.labelControl_LightSourceType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// byteControl_LightSourceType
			// 
			this.byteControl_LightSourceType.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_LightSourceType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_LightSourceType.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_LightSourceType.DefaultWert = ((byte)(0));
			this.byteControl_LightSourceType.IgnoreInvalidValues = false;
			this.byteControl_LightSourceType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_LightSourceType.InputMask = false;
			this.byteControl_LightSourceType.InputMaskEnable = true;
			this.byteControl_LightSourceType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_LightSourceType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_LightSourceType.Location = new System.Drawing.Point(151, 305);
			this.byteControl_LightSourceType.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_LightSourceType.MaxWert = ((byte)(255));
			this.byteControl_LightSourceType.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_LightSourceType.MinWert = ((byte)(0));
			this.byteControl_LightSourceType.Name = "byteControl_LightSourceType";
			this.byteControl_LightSourceType.ReadOnly = true;
			this.byteControl_LightSourceType.ShowDisableForMask = false;
			this.byteControl_LightSourceType.ShowInvalid = false;
			this.byteControl_LightSourceType.Size = new System.Drawing.Size(76, 20);
			this.byteControl_LightSourceType.StartWithOne = false;
			this.byteControl_LightSourceType.TabIndex = 148;
			this.byteControl_LightSourceType.TextBackColor = System.Drawing.Color.White;
			this.byteControl_LightSourceType.Valid = false;
			this.byteControl_LightSourceType.ValidEnable = false;
			this.byteControl_LightSourceType.Wert = ((byte)(0));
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
			this.byteControl_RandomAddL.Location = new System.Drawing.Point(152, 196);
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
			this.byteControl_RandomAddL.TabIndex = 9;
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
			this.byteControl_RandomAddM.Location = new System.Drawing.Point(152, 168);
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
			this.byteControl_RandomAddM.TabIndex = 7;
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
			this.byteControl_RandomAddH.Location = new System.Drawing.Point(152, 140);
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
			this.byteControl_RandomAddH.TabIndex = 5;
			this.byteControl_RandomAddH.TextBackColor = System.Drawing.Color.White;
			this.byteControl_RandomAddH.Valid = false;
			this.byteControl_RandomAddH.ValidEnable = false;
			this.byteControl_RandomAddH.Wert = ((byte)(0));
			// 
			// byteControl_DeviceTyp
			// 
			this.byteControl_DeviceTyp.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_DeviceTyp.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_DeviceTyp.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_DeviceTyp.DefaultWert = ((byte)(0));
			this.byteControl_DeviceTyp.IgnoreInvalidValues = false;
			this.byteControl_DeviceTyp.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_DeviceTyp.InputMask = false;
			this.byteControl_DeviceTyp.InputMaskEnable = true;
			this.byteControl_DeviceTyp.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DeviceTyp.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_DeviceTyp.Location = new System.Drawing.Point(152, 32);
			this.byteControl_DeviceTyp.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DeviceTyp.MaxWert = ((byte)(255));
			this.byteControl_DeviceTyp.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DeviceTyp.MinWert = ((byte)(0));
			this.byteControl_DeviceTyp.Name = "byteControl_DeviceTyp";
			this.byteControl_DeviceTyp.ReadOnly = true;
			this.byteControl_DeviceTyp.ShowDisableForMask = false;
			this.byteControl_DeviceTyp.ShowInvalid = false;
			this.byteControl_DeviceTyp.Size = new System.Drawing.Size(76, 20);
			this.byteControl_DeviceTyp.StartWithOne = false;
			this.byteControl_DeviceTyp.TabIndex = 1;
			this.byteControl_DeviceTyp.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DeviceTyp.Valid = false;
			this.byteControl_DeviceTyp.ValidEnable = false;
			this.byteControl_DeviceTyp.Wert = ((byte)(0));
			// 
			// byteControl_MemoryBankByte
			// 
			this.byteControl_MemoryBankByte.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_MemoryBankByte.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_MemoryBankByte.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_MemoryBankByte.DefaultWert = ((byte)(0));
			this.byteControl_MemoryBankByte.IgnoreInvalidValues = false;
			this.byteControl_MemoryBankByte.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
			this.byteControl_MemoryBankByte.InputMask = true;
			this.byteControl_MemoryBankByte.InputMaskEnable = true;
			this.byteControl_MemoryBankByte.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_MemoryBankByte.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_MemoryBankByte.Location = new System.Drawing.Point(120, 21);
			this.byteControl_MemoryBankByte.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_MemoryBankByte.MaxWert = ((byte)(255));
			this.byteControl_MemoryBankByte.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_MemoryBankByte.MinWert = ((byte)(0));
			this.byteControl_MemoryBankByte.Name = "byteControl_MemoryBankByte";
			this.byteControl_MemoryBankByte.ReadOnly = false;
			this.byteControl_MemoryBankByte.ShowDisableForMask = false;
			this.byteControl_MemoryBankByte.ShowInvalid = false;
			this.byteControl_MemoryBankByte.Size = new System.Drawing.Size(76, 20);
			this.byteControl_MemoryBankByte.StartWithOne = false;
			this.byteControl_MemoryBankByte.TabIndex = 167;
			this.byteControl_MemoryBankByte.TextBackColor = System.Drawing.Color.White;
			this.byteControl_MemoryBankByte.Valid = false;
			this.byteControl_MemoryBankByte.ValidEnable = false;
			this.byteControl_MemoryBankByte.Wert = ((byte)(0));
			// 
			// byteControl_Dtr_DeviceTypeResult
			// 
			this.byteControl_Dtr_DeviceTypeResult.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Dtr_DeviceTypeResult.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Dtr_DeviceTypeResult.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Dtr_DeviceTypeResult.DefaultWert = ((byte)(0));
			this.byteControl_Dtr_DeviceTypeResult.IgnoreInvalidValues = false;
			this.byteControl_Dtr_DeviceTypeResult.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Dtr_DeviceTypeResult.InputMask = true;
			this.byteControl_Dtr_DeviceTypeResult.InputMaskEnable = true;
			this.byteControl_Dtr_DeviceTypeResult.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Dtr_DeviceTypeResult.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Dtr_DeviceTypeResult.Location = new System.Drawing.Point(321, 29);
			this.byteControl_Dtr_DeviceTypeResult.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Dtr_DeviceTypeResult.MaxWert = ((byte)(255));
			this.byteControl_Dtr_DeviceTypeResult.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Dtr_DeviceTypeResult.MinWert = ((byte)(0));
			this.byteControl_Dtr_DeviceTypeResult.Name = "byteControl_Dtr_DeviceTypeResult";
			this.byteControl_Dtr_DeviceTypeResult.ReadOnly = false;
			this.byteControl_Dtr_DeviceTypeResult.ShowDisableForMask = false;
			this.byteControl_Dtr_DeviceTypeResult.ShowInvalid = false;
			this.byteControl_Dtr_DeviceTypeResult.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Dtr_DeviceTypeResult.StartWithOne = false;
			this.byteControl_Dtr_DeviceTypeResult.TabIndex = 159;
			this.byteControl_Dtr_DeviceTypeResult.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Dtr_DeviceTypeResult.Valid = false;
			this.byteControl_Dtr_DeviceTypeResult.ValidEnable = false;
			this.byteControl_Dtr_DeviceTypeResult.Wert = ((byte)(0));
			// 
			// byteControl_Dtr_Command
			// 
			this.byteControl_Dtr_Command.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Dtr_Command.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Dtr_Command.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Dtr_Command.DefaultWert = ((byte)(0));
			this.byteControl_Dtr_Command.IgnoreInvalidValues = false;
			this.byteControl_Dtr_Command.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Dtr_Command.InputMask = true;
			this.byteControl_Dtr_Command.InputMaskEnable = true;
			this.byteControl_Dtr_Command.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Dtr_Command.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Dtr_Command.Location = new System.Drawing.Point(120, 70);
			this.byteControl_Dtr_Command.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Dtr_Command.MaxWert = ((byte)(255));
			this.byteControl_Dtr_Command.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Dtr_Command.MinWert = ((byte)(0));
			this.byteControl_Dtr_Command.Name = "byteControl_Dtr_Command";
			this.byteControl_Dtr_Command.ReadOnly = false;
			this.byteControl_Dtr_Command.ShowDisableForMask = false;
			this.byteControl_Dtr_Command.ShowInvalid = false;
			this.byteControl_Dtr_Command.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Dtr_Command.StartWithOne = false;
			this.byteControl_Dtr_Command.TabIndex = 155;
			this.byteControl_Dtr_Command.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Dtr_Command.Valid = false;
			this.byteControl_Dtr_Command.ValidEnable = false;
			this.byteControl_Dtr_Command.Wert = ((byte)(0));
			// 
			// byteControl_Dtr_DeviceType
			// 
			this.byteControl_Dtr_DeviceType.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Dtr_DeviceType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Dtr_DeviceType.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Dtr_DeviceType.DefaultWert = ((byte)(0));
			this.byteControl_Dtr_DeviceType.IgnoreInvalidValues = false;
			this.byteControl_Dtr_DeviceType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Dtr_DeviceType.InputMask = true;
			this.byteControl_Dtr_DeviceType.InputMaskEnable = true;
			this.byteControl_Dtr_DeviceType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Dtr_DeviceType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Dtr_DeviceType.Location = new System.Drawing.Point(120, 29);
			this.byteControl_Dtr_DeviceType.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Dtr_DeviceType.MaxWert = ((byte)(255));
			this.byteControl_Dtr_DeviceType.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Dtr_DeviceType.MinWert = ((byte)(0));
			this.byteControl_Dtr_DeviceType.Name = "byteControl_Dtr_DeviceType";
			this.byteControl_Dtr_DeviceType.ReadOnly = false;
			this.byteControl_Dtr_DeviceType.ShowDisableForMask = false;
			this.byteControl_Dtr_DeviceType.ShowInvalid = false;
			this.byteControl_Dtr_DeviceType.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Dtr_DeviceType.StartWithOne = false;
			this.byteControl_Dtr_DeviceType.TabIndex = 90;
			this.byteControl_Dtr_DeviceType.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Dtr_DeviceType.Valid = false;
			this.byteControl_Dtr_DeviceType.ValidEnable = false;
			this.byteControl_Dtr_DeviceType.Wert = ((byte)(0));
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
			this.byteControl_Dtr2.Location = new System.Drawing.Point(124, 123);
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
			this.byteControl_Dtr2.TabIndex = 4;
			this.byteControl_Dtr2.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Dtr2.Valid = false;
			this.byteControl_Dtr2.ValidEnable = false;
			this.byteControl_Dtr2.Wert = ((byte)(0));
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
			this.byteControl_Dtr.Location = new System.Drawing.Point(124, 49);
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
			this.byteControl_Dtr1.Location = new System.Drawing.Point(124, 85);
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
			this.byteControl_Dtr1.TabIndex = 1;
			this.byteControl_Dtr1.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Dtr1.Valid = false;
			this.byteControl_Dtr1.ValidEnable = false;
			this.byteControl_Dtr1.Wert = ((byte)(0));
			// 
			// byteControl_DeviceType
			// 
			this.byteControl_DeviceType.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_DeviceType.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_DeviceType.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_DeviceType.DefaultWert = ((byte)(0));
			this.byteControl_DeviceType.IgnoreInvalidValues = false;
			this.byteControl_DeviceType.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_DeviceType.InputMask = true;
			this.byteControl_DeviceType.InputMaskEnable = true;
			this.byteControl_DeviceType.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_DeviceType.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_DeviceType.Location = new System.Drawing.Point(80, 24);
			this.byteControl_DeviceType.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DeviceType.MaxWert = ((byte)(255));
			this.byteControl_DeviceType.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DeviceType.MinWert = ((byte)(0));
			this.byteControl_DeviceType.Name = "byteControl_DeviceType";
			this.byteControl_DeviceType.ReadOnly = false;
			this.byteControl_DeviceType.ShowDisableForMask = false;
			this.byteControl_DeviceType.ShowInvalid = false;
			this.byteControl_DeviceType.Size = new System.Drawing.Size(76, 20);
			this.byteControl_DeviceType.StartWithOne = false;
			this.byteControl_DeviceType.TabIndex = 0;
			this.byteControl_DeviceType.TextBackColor = System.Drawing.Color.White;
			this.byteControl_DeviceType.Valid = false;
			this.byteControl_DeviceType.ValidEnable = false;
			this.byteControl_DeviceType.Wert = ((byte)(0));
			// 
			// long_UniversalData
			// 
			this.long_UniversalData.DefaultWert = ((int)(0));
			this.long_UniversalData.Dtr1 = ((byte)(0));
			this.long_UniversalData.Dtr2 = ((byte)(0));
			this.long_UniversalData.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHex;
			this.long_UniversalData.InputMask = true;
			this.long_UniversalData.InputMaskEnable = true;
			this.long_UniversalData.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.long_UniversalData.Location = new System.Drawing.Point(80, 24);
			this.long_UniversalData.MaximumSize = new System.Drawing.Size(150, 20);
			this.long_UniversalData.MaxWert = int.MaxValue;
			this.long_UniversalData.MinimumSize = new System.Drawing.Size(20, 20);
			this.long_UniversalData.MinWert = int.MinValue;
			this.long_UniversalData.Name = "long_UniversalData";
			this.long_UniversalData.ReadOnly = false;
			this.long_UniversalData.Size = new System.Drawing.Size(76, 20);
			this.long_UniversalData.TabIndex = 148;
			this.long_UniversalData.TextBackColor = System.Drawing.Color.White;
			this.long_UniversalData.Wert = ((int)(0));
			// 
			// byteControl_LowByte
			// 
			this.byteControl_LowByte.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_LowByte.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_LowByte.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_LowByte.DefaultWert = ((byte)(0));
			this.byteControl_LowByte.IgnoreInvalidValues = false;
			this.byteControl_LowByte.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_LowByte.InputMask = false;
			this.byteControl_LowByte.InputMaskEnable = true;
			this.byteControl_LowByte.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_LowByte.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_LowByte.Location = new System.Drawing.Point(80, 57);
			this.byteControl_LowByte.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_LowByte.MaxWert = ((byte)(255));
			this.byteControl_LowByte.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_LowByte.MinWert = ((byte)(0));
			this.byteControl_LowByte.Name = "byteControl_LowByte";
			this.byteControl_LowByte.ReadOnly = false;
			this.byteControl_LowByte.ShowDisableForMask = false;
			this.byteControl_LowByte.ShowInvalid = false;
			this.byteControl_LowByte.Size = new System.Drawing.Size(76, 20);
			this.byteControl_LowByte.StartWithOne = false;
			this.byteControl_LowByte.TabIndex = 1;
			this.byteControl_LowByte.TextBackColor = System.Drawing.Color.White;
			this.byteControl_LowByte.Valid = false;
			this.byteControl_LowByte.ValidEnable = false;
			this.byteControl_LowByte.Wert = ((byte)(0));
			// 
			// byteControl_HighByte
			// 
			this.byteControl_HighByte.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_HighByte.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_HighByte.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_HighByte.DefaultWert = ((byte)(0));
			this.byteControl_HighByte.IgnoreInvalidValues = false;
			this.byteControl_HighByte.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_HighByte.InputMask = false;
			this.byteControl_HighByte.InputMaskEnable = true;
			this.byteControl_HighByte.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_HighByte.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_HighByte.Location = new System.Drawing.Point(80, 25);
			this.byteControl_HighByte.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_HighByte.MaxWert = ((byte)(255));
			this.byteControl_HighByte.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_HighByte.MinWert = ((byte)(0));
			this.byteControl_HighByte.Name = "byteControl_HighByte";
			this.byteControl_HighByte.ReadOnly = false;
			this.byteControl_HighByte.ShowDisableForMask = false;
			this.byteControl_HighByte.ShowInvalid = false;
			this.byteControl_HighByte.Size = new System.Drawing.Size(76, 20);
			this.byteControl_HighByte.StartWithOne = false;
			this.byteControl_HighByte.TabIndex = 0;
			this.byteControl_HighByte.TextBackColor = System.Drawing.Color.White;
			this.byteControl_HighByte.Valid = false;
			this.byteControl_HighByte.ValidEnable = false;
			this.byteControl_HighByte.Wert = ((byte)(0));
			// 
			// jaNein_Antwort
			// 
			this.jaNein_Antwort.Location = new System.Drawing.Point(144, 24);
			this.jaNein_Antwort.MaximumSize = new System.Drawing.Size(140, 21);
			this.jaNein_Antwort.MinimumSize = new System.Drawing.Size(20, 21);
			this.jaNein_Antwort.Name = "jaNein_Antwort";
			this.jaNein_Antwort.Size = new System.Drawing.Size(40, 21);
			this.jaNein_Antwort.TabIndex = 157;
			this.jaNein_Antwort.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_Antwort.Valid = false;
			this.jaNein_Antwort.ValidEnable = false;
			this.jaNein_Antwort.Wert = false;
			// 
			// byteControl_Antwort
			// 
			this.byteControl_Antwort.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_Antwort.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_Antwort.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_Antwort.DefaultWert = ((byte)(0));
			this.byteControl_Antwort.IgnoreInvalidValues = false;
			this.byteControl_Antwort.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
			this.byteControl_Antwort.InputMask = true;
			this.byteControl_Antwort.InputMaskEnable = true;
			this.byteControl_Antwort.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
			this.byteControl_Antwort.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_Antwort.Location = new System.Drawing.Point(40, 24);
			this.byteControl_Antwort.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Antwort.MaxWert = ((byte)(255));
			this.byteControl_Antwort.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Antwort.MinWert = ((byte)(0));
			this.byteControl_Antwort.Name = "byteControl_Antwort";
			this.byteControl_Antwort.ReadOnly = false;
			this.byteControl_Antwort.ShowDisableForMask = false;
			this.byteControl_Antwort.ShowInvalid = false;
			this.byteControl_Antwort.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Antwort.StartWithOne = false;
			this.byteControl_Antwort.TabIndex = 0;
			this.byteControl_Antwort.TextBackColor = System.Drawing.Color.White;
			this.byteControl_Antwort.Valid = false;
			this.byteControl_Antwort.ValidEnable = false;
			this.byteControl_Antwort.Wert = ((byte)(0));
			// 
			// byteControl_SpezShortAddress
			// 
			this.byteControl_SpezShortAddress.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_SpezShortAddress.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_SpezShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_SpezShortAddress.DefaultWert = ((byte)(0));
			this.byteControl_SpezShortAddress.IgnoreInvalidValues = false;
			this.byteControl_SpezShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
			this.byteControl_SpezShortAddress.InputMask = true;
			this.byteControl_SpezShortAddress.InputMaskEnable = true;
			this.byteControl_SpezShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Address;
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
			this.jaNein_Compare.Size = new System.Drawing.Size(40, 21);
			this.jaNein_Compare.TabIndex = 167;
			this.jaNein_Compare.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.jaNein_Compare.Valid = false;
			this.jaNein_Compare.ValidEnable = false;
			this.jaNein_Compare.Wert = false;
			// 
			// byteControl_ExistShortAddress
			// 
			this.byteControl_ExistShortAddress.BackColor = System.Drawing.Color.Transparent;
			this.byteControl_ExistShortAddress.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
			this.byteControl_ExistShortAddress.ClearTextBackColor = System.Drawing.Color.DarkGray;
			this.byteControl_ExistShortAddress.DefaultWert = ((byte)(0));
			this.byteControl_ExistShortAddress.IgnoreInvalidValues = false;
			this.byteControl_ExistShortAddress.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinaryAddress;
			this.byteControl_ExistShortAddress.InputMask = true;
			this.byteControl_ExistShortAddress.InputMaskEnable = true;
			this.byteControl_ExistShortAddress.InputMode = Common.Controls.TypByteFormatInputMode.Address;
			this.byteControl_ExistShortAddress.InvalidTextBackColor = System.Drawing.Color.LightBlue;
			this.byteControl_ExistShortAddress.Location = new System.Drawing.Point(20, 20);
			this.byteControl_ExistShortAddress.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ExistShortAddress.MaxWert = ((byte)(255));
			this.byteControl_ExistShortAddress.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ExistShortAddress.MinWert = ((byte)(0));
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
			// label_Bank0_Ed2_BusUnitConfiguration
			// 
			this.label_Bank0_Ed2_BusUnitConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.label_Bank0_Ed2_BusUnitConfiguration.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_Ed2_BusUnitConfiguration.Location = new System.Drawing.Point(152, 392);
			this.label_Bank0_Ed2_BusUnitConfiguration.Name = "label_Bank0_Ed2_BusUnitConfiguration";
			this.label_Bank0_Ed2_BusUnitConfiguration.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.label_Bank0_Ed2_BusUnitConfiguration.SaveEnabled = true;
			this.label_Bank0_Ed2_BusUnitConfiguration.Size = new System.Drawing.Size(64, 23);
			this.label_Bank0_Ed2_BusUnitConfiguration.TabIndex = 180;
			this.label_Bank0_Ed2_BusUnitConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_Ed2_HardwareMinor
			// 
			this.label_Bank0_Ed2_HardwareMinor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.label_Bank0_Ed2_HardwareMinor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_Bank0_Ed2_HardwareMinor.Location = new System.Drawing.Point(206, 272);
			this.label_Bank0_Ed2_HardwareMinor.Name = "label_Bank0_Ed2_HardwareMinor";
			this.label_Bank0_Ed2_HardwareMinor.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.label_Bank0_Ed2_HardwareMinor.SaveEnabled = true;
			this.label_Bank0_Ed2_HardwareMinor.Size = new System.Drawing.Size(48, 23);
			this.label_Bank0_Ed2_HardwareMinor.TabIndex = 178;
			this.label_Bank0_Ed2_HardwareMinor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Bank0_Ed2_HardwareMajor
			// 
			this.label_Bank0_Ed2_HardwareMajor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
		}
	}
}
