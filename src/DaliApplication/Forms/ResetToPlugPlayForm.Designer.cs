namespace DaliApplication.Forms
{
    partial class ResetToPlugPlayForm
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
            this.checkBox_ResetGear = new System.Windows.Forms.CheckBox();
            this.checkBox_ResetCoupler = new System.Windows.Forms.CheckBox();
            this.labelControl_PlugPlay = new Common.Controls.LabelControl();
            this.progressControl = new Common.Controls.ProgressControl();
            this.checkBox_ResetGearShortAddress = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btn_Ok
            // 
            this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Ok.Location = new System.Drawing.Point(37, 198);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(139, 54);
            this.btn_Ok.TabIndex = 4;
            this.btn_Ok.Text = "IDS_OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Cancel.Location = new System.Drawing.Point(320, 203);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(139, 54);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "IDS_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // checkBox_ResetGear
            // 
            this.checkBox_ResetGear.AutoSize = true;
            this.checkBox_ResetGear.Location = new System.Drawing.Point(43, 69);
            this.checkBox_ResetGear.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_ResetGear.Name = "checkBox_ResetGear";
            this.checkBox_ResetGear.Size = new System.Drawing.Size(187, 21);
            this.checkBox_ResetGear.TabIndex = 9;
            this.checkBox_ResetGear.Text = "Reset all gear parameter";
            this.checkBox_ResetGear.UseVisualStyleBackColor = true;
            // 
            // checkBox_ResetCoupler
            // 
            this.checkBox_ResetCoupler.AutoSize = true;
            this.checkBox_ResetCoupler.Location = new System.Drawing.Point(43, 138);
            this.checkBox_ResetCoupler.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_ResetCoupler.Name = "checkBox_ResetCoupler";
            this.checkBox_ResetCoupler.Size = new System.Drawing.Size(328, 21);
            this.checkBox_ResetCoupler.TabIndex = 10;
            this.checkBox_ResetCoupler.Text = "Reset all coupler short address and parameter.";
            this.checkBox_ResetCoupler.UseVisualStyleBackColor = true;
            // 
            // labelControl_PlugPlay
            // 
            this.labelControl_PlugPlay.AutoSize = true;
            this.labelControl_PlugPlay.BackColor = System.Drawing.SystemColors.Control;
            this.labelControl_PlugPlay.Location = new System.Drawing.Point(43, 25);
            this.labelControl_PlugPlay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelControl_PlugPlay.Name = "labelControl_PlugPlay";
            this.labelControl_PlugPlay.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_PlugPlay.SaveEnabled = true;
            this.labelControl_PlugPlay.Size = new System.Drawing.Size(323, 17);
            this.labelControl_PlugPlay.TabIndex = 11;
            this.labelControl_PlugPlay.Text = "Setzt das Gerät zurück in den Plug & Play Zustand.";
            // 
            // progressControl
            // 
            this.progressControl.AutoUpdate = false;
            this.progressControl.BackColor = System.Drawing.Color.Transparent;
            this.progressControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.progressControl.HideCancelButton = false;
            this.progressControl.Location = new System.Drawing.Point(21, 391);
            this.progressControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.progressControl.Name = "progressControl";
            this.progressControl.Progress = null;
            this.progressControl.ProgressBackColor = System.Drawing.Color.Transparent;
            this.progressControl.Size = new System.Drawing.Size(757, 23);
            this.progressControl.TabIndex = 8;
            this.progressControl.ValueColor = System.Drawing.Color.Lime;
            // 
            // checkBox_ResetGearShortAddress
            // 
            this.checkBox_ResetGearShortAddress.AutoSize = true;
            this.checkBox_ResetGearShortAddress.Location = new System.Drawing.Point(43, 103);
            this.checkBox_ResetGearShortAddress.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_ResetGearShortAddress.Name = "checkBox_ResetGearShortAddress";
            this.checkBox_ResetGearShortAddress.Size = new System.Drawing.Size(209, 21);
            this.checkBox_ResetGearShortAddress.TabIndex = 12;
            this.checkBox_ResetGearShortAddress.Text = "Reset all gear short address";
            this.checkBox_ResetGearShortAddress.UseVisualStyleBackColor = true;
            // 
            // ResetToPlugPlayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(509, 286);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_ResetGearShortAddress);
            this.Controls.Add(this.labelControl_PlugPlay);
            this.Controls.Add(this.checkBox_ResetCoupler);
            this.Controls.Add(this.checkBox_ResetGear);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.Controls.Add(this.progressControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ResetToPlugPlayForm";
            this.ShowInTaskbar = false;
            this.Text = "Gerät löschen";
            this.Load += new System.EventHandler(this.MakeForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private Common.Controls.ProgressControl progressControl;
        private System.Windows.Forms.CheckBox checkBox_ResetGear;
        private System.Windows.Forms.CheckBox checkBox_ResetCoupler;
        private Common.Controls.LabelControl labelControl_PlugPlay;
        private System.Windows.Forms.CheckBox checkBox_ResetGearShortAddress;
    }
}
