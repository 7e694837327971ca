/*
 * Turns presses on the embedded button into OnButtonEvent codes: a release before the timer's
 * first tick gives the short code, while holding longer makes the tick raise the long-start code
 * once and the release then raise the long-stop code. MouseDown, the timer callback and MouseUp
 * share dimTimer and dimMode under dimLock. The callback runs on a thread-pool thread, so
 * long-start handlers are called off the UI thread.
 */
using System.Windows.Forms;
using System.Threading;

namespace Common.Controls
{
    public partial class EventButtonControl : UserControl
    {
        public System.Threading.Timer dimTimer = null;			// null means off
        bool dimMode;
        readonly object dimLock = new object();
        const byte conEventShort = 1;
        const byte conEventLongStart = 4;
        const byte conEventLongStop = 7;

        public EventButtonControl()
        {
            InitializeComponent();
        }

        public string ButtonText
        {
            get { return btn_Button.Text; }
            set { btn_Button.Text = value; }
        }

		public event ButtonEventHandler OnButtonEvent;

        private void btn_Button_MouseDown(object sender, MouseEventArgs e)
        {
            lock (dimLock)
            {
                if (dimTimer == null)
                {
                    dimMode = false;
                    // First tick after 500 ms, then every 200 ms; only the first tick raises an
                    // event, because dimMode stays true until the next press resets it.
                    dimTimer = new System.Threading.Timer(DimAction, null, 500, 200);
                }
            }
        }

        private void btn_Button_MouseUp(object sender, MouseEventArgs e)
        {
            bool longPress;
            lock (dimLock)
            {
                if (dimTimer != null)
                {
                    dimTimer.Dispose();
                    dimTimer = null;
                }
                longPress = dimMode;
            }
            if (longPress == false)
            {
                if (OnButtonEvent != null)
                    OnButtonEvent(this, conEventShort);
            }
            else
            {
                if (OnButtonEvent != null)
                    OnButtonEvent(this, conEventLongStop);
            }
        }

        public void DimAction(object state)
        {
            lock (dimLock)
            {
                // A tick that arrives after MouseUp has cleared dimTimer does nothing.
                if (dimTimer == null || dimMode)
                    return;
                dimMode = true;
            }
            if (OnButtonEvent != null)
                OnButtonEvent(this, conEventLongStart);
        }
    }
}
