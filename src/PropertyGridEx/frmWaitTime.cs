/*
 * Edits a wait duration in whole seconds through four up-down fields for days, hours, minutes and
 * seconds, shown as an IWindowsFormsEditorService drop-down. The total lives in waitValue:
 * WaitValue writes it and fans it out to the fields, and any field change runs TakeValues, which
 * recombines the fields into the total. MaxValue caps the total and, through SetControlRange, sets
 * the per-field maxima and enabled states. Cancel restores the total recorded at the first
 * WaitValue assignment, and every close ends the drop-down through _wfes.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PropertyGridEx
{
    /// <summary>
    /// Summary description for frmWaitTime.
    /// </summary>
    public class frmWaitTime : System.Windows.Forms.Form
    {
        private int minValue = 0;

        private int maxValue = int.MaxValue;
        /// <summary>
        /// Set while WaitValue writes the fields, so the ValueChanged events those writes fire do
        /// not rebuild the total from half-updated fields.
        /// </summary>
        private bool ignoreValueChange = false;

        /// <summary>
        /// -1 means no WaitValue has been assigned yet; the first assignment records the clamped
        /// total here for Cancel.
        /// </summary>
        private int waitTimeAtDlgStart = -1;
        public IWindowsFormsEditorService _wfes;

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.NumericUpDown numericUpDown_Days;
        private System.Windows.Forms.Label label_Days;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_Hours;
        private System.Windows.Forms.NumericUpDown numericUpDown_Hours;
        private System.Windows.Forms.Label label_Minutes;
        private System.Windows.Forms.NumericUpDown numericUpDown_Minutes;
        private System.Windows.Forms.Label label_Seconds;
        private System.Windows.Forms.NumericUpDown numericUpDown_Seconds;
        private System.ComponentModel.Container components = null;

        private System.TimeSpan waitValue;
        public int MaxValue
        {
            get { return maxValue; }
            set
            {
                // A maximum of 0 or below is ignored because it must exceed minValue, which is 0.
                if (value > minValue)
                {
                    maxValue = value;
                    if (WaitValue > maxValue)
                    {
                        WaitValue = maxValue;
                    }
                    // The current total is clamped through WaitValue before the field maxima
                    // shrink.
                    SetControlRange();
                }
            }
        }

        void SetControlRange()
        {
            // Breaks maxValue down unit by unit: a field gets its full range (59, 59, 23) when a
            // larger unit remains, otherwise the remaining count, and it is disabled at 0. E.g. 90
            // gives a seconds max of 59, a minutes max of 1, and hours and days at 0 and disabled;
            // 45 gives a seconds max of 45 with minutes disabled.
            int seconds = maxValue;
            int minutes;
            int hours;
            int days;


            int devider = 60;
            minutes = seconds / devider;
            numericUpDown_Seconds.Maximum = (minutes == 0) ? seconds : devider - 1;
            numericUpDown_Seconds.Enabled = (seconds > 0);

            seconds = minutes;
            devider = 60;
            hours = seconds / devider;
            numericUpDown_Minutes.Maximum = (hours == 0) ? seconds : devider - 1;
            numericUpDown_Minutes.Enabled = (seconds > 0);

            seconds = hours;
            devider = 24;
            days = seconds / devider;
            numericUpDown_Hours.Maximum = (days == 0) ? seconds : devider - 1;
            numericUpDown_Hours.Enabled = (seconds > 0);

            seconds = days;
            // Days get the whole quotient, e.g. int.MaxValue seconds allows 24855 days.
            numericUpDown_Days.Maximum = (seconds != 0) ? seconds : 0;
            numericUpDown_Days.Enabled = (seconds > 0);
        }

        public int WaitValue
        {
            get { return (int)Math.Round(waitValue.TotalSeconds); }
            set
            {
                try
                {
                    ignoreValueChange = true;
                    // Out-of-range input is clamped, e.g. 5000 with MaxValue 3600 stores 3600.
                    if (value < minValue)
                    {
                        waitValue = TimeSpan.FromSeconds(minValue);
                    }
                    else if (value > maxValue)
                    {
                        waitValue = TimeSpan.FromSeconds(maxValue);
                    }
                    else
                    {
                        waitValue = TimeSpan.FromSeconds(value);
                    }
                    if (waitTimeAtDlgStart == -1)
                    {
                        waitTimeAtDlgStart = (int)Math.Round(waitValue.TotalSeconds, 0);
                    }
                    // Fields are filled from the TimeSpan parts, e.g. 93784 seconds gives 1 day, 2
                    // hours, 3 minutes and 4 seconds. A part above a field's Maximum makes that
                    // assignment throw; the catch then leaves the later fields unchanged while
                    // waitValue already holds the new total.
                    numericUpDown_Seconds.Value = waitValue.Seconds;
                    numericUpDown_Minutes.Value = waitValue.Minutes;
                    numericUpDown_Hours.Value = waitValue.Hours;
                    numericUpDown_Days.Value = waitValue.Days;
                }
                catch
                {
                }
                finally
                {
                    // Cleared even after a failure so that later user edits are taken again.
                    ignoreValueChange = false;
                }
            }
        }



        public frmWaitTime()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            TopLevel = false;
            waitValue = TimeSpan.FromSeconds(0);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.button_OK = new System.Windows.Forms.Button();
            this.numericUpDown_Days = new System.Windows.Forms.NumericUpDown();
            this.label_Days = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_Hours = new System.Windows.Forms.Label();
            this.numericUpDown_Hours = new System.Windows.Forms.NumericUpDown();
            this.label_Minutes = new System.Windows.Forms.Label();
            this.numericUpDown_Minutes = new System.Windows.Forms.NumericUpDown();
            this.label_Seconds = new System.Windows.Forms.Label();
            this.numericUpDown_Seconds = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Days)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Seconds)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(12, 128);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(105, 32);
            this.button_OK.TabIndex = 7;
            this.button_OK.Text = "IDS_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // numericUpDown_Days
            // 
            this.numericUpDown_Days.Location = new System.Drawing.Point(12, 12);
            this.numericUpDown_Days.Name = "numericUpDown_Days";
            this.numericUpDown_Days.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_Days.TabIndex = 8;
            this.numericUpDown_Days.ValueChanged += new System.EventHandler(this.numericUpDown_Days_ValueChanged);
            // 
            // label_Days
            // 
            this.label_Days.AutoSize = true;
            this.label_Days.Location = new System.Drawing.Point(118, 14);
            this.label_Days.Name = "label_Days";
            this.label_Days.Size = new System.Drawing.Size(31, 13);
            this.label_Days.TabIndex = 9;
            this.label_Days.Text = "Days";
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(158, 128);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(105, 32);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.Text = "IDS_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_Hours
            // 
            this.label_Hours.AutoSize = true;
            this.label_Hours.Location = new System.Drawing.Point(118, 40);
            this.label_Hours.Name = "label_Hours";
            this.label_Hours.Size = new System.Drawing.Size(35, 13);
            this.label_Hours.TabIndex = 12;
            this.label_Hours.Text = "Hours";
            // 
            // numericUpDown_Hours
            // 
            this.numericUpDown_Hours.Location = new System.Drawing.Point(12, 38);
            this.numericUpDown_Hours.Name = "numericUpDown_Hours";
            this.numericUpDown_Hours.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_Hours.TabIndex = 11;
            this.numericUpDown_Hours.ValueChanged += new System.EventHandler(this.numericUpDown_Hours_ValueChanged);
            // 
            // label_Minutes
            // 
            this.label_Minutes.AutoSize = true;
            this.label_Minutes.Location = new System.Drawing.Point(118, 66);
            this.label_Minutes.Name = "label_Minutes";
            this.label_Minutes.Size = new System.Drawing.Size(44, 13);
            this.label_Minutes.TabIndex = 14;
            this.label_Minutes.Text = "Minutes";
            // 
            // numericUpDown_Minutes
            // 
            this.numericUpDown_Minutes.Location = new System.Drawing.Point(12, 64);
            this.numericUpDown_Minutes.Name = "numericUpDown_Minutes";
            this.numericUpDown_Minutes.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_Minutes.TabIndex = 13;
            this.numericUpDown_Minutes.ValueChanged += new System.EventHandler(this.numericUpDown_Minutes_ValueChanged);
            // 
            // label_Seconds
            // 
            this.label_Seconds.AutoSize = true;
            this.label_Seconds.Location = new System.Drawing.Point(118, 92);
            this.label_Seconds.Name = "label_Seconds";
            this.label_Seconds.Size = new System.Drawing.Size(49, 13);
            this.label_Seconds.TabIndex = 16;
            this.label_Seconds.Text = "Seconds";
            // 
            // numericUpDown_Seconds
            // 
            this.numericUpDown_Seconds.Location = new System.Drawing.Point(12, 90);
            this.numericUpDown_Seconds.Name = "numericUpDown_Seconds";
            this.numericUpDown_Seconds.Size = new System.Drawing.Size(90, 20);
            this.numericUpDown_Seconds.TabIndex = 15;
            this.numericUpDown_Seconds.ValueChanged += new System.EventHandler(this.numericUpDown_Seconds_ValueChanged);
            // 
            // frmWaitTime
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(278, 171);
            this.ControlBox = false;
            this.Controls.Add(this.label_Seconds);
            this.Controls.Add(this.numericUpDown_Seconds);
            this.Controls.Add(this.label_Minutes);
            this.Controls.Add(this.numericUpDown_Minutes);
            this.Controls.Add(this.label_Hours);
            this.Controls.Add(this.numericUpDown_Hours);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_Days);
            this.Controls.Add(this.numericUpDown_Days);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWaitTime";
            this.ShowInTaskbar = false;
            this.Closed += new System.EventHandler(this.frmWaitTime_Closed);
            this.Load += new System.EventHandler(this.frmWaitTime_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Days)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Hours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Minutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Seconds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnTrack_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void frmWaitTime_Closed(object sender, System.EventArgs e)
        {
            _wfes.CloseDropDown();
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void frmWaitTime_Load(object sender, System.EventArgs e)
        {
            try
            {
                button_OK.Text = Common.Resource.GetString("IDS_OK");
                button_Cancel.Text = Common.Resource.GetString("IDS_Cancel");
                label_Days.Text = Common.Resource.GetString("IDS_Days");
                label_Hours.Text = Common.Resource.GetString("IDS_Hours");
                label_Minutes.Text = Common.Resource.GetString("IDS_Minutes");
                label_Seconds.Text = Common.Resource.GetString("IDS_Seconds");
            }
            catch { }
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            // Restores the total without touching the fields; if WaitValue was never assigned, the
            // sentinel gives -1 seconds.
            waitValue = TimeSpan.FromSeconds(waitTimeAtDlgStart);
            Close();
        }

        private void numericUpDown_Days_ValueChanged(object sender, System.EventArgs e)
        {
            TakeValues();
        }
        private void numericUpDown_Hours_ValueChanged(object sender, System.EventArgs e)
        {
            TakeValues();
        }

        private void numericUpDown_Minutes_ValueChanged(object sender, System.EventArgs e)
        {
            TakeValues();
        }

        private void numericUpDown_Seconds_ValueChanged(object sender, System.EventArgs e)
        {
            TakeValues();
        }

        private void TakeValues()
        {
            try
            {
                if (!ignoreValueChange)
                {
                    // Recombines the fields as ((days*24+hours)*60+minutes)*60+seconds, e.g. 1, 2,
                    // 3 and 4 give 93784.
                    int seconds = 0;
                    seconds = (int)numericUpDown_Days.Value;
                    seconds *= 24;
                    seconds += (int)numericUpDown_Hours.Value;
                    seconds *= 60;
                    seconds += (int)numericUpDown_Minutes.Value;
                    seconds *= 60;
                    seconds += (int)numericUpDown_Seconds.Value;
                    // An unchanged total does nothing. A total above maxValue is possible because
                    // the per-field caps allow e.g. 1 minute 59 seconds under a maximum of 90; it
                    // goes through WaitValue, which clamps it and rewrites the fields. Otherwise
                    // only waitValue is updated, since the fields already show it.
                    if (seconds != WaitValue)
                    {
                        if (seconds > maxValue)
                        {
                            WaitValue = maxValue;
                        }
                        else
                        {
                            waitValue = TimeSpan.FromSeconds(seconds);
                        }
                    }
                }
            }
            catch { }
        }
    }
}
