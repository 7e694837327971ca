namespace Udp.Controls
{
    partial class UdpMonitorControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.textBox_Text = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Send = new System.Windows.Forms.Button();
            this.btn_Search = new System.Windows.Forms.Button();
            this.checkBox_RawData = new System.Windows.Forms.CheckBox();
            this.btn_Numbers = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_IpAddress = new System.Windows.Forms.TextBox();
            this.radioButton_Address = new System.Windows.Forms.RadioButton();
            this.radioButton_Multicast = new System.Windows.Forms.RadioButton();
            this.labelControl_State = new Common.Controls.LabelControl();
            this.textOutControl = new Common.Controls.TextOutControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(12, 8);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_Start.TabIndex = 1;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(105, 8);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(75, 23);
            this.btn_Stop.TabIndex = 2;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // textBox_Text
            // 
            this.textBox_Text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Text.Location = new System.Drawing.Point(44, 282);
            this.textBox_Text.Name = "textBox_Text";
            this.textBox_Text.Size = new System.Drawing.Size(500, 20);
            this.textBox_Text.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 286);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Text:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Send
            // 
            this.btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Send.Location = new System.Drawing.Point(8, 310);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(81, 23);
            this.btn_Send.TabIndex = 7;
            this.btn_Send.Text = "Send";
            this.btn_Send.UseVisualStyleBackColor = true;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // btn_Search
            // 
            this.btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Search.Location = new System.Drawing.Point(380, 314);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(81, 23);
            this.btn_Search.TabIndex = 8;
            this.btn_Search.Text = "Search";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // checkBox_RawData
            // 
            this.checkBox_RawData.AutoSize = true;
            this.checkBox_RawData.Location = new System.Drawing.Point(233, 12);
            this.checkBox_RawData.Name = "checkBox_RawData";
            this.checkBox_RawData.Size = new System.Drawing.Size(74, 17);
            this.checkBox_RawData.TabIndex = 14;
            this.checkBox_RawData.Text = "Raw Data";
            this.checkBox_RawData.UseVisualStyleBackColor = true;
            // 
            // btn_Numbers
            // 
            this.btn_Numbers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Numbers.Location = new System.Drawing.Point(464, 314);
            this.btn_Numbers.Name = "btn_Numbers";
            this.btn_Numbers.Size = new System.Drawing.Size(80, 23);
            this.btn_Numbers.TabIndex = 16;
            this.btn_Numbers.Text = "1, 2, 3";
            this.btn_Numbers.UseVisualStyleBackColor = true;
            this.btn_Numbers.Click += new System.EventHandler(this.btn_Numbers_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.textBox_IpAddress);
            this.groupBox1.Controls.Add(this.radioButton_Address);
            this.groupBox1.Controls.Add(this.radioButton_Multicast);
            this.groupBox1.Location = new System.Drawing.Point(100, 306);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 36);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            // 
            // textBox_IpAddress
            // 
            this.textBox_IpAddress.Location = new System.Drawing.Point(148, 12);
            this.textBox_IpAddress.Name = "textBox_IpAddress";
            this.textBox_IpAddress.Size = new System.Drawing.Size(104, 20);
            this.textBox_IpAddress.TabIndex = 2;
            this.textBox_IpAddress.Text = "192.168.178.29";
            this.textBox_IpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // radioButton_Address
            // 
            this.radioButton_Address.AutoSize = true;
            this.radioButton_Address.Location = new System.Drawing.Point(80, 12);
            this.radioButton_Address.Name = "radioButton_Address";
            this.radioButton_Address.Size = new System.Drawing.Size(63, 17);
            this.radioButton_Address.TabIndex = 1;
            this.radioButton_Address.TabStop = true;
            this.radioButton_Address.Text = "Address";
            this.radioButton_Address.UseVisualStyleBackColor = true;
            // 
            // radioButton_Multicast
            // 
            this.radioButton_Multicast.AutoSize = true;
            this.radioButton_Multicast.Location = new System.Drawing.Point(8, 12);
            this.radioButton_Multicast.Name = "radioButton_Multicast";
            this.radioButton_Multicast.Size = new System.Drawing.Size(67, 17);
            this.radioButton_Multicast.TabIndex = 0;
            this.radioButton_Multicast.TabStop = true;
            this.radioButton_Multicast.Text = "Multicast";
            this.radioButton_Multicast.UseVisualStyleBackColor = true;
            // 
            // labelControl_State
            // 
            this.labelControl_State.BackColor = System.Drawing.Color.Red;
            this.labelControl_State.Location = new System.Drawing.Point(197, 12);
            this.labelControl_State.Name = "labelControl_State";
            this.labelControl_State.SaveBackColor = System.Drawing.Color.Red;
            this.labelControl_State.Size = new System.Drawing.Size(16, 17);
            this.labelControl_State.TabIndex = 15;
            // 
            // textOutControl
            // 
            this.textOutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOutControl.BackColor = System.Drawing.SystemColors.Control;
            this.textOutControl.ClearByClick = true;
            this.textOutControl.Location = new System.Drawing.Point(8, 36);
            this.textOutControl.MaxCharakter = 32000;
            this.textOutControl.Name = "textOutControl";
            this.textOutControl.Size = new System.Drawing.Size(536, 242);
            this.textOutControl.TabIndex = 0;
            // 
            // UdpMonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Numbers);
            this.Controls.Add(this.labelControl_State);
            this.Controls.Add(this.checkBox_RawData);
            this.Controls.Add(this.btn_Search);
            this.Controls.Add(this.btn_Send);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_Text);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.textOutControl);
            this.Name = "UdpMonitorControl";
            this.Size = new System.Drawing.Size(553, 346);
            this.Load += new System.EventHandler(this.UdpMonitorControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.Controls.TextOutControl textOutControl;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.TextBox textBox_Text;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Send;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.CheckBox checkBox_RawData;
        private Common.Controls.LabelControl labelControl_State;
        private System.Windows.Forms.Button btn_Numbers;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_Address;
        private System.Windows.Forms.RadioButton radioButton_Multicast;
        private System.Windows.Forms.TextBox textBox_IpAddress;
    }
}
