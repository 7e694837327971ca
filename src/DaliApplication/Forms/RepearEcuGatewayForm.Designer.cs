namespace DaliApplication.Forms
{
    partial class RepearEcuGatewayForm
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
            this.label_Port = new System.Windows.Forms.Label();
            this.numericUpDown_Port = new System.Windows.Forms.NumericUpDown();
            this.label_Old = new System.Windows.Forms.Label();
            this.textBox_Old = new System.Windows.Forms.TextBox();
            this.label_New = new System.Windows.Forms.Label();
            this.textBox_New = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.Location = new System.Drawing.Point(16, 18);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(150, 24);
            this.label_Port.TabIndex = 0;
            this.label_Port.Text = "Port";
            // 
            // numericUpDown_Port
            // 
            this.numericUpDown_Port.Location = new System.Drawing.Point(170, 16);
            this.numericUpDown_Port.Name = "numericUpDown_Port";
            this.numericUpDown_Port.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_Port.TabIndex = 1;
            this.numericUpDown_Port.Minimum = 1M;
            this.numericUpDown_Port.Maximum = 4M;
            this.numericUpDown_Port.Value = 1M;
            // 
            // label_Old
            // 
            this.label_Old.Location = new System.Drawing.Point(16, 52);
            this.label_Old.Name = "label_Old";
            this.label_Old.Size = new System.Drawing.Size(150, 24);
            this.label_Old.TabIndex = 2;
            this.label_Old.Text = "Old serial";
            // 
            // textBox_Old
            // 
            this.textBox_Old.Location = new System.Drawing.Point(170, 50);
            this.textBox_Old.Name = "textBox_Old";
            this.textBox_Old.Size = new System.Drawing.Size(214, 22);
            this.textBox_Old.TabIndex = 3;
            // 
            // label_New
            // 
            this.label_New.Location = new System.Drawing.Point(16, 86);
            this.label_New.Name = "label_New";
            this.label_New.Size = new System.Drawing.Size(150, 24);
            this.label_New.TabIndex = 4;
            this.label_New.Text = "New serial";
            // 
            // textBox_New
            // 
            this.textBox_New.Location = new System.Drawing.Point(170, 84);
            this.textBox_New.Name = "textBox_New";
            this.textBox_New.Size = new System.Drawing.Size(214, 22);
            this.textBox_New.TabIndex = 5;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(16, 160);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(170, 32);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "OK";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(214, 160);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(170, 32);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // RepearEcuGatewayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(400, 210);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.numericUpDown_Port);
            this.Controls.Add(this.label_Old);
            this.Controls.Add(this.textBox_Old);
            this.Controls.Add(this.label_New);
            this.Controls.Add(this.textBox_New);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepearEcuGatewayForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gateway";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            this.Load += new System.EventHandler(this.RepearEcuGatewayForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.NumericUpDown numericUpDown_Port;
        private System.Windows.Forms.Label label_Old;
        private System.Windows.Forms.TextBox textBox_Old;
        private System.Windows.Forms.Label label_New;
        private System.Windows.Forms.TextBox textBox_New;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
