using System;
using Syrovio.DaliProControl.RemoteLibrary.Communication;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    /// <summary>
    /// Resends a message every 100 ms up to five times, then calls the timeout callback once.
    /// StopTimer ends the sequence early.
    /// </summary>
    public class TimeOutSendRepeatHelper
    {
        public delegate void TimeOutErrorEventHandler();

        private const int conMaxTrials = 5;

        private string message = string.Empty;
        private string ipAddress = string.Empty;        
        private int trial;
        private UdpChannel udpChannel;
        private ushort ipPort;

        /// <summary>
        /// Sendet eine Message wiederholt. Auch gibt es eine Delegate welche aufgerufen wird wenn die Anzahl der Anfragen
        /// Überschritten wird
        /// </summary>
        /// <param name="parMessage">Übergibt eine Message</param>
        /// <param name="parDlgTimeOutError">delegate welche aufgerufen wird wen die Anzahl der Anfragen
        /// Überschritten wird</param>        
        public TimeOutSendRepeatHelper(string parMessage, TimeOutErrorEventHandler parDlgTimeOutError)
        {
            message = parMessage;
            dlgTimeOutError = parDlgTimeOutError;
        }
        public void StartHandling(UdpChannel parUdpChannel, string parIpAddress, ushort parIpPort)
        {
            ipAddress = parIpAddress;
            ipPort = parIpPort;
            udpChannel = parUdpChannel;
            // Nothing is sent here; the first send happens when the timer first fires, 100 ms
            // later.
            StartTimer();
        }
        //Timer zum auslösen des Timeoutbehandlung
        private System.Threading.Timer timeOutTimer;
        private void StartTimer()
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }

            // One-shot timer where each firing creates the next, so sends are spaced 100 ms apart
            // and the callback runs about 600 ms after start.
            timeOutTimer = new System.Threading.Timer(DlgTimeOut,null, 100, System.Threading.Timeout.Infinite);
        }

        /// <summary>
        /// Wird von der TimeOut-Behandlung aufgerufen, sendet 5 mal die Message und dann wird Fehlermeldung
        /// ausgelöst
        /// </summary>
        private TimeOutErrorEventHandler dlgTimeOutError;
        private void DlgTimeOut(object state)
        {
            // Runs on a thread-pool thread. Exceptions from sending or from the callback are
            // swallowed, and a failed send also ends the retries because the timer is not
            // restarted.
            try
            {
                //Timer ausschalten
                if (timeOutTimer != null)
                {
                    timeOutTimer.Dispose();
                    timeOutTimer = null;
                }

                //Übergebene Datagramm senden
                if (trial < conMaxTrials)
                {
                    // The count is never reset, so calling StartHandling again continues it.
                    trial++;                    

                    if (udpChannel != null)
                        udpChannel.Send(message, ipAddress, ipPort);
                    StartTimer();
                }
                else
                {
                    if (dlgTimeOutError != null)
                        dlgTimeOutError();
                }
            }
            catch { };
        }

        /// <summary>
        /// Returns how many sends were made so far.
        /// </summary>
        public int StopTimer()
        {
            if (timeOutTimer != null)
            {
                timeOutTimer.Dispose();
                timeOutTimer = null;
            }
            return trial;
        }
    }
}
