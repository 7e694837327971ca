using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using BSE.Windows.Forms;

namespace Common.Controls
{
    ///<summary>
    ///<para>
    ///This class represents a ProgressBar with Blocks and Marquee styles.
    ///</para>
    ///<para>
    ///ProgressBar class in .NET supports Marquee style however BSE.Windows.Forms.ProgressBar
    ///does not support these styles.
    ///</para>
    ///</summary>
    [Serializable()]
    [ToolboxBitmap(typeof(System.Windows.Forms.ProgressBar))]
    public class ProgressBarEx : BSE.Windows.Forms.ProgressBar
    {
        /// <summary>
        /// Timer period in milliseconds. MarqueeTimeout divides MarqueeAnimationSpeed by this value
        /// to get the number of steps in one sweep.
        /// </summary>
        private const int MarqueeTimerTick = 50;

        private ProgressBarStyle style = ProgressBarStyle.Continuous;
        private int marqueeValue;
        private System.Threading.Timer marqueeTimer;
        private int marqueeAnimationSpeed = 1000;
        private int marqueeWidth = 5;
        private int blocks = 1;

        #region CONSTRUCTORS

        /// <summary>
        /// Initializes a new instance of ProgressBarEx class.
        /// </summary>
        public ProgressBarEx() : base()
        {
            // The default is one block spanning the whole range, so in Blocks style any value
            // above zero draws as a full bar. For example, with Minimum 0 and Maximum 100, a value
            // of 1 draws as 100.
            this.blocks = this.Maximum - this.Minimum;
        }

        /// <summary>
        /// Initializes a new instance of ProgressBarEx class with serialized data.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">A context for this serialization.</param>
        public ProgressBarEx(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Only Style is restored. It is assigned to the field, so the Style setter does not
            // run and no marquee timer is started here.
            this.style = (ProgressBarStyle)info.GetValue("Style", typeof(ProgressBarStyle));
        }
        #endregion

        #region DESTRUCTOR

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        ~ProgressBarEx()
        {
            if (this.marqueeTimer != null)
            {
                this.marqueeTimer.Dispose();
            }
        }

        /// <summary>
        /// Releases the marquee timer when the control is disposed.
        /// </summary>
        /// <param name="disposing">True to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.marqueeTimer != null)
            {
                this.marqueeTimer.Dispose();
                this.marqueeTimer = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Gets or sets a value indicating the style in which the progress bar displays its progress within its bounds.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public ProgressBarStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                if (value != this.style)
                {
                    // When leaving Marquee, the timer is stopped before the style changes so no
                    // further tick moves the marquee. The last marquee position becomes the new
                    // Value.
                    if (this.style == ProgressBarStyle.Marquee)
                    {
                        if (this.marqueeTimer != null)
                        {
                            this.marqueeTimer.Dispose();
                            this.marqueeTimer = null;
                        }
                        base.Value = this.marqueeValue;
                    }
                    this.style = value;
                    if (this.style == ProgressBarStyle.Marquee)
                    {
                        // When entering Marquee, the animation starts from the current Value. The
                        // timer fires every MarqueeTimerTick ms on a thread-pool thread.
                        this.marqueeValue = base.Value;
                        if (this.marqueeTimer == null)
                        {
                            this.marqueeTimer = new System.Threading.Timer(new TimerCallback(this.MarqueeTimeout), null, MarqueeTimerTick, MarqueeTimerTick);
                        }
                    }
                    // Redraws at once so the new style shows without waiting for another change.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating how progress is shown as blocks.
        /// This property is not in use when Style is set to Continuous or Marquee.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        public int Blocks
        {
            get
            {
                return this.blocks;
            }
            set
            {
                // Values outside 1..(Maximum - Minimum) and the current value are ignored without
                // error. For example, with a range of 100, Blocks accepts 1 to 100.
                if (0 < value && value <= Maximum - Minimum && value != this.blocks)
                {
                    this.blocks = value;
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating how fast does Marquee style animation run in milliseconds.
        /// It takes <code>this.MarqueeAnimationSpeed</code> to complete the animation.
        /// </summary>
        public int MarqueeAnimationSpeed
        {
            get
            {
                return this.marqueeAnimationSpeed;
            }
            set
            {
                // Zero and negative values are ignored, and the previous speed is kept.
                if (0 < value && value != this.marqueeAnimationSpeed)
                {
                    this.marqueeAnimationSpeed = value;
                    this.Refresh();
                }
            }
        }
        #endregion

        #region METHODS

        /// <summary>
        /// Paints ProgressBar using specified colors and values.
        /// </summary>
        /// <param name="graphics">Graphics object.</param>
        /// <param name="clientRectangle">Dimensions of rectangle.</param>
        /// <param name="colorBackgroundEnd">Background color.</param>
        /// <param name="colorValueEnd">Bar color..</param>
        /// <param name="borderColor">Border color.</param>
        /// <param name="rightToLeft">Value indicating how the progress bar content will be drawn.</param>
        /// <param name="minimum">Minimum value.</param>
        /// <param name="maximum">Maximum value.</param>
        /// <param name="value">Current value.</param>
        protected override void DrawProgressBar(
            Graphics graphics,
            Rectangle clientRectangle,
            Color colorBackgroundEnd,
            Color colorValueEnd,
            Color borderColor,
            RightToLeft rightToLeft,
            int minimum,
            int maximum,
            int value)
        {
            switch (this.style)
            {
                case ProgressBarStyle.Continuous:
                    base.DrawProgressBar(graphics, clientRectangle, colorBackgroundEnd, colorValueEnd, borderColor, rightToLeft, minimum, maximum, value);
                    break;
                case ProgressBarStyle.Blocks:
                    // Rounds the value up to the next multiple of Blocks, so the bar grows in
                    // whole blocks. For example, with Blocks 10, a value of 23 draws as 30 and a
                    // value of 30 stays 30.
                    int _value = (value + this.blocks - 1) / this.blocks * this.blocks;
                    base.DrawProgressBar(graphics, clientRectangle, colorBackgroundEnd, colorValueEnd, borderColor, rightToLeft, minimum, maximum, _value);
                    break;
                case ProgressBarStyle.Marquee:
                    // Marquee ignores the passed value and draws the animated position instead.
                    this.DrawMarqueeProgressBar(graphics, clientRectangle, colorBackgroundEnd, colorValueEnd, borderColor, rightToLeft, minimum, maximum, this.marqueeValue);
                    break;
                default:
                    // Reached only for a style outside the enum's defined members, such as one
                    // cast from serialized data.
                    throw new InvalidEnumArgumentException(this.style.ToString());
            }
        }

        /// <summary>
        /// Paints Marquee ProgressBar using specified colors and values.
        /// </summary>
        /// <param name="graphics">Graphics object.</param>
        /// <param name="clientRectangle">Dimensions of rectangle.</param>
        /// <param name="colorBackgroundEnd">Background color.</param>
        /// <param name="colorValueEnd">Bar color..</param>
        /// <param name="borderColor">Border color.</param>
        /// <param name="rightToLeft">Value indicating how the progress bar content will be drawn.</param>
        /// <param name="minimum">Minimum value.</param>
        /// <param name="maximum">Maximum value.</param>
        /// <param name="value">Marquee value.</param>
        protected virtual void DrawMarqueeProgressBar(
            Graphics graphics,
            Rectangle clientRectangle,
            Color colorBackgroundEnd,
            Color colorValueEnd,
            Color borderColor,
            RightToLeft rightToLeft,
            int minimum,
            int maximum,
            int value)
        {
            Rectangle backgroundRectangle = GetRectangleBackground(clientRectangle);
            using (System.Drawing.Drawing2D.GraphicsPath backgroundPath = GetBackgroundPath(backgroundRectangle, 4))
            {
                if (backgroundPath != null)
                {
                    using (System.Drawing.Drawing2D.LinearGradientBrush gradientBackBrush = GetGradientBackBrush(backgroundRectangle, colorBackgroundEnd))
                    {
                        if (gradientBackBrush != null)
                        {
                            graphics.FillPath(gradientBackBrush, backgroundPath);
                        }
                    }
                    // At zero no segment is drawn, only the background and the border.
                    if (value > 0)
                    {
                        Rectangle progressRectangle = GetMarqueeRectangleValue(backgroundRectangle, rightToLeft, minimum, maximum, value);
                        // Clips the segment to the background, so any part that runs past either
                        // end is cut off.
                        progressRectangle.Intersect(backgroundRectangle);
                        using (System.Drawing.Drawing2D.GraphicsPath progressPath = GetValuePath(progressRectangle, rightToLeft, 5))
                        {
                            using (System.Drawing.Drawing2D.LinearGradientBrush gradientValueBrush = GetGradientBackBrush(progressRectangle, colorValueEnd))
                            {
                                if (gradientValueBrush != null)
                                {
                                    graphics.FillPath(gradientValueBrush, progressPath);
                                }
                            }
                        }
                    }
                    // The border is drawn last so it stays on top of both fills.
                    using (System.Drawing.Pen borderPen = new Pen(borderColor))
                    {
                        graphics.DrawPath(borderPen, backgroundPath);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a rectangle defining Marquee.
        /// </summary>
        /// <param name="backgroundRectangle">Background rectangle.</param>
        /// <param name="rightToLeft">Value indicating how the progress bar content will be drawn.</param>
        /// <param name="minimum">Minimum value.</param>
        /// <param name="maximum">Maximum value.</param>
        /// <param name="value">Marquee value.</param>
        private Rectangle GetMarqueeRectangleValue(Rectangle backgroundRectangle, RightToLeft rightToLeft, int minimum, int maximum, int value)
        {
            Rectangle rectangle = backgroundRectangle;
            int _val = (maximum - minimum);
            // Pixel offset of the segment's centre. For example, with range 0..100, width 200 px
            // and value 50, the offset is 100.
            int _value = (int)((float)(value - minimum) / _val * backgroundRectangle.Width);
            // The segment width is the value range divided by marqueeWidth, used as pixels. For
            // example, a range of 100 gives a 20 px segment.
            rectangle.Width = _val / this.marqueeWidth;
            // Centres the segment on the offset. Continuing the example, X = 100 - 10 = 90.
            rectangle.X = _value - rectangle.Width / 2;
            if (rightToLeft == RightToLeft.Yes)
            {
                // Mirrored from the right edge. The same example gives 200 - 100 - 10 = 90.
                rectangle.X = backgroundRectangle.Width - _value - rectangle.Width / 2;

            }
            return rectangle;
        }

        /// <summary>
        /// Callback for Marquee ProgressBar timer.
        /// </summary>
        /// <param name="sender">Timer object.</param>
        private void MarqueeTimeout(object sender)
        {
            // Runs on a thread-pool thread. Every exception is swallowed, because an unhandled
            // exception there would end the process.
            try
            {
                // Advances by range / (speed / tick) on each tick, so one sweep takes about
                // MarqueeAnimationSpeed ms. For example, 1000 / 50 = 20 ticks and a range of 100
                // gives a step of 5. With Minimum 0 the position runs 0, 5, ... 95, then wraps to
                // 0.
                this.marqueeValue = this.Minimum + (this.marqueeValue + (this.Maximum - this.Minimum) / (marqueeAnimationSpeed / MarqueeTimerTick)) % this.Maximum;
                this.Invalidate();
            }
            catch
            {
            }
        }

        #endregion
    }
}
