namespace DaliApplication.Controls
{
    partial class DeviceCheck_RTC_Control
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
            this.components = new System.ComponentModel.Container();
            this.groupBox_Speed = new System.Windows.Forms.GroupBox();
            this.radioButton_10m1s = new System.Windows.Forms.RadioButton();
            this.radioButton_1m1s = new System.Windows.Forms.RadioButton();
            this.radioButton_Normal = new System.Windows.Forms.RadioButton();
            this.timer_TimeControls = new System.Windows.Forms.Timer(this.components);
            this.labelControl_Error = new Common.Controls.LabelControl();
            this.labelControl_Clock = new Common.Controls.LabelControl();
            this.Label_Device = new Common.Controls.LabelControl();
            this.labelControl_Date = new Common.Controls.LabelControl();
            this.deviceCheck_StateBralatixVariable_Control = new DeviceCheck_StateBralatixVariable_Control();
            this.groupBox_Speed.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Speed
            // 
            this.groupBox_Speed.Controls.Add(this.radioButton_10m1s);
            this.groupBox_Speed.Controls.Add(this.radioButton_1m1s);
            this.groupBox_Speed.Controls.Add(this.radioButton_Normal);
            this.groupBox_Speed.Location = new System.Drawing.Point(15, 94);
            this.groupBox_Speed.Name = "groupBox_Speed";
            this.groupBox_Speed.Size = new System.Drawing.Size(153, 102);
            this.groupBox_Speed.TabIndex = 47;
            this.groupBox_Speed.TabStop = false;
            this.groupBox_Speed.Text = "Speed";
            // 
            // radioButton_10m1s
            // 
            this.radioButton_10m1s.AutoSize = true;
            this.radioButton_10m1s.Location = new System.Drawing.Point(15, 75);
            this.radioButton_10m1s.Name = "radioButton_10m1s";
            this.radioButton_10m1s.Size = new System.Drawing.Size(84, 17);
            this.radioButton_10m1s.TabIndex = 2;
            this.radioButton_10m1s.TabStop = true;
            this.radioButton_10m1s.Text = "10 min in 1 s";
            this.radioButton_10m1s.UseVisualStyleBackColor = true;
            this.radioButton_10m1s.Click += new System.EventHandler(this.radioButton_Speed_Click);
            // 
            // radioButton_1m1s
            // 
            this.radioButton_1m1s.AutoSize = true;
            this.radioButton_1m1s.Location = new System.Drawing.Point(15, 52);
            this.radioButton_1m1s.Name = "radioButton_1m1s";
            this.radioButton_1m1s.Size = new System.Drawing.Size(78, 17);
            this.radioButton_1m1s.TabIndex = 1;
            this.radioButton_1m1s.TabStop = true;
            this.radioButton_1m1s.Text = "1 min in 1 s";
            this.radioButton_1m1s.UseVisualStyleBackColor = true;
            this.radioButton_1m1s.Click += new System.EventHandler(this.radioButton_Speed_Click);
            // 
            // radioButton_Normal
            // 
            this.radioButton_Normal.AutoSize = true;
            this.radioButton_Normal.Location = new System.Drawing.Point(15, 29);
            this.radioButton_Normal.Name = "radioButton_Normal";
            this.radioButton_Normal.Size = new System.Drawing.Size(58, 17);
            this.radioButton_Normal.TabIndex = 0;
            this.radioButton_Normal.TabStop = true;
            this.radioButton_Normal.Text = "Normal";
            this.radioButton_Normal.UseVisualStyleBackColor = true;
            this.radioButton_Normal.Click += new System.EventHandler(this.radioButton_Speed_Click);
            // 
            // timer_TimeControls
            // 
            this.timer_TimeControls.Interval = 1000;
            this.timer_TimeControls.Tick += new System.EventHandler(this.timer_TimeControls_Tick);
            // 
            // labelControl_Error
            // 
            this.labelControl_Error.BackColor = System.Drawing.Color.Transparent;
            this.labelControl_Error.Location = new System.Drawing.Point(13, 212);
            this.labelControl_Error.Name = "labelControl_Error";
            this.labelControl_Error.SaveBackColor = System.Drawing.Color.Transparent;
            this.labelControl_Error.SaveEnabled = true;
            this.labelControl_Error.Size = new System.Drawing.Size(156, 21);
            this.labelControl_Error.TabIndex = 49;
            this.labelControl_Error.Text = "xx";
            this.labelControl_Error.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelControl_Error.Visible = false;
            // 
            // labelControl_Clock
            // 
            this.labelControl_Clock.BackColor = System.Drawing.Color.White;
            this.labelControl_Clock.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_Clock.Font = new System.Drawing.Font("Courier New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Clock.Location = new System.Drawing.Point(15, 35);
            this.labelControl_Clock.Name = "labelControl_Clock";
            this.labelControl_Clock.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_Clock.SaveEnabled = true;
            this.labelControl_Clock.Size = new System.Drawing.Size(154, 25);
            this.labelControl_Clock.TabIndex = 48;
            this.labelControl_Clock.Text = "Mo 23:59";
            this.labelControl_Clock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label_Device
            // 
            this.Label_Device.AutoSize = true;
            this.Label_Device.BackColor = System.Drawing.Color.Transparent;
            this.Label_Device.Location = new System.Drawing.Point(12, 10);
            this.Label_Device.Name = "Label_Device";
            this.Label_Device.SaveBackColor = System.Drawing.Color.Transparent;
            this.Label_Device.SaveEnabled = true;
            this.Label_Device.Size = new System.Drawing.Size(58, 13);
            this.Label_Device.TabIndex = 46;
            this.Label_Device.Text = "RTC Time:";
            this.Label_Device.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelControl_Date
            // 
            this.labelControl_Date.BackColor = System.Drawing.Color.White;
            this.labelControl_Date.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelControl_Date.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Date.Location = new System.Drawing.Point(44, 62);
            this.labelControl_Date.Name = "labelControl_Date";
            this.labelControl_Date.SaveBackColor = System.Drawing.Color.White;
            this.labelControl_Date.SaveEnabled = true;
            this.labelControl_Date.Size = new System.Drawing.Size(96, 21);
            this.labelControl_Date.TabIndex = 50;
            this.labelControl_Date.Text = "12.12.12";
            this.labelControl_Date.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deviceCheck_StateBralatixVariable_Control
            // 
            this.deviceCheck_StateBralatixVariable_Control.Location = new System.Drawing.Point(15, 250);
            this.deviceCheck_StateBralatixVariable_Control.Name = "deviceCheck_StateBralatixVariable_Control";
            this.deviceCheck_StateBralatixVariable_Control.Size = new System.Drawing.Size(176, 189);
            this.deviceCheck_StateBralatixVariable_Control.TabIndex = 51;
            this.deviceCheck_StateBralatixVariable_Control.Visible = false;
            // 
            // DeviceCheck_RTC_Control
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.deviceCheck_StateBralatixVariable_Control);
            this.Controls.Add(this.labelControl_Date);
            this.Controls.Add(this.labelControl_Error);
            this.Controls.Add(this.labelControl_Clock);
            this.Controls.Add(this.groupBox_Speed);
            this.Controls.Add(this.Label_Device);
            this.MinimumSize = new System.Drawing.Size(194, 189);
            this.Name = "DeviceCheck_RTC_Control";
            this.Size = new System.Drawing.Size(194, 439);
            this.Load += new System.EventHandler(this.DeviceCheck_RTC_Control_Load);
            this.groupBox_Speed.ResumeLayout(false);
            this.groupBox_Speed.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Common.Controls.LabelControl Label_Device;
        private System.Windows.Forms.GroupBox groupBox_Speed;
        private System.Windows.Forms.RadioButton radioButton_10m1s;
        private System.Windows.Forms.RadioButton radioButton_1m1s;
        private System.Windows.Forms.RadioButton radioButton_Normal;
        private Common.Controls.LabelControl labelControl_Clock;
        private Common.Controls.LabelControl labelControl_Error;
        private System.Windows.Forms.Timer timer_TimeControls;
        private Common.Controls.LabelControl labelControl_Date;
        private DeviceCheck_StateBralatixVariable_Control deviceCheck_StateBralatixVariable_Control;
    }
}
