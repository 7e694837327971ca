namespace CytaVik.Professional.Forms
{
    partial class LogSettingsForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox_FilterBit_5 = new Common.Controls.CheckBoxField();
            this.checkBox_FilterBit_2 = new Common.Controls.CheckBoxField();
            this.checkBox_FilterBit_1 = new Common.Controls.CheckBoxField();
            this.checkBox_FilterBit_0 = new Common.Controls.CheckBoxField();
            this.checkBox_SpyEnable = new Common.Controls.CheckBoxField();
            this.checkBox_FilterBit_9 = new Common.Controls.CheckBoxField();
            this.SuspendLayout();
            // btn_Cancel
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(238, 187);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // btn_Ok
            this.btn_Ok.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_Ok.Location = new System.Drawing.Point(28, 187);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(102, 34);
            this.btn_Ok.TabIndex = 39;
            this.btn_Ok.Text = "Ok";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 17);
            this.label1.TabIndex = 41;
            this.label1.Text = "Log file:";
            // checkBox_FilterBit_5
            this.checkBox_FilterBit_5.AutoSize = true;
            this.checkBox_FilterBit_5.CheckedSave = false;
            this.checkBox_FilterBit_5.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_FilterBit_5.EnabledSave = true;
            this.checkBox_FilterBit_5.Location = new System.Drawing.Point(28, 100);
            this.checkBox_FilterBit_5.Name = "checkBox_FilterBit_5";
            this.checkBox_FilterBit_5.Size = new System.Drawing.Size(127, 21);
            this.checkBox_FilterBit_5.TabIndex = 50;
            this.checkBox_FilterBit_5.Text = "Interconnection";
            this.checkBox_FilterBit_5.UseVisualStyleBackColor = true;
            // checkBox_FilterBit_2
            this.checkBox_FilterBit_2.AutoSize = true;
            this.checkBox_FilterBit_2.CheckedSave = false;
            this.checkBox_FilterBit_2.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_FilterBit_2.EnabledSave = true;
            this.checkBox_FilterBit_2.Location = new System.Drawing.Point(28, 77);
            this.checkBox_FilterBit_2.Name = "checkBox_FilterBit_2";
            this.checkBox_FilterBit_2.Size = new System.Drawing.Size(59, 21);
            this.checkBox_FilterBit_2.TabIndex = 49;
            this.checkBox_FilterBit_2.Text = "UDP";
            this.checkBox_FilterBit_2.UseVisualStyleBackColor = true;
            // checkBox_FilterBit_1
            this.checkBox_FilterBit_1.AutoSize = true;
            this.checkBox_FilterBit_1.CheckedSave = false;
            this.checkBox_FilterBit_1.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_FilterBit_1.EnabledSave = true;
            this.checkBox_FilterBit_1.Location = new System.Drawing.Point(28, 54);
            this.checkBox_FilterBit_1.Name = "checkBox_FilterBit_1";
            this.checkBox_FilterBit_1.Size = new System.Drawing.Size(136, 21);
            this.checkBox_FilterBit_1.TabIndex = 48;
            this.checkBox_FilterBit_1.Text = "Service interface";
            this.checkBox_FilterBit_1.UseVisualStyleBackColor = true;
            // checkBox_FilterBit_0
            this.checkBox_FilterBit_0.AutoSize = true;
            this.checkBox_FilterBit_0.CheckedSave = false;
            this.checkBox_FilterBit_0.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_FilterBit_0.EnabledSave = true;
            this.checkBox_FilterBit_0.Location = new System.Drawing.Point(28, 31);
            this.checkBox_FilterBit_0.Name = "checkBox_FilterBit_0";
            this.checkBox_FilterBit_0.Size = new System.Drawing.Size(164, 21);
            this.checkBox_FilterBit_0.TabIndex = 47;
            this.checkBox_FilterBit_0.Text = "Serial communication";
            this.checkBox_FilterBit_0.UseVisualStyleBackColor = true;
            // checkBox_SpyEnable
            this.checkBox_SpyEnable.AutoSize = true;
            this.checkBox_SpyEnable.CheckedSave = false;
            this.checkBox_SpyEnable.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_SpyEnable.EnabledSave = true;
            this.checkBox_SpyEnable.Location = new System.Drawing.Point(238, 31);
            this.checkBox_SpyEnable.Name = "checkBox_SpyEnable";
            this.checkBox_SpyEnable.Size = new System.Drawing.Size(80, 21);
            this.checkBox_SpyEnable.TabIndex = 46;
            this.checkBox_SpyEnable.Text = "Spy file ";
            this.checkBox_SpyEnable.UseVisualStyleBackColor = true;
            // checkBox_FilterBit_9
            this.checkBox_FilterBit_9.AutoSize = true;
            this.checkBox_FilterBit_9.CheckedSave = false;
            this.checkBox_FilterBit_9.CheckStateSave = System.Windows.Forms.CheckState.Unchecked;
            this.checkBox_FilterBit_9.EnabledSave = true;
            this.checkBox_FilterBit_9.Location = new System.Drawing.Point(28, 127);
            this.checkBox_FilterBit_9.Name = "checkBox_FilterBit_9";
            this.checkBox_FilterBit_9.Size = new System.Drawing.Size(161, 21);
            this.checkBox_FilterBit_9.TabIndex = 51;
            this.checkBox_FilterBit_9.Text = "Cloud data collection";
            this.checkBox_FilterBit_9.UseVisualStyleBackColor = true;
            // LogSettingsForm
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(378, 233);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_FilterBit_9);
            this.Controls.Add(this.checkBox_FilterBit_5);
            this.Controls.Add(this.checkBox_FilterBit_2);
            this.Controls.Add(this.checkBox_FilterBit_1);
            this.Controls.Add(this.checkBox_FilterBit_0);
            this.Controls.Add(this.checkBox_SpyEnable);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Logging Settings";
            this.Load += new System.EventHandler(this.LogSettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
