/*
 * Lists the data items of one MemoryBank with their value text and keeps the list current through
 * a MessageListenerHelper created in the constructor. Assigning MemoryBank disconnects the
 * listener from the previous bank, clears the rows, connects to the new bank and adds one row per
 * memory descriptor. Change messages for the current bank either refresh matching rows, drop the
 * bank, or rebuild the whole list by reassigning it.
 */
using System.Windows.Forms;
using Common;

namespace DaliCommunication.Controls
{
    public partial class MemoryBankControl : UserControl
    {
        MemoryBank memoryBank;
        public MemoryBank MemoryBank
        {
            get
            {
                return (memoryBank);
            }
            set
            {
                // Assigning the bank that is already set does nothing, which is why the Update
                // case passes through null first.
                if (memoryBank != value)
                {
                    if (memoryBank != null)
                    {
                        // Disconnects only when a bank was set, so the first assignment skips this
                        // step; assigning null leaves the list empty and unconnected.
                        messageListener.Disconnect();
                    }

                    memoryBank = value;
                    listView_DataItem.Items.Clear();

                    if (memoryBank != null)
                    {
                        messageListener.SingleConnect(memoryBank);
                        DataItemFill();
                    }
                }
            }
        }

        public MessageListenerHelper messageListener;

        public MemoryBankControl()
        {
            InitializeComponent();
            DataItemMakeColumnsHeader();
            // This must run before any MemoryBank assignment, because the setter calls
            // messageListener.
            messageListener = new MessageListenerHelper(this, new ChangeMessageEventHandler(DoDataItemEventHandler), "MemoryBankControl");
        }

        private void DataItemMakeColumnsHeader()
        {
            listView_DataItem.Columns.Clear();
            // The "Nr" column has width 0, so the row index is kept in the item text but hidden;
            // names sit in SubItems[1] and values in SubItems[2].
            listView_DataItem.Columns.Add("Nr", 0, HorizontalAlignment.Left);
            listView_DataItem.Columns.Add("Name", 120, HorizontalAlignment.Left);
            listView_DataItem.Columns.Add("Value", 150, HorizontalAlignment.Left);
        }

        private void DataItemFill()
        {
            if (memoryBank != null)
            {
                int count = memoryBank.GetMemoryDiscriptorCount();

                for (int i = 0; i < count; i++)
                {
                    MemoryDescriptor memoryDescriptor = memoryBank.GetMemoryDiscriptorItem(i);
                    ListViewItem lvi = new ListViewItem(i.ToString());
                    lvi.SubItems.Add(memoryDescriptor.dataItem.Name);
                    StringObject value = 
                        memoryBank.GetDataItemStringObject(memoryDescriptor.dataItem);
                    // A null string object leaves the Value cell empty, so every row still has the
                    // three cells the ChangeValue case indexes.
                    if (value != null)
                    {
                        lvi.SubItems.Add(value.text);
                    }
                    else
                    {
                        lvi.SubItems.Add("");
                    }
                    listView_DataItem.Items.Add(lvi);
                }
            }
        }

        private void DoDataItemEventHandler(ChangeMessage message)
        {
            // Messages about any other element are ignored.
            if (memoryBank == message.element)
            {
                switch (message.type)
                {
                    case TypeMessage.ChangeValue:
                        foreach (ListViewItem lvi in listView_DataItem.Items)
                        {
                            // Rows are matched by name, ignoring case, and every matching row is
                            // refreshed; a null value keeps the old text.
                            if (string.Compare(lvi.SubItems[1].Text, message.name, true) == 0)
                            {
                                StringObject value = 
                                    memoryBank.GetDataItemStringObject(new DataItemDiscriptor(message.name));
                                if (value != null)
                                {
        lvi.SubItems[2].Text = value.text;
                                }
                            }
                        }
                        break;

                    case TypeMessage.RemoveElement:
                        // Going through the property also disconnects the listener and clears the
                        // rows.
                        this.MemoryBank = null;
                        break;

                    case TypeMessage.Update:
                        // Setting null and then the same bank again makes the setter clear,
                        // reconnect and refill.
                        MemoryBank memoryBankTemp = this.MemoryBank;
                        this.MemoryBank = null;
                        this.MemoryBank = memoryBankTemp;
                        break;
                }
            }
        }
    }
}
