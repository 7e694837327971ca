/*
 * Models a connection device as a data-item element that holds its address, GTIN, serial number,
 * encryption and key settings, and a container of ConnectionItem children. All instances share one
 * static descriptor list that InitClass builds on first use. Init binds each per-instance value
 * object to its descriptor and registers it in dataItems. ReadJson clears the children and
 * rebuilds fields and children from JSON. GetJsonAddConfig serialises the valid fields and every
 * ConnectionItem child into a "virtualWiringAddConnection" action message.
 */
using Common;

namespace VirtualWiring {
    public class ConnectionDevice : Common.ElementDataItems {
        /// <summary>
        /// Shared by every instance and stays null until the first InitClass call; Init and
        /// FillDataItemDiscriptorList read it, so InitClass must run before either.
        /// </summary>
        private static Common.DataItemDiscriptorList dataItemList = null;
        public Common.ValidString  ipAddress;
        public Common.ValidString  gtin;
        public Common.ValidString  serial;
        public Common.ValidBool    controlNoEncryption;

        public Common.ValidString  publicKey;
        public Common.ValidString  privateKey;
        public Common.ValidString  serverCertificate;

        /// <summary>
        /// ReadJson sets this to true when the JSON lacks "onlyByIpAddress", but GetJsonAddConfig
        /// does not read it.
        /// </summary>
        public Common.ValidBool    flagOnlyByIpAddress;

        public bool flagEncryptionDataSet;

        /// <summary>
        /// The null check means only the first call builds the list, and later calls return at
        /// once. The guid, titel and toString descriptors go straight into the inner list, while
        /// the device fields go through AddItem.
        /// </summary>
        static public new void InitClass() {
            if (ConnectionDevice.dataItemList == null) {
                ConnectionDevice.dataItemList = new Common.DataItemDiscriptorList();
                ConnectionDevice.dataItemList.list.Add( new Common.DataItemDiscriptor("guid", 150) );
                ConnectionDevice.dataItemList.list.Add(new Common.DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.list.Add(new Common.DataItemDiscriptor("toString", 150));

                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("ipAddress","IDS_P_Address", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("gtin", "IDS_P_Gtin", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("serialNumber", "IDS_P_SerialNumber", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("controlNoEncryption", "IDS_P_ControlNoEncryption", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("publicKey", "Public Key", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("privateKey", "Private Key", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("serverCertificate", "Server Certificate", "IDS_C_Default", true));
                ConnectionDevice.dataItemList.AddItem(new Common.DataItemDiscriptor("flagOnlyByIpAddress","Only by IP-address", "IDS_C_Default", true));
            };
        }

        /// <summary>
        /// Calls InitClass first because every GetDataItemByName below reads the static list. The
        /// order of the dataItems.Add calls fixes the order of the value objects in dataItems.
        /// </summary>
        public new void Init() {
            InitClass();
            this.xmlName  = "ConnectionDevice";
            this.name     = "Connection Device";

            this.guid      = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);        this.dataItems.Add(this.guid);
            this.titel     = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);       this.dataItems.Add(this.titel);

            this.ipAddress = new Common.ValidString(dataItemList.GetDataItemByName("ipAddress"), this);   this.dataItems.Add(this.ipAddress);
            this.gtin      = new Common.ValidString(dataItemList.GetDataItemByName("gtin"), this);        this.dataItems.Add(this.gtin);
            this.serial    = new Common.ValidString(dataItemList.GetDataItemByName("serialNumber"), this);this.dataItems.Add(this.serial);
            this.controlNoEncryption = new Common.ValidBool(dataItemList.GetDataItemByName("controlNoEncryption"), this);
            // Sets false as the starting value, matching the default that ReadJson uses when the
            // property is absent.
            this.controlNoEncryption.ValidWert = false;
            this.dataItems.Add(this.controlNoEncryption);

            this.privateKey = new Common.ValidString(dataItemList.GetDataItemByName("privateKey"), this); this.dataItems.Add(this.privateKey);
            this.publicKey = new Common.ValidString(dataItemList.GetDataItemByName("publicKey"), this); this.dataItems.Add(this.publicKey);
            this.serverCertificate = new Common.ValidString(dataItemList.GetDataItemByName("serverCertificate"), this); this.dataItems.Add(this.serverCertificate);

            this.flagOnlyByIpAddress = new Common.ValidBool(dataItemList.GetDataItemByName("flagOnlyByIpAddress"), this); this.dataItems.Add(this.flagOnlyByIpAddress);
        }

        public ConnectionDevice() {
            Init();
        }

        /// <summary>
        /// Adds descriptors only when deep is in 1..deepMax. For example, deep 0 or deep 3 with
        /// deepMax 2 adds nothing here, but the base call still runs. onlyDefault limits the output
        /// to titel, ipAddress, gtin and serialNumber, and otherwise appends the whole list.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {
            if (deep <= deepMax && deep>0) {
                if (onlyDefault) {
                    list.AddItem(ConnectionDevice.dataItemList.GetDataItemByName("titel"));
                    list.AddItem(ConnectionDevice.dataItemList.GetDataItemByName("ipAddress"));
                    list.AddItem(ConnectionDevice.dataItemList.GetDataItemByName("gtin"));
                    list.AddItem(ConnectionDevice.dataItemList.GetDataItemByName("serialNumber"));
                } else {
                    list.AddList(ConnectionDevice.dataItemList);
                };
            };
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Creates one ConnectionItem from the given ids, title and type and appends it to this
        /// device's container.
        /// </summary>
        public void AddItem( ushort parOutId, ushort parInId, string parTitle, string parType) {
            Common.Element element = new ConnectionItem( parOutId, parInId, parTitle, parType );
            Add(element);        
        }


        /// <summary>
        /// ClearContainer runs before the null check, so a null argument empties the children and
        /// leaves every field as it was. The JSON keys "title" and "serial" map to titel and
        /// serial. This method does not set publicKey, privateKey or serverCertificate.
        /// </summary>
        public override void ReadJson( Common.JsonItem parJsonItem) {
            this.ClearContainer();
            if (parJsonItem!=null) {
                ipAddress.ValidText=parJsonItem.GetPropertyString("ipAddress");
                titel.ValidText=parJsonItem.GetPropertyString("title");
                gtin.ValidText=parJsonItem.GetPropertyString("gtin");
                serial.ValidText=parJsonItem.GetPropertyString("serial");
                controlNoEncryption.ValidWert=parJsonItem.GetPropertyBool("controlNoEncryption",false);
                // The two flags have opposite defaults: a missing controlNoEncryption becomes
                // false, and a missing onlyByIpAddress becomes true.
                flagOnlyByIpAddress.ValidWert = parJsonItem.GetPropertyBool("onlyByIpAddress", true);

                Common.JsonItem connectionsJson= parJsonItem.GetPropertyArray("connectionList");
                if (connectionsJson!=null) {
                    for (int i =0; i<connectionsJson.GetArrayCount();i++) {
                        Common.JsonItem jsonConnection = connectionsJson.GetArrayItemAsCollection(i);
                        // Null array entries are skipped, so the child count can be lower than the
                        // array count.
                        if (jsonConnection!=null) {

                            ConnectionItem connection = new ConnectionItem();
                            connection.ReadJson(jsonConnection);
                            Add(connection);
                        };
                    };
                };
            };

        }

        /// <summary>
        /// Writes only fields whose Valid is true, so an unset field is left out of the message
        /// instead of being sent empty. onlyByIpAddress is always written, and its value comes from
        /// the parameter, not from flagOnlyByIpAddress.
        /// </summary>
        public string GetJsonAddConfig(bool parFlagOnlyByIpAddress) {
            Common.JsonItem jsonMessage = new Common.JsonItem();

            jsonMessage.BuildAddProperty("action", "virtualWiringAddConnection");

            if (this.titel.Valid) {
                jsonMessage.BuildAddProperty("title", titel.Text);
            };
            if (this.ipAddress.Valid) {
                jsonMessage.BuildAddProperty("ipAddress", ipAddress.Text);
            };
            jsonMessage.BuildAddProperty("onlyByIpAddress", parFlagOnlyByIpAddress);

            if (this.gtin.Valid) {
                jsonMessage.BuildAddProperty("gtin", gtin.Text);
            };
            if (this.serial.Valid) {
                jsonMessage.BuildAddProperty("serial", serial.Text);
            };
            if (this.controlNoEncryption.Valid) {
                jsonMessage.BuildAddProperty("controlNoEncryption", controlNoEncryption.Wert);
            };
            if (this.publicKey.Valid) {
                jsonMessage.BuildAddProperty("publicKey", publicKey.Text);
            };
            if (this.privateKey.Valid) {
                jsonMessage.BuildAddProperty("privateKey", privateKey.Text);
            };
            if (this.serverCertificate.Valid) {
                jsonMessage.BuildAddProperty("serverCertificate", serverCertificate.Text);
            };


            // The as-cast skips children that are not ConnectionItem. Each ConnectionItem appends
            // its own data to the same jsonMessage.
            for (int i=0;i<this.Count;i++) { 
              ConnectionItem connectionItem = this.GetElement(i) as ConnectionItem;

                if (connectionItem!=null) {
                    connectionItem.WriteJsonAddConnection(jsonMessage);
                };
            };
            return jsonMessage.ToJsonString();
        }

        public override string ToString() {
            // The null-conditional operators turn a null titel or ipAddress into an empty string,
            // so the result is "Device:  ()" rather than an exception.
            return "Device: "+this.titel?.ToString() + " ("+this.ipAddress?.ToString()+")";
        }


        /// <summary>
        /// Only the xml name "ConnectionItem" yields a new child, and any other name returns null.
        /// autoTitel and makeGuid are not used here.
        /// </summary>
        public override Common.Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid) {
            Common.Element elm = null;
            if (xmlName=="ConnectionItem") {
                elm = new ConnectionItem();
            };
            return elm;
        }
    }
}
