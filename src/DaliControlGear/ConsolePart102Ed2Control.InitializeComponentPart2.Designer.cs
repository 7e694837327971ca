namespace DaliControlGear
{
    public partial class ConsolePart102Ed2Control
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            //
            // tabKonfiguration
            //
            this.tabKonfiguration.UseVisualStyleBackColor = true;
            //
            // groupBox18
            //
            this.groupBox18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.tabSonstiges.Controls.Add(this.labelControl_VersionNumber);
            this.tabSonstiges.Controls.Add(this.byteControl_OperationMode);
            this.tabSonstiges.Controls.Add(this.btn_SavePersistentVariables);
            this.tabSonstiges.Controls.Add(this.label140);
            this.tabSonstiges.Controls.Add(this.btn_IdentifyDevice);
            this.tabSonstiges.Controls.Add(this.label139);
            this.tabSonstiges.Controls.Add(this.btn_Ping);
            this.tabSonstiges.Controls.Add(this.label136);
            this.tabSonstiges.Controls.Add(this.label132);
            this.tabSonstiges.Controls.Add(this.btn_QueryNextDeviceType);
            this.tabSonstiges.Controls.Add(this.label133);
            this.tabSonstiges.Controls.Add(this.label130);
            this.tabSonstiges.Controls.Add(this.btn_QueryLightSourceType);
            this.tabSonstiges.Controls.Add(this.label131);
            this.tabSonstiges.Controls.Add(this.btn_OperationMode);
            this.tabSonstiges.Controls.Add(this.btn_QueryOperationMode);
            this.tabSonstiges.Controls.Add(this.label122);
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
            this.tabSonstiges.Controls.Add(this.label123);
            this.tabSonstiges.Controls.Add(this.byteControl_NextDeviceTyp);
            this.tabSonstiges.Controls.Add(this.labelControl_LightSourceType);
            this.tabSonstiges.Controls.Add(this.byteControl_LightSourceType);
            this.tabSonstiges.Controls.Add(this.byteControl_RandomAddL);
            this.tabSonstiges.Controls.Add(this.byteControl_RandomAddM);
            this.tabSonstiges.Controls.Add(this.byteControl_RandomAddH);
            this.tabSonstiges.Controls.Add(this.byteControl_DeviceTyp);
            this.tabSonstiges.Location = new System.Drawing.Point(4, 22);
            this.tabSonstiges.Name = "tabSonstiges";
            this.tabSonstiges.Padding = new System.Windows.Forms.Padding(3);
            this.tabSonstiges.Size = new System.Drawing.Size(428, 452);
            this.tabSonstiges.TabIndex = 3;
            this.tabSonstiges.Text = "Misc";
            this.tabSonstiges.UseVisualStyleBackColor = true;
            //
            // btn_SavePersistentVariables
            //
            this.btn_SavePersistentVariables.Location = new System.Drawing.Point(20, 375);
            this.btn_SavePersistentVariables.Name = "btn_SavePersistentVariables";
            this.btn_SavePersistentVariables.Size = new System.Drawing.Size(116, 22);
            this.btn_SavePersistentVariables.TabIndex = 160;
            this.btn_SavePersistentVariables.Text = "Save Persistent V.";
            this.btn_SavePersistentVariables.Click += new System.EventHandler(this.btn_SavePersistentVariables_Click);
            //
            // label140
            //
            this.label140.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label140.Location = new System.Drawing.Point(16, 379);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(124, 12);
            this.label140.TabIndex = 161;
            //
            // btn_IdentifyDevice
            //
            this.btn_IdentifyDevice.Location = new System.Drawing.Point(20, 347);
            this.btn_IdentifyDevice.Name = "btn_IdentifyDevice";
            this.btn_IdentifyDevice.Size = new System.Drawing.Size(116, 22);
            this.btn_IdentifyDevice.TabIndex = 158;
            this.btn_IdentifyDevice.Text = "Identify Device";
            this.btn_IdentifyDevice.Click += new System.EventHandler(this.btn_IdentifyDevice_Click);
            //
            // label139
            //
            this.label139.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label139.Location = new System.Drawing.Point(16, 351);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(124, 12);
            this.label139.TabIndex = 159;
            //
            // btn_Ping
            //
            this.btn_Ping.Location = new System.Drawing.Point(19, 406);
            this.btn_Ping.Name = "btn_Ping";
            this.btn_Ping.Size = new System.Drawing.Size(116, 22);
            this.btn_Ping.TabIndex = 156;
            this.btn_Ping.Text = "Ping";
            this.btn_Ping.Click += new System.EventHandler(this.btn_Ping_Click);
            //
            // label136
            //
            this.label136.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label136.Location = new System.Drawing.Point(15, 410);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(124, 12);
            this.label136.TabIndex = 157;
            //
            // label132
            //
            this.label132.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label132.Location = new System.Drawing.Point(228, 64);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(8, 12);
            this.label132.TabIndex = 155;
            //
            // btn_QueryNextDeviceType
            //
            this.btn_QueryNextDeviceType.Location = new System.Drawing.Point(20, 60);
            this.btn_QueryNextDeviceType.Name = "btn_QueryNextDeviceType";
            this.btn_QueryNextDeviceType.Size = new System.Drawing.Size(116, 22);
            this.btn_QueryNextDeviceType.TabIndex = 152;
            this.btn_QueryNextDeviceType.Text = "Device Next Type?";
            this.btn_QueryNextDeviceType.Click += new System.EventHandler(this.btn_QueryNextDeviceType_Click);
            //
            // label133
            //
            this.label133.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label133.Location = new System.Drawing.Point(16, 64);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(136, 12);
            this.label133.TabIndex = 154;
            //
            // label130
            //
            this.label130.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label130.Location = new System.Drawing.Point(227, 309);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(20, 12);
            this.label130.TabIndex = 150;
            //
            // btn_QueryLightSourceType
            //
            this.btn_QueryLightSourceType.Location = new System.Drawing.Point(19, 305);
            this.btn_QueryLightSourceType.Name = "btn_QueryLightSourceType";
            this.btn_QueryLightSourceType.Size = new System.Drawing.Size(116, 22);
            this.btn_QueryLightSourceType.TabIndex = 147;
            this.btn_QueryLightSourceType.Text = "Light Source Type?";
            this.btn_QueryLightSourceType.Click += new System.EventHandler(this.btn_QueryLightSourceType_Click);
            //
            // label131
            //
            this.label131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label131.Location = new System.Drawing.Point(15, 309);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(136, 12);
            this.label131.TabIndex = 149;
            //
            // btn_OperationMode
            //
            this.btn_OperationMode.Location = new System.Drawing.Point(244, 278);
            this.btn_OperationMode.Name = "btn_OperationMode";
            this.btn_OperationMode.Size = new System.Drawing.Size(116, 21);
            this.btn_OperationMode.TabIndex = 144;
            this.btn_OperationMode.Text = "--> Operation Mode";
            this.btn_OperationMode.Click += new System.EventHandler(this.btn_OperationMode_Click);
            //
            // btn_QueryOperationMode
            //
            this.btn_QueryOperationMode.Location = new System.Drawing.Point(19, 278);
            this.btn_QueryOperationMode.Name = "btn_QueryOperationMode";
            this.btn_QueryOperationMode.Size = new System.Drawing.Size(117, 21);
            this.btn_QueryOperationMode.TabIndex = 142;
            this.btn_QueryOperationMode.Text = "Operation Mode?";
            this.btn_QueryOperationMode.Click += new System.EventHandler(this.btn_QueryOperationMode_Click);
            //
            // label122
            //
            this.label122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label122.Location = new System.Drawing.Point(224, 282);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(140, 12);
            this.label122.TabIndex = 145;
            //
            // label79
            //
            this.label79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label79.Location = new System.Drawing.Point(228, 104);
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
            this.btn_SearchLowFromRandom.Location = new System.Drawing.Point(244, 196);
            this.btn_SearchLowFromRandom.Name = "btn_SearchLowFromRandom";
            this.btn_SearchLowFromRandom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SearchLowFromRandom.Size = new System.Drawing.Size(116, 22);
            this.btn_SearchLowFromRandom.TabIndex = 135;
            this.btn_SearchLowFromRandom.Text = "Search Addr. Low ->";
            this.btn_SearchLowFromRandom.Click += new System.EventHandler(this.btn_SearchLowFromRandom_Click);
            //
            // btn_SearchMidhFromRandom
            //
            this.btn_SearchMidhFromRandom.Location = new System.Drawing.Point(244, 168);
            this.btn_SearchMidhFromRandom.Name = "btn_SearchMidhFromRandom";
            this.btn_SearchMidhFromRandom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SearchMidhFromRandom.Size = new System.Drawing.Size(116, 22);
            this.btn_SearchMidhFromRandom.TabIndex = 134;
            this.btn_SearchMidhFromRandom.Text = "Search Addr. Mid ->";
            this.btn_SearchMidhFromRandom.Click += new System.EventHandler(this.btn_SearchMidhFromRandom_Click);
            //
            // btn_SearchHighFromRandom
            //
            this.btn_SearchHighFromRandom.Location = new System.Drawing.Point(244, 140);
            this.btn_SearchHighFromRandom.Name = "btn_SearchHighFromRandom";
            this.btn_SearchHighFromRandom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_SearchHighFromRandom.Size = new System.Drawing.Size(116, 22);
            this.btn_SearchHighFromRandom.TabIndex = 133;
            this.btn_SearchHighFromRandom.Text = "Search Addr. High ->";
            this.btn_SearchHighFromRandom.Click += new System.EventHandler(this.btn_SearchHighFromRandom_Click);
            //
            // btn_QueryRandomAddL
            //
            this.btn_QueryRandomAddL.Location = new System.Drawing.Point(20, 196);
            this.btn_QueryRandomAddL.Name = "btn_QueryRandomAddL";
            this.btn_QueryRandomAddL.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryRandomAddL.TabIndex = 8;
            this.btn_QueryRandomAddL.Text = " Random Addr. Low?";
            this.btn_QueryRandomAddL.Click += new System.EventHandler(this.btn_QueryRandomAddL_Click);
            //
            // btn_QueryRandomAddM
            //
            this.btn_QueryRandomAddM.Location = new System.Drawing.Point(20, 167);
            this.btn_QueryRandomAddM.Name = "btn_QueryRandomAddM";
            this.btn_QueryRandomAddM.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryRandomAddM.TabIndex = 6;
            this.btn_QueryRandomAddM.Text = "Random Addr. Mid?";
            this.btn_QueryRandomAddM.Click += new System.EventHandler(this.btn_QueryRandomAddM_Click);
            //
            // btn_QueryRandomAddH
            //
            this.btn_QueryRandomAddH.Location = new System.Drawing.Point(20, 140);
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
            this.btn_QueryVersionNummer.Location = new System.Drawing.Point(20, 100);
            this.btn_QueryVersionNummer.Name = "btn_QueryVersionNummer";
            this.btn_QueryVersionNummer.Size = new System.Drawing.Size(116, 21);
            this.btn_QueryVersionNummer.TabIndex = 2;
            this.btn_QueryVersionNummer.Text = "Version Number?";
            this.btn_QueryVersionNummer.Click += new System.EventHandler(this.btn_QueryVersionNumber_Click);
            //
            // btn_Reset
            //
            this.btn_Reset.Location = new System.Drawing.Point(20, 236);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(116, 22);
            this.btn_Reset.TabIndex = 10;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            //
            // label30
            //
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label30.Location = new System.Drawing.Point(16, 240);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(124, 12);
            this.label30.TabIndex = 136;
            //
            // label34
            //
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label34.Location = new System.Drawing.Point(16, 105);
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
            this.label43.Location = new System.Drawing.Point(16, 144);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(136, 12);
            this.label43.TabIndex = 130;
            //
            // label44
            //
            this.label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label44.Location = new System.Drawing.Point(16, 172);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(136, 12);
            this.label44.TabIndex = 131;
            //
            // label45
            //
            this.label45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label45.Location = new System.Drawing.Point(16, 200);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(136, 12);
            this.label45.TabIndex = 132;
            //
            // label93
            //
            this.label93.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label93.Location = new System.Drawing.Point(228, 144);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(136, 12);
            this.label93.TabIndex = 139;
            //
            // label117
            //
            this.label117.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label117.Location = new System.Drawing.Point(228, 172);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(136, 12);
            this.label117.TabIndex = 140;
            //
            // label118
            //
            this.label118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label118.Location = new System.Drawing.Point(228, 200);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(136, 12);
            this.label118.TabIndex = 141;
            //
            // label123
            //
            this.label123.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label123.Location = new System.Drawing.Point(17, 282);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(140, 12);
            this.label123.TabIndex = 146;
            //
            // tabDtr
            //
            this.tabDtr.Controls.Add(this.groupBox26);
            this.tabDtr.Controls.Add(this.groupBox1);
            this.tabDtr.Controls.Add(this.groupBox6);
            this.tabDtr.Location = new System.Drawing.Point(4, 22);
            this.tabDtr.Name = "tabDtr";
            this.tabDtr.Padding = new System.Windows.Forms.Padding(3);
            this.tabDtr.Size = new System.Drawing.Size(428, 452);
            this.tabDtr.TabIndex = 4;
            this.tabDtr.Text = "DTR";
            this.tabDtr.UseVisualStyleBackColor = true;
            //
            // groupBox26
            //
            this.groupBox26.Controls.Add(this.byteControl_MemoryBankByte);
            this.groupBox26.Controls.Add(this.btn_ReadBankByte);
            this.groupBox26.Controls.Add(this.label121);
            this.groupBox26.Location = new System.Drawing.Point(8, 177);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(414, 57);
            this.groupBox26.TabIndex = 132;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Memory bank";
            //
            // btn_ReadBankByte
            //
            this.btn_ReadBankByte.Location = new System.Drawing.Point(12, 20);
            this.btn_ReadBankByte.Name = "btn_ReadBankByte";
            this.btn_ReadBankByte.Size = new System.Drawing.Size(92, 21);
            this.btn_ReadBankByte.TabIndex = 166;
            this.btn_ReadBankByte.Text = "Read Byte";
            this.btn_ReadBankByte.Click += new System.EventHandler(this.btn_ReadBankByte_Click);
            //
            // label121
            //
            this.label121.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label121.Location = new System.Drawing.Point(8, 26);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(194, 12);
            this.label121.TabIndex = 168;
            //
            // groupBox1
            //
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.byteControl_Dtr_DeviceTypeResult);
            this.groupBox1.Controls.Add(this.label88);
            this.groupBox1.Controls.Add(this.byteControl_Dtr_Command);
            this.groupBox1.Controls.Add(this.label84);
            this.groupBox1.Controls.Add(this.label85);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.label81);
            this.groupBox1.Controls.Add(this.btn_Dtr_DeviceTypeSendTwice);
            this.groupBox1.Controls.Add(this.btn_Dtr_DeviceTypeSend);
            this.groupBox1.Controls.Add(this.label82);
            this.groupBox1.Controls.Add(this.label83);
            this.groupBox1.Controls.Add(this.byteControl_Dtr_DeviceType);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label86);
            this.groupBox1.Controls.Add(this.label87);
            this.groupBox1.Location = new System.Drawing.Point(8, 240);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 123);
            this.groupBox1.TabIndex = 104;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Type Command";
            //
            // label87
            //
            this.label87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label87.Location = new System.Drawing.Point(190, 33);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(12, 53);
            this.label87.TabIndex = 157;
            //
            // label84
            //
            this.label84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label84.Location = new System.Drawing.Point(12, 69);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(92, 21);
            this.label84.TabIndex = 154;
            this.label84.Text = "Command:";
            this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label85
            //
            this.label85.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label85.Location = new System.Drawing.Point(12, 29);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(92, 21);
            this.label85.TabIndex = 153;
            this.label85.Text = "Device Type:";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label26
            //
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label26.Location = new System.Drawing.Point(208, 33);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(12, 52);
            this.label26.TabIndex = 152;
            //
            // label81
            //
            this.label81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label81.Location = new System.Drawing.Point(193, 54);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(27, 12);
            this.label81.TabIndex = 151;
            //
            // btn_Dtr_DeviceTypeSendTwice
            //
            this.btn_Dtr_DeviceTypeSendTwice.Location = new System.Drawing.Point(224, 68);
            this.btn_Dtr_DeviceTypeSendTwice.Name = "btn_Dtr_DeviceTypeSendTwice";
            this.btn_Dtr_DeviceTypeSendTwice.Size = new System.Drawing.Size(84, 22);
            this.btn_Dtr_DeviceTypeSendTwice.TabIndex = 148;
            this.btn_Dtr_DeviceTypeSendTwice.Text = "2 x --> Send";
            this.btn_Dtr_DeviceTypeSendTwice.Click += new System.EventHandler(this.btn_Dtr_DeviceTypeSendTwice_Click);
            //
            // btn_Dtr_DeviceTypeSend
            //
            this.btn_Dtr_DeviceTypeSend.Location = new System.Drawing.Point(224, 28);
            this.btn_Dtr_DeviceTypeSend.Name = "btn_Dtr_DeviceTypeSend";
            this.btn_Dtr_DeviceTypeSend.Size = new System.Drawing.Size(84, 21);
            this.btn_Dtr_DeviceTypeSend.TabIndex = 147;
            this.btn_Dtr_DeviceTypeSend.Text = "--> Send";
            this.btn_Dtr_DeviceTypeSend.Click += new System.EventHandler(this.btn_Dtr_DeviceTypeSend_Click);
            //
            // label82
            //
            this.label82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label82.Location = new System.Drawing.Point(215, 33);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(190, 12);
            this.label82.TabIndex = 149;
            //
            // label83
            //
            this.label83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label83.Location = new System.Drawing.Point(215, 73);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(98, 12);
            this.label83.TabIndex = 150;
            //
            // label25
            //
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label25.Location = new System.Drawing.Point(15, 33);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(185, 12);
            this.label25.TabIndex = 92;
            //
            // label86
            //
            this.label86.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label86.Location = new System.Drawing.Point(15, 74);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(187, 12);
            this.label86.TabIndex = 156;
            //
            // groupBox6
            //
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.byteControl_Dtr2);
            this.groupBox6.Controls.Add(this.byteControl_Dtr);
            this.groupBox6.Controls.Add(this.byteControl_Dtr1);
            this.groupBox6.Controls.Add(this.btn_StoreDtr);
            this.groupBox6.Controls.Add(this.btn_StoreDtr2);
            this.groupBox6.Controls.Add(this.btn_QueryDTR);
            this.groupBox6.Controls.Add(this.btn_QueryDTR2);
            this.groupBox6.Controls.Add(this.btn_StoreLevelAsDtr);
            this.groupBox6.Controls.Add(this.btn_StoreDtr1);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Controls.Add(this.btn_QueryDTR1);
            this.groupBox6.Controls.Add(this.label50);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label51);
            this.groupBox6.Location = new System.Drawing.Point(8, 12);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(414, 159);
            this.groupBox6.TabIndex = 104;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "DTR-Register";
            //
            // btn_StoreDtr
            //
            this.btn_StoreDtr.Location = new System.Drawing.Point(216, 49);
            this.btn_StoreDtr.Name = "btn_StoreDtr";
            this.btn_StoreDtr.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr.TabIndex = 3;
            this.btn_StoreDtr.Text = "--> DTR";
            this.btn_StoreDtr.Click += new System.EventHandler(this.btn_StoreDtr_Click);
            //
            // btn_StoreDtr2
            //
            this.btn_StoreDtr2.Location = new System.Drawing.Point(216, 122);
            this.btn_StoreDtr2.Name = "btn_StoreDtr2";
            this.btn_StoreDtr2.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr2.TabIndex = 5;
            this.btn_StoreDtr2.Text = "--> DTR2";
            this.btn_StoreDtr2.Click += new System.EventHandler(this.btn_StoreDtr2_Click);
            //
            // btn_QueryDTR
            //
            this.btn_QueryDTR.Location = new System.Drawing.Point(12, 49);
            this.btn_QueryDTR.Name = "btn_QueryDTR";
            this.btn_QueryDTR.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR.TabIndex = 1;
            this.btn_QueryDTR.Text = "DTR?";
            this.btn_QueryDTR.Click += new System.EventHandler(this.btn_QueryDTR_Click);
            //
            // btn_QueryDTR2
            //
            this.btn_QueryDTR2.Location = new System.Drawing.Point(12, 122);
            this.btn_QueryDTR2.Name = "btn_QueryDTR2";
            this.btn_QueryDTR2.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR2.TabIndex = 3;
            this.btn_QueryDTR2.Text = "DTR2?";
            this.btn_QueryDTR2.Click += new System.EventHandler(this.btn_QueryDTR2_Click);
            //
            // btn_StoreLevelAsDtr
            //
            this.btn_StoreLevelAsDtr.Location = new System.Drawing.Point(216, 16);
            this.btn_StoreLevelAsDtr.Name = "btn_StoreLevelAsDtr";
            this.btn_StoreLevelAsDtr.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreLevelAsDtr.TabIndex = 0;
            this.btn_StoreLevelAsDtr.Text = "Level --> DTR";
            this.btn_StoreLevelAsDtr.Click += new System.EventHandler(this.btn_StoreLevelAsDtr_Click);
            //
            // btn_StoreDtr1
            //
            this.btn_StoreDtr1.Location = new System.Drawing.Point(216, 85);
            this.btn_StoreDtr1.Name = "btn_StoreDtr1";
            this.btn_StoreDtr1.Size = new System.Drawing.Size(92, 21);
            this.btn_StoreDtr1.TabIndex = 2;
            this.btn_StoreDtr1.Text = "--> DTR1";
            this.btn_StoreDtr1.Click += new System.EventHandler(this.btn_StoreDtr1_Click);
            //
            // label37
            //
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label37.Location = new System.Drawing.Point(8, 53);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(304, 12);
            this.label37.TabIndex = 89;
            //
            // btn_QueryDTR1
            //
            this.btn_QueryDTR1.Location = new System.Drawing.Point(12, 85);
            this.btn_QueryDTR1.Name = "btn_QueryDTR1";
            this.btn_QueryDTR1.Size = new System.Drawing.Size(92, 21);
            this.btn_QueryDTR1.TabIndex = 0;
            this.btn_QueryDTR1.Text = "DTR1?";
            this.btn_QueryDTR1.Click += new System.EventHandler(this.btn_QueryDTR1_Click);
            //
            // label50
            //
            this.label50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label50.Location = new System.Drawing.Point(8, 89);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(304, 12);
            this.label50.TabIndex = 89;
            //
            // label27
            //
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label27.Location = new System.Drawing.Point(212, 20);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(100, 12);
            this.label27.TabIndex = 90;
            //
            // label51
            //
            this.label51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label51.Location = new System.Drawing.Point(8, 126);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(304, 12);
            this.label51.TabIndex = 108;
            //
            // tabBitByte
            //
            this.tabBitByte.Controls.Add(this.groupBox20);
            this.tabBitByte.Controls.Add(this.groupBox_Universal);
            this.tabBitByte.Controls.Add(this.groupBox9);
            this.tabBitByte.Controls.Add(this.groupBox7);
            this.tabBitByte.Location = new System.Drawing.Point(4, 22);
            this.tabBitByte.Name = "tabBitByte";
            this.tabBitByte.Padding = new System.Windows.Forms.Padding(3);
            this.tabBitByte.Size = new System.Drawing.Size(428, 452);
            this.tabBitByte.TabIndex = 5;
            this.tabBitByte.Text = "Bit & Byte";
            this.tabBitByte.UseVisualStyleBackColor = true;
            //
            // groupBox20
            //
            this.groupBox20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox20.Controls.Add(this.btn_EnableDeviceType);
            this.groupBox20.Controls.Add(this.label10);
            this.groupBox20.Controls.Add(this.byteControl_DeviceType);
            this.groupBox20.Controls.Add(this.label2);
            this.groupBox20.Location = new System.Drawing.Point(8, 12);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(404, 60);
            this.groupBox20.TabIndex = 130;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Enable Device Type";
            //
            // btn_EnableDeviceType
            //
            this.btn_EnableDeviceType.Location = new System.Drawing.Point(220, 24);
            this.btn_EnableDeviceType.Name = "btn_EnableDeviceType";
            this.btn_EnableDeviceType.Size = new System.Drawing.Size(92, 21);
            this.btn_EnableDeviceType.TabIndex = 157;
            this.btn_EnableDeviceType.Text = "--> Enable Type";
            this.btn_EnableDeviceType.Click += new System.EventHandler(this.btn_EnableDeviceType_Click);
            //
            // label10
            //
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label10.Location = new System.Drawing.Point(8, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 21);
            this.label10.TabIndex = 156;
            this.label10.Text = "Type:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label2
            //
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label2.Location = new System.Drawing.Point(60, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 13);
            this.label2.TabIndex = 155;
            //
            // groupBox_Universal
            //
            this.groupBox_Universal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Universal.Controls.Add(this.long_UniversalStopbitHigh);
            this.groupBox_Universal.Controls.Add(this.long_UniversalStopbitLow);
            this.groupBox_Universal.Controls.Add(this.label52);
            this.groupBox_Universal.Controls.Add(this.label49);
            this.groupBox_Universal.Controls.Add(this.comboBox_UniversalBitSize);
            this.groupBox_Universal.Controls.Add(this.long_UniversalData);
            this.groupBox_Universal.Controls.Add(this.label31);
            this.groupBox_Universal.Controls.Add(this.label32);
            this.groupBox_Universal.Controls.Add(this.label33);
            this.groupBox_Universal.Controls.Add(this.btn_UniversalSendTwice);
            this.groupBox_Universal.Controls.Add(this.btn_UniversalSend);
            this.groupBox_Universal.Controls.Add(this.label35);
            this.groupBox_Universal.Controls.Add(this.label36);
            this.groupBox_Universal.Controls.Add(this.label38);
            this.groupBox_Universal.Controls.Add(this.label39);
            this.groupBox_Universal.Controls.Add(this.label46);
            this.groupBox_Universal.Controls.Add(this.label47);
            this.groupBox_Universal.Controls.Add(this.label53);
            this.groupBox_Universal.Location = new System.Drawing.Point(8, 252);
            this.groupBox_Universal.Name = "groupBox_Universal";
            this.groupBox_Universal.Size = new System.Drawing.Size(404, 135);
            this.groupBox_Universal.TabIndex = 129;
            this.groupBox_Universal.TabStop = false;
            this.groupBox_Universal.Text = "Universal";
            //
            // long_UniversalStopbitHigh
            //
            this.long_UniversalStopbitHigh.AutoSize = true;
            this.long_UniversalStopbitHigh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.long_UniversalStopbitHigh.Checked = true;
            this.long_UniversalStopbitHigh.Location = new System.Drawing.Point(92, 84);
            this.long_UniversalStopbitHigh.Name = "long_UniversalStopbitHigh";
            this.long_UniversalStopbitHigh.Size = new System.Drawing.Size(47, 17);
            this.long_UniversalStopbitHigh.TabIndex = 150;
            this.long_UniversalStopbitHigh.TabStop = true;
            this.long_UniversalStopbitHigh.Text = "High";
            this.long_UniversalStopbitHigh.UseVisualStyleBackColor = false;
            //
            // long_UniversalStopbitLow
            //
            this.long_UniversalStopbitLow.AutoSize = true;
            this.long_UniversalStopbitLow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.long_UniversalStopbitLow.Location = new System.Drawing.Point(92, 104);
            this.long_UniversalStopbitLow.Name = "long_UniversalStopbitLow";
            this.long_UniversalStopbitLow.Size = new System.Drawing.Size(45, 17);
            this.long_UniversalStopbitLow.TabIndex = 151;
            this.long_UniversalStopbitLow.Text = "Low";
            this.long_UniversalStopbitLow.UseVisualStyleBackColor = false;
            //
            // label52
            //
            this.label52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label52.Location = new System.Drawing.Point(64, 96);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(118, 13);
            this.label52.TabIndex = 153;
            //
            // label49
            //
            this.label49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label49.Location = new System.Drawing.Point(8, 92);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(56, 21);
            this.label49.TabIndex = 152;
            this.label49.Text = "Stopbit:";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // comboBox_UniversalBitSize
            //
            this.comboBox_UniversalBitSize.FormattingEnabled = true;
            this.comboBox_UniversalBitSize.Location = new System.Drawing.Point(80, 56);
            this.comboBox_UniversalBitSize.Name = "comboBox_UniversalBitSize";
            this.comboBox_UniversalBitSize.Size = new System.Drawing.Size(76, 21);
            this.comboBox_UniversalBitSize.TabIndex = 149;
            //
            // label31
            //
            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label31.Location = new System.Drawing.Point(212, 42);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(12, 48);
            this.label31.TabIndex = 146;
            //
            // label32
            //
            this.label32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label32.Location = new System.Drawing.Point(170, 29);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(12, 79);
            this.label32.TabIndex = 145;
            //
            // label33
            //
            this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label33.Location = new System.Drawing.Point(172, 60);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(52, 12);
            this.label33.TabIndex = 144;
            //
            // btn_UniversalSendTwice
            //
            this.btn_UniversalSendTwice.Location = new System.Drawing.Point(228, 74);
            this.btn_UniversalSendTwice.Name = "btn_UniversalSendTwice";
            this.btn_UniversalSendTwice.Size = new System.Drawing.Size(84, 22);
            this.btn_UniversalSendTwice.TabIndex = 3;
            this.btn_UniversalSendTwice.Text = "2 x --> Send";
            this.btn_UniversalSendTwice.Click += new System.EventHandler(this.btn_UniversalSendTwice_Click);
            //
            // btn_UniversalSend
            //
            this.btn_UniversalSend.Location = new System.Drawing.Point(228, 38);
            this.btn_UniversalSend.Name = "btn_UniversalSend";
            this.btn_UniversalSend.Size = new System.Drawing.Size(84, 21);
            this.btn_UniversalSend.TabIndex = 2;
            this.btn_UniversalSend.Text = "--> Send";
            this.btn_UniversalSend.Click += new System.EventHandler(this.btn_UniversalSend_Click);
            //
            // label35
            //
            this.label35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label35.Location = new System.Drawing.Point(8, 54);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(56, 21);
            this.label35.TabIndex = 111;
            this.label35.Text = "Bit Size:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label36
            //
            this.label36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label36.Location = new System.Drawing.Point(8, 24);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(56, 21);
            this.label36.TabIndex = 110;
            this.label36.Text = "Data:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label38
            //
            this.label38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label38.Location = new System.Drawing.Point(56, 29);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(118, 13);
            this.label38.TabIndex = 140;
            //
            // label39
            //
            this.label39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label39.Location = new System.Drawing.Point(56, 59);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(118, 13);
            this.label39.TabIndex = 141;
            //
            // label46
            //
            this.label46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label46.Location = new System.Drawing.Point(212, 42);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(104, 12);
            this.label46.TabIndex = 142;
            //
            // label47
            //
            this.label47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label47.Location = new System.Drawing.Point(212, 78);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(104, 12);
            this.label47.TabIndex = 143;
            //
            // label53
            //
            this.label53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label53.Location = new System.Drawing.Point(80, 84);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(60, 36);
            this.label53.TabIndex = 154;
            //
            // groupBox9
            //
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.combo_Priority);
            this.groupBox9.Controls.Add(this.byteControl_LowByte);
            this.groupBox9.Controls.Add(this.byteControl_HighByte);
            this.groupBox9.Controls.Add(this.label73);
            this.groupBox9.Controls.Add(this.label72);
            this.groupBox9.Controls.Add(this.label71);
            this.groupBox9.Controls.Add(this.btn_BitAktionTwice);
            this.groupBox9.Controls.Add(this.btn_BitAktion);
            this.groupBox9.Controls.Add(this.label55);
            this.groupBox9.Controls.Add(this.label56);
            this.groupBox9.Controls.Add(this.label67);
            this.groupBox9.Controls.Add(this.label68);
            this.groupBox9.Controls.Add(this.label69);
            this.groupBox9.Controls.Add(this.label70);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Location = new System.Drawing.Point(8, 80);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(404, 92);
            this.groupBox9.TabIndex = 128;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Command";
            //
            // label8
            //
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label8.Location = new System.Drawing.Point(324, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 21);
            this.label8.TabIndex = 129;
            this.label8.Text = "Priority:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label8.Visible = false;
            //
            // combo_Priority
            //
            this.combo_Priority.FormattingEnabled = true;
            this.combo_Priority.Items.AddRange(new object[] {
            "Default",
            "0",
            "1",
            "2",
            "3",
            "4"});
            this.combo_Priority.Location = new System.Drawing.Point(324, 57);
            this.combo_Priority.Name = "combo_Priority";
            this.combo_Priority.Size = new System.Drawing.Size(60, 21);
            this.combo_Priority.TabIndex = 129;
            this.combo_Priority.Text = "Default";
            this.combo_Priority.Visible = false;
            //
            // label73
            //
            this.label73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label73.Location = new System.Drawing.Point(212, 24);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(12, 48);
            this.label73.TabIndex = 146;
            //
            // label72
            //
            this.label72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label72.Location = new System.Drawing.Point(170, 29);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(12, 43);
            this.label72.TabIndex = 145;
            //
            // label71
            //
            this.label71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label71.Location = new System.Drawing.Point(172, 42);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(52, 12);
            this.label71.TabIndex = 144;
            //
            // btn_BitAktionTwice
            //
            this.btn_BitAktionTwice.Location = new System.Drawing.Point(228, 58);
            this.btn_BitAktionTwice.Name = "btn_BitAktionTwice";
            this.btn_BitAktionTwice.Size = new System.Drawing.Size(84, 22);
            this.btn_BitAktionTwice.TabIndex = 3;
            this.btn_BitAktionTwice.Text = "2 x --> Send";
            this.btn_BitAktionTwice.Click += new System.EventHandler(this.btn_BitAktionTwice_Click);
            //
            // btn_BitAktion
            //
            this.btn_BitAktion.Location = new System.Drawing.Point(228, 22);
            this.btn_BitAktion.Name = "btn_BitAktion";
            this.btn_BitAktion.Size = new System.Drawing.Size(84, 21);
            this.btn_BitAktion.TabIndex = 2;
            this.btn_BitAktion.Text = "--> Send";
            this.btn_BitAktion.Click += new System.EventHandler(this.btn_BitAktion_Click);
            //
            // label55
            //
            this.label55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label55.Location = new System.Drawing.Point(8, 54);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(56, 21);
            this.label55.TabIndex = 111;
            this.label55.Text = "LowByte:";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label56
            //
            this.label56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label56.Location = new System.Drawing.Point(8, 24);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(56, 21);
            this.label56.TabIndex = 110;
            this.label56.Text = "HighByte:";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // label67
            //
            this.label67.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label67.Location = new System.Drawing.Point(56, 29);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(118, 13);
            this.label67.TabIndex = 140;
            //
            // label68
            //
            this.label68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label68.Location = new System.Drawing.Point(56, 59);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(118, 13);
            this.label68.TabIndex = 141;
            //
            // label69
            //
            this.label69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label69.Location = new System.Drawing.Point(212, 24);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(104, 12);
            this.label69.TabIndex = 142;
            //
            // label70
            //
            this.label70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label70.Location = new System.Drawing.Point(212, 60);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(104, 12);
            this.label70.TabIndex = 143;
            //
            // label9
            //
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label9.Location = new System.Drawing.Point(348, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 43);
            this.label9.TabIndex = 147;
            this.label9.Visible = false;
            //
            // groupBox7
            //
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.jaNein_Antwort);
            this.groupBox7.Controls.Add(this.byteControl_Antwort);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Location = new System.Drawing.Point(8, 180);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(404, 60);
            this.groupBox7.TabIndex = 127;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Answer";
            //
            // label6
            //
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label6.Location = new System.Drawing.Point(16, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(192, 13);
            this.label6.TabIndex = 155;
            //
            // tab_Adressierung
            //
            this.tab_Adressierung.Controls.Add(this.groupBox11);
            this.tab_Adressierung.Controls.Add(this.groupBox10);
            this.tab_Adressierung.Controls.Add(this.groupBox13);
            this.tab_Adressierung.Controls.Add(this.groupBox14);
            this.tab_Adressierung.Location = new System.Drawing.Point(4, 22);
            this.tab_Adressierung.Name = "tab_Adressierung";
            this.tab_Adressierung.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Adressierung.Size = new System.Drawing.Size(428, 452);
            this.tab_Adressierung.TabIndex = 7;
            this.tab_Adressierung.Text = "Addressing";
            this.tab_Adressierung.UseVisualStyleBackColor = true;
            //
            // groupBox11
            //
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.Controls.Add(this.btn_PhysicalSelection);
            this.groupBox11.Controls.Add(this.byteControl_SpezShortAddress);
            this.groupBox11.Controls.Add(this.btn_AddressDel);
            this.groupBox11.Controls.Add(this.btn_AddSetShortAddress);
            this.groupBox11.Controls.Add(this.btn_AddQueryShortAddress);
            this.groupBox11.Controls.Add(this.label14);
            this.groupBox11.Controls.Add(this.label28);
            this.groupBox11.Location = new System.Drawing.Point(8, 348);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(392, 92);
            this.groupBox11.TabIndex = 173;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Short Address - EVG with (Random-Address = Search-Address) ";
            //
            // btn_PhysicalSelection
            //
            this.btn_PhysicalSelection.Location = new System.Drawing.Point(8, 56);
            this.btn_PhysicalSelection.Name = "btn_PhysicalSelection";
            this.btn_PhysicalSelection.Size = new System.Drawing.Size(104, 21);
            this.btn_PhysicalSelection.TabIndex = 111;
            this.btn_PhysicalSelection.Text = "Physical Selection";
            this.btn_PhysicalSelection.Visible = false;
            this.btn_PhysicalSelection.Click += new System.EventHandler(this.btn_PhysicalSelection_Click);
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
            // label28
            //
            this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label28.Location = new System.Drawing.Point(4, 60);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(112, 12);
            this.label28.TabIndex = 112;
            this.label28.Visible = false;
            //
            // groupBox10
            //
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.Controls.Add(this.byteControl_SearchAddL);
            this.groupBox10.Controls.Add(this.byteControl_SearchAddM);
            this.groupBox10.Controls.Add(this.byteControl_SearchAddH);
        }

        #endregion
    }
}
