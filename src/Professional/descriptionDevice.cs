/*
 * Describes one catalogue device, identified by GTIN, together with the units it provides.
 * WriteXml stores the scalar settings as attributes and each unit as a Unit element inside Units.
 * ReadXml reads the same attributes, rebuilds the unit list from every Unit element it meets, and
 * stops at the closing Device tag. GTIN_Special, access and the required version fields are
 * neither written nor read here.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Professional
{
    public class descriptionDevice
    {

        public string txtId = string.Empty;
        public string GTIN = string.Empty;  // old Type: string
        public string GTIN_Special = string.Empty;  //Mehrkanaliger Dimmer | LED
        /// <summary>
        /// description.getUnitType checks this for EBusDaliGateway, and that type then applies to
        /// every unit of the device.
        /// </summary>
        public DataType type = DataType.None;   //regular / special / sensor / powersupply /..
        public bool display = false;
        public Common.AccessRight access;
        public bool autoNaming = false;
        public bool multiChannel = false;   //for 4-Way Dimmer
        /// <summary>
        /// A value of -1 means no required version; description.hasValidFirmware skips its check
        /// unless both parts are set.
        /// </summary>
        public int requiredVersionMinor = -1;
        public int requiredVersionMajor = -1;
        private List<descriptionDeviceUnit> units = new List<descriptionDeviceUnit>();

        public List<descriptionDeviceUnit> Units
        {
            get
            {
                return this.units;
            }
        }

        public void WriteXml(Common.XmlTextWriterEx writer)
        {
            writer.WriteAttributeString("TxtId", txtId);
            writer.WriteAttributeString("GTIN", GTIN);
            writer.WriteAttributeString("Display", display.ToString());
            writer.WriteAttributeString("AutoNaming", autoNaming.ToString());
            writer.WriteAttributeString("MultiChannel", multiChannel.ToString());
            writer.WriteAttributeString("Type", type.ToString());
            writer.WriteStartElement("Units");
            foreach (descriptionDeviceUnit tempUnit in units)
            {
                writer.WriteStartElement("Unit");
                tempUnit.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public void ReadXml(Common.XmlTextReaderEx reader)
        {
            bool done = false;

            reader.ReadAttrString("TxtId", ref txtId, txtId);
            reader.ReadAttrString("GTIN", ref GTIN, GTIN);
            display = reader.ReadAttrBool("Display", display);
            autoNaming = reader.ReadAttrBool("AutoNaming", autoNaming);
            multiChannel = reader.ReadAttrBool("MultiChannel", multiChannel);
            type = (DataType)reader.ReadAttrEnum("Type", typeof(DataType), (int)type);

            // The list is cleared before reading, so reading into a reused object replaces its
            // units instead of adding to them; an empty Device element leaves the list empty.
            units.Clear();
            done = reader.IsEmptyElement;
            while (!done)
            {
                done = !reader.Read(); //no more to read return
                if (!done)
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                default:
                                case "Units":
                                    break;
                                // descriptionDeviceUnit.ReadXml only reads attributes, so the loop
                                // keeps going past the unit and on to its next sibling.
                                case "Unit":
                                    {
                                        descriptionDeviceUnit tempDescTime = new descriptionDeviceUnit();
                                        tempDescTime.ReadXml(reader);
                                        this.units.Add(tempDescTime);
                                        break;
                                    }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // A closing Unit or Units tag does not end the loop; only the device's
                            // own end tag or the end of input does.
                            if (reader.Name == "Device")
                            {
                                done = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
