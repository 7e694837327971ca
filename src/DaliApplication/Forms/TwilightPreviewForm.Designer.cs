namespace DaliApplication.Forms
{
    partial class TwilightPreviewForm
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
            this.btn_Ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_Info
            // 
            this.textBox_Info.Location = new System.Drawing.Point(16, 16);
            this.textBox_Info.Name = "textBox_Info";
            this.textBox_Info.Size = new System.Drawing.Size(428, 400);
            this.textBox_Info.TabIndex = 0;
            this.textBox_Info.Multiline = true;
            this.textBox_Info.ReadOnly = true;
            this.textBox_Info.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Info.Font = new System.Drawing.Font("Courier New", 9F);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(294, 430);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(150, 32);
            this.btn_Ok.TabIndex = 1;
            this.btn_Ok.Text = "Close";
            this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // TwilightPreviewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(460, 480);
            this.Controls.Add(this.textBox_Info);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TwilightPreviewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preview";
            this.Load += new System.EventHandler(this.TwilightPreviewForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox_Info;
        private System.Windows.Forms.Button btn_Ok;
    }
}
