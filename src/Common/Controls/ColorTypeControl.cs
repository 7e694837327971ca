/*
 * A WinForms user control for choosing how a colour is given: as xy coordinates, as a Mired colour
 * temperature, as Primary or RGBWAF values, or as "No change" (MASK). The current mode lives in
 * the type field, and every change to it goes through the Type setter into DlgUpdateType, which
 * checks the matching radio button and shows only that mode's editor. TypeFeature is a bit mask
 * that hides the buttons for modes that are not supported and drops an unsupported current mode
 * back to MASK. ActualColour and SetValueRange move values between this control and ValidColour or
 * ValueRange_Colour, but they carry data only for the xy and Mired modes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Common.Controls
{

    public class ColorTypeControl : UserControl
    {
        /// <summary>
        /// Each member's byte value is what goes into and comes out of ValidColour.ColourMode and
        /// ValueRange_Colour.wertMin. MASK (255) is the "No change" choice.
        /// </summary>
        public enum ColourType : byte
        {
            xy = 0,
            Mired = 1,
            Primary = 2,
            RGBWAF = 3,
            MASK = 255
        }

        /// <summary>
        /// This starts as MASK, but the constructor never calls UpdateType, so no radio button is
        /// checked until Type is set.
        /// </summary>
        private ColourType type = ColourType.MASK;
        /// <summary>
        /// Bits at indices 0 to 3 enable xy, Mired, Primary and RGBWAF in that order. The buttons
        /// stay visible until TypeFeature is first assigned, because only its setter applies the
        /// mask.
        /// </summary>
        private byte typeFeature = 0x00;

        private IContainer components = null;
        private RadioButton radioButton_xy;
        private RadioButton radioButton_Mired;
        private RadioButton radioButton_Primary;
        private RadioButton radioButton_RGBWAF;
        private RadioButton radioButton_MASK;
        private ColorTempControl colorTempControl;
        private ColorXYControl colorXYControl_x;
        private ColorXYControl colorXYControl_y;
        private ColorPrimariesControlHorizontal colorPrimariesControl;
        private ColorRgbwafControlHorizontal colorRgbwafControl;


        public ColorTypeControl()
        {
            InitializeComponent();
        }

        public ValidColour ActualColour
        {
            // Values are copied only for xy and Mired. For any other type, the new ValidColour is
            // returned without any of its fields set here.
            get
            {
                ValidColour vc = new ValidColour();
                switch (type)
                {
                    case ColourType.xy:
                        vc.ColourMode = (byte)ColourType.xy;
                        vc.x.ValidWert = colorXYControl_x.Wert;
                        vc.y.ValidWert = colorXYControl_y.Wert;
                        break;
                    case ColourType.Mired:
                        vc.ColourMode = (byte)ColourType.Mired;
                        vc.mired.ValidWert = colorTempControl.Mired;
                        break;
                }
                return vc;
            }
            // A mode is accepted only if its feature bit is set. For example, a ColourMode of
            // Mired while the bit at index 1 is clear switches to MASK and discards value.mired.
            set
            {
                switch (value.ColourMode)
                {
                    case (byte)ColourType.xy:
                        if (Binary.CheckBit(typeFeature, 0))
                        {
                            Type = ColourType.xy;
                            colorXYControl_x.Wert = value.x.wert;
                            colorXYControl_y.Wert = value.y.wert;
                        }
                        else
                            Type = ColourType.MASK;
                        break;

                    case (byte)ColourType.Mired:
                        if (Binary.CheckBit(typeFeature, 1))
                        {
                            Type = ColourType.Mired;
                            colorTempControl.Mired = value.mired.wert;
                        }
                        else
                            Type = ColourType.MASK;
                        break;

                    default:
                        Type = ColourType.MASK;
                        break;
                }
            }
        }

        public ColourType Type
        {
            get { return type; }
            set
            {
                type = value;
                UpdateType();
            }
        }

        public byte TypeFeature
        {
            get { return typeFeature; }
            set
            {
                typeFeature = value;
                UpdateTypeFeature();
            }
        }

        /// <summary>
        /// This writes the field directly rather than going through Type, so it unchecks every
        /// button but leaves the editors' visibility as it was.
        /// </summary>
        public void Clear()
        {
            type = ColourType.MASK;
            radioButton_xy.Checked = false;
            radioButton_Mired.Checked = false;
            radioButton_Primary.Checked = false;
            radioButton_RGBWAF.Checked = false;
            radioButton_MASK.Checked = false;
        }

        public void Unknown()
        {
        }

        public void Invalid()
        {
        }

        /// <summary>
        /// In the Value state, wertMin carries the colour mode. Only xy and Mired switch the type;
        /// any other byte leaves the current type unchanged.
        /// </summary>
        public void SetValueRange(ValueRange_Colour paramValueRange_Colour)
        {
            switch (paramValueRange_Colour.State)
            {
                case ValueRange.TypeValueRangeState.Clear:
                    Clear();
                    break;
                case ValueRange.TypeValueRangeState.Unknown:
                    Unknown();
                    break;
                case ValueRange.TypeValueRangeState.Invalid:
                    Invalid();
                    break;
                case ValueRange.TypeValueRangeState.Value:
                    switch (paramValueRange_Colour.wertMin)
                    {
                        case (byte)ColourType.xy: Type = ColourType.xy; break;
                        case (byte)ColourType.Mired: Type = ColourType.Mired; break;
                    }
                    break;
                case ValueRange.TypeValueRangeState.Set:
                    break;
                case ValueRange.TypeValueRangeState.Range:
                    break;
            }
        }

        /// <summary>
        /// All five buttons share this handler, and the checked button decides the new Type.
        /// </summary>
        private void radioButton_Click(object sender, EventArgs e)
        {
            if (radioButton_xy.Checked) Type = ColourType.xy;
            if (radioButton_Mired.Checked) Type = ColourType.Mired;
            if (radioButton_Primary.Checked) Type = ColourType.Primary;
            if (radioButton_RGBWAF.Checked) Type = ColourType.RGBWAF;
            if (radioButton_MASK.Checked) Type = ColourType.MASK;
            UpdateType();
        }

        private delegate void TypeDlgUpdateType();
        /// <summary>
        /// The visibility and Checked changes must run on the thread that owns the control. Invoke
        /// sends them to that thread and waits until they have finished.
        /// </summary>
        private void UpdateType()
        {
            if (this.InvokeRequired)
            {
                TypeDlgUpdateType d = new TypeDlgUpdateType(DlgUpdateType);
                this.Invoke(d, new object[] { });
            }
            else
                DlgUpdateType();
        }
        /// <summary>
        /// The four editors overlap near the top-left of the control, so exactly one of them, or
        /// none for MASK, may be visible at a time. Checking a button also unchecks its siblings,
        /// because they share a parent.
        /// </summary>
        private void DlgUpdateType()
        {
            switch (type)
            {
                case ColourType.xy:
                    radioButton_xy.Checked = true;
                    colorXYControl_x.Visible = true;
                    colorXYControl_y.Visible = true;
                    colorTempControl.Visible = false;
                    colorPrimariesControl.Visible = false;
                    colorRgbwafControl.Visible = false;
                    break;
                case ColourType.Mired:
                    radioButton_Mired.Checked = true;
                    colorXYControl_x.Visible = false;
                    colorXYControl_y.Visible = false;
                    colorTempControl.Visible = true;
                    colorPrimariesControl.Visible = false;
                    colorRgbwafControl.Visible = false;
                    break;
                case ColourType.Primary:
                    radioButton_Primary.Checked = true;
                    colorXYControl_x.Visible = false;
                    colorXYControl_y.Visible = false;
                    colorTempControl.Visible = false;
                    colorPrimariesControl.Visible = true;
                    colorRgbwafControl.Visible = false;
                    break;
                case ColourType.RGBWAF:
                    radioButton_RGBWAF.Checked = true;
                    colorXYControl_x.Visible = false;
                    colorXYControl_y.Visible = false;
                    colorTempControl.Visible = false;
                    colorPrimariesControl.Visible = false;
                    colorRgbwafControl.Visible = true;
                    break;
                case ColourType.MASK:
                    radioButton_MASK.Checked = true;
                    colorXYControl_x.Visible = false;
                    colorXYControl_y.Visible = false;
                    colorTempControl.Visible = false;
                    colorPrimariesControl.Visible = false;
                    colorRgbwafControl.Visible = false;
                    break;

                // This branch is reached only by a byte cast to ColourType that names no member.
                // It leaves nothing checked and nothing shown.
                default:
                    radioButton_xy.Checked = false;
                    radioButton_Mired.Checked = false;
                    radioButton_Primary.Checked = false;
                    radioButton_RGBWAF.Checked = false;
                    radioButton_MASK.Checked = false;
                    colorXYControl_x.Visible = false;
                    colorXYControl_y.Visible = false;
                    colorTempControl.Visible = false;
                    colorPrimariesControl.Visible = false;
                    colorRgbwafControl.Visible = false;
                    break;
            }
        }

        private delegate void TypeDlgUpdateTypeFeature();
        private void UpdateTypeFeature()
        {
            if (this.InvokeRequired)
            {
                TypeDlgUpdateTypeFeature d = new TypeDlgUpdateTypeFeature(DlgUpdateTypeFeature);
                this.Invoke(d, new object[] { });
            }
            else
                DlgUpdateTypeFeature();
        }
        /// <summary>
        /// Each supported mode is checked in bit order. When a bit is clear, the button is hidden,
        /// and if that mode is the current one, Type falls back to MASK so that no hidden mode
        /// stays selected. The MASK button is never hidden.
        /// </summary>
        private void DlgUpdateTypeFeature()
        {
            if (Binary.CheckBit(typeFeature, 0))
                radioButton_xy.Visible = true;
            else
            {
                radioButton_xy.Visible = false;
                // Assigning Type here calls UpdateType again. This is already on the owning
                // thread, so it runs DlgUpdateType directly.
                if (type == (byte)ColourType.xy) Type = ColourType.MASK;
            }

            if (Binary.CheckBit(typeFeature, 1))
                radioButton_Mired.Visible = true;
            else
            {
                radioButton_Mired.Visible = false;
                if (type == ColourType.Mired) Type = ColourType.MASK;
            }

            if (Binary.CheckBit(typeFeature, 2))
                radioButton_Primary.Visible = true;
            else
            {
                radioButton_Primary.Visible = false;
                if (type == ColourType.Primary) Type = ColourType.MASK;
            }

            if (Binary.CheckBit(typeFeature, 3))
                radioButton_RGBWAF.Visible = true;
            else
            {
                radioButton_RGBWAF.Visible = false;
                if (type == ColourType.RGBWAF) Type = ColourType.MASK;
            }
        }

        /// <summary>
        /// Only xy and Mired produce text. Primary, RGBWAF and MASK return an empty string. With
        /// the designer defaults, Mired mode gives "Mired: 400".
        /// </summary>
        public override string ToString()
        {
            string parsetostring = string.Empty;

            switch (type)
            {
                case ColourType.xy:
                    parsetostring = "xy: " + colorXYControl_x.Wert.ToString() + " - " + colorXYControl_y.Wert.ToString();
                    break;
                case ColourType.Mired:
                    parsetostring = "Mired: " + colorTempControl.Mired.ToString();
                    break;
                case ColourType.Primary:
                    break;
                case ColourType.RGBWAF:
                    break;
            }
            return parsetostring;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The xy editors start at Wert 32768 within 0 to 65534, and the temperature editor starts
        /// at Mired 400 within 1 to 65534. The Primary and RGBWAF editors share Location (0, 24)
        /// and size, and DlgUpdateType switches between them by Visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_xy = new RadioButton();
            this.radioButton_Mired = new RadioButton();
            this.radioButton_Primary = new RadioButton();
            this.radioButton_RGBWAF = new RadioButton();
            this.radioButton_MASK = new RadioButton();
            this.colorRgbwafControl = new ColorRgbwafControlHorizontal();
            this.colorPrimariesControl = new ColorPrimariesControlHorizontal();
            this.colorXYControl_y = new ColorXYControl();
            this.colorXYControl_x = new ColorXYControl();
            this.colorTempControl = new ColorTempControl();
            this.SuspendLayout();
            // 
            // radioButton_xy
            // 
            this.radioButton_xy.Location = new Point(88, 0);
            this.radioButton_xy.Name = "radioButton_xy";
            this.radioButton_xy.Size = new Size(35, 20);
            this.radioButton_xy.TabIndex = 0;
            this.radioButton_xy.TabStop = true;
            this.radioButton_xy.Text = "xy";
            this.radioButton_xy.UseVisualStyleBackColor = true;
            this.radioButton_xy.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton_Mired
            // 
            this.radioButton_Mired.Location = new Point(128, 0);
            this.radioButton_Mired.Name = "radioButton_Mired";
            this.radioButton_Mired.Size = new Size(85, 20);
            this.radioButton_Mired.TabIndex = 1;
            this.radioButton_Mired.TabStop = true;
            this.radioButton_Mired.Text = "Colour Temp";
            this.radioButton_Mired.UseVisualStyleBackColor = true;
            this.radioButton_Mired.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton_Primary
            // 
            this.radioButton_Primary.Location = new Point(220, 0);
            this.radioButton_Primary.Name = "radioButton_Primary";
            this.radioButton_Primary.Size = new Size(59, 20);
            this.radioButton_Primary.TabIndex = 2;
            this.radioButton_Primary.TabStop = true;
            this.radioButton_Primary.Text = "Primary";
            this.radioButton_Primary.UseVisualStyleBackColor = true;
            this.radioButton_Primary.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton_RGBWAF
            // 
            this.radioButton_RGBWAF.Location = new Point(284, 0);
            this.radioButton_RGBWAF.Name = "radioButton_RGBWAF";
            this.radioButton_RGBWAF.Size = new Size(73, 20);
            this.radioButton_RGBWAF.TabIndex = 3;
            this.radioButton_RGBWAF.TabStop = true;
            this.radioButton_RGBWAF.Text = "RGBWAF";
            this.radioButton_RGBWAF.UseVisualStyleBackColor = true;
            this.radioButton_RGBWAF.Click += new EventHandler(this.radioButton_Click);
            // 
            // radioButton_MASK
            // 
            this.radioButton_MASK.Location = new Point(4, 0);
            this.radioButton_MASK.Name = "radioButton_MASK";
            this.radioButton_MASK.Size = new Size(80, 20);
            this.radioButton_MASK.TabIndex = 5;
            this.radioButton_MASK.TabStop = true;
            this.radioButton_MASK.Text = "No change";
            this.radioButton_MASK.UseVisualStyleBackColor = true;
            this.radioButton_MASK.Click += new EventHandler(this.radioButton_Click);
            // 
            // colorRgbwafControl
            // 
            this.colorRgbwafControl.Location = new Point(0, 24);
            this.colorRgbwafControl.Name = "colorRgbwafControl";
            this.colorRgbwafControl.Size = new Size(357, 37);
            this.colorRgbwafControl.TabIndex = 10;
            // 
            // colorPrimariesControl
            // 
            this.colorPrimariesControl.Location = new Point(0, 24);
            this.colorPrimariesControl.Name = "colorPrimariesControl";
            this.colorPrimariesControl.Size = new Size(357, 37);
            this.colorPrimariesControl.TabIndex = 9;
            // 
            // colorXYControl_y
            // 
            this.colorXYControl_y.ClearTextBackColor = Color.DarkGray;
            this.colorXYControl_y.ColorXY = 0.5;
            this.colorXYControl_y.DefaultWert = 32768;
            this.colorXYControl_y.Dtr = 0;
            this.colorXYControl_y.Dtr1 = 128;
            this.colorXYControl_y.High = 128;
            this.colorXYControl_y.InputMask = true;
            this.colorXYControl_y.InputMaskEnable = true;
            this.colorXYControl_y.InputMode = TypColorXYControlInputMode.ColorXY;
            this.colorXYControl_y.InvalidTextBackColor = Color.LightBlue;
            this.colorXYControl_y.Location = new Point(92, 24);
            this.colorXYControl_y.Low = 0;
            this.colorXYControl_y.MaximumSize = new Size(150, 200);
            this.colorXYControl_y.MaxWert = 65534;
            this.colorXYControl_y.MinimumSize = new Size(20, 20);
            this.colorXYControl_y.MinWert = 0;
            this.colorXYControl_y.Name = "colorXYControl_y";
            this.colorXYControl_y.ReadOnly = false;
            this.colorXYControl_y.Size = new Size(85, 21);
            this.colorXYControl_y.TabIndex = 8;
            this.colorXYControl_y.TextBackColor = Color.White;
            this.colorXYControl_y.Wert = 32768;
            // 
            // colorXYControl_x
            // 
            this.colorXYControl_x.ClearTextBackColor = Color.DarkGray;
            this.colorXYControl_x.ColorXY = 0.5;
            this.colorXYControl_x.DefaultWert = 32768;
            this.colorXYControl_x.Dtr = 0;
            this.colorXYControl_x.Dtr1 = 128;
            this.colorXYControl_x.High = 128;
            this.colorXYControl_x.InputMask = true;
            this.colorXYControl_x.InputMaskEnable = true;
            this.colorXYControl_x.InputMode = TypColorXYControlInputMode.ColorXY;
            this.colorXYControl_x.InvalidTextBackColor = Color.LightBlue;
            this.colorXYControl_x.Location = new Point(0, 24);
            this.colorXYControl_x.Low = 0;
            this.colorXYControl_x.MaximumSize = new Size(150, 200);
            this.colorXYControl_x.MaxWert = 65534;
            this.colorXYControl_x.MinimumSize = new Size(20, 20);
            this.colorXYControl_x.MinWert = 0;
            this.colorXYControl_x.Name = "colorXYControl_x";
            this.colorXYControl_x.ReadOnly = false;
            this.colorXYControl_x.Size = new Size(85, 21);
            this.colorXYControl_x.TabIndex = 7;
            this.colorXYControl_x.TextBackColor = Color.White;
            this.colorXYControl_x.Wert = 32768;
            // 
            // colorTempControl
            // 
            this.colorTempControl.ClearTextBackColor = Color.DarkGray;
            this.colorTempControl.ColorTemperatur = 2500;
            this.colorTempControl.DefaultMired = 400;
            this.colorTempControl.Dtr = 144;
            this.colorTempControl.Dtr1 = 1;
            this.colorTempControl.Dtr2 = 0;
            this.colorTempControl.High = 1;
            this.colorTempControl.InputMask = true;
            this.colorTempControl.InputMaskEnable = true;
            this.colorTempControl.InputMode = TypColorTempControlInputMode.ColorTemperature;
            this.colorTempControl.InvalidTextBackColor = Color.LightBlue;
            this.colorTempControl.Location = new Point(4, 24);
            this.colorTempControl.Low = 144;
            this.colorTempControl.MaximumSize = new Size(150, 200);
            this.colorTempControl.MaxMired = 65534;
            this.colorTempControl.MinimumSize = new Size(20, 20);
            this.colorTempControl.MinMired = 1;
            this.colorTempControl.Mired = 400;
            this.colorTempControl.Name = "colorTempControl";
            this.colorTempControl.ReadOnly = false;
            this.colorTempControl.Size = new Size(76, 20);
            this.colorTempControl.TabIndex = 6;
            this.colorTempControl.TextBackColor = Color.White;
            // 
            // ColorTypeControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.colorRgbwafControl);
            this.Controls.Add(this.colorPrimariesControl);
            this.Controls.Add(this.colorXYControl_y);
            this.Controls.Add(this.colorXYControl_x);
            this.Controls.Add(this.colorTempControl);
            this.Controls.Add(this.radioButton_MASK);
            this.Controls.Add(this.radioButton_RGBWAF);
            this.Controls.Add(this.radioButton_Primary);
            this.Controls.Add(this.radioButton_Mired);
            this.Controls.Add(this.radioButton_xy);
            this.Name = "ColorTypeControl";
            this.Size = new Size(363, 65);
            this.ResumeLayout(false);
        }
    }
}
