/*
 * Shows a read-only list of a clock range's switch points, one line per point with weekday, time
 * and on/off state. SetData has to be called before the form loads. Without a clock range, or when
 * FillSwitchPointList returns false, the label keeps the text it already had.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common.Controls;

namespace DaliApplication.Forms
{
    public partial class ClockRangeInfoForm : Form
    {
        private AppInput_ClockRange clockRange = null;

        public ClockRangeInfoForm()
        {
            InitializeComponent();
        }

        public void SetData(AppInput_ClockRange parClockRange)
        {
            this.clockRange = parClockRange;
        }

        private void ClockRangeInfoForm_Load(object sender, EventArgs e)
        {
            // set text
            this.Text = Common.Resource.GetString("IDS_L_SwitchPointOverview");
            btn_Close.Text = Common.Resource.GetString("IDS_B_Close");

            if (this.clockRange != null)
            {
                List<AppInput_ClockRange.TypeSwitchPoint> switchPoints = new List<AppInput_ClockRange.TypeSwitchPoint>();
                Common.ErrorContainer errorContainer = new Common.ErrorContainer();
                if (this.clockRange.FillSwitchPointList(switchPoints, errorContainer) == true)
                {
                    PropertyGridEx.WeekDayConverter dayConverter = new PropertyGridEx.WeekDayConverter();
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    for (int i = 0; i < switchPoints.Count; i++)
                    {
                        // Line breaks go only between entries, so the text has no trailing
                        // newline.
                        if (sb.Length > 0)
                            sb.Append(Environment.NewLine);

                        String tempString = dayConverter.WeekOfDayToString(switchPoints[i].day);
                        sb.Append(tempString);
                        // The day is padded to 5 characters and the time to 8, so the columns line
                        // up in the label's Courier New font. For example, a 2-character day text
                        // gets 3 spaces.
                        sb.Append(Common.StringUtil.MakeSpace((byte)(5 - tempString.Length)));

                        // Minutes are added to midnight of DateTime's default value, so 450
                        // minutes becomes 07:30, shown in the current culture's short time format.
                        DateTime tempTime = new DateTime();
                        tempTime = tempTime.AddMinutes(switchPoints[i].minutes);
                        tempString = tempTime.ToShortTimeString();
                        sb.Append(tempString);
                        sb.Append(Common.StringUtil.MakeSpace((byte)(8 - tempString.Length)));

                        if (switchPoints[i].state == true)
                        {
                            sb.Append(Common.Resource.GetString("IDS_On"));
                        }
                        else
                        {
                            sb.Append(Common.Resource.GetString("IDS_Off"));
                        }
                    }
                    labelControl_Info.Text = sb.ToString();
                }
            }
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
