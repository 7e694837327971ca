/*
 * Turns dash-separated text into a number: each part becomes one byte through
 * StringUtil.StringToByte and is shifted in from the right, so the first part ends up as the most
 * significant byte. The GTIN is passed through unchanged.
 */
using System;

using Common;

using DaliCommunication;

namespace DaliApplication
{
    public class JalvonoImportHelper
    {
        #region Funktionen
        public static string ImportGtin(string parGtin)
        {
            return parGtin;
        }

        /// <summary>
        /// Only the last eight parts survive, because each shift by 8 pushes earlier bytes out of
        /// the 64-bit value. Example: parts giving bytes 1 and 2 produce (1 &lt;&lt; 8) | 2 = 258,
        /// returned as the text "258".
        /// </summary>
        public static string ImportSerialNumber(string parSerialNumber)
        {
            ulong LResult = 0;
            string[] LStrArray = parSerialNumber.Split(new char[] { '-' });
            if (LStrArray != null)
            {
                for (int lI = 0; lI < LStrArray.Length; lI++)
                {
                    byte LUsed = StringUtil.StringToByte(LStrArray[lI]);
                    LResult <<= 8;
                    LResult |= LUsed;

                }
            }

            return LResult.ToString();
        }

        /// <summary>
        /// Builds the number in the same way as ImportSerialNumber but as a 32-bit value, so only
        /// the last four parts survive.
        /// </summary>
        public static uint ImportRandomAddress(string parRandomAddress)
        {
            uint LResult = 0;
            string[] LStrArray = parRandomAddress.Split(new char[] { '-' });
            if (LStrArray != null)
            {
                for (int lI = 0; lI < LStrArray.Length; lI++)
                {
                    byte LUsed = StringUtil.StringToByte(LStrArray[lI]);
                    LResult <<= 8;
                    LResult |= LUsed;

                }
            }

            return LResult;
        }
        #endregion
    }
}
