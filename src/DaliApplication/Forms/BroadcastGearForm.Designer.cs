namespace DaliApplication.Forms
{
    partial class BroadcastGearForm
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
            this.checkBox_PortA = new System.Windows.Forms.CheckBox();
            this.checkBox_PortB = new System.Windows.Forms.CheckBox();
            this.checkBox_PortC = new System.Windows.Forms.CheckBox();
            this.checkBox_PortD = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBox_PortA
            // 
            this.checkBox_PortA.Location = new System.Drawing.Point(16, 16);
            this.checkBox_PortA.Name = "checkBox_PortA";
            this.checkBox_PortA.Size = new System.Drawing.Size(320, 24);
            this.checkBox_PortA.TabIndex = 0;
            this.checkBox_PortA.Text = "Port A";
            // 
            // checkBox_PortB
            // 
            this.checkBox_PortB.Location = new System.Drawing.Point(16, 44);
            this.checkBox_PortB.Name = "checkBox_PortB";
            this.checkBox_PortB.Size = new System.Drawing.Size(320, 24);
            this.checkBox_PortB.TabIndex = 1;
            this.checkBox_PortB.Text = "Port B";
            // 
            // checkBox_PortC
            // 
            this.checkBox_PortC.Location = new System.Drawing.Point(16, 72);
            this.checkBox_PortC.Name = "checkBox_PortC";
            this.checkBox_PortC.Size = new System.Drawing.Size(320, 24);
            this.checkBox_PortC.TabIndex = 2;
            this.checkBox_PortC.Text = "Port C";
            // 
            // checkBox_PortD
            // 
            this.checkBox_PortD.Location = new System.Drawing.Point(16, 100);
            this.checkBox_PortD.Name = "checkBox_PortD";
            this.checkBox_PortD.Size = new System.Drawing.Size(320, 24);
            this.checkBox_PortD.TabIndex = 3;
            this.checkBox_PortD.Text = "Port D";
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 150);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(150, 32);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(194, 150);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(150, 32);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // BroadcastGearForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.Controls.Add(this.checkBox_PortA);
            this.Controls.Add(this.checkBox_PortB);
            this.Controls.Add(this.checkBox_PortC);
            this.Controls.Add(this.checkBox_PortD);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BroadcastGearForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Broadcast";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.Load += new System.EventHandler(this.BroadcastGearForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox_PortA;
        private System.Windows.Forms.CheckBox checkBox_PortB;
        private System.Windows.Forms.CheckBox checkBox_PortC;
        private System.Windows.Forms.CheckBox checkBox_PortD;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
