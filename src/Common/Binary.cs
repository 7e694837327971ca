using System;
using System.Text;

namespace Common
{
	/// <summary>
	/// Byte-array and bit helpers of the wire formats. The little-endian reads and writes, the
	/// string conversions and the dump come from BinaryUtils; the members here add bits,
	/// big-endian and the wider words. Every Set returns false and writes nothing when the value
	/// does not fit at index.
	/// </summary>
	public class Binary : Syrovio.DaliProControl.RemoteLibrary.Util.BinaryUtils
	{
		public static bool CheckBit(uint value, int bit)
		{
			return (value & (1u << bit)) != 0;
		}

		public static void SetBit(ref uint value, int bit)
		{
			value |= 1u << bit;
		}

		public static void SetBit(ref byte value, int bit)
		{
			value |= (byte)(1 << bit);
		}

		public static void ClearBit(ref uint value, int bit)
		{
			value &= ~(1u << bit);
		}

		/// <summary>
		/// Bits startBit to endBit set, both included: 2 and 4 give 0x1C.
		/// </summary>
		public static byte MakeBitMask(int startBit, int endBit)
		{
			int mask = 0;
			for (int i = startBit; i <= endBit && i < 8; i++)
			{
				mask |= 1 << i;
			}
			return (byte)mask;
		}

		/// <summary>
		/// Bit 0 first, one '1' or '0' per bit: 0x05 with 4 bits gives "1010".
		/// </summary>
		public static string BitMapToString(uint bitMap, int bitCount)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < bitCount; i++)
			{
				sb.Append(CheckBit(bitMap, i) ? '1' : '0');
			}
			return sb.ToString();
		}

		/// <summary>
		/// UTF-8 text from offset up to the first zero byte, but at most maxLength bytes.
		/// </summary>
		public static string BinaryToString(byte[] data, int offset, int maxLength)
		{
			int length = 0;
			while (length < maxLength && offset + length < data.Length && data[offset + length] != 0x00)
			{
				length++;
			}
			return Encoding.UTF8.GetString(data, offset, length);
		}

		public static UInt16 GetUInt16BigEndian(byte[] data, int index)
		{
			if (data != null && index >= 0 && data.Length > index + 1)
			{
				return (UInt16)((data[index] << 8) | data[index + 1]);
			}
			return 0;
		}

		/// <summary>
		/// Six bytes, least significant first.
		/// </summary>
		public static UInt64 GetUInt48(byte[] data, int index)
		{
			return GetLittleEndian(data, index, 6);
		}

		public static UInt64 GetUInt64(byte[] data, int index)
		{
			return GetLittleEndian(data, index, 8);
		}

		public static bool SetInt16(byte[] data, int index, Int16 value)
		{
			return SetUInt16(data, index, (UInt16)value);
		}

		public static bool SetUInt16BigEndian(byte[] data, int index, UInt16 value)
		{
			return SetBigEndian(data, index, value, 2);
		}

		/// <summary>
		/// Four bytes, most significant first. Callers with a 32-bit value get this one, not the
		/// eight-byte BinaryUtils method of the same name.
		/// </summary>
		public static bool SetUInt32BigEndian(byte[] data, int index, UInt32 value)
		{
			return SetBigEndian(data, index, value, 4);
		}

		public static bool SetUInt64BigEndian(byte[] data, int index, UInt64 value)
		{
			return SetBigEndian(data, index, value, 8);
		}

		public static bool SetUInt64LittleEndian(byte[] data, int index, UInt64 value)
		{
			if (data == null || index < 0 || data.Length < index + 8)
			{
				return false;
			}
			for (int i = 0; i < 8; i++)
			{
				data[index + i] = (byte)(value >> (8 * i));
			}
			return true;
		}

		private static UInt64 GetLittleEndian(byte[] data, int index, int size)
		{
			UInt64 value = 0;
			if (data != null && index >= 0 && data.Length >= index + size)
			{
				for (int i = size - 1; i >= 0; i--)
				{
					value = (value << 8) | data[index + i];
				}
			}
			return value;
		}

		private static bool SetBigEndian(byte[] data, int index, UInt64 value, int size)
		{
			if (data == null || index < 0 || data.Length < index + size)
			{
				return false;
			}
			for (int i = 0; i < size; i++)
			{
				data[index + i] = (byte)(value >> (8 * (size - 1 - i)));
			}
			return true;
		}
	}
}
