/*
 * A WinForms user control for editing one 16-bit unsigned value in a text box. The value is shown
 * in hex or decimal, optionally masked, and kept inside a min/max range. Values come in through
 * Wert, the Low/High byte setters, the reply handlers or SetValueRange. Each of these sets the
 * clear, invalid and multi-port flags and then redraws through UpdateText. Typed input is filtered
 * in KeyDown/KeyPress and committed by ParseText, which raises OnWertChange. A context menu
 * switches between decimal and hex and toggles the mask.
 */
using Common.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Controls
{
	public class UShortControl : UserControl
	{
		/// <summary>
		/// Lets UpdateText marshal DlgUpdate onto the text box's thread with Invoke.
		/// </summary>
		private delegate void TypeDlgUpdate();

		private TypUShortFormatInputMode inputMode = TypUShortFormatInputMode.Hex;

		/// <summary>
		/// Set in KeyDown and read in KeyPress, which fires after it for the same key, so the
		/// character can be swallowed.
		/// </summary>
		private bool invalidKey;

		/// <summary>
		/// Marks typed text that has not been parsed yet, so a later mouse click commits it exactly
		/// once.
		/// </summary>
		private bool keyHit;

		private bool inputMask = true;

		private bool inputMaskEnable = true;

		private ValueRange valueRange;

		private ushort defaultWert;

		private ushort minWert;

		private ushort maxWert = 65535;

		private ushort wert;

		private bool readOnly;

		private bool validEnable;

		private bool valid;

		/// <summary>
		/// DlgUpdate checks these in the order multi-port, invalid, clear; the first one set
		/// decides the display.
		/// </summary>
		private bool flagIsClear;

		private bool flagIsInvalid;

		/// <summary>
		/// Stays true until the first reply for the low byte after Clear; any later reply for that
		/// byte shows "Ports!".
		/// </summary>
		private bool flagLowClear = true;

		private bool flagIsMultiPort;

		private bool flagHighClear = true;

		private IContainer components;

		private TextBox text;

		private ContextMenuStrip contextMenuStrip;

		private ToolStripMenuItem menuItemDecimal;

		private ToolStripMenuItem menuItemHex;

		private ToolStripSeparator toolStripSeperator;

		private ToolStripMenuItem menuItemMask;

		public Color TextBackColor
		{
			get
			{
				return text.BackColor;
			}
			set
			{
				text.BackColor = value;
			}
		}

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

		public TypUShortFormatInputMode InputMode
		{
			get
			{
				return inputMode;
			}
			set
			{
				inputMode = value;
				// Both items are unchecked first so that exactly one ends checked; an unknown mode
				// checks Hex, but the field keeps the given value.
				menuItemDecimal.Checked = false;
				menuItemHex.Checked = false;
				switch (inputMode)
				{
				case TypUShortFormatInputMode.Decimal:
					menuItemDecimal.Checked = true;
					break;
				case TypUShortFormatInputMode.Hex:
					menuItemHex.Checked = true;
					break;
				default:
					menuItemHex.Checked = true;
					break;
				}
				DlgUpdate();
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
				menuItemMask.Checked = inputMask;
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
				// Disabling forces the mask off and hides its menu item; enabling again does not
				// turn the mask back on.
				if (!inputMaskEnable)
				{
					inputMask = false;
				}
				menuItemMask.Visible = inputMaskEnable;
			}
		}

		public ushort DefaultWert
		{
			get
			{
				return defaultWert;
			}
			set
			{
				// Clamped against the bounds in force now, e.g. min 10, max 100, value 200 gives
				// 100; later bound changes do not clamp it again.
				defaultWert = ((value < minWert) ? minWert : ((value > maxWert) ? maxWert : value));
			}
		}

		public ushort MinWert
		{
			get
			{
				return minWert;
			}
			set
			{
				minWert = value;
				if (minWert < 0)
				{
					minWert = 0;
				}
				// Keeps min <= max by dragging max up, e.g. max 50 with MinWert 80 gives max 80
				// and, via Wert, a value of 80.
				if (maxWert < minWert)
				{
					maxWert = minWert;
				}
				if (wert < minWert)
				{
					Wert = minWert;
				}
			}
		}

		public ushort MaxWert
		{
			get
			{
				return maxWert;
			}
			set
			{
				maxWert = value;
				if (maxWert > 65535)
				{
					maxWert = ushort.MaxValue;
				}
				// Mirror of MinWert: a lower max pulls min and the current value down with it.
				if (minWert > maxWert)
				{
					minWert = maxWert;
				}
				if (wert > maxWert)
				{
					Wert = maxWert;
				}
			}
		}

		public ushort Wert
		{
			get
			{
				// Reading a cleared control has a side effect: it adopts the default, resets the
				// flags and redraws.
				if (flagIsClear)
				{
					flagIsClear = false;
					flagIsInvalid = false;
					flagIsMultiPort = false;
					wert = defaultWert;
					UpdateText();
				}
				return wert;
			}
			set
			{
				flagIsClear = false;
				flagIsInvalid = false;
				flagIsMultiPort = false;
				// Clamped, e.g. range 10..100 with 5 stores 10.
				wert = ((value < minWert) ? minWert : ((value > maxWert) ? maxWert : value));
				UpdateText();
			}
		}

		public byte Dtr1
		{
			get
			{
				return Low;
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
				return High;
			}
			set
			{
				High = value;
			}
		}

		public byte Low
		{
			get
			{
				return (byte)(wert & 0xFF);
			}
			set
			{
				flagIsClear = false;
				flagIsInvalid = false;
				flagIsMultiPort = false;
				// Replaces only the low byte and is not clamped to the range, e.g. 0x1234 with Low
				// 0xAB becomes 0x12AB.
				wert = (ushort)((wert & 0xFF00) | value);
				UpdateText();
			}
		}

		public byte High
		{
			get
			{
				return (byte)(wert >> 8);
			}
			set
			{
				flagIsClear = false;
				flagIsInvalid = false;
				flagIsMultiPort = false;
				// Replaces only the high byte, e.g. 0x1234 with High 0xAB becomes 0xAB34; not
				// clamped.
				wert = (ushort)((wert & 0xFF) | (value << 8));
				UpdateText();
			}
		}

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

		public bool Valid
		{
			get
			{
				return valid;
			}
			set
			{
				valid = value;
				UpdateText();
			}
		}

		public ValidUInt16 SetValidUInt16
		{
			set
			{
				flagIsClear = false;
				flagIsInvalid = false;
				flagIsMultiPort = false;
				// Takes value and validity together, without clamping to the range.
				wert = value.Wert;
				valid = value.Valid;
				UpdateText();
			}
		}

		public event WertIntChangeEventHandler OnWertChange;

		public event EnterEventHandler OnKeyEnter;

		public UShortControl()
		{
			InitializeComponent();
		}

		public void Clear()
		{
			flagIsClear = true;
			flagIsInvalid = false;
			flagIsMultiPort = false;
			// Rearms both byte flags so the next reply for each byte is accepted.
			flagLowClear = true;
			flagHighClear = true;
			valid = false;
			wert = 0;
			UpdateText();
		}

		public void Invalid()
		{
			flagIsClear = false;
			flagIsInvalid = true;
			flagIsMultiPort = false;
			UpdateText();
		}

		public void MultiPort()
		{
			flagIsClear = false;
			flagIsInvalid = false;
			flagIsMultiPort = true;
			UpdateText();
		}

		/// <summary>
		/// Timeouts leave everything as it is. After a Clear, the first Invalid or Value reply for
		/// the low byte takes effect, and any further reply shows "Ports!".
		/// </summary>
		public void SetReplayLow(TypeReply type, byte value)
		{
			switch (type)
			{
			case TypeReply.Timeout:
				break;
			case TypeReply.Invalid:
				if (flagLowClear)
				{
					Invalid();
					flagLowClear = false;
				}
				else
				{
					MultiPort();
				}
				valid = false;
				break;
			case TypeReply.Value:
				if (flagLowClear)
				{
					Low = value;
					valid = true;
					flagLowClear = false;
				}
				else
				{
					MultiPort();
					valid = false;
				}
				break;
			}
		}

		/// <summary>
		/// Same protocol as SetReplayLow, applied to the high byte.
		/// </summary>
		public void SetReplayHigh(TypeReply type, byte value)
		{
			switch (type)
			{
			case TypeReply.Timeout:
				break;
			case TypeReply.Invalid:
				if (flagHighClear)
				{
					Invalid();
					flagHighClear = false;
				}
				else
				{
					MultiPort();
				}
				valid = false;
				break;
			case TypeReply.Value:
				if (flagHighClear)
				{
					High = value;
					valid = true;
					flagHighClear = false;
				}
				else
				{
					MultiPort();
					valid = false;
				}
				break;
			}
		}

		public void SetValueRange(ValueRange setValueRange)
		{
			// Only the Range state keeps a copy. There the displayed value is wertMax, stored
			// without clamping, while the Value state goes through the clamping Wert setter.
			valueRange = null;
			switch (setValueRange.State)
			{
			case ValueRange.TypeValueRangeState.Clear:
			case ValueRange.TypeValueRangeState.Unknown:
				Clear();
				break;
			case ValueRange.TypeValueRangeState.Invalid:
				Invalid();
				break;
			case ValueRange.TypeValueRangeState.Value:
				Wert = (ushort)setValueRange.wertMin;
				break;
			case ValueRange.TypeValueRangeState.Range:
				valueRange = new ValueRange(setValueRange);
				flagIsClear = false;
				flagIsInvalid = false;
				flagIsMultiPort = false;
				wert = (ushort)setValueRange.wertMax;
				UpdateText();
				break;
			case ValueRange.TypeValueRangeState.Set:
				break;
			}
		}

		private void text_KeyDown(object sender, KeyEventArgs e)
		{
			// In read-only mode every key is marked invalid, so KeyPress swallows all typed
			// characters.
			if (readOnly)
			{
				invalidKey = true;
				return;
			}
			keyHit = true;
			invalidKey = false;
			if (e.KeyCode == Keys.Return)
			{
				// Enter parses and notifies, then falls through; Return is not an allowed key, so
				// its character is suppressed too.
				ParseText();
				if (this.OnKeyEnter != null)
				{
					this.OnKeyEnter(this);
				}
			}
			// With the mask on, the letters M, A, S and K pass, so the mask notation can be typed.
			if (inputMask && (e.KeyCode == Keys.M || e.KeyCode == Keys.A || e.KeyCode == Keys.S || e.KeyCode == Keys.K))
			{
				return;
			}
			if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || e.KeyCode == Keys.Back)
			{
				return;
			}
			// In hex mode the letters A-F and X are allowed.
			if (inputMode == TypUShortFormatInputMode.Hex && ((e.KeyCode >= Keys.A && e.KeyCode <= Keys.F) || e.KeyCode == Keys.X))
			{
				return;
			}
			invalidKey = true;
		}

		private void text_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (invalidKey)
			{
				e.Handled = true;
			}
		}

		private void text_Leave(object sender, EventArgs e)
		{
			ParseText();
		}

		private void text_MouseDown(object sender, MouseEventArgs e)
		{
			if (keyHit)
			{
				ParseText();
				keyHit = false;
			}
		}

		private void ParseText()
		{
			if (!readOnly)
			{
				keyHit = false;
				// An untouched empty, "??" or "Ports!" box keeps its state instead of taking the
				// default value.
				if ((flagIsClear || flagIsInvalid || flagIsMultiPort) && ((text.Text.Length == 0) || (text.Text == "??") || (text.Text == "Ports!")))
				{
					return;
				}
				// The default is passed to UShortFormat.ParseText, and the result is clamped here;
				// OnWertChange then fires even if the value did not change.
				wert = UShortFormat.ParseText(text.Text, inputMode, inputMask, defaultWert);
				wert = ((wert < minWert) ? minWert : ((wert > maxWert) ? maxWert : wert));
				flagIsClear = false;
				flagIsInvalid = false;
				flagIsMultiPort = false;
				UpdateText();
				if (this.OnWertChange != null)
				{
					this.OnWertChange(this, wert);
				}
			}
		}

		private void UpdateText()
		{
			// Lets the setters and reply handlers be called from non-UI threads; Invoke blocks
			// until the redraw is done.
			if (text.InvokeRequired)
			{
				TypeDlgUpdate method = DlgUpdate;
				Invoke(method);
			}
			else
			{
				DlgUpdate();
			}
		}

		private void DlgUpdate()
		{
			if (flagIsMultiPort)
			{
				text.Text = "Ports!";
				return;
			}
			if (flagIsInvalid)
			{
				text.Text = "??";
				return;
			}
			if (flagIsClear)
			{
				text.Text = "";
				return;
			}
			// Same as !validEnable || valid: a value flagged invalid shows "??".
			if (!validEnable || (validEnable && valid))
			{
				text.Text = UShortFormat.ToString(wert, inputMode, InputMask);
				// Puts the caret at the end of the text.
				text.Select(text.Text.Length, 1);
			}
			else
			{
				text.Text = "??";
			}
			// The text colour is only changed while validation is on, so turning it off keeps the
			// last colour.
			if (validEnable)
			{
				if (valid)
				{
					text.ForeColor = Color.Green;
				}
				else
				{
					text.ForeColor = Color.Red;
				}
			}
		}

		private void MenuItemDecimal_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already toggled the item, so both items are set here; otherwise
			// clicking the checked item would leave neither checked.
			menuItemDecimal.Checked = true;
			menuItemHex.Checked = false;
			inputMode = TypUShortFormatInputMode.Decimal;
			DlgUpdate();
		}

		private void MenuItemHex_Click(object sender, EventArgs e)
		{
			menuItemDecimal.Checked = false;
			menuItemHex.Checked = true;
			inputMode = TypUShortFormatInputMode.Hex;
			DlgUpdate();
		}

		private void MenuItemMask_Click(object sender, EventArgs e)
		{
			// CheckOnClick toggled Checked before Click, so this reads the new state.
			inputMask = menuItemMask.Checked;
			DlgUpdate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// components owns the context menu created in InitializeComponent.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The text box fills the control and is anchored on all sides; the min/max sizes fix the
		/// height at 20 and the width between 20 and 150.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.text = new System.Windows.Forms.TextBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItemDecimal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemHex = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeperator = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemMask = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip.SuspendLayout();
			base.SuspendLayout();
			this.text.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.text.BackColor = System.Drawing.Color.White;
			this.text.ContextMenuStrip = this.contextMenuStrip;
			this.text.Location = new System.Drawing.Point(0, 0);
			this.text.Name = "text";
			this.text.Size = new System.Drawing.Size(76, 20);
			this.text.TabIndex = 1;
			this.text.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.text.MouseDown += new System.Windows.Forms.MouseEventHandler(text_MouseDown);
			this.text.Leave += new System.EventHandler(text_Leave);
			this.text.KeyPress += new System.Windows.Forms.KeyPressEventHandler(text_KeyPress);
			this.text.KeyDown += new System.Windows.Forms.KeyEventHandler(text_KeyDown);
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[4]
			{
				this.menuItemDecimal,
				this.menuItemHex,
				this.toolStripSeperator,
				this.menuItemMask
			});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(122, 76);
			this.menuItemDecimal.CheckOnClick = true;
			this.menuItemDecimal.Name = "menuItemDecimal";
			this.menuItemDecimal.Size = new System.Drawing.Size(121, 22);
			this.menuItemDecimal.Text = "Decimal";
			this.menuItemDecimal.Click += new System.EventHandler(MenuItemDecimal_Click);
			this.menuItemHex.CheckOnClick = true;
			this.menuItemHex.Name = "menuItemHex";
			this.menuItemHex.Size = new System.Drawing.Size(121, 22);
			this.menuItemHex.Text = "Hex";
			this.menuItemHex.Click += new System.EventHandler(MenuItemHex_Click);
			this.toolStripSeperator.Name = "toolStripSeperator";
			this.toolStripSeperator.Size = new System.Drawing.Size(118, 6);
			this.menuItemMask.CheckOnClick = true;
			this.menuItemMask.Name = "menuItemMask";
			this.menuItemMask.Size = new System.Drawing.Size(121, 22);
			this.menuItemMask.Text = "MASK";
			this.menuItemMask.Click += new System.EventHandler(MenuItemMask_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(this.text);
			base.MaximumSize = new System.Drawing.Size(150, 20);
			base.MinimumSize = new System.Drawing.Size(20, 20);
			base.Name = "UShortControl";
			base.Size = new System.Drawing.Size(76, 20);
			this.contextMenuStrip.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
