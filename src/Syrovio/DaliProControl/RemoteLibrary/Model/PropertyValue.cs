/*
 * Holds one titled property that is either a number with a unit or a free text, and copies it to
 * and from XML and JSON. Both writers choose the form from the text field: when it is null or
 * empty, the number and unit are written, otherwise only the text is. The readers assign all four
 * fields of an existing instance in place rather than building a new object.
 */
using Syrovio.DaliProControl.RemoteLibrary.Util;
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class PropertyValue
    {
        #region InternVars

        /// <summary>
        /// Stays 0 when the text constructor is used, so a text-only property reports a Value of 0.
        /// </summary>
        private double _value = 0;
        public string _title = string.Empty;
        public string _unit = string.Empty;
        public string _text = string.Empty;

        #endregion

        #region Main

        public PropertyValue() : this(string.Empty, 0, string.Empty) { }
        public PropertyValue(string parTitle, double parValue, string parUunit)
        {
            _title = parTitle;
            _value = parValue;
            _unit = parUunit;
        }
        /// <summary>
        /// Leaves the value at 0 and the unit empty; a non-empty text makes both writers emit the
        /// text form.
        /// </summary>
        public PropertyValue(string parTitle, string parText)
        {
            _title = parTitle;
            _text = parText;
        }

        #endregion

        #region ExposedVars

        public string Title
        {
            get { return _title; }
        }

        public double Value
        {
            get { return _value; }
        }

        public string Unit
        {
            // Falls back to an empty string because the public field or a constructor argument can
            // hold null.
            get { return _unit ?? string.Empty; }
        }

        public string Text
        {
            get { return _text; }
        }

        #endregion

        #region Xml

        public void WriteToXml(XmlWriter parXml)
        {
            parXml.WriteStartElement("PV");
            parXml.WriteAttributeString("T", _title);
            // With Text empty, a value of 2.5 and unit V give the attributes T, Vu and Us, while
            // any non-empty text gives only T and Txt.
            if (string.IsNullOrEmpty(_text))
            {
                parXml.WriteAttributeString("Vu", StringHelper.DoubleToStringWithDot(_value));
                parXml.WriteAttributeString("Us", _unit);
            }
            else
            {
                parXml.WriteAttributeString("Txt", _text);
            }
            parXml.WriteEndElement();
        }
        
        /// <summary>
        /// Reads all four attributes from the reader's current position whichever form was written,
        /// passing 0 as the default for Vu.
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            XmlRead.ReadAttrString(parXml, "T", ref _title);
            XmlRead.ReadAttrDouble(parXml, "Vu", ref _value, 0);
            XmlRead.ReadAttrString(parXml, "Us", ref _unit);
            XmlRead.ReadAttrString(parXml, "Txt", ref _text);
        }

        #endregion

        #region Json

        /// <summary>
        /// Builds a fresh child item and appends it to the parent's propertyValues array, so each
        /// call adds one entry.
        /// </summary>
        public void WriteToJson(JsonItem parJsonItem)
        {
            JsonItem jsonItem = new JsonItem();
            jsonItem.BuildAddProperty("title", _title);
            if (string.IsNullOrEmpty(_text))
            {
                // The number goes in as formatted text, whereas Region adds its coordinates as raw
                // doubles.
                jsonItem.BuildAddProperty("value", StringHelper.DoubleToStringWithDot(_value));
                jsonItem.BuildAddProperty("unit", _unit);
            }
            else
            {
                jsonItem.BuildAddProperty("text", _text);
            }
            parJsonItem.BuildAddArrayItem("propertyValues", jsonItem);
        }

        public void ReadJson(JsonItem parJsonItem)
        {
            _title = parJsonItem.GetPropertyString("title");
            // Here -1 is passed as the fallback for value, while ReadXml passes 0.
            _value = parJsonItem.GetPropertyDouble("value", -1);
            _unit = parJsonItem.GetPropertyString("unit");
            _text = parJsonItem.GetPropertyString("text");
        }

        #endregion
    }
}
