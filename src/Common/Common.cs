/*
 * Routes change notifications from elements to registered handlers through one static queue.
 * Callers post a ChangeMessage with ChangeMessageCenter.SendChangeMessage, which drops blocked or
 * filtered messages and merges duplicates. Repeated calls to ChangeMessageCenter.Action drain the
 * queue and link the queued messages bound for the same ChangeMessageListener into a chain. Each
 * chain goes to that listener, which hands it to every registered entry whose filter accepts at
 * least one link. MessageListenerHelper connects one handler to many elements, moves delivery onto
 * a WinForms control's thread and walks the chain while skipping adjacent repeats. Action also
 * ticks RecallItem countdowns that run delayed callbacks, and Options lazily holds one OptionData
 * read with the OptionID keys.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A single change notice: what happened (type), to which element and value name, and which
    /// listener should get it. Action can link further messages for the same listener through
    /// chain, so one object may carry a whole batch.
    /// </summary>
    public class ChangeMessage
    {
        public TypeMessage type;
        /// <summary>
        /// Receiver of the message. Action groups queued messages by this listener's number, and
        /// Compare requires the very same listener object.
        /// </summary>
        public ChangeMessageListener changeMessageListener;
        public Element element;  // Zielelement
        /// <summary>
        /// Value name for ChangeValue messages. Compare only looks at it for that type, ToString
        /// prints 'All' when it is null, and the listener filters let a null name pass.
        /// </summary>
        public string name;
        /// <summary>
        /// Element that raised the change; only read here by ToString, which prints '??' when it is
        /// null.
        /// </summary>
        public Element source;
        /// <summary>
        /// Forwarding count: the copy constructor sets it to the original's count plus one, so
        /// copying a fresh message twice in a row gives 2. In the default unchecked context, 255
        /// plus one wraps to 0.
        /// </summary>
        public byte jumps;
        /// <summary>
        /// Next message for the same listener, linked by ChangeMessageCenter.Action. Null ends the
        /// chain, and the chain walkers in this file also stop at a message that links to itself.
        /// </summary>
        public ChangeMessage chain;
        /// <summary>
        /// Number of messages linked behind this one, written by Action just before delivery; it is
        /// 0 when nothing was chained.
        /// </summary>
        public int chainCount;

        /// <summary>
        /// Shared by every instance and incremented by each constructor, so index values follow
        /// creation order from 0 and IndexCounter equals the number of messages created so far.
        /// </summary>
        private static int indexCounter;

        public static int IndexCounter
        {
            get { return indexCounter; }
        }

        /// <summary>
        /// Creation number; Action compares it so that a message is never linked to itself.
        /// </summary>
        public int index;

        public ChangeMessage()
        {
            this.index = indexCounter++;
        }

        public ChangeMessage(Element element, TypeMessage type)
        {
            this.element = element;
            this.type = type;
            this.index = indexCounter++;
        }

        public ChangeMessage(Element element, string name)
        {
            this.element = element;
            this.name = name;
            this.index = indexCounter++;
        }

        public ChangeMessage(Element element, TypeMessage type, string name)
        {
            this.element = element;
            this.type = type;
            this.name = name;
            this.index = indexCounter++;
        }
        /// <summary>
        /// Copies what the message is about but not its listener, chain or chainCount. Action and
        /// SendToTheListener both read the listener, so the copy needs one set before it is posted.
        /// </summary>
        public ChangeMessage(ChangeMessage message)
        {
            this.type = message.type;
            this.element = message.element;
            this.name = message.name;
            this.source = message.source;
            this.jumps = (byte)(message.jumps + 1);
            this.index = indexCounter++;
        }

        /// <summary>
        /// True only when a listener is attached and has at least one entry; entries already marked
        /// for removal count too.
        /// </summary>
        public bool ExistListener()
        {
            if (this.changeMessageListener != null)
            {
                return changeMessageListener.ExistListener();
            }
            return false;
        }

        /// <summary>
        /// Requires changeMessageListener to be set; Action calls this once per chain head, after
        /// the chain is built.
        /// </summary>
        public void SendToTheListener()
        {
            this.changeMessageListener.SendChangeMessage(this);
        }

        /// <summary>
        /// Two messages count as equal when they have the same listener object, type and element;
        /// for ChangeValue the names must match as well, and two null names match. E.g. two
        /// ChangeValue messages for one element named "Level" and "Color" differ, while two
        /// AddElement messages for that element are equal whatever their names. A null argument
        /// gives false. The queue uses this to merge duplicates and MessageListenerHelper uses it
        /// to skip repeats.
        /// </summary>
        public bool Compare(ChangeMessage message)
        {
            if (message != null)
            {
                if (message.changeMessageListener == this.changeMessageListener)
                {
                    if (message.type == this.type)
                    {
                        if (message.element == this.element)
                        {
                            if (message.type == TypeMessage.ChangeValue)
                            {
                                if (message.name == this.name)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Builds a trace line of the form source -&gt; [jumps] -&gt; receivers -&gt; type, e.g.
        /// "Lamp -&gt; [1] -&gt; Panel, ? -&gt; ChangeValue: 'Level'". The receivers are the debug
        /// names of the listener entries whose filter accepts this message or its chain.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            if (this.source != null)
            {
                str.Append(this.source.Name);
                str.Append(" -> [");
            }
            else
            {
                str.Append("?? -> [");
            }
            str.Append(this.jumps.ToString());
            str.Append("] -> ");
            if (this.changeMessageListener != null)
            {
                str.Append(this.changeMessageListener.GetTargetString(this));
            }
            else
            {
                str.Append("...");
            }
            str.Append(" -> ");
            str.Append(this.type.ToString());

            // Only ChangeValue and AddElement add detail; every other type ends after the type
            // name.
            switch (this.type)
            {
                case TypeMessage.ChangeValue:
                    if (this.name == null)
                    {
                        str.Append(": 'All'");
                    }
                    else
                    {
                        str.Append(": '");
                        str.Append(this.name);
                        str.Append("'");
                    }
                    break;
                case TypeMessage.AddElement:
                    if (this.element != null)
                    {
                        str.Append(": ");
                        str.Append(this.element.ToString());
                    }
                    break;
            }
            return str.ToString();
        }

        /// <summary>
        /// Assembles a one-line summary, prefixed by optionInfo and an arrow when that is given,
        /// with a short form for each message type. MessageListenerHelper calls it for each chained
        /// message when its diagnostic flag is on.
        /// </summary>
        public void DebugOut(string optionInfo)
        {
            StringBuilder str = new StringBuilder();
            if (optionInfo != null)
            {
                str.Append(optionInfo);
                str.Append(" -> ");
            }

            switch (this.type)
            {
                case TypeMessage.ChangeValue:
                    if (this.element != null)
                    {
                        str.Append("Change: " + this.name + " (" + this.element.ToString() + ")");
                    }
                    else
                    {
                        str.Append("Change: " + this.name);
                    }
                    break;
                case TypeMessage.AddElement:
                    str.Append("Add: (" + this.element.ToString() + ")");
                    break;
                case TypeMessage.RemoveElement:
                    str.Append("Remove: (" + this.element.ToString() + ")");
                    break;
                case TypeMessage.ClearContainer:
                    str.Append("Clear Container");
                    break;
                case TypeMessage.ChangeOrder:
                    str.Append("Change Order");
                    break;

            }
        }

    }

    /// <summary>
    /// First-in-first-out list of pending messages with no locking of its own. ChangeMessageCenter
    /// holds its lock around the enqueue, dequeue and chain-building steps, and Action also edits
    /// the public queue list directly.
    /// </summary>
    public class MessageQueue
    {
        public List<ChangeMessage> queue = new List<ChangeMessage>();

        public int Count
        {
            get { return this.queue.Count; }
        }

        public void Enqueue(ChangeMessage message)
        {
            this.queue.Add(message);
        }

        /// <summary>
        /// Returns the oldest message, or null when the queue is empty; removing index 0 shifts the
        /// rest down by one.
        /// </summary>
        public ChangeMessage Dequeue()
        {

            if (this.queue.Count > 0)
            {
                ChangeMessage message = this.queue[0];
                this.queue.RemoveAt(0);
                return message;
            }
            return null;
        }


        /// <summary>
        /// True when any queued message is equal to the given one by Compare; a null argument gives
        /// false.
        /// </summary>
        public bool ExistMessageContext(ChangeMessage message)
        {
            if (message != null)
            {
                for (int i = 0; i < this.queue.Count; i++)
                {
                    if (this.queue[i].Compare(message))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first queued message that is equal by Compare, or null. parIsLast is reset
        /// to false and set to true only when the match is the newest entry. E.g. with queue [A,
        /// B], a message equal to B returns B with parIsLast true, and one equal to A returns A
        /// with false.
        /// </summary>
        public ChangeMessage GetExistingMessageWithSameContent(ChangeMessage parMessage, ref bool parIsLast)
        {
            parIsLast = false;
            if (parMessage != null)
            {
                for (int i = 0; i < this.queue.Count; i++)
                {
                    if (this.queue[i].Compare(parMessage))
                    {
                        if (i == this.queue.Count - 1)
                        {
                            parIsLast = true;
                        }
                        return this.queue[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Removes the first entry that is this very object. ChangeMessage does not override
        /// Equals, so an equal but separate message stays in the queue.
        /// </summary>
        public void RemoveMessage(ChangeMessage parMessage)
        {
            this.queue.Remove(parMessage);
        }
    }

    /// <summary>
    /// Delayed callback counted in Action ticks: each tick lowers counter, and the tick that
    /// reaches zero calls dlgRecall with the three stored tags.
    /// </summary>
    public class RecallItem
    {
        object tag1;
        object tag2;
        object tag3;
        public RecallEventHandler dlgRecall;
        public delegate void RecallEventHandler(object tag1, object tag2, object tag3);
        public int counter;

        public RecallItem(int parCounter, RecallEventHandler parDlgRecall, object parTag1, object parTag2, object parTag3)
        {
            this.counter = parCounter;
            this.dlgRecall = parDlgRecall;
            this.tag1 = parTag1;
            this.tag2 = parTag2;
            this.tag3 = parTag3;
        }

        /// <summary>
        /// Returns true only on the call that brings the counter to zero, even when no delegate is
        /// set, and the container drops the item then. An item that starts at 0 or below never
        /// fires and never reports done. E.g. counter 3 fires on the third call.
        /// </summary>
        public bool ActionTimer()
        {
            if (this.counter > 0)
            {
                this.counter--;
                if (this.counter == 0)
                {
                    if (this.dlgRecall != null)
                    {
                        this.dlgRecall(tag1, tag2, tag3);
                    }
                    return true;
                }
            }
            return false;
        }

    }
    /// <summary>
    /// Pending RecallItems, ticked once for each ChangeMessageCenter.Action call.
    /// </summary>
    public class RecallItemContainer
    {
        private List<RecallItem> data = new List<RecallItem>();

        public void Add(RecallItem parRecallItem)
        {
            this.data.Add(parRecallItem);
        }

        /// <summary>
        /// Removes only the first pending item whose delegate equals the given one (same method and
        /// target); further registrations of that handler stay.
        /// </summary>
        public void Remove(RecallItem.RecallEventHandler parDlgRecall)
        {
            for (int i = 0; i < this.data.Count; i++)
            {
                if (this.data[i].dlgRecall == parDlgRecall)
                {
                    this.data.RemoveAt(i);
                    return;
                }

            }

        }

        /// <summary>
        /// Walks from the end so that removing the current item does not skip an unvisited one. A
        /// callback may add or remove items during the walk; if that leaves i past the end, the
        /// index error is swallowed by the catch and the loop carries on with lower indices.
        /// Exceptions from callbacks are swallowed the same way. Items added during the walk are
        /// first ticked on the next call.
        /// </summary>
        public void ActionTimer()
        {
            if (this.data.Count > 0)
            {
                for (int i = this.data.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (this.data.Count > 0)
                        {
                            RecallItem recallItem = this.data[i];
                            if (recallItem != null)
                            {
                                if (recallItem.ActionTimer())
                                {
                                    this.data.Remove(recallItem);
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }


    }


    /// <summary>
    /// Static hub: SendChangeMessage posts into one shared queue, and each Action call drains it to
    /// the listeners and ticks the recall timers. The lock on sendMessageQueueLocker covers the
    /// queue work but not the delivery, so handlers run without holding it and may post new
    /// messages.
    /// </summary>
    public class ChangeMessageCenter
    {
        /// <summary>
        /// Tick length that AddRecallHandler divides delays by, so delays use the same unit as this
        /// value. A value of 0 would make AddRecallHandler throw DivideByZeroException.
        /// </summary>
        public static int actionTimeInterval = 10;

        /// <summary>
        /// Optional hook that sees each chain head just before it is delivered to its listener.
        /// </summary>
        public static ChangeMessageEventHandler dlgTransmittChangeMessage = null;

        static bool useThread = false;

        /// <summary>
        /// Most messages Action links behind one head message in a single pass.
        /// </summary>
        public const int maxChainCount = 30;
        static MessageQueue sendMessageQueue = new MessageQueue();
        static object sendMessageQueueLocker = new object();

        static RecallItemContainer recallItemContainer = new RecallItemContainer();

        /// <summary>
        /// While true, SendChangeMessage drops every message; blockMessagesCounter lets Start and
        /// Stop calls nest.
        /// </summary>
        static bool blockMessages = false;

        static int blockMessagesCounter = 0;

        /// <summary>
        /// Single global filter set by StartFilter; a false result drops the message before it
        /// reaches the queue.
        /// </summary>
        static ChangeMessageFilterEventHandler dlgChangeMessageFilter = null;


        /// <summary>
        /// Delivers at most 50 chain heads per call. Each head is dequeued under the lock. The rest
        /// of the queue is then scanned for messages whose listener has the same number, and each
        /// one is removed and appended to the head's chain, up to maxChainCount links. Messages for
        /// other listeners keep their order. The recall timers tick once after the loop. An
        /// exception that is not caught deeper ends the whole call, including that tick.
        /// </summary>
        public static void Action()
        {

            try
            {
                int chainCount = 0;
                // Counts chain heads, not single messages, so one call can deliver 50 heads that
                // each carry up to 30 linked messages.
                int maxEachListener = 50;
                ChangeMessage message = null;
                while ((sendMessageQueue.Count != 0) && (maxEachListener > 0))
                {
                    chainCount = 0;
                    lock (sendMessageQueueLocker)
                    {
                        message = sendMessageQueue.Dequeue();
                        if (sendMessageQueue.Count != 0)
                        {
                            // chainContainerMessage is the current tail of the chain. E.g. with
                            // queue [A1, B1, A2, A3] for listeners A and B: A1 is dequeued, B1 is
                            // passed over, then A2 and A3 are removed and linked. This leaves
                            // [B1], A1.chain = A2, A2.chain = A3 and chainCount 2.
                            ChangeMessage chainContainerMessage = message;
                            int i = 0;
                            while (i < sendMessageQueue.Count)
                            {
                                if (sendMessageQueue.queue[i].changeMessageListener.number == message.changeMessageListener.number)
                                {
                                    // A message is never linked to itself; if the same object
                                    // turns up again, it is only removed.
                                    if (chainContainerMessage.index != sendMessageQueue.queue[i].index)
                                    {
                                        chainContainerMessage.chain = sendMessageQueue.queue[i];
                                    }
                                    // i is not advanced after the removal, because the next entry
                                    // has moved into slot i.
                                    sendMessageQueue.queue.RemoveAt(i);

                                    // Without a new link the tail stays where it is and the scan
                                    // goes on.
                                    if (chainContainerMessage.chain == null)
                                    {
                                        continue;
                                    }
                                    chainContainerMessage = chainContainerMessage.chain;
                                    // Clearing any link the new tail already holds makes it the
                                    // end of the chain.
                                    if (chainContainerMessage.chain != null)
                                    {
                                        chainContainerMessage.chain = null;
                                    }
                                    chainCount++;

                                    // At 30 links the scan stops; the remaining messages for this
                                    // listener stay queued and head a later chain.
                                    if (chainCount >= ChangeMessageCenter.maxChainCount)
                                    {
                                        break;
                                    }
                                    continue;
                                }
                                i++;
                            }
                        }
                    }
                    if (message != null)
                    {
                        message.chainCount = chainCount;
                        if (dlgTransmittChangeMessage != null)
                        {
                            dlgTransmittChangeMessage(message);
                        }

                        // Runs outside the lock, so handlers can call SendChangeMessage without
                        // waiting on it.
                        message.SendToTheListener();
                    }
                    maxEachListener--;
                }
                ChangeMessageCenter.recallItemContainer.ActionTimer();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drops the message while messages are blocked or when the global filter rejects it.
        /// Otherwise, under the lock, it looks for a queued message equal by Compare. With none, it
        /// appends. If the match is a ChangeValue or sits at the tail, the new message is dropped,
        /// since an equal one is already queued. Any other match is removed and the new message
        /// appended, which moves that notice to the end. E.g. queue [Add X, Change Y] plus another
        /// Add X for the same listener gives [Change Y, Add X].
        /// </summary>
        public static void SendChangeMessage(ChangeMessage message)
        {
            if (blockMessages)
            {
                return;
            }

            if (dlgChangeMessageFilter != null)
            {
                if (!dlgChangeMessageFilter(message))
                {
                    return;
                }
            }
            // Exceptions while queueing are swallowed, so a post that fails is lost without
            // notice.
            try
            {
                lock (sendMessageQueueLocker)
                {
                    bool isLast = false;
                    ChangeMessage last = sendMessageQueue.GetExistingMessageWithSameContent(message, ref isLast);
                    if ((last == null) || ((last.type != TypeMessage.ChangeValue) && (isLast == false)))
                    {
                        if (last != null)
                        {
                            sendMessageQueue.RemoveMessage(last);
                        }

                        sendMessageQueue.Enqueue(message);

                        if (ChangeMessageCenter.useThread)
                        {
                            System.Threading.Monitor.PulseAll(ChangeMessageCenter.sendMessageQueueLocker);
                        }
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Nested calls add up: after two Starts, one Stop still leaves messages blocked and the
        /// second Stop lifts the block. Stop with the counter at 0 keeps it at 0 and unblocks.
        /// </summary>
        public static void StartBlockMessages()
        {
            blockMessages = true;
            blockMessagesCounter++;
        }

        public static void StopBlockMessages()
        {
            if (blockMessagesCounter > 0)
            {
                blockMessagesCounter--;
            }
            if (blockMessagesCounter == 0)
            {
                blockMessages = false;
            }
        }

        /// <summary>
        /// Lifts the block at once, whatever the nesting depth.
        /// </summary>
        public static void ForceStopBlockMessages()
        {
            blockMessagesCounter = 0;
            blockMessages = false;
        }

        /// <summary>
        /// Only one filter is held: a new call replaces the previous one, and StopFilter removes
        /// it.
        /// </summary>
        public static void StartFilter(ChangeMessageFilterEventHandler parDlgChangeMessageFilter)
        {
            dlgChangeMessageFilter = parDlgChangeMessageFilter;
        }

        public static void StopFilter()
        {
            dlgChangeMessageFilter = null;
        }


        /// <summary>
        /// Overload with all three tags null.
        /// </summary>
        public static void AddRecallHandler(int parDelay, RecallItem.RecallEventHandler parRecallEventHandler)
        {
            AddRecallHandler(parDelay, parRecallEventHandler, null, null, null);
        }


        /// <summary>
        /// Turns the delay into ticks by integer division by actionTimeInterval. With the default
        /// 10, a delay of 25 gives 2 ticks, and a delay below 10 gives 0, in which case nothing is
        /// registered. A null handler or a delay of 0 or less is ignored too. The handler later
        /// runs, with the given tags, during the Action call that takes the count to zero.
        /// </summary>
        public static void AddRecallHandler(int parDelay, RecallItem.RecallEventHandler parRecallEventHandler, object parTag1, object parTag2 = null, object parTag3 = null)
        {
            if (parRecallEventHandler != null)
            {
                if (parDelay > 0)
                {
                    int calculatedDelay = parDelay / ChangeMessageCenter.actionTimeInterval;
                    if (calculatedDelay > 0)
                    {
                        RecallItem recallItem = new RecallItem(calculatedDelay, parRecallEventHandler, parTag1, parTag2, parTag3);
                        recallItemContainer.Add(recallItem);
                    }
                }
            }
        }

        /// <summary>
        /// Cancels only the first pending entry for this handler.
        /// </summary>
        public static void RemoveRecallHandler(RecallItem.RecallEventHandler parRecallEventHandler)
        {
            recallItemContainer.Remove(parRecallEventHandler);
        }

    }


    /// <summary>
    /// Holds the handlers registered on one source. number comes from a shared counter at
    /// construction, and Action uses it to recognise messages for the same listener. Removal during
    /// a delivery is deferred through flagRemoveItem and carried out after the delivery loop.
    /// </summary>
    public class ChangeMessageListener
    {
        public static int counter;
        public int number;
        bool flagSending;
        List<ChangeMessageListenerItem> list;


        public ChangeMessageListener()
        {
            this.number = counter++;
        }

        /// <summary>
        /// The event syntax registers with the All filter and no debug name; removal goes through
        /// the same Remove as explicit calls.
        /// </summary>
        public event ChangeMessageEventHandler OnChangeMessage
        {
            add
            {
                this.Add(value, TypeMessageFilter.All, null, null);
            }
            remove
            {
                this.Remove(value);
            }

        }

        /// <summary>
        /// The list is created on first use. A receiver that is already present and not marked for
        /// removal is not added again, so connecting twice still gives one delivery. If the earlier
        /// entry is only marked, a fresh entry is added and the marked one is purged after the
        /// current delivery.
        /// </summary>
        public void Add(ChangeMessageEventHandler receiverFunction, TypeMessageFilter messageFilter, StringContainer messageFilterList, string debugReceiverName)
        {
            if (this.list == null)
            {
                this.list = new List<ChangeMessageListenerItem>();
            }
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if ((list[i].receiverFunction == receiverFunction) && (list[i].flagRemoveItem == false))
                    {
                        return;
                    }
                }
            }
            this.list.Add(new ChangeMessageListenerItem(receiverFunction, messageFilter, messageFilterList, debugReceiverName));
        }

        /// <summary>
        /// Acts on the first live entry for the receiver. During SendChangeMessage the entry is
        /// only marked, which keeps the delivery loop's indices valid and stops further messages to
        /// it; otherwise it is taken out at once. The return right after the removal ends the
        /// foreach before the changed list is enumerated again.
        /// </summary>
        public void Remove(ChangeMessageEventHandler receiverFunction)
        {
            if (list != null)
            {
                foreach (ChangeMessageListenerItem item in this.list)
                {
                    if ((item.receiverFunction == receiverFunction) && (item.flagRemoveItem == false))
                    {
                        if (flagSending)
                        {
                            item.flagRemoveItem = true;
                            return;
                        }
                        list.Remove(item);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Entries marked for removal count as well.
        /// </summary>
        public bool ExistListener()
        {
            if (this.list != null)
            {
                if (list.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when at least one entry's filter accepts the message or any message chained behind
        /// it.
        /// </summary>
        public bool ExistListener(ChangeMessage message)
        {

            if (this.list != null)
            {
                if (list.Count > 0)
                {
                    foreach (ChangeMessageListenerItem item in this.list)
                    {
                        if (item.CheckFilter(message))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Marks the listener as sending, so that Remove only flags entries, then passes the
        /// message to each live entry. The count is read once, so entries added by a handler during
        /// the loop first receive the next message. An exception in one entry is swallowed and the
        /// rest still run. Afterwards, flagged entries are deleted from the end backwards so each
        /// deletion leaves the unchecked entries in place.
        /// </summary>
        public void SendChangeMessage(ChangeMessage message)
        {
            if (this.list != null)
            {
                this.flagSending = true;
                int iCount = this.list.Count;
                for (int i = 0; i < iCount; i++)
                {
                    try
                    {
                        if (this.list[i].flagRemoveItem == false)
                        {
                            this.list[i].SendMessage(message);
                        }
                    }
                    catch
                    {
                    }
                }
                this.flagSending = false;
                for (int i = this.list.Count - 1; i >= 0; i--)
                {
                    if (this.list[i].flagRemoveItem)
                    {
                        this.list.RemoveAt(i);
                    }
                }

            }
        }

        /// <summary>
        /// One registered handler with its filter mode and optional list of value names;
        /// flagRemoveItem marks it as removed while a delivery is running.
        /// </summary>
        protected class ChangeMessageListenerItem
        {
            public TypeMessageFilter messageFilter = TypeMessageFilter.All;
            public string debugReceiverName;
            public ChangeMessageEventHandler receiverFunction;
            public StringContainer messageFilterList;
            public bool flagRemoveItem;

            public ChangeMessageListenerItem(ChangeMessageEventHandler receiverFunction)
            {
                this.receiverFunction = receiverFunction;
            }

            /// <summary>
            /// With a name list the mode becomes OnlyChangeMessageFilterPositiv, which admits
            /// ChangeValue messages whose name is in the list; without one, everything passes.
            /// </summary>
            public ChangeMessageListenerItem(ChangeMessageEventHandler receiverFunction, StringContainer messageFilterList, string debugReceiverName)
            {
                this.receiverFunction = receiverFunction;
                if (messageFilterList != null)
                {
                    this.messageFilter = TypeMessageFilter.OnlyChangeMessageFilterPositiv;
                    this.messageFilterList = messageFilterList;
                }
                else
                {
                    this.messageFilter = TypeMessageFilter.All;
                }
                this.debugReceiverName = debugReceiverName;
            }

            public ChangeMessageListenerItem(ChangeMessageEventHandler receiverFunction, TypeMessageFilter messageFilter, StringContainer messageFilterList, string debugReceiverName)
            {
                this.receiverFunction = receiverFunction;
                this.messageFilter = messageFilter;
                this.messageFilterList = messageFilterList;
                this.debugReceiverName = debugReceiverName;
            }

            /// <summary>
            /// The filter is checked against the whole chain. When any message in it passes, the
            /// handler receives the head and with it every chained message, including ones this
            /// filter would reject on their own.
            /// </summary>
            public void SendMessage(ChangeMessage message)
            {
                if (this.receiverFunction != null)
                {
                    if (this.CheckFilter(message))
                    {
                        this.receiverFunction(message);
                    }
                }
            }

            /// <summary>
            /// Walks the chain from the given message and returns true at the first one that
            /// passes; it stops at the end or at a message that links to itself.
            /// </summary>
            public bool CheckFilter(ChangeMessage message)
            {
                ChangeMessage singleMessage = message;
                while (true)
                {
                    if (this.CheckFilterSingleMessage(singleMessage))
                        return true;

                    if (singleMessage.chain == null)
                        break;

                    if (singleMessage == singleMessage.chain)
                        break;

                    singleMessage = singleMessage.chain;
                }

                return false;
            }

            /// <summary>
            /// Decides for one message by mode. The Positiv modes reject a named ChangeValue that
            /// the list lacks, and the Negativ modes reject one that the list holds; a null name or
            /// no list lets ChangeValue pass. The plain modes accept every other type, while the
            /// Only modes reject them. OnlyAddRemove keeps add, remove and clear, and All or any
            /// unlisted mode accepts everything. E.g. OnlyChangeMessageFilterPositiv with list
            /// {"Level"}: ChangeValue "Level" passes, while "Color" and AddElement fail.
            /// </summary>
            public bool CheckFilterSingleMessage(ChangeMessage message)
            {
                switch (this.messageFilter)
                {
                    case TypeMessageFilter.ChangeMessageFilterPositiv:
                        if (message.type != TypeMessage.ChangeValue)
                        {
                            return true;
                        }
                        if (this.messageFilterList != null && message.name != null && this.messageFilterList.Exist(message.name) == false)
                        {
                            return false;
                        }
                        break;
                    case TypeMessageFilter.ChangeMessageFilterNegativ:
                        if (message.type != TypeMessage.ChangeValue)
                        {
                            return true;
                        }
                        if (this.messageFilterList != null && message.name != null && this.messageFilterList.Exist(message.name))
                        {
                            return false;
                        }
                        break;
                    case TypeMessageFilter.OnlyChangeMessageFilterPositiv:
                        if (message.type != TypeMessage.ChangeValue)
                        {
                            return false;
                        }
                        if (this.messageFilterList != null && message.name != null && this.messageFilterList.Exist(message.name) == false)
                        {
                            return false;
                        }
                        break;
                    case TypeMessageFilter.OnlyChangeMessageFilterNegativ:
                        if (message.type != TypeMessage.ChangeValue)
                        {
                            return false;
                        }
                        if (this.messageFilterList != null && message.name != null && this.messageFilterList.Exist(message.name))
                        {
                            return false;
                        }
                        break;
                    case TypeMessageFilter.OnlyAddRemove:
                        if ((message.type != TypeMessage.AddElement) && (message.type != TypeMessage.RemoveElement) && (message.type != TypeMessage.ClearContainer))
                        {
                            return false;
                        }
                        break;
                }
                return true;
            }

            /// <summary>
            /// Debug line: the receiver name or '?', the filter mode, the delegate's text, and ' |
            /// remove' when the entry is flagged.
            /// </summary>
            public string ToString()
            {
                string option = string.Empty;
                if (this.flagRemoveItem)
                {
                    option = " | remove";
                }
                if (this.debugReceiverName != null)
                {
                    return this.debugReceiverName + " - " + this.messageFilter.ToString() + " -> " + this.receiverFunction.ToString() + option;
                }
                else
                {
                    return "? - " + this.messageFilter.ToString() + " -> " + this.receiverFunction.ToString() + option;
                }
            }

        }

        /// <summary>
        /// Comma-separated debug names of all entries, with '?' for unnamed ones and flagged
        /// entries included.
        /// </summary>
        public string GetTargetString()
        {
            StringBuilder str = new StringBuilder();
            if (this.list != null)
            {
                foreach (ChangeMessageListenerItem item in this.list)
                {
                    if (str.Length > 0)
                    {
                        str.Append(", ");
                    }
                    if (item.debugReceiverName != null)
                    {
                        str.Append(item.debugReceiverName);
                    }
                    else
                    {
                        str.Append("?");
                    }
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Same, limited to entries whose filter accepts the message or its chain;
        /// ChangeMessage.ToString uses it to show the receivers.
        /// </summary>
        public string GetTargetString(ChangeMessage message)
        {
            StringBuilder str = new StringBuilder();
            if (this.list != null)
            {
                foreach (ChangeMessageListenerItem item in this.list)
                {
                    if (item.CheckFilter(message))
                    {
                        if (str.Length > 0)
                        {
                            str.Append(", ");
                        }
                        if (item.debugReceiverName != null)
                        {
                            str.Append(item.debugReceiverName);
                        }
                        else
                        {
                            str.Append("?");
                        }
                    }
                }
            }
            return str.ToString();
        }

        /// <summary>
        /// Identifies the listener by its number.
        /// </summary>
        public override string ToString()
        {
            return "List: " + this.number.ToString();
        }
    }

    /// <summary>
    /// Adapter between element listeners and one handler. It registers its own
    /// ChangeMessageEventHandler on each connected element, optionally records those elements in
    /// connectionMonitor for Disconnect(), moves delivery onto the owning control's thread when
    /// needed, and feeds the handler each message of the received chain.
    /// </summary>
    public class MessageListenerHelper
    {
        /// <summary>
        /// When set, delivery is marshalled onto this control's thread.
        /// </summary>
        Control userControl;
        public string diagnosticName;
        private delegate void TypeDlgChangeMessageEventHandler(ChangeMessage message);
        ChangeMessageEventHandler messageHandler;
        /// <summary>
        /// Called with true before a chain is handed out and with false after it.
        /// </summary>
        ChainStartEndEventHandler dlgChainStartEnd;
        public bool flagDiagnostic;
        /// <summary>
        /// When true, adjacent equal messages in a chain are all delivered instead of the repeats
        /// being skipped.
        /// </summary>
        public bool flagDisableOptimation;
        /// <summary>
        /// Element from SingleConnect; when it is set, Disconnect() releases only this one.
        /// </summary>
        Element connectElement;
        /// <summary>
        /// Filter mode and name list passed to every listener entry that Connect creates; changing
        /// them later only affects later connects.
        /// </summary>
        public TypeMessageFilter messageFilter = TypeMessageFilter.All;
        public StringContainer messageFilterList;
        /// <summary>
        /// Set only by the constructors with enableAutoDisconnect true; records every connected
        /// element so that Disconnect() can release them all.
        /// </summary>
        public ElementContainer connectionMonitor;

        public MessageListenerHelper(ChangeMessageEventHandler messageHandler)
        {
            this.messageHandler = messageHandler;
        }

        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler)
        {
            userControl = control;
            this.messageHandler = messageHandler;
        }

        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler, string diagnosticName)
        {
            userControl = control;
            this.messageHandler = messageHandler;
            this.diagnosticName = diagnosticName;
        }

        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler, ChainStartEndEventHandler parDlgChainStartEnd, string diagnosticName)
        {
            userControl = control;
            this.messageHandler = messageHandler;
            this.dlgChainStartEnd = parDlgChainStartEnd;
            this.diagnosticName = diagnosticName;
        }

        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler, bool enableAutoDisconnect, string diagnosticName)
        {
            userControl = control;
            this.messageHandler = messageHandler;
            this.diagnosticName = diagnosticName;

            if (enableAutoDisconnect)
            {
                connectionMonitor = new ElementContainer();
            }

        }

        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler, string diagnosticName, bool flagDisableOptimation)
        {
            userControl = control;
            this.messageHandler = messageHandler;
            this.diagnosticName = diagnosticName;
            this.flagDisableOptimation = flagDisableOptimation;
        }

        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler, TypeMessageFilter messageFilter, StringContainer messageFilterList, string diagnosticName)
        {
            userControl = control;
            this.messageHandler = messageHandler;
            this.messageFilter = messageFilter;
            this.messageFilterList = messageFilterList;
            this.diagnosticName = diagnosticName;
        }

        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler, TypeMessageFilter messageFilter, StringContainer messageFilterList, bool enableAutoDisconnect, string diagnosticName)
        {
            userControl = control;
            this.messageHandler = messageHandler;
            this.messageFilter = messageFilter;
            this.messageFilterList = messageFilterList;
            this.diagnosticName = diagnosticName;

            if (enableAutoDisconnect)
            {
                connectionMonitor = new ElementContainer();
            }
        }


        public MessageListenerHelper(Control control, ChangeMessageEventHandler messageHandler, bool flagDisableOptimation)
        {
            userControl = control;
            this.messageHandler = messageHandler;
            this.flagDisableOptimation = flagDisableOptimation;
        }




        /// <summary>
        /// Keeps at most one element connected through this method: the previous one is released
        /// first, and a null argument only disconnects.
        /// </summary>
        public void SingleConnect(Element element)
        {
            if (this.connectElement != null)
            {
                this.Disconnect(this.connectElement);
                this.connectElement = null;
            }
            if (element != null)
            {
                this.Connect(element);
                this.connectElement = element;
            }
        }

        /// <summary>
        /// Releases the SingleConnect element if there is one; otherwise, with auto disconnect on,
        /// it releases every element recorded by Connect and forgets them. When both are in use,
        /// only the single element is released.
        /// </summary>
        public void Disconnect()
        {
            if (this.connectElement != null)
            {
                this.Disconnect(this.connectElement);
                this.connectElement = null;
            }
            else if (this.connectionMonitor != null)   // AutoDisconnect
            {
                for (int i = 0; i < this.connectionMonitor.Count; i++)  // then we have to remove also in the connect times Element, because the User don't remove it anymore
                {
                    this.Disconnect(this.connectionMonitor[i]);
                }
                this.connectionMonitor.Clear();
            }
        }

        /// <summary>
        /// Registers the same method on the element's listener each time. Delegate equality goes by
        /// method and target, so the listener's duplicate check and Remove both recognise it.
        /// Requires element.changeMessageListener to be set.
        /// </summary>
        public void Connect(Element element)
        {
            if (element != null)
            {
                element.changeMessageListener.Add(this.ChangeMessageEventHandler, this.messageFilter, this.messageFilterList, this.diagnosticName);
                if (this.connectionMonitor != null)
                {
                    this.connectionMonitor.Add(element);
                }
            }
        }

        /// <summary>
        /// Same as Connect(Element), applied to each non-null entry.
        /// </summary>
        public void Connect(ElementContainer parElementContainer)
        {
            if (parElementContainer != null)
            {
                for (int i = 0; i < parElementContainer.Count; i++)
                {
                    Element element = parElementContainer[i];
                    if (element != null)
                    {
                        element.changeMessageListener.Add(this.ChangeMessageEventHandler, this.messageFilter, this.messageFilterList, this.diagnosticName);
                        if (this.connectionMonitor != null)
                        {
                            this.connectionMonitor.Add(element);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unregisters from the element's listener but leaves connectionMonitor unchanged, so
        /// Disconnect() may reach this element again later, where Remove finds no entry and does
        /// nothing.
        /// </summary>
        public void Disconnect(Element element)
        {
            if (element != null)
            {
                element.changeMessageListener.Remove(this.ChangeMessageEventHandler);
            }
        }

        public void Disconnect(ElementContainer parElementContainer)
        {
            if (parElementContainer != null)
            {
                for (int i = 0; i < parElementContainer.Count; i++)
                {
                    Element element = parElementContainer[i];
                    if (element != null)
                    {
                        element.changeMessageListener.Remove(this.ChangeMessageEventHandler);
                    }
                }
            }
        }

        /// <summary>
        /// Entry point registered on the listeners. Off the control's thread it runs the chain walk
        /// through Control.Invoke, which waits until the UI thread has run it, and every exception
        /// from Invoke, the handler's own included, is swallowed here. On the control's thread or
        /// without a control it runs directly, and exceptions then reach the listener's delivery
        /// loop.
        /// </summary>
        public void ChangeMessageEventHandler(ChangeMessage message)
        {
            if (this.userControl != null)
            {
                if (this.userControl.InvokeRequired)
                {
                    try
                    {
                        TypeDlgChangeMessageEventHandler dlgChangeMessageEventHandler = new TypeDlgChangeMessageEventHandler(this.DlgChangeMessageEventHandler);
                        userControl.Invoke(dlgChangeMessageEventHandler, new object[] { message });
                    }
                    catch
                    {
                    }
                }
                else
                {
                    this.DlgChangeMessageEventHandler(message);
                }
            }
            else
            {
                this.DlgChangeMessageEventHandler(message);
            }
        }

        /// <summary>
        /// Wraps the walk in dlgChainStartEnd(true) and dlgChainStartEnd(false). Each chained
        /// message goes to the handler unless optimisation is on and the message equals, by
        /// Compare, the one just before it. E.g. the chain ChangeValue 'Level', 'Level', 'Color' on
        /// one element gives two calls, while repeats that are not adjacent are still delivered.
        /// </summary>
        private void DlgChangeMessageEventHandler(ChangeMessage message)
        {
            ChangeMessage singleMessage = message;
            ChangeMessage lastMessage = null;

            if (this.dlgChainStartEnd != null)
            {
                this.dlgChainStartEnd(true);
            }

            while (true)
            {
                if (this.flagDiagnostic)
                {
                    singleMessage.DebugOut(this.diagnosticName);
                }
                bool flagSend = false;
                if (this.flagDisableOptimation == false)
                {
                    if (singleMessage.Compare(lastMessage) == false)
                    {
                        flagSend = true;
                    }
                }
                else
                {
                    flagSend = true;
                }

                if (flagSend)
                {
                    if (messageHandler != null)
                    {
                        this.messageHandler(singleMessage);
                    }
                }

                if (singleMessage.chain == null)
                    break;
                // lastMessage moves on even past skipped messages, so a run of equal messages
                // yields a single call.
                lastMessage = singleMessage;
                if (singleMessage == singleMessage.chain)
                    break;

                singleMessage = singleMessage.chain;
            }

            if (this.dlgChainStartEnd != null)
            {
                this.dlgChainStartEnd(false);
            }


        }

        /// <summary>
        /// Prefers the diagnostic name, then the control's own text form, then '???'.
        /// </summary>
        public override string ToString()
        {
            if (this.diagnosticName != null)
            {
                return this.diagnosticName;
            }
            else if (userControl != null)
            {
                return userControl.ToString();
            }
            return "???";
        }
    }

    /// <summary>
    /// String keys for settings, usable as the name argument of the Options getters.
    /// </summary>
    public class OptionID
    {
        public const string SendCommandsAllowed = "sendCommandsAllowed";
        public const string SendConfigurationCommandsAllowed = "sendConfigurationCommandsAllowed";

        public const string ChangeShortAddressAllowed = "changeShortAddressAllowed";
        public const string ChangeRandomwAddressAllowed = "changeRandomwAddressAllowed";

        public const string ScanConfigurationProperties = "scanConfigurationProperties";
        public const string ScanLightScenes = "scanLightScenes";

        public const string MemoryBankConfigClone = "memoryBankConfigClone";
        public const string BroadcastDevice = "broadcastDevice";
        public const string SimulateBehavior = "simulateBehavior";
        public const string AnalyseStatusByte = "analyseStatusByte";
        public const string HighByteSensitive16Bit = "HighByteSensitive16Bit";
        public const string StartWithOne = "startWithOne";
        public const string CalculateWith60Hz = "calculateWith60Hz";

        // This feature could caused trouble if there contains real data in the project
        public const string DeleteChannelWithoutPlugPlayType = "deleteChannelWithoutPlugPlayType";
        public const string GenerateAutoTitel = "generateAutoTitel";
        public const string UseLan = "useLan";
        public const string UseProtocol = "useProtocol";
        public const string AutoResetReplayAnalyse = "autoResetReplayAnalyse";
        public const string DisableApplicationAutoConnection = "disableApplicationAutoConnection";
        public const string WriteDataBuffered = "writeDataBuffered";

        public const string DontScanPlugPlayTypeZero = "dontScanPlugPlayTypeZero";
        public const string ShowLevelPercent = "showLevelPercent";


        public const string DefaultLevelPhysMin = "defaultLevelPhysMin";

        public const string ByteControlLevelShow = "byteControlLevelShow";



        public const string OfflineConfigurationPortSize = "offlineConfigurationPortSize";





        public const string UserFeatureLevel = "userFeatureLevel";


        public const string UserAccessRight = "userAccessRight";

        public const string BackgroundLight = "backgroundLight";
        
        public const string ShowOnlyEditDevies = "showOnlyEditDevies";

        public const string BlinkBackground = "blinkBackground";

        public const string SimplifyTestFunction = "SimplifyTestFunction";

        public const string AutoOpenLastFile = "AutoOpenLastFile";

        public const string KnxDeviceAutoGeneration = "KnxDeviceAutoGeneration";

        public const string DefaultProjectType = "defaultProjectType";

        public const string TwilightSensorInterval = "twilightSensorInterval";
        public const string NotOnlyRest = "notOnlyRest";
        public const string OverwriteDaliData = "overwriteDaliData";


        public const string DefaultUserName = "defaultUserName";
        public const string DefaultPassword = "defaultPassword";
        public const string DefaultMobileUserName = "defaultMobileUserName";
        public const string DefaultMobilePassword = "defaultMobilePassword";


    }

    /// <summary>
    /// Static front for one shared OptionData, created on the first access to PropOptionData; the
    /// getters only pass the key on.
    /// </summary>
    public class Options
    {
        static OptionData optionData;

        public static OptionData PropOptionData
        {
            get
            {
                if (optionData == null)
                {
                    optionData = new OptionData();
                }
                return optionData;
            }
        }

        public static bool GetOptionBool(string name)
        {
            return PropOptionData.GetOptionBool(name);
        }

        public static byte GetOptionByte(string name)
        {
            return PropOptionData.GetOptionByte(name);
        }

        public static UInt32 GetOptionUInt32(string name)
        {
            return PropOptionData.GetOptionUInt32(name);
        }
    }


}
