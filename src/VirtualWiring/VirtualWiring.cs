/*
 * Models virtual wiring between devices, where an output item on one device is wired to an input
 * item on another. ConnectionDeviceContainer holds ConnectionDevice groups: it reads them from
 * JSON, rebuilds them from an edit list, and turns them into a configuration command string.
 * ConnectionEditItemContainer is a flat list of output-to-input links used while editing. Capture
 * fills that list from each device's read connection data, and SetByConnectionEdit regroups it per
 * input device for one output device. ConstJson and ConstVirtualWiring hold the JSON property
 * names, action values and wiring type strings these messages use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VirtualWiring
{
    /// <summary>
    /// Container of ConnectionDevice elements for one device, each grouping the connections that go
    /// to a single target device identified by GTIN and serial.
    /// </summary>
    public class ConnectionDeviceContainer : Common.ElementDataItems
    {
        /// <summary>
        /// Shared by every instance and null until InitClass first runs; the constructor looks up
        /// its guid and type descriptors by name.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList = null;
        public Common.ValidString type;

        /// <summary>
        /// Builds the descriptor list only on the first call, while it is still null; later calls
        /// leave it unchanged. It registers three descriptors, "guid", "toString" and "type", each
        /// with the value 150.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.list.Add(new Common.DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new Common.DataItemDiscriptor("type", 150));
            }
        }

        public ConnectionDeviceContainer()
        {
            // Must run before the GetDataItemByName lookups below, because dataItemList stays null
            // until InitClass has built it.
            InitClass();
            xmlName = "ConnectionDeviceContainer";
            name = "Connection Device Container";
            generateToStringMessageWithCountChange = true;
            // Both guid and type are bound to their shared descriptors and added to dataItems in
            // that order, so they take part in the base class's data item handling.
            guid = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            type = new Common.ValidString(dataItemList.GetDataItemByName("type"), this);
            dataItems.Add(type);
        }

        /// <summary>
        /// Replaces the contents with the entries of the connectedDeviceList array. The container
        /// is cleared first, so a null input or a missing array leaves it empty instead of keeping
        /// old elements. Array entries that GetArrayItemAsCollection returns as null are skipped,
        /// and each other entry becomes a new ConnectionDevice that parses itself.
        /// </summary>
        public override void ReadJson(Common.JsonItem parJsonItem)
        {
            ClearContainer();

            if (parJsonItem != null)
            {
                Common.JsonItem arrayItem = parJsonItem.GetPropertyArray(ConstJson.PropertyItem.ConnectedDeviceList);
                if (arrayItem != null)
                {
                    for (int i = 0; i < arrayItem.GetArrayCount(); i++)
                    {
                        Common.JsonItem itemJson = arrayItem.GetArrayItemAsCollection(i);
                        if (itemJson != null)
                        {
                            ConnectionDevice element = new ConnectionDevice();
                            element.ReadJson(itemJson);
                            Add(element);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same parsing as ReadJson, except that the entries come from the deviceList property. It
        /// also clears the container first, so it cannot be used to merge interface data into
        /// existing connections.
        /// </summary>
        public void ReadJson_Interfaces(Common.JsonItem parJsonItem)
        {
            ClearContainer();

            if (parJsonItem != null)
            {
                Common.JsonItem arrayItem = parJsonItem.GetPropertyArray(ConstJson.PropertyItem.DeviceList);
                if (arrayItem != null)
                {
                    for (int i = 0; i < arrayItem.GetArrayCount(); i++)
                    {
                        Common.JsonItem itemJson = arrayItem.GetArrayItemAsCollection(i);
                        if (itemJson != null)
                        {
                            ConnectionDevice element = new ConnectionDevice();
                            element.ReadJson(itemJson);
                            Add(element);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the full command text. First comes an object whose action is
        /// "virtualWiringDeleteConnectionAll", and then the text of each ConnectionDevice's
        /// GetJsonAddConfig. The pieces are joined with no comma and no enclosing array. With two
        /// devices, the result is the delete object followed directly by device one's text and then
        /// device two's. Elements that are not ConnectionDevice add nothing. The flag is passed
        /// unchanged to every device.
        /// </summary>
        public string GetJsonSetConfig(bool parFlagOnlyByIpAddress)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{" + Environment.NewLine + "  \"" + ConstJson.PropertyItem.Action + "\" : \"virtualWiringDeleteConnectionAll\"" + Environment.NewLine + "}");

            for (int i = 0; i < Count; i++)
            {
                if (GetElement(i) is ConnectionDevice connectionDevice)
                {
                    stringBuilder.Append(connectionDevice.GetJsonAddConfig(parFlagOnlyByIpAddress));
                }
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Reports only the element count, for example "Size: 3" for three connection devices.
        /// </summary>
        public override string ToString()
        {
            return "Size: " + Count.ToString();
        }

        /// <summary>
        /// Rebuilds the container from the edit list for one output device. After clearing, it
        /// takes each edit item whose output device is the same object as parMyDevice and finds or
        /// creates the ConnectionDevice for that item's input device, matched by GTIN and serial.
        /// It then adds one item mapping the output item id to the input item id. Edit items from
        /// other output devices are ignored. A null edit container leaves this container empty.
        /// </summary>
        public void SetByConnectionEdit(ConnectionEditItemContainer parConnectionEdit, VirtualWiringDevice parMyDevice)
        {
            ClearContainer();

            if (parConnectionEdit != null)
            {
                for (int i = 0; i < parConnectionEdit.Count; i++)
                {
                    var item = parConnectionEdit.GetItem(i);
                    if (item != null)
                    {
                        if (item.virtualWiringDevice_Output == parMyDevice)
                        {
                            // Title, IP address and the no-encryption flag are passed along, but
                            // GetMakeConnectionDevice applies them only when it creates a new
                            // device.
                            ConnectionDevice connectionDevice = GetMakeConnectionDevice(item.virtualWiringDevice_Input.gtin.Text, item.virtualWiringDevice_Input.serial.Text, item.virtualWiringDevice_Input.titel.Text, item.virtualWiringDevice_Input.ipAddress.Text, item.virtualWiringDevice_Input.controlNoEncryption.Wert);

                            // Several edit items can lead to the same input device. The flag stops
                            // its keys and certificate from being copied again on each later item,
                            // so only the first item that reaches the device supplies them.
                            if (!connectionDevice.flagEncryptionDataSet)
                            {
                                // A null or empty value clears the field instead of storing an
                                // empty string. The private key and server certificate below
                                // follow the same rule.
                                if (!string.IsNullOrEmpty(item.virtualWiringDevice_Input.dataPublicKey))
                                {
                                    connectionDevice.publicKey.ValidText = item.virtualWiringDevice_Input.dataPublicKey;
                                }
                                else
                                {
                                    connectionDevice.publicKey.Clear();
                                }

                                if (!string.IsNullOrEmpty(item.virtualWiringDevice_Input.dataPrivateKey))
                                {
                                    connectionDevice.privateKey.ValidText = item.virtualWiringDevice_Input.dataPrivateKey;
                                }
                                else
                                {
                                    connectionDevice.privateKey.Clear();
                                }

                                if (!string.IsNullOrEmpty(item.virtualWiringDevice_Input.dataServerCertificate))
                                {
                                    connectionDevice.serverCertificate.ValidText = item.virtualWiringDevice_Input.dataServerCertificate;
                                }
                                else
                                {
                                    connectionDevice.serverCertificate.Clear();
                                }

                                connectionDevice.flagEncryptionDataSet = true;
                            }

                            // Adds the link: output item id, input item id, and the input item's
                            // title and comType text. This runs for every matching edit item,
                            // including the ones that reused an existing ConnectionDevice.
                            connectionDevice.AddItem(item.virtualWiringItem_Output.id.Wert, item.virtualWiringItem_Input.id.Wert, item.virtualWiringItem_Input.titel.Text, item.virtualWiringItem_Input.comType.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first ConnectionDevice whose GTIN and serial texts both equal the given
        /// values, or creates, fills and appends a new one. Title, IP address and the no-encryption
        /// flag do not take part in the match. For example, two edits reaching GTIN "A" serial "1"
        /// under different titles share one device that keeps the first title.
        /// </summary>
        private ConnectionDevice GetMakeConnectionDevice(string parGtin, string parSerial, string parTitle, string parIpAddress, bool parControlNoEncryption)
        {
            ConnectionDevice connectionDevice = null;

            // Search existing device
            for (int i = 0; i < Count; i++)
            {
                connectionDevice = GetElement(i) as ConnectionDevice;
                if (connectionDevice != null)
                {
                    // Plain string equality on both keys; a device with the same serial but
                    // another GTIN counts as different.
                    if (connectionDevice.gtin.Text == parGtin && connectionDevice.serial.Text == parSerial)
                    {
                        return connectionDevice;
                    }
                }
            }

            // Create new device
            connectionDevice = new ConnectionDevice();
            connectionDevice.gtin.ValidText = parGtin;
            connectionDevice.serial.ValidText = parSerial;
            connectionDevice.titel.ValidText = parTitle;
            connectionDevice.ipAddress.ValidText = parIpAddress;
            connectionDevice.controlNoEncryption.ValidWert = parControlNoEncryption;
            Add(connectionDevice);

            return connectionDevice;
        }

        /// <summary>
        /// Factory for reading stored data: returns a new ConnectionDevice for the name
        /// "ConnectionDevice" and null for any other name.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            Common.Element element = null;

            if (xmlName == "ConnectionDevice")
            {
                element = new ConnectionDevice();
            }

            return element;
        }

        public override void WriteXml(Common.XmlWriter writer)
        {
            base.WriteXml(writer);
        }
    }

    //----------------------------------------------------

    public class ConnectionEditItem
    {
        /// <summary>
        /// One link: an output item on the output device wired to an input item on the input
        /// device. All four are held as references, and the container compares them by reference.
        /// </summary>
        public VirtualWiringDevice virtualWiringDevice_Output;
        public VirtualWiringItem virtualWiringItem_Output;
        public VirtualWiringDevice virtualWiringDevice_Input;
        public VirtualWiringItem virtualWiringItem_Input;

        public ConnectionEditItem(VirtualWiringDevice parVirtualWiringDevice_Output, VirtualWiringItem parVirtualWiringItem_Output, VirtualWiringDevice parVirtualWiringDevice_Input, VirtualWiringItem parVirtualWiringItem_Input)
        {
            virtualWiringDevice_Output = parVirtualWiringDevice_Output;
            virtualWiringItem_Output = parVirtualWiringItem_Output;
            virtualWiringDevice_Input = parVirtualWiringDevice_Input;
            virtualWiringItem_Input = parVirtualWiringItem_Input;
        }
    }

    //----------------------------------------------------

    public class ConnectionEditItemContainer
    {
        /// <summary>
        /// Links are kept in insertion order. AddConnection is the only place that adds to this
        /// list, and it rejects exact duplicates, so each four-part combination appears at most
        /// once.
        /// </summary>
        private List<ConnectionEditItem> connectionList = new List<ConnectionEditItem>();

        public int Count { get { return connectionList.Count; } }

        /// <summary>
        /// True only when one stored link has all four references equal to the given ones.
        /// </summary>
        public bool CheckIfConnected(VirtualWiringDevice parVirtualWiringDevice_Output, VirtualWiringItem parVirtualWiringItem_Output, VirtualWiringDevice parVirtualWiringDevice_Input, VirtualWiringItem parVirtualWiringItem_Input)
        {
            for (int i = 0; i < connectionList.Count; i++)
            {
                if (connectionList[i].virtualWiringDevice_Output == parVirtualWiringDevice_Output &&
                    connectionList[i].virtualWiringItem_Output == parVirtualWiringItem_Output &&
                    connectionList[i].virtualWiringDevice_Input == parVirtualWiringDevice_Input &&
                    connectionList[i].virtualWiringItem_Input == parVirtualWiringItem_Input)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Like CheckIfConnected but ignores the input item. It is true when the given output item
        /// is wired to any input of the given input device.
        /// </summary>
        public bool CheckIfConnectedToDevice(VirtualWiringDevice parVirtualWiringDevice_Output, VirtualWiringItem parVirtualWiringItem_Output, VirtualWiringDevice parVirtualWiringDevice_Input)
        {
            for (int i = 0; i < connectionList.Count; i++)
            {
                if (connectionList[i].virtualWiringDevice_Output == parVirtualWiringDevice_Output &&
                    connectionList[i].virtualWiringItem_Output == parVirtualWiringItem_Output &&
                    connectionList[i].virtualWiringDevice_Input == parVirtualWiringDevice_Input)
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Does nothing when the identical link is already present, which keeps the list free of
        /// duplicates.
        /// </summary>
        public void AddConnection(VirtualWiringDevice parVirtualWiringDevice_Output, VirtualWiringItem parVirtualWiringItem_Output, VirtualWiringDevice parVirtualWiringDevice_Input, VirtualWiringItem parVirtualWiringItem_Input)
        {
            if (CheckIfConnected(parVirtualWiringDevice_Output, parVirtualWiringItem_Output, parVirtualWiringDevice_Input, parVirtualWiringItem_Input))
            {
                return;
            }

            connectionList.Add(new ConnectionEditItem(parVirtualWiringDevice_Output, parVirtualWiringItem_Output, parVirtualWiringDevice_Input, parVirtualWiringItem_Input));
        }

        /// <summary>
        /// Removes the matching link and returns at once. Since duplicates cannot exist there is at
        /// most one match, and returning stops the loop from continuing over shifted indexes. If
        /// nothing matches, the list is left unchanged.
        /// </summary>
        public void DeleteConnection(VirtualWiringDevice parVirtualWiringDevice_Output, VirtualWiringItem parVirtualWiringItem_Output, VirtualWiringDevice parVirtualWiringDevice_Input, VirtualWiringItem parVirtualWiringItem_Input)
        {
            for (int i = 0; i < connectionList.Count; i++)
            {
                if (connectionList[i].virtualWiringDevice_Output == parVirtualWiringDevice_Output &&
                    connectionList[i].virtualWiringItem_Output == parVirtualWiringItem_Output &&
                    connectionList[i].virtualWiringDevice_Input == parVirtualWiringDevice_Input &&
                    connectionList[i].virtualWiringItem_Input == parVirtualWiringItem_Input)
                {
                    connectionList.RemoveAt(i);

                    return;
                }
            }
        }

        /// <summary>
        /// Returns null for an index outside the list, such as -1 or Count, instead of throwing.
        /// </summary>
        public ConnectionEditItem GetItem(int parIndex)
        {
            if (parIndex >= 0 && parIndex < connectionList.Count)
            {
                return connectionList[parIndex];
            }
            return null;
        }

        //------------------------------

        public void Capture(VirtualWiringDeviceContainer parVirtualWiringDeviceContainer, Common.ErrorContainer parErrorContainer)
        {
            // Walks every output device in the container, then that device's read connection
            // devices, then their connection items. For each item it resolves the output item by
            // outId. It then gets the input device from the same container, using the connection
            // device's title, IP address, GTIN and serial, and the input item using inId, type and
            // title. Finally it records the link. The list is not cleared first, so existing links
            // stay, and repeats are filtered by AddConnection. A null container adds nothing.
            if (parVirtualWiringDeviceContainer != null)
            {
                for (int i0 = 0; i0 < parVirtualWiringDeviceContainer.Count; i0++)
                {
                    var virtualWiringDevice_Output = parVirtualWiringDeviceContainer.GetElement(i0) as VirtualWiringDevice;
                    if (virtualWiringDevice_Output != null)
                    {
                        for (int i1 = 0; i1 < virtualWiringDevice_Output.GetReadConnectionDeviceCount(); i1++)
                        {
                            var connectionDevice = virtualWiringDevice_Output.GetReadConnectionDevice(i1);
                            if (connectionDevice != null)
                            {
                                for (int i2 = 0; i2 < connectionDevice.Count; i2++)
                                {
                                    var connectionItem = connectionDevice.GetElement(i2) as ConnectionItem;
                                    if (connectionItem != null)
                                    {
                                        // When the output device has no virtual output with this
                                        // outId, the connection item is skipped before any input
                                        // device or input item is looked up.
                                        var virtualWiringItem_Output = virtualWiringDevice_Output.GetVirtualOutput(connectionItem.outId.Wert);
                                        if (virtualWiringItem_Output != null)
                                        {
                                            // The error container is passed straight through, so
                                            // problems met while resolving the input device are
                                            // collected there, not thrown here.
                                            var virtualWiringDevice_Input = parVirtualWiringDeviceContainer.GetMakeVirtualItem(connectionDevice.titel.Text, connectionDevice.ipAddress.Text, connectionDevice.gtin.Text, connectionDevice.serial.Text, parErrorContainer);
                                            if (virtualWiringDevice_Input != null)
                                            {
                                                var virtualWiringItem_Input = virtualWiringDevice_Input.GetMakeVirtualInput(connectionItem.inId.Wert, connectionItem.type.Text, connectionItem.titel.Text, parErrorContainer);
                                                if (virtualWiringItem_Input != null)
                                                {
                                                    if (virtualWiringDevice_Input != null)
                                                    {
                                                        if (virtualWiringItem_Input != null)
                                                        {
                                                            AddConnection(virtualWiringDevice_Output, virtualWiringItem_Output, virtualWiringDevice_Input, virtualWiringItem_Input);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// String constants shared by the JSON messages. PropertyItem holds property keys and ValueItem
    /// holds values that go with the action property.
    /// </summary>
    public class ConstJson
    {
        public class PropertyItem
        {
            /// <summary>
            /// Key of the action property. GetJsonSetConfig writes it in front of the delete-all
            /// value.
            /// </summary>
            public const string Action = "action";
            public const string Value = "value";

            public const string Id = "id";
            public const string Channel = "channel";
            public const string Event = "event";
            public const string Level = "level";
            public const string TwMirek = "twMirek";
            public const string Rgb = "rgb";
            public const string White = "white";
            public const string State = "state";

            public const string Gtin = "gtin";
            public const string Serial = "serial";
            public const string PublicKey = "publicKey";
            public const string PrivateKey = "privateKey";
            public const string ServerCertificate = "serverCertificate";
            public const string DeviceVersion = "deviceVersion";
            public const string FirmwareVersion = "firmwareVersion";

            public const string Guid = "guid";
            public const string XmlGuid = "xmlGuid";

            public const string DeviceIndex = "deviceIndex";
            public const string ControlNoEncryption = "controlNoEncryption";

            /// <summary>
            /// Array read by ReadJson_Interfaces.
            /// </summary>
            public const string DeviceList = "deviceList";
            public const string InterfaceList = "interfaceList";

            /// <summary>
            /// Array read by ConnectionDeviceContainer.ReadJson.
            /// </summary>
            public const string ConnectedDeviceList = "connectedDeviceList";
            public const string ControlItemList = "controlItemList";
            public const string Direction = "direction";
            public const string VType = "vtype";

            public const string Type = "type";

            public const string Name = "name";
            public const string Title = "title";
            public const string Label = "label";
            public const string View = "view";
            public const string AccessFlags = "accessFlags";            
            public const string ButtonMode = "buttonMode";
            public const string MiredShowNumericValue = "miredShowNumericValue";
            public const string MiredMin = "miredMin";
            public const string MiredMax = "miredMax";
            public const string LevelMin = "levelMin";

            public const string Order = "order";
            public const string ViewDataList = "viewDataList";
            public const string AccessDataList = "accessDataList";
            public const string AccessIndex = "accessIndex";
            public const string Password = "password";
            public const string Ok = "ok";

            public const string VirtualWiringItemList = "virtualWiringItemList";
            public const string IpAddress = "ipAddress";

            public const string ConnectionList = "connectionList";
            public const string OutId = "outId";
            public const string InId = "inId";
            public const string Comment = "comment";
            public const string OnlyByIpAddress = "onlyByIpAddress";

            public const string LightGroupId = "lightGroupId";
            public const string ColorType = "colorType";
            public const string LuminaireTitle = "luminaireTitle";
            public const string TwMix = "twMix";
            public const string RgbMix = "rgbMix";
            
            public const string Part = "part";

            public const string X = "x";
            public const string Y = "y";

            public const string Unit = "unit";

            public const string Text = "text";

            public const string Port = "port";
            public const string ShortAddress = "shortAddress";
            public const string Format = "format";
            public const string A = "A";
            public const string B = "B";
            public const string Mask = "mask";
            public const string TMask = "tMask";
            public const string LimitMask = "limitMask";
            public const string PropertyId = "propertyId";

            public const string CloudId = "propertyId";

            public const string UnitItems = "unitItems";
            public const string LightGroupItems = "lightGroupItems";
            public const string RegionItems = "regionItems";
            public const string PropertyValues = "propertyValues";
            public const string PropertyIds = "propertyIds";
            public const string PropertyDetails = "propertyDetails";
        }
        
        /// <summary>
        /// Action values. The delete-all value that GetJsonSetConfig writes is a literal there and
        /// is not listed among these constants.
        /// </summary>
        public class ValueItem
        {
            public const string GetDeviceInfo = "getDeviceInfo";
            public const string DeviceInfo = "deviceInfo";
            public const string DeviceIdentifyStart = "deviceIdentifyStart";
            public const string DeviceIdentifyStop = "deviceIdentifyStop";
            
            public const string VirtualWiringGetInterfaces = "virtualWiringGetInterfaces";
            public const string VirtualWiringInterfaces = "virtualWiringInterfaces";
            public const string VirtualWiringGetConnections = "virtualWiringGetConnections";
            public const string VirtualWiringConnections = "virtualWiringConnections";
            public const string VirtualWiringSetEvent = "virtualWiringSetEvent";
            public const string VirtualWiringStartTest = "virtualWiringStartTest";
            public const string VirtualWiringStartTestAck = "virtualWiringStartTestAck";
            public const string VirtualWiringStopTest = "virtualWiringStopTest";
            public const string VirtualWiringStopTestAck = "virtualWiringStopTestAck";
            public const string VirtualWiringTestEvent = "virtualWiringTestEvent";

            public const string GetVirtualWiringConfig = "getVirtualWiringConfig";
            public const string VirtualWiringConfig = "virtualWiringConfig";
            public const string VirtualWiringAddConnection = "virtualWiringAddConnection";

            public const string GetAppConfiguration = "getAppConfiguration";
            public const string AppConfiguration = "appConfiguration";

            public const string UpdateFeedback = "updateFeedback";
            public const string Feedback = "feedback";
            
            public const string Interconnection = "interconnection";
            public const string SetChange = "setChange";
            public const string Value = "value";
            public const string On = "on";
            public const string Off = "off";
            public const string EffectEnabled = "effectEnabled";
            public const string EffectDisabled = "effectDisabled";

            public const string MotionEnabled = "motionEnabled";
            public const string MotionDisabled = "motionDisabled";

            public const string SceneEnabled = "sceneEnabled";
            public const string SceneDisabled = "sceneDisabled";

            public const string Ping = "ping";
        }
        
    }

    //----------------------------------------------------

    public class ConstVirtualWiring
    {
        /// <summary>
        /// Wiring type, direction and event mode strings used for virtual wiring items.
        /// </summary>
        public const string Nothing = "nothing";
        public const string Button = "button";
        public const string Switch = "switch";
        public const string Presence = "presence";
        public const string Level = "level";
        public const string State = "state";
        /// <summary>
        /// Direction values: "in" for inputs and "out" for outputs.
        /// </summary>
        public const string In = "in";
        public const string Out = "out";

        /// <summary>
        /// Values "active" and "change".
        /// </summary>
        public const string TypeActive = "active";
        public const string TypeChange = "change";
    }
}
