/*
 * Models one virtual wiring endpoint with a direction, communication type, numeric id, title and
 * comment. It uses the same pattern as the device: a static descriptor list built once and shared,
 * and per-instance value objects bound to it in Init. The direction and comType descriptors carry
 * list editors that map fixed keys to display labels. WriteToJson appends one object to the
 * caller's "virtualWiringItemList" array, and ReadJson reads the same keys back, with comType
 * stored under "type".
 */
using System;
using Common;

namespace VirtualWiring {
    public class VirtualWiringItem : Common.ElementDataItems {
        private static Common.DataItemDiscriptorList dataItemList = null;

        public Common.ValidString  direction;
        public Common.ValidString  comType;
        public Common.ValidUInt16  id;
        public Common.ValidString  comment;

        /// <summary>
        /// Builds the list only on the first call. The two locals are reused, so each of direction
        /// and comType gets its own editor instance.
        /// </summary>
        static public new void InitClass() {
            if (VirtualWiringItem.dataItemList == null) {
                Common.DataItemDiscriptor dataItem = null;
                Common.DataItemEditor_ListToString dataItemEditor = null;

                VirtualWiringItem.dataItemList = new Common.DataItemDiscriptorList();
                VirtualWiringItem.dataItemList.list.Add( new Common.DataItemDiscriptor("guid", 150) );
                VirtualWiringItem.dataItemList.list.Add( new Common.DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                VirtualWiringItem.dataItemList.list.Add( new Common.DataItemDiscriptor("toString", 150));

                dataItem = new Common.DataItemDiscriptor("direction", "Direction", "IDS_C_Default", true);
                dataItemEditor = new Common.DataItemEditor_ListToString(true);
                dataItem.DataItemEditor = dataItemEditor;
                // Keys "in" and "out" are stored values, and the second argument of each AddItem
                // call is the label shown for that key.
                dataItemEditor.AddItem("in", "In");
                dataItemEditor.AddItem("out", "Out");
                VirtualWiringItem.dataItemList.list.Add( dataItem );

                dataItem = new Common.DataItemDiscriptor("comType", "IDS_P_ComType", "IDS_C_Default", true);
                dataItemEditor = new Common.DataItemEditor_ListToString(true);
                dataItem.DataItemEditor = dataItemEditor;
                // Four allowed types, each a key paired with its display label.
                dataItemEditor.AddItem("button", "IDS_Button");
                dataItemEditor.AddItem("switch", "IDS_Switch");
                dataItemEditor.AddItem("presence", "IDS_L_Motion");
                dataItemEditor.AddItem("level", "IDS_L_LeadingLevel");
                VirtualWiringItem.dataItemList.list.Add( dataItem );

                VirtualWiringItem.dataItemList.list.Add(new Common.DataItemDiscriptor("id", "IDS_P_Id", "IDS_C_Default", true));
                VirtualWiringItem.dataItemList.list.Add(new Common.DataItemDiscriptor("comment", "IDS_P_Comment", "IDS_C_Default", false));
            };
        }

        public new void Init() {
            InitClass();
            this.xmlName  = "VirtualWiringItem";
            this.name     = "Virtual Wiring Item";

            this.guid      = new Common.ValidString(dataItemList.GetDataItemByName("guid"), this);        this.dataItems.Add(this.guid);
            this.titel     = new Common.ValidString(dataItemList.GetDataItemByName("titel"), this);       this.dataItems.Add(this.titel);

            this.direction = new Common.ValidString(dataItemList.GetDataItemByName("direction"), this);   this.dataItems.Add(this.direction);            
            this.comType   = new Common.ValidString(dataItemList.GetDataItemByName("comType"), this);     this.dataItems.Add(this.comType);               

            // Uses ValidUInt16, which holds ids in 0..65535.
            this.id        = new Common.ValidUInt16(dataItemList.GetDataItemByName("id"),this);           this.dataItems.Add(this.id);
            this.comment   = new Common.ValidString(dataItemList.GetDataItemByName("comment"),this);      this.dataItems.Add(this.comment);
        }

        public VirtualWiringItem() {
            Init();
        }

        /// <summary>
        /// The (ushort) cast truncates values outside 0..65535, since C# defaults to an unchecked
        /// context. For example, 70000 becomes 70000 − 65536 = 4464, and -1 becomes 65535.
        /// </summary>
        public VirtualWiringItem( string parDirection, string parComType, int parId, string parTitle ) {
            Init();
            this.direction.ValidText = parDirection;
            this.comType.ValidText = parComType;
            this.id.ValidWert = (ushort)parId;
            this.titel.ValidText = parTitle;
        }

        /// <summary>
        /// Adds descriptors only when deep is in 1..deepMax. onlyDefault selects direction,
        /// comType, id, titel and comment, and otherwise the whole list is appended. The base call
        /// runs in every case.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax) {
            if (deep <= deepMax && deep>0) {
                if (onlyDefault) {
                    list.AddItem(VirtualWiringItem.dataItemList.GetDataItemByName("direction"));
                    list.AddItem(VirtualWiringItem.dataItemList.GetDataItemByName("comType"));
                    list.AddItem(VirtualWiringItem.dataItemList.GetDataItemByName("id"));
                    list.AddItem(VirtualWiringItem.dataItemList.GetDataItemByName("titel"));
                    list.AddItem(VirtualWiringItem.dataItemList.GetDataItemByName("comment"));
                } else {
                    list.AddList(VirtualWiringItem.dataItemList);
                };
            };
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }


        /// <summary>
        /// Each call adds a new object to the parent's "virtualWiringItemList" array, so calling
        /// this once per item builds the list in container order. Fields whose Valid is false are
        /// left out of the object.
        /// </summary>
        public override void WriteToJson( Common.JsonItem parJsonItem ) {
            Common.JsonItem virtualWiringJsonItem = new Common.JsonItem();

            if (this.direction.Valid) {
                virtualWiringJsonItem.BuildAddProperty("direction", this.direction.Text);
            };

            if (this.comType.Valid) {
                virtualWiringJsonItem.BuildAddProperty("type", this.comType.Text);
            };
            if (this.id.Valid) {
                virtualWiringJsonItem.BuildAddProperty("id", this.id.Wert);
            };
            if (this.titel.Valid) {
                virtualWiringJsonItem.BuildAddProperty("title", this.titel.Text);
            };
            if (this.comment.Valid) {
                virtualWiringJsonItem.BuildAddProperty("comment", this.comment.Text);
            };

            parJsonItem.BuildAddArrayItem("virtualWiringItemList", virtualWiringJsonItem);
        }


        /// <summary>
        /// Reads the keys WriteToJson writes, so a written item reads back to the same valid
        /// values. Unlike the device's ReadJson, there is no null check on parJsonItem.
        /// </summary>
        public override void ReadJson(Common.JsonItem parJsonItem) {
            direction.ValidText = parJsonItem.GetPropertyString("direction");
            comType.ValidText = parJsonItem.GetPropertyString("type");

            // -1 marks a missing id. Any negative result clears id rather than storing it. A value
            // above 65535 wraps on the cast, so 65536 becomes 0.
            int itemId = parJsonItem.GetPropertyInt("id",-1);
            if (itemId>=0) {
                id.ValidWert =(UInt16)itemId;
            } else {
                id.Clear();
            };

            titel.ValidText = parJsonItem.GetPropertyString("title");
            comment.ValidText = parJsonItem.GetPropertyString("comment");
        }

        public void DebugOut() {
            string ercText;
            ercText = "      " + this.direction.Text + "." + this.comType.Text+ " "+id.Wert.ToString()+" <"+titel.Text+">";
        }


        /// <summary>
        /// Produces text such as "in.switch: Hall light" from direction, comType and title. The id
        /// is not included.
        /// </summary>
        public override string ToString() {
            return this.direction.Text + "." + this.comType.Text + ": " + titel.Text;
        }

    }
}
