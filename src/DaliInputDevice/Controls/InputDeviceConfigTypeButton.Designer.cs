namespace DaliInputDevice.Controls
{
    partial class InputDeviceConfigTypeButton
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
            this.check_ButtonSelect_7 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_6 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_5 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_4 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_3 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_2 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_1 = new Common.Controls.CheckBoxField();
            this.check_ButtonSelect_0 = new Common.Controls.CheckBoxField();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // check_ButtonSelect_7
            // 
            this.check_ButtonSelect_7.AutoSize = true;
            this.check_ButtonSelect_7.CheckedSave = false;
            this.check_ButtonSelect_7.EnabledSave = true;
            this.check_ButtonSelect_7.Location = new System.Drawing.Point(9, 165);
            this.check_ButtonSelect_7.Name = "check_ButtonSelect_7";
            this.check_ButtonSelect_7.Size = new System.Drawing.Size(58, 17);
            this.check_ButtonSelect_7.TabIndex = 285;
            this.check_ButtonSelect_7.Text = "Switch";
            this.check_ButtonSelect_7.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_7.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_6
            // 
            this.check_ButtonSelect_6.AutoSize = true;
            this.check_ButtonSelect_6.CheckedSave = false;
            this.check_ButtonSelect_6.EnabledSave = true;
            this.check_ButtonSelect_6.Location = new System.Drawing.Point(9, 145);
            this.check_ButtonSelect_6.Name = "check_ButtonSelect_6";
            this.check_ButtonSelect_6.Size = new System.Drawing.Size(89, 17);
            this.check_ButtonSelect_6.TabIndex = 284;
            this.check_ButtonSelect_6.Text = "Double Press";
            this.check_ButtonSelect_6.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_6.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_5
            // 
            this.check_ButtonSelect_5.AutoSize = true;
            this.check_ButtonSelect_5.CheckedSave = false;
            this.check_ButtonSelect_5.EnabledSave = true;
            this.check_ButtonSelect_5.Location = new System.Drawing.Point(9, 125);
            this.check_ButtonSelect_5.Name = "check_ButtonSelect_5";
            this.check_ButtonSelect_5.Size = new System.Drawing.Size(110, 17);
            this.check_ButtonSelect_5.TabIndex = 283;
            this.check_ButtonSelect_5.Text = "Down Long Press";
            this.check_ButtonSelect_5.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_5.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_4
            // 
            this.check_ButtonSelect_4.AutoSize = true;
            this.check_ButtonSelect_4.CheckedSave = false;
            this.check_ButtonSelect_4.EnabledSave = true;
            this.check_ButtonSelect_4.Location = new System.Drawing.Point(8, 104);
            this.check_ButtonSelect_4.Name = "check_ButtonSelect_4";
            this.check_ButtonSelect_4.Size = new System.Drawing.Size(96, 17);
            this.check_ButtonSelect_4.TabIndex = 282;
            this.check_ButtonSelect_4.Text = "Up Long Press";
            this.check_ButtonSelect_4.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_4.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_3
            // 
            this.check_ButtonSelect_3.AutoSize = true;
            this.check_ButtonSelect_3.CheckedSave = false;
            this.check_ButtonSelect_3.EnabledSave = true;
            this.check_ButtonSelect_3.Location = new System.Drawing.Point(9, 81);
            this.check_ButtonSelect_3.Name = "check_ButtonSelect_3";
            this.check_ButtonSelect_3.Size = new System.Drawing.Size(79, 17);
            this.check_ButtonSelect_3.TabIndex = 281;
            this.check_ButtonSelect_3.Text = "Long Press";
            this.check_ButtonSelect_3.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_3.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_2
            // 
            this.check_ButtonSelect_2.AutoSize = true;
            this.check_ButtonSelect_2.CheckedSave = false;
            this.check_ButtonSelect_2.EnabledSave = true;
            this.check_ButtonSelect_2.Location = new System.Drawing.Point(9, 61);
            this.check_ButtonSelect_2.Name = "check_ButtonSelect_2";
            this.check_ButtonSelect_2.Size = new System.Drawing.Size(111, 17);
            this.check_ButtonSelect_2.TabIndex = 280;
            this.check_ButtonSelect_2.Text = "Down Short Press";
            this.check_ButtonSelect_2.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_2.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_1
            // 
            this.check_ButtonSelect_1.AutoSize = true;
            this.check_ButtonSelect_1.CheckedSave = false;
            this.check_ButtonSelect_1.EnabledSave = true;
            this.check_ButtonSelect_1.Location = new System.Drawing.Point(8, 40);
            this.check_ButtonSelect_1.Name = "check_ButtonSelect_1";
            this.check_ButtonSelect_1.Size = new System.Drawing.Size(97, 17);
            this.check_ButtonSelect_1.TabIndex = 279;
            this.check_ButtonSelect_1.Text = "Up Short Press";
            this.check_ButtonSelect_1.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_1.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // check_ButtonSelect_0
            // 
            this.check_ButtonSelect_0.AutoSize = true;
            this.check_ButtonSelect_0.CheckedSave = false;
            this.check_ButtonSelect_0.EnabledSave = true;
            this.check_ButtonSelect_0.Location = new System.Drawing.Point(8, 20);
            this.check_ButtonSelect_0.Name = "check_ButtonSelect_0";
            this.check_ButtonSelect_0.Size = new System.Drawing.Size(80, 17);
            this.check_ButtonSelect_0.TabIndex = 278;
            this.check_ButtonSelect_0.Text = "Short Press";
            this.check_ButtonSelect_0.UseVisualStyleBackColor = true;
            this.check_ButtonSelect_0.Click += new System.EventHandler(this.check_ButtonSelect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.check_ButtonSelect_7);
            this.groupBox1.Controls.Add(this.check_ButtonSelect_6);
            this.groupBox1.Controls.Add(this.check_ButtonSelect_5);
            this.groupBox1.Controls.Add(this.check_ButtonSelect_4);
            this.groupBox1.Controls.Add(this.check_ButtonSelect_3);
            this.groupBox1.Controls.Add(this.check_ButtonSelect_2);
            this.groupBox1.Controls.Add(this.check_ButtonSelect_1);
            this.groupBox1.Controls.Add(this.check_ButtonSelect_0);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 192);
            this.groupBox1.TabIndex = 287;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Button";
            // 
            // InputDeviceConfigTypeButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "InputDeviceConfigTypeButton";
            this.Size = new System.Drawing.Size(141, 197);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Common.Controls.CheckBoxField check_ButtonSelect_7;
        private Common.Controls.CheckBoxField check_ButtonSelect_6;
        private Common.Controls.CheckBoxField check_ButtonSelect_5;
        private Common.Controls.CheckBoxField check_ButtonSelect_4;
        private Common.Controls.CheckBoxField check_ButtonSelect_3;
        private Common.Controls.CheckBoxField check_ButtonSelect_2;
        private Common.Controls.CheckBoxField check_ButtonSelect_1;
        private Common.Controls.CheckBoxField check_ButtonSelect_0;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
