namespace DaliInputDevice.Controls
{
    partial class InputDeviceConfigTypeLightSensor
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox_MaxSendTime = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_MinSendTime = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Delta = new System.Windows.Forms.ComboBox();
            this.label74 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_MaxSendTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox_MinSendTime);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox_Delta);
            this.groupBox1.Controls.Add(this.label74);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 192);
            this.groupBox1.TabIndex = 287;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "LightSensor";
            // 
            // comboBox_MaxSendTime
            // 
            this.comboBox_MaxSendTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxSendTime.FormattingEnabled = true;
            this.comboBox_MaxSendTime.Location = new System.Drawing.Point(20, 136);
            this.comboBox_MaxSendTime.Name = "comboBox_MaxSendTime";
            this.comboBox_MaxSendTime.Size = new System.Drawing.Size(84, 21);
            this.comboBox_MaxSendTime.TabIndex = 292;
            this.comboBox_MaxSendTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(20, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 291;
            this.label2.Text = "Max Send Time [s]:";
            // 
            // comboBox_MinSendTime
            // 
            this.comboBox_MinSendTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MinSendTime.FormattingEnabled = true;
            this.comboBox_MinSendTime.Location = new System.Drawing.Point(20, 84);
            this.comboBox_MinSendTime.Name = "comboBox_MinSendTime";
            this.comboBox_MinSendTime.Size = new System.Drawing.Size(84, 21);
            this.comboBox_MinSendTime.TabIndex = 290;
            this.comboBox_MinSendTime.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(20, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 289;
            this.label1.Text = "Min Send Time s]:";
            // 
            // comboBox_Delta
            // 
            this.comboBox_Delta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delta.FormattingEnabled = true;
            this.comboBox_Delta.Location = new System.Drawing.Point(20, 40);
            this.comboBox_Delta.Name = "comboBox_Delta";
            this.comboBox_Delta.Size = new System.Drawing.Size(84, 21);
            this.comboBox_Delta.TabIndex = 288;
            this.comboBox_Delta.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.Location = new System.Drawing.Point(20, 24);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(52, 13);
            this.label74.TabIndex = 284;
            this.label74.Text = "Delta [%]:";
            // 
            // InputDeviceConfigTypeLightSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "InputDeviceConfigTypeLightSensor";
            this.Size = new System.Drawing.Size(141, 197);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.ComboBox comboBox_MaxSendTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_MinSendTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_Delta;
    }
}
