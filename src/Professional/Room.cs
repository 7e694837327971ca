/*
 * Groups RoomUnit placements of units, takes part in a condition hierarchy through condParent,
 * roomCondition and condRoomLst, and reads and writes itself as a Room XML element. Reading
 * resolves the parent through parConfig.RoomGetById, so the parent must already be known to the
 * configuration at that point. It then links this room into the parent's condRoomLst. It also
 * resolves or creates the room's Condition in the configuration, while the units it reads keep
 * only ids until RoomUnit.ReadXmlFinalize resolves them.
 */
using System.Collections.Generic;
using System;
using System.Xml;



namespace Professional
{
    public class Room
    {
        private string name = String.Empty;
        public string Name { get { return name; } set { name = value; } }
        public string id = String.Empty;
        public List<RoomUnit> Units { get { return units; } }
        public string picture = String.Empty;

        public Room condParent = null;
        public Condition roomCondition = null;
        public List<Room> condRoomLst = new List<Room>();

        private List<RoomUnit> units = new List<RoomUnit>();

        /// <summary>
        /// Every room gets an id from CreateUniqueId when it is constructed.
        /// </summary>
        public Room()
        {
            Professional.Global.data.CreateUniqueId(ref id, Common.Const.CLASS_ID_room);
        }
        /// <summary>
        /// Returns the new RoomUnit, or null when the unit is already in the room. A null parUnit
        /// is never found by getUnit, so each call with null adds another entry.
        /// </summary>
        public RoomUnit UnitAdd(Unit parUnit)
        {
            RoomUnit result = null;
            if (isUnitInRoom(parUnit) == false)
            {
                result = new RoomUnit();
                result.unit = parUnit;
                this.Units.Add(result);
            }
            return result;
        }
        public bool isUnitInRoom(Unit parUnit)
        {
            return getUnit(parUnit) != null;
        }
        /// <summary>
        /// Performs a linear search by reference and returns the first match.
        /// </summary>
        public RoomUnit getUnit(Unit parUnit)
        {
            RoomUnit result = null;
            if (parUnit != null)
            {
                foreach (RoomUnit item in Units)
                {
                    if (item.unit == parUnit)
                    {
                        result = item;
                        break;
                    }
                }
            }
            return result;
        }
        public void ReadXml_Professional_v1(Common.XmlTextReaderEx reader, Configuration parConfig)
        {
            bool done = false; ;
            string tmpStr = String.Empty;

            reader.ReadAttrString("Id", ref id, id);
            Professional.Global.data.CreateUniqueId(ref id, Common.Const.CLASS_ID_room);

            reader.ReadAttrString("Picture", ref picture, picture);
            tmpStr = String.Empty;
            reader.ReadAttrString("Parent", ref tmpStr, tmpStr);
            // The parent's condRoomLst is only appended to, so reading the same room twice lists
            // it twice there.
            condParent = parConfig.RoomGetById(tmpStr);
            if (condParent != null)
            {
                condParent.condRoomLst.Add(this);
            }
            reader.ReadAttrString("Name", ref name, name);
            roomCondition = null;
            tmpStr = String.Empty;
            reader.ReadAttrString("Condition", ref tmpStr, tmpStr);
            roomCondition = parConfig.ConditionGetById(tmpStr);
            // A missing or unknown condition id produces a fresh Condition that is added to
            // parConfig.CondList, so after reading, roomCondition is never null.
            if (roomCondition == null)
            {
                roomCondition = new Condition();
                parConfig.CondList.Add(roomCondition);
            }

            // Previously held units are dropped before the children are read.
            this.Units.Clear();
            done = reader.IsEmptyElement;
            while (done == false)
            {
                done = !reader.Read();
                if (done == false)
                {
                    XmlNodeType nType = reader.NodeType;
                    switch (nType)
                    {
                        case XmlNodeType.Element:
                            string s = reader.Name;
                            switch (s)
                            {
                                // Units is only the wrapper element written by
                                // WriteXml_Professional_v1; its Unit children are handled by the
                                // next case.
                                case "Units":
                                    break;
                                case "Unit":
                                    RoomUnit unit = new RoomUnit();
                                    unit.ReadXml_Professional_v1(reader);
                                    this.Units.Add(unit);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case System.Xml.XmlNodeType.EndElement:
                            // continue leaves the loop because done is set. Other end tags, such
                            // as the one closing Units, are passed over.
                            if (reader.Name == "Room") { done = true; continue; } else { break; }
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the parent and condition as ids, empty when unset, and nests each RoomUnit inside
        /// a Units element that the reader passes over.
        /// </summary>
        public void WriteXml_Professional_v1(Common.XmlTextWriterEx writer)
        {
            writer.WriteStartElement("Room");
            writer.WriteAttributeString("Name", name);
            writer.WriteAttributeString("Id", id);
            writer.WriteAttributeString("Picture", picture);
            writer.WriteAttributeString("Parent", (condParent != null ? condParent.id : ""));
            writer.WriteAttributeString("Condition", (roomCondition != null ? roomCondition.Id : ""));
            writer.WriteStartElement("Units");
            foreach (RoomUnit item in Units)
            {
                item.WriteXml_Professional_v1(writer);

            }
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
} //Namespace 
