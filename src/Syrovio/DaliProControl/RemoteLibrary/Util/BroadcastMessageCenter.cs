/*
 * Hands messages from any calling thread to event subscribers through one background worker
 * thread. Send wraps the sender, a type string and one data object in a BroadcastMessage, enqueues
 * it under eventMsgQueueLocker and pulses that lock. The worker function waits on the same lock
 * until the queue holds an item or its ThreadEx reports Terminate, takes one message and raises
 * ReceiveEventHandler outside the lock. Init starts the worker and Terminate stops it; a Send made
 * while no worker runs only queues the message. Every public entry point swallows exceptions, so
 * callers never see a failure.
 */
using System; 
using System.Collections; //Queue

using System.Threading;
using EventHandler = System.EventHandler;

using Syrovio.DaliProControl.RemoteLibrary.Communication;

namespace Syrovio.DaliProControl.RemoteLibrary.Util
{
    /// <summary>
    /// String constants meant for BroadcastMessage.Type; Send accepts any string, so these values
    /// are not enforced.
    /// </summary>
    public class TypeBroadcastMessage
    {
        public const string Nothing = "nothing";

        public const string DetectDevice = "detectDevice";

        public const string ReadDeviceFinish = "readDeviceFinish";

        public const string Terminate = "terminate";

    }

    public class BroadcastMessage
    {

        private object sender;

        public object Sender
        {
            get { return sender; }
            set { sender = value; }
        }

        private string type;
        public string Type
        {
            get { return type; }
            set { type = value; }
        }


        private object data1;
        public Object Data1
        {
            get { return data1; }
            set { data1 = value; }
        }

        public BroadcastMessage()
        {

        }

        /// <summary>
        /// Stores the three values unchanged; null is accepted for all of them.
        /// </summary>
        public BroadcastMessage(object sender, string type, object parData1)
        {

            this.sender = sender;

            this.type = type;

            this.data1 = parData1;

        }
    }

    public static class BroadcastMessageCenter
    {
        #region Fields

        /// <summary>
        /// Non-generic Queue that holds BroadcastMessage objects; Queue is not thread-safe, so
        /// every access must hold eventMsgQueueLocker.
        /// </summary>
        public static Queue eventMsgQueue = new Queue();

        public static object eventMsgQueueLocker = new object();

        public static ThreadEx thread_SndEventMsg = null;

        #endregion Fields

        #region Events


        /// <summary>
        /// Subscribers receive the BroadcastMessage itself as the sender argument and an empty
        /// EventArgs; the original sender is in its Sender property.
        /// </summary>
        public static event EventHandler ReceiveEventHandler;

        #endregion Events

        public static void Init()
        {

            StartWorker();

        }

        public static void Terminate()
        {
            StopWorker();
        }
        
        public static void Send(object sender, string type, object parData1 )
        {
            try
            {



                var message = new BroadcastMessage(sender, type, parData1) ;

                lock (eventMsgQueueLocker)
                {
                    
                    eventMsgQueue.Enqueue(message);

                    // Pulsing is only legal while holding the lock, and it wakes the worker
                    // blocked in Monitor.Wait.
                    Monitor.PulseAll(eventMsgQueueLocker);

                }      
            }
            catch
            {
            }

        }
     
        #region Thread


        private static void StartWorker()
        {
            // The ref argument lets ThreadEx store the thread it creates in thread_SndEventMsg,
            // which StopWorker later passes back.
            ThreadEx.StartThread(ref thread_SndEventMsg, new ThreadEx.ThreadFunctionHandler(ThreadSndEventMsg));



        }

        /// <summary>
        /// Stop the background thread
        /// </summary>
        private static void StopWorker()
        {
            ThreadEx.StopThread(ref thread_SndEventMsg, eventMsgQueueLocker);

        }

        /// <summary>
        /// Each call handles at most one message: it waits, dequeues one item and delivers it.
        /// </summary>
        private static void ThreadSndEventMsg(object sender)
        {
            try
            {
                ThreadEx thread = (ThreadEx)sender;


                BroadcastMessage message = null;


                lock (eventMsgQueueLocker)
                {
                    //Warten, solange wir nichts zu tun haben.. ;-)

                    while (eventMsgQueue.Count == 0 && !thread.Terminate)
                    {
                        // Wait releases the lock while blocked and reacquires it on wake; the
                        // while loop rechecks the queue and the flag after every wake.
                        Monitor.Wait(eventMsgQueueLocker);
                    }

                    if (eventMsgQueue.Count != 0)
                    {
                        message = (BroadcastMessage)eventMsgQueue.Dequeue();
                    }
                }

                // Termination takes priority, so a message dequeued while Terminate is already set
                // is not delivered.
                if (thread.Terminate)
                {
                    return;
                }

                if (message != null && !thread.Terminate)
                {
                    // Raised outside the lock, so other threads can keep calling Send while
                    // handlers run.
                    FireEventMsg(message);

                }
            }
            catch
            {
            }
        }
        #endregion Thread

        public static void FireEventMsg(BroadcastMessage message)
        {
            try
            {
                if (ReceiveEventHandler != null)
                {
                    // Handlers run on the worker thread; if one throws, the remaining handlers in
                    // the invocation list are skipped for that message and the exception is
                    // swallowed.
                    ReceiveEventHandler(message, new EventArgs());
                }

            }
            catch
            {

            }
        }
    }
}
