/*
 * Holds UnitItem objects in insertion order and moves them to and from XML and JSON. XML output is
 * a UIL element that wraps each unit's own output. ReadXml reads on from the current reader
 * position and appends a UnitItem bound to the given ControlDeviceData for every UI element until
 * the closing UIL. ReadJson instead replaces the whole list from the unitItems array. Lookups scan
 * linearly, ignore case and return the first match or null.
 */
using System;

using System.Xml;
using System.Security.Cryptography;
using System.Collections.Generic;
 
using Syrovio.DaliProControl.RemoteLibrary.Util;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class UnitItemList
    {
        private readonly List<UnitItem> _list = new List<UnitItem>();

        public UnitItemList()
        {
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public  void Clear()
        {
            _list.Clear();
        }

        public  void Add(UnitItem parUnitItem)
        {
            _list.Add(parUnitItem);
        }

        // for key
        public  UnitItem GetUnitItemByTitle(String parUnitTitle)
        {
            // When titles repeat the first one wins; case is ignored, so "Lamp" matches "LAMP";
            // null when nothing matches.
            for (int i = 0; i < _list.Count; i++)
            {
                if (String.Compare(_list[i].Title, parUnitTitle, true) == 0)
                    return _list[i];
            }
            return null;
        }

        // for key
        public  UnitItem GetUnitItemByName(String parDeviceId)
        {
            // Compares parDeviceId with each item's DeviceId, ignoring case; first match, or null.
            for (int i = 0; i < _list.Count; i++)
            {
                if (String.Compare(_list[i].DeviceId, parDeviceId, true) == 0)
                    return _list[i];
            }
            return null;
        }

        /// <summary>
        /// Out-of-range indexes, negatives included, give null instead of throwing.
        /// </summary>
        public  UnitItem GetUnitItemByIndex(int parIndex)
        {
            if (parIndex >= 0 && parIndex < _list.Count)
                return _list[parIndex];
            return null;
        }

        /// <summary>
        /// Writes a UIL element even when empty, with each unit writing its own element inside it.
        /// </summary>
        public  void WriteToXml(XmlWriter parXml, Boolean parFlagLimitedProperties)
        {
            parXml.WriteStartElement("UIL");
            {
                foreach (UnitItem unit in _list)
                    unit.WriteToXml(parXml, parFlagLimitedProperties);
            }
            parXml.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on the UIL element; a self-closing UIL ends at once. Items are
        /// appended to the existing ones, each UnitItem reads its own subtree, and an exception on
        /// one node is swallowed so reading goes on with the next node.
        /// </summary>
        public  void ReadXml(XmlReader parXml, ControlDeviceData parControlDeviceData)
        {
            Boolean endOfData = parXml.IsEmptyElement;
            while (!endOfData)
            {
                // Read returning false at end of input also ends the loop.
                endOfData = !parXml.Read();
                if (endOfData == false)
                {
                    try
                    {
                        // parXml.NodeType oder parXml.Name / parXml.Value Auswertung
                        switch (parXml.NodeType)
                        {
                            case XmlNodeType.Element: // Element name
                                if (parXml.Name == "UI")
                                {
                                    UnitItem unit = new UnitItem(parControlDeviceData);
                                    _list.Add(unit);
                                    unit.ReadXml(parXml);
                                }
                                break;
                            case XmlNodeType.EndElement:
                                if (parXml.Name == "UIL")
                                    endOfData = true;
                                break;
                        }
                    }
                    catch { }
                }
            }
        }
 
        /// <summary>
        /// Each unit adds itself to the given JsonItem; no wrapper is written here.
        /// </summary>
        public  void WriteToJson(JsonItem parJsonItem)
        {
            foreach (UnitItem unit in _list)
                unit.WriteToJson(parJsonItem);
        }

        /// <summary>
        /// Clears first, so a missing unitItems array leaves the list empty; null entries are
        /// skipped, and these items get no ControlDeviceData, unlike those made by ReadXml.
        /// </summary>
        public  void ReadJson(JsonItem parJsonItem)
        {
            _list.Clear();
            JsonItem jsonItemUnitItems = parJsonItem.GetPropertyArray("unitItems");
            if (jsonItemUnitItems != null)
            {
                for (int i = 0; i < jsonItemUnitItems.GetArrayCount(); i++)
                {
                    JsonItem jsonItemUnitItem = jsonItemUnitItems.GetArrayItemAsCollection(i);
                    if (jsonItemUnitItem != null)
                    {
                        UnitItem unitItem = new UnitItem();
                        unitItem.ReadJson(jsonItemUnitItem);
                        _list.Add(unitItem);
                    }
                }
            }
        }
  
        public  void DebugOut()
        {
            foreach (UnitItem unit in _list)
            {
                if (unit != null)
                {
                    unit.DebugOut();
                }
            }
        }

        /// <summary>
        /// For example, "Count: 3".
        /// </summary>
        public override String ToString()
        {
            return "Count: " + _list.Count.ToString();
        }
    }
}
