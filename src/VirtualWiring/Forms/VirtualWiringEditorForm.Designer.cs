namespace VirtualWiring.Forms
{
    partial class VirtualWiringEditorForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.comboBox_FilterControllerInput = new System.Windows.Forms.ComboBox();
            this.label_FilterControllerInputs = new System.Windows.Forms.Label();
            this.label_FilterControllerOutput = new System.Windows.Forms.Label();
            this.comboBox_FilterControllerOutput = new System.Windows.Forms.ComboBox();
            this.label_FilterType = new System.Windows.Forms.Label();
            this.comboBox_FilterType = new System.Windows.Forms.ComboBox();
            this.btn_JsonTest = new System.Windows.Forms.Button();
            this.checkBox_UseDhcp = new System.Windows.Forms.CheckBox();
            this.virtualWiringEditorControl = new VirtualWiring.Controls.VirtualWiringEditorControl();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(16, 627);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(201, 39);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(691, 627);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(201, 39);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // comboBox_FilterControllerInput
            // 
            this.comboBox_FilterControllerInput.FormattingEnabled = true;
            this.comboBox_FilterControllerInput.Location = new System.Drawing.Point(167, 36);
            this.comboBox_FilterControllerInput.Name = "comboBox_FilterControllerInput";
            this.comboBox_FilterControllerInput.Size = new System.Drawing.Size(142, 21);
            this.comboBox_FilterControllerInput.TabIndex = 7;
            this.comboBox_FilterControllerInput.SelectedIndexChanged += new System.EventHandler(this.comboBox_FilterControllerInput_SelectedIndexChanged);
            // 
            // label_FilterControllerInputs
            // 
            this.label_FilterControllerInputs.Location = new System.Drawing.Point(29, 36);
            this.label_FilterControllerInputs.Name = "label_FilterControllerInputs";
            this.label_FilterControllerInputs.Size = new System.Drawing.Size(132, 21);
            this.label_FilterControllerInputs.TabIndex = 8;
            this.label_FilterControllerInputs.Text = "Filter Controller Input:";
            this.label_FilterControllerInputs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_FilterControllerOutput
            // 
            this.label_FilterControllerOutput.Location = new System.Drawing.Point(29, 9);
            this.label_FilterControllerOutput.Name = "label_FilterControllerOutput";
            this.label_FilterControllerOutput.Size = new System.Drawing.Size(132, 21);
            this.label_FilterControllerOutput.TabIndex = 10;
            this.label_FilterControllerOutput.Text = "Filter Controller Output:";
            this.label_FilterControllerOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_FilterControllerOutput
            // 
            this.comboBox_FilterControllerOutput.FormattingEnabled = true;
            this.comboBox_FilterControllerOutput.Location = new System.Drawing.Point(167, 9);
            this.comboBox_FilterControllerOutput.Name = "comboBox_FilterControllerOutput";
            this.comboBox_FilterControllerOutput.Size = new System.Drawing.Size(142, 21);
            this.comboBox_FilterControllerOutput.TabIndex = 9;
            this.comboBox_FilterControllerOutput.SelectedIndexChanged += new System.EventHandler(this.comboBox_FilterControllerOutput_SelectedIndexChanged);
            // 
            // label_FilterType
            // 
            this.label_FilterType.Location = new System.Drawing.Point(340, 9);
            this.label_FilterType.Name = "label_FilterType";
            this.label_FilterType.Size = new System.Drawing.Size(74, 21);
            this.label_FilterType.TabIndex = 12;
            this.label_FilterType.Text = "Filter Type:";
            this.label_FilterType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_FilterType
            // 
            this.comboBox_FilterType.FormattingEnabled = true;
            this.comboBox_FilterType.Location = new System.Drawing.Point(420, 8);
            this.comboBox_FilterType.Name = "comboBox_FilterType";
            this.comboBox_FilterType.Size = new System.Drawing.Size(89, 21);
            this.comboBox_FilterType.TabIndex = 11;
            this.comboBox_FilterType.SelectedIndexChanged += new System.EventHandler(this.comboBox_FilterType_SelectedIndexChanged);
            // 
            // btn_JsonTest
            // 
            this.btn_JsonTest.Location = new System.Drawing.Point(762, 9);
            this.btn_JsonTest.Name = "btn_JsonTest";
            this.btn_JsonTest.Size = new System.Drawing.Size(75, 23);
            this.btn_JsonTest.TabIndex = 38;
            this.btn_JsonTest.Text = "Test";
            this.btn_JsonTest.UseVisualStyleBackColor = true;
            this.btn_JsonTest.Click += new System.EventHandler(this.btn_JsonTest_Click);
            this.btn_JsonTest.Visible = false;
            // 
            // checkBox_UseDhcp
            // 
            this.checkBox_UseDhcp.AutoSize = true;
            this.checkBox_UseDhcp.Location = new System.Drawing.Point(563, 10);
            this.checkBox_UseDhcp.Name = "checkBox_UseDhcp";
            this.checkBox_UseDhcp.Size = new System.Drawing.Size(78, 17);
            this.checkBox_UseDhcp.TabIndex = 40;
            this.checkBox_UseDhcp.Text = "Use DHCP";
            this.checkBox_UseDhcp.UseVisualStyleBackColor = true;
            // 
            // virtualWiringEditorControl
            // 
            this.virtualWiringEditorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.virtualWiringEditorControl.AutoScroll = true;
            this.virtualWiringEditorControl.AutoScrollMinSize = new System.Drawing.Size(101, 101);
            this.virtualWiringEditorControl.BackColor = System.Drawing.Color.Transparent;
            this.virtualWiringEditorControl.Location = new System.Drawing.Point(12, 77);
            this.virtualWiringEditorControl.Name = "virtualWiringEditorControl";
            this.virtualWiringEditorControl.Size = new System.Drawing.Size(884, 543);
            this.virtualWiringEditorControl.TabIndex = 13;
            // 
            // VirtualWiringEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(908, 681);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_UseDhcp);
            this.Controls.Add(this.btn_JsonTest);
            this.Controls.Add(this.virtualWiringEditorControl);
            this.Controls.Add(this.label_FilterType);
            this.Controls.Add(this.comboBox_FilterType);
            this.Controls.Add(this.label_FilterControllerOutput);
            this.Controls.Add(this.comboBox_FilterControllerOutput);
            this.Controls.Add(this.label_FilterControllerInputs);
            this.Controls.Add(this.comboBox_FilterControllerInput);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VirtualWiringEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interconnection";
            this.Load += new System.EventHandler(this.VirtualWiringEditorForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VirtualWiringEditorForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.ComboBox comboBox_FilterControllerInput;
        private System.Windows.Forms.Label label_FilterControllerInputs;
        private System.Windows.Forms.Label label_FilterControllerOutput;
        private System.Windows.Forms.ComboBox comboBox_FilterControllerOutput;
        private System.Windows.Forms.Label label_FilterType;
        private System.Windows.Forms.ComboBox comboBox_FilterType;
        private VirtualWiring.Controls.VirtualWiringEditorControl virtualWiringEditorControl;
        private System.Windows.Forms.Button btn_JsonTest;
        private System.Windows.Forms.CheckBox checkBox_UseDhcp;
    }
}
