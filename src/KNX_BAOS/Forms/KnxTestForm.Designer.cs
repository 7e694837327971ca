namespace KNX_BAOS.Forms
{
    partial class KnxTestForm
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

        private void InitializeComponent()
        {
            this.btn_Close = new System.Windows.Forms.Button();
            this.label_BaosEnabled = new System.Windows.Forms.Label();
            this.label_BaosConnected = new System.Windows.Forms.Label();
            this.label_BaosIpAddress = new System.Windows.Forms.Label();
            this.checkBoxField_BaosConnected = new Common.Controls.CheckBoxField();
            this.checkBoxField_BaosEnabled = new Common.Controls.CheckBoxField();
            this.labelControl_BaosIpAddress = new Common.Controls.LabelControl();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Close.Location = new System.Drawing.Point(79, 113);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(100, 32);
            this.btn_Close.TabIndex = 3;
            this.btn_Close.Text = "Ok";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // label_BaosEnabled
            // 
            this.label_BaosEnabled.Location = new System.Drawing.Point(12, 9);
            this.label_BaosEnabled.Name = "label_BaosEnabled";
            this.label_BaosEnabled.Size = new System.Drawing.Size(72, 23);
            this.label_BaosEnabled.TabIndex = 4;
            this.label_BaosEnabled.Text = "Enabled:";
            this.label_BaosEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BaosConnected
            // 
            this.label_BaosConnected.Location = new System.Drawing.Point(12, 32);
            this.label_BaosConnected.Name = "label_BaosConnected";
            this.label_BaosConnected.Size = new System.Drawing.Size(72, 23);
            this.label_BaosConnected.TabIndex = 5;
            this.label_BaosConnected.Text = "Connected:";
            this.label_BaosConnected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_BaosIpAddress
            // 
            this.label_BaosIpAddress.Location = new System.Drawing.Point(12, 65);
            this.label_BaosIpAddress.Name = "label_BaosIpAddress";
            this.label_BaosIpAddress.Size = new System.Drawing.Size(72, 23);
            this.label_BaosIpAddress.TabIndex = 6;
            this.label_BaosIpAddress.Text = "IP-Address:";
            this.label_BaosIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxField_BaosConnected
            // 
            this.checkBoxField_BaosConnected.AutoCheck = false;
            this.checkBoxField_BaosConnected.AutoSize = true;
            this.checkBoxField_BaosConnected.CheckedSave = false;
            this.checkBoxField_BaosConnected.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxField_BaosConnected.Enabled = false;
            this.checkBoxField_BaosConnected.EnabledSave = true;
            this.checkBoxField_BaosConnected.Location = new System.Drawing.Point(90, 37);
            this.checkBoxField_BaosConnected.Name = "checkBoxField_BaosConnected";
            this.checkBoxField_BaosConnected.Size = new System.Drawing.Size(15, 14);
            this.checkBoxField_BaosConnected.TabIndex = 9;
            this.checkBoxField_BaosConnected.UseVisualStyleBackColor = true;
            // 
            // checkBoxField_BaosEnabled
            // 
            this.checkBoxField_BaosEnabled.AutoCheck = false;
            this.checkBoxField_BaosEnabled.AutoSize = true;
            this.checkBoxField_BaosEnabled.CheckedSave = false;
            this.checkBoxField_BaosEnabled.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxField_BaosEnabled.Enabled = false;
            this.checkBoxField_BaosEnabled.EnabledSave = true;
            this.checkBoxField_BaosEnabled.Location = new System.Drawing.Point(90, 13);
            this.checkBoxField_BaosEnabled.Name = "checkBoxField_BaosEnabled";
            this.checkBoxField_BaosEnabled.Size = new System.Drawing.Size(15, 14);
            this.checkBoxField_BaosEnabled.TabIndex = 8;
            this.checkBoxField_BaosEnabled.UseVisualStyleBackColor = true;
            // 
            // labelControl_BaosIpAddress
            // 
            this.labelControl_BaosIpAddress.BackColor = System.Drawing.Color.White;
            this.labelControl_BaosIpAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_BaosIpAddress.Location = new System.Drawing.Point(90, 65);
            this.labelControl_BaosIpAddress.Name = "labelControl_BaosIpAddress";
            this.labelControl_BaosIpAddress.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_BaosIpAddress.SaveEnabled = true;
            this.labelControl_BaosIpAddress.Size = new System.Drawing.Size(100, 23);
            this.labelControl_BaosIpAddress.TabIndex = 7;
            this.labelControl_BaosIpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KnxTestForm
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(261, 157);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxField_BaosConnected);
            this.Controls.Add(this.checkBoxField_BaosEnabled);
            this.Controls.Add(this.labelControl_BaosIpAddress);
            this.Controls.Add(this.label_BaosIpAddress);
            this.Controls.Add(this.label_BaosConnected);
            this.Controls.Add(this.label_BaosEnabled);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "KnxTestForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Interface check";
            this.Load += new System.EventHandler(this.ApplicationOptionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label label_BaosEnabled;
        private System.Windows.Forms.Label label_BaosConnected;
        private System.Windows.Forms.Label label_BaosIpAddress;
        private Common.Controls.LabelControl labelControl_BaosIpAddress;
        private Common.Controls.CheckBoxField checkBoxField_BaosEnabled;
        private Common.Controls.CheckBoxField checkBoxField_BaosConnected;
    }
}
