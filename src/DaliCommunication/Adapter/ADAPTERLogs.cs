/*
 * Defines four log entries that derive from Element and record adapter traffic: a DALI event, a
 * text message, a sequence step and a disk command. Each class builds a shared static descriptor
 * list named "item" and "direction" in InitClass. FillDataItemDiscriptorList adds that list when
 * deep lies from 1 to deepMax, and GetDataItemStringObject answers by descriptor name, passing
 * every other name to the base class. Only AdapterLog_DaliEvent builds its list on demand, so the
 * other classes' InitClass must run before their lists are filled. ToString marks Send with "<--
 * [" and Receive with "--> [", and collapses Nothing to "???".
 */
namespace DaliCommunication.Adapter
{
    using Common;
    using System.Text;

    #region  All Logs type Event
    public class AdapterLog_DaliEvent : Element
    {
        #region Class DataItemDiscriptor
        /// <summary>
        /// Shared by every AdapterLog_DaliEvent instance and built once; its names must match the
        /// case labels in GetDataItemStringObject or those items fall through to the base class.
        /// </summary>
        static Common.DataItemDiscriptorList dataItemList;
        /// <summary>
        /// The null check makes repeated calls harmless, so only the first call creates and fills
        /// the list.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.list.Add(new Common.DataItemDiscriptor("item"));
                dataItemList.list.Add(new Common.DataItemDiscriptor("direction"));
            }
        }
        #endregion
        public DaliEvent item;
        /// <summary>
        /// Chooses the arrow prefix in ToString; Nothing replaces the whole text with "???".
        /// </summary>
        public CommunicationDirection direction;

        /// <summary>
        /// Leaves item null and direction at its default value, so GetDataItemStringObject returns
        /// null for "item" until item is set.
        /// </summary>
        public AdapterLog_DaliEvent()
        {
            name = "DaliEvent";
            xmlName = "AdapterLog_DaliEvent";
        }

        public AdapterLog_DaliEvent(DaliEvent item, CommunicationDirection direction)
        {
            name = "DaliEvent";
            xmlName = "AdapterLog_DaliEvent";
            this.item = item;
            this.direction = direction;
        }

        #region Interface Overrider
        /// <summary>
        /// Descriptors are added only for deep 1 to deepMax: with deepMax 2, deep 0 or 3 adds
        /// nothing, while deep 1 or 2 adds both. The base call runs in every case, so inherited
        /// descriptors are always offered.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                if (dataItemList == null)
                {
                    InitClass();
                }
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// A null item makes the "item" case break out of the switch to the final return null,
        /// whereas "direction" always yields the enum name.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "item":
                    if (item != null)
                    {
                        return new Common.StringObject(item.ToString());
                    }
                    break;
                case "direction":
                    return new Common.StringObject(direction.ToString());
 
                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }
        /// <summary>
        /// Example: Receive with an item whose text is "X" gives "--&gt; [X]". StringBuilder.Append
        /// with a null object appends nothing, so a null item gives "--&gt; []". A direction
        /// outside the three cases gets no prefix but still the closing bracket.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            switch (direction)
            {
                case CommunicationDirection.Nothing:
                    sb.Append("???");
                    return sb.ToString();
                case CommunicationDirection.Send:
                    sb.Append("<-- [");
                    break;
                case CommunicationDirection.Receive:
                    sb.Append("--> [");
                    break;
            }
            sb.Append(item);

            sb.Append("]");

            return sb.ToString();
        }
        #endregion
    }

    public class AdapterLog_TextMesssage : Element
    {
        #region Class DataItemDiscriptor
        static Common.DataItemDiscriptorList dataItemList;
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.list.Add(new Common.DataItemDiscriptor("item"));
                dataItemList.list.Add(new Common.DataItemDiscriptor("direction"));
            }
        }
        #endregion
        public string item;
        public CommunicationDirection direction;

        /// <summary>
        /// Leaves item null and direction at its default value, the same as the parameterless
        /// AdapterLog_DaliEvent constructor.
        /// </summary>
        public AdapterLog_TextMesssage()
        {
            name = "TextMesssage";
            xmlName = "AdapterLog_TextMesssage";
        }

        public AdapterLog_TextMesssage(string item, CommunicationDirection direction)
        {
            name = "TextMesssage";
            xmlName = "AdapterLog_TextMesssage";
            this.item = item;
            this.direction = direction;
        }

        #region Interface Overrider
        /// <summary>
        /// Unlike AdapterLog_DaliEvent, this passes dataItemList without building it first, so
        /// AdapterLog_TextMesssage.InitClass has to have run before any descriptor walk reaches
        /// this class.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// The string is wrapped as it stands; a null item ends at the final return null.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "item":
                    if (item != null)
                    {
                        return new Common.StringObject(item);
                    }
                    break;
                case "direction":
                    return new Common.StringObject(direction.ToString());

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }
        /// <summary>
        /// Example: Send with item "ping" gives "&lt;-- [ping]"; a null string appends nothing,
        /// giving "&lt;-- []".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            switch (direction)
            {
                case CommunicationDirection.Nothing:
                    sb.Append("???");
                    return sb.ToString();
                case CommunicationDirection.Send:
                    sb.Append("<-- [");
                    break;
                case CommunicationDirection.Receive:
                    sb.Append("--> [");
                    break;
            }
            sb.Append(item);

            sb.Append("]");

            return sb.ToString();
        }
        #endregion
    }

    public class AdapterLog_DaliSequenceStep : Element
    {
        #region Class DataItemDiscriptor
        static Common.DataItemDiscriptorList dataItemList;
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.list.Add(new Common.DataItemDiscriptor("item"));
                dataItemList.list.Add(new Common.DataItemDiscriptor("direction"));
            }
        }
        #endregion
        public DaliSequenceStep item;
        public CommunicationDirection direction;

        /// <summary>
        /// This is the only constructor, so every instance receives its item and direction when it
        /// is created.
        /// </summary>
        public AdapterLog_DaliSequenceStep(DaliSequenceStep item, CommunicationDirection direction)
        {
            name = "SequenceStep";
            xmlName = "AdapterLog_DaliSequenceStep";
            this.item = item;
            this.direction = direction;
        }

        #region Interface Overrider
        /// <summary>
        /// Relies on AdapterLog_DaliSequenceStep.InitClass having run, since dataItemList is passed
        /// without a null check.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "item":
                    if (item != null)
                    {
                        return new Common.StringObject(item.ToString());
                    }
                    break;
                case "direction":
                    return new Common.StringObject(direction.ToString());

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
            return null;
        }
        /// <summary>
        /// Unlike the other classes, item.ToString() is called directly, so a null item throws here
        /// unless direction is Nothing, which returns "???" before item is touched.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            switch (direction)
            {
                case CommunicationDirection.Nothing:
                    sb.Append("???");
                    return sb.ToString();
                case CommunicationDirection.Send:
                    sb.Append("<-- [");
                    break;
                case CommunicationDirection.Receive:
                    sb.Append("--> [");
                    break;
            }
            sb.Append(item.ToString());

            sb.Append("]");

            return sb.ToString();
        }
        #endregion
    }

    public class AdapterLog_Disk : Element
    {
        #region Class DataItemDiscriptor
        static Common.DataItemDiscriptorList dataItemList;
        /// <summary>
        /// Registers "item" and "direction" even though this class has no item field;
        /// GetDataItemStringObject serves "item" from the formatted ToString text.
        /// </summary>
        public static void InitClass()
        {
            if (dataItemList == null)
            {
                dataItemList = new Common.DataItemDiscriptorList();
                dataItemList.list.Add(new Common.DataItemDiscriptor("item"));
                dataItemList.list.Add(new Common.DataItemDiscriptor("direction"));
            }
        }
        #endregion
        /// <summary>
        /// Holds a byte count instead of an address when command is Size; ToString prints it that
        /// way.
        /// </summary>
        public uint address;
        public ushort size;
        public TypeDiskCommand command;
        public CommunicationDirection direction;

        public AdapterLog_Disk(TypeDiskCommand command, uint address, ushort size, CommunicationDirection direction)
        {
            name = "Disk";
            xmlName = "AdapterLog_Disk";
            this.command = command;
            this.address = address;
            this.size = size;
            this.direction = direction;
        }

        /// <summary>
        /// Reads a packed command: byte 0 is the command, bytes 1 to 4 give address and bytes 5 to
        /// 6 give size, read through Common.Binary. Only the command read is inside the try, so an
        /// empty array leaves command at Error. The address and size reads run after the try.
        /// </summary>
        public AdapterLog_Disk(byte[] package, CommunicationDirection direction)
        {
            name = "Disk";
            xmlName = "AdapterLog_Disk";
            command = TypeDiskCommand.Error;
            try
            {
                // The cast does not check that the byte names a defined TypeDiskCommand; an
                // unmatched value falls to the default branch in ToString.
                command = (TypeDiskCommand)package[0];
            }
            catch { }
            address = Common.Binary.GetUInt32(package, 1);
            size = Common.Binary.GetUInt16(package, 5);
            this.direction = direction;
        }

        #region Interface Overrider
        /// <summary>
        /// Passes dataItemList without building it, so AdapterLog_Disk.InitClass must have been
        /// called before this runs.
        /// </summary>
        public override void FillDataItemDiscriptorList(Common.DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            if (deep <= deepMax && deep > 0)
            {
                list.AddList(dataItemList);
            }
            base.FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }
        /// <summary>
        /// "item" returns the whole ToString text, including the direction prefix, so this method
        /// never returns null for it.
        /// </summary>
        public override Common.StringObject GetDataItemStringObject(Common.DataItemDiscriptor discriptor)
        {
            switch (discriptor.Name)
            {
                case "item":
                    return new Common.StringObject(ToString());
                case "direction":
                    return new Common.StringObject(direction.ToString());

                default:
                    return base.GetDataItemStringObject(discriptor);
            }
        }
        /// <summary>
        /// Examples: Send, Query, address 256 and size 16 give "&lt;-- [Read - Address: 256, Size:
        /// 16]". Receive, Size and address 1024 give "--&gt; [Size: 1024 byte]" and ignore size.
        /// QuerySize gives "[Query Size]" after the prefix. Nothing returns "???" before command is
        /// examined.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            switch (direction)
            {
                case CommunicationDirection.Nothing:
                    sb.Append("???");
                    return sb.ToString();
                case CommunicationDirection.Send:
                    sb.Append("<-- [");
                    break;
                case CommunicationDirection.Receive:
                    sb.Append("--> [");
                    break;
            }
            // Size, QuerySize and unmatched commands return from inside the switch; only Data and
            // Query go on to print the address and size.
            switch (command)
            {
                case TypeDiskCommand.Data:
                    sb.Append("Data - ");
                    break;
                case TypeDiskCommand.Query:
                    sb.Append("Read - ");
                    break;
                case TypeDiskCommand.Size:
                    sb.Append("Size: ");
                    sb.Append(address);
                    sb.Append(" byte]");
                    return sb.ToString();
                case TypeDiskCommand.QuerySize:
                    sb.Append("Query Size]");
                    return sb.ToString();
                // Reached for Error and for any byte that matches no listed command, appending
                // "Error" after the direction prefix.
                default:
                    sb.Append("Error");
                    return sb.ToString();
            }
            sb.Append("Address: ");
            sb.Append(address);
            sb.Append(", Size: ");
            sb.Append(size);
            sb.Append("]");

            return sb.ToString();
        }
        #endregion
    }
    #endregion
}
