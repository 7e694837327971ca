/*
 * Holds the DeviceProperty entries of a device and serialises them as a whole. Entries added
 * through AddProperty are unique by PropertyId, while ReadXml and ReadJson append whatever they
 * read. XML goes under a DPL element, and JSON goes into the propertyDetails array that each
 * DeviceProperty writes and ReadJson reads back.
 */
using System.Collections.Generic;
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class DevicePropertyList
    {
        private readonly List<DeviceProperty> _list = new List<DeviceProperty>();

        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Returns without change when an entry with the same PropertyId exists, so the first
        /// definition wins and later arguments are dropped.
        /// </summary>
        public void AddProperty(string parPropertyId, string parPublicId, string parItemId, string parTitle, DeviceProperty.TypeFormat parFormat, string parUnit, double parA, double parB, string parMask, string parTMask, string parLimitMask)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].PropertyId == parPropertyId)
                {
                    return;
                }
            }
            DeviceProperty itm = new DeviceProperty(parPropertyId, parPublicId, parItemId, parTitle, parFormat, parUnit, parA, parB, parMask, parTMask, parLimitMask);
            _list.Add(itm);
        }

        /// <summary>
        /// Linear search that returns the first match, or null when none matches.
        /// </summary>
        public DeviceProperty GetPropertyItemById(string parPropertyId)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].PropertyId == parPropertyId)
                {
                    return _list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// parIndex counts from zero among the entries with the given PublicId only. With public
        /// ids X, Y, X, asking for X at index 1 returns the third entry, and index 2 returns null.
        /// </summary>
        public DeviceProperty GetPropertyItemByPublicId(string parPublicId, int parIndex)
        {
            int count = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].PublicId == parPublicId)
                {
                    if (count == parIndex)
                    {
                        return _list[i];
                    }
                    count++;
                }
            }
            return null;
        }

        /// <summary>
        /// When parFlagLimitedProperties is set, writes only those properties whose PropertyId is
        /// in the HelperCloudGatewayProperties list and skips the rest; otherwise writes all.
        /// </summary>
        public void WriteToXml(XmlWriter parXml, bool parFlagLimitedProperties)
        {
            parXml.WriteStartElement("DPL");

            foreach (var prop in _list)
            {
                if (parFlagLimitedProperties && !HelperCloudGatewayProperties.Singelton.CheckProperty(prop.PropertyId))
                {
                    continue;
                }
                prop.WriteToXml(parXml);
            }

            parXml.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on the DPL start element, and an empty &lt;DPL/&gt; ends at once. It
        /// reads node by node until the DPL end tag or the end of input, adding to the list without
        /// clearing it first.
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            bool end = parXml.IsEmptyElement;
            while (!end)
            {
                end = !parXml.Read();
                if (end)
                    break;

                try
                {
                    switch (parXml.NodeType)
                    {
                        case XmlNodeType.Element:
                            if (parXml.Name == "DP")
                            {
                                // The entry is added before its attributes are read, so it stays
                                // in the list even if ReadXml throws. The catch then moves on to
                                // the next node.
                                DeviceProperty itm = new DeviceProperty();
                                _list.Add(itm);
                                itm.ReadXml(parXml);
                            }
                            break;
                        case XmlNodeType.EndElement:
                            if (parXml.Name == "DPL")
                            {
                                end = true;
                            }
                            break;
                    }
                }
                catch
                {
                }
            }
        }

        public void WriteToJson(Util.JsonItem parJsonItem)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                _list[i].WriteToJson(parJsonItem);
            }
        }

        /// <summary>
        /// Clears the list first, so a null item or a missing propertyDetails array leaves it
        /// empty. Null array entries are skipped.
        /// </summary>
        public void ReadJson(Util.JsonItem parJsonItem)
        {
            _list.Clear();

            if (parJsonItem == null)
                return;

            Util.JsonItem settings = parJsonItem.GetPropertyArray("propertyDetails");
            if (settings == null)
                return;

            for (int i = 0; i < settings.GetArrayCount(); i++)
            {
                Util.JsonItem item = settings.GetArrayItemAsCollection(i);
                if (item == null)
                    continue;

                DeviceProperty prop = new DeviceProperty();
                prop.ReadJson(item);
                _list.Add(prop);
            }
        }

        public void DebugOut()
        {
            foreach (var prop in _list)
            {
                if (prop != null)
                    prop.DebugOut();
            }
        }

        public override string ToString()
        {
            return "Count: " + _list.Count.ToString();
        }

    }
}
