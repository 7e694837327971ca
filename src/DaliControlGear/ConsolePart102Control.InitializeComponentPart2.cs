/*
 * Sets position, size, captions and click handlers for the status, configuration, miscellaneous
 * and DTR tab controls.
 */
using System;
using System.Windows.Forms;
using Common.Controls;

namespace DaliControlGear
{
    public partial class ConsolePart102Control : UserControl
    {
        private void InitializeComponentPart2()
        {

            //
            // jaNein_QueryLampPowerOn
            //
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
            // jaNein_QueryBallast
            //
            this.jaNein_QueryBallast.Location = new System.Drawing.Point(132, 48);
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
            // btn_StatusQueryPowerFailure
            //
            this.btn_StatusQueryPowerFailure.Location = new System.Drawing.Point(8, 192);
            this.btn_StatusQueryPowerFailure.Name = "btn_StatusQueryPowerFailure";
            this.btn_StatusQueryPowerFailure.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryPowerFailure.TabIndex = 6;
            this.btn_StatusQueryPowerFailure.Text = "Query Power Failure";
            this.btn_StatusQueryPowerFailure.Click += new System.EventHandler(this.btn_StatusQueryPowerFailure_Click);
            //
            // btn_StatusQueryMissingShortAddr
            //
            this.btn_StatusQueryMissingShortAddr.Location = new System.Drawing.Point(8, 172);
            this.btn_StatusQueryMissingShortAddr.Name = "btn_StatusQueryMissingShortAddr";
            this.btn_StatusQueryMissingShortAddr.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryMissingShortAddr.TabIndex = 5;
            this.btn_StatusQueryMissingShortAddr.Text = "Query Missing S. Addr.";
            this.btn_StatusQueryMissingShortAddr.Click += new System.EventHandler(this.btn_StatusQueryMissingShortAddr_Click);
            //
            // btn_StatusQueryResetState
            //
            this.btn_StatusQueryResetState.Location = new System.Drawing.Point(8, 152);
            this.btn_StatusQueryResetState.Name = "btn_StatusQueryResetState";
            this.btn_StatusQueryResetState.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryResetState.TabIndex = 4;
            this.btn_StatusQueryResetState.Text = "Query Reset State";
            this.btn_StatusQueryResetState.Click += new System.EventHandler(this.btn_StatusQueryResetState_Click);
            //
            // btn_StatusQueryLimitError
            //
            this.btn_StatusQueryLimitError.Location = new System.Drawing.Point(8, 108);
            this.btn_StatusQueryLimitError.Name = "btn_StatusQueryLimitError";
            this.btn_StatusQueryLimitError.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryLimitError.TabIndex = 3;
            this.btn_StatusQueryLimitError.Text = "Query Limit Error";
            this.btn_StatusQueryLimitError.Click += new System.EventHandler(this.btn_StatusQueryLimitError_Click);
            //
            // btn_StatusQueryLampPower
            //
            this.btn_StatusQueryLampPower.Location = new System.Drawing.Point(8, 88);
            this.btn_StatusQueryLampPower.Name = "btn_StatusQueryLampPower";
            this.btn_StatusQueryLampPower.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryLampPower.TabIndex = 2;
            this.btn_StatusQueryLampPower.Text = "Query Lamp PowerOn";
            this.btn_StatusQueryLampPower.Click += new System.EventHandler(this.btn_StatusQueryLampPower_Click);
            //
            // btn_StatusQueryLampFailure
            //
            this.btn_StatusQueryLampFailure.Location = new System.Drawing.Point(8, 68);
            this.btn_StatusQueryLampFailure.Name = "btn_StatusQueryLampFailure";
            this.btn_StatusQueryLampFailure.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryLampFailure.TabIndex = 1;
            this.btn_StatusQueryLampFailure.Text = "Query Lamp Failure";
            this.btn_StatusQueryLampFailure.Click += new System.EventHandler(this.btn_StatusQueryLampFailure_Click);
            //
            // btn_StatusQueryBallast
            //
            this.btn_StatusQueryBallast.Location = new System.Drawing.Point(8, 48);
            this.btn_StatusQueryBallast.Name = "btn_StatusQueryBallast";
            this.btn_StatusQueryBallast.Size = new System.Drawing.Size(120, 21);
            this.btn_StatusQueryBallast.TabIndex = 0;
            this.btn_StatusQueryBallast.Text = "Query Ballast";
            this.btn_StatusQueryBallast.Click += new System.EventHandler(this.btn_StatusQueryBallast_Click);
            //
            // groupBox5
            //
            this.groupBox5.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox5.Controls.Add(this.check_Status7);
            this.groupBox5.Controls.Add(this.check_Status6);
            this.groupBox5.Controls.Add(this.check_Status5);
            this.groupBox5.Controls.Add(this.check_Status4);
            this.groupBox5.Controls.Add(this.check_Status3);
            this.groupBox5.Controls.Add(this.check_Status2);
            this.groupBox5.Controls.Add(this.check_Status1);
            this.groupBox5.Controls.Add(this.check_Status0);
            this.groupBox5.Controls.Add(this.btn_StatusQueryStatus);
            this.groupBox5.Location = new System.Drawing.Point(184, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(232, 215);
            this.groupBox5.TabIndex = 113;
            this.groupBox5.TabStop = false;
            //
            // check_Status7
            //
            this.check_Status7.AutoCheck = false;
            this.check_Status7.BackColor = System.Drawing.Color.Transparent;
            this.check_Status7.CheckedSave = false;
            this.check_Status7.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status7.Enabled = false;
            this.check_Status7.EnabledSave = true;
            this.check_Status7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status7.Location = new System.Drawing.Point(8, 184);
            this.check_Status7.Name = "check_Status7";
            this.check_Status7.Size = new System.Drawing.Size(192, 20);
            this.check_Status7.TabIndex = 8;
            this.check_Status7.Text = "D7, Power failure: 0=No, 1=Yes ";
            this.check_Status7.UseVisualStyleBackColor = false;
            //
            // check_Status6
            //
            this.check_Status6.AutoCheck = false;
            this.check_Status6.BackColor = System.Drawing.Color.Transparent;
            this.check_Status6.CheckedSave = false;
            this.check_Status6.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status6.Enabled = false;
            this.check_Status6.EnabledSave = true;
            this.check_Status6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status6.Location = new System.Drawing.Point(8, 164);
            this.check_Status6.Name = "check_Status6";
            this.check_Status6.Size = new System.Drawing.Size(216, 20);
            this.check_Status6.TabIndex = 7;
            this.check_Status6.Text = "D6, Missing short address: 0=No, 1=Yes";
            this.check_Status6.UseVisualStyleBackColor = false;
            //
            // check_Status5
            //
            this.check_Status5.AutoCheck = false;
            this.check_Status5.BackColor = System.Drawing.Color.Transparent;
            this.check_Status5.CheckedSave = false;
            this.check_Status5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status5.Enabled = false;
            this.check_Status5.EnabledSave = true;
            this.check_Status5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status5.Location = new System.Drawing.Point(8, 144);
            this.check_Status5.Name = "check_Status5";
            this.check_Status5.Size = new System.Drawing.Size(208, 20);
            this.check_Status5.TabIndex = 6;
            this.check_Status5.Text = "D5, In reset state: 0=No, 1=Yes";
            this.check_Status5.UseVisualStyleBackColor = false;
            //
            // check_Status4
            //
            this.check_Status4.AutoCheck = false;
            this.check_Status4.BackColor = System.Drawing.Color.Transparent;
            this.check_Status4.CheckedSave = false;
            this.check_Status4.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status4.Enabled = false;
            this.check_Status4.EnabledSave = true;
            this.check_Status4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status4.Location = new System.Drawing.Point(8, 124);
            this.check_Status4.Name = "check_Status4";
            this.check_Status4.Size = new System.Drawing.Size(224, 20);
            this.check_Status4.TabIndex = 5;
            this.check_Status4.Text = "D4, Fade ready: 0=Yes, 1=fade is running";
            this.check_Status4.UseVisualStyleBackColor = false;
            //
            // check_Status3
            //
            this.check_Status3.AutoCheck = false;
            this.check_Status3.BackColor = System.Drawing.Color.Transparent;
            this.check_Status3.CheckedSave = false;
            this.check_Status3.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status3.Enabled = false;
            this.check_Status3.EnabledSave = true;
            this.check_Status3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status3.Location = new System.Drawing.Point(8, 100);
            this.check_Status3.Name = "check_Status3";
            this.check_Status3.Size = new System.Drawing.Size(224, 20);
            this.check_Status3.TabIndex = 4;
            this.check_Status3.Text = "D3, Limit error: 0=Ok, 1=Error";
            this.check_Status3.UseVisualStyleBackColor = false;
            //
            // check_Status2
            //
            this.check_Status2.AutoCheck = false;
            this.check_Status2.BackColor = System.Drawing.Color.Transparent;
            this.check_Status2.CheckedSave = false;
            this.check_Status2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.check_Status2.Enabled = false;
            this.check_Status2.EnabledSave = true;
            this.check_Status2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.check_Status2.Location = new System.Drawing.Point(8, 80);
            this.check_Status2.Name = "check_Status2";
            this.check_Status2.Size = new System.Drawing.Size(216, 20);
            this.check_Status2.TabIndex = 3;
            this.check_Status2.Text = "D2, Lamp arc power on: 0=Off, 1=On";
            this.check_Status2.UseVisualStyleBackColor = false;
            //
            // check_Status1
            //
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
            // btn_StatusQueryStatus
            //
            this.btn_StatusQueryStatus.Location = new System.Drawing.Point(8, 12);
            this.btn_StatusQueryStatus.Name = "btn_StatusQueryStatus";
            this.btn_StatusQueryStatus.Size = new System.Drawing.Size(144, 21);
            this.btn_StatusQueryStatus.TabIndex = 0;
            this.btn_StatusQueryStatus.Text = "Query Status";
            this.btn_StatusQueryStatus.Click += new System.EventHandler(this.btn_StatusQueryStatus_Click);
            //
            // tabKonfiguration
            //
            this.tabKonfiguration.Controls.Add(this.groupBox18);
            this.tabKonfiguration.Controls.Add(this.groupBox17);
            this.tabKonfiguration.Controls.Add(this.groupBox16);
            this.tabKonfiguration.Location = new System.Drawing.Point(4, 22);
            this.tabKonfiguration.Name = "tabKonfiguration";
            this.tabKonfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tabKonfiguration.Size = new System.Drawing.Size(428, 452);
            this.tabKonfiguration.TabIndex = 2;
            this.tabKonfiguration.Text = "Config";
            this.tabKonfiguration.UseVisualStyleBackColor = true;
            //
            // groupBox18
            //
            this.groupBox18.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox18.Controls.Add(this.byteControl_Group8_15);
            this.groupBox18.Controls.Add(this.btn_StoreGroup8_15);
            this.groupBox18.Controls.Add(this.btn_QueryGoup8_15);
            this.groupBox18.Controls.Add(this.label18);
            this.groupBox18.Controls.Add(this.byteControl_Group0_7);
            this.groupBox18.Controls.Add(this.btn_StoreGroup0_7);
            this.groupBox18.Controls.Add(this.btn_QueryGoup0_7);
            this.groupBox18.Controls.Add(this.label17);
            this.groupBox18.Controls.Add(this.label15);
            this.groupBox18.Controls.Add(this.label11);
            this.groupBox18.Controls.Add(this.comboBox_Group);
            this.groupBox18.Controls.Add(this.label12);
            this.groupBox18.Controls.Add(this.btn_GroupRemove);
            this.groupBox18.Controls.Add(this.btn_GroupAdd);
            this.groupBox18.Controls.Add(this.label16);
            this.groupBox18.Controls.Add(this.label13);
            this.groupBox18.Location = new System.Drawing.Point(8, 184);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(414, 164);
            this.groupBox18.TabIndex = 125;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Groups";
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
            // btn_StoreGroup8_15
            //
            this.btn_StoreGroup8_15.Location = new System.Drawing.Point(200, 124);
            this.btn_StoreGroup8_15.Name = "btn_StoreGroup8_15";
            this.btn_StoreGroup8_15.Size = new System.Drawing.Size(96, 21);
            this.btn_StoreGroup8_15.TabIndex = 155;
            this.btn_StoreGroup8_15.Text = "--> Group 8-15";
            this.btn_StoreGroup8_15.Click += new System.EventHandler(this.btn_StoreGroup8_15_Click);
            //
            // btn_QueryGoup8_15
            //
            this.btn_QueryGoup8_15.Location = new System.Drawing.Point(12, 124);
            this.btn_QueryGoup8_15.Name = "btn_QueryGoup8_15";
            this.btn_QueryGoup8_15.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryGoup8_15.TabIndex = 153;
            this.btn_QueryGoup8_15.Text = "Group 8-15?";
            this.btn_QueryGoup8_15.Click += new System.EventHandler(this.btn_QueryGoup8_15_Click);
            //
            // label18
            //
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label18.Location = new System.Drawing.Point(8, 128);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(292, 12);
            this.label18.TabIndex = 156;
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
            // btn_StoreGroup0_7
            //
            this.btn_StoreGroup0_7.Location = new System.Drawing.Point(200, 96);
            this.btn_StoreGroup0_7.Name = "btn_StoreGroup0_7";
            this.btn_StoreGroup0_7.Size = new System.Drawing.Size(96, 21);
            this.btn_StoreGroup0_7.TabIndex = 151;
            this.btn_StoreGroup0_7.Text = "--> Group 0-7";
            this.btn_StoreGroup0_7.Click += new System.EventHandler(this.btn_StoreGroup0_7_Click);
            //
            // btn_QueryGoup0_7
            //
            this.btn_QueryGoup0_7.Location = new System.Drawing.Point(12, 96);
            this.btn_QueryGoup0_7.Name = "btn_QueryGoup0_7";
            this.btn_QueryGoup0_7.Size = new System.Drawing.Size(96, 21);
            this.btn_QueryGoup0_7.TabIndex = 149;
            this.btn_QueryGoup0_7.Text = "Group 0-7?";
            this.btn_QueryGoup0_7.Click += new System.EventHandler(this.btn_QueryGoup0_7_Click);
            //
            // label17
            //
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label17.Location = new System.Drawing.Point(8, 100);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(292, 12);
            this.label17.TabIndex = 152;
            //
            // label15
            //
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label15.Location = new System.Drawing.Point(136, 28);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 40);
            this.label15.TabIndex = 147;
            //
            // label11
            //
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label11.Location = new System.Drawing.Point(12, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 20);
            this.label11.TabIndex = 120;
            this.label11.Text = "Group:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // comboBox_Group
            //
            this.comboBox_Group.FormattingEnabled = true;
            this.comboBox_Group.Location = new System.Drawing.Point(60, 40);
            this.comboBox_Group.Name = "comboBox_Group";
            this.comboBox_Group.Size = new System.Drawing.Size(60, 21);
            this.comboBox_Group.TabIndex = 119;
            //
            // label12
            //
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label12.Location = new System.Drawing.Point(8, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(136, 12);
            this.label12.TabIndex = 110;
            //
            // btn_GroupRemove
            //
            this.btn_GroupRemove.Location = new System.Drawing.Point(160, 52);
            this.btn_GroupRemove.Name = "btn_GroupRemove";
            this.btn_GroupRemove.Size = new System.Drawing.Size(108, 21);
            this.btn_GroupRemove.TabIndex = 122;
            this.btn_GroupRemove.Text = "--> Goup Remove";
            this.btn_GroupRemove.Click += new System.EventHandler(this.btn_GroupRemove_Click);
            //
            // btn_GroupAdd
            //
            this.btn_GroupAdd.Location = new System.Drawing.Point(160, 24);
            this.btn_GroupAdd.Name = "btn_GroupAdd";
            this.btn_GroupAdd.Size = new System.Drawing.Size(108, 21);
            this.btn_GroupAdd.TabIndex = 121;
            this.btn_GroupAdd.Text = "--> Goup Add";
            this.btn_GroupAdd.Click += new System.EventHandler(this.btn_GroupAdd_Click);
            //
            // label16
            //
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label16.Location = new System.Drawing.Point(136, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(136, 12);
            this.label16.TabIndex = 148;
            //
            // label13
            //
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label13.Location = new System.Drawing.Point(144, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(128, 12);
            this.label13.TabIndex = 123;
            //
            // groupBox17
            //
            this.groupBox17.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox17.Controls.Add(this.byteControl_ShortAddress);
            this.groupBox17.Controls.Add(this.btn_StoreShortAddress);
            this.groupBox17.Controls.Add(this.label41);
            this.groupBox17.Controls.Add(this.label119);
            this.groupBox17.Controls.Add(this.btn_DeleteShortAddress);
            this.groupBox17.Controls.Add(this.label3);
            this.groupBox17.Location = new System.Drawing.Point(8, 96);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(414, 84);
            this.groupBox17.TabIndex = 124;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Address";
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
            // label3
            //
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label3.Location = new System.Drawing.Point(212, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 12);
            this.label3.TabIndex = 118;
            //
            // groupBox16
            //
            this.groupBox16.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox16.Controls.Add(this.byteControl_FailureLevel);
            this.groupBox16.Controls.Add(this.byteControl_PowerOnLevel);
            this.groupBox16.Controls.Add(this.btn_StoreFailureLevel);
            this.groupBox16.Controls.Add(this.btn_QueryFailureLevel);
            this.groupBox16.Controls.Add(this.btn_StorePowerOn);
            this.groupBox16.Controls.Add(this.btn_QueryPowerOnLevel);
            this.groupBox16.Controls.Add(this.label29);
            this.groupBox16.Controls.Add(this.label40);
            this.groupBox16.Location = new System.Drawing.Point(8, 8);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(414, 80);
            this.groupBox16.TabIndex = 123;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Level";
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
            // btn_StoreFailureLevel
            //
            this.btn_StoreFailureLevel.Location = new System.Drawing.Point(216, 48);
            this.btn_StoreFailureLevel.Name = "btn_StoreFailureLevel";
            this.btn_StoreFailureLevel.Size = new System.Drawing.Size(108, 21);
            this.btn_StoreFailureLevel.TabIndex = 5;
            this.btn_StoreFailureLevel.Text = "--> Sys. Fail. Level";
            this.btn_StoreFailureLevel.Click += new System.EventHandler(this.btn_StoreFailureLevel_Click);
            //
            // btn_QueryFailureLevel
            //
            this.btn_QueryFailureLevel.Location = new System.Drawing.Point(8, 48);
            this.btn_QueryFailureLevel.Name = "btn_QueryFailureLevel";
            this.btn_QueryFailureLevel.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryFailureLevel.TabIndex = 3;
            this.btn_QueryFailureLevel.Text = "Sys. Fail. Level?";
            this.btn_QueryFailureLevel.Click += new System.EventHandler(this.btn_QueryFailureLevel_Click);
            //
            // btn_StorePowerOn
            //
            this.btn_StorePowerOn.Location = new System.Drawing.Point(216, 20);
            this.btn_StorePowerOn.Name = "btn_StorePowerOn";
            this.btn_StorePowerOn.Size = new System.Drawing.Size(108, 21);
            this.btn_StorePowerOn.TabIndex = 2;
            this.btn_StorePowerOn.Text = "--> Power On Level";
            this.btn_StorePowerOn.Click += new System.EventHandler(this.btn_StorePowerOn_Click);
            //
            // btn_QueryPowerOnLevel
            //
            this.btn_QueryPowerOnLevel.Location = new System.Drawing.Point(8, 20);
            this.btn_QueryPowerOnLevel.Name = "btn_QueryPowerOnLevel";
            this.btn_QueryPowerOnLevel.Size = new System.Drawing.Size(100, 21);
            this.btn_QueryPowerOnLevel.TabIndex = 0;
            this.btn_QueryPowerOnLevel.Text = "Power On Level?";
            this.btn_QueryPowerOnLevel.Click += new System.EventHandler(this.btn_QueryPowerOnLevel_Click);
            //
            // label29
            //
            this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label29.Location = new System.Drawing.Point(4, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(324, 12);
            this.label29.TabIndex = 103;
            //
            // label40
            //
            this.label40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label40.Location = new System.Drawing.Point(4, 52);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(324, 12);
            this.label40.TabIndex = 108;
            //
            // tabSonstiges
            //
            this.tabSonstiges.Controls.Add(this.label79);
            this.tabSonstiges.Controls.Add(this.label78);
            this.tabSonstiges.Controls.Add(this.btn_SearchLowFromRandom);
            this.tabSonstiges.Controls.Add(this.btn_SearchMidhFromRandom);
            this.tabSonstiges.Controls.Add(this.btn_SearchHighFromRandom);
            this.tabSonstiges.Controls.Add(this.btn_QueryRandomAddL);
            this.tabSonstiges.Controls.Add(this.btn_QueryRandomAddM);
            this.tabSonstiges.Controls.Add(this.btn_QueryRandomAddH);
            this.tabSonstiges.Controls.Add(this.btn_QueryDeviceType);
            this.tabSonstiges.Controls.Add(this.btn_QueryVersionNummer);
            this.tabSonstiges.Controls.Add(this.btn_Reset);
            this.tabSonstiges.Controls.Add(this.label30);
            this.tabSonstiges.Controls.Add(this.label34);
            this.tabSonstiges.Controls.Add(this.label42);
            this.tabSonstiges.Controls.Add(this.label43);
            this.tabSonstiges.Controls.Add(this.label44);
            this.tabSonstiges.Controls.Add(this.label45);
            this.tabSonstiges.Controls.Add(this.label93);
            this.tabSonstiges.Controls.Add(this.label117);
            this.tabSonstiges.Controls.Add(this.label118);
            this.tabSonstiges.Controls.Add(this.byteControl_RandomAddL);
            this.tabSonstiges.Controls.Add(this.byteControl_RandomAddM);
            this.tabSonstiges.Controls.Add(this.byteControl_RandomAddH);
            this.tabSonstiges.Controls.Add(this.byteControl_VersionNumber);
            this.tabSonstiges.Controls.Add(this.byteControl_DeviceTyp);
            this.tabSonstiges.Location = new System.Drawing.Point(4, 22);
            this.tabSonstiges.Name = "tabSonstiges";
            this.tabSonstiges.Padding = new System.Windows.Forms.Padding(3);
            this.tabSonstiges.Size = new System.Drawing.Size(428, 452);
            this.tabSonstiges.TabIndex = 3;
            this.tabSonstiges.Text = "Misc";
            this.tabSonstiges.UseVisualStyleBackColor = true;
            //
            // label79
            //
            this.label79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label79.Location = new System.Drawing.Point(228, 64);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(8, 12);
            this.label79.TabIndex = 138;
            //
            // label78
            //
            this.label78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label78.Location = new System.Drawing.Point(228, 36);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(8, 12);
            this.label78.TabIndex = 137;
            //
            // btn_SearchLowFromRandom
            //
            this.btn_SearchLowFromRandom.Location = new System.Drawing.Point(244, 156);
            this.btn_SearchLowFromRandom.Name = "btn_SearchLowFromRandom";
            this.btn_SearchLowFromRandom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SearchLowFromRandom.Size = new System.Drawing.Size(116, 22);
            this.btn_SearchLowFromRandom.TabIndex = 135;
            this.btn_SearchLowFromRandom.Text = "Search Addr. Low ->";
            this.btn_SearchLowFromRandom.Click += new System.EventHandler(this.btn_SearchLowFromRandom_Click);
            //
            // btn_SearchMidhFromRandom
            //
            this.btn_SearchMidhFromRandom.Location = new System.Drawing.Point(244, 128);
            this.btn_SearchMidhFromRandom.Name = "btn_SearchMidhFromRandom";
            this.btn_SearchMidhFromRandom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SearchMidhFromRandom.Size = new System.Drawing.Size(116, 22);
            this.btn_SearchMidhFromRandom.TabIndex = 134;
            this.btn_SearchMidhFromRandom.Text = "Search Addr. Mid ->";
            this.btn_SearchMidhFromRandom.Click += new System.EventHandler(this.btn_SearchMidhFromRandom_Click);
            //
            // btn_SearchHighFromRandom
            //
            this.btn_SearchHighFromRandom.Location = new System.Drawing.Point(244, 100);
            this.btn_SearchHighFromRandom.Name = "btn_SearchHighFromRandom";
            this.btn_SearchHighFromRandom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SearchHighFromRandom.Size = new System.Drawing.Size(116, 22);
            this.btn_SearchHighFromRandom.TabIndex = 133;
            this.btn_SearchHighFromRandom.Text = "Search Addr. High ->";
            this.btn_SearchHighFromRandom.Click += new System.EventHandler(this.btn_SearchHighFromRandom_Click);
            //
            // btn_QueryRandomAddL
            //
            this.btn_QueryRandomAddL.Location = new System.Drawing.Point(20, 156);
            this.btn_QueryRandomAddL.Name = "btn_QueryRandomAddL";
            this.btn_QueryRandomAddL.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryRandomAddL.TabIndex = 8;
            this.btn_QueryRandomAddL.Text = " Random Addr. Low?";
            this.btn_QueryRandomAddL.Click += new System.EventHandler(this.btn_QueryRandomAddL_Click);
            //
            // btn_QueryRandomAddM
            //
            this.btn_QueryRandomAddM.Location = new System.Drawing.Point(20, 127);
            this.btn_QueryRandomAddM.Name = "btn_QueryRandomAddM";
            this.btn_QueryRandomAddM.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryRandomAddM.TabIndex = 6;
            this.btn_QueryRandomAddM.Text = "Random Addr. Mid?";
            this.btn_QueryRandomAddM.Click += new System.EventHandler(this.btn_QueryRandomAddM_Click);
            //
            // btn_QueryRandomAddH
            //
            this.btn_QueryRandomAddH.Location = new System.Drawing.Point(20, 100);
            this.btn_QueryRandomAddH.Name = "btn_QueryRandomAddH";
            this.btn_QueryRandomAddH.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_QueryRandomAddH.Size = new System.Drawing.Size(116, 22);
            this.btn_QueryRandomAddH.TabIndex = 4;
            this.btn_QueryRandomAddH.Text = "Random Addr. High?";
            this.btn_QueryRandomAddH.Click += new System.EventHandler(this.btn_QueryRandomAddH_Click);
            //
            // btn_QueryDeviceType
            //
            this.btn_QueryDeviceType.Location = new System.Drawing.Point(20, 32);
            this.btn_QueryDeviceType.Name = "btn_QueryDeviceType";
            this.btn_QueryDeviceType.Size = new System.Drawing.Size(116, 22);
            this.btn_QueryDeviceType.TabIndex = 0;
            this.btn_QueryDeviceType.Text = "Device Type?";
            this.btn_QueryDeviceType.Click += new System.EventHandler(this.btn_QueryDeviceType_Click);
            //
            // btn_QueryVersionNummer
            //
            this.btn_QueryVersionNummer.Location = new System.Drawing.Point(20, 60);
            this.btn_QueryVersionNummer.Name = "btn_QueryVersionNummer";
            this.btn_QueryVersionNummer.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryVersionNummer.TabIndex = 2;
            this.btn_QueryVersionNummer.Text = "Version Number?";
            this.btn_QueryVersionNummer.Click += new System.EventHandler(this.btn_QueryVersionNumber_Click);
            //
            // btn_Reset
            //
            this.btn_Reset.Location = new System.Drawing.Point(20, 200);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(116, 22);
            this.btn_Reset.TabIndex = 10;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            //
            // label30
            //
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label30.Location = new System.Drawing.Point(16, 204);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 12);
            this.label30.TabIndex = 136;
            //
            // label34
            //
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label34.Location = new System.Drawing.Point(16, 65);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(136, 12);
            this.label34.TabIndex = 116;
            //
            // label42
            //
            this.label42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label42.Location = new System.Drawing.Point(16, 36);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(136, 12);
            this.label42.TabIndex = 129;
            //
            // label43
            //
            this.label43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label43.Location = new System.Drawing.Point(16, 104);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(136, 12);
            this.label43.TabIndex = 130;
            //
            // label44
            //
            this.label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label44.Location = new System.Drawing.Point(16, 132);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(136, 12);
            this.label44.TabIndex = 131;
            //
            // label45
            //
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label45.Location = new System.Drawing.Point(16, 160);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(136, 12);
            this.label45.TabIndex = 132;
            //
            // label93
            //
            this.label93.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label93.Location = new System.Drawing.Point(228, 104);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(136, 12);
            this.label93.TabIndex = 139;
            //
            // label117
            //
            this.label117.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label117.Location = new System.Drawing.Point(228, 132);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(136, 12);
            this.label117.TabIndex = 140;
            //
            // label118
            //
            this.label118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label118.Location = new System.Drawing.Point(228, 160);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(136, 12);
            this.label118.TabIndex = 141;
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
            this.byteControl_RandomAddL.Location = new System.Drawing.Point(152, 156);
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
            this.byteControl_RandomAddM.Location = new System.Drawing.Point(152, 128);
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
            this.byteControl_RandomAddH.Location = new System.Drawing.Point(152, 100);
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
            // byteControl_VersionNumber
            //
            this.byteControl_VersionNumber.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_VersionNumber.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_VersionNumber.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_VersionNumber.DefaultWert = ((byte)(0));
            this.byteControl_VersionNumber.IgnoreInvalidValues = false;
            this.byteControl_VersionNumber.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexBinary;
            this.byteControl_VersionNumber.InputMask = false;
            this.byteControl_VersionNumber.InputMaskEnable = true;
            this.byteControl_VersionNumber.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_VersionNumber.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_VersionNumber.Location = new System.Drawing.Point(152, 60);
            this.byteControl_VersionNumber.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_VersionNumber.MaxWert = ((byte)(255));
            this.byteControl_VersionNumber.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_VersionNumber.MinWert = ((byte)(0));
            this.byteControl_VersionNumber.Name = "byteControl_VersionNumber";
            this.byteControl_VersionNumber.ReadOnly = true;
            this.byteControl_VersionNumber.ShowDisableForMask = false;
            this.byteControl_VersionNumber.ShowInvalid = false;
            this.byteControl_VersionNumber.Size = new System.Drawing.Size(76, 20);
            this.byteControl_VersionNumber.StartWithOne = false;
            this.byteControl_VersionNumber.TabIndex = 3;
            this.byteControl_VersionNumber.TextBackColor = System.Drawing.Color.White;
            this.byteControl_VersionNumber.Valid = false;
            this.byteControl_VersionNumber.ValidEnable = false;
            this.byteControl_VersionNumber.Wert = ((byte)(0));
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
            // tabDtr
            //
            this.tabDtr.Controls.Add(this.groupBox1);
            this.tabDtr.Controls.Add(this.groupBox8);
            this.tabDtr.Controls.Add(this.groupBox6);
            this.tabDtr.Location = new System.Drawing.Point(4, 22);
            this.tabDtr.Name = "tabDtr";
            this.tabDtr.Padding = new System.Windows.Forms.Padding(3);
            this.tabDtr.Size = new System.Drawing.Size(428, 452);
            this.tabDtr.TabIndex = 4;
            this.tabDtr.Text = "DTR";
            this.tabDtr.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.byteControl_Dtr2);
            this.groupBox1.Controls.Add(this.byteControl_Dtr1);
            this.groupBox1.Controls.Add(this.btn_StoreDtr2);
            this.groupBox1.Controls.Add(this.btn_QueryDTR2);
            this.groupBox1.Controls.Add(this.btn_StoreDtr1);
            this.groupBox1.Controls.Add(this.btn_QueryDTR1);
            this.groupBox1.Controls.Add(this.label50);
            this.groupBox1.Controls.Add(this.label51);
            this.groupBox1.Location = new System.Drawing.Point(8, 280);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 100);
            this.groupBox1.TabIndex = 104;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DTR-Register";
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
            this.byteControl_Dtr2.Location = new System.Drawing.Point(120, 60);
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
            this.byteControl_Dtr1.Location = new System.Drawing.Point(120, 28);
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
            // btn_StoreDtr2
            //
            this.btn_StoreDtr2.Location = new System.Drawing.Point(216, 60);
            this.btn_StoreDtr2.Name = "btn_StoreDtr2";
            this.btn_StoreDtr2.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr2.TabIndex = 5;
            this.btn_StoreDtr2.Text = "--> DTR2";
            this.btn_StoreDtr2.Click += new System.EventHandler(this.btn_StoreDtr2_Click);
            //
            // btn_QueryDTR2
            //
            this.btn_QueryDTR2.Location = new System.Drawing.Point(12, 60);
            this.btn_QueryDTR2.Name = "btn_QueryDTR2";
            this.btn_QueryDTR2.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR2.TabIndex = 3;
            this.btn_QueryDTR2.Text = "DTR2?";
            this.btn_QueryDTR2.Click += new System.EventHandler(this.btn_QueryDTR2_Click);
            //
            // btn_StoreDtr1
            //
            this.btn_StoreDtr1.Location = new System.Drawing.Point(216, 28);
            this.btn_StoreDtr1.Name = "btn_StoreDtr1";
            this.btn_StoreDtr1.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr1.TabIndex = 2;
            this.btn_StoreDtr1.Text = "--> DTR1";
            this.btn_StoreDtr1.Click += new System.EventHandler(this.btn_StoreDtr1_Click);
            //
            // btn_QueryDTR1
            //
            this.btn_QueryDTR1.Location = new System.Drawing.Point(12, 28);
            this.btn_QueryDTR1.Name = "btn_QueryDTR1";
            this.btn_QueryDTR1.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR1.TabIndex = 0;
            this.btn_QueryDTR1.Text = "DTR1?";
            this.btn_QueryDTR1.Click += new System.EventHandler(this.btn_QueryDTR1_Click);
            //
            // label50
            //
            this.label50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label50.Location = new System.Drawing.Point(8, 32);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(304, 12);
            this.label50.TabIndex = 89;
            //
            // label51
            //
            this.label51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label51.Location = new System.Drawing.Point(8, 64);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(304, 12);
            this.label51.TabIndex = 108;
            //
            // groupBox8
            //
            this.groupBox8.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox8.Controls.Add(this.label25);
            this.groupBox8.Controls.Add(this.combo_SceneDtr);
            this.groupBox8.Controls.Add(this.btn_DtrToShortAddress);
            this.groupBox8.Controls.Add(this.btn_SetSceneDtr);
            this.groupBox8.Controls.Add(this.btn_DtrToSysFailLevel);
            this.groupBox8.Controls.Add(this.label26);
            this.groupBox8.Controls.Add(this.btn_DtrToPowerOnLevel);
            this.groupBox8.Controls.Add(this.btn_DtrToFadeRate);
            this.groupBox8.Controls.Add(this.btn_DtrToFadeTime);
            this.groupBox8.Controls.Add(this.btn_DtrToMinLevel);
            this.groupBox8.Controls.Add(this.btn_DtrToMaxLevel);
            this.groupBox8.Location = new System.Drawing.Point(8, 96);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(414, 176);
            this.groupBox8.TabIndex = 105;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "DTR Operate";
            //
            // label25
            //
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label25.Location = new System.Drawing.Point(16, 144);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 20);
            this.label25.TabIndex = 111;
            this.label25.Text = "Scene:";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // combo_SceneDtr
            //
            this.combo_SceneDtr.Location = new System.Drawing.Point(64, 144);
            this.combo_SceneDtr.Name = "combo_SceneDtr";
            this.combo_SceneDtr.Size = new System.Drawing.Size(44, 21);
            this.combo_SceneDtr.TabIndex = 8;
            //
            // btn_DtrToShortAddress
            //
            this.btn_DtrToShortAddress.Location = new System.Drawing.Point(124, 108);
            this.btn_DtrToShortAddress.Name = "btn_DtrToShortAddress";
            this.btn_DtrToShortAddress.Size = new System.Drawing.Size(108, 21);
            this.btn_DtrToShortAddress.TabIndex = 6;
            this.btn_DtrToShortAddress.Text = "--> Short Address";
            this.btn_DtrToShortAddress.Click += new System.EventHandler(this.btn_DtrToShortAddress_Click);
            //
            // btn_SetSceneDtr
            //
            this.btn_SetSceneDtr.Location = new System.Drawing.Point(124, 144);
            this.btn_SetSceneDtr.Name = "btn_SetSceneDtr";
            this.btn_SetSceneDtr.Size = new System.Drawing.Size(108, 21);
            this.btn_SetSceneDtr.TabIndex = 9;
            this.btn_SetSceneDtr.Text = "--> Scene Level";
            this.btn_SetSceneDtr.Click += new System.EventHandler(this.btn_SetSceneDtr_Click);
            //
            // btn_DtrToSysFailLevel
            //
            this.btn_DtrToSysFailLevel.Location = new System.Drawing.Point(8, 108);
            this.btn_DtrToSysFailLevel.Name = "btn_DtrToSysFailLevel";
            this.btn_DtrToSysFailLevel.Size = new System.Drawing.Size(108, 21);
            this.btn_DtrToSysFailLevel.TabIndex = 5;
            this.btn_DtrToSysFailLevel.Text = "--> Sys. Fail. Level";
            this.btn_DtrToSysFailLevel.Click += new System.EventHandler(this.btn_DtrToSysFailLevel_Click);
            //
            // label26
            //
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label26.Location = new System.Drawing.Point(12, 148);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(224, 12);
        }
    }
}
