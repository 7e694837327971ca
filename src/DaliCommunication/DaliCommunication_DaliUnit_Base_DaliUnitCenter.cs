/*
 * Keeps one shared, process-wide list of DALI units, builds and refreshes it from USB scans, UDP
 * broadcast replies, mDNS answers and direct HTTP lookups, and reads and writes it as XML. Found
 * devices all arrive at CheckMakeDaliUnit or the USB branch of ReadDevices. Those paths match
 * devices to existing units by serial number or IP address, create a unit only when none matches,
 * and attach a USB, LAN or file adapter. The UDP and mDNS searches share one
 * ControlDeviceDataContainer of discovered devices, which DlgContentChanged turns into units.
 * DaliUnitCenter exposes the container and one lazily created DaliUnitCenterUdp through static
 * members, and DaliUnit_Helper picks the concrete unit class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net.Http;

using Common;

using Syrovio.DaliProControl.RemoteLibrary.Communication;
using Syrovio.DaliProControl.RemoteLibrary.Model;

namespace DaliCommunication
{
    #region DaliUnitContainer
    /// <summary>
    /// DaliUnitContainer
    /// </summary>
    public class DaliUnitContainer : Element
    {
        #region Member

        #region readAdapterFile
        /// <summary>
        /// 
        /// </summary>
        private DaliCommunication.Adapter.Adapter_File readAdapterFile;
        #endregion
        #region flagUpdateUsbDevices
        /// <summary>
        /// 
        /// </summary>
        bool flagUpdateUsbDevices;
        #endregion
        #region flagUpdateUsbDevices
        /// <summary>
        /// 
        /// </summary>
        bool flagUpdateLanDevices;
        #endregion
        #region udpControlDataContainer
        /// <summary>
        /// 
        /// </summary>
        private ControlDeviceDataContainer controlDeviceDataContainer;
        #endregion
        #region udpControlDevice
        /// <summary>
        /// 
        /// </summary>
        private ControlDeviceUdp controlDeviceUdp;
        #endregion

        /// <summary>
        /// The mDNS service-discovery helper and its multicast service. Both are created together
        /// on the first StartZeroconf and reused by every later search.
        /// </summary>
        private Makaretu.Dns.ServiceDiscovery sd;
        private Makaretu.Dns.MulticastService mdns;

        /// <summary>
        /// One-shot timer that delays acting on mDNS answers. Each new answer that changes the
        /// device list disposes it and starts a fresh one, so a burst of answers leads to a single
        /// DlgContentChanged run.
        /// </summary>
        private System.Threading.Timer contentChangedTimer;
        /// <summary>
        /// Delay in milliseconds before the timer fires. System.Threading.Timer reads its due time
        /// in milliseconds.
        /// </summary>
        private const int conContentChangedDelay = 100;
        #endregion

        #region constructor
        /// <summary>
        /// 
        /// </summary>
        public DaliUnitContainer()
            : base()
        {
            // Sets both the XML element name and the display name. WriteXml uses xmlName as the
            // wrapper element when it writes a single unit.
            xmlName = "DaliUnitContainer";
            name = "DaliUnitContainer";

            // Asks the base Element to produce its ToString change message when the number of
            // children changes, so the "n devices" text stays current.
            generateToStringMessageWithCountChange = true;

        }
        #endregion

        #region Terminate
        /// <summary>
        /// 
        /// </summary>
        public void Terminate()
        {
            // Shuts down every unit: each one is terminated first and then loses its adapter.
            // Units stay in the list, and DaliUnitCenter.RemoveAll clears them afterwards.
            if (container != null)
            {
                foreach (DaliUnit_Base daliUnit in container)
                {
                    daliUnit.Terminate();
                    daliUnit.RemoveAdapter();
                }
            }
        }
        #endregion

        #region GenerateValueChangedOnCountChanged
        /// <summary>
        /// 
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool GenerateValueChangedOnCountChanged { get; set; }
        #endregion

        #region AccessRightMaxActual
        /// <summary>
        /// 
        /// </summary>
        public Common.AccessRight AccessRightMaxActual
        {
            // ORs together the FeatureAccessRight of every unit that reports IsOnline. It gives
            // None for an empty or missing list. An exception partway through returns whatever
            // rights were gathered so far.
            get
            {
                Common.AccessRight result = Common.AccessRight.None;

                try
                {
                    if (container != null)
                    {
                        foreach (DaliUnit_Base daliUnit in container)
                        {
                            if (daliUnit.IsOnline())
                            {
                                result |= daliUnit.daliUnitProperties.FeatureAccessRight;
                            }
                        }
                    }
                }
                catch
                {

                }
                return result;
            }
        }
        #endregion

        #region AccessRightMaxEver
        /// <summary>
        /// 
        /// </summary>
        Common.AccessRight AccessRightMaxEver
        {
            get
            {
                Common.AccessRight result = Common.AccessRight.None;

                return result;
            }
        }
        #endregion

        #region Add
        /// <summary>
        ///  event OnDaliUnitAdd
        /// </summary>
        private event DaliUnitAddEventHandler m_OnDaliUnitAdd;

        /// <summary>
        /// Forwards subscriptions to the private m_OnDaliUnitAdd event. Add raises that event only
        /// for items that are DaliUnit_Base.
        /// </summary>
        public event DaliUnitAddEventHandler OnDaliUnitAdd
        {
            add
            {
                this.m_OnDaliUnitAdd += value;
            }
            remove
            {
                this.m_OnDaliUnitAdd -= value;
            }
        }

        /// <summary>
        /// Raises OnDaliUnitAdd before the base Add stores the item, so handlers see the unit
        /// before it is in the list. Items that are not DaliUnit_Base are stored without the event.
        /// </summary>
        public override Int32 Add(Common.Element item, Common.TypeMessageFilter messageFilter, Common.StringContainer changeMessageFilter)
        {
            if (m_OnDaliUnitAdd != null)
            {
                DaliUnit_Base daliUnit = item as DaliUnit_Base;

                if (daliUnit != null)
                {
                    m_OnDaliUnitAdd(daliUnit);
                }
            }

            return (base.Add(item, messageFilter, changeMessageFilter));
        }
        #endregion

        #region Delete
        /// <summary>
        /// 
        /// </summary>
        /// <param name="item"></param>
        /// <param name="flagSendMessage"></param>
        /// <param name="blockToStringMessage"></param>
        /// <param name="parLastSurvive"></param>
        /// <returns></returns>
        public override Int32 Delete(Common.Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
        {
            // Before the base removes a unit, this closes and terminates its adapter, if it has
            // one, and then terminates the unit. This way no connection stays open for a unit that
            // is no longer listed. Other Element types go straight to the base Delete.
            DaliUnit_Base daliUnit = null;
            daliUnit = item as DaliUnit_Base;

            if (daliUnit != null)
            {
                if (daliUnit.adapter != null)
                {
                    daliUnit.adapter.Close();
                    daliUnit.adapter.AdapterTerminate();
                }
                daliUnit.Terminate();
            }
            return (base.Delete(item, flagSendMessage, blockToStringMessage, parLastSurvive));
        }
        #endregion

        #region ToString
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // With a list present, the count is formatted into the IDS_L_NumberOfDevices resource
            // text. Without a list, the no-device resource text is returned.
            if (container != null)
            {
                return (string.Format(Resource.GetString("IDS_L_NumberOfDevices"), container.Count.ToString()));
            }
            return (Common.Resource.GetString("IDS_L_NoDeviceExisting"));
        }
        #endregion

        #region ExistSerialNumber
        /// <summary>
        /// 
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public bool ExistSerialNumber(string serialNumber)
        {
            // Compares case-insensitively and skips units whose serial number is not marked Valid.
            // An empty or missing list gives false.
            if (container != null)
            {
                foreach (DaliUnit_Base daliUnit in container)
                {
                    if (daliUnit.DaliUnitSerialNumber.Valid)
                    {
                        if (string.Compare(daliUnit.DaliUnitSerialNumber.Text, serialNumber, true) == 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region GetDaliUnitBySerialNumber
        /// <summary>
        /// 
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public DaliUnit_Base GetDaliUnitBySerialNumber(string serialNumber)
        {
            // Returns the first unit whose valid serial number matches case-insensitively. The
            // type of its adapter is ignored, so a USB-connected and a LAN-connected unit with
            // that serial are both matches.
            if (container != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    DaliUnit_Base daliUnit = GetElement(i) as DaliUnit_Base;
                    if (daliUnit != null)
                    {
                        if (daliUnit.DaliUnitSerialNumber.Valid)
                        {
                            if (string.Compare(daliUnit.DaliUnitSerialNumber.Text, serialNumber, true) == 0)
                            {
                                return daliUnit;
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region GetDaliUnitByIpAddress
        /// <summary>
        /// 
        /// </summary>
        /// <param name="parIpAddress"></param>
        /// <returns></returns>
        public DaliUnit_Base GetDaliUnitByIpAddress(string parIpAddress)
        {
            // Looks only at units with an Adapter_LAN and compares its IpAddress string
            // case-insensitively. Units with USB, file or no adapter never match.
            if (container != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    DaliUnit_Base daliUnit = GetElement(i) as DaliUnit_Base;
                    if (daliUnit != null)
                    {
                        DaliCommunication.Adapter.Adapter_LAN adapterLan = daliUnit.adapter as Adapter.Adapter_LAN;
                        if (adapterLan != null)
                        {
                            if (string.Compare(adapterLan.IpAddress, parIpAddress, true) == 0)
                            {
                                return daliUnit;
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region GetDaliUnitBySerialNumber
        /// <summary>
        /// 
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="parAdapterXmlName"></param>
        /// <returns></returns>
        public DaliUnit_Base GetDaliUnitBySerialNumber(string serialNumber, string parAdapterXmlName)
        {
            // Like the single-argument overload, but it also requires the unit's adapter XmlName
            // to equal parAdapterXmlName. A unit with no adapter matches any name, so ReadDevices
            // can pick up units read from a file that have no connection yet.
            if (container != null)
            {
                foreach (DaliUnit_Base daliUnit in container)
                {
                    if (daliUnit.DaliUnitSerialNumber.Valid)
                    {
                        if (string.Compare(daliUnit.DaliUnitSerialNumber.Text, serialNumber, true) == 0)
                        {
                            if (daliUnit.adapter == null || daliUnit.adapter.XmlName == parAdapterXmlName)
                            {
                                return daliUnit;
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region WriteXml
        /// <summary>
        /// 
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="daliUnit"></param>
        public void WriteXml(Common.XmlWriter writer, DaliUnit_Base daliUnit)
        {
            // A null unit writes the whole container through the base WriteXml. Otherwise only
            // that one unit is written, wrapped in this container's element so the file keeps the
            // same outer structure.
            if (daliUnit == null)
            {
                WriteXml(writer);
                return;
            }

            writer.Xml.WriteStartElement(this.xmlName);
            daliUnit.WriteXml(writer);
            writer.Xml.WriteEndElement();
        }
        #endregion

        #region ReadXml
        /// <summary>
        /// 
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public override Boolean ReadXml(Common.XmlReader reader)
        {
            return (base.ReadXml(reader));
        }
        #endregion

        #region GetContainerElement
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xmlName"></param>
        /// <param name="autoTitel"></param>
        /// <param name="makeGuid"></param>
        /// <returns></returns>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            // Maps an XML element name to a new unit of the matching class. An unknown name
            // returns null and adds nothing.
            DaliUnit_Base daliUnit = null;

            switch (xmlName)
            {
                case "DaliUnitMagic":
                    daliUnit = new CytaVik.Magic.DaliUnit_Magic();
                    break;
                case "DaliUnitProfessional_4P_4R":
                    daliUnit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
                    break;
                case "DaliUnitProfessional_2P":
                    daliUnit = new CytaVik.Professional.DaliUnit_Professional_2P();
                    break;
                case "DaliUnit_Configuration":
                    daliUnit = new DaliUnit_Configuration();
                    break;
            }

            if (daliUnit != null)
            {
                if (makeGuid)
                {
                    // With makeGuid set, the unit gets a freshly generated GUID in place of
                    // whatever identity it was created with.
                    if (daliUnit.guid != null)
                    {
                        System.Guid guid = System.Guid.NewGuid();
                        daliUnit.guid.ValidText = guid.ToString();
                    }
                }
                // While ReadFile is running, readAdapterFile holds the file adapter. The first
                // unit created here takes it, and clearing the field stops any later unit from
                // getting the same adapter.
                if (readAdapterFile != null)
                {
                    daliUnit.SetAdapter(readAdapterFile);
                    readAdapterFile = null;
                }

                // Erst mal wird die Rechte
                daliUnit.optionData.sendCommandsAllowed.ValidWert = false;
                // Both permissions to send commands and configuration commands start out false for
                // a unit created this way.
                daliUnit.optionData.sendConfigurationCommandsAllowed.ValidWert = false;

                Add(daliUnit);
            }
            return (daliUnit);
        }
        #endregion

        #region ReadFile
        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public Boolean ReadFile(string fileName)
        {
            // Opens its own XmlReader, delegates to the reader overload and closes the underlying
            // XML reader before returning the result.
            Common.XmlReader reader = new Common.XmlReader();
            bool isOk = ReadFile(reader, fileName);
            reader.Xml.Close();

            return isOk;
        }
        /// <summary>
        /// ReadXml runs with two pieces of state set. readAdapterFile, built from the file name,
        /// goes to a unit created by GetContainerElement. The reader's Tag carries a
        /// GuidConnectionContainer.
        /// </summary>
        public Boolean ReadFile(Common.XmlReader reader, string fileName)
        {
            bool result;

            readAdapterFile = new DaliCommunication.Adapter.Adapter_File(fileName);

            // GuidConnectionContainer
            GuidConnectionContainer guidConnectionContainer = new GuidConnectionContainer();
            reader.Tag = guidConnectionContainer;

            result = ReadXml(reader);

            // Reconnect runs only after the whole read, when all units it may refer to exist.
            // Clearing readAdapterFile afterwards keeps units created later from getting the file
            // adapter.
            guidConnectionContainer.Reconnect();

            readAdapterFile = null;

            return (result);
        }
        #endregion

        #region Sort
        /// <summary>
        /// 
        /// </summary>
        public void Sort()
        {
            // Sorts in place, in ascending order of the serial numbers read as hexadecimal.
            if (container != null)
            {
                // Liste aufsteigend sortieren
                container.Sort(CompareBySerialnumber);
            }
        }
        /// <summary>
        /// Compares two units by serial number read as hexadecimal. For example, "1A" (26) against
        /// "FF" (255) gives -1. A pair where either side is not a unit with properties compares as
        /// equal. If parsing throws, any value not yet parsed stays 0, so a bad first serial makes
        /// the pair compare equal.
        /// </summary>
        static int CompareBySerialnumber(Element x, Element y)
        {
            DaliUnit_Base daliUnit_X = x as DaliUnit_Base;
            DaliUnit_Base daliUnit_Y = y as DaliUnit_Base;
            if (daliUnit_X != null && daliUnit_X.daliUnitProperties != null && daliUnit_Y != null && daliUnit_Y.daliUnitProperties != null)
            {
                UInt64 intA = 0;
                UInt64 intB = 0;

                try
                {
                    intA = UInt64.Parse(daliUnit_X.daliUnitProperties.serialNumber.Text, System.Globalization.NumberStyles.HexNumber);
                    intB = UInt64.Parse(daliUnit_Y.daliUnitProperties.serialNumber.Text, System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {

                }

                if (intA > intB)
                {
                    return 1;
                }
                if (intA < intB)
                {
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region ReadDevices
        /// <summary>
        /// 
        /// </summary>
        /// <param name="parDeviceToScan"></param>
        /// <returns></returns>
        public void ReadDevices(DaliCommunication.Adapter.AdapterDevice parDeviceToScan, bool enableLan)
        {
            // Short form: no virtual-unit reuse, no automatic opening and no DaliPro filter.
            ReadDevices(parDeviceToScan, enableLan, false, false, TypeFilterDaliPro.None);
        }
        /// <summary>
        /// Starts a UDP search and, if the filter asks for it, an mDNS search when LAN is enabled
        /// and Professional devices are requested. It then scans USB when Magic devices are
        /// requested or the Con4 filter bit is set. Each scan result either refreshes an existing
        /// unit or gets a unit and adapter. A deviceCount change message goes out only when a new
        /// unit was added and GenerateValueChangedOnCountChanged is true.
        /// </summary>
        public void ReadDevices(DaliCommunication.Adapter.AdapterDevice parDeviceToScan, bool enableLan, bool connectVirtualUnits, bool autoOpenAdapter, TypeFilterDaliPro parFilterDaliPro)
        {
            bool changed = false;

            if (enableLan)
            {
                if ((parDeviceToScan & Adapter.AdapterDevice.Professional) != Adapter.AdapterDevice.None)
                {
                    SearchLanDevices(parFilterDaliPro);
                }
            }

            if ((parDeviceToScan & DaliCommunication.Adapter.AdapterDevice.Magic) != Adapter.AdapterDevice.None
                || ((parFilterDaliPro & (TypeFilterDaliPro.Con4)) == TypeFilterDaliPro.Con4)
                )
            {
                // Es sollen USB-Geräte gescannt werden
                DaliCommunication.Adapter.Adapter_BaseScan[] daliUnitScanArray = DaliCommunication.Adapter.Adapter_Base.ScanDevices(parDeviceToScan).ToArray();
                foreach (DaliCommunication.Adapter.Adapter_BaseScan daliUnitScan in daliUnitScanArray)
                {
                    // Prüfen ob dieses Gerät schon registriert ist
                    DaliUnit_Base daliUnit = GetDaliUnitBySerialNumber(daliUnitScan.serial, "Adapter_USB");
                    // The unit is already bound to this kind of adapter, so only the device title
                    // is read again. No new adapter is created.
                    if (daliUnit != null && daliUnit.adapter != null && daliUnit.adapter.XmlName == daliUnitScan.adapter)
                    {
                        daliUnit.adapter.ReadDeviceTitel(true, daliUnitScan, false);
                    }
                    else
                    {
                        DaliUnit_Base newDaliUnit = null;

                        // With connectVirtualUnits, a matching unit with no adapter, or a
                        // different adapter name, is reused and gets the new USB adapter. Without
                        // it, a separate unit with the same serial is created.
                        if (daliUnit != null && connectVirtualUnits != false)
                        {
                            // Wir nehmen die gefundene Unit von oben
                            newDaliUnit = daliUnit;
                        }
                        else
                        {
                            // No GTIN is passed, so for Professional unit types CreateDaliUnit
                            // builds the 4P_4R class.
                            newDaliUnit = DaliUnit_Helper.CreateDaliUnit(daliUnitScan.unitType, null);
                            if (newDaliUnit != null)
                            {
                                newDaliUnit.daliUnitProperties.serialNumber.ValidText = daliUnitScan.serial;
                            }
                        }
                        if (newDaliUnit != null)
                        {
                            DaliCommunication.Adapter.Adapter_Base adapter = DaliCommunication.Adapter.Adapter_Base.ConnectToDevice(daliUnitScan);
                            newDaliUnit.SetAdapter(adapter);
                            adapter.ReadDeviceTitel(true, daliUnitScan, autoOpenAdapter);

                            // Counts as a change only when the unit was not already in the list. A
                            // reused unit sets no change and causes no deviceCount message.
                            if (Contains(newDaliUnit) == false)
                            {
                                Add(newDaliUnit);

                                changed = true;
                            }

                            newDaliUnit.SendChangeMessage("toString");

                            // With autoOpenAdapter, an offline unit is opened. A unit already
                            // online only calls GoOnline.
                            if (autoOpenAdapter)
                            {
                                if (newDaliUnit.IsOnline() == false)
                                {
                                    newDaliUnit.Open();
                                }
                                else
                                {
                                    // Das ist nicht OK, weil dann noch einmal send-Meldungen gesendet werden
                                    newDaliUnit.GoOnline();
                                }
                            }
                        }

                    }
                }
            }

            // Handles a LAN update that DlgContentChanged put off because flagUpdateUsbDevices was
            // set. It runs now, at the end of the scan, and then clears the flag.
            if (flagUpdateLanDevices)
            {
                DlgContentChanged();
                flagUpdateLanDevices = false;
            }

            // Nur bei Änderung
            if (changed == true)
            {
                if (GenerateValueChangedOnCountChanged == true)
                {
                    SendMessage(new Common.ChangeMessage(this, Common.TypeMessage.ChangeValue, "deviceCount"));
                }
            }
        }
        #endregion

        #region ReadDeviceByIpAddress
        /// <summary>
        /// Starts the HTTP lookup on a thread-pool task and returns at once. The result shows up
        /// only as a unit created or updated by CheckMakeDaliUnit.
        /// </summary>
        public void ReadDeviceByIpAddress(string parIpAddress)
        {
            Task task = Task.Run(() => ReadDeviceByIpAddressTask(parIpAddress));
        }
        /// <summary>
        /// Queries the device's info endpoint over HTTP and reads gtin, serial, title and
        /// deviceVersion from the JSON. These go to CheckMakeDaliUnit with fixed TCP and UDP port
        /// values. A failed status, a parse result of null or any exception leaves the list
        /// unchanged.
        /// </summary>
        async Task ReadDeviceByIpAddressTask(string parIpAddress)
        {
            string url = "http://" + parIpAddress + "/api/bmsapi/application-controller/info";

            HttpClient httpClient = DaliCommunication.Adapter.Lan.Adapter_LAN_Http.GetHttpClient();
            try
            {
                // await call to load the content asynchronously
                HttpResponseMessage response = await httpClient.GetAsync(url);
                if (response.IsSuccessStatusCode == true)
                {
                    string json = response.Content.ReadAsStringAsync().Result;

                    Common.JsonConverter jsonConverter = new Common.JsonConverter();
                    Common.JsonItem jsonItem = jsonConverter.Parse(ref json);
                    if (jsonItem != null)
                    {
                        string gtin = jsonItem.GetPropertyString("gtin");
                        string serial = jsonItem.GetPropertyString("serial");
                        string name = jsonItem.GetPropertyString("title");
                        string firmwareVersion = jsonItem.GetPropertyString("deviceVersion");

                        // Copy title to adapter
                        CheckMakeDaliUnit(parIpAddress, gtin, serial, name, 27015, 3417, false, firmwareVersion);
                    }
                }
            }
            catch
            {

            }
        }
        #endregion

        #region CloseAllDevices
        /// <summary>
        /// 
        /// </summary>
        public void CloseAllDevices(DaliUnit_Base parDontCloseDevice)
        {
            // Closes every unit except parDontCloseDevice, walking the indices downward. Entries
            // that are not DaliUnit_Base are skipped.
            for (int index = Count; index >= 0; index--)
            {
                DaliUnit_Base daliUnit = GetElement(index) as DaliUnit_Base;
                if (daliUnit != null)
                {
                    if (daliUnit != parDontCloseDevice)
                    {
                        daliUnit.Close();
                    }
                }
            }
        }
        #endregion

        #region SearchLanDevices
        /// <summary>
        /// 
        /// </summary>
        public void SearchLanDevices(TypeFilterDaliPro parFilterDaliPro)
        {
            if (true)
            {
                // On the first call this builds the shared device-data container and the UDP
                // control device, using the shared UDP server. It also subscribes
                // DlgContentChanged to the device's content changes. Later calls clear the
                // container, so each search starts from an empty list.
                if (controlDeviceUdp == null)
                {
                    controlDeviceDataContainer = new ControlDeviceDataContainer();
                    UdpServer udpServer = DaliUnitCenter.GetUdp().GetUdpServer();

                    controlDeviceUdp = new ControlDeviceUdp(controlDeviceDataContainer, udpServer, true, true);
                    controlDeviceUdp.OnContentChangedEventHandler += DlgContentChanged;
                }
                else
                {
                    controlDeviceDataContainer.Clear();
                }

                // A closed server whose last error code is this specific value is logged to file
                // and shown once on the display as the search not being possible. The search is
                // still started afterwards.
                if ((!controlDeviceUdp.PropUdpServer.IsOpen) && (controlDeviceUdp.PropUdpServer.GetLastErrorCode() == 10048))
                {
                    Common.ProtocolCenter.Add(Common.LogbookTypes.RaiseCategory.WARNING, Common.LogbookTypes.Logging.FILE, "UDP port already use.");
                    string message = Common.Resource.GetString("IDS_E_NoSearchUdp");
                    Common.ProtocolCenter.AddIfNotEqualToLast(Common.LogbookTypes.RaiseCategory.WARNING, Common.LogbookTypes.Logging.DISPLAY, message);
                }

                controlDeviceUdp.StartSearch(0);
            }

            // mDNS discovery runs only when the filter includes the Iot2 bit. It shares the same
            // device-data container as the UDP search.
            if ((parFilterDaliPro & TypeFilterDaliPro.Iot2) == TypeFilterDaliPro.Iot2)
            {
                StartZeroconfDeviceSearch();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        void DlgContentChanged()
        {
            // Turns each entry in the shared device-data container into a unit through
            // CheckMakeDaliUnit. It is called by UDP content changes, by the mDNS timer and by the
            // mDNS search. While flagUpdateUsbDevices is set, it only sets flagUpdateLanDevices so
            // ReadDevices can do the work later.
            if (flagUpdateUsbDevices == false)
            {
                for (int index = 0; index < controlDeviceDataContainer.Count; index++)
                {
                    // DaliUnitContainer
                    ControlDeviceData controlDeviceData = controlDeviceDataContainer.GetControlDeviceData(index);
                    if (controlDeviceData != null)
                    {
                        CheckMakeDaliUnit(controlDeviceData.IpAddress.ToString(), controlDeviceData.Gtin, controlDeviceData.Serial, controlDeviceData.Name, controlDeviceData.IpPortTcp, controlDeviceData.IpPortUdp, controlDeviceData.DebugMode, controlDeviceData.FirmwareVersion);
                    }
                }
            }
            else
            {
                flagUpdateLanDevices = true;
            }
        }

        /// <summary>
        /// Creates or updates the unit for one LAN-discovered device. One fixed address is ignored,
        /// and only the six GTINs listed below are handled. A unit matched by serial keeps a
        /// working LAN or available USB adapter and only gets a new title. Any other matched unit
        /// loses its adapter and gets a new LAN adapter. An unknown serial gets a new unit, unless
        /// another unit already uses this IP address.
        /// </summary>
        public void CheckMakeDaliUnit(string parIpAddress, string parGtin, string parSerial,
            string parTitel, UInt16 parPortTcp, UInt16 parPortUdp, Boolean parDebugMode,
            string parVersion)
        {
            if (parIpAddress == "169.254.0.2")
            {
                return;
            }
            if (parGtin == "4008321478948" || parGtin == "4008321710871" ||
                parGtin == "4062172114189" || parGtin == "4052899627079" ||
                parGtin == "4058075841888" || parGtin == "6977078993692")
            {
                DaliUnit_Base daliUnit = GetDaliUnitBySerialNumber(parSerial);

                if (daliUnit != null)
                {
                    // DaliUnit ist bereits vorhanden, soll aber aktualisiert werden
                    if (daliUnit.adapter != null && daliUnit.adapter.XmlName == "Adapter_LAN")
                    {
                        // Titel aktualisieren
                        daliUnit.Titel.ValidText = parTitel;
                        if (!daliUnit.daliUnitProperties.VersionNumberValid && !string.IsNullOrEmpty(parVersion))
                        {
                            daliUnit.daliUnitProperties.SetVersionFromString(parVersion);
                        }
                        return;
                    }
                    else
                    {
                        // A USB-connected unit gets the new title and keeps USB while the adapter
                        // reports it is available. Otherwise it falls through to RemoveAdapter and
                        // is switched to LAN below.
                        if (daliUnit.adapter != null && daliUnit.adapter.XmlName == "Adapter_USB")
                        {
                            daliUnit.Titel.ValidText = parTitel;

                            if (daliUnit.adapter.isAvailable.Wert)
                            {
                                return;
                            }
                        }
                        daliUnit.RemoveAdapter();
                    }
                }

                if (daliUnit == null)
                {
                    // Haben wir schon eine DaliUnit mit dieser Ip-Adresse?, dann brechen wir ab
                    if (GetDaliUnitByIpAddress(parIpAddress) != null)
                    {
                        return;
                    }

                    // CreateDaliUnit picks the 2P class for four of the listed GTINs and the 4P_4R
                    // class otherwise. Sorting after Add keeps the list in serial order.
                    daliUnit = DaliUnit_Helper.CreateDaliUnit(DaliUnit_Base.Unit_Type.Professional, parGtin);
                    daliUnit.daliUnitProperties.serialNumber.ValidText = parSerial;
                    daliUnit.daliUnitProperties.gtin.ValidText = parGtin;
                    daliUnit.titel.ValidText = parTitel;

                    Add(daliUnit);
                    Sort();
                }

                // Debug-mode devices and every 4P_4R unit have flagUseTLC turned off.
                if (parDebugMode == true)
                {
                    daliUnit.flagUseTLC = false;
                }
                if (daliUnit.XmlName == "DaliUnitProfessional_4P_4R")
                {
                    daliUnit.flagUseTLC = false;
                }

                // A non-empty version string always overwrites the unit's version here. Only the
                // LAN early return above keeps an already valid version.
                if (!string.IsNullOrEmpty(parVersion))
                {
                    daliUnit.daliUnitProperties.SetVersionFromString(parVersion);
                }

                // This runs for new units and for units whose adapter was just removed. The LAN
                // adapter gets the address, the TCP port and the title. It is marked available up
                // front only for GTINs outside the four two-port ones.
                if (daliUnit.adapter == null)
                {
                    bool isTwoPortUnit = false;
                    if (parGtin == "4062172114189" || parGtin == "4052899627079" || parGtin == "4058075841888" || parGtin == "6977078993692")
                    {
                        isTwoPortUnit = true;
                    }

                    DaliCommunication.Adapter.Adapter_LAN adapterLan = new DaliCommunication.Adapter.Adapter_LAN();

                    adapterLan.IpAddress = parIpAddress.ToString();
                    adapterLan.Port = parPortTcp;
                    adapterLan.titel.ValidText = parTitel;

                    if (!isTwoPortUnit)
                    {
                        adapterLan.isAvailable.ValidWert = true;
                    }

                    daliUnit.SetAdapter(adapterLan);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="daliUnit"></param>
        /// <param name="feature"></param>
        public void UpdateFeature(DaliUnit_Base daliUnit, UInt64 feature)
        {
            // Sends an "access" change message for the container. The unit and feature arguments
            // are not read.
            SendChangeMessage("access");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="daliUnit"></param>
        public void GoOffline(DaliUnit_Base daliUnit)
        {
            // Sends an "access" change message for the container. The daliUnit argument is not
            // read.
            SendChangeMessage("access");
        }
        #endregion

        #region Zereoconf
        /// <summary>
        /// Creates the multicast service and service discovery once; later calls return at once.
        /// Discovery then runs as a chain of events. A new network interface asks for all services.
        /// The matching service name triggers a PTR query, and each service instance an SRV query.
        /// Answers fill the shared device-data container. mdns.Start at the end begins listening.
        /// </summary>
        protected void StartZeroconf()
        {
            if (mdns != null)
            {
                return;
            }

            mdns = new Makaretu.Dns.MulticastService(null);

            sd = new Makaretu.Dns.ServiceDiscovery(mdns);

            // Creates the shared container when the UDP search has not already made one, so both
            // searches add to the same list.
            if (controlDeviceDataContainer == null)
            {
                controlDeviceDataContainer = new ControlDeviceDataContainer();
            }

            mdns.NetworkInterfaceDiscovered += (s, e) =>
            {
                // Ask for the name of all services.
                sd.QueryAllServices();
            };

            sd.ServiceDiscovered += (s, serviceName) =>
            {
                // Ask for service instance details.
                if (serviceName.Equals("_dalipro2iot._tcp.local"))
                {
                    mdns.SendQuery(serviceName, Makaretu.Dns.DnsClass.IN, Makaretu.Dns.DnsType.PTR);
                }
            };

            sd.ServiceInstanceDiscovered += (s, e) =>
            {
                try
                {
                    mdns.SendQuery(e.ServiceInstanceName, Makaretu.Dns.DnsClass.IN, Makaretu.Dns.DnsType.SRV);
                }
                catch
                {

                }
            };

            // Parses an answer only when it holds a PTR record for the searched service. For every
            // SRV record, non-AAAA address record and TXT record in that same message, the TXT
            // key=value strings give name, gtin, serial and firmware. Addresses outside this
            // machine's networks are dropped.
            mdns.AnswerReceived += (s, e) =>
            {
                // is it for my service?
                bool changed = false;
                foreach (Makaretu.Dns.PTRRecord answer in e.Message.Answers.OfType<Makaretu.Dns.PTRRecord>())
                {
                    if (answer.CanonicalName.Equals("_dalipro2iot._tcp.local"))
                    {
                        foreach (Makaretu.Dns.SRVRecord srv in e.Message.Answers.OfType<Makaretu.Dns.SRVRecord>())
                        {
                            foreach (Makaretu.Dns.AddressRecord addressRecord in e.Message.Answers.OfType<Makaretu.Dns.AddressRecord>())
                            {
                                if (!addressRecord.Type.Equals(Makaretu.Dns.DnsType.AAAA))
                                {
                                    foreach (Makaretu.Dns.TXTRecord txt in e.Message.Answers.OfType<Makaretu.Dns.TXTRecord>())
                                    {
                                        string name = string.Empty;
                                        string gtin = string.Empty;
                                        string serial = string.Empty;
                                        string firmware = string.Empty;
                                        foreach (string s1 in txt.Strings)
                                        {
                                            // The value is everything after the first '='. For
                                            // example, "name=Room1" becomes "Room1", and a key
                                            // that doesn't appear leaves its field empty.
                                            if (s1.StartsWith("name="))
                                            {
                                                name = s1.Substring(s1.IndexOf('=') + 1);
                                            }
                                            if (s1.StartsWith("gtin="))
                                            {
                                                gtin = s1.Substring(s1.IndexOf('=') + 1);
                                            }
                                            if (s1.StartsWith("serial="))
                                            {
                                                serial = s1.Substring(s1.IndexOf('=') + 1);
                                            }
                                            if (s1.StartsWith("firmware="))
                                            {
                                                firmware = s1.Substring(s1.IndexOf('=') + 1);
                                            }
                                            if (s1.StartsWith("sessions="))
                                            {
                                                string stringSessions;
                                                stringSessions = s1.Substring(s1.IndexOf('=') + 1);
                                            }
                                        }

                                        string ipAddress = addressRecord.Address.ToString();
                                        if (CheckForMyAdapter(ipAddress))
                                        {
                                            // A device already known by gtin, serial and address
                                            // only gets its name and firmware updated. An unknown
                                            // one is added with a fixed TCP port and a UDP port of
                                            // 0.
                                            ControlDeviceData controlDeviceData = controlDeviceDataContainer.GetControlDeviceData(gtin, serial, ipAddress);

                                            if (controlDeviceData != null)
                                            {
                                                controlDeviceData.Name = name;
                                                controlDeviceData.FirmwareVersion = firmware;
                                                changed = true;
                                            }
                                            else
                                            {
                                                controlDeviceData = new ControlDeviceData(name, gtin, serial);

                                                controlDeviceData.IpAddress = ipAddress;
                                                controlDeviceData.IpPortTcp = 27015;
                                                controlDeviceData.IpPortUdp = 0;
                                                controlDeviceData.FirmwareVersion = firmware;
                                                controlDeviceDataContainer.AddDevice(controlDeviceData);

                                                changed = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Any change restarts the one-shot timer instead of calling DlgContentChanged
                    // at once. A burst of answers therefore turns into units once, after the
                    // delay. The timer callback runs on a thread-pool thread.
                    if (changed)
                    {
                        try
                        {
                            if (contentChangedTimer != null)
                            {
                                contentChangedTimer.Dispose();
                                contentChangedTimer = null;
                            }
                            contentChangedTimer = new System.Threading.Timer(DlgContentChangedTimer, null, conContentChangedDelay, System.Threading.Timeout.Infinite);
                        }
                        catch
                        {

                        }
                    }
                }
            };

            mdns.Start();
        }

        /// <summary>
        /// Runs on a thread-pool thread. It disposes and clears the timer so the next change starts
        /// a fresh one, then calls DlgContentChanged. Exceptions end the callback without effect.
        /// </summary>
        public void DlgContentChangedTimer(object state)
        {
            try
            {
                if (contentChangedTimer != null)
                {
                    contentChangedTimer.Dispose();
                    contentChangedTimer = null;
                }
                DlgContentChanged();
            }
            catch
            {
                
            }
        }

        protected void StartZeroconfDeviceSearch()
        {
            // Refreshes the list of local IPv4 addresses first, because the answer handler uses it
            // to filter devices.
            UpdateMyAdapterList();

            if (mdns == null)
            {
                StartZeroconf();
            }
            else
            {
                mdns.Start();
            }

            // Clears entries from earlier searches, UDP ones included since the container is
            // shared, before asking for services again.
            if (controlDeviceDataContainer.Count > 0)
            {
                controlDeviceDataContainer.Clear();
                DlgContentChanged();
            }

            // Ask for the name of all services.
            sd.QueryAllServices();
        }
        #endregion

        #region getMyAdapterSubNetMask
        /// <summary>
        /// Holds one local IPv4 address as four bytes. valid is false when the string could not be
        /// parsed, and such items are not stored.
        /// </summary>
        class TypeAdapterIpAddress
        {
            public bool valid;
            byte[] ipAddress = new byte[4];

            public TypeAdapterIpAddress(string parIpAddress)
            {
                valid = Common.StringUtil.StringToIpAddress(parIpAddress, ref ipAddress);
            }

            public bool IfMyAdapter(string parIpAddress)
            {
                byte[] otherIpAddress = new byte[4];

                if (Common.StringUtil.StringToIpAddress(parIpAddress, ref otherIpAddress))
                {
                    // Only compare first 2 bytes
                    if (ipAddress[0] == otherIpAddress[0] && ipAddress[1] == otherIpAddress[1])
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Local IPv4 addresses used to filter mDNS answers. UpdateMyAdapterList rebuilds it each
        /// time a zeroconf search starts.
        /// </summary>
        List<TypeAdapterIpAddress> listAdapterIpAddress = new List<TypeAdapterIpAddress>();

        /// <summary>
        /// Rebuilds the list from the host name's DNS entry, keeping only parseable IPv4 addresses.
        /// A host entry with none leaves the list empty, and then no mDNS device is accepted.
        /// </summary>
        protected void UpdateMyAdapterList()
        {
            listAdapterIpAddress.Clear();

            string strHostName = System.Net.Dns.GetHostName();
            IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
            if (ipEntry != null)
            {
                foreach (IPAddress addr in ipEntry.AddressList)
                {
                    if (addr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        TypeAdapterIpAddress item = new TypeAdapterIpAddress(addr.ToString());
                        if (item.valid)
                        {
                            listAdapterIpAddress.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when any local address shares its first two bytes with the given address. An empty
        /// list gives false.
        /// </summary>
        protected bool CheckForMyAdapter(string parIpAddress)
        {
            for (int nr = 0; nr < listAdapterIpAddress.Count; nr++)
            {
                if (listAdapterIpAddress[nr].IfMyAdapter(parIpAddress))
                {
                    return true;
                }
            }
            return false;


        }
        #endregion
    }
    #endregion

    #region DaliUnitCenter
    /// <summary>
    /// 
    /// </summary>
    public class DaliUnitCenter
    {
        #region daliUnitContainer
        /// <summary>
        /// 
        /// </summary>
        public static DaliUnitContainer daliUnitContainer = new DaliUnitContainer();
        #endregion

        #region ReadDevices
        /// <summary>
        /// 
        /// </summary>
        /// <param name="parDeviceToScan"></param>
        public static void ReadDevices(DaliCommunication.Adapter.AdapterDevice parDeviceToScan, bool enableLan, bool connectVirtualUnits, bool autoOpenAdapter, TypeFilterDaliPro parFilterDaliPro)
        {
            // Each ReadDevices overload forwards to the shared container and fills in defaults.
            // This one passes every option through unchanged.
            daliUnitContainer.ReadDevices(parDeviceToScan, enableLan, connectVirtualUnits, autoOpenAdapter, parFilterDaliPro);
        }
        public static void ReadDevices(DaliCommunication.Adapter.AdapterDevice parDeviceToScan, bool enableLan, bool connectVirtualUnits, bool autoOpenAdapter)
        {
            // Same as the full form but with no DaliPro filter, so no Con4-driven USB scan or Iot2
            // mDNS search.
            daliUnitContainer.ReadDevices(parDeviceToScan, enableLan, connectVirtualUnits, autoOpenAdapter, TypeFilterDaliPro.None);
        }
        public static void ReadDevices(DaliCommunication.Adapter.AdapterDevice parDeviceToScan, bool enableLan)
        {
            daliUnitContainer.ReadDevices(parDeviceToScan, enableLan);
        }
        public static void ReadDevices(DaliCommunication.Adapter.AdapterDevice parDeviceToScan)
        {
            // USB-only scan: LAN stays disabled and the container's short overload supplies the
            // remaining defaults.
            daliUnitContainer.ReadDevices(parDeviceToScan, false);
        }
        #endregion

        #region ReadDeviceByIpAddress
        public static void ReadDeviceByIpAddress(string parIpAddress)
        {
            daliUnitContainer.ReadDeviceByIpAddress(parIpAddress);
        }
        #endregion

        #region Terminate
        /// <summary>
        /// 
        /// </summary>
        public static void Terminate()
        {
            // Terminates all units, then stops the UDP server if one was ever created. The
            // container is kept and can be scanned again.
            daliUnitContainer.Terminate();

            if (udp != null)
            {
                udp.Terminate();
            }
        }
        #endregion

        #region RemoveAll
        /// <summary>
        /// 
        /// </summary>
        public static void RemoveAll()
        {
            // Terminates all units and then empties the underlying list directly, not through
            // Delete.
            daliUnitContainer.Terminate();

            if (daliUnitContainer.container != null)
            {
                daliUnitContainer.container.Clear();
            }
        }
        #endregion

        #region UDP
        /// <summary>
        /// 
        /// </summary>
        private static DaliUnitCenterUdp udp = null;

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static DaliUnitCenterUdp GetUdp()
        {
            // Creates the shared DaliUnitCenterUdp on first use and returns that same instance
            // afterwards. SearchLanDevices reaches the UDP server through it.
            if (udp == null)
            {
                udp = new DaliUnitCenterUdp();
            }
            return udp;
        }
        #endregion

        #region WriteXml
        /// <summary>
        /// Forwards to the container: a null unit writes all units, otherwise only that one.
        /// </summary>
        public static void WriteXml(Common.XmlWriter writer, DaliUnit_Base daliUnit)
        {
            daliUnitContainer.WriteXml(writer, daliUnit);
        }
        #endregion

        #region Syrovio-Dateiformat-Callbacks
        /// <summary>
        /// Schreibt die eigenen XML-Daten in die SYROVIO - XML-Datei.
        /// </summary>
        /// <param name="writer">das Schreibobjekt</param>
        /// <param name="parInfo">die Information mit der ausgewählten DaliUnit oder null</param>
        public static void WriteSyrovioXml(Common.XmlWriter writer, Common.XmlFileItemWrite parInfo)
        {
            // Callback for writing the shared file format. Data is used as the unit to write when
            // it is a DaliUnit_Base, otherwise the whole container is written. Any exception ends
            // the call quietly.
            try
            {
                DaliUnit_Base daliUnit = null;

                if (parInfo.Data != null)
                {
                    daliUnit = parInfo.Data as DaliUnit_Base;
                }
                daliUnitContainer.WriteXml(writer, daliUnit);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Liest die eigenen XML-Daten aus der aktuell zu bearbeitenden Datei aus.
        /// </summary>
        /// <param name="reader">das Readerobjekt</param>
        /// <param name="parInfo">die Information mit dem Dateinamen</param>
        public static void ReadSyrovioXml(Common.XmlReader reader, Common.XmlFileItemRead parInfo)
        {
            // Callback for reading the shared file format. Data is used as the file name when it
            // is a string; any other object gives null. Any exception ends the call quietly.
            try
            {
                string fileName = "";
                if (parInfo.Data != null)
                {
                    fileName = parInfo.Data as string;
                }
                daliUnitContainer.ReadFile(reader, fileName);
            }
            catch
            {

            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// 
        /// </summary>
        public DaliUnitCenter()
        {
        }
        #endregion

        #region ReadFile
        /// <summary>
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ReadFile(string fileName)
        {
            return (true);
        }
        #endregion
    }
    #endregion

    #region DaliUnit_Helper
    /// <summary>
    /// 
    /// </summary>
    public static class DaliUnit_Helper
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="unitType"></param>
        /// <param name="parGtin"></param>
        /// <returns></returns>
        public static DaliUnit_Base CreateDaliUnit(DaliUnit_Base.Unit_Type unitType, string parGtin)
        {
            // Both Magic types create a Magic unit. The three Professional-family types create the
            // 2P class for four listed GTINs and the 4P_4R class for any other GTIN, null
            // included. Other types return null. Each created unit gets a new GUID.
            DaliUnit_Base daliUnit = null;

            switch (unitType)
            {
                case DaliUnit_Base.Unit_Type.CnDaliMagic:
                case DaliUnit_Base.Unit_Type.Magic:
                    daliUnit = new CytaVik.Magic.DaliUnit_Magic();
                    break;
                case DaliUnit_Base.Unit_Type.CnDaliProCont4Solrodor:
                case DaliUnit_Base.Unit_Type.CnDaliProCont4Rtc:
                case DaliUnit_Base.Unit_Type.Professional:
                    if (parGtin == "4062172114189" || parGtin == "4052899627079" || parGtin == "4058075841888" || parGtin == "6977078993692")
                    {
                        daliUnit = new CytaVik.Professional.DaliUnit_Professional_2P();
                    }
                    else
                    {
                        daliUnit = new CytaVik.Professional.DaliUnit_Professional_4P_4R();
                    }
                    break;
            }

            if (daliUnit != null)
            {
                System.Guid guid = System.Guid.NewGuid();
                daliUnit.guid.ValidText = guid.ToString();
            }

            return daliUnit;
        }
    }
    #endregion

    #region DaliUnitCenterUdp
    /// <summary>
    /// Owns one UdpServer, created lazily by whichever method needs it first. It sends to a given
    /// address or, by default, to the multicast group on the default port.
    /// </summary>
    public class DaliUnitCenterUdp
    {
        /// <summary>
        /// Default port the UDP server is created with, also the default destination port for
        /// SendText and SendTextWithOwnName.
        /// </summary>
        public const UInt16 conUdpPort = 3416;
        public const string conMulticastIpAddress = "224.1.1.1";

        /// <summary>
        /// Copies of the defaults. The SendText and SendTextWithOwnName overloads without an
        /// address use these values.
        /// </summary>
        private UInt16 udpPort = conUdpPort;
        private string multicastIpAddress = conMulticastIpAddress;

        /// <summary>
        /// Single server shared by sending, receiving and the LAN search. GetUdpServer,
        /// SendByteArray, SendTextWithOwnName and AddReceiver create it if needed.
        /// </summary>
        private UdpServer udpServer;

        public UInt16 UdpPort
        {
            get
            {
                return udpPort;
            }
        }

        /// <summary>
        /// Stops the server if it exists. The instance stays set, so GetUdpServer starts it again
        /// later.
        /// </summary>
        public void Terminate()
        {
            if (udpServer != null)
            {
                udpServer.Stop();
            }
        }

        /// <summary>
        /// Starts the server on its default port if it is not open. If that fails, it tries ports
        /// 6825 through 6839 in turn and stops at the first that starts. If all fail, the server is
        /// returned still closed, and SearchLanDevices checks its error code.
        /// </summary>
        public UdpServer GetUdpServer()
        {
            if (udpServer == null)
            {
                udpServer = new UdpServer(udpPort);
            }
            if (!udpServer.IsOpen)
            {
                if (udpServer.Start() == false)
                {
                    for (int tempTcpPort = 6825; tempTcpPort < 6840; tempTcpPort++)
                    {
                        if (udpServer.Start(tempTcpPort))
                        {
                            break;
                        }
                    }
                }
            }
            return udpServer;
        }

        /// <summary>
        /// Creates the server if needed but does not start it. Null data returns false without
        /// sending.
        /// </summary>
        public bool SendByteArray(byte[] parData, string parIpAddress, UInt16 parIpPort)
        {
            if (udpServer == null)
            {
                udpServer = new UdpServer(udpPort);
            }

            if (parData != null)
            {
                return udpServer.Send(parData, parIpAddress, parIpPort);
            }
            return false;
        }

        /// <summary>
        /// Converts the text with Common.Binary.StringToBinary and sends it as bytes.
        /// </summary>
        public bool SendText(string text, string parIpAddress, UInt16 parIpPort)
        {
            byte[] data = Common.Binary.StringToBinary(text);

            return SendByteArray(data, parIpAddress, parIpPort);
        }
        /// <summary>
        /// Sends to the multicast address on the configured port.
        /// </summary>
        public bool SendText(string parText)
        {
            return SendText(parText, multicastIpAddress, udpPort);
        }

        /// <summary>
        /// Puts this machine's host name and a space in front of the text and writes the result
        /// back through ref. For example, "SCAN" on host "PC1" becomes "PC1 SCAN". It then sends
        /// the bytes.
        /// </summary>
        public bool SendTextWithOwnName(ref string text, string parIpAddress, UInt16 parIpPort)
        {
            string myHostName = System.Net.Dns.GetHostName();
            text = myHostName + " " + text;             // Mit dem Computernamen

            byte[] data = Common.Binary.StringToBinary(text);

            return SendByteArray(data, parIpAddress, parIpPort);
        }

        /// <summary>
        /// Multicast form of the host-name-prefixed send, using the default address and port.
        /// </summary>
        public bool SendTextWithOwnName(ref string parText)
        {
            return SendTextWithOwnName(ref parText, multicastIpAddress, udpPort);
        }

        /// <summary>
        /// Leaves the prefixing and sending, together with the connection address, to the server's
        /// own SendTextWithOwnName.
        /// </summary>
        public bool SendTextWithOwnName(uint parConnectionIpAddress, ref string parText, string parIpAddress, int parIpPort)
        {
            if (udpServer == null)
            {
                udpServer = new UdpServer(udpPort);
            }
            return udpServer.SendTextWithOwnName(parConnectionIpAddress, ref parText, parIpAddress, parIpPort);
        }
        /// <summary>
        /// Subscribes the handler before starting the server, so no packet arrives while nobody is
        /// subscribed. This start tries only the default port, without GetUdpServer's fallback
        /// ports.
        /// </summary>
        public void AddReceiver(UdpReceiveEventHandler dlgReceiveEventHandler)
        {
            if (udpServer == null)
            {
                udpServer = new UdpServer(udpPort);
            }

            udpServer.OnUdpReceiveEventHandler += dlgReceiveEventHandler;

            if (!udpServer.IsOpen)
            {
                udpServer.Start();
            }
        }
        /// <summary>
        /// Unsubscribes the handler if a server exists; it never creates or stops one.
        /// </summary>
        public void RemoveReceiver(UdpReceiveEventHandler dlgReceiveEventHandler)
        {
            if (udpServer != null)
            {
                udpServer.OnUdpReceiveEventHandler -= dlgReceiveEventHandler;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public List<uint> GetOwnIpAddressAsHexNumber()
        {
            // Converts each IPv4 address of the host name's DNS entry with
            // StringUtil.StringToIpAddressNumber. With no IPv4 address, the result is null, not an
            // empty list.
            List<uint> result = null;

            string myHostName = System.Net.Dns.GetHostName();
            IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(myHostName);

            foreach (IPAddress addr in ipEntry.AddressList)
            {
                //IPv4 Addresses
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    string ipAddressString = addr.ToString();

                    if (result == null)
                    {
                        result = new List<uint>();
                    }

                    uint ipAddressNumber = Common.StringUtil.StringToIpAddressNumber(ipAddressString);
                    result.Add(ipAddressNumber);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the host's IPv4 addresses as text. With no IPv4 address, the result is null,
        /// not an empty container.
        /// </summary>
        public StringContainer GetOwnIpAddressAsString()
        {
            StringContainer stringContainer = null;

            string myHostName = System.Net.Dns.GetHostName();
            IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(myHostName);

            foreach (IPAddress addr in ipEntry.AddressList)
            {
                //IPv4 Addresses
                if (addr.AddressFamily == AddressFamily.InterNetwork)
                {
                    if (stringContainer == null)
                    {
                        stringContainer = new StringContainer();
                    }
                    stringContainer.Add(addr.ToString());
                }
            }

            return stringContainer;
        }
    }
    #endregion
}
