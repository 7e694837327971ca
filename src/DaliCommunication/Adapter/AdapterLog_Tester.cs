/*
 * Holds a tester entry in the adapter log: a single byte item plus the direction it travelled.
 * InitClass must run once to create the shared descriptor list before FillDataItemDiscriptorList
 * passes it on. GetDataItemStringObject and ToString both show the item as a plain decimal number.
 */
using System.Text;
using System.Xml.Serialization;
using Common;

namespace DaliCommunication.Adapter
{
    public class AdapterLog_Tester : Element
    {
        public byte item;
        public CommunicationDirection direction;

        /// <summary>
        /// Created once by InitClass and shared across instances. It is null before that call.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("item"));
                dataItemList.list.Add(new DataItemDiscriptor("direction"));
            }
        }

        public AdapterLog_Tester(byte item, CommunicationDirection direction)
        {
            name = "Tester";
            xmlName = "AdapterLog_Tester";
            this.item = item;
            this.direction = direction;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // The descriptors join the caller's list only when deep lies between 1 and deepMax.
            // The base class is asked at every depth.
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        public override StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "item":
                    return new StringObject(item.ToString());
                case "direction":
                    return new StringObject(direction.ToString());
                default: return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            // Nothing returns "???" without brackets. Otherwise the arrow shows the direction, so
            // Send with item 12 gives "<-- [12]".
            switch (direction)
            {
                case CommunicationDirection.Nothing:
                    sb.Append("???");
                    return sb.ToString();
                case CommunicationDirection.Send: sb.Append("<-- ["); break;
                case CommunicationDirection.Receive: sb.Append("--> ["); break;
            }

            sb.Append(item);
            sb.Append("]");

            return sb.ToString();
        }
    }
}
