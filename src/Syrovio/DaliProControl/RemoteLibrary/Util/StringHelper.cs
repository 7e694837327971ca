/*
 * Static text and number helpers. They parse hexadecimal text, split and join dotted IPv4
 * addresses, cut the first word off a command string, format a double with a dot as decimal
 * separator, and map a port index to a letter. Most parse helpers report failure by returning
 * false and leave a default in the out value, rather than throwing.
 */
using Syrovio.DaliProControl.RemoteLibrary.Model;
using System;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    public class StringHelper
    {
        public static UInt32 HexStringToUInt32(string s)
        {
            UInt32 result = 0;

            int i = 0;
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) == true)
                i = 2;
            result = 0;

            // Each character shifts the result four bits left and adds its digit value. For
            // example, "0x1F" gives 1, then 16 + 15 = 31. A character that is not a hex digit adds
            // nothing but still shifts, so "1G" gives 16. Digits beyond the eighth push the high
            // bits out.
            for (; i < s.Length; i++)
            {
                result <<= 4;

                if (s[i] >= '0' && s[i] <= '9')
                {
                    result += (byte)(s[i] - '0');
                }
                else if (s[i] >= 'a' && s[i] <= 'f')
                {
                    result += (byte)(s[i] - 'a');
                    result += 10;
                }
                else if (s[i] >= 'A' && s[i] <= 'F')
                {
                    result += (byte)(s[i] - 'A');
                    result += 10;
                }
            }
            return result;
        }
        public static bool StringToIpAddress(string s, ref byte[] ip)
        {
            if (String.IsNullOrEmpty(s) == true)
                return false;
            string[] parts = s.Split('.');
            if (parts == null || parts.Length != 4)
                return false;
            ip = new byte[4];
            for (byte i = 0; i < 4; i++)
            {
                try
                {
                    ip[i] = byte.Parse(parts[i]);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        public static string NumberToIpAddressString(UInt32 parIpNumber)
        {
            byte[] ipBytes = new byte[4];
            for (int i = 3; i >= 0; i--)
            {
                ipBytes[i] = (byte)(255 & parIpNumber);
                parIpNumber >>= 8;
            }
            return ipBytes[0].ToString() + "." + ipBytes[1].ToString() + "." + ipBytes[2].ToString() + "." + ipBytes[3].ToString();
        }
        public static string NumberInvertToIpAddressString(UInt32 parIpNumber)
        {
            byte[] ipBytes = new byte[4];
            for (int i = 3; i >= 0; i--)
            {
                ipBytes[i] = (byte)(255 & parIpNumber);
                parIpNumber >>= 8;
            }
            return ipBytes[3].ToString() + "." + ipBytes[2].ToString() + "." + ipBytes[1].ToString() + "." + ipBytes[0].ToString();
        }
        /// <summary>
        /// cut first word and delete from string
        /// </summary>
        public static string StringSpaceCut(ref string s)
        {
            string result;

            s = s.TrimStart();
            int iSpace = s.IndexOf(' ');
            if (iSpace > 0)
            {
                result = s.Substring(0, iSpace);
                // Leading spaces are dropped first. For example, "  set 5" returns "set" and
                // leaves "5" in s. Text without a space is returned whole and s becomes empty.
                s = (iSpace < s.Length - 1) ? s.Substring(iSpace + 1) : string.Empty;
            }
            else
            {
                result = s;
                s = String.Empty;
            }
            return result;
        }
        public static bool StringHexToUInt16(string parText, ref UInt16 parResult)
        {
            parResult = 0;

            try
            {
                // NumberStyles.HexNumber does not accept a "0x" prefix, so "0x1F" fails here and
                // gives false with 0; HexStringToUInt32 handles the prefix.
                parResult = UInt16.Parse(parText, System.Globalization.NumberStyles.HexNumber);
                return true;
            }
            catch
            {
            }
            return false;
        }
        public static bool StringHexToUInt32(string parText, ref UInt32 parResult)
        {
            parResult = 0;

            try
            {
                parResult = UInt32.Parse(parText, System.Globalization.NumberStyles.HexNumber);
                return true;
            }
            catch
            {
            }
            return false;
        }
        public static bool StringHexToUInt64(string parText, ref UInt64 parResult)
        {
            parResult = 0;

            try
            {
                parResult = UInt64.Parse(parText, System.Globalization.NumberStyles.HexNumber);
                return true;
            }
            catch
            {
            }
            return false;
        }

        public static string DoubleToStringWithDot(double parValue)
        {
            CultureInfo enUS = new CultureInfo("en-us");
            return parValue.ToString(enUS);
        }

        public static string PortToString(byte port)
        {
            // Port indexes 0 to 3 map to letters A to D; any other value shows "?".
            switch (port)
            {
                case 0: return "A";
                case 1: return "B";
                case 2: return "C";
                case 3: return "D";
                default: return "?";
            }
        }
    }
}
