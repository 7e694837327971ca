/*
 * Extends XmlTextReader with typed attribute readers for the current element, so callers can read
 * numbers, booleans, colors, dates, enums and binary data, with a default, in one call. All of
 * them go through ReadAttrString, which tells a missing attribute apart from a present one. The
 * readers without an X suffix start from the default and keep it on any parse error. The X
 * variants leave the caller's value untouched unless the text is present and parses, and report
 * the outcome through their result. Every constructor turns off the XmlResolver.
 */
using System;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Xml.Schema;

namespace Common
{
	//
	// zu verwenden als Ersatz für den normalen XmlReader um Parameter besser übergeben zu können
	//
	public class XmlTextReaderEx : XmlTextReader
	{
		public XmlTextReaderEx() :
			base()
		{
			// With no resolver, external DTDs and entities that the document references are not
			// fetched.
			XmlResolver = null;
		}

		public XmlTextReaderEx( String s ) :
			base(s)
		{
			XmlResolver = null;
		}

		public XmlTextReaderEx( Stream s ) :
			base(s)
		{
			XmlResolver = null;
		}

		public XmlTextReaderEx( TextReader reader ) :
			base(reader)
		{
			XmlResolver = null;
		}

		public XmlTextReaderEx( String xmlFragment, XmlNodeType fragType, XmlParserContext context ) :
			base(xmlFragment, fragType, context)
		{
			XmlResolver = null;
		}

		public bool ReadAttrHex( string localName, bool defaultValue )
		{
			return true;
		}

		/// <summary>
		/// Accepts "true" and "false" in any letter case, and "1" and "0". Any other text, such as
		/// "yes" or an empty value, returns defaultValue.
		/// </summary>
		public bool ReadAttrBool( string localName, bool defaultValue )
		{
			string str = string.Empty;
			bool value = defaultValue;

			if (ReadAttrString( localName, ref str) )
			{
				if( string.Compare( str, "false", true ) == 0 || str == "0" )
					value = false;
				else if( string.Compare( str, "true", true ) == 0 || str == "1" )
					value = true;
			}
			return value;
		}

		// nur wenn das attribut dar ist wird value gesetzt
		// sonst (bei fehler) nicht 
		public bool ReadAttrBoolX( string localName, ref bool value)
		{
			string str = string.Empty;

			if (ReadAttrString( localName, ref str))
			{
				if( string.Compare( str, "false", true ) == 0 || str == "0" )
				{
					value = false;
					return true;
				}
				else if( string.Compare( str, "true", true ) == 0 || str == "1" )
				{
					value = true;
					return true;
				}
			}
			// Reached for a missing attribute and for unrecognized text such as "yes"; value is
			// not changed in either case.
			return false;
		}

		public short ReadAttrShort( string localName, short defaultValue )
		{
			short value = defaultValue;
			ReadAttrShort(localName, ref value, defaultValue);

			return value;
		}

		/// <summary>
		/// value is reset to the default first, so an empty attribute, or a text outside -32768 to
		/// 32767 such as "40000", leaves the default.
		/// </summary>
		public bool ReadAttrShort( string localName, ref short value, short defaultValue)
		{
			bool ret = true;
			string strValue = string.Empty;
			value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = short.Parse(strValue);
					}
					ret = false;
				}
				else
				{
					value = defaultValue;
				}
			}
			catch
			{
			}

			return ret;
		}

		public ushort ReadAttrUShort( string localName, ushort defaultValue )
		{
			ushort value = defaultValue;
			ReadAttrUShort(localName, ref value, defaultValue);

			return value;
		}

		/// <summary>
		/// Negative text such as "-1", or values above 65535, fail ushort.Parse and keep the
		/// default.
		/// </summary>
		public bool ReadAttrUShort(string localName, ref ushort value, ushort defaultValue) 
		{
			bool ret = true;
			string strValue = string.Empty;
			value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = ushort.Parse(strValue);
					}
					ret = false;
				}
				else
				{
					value = defaultValue;
				}
			}
			catch
			{
			}

			return ret;
		}

		public int ReadAttrInt( string localName, int defaultValue )
		{
			int value = defaultValue;
			ReadAttrInt(localName, ref value, defaultValue);

			return value;
		}

		/// <summary>
		/// All integer parses in this class use the current culture's number format.
		/// </summary>
		public bool ReadAttrInt(string localName, ref int value, int defaultValue) 
		{
			bool ret = true;
			string strValue = string.Empty;
			value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = int.Parse(strValue);
					}
					ret = false;
				}
				else
				{
					value = defaultValue;
				}
			}
			catch
			{
			}

			return ret;
		}

		public long ReadAttrInt64( string localName, long defaultValue )
		{
			long value = defaultValue;
			ReadAttrInt64(localName, ref value, defaultValue);

			return value;
		}

		public bool ReadAttrInt64(string localName, ref long value, long defaultValue) 
		{
			bool ret = true;
			string strValue = string.Empty;
			value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = long.Parse(strValue);
					}
					ret = false;
				}
				else
				{
					value = defaultValue;
				}
			}
			catch
			{
			}

			return ret;
		}

		/// <summary>
		/// Returns true for a present attribute even when it is empty, in which case value keeps
		/// what the caller passed. A parse exception happens before the assignment, so value is
		/// also unchanged when false is returned.
		/// </summary>
		public bool ReadAttrIntX(string localName, ref int value) 
		{
			string strValue = string.Empty;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = int.Parse(strValue);
					}
					return true;
				}
			}
			catch
			{
			}

			return false;
		}

		public bool ReadAttrUInt32X(string localName, ref uint value) 
		{
			string strValue = string.Empty;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = uint.Parse(strValue);
					}
					return true;
				}
			}
			catch
			{
			}

			return false;
		}

		public bool ReadAttrUInt64X(string localName, ref ulong value) 
		{
			string strValue = string.Empty;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = ulong.Parse(strValue);
					}
					return true;
				}
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// The attribute holds the color as a signed ARGB int, and the four bytes are split out
		/// from the top down. Example: "-16776961" is 0xFF0000FF, giving alpha 255, red 0, green 0
		/// and blue 255. When the attribute is empty, intValue keeps defaultColor.ToArgb(), so the
		/// default color is rebuilt.
		/// </summary>
		public System.Drawing.Color ReadAttrColor( string localName, System.Drawing.Color defaultColor )
		{
			System.Drawing.Color value = defaultColor;

			try
			{
				int intValue = defaultColor.ToArgb();
				// A missing attribute or text that does not parse returns the untouched default.
				if (!ReadAttrIntX( localName, ref intValue ))
					return value;
				byte a = (byte)(intValue >> 24);
				byte r = (byte)(intValue >> 16);
				byte g = (byte)(intValue >> 8);
				byte b = (byte)(intValue >> 0);
				value = System.Drawing.Color.FromArgb(a,r,g,b);
			}
			catch
			{
			}

			return value;
		}

		public float ReadAttrFloat( string localName, float defaultValue )
		{
			float value = defaultValue;
			ReadAttrFloat( localName, ref value, defaultValue);

			return value;
		}

		/// <summary>
		/// A new en-US CultureInfo is created on every call. Commas become dots first, so "2,5"
		/// parses as 2.5, while a grouped value like "1,000.5" fails and keeps the default.
		/// </summary>
		public void ReadAttrFloat( string localName, ref float value, float defaultValue )
		{
			CultureInfo culture = new CultureInfo("en-us");
			string strValue = string.Empty;

			value = defaultValue;
			try
			{
				if (ReadAttrString(localName, ref strValue) && (strValue.Length != 0))
				{
					strValue = strValue.Replace(",", ".");	// make unique decimal format
					value = float.Parse(strValue, culture);
				}
			}
			catch
			{
			}
		}

        public void ReadAttrDouble(string localName, ref double value, double defaultValue)
        {
            CultureInfo culture = new CultureInfo("en-us");
            string strValue = string.Empty;

            value = defaultValue;
            try
            {
                if (ReadAttrString(localName, ref strValue) && (strValue.Length != 0))
                {
                    strValue = strValue.Replace(",", ".");	// make unique decimal format
                    value = double.Parse(strValue, culture);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// DateTime.Parse uses the current culture, so a date written on a machine with another
        /// culture may fail to parse and fall back to parTimeDefault. An empty attribute also fails
        /// and gives the default.
        /// </summary>
        public void ReadAttrDateTime(string localName, ref DateTime parTime, DateTime parTimeDefault)
        {
            string strValue = string.Empty;
            parTime = parTimeDefault;

            try
            {
                if (ReadAttrString(localName, ref strValue))
                {
                    try
                    {
                        parTime = DateTime.Parse(strValue);
                    }
                    catch
                    {
                        parTime = parTimeDefault;
                    }
                }
            }
            catch
            {
            }
        }

		/// <summary>
		/// Like ReadAttrIntX: true for any present attribute that is empty or parses, with commas
		/// read as decimal points.
		/// </summary>
		public bool ReadAttrDoubleX(string localName, ref double value)
		{
			CultureInfo culture = new CultureInfo("en-us");
			string strValue = string.Empty;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						strValue = strValue.Replace(",", ".");	// make unique decimal format
						value = double.Parse(strValue, culture);
					}
					return true;
				}
			}
			catch
			{
			}

			return false;
		}

        public double ReadAttrDouble(string localName, double defaultValue)
        {
            double value = defaultValue;
            ReadAttrDouble(localName, ref value, defaultValue);

            return value;
        }

		/// <summary>
		/// Single-result form: a missing, empty or unparsable text all return defaultValue, and the
		/// caller cannot tell these cases apart.
		/// </summary>
		public uint ReadAttrUInt( string localName, uint defaultValue )
		{
			string strValue = string.Empty;
			uint value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue) && (strValue.Length != 0))
				{
					value = uint.Parse(strValue);
				}
			}
			catch
			{
			}

			return value;
		}

		public long ReadAttrLong( string localName, long defaultValue )
		{
			string strValue = string.Empty;
			long value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue) && (strValue.Length != 0))
				{
					value = long.Parse(strValue);
				}
			}
			catch
			{
			}

			return value;
		}

		public ulong ReadAttrULong( string localName, ulong defaultValue )
		{
			string strValue = string.Empty;
			ulong value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue) && (strValue.Length != 0))
				{
					value = ulong.Parse(strValue);
				}
			}
			catch
			{
			}

			return value;
		}

		/// <summary>
		/// Works like XmlRead.ReadAttrEnum: a missing attribute parses the digits of defaultValue
		/// as the enum, while an empty or invalid attribute returns the boxed int default rather
		/// than an enum value.
		/// </summary>
		public object ReadAttrEnum( string localName, Type enumType, int defaultValue )
		{
			string strValue = string.Empty;
			object value = defaultValue;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = Enum.Parse(enumType, strValue, true);
					}
				}
				else
				{
					strValue = defaultValue.ToString();
					if (strValue.Length != 0)
					{
						value = Enum.Parse(enumType, strValue, true);
					}
				}
			}
			catch
			{
			}

			return value;
		}

		public byte ReadAttrByte( string localName, byte defaultValue )
		{
			byte value = defaultValue;
			ReadAttrByte(localName, ref value, defaultValue);

			return value;
		}

		/// <summary>
		/// Unlike the short, int and ulong variants, this returns true when the attribute exists
		/// (empty or parsed). It returns false when the attribute is missing or its value is out of
		/// range, such as "300".
		/// </summary>
		public bool ReadAttrByte( string localName, ref byte value, byte defaultValue )
		{
			string strValue = string.Empty;
			bool ret = false;

			value = defaultValue;
			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = byte.Parse(strValue);
					}
					ret = true;
				}
			}
			catch
			{
			}

			return ret;
		}


		public bool ReadAttrByteX( string localName, ref byte value )
		{
			string strValue = string.Empty;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (strValue.Length != 0)
					{
						value = byte.Parse(strValue);
					}
					return true;
				}
			}
			catch
			{
			}

			return false;
		}

		/// <summary>
		/// Only string, byte, double and int are converted. The result is true after a successful
		/// conversion and parNoValueAllowed otherwise, which covers a missing attribute, empty text
		/// for a non-string type, an unsupported type and a parse failure. parValue changes only on
		/// success, and the string type accepts an empty attribute.
		/// </summary>
		public bool ReadAttrObject( String localName, ref Object parValue, Type parValueType, bool parNoValueAllowed)
		{
			string strValue = string.Empty;
			bool ret = parNoValueAllowed;

			try
			{
				if (ReadAttrString(localName, ref strValue))
				{
					if (parValueType != null)
					{
						if (parValueType == typeof(String))
						{
							parValue = strValue;
							ret = true;
						}
						else if (strValue != string.Empty)
						{
							if (parValueType == typeof(byte))
							{
								parValue = byte.Parse(strValue);
								ret = true;
							}
							else if (parValueType == typeof(double))
							{
								// Unlike the other double readers, this one uses the invariant
								// culture, after the same comma-to-dot step.
								parValue = double.Parse(strValue.Replace(",", "."), CultureInfo.InvariantCulture);
								ret = true;
							}
							else if (parValueType == typeof(int))
							{
								parValue = int.Parse(strValue);
								ret = true;
							}
						}
					}
				}
			}
			catch
			{
			}

			return ret;
		}

		public bool ReadAttrString( string localName, ref string value )
		{
			bool ret = false;

			string attr = GetAttribute(localName);
			if (attr != null)
			{
				value = attr;
				ret = true;
			}


			return ret;
		}

		public void ReadAttrString( string localName, ref string value, string defaultValue)
		{
			if (ReadAttrString(localName, ref value) == false)
				value = defaultValue;
		}

		/// <summary>
		/// Reads the content of the element written by XmlTextWriterEx.WriteAttrByteArray: four
		/// BinHex bytes holding the length, least significant first, followed by that many data
		/// bytes. Example: length bytes 2C 01 00 00 give 0x2C + (0x01 &lt;&lt; 8) = 300. The reader
		/// must stand on that element. An exception before the array is allocated returns null.
		/// </summary>
		public byte[] ReadAttrByteArray( )
		{
			byte[] byteArray = null;
			int length = 0;
			byte[] arrayLength = new byte[1];

			try
			{
				for( int i = 0; i < 4 ; i++ )
				{
					ReadBinHex(arrayLength,0,arrayLength.Length);
					length += arrayLength[0] << (i*8);
				}
				byteArray = new byte[length];
				if (length != 0)
					ReadBinHex(byteArray,0,byteArray.Length);
			}
			catch
			{
			}
			return byteArray;
		}
	}
}
