/*
 * Converts between 16-bit unsigned values and text in either decimal or "0x"-prefixed hex form,
 * with an optional mask mode in which 0xFFFF stands for a mask. ParseText and ToString mirror each
 * other: with masking on, text holding 'm' or 'M' parses to 0xFFFF, and ToString writes that value
 * back as "MASK". Parsing returns the caller's default when nothing usable is read, and otherwise
 * clamps the result into 0..0xFFFF.
 */
using Common.Controls;
using System;
using System.Windows.Forms;

namespace Common.Controls
{
    public class UShortFormat
    {
        public static UInt16 ParseText(string text, TypUShortFormatInputMode inputMode, bool inputMask, UInt16 defaultWert)
        {
            string s = text;
            int vonIndex = 0;
            int wert = 0;

            if (inputMask)
            {
                // Maske?
                if ((s.IndexOf('m') >= 0) || (s.IndexOf('M') >= 0))
                {
                    // An 'm' anywhere counts, so the "MASK" text written by ToString parses back
                    // to 0xFFFF.
                    return 0xFFFF;
                }
            }

            bool ok = false;
            switch (inputMode)
            {
                case TypUShortFormatInputMode.Decimal:
                    try
                    {
                        // Parsing into Int32 lets values like 70000 or -5 succeed and be clamped
                        // below, while malformed text falls through to the default.
                        wert = Int32.Parse(text);
                        ok = true;
                    }
                    catch
                    {
                    }
                    break;
                    
                case TypUShortFormatInputMode.Hex:
                    if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    {
                        vonIndex = 2;
                    }

                    wert = 0;
                    for (int i = vonIndex; i < s.Length; i++)
                    {
                        // Non-hex characters are skipped rather than rejected, so "12x3" reads as
                        // 0x123.
                        if (!Uri.IsHexDigit(s[i]))
                        {
                            continue;
                        }

                        // More than four digits exceed the ushort range and are clamped below,
                        // e.g. 0x12345 becomes 0xFFFF.
                        wert = wert << 4;
                        if ((s[i] >= '0') && (s[i] <= '9'))
                        {
                            wert += s[i] - '0';
                            ok = true;
                        }
                        else if ((s[i] >= 'a') && (s[i] <= 'f'))
                        {
                            wert += s[i] - 'a';
                            wert += 10;
                            ok = true;
                        }
                        else if ((s[i] >= 'A') && (s[i] <= 'F'))
                        {
                            wert += s[i] - 'A';
                            wert += 10;
                            ok = true;
                        }
                    }
                    break;
            }

            if (!ok)
            {
                return defaultWert;
            }

            // A negative value can only come from decimal input.
            if (wert < 0)
            {
                wert = 0;
            }

            if (wert > 0xFFFF)
            {
                wert = 0xFFFF;
            }

            return (UInt16)wert;
        }

        public static string ToString(UInt16 wert, TypUShortFormatInputMode inputMode, bool inputMask)
        {
            if (inputMask)
            {
                if (wert == 0xFFFF)
                {
                    return "MASK";
                }
            }

            switch (inputMode)
            {
                case TypUShortFormatInputMode.Decimal:
                    return wert.ToString();

                case TypUShortFormatInputMode.Hex:
                    // X4 pads to four uppercase digits, e.g. 255 becomes "0x00FF".
                    return "0x" + wert.ToString("X4");
            }

            return wert.ToString();
        }
    }
}
