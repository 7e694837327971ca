namespace CytaVik.Professional.Forms
{
    partial class IotDeviceFeatureForm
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
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.aboutPage_DeviceFeatureIot = new Common.Controls.AboutPage_DeviceFeatureIot();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(272, 362);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(102, 34);
            this.btn_Cancel.TabIndex = 34;
            this.btn_Cancel.Text = "Close";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // aboutPage_DeviceFeatureIot
            // 
            this.aboutPage_DeviceFeatureIot.BackColor = System.Drawing.Color.Transparent;
            this.aboutPage_DeviceFeatureIot.Location = new System.Drawing.Point(3, 2);
            this.aboutPage_DeviceFeatureIot.Name = "aboutPage_DeviceFeatureIot";
            this.aboutPage_DeviceFeatureIot.Page = null;
            this.aboutPage_DeviceFeatureIot.Size = new System.Drawing.Size(709, 339);
            this.aboutPage_DeviceFeatureIot.TabCtrl = null;
            this.aboutPage_DeviceFeatureIot.TabIndex = 41;
            // 
            // IotDeviceFeatureForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(667, 420);
            this.ControlBox = false;
            this.Controls.Add(this.aboutPage_DeviceFeatureIot);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IotDeviceFeatureForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Device Feature";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IotDeviceFeatureForm_FormClosing);
            this.Load += new System.EventHandler(this.IotDeviceFeatureForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Cancel;
        private Common.Controls.AboutPage_DeviceFeatureIot aboutPage_DeviceFeatureIot;
    }
}
