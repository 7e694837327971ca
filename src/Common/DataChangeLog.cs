/*
 * Records value changes as numbered DataChangeItem entries inside a DataChangeLog container, but
 * only while the log's recordEnabled flag is true. Each item stores its sequence number, two
 * timestamps, the changed element, its descriptor, the kind of change, a numeric value and an
 * optional trigger element. Items share one static column list and render each column as a
 * StringObject whose status depends on the kind of change. A ReplyHighByte entry reserves the next
 * sequence number and returns it, so that a later AddLowByteChange can insert its entry at the
 * matching position.
 */
using System;

namespace Common
{
    public class DataChangeItem : Element
    {
        public uint nr;
        public uint time;
        public Element element;
        public DataItemDiscriptor dataItemDiscriptor;
        public TypeDataChange change;
        public double wert;
        public Element triggerElement;
        public DateTime absoluteTime;

        /// <summary>
        /// Column descriptors shared by all items; they are built once by InitClass and are also
        /// handed out by DataChangeLog for its nested rows.
        /// </summary>
        public static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Builds the shared list only when it is still null, so repeated calls keep the first list
        /// and never add duplicate columns.
        /// </summary>
        public  static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor( "absoluteTime", "IDS_AbsoluteTime", TypeSortBy.Time, 150));
                dataItemList.list.Add(new DataItemDiscriptor("nr", 100));
                dataItemList.list.Add(new DataItemDiscriptor("time", 150));
                dataItemList.list.Add(new DataItemDiscriptor("element", 200));
                DataItemDiscriptor diDescription = new DataItemDiscriptor("name", 200);
                // The "name" column shows the descriptor name of the changed data item and is
                // flagged as language sensitive.
                diDescription.ContentLanguageSensitive = true;
                dataItemList.list.Add(diDescription);
                dataItemList.list.Add(new DataItemDiscriptor("change", 150));
                dataItemList.list.Add(new DataItemDiscriptor("value", 150));
            }
        }

        public DataChangeItem(uint nr, DateTime parAbsoluteTime, uint time, Element element, DataItemDiscriptor dataItemDiscriptor, TypeDataChange change, double wert, Element triggerElement)
        {
            if (dataItemList == null)
            {
                InitClass();
            }

            this.absoluteTime = parAbsoluteTime;
            this.nr = nr;
            this.time = time;
            this.element = element;
            this.dataItemDiscriptor = dataItemDiscriptor;
            this.change = change;
            this.wert = wert;
            this.triggerElement = triggerElement;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Columns are added only when deep is between 1 and deepMax, then the base class adds
            // its own.
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }

            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            StringObject strObj = null;

            switch (discriptor.Name)
            {
                case "absoluteTime":
                    // An unset DateTime yields no text at all; otherwise it is the short date, " /
                    // ", then the long time pattern "T".
                    if (absoluteTime != default(DateTime))
                    {
                        strObj = new StringObject(absoluteTime.ToShortDateString() + " / " + absoluteTime.ToString("T"));
                    }
                    break;

                case "nr":
                    strObj = new StringObject(nr.ToString());
                    break;

                case "time":
                    strObj = new StringObject(EventTimeUtil.TimeToString(time));
                    break;

                case "element":
                    strObj = new StringObject(element.ToString());
                    break;

                case "name":
                    if (dataItemDiscriptor != null)
                    {
                        strObj = new StringObject(dataItemDiscriptor.Name);
                    }
                    break;

                case "change":
                    strObj = new StringObject(change.ToString());
                    break;

                case "value":
                    strObj = new StringObject(wert.ToString());
                    break;

                // Names this class does not know go to the base class and return directly, so they
                // skip the colouring below.
                default:
                    {
                        return base.GetDataItemStringObject(discriptor);
                    }


            }
            // Colouring depends only on the kind of change, not on the column: Set and Change get
            // Color_4, the low-byte reply kinds and Invalid get Color_2, and every other kind gets
            // Color_6.
            if (strObj != null)
            {
                switch (change)
                {
                    case TypeDataChange.Set:
                    case TypeDataChange.Change:
                        {
                            strObj.status = TypeStringObjcetState.Color_4;
                            break;
                        }

                    case TypeDataChange.SingleReplyLowByte:
                    case TypeDataChange.LostReplyLowByte:
                    case TypeDataChange.Invalid:
                        {
                            strObj.status = TypeStringObjcetState.Color_2;
                            break;
                        }

                    default:
                        {
                            strObj.status = TypeStringObjcetState.Color_6;
                            break;
                        }
                }
            }

            return strObj;
        }



    }

    public class DataChangeLog : Element
    {
        /// <summary>
        /// Own column list, shared by all logs and built by the first constructor call.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        public ValidBool recordEnabled;

        /// <summary>
        /// Next sequence number. It only advances while recording, and twice for a ReplyHighByte
        /// entry.
        /// </summary>
        uint counter;

        public DataChangeLog()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("recordEnabled"));
            }

            xmlName = "DataChangeLog";
            name = "DataChangeLog";
            isClearable = true;
            isOnlyContainer = true;

            // The flag is bound to its "recordEnabled" descriptor and to this log, and it starts
            // at false through ValidWert.
            recordEnabled = new ValidBool(dataItemList.GetDataItemByName("recordEnabled"), this);
            recordEnabled.ValidWert = false;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }

            // Item columns sit one level below the log. With deep 2 and deepMax 1 the item columns
            // are added but the log's own are not. The base class is not called here.
            if (deep > 1 && deep - 1 <= deepMax)
            {
                DataChangeItem.InitClass();
                list.AddList(DataChangeItem.dataItemList);
            }
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            StringObject strObj = null;

            switch (discriptor.Name)
            {
                case "recordEnabled":
                    {
                        strObj = recordEnabled.ToStringObject();
                        break;
                    }

                default:
                    {
                        return base.GetDataItemStringObject(discriptor);
                    }


            }

            return strObj;
        }

        public override string ToString()
        {
            if (container == null || container.Count == 0)
            {
                return "No Change data";
            }
            else
            {
                return "Change data count: " + container.Count.ToString();
            }
        }

        /// <summary>
        /// Returns 0 when nothing is reserved. For ReplyHighByte with counter 7, the item gets nr 7
        /// and the call returns 8, leaving counter at 9, so 8 stays free for the low byte.
        /// </summary>
        public uint AddChange(DateTime parAbsoluteTime, uint time, Element element, DataItemDiscriptor dataItemDiscriptor, TypeDataChange change, double wert, Element triggerElement)
        {
            if (recordEnabled.Wert)
            {
                DataChangeItem dataChangeItem = new DataChangeItem(counter++, parAbsoluteTime, time, element, dataItemDiscriptor, change, wert, triggerElement);
                if (triggerElement != null)
                {
                    // The trigger element is attached as a child of the entry.
                    dataChangeItem.Add(triggerElement, TypeMessageFilter.Nothing);
                }

                // Entries are appended, so container order follows sequence numbers apart from
                // reserved gaps.
                Add(dataChangeItem);
                // bitte melden wenn nach einen HighByte noch ein LowByte wartet weil dann 2 Einträge angefertigt werden!!!!
                if (change == TypeDataChange.ReplyHighByte)
                {
                    return counter++;
                }
            }
            return 0;
        }

        /// <summary>
        /// Stores true as 1 and false as 0. This overload never reserves a number, even for
        /// ReplyHighByte.
        /// </summary>
        public void AddChange(DateTime parAbsoluteTime, uint time, Element element, DataItemDiscriptor dataItemDiscriptor, TypeDataChange change, bool wert, Element triggerElement)
        {
            if (recordEnabled.Wert)
            {
                double v;
                if (wert) v = 1; else v = 0;
                DataChangeItem dataChangeItem = new DataChangeItem(counter++, parAbsoluteTime, time, element, dataItemDiscriptor, change, v, triggerElement);
                if (triggerElement != null)
                {
                    dataChangeItem.Add(triggerElement, TypeMessageFilter.Nothing);
                }
                Add(dataChangeItem);
            }
        }

        public void AddLowByteChange(uint nr, DateTime parAbsoluteTime, uint time, Element element, DataItemDiscriptor dataItemDiscriptor, TypeDataChange change, double wert, Element triggerElement)
        {
            if (recordEnabled.Wert)
            {
                // If the log is empty the low-byte entry is dropped, because its position is
                // worked out relative to the first entry.
                if (container !=null && container.Count > 0)
                {
                    DataChangeItem firstDataChangeItem = (DataChangeItem)container[0];
                    // The offset from the first entry's number is used as the list index. With a
                    // first entry at nr 0, entries 0 to 3, a reservation of 4 and entries 5 and 6
                    // at indices 4 and 5, nr 4 gives index 4, so it lands before entry 5.
                    uint dif = nr - firstDataChangeItem.nr;
                    DataChangeItem dci = new DataChangeItem(nr, parAbsoluteTime, time, element, dataItemDiscriptor, change, wert, triggerElement);
                    if (triggerElement != null)
                    {
                        dci.Add(triggerElement, TypeMessageFilter.Nothing);
                    }
                    AddAt((int)(dif), dci);
                }
            }
        }

    }
}
