using System;

namespace Common
{
    /// <summary>
    /// DALI maths of IEC 62386-102: the logarithmic dimming curve, fade time and fade rate, and
    /// mired/Kelvin.
    /// </summary>
    public static class DaliUtil
    {
        /// <summary>
        /// Logarithmic curve: level 1..254 gives 10^((n-1)/(253/3) - 1) percent, so 1 is 0.1 %
        /// and 254 is 100 %. Level 0 is off (0 %); values above 254 count as 254.
        /// </summary>
        public static double DimmkurveDaliToPercent(double level)
        {
            if (level < 1.0)
            {
                return 0.0;
            }
            if (level > 254.0)
            {
                level = 254.0;
            }
            return Math.Pow(10.0, ((level - 1.0) / (253.0 / 3.0)) - 1.0);
        }

        public static string DimmkurveDaliToPercentString(double level)
        {
            return StringUtil.DoubleToProzentString(DimmkurveDaliToPercent(level), 1);
        }

        /// <summary>
        /// The logarithmic curve on a 0..255 scale instead of 0..100 %.
        /// </summary>
        public static double DimmkurveDaliTo255Percent(byte level)
        {
            return DimmkurveDaliToPercent(level) * 2.55;
        }

        /// <summary>
        /// Inverse of the logarithmic curve, rounded to the nearest level: 0 % or less gives 0,
        /// a percent above 0 gives at least 1, and 100 % or more gives 254.
        /// </summary>
        public static byte InverseDimmkurvePercentToDali(double percent)
        {
            if (percent <= 0.0)
            {
                return 0;
            }
            if (percent >= 100.0)
            {
                return 254;
            }
            double level = Math.Round(1.0 + (253.0 / 3.0) * (Math.Log10(percent) + 1.0));
            return (byte)Math.Max(1.0, Math.Min(254.0, level));
        }

        /// <summary>
        /// Linear curve: level 0..254 is 0..100 %.
        /// </summary>
        public static double DimmkurveLinearDaliToPercent(byte level)
        {
            return Math.Min(level, 254.0) * 100.0 / 254.0;
        }

        public static byte InverseDimmkurvePercentToLinearDali(double percent)
        {
            return (byte)Math.Round(Math.Max(0.0, Math.Min(100.0, percent)) * 254.0 / 100.0);
        }

        /// <summary>
        /// Rounds a percent to the percent of the nearest level of the logarithmic curve, shown
        /// with Const.Level_Decimals decimals.
        /// </summary>
        public static double RoundDaliLevel(double percent)
        {
            return Math.Round(DimmkurveDaliToPercent(InverseDimmkurvePercentToDali(percent)), Const.Level_Decimals);
        }

        /// <summary>
        /// Fade time 1..15 is 0.5 * sqrt(2^X) seconds (0.7 s .. 90.5 s); 0 is no fade.
        /// </summary>
        public static double FadeTime2Seconds(int fadeTime)
        {
            if (fadeTime <= 0)
            {
                return 0.0;
            }
            return 0.5 * Math.Sqrt(Math.Pow(2.0, Math.Min(fadeTime, 15)));
        }

        public static string FadeTimeToSecondsString(byte fadeTime)
        {
            return FadeTime2Seconds(fadeTime).ToString("0.0") + " s";
        }

        /// <summary>
        /// Fade rate 1..15 is 506 / sqrt(2^X) steps per second (357.8 .. 2.8); 0 is not defined.
        /// </summary>
        public static double FadeRate2Steps(int fadeRate)
        {
            if (fadeRate <= 0)
            {
                return 0.0;
            }
            return 506.0 / Math.Sqrt(Math.Pow(2.0, Math.Min(fadeRate, 15)));
        }

        public static string FadeRateToStepsString(byte fadeRate)
        {
            return FadeRate2Steps(fadeRate).ToString("0.0") + " steps/s";
        }

        /// <summary>
        /// Kelvin to mired (1e6 / K), rounded; 0 K or less gives 0.
        /// </summary>
        public static UInt16 ColourTemperatureToMired(double kelvin)
        {
            if (kelvin <= 0.0)
            {
                return 0;
            }
            return (UInt16)Math.Min(UInt16.MaxValue, Math.Round(1e6 / kelvin));
        }

        /// <summary>
        /// Mired to Kelvin (1e6 / mired), rounded; 0 mired gives 0.
        /// </summary>
        public static double MiredToColourTemperature(UInt16 mired)
        {
            if (mired == 0)
            {
                return 0.0;
            }
            return Math.Round(1e6 / mired);
        }

        public static string MiredToColourTemperatureString(UInt16 mired)
        {
            return StringUtil.DoubleToColourTemperaturString(MiredToColourTemperature(mired));
        }

        /// <summary>
        /// A GTIN (8 to 14 digits) whose last digit is its check digit: digits weighted 3,1,3,…
        /// from the right (check digit left out), check = (10 - sum mod 10) mod 10.
        /// </summary>
        public static bool CheckGtinValid(string gtin)
        {
            if (string.IsNullOrEmpty(gtin))
            {
                return false;
            }
            gtin = gtin.Trim();
            if ((gtin.Length < 8) || (gtin.Length > 14))
            {
                return false;
            }
            int sum = 0;
            for (int i = gtin.Length - 2, weight = 3; i >= 0; i--, weight = 4 - weight)
            {
                if (!char.IsDigit(gtin[i]))
                {
                    return false;
                }
                sum += (gtin[i] - '0') * weight;
            }
            char last = gtin[gtin.Length - 1];
            return char.IsDigit(last) && ((last - '0') == ((10 - (sum % 10)) % 10));
        }
    }
}
