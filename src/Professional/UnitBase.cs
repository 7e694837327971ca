/*
 * Gives every unit an id from the shared unique-id generator, a name and a DataType, and moves
 * them to and from XML attributes. ReadXmlUnitBase reads the id, then the name, then the type
 * through ReadXmlBaseType, which turns numeric and older type codes into DataType names before
 * parsing.
 */
using System;
using System.Globalization;
using Common;

namespace Professional
{
    public class UnitBase
    {
        private string name = string.Empty;
        public string id = string.Empty;
        public DataType type = DataType.None;

        public UnitBase()
        {
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_unit);
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Id
        {
            get { return id; }
        }
        public void WriteXmlUnitBase(XmlTextWriterEx writer, Configuration.ConfigType parConfigType)
        {
            CultureInfo ci = new CultureInfo("en-us");
            // Outside the PC layout a Ballast writes no Type attribute; on reading,
            // ReadXmlBaseType passes the unit's current type as the default for the missing
            // attribute.
            if (parConfigType != Configuration.ConfigType.PC)
            {
                if (type != DataType.Ballast)
                {
                    writer.WriteAttributeString("Type", type.ToString());
                }
            }
            else
            {
                writer.WriteAttributeString("Type", type.ToString());
            }

            writer.WriteAttributeString("Id", id.ToString());
            writer.WriteAttributeString("Name", name.ToString());
        }


        public void ReadXmlUnitBase(XmlTextReaderEx reader)
        {
            string val = string.Empty;
            // The uppercase ID attribute is tried first and Id only when that gives empty text;
            // either way the value goes through CreateUniqueId, as a new unit's id does.
            reader.ReadAttrString("ID", ref val, val);
            if (val.Length == 0)
            {
                reader.ReadAttrString("Id", ref val, val);
            }
            id = val;
            Global.data.CreateUniqueId(ref id, Const.CLASS_ID_unit);

            reader.ReadAttrString("Name", ref name, name);

            ReadXmlBaseType(reader);
        }

        public void ReadXmlBaseType(XmlTextReaderEx reader)
        {
            try
            {
                // The current type name is the default, so a missing Type attribute leaves the
                // type as it is.
                string val = type.ToString();

                reader.ReadAttrString("Type", ref val, val);

                // The codes 0, 1, 2, 4, 8 and 524288 and the text LanDevice become DataType names;
                // any other text reaches Enum.Parse unchanged, matched without regard to case, and
                // Enum.Parse also accepts other integer strings.
                switch (val)
                {
                    case "0":
                        val = DataType.None.ToString();
                        break;
                    case "1":
                        val = DataType.Ballast.ToString();
                        break;
                    case "2":
                        val = DataType.PirSensor.ToString();
                        break;
                    case "4":
                        val = DataType.BrightnessSensor.ToString();
                        break;
                    case "8":
                        val = DataType.PushButton.ToString();
                        break;
                    case "524288":
                        val = DataType.Switch.ToString();
                        break;
                    case "LanDevice":
                        val = DataType.LanInputButton.ToString();
                        break;
                }

                try
                {
                    type = (DataType)Enum.Parse(typeof(DataType), val, true);
                }
                catch
                {
                    // Text that matches no member is logged as an error and the type becomes None;
                    // any other exception is discarded by the outer catch and the type keeps its
                    // earlier value.
                    ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.FILE, "Unknown unit type", val);
                    type = DataType.None;
                }
            }
            catch
            { }
        }
    }
}
