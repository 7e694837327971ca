/*
 * Provides a text box for one number that is kept within minWert..maxWert and rounded to stellen
 * decimal places. Code sets the value through Wert, which redraws and calls the Change callback,
 * or through WertNoEvent, which suppresses that callback. Typed text is parsed only on Enter or
 * when focus leaves. KeyDown flags keys other than digits, Backspace, separators and an allowed
 * minus, so KeyPress swallows them. After Clear the box is empty, and the next read of Wert
 * restores the default.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Controls
{
	/// <summary>
	/// Summary description for DecDoubleControl.
	/// </summary>
	public class DecDoubleControl : System.Windows.Forms.UserControl
	{
		private bool nonNumberEntered = false;
		private bool noEvent = false;
		private int stellen = 3;
		private double defaultWert = 0.0;
		private double minWert = 0.0;
		private double maxWert = 1.0;
		private double wert = 0.0;
		private DoubleChangeEventHandler change = null;
		private bool flagIsClear = false;

		private delegate void TypeDlgUpdate();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textBox;

		public int Stellen
		{ 
			get{ return stellen; }
			set
			{
				// Values outside 0..6 are ignored; a valid one rounds the current value and calls
				// Change through UpdateText.
				if(value < 0 || value > 6)	return;
				stellen = value;
				wert = Math.Round(wert, stellen);
				UpdateText();
			}
		}

		public DecDoubleControl()
		{
			InitializeComponent();
		}

		public double DefaultWert
		{
			get{ return defaultWert; }
			set
			{
				// Clamped to the range in force at assignment; a later MinWert or MaxWert change
				// does not re-clamp it.
				defaultWert =
					(value < minWert) ? minWert :
					(value > maxWert) ? maxWert :
					value;
			}
		}

		public double MinWert
		{
			get{ return minWert; }
			set
			{
				minWert = value;
				// Raising the minimum above the maximum drags the maximum along. Example: range
				// 0..1 with value 0.5 and MinWert = 2 gives 2..2, and Wert becomes 2, which
				// redraws and calls Change.
				if(maxWert < minWert)
				{
					maxWert = minWert;
				}
				if(wert < minWert)
				{
					Wert = minWert;
				}
			}
		}

		public double MaxWert
		{
			get{ return maxWert; }
			set
			{
				maxWert = value;
				if(minWert > maxWert)
				{
					minWert = maxWert;
				}
				if(wert > maxWert)
				{
					Wert = maxWert;
				}
			}
		}

		public double Wert
		{
			get
			{
				// The first read after Clear restores the default and shows it, which also calls
				// Change.
				if(flagIsClear)
				{
					flagIsClear = false;
					wert = defaultWert;
					UpdateText();
				}
				return wert;
			}
			set
			{
				// Clamps, then rounds. With range 0..1 and 3 places, 0.12345 becomes 0.123 and 5
				// becomes 1.
				wert =
					(value < minWert) ? minWert :
					(value > maxWert) ? maxWert :
					value;
				wert = Math.Round(wert, stellen);
				flagIsClear = false;
				UpdateText();
			}
		}

		public double WertNoEvent
		{
			// Reads through Wert, so a read after Clear still restores the default and calls
			// Change.
			get{ return Wert; }
			set
			{
				wert =
					(value < minWert) ? minWert :
					(value > maxWert) ? maxWert :
					value;
				wert = Math.Round(wert, stellen);
				flagIsClear = false;
				// Makes the TextChanged raised by this assignment skip the Change callback. The
				// flag is reset right after it, also when the text did not change.
				noEvent = true;
				textBox.Text = wert.ToString();
				noEvent = false;
			}
		}
        
		public DoubleChangeEventHandler Change
		{
			get{ return change; }
			set{ change = value; }
		}

		private EnterEventHandler m_OnKeyEnter;
		public event EnterEventHandler OnKeyEnter
		{
			add{ m_OnKeyEnter += value; }
			remove{ m_OnKeyEnter -= value; }
		}
        
		public void Clear()
		{
			// Setting the text fires TextChanged while noEvent is false, so Change receives 0.0
			// for the empty text.
			textBox.Text = "";
			flagIsClear = true;
			wert = 0.0;
		}
		
		private void text_Dec_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nonNumberEntered = false;
			// Enter commits the text and raises OnKeyEnter; Return then fails the digit test
			// below, so its KeyPress is swallowed too.
			if (e.KeyCode == Keys.Return)
			{
				ParseText();
				if(m_OnKeyEnter != null) m_OnKeyEnter(this);
			}
			if(e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
			{
				// A minus is blocked only when the range has no negative values.
				if(minWert >= 0.0)	nonNumberEntered = true;
				return;
			}
			if(e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Oemcomma)
			{
				return;
			}
			if (((int)e.KeyCode < (int)Keys.D0 || (int)e.KeyCode > (int)Keys.D9) &&
				((int)e.KeyCode < (int)Keys.NumPad0 || (int)e.KeyCode > (int)Keys.NumPad9) &&
				e.KeyCode != Keys.Back)
			{
				nonNumberEntered = true;
			}
		}

		private void text_Dec_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (nonNumberEntered == true) 
			{
				e.Handled = true;
			}
		}

		private void TextBox_Leave(object sender, System.EventArgs e)
		{
			ParseText();
		}

		private void ParseText()
		{
			try
			{
				// Parsed with the current culture; unparseable text falls back to defaultWert.
				double d = double.Parse(textBox.Text);
				wert = (d < minWert) ? minWert : (d > maxWert) ? maxWert : d;
				wert = Math.Round(wert, stellen);
			}
			catch
			{
				wert = defaultWert;
			}
			flagIsClear = false;
			// Writing the normalised text back fires TextChanged, which reports the value to
			// Change.
			textBox.Text = wert.ToString();
		}

		private void UpdateText()
		{
			// Function invoked from another thread?
			if(this.textBox.InvokeRequired)
			{
				// Invoke runs DlgUpdate on the control's thread and waits for it to finish.
				TypeDlgUpdate d = new TypeDlgUpdate(DlgUpdate);
				this.Invoke(d, null);
			}
			else
			{
				DlgUpdate();
			}
		}

		private void DlgUpdate()
		{
			textBox.Text = wert.ToString();
			if(change != null) change(this, wert);
		}

		#region Windows Forms Designer

		private void InitializeComponent()
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox
			// 
			this.textBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBox.BackColor = System.Drawing.Color.White;
			this.textBox.Location = new System.Drawing.Point(0, 0);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(52, 20);
			this.textBox.TabIndex = 1;
			this.textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox.Leave += new System.EventHandler(this.TextBox_Leave);
			this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_Dec_KeyPress);
			this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_Dec_KeyDown);
			// 
			// DecDoubleControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.textBox);
			this.MaximumSize = new System.Drawing.Size(300, 20);
			this.MinimumSize = new System.Drawing.Size(20, 20);
			this.Name = "DecDoubleControl";
			this.Size = new System.Drawing.Size(52, 20);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			if(!noEvent)
			{
				double d = 0.0;
				try
				{
					d = double.Parse(textBox.Text);
				}
				catch{}
				// Unparseable text, including an empty box, is reported as 0.0.
				if(change != null) change(this, d);
			}
			noEvent = false;
		}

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

	}
}
