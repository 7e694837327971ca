/*
 * Drives a vertical 0..255 slider that sends throttled level events and also shows a level
 * reported back. While the user drags, Scroll stores the position and starts a 200 ms timer; each
 * tick sends the mapped level if the position changed, and the first tick with no change stops the
 * timer. SetFeedBack shows the reported level as a percentage and moves the slider to it, but only
 * when no drag timer is running; otherwise the stored value is applied when the timer stops.
 * SetLevelMin sets the lowest nonzero level that slider positions map to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace JaldaRel.Controls
{
    public partial class EventSliderLevelControl : UserControl
    {
        //*************************************************************
        private delegate void TypeDlgFeedBack(int parFeedback);
        /// <summary>
        /// Matches DlgSliderValue so SetSliderValue can hand it to Invoke.
        /// </summary>
        private delegate void TypeDlgSliderValue(int parValueLevel);

        //*************************************************************
        private System.Threading.Timer sliderTimer;

        /// <summary>
        /// Position sent on the last timer tick; -1 means nothing sent yet, so the first tick
        /// always sends.
        /// </summary>
        private int lastValue = -1;
        /// <summary>
        /// Latest position from the Scroll handler, read by the timer thread.
        /// </summary>
        private int actualValue = 255;

        /// <summary>
        /// True while code sets the slider value, so the Scroll handler does not treat that change
        /// as user input.
        /// </summary>
        private bool self = false;

        /// <summary>
        /// Level that slider position 1 maps to. SetLevelMin keeps it at 1 or above.
        /// </summary>
        private int levelMin = 1;
        /// <summary>
        /// Last value passed to SetFeedBack, stored so it can be applied to the slider after a drag
        /// ends; -1 means none.
        /// </summary>
        private int feedback = -1;

        //*************************************************************

        public string LabelText
        {
            get { return label_Text.Text; }
            set { label_Text.Text = value; }
        }

        //*************************************************************
        // Handler Definition

        private event SliderLevelEventHandler m_OnSliderEvent;

        //*************************************************************
        // User-defined accessible members

        public event SliderLevelEventHandler OnSliderEvent
        {
            add { m_OnSliderEvent += value; }
            remove { m_OnSliderEvent -= value; }
        }

        //*************************************************************

        public EventSliderLevelControl()
        {
            InitializeComponent();
        }

        //*************************************************************
        // LevelMin

        public void SetLevelMin(int parLevelMin)
        {
            // Values below 1 are raised to 1. No upper bound is applied.
            if (parLevelMin < 1)
            {
                levelMin = 1;
                return;
            }

            levelMin = parLevelMin;
        }

        //*************************************************************
        // SliderPosition --> LevelPosition

        public int SliderToLevel(int parSliderPosition)
        {
            // Position 0 always means level 0, whatever levelMin is.
            if (parSliderPosition == 0) return 0;

            int range = 255 - levelMin;

            // Integer division truncates. With levelMin 50, range is 205, so position 128 gives
            // 128*205/255 = 102, plus 50 = 152; position 255 always gives 255.
            return ((parSliderPosition * range) / 255) + levelMin;
        }

        //*************************************************************
        // LevelPosition -> SliderPosition

        public int LevelToSlider(int parLevel)
        {
            // This also covers 0 and negative levels, which move the slider to 1, not 0.
            if (parLevel < levelMin) return 1;
            if (parLevel > 255) return 255;

            int range = 255 - levelMin;

            // With levelMin 50, level 152 gives 102*255/205 = 126, so truncation makes a round
            // trip from position 128 land on 126. A level equal to levelMin gives 0.
            return (parLevel -levelMin) * 255 / range;
        }

        
        //*************************************************************

        private void trackBar_Slider_Scroll(object sender, EventArgs e)
        {
            // Only user scrolls count; changes made from DlgSliderValue are ignored.
            if (self == false)
            {
                actualValue = trackBar_Slider.Value;

                if (sliderTimer == null)
                {
                    // A due time of 0 fires the first tick at once, and then every 200 ms. Further
                    // scrolls during a drag only update actualValue, so at most one event is sent
                    // per 200 ms.
                    sliderTimer = new System.Threading.Timer(DlgSliderTimer, null, 00, 200);
                }
            }
        }

        //*************************************************************

        private void DlgSliderTimer(object state)
        {
            // This runs on a thread-pool thread, so the level event reaches subscribers off the UI
            // thread. The empty catch swallows any exception, including ones thrown by handlers.
            try
            {
                if (lastValue != actualValue)
                {
                    lastValue = actualValue;

                    int valueLevel = SliderToLevel(actualValue);
                    if (m_OnSliderEvent != null)
                    {
                        // The level (0..255) is narrowed to a byte for the handler.
                        m_OnSliderEvent(this, (byte)valueLevel);
                    }
                }
                else
                {
                    // A tick with no change since the last one ends the drag: the timer is
                    // removed, and any feedback that arrived during the drag is applied to the
                    // slider.
                    if (sliderTimer != null)
                    { 
                        sliderTimer.Dispose();
                        sliderTimer = null;
                        if (feedback >= 0)
                        {
                            SetSliderValue(feedback);
                        }
                    }
                    // Reset so the next drag sends its first position even if it equals the last
                    // one.
                    lastValue = -1;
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
            // Stored before marshalling so the timer can apply it once a drag ends.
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


        public void DlgFeedBack(int parFeedback)
        {
            if (parFeedback < 0)
            {
                label_Feedback.Text = string.Empty;
                label_Feedback.BackColor = Color.Transparent;
            }
            else
            {
                // The division is done in integers before conversion, so the rounding step changes
                // nothing. For example, 128 gives 12800/255 = 50 and shows "50 %".
                double p = parFeedback * 100 / 255;
                p = Math.Round(p, 0);
                label_Feedback.Text = p.ToString() + " %";

                if (parFeedback == 0)
                {
                    label_Feedback.BackColor = Color.Red;
                }
                else
                {
                    label_Feedback.BackColor = Color.LightGreen;
                }
            }

            // During a drag the slider is not moved to the feedback, so the user's hand is not
            // overridden. A negative value moves the slider to 1 through LevelToSlider.
            if (sliderTimer == null)
            {
                SetSliderValue(parFeedback);
            }
        }
      

        //*****************************************************

        private void SetSliderValue(int parValueLevel)
        {
            if (trackBar_Slider.InvokeRequired)
            {
                TypeDlgSliderValue d = new TypeDlgSliderValue(DlgSliderValue);
                // Invoke blocks the timer thread until the slider has been updated on the UI
                // thread.
                this.Invoke(d, new object[] { parValueLevel });
            }
            else
            {
                DlgSliderValue(parValueLevel);
            }
        }


        //*************************************************************

        private void DlgSliderValue(int parValueLevel)
        {

            int sliderPos = LevelToSlider(parValueLevel);   // Level 0..255 => Slider 0..255

            // self brackets the assignment, and the catch discards any exception so that self is
            // always reset afterwards.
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
