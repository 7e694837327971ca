/*
 * Static helpers that read typed attribute values from the current node of a System.Xml.XmlReader
 * and fall back to a default supplied by the caller. Every helper goes through ReadAttrString,
 * which tells a missing attribute (null from GetAttribute) apart from a present one, and then
 * parses the text. Parse errors are swallowed, so the default survives them.
 */
using System;
using System.Xml;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Globalization;
using System.Xml.Schema;

namespace Common
{
	public class XmlRead
	{
        /// <summary>
        /// Returns the parsed enum value only when parsing succeeds. When the attribute is present
        /// but empty, or its text is neither a member name nor a number, the boxed int default is
        /// returned instead of an enum. Example: a missing attribute with defaultValue 2 parses the
        /// text "2" and gives the enum value 2; the attribute "blue", on an enum with a member
        /// Blue, gives that member because matching ignores case.
        /// </summary>
        public static object ReadAttrEnum(System.Xml.XmlReader parXml, string localName, Type enumType, int defaultValue)
        {
            string strValue = string.Empty;
            object value = defaultValue;

            try
            {
                if (XmlRead.ReadAttrString(parXml, localName, ref strValue))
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

        /// <summary>
        /// An attribute written as an empty string still counts as present and sets value to an
        /// empty string.
        /// </summary>
        public static bool ReadAttrString( System.Xml.XmlReader parXml, string localName, ref string value)
        {
            string attr = parXml.GetAttribute(localName);
            if (attr == null)
                return false;
            value = attr;
            return true;
        }

        /// <summary>
        /// The default is applied only when the attribute is missing, not when it is empty.
        /// </summary>
        public static void ReadAttrString(System.Xml.XmlReader parXml, string localName, ref string value, string defaultValue)
        {
            if (XmlRead.ReadAttrString(parXml, localName, ref value) == false)
                value = defaultValue;
        }

        public static int ReadAttrInt(System.Xml.XmlReader parXml, string localName, int defaultValue)
        {
            int value = defaultValue;
            XmlRead.ReadAttrInt(parXml, localName, ref value, defaultValue);

            return value;
        }

        /// <summary>
        /// value is set to the default before anything is read. An empty attribute or a failing
        /// parse therefore leaves the default in place, for example "12a", or "3000000000", which
        /// overflows int. int.Parse uses the current culture.
        /// </summary>
        public static bool ReadAttrInt(System.Xml.XmlReader parXml, string localName, ref int value, int defaultValue)
        {
            bool ret = true;
            string strValue = string.Empty;
            value = defaultValue;

            try
            {
                if (XmlRead.ReadAttrString(parXml, localName, ref strValue))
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

        /// <summary>
        /// Same flow as ReadAttrInt; a negative text such as "-1" fails ulong.Parse and keeps the
        /// default.
        /// </summary>
        public static bool ReadAttrUInt64(System.Xml.XmlReader parXml, string localName, ref ulong value, ulong defaultValue)
        {
            bool ret = true;
            string strValue = string.Empty;
            value = defaultValue;

            try
            {
                if (XmlRead.ReadAttrString(parXml, localName, ref strValue))
                {
                    if (strValue.Length != 0)
                    {
                        value = ulong.Parse(strValue);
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

        public static byte ReadAttrByte(System.Xml.XmlReader parXml, string localName, byte defaultValue)
        {
            byte value = defaultValue;
            XmlRead.ReadAttrByte(parXml, localName, ref value, defaultValue);

            return value;
        }

        /// <summary>
        /// Texts outside 0 to 255, such as "256", throw in byte.Parse and leave the default.
        /// </summary>
        public static bool ReadAttrByte( System.Xml.XmlReader parXml, string localName, ref byte value, byte defaultValue)
        {
            bool ret = true;
            string strValue = string.Empty;
            value = defaultValue;

            try
            {
                if (XmlRead.ReadAttrString(parXml, localName, ref strValue))
                {
                    if (strValue.Length != 0)
                    {
                        value = byte.Parse(strValue);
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

        	public static bool ReadAttrDouble( System.Xml.XmlReader parXml, string localName, ref double value, double defaultValue)
		{
            bool ret = true;
            string strValue = string.Empty;
            value = defaultValue;

            try
            {
                if (XmlRead.ReadAttrString(parXml, localName, ref strValue))
                {
                    if (strValue.Length != 0)
                    {
                        strValue = strValue.Replace(",", ".");	// make unique decimal format
                        // After every comma becomes a dot, the text is parsed with en-US rules.
                        // "3,5" and "3.5" both give 3.5, while "1,234.5" turns into "1.234.5",
                        // fails, and keeps the default.
                        System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-us");
                        value = double.Parse(strValue, culture);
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
	}
}
