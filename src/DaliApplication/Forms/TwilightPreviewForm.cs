/*
 * A read-only text table that previews twilight switching for sensor readings from 0 to 100 %.
 * SetData must run before Load, which builds the table once into a Courier New text box. Columns
 * are padded to 20 characters so they line up in the monospaced font.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Common;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Preview of a twilight condition: for sensor readings 0..100 % the daylight level worked out
    /// as in the regulation preview (reading * 100 / (calibration * geometry factor)) and whether
    /// the light is switched on (daylight below reference - tolerance), off (above reference +
    /// tolerance) or kept as it is in between.
    /// </summary>
    public partial class TwilightPreviewForm : Form
    {
        double referenceLightValue;
        double calibrateSensorValue;
        double geometryFactor;
        double tolerance;

        public TwilightPreviewForm()
        {
            InitializeComponent();
        }

        public void SetData(double parReferenceLightValue, double parCalibrateSensorValue, double parGeometryFactor, double parTolerance)
        {
            referenceLightValue = parReferenceLightValue;
            calibrateSensorValue = parCalibrateSensorValue;
            geometryFactor = parGeometryFactor;
            tolerance = parTolerance;
        }

        private void TwilightPreviewForm_Load(object sender, EventArgs e)
        {
            btn_Ok.Text = Resource.GetString("IDS_B_Close");
            AcceptButton = btn_Ok;
            CancelButton = btn_Ok;
            textBox_Info.Text = MakeTable();
        }

        private string MakeTable()
        {
            const int distance = 20;
            StringBuilder sb = new StringBuilder();
            string s = Resource.GetString("IDS_Sensor");
            // Each cell is followed by distance minus its length in spaces, so the next column
            // starts at character 20.
            sb.Append(s).Append(StringUtil.MakeSpace(distance - s.Length));
            s = "Day light";
            sb.Append(s).Append(StringUtil.MakeSpace(distance - s.Length));
            sb.Append("Light").Append(Environment.NewLine);
            // A zero or negative calibration or geometry factor would divide by zero or give
            // negative levels, so only the header row is returned.
            if (calibrateSensorValue <= 0 || geometryFactor <= 0) return sb.ToString();
            for (int i = 0; i <= 100; i++)
            {
                s = i.ToString() + " %";
                sb.Append(s).Append(StringUtil.MakeSpace(distance - s.Length));
                // Example: calibration 50 and geometry factor 0.8 give a divisor of 40; reading 20
                // % gives 20*100/40 = 50.0 %. The int product is divided by a double, so the
                // division is not truncated.
                double level = Math.Round(i * 100 / (calibrateSensorValue * geometryFactor), 1);
                s = level.ToString() + " %";
                sb.Append(s).Append(StringUtil.MakeSpace(distance - s.Length));
                // With reference 50 and tolerance 5: a level of 25 gives "On", 75 gives "Off", and
                // anything from 45 to 55 inclusive gives "-".
                if (level < referenceLightValue - tolerance) sb.Append("On");
                else if (level > referenceLightValue + tolerance) sb.Append("Off");
                else sb.Append("-");
                sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        }
    }
}
