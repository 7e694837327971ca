/*
 * Shows a colour circle that the user picks from by clicking or left-dragging, or by typing a
 * colour and pressing Enter, and reports each pick through a change event. Mouse and text input
 * both work out r, g, b and a marker position (actualX, actualY), store the colour number, refresh
 * the label or text boxes and call Invalidate. OnPaint then draws the cached circle and the
 * marker. Setting Title moves the circle and label down, so mouse coordinates are taken relative
 * to controlPositionY.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NewLib.Controls
{
  public partial class SliderRGBCircle : UserControl
  {
    /// <summary>
    /// parCalculatedLevel is the level from normalising typed text; mouse picks always pass 100.
    /// </summary>
    public delegate void RgbChangeEventHandler(uint parRgb, double parCalculatedLevel);
    public delegate void DoubleClickEventHandler();

    private int controlPositionY = 35;
    private int controlBorder = 10;
    private int circleSize = 240;
    private int selectorSize = 10;

    /// <summary>
    /// -1 means no position has been set yet, and OnPaint then draws no marker.
    /// </summary>
    private int actualX = -1;
    private int actualY = -1;

    /// <summary>
    /// Returned by GetLongColorNumber until a colour is picked or set.
    /// </summary>
    private uint actualLongColorNumber = 0x00ffffff;

    /// <summary>
    /// Each constant pair holds the y offsets without and with a title; the title versions leave
    /// room for label_title above.
    /// </summary>
    private const int conLableColorPositionY_Default = 3;
    private const int conLableColorPositionY_Title = 29;

    private const int conControlPositionY_Default = 35;
    private const int conControlPositionY_Title = 53;

    [Browsable(false)]
    public string Title
    {
      set
      {
        // Moving the circle changes where clicks land, because UpdatePositionFromXY subtracts
        // controlPositionY.
        this.SuspendLayout();
        label_title.Text = value;
        if (!String.IsNullOrEmpty(label_title.Text))
        {
          label_title.Visible = true;
          label_Color.Location = new Point(label_Color.Location.X, conLableColorPositionY_Title);
          controlPositionY = conControlPositionY_Title;
        }
        else
        {
          label_title.Visible = false;
          label_Color.Location = new Point(label_Color.Location.X, conLableColorPositionY_Default);
          controlPositionY = conControlPositionY_Default;
        }
        this.Invalidate();
      }
      get { return label_title.Text; }
    }

    private int controlPositionX;
    private bool showTextEdit;
    private bool textEditInColor;

    public bool ShowTextEdit
    {
      get { return showTextEdit; }
      set
      {
        showTextEdit = value;
        textBox_Color.Visible = showTextEdit;
      }
    }

    public bool TextEditInColor
    {
      get { return textEditInColor; }
      set
      {
        textEditInColor = value;
        textBox_ColorTop.Visible = textEditInColor;
        // Label visibility follows showTextEdit, not the value being set.
        label_Color.Visible = !showTextEdit;
      }
    }

    private event RgbChangeEventHandler _onRgbChangeEventHandler;

    public event RgbChangeEventHandler OnRgbChangeEventHandler
    {
      add { _onRgbChangeEventHandler += value; }
      remove { _onRgbChangeEventHandler -= value; }
    }

    private event DoubleClickEventHandler _onDoubleClickEventHandler;

    public event DoubleClickEventHandler OnDoubleClickEventHandler
    {
      add { _onDoubleClickEventHandler += value; }
      remove { _onDoubleClickEventHandler -= value; }
    }

    public SliderRGBCircle()
    {
      InitializeComponent();
    }

    private void SliderRGBCircle_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A press alone picks a colour, so a single click works without any move.
    /// </summary>
    private void SliderRGBCircle_MouseDown(object sender, MouseEventArgs e)
    {
      if (this.Enabled)
      {
        UpdatePositionFromXY(e);
      }
    }

    private void SliderRGBCircle_MouseMove(object sender, MouseEventArgs e)
    {

      if (this.Enabled && e.Button == MouseButtons.Left)
      {
        UpdatePositionFromXY(e);
      }
    }

    /// <summary>
    /// Fired on double click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SliderRGBCircle_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      if (_onDoubleClickEventHandler != null)
      {
        _onDoubleClickEventHandler();
      }
    }

    private void textBox_Color_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        // Normalising changes tmpLongColorNumber through ref before it is split into r, g, b, so
        // the stored and reported number is the normalised one.
        uint tmpLongColorNumber = Common.ColorUtil.StringToLongColorNumber(textBox_Color.Text);
        double tmpLevel = Common.ColorUtil.LongColorNumberNorm(ref tmpLongColorNumber);
        int r = 0;
        int g = 0;
        int b = 0;
        Common.ColorUtil.LongColorNumberToRgb(tmpLongColorNumber, ref r, ref g, ref b);

        SetPosition(r, g, b);

        actualLongColorNumber = tmpLongColorNumber;

        if (_onRgbChangeEventHandler != null)
        {
          // The level passed here is the one from normalisation, not the fixed 100 used for mouse
          // picks.
          _onRgbChangeEventHandler(actualLongColorNumber, tmpLevel);
        }
      }

    }

    private void textBox_ColorTop_KeyDown( object sender, KeyEventArgs e )
    {
      if( e.KeyCode == Keys.Enter )
      {
        uint tmpLongColorNumber = Common.ColorUtil.StringToLongColorNumber(textBox_ColorTop.Text);
        double tmpLevel = Common.ColorUtil.LongColorNumberNorm(ref tmpLongColorNumber);
        int r = 0;
        int g = 0;
        int b = 0;
        Common.ColorUtil.LongColorNumberToRgb(tmpLongColorNumber, ref r, ref g, ref b);

        SetPosition(r, g, b);

        actualLongColorNumber = tmpLongColorNumber;

        if (_onRgbChangeEventHandler != null)
        {
          _onRgbChangeEventHandler(actualLongColorNumber, tmpLevel);
        }
      }
    }

    private void UpdatePositionFromXY(MouseEventArgs e)
    {
      // Example with no title: a click at (130, 165) gives relX = 130 - 10 - 0 = 120 and relY =
      // 165 - 10 - 35 = 120, the centre of the 240-pixel circle.
      int relX = e.X - controlBorder - controlPositionX;
      int relY = e.Y - controlBorder - controlPositionY;

      int r = 0;
      int g = 0;
      int b = 0;

      // When the call returns false, the raw point is not used; the marker is placed from the r,
      // g, b it filled in.
      if (Common.ColorUtil.GetColorByPos(circleSize, relX, relY, ref r, ref g, ref b))
      {
        actualX = relX;
        actualY = relY;
      }
      else
      {
        Common.ColorUtil.GetPosByColor(circleSize, r, g, b, ref actualX, ref actualY);
      }
      actualLongColorNumber = Common.ColorUtil.RgbToLongColorNumber(r, g, b);
      this.SuspendLayout();
      UpdateColorLabel(r, g, b);
      this.Invalidate();
      if (_onRgbChangeEventHandler != null)
      {
        // Level is always 100 for mouse picks.
        _onRgbChangeEventHandler(actualLongColorNumber, 100);
      }
    }

    /// <summary>
    /// Moves the marker and refreshes the colour display but does not raise the change event; only
    /// the mouse and Enter paths raise it.
    /// </summary>
    private void SetPosition( int parR, int parG, int parB )
    {
      Common.ColorUtil.GetPosByColor(circleSize, parR, parG, parB, ref actualX, ref actualY);

      this.SuspendLayout();
      UpdateColorLabel(parR, parG, parB);
      this.Invalidate();
    }

    private void UpdateColorLabel(int parR, int parG, int parB)
    {
      var tmpColor = Color.FromArgb(parR, parG, parB);
      if (showTextEdit)
      {
        textBox_Color.Text = parR.ToString() + "; " + parG.ToString() + "; " + parB.ToString();
      }
      if (textEditInColor)
      {
        textBox_ColorTop.BackColor = tmpColor;
        // White text only on a full-blue background with red at most 200 and green at most 170:
        // (0, 0, 255) gets white, while (255, 255, 255) and (0, 0, 200) get black.
        if (parB == 255 && parR <= 200 && parG <= 170)
        {
          textBox_ColorTop.ForeColor = Color.White;
        }
        else
        {
          textBox_ColorTop.ForeColor = Color.Black;
        }
        // Text format is "r; g; b", for example "255; 0; 0".
        textBox_ColorTop.Text = parR.ToString() + "; " + parG.ToString() + "; " + parB.ToString();
      }
      else
      {
        label_Color.BackColor = tmpColor;
      }
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      // Everything is drawn into an offscreen bitmap first; at 240 plus a 10-pixel border on each
      // side it is 260 by 260.
      Bitmap mainBitmap = new Bitmap(circleSize + 2 * controlBorder, circleSize + 2 * controlBorder, e.Graphics);

      Graphics mainGraphics = Graphics.FromImage( mainBitmap );
      mainGraphics.SmoothingMode = SmoothingMode.AntiAlias;

      Bitmap actualBitmap = null;
      // The circle image depends only on BackColor, so a cached one matching the current BackColor
      // is reused.
      for (int i = 0; i < storedBitmaps.Count; i++)
      {
        if (storedBitmaps[i].backColor == this.BackColor)
        {
          actualBitmap = storedBitmaps[i].bitmap;
          break;
        }
      }
      if (actualBitmap == null)
      {
        actualBitmap = Common.ColorUtil.MakeBitmap(circleSize, this.BackColor, false);
        storedBitmaps.Add(new HelperStoringBitmap(actualBitmap, this.BackColor));
      }

      mainGraphics.DrawImage(actualBitmap, controlBorder, controlBorder);

      SolidBrush tmpBrush = new SolidBrush(Color.Black);
      Pen tmpPen = new Pen(tmpBrush, 1);

      mainGraphics.DrawEllipse(tmpPen, new Rectangle(controlBorder, controlBorder, circleSize, circleSize));

      // Example: actualX = 120 gives a 10-pixel rectangle starting at 120 + 10 - 5 = 125, centred
      // on the picked point.
      if( actualX >= 0 && actualY >= 0 )
      {
        tmpPen.Width = 2;
        mainGraphics.DrawEllipse( tmpPen, new Rectangle( actualX + controlBorder - selectorSize / 2, actualY + controlBorder - selectorSize / 2, selectorSize, selectorSize ) );
      }

      e.Graphics.DrawImage( mainBitmap, controlPositionX, controlPositionY );
      mainGraphics.Dispose( );
      mainBitmap.Dispose( );
      tmpBrush.Dispose();
      tmpPen.Dispose();
    }

    /// <summary>
    /// Static, so every instance shares one cache; entries are only added, one per distinct
    /// BackColor painted.
    /// </summary>
    private static List<HelperStoringBitmap> storedBitmaps = new List<HelperStoringBitmap>();
    private class HelperStoringBitmap
    {
      public Bitmap bitmap;
      public Color backColor;

      public HelperStoringBitmap(Bitmap parBitmap, Color parBackColor)
      {
        bitmap = parBitmap;
        backColor = parBackColor;
      }
    }

    /// <summary>
    /// Stores the number as given, without normalising it, and raises no change event.
    /// </summary>
    public void SetLongColorNumber(uint parLongColorNumber)
    {
      var tmpR = 0;
      var tmpG = 0;
      var tmpB = 0;
      actualLongColorNumber = parLongColorNumber;
      Common.ColorUtil.LongColorNumberToRgb(parLongColorNumber, ref tmpR, ref tmpG, ref tmpB);
      SetPosition(tmpR, tmpG, tmpB);
    }

    public uint GetLongColorNumber()
    {
      return actualLongColorNumber;
    }

    /// <summary>
    /// Like SetLongColorNumber, it raises no change event, so a caller can set a colour without
    /// getting its own event back.
    /// </summary>
    public void SetRGB(int parR, int parG, int parB)
    {
      actualLongColorNumber = Common.ColorUtil.RgbToLongColorNumber(parR, parG, parB);
      SetPosition(parR, parG, parB);
    }
  }

}
