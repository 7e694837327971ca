/*
 * Keeps a vertical Slider, a NumericUpDown and a color swatch showing one double value, whose
 * bounds can never go below 1300 or above 8000. It raises ValueChanged with that value and the
 * state of a Don't change check box. Changes from the slider, the numeric box and the Value
 * properties all end in SetValue, which stores the value, writes the other inputs and repaints the
 * swatch. The ignoreChange flag keeps the box's own change handler from running SetValue again
 * when SetValue writes to the box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NewLib.Controls
{
    public partial class SliderTuneableWhite : UserControl
    {
        /// <summary>
        /// true if event should no be fired
        /// </summary>
        private bool ignoreChange;

        /// <summary>
        /// actual data value
        /// </summary>
        private double dataDouble;

        /// <summary>
        /// delegate for value changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void SliderTuneableWhiteValueChangedEventHandler(object sender, SliderTuneableWhiteValueChangedEventArgs e);

        /// <summary>
        /// event if value changed
        /// </summary>
        [Category("SliderTuneableWhite")]
        public event SliderTuneableWhiteValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Calls an event if defined
        /// </summary>
        private void CallValueChanged()
        {
            // Subscriber exceptions are swallowed here, so a throwing handler also stops the
            // handlers after it without reaching the caller.
            try
            {
                if (this.ValueChanged != null)
                {
                    // The args carry the stored value plus the check box state, so check box
                    // toggles reach subscribers through this same event.
                    this.ValueChanged(this, new SliderTuneableWhiteValueChangedEventArgs(this.dataDouble, this.checkBox_DontChange.CheckState));
                }
            }
            catch { }
        }
        private bool showColor = true;
        public SliderTuneableWhite()
        {
            try
            {
                this.InitData();
                this.InitializeComponent();
                // The designer leaves the slider disabled and hidden; it is switched on here.
                this.slider.Enabled = true;
                this.slider.Visible = true;
                // Each bound setter rebuilds the slider's color table from the current pair of
                // bounds.
                this.Minimum = 1300;
                this.Maximum = 8000;
                this.ColorMin = Color.Black;
                this.ColorMax = Color.White;
                // 0 is clamped by GetValidValue to Minimum, so the control starts at 1300.
                this.Value = 0;
                // Subscribed last so none of the setup above routes through DlgUpdateColorInfo.
                this.numericValue.ValueChanged += this.numericValue_ValueChanged;
            }
            catch { }
        }

        private void CreateSliderColorTable()
        {
            try
            {
                Color[] colorTable = null;
                float[] colorPosition = null;
                // Bounds are rounded to whole numbers, e.g. 1300.4 to 1300; GetColorBlendArray
                // fills both arrays through ref. If it throws, the exception is swallowed and the
                // slider keeps its previous colors.
                ColorTemperature2RGB.GetColorBlendArray((int)Math.Round(this.Minimum), (int)Math.Round(this.Maximum), ref colorTable, ref colorPosition);
                this.slider.Colors = colorTable;
                this.slider.Positions = colorPosition;
            }
            catch { }
        }

        private void numericValue_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Invoke runs the update on the control's UI thread and waits for it when the
                // change arrives from another thread.
                if (this.numericValue.InvokeRequired)
                {
                    TypDlgUpdateColorValue cb = new TypDlgUpdateColorValue(this.DlgUpdateColorInfo);
                    this.Invoke(cb, new object[] { (double)this.numericValue.Value });
                }
                else
                {
                    this.DlgUpdateColorInfo((double)this.numericValue.Value);
                }
            }
            catch { }
        }
        private delegate void TypDlgUpdateColorValue(double parValue);

        #region init

        /// <summary>
        /// init all data
        /// </summary>
        private void InitData()
        {
            this.dataDouble = 0;
        }
        #endregion
        #region properties

        /// <summary>
        /// decimals places
        /// </summary>
        [Description("Set decimals")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(int), "1")]
        public int Decimals
        {
            // Only the numeric box's decimal places change; the slider keeps its own Decimals.
            get => this.numericValue.DecimalPlaces;
            set => this.numericValue.DecimalPlaces = value;
        }
        /// <summary>
        /// minimum value
        /// </summary>
        [Description("Set minimum")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(double), "1300.0")]
        public double Minimum
        {
            get => this.slider.Minimum;
            set
            {
                // Values below 1300 are raised to 1300, e.g. 1000 becomes 1300, before reaching
                // both the slider and the numeric box.
                double setValue = Math.Max(value, 1300.0);
                this.slider.Minimum = setValue;
                this.numericValue.Minimum = (decimal)setValue;
                this.CreateSliderColorTable();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Color slider visible
        /// </summary>
        [Description("Show color field")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(bool), "true")]
        public bool ShowColor
        {
            get => this.showColor;
            set
            {
                this.showColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Don`t change visible
        /// </summary>
        [Description("Show don`t change field")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(bool), "true")]
        public bool ShowDontChange
        {
            get => this.checkBox_DontChange.Visible;
            set
            {
                // Hiding the box also unchecks it, so a hidden box cannot keep the inputs
                // disabled; SetControls then re-enables them.
                this.checkBox_DontChange.Visible = value;
                if (!value)
                {
                    this.checkBox_DontChange.CheckState = CheckState.Unchecked;
                    this.SetControls();
                }
                this.Invalidate();
            }

        }
        /// <summary>
        /// title
        /// </summary>
        public string Title
        {
            get => this.title.Text;
            set => this.title.Text = value;
        }
        /// <summary>
        /// Set double value by property set
        /// </summary>
        [Description("Set value")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(double), "2000")]
        public double Value
        {
            get => this.dataDouble;
            set
            {
                // Out-of-range values are clamped, then the slider is moved and ValueChanged is
                // raised.
                value = this.GetValidValue(value);
                this.SetValue(value, true, true);
            }
        }
        /// <summary>
        /// Set double value by property set without event triggering
        /// </summary>
        public double ValueNoEvent
        {
            get => this.dataDouble;
            set
            {
                value = this.GetValidValue(value);
                // Same clamping and slider update as Value, but ValueChanged is not raised.
                this.SetValue(value, true, false);
            }
        }
        /// <summary>
        /// CheckState dont change
        /// </summary>
        public CheckState DontChange
        {
            get => this.checkBox_DontChange.CheckState;
            set
            {
                this.checkBox_DontChange.CheckState = value;
                this.SetControls();
            }
        }
        /// <summary>
        /// check avalible values
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public double GetValidValue(double val)
        {
            // Minimum is applied first: with bounds 1300 and 8000, 900 gives 1300, 9000 gives 8000
            // and 5000 is returned unchanged; if Minimum exceeded Maximum the result would be
            // Maximum.
            if (val < this.Minimum)
            {
                val = this.Minimum;
            }
            if (val > this.Maximum)
            {
                val = this.Maximum;
            }
            return val;
        }
        /// <summary>
        /// Maximum value of the control
        /// </summary>
        [Description("Set maximum")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(double), "8000.0")]
        public double Maximum
        {
            get => this.slider.Maximum;
            set
            {
                // Values above 8000 are lowered to 8000 before reaching the slider and numeric
                // box.
                value = Math.Min(value, 8000);
                this.slider.Maximum = value;
                this.numericValue.Maximum = (decimal)value;
                this.CreateSliderColorTable();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Minimum color
        /// </summary>
        [Description("Set minimum color")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(Color), "Black")]
        public Color ColorMin
        {
            get => this.slider.BarStartColor;
            set
            {
                this.slider.BarStartColor = value;
                // Reapplies the box's current value, which refreshes the slider and swatch and
                // raises ValueChanged.
                this.SetValue((double)this.numericValue.Value, true, true);
                this.Invalidate();
            }
        }
        /// <summary>
        /// Selected flag
        /// </summary>
        public bool Selected
        {
            set
            {
                this.selected = value;
                // Selection is shown by a single-line border; false removes it.
                if (this.selected)
                {
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    this.BorderStyle = BorderStyle.None;
                }
            }
            get => this.selected;
        }
        /// <summary>
        /// maximum color
        /// </summary>
        [Description("Set maximum color")]
        [Category("SliderTuneableWhite")]
        [DefaultValue(typeof(Color), "White")]
        public Color ColorMax
        {
            get => this.slider.BarEndColor;
            set
            {
                this.slider.BarEndColor = value;
                // Same refresh as ColorMin, so changing either end color raises ValueChanged.
                this.SetValue((double)this.numericValue.Value, true, true);
                this.Invalidate();
            }
        }
        #endregion
        #region slider changes

        /// <summary>
        /// use by value slider clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Slider_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                Slider slid = sender as Slider;
                if (slid != null)
                {
                    double val = this.GetValidValue(slid.Value);
                    // setSlider is false because the slider already holds this value; the clamped
                    // value still reaches the numeric box and swatch.
                    this.SetValue(val, false, true);
                }
            }
            catch { }
        }

        /// <summary>
        /// set double Value
        /// </summary>
        /// <param name="val"></param>
        private void SetValue(double val, bool setSlider, bool callEvent)
        {
            double sliderValue;
            double diff = 0;
            Color col;
            try
            {
                diff = this.Maximum - this.Minimum;
                sliderValue = val / diff;
                // Stored first so Value, ValueNoEvent and the event args read the new value even
                // if a later step throws.
                this.dataDouble = val;
                // This must be set before the numeric box is written. The box's change handler
                // sees the flag and skips its own SetValue, since this call raises any event itself.
                this.ignoreChange = true;
                sliderValue = (sliderValue < 0 ? 0 : (sliderValue > 1 ? 1 : sliderValue));
                // Writing only on a real difference avoids a change event from the box when it
                // already shows this value, as when the box itself started the change.
                if ((double)this.numericValue.Value != val)
                {
                    this.numericValue.Value = (decimal)val;
                }
                this.ignoreChange = false;
                // Skipped when the change came from the slider, and the slider is only written
                // when it differs.
                if (setSlider)
                {
                    if (this.slider.ValueNoEvent != val)
                    {
                        this.slider.ValueNoEvent = val;
                    }
                }
                // The cast truncates, so 2700.9 picks the color for 2700; the swatch is only
                // repainted when the color changes.
                col = ColorTemperature2RGB.GetColor((int)val);
                if (this.colorSelected.BackColor != col)
                {
                    this.colorSelected.BackColor = col;
                }

                // Only ValueNoEvent passes false here.
                if (callEvent)
                {///call event if neccesary
                    this.CallValueChanged();
                }
            }
            catch { }
        }
        /// <summary>
        /// set slider value and variables
        /// </summary>
        /// <param name="parValue"></param>
        private void DlgUpdateColorInfo(double parValue)
        {
            try
            {
                // When SetValue is writing the box, the flag is set and this call only clears it;
                // a user edit finds it clear and goes through clamping and SetValue with the
                // event.
                if (!this.ignoreChange)
                {
                    parValue = this.GetValidValue(parValue);
                    this.SetValue(parValue, true, true);
                }
                // Cleared either way so the next box change counts as a user edit.
                this.ignoreChange = false;
            }
            catch { }
        }
        /// <summary>
        /// flag selected
        /// </summary>
        private bool selected;

        /// <summary>
        /// dont change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_DontChange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Raised before the inputs are enabled or disabled, carrying the new check state
                // and the unchanged value.
                this.CallValueChanged();
                this.SetControls();
            }
            catch { }
        }

        /// <summary>
        /// visible controls
        /// </summary>
        private void SetControls()
        {
            try
            {
                // Only Checked disables; Unchecked and Indeterminate leave the slider, numeric
                // box, swatch and title enabled.
                bool visible = this.checkBox_DontChange.CheckState != CheckState.Checked;
                this.slider.Enabled = visible;
                this.colorSelected.Enabled = visible;
                this.numericValue.Enabled = visible;
                this.title.Enabled = visible;
            }
            catch { }
        }
        #endregion
    }
}
