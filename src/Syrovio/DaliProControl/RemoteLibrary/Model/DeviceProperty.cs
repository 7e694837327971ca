/*
 * Describes one readable property of a device and turns its raw readings into numbers and display
 * text. A raw value is scaled as A + B × raw, except SensorValue, which maps the 16-bit range to a
 * percentage. FormatToString builds on FormatToDouble, formats the result per TypeFormat and
 * returns fixed words for reserved raw values. The same fields round-trip through XML, as short
 * attribute names under a DP element, and through JSON, as an entry in a propertyDetails array,
 * with DevicePropertyList driving both. Fields are set only by the full constructor or the Read
 * methods, and the public properties are read-only.
 */
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class DeviceProperty
    {
        /// <summary>
        /// Selects how raw values are read and rendered. The member names are written to XML and
        /// JSON and parsed back case-insensitively, so renaming a member stops stored data from
        /// parsing.
        /// </summary>
        public enum TypeFormat
        {
            Nothing = 0,
            UNumber = 1,
            SNumber = 2,
            Time = 3,
            Bool = 4,
            Counter = 5,
            SensorValue = 6
        }

        private string _propertyId = string.Empty;

        public string PropertyId
        {
            get { return _propertyId; }
        }

        private string _publicId = string.Empty;

        public string PublicId
        {
            get { return _publicId; }
        }

        private string _itemId = string.Empty;

        public string ItemId
        {
            get { return _itemId; }
        }

        private string _title = string.Empty;

        public string Title
        {
            get { return _title; }
        }

        private TypeFormat _format = TypeFormat.Nothing;

        public TypeFormat Format
        {
            get { return _format; }
        }

        private string _unit = string.Empty;

        public string Unit
        {
            get { return _unit; }
        }

        /// <summary>
        /// Offset of the linear scaling, 0.0 by default. With _b at its default of 1.0, a raw value
        /// passes through unchanged.
        /// </summary>
        private double _a = 0.0;

        public double A
        {
            get { return _a; }
        }

        private double _b = 1.0;

        public double B
        {
            get { return _b; }
        }

        /// <summary>
        /// Hex text of the raw value shown as "Invalid"; _tMask and _limitMask play the same part
        /// for "Not available" and "Max value". The ulong FormatToString overload takes the masks
        /// as arguments rather than reading these fields, and the query helper passes these fields
        /// in.
        /// </summary>
        private string _mask = string.Empty;

        public string Mask
        {
            get { return _mask; }
        }

        private string _tMask = string.Empty;

        public string TMask
        {
            get { return _tMask; }
        }

        private string _limitMask = string.Empty;

        public string LimitMask
        {
            get { return _limitMask; }
        }

        /// <summary>
        /// Leaves every field at its default so that ReadXml or ReadJson can fill it afterwards.
        /// </summary>
        public DeviceProperty()
        {
        }

        public DeviceProperty(string parPropertyId, string parPublicId, string parItemId, string _parTitle, TypeFormat _parFormat, string parUnit, double parA, double parB, string parMask, string parTMask, string parLimitMask)
        {
            _propertyId = parPropertyId;
            _publicId = parPublicId;
            _itemId = parItemId;
            _title = _parTitle;
            _format = _parFormat;
            _unit = parUnit;
            _a = parA;
            _b = parB;
            _mask = parMask;
            _tMask = parTMask;
            _limitMask = parLimitMask;
        }

        /// <summary>
        /// Scales a 32-bit raw value. For SNumber the bits are reinterpreted as signed, so with A =
        /// 0 and B = 0.5 the raw 0xFFFFFFFF becomes -1 and returns -0.5. SensorValue ignores A and
        /// B: 32768 × 100 / 65535 = 50.00076…, which rounds to 50. Time, Bool, Counter and Nothing
        /// fall to the default A + B × raw.
        /// </summary>
        public double FormatToDouble(uint parValue)
        {
            switch (_format)
            {
                case TypeFormat.UNumber:
                    return _a + (_b * parValue);
                case TypeFormat.SNumber:
                    {
                        int intValue = (int)parValue;
                        return _a + (_b * intValue);
                    }
                case TypeFormat.SensorValue:
                    {
                        return System.Math.Round((double)(parValue * 100.0) / 65535.0, 2);
                    }
                default:
                    return _a + (_b * parValue);
            }
        }

        /// <summary>
        /// Same scaling for 64-bit raw values, which the query helper uses for qresult answers.
        /// SNumber reinterprets the bits as a signed long, so 0xFFFFFFFFFFFFFFFF becomes -1.
        /// </summary>
        public double FormatToDouble(ulong parValue)
        {
            switch (_format)
            {
                case TypeFormat.UNumber:
                    return _a + (_b * parValue);
                case TypeFormat.SNumber:
                    {
                        long intValue = (long)parValue;
                        return _a + (_b * intValue);
                    }
                case TypeFormat.SensorValue:
                    {
                        return System.Math.Round((double)(parValue * 100.0) / 65535.0, 2);
                    }
                default:
                    return _a + (_b * parValue);
            }
        }

        /// <summary>
        /// Formats a 32-bit raw value. The scaled number is computed first for every format and is
        /// only used after the format-specific checks.
        /// </summary>
        public string FormatToString(uint parValue)
        {
            double value = FormatToDouble(parValue);

            switch (_format)
            {
                case TypeFormat.UNumber:
                    {
                        // Compares the raw value, not the scaled one, so the three highest 32-bit
                        // values map to fixed words whatever A and B are.
                        switch(parValue)
                        {
                            case 0xFFFFFFFD:
                                return "Max value";
                            case 0xFFFFFFFE:
                                return "Not available";
                            case 0xFFFFFFFF:
                                return "Invalid";
                            default:
                                if (!string.IsNullOrEmpty(_unit))
                                    return value.ToString() + " " + _unit;
                                return value.ToString();

                        }
                    }
                case TypeFormat.SNumber:
                    {
                        if (!string.IsNullOrEmpty(_unit))
                            return value.ToString() + " " + _unit;
                        return value.ToString();
                    }
                // Treats the scaled value as seconds. For 3725, h = 1 leaves 125, then m = 2 and s
                // = 5, giving "01:02:05". Fractions are cut off, and hours of 100 or more print
                // with more digits.
                case TypeFormat.Time:
                    {
                        int h = (int)(value / 60 / 60);
                        value = value - (h * 60 * 60);
                        int m = (int)(value / 60);
                        int s = (int)(value - (m * 60));
                        return (h).ToString("00") + ":" + (m).ToString("00") + ":" + (s).ToString("00");
                    }
                // Tests the scaled value, not the raw one, so with A = 1 a raw 0 reads "True".
                case TypeFormat.Bool:
                    {
                        if (value == 0.0)
                        {
                            return "False";
                        }
                        return "True";
                    }

                default:
                    if (!string.IsNullOrEmpty(_unit))
                        return value.ToString() + " " + _unit;
                    return value.ToString();
            }
        }

        /// <summary>
        /// 64-bit variant in which the reserved raw values come from hex mask strings instead of
        /// fixed constants. For UNumber the masks are checked in the order Invalid, Not available,
        /// Max value, so if two masks hold the same value the earlier word wins. An empty mask, or
        /// one that fails to parse, is skipped. Counter and SensorValue are formatted like SNumber,
        /// with the unit appended when set.
        /// </summary>
        public string FormatToString(ulong parValue, string parMask, string parTMask, string parLimitMask)
        {
            double value = FormatToDouble(parValue);
            // Reused as the parse target for each mask in turn; it is compared only right after a
            // successful parse.
            ulong iValue = 0;

            switch (_format)
            {
                case TypeFormat.UNumber:
                    {
                        if (!string.IsNullOrEmpty(parMask) && Util.StringHelper.StringHexToUInt64(parMask, ref iValue))
                        {
                            if (parValue == iValue)
                            {
                                return "Invalid";
                            }
                        }

                        if (!string.IsNullOrEmpty(parTMask) && Util.StringHelper.StringHexToUInt64(parTMask, ref iValue))
                        {
                            if (parValue == iValue)
                            {
                                return "Not available";
                            }
                        }

                        if (!string.IsNullOrEmpty(parLimitMask) && Util.StringHelper.StringHexToUInt64(parLimitMask, ref iValue))
                        {
                            if (parValue == iValue)
                            {
                                return "Max value";
                            }
                        }

                        if (!string.IsNullOrEmpty(_unit))
                            return value.ToString() + " " + _unit;
                        return value.ToString();
                    }
                case TypeFormat.SNumber:
                    {
                        if (!string.IsNullOrEmpty(_unit))
                            return value.ToString() + " " + _unit;
                        return value.ToString();
                    }
                case TypeFormat.Time:
                    {
                        int h = (int)(value / 60 / 60);
                        value = value - (h * 60 * 60);
                        int m = (int)(value / 60);
                        int s = (int)(value - (m * 60));
                        return (h).ToString("00") + ":" + (m).ToString("00") + ":" + (s).ToString("00");
                    }
                case TypeFormat.Bool:
                    {
                        if (value == 0.0)
                        {
                            return "False";
                        }
                        return "True";
                    }
                case TypeFormat.Counter:
                    {
                        if (!string.IsNullOrEmpty(_unit))
                            return value.ToString() + " " + _unit;
                        return value.ToString();
                    }

                case TypeFormat.SensorValue:
                    {
                        if (!string.IsNullOrEmpty(_unit))
                            return value.ToString() + " " + _unit;
                        return value.ToString();
                    }

                default:
                    if (!string.IsNullOrEmpty(_unit))
                        return value.ToString() + " " + _unit;
                    return value.ToString();
            }
        }

        /// <summary>
        /// Writes one DP element with abbreviated attribute names that ReadXml reads back. A and B
        /// go through Util.StringHelper.DoubleToStringWithDot, and the three mask attributes are
        /// left out when empty.
        /// </summary>
        public void WriteToXml(XmlWriter parXml)
        {
            parXml.WriteStartElement("DP");

            parXml.WriteAttributeString("PyI", _propertyId);
            parXml.WriteAttributeString("PuI", _publicId);
            parXml.WriteAttributeString("IId", _itemId);
            parXml.WriteAttributeString("T", _title);
            parXml.WriteAttributeString("Fa", _format.ToString());
            parXml.WriteAttributeString("Us", _unit);
            parXml.WriteAttributeString("PA", Util.StringHelper.DoubleToStringWithDot(_a));
            parXml.WriteAttributeString("PB", Util.StringHelper.DoubleToStringWithDot(_b));
            if (!string.IsNullOrEmpty(_mask))
            {
                parXml.WriteAttributeString("MA", _mask);
            }

            if (!string.IsNullOrEmpty(_tMask))
            {
                parXml.WriteAttributeString("TMA", _tMask);
            }

            if (!string.IsNullOrEmpty(_limitMask))
            {
                parXml.WriteAttributeString("LMA", _limitMask);
            }
            parXml.WriteEndElement();
        }

        /// <summary>
        /// Reads the attributes of the current DP element, passing 0.0 and 1.0 as the defaults for
        /// PA and PB. An unknown or missing format name makes Enum.Parse throw, and the catch then
        /// keeps the previous format, which is Nothing for a fresh instance. Enum.Parse also
        /// accepts numeric text such as "3".
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            Util.XmlRead.ReadAttrString(parXml, "PyI", ref _propertyId);
            Util.XmlRead.ReadAttrString(parXml, "PuI", ref _publicId);
            Util.XmlRead.ReadAttrString(parXml, "IId", ref _itemId);
            Util.XmlRead.ReadAttrString(parXml, "T", ref _title);

            string format = string.Empty;
            Util.XmlRead.ReadAttrString(parXml, "Fa", ref format);
            try
            {
                _format = (TypeFormat)System.Enum.Parse(typeof(TypeFormat), format, true);
            }
            catch
            {
            }

            Util.XmlRead.ReadAttrString(parXml, "Us", ref _unit);
            Util.XmlRead.ReadAttrDouble(parXml, "PA", ref _a, 0.0);
            Util.XmlRead.ReadAttrDouble(parXml, "PB", ref _b, 1.0);
            Util.XmlRead.ReadAttrString(parXml, "MA", ref _mask);
            Util.XmlRead.ReadAttrString(parXml, "TMA", ref _tMask);
            Util.XmlRead.ReadAttrString(parXml, "LMA", ref _limitMask);
        }

        /// <summary>
        /// Adds this property as one object to the propertyDetails array of parJsonItem. The key
        /// propertyId carries _publicId. The masks, _propertyId and _itemId are not written, so a
        /// JSON round trip does not carry them.
        /// </summary>
        public void WriteToJson(Util.JsonItem parJsonItem)
        {
            Util.JsonItem itm = new Util.JsonItem();
            itm.BuildAddProperty("propertyId", _publicId);
            itm.BuildAddProperty("title", _title);
            itm.BuildAddProperty("format", _format.ToString());
            if (!string.IsNullOrEmpty(_unit))
            {
                itm.BuildAddProperty("unit", _unit);
            }
            itm.BuildAddProperty("A", _a);
            itm.BuildAddProperty("B", _b);
            parJsonItem.BuildAddArrayItem("propertyDetails", itm);
        }

        /// <summary>
        /// Fills the object from one propertyDetails entry. The propertyId key sets PublicId only,
        /// so PropertyId and ItemId keep their previous values. A format that fails to parse is
        /// handled as in ReadXml.
        /// </summary>
        public void ReadJson(Util.JsonItem parJsonItem)
        {
            string format = string.Empty;

            _publicId = parJsonItem.GetPropertyString("propertyId");
            _title = parJsonItem.GetPropertyString("title");
            _unit = parJsonItem.GetPropertyString("unit");
            _a = parJsonItem.GetPropertyDouble("A", 0.0);
            _b = parJsonItem.GetPropertyDouble("B", 1.0);
            _mask = parJsonItem.GetPropertyString("mask");
            _tMask = parJsonItem.GetPropertyString("tMask");
            _limitMask = parJsonItem.GetPropertyString("limitMask");

            format = parJsonItem.GetPropertyString("format");
            try
            {
                _format = (TypeFormat)System.Enum.Parse(typeof(TypeFormat), format, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes a one-line summary to the debug output, and any exception while building or
        /// writing the text is swallowed.
        /// </summary>
        public void DebugOut()
        {
            try
            {
                System.Diagnostics.Debug.WriteLine("          " + _propertyId + " / " + _publicId + " - " + _itemId + " (" + _title + ") [" + _unit + ", " + _a.ToString() + ", " + _b.ToString() + "]");
            }
            catch
            {
            }
        }

        public override string ToString()
        {
            return _propertyId + " (" + _title + ")";
        }
    }
}
