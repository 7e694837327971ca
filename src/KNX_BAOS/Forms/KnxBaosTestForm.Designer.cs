namespace KNX_BAOS.Forms {
    partial class KnxBaosTestForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
			Common.DataItemDiscriptorList baseListItemList1 = new Common.DataItemDiscriptorList();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Ok = new System.Windows.Forms.Button();
			this.btn_50Percent = new System.Windows.Forms.Button();
			this.btn_Aus = new System.Windows.Forms.Button();
			this.btn_An = new System.Windows.Forms.Button();
			this.btn_Test = new System.Windows.Forms.Button();
			this.btn_Demo = new System.Windows.Forms.Button();
			this.btn_Connect = new System.Windows.Forms.Button();
			this.btn_UpdateValues = new System.Windows.Forms.Button();
			this.btn_GetStrings = new System.Windows.Forms.Button();
			this.btn_GetDescription = new System.Windows.Forms.Button();
			this.btn_Close = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.btn_SearchDevice = new System.Windows.Forms.Button();
			this.btn_ConnectAndScan = new System.Windows.Forms.Button();
			this.textBoxControl_IpAddress = new Common.Controls.TextBoxControl();
			this.baseListControl_Input = new Common.Controls.BaseListControl();
			this.textOutControl = new Common.Controls.TextOutControl();
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Cancel.Location = new System.Drawing.Point(644, 563);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(104, 32);
			this.btn_Cancel.TabIndex = 35;
			this.btn_Cancel.Text = "Cancel";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_Ok
			// 
			this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Ok.Location = new System.Drawing.Point(12, 563);
			this.btn_Ok.Name = "btn_Ok";
			this.btn_Ok.Size = new System.Drawing.Size(104, 32);
			this.btn_Ok.TabIndex = 34;
			this.btn_Ok.Text = "Ok";
			this.btn_Ok.UseVisualStyleBackColor = true;
			this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
			// 
			// btn_50Percent
			// 
			this.btn_50Percent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_50Percent.Location = new System.Drawing.Point(330, 506);
			this.btn_50Percent.Name = "btn_50Percent";
			this.btn_50Percent.Size = new System.Drawing.Size(75, 23);
			this.btn_50Percent.TabIndex = 43;
			this.btn_50Percent.Text = "50 %";
			this.btn_50Percent.UseVisualStyleBackColor = true;
			this.btn_50Percent.Click += new System.EventHandler(this.btn_50Percent_Click);
			// 
			// btn_Aus
			// 
			this.btn_Aus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Aus.Location = new System.Drawing.Point(249, 535);
			this.btn_Aus.Name = "btn_Aus";
			this.btn_Aus.Size = new System.Drawing.Size(75, 23);
			this.btn_Aus.TabIndex = 42;
			this.btn_Aus.Text = "Aus";
			this.btn_Aus.UseVisualStyleBackColor = true;
			this.btn_Aus.Click += new System.EventHandler(this.btn_Aus_Click);
			// 
			// btn_An
			// 
			this.btn_An.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_An.Location = new System.Drawing.Point(249, 506);
			this.btn_An.Name = "btn_An";
			this.btn_An.Size = new System.Drawing.Size(75, 23);
			this.btn_An.TabIndex = 41;
			this.btn_An.Text = "An";
			this.btn_An.UseVisualStyleBackColor = true;
			this.btn_An.Click += new System.EventHandler(this.btn_An_Click);
			// 
			// btn_Test
			// 
			this.btn_Test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Test.Location = new System.Drawing.Point(122, 506);
			this.btn_Test.Name = "btn_Test";
			this.btn_Test.Size = new System.Drawing.Size(75, 23);
			this.btn_Test.TabIndex = 40;
			this.btn_Test.Text = "Test";
			this.btn_Test.UseVisualStyleBackColor = true;
			this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click);
			// 
			// btn_Demo
			// 
			this.btn_Demo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_Demo.Location = new System.Drawing.Point(21, 506);
			this.btn_Demo.Name = "btn_Demo";
			this.btn_Demo.Size = new System.Drawing.Size(75, 23);
			this.btn_Demo.TabIndex = 39;
			this.btn_Demo.Text = "Demo";
			this.btn_Demo.UseVisualStyleBackColor = true;
			this.btn_Demo.Click += new System.EventHandler(this.btn_Demo_Click);
			// 
			// btn_Connect
			// 
			this.btn_Connect.Location = new System.Drawing.Point(122, 10);
			this.btn_Connect.Name = "btn_Connect";
			this.btn_Connect.Size = new System.Drawing.Size(71, 21);
			this.btn_Connect.TabIndex = 38;
			this.btn_Connect.Text = "Connect";
			this.btn_Connect.UseVisualStyleBackColor = true;
			this.btn_Connect.Click += new System.EventHandler(this.btn_Connect_Click);
			// 
			// btn_UpdateValues
			// 
			this.btn_UpdateValues.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_UpdateValues.Location = new System.Drawing.Point(541, 506);
			this.btn_UpdateValues.Name = "btn_UpdateValues";
			this.btn_UpdateValues.Size = new System.Drawing.Size(90, 23);
			this.btn_UpdateValues.TabIndex = 45;
			this.btn_UpdateValues.Text = "Update Values";
			this.btn_UpdateValues.UseVisualStyleBackColor = true;
			this.btn_UpdateValues.Click += new System.EventHandler(this.btn_UpdateValues_Click);
			// 
			// btn_GetStrings
			// 
			this.btn_GetStrings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_GetStrings.Location = new System.Drawing.Point(541, 535);
			this.btn_GetStrings.Name = "btn_GetStrings";
			this.btn_GetStrings.Size = new System.Drawing.Size(90, 23);
			this.btn_GetStrings.TabIndex = 46;
			this.btn_GetStrings.Text = "Strings?";
			this.btn_GetStrings.UseVisualStyleBackColor = true;
			this.btn_GetStrings.Click += new System.EventHandler(this.btn_GetStrings_Click);
			// 
			// btn_GetDescription
			// 
			this.btn_GetDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btn_GetDescription.Location = new System.Drawing.Point(445, 535);
			this.btn_GetDescription.Name = "btn_GetDescription";
			this.btn_GetDescription.Size = new System.Drawing.Size(90, 23);
			this.btn_GetDescription.TabIndex = 47;
			this.btn_GetDescription.Text = "Description?";
			this.btn_GetDescription.UseVisualStyleBackColor = true;
			this.btn_GetDescription.Click += new System.EventHandler(this.btn_GetDescription_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.Location = new System.Drawing.Point(292, 10);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(71, 21);
			this.btn_Close.TabIndex = 48;
			this.btn_Close.Text = "Close";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// timer
			// 
			this.timer.Interval = 10000;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// btn_SearchDevice
			// 
			this.btn_SearchDevice.Location = new System.Drawing.Point(385, 10);
			this.btn_SearchDevice.Name = "btn_SearchDevice";
			this.btn_SearchDevice.Size = new System.Drawing.Size(71, 21);
			this.btn_SearchDevice.TabIndex = 49;
			this.btn_SearchDevice.Text = "Search";
			this.btn_SearchDevice.UseVisualStyleBackColor = true;
			this.btn_SearchDevice.Click += new System.EventHandler(this.btn_SearchDevice_Click);
			// 
			// btn_ConnectAndScan
			// 
			this.btn_ConnectAndScan.Location = new System.Drawing.Point(199, 10);
			this.btn_ConnectAndScan.Name = "btn_ConnectAndScan";
			this.btn_ConnectAndScan.Size = new System.Drawing.Size(71, 21);
			this.btn_ConnectAndScan.TabIndex = 50;
			this.btn_ConnectAndScan.Text = "Con + Scan";
			this.btn_ConnectAndScan.UseVisualStyleBackColor = true;
			this.btn_ConnectAndScan.Click += new System.EventHandler(this.btn_ConnectAndScan_Click);
			// 
			// textBoxControl_IpAddress
			// 
			this.textBoxControl_IpAddress.EnabledSave = true;
			this.textBoxControl_IpAddress.Location = new System.Drawing.Point(12, 12);
			this.textBoxControl_IpAddress.Name = "textBoxControl_IpAddress";
			this.textBoxControl_IpAddress.Size = new System.Drawing.Size(100, 20);
			this.textBoxControl_IpAddress.TabIndex = 51;
			this.textBoxControl_IpAddress.Text = "192.168.0.102";
			this.textBoxControl_IpAddress.VisibleSave = true;
			// 
			// baseListControl_Input
			// 
			this.baseListControl_Input.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.baseListControl_Input.BackColor = System.Drawing.Color.Transparent;
			this.baseListControl_Input.BlockGoAutoToTheFirstLine = true;
			this.baseListControl_Input.DataItemList = baseListItemList1;
			this.baseListControl_Input.DiagnosticName = "KnxBaosTestForm";
			this.baseListControl_Input.DragEnabled = false;
			this.baseListControl_Input.Element = null;
			this.baseListControl_Input.FirstItemVisible = false;
			this.baseListControl_Input.FixTextColor = false;
			this.baseListControl_Input.IndexVisible = false;
			this.baseListControl_Input.ListContextMenuStrip = null;
			this.baseListControl_Input.Location = new System.Drawing.Point(12, 37);
			this.baseListControl_Input.MenuVisible = false;
			this.baseListControl_Input.MinimalUpdateTime = System.TimeSpan.Parse("00:00:00");
			this.baseListControl_Input.MultiSelect = false;
			this.baseListControl_Input.Name = "baseListControl_Input";
			this.baseListControl_Input.SelectElement = null;
			this.baseListControl_Input.Size = new System.Drawing.Size(736, 242);
			this.baseListControl_Input.TabIndex = 44;
			this.baseListControl_Input.TextColor = System.Drawing.Color.Black;
			// 
			// textOutControl
			// 
			this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
			this.textOutControl.ClearByClick = true;
			this.textOutControl.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textOutControl.Location = new System.Drawing.Point(12, 304);
			this.textOutControl.MaxCharakter = 32000;
			this.textOutControl.Name = "textOutControl";
			this.textOutControl.Size = new System.Drawing.Size(736, 187);
			this.textOutControl.TabIndex = 36;
			// 
			// KnxBaosTestForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(760, 607);
			this.ControlBox = false;
			this.Controls.Add(this.textBoxControl_IpAddress);
			this.Controls.Add(this.btn_ConnectAndScan);
			this.Controls.Add(this.btn_SearchDevice);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.btn_GetDescription);
			this.Controls.Add(this.btn_GetStrings);
			this.Controls.Add(this.btn_UpdateValues);
			this.Controls.Add(this.baseListControl_Input);
			this.Controls.Add(this.btn_50Percent);
			this.Controls.Add(this.btn_Aus);
			this.Controls.Add(this.btn_An);
			this.Controls.Add(this.btn_Test);
			this.Controls.Add(this.btn_Demo);
			this.Controls.Add(this.btn_Connect);
			this.Controls.Add(this.textOutControl);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KnxBaosTestForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "KNX BAOS Test";
			this.Load += new System.EventHandler(this.KnxBaosTestForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KnxBaosTestForm_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_50Percent;
        private System.Windows.Forms.Button btn_Aus;
        private System.Windows.Forms.Button btn_An;
        private System.Windows.Forms.Button btn_Test;
        private System.Windows.Forms.Button btn_Demo;
        private System.Windows.Forms.Button btn_Connect;
        private Common.Controls.TextOutControl textOutControl;
        private Common.Controls.BaseListControl baseListControl_Input;
        private System.Windows.Forms.Button btn_UpdateValues;
        private System.Windows.Forms.Button btn_GetStrings;
        private System.Windows.Forms.Button btn_GetDescription;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button btn_SearchDevice;
        private System.Windows.Forms.Button btn_ConnectAndScan;
        private Common.Controls.TextBoxControl textBoxControl_IpAddress;
    }
}
