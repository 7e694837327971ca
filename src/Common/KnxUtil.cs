/*
 * Converts 16-bit addresses to and from text by packing slash-separated parts into 5/3/8 bit
 * fields and printing them back, with "-" standing for an absent or invalid value.
 */
using System;

namespace Common
{
    public class KnxUtil
    {
        public static ValidUInt16 FromString(string parText)
        {
            ushort value;
            ValidUInt16 vu = new ValidUInt16();
            // Null, empty or a lone "-" return the new ValidUInt16 untouched, without setting
            // ValidWert.
            if (( parText == null) || ( parText == string.Empty )|| (parText == "-" ))
                return vu;

            // Dashes anywhere else are stripped, so "1-/2" parses like "1/2".
            parText =  parText.Replace("-", "");

            string[] parts = parText.Split('/');

            byte elementH = 0;
            byte elementM = 0;
            byte elementL = 0;

            // One part fills only the low byte and two parts fill the middle and low fields, while
            // parts after the third are ignored.
            if (parts.Length == 1)
            {
                elementL = StringUtil.StringToByte(parts[0]);
            }

            if (parts.Length == 2)
            {
                elementM = StringUtil.StringToByte(parts[0]);
                elementL = StringUtil.StringToByte(parts[1]);
            }

            if (parts.Length >= 3)
            {
                elementH = StringUtil.StringToByte(parts[0]);
                elementM = StringUtil.StringToByte(parts[1]);
                elementL = StringUtil.StringToByte(parts[2]);
            }
           
                
            // Clamping keeps each field inside its bits, with high 0..31 in bits 11-15 and middle
            // 0..7 in bits 8-10, so "1/2/3" gives 2048+512+3 = 2563.
            if (elementH > 31) elementH = 31;
            value = (ushort)(elementH << 11);

            if (elementM > 7) elementM = 7;
            value |= (ushort)(elementM << 8);

            value |= elementL;


            vu.ValidWert = value;
            return vu;
        }

        public static string ToString(ValidUInt16 parGroupAddress)
        {
            if ((parGroupAddress == null) || (!parGroupAddress.Valid))
                return "-";

            return ToString(parGroupAddress.Wert);
        }

        public static string ToString(ushort parGroupAddress)
        {
            ushort Eh = (ushort)((parGroupAddress & 0xF800) >> 11);
            ushort Em = (ushort)((parGroupAddress & 0x0700) >> 8);
            ushort El = (ushort)(parGroupAddress & 0x00FF);

            return Eh.ToString() + "/" + Em.ToString() + "/" + El.ToString();
        }
     

        /// <summary>
        /// Uses four bits each for the first two fields, so 0x1203 prints as "1.2.3".
        /// </summary>
        public static string ToAddressString(ushort parGroupAddress)
        {
            ushort Eh = (ushort)((parGroupAddress & 0xF000) >> 12);
            ushort Em = (ushort)((parGroupAddress & 0x0F00) >> 8);
            ushort El = (ushort)(parGroupAddress & 0x00FF);

            return Eh.ToString() + "." + Em.ToString() + "." + El.ToString();

        }
    }
}
