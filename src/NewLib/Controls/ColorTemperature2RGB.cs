/*
 * Converts a colour temperature into an RGB colour by linear interpolation over a fixed lookup
 * table in ascending order, filled once by the static constructor. GetColor finds the two table
 * keys around the input and blends their channels, and inputs outside the table take the nearest
 * end colour. GetColorBlendArray calls GetColor for the two ends of a requested range and copies
 * the table entries between them. The result is a pair of parallel arrays: colours, and positions
 * from 0 to 1 across that range.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NewLib.Controls
{
    public static class ColorTemperature2RGB
    {
        /// <summary>
        /// Keys are temperatures and must stay unique; both public methods rely on SortedList
        /// enumerating them in ascending key order.
        /// </summary>
        private static SortedList<int, Color> colorTable;

        /// <summary>
        /// Runs before the first use of either public method, so the table is filled before any
        /// lookup.
        /// </summary>
        static ColorTemperature2RGB()
        {
            colorTable = new SortedList<int, Color>();
            Init_Color();
        }

        private static void Init_Color()
        {
            // Add throws on a duplicate key, and the empty catch would then stop filling, keeping
            // only the entries added before it.
            try
            {
                //create look up table (colour temperature - rgb)
                colorTable.Clear();
                colorTable.Add(1194, Color.FromArgb(178, 39, 0));
                colorTable.Add(1452, Color.FromArgb(178, 61, 0));
                colorTable.Add(2060, Color.FromArgb(255, 141, 22));
                colorTable.Add(2104, Color.FromArgb(255, 144, 29));
                colorTable.Add(2178, Color.FromArgb(255, 149, 39));
                colorTable.Add(2204, Color.FromArgb(255, 151, 40));
                colorTable.Add(2319, Color.FromArgb(255, 158, 54));

                colorTable.Add(2396, Color.FromArgb(255, 163, 60));
                colorTable.Add(2519, Color.FromArgb(255, 169, 72));
                colorTable.Add(2600, Color.FromArgb(255, 174, 80));
                colorTable.Add(2707, Color.FromArgb(255, 179, 89));
                colorTable.Add(2792, Color.FromArgb(255, 184, 96));
                colorTable.Add(2807, Color.FromArgb(255, 184, 97));
                colorTable.Add(2899, Color.FromArgb(255, 189, 104));

                colorTable.Add(3006, Color.FromArgb(255, 194, 113));
                colorTable.Add(3112, Color.FromArgb(255, 198, 120));
                colorTable.Add(3206, Color.FromArgb(255, 201, 127));
                colorTable.Add(3298, Color.FromArgb(255, 205, 134));
                colorTable.Add(3404, Color.FromArgb(255, 210, 140));
                colorTable.Add(3500, Color.FromArgb(255, 213, 148));
                colorTable.Add(3596, Color.FromArgb(255, 217, 154));

                colorTable.Add(3714, Color.FromArgb(255, 221, 162));
                colorTable.Add(3796, Color.FromArgb(255, 225, 167));
                colorTable.Add(3912, Color.FromArgb(255, 228, 176));
                colorTable.Add(4013, Color.FromArgb(255, 231, 181));
                colorTable.Add(4095, Color.FromArgb(255, 234, 187));
                colorTable.Add(4197, Color.FromArgb(255, 236, 191));
                colorTable.Add(4298, Color.FromArgb(255, 239, 198));

                colorTable.Add(4410, Color.FromArgb(255, 242, 203));
                colorTable.Add(4494, Color.FromArgb(255, 245, 208));
                colorTable.Add(4606, Color.FromArgb(255, 247, 214));
                colorTable.Add(4699, Color.FromArgb(255, 251, 220));
                colorTable.Add(4796, Color.FromArgb(255, 253, 224));
                colorTable.Add(4898, Color.FromArgb(255, 254, 230));
                colorTable.Add(5000, Color.FromArgb(255, 255, 233));

                colorTable.Add(5109, Color.FromArgb(254, 255, 237));
                colorTable.Add(5187, Color.FromArgb(253, 255, 239));
                colorTable.Add(5305, Color.FromArgb(250, 255, 243));
                colorTable.Add(5388, Color.FromArgb(249, 255, 244));
                colorTable.Add(5517, Color.FromArgb(246, 255, 248));
                colorTable.Add(5608, Color.FromArgb(245, 255, 250));
                colorTable.Add(5701, Color.FromArgb(244, 255, 252));

                colorTable.Add(5796, Color.FromArgb(241, 255, 253));
                colorTable.Add(5897, Color.FromArgb(240, 255, 255));
                colorTable.Add(6005, Color.FromArgb(235, 251, 255));
                colorTable.Add(6111, Color.FromArgb(231, 250, 255));
                colorTable.Add(6225, Color.FromArgb(228, 247, 255));
                colorTable.Add(6290, Color.FromArgb(225, 245, 255));
                colorTable.Add(6413, Color.FromArgb(222, 243, 255));

                colorTable.Add(6476, Color.FromArgb(220, 242, 255));
                colorTable.Add(6599, Color.FromArgb(217, 240, 255));
                colorTable.Add(6735, Color.FromArgb(215, 238, 255));
                colorTable.Add(6806, Color.FromArgb(212, 236, 255));
                colorTable.Add(6940, Color.FromArgb(210, 236, 255));
                colorTable.Add(6965, Color.FromArgb(209, 234, 255));
                colorTable.Add(7028, Color.FromArgb(208, 234, 255));

                colorTable.Add(7268, Color.FromArgb(202, 230, 255));
                colorTable.Add(13175, Color.FromArgb(147, 193, 255));
            }
            catch { }
        }

        /// <summary>
        /// Example: 1323 lies between 1194 (178, 39, 0) and 1452 (178, 61, 0). That gives higher =
        /// 258, value = 129 and percentage = 0.5, so G = 39 + round(0.5 * 22) = 50 and the result
        /// is (178, 50, 0).
        /// </summary>
        public static Color GetColor(int parColorTemperature)
        {
            // -1 means "not yet set", since every table key is positive.
            int iHigh = -1;
            int iLow = -1;

            // Keys come out in ascending order. The loop leaves iLow at the largest key not above
            // the input and iHigh at the first key at or above it. Above the last key both equal
            // 13175, so the last colour is returned unchanged; below the first key both equal
            // 1194, so the first colour is returned.
            foreach (var item in colorTable)
            {
                iHigh = item.Key;
                if (parColorTemperature == item.Key)
                {
                    //Direct match, return the current color
                    iLow = iHigh;
                    break;
                }
                else if (parColorTemperature < item.Key)
                {
                    //Break if a higher color code is reached
                    break;
                }
                else
                {
                    iLow = iHigh;
                }
            }
            // Only reached when the input is below the first key, because the loop then broke on
            // its first item without setting iLow.
            if (iLow < 0)
            {
                iLow = iHigh;
            }

            // higher is the width of the bracketing interval, and value is how far the input lies
            // into it.
            double higher = iHigh - iLow;
            double value = parColorTemperature - iLow;
            // An exact match or an input outside the table gives higher == 0. The check avoids 0/0
            // and returns the table colour as it is.
            double percentage = higher == 0 ? 0 : value / higher;

            // Each channel starts at the lower colour and moves the rounded fraction of the gap
            // toward the upper colour. The result stays between the two table values, so FromArgb
            // receives numbers from 0 to 255.
            int calcR = colorTable[iLow].R + (int)Math.Round(percentage * (colorTable[iHigh].R - colorTable[iLow].R), 0);
            int calcG = colorTable[iLow].G + (int)Math.Round(percentage * (colorTable[iHigh].G - colorTable[iLow].G), 0);
            int calcB = colorTable[iLow].B + (int)Math.Round(percentage * (colorTable[iHigh].B - colorTable[iLow].B), 0);

            return Color.FromArgb(calcR, calcG, calcB);
        }

        public static void GetColorBlendArray(int parMinimum, int parMaximum, ref Color[] parColors, ref float[] parPositions)
        {
            try
            {
                // GetEnumerator, First and Last throw nothing here because the static constructor
                // has already filled the table.
                var lookupTableMinMaxValue = colorTable.GetEnumerator();
                var firtItem = colorTable.First();
                var lastItem = colorTable.Last();

                // Clamps the range into the table's key span so that GetColor interpolates rather
                // than returning an end colour. The parameters are passed by value, so the
                // caller's values are not changed.
                parMinimum = Math.Max(800, parMinimum);
                parMinimum = Math.Max(firtItem.Key, parMinimum);
                parMaximum = Math.Min(lastItem.Key, parMaximum);

                var tmpColorTable = new SortedList<int, Color>();                

                // The two ends go in first, with interpolated colours. If both ends are equal
                // after clamping, the second Add throws and the empty catch leaves the ref arrays
                // as they were passed in.
                tmpColorTable.Add(parMinimum, GetColor(parMinimum));
                tmpColorTable.Add(parMaximum, GetColor(parMaximum));

                // Only keys inside the clamped range are copied, and the loop stops at the first
                // key past the maximum.
                foreach (var col in colorTable)
                {
                    if (col.Key >= parMinimum)
                    {
                        if (col.Key > parMaximum)
                        {
                            break;
                        }
                        else
                        {
                            // A table key that matches an end already added is skipped, because
                            // adding it again would throw.
                            if (!tmpColorTable.ContainsKey(col.Key))
                            {
                                tmpColorTable.Add(col.Key, col.Value);
                            }                            
                        }
                    }
                }

                // Both arrays are replaced with new ones of equal length, so each index pairs a
                // colour with its position.
                parColors = new Color[tmpColorTable.Count];
                parPositions = new float[tmpColorTable.Count];

                int cnt = 0;

                // Positions are (key - min) / (max - min), so the first is 0 and the last is 1.
                // Example: the range 2000 to 2200 gives keys 2000, 2060, 2104, 2178 and 2200, with
                // positions 0, 0.3, 0.52, 0.89 and 1.
                float diff = parMaximum - parMinimum;
                foreach (var col in tmpColorTable)
                {
                    // Colours and positions are both written in ascending key order.
                    parColors[cnt] = col.Value;

                    float temp = (col.Key - parMinimum);
                    temp /= diff;

                    parPositions[cnt] = temp;
                    cnt++;
                }
            }
            catch { }
        }
    }
}
