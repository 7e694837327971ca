/*
 * Holds two colours, colorLed and colorRight, with helpers to copy and compare them; colorRight
 * defaults to Color.Empty.
 */
using System.Drawing;

namespace Common.Controls
{
    public class LedColorType
    {

        public Color colorLed = Color.Lime;
        public Color colorRight = Color.Empty;

        public LedColorType()
        { }

        public LedColorType(Color parColLed, Color parColLedRight)
        {
            colorLed = parColLed;
            colorRight = parColLedRight;
        }

        public LedColorType(Color parColLed)
        {
            colorLed = parColLed;
            colorRight = Color.Empty;
        }

        /// <summary>
        /// Copies both colours from gcc; a null argument throws.
        /// </summary>
        public void Set(LedColorType gcc)
        {
            colorLed = gcc.colorLed;
            colorRight = gcc.colorRight;
        }

        /// <summary>
        /// Uses Color equality, which also compares how a colour was created: Color.Red and
        /// Color.FromArgb(255, 0, 0) are unequal even though their ARGB values match. With
        /// checkRightColor false, only colorLed is compared.
        /// </summary>
        public bool isEqual(LedColorType gcc, bool checkRightColor)
        {


            bool ret = (colorLed == gcc.colorLed);

            if (checkRightColor == true)
            {
                ret = ret && (colorRight == gcc.colorRight);
            }

            return ret;
        }
    }
}
