/*
 * Draws a lamp-like Windows Forms control. On every paint, Draw chooses the fill, shape, blink
 * phase and optional caption, and rebuilds three GraphicsPath fields that IsHit later tests.
 * Logical state comes in through the SetField overloads, CheckedSave or ChkState, and each of
 * these ends in DlgState, which maps the CheckState to ForeColor and rightSideColor and then
 * repaints. When called from another thread, these setters marshal onto the UI thread with Invoke.
 * State chooses Off, On or Blink on its own, and Blink starts blinkTimer, whose ticks flip
 * blinkLightOn.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Common.Controls
{
    public class Led : System.Windows.Forms.Control
    {
        /// <summary>
        /// Logical reading shown by the LED; DlgState turns each value into a color pair.
        /// </summary>
        public enum CheckState
        {
            Unchecked = 0,
            Checked = 1,
            /// <summary>
            /// Shown as a split LED: the main fill takes colorChecked and the right side takes
            /// colorUnchecked.
            /// </summary>
            Indeterminate = 2,
			Unknown = 3
        }

        /// <summary>
        /// Visibility mode read by Draw; the field starts at Off, so the LED draws gray until State
        /// is set.
        /// </summary>
        public enum LedState
        {
            Off = 0,
            On = 1,
            Blink = 2
        }

        /// <summary>
        /// Only Rectangular, Diamond and Circular build a separate right half; Triangular and
        /// Octagon fill only the left path, and Cross is stroked as two lines.
        /// </summary>
        public enum LedStyle
        {
            Circular = 0,
            Rectangular = 1,
            Triangular = 2,
            Octagon = 3,
            Diamond = 4,
            Cross = 5
        }

		#region Auswertung -> Led light color

		/// <summary>
		/// Delegate types let the property setters hand their work to Invoke when called off the UI
		/// thread.
		/// </summary>
		private delegate void TypeDlgChecked(bool flag);

		private delegate void TypeDlgState(CheckState state);

		/// <summary>
		/// Starts as Unknown, but the constructor's green ForeColor stays until ChkState is first
		/// assigned, since only DlgState applies these colors.
		/// </summary>
		private CheckState checkState = CheckState.Unknown;

		private Color colorUnchecked = Color.LightGray;

		private Color colorChecked = Color.Blue;

		private Color colorUnknown = Color.Black;

		/// <summary>
		/// Rebuilt by every Draw call and kept afterwards so IsHit can test the most recently drawn
		/// shape; pathLedSingle holds the stroked Cross lines.
		/// </summary>
		private GraphicsPath pathLedLeft = new GraphicsPath();

		private GraphicsPath pathLedRight = new GraphicsPath();

		private GraphicsPath pathLedSingle = new GraphicsPath();

		public CheckState ChkState
		{
			get
			{
				return checkState;
			}
			set
			{
				// Invoke runs DlgState synchronously on the control's thread, so the caller blocks
				// until the new state is stored and a repaint is queued.
				if (InvokeRequired)
				{
					TypeDlgState method = (DlgState);
					Invoke(method, value);
				}
				else
				{
					DlgState(value);
				}
			}
		}

		/// <summary>
		/// Writes rightSideColor to the field directly, so a RightSideColor or LedColor set earlier
		/// is replaced whenever a state is assigned.
		/// </summary>
		private void DlgState(CheckState state)
		{
			checkState = state;
			switch (checkState)
			{
				case CheckState.Checked:
					ForeColor = colorChecked;
					rightSideColor = Color.Empty;
					break;
				case CheckState.Unchecked:
					ForeColor = colorUnchecked;
					rightSideColor = Color.Empty;
					break;
				case CheckState.Indeterminate:
					ForeColor = colorChecked;
					rightSideColor = colorUnchecked;
					break;
				case CheckState.Unknown:
					ForeColor = colorUnknown;
					rightSideColor = Color.Empty;
					break;
			}
			// The explicit repaint is needed because rightSideColor bypasses its property and
			// ForeColor may not have changed.
			Invalidate();
		}

		public Color ColorUnchecked
		{
			get
			{
				return colorUnchecked;
			}
			set
			{
				colorUnchecked = value;
				// Reassigning the current state reapplies the color mapping, so the new color
				// shows at once.
				ChkState = checkState;
			}
		}

		public Color ColorChecked
		{
			get
			{
				return colorChecked;
			}
			set
			{
				colorChecked = value;
				ChkState = checkState;
			}
		}

		private Color ColorUnknown
		{
			get
			{
				return colorUnknown;
			}
			set
			{
				colorUnknown = value;
				ChkState = checkState;
			}
		}

		/// <summary>
		/// Reads true only for Checked; Indeterminate and Unknown read as false, which GetField
		/// writes as a cleared bit.
		/// </summary>
		private bool CheckedSave
		{
			get
			{
				return checkState == CheckState.Checked;
			}
			set
			{
				if (InvokeRequired)
				{
					TypeDlgChecked method = (DlgChecked);
					Invoke(method, value);
				}
				else
				{
					DlgChecked(value);
				}
			}
		}

		private void DlgChecked(bool flag)
		{
			ChkState = (flag ? CheckState.Checked : CheckState.Unchecked);
		}

		public void SetField(uint value, byte bit)
		{
			// Example: value 5 and bit 2 give 5 & 4 = 4, so the LED turns Checked; bit 1 gives 5 &
			// 2 = 0, so Unchecked.
			if ((value & (1 << bit)) == 0)
			{
				CheckedSave = false;
			}
			else
			{
				CheckedSave = true;
			}
		}

		/// <summary>
		/// Writes the LED back into one bit of value and leaves the other bits alone. Example:
		/// value 0x10, bit 0 and a Checked LED give 0x11; with an unchecked LED, 0x11 becomes 0x10.
		/// </summary>
		public void GetField(ref uint value, byte bit)
		{
			if (CheckedSave)
			{
				value |= (uint)(1 << bit);
			}
			else
			{
				value &= (uint)(~(1 << bit));
			}
		}

		public void SetField(ValueRange valueRange, byte bit)
		{
			// A state not listed in this switch leaves ChkState unchanged.
			switch (valueRange.State)
			{
				case ValueRange.TypeValueRangeState.Unknown:
				case ValueRange.TypeValueRangeState.Invalid:
					ChkState = CheckState.Unknown;
					break;
				case ValueRange.TypeValueRangeState.Value:
				case ValueRange.TypeValueRangeState.Range:
					// Example with wertMin 2 and wertMax 6: bit 0 is clear in wertMax, so
					// Unchecked; bit 1 is set in both, so Checked; bit 2 is set only in wertMax,
					// so Indeterminate.
					if ((valueRange.wertMax & (1 << bit)) == 0)
					{
						ChkState = CheckState.Unchecked;
					}
					else if ((valueRange.wertMin & (1 << bit)) != 0)
					{
						ChkState = CheckState.Checked;
					}
					else
					{
						ChkState = CheckState.Indeterminate;
					}
					break;
			}
		}

		/// <summary>
		/// Treats the whole value as one flag rather than a bit: Range gives Indeterminate, Value
		/// gives Checked unless wertMin is zero, and any other state, Unknown included, gives
		/// Unknown.
		/// </summary>
		public void SetField(ValueRange valueRange)
		{
			switch (valueRange.State)
			{
				case ValueRange.TypeValueRangeState.Range:
					ChkState = CheckState.Indeterminate;
					break;
				case ValueRange.TypeValueRangeState.Value:
					if (valueRange.wertMin == 0u)
					{
						ChkState = CheckState.Unchecked;
					}
					else
					{
						ChkState = CheckState.Checked;
					}
					break;
				case ValueRange.TypeValueRangeState.Invalid:
				default:
					ChkState = CheckState.Unknown;
					break;
			}
		}

		#endregion Auswertung -> Led light color

		#region Properties
		#region BlinkColor

		/// <summary>
		/// Fill color for the dark blink phase; Draw darkens it to 20% for the gradient's second
		/// color.
		/// </summary>
		private Color blinkColorOff = Color.Gray;

		public Color BlinkColorOff
		{
			get
			{
				return blinkColorOff;
			}
			set
			{
				blinkColorOff = value;
				Invalidate(false);
			}
		}
		#endregion BlinkColor

		#region rightSideColor
		/// <summary>
		/// Color.Empty means a single-colored LED; any other value makes Draw split the shapes that
		/// support it and makes IsHit test the right half too.
		/// </summary>
		private Color rightSideColor = Color.Empty;
		public Color RightSideColor
		{
			get
			{
				return rightSideColor;
			}
			set
			{
				rightSideColor = value;
				Invalidate(false);
			}
		}
		#endregion rightSideColor
		#region color PropertyAgent
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				if (base.ForeColor != value)
				{
					base.ForeColor = value;
				}
			}
		}
		#endregion color PropertyAgent

		#region color Property
		/// <summary>
		/// Packs and unpacks the two display colors without touching checkState, so the next
		/// ChkState assignment overwrites them.
		/// </summary>
		public LedColorType LedColor
		{
			get
			{
				return new LedColorType(this.ForeColor, this.RightSideColor);
			}
			set
			{
				this.ForeColor = value.colorLed;
				this.RightSideColor = value.colorRight;
			}
		}
		#endregion color Property
		#region State
		private LedState state;

		public LedState State
		{
			get
			{
				return state;
			}
			set
			{
				// Resetting to the light phase makes a new Blink begin lit and keeps Off or On
				// from carrying a stale dark phase.
				state = value;
				blinkLightOn = true;
				if (state == LedState.Blink)
				{
					// The interval is copied when Blink is entered; a later change to
					// BlinkInterval takes effect only after State is set again.
					blinkTimer.Interval = BlinkInterval;
					blinkTimer.Start();
				}
				else
				{
					blinkTimer.Stop();
				}

				Invalidate(false);
			}
		}
		#endregion State

		#region Style
		private LedStyle style;

		public LedStyle Style
		{
			get
			{
				return style;
			}
			set
			{
				style = value;
				Invalidate(false);
			}
		}
		#endregion Style

		#region ledTxt
		/// <summary>
		/// Placeholder that Draw treats like an empty caption, so a new LED shows no text until
		/// LedTxt is set to something else.
		/// </summary>
		private const string default_LedTxt = "<xxx>";
		private string ledTxt = default_LedTxt;
		[System.ComponentModel.Browsable(true), System.ComponentModel.Bindable(true), System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible), System.ComponentModel.EditorBrowsable(EditorBrowsableState.Always)]
		public string LedTxt
		{
			get
			{
				return ledTxt;
			}
			set
			{
				if (ledTxt != value)
				{
					ledTxt = value;
				}
				Invalidate(false);
			}
		}
		#endregion ledTxt
		#region BlinkInterval

		/// <summary>
		/// Milliseconds between phase flips; this default matches the 400 that InitializeComponent
		/// gives blinkTimer.
		/// </summary>
		private int blinkInterval = 400;

		public int BlinkInterval
		{
			get
			{
				return blinkInterval;
			}
			set
			{
				blinkInterval = value;
			}
		}

		private bool blinkLightOn;

		/// <summary>
		/// Read-only for subclasses; because the field is private, an override of BlinkTimerFct
		/// that skips the base call leaves the phase fixed.
		/// </summary>
		protected bool BlinkLightOn
		{
			get
			{
				return blinkLightOn;
			}
		}

		/// <summary>
		/// Runs on the UI thread as a Windows Forms timer tick. It toggles only in Blink, so a tick
		/// left over after State changes does nothing, and any exception is swallowed.
		/// </summary>
		protected virtual void BlinkTimerFct(object sender, System.EventArgs e)
		{
			try
			{
				if (State == LedState.Blink)
				{
					blinkLightOn = !blinkLightOn;
					Invalidate(false);
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion BlinkInterval
		#endregion Properties

		private System.Windows.Forms.Timer blinkTimer;
		private System.ComponentModel.IContainer components;

		#region Constructor, Destructor
		public Led()
		{
			InitializeComponent();

			// SupportsTransparentBackColor must be set before BackColor becomes Transparent, since
			// Control rejects a transparent back color without that style.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);

			ForeColor = Color.Green;
			BackColor = Color.Transparent;
			Height = 20;
			Width = 20;
		}

		/// <summary>
		/// components owns blinkTimer, so disposing it also disposes the timer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion Constructor, Destructor

		/// <summary>
		/// Expects screen coordinates and tests against the paths from the last Draw call, so it
		/// returns false before the first paint.
		/// </summary>
		public bool IsHit(System.Drawing.Point parPnt)
		{

			// Check if click position is within the button in order to 
			// decide if button click event should be fired

			bool result = false;
			System.Drawing.Point pntPoint = PointToClient(parPnt);
			// Only filled paths are tested; after a Cross draw both are empty, so the result is
			// false.
			result = pathLedLeft.IsVisible(pntPoint);
			if (result == false)
			{
				if (rightSideColor != System.Drawing.Color.Empty)
				{
					result = pathLedRight.IsVisible(pntPoint);
				}
			}
			return result;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Draw the button
			Bitmap objBitmap = new Bitmap(Width, Height, e.Graphics);
			// Draws into a bitmap the size of the control, so the clip that Draw sets stays on the
			// bitmap's Graphics and is disposed with it.
			Graphics objGraphics = Graphics.FromImage(objBitmap);

			// Width - 1 and Height - 1 keep the right and bottom edges of the shape inside the
			// bitmap's last pixel row and column.
			Draw(objGraphics, 0, 0, Width - 1, Height - 1, true);

			// transfer the result to the screen
			e.Graphics.DrawImage(objBitmap, 0, 0);
			objGraphics.Dispose();
			objBitmap.Dispose();
		}

		///<summary>
		/// draws the Led in the given rectangle
		///</summary>
		///<param name="parGraphics">graphicsobject, in which the led should be drawn</param>
		///<param name="parX">X coordinate of the led</param>
		///<param name="parY">Y coordinate of the led</param>
		///<param name="parWidth">width of the led</param>
		///<param name="parHeight">height of the led</param>
		///<param name="parDoClip">should the graphicsobject be clipped to the led-region?</param>
		public void Draw(Graphics parGraphics, int parX, int parY, int parWidth, int parHeight, bool parDoClip)
		{
			// Any exception is swallowed, and the picture stays as far as it got.
			try
			{
				LinearGradientBrush objBrush = null;
				LinearGradientBrush objBrushRight = null;
				SolidBrush objTxtBrush = null;

				Color colorOn = BlinkColorOff;
				Color colorOnLight = BlinkColorOff;
				Color colorOnRight = BlinkColorOff;
				Color colorOnRightLight = BlinkColorOff;

				int linePenWidth = 2;
				bool hasRight = false;
				float halfWidth = 0;

				hasRight = rightSideColor != Color.Empty;

				// Reset on each call, since IsHit reads these paths and each style only adds
				// figures to them.
				pathLedLeft.Reset();
				pathLedLeft.StartFigure();

				pathLedRight.Reset();
				pathLedRight.StartFigure();

				pathLedSingle.Reset();
				pathLedSingle.StartFigure();

				// save rectangle parameters in PointF objects for passing
				// them to the Drawing-Methods and for accessing them easily
				RectangleF objRect = new RectangleF(parX, parY, parWidth, parHeight);

				// calculate drawing parameters
				parGraphics.SmoothingMode = SmoothingMode.AntiAlias;

				// Example: in the dark blink phase, Gray (128 per channel) fades to 25 per channel
				// at 20%, and the right half is hidden.
				if (State == LedState.Blink && !blinkLightOn)
				{
					// the led is blinking now ...
					// ... in the dark phase
					colorOn = BlinkColorOff;
					colorOnLight = CalculateColor(BlinkColorOff, 20);
					hasRight = false;
				}
				else if ((State == LedState.Blink && blinkLightOn) || State == LedState.On)
				{
					// ... in the light phase (or steady on)
					colorOn = ForeColor;
					// A value of 60 darkens to 60% per channel, so Blue (0,0,255) gives (0,0,153)
					// as the gradient's far color.
					colorOnLight = CalculateColor(ForeColor, 60);
					colorOnRight = rightSideColor;
					colorOnRightLight = CalculateColor(rightSideColor, 60);
				}
				else
				{
					// the led is off (steady dark)
					colorOn = Color.Gray;
					// The steady-off look is a fixed gray that ignores ForeColor and
					// BlinkColorOff; LightGray, at 211 per channel, darkened to 20% gives 42.
					colorOnLight = CalculateColor(Color.LightGray, 20);
					hasRight = false;
				}

				// the brush that's painting the various led styles
				objBrush = new LinearGradientBrush(objRect, colorOn, colorOnLight, 45);

				// do we have a righthand side
				if (hasRight == true)
				{
					objBrushRight = new LinearGradientBrush(objRect, colorOnRight, colorOnRightLight, 45);
				}

				// Text color follows the main fill color so the caption stays readable against it.
				objTxtBrush = new SolidBrush(GetTxtColor(colorOn));

				if (objBrush != null) // GDI Plus check ***
				{
					// different LED styles
					halfWidth = (objRect.Right - objRect.Left) / 2;
					switch (Style)
					{
						case LedStyle.Rectangular:
							if (hasRight == false)
							{
								pathLedLeft.AddRectangle(objRect);
							}
							else
							{
								RectangleF objRectLeft = new RectangleF(objRect.Left, objRect.Top, halfWidth, objRect.Height);
								RectangleF objRectRight = new RectangleF(objRect.Left + halfWidth, parY, halfWidth + (objRect.Right - objRect.Left) % 2, objRect.Height);
								pathLedLeft.AddRectangle(objRectLeft);
								pathLedRight.AddRectangle(objRectRight);
							}
							break;
						case LedStyle.Triangular:
							// Triangularic
							{
								// Apex at the top middle; repeating the first point closes the
								// triangle.
								PointF[] objPoints = {
													  new PointF(objRect.Left, objRect.Bottom),
													  new PointF(objRect.Right, objRect.Bottom), 
													  new PointF(objRect.Left + halfWidth, objRect.Top), 
													  new PointF(objRect.Left, objRect.Bottom)
												  };

								pathLedLeft.AddPolygon(objPoints);
							}
							break;
						case LedStyle.Octagon:
							{
								// Corners are cut at thirds of each side, so for a rectangle 30
								// wide the top edge runs from x 10 to x 20.
								PointF[] objPoints = {
													  new PointF(objRect.Left + (objRect.Right - objRect.Left) / 3, objRect.Top),
													  new PointF(objRect.Left + (objRect.Right - objRect.Left) / 3 * 2, objRect.Top),
													  new PointF(objRect.Right, objRect.Top + (objRect.Bottom - objRect.Top) / 3),
													  new PointF(objRect.Right, objRect.Top + (objRect.Bottom - objRect.Top) / 3 * 2),
													  new PointF(objRect.Left + (objRect.Right - objRect.Left) / 3 * 2, objRect.Bottom),
													  new PointF(objRect.Left + (objRect.Right - objRect.Left) / 3, objRect.Bottom),
													  new PointF(objRect.Left, objRect.Top + (objRect.Bottom - objRect.Top) / 3 * 2),
													  new PointF(objRect.Left, objRect.Top + (objRect.Bottom - objRect.Top) / 3)
												  };

								pathLedLeft.AddPolygon(objPoints);
							}
							break;
						case LedStyle.Diamond:
							if (hasRight == false)
							{
								// Diamond
								PointF[] objPoints = {
													  new PointF(objRect.Left + halfWidth, objRect.Top),
													  new PointF(objRect.Right, objRect.Top + (objRect.Bottom - objRect.Top) / 2), 
													  new PointF(objRect.Left + halfWidth, objRect.Bottom), 
													  new PointF(objRect.Left, objRect.Top + (objRect.Bottom - objRect.Top) / 2)
												  };

								pathLedLeft.AddPolygon(objPoints);
							}
							else
							{
								// right diamond
								PointF[] objPointsLeft = {
                                                      new PointF(objRect.Left + halfWidth, objRect.Bottom),
                                                      new PointF(objRect.Left, objRect.Top + (objRect.Bottom - objRect.Top) / 2), 
                                                      new PointF(objRect.Left + halfWidth, objRect.Top)									  
												  };
								PointF[] objPointsRight = {
                                                       new PointF(objRect.Left + halfWidth, objRect.Top),
                                                       new PointF(objRect.Right, objRect.Top + (objRect.Bottom - objRect.Top) / 2), 
                                                       new PointF(objRect.Left + halfWidth, objRect.Bottom)
												   };
								

								pathLedLeft.AddPolygon(objPointsLeft);
								pathLedRight.AddPolygon(objPointsRight);
							}
							break;
						case LedStyle.Cross:
							// Cross
							linePenWidth = 4;

							pathLedSingle.AddLine(new PointF(objRect.Left, objRect.Top), new PointF(objRect.Right, objRect.Bottom));
							// Closing here starts a second figure, so the two diagonals are not
							// joined into one connected line.
							pathLedSingle.CloseFigure();
							pathLedSingle.AddLine(new PointF(objRect.Right, objRect.Top), new PointF(objRect.Left, objRect.Bottom));
							break;
						case LedStyle.Circular:
							// circularic LED
							if (hasRight == false)
							{
								pathLedLeft.AddEllipse(objRect);
							}
							else
							{
								// GDI+ angles run clockwise from the positive x axis, so a
								// 180-degree sweep from 90 covers the left half and one from 270
								// covers the right half.
								pathLedLeft.AddPie(objRect.Left, objRect.Top, objRect.Width, objRect.Height, 90, 180);
								pathLedRight.AddPie(objRect.Left, objRect.Top, objRect.Width, objRect.Height, 270, 180);
							}
							break;
					}

					pathLedLeft.CloseFigure();
					pathLedRight.CloseFigure();
					pathLedSingle.CloseFigure();

					// first fill the backgruond ...

					if (hasRight == true)
					{
						// The right half is filled first, then the left, then the Cross lines; the
						// PointCount checks skip paths the style left empty.
						parGraphics.FillPath(objBrushRight, pathLedRight);
					}

					if (pathLedLeft.PointCount != 0)
					{
						parGraphics.FillPath(objBrush, pathLedLeft);
					}

					if (pathLedSingle.PointCount != 0)
					{
						parGraphics.DrawPath(new Pen(objBrush, linePenWidth), pathLedSingle);
					}

					// ... now clip the graphics object so that only
					// pixels of the graphics object will be modified that
					// belong to the led object

					if (parDoClip == true)
					{
						// Clips to the union of both halves so the caption is cut to the LED
						// shape; the clip remains on parGraphics after Draw returns.
						if (pathLedLeft.PointCount != 0)
						{
							GraphicsPath Gp = new GraphicsPath();

							Gp.AddPath(pathLedLeft, true);
							if (pathLedRight.PointCount != 0)
							{
								Gp.AddPath(pathLedRight, true);
							}

							parGraphics.SetClip(Gp);
						}
					}

					// The caption is drawn only when it is non-empty and not the placeholder,
					// centered in the full rectangle and trimmed by character if too long.
					if (ledTxt != null && ledTxt.Length > 0 &&  ledTxt.Equals(default_LedTxt) == false)
					{
						// Create string format for the string to be drawn

						StringFormat objFormat = new StringFormat();

						objFormat.Alignment = StringAlignment.Center;
						objFormat.LineAlignment = StringAlignment.Center;
						objFormat.Trimming = StringTrimming.Character;

						Font MyFont = new Font("Microsoft Sans Serif", 8, FontStyle.Regular);

						// then draw the text of the led

						parGraphics.DrawString(ledTxt, MyFont, objTxtBrush, objRect, objFormat);
					}

					objTxtBrush.Dispose();
					objBrush.Dispose();
					if (objBrushRight != null)
					{
						objBrushRight.Dispose();
					}
				}
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Scores bright channels, where a channel counts when it is at least 128: red and green
		/// add 2 each, blue adds 1. A total of 0 or 1 gives white text, higher totals black.
		/// Example: Blue (0,0,255) scores 1 for white; Green (0,128,0) scores 2 for black.
		/// </summary>
		private Color GetTxtColor(Color parColor)
		{
			Color result;
			int	iBitCount = 0;
			ushort iValueDiff;

			iValueDiff = (ushort)(255 - parColor.R);
			iBitCount += iValueDiff > 127 ? 0 : 2;

			iValueDiff = (ushort)(255 - parColor.G);
			iBitCount += iValueDiff > 127 ? 0 : 2;

			iValueDiff = (ushort)(255 - parColor.B);
			iBitCount += iValueDiff > 127 ? 0 : 1;

			switch (iBitCount)
			{
				case 0:
				case 1:
					result = Color.FromArgb(255, 255, 255);
					break;
				case 3:
				case 2:
				default:
					result = Color.FromArgb(0, 0, 0);
					break;
			}
			return result;
		}

		/// <summary>
		/// parAlpha is a percent clamped to 0..200. At 100 the color is returned unchanged; below
		/// 100 it mixes toward black and above toward white, and the alpha channel is kept.
		/// Examples: 60 scales each channel to 60%; 150 mixes halfway to white, so 0 becomes 127;
		/// 200 gives white and 0 gives black.
		/// </summary>
		public static Color CalculateColor(Color parColor, int parAlpha)
		{
			Color result = parColor;

			double dblMixFactor;
			double dblMixColor = 0;

			if (parAlpha != 100)
			{
				// Turns the percent into a signed offset in -1..1, e.g. 60 becomes -0.4 and 150
				// becomes 0.5.
				dblMixFactor = (double)(System.Math.Max(System.Math.Min(parAlpha, 200), 0) - 100) / 100;

				if (dblMixFactor > 0)
				{
					// Lighten Color
					dblMixColor = 255;
					// Turns the offset into the weight of the original color: 0.5 becomes 0.5
					// toward white, and below -0.4 becomes 0.6 toward black.
					dblMixFactor = 1 - dblMixFactor;
				}
				else
				{
					// Darken Color
					dblMixColor = 0;
					dblMixFactor = 1 + dblMixFactor;
				}

				result = Color.FromArgb(parColor.A,
					(Byte)MixColor(parColor.R,
					(double)dblMixColor, dblMixFactor),
					(Byte)MixColor(parColor.G,
					(double)dblMixColor, dblMixFactor),
					(Byte)MixColor(parColor.B,
					(double)dblMixColor, dblMixFactor));
			}

			return result;
		}

		/// <summary>
		/// Linear blend clamped to 0..255: a factor of 1 returns parForeground and 0 returns
		/// parBackground; for example, 200 over 0 at 0.6 gives 120.
		/// </summary>
		public static double MixColor(double parForeground, double parBackground, double parMixFactor)
		{
			return System.Math.Max(System.Math.Min((parBackground + parMixFactor * (parForeground - parBackground)), 255), 0);
		}

		/// <summary>
		/// The timer is created inside components so Dispose frees it, and it stays stopped until
		/// State becomes Blink.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.blinkTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.blinkTimer.Interval = 400;
			this.blinkTimer.Tick += new System.EventHandler(this.BlinkTimerFct);

			this.Name = "Led";
			this.ResumeLayout(false);
		}
	}
}
