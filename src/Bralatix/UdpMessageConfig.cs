/*
 * Describes one UDP message as a set of editable data items: index, port, address text, a binary
 * flag and the message text. A static descriptor list, built once by Init, holds a named
 * descriptor for each item. The constructor looks each item up by name in that list, creates it
 * bound to this element and registers it in dataItems. FillDataItemDiscriptorList passes those
 * descriptors on to a caller's list, and ToString gives a one-line summary.
 */
using System.Linq;
using System.Text;
using Common;

namespace Bralatix
{
    public class UdpMessageConfig : ElementDataItems
    {
        /// <summary>
        /// Shared by every instance and filled only on the first Init call, so all messages use the
        /// same descriptor objects.
        /// </summary>
        static DataItemDiscriptorList dataItemList;
        public ValidUInt16 index;
        public ValidUInt16 ipPort;
        public ValidString ipAddress;
        public ValidBool binaryFormat;
        public ValidString message;

        public static void Init()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();
                dataItemList.list.Add(new DataItemDiscriptor("index", 75));
                dataItemList.list.Add(new DataItemDiscriptor("ipPort", 75));
                dataItemList.list.Add(new DataItemDiscriptor("ipAddress", 100));
                dataItemList.list.Add(new DataItemDiscriptor("binaryFormat", 75));
                dataItemList.list.Add(new DataItemDiscriptor("message", 300));
            }
        }

        /// <summary>
        /// Init runs first if needed, because every GetDataItemByName call below reads the shared
        /// list. The items are added to dataItems in the same order as the descriptors.
        /// </summary>
        public UdpMessageConfig()
        {
            if(dataItemList == null)
            {
                Init();
            }
            xmlName = "UdpMessageConfig";
            name = "UdpMessageConfig";
            index = new ValidUInt16(dataItemList.GetDataItemByName("index"), this);
            dataItems.Add(index);
            ipPort = new ValidUInt16(dataItemList.GetDataItemByName("ipPort"), this);
            dataItems.Add(ipPort);
            ipAddress = new ValidString(dataItemList.GetDataItemByName("ipAddress"), this);
            dataItems.Add(ipAddress);
            binaryFormat = new ValidBool(dataItemList.GetDataItemByName("binaryFormat"), this);
            dataItems.Add(binaryFormat);
            message = new ValidString(dataItemList.GetDataItemByName("message"), this);
            dataItems.Add(message);
        }


        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, 
                                            bool onlyDefault, int deep, int deepMax)
        {
            // Own descriptors are added only when deep is from 1 to deepMax inclusive; with deep
            // 0, or deep above deepMax, only the base class contributes. The onlyDefault branch
            // adds the five descriptors one at a time by name, and the other branch adds the whole
            // list. The base call runs in every case.
            if (deep <= deepMax && deep > 0)
            {
                if (onlyDefault)
                {
                    list.AddItem(dataItemList.GetDataItemByName("index"));
                    list.AddItem(dataItemList.GetDataItemByName("ipPort"));
                    list.AddItem(dataItemList.GetDataItemByName("ipAddress"));
                    list.AddItem(dataItemList.GetDataItemByName("binaryFormat"));
                    list.AddItem(dataItemList.GetDataItemByName("message"));
                }
                else
                {
                    list.AddList(dataItemList);
                }
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("IpPort ");
            sb.Append(ipPort.Wert.ToString());
            sb.Append(", Address ");
            // ipAddress and message are passed as objects, so their own ToString output is
            // appended. ipPort and binaryFormat are read through Wert.
            sb.Append(ipAddress);
            if (binaryFormat.Wert == true)
            {
                sb.Append(" [binary]: ");
            }
            else {
                sb.Append(": ");
            }
            sb.Append(message);
            return sb.ToString();
        }
    }
}
