namespace DaliInputDevice.Controls
{
    partial class InputDeviceContatainerControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Common.DataItemDiscriptorList dataItemDiscriptorList = new Common.DataItemDiscriptorList();
            this.btn_Search = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Scan = new System.Windows.Forms.Button();
            this.bnt_Broadcast = new System.Windows.Forms.Button();
            this.btn_Scan2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_ManufactureReset = new System.Windows.Forms.Button();
            this.progressControl_Search = new Common.Controls.ProgressControl();
            this.btn_Addressing = new System.Windows.Forms.Button();
            this.baseListControl_Coupler = new Common.Controls.BaseListControl();
            this.daliPortSelector = new DaliCommunication.Controls.DaliPortSelector();
            this.inputDeviceControl = new DaliInputDevice.Controls.InputDeviceControl();
            this.checkBox_Enable = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new System.Drawing.Point(8, 8);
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
            this.label1.Location = new System.Drawing.Point(1074, 106);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 20);
            this.label1.TabIndex = 14;
            this.label1.Text = "No Selection";
            // 
            // btn_Scan
            // 
            this.btn_Scan.Location = new System.Drawing.Point(88, 8);
            this.btn_Scan.Name = "btn_Scan";
            this.btn_Scan.Size = new System.Drawing.Size(75, 23);
            this.btn_Scan.TabIndex = 17;
            this.btn_Scan.Text = "Scan";
            this.btn_Scan.UseVisualStyleBackColor = true;
            this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
            // 
            // bnt_Broadcast
            // 
            this.bnt_Broadcast.Location = new System.Drawing.Point(615, 8);
            this.bnt_Broadcast.Name = "bnt_Broadcast";
            this.bnt_Broadcast.Size = new System.Drawing.Size(75, 23);
            this.bnt_Broadcast.TabIndex = 18;
            this.bnt_Broadcast.Text = "Broadcast";
            this.bnt_Broadcast.UseVisualStyleBackColor = true;
            this.bnt_Broadcast.Visible = false;
            this.bnt_Broadcast.Click += new System.EventHandler(this.bnt_Broadcast_Click);
            // 
            // btn_Scan2
            // 
            this.btn_Scan2.Location = new System.Drawing.Point(534, 8);
            this.btn_Scan2.Name = "btn_Scan2";
            this.btn_Scan2.Size = new System.Drawing.Size(75, 23);
            this.btn_Scan2.TabIndex = 21;
            this.btn_Scan2.Text = "Scan Rand.";
            this.btn_Scan2.UseVisualStyleBackColor = true;
            this.btn_Scan2.Visible = false;
            this.btn_Scan2.Click += new System.EventHandler(this.btn_Scan2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_ManufactureReset);
            this.panel1.Controls.Add(this.progressControl_Search);
            this.panel1.Controls.Add(this.btn_Addressing);
            this.panel1.Controls.Add(this.btn_Search);
            this.panel1.Controls.Add(this.btn_Scan2);
            this.panel1.Controls.Add(this.btn_Scan);
            this.panel1.Controls.Add(this.bnt_Broadcast);
            this.panel1.Location = new System.Drawing.Point(282, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 36);
            this.panel1.TabIndex = 22;
            // 
            // btn_ManufactureReset
            // 
            this.btn_ManufactureReset.Location = new System.Drawing.Point(437, 8);
            this.btn_ManufactureReset.Name = "btn_ManufactureReset";
            this.btn_ManufactureReset.Size = new System.Drawing.Size(75, 23);
            this.btn_ManufactureReset.TabIndex = 32;
            this.btn_ManufactureReset.Text = "Man-Reset";
            this.btn_ManufactureReset.UseVisualStyleBackColor = true;
            this.btn_ManufactureReset.Visible = false;
            this.btn_ManufactureReset.Click += new System.EventHandler(this.btn_ManufactureReset_Click);
            // 
            // progressControl_Search
            // 
            this.progressControl_Search.AutoUpdate = false;
            this.progressControl_Search.BackColor = System.Drawing.Color.Transparent;
            this.progressControl_Search.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl_Search.HideCancelButton = false;
            this.progressControl_Search.Location = new System.Drawing.Point(172, 8);
            this.progressControl_Search.Name = "progressControl_Search";
            this.progressControl_Search.Progress = null;
            this.progressControl_Search.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl_Search.Size = new System.Drawing.Size(164, 20);
            this.progressControl_Search.TabIndex = 20;
            this.progressControl_Search.ValueColor = System.Drawing.Color.Lime;
            // 
            // btn_Addressing
            // 
            this.btn_Addressing.Location = new System.Drawing.Point(356, 8);
            this.btn_Addressing.Name = "btn_Addressing";
            this.btn_Addressing.Size = new System.Drawing.Size(75, 23);
            this.btn_Addressing.TabIndex = 31;
            this.btn_Addressing.Text = "Addressing";
            this.btn_Addressing.UseVisualStyleBackColor = true;
            this.btn_Addressing.Click += new System.EventHandler(this.btn_Addressing_Click);
            // 
            // baseListControl_Coupler
            // 
            this.baseListControl_Coupler.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseListControl_Coupler.BackColor = System.Drawing.Color.Transparent;
            this.baseListControl_Coupler.BlockGoAutoToTheFirstLine = false;
            this.baseListControl_Coupler.DataItemList = dataItemDiscriptorList;
            this.baseListControl_Coupler.DiagnosticName = "BaseListControl";
            this.baseListControl_Coupler.DragEnabled = false;
            this.baseListControl_Coupler.Element = null;
            this.baseListControl_Coupler.FirstItemVisible = false;
            this.baseListControl_Coupler.FixTextColor = false;
            this.baseListControl_Coupler.IndexVisible = false;
            this.baseListControl_Coupler.Location = new System.Drawing.Point(0, 44);
            this.baseListControl_Coupler.MenuVisible = true;
            this.baseListControl_Coupler.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
            this.baseListControl_Coupler.MultiSelect = false;
            this.baseListControl_Coupler.Name = "baseListControl_Coupler";
            this.baseListControl_Coupler.SelectElement = null;
            this.baseListControl_Coupler.Size = new System.Drawing.Size(1004, 518);
            this.baseListControl_Coupler.TabIndex = 0;
            this.baseListControl_Coupler.TextColor = System.Drawing.Color.Black;
            // 
            // daliPortSelector
            // 
            this.daliPortSelector.Location = new System.Drawing.Point(68, 0);
            this.daliPortSelector.Name = "daliPortSelector";
            this.daliPortSelector.PortMask = ((uint)(1u));
            this.daliPortSelector.PortSize = ((byte)(1));
            this.daliPortSelector.Size = new System.Drawing.Size(208, 44);
            this.daliPortSelector.TabIndex = 15;
            this.daliPortSelector.Visible = false;
            // 
            // inputDeviceControl
            // 
            this.inputDeviceControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inputDeviceControl.DaliPortContainer = null;
            this.inputDeviceControl.InputDevice = null;
            this.inputDeviceControl.Location = new System.Drawing.Point(1008, 0);
            this.inputDeviceControl.Name = "inputDeviceControl";
            this.inputDeviceControl.Size = new System.Drawing.Size(245, 562);
            this.inputDeviceControl.TabIndex = 1;
            this.inputDeviceControl.Visible = false;
            // 
            // checkBox_Enable
            // 
            this.checkBox_Enable.AutoSize = true;
            this.checkBox_Enable.Location = new System.Drawing.Point(3, 16);
            this.checkBox_Enable.Name = "checkBox_Enable";
            this.checkBox_Enable.Size = new System.Drawing.Size(59, 17);
            this.checkBox_Enable.TabIndex = 27;
            this.checkBox_Enable.Text = "Enable";
            this.checkBox_Enable.UseVisualStyleBackColor = true;
            this.checkBox_Enable.Click += new System.EventHandler(this.checkBox_Enable_Click);
            // 
            // InputDeviceContatainerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.checkBox_Enable);
            this.Controls.Add(this.baseListControl_Coupler);
            this.Controls.Add(this.daliPortSelector);
            this.Controls.Add(this.inputDeviceControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "InputDeviceContatainerControl";
            this.Size = new System.Drawing.Size(1253, 563);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.Controls.BaseListControl baseListControl_Coupler;
        private InputDeviceControl inputDeviceControl;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.Label label1;
        private DaliCommunication.Controls.DaliPortSelector daliPortSelector;
        private System.Windows.Forms.Button btn_Scan;
        private System.Windows.Forms.Button bnt_Broadcast;
        private Common.Controls.ProgressControl progressControl_Search;
        private System.Windows.Forms.Button btn_Scan2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Addressing;
        private System.Windows.Forms.Button btn_ManufactureReset;
        private System.Windows.Forms.CheckBox checkBox_Enable;
    }
}
