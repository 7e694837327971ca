/*
 * Maps a colour temperature in Kelvin to an RGB colour by linear interpolation over a fixed table
 * of sample points, and builds the colour and position arrays for a gradient across a Kelvin
 * range. The static constructor fills the table once, and both public methods then read that
 * shared, sorted list. GetColorBlendArray clamps the range to the table and takes interpolated
 * colours for the two ends from GetColor. It then adds every sample key lying between the ends and
 * scales each key to a position from 0 to 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Common.Controls
{
    public static class ColorTemperature2RGB
    {
        /// <summary>
        /// Sample points keyed by Kelvin; SortedList keeps the keys ascending whatever order they
        /// are added in, which the early break in GetColor and the First and Last calls in
        /// GetColorBlendArray rely on.
        /// </summary>
        private static SortedList<int, Color> colorTable;

        /// <summary>
        /// Constructor
        /// </summary>
        static ColorTemperature2RGB()
        {

            colorTable = new SortedList<int, Color>();
            // Runs once, before the first use of any static member, so the table is full before
            // GetColor or GetColorBlendArray reads it.
            Init_Color();
        }

        //Converts a Kelvin temperature to RGB color.
        #region Init Method

        /// <summary>
        /// Fill the color table
        /// </summary>
        private static void Init_Color()
        {

            try
            {
                // Keys must be unique: SortedList.Add throws on a repeated key, and the empty
                // catch would then leave only the entries added before it. The first key, 1194,
                // and the last, 13175, bound every lookup; temperatures outside them get the end
                // colours.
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






        #endregion

        #region ColorBlend method

        /// <summary>
        /// Return the ColorBlend array
        /// </summary>
        /// <param name="parMinimum"></param>
        /// <param name="parMaximum"></param>
        /// <param name="parColors"></param>
        /// <param name="parPositions"></param>
        public static void GetColorBlendArray(int parMinimum, int parMaximum, ref Color[] parColors, ref float[] parPositions)
        {
            try
            {

                // Relies on the table being non-empty; First or Last on an empty list throws, and
                // the catch leaves both arrays as passed in.
                KeyValuePair<int, Color> min = colorTable.First();
                KeyValuePair<int, Color> max = colorTable.Last();
                // The lower end becomes at least the first key and the upper end at most the last
                // key, so both ends can be coloured from the table; for 1300 to 8000 both stay
                // unchanged, since 1194 < 1300 and 8000 < 13175.
                parMinimum = Math.Max(800, parMinimum);
                parMinimum = Math.Max(min.Key, parMinimum);
                parMaximum = Math.Min(max.Key, parMaximum);
                SortedList<int, Color> colors = new SortedList<int, Color>();
                // Ends are interpolated because they rarely fall on a sample key. If both ends are
                // equal, the second Add throws on the duplicate key, the catch swallows it and the
                // arrays are not replaced.
                colors.Add(parMinimum, GetColor(parMinimum));
                colors.Add(parMaximum, GetColor(parMaximum));
                // Table order is ascending, so keys below the range are skipped and the loop stops
                // at the first key past it; the ContainsKey check drops a sample that coincides
                // with an end already added.
                foreach (KeyValuePair<int, Color> clr in colorTable)
                {
                    if (clr.Key < parMinimum)
                    {
                        continue;
                    }
                    if (clr.Key > parMaximum)
                    {
                        break;
                    }
                    if (!colors.ContainsKey(clr.Key))
                    {
                        colors.Add(clr.Key, clr.Value);
                    }
                }
                parColors = new Color[colors.Count];
                parPositions = new float[colors.Count];
                int idx = 0;
                // Each position is the key's offset from the lower end divided by the range width:
                // for 1300 to 8000 the key 5000 gets (5000 − 1300) / 6700 ≈ 0.552, the lower end 0
                // and the upper end 1.
                float dDivider = parMaximum - parMinimum;
                foreach (KeyValuePair<int, Color> clr in colors)
                {
                    // Colours and positions are both written in ascending key order.
                    parColors[idx] = clr.Value;
                    float pos = clr.Key - parMinimum;
                    pos = pos / dDivider;
                    parPositions[idx] = pos;
                    idx++;
                }
            }
            catch { }


        }
        #endregion

        #region Helper Method

        /// <summary>
        /// Return the color for the color temperature, interpolated between the neighbouring table entries
        /// </summary>
        /// <param name="parColorTemperature"></param>
        /// <returns></returns>
        public static Color GetColor(int parColorTemperature)
        {
            // Both bounds start at -1; the loop walks the ascending keys, leaving idMin on the
            // last key not above the temperature and idMax on the first key at or above it.
            int idMin = -1;
            int idMax = -1;

            foreach (KeyValuePair<int, Color> elem in colorTable)
            {
                idMax = elem.Key;

                if (parColorTemperature == elem.Key)
                {
                    idMin = idMax;
                    break;
                }
                else if (parColorTemperature < elem.Key)
                {
                    break;
                }
                idMin = idMax;
            }
            // Still -1 only when the temperature is below the first key, so idMin takes that key
            // too.
            if (idMin < 0)
            {
                idMin = idMax;
            }

            // The same key on both sides gives a portion of 0, avoiding division by zero. Below
            // the first key, both hold the first key and its colour is returned. Above the last
            // key, both hold the last key and its colour is returned.
            double iDif = idMax - idMin;
            double jDif = parColorTemperature - idMin;
            // For 2150 K the neighbours are 2104 (255,144,29) and 2178 (255,149,39), so portion =
            // 46 / 74 ≈ 0.622, G = 144 + round(0.622 × 5) = 147 and B = 29 + round(0.622 × 10) =
            // 35, giving (255,147,35).
            double portionSmaller = iDif == 0 ? 0 : jDif / iDif;
            // Each channel moves from the lower neighbour toward the upper one by a portion
            // between 0 and 1, so the result stays within 0 to 255 and FromArgb accepts it.
            int R = colorTable[idMin].R + (int)Math.Round(portionSmaller * (colorTable[idMax].R - colorTable[idMin].R), 0);
            int G = colorTable[idMin].G + (int)Math.Round(portionSmaller * (colorTable[idMax].G - colorTable[idMin].G), 0);
            int B = colorTable[idMin].B + (int)Math.Round(portionSmaller * (colorTable[idMax].B - colorTable[idMin].B), 0);
            return (Color.FromArgb(R, G, B));
        }

        #endregion



    }






}
