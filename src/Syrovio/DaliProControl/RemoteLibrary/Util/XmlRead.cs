using System;
using System.Globalization;
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    /// <summary>
    /// Attribute readers that turn missing or unparsable text into a default instead of throwing.
    /// </summary>
    public class XmlRead
    {
        /// <summary>
        /// returns always an integer value with handling of enum type
        /// </summary>
        public static object ReadAttrEnum(XmlReader parXml, string localName, Type enumType, int defaultValue)
        {
            // A missing attribute parses the default's decimal text, so 2 becomes the member with
            // value 2 even if no member is named for it. An empty attribute, or text naming no
            // member, returns the default as a boxed int, not as an enum value.
            string sValue = String.Empty; 
            object value = defaultValue;

            try
            {
                if (ReadAttrString(parXml, localName, ref sValue) == true)
                {
                    if (sValue.Length > 0)
                        value = Enum.Parse(enumType, sValue, true);
                }
                else
                {   // enum value not in xml-attribute -> use default value
                    sValue = defaultValue.ToString();   // default must be an integer
                    if (sValue.Length > 0)
                        value = Enum.Parse(enumType, sValue, true);
                }
            }
            catch
            {
            }
            return value;
        }
        public static bool ReadAttrString(XmlReader parXml, string localName, ref string value)
        {
            // GetAttribute gives null only when the attribute is absent. An empty attribute
            // returns true with value set to "".
            string attribText = parXml.GetAttribute(localName);
            if (attribText == null)
                return false;

            value = attribText;

            return true;
        }
        public static void ReadAttrString(XmlReader parXml, string localName, ref string value, string defaultValue)
        {
            if (ReadAttrString(parXml, localName, ref value) == false)
                value = defaultValue;
        }
        public static int ReadAttrInt(XmlReader parXml, string localName, int defaultValue)
        {
            int result = defaultValue;

            ReadAttrInt(parXml, localName, ref result, defaultValue);
            return result;
        }
        /// <summary>
        /// returns false if the attribut exist and could be parsed
        /// returns true if the attribute not exist or not parsed 
        /// returns always a correct value
        /// </summary>
        public static bool ReadAttrInt(XmlReader parXml, string localName, ref int value, int defaultValue)
        {
            // An empty attribute keeps the default and returns false. Text such as "12x" fails to
            // parse and gives the default with true.
            string sValue = String.Empty;
            bool result = true;

            value = defaultValue;
            try
            {
                if (ReadAttrString(parXml, localName, ref sValue) == true)
                {
                    if (sValue.Length > 0)
                        value = Int32.Parse(sValue);
                    result = false;
                }
                else
                    value = defaultValue;
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// returns always a correct value
        /// </summary>
        /// <param name="parXml"></param>
        /// <param name="localName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static byte ReadAttrByte(XmlReader parXml, string localName, byte defaultValue)
        {
            byte result = defaultValue;

            ReadAttrByte(parXml, localName, ref result, defaultValue);
            return result;
        }
        /// <summary>
        /// returns false if the attribut exist and could be parsed
        /// returns true if the attribute not exist or not parsed 
        /// returns always a correct value
        /// </summary>
        public static bool ReadAttrByte(XmlReader parXml, string localName, ref byte value, byte defaultValue)
        {
            // Text outside 0 to 255, e.g. "300", fails to parse and gives the default with true.
            string sValue = String.Empty;
            bool result = true;

            value = defaultValue;
            try
            {
                if (ReadAttrString(parXml, localName, ref sValue) == true)
                {
                    if (sValue.Length > 0)
                        value = byte.Parse(sValue);
                    result = false;
                }
                else
                    value = defaultValue;
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// returns false if the attribut exist and could be parsed
        /// returns true if the attribute not exist or not parsed 
        /// returns always a correct value
        /// </summary>
        /// <param name="parXml"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static bool ReadAttrDouble(XmlReader parXml, string localName, ref double value, double defaultValue)
        {
            // A comma is turned into a dot before parsing with en-US, so "2,5" reads as 2.5.
            string sValue = String.Empty;
            bool result = true;

            value = defaultValue;
            try
            {
                if (ReadAttrString(parXml, localName, ref sValue) == true)
                {
                    if (sValue.Length > 0)
                    {
                        sValue = sValue.Replace(",", ".");
                        CultureInfo enUS = new CultureInfo("en-us");
                        value = Double.Parse(sValue, enUS);
                    }
                    result = false;
                }
                else
                    value = defaultValue;
            }
            catch
            {
            }
            return result;
        }
    }
}
