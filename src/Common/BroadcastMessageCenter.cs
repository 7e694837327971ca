/*
 * Queues broadcast messages from any thread and hands them to subscribers of ReceiveEventHandler
 * on a separate worker thread named "Message Broadcast". Send packs its arguments into a
 * BroadcastMessage, enqueues it under eventMsgQueueLocker and pulses that lock. The worker waits
 * on the same lock, takes at most one message per call of ThreadSndEventMsg and raises the event
 * outside the lock. Init must run before queued messages are delivered, and Terminate stops the
 * worker. Send also remembers the first data argument of messages whose type matches
 * StoreLastSelectionType.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Common;

namespace Common {
    public static class BroadcastMessageCenter {
        /// <summary>
        /// While this stays "nothing", only a Send with type "nothing" updates storeLastSelection.
        /// </summary>
        private static String storeLastSelectionType = "nothing";
        private static Object storeLastSelection = null;

        public static event EventHandler ReceiveEventHandler;

        public static Queue eventMsgQueue = new Queue();
        public static Object eventMsgQueueLocker = new Object();
        /// <summary>
        /// Created by StartWorker through ThreadEx.StartThread and passed by ref to StopThread,
        /// which receives the same locker the worker waits on.
        /// </summary>
        public static ThreadEx thread_SndEventMsg = null;

        public static String StoreLastSelectionType {
            get { return BroadcastMessageCenter.storeLastSelectionType; }
            set { BroadcastMessageCenter.storeLastSelectionType = value; }
        }

        public static Object StoreLastSelection {
            get { return BroadcastMessageCenter.storeLastSelection; }
        }

        public static void Init() {
            StartWorker();
        }

        public static void Terminate() {
            StopWorker();
        }

        public static void Send(Object sender, String type) {
            Send(sender, type, null, null, null);
        }

        public static void Send(Object sender, String type, Object parData1) {
            Send(sender, type, parData1, null, null, null);
        }

        public static void Send(Object sender, String type, Object parData1, Object parData2) {
            Send(sender, type, parData1, parData2, null, null);
        }

        public static void Send(Object sender, String type, Object parData1, Object parData2, Object parData3) {
            Send(sender, type, parData1, parData2, parData3, null);
        }

        public static void Send(Object sender, String type, Object parData1, Object parData2, Object parData3, Object parData4) {
            try {
                BroadcastMessage message = new BroadcastMessage(sender, type, parData1, parData2, parData3, parData4);

                // Enqueue and PulseAll must both happen under the lock, or the worker could miss
                // the pulse between its Count check and Monitor.Wait.
                lock (eventMsgQueueLocker) {
                    eventMsgQueue.Enqueue(message);
                    System.Threading.Monitor.PulseAll(eventMsgQueueLocker);
                }

                // This runs on the sender's thread right after enqueueing, so StoreLastSelection
                // can change before the worker has delivered the message.
                if (type == storeLastSelectionType.ToString()) {
                    storeLastSelection = parData1;
                }
            }
            catch {
                // Exceptions should not be produced by the program. 
            }
        }

        private static void StartWorker() {
            ThreadEx.StartThread(ref thread_SndEventMsg, new ThreadEx.ThreadStartEx(ThreadSndEventMsg));
            thread_SndEventMsg.Name = "Message Broadcast";
        }

        private static void StopWorker() {
            ThreadEx.StopThread(ref thread_SndEventMsg, eventMsgQueueLocker);
        }

        private static void ThreadSndEventMsg(Object sender) {
            try {
                ThreadEx thread = (ThreadEx)sender;
                BroadcastMessage message = null;

                lock (eventMsgQueueLocker) {
                    // The loop re-checks Count and Terminate after every wake-up, so a pulse with
                    // nothing queued and termination not requested puts the worker back to sleep.
                    while (eventMsgQueue.Count == 0 && thread.Terminate == false) {
                        System.Threading.Monitor.Wait(eventMsgQueueLocker);
                    }

                    if (eventMsgQueue.Count != 0) {
                        message = (BroadcastMessage)eventMsgQueue.Dequeue();
                    }
                }

                if (message != null) {
                    // A message dequeued after termination was requested is dropped without being
                    // delivered.
                    if (thread.Terminate == false) {
                        FireEventMsg(message);
                    }
                }
            }
            catch {
                // Exceptions should not be produced by the program. 
            }
        }

        /// <summary>
        /// Being public, this can also be called directly, which raises the event synchronously on
        /// the caller's thread and skips the queue.
        /// </summary>
        public static void FireEventMsg(BroadcastMessage message) {
            try {
                if (ReceiveEventHandler != null) {
                    // Subscribers receive the BroadcastMessage as sender; an exception from one
                    // handler stops the remaining handlers in the invocation list and is swallowed
                    // here.
                    ReceiveEventHandler(message, new EventArgs());
                }
            }
            catch {
                // Exceptions should not be produced by the program. 
            }
        }
    }
}
