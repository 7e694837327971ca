/*
 * Represents one wire between two devices as a data-item element carrying an output id, an input
 * id, a title and a type. InitClass fills a shared descriptor list once, Init binds the fields to
 * it and registers them in dataItems, and both constructors run Init before setting any values.
 * The wire is written to and read from JSON. WriteJsonAddConnection adds an object holding only
 * the valid fields to a message's connectionList array, and ReadJson restores the fields from such
 * an object.
 */
using System;
using Common;

namespace VirtualWiring {
    /// <summary>
    /// One wire of a connection device: output id of the reading device to input id of the
    /// connected device, with the input's title and type.
    /// </summary>
    public class ConnectionItem : Common.ElementDataItems {
        private static Common.DataItemDiscriptorList dataItemList = null;

        public Common.ValidUInt16  outId;
        public Common.ValidUInt16  inId;
        public Common.ValidString  type;

        /// <summary>
        /// new hides a base InitClass. The list is built on the first call and reused after that.
        /// </summary>
        static public new void InitClass() {
            if (ConnectionItem.dataItemList == null) {
                ConnectionItem.dataItemList = new Common.DataItemDiscriptorList();
                ConnectionItem.dataItemList.list.Add( new Common.DataItemDiscriptor("guid", 150) );
                ConnectionItem.dataItemList.list.Add( new Common.DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                ConnectionItem.dataItemList.list.Add( new Common.DataItemDiscriptor("toString", 150));
                ConnectionItem.dataItemList.list.Add( new Common.DataItemDiscriptor("outId", "Out Id", "IDS_C_Default", true));
                ConnectionItem.dataItemList.list.Add( new Common.DataItemDiscriptor("inId", "In Id", "IDS_C_Default", true));
                ConnectionItem.dataItemList.list.Add( new Common.DataItemDiscriptor("type", "IDS_P_ComType", "IDS_C_Default", true));
            };
        }

        /// <summary>
        /// Init calls InitClass itself, so no class setup is needed before the first instance is
        /// created.
        /// </summary>
        public new void Init() {
            InitClass();
            this.xmlName  = "ConnectionItem";
            this.name     = "Connection Item";

            // Unlike the descriptor list, toString gets no field here.
            this.guid   = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);    this.dataItems.Add(this.guid);
            this.titel  = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);   this.dataItems.Add(this.titel);
            this.outId  = new Common.ValidUInt16(dataItemList.GetDataItemByName("outId"), this);   this.dataItems.Add(this.outId);
            this.inId   = new Common.ValidUInt16(dataItemList.GetDataItemByName("inId"), this);    this.dataItems.Add(this.inId);
            this.type   = new Common.ValidString(dataItemList.GetDataItemByName("type"), this);    this.dataItems.Add(this.type);
        }

        public ConnectionItem() {
            Init();
        }

        public ConnectionItem(ushort parOutId, ushort parInId, string parTitle, string parType) {
            Init();
            this.outId.ValidWert = parOutId;
            this.inId.ValidWert = parInId;
            this.titel.ValidText = parTitle;
            this.type.ValidText = parType;
        }

        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {
            if (deep <= deepMax && deep>0) {
                list.AddList(ConnectionItem.dataItemList);
            };
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// Appends this wire to the "connectionList" array of an add-connection message.
        /// </summary>
        public void WriteJsonAddConnection(Common.JsonItem parJsonMessage) {
            Common.JsonItem jsonConnection = new Common.JsonItem();
            // Unset fields are left out of the object rather than written empty.
            if (this.outId.Valid) {
                jsonConnection.BuildAddProperty("outId", this.outId.Wert);
            };
            if (this.inId.Valid) {
                jsonConnection.BuildAddProperty("inId", this.inId.Wert);
            };
            if (this.titel.Valid) {
                jsonConnection.BuildAddProperty("title", this.titel.Text);
            };
            if (this.type.Valid) {
                jsonConnection.BuildAddProperty("type", this.type.Text);
            };
            parJsonMessage.BuildAddArrayItem("connectionList", jsonConnection);
        }

        public override void ReadJson(Common.JsonItem parJsonItem) {
            // -1 is the default for a missing outId, and any negative value clears the field
            // instead of storing it. Values above 65535 wrap in the default unchecked context; for
            // example, 65537 becomes 1.
            int value = parJsonItem.GetPropertyInt("outId", -1);
            if (value >= 0) { outId.ValidWert = (UInt16)value; } else { outId.Clear(); };
            value = parJsonItem.GetPropertyInt("inId", -1);
            if (value >= 0) { inId.ValidWert = (UInt16)value; } else { inId.Clear(); };
            // Title and type take whatever GetPropertyString returns, with no check for a missing
            // property.
            titel.ValidText = parJsonItem.GetPropertyString("title");
            type.ValidText = parJsonItem.GetPropertyString("type");
        }

        public override string ToString() {
            // Wert is read even when a field is unset, so an unset id shows whatever Wert holds at
            // that time.
            return outId.Wert.ToString() + " -> " + inId.Wert.ToString() + ": " + titel.Text;
        }
    }
}
