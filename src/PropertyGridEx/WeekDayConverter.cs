/*
 * Converts a weekday bit mask to and from a comma-separated list of localized short day names.
 * Each day owns one bit, from Monday = 1 to Sunday = 64. dayList maps each name to its bit in
 * Monday-to-Sunday order, which sets the order of names in the output. Parsing checks whether each
 * name occurs anywhere in the text, ignoring case, and ORs in its bit.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using Common;

namespace PropertyGridEx
{
    public class WeekDayConverter : TypeConverter
    {
        /// <summary>
        /// Values combine by OR. For example, 5 means Monday and Wednesday, and 127 means every
        /// day.
        /// </summary>
        [FlagsAttribute]
        public enum weekDaysBit : int
        {
            None = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 4,
            Thursday = 8,
            Friday = 16,
            Saturday = 32,
            Sunday = 64
        }

        /// <summary>
        /// Filled in the constructor from resource strings. Dictionary.Add throws if two short
        /// names are equal.
        /// </summary>
        private Dictionary<string, int> dayList = new Dictionary<string, int>();

        public WeekDayConverter()
            : base()
		{
            dayList.Add(Common.Resource.GetString("IDS_MondayShort"), (int)weekDaysBit.Monday);
            dayList.Add(Common.Resource.GetString("IDS_TuesdayShort"), (int)weekDaysBit.Tuesday);
            dayList.Add(Common.Resource.GetString("IDS_WednesdayShort"), (int)weekDaysBit.Wednesday);
            dayList.Add(Common.Resource.GetString("IDS_ThursdayShort"), (int)weekDaysBit.Thursday);
            dayList.Add(Common.Resource.GetString("IDS_FridayShort"), (int)weekDaysBit.Friday);
            dayList.Add(Common.Resource.GetString("IDS_SaturdayShort"), (int)weekDaysBit.Saturday);
            dayList.Add(Common.Resource.GetString("IDS_SundayShort"), (int)weekDaysBit.Sunday);
		}

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context,
            CultureInfo culture, object value)
        {
            if (value is string)
            {
                return (str2Int(value as string));
            }

            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// A string that parses as an int is converted to that number first, so "5" becomes the
        /// Monday and Wednesday names joined by ", ". A string that does not parse is passed on to
        /// the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
            CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if ((value is string) == true)
                {
                    try
                    {
                        value = int.Parse((string)value);
                    }
                    catch { }
                }
            }

            if ((destinationType == typeof(string)) && (value is int))
            {
                string s = string.Empty;
                foreach (KeyValuePair<string, int> kvp in dayList)
                {
                    // A day is listed when its bit is set, so bits above 64 never produce a name.
                    if ((kvp.Value & (int)value) != 0)
                    {
                        if (s.Length > 0) s += ", ";
                        s += kvp.Key;
                    }
                }
                return s;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Order and separators in the text do not matter, only whether each name occurs in it.
        /// Text containing no names gives 0.
        /// </summary>
        private int str2Int(string parValue)
        {
            int b = 0;

            string s = parValue;
            foreach (KeyValuePair<string, int> kvp in dayList)
            {
                if (s.IndexOf(kvp.Key, StringComparison.OrdinalIgnoreCase) != -1)
                    b |= kvp.Value;
            }

            return b;
        }

        /// <summary>
        /// Produces the same output as ConvertTo but takes a byte mask, so Monday and Wednesday (5)
        /// gives both names joined by ", ".
        /// </summary>
        public string NumberToString(byte parValue)
        {
            StringBuilder s = new StringBuilder();

            foreach (KeyValuePair<string, int> kvp in dayList)
            {
                if ((kvp.Value & parValue) != 0)
                {
                    if (s.Length > 0) s.Append(", ");
                    s.Append(kvp.Key);
                }
            }

            return s.ToString();
        }

        public string WeekOfDayToString(byte parValue)
        {
            // parValue is a zero-based day index, so 0 gives bit 1 (Monday) and 6 gives 64
            // (Sunday). Index 7 gives 128, which matches no day, and 8 overflows the byte to 0, so
            // both return an empty string.
            byte day = (byte)(1 << parValue);

            foreach (KeyValuePair<string, int> kvp in dayList)
            {
                if ((kvp.Value & day) != 0)
                {
                    return kvp.Key;
                }
            }

            return String.Empty;
        }
    }
}
