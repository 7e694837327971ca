/*
 * Holds one scene's per-unit settings (level, color temperature, RGB and their don't-change flags)
 * and moves them between two XML layouts and the configuration's units. Both readers store entries
 * only in idLevels, keyed by the unit reference text found in the file, and never add to levels.
 * ReadXmlFinalize has to run afterwards, against a configuration that already holds the rooms and
 * units, to resolve roomId into room and copy each idLevels entry into levels, keyed by Unit. Both
 * writers and GetValue use only levels, so a scene that was read but not finalized writes no unit
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Common;
using System.Globalization;

namespace Professional
{
    public class SceneInRoom
    {
        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string id = string.Empty;
        public string roomId = string.Empty;
        public Room room = null;
        /// <summary>
        /// Resolved settings per unit, filled by ReadXmlFinalize and read by GetValue and both
        /// writers.
        /// </summary>
        public Dictionary<Unit, SceneData> levels = new Dictionary<Unit, SceneData>();
        /// <summary>
        /// Settings as read from XML, keyed by the unit's id or name text rather than by the Unit
        /// object.
        /// </summary>
        public Dictionary<string, SceneData> idLevels = new Dictionary<string, SceneData>();

        /// <summary>
        /// A new scene gets its id from the shared generator under the scene class id.
        /// </summary>
        public SceneInRoom()
        {
            Professional.Global.data.CreateUniqueId(ref id, Const.CLASS_ID_scene);
        }

        public double GetValue(Unit parUnit)
        {
            // -1 marks a unit with no setting in this scene, outside the 0 to 100 range the
            // readers clamp levels to.
            double result = -1;
            if (levels.ContainsKey(parUnit))
            {
                result = levels[parUnit].level;
            }

            return result;
        }

        public void ReadXmlFinalize(Configuration parConfig)
        {
            Unit unit = null;
            // RoomGetById is tried first and RoomGet with the same text second; if both fail room
            // stays null, and WriteXml_Professional_v1 then writes an empty Room attribute.
            room = parConfig.RoomGetById(roomId);

            if (room == null)
            {
                room = parConfig.RoomGet(roomId);
            }

            foreach (KeyValuePair<string, SceneData> kv in idLevels)
            {
                if (kv.Key != null)
                {
                    // Units resolve the same way, by UnitGetById and then UnitGet; a key that
                    // matches no unit is dropped and gets no levels entry.
                    unit = parConfig.UnitGetById(kv.Key);

                    if (unit == null)
                    {
                        unit = parConfig.UnitGet(kv.Key);
                    }

                    if (unit != null)
                    {
                        SceneData data = new SceneData();
                        // An existing entry is updated in place, and levels is not cleared here,
                        // so entries for units absent from idLevels remain; if two keys resolve to
                        // one unit, the key enumerated last supplies the settings.
                        if (levels.ContainsKey(unit))
                        {
                            data = levels[unit];
                        }
                        else
                        {
                            data = new SceneData();
                            levels.Add(unit, data);
                        }

                        data.level = kv.Value.level;
                        data.dontChangeLevel = kv.Value.dontChangeLevel;
                        data.colorTemperature = kv.Value.colorTemperature;
                        data.dontChangeColorTemperature = kv.Value.dontChangeColorTemperature;
                        data.red = kv.Value.red;
                        data.green = kv.Value.green;
                        data.blue = kv.Value.blue;
                        data.dontChangeRGB = kv.Value.dontChangeRGB;
                    }
                }
            }
        }

        #region Flexcon Read/Write

        /// <summary>
        /// Reads a Flexcon Scene element the reader is positioned on, taking only ballast levels;
        /// the return value is always true.
        /// </summary>
        public bool ReadXml_Flexcon(XmlTextReaderEx reader, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            bool result = true;
            bool isEmpty = false;
            double level = Const.SceneDefault;
            string idRef = string.Empty;

            reader.ReadAttrString("Id", ref id, id);
            reader.ReadAttrString("Name", ref name, name);

            levels.Clear();
            idLevels.Clear();

            // This layout carries no room, so every scene read this way gets the default Flexcon
            // room id.
            roomId = Const.Flexcon_DefaultRoom_Id;

            // A self-closing Scene has no children and skips the loop; otherwise nodes are read
            // until input ends or a Scene end tag appears.
            isEmpty = reader.IsEmptyElement;
            while (!isEmpty)
            {
                isEmpty = !reader.Read();
                if (!isEmpty)
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                case "Ballast":
                                    // The 255 passed to ReadAttrDouble as the default is clamped
                                    // like any read value, ending at 100; a Level of 150 gives 100
                                    // and one of -5 gives 0.
                                    level = 255;
                                    idRef = string.Empty;

                                    reader.ReadAttrString("IdRef", ref idRef, idRef);
                                    reader.ReadAttrDouble("Level", ref level, level);

                                    level = Math.Min(100f, level);
                                    level = Math.Max(0, level);

                                    // Ballasts without IdRef are ignored. A repeated IdRef only
                                    // overwrites the level, and a new entry sets just level and
                                    // dontChangeLevel, leaving the other fields at SceneData's
                                    // defaults.
                                    if (idRef.Length > 0)
                                    {
                                        if (idLevels.ContainsKey(idRef))
                                        {
                                            idLevels[idRef].level = level;
                                        }
                                        else
                                        {
                                            SceneData data = new SceneData();
                                            data.level = level;
                                            data.dontChangeLevel = false;
                                            idLevels.Add(idRef, data);
                                        }
                                    }
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (reader.Name == "Scene")
                            {
                                isEmpty = true;
                            }
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes a complete Scene element with one Ballast child per resolved unit. Only the unit
        /// id and level go out, so color temperature, RGB and the don't-change flags do not survive
        /// this layout; the en-US culture keeps a dot as the decimal separator whatever the machine
        /// culture is.
        /// </summary>
        public void WriteXml_Flexcon(XmlTextWriterEx writer, Configuration.ConfigType parConfigType, Configuration parConfig)
        {
            CultureInfo ci = new CultureInfo("en-us");
            writer.WriteStartElement("Scene");

            writer.WriteAttributeString("Id", id);
            writer.WriteAttributeString("Name", name);

            foreach (KeyValuePair<Unit, SceneData> kv in levels)
            {
                if (kv.Key != null)
                {
                    writer.WriteStartElement("Ballast");
                    writer.WriteAttributeString("IdRef", kv.Key.id);
                    writer.WriteAttributeString("Level", kv.Value.level.ToString("G", ci));
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }

        #endregion Flexcon Read/Write

        #region PC Read/Write

        /// <summary>
        /// Reads the attributes and children of the current element and stops at a SceneInRoom end
        /// tag, at a self-closing element or at end of input; the return value is always true.
        /// </summary>
        public bool ReadXml_Professional_v1(XmlTextReaderEx reader)
        {
            bool result = true;
            bool isEmpty = false;
            double level = Const.SceneDefault;
            // These defaults are declared outside the loop and passed back to each read, so a
            // Level that lacks one of these attributes takes the value from the preceding Level
            // instead of the constant; only the level itself is reset per Level.
            bool dontChangeLevel = false;

            int red = Const.Color_Red;
            int green = Const.Color_Green;
            int blue = Const.Color_Blue;
            bool dontChangeRGB = false;

            double colorTemperature = Const.Color_Temperature;
            bool dontChangeColorTemperature = false;

            reader.ReadAttrString("Name", ref name, name);
            reader.ReadAttrString("Id", ref id, id);

            // roomId is emptied first, so a scene without a Room attribute gets an empty room
            // reference for ReadXmlFinalize to look up.
            roomId = string.Empty;
            reader.ReadAttrString("Room", ref roomId, roomId);

            isEmpty = reader.IsEmptyElement;
            while (!isEmpty)
            {
                isEmpty = !reader.Read();
                if (!isEmpty)
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (reader.Name)
                            {
                                // A Levels element discards the settings held so far; a file
                                // without one adds to whatever entries already exist.
                                case "Levels":
                                    levels.Clear();
                                    idLevels.Clear();
                                    break;
                                case "Level":
                                    level = 255;
                                    // The key is the Id attribute, or the Name attribute when Id
                                    // yields empty text; ReadXmlFinalize then tries both unit
                                    // lookups with it.
                                    string id = string.Empty;
                                    reader.ReadAttrString("Id", ref id, id);
                                    if (id.Length == 0)
                                    {
                                        reader.ReadAttrString("Name", ref id, id);
                                    }
                                    reader.ReadAttrDouble("Value", ref level, level);

                                    level = Math.Min(100f, level);
                                    level = Math.Max(0, level);

                                    dontChangeLevel = reader.ReadAttrBool("DontChangeLevel", dontChangeLevel);

                                    reader.ReadAttrDouble("ColorTemperature", ref colorTemperature, colorTemperature);
                                    dontChangeColorTemperature = reader.ReadAttrBool("DontChangeColorTemperature", dontChangeColorTemperature);
                                    reader.ReadAttrInt("Red", ref red, red);
                                    reader.ReadAttrInt("Green", ref green, green);
                                    reader.ReadAttrInt("Blue", ref blue, blue);
                                    dontChangeRGB = reader.ReadAttrBool("DontChangeRGB", dontChangeRGB);

                                    // A Level with neither Id nor Name is skipped; a repeated key
                                    // overwrites every field of the earlier entry.
                                    if (id.Length > 0)
                                    {
                                        SceneData data = null;

                                        if (idLevels.ContainsKey(id))
                                        {
                                            data = idLevels[id];
                                        }
                                        else
                                        {
                                            data = new SceneData();
                                            idLevels.Add(id, data);
                                        }
                                        data.level = level;
                                        data.dontChangeLevel = dontChangeLevel;
                                        data.colorTemperature = colorTemperature;
                                        data.dontChangeColorTemperature = dontChangeColorTemperature;
                                        data.red = red;
                                        data.green = green;
                                        data.blue = blue;
                                        data.dontChangeRGB = dontChangeRGB;
                                    }
                                    break;
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (reader.Name == "SceneInRoom")
                            {
                                isEmpty = true;
                            }
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Adds Name, Id and Room to the element the caller already opened, and closes only the
        /// Levels element it starts, so the caller closes its own element.
        /// </summary>
        public void WriteXml_Professional_v1(XmlTextWriterEx writer)
        {
            CultureInfo ci = new CultureInfo("en-us");

            writer.WriteAttributeString("Name", name);
            writer.WriteAttributeString("Id", id);
            writer.WriteAttributeString("Room", (room != null) ? room.id : "");

            writer.WriteStartElement("Levels");
            foreach (KeyValuePair<Unit, SceneData> kv in levels)
            {
                if (kv.Key != null)
                {
                    writer.WriteStartElement("Level");

                    // Both Id and Name are written, but the reader uses Name only when Id is
                    // empty. Level and color temperature use en-US "G", flags use bool.ToString,
                    // and the color channels use the default integer format.
                    writer.WriteAttributeString("Id", kv.Key.Id);
                    writer.WriteAttributeString("Name", kv.Key.Name);
                    writer.WriteAttributeString("Value", kv.Value.level.ToString("G", ci));
                    writer.WriteAttributeString("DontChangeLevel", kv.Value.dontChangeLevel.ToString());
                    writer.WriteAttributeString("ColorTemperature", kv.Value.colorTemperature.ToString("G", ci));
                    writer.WriteAttributeString("DontChangeColorTemperature", kv.Value.dontChangeColorTemperature.ToString());
                    writer.WriteAttributeString("Red", kv.Value.red.ToString());
                    writer.WriteAttributeString("Green", kv.Value.green.ToString());
                    writer.WriteAttributeString("Blue", kv.Value.blue.ToString());
                    writer.WriteAttributeString("DontChangeRGB", kv.Value.dontChangeRGB.ToString());

                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }
        #endregion PC Read/Write
    }
}
