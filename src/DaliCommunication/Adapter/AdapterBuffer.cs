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
            if (actualItem == null)
            {
                lock (queueLocker)
                {
                    if (queue.Count != 0)
                    {
                        actualItem = (AdapterBufferItem)queue.Dequeue();
                    }
                }
                if (actualItem != null)
                {
                    if (timeOutTimer != null)
                    {
                        timeOutTimer.Dispose();
                        timeOutTimer = null;
                    }
                    timeOutTimer = new Timer(DlgTimeOut, null, 10000, -1);
                    try
                    {
                        if (dlgAdapterSend != null)
                        {
                            dlgAdapterSend(actualItem.data, DlgAdapterResult);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        private void DlgTimeOut(object state)
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
            }
            timeOutTimer = null;
            if (actualItem != null)
            {
                if (actualItem.dlgAdapterResult != null)
                {
                    actualItem.dlgAdapterResult.Invoke(null, actualItem.tag, true);
                }
                actualItem = null;
            }
            StartItem();
        }
        private void DlgAdapterResult(byte[] data, object tag, bool timeOut)
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            if (actualItem != null)
            {
                if (actualItem.dlgAdapterResult != null)
                {
                    actualItem.dlgAdapterResult.Invoke(data, actualItem.tag, false);
                }
                actualItem = null;
            }
            StartItem();
        }
        public void ClearBuffer()
        {
            queue.Clear();
        }
    }
}
