/*
 * Keeps the list of known control devices and turns incoming text messages into updates of those
 * devices and into reply requests. SetMessage cuts the command word off the message and dispatches
 * it to a handler. The discovery handler adds or refreshes a device and can start a configuration
 * read. The read proceeds as a chain of chunk requests: each chunk handler asks for the next
 * offset until the device record reports completion, then answers with an Update or AddIp message.
 * These handlers reply by setting fields on the passed MessageData (Answer, NoMulticast,
 * TimeOutSendRepeat, DataChanged) instead of sending anything themselves. Feedback and query
 * answers are filtered by repeat number, then passed to one direct delegate and to the per-view
 * delegates kept in _feedbackList; other members merge containers, serialize to XML, look devices
 * up and combine per-device queries.
 */
namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    #region Using Directives

    using Syrovio.DaliProControl.RemoteLibrary.Communication;
    using Syrovio.DaliProControl.RemoteLibrary.Util;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;
    using System.Threading.Tasks;
    using System.Security.Cryptography.X509Certificates;

    #endregion Using Directives

    /// <summary>
    /// Devices are keyed by Gtin plus Serial when discovered or merged, but messages are routed to
    /// them by Name (SourceDeviceName). For that reason the configuration read in FunctionExist is
    /// only started when CheckForDuplicateName finds no other device with the same name.
    /// </summary>
    public class ControlDeviceDataContainer
    {
        #region 0: Constants

        /// <summary>
        /// Command words matched in the SetMessage switch; string switches in C# compare ordinally,
        /// so case must match exactly.
        /// </summary>
        private const string ConFunctionExist            = "exist";
        private const string ConFunctionSetInfo          = "xml";
        /// <summary>
        /// "cml" answers carry binary configuration chunks, requested with GetCml; "gml" answers
        /// carry binary unit-data chunks, requested with GetGml.
        /// </summary>
        private const string ConFunctionSetInfoBinary    = "cml";
        private const string ConFunctionSetUnitBinary    = "gml";
        private const string ConFunctionFeedback         = "feedback";
        private const string ConFunctionEvent            = "event";
        private const string ConFunctionValue            = "value";
        private const string ConFunctionAlternation      = "alternation";
        /// <summary>
        /// All four query status words are handled the same way, by FunctionSetQueryAnswer.
        /// </summary>
        private const string ConFunctionQResult          = "qresult";
        private const string ConFunctionQBlocked         = "qblocked";
        private const string ConFunctionQRunning         = "qrunning";
        private const string ConFunctionQError           = "qerror";
        
        /// <summary>
        /// Recognized in SetMessage only so that the message leaves the switch with no answer and
        /// no state change.
        /// </summary>
        private const string ConPingPong = "pingpong";
        #endregion 0: Constants

        #region 1: Constructor

        public ControlDeviceDataContainer()
        {
        }

        #endregion 1: Constructor

        #region 2: EventHandler
        /// <summary>
        /// Single direct-mode feedback delegate; SetFeedbackDelegation replaces it rather than
        /// combining. It is invoked before the per-view delegates in both the real and the demo
        /// feedback paths.
        /// </summary>
        private FeedbackEventHandler            _dlgOnFeedback;
        /// <summary>
        /// Target of DlgConnectionLost. Devices are registered with that wrapper method, not with
        /// this field, so replacing the handler later through SetConnectionLostEventHandler also
        /// applies to devices registered earlier.
        /// </summary>
        private ConnectionLostEventHandler      _dlgConnectionLost;

        /// <summary>
        /// Signature used for device property query results; DlgDevicePropertyReceive passes each
        /// result to both the single delegate and the multicast event.
        /// </summary>
        public delegate void DevicePropertyReceiveEventHandler(DateTime parTime, UnitItem parUnitItem, DeviceProperty parDeviceProperty, bool parOk, double parValue, string parValueString, int parErrorId, string parErrorText);
        #endregion 2: EventHandler

        #region 3: Properties


        
        /// <summary>
        /// Counts raw list entries; several readers below skip null entries, so Count can exceed
        /// the number of usable devices.
        /// </summary>
        public int Count                        { get { return _list.Count; } }

        #endregion 3: Properties

        #region 4: Attributes

        /// <summary>
        /// List order matters: every lookup returns the first match, and GetUnitItemByIndex treats
        /// the devices' unit items as one flat sequence in this order.
        /// </summary>
        private readonly List<ControlDeviceData> _list = new List<ControlDeviceData>();
        /// <summary>
        /// Per-view feedback registrations; AddViewForFeedback replaces the delegate of an existing
        /// title, so entries added through it have distinct ViewTitle values.
        /// </summary>
        private readonly List<TypeVewFeedback>  _feedbackList  = new List<TypeVewFeedback>();
        /// <summary>
        /// Only stored and returned by FlagVirtualWiring; nothing in this class reads it.
        /// </summary>
        private bool                            _flagVirtualWiring;
        #endregion 4: Attributes

        #region 5: Events
        /// <summary>
        /// Backing delegate for OnInfoTextEventHandler; the handlers raise progress texts through
        /// it, such as "Device found &lt;serial&gt;" and "Ok", checking for null before each call.
        /// </summary>
        private event InfoTextEventHandler _onInfoTextEventHandler;
        public event InfoTextEventHandler OnInfoTextEventHandler
        {
            add
            {
                _onInfoTextEventHandler += value;
            }
            remove
            {
                _onInfoTextEventHandler -= value;
            }
        }
        #endregion 5: Events

        #region 6: Methods 


        /// <summary>
        /// Plain accessor pair over _flagVirtualWiring with no side effects.
        /// </summary>
        public bool FlagVirtualWiring
        {
            get
            {
                return _flagVirtualWiring;
            }
            set
            {
                _flagVirtualWiring = value;
            }
        }
        /// <summary>
        /// Empties both the device list and the view registrations but leaves the delegates and any
        /// open TCP connections alone; CloseTcpConnection is the path that closes connections
        /// before clearing.
        /// </summary>
        public void Clear()
        {
            _list.Clear();
            _feedbackList.Clear();
        }
        /// <summary>
        /// Appends as given, with no null or duplicate-key check, so a second device with the same
        /// Gtin and Serial would shadow nothing; lookups still return the earlier one.
        /// </summary>
        public void AddDevice(ControlDeviceData device)
        {
            _list.Add(device);
        }
        /// <summary>
        /// creates demo data for testing the DPADVISOARY* user interface
        /// </summary>
        /// <param name="parInstanceCount">count of openend Desktop Applications</param>
        public void MakeDemoDaten(byte parInstanceCount)
        {
            // A byte counter limits this to 255 devices. For parInstanceCount 3 it appends
            // DemoData_0, DemoData_1 and DemoData_2 with serials 40000, 40001 and 40002, after
            // whatever the list already holds.
            for (byte i = 0; i < parInstanceCount; i++)
            {
                string name = "DemoData_" + i.ToString();
                string serial = (40000 + i).ToString();

                ControlDeviceData controlDeviceData = new ControlDeviceData();
                controlDeviceData.MakeDemoDaten(name, serial, i);

                _list.Add(controlDeviceData);
            }
        }
        /// <summary>
        /// writes feedback values to all virtual instances by button and view
        /// </summary>
        /// <param name="parValue">value</param>
        /// <param name="parItemDataType">Parameter ItemDataType</param>
        /// <param name="parLabel">Label</param>
        /// <param name="parChannel">Channel</param>
        /// <param name="parView">View</param>
        public void DemoModeSimulateFeedback(int parValue, ItemDataType parItemDataType, string parLabel, int parChannel, string parView)
        {
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                if (controlDeviceData != null)
                {
                    // Starts at -1 and may be set by the device through the ref argument; the
                    // value reached is what both feedback paths receive.
                    int parAlternation = -1;
                    ControlItem controlItem = controlDeviceData.DemoModeSimulateFeedback(parValue, ref parAlternation, parItemDataType, parLabel, parChannel, parView);
                    if (controlItem != null)
                    {
                        // Exceptions from the direct delegate are swallowed so the view delegates
                        // below still run; those view delegates are not guarded.
                        try
                        {
                            if (_dlgOnFeedback != null)
                            {
                                _dlgOnFeedback(controlDeviceData, controlItem, parChannel, parAlternation);
                            }
                        }
                        catch
                        {
                        }
                        // Here the view comes from parView, while the real feedback path matches
                        // on the view of the returned ControlItem.
                        foreach (TypeVewFeedback typeVewFeedback in _feedbackList.Where(typeVewFeedback => typeVewFeedback.ViewTitle == parView))
                        {
                            if (typeVewFeedback.DlgFeedback != null)
                            {
                                typeVewFeedback.DlgFeedback(controlDeviceData, controlItem, parChannel, parAlternation);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Merge data from other DataContainer
        /// for example PeerToPeer or OnTheFly
        /// configuration merge to main program
        /// </summary>
        /// <param name="parControlDeviceDataContainer">other ControlDeviceDataContainer</param>
        /// <returns>Flag for ResetRestart</returns>
        public bool Merge(ControlDeviceDataContainer parControlDeviceDataContainer)
        {
            // Set to true whenever a device is added, removed, or reports a change from its own
            // Merge.
            bool bRaturn = false;
            // Marks every existing entry; any entry still marked after the slave pass is removed.
            // For example, with this list {A, B} and the other {B, C}: B is merged, C is appended,
            // A is removed, and the result is true. A matched master survives only if its
            // FlagMerge is cleared during master.Merge(slave).
            for (int masterIndex = 0; masterIndex < Count; masterIndex++)
            {
                _list[masterIndex].FlagMerge = true;
            }

            for (int slaveIndex = 0; slaveIndex < parControlDeviceDataContainer.Count; slaveIndex++)
            {
                ControlDeviceData slave = parControlDeviceDataContainer._list[slaveIndex];
                // The search covers entries appended earlier in this same loop, so two slaves with
                // the same Gtin and Serial result in the second being merged into the first one
                // appended.
                ControlDeviceData master = GetControlDeviceData(slave.Gtin, slave.Serial);
                if (master != null)
                {
                    bRaturn |= master.Merge(slave);
                }
                else
                {
                    // The slave object itself is appended, so both containers then refer to the
                    // same ControlDeviceData instance.
                    _list.Add(slave);
                    bRaturn = true;
                }
            }

            // Walks backwards so RemoveAt never shifts an entry that is still to be visited.
            // Appended slave objects are checked too and stay only if their own FlagMerge is
            // false.
            for (int masterIndex = Count - 1; masterIndex >= 0; masterIndex--)
            {
                if (_list[masterIndex].FlagMerge)
                {
                    _list.RemoveAt(masterIndex);
                    bRaturn = true;
                }
            }

            return bRaturn;
        }
        /// <summary>
        /// A null server is ignored. Otherwise the calls run in a fixed order: SuppressUsingAll
        /// first, then one SuppressUsingExeption per non-null device with its ConnectionIpAddress
        /// (repeated addresses are passed once per device), and SuppressUsingCheck last.
        /// </summary>
        public void ManageSupressUsing(UdpServer parUdpServer)
        {
            if (parUdpServer == null)
            {
                return;
            }
            parUdpServer.SuppressUsingAll();

            foreach (ControlDeviceData controlDeviceData in _list.Where(controlDeviceData => controlDeviceData != null))
            {
                parUdpServer.SuppressUsingExeption(controlDeviceData.ConnectionIpAddress);
            }
            parUdpServer.SuppressUsingCheck();
        }
        public ControlDeviceData MakeDevice(string parName)
        {
            // Appended without a duplicate-name check; callers can use CheckForDuplicateName
            // afterwards.
            ControlDeviceData controlDeviceData = new ControlDeviceData(parName);
            _list.Add(controlDeviceData);
            return controlDeviceData;
        }
        /// <summary>
        /// get controlDeviceDataContainer data by Gtin,Serial
        /// </summary>
        /// <param name="parGtin">Gtin of device</param>
        /// <param name="parSerial">Serial of device</param>
        /// <returns>filled controlDeviceDataContainer data</returns>
        public ControlDeviceData GetControlDeviceData(string parGtin, string parSerial)
        {
            // First non-null entry whose Gtin and Serial both equal the arguments, by ordinal
            // string equality; null if none. FunctionExist passes the Gtin in its decimal form, so
            // stored Gtins must use that form to match.
            return _list.Where(controlDeviceData => controlDeviceData != null)
                .FirstOrDefault(controlDeviceData => controlDeviceData.Gtin == parGtin && controlDeviceData.Serial == parSerial);
        }
        /// <summary>
        /// get controlDeviceDataContainer data by Gtin,Serial,ipadresse
        /// </summary>
        /// <param name="parGtin">Gtin of device</param>
        /// <param name="parSerial">Serial of device</param>
        /// <param name="parIpAddress">ipadress of device</param>
        /// <returns>filled controlDeviceDataContainer data</returns>
        public ControlDeviceData GetControlDeviceData(string parGtin, string parSerial, string parIpAddress)
        {
            // Matches on IpAddress, the device's own address, not on ConnectionIpAddress, the
            // local address it was seen on. Reading each entry inside a try makes a failed index
            // read skip that entry instead of aborting the search.
            for (int index = 0; index < _list.Count; index++)
            {
                ControlDeviceData controlDeviceData = null;
                try
                {
                    controlDeviceData = _list[index];
                }
                catch
                {
                }
                if (controlDeviceData != null)
                {
                    if (controlDeviceData.Gtin == parGtin && controlDeviceData.Serial == parSerial && controlDeviceData.IpAddress == parIpAddress)
                    {
                        return controlDeviceData;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// get controlDeviceDataContainer data by ipadress
        /// </summary>
        /// <param name="parIpAddress">ipadress of device</param>
        /// <returns>filled controlDeviceDataContainer data</returns>
        public ControlDeviceData GetControlDeviceDataByIpAddress(string parIpAddress)
        {
            // First non-null entry with that IpAddress; with several devices behind one address
            // only the earliest in the list is returned.
            return _list.Where(controlDeviceData => controlDeviceData != null)
                .FirstOrDefault(controlDeviceData => controlDeviceData.IpAddress == parIpAddress);
        }
        /// <summary>
        /// get controlDeviceDataContainer data by Name
        /// </summary>
        /// <param name="parName">Name of device</param>
        /// <returns>filled controlDeviceDataContainer data</returns>
        public ControlDeviceData GetControlDeviceData(string parName)
        {
            // Case-sensitive name match. This is the lookup that all message handlers use to route
            // by SourceDeviceName. GetUnitItemByTitle and TriggerQueryDeviceProperty instead
            // compare names ignoring case.
            return _list.Where(controlDeviceData => controlDeviceData != null)
                .FirstOrDefault(controlDeviceData => controlDeviceData.Name == parName);
        }
        /// <summary>
        /// get controlDeviceDataContainer data by listfield
        /// </summary>
        /// <param name="parIndex">listfield of container</param>
        /// <returns>filled controlDeviceDataContainer data</returns>
        public ControlDeviceData GetControlDeviceData(int parIndex)
        {
            // Out-of-range indexes, negative ones included, give null instead of throwing.
            if (parIndex >= 0 && parIndex < _list.Count)
            {
                return _list[parIndex];
            }
            return null;
        }
        /// <summary>
        /// Checks if a ControldeviceData have the same Name in the Container
        /// </summary>
        /// <param name="parControlDeviceData">ControldeviceData</param>
        /// <returns>bool</returns>
        public bool CheckForDuplicateName(ControlDeviceData parControlDeviceData)
        {
            // A null argument gives false. The argument is skipped by reference, so it is not
            // counted as its own duplicate even when it is in the list. For example, with X and Y
            // both named "A", checking X returns true, while checking X alone in the list returns
            // false.
            if (parControlDeviceData != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (!ReferenceEquals(_list[i], parControlDeviceData))
                    {
                        if (_list[i].Name == parControlDeviceData.Name)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region 6.1: write/read Configuration
        public void WriteToXml(XmlWriter parXml)
        {
            // Every device, in list order, is written inside one CDDL element, each passing true
            // to its own WriteToXml.
            parXml.WriteStartElement("CDDL");
            foreach (ControlDeviceData item in _list)
            {
                item.WriteToXml(parXml, true);
            }
            parXml.WriteEndElement();
        }

        public void ReadXml(XmlReader parXml)
        {
            // An empty <CDDL/> element ends reading at once, and the reader is left where it is.
            // The list is appended to, not cleared, so reading twice duplicates the devices.
            bool isEnded = parXml.IsEmptyElement;

            while (!isEnded)
            {
                isEnded = !parXml.Read();
                if (!isEnded)
                {
                    try
                    {
                        switch (parXml.NodeType)
                        {
                            case XmlNodeType.Element:
                                if (parXml.Name == "CDD")
                                {
                                    // The device is added before it reads itself. If its ReadXml
                                    // throws, the catch below keeps the partly filled entry and
                                    // reading continues with the next node.
                                    ControlDeviceData cdd = new ControlDeviceData();
                                    _list.Add(cdd);
                                    cdd.ReadXml(parXml);
                                }
                                break;

                            case XmlNodeType.EndElement:
                                // Reading ends at the end of input or at the CDDL end element seen
                                // at this level.
                                if (parXml.Name == "CDDL")
                                {
                                    isEnded = true;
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
        #endregion 6.1: write/read Configuration

        #region 6.2: SetMessage

        /// <summary>
        /// parceing relevant Command and genereate Answer
        /// </summary>
        /// <param name="parMessage">MessageData incoming message and part of Answer</param>
        public void SetMessage(MessageData parMessage)
        {
            // A null message or empty text is dropped before any parsing, so no answer is set.
            if (parMessage != null)
            {
                if (String.IsNullOrEmpty(parMessage.Text))
                {
                    return;
                }
            }
            else
            {
                return;
            }
            //  get Name (if from UDP or from FMW command the name is inside the ipaddress string
            parMessage.StringSpaceCutAndAnaysingForNames();

            // When no command can be cut off, the message is ignored. Otherwise the handlers go on
            // taking their parameters from the remaining text with StringSpaceCut, in the order
            // the command defines.
            if (!parMessage.StringSpaceCutCommand())
            {
                return;
            }
            string command = parMessage.Command;

            // Unknown commands fall through the switch with no answer and no state change.
            switch (command)
            {
                case ConFunctionExist:
                    //  command = ConFunctionExist
                    //  Device found answer
                    FunctionExist(parMessage);
                    break;
                case ConFunctionSetInfo:

                    //  command = ConFunctionSetInfo
                    if ((parMessage.MessageFlags & TypeMessageFlags.NoConfigurationData) != 0)
                    {
                        break;
                    }
                    FunctionSetInfo(parMessage);
                    break;
                case ConFunctionSetInfoBinary:
                    //  command = ConFunctionSetInfoBinary
                    if ((parMessage.MessageFlags & TypeMessageFlags.NoConfigurationData) != 0)
                    {
                        break;
                    }

                    FunctionSetInfoBinary(parMessage);
                    break;
                case ConFunctionSetUnitBinary:

                    //  command = ConFunctionSetUnitBinary
                    if ((parMessage.MessageFlags & TypeMessageFlags.UnitData) != TypeMessageFlags.UnitData)
                    {
                        break;
                    }
                    FunctionSetInfoUnitBinary(parMessage);
                    break;
                case ConFunctionFeedback:
                    //  command = ConFunctionFeedback
                    //  receive a feedback from device
                    FunctionSetFeedback(parMessage);
                    break;
                case ConFunctionEvent:
                case ConFunctionValue:
                    //  command = Event Value
                    FunctionSetFeedback(parMessage);
                    break;
                case ConFunctionAlternation:
                    // Only marks the message; no device is looked up and no answer is produced.
                    parMessage.Alternation = true;
                    break;

                case ConPingPong:
                    break;

                case ConFunctionQResult:
                case ConFunctionQBlocked:
                case ConFunctionQRunning:
                case ConFunctionQError:
                    FunctionSetQueryAnswer(parMessage);
                    break;
            }
        }

        private void FunctionExist(MessageData parMessage)
        {
            // Fields arrive in a fixed order: Gtin in hex, serial, IP address in hex, TCP port,
            // UDP port, debug flag and firmware version. Only name and serial are required; the
            // others are checked where they are used.
            string name = parMessage.StringSpaceCut();
            string serial = parMessage.StringSpaceCut();
            string ipAdress = parMessage.StringSpaceCut();
            string tcpPort = parMessage.StringSpaceCut();
            string udpPort = parMessage.StringSpaceCut();
            string debugmode = parMessage.StringSpaceCut();
            string firmwareVersionText = parMessage.StringSpaceCut();
            if (name == null || serial == null || name == string.Empty || serial == string.Empty)
            {
                // wrong call
                return;
            }

            //translate Gtin from hex to string
            try
            {
                // Turns the hex Gtin into decimal text, for example "1A" becomes "26". If parsing
                // fails, including values too large for UInt64, the text is kept as received, and
                // lookups then use that form.
                name = UInt64.Parse(name, System.Globalization.NumberStyles.HexNumber).ToString();
            }
            catch
            {
            }

            #region convert ipadress for parameter check
            uint ipAddressNumeric = StringHelper.HexStringToUInt32(ipAdress);
            if (!parMessage.CheckIpAddressCompatible(ipAddressNumeric))
            {
                return;
            }
            byte[] numberdAddress = new byte[4];
            numberdAddress[0] = (byte)((ipAddressNumeric & 0xFF000000) >> 24);
            numberdAddress[1] = (byte)((ipAddressNumeric & 0x00FF0000) >> 16);
            numberdAddress[2] = (byte)((ipAddressNumeric & 0x0000FF00) >> 8);
            numberdAddress[3] = (byte)(ipAddressNumeric & 0x000000FF);
            string compilerIpAdress = numberdAddress[0] + "." + numberdAddress[1] + "." + numberdAddress[2] + "." + numberdAddress[3];
            #endregion convert ipadress for parameter check

            // Only a new device takes the address, ports, multicast setting and connection address
            // from this message. A known device just has its name refreshed from SourceDeviceName,
            // so a changed IP or port is not applied here.
            ControlDeviceData controlDeviceData = GetControlDeviceData(name, serial);
            if (controlDeviceData == null)
            {
                controlDeviceData = new ControlDeviceData(parMessage.SourceDeviceName, name, serial);
                controlDeviceData.IpAddress = compilerIpAdress;
                // Ports are parsed as 32-bit hex and cut to 16 bits: "1F90" gives 8080, and
                // "10050" keeps only its low 16 bits, 80.
                controlDeviceData.IpPortTcp = (ushort)StringHelper.HexStringToUInt32(tcpPort);
                controlDeviceData.IpPortUdp = (ushort)StringHelper.HexStringToUInt32(udpPort);
                controlDeviceData.UseMulticast = parMessage.UseMulticast;
                controlDeviceData.ConnectionIpAddress = parMessage.OwnIpAddressNumber;
                _list.Add(controlDeviceData);
            }
            else
            {
                if (controlDeviceData.Name != parMessage.SourceDeviceName)
                {
                    controlDeviceData.Name = parMessage.SourceDeviceName;
                }
            }
            // Only the exact text "1" turns debug mode on; anything else, a missing field
            // included, turns it off.
            if (debugmode != null && debugmode == "1")
            {
                controlDeviceData.DebugMode = true;
            }
            else
            {
                controlDeviceData.DebugMode = false;
            }
            if (!string.IsNullOrEmpty(firmwareVersionText))
            {
                // Packed as major byte, minor byte and 16-bit build: "0102000A" gives A = 1, B =
                // 2, C = 10 and the text "1.2.10".
                uint firmwareVersionNumeric = StringHelper.HexStringToUInt32(firmwareVersionText);
                byte A = (byte)((firmwareVersionNumeric & 0xFF000000) >> 24);
                byte B = (byte)((firmwareVersionNumeric & 0x00FF0000) >> 16);
                ushort C = (ushort)(firmwareVersionNumeric & 0x0000FFFF);
                string firmwareVersion = A + "." + B + "." + C;
                controlDeviceData.FirmwareVersion = firmwareVersion;
            }
            if (_onInfoTextEventHandler != null)
            {
                _onInfoTextEventHandler("Device found " + serial);
            }
            // Without NoConfigurationData a configuration read may start; with it, the else branch
            // only sets DataChanged.
            if ((parMessage.MessageFlags & TypeMessageFlags.NoConfigurationData) == 0)
            {
                if ((parMessage.MessageFlags & TypeMessageFlags.InfoIsDeviceFount) != 0)
                {
                    parMessage.DataChanged = true;
                }

                #region get Configuration From Device Data
                if (parMessage.DeviceName != null)
                {
                    // A read starts only if the message carries a DeviceName, no other entry has
                    // the same name, and the device is neither already reading (InWork) nor
                    // already read (ReadOk). Repeated announcements therefore do not restart a
                    // read that is running or finished.
                    if (!CheckForDuplicateName(controlDeviceData))
                    {
                        if (_onInfoTextEventHandler != null)
                        {
                            _onInfoTextEventHandler("Konfiguration lesen...");
                        }
                        if (!controlDeviceData.InWork && !controlDeviceData.ReadOk)
                        {
                            // Asks for the binary configuration from offset 0 and arms the repeat
                            // handling with the same text. InWork blocks new requests until a
                            // chunk handler clears it, and ReadTimeOutCount starts again at zero.
                            string answerText = parMessage.DeviceName + " GetCml 0 " + controlDeviceData.Name + parMessage.AddSenderData();
                            parMessage.Answer = answerText;
                            parMessage.TimeOutSendRepeat = controlDeviceData.MakeTimeOutHandling(answerText);
                            controlDeviceData.InWork = true;
                            controlDeviceData.ReadTimeOutCount = 0;
                            parMessage.NoMulticast = true;

                        }
                    }
                }
                #endregion get Configuration From Device Data
            }
            else
            {
                //  reset Timeout family
                parMessage.DataChanged = true;
            }
        }
        private void FunctionSetInfo(MessageData parMessage)
        {
            // Start offset and chunk length are hex fields; a missing or empty one drops the
            // message with no answer.
            string start = parMessage.StringSpaceCut();
            string length = parMessage.StringSpaceCut();
            if (start == null || length == null || start == string.Empty || length == string.Empty)
            {
                // wrong call
                return;
            }
            int intStart;
            int intLength;
            try
            {
                // Hex parsing accepts up to eight digits. Eight digits with the top bit set give a
                // negative value ("FFFFFFFF" is -1), and longer input throws, so the chunk is
                // dropped.
                intStart = int.Parse(start, System.Globalization.NumberStyles.HexNumber);
                intLength = int.Parse(length, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                // wrong parameter
                return;
            }

            //	Add data by previously deivce found
            ControlDeviceData controlDeviceData = GetControlDeviceData(parMessage.SourceDeviceName);
            // Chunks are routed by the sender's name, so a chunk from a name not yet in the list
            // is ignored.
            if (controlDeviceData != null)
            {
                bool flagContenuous = false;
                // The device record stores the chunk and returns true once the description is
                // complete; flagContenuous tells whether another chunk is expected.
                if (controlDeviceData.SetDecriptonText(intStart, intLength, parMessage.Text, ref flagContenuous))
                {
                    // Completion clears InWork and sets ReadOk, so FunctionExist will not start
                    // another read. From this point connection loss is reported through
                    // DlgConnectionLost.
                    controlDeviceData.InWork = false;
                    controlDeviceData.ReadOk = true;
                    parMessage.DataChanged = true;
                    controlDeviceData.SetConnectionLostEventHandler(DlgConnectionLost);
                    if (_onInfoTextEventHandler != null)
                    {
                        _onInfoTextEventHandler("Ok");
                    }

                    // With multicast only "<device> Update" is sent back; otherwise the answer is
                    // "<device> AddIp 1 <own address> <own port>" in hex, where port 50000, for
                    // example, is written "C350".
                    if (parMessage.UseMulticast)
                    {
                        parMessage.Answer = parMessage.DeviceName + " Update";
                    }
                    else
                    {
                        StringBuilder answer = new StringBuilder();
                        answer.Append(parMessage.DeviceName);
                        answer.Append(" AddIp 1 ");
                        answer.Append(parMessage.OwnIpAddressNumber.ToString("X"));
                        answer.Append(" ");
                        answer.Append(parMessage.OwnIpPort.ToString("X"));
                        parMessage.Answer = answer.ToString();
                    }

                    return;
                }
                // Neither complete nor continuing: no further request is sent, and InWork stays as
                // it was.
                if (!flagContenuous)
                {
                    return;
                }
                // A zero-length chunk would ask for the same offset again, so the chain stops
                // here.
                if (intLength == 0)
                {
                    return;
                }
                // The next request starts right after this chunk: start 0x200 with length 0x100
                // asks for "GetXml 300". This text path sets no TimeOutSendRepeat, unlike the
                // binary paths.
                intStart += intLength;
                parMessage.Answer = parMessage.DeviceName + " GetXml " + intStart.ToString("X") + " " +
                    controlDeviceData.Name + parMessage.AddSenderData();
                parMessage.NoMulticast = true;
            }
        }
        private void FunctionSetInfoBinary(MessageData parMessage)
        {
            string start = parMessage.StringSpaceCut();
            string length = parMessage.StringSpaceCut();
            if (start == null || length == null || start == string.Empty || length == string.Empty)
            {
                // wrong call
                return;
            }
            int intStart;
            int intLength;
            try
            {
                intStart = int.Parse(start, System.Globalization.NumberStyles.HexNumber);
                intLength = int.Parse(length, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                // wrong parameter
                return;
            }

            //	Add data by previously deivce found
            ControlDeviceData controlDeviceData = GetControlDeviceData(parMessage.SourceDeviceName);
            if (controlDeviceData != null)
            {
                bool flagContenuous = false;
                // Any pending repeat of the previous request is stopped first, whatever this chunk
                // turns out to contain.
                controlDeviceData.StopTimeOutHandling();
                if (controlDeviceData.SetDecriptonBinary(intStart, intLength, parMessage.BinaryData, ref flagContenuous))
                {
                    controlDeviceData.InWork = false;
                    controlDeviceData.ReadOk = true;
                    parMessage.DataChanged = true;
                    controlDeviceData.SetConnectionLostEventHandler(DlgConnectionLost);
                    if (_onInfoTextEventHandler != null)
                    {
                        _onInfoTextEventHandler("Ok");
                    }

                    if (parMessage.UseMulticast)
                    {
                        parMessage.Answer = parMessage.DeviceName + " Update";
                    }
                    else
                    {
                        StringBuilder answer = new StringBuilder();
                        answer.Append(parMessage.DeviceName);
                        answer.Append(" AddIp 1 ");
                        answer.Append(parMessage.OwnIpAddressNumber.ToString("X"));
                        answer.Append(" ");
                        answer.Append(parMessage.OwnIpPort.ToString("X"));
                        parMessage.Answer = answer.ToString();
                    }

                    // With UnitData requested, the Update/AddIp answer set just above is replaced
                    // by a request for unit data from offset 0, and InWork is set again for that
                    // second read.
                    if ((parMessage.MessageFlags & TypeMessageFlags.UnitData) == TypeMessageFlags.UnitData)
                    {
                        string answerText = parMessage.DeviceName + " GetGml 0 " + controlDeviceData.Name + parMessage.AddSenderData();
                        parMessage.Answer = answerText;
                        parMessage.TimeOutSendRepeat = controlDeviceData.MakeTimeOutHandling(answerText);
                        controlDeviceData.InWork = true;
                        controlDeviceData.ReadTimeOutCount = 0;
                        parMessage.NoMulticast = true;

                        return;
                    }

                }
                else
                {
                    // A zero-length chunk means the device has no data. The read counts as done
                    // without setting ReadOk, and execution continues with the checks below.
                    if (intLength == 0)
                    {
                        controlDeviceData.InWork = false;
                        parMessage.DataChanged = true;
                        if (_onInfoTextEventHandler != null)
                        {
                            _onInfoTextEventHandler("Ok (no Data)");
                        }
                    }
                    // The chain ends here. The unit-data read still starts if UnitData is set, so
                    // a device with an empty or failed configuration can still deliver units.
                    if (!flagContenuous)
                    {
                        if ((parMessage.MessageFlags & TypeMessageFlags.UnitData) == TypeMessageFlags.UnitData)
                        {
                            string answerText = parMessage.DeviceName + " GetGml 0 " + controlDeviceData.Name + parMessage.AddSenderData();
                            parMessage.Answer = answerText;
                            parMessage.TimeOutSendRepeat = controlDeviceData.MakeTimeOutHandling(answerText);
                            controlDeviceData.InWork = true;
                            controlDeviceData.ReadTimeOutCount = 0;
                            parMessage.NoMulticast = true;
                        }

                        return;
                    }
                    // Continuing with a zero length would repeat the same offset forever, so
                    // nothing is requested.
                    if (intLength == 0)
                    {
                        return;
                    }
                    // The next offset is start plus length: start 0 with length 0x400 asks for
                    // "GetCml 400", with repeat handling armed for that exact text.
                    intStart += intLength;
                    string answer = parMessage.DeviceName + " GetCml " + intStart.ToString("X") + " " +
                        controlDeviceData.Name + parMessage.AddSenderData();
                    parMessage.Answer = answer;
                    parMessage.TimeOutSendRepeat = controlDeviceData.MakeTimeOutHandling(answer);
                    parMessage.NoMulticast = true;
                }
            }
        }
        private void FunctionSetInfoUnitBinary(MessageData parMessage)
        {
            string start = parMessage.StringSpaceCut();
            string length = parMessage.StringSpaceCut();
            if (start == null || length == null || start == string.Empty || length == string.Empty)
            {
                // wrong call
                return;
            }
            int intStart;
            int intLength;
            try
            {
                intStart = int.Parse(start, System.Globalization.NumberStyles.HexNumber);
                intLength = int.Parse(length, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                // wrong parameter
                return;
            }
            // Start 0 with length 0 marks the end of the unit data. The AddIp answer does not
            // depend on the device lookup, and it is the AddIp form even when the message uses
            // multicast.
            if (intStart == 0 && intLength == 0)
            {
                // read OK , close Process;
                ControlDeviceData finishedDeviceData = GetControlDeviceData(parMessage.SourceDeviceName);
                // The device may be unknown here; the answer is still built.
                if (finishedDeviceData != null)
                {
                    finishedDeviceData.StopTimeOutHandling();
                    finishedDeviceData.InWork = false;
                }
                if (_onInfoTextEventHandler != null)
                {
                    _onInfoTextEventHandler("Ok");
                }
                StringBuilder answer = new StringBuilder();
                answer.Append(parMessage.DeviceName);
                answer.Append(" AddIp 1 ");
                answer.Append(parMessage.OwnIpAddressNumber.ToString("X"));
                answer.Append(" ");
                answer.Append(parMessage.OwnIpPort.ToString("X"));
                parMessage.Answer = answer.ToString();
                return;
            }
            //	Add data by previously deivce found
            ControlDeviceData controlDeviceData = GetControlDeviceData(parMessage.SourceDeviceName);
            if (controlDeviceData != null)
            {
                bool flagContenuous = false;
                controlDeviceData.StopTimeOutHandling();
                // Success ends the unit read by clearing InWork but does not touch ReadOk, which
                // only the configuration handlers set.
                if (controlDeviceData.SetUnitDataBinary(intStart, intLength, parMessage.BinaryData, ref flagContenuous))
                {
                    controlDeviceData.InWork = false;
                    parMessage.DataChanged = true;
                    controlDeviceData.SetConnectionLostEventHandler(DlgConnectionLost);
                    if (_onInfoTextEventHandler != null)
                    {
                        _onInfoTextEventHandler("Ok");
                    }

                    if (parMessage.UseMulticast)
                    {
                        parMessage.Answer = parMessage.DeviceName + " Update";
                    }
                    else
                    {
                        StringBuilder answer = new StringBuilder();
                        answer.Append(parMessage.DeviceName);
                        answer.Append(" AddIp 1 ");
                        answer.Append(parMessage.OwnIpAddressNumber.ToString("X"));
                        answer.Append(" ");
                        answer.Append(parMessage.OwnIpPort.ToString("X"));
                        parMessage.Answer = answer.ToString();
                    }
                    return;
                }
                else
                {
                    // As in the configuration paths, no follow-up is sent when the device expects
                    // no more data or the chunk was empty.
                    if (!flagContenuous)
                    {
                        return;
                    }
                    if (intLength == 0)
                    {
                        return;
                    }
                    intStart += intLength;
                    // Requests the next unit-data chunk right after this one, for example start
                    // 0x80 with length 0x80 asks for "GetGml 100".
                    string answer = parMessage.DeviceName + " GetGml " + intStart.ToString("X") + " " +
                        controlDeviceData.Name + parMessage.AddSenderData();
                    parMessage.Answer = answer;
                    parMessage.TimeOutSendRepeat = controlDeviceData.MakeTimeOutHandling(answer);
                    parMessage.NoMulticast = true;
                }
            }
        }
        /// <summary>
        /// Feedback event from connected device (out controller, stage, presence detector...)
        /// </summary>
        /// <param name="parMessage"></param>
        private void FunctionSetFeedback(MessageData parMessage)
        {
            //  update Actual Value and Update View
            ControlDeviceData controlDeviceData = GetControlDeviceData(parMessage.SourceDeviceName);
            if (controlDeviceData != null)
            {
                try
                {
                    // Repeat number 0 marks a first transmission and records its hash. Later
                    // repeats pass only if the helper accepts the hash and number, so copies of
                    // one feedback update the state once.
                    if (parMessage.RepeatNumber == 0)
                    {
                        controlDeviceData.RepeatNumberHelper.SetFirst(parMessage.MessageHash);
                    }
                    else
                    {
                        if (!controlDeviceData.RepeatNumberHelper.Check(parMessage.MessageHash, parMessage.RepeatNumber))
                        {
                            //old Feedback or double feedback
                            return;
                        }
                    }

                    // The alternation field is hex. Any text containing "-" gives -1, and text
                    // that cannot be parsed also gives -1: "1F" gives 31, "-1" gives -1.
                    string alternationText = parMessage.StringSpaceCut();
                    int alternation;
                    if (alternationText.Contains("-"))
                    {
                        alternation = -1;
                    }
                    else
                    {
                        try
                        {
                            alternation = int.Parse(alternationText, System.Globalization.NumberStyles.HexNumber);
                        }
                        catch
                        {
                            alternation = -1;
                        }
                    }

                    // The device looks up the item by part name and channel and stores the state.
                    // A null result means no matching item, and no delegate is called.
                    ControlItem controlItem = controlDeviceData.SetActualState(parMessage.SourcePartName, parMessage.SourceChannel, alternation);
                    if (controlItem == null)
                    {
                        return;
                    }

                    //Direct - mode
                    try
                    {
                        if (_dlgOnFeedback != null)
                        {
                            _dlgOnFeedback(controlDeviceData, controlItem, parMessage.SourceChannel, alternation);
                        }
                    }
                    catch
                    {
                    }

                    //Event - mode
                    string viewTitle = controlItem.View;
                    foreach (TypeVewFeedback typeVewFeedback in _feedbackList.Where(typeVewFeedback => typeVewFeedback.ViewTitle == viewTitle))
                    {
                        if (typeVewFeedback.DlgFeedback != null)
                        {
                            typeVewFeedback.DlgFeedback.Invoke(controlDeviceData, controlItem, parMessage.SourceChannel, alternation);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Looks the device up by sender name and lets it record a received feedback for its
        /// observation; an unknown sender is ignored.
        /// </summary>
        private void FunctionPingPong(MessageData parMessage)
        {
            //  restart Watchdog or FeedbackObservation 
            ControlDeviceData controlDeviceData = GetControlDeviceData(parMessage.SourceDeviceName);
            if (controlDeviceData != null)
            {
                controlDeviceData.FedbackObservationGetFeedback();
            }
        }
        #endregion 6.2: SetMessage

        #region 6.3: Events

        /// <summary>
        /// Calls only the direct delegate, not the per-view ones, and lets its exceptions reach the
        /// caller.
        /// </summary>
        public void TriggerFeedback(ControlDeviceData parControlDeviceData, ControlItem parControlItem, int parChannel, int parValue)
        {
            if (_dlgOnFeedback != null)
            {
                _dlgOnFeedback(parControlDeviceData, parControlItem, parChannel, parValue);
            }
        }
        public void SetConnectionLostEventHandler(ConnectionLostEventHandler parDlgConnectionLost)
        {
            // Replaces any earlier handler; passing null stops connection-lost reporting.
            _dlgConnectionLost = parDlgConnectionLost;
        }
        /// <summary>
        /// This wrapper, not the stored delegate, is what devices receive, so it always forwards to
        /// the current handler.
        /// </summary>
        private void DlgConnectionLost(ControlDeviceData parControlDeviceData)
        {
            if (_dlgConnectionLost != null)
            {
                _dlgConnectionLost(parControlDeviceData);
            }
        }
        #endregion 6.3: Events

        #region 6.6: Helper
        /// <summary>
        /// covertes name in parName to device, part and property
        /// </summary>
        /// <param name="parName">Input of FW communication</param>
        /// <param name="parDevice">DeviceName</param>
        /// <param name="parPart">Optional part</param>
        /// <param name="parProperty">Optional Property</param>
        /// <returns>Count of parameter 0 , 1 , 2 , 3 </returns>
        private int AnaysingForNames(string parName, ref string parDevice, ref string parPart, ref string parProperty)
        {
            // Empty segments are dropped before positions are given out: "Dev.Part.Prop.Extra"
            // gives Dev, Part and Prop and returns 3, while "..A" gives device "A" and returns 1.
            // Unfilled outputs become empty strings.
            string[] names = parName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            parDevice = names.Length >= 1 ? names[0] : string.Empty;
            parPart = names.Length >= 2 ? names[1] : string.Empty;
            parProperty = names.Length >= 3 ? names[2] : string.Empty;
            return names.Length <= 3 ? names.Length : 3;
        }
        /// <summary>
        /// Cuts the first space-separated word off s and returns it; s must not be null. "  ab cd"
        /// gives "ab" and leaves "cd". "ab " gives "ab" and leaves an empty string. "ab  cd" leaves
        /// " cd", which the next call trims.
        /// </summary>
        public static string StringSpaceCut(ref string s)
        {
            s = s.TrimStart();
            int index = s.IndexOf(' ');
            string returnString;
            // After TrimStart, index 0 cannot occur, so a word with no space after it takes the
            // else branch and consumes the whole string.
            if (index > 0)
            {
                returnString = s.Substring(0, index);
                if (index < s.Length - 1)
                {
                    s = s.Substring(index + 1);
                }
                else
                {
                    s = String.Empty;
                }
            }
            else
            {
                returnString = s;
                s = String.Empty;
            }
            return returnString;
        }
        public void DebugOut()
        {
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                if (controlDeviceData != null)
                {
                    controlDeviceData.DebugOut();
                }
            }
        }
        /// <summary>
        /// create a serial list
        /// </summary>
        /// <returns>StringContainer</returns>
        public StringContainer GetListOffDeviceSerial()
        {
            // Serials are added in list order, one per device, duplicates included.
            StringContainer stringContainer = new StringContainer();
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                stringContainer.Add(controlDeviceData.Serial);
            }
            return stringContainer;
        }
        /// <summary>
        /// return Guid of config
        /// </summary>
        /// <param name="parSerial">serial of connection</param>
        /// <returns></returns>
        public string GetConfigGuidOfDevice(string parSerial)
        {
            // Serial alone is the key here, so the first device with that serial wins even if
            // another device with a different Gtin shares it; null means no match.
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                if (controlDeviceData.Serial == parSerial)
                {
                    return controlDeviceData.XmlGuid;
                }
            }
            return null;
        }
        /// <summary>
        /// return Version of config
        /// </summary>
        /// <param name="parSerial">serial of connection</param>
        /// <returns></returns>
        public string GetConfigVersionOfDevice(string parSerial)
        {
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                if (controlDeviceData.Serial == parSerial)
                {
                    return controlDeviceData.XmlVersion;
                }
            }
            return null;
        }
        /// <summary>
        /// check if any control item (IN/OUT) of one of the devices is in the Com-Packages
        /// </summary>
        /// <param name="parTypeList">the com-Packages</param>
        /// <returns></returns>
        public bool ExistControlItems(StringContainer parTypeList)
        {
            // Stops at the first device reporting a matching item; an empty list gives false.
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                if (controlDeviceData.ExistControlItems(parTypeList))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Check if config has app relevant controlitem (not in freewire or not gateway
        /// </summary>
        /// <returns>true if has</returns>
        public bool ExistControlItemsApp()
        {
            // An exception from any device ends the search and gives false, unless an earlier
            // device had already returned true.
            try
            {
                foreach (ControlDeviceData controlDeviceData in _list)
                {
                    if (controlDeviceData.ExistControlItemsApp())
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Check if config has app dot net relevant controlitem
        /// </summary>
        /// <returns>true if has</returns>
        public bool ExistControlItemsNet()
        {
            try
            {
                foreach (ControlDeviceData controlDeviceData in _list)
                {
                    if (controlDeviceData.ExistControlItemsNet())
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Get possible user names
        /// </summary>
        /// <param name="parUserList">StringContainer for User names</param>
        public void CaptureUsers(StringContainer parUserList)
        {
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                controlDeviceData.CaptureUsers(parUserList);
            }
        }
        /// <summary>
        /// get userName as array
        /// </summary>
        /// <returns></returns>
        public string[] GetUserArray()
        {
            // Returns null rather than an empty array when no device reports a user, so callers
            // must check for null.
            StringContainer sc = new StringContainer();
            CaptureUsers(sc);
            if (sc.Count > 0)
            {
                string[] sa = new string[sc.Count];
                for (int i = 0; i < sc.Count; i++)
                {
                    sa[i] = sc[i];
                }
                return sa;
            }
            return null;
        }

        public string GetDefaultUserName()
        {
            // The first non-empty default in list order wins; with none, the empty string is
            // returned rather than null.
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                string userName = controlDeviceData.GetDefaultUserName();
                if (!string.IsNullOrEmpty(userName))
                {
                    return userName;
                }
            }
            return string.Empty;
        }
        public bool ExistUserName(string parUserName)
        {
            // Uses each device's ExistUserPassword, so it gives the same result as
            // ExistUserPassword below.
            return _list.Any(t => t.ExistUserPassword(parUserName));
        }

        /// <summary>
        /// Check if UserName exist
        /// </summary>
        /// <param name="parUserName"></param>
        /// <returns></returns>
        public bool ExistUserPassword(string parUserName)
        {
            return _list.Any(t => t.ExistUserPassword(parUserName));
        }
        /// <summary>
        /// check the password for all of User
        /// </summary>
        /// <param name="parUserName">User to check</param>
        /// <param name="parPassword">Hash for Check</param>
        /// <returns></returns>
        public int CheckUserPassword(string parUserName, string parPassword)
        {
            // Per-device results below 0 are ignored. The first non-negative result is taken, and
            // a later different one turns a result of 0 or 1 into 2. Results 1 then 0 give 2, 0
            // then 0 give 0, and 3 then 1 stay 3. With no usable result the answer is -1.
            int result = -1;
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                int availableUserPassword = controlDeviceData.CheckUserPassword(parUserName, parPassword);
                if (availableUserPassword >= 0)
                {
                    if (result == -1)
                    {
                        result = availableUserPassword;
                    }
                    else if (result <= 1 && result != availableUserPassword)
                    {
                        result = 2;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// capture the views of every ControlDeviceData
        /// </summary>
        /// <param name="parViewList">List of Views</param>
        public void CaptureRegions(StringContainer parViewList, string parUser, string parPassword)
        {
            // An exception from one device ends collection silently, so later devices add no
            // views.
            try
            {
                foreach (ControlDeviceData controlDeviceData in _list.Where(item => item != null))
                {
                    controlDeviceData.CaptureViews(parViewList, parUser, parPassword);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// update ViewOrder in every ControlDeviceData
        /// </summary>
        /// <param name="parViewList">List of Views</param>
        public void UpdateViewOrder(StringContainer parViewList)
        {
            foreach (ControlDeviceData controlDeviceData in _list.Where(item => item != null))
            {
                controlDeviceData.UpdateViewOrder(parViewList);
            }
        }
        /// <summary>
        /// create a list of Control items of every device and unit in a view
        /// </summary>
        /// <param name="parView">view</param>
        /// <param name="parUser">User</param>
        /// <param name="parPassword">Password</param>
        /// <returns>list of Control items</returns>
        public List<ControlItem> CaptureControlItems(string parView, string parUser, string parPassword)
        {
            // Every non-null device adds its items to one shared list, so the result is never
            // null, only possibly empty.
            List<ControlItem> controlItems = new List<ControlItem>();
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                if (controlDeviceData != null)
                {
                    controlDeviceData.CaptureControlItems(controlItems, parView, parUser, parPassword);
                }
            }
            return controlItems;
        }

        /// <summary>
        /// get receiver from configuration
        /// </summary>
        /// <param name="parItemType">type item</param>
        /// <param name="parLabel">label</param>
        /// <param name="parView">view</param>
        public void CaptureReceiver(ItemDataType parItemType, string parLabel, int channel, string parView, EventMessageBuilder parEventMessageBuilder, int parValueNumber)
        {
            // Each device adds its own matching receivers to the shared builder, which then holds
            // the recipients for one send.
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                if (controlDeviceData != null)
                {
                    controlDeviceData.CaptureReceiver(parItemType, parLabel, channel, parView, parEventMessageBuilder, parValueNumber);
                }
            }
        }

        /// <summary>
        /// create message for output Control items
        /// </summary>
        /// <param name="parUdpServer">UDP SocketConnection</param>
        /// <param name="parItemType">Item type</param>
        /// <param name="parLabel">Label</param>
        /// <param name="parView">View</param>
        /// <param name="parCommand">command</param>
        /// <param name="parValue">value</param>
        public void SendMessage(UdpServer parUdpServer, string parCommand, string parValue, ItemDataType parItemType, string parLabel, int channel, string parView, int parValueNumber)
        {
            // The text sent is "<command> <value>", for example "Set 50". All matching receivers
            // are gathered first and the builder sends once.
            if (parUdpServer == null)
            {
                return;
            }
            StringBuilder command = new StringBuilder();
            command.Append(parCommand);
            command.Append(" ");
            command.Append(parValue);
            EventMessageBuilder eventMessageBuilder = new EventMessageBuilder();
            CaptureReceiver(parItemType, parLabel, channel, parView, eventMessageBuilder, parValueNumber);
            eventMessageBuilder.SendMessage(parUdpServer, command.ToString());
        }
        /// <summary>
        /// create message for output Control items
        /// </summary>
        /// <param name="parUdpServer">UDP SocketConnection</param>
        public void SendMessage_Update(UdpServer parUdpServer)
        {
            if (parUdpServer != null)
            {
                for (int index = 0; index < Count; index++)
                {
                    // Rebuilt on every pass because it is passed by ref, and the send call may
                    // change it.
                    string command = "Update";
                    parUdpServer.SendTextWithOwnName(ref command, _list[index].IpAddress, _list[index].IpPortUdp);
                }
            }
        }

        /// <summary>
        /// Delegation for feedbackEvent
        /// </summary>
        /// <param name="parDlgOnFeedback">function</param>
        public void SetFeedbackDelegation(FeedbackEventHandler parDlgOnFeedback)
        {
            // Replaces any earlier delegate; null turns direct-mode feedback off.
            _dlgOnFeedback = parDlgOnFeedback;
        }
        /// <summary>
        /// reset ActualValue in all controlDevice
        /// </summary>
        public void ResetFeedback()
        {
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                // Each device resets its own stored states; entries are not checked for null here.
                controlDeviceData.ResetFeedback();
            }
        }
        public void UpdateDaliPro2Feedback()
        {
            foreach (ControlDeviceData controlDeviceData in _list)
            {
                controlDeviceData.UpdateDaliPro2Feedback();
            }
        }

        /// <summary>
        /// register feedback delegation for a view
        /// </summary>
        public void AddViewForFeedback(string parViewTitle, FeedbackEventHandler parDlgFeedback)
        {
            // An existing title only has its delegate replaced, which keeps one entry per title
            // and its place in the list.
            foreach (TypeVewFeedback typeVewFeedback in _feedbackList)
            {
                if (typeVewFeedback.ViewTitle == parViewTitle)
                {
                    typeVewFeedback.DlgFeedback = parDlgFeedback;
                    return;
                }
            }
            TypeVewFeedback typeVewFeedbackNew = new TypeVewFeedback(parViewTitle, parDlgFeedback);
            _feedbackList.Add(typeVewFeedbackNew);
        }
        public void RemoveViewForFeedback(string parViewTitle)
        {
            for (int i = 0; i < _feedbackList.Count; i++)
            {
                // Removes only the first entry with this title and returns; an unknown title is
                // ignored.
                if (_feedbackList[i].ViewTitle == parViewTitle)
                {
                    _feedbackList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// return the value of all in and out Items
        /// </summary>
        /// <param name="parView">actual view</param>
        /// <param name="parUser">user</param>
        /// <param name="parPassword">password</param>
        /// <param name="parFeedbackValue">the result</param>
        /// <returns>true if visible config -> false no visible config</returns>
        public bool OnOffStateInViewVisible(string parView, string parUser, string parPassword, ref bool parFeedbackValue)
        {
            // Only InButton and OutLevel items count, and a state below 0 counts as not shown.
            // States -1, 0 and 128 give true with the value on, returning early at 128; a single 0
            // gives true with the value off; no visible item gives false.
            bool visbleControlItemExist = false;
            parFeedbackValue = false;
            List<ControlItem> controlItems = CaptureControlItems(parView, parUser, parPassword);
            if (controlItems != null)
            {
                foreach (ControlItem controlItem in controlItems)
                {
                    switch (controlItem.Type)
                    {
                        case ItemDataType.InButton:
                            if (controlItem.GetActualState(0) >= 0)
                            {
                                visbleControlItemExist = true;
                                if (controlItem.GetActualState(0) > 0)
                                {
                                    parFeedbackValue = true;
                                    return true;
                                }
                            }
                            break;
                        case ItemDataType.OutLevel:
                            if (controlItem.GetActualState(0) >= 0)
                            {
                                visbleControlItemExist = true;
                                if (controlItem.GetActualState(0) > 0) //0..254..No; 255..max Yes
                                {
                                    parFeedbackValue = true;
                                    return true;
                                }
                            }
                            break;
                    }
                }
            }
            return visbleControlItemExist;
        }


        #endregion 6.6: Helper

        #region Application

        #region Tcp Connection
        /// <summary>
        /// Connect to control device and read configuration data.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="tcpPort"></param>
        /// <returns>A task that returns true if connections has been established, otherwise false.</returns>
        public async Task<bool> OpenTcpConnectionAndReadConfiguration(string ipAddress, ushort tcpPort, Func<X509Certificate2> getX509Certificate = null)
        {
            // A new record holds only the address and port. It is added to the list only after the
            // connection opens, so a failed attempt leaves the list unchanged; an existing device
            // at the same address is not checked for.
            ControlDeviceData controlDeviceData = new ControlDeviceData
            {
                IpAddress = ipAddress,
                IpPortTcp = tcpPort,
            };
            if (controlDeviceData.ControlDeviceConnection == null)
            {
                controlDeviceData.ControlDeviceConnection = new ControlDeviceConnection(controlDeviceData.IpAddress, controlDeviceData.IpPortTcp, controlDeviceData, this, getX509Certificate);
            }

            if (await controlDeviceData.ControlDeviceConnection.OpenAsync())
            {
                // Marked as reading before the configuration query is sent and the device is
                // announced under "detectDevice".
                controlDeviceData.InWork = true;
                BroadcastMessageCenter.Send(this, "detectDevice", controlDeviceData);
                controlDeviceData.ControlDeviceConnection.SendQueryAppConfiguration();
                _list.Add(controlDeviceData);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Waits one second before asking the connection for its state; the device must already
        /// have a connection object.
        /// </summary>
        private async Task<bool> IsControlDeviceConnected(ControlDeviceData controlDeviceData)
        {
            await Task.Delay(1000);
            return controlDeviceData.ControlDeviceConnection.IsConnected();
        }
        public void CloseTcpConnection()
        {
            // Every connection is closed before the list is emptied, so no record with an open
            // connection remains in the container.
            for (int i = 0; i < _list.Count; i++)
            {
                if (_list[i].ControlDeviceConnection != null)
                {
                    _list[i].ControlDeviceConnection.Close();
                }
            }
            _list.Clear();
        }
        #endregion Tcp Connection

        #region UnitItems for DevProp
        /// <summary>
        /// get the unitItem by title, the title is in this form:
        /// controldevicename + '.' + unititem.Title
        /// is found the ControlDeviceData object is also returned
        /// </summary>
        /// <param name="parUnitFullTitle"></param>
        /// <param name="parControlDeviceData"></param>
        /// <returns>UnitItem oject if success</returns>
        public UnitItem GetUnitItemByTitle(string parUnitFullTitle, ref ControlDeviceData parControlDeviceData)
        {
            // "Ctrl1.Lamp" looks for device Ctrl1, ignoring case, and unit Lamp. Anything after a
            // second dot is ignored. The first device with that name is returned even if it has no
            // such unit, in which case the result is null but parControlDeviceData is still set.
            string[] strs = parUnitFullTitle.Split(new char[] { '.' });
            if (strs != null && strs.Length >= 2)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (string.Compare(_list[i].Name, strs[0], true) == 0)
                    {
                        parControlDeviceData = _list[i];
                        return _list[i].GetUnitItemByTitle(strs[1]);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// return count of the unitItems
        /// </summary>
        /// <returns></returns>
        public int GetUnitItemCount()
        {
            int count = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                // Sums every device's unit items in list order; this is the range
                // GetUnitItemByIndex accepts.
                count += _list[i].GetUnitItemCount();
            }
            return count;
        }
        /// <summary>
        /// get unit item by index
        /// </summary>
        /// <param name="parIndex">index</param>
        /// <param name="parControlDeviceData"></param>
        /// <returns></returns>
        public UnitItem GetUnitItemByIndex(int parIndex, ref ControlDeviceData parControlDeviceData)
        {
            // Treats all units as one sequence: with devices holding 3 and 2 units, index 4 passes
            // the first device (count 3, oldcount becomes 3), falls in the second (count 5), and
            // asks it for local index 1. parControlDeviceData is set only when an item is found.
            int count = 0;
            int oldcount = 0;

            if (parIndex < 0)
            {
                return null;
            }
            for (int i = 0; i < _list.Count; i++)
            {
                count += _list[i].GetUnitItemCount();
                if (parIndex < count)
                {
                    parControlDeviceData = _list[i];
                    return _list[i].GetUnitItemByIndex(parIndex - oldcount);
                }
                else
                {
                    oldcount = count;
                }
            }
            return null;
        }
        #endregion UnitItems for DevProp

        #region QueryFunctions
        private void FunctionSetQueryAnswer(MessageData parMessage)
        {
            ControlDeviceData controlDeviceData = GetControlDeviceData(parMessage.SourceDeviceName);
            if (controlDeviceData != null)
            {
                try
                {
                    // Same repeat filter as feedback, so a repeated query answer reaches the
                    // device once; unknown senders and exceptions are dropped silently.
                    if (parMessage.RepeatNumber == 0)
                    {
                        controlDeviceData.RepeatNumberHelper.SetFirst(parMessage.MessageHash);
                    }
                    else
                    {
                        if (!controlDeviceData.RepeatNumberHelper.Check(parMessage.MessageHash, parMessage.RepeatNumber))
                        {
                            //old Feedback or double feedback
                            return;
                        }
                    }
                    controlDeviceData.FunctionSetQueryAnswer(parMessage);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Single delegate set by SetDevicePropertyReceiveEventHandler; the event below can hold
        /// many subscribers. Both receive every result.
        /// </summary>
        private DevicePropertyReceiveEventHandler _dlgDevicePropertyReceive;
        private event ControlDeviceDataContainer.DevicePropertyReceiveEventHandler _onDevicePropertyReceiveEventHandler;
        public event ControlDeviceDataContainer.DevicePropertyReceiveEventHandler OnDevicePropertyReceiveEventHandler
        {
            add
            {
                _onDevicePropertyReceiveEventHandler += value;
            }
            remove
            {
                _onDevicePropertyReceiveEventHandler -= value;
            }
        }
        public void SetDevicePropertyReceiveEventHandler(DevicePropertyReceiveEventHandler parDlgDevicePropertyReceive)
        {
            _dlgDevicePropertyReceive = parDlgDevicePropertyReceive;
        }
        /// <summary>
        /// The single delegate is called first, then the event, both only when set.
        /// </summary>
        private void DlgDevicePropertyReceive(DateTime parTime, UnitItem parUnitItem, DeviceProperty parDeviceProperty, bool parOk, double parValue, string parValueString, int parErrorId, string parErrorText)
        {
            if (_dlgDevicePropertyReceive != null)
            {
                _dlgDevicePropertyReceive(parTime, parUnitItem, parDeviceProperty, parOk, parValue, parValueString, parErrorId, parErrorText);
            }

            if (_onDevicePropertyReceiveEventHandler != null)
            {
                _onDevicePropertyReceiveEventHandler(parTime, parUnitItem, parDeviceProperty, parOk, parValue, parValueString, parErrorId, parErrorText);
            }
        }
        /// <summary>
        /// Each device currently in the list receives the wrapper DlgDevicePropertyReceive, so
        /// later handler changes still apply; devices added afterwards are not initialized by this
        /// call.
        /// </summary>
        public void InitDevicePropertyQueryHelper(UdpServer parUdpServer)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                _list[i].InitDevicePropertyQueryHelper(parUdpServer, DlgDevicePropertyReceive);
            }
        }

        /// <summary>
        /// defines a DeviceProperty query
        /// </summary>
        /// <param name="parUnitItem"></param>
        /// <param name="parDviceProperty"></param>
        /// <returns></returns>
        public bool TriggerQueryDeviceProperty(UnitItem parUnitItem, DeviceProperty parDviceProperty)
        {
            DevicePropertyQueryItem queryItem = new DevicePropertyQueryItem(parUnitItem, parDviceProperty);
            return TriggerQueryDeviceProperty(queryItem);
        }

        /// <summary>
        /// defines a DeviceProperty query
        /// </summary>
        /// <param name="parQueryItem"></param>
        /// <returns></returns>
        public bool TriggerQueryDeviceProperty(DevicePropertyQueryItem parQueryItem)
        {
            // The query goes to the first device whose name equals the query's master device name,
            // ignoring case. A null query, a missing master or no match gives false.
            if (parQueryItem != null && parQueryItem.MasterControlDeviceData != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (string.Compare(_list[i].Name, parQueryItem.MasterControlDeviceData.Name, true) == 0)
                    {
                        return _list[i].TriggerQueryDeviceProperty(parQueryItem);
                    }
                }
            }
            return false;
        }
        public void QueryDeviceProperty()
        {
            // Clears each device's pending device property queries through
            // ClearQueryDeviceProperty.
            for (int i = 0; i < _list.Count; i++)
            {
                _list[i].ClearQueryDeviceProperty();
            }
        }
        #endregion QueryFunctions

        #endregion Application

        #endregion 6: Methods
    }
}
