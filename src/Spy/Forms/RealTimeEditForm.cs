using System;
using System.Windows.Forms;
using Common;

namespace Spy.Forms
{
    /// <summary>
    /// Start date and time that the offline spy uses as absolute time of the file's first item.
    /// </summary>
    public partial class RealTimeEditForm : Form
    {
        public RealTimeEditForm()
        {
            InitializeComponent();
        }

        public DateTime StartTime
        {
            get { return dateTimePicker_Start.Value; }
            set
            {
                // The picker refuses dates outside its range, e.g. an unset DateTime.
                if (value >= dateTimePicker_Start.MinDate && value <= dateTimePicker_Start.MaxDate)
                    dateTimePicker_Start.Value = value;
            }
        }

        public bool SetStartTime
        {
            get { return checkBox_SetStartTime.Checked; }
            set { checkBox_SetStartTime.Checked = value; }
        }

        private void RealTimeEditForm_Load(object sender, EventArgs e)
        {
            Text = Resource.GetString("IDS_AbsoluteTime");
            checkBox_SetStartTime.Text = Resource.GetString("IDS_Start");
            btn_Ok.Text = Resource.GetString("IDS_OK");
            btn_Cancel.Text = Resource.GetString("IDS_Cancel");
            dateTimePicker_Start.Enabled = checkBox_SetStartTime.Checked;
        }

        private void checkBox_SetStartTime_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker_Start.Enabled = checkBox_SetStartTime.Checked;
        }
    }
}
