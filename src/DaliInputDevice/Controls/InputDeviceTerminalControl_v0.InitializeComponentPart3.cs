/*
 * Sets up the DTR, addressing and memory bank tab pages: positions, byte-field limits and button
 * click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaliInputDevice.Controls
{
    public partial class InputDeviceTerminalControl_v0 : UserControl
    {
        #region InitializeComponent
        private void InitializeComponentPart3()
        {
            this.byteControl_VersionNumber.InputMask = false;
            this.byteControl_VersionNumber.InputMaskEnable = true;
            this.byteControl_VersionNumber.InputMode = Common.Controls.TypByteFormatInputMode.Decimal;
            this.byteControl_VersionNumber.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_VersionNumber.Location = new System.Drawing.Point(153, 29);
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
            this.byteControl_VersionNumber.TabIndex = 136;
            this.byteControl_VersionNumber.TextBackColor = System.Drawing.Color.White;
            this.byteControl_VersionNumber.Valid = false;
            this.byteControl_VersionNumber.ValidEnable = false;
            this.byteControl_VersionNumber.Wert = ((byte)(0));
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label34.Location = new System.Drawing.Point(17, 34);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(220, 12);
            this.label34.TabIndex = 0;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label43.Location = new System.Drawing.Point(16, 112);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(220, 12);
            this.label43.TabIndex = 1;
            // 
            // label44
            // 
            this.label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label44.Location = new System.Drawing.Point(16, 140);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(220, 12);
            this.label44.TabIndex = 2;
            // 
            // label45
            // 
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label45.Location = new System.Drawing.Point(15, 167);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(220, 12);
            this.label45.TabIndex = 3;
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
            this.radio_InitialiseOhne.Click += new System.EventHandler(this.radio_Initialise_Click);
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
            this.radio_InitialiseAddress.Click += new System.EventHandler(this.radio_Initialise_Click);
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
            this.radio_InitialiseAll.Click += new System.EventHandler(this.radio_Initialise_Click);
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
            this.tabPage_MemoryBank0.Controls.Add(this.groupBox9);
            this.tabPage_MemoryBank0.Location = new System.Drawing.Point(4, 22);
            this.tabPage_MemoryBank0.Name = "tabPage_MemoryBank0";
            this.tabPage_MemoryBank0.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_MemoryBank0.Size = new System.Drawing.Size(507, 453);
            this.tabPage_MemoryBank0.TabIndex = 7;
            this.tabPage_MemoryBank0.Text = "Bank 0";
            this.tabPage_MemoryBank0.UseVisualStyleBackColor = true;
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
            this.label_Bank0_IndexInputDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_IndexInputDevice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_IndexInputDevice.Location = new System.Drawing.Point(152, 300);
            this.label_Bank0_IndexInputDevice.Name = "label_Bank0_IndexInputDevice";
            this.label_Bank0_IndexInputDevice.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_IndexInputDevice.SaveEnabled = true;
            this.label_Bank0_IndexInputDevice.Size = new System.Drawing.Size(64, 23);
            this.label_Bank0_IndexInputDevice.TabIndex = 157;
            this.label_Bank0_IndexInputDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_NumberDevices
            // 
            this.label_Bank0_NumberDevices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_NumberDevices.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_NumberDevices.Location = new System.Drawing.Point(152, 272);
            this.label_Bank0_NumberDevices.Name = "label_Bank0_NumberDevices";
            this.label_Bank0_NumberDevices.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_NumberDevices.SaveEnabled = true;
            this.label_Bank0_NumberDevices.Size = new System.Drawing.Size(64, 23);
            this.label_Bank0_NumberDevices.TabIndex = 155;
            this.label_Bank0_NumberDevices.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_CurrentSupplied
            // 
            this.label_Bank0_CurrentSupplied.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_CurrentSupplied.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_CurrentSupplied.Location = new System.Drawing.Point(152, 236);
            this.label_Bank0_CurrentSupplied.Name = "label_Bank0_CurrentSupplied";
            this.label_Bank0_CurrentSupplied.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_CurrentSupplied.SaveEnabled = true;
            this.label_Bank0_CurrentSupplied.Size = new System.Drawing.Size(64, 23);
            this.label_Bank0_CurrentSupplied.TabIndex = 153;
            this.label_Bank0_CurrentSupplied.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_Bank0_CurrentConsumtion
            // 
            this.label_Bank0_CurrentConsumtion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_CurrentConsumtion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label_Bank0_CurrentConsumtion.Location = new System.Drawing.Point(152, 208);
            this.label_Bank0_CurrentConsumtion.Name = "label_Bank0_CurrentConsumtion";
            this.label_Bank0_CurrentConsumtion.SaveBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Bank0_CurrentConsumtion.SaveEnabled = true;
            this.label_Bank0_CurrentConsumtion.Size = new System.Drawing.Size(64, 23);
            this.label_Bank0_CurrentConsumtion.TabIndex = 151;
            this.label_Bank0_CurrentConsumtion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // 
            // btn_Bank1_Serial
            // 
            this.btn_Bank1_Serial.Location = new System.Drawing.Point(304, 144);
            this.btn_Bank1_Serial.Name = "btn_Bank1_Serial";
            this.btn_Bank1_Serial.Size = new System.Drawing.Size(24, 20);
            this.btn_Bank1_Serial.TabIndex = 187;
            this.btn_Bank1_Serial.Text = "->";
            this.btn_Bank1_Serial.UseVisualStyleBackColor = true;
            // 
            // btn_Bank1_SetGTIN
            // 
            this.btn_Bank1_SetGTIN.Location = new System.Drawing.Point(304, 116);
            this.btn_Bank1_SetGTIN.Name = "btn_Bank1_SetGTIN";
            this.btn_Bank1_SetGTIN.Size = new System.Drawing.Size(24, 20);
            this.btn_Bank1_SetGTIN.TabIndex = 186;
            this.btn_Bank1_SetGTIN.Text = "->";
            this.btn_Bank1_SetGTIN.UseVisualStyleBackColor = true;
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
        }
        #endregion
    }
}
