/*
 * Describes one UDP send entry: a byte id plus a list of send strings. Only the id is a data item
 * built from the static descriptor list. The "sendList" descriptor is answered in
 * GetDataItemStringObject with the strings joined into one text. The send list is created on first
 * use by AddSendItem and read through count, item and joined-text accessors, each of which treats
 * a missing list as empty.
 */
using System;
using System.Linq;
using System.Text;
using Common;

namespace Bralatix
{
    public class UdpSendConfig : ElementDataItems
    {
        /// <summary>
        /// Shared by all instances and built by the first Init call. It holds the "id" and
        /// "sendList" descriptors.
        /// </summary>
        static DataItemDiscriptorList dataItemList;

        public ValidByte id;

        /// <summary>
        /// Stays null until the first AddSendItem call.
        /// </summary>
        public StringContainer sendList;

        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("id", 75));
                dataItemList.list.Add(new DataItemDiscriptor("sendList", 100));
            }
        }

        /// <summary>
        /// Used when loading from XML. Like the byte constructor, it creates the id item, but sets no value.
        /// </summary>
        public UdpSendConfig()
        {
            // The shared descriptors must exist before the id item is looked up below.
            if (dataItemList == null)
            {
                Init();
            }
            xmlName = "UdpSendConfig";
            name = "UdpSendConfig";
            id = new ValidByte(dataItemList.GetDataItemByName("id"), this);
            dataItems.Add(id);
        }
        /// <summary>
        /// The id item is created with the given value and added to dataItems.
        /// </summary>
        public UdpSendConfig(byte parId)
        {
            if (dataItemList == null)
            {
                Init();
            }
            xmlName = "UdpSendConfig";
            name = "UdpSendConfig";
            id = new ValidByte(dataItemList.GetDataItemByName("id"), this);
            // The value is set before the item is added to dataItems.
            id.ValidWert = parId;
            dataItems.Add(id);
        }


        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, 
                                            bool onlyDefault, int deep, int deepMax)
        {
            // Own descriptors are added only when deep is from 1 to deepMax inclusive, and the
            // base call always runs.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("id"));
                    list.AddItem(dataItemList.GetDataItemByName("sendList"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            // sendList has no data item, so its text is produced here. Every other descriptor goes
            // to the base class.
            if (discriptor.Name == "sendList")
            {
                return new StringObject(GetSendListAll(), true);
            }
            return base.GetDataItemStringObject(discriptor);
        }

        /// <summary>
        /// Example: id 3 with send items "x" and "y" gives "3 -&gt; x; y".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(id.Wert.ToString());
            sb.Append(" -> ");
            sb.Append(GetSendListAll());
            return sb.ToString();
        }

        public void AddSendItem(String parSend)
        {
            if (sendList == null)
            {
                sendList = new StringContainer();
            }
            sendList.Add(parSend);
        }

        public int GetSendListCount()
        {
            if (sendList != null)
            {
                return sendList.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns null if the list was never created or the index is not below the count.
        /// </summary>
        public string GetSendListItem(int parIndex)
        {
            if (sendList != null)
            {
                if (parIndex < sendList.Count)
                {
                    return sendList[parIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// Puts "; " only between items. A missing or empty list gives "".
        /// </summary>
        public string GetSendListAll()
        {
            StringBuilder sb = new StringBuilder();
            if (sendList != null)
            {
                for (int i = 0; i < sendList.Count; i++)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("; ");
                    }
                    sb.Append(sendList[i]);
                }
            }
            return sb.ToString();
        }

    }
}
