using System;
using System.Drawing;
using System.Globalization;

namespace Common
{
    /// <summary>
    /// Colour numbers: RGB as 0xRRGGBB, RGBW as 0xWWRRGGBB; as text "#RRGGBB" and "#RRGGBBWW".
    /// </summary>
    public static class ColorUtil
    {
        [Flags]
        public enum TypeSupportedMode
        {
            Nothing = 0,
            TW = 1,
            RGB = 2,
            RGBW = 4
        }

        public static uint RgbToLongColorNumber(int r, int g, int b)
        {
            return ((uint)(r & 0xFF) << 16) | ((uint)(g & 0xFF) << 8) | (uint)(b & 0xFF);
        }

        public static void LongColorNumberToRgb(uint longColorNumber, ref int r, ref int g, ref int b)
        {
            r = (int)((longColorNumber >> 16) & 0xFF);
            g = (int)((longColorNumber >> 8) & 0xFF);
            b = (int)(longColorNumber & 0xFF);
        }

        public static void LongColorNumberToRgb(int longColorNumber, ref int r, ref int g, ref int b)
        {
            LongColorNumberToRgb((uint)longColorNumber, ref r, ref g, ref b);
        }

        public static void LongColorNumberToRgbw(uint longColorNumber, ref int r, ref int g, ref int b, ref int w)
        {
            LongColorNumberToRgb(longColorNumber, ref r, ref g, ref b);
            w = (int)((longColorNumber >> 24) & 0xFF);
        }

        public static string LongColorNumberToString(uint longColorNumber)
        {
            return "#" + (longColorNumber & 0xFFFFFF).ToString("X6");
        }

        public static string LongColorNumberToStringRgbw(uint longColorNumber)
        {
            return LongColorNumberToString(longColorNumber) + ((longColorNumber >> 24) & 0xFF).ToString("X2");
        }

        /// <summary>
        /// "#RRGGBB" (the '#' may be left out); text that is no such number gives 0 (black).
        /// </summary>
        public static uint StringToLongColorNumber(string text)
        {
            return ParseHex(text, 6);
        }

        public static uint StringToLongColorNumberRgbw(string text)
        {
            uint rgbw = ParseHex(text, 8);
            return ((rgbw & 0xFF) << 24) | (rgbw >> 8);
        }

        private static uint ParseHex(string text, int digits)
        {
            uint value;
            text = (text ?? string.Empty).Trim().TrimStart('#');
            if ((text.Length == digits) && uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            return 0;
        }

        /// <summary>
        /// Colour number: the 16-bit form of an RGB colour (5 bits red, 6 bits green, 5 bits blue).
        /// </summary>
        public static int RgbToColorNumber(int r, int g, int b)
        {
            return (((r & 0xFF) >> 3) << 11) | (((g & 0xFF) >> 2) << 5) | ((b & 0xFF) >> 3);
        }

        public static int LongColorNumberToColorNumber(uint longColorNumber)
        {
            int r = 0, g = 0, b = 0;
            LongColorNumberToRgb(longColorNumber, ref r, ref g, ref b);
            return RgbToColorNumber(r, g, b);
        }

        /// <summary>
        /// The colour number of the RGB part; the white part is given back in w.
        /// </summary>
        public static int LongColorNumberToColorNumberRgbw(uint longColorNumber, ref byte w)
        {
            w = (byte)(longColorNumber >> 24);
            return LongColorNumberToColorNumber(longColorNumber);
        }

        /// <summary>
        /// Scales the colour so that its brightest channel is 255 and returns that channel's former
        /// share as level in percent (100 if the colour was already full, 0 for black, which stays).
        /// </summary>
        public static double LongColorNumberNorm(ref uint longColorNumber)
        {
            int r = 0, g = 0, b = 0;
            LongColorNumberToRgb(longColorNumber, ref r, ref g, ref b);
            int max = Math.Max(r, Math.Max(g, b));
            if (max == 0)
            {
                return 0;
            }
            RgbNormToValue(ref r, ref g, ref b, 0xFF);
            longColorNumber = RgbToLongColorNumber(r, g, b);
            return Math.Round(max * 100.0 / 255.0, 1);
        }

        /// <summary>
        /// As LongColorNumberNorm, with the white channel scaled and counted too.
        /// </summary>
        public static double LongColorNumberNormRgbw(ref uint longColorNumber)
        {
            int r = 0, g = 0, b = 0, w = 0;
            LongColorNumberToRgbw(longColorNumber, ref r, ref g, ref b, ref w);
            int max = Math.Max(Math.Max(r, g), Math.Max(b, w));
            if (max == 0)
            {
                return 0;
            }
            r = ScaleChannel(r, max, 0xFF);
            g = ScaleChannel(g, max, 0xFF);
            b = ScaleChannel(b, max, 0xFF);
            w = ScaleChannel(w, max, 0xFF);
            longColorNumber = RgbToLongColorNumber(r, g, b) | ((uint)w << 24);
            return Math.Round(max * 100.0 / 255.0, 1);
        }

        /// <summary>
        /// Scales r, g, b with their ratio kept so that the brightest becomes value; black stays.
        /// </summary>
        public static void RgbNormToValue(ref int r, ref int g, ref int b, byte value)
        {
            int max = Math.Max(r, Math.Max(g, b));
            if (max <= 0)
            {
                return;
            }
            r = ScaleChannel(r, max, value);
            g = ScaleChannel(g, max, value);
            b = ScaleChannel(b, max, value);
        }

        /// <summary>
        /// DT8 colour levels go up to 254 (255 is MASK, "no change"): a colour with a channel at 255
        /// is scaled, with its ratio kept, so that its brightest channel is 254.
        /// </summary>
        public static void DT8NormRgb(ref byte r, ref byte g, ref byte b)
        {
            byte w = 0;
            DT8NormRgb(ref r, ref g, ref b, ref w);
        }

        public static void DT8NormRgb(ref byte r, ref byte g, ref byte b, ref byte w)
        {
            int max = Math.Max(Math.Max(r, g), Math.Max(b, w));
            if (max > 254)
            {
                r = (byte)ScaleChannel(r, max, 254);
                g = (byte)ScaleChannel(g, max, 254);
                b = (byte)ScaleChannel(b, max, 254);
                w = (byte)ScaleChannel(w, max, 254);
            }
        }

        /// <summary>
        /// The light of r, g, b, w shown as RGB: white adds to each channel (up to 255).
        /// </summary>
        public static void RgbwToRgb(int r, int g, int b, int w, ref int rOut, ref int gOut, ref int bOut)
        {
            rOut = Math.Min(0xFF, r + w);
            gOut = Math.Min(0xFF, g + w);
            bOut = Math.Min(0xFF, b + w);
        }

        /// <summary>
        /// Moves the part that red, green and blue have in common to the white channel (as far as
        /// white has room), so the same light comes with the most white (see RgbwToRgb).
        /// </summary>
        public static void CorrectRgbwForWhite(ref int r, ref int g, ref int b, ref int w)
        {
            int common = Math.Min(Math.Min(r, g), Math.Min(b, 0xFF - w));
            if (common > 0)
            {
                r -= common;
                g -= common;
                b -= common;
                w += common;
            }
        }

        /// <summary>
        /// Colour wheel of diameter circleSize: the angle gives the hue (red to the right, counter-
        /// clockwise), the distance from the centre the saturation, every colour at full brightness.
        /// Returns false if x/y lies outside the wheel; r, g, b are then the colour on its edge.
        /// </summary>
        public static bool GetColorByPos(int circleSize, int x, int y, ref int r, ref int g, ref int b)
        {
            double radius = circleSize / 2.0;
            double dx = x - radius;
            double dy = radius - y;
            double distance = Math.Sqrt(dx * dx + dy * dy);
            double saturation = (radius > 0) ? distance / radius : 0;
            bool inside = (distance <= radius + 0.5);
            double hue = Math.Atan2(dy, dx) * 180.0 / Math.PI;
            Color color = HsvColor(hue < 0 ? hue + 360.0 : hue, Math.Min(1.0, saturation));
            r = color.R;
            g = color.G;
            b = color.B;
            return inside;
        }

        /// <summary>
        /// The place of the colour's hue and saturation on the wheel of GetColorByPos (brightness
        /// does not count; black gives the centre).
        /// </summary>
        public static void GetPosByColor(int circleSize, int r, int g, int b, ref int x, ref int y)
        {
            double radius = circleSize / 2.0;
            int max = Math.Max(r, Math.Max(g, b));
            int min = Math.Min(r, Math.Min(g, b));
            double saturation = (max > 0) ? (max - min) / (double)max : 0;
            double hue = Color.FromArgb(r & 0xFF, g & 0xFF, b & 0xFF).GetHue() * Math.PI / 180.0;
            x = (int)Math.Round(radius + saturation * radius * Math.Cos(hue));
            y = (int)Math.Round(radius - saturation * radius * Math.Sin(hue));
        }

        /// <summary>
        /// The wheel of GetColorByPos as a circleSize square bitmap; outside the wheel backColor,
        /// or transparent if transparentBack.
        /// </summary>
        public static Bitmap MakeBitmap(int circleSize, Color backColor, bool transparentBack)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, circleSize), Math.Max(1, circleSize));
            int r = 0, g = 0, b = 0;
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (GetColorByPos(circleSize, x, y, ref r, ref g, ref b))
                    {
                        bitmap.SetPixel(x, y, Color.FromArgb(r, g, b));
                    }
                    else
                    {
                        bitmap.SetPixel(x, y, transparentBack ? Color.Transparent : backColor);
                    }
                }
            }
            return bitmap;
        }

        private static Color HsvColor(double hue, double saturation)
        {
            double sector = (hue / 60.0) % 6;
            int i = (int)Math.Floor(sector);
            double f = sector - i;
            int v = 0xFF;
            int p = (int)Math.Round(0xFF * (1 - saturation));
            int q = (int)Math.Round(0xFF * (1 - f * saturation));
            int t = (int)Math.Round(0xFF * (1 - (1 - f) * saturation));
            switch (i)
            {
                case 0: return Color.FromArgb(v, t, p);
                case 1: return Color.FromArgb(q, v, p);
                case 2: return Color.FromArgb(p, v, t);
                case 3: return Color.FromArgb(p, q, v);
                case 4: return Color.FromArgb(t, p, v);
                default: return Color.FromArgb(v, p, q);
            }
        }

        private static int ScaleChannel(int value, int max, int target)
        {
            return (int)Math.Round(value * (double)target / max);
        }
    }
}
