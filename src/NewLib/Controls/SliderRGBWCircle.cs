/*
 * Combines a colour wheel with a vertical white slider and a value label. It keeps a 24-bit colour
 * in rgb and a separate white value, and packs them into one 32-bit number only while RGBW mode is
 * on. User changes from the wheel or the slider update these fields and go through RaiseChange,
 * which either raises the change event at once or lets the timer raise only the latest change of
 * each interval. Programmatic setters write the fields and move the child controls without raising
 * the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NewLib.Controls
{
    /// <summary>
    /// The RGB colour wheel (SliderRGBCircle) with a white slider beside it for RGBW. In RGBW mode
    /// the long colour number carries the white value in its top byte (0xWWRRGGBB).
    /// </summary>
    public class SliderRGBWCircle : UserControl
    {
        public delegate void RgbChangeEventHandler(uint parRgb, double parCalculatedLevel);
        public delegate void DoubleClickEventHandler();

        public event RgbChangeEventHandler OnRgbChangeEventHandler;
        public event DoubleClickEventHandler OnDoubleClickEventHandler;

        readonly SliderRGBCircle circle = new SliderRGBCircle();
        readonly Slider sliderWhite = new Slider();
        readonly Label labelWhite = new Label();
        readonly Label labelWhiteValue = new Label();
        readonly Timer eventTimer = new Timer();
        /// <summary>
        /// Only the low 24 bits are ever kept: every assignment masks off the top byte, so white
        /// never leaks in here.
        /// </summary>
        uint rgb = 0x00ffffff;
        int white;
        bool rgbwMode;
        bool mode254;
        bool textInColor;
        /// <summary>
        /// True only while SetWhite moves the slider, so a ValueChanged raised by that move is not
        /// treated as user input.
        /// </summary>
        bool ignoreChange;
        /// <summary>
        /// Set by each change that arrives while the timer runs, and cleared by the tick that
        /// raises it.
        /// </summary>
        bool eventPending;
        /// <summary>
        /// Level of the most recent change; the timer raises this one and drops the earlier levels
        /// of the same interval.
        /// </summary>
        double pendingLevel = 100;

        public SliderRGBWCircle()
        {
            SuspendLayout();
            circle.SetBounds(0, 0, 260, 344);
            circle.OnRgbChangeEventHandler += Circle_RgbChange;
            circle.OnDoubleClickEventHandler += Circle_DoubleClick;
            labelWhite.Text = "W";
            labelWhite.TextAlign = ContentAlignment.MiddleCenter;
            labelWhite.BackColor = Color.Transparent;
            labelWhite.SetBounds(265, 29, 40, 20);
            sliderWhite.Orientation = Orientation.Vertical;
            sliderWhite.Minimum = 0;
            sliderWhite.Maximum = 255;
            sliderWhite.BarStartColor = Color.Black;
            sliderWhite.BarEndColor = Color.White;
            sliderWhite.ThumpSliderOverlap = 4;
            sliderWhite.SetBounds(271, 53, 28, 260);
            sliderWhite.ValueChanged += SliderWhite_ValueChanged;
            labelWhiteValue.TextAlign = ContentAlignment.MiddleCenter;
            labelWhiteValue.BorderStyle = BorderStyle.FixedSingle;
            labelWhiteValue.SetBounds(265, 317, 40, 20);
            Controls.Add(circle);
            Controls.Add(labelWhite);
            Controls.Add(sliderWhite);
            Controls.Add(labelWhiteValue);
            eventTimer.Tick += EventTimer_Tick;
            Size = new Size(315, 366);
            // Goes through the property, not the field, so the white slider and both labels start
            // hidden.
            RgbwMode = false;
            ResumeLayout(false);
        }

        #region Properties
        public string Title { get { return circle.Title; } set { circle.Title = value; } }
        public bool ShowTextEdit { get { return circle.ShowTextEdit; } set { circle.ShowTextEdit = value; } }
        public bool TextEditInColor { get { return circle.TextEditInColor; } set { circle.TextEditInColor = value; } }

        /// <summary>
        /// Shows the white value in a box of the white it stands for.
        /// </summary>
        public bool TextInColor
        {
            get { return textInColor; }
            set { textInColor = value; UpdateWhiteLabel(); }
        }

        /// <summary>
        /// With the white slider (RGBW) or without (RGB).
        /// </summary>
        public bool RgbwMode
        {
            get { return rgbwMode; }
            set
            {
                rgbwMode = value;
                sliderWhite.Visible = value;
                labelWhite.Visible = value;
                labelWhiteValue.Visible = value;
            }
        }

        /// <summary>
        /// DALI values end at 254: the white slider stops there.
        /// </summary>
        public bool Mode254
        {
            get { return mode254; }
            set
            {
                mode254 = value;
                // SetWhite reads this maximum when it clamps, so with Mode254 a white of 255 is
                // stored as 254.
                sliderWhite.Maximum = value ? 254 : 255;
            }
        }

        /// <summary>
        /// Milliseconds between change events while the user drags; 0 raises every change at once.
        /// </summary>
        [DefaultValue(0)]
        public int EventTimerInterval { get; set; }

        [Browsable(false)]
        public int Rgb { get { return (int)(rgb & 0x00ffffff); } }

        [Browsable(false)]
        public int White { get { return white; } }
        #endregion

        #region Set and get
        public uint GetLongColorNumber()
        {
            // With white 0x80 and rgb 0x123456, RGBW mode gives 0x80123456 and RGB mode gives
            // 0x00123456; the 0xff mask keeps white to one byte.
            return rgbwMode ? ((uint)(white & 0xff) << 24) | (rgb & 0x00ffffff) : rgb & 0x00ffffff;
        }

        /// <summary>
        /// Programmatic setters raise no change event.
        /// </summary>
        public void SetLongColorNumber(uint parLongColorNumber)
        {
            rgb = parLongColorNumber & 0x00ffffff;
            circle.SetLongColorNumber(rgb);
            // In RGB mode the top byte is ignored and white is reset to 0; in RGBW mode 0x40FF0000
            // gives rgb 0xFF0000 and white 64.
            SetWhite(rgbwMode ? (int)(parLongColorNumber >> 24) : 0);
        }

        public void SetRGB(int parR, int parG, int parB)
        {
            circle.SetRGB(parR, parG, parB);
            // rgb is read back from the wheel after it has taken the values, so both hold the same
            // colour.
            rgb = circle.GetLongColorNumber() & 0x00ffffff;
        }

        public void SetRGBW(int parR, int parG, int parB, int parW)
        {
            SetRGB(parR, parG, parB);
            // White is stored even in RGB mode, but GetLongColorNumber leaves it out until
            // RgbwMode is switched on.
            SetWhite(parW);
        }

        void SetWhite(int parWhite)
        {
            // Clamps to 0 through the slider maximum, so 300 becomes 254 in Mode254 and -5 becomes
            // 0.
            white = Math.Max(0, Math.Min((int)sliderWhite.Maximum, parWhite));
            ignoreChange = true;
            sliderWhite.ValueNoEvent = white;
            ignoreChange = false;
            UpdateWhiteLabel();
        }

        void UpdateWhiteLabel()
        {
            labelWhiteValue.Text = white.ToString();
            // The background is the grey of that white level, and the text turns white below 128
            // to stay readable; white 100 gives dark grey with white text.
            labelWhiteValue.BackColor = textInColor ? Color.FromArgb(white, white, white) : SystemColors.Control;
            labelWhiteValue.ForeColor = textInColor && white < 128 ? Color.White : Color.Black;
        }
        #endregion

        #region Changes
        void Circle_RgbChange(uint parRgb, double parCalculatedLevel)
        {
            rgb = parRgb & 0x00ffffff;
            // The wheel's calculated level is passed through unchanged.
            RaiseChange(parCalculatedLevel);
        }

        void Circle_DoubleClick()
        {
            if (OnDoubleClickEventHandler != null)
            {
                OnDoubleClickEventHandler();
            }
        }

        void SliderWhite_ValueChanged(object sender, EventArgs e)
        {
            if (ignoreChange)
            {
                return;
            }
            // The slider value is rounded to a whole step before it is stored.
            white = (int)Math.Round(sliderWhite.Value);
            UpdateWhiteLabel();
            // White changes always report a level of 100.
            RaiseChange(100);
        }

        /// <summary>
        /// With EventTimerInterval the last change of each interval is raised by the timer.
        /// </summary>
        void RaiseChange(double parLevel)
        {
            pendingLevel = parLevel;
            // The first change starts the timer, and later ones only overwrite pendingLevel. With
            // 50 ms and ten changes inside one interval, a single event carrying the last level is
            // raised.
            if (EventTimerInterval > 0)
            {
                eventPending = true;
                if (!eventTimer.Enabled)
                {
                    // The interval is read only when the timer starts, so a new EventTimerInterval
                    // takes effect at the next start.
                    eventTimer.Interval = EventTimerInterval;
                    eventTimer.Start();
                }
                return;
            }
            OnColorChanged(parLevel);
        }

        void EventTimer_Tick(object sender, EventArgs e)
        {
            if (eventPending)
            {
                eventPending = false;
                // OnColorChanged reads the fields as they are at the tick, so the event carries
                // the current colour.
                OnColorChanged(pendingLevel);
            }
            else
            {
                // The first tick with nothing pending stops the timer, so one idle interval passes
                // after the last change.
                eventTimer.Stop();
            }
        }

        protected virtual void OnColorChanged(double parCalculatedLevel)
        {
            if (OnRgbChangeEventHandler != null)
            {
                // Handlers get the packed number, so its top byte is 0 in RGB mode.
                OnRgbChangeEventHandler(GetLongColorNumber(), parCalculatedLevel);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is not in Controls, so it is disposed here.
                eventTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
