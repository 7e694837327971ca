using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace NewLib.Controls
{
	public partial class SliderRGB : UserControl
	{

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label colorSelected;

		private System.Windows.Forms.CheckBox checkBox_DontChange;
		private Slider slider_Red;
		private Slider slider_Green;
		private Slider slider_Blue;
		private NumericUpDown value_Red;
		private NumericUpDown value_Green;
		private NumericUpDown value_Blue;
		private Label title;
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		private void InitializeComponent()
		{
            this.colorSelected = new System.Windows.Forms.Label();
            this.title = new System.Windows.Forms.Label();
            this.value_Red = new System.Windows.Forms.NumericUpDown();
            this.value_Green = new System.Windows.Forms.NumericUpDown();
            this.value_Blue = new System.Windows.Forms.NumericUpDown();
            this.checkBox_DontChange = new System.Windows.Forms.CheckBox();
            this.slider_Blue = new NewLib.Controls.Slider();
            this.slider_Green = new NewLib.Controls.Slider();
            this.slider_Red = new NewLib.Controls.Slider();
            ((System.ComponentModel.ISupportInitialize)(this.value_Red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.value_Green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.value_Blue)).BeginInit();
            this.SuspendLayout();
            // 
            // colorSelected
            // 
            this.colorSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.colorSelected.BackColor = System.Drawing.Color.Red;
            this.colorSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorSelected.Location = new System.Drawing.Point(11, 29);
            this.colorSelected.Name = "colorSelected";
            this.colorSelected.Size = new System.Drawing.Size(217, 20);
            this.colorSelected.TabIndex = 8;
            this.colorSelected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.colorSelected_MouseUp);
            // 
            // title
            // 
            this.title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.title.BackColor = System.Drawing.Color.Transparent;
            this.title.Location = new System.Drawing.Point(0, 0);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(240, 23);
            this.title.TabIndex = 10;
            this.title.Text = "Title";
            this.title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // value_Red
            // 
            this.value_Red.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.value_Red.DecimalPlaces = 1;
            this.value_Red.Location = new System.Drawing.Point(29, 348);
            this.value_Red.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.value_Red.MaximumSize = new System.Drawing.Size(300, 0);
            this.value_Red.MinimumSize = new System.Drawing.Size(20, 0);
            this.value_Red.Name = "value_Red";
            this.value_Red.Size = new System.Drawing.Size(61, 20);
            this.value_Red.TabIndex = 14;
            this.value_Red.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // value_Green
            // 
            this.value_Green.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.value_Green.DecimalPlaces = 1;
            this.value_Green.Location = new System.Drawing.Point(90, 348);
            this.value_Green.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.value_Green.MaximumSize = new System.Drawing.Size(300, 0);
            this.value_Green.MinimumSize = new System.Drawing.Size(20, 0);
            this.value_Green.Name = "value_Green";
            this.value_Green.Size = new System.Drawing.Size(61, 20);
            this.value_Green.TabIndex = 15;
            this.value_Green.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // value_Blue
            // 
            this.value_Blue.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.value_Blue.DecimalPlaces = 1;
            this.value_Blue.Location = new System.Drawing.Point(152, 348);
            this.value_Blue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.value_Blue.MaximumSize = new System.Drawing.Size(300, 0);
            this.value_Blue.MinimumSize = new System.Drawing.Size(20, 0);
            this.value_Blue.Name = "value_Blue";
            this.value_Blue.Size = new System.Drawing.Size(61, 20);
            this.value_Blue.TabIndex = 15;
            this.value_Blue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // checkBox_DontChange
            // 
            this.checkBox_DontChange.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.checkBox_DontChange.AutoSize = true;
            this.checkBox_DontChange.Location = new System.Drawing.Point(28, 376);
            this.checkBox_DontChange.Name = "checkBox_DontChange";
            this.checkBox_DontChange.Size = new System.Drawing.Size(90, 17);
            this.checkBox_DontChange.TabIndex = 11;
            this.checkBox_DontChange.Text = "Don\'t change";
            this.checkBox_DontChange.UseVisualStyleBackColor = true;
            this.checkBox_DontChange.CheckedChanged += new System.EventHandler(this.checkBox_DontChange_CheckedChanged);
            // 
            // slider_Blue
            // 
            this.slider_Blue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.slider_Blue.BackColor = System.Drawing.Color.Transparent;
            this.slider_Blue.BarColorMode = NewLib.Controls.Slider.ColorMode.LinearBar;
            this.slider_Blue.BarEndColor = System.Drawing.Color.Blue;
            this.slider_Blue.BarStartColor = System.Drawing.Color.Black;
            this.slider_Blue.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_Blue.Decimals = 1;
            this.slider_Blue.LargeChange = ((uint)(5u));
            this.slider_Blue.Location = new System.Drawing.Point(168, 52);
            this.slider_Blue.Maximum = 255D;
            this.slider_Blue.Name = "slider_Blue";
            this.slider_Blue.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slider_Blue.Size = new System.Drawing.Size(28, 289);
            this.slider_Blue.SmallChange = ((uint)(1u));
            this.slider_Blue.TabIndex = 6;
            this.slider_Blue.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_Blue.ThumbSlider = NewLib.Controls.Slider.SliderType.Default;
            this.slider_Blue.ThumpSliderOverlap = -1;
            this.slider_Blue.Value = 50.1;
            this.slider_Blue.ValueNoEvent = 50.1;
            this.slider_Blue.ValueChanged += new System.EventHandler(this.SliderBlue_ValueChanged);
            // 
            // slider_Green
            // 
            this.slider_Green.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.slider_Green.BackColor = System.Drawing.Color.Transparent;
            this.slider_Green.BarColorMode = NewLib.Controls.Slider.ColorMode.LinearBar;
            this.slider_Green.BarEndColor = System.Drawing.Color.Green;
            this.slider_Green.BarStartColor = System.Drawing.Color.Black;
            this.slider_Green.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_Green.Decimals = 1;
            this.slider_Green.LargeChange = ((uint)(5u));
            this.slider_Green.Location = new System.Drawing.Point(106, 52);
            this.slider_Green.Maximum = 255D;
            this.slider_Green.Name = "slider_Green";
            this.slider_Green.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slider_Green.Size = new System.Drawing.Size(28, 289);
            this.slider_Green.SmallChange = ((uint)(1u));
            this.slider_Green.TabIndex = 12;
            this.slider_Green.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_Green.ThumbSlider = NewLib.Controls.Slider.SliderType.Default;
            this.slider_Green.ThumpSliderOverlap = -1;
            this.slider_Green.Value = 50.1;
            this.slider_Green.ValueNoEvent = 50.1;
            this.slider_Green.ValueChanged += new System.EventHandler(this.SliderGreen_ValueChanged);
            // 
            // slider_Red
            // 
            this.slider_Red.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.slider_Red.BackColor = System.Drawing.Color.Transparent;
            this.slider_Red.BarColorMode = NewLib.Controls.Slider.ColorMode.LinearBar;
            this.slider_Red.BarEndColor = System.Drawing.Color.Red;
            this.slider_Red.BarStartColor = System.Drawing.Color.Black;
            this.slider_Red.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_Red.Decimals = 1;
            this.slider_Red.LargeChange = ((uint)(5u));
            this.slider_Red.Location = new System.Drawing.Point(45, 52);
            this.slider_Red.Maximum = 255D;
            this.slider_Red.Name = "slider_Red";
            this.slider_Red.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.slider_Red.Size = new System.Drawing.Size(28, 289);
            this.slider_Red.SmallChange = ((uint)(1u));
            this.slider_Red.TabIndex = 13;
            this.slider_Red.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
            this.slider_Red.ThumbSlider = NewLib.Controls.Slider.SliderType.Default;
            this.slider_Red.ThumpSliderOverlap = -1;
            this.slider_Red.Value = 50.1;
            this.slider_Red.ValueNoEvent = 50.1;
            this.slider_Red.ValueChanged += new System.EventHandler(this.SliderRed_ValueChanged);
            // 
            // SliderRGB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.value_Red);
            this.Controls.Add(this.value_Blue);
            this.Controls.Add(this.value_Green);
            this.Controls.Add(this.slider_Red);
            this.Controls.Add(this.slider_Green);
            this.Controls.Add(this.checkBox_DontChange);
            this.Controls.Add(this.title);
            this.Controls.Add(this.colorSelected);
            this.Controls.Add(this.slider_Blue);
            this.MinimumSize = new System.Drawing.Size(210, 150);
            this.Name = "SliderRGB";
            this.Size = new System.Drawing.Size(240, 396);
            ((System.ComponentModel.ISupportInitialize)(this.value_Red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.value_Green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.value_Blue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
