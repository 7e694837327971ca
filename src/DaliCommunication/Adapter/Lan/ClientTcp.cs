/*
 * Wraps one TCP connection, plain or TLS, and turns its traffic into events. Open replaces any
 * earlier connection, publishes the client and stream under the sync lock and starts a read loop:
 * OnDataReceive copies each chunk out of the shared buffer, raises dataReceived and queues the
 * next read. Send writes under the same lock, so a write never overlaps a teardown. A read or
 * write failure goes through Disconnected, which tears down once and raises both events. Each read
 * callback compares its stream with the current one, so callbacks from a replaced or closed stream
 * end silently.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;

namespace DaliCommunication.Adapter.Lan
{
    /// <summary>
    /// Payload of EventClientTcp; it arrives as the sender argument, the EventArgs are empty.
    /// </summary>
    public class ClientTcpEvent
    {
        public ClientTcp.EventType eventType;
        /// <summary>
        /// Holds a fresh byte[] copy for dataReceived and is null for every other event type.
        /// </summary>
        public object data;
    }

    /// <summary>
    /// TCP client, plain or TLS 1.2. Each read fills at most one package buffer and is reported as
    /// one dataReceived event (the controller writes one package per reply). A lost connection is
    /// reported through EventClientTcpErrorDisconnect.
    /// </summary>
    public class ClientTcp
    {
        public enum EventType
        {
            none = 0,
            built,
            opened,
            dataReceived,
            disconnected,
            closed,
            error,
        }

        /// <summary>
        /// Guards tcpClient and stream; publishing, teardown, writes and the connected check all
        /// take it.
        /// </summary>
        private readonly object sync = new object();
        private System.Net.Sockets.TcpClient tcpClient;
        private Stream stream;
        /// <summary>
        /// Shared by all reads; only one read is pending at a time, because the next BeginRead is
        /// issued only after the previous chunk has been copied out.
        /// </summary>
        private readonly byte[] bufferIn;
        /// <summary>
        /// Read at each TLS Open and by SelectLocalCertificate, so setting or clearing it affects
        /// only later handshakes.
        /// </summary>
        private X509Certificate2 certificate;

        public event EventHandler EventClientTcp;
        public event EventHandler EventClientTcpErrorDisconnect;

        public ClientTcp() : this(1024)
        {
        }

        public ClientTcp(int packageSize)
        {
            // The size caps one dataReceived event: with 1024, a 300-byte reply arrives in one
            // event, while a 1500-byte reply needs at least two (1024, then 476).
            bufferIn = new byte[packageSize];
            // No subscriber can be attached while the constructor runs, so this built event
            // reaches no handler.
            FireEvent(EventType.built, null);
        }

        public void SetCertificate(X509Certificate2 parCertificate)
        {
            certificate = parCertificate;
        }

        public void ClearCertificate()
        {
            certificate = null;
        }

        public bool Open(string parHost, int parPort)
        {
            return Open(parHost, parPort, false);
        }

        /// <summary>
        /// Connects (at most 5 s) and starts reading. An open connection is closed first.
        /// </summary>
        public bool Open(string parHost, int parPort, bool parUseTls)
        {
            // Clearing the old stream first makes any pending read on it see a stream mismatch and
            // end without reporting.
            Close();
            System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient();
            try
            {
                IAsyncResult connect = client.BeginConnect(parHost, parPort, null, null);
                // The wait caps the connect at 5000 ms; the Connected check also rejects an
                // attempt that finished but failed.
                if (!connect.AsyncWaitHandle.WaitOne(5000) || !client.Connected)
                {
                    client.Close();
                    return false;
                }
                // EndConnect rethrows any connect error, which the catch turns into false.
                client.EndConnect(connect);
                client.NoDelay = true;

                Stream newStream = client.GetStream();
                if (parUseTls)
                {
                    SslStream sslStream = new SslStream(newStream, false, ValidateServerCertificate, SelectLocalCertificate);
                    X509CertificateCollection collection = new X509CertificateCollection();
                    if (certificate != null)
                        collection.Add(certificate);
                    // The handshake allows only TLS 1.2 and sends the host name as target; a
                    // failed handshake throws, so the client is closed and false is returned.
                    sslStream.AuthenticateAsClient(parHost, collection, SslProtocols.Tls12, false);
                    newStream = sslStream;
                }

                // Publishing happens only after connect and handshake succeed, so IsConnected and
                // Send never see a half-open connection.
                lock (sync)
                {
                    tcpClient = client;
                    stream = newStream;
                }
                FireEvent(EventType.opened, null);
                // The stream travels as AsyncState so the callback can tell whether it still
                // belongs to the current connection.
                newStream.BeginRead(bufferIn, 0, bufferIn.Length, OnDataReceive, newStream);
                return true;
            }
            catch (Exception)
            {
                lock (sync)
                {
                    tcpClient = null;
                    stream = null;
                }
                client.Close();
                return false;
            }
        }

        public bool IsConnected()
        {
            lock (sync)
            {
                // TcpClient.Connected reflects the last socket operation, so a silently dropped
                // peer shows as connected until a read or write fails.
                return tcpClient != null && tcpClient.Connected && stream != null;
            }
        }

        /// <summary>
        /// Writes parDataSize bytes (at most the array). parDirect is kept for the callers: every
        /// write goes out at once.
        /// </summary>
        public bool Send(byte[] parData, int parDataSize, bool parDirect)
        {
            if (parData == null || parDataSize <= 0)
                return false;
            try
            {
                lock (sync)
                {
                    if (stream == null || !stream.CanWrite)
                        return false;
                    // The count is clamped to the array: a 10-byte array with parDataSize 16
                    // writes 10 bytes.
                    stream.Write(parData, 0, Math.Min(parData.Length, parDataSize));
                    stream.Flush();
                }
                return true;
            }
            catch (Exception)
            {
                // A failed write counts as a lost connection and triggers the same teardown as a
                // failed read.
                Disconnected();
                return false;
            }
        }

        public void Close()
        {
            bool wasOpen;
            lock (sync)
            {
                // wasOpen is taken before CloseStream clears the fields; closed is raised outside
                // the lock so handlers can call back in.
                wasOpen = tcpClient != null;
                CloseStream();
            }
            if (wasOpen)
                FireEvent(EventType.closed, null);
        }

        /// <summary>
        /// Callers must hold sync; close errors are swallowed so the fields are always cleared.
        /// </summary>
        private void CloseStream()
        {
            try
            {
                if (stream != null)
                    stream.Close();
                if (tcpClient != null)
                    tcpClient.Close();
            }
            catch { }
            stream = null;
            tcpClient = null;
        }

        private void OnDataReceive(IAsyncResult ar)
        {
            Stream readStream = (Stream)ar.AsyncState;
            int count;
            try
            {
                count = readStream.EndRead(ar);
            }
            catch (Exception)
            {
                count = 0;
            }

            // The stale-stream check comes before the count check, so a late callback from an old
            // stream cannot tear down the new connection.
            lock (sync)
            {
                // Closed by us: nothing to report.
                if (readStream != stream)
                    return;
            }

            if (count == 0)
            {
                Disconnected();
                return;
            }

            // A copy is needed because the next read reuses bufferIn while subscribers may keep
            // the array.
            byte[] data = new byte[count];
            Array.Copy(bufferIn, data, count);
            FireEvent(EventType.dataReceived, data);

            try
            {
                // The next read is issued only after the handlers return, so events arrive in
                // order and a slow handler delays reading.
                readStream.BeginRead(bufferIn, 0, bufferIn.Length, OnDataReceive, readStream);
            }
            catch (Exception)
            {
                Disconnected();
            }
        }

        private void Disconnected()
        {
            lock (sync)
            {
                // The null check makes teardown happen once: if a write and a read fail together,
                // only the first reports.
                if (tcpClient == null)
                    return;
                CloseStream();
            }
            FireEvent(EventType.disconnected, null);
            EventHandler handler = EventClientTcpErrorDisconnect;
            if (handler != null)
            {
                try { handler(new ClientTcpEvent { eventType = EventType.disconnected }, EventArgs.Empty); }
                catch { }
            }
        }

        private void FireEvent(EventType parEventType, object parData)
        {
            // Taking a local copy keeps the check and the call consistent when a handler
            // unsubscribes concurrently.
            EventHandler handler = EventClientTcp;
            if (handler == null)
                return;
            try
            {
                handler(new ClientTcpEvent { eventType = parEventType, data = parData }, EventArgs.Empty);
            }
            catch { }
        }

        /// <summary>
        /// The controllers carry their own certificates; like the REST login, every server
        /// certificate is taken.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate serverCertificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        private X509Certificate SelectLocalCertificate(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            // With no certificate set this returns null, and no client certificate is offered.
            return certificate;
        }
    }
}
