/*
 * Describes one unit type: its text id, whether conditions are possible, and the coupler events it
 * allows, in display order. WriteXml writes the attributes and an Events section with one Event
 * element per allowed event. ReadXml reads them back and consumes everything up to the closing
 * Unit tag, so description.ReadXml does not see the nested events.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Professional
{
    public class descriptionUnit
    {

        public string txtId = string.Empty;
        public DataType unitType = DataType.None;
        public bool conditionPossible = false;
        /// <summary>
        /// The order here is the order of the events that description.GetPossibleEvents returns for
        /// this type.
        /// </summary>
        private List<descriptionUnitEvent> events = new List<descriptionUnitEvent>();

        public List<descriptionUnitEvent> Events
        {
            get
            {
                return this.events;
            }
        }

        public void WriteXml(Common.XmlTextWriterEx writer)
        {
            writer.WriteAttributeString("Type", unitType.ToString());
            writer.WriteAttributeString("TxtId", txtId);
            writer.WriteAttributeString("ConditionPossible", conditionPossible.ToString());
            writer.WriteStartElement("Events");
            foreach (descriptionUnitEvent tempEvent in this.events)
            {
                writer.WriteStartElement("Event");
                tempEvent.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        public void ReadXml(Common.XmlTextReaderEx reader)
        {
            bool done = false;

            reader.ReadAttrString("TxtId", ref txtId, txtId);
            unitType = (DataType)reader.ReadAttrEnum("Type", typeof(DataType), (int)unitType);
            conditionPossible = reader.ReadAttrBool("ConditionPossible", conditionPossible);
            // Cleared first, so a reused object does not keep events from an earlier read; an
            // empty Unit element leaves the list empty.
            Events.Clear();
            done = reader.IsEmptyElement;
            while (!done)
            {
                done = !reader.Read(); //no more to read return
                if (!done)
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Any other element is skipped, but its children still pass through
                            // this switch as the loop reads on.
                            switch (reader.Name)
                            {
                                default:
                                case "Events":
                                    break;
                                case "Event":
                                    {
                                        descriptionUnitEvent tempDescTime = new descriptionUnitEvent();
                                        tempDescTime.ReadXml(reader);
                                        this.events.Add(tempDescTime);
                                        break;
                                    }
                            }
                            break;
                        case XmlNodeType.EndElement:
                            // Only the unit's own end tag ends the loop, along with the end of
                            // input; closing Event or Events tags pass through.
                            if (reader.Name == "Unit")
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
