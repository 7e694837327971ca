/*
 * Shows the sunrise and sundown times for a chosen place and date, computed twice by one formula:
 * once with full-precision inputs and once with the same inputs rounded to the controller's
 * fixed-point resolution. The spread between the two columns is the error that rounding adds.
 * Every edit to latitude, longitude, time zone or date reruns Calculate. If SetData supplied a
 * unit that is online, the clock is queried once at load, and the reply moves the date picker.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DaliCommunication.Forms
{
    /// <summary>
    /// Sunrise and sundown of a day for a location, once from the exact values ("Computer") and
    /// once from the values the controller gets as properties 30 to 32 ("Controller": sine and
    /// cosine of the latitude scaled to 32767, longitude correction in 1/256 hour). Times are in
    /// standard time of the time zone. The date starts with the controller's date when online.
    /// </summary>
    public partial class CheckRtcSunriseCalculationForm : Form
    {
        private DaliUnit_BaseExtended daliUnit;
        private readonly RtcClockData rtc = new RtcClockData();

        public CheckRtcSunriseCalculationForm()
        {
            InitializeComponent();
        }

        public void SetData(DaliUnit_BaseExtended parDaliUnit)
        {
            daliUnit = parDaliUnit;
        }

        /// <summary>
        /// Calculate runs before the clock query, so both columns are filled at once from the
        /// picker's default date.
        /// </summary>
        private void CheckRtcSunriseCalculationForm_Load(object sender, EventArgs e)
        {
            label_Latitude.Text = Resource.GetString("IDS_L_Latitude");
            label_Longitude.Text = Resource.GetString("IDS_L_Longitude");
            label_TimeZone.Text = Resource.GetString("IDS_L_TimeZone");
            label_Date.Text = Resource.GetString("IDS_Date");
            columnHeader_Computer.Text = Resource.GetString("IDS_Computer");
            columnHeader_Controller.Text = Resource.GetString("IDS_Controller");
            button_Close.Text = Resource.GetString("IDS_B_Close");
            Calculate();
            if ((daliUnit != null) && daliUnit.IsOnline())
            {
                rtc.QueryClock(daliUnit, DlgClockResult);
            }
        }

        /// <summary>
        /// May be called off the UI thread. Returning when the form is disposed drops replies that
        /// arrive after it closed. Setting the picker fires Value_Changed, which recalculates.
        /// </summary>
        private void DlgClockResult(bool parOk, DateTime parDateTime)
        {
            if (!parOk || IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new RtcClockData.ClockResultEventHandler(DlgClockResult), parOk, parDateTime);
                return;
            }
            dateTimePicker_Date.Value = parDateTime.Date;
        }

        private void Value_Changed(object sender, EventArgs e)
        {
            Calculate();
        }

        private void Calculate()
        {
            double latitude = (double)numericUpDown_Latitude.Value * Math.PI / 180;
            // Longitude in degrees becomes hours at 15 degrees per hour, with east positive and
            // subtracted. Example: 13.41 E in zone 1 gives -0.894 + 1 = 0.106 hours.
            double correction = (-(double)numericUpDown_Longitude.Value / 15.0) + (double)numericUpDown_TimeZone.Value;
            int dayOfYear = dateTimePicker_Date.Value.DayOfYear;

            double sunriseExact, sundownExact, sunriseController, sundownController;
            bool exact = HelperSunTimes(dayOfYear, Math.Sin(latitude), Math.Cos(latitude), correction, out sunriseExact, out sundownExact);
            // Rounding to 1/32767 and 1/256 copies the controller's precision. For 0.106 hours,
            // 256 × 0.106 = 27.14 rounds to 27, and 27/256 = 0.1055 hours.
            bool controller = HelperSunTimes(dayOfYear, Math.Round(32767 * Math.Sin(latitude)) / 32767, Math.Round(32767 * Math.Cos(latitude)) / 32767,
                Math.Round(256 * correction) / 256, out sunriseController, out sundownController);

            listView_Result.Items.Clear();
            ListViewItem item = listView_Result.Items.Add(Resource.GetString("IDS_V_Sunrise"));
            item.SubItems.Add(HelperTimeText(exact, sunriseExact));
            item.SubItems.Add(HelperTimeText(controller, sunriseController));
            item = listView_Result.Items.Add(Resource.GetString("IDS_V_Sundown"));
            item.SubItems.Add(HelperTimeText(exact, sundownExact));
            item.SubItems.Add(HelperTimeText(controller, sundownController));
        }

        /// <summary>
        /// Hours of sunrise and sundown (sun 0.833 degrees below the horizon). False on days
        /// without sunrise or sundown (polar day or night).
        /// </summary>
        private static bool HelperSunTimes(int parDayOfYear, double parLatSin, double parLatCos, double parCorrectionHours, out double parSunrise, out double parSundown)
        {
            double declination = 23.45 * Math.PI / 180 * Math.Sin(2 * Math.PI * (284 + parDayOfYear) / 365.0);
            double b = 2 * Math.PI * (parDayOfYear - 81) / 364.0;
            double equationOfTime = 9.87 * Math.Sin(2 * b) - 7.53 * Math.Cos(b) - 1.5 * Math.Sin(b);
            // Cosine of the hour angle at which the sun's centre sits 0.833 degrees below the
            // horizon.
            double cosHourAngle = (Math.Sin(-0.833 * Math.PI / 180) - parLatSin * Math.Sin(declination)) / (parLatCos * Math.Cos(declination));
            double noon = 12 + parCorrectionHours - equationOfTime / 60;
            // The out values must be set before the early return, which leaves both at 0.
            parSunrise = parSundown = 0;
            if ((cosHourAngle < -1) || (cosHourAngle > 1))
            {
                return false;
            }
            // The hour angle in degrees, divided by 15, gives the hours between noon and either
            // event.
            double halfDay = Math.Acos(cosHourAngle) * 180 / Math.PI / 15;
            parSunrise = noon - halfDay;
            parSundown = noon + halfDay;
            return true;
        }

        private static string HelperTimeText(bool parValid, double parHours)
        {
            if (!parValid)
            {
                return "-";
            }
            // The hours are rounded to whole minutes. Example: 4.7583 h is 285.5 min, which rounds
            // to 286 and prints as "04:46".
            return TimeSpan.FromMinutes(Math.Round(parHours * 60)).ToString(@"hh\:mm");
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
