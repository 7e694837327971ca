using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Common.Controls
{
    partial class SliderTuneableWhite2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            colorSelected = new Label();
            title = new Label();
            numericValue = new NumericUpDown();
            slider = new Slider2();
            ((ISupportInitialize)(numericValue)).BeginInit();
            SuspendLayout();
            // 
            // colorSelected
            // 
            colorSelected.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            colorSelected.BackColor = Color.Red;
            colorSelected.BorderStyle = BorderStyle.FixedSingle;
            colorSelected.Location = new Point(13, 29);
            colorSelected.Name = "colorSelected";
            colorSelected.Size = new Size(77, 20);
            colorSelected.TabIndex = 8;
            // 
            // title
            // 
            title.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            title.BackColor = Color.Transparent;
            title.Location = new Point(0, 0);
            title.Name = "title";
            title.Size = new Size(100, 23);
            title.TabIndex = 10;
            title.Text = "Title";
            title.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // numericValue
            // 
            numericValue.Anchor = AnchorStyles.Bottom;
            numericValue.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            numericValue.Location = new Point(10, 317);
            numericValue.MaximumSize = new Size(300, 0);
            numericValue.MinimumSize = new Size(20, 0);
            numericValue.Name = "numericValue";
            numericValue.Size = new Size(80, 20);
            numericValue.TabIndex = 9;
            numericValue.TextAlign = HorizontalAlignment.Center;
            numericValue.ValueChanged += new EventHandler(numericValue_ValueChanged);
            // 
            // slider
            // 
            slider.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom)));
            slider.BackColor = Color.Transparent;
            slider.BarColorMode = Slider2.ColorMode.LinearColorBlend;
            slider.BarEndColor = Color.Red;
            slider.BarStartColor = Color.Black;
            slider.BorderRoundRectSize = new Size(8, 8);
            slider.Decimals = 1;
            slider.Enabled = false;
            slider.LargeChange = 5u;
            slider.Location = new Point(38, 63);
            slider.Maximum = 8000D;
            slider.Name = "slider";
            slider.Orientation = Orientation.Vertical;
            slider.Resolution = Slider2.TypeResoultion.ZeroDotOne;
            slider.Size = new Size(28, 240);
            slider.SmallChange = 1u;
            slider.TabIndex = 6;
            slider.ThumbRoundRectSize = new Size(8, 8);
            slider.ThumbSlider = Slider2.SliderType.Default;
            slider.ThumpSliderOverlap = -1;
            slider.Value = 50.1D;
            slider.ValueNoEvent = 50.1D;
            slider.Visible = false;
            slider.ValueChanged += new EventHandler(Slider_ValueChanged);
            // 
            // SliderTuneableWhite2
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(title);
            Controls.Add(numericValue);
            Controls.Add(colorSelected);
            Controls.Add(slider);
            MinimumSize = new Size(100, 150);
            Name = "SliderTuneableWhite2";
            Size = new Size(100, 344);
            ((ISupportInitialize)(numericValue)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private Slider2 slider;
        private Label colorSelected;
        private NumericUpDown numericValue;
        private Label title;
    }
}
