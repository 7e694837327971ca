namespace CytaVik.Professional.Forms
{
    partial class FirmwareUpdateForm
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btn_StartUpdate = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.radioButton_SourceResource = new System.Windows.Forms.RadioButton();
            this.radioButton_SourceFile = new System.Windows.Forms.RadioButton();
            this.btn_LoadFirmwareFile = new System.Windows.Forms.Button();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.checkBox_LightOn = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(16, 238);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(659, 27);
            this.progressBar.TabIndex = 7;
            this.progressBar.Visible = false;
            // 
            // btn_StartUpdate
            // 
            this.btn_StartUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_StartUpdate.Enabled = false;
            this.btn_StartUpdate.Location = new System.Drawing.Point(16, 310);
            this.btn_StartUpdate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_StartUpdate.Name = "btn_StartUpdate";
            this.btn_StartUpdate.Size = new System.Drawing.Size(201, 39);
            this.btn_StartUpdate.TabIndex = 8;
            this.btn_StartUpdate.Text = "Start Update";
            this.btn_StartUpdate.UseVisualStyleBackColor = true;
            this.btn_StartUpdate.Click += new System.EventHandler(this.btn_StartUpdate_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(473, 310);
            this.btn_Close.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(201, 39);
            this.btn_Close.TabIndex = 9;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // radioButton_SourceResource
            // 
            this.radioButton_SourceResource.AutoSize = true;
            this.radioButton_SourceResource.Checked = true;
            this.radioButton_SourceResource.Location = new System.Drawing.Point(16, 15);
            this.radioButton_SourceResource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_SourceResource.Name = "radioButton_SourceResource";
            this.radioButton_SourceResource.Size = new System.Drawing.Size(150, 21);
            this.radioButton_SourceResource.TabIndex = 10;
            this.radioButton_SourceResource.TabStop = true;
            this.radioButton_SourceResource.Text = "Firmware Version ?";
            this.radioButton_SourceResource.UseVisualStyleBackColor = true;
            this.radioButton_SourceResource.CheckedChanged += new System.EventHandler(this.radioButton_Source_CheckedChanged);
            // 
            // radioButton_SourceFile
            // 
            this.radioButton_SourceFile.AutoSize = true;
            this.radioButton_SourceFile.Location = new System.Drawing.Point(16, 43);
            this.radioButton_SourceFile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButton_SourceFile.Name = "radioButton_SourceFile";
            this.radioButton_SourceFile.Size = new System.Drawing.Size(100, 21);
            this.radioButton_SourceFile.TabIndex = 11;
            this.radioButton_SourceFile.Text = "No file load";
            this.radioButton_SourceFile.UseVisualStyleBackColor = true;
            this.radioButton_SourceFile.CheckedChanged += new System.EventHandler(this.radioButton_Source_CheckedChanged);
            // 
            // btn_LoadFirmwareFile
            // 
            this.btn_LoadFirmwareFile.Location = new System.Drawing.Point(473, 33);
            this.btn_LoadFirmwareFile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_LoadFirmwareFile.Name = "btn_LoadFirmwareFile";
            this.btn_LoadFirmwareFile.Size = new System.Drawing.Size(201, 39);
            this.btn_LoadFirmwareFile.TabIndex = 12;
            this.btn_LoadFirmwareFile.Text = "Load Fimware File";
            this.btn_LoadFirmwareFile.UseVisualStyleBackColor = true;
            this.btn_LoadFirmwareFile.Click += new System.EventHandler(this.btn_LoadFirmwareFile_Click);
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(16, 86);
            this.textOutControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(659, 144);
            this.textOutControl.TabIndex = 6;
            // 
            // checkBox_LightOn
            // 
            this.checkBox_LightOn.AutoSize = true;
            this.checkBox_LightOn.Location = new System.Drawing.Point(17, 278);
            this.checkBox_LightOn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBox_LightOn.Name = "checkBox_LightOn";
            this.checkBox_LightOn.Size = new System.Drawing.Size(158, 21);
            this.checkBox_LightOn.TabIndex = 13;
            this.checkBox_LightOn.Text = "After update light on";
            this.checkBox_LightOn.UseVisualStyleBackColor = true;
            // 
            // FirmwareUpdateForm
            // 
            this.AcceptButton = this.btn_StartUpdate;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(691, 364);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_LightOn);
            this.Controls.Add(this.btn_LoadFirmwareFile);
            this.Controls.Add(this.radioButton_SourceFile);
            this.Controls.Add(this.radioButton_SourceResource);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.textOutControl);
            this.Controls.Add(this.btn_StartUpdate);
            this.Controls.Add(this.btn_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FirmwareUpdateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Update";
            this.Load += new System.EventHandler(this.FirmwareUpdateForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirmwareUpdateForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.Controls.TextOutControl textOutControl;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btn_StartUpdate;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.RadioButton radioButton_SourceResource;
        private System.Windows.Forms.RadioButton radioButton_SourceFile;
        private System.Windows.Forms.Button btn_LoadFirmwareFile;
        private System.Windows.Forms.CheckBox checkBox_LightOn;
    }
}
