/*
 * Represents one calibration point of a regulation: an ItemType together with a Dali value, a
 * sensor reading and a lux value. It is written as, and read from, the attributes of a
 * RegulationItem XML element. Regulation.ReadXml_Professional_v1 creates one item per child
 * element and calls the read method while the reader is on that element.
 */
using System;
using System.Globalization;



namespace Professional
{
    public class RegulationItem
    {
        public enum ItemType
        {
            Value_0,
            Value_100,
            Value_MinLevel,
            Value_SetPoint,
        }

        private RegulationItem.ItemType valueType;

        public RegulationItem.ItemType ValueType { get { return valueType; } set { valueType = value; } }
        private int valueDali;

        public int ValueDali { get { return valueDali; } set { valueDali = value; } }
        private double valueLux;

        public double ValueLux { get { return valueLux; } set { valueLux = value; } }
        private int valueSensor;

        public int ValueSensor { get { return valueSensor; } set { valueSensor = value; } }

        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer)
        {
            // The en-us culture keeps the decimal separator of the lux value a dot on every
            // machine.
            CultureInfo culture = new System.Globalization.CultureInfo("en-us");

            writer.WriteStartElement("RegulationItem");
            writer.WriteAttributeString("Type", valueType.ToString());
            writer.WriteAttributeString("Dali", valueDali.ToString());
            writer.WriteAttributeString("Sensor", valueSensor.ToString());
            writer.WriteAttributeString("Lux", valueLux.ToString("G", culture));
            writer.WriteEndElement();
        }
        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            // A missing Type attribute gives Value_0. The other fields fall back to their current
            // values, which are 0 for a newly created item.
            valueType = (RegulationItem.ItemType)reader.ReadAttrEnum("Type", typeof(RegulationItem.ItemType), (int)RegulationItem.ItemType.Value_0);
            reader.ReadAttrInt("Dali", ref valueDali, valueDali);
            reader.ReadAttrInt("Sensor", ref valueSensor, valueSensor);
            valueLux = reader.ReadAttrDouble("Lux", valueLux);
        }

    }
} //Namespace
