/*
 * Stores a titled point given by X and Y coordinates and copies it to and from XML and JSON. The
 * value -1 stands for an unset coordinate: the default constructor uses it, and both readers pass
 * it as the default. The writers emit an R element or append an item to the parent's regionItems
 * array, and the readers overwrite the fields of an existing instance.
 */
using Syrovio.DaliProControl.RemoteLibrary.Util;
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class Region
    {
        #region InternVars

        private string _title = string.Empty;
        private double _x = -1;
        private double _y = -1;

        #endregion

        #region Main

        /// <summary>
        /// Chains to the full constructor with an empty title and both coordinates at -1.
        /// </summary>
        public Region() : this(string.Empty, -1, -1) { }
        public Region(string parTitle, double parX, double parY)
        {
            _title = parTitle;
            _x = parX;
            _y = parY;
        }

        #endregion

        #region ExposedVars

        public string Title
        {
            get { return _title; }
        }

        public double X
        {
            get { return _x; }
        }

        public double Y
        {
            get { return _y; }
        }

        #endregion

        #region Xml

        public void WriteToXml(XmlWriter parXml)
        {
            parXml.WriteStartElement("R");
            parXml.WriteAttributeString("T", _title);
            // Coordinates are written here as text through StringHelper.DoubleToStringWithDot,
            // while the JSON writer adds them as numbers.
            parXml.WriteAttributeString("X", StringHelper.DoubleToStringWithDot(_x));
            parXml.WriteAttributeString("Y", StringHelper.DoubleToStringWithDot(_y));
            parXml.WriteEndElement();
        }

        /// <summary>
        /// Reads the T, X and Y attributes from the reader's current position into the fields
        /// through ref, passing -1 as the coordinate default.
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            XmlRead.ReadAttrString(parXml, "T", ref _title);
            XmlRead.ReadAttrDouble(parXml, "X", ref _x, -1);
            XmlRead.ReadAttrDouble(parXml, "Y", ref _y, -1);
        }

        #endregion

        #region Json

        public void WriteToJson(JsonItem parJsonItem)
        {
            JsonItem jsonItem = new JsonItem();
            jsonItem.BuildAddProperty("title", _title);
            jsonItem.BuildAddProperty("x", _x);
            jsonItem.BuildAddProperty("y", _y);
            // Each call appends one new entry to the parent's regionItems array.
            parJsonItem.BuildAddArrayItem("regionItems", jsonItem);
        }

        public void ReadJson(JsonItem parJsonItem)
        {
            // Assigns all three fields from the item, replacing any earlier values.
            _title = parJsonItem.GetPropertyString("title");
            _x = parJsonItem.GetPropertyDouble("x", -1);
            _y = parJsonItem.GetPropertyDouble("y", -1);
        }

        #endregion
    }
}
