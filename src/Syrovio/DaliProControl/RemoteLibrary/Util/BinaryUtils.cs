using System;
using System.Text;
using System.Collections.Generic;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{

    /// <summary>
    /// Class containing static utility methods for manipulating
    /// binary arrays.
    /// </summary>
    public class BinaryUtils
    {
        /// <summary>
        /// Reads an unsigned, 32-bit word from the data array at the
        /// specified index.
        /// 
        /// Support for wire protocol format only. All the data must be
        /// in LSB format.
        /// </summary>
        public static uint GetUInt32(byte[] data, int index)
        {

            // Reads little-endian: bytes 78 56 34 12 give 0x12345678. Null data or an index whose
            // four bytes do not fit returns 0, which looks the same as a stored zero.
            uint tmpUint = 0;

            if (data != null && data.Length > index + 3 && index >= 0)
            {
                tmpUint = (uint)(0x00000000000000FF & (ulong)data[index]);
                tmpUint |= (uint)((0x000000000000FF00 & ((ulong)data[index + 1] << 8)));
                tmpUint |= (uint)((0x0000000000FF0000 & ((ulong)data[index + 2] << 16)));
                tmpUint |= (uint)((0x00000000FF000000 & ((ulong)data[index + 3] << 24)));
            }

            return tmpUint;
        }

        /// <summary>
        /// Reads an unsigned, 16-bit word from the data array at the
        /// specified index.
        /// 
        /// Support for wire protocol format only. All the data must be
        /// in LSB format.
        /// </summary>
        public static UInt16 GetUInt16(byte[] data, int index)
        {
            // Bytes 34 12 give 0x1234. Out of range or null returns 0.
            UInt16 tmpUint = 0;

            if (data != null && data.Length > index + 1 && index >= 0)
            {
                tmpUint = (UInt16)(0x00FF & data[index]);
                tmpUint |= (UInt16)(0xFF00 & (data[index + 1] << 8));
            }

            return tmpUint;
        }

        /// <summary>
        /// Reads a signed, 16-bit word from the data array at the
        /// specified index.
        /// 
        /// Support for wire protocol format only. All the data must be
        /// in LSB format.
        /// </summary>
        public static Int16 GetInt16(byte[] data, int index)
        {
            // Bytes FE FF give -2. The Int16 casts rely on unchecked arithmetic; with overflow
            // checking on, any high byte of 0x80 or above throws.
            Int16 tmpUint = 0;

            if (data != null && data.Length > index + 1 && index >= 0)
            {
                tmpUint = (Int16)(0x00FF & data[index]);
                tmpUint |= (Int16)(0xFF00 & (data[index + 1] << 8));
            }

            return tmpUint;
        }

        /// <summary>
        /// Writes an unsigned, 64-bit word to the data array at the
        /// specified index using network byte order.
        /// </summary>
        public static bool SetUInt32BigEndian(byte[] data, int index, UInt64 value)
        {

            // Writes eight bytes, most significant first: 0x0102030405060708 becomes 01 02 03 04
            // 05 06 07 08. If index + 7 is outside the array, nothing is written and false is
            // returned.
            if (data != null && data.Length > index + 7 && index >= 0)
            {

                data[index + 0] = (byte)((value & 0xFF00000000000000) >> 56);
                data[index + 1] = (byte)((value & 0xFF000000000000) >> 48);
                data[index + 2] = (byte)((value & 0xFF0000000000) >> 40);
                data[index + 3] = (byte)((value & 0xFF00000000) >> 32);
                data[index + 4] = (byte)((value & 0xFF000000) >> 24);
                data[index + 5] = (byte)((value & 0xFF0000) >> 16);
                data[index + 6] = (byte)((value & 0xFF00) >> 8);
                data[index + 7] = (byte)(value & 0xFF);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes an unsigned, 32-bit word to the data array at the
        /// specified index.
        /// 
        /// Support for wire protocol format only. All the data must be
        /// in LSB format.
        /// </summary>
        public static bool SetUInt32(byte[] data, int index, UInt32 value)
        {

            // Least significant first: 0x12345678 becomes 78 56 34 12. Returns false without
            // writing when four bytes do not fit.
            if (data != null && data.Length > index + 3 && index >= 0)
            {
                data[index + 0] = (byte)(value & 0xFF);
                data[index + 1] = (byte)((value & 0xFF00) >> 8);
                data[index + 2] = (byte)((value & 0xFF0000) >> 16);
                data[index + 3] = (byte)((value & 0xFF000000) >> 24);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes an unsigned, 16-bit word to the data array at the
        /// specified index.
        /// 
        /// Support for wire protocol format only. All the data must be
        /// in LSB format.
        /// </summary>
        public static bool SetUInt16(byte[] data, int index, UInt16 value)
        {

            if (data != null && data.Length > index + 1 && index >= 0)
            {
                data[index + 0] = (byte)(value & 0x00FF);
                data[index + 1] = (byte)((value & 0xFF00) >> 8);

                return true;
            }

            return false;
        }


        /// <summary>
        /// Reverses the order of each bit within the given byte;
        /// 11010000 becomes 00001011.
        /// </summary>
        public static byte ReverseByte(byte b)
        {
            byte reversedByte = 0;

            for (byte i = 0; i < 8; i++)
            {
                if ((b & (1 << i)) != 0)
                {
                    // Mapping of reversal function is as follows:
                    // 7 -> 0
                    // 6 -> 1
                    // 5 -> 2
                    // 4 -> 3
                    // 3 -> 4
                    // 2 -> 5
                    // 1 -> 6
                    // 0 -> 7
                    reversedByte |= (byte)(1 << (7 - i));
                }
            }

            return reversedByte;
        }


        /// <summary>
        /// Converts the given string to a zero-terminated byte buffer.
        /// </summary>
        public static bool StringToBinary(string s, byte[] data, int offset)
        {
             // The text is UTF-8 encoded, as BinaryToString decodes it: 'é' (U+00E9) becomes C3 A9,
             // ASCII stays one byte per char.
             if (s == null || data == null || Encoding.UTF8.GetByteCount(s) > data.Length - offset)
            {
                return false;
            }

            byte[] bytes = Encoding.UTF8.GetBytes(s);

            for (int i = 0; i < bytes.Length; i++)
            {
                data[i + offset] = bytes[i];
            }

            if (data.Length > bytes.Length)
            {
                data[bytes.Length + offset] = 0x00;
            }

            return true;
        }


        /// <summary>
        /// Converts the given string to a zero-terminated byte buffer.
        /// </summary>
        public static byte[] StringToBinary(string s)
        {
            // The extra byte holds the terminating zero. s must not be null, because its UTF-8
            // length is read here before the overload's null check.
            byte[] data = new byte[Encoding.UTF8.GetByteCount(s) + 1];

            if (StringToBinary(s, data, 0))
            {
                return data;
            }

            return null;
        }

        /// <summary>
        /// Converts the given UTF-8-encoded data buffer to a string.
        /// </summary>
        public static string BinaryToString(byte[] data, int offset)
        {
            // The carry buffer is discarded, so an incomplete UTF-8 sequence at the end of the
            // string is left out of the result.
            int nextIndex = -1;
            byte[] utfBackuffer = null;
            return BinaryToString(data, offset, ref nextIndex, ref utfBackuffer);
        }

        /// <summary>
        /// Decodes one zero-terminated UTF-8 string that may be split across chunks. On entry,
        /// parUtf8Buffer holds bytes carried over from the previous chunk, which are prepended. On
        /// return it holds a multi-byte sequence cut off at the end of this chunk, or null.
        /// parNextIndex receives the first non-zero byte after the terminator, or -1 if there is
        /// none. Without a terminator, the string runs to the end of data.
        /// </summary>
        public static string BinaryToString(byte[] data, int offset, ref int parNextIndex, ref byte[] parUtf8Buffer)
        {
            int length = 0;

            byte[] utf8Buffer = parUtf8Buffer;

            parUtf8Buffer = null;

            parNextIndex = -1;

            // Check for end-of-string and determine length of the string
            // encoded in the UTF-8 byte array.
            for (int i = offset; i < data.Length; i++)
            {
                if (data[i] == 0x00)
                {
                    for (int j = i + 1; j < data.Length; j++)
                    {
                        if (data[j] != 0x00)
                        {
                            parNextIndex = j;
                            break;
                        }
                    }
                    break;
                }
                length++;
            }




            // A set high bit on the last byte means it belongs to a multi-byte sequence. Looking
            // back up to three bytes for a lead byte (11xxxxxx) gives tail, the count of bytes
            // from that lead to the end. The lead's bit pattern gives code, the full sequence
            // length.
            if (length > 0 && (data[offset + length - 1] & 0x80) == 0x80)
            {
                byte tail = 0;

                byte code = 0;

                if ((data[offset + length - 1] & 0xC0) == 0xC0)
                {
                    tail = 1;
                }
                else if ((length >= 2) && (data[offset + length - 2] & 0xC0) == 0xC0)
                {
                    tail = 2;
                }
                else if ((length >= 3) && (data[offset + length - 3] & 0xC0) == 0xC0)
                {
                    tail = 3;
                }


                if (tail > 0)
                {
                    if ((data[offset + length - tail] & 0xE0) == 0xC0)
                    {
                        code = 2;
                    }
                    else if ((data[offset + length - tail] & 0xF0) == 0xE0)
                    {
                        code = 3;
                    }
                    else if ((data[offset + length - tail] & 0xF8) == 0xF0)
                    {
                        code = 4;
                    }

                    // For example, a chunk ending in E2 82 (the first two bytes of the euro sign
                    // E2 82 AC) gives tail 2 and code 3. Both bytes are carried out and decoded
                    // together with AC in the next call.
                    if (tail < code)
                    {


                        parUtf8Buffer = new byte[tail];

                        for (int i = 0; i < tail; i++)
                        {
                            parUtf8Buffer[i] = data[offset + length - tail + i];
                        }

                        length -= tail;
                    }
                }

            }

            // Convert UTF-8 byte array to string and return it.


            if (utf8Buffer == null)
            {
                return Encoding.UTF8.GetString(data, offset, length);
            }

            byte[] b = new byte[utf8Buffer.Length + length];


            for (int i = 0; i < utf8Buffer.Length; i++)
            {
                b[i] = utf8Buffer[i];
            }

            for (int i = 0; i < length; i++)
            {
                b[utf8Buffer.Length + i] = data[offset + i];
            }

            return Encoding.UTF8.GetString(b, 0, length + utf8Buffer.Length);


        }

        /// <summary>
        /// Returns String dump for the op datagarm array
        /// </summary>
        /// <param name="dataArray"></param>
        /// <returns></returns>
        public static string BinaryArrayToStringDump(byte[] dataArray)
        {
            // Produces the form "01-AB-FF", the input StringDumpToBinaryArray parses. An empty
            // array gives an empty string.
            StringBuilder strbuilder = new StringBuilder();
            int index;
            for (index = 0; index < dataArray.Length; index++)
            {
                if (index > 0)
                {
                    strbuilder.Append("-");
                }

                strbuilder.Append(dataArray[index].ToString("X2"));

            }

            return strbuilder.ToString();
        }


        /// <summary>
        /// Returns a hex and character dump of the byte array.
        /// </summary>
        /// <param name="byteArray"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>

        public static string ByteArrayToStringDumpEx(byte[] byteArray, int startIndex)
        {

            // Each row holds 16 bytes: an "0xNNNN: " offset, bytes as "XX, ", then five spaces and
            // a character column showing '.' for bytes not printed as characters. A new row starts
            // after each index ending in hex F.
            StringBuilder strBuilder = new StringBuilder();
            StringBuilder charBuilder = new StringBuilder();
            byte current;


            char chr_cr = (char)0x0D; // '\r'
            char chr_newline = (char)0x0A; // '\n'

            // Check if there is any data.
            if (byteArray == null || byteArray.Length == 0)
            {
                strBuilder.Append("No data");
                return strBuilder.ToString();
            }

            strBuilder.Append("0x0000: ");

            for (int i = startIndex; i < byteArray.Length; i++)
            {
                current = byteArray[i];
                strBuilder.Append(current.ToString("X2"));

                if (current > 20 && (current != 0x85))
                {
                    charBuilder.Append((char)current);
                }
                else
                {
                    charBuilder.Append('.');
                }

                if ((i & 0x0F) == 0x0F)
                {
                    // Every row of the hex dump has to accomadate a 
                    // maximum of 16 bytes.
                    strBuilder.Append("     "); // There are 5 spaces before begining the character dump

                    strBuilder.Append(charBuilder.ToString());
                    charBuilder = new StringBuilder();

                    strBuilder.Append(chr_cr);
                    strBuilder.Append(chr_newline);

                    if (byteArray.Length > i + 1)
                    {
                        strBuilder.Append("0x");
                        strBuilder.Append((i + 1).ToString("X4")); // Index dumping
                        strBuilder.Append(": ");
                    }

                }
                else
                {
                    strBuilder.Append(", ");
                }
            }

            if (charBuilder.Length > 0)
            {
                // One last part left to be dumped if the last row of the hex dump
                // has less than 16 bytes.
                for (byte blanks = 0; blanks < 16 - charBuilder.Length; blanks++)
                {
                    if (blanks == 0)
                    {
                        strBuilder.Append("  ");
                    }
                    else
                    {
                        strBuilder.Append("    ");
                    }
                }

                strBuilder.Append("     "); // There are 5 spaces before begining the character dump

                strBuilder.Append(charBuilder.ToString());
            }


            return strBuilder.ToString();

        }


        /// <summary>
        /// Converts a dump string (byte values in hex separated by dash) to an byte(unsigned char) array 
        /// </summary>
        /// <param name="s">A string representing byte values in hex separated by dash</param>
        /// <param name="dataArray">Reference to place the data array sent</param>
        /// <returns>true on successful conversion and false when invalid values cause an exception</returns>
        public static bool StringDumpToBinaryArray(string s, ref byte[] dataArray)
        {
            // Null or empty input returns false.
            int index = 0;
            List<byte> lstByte = new List<byte>();
            if (s == null || s.Length == 0)
            {
                return false;
            }
            try
            {

                // index advances by three per pair: two hex digits through index += 2, then the
                // loop's increment skips the dash. "01-AB" yields 01 and AB. Any other separator
                // or a non-hex pair returns false.
                for (; index < s.Length - 1; index++)
                {
                    byte b = Byte.Parse(s.Substring(index, 2), System.Globalization.NumberStyles.HexNumber);
                    lstByte.Add(b);
                    index += 2;
                    if (index < s.Length - 1)
                    {
                        if (s.Substring(index, 1).CompareTo("-") != 0)
                        {
                            return false;
                        }
                    }
                }
                dataArray = new byte[lstByte.Count];
                for (index = 0; index < lstByte.Count; index++)
                {
                    dataArray[index] = lstByte[index];
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
