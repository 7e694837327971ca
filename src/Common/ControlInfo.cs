
/*
 * Represents one control entry as a set of named data items (owner XML name, owner name, control
 * name, open flag), plus a container element that reports how many entries it holds. All
 * ControlInfo instances share one static descriptor list, built once by InitClass. Each
 * constructor creates its own value objects bound to those shared descriptors and adds them to the
 * inherited dataItems collection.
 */
namespace Common
{
    public class ControlInfo : ElementDataItems
    {
        /// <summary>
        /// Shared by every instance and null until InitClass first runs, so the descriptors are
        /// built only once per process.
        /// </summary>
        static DataItemDiscriptorList dataItemList = null;
        public ValidString ownerXmlName;
        public ValidString ownerName;
        public ValidString controlName;
        public ValidBool isOpen;
        public object window;

        /// <summary>
        /// Does nothing if the list already exists. The four names added here must match the names
        /// the constructor looks up with GetDataItemByName.
        /// </summary>
        static public void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("ownerXmlName"));
                dataItemList.list.Add(new DataItemDiscriptor("ownerName"));
                dataItemList.list.Add(new DataItemDiscriptor("controlName"));
                dataItemList.list.Add(new DataItemDiscriptor("isOpen"));
            }
        }
        public ControlInfo() : base()
        {
            if (dataItemList == null)
            {
                // Must run before the lookups below, because they dereference dataItemList.
                InitClass();
            }
            xmlName = "ControlInfo";
            name = "Control";

            ownerXmlName = new ValidString(dataItemList.GetDataItemByName("ownerXmlName"), this);
            dataItems.Add(ownerXmlName);
            ownerName = new ValidString(dataItemList.GetDataItemByName("ownerName"), this);
            dataItems.Add(ownerName);

            controlName = new ValidString(dataItemList.GetDataItemByName("controlName"), this);
            dataItems.Add(controlName);

            isOpen = new ValidBool(dataItemList.GetDataItemByName("isOpen"), this);
            dataItems.Add(isOpen);
        }
        /// <summary>
        /// Adds this class's descriptors only when deep is between 1 and deepMax. For example, with
        /// deepMax 2, depths 1 and 2 add them, while 0 or 3 skip them. The base call always runs
        /// with the same arguments.
        /// </summary>
        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// Delegates to the first contained element (index 0) and returns null when there are none.
        /// </summary>
        public override System.Windows.Forms.Control GetUserControl()
        {
            if (Count > 0)
            {
                return GetElement(0).GetUserControl();
            }
            return null;
        }
    }

    public class ControlInfoContainer : Element
    {
        public ControlInfoContainer() : base()
        {
            xmlName = "ControlInfoContainer";
            name = "Controls";
        }
        /// <summary>
        /// Shows the child count when a container is set, otherwise a fixed message.
        /// </summary>
        public override string ToString()
        {
            if (container != null)
            {
                return "Number of controls: " + container.Count.ToString();
            }
            return "No control existing";
        }
    }
}
