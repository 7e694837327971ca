using System;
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
    }
}
