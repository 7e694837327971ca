namespace CytaVik.Professional.Forms
{
    partial class IotEmergencyLightForm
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
            this.listBox_Devices = new System.Windows.Forms.ListBox();
            this.button_Results = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox_Devices
            // 
            this.listBox_Devices.Location = new System.Drawing.Point(16, 16);
            this.listBox_Devices.Name = "listBox_Devices";
            this.listBox_Devices.Size = new System.Drawing.Size(428, 280);
            this.listBox_Devices.TabIndex = 0;
            // 
            // button_Results
            // 
            this.button_Results.Location = new System.Drawing.Point(16, 312);
            this.button_Results.Name = "button_Results";
            this.button_Results.Size = new System.Drawing.Size(190, 32);
            this.button_Results.TabIndex = 1;
            this.button_Results.Text = "Results";
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(254, 312);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(190, 32);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "Close";
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // IotEmergencyLightForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 360);
            this.Controls.Add(this.listBox_Devices);
            this.Controls.Add(this.button_Results);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IotEmergencyLightForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Emergency light";
            this.button_Results.Click += new System.EventHandler(this.button_Results_Click);
            this.listBox_Devices.DoubleClick += new System.EventHandler(this.button_Results_Click);
            this.Load += new System.EventHandler(this.IotEmergencyLightForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBox_Devices;
        private System.Windows.Forms.Button button_Results;
        private System.Windows.Forms.Button button_Close;
    }
}
