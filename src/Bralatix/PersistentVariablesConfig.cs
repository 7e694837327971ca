/*
 * Models one persistent variable (title, index, value and address) as a set of validated data
 * items. A static descriptor list is built once by InitClass and shared by all instances. Init
 * creates each item from its descriptor and registers it in dataItems. FillDataItemDiscriptorList
 * copies either a default subset or the whole list into a caller's list.
 */
using System.Text;
using Common;

namespace Bralatix
{
    public class PersistentVariablesConfig : ElementDataItems
    {
        /// <summary>
        /// Null until the first InitClass call; after that it is reused and never rebuilt.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        static public void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("toString" , 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel"    , 150));
                dataItemList.list.Add(new DataItemDiscriptor("index"    , 75 ));
                dataItemList.list.Add(new DataItemDiscriptor("wert"     , 75 ));
                dataItemList.list.Add(new DataItemDiscriptor("address"  , 100));
            }
        }

        public ValidByte    index;
        public ValidInt32   wert;
        public ValidUInt16  address;

        public void Init()
        {
            // Init looks up every descriptor in the shared list, so the list must exist before any
            // item is created.
            if (dataItemList == null) { InitClass(); }
            xmlName = "PersistentVariablesConfig";
            name    = "Persistent Variable";

            titel   = new ValidString(dataItemList.GetDataItemByName("titel") , this);
            dataItems.Add(titel);

            index = new ValidByte(dataItemList.GetDataItemByName("index") , this);
            // A new entry starts with index 0 until a constructor or caller sets it.
            index.ValidWert = 0;
            dataItems.Add(index);

            wert        = new ValidInt32(dataItemList.GetDataItemByName("wert") , this);
            dataItems.Add(wert);

            address     = new ValidUInt16(dataItemList.GetDataItemByName("address"), this);
            dataItems.Add(address);
        }


        public PersistentVariablesConfig()
        {
            Init();
        }

        /// <summary>
        /// The short value widens into the ValidInt32 item; address keeps whatever Init gave it.
        /// </summary>
        public PersistentVariablesConfig(string titel, byte index, short wert)
        {
            // Init must run first because it creates the items assigned below.
            Init();
            this.titel.ValidText    = titel;
            this.index.ValidWert    = index;
            this.wert.ValidWert     = wert;
        }



        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Own descriptors are added only when deep is between 1 and deepMax. For example, with
            // deepMax 2, deep 0 or 3 adds nothing here, but the base call still runs.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("address"));
                    list.AddItem(dataItemList.GetDataItemByName("wert"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// For example, title "Counter", index 2 and value 5 give "Counter [2] = 5".
        /// </summary>
        public override string ToString()
        {
            StringBuilder txt = new StringBuilder();
            txt.Append(titel.Text);
            txt.Append(" [");
            txt.Append(index.Wert.ToString());
            txt.Append("] = ");
            txt.Append(wert.Wert.ToString());
            return (txt.ToString());
        }


    }
}
