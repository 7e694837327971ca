/*
 * Raises OnAction repeatedly from a WinForms timer while running and shows the number of calls in
 * labelControl_Count. Start resets the count and sets the interval from the combo box. Each tick
 * raises the action and then recomputes the interval, so the random extra is drawn again for every
 * tick. When attached to a DaliPortContainer with "Dali Error" chosen, an error, unknown or Flexi
 * event stops the repetition, and Stop may be called from any thread.
 */
using System;
using System.Windows.Forms;
using Common;

namespace DaliCommunication.Controls
{
    public partial class TimerRepeatControl : UserControl
    {
        private DaliPortContainer daliPortContainer;
        private int count;
        /// <summary>
        /// Each tick checks this flag as well as timer.Enabled; the DALI handler clears it at once,
        /// so a tick already queued on the UI thread does nothing before Stop disables the timer.
        /// </summary>
        private bool timerRunning;

        public TimerRepeatControl()
        {
            InitializeComponent();
            // Starts at 0.1 s, matching the first list entry.
            comboBox_Interval.Text = "0.1 s";

            #region Fill ComboBox_Interval
            comboBox_Interval.Items.Add("0.1 s");
            comboBox_Interval.Items.Add("0.2 s");
            comboBox_Interval.Items.Add("0.3 s");
            comboBox_Interval.Items.Add("0.4 s");
            comboBox_Interval.Items.Add("0.5 s");
            comboBox_Interval.Items.Add("0.6 s");
            comboBox_Interval.Items.Add("0.7 s");
            comboBox_Interval.Items.Add("0.9 s");
            comboBox_Interval.Items.Add("1.0 s");
            comboBox_Interval.Items.Add("1.2 s");
            comboBox_Interval.Items.Add("1.5 s");
            comboBox_Interval.Items.Add("2.0 s");
            comboBox_Interval.Items.Add("3.0 s");
            comboBox_Interval.Items.Add("4.0 s");
            comboBox_Interval.Items.Add("5.0 s");
            #endregion
        }

        #region Event class

        private ActionEventHandle m_OnAction;
        public event ActionEventHandle OnAction
        {
            add
            {
                m_OnAction += value;
            }
            remove
            {
                m_OnAction -= value;
            }
        }
        #endregion

        private Random rnd = new Random();

        private void btn_Start_Click(object sender, EventArgs e)
        {
            btn_Stop.Enabled = true;
            btn_Start.Enabled = false;
            count = 0;
            labelControl_Count.Text = count.ToString();
            // The interval is set before the timer is enabled, so the first tick already uses the
            // chosen delay.
            UpdateTimer();
            timerRunning = true;
            timer.Enabled = true;
        }
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            timerRunning = false;
            timer.Enabled = false;
            btn_Stop.Enabled = false;
            btn_Start.Enabled = true;
        }

        private delegate void TypeDlgStop();
        public void Stop()
        {
            if (this.InvokeRequired)
            {
                TypeDlgStop d = new TypeDlgStop(DlgStop);
                this.Invoke(d);
                return;
            }
            DlgStop();
        }

        private void DlgStop()
        {
            // Passing null is harmless because btn_Stop_Click does not use its arguments.
            btn_Stop_Click(null, null);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!timerRunning)
            {
                return;
            }

            if (m_OnAction != null)
            {
                m_OnAction();
            }
            count++;
            labelControl_Count.Text = count.ToString();

            UpdateTimer();
        }

        private void UpdateTimer()
        {
            // The combo text gives seconds, converted to milliseconds, so a parsed value of 0.5
            // becomes 500.
            int interval = (int)(StringUtil.StringToDouble(comboBox_Interval.Text) * 1000);

            if (checkBox_Random.Checked)
            {
                // With interval 500, rnd.Next(500) yields 0 to 499, so the delay falls between 500
                // and 999 ms.
                interval += rnd.Next(interval);
            }

            // Timer.Interval rejects 0, so a zero result keeps the previous interval.
            if (interval != 0)
            {
                timer.Interval = interval;
            }
        }

        // Dali Port
        public void SetDaliPortContainer(DaliPortContainer parDaliPortContainer)
        {
            // Passing the container that is already attached does nothing; otherwise the handler
            // moves from the old container to the new one, and null only detaches it.
            if (daliPortContainer != parDaliPortContainer)
            {
                if (daliPortContainer != null)
                {
                    daliPortContainer.OnReceiveDaliEvent -= ReceiveDaliEventEventHandler;
                    daliPortContainer = null;
                }
                daliPortContainer = parDaliPortContainer;
                if (daliPortContainer != null)
                {
                    daliPortContainer.OnReceiveDaliEvent += ReceiveDaliEventEventHandler;
                }
            }
        }

        private void ReceiveDaliEventEventHandler(DaliEvent daliEvent)
        {
            // Reacts only while the timer is on and Auto Stop is set to "Dali Error"; with "None"
            // every event is ignored.
            if (timer.Enabled && radioButton_Error.Checked)
            {
                if (daliEvent.type == TypeDaliEventType.Error ||
                    daliEvent.type == TypeDaliEventType.Unknown ||
                    daliEvent.type == TypeDaliEventType.Flexi)
                {
                    timerRunning = false;
                    Stop();
                }
            }
        }
    }
}
