using System;

namespace Common
{
    /// <summary>
    /// Tunable white: colour temperature in Kelvin and in mired (1,000,000 / Kelvin).
    /// </summary>
    public static class TwUtil
    {
        /// <summary>
        /// 0 (or less) gives 0.
        /// </summary>
        public static int HelperKelvinToMired(int kelvin)
        {
            return (kelvin > 0) ? (int)Math.Round(1e6 / kelvin) : 0;
        }

        /// <summary>
        /// 0 (or less) gives 0.
        /// </summary>
        public static int HelperMiredToKelvin(int mired)
        {
            return (mired > 0) ? (int)Math.Round(1e6 / mired) : 0;
        }
    }
}
