/*
 * Shows the PC clock beside an estimate of the controller clock and writes either the current PC
 * time or a manually entered date and time to the unit. SetData must run before the form loads,
 * because the load handler picks how to read the controller clock from the stored unit.
 * Professional 2P units answer asynchronously through DlgGetDateTime, and other units are read at
 * once through rtcClockData. Either path stores the PC-minus-controller offset, and a one-second
 * timer then redraws both read-only pickers from DateTime.Now and that offset. The radio buttons
 * and dateTimeAutomatic are kept in step through SetControls, and the OK click writes the chosen
 * time.
 */
using System;
using System.Windows.Forms;

namespace DaliCommunication.Forms
{
	public partial class DateTimeForm : Form
	{
		/// <summary>
		/// PC time minus controller time. It stays zero until a read succeeds and is snapped to
		/// zero under 4 seconds. Example: PC 12:00:10 and controller 12:00:00 give +10 s, so the
		/// controller picker shows 12:00:00 while the PC picker shows 12:00:10.
		/// </summary>
		private TimeSpan timeDiffControllerPc;
		private DaliUnit_BaseExtended daliUnit;

		/// <summary>
		/// Unlike the event handlers, which assign the backing field and call SetControls
		/// themselves, this setter refreshes the controls as part of the assignment.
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

		/// <summary>
		/// In automatic mode this returns the live PC time on every read. Otherwise it takes the
		/// date from the date picker and the hour and minute from the time picker. The setter gives
		/// both pickers the same value, and each shows only the parts its format contains.
		/// </summary>
		public DateTime dt
		{
			get
			{
				if (this.dateTimeAutomatic)
				{
					return DateTime.Now;
				}
				return new DateTime(this.dateTimePicker_Date.Value.Year, this.dateTimePicker_Date.Value.Month, this.dateTimePicker_Date.Value.Day, this.dateTimePicker_Time.Value.Hour, this.dateTimePicker_Time.Value.Minute, this.dateTimePicker_Date.Value.Second);
			}
			set
			{
				this.dateTimePicker_Date.Value = value;
				this.dateTimePicker_Time.Value = value;
			}
		}

		/// <summary>
		/// Matches DlgGetDateTime's parameters so that the call can be marshalled to the GUI thread
		/// with Invoke.
		/// </summary>
		private delegate void TypeDlgUpdateDateTime(bool parOk, DateTime parDateTime, byte parDayOfWeek, bool parDaylightSavingTime, bool parLinuxIsMaster);
		private bool dateTimeAutomatic = true;
		private RtcClockData rtcClockData = new RtcClockData();

		public DateTimeForm()
		{
			this.InitializeComponent();
			this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		}

		private void DateTimeForm_Load(object sender, EventArgs e)
		{
			this.CenterToParent();
			this.button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
			this.button_OK.Text = Common.Resource.GetString("IDS_OK");
			this.Text = Common.Resource.GetString(Common.Resource.GetString("IDS_ControllerDateTime"));
			this.radioButton_ManualAdjust.Text = Common.Resource.GetString("IDS_DateTimeManual");
			this.radioButton_PcTime.Text = Common.Resource.GetString("IDS_DateTimeAutomatic");
			this.dateTimePicker_DateTimePc.CustomFormat = "dd.MMM.yyyy (ddd)  HH:mm:ss";
			this.dateTimePicker_DateTimePc.Enabled = false;
			this.dateTimePicker_DateTimeController.CustomFormat = "dd.MMM.yyyy (ddd)  HH:mm:ss";
			this.dateTimePicker_DateTimeController.Enabled = false;
			this.dateTimePicker_Date.CustomFormat = "dd.MMM.yyyy (ddd)";
			// Manual dates earlier than 1 Jan 2000 cannot be chosen.
			this.dateTimePicker_Date.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
			this.dateTimePicker_Time.CustomFormat = "HH:mm";
			this.label_Date.Text = Common.Resource.GetString(Common.Resource.GetString("IDS_Date"));
			this.label_Time.Text = Common.Resource.GetString(Common.Resource.GetString("IDS_Time"));
			this.label_DateTimeController.Text = Common.Resource.GetString("IDS_Controller");
			this.label_DateTimePc.Text = Common.Resource.GetString("IDS_Computer");
			this.checkBox_DaylightSaving.Text = Common.Resource.GetString(Common.Resource.GetString("IDS_DaylightSavingTime"));
			// The checkbox can only be changed when a unit has been set through SetData.
			this.checkBox_DaylightSaving.Enabled = (this.daliUnit != null);
			if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
			{
				this.checkBox_DaylightSaving.Checked = this.daliUnit.daliUnitProperties.daylightSavingTimeEnabled.Wert;
			}

			DateTime dateTimeController = DateTime.MinValue;
			// The 2P path returns early, so the timer starts only when DlgUpdateDateTime receives
			// a successful reply. After a failed reply the timer stays off.
			if (this.daliUnit as CytaVik.Professional.DaliUnit_Professional_2P != null)
			{
				this.checkBox_DaylightSaving.Enabled = false;
				((CytaVik.Professional.DaliUnit_Professional_2P)this.daliUnit).GetDateTime(this.DlgGetDateTime);
				return;
			}
			else
			{
				// DateTime.MinValue means the read failed. The offset then stays zero, and the
				// controller picker simply mirrors the PC time.
				dateTimeController = this.rtcClockData.GetRtc(this.daliUnit, false);
				if (dateTimeController != DateTime.MinValue)
				{
					DateTime dtPc				= DateTime.Now;
					this.timeDiffControllerPc	= dtPc - dateTimeController;
					// Differences under 4 seconds count as none, so a clock that is nearly in step
					// is shown exactly equal to the PC clock.
					if ( Math.Abs(this.timeDiffControllerPc.TotalSeconds) < 4)
					{
						this.timeDiffControllerPc = new System.TimeSpan(0);
					}
                }				
			}
			// Calling the tick handler directly fills both pickers at once instead of a second
			// later. The manual date is then seeded from the controller's date.
			this.timer_timer_TimeControls_Tick(this, System.EventArgs.Empty);
			this.dateTimePicker_Date.Value = this.dateTimePicker_DateTimeController.Value;
			this.timer_TimeControls.Enabled = true;
			this.SetControls();
		}

		/// <summary>
		/// Must be called before the form is shown, since both the load handler and the OK click
		/// depend on daliUnit.
		/// </summary>
		public void SetData(DaliUnit_BaseExtended parDaliUnit)
		{
			try
			{
				this.daliUnit = parDaliUnit;
			}
			catch
			{
			}
		}

		/// <summary>
		/// called from device communication thread (not from GUI thread), so it uses "Invoke"
		/// </summary>
		public void DlgGetDateTime(bool parOk, DateTime parDateTime, byte parDayOfWeek, bool parDaylightSavingTime, bool parLinuxIsMaster)
		{
			// Invoke blocks the device thread until the GUI-thread update has finished.
			if (this.InvokeRequired)
			{
				TypeDlgUpdateDateTime d = new TypeDlgUpdateDateTime(this.DlgUpdateDateTime);
				this.Invoke(d, new object[] { parOk, parDateTime, parDayOfWeek, parDaylightSavingTime, parLinuxIsMaster });
			}
			else
			{
				DlgUpdateDateTime(parOk, parDateTime, parDayOfWeek, parDaylightSavingTime, parLinuxIsMaster);
			}
		}

		/// <summary>
		/// Nothing happens unless the read succeeded. The Zeitserver checkbox is made visible only
		/// on this 2P path, preset from parLinuxIsMaster.
		/// </summary>
		private void DlgUpdateDateTime(bool parOk, DateTime parDateTime, byte parDayOfWeek, bool parDaylightSavingTime, bool parLinuxIsMaster)
		{
			if (parOk)
			{
				this.checkBox_DaylightSaving.Checked = this.daliUnit.daliUnitProperties.daylightSavingTimeEnabled.Wert;

				DateTime dtPc = DateTime.Now;
				this.timeDiffControllerPc = dtPc - parDateTime;
				if ( Math.Abs(this.timeDiffControllerPc.TotalSeconds) < 4)
				{
					this.timeDiffControllerPc = new System.TimeSpan(0);
				}
				this.timer_timer_TimeControls_Tick(this, System.EventArgs.Empty);
				this.dateTimePicker_Date.Value = this.dateTimePicker_DateTimeController.Value;
				this.timer_TimeControls.Enabled = true;

				this.checkBox_Zeitserver.Visible = true;
				this.checkBox_Zeitserver.Checked = parLinuxIsMaster;
				this.SetControls();
			}
		}

		private void SetControls()
		{
			try
			{
				// Setting Checked raises CheckedChanged. The handlers then find the field already
				// matching and do nothing, which prevents recursion.
				if (this.radioButton_PcTime.Checked != this.dateTimeAutomatic)
				{
					this.radioButton_PcTime.Checked = this.dateTimeAutomatic;
				}
				this.radioButton_ManualAdjust.Checked  = !this.dateTimeAutomatic;
				this.dateTimePicker_Date.Enabled       = !this.dateTimeAutomatic;
				this.dateTimePicker_Time.Enabled       = !this.dateTimeAutomatic;
				this.label_Date.Enabled				   = !this.dateTimeAutomatic;
				this.label_Time.Enabled				   = !this.dateTimeAutomatic;
				this.label_DateTimePc.Enabled		   =  this.dateTimeAutomatic;
			}
			catch 
			{
			}
		}

		private void timer_timer_TimeControls_Tick(object sender, System.EventArgs e)
		{
			try
			{
				DateTime dtPc = DateTime.Now;
				DateTime dtController = dtPc;

				this.dateTimePicker_DateTimePc.Value = dtPc;
				// Subtracting a positive offset means the controller is behind, so its time is
				// shown earlier than the PC time. A negative offset moves it later.
				dtController -= this.timeDiffControllerPc;    								// if time is in past (LINUX controller), subtraction adjusts it
				this.dateTimePicker_DateTimeController.Value = dtController;
			}
			catch
			{
			}
		}

		private void radioButton_PcTime_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The guard stops a second pass when SetControls changes the other radio button,
				// which raises this event again.
				if (this.dateTimeAutomatic != this.radioButton_PcTime.Checked)
				{
					this.dateTimeAutomatic = this.radioButton_PcTime.Checked;
					this.SetControls();
				}
			}
			catch 
			{
			}
		}

		private void radioButton_ManualAdjust_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.dateTimeAutomatic != !this.radioButton_ManualAdjust.Checked)
				{
					this.dateTimeAutomatic = !this.radioButton_ManualAdjust.Checked;
					this.SetControls();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The designer gives this button DialogResult.OK, so the dialog closes after this handler
		/// runs. Any exception is swallowed, and the result is still OK.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			try
			{
				DateTime dt;
				if (this.dateTimeAutomatic)
				{
					// Automatic mode takes the PC time at the moment of the click, seconds
					// included.
					dt = DateTime.Now;
				}
                else
                {
					//seconds must be zero if it is put into controller, too
					dt = new DateTime(this.dateTimePicker_Date.Value.Year, this.dateTimePicker_Date.Value.Month, this.dateTimePicker_Date.Value.Day, this.dateTimePicker_Time.Value.Hour, this.dateTimePicker_Time.Value.Minute, 0);
				}
				// Without a unit or its properties, nothing is written or logged.
				if (this.daliUnit != null && this.daliUnit.daliUnitProperties != null)
				{
					// The daylight-saving setting is sent only when it differs from the stored
					// value, which avoids an unneeded write.
					if (this.checkBox_DaylightSaving.Checked != this.daliUnit.daliUnitProperties.daylightSavingTimeEnabled.Wert)
					{
						this.daliUnit.daliUnitProperties.SetDaylightSavingTime(this.checkBox_DaylightSaving.Checked);
					}
					if (this.daliUnit as CytaVik.Professional.DaliUnit_Professional_2P != null)
					{
						((CytaVik.Professional.DaliUnit_Professional_2P)this.daliUnit).SetDateTime(dt, this.checkBox_DaylightSaving.Checked, true, this.checkBox_Zeitserver.Checked);
					}
					else
					{
						// Non-2P units get the time and daylight-saving flag through rtcClockData,
						// the same helper used for reading.
						this.rtcClockData.SetRtc(this.daliUnit, dt, this.checkBox_DaylightSaving.Checked);
					}
					// Writes a file log entry with the unit's serial number and the time that was
					// sent.
					string s1 = String.Format("Serial({0}): {1}", this.daliUnit.daliUnitProperties.serialNumber.Text, dt.ToString());
					Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.INFO, Common.LogbookTypes.Logging.FILE, "Set RTC", s1);
				}
			}
			catch
			{
			}
		}
	}
}
