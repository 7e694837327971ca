/*
 * Holds one control device: its discovery data, the configuration lists filled from the device's
 * answers or from XML or JSON, and the state of an ongoing read. Configuration arrives in chunks.
 * SetDecriptonText, SetDecriptonBinary and SetUnitDataBinary append them in offset order, and on a
 * closing zero-length chunk they parse the collected XML, which ReadXml and ReadXmlUnitData pass
 * to the lists. A TimeOutSendRepeatHelper made for each request ends a silent read through the
 * connection-lost handler. Feedback, access checks, view ordering and receiver capture all work
 * over the control item list, and Merge takes over a newly found copy of the device.
 */
namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    #region Using Directives

    using Syrovio.DaliProControl.RemoteLibrary.Communication;
    using Syrovio.DaliProControl.RemoteLibrary.Util;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml;

    #endregion Using Directives

    /// <summary>
    /// One control device found on the network: its discovery data (name, gtin, serial, address,
    /// ports), the configuration read from it (access data, regions, control items, units and
    /// device properties) and the helpers for reading it (chunked text/binary, repeat timer).
    /// </summary>
    public class ControlDeviceData
    {
        #region 1: Constructor

        public ControlDeviceData()
        {
        }

        public ControlDeviceData(string parName)
        {
            Name = parName;
        }

        public ControlDeviceData(string parGtin, string parSerial)
        {
            Gtin = parGtin;
            Serial = parSerial;
        }

        public ControlDeviceData(string parName, string parGtin, string parSerial)
        {
            Name = parName;
            Gtin = parGtin;
            Serial = parSerial;
        }

        #endregion 1: Constructor

        #region 3: Properties

        /// <summary>
        /// Name, Gtin and Serial start empty rather than null. WriteToXml still guards against null
        /// values set later.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public string Gtin { get; set; } = string.Empty;
        public string Serial { get; set; } = string.Empty;
        /// <summary>
        /// Null until known. WriteToXml leaves the attribute out while the value is null or empty.
        /// </summary>
        public string IpAddress { get; set; }
        public ushort IpPortTcp { get; set; }
        public ushort IpPortUdp { get; set; }
        public bool UseMulticast { get; set; }
        /// <summary>Own address (numeric) of the channel the device was found on.</summary>
        public uint ConnectionIpAddress { get; set; }
        public bool DebugMode { get; set; }
        public string FirmwareVersion { get; set; } = string.Empty;
        public string XmlGuid { get; set; } = string.Empty;
        public string XmlVersion { get; set; } = string.Empty;
        /// <summary>
        /// -1 means no order. WriteToXml writes the value only from 0 upwards, and ReadXml reads it
        /// with -1 as the default.
        /// </summary>
        public int OrderId { get; set; } = -1;
        public bool MaintenanceEnable { get; set; }
        /// <summary>
        /// Cleared when a read times out.
        /// </summary>
        public bool InWork { get; set; }
        public bool ReadOk { get; set; }
        /// <summary>
        /// Counts reads given up by the timeout helper. Nothing in this class resets it.
        /// </summary>
        public int ReadTimeOutCount { get; set; }
        /// <summary>
        /// Merge clears it; nothing in this class sets it.
        /// </summary>
        public bool FlagMerge { get; set; }
        public bool RepeatMessage { get; set; }
        public ControlDeviceConnection ControlDeviceConnection { get; set; }
        public RepeatNumberHelper RepeatNumberHelper { get; } = new RepeatNumberHelper();
        public int ControlItemCount => _controlItemList.Count;

        #endregion 3: Properties

        #region 4: Attributes

        /// <summary>
        /// The lists are created once and refilled in place by ReadXml, ReadJson and Merge; they
        /// are never replaced.
        /// </summary>
        private readonly AccessDataList _accessDataList = new AccessDataList();
        private readonly ViewDataList _viewDataList = new ViewDataList();
        private readonly ControlItemList _controlItemList = new ControlItemList();
        private readonly UnitItemList _unitItemList = new UnitItemList();
        private readonly DevicePropertyList _devicePropertyList = new DevicePropertyList();

        /// <summary>
        /// Buffers for the three chunked transfers. Each chunk's start must equal the current
        /// length, so chunks must arrive in order and without gaps.
        /// </summary>
        private readonly StringBuilder _descriptionText = new StringBuilder();
        private readonly List<byte> _descriptionBinary = new List<byte>();
        private readonly List<byte> _unitBinary = new List<byte>();
        /// <summary>
        /// At most one request is timed at a time, because MakeTimeOutHandling stops the previous
        /// one.
        /// </summary>
        private TimeOutSendRepeatHelper _timeOutSendRepeatHelper;
        private ConnectionLostEventHandler _dlgConnectionLost;
        private DevicePropertyQueryHelper _devicePropertyQueryHelper;
        /// <summary>
        /// Set each time a feedback value arrives through SetActualState.
        /// </summary>
        private DateTime _lastFeedback;

        #endregion 4: Attributes

        #region 6: Methods

        #region 6.1: Build

        public void AddAccessData(byte parIndex, string parTitle, string parPassword)
        {
            _accessDataList.AddItem(parIndex, parTitle, parPassword);
        }

        public AccessData GetAccessData(int parIndex)
        {
            // Negative indices give null without asking the list. Any other range check is left to
            // the list.
            return parIndex >= 0 ? _accessDataList.GetItem(parIndex) : null;
        }

        public void AddRegionData(string parRegionTitle)
        {
            _viewDataList.Add(parRegionTitle);
        }

        public void AddControlItem(ControlItem parControlItem)
        {
            _controlItemList.Add(parControlItem);
        }

        public ControlItem GetControlItem(int parIndex)
        {
            return _controlItemList.GetItem(parIndex);
        }

        public ControlItem GetControlItemById(int parId)
        {
            return _controlItemList.GetItemById(parId);
        }

        public void AddUnitItem(UnitItem parUnitItem)
        {
            // The back reference is set before adding, so the unit knows its device from the
            // moment it is in the list.
            parUnitItem.MasterControlDeviceData = this;
            _unitItemList.Add(parUnitItem);
        }

        public int GetUnitItemCount()
        {
            return _unitItemList.Count;
        }

        public UnitItem GetUnitItemByIndex(int parIndex)
        {
            return _unitItemList.GetUnitItemByIndex(parIndex);
        }

        public UnitItem GetUnitItemByTitle(string parTitle)
        {
            return _unitItemList.GetUnitItemByTitle(parTitle);
        }

        /// <summary>
        /// Adds a property definition; min, max and excluded value are the hex masks of
        /// DeviceProperty (Mask, TMask, LimitMask).
        /// </summary>
        public void AddProperty(string parPropertyId, string parPublicId, string parItemId, string parTitle, DeviceProperty.TypeFormat parFormat,
                                string parUnit = "", double parA = 0, double parB = 1, string parMinValue = "", string parMaxValue = "", string parExcludeValue = "")
        {
            _devicePropertyList.AddProperty(parPropertyId, parPublicId, parItemId, parTitle, parFormat, parUnit, parA, parB, parMinValue, parMaxValue, parExcludeValue);
        }

        public DeviceProperty GetPropertyItemById(string parPropertyId)
        {
            return _devicePropertyList.GetPropertyItemById(parPropertyId);
        }

        #endregion 6.1: Build

        #region 6.2: Reading from the device

        /// <summary>
        /// Collects the configuration text ("xml" answers) chunk by chunk. A chunk of length 0 at
        /// the collected end completes it: the text is parsed and true is returned.
        /// parFlagContinuous is true when the next chunk is to be requested.
        /// </summary>
        public bool SetDecriptonText(int parStart, int parLength, string parText, ref bool parFlagContinuous)
        {
            // Reset first, so every early return also means that no further chunk is requested.
            parFlagContinuous = false;
            // Offset 0 starts a new transfer and discards any partial text, so a restarted read
            // begins clean.
            if (parStart == 0)
            {
                _descriptionText.Clear();
            }
            // A chunk out of order is dropped, with false and no further request. For example,
            // with 200 characters collected, a chunk starting at 100 (a repeat) or at 300 (a gap)
            // is ignored.
            if (parStart != _descriptionText.Length)
            {
                return false;
            }
            if (parLength == 0)
            {
                // A transfer that ends at offset 0 has nothing to parse.
                if (_descriptionText.Length == 0)
                {
                    return false;
                }
                // The result is true only if parsing finds a CDD element.
                return ReadXmlText(_descriptionText.ToString(), false);
            }
            string text = parText ?? string.Empty;
            // Text longer than parLength is cut to it. For example, start 0, length 100 and 120
            // characters append 100, so the next chunk must start at 100. Shorter text is appended
            // whole, and the next expected start is then the real length.
            _descriptionText.Append(text.Length > parLength ? text.Substring(0, parLength) : text);
            parFlagContinuous = true;
            return false;
        }

        /// <summary>
        /// Same for the binary configuration ("cml" answers, UTF-8 XML).
        /// </summary>
        public bool SetDecriptonBinary(int parStart, int parLength, byte[] parData, ref bool parFlagContinuous)
        {
            return SetBinaryChunk(_descriptionBinary, parStart, parLength, parData, ref parFlagContinuous, false);
        }

        /// <summary>
        /// Same for the unit data ("gml" answers: units and device properties).
        /// </summary>
        public bool SetUnitDataBinary(int parStart, int parLength, byte[] parData, ref bool parFlagContinuous)
        {
            return SetBinaryChunk(_unitBinary, parStart, parLength, parData, ref parFlagContinuous, true);
        }

        private bool SetBinaryChunk(List<byte> parBuffer, int parStart, int parLength, byte[] parData, ref bool parFlagContinuous, bool parUnitData)
        {
            parFlagContinuous = false;
            if (parStart == 0)
            {
                parBuffer.Clear();
            }
            if (parStart != parBuffer.Count)
            {
                return false;
            }
            if (parLength == 0)
            {
                if (parBuffer.Count == 0)
                {
                    return false;
                }
                // The bytes are decoded as UTF-8 only after all of them are in, so multibyte
                // characters split across chunks come out whole. Trailing NUL padding is trimmed
                // before parsing.
                return ReadXmlText(Encoding.UTF8.GetString(parBuffer.ToArray()).TrimEnd('\0'), parUnitData);
            }
            if (parData != null)
            {
                // At most parLength bytes are copied, and fewer if parData is shorter. A null
                // parData appends nothing but still asks for more, so the next chunk must repeat
                // the same start.
                for (int i = 0; i < parLength && i < parData.Length; i++)
                {
                    parBuffer.Add(parData[i]);
                }
            }
            parFlagContinuous = true;
            return false;
        }

        /// <summary>
        /// Scans for the first element with the wanted name (CDDU for unit data, CDD otherwise) and
        /// hands the reader to the matching method; only then is the result true. Malformed XML or
        /// an exception inside the readers gives false, and whatever was read up to then stays in
        /// the lists.
        /// </summary>
        private bool ReadXmlText(string parText, bool parUnitData)
        {
            try
            {
                using (XmlReader xml = XmlReader.Create(new StringReader(parText)))
                {
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            if (parUnitData && xml.Name == XmlConstants.XmlControlDeviceDataUnit)
                            {
                                ReadXmlUnitData(xml);
                                return true;
                            }
                            if (!parUnitData && xml.Name == XmlConstants.XmlControlDeviceData)
                            {
                                ReadXml(xml);
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// The returned helper repeats parMessage until StopTimeOutHandling; after the last trial
        /// the read is given up and the connection-lost handler is called.
        /// </summary>
        public TimeOutSendRepeatHelper MakeTimeOutHandling(string parMessage)
        {
            // Stops the previous request's timer, so only the newest message is repeated.
            StopTimeOutHandling();
            // The helper calls DlgTimeOutError after its last trial.
            _timeOutSendRepeatHelper = new TimeOutSendRepeatHelper(parMessage, DlgTimeOutError);
            return _timeOutSendRepeatHelper;
        }

        public void StopTimeOutHandling()
        {
            if (_timeOutSendRepeatHelper != null)
            {
                _timeOutSendRepeatHelper.StopTimer();
                _timeOutSendRepeatHelper = null;
            }
        }

        private void DlgTimeOutError()
        {
            // The helper has already finished, so only the reference is dropped, without calling
            // StopTimer.
            _timeOutSendRepeatHelper = null;
            InWork = false;
            ReadTimeOutCount++;
            // Without a handler, a timeout only updates InWork and the counter.
            _dlgConnectionLost?.Invoke(this);
        }

        public void SetConnectionLostEventHandler(ConnectionLostEventHandler parDlgConnectionLost)
        {
            _dlgConnectionLost = parDlgConnectionLost;
        }

        public void FedbackObservationGetFeedback()
        {
            _lastFeedback = DateTime.Now;
        }

        #endregion 6.2: Reading from the device

        #region 6.3: Xml / Json

        /// <summary>
        /// Writes one CDD element. Empty optional values and an OrderId below 0 are left out, so
        /// ReadXml keeps its defaults. Units and device properties are written only when units
        /// exist, and both receive parFlagLimitedProperties.
        /// </summary>
        public void WriteToXml(XmlWriter parXml, bool parFlagLimitedProperties)
        {
            parXml.WriteStartElement(XmlConstants.XmlControlDeviceData);
            parXml.WriteAttributeString(XmlConstants.XmlName, Name ?? string.Empty);
            parXml.WriteAttributeString(XmlConstants.XmlGtin, Gtin ?? string.Empty);
            parXml.WriteAttributeString(XmlConstants.XmlSerial, Serial ?? string.Empty);
            if (!string.IsNullOrEmpty(IpAddress))
            {
                parXml.WriteAttributeString(XmlConstants.XmlIpAddress, IpAddress);
            }
            parXml.WriteAttributeString(XmlConstants.XmlIpPortUdp, IpPortUdp.ToString());
            // Written as a decimal number, which ReadXml parses back with uint.TryParse.
            parXml.WriteAttributeString(XmlConstants.XmlConnectionIpAddress, ConnectionIpAddress.ToString());
            if (!string.IsNullOrEmpty(FirmwareVersion))
            {
                parXml.WriteAttributeString(XmlConstants.XmlFirmwareVersion, FirmwareVersion);
            }
            if (!string.IsNullOrEmpty(XmlGuid))
            {
                parXml.WriteAttributeString(XmlConstants.XmlGuid, XmlGuid);
            }
            if (!string.IsNullOrEmpty(XmlVersion))
            {
                parXml.WriteAttributeString(XmlConstants.XmlVersion, XmlVersion);
            }
            if (OrderId >= 0)
            {
                parXml.WriteAttributeString(XmlConstants.XmlOrderId, OrderId.ToString());
            }
            if (MaintenanceEnable)
            {
                parXml.WriteAttributeString(XmlConstants.XmlMaintenanceEnable, "1");
            }
            _accessDataList.WriteToXml(parXml);
            _viewDataList.WriteToXml(parXml);
            _controlItemList.WriteToXml(parXml);
            if (_unitItemList.Count > 0)
            {
                _unitItemList.WriteToXml(parXml, parFlagLimitedProperties);
                _devicePropertyList.WriteToXml(parXml, parFlagLimitedProperties);
            }
            parXml.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on a "CDD" start element and reads up to its end element.
        /// </summary>
        public void ReadXml(XmlReader parXml)
        {
            // s is preloaded with the current value, so the value is kept when ReadAttrString does
            // not change it.
            string s = Name;
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlName, ref s);
            if (s != string.Empty) Name = s;   // a unit's description has no name (N=""): the search's name stays, as in ReadJson
            s = Gtin;
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlGtin, ref s);
            Gtin = s;
            s = Serial;
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlSerial, ref s);
            Serial = s;
            s = IpAddress;
            if (XmlRead.ReadAttrString(parXml, XmlConstants.XmlIpAddress, ref s))
            {
                IpAddress = s;
            }
            // For the port and the connection address s starts empty, so a missing or non-numeric
            // value keeps the current number.
            s = string.Empty;
            if (XmlRead.ReadAttrString(parXml, XmlConstants.XmlIpPortUdp, ref s) && ushort.TryParse(s, out ushort port))
            {
                IpPortUdp = port;
            }
            s = string.Empty;
            if (XmlRead.ReadAttrString(parXml, XmlConstants.XmlConnectionIpAddress, ref s) && uint.TryParse(s, out uint connIp))
            {
                ConnectionIpAddress = connIp;
            }
            s = FirmwareVersion;
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlFirmwareVersion, ref s);
            FirmwareVersion = s;
            s = XmlGuid;
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlGuid, ref s);
            XmlGuid = s;
            s = XmlVersion;
            XmlRead.ReadAttrString(parXml, XmlConstants.XmlVersion, ref s);
            XmlVersion = s;
            // OrderId and MaintenanceEnable are always overwritten: missing attributes give -1 and
            // false.
            OrderId = XmlRead.ReadAttrInt(parXml, XmlConstants.XmlOrderId, -1);
            MaintenanceEnable = XmlRead.ReadAttrInt(parXml, XmlConstants.XmlMaintenanceEnable, 0) != 0;

            // Access data, control items and units are cleared before the children are read.
            // Regions and device properties are not cleared here, so their own ReadXml decides
            // what happens to old entries.
            _accessDataList.Clear();
            _controlItemList.Clear();
            _unitItemList.Clear();
            // An empty element (<CDD .../>) has no children and no end element, so the loop is
            // skipped.
            bool end = parXml.IsEmptyElement;
            while (!end)
            {
                // The loop stops at the CDD end element or at the end of input.
                end = !parXml.Read();
                if (end)
                {
                    break;
                }
                if (parXml.NodeType == XmlNodeType.Element)
                {
                    ReadXmlChild(parXml);
                }
                else if (parXml.NodeType == XmlNodeType.EndElement && parXml.Name == XmlConstants.XmlControlDeviceData)
                {
                    end = true;
                }
            }
        }

        /// <summary>
        /// Reads the unit data part ("CDDU" element holding "UIL" and "DPL").
        /// </summary>
        private void ReadXmlUnitData(XmlReader parXml)
        {
            // Only units are cleared here. Device properties under DPL go to their list without a
            // prior clear.
            _unitItemList.Clear();
            bool end = parXml.IsEmptyElement;
            while (!end)
            {
                end = !parXml.Read();
                if (end)
                {
                    break;
                }
                if (parXml.NodeType == XmlNodeType.Element)
                {
                    ReadXmlChild(parXml);
                }
                else if (parXml.NodeType == XmlNodeType.EndElement && parXml.Name == XmlConstants.XmlControlDeviceDataUnit)
                {
                    end = true;
                }
            }
        }

        private void ReadXmlChild(XmlReader parXml)
        {
            // Elements with other names are passed over here, and the caller's loop reads on
            // through their content.
            switch (parXml.Name)
            {
                case XmlConstants.XmlAccessDataList:
                    _accessDataList.ReadXml(parXml);
                    break;
                case XmlConstants.XmlViewDataList:
                    _viewDataList.ReadXml(parXml);
                    break;
                case XmlConstants.XmlControlItemList:
                    _controlItemList.ReadXml(parXml);
                    break;
                case XmlConstants.XmlUnitItemList:
                    // Units read here receive this device as their owner.
                    _unitItemList.ReadXml(parXml, this);
                    break;
                case XmlConstants.XmlDevicePropertyList:
                    _devicePropertyList.ReadXml(parXml);
                    break;
            }
        }

        /// <summary>
        /// Reads the configuration sent as JSON over TCP (app configuration or virtual wiring).
        /// </summary>
        public void ReadJson(JsonItem parJsonItem)
        {
            if (parJsonItem == null)
            {
                return;
            }
            // Name, gtin and serial change only when present and non-empty. Guid and version
            // change whenever present, even when empty.
            string s = parJsonItem.GetPropertyString("name");
            if (!string.IsNullOrEmpty(s))
            {
                Name = s;
            }
            s = parJsonItem.GetPropertyString("gtin");
            if (!string.IsNullOrEmpty(s))
            {
                Gtin = s;
            }
            s = parJsonItem.GetPropertyString("serial");
            if (!string.IsNullOrEmpty(s))
            {
                Serial = s;
            }
            s = parJsonItem.GetPropertyString("guid");
            if (s != null)
            {
                XmlGuid = s;
            }
            s = parJsonItem.GetPropertyString("version");
            if (s != null)
            {
                XmlVersion = s;
            }
            // Access data and control items are cleared first. Regions, units and properties are
            // left to their lists' own ReadJson.
            _accessDataList.Clear();
            _accessDataList.ReadJson(parJsonItem);
            _viewDataList.ReadJson(parJsonItem);
            _controlItemList.Clear();
            _controlItemList.ReadJson(parJsonItem);
            _unitItemList.ReadJson(parJsonItem);
            // Units read from JSON are not added through AddUnitItem, so the owner reference is
            // set afterwards for each of them.
            for (int i = 0; i < _unitItemList.Count; i++)
            {
                _unitItemList.GetUnitItemByIndex(i).MasterControlDeviceData = this;
            }
            _devicePropertyList.ReadJson(parJsonItem);
        }

        /// <summary>
        /// Writes the configuration in the JSON form ReadJson reads (app configuration).
        /// </summary>
        public void WriteToJson(JsonItem parJsonItem)
        {
            parJsonItem.BuildAddProperty("name", Name);
            parJsonItem.BuildAddProperty("gtin", Gtin);
            parJsonItem.BuildAddProperty("serial", Serial);
            parJsonItem.BuildAddProperty("guid", XmlGuid);
            parJsonItem.BuildAddProperty("version", XmlVersion);
            _accessDataList.WriteToJson(parJsonItem);
            _viewDataList.WriteToJson(parJsonItem);
            _controlItemList.WriteToJson(parJsonItem, false);
            _unitItemList.WriteToJson(parJsonItem);
            _devicePropertyList.WriteToJson(parJsonItem);
        }

        public void DebugOut()
        {
            System.Diagnostics.Debug.WriteLine("ControlDeviceData " + Name + " Gtin " + Gtin + " Serial " + Serial + " Ip " + IpAddress + " Udp " + IpPortUdp + " Tcp " + IpPortTcp);
            _accessDataList.DebugOut();
            _controlItemList.DebugOut();
            _unitItemList.DebugOut();
            _devicePropertyList.DebugOut();
        }

        #endregion 6.3: Xml / Json

        #region 6.4: Merge, demo

        /// <summary>
        /// Takes over discovery data and configuration of parControlDeviceData. True if anything
        /// changed.
        /// </summary>
        public bool Merge(ControlDeviceData parControlDeviceData)
        {
            // Name, address, UDP port and guid are taken over together when any one of them
            // differs. Gtin, serial, firmware and the TCP port are neither compared nor copied.
            bool changed = false;
            FlagMerge = false;
            if (Name != parControlDeviceData.Name || IpAddress != parControlDeviceData.IpAddress ||
                IpPortUdp != parControlDeviceData.IpPortUdp || XmlGuid != parControlDeviceData.XmlGuid)
            {
                Name = parControlDeviceData.Name;
                IpAddress = parControlDeviceData.IpAddress;
                IpPortUdp = parControlDeviceData.IpPortUdp;
                XmlGuid = parControlDeviceData.XmlGuid;
                changed = true;
            }
            // The connection address and the multicast flag are copied every time, without
            // counting as a change.
            ConnectionIpAddress = parControlDeviceData.ConnectionIpAddress;
            UseMulticast = parControlDeviceData.UseMulticast;
            // The non-short-circuit |= runs both list merges even when a change was already found.
            changed |= _accessDataList.Merge(parControlDeviceData._accessDataList);
            changed |= _controlItemList.Merge(parControlDeviceData._controlItemList);
            return changed;
        }

        /// <summary>
        /// Fills this device with demo control items (no network).
        /// </summary>
        public void MakeDemoDaten(string parName, string parSerial, byte parIndex)
        {
            Name = parName;
            Serial = parSerial;
            Gtin = "0";
            // Demo devices get an address from the index; for example, index 3 gives 0.0.0.3.
            IpAddress = "0.0.0." + parIndex;
            ReadOk = true;
            AddRegionData("Demo");
            ControlItem item = new ControlItem(ItemDataType.InButton, "i00", "Button", "Button", "Demo", 0xFFFFFFFF);
            item.AddRegion("Demo");
            AddControlItem(item);
            item = new ControlItem(ItemDataType.InButtonLevel, "i01", "Level", "Level", "Demo", 0xFFFFFFFF);
            item.AddRegion("Demo");
            AddControlItem(item);
            item = new ControlItem(ItemDataType.OutLevel, "o00", "Output", "Output", "Demo", 0xFFFFFFFF);
            item.AddRegion("Demo");
            AddControlItem(item);
        }

        /// <summary>
        /// Sets parValue on the item of the given type, label and view as if the device had sent
        /// it; returns the item or null.
        /// </summary>
        public ControlItem DemoModeSimulateFeedback(int parValue, ref int parAlternation, ItemDataType parItemDataType, string parLabel, int parChannel, string parView)
        {
            // The first item matching type, label and view wins, and parAlternation receives the
            // value that was set.
            for (int i = 0; i < _controlItemList.Count; i++)
            {
                ControlItem item = _controlItemList.GetItem(i);
                if (item.Type == parItemDataType && item.Label == parLabel && item.InputInRegion(parView))
                {
                    item.SetActualState(parChannel, parValue);
                    parAlternation = parValue;
                    return item;
                }
            }
            return null;
        }

        #endregion 6.4: Merge, demo

        #region 6.5: Feedback, control items

        public ControlItem SetActualState(string parPartName, int parChannel, int parValue)
        {
            // Any incoming value counts as feedback from the device, even if no item matches.
            FedbackObservationGetFeedback();
            return _controlItemList.SetActualState(parPartName, parChannel, parValue);
        }

        public void ResetFeedback()
        {
            _controlItemList.ResetActualState();
        }

        /// <summary>
        /// Devices connected over TCP (JSON) are asked for their current feedback.
        /// </summary>
        public void UpdateDaliPro2Feedback()
        {
            // Only devices with a live TCP connection are asked; others are left unchanged.
            if (ControlDeviceConnection != null && ControlDeviceConnection.IsConnected())
            {
                ControlDeviceConnection.SendUpdateFeedback();
            }
        }

        public bool ExistControlItems(StringContainer parTypeList)
        {
            return _controlItemList.ExistControlItems(parTypeList);
        }

        public bool ExistControlItemsApp()
        {
            return _controlItemList.ExistControlItemsApp();
        }

        public bool ExistControlItemsNet()
        {
            return _controlItemList.ExistControlItemsNet();
        }

        /// <summary>
        /// True if the user may use the item: without access data every item is free, otherwise
        /// the bit of the user's access index must be set in the item's AccessFlags.
        /// </summary>
        private bool HasAccess(ControlItem parControlItem, string parUser, string parPassword)
        {
            // A device without access data is open to everyone, whatever user and password are
            // given.
            if (_accessDataList.Count == 0)
            {
                return true;
            }
            int accessIndex = _accessDataList.GetaAcessIndex(parUser, parPassword);
            // The user's index picks one bit of AccessFlags. For example, index 2 tests 1u << 2 =
            // 4, so AccessFlags 0x05 grants indices 0 and 2 but not 1. A negative index denies
            // access.
            return accessIndex >= 0 && (parControlItem.AccessFlags & (1u << accessIndex)) != 0;
        }

        public void CaptureControlItems(List<ControlItem> parControlItems, string parView, string parUser, string parPassword)
        {
            for (int i = 0; i < _controlItemList.Count; i++)
            {
                ControlItem item = _controlItemList.GetItem(i);
                // Null items are skipped, and the view is matched with InputInRegion.
                if (item != null && item.InputInRegion(parView) && HasAccess(item, parUser, parPassword))
                {
                    parControlItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Adds the regions that hold at least one item the user may use.
        /// </summary>
        public void CaptureViews(StringContainer parViewList, string parUser, string parPassword)
        {
            for (int i = 0; i < _controlItemList.Count; i++)
            {
                ControlItem item = _controlItemList.GetItem(i);
                if (item != null && HasAccess(item, parUser, parPassword))
                {
                    // Every region of an allowed item is added, not only the region being viewed.
                    for (int r = 0; r < item.GetRegionCount(); r++)
                    {
                        parViewList.Add(item.GetRegionItem(r));
                    }
                }
            }
        }

        /// <summary>
        /// Puts the regions of this device first, in the order the device lists them.
        /// </summary>
        public void UpdateViewOrder(StringContainer parViewList)
        {
            // For example, with device order A, B, C and a list X, C, A, ordered starts as A, C,
            // and the whole old list is then added after them.
            StringContainer ordered = new StringContainer();
            for (int i = 0; i < _viewDataList.Count; i++)
            {
                if (parViewList.Exist(_viewDataList.GetItem(i)))
                {
                    ordered.Add(_viewDataList.GetItem(i));
                }
            }
            // If none of the device's regions are in the list, the list keeps its order.
            if (ordered.Count == 0)
            {
                return;
            }
            ordered.Add(parViewList);
            parViewList.Clear();
            parViewList.Add(ordered);
        }

        /// <summary>
        /// Adds this device as receiver ("device.item.channel") for each item of the type, label
        /// and view.
        /// </summary>
        public void CaptureReceiver(ItemDataType parItemType, string parLabel, int parChannel, string parView, EventMessageBuilder parEventMessageBuilder, int parValueNumber)
        {
            for (int i = 0; i < _controlItemList.Count; i++)
            {
                ControlItem item = _controlItemList.GetItem(i);
                if (item != null && item.Type == parItemType && item.Label == parLabel && item.InputInRegion(parView))
                {
                    // The channel is written in upper-case hex. For example, device Dev, item i01
                    // and channel 10 give Dev.i01.A.
                    string receiver = Name + "." + item.Name + "." + parChannel.ToString("X");
                    parEventMessageBuilder.CaptureReceiver(receiver, UseMulticast, IpAddress, IpPortUdp, ConnectionIpAddress, RepeatMessage, false);
                }
            }
        }

        #endregion 6.5: Feedback, control items

        #region 6.6: Users

        public void CaptureUsers(StringContainer parUserList)
        {
            _accessDataList.CaptureUsers(parUserList);
        }

        /// <summary>
        /// The first user without a password, or an empty string.
        /// </summary>
        public string GetDefaultUserName()
        {
            // Entries are searched in list order, so the first entry without a password wins.
            for (int i = 0; i < _accessDataList.Count; i++)
            {
                AccessData accessData = _accessDataList.GetItem(i);
                if (accessData != null && string.IsNullOrEmpty(accessData.Password))
                {
                    return accessData.Title;
                }
            }
            return string.Empty;
        }

        public bool ExistUserPassword(string parUserName)
        {
            return _accessDataList.ExistUserPassword(parUserName);
        }

        public int CheckUserPassword(string parUserName, string parPassword)
        {
            return _accessDataList.CheckUserPassword(parUserName, parPassword);
        }

        #endregion 6.6: Users

        #region 6.7: Device property queries

        public void InitDevicePropertyQueryHelper(UdpServer parUdpServer, ControlDeviceDataContainer.DevicePropertyReceiveEventHandler parDlgDevicePropertyReceive)
        {
            // Must be called before any query. Until then TriggerQueryDeviceProperty returns false
            // and the other query calls do nothing.
            _devicePropertyQueryHelper = new DevicePropertyQueryHelper(parUdpServer, parDlgDevicePropertyReceive);
        }

        public bool TriggerQueryDeviceProperty(DevicePropertyQueryItem parQueryItem)
        {
            if (_devicePropertyQueryHelper == null)
            {
                return false;
            }
            _devicePropertyQueryHelper.AddQueryItem(parQueryItem);
            return true;
        }

        public void ClearQueryDeviceProperty()
        {
            _devicePropertyQueryHelper?.Clear();
        }

        public void FunctionSetQueryAnswer(MessageData parMessage)
        {
            // Without a helper the answer is dropped.
            _devicePropertyQueryHelper?.FunctionSetQueryAnswer(parMessage);
        }

        #endregion 6.7: Device property queries

        public override string ToString()
        {
            // Gives the device name, which may be empty.
            return Name;
        }

        #endregion 6: Methods
    }
}
