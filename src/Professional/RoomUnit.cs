/*
 * Places one unit on a room's picture as a rectangle whose coordinates are fractions of the
 * picture between 0 and 1, together with a display flag. Reading stores only the unit's id string,
 * and ReadXmlFinalize must be called later with the configuration to set unit.
 */
using System;
using System.Drawing;


namespace Professional
{
    public class RoomUnit
    {
        public RectangleF pos = new RectangleF(0.0f, 0.0f, 0.02f, 0.02f);
        public string unitId = String.Empty;
        public Unit unit = null;
        public Modes flag = Modes.DisplayOpen;

        /// <summary>
        /// Looks the unit up by id first, then with UnitGet using the same string.
        /// </summary>
        public void ReadXmlFinalize(Configuration parConfig)
        {
            this.unit = parConfig.UnitGetById(unitId);
            if (this.unit == null)
            {
                this.unit = parConfig.UnitGet(unitId);
            }
        }

        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader)
        {
            int val = (int)flag;
            unitId = String.Empty;

            reader.ReadAttrString("Id", ref unitId, unitId);
            // When the Id attribute is empty, the Name attribute is used as the lookup string
            // instead.
            if (unitId.Length == 0)
            {
                reader.ReadAttrString("Name", ref unitId, unitId);
            }
            pos.X = reader.ReadAttrFloat("X", 0.0f);
            pos.Y = reader.ReadAttrFloat("Y", 0.0f);
            pos.Width = reader.ReadAttrFloat("Width", 0.05f);
            pos.Height = reader.ReadAttrFloat("Height", 0.05f);
            // Out-of-range values are reset rather than clamped: an X of 1.2 becomes 0, and a
            // width of 0 or 1.5 becomes 0.05.
            if ((pos.X < 0.0f) || (pos.X > 1.0f)) { pos.X = 0.0f; }
            if ((pos.Y < 0.0f) || (pos.Y > 1.0f)) { pos.Y = 0.0f; }
            if ((pos.Width <= 0.0f) || (pos.Width > 1.0f)) { pos.Width = 0.05f; }
            if ((pos.Height <= 0.0f) || (pos.Height > 1.0f)) { pos.Height = 0.05f; }
            // Any exception while reading Flag leaves flag at its previous value, which is
            // DisplayOpen for a new instance.
            try
            {
                reader.ReadAttrInt("Flag", ref val, val);
                flag = (Modes)val;
            }
            catch
            {
            }
        }
        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer)
        {
            writer.WriteStartElement("Unit");
            writer.WriteAttributeString("Id", (this.unit != null ? this.unit.Id : ""));
            writer.WriteAttributeString("Name", (this.unit != null ? this.unit.Name : ""));
            // Floats are formatted with the current thread culture.
            writer.WriteAttributeString("X", pos.X.ToString());
            writer.WriteAttributeString("Y", pos.Y.ToString());
            writer.WriteAttributeString("Width", pos.Width.ToString());
            writer.WriteAttributeString("Height", pos.Height.ToString());
            writer.WriteAttributeString("Flag", ((int)flag).ToString());
            writer.WriteEndElement();

        }
    }
} //Namespace 
