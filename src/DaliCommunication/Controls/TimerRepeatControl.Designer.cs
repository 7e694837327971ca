namespace DaliCommunication.Controls
{
    partial class TimerRepeatControl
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
            this.components = new System.ComponentModel.Container();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.comboBox_Interval = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.checkBox_Random = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton_Error = new System.Windows.Forms.RadioButton();
            this.radioButton_None = new System.Windows.Forms.RadioButton();
            this.labelControl_Count = new Common.Controls.LabelControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Start
            // 
            this.btn_Start.Location = new System.Drawing.Point(0, 44);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(75, 23);
            this.btn_Start.TabIndex = 3;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Enabled = false;
            this.btn_Stop.Location = new System.Drawing.Point(92, 44);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(80, 23);
            this.btn_Stop.TabIndex = 6;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // comboBox_Interval
            // 
            this.comboBox_Interval.FormattingEnabled = true;
            this.comboBox_Interval.Location = new System.Drawing.Point(60, 0);
            this.comboBox_Interval.Name = "comboBox_Interval";
            this.comboBox_Interval.Size = new System.Drawing.Size(109, 21);
            this.comboBox_Interval.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Interval:";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // checkBox_Random
            // 
            this.checkBox_Random.AutoSize = true;
            this.checkBox_Random.Location = new System.Drawing.Point(60, 24);
            this.checkBox_Random.Name = "checkBox_Random";
            this.checkBox_Random.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Random.TabIndex = 9;
            this.checkBox_Random.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "+Random:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton_Error);
            this.groupBox1.Controls.Add(this.radioButton_None);
            this.groupBox1.Location = new System.Drawing.Point(196, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(128, 64);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto Stop";
            // 
            // radioButton_Error
            // 
            this.radioButton_Error.AutoSize = true;
            this.radioButton_Error.Location = new System.Drawing.Point(8, 36);
            this.radioButton_Error.Name = "radioButton_Error";
            this.radioButton_Error.Size = new System.Drawing.Size(68, 17);
            this.radioButton_Error.TabIndex = 1;
            this.radioButton_Error.TabStop = true;
            this.radioButton_Error.Text = "Dali Error";
            this.radioButton_Error.UseVisualStyleBackColor = true;
            // 
            // radioButton_None
            // 
            this.radioButton_None.AutoSize = true;
            this.radioButton_None.Location = new System.Drawing.Point(8, 16);
            this.radioButton_None.Name = "radioButton_None";
            this.radioButton_None.Size = new System.Drawing.Size(51, 17);
            this.radioButton_None.TabIndex = 0;
            this.radioButton_None.TabStop = true;
            this.radioButton_None.Text = "None";
            this.radioButton_None.UseVisualStyleBackColor = true;
            // 
            // labelControl_Count
            // 
            this.labelControl_Count.Location = new System.Drawing.Point(96, 24);
            this.labelControl_Count.Name = "labelControl_Count";
            this.labelControl_Count.SaveBackColor = System.Drawing.SystemColors.Control;
            this.labelControl_Count.Size = new System.Drawing.Size(76, 16);
            this.labelControl_Count.TabIndex = 12;
            this.labelControl_Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TimerRepeatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl_Count);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.checkBox_Random);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Interval);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Start);
            this.Name = "TimerRepeatControl";
            this.Size = new System.Drawing.Size(331, 73);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.ComboBox comboBox_Interval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.CheckBox checkBox_Random;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton_Error;
        private System.Windows.Forms.RadioButton radioButton_None;
        private Common.Controls.LabelControl labelControl_Count;
    }
}
