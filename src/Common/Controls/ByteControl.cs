/*
 * Lets the user edit one byte in a single text box, shown and parsed as decimal, hex, binary, a
 * level percentage, a short address, a fade time or a fade rate chosen from a context menu. The
 * byte lives in wert together with a state that decides whether the box shows a number, a
 * min...max range, or an empty, invalid, unknown or "Ports!" placeholder. Every change of value,
 * state, mode or mask ends in UpdateText or DlgUpdate, which rebuild the text and raise
 * OnWertChange. Typing is filtered in KeyDown and KeyPress, then turned back into wert by
 * ParseText on Enter, on leaving the box, or on a click after typing. Calls made from other
 * threads are moved to the UI thread with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;

namespace Common.Controls
{
	/// <summary>
	/// Handler type for OnWertChange; it receives the control and the stored byte.
	/// </summary>
	public delegate void WertByteChangeEventHandler(object sender, byte wert);

	public class ByteControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Delegate types used with Invoke so that SetVisible and UpdateText do their work on the
		/// thread that owns the control.
		/// </summary>
		private delegate void TypeDlgVisible(bool flag);
		private delegate void TypeDlgUpdate();

		/// <summary>
		/// text_KeyDown sets this for a key the current mode does not accept; text_KeyPress then
		/// marks the character handled, so it never reaches the box.
		/// </summary>
		private bool invalidKey = false;
		/// <summary>
		/// Records typing since the last parse, so that a later mouse click into the box commits
		/// the typed text once.
		/// </summary>
		private bool keyHit = false;

		/// <summary>
		/// When true, the Clear, Invalid and Unknown states keep the normal background and enable
		/// the box; when false, they use ClearTextBackColor.
		/// </summary>
		public bool inputValid = false;

		/// <summary>
		/// Text last written by DlgUpdate. ParseText skips reparsing while the box still shows
		/// exactly this text, so formatted output such as a range or a percentage is not read back
		/// in.
		/// </summary>
		private string lastText = string.Empty;

		/// <summary>
		/// Current display and parse mode, and the set of modes the menu offers; InputMode falls
		/// back to Decimal for a mode outside the filter.
		/// </summary>
		private TypByteFormatInputMode inputMode = TypByteFormatInputMode.Decimal;
		private TypByteFormatInputFilter inputFilter = TypByteFormatInputFilter.DecimalHexBinary;

		/// <summary>
		/// inputMask shows 255 as the mask word and lets m or M be typed for it; inputMaskEnable
		/// controls whether the menu offers that switch at all.
		/// </summary>
		private bool inputMask = true;
		private bool inputMaskEnable = true;
		private bool ignoreInvalidValues = false;
		private bool readOnly = false;
		private bool startWithOne = false;
		private bool showDisableForMask = false;
		private byte defaultWert = 0;

		private System.Drawing.Color textBackColor = System.Drawing.Color.White;
		private System.Drawing.Color clearTextBackColor = System.Drawing.Color.DarkGray;
		private System.Drawing.Color invalidTextBackColor = System.Drawing.Color.LightBlue;

		private byte maxWert = 255;
		private byte minWert = 0;
		private byte wert = 0;
		/// <summary>
		/// Range shown in the Range state. DlgUpdate reads it only in that state, and SetValueRange
		/// sets it to null for every other state.
		/// </summary>
		private ValueRange valueRange;

		public OptionControlHelper optionControlHelper;

		private bool validEnable = false;
		private bool valid = false;
		private bool showInvalid = false;

		/// <summary>
		/// Selects whether the mode is taken from shared option data through OptionControlHelper.
		/// </summary>
		private TypeChangeByOption changeByOption = TypeChangeByOption.nothing;
		public enum TypeChangeByOption
		{
			nothing,
			byteControlLevelShow
		} 

		/// <summary>
		/// Decides what DlgUpdate shows. Value and Range show wert or the range; the other states
		/// show a placeholder and leave wert as it is.
		/// </summary>
		private TypeByteState state;

		/// <summary>
		/// Raised at the end of every DlgUpdate with the current wert, in placeholder states as
		/// well, so handlers can receive repeated or unchanged values.
		/// </summary>
		private event WertByteChangeEventHandler m_OnWertChange;

		public event WertByteChangeEventHandler OnWertChange
		{
			add	{ m_OnWertChange += value; }
			remove { m_OnWertChange -= value; }
		}

		//*** Key Enter Event **********************
		private event EnterEventHandler m_OnKeyEnter;

		public event EnterEventHandler OnKeyEnter
		{
			add{ m_OnKeyEnter += value;}
			remove { m_OnKeyEnter -= value;}
		}
		//*** Key Enter Event **********************

		public ByteControl()
		{
			InitializeComponent();
			// Starts at the lower bound, which is 0 at this point.
			wert = minWert;
		}

		[Browsable(true)]
		[DisplayName("Ignore invalid input values")]
		public bool IgnoreInvalidValues
		{
			get
			{
				return ignoreInvalidValues;
			}
			set
			{
				ignoreInvalidValues = value;
			}
		}

		#region BackColor
		public System.Drawing.Color TextBackColor
		{
			get
			{
				return textBackColor;
			}
			set
			{
				textBackColor =	value;
				// Applied at once; DlgUpdate also restores this colour whenever a number is shown.
				this.text.BackColor = value;
			}
		}

		/// <summary>
		/// Background for the Clear, Invalid and Unknown states while inputValid is false.
		/// </summary>
		[Browsable(false)]
		public System.Drawing.Color ClearTextBackColor
		{
			get
			{
				return clearTextBackColor;
			}
			set
			{
				clearTextBackColor = value;
			}
		}

		/// <summary>
		/// Background used in the MultiPort state, when the box shows "Ports!".
		/// </summary>
		[Browsable(false)]
		public System.Drawing.Color InvalidTextBackColor
		{
			get
			{
				return invalidTextBackColor;
			}
			set
			{
				invalidTextBackColor = value;
			}
		}

		#endregion

		#region Visible und ReadOnly
		/// <summary>
		/// Read by text_KeyDown and ParseText. While it is true, every key is suppressed and typed
		/// text is never parsed, but setters still change the value.
		/// </summary>
		public bool ReadOnly
		{
			get
			{
				return readOnly;
			}
			set
			{
				readOnly = value;
			}
		}

		/// <summary>
		/// Shifts Address mode by one in both directions: with it set, typing 0a06 stores
		/// (5&lt;&lt;1)|1 = 11, and 11 is shown again as 0a06.
		/// </summary>
		public bool StartWithOne
		{
			get
			{
				return startWithOne;
			}
			set
			{
				if(startWithOne != value){
					startWithOne = value;
				}
			}
		}

		/// <summary>
		/// Chooses which word MaskText returns for 255 while the mask is on.
		/// </summary>
		[Browsable(false)]
		public bool ShowDisableForMask
		{
			get
			{
				return showDisableForMask;
			}
			set
			{
				if(showDisableForMask != value){
					showDisableForMask = value;
				}
			}
		}

		/// <summary>
		/// May be called from any thread; Invoke blocks until the UI thread has changed Visible.
		/// </summary>
		public void SetVisible(bool flag)
		{
			if (this.InvokeRequired)
			{
				TypeDlgVisible dlgConnect = new TypeDlgVisible(this.DlgVisible);
				this.Invoke(dlgConnect, new object[]{flag});
			}
			else
			{
				DlgVisible(flag);
			}
		}
		
		private void DlgVisible(bool flag)
		{
			this.Visible = flag;
		}

		#endregion

		public TypByteFormatInputMode InputMode
		{
			get
			{
				return inputMode;
			}
			set
			{
				// Mode and filter values are compared bit by bit, so a mode that the filter does
				// not allow falls back to Decimal.
				if (((byte)value & (byte)inputFilter) == 0)
					value = TypByteFormatInputMode.Decimal;
				inputMode = value;
				// All items are unchecked first, so exactly one item ends up checked, the one
				// matching the new mode.
				this.menuItemHex.Checked = false;
				this.menuItemBinary.Checked = false;
				this.menuItemAddress.Checked = false;
				this.menuItemDecimal.Checked = false;
				this.menuItemFadeTime.Checked = false;
				this.menuItemFadeRate.Checked = false;
				this.menuItemPercent.Checked = false;
				switch (inputMode)
				{
					case TypByteFormatInputMode.Hex:
						this.menuItemHex.Checked = true;
						break;
					case TypByteFormatInputMode.Binary:
						this.menuItemBinary.Checked = true;
						break;
					case TypByteFormatInputMode.Address:
						this.menuItemAddress.Checked = true;
						break;
					case TypByteFormatInputMode.Percent:
						this.menuItemPercent.Checked = true;
						break;
					case TypByteFormatInputMode.FadeTime:
						this.menuItemFadeTime.Checked = true;
						break;
					case TypByteFormatInputMode.FadeRate:
						this.menuItemFadeRate.Checked = true;
						break;
					default:
						this.menuItemDecimal.Checked = true;
						break;
				}
				// Calls DlgUpdate directly rather than UpdateText, so this setter must run on the
				// UI thread.
				DlgUpdate();
			}
		}

		public TypByteFormatInputFilter InputFilter
		{
			get
			{
				return inputFilter;
			}
			set
			{
				// UpdateMenu hides items outside the filter and resets the mode to the first
				// allowed one, so setting the filter after InputMode discards that mode.
				inputFilter = value;
				UpdateMenu();
			}
		}

		public bool InputMask
		{
			get
			{
				return inputMask;
			}
			set
			{
				inputMask = value;
				// UpdateMenu also resets the input mode to the first mode the filter allows.
				UpdateMenu();
			}
		}

		public bool InputMaskEnable
		{
			get
			{
				return inputMaskEnable;
			}
			set
			{
				inputMaskEnable = value;
				// Disabling the mask also turns it off, so 255 is then shown as a plain number.
				if (!inputMaskEnable)
					inputMask = false;
				UpdateMenu();
			}
		}

		public byte DefaultWert
		{
			get
			{
				return defaultWert;
			}
			set
			{
				// Clamped only against the bounds at the time of setting; changing MinWert or
				// MaxWert later does not clamp it again.
				if(value < minWert)
				{
					defaultWert = minWert;
				}else if(value > maxWert)
				{
					defaultWert = maxWert;
				}else{
					defaultWert = value;
				}
			}
		}

		public byte MinWert
		{
			get
			{
				return minWert;
			}
			set
			{
				minWert = value;
				// Keeps min <= max by raising the maximum: setting min 10 while max is 5 gives max
				// 10.
				if(maxWert < minWert){
					maxWert = minWert;
				}
				// Going through the Wert setter puts the control into the Value state and redraws
				// it, so a cleared box then shows the new minimum.
				if(wert < minWert)
				{
					Wert = minWert;
				}
			}
		}

		public byte MaxWert
		{
			get
			{
				return maxWert;
			}
			set
			{
				maxWert = value;
				// Mirror of MinWert: lowering the maximum pulls the minimum down, and the stored
				// value with it.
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

		[Browsable(false)]
		public byte Wert
		{
			get
			{
				// Reading has a side effect. A Clear, Invalid or MultiPort control switches to
				// Value with DefaultWert, redraws and raises OnWertChange. Unknown and Range are
				// returned as they stand, and Range gives its upper end.
				if((state == TypeByteState.Clear)||(state == TypeByteState.Invalid)||(state == TypeByteState.MultiPort))
				{
					state = TypeByteState.Value;
					wert = defaultWert;
					UpdateText();
				}
				return wert;
			}
			set
			{
				state = TypeByteState.Value;
				// Out-of-range input is clamped, not rejected: with bounds 10..200, setting 5
				// stores 10.
				if(value < minWert)
				{
					wert = minWert;
				}else if(value > maxWert){
					wert = maxWert;
				}else{
					wert = value;
				}
				UpdateText();
			}
		}

		/// <summary>
		/// Returns the stored byte in any state, without the state change that reading Wert can
		/// cause.
		/// </summary>
		[Browsable(false)]
		public byte WertIntern
		{
			get
			{
				return wert;
			}
		}

		[Browsable(false)]
		public ValidByte SetValidByte
		{
			set {
				// A valid value is stored as given, without clamping to MinWert or MaxWert; an
				// invalid one resets wert to the minimum and shows the invalid text.
				if (value.Valid) {
					wert = value.Wert;
					state = TypeByteState.Value;
				} else {
					wert = minWert;
					state = TypeByteState.Invalid;
				}
				UpdateText();
			}
		}

		#region OptionsControl
		public TypeChangeByOption ChangeByOption
		{
			get
			{
				return changeByOption;
			}
			set
			{
				changeByOption = value;
				switch(changeByOption)
				{
					case TypeChangeByOption.byteControlLevelShow:
						// The helper is created and subscribed only once, so switching the option
						// back and forth adds no extra handlers; other options detach it by
						// passing null data.
						if (optionControlHelper==null)
						{
							optionControlHelper = new OptionControlHelper(this);
							optionControlHelper.ChangeByteControlLevelShow+=new OptionByteControlLevelShowEventHandler(DlgOptionByteControlLevelShow);
						}
						optionControlHelper.SetOptionData(Common.Options.PropOptionData);
						break;
					default:
						if (optionControlHelper!=null)
							optionControlHelper.SetOptionData(null);
						break;
				}
			}
		}

		public void DlgOptionByteControlLevelShow(byte byteControlLevelShow)
		{
			// Only the decimal, hex and percent modes are taken from the option, and any other
			// byte is ignored. The mode is set without changing the menu checks.
			if ((byteControlLevelShow==(byte)TypByteFormatInputMode.Decimal)||
				(byteControlLevelShow==(byte)TypByteFormatInputMode.Hex)||
				(byteControlLevelShow==(byte)TypByteFormatInputMode.Percent))
			{
				inputMode = (TypByteFormatInputMode)byteControlLevelShow;
				UpdateText();
			}
		}
		#endregion

		[Browsable(false)]
		public bool ValidEnable
		{
			get
			{
				return validEnable;
			}
			set
			{
				validEnable = value;
				UpdateText();
			}
		}

		[Browsable(false)]
		public bool Valid
		{
			get
			{
				return valid;
			}
			set
			{
				// Setting false is the same as calling Invalid; setting true only redraws and
				// leaves the state unchanged.
				valid = value;
				if(valid)
				{
					UpdateText();
				}else{
					Invalid();
				}
			}
		}

		[Browsable(false)]
		public bool ShowInvalid
		{
			get
			{
				return showInvalid;
			}
			set
			{
				showInvalid = value;
			}
		}

		/// <summary>
		/// Empties the box and resets wert to the minimum; reading Wert afterwards yields
		/// DefaultWert until a value is set or typed.
		/// </summary>
		public void Clear()
		{
			state = TypeByteState.Clear;
			wert = minWert;
			UpdateText();
		}

		public bool IsClear
		{
			get
			{
				if (state == TypeByteState.Clear)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// wert keeps its value; only the shown text changes to the invalid string.
		/// </summary>
		public void Invalid()
		{
			state = TypeByteState.Invalid;
			UpdateText();
		}

		/// <summary>
		/// True only in the Value state, so a shown range counts as not valid.
		/// </summary>
		public bool IsValid()
		{
			if(state == TypeByteState.Value)
			{
				return true;
			}else{
				return false;
			}
		}

		/// <summary>
		/// Unlike Clear, Invalid and MultiPort, the Unknown state is not replaced by DefaultWert
		/// when Wert is read.
		/// </summary>
		public void Unknown()
		{
			state = TypeByteState.Unknown;
			UpdateText();
		}

		public void MultiPort()
		{
			state = TypeByteState.MultiPort;
			UpdateText();
		}	

		/// <summary>
		/// Merges several replies to one query. The first Value or Invalid reply after Clear is
		/// taken, and any further reply switches to MultiPort, even if it repeats the same value.
		/// Timeouts change nothing. Callers need to call Clear before each round, or the very first
		/// reply already yields MultiPort.
		/// </summary>
		public void SetReplay(TypeReply type, byte value)
		{
			switch(type)
			{
				case TypeReply.Value:
					if(state == TypeByteState.Clear)
					{
						Wert = value;
					}else{
						MultiPort();
					}
					break;
				case TypeReply.Invalid:
					if(state == TypeByteState.Clear)
					{
						Invalid();
					}else{
						MultiPort();
					}
					break;
				case TypeReply.Timeout:
				default:
					break;
			}
		}	

		/// <summary>
		/// Maps the incoming range state onto the control's own state; only the Range case keeps a
		/// range object.
		/// </summary>
		public void SetValueRange(ValueRange setValueRange)
		{
			switch(setValueRange.State)
			{
				case ValueRange.TypeValueRangeState.Clear:
					valueRange = null;
					Clear();
					break;
				case ValueRange.TypeValueRangeState.Unknown:
					valueRange = null;
					Unknown();
					break;
				case ValueRange.TypeValueRangeState.Invalid:
					valueRange = null;
					Invalid();
					break;
				case ValueRange.TypeValueRangeState.Value:
					valueRange = null;
					// A single value uses the lower end and is clamped by the Wert setter.
					Wert = (byte)setValueRange.wertMin;
					break;
				case ValueRange.TypeValueRangeState.Range:
					// In the Range state wert holds the upper end, and that is what Wert and
					// OnWertChange report.
					state = TypeByteState.Range;
					valueRange = new ValueRange(setValueRange);
					wert = (byte)setValueRange.wertMax;
					UpdateText();
					break;
				default:
					valueRange = null;
					break;
			}
		}

		private void text_KeyDown(object sender, KeyEventArgs e)
		{
			// A read-only box rejects every key, Enter included, and so raises no OnKeyEnter.
			if (readOnly)
			{
				invalidKey = true;
				return;
			}
				
			keyHit = true;
			invalidKey = false;
			// Enter parses at once and raises OnKeyEnter. It then falls through the filter below,
			// is marked invalid, and its character is swallowed in KeyPress.
			if(e.KeyCode == Keys.Return)
			{
				ParseText();
				//** Key Enter Event *******************
				if (m_OnKeyEnter != null)
					m_OnKeyEnter(this);
				//** Key Enter Event *******************
			}

			// With the mask on, the letters of MASK are accepted in every mode so that the mask
			// word can be typed; ParseText looks only for an m.
			if(inputMask)
			{
				if((e.KeyCode == Keys.M) ||
					(e.KeyCode == Keys.A) ||
					(e.KeyCode == Keys.S) ||
					(e.KeyCode == Keys.K))
				{
					return;
				}
			}

			// Binary accepts only 0, 1, Backspace and b for the 0b prefix; no other key reaches
			// the general digit test.
			if(inputMode == TypByteFormatInputMode.Binary)
			{
				if((e.KeyCode == Keys.D0) ||
					(e.KeyCode == Keys.D1) ||
					(e.KeyCode == Keys.NumPad0) ||
					(e.KeyCode == Keys.NumPad1) ||
					(e.KeyCode == Keys.B) ||
					(e.KeyCode == Keys.Back))
				{
					return;
				}else{
					invalidKey = true;
					return;
				}
			}

			// Digits and Backspace are accepted in every remaining mode, including the fade modes,
			// which accept nothing else.
			if( ((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) ||
				((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)) ||
				(e.KeyCode == Keys.Back))
            {
				return;
			}

			if(inputMode == TypByteFormatInputMode.Hex)
			{
				// Hex adds the letters A to F, and x for the 0x prefix.
				if(((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.F)) ||
					(e.KeyCode == Keys.X))
				{
					return;
				}
			}

			if(inputMode == TypByteFormatInputMode.Percent)
			{
				// Percent adds both decimal separators, from the main keyboard and from the
				// keypad.
				if ((e.KeyCode==Keys.OemPeriod)||
					(e.KeyCode==Keys.Oemcomma)||
					(e.KeyCode==Keys.Decimal))
					return;
			}

			invalidKey = true;
		}

		private void text_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPress cannot see the key code, so it relies on the flag that KeyDown left for the
			// same key.
			if(invalidKey)
			{
				e.Handled = true;
			}
		}

		private void text_Leave(object sender, System.EventArgs e)
		{
			ParseText();
		}

		private void text_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Parses only when something was typed since the last click, so clicks on their own
			// never reformat the box.
			if(keyHit)
			{
				ParseText();
				keyHit = false;
			}
		}

		private void ParseText()
		{
			if(readOnly)
			{
				return;
			}

			// An untouched empty, "invalid", "unknown" or "Ports!" box keeps its state instead of
			// taking the default value.
			if((state == TypeByteState.Clear)||(state == TypeByteState.Invalid)||(state == TypeByteState.Unknown)||(state == TypeByteState.MultiPort))
			{
				if((text.Text.Length == 0)||(text.Text == Common.Resource.GetString("IDS_Invalid"))||(text.Text == Common.Resource.GetString("IDS_Unknown"))||(text.Text == "Ports!"))
				{
					return;
				}
			}

			// Unchanged formatted text is not parsed again; this keeps a shown range, a percentage
			// or the mask word from being reinterpreted when focus leaves.
			if(((state == TypeByteState.Value)||(state == TypeByteState.Range))&&(lastText == text.Text))
			{
				return;
			}

			byte startValue;
			string textString = text.Text;
			int i = 0;
			bool maskFound = false;
			if(inputMask){
				// Any m or M anywhere in the text means the mask value 255, and that value is
				// stored without the MinWert and MaxWert clamp further down.
				if((textString.IndexOf('m') >= 0)||(textString.IndexOf('M') >= 0))
				{
					wert = 255;
					maskFound = true;
				}
			}
			if(!maskFound)
			{
				bool valueFound = false;

				switch(inputMode)
				{
					case TypByteFormatInputMode.Decimal:
						try{
							wert = byte.Parse(text.Text);
							valueFound = true;
						}catch{
							// Reached when byte.Parse fails, including empty text or numbers above
							// 255. With IgnoreInvalidValues set, the previous wert is kept;
							// otherwise DefaultWert is used below.
							if(ignoreInvalidValues)
							{
								valueFound = true;
							}
						}

						break;
					case TypByteFormatInputMode.Hex:
						if(textString.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
						{
							i=2;
						}
						wert = 0;
						// Parsing starts after any 0x prefix. Non-hex characters are skipped, each
						// hex digit shifts in four bits, and the byte keeps only the last two
						// digits: 0x1A gives 26, and 0x123 gives 0x23 = 35.
						for(; i<textString.Length; i++)
						{
							if(!Uri.IsHexDigit(textString[i]))
							{
								continue;
							}
							wert <<= 4;
							if(textString[i] >= '0' && textString[i] <= '9')
							{
								wert += (byte)(textString[i] - '0');
								valueFound = true;
							}else if(textString[i] >= 'a' && textString[i] <= 'f')
							{
								// 'a' counts as 0 here and the 10 is added on the next line, so
								// 'c' becomes 2 + 10 = 12.
								wert += (byte)(textString[i] - 'a');
								wert += 10;
								valueFound = true;
							}else if(textString[i] >= 'A' && textString[i] <= 'F')
							{
								wert += (byte)(textString[i] - 'A');
								wert += 10;
								valueFound = true;
							}
						}

						break;
					case TypByteFormatInputMode.Binary:
						if(textString.StartsWith("0b", StringComparison.OrdinalIgnoreCase))
						{
							i=2;
						}
						wert = 0;
						// Each character shifts wert left by one, and only a 1 sets the low bit;
						// bits beyond eight drop off, so 0b101 gives 5.
						for(; i<textString.Length; i++)
						{
							wert = (byte)(wert<<1);
							if(textString[i] == '0')
							{
								valueFound = true;
							}else if(textString[i] == '1')
							{
								wert |= 0x01;
								valueFound = true;
							}
						}
						break;
					case TypByteFormatInputMode.Percent:
						try
						{
							// The percentage is mapped back through the dimming curve to a level
							// byte; any failure leaves valueFound false, so DefaultWert is used.
							Double prozent = StringUtil.ProzentStringToDouble(text.Text, true);
							wert = DaliUtil.InverseDimmkurvePercentToDali(prozent);
							valueFound = true;
						}
						catch
						{
						}
						
						break;
					case TypByteFormatInputMode.Address:
						// Address text is 0a followed by a decimal number n, stored as (n<<1)|1:
						// 0a05 gives 11, or 9 with StartWithOne set.
						if(textString.StartsWith("0a", StringComparison.OrdinalIgnoreCase))
						{
							i=2;
						}
						wert = 0;
						try
						{
							startValue = byte.Parse(text.Text.Substring(i));
							valueFound = true;
							if(startWithOne)
							{
								startValue--;
							}
							startValue<<=1;
							startValue|=1;
							wert = startValue;
						}
						catch{}
					break;
					default:break;
				}

				// A parsed value is pulled into the range MinWert..MaxWert; when no value was
				// found, DefaultWert takes its place.
				if(valueFound)
				{
					if(wert < minWert)
					{
						wert = minWert;
					}else if(wert > maxWert){
						wert = maxWert;
					}
				}else{
					wert = defaultWert;
				}
			}
			// Once past the early returns, parsing always ends in the Value state, so a shown
			// range or placeholder is replaced.
			state = TypeByteState.Value;
			UpdateText();
		}

		[Browsable(false)]
		public string MaskText
		{
			get
			{
				// Text shown for 255 while the mask is on.
				if(showDisableForMask)
				{
					return "Disabled";
				}else{
					return "MASK";
				}
			}
		}

		private void UpdateText()
		{
			// Invoke runs DlgUpdate on the UI thread and waits for it, so a caller on another
			// thread sees the new text once this returns.
			if(text.InvokeRequired)
			{
				TypeDlgUpdate dlgUpdate = new TypeDlgUpdate(this.DlgUpdate);
				this.Invoke(dlgUpdate, null);
			}else{
				DlgUpdate();
			}
		}
		private void DlgUpdate()
		{
			byte mask;
			StringBuilder builder;
			switch(state)
			{
				case TypeByteState.Clear:
					text.Text = string.Empty;
					// The three placeholder states differ only in their text; with inputValid set,
					// they look like an editable box.
					if(inputValid)
					{
						text.BackColor = textBackColor;
						text.Enabled = true;
					}else{
						if(text.BackColor != clearTextBackColor)
						{
							text.BackColor = clearTextBackColor;
						}
					}
					break;
				case TypeByteState.Invalid:
					text.Text = Resource.GetString("IDS_Invalid");
					if(inputValid)
					{
						text.BackColor = textBackColor;
						text.Enabled = true;
					}else{
						if(text.BackColor != clearTextBackColor)
						{
							text.BackColor = clearTextBackColor;
						}
					}
					break;
				case TypeByteState.Unknown:
					text.Text = Resource.GetString("IDS_Unknown");
					if(inputValid)
					{
						text.BackColor = textBackColor;
						text.Enabled = true;
					}else{
						if(text.BackColor != clearTextBackColor)
						{
							text.BackColor = clearTextBackColor;
						}
					}
					break;
				case TypeByteState.MultiPort:
					// Shown after more than one reply to the same query, on InvalidTextBackColor.
					text.Text = "Ports!";
					if(text.BackColor != invalidTextBackColor)
					{
						text.BackColor = invalidTextBackColor;
					}
					break;
				case TypeByteState.Range:
				case TypeByteState.Value:
					if(text.BackColor != textBackColor)
					{
						text.BackColor = textBackColor;
					}
					// 255 is shown as the mask word here only in the Value state; in the Range
					// state the hex, percent and decimal forms show the mask as the upper end
					// instead.
					if((state == TypeByteState.Value)&&(wert == 255)&&(inputMask))
					{
						text.Text = this.MaskText;
					}else{
						switch(inputMode)
						{
							case TypByteFormatInputMode.Hex:
								if(state == TypeByteState.Value)
								{
									text.Text = "0x"+wert.ToString("X2");
								}else{
									// Range form is min...max; an upper end of 255 with the mask
									// on is written as min...MASK.
									if((valueRange.wertMax == 255)&&(inputMask))
									{
										text.Text = "0x"+valueRange.wertMin.ToString("X2")+"..."+this.MaskText;
									}else{
										text.Text = "0x"+valueRange.wertMin.ToString("X2")+"...0x"+valueRange.wertMax.ToString("X2");
									}
								}
								break;
							case TypByteFormatInputMode.Binary:
								// Always eight digits, most significant first, so 5 shows as
								// 0b00000101; in the Range state only wert, the upper end, is
								// shown.
								mask = 0x80;
								builder = new StringBuilder();
								for(int i=0; i<8;i++)
								{
									if((wert & mask) != 0)
									{
										builder.Append("1");
									}else{
										builder.Append("0");
									}
									mask >>= 1;
								}
								text.Text = "0b"+builder.ToString();
								break;
							case TypByteFormatInputMode.Percent:
								if(state == TypeByteState.Value)
								{
									// Percent shows 255 as the mask word even while the mask is
									// off.
									if(wert < 255)
									{
										text.Text = DaliUtil.DimmkurveDaliToPercentString(wert);
									}else{
										text.Text = MaskText;
									}
								}else{
									if(valueRange.wertMax == 255)
									{
										text.Text = DaliUtil.DimmkurveDaliToPercentString(valueRange.wertMin)+"..."+this.MaskText;
									}else{
										text.Text = DaliUtil.DimmkurveDaliToPercentString(valueRange.wertMin)+"..."+DaliUtil.DimmkurveDaliToPercentString(valueRange.wertMax);
									}
								}
								break;
							case TypByteFormatInputMode.Address:
								// A valid address byte has bit 0 set and bit 7 clear; otherwise
								// Error is shown. So 11 shows as 0a05, while 10 and 129 show as
								// Error.
								if((wert & 0x81) != 0x01)
								{
									text.Text = "Error";
								}else{
									byte startValue = (byte)(wert>>1);
									if(startWithOne)
									{
										startValue++;
									}
									text.Text = "0a"+startValue.ToString("00");
								}
								break;
							case TypByteFormatInputMode.FadeTime:
								if(state == TypeByteState.Value)
								{
									text.Text = DaliUtil.FadeTimeToSecondsString(wert);
								}else{
									text.Text = DaliUtil.FadeTimeToSecondsString((byte)(valueRange.wertMin))+"..."+DaliUtil.FadeTimeToSecondsString((byte)(valueRange.wertMax));
								}
								break;
							case TypByteFormatInputMode.FadeRate:
								if(state == TypeByteState.Value)
								{
									text.Text = DaliUtil.FadeRateToStepsString(wert);
								}else{
									text.Text = DaliUtil.FadeRateToStepsString((byte)(valueRange.wertMin))+"..."+DaliUtil.FadeRateToStepsString((byte)(valueRange.wertMax));
								}
								break;
							case TypByteFormatInputMode.Decimal:
							default:
								if(state == TypeByteState.Value)
								{
									text.Text = wert.ToString();
								}else{
									if((valueRange.wertMax == 255)&&(inputMask))
									{
										text.Text = valueRange.wertMin.ToString()+"..."+this.MaskText;
									}else{
										text.Text = valueRange.wertMin.ToString()+"..."+valueRange.wertMax.ToString();
									}
								}
								break;
						}
					}
					// Moves the caret to the end of the new text.
					text.Select(text.Text.Length, 1);
					// Remembered for ParseText, which skips this exact text on the next Enter,
					// Leave or click.
					lastText = text.Text;
					break;
			}
			// Raised after every redraw, including those caused by menu changes, and carries wert
			// even while a placeholder is shown.
			if(m_OnWertChange != null)
			{
				m_OnWertChange(this, wert);
			}
		}

		private void UpdateMenu()
		{
			// Picks the first allowed mode in the order Decimal, Percent, FadeRate, FadeTime, Hex,
			// Binary, Address and checks its item. The other items are only shown or hidden, not
			// unchecked, and the text is not redrawn here.
			bool menuItemInvisible = true;
			this.menuItemMask.Visible = inputMaskEnable;
			this.toolStripSeperator.Visible = inputMaskEnable;
			this.menuItemMask.Checked = inputMask;

			if((inputFilter & TypByteFormatInputFilter.Decimal) != TypByteFormatInputFilter.None)
			{
				menuItemDecimal.Visible = true;
				menuItemInvisible = false;
				menuItemDecimal.Checked = true;
				inputMode = TypByteFormatInputMode.Decimal;
			}else{
				menuItemDecimal.Visible = false;
			}

			if((inputFilter & TypByteFormatInputFilter.Percent) != TypByteFormatInputFilter.None)
			{
				menuItemPercent.Visible = true;
				if(menuItemInvisible)
				{
					menuItemInvisible = false;
					this.menuItemPercent.Checked = true;
					inputMode = TypByteFormatInputMode.Percent;
				}
			}else{
				menuItemPercent.Visible = false;
			}

			if((inputFilter & TypByteFormatInputFilter.FadeRate) != TypByteFormatInputFilter.None)
			{
				menuItemFadeRate.Visible = true;
				if(menuItemInvisible)
				{
					menuItemInvisible = false;
					this.menuItemFadeRate.Checked = true;
					inputMode = TypByteFormatInputMode.FadeRate;
				}
			}else{
				menuItemFadeRate.Visible = false;
			}

			if((inputFilter & TypByteFormatInputFilter.FadeTime) != TypByteFormatInputFilter.None)
			{
				menuItemFadeTime.Visible = true;
				if(menuItemInvisible)
				{
					menuItemInvisible = false;
					this.menuItemFadeTime.Checked = true;
					inputMode = TypByteFormatInputMode.FadeTime;
				}
			}else{
				menuItemFadeTime.Visible = false;
			}

			if((inputFilter & TypByteFormatInputFilter.Hex) != TypByteFormatInputFilter.None)
			{
				menuItemHex.Visible = true;
				if(menuItemInvisible)
				{
					menuItemInvisible = false;
					this.menuItemHex.Checked = true;
					inputMode = TypByteFormatInputMode.Hex;
				}
			}else{
				menuItemHex.Visible = false;
			}

			if((inputFilter & TypByteFormatInputFilter.Binary) != TypByteFormatInputFilter.None)
			{
				menuItemBinary.Visible = true;
				if(menuItemInvisible)
				{
					menuItemInvisible = false;
					this.menuItemBinary.Checked = true;
					inputMode = TypByteFormatInputMode.Binary;
				}
			}else{
				menuItemBinary.Visible = false;
			}

			if((inputFilter & TypByteFormatInputFilter.Address) != TypByteFormatInputFilter.None)
			{
				menuItemAddress.Visible = true;
				if(menuItemInvisible)
				{
					menuItemInvisible = false;
					this.menuItemAddress.Checked = true;
					// Choosing Address as the first allowed mode also shows and checks the mask
					// item; the inputMask field itself is left as it was.
					this.menuItemMask.Visible = true;
					this.menuItemMask.Checked = true;
					inputMode = TypByteFormatInputMode.Address;
				}
			}else{
				menuItemAddress.Visible = false;
			}

		}

		private void MenuItemPercent_Click(object sender, System.EventArgs e)
		{
			// CheckOnClick has already flipped the item. Checked true means the mode was chosen;
			// false means the active mode was clicked again, which falls back to Decimal.
			if(this.menuItemPercent.Checked)
			{
				this.menuItemFadeRate.Checked = false;
				this.menuItemFadeTime.Checked = false;
				this.menuItemDecimal.Checked = false;
				this.menuItemHex.Checked = false;
				this.menuItemBinary.Checked = false;
				this.menuItemAddress.Checked = false;
				inputMode = TypByteFormatInputMode.Percent;
				DlgUpdate();
			}else{
				SetDefaultInputMode();
			}
		}

		private void menuItemFadeTime_Click(object sender, System.EventArgs e)
		{
			if(this.menuItemFadeTime.Checked)
			{
				this.menuItemPercent.Checked = false;
				this.menuItemFadeRate.Checked = false;
				this.menuItemDecimal.Checked = false;
				this.menuItemHex.Checked = false;
				this.menuItemBinary.Checked = false;
				this.menuItemAddress.Checked = false;
				inputMode = TypByteFormatInputMode.FadeTime;
				DlgUpdate();
			}else{
				SetDefaultInputMode();
			}
		}

		private void menuItemFadeRate_Click(object sender, System.EventArgs e)
		{
			if(this.menuItemFadeRate.Checked)
			{
				this.menuItemPercent.Checked = false;
				this.menuItemFadeTime.Checked = false;
				this.menuItemDecimal.Checked = false;
				this.menuItemHex.Checked = false;
				this.menuItemBinary.Checked = false;
				this.menuItemAddress.Checked = false;
				inputMode = TypByteFormatInputMode.FadeRate;
				DlgUpdate();
			}else{
				SetDefaultInputMode();
			}
		}
	
		private void MenuItemDecimal_Click(object sender, System.EventArgs e)
		{
			// Clicking Decimal while it is active has just unchecked it, so it is checked again;
			// the mode stays Decimal either way.
			if(!this.menuItemDecimal.Checked)
			{
				this.menuItemDecimal.Checked = true;
			}else{
				this.menuItemPercent.Checked = false;
				this.menuItemFadeRate.Checked = false;
				this.menuItemFadeTime.Checked = false;
				this.menuItemHex.Checked = false;
				this.menuItemBinary.Checked = false;
				this.menuItemAddress.Checked = false;
			}
			inputMode = TypByteFormatInputMode.Decimal;
			DlgUpdate();
		}

		private void MenuItemHex_Click(object sender, System.EventArgs e)
		{
			if(this.menuItemHex.Checked)
			{
				this.menuItemPercent.Checked = false;
				this.menuItemFadeRate.Checked = false;
				this.menuItemFadeTime.Checked = false;
				this.menuItemDecimal.Checked = false;
				this.menuItemBinary.Checked = false;
				this.menuItemAddress.Checked = false;
				inputMode = TypByteFormatInputMode.Hex;
				DlgUpdate();
			}else{
				SetDefaultInputMode();
			}
		}

		private void MenuItemBinary_Click(object sender, System.EventArgs e)
		{
			if(this.menuItemBinary.Checked)
			{
				this.menuItemPercent.Checked = false;
				this.menuItemFadeRate.Checked = false;
				this.menuItemFadeTime.Checked = false;
				this.menuItemDecimal.Checked = false;
				this.menuItemHex.Checked = false;
				this.menuItemAddress.Checked = false;
				inputMode = TypByteFormatInputMode.Binary;
				DlgUpdate();
			}else{
				SetDefaultInputMode();
			}
		}

		private void MenuItemAddress_Click(object sender, System.EventArgs e)
		{
			if(this.menuItemAddress.Checked)
			{
				this.menuItemPercent.Checked = false;
				this.menuItemFadeRate.Checked = false;
				this.menuItemFadeTime.Checked = false;
				this.menuItemDecimal.Checked = false;
				this.menuItemHex.Checked = false;
				this.menuItemBinary.Checked = false;
				inputMode = TypByteFormatInputMode.Address;
				DlgUpdate();
			}else{
				SetDefaultInputMode();
			}
		}

		private void MenuItemMask_Click(object sender, System.EventArgs e)
		{
			// Reads the toggled check state, so on redraw 255 switches between the mask word and
			// its number.
			this.inputMask = this.menuItemMask.Checked;
			DlgUpdate();
		}

		private void SetDefaultInputMode()
		{
			// Checks Decimal first so that MenuItemDecimal_Click takes the branch that unchecks
			// every other mode item.
			this.menuItemDecimal.Checked = true;
			MenuItemDecimal_Click(null, null);
		}

		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on explicit disposal; the base class
			// disposes the child controls.
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			this.text = new System.Windows.Forms.TextBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemPercent = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFadeRate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemFadeTime = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDecimal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemHex = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemBinary = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAddress = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeperator = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemMask = new System.Windows.Forms.ToolStripMenuItem();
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
			this.text.Size = new System.Drawing.Size(82, 20);
			this.text.TabIndex = 1;
			this.text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.text.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_KeyDown);
			this.text.Leave += new System.EventHandler(this.text_Leave);
			this.text.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_MouseDown);
			this.text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPercent,
            this.menuItemFadeRate,
            this.menuItemFadeTime,
            this.menuItemDecimal,
            this.menuItemHex,
            this.menuItemBinary,
            this.menuItemAddress,
            this.toolStripSeperator,
            this.menuItemMask});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(136, 186);
			// 
			// menuItemPercent
			// 
			this.menuItemPercent.CheckOnClick = true;
			this.menuItemPercent.Name = "menuItemPercent";
			this.menuItemPercent.Size = new System.Drawing.Size(135, 22);
			this.menuItemPercent.Text = "Level %";
			this.menuItemPercent.Click += new System.EventHandler(this.MenuItemPercent_Click);
			// 
			// menuItemFadeRate
			// 
			this.menuItemFadeRate.CheckOnClick = true;
			this.menuItemFadeRate.Name = "menuItemFadeRate";
			this.menuItemFadeRate.Size = new System.Drawing.Size(135, 22);
			this.menuItemFadeRate.Text = "Fade Rate";
			this.menuItemFadeRate.Click += new System.EventHandler(this.menuItemFadeRate_Click);
			// 
			// menuItemFadeTime
			// 
			this.menuItemFadeTime.CheckOnClick = true;
			this.menuItemFadeTime.Name = "menuItemFadeTime";
			this.menuItemFadeTime.Size = new System.Drawing.Size(135, 22);
			this.menuItemFadeTime.Text = "Fade Time";
			this.menuItemFadeTime.Click += new System.EventHandler(this.menuItemFadeTime_Click);
			// 
			// menuItemDecimal
			// 
			this.menuItemDecimal.CheckOnClick = true;
			this.menuItemDecimal.Name = "menuItemDecimal";
			this.menuItemDecimal.Size = new System.Drawing.Size(135, 22);
			this.menuItemDecimal.Text = "Decimal";
			this.menuItemDecimal.Click += new System.EventHandler(this.MenuItemDecimal_Click);
			// 
			// menuItemHex
			// 
			this.menuItemHex.CheckOnClick = true;
			this.menuItemHex.Name = "menuItemHex";
			this.menuItemHex.Size = new System.Drawing.Size(135, 22);
			this.menuItemHex.Text = "Hex";
			this.menuItemHex.Click += new System.EventHandler(this.MenuItemHex_Click);
			// 
			// menuItemBinary
			// 
			this.menuItemBinary.CheckOnClick = true;
			this.menuItemBinary.Name = "menuItemBinary";
			this.menuItemBinary.Size = new System.Drawing.Size(135, 22);
			this.menuItemBinary.Text = "Binary";
			this.menuItemBinary.Click += new System.EventHandler(this.MenuItemBinary_Click);
			// 
			// menuItemAddress
			// 
			this.menuItemAddress.CheckOnClick = true;
			this.menuItemAddress.Name = "menuItemAddress";
			this.menuItemAddress.Size = new System.Drawing.Size(135, 22);
			this.menuItemAddress.Text = "Address";
			this.menuItemAddress.Click += new System.EventHandler(this.MenuItemAddress_Click);
			// 
			// toolStripSeperator
			// 
			this.toolStripSeperator.Name = "toolStripSeperator";
			this.toolStripSeperator.Size = new System.Drawing.Size(132, 6);
			// 
			// menuItemMask
			// 
			this.menuItemMask.CheckOnClick = true;
			this.menuItemMask.Name = "menuItemMask";
			this.menuItemMask.Size = new System.Drawing.Size(135, 22);
			this.menuItemMask.Text = "MASK";
			this.menuItemMask.Click += new System.EventHandler(this.MenuItemMask_Click);
			// 
			// ByteControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.text);
			this.MinimumSize = new System.Drawing.Size(20, 20);
			this.Name = "ByteControl";
			this.Size = new System.Drawing.Size(82, 20);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The single text box through which all input and output passes; its key, leave and mouse
		/// events drive parsing.
		/// </summary>
		private System.Windows.Forms.TextBox text;
		private ContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem menuItemDecimal;
		private ToolStripMenuItem menuItemHex;
		private ToolStripMenuItem menuItemBinary;
		private ToolStripSeparator toolStripSeperator;
		private ToolStripMenuItem menuItemMask;
		private ToolStripMenuItem menuItemAddress;
		private ToolStripMenuItem menuItemPercent;
		private ToolStripMenuItem menuItemFadeRate;
		private ToolStripMenuItem menuItemFadeTime;
	}
}
