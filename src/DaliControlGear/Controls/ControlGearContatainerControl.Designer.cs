namespace DaliControlGear.Controls
{
    partial class ControlGearContatainerControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList1 = new Common.DataItemDiscriptorList();
            this.btn_Search = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Scan = new System.Windows.Forms.Button();
            this.bnt_Broadcast = new System.Windows.Forms.Button();
            this.btn_Max = new System.Windows.Forms.Button();
            this.btn_Min = new System.Windows.Forms.Button();
            this.btn_Off = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_DeleteeAllShortAddress = new System.Windows.Forms.Button();
            this.btn_ClearReply = new System.Windows.Forms.Button();
            this.btn_Addressing = new System.Windows.Forms.Button();
            this.btn_Test = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.byteControl_Level = new Common.Controls.ByteControl();
            this.progressControl_Search = new Common.Controls.ProgressControl();
            this.daliPortSelector = new DaliCommunication.Controls.DaliPortSelector();
            this.baseListControl_Ballast = new Common.Controls.BaseListControl();
            this.controlGearControl = new DaliControlGear.Controls.ControlGearControl();
            this.checkBox_Enable = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new System.Drawing.Point(4, 4);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(75, 23);
            this.btn_Search.TabIndex = 12;
            this.btn_Search.Text = "Search";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1060, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 20);
            this.label1.TabIndex = 17;
            this.label1.Text = "No Selection";
            // 
            // btn_Scan
            // 
            this.btn_Scan.Location = new System.Drawing.Point(4, 28);
            this.btn_Scan.Name = "btn_Scan";
            this.btn_Scan.Size = new System.Drawing.Size(75, 23);
            this.btn_Scan.TabIndex = 20;
            this.btn_Scan.Text = "Scan";
            this.btn_Scan.UseVisualStyleBackColor = true;
            this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
            // 
            // bnt_Broadcast
            // 
            this.bnt_Broadcast.Location = new System.Drawing.Point(609, 27);
            this.bnt_Broadcast.Name = "bnt_Broadcast";
            this.bnt_Broadcast.Size = new System.Drawing.Size(75, 23);
            this.bnt_Broadcast.TabIndex = 21;
            this.bnt_Broadcast.Text = "Broadcast";
            this.bnt_Broadcast.UseVisualStyleBackColor = true;
            this.bnt_Broadcast.Visible = false;
            this.bnt_Broadcast.Click += new System.EventHandler(this.bnt_Broadcast_Click);
            // 
            // btn_Max
            // 
            this.btn_Max.Location = new System.Drawing.Point(404, 4);
            this.btn_Max.Name = "btn_Max";
            this.btn_Max.Size = new System.Drawing.Size(75, 23);
            this.btn_Max.TabIndex = 24;
            this.btn_Max.Text = "Max";
            this.btn_Max.UseVisualStyleBackColor = true;
            this.btn_Max.Click += new System.EventHandler(this.btn_Max_Click);
            // 
            // btn_Min
            // 
            this.btn_Min.Location = new System.Drawing.Point(324, 4);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.Size = new System.Drawing.Size(75, 23);
            this.btn_Min.TabIndex = 25;
            this.btn_Min.Text = "Min";
            this.btn_Min.UseVisualStyleBackColor = true;
            this.btn_Min.Click += new System.EventHandler(this.btn_Min_Click);
            // 
            // btn_Off
            // 
            this.btn_Off.Location = new System.Drawing.Point(244, 4);
            this.btn_Off.Name = "btn_Off";
            this.btn_Off.Size = new System.Drawing.Size(75, 23);
            this.btn_Off.TabIndex = 26;
            this.btn_Off.Text = "Off";
            this.btn_Off.UseVisualStyleBackColor = true;
            this.btn_Off.Click += new System.EventHandler(this.btn_Off_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btn_DeleteeAllShortAddress);
            this.panel1.Controls.Add(this.btn_ClearReply);
            this.panel1.Controls.Add(this.btn_Addressing);
            this.panel1.Controls.Add(this.btn_Test);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.byteControl_Level);
            this.panel1.Controls.Add(this.btn_Search);
            this.panel1.Controls.Add(this.btn_Off);
            this.panel1.Controls.Add(this.bnt_Broadcast);
            this.panel1.Controls.Add(this.btn_Scan);
            this.panel1.Controls.Add(this.btn_Min);
            this.panel1.Controls.Add(this.btn_Max);
            this.panel1.Controls.Add(this.progressControl_Search);
            this.panel1.Location = new System.Drawing.Point(285, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(767, 56);
            this.panel1.TabIndex = 27;
            // 
            // btn_DeleteeAllShortAddress
            // 
            this.btn_DeleteeAllShortAddress.Location = new System.Drawing.Point(324, 32);
            this.btn_DeleteeAllShortAddress.Name = "btn_DeleteeAllShortAddress";
            this.btn_DeleteeAllShortAddress.Size = new System.Drawing.Size(75, 23);
            this.btn_DeleteeAllShortAddress.TabIndex = 32;
            this.btn_DeleteeAllShortAddress.Text = "Delete";
            this.btn_DeleteeAllShortAddress.UseVisualStyleBackColor = true;
            this.btn_DeleteeAllShortAddress.Visible = false;
            this.btn_DeleteeAllShortAddress.Click += new System.EventHandler(this.btn_DeleteeAllShortAddress_Click);
            // 
            // btn_ClearReply
            // 
            this.btn_ClearReply.Location = new System.Drawing.Point(404, 32);
            this.btn_ClearReply.Name = "btn_ClearReply";
            this.btn_ClearReply.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearReply.TabIndex = 31;
            this.btn_ClearReply.Text = "Clear Reply";
            this.btn_ClearReply.UseVisualStyleBackColor = true;
            this.btn_ClearReply.Visible = false;
            this.btn_ClearReply.Click += new System.EventHandler(this.btn_ClearReply_Click);
            // 
            // btn_Addressing
            // 
            this.btn_Addressing.Location = new System.Drawing.Point(244, 32);
            this.btn_Addressing.Name = "btn_Addressing";
            this.btn_Addressing.Size = new System.Drawing.Size(75, 23);
            this.btn_Addressing.TabIndex = 30;
            this.btn_Addressing.Text = "Addressing";
            this.btn_Addressing.UseVisualStyleBackColor = true;
            this.btn_Addressing.Click += new System.EventHandler(this.btn_Addressing_Click);
            // 
            // btn_Test
            // 
            this.btn_Test.Location = new System.Drawing.Point(532, 28);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(75, 23);
            this.btn_Test.TabIndex = 29;
            this.btn_Test.Text = "Test";
            this.btn_Test.UseVisualStyleBackColor = true;
            this.btn_Test.Visible = false;
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(488, 4);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 19);
            this.label20.TabIndex = 28;
            this.label20.Text = "Level:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label20.Visible = false;
            // 
            // byteControl_Level
            // 
            this.byteControl_Level.BackColor = System.Drawing.Color.Transparent;
            this.byteControl_Level.ChangeByOption = Common.Controls.ByteControl.TypeChangeByOption.nothing;
            this.byteControl_Level.ClearTextBackColor = System.Drawing.Color.DarkGray;
            this.byteControl_Level.DefaultWert = 254;
            this.byteControl_Level.IgnoreInvalidValues = false;
            this.byteControl_Level.InputFilter = Common.Controls.TypByteFormatInputFilter.DecimalHexPercent;
            this.byteControl_Level.InputMask = false;
            this.byteControl_Level.InputMaskEnable = true;
            this.byteControl_Level.InputMode = Common.Controls.TypByteFormatInputMode.Percent;
            this.byteControl_Level.InvalidTextBackColor = System.Drawing.Color.LightBlue;
            this.byteControl_Level.Location = new System.Drawing.Point(528, 4);
            this.byteControl_Level.MaximumSize = new System.Drawing.Size(150, 20);
            this.byteControl_Level.MaxWert = 255;
            this.byteControl_Level.MinimumSize = new System.Drawing.Size(20, 20);
            this.byteControl_Level.MinWert = 0;
            this.byteControl_Level.Name = "byteControl_Level";
            this.byteControl_Level.ReadOnly = false;
            this.byteControl_Level.ShowDisableForMask = false;
            this.byteControl_Level.ShowInvalid = false;
            this.byteControl_Level.Size = new System.Drawing.Size(76, 20);
            this.byteControl_Level.StartWithOne = false;
            this.byteControl_Level.TabIndex = 27;
            this.byteControl_Level.TextBackColor = System.Drawing.Color.White;
            this.byteControl_Level.Valid = true;
            this.byteControl_Level.ValidEnable = true;
            this.byteControl_Level.Visible = false;
            this.byteControl_Level.Wert = 0;
            // 
            // progressControl_Search
            // 
            this.progressControl_Search.AutoUpdate = false;
            this.progressControl_Search.BackColor = System.Drawing.Color.Transparent;
            this.progressControl_Search.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl_Search.HideCancelButton = false;
            this.progressControl_Search.Location = new System.Drawing.Point(84, 4);
            this.progressControl_Search.Name = "progressControl_Search";
            this.progressControl_Search.Progress = null;
            this.progressControl_Search.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl_Search.Size = new System.Drawing.Size(160, 20);
            this.progressControl_Search.TabIndex = 23;
            this.progressControl_Search.ValueColor = System.Drawing.Color.Lime;
            this.progressControl_Search.Visible = false;
            // 
            // daliPortSelector
            // 
            this.daliPortSelector.Location = new System.Drawing.Point(69, 3);
            this.daliPortSelector.Name = "daliPortSelector";
            this.daliPortSelector.PortMask = ((uint)(1u));
            this.daliPortSelector.PortSize = 1;
            this.daliPortSelector.Size = new System.Drawing.Size(208, 43);
            this.daliPortSelector.TabIndex = 15;
            this.daliPortSelector.Visible = false;
            // 
            // baseListControl_Ballast
            // 
            this.baseListControl_Ballast.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Ballast.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Ballast.BlockGoAutoToTheFirstLine = true;
            this.baseListControl_Ballast.DataItemList = dataItemDiscriptorList1;
            this.baseListControl_Ballast.DiagnosticName = "ControlGearContainerList";
            this.baseListControl_Ballast.DragEnabled = false;
            this.baseListControl_Ballast.Element = null;
            this.baseListControl_Ballast.FirstItemVisible = false;
            this.baseListControl_Ballast.FixTextColor = false;
            this.baseListControl_Ballast.IndexVisible = false;
            this.baseListControl_Ballast.Location = new System.Drawing.Point(0, 56);
            this.baseListControl_Ballast.MenuVisible = true;
            this.baseListControl_Ballast.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Ballast.MultiSelect = false;
            this.baseListControl_Ballast.Name = "baseListControl_Ballast";
            this.baseListControl_Ballast.SelectElement = null;
            this.baseListControl_Ballast.Size = new System.Drawing.Size(976, 479);
            this.baseListControl_Ballast.TabIndex = 0;
            this.baseListControl_Ballast.TextColor = System.Drawing.Color.Black;
            this.baseListControl_Ballast.OnSelectionChange += new Common.Controls.SelectionChangeEventHandler(this.baseListControl_Ballast_OnSelectionChange);
            // 
            // controlGearControl
            // 
            this.controlGearControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlGearControl.BackColor = System.Drawing.SystemColors.Control;
            this.controlGearControl.ControlGear = null;
            this.controlGearControl.DaliPortContainer = null;
            this.controlGearControl.Location = new System.Drawing.Point(977, 0);
            this.controlGearControl.MinimumSize = new System.Drawing.Size(252, 200);
            this.controlGearControl.Name = "controlGearControl";
            this.controlGearControl.Size = new System.Drawing.Size(264, 532);
            this.controlGearControl.TabIndex = 18;
            this.controlGearControl.Visible = false;
            // 
            // checkBox_Enable
            // 
            this.checkBox_Enable.AutoSize = true;
            this.checkBox_Enable.Location = new System.Drawing.Point(3, 20);
            this.checkBox_Enable.Name = "checkBox_Enable";
            this.checkBox_Enable.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Enable.TabIndex = 28;
            this.checkBox_Enable.Text = "Enable";
            this.checkBox_Enable.UseVisualStyleBackColor = true;
            this.checkBox_Enable.Click += new System.EventHandler(this.checkBox_Enable_Click);
            // 
            // ControlGearContatainerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.checkBox_Enable);
            this.Controls.Add(this.daliPortSelector);
            this.Controls.Add(this.baseListControl_Ballast);
            this.Controls.Add(this.controlGearControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "ControlGearContatainerControl";
            this.Size = new System.Drawing.Size(1241, 535);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.Controls.BaseListControl baseListControl_Ballast;
        private System.Windows.Forms.Button btn_Search;
        private DaliCommunication.Controls.DaliPortSelector daliPortSelector;
        private System.Windows.Forms.Label label1;
        private ControlGearControl controlGearControl;
        private System.Windows.Forms.Button btn_Scan;
        private System.Windows.Forms.Button bnt_Broadcast;
        private Common.Controls.ProgressControl progressControl_Search;
        private System.Windows.Forms.Button btn_Max;
        private System.Windows.Forms.Button btn_Min;
        private System.Windows.Forms.Button btn_Off;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label20;
        private Common.Controls.ByteControl byteControl_Level;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.Button btn_Addressing;
        private System.Windows.Forms.Button btn_ClearReply;
        private System.Windows.Forms.Button btn_DeleteeAllShortAddress;
        private System.Windows.Forms.CheckBox checkBox_Enable;
    }
}
