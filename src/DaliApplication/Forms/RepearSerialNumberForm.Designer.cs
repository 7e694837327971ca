namespace DaliApplication.Forms
{
    partial class RepearSerialNumberForm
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
            this.label_Actual = new System.Windows.Forms.Label();
            this.label_New = new System.Windows.Forms.Label();
            this.textBox_New = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Actual
            // 
            this.label_Actual.Location = new System.Drawing.Point(16, 16);
            this.label_Actual.Name = "label_Actual";
            this.label_Actual.Size = new System.Drawing.Size(368, 24);
            this.label_Actual.TabIndex = 0;
            // 
            // label_New
            // 
            this.label_New.Location = new System.Drawing.Point(16, 50);
            this.label_New.Name = "label_New";
            this.label_New.Size = new System.Drawing.Size(150, 24);
            this.label_New.TabIndex = 1;
            this.label_New.Text = "New";
            // 
            // textBox_New
            // 
            this.textBox_New.Location = new System.Drawing.Point(170, 48);
            this.textBox_New.Name = "textBox_New";
            this.textBox_New.Size = new System.Drawing.Size(214, 22);
            this.textBox_New.TabIndex = 2;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 120);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(170, 32);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(214, 120);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(170, 32);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // RepearSerialNumberForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 170);
            this.Controls.Add(this.label_Actual);
            this.Controls.Add(this.label_New);
            this.Controls.Add(this.textBox_New);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepearSerialNumberForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial number";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.Load += new System.EventHandler(this.RepearSerialNumberForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Actual;
        private System.Windows.Forms.Label label_New;
        private System.Windows.Forms.TextBox textBox_New;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
