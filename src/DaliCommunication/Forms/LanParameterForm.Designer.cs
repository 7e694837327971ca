namespace DaliCommunication.Forms
{
    partial class LanParameterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanParameterForm));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.textBox_Port = new System.Windows.Forms.TextBox();
            this.label_Port = new System.Windows.Forms.Label();
            this.label_IpAddress = new System.Windows.Forms.Label();
            this.btn_CheckUdp = new System.Windows.Forms.Button();
            this.timer_TimeOut = new System.Windows.Forms.Timer(this.components);
            this.btn_CheckUdpBroadcast = new System.Windows.Forms.Button();
            this.btn_CheckStability = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_DaliProIoT = new System.Windows.Forms.RadioButton();
            this.radioButton_DaliProRtc = new System.Windows.Forms.RadioButton();
            this.comboBox_IpAddress = new System.Windows.Forms.ComboBox();
            this.checkBox_NoEncrypt = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(364, 236);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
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
            this.button_OK.Location = new System.Drawing.Point(16, 236);
            this.button_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(152, 39);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "IDS_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // textBox_Port
            // 
            this.textBox_Port.Location = new System.Drawing.Point(363, 119);
            this.textBox_Port.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox_Port.Name = "textBox_Port";
            this.textBox_Port.Size = new System.Drawing.Size(77, 20);
            this.textBox_Port.TabIndex = 6;
            this.textBox_Port.Visible = false;
            // 
            // label_Port
            // 
            this.label_Port.Location = new System.Drawing.Point(293, 118);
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
            this.label_IpAddress.Location = new System.Drawing.Point(16, 115);
            this.label_IpAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_IpAddress.Name = "label_IpAddress";
            this.label_IpAddress.Size = new System.Drawing.Size(93, 26);
            this.label_IpAddress.TabIndex = 8;
            this.label_IpAddress.Text = "IP-Address:";
            this.label_IpAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_CheckUdp
            // 
            this.btn_CheckUdp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_CheckUdp.Location = new System.Drawing.Point(16, 165);
            this.btn_CheckUdp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_CheckUdp.Name = "btn_CheckUdp";
            this.btn_CheckUdp.Size = new System.Drawing.Size(152, 47);
            this.btn_CheckUdp.TabIndex = 9;
            this.btn_CheckUdp.Text = "Check UDP IP-Address";
            this.btn_CheckUdp.UseVisualStyleBackColor = true;
            this.btn_CheckUdp.Click += new System.EventHandler(this.btn_CheckUdp_Click);
            // 
            // timer_TimeOut
            // 
            this.timer_TimeOut.Interval = 2000;
            this.timer_TimeOut.Tick += new System.EventHandler(this.timer_TimeOut_Tick);
            // 
            // btn_CheckUdpBroadcast
            // 
            this.btn_CheckUdpBroadcast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_CheckUdpBroadcast.Location = new System.Drawing.Point(188, 165);
            this.btn_CheckUdpBroadcast.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_CheckUdpBroadcast.Name = "btn_CheckUdpBroadcast";
            this.btn_CheckUdpBroadcast.Size = new System.Drawing.Size(152, 47);
            this.btn_CheckUdpBroadcast.TabIndex = 10;
            this.btn_CheckUdpBroadcast.Text = "Check UDP Broadcast";
            this.btn_CheckUdpBroadcast.UseVisualStyleBackColor = true;
            this.btn_CheckUdpBroadcast.Click += new System.EventHandler(this.btn_CheckUdpBroadcast_Click);
            // 
            // btn_CheckStability
            // 
            this.btn_CheckStability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_CheckStability.Location = new System.Drawing.Point(361, 165);
            this.btn_CheckStability.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_CheckStability.Name = "btn_CheckStability";
            this.btn_CheckStability.Size = new System.Drawing.Size(152, 47);
            this.btn_CheckStability.TabIndex = 11;
            this.btn_CheckStability.Text = "  Check UDP     Stability   ";
            this.btn_CheckStability.UseVisualStyleBackColor = true;
            this.btn_CheckStability.Click += new System.EventHandler(this.btn_CheckStability_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_NoEncrypt);
            this.groupBox1.Controls.Add(this.radioButton_DaliProIoT);
            this.groupBox1.Controls.Add(this.radioButton_DaliProRtc);
            this.groupBox1.Location = new System.Drawing.Point(16, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 86);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            // 
            // radioButton_DaliProIoT
            // 
            this.radioButton_DaliProIoT.AutoSize = true;
            this.radioButton_DaliProIoT.Checked = true;
            this.radioButton_DaliProIoT.Location = new System.Drawing.Point(15, 19);
            this.radioButton_DaliProIoT.Name = "radioButton_DaliProIoT";
            this.radioButton_DaliProIoT.Size = new System.Drawing.Size(96, 17);
            this.radioButton_DaliProIoT.TabIndex = 1;
            this.radioButton_DaliProIoT.TabStop = true;
            this.radioButton_DaliProIoT.Text = "DALI Pro 2 IoT";
            this.radioButton_DaliProIoT.UseVisualStyleBackColor = true;
            this.radioButton_DaliProIoT.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // radioButton_DaliProRtc
            // 
            this.radioButton_DaliProRtc.AutoSize = true;
            this.radioButton_DaliProRtc.Location = new System.Drawing.Point(15, 43);
            this.radioButton_DaliProRtc.Name = "radioButton_DaliProRtc";
            this.radioButton_DaliProRtc.Size = new System.Drawing.Size(124, 17);
            this.radioButton_DaliProRtc.TabIndex = 0;
            this.radioButton_DaliProRtc.Text = "DALI Pro RTC Con 4";
            this.radioButton_DaliProRtc.UseVisualStyleBackColor = true;
            this.radioButton_DaliProRtc.Click += new System.EventHandler(this.radioButton_Click);
            // 
            // comboBox_IpAddress
            // 
            this.comboBox_IpAddress.FormattingEnabled = true;
            this.comboBox_IpAddress.Location = new System.Drawing.Point(116, 118);
            this.comboBox_IpAddress.Name = "comboBox_IpAddress";
            this.comboBox_IpAddress.Size = new System.Drawing.Size(149, 21);
            this.comboBox_IpAddress.TabIndex = 38;
            // 
            // checkBox_NoEncrypt
            // 
            this.checkBox_NoEncrypt.AutoSize = true;
            this.checkBox_NoEncrypt.Location = new System.Drawing.Point(172, 20);
            this.checkBox_NoEncrypt.Name = "checkBox_NoEncrypt";
            this.checkBox_NoEncrypt.Size = new System.Drawing.Size(79, 17);
            this.checkBox_NoEncrypt.TabIndex = 39;
            this.checkBox_NoEncrypt.Text = "No Encrypt";
            this.checkBox_NoEncrypt.UseVisualStyleBackColor = true;
            this.checkBox_NoEncrypt.Visible = false;
            // 
            // LanParameterForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(532, 290);
            this.ControlBox = false;
            this.Controls.Add(this.comboBox_IpAddress);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_CheckStability);
            this.Controls.Add(this.btn_CheckUdpBroadcast);
            this.Controls.Add(this.btn_CheckUdp);
            this.Controls.Add(this.label_IpAddress);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.textBox_Port);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanParameterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to LAN device ";
            this.Load += new System.EventHandler(this.frmProgress_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LanParameterForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TextBox textBox_Port;
        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_IpAddress;
        private System.Windows.Forms.Button btn_CheckUdp;
        private System.Windows.Forms.Timer timer_TimeOut;
        private System.Windows.Forms.Button btn_CheckUdpBroadcast;
        private System.Windows.Forms.Button btn_CheckStability;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_DaliProIoT;
        private System.Windows.Forms.RadioButton radioButton_DaliProRtc;
        private System.Windows.Forms.ComboBox comboBox_IpAddress;
        private System.Windows.Forms.CheckBox checkBox_NoEncrypt;
    }
}
