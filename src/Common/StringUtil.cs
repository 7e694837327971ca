/*
 * Converts between text and numbers, times, dates, IP addresses, hex values and display strings
 * for the rest of the program. Most parsers catch every exception and return a fallback instead:
 * 0, a clamp limit, 5000, DateTime.MinValue or DateTime.Now. The parsers for unit-suffixed text
 * (percent, seconds, kelvin, lux) trim the unit and pass the rest to the hand-written
 * StringToDouble, and StringToInt, StringToByte and StringToUInt64 round its result. The date
 * helpers share a dotted date and a colon-separated time form. The transfer-format helpers split
 * that form on 'T' and hand the pieces to NormalDateToLocalDateFormat, NormalTimeToLocalTimeFormat
 * or ParseNormalDateTime. Every method is static and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Common
{
  /// <summary>
  /// This class provides static accessor methods only
  /// </summary>
  public class StringUtil
  {

    /// <summary>
    /// Returns 0 when s is null, when s.Valid is false, or when double.Parse throws.
    /// double.Parse(string) follows the current culture, so the decimal separator depends on the
    /// machine.
    /// </summary>
    public static double ValidStringToDoubleSimple(ValidString s)
    {
      double result = 0;

      if ((s != null) && (s.Valid))
      {
        try
        {
          result = double.Parse(s.Text);
        }
        catch
        {
          //
        }
      }
      return result;
    }

    /// <summary>
    /// Returns parDefault when double.Parse throws for any reason, including a null s
    /// (ArgumentNullException) or an out-of-range value.
    /// </summary>
    public static double StringToDouble(string s, double parDefault)
    {
      double result = parDefault;

      try
      {
        result = double.Parse(s);
      }
      catch
      {
        //
      }

      return result;
    }
    /// <summary>
    /// Culture-independent parser that scans character by character and skips anything it does not
    /// recognise. For example, "-1,5e2": '-' with Base 0 sets NegativeFlag; '1' gives Base 1; ','
    /// switches to fractional digits; '5' adds 0.5; 'e' switches to the exponent; '2' gives
    /// ExponentValue 2. The result is 1.5*100 = 150, negated to -150. A null s throws on
    /// ToCharArray, which the unit parsers below catch.
    /// </summary>
    public static double StringToDouble(string s)
    {
      char[] ch = s.ToCharArray();

      bool AfterPoint = false;
      double PointValue = 0.1;
      bool Flag;
      bool NegativeFlag = false;
      bool ExponentFlag = false;
      bool NegativeExpFlag = false;
      double ExponentValue = 0;

      double Expo = 0;
      double Base = 0;

      for (int zaehler = 0; zaehler < ch.Length; zaehler++)
      {
        Flag = false;
        // Char.IsNumber also accepts non-ASCII numeric characters, and GetNumericValue supplies
        // their value.
        if (Char.IsNumber(ch[zaehler]))
        {
          if (!ExponentFlag)
          {
            if (AfterPoint)
            {
              // Each fractional digit is weighted a tenth less than the one before: "3.25" adds 3,
              // then 0.2, then 0.05.
              Base += Char.GetNumericValue(ch[zaehler]) * PointValue;
              PointValue *= 0.1;
            }
            else
            {
              Base = Base * 10;
              Base += Char.GetNumericValue(ch[zaehler]);
            }
          }
          else
          {
            ExponentValue = ExponentValue * 10;
            ExponentValue += Char.GetNumericValue(ch[zaehler]);
          }
          Flag = true;
        }
        if (!Flag)
        {
          // Both '.' and ',' act as the decimal point, and a second separator changes nothing. So
          // "1,000" is read as 1.0, not one thousand.
          if (ch[zaehler] == '.')
          {
            AfterPoint = true;
            Flag = true;
          }
          else if (ch[zaehler] == ',')
          {
            AfterPoint = true;
            Flag = true;
          }

        }
        if (!Flag)
        {
          if (ch[zaehler] == '-')
          {
            if (ExponentFlag)
            {
              // A '-' counts as a sign only while nothing nonzero has been accumulated in its
              // part, so "5-" stays 5. A minus after the 'e' negates the exponent.
              if (ExponentValue == 0) NegativeExpFlag = true;
            }
            else
            {
              if (Base == 0) NegativeFlag = true;
            }
            Flag = true;
          }
        }

        if (!Flag)
        {
          if (ch[zaehler] == 'e' || ch[zaehler] == 'E')
          {
            ExponentFlag = true;
            Flag = true;
          }
        }

      }
      if (ExponentFlag)
      {
        // Exponents outside 0..99 are ignored and the mantissa is returned unscaled, so "2e150"
        // yields 2.
        if (ExponentValue >= 0 && ExponentValue <= 99)
        {
          if (NegativeExpFlag) ExponentValue = -ExponentValue;
          Base = Base * (System.Math.Pow(10, ExponentValue));
        }
      }

      if (NegativeFlag) return -Base;
      return Base;

    }

    /// <summary>
    /// keep letters, digits and allowed characters;
    /// space, '-' and '.' become '_', all other characters are dropped
    /// </summary>
    public static string Cleanup(string parStr)
    {
      // Keeps '$' and turns '-', space and '.' into '_'. For example, "a-b c$!" becomes "a_b_c$".
      return Cleanup(parStr, true, false, false, false);
    }

    public static string Cleanup(string parStr, bool parFlagTitel, bool parSpaceAllowed, bool parPointAllowed)
    {
      // This overload always keeps '$'; the flags control '-', space and '.'.
      return Cleanup(parStr, true, parFlagTitel, parSpaceAllowed, parPointAllowed);
    }


    /// <summary>
    /// Trims the input first, so leading and trailing spaces vanish instead of becoming '_'. A null
    /// input yields an empty string.
    /// </summary>
    public static string Cleanup(string parStr, bool parFlagDollar, bool parFlagTitel, bool parSpaceAllowed, bool parPointAllowed)
    {
      StringBuilder sb = new StringBuilder();

      parStr = parStr?.Trim();

      if (parStr != null)
      {
        foreach (char c in parStr)
        {
          // A character passes unchanged when it is a letter, digit or '_', or when its own flag
          // allows it. '-' is tied to parFlagTitel.
          if (Char.IsLetterOrDigit(c) || c == '_' || ((c == '-') && (parFlagTitel)) || (c == '$' && parFlagDollar != false) || (c == ' ' && parSpaceAllowed != false) || (c == '.' && parPointAllowed != false))
          {
            sb.Append(c);
          }
          else
          {
            // Space, '-' and '.' that were not allowed above become '_'. Every other rejected
            // character is dropped.
            switch (c)
            {
              case ' ':
              case '-':
              case '.':
                sb.Append('_');
                break;
              default:
                break;
            }
          }
        }
      }

      return sb.ToString();
    }


    /// <summary>
    /// answers
    /// a clean name for unit title as title or filius
    /// 0.....9
    /// a....z
    /// A....Z
    /// '-'
    /// -> first no space
    /// all errors default name
    /// </summary>
    public static string CleanUpDaliUnitTitle(string parStr, string parDefaultName, int parLimit)
    {
      // Applies parLimit before filtering, so the result can be shorter than the limit. For
      // example, ("Hall 1!", name, 5) truncates to "Hall " and filters to "Hall". An input made
      // only of dropped characters yields an empty string.
      StringBuilder sb = new StringBuilder();

      if (string.IsNullOrEmpty(parStr))
      {
        parStr = parDefaultName;
      }

      //trim
      if (parStr.Length > parLimit)
      {
        // Remove(parLimit) discards everything from that index on, keeping exactly parLimit
        // characters.
        parStr = parStr.Remove(parLimit);
      }

      foreach (char c in parStr)
      {
        if ((c >= 48 && c <= 57) || (c >= 97 && c <= 122) || (c >= 65 && c <= 90) || (c == 45))
        {
          //0-9 a-z A-Z -
          sb.Append(c);
        }
      }

      if (string.IsNullOrEmpty(parStr))
      {
        parStr = parDefaultName;
      }

      // The returned value is the filtered text held in sb, not the truncated input.
      parStr = sb.ToString();

      return parStr;
    }


    /// <summary>
    /// text must not be null, because Trim runs before the try. Trim strips '%' only at the ends,
    /// and StringToDouble skips spaces, so "50 %" and "50%" both give 50.
    /// </summary>
    public static double ProzentStringToDouble(string text, bool flagLimit)
    {
      string zeichen = "%";

      string temp = text.Trim(zeichen.ToCharArray());

      try
      {
        double value = StringToDouble(temp);

        //limit
        if (flagLimit)
        {
          // With flagLimit set, "150%" gives 100 and "-5%" gives 0.
          if (value < 0) value = 0;
          if (value > 100) value = 100;
        }


        return value;
      }
      catch
      {
        //
      }

      return 0;
    }
    /// <summary>
    /// The minimum is applied before the maximum, so if parLimitMin exceeds parLimitMax the result
    /// is parLimitMax. For example, min 10, max 5 and value 0 give 10, then 5.
    /// </summary>
    public static double ProzentStringToDouble(string parText, double parLimitMin, double parLimitMax)
    {
      string zeichen = "%";

      string temp = parText.Trim(zeichen.ToCharArray());

      try
      {
        double value = StringToDouble(temp);

        if (value < parLimitMin) value = parLimitMin;
        if (value > parLimitMax) value = parLimitMax;

        return value;
      }
      catch
      {
        //
      }

      return 0;
    }


    /// <summary>
    /// convert hex string to uit32
    /// 
    /// leftmost : the character with the most significance equal 1, 2, 4, or 8
    /// </summary>
    public static UInt32 HexCharArrayToUInt32(char[] array, int startIndex, int size)
    {
      // Reads size characters from startIndex, and startIndex + size must not exceed array.Length.
      // Characters that are not hex digits still shift the result and add 0, so "1G" gives 0x10.
      // More than eight digits push the oldest nibbles out of the 32 bits.
      UInt32 result = 0;

      if (array == null) return 0;
      if (array.Length == 0) return 0;


      result = 0;
      for (int i = startIndex; i < startIndex + size; i++)
      {
        // Shifting before adding makes the first character read the most significant: "1F" becomes
        // 0x1, then 0x10 + 15 = 31.
        result <<= 4;
        if (array[i] >= '0' && array[i] <= '9')
        {
          result += (byte)(array[i] - '0');
        }
        else if (array[i] >= 'a' && array[i] <= 'f')
        {
          // Letters map to 10..15: 'c' gives 2 + 10 = 12.
          result += (byte)(array[i] - 'a');
          result += 10;
        }
        else if (array[i] >= 'A' && array[i] <= 'F')
        {
          result += (byte)(array[i] - 'A');
          result += 10;
        }
      }

      return result;
    }

    /// <summary>
    /// Skips an optional "0x" or "0X" prefix, then uses the same nibble loop as
    /// HexCharArrayToUInt32. An empty string or a bare "0x" gives 0. There is no try, so a null s
    /// throws.
    /// </summary>
    public static UInt32 HexStringToUInt32(string s)
    {
      UInt32 result = 0;
      int startIndex = 0;

      if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
      {
        startIndex = 2;
      }


      result = 0;
      for (int i = startIndex; i < s.Length; i++)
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

    /// <summary>
    /// The 64-bit form of HexStringToUInt32. Here the StartsWith call sits inside the try, so a
    /// null s returns 0 instead of throwing.
    /// </summary>
    public static UInt64 HexStringToUInt64(string s)
    {
      UInt64 result = 0;
      int startIndex = 0;

      try
      {
        if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        {
          startIndex = 2;
        }


        result = 0;
        for (int i = startIndex; i < s.Length; i++)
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
      }
      catch
      {
        //
      }

      return result;
    }

    public static string DoubleToProzentString(double d, byte decimals)
    {
      // Math.Round uses banker's rounding and ToString the current culture. For example, (12.345,
      // 1) gives "12.3 %", with a comma on cultures that use one.
      return System.Math.Round(d, decimals).ToString() + " %";
    }

    public static string DoubleToProzentStringLevel(double d)
    {
      //round to dali value 0 - 254
      d = DaliUtil.RoundDaliLevel(d);

      // No space before '%' here. ProzentStringToDouble reads both forms, because it trims '%' and
      // StringToDouble skips spaces.
      return d.ToString() + "%";
    }

    /// <summary>
    /// text must not be null, because Trim runs before the try. Trim removes 's' only at the ends:
    /// "2.5s" and "2.5 s" both give 2.5.
    /// </summary>
    public static double TimeDelayStringToDouble(string text)
    {
      string zeichen = "s";

      string temp = text.Trim(zeichen.ToCharArray());

      try
      {
        return StringToDouble(temp);
      }
      catch
      {
        //
      }

      return 0;
    }

    public static string DoubleToTimeDelayString(double d)
    {
      // Rounds to whole seconds with banker's rounding, so 2.5 gives "2 s" and 3.5 gives "4 s".
      return System.Math.Round(d, 0).ToString() + " s";
    }

    /// <summary>
    /// The fallback 5000 is returned only when the parse throws. With flagLimit the value is
    /// clamped to 15..1000000, so "10K" gives 15.
    /// </summary>
    public static double ColourTemperaturStringToDouble(string text, bool flagLimit)
    {
      string zeichen = "K";

      string temp = text.Trim(zeichen.ToCharArray());

      try
      {
        double value = StringToDouble(temp);

        //limit
        if (flagLimit)
        {
          if (value < 15) value = 15;
          if (value > 1000000) value = 1000000;
        }

        return value;
      }
      catch
      {
        //
      }

      return 5000;
    }

    public static string DoubleToColourTemperaturString(double d)
    {
      return System.Math.Round(d, 0).ToString() + " K";
    }

    public static string DoubleMiredToColourTemperaturString(double Mired)
    {
      // Converts mired to kelvin as 1,000,000 / mired: 250 gives "4000 K".
      return (System.Math.Round((System.Math.Round(1e+6 / Mired, 0)), 0)).ToString() + " K";
    }

    /// <summary>
    /// Trims any of l, u, x, L, U and X from both ends: "300 lux" leaves "300 ", which parses to
    /// 300. Negative results return 0, so "-5lux" gives 0.
    /// </summary>
    public static double IntensityStringToDouble(string text)
    {
      string zeichen = "luxLUX";

      string temp = text.Trim(zeichen.ToCharArray());

      try
      {
        double value = StringToDouble(temp);

        if (value >= 0)
          return value;
      }
      catch
      {
        //
      }

      return 0;
    }

    public static string DoubleToIntensityString(double d)
    {
      return System.Math.Round(d, 0).ToString() + " lux";
    }




    public static int StringToInt(string s)
    {
      // Rounds the hand-parsed value with banker's rounding: "2.5" gives 2 and "3.7" gives 4.
      return (int)System.Math.Round(StringToDouble(s), 0);
    }

    public static UInt64 StringToUInt64(string s)
    {
      return (UInt64)System.Math.Round(StringToDouble(s), 0);
    }

    /// <summary>
    /// Clamps before rounding: "300" gives 255, "-4" gives 0 and "254.6" gives 255.
    /// </summary>
    public static byte StringToByte(string s)
    {
      double value = StringToDouble(s);

      if (value > 255) value = 255;
      if (value < 0) value = 0;

      return (byte)System.Math.Round(value, 0);
    }

    /// <summary>
    /// Converts only strings made of digits; on false, value keeps whatever the caller passed in.
    /// "12.5" and "-1" return false. An empty string passes the check and stores 0.
    /// </summary>
    public static bool StringToByte(string s, ref byte value)
    {
      if (IfStringNumericNumber(s))
      {
        value = StringToByte(s);
        return true;
      }

      return false;

    }

    /// <summary>
    /// answers true if string is empty or contains digits only (up to a first '\0')
    /// </summary>
    public static bool IfStringNumericNumber(string s)
    {
      // Char.IsNumber accepts Unicode digits. Any other character before the first '\0', including
      // '-' or '.', makes the result false.
      char[] ch = s.ToCharArray();

      for (int zaehler = 0; zaehler < ch.Length; zaehler++)
      {
        if (ch[zaehler] == 0) break;
        if (Char.IsNumber(ch[zaehler])) continue;
        return false;
      }
      return true;
    }


    /// <summary>
    /// Replaces spaces with '_' in place, keeping the length. ptr follows the foreach position so
    /// that each space is overwritten at its own index.
    /// </summary>
    public static string RemoveSpace(string s)
    {
      char[] ch = s.ToCharArray();
      int ptr = 0;

      foreach (char c in ch)
      {
        if (c == ' ') ch[ptr] = '_';
        ptr++;
      }
      return new String(ch);
    }

    /// <summary>
    /// After TrimStart the first space is at index &gt; 0 or absent, so the word is never empty
    /// unless s is blank. Only the single separating space is removed: "  a  b" returns "a" and
    /// leaves s as " b".
    /// </summary>
    public static string StringSpaceCutNoTrim(ref string s)
    {
      s = s.TrimStart();
      int index = s.IndexOf(' ');
      string first;

      if (index > 0)
      {
        first = s.Substring(0, index);
        if (index < (s.Length - 1))
        {
          s = s.Substring(index + 1);
        }
        else
        {
          s = "";
        }
      }
      else
      {
        first = s;
        s = "";
      }
      return first;
    }

    /// <summary>
    /// answer first word in string
    /// remove first word and separator space(s) from string
    /// </summary>
    /// <param name="s"></param>
    /// <returns>first word</returns>
    public static string StringSpaceCut(ref string s)
    {
      // Like StringSpaceCutNoTrim, but the remainder is also left-trimmed: "  a  b" returns "a"
      // and leaves s as "b". Repeated calls yield successive words, then empty strings once s is
      // "".
      s = s.TrimStart();
      int index = s.IndexOf(' ');
      string first;

      if (index > 0)
      {
        first = s.Substring(0, index);
        if (index < (s.Length - 1))
        {
          s = s.Substring(index + 1);
          s = s.TrimStart();
        }
        else
        {
          s = "";
        }
      }
      else
      {
        first = s;
        s = "";
      }
      return first;
    }




    /// <summary>
    /// Writes each byte as unpadded upper-case hex followed by ", ", including the last: {0x0A,
    /// 0xFF} gives "A, FF, ".
    /// </summary>
    public static string ByteArrayToString(byte[] byteArray, int startIndex)
    {
      StringBuilder sb = new StringBuilder();
      for (int i = startIndex; i < byteArray.Length; i++)
      {
        byte b = byteArray[i];
        sb.Append(b.ToString("X"));
        sb.Append(", ");
      }
      return sb.ToString();
    }

    /// <summary>
    /// Stops after size bytes or at the end of the array, whichever comes first.
    /// </summary>
    public static string ByteArrayToString(byte[] byteArray, int startIndex, int size)
    {
      StringBuilder sb = new StringBuilder();

      int cnt = 0;
      for (int i = startIndex; i < byteArray.Length; i++)
      {
        byte b = byteArray[i];
        sb.Append(b.ToString("X"));
        sb.Append(", ");
        cnt++;
        if (cnt >= size) break;
      }

      return sb.ToString();
    }

    /// <summary>
    /// Produces a hex dump with 16 bytes per row. Each row has an offset label, two-digit hex
    /// values separated by ", ", then a character column. A null or empty array gives "No data".
    /// </summary>
    public static string ByteArrayToStringDump(byte[] byteArray, int startIndex)
    {
      StringBuilder sb = new StringBuilder();
      StringBuilder sbText = new StringBuilder();


      if ((byteArray == null) || (byteArray.Length == 0))
      {
        sb.Append("No data");
        return sb.ToString();
      }

      // Row breaks test the absolute index i, so each row label is an array index.
      sb.Append("0x0000: ");

      for (int i = startIndex; i < byteArray.Length; i++)
      {
        byte b = byteArray[i];
        sb.Append(b.ToString("X2"));

        char c;

        //display characters
        if ((b > 20) && b != 133)
        {
          sbText.Append((char)b);
        }
        else
        {
          sbText.Append('.');
        }


        // i & 0xF equals 0xF at indices 15, 31 and so on, closing a row. The next label is written
        // only if more bytes follow, so the dump does not end with an empty label.
        if ((i & 0xF) == 0xF)
        {
          sb.Append("     ");
          sb.Append(sbText.ToString());
          sbText = new StringBuilder();


          c = '\r';
          sb.Append(c);
          c = '\n';
          sb.Append(c);
          if (byteArray.Length > (i + 1))
          {
            sb.Append("0x");
            sb.Append((i + 1).ToString("X4"));
            sb.Append(": ");
          }
        }
        else
        {
          sb.Append(", ");
        }
      }

      // Pads a partial last row so its text column lines up. A full row's hex part is 16*2 + 15*2
      // = 62 characters. With 3 bytes, 3*4 = 12 characters plus 2 for the first missing slot and 4
      // for each of the other 12 slots also gives 62.
      if (sbText.Length > 0)
      {
        for (byte i = 0; i < (16 - sbText.Length); i++)
        {
          if (i == 0)
          {
            sb.Append("  ");
          }
          else
          {
            sb.Append("    ");
          }
        }
        sb.Append("     ");
        sb.Append(sbText.ToString());
      }

      return sb.ToString();
    }





    /// <summary>
    /// Needs exactly four dot-separated parts, each accepted by byte.Parse (0..255). ip is replaced
    /// by a new array before parsing, so after a failure on a later octet it holds a partly filled
    /// array.
    /// </summary>
    public static bool StringToIpAddress(string s, ref byte[] ip)
    {
      string[] octets = s.Split('.');
      if (octets == null) return false;
      if (octets.Length != 4) return false;


      ip = new byte[4];

      for (byte i = 0; i < 4; i++)
      {
        try
        {
          ip[i] = byte.Parse(octets[i]);
        }
        catch
        {
          return false;
        }
      }

      return true;
    }


    /// <summary>
    /// Writes the four octets into the caller's array at index..index+3 and needs that room. Octets
    /// parsed before a failing one stay written.
    /// </summary>
    public static bool StringToIpAddress(string s, byte[] array, int index)
    {
      string[] octets = s.Split('.');
      if (octets == null) return false;
      if (octets.Length != 4) return false;
      if (array == null) return false;
      if (array.Length < (index + 4)) return false;


      for (byte i = 0; i < 4; i++)
      {
        try
        {
          array[index + i] = byte.Parse(octets[i]);
        }
        catch
        {
          return false;
        }
      }

      return true;
    }

    public static UInt32 StringToIpAddressNumber(string s)
    {
      byte[] array = new byte[4];

      if (StringToIpAddress(s, ref array))
      {
        return array[3] | ((UInt32)array[2] << 8) | ((UInt32)array[1] << 16) | ((UInt32)array[0] << 24);
      }

      return 0;
    }

    /// <summary>
    /// convert string to number and array as this sample
    /// "192.168.0.254" => [4]:192, 168, 0, 254
    /// 
    /// 192 => 0xC0
    /// 
    /// check on numbers between 0 and 255
    /// 
    /// warning: invert index
    /// </summary>
    public static bool StringToIpAddressInvert(string s, ref byte[] ip)
    {
      string[] octets = s.Split('.');
      if (octets == null) return false;
      if (octets.Length != 4) return false;


      ip = new byte[4];

      for (byte i = 0; i < 4; i++)
      {
        try
        {
          ip[i] = byte.Parse(octets[3 - i]);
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
      byte[] array = new byte[4];
      int i;

      for (i = 3; i >= 0; i--)
      {
        array[i] = (byte)(0xFF & parIpNumber);
        parIpNumber >>= 8;
      }
      return (array[0].ToString() + "." + array[1].ToString() + "." + array[2].ToString() + "." + array[3].ToString());
    }


    public static string NumberToIpAddressString(string parIpAddressNumber)
    {
      byte[] array = new byte[4];
      int i;
      UInt32 parIpNumber = StringUtil.HexStringToUInt32(parIpAddressNumber);

      for (i = 3; i >= 0; i--)
      {
        array[i] = (byte)(0xFF & parIpNumber);
        parIpNumber >>= 8;
      }
      return (array[0].ToString() + "." + array[1].ToString() + "." + array[2].ToString() + "." + array[3].ToString());
    }





    public static string MakeSpace(int count)
    {
      // A zero or negative count gives an empty string.
      if (count > 0)
      {
        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < count; i++)
        {
          sb.Append(" ");
        }

        return sb.ToString();
      }

      return string.Empty;
    }

    public static bool AnalyseConstDI(string name, string text, ref byte index, byte indexMax)
    {
      // name must split into exactly two '_' parts, with the first equal to text ignoring case and
      // the second a byte no greater than indexMax. For example, ("DI_3", "di", ref idx, 7)
      // returns true with idx 3. index is written before the range check, so it holds the parsed
      // value even when the result is false.
      string[] subStrings = name.Split('_');
      if (subStrings.Length != 2) return false;
      if (string.Compare(subStrings[0], text, true) != 0) return false;

      try
      {
        index = byte.Parse(subStrings[1]);

        if (index > indexMax) return false;
      }
      catch
      {
        return false;
      }

      return true;
    }


    /// <summary>
    /// create/append index to string
    /// 
    /// add to text TEST_x1, TEST_x2, TEST_x3
    /// if TEST_x is exist
    /// 
    /// parCopyExtension = "x"
    /// </summary>
    public static string MakeCopyString(string text, string parCopyExtension)
    {
      // Uses '_' as the separator before the extension.
      return MakeCopyString(text, parCopyExtension, false);
    }
    public static string MakeCopyString(string text, string parCopyExtension, bool parFlagSpace)
    {
      // An empty text or an empty extension returns text unchanged.
      if (string.IsNullOrEmpty(text) == false)
      {
        if (string.IsNullOrEmpty(parCopyExtension) == false)
        {
          //example TEST_x1
          if (parFlagSpace)
          {
            parCopyExtension = " " + parCopyExtension;
          }
          else
          {
            parCopyExtension = "_" + parCopyExtension;
          }



          int index = text.IndexOf(parCopyExtension);
          if (index > 0)
          {
            int startIndex = index + 1 + parCopyExtension.Length;
            if (text.Length >= (startIndex))
            {
              if (StringUtil.IfStringNumericNumber(text.Remove(0, startIndex)))
              {
                return text.Remove(index) + parCopyExtension;
              }
            }
            else
            {
              return text.Remove(index) + parCopyExtension;
            }
          }

          // Text that does not carry the separated extension after its start gets it appended:
          // "TEST" with "x" gives "TEST_x".
          return text + parCopyExtension;
        }
      }

      return text;
    }


    /// <summary>
    /// convert int number of second to 24h string
    /// "hh:mm:ss"
    /// </summary>
    public static string NumberToTimeString(uint parTime)
    {
      StringBuilder sb = new StringBuilder();

      //hours
      uint value_hours = parTime / 3600;
      // 3725 gives 1 hour, leaving 125, then 2 minutes and 5 seconds: "01:02:05". Hours are not
      // wrapped, so 90000 gives "25:00:00".
      parTime -= value_hours * 3600;

      //minutes
      uint value_minutes = parTime / 60;
      //seconds
      uint value_seconds = parTime % 60; ;

      sb.Append(value_hours.ToString("00"));
      sb.Append(":");
      sb.Append(value_minutes.ToString("00"));
      sb.Append(":");
      sb.Append(value_seconds.ToString("00"));

      return sb.ToString();
    }
    public static string NumberToTimeString(double parTimeMs)
    {
      StringBuilder sb = new StringBuilder();

      // The cast drops the fraction, which is rounded separately to tenths. For example, 3725.46
      // gives "01:02:05.5".
      uint value = (uint)parTimeMs;

      // nachkommateil .0 - .9
      double rest = System.Math.Round(parTimeMs - value, 1) * 10;

      //hours
      uint value_hours = value / 3600;
      value -= value_hours * 3600;

      //minutes
      uint value_minutes = value / 60;
      //seconds
      uint value_seconds = value % 60;

      sb.Append(value_hours.ToString("00"));
      sb.Append(":");
      sb.Append(value_minutes.ToString("00"));
      sb.Append(":");
      sb.Append(value_seconds.ToString("00"));

      if (rest != 0)
      {
        sb.Append(".");
        sb.Append(rest.ToString());
      }

      return sb.ToString();
    }

    /// <summary>
    /// Three parts are read as h:m:s in seconds, two parts as h:m in minutes, one part as a raw
    /// number. So "01:02:03" gives 3723 and "01:30" gives 90. Parts are not range-checked: "0:90:0"
    /// gives 5400. Any parse failure returns false with 0.
    /// </summary>
    public static bool TimeStringToNumber(string parTimeString, ref uint parValue)
    {
      parValue = 0;

      try
      {
        //split hh:mm:ss or hh:mm

        string[] array = parTimeString.Split(':');
        if (array != null)
        {
          if (array.Length == 3)
          {
            UInt32 h = UInt32.Parse(array[0]);
            UInt32 m = UInt32.Parse(array[1]);
            UInt32 s = UInt32.Parse(array[2]);

            parValue = (h * 3600) + (m * 60) + s;
            return true;
          }
          else if (array.Length == 2)
          {
            UInt32 h = UInt32.Parse(array[0]);
            UInt32 m = UInt32.Parse(array[1]);

            parValue = (h * 60) + m;
            return true;
          }
          else if (array.Length == 1)
          {
            UInt32 v = UInt32.Parse(array[0]);
            parValue = v;

            return true;
          }
        }
      }
      catch
      {
        //
      }
      return false;
    }
    /// <summary>
    /// Strips parentheses, splits on ',' or '.', and reads the second piece as tenths clamped to
    /// 0..9. For example, "(00:01:05,7)" gives 65.7, and "1:05.75" gives 65.9 because 75 clamps to
    /// 9.
    /// </summary>
    public static bool TimeStringToNumber(string parTimeString, ref double parValue)
    {
      parValue = 0;
      int zehntel = 0;

      try
      {
        // x,x

        string[] wholeAndTenths = parTimeString.Replace("(", "").Replace(")", "").Split(new char[] { ',', '.' });
        if (wholeAndTenths.Length >= 2)
        {
          zehntel = StringToInt(wholeAndTenths[1]);
          if (zehntel < 0)
          {
            zehntel = 0;
          }
          if (zehntel > 9)
          {
            zehntel = 9;
          }
        }
        if (wholeAndTenths.Length >= 1)
        {
          //hh:mm:ss oder hh:mm
          string[] array = wholeAndTenths[0].Split(':');
          if (array != null)
          {
            if (array.Length == 3)
            {
              UInt32 h = UInt32.Parse(array[0]);
              UInt32 m = UInt32.Parse(array[1]);
              UInt32 s = UInt32.Parse(array[2]);

              parValue = (h * 3600) + (m * 60) + s;
              parValue += zehntel * .1;
              return true;
            }
            else if (array.Length == 2)
            {
              UInt32 h = UInt32.Parse(array[0]);
              UInt32 m = UInt32.Parse(array[1]);

              parValue = (h * 60) + m;
              parValue += zehntel * .1;
              return true;
            }
            else if (array.Length == 1)
            {
              UInt32 v = UInt32.Parse(array[0]);
              parValue = v;
              parValue += zehntel * .1;
              return true;
            }
          }
        }
      }
      catch
      {
        //
      }
      return false;
    }

    public static DateTime TimeStringToDateTime(string parTimeString)
    {
      //split hh:mm:ss or hh:mm

      byte h = 0;
      byte m = 0;
      byte s = 0;

      // Parts go through StringToByte, so values are clamped to 0..255 before the range checks
      // below.
      string[] array = parTimeString.Split(':');
      if (array != null)
      {
        if (array.Length == 3)
        {
          h = StringToByte(array[0]);
          m = StringToByte(array[1]);
          s = StringToByte(array[2]);
        }
        else if (array.Length == 2)
        {
          h = StringToByte(array[0]);
          m = StringToByte(array[1]);
        }
        else if (array.Length == 1)
        {
          h = StringToByte(array[0]);
        }
      }
      // Out-of-range parts are reset to 0, not clamped: "25:30" gives 00:30:00. The date part is
      // DateTime's default, 1 January of year 1.
      if (h > 23) h = 0;
      if (m > 59) m = 0;
      if (s > 59) s = 0;

      DateTime dt = new DateTime();
      dt = dt.AddHours(h);
      dt = dt.AddMinutes(m);
      dt = dt.AddSeconds(s);

      return dt;
    }

    /// <summary>
    /// convert uint number of minutes to 24h string
    /// "hh:mm"
    /// </summary>
    public static string NumberMinutesToTimeString(uint parTime, bool flagFill)
    {
      StringBuilder sb = new StringBuilder();

      //hours
      uint value_hours = parTime / 60;

      //minutes
      uint value_minutes = parTime % 60;


      sb.Append(value_hours.ToString("00"));
      sb.Append(":");
      sb.Append(value_minutes.ToString("00"));


      return sb.ToString();
    }

    public static bool TimeStringToNumberMinutes(string parTimeString, ref uint parValue)
    {
      // Two parts need an hour below 24; minutes are not checked, so "02:90" gives 210. A larger
      // hour sets 1439 (23:59) and returns false. A single number from 1439 up is set to 1439 and
      // returns false. Three parts return false with 0.
      parValue = 0;

      try
      {
        //split hh:mm

        string[] array = parTimeString.Split(':');
        if (array != null)
        {
          const int H_SIZE = 24;
          if (array.Length == 2)
          {
            UInt32 h = UInt32.Parse(array[0]);
            UInt32 m = UInt32.Parse(array[1]);

            if (h < H_SIZE)
            {
              parValue = (h * 60) + m;
              return true;
            }
            else
            {
              parValue = 1439;//23*60+59
              return false;
            }
          }
          else if (array.Length == 1)
          {
            UInt32 v = UInt32.Parse(array[0]);
            parValue = v;

            if (parValue >= (1439))
            {
              parValue = 1439;
              return false;
            }

            return true;
          }
        }
      }
      catch
      {
        //
      }
      return false;
    }


    /// <summary>
    /// erwartet UTC Offset von GMT
    /// Time zone offset (n variable, -180 to +180)
    /// s, 2's complement number (-180 to +180, 181 to 255 unused)
    /// </summary>
    public static string NumberMinutesToTimeString(int parTime, bool parFlagFill)
    {
      // Keeps the '+' on positive offsets.
      return NumberMinutesToTimeString(parTime, parFlagFill, false);
    }

    /// <summary>
    /// erwartet UTC Offset von GMT
    /// Time zone offset (n variable, -180 to +180)
    /// s, 2's complement number (-180 to +180, 181 to 255 unused)
    /// </summary>
    public static string NumberMinutesToTimeString(int parTime, bool parFlagFill, bool parWitoutPlus)
    {
      StringBuilder sb = new StringBuilder();

      //hours
      int value_hours = System.Math.Abs(parTime / 60);

      //minutes
      int value_minutes = System.Math.Abs(parTime % 60);


      // The sign comes from parTime, not from the parts: -90 gives "-01:30:00" with fill, and -30
      // gives "-00:30:00". Zero gets no sign. parWitoutPlus drops the '+', so 150 gives "02:30:00"
      // instead of "+02:30:00".
      if (parTime < 0)
      {
        sb.Append("-");
      }
      else
      {
        if (parTime > 0)
        {
          if (parWitoutPlus == false)
          {
            sb.Append("+");
          }
        }
      }

      if (parFlagFill)
      {
        sb.Append(value_hours.ToString("00"));
      }
      else
      {
        sb.Append(value_hours.ToString());
      }

      sb.Append(":");
      sb.Append(value_minutes.ToString("00"));

      sb.Append(":00");//seconds

      return sb.ToString();
    }

    /// <summary>
    /// UTC Offset (n variable, -180 to +180)
    /// s, 2's complement number (-180 to +180, 181 to 255 unused)
    /// </summary>
    public static bool TimeStringToNumberMinutes(string parTimeString, ref int parValue)
    {
      // Two or three parts are read as hours and minutes; seconds are ignored. Minutes take the
      // sign of the hour: "-01:30" gives -90 and "+02:15" gives 135. Hours beyond ±2 set ±180 and
      // return false.
      parValue = 0;

      try
      {
        //split hh:mm:sss

        string[] array = parTimeString.Split(':');
        if (array != null)
        {
          if ((array.Length == 2) || (array.Length == 3))
          {

            int h = 0;
            int m = 0;

            //vielleicht ist hier ein zusätzlicher error
            try
            {
              // A bare "+" or "-" leaves h at 0, so "-:30" gives -30 through the Contains check
              // below.
              if (array[0] != "+" && array[0] != "-")
              {
                h = Int32.Parse(array[0]);
              }

              // If the hour fails to parse, the minutes are never read and both stay 0.
              m = Int32.Parse(array[1]);//etwas unschön
            }
            catch
            {
              //
            }

            if (h <= 2 && h >= -2)
            {
              //h 3 = +180
              //h 2 = +120
              //h 1 = +60
              //h 0 = 0
              //h -1 = -60
              //h -2 = -120
              //h -3 = -180


              parValue = (h * 60); // 60 min pro h

              // Contains("-") catches a negative zero hour, so "-0:30" gives -30 even though h is
              // 0.
              if (h < 0 || (h == 0 && array[0].Contains("-")))
              {
                parValue = parValue - m;
              }
              else
              {
                parValue = parValue + m;
              }

              return true;
            }
            else
            {
              if (h < 0)
              {
                parValue = -180;
              }
              else
              {
                parValue = 180;
              }

              return false;
            }
          }
        }

        // Reached only when there were neither two nor three parts.
        if (array != null)
        {
          if (array.Length == 1)
          {
            int v = 0;
            try
            {
              // An unparsable single value leaves v at 0 and returns true with 0.
              v = Int32.Parse(array[0]);
            }
            catch
            {
              //
            }

            parValue = v; //min

            // A single value is taken as minutes and clamped to ±180, returning false when
            // clamped.
            if (parValue > 180)
            {
              parValue = 180;
              return false;
            }
            if (parValue < -180)
            {
              parValue = -180;
              return false;
            }
            return true;
          }
        }
      }
      catch
      {
        //
      }
      return false;
    }


    public static string DateNumberToString(UInt16 parNumber)
    {
      // Discards the decoded month and day and keeps only the text.
      byte month = 0;
      byte day = 0;
      return DateNumberToString(parNumber, ref month, ref day);
    }

    //german version only
    public static string DateNumberToString(UInt16 parNumber, ref byte parMonth, ref byte parDay)
    {
      // The high byte is the month and the low byte the day: 0x0C1F gives month 12 and day 31,
      // written as "31.12.".
      parMonth = (byte)((parNumber & 0xFF00) >> 8);
      parDay = (byte)(parNumber & 0xFF);

      if (parMonth > 12)
      {
        parMonth = 12;
      }
      if (parMonth == 0)
      {
        parMonth = 1;
      }


      // Days clamp to 1..31. April, June, September and November are limited to 30 and February to
      // 28.
      if (parDay == 0)
      {
        parDay = 1;
      }

      //should be max 31
      if (parDay > 31)
      {
        parDay = 31;
      }

      // April, Juni, September, November
      if (parDay > 30)
      {
        if (parMonth == 4 || parMonth == 6 || parMonth == 9 || parMonth == 11)
        {
          parDay = 30;
        }
      }


      //Februar
      if (parDay > 28)
      {
        if (parMonth == 2)
        {
          parDay = 28;
        }
      }


      return parDay.ToString("00") + "." + parMonth.ToString("00") + ".";
    }



    /// <summary>
    /// Reads the day first, then the month, splitting on '.', ',', ':' or ';'. For example, "24.12"
    /// gives month 12 and day 24, packed as 0x0C18 = 3096. A failed parse keeps what was read, so
    /// "24.x" gives day 24 and month 1. Empty input gives 0x0101.
    /// </summary>
    public static UInt16 StringToDateNumber(string parDateString, ref byte parMonth, ref byte parDay)
    {
      parMonth = 1; // january default ?
      parDay = 1;

      if (string.IsNullOrEmpty(parDateString) == false)
      {
        try
        {
          string[] array = parDateString.Split('.', ',', ':', ';');

          if (array.Length == 1)
          {
            parDay = byte.Parse(array[0]);

          }
          else if (array.Length >= 2)
          {
            parDay = byte.Parse(array[0]);
            parMonth = byte.Parse(array[1]);
          }
        }
        catch
        {
          //
        }
      }


      //month limit to 1 - 12
      if (parMonth > 12)
      {
        parMonth = 12;
      }
      if (parMonth == 0)
      {
        parMonth = 1;
      }


      if (parDay == 0)
      {
        parDay = 1;
      }

      //should be max 31
      if (parDay > 31)
      {
        parDay = 31;
      }

      // April, Juni, September, November
      if (parDay > 30)
      {
        if (parMonth == 4 || parMonth == 6 || parMonth == 9 || parMonth == 11)
        {
          parDay = 30;
        }
      }


      //Februar
      if (parDay > 28)
      {
        if (parMonth == 2)
        {
          parDay = 28;
        }
      }

      // Month goes into the high byte and day into the low byte, the layout DateNumberToString
      // decodes.
      return (UInt16)((parMonth << 8) | parDay);
    }




    public static int CalculateCharSum(string parText, int startIndex)
    {
      int sum = 0; ;

      if (string.IsNullOrEmpty(parText) == false)
      {
        char[] array = parText.ToCharArray();

        for (int i = startIndex; i < array.Length; i++)
        {
          // Each char is cut to its low 8 bits: "AB" sums 65 + 66 = 131.
          sum += (byte)array[i];
        }


      }

      return sum;
    }

    /// <summary>
    /// string ABC_A_BC_BB_1 => ABC_A_BC_BB
    /// </summary>
    public static string RemoveIndexWithUnderscore(string parText)
    {
      // Drops the last '_' segment whatever it contains. Text with no '_' therefore gives an empty
      // string.
      StringBuilder sb = new StringBuilder();

      if (string.IsNullOrEmpty(parText) == false)
      {
        string[] array = parText.Split('_');

        for (int index = 0; index < (array.Length - 1); index++)
        {
          if (sb.Length > 0)
          {
            sb.Append("_");
          }
          sb.Append(array[index]);
        }
      }

      return sb.ToString();
    }


    /// <summary>
    /// warning
    /// (parMaxSize - 3) use 3 '.' for "..."
    /// </summary>
    public static string StringToStringLimited(string parText, int parMaxSize)
    {
      if (string.IsNullOrEmpty(parText) == false)
      {
        // Cuts to parMaxSize - 3 characters and appends "...", so the result is exactly parMaxSize
        // long: ("Hello World", 8) gives "Hello...". parMaxSize must be at least 3 when truncation
        // happens.
        if (parText.Length > parMaxSize)
        {
          parText = parText.Substring(0, parMaxSize - 3) + "...";
        }
      }

      return parText;
    }



    public static string NumberToRomanNumberString(int parNumber)
    {
      // 0 gives an empty string and 1..10 give Roman numerals. Anything else, including negatives,
      // gives "?".
      switch (parNumber)
      {
        case 0: return string.Empty;
        case 1: return "I";
        case 2: return "II";
        case 3: return "III";
        case 4: return "IV";
        case 5: return "V";
        case 6: return "VI";
        case 7: return "VII";
        case 8: return "VIII";
        case 9: return "IX";
        case 10: return "X";
        default: return "?";
      }
    }


    public static bool CheckIfGuid(string parGuid)
    {
      if (string.IsNullOrEmpty(parGuid)) return false;

      //yyyyyyyy-yyyy-yyyy-yyyy-yyyyyyyyyyyy
      //1         2    3    4    5
      //12345678901234567890123456789012345678

      if (parGuid.Length != 36) return false;


      // Dashes are expected at zero-based indices 8, 13, 18 and 23. Only lower-case hex digits
      // pass, so upper-case or braced GUID text returns false.
      char[] array = parGuid.ToCharArray();

      for (int i = 0; i < array.Length; i++)
      {
        //-
        if (i == 8 || i == 13 || i == 18 || i == 23)
        {
          if (array[i] != '-') return false;
        }
        else
        {
          //0..9
          if (array[i] >= '0' && array[i] <= '9')
          {
            continue;
          }
          //a..f
          if (array[i] >= 'a' && array[i] <= 'f')
          {
            continue;
          }

          return false;
        }
      }

      return true;
    }


    /// <summary>
    /// return local date as string e.g. ISO: YYYY.MM.DD
    /// </summary>
    public static string DateTimeToNormalDate(DateTime parDateTime)
    {
      // The year is not padded, so four-digit years give "yyyy.MM.dd", for example "2000.05.30".
      // The fields are used as given, with no time-zone conversion.
      return parDateTime.Year.ToString() + "." + parDateTime.Month.ToString("D2") + "." + parDateTime.Day.ToString("D2");
    }

    public static string DateTimeToNormalTime(DateTime parDateTime)
    {
      // Gives a 24-hour "HH:mm:ss" string, the form ParseNormalTime reads back.
      return parDateTime.Hour.ToString("D2") + ":" + parDateTime.Minute.ToString("D2") + ":" + parDateTime.Second.ToString("D2");
    }

    /// <summary>
    /// A third part above 1900 is taken as the year (day.month.year); otherwise the order is
    /// year.month.day. So "30.05.2000" and "2000.05.30" both give 30 May 2000. Extra parts are
    /// ignored, and any failure gives DateTime.MinValue.
    /// </summary>
    public static DateTime ParseNormalDate(string parLocalDateFormat)
    {
      string result = string.Empty;

      try
      {
        if (string.IsNullOrEmpty(parLocalDateFormat) == false)
        {
          string[] array = parLocalDateFormat.Split('.');
          if (array != null)
          {
            if (array.Length >= 3)
            {
              int int0 = Int32.Parse(array[0]);
              int int1 = Int32.Parse(array[1]);
              int int2 = Int32.Parse(array[2]);

              //Year is last
              if (int2 > 1900)
              {
                return new DateTime(int2, int1, int0);
              }
              else
              {
                return new DateTime(int0, int1, int2);
              }
            }
          }
        }
      }
      catch
      {
        //
      }

      return DateTime.MinValue;

    }

    /// <summary>
    /// Needs at least three parts and places the time on 1 January 2000. An invalid hour, minute or
    /// second throws inside the try and gives MinValue.
    /// </summary>
    public static DateTime ParseNormalTime(string parLocalTimeFormat)
    {
      string result = string.Empty;

      try
      {
        if (string.IsNullOrEmpty(parLocalTimeFormat) == false)
        {

          string[] array = parLocalTimeFormat.Split(':');
          if (array != null)
          {
            if (array.Length >= 3)
            {
              int int0 = Int32.Parse(array[0]);
              int int1 = Int32.Parse(array[1]);
              int int2 = Int32.Parse(array[2]);

              //Seconds
              return new DateTime(2000, 1, 1, int0, int1, int2);
            }
          }
        }
      }
      catch
      {
        //
      }

      return DateTime.MinValue;
    }

    /// <summary>
    /// Uses the same year-position rule as ParseNormalDate. The time needs hours and minutes, and
    /// seconds default to 0. On failure it returns the current time if parDefaultNow is set,
    /// otherwise MinValue.
    /// </summary>
    public static DateTime ParseNormalDateTime(string parLocalDateFormat, string parLocalTimeFormat, bool parDefaultNow)
    {
      string result = string.Empty;
      DateTime dt = DateTime.Now;

      try
      {
        if (string.IsNullOrEmpty(parLocalDateFormat) == false && (string.IsNullOrEmpty(parLocalTimeFormat) == false))
        {
          string[] arrayDate = parLocalDateFormat.Split('.');
          string[] arrayTime = parLocalTimeFormat.Split(':');
          if (arrayDate != null && arrayTime != null)
          {
            if ((arrayDate.Length >= 3) && (arrayTime.Length >= 2))
            {
              int dateInt0 = Int32.Parse(arrayDate[0]);
              int dateInt1 = Int32.Parse(arrayDate[1]);
              int dateInt2 = Int32.Parse(arrayDate[2]);
              int timeInt0 = Int32.Parse(arrayTime[0]);
              int timeInt1 = Int32.Parse(arrayTime[1]);
              int timeInt2 = 0;
              if (arrayTime.Length >= 3)
              {
                timeInt2 = Int32.Parse(arrayTime[2]);
              }

              //Year is last
              if (dateInt2 > 1900)
              {
                return new DateTime(dateInt2, dateInt1, dateInt0, timeInt0, timeInt1, timeInt2);
              }
              else
              {
                return new DateTime(dateInt0, dateInt1, dateInt2, timeInt0, timeInt1, timeInt2);
              }
            }
          }

        }
      }
      catch
      {
        //
      }

      if (parDefaultNow)
      {
        return DateTime.Now;
      }

      return DateTime.MinValue;
    }


    /// <summary>
    /// DateTime.Parse uses the current culture. Any failure, including a null string, returns the
    /// current time with parInvalid set to true.
    /// </summary>
    public static DateTime ParseLocalDate(string parLocaleDate, ref bool parInvalid)
    {
      DateTime dateTime = DateTime.MinValue;

      try
      {
        //03/18/2014
        dateTime = DateTime.Parse(parLocaleDate);
        parInvalid = false;
      }
      catch
      {
        dateTime = DateTime.Now;
        parInvalid = true;
      }

      return dateTime;
    }

    /// <summary>
    /// A time-only string is given today's date by DateTime.Parse. On failure the current time is
    /// returned.
    /// </summary>
    public static DateTime ParseLocalTime(string parLocaleTime)
    {
      DateTime dateTime = DateTime.MinValue;

      try
      {
        //16:47:00
        dateTime = DateTime.Parse(parLocaleTime);
      }
      catch
      {
        dateTime = DateTime.Now;
      }

      return dateTime;
    }

    /// <summary>
    /// Reads the date with the same year-position rule as ParseNormalDate and formats it as the
    /// culture's short date. Any error gives an empty string.
    /// </summary>
    public static string NormalDateToLocalDateFormat(string parLocalDateFormat)
    {
      string result = string.Empty;

      try
      {
        if (string.IsNullOrEmpty(parLocalDateFormat) == false)
        {
          string[] array = parLocalDateFormat.Split('.');
          if (array != null)
          {
            if (array.Length >= 3)
            {
              int int0 = Int32.Parse(array[0]);
              int int1 = Int32.Parse(array[1]);
              int int2 = Int32.Parse(array[2]);
              //Day is first
              if (int2 > 1900)
              {
                DateTime dt = new DateTime(int2, int1, int0);
                result = dt.ToShortDateString();
              }
              else //YYYY.MM.DD
              {
                DateTime dt = new DateTime(int0, int1, int2);
                result = dt.ToShortDateString();
              }
            }
          }
        }
      }
      catch
      {
        //
      }

      return result;
    }

    /// <summary>
    /// Formats the time as the culture's long time; the fixed date is not shown. Any error gives an
    /// empty string.
    /// </summary>
    public static string NormalTimeToLocalTimeFormat(string parLocalTimeFormat)
    {
      string result = string.Empty;

      try
      {
        if (string.IsNullOrEmpty(parLocalTimeFormat) == false)
        {

          string[] array = parLocalTimeFormat.Split(':');
          if (array != null)
          {
            if (array.Length >= 3)
            {
              int int0 = Int32.Parse(array[0]);
              int int1 = Int32.Parse(array[1]);
              int int2 = Int32.Parse(array[2]);

              DateTime dt = new DateTime(2000, 1, 1, int0, int1, int2);
              result = dt.ToLongTimeString();
            }
          }
        }
      }
      catch
      {
        //
      }

      return result;
    }

    /// <summary>
    /// examples
    /// 2000.05.30 11:17:58Z
    /// 2018.12.09 10:39:55Z
    /// 2018.12.09 11:39:55Z
    /// </summary>
    public static string NormalTimeToIsoFormat(string parLocalDateFormat, string parLocalTimeFormat)
    {
      if (string.IsNullOrEmpty(parLocalDateFormat) == false && string.IsNullOrEmpty(parLocalTimeFormat) == false)
      {
        try
        {
          // The parsed value is treated as local time and converted to UTC. The quoted literals in
          // the format keep '.', ':' and the space fixed in every culture.
          DateTime dt1 = DateTime.Parse(parLocalDateFormat + " " + parLocalTimeFormat);
          DateTime dt2 = dt1.ToUniversalTime();
          return dt2.ToString("yyyy'.'MM'.'dd' 'HH':'mm':'ss'Z'");
        }
        catch
        {
          // On a parse failure the inputs are returned joined with a space and a 'Z', without
          // conversion.
          return parLocalDateFormat + " " + parLocalTimeFormat + "Z";
        }
      }

      return string.Empty;
    }



    /// <summary>
    /// from transfer date time
    /// "2000.05.30T11:17:58Z" => "31.05.2000 16:59:26"
    /// </summary>
    public static string TransferDateTimeToDateTimeString(string parTransferDateTime)
    {
      string result = string.Empty;

      string sDate = string.Empty;
      string sTime = string.Empty;

      try
      {
        if (string.IsNullOrEmpty(parTransferDateTime) == false)
        {
          // Splits on 'T' and drops the trailing 'Z' from the time. No time-zone conversion is
          // applied; each half is reformatted in the current culture, and a half that fails
          // becomes empty.
          string[] array = parTransferDateTime.Split('T');
          if (array != null)
          {
            if (array.Length >= 2)
            {
              sDate = StringUtil.NormalDateToLocalDateFormat(array[0]);
              sTime = StringUtil.NormalTimeToLocalTimeFormat(array[1].TrimEnd('Z'));

              result = sDate + " " + sTime;
            }
          }
        }
      }
      catch
      {
        //
      }

      return result;
    }

    public static string TransferDateTimeToDateString(string parTransferDateTime)
    {
      string result = string.Empty;

      try
      {
        if (string.IsNullOrEmpty(parTransferDateTime) == false)
        {
          // Still needs a 'T' in the input; the time half is ignored.
          string[] array = parTransferDateTime.Split('T');
          if (array != null)
          {
            if (array.Length >= 2)
            {
              result = StringUtil.NormalDateToLocalDateFormat(array[0]);
            }
          }
        }
      }
      catch
      {
        //
      }

      return result;
    }



    public static DateTime ParseDateTimeStringToDateTime(string parTransferDateTime)
    {
      try
      {
        if (string.IsNullOrEmpty(parTransferDateTime) == false)
        {
          string[] array = parTransferDateTime.Split('T');
          if (array != null)
          {
            if (array.Length >= 2)
            {
              // Passing false makes parse failures return MinValue instead of the current time.
              // The result carries no UTC adjustment.
              return StringUtil.ParseNormalDateTime(array[0], array[1].TrimEnd('Z'), false);
            }
          }
        }
      }
      catch
      {
        //
      }

      return DateTime.MinValue;
    }



    public static string FirstCharToLowLetter(string parString)
    {
      //Tag => tag
      if (string.IsNullOrEmpty(parString)) return parString;

      // Returns the input unchanged when it is null, empty or already starts with a lower-case
      // letter. Char.ToLower follows the current culture.
      if (Char.IsLower(parString, 0)) return parString;


      char[] chs = parString.ToCharArray();

      chs[0] = Char.ToLower(chs[0]);

      return new string(chs);
    }
    public static string AddSpace(string parText, int parSize)
    {
      int textSize = 0;

      if (!string.IsNullOrEmpty(parText))
      {
        textSize = parText.Length;
      }

      // Pads on the right up to parSize. Longer text is returned unchanged, and null becomes
      // parSize spaces.
      int spaceSize = parSize - textSize;
      if (spaceSize < 0)
      {
        spaceSize = 0;
      }

      StringBuilder sb = new StringBuilder();

      if (!string.IsNullOrEmpty(parText))
      {
        sb.Append(parText);
      }

      for (int i = 0; i < spaceSize; i++)
      {
        sb.Append(" ");
      }

      return sb.ToString();
    }
  }
}
