/*
 * Holds one configuration exchange in the adapter log, built either from field values or from a
 * raw package, and renders it as a line marked with its direction. InitClass fills a shared
 * descriptor list once. FillDataItemDiscriptorList offers that list to the caller, and
 * GetDataItemStringObject answers its descriptors with the rendered line or the direction name.
 */
using System.Text;
using Common;

namespace DaliCommunication.Adapter
{
    public class AdapterLog_Configuration : Element
    {
        public uint address;
        public ushort size;
        public TypeConfigurationCommand command;
        public CommunicationDirection direction;

        /// <summary>
        /// Shared by all instances and null until InitClass runs. FillDataItemDiscriptorList
        /// depends on it being set.
        /// </summary>
        private static DataItemDiscriptorList dataItemList;

        /// <summary>
        /// Creates the list on the first call only, so repeated calls keep the same two descriptors
        /// instead of adding duplicates.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new DataItemDiscriptorList();

                dataItemList.list.Add(new DataItemDiscriptor("item"));
                dataItemList.list.Add(new DataItemDiscriptor("direction"));
            }
        }

        public AdapterLog_Configuration(TypeConfigurationCommand command, uint address, ushort size, CommunicationDirection direction)
        {
            name = "Configuration";
            xmlName = "AdapterLog_Configuration";
            this.command = command;
            this.address = address;
            this.size = size;
            this.direction = direction;
        }

        /// <summary>
        /// Package layout read here: byte 0 is the command, bytes 1 to 4 are the address and bytes
        /// 5 and 6 are the size.
        /// </summary>
        public AdapterLog_Configuration(byte[] package, CommunicationDirection direction)
        {
            name = "Configuration";
            xmlName = "AdapterLog_Configuration";
            // Stays Error when reading package[0] throws, for example on an empty package.
            command = TypeConfigurationCommand.Error;
            try { command = (TypeConfigurationCommand)package[0]; } catch { }
            address = Binary.GetUInt32(package, 1);
            size = Binary.GetUInt16(package, 5);
            this.direction = direction;
        }

        public override void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // This class's descriptors are added only for depth 1 through deepMax, while the base
            // call runs at every depth.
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
                    // The "item" value is the whole rendered line from ToString, so both always
                    // show the same text.
                    return new StringObject(ToString());
                case "direction":
                    return new StringObject(direction.ToString());
                default: return base.GetDataItemStringObject(discriptor);
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            // Nothing ends the text at once with "???". A direction outside the three cases adds
            // no prefix, and rendering continues.
            switch (direction)
            {
                case CommunicationDirection.Nothing:
                    sb.Append("???");
                    return sb.ToString();
                case CommunicationDirection.Send: sb.Append("<-- ["); break;
                case CommunicationDirection.Receive: sb.Append("--> ["); break;
            }

            switch (command)
            {
                case TypeConfigurationCommand.Data: sb.Append("Data - "); break;
                case TypeConfigurationCommand.Query: sb.Append("Read - "); break;
                // Size reuses address as the byte count, so Send with address 1024 gives "<--
                // [Size: 1024 byte]".
                case TypeConfigurationCommand.Size:
                    sb.Append("Size: ");
                    sb.Append(address);
                    sb.Append(" byte]");
                    return sb.ToString();
                case TypeConfigurationCommand.QuerySize:
                    sb.Append("Query Size]");
                    return sb.ToString();
                case TypeConfigurationCommand.Stop:
                    sb.Append("Stop]");
                    return sb.ToString();
                case TypeConfigurationCommand.ReadAndStart:
                    sb.Append("Read & Start]");
                    return sb.ToString();
                case TypeConfigurationCommand.PersistentVariable:
                    sb.Append("Variable: ");
                    // The low 16 bits are the variable number and the high 16 bits a signed value,
                    // so address 0xFFFF0003 gives "Variable: 3, Value: -1".
                    sb.Append((ushort)(address & 0xffff));
                    sb.Append(", Value: ");
                    sb.Append((short)((address & 0xffff0000U)>>16));
                    return sb.ToString();
                default: sb.Append("Error]"); return sb.ToString(); 
            }

            // Reached only by Data and Query. For example, Receive with Query, address 256 and
            // size 16 gives "--> [Read - Address: 256, Size: 16]".
            sb.Append("Address: ");
            sb.Append(address);
            sb.Append(", Size: ");
            sb.Append(size);
            sb.Append("]");

            return sb.ToString();
        }
    }
}
