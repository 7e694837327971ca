/*
 * Drives a vertical 0..255 slider that sends colour temperature as mired values and shows a
 * reported value in kelvin. Position 255 maps to minMired and position 0 to maxMired. As in the
 * level slider, Scroll stores the position and starts a 200 ms timer; each tick sends the mapped
 * mired if the position changed, and the first unchanged tick stops the timer and applies any
 * stored feedback. SetFeedBack shows the reported mired as kelvin and moves the slider unless a
 * drag timer is running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace JaldaRel.Controls
{
    public partial class EventSliderMiredControl : UserControl
    {
        //*************************************************************
        private delegate void TypeDlgFeedBack(int parFeedback);
        /// <summary>
        /// Matches DlgSliderValue so SetSliderValue can hand it to Invoke.
        /// </summary>
        private delegate void TypeDlgSliderValue(int parValueMired);

        //*************************************************************
        private System.Threading.Timer sliderTimer;

        /// <summary>
        /// Position sent on the last tick; -1 forces the next tick to send.
        /// </summary>
        private int lastValue = -1;
        private int actualValue = 255;

        /// <summary>
        /// True while code sets the slider value, so Scroll ignores that change.
        /// </summary>
        private bool self = false;

        /// <summary>
        /// Default range of 33..1000 mired, replaced only through SetMiredRange.
        /// </summary>
        private int minMired = 33;
        private int maxMired = 1000;

       

        /// <summary>
        /// Last value passed to SetFeedBack, applied to the slider after a drag ends; -1 means
        /// none.
        /// </summary>
        private int feedback = -1;

        //*************************************************************

        public string LabelText
        {
            get { return label_Text.Text; }
            set { label_Text.Text = value; }
        }

        public int SliderValueMired
        {
            // Reads the current slider position mapped to mired, without the timer.
            get { return SliderToMired(trackBar_Slider.Value); }
        }

        public int SliderValueColorTemperatur
        {
            // Converts mired to kelvin by integer division. Position 255 with the default range
            // gives 33 mired, which is 1000000/33 = 30303 K.
            get { return 1000000 / SliderValueMired; }
        }


        //*************************************************************
        // Handler Definition

        private event SliderMiredEventHandler m_OnSliderEvent;

        //*************************************************************
        // User-defined accessible members

        public event SliderMiredEventHandler OnSliderEvent
        {
            add { m_OnSliderEvent += value; }
            remove { m_OnSliderEvent -= value; }
        }

//*************************************************************

        public EventSliderMiredControl()
        {
            InitializeComponent();
        }

        //*************************************************************

        public void SetMiredRange(int parMinMired, int parMaxMired)
        {
            // A pair is accepted only if min is less than max, so the range is never zero for the
            // divisions below. Any other pair leaves the previous range in place without notice.
            if (parMinMired < parMaxMired)
            {
                minMired = parMinMired;
                maxMired = parMaxMired;
            }
        }

        //*************************************************************
        // SliderPosition --> Mired
        // SliderPosition bei 255 --> minMired

        public int SliderToMired(int parSliderPosition)
        { 
            int range = maxMired - minMired;

            // The position is inverted, so the top of the slider gives the lowest mired. With the
            // default range of 967, position 128 gives 127*967/255 = 481, plus 33 = 514.
            int actMired = ((255 - parSliderPosition) * range)/255;
            actMired = minMired + actMired;

            return actMired;
        }

        //*************************************************************

        public int MiredToSlider(int parMired)
        {
            // Values outside the range clamp to the ends: below minMired goes to the top, above
            // maxMired to the bottom.
            if (parMired < minMired) return 255;
            if (parMired > maxMired) return 0;

            int range = maxMired - minMired;

            int position = ((parMired - minMired) * 255) / range;

            // Mired 514 gives 481*255/967 = 126, and 255 - 126 = 129, so truncation makes a round
            // trip from 128 land one step off.
            return 255 - position;
        }

        //*************************************************************

        private void trackBar_Slider_Scroll(object sender, EventArgs e)
        {
            if (self == false)
            {
                actualValue = trackBar_Slider.Value;

                if (sliderTimer == null)
                {
                    // A due time of 0 sends the first value at once; later ticks every 200 ms send
                    // only changed positions.
                    sliderTimer = new System.Threading.Timer(DlgSliderTimer, null, 00, 200);
                }
            }

        }

        //*************************************************************

        private void DlgSliderTimer(object state)
        {
            // This runs on a thread-pool thread, so handlers get the mired value off the UI
            // thread. The empty catch swallows any exception thrown here or by handlers.
            try
            {
                if (lastValue != actualValue)
                {
                    lastValue = actualValue;

                    int valueMired = SliderToMired(actualValue);
                    if (m_OnSliderEvent != null)
                    {
                        // Unlike the level slider, the full int mired is passed and is not
                        // narrowed to a byte.
                        m_OnSliderEvent(this, valueMired);
                    }
                }
                else
                { 
                    // The first tick with no change ends the drag. The timer is removed, stored
                    // feedback is pushed to the slider, and lastValue is reset only inside this
                    // branch.
                    if (sliderTimer!=null)
                    { 
                        sliderTimer.Dispose();
                        sliderTimer = null;
                        if (feedback >= 0)
                        {
                            SetSliderValue(feedback);
                        }
                        lastValue = -1;
                    }
                }
            }
            catch
            {

            }

        }

        //*************************************************************
        // FeedBack 

        public void SetFeedBack(int parFeedback)
        {
            // Stored before marshalling so a drag in progress can apply it when its timer stops.
            feedback = parFeedback;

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


        public void DlgFeedBack(int parFeedbackMired)
        {
            if (parFeedbackMired < 0)
            {
                label_Feedback.Text = string.Empty;
                label_Feedback.BackColor = Color.Transparent;
            }
            else
            { 
                // Zero is replaced by 1 so the kelvin division cannot divide by zero. The changed
                // value is also what SetSliderValue receives, so the slider moves to position 255.
                if(parFeedbackMired == 0) parFeedbackMired = 1;
                // The division is done in integers before conversion, so the rounding is a no-op.
                // For example, 250 mired shows "4000 K".
                double cct = 1000000 / parFeedbackMired;
                cct = Math.Round(cct, 0);
                label_Feedback.Text = cct.ToString() + " K";
                label_Feedback.BackColor = Color.LightGray;
            }

            // The slider is left alone during a drag. A negative value maps below minMired and
            // moves the slider to the top.
            if (sliderTimer == null)
            {
                SetSliderValue(parFeedbackMired);
            }
        }
      

        //*****************************************************

        private void SetSliderValue(int parValueMired)
        {
            if (trackBar_Slider.InvokeRequired)
            {
                TypeDlgSliderValue d = new TypeDlgSliderValue(DlgSliderValue);
                // Invoke blocks the calling thread until the slider has been updated on the UI
                // thread.
                this.Invoke(d, new object[] { parValueMired });
            }
            else
            {
                DlgSliderValue(parValueMired);
            }
        }


        //*************************************************************

        private void DlgSliderValue(int parValueMired)
        {

            int sliderPos = MiredToSlider(parValueMired);   

            // self brackets the assignment so Scroll ignores it, and the catch ensures self is
            // reset even if the assignment throws.
            self = true;
            try
            {
                if (sliderPos <= 255)
                {
                    trackBar_Slider.Value = sliderPos;
                }
            }
            catch { }
            self = false;
        }
    }
}
