/*
 * Describes an IoT property as an editable element: its title, property id, internal property id,
 * query id, a format chosen from a fixed list, two double values a and b, and a unit. InitClass
 * builds one static descriptor list that every instance shares. The constructor runs Init, which
 * creates each value bound to its descriptor and this element, then registers it in dataItems.
 * FillDataItemDiscriptorList exposes either a default subset of those descriptors or the whole
 * list.
 */
using Common;

namespace DaliApplication
{
    public class AppIotProperty : ElementDataItems
    {
        /// <summary>
        /// Descriptor list shared by every instance, built lazily by InitClass and looked up by
        /// name in Init and FillDataItemDiscriptorList.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public ValidString internPropertyId;
        public ValidString propertyId;
        public ValidUInt32 queryId;
        public ValidString format;
        public ValidDouble a;
        public ValidDouble b;
        public ValidString unit;

        /// <summary>
        /// Builds the shared descriptor list on the first call only; later calls return at once.
        /// Each descriptor name here must match a name that Init or FillDataItemDiscriptorList
        /// looks up, so renaming one side alone breaks the lookup.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                DataItemDiscriptor disc = null;
                DataItemEditor_ListToString editor = null;

                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("guid", 150));
                dataItemList.list.Add(new DataItemDiscriptor("titel", "IDS_Title", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("toString", 150));
                dataItemList.list.Add(new DataItemDiscriptor("propertyId", "Property Id", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("internPropertyId", "Intern Property Id", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("queryId", "Query Id", "IDS_C_Default", true));

                // The format descriptor gets a list editor of seven fixed options, each using the
                // same string as key and display text, so format holds one of these strings when
                // set through that editor.
                disc = new DataItemDiscriptor("format", "Format", "IDS_C_Default", true);
                editor = new DataItemEditor_ListToString(true);
                disc.DataItemEditor = editor;
                editor.AddItem("nothing", "nothing");
                editor.AddItem("uNumber", "uNumber");
                editor.AddItem("sNumber", "sNumber");
                editor.AddItem("time", "time");
                editor.AddItem("bool", "bool");
                editor.AddItem("counter", "counter");
                editor.AddItem("sensorValue", "sensorValue");
                dataItemList.list.Add(disc);

                dataItemList.list.Add(new DataItemDiscriptor("a", "A", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("b", "B", "IDS_C_Default", true));
                dataItemList.list.Add(new DataItemDiscriptor("unit", "Unit", "IDS_C_Default", true));
                return;
            }
            return;
        }

        /// <summary>
        /// Calls InitClass first because every GetDataItemByName below reads the static list. Each
        /// value is created against its descriptor and owner, then added to dataItems in the order
        /// shown.
        /// </summary>
        public void Init()
        {
            InitClass();

            xmlName = "Property";
            name = "IoT Property";

            guid = new ValidString(dataItemList.GetDataItemByName("guid"), this);
            dataItems.Add(guid);
            titel = new ValidString(dataItemList.GetDataItemByName("titel"), this);
            dataItems.Add(titel);
            propertyId = new ValidString(dataItemList.GetDataItemByName("propertyId"), this);
            dataItems.Add(propertyId);
            internPropertyId = new ValidString(dataItemList.GetDataItemByName("internPropertyId"), this);
            dataItems.Add(internPropertyId);
            queryId = new ValidUInt32(dataItemList.GetDataItemByName("queryId"), this);
            dataItems.Add(queryId);
            format = new ValidString(dataItemList.GetDataItemByName("format"), this);
            dataItems.Add(format);
            a = new ValidDouble(dataItemList.GetDataItemByName("a"), this);
            dataItems.Add(a);
            b = new ValidDouble(dataItemList.GetDataItemByName("b"), this);
            dataItems.Add(b);
            unit = new ValidString(dataItemList.GetDataItemByName("unit"), this);
            dataItems.Add(unit);
        }

        public AppIotProperty()
        {
            Init();
        }

        /// <summary>
        /// Adds this class's descriptors only when 0 &lt; deep &lt;= deepMax: the three default
        /// columns if onlyDefault, otherwise the whole shared list. The base call always runs with
        /// the same arguments; for example, deep 2 with deepMax 1 adds nothing here and only
        /// reaches the base.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("titel"));
                    list.AddItem(dataItemList.GetDataItemByName("propertyId"));
                    list.AddItem(dataItemList.GetDataItemByName("internPropertyId"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public void DebugOut()
        {
            string a = "      " + titel.Text + ", " + internPropertyId.Text;
        }
        /// <summary>
        /// Joins title and internal property id with a comma, for example "Temp, 42".
        /// </summary>
        public override string ToString()
        {
            return titel.Text + ", " + internPropertyId.Text;
        }
    }
}
