/*
 * Reaches a local named pipe through a NamedPipeClientStream and exposes it as a port. The
 * constructor hands the open and close methods to PortBase as delegates. Opening connects with a
 * 500 ms timeout and starts a chain of asynchronous reads. Each finished read is reported through
 * CallDataReceived and starts the next read, until an error closes the port as Unplugged unless it
 * is already closing. Write sends synchronously and blocks until the other end has read the data.
 * pipeStream is the state shared by all of these methods, and a null value means closed.
 */
using System;
using System.Threading;
using System.IO.Pipes;
using System.IO;
using System.Security.Principal;

namespace Syrovio.Port.NamedPipe
{
    public class PortNamedPipe : PortBase, IPort, IDisposable
    {

        #region Fields

        private NamedPipeClientStream pipeStream = null;
        private string pipeName = string.Empty;
        private string serial = string.Empty;


        #endregion Fields

        #region Constructor/Destructor

        public PortNamedPipe()
        { 
             // Registers this class's own methods with PortBase as delegates, and sets Port to
             // this instance.
             CloseDevice = CloseDeviceDelegate;
             OpenDevice = OpenDeviceDelegate;
            Port = this;
        }



        #endregion Constructor/Destructor

        #region Properties

        public string PipeName 
        {
            get { return pipeName; } 
            set { pipeName = value; }
        }


       public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        public int MaxSendSize => 64;

        public string Id => string.Empty;

        #endregion Properties


        #region Methods


        public IOResult OpenDeviceDelegate()
        {

            IOResult parReturn = IOResult.NotConnected;

            try
            {
                // "." means the local machine; PipeOptions.Asynchronous lets BeginRead complete on
                // a callback rather than blocking a thread.
                pipeStream = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);

                // The connect function will indefinitely wait for the pipe to become available
                // If that is not acceptable specify a maximum waiting time (in ms)
                pipeStream.Connect(500);

                // On timeout Connect throws, the catch returns NotConnected, and BeginAsyncRead is
                // skipped; reads start only after a successful Connect.
                parReturn = pipeStream.IsConnected ? IOResult.OK : parReturn;

                BeginAsyncRead();
            }
            catch { }
            return parReturn;
        }


        public void CloseDeviceDelegate()
        {

            try
            {
                if (pipeStream != null)
                {
                    pipeStream.Close();
                    pipeStream.Dispose();
                    // Setting the field to null makes IsConnected return false and makes a pending
                    // ReadCompleted report nothing and stop the read chain.
                    pipeStream = null;
                    Thread.Sleep(200);
                }
            }
            catch { }
        }

        public void Dispose()
        {
           Close();
        }


        public bool IsConnected()
        {
            bool isConnected = false;

            if (pipeStream != null)
            {
                if ((pipeStream.IsConnected))
                {
                    isConnected = true;
                }
            }


            return isConnected;
        }

        /// <summary>
        /// Returns NotConnected without writing when no pipe is open, and Error on IOException;
        /// other exceptions, such as a count larger than the buffer, reach the caller.
        /// </summary>
        public IOResult Write(byte[] bufferBytes2Send, int bytes2Send)
        {

            IOResult parReturn = IOResult.NotConnected;

            try
            {
                if (IsConnected())
                {

                    pipeStream.Write(bufferBytes2Send, 0, bytes2Send);
                    pipeStream.Flush();
                    // Blocks until the reading end has consumed every byte written, so OK means
                    // the data was taken.
                    pipeStream.WaitForPipeDrain();
                    parReturn = IOResult.OK;
                }
            }
            catch (IOException)
            {
                parReturn = IOResult.Error;
            }


            return parReturn;
        }

    
        private void BeginAsyncRead()
        {

            try
            {

                 // A new buffer for each read keeps data already passed to CallDataReceived from
                 // being overwritten by the next read.
                 byte[] ReadBufferBytes = new byte[65];

                if (pipeStream != null)
                {

                    try
                    {
                        // The buffer is passed as the async state so ReadCompleted can recover it;
                        // a stream disposed between the null check and this call is ignored.
                        pipeStream.BeginRead(ReadBufferBytes, 0, 65, new AsyncCallback(ReadCompleted), ReadBufferBytes);
                    }
                    catch (ObjectDisposedException)
                    {

                    }
                }
            }
            catch (IOException)
            { }
          }

        /// <summary>
        /// Finishes one asynchronous read, reports the outcome, and starts the next read unless the
        /// outcome is Error.
        /// </summary>
        private void ReadCompleted(IAsyncResult readResult)
        {
            IOResult parReturn = IOResult.OK;

            try
            {

                byte[] bufferBytes = (byte[])readResult.AsyncState;
                byte[] data = null;

                Int32 dataSize = 0;

                if (pipeStream != null)
                {

                    try
                    {

                        int bytesRead = pipeStream.EndRead(readResult);
                        // Zero bytes read means the other end closed the pipe, so it counts as
                        // Error.
                        if (bytesRead == 0)
                        {
                            parReturn = IOResult.Error;
                        }
                        else
                        {
                            data =bufferBytes;
                            dataSize =bytesRead;
                        }
                    }
                    catch (OperationCanceledException)
                    {
                        parReturn = IOResult.Cancel;

                    }
                    catch (IOException)
                    {
                        parReturn = IOResult.Error;
                    }

                    // Called for every outcome; on Error or Cancel data is null and dataSize is 0,
                    // and on success the 65-byte buffer comes with its real byte count.
                    CallDataReceived(parReturn, data, dataSize);

                    if (parReturn != IOResult.Error)
                    {
                        BeginAsyncRead();
                    }
                }

            }
            catch (OperationCanceledException)
            {

            }
            catch (IOException)
            {
                parReturn = IOResult.Error;

            }
            finally
            {
                if (parReturn == IOResult.Error)
                {


                    // IsClosing keeps a read error caused by a deliberate close from triggering a
                    // second Close as Unplugged.
                    if(IsClosing==false)
                        Close(PortState.Unplugged);
                }
            }



        }  
        #endregion Methods


    }
}
