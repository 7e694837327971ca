using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

namespace Syrovio.DaliProControl.RemoteLibrary.Communication
{
    /// <summary>
    /// Payload for EventTcpClient. It arrives as the sender argument, and the EventArgs are empty.
    /// </summary>
    public class TcpClientEvent
    {
        public TcpClient.EventType eventType;
        public object data;
    }

    /// <summary>
    /// TCP client with a send queue and a receive queue, each served by a ThreadEx worker. Received
    /// chunks reach listeners through EventTcpClient. Open closes any existing connection, so an
    /// instance holds at most one.
    /// </summary>
    public class TcpClient
    {
        private Func<X509Certificate2> _getX509Certificate;

        /// <summary>
        /// The lock is static and so shared by all instances. While one instance waits up to 5 s in
        /// Open, IsConnected and Close block on every instance.
        /// </summary>
        private static Object syncTcpClient = new Object();
        private System.Net.Sockets.TcpClient tcpClient;

        private System.IO.Stream stream;

        // ManualResetEvent instances signal completion.
        public ManualResetEvent connectDone = new ManualResetEvent(false);
        /// <summary>
        /// One read delivers at most this many bytes. TCP keeps no message boundaries, so one
        /// message can span several dataReceived events and one event can hold several messages.
        /// </summary>
        private byte[] tcpBufferIn;
        public ManualResetEvent sendDone = new ManualResetEvent(false);

        public ThreadEx thread_Snd = null;
        public ThreadEx thread_Rcv = null;

        public event EventHandler EventTcpClient;

        private System.Collections.Queue rcvQueue = new System.Collections.Queue();
        public Object rcvQueueLocker = new Object();

        private System.Collections.Queue sndQueue = new System.Collections.Queue();
        public Object sndQueueLocker = new Object();

        public string host = "";
        public int port = 0;

        public enum EventType
        {
            none = 0,
            dataReceived,
            error,
        }

        /// <summary>
        /// construct a new TcpClient instance
        /// </summary>
        public TcpClient()
        {
            tcpBufferIn = new byte[1024];
        }

        public TcpClient(int bufferSize)
        {
            tcpBufferIn = new byte[bufferSize];
        }

        public TcpClient(int bufferSize, Func<X509Certificate2> getX509Certificate)
        {
            tcpBufferIn = new byte[bufferSize];
            this._getX509Certificate = getX509Certificate;
        }

        ~TcpClient()
        {
        }

        #region Privat

        private void StartWorker()
        {
            try
            {
                ThreadEx.StartThread(ref thread_Rcv, ThreadRcv);
                ThreadEx.StartThread(ref thread_Snd, ThreadSnd);
            }
            catch { }
        }

        private void FireEvent(EventType parEvent, object parData)
        {
            try
            {
                if (EventTcpClient != null)
                {
                    TcpClientEvent tcpClientEvent = new TcpClientEvent();
                    tcpClientEvent.eventType = parEvent;
                    tcpClientEvent.data = parData;

                    // The payload is passed as sender, so handlers cast sender to TcpClientEvent.
                    // Exceptions thrown by handlers are swallowed here.
                    EventTcpClient(tcpClientEvent, new EventArgs());
                }
            }
            catch { }
        }

        private void StopWorker()
        {
            try
            {
                ThreadEx.StopThread(ref thread_Rcv, rcvQueueLocker);
                ThreadEx.StopThread(ref thread_Snd, sndQueueLocker);
            }
            catch { }
        }

        void ThreadRcv(object sender)
        { 
            try
            {
                ThreadEx task = (ThreadEx)sender;
                byte[] data = null;
                lock (rcvQueueLocker)
                {
                    while (rcvQueue.Count == 0 && !thread_Rcv.Terminate)
                    {
                        // Wait gives up the lock until OnDataReceive pulses it. Terminate is
                        // checked so that a stop can end the wait.
                        System.Threading.Monitor.Wait(rcvQueueLocker);
                    }
                    if (rcvQueue.Count != 0)
                    {
                        // take the data from the queue
                        data = (byte[])rcvQueue.Dequeue();
                    }

                    // On stop the method returns, and data still queued is not delivered.
                    if (task.Terminate)
                        return;
                }

                if (data != null)
                {
                    if (!task.Terminate)
                    {
                        EventType evEventType = EventType.dataReceived;
                        // The event fires outside the lock, so a slow handler does not block
                        // OnDataReceive from queuing.
                        FireEvent(evEventType, data);
                    }
                }
            }
            catch { }
        }

        void ThreadSnd(object sender)
        {
            try
            {
                ThreadEx task = (ThreadEx)sender;
                byte[] data = null;
                lock (sndQueueLocker)
                {
                    while (sndQueue.Count == 0 && !thread_Snd.Terminate)
                    {
                        System.Threading.Monitor.Wait(sndQueueLocker);
                    }
                    if (sndQueue.Count != 0)
                    {
                        // take from queue
                        data = (byte[])sndQueue.Dequeue();
                    }
                }
                if (data != null)
                {
                    if (!task.Terminate)
                    {
                        // The worker sends directly; queuing again would put back the data it just
                        // took out.
                        Send(data, true).GetAwaiter().GetResult();
                    }
                }
            }
            catch { }
        }
        #endregion

        #region Public
        /// <summary>
        /// Opens a connection to the specified host and port, asynchronously
        /// Returns true if the connection is established or false if timeout or other etwork error occurred
        /// </summary>
        /// <param name="parHost"></param>
        /// <param name="parPort"></param>
        /// <returns></returns>
        public bool Open(string parHost, int parPort)
        {
            try
            {
                // Close the connection in the case a connection already exist
                if (IsConnected())
                    Close();

                // Start thread for send and recived TcpClient data
                StartWorker();

                // save the parameters
                host = parHost;
                port = parPort;

                // reset manual wattig event
                connectDone.Reset();

                lock (syncTcpClient)
                {
                    // create an new TcpClient object
                    tcpClient = new System.Net.Sockets.TcpClient();
                    // Start async connection operation to remote client
                    tcpClient.BeginConnect(parHost, parPort, new AsyncCallback(OnConnect), tcpClient);
                    // Wait until the connection state changes or max 5 seconds
                    connectDone.WaitOne(5000);
                }
            }
            catch (Exception) { }

            // Returns false on timeout, on failure, or on any exception swallowed above.
            return (IsConnected());
        }

        /// <summary>
        /// Opens a connection to the specified host and port, asynchronously
        /// Returns true if the connection is established or false if timeout or other etwork error occurred
        /// </summary>
        /// <param name="parHost"></param>
        /// <param name="parPort"></param>
        /// <returns></returns>
        public async Task<bool> OpenAsync(string parHost, int parPort)
        {
            // close the connection in the case a connection already exist
            if (IsConnected()) Close();

            StartWorker();

            //save the parameters
            host = parHost;
            port = parPort;

            // create a new TcpClient object
            tcpClient = new System.Net.Sockets.TcpClient();

            // await up to 5 seconds
            var timeoutTask = Task.Delay(5000);
            var connectTask = tcpClient.ConnectAsync(parHost, parPort);

            var completedTask = await Task.WhenAny(connectTask, timeoutTask);
            // Awaiting the finished task rethrows a connect error, so a refused connection throws
            // here instead of returning false.
            await completedTask;

            // A timeout is reported as a SocketException with HostUnreachable. This method does
            // not take syncTcpClient.
            if (timeoutTask.IsCompleted)
                throw new SocketException((int)System.Net.Sockets.SocketError.HostUnreachable);

            if (OnConnect(tcpClient))
            {
                // we need some settle time otherwise the first request amy fail
                await Task.Delay(1000);
                return (IsConnected());
            }
            return false;
        }

        /// <summary>
        /// Write data from a stringbuffer on the open connection, if an connection is oppened
        /// </summary>
        /// <param name="parStringData"></param>
        /// <param name="parDirect"></param>
        /// <returns></returns>
        public async Task<bool> Send(string parStringData, bool parDirect)
        {
            bool retVal = false;
            try
            {
                if (parStringData != null && parStringData.Length > 0)
                {
                    // ASCII encoding turns every character above 127 into '?'.
                    retVal = await Send(System.Text.Encoding.ASCII.GetBytes(parStringData.ToCharArray()), parDirect);
                }
            }
            catch { }
            return (retVal);
        }

        public async Task<bool> Send(byte[] parData, int parDataSize, bool parDirect)
        {
            bool retVal = false;
            try
            {
                if ((parData != null) && (parDataSize > 0))
                {
                    // The size is clamped to the array, so a 10-byte array with parDataSize 16
                    // sends 10 bytes. The copy lets the caller reuse its buffer.
                    parDataSize = (parData.Length < parDataSize ? parData.Length : parDataSize);
                    byte[] data = new byte[parDataSize];
                    System.Array.Copy(parData, data, parDataSize);
                    retVal = await Send(data, parDirect);
                }
            }
            catch { }
            return (retVal);
        }

        /// <summary>
        /// Put data buffer on queue for streamsend
        /// </summary>
        /// <param name="parData"></param>
        /// <param name="parDirect"></param>
        /// <returns></returns>
        private async Task<bool> Send(byte[] parData, bool parDirect)
        {
            bool retVal = false;
            try
            {
                if (parData != null)
                {
                    // Queued sends return true once the data is enqueued, not once it is written.
                    if (!parDirect)
                    {
                        lock (sndQueueLocker)
                        {
                            Console.WriteLine("[TcpClient]:Send - sndQueueLocker acquired");
                            sndQueue.Enqueue(parData);
                            System.Threading.Monitor.PulseAll(sndQueueLocker);
                            retVal = true;
                        }
                    }
                    else
                    {
                        retVal = await SendDirect(parData);
                    }
                }
            }
            catch (Exception ex) { Console.WriteLine("[TcpClient]-[Send]:" + ex); }
            return retVal;
        }

        private async Task<bool> SendDirect(byte[] parData)
        {
            bool retVal = false;
            try
            {
                // Writes only while a writable stream exists. Otherwise the exception is caught
                // here and false is returned.
                if ((tcpClient != null) && (stream != null) && stream.CanWrite)
                {
                    Console.WriteLine("[TcpClient]:BeginWrite");
                    // Create a byte*sendData* from the string passed in, and send it to the connected host
                    await stream.WriteAsync(parData, 0, parData.Length);
                    Console.WriteLine("[TcpClient]:Write done...wait for callback");
                    return (true);
                }
                else
                {
                    throw new Exception("Error writing data on the TLS stream");
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[TcpClient][SendDirect]: " + e);
                e.ToString();
            }
            return retVal;
        }

        public void Close()
        {
            try
            {
                // Order matters: the stream is closed, then the socket, then the field is cleared.
                // Queued unsent data is dropped, and finally the workers are stopped.
                lock (syncTcpClient)
                {
                    if (tcpClient != null)
                    {
                        if (tcpClient.Connected)
                        {
                            if (stream != null)
                            {
                                stream.Close();
                                stream = null;
                            }
                            tcpClient.Close();
                        }
                        tcpClient = null;
                    }

                    sndQueue.Clear();
                    StopWorker();
                }
            }
            catch { }
        }

        /// <summary>
        /// wait for the data_send to be completed
        /// </summary>
        /// <param name="ar"></param>
        private void OnDataSend(IAsyncResult ar)
        {
            try
            {
                Console.WriteLine("[TcpClient]:OnDataSend - result: " + ar.ToString());
                // Send complet -> end write
                sendDone.Set();
                Stream handler = (Stream)ar.AsyncState;
                handler.EndWrite(ar);
            }
            catch (Exception e)
            {
                Console.WriteLine("[TcpClient][OnDataSend]: " + e);
            }
        }
        #endregion

        public bool IsConnected()
        {
            bool retVal = false;
            try
            {
                lock (syncTcpClient)
                {
                    // tcpClient.Connected -> 
                    // - false, wenn das zugrunde liegende Socket der TcpClient-Klasse zumindest einmal eine Verbindung hergestellt hatte, nicht mehr verbunden ist und nicht mehr zwischengespeicherte Daten verfügt
                    // - true, wenn das zugrunde liegende Socket einer TcpClient-Instanz verbunden ist oder noch zwischengespeicherte Daten verfügt
                    if (tcpClient != null && tcpClient.Connected
                        && stream != null)
                    {
                        retVal = true;
                    }
                }
            }
            catch { }
            return retVal;
        }

        /// <summary>
        /// When connection established, starts to work on a data stream for operation
        /// </summary>
        /// <param name="ar"></param>
        public void OnConnect(IAsyncResult ar)
        {
            try
            {
                System.Net.Sockets.TcpClient tc = (System.Net.Sockets.TcpClient)ar.AsyncState;
                // EndConnect throws when the connect failed. The finally below still sets
                // connectDone.
                tc.EndConnect(ar);
                OnConnect(tc);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("OnConnect" + e);
            }
            finally
            {
                // Signal that the connection has been made.
                connectDone.Set();
            }
        }

        /// <summary>
        /// Used by both Open and OpenAsync. It takes the plain network stream and starts the first
        /// read, and each later read is started by OnDataReceive. If no stream can be had, the
        /// socket is closed.
        /// </summary>
        private bool OnConnect(System.Net.Sockets.TcpClient tc)
        {
            bool retVal = false;

            // Get the stream from connection
            if (tc.Connected)
            {
                stream = OpenConnectionStream(tc);

                if (stream != null)
                {
                    stream.BeginRead(tcpBufferIn, 0, tcpBufferIn.Length, new AsyncCallback(OnDataReceive), stream);
                    retVal = true;
                }
                else
                {
                    tc.Close();
                }
            }
            return retVal;
        }

        private Stream OpenConnectionStream(System.Net.Sockets.TcpClient tc)
        {
            System.IO.Stream ret = null;
            try
            {
                // tcpClient.GetStream -> Returns the stream used to send and receive data
                ret = tc.GetStream();
            }
            catch (Exception e)
            {
                System.Console.WriteLine("OpenConnectionStream" + e);
                ret = null;
            }
            return ret;
        }

        private SslStream OpenSslStream(System.Net.Sockets.TcpClient tc)
        {
            System.Net.Security.SslStream ret = null;
            try
            {
                ret = new SslStream(
                    tc.GetStream(),
                    false,
                    new RemoteCertificateValidationCallback(ValidateServerCertificate),
                    new LocalCertificateSelectionCallback(LocalCertificateSelectionCallback)
                    );

                // The server name must match the name on the server certificate.
                ret.AuthenticateAsClient("ca.management.example",
                    GetCertificateCollection(),
                    SslProtocols.Tls12,
                    false);
            }
            catch (Exception e)
            {
                ret = null;
                System.Console.WriteLine("OpenSslStream" + e);
            }
            return ret;
        }

        /// <summary>
        /// Callback function for incoming stream data
        /// </summary>
        /// <param name="ar"></param>
        public void OnDataReceive(IAsyncResult ar)
        {
            try
            {
                // Data is taken only while IsConnected is true. After Close, this completion
                // raises the error event instead.
                if (IsConnected())
                {
                    System.IO.Stream callK = (System.IO.Stream)ar.AsyncState;
                    int numberOfBytesRecived = 0;
                    byte[] data = null;

                    // [3] End EndRead
                    numberOfBytesRecived = callK.EndRead(ar);

                    // A read of 0 bytes means the remote side closed, and it is reported as an
                    // error.
                    if (numberOfBytesRecived != 0)
                    {
                        // transfer rxBytes to new buffer
                        data = new byte[numberOfBytesRecived];
                        // The data is copied out because tcpBufferIn is reused by the next read.
                        System.Array.Copy(tcpBufferIn, data, numberOfBytesRecived);

                        // put data to queue
                        lock (rcvQueueLocker)
                        {
                            rcvQueue.Enqueue(data);
                            System.Threading.Monitor.PulseAll(rcvQueueLocker);
                        }

                        // [4] start matching connection to receive next buffer 
                        callK.BeginRead(tcpBufferIn, 0, tcpBufferIn.Length, new AsyncCallback(OnDataReceive), callK);
                    }
                    else  // terminate recived thread
                    {
                        throw new Exception("TCP Server disconnected");
                    }
                }
                else   // terminate recived thread
                {
                    throw new Exception("TCP Client disconnected");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("OnDataReceive:" + ex);
                string error = ex.ToString();
                // The error text goes out as ASCII bytes through the same event with
                // EventType.error. Closing the socket then makes Connected, and so IsConnected,
                // false.
                FireEvent(EventType.error, System.Text.Encoding.ASCII.GetBytes(error.ToCharArray()));

                if (tcpClient != null)
                {
                    if (tcpClient.Connected)
                    {
                        tcpClient.Close();
                    }
                }
            }
        }

        #region SSL Callback
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        X509Certificate LocalCertificateSelectionCallback(
                        object sender,
                        string targetHost,
                        X509CertificateCollection localCertificates,
                        X509Certificate remoteCertificate,
                        string[] acceptableIssuers)
        {
            return this.GetCertificate();
        }
        #endregion

        X509CertificateCollection GetCertificateCollection()
        {
            var collection = new X509CertificateCollection();
            collection.Add(this.GetCertificate());
            return collection;
        }

        X509Certificate2 GetCertificate()
        {
            return this._getX509Certificate?.Invoke();
        }

    }
}
