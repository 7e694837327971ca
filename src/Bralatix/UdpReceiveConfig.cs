/*
 * Describes how one kind of received UDP data is handled: an id and subId, the titles of an event
 * list and of a variable, and a list of filter strings. As with the other config items, a static
 * descriptor list built once by Init supplies the named descriptors, and the constructor creates
 * four data items from it. filterList is not one of those data items. It is a StringContainer
 * created only by AddFilterItem and read through the count and item accessors. For the
 * "filterList" descriptor it is shown as one joined string.
 */
using System;
using System.Linq;
using System.Text;
using Common;

namespace Bralatix
{
    public class UdpReceiveConfig : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances. It lists five descriptors, but only four of them become data
        /// items in the constructor.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        public ValidByte id;
        public ValidByte subId;
        public ValidString eventListTitle;
        public ValidString variableTitle;
        /// <summary>
        /// Stays null until the first AddFilterItem call. Every accessor below treats null as an
        /// empty list.
        /// </summary>
        public StringContainer filterList;

        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("id", 75));
                dataItemList.list.Add(new DataItemDiscriptor("subId", 75));
                dataItemList.list.Add(new DataItemDiscriptor("eventListTitle", 100));
                dataItemList.list.Add(new DataItemDiscriptor("variableTitle", 100));
                dataItemList.list.Add(new DataItemDiscriptor("filterList", 100));
            }
        }

        public UdpReceiveConfig()
        {
            if (dataItemList == null)
            {
                Init();
            }
            xmlName = "UdpReceiveConfig";
            name = "UdpReceiveConfig";
            id = new ValidByte(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);
            subId = new ValidByte(dataItemList.GetDataItemByName("subId"), this);
            // subId starts at 0, so entries made without a subId sort and compile with 0. id is
            // left without a value.
            subId.ValidWert = 0;
            dataItems.Add(subId);
            eventListTitle = new ValidString(dataItemList.GetDataItemByName("eventListTitle"), this);
            dataItems.Add(eventListTitle);
            variableTitle = new ValidString(dataItemList.GetDataItemByName("variableTitle"), this);
            dataItems.Add(variableTitle);
        }


        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, 
                                            bool onlyDefault, int deep, int deepMax)
        {
            // Same depth rule as the other config items: own descriptors are added only when deep
            // is from 1 to deepMax inclusive, and the base call always runs.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                    list.AddItem(dataItemList.GetDataItemByName("subId"));
                    list.AddItem(dataItemList.GetDataItemByName("eventListTitle"));
                    list.AddItem(dataItemList.GetDataItemByName("variableTitle"));
                    list.AddItem(dataItemList.GetDataItemByName("filterList"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        /// <summary>
        /// filterList has no data item, so its text is built here from the joined filter list.
        /// Every other descriptor goes to the base class.
        /// </summary>
        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            if (discriptor.Name == "filterList")
            {
                return new StringObject(GetFilterListAll(), true);
            }
            return base.GetDataItemStringObject(discriptor);
   }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(id.Wert.ToString());
            sb.Append(".");
            sb.Append(subId.Wert.ToString());
            sb.Append(" -> ");
            sb.Append(eventListTitle.Text);
            sb.Append(" (");
            sb.Append(variableTitle.Text);
            sb.Append(")");
            return sb.ToString();
        }

        public void AddFilterItem(String parFilter)
        {
            if (filterList == null)
            {
                filterList = new StringContainer();
            }
            filterList.Add(parFilter);
        }

        public int GetFilterListCount()
        {
            if (filterList != null)
            {
                return filterList.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns null if the list was never created or the index is not below the count.
        /// </summary>
        public string GetFilterListItem(int parIndex)
        {
            if (filterList != null)
            {
                if (parIndex < filterList.Count)
                {
                    return filterList[parIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// Joins the filters with "; " between them. Example: "a" and "b" give "a; b", and a
        /// missing or empty list gives "".
        /// </summary>
        public string GetFilterListAll()
        {
            StringBuilder sb = new StringBuilder();
            if (filterList != null)
            {
                for (int i = 0; i < filterList.Count; i++)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("; ");
                    }
                    sb.Append(filterList[i]);
                }
            }
            return sb.ToString();
        }


    }
}
