/*
 * Turns presses on one button into short and long press codes and shows a three-state feedback
 * color under it. A press starts a System.Threading.Timer whose first tick, 500 ms later, marks a
 * long press and raises the long-start code once. On release the timer is disposed and either the
 * short code or the long-stop code is raised. dimMode and dimTimer are shared with the timer
 * thread and are read under dimLock on release and on each tick.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace JaldaRel.Controls
{
    public partial class EventButtonControl : UserControl
    {
        #region variables
        /// <summary>
        /// Non-null only between a press and its release, which keeps a repeated MouseDown from
        /// starting a second timer.
        /// </summary>
        public System.Threading.Timer dimTimer;

        private bool dimMode;

        private readonly object dimLock = new object();

        private event ButtonEventHandler m_OnButtonEvent;

        private delegate void TypeDlgFeedBack(int parFeedback);
        #endregion
        #region consts
        private const byte conEventShort = 1;

        private const byte conEventLongStart = 4;

        private const byte conEventLongStop = 7;

        #endregion

        public String ButtonText
        {
            get => this.btn_Button.Text;
            set => this.btn_Button.Text = value;
        }

        public event ButtonEventHandler OnButtonEvent
        {
            add => this.m_OnButtonEvent += value;
            remove => this.m_OnButtonEvent -= value;
        }

        public EventButtonControl()
        {
            this.InitializeComponent();
        }

        private void btn_Button_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.dimTimer == null)
            {
                this.dimMode = false;
                // First tick after 500 ms, then every 200 ms; only the first tick that finds
                // dimMode false changes anything.
                this.dimTimer = new System.Threading.Timer(new System.Threading.TimerCallback(this.DimAction), null, 500, 200);
            }
        }

        private void btn_Button_MouseUp(object sender, MouseEventArgs e)
        {
            bool longPress;
            lock (this.dimLock)
            {
                if (this.dimTimer != null)
                {
                    this.dimTimer.Dispose();
                    this.dimTimer = null;
                }
                longPress = this.dimMode;
            }
            if (!longPress)
            {
                if (this.m_OnButtonEvent != null)
                {
                    this.m_OnButtonEvent(this, conEventShort);
                }
            }
            else if (this.m_OnButtonEvent != null)
            {
                this.m_OnButtonEvent(this, conEventLongStop);
            }
        }

        public void DimAction(object state)
        {
            bool start = false;
            lock (this.dimLock)
            {
                // The null check drops a tick that was already queued when the release cleared the
                // timer, so a release just after 500 ms that raised the short code cannot also
                // start a long press.
                if (!this.dimMode && this.dimTimer != null)
                {
                    this.dimMode = true;
                    start = true;
                }
            }
            if (start && this.m_OnButtonEvent != null)
            {
                // Raised on a timer thread, not the UI thread.
                this.m_OnButtonEvent(this, conEventLongStart);
            }
        }

        public void SetFeedBack(int parFeedback)
        {
            if (InvokeRequired)
            {
                TypeDlgFeedBack cb = new TypeDlgFeedBack(DlgFeedBack);
                Invoke(cb, new object[] { parFeedback });
            }
            else
            {
                DlgFeedBack(parFeedback);
            }
        }

        public void DlgFeedBack(int parFeedback)
        {
            // Negative clears the indicator, zero shows red, any positive value shows light green.
            if (parFeedback < 0)
            {
                this.label_Feedback.BackColor = Color.Transparent;
            }
            else if (parFeedback == 0)
            {
                this.label_Feedback.BackColor = Color.Red;
            }
            else
            {
                this.label_Feedback.BackColor = Color.LightGreen;
            }
        }
    }
}
