namespace VirtualWiring.Forms
{
    partial class IpAddressForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IpAddressForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.textBox_Port = new System.Windows.Forms.TextBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.label_IpAddress = new System.Windows.Forms.Label();
            this.timer_TimeOut = new System.Windows.Forms.Timer(this.components);
            this.comboBox_IpAddress = new System.Windows.Forms.ComboBox();
            this.checkBox_NoEncrypt = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(364, 113);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(152, 39);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "IDS_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(16, 113);
            this.button_OK.Margin = new System.Windows.Forms.Padding(4);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(152, 39);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "IDS_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // textBox_Port
            // 
            this.textBox_Port.Location = new System.Drawing.Point(365, 32);
            this.textBox_Port.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.Size = new System.Drawing.Size(77, 20);
            this.textBox_Port.TabIndex = 6;
            this.textBox_Port.Visible = false;
            // 
            // label_Port
            // 
            this.label_Port.Location = new System.Drawing.Point(295, 31);
            this.label_Port.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(62, 21);
            this.label_Port.TabIndex = 7;
            this.label_Port.Text = "Port:";
            this.label_Port.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_Port.Visible = false;
            // 
            // label_IpAddress
            // 
            this.label_IpAddress.Location = new System.Drawing.Point(18, 28);
            this.label_IpAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_IpAddress.Name = "label_IpAddress";
            this.label_IpAddress.Size = new System.Drawing.Size(93, 26);
            this.label_IpAddress.TabIndex = 8;
            this.label_IpAddress.Text = "IP-Address:";
            this.label_IpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer_TimeOut
            // 
            this.timer_TimeOut.Interval = 2000;
            // 
            // comboBox_IpAddress
            // 
            this.comboBox_IpAddress.FormattingEnabled = true;
            this.comboBox_IpAddress.Location = new System.Drawing.Point(118, 31);
            this.comboBox_IpAddress.Name = "comboBox_IpAddress";
            this.comboBox_IpAddress.Size = new System.Drawing.Size(149, 21);
            this.comboBox_IpAddress.TabIndex = 38;
            // 
            // checkBox_NoEncrypt
            // 
            this.checkBox_NoEncrypt.AutoSize = true;
            this.checkBox_NoEncrypt.Location = new System.Drawing.Point(118, 58);
            this.checkBox_NoEncrypt.Name = "checkBox_NoEncrypt";
            this.checkBox_NoEncrypt.Size = new System.Drawing.Size(79, 17);
            this.checkBox_NoEncrypt.TabIndex = 39;
            this.checkBox_NoEncrypt.Text = "No Encrypt";
            this.checkBox_NoEncrypt.UseVisualStyleBackColor = true;
            this.checkBox_NoEncrypt.Visible = false;
            // 
            // IpAddressForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(532, 167);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_NoEncrypt);
            this.Controls.Add(this.comboBox_IpAddress);
            this.Controls.Add(this.label_IpAddress);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.textBox_Port);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IpAddressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to LAN device ";
            this.Load += new System.EventHandler(this.frmProgress_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanParameterForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TextBox textBox_Port;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_IpAddress;
        private System.Windows.Forms.Timer timer_TimeOut;
        private System.Windows.Forms.ComboBox comboBox_IpAddress;
        private System.Windows.Forms.CheckBox checkBox_NoEncrypt;
    }
}
