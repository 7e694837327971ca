namespace DaliCommunication.Forms
{
	public partial class DateTimeForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Date;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Time;
		private System.Windows.Forms.CheckBox checkBox_DaylightSaving;
		private System.Windows.Forms.RadioButton radioButton_PcTime;
		private System.Windows.Forms.RadioButton radioButton_ManualAdjust;
		private System.Windows.Forms.DateTimePicker dateTimePicker_DateTimePc;
		private System.Windows.Forms.Timer timer_TimeControls;
		private System.Windows.Forms.Label label_DateTimePc;
		private System.Windows.Forms.Label label_Date;
		private System.Windows.Forms.Label label_Time;
		private System.Windows.Forms.Label label_DateTimeController;
		private System.Windows.Forms.DateTimePicker dateTimePicker_DateTimeController;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.CheckBox checkBox_Zeitserver;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeForm));
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_Time = new System.Windows.Forms.DateTimePicker();
			this.checkBox_DaylightSaving = new System.Windows.Forms.CheckBox();
			this.radioButton_PcTime = new System.Windows.Forms.RadioButton();
			this.radioButton_ManualAdjust = new System.Windows.Forms.RadioButton();
			this.dateTimePicker_DateTimePc = new System.Windows.Forms.DateTimePicker();
			this.timer_TimeControls = new System.Windows.Forms.Timer(this.components);
			this.label_DateTimePc = new System.Windows.Forms.Label();
			this.label_Date = new System.Windows.Forms.Label();
			this.label_Time = new System.Windows.Forms.Label();
			this.label_DateTimeController = new System.Windows.Forms.Label();
			this.dateTimePicker_DateTimeController = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.checkBox_Zeitserver = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// dateTimePicker_Date
			// 
			this.dateTimePicker_Date.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePicker_Date.CustomFormat = "dddd dd  MMMM yyyy";
			this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_Date.Location = new System.Drawing.Point(167, 235);
			this.dateTimePicker_Date.Margin = new System.Windows.Forms.Padding(4);
			this.dateTimePicker_Date.Name = "dateTimePicker_Date";
			this.dateTimePicker_Date.ShowUpDown = true;
			this.dateTimePicker_Date.Size = new System.Drawing.Size(404, 20);
			this.dateTimePicker_Date.TabIndex = 12;
			// 
			// dateTimePicker_Time
			// 
			this.dateTimePicker_Time.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePicker_Time.CustomFormat = "HH:mm";
			this.dateTimePicker_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_Time.Location = new System.Drawing.Point(169, 267);
			this.dateTimePicker_Time.Margin = new System.Windows.Forms.Padding(4);
			this.dateTimePicker_Time.Name = "dateTimePicker_Time";
			this.dateTimePicker_Time.ShowUpDown = true;
			this.dateTimePicker_Time.Size = new System.Drawing.Size(401, 20);
			this.dateTimePicker_Time.TabIndex = 12;
			// 
			// checkBox_DaylightSaving
			// 
			this.checkBox_DaylightSaving.AutoSize = true;
			this.checkBox_DaylightSaving.Location = new System.Drawing.Point(16, 322);
			this.checkBox_DaylightSaving.Margin = new System.Windows.Forms.Padding(4);
			this.checkBox_DaylightSaving.Name = "checkBox_DaylightSaving";
			this.checkBox_DaylightSaving.Size = new System.Drawing.Size(98, 17);
			this.checkBox_DaylightSaving.TabIndex = 16;
			this.checkBox_DaylightSaving.Text = "Daylight saving";
			this.checkBox_DaylightSaving.UseVisualStyleBackColor = true;
			// 
			// radioButton_PcTime
			// 
			this.radioButton_PcTime.AutoSize = true;
			this.radioButton_PcTime.Location = new System.Drawing.Point(16, 106);
			this.radioButton_PcTime.Margin = new System.Windows.Forms.Padding(4);
			this.radioButton_PcTime.Name = "radioButton_PcTime";
			this.radioButton_PcTime.Size = new System.Drawing.Size(85, 17);
			this.radioButton_PcTime.TabIndex = 22;
			this.radioButton_PcTime.TabStop = true;
			this.radioButton_PcTime.Text = "radioButton1";
			this.radioButton_PcTime.UseVisualStyleBackColor = true;
			this.radioButton_PcTime.CheckedChanged += new System.EventHandler(this.radioButton_PcTime_CheckedChanged);
			// 
			// radioButton_ManualAdjust
			// 
			this.radioButton_ManualAdjust.AutoSize = true;
			this.radioButton_ManualAdjust.Location = new System.Drawing.Point(16, 198);
			this.radioButton_ManualAdjust.Margin = new System.Windows.Forms.Padding(4);
			this.radioButton_ManualAdjust.Name = "radioButton_ManualAdjust";
			this.radioButton_ManualAdjust.Size = new System.Drawing.Size(85, 17);
			this.radioButton_ManualAdjust.TabIndex = 23;
			this.radioButton_ManualAdjust.TabStop = true;
			this.radioButton_ManualAdjust.Text = "radioButton2";
			this.radioButton_ManualAdjust.UseVisualStyleBackColor = true;
			this.radioButton_ManualAdjust.CheckedChanged += new System.EventHandler(this.radioButton_ManualAdjust_CheckedChanged);
			// 
			// dateTimePicker_DateTimePc
			// 
			this.dateTimePicker_DateTimePc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePicker_DateTimePc.CustomFormat = "dddd dd  MMMM yyyy";
			this.dateTimePicker_DateTimePc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_DateTimePc.Location = new System.Drawing.Point(167, 138);
			this.dateTimePicker_DateTimePc.Margin = new System.Windows.Forms.Padding(4);
			this.dateTimePicker_DateTimePc.Name = "dateTimePicker_DateTimePc";
			this.dateTimePicker_DateTimePc.ShowUpDown = true;
			this.dateTimePicker_DateTimePc.Size = new System.Drawing.Size(404, 20);
			this.dateTimePicker_DateTimePc.TabIndex = 12;
			// 
			// timer_TimeControls
			// 
			this.timer_TimeControls.Interval = 1000;
			this.timer_TimeControls.Tick += new System.EventHandler(this.timer_timer_TimeControls_Tick);
			// 
			// label_DateTimePc
			// 
			this.label_DateTimePc.AutoSize = true;
			this.label_DateTimePc.Location = new System.Drawing.Point(56, 142);
			this.label_DateTimePc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_DateTimePc.Name = "label_DateTimePc";
			this.label_DateTimePc.Size = new System.Drawing.Size(90, 13);
			this.label_DateTimePc.TabIndex = 24;
			this.label_DateTimePc.Text = "IDS_DateTimePc";
			// 
			// label_Date
			// 
			this.label_Date.AutoSize = true;
			this.label_Date.Location = new System.Drawing.Point(59, 239);
			this.label_Date.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Date.Name = "label_Date";
			this.label_Date.Size = new System.Drawing.Size(54, 13);
			this.label_Date.TabIndex = 25;
			this.label_Date.Text = "IDS_Date";
			// 
			// label_Time
			// 
			this.label_Time.AutoSize = true;
			this.label_Time.Location = new System.Drawing.Point(59, 271);
			this.label_Time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_Time.Name = "label_Time";
			this.label_Time.Size = new System.Drawing.Size(54, 13);
			this.label_Time.TabIndex = 26;
			this.label_Time.Text = "IDS_Time";
			// 
			// label_DateTimeController
			// 
			this.label_DateTimeController.AutoSize = true;
			this.label_DateTimeController.Location = new System.Drawing.Point(12, 22);
			this.label_DateTimeController.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label_DateTimeController.Name = "label_DateTimeController";
			this.label_DateTimeController.Size = new System.Drawing.Size(121, 13);
			this.label_DateTimeController.TabIndex = 28;
			this.label_DateTimeController.Text = "IDS_DateTimeController";
			// 
			// dateTimePicker_DateTimeController
			// 
			this.dateTimePicker_DateTimeController.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dateTimePicker_DateTimeController.CustomFormat = "dddd dd  MMMM yyyy";
			this.dateTimePicker_DateTimeController.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_DateTimeController.Location = new System.Drawing.Point(167, 20);
			this.dateTimePicker_DateTimeController.Margin = new System.Windows.Forms.Padding(4);
			this.dateTimePicker_DateTimeController.Name = "dateTimePicker_DateTimeController";
			this.dateTimePicker_DateTimeController.ShowUpDown = true;
			this.dateTimePicker_DateTimeController.Size = new System.Drawing.Size(404, 20);
			this.dateTimePicker_DateTimeController.TabIndex = 27;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(-4, 68);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(593, 1);
			this.label1.TabIndex = 31;
			this.label1.Text = "label1";
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(433, 382);
			this.button_Cancel.Margin = new System.Windows.Forms.Padding(4);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(139, 39);
			this.button_Cancel.TabIndex = 33;
			this.button_Cancel.Text = "IDS_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(16, 382);
			this.button_OK.Margin = new System.Windows.Forms.Padding(4);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(139, 39);
			this.button_OK.TabIndex = 34;
			this.button_OK.Text = "IDS_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// checkBox_Zeitserver
			// 
			this.checkBox_Zeitserver.AutoSize = true;
			this.checkBox_Zeitserver.Location = new System.Drawing.Point(167, 322);
			this.checkBox_Zeitserver.Margin = new System.Windows.Forms.Padding(4);
			this.checkBox_Zeitserver.Name = "checkBox_Zeitserver";
			this.checkBox_Zeitserver.Size = new System.Drawing.Size(73, 17);
			this.checkBox_Zeitserver.TabIndex = 35;
			this.checkBox_Zeitserver.Text = "Zeitserver";
			this.checkBox_Zeitserver.UseVisualStyleBackColor = true;
			this.checkBox_Zeitserver.Visible = false;
			// 
			// DateTimeForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(585, 436);
			this.ControlBox = false;
			this.Controls.Add(this.checkBox_Zeitserver);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.dateTimePicker_Date);
			this.Controls.Add(this.dateTimePicker_Time);
			this.Controls.Add(this.dateTimePicker_DateTimePc);
			this.Controls.Add(this.label_Date);
			this.Controls.Add(this.label_DateTimePc);
			this.Controls.Add(this.label_Time);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radioButton_PcTime);
			this.Controls.Add(this.radioButton_ManualAdjust);
			this.Controls.Add(this.label_DateTimeController);
			this.Controls.Add(this.dateTimePicker_DateTimeController);
			this.Controls.Add(this.checkBox_DaylightSaving);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DateTimeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "IDS_ControllerDateTime";
			this.Load += new System.EventHandler(this.DateTimeForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
