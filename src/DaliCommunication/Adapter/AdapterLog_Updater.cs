/*
 * Holds an update-protocol entry in the adapter log, where the item byte selects one of seven
 * named steps and the direction shows whether it was sent or received. GetItemText turns the byte
 * into that name, and both ToString and the "item" data item use it, so the two agree. InitClass
 * must run once before descriptor lists are filled, since it creates the shared list.
 */
using System.Text;
using System.Xml.Serialization;
using Common;

namespace DaliCommunication.Adapter
{
    public class AdapterLog_Updater : Element
    {
        public byte item;
        public CommunicationDirection direction;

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

        /// <summary>
        /// Leaves item and direction at their type defaults, so item reads as "Info" until it is
        /// set.
        /// </summary>
        public AdapterLog_Updater()
        {
            name = "Updater";
            xmlName = "AdapterLog_Updater";
        }

        public AdapterLog_Updater(byte item, CommunicationDirection direction)
        {
            name = "Updater";
            xmlName = "AdapterLog_Updater";
            this.item = item;
            this.direction = direction;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // Contributes its descriptors only for depth 1 through deepMax. The base call always
            // follows.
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
                    return new StringObject(GetItemText());
                case "direction":
                    return new StringObject(direction.ToString());
                default: return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            
            // Nothing gives "???", while Send with item 0x02 gives "<-- [Checksum]".
            switch (direction)
            {
                case CommunicationDirection.Nothing:
                    sb.Append("???");
                    return sb.ToString();
                case CommunicationDirection.Send: sb.Append("<-- ["); break;
                case CommunicationDirection.Receive: sb.Append("--> ["); break;
            }

            sb.Append(GetItemText());
            sb.Append("]");

            return sb.ToString();
        }

        /// <summary>
        /// Maps 0x00 through 0x06 to their names. Any other byte, such as 0x07, gives "???".
        /// </summary>
        private string GetItemText()
        {
            switch (item)
            {
                case 0x00: return "Info";
                case 0x01: return "Data";
                case 0x02: return "Checksum";
                case 0x03: return "Error";
                case 0x04: return "QueryInfo";
                case 0x05: return "QueryData";
                case 0x06: return "Update";
            }
            return "???";
        }
    }
}
