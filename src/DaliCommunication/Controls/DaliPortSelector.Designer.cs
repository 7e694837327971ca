namespace DaliCommunication.Controls
{
    partial class DaliPortSelector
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_3 = new Common.Controls.CheckBoxField();
            this.checkBox_2 = new Common.Controls.CheckBoxField();
            this.checkBox_1 = new Common.Controls.CheckBoxField();
            this.checkBox_0 = new Common.Controls.CheckBoxField();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_3);
            this.groupBox1.Controls.Add(this.checkBox_2);
            this.groupBox1.Controls.Add(this.checkBox_1);
            this.groupBox1.Controls.Add(this.checkBox_0);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(201, 36);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // checkBox_3
            // 
            this.checkBox_3.AutoSize = true;
            this.checkBox_3.Checked = true;
            this.checkBox_3.CheckedSave = true;
            this.checkBox_3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_3.Location = new System.Drawing.Point(165, 15);
            this.checkBox_3.Name = "checkBox_3";
            this.checkBox_3.Size = new System.Drawing.Size(34, 17);
            this.checkBox_3.TabIndex = 14;
            this.checkBox_3.Text = "D";
            this.checkBox_3.UseVisualStyleBackColor = true;
            this.checkBox_3.Visible = false;
            // 
            // checkBox_2
            // 
            this.checkBox_2.AutoSize = true;
            this.checkBox_2.Checked = true;
            this.checkBox_2.CheckedSave = true;
            this.checkBox_2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_2.Location = new System.Drawing.Point(126, 15);
            this.checkBox_2.Name = "checkBox_2";
            this.checkBox_2.Size = new System.Drawing.Size(33, 17);
            this.checkBox_2.TabIndex = 15;
            this.checkBox_2.Text = "C";
            this.checkBox_2.UseVisualStyleBackColor = true;
            this.checkBox_2.Visible = false;
            // 
            // checkBox_1
            // 
            this.checkBox_1.AutoSize = true;
            this.checkBox_1.Checked = true;
            this.checkBox_1.CheckedSave = true;
            this.checkBox_1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_1.Location = new System.Drawing.Point(87, 15);
            this.checkBox_1.Name = "checkBox_1";
            this.checkBox_1.Size = new System.Drawing.Size(33, 17);
            this.checkBox_1.TabIndex = 14;
            this.checkBox_1.Text = "B";
            this.checkBox_1.UseVisualStyleBackColor = true;
            this.checkBox_1.Visible = false;
            // 
            // checkBox_0
            // 
            this.checkBox_0.AutoSize = true;
            this.checkBox_0.Checked = true;
            this.checkBox_0.CheckedSave = true;
            this.checkBox_0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_0.Location = new System.Drawing.Point(48, 15);
            this.checkBox_0.Name = "checkBox_0";
            this.checkBox_0.Size = new System.Drawing.Size(33, 17);
            this.checkBox_0.TabIndex = 13;
            this.checkBox_0.Text = "A";
            this.checkBox_0.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Ports:";
            // 
            // DaliPortSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "DaliPortSelector";
            this.Size = new System.Drawing.Size(208, 43);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private Common.Controls.CheckBoxField checkBox_3;
        private Common.Controls.CheckBoxField checkBox_2;
        private Common.Controls.CheckBoxField checkBox_1;
        private Common.Controls.CheckBoxField checkBox_0;
    }
}
