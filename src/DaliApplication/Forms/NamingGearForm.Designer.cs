namespace DaliApplication.Forms
{
    partial class NamingGearForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            Common.DataItemDiscriptorList dataItemDiscriptorList2 = new Common.DataItemDiscriptorList();
            Common.DataItemDiscriptorList dataItemDiscriptorList3 = new Common.DataItemDiscriptorList();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.checkBox_FilterNotGrouped = new System.Windows.Forms.CheckBox();
            this.btn_ChainForward = new System.Windows.Forms.Button();
            this.checkBox_FilterNotRenamed = new System.Windows.Forms.CheckBox();
            this.label_ChainSpeed = new System.Windows.Forms.Label();
            this.comboBox_ChainSpeed = new System.Windows.Forms.ComboBox();
            this.radioButton_Filter_D = new System.Windows.Forms.RadioButton();
            this.radioButton_Filter_C = new System.Windows.Forms.RadioButton();
            this.radioButton_Filter_B = new System.Windows.Forms.RadioButton();
            this.radioButton_Filter_A = new System.Windows.Forms.RadioButton();
            this.radioButton_FilterAllPorts = new System.Windows.Forms.RadioButton();
            this.btn_ChainStart = new System.Windows.Forms.Button();
            this.btn_ChainBack = new System.Windows.Forms.Button();
            this.btn_ChainStop = new System.Windows.Forms.Button();
            this.groupBox_Filter = new System.Windows.Forms.GroupBox();
            this.comboBox_GTIN = new System.Windows.Forms.ComboBox();
            this.checkBox_FilterOnlyNotMerged = new System.Windows.Forms.CheckBox();
            this.labelControl_Gtin = new Common.Controls.LabelControl();
            this.btn_Rename = new System.Windows.Forms.Button();
            this.groupBox_BlinkChain = new System.Windows.Forms.GroupBox();
            this.btn_OpenOptionDialog = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Name = new System.Windows.Forms.TabPage();
            this.btn_ChangeShortAddress = new System.Windows.Forms.Button();
            this.labelControl_DaliShortAddress = new Common.Controls.LabelControl();
            this.comboBox_ShortAddress = new System.Windows.Forms.ComboBox();
            this.comboBox_SelectGear = new System.Windows.Forms.ComboBox();
            this.Label_Rename = new Common.Controls.LabelControl();
            this.tabPage_Merge = new System.Windows.Forms.TabPage();
            this.checkBox_DummyDevice = new System.Windows.Forms.CheckBox();
            this.label_FilterZone = new System.Windows.Forms.Label();
            this.comboBox_FilterRegions = new System.Windows.Forms.ComboBox();
            this.btn_Merge = new System.Windows.Forms.Button();
            this.baseListControl_Replace = new Common.Controls.BaseListControl();
            this.tabPage_Groups = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_MoveToGroup = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.radioButton_RgbMix = new System.Windows.Forms.RadioButton();
            this.radioButton_MiredMix = new System.Windows.Forms.RadioButton();
            this.radioButton_Group = new System.Windows.Forms.RadioButton();
            this.baseListControl_Group = new Common.Controls.BaseListControl();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelControl_Action = new Common.Controls.LabelControl();
            this.labelControl_ListGear = new Common.Controls.LabelControl();
            this.baseListControl_Gear = new Common.Controls.BaseListControl();
            this.groupBox_Filter.SuspendLayout();
            this.groupBox_BlinkChain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage_Name.SuspendLayout();
            this.tabPage_Merge.SuspendLayout();
            this.tabPage_Groups.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(405, 597);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(221, 54);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // checkBox_FilterNotGrouped
            // 
            this.checkBox_FilterNotGrouped.AutoSize = true;
            this.checkBox_FilterNotGrouped.Location = new System.Drawing.Point(11, 110);
            this.checkBox_FilterNotGrouped.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_FilterNotGrouped.Name = "checkBox_FilterNotGrouped";
            this.checkBox_FilterNotGrouped.Size = new System.Drawing.Size(132, 21);
            this.checkBox_FilterNotGrouped.TabIndex = 42;
            this.checkBox_FilterNotGrouped.Text = "Only ungrouped";
            this.checkBox_FilterNotGrouped.UseVisualStyleBackColor = true;
            this.checkBox_FilterNotGrouped.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // btn_ChainForward
            // 
            this.btn_ChainForward.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainForward.Location = new System.Drawing.Point(185, 85);
            this.btn_ChainForward.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainForward.Name = "btn_ChainForward";
            this.btn_ChainForward.Size = new System.Drawing.Size(43, 54);
            this.btn_ChainForward.TabIndex = 40;
            this.btn_ChainForward.Text = ">>";
            this.btn_ChainForward.UseVisualStyleBackColor = false;
            this.btn_ChainForward.Click += new System.EventHandler(this.btn_ChainForward_Click);
            // 
            // checkBox_FilterNotRenamed
            // 
            this.checkBox_FilterNotRenamed.AutoSize = true;
            this.checkBox_FilterNotRenamed.Location = new System.Drawing.Point(11, 82);
            this.checkBox_FilterNotRenamed.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_FilterNotRenamed.Name = "checkBox_FilterNotRenamed";
            this.checkBox_FilterNotRenamed.Size = new System.Drawing.Size(143, 21);
            this.checkBox_FilterNotRenamed.TabIndex = 39;
            this.checkBox_FilterNotRenamed.Text = "Only not renamed";
            this.checkBox_FilterNotRenamed.UseVisualStyleBackColor = true;
            this.checkBox_FilterNotRenamed.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // label_ChainSpeed
            // 
            this.label_ChainSpeed.AutoSize = true;
            this.label_ChainSpeed.Location = new System.Drawing.Point(7, 153);
            this.label_ChainSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ChainSpeed.Name = "label_ChainSpeed";
            this.label_ChainSpeed.Size = new System.Drawing.Size(72, 17);
            this.label_ChainSpeed.TabIndex = 38;
            this.label_ChainSpeed.Text = "Speed [s]:";
            // 
            // comboBox_ChainSpeed
            // 
            this.comboBox_ChainSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ChainSpeed.FormattingEnabled = true;
            this.comboBox_ChainSpeed.Location = new System.Drawing.Point(11, 172);
            this.comboBox_ChainSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_ChainSpeed.Name = "comboBox_ChainSpeed";
            this.comboBox_ChainSpeed.Size = new System.Drawing.Size(116, 24);
            this.comboBox_ChainSpeed.TabIndex = 37;
            this.comboBox_ChainSpeed.SelectedIndexChanged += new System.EventHandler(this.comboBox_ChainSpeed_SelectedIndexChanged);
            // 
            // radioButton_Filter_D
            // 
            this.radioButton_Filter_D.AutoSize = true;
            this.radioButton_Filter_D.Location = new System.Drawing.Point(155, 48);
            this.radioButton_Filter_D.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_D.Name = "radioButton_Filter_D";
            this.radioButton_Filter_D.Size = new System.Drawing.Size(39, 21);
            this.radioButton_Filter_D.TabIndex = 36;
            this.radioButton_Filter_D.TabStop = true;
            this.radioButton_Filter_D.Text = "D";
            this.radioButton_Filter_D.UseVisualStyleBackColor = true;
            this.radioButton_Filter_D.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_Filter_C
            // 
            this.radioButton_Filter_C.AutoSize = true;
            this.radioButton_Filter_C.Location = new System.Drawing.Point(107, 48);
            this.radioButton_Filter_C.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_C.Name = "radioButton_Filter_C";
            this.radioButton_Filter_C.Size = new System.Drawing.Size(38, 21);
            this.radioButton_Filter_C.TabIndex = 35;
            this.radioButton_Filter_C.TabStop = true;
            this.radioButton_Filter_C.Text = "C";
            this.radioButton_Filter_C.UseVisualStyleBackColor = true;
            this.radioButton_Filter_C.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_Filter_B
            // 
            this.radioButton_Filter_B.AutoSize = true;
            this.radioButton_Filter_B.Location = new System.Drawing.Point(59, 48);
            this.radioButton_Filter_B.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_B.Name = "radioButton_Filter_B";
            this.radioButton_Filter_B.Size = new System.Drawing.Size(38, 21);
            this.radioButton_Filter_B.TabIndex = 34;
            this.radioButton_Filter_B.TabStop = true;
            this.radioButton_Filter_B.Text = "B";
            this.radioButton_Filter_B.UseVisualStyleBackColor = true;
            this.radioButton_Filter_B.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_Filter_A
            // 
            this.radioButton_Filter_A.AutoSize = true;
            this.radioButton_Filter_A.Location = new System.Drawing.Point(11, 48);
            this.radioButton_Filter_A.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Filter_A.Name = "radioButton_Filter_A";
            this.radioButton_Filter_A.Size = new System.Drawing.Size(38, 21);
            this.radioButton_Filter_A.TabIndex = 33;
            this.radioButton_Filter_A.TabStop = true;
            this.radioButton_Filter_A.Text = "A";
            this.radioButton_Filter_A.UseVisualStyleBackColor = true;
            this.radioButton_Filter_A.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // radioButton_FilterAllPorts
            // 
            this.radioButton_FilterAllPorts.AutoSize = true;
            this.radioButton_FilterAllPorts.Checked = true;
            this.radioButton_FilterAllPorts.Location = new System.Drawing.Point(11, 23);
            this.radioButton_FilterAllPorts.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_FilterAllPorts.Name = "radioButton_FilterAllPorts";
            this.radioButton_FilterAllPorts.Size = new System.Drawing.Size(81, 21);
            this.radioButton_FilterAllPorts.TabIndex = 32;
            this.radioButton_FilterAllPorts.TabStop = true;
            this.radioButton_FilterAllPorts.Text = "All Ports";
            this.radioButton_FilterAllPorts.UseVisualStyleBackColor = true;
            this.radioButton_FilterAllPorts.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // btn_ChainStart
            // 
            this.btn_ChainStart.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainStart.Location = new System.Drawing.Point(12, 23);
            this.btn_ChainStart.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainStart.Name = "btn_ChainStart";
            this.btn_ChainStart.Size = new System.Drawing.Size(216, 54);
            this.btn_ChainStart.TabIndex = 29;
            this.btn_ChainStart.Text = "Start";
            this.btn_ChainStart.UseVisualStyleBackColor = false;
            this.btn_ChainStart.Click += new System.EventHandler(this.btn_ChainStart_Click);
            // 
            // btn_ChainBack
            // 
            this.btn_ChainBack.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainBack.Location = new System.Drawing.Point(12, 85);
            this.btn_ChainBack.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainBack.Name = "btn_ChainBack";
            this.btn_ChainBack.Size = new System.Drawing.Size(43, 54);
            this.btn_ChainBack.TabIndex = 31;
            this.btn_ChainBack.Text = "<<";
            this.btn_ChainBack.UseVisualStyleBackColor = false;
            this.btn_ChainBack.Click += new System.EventHandler(this.btn_ChainBack_Click);
            // 
            // btn_ChainStop
            // 
            this.btn_ChainStop.BackColor = System.Drawing.Color.Transparent;
            this.btn_ChainStop.Location = new System.Drawing.Point(61, 85);
            this.btn_ChainStop.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChainStop.Name = "btn_ChainStop";
            this.btn_ChainStop.Size = new System.Drawing.Size(117, 54);
            this.btn_ChainStop.TabIndex = 30;
            this.btn_ChainStop.Text = "Stop";
            this.btn_ChainStop.UseVisualStyleBackColor = false;
            this.btn_ChainStop.Click += new System.EventHandler(this.btn_ChainStop_Click);
            // 
            // groupBox_Filter
            // 
            this.groupBox_Filter.Controls.Add(this.comboBox_GTIN);
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterOnlyNotMerged);
            this.groupBox_Filter.Controls.Add(this.labelControl_Gtin);
            this.groupBox_Filter.Controls.Add(this.radioButton_FilterAllPorts);
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterNotGrouped);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_A);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_B);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_C);
            this.groupBox_Filter.Controls.Add(this.checkBox_FilterNotRenamed);
            this.groupBox_Filter.Controls.Add(this.radioButton_Filter_D);
            this.groupBox_Filter.Location = new System.Drawing.Point(333, 73);
            this.groupBox_Filter.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Filter.Name = "groupBox_Filter";
            this.groupBox_Filter.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Filter.Size = new System.Drawing.Size(241, 228);
            this.groupBox_Filter.TabIndex = 43;
            this.groupBox_Filter.TabStop = false;
            this.groupBox_Filter.Text = "Filter";
            // 
            // comboBox_GTIN
            // 
            this.comboBox_GTIN.FormattingEnabled = true;
            this.comboBox_GTIN.Location = new System.Drawing.Point(8, 196);
            this.comboBox_GTIN.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_GTIN.Name = "comboBox_GTIN";
            this.comboBox_GTIN.Size = new System.Drawing.Size(225, 24);
            this.comboBox_GTIN.TabIndex = 61;
            this.comboBox_GTIN.SelectedIndexChanged += new System.EventHandler(this.comboBox_GTIN_SelectedIndexChanged);
            // 
            // checkBox_FilterOnlyNotMerged
            // 
            this.checkBox_FilterOnlyNotMerged.AutoSize = true;
            this.checkBox_FilterOnlyNotMerged.Location = new System.Drawing.Point(11, 138);
            this.checkBox_FilterOnlyNotMerged.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_FilterOnlyNotMerged.Name = "checkBox_FilterOnlyNotMerged";
            this.checkBox_FilterOnlyNotMerged.Size = new System.Drawing.Size(135, 21);
            this.checkBox_FilterOnlyNotMerged.TabIndex = 43;
            this.checkBox_FilterOnlyNotMerged.Text = "Only not merged";
            this.checkBox_FilterOnlyNotMerged.UseVisualStyleBackColor = true;
            this.checkBox_FilterOnlyNotMerged.Click += new System.EventHandler(this.checkBox_Filter_Click);
            // 
            // labelControl_Gtin
            // 
            this.labelControl_Gtin.AutoSize = true;
            this.labelControl_Gtin.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Gtin.Location = new System.Drawing.Point(9, 179);
            this.labelControl_Gtin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Gtin.Name = "labelControl_Gtin";
            this.labelControl_Gtin.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_Gtin.SaveEnabled = true;
            this.labelControl_Gtin.Size = new System.Drawing.Size(137, 17);
            this.labelControl_Gtin.TabIndex = 60;
            this.labelControl_Gtin.Text = "GTIN/Product name:";
            this.labelControl_Gtin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Rename
            // 
            this.btn_Rename.Enabled = false;
            this.btn_Rename.Location = new System.Drawing.Point(327, 53);
            this.btn_Rename.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Rename.Name = "btn_Rename";
            this.btn_Rename.Size = new System.Drawing.Size(53, 25);
            this.btn_Rename.TabIndex = 46;
            this.btn_Rename.Text = "OK";
            this.btn_Rename.UseVisualStyleBackColor = true;
            this.btn_Rename.Click += new System.EventHandler(this.btn_Rename_Click);
            // 
            // groupBox_BlinkChain
            // 
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainStart);
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainStop);
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainBack);
            this.groupBox_BlinkChain.Controls.Add(this.comboBox_ChainSpeed);
            this.groupBox_BlinkChain.Controls.Add(this.label_ChainSpeed);
            this.groupBox_BlinkChain.Controls.Add(this.btn_ChainForward);
            this.groupBox_BlinkChain.Location = new System.Drawing.Point(333, 309);
            this.groupBox_BlinkChain.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_BlinkChain.Name = "groupBox_BlinkChain";
            this.groupBox_BlinkChain.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_BlinkChain.Size = new System.Drawing.Size(241, 213);
            this.groupBox_BlinkChain.TabIndex = 47;
            this.groupBox_BlinkChain.TabStop = false;
            // 
            // btn_OpenOptionDialog
            // 
            this.btn_OpenOptionDialog.BackColor = System.Drawing.Color.Transparent;
            this.btn_OpenOptionDialog.Image = global::DaliProfessional_v3.Properties.Resources.Button_Config;
            this.btn_OpenOptionDialog.Location = new System.Drawing.Point(504, 31);
            this.btn_OpenOptionDialog.Margin = new System.Windows.Forms.Padding(4);
            this.btn_OpenOptionDialog.Name = "btn_OpenOptionDialog";
            this.btn_OpenOptionDialog.Size = new System.Drawing.Size(71, 34);
            this.btn_OpenOptionDialog.TabIndex = 41;
            this.btn_OpenOptionDialog.UseVisualStyleBackColor = false;
            this.btn_OpenOptionDialog.Click += new System.EventHandler(this.btn_OpenOptionDialog_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_Name);
            this.tabControl1.Controls.Add(this.tabPage_Merge);
            this.tabControl1.Controls.Add(this.tabPage_Groups);
            this.tabControl1.Location = new System.Drawing.Point(604, 33);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(413, 529);
            this.tabControl1.TabIndex = 48;
            // 
            // tabPage_Name
            // 
            this.tabPage_Name.Controls.Add(this.btn_ChangeShortAddress);
            this.tabPage_Name.Controls.Add(this.labelControl_DaliShortAddress);
            this.tabPage_Name.Controls.Add(this.comboBox_ShortAddress);
            this.tabPage_Name.Controls.Add(this.comboBox_SelectGear);
            this.tabPage_Name.Controls.Add(this.btn_Rename);
            this.tabPage_Name.Controls.Add(this.Label_Rename);
            this.tabPage_Name.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Name.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Name.Name = "tabPage_Name";
            this.tabPage_Name.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Name.Size = new System.Drawing.Size(405, 500);
            this.tabPage_Name.TabIndex = 0;
            this.tabPage_Name.Text = "Device Name";
            this.tabPage_Name.UseVisualStyleBackColor = true;
            // 
            // btn_ChangeShortAddress
            // 
            this.btn_ChangeShortAddress.Enabled = false;
            this.btn_ChangeShortAddress.Location = new System.Drawing.Point(93, 116);
            this.btn_ChangeShortAddress.Margin = new System.Windows.Forms.Padding(4);
            this.btn_ChangeShortAddress.Name = "btn_ChangeShortAddress";
            this.btn_ChangeShortAddress.Size = new System.Drawing.Size(65, 25);
            this.btn_ChangeShortAddress.TabIndex = 59;
            this.btn_ChangeShortAddress.Text = "Change";
            this.btn_ChangeShortAddress.UseVisualStyleBackColor = true;
            this.btn_ChangeShortAddress.Click += new System.EventHandler(this.btn_ChangeShortAddress_Click);
            // 
            // labelControl_DaliShortAddress
            // 
            this.labelControl_DaliShortAddress.AutoSize = true;
            this.labelControl_DaliShortAddress.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_DaliShortAddress.Location = new System.Drawing.Point(24, 98);
            this.labelControl_DaliShortAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_DaliShortAddress.Name = "labelControl_DaliShortAddress";
            this.labelControl_DaliShortAddress.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_DaliShortAddress.SaveEnabled = true;
            this.labelControl_DaliShortAddress.Size = new System.Drawing.Size(136, 17);
            this.labelControl_DaliShortAddress.TabIndex = 58;
            this.labelControl_DaliShortAddress.Text = "DALI Short Address:";
            this.labelControl_DaliShortAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShortAddress
            // 
            this.comboBox_ShortAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShortAddress.FormattingEnabled = true;
            this.comboBox_ShortAddress.Location = new System.Drawing.Point(26, 119);
            this.comboBox_ShortAddress.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_ShortAddress.Name = "comboBox_ShortAddress";
            this.comboBox_ShortAddress.Size = new System.Drawing.Size(59, 24);
            this.comboBox_ShortAddress.TabIndex = 57;
            this.comboBox_ShortAddress.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShortAddress_SelectedIndexChanged);
            // 
            // comboBox_SelectGear
            // 
            this.comboBox_SelectGear.FormattingEnabled = true;
            this.comboBox_SelectGear.Location = new System.Drawing.Point(27, 53);
            this.comboBox_SelectGear.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_SelectGear.Name = "comboBox_SelectGear";
            this.comboBox_SelectGear.Size = new System.Drawing.Size(281, 24);
            this.comboBox_SelectGear.TabIndex = 56;
            this.comboBox_SelectGear.TextChanged += new System.EventHandler(this.comboBox_SelectGear_TextChanged);
            this.comboBox_SelectGear.Enter += new System.EventHandler(this.comboBox_SelectGear_Enter);
            this.comboBox_SelectGear.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox_SelectGear_KeyUp);
            this.comboBox_SelectGear.Leave += new System.EventHandler(this.comboBox_SelectGear_Leave);
            // 
            // Label_Rename
            // 
            this.Label_Rename.AutoSize = true;
            this.Label_Rename.BackColor = System.Drawing.Color.Transparent;
            this.Label_Rename.Location = new System.Drawing.Point(24, 36);
            this.Label_Rename.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label_Rename.Name = "Label_Rename";
            this.Label_Rename.SaveBackColor = System.Drawing.Color.Transparent;
            this.Label_Rename.SaveEnabled = true;
            this.Label_Rename.Size = new System.Drawing.Size(65, 17);
            this.Label_Rename.TabIndex = 45;
            this.Label_Rename.Text = "Rename:";
            this.Label_Rename.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage_Merge
            // 
            this.tabPage_Merge.Controls.Add(this.checkBox_DummyDevice);
            this.tabPage_Merge.Controls.Add(this.label_FilterZone);
            this.tabPage_Merge.Controls.Add(this.comboBox_FilterRegions);
            this.tabPage_Merge.Controls.Add(this.btn_Merge);
            this.tabPage_Merge.Controls.Add(this.baseListControl_Replace);
            this.tabPage_Merge.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Merge.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Merge.Name = "tabPage_Merge";
            this.tabPage_Merge.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Merge.Size = new System.Drawing.Size(405, 500);
            this.tabPage_Merge.TabIndex = 1;
            this.tabPage_Merge.Text = "Merge";
            this.tabPage_Merge.UseVisualStyleBackColor = true;
            // 
            // checkBox_DummyDevice
            // 
            this.checkBox_DummyDevice.AutoSize = true;
            this.checkBox_DummyDevice.Location = new System.Drawing.Point(8, 21);
            this.checkBox_DummyDevice.Name = "checkBox_DummyDevice";
            this.checkBox_DummyDevice.Size = new System.Drawing.Size(132, 21);
            this.checkBox_DummyDevice.TabIndex = 17;
            this.checkBox_DummyDevice.Text = "Dummy-Devices";
            this.checkBox_DummyDevice.UseVisualStyleBackColor = true;
            this.checkBox_DummyDevice.Visible = false;
            this.checkBox_DummyDevice.Click += new System.EventHandler(this.checkBox_DummyDevice_Click);
            // 
            // label_FilterZone
            // 
            this.label_FilterZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_FilterZone.Location = new System.Drawing.Point(79, 18);
            this.label_FilterZone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_FilterZone.Name = "label_FilterZone";
            this.label_FilterZone.Size = new System.Drawing.Size(103, 26);
            this.label_FilterZone.TabIndex = 16;
            this.label_FilterZone.Text = "Filter Zonen:";
            this.label_FilterZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_FilterRegions
            // 
            this.comboBox_FilterRegions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_FilterRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FilterRegions.FormattingEnabled = true;
            this.comboBox_FilterRegions.Location = new System.Drawing.Point(189, 18);
            this.comboBox_FilterRegions.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_FilterRegions.Name = "comboBox_FilterRegions";
            this.comboBox_FilterRegions.Size = new System.Drawing.Size(204, 24);
            this.comboBox_FilterRegions.TabIndex = 15;
            this.comboBox_FilterRegions.SelectedIndexChanged += new System.EventHandler(this.comboBox_FilterRegions_SelectedIndexChanged);
            // 
            // btn_Merge
            // 
            this.btn_Merge.Location = new System.Drawing.Point(8, 54);
            this.btn_Merge.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Merge.Name = "btn_Merge";
            this.btn_Merge.Size = new System.Drawing.Size(40, 434);
            this.btn_Merge.TabIndex = 14;
            this.btn_Merge.Text = ">>";
            this.btn_Merge.UseVisualStyleBackColor = true;
            this.btn_Merge.Click += new System.EventHandler(this.btn_Merge_Click);
            // 
            // baseListControl_Replace
            // 
            this.baseListControl_Replace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Replace.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Replace.BlockGoAutoToTheFirstLine = true;
            dataItemDiscriptorList1.AllReadOnly = false;
            this.baseListControl_Replace.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Replace.DiagnosticName = "NamingGearForm_Merge";
            this.baseListControl_Replace.DragEnabled = false;
            this.baseListControl_Replace.Element = null;
            this.baseListControl_Replace.FirstItemVisible = false;
            this.baseListControl_Replace.FixTextColor = false;
            this.baseListControl_Replace.IndexVisible = false;
            this.baseListControl_Replace.Location = new System.Drawing.Point(56, 54);
            this.baseListControl_Replace.Margin = new System.Windows.Forms.Padding(4);
            this.baseListControl_Replace.MenuVisible = true;
            this.baseListControl_Replace.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Replace.MultiSelect = false;
            this.baseListControl_Replace.Name = "baseListControl_Replace";
            this.baseListControl_Replace.SelectElement = null;
            this.baseListControl_Replace.Size = new System.Drawing.Size(339, 434);
            this.baseListControl_Replace.TabIndex = 10;
            this.baseListControl_Replace.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Replace.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Replace_OnSelectionChange);
            // 
            // tabPage_Groups
            // 
            this.tabPage_Groups.Controls.Add(this.label2);
            this.tabPage_Groups.Controls.Add(this.btn_MoveToGroup);
            this.tabPage_Groups.Controls.Add(this.btn_Add);
            this.tabPage_Groups.Controls.Add(this.radioButton_RgbMix);
            this.tabPage_Groups.Controls.Add(this.radioButton_MiredMix);
            this.tabPage_Groups.Controls.Add(this.radioButton_Group);
            this.tabPage_Groups.Controls.Add(this.baseListControl_Group);
            this.tabPage_Groups.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Groups.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_Groups.Name = "tabPage_Groups";
            this.tabPage_Groups.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_Groups.Size = new System.Drawing.Size(405, 500);
            this.tabPage_Groups.TabIndex = 2;
            this.tabPage_Groups.Text = "Group";
            this.tabPage_Groups.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(353, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 47);
            this.label2.TabIndex = 14;
            // 
            // btn_MoveToGroup
            // 
            this.btn_MoveToGroup.Enabled = false;
            this.btn_MoveToGroup.Location = new System.Drawing.Point(8, 54);
            this.btn_MoveToGroup.Margin = new System.Windows.Forms.Padding(4);
            this.btn_MoveToGroup.Name = "btn_MoveToGroup";
            this.btn_MoveToGroup.Size = new System.Drawing.Size(40, 436);
            this.btn_MoveToGroup.TabIndex = 13;
            this.btn_MoveToGroup.Text = ">>";
            this.btn_MoveToGroup.UseVisualStyleBackColor = true;
            this.btn_MoveToGroup.Click += new System.EventHandler(this.btn_MoveToGroup_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Add.Location = new System.Drawing.Point(363, 15);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(32, 27);
            this.btn_Add.TabIndex = 12;
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // radioButton_RgbMix
            // 
            this.radioButton_RgbMix.AutoSize = true;
            this.radioButton_RgbMix.Location = new System.Drawing.Point(235, 18);
            this.radioButton_RgbMix.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_RgbMix.Name = "radioButton_RgbMix";
            this.radioButton_RgbMix.Size = new System.Drawing.Size(59, 21);
            this.radioButton_RgbMix.TabIndex = 2;
            this.radioButton_RgbMix.Text = "RGB";
            this.radioButton_RgbMix.UseVisualStyleBackColor = true;
            this.radioButton_RgbMix.Click += new System.EventHandler(this.radioButton_Group_Click);
            // 
            // radioButton_MiredMix
            // 
            this.radioButton_MiredMix.AutoSize = true;
            this.radioButton_MiredMix.Location = new System.Drawing.Point(100, 18);
            this.radioButton_MiredMix.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_MiredMix.Name = "radioButton_MiredMix";
            this.radioButton_MiredMix.Size = new System.Drawing.Size(121, 21);
            this.radioButton_MiredMix.TabIndex = 1;
            this.radioButton_MiredMix.Text = "Tunable White";
            this.radioButton_MiredMix.UseVisualStyleBackColor = true;
            this.radioButton_MiredMix.Click += new System.EventHandler(this.radioButton_Group_Click);
            // 
            // radioButton_Group
            // 
            this.radioButton_Group.AutoSize = true;
            this.radioButton_Group.Checked = true;
            this.radioButton_Group.Location = new System.Drawing.Point(20, 18);
            this.radioButton_Group.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton_Group.Name = "radioButton_Group";
            this.radioButton_Group.Size = new System.Drawing.Size(69, 21);
            this.radioButton_Group.TabIndex = 0;
            this.radioButton_Group.TabStop = true;
            this.radioButton_Group.Text = "Group";
            this.radioButton_Group.UseVisualStyleBackColor = true;
            this.radioButton_Group.Click += new System.EventHandler(this.radioButton_Group_Click);
            // 
            // baseListControl_Group
            // 
            this.baseListControl_Group.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Group.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Group.BlockGoAutoToTheFirstLine = true;
            dataItemDiscriptorList2.AllReadOnly = false;
            this.baseListControl_Group.DataItemList = dataItemDiscriptorList2;
            this.baseListControl_Group.DiagnosticName = "NamingGearForm_Group";
            this.baseListControl_Group.DragEnabled = false;
            this.baseListControl_Group.Element = null;
            this.baseListControl_Group.FirstItemVisible = false;
            this.baseListControl_Group.FixTextColor = false;
            this.baseListControl_Group.IndexVisible = false;
            this.baseListControl_Group.ListContextMenuStrip = null;
            this.baseListControl_Group.Location = new System.Drawing.Point(56, 54);
            this.baseListControl_Group.Margin = new System.Windows.Forms.Padding(4);
            this.baseListControl_Group.MenuVisible = false;
            this.baseListControl_Group.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Group.MultiSelect = false;
            this.baseListControl_Group.Name = "baseListControl_Group";
            this.baseListControl_Group.SelectElement = null;
            this.baseListControl_Group.Size = new System.Drawing.Size(339, 436);
            this.baseListControl_Group.TabIndex = 11;
            this.baseListControl_Group.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Group.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Group_OnSelectionChange);
            this.baseListControl_Group.OnDoubleClickSelectionChange += new Common.Controls.DoubleClickSelectionChangeEventHandler(this.baseListControl_Group_OnDoubleClickSelectionChange);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.RoyalBlue;
            this.label3.Location = new System.Drawing.Point(591, -1);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(1, 577);
            this.label3.TabIndex = 51;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.RoyalBlue;
            this.label4.Location = new System.Drawing.Point(-1, 575);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1032, 1);
            this.label4.TabIndex = 52;
            // 
            // labelControl_Action
            // 
            this.labelControl_Action.AutoSize = true;
            this.labelControl_Action.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Action.Location = new System.Drawing.Point(600, 11);
            this.labelControl_Action.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_Action.Name = "labelControl_Action";
            this.labelControl_Action.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_Action.SaveEnabled = true;
            this.labelControl_Action.Size = new System.Drawing.Size(51, 17);
            this.labelControl_Action.TabIndex = 50;
            this.labelControl_Action.Text = "Action:";
            // 
            // labelControl_ListGear
            // 
            this.labelControl_ListGear.AutoSize = true;
            this.labelControl_ListGear.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_ListGear.Location = new System.Drawing.Point(16, 11);
            this.labelControl_ListGear.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_ListGear.Name = "labelControl_ListGear";
            this.labelControl_ListGear.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_ListGear.SaveEnabled = true;
            this.labelControl_ListGear.Size = new System.Drawing.Size(129, 17);
            this.labelControl_ListGear.TabIndex = 49;
            this.labelControl_ListGear.Text = "Devices to localise:";
            // 
            // baseListControl_Gear
            // 
            this.baseListControl_Gear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.baseListControl_Gear.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Gear.BlockGoAutoToTheFirstLine = false;
            dataItemDiscriptorList3.AllReadOnly = false;
            this.baseListControl_Gear.DataItemList = dataItemDiscriptorList3;
            this.baseListControl_Gear.DiagnosticName = "NamingGearForm_Gear";
            this.baseListControl_Gear.DragEnabled = false;
            this.baseListControl_Gear.Element = null;
            this.baseListControl_Gear.FirstItemVisible = true;
            this.baseListControl_Gear.FixTextColor = false;
            this.baseListControl_Gear.IndexVisible = false;
            this.baseListControl_Gear.Location = new System.Drawing.Point(16, 31);
            this.baseListControl_Gear.Margin = new System.Windows.Forms.Padding(4);
            this.baseListControl_Gear.MenuVisible = true;
            this.baseListControl_Gear.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Gear.MultiSelect = false;
            this.baseListControl_Gear.Name = "baseListControl_Gear";
            this.baseListControl_Gear.SelectElement = null;
            this.baseListControl_Gear.Size = new System.Drawing.Size(307, 532);
            this.baseListControl_Gear.TabIndex = 10;
            this.baseListControl_Gear.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Gear.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Gear_OnSelectionChange);
            // 
            // NamingGearForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1025, 666);
            this.ControlBox = false;
            this.Controls.Add(this.btn_OpenOptionDialog);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelControl_Action);
            this.Controls.Add(this.labelControl_ListGear);
            this.Controls.Add(this.groupBox_BlinkChain);
            this.Controls.Add(this.groupBox_Filter);
            this.Controls.Add(this.baseListControl_Gear);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NamingGearForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gear Lokalisation";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NamingGearForm_FormClosed);
            this.Load += new System.EventHandler(this.NamingGearForm_Load);
            this.groupBox_Filter.ResumeLayout(false);
            this.groupBox_Filter.PerformLayout();
            this.groupBox_BlinkChain.ResumeLayout(false);
            this.groupBox_BlinkChain.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Name.ResumeLayout(false);
            this.tabPage_Name.PerformLayout();
            this.tabPage_Merge.ResumeLayout(false);
            this.tabPage_Merge.PerformLayout();
            this.tabPage_Groups.ResumeLayout(false);
            this.tabPage_Groups.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private Common.Controls.BaseListControl baseListControl_Gear;
        private System.Windows.Forms.CheckBox checkBox_FilterNotGrouped;
        private System.Windows.Forms.Button btn_ChainForward;
        private System.Windows.Forms.CheckBox checkBox_FilterNotRenamed;
        private System.Windows.Forms.Label label_ChainSpeed;
        private System.Windows.Forms.ComboBox comboBox_ChainSpeed;
        private System.Windows.Forms.RadioButton radioButton_Filter_D;
        private System.Windows.Forms.RadioButton radioButton_Filter_C;
        private System.Windows.Forms.RadioButton radioButton_Filter_B;
        private System.Windows.Forms.RadioButton radioButton_Filter_A;
        private System.Windows.Forms.RadioButton radioButton_FilterAllPorts;
        private System.Windows.Forms.Button btn_ChainStart;
        private System.Windows.Forms.Button btn_ChainBack;
        private System.Windows.Forms.Button btn_ChainStop;
        private System.Windows.Forms.GroupBox groupBox_Filter;
        private Common.Controls.LabelControl Label_Rename;
        private System.Windows.Forms.Button btn_Rename;
        private System.Windows.Forms.GroupBox groupBox_BlinkChain;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Name;
        private System.Windows.Forms.TabPage tabPage_Merge;
        private System.Windows.Forms.TabPage tabPage_Groups;
        private System.Windows.Forms.Timer timer;
        private Common.Controls.BaseListControl baseListControl_Group;
        private System.Windows.Forms.RadioButton radioButton_RgbMix;
        private System.Windows.Forms.RadioButton radioButton_MiredMix;
        private System.Windows.Forms.RadioButton radioButton_Group;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_MoveToGroup;
        private System.Windows.Forms.Button btn_Merge;
        private Common.Controls.BaseListControl baseListControl_Replace;
        private System.Windows.Forms.CheckBox checkBox_FilterOnlyNotMerged;
        private System.Windows.Forms.ComboBox comboBox_FilterRegions;
        private System.Windows.Forms.Label label_FilterZone;
        private System.Windows.Forms.Label label2;
        private Common.Controls.LabelControl labelControl_ListGear;
        private Common.Controls.LabelControl labelControl_Action;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox_SelectGear;
        private System.Windows.Forms.Button btn_OpenOptionDialog;
        private System.Windows.Forms.ComboBox comboBox_ShortAddress;
        private System.Windows.Forms.Button btn_ChangeShortAddress;
        private Common.Controls.LabelControl labelControl_DaliShortAddress;
        private System.Windows.Forms.CheckBox checkBox_DummyDevice;
        private System.Windows.Forms.ComboBox comboBox_GTIN;
        private Common.Controls.LabelControl labelControl_Gtin;
    }
}
