/*
 * UnitItem models one addressed unit of a control device (gear, sensor or colour mix): identity
 * strings, a port and short address, and lists of regions, property values, groups, control items,
 * property ids and cloud property ids. It round-trips through XML with short attribute names and
 * through JSON, and the two formats carry different subsets of fields. QueryProperyValue turns a
 * DeviceProperty into the position of its id in the property id list and sends a text query over
 * UdpServer to the master control device. FunctionSetDeviceResult maps a reply's property id back
 * through that same list and passes the value to the master's DeviceProperty. The order of the
 * property id list must therefore stay the same between sending a query and handling its reply.
 */
using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Util;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class UnitItem
    {
        private string _title = String.Empty;

        /// <summary>
        /// A unit built with the parameterless constructor keeps the default Nothing until ReadXml
        /// or ReadJson parses a valid name.
        /// </summary>
        public enum TypeDevice
        {
            Nothing,
            Gear,
            Sensor,
            TwMix,
            RgbMix
        }

        /// <summary>
        /// The list fields are readonly and never replaced, so the readers fill them in place.
        /// </summary>
        readonly List<Region> _regionList = new List<Region>();
        readonly List<PropertyValue> _propertyValueList = new List<PropertyValue>();
        /// <summary>
        /// The position of an id in this list is the index sent in query messages and decoded from
        /// replies.
        /// </summary>
        readonly StringContainer _propertyIdList = new StringContainer();
        /// <summary>
        /// Kept apart from _propertyIdList: only the JSON methods read and write this list, while
        /// XML carries _propertyIdList.
        /// </summary>
        readonly StringContainer _cloudPropertyIdList = new StringContainer();
        readonly StringContainer _groupList = new StringContainer();
        readonly StringContainer _controlItemList = new StringContainer();

        private string _gtin = String.Empty;
        private string _serial = String.Empty;
        private string _guid = String.Empty;

        private TypeDevice _type;
        /// <summary>
        /// -1 marks the integer fields below as unset, and both writers skip any negative value.
        /// </summary>
        private int _deviceIndex = -1;
        private int _deviceType = -1;
        private int _lightGroupId = -1;
        private string _luminaireTitle = String.Empty;
        private string _twMix = String.Empty;
        private string _rgbMix = String.Empty;
        private string _part = String.Empty;

        private int _port = -1;
        private int _shortAddress = -1;

        private ControlDeviceData _masterControlDeviceData = null;

        private string _name = String.Empty;

        #region Properties
        public TypeDevice Type => _type;

        public string Title => _title;

        /// <summary>
        /// Prefixes the master device name when one is set; for example, a master named "Ctrl" and
        /// title "1-5" give "Ctrl.1-5".
        /// </summary>
        public string TitleFull
        {
            get
            {
                if (_masterControlDeviceData != null)
                {
                    return (_masterControlDeviceData.Name + "." + _title);
                }
                return (_title);
            }
        }
        public string Gtin => _gtin;

        public string Serial => _serial;

        public string Guid => _guid;

        public int DeviceIndex => _deviceIndex;

        public int DeviceType => _deviceType;

        /// <summary>
        /// Only JSON stores this value; WriteToXml and ReadXml leave it out.
        /// </summary>
        public int LightGroupId { get => _lightGroupId; set => _lightGroupId = value; }

        public string LuminaireTitle { get => _luminaireTitle; set => _luminaireTitle = value; }

        public string TwMix { get => _twMix; set => _twMix = value; }

        public string RgbMix { get => _rgbMix; set => _rgbMix = value; }

        public string Part { get => _part; set => _part = value; }

        public int Port => _port;

        public int ShortAddress => _shortAddress;

        /// <summary>
        /// Packs the port into the bits above the six-bit short address; port 1 and address 5 give
        /// (1 &lt;&lt; 6) | 5 = 69 = 0x45, so "g45", or "s45" for a sensor. The byte cast keeps
        /// only the low 8 bits, so ids stay distinct only for ports 0–3 and addresses 0–63.
        /// </summary>
        public string DeviceId
        {
            get
            {
                byte address = (byte)((_port << 6) | _shortAddress);

                if (_type == TypeDevice.Sensor)
                {
                    return  "s" + address.ToString("X2");
                }

                return "g" + address.ToString("X2");
            }
        }

        /// <summary>
        /// TitleFull needs this reference for its prefix, and QueryProperyValue and
        /// FunctionSetDeviceResult need it to address messages and to find properties.
        /// </summary>
        public ControlDeviceData MasterControlDeviceData { get => _masterControlDeviceData; set => _masterControlDeviceData = value; }

        /// <summary>
        /// Only XML stores this value; the JSON methods leave it out.
        /// </summary>
        public string Name { get => _name; set => _name = value; }
        #endregion

        private void Init()
        {

        }

        public UnitItem()
        {
            Init();
        }

        public UnitItem(ControlDeviceData parControlDeviceData)
        {
            _masterControlDeviceData = parControlDeviceData;
            Init();
        }

        /// <summary>
        /// Builds the title from the address; port 1 and short address 5 give "1-5".
        /// </summary>
        public UnitItem(TypeDevice parType,
                        int parPort,
                        int parShortAddress,
                        ControlDeviceData parControlDeviceData)
        {
            _title = parPort.ToString() +
                     "-" +
                     parShortAddress.ToString();

            _type = parType;
            _port = parPort;
            _shortAddress = parShortAddress;
            _masterControlDeviceData = parControlDeviceData;
            Init();
        }

        /// <summary>
        /// The port and short address stay -1 here, so DeviceId packs -1 values.
        /// </summary>
        public UnitItem(TypeDevice parType,
                        string parTitle)
        {
            _type = parType;
            _title = parTitle;
            Init();
        }

        /// <summary>
        /// Sets no master device. Callers assign MasterControlDeviceData before querying or before
        /// using TitleFull with a prefix.
        /// </summary>
        public UnitItem(TypeDevice parType,
                        string parTitle,
                        string parGuid,
                        string parGtin,
                        string parSerial,
                        int parDeviceIndex,
                        int parDeviceType,
                        int parPort,
                        int parShortAddress)
        {
            _type = parType;
            _title = parTitle;
            _guid = parGuid;
            _gtin = parGtin;
            _serial = parSerial;
            _deviceIndex = parDeviceIndex;
            _deviceType = parDeviceType;
            _port = parPort;
            _shortAddress = parShortAddress;
            Init();
        }

        /// <summary>
        /// -1 coordinates mark a region without a position, and GetRegionInfoString prints no
        /// coordinates for it.
        /// </summary>
        public void AddRegion(string parRegion)
        {
            _regionList.Add(new Region(parRegion, -1, -1));
        }
        public void AddRegion(string parRegion, double parX, double parY)
        {
            _regionList.Add(new Region(parRegion, parX, parY));
        }

        /// <summary>
        /// Joins regions with ", "; for example, "Hall (2;3), Office" for one positioned region and
        /// one unpositioned region. Returns an empty string when there are no regions.
        /// </summary>
        public string GetRegionInfoString()
        {
            StringBuilder sb = new StringBuilder();

            for (int index = 0; index < _regionList.Count; index++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }

                sb.Append(_regionList[index].Title);

                // Coordinates are printed only when both are non-negative, so a region with one
                // negative coordinate shows only its title.
                if (_regionList[index].X >= 0 && _regionList[index].Y >= 0)
                {
                    sb.Append(" (");
                    sb.Append(_regionList[index].X.ToString());
                    sb.Append(";");
                    sb.Append(_regionList[index].Y.ToString());
                    sb.Append(")");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// A numeric entry with a unit. GetPropertyValueString shows it as a number because its
        /// Text is empty.
        /// </summary>
        public void AddPropertyValue(string parPropertyTitel, double parValue, string parUnit)
        {
            _propertyValueList.Add(new PropertyValue(parPropertyTitel, parValue, parUnit));
        }

        public void AddPropertyValue(string parTitle, string parText)
        {
            _propertyValueList.Add(new PropertyValue(parTitle, parText));
        }

        /// <summary>
        /// Uses an exact, case-sensitive string match on the title and returns true on the first
        /// hit.
        /// </summary>
        public bool ExistPropertyValue(string parPropertyTitel)
        {
            if (_propertyValueList != null)
            {
                for (int i = 0; i < _propertyValueList.Count; i++)
                {
                    if (_propertyValueList[i].Title == parPropertyTitel)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public int GetPropertyValueCount()
        {
            return _propertyValueList.Count;
        }

        /// <summary>
        /// Text wins when it is non-empty; otherwise the entry reads, for example, "Power = 12.5
        /// W", with the number formatted in the current culture. An out-of-range index gives an
        /// empty string rather than an exception.
        /// </summary>
        public string GetPropertyValueString(int parIndex)
        {
            if (parIndex >= 0 && parIndex < _propertyValueList.Count)
            {
                if (string.IsNullOrEmpty(_propertyValueList[parIndex].Text))
                {
                    return (_propertyValueList[parIndex].Title + " = " + _propertyValueList[parIndex].Value.ToString() + " " + _propertyValueList[parIndex].Unit);
                }

                return (_propertyValueList[parIndex].Title + " = " + _propertyValueList[parIndex].Text);
            }

            return string.Empty;
        }

        /// <summary>
        /// Joins every entry's GetPropertyValueString output with ", ", and gives an empty string
        /// for an empty list.
        /// </summary>
        public string GetPropertyValueInfoString()
        {
            StringBuilder sb = new StringBuilder();

            for (int index = 0; index < _propertyValueList.Count; index++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }

                sb.Append(GetPropertyValueString(index));
            }

            return sb.ToString();
        }

        public void AddGroup(string parGroup)
        {
            _groupList.Add(parGroup);
        }

        public string GetGroupInfoString()
        {
            StringBuilder sb = new StringBuilder();

            for (int index = 0; index < _groupList.Count; index++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }

                sb.Append(_groupList[index]);
            }

            return sb.ToString();
        }

        public void AddControlItem(string parControlItem)
        {
            _controlItemList.Add(parControlItem);
        }

        /// <summary>
        /// Same joining rule as GetGroupInfoString, applied to the control item list.
        /// </summary>
        public string GetControltemInfoString()
        {
            StringBuilder sb = new StringBuilder();

            for (int index = 0; index < _controlItemList.Count; index++)
            {
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }

                sb.Append(_controlItemList[index]);
            }

            return sb.ToString();
        }

        public void AddPropertyId(string parPropertyId)
        {
            _propertyIdList.Add(parPropertyId);
        }

        public int GetPropertyIdCount()
        {
            return _propertyIdList.Count;
        }

        /// <summary>
        /// Returns null for an index out of range. FunctionSetDeviceResult passes that null on to
        /// the master's property lookup.
        /// </summary>
        public string GetPropertyIdItem(int parIndex)
        {
            if (parIndex >= 0 && parIndex < _propertyIdList.Count)
            {
                return _propertyIdList[parIndex];
            }

            return null;
        }

        /// <summary>
        /// Linear search that returns the first match, so with duplicate ids the later copies are
        /// never found; returns -1 when the id is absent.
        /// </summary>
        public int GetIndexOfPropertyId(string parPropertyId)
        {
            for (int index = 0; index < _propertyIdList.Count; index++)
            {
                if (_propertyIdList[index] == parPropertyId)
                {
                    return (index);
                }
            }

            return -1;
        }

        public void AddCloudPropertyId(string parCloudPropertyId)
        {
            _cloudPropertyIdList.Add(parCloudPropertyId);
        }

        public int GetCloudPropertyIdCount()
        {
            return _cloudPropertyIdList.Count;
        }

        public string GetCloudPropertyIdItem(int parIndex)
        {
            if (parIndex >= 0 && parIndex < _cloudPropertyIdList.Count)
            {
                return _cloudPropertyIdList[parIndex];
            }

            return null;
        }

        /// <summary>
        /// Same first-match rule as GetIndexOfPropertyId, but over the cloud id list.
        /// </summary>
        public int GetIndexOfCloudPropertyId(string parCloudPropertyId)
        {
            for (int index = 0; index < _cloudPropertyIdList.Count; index++)
            {
                if (_cloudPropertyIdList[index] == parCloudPropertyId)
                {
                    return (index);
                }
            }

            return -1;
        }

        /// <summary>
        /// Does nothing when the master, server or property is null, or when the property id is not
        /// in _propertyIdList. The message has the form "Query &lt;ItemId&gt; 0005 Ctrl.g45" for
        /// index 5, master "Ctrl" and DeviceId "g45".
        /// </summary>
        public void QueryProperyValue(UdpServer parUdpServer, DeviceProperty parDeviceProperty)
        {
            if ((_masterControlDeviceData != null) &&
                (parUdpServer != null) &&
                (parDeviceProperty != null))
            {
                int index = GetIndexOfPropertyId(parDeviceProperty.PropertyId);

                // Limits the index to one byte, because the reply carries the index only in the
                // low byte of its property id.
                if (index < 0 || index > 255)
                {
                    return;
                }

                // With the range already checked, b0 equals the index, and "X4" pads it to four
                // hex digits.
                byte b0 = (byte)(index & 0xFF);

                string msg = "Query " +
                parDeviceProperty.ItemId +
                " " + ((UInt16)b0).ToString("X4") + " " +
                _masterControlDeviceData.Name + "." + DeviceId;

                // The message is passed by ref, so the callee may change it. It is reset from msg
                // before each send so every send starts from the same text.
                string tmpMessage = msg;

                parUdpServer.SendTextWithOwnName(_masterControlDeviceData.ConnectionIpAddress,
                                                 ref tmpMessage,
                                                 _masterControlDeviceData.IpAddress,
                                                 _masterControlDeviceData.IpPortUdp);

                // When the master asks for repeats, the same query goes out twice more, with an
                // extra argument of 1 and then 2.
                if (_masterControlDeviceData.RepeatMessage)
                {
                    tmpMessage = msg;
                    parUdpServer.SendTextWithOwnName(_masterControlDeviceData.ConnectionIpAddress,
                                                     ref tmpMessage,
                                                     _masterControlDeviceData.IpAddress,
                                                     _masterControlDeviceData.IpPortUdp, 1);

                    tmpMessage = msg;
                    parUdpServer.SendTextWithOwnName(_masterControlDeviceData.ConnectionIpAddress,
                                                     ref tmpMessage,
                                                     _masterControlDeviceData.IpAddress,
                                                     _masterControlDeviceData.IpPortUdp, 2);
                }
            }
        }

        /// <summary>
        /// Reads two space-separated hex tokens from the message: the value first, then the
        /// property id. For example, "000000FF 0105" gives value 255 and property id 0x0105, whose
        /// low byte 5 selects the sixth entry of _propertyIdList.
        /// </summary>
        public void FunctionSetDeviceResult(MessageData parMessage,
                                            ControlDeviceDataContainer.DevicePropertyReceiveEventHandler parDlgDevicePropertyReceive)
        {
            string sValue = parMessage.StringSpaceCut();
            string sPropertyId = parMessage.StringSpaceCut();

            // An empty token ends handling without any change.
            if (!string.IsNullOrEmpty(sValue) && !string.IsNullOrEmpty(sPropertyId))
            {
                // A token that does not parse as hex leaves its number at 0, so a bad property id
                // resolves to index 0.
                UInt32 uValue = 0;
                try
                {
                    uValue = UInt32.Parse(sValue, NumberStyles.HexNumber);
                }
                catch
                {
                }

                UInt16 uPropertyId = 0;
                try
                {
                    uPropertyId = UInt16.Parse(sPropertyId, NumberStyles.HexNumber);
                }
                catch
                {
                }

                // Im rechten Byte steht jetzt der Index der Eigenschaft
                string propertyIdString = GetPropertyIdItem(uPropertyId & 0xFF);

                // The master resolves the id string to its DeviceProperty. A null or unknown id
                // gives null and the reply is dropped; otherwise the raw value goes to both
                // formatting methods.
                DeviceProperty deviceProperty = _masterControlDeviceData.GetPropertyItemById(propertyIdString);
                if (deviceProperty != null)
                {
                    deviceProperty.FormatToDouble(uValue);
                    deviceProperty.FormatToString(uValue);
                }
            }
        }

        /// <summary>
        /// Writes one "UI" element. Optional attributes are written only when non-empty or
        /// non-negative, which matches the defaults ReadXml falls back to. Regions and property
        /// values write their own child elements, followed by "G", "CI" and "Py" children.
        /// </summary>
        public void WriteToXml(XmlWriter parXml,
                               bool parFlagLimitedProperties)
        {
            parXml.WriteStartElement("UI");
            // The enum name is written as text, and ReadXml parses it back without regard to case.
            parXml.WriteAttributeString("TY", _type.ToString());
            parXml.WriteAttributeString("T", _title);

            if (!string.IsNullOrEmpty(_gtin))
            {
                parXml.WriteAttributeString("Gt", _gtin);
            }

            if (!string.IsNullOrEmpty(_serial))
            {
                parXml.WriteAttributeString("S", _serial);
            }

            if (!string.IsNullOrEmpty(_guid))
            {
                parXml.WriteAttributeString("Gu", _guid);
            }

            if (_deviceIndex >= 0)
            {
                parXml.WriteAttributeString("DI", _deviceIndex.ToString());
            }

            if (_deviceType >= 0)
            {
                parXml.WriteAttributeString("DT", _deviceType.ToString());
            }

            if (!string.IsNullOrEmpty(_luminaireTitle))
            {
                parXml.WriteAttributeString("LT", _luminaireTitle);
            }

            if (!string.IsNullOrEmpty(_twMix))
            {
                parXml.WriteAttributeString("TW", _twMix);
            }

            if (!string.IsNullOrEmpty(_rgbMix))
            {
                parXml.WriteAttributeString("RGB", _rgbMix);
            }

            if (!string.IsNullOrEmpty(_part))
            {
                parXml.WriteAttributeString("Part", _part);
            }

            if (_port >= 0)
            {
                parXml.WriteAttributeString("Port", _port.ToString());
            }

            if (_shortAddress >= 0)
            {
                parXml.WriteAttributeString("SA", _shortAddress.ToString());
            }

            if (!String.IsNullOrEmpty(_name))
            {
                parXml.WriteAttributeString("N", _name);
            }

            foreach (Region region in _regionList)
            {
                region.WriteToXml(parXml);
            }

            foreach (PropertyValue propertyValue in _propertyValueList)
            {
                propertyValue.WriteToXml(parXml);
            }

            foreach (string item in _groupList)
            {
                parXml.WriteStartElement("G");
                parXml.WriteAttributeString("T", item);
                parXml.WriteEndElement();
            }

            foreach (string item in _controlItemList)
            {
                parXml.WriteStartElement("CI");
                parXml.WriteAttributeString("T", item);
                parXml.WriteEndElement();
            }

            // With parFlagLimitedProperties only property ids accepted by
            // HelperCloudGatewayProperties are written; otherwise all are.
            foreach (string item in _propertyIdList)
            {
                if (!parFlagLimitedProperties || HelperCloudGatewayProperties.Singelton.CheckProperty(item) == true)
                {
                    parXml.WriteStartElement("Py");
                    parXml.WriteAttributeString("PyI", item);
                    parXml.WriteEndElement();
                }
            }

            parXml.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on the start tag of a "UI" element: it reads the attributes there,
        /// then walks the child nodes until the matching end tag or the end of input.
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            string s = string.Empty;

            // A missing or unknown type name throws inside Enum.Parse; the empty catch keeps the
            // previous _type.
            XmlRead.ReadAttrString(parXml, "TY", ref s);
            try
            {
                _type = (TypeDevice)Enum.Parse(typeof(TypeDevice), s, true);
            }
            catch
            {

            }

            XmlRead.ReadAttrString(parXml, "T", ref _title);
            XmlRead.ReadAttrString(parXml, "Gt", ref _gtin);
            XmlRead.ReadAttrString(parXml, "S", ref _serial);
            XmlRead.ReadAttrString(parXml, "Gu", ref _guid);
            // Missing integer attributes are read with -1 as the default, the same marker
            // WriteToXml uses to skip them.
            XmlRead.ReadAttrInt(parXml, "DI", ref _deviceIndex, -1);
            XmlRead.ReadAttrInt(parXml, "DT", ref _deviceType, -1);
            XmlRead.ReadAttrString(parXml, "LT", ref _luminaireTitle);
            XmlRead.ReadAttrString(parXml, "TW", ref _twMix);
            XmlRead.ReadAttrString(parXml, "RGB", ref _rgbMix);
            XmlRead.ReadAttrString(parXml, "Part", ref _part);
            XmlRead.ReadAttrInt(parXml, "Port", ref _port, -1);
            XmlRead.ReadAttrInt(parXml, "SA", ref _shortAddress, -1);
            XmlRead.ReadAttrString(parXml, "N", ref _name);

            // A self-closing <UI/> has no children and no end tag, so the loop must be skipped or
            // it would read past the element.
            bool flagDone = parXml.IsEmptyElement;

            // Only the region list is cleared here, so reading into an instance that already holds
            // data appends to the property value, id, group and control item lists.
            _regionList.Clear();

            while (!flagDone)
            {
                // Read returns false at the end of input, which also ends the loop.
                flagDone = !parXml.Read();

                if (!flagDone)
                {
                    // Each node is handled inside its own try, so an exception from one child is
                    // swallowed and reading moves on to the next node.
                    try
                    {
                        switch (parXml.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (parXml.Name)
                                {
                                    // Region.ReadXml reads from the current "R" element; elements
                                    // with names not listed here are ignored.
                                    case "R":
                                        {
                                            Region region = new Region();

                                            region.ReadXml(parXml);
                                            _regionList.Add(region);
                                        }
                                        break;
                                    case "PV":
                                        {
                                            PropertyValue propertyValue = new PropertyValue();

                                            propertyValue.ReadXml(parXml);
                                            _propertyValueList.Add(propertyValue);
                                        }
                                        break;
                                    // Entries with an empty or missing "PyI" are dropped, which
                                    // keeps only real ids at their list positions.
                                    case "Py":
                                        {
                                            s = string.Empty;
                                            XmlRead.ReadAttrString(parXml, "PyI", ref s);

                                            if (!string.IsNullOrEmpty(s)) 
                                            {
                                                _propertyIdList.Add(s);
                                            }
                                        }
                                        break;
                                    case "G":
                                        {
                                            s = string.Empty;
                                            XmlRead.ReadAttrString(parXml, "T", ref s);

                                            if (!string.IsNullOrEmpty(s))
                                            {
                                                _groupList.Add(s);
                                            }
                                        }
                                        break;
                                    case "CI":
                                        {
                                            s = string.Empty;
                                            XmlRead.ReadAttrString(parXml, "T", ref s);

                                            if (!string.IsNullOrEmpty(s))
                                            {
                                                _controlItemList.Add(s);
                                            }
                                        }
                                        break;                                        
                                }
                                break;
                            case XmlNodeType.EndElement:
                                // End tags of nested child elements have other names and pass
                                // through; only "UI" stops the walk.
                                if (parXml.Name == "UI")
                                {
                                    flagDone = true;
                                }
                                break;
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh JSON object and appends it to the parent's "unitItems" array. Unlike XML,
        /// it writes lightGroupId and the cloud property ids but not deviceType, name or the local
        /// ids, groups and control items.
        /// </summary>
        public void WriteToJson(JsonItem parJsonItem)
        {
            JsonItem jsonItem = new JsonItem();

            jsonItem.BuildAddProperty("type", _type.ToString());
            jsonItem.BuildAddProperty("title", _title);

            if (!string.IsNullOrEmpty(_gtin))
            {
                jsonItem.BuildAddProperty("gtin", _gtin);
            }

            if (!string.IsNullOrEmpty(_serial))
            {
                jsonItem.BuildAddProperty("serial", _serial);
            }

            if (!string.IsNullOrEmpty(_guid))
            {
                jsonItem.BuildAddProperty("guid", _guid);
            }

            if (_deviceIndex >= 0)
            {
                // deviceIndex is added as a string, while lightGroupId, port and shortAddress are
                // added as numbers.
                jsonItem.BuildAddProperty("deviceIndex", _deviceIndex.ToString());
            }

            if (_lightGroupId >= 0)
            {
                jsonItem.BuildAddProperty("lightGroupId", _lightGroupId);
            }

            if (!string.IsNullOrEmpty(_luminaireTitle))
            {
                jsonItem.BuildAddProperty("luminaireTitle", _luminaireTitle);
            }

            if (!string.IsNullOrEmpty(_twMix))
            {
                jsonItem.BuildAddProperty("twMix", _twMix);
            }

            if (!string.IsNullOrEmpty(_rgbMix))
            {
                jsonItem.BuildAddProperty("rgbMix", _rgbMix);
            }

            if (!string.IsNullOrEmpty(_part))
            {
                jsonItem.BuildAddProperty("part", _part);
            }

            if (_port >= 0)
            {
                jsonItem.BuildAddProperty("port", _port);
            }

            if (_shortAddress >= 0)
            {
                jsonItem.BuildAddProperty("shortAddress", _shortAddress);
            }

            foreach (Region region in _regionList)
            {
                region.WriteToJson(jsonItem);
            }

            foreach (PropertyValue propertyValue in _propertyValueList)
            {
                propertyValue.WriteToJson(jsonItem);
            }

            // The cloud ids go out under "propertyIds", the key that ReadJson loads back into
            // _cloudPropertyIdList.
            foreach (string item in _cloudPropertyIdList)
            {
                jsonItem.BuildAddArrayItem("propertyIds", item);
            }

            parJsonItem.BuildAddArrayItem("unitItems", jsonItem);
        }

        /// <summary>
        /// Overwrites the scalar fields from the object and clears and refills the region, property
        /// value and cloud id lists. deviceType, name, groups, control items and local property ids
        /// are left as they were.
        /// </summary>
        public void ReadJson(JsonItem parJsonItem)
        {
            string s = String.Empty;
            JsonItem jsonJsonItem = null;

            s = parJsonItem.GetPropertyString("type");

            // An unknown or missing type keeps the previous _type, as in ReadXml.
            try
            {
                _type = (TypeDevice)Enum.Parse(typeof(TypeDevice), s, true);
            }
            catch
            {

            }

            _title = parJsonItem.GetPropertyString("title");
            _gtin = parJsonItem.GetPropertyString("gtin");
            _serial = parJsonItem.GetPropertyString("serial");
            _guid = parJsonItem.GetPropertyString("guid");
            // Missing integers fall back to -1, the unset marker.
            _deviceIndex = parJsonItem.GetPropertyInt("deviceIndex", -1);
            _lightGroupId = parJsonItem.GetPropertyInt("lightGroupId", -1);
            _luminaireTitle = parJsonItem.GetPropertyString("luminaireTitle");
            _twMix = parJsonItem.GetPropertyString("twMix");
            _rgbMix = parJsonItem.GetPropertyString("rgbMix");
            _part = parJsonItem.GetPropertyString("part");
            _port = parJsonItem.GetPropertyInt("port", -1);
            _shortAddress = parJsonItem.GetPropertyInt("shortAddress", -1);

            _regionList.Clear();
            jsonJsonItem = parJsonItem.GetPropertyArray("regionItems");
            if (jsonJsonItem != null)
            {
                for (int i = 0; i < jsonJsonItem.Count; i++)
                {
                    JsonItem jsonArrayItem = jsonJsonItem.GetArrayItemAsCollection(i);

                    Region region = new Region();

                    region.ReadJson(jsonArrayItem);
                    _regionList.Add(region);
                }
            }

            _propertyValueList.Clear();
            jsonJsonItem = parJsonItem.GetPropertyArray("propertyValues");
            if (jsonJsonItem != null)
            {
                for (int i = 0; i < jsonJsonItem.Count; i++)
                {
                    JsonItem jsonArrayItem = jsonJsonItem.GetArrayItemAsCollection(i);

                    PropertyValue propertyValue = new PropertyValue();

                    propertyValue.ReadJson(jsonArrayItem);
                    _propertyValueList.Add(propertyValue);
                }
            }

            _cloudPropertyIdList.Clear();
            // Empty strings in the array are skipped.
            jsonJsonItem = parJsonItem.GetPropertyArray("propertyIds");
            if (jsonJsonItem != null)
            {
                for (int i = 0; i < jsonJsonItem.Count; i++)
                {
                    s = jsonJsonItem.GetArrayItemAsString(i);

                    if (!string.IsNullOrEmpty(s))
                    {
                        _cloudPropertyIdList.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a one-line summary that starts with the indented title and adds serial, GTIN,
        /// luminaire, TW, RGB and part, each with a label and only when non-empty.
        /// </summary>
        public void DebugOut()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("      " + _title);

            if (!string.IsNullOrEmpty(_serial))
            {
                sb.Append(", Serial: ");
                sb.Append(_serial);
            }

            if (!string.IsNullOrEmpty(_gtin))
            {
                sb.Append(", GTIN: ");
                sb.Append(_gtin);
            }

            if (!string.IsNullOrEmpty(_luminaireTitle))
            {
                sb.Append(", Luminaire: ");
                sb.Append(_luminaireTitle);
            }

            if (!string.IsNullOrEmpty(_twMix))
            {
                sb.Append(", TW: ");
                sb.Append(_twMix);
            }

            if (!string.IsNullOrEmpty(_rgbMix))
            {
                sb.Append(", RGB: ");
                sb.Append(_rgbMix);
            }

            if (!string.IsNullOrEmpty(_part))
            {
                sb.Append(", Part: ");
                sb.Append(_part);
            }

            foreach (PropertyValue propertyValue in _propertyValueList)
            {
                if (string.IsNullOrEmpty(propertyValue.Text))
                {
                    string.Concat("          ", propertyValue.Title, " = ", propertyValue.Value.ToString(), " ", propertyValue.Unit.ToString());
                }
                else
                {
                    string.Concat("          ", propertyValue.Title, " = ", propertyValue.Text);
                }
            }

            foreach (Region region in _regionList)
            {
                string.Concat("          ", region.Title, " (", region.X.ToString(), "; ", region.Y.ToString(), ")");
            }

            foreach (string group in _groupList)
            {
                string.Concat("          ", group);
            }

            foreach (string ControlItem in _controlItemList)
            {
                string.Concat("          ", ControlItem);
            }

            foreach (string propertyId in _propertyIdList)
            {
                string.Concat("          ", propertyId);
            }
        }

        /// <summary>
        /// Unset fields show as empty or -1; for example, a unit made with the port constructor
        /// gives "1-5 () -1, -1".
        /// </summary>
        public override string ToString()
        {
            return (_title + " (" + _serial + ") " + _deviceIndex.ToString() + ", " + _deviceType.ToString());
        }
    }
}
