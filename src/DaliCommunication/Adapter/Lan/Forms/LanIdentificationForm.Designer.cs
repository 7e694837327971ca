namespace DaliCommunication.Adapter.Lan.Forms
{
    partial class LanIdentificationForm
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
            this.label_Device = new System.Windows.Forms.Label();
            this.label_UserName = new System.Windows.Forms.Label();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Device
            // 
            this.label_Device.Location = new System.Drawing.Point(16, 12);
            this.label_Device.Name = "label_Device";
            this.label_Device.Size = new System.Drawing.Size(380, 21);
            this.label_Device.TabIndex = 0;
            this.label_Device.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UserName
            // 
            this.label_UserName.Location = new System.Drawing.Point(16, 44);
            this.label_UserName.Name = "label_UserName";
            this.label_UserName.Size = new System.Drawing.Size(110, 21);
            this.label_UserName.TabIndex = 1;
            this.label_UserName.Text = "IDS_UserName";
            this.label_UserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_UserName
            // 
            this.textBox_UserName.Location = new System.Drawing.Point(134, 45);
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.Size = new System.Drawing.Size(262, 20);
            this.textBox_UserName.TabIndex = 2;
            // 
            // label_Password
            // 
            this.label_Password.Location = new System.Drawing.Point(16, 74);
            this.label_Password.Name = "label_Password";
            this.label_Password.Size = new System.Drawing.Size(110, 21);
            this.label_Password.TabIndex = 3;
            this.label_Password.Text = "IDS_Password";
            this.label_Password.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Password
            // 
            this.textBox_Password.Location = new System.Drawing.Point(134, 75);
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.Size = new System.Drawing.Size(262, 20);
            this.textBox_Password.TabIndex = 4;
            this.textBox_Password.UseSystemPasswordChar = true;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(16, 112);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(152, 39);
            this.button_OK.TabIndex = 5;
            this.button_OK.Text = "IDS_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(244, 112);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(152, 39);
            this.button_Cancel.TabIndex = 6;
            this.button_Cancel.Text = "IDS_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // LanIdentificationForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(412, 166);
            this.ControlBox = false;
            this.Controls.Add(this.label_Device);
            this.Controls.Add(this.label_UserName);
            this.Controls.Add(this.textBox_UserName);
            this.Controls.Add(this.label_Password);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanIdentificationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IDS_L_DeviceLogIn";
            this.Load += new System.EventHandler(this.LanIdentificationForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Device;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
    }
}
