/*
 * Wraps a single TextBox so a 16-bit value can be shown and edited as a color coordinate fraction,
 * a decimal number or a 0x-prefixed hex number, chosen from the text box's context menu. A state
 * field decides what the box shows: empty or the invalid resource text with the clear back color,
 * "Ports!" with the invalid back color, or the formatted value. Value and state changes redraw
 * through UpdateText, which marshals to the UI thread, while mode switches call DlgUpdate
 * directly. ParseText turns edited text back into the value on Enter, on leaving the box, or on a
 * click after typing. The value 65535 bypasses min/max clamping and is shown as "MASK" while the
 * mask option is on. SetReplayHigh has to be called before SetReplayLow so the two bytes are
 * assembled starting from a cleared state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Common.Controls
{
    		#region supported types
		/// <summary>
		/// Selects both how DlgUpdate formats the value and how ParseText reads typed text back;
		/// the same choice also decides which extra keys text_KeyDown lets through.
		/// </summary>
		public enum TypColorXYControlInputMode
		{
			/// <summary>
			/// Value shown as wert / 65535, rounded to three decimals, and typed as a fraction
			/// clamped to 0..1.
			/// </summary>
			ColorXY,
			/// <summary>
			/// Value shown and parsed as a plain unsigned 16-bit integer.
			/// </summary>
			Decimal,
			/// <summary>
			/// Value shown as "0x" plus four uppercase hex digits; when parsing, the prefix is
			/// optional.
			/// </summary>
			Hex,
		}

		#endregion

		///-------------------------------------------------------------------------------------------------
		/// <summary>   A color coordinate control. </summary>
		///-------------------------------------------------------------------------------------------------

		public class ColorXYControl : System.Windows.Forms.UserControl
		{
		/// <summary>
		/// Set by text_KeyDown and read by text_KeyPress, which swallows the character of a key
		/// that was rejected.
		/// </summary>
		private bool invalidKey;
		/// <summary>
		/// Set on any key press in an editable box; text_MouseDown uses it to parse once after
		/// typing and then resets it.
		/// </summary>
		private bool keyHit;
		/// <summary>
		/// Current display state; Clear, Invalid and MultiPort hide the value, and SetHigh marks a
		/// value whose high byte has arrived but whose low byte is still pending.
		/// </summary>
		private TypeColorXYState state;
		private bool readOnly;
		/// <summary>
		/// Text last written by DlgUpdate; ParseText parses only when the box text differs from it,
		/// so focus changes without edits keep the current state.
		/// </summary>
		private string lastText = String.Empty;
		private Color textBackColor = Color.White;
		/// <summary>
		/// Used as the back color for both the Clear and the Invalid states.
		/// </summary>
		private Color clearTextBackColor = Color.DarkGray;
		/// <summary>
		/// Used as the back color for the MultiPort state.
		/// </summary>
		private Color invalidTextBackColor = Color.LightBlue;
		private ushort minWert;
		private ushort wert;
		private TypColorXYControlInputMode inputMode = TypColorXYControlInputMode.ColorXY;
		private bool inputMask = true;
		private bool inputMaskEnable = true;
		/// <summary>
		/// Value committed when the text cannot be parsed, or when Wert is read while no value is
		/// shown.
		/// </summary>
		private ushort defaultWert = 32768;
        /// <summary>
        /// One below 65535, so ordinary values are clamped below the mask value that Wert and
        /// ParseText let through unclamped.
        /// </summary>
        private ushort maxWert = 65534;


			#region ctor/dtor

			///-------------------------------------------------------------------------------------------------
			/// <summary>   Default constructor. </summary>
			///-------------------------------------------------------------------------------------------------

			public ColorXYControl()
		{
			// Builds the text box and its context menu; DlgUpdate is not run here, so the box
			// keeps the designer's empty text until a value or state is set.
			InitializeComponent();
		}

		#endregion
		#region properties

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the text back. </summary>
		///
		/// <value> The color of the text back. </value>
		///-------------------------------------------------------------------------------------------------

		public Color TextBackColor
		{
			get
			{
				return this.textBackColor;
			}
			set
			{
				this.textBackColor = value;
				// Applied straight to the box; DlgUpdate re-applies it only in the SetHigh and
				// Value states.
				this.text.BackColor = value;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the clear text back. </summary>
		///
		/// <value> The color of the clear text back. </value>
		///-------------------------------------------------------------------------------------------------

		[Browsable(false)]
		public Color ClearTextBackColor
		{
			get
			{
				return this.clearTextBackColor;
			}
			set
			{
				this.clearTextBackColor = value;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the color of the invalid text back. </summary>
		///
		/// <value> The color of the invalid text back. </value>
		///-------------------------------------------------------------------------------------------------

		[Browsable(false)]
		public Color InvalidTextBackColor
		{
			get
			{
				return this.invalidTextBackColor;
			}
			set
			{
				this.invalidTextBackColor = value;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets a value indicating whether this object is read only. </summary>
		///
		/// <value> true if this object is read only, false if not. </value>
		///-------------------------------------------------------------------------------------------------

		public bool ReadOnly
		{
			get
			{
				return this.readOnly;
			}
			set
			{
				// Only stored; text_KeyDown rejects every key and ParseText does nothing while it
				// is true, but the value can still be changed from code.
				this.readOnly = value;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the input mode. </summary>
		///
		/// <value> The input mode. </value>
		///-------------------------------------------------------------------------------------------------

		public TypColorXYControlInputMode InputMode
		{
			get
			{
				return this.inputMode;
			}
			set
			{
				// Keeps the three format menu items mutually exclusive and redraws immediately,
				// the same as clicking the menu; any unknown mode checks the color coordinate
				// item.
				this.inputMode = value;
				this.menuItem_ColorXY.Checked = false;
				this.menuItem_Decimal.Checked = false;
				this.menuItem_Hex.Checked = false;
				switch (this.inputMode)
				{
					case TypColorXYControlInputMode.Decimal:
						{
							this.menuItem_Decimal.Checked = true;
							break;
						}
					case TypColorXYControlInputMode.Hex:
						{
							this.menuItem_Hex.Checked = true;
							break;
						}
					default:
						{
							this.menuItem_ColorXY.Checked = true;
							break;
						}
				}
				DlgUpdate();
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets a value indicating whether the input mask. </summary>
		///
		/// <value> true if input mask, false if not. </value>
		///-------------------------------------------------------------------------------------------------

		public bool InputMask
		{
			get
			{
				return this.inputMask;
			}
			set
			{
				// Stored without regard to InputMaskEnable and without updating the Mask menu
				// item's check mark.
				this.inputMask = value;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets a value indicating whether the input mask enable. </summary>
		///
		/// <value> true if input mask enable, false if not. </value>
		///-------------------------------------------------------------------------------------------------

		public bool InputMaskEnable
		{
			get
			{
				return this.inputMaskEnable;
			}
			set
			{
				this.inputMaskEnable = value;
				// Disabling turns the mask off as well; enabling again leaves inputMask as it is.
				if (!this.inputMaskEnable)
				{
					this.inputMask = false;
				}
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the default wert. </summary>
		///
		/// <value> The default wert. </value>
		///-------------------------------------------------------------------------------------------------

		public ushort DefaultWert
		{
			get
			{
				return this.defaultWert;
			}
			set
			{
				this.defaultWert = value;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the minimum wert. </summary>
		///
		/// <value> The minimum wert. </value>
		///-------------------------------------------------------------------------------------------------

		public ushort MinWert
		{
			get
			{
				return this.minWert;
			}
			set
			{
				// Keeps min <= max by pushing max up, then pulls the current value up through the
				// Wert setter, which also switches the state to Value and redraws; e.g. MinWert =
				// 100 with wert 50 gives Wert 100.
				this.minWert = value;
				if (this.maxWert < this.minWert)
				{
					this.maxWert = this.minWert;
				}
				if (this.wert < this.minWert)
				{
					this.Wert = this.minWert;
				}
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the maximum wert. </summary>
		///
		/// <value> The maximum wert. </value>
		///-------------------------------------------------------------------------------------------------

		public ushort MaxWert
		{
			get
			{
				return this.maxWert;
			}
			set
			{
				// Mirror of MinWert: pulls min down to the new max and clamps the current value,
				// so a stored 65535 is also lowered once max is below it.
				this.maxWert = value;
				if (this.minWert > this.maxWert)
				{
					this.minWert = this.maxWert;
				}
				if (this.wert > this.maxWert)
				{
					this.Wert = this.maxWert;
				}
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the wert. </summary>
		///
		/// <value> The wert. </value>
		///-------------------------------------------------------------------------------------------------

		public ushort Wert
		{
			get
			{
				// Reading the value while nothing is displayed commits defaultWert, sets the state
				// to Value and redraws, so High, Low and ColorXY reads have the same side effect.
				if ((this.state == TypeColorXYState.Clear) || (this.state == TypeColorXYState.Invalid)
					|| (this.state == TypeColorXYState.MultiPort))
				{
					this.state = TypeColorXYState.Value;
					this.wert = this.defaultWert;
					UpdateText();
				}
				return this.wert;
			}
			set
			{
				this.state = TypeColorXYState.Value;
				// 65535 is stored as is, even above MaxWert; every other value is clamped to
				// [minWert, maxWert], e.g. 70 with min 100 becomes 100.
				if (value == 65535)
				{
					this.wert = value;
				}
				else
				{
					this.wert = (value < this.minWert) ? this.minWert : ((value > this.maxWert) ? this.maxWert : value);
				}
				UpdateText();
			}
		}

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Gets or sets the color coordinate X and Y. </summary>
    ///
    /// <value> The color coordinate X and Y. </value>
    ///-------------------------------------------------------------------------------------------------

    public double ColorXY
    {
      get
      {
        // Reads the field directly, so the state is not changed; e.g. 32768 / 65535 = 0.50000763
        // is shown as 0.5.
        return Math.Round((double)this.wert / 65535, 3);
      }
      set
      {
          // Clamped to 0..1, then scaled and truncated by the cast: 0.5 gives 32767, and 1 gives
          // 65535, which the Wert setter keeps as the mask value.
          if (value < 0) value = 0;
          if (value > 1) value = 1;
        this.Wert = (ushort)(value * 65535);
      }
    }

    ///-------------------------------------------------------------------------------------------------
    /// <summary>   Gets or sets the high. </summary>
    ///
    /// <value> The high. </value>
    ///-------------------------------------------------------------------------------------------------

    public byte High
		{
			get
			{
				// Goes through the Wert getter, so reading it in Clear, Invalid or MultiPort first
				// replaces the value with defaultWert.
				return (byte)(this.Wert >> 8);
			}
			set
			{
				this.state = TypeColorXYState.Value;
				// Sets the high byte and zeroes the low byte without clamping, e.g. 0x12 gives
				// 0x1200; Low then adds its byte to this.
				this.wert = (ushort)(value << 8);
				UpdateText();
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the first data transfer register. </summary>
		///
		/// <value> The dtr 1. </value>
		///-------------------------------------------------------------------------------------------------

		public byte Dtr1
		{
			get
			{
				// Same value and side effects as High.
				return this.High;
			}
			set
			{
				this.High = value;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the low. </summary>
		///
		/// <value> The low. </value>
		///-------------------------------------------------------------------------------------------------

		public byte Low
		{
			get
			{
				// Goes through the Wert getter, with the same reset to defaultWert in the
				// non-value states.
				return (byte)(this.Wert & 0x0ff);
			}
			set
			{
				this.state = TypeColorXYState.Value;
				// Adds the byte to the current value instead of replacing the low byte, so it
				// relies on High having left the low byte at zero: High 0x12 then Low 0x34 gives
				// 0x1234, which the Wert setter then clamps.
				this.Wert = (ushort)(this.wert + value);
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Gets or sets the data transfer register. </summary>
		///
		/// <value> The dtr. </value>
		///-------------------------------------------------------------------------------------------------

		public byte Dtr
		{
			get
			{
				// Same value and side effects as Low.
				return this.Low;
			}
			set
			{
				this.Low = value;
			}
		}

		#endregion
		#region events

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Event queue for all listeners interested in OnKeyEnter events. </summary>
		///-------------------------------------------------------------------------------------------------

		public event EnterEventHandler OnKeyEnter;

		#endregion
		#region public

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Clears this object to its blank/initial state. </summary>
		///-------------------------------------------------------------------------------------------------

		public void Clear()
		{
			// Only the state changes; wert is kept, so a later Wert read still replaces it with
			// defaultWert.
			this.state = TypeColorXYState.Clear;
			UpdateText();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Invalids this object. </summary>
		///-------------------------------------------------------------------------------------------------

		public void Invalid()
		{
			this.state = TypeColorXYState.Invalid;
			UpdateText();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Multi port. </summary>
		///-------------------------------------------------------------------------------------------------

		public void MultiPort()
		{
			// Shown when replies do not arrive in the order expected by SetReplayHigh and
			// SetReplayLow.
			this.state = TypeColorXYState.MultiPort;
			UpdateText();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Sets the replay high. </summary>
		///
		/// <param name="type">     The type. </param>
		/// <param name="value">    The value. </param>
		///-------------------------------------------------------------------------------------------------

		public void SetReplayHigh(TypeReply type, byte value)
		{
			// A Value reply is taken only from the Clear state and moves the control to SetHigh;
			// any other state means a second reply arrived and shows MultiPort. A Timeout reply
			// leaves everything unchanged.
			switch (type)
			{
				case TypeReply.Value:
					{
						if (this.state == TypeColorXYState.Clear)
						{
							// High sets the state to Value through its setter, so SetHigh has to
							// be assigned after it; swapping the two lines would lose the
							// pending-low marker.
							this.High = value;
							this.state = TypeColorXYState.SetHigh;
						}
						else
						{
							MultiPort();
						}
						break;
					}
				case TypeReply.Invalid:
					{
						// An Invalid reply on a cleared control shows the invalid text; on any
						// other state it is treated like a clashing reply.
						if (this.state == TypeColorXYState.Clear)
						{
							Invalid();
						}
						else
						{
							MultiPort();
						}
						break;
					}
				case TypeReply.Timeout:
					{
						break;
					}
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Sets the replay low. </summary>
		///
		/// <param name="type">     The type. </param>
		/// <param name="value">    The value. </param>
		///-------------------------------------------------------------------------------------------------

		public void SetReplayLow(TypeReply type, byte value)
		{
			// Completes the pair started by SetReplayHigh: only the SetHigh state accepts the low
			// byte, and the Low setter then leaves the state at Value.
			switch (type)
			{
				case TypeReply.Value:
					{
						if (this.state == TypeColorXYState.SetHigh)
						{
							this.Low = value;
						}
						else
						{
							MultiPort();
						}
						break;
					}
				case TypeReply.Invalid:
					{
						// Checks Clear instead of SetHigh, so an Invalid low reply after a valid
						// high reply shows MultiPort.
						if (this.state == TypeColorXYState.Clear)
						{
							Invalid();
						}
						else
						{
							MultiPort();
						}
						break;
					}
				case TypeReply.Timeout:
					{
						break;
					}
			}
		}

		#endregion
		#region private 

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Text key down. </summary>
		///-------------------------------------------------------------------------------------------------

		private void text_KeyDown(object sender,
			System.Windows.Forms.KeyEventArgs e)
		{
			// While read-only every key is marked invalid, so KeyPress swallows all typed
			// characters.
			if (this.readOnly)
			{
				this.invalidKey = true;
			}
			else
			{
				this.keyHit = true;
				this.invalidKey = false;
				// The text is parsed before listeners are notified, so OnKeyEnter handlers see the
				// committed value.
				if (e.KeyCode == System.Windows.Forms.Keys.Enter)
				{
					ParseText();
          // Raised only when at least one handler is attached.
          this.OnKeyEnter?.Invoke(this);
				}
				// With the mask on, M, A, S and K stay allowed so "MASK" can be typed; any text
				// starting with m is then read as the mask value.
				if (this.inputMask
					&& ((e.KeyCode == Keys.M) || (e.KeyCode == Keys.A) || (e.KeyCode == Keys.S) || (e.KeyCode == Keys.K)))
				{
					// do nothing, we want to keep the keyCode
				}
				else
				{
					// Digits and Backspace are allowed in every mode; all other keys, Enter
					// included, fall through to the mode checks.
					if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9))
						|| ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9))
						|| (e.KeyCode == Keys.Back)
						)
					{
						// allow 0-9 input
					}
					else
					{
						// Hex mode also allows A-F and X so a typed "0x" prefix and letter digits
						// pass.
						if ((this.inputMode == TypColorXYControlInputMode.Hex)
							&& (((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.F)) || (e.KeyCode == Keys.X)))
						{
							// allow hex digits
						}
            else if ((this.inputMode == TypColorXYControlInputMode.ColorXY)
              && ((e.KeyCode == Keys.OemPeriod) || (e.KeyCode == Keys.Oemcomma)))
            {
              // allow decimal separator
            }
            else
            {
							// A rejected key only flags the following KeyPress; keys that produce
							// no character are not affected by this.
							this.invalidKey = true;
						}
					}
				}
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Text key press. </summary>
		///-------------------------------------------------------------------------------------------------

		private void text_KeyPress(object sender,
			System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.invalidKey)
			{
				// Marking the event handled stops the character from reaching the text box.
				e.Handled = true;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Text leave. </summary>
		///-------------------------------------------------------------------------------------------------

		private void text_Leave(object sender,
			System.EventArgs e)
		{
			// Leaving the box commits whatever was typed, even without Enter.
			ParseText();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Text enter. </summary>
		///-------------------------------------------------------------------------------------------------

		private void text_Enter(object sender,
			System.EventArgs e)
		{
			// Redraws on entry so the text shows the current value and the caret is placed at its
			// end.
			UpdateText();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Text mouse down. </summary>
		///-------------------------------------------------------------------------------------------------

		private void text_MouseDown(object sender,
			System.Windows.Forms.MouseEventArgs e)
		{
			if (this.keyHit)
			{
				// Parses once when the box is clicked after typing, then clears the flag so
				// further clicks do not parse again.
				ParseText();
				this.keyHit = false;
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Parse text. </summary>
		///-------------------------------------------------------------------------------------------------

		private void ParseText()
		{
			if (!this.readOnly)
			{
				// A box still empty or still showing the invalid text while in Clear or Invalid
				// stays in that state instead of being turned into defaultWert.
				if (((this.state == TypeColorXYState.Clear) || (this.state == TypeColorXYState.Invalid))
					&& ((this.text.Text.Length == 0) || (this.text.Text == Resource.GetString("IDS_Invalid"))))
				{
					// keep cleared
				}
				else
				{
					// Unchanged text is not parsed, so "Ports!" or "MASK" survive focus changes
					// and the state stays as it is.
					if (this.lastText != this.text.Text)
					{
						string str = this.text.Text;
						ushort start = 0;
						bool parsed = false;
						if (this.inputMask)
						{
							// Only a leading m or M counts, e.g. "MASK" or "m"; the result is
							// 65535 with no clamping.
							if ((str.IndexOf('m') == 0) || (str.IndexOf('M') == 0))
							{
								this.wert = 65535;
								parsed = true;
							}
						}
						if (!parsed)
						{
							bool valid = false;
							switch (this.inputMode)
							{
								case TypColorXYControlInputMode.Decimal:
									{
										try
										{
											// Text that is not a whole number or lies outside
											// 0..65535 throws, leaves valid false and so falls
											// back to defaultWert.
											this.wert = UInt16.Parse(this.text.Text);
											valid = true;
										}
										catch
										{ }
										break;
									}
								case TypColorXYControlInputMode.ColorXY:
									{
										try
										{
											// Parsed with the current culture settings; the value
											// is clamped to 0..1 and then truncated to 16 bits, so
											// "1" gives 65535, the mask value.
											var value = double.Parse(this.text.Text);
                      if (value < 0) value = 0;
                      if (value > 1) value = 1;
											this.wert = (ushort)(value * 65535);
											valid = true;
										}
										catch
										{ }
										break;
									}
								case TypColorXYControlInputMode.Hex:
									{
										// The prefix is skipped only at the very start; after it,
										// every character that is not a hex digit is ignored.
										if (str.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
										{
											start = 2;
										}
										int hexWert = 0;
										for (int i = start; i < str.Length; i++)
										{
											if (!Uri.IsHexDigit(str[i]))
											{
												continue;
											}
											// Each hex digit shifts in four bits, e.g. "0x1A2"
											// goes 0x1, 0x1A, 0x1A2 = 418.
											hexWert <<= 4;
											if ((str[i] >= '0') && (str[i] <= '9'))
											{
												hexWert += str[i] - '0';
												valid = true;
											}
											else if ((str[i] >= 'a') && (str[i] <= 'f'))
											{
												hexWert += str[i] - 'a';
												hexWert += 10;
												valid = true;
											}
											else if ((str[i] >= 'A') && (str[i] <= 'F'))
											{
												hexWert += str[i] - 'A';
												hexWert += 10;
												valid = true;
											}
										}
										// The cast keeps only the low 16 bits, so "12345" becomes
										// 0x2345; valid stays false when no digit was found, e.g.
										// for "0x".
										this.wert = (ushort)hexWert;
										break;
									}
							}

							if (!valid)
							{
								// Unparsable text is replaced by the default value.
								wert = defaultWert;
							}
							else
							{
                if (wert != 65535)
                {
                    // Parsed values are clamped like the Wert setter does it, except for 65535,
                    // which is kept as the mask value.
                    wert = (wert < minWert) ? minWert : ((wert > maxWert) ? maxWert : wert);
                }
							}
						}
						// Every parse that gets this far leaves the control in the Value state,
						// even if it was Clear, Invalid or MultiPort before.
						this.state = TypeColorXYState.Value;
						UpdateText();
					}
				}
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Updates the text. </summary>
		///-------------------------------------------------------------------------------------------------

		private void UpdateText()
		{
			// State can be changed from threads other than the UI thread, e.g. by replies; Invoke
			// runs DlgUpdate on the control's thread and waits for it to finish.
			if (this.text.InvokeRequired)
			{
				TypeDlgUpdate dlgUpdate = new TypeDlgUpdate(DlgUpdate);
				this.Invoke(dlgUpdate, null);
			}
			else
			{
				DlgUpdate();
			}
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Dialogue update. </summary>
		///-------------------------------------------------------------------------------------------------

		private void DlgUpdate()
		{
			switch (this.state)
			{
				case TypeColorXYState.Clear:
					this.text.Text = String.Empty;
					// The back color is assigned only when it differs, so it is not set again on
					// every redraw.
					if (this.text.BackColor != this.clearTextBackColor)
					{
						this.text.BackColor = this.clearTextBackColor;
					}
					break;
				case TypeColorXYState.Invalid:
					this.text.Text = Resource.GetString("IDS_Invalid");
					if (this.text.BackColor != this.clearTextBackColor)
					{
						this.text.BackColor = this.clearTextBackColor;
					}
					break;
				case TypeColorXYState.MultiPort:
					this.text.Text = "Ports!";
					if (this.text.BackColor != this.invalidTextBackColor)
					{
						this.text.BackColor = this.invalidTextBackColor;
					}
					break;
				case TypeColorXYState.SetHigh:
				case TypeColorXYState.Value:
					{
						if (this.text.BackColor != this.textBackColor)
						{
							this.text.BackColor = this.textBackColor;
						}
						// SetHigh always shows the number, even when the partial value is 65535,
						// so MASK appears only for a completed value.
						if ((this.state == TypeColorXYState.Value) && (this.wert == 65535) && this.inputMask)
						{
							this.text.Text = "MASK";
						}
						else
						{
							switch (this.inputMode)
							{
								case TypColorXYControlInputMode.Decimal:
									{
										this.text.Text = this.wert.ToString();
										break;
									}
                                case TypColorXYControlInputMode.ColorXY:
                                    {
                                        this.text.Text = this.ColorXY.ToString();
                                        break;
                                    }
								case TypColorXYControlInputMode.Hex:
									{
										this.text.Text = "0x" + this.wert.ToString("X4");
										break;
									}
							}
							// Moves the caret to the end of the new text.
							this.text.Select(this.text.Text.Length, 1);
						}
						break;
					}
			}
			// Recorded for every state so ParseText can tell typed edits apart from text the
			// control wrote itself.
			this.lastText = this.text.Text;
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Menu item color coordinate click. </summary>
		///-------------------------------------------------------------------------------------------------

		private void menuItem_ColorXY_Click(object sender,
			EventArgs e)
		{
			// Same result as setting InputMode to ColorXY: one check mark, then redraw in the new
			// format.
			this.menuItem_ColorXY.Checked = true;
			this.menuItem_Decimal.Checked = false;
			this.menuItem_Hex.Checked = false;
			this.inputMode = TypColorXYControlInputMode.ColorXY;
			DlgUpdate();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Menu item decimal click. </summary>
		///-------------------------------------------------------------------------------------------------

		private void menuItem_Decimal_Click(object sender,
			EventArgs e)
		{
			this.menuItem_ColorXY.Checked = false;
			this.menuItem_Decimal.Checked = true;
			this.menuItem_Hex.Checked = false;
			this.inputMode = TypColorXYControlInputMode.Decimal;
			DlgUpdate();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Menu item hexadecimal click. </summary>
		///-------------------------------------------------------------------------------------------------

		private void MenuItem_Hex_Click(object sender,
			EventArgs e)
		{
			this.menuItem_ColorXY.Checked = false;
			this.menuItem_Decimal.Checked = false;
			this.menuItem_Hex.Checked = true;
			this.inputMode = TypColorXYControlInputMode.Hex;
			DlgUpdate();
		}

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Menu item mask click. </summary>
		///-------------------------------------------------------------------------------------------------

		private void MenuItemMask_Click(object sender,
			EventArgs e)
		{
			// CheckOnClick has already toggled the item, so its Checked value is the new mask
			// setting; this does not check InputMaskEnable.
			this.inputMask = this.menuItem_Mask.Checked;
			DlgUpdate();
		}

		#endregion
		#region dispose/ form designer code

		///-------------------------------------------------------------------------------------------------
		/// <summary>   Releases the unmanaged resources used by the System.Windows.Forms.UserControl and optionally releases the managed resources. </summary>
		///
		/// <param name="disposing">    true to release both managed and unmanaged resources; false to release only unmanaged resources. </param>
		///-------------------------------------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			// Managed components are only released on an explicit dispose, not when called from a
			// finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			this.text = new System.Windows.Forms.TextBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_ColorXY = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Decimal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Hex = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeperator = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_Mask = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// text
			// 
			this.text.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.text.BackColor = System.Drawing.Color.White;
			this.text.ContextMenuStrip = this.contextMenuStrip;
			this.text.Location = new System.Drawing.Point(0, 0);
			this.text.Name = "text";
			this.text.Size = new System.Drawing.Size(85, 20);
			this.text.TabIndex = 1;
			this.text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_KeyDown);
			this.text.Leave += new System.EventHandler(this.text_Leave);
			this.text.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_MouseDown);
			this.text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
			this.text.Enter += new System.EventHandler(this.text_Enter);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_ColorXY,
            this.menuItem_Decimal,
            this.menuItem_Hex,
            this.toolStripSeperator,
            this.menuItem_Mask});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(167, 98);
			// 
			// menuItem_ColorXY
			// 
			this.menuItem_ColorXY.CheckOnClick = true;
			this.menuItem_ColorXY.Name = "menuItem_ColorXY";
			this.menuItem_ColorXY.Size = new System.Drawing.Size(166, 22);
			this.menuItem_ColorXY.Text = "Color Coordinate";
			this.menuItem_ColorXY.Click += new System.EventHandler(this.menuItem_ColorXY_Click);
			// 
			// menuItem_Decimal
			// 
			this.menuItem_Decimal.Name = "menuItem_Decimal";
			this.menuItem_Decimal.Size = new System.Drawing.Size(166, 22);
			this.menuItem_Decimal.Text = "Decimal";
			this.menuItem_Decimal.Click += new System.EventHandler(this.menuItem_Decimal_Click);
			// 
			// menuItem_Hex
			// 
			this.menuItem_Hex.CheckOnClick = true;
			this.menuItem_Hex.Name = "menuItem_Hex";
			this.menuItem_Hex.Size = new System.Drawing.Size(166, 22);
			this.menuItem_Hex.Text = "Hex";
			this.menuItem_Hex.Click += new System.EventHandler(this.MenuItem_Hex_Click);
			// 
			// toolStripSeperator
			// 
			this.toolStripSeperator.Name = "toolStripSeperator";
			this.toolStripSeperator.Size = new System.Drawing.Size(163, 6);
			// 
			// menuItem_Mask
			// 
			this.menuItem_Mask.CheckOnClick = true;
			this.menuItem_Mask.Name = "menuItem_Mask";
			this.menuItem_Mask.Size = new System.Drawing.Size(166, 22);
			this.menuItem_Mask.Text = "MASK";
			this.menuItem_Mask.Click += new System.EventHandler(this.MenuItemMask_Click);
			// 
			// ColorXYControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.text);
			this.MaximumSize = new System.Drawing.Size(150, 200);
			this.MinimumSize = new System.Drawing.Size(20, 20);
			this.Name = "ColorXYControl";
			this.Size = new System.Drawing.Size(85, 21);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
		#region member variables

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The components. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.ComponentModel.IContainer components;

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The text. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.Windows.Forms.TextBox text;

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The context menu strip. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The item color coordinate. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.Windows.Forms.ToolStripMenuItem menuItem_ColorXY;

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The item hexadecimal. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.Windows.Forms.ToolStripMenuItem menuItem_Hex;

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The tool strip separator. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.Windows.Forms.ToolStripSeparator toolStripSeperator;

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The item mask. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.Windows.Forms.ToolStripMenuItem menuItem_Mask;

		///-------------------------------------------------------------------------------------------------
		/// <summary>   The item decimal. </summary>
		///-------------------------------------------------------------------------------------------------

		private System.Windows.Forms.ToolStripMenuItem menuItem_Decimal;

		#endregion
		#region supported types

		///-------------------------------------------------------------------------------------------------
		///  A type dialogue update.
    ///-------------------------------------------------------------------------------------------------

    private delegate void TypeDlgUpdate();
    #endregion
  }
}
