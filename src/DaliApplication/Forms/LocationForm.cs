/*
 * Edits the project's latitude, longitude and time zone. SetData loads the three stored values
 * into the spin boxes, each clamped to its box's range; OK writes back only the values that differ
 * or were not valid. The dialog result tells the caller whether anything was written.
 */
using System;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Latitude, longitude and time zone of the project, used by the controller for sunrise and
    /// sundown. Closes with OK only when a value was changed.
    /// </summary>
    public partial class LocationForm : Form
    {
        /// <summary>
        /// Null until SetData is called; OK then writes nothing and returns Cancel.
        /// </summary>
        private AppDefaultParameter defaultParameter;

        public LocationForm()
        {
            InitializeComponent();
        }

        private void LocationForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_L_Location");
            label_Latitude.Text = Resource.GetString("IDS_L_Latitude");
            label_Longitude.Text = Resource.GetString("IDS_L_Longitude");
            label_TimeZone.Text = Resource.GetString("IDS_L_TimeZone");
            button_OK.Text = Resource.GetString("IDS_OK");
            button_Cancel.Text = Resource.GetString("IDS_Cancel");
        }

        public void SetData(AppDefaultParameter parDefaultParameter)
        {
            defaultParameter = parDefaultParameter;
            HelperSetValue(numericUpDown_Latitude, defaultParameter.latitude.Wert);
            HelperSetValue(numericUpDown_Longitude, defaultParameter.longitude.Wert);
            HelperSetValue(numericUpDown_TimeZone, defaultParameter.timeZone.Wert);
        }

        private static void HelperSetValue(NumericUpDown parControl, double parValue)
        {
            // Setting a NumericUpDown Value outside Minimum..Maximum throws, so the value is
            // clamped first: a stored latitude of 95.3 shows as 90, and a time zone of -13 shows
            // as -12.
            parControl.Value = Math.Max(parControl.Minimum, Math.Min(parControl.Maximum, (decimal)parValue));
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            bool changed = false;
            if (defaultParameter != null)
            {
                double latitude = (double)numericUpDown_Latitude.Value;
                double longitude = (double)numericUpDown_Longitude.Value;
                // The time zone box has no decimal places, so the cast to short gets whole hours.
                short timeZone = (short)numericUpDown_TimeZone.Value;
                // A value that is not valid is written even when it equals the box, so it also
                // counts as a change.
                if (!defaultParameter.latitude.Valid || (defaultParameter.latitude.Wert != latitude))
                {
                    defaultParameter.latitude.Wert = latitude;
                    changed = true;
                }
                if (!defaultParameter.longitude.Valid || (defaultParameter.longitude.Wert != longitude))
                {
                    defaultParameter.longitude.Wert = longitude;
                    changed = true;
                }
                if (!defaultParameter.timeZone.Valid || (defaultParameter.timeZone.Wert != timeZone))
                {
                    defaultParameter.timeZone.Wert = timeZone;
                    changed = true;
                }
            }
            // OK has no DialogResult in the designer; setting it here closes the modal dialog, and
            // Cancel means nothing was written.
            DialogResult = changed ? DialogResult.OK : DialogResult.Cancel;
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
