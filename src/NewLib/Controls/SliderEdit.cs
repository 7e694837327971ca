using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NewLib.Controls
{
    /// <summary>
    /// Carries a level change: the new value and the "don't change" state.
    /// </summary>
    public class SliderEditValueChangedEventArgs : EventArgs
    {
        public double sliderValue;
        public CheckState dontChange;

        public SliderEditValueChangedEventArgs(double parValue, CheckState parDontChange)
        {
            sliderValue = parValue;
            dontChange = parDontChange;
        }
    }

    /// <summary>
    /// Level editor: a title, a vertical slider, a number box and a "don't change" check box. The
    /// slider and the box follow each other; user changes raise ValueChanged.
    /// </summary>
    public class SliderEdit : UserControl
    {
        public delegate void SliderEditValueChangedEventHandler(object sender, SliderEditValueChangedEventArgs e);

        [Category("SliderEdit")]
        public event SliderEditValueChangedEventHandler ValueChanged;

        readonly Label title = new Label();
        readonly Slider slider = new Slider();
        readonly NumericUpDown numericValue = new NumericUpDown();
        readonly CheckBox checkBox_DontChange = new CheckBox();
        double dataDouble;
        int decimals = 1;
        bool ignoreChange;
        bool selected;

        public SliderEdit()
        {
            SuspendLayout();
            title.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            title.BackColor = Color.Transparent;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.SetBounds(0, 0, 110, 23);
            slider.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            slider.Orientation = Orientation.Vertical;
            slider.BarColorMode = Slider.ColorMode.LinearBar;
            slider.BarStartColor = Color.Black;
            slider.BarEndColor = Color.White;
            slider.ThumpSliderOverlap = 4;
            slider.SetBounds(40, 29, 28, 270);
            numericValue.Anchor = AnchorStyles.Bottom;
            numericValue.SetBounds(15, 305, 80, 20);
            checkBox_DontChange.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBox_DontChange.AutoSize = true;
            checkBox_DontChange.Text = "Don't change";
            checkBox_DontChange.Location = new Point(13, 331);
            checkBox_DontChange.Visible = false;
            Controls.Add(title);
            Controls.Add(slider);
            Controls.Add(numericValue);
            Controls.Add(checkBox_DontChange);
            Size = new Size(110, 366);
            Minimum = 0;
            Maximum = 100;
            Decimals = 1;
            slider.ValueChanged += Slider_ValueChanged;
            numericValue.ValueChanged += NumericValue_ValueChanged;
            checkBox_DontChange.CheckedChanged += CheckBox_DontChange_CheckedChanged;
            ResumeLayout(false);
        }

        #region Properties
        public string Title { get { return title.Text; } set { title.Text = value; } }

        public double Minimum
        {
            get { return slider.Minimum; }
            set { slider.Minimum = value; numericValue.Minimum = (decimal)value; }
        }

        public double Maximum
        {
            get { return slider.Maximum; }
            set { slider.Maximum = value; numericValue.Maximum = (decimal)value; }
        }

        [DefaultValue(1)]
        public int Decimals
        {
            get { return decimals; }
            set { decimals = value; slider.Decimals = value; SetDecimalPlaces(dataDouble); }
        }

        /// <summary>
        /// Low levels get more decimal places: below 1 all Decimals, below 10 at most one, from 10
        /// on none.
        /// </summary>
        public bool FlagDynamicLevelDecimals { get; set; }

        public double Value { get { return dataDouble; } set { SetValue(value, true, true); } }

        [Browsable(false)]
        public double ValueNoEvent { get { return dataDouble; } set { SetValue(value, true, false); } }

        public CheckState DontChange
        {
            get { return checkBox_DontChange.CheckState; }
            set { checkBox_DontChange.CheckState = value; SetControls(); }
        }

        public bool ShowDontChange
        {
            get { return checkBox_DontChange.Visible; }
            set
            {
                checkBox_DontChange.Visible = value;
                if (!value)
                {
                    checkBox_DontChange.CheckState = CheckState.Unchecked;
                    SetControls();
                }
            }
        }

        /// <summary>
        /// A selected editor is framed.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set { selected = value; BorderStyle = selected ? BorderStyle.FixedSingle : BorderStyle.None; }
        }
        #endregion

        protected virtual void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, new SliderEditValueChangedEventArgs(dataDouble, checkBox_DontChange.CheckState));
            }
        }

        void SetDecimalPlaces(double parValue)
        {
            int places = decimals;
            if (FlagDynamicLevelDecimals)
            {
                places = parValue < 1 ? decimals : (parValue < 10 ? Math.Min(decimals, 1) : 0);
            }
            if (numericValue.DecimalPlaces != places)
            {
                numericValue.DecimalPlaces = places;
            }
        }

        /// <summary>
        /// Clamps to the range, updates box and (with parSetSlider) slider, and raises the event.
        /// </summary>
        void SetValue(double parValue, bool parSetSlider, bool parCallEvent)
        {
            parValue = Math.Max(Minimum, Math.Min(Maximum, parValue));
            dataDouble = parValue;
            SetDecimalPlaces(parValue);
            ignoreChange = true;
            try
            {
                if ((double)numericValue.Value != parValue)
                {
                    numericValue.Value = (decimal)parValue;
                }
                if (parSetSlider && slider.ValueNoEvent != parValue)
                {
                    slider.ValueNoEvent = parValue;
                }
            }
            finally
            {
                ignoreChange = false;
            }
            if (parCallEvent)
            {
                OnValueChanged();
            }
        }

        void Slider_ValueChanged(object sender, EventArgs e)
        {
            if (!ignoreChange)
            {
                SetValue(slider.Value, false, true);
            }
        }

        void NumericValue_ValueChanged(object sender, EventArgs e)
        {
            if (!ignoreChange)
            {
                SetValue((double)numericValue.Value, true, true);
            }
        }

        void CheckBox_DontChange_CheckedChanged(object sender, EventArgs e)
        {
            OnValueChanged();
            SetControls();
        }

        /// <summary>
        /// Only Checked disables the value controls.
        /// </summary>
        void SetControls()
        {
            bool enable = checkBox_DontChange.CheckState != CheckState.Checked;
            slider.Enabled = enable;
            numericValue.Enabled = enable;
            title.Enabled = enable;
        }
    }
}
