/*
 * Edits an integer in a text box, kept within MinWert..MaxWert, shown as decimal or as "0x" plus
 * hex, with an optional MASK display for the maximum. Typed text is screened key by key in KeyDown
 * and KeyPress, then parsed on Enter, on leaving the box or on a click after typing, clamped,
 * redisplayed and reported through OnWertChange. Clear only blanks the display; the next read of
 * Wert turns it into DefaultWert. The context menu switches between decimal, hex and mask, and
 * UpdateMenu derives its visible items and the starting mode from InputFilter and InputMaskEnable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Common.Controls
{
    public partial class IntControl : UserControl
    {
        bool invalidKey;                                    // ungültiges Zeichen eingegeben
        bool keyHit;                                        // beim Klicken in Wert-Textbox Wert evtl. parsen

        bool readOnly;
        /// <summary>
        /// True after Clear() until a value is set, parsed or read; while true, DlgUpdate shows an
        /// empty box and raises no OnWertChange.
        /// </summary>
        bool flagIsClear;

        TypByteFormatInputMode inputMode = TypByteFormatInputMode.Decimal;
        TypByteFormatInputFilter inputFilter = TypByteFormatInputFilter.DecimalHex;
        /// <summary>
        /// When true, any value at or above maxWert displays as MASK, and typing M, A, S or K is
        /// allowed.
        /// </summary>
        bool inputMask = true;
        bool inputMaskEnable = true;

        int defaultWert;
        int minWert;
        int maxWert = 0xFFFF;
        int wert;

        public IntControl()
        {
            InitializeComponent();
        }

        public Color TextBackColor
        {
            get { return text.BackColor; }
            set { text.BackColor = value; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        public TypByteFormatInputMode InputMode
        {
            get { return inputMode; }
            set
            {
                // A mode is kept only if its byte value shares a bit with the current filter;
                // otherwise decimal is used.
                if (0 == (((byte)value) & ((byte)inputFilter)))
                    value = TypByteFormatInputMode.Decimal;
                inputMode = value;
                menuItemHex.Checked = false;
                menuItemDecimal.Checked = false;
                switch (inputMode)
                {
                    case TypByteFormatInputMode.Hex:
                        menuItemHex.Checked = true;
                        break;
                    default:
                        menuItemDecimal.Checked = true;
                        break;
                }
                DlgUpdate();
            }
        }

        public TypByteFormatInputFilter InputFilter
        {
            get { return inputFilter; }
            set
            {
                switch (value)
                {
                    case TypByteFormatInputFilter.Decimal:
                    case TypByteFormatInputFilter.DecimalHex:
                        break;
                    default:
                        value = TypByteFormatInputFilter.DecimalHex;
                        break;
                }
                inputFilter = value;
                // UpdateMenu also resets inputMode, to Decimal whenever the filter contains the
                // Decimal bit.
                UpdateMenu();
            }
        }

        public bool InputMask
        {
            get { return inputMask; }
            set
            {
                inputMask = value;
                UpdateMenu();
            }
        }

        public bool InputMaskEnable
        {
            get { return inputMaskEnable; }
            set
            {
                inputMaskEnable = value;
                // Disabling the mask also switches masking off, so the hidden menu item cannot
                // leave it active.
                if (inputMaskEnable == false)
                    inputMask = false;
                UpdateMenu();
            }
        }

        public int DefaultWert
        {
            get { return defaultWert; }
            // Clamped against the range at the time of setting; a later MinWert or MaxWert change
            // does not reclamp it. E.g. min 10, max 100, value 500 gives 100.
            set { defaultWert = (value < minWert) ? minWert : (value > maxWert) ? maxWert : value; }
        }

        public int MinWert
        {
            get { return minWert; }
            set
            {
                // Raising the minimum above the maximum drags the maximum up with it, and a
                // current value below the new minimum is set through Wert, which also clears the
                // clear flag and redisplays.
                minWert = value;
                if (maxWert < minWert)
                    maxWert = minWert;
                if (wert < minWert)
                    Wert = minWert;
            }
        }

        public int MaxWert
        {
            get { return maxWert; }
            set
            {
                maxWert = value;
                if (minWert > maxWert)
                    minWert = maxWert;
                if (wert > maxWert)
                    Wert = maxWert;
            }
        }

        public int Wert
        {
            get
            {
                // Reading after Clear() replaces the blank with DefaultWert and shows it, so this
                // getter changes the display and can raise OnWertChange.
                if (flagIsClear)
                {
                    flagIsClear = false;
                    wert = defaultWert;
                    UpdateText();
                }
                return wert;
            }
            set
            {
                flagIsClear = false;
                wert = (value < minWert) ? minWert : (value > maxWert) ? maxWert : value;
                UpdateText();
            }
        }

        public byte Dtr1
        {
            get { return (byte)(wert & 0xFF); }
            set
            {
                flagIsClear = false;
                // Replaces only the low byte, without range clamping: 0x1234 with 0xAB gives
                // 0x12AB.
                wert = (wert & ~0xFF) | value;
                UpdateText();
            }
        }

        public byte Dtr2
        {
            // High byte of the value, e.g. 0x12AB gives 0x12.
            get { return (byte)(wert >> 8); }
            set
            {
                flagIsClear = false;
                // The low byte becomes zero and no range clamping is applied: 0x12 gives 0x1200.
                wert = value << 8;
                UpdateText();
            }
        }

        public ValidUInt16 SetValidInt16
        {
            set
            {
                flagIsClear = false;
                // Takes the Wert of the given ValidUInt16 as is, with no range clamping.
                wert = value.Wert;
                UpdateText();
            }
        }

        public event WertIntChangeEventHandler OnWertChange;
        public event EnterEventHandler OnKeyEnter;

        public void SetVisible(bool flag)
        {
            if (this.InvokeRequired)
            {
                TypeDlgVisible delegateVisible = new TypeDlgVisible(DlgVisible);
                Invoke(delegateVisible, new object[] { flag });
            }
            else
                DlgVisible(flag);
        }

        private void DlgVisible(bool flag)
        {
            Visible = flag;
        }

        public void Clear()
        {
            flagIsClear = true;
            UpdateText();
        }

        private void text_KeyDown(object sender, KeyEventArgs e)
        {
            // In read-only mode every key is marked invalid, so KeyPress swallows each typed
            // character.
            if (readOnly)
            {
                invalidKey = true;
                return;
            }
            keyHit = true;

            invalidKey = false;
            // Enter parses and reports at once; it then falls through to the final line and is
            // marked invalid, so no Enter character reaches the box.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                this.ParseText();
                if (OnKeyEnter != null)
                    OnKeyEnter(this);
            }

            if (inputMask)
            {
                // M, A, S and K let the user type the word MASK; ParseText looks only for an m or
                // M.
                if (e.KeyCode == Keys.M || e.KeyCode == Keys.A ||
                    e.KeyCode == Keys.S || e.KeyCode == Keys.K)
                    return;
            }

            // Back is allowed so deleting works; keys such as Delete and the arrows produce no
            // KeyPress, so marking them invalid has no effect.
            if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) ||
                ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)) ||
                (e.KeyCode == Keys.Back))
                return;

            if (inputMode == TypByteFormatInputMode.Hex)
            {
                // Keys.A through Keys.F are consecutive key codes; X permits typing the 0x prefix.
                if (((e.KeyCode >= Keys.A) && (e.KeyCode <= Keys.F)) || (e.KeyCode == Keys.X))
                    return;
            }

            invalidKey = true;
        }

        private void text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyDown for the same keystroke runs first and sets invalidKey; handling the KeyPress
            // keeps the character out of the TextBox.
            if (invalidKey)
                e.Handled = true;
        }

        private void text_Leave(object sender, EventArgs e)
        {
            this.ParseText();
        }

        private void text_MouseDown(object sender, MouseEventArgs e)
        {
            // Reparses only if a key was typed since the last parse by click, so plain clicks
            // leave the value alone.
            if (keyHit)
            {
                this.ParseText();
                keyHit = false;
            }
        }

        private void ParseText()
        {
            if (readOnly)
                return;

            string inhalt = text.Text;
            int offset = 0;
            bool flagMask = false;
            if (inputMask)
            {
                // With masking on, an m or M anywhere in the text selects the maximum, which
                // DlgUpdate then shows as MASK.
                if ((inhalt.IndexOf('m') >= 0) || (inhalt.IndexOf('M') >= 0))
                {
                    wert = maxWert;
                    flagMask = true;
                }
            }

            if (!flagMask)
            {
                bool flagSucceeded = false;
                switch (inputMode)
                {
                    case TypByteFormatInputMode.Decimal:
                        try
                        {
                            // A parse failure, such as empty text, letters or a number outside
                            // Int32, leaves flagSucceeded false, and the value falls back to
                            // DefaultWert below.
                            wert = Int32.Parse(text.Text);
                            flagSucceeded = true;
                        }
                        catch
                        { }
                        break;
                    case TypByteFormatInputMode.Hex:
                        // Trace for "0x1A": the prefix is skipped, '1' gives 1, then 'A' gives
                        // 1*16+10 = 26, which is clamped afterwards.
                        if (inhalt.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                            offset = 2;
                        wert = 0;
                        for (int i = offset; i < inhalt.Length; i++)
                        {
                            // Characters that are not hex digits, such as spaces, are skipped
                            // instead of rejecting the input.
                            if (!Uri.IsHexDigit(inhalt[i]))
                            {
                                continue;
                            }
                            wert <<= 4;
                            if ((inhalt[i] >= '0') && (inhalt[i] <= '9'))
                            {
                                wert += (inhalt[i] - '0');
                                flagSucceeded = true;
                            }
                            else if ((inhalt[i] >= 'a') && (inhalt[i] <= 'f'))
                            {
                                wert += (inhalt[i] - 'a');
                                wert += 10;
                                flagSucceeded = true;
                            }
                            else if ((inhalt[i] >= 'A') && (inhalt[i] <= 'F'))
                            {
                                wert += (inhalt[i] - 'A');
                                wert += 10;
                                flagSucceeded = true;
                            }
                        }
                        break;
                }
                // Text with no usable digit falls back to DefaultWert, which is not clamped here;
                // a parsed value is clamped into MinWert..MaxWert.
                if (!flagSucceeded)
                    wert = defaultWert;
                else
                    wert = (wert < minWert) ? minWert : (wert > maxWert) ? maxWert : wert;
            }
            flagIsClear = false;
            UpdateText();
            // DlgUpdate inside UpdateText may already have raised OnWertChange for this value;
            // this call also covers the MASK case, where DlgUpdate raises nothing.
            if (OnWertChange != null)
                OnWertChange(this, wert);
        }

        private void UpdateText()
        {
            // Marshals to the UI thread so Wert, Clear and the other setters can be called from
            // other threads.
            if (text.InvokeRequired)
            {
                TypeDlgUpdate delegateUpdate = new TypeDlgUpdate(DlgUpdate);
                Invoke(delegateUpdate, null);
            }
            else
                DlgUpdate();
        }

        private void DlgUpdate()
        {
            if (flagIsClear)
            {
                text.Text = "";
                return;
            }
            else if (inputMask && (wert >= maxWert))
            {
                // While masking is on, any value at or above the maximum reads as MASK, and no
                // OnWertChange is raised for it.
                text.Text = "MASK";
                return;
            }
            else
                switch (inputMode)
                {
                    case TypByteFormatInputMode.Hex:
                        // X4 pads to at least four uppercase digits: 26 shows as 0x001A.
                        text.Text = "0x" + wert.ToString("X4");
                        break;
                    default:
                        text.Text = wert.ToString();
                        break;
                }

            if (OnWertChange != null)
                OnWertChange(this, wert);
            text.Select(text.Text.Length, 1);
        }

        private void UpdateMenu()
        {
            // The mask item and its separator are shown only when masking may be enabled.
            menuItemMask.Visible = inputMaskEnable;
            toolStripSeperator.Visible = inputMaskEnable;
            menuItemMask.Checked = inputMask;
            bool defaultModeSet = false;
            // Decimal wins whenever the filter allows it; Hex becomes the mode only for a filter
            // without the Decimal bit. Items are checked here but never unchecked.
            if ((inputFilter & TypByteFormatInputFilter.Decimal) != 0)
            {
                menuItemDecimal.Visible = true;
                defaultModeSet = true;
                menuItemDecimal.Checked = true;
                inputMode = TypByteFormatInputMode.Decimal;
            }
            else
                menuItemDecimal.Visible = false;
            if ((inputFilter & TypByteFormatInputFilter.Hex) != 0)
            {
                menuItemHex.Visible = true;
                if (!defaultModeSet)
                {
                    defaultModeSet = true;
                    menuItemHex.Checked = true;
                    inputMode = TypByteFormatInputMode.Hex;
                }
            }
            else
                menuItemHex.Visible = false;
        }

        void MenuItemDecimal_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the item when Click runs: clicking a checked
            // Decimal unchecked it, so it is rechecked; clicking an unchecked one checked it, so
            // Hex is unchecked.
            if (!menuItemDecimal.Checked)
                menuItemDecimal.Checked = true;
            else
                menuItemHex.Checked = false;
            inputMode = TypByteFormatInputMode.Decimal;
            DlgUpdate();
        }

        void MenuItemHex_Click(object sender, EventArgs e)
        {
            // Hex now checked means it was just selected; unchecked means the active Hex item was
            // clicked again, which falls back to decimal.
            if (menuItemHex.Checked)
            {
                menuItemDecimal.Checked = false;
                inputMode = TypByteFormatInputMode.Hex;
                DlgUpdate();
            }
            else
                this.SetDefaultInputMode();
        }

        void MenuItemMask_Click(object sender, EventArgs e)
        {
            inputMask = menuItemMask.Checked;
            DlgUpdate();
        }

        private void SetDefaultInputMode()
        {
            // Checking Decimal first makes MenuItemDecimal_Click take its branch that unchecks
            // Hex.
            menuItemDecimal.Checked = true;
            MenuItemDecimal_Click(null, null);
        }
    }
}
