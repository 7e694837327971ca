namespace CytaVik.Professional.Forms
{
    partial class DeviceRestartForm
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

        private void InitializeComponent()
        {
            this.checkBox_ControlBoard = new System.Windows.Forms.CheckBox();
            this.radioButton_FwNothing = new System.Windows.Forms.RadioButton();
            this.radioButton_FwRestartSave = new System.Windows.Forms.RadioButton();
            this.radioButton_FwRestart = new System.Windows.Forms.RadioButton();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_ControlBoard
            // 
            this.checkBox_ControlBoard.Location = new System.Drawing.Point(16, 16);
            this.checkBox_ControlBoard.Name = "checkBox_ControlBoard";
            this.checkBox_ControlBoard.Size = new System.Drawing.Size(368, 24);
            this.checkBox_ControlBoard.TabIndex = 0;
            this.checkBox_ControlBoard.Text = "Control board";
            // 
            // radioButton_FwNothing
            // 
            this.radioButton_FwNothing.Location = new System.Drawing.Point(16, 50);
            this.radioButton_FwNothing.Name = "radioButton_FwNothing";
            this.radioButton_FwNothing.Size = new System.Drawing.Size(368, 24);
            this.radioButton_FwNothing.TabIndex = 1;
            this.radioButton_FwNothing.Text = "Power board: no restart";
            // 
            // radioButton_FwRestartSave
            // 
            this.radioButton_FwRestartSave.Location = new System.Drawing.Point(16, 76);
            this.radioButton_FwRestartSave.Name = "radioButton_FwRestartSave";
            this.radioButton_FwRestartSave.Size = new System.Drawing.Size(368, 24);
            this.radioButton_FwRestartSave.TabIndex = 2;
            this.radioButton_FwRestartSave.Text = "Power board: save and restart";
            // 
            // radioButton_FwRestart
            // 
            this.radioButton_FwRestart.Location = new System.Drawing.Point(16, 102);
            this.radioButton_FwRestart.Name = "radioButton_FwRestart";
            this.radioButton_FwRestart.Size = new System.Drawing.Size(368, 24);
            this.radioButton_FwRestart.TabIndex = 3;
            this.radioButton_FwRestart.Text = "Power board: restart";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 150);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(170, 32);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(214, 150);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(170, 32);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // DeviceRestartForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.checkBox_ControlBoard);
            this.Controls.Add(this.radioButton_FwNothing);
            this.Controls.Add(this.radioButton_FwRestartSave);
            this.Controls.Add(this.radioButton_FwRestart);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceRestartForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device restart";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.Load += new System.EventHandler(this.DeviceRestartForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox_ControlBoard;
        private System.Windows.Forms.RadioButton radioButton_FwNothing;
        private System.Windows.Forms.RadioButton radioButton_FwRestartSave;
        private System.Windows.Forms.RadioButton radioButton_FwRestart;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
