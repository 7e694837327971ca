/*
 * Edits a colour as three channel values, each shown on a vertical Slider and a NumericUpDown,
 * with a label that previews the mixed colour. Changes from a slider, a number box, the colour
 * dialog or a public property are all clamped by GetValidValue and passed to SetValue. SetValue
 * stores the value in one of the three double fields, syncs every box and slider, recomputes the
 * preview and, if asked, raises ValueChanged. SetValue and DlgUpdateColorInfo share the
 * ignoreChange flag, so number-box events raised while SetValue is syncing are dropped. A "Don't
 * change" check box disables the editing controls through SetControls, and its state travels in
 * the event args.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NewLib.Controls
{
    public partial class SliderRGB : UserControl
    {
        /// <summary>
        /// Picks which channel SetValue and SetValueColor write; the other two channels keep their
        /// stored values.
        /// </summary>
        public enum colType
        {
            Red = 0,
            Green = 1,
            Blue = 2
        };

        /// <summary>
        /// Handlers receive all three stored channel values and the check-box state, not only the
        /// channel that changed.
        /// </summary>
        public delegate void SliderRGBValueChangedEventHandler(object sender, SliderRGBValueChangedEventArgs e);
        public event SliderRGBValueChangedEventHandler ValueChanged = null;

        /// <summary>
        /// Raises ValueChanged with the current stored values. Any exception thrown by a handler is
        /// caught and dropped here, so it never reaches the slider, box or property code that
        /// caused the change.
        /// </summary>
        private void CallValueChanged()
        {
            try
            {
                if (ValueChanged != null)
                {
                    ValueChanged(this, new SliderRGBValueChangedEventArgs(this.dataDoubleRed, this.dataDoubleGreen, this.dataDoubleBlue, this.checkBox_DontChange.CheckState));
                }
            }
            catch
            { }
        }


        bool showColor = true;

        /// <summary>
        /// While true, DlgUpdateColorInfo ignores number-box changes. SetValue sets it before
        /// syncing the boxes and clears it afterwards.
        /// </summary>
        bool ignoreChange = false;

        /// <summary>
        /// The stored channel values, kept in the Minimum..Maximum range rather than 0..255. The
        /// Value properties return these fields, not what the controls show.
        /// </summary>
        private double dataDoubleRed;
        private double dataDoubleGreen;
        private double dataDoubleBlue;

        /// <summary>
        /// Backs Selected, which only switches the control's border.
        /// </summary>
        private bool selected = false;

        /// <summary>
        /// InitData runs before InitializeComponent, so the stored values are zero before any
        /// designer-set slider value can fire a handler.
        /// </summary>
        public SliderRGB()
		{
			try
			{
                this.InitData();
				this.InitializeComponent();

                slider_Blue.BarEndColor = Color.FromArgb(0, 0, 255);
                slider_Blue.BarStartColor = Color.FromArgb(0, 0, 0);
                slider_Blue.Enabled = true;
                slider_Blue.Visible = true;

                slider_Red.BarEndColor = Color.FromArgb(255, 0, 0);
                slider_Red.BarStartColor = Color.FromArgb(0, 0, 0);
                slider_Red.Enabled = true;
                slider_Red.Visible = true;

                slider_Green.BarEndColor = Color.FromArgb(0, 255, 0);
                slider_Green.BarStartColor = Color.FromArgb(0, 0, 0);
                slider_Green.Enabled = true;
                slider_Green.Visible = true;

                // Replaces the designer range of 0..255 on all six controls with 0..100. Minimum
                // is set first, so the boxes never see a maximum below their minimum.
                this.Minimum = 0;
                this.Maximum = 100;

                // These setters zero every channel and sync the controls without raising the host
                // event.
                this.ValueBlueNoEvent = 0;
                this.ValueRedNoEvent = 0;
                this.ValueGreenNoEvent = 0;

                // The box handlers are attached only after the initial sync, so the assignments
                // above do not pass through DlgUpdateColorInfo.
                value_Red.ValueChanged += new System.EventHandler(valueRed_ValueChanged);
				value_Green.ValueChanged += new System.EventHandler(valueGreen_ValueChanged);
				value_Blue.ValueChanged += new System.EventHandler(valueBlue_ValueChanged);
			}
			catch
			{ }

		}

        private void InitData()
        {
            this.dataDoubleRed = 0;
            this.dataDoubleGreen = 0;
            this.dataDoubleBlue = 0;
        }

        #region "public Propertys"

        /// <summary>
        /// The getter reads value_Red alone; the setter changes the three number boxes but leaves
        /// the sliders' Decimals as they are.
        /// </summary>
        [Description("Set decimals")]
        [Category("SliderRGB")]
        [DefaultValue(typeof(int), "1")]
        public int Decimals
        {
            get
            {
                return this.value_Red.DecimalPlaces;
            }
            set
            {
                this.value_Red.DecimalPlaces = value;
                this.value_Green.DecimalPlaces = value;
                this.value_Blue.DecimalPlaces = value;
            }
        }

        /// <summary>
        /// The getter reads slider_Blue, and the setter keeps all three sliders and all three boxes
        /// on the same minimum. The double is cast to decimal for the boxes.
        /// </summary>
        [Description("Set minimum")]
        [Category("SliderRGB")]
        [DefaultValue(typeof(double), "0.0")]
        public double Minimum
        {
            get
            {
                return this.slider_Blue.Minimum;
            }
            set
            {
                this.slider_Red.Minimum = value;
                this.slider_Green.Minimum = value;
                this.slider_Blue.Minimum = value;
                this.value_Red.Minimum = (decimal)value;
                this.value_Green.Minimum = (decimal)value;
                this.value_Blue.Minimum = (decimal)value;
                Invalidate();
            }
        }

        [Description("Show color field")]
        [Category("SliderRGB")]
        [DefaultValue(typeof(bool), "true")]
        public bool ShowColor
        {
            get
            {
                return this.showColor;
            }
            set
            {
                this.showColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Hiding the box also unchecks it and calls SetControls, so the editing controls cannot
        /// stay disabled with no visible way to enable them.
        /// </summary>
        [Description("Show don`t change field")]
        [Category("SliderRGB")]
        [DefaultValue(typeof(bool), "true")]
        public bool ShowDontChange
        {
            get
            {
                return this.checkBox_DontChange.Visible;
            }
            set
            {
                this.checkBox_DontChange.Visible = value;
                if (!value)
                {
                    this.checkBox_DontChange.CheckState = CheckState.Unchecked;
                    this.SetControls();
                }
                Invalidate();
            }
        }
        public string Title
        {
            get
            {
                return this.title.Text;
            }
            set
            {
                this.title.Text = value;
            }
        }
        
        /// <summary>
        /// The value is clamped, then SetValue moves the slider, updates the box and preview, and
        /// raises ValueChanged.
        /// </summary>
        [Description("Set Blue value")]
        [Category("SliderRGB")]
        [DefaultValue(0.0)]
        public double ValueBlue
        {
            get
            {
                return this.dataDoubleBlue;

            }
            set
            {
                value = this.GetValidValue(value);
                this.SetValue(colType.Blue, value, true, true);
            }
        }
        
        [Description("Set Green value")]
        [Category("SliderRGB")]
        [DefaultValue(0.0)]
        public double ValueGreen
        {
            get
            {
                return dataDoubleGreen;
            }
            set
            {
                value = this.GetValidValue(value);
                this.SetValue(colType.Green, value, true, true);
            }
        }
        [Description("Set Red value")]
        [Category("SliderRGB")]
        [DefaultValue(0.0)]
        public double ValueRed
        {
            get
            {
                return this.dataDoubleRed;
            }
            set
            {
                value = this.GetValidValue(value);
                this.SetValue(colType.Red, value, true, true);
            }
        }

        /// <summary>
        /// Same path as ValueRed, but SetValue is told not to raise ValueChanged.
        /// </summary>
        public double ValueRedNoEvent
        {
            get
            {
                return this.dataDoubleRed;
            }
            set
            {
                value = this.GetValidValue(value);
                this.SetValue(colType.Red, value, true, false);
            }
        }

        public double ValueGreenNoEvent
        {
            get
            {
                return dataDoubleGreen;
            }
            set
            {
                value = this.GetValidValue(value);
                this.SetValue(colType.Green, value, true, false);
            }
        }

        public double ValueBlueNoEvent
        {
            get
            {
                return dataDoubleBlue;
            }
            set
            {
                value = this.GetValidValue(value);
                this.SetValue(colType.Blue, value, true, false);
            }
        }

        /// <summary>
        /// Setting this property re-runs SetControls directly. SetControls leaves every control
        /// enabled unless the state is Checked, so Indeterminate behaves like Unchecked.
        /// </summary>
        public CheckState DontChange
        {
            get
            {
                return this.checkBox_DontChange.CheckState;
            }
            set
            {
                this.checkBox_DontChange.CheckState = value;
                this.SetControls();
            }
        }

        /// <summary>
        /// Clamps to the shared range. With Minimum 0 and Maximum 100, an input of 120 becomes 100
        /// and an input of -5 becomes 0.
        /// </summary>
        public double GetValidValue(double val)
        {
            if (val < this.Minimum)
                val = this.Minimum;
            if(val > this.Maximum)
                val = this.Maximum;
            return val;
        }
        
        /// <summary>
        /// Mirrors Minimum: the getter reads slider_Blue, the setter updates all six controls and
        /// repaints.
        /// </summary>
        [Description("Set maximum")]
        [Category("SliderRGB")]
        [DefaultValue(typeof(double), "100.0")]
        public double Maximum
        {
            get
            {
                return this.slider_Blue.Maximum;
            }
            set
            {
                this.slider_Red.Maximum = value;
                this.slider_Green.Maximum = value;
                this.slider_Blue.Maximum = value;
                this.value_Red.Maximum = (decimal)value;
                this.value_Green.Maximum = (decimal)value;
                this.value_Blue.Maximum = (decimal)value;
                Invalidate();
            }
        }

        /// <summary>
        /// Shows a single-line border while the control is selected and no border otherwise.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.selected;
            }
            set
            {
                this.selected = value;
                if (selected)
                {
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
                else
                {
                    this.BorderStyle = BorderStyle.None;
                }
            }
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Each slider handler forwards to Slider_ValueChanged with its own channel.
        /// </summary>
        private void SliderBlue_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.Slider_ValueChanged(sender, colType.Blue);
			}
			catch
			{ }
		}

		private void SliderRed_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.Slider_ValueChanged(sender, colType.Red);
			}
			catch
			{ }
		}

		private void SliderGreen_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.Slider_ValueChanged(sender, colType.Green);
			}
			catch
			{ }
		}

		/// <summary>
		/// setSlider is false because the slider already holds the new value. The value is still
		/// clamped before it is stored and shown in the box.
		/// </summary>
		private void Slider_ValueChanged(object sender, colType parColType)
		{
			try
			{
				Slider tmp = sender as Slider;
				if (tmp != null)
				{
					double value = this.GetValidValue(tmp.Value);
					this.SetValue(parColType, value, false, true);
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Called once for each channel by SetValue. parSetValue is true only for the channel being
		/// changed, but every channel gets its factor recomputed and its controls re-synced from
		/// the stored value.
		/// </summary>
		private void SetValueColor(double parValue, ref double parDataDouble, ref double parFac, NumericUpDown pareditControl, Slider parSlider, bool parSetSlider, bool parSetValue)
		{
			try
			{
				if (parSetValue)
                {
                    parDataDouble = parValue;
				}
                // The factor is the stored value's offset from Minimum over the range, clamped to
                // 0..1. With Minimum 0,
                // Maximum 100 and a value of 50 it is 0.5, so red becomes 0 + (int)(255 * 0.5) =
                // 127.
                parFac = (parDataDouble - this.Minimum) / (this.Maximum - this.Minimum);
                parFac = (parFac < 0 ? 0 : (parFac > 1 ? 1 : parFac));

                // The box is written only when its value differs, so no extra box ValueChanged
                // fires when nothing changed.
                if ((double)pareditControl.Value != parDataDouble)
				{
					pareditControl.Value = (decimal)parDataDouble;
				}
				// The slider is written through ValueNoEvent rather than Value, and only when
				// requested and different.
				if (parSetSlider == true && parSlider.ValueNoEvent != parDataDouble)
				{
					parSlider.ValueNoEvent = parDataDouble;
				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Collects the three factors, sets ignoreChange around the control syncing, builds the
		/// preview colour from the bar colours and raises the event when callEvent is true.
		/// </summary>
		private void SetValue(colType parColType, double parValue, bool setSlider, bool callEvent)
		{
			try
			{
				Color tmpColor;
				double redFak = 0;
				double greenFak = 0;
				double blueFak = 0;
				// ignoreChange is raised so that the number-box ValueChanged raised while syncing
				// below is dropped by DlgUpdateColorInfo instead of re-entering SetValue; this call
				// raises any host event itself.
				ignoreChange = true;
                
                
                //set value to every channel (eventually not change)
                this.SetValueColor((parValue) , ref dataDoubleBlue, ref blueFak, value_Blue, slider_Blue, 
                            setSlider, (parColType == colType.Blue));

                this.SetValueColor((parValue), ref dataDoubleGreen, ref greenFak, value_Green, slider_Green, 
                            setSlider, (parColType == colType.Green));

                this.SetValueColor((parValue), ref dataDoubleRed, ref redFak, value_Red, slider_Red,
                            setSlider, (parColType == colType.Red));
                ignoreChange = false;

                // Each channel is interpolated between its slider's start and end bar colour. A
                // green factor of 0.2 with a black start and pure green end gives (int)(255 * 0.2)
                // = 51.
                int redVal = (int)((slider_Red.BarEndColor.R - slider_Red.BarStartColor.R) * redFak);
                int greenVal = (int)((slider_Green.BarEndColor.G - slider_Green.BarStartColor.G) * greenFak);
                int blueVal = (int)((slider_Blue.BarEndColor.B - slider_Blue.BarStartColor.B) * blueFak);

                int red = slider_Red.BarStartColor.R + redVal;
                int green = slider_Green.BarStartColor.G + greenVal;
                int blue = slider_Blue.BarStartColor.B + blueVal;

                // Each component is clamped to 0..255 before Color.FromArgb, which does not accept
                // values outside that range.
                int red2 = Math.Min(Math.Max(red, 0), 255);

                green = Math.Max(green, 0);
                green = Math.Min(green, 255);

                blue = Math.Max(blue, 0);
                blue = Math.Min(blue, 255);

                tmpColor = Color.FromArgb(red2, green, blue);

                // BackColor is assigned only when the colour actually changed.
                if (colorSelected.BackColor != tmpColor)
                {
                    colorSelected.BackColor = tmpColor;
                }
                // Runs after the preview is updated, so handlers see the colour and stored values
                // already in agreement.
                if (callEvent)
					CallValueChanged();
			}
			catch
			{ }
		}

		/// <summary>
		/// When the event arrives on another thread, it is marshalled onto the control's thread
		/// with Invoke before the value is applied.
		/// </summary>
		private void valueRed_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.value_Red.InvokeRequired)
				{
					TypDlgUpdateColorValue tmp = new TypDlgUpdateColorValue(this.DlgUpdateColorInfo);
					this.Invoke(tmp, new object[] { colType.Red, (double)this.value_Red.Value });
				}
				else
				{
					this.DlgUpdateColorInfo(colType.Red, (double)this.value_Red.Value);
				}
			}
			catch
			{ }
		}

		private void valueGreen_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.value_Green.InvokeRequired)
				{
					TypDlgUpdateColorValue tmp = new TypDlgUpdateColorValue(this.DlgUpdateColorInfo);
					this.Invoke(tmp, new object[] { colType.Green, (double)this.value_Green.Value });
				}
				else
				{
					this.DlgUpdateColorInfo(colType.Green, (double)this.value_Green.Value);
				}
			}
			catch
			{ }
		}
		private void valueBlue_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.value_Blue.InvokeRequired)
				{
					TypDlgUpdateColorValue tmp = new TypDlgUpdateColorValue(this.DlgUpdateColorInfo);
					this.Invoke(tmp, new object[] { colType.Blue, (double)this.value_Blue.Value });
				}
				else
				{
					this.DlgUpdateColorInfo(colType.Blue, (double)this.value_Blue.Value);
				}
			}
			catch
			{ }
		}
		/// <summary>
		/// Delegate type used to pass DlgUpdateColorInfo to Invoke.
		/// </summary>
		private delegate void TypDlgUpdateColorValue(colType parColType, double parValue);

		/// <summary>
		/// Applies a value typed into a number box unless SetValue is syncing the boxes. An applied
		/// value moves the slider and raises ValueChanged.
		/// </summary>
		private void DlgUpdateColorInfo(colType parColType, double parValue)
		{
			try
			{
				if (ignoreChange == false)
				{
                    parValue = this.GetValidValue(parValue);
                    this.SetValue(parColType, parValue, true, true);
				}
				// The flag is cleared on every call, whether or not the change was applied.
				ignoreChange = false;
			}
			catch
			{ }
		}

		/// <summary>
		/// The host is notified first, so the event carries the new check state before the controls
		/// are enabled or disabled.
		/// </summary>
		private void checkBox_DontChange_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				CallValueChanged();
				this.SetControls();
			}
			catch
			{ }
		}

		/// <summary>
		/// Enables the sliders, boxes, preview and title unless the check box is Checked.
		/// </summary>
		private void SetControls()
		{
			try
			{
				bool enabled;
				enabled = (checkBox_DontChange.CheckState != CheckState.Checked);
				slider_Red.Enabled = enabled;
				slider_Green.Enabled = enabled;
				slider_Blue.Enabled = enabled;
				colorSelected.Enabled = enabled;
				value_Red.Enabled = enabled;
				value_Green.Enabled = enabled;
				value_Blue.Enabled = enabled;
				title.Enabled = enabled;
			}
			catch
			{ }
		}
        
		/// <summary>
		/// Either the left or the right mouse button opens the colour dialog.
		/// </summary>
		private void colorSelected_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				MouseButtons Button = e.Button;
				if ((Button == MouseButtons.Left) || (Button == MouseButtons.Right))
				{
					ColorDialog dlg = new ColorDialog();
					dlg.ShowHelp = false;
					dlg.AnyColor = true;
					dlg.AllowFullOpen = true;
					dlg.FullOpen = true;
					// The dialog starts from the box values cast to int, so any fraction set by
					// Decimals is dropped.
					dlg.Color = System.Drawing.Color.FromArgb((int)value_Red.Value, (int)value_Green.Value, (int)value_Blue.Value);
					if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// Each property setter clamps to the current range and raises
						// ValueChanged, so accepting the dialog fires the event three times.
						ValueRed = dlg.Color.R;
						ValueGreen = dlg.Color.G;
						ValueBlue = dlg.Color.B;
					}
				}
			}
			catch
			{ }
		}
        #endregion
    }

    /// <summary>
    /// Carries the stored channel values in the control's own Minimum..Maximum range, plus the
    /// "Don't change" check state.
    /// </summary>
    public class SliderRGBValueChangedEventArgs : EventArgs
    {

        public double red;
        public double green;
        public double blue;
        public CheckState dontChange;


        public SliderRGBValueChangedEventArgs(double parRed, double parGreen, double parBlue, CheckState parDontChange)
        {
            red = parRed;
            green = parGreen;
            blue = parBlue;
            dontChange = parDontChange;
        }
    }
}
