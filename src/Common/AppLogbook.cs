/*
 * Queues log entries from any thread and writes them to a text file on a background thread. Every
 * Log overload builds a Message with a timestamp, category, routing flags, source tag and payload,
 * and puts it on a locked Queue whose Enqueue sets a shared ManualResetEvent. ServerRun waits on
 * that event and calls Flush until the queue is empty. Flush turns one message into a
 * semicolon-separated line and writes it only when the FILE flag is set and a writer is open. The
 * constructor must run first, then Initialize to open the file and start the thread, then Dispose
 * to drain the remaining messages and close the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Common
{
    public class LogbookTypes
    {
        // Defines
        //---------

        public enum Logging                             // Verarbeitung:
        {
            NONE = 0x00000000,                          //   keine
            DISPLAY = 0x00000001,                       //   Display
            FILE = 0x00000002,                          //   Datei
            LOGPANEL = 0x00000004,                      //   Logpanel
            /// <summary>
            /// The values are single bits so they can be combined: FILE | LOGPANEL = 2 | 4 = 6.
            /// Flush below tests only the FILE bit.
            /// </summary>
            FILE_LOGPANEL = FILE | LOGPANEL,            //   Datei + Logpanel
        }

        /// <summary>
        /// Flush writes the category into each file line by its enum name through ToString, so
        /// ERROR appears as the text ERROR.
        /// </summary>
        public enum RaiseCategory                       // Ausgabekategorie
        {
            NONE            = 0x00000000,               //   keine Auswahl
            INFO            = 0x00000001,               //   Benutzerinformation
            WARNING         = 0x00000004,               //   Bedingungswarnung
            LIGHT_WARNING   = 0x00000008,               //   leichte Bedingungswarnung
            ERROR           = 0x00000010,               //   wichtige Bedingungswarnung
            FATAL           = 0x00000020,               //   Programmabbruch
            TRACE           = 0x00000040,               //   Programmschritte
            DEBUG           = 0x00000080,               //   Programmschritt detail
            REQUEST         = 0x00000100,               //   request sent
            RESPONSE        = 0x00000200,               //   response received
        }

        public enum RequestCategory
        {
            INFO            = 0x00000000,               //   Info
            WARNING         = 0x00000001,               //   Warnung
            ERROR           = 0x00000002,               //   Error
            FATAL           = 0x00000003,               //   Fatal
            NONE            = 0x00000004,               //   None
            DEBUG           = 0x00000005,               //   Debug
            ANY             = 0x00000006,               //   Belibig
        }

    }

    /// <summary>
    /// Applikations-Logbuch
    /// </summary>
    public class AppLogbook : IAppLogbook, IDisposable
    {
        // Defines
        //---------

        private const int TIMEOUT = 10000;              // 10 sek.

        // private Data
        //-------------

        private bool disposed;                      // Flag, Ressourcen verwaltet
        /// <summary>
        /// Runs ServerRun. Its Terminate flag is the loop condition there, and Dispose sets it.
        /// </summary>
        private ThreadEx server;                    // Logbuch-Thread
        /// <summary>
        /// It is first in ServerRun's wait array. WaitAny reports the lowest signalled index, so
        /// shutdown wins over pending messages when both are set. The shown code never resets it.
        /// </summary>
        private ManualResetEvent terminateEvent =   // Beendigungs-Signalisierung
            new ManualResetEvent(false);
        /// <summary>
        /// Signalled while the queue holds messages. Queue.Enqueue sets it and Queue.Dequeue resets
        /// it after the last message is taken, both under the queue's lock.
        /// </summary>
        private ManualResetEvent queueEvent =       // Ereignis-Signalisierung
            new ManualResetEvent(false);
        private StreamWriter writer;                // Zielstream
        private string path;                        // Dateipfad
        /// <summary>
        /// Shared by every calling thread and the server thread. Only the Queue class's own Enqueue
        /// and Dequeue lock it.
        /// </summary>
        private Queue queue;                        // Anforderungsqueue
        /// <summary>
        /// Flush holds this lock while it dequeues and writes, and Dispose holds it while it closes
        /// the file. A message is therefore dequeued and written, or the writer closed, by one
        /// thread at a time.
        /// </summary>
        private readonly object flushLock =         // Schreibsperre
            new object();

        // private Data structures
        //------------------------

        /// <summary>
        /// Logbuch-Nachricht.
        /// </summary>
        private class Message
        {
            public readonly DateTime time;          // Zeitstemple
            public readonly LogbookTypes.RaiseCategory category;  // Kategorie
            public readonly LogbookTypes.Logging logging;           // Verarbeitung
            public readonly string source;          // Quelle
            public readonly object message;         // Meldung
            public readonly object[] param;         // Parameter

            /// <summary>
            /// A null source becomes String.Empty, so the source column of the file line is blank.
            /// The message and param values are kept as given and are only turned into text in
            /// Flush.
            /// </summary>
            public Message(DateTime time, LogbookTypes.RaiseCategory category, 
                LogbookTypes.Logging logging, string source, object message, object[] param)
            {
                this.time = time;
                this.category = category;
                this.logging = logging;
                this.source = source;
                if (source == null) this.source = String.Empty;
                this.message = message;
                this.param = param;
            }
        }

        /// <summary>
        /// Hides the Enqueue and Dequeue of Queue&lt;Message&gt; with locked versions that keep
        /// queueEvent in step with Count. The methods are hidden with new, not overridden, so a
        /// call made through a Queue&lt;Message&gt; reference would use the unlocked base versions.
        /// </summary>
        private class Queue : Queue<Message>
        {
            private ManualResetEvent queueEvent;        // Ereignis-Signalisierung
            public Queue(ManualResetEvent queueEvent)
                : base()
            {
                this.queueEvent = queueEvent;
            }
            public new void Enqueue(Message message)
            {
                lock (this)
                {
                    base.Enqueue(message);          // einreihen
                    queueEvent.Set();               // setzen
                }
            }
            public new Message Dequeue()
            {
                Message message = null;
                lock (this)
                {
                	// Queue<T>.Dequeue throws on an empty queue, so callers check Count first;
                	// Flush does this under flushLock.
                	message = base.Dequeue();       // eines auslesen
                    if (this.Count == 0)            // leer
                        queueEvent.Reset();         // rücksetzen
                }
				return message;
            }
        }


        // Konstruktor
        public AppLogbook()
        {
            queue = new Queue(queueEvent);
            // The thread is only created here, and Initialize starts it. Messages logged before
            // Initialize stay queued until the thread is started.
            server = new ThreadEx(ServerRun);       // Thread erzeugen
        }

        /// <summary>
        /// Call this once after construction. StreamWriter(path) creates the file or overwrites an
        /// existing one. AutoFlush makes each line reach the file as soon as Flush writes it.
        /// </summary>
        public void Initialize(string parFilePathName)
        {
            disposed = false;
            path = parFilePathName;

            // Zieldatei öffnen
            writer = new StreamWriter(path);
            writer.AutoFlush = true;                // sofort raus
            
            server.Start();                         // Thread starten
        }

        /// <summary>
        /// The order of steps matters. Terminate is set before terminateEvent so that the woken
        /// ServerRun loop sees it and exits. The queue is then drained on the calling thread, and
        /// only after that is the writer closed.
        /// </summary>
        public void Dispose()
        {
            disposed = true;                        // Flag, Server nicht mehr aufrufen
            server.Terminate = true;                // Erzeuger-Thread beenden
            terminateEvent.Set();                   // Signalisierung senden
            while (0 < queue.Count)
                Flush(false);                       // Nachrichten im Buffer muß abgearbeitet werden

            // Datei schließen
            lock (flushLock)
            if (writer != null)
            {               
                // writer is cleared before Close, so a later Flush finds null and skips writing.
                // An exception from Close is caught so that Dispose still finishes.
                StreamWriter wr = writer;
                try
                {
                    wr.AutoFlush = true;
                    writer = null;
                }
                finally
                {
                    try
                    {
                        wr.Close();
                    }
                    catch (Exception)
                    {
                        ;
                    }
                }
            }
        }

        /// <summary>
        /// Exception overloads default to the ERROR category, and to FILE when a file is open or
        /// DISPLAY otherwise. This routing is chosen at call time, not when the message is flushed.
        /// </summary>
        public void Log(Exception exc)
        {
            Log(exc, LogbookTypes.RaiseCategory.ERROR, (writer != null)
                ? LogbookTypes.Logging.FILE 
                : LogbookTypes.Logging.DISPLAY);
        }

        public void Log(Exception exc, LogbookTypes.RaiseCategory category)                    // Weiterleitung
        {
            Log(exc, category, (writer != null) ? LogbookTypes.Logging.FILE 
                : LogbookTypes.Logging.DISPLAY);
        }

        public void Log(Exception exc, LogbookTypes.Logging logging)                             // Weiterleitung
        {
            Log(exc, LogbookTypes.RaiseCategory.ERROR, logging);
        }

        public void Log(Exception exc, LogbookTypes.RaiseCategory category,
            LogbookTypes.Logging logging)
        {
            // Only the exception object is stored. Flush later writes its Message text, with
            // EXEPTION in the source column.
            queue.Enqueue(new Message(DateTime.Now, category, logging, "EXEPTION", exc, null));
        }

        /// <summary>
        /// Object and string overloads default to INFO, and to FILE | DISPLAY (3) when a file is
        /// open or DISPLAY (1) otherwise. Flush writes nothing to the file for DISPLAY (1).
        /// </summary>
        public void Log(object obj)
        {
            Log(obj, LogbookTypes.RaiseCategory.INFO, (writer != null) 
                ? (LogbookTypes.Logging.FILE | LogbookTypes.Logging.DISPLAY) : LogbookTypes.Logging.DISPLAY);
        }

        public void Log(object obj, LogbookTypes.RaiseCategory category)
        {
            Log(obj, category, (writer != null) ? (LogbookTypes.Logging.FILE | LogbookTypes.Logging.DISPLAY) 
                : LogbookTypes.Logging.DISPLAY);
        }

        public void Log(object obj, LogbookTypes.Logging logging)
        {
            Log(obj, LogbookTypes.RaiseCategory.INFO, logging);
        }

        public void Log(object obj, LogbookTypes.RaiseCategory category, LogbookTypes.Logging logging)
        {
            // The object is turned into text with ToString only when it is flushed, not when it is
            // logged.
            queue.Enqueue(new Message(DateTime.Now, category, logging, "OBJECT", obj, null));
        }

        public void Log(string id)
        {
            Log(id, LogbookTypes.RaiseCategory.INFO, (writer != null) ? (LogbookTypes.Logging.FILE | LogbookTypes.Logging.DISPLAY) 
                : LogbookTypes.Logging.DISPLAY);
        }

        public void Log(string id, object[] param)
        {
            Log(id, LogbookTypes.RaiseCategory.INFO, (writer != null) ? (LogbookTypes.Logging.FILE | LogbookTypes.Logging.DISPLAY) 
                : LogbookTypes.Logging.DISPLAY, param);
        }

		public void Log(string id, LogbookTypes.RaiseCategory category)
        {
            Log(id, category, (writer != null) ? (LogbookTypes.Logging.FILE | LogbookTypes.Logging.DISPLAY) 
                : LogbookTypes.Logging.DISPLAY);
        }

        public void Log(string id, LogbookTypes.RaiseCategory category, object[] param)
        {
            Log(id, category, (writer != null) ? (LogbookTypes.Logging.FILE | LogbookTypes.Logging.DISPLAY) 
                : LogbookTypes.Logging.DISPLAY, param);
        }

        public void Log(string id, LogbookTypes.Logging logging)
        {
            Log(id, LogbookTypes.RaiseCategory.INFO, logging);
        }

        /// <summary>
        /// Uses the caller's time instead of DateTime.Now. The null source becomes an empty source
        /// column.
        /// </summary>
        public void Log(string id, DateTime time, LogbookTypes.Logging logging)
        {
            Log(null, id, time, LogbookTypes.RaiseCategory.INFO, logging);
        }

        public void Log(string source, string id, DateTime time, 
            LogbookTypes.RaiseCategory category, LogbookTypes.Logging logging)
        {
            Log(source, id, time, category, logging, null);
        }
        
        public void Log(string id, LogbookTypes.Logging logging, object[] param)
        {
            Log(id, LogbookTypes.RaiseCategory.INFO, logging, param);
        }

        public void Log(string id, LogbookTypes.RaiseCategory category, 
            LogbookTypes.Logging logging)
        {
            // Here id is the message text itself. In the param overloads it is a composite format
            // string. The source column stays empty.
            queue.Enqueue(new Message(DateTime.Now, category, logging, null, id, null));
        }
        
        public void Log(string id, LogbookTypes.RaiseCategory category,
            LogbookTypes.Logging logging, object[] param)
        {
            // param is applied in Flush through FormatText; for example, id "Count {0}" with { 5 }
            // gives Count 5.
            queue.Enqueue(new Message(DateTime.Now, category, logging, null, id, param));
        }

        public void Log(string source, string id, DateTime time,
            LogbookTypes.RaiseCategory category, LogbookTypes.Logging logging, object[] param)
        {
            queue.Enqueue(new Message(time, category, logging, source, id, param));
        }

        // private methods
        //-----------------

        /// <summary>
        /// Logbuch-Meldung ausgeben.
        /// </summary>
        private void Flush(bool notify)
        {
            // A string is taken as-is, an exception gives only its Message, and anything else
            // gives ToString. A null message object gives an empty text.
            lock (flushLock)
            {
            // The server thread and Dispose can both call Flush. Checking Count inside the lock
            // keeps Dequeue from running on an empty queue and stops one message being written
            // twice.
            if (queue.Count == 0) return;
            Message message = queue.Dequeue();
            string data = String.Empty;
            string text = String.Empty;

            if (message.message is String) text = message.message as String;
            else if (message.message is Exception) text = (message.message as Exception).Message;
            else if (message.message != null) text = message.message.ToString();

            // Only the FILE bit leads to output here. A message routed only to DISPLAY or LOGPANEL
            // is dequeued and dropped.
            if ((message.logging & LogbookTypes.Logging.FILE) != 0)
            {
                // The timestamp is year.month.day hour:minute:second with literal dots, a space
                // and colons. A full line reads: timestamp; WARNING; OBJECT; text, followed by a
                // newline.
                string time = message.time.ToString("yyyy'.'MM'.'dd' 'HH':'mm':'ss");
                // param decides whether the text is treated as a format string. Without param,
                // braces in the text are written literally.
                if (message.param != null)
                    data = String.Format("{0}; {1}; {2}; {3}\n", time, message.category.ToString(), 
                        message.source, FormatText(text, message.param));
                else
                    data = String.Format("{0}; {1}; {2}; {3}\n", time, message.category.ToString(), 
                        message.source, text);

                // Once Dispose has cleared writer, the line is built but not written.
                if (writer != null)
                {
                    writer.Write(data);
                }
            }
            }
        }

        /// <summary>
        /// Falls back to the raw text when it is not a valid format string. For example, "{1}" with
        /// a single parameter throws FormatException, and "{1}" is returned unchanged.
        /// </summary>
        private static string FormatText(string text, object[] param)
        {
            try
            {
                return String.Format(text, param);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        /// <summary>
        /// Loops until server.Terminate is set, waiting on both events with the 10000 ms TIMEOUT.
        /// </summary>
        private void ServerRun(object sender)
        {
            while (!server.Terminate)
            {
                switch (ManualResetEvent.WaitAny(new WaitHandle[] { terminateEvent, queueEvent },
                    TIMEOUT))
                {
                    //-- Timeout
                    case WaitHandle.WaitTimeout:                // vergangen
                        // The timeout only makes the loop check Terminate again when no event
                        // arrives.
                        break;

                    //-- Terminate
                    case 0:                                     // Beenden
                        // continue returns to the while test, which ends the loop once Dispose has
                        // set Terminate.
                        continue;

                    //-- Ereignis
                    case 1:                                     // Ereignis
                        // Empties the whole queue on each wake-up. Dequeue resets queueEvent on
                        // the last message, so the next WaitAny blocks until a new Enqueue.
                        while (0 < queue.Count)
                        {
                            Flush(true);
                        }
                        break;
                }
            }
        }

    }
}
