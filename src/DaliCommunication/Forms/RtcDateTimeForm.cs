/*
 * A Windows Forms dialog that shows the PC clock and, when it can be read, a DALI unit's real-time
 * clock, and writes either the current PC time or a manually chosen date and time back to the
 * unit. The Load handler reads the unit passed to SetData, so SetData has to run before the form
 * is shown for the unit to be used. Load reads the device clock once and stores its offset from
 * the PC clock. After that, a one-second timer redraws both clock pickers from DateTime.Now and
 * that offset, without reading the device again. The dateTimeAutomatic flag is the single mode
 * state, and the radio handlers and SetControls keep the controls in step with it.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DaliCommunication.Forms
{
	public class RtcDateTimeForm : Form
	{
		/// <summary>
		/// Setting the mode through this property also refreshes the controls, while the radio
		/// handlers write the field and call SetControls themselves.
		/// </summary>
		private bool DateTimeAutomatic
		{
			get
			{
				return this.dateTimeAutomatic;

			}
			set
			{
				this.dateTimeAutomatic = value;
				this.SetControls();
			}
		}

		private bool dateTimeAutomatic = true;
		/// <summary>
		/// PC time minus controller time, taken once at load. Example: PC 12:00:10 and controller
		/// 12:00:00 give 10 s, so the timer shows the controller as PC time minus 10 s.
		/// </summary>
		private TimeSpan timeDiffControllerPc;
		/// <summary>
		/// True only after the controller clock was read; otherwise the timer leaves the controller
		/// picker alone.
		/// </summary>
		private bool timeDiffControlleValid = false;
		private RtcClockData rtc = new RtcClockData();

		public DateTime dt
		{
			get
			{
				if (this.dateTimeAutomatic)
				{
					return DateTime.Now;
				}

				// Manual mode joins the date picker's year, month and day with the time picker's
				// hour and minute; the seconds are taken from the date picker.
				DateTime dt = new DateTime(this.dateTimePicker_Date.Value.Year, this.dateTimePicker_Date.Value.Month,
					this.dateTimePicker_Date.Value.Day,
					this.dateTimePicker_Time.Value.Hour, this.dateTimePicker_Time.Value.Minute,
					this.dateTimePicker_Date.Value.Second);
				return dt;
			}
			set
			{
				this.dateTimePicker_Date.Value = value;
				this.dateTimePicker_Time.Value = value;
			}
		}

		private System.ComponentModel.IContainer components = null;
		private DateTimePicker dateTimePicker_DateTimeController;
		private ToolTip toolTip1;
		private Button button_Cancel;
		private Button button_OK;
		private DateTimePicker dateTimePicker_Date;
		private DateTimePicker dateTimePicker_Time;
		private CheckBox checkBox_DaylightSaving;
		private RadioButton radioButton_PcTime;
		private RadioButton radioButton_ManualAdjust;
		private DateTimePicker dateTimePicker_DateTimePc;
		private System.Windows.Forms.Timer timer_TimeControls;
		private Label label_DateTimePc;
		private Label label_Date;
		private Label label_Time;
		private Label label_DateTimeController;
		private Label label1;
		private DaliUnit_BaseExtended daliUnit = null;

		public RtcDateTimeForm()
		{

			this.InitializeComponent();
			// These styles turn on double-buffered painting, which reduces flicker when the timer
			// redraws the pickers each second.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);


		}

		public void SetData(DaliUnit_BaseExtended parDaliUnit)
		{
			try
			{
				this.daliUnit = parDaliUnit;
			}
			catch (Exception)
			{
			}


		}

		private void frmDateTime_Load(object sender, EventArgs e)
		{
			this.CenterToParent();

			//Form erstellen
			this.button_Cancel.Text = Resource.GetString("IDS_Cancel");
			this.button_OK.Text = Resource.GetString("IDS_OK");

			this.Text = Resource.GetString(Resource.GetString("IDS_ControllerDateTime")); // Uhrzeit
			this.radioButton_ManualAdjust.Text = Resource.GetString("IDS_DateTimeManual");
			this.radioButton_PcTime.Text = Resource.GetString("IDS_DateTimeAutomatic");
			this.dateTimePicker_DateTimePc.CustomFormat = "dd.MMM.yyyy (ddd)  HH:mm:ss";
			this.dateTimePicker_DateTimePc.Enabled = false;

			this.dateTimePicker_DateTimeController.CustomFormat = "dd.MMM.yyyy (ddd)  HH:mm:ss";
			this.dateTimePicker_DateTimeController.Enabled = false;

			this.dateTimePicker_Date.CustomFormat = "dd.MMM.yyyy (ddd)";
			this.dateTimePicker_Date.MinDate = new DateTime(2012, 1, 1, 0, 0, 0, 0);
			this.dateTimePicker_Time.CustomFormat = "HH:mm";

			this.label_Date.Text = Resource.GetString(Resource.GetString("IDS_Date"));
			this.label_Time.Text = Resource.GetString(Resource.GetString("IDS_Time"));
			this.label_DateTimeController.Text = Resource.GetString("IDS_Controller");
			this.label_DateTimePc.Text = Resource.GetString("IDS_Computer");

			this.checkBox_DaylightSaving.Text = Resource.GetString(Resource.GetString("IDS_DaylightSavingTime"));
			this.checkBox_DaylightSaving.Enabled = this.daliUnit != null;

			if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
			{
				this.checkBox_DaylightSaving.Checked =
					this.daliUnit.daliUnitProperties.daylightSavingTimeEnabled.Wert;
			}


			DateTime dateTimeController = DateTime.MinValue;


			// DateTime.MinValue is treated as "no reading", which hides the controller picker and
			// its label.
			dateTimeController = this.rtc.GetRtc(this.daliUnit, true);

			if (dateTimeController == DateTime.MinValue)
			{
				this.dateTimePicker_DateTimeController.Visible = false;
				this.label_DateTimeController.Visible = false;
			}
			else
			{
				DateTime dt = DateTime.Now;
				this.timeDiffControllerPc = dt - dateTimeController;
				// Differences under 4 seconds count as none, so a nearly synchronised controller
				// shows exactly the PC time.
				if (Math.Abs(this.timeDiffControllerPc.TotalSeconds) < 4)
				{
					this.timeDiffControllerPc = new TimeSpan(0);
				}

				this.timeDiffControlleValid = true;

				this.dateTimePicker_DateTimeController.Visible = true;
				this.label_DateTimeController.Visible = true;
			}


			// Runs the tick once so the pickers are filled before the first 1000 ms interval. The
			// guard below is needed because a Value under MinDate (1 Jan 2012) makes
			// DateTimePicker throw.
			this.timer_timer_TimeControls_Tick(this, EventArgs.Empty);
			if (this.dateTimePicker_DateTimeController.Value >= this.dateTimePicker_Date.MinDate)
			{
				this.dateTimePicker_Date.Value = this.dateTimePicker_DateTimeController.Value;
			}


			this.timer_TimeControls.Enabled = true;

			this.SetControls();
		}

		private void SetControls()
		{
			try
			{
				// Both radio handlers compare before assigning, so these writes, which raise
				// CheckedChanged again, end after one round instead of looping.
				if (this.radioButton_PcTime.Checked != this.dateTimeAutomatic)
				{
					this.radioButton_PcTime.Checked = this.dateTimeAutomatic;
				}

				this.radioButton_ManualAdjust.Checked = !this.dateTimeAutomatic;

				this.dateTimePicker_Date.Enabled = !this.dateTimeAutomatic;
				this.dateTimePicker_Time.Enabled = !this.dateTimeAutomatic;

				this.label_Date.Enabled = !this.dateTimeAutomatic;
				this.label_Time.Enabled = !this.dateTimeAutomatic;
				this.label_DateTimePc.Enabled = this.dateTimeAutomatic;
			}
			catch (Exception)
			{
			}
		}

		private void RtcDateTimeForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Stops the timer so no tick writes to pickers of a closed form.
			this.timer_TimeControls.Enabled = false;
		}

		private void timer_timer_TimeControls_Tick(object sender, EventArgs e)

		{
			try
			{
				DateTime dt = DateTime.Now;
				this.dateTimePicker_DateTimePc.Value = dt;
				if (this.timeDiffControlleValid)
				{
					DateTime dateTime = dt;

					// Applies the load-time offset so the controller display keeps running without
					// reading the device again.
					dateTime -= this.timeDiffControllerPc;
					this.dateTimePicker_DateTimeController.Value = dateTime;
				}
			}
			catch (Exception)
			{
			}
		}

		private void radioButton_PcTime_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.dateTimeAutomatic != this.radioButton_PcTime.Checked)
				{
					this.dateTimeAutomatic = this.radioButton_PcTime.Checked;
					this.SetControls();
				}
			}
			catch (Exception)
			{
			}
		}

		private void radioButton_ManualAdjust_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// Manual checked means automatic off, so the flag is compared with the negated
				// state.
				if (this.dateTimeAutomatic != !this.radioButton_ManualAdjust.Checked)
				{
					this.dateTimeAutomatic = !this.radioButton_ManualAdjust.Checked;
					this.SetControls();
				}
			}
			catch (Exception)
			{
			}
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			try
			{
				DateTime dt;
				if (this.dateTimeAutomatic)
				{
					dt = DateTime.Now;
				}
				else
				{
					// The manual time is sent with seconds set to 0.
					dt = new DateTime(this.dateTimePicker_Date.Value.Year, this.dateTimePicker_Date.Value.Month,
						this.dateTimePicker_Date.Value.Day,
						this.dateTimePicker_Time.Value.Hour, this.dateTimePicker_Time.Value.Minute, 0);
				}

				// Without a unit or properties nothing is written, but the button's DialogResult
				// of OK still closes the dialog.
				if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
				{
					// The daylight-saving setting is written only when it changed, but SetRtc
					// always gets the checkbox state.
					if (this.checkBox_DaylightSaving.Checked != this.daliUnit.daliUnitProperties
						    .daylightSavingTimeEnabled.Wert)
					{
						this.daliUnit.daliUnitProperties.SetDaylightSavingTime(this.checkBox_DaylightSaving.Checked);
					}

					this.rtc.SetRtc(this.daliUnit, dt, this.checkBox_DaylightSaving.Checked);

					var text = $"Serial({daliUnit.daliUnitProperties.serialNumber.Text}): {dt}";
					// Logs the written time together with the unit's serial number.
					ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE,
						"Set RTC", text);
				}
			}
			catch (Exception)
			{
				// The caller then sees Abort instead of OK when writing failed.
				this.DialogResult = DialogResult.Abort;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It sets the 1000 ms timer interval and connects Load, FormClosed, the
		/// radio buttons and OK. Cancel closes only through its DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtcDateTimeForm));
			this.toolTip1 = new ToolTip(this.components);
			this.dateTimePicker_Date = new DateTimePicker();
			this.dateTimePicker_Time = new DateTimePicker();
			this.checkBox_DaylightSaving = new CheckBox();
			this.radioButton_PcTime = new RadioButton();
			this.radioButton_ManualAdjust = new RadioButton();
			this.dateTimePicker_DateTimePc = new DateTimePicker();
			this.timer_TimeControls = new System.Windows.Forms.Timer(this.components);
			this.label_DateTimePc = new Label();
			this.label_Date = new Label();
			this.label_Time = new Label();
			this.label_DateTimeController = new Label();
			this.dateTimePicker_DateTimeController = new DateTimePicker();
			this.label1 = new Label();
			this.button_Cancel = new Button();
			this.button_OK = new Button();
			this.SuspendLayout();
			// 
			// dateTimePicker_Date
			// 
			this.dateTimePicker_Date.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dateTimePicker_Date.CustomFormat = "dddd dd  MMMM yyyy";
			this.dateTimePicker_Date.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker_Date.Location = new System.Drawing.Point(167, 235);
			this.dateTimePicker_Date.Margin = new Padding(4, 4, 4, 4);
			this.dateTimePicker_Date.Name = "dateTimePicker_Date";
			this.dateTimePicker_Date.ShowUpDown = true;
			this.dateTimePicker_Date.Size = new System.Drawing.Size(404, 22);
			this.dateTimePicker_Date.TabIndex = 12;
			// 
			// dateTimePicker_Time
			// 
			this.dateTimePicker_Time.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dateTimePicker_Time.CustomFormat = "HH:mm";
			this.dateTimePicker_Time.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker_Time.Location = new System.Drawing.Point(169, 267);
			this.dateTimePicker_Time.Margin = new Padding(4, 4, 4, 4);
			this.dateTimePicker_Time.Name = "dateTimePicker_Time";
			this.dateTimePicker_Time.ShowUpDown = true;
			this.dateTimePicker_Time.Size = new System.Drawing.Size(401, 22);
			this.dateTimePicker_Time.TabIndex = 12;
			// 
			// checkBox_DaylightSaving
			// 
			this.checkBox_DaylightSaving.AutoSize = true;
			this.checkBox_DaylightSaving.Location = new System.Drawing.Point(16, 322);
			this.checkBox_DaylightSaving.Margin = new Padding(4, 4, 4, 4);
			this.checkBox_DaylightSaving.Name = "checkBox_DaylightSaving";
			this.checkBox_DaylightSaving.Size = new System.Drawing.Size(126, 21);
			this.checkBox_DaylightSaving.TabIndex = 16;
			this.checkBox_DaylightSaving.Text = "Daylight saving";
			this.checkBox_DaylightSaving.UseVisualStyleBackColor = true;
			// 
			// radioButton_PcTime
			// 
			this.radioButton_PcTime.AutoSize = true;
			this.radioButton_PcTime.Location = new System.Drawing.Point(16, 106);
			this.radioButton_PcTime.Margin = new Padding(4, 4, 4, 4);
			this.radioButton_PcTime.Name = "radioButton_PcTime";
			this.radioButton_PcTime.Size = new System.Drawing.Size(110, 21);
			this.radioButton_PcTime.TabIndex = 22;
			this.radioButton_PcTime.TabStop = true;
			this.radioButton_PcTime.Text = "radioButton1";
			this.radioButton_PcTime.UseVisualStyleBackColor = true;
			this.radioButton_PcTime.CheckedChanged += new EventHandler(this.radioButton_PcTime_CheckedChanged);
			// 
			// radioButton_ManualAdjust
			// 
			this.radioButton_ManualAdjust.AutoSize = true;
			this.radioButton_ManualAdjust.Location = new System.Drawing.Point(16, 198);
			this.radioButton_ManualAdjust.Margin = new Padding(4, 4, 4, 4);
			this.radioButton_ManualAdjust.Name = "radioButton_ManualAdjust";
			this.radioButton_ManualAdjust.Size = new System.Drawing.Size(110, 21);
			this.radioButton_ManualAdjust.TabIndex = 23;
			this.radioButton_ManualAdjust.TabStop = true;
			this.radioButton_ManualAdjust.Text = "radioButton2";
			this.radioButton_ManualAdjust.UseVisualStyleBackColor = true;
			this.radioButton_ManualAdjust.CheckedChanged += new EventHandler(this.radioButton_ManualAdjust_CheckedChanged);
			// 
			// dateTimePicker_DateTimePc
			// 
			this.dateTimePicker_DateTimePc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dateTimePicker_DateTimePc.CustomFormat = "dddd dd  MMMM yyyy";
			this.dateTimePicker_DateTimePc.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker_DateTimePc.Location = new System.Drawing.Point(167, 138);
			this.dateTimePicker_DateTimePc.Margin = new Padding(4, 4, 4, 4);
			this.dateTimePicker_DateTimePc.Name = "dateTimePicker_DateTimePc";
			this.dateTimePicker_DateTimePc.ShowUpDown = true;
			this.dateTimePicker_DateTimePc.Size = new System.Drawing.Size(404, 22);
			this.dateTimePicker_DateTimePc.TabIndex = 12;
			// 
			// timer_TimeControls
			// 
			this.timer_TimeControls.Interval = 1000;
			this.timer_TimeControls.Tick += new EventHandler(this.timer_timer_TimeControls_Tick);
			// 
			// label_DateTimePc
			// 
			this.label_DateTimePc.AutoSize = true;
			this.label_DateTimePc.Location = new System.Drawing.Point(56, 142);
			this.label_DateTimePc.Margin = new Padding(4, 0, 4, 0);
			this.label_DateTimePc.Name = "label_DateTimePc";
			this.label_DateTimePc.Size = new System.Drawing.Size(115, 17);
			this.label_DateTimePc.TabIndex = 24;
			this.label_DateTimePc.Text = "IDS_DateTimePc";
			// 
			// label_Date
			// 
			this.label_Date.AutoSize = true;
			this.label_Date.Location = new System.Drawing.Point(59, 239);
			this.label_Date.Margin = new Padding(4, 0, 4, 0);
			this.label_Date.Name = "label_Date";
			this.label_Date.Size = new System.Drawing.Size(68, 17);
			this.label_Date.TabIndex = 25;
			this.label_Date.Text = "IDS_Date";
			// 
			// label_Time
			// 
			this.label_Time.AutoSize = true;
			this.label_Time.Location = new System.Drawing.Point(59, 271);
			this.label_Time.Margin = new Padding(4, 0, 4, 0);
			this.label_Time.Name = "label_Time";
			this.label_Time.Size = new System.Drawing.Size(69, 17);
			this.label_Time.TabIndex = 26;
			this.label_Time.Text = "IDS_Time";
			// 
			// label_DateTimeController
			// 
			this.label_DateTimeController.AutoSize = true;
			this.label_DateTimeController.Location = new System.Drawing.Point(12, 22);
			this.label_DateTimeController.Margin = new Padding(4, 0, 4, 0);
			this.label_DateTimeController.Name = "label_DateTimeController";
			this.label_DateTimeController.Size = new System.Drawing.Size(160, 17);
			this.label_DateTimeController.TabIndex = 28;
			this.label_DateTimeController.Text = "IDS_DateTimeController";
			this.label_DateTimeController.Visible = false;
			// 
			// dateTimePicker_DateTimeController
			// 
			this.dateTimePicker_DateTimeController.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.dateTimePicker_DateTimeController.CustomFormat = "dddd dd  MMMM yyyy";
			this.dateTimePicker_DateTimeController.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker_DateTimeController.Location = new System.Drawing.Point(167, 20);
			this.dateTimePicker_DateTimeController.Margin = new Padding(4, 4, 4, 4);
			this.dateTimePicker_DateTimeController.Name = "dateTimePicker_DateTimeController";
			this.dateTimePicker_DateTimeController.ShowUpDown = true;
			this.dateTimePicker_DateTimeController.Size = new System.Drawing.Size(404, 22);
			this.dateTimePicker_DateTimeController.TabIndex = 27;
			this.dateTimePicker_DateTimeController.Visible = false;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label1.BorderStyle = BorderStyle.FixedSingle;
			this.label1.Location = new System.Drawing.Point(-4, 68);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(593, 1);
			this.label1.TabIndex = 31;
			this.label1.Text = "label1";
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.button_Cancel.DialogResult = DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(433, 382);
			this.button_Cancel.Margin = new Padding(4, 4, 4, 4);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(139, 39);
			this.button_Cancel.TabIndex = 33;
			this.button_Cancel.Text = "IDS_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// button_OK
			// 
			this.button_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.button_OK.DialogResult = DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(16, 382);
			this.button_OK.Margin = new Padding(4, 4, 4, 4);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(139, 39);
			this.button_OK.TabIndex = 34;
			this.button_OK.Text = "IDS_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new EventHandler(this.button_OK_Click);
			// 
			// RtcDateTimeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(585, 436);
			this.ControlBox = false;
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
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Margin = new Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RtcDateTimeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "IDS_ControllerDateTime";
			this.FormClosed += new FormClosedEventHandler(this.RtcDateTimeForm_FormClosed);
			this.Load += new EventHandler(this.frmDateTime_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
