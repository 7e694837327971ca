/*
 * Shows a borderless drop-down with a ColorSlider and an OK button whose text displays the current
 * value. BarValue holds that value: its setter clamps it to MinValue..MaxValue and pushes the
 * result to the slider and the button, and slider moves come back through the same setter, rounded
 * to Decimals. MinValue and MaxValue ignore a bound that would cross the other one, and they pull
 * BarValue inside the new range. Any close ends the drop-down through _wfes.
 */
using System;
using Common.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;

namespace PropertyGridEx
{
	/// <summary>
	/// Summary description for frmSlider.
	/// </summary>
	public class frmSlider : System.Windows.Forms.Form
	{
		/// <summary>
		/// Defaults span all doubles, so either bound can be set first on a fresh form; once the
		/// range is narrowed, e.g. to 0..10, setting MinValue to 20 is ignored until MaxValue is
		/// raised to at least 20.
		/// </summary>
		private double minValue = double.MinValue;
		private double maxValue = double.MaxValue;
		private int  decimals = 1;
		private double barValue;

		public IWindowsFormsEditorService  _wfes;

		private Common.Controls.ColorSlider colorSlider3;
		private System.Windows.Forms.Button button_OK;
		private System.ComponentModel.Container components = null;

		public double MinValue
		{
			get{ return minValue; }
			set
			{
				if(value <= maxValue)
				{
					minValue = value;
					if(BarValue <= minValue)
					{
						BarValue = minValue;
					}
					colorSlider3.Minimum = minValue;
				}
			}
		}
		public double MaxValue
		{
			get{ return maxValue; }
			set
			{
				if(value >= minValue)
				{
					maxValue = value;
					if(BarValue >= maxValue)
					{
						BarValue = maxValue;
					}
					colorSlider3.Maximum = maxValue;
				}
			}
		}
		public int Decimals
		{
			get{ return decimals; }
			set
			{ 
				decimals = value;
				colorSlider3.Decimals = value;
			}
		}
		
		public double BarValue
		{
			get{ return barValue; }
			set
			{ 
				if(value <= minValue)
				{
					barValue = minValue;
				}
				else if(value >= maxValue)
				{
					barValue = maxValue;
				}
				else
				{
					barValue = value;
				}
				colorSlider3.Value = barValue;
				// "F0" plus the decimal count gives e.g. "F01" for 1, which the standard F format
				// reads as one fractional digit, so 2.36 shows as "2.4".
				string formatString = "F0" + decimals.ToString();
				button_OK.Text = BarValue.ToString(formatString);
			}
		}



		public frmSlider()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			TopLevel = false;
			colorSlider3.Minimum = minValue;
			colorSlider3.Maximum = maxValue;
			colorSlider3.Value = BarValue;
			string formatString = "F0" + decimals.ToString();
			button_OK.Text = BarValue.ToString(formatString);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.colorSlider3 = new Common.Controls.ColorSlider();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// colorSlider3
			// 
			this.colorSlider3.BackColor = System.Drawing.Color.Transparent;
			this.colorSlider3.BarColorMode = Common.Controls.ColorSlider.ColorMode.LinearBar;
			this.colorSlider3.BarEndColor = System.Drawing.Color.Black;
			this.colorSlider3.BarStartColor = System.Drawing.Color.Yellow;
			this.colorSlider3.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.colorSlider3.Decimals = 1;
			this.colorSlider3.LargeChange = ((System.UInt32)(5U));
			this.colorSlider3.Location = new System.Drawing.Point(12, 12);
			this.colorSlider3.Name = "colorSlider3";
			this.colorSlider3.Size = new System.Drawing.Size(164, 30);
			this.colorSlider3.SmallChange = ((System.UInt32)(1U));
			this.colorSlider3.TabIndex = 6;
			this.colorSlider3.Text = "colorSlider3";
			this.colorSlider3.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.colorSlider3.ThumbSlider = Common.Controls.ColorSlider.Slider.Default;
			this.colorSlider3.ThumpSliderOverlap = -1;
			this.colorSlider3.Value = 50;
			this.colorSlider3.ValueNoEvent = 50;
			this.colorSlider3.ValueChanged += new System.EventHandler(this.colorSlider3_ValueChanged);
			// 
			// button_OK
			// 
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.button_OK.Location = new System.Drawing.Point(182, 12);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(64, 32);
			this.button_OK.TabIndex = 7;
			this.button_OK.Text = "IDS_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// frmSlider
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(258, 54);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.colorSlider3);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSlider";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmSlider_Load);
			this.Closed += new System.EventHandler(this.frmSlider_Closed);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnTrack_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmSlider_Closed(object sender, System.EventArgs e)
		{
			_wfes.CloseDropDown();		
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void colorSlider3_ValueChanged(object sender, System.EventArgs e)
		{
			// Rounding uses the same Decimals, e.g. 3.14159 with 2 becomes 3.14, and the BarValue
			// setter writes it back to the slider.
			BarValue = Math.Round(colorSlider3.Value, decimals);
			string formatString = "F0" + decimals.ToString();
			button_OK.Text = BarValue.ToString(formatString);

		}

		private void frmSlider_Load(object sender, System.EventArgs e)
		{
			string formatString = "F0" + decimals.ToString();
			button_OK.Text = BarValue.ToString(formatString);
		}

	}
}
