namespace VirtualWiring.Forms
{
    partial class CertificateInfoForm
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
            this.textBox_Info = new System.Windows.Forms.TextBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Info
            // 
            this.textBox_Info.Location = new System.Drawing.Point(16, 16);
            this.textBox_Info.Name = "textBox_Info";
            this.textBox_Info.Size = new System.Drawing.Size(488, 280);
            this.textBox_Info.TabIndex = 0;
            this.textBox_Info.Multiline = true;
            this.textBox_Info.ReadOnly = true;
            this.textBox_Info.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Info.WordWrap = false;
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(354, 312);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(150, 32);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "Close";
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // CertificateInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.textBox_Info);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CertificateInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Certificate";
            this.Load += new System.EventHandler(this.CertificateInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_Info;
        private System.Windows.Forms.Button button_Close;
    }
}
