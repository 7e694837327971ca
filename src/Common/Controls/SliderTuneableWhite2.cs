/*
 * Shows a colour temperature in Kelvin with a vertical slider painted in a temperature gradient, a
 * numeric box and a swatch of the matching colour, and reports user changes through OnTwChange.
 * Every change ends in the private SetValueKelvin, which clamps the value, stores it in twKelvin,
 * syncs the numeric box and optionally the slider, recolours the swatch and raises the event only
 * for user input. The self flag marks code-driven writes to the numeric box so its handler does
 * not loop back. Slider drags are throttled by a thread-pool timer that reports the slider value
 * once per tick and stops when the value settles.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace Common.Controls
{
    public partial class SliderTuneableWhite2 : UserControl
    {


        #region Events

        public delegate void TwChangeEventHandler(double parValueKelvin);
       
        /// <summary>
        /// Raised only from user edits in the slider or numeric box; the public SetValueKelvin and
        /// SetValueMired change the value without raising it.
        /// </summary>
        public event TwChangeEventHandler OnTwChange;


        public string Title
        {
            get
            {
                return (title.Text);
            }
            set
            {
                title.Text = value;
            }
        }

        [System.ComponentModel.Description("Set decimals")]


        [System.ComponentModel.Category("SliderTuneableWhite")]


        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        public int Decimals
        {
            get
            {
                return (numericValue.DecimalPlaces);
            }
            set
            {
                numericValue.DecimalPlaces = value;
            }
        }
     
        [System.ComponentModel.Description("Set minimum")]
        [System.ComponentModel.Category("SliderTuneableWhite")]
        [System.ComponentModel.DefaultValue(typeof(double), "1300.0")]
        public double Minimum
        {
            get
            {
                return (slider.Minimum);
            }
            set
            {
                // The lower bound is at least 1000 and is given to both slider and numeric box, so
                // CheckLimits, which reads the slider, keeps values inside the box's range; the
                // bar gradient is then rebuilt for the new span.
                double v = Math.Max(value, 1000);
                slider.Minimum = v;
                numericValue.Minimum = (decimal)v;
                CreateSliderColorTable();
                Invalidate();
            }
        }


        [System.ComponentModel.Description("Set maximum")]
        [System.ComponentModel.Category("SliderTuneableWhite")]
        [System.ComponentModel.DefaultValue(typeof(double), "8000.0")]
        public double Maximum
        {
            get
            {
                return (slider.Maximum);
            }
            set
            {
                // The upper bound is at most 15000; as with Minimum, both controls and the bar
                // gradient follow it.
                double v = Math.Min(value, 15000);
                slider.Maximum = v;
                numericValue.Maximum = (decimal)v;
                CreateSliderColorTable();
                Invalidate();
            }
        }
       
        
        /// <summary>
        /// Throttle period in milliseconds, read only when the timer is created, so a new value
        /// takes effect with the next timer.
        /// </summary>
        private int timerInterval = 180;

        public int TimerInterval
        {
            get
            {
                return (timerInterval);
            }
            set
            {
                timerInterval = value;
            }
        }

        public bool Selected
        {
            get
            {
                return (selected);
            }
            set
            {
                selected = value;
                if (selected)
                {
                    BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    BorderStyle = BorderStyle.None;
                }
            }
        }

        #endregion

        #region "Private Var"


        private System.Threading.Timer sliderTimer;


        private bool flagSliderCall = false;
        /// <summary>
        /// True while code writes to the numeric box, so numericValue_ValueChanged ignores that
        /// write instead of reporting it as user input.
        /// </summary>
        private bool self;
        private bool ignoreChange = false;
        private double twKelvin;
        private bool selected;
       

        
        #endregion

        public SliderTuneableWhite2()
        {
            try
            {
                InitializeComponent();
               
                slider.Enabled = true;
                slider.Visible = true;
             
                slider.Resolution = Slider2.TypeResoultion.Ten;
                // Each bound setter rebuilds the gradient, so after both assignments the bar
                // covers 1300 to 8000.
                Minimum = 1300;
                Maximum = 8000;
            }
            catch { }
        }

 
        #region Slider

        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (flagSliderCall)
                {
                    return;
                }
                flagSliderCall = true;
                // The first change of a drag is applied and reported at once and starts the timer;
                // later changes only mirror the slider into the numeric box under self, leaving
                // twKelvin for the timer to update.
                if (sliderTimer == null)
                {
                    sliderTimer = new System.Threading.Timer(new TimerCallback(DlgTimer), null, timerInterval, timerInterval);
                    SetValueKelvin(slider.Value, false, true);
                }
                else
                {
                    self = true;
                    numericValue.Value = (decimal)slider.Value;
                    self = false;
                }
                flagSliderCall = false;
            }
            catch { }
        }

        private void DlgTimer(Object state)
        {
            // Timer ticks arrive on a thread-pool thread, so the tick is re-posted to the UI
            // thread; if BeginInvoke throws, for example when the control has no window handle,
            // that tick is dropped.
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new Action<Object>(DlgTimer), state);
                }
                catch { }
                return;
            }
            // A differing value means the slider moved since the last report, so it is applied and
            // reported; an equal value means the drag has settled, and the timer is disposed so
            // the next change starts a new cycle.
            if (twKelvin != slider.Value)
            {
                SetValueKelvin(slider.Value, false, true);
            }
            else
            {
                if (sliderTimer != null)
                {
                    sliderTimer.Dispose();
                    sliderTimer = null;
                }
            }
        }


        #endregion

        #region Text Box

  

        private void numericValue_ValueChanged(object sender, EventArgs e)
        {

            try
            {
                if (self)
                {
                    return;
                }
                // Typed values move the slider and raise OnTwChange.
                SetValueKelvin((double)(double)numericValue.Value, true, true);
            }
            catch
            {
            }
        }

     

        #endregion

        #region Public Method
    
        public void SetValueMired(int parTwMired)
        {
            self = true;
            SetValueKelvin(TwUtil.HelperMiredToKelvin(parTwMired), true, false);
            self = false;
        }
        public int GetValueMired()
        {
            // twKelvin is truncated to whole Kelvin before conversion, so 2700.9 is passed as
            // 2700.
            return (TwUtil.HelperKelvinToMired((int)twKelvin));
        }
        #endregion
        #region Public Method
        public void SetValueKelvin(double parTwKelvin)
        {
            self = true;
            SetValueKelvin(parTwKelvin, true, false);
            self = false;
        }
        public double GetValueKelvin()
        {
            return (twKelvin);
        }
        #endregion

        #region Helper

        /// <summary>
        /// Set the new colo temperature
        /// </summary>
        /// <param name="parTwKelvin"></param>
        private void SetValueKelvin(double parTwKelvin, bool setSlider, bool callEvent)
        {
            try
            {
                // Clamping keeps the value within the slider bounds, which equal the numeric box
                // bounds, so the NumericUpDown.Value assignment below stays in range; with Minimum
                // 1300, an input of 1000 becomes 1300.
                parTwKelvin = CheckLimits(parTwKelvin);
                twKelvin = parTwKelvin;
                ignoreChange = !callEvent;
                if ((double)(double)numericValue.Value != parTwKelvin)
                {
                    self = true;
                    numericValue.Value = (decimal)parTwKelvin;
                    self = false;
                }

                if (setSlider)
                {
                    if (slider.ValueNoEvent != parTwKelvin)
                    {
                        slider.ValueNoEvent = parTwKelvin;
                    }
                }
                // The swatch uses the temperature truncated to an int, so 2150.7 is looked up as
                // 2150.
                Color clr = ColorTemperature2RGB.GetColor((int)parTwKelvin);
                if (colorSelected.BackColor != clr)
                {
                    colorSelected.BackColor = clr;
                }
                if (callEvent)
                {
                    try
                    {
                        if (OnTwChange != null)
                        {
                            OnTwChange(twKelvin);
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }


        /// <summary>
        ///  Check the values to the limit
        /// </summary>
        /// <param name="parTwKelvin"></param>
        /// <returns></returns>
        public double CheckLimits(double parTwKelvin)
        {
            // Minimum is applied before Maximum, so if Minimum exceeds Maximum every value returns
            // Maximum.
            if (parTwKelvin < Minimum)
            {
                parTwKelvin = Minimum;
            }
            if (parTwKelvin > Maximum)
            {
                parTwKelvin = Maximum;
            }
            return (parTwKelvin);
        }


        /// <summary>
        /// Create the color table
        /// </summary>
        private void CreateSliderColorTable()
        {
            try
            {
                Color[] clrs = null;
                float[] pos = null;
                // Bounds are rounded to whole Kelvin, so 1300.6 becomes 1301; if
                // GetColorBlendArray fails before assigning, both arrays stay null and null is
                // handed to the slider.
                ColorTemperature2RGB.GetColorBlendArray((int)Math.Round(Minimum, 0), (int)Math.Round(Maximum, 0), ref clrs, ref pos);
                slider.Colors = clrs;
                slider.Positions = pos;
            }
            catch { }
        }
        #endregion

     
    }

}
