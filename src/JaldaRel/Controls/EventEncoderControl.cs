/*
 * Turns presses on two buttons into numeric encoder events for subscribers. A release before the
 * hold delay reports a short up or down step; a longer hold reports a long start for that
 * direction and, on release, a long stop. Pressing a button arms a System.Threading.Timer whose
 * first tick switches into hold mode, and releasing disposes the timer and picks the event from
 * that mode. SetFeedBack colours the feedback strip from a status value and may be called from any
 * thread.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace JaldaRel.Controls
{
    public partial class EventEncoderControl : UserControl
    {
        //*************************************************************
        private enum TypeDimDirection { Nothing, Up, Down };
        /// <summary>
        /// Matches DlgFeedBack so SetFeedBack can hand it to Invoke.
        /// </summary>
        private delegate void TypeDlgFeedBack(int parFeedback);

        //*************************************************************
        public System.Threading.Timer dimTimer;

        /// <summary>
        /// Becomes true once the hold timer has ticked during the current press. At release it
        /// decides between a short step and a long stop.
        /// </summary>
        private bool dimMode = false;
        /// <summary>
        /// Direction of the button being held. It is Nothing after a release, and DimAction raises
        /// no long start for that value.
        /// </summary>
        TypeDimDirection dimDirection = TypeDimDirection.Nothing;

        /// <summary>
        /// Event codes passed to subscribers: 2 and 3 for short up and down presses, 5 and 6 for
        /// the start of a long up or down hold, and 7 to end a long hold in either direction.
        /// </summary>
        const byte conEventUpShort = 2;
        const byte conEventDownShort = 3;

        const byte conEventUpLongStart = 5;
        const byte conEventDownLongStart = 6;
        const byte  conEventLongStop = 7;

        //*************************************************************

        public EventEncoderControl()
        {
            InitializeComponent();
        }

        public string LabelText 
        {
            get { return label_Text.Text; }
            set { label_Text.Text = value; }
        }

        //*************************************************************
        // Handler Definition

        private event EncoderEventHandler m_OnEncoderEvent;

        //*************************************************************
        // User-defined accessible members

        public event EncoderEventHandler OnEncoderEvent
        {
            add { m_OnEncoderEvent += value; }
            remove { m_OnEncoderEvent -= value; }
        }
        
        //*************************************************************

        private void btn_Up_MouseDown(object sender, MouseEventArgs e)
        {
            dimDirection = TypeDimDirection.Up;

            // A timer already exists while the other button is still down. In that case only the
            // direction changes, and the running hold keeps its mode.
            if (dimTimer == null)
            {
                dimMode = false;
                // The first tick comes after 500 ms and then every 200 ms, but only the first has
                // any effect. Holding for 800 ms gives a long start at 500 ms and a long stop at
                // release; releasing at 300 ms gives a short step.
                dimTimer = new System.Threading.Timer(DimAction, null, 500, 200);
            }
        }

        private void btn_Up_MouseUp(object sender, MouseEventArgs e)
        {
            dimDirection = TypeDimDirection.Nothing;

            // The timer is disposed before the event is raised so no further ticks come from this
            // press. Setting it to null lets the next press create a fresh timer.
            if (dimTimer != null)
            {
                dimTimer.Dispose();
                dimTimer = null;
            }

            // dimMode is still false only if the 500 ms delay had not elapsed, so this was a short
            // press.
            if (dimMode == false)
            {
                if (m_OnEncoderEvent != null) m_OnEncoderEvent (this, conEventUpShort);
                
            }
            else 
            {
                if (m_OnEncoderEvent != null) m_OnEncoderEvent(this, conEventLongStop);
            }
        }

        private void btn_Down_MouseDown(object sender, MouseEventArgs e)
        {
            dimDirection = TypeDimDirection.Down;

            if (dimTimer == null)
            {
                dimMode = false;
                dimTimer = new System.Threading.Timer(DimAction, null, 500, 200);
            }
        }

        private void btn_Down_MouseUp(object sender, MouseEventArgs e)
        {
            dimDirection = TypeDimDirection.Nothing;

            if (dimTimer != null)
            {
                dimTimer.Dispose();
                dimTimer = null;
            }

            if (dimMode == false)
            {
                if (m_OnEncoderEvent != null) m_OnEncoderEvent(this, conEventDownShort);
            }
            else
            {
                if (m_OnEncoderEvent != null) m_OnEncoderEvent(this, conEventLongStop);
            }
        }
      
        //*************************************************************

        public void DimAction(object state)
        {

            // This runs on a thread-pool thread, so subscribers get the long-start event off the
            // UI thread. The dimMode check means only the first tick of a press raises anything;
            // later ticks do nothing.
            if (dimMode == false)
            {
                dimMode = true;

                if (m_OnEncoderEvent != null)
                {
                    // For direction Nothing no case matches and no event is raised.
                    switch (dimDirection)
                    {
                        case TypeDimDirection.Up:
                            m_OnEncoderEvent(this, conEventUpLongStart);
                            break;

                        case TypeDimDirection.Down:
                            m_OnEncoderEvent(this, conEventDownLongStart);
                            break;
                    }
                }
            }
        }

        //*************************************************************
        // FeedBack 

        public void SetFeedBack(int parFeedback)
        {
            // Invoke blocks the calling thread until DlgFeedBack has run on the UI thread that
            // owns the control.
            if (this.InvokeRequired)
            {
                TypeDlgFeedBack d = new TypeDlgFeedBack(DlgFeedBack);
                this.Invoke(d, new object[] { parFeedback });
            }
            else
            {
               DlgFeedBack(parFeedback);
            }
        }


        public void DlgFeedBack(int parFeedback)
        {
            // A negative value hides the strip (transparent), zero shows red, and any positive
            // value shows light green.
            if (parFeedback < 0)
            {
                label_Feedback.BackColor = Color.Transparent;
            }
                else if (parFeedback == 0)
                {
                    label_Feedback.BackColor = Color.Red;
                }
                    else
                    {
                        label_Feedback.BackColor = Color.LightGreen;
                    }
        }
      

    }
}
