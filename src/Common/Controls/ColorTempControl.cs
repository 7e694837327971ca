/*
 * Edits a colour temperature held internally in mired (1,000,000 divided by kelvin) and shows it
 * as kelvin, mired or hex in a single text box. Property setters and the two reply methods change
 * the shared `state` and `mired` fields and then call UpdateText, which redraws through DlgUpdate.
 * Typed input is filtered by KeyDown and KeyPress working as a pair, and is committed by ParseText
 * on Return, on leaving the box, or on a click after typing. The value 0xFFFF is kept unclamped
 * and stands for the typed mask word.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Common.Controls
{
	/// <summary>
	/// Dtr1 and Dtr2 have no case in the InputMode setter or in DlgUpdate, so selecting either one
	/// checks the colour-temperature menu item while the text is drawn as mired by the default
	/// branch.
	/// </summary>
	public enum TypColorTempControlInputMode
	{
		ColorTemperature,
		Mired,
		Hex,
		Dtr1,
		Dtr2
	};


	public class ColorTempControl : UserControl
	{
		/// <summary>
		/// KeyDown sets this and KeyPress reads it during the same keystroke; when it is true,
		/// KeyPress swallows the character.
		/// </summary>
		private bool invalidKey = false;
		private bool keyHit = false;
		private bool focus = false;

		private delegate void TypeDlgUpdate();

		/// <summary>
		/// Holds the text as DlgUpdate last drew it. ParseText compares against it, so formatted
		/// output such as "2700 K", which int.Parse would reject and replace with the default, is
		/// not reparsed when the user changed nothing.
		/// </summary>
		private string lastText = string.Empty;
		private Color _TextBackColor = Color.White;
		private Color _ClearTextBackColor = Color.DarkGray;
		private Color _InvalidTextBackColor = Color.LightBlue;

		private TypeColorTempState state = TypeColorTempState.Empty;

		private bool readOnly = false;
		private TypColorTempControlInputMode inputMode = TypColorTempControlInputMode.ColorTemperature;
		private bool inputMask = true;
		private bool inputMaskEnable = true;
		private ushort defaultMired = 400;
		private ushort minMired = 1;
		private ushort maxMired = 65534;
		/// <summary>
		/// Kept as a double so a kelvin entry keeps its fraction: 2700 K gives 370.37 mired, which
		/// draws back as 2700, while 370 would draw as 2703.
		/// </summary>
		private double mired = 50;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox text;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem menuItem_ColorTemperature;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Hex;
		private System.Windows.Forms.ToolStripSeparator toolStripSeperator;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Mask;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Mired;
		
		public ColorTempControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public Color TextBackColor
		{
			set
			{
				_TextBackColor = value;

				text.BackColor = value;
			}
			get
			{
				return(_TextBackColor);
			}
		}

		[
		Browsable(false),
		]
		public Color ClearTextBackColor
		{
			set
			{
				_ClearTextBackColor = value;
			}
			get
			{
				return(_ClearTextBackColor);
			}
		}

		[
		Browsable(false),
		]
		public Color InvalidTextBackColor
		{
			set
			{
				_InvalidTextBackColor = value;
			}
			get
			{
				return(_InvalidTextBackColor);
			}
		}

		public bool ReadOnly
		{
			get
			{
				return(readOnly);
			}

			set
			{
				readOnly = value;
			}                        
		}

		public TypColorTempControlInputMode InputMode
		{
			get
			{
				return(inputMode);
			}

			// Works the same as the context-menu handlers: it sets one menu check mark and redraws
			// at once without reparsing.
			set
			{
				inputMode = value;

				menuItem_ColorTemperature.Checked = false;
				menuItem_Mired.Checked = false;
				menuItem_Hex.Checked = false;

				switch(inputMode)
				{
				case TypColorTempControlInputMode.Hex:
					menuItem_Hex.Checked = true;
					break;
				case TypColorTempControlInputMode.Mired:
					menuItem_Mired.Checked = true;
					break;
				default:
					menuItem_ColorTemperature.Checked = true;
					break;
				}

				DlgUpdate();
			}
		}

		public bool InputMask
		{
			get
			{
				return(inputMask);
			}
			set
			{
				inputMask = value;
			}
		}

		public bool InputMaskEnable
		{
			get
			{
				return(inputMaskEnable);
			}
			set
			{
				inputMaskEnable = value;

				// Disabling the mask also clears the mask flag, so text starting with M stops
				// meaning the mask.
				if(inputMaskEnable == false)
				{
					inputMask = false;
				}
			}
		}

		public UInt16 DefaultMired 
		{
			get
			{
				return(defaultMired);
			}
			set
			{
				defaultMired = value;
			}
		}

		public UInt16 MinMired 
		{
			get
			{
				return(minMired);
			}
			set
			{
				minMired = value;

				// Raising the minimum past the maximum pulls the maximum up with it. The current
				// value is then clamped again through Mired, which also sets the state to Value
				// and redraws.
				if(maxMired < minMired)
				{
					maxMired = minMired;
				}

				if(mired < minMired)
				{
					Mired = minMired;
				}
			}
		}

		public UInt16 MaxMired 
		{
			get
			{
				return(maxMired);
			}
			set
			{
				maxMired = value;

				if(minMired > maxMired)
				{
					minMired = maxMired;
				}

				if(mired > maxMired)
				{
					Mired = maxMired;
				}
			}
		}

		public ushort Mired
		{
			get
			{
				// Reading in a placeholder state has a side effect: it adopts defaultMired (400
				// unless changed), marks the state Value and redraws. Clear is not in this list,
				// so a cleared control still returns its last stored value.
				if((state == TypeColorTempState.Empty) || (state == TypeColorTempState.Invalid) || (state == TypeColorTempState.MultiPort))
				{
					state = TypeColorTempState.Value;
					mired = defaultMired;

					UpdateText();
				}

				return((ushort)Math.Round(mired, 0));
			}

			set 
			{
				state = TypeColorTempState.Value;

				// 0xFFFF skips the min/max clamp so the mask marker survives. Every other value is
				// limited, so with the default minimum of 1, setting 0 stores 1.
				if(value == 0xFFFF)
				{
					mired = value;
				}
				else
				{
					mired = (value < minMired) ? minMired : (value > maxMired) ? maxMired : value;
				}

				UpdateText();
			}
		}

		public int ColorTemperatur
		{
			get
			{
				return(1000000 / Mired);
			}

			set 
			{
				// Kelvin is limited to 16..1000000 and converted by integer division. For example,
				// 2500 K gives 400 mired, 3000 K gives 333 (truncated), and 16 K gives 62500,
				// which Mired then clamps to maxMired.
				int colorTemperatur = (value < 16) ? 16 : (value > 1000000) ? 1000000 : value;

				Mired = (ushort)(1000000 / colorTemperatur);
			}
		}

		// Simulate Ballast colorTempatureHigh register

		public byte High
		{
			get
			{
				return((byte)(Mired >> 8));
			}

			set
			{
				state = TypeColorTempState.Value;
				// The high byte alone sets the value without clamping; for example, 0x01 gives 256
				// mired, which Low later completes.
				mired = value << 8;

				UpdateText();
			}
		}

		public byte Dtr1
		{
			get
			{
				return(High);
			}

			set
			{
				High = value;
			}
		}

		// Simulate Ballast colorTempateLow register

		public byte Low
		{
			get
			{
				return((byte)(Mired & 0xFF));
			}

			set
			{
				state = TypeColorTempState.Value;

				// Low adds its byte to the current rounded value instead of replacing it, so it
				// has to follow High. High 0x01 then Low 0x90 gives 256 + 144 = 400, which Mired
				// then clamps.
				ushort low = (ushort)Math.Round(mired, 0);

				Mired = (ushort)(low + value);
			}
		}

		public byte Dtr
		{
			get
			{
				return(Low);
			}

			set
			{
				Low = value;
			}
		}

		public byte Dtr2
		{
			get
			{
				return(0);
			}

			set
			{
			}
		}

        private event EnterEventHandler m_OnKeyEnter;
        public event EnterEventHandler OnKeyEnter
        {
            add { m_OnKeyEnter += value; }
            remove { m_OnKeyEnter -= value; }
        }


        public void Clear()
		{
			state = TypeColorTempState.Clear;
			UpdateText();
		}

		public void Invalid()
		{
			state = TypeColorTempState.Invalid;
			UpdateText();
		}

		public void MultiPort()
		{
			state = TypeColorTempState.MultiPort;
			UpdateText();
		}

		/// <summary>
		/// Handles the high-register reply. Only a control still in the Empty state takes a value,
		/// and it then moves to SetHigh. Any later value or invalid reply switches to MultiPort,
		/// and timeouts change nothing.
		/// </summary>
		public void SetReplayHigh(TypeReply type, byte value)
		{
			switch(type)
			{
				case TypeReply.Value:
					if(state == TypeColorTempState.Empty)
					{
						High = value;
						state = TypeColorTempState.SetHigh;
					}
					else
					{
						MultiPort();
					}
					break;
				case TypeReply.Invalid:
					if(state == TypeColorTempState.Empty)
					{
						Invalid();
					}
					else
					{
						MultiPort();
					}
					break;
				case TypeReply.Timeout:
					break;
				default:
					break;
			}
		}

		public void SetReplayLow(TypeReply type, byte value)
		{
			switch(type)
			{
				case TypeReply.Value:
					// The low byte is taken only straight after a high byte. A low value that
					// arrives while the state is still Empty is ignored, and in any other state
					// the control shows MultiPort.
					if(state == TypeColorTempState.SetHigh)
					{
						Low = value;
					}
					else if(state != TypeColorTempState.Empty)
					{
						MultiPort();
					}
					break;
				case TypeReply.Invalid:
					if(state == TypeColorTempState.Empty)
					{
						Invalid();
					}
					else
					{
						MultiPort();
					}
					break;
				case TypeReply.Timeout:
					break;
				default:
					break;
			}
		}

		#region text methods

		private void text_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// In read-only mode every key is marked invalid, so KeyPress drops typed characters;
			// ParseText also refuses to run.
			if(readOnly == true)
			{
				invalidKey = true;
				return;
			}

			keyHit = true;
			invalidKey = false;

            // Return commits the text first and then raises OnKeyEnter, so handlers see the parsed
            // value. The key then falls through the filter below and is flagged, so KeyPress drops
            // the Return character.
            if (e.KeyCode == Keys.Return)
            {
                ParseText();

                if(m_OnKeyEnter != null)
                {
                    m_OnKeyEnter(this);
                }
			}

			// With masking on, the letters of "MASK" are let through so the user can type the mask
			// word.
			if(inputMask)
			{
				if( 
					(e.KeyCode == Keys.M) ||
					(e.KeyCode == Keys.A) ||
					(e.KeyCode == Keys.S) ||
					(e.KeyCode == Keys.K) 
					)
				{
					return;
				}
			}

			// Digits from the main row and the numeric keypad, plus Backspace, always pass.
			// KeyPress is raised only for character keys, so arrows and Delete still work even
			// though they reach the flag below.
			if(
				( (e.KeyValue >= 0x30) && (e.KeyValue <= 0x39)) || /* 0 - 9 */
				( (e.KeyValue >= 0x60) && (e.KeyValue <= 0x69)) || /* Num 0 - 9 */
				e.KeyCode == Keys.Back )
			{
				return;
			}

			else if(inputMode == TypColorTempControlInputMode.Hex)
			{
				if(((e.KeyValue >= 0x41) && (e.KeyValue <= 0x46)) ||/* A-F */
					e.KeyCode == Keys.X)
				{
					return;
				}
			}

			// Any other key is flagged here, and KeyPress then sets Handled so the character never
			// reaches the box.
			invalidKey = true;
		}

		private void text_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(invalidKey == true)
			{
				e.Handled = true;
			}
		}

		private void text_Leave(object sender, System.EventArgs e)
		{
			focus = false;

			ParseText();
		}

		private void text_Enter(object sender, System.EventArgs e)
		{
			focus = true;

			UpdateText();
		}

		/// <summary>
		/// A click commits pending input; keyHit limits this to clicks that follow a keystroke.
		/// </summary>
		private void text_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(keyHit == true)
			{
				ParseText();

				keyHit = false;
			}
		}

		private void ParseText()
		{
			if(readOnly == true)
			{
				return;
			}

			// An untouched placeholder (an empty box or the invalid text) is not parsed, so
			// entering and leaving the box does not replace it with the default.
			if(state == TypeColorTempState.Empty || state == TypeColorTempState.Invalid)
			{
				if((text.Text.Length == 0) || (text.Text == Resource.GetString("IDS_Invalid")))
				{
					return;
				}
			}

			 if(lastText == text.Text)
			{
				return;
			}

			string str = text.Text;

			int idx = 0;
			bool valid = false;
			bool special = false;

			// With masking on, any text that begins with m or M, such as "MASK", stores the 0xFFFF
			// marker and skips both numeric parsing and clamping.
			if(inputMask)
			{
				if((str.IndexOf('m') == 0) || (str.IndexOf('M') == 0))
				{
					mired = 0xFFFF;
					special = true;
				}
			}

			if(special == false)
			{
				bool ok = false;

				switch(inputMode)
				{
					case TypColorTempControlInputMode.ColorTemperature:
					{
						try
						{
							int ct = int.Parse(text.Text);

							// The division is done in double: "2700" gives 370.37. "0" gives
							// infinity, which is clamped to maxMired, and a negative entry gives a
							// negative value, which is clamped to minMired.
							double ml = 1000000.0 / ct;

							mired = (ml < minMired) ? minMired : (ml > maxMired) ? maxMired : ml;

							ok = true;
						}
						catch
						{
						}
					}
					break;
					case TypColorTempControlInputMode.Mired:
					{
						try
						{
							mired = int.Parse(text.Text);

							ok = true;
						}
						catch
						{
						}
					}
					break;
					case TypColorTempControlInputMode.Hex:
					{
						// The 0x prefix is optional and not case-sensitive; DlgUpdate writes it
						// back, for example 400 as "0x0190".
						if(str.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
						{
							idx = 2;
						}

						int ml = 0x0000;

						for(int n = idx; n < str.Length; n ++)
						{
							// A non-hex character is skipped: "1g" gives 0x1, while "0x190" gives
							// 400.
							if(!Uri.IsHexDigit(str[n]))
							{
								continue;
							}
							ml <<= 4;

							if((str[n] >= '0') && (str[n] <= '9'))
							{
								ml += str[n] - '0';

								ok = true;
							}
							else if((str[n] >= 'a') && (str[n] <= 'f'))
							{
								ml += str[n] - 'a';
								ml += 10;

								ok = true;
							}
							else if((str[n] >= 'A') && (str[n] <= 'F'))
							{
								ml += str[n] - 'A';
								ml += 10;

								ok = true;
							}
						}

						mired = ml;
					}
					break;
				}

				// Text that cannot be parsed (int.Parse throws, or no hex digit is found) falls
				// back to defaultMired. A parsed 0xFFFF, such as hex "FFFF", keeps the mask marker
				// unclamped.
				if (ok == false)
				{
					mired = defaultMired;
				}
				else if(mired != 0xFFFF)
				{
					mired = (mired < minMired) ? minMired : (mired > maxMired) ? maxMired : mired;
				}
			}

			state = TypeColorTempState.Value;

			UpdateText();
		}

		private void UpdateText()
		{
			// Reply setters may run off the UI thread; Invoke runs DlgUpdate on the thread that
			// owns the text box and waits for it to finish.
			if(text.InvokeRequired == true)
			{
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
			switch(state)
			{
				case TypeColorTempState.Clear:
				{
					text.Text = string.Empty;

					if(text.BackColor != _ClearTextBackColor)
					{
						text.BackColor = _ClearTextBackColor;
					}
				}
				break;
				case TypeColorTempState.Invalid:
				{
					text.Text = Resource.GetString("IDS_Invalid");

					if(text.BackColor != _ClearTextBackColor)
					{
						text.BackColor = _ClearTextBackColor;
					}
				}
				break;
				case TypeColorTempState.MultiPort:
				{
					text.Text = "Ports!";

					if(text.BackColor != _InvalidTextBackColor)
					{
						text.BackColor = _InvalidTextBackColor;
					}
				}
				break;
				case TypeColorTempState.SetHigh:
				case TypeColorTempState.Value:
				{
					if(text.BackColor != _TextBackColor)
					{
						text.BackColor = _TextBackColor;
					}

					// MASK appears only in the Value state with masking on. With masking off,
					// 0xFFFF is shown as a number, either 65535 mired or 15 K.
					if((state == TypeColorTempState.Value) && (mired == 0xFFFF) && (inputMask == true))
					{
						text.Text = "MASK";
					}
					else
					{
						int idx = 0;

						switch(inputMode)
						{
							case TypColorTempControlInputMode.ColorTemperature:
							{
								double ct = Math.Round((1000000 / mired), 0);

								// While the box has focus the unit suffix is left off, so the text
								// can be edited and parsed with int.Parse.
								if(focus == true)
								{
									text.Text = ct.ToString();
								}
								else
								{
									text.Text = ct.ToString() + " K";
								}
							}
							break;
							case TypColorTempControlInputMode.Mired:
							default:
							{
								idx = (int)Math.Round(mired, 0);

								if(focus == true)
								{
									text.Text = idx.ToString();
								}
								else
								{
									text.Text = idx.ToString() + " Mired";
								}
							}
							break;
							case TypColorTempControlInputMode.Hex:
							{
								idx = (int)Math.Round(mired, 0);
								text.Text = "0x" + idx.ToString("X4");
							}
							break;
						}

						// Places the caret after the last character so the user can keep typing.
						text.Select(text.Text.Length, 1);
					}
				}
				break;
			}

			// Recorded for every state, including Clear and Invalid, so ParseText can tell whether
			// the user has changed anything since the last redraw.
			lastText = text.Text;
		} 
		#endregion

		#region Context menu

		private void menuItem_ColorTemperature_Click(object sender, System.EventArgs e)
		{
			menuItem_ColorTemperature.Checked = true;
			menuItem_Mired.Checked = false;
			menuItem_Hex.Checked = false;

			inputMode = TypColorTempControlInputMode.ColorTemperature;

			DlgUpdate();
		}

		private void menuItem_Mired_Click(object sender, System.EventArgs e)
		{
			menuItem_ColorTemperature.Checked = false;
			menuItem_Mired.Checked = true;
			menuItem_Hex.Checked = false;

			inputMode = TypColorTempControlInputMode.Mired;

			DlgUpdate();
		}

		private void MenuItem_Hex_Click(object sender, System.EventArgs e)
		{
			menuItem_ColorTemperature.Checked = false;
			menuItem_Mired.Checked = false;
			menuItem_Hex.Checked = true;

			inputMode = TypColorTempControlInputMode.Hex;

			DlgUpdate();
		}

		/// <summary>
		/// CheckOnClick has already toggled the menu item, so its new checked state is copied into
		/// inputMask before redrawing.
		/// </summary>
		private void MenuItemMask_Click(object sender, System.EventArgs e)
		{
			inputMask = menuItem_Mask.Checked;
			DlgUpdate();
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing == true)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.text = new System.Windows.Forms.TextBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_ColorTemperature = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Mired = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Hex = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeperator = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_Mask = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// text
			// 
			this.text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.text.BackColor = System.Drawing.Color.White;
			this.text.ContextMenuStrip = this.contextMenuStrip;
			this.text.Location = new System.Drawing.Point(0, 0);
			this.text.Name = "text";
			this.text.Size = new System.Drawing.Size(76, 20);
			this.text.TabIndex = 1;
			this.text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.text.Enter += new System.EventHandler(this.text_Enter);
			this.text.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_MouseDown);
			this.text.Leave += new System.EventHandler(this.text_Leave);
			this.text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
			this.text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_KeyDown);
			// 
			// contextMenuStrip
			// 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_ColorTemperature,
            this.menuItem_Mired,
            this.menuItem_Hex,
            this.toolStripSeperator,
            this.menuItem_Mask});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(165, 98);
			// 
			// menuItem_ColorTemperature
			// 
			this.menuItem_ColorTemperature.CheckOnClick = true;
			this.menuItem_ColorTemperature.Name = "menuItem_ColorTemperature";
			this.menuItem_ColorTemperature.Size = new System.Drawing.Size(164, 22);
			this.menuItem_ColorTemperature.Text = "Color Temperature";
			this.menuItem_ColorTemperature.Click += new System.EventHandler(this.menuItem_ColorTemperature_Click);
			// 
			// menuItem_Mired
			// 
			this.menuItem_Mired.Name = "menuItem_Mired";
			this.menuItem_Mired.Size = new System.Drawing.Size(164, 22);
			this.menuItem_Mired.Text = "Mired";
			this.menuItem_Mired.Click += new System.EventHandler(this.menuItem_Mired_Click);
			// 
			// menuItem_Hex
			// 
			this.menuItem_Hex.CheckOnClick = true;
			this.menuItem_Hex.Name = "menuItem_Hex";
			this.menuItem_Hex.Size = new System.Drawing.Size(164, 22);
			this.menuItem_Hex.Text = "Hex";
			this.menuItem_Hex.Click += new System.EventHandler(this.MenuItem_Hex_Click);
			// 
			// toolStripSeperator
			// 
			this.toolStripSeperator.Name = "toolStripSeperator";
			this.toolStripSeperator.Size = new System.Drawing.Size(161, 6);
			// 
			// menuItem_Mask
			// 
			this.menuItem_Mask.CheckOnClick = true;
			this.menuItem_Mask.Name = "menuItem_Mask";
			this.menuItem_Mask.Size = new System.Drawing.Size(164, 22);
			this.menuItem_Mask.Text = "MASK";
			this.menuItem_Mask.Click += new System.EventHandler(this.MenuItemMask_Click);
			// 
			// ColorTempControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.text);
			this.MaximumSize = new System.Drawing.Size(150, 200);
			this.MinimumSize = new System.Drawing.Size(20, 20);
			this.Name = "ColorTempControl";
			this.Size = new System.Drawing.Size(76, 20);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
