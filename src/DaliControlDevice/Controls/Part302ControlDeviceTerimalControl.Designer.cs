namespace DaliControlDevice.Controls
{
	partial class Part302ControlDeviceTerimalControl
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
			this.groupBox_Timer = new System.Windows.Forms.GroupBox();
			this.byteControl_ReportTimer = new Common.Controls.ByteControl();
			this.btn_QueryReportTimer = new System.Windows.Forms.Button();
			this.btn_SetReportTimer = new System.Windows.Forms.Button();
			this.byteControl_DeadtimeTimer = new Common.Controls.ByteControl();
			this.btn_QueryDeadtimeTimer = new System.Windows.Forms.Button();
			this.btn_SetDeadtimeTimer = new System.Windows.Forms.Button();
			this.byteControl_Switch = new Common.Controls.ByteControl();
			this.btn_QuerySwitch = new System.Windows.Forms.Button();
			this.groupBox_Timer.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Timer
			// 
			this.groupBox_Timer.Controls.Add(this.byteControl_ReportTimer);
			this.groupBox_Timer.Controls.Add(this.btn_QueryReportTimer);
			this.groupBox_Timer.Controls.Add(this.btn_SetReportTimer);
			this.groupBox_Timer.Controls.Add(this.byteControl_DeadtimeTimer);
			this.groupBox_Timer.Controls.Add(this.btn_QueryDeadtimeTimer);
			this.groupBox_Timer.Controls.Add(this.btn_SetDeadtimeTimer);
			this.groupBox_Timer.Controls.Add(this.byteControl_Switch);
			this.groupBox_Timer.Controls.Add(this.btn_QuerySwitch);
			this.groupBox_Timer.Location = new System.Drawing.Point(8, 8);
			this.groupBox_Timer.Name = "groupBox_Timer";
			this.groupBox_Timer.Size = new System.Drawing.Size(392, 124);
			this.groupBox_Timer.TabIndex = 0;
			this.groupBox_Timer.TabStop = false;
			this.groupBox_Timer.Text = "Timer";
			// 
			// btn_QueryReportTimer
			// 
			this.btn_QueryReportTimer.Location = new System.Drawing.Point(8, 24);
			this.btn_QueryReportTimer.Name = "btn_QueryReportTimer";
			this.btn_QueryReportTimer.Size = new System.Drawing.Size(112, 23);
			this.btn_QueryReportTimer.TabIndex = 1;
			this.btn_QueryReportTimer.Text = "Report Timer?";
			this.btn_QueryReportTimer.Click += new System.EventHandler(this.btn_QueryReportTimer_Click);
			// 
			// byteControl_ReportTimer
			// 
			this.byteControl_ReportTimer.Location = new System.Drawing.Point(128, 26);
			this.byteControl_ReportTimer.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_ReportTimer.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_ReportTimer.Name = "byteControl_ReportTimer";
			this.byteControl_ReportTimer.ReadOnly = false;
			this.byteControl_ReportTimer.Size = new System.Drawing.Size(76, 20);
			this.byteControl_ReportTimer.TabIndex = 2;
			// 
			// btn_SetReportTimer
			// 
			this.btn_SetReportTimer.Location = new System.Drawing.Point(212, 24);
			this.btn_SetReportTimer.Name = "btn_SetReportTimer";
			this.btn_SetReportTimer.Size = new System.Drawing.Size(128, 23);
			this.btn_SetReportTimer.TabIndex = 3;
			this.btn_SetReportTimer.Text = "-->  Report Timer";
			this.btn_SetReportTimer.Click += new System.EventHandler(this.btn_SetReportTimer_Click);
			// 
			// btn_QueryDeadtimeTimer
			// 
			this.btn_QueryDeadtimeTimer.Location = new System.Drawing.Point(8, 56);
			this.btn_QueryDeadtimeTimer.Name = "btn_QueryDeadtimeTimer";
			this.btn_QueryDeadtimeTimer.Size = new System.Drawing.Size(112, 23);
			this.btn_QueryDeadtimeTimer.TabIndex = 4;
			this.btn_QueryDeadtimeTimer.Text = "Deadtime Timer?";
			this.btn_QueryDeadtimeTimer.Click += new System.EventHandler(this.btn_QueryDeadtimeTimer_Click);
			// 
			// byteControl_DeadtimeTimer
			// 
			this.byteControl_DeadtimeTimer.Location = new System.Drawing.Point(128, 58);
			this.byteControl_DeadtimeTimer.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_DeadtimeTimer.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_DeadtimeTimer.Name = "byteControl_DeadtimeTimer";
			this.byteControl_DeadtimeTimer.ReadOnly = false;
			this.byteControl_DeadtimeTimer.Size = new System.Drawing.Size(76, 20);
			this.byteControl_DeadtimeTimer.TabIndex = 5;
			// 
			// btn_SetDeadtimeTimer
			// 
			this.btn_SetDeadtimeTimer.Location = new System.Drawing.Point(212, 56);
			this.btn_SetDeadtimeTimer.Name = "btn_SetDeadtimeTimer";
			this.btn_SetDeadtimeTimer.Size = new System.Drawing.Size(128, 23);
			this.btn_SetDeadtimeTimer.TabIndex = 6;
			this.btn_SetDeadtimeTimer.Text = "-->  Deadtime Timer";
			this.btn_SetDeadtimeTimer.Click += new System.EventHandler(this.btn_SetDeadtimeTimer_Click);
			// 
			// btn_QuerySwitch
			// 
			this.btn_QuerySwitch.Location = new System.Drawing.Point(8, 88);
			this.btn_QuerySwitch.Name = "btn_QuerySwitch";
			this.btn_QuerySwitch.Size = new System.Drawing.Size(112, 23);
			this.btn_QuerySwitch.TabIndex = 7;
			this.btn_QuerySwitch.Text = "Switch?";
			this.btn_QuerySwitch.Click += new System.EventHandler(this.btn_QuerySwitch_Click);
			// 
			// byteControl_Switch
			// 
			this.byteControl_Switch.Location = new System.Drawing.Point(128, 90);
			this.byteControl_Switch.MaximumSize = new System.Drawing.Size(150, 20);
			this.byteControl_Switch.MinimumSize = new System.Drawing.Size(20, 20);
			this.byteControl_Switch.Name = "byteControl_Switch";
			this.byteControl_Switch.ReadOnly = true;
			this.byteControl_Switch.Size = new System.Drawing.Size(76, 20);
			this.byteControl_Switch.TabIndex = 8;
			// 
			// Part302ControlDeviceTerimalControl
			// 
			this.Controls.Add(this.groupBox_Timer);
			this.Name = "Part302ControlDeviceTerimalControl";
			this.Size = new System.Drawing.Size(408, 140);
			this.groupBox_Timer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox groupBox_Timer;
		private Common.Controls.ByteControl byteControl_ReportTimer;
		private System.Windows.Forms.Button btn_QueryReportTimer;
		private System.Windows.Forms.Button btn_SetReportTimer;
		private Common.Controls.ByteControl byteControl_DeadtimeTimer;
		private System.Windows.Forms.Button btn_QueryDeadtimeTimer;
		private System.Windows.Forms.Button btn_SetDeadtimeTimer;
		private Common.Controls.ByteControl byteControl_Switch;
		private System.Windows.Forms.Button btn_QuerySwitch;
	}
}
