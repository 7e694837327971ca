/*
 * Keeps a lookup table of drawing colors and line dash styles for box controls, keyed by element
 * kind, selection state and an optional design number, and also lightens or darkens colors. The
 * static constructor fills the table once through Init_Color before any other member is used.
 * GetColor packs its arguments into one integer key with GetColorListKey and then falls back step
 * by step to less specific keys. CalculateColor and MixColor stand apart from the table and only
 * shift a given color toward white or black.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Common.Controls
{
    /// <summary>
    /// Static class that contains and manages the definitions for all of the colors of the BoxPanel.
    /// </summary>
    public static class BoxControlColor
    {
        /// <summary>
        /// Maps a packed integer key from GetColorListKey to the entry for that element kind,
        /// selection state and design number.
        /// </summary>
        private static Dictionary<int, BoxControlColorEntry> colorList;
        /// <summary>
        /// Runs once, before the first use of any member, so GetColor always looks up a table that
        /// Init_Color has already filled.
        /// </summary>
        static BoxControlColor()
        {
            colorList = new Dictionary<int, BoxControlColorEntry>();
            Init_Color();
        }

        /// <summary>
        /// Initialize the standard color for all of the elements
        /// </summary>
        private static void Init_Color()
        {
            try
            {
                // Clearing first lets Init_Color run again without Add throwing on keys already
                // present; an Add that throws is swallowed by the catch and leaves only the
                // entries added before it.
                colorList.Clear();
                // Entries added without a design index are stored under design 0 and act as the
                // defaults that GetColor falls back to; for example, Extender with None packs to
                // key 25.
                colorList.Add(GetColorListKey(BoxColorType.Extender, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.Connector, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Gray, DashStyle.DashDot));
                colorList.Add(GetColorListKey(BoxColorType.Connector, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.Led, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.LimeGreen));
                colorList.Add(GetColorListKey(BoxColorType.LedText, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.LedBorder, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.LedMulti, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.LightGray));
                colorList.Add(GetColorListKey(BoxColorType.LedMulti, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.DarkGray));
                colorList.Add(GetColorListKey(BoxColorType.LedMultiText, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.LedMultiBorder, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.LedMultiCategory, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Transparent));
                colorList.Add(GetColorListKey(BoxColorType.LedMultiCategory, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.Gray));
                colorList.Add(GetColorListKey(BoxColorType.LedMultiCategoryText, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.LedMultiCategoryText, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.White));

                // Only ExpanderStart, ExpanderItemStart and ExpanderCategory have design 1 and 2
                // variants; any other kind asked for with design 1 or 2 resolves to its design 0
                // entry.
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.None, 1), new BoxControlColorEntry(Color.PaleGoldenrod));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.Selected, 1), new BoxControlColorEntry(Color.Khaki));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.None, 1), new BoxControlColorEntry(Color.PaleGoldenrod));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.Selected, 1), new BoxControlColorEntry(Color.Khaki));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.None, 1), new BoxControlColorEntry(Color.Purple));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.Selected, 1), new BoxControlColorEntry(Color.Fuchsia));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.None, 2), new BoxControlColorEntry(Color.FromArgb(255, 128, 128)));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.Selected, 2), new BoxControlColorEntry(Color.FromArgb(255, 192, 192)));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.None, 2), new BoxControlColorEntry(Color.FromArgb(255, 128, 128)));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.Selected, 2), new BoxControlColorEntry(Color.FromArgb(255, 192, 192)));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.None, 2), new BoxControlColorEntry(Color.Maroon));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.Selected, 2), new BoxControlColorEntry(Color.Red));

                // The Marked, Invalid, Valid and NoAction states are defined only for
                // ExpanderStart, ExpanderCategory and ExpanderItemStart; other kinds in those
                // states resolve to their None entry.
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.LightGray));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.LightBlue));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.Marked), new BoxControlColorEntry(Color.Gold));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.Invalid), new BoxControlColorEntry(Color.Red));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.Valid), new BoxControlColorEntry(Color.Green));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderStart, BoxControl.BoxSelectionType.NoAction), new BoxControlColorEntry(Color.Orange));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderEnd, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.White));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderText, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderBorder, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.SteelBlue));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderBorder, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.SteelBlue));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.DarkBlue));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.Marked), new BoxControlColorEntry(Color.Gold));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.Invalid), new BoxControlColorEntry(Color.Red));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.Valid), new BoxControlColorEntry(Color.Green));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategory, BoxControl.BoxSelectionType.NoAction), new BoxControlColorEntry(Color.Orange));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategoryText, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.White));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderCategoryText, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.White));

                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.LightGray));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.LightBlue));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.Marked), new BoxControlColorEntry(Color.Gold));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.Invalid), new BoxControlColorEntry(Color.Red));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.Valid), new BoxControlColorEntry(Color.Green));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemStart, BoxControl.BoxSelectionType.NoAction), new BoxControlColorEntry(Color.Orange));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemEnd, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.White));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemText, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.ExpanderItemText, BoxControl.BoxSelectionType.Selected), new BoxControlColorEntry(Color.Black));

                colorList.Add(GetColorListKey(BoxColorType.SelectorStart, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.White));
                colorList.Add(GetColorListKey(BoxColorType.SelectorBorder, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));

                colorList.Add(GetColorListKey(BoxColorType.Shadow, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                // FromArgb with three arguments gives a fully opaque color, with alpha 255.
                colorList.Add(GetColorListKey(BoxColorType.TextBoxStart, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.FromArgb(0xE4, 0xE5, 0xF0)));
                colorList.Add(GetColorListKey(BoxColorType.TextBoxEnd, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.FromArgb(0xFF, 0xFF, 0xFF)));
                colorList.Add(GetColorListKey(BoxColorType.TextBoxText, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
                colorList.Add(GetColorListKey(BoxColorType.TextBoxBorder, BoxControl.BoxSelectionType.None), new BoxControlColorEntry(Color.Black));
            }
            catch { }
        }

        /// <summary>
        /// Each value fills the low 16 bits of a table key, so values must stay below 65536 to keep
        /// clear of the selection bits; 6, 7 and 18 have no member.
        /// </summary>
        public enum BoxColorType
        {
            None = 1,
            ExpanderStart = 2,
            ExpanderEnd = 3,
            ExpanderText = 4,
            ExpanderBorder = 5,
            ExpanderCategory = 8,
            ExpanderCategoryText = 9,
            ExpanderItemStart = 10,
            ExpanderItemEnd = 11,
            ExpanderItemText = 12,
            LedMulti = 13,
            LedMultiText = 14,
            LedMultiBorder = 15,
            LedMultiCategory = 16,
            LedMultiCategoryText = 17,
            Shadow = 19,
            TextBoxStart = 20,
            TextBoxEnd = 21,
            TextBoxText = 22,
            TextBoxBorder = 23,
            Connector = 24,
            Extender = 25,
            Led = 26,
            LedText = 27,
            LedBorder = 28,
            SelectorStart = 29,
            SelectorBorder = 30,
        }
        /// <summary>
        /// Packs the key as color type in bits 0 to 15, selection type from bit 16 and design index
        /// from bit 24; for ExpanderStart (2) with design 1 the key is 2 + (selection &lt;&lt; 16)
        /// + 16777216.
        /// </summary>
        private static int GetColorListKey(BoxColorType parColorType, BoxControl.BoxSelectionType parSelectionType, byte parDesignIndex)
        {
            int retVal = 0;
            try
            {
                retVal = (int)parColorType;
                retVal += ((int)parSelectionType << 16);
                // The parts are added rather than ORed, so keys stay distinct only while each part
                // fits its own bit range; design indices of 128 or more set the sign bit and give
                // negative keys, which still work as dictionary keys.
                retVal += (parDesignIndex << 24);
            }
            catch { }
            return retVal;
        }
        /// <summary>
        /// Design 0 is the default slot, which every Init_Color entry added without a design index
        /// uses.
        /// </summary>
        private static int GetColorListKey(BoxColorType parColorType, BoxControl.BoxSelectionType parSelectionType)
        {
            return GetColorListKey(parColorType, parSelectionType, 0);
        }
        /// <summary>
        /// Looks up the design 0 entry, with the same fallback to the None selection as the
        /// three-argument overload.
        /// </summary>
        public static BoxControlColorEntry GetColor(BoxColorType parColorType, BoxControl.BoxSelectionType parSelectionType)
        {
            return GetColor(parColorType, parSelectionType, 0);
        }
        /// <summary>
        /// Tries the exact key, then the same kind and selection with design 0, then the kind with
        /// None and design 0. For example, ExpanderStart, Marked, design 1 has no exact entry and
        /// resolves to the design 0 Marked entry (Gold), while ExpanderText, Selected, design 2
        /// finds neither of the first two and resolves to ExpanderText None (Black).
        /// </summary>
        public static BoxControlColorEntry GetColor(BoxColorType parColorType, BoxControl.BoxSelectionType parSelectionType, byte parDesignIndex)
        {
            // Returned when none of the three keys exists, so a kind with no None entry, such as
            // None itself, draws pink and solid.
            BoxControlColorEntry retVal = new BoxControlColorEntry(Color.Pink, DashStyle.Solid);
            int lIndex = 0;
            try
            {
                lIndex = GetColorListKey(parColorType, parSelectionType, parDesignIndex);
                if (colorList.ContainsKey(lIndex))
                {
                    // Returns the instance stored in the table, not a copy, so a caller that
                    // changes its fields changes that color for every later lookup.
                    retVal = colorList[lIndex];
                }
                else
                {
                    lIndex = GetColorListKey(parColorType, parSelectionType, 0);
                    if (colorList.ContainsKey(lIndex))
                    {
                        retVal = colorList[lIndex];
                    }
                    else
                    {
                        // The last step drops both the selection state and the design number.
                        lIndex = GetColorListKey(parColorType, BoxControl.BoxSelectionType.None, 0);
                        if (colorList.ContainsKey(lIndex))
                        {
                            retVal = colorList[lIndex];
                        }
                    }
                }
            }
            catch
            {
            }
            return retVal;
        }

        /// <summary>
        /// Treats parAlpha as a percentage clamped to 0 to 200: 100 returns the color unchanged,
        /// higher values mix each RGB channel toward white and lower values toward black, and the
        /// alpha channel is kept. For a channel of 100, parAlpha 150 gives 255 + 0.5 × (100 − 255)
        /// = 177.5, stored as 177, and parAlpha 50 gives 50; parAlpha 200 gives white and parAlpha
        /// 0 gives black.
        /// </summary>
        public static Color CalculateColor(Color parColor, int parAlpha)
        {
            double lMixFactor = 0;
            Color retVal = parColor;
            double lRGB = 0;
            if (parAlpha != 100)
            {
                // After clamping, the factor lies between −1 and 1; its sign picks white or black
                // as the target and its size sets how far the channel moves.
                lMixFactor = (double)((Math.Max(Math.Min(parAlpha, 200), 0)) - 100.0) / 100.0;
                if (lMixFactor > 0)
                {
                    lRGB = 255;
                    // Turns the distance past 100 into the share of the original channel that
                    // remains, so 1 keeps the color and 0 reaches the target.
                    lMixFactor = 1 - lMixFactor;
                }
                else
                {
                    lRGB = 0;
                    lMixFactor = 1 + lMixFactor;
                }
                // The byte casts truncate the mixed values toward zero, and MixColor's clamp keeps
                // them within 0 to 255 so the casts never wrap.
                retVal = Color.FromArgb(parColor.A,
                                        (byte)MixColor(parColor.R, lRGB, lMixFactor),
                                        (byte)MixColor(parColor.G, lRGB, lMixFactor),
                                        (byte)MixColor(parColor.B, lRGB, lMixFactor));
            }
            return retVal;
        }

        /// <summary>
        /// Linear blend in which a factor of 1 returns the foreground and 0 returns the background;
        /// the result is clamped to 0 to 255.
        /// </summary>
        private static double MixColor(double parForeground, double parBackground, double parMixFactor)
        {
            return Math.Max(Math.Min(parBackground + parMixFactor * (parForeground - parBackground), 255.0), 0.0);
        }
    }
    /// <summary>
    /// Holds the color and dash style for one table entry; both fields are public and can be
    /// changed after construction.
    /// </summary>
    public class BoxControlColorEntry
    {
        /// <summary>
        /// The Black initializer is always replaced, because both constructors assign col.
        /// </summary>
        public Color col = Color.Black;
        public DashStyle dashStyle;

        public BoxControlColorEntry(Color parColor, DashStyle parDashStyle)
        {
            col = parColor;
            dashStyle = parDashStyle;
        }
        /// <summary>
        /// Uses a solid line for entries that give no dash style.
        /// </summary>
        public BoxControlColorEntry(Color parColor)
        {
            col = parColor;
            dashStyle = DashStyle.Solid;
        }
    }
}
