/*
 * A user control that lets the user pick one byte key from a byte-to-double dictionary. The key is
 * shown either as itself (Decimal mode) or as its mapped double plus unitText (Dictonary mode).
 * The current value is the pair of wert and state: property setters, Clear and SetValueRange
 * change that pair and then call UpdateText, which rewrites the combo text, the label1 overlay and
 * the back colors on the control's thread. Typed or selected text comes back through ParseText,
 * which runs on Return, on focus loss, on a click after typing, on a mode switch and on list
 * selection. The drop-down items are filled only by UpdateMenu, so it must run after dictionary
 * changes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using Common.Controls;

namespace Common.Controls
{
  [Serializable]
  public class ComboBoxByteDictionaryControl : System.Windows.Forms.UserControl
  {
    #region Members
    /// <summary>
    /// Maps each selectable key to the double shown for it in Dictonary mode. ParseText,
    /// GetWertString and UpdateMenu all read it; entries added later reach the list only when
    /// UpdateMenu runs.
    /// </summary>
    public Dictionary<byte, double> dictionary = new Dictionary<byte, double>();
    /// <summary>
    /// Set on every key press while not read-only and cleared by text_MouseDown, so a click after
    /// typing commits the typed text.
    /// </summary>
    private bool keyHit = false;
    /// <summary>
    /// Set by text_KeyDown for any key other than a digit or Backspace, and for every key while
    /// read-only; text_KeyPress then discards that key's character.
    /// </summary>
    private bool invalidKey = false;
    /// <summary>
    /// When true, the Clear and Invalid states use textBackColor and enable the combo box instead
    /// of showing clearTextBackColor.
    /// </summary>
    public bool inputValid = false;
    /// <summary>
    /// Text written by the last DlgUpdateText. ParseText returns early while the combo text still
    /// equals it, so displaying a value never re-parses it.
    /// </summary>
    private string lastText = string.Empty;
    /// <summary>
    /// Copy of the range given to SetValueRange; it is set only in the Range case and read by
    /// DlgUpdateText only in Range state.
    /// </summary>
    private ValueRange valueRange = null;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ComboBox comboBox;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuItemDictionary;
    private System.Windows.Forms.ToolStripMenuItem menuItemDecimal;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;

    /// <summary>
    /// Clear, Invalid and MultiPort carry no usable wert, so the Wert getter replaces them with
    /// defaultWert.
    /// </summary>
    public enum TypeState
    {
      Clear     = 0x00,
      Invalid   = 0x01,
      MultiPort = 0x02,
      Range     = 0x03,
      Value     = 0x04,
    }
    private TypeState state = TypeState.Clear;

    /// <summary>
    /// Decimal shows and parses the byte key itself; Dictonary shows and parses the mapped double
    /// with unitText appended.
    /// </summary>
    public enum TypeInputMode : uint
    {
      Decimal   = 0x01,
      Dictonary = 0x02,
    }

    private StringAlignment textAlignment = StringAlignment.Center;
    /// <summary>
    /// The stored alignment also positions the drop-down item text in comboBox_DrawItem; the setter
    /// maps it onto label1 as left, center or right, always vertically centered.
    /// </summary>
    public StringAlignment TextAlignment
    {
      get
      {
        return textAlignment;
      }
      set
      {
        textAlignment = value;

        switch (textAlignment)
        {
          default:
            break;

          case StringAlignment.Near:
            label1.TextAlign = ContentAlignment.MiddleLeft;
            break;

          case StringAlignment.Center:
            label1.TextAlign = ContentAlignment.MiddleCenter;
            break;

          case StringAlignment.Far:
            label1.TextAlign = ContentAlignment.MiddleRight;
            break;
        }
      }
    }

    private Color textBackColor = Color.White;
    [Browsable(false)]
    public Color TextBackColor
    {
      get
      {
        return textBackColor;
      }
      set
      {
        textBackColor = value;
        // If the combo box throws on this color, it takes the first non-transparent BackColor
        // walking up from this control; the control itself is Transparent after
        // InitializeComponent, so the search really starts at the parent, and with no such
        // ancestor the combo keeps its old color.
        try
        {
          comboBox.BackColor = value;
        }
        catch
        {
          for (Control c = this; c != null; c = c.Parent)
          {
            if (c.BackColor != Color.Transparent)
            {
              comboBox.BackColor = c.BackColor;
              break;
            }
          }
        }
        label1.BackColor = value;
        label2.BackColor = value;
      }
    }

    /// <summary>
    /// Back color for the Clear and Invalid states while inputValid is false.
    /// </summary>
    private Color clearTextBackColor = Color.DarkGray;
    [Browsable(false)]
    public Color ClearTextBackColor
    {
      get { return clearTextBackColor; }
      set { clearTextBackColor = value; }
    }

    /// <summary>
    /// DlgUpdateText uses this color only for the MultiPort state.
    /// </summary>
    private Color invalidTextBackColor = Color.LightBlue;
    [Browsable(false)]
    public Color InvalidTextBackColor
    {
      get { return invalidTextBackColor; }
      set { invalidTextBackColor = value; }
    }

    /// <summary>
    /// Blocks ParseText and makes every key press be swallowed; code can still assign Wert.
    /// </summary>
    private bool readOnly = false;
    [Browsable(false)]
    public bool ReadOnly
    {
      get { return readOnly; }
      set { readOnly = value; }
    }

    [Browsable(false)]
    public string MenueItemDictonaryText
    {
      get { return menuItemDictionary.Text; }
      set { menuItemDictionary.Text = value; }
    }

    /// <summary>
    /// Suffix appended to dictionary values in Dictonary mode text and list items; Decimal mode
    /// never shows it.
    /// </summary>
    private string unitText = string.Empty;
    [Browsable(false)]
    public string UnitText
    {
      get { return unitText; }
      set { unitText = value; }
    }

    /// <summary>
    /// The Wert setter and ParseText keep wert within minWert..maxWert; defaultWert is used when
    /// the state has no value or parsed text matches no entry.
    /// </summary>
    private byte wert;
    private byte maxWert = 0xFF;
    private byte defaultWert;
    private byte minWert;

    [Browsable(false)]
    public byte Wert
    {
      get
      {
        // Reading from a state without a value commits defaultWert as a real Value and redraws, so
        // a plain get changes the display; for example, after Clear the box goes from empty to
        // defaultWert's text.
        if (  this.state == TypeState.Clear
           || this.state == TypeState.Invalid
           || this.state == TypeState.MultiPort)
        {
          this.state = TypeState.Value;
          this.wert = defaultWert;
          UpdateText();
        }
        return wert;
      }
      set
      {
        // Clamps to the current bounds: with minWert 10 and maxWert 20, assigning 25 stores 20 and
        // assigning 3 stores 10.
        this.state = TypeState.Value;
        this.wert = value;
        if (wert > maxWert)
          wert = maxWert;
        if (wert < minWert)
          wert = minWert;
        UpdateText();
      }
    }

    [Browsable(false)]
    public byte DefaultWert
    {
      get { return defaultWert; }
      // Clamped only when assigned; later MinWert or MaxWert changes do not re-clamp it.
      set { defaultWert = (value < minWert) ? minWert : ((value > maxWert) ? maxWert : value); }
    }

    [Browsable(false)]
    public byte MinWert
    {
      get { return minWert; }
      set
      {
        // Raising the minimum drags maxWert up with it. Re-clamping wert goes through the Wert
        // setter, which also switches state to Value and redraws.
        minWert = value;
        if (maxWert < minWert)
          maxWert = minWert;
        if (wert < minWert)
          Wert = minWert;
      }
    }

    [Browsable(false)]
    public byte MaxWert
    {
      get { return maxWert; }
      set
      {
        // For example, with minWert 50 and wert 40, assigning 30 makes minWert 30 too, and wert
        // becomes 30 in Value state.
        maxWert = value;
        if (minWert > maxWert)
          minWert = maxWert;
        if (wert > maxWert)
          Wert = maxWert;
      }
    }

    private TypeInputMode inputMode = TypeInputMode.Dictonary;
    [Browsable(false)]
    public TypeInputMode InputMode
    {
      get { return inputMode; }
      set
      {
        // Keeps both menu checks in step and redraws the text; the list items keep their old
        // format until UpdateMenu runs.
        inputMode = value;
        switch (inputMode)
        {
          case TypeInputMode.Decimal:
            menuItemDecimal.Checked = true;
            menuItemDictionary.Checked = false;
            break;

          case TypeInputMode.Dictonary:
            menuItemDecimal.Checked = false;
            menuItemDictionary.Checked = true;
            break;
        }
        UpdateText();
      }
    }

    public delegate void ValueSelected(string value);
    /// <summary>
    /// Raised by comboBox_SelectedIndexChanged with wert as a decimal string. NonSerialized keeps
    /// subscribers out of serialization of this [Serializable] class.
    /// </summary>
    [field:NonSerialized]
    public event ValueSelected OnValueSelected;
    #endregion

    /// <summary>
    /// label1 lies over the combo box, so it takes the control's font and fore color. The drop-down
    /// width follows the control width here and in the Resize handler.
    /// </summary>
    public ComboBoxByteDictionaryControl()
    {
      InitializeComponent();
      label1.ForeColor = this.ForeColor;
      label1.Font = this.Font;
      this.comboBox.DropDownWidth = this.Size.Width;
    }

    /// <summary>
    /// Resets wert to minWert and shows empty text; a later Wert read returns defaultWert, not
    /// minWert.
    /// </summary>
    public void Clear()
    {
      this.wert = minWert;
      this.state = TypeState.Clear;
      UpdateText();
    }

    public bool IsClear  { get { return this.state == TypeState.Clear; } }

    /// <summary>
    /// A Value range goes through the Wert setter and is therefore clamped. A Range keeps its own
    /// copy and stores wertMin in wert unclamped; both wertMin and wertMax are cast to byte.
    /// </summary>
    public void SetValueRange(ValueRange setValueRange)
    {
      // Cleared first so that only the Range case leaves a stored range.
      valueRange = null;
      switch (setValueRange.State)
      {
        case ValueRange.TypeValueRangeState.Clear:
          state = TypeState.Clear;
          this.wert = minWert;
          UpdateText();
          break;

        case ValueRange.TypeValueRangeState.Invalid:
          state = TypeState.Invalid;
          this.wert = minWert;
          UpdateText();
          break;

        case ValueRange.TypeValueRangeState.Value:
          this.Wert = (byte)setValueRange.wertMin;
          return;

        case ValueRange.TypeValueRangeState.Range:
          state = TypeState.Range;
          valueRange = new ValueRange(setValueRange);

          this.wert = (byte)setValueRange.wertMin;
          UpdateText();
          break;
      }
    }

    /// <summary>
    /// Return commits through ParseText. Top-row digits, keypad digits and Backspace are let
    /// through; every other key, Return included, sets invalidKey.
    /// </summary>
    private void text_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (readOnly)
      {
        invalidKey = true;
        return;
      }
      keyHit = true;
      invalidKey = false;

      if( e.KeyCode == Keys.Return)
        ParseText();

      if( (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
        ||(e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
        ||(e.KeyCode == Keys.Back)) 
      {
        return;
      }
      invalidKey = true;
    }

    /// <summary>
    /// KeyDown fires before KeyPress for the same key, so this reads the flag KeyDown just set.
    /// </summary>
    private void text_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      if(invalidKey)
      {
        e.Handled = true;
      }
    }

    private void text_Leave(object sender, System.EventArgs e)
    {
      ParseText();
    }

    /// <summary>
    /// Commits only if a key was hit since the last commit by click.
    /// </summary>
    private void text_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if(keyHit)
      {
        ParseText();
        keyHit = false;
      }
    }

    /// <summary>
    /// Resolves comboBox.Text to a key for the current mode, then stores it clamped in Value state.
    /// Text that matches no entry yields defaultWert.
    /// </summary>
    private void ParseText()
    {
      if(readOnly)
        return;

      // An empty box or the IDS_Invalid placeholder in Clear or Invalid state is left as it is
      // instead of becoming defaultWert.
      if (this.state == TypeState.Clear || this.state == TypeState.Invalid)
      {
        if (   comboBox.Text.Length == 0
            || comboBox.Text == Resource.GetString("IDS_Invalid"))
        {
          return;
        }
      }
      if (lastText == comboBox.Text)
        return;

      bool isSet = false;
      switch (inputMode)
      {
        case TypeInputMode.Decimal:
          // For example, "7" is kept only if 7 is a key. "300" or "abc" make Byte.Parse throw and
          // fall to defaultWert.
          try
          {
            wert = Byte.Parse(comboBox.Text);
            if (dictionary.ContainsKey(wert))
            {
              isSet = true;
            }
          }
          catch
          { }
          break;

        case TypeInputMode.Dictonary:
          // Rounded to five decimals before exact comparison with the stored values. If several
          // keys share the value, the last key enumerated wins.
          double wertDictionary = StringUtil.StringToDouble(comboBox.Text);
          wertDictionary = Math.Round(wertDictionary, 5);

          if (dictionary.ContainsValue(wertDictionary))
          {
            foreach (KeyValuePair<byte, double> pair in dictionary)
            {
              if (pair.Value == wertDictionary)
              {
                wert = pair.Key;
                isSet = true;
              }
            }
          }
          break;
      }
      if (!isSet)
      {
                wert = defaultWert;
      } else
      {
                // For example, with bounds 10..20, a matched key 25 becomes 20.
                wert = (wert < minWert) ? minWert : ((wert > maxWert) ? maxWert : wert);
      }
      this.state = TypeState.Value;
      UpdateText();
    }

    /// <summary>
    /// Returns the mapped double plus unitText, or the literal "Error" when b is not a key.
    /// </summary>
    private string GetWertString(byte b)
    {
      if (dictionary.ContainsKey(b))
      {
        return dictionary[b].ToString() + this.unitText;
      }
      return "Error";
    }

    /// <summary>
    /// Orders the ends by mapped value, not by key. For example, 1→2.5 and 3→0.5 give "0.5...2.5"
    /// plus unitText; either missing key gives "Error".
    /// </summary>
    private string GetWertString(byte min, byte max)
    {
      if (!dictionary.ContainsKey(min))
        return "Error";
      if (!dictionary.ContainsKey(max))
        return "Error";

      double wertMin = dictionary[min];
      double wertMax = dictionary[max];

      if (wertMin < wertMax)
      {
        return wertMin.ToString() + "..." + wertMax.ToString() + this.unitText;
      }
      return wertMax.ToString() + "..." + wertMin.ToString() + this.unitText;
    }

    private delegate void TypeDlgUpdateText();
    /// <summary>
    /// Control.Invoke is synchronous, so a caller on another thread waits until DlgUpdateText has
    /// run on the control's thread.
    /// </summary>
    private void UpdateText()
    {
      if (this.comboBox.InvokeRequired)
      {
        TypeDlgUpdateText dlgUpdateText = new TypeDlgUpdateText(DlgUpdateText);
        this.Invoke(dlgUpdateText);
      }
      else
      {
        DlgUpdateText();
      }
    }

    /// <summary>
    /// Color writes are skipped when the combo box already has the target color. lastText is
    /// updated last for ParseText's unchanged-text check.
    /// </summary>
    private void DlgUpdateText()
    {
      switch(state)
      {
        case TypeState.Clear:
          comboBox.Text = string.Empty;
          label1.Text = comboBox.Text;
          if (inputValid)
          { 
            comboBox.BackColor = textBackColor;
            label1.BackColor = textBackColor;
            label2.BackColor = textBackColor;
            comboBox.Enabled = true;
          }
          else if (comboBox.BackColor != clearTextBackColor)
          {
            comboBox.BackColor = clearTextBackColor;
            label1.BackColor = clearTextBackColor;
            label2.BackColor = clearTextBackColor;
          }
          break;

        case TypeState.Invalid:
          comboBox.Text = Resource.GetString("IDS_Invalid");
          label1.Text = comboBox.Text;
          if (inputValid)
          { 
            comboBox.BackColor = textBackColor;
            label1.BackColor = textBackColor;
            label2.BackColor = textBackColor;
            comboBox.Enabled = true;
          }
          else if (comboBox.BackColor != clearTextBackColor)
          {
            comboBox.BackColor = clearTextBackColor;
            label1.BackColor = clearTextBackColor;
            label2.BackColor = clearTextBackColor;
          }
          break;

        case TypeState.MultiPort:
          comboBox.Text = Resource.GetString("IDS_Ports");
          if (comboBox.BackColor != invalidTextBackColor)
          { 
            comboBox.BackColor = invalidTextBackColor;
            label1.BackColor = invalidTextBackColor;
            label2.BackColor = invalidTextBackColor;
            comboBox.Enabled = true;
          }
          break;

        case TypeState.Range:
        case TypeState.Value:
          if (comboBox.BackColor != textBackColor)
          {
            comboBox.BackColor = textBackColor;
            label1.BackColor = textBackColor;
            label2.BackColor = textBackColor;
            comboBox.Enabled = true;
          }

          switch (inputMode)
          {
            case TypeInputMode.Decimal:
              if (state == TypeState.Value)
              {
                comboBox.Text = wert.ToString();
                label1.Text = comboBox.Text;
              }
              else
              {
                // Shows the raw range ends, with no unit and no dictionary lookup.
                comboBox.Text = valueRange.wertMin.ToString() + "..." +  valueRange.wertMax.ToString();
                label1.Text = comboBox.Text;
              }
              break;

            case TypeInputMode.Dictonary:
              if (state == TypeState.Value)
              {
                comboBox.Text = GetWertString(wert);
                label1.Text = comboBox.Text;
              }
              else
              {
                string text = GetWertString((byte)valueRange.wertMin, (byte)valueRange.wertMax);
                comboBox.Text = text;
                label1.Text = text;
              }
              break;

            default:
              throw new NotSupportedException(inputMode.ToString());
          }
          break;

        default:
          throw new NotSupportedException(state.ToString());
      }
      lastText = comboBox.Text;
    }

    /// <summary>
    /// CheckOnClick has already toggled the item when Click fires, so Checked is the new state;
    /// unchecking it selects the other mode. Pending text is parsed in the old mode first, then
    /// text and list are rebuilt in the new one.
    /// </summary>
    private void menuItemDictionary_Click(object sender, System.EventArgs e)
    {
      ParseText();

      if (menuItemDictionary.Checked)
      {
        menuItemDecimal.Checked = false;
        inputMode = TypeInputMode.Dictonary;
      }
      else
      {
        inputMode = TypeInputMode.Decimal;
      }
      UpdateText();
      UpdateMenu();
    }

    /// <summary>
    /// Mirror of menuItemDictionary_Click with the modes swapped.
    /// </summary>
    private void menuItemDecimal_Click(object sender, System.EventArgs e)
    {
      ParseText();

      if(menuItemDecimal.Checked)
      {
        menuItemDictionary.Checked = false;
        inputMode = TypeInputMode.Decimal;
      }
      else
      {
        inputMode = TypeInputMode.Dictonary;
      }
      UpdateText();
      UpdateMenu();
    }

    /// <summary>
    /// Rebuilds the items in dictionary enumeration order, as keys or as values plus unitText;
    /// ParseText must be able to read this same format back.
    /// </summary>
    public void UpdateMenu()
    {
      comboBox.Items.Clear();

      foreach (KeyValuePair<byte, double> pair in dictionary)
      {
        switch (InputMode)
        {
          case TypeInputMode.Decimal:
            comboBox.Items.Add(pair.Key.ToString());
            break;

          case TypeInputMode.Dictonary:
            comboBox.Items.Add(pair.Value.ToString() + unitText);
            break;
        }
      }
    }

    /// <summary>
    /// With OwnerDrawFixed, this paints only each item's text, aligned by textAlignment; index -1
    /// arrives when there is no item to draw.
    /// </summary>
    private void comboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      if (e.Index >= 0)
      {
        var format = new StringFormat();
        format.Alignment = textAlignment;
 
        e.Graphics.DrawString(comboBox.Items[e.Index] as string, 
                              comboBox.Font, 
                              new SolidBrush(comboBox.ForeColor),
                              e.Bounds,
                              format);
      }
    }

    private void ComboBoxByteDictionaryControl_Resize(object sender, EventArgs e)
    {
      this.comboBox.DropDownWidth = this.Size.Width;
    }

    /// <summary>
    /// Parses the selected text first so that wert matches it before the event is raised. Nothing
    /// is raised when no item is selected.
    /// </summary>
    private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      ParseText();
      if (this.OnValueSelected != null
        && this.comboBox.SelectedItem != null)
      {
        this.OnValueSelected(this.wert.ToString());
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// label1 and label2 are added before comboBox, so they sit in front of it in the z-order.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.comboBox = new System.Windows.Forms.ComboBox();
      this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.menuItemDictionary = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItemDecimal = new System.Windows.Forms.ToolStripMenuItem();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.contextMenuStrip.SuspendLayout();
      this.SuspendLayout();
      //
      // comboBox
      //
      this.comboBox.ContextMenuStrip = this.contextMenuStrip;
      this.comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox.DropDownWidth = 200;
      this.comboBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.comboBox.Location = new System.Drawing.Point(0, 0);
      this.comboBox.Name = "comboBox";
      this.comboBox.Size = new System.Drawing.Size(200, 21);
      this.comboBox.TabIndex = 0;
      this.comboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
      this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
      this.comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_KeyDown);
      this.comboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.text_KeyPress);
      this.comboBox.Leave += new System.EventHandler(this.text_Leave);
      this.comboBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.text_MouseDown);
      //
      // contextMenuStrip
      //
      this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.menuItemDictionary,
        this.menuItemDecimal});
      this.contextMenuStrip.Name = "contextMenuStrip";
      this.contextMenuStrip.Size = new System.Drawing.Size(134, 48);
      //
      // menuItemDictionary
      //
      this.menuItemDictionary.CheckOnClick = true;
      this.menuItemDictionary.Name = "menuItemDictionary";
      this.menuItemDictionary.Size = new System.Drawing.Size(133, 22);
      this.menuItemDictionary.Text = "Dictionary";
      this.menuItemDictionary.Click += new System.EventHandler(this.menuItemDictionary_Click);
      //
      // menuItemDecimal
      //
      this.menuItemDecimal.CheckOnClick = true;
      this.menuItemDecimal.Name = "menuItemDecimal";
      this.menuItemDecimal.Size = new System.Drawing.Size(133, 22);
      this.menuItemDecimal.Text = "Decimal";
      this.menuItemDecimal.Click += new System.EventHandler(this.menuItemDecimal_Click);
      //
      // label1
      //
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.label1.Location = new System.Drawing.Point(21, 1);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(161, 19);
      this.label1.TabIndex = 1;
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // label2
      //
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.Location = new System.Drawing.Point(1, 1);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(180, 19);
      this.label2.TabIndex = 2;
      //
      // ComboBoxByteDictionaryControl
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.label1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.comboBox);
      this.MinimumSize = new System.Drawing.Size(40, 20);
      this.Name = "ComboBoxByteDictionaryControl";
      this.Size = new System.Drawing.Size(200, 21);
      this.Resize += new System.EventHandler(this.ComboBoxByteDictionaryControl_Resize);
      this.contextMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
