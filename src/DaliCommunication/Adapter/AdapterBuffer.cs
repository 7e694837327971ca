/*
 * Queues outgoing adapter messages so that only one is in flight at a time. Send queues an item.
 * StartItem moves the head of the queue into actualItem, arms a one-shot 10-second timer and hands
 * the bytes to the send delegate. Whichever comes first, the reply callback or the timer, calls
 * FinishItem. FinishItem clears actualItem if it still matches, reports to the item's handler and
 * starts the next item. queueLocker guards queue, actualItem and timeOutTimer.
 */
using System;
using System.Collections;
using System.Threading;

namespace DaliCommunication.Adapter
{
    public class AdapterBuffer
    {
        public class AdapterBufferItem
        {
            public byte[] data;
            public AdapterResultEventHandler dlgAdapterResult;
            public object tag = null;

            public AdapterBufferItem(byte[] data, AdapterResultEventHandler dlgAdapterResult, object tag)
            {
                this.data = data;
                this.dlgAdapterResult = dlgAdapterResult;
                this.tag = tag;
            }
        }

        private Adapter_Base adapter;
        private AdapterDataEventHandler dlgAdapterSend;

        private Queue queue = new Queue();
        private Object queueLocker = new Object();

        private AdapterBufferItem actualItem;
        private Timer timeOutTimer = null;

        public AdapterBuffer(Adapter_Base adapter, AdapterDataEventHandler dlgAdapterSend)
        {
            this.adapter = adapter;
            this.dlgAdapterSend = dlgAdapterSend;
        }

        /// <summary>
        /// Returns false without queuing when there is no adapter or it is offline. Otherwise the
        /// item is queued and sent at once if nothing else is pending.
        /// </summary>
        public bool Send(byte[] data, AdapterResultEventHandler dlgAdapterResult, object tag)
        {
            if (adapter != null)
            {
                if (adapter.isOnline.Wert)
                {
                    AdapterBufferItem item = new AdapterBufferItem(data, dlgAdapterResult, tag);
                    AddItem(item);
                    StartItem();
                    return true;
                }
            }
            return false;
        }
        public void AddItem(AdapterBufferItem item)
        {
            lock (queueLocker)
            {
                queue.Enqueue(item);
            }
        }
        private void StartItem()
        {
            AdapterBufferItem item = null;
            lock (queueLocker)
            {
                // actualItem acts as the busy flag: while one item waits for its reply or timeout,
                // new items stay in the queue.
                if (actualItem == null && queue.Count != 0)
                {
                    actualItem = (AdapterBufferItem)queue.Dequeue();
                    item = actualItem;
                    if (timeOutTimer != null)
                    {
                        timeOutTimer.Dispose();
                        timeOutTimer = null;
                    }
                    // The timer is armed before the send, so an item whose reply never arrives is
                    // still finished; the period of -1 makes it fire once.
                    timeOutTimer = new Timer(DlgTimeOut, item, 10000, -1);
                }
            }
            if (item != null)
            {
                try
                {
                    if (dlgAdapterSend != null)
                    {
                        // The callback captures this item, so a late reply for an item that
                        // already timed out fails the identity check in FinishItem. The delegate's
                        // tag and timeout arguments are ignored. If the delegate throws, the item
                        // stays current until the timer finishes it.
                        dlgAdapterSend(item.data, (d, t, to) => FinishItem(item, d, false));
                    }
                }
                catch
                {
                }
            }
        }
        private void DlgTimeOut(object state)
        {
            FinishItem(state as AdapterBufferItem, null, true);
        }
        private void DlgAdapterResult(byte[] data, object tag, bool timeOut)
        {
            FinishItem(actualItem, data, false);
        }
        private void FinishItem(AdapterBufferItem item, byte[] data, bool timeOut)
        {
            bool finished = false;
            lock (queueLocker)
            {
                // Reply and timeout can race; this check lets only the first of them clear the
                // item and fire its handler.
                if (item != null && item == actualItem)
                {
                    if (timeOutTimer != null)
                    {
                        timeOutTimer.Dispose();
                        timeOutTimer = null;
                    }
                    actualItem = null;
                    finished = true;
                }
            }
            if (finished && item.dlgAdapterResult != null)
            {
                item.dlgAdapterResult.Invoke(data, item.tag, timeOut);
            }
            StartItem();
        }
        public void ClearBuffer()
        {
            queue.Clear();
        }
    }
}
