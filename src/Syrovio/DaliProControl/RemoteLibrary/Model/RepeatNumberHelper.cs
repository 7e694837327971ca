/*
 * Suppresses repeated copies of a message: a copy with the same hash and a repeat number that has
 * not dropped counts as new only once in a 200 ms window. SetFirst opens that window with repeat
 * 0, Check judges each arrival, and the one-shot timer's callback clears the shared state.
 */
using System.Threading;

namespace Syrovio.DaliProControl.RemoteLibrary.Model
{
    public class RepeatNumberHelper
    {
        private int messageHash;
        private byte repeatNumber;
        private Timer timeOutTimer;

        public void SetFirst(int parMessageHash)
        {
            this.messageHash = parMessageHash;
            this.repeatNumber = 0;
            this.StartTimeOutTimer();
        }

        /// <summary>
        /// Returns true when the window has expired, the hash differs, or the repeat number dropped
        /// (after 2, receiving 0 starts a new message).
        /// </summary>
        public bool Check(int parMessageHash, byte parRepeatNumber)
        {
            if (this.timeOutTimer == null || this.repeatNumber > parRepeatNumber || this.messageHash != parMessageHash)
            {
                this.messageHash = parMessageHash;
                this.repeatNumber = parRepeatNumber;
                this.StartTimeOutTimer();
                return true;
            }
            // A rejected copy raises the stored repeat number but leaves the timer running, so the
            // window still counts from the accepted message.
            this.repeatNumber = parRepeatNumber;
            return false;
        }
        private void StartTimeOutTimer()
        {
            if (this.timeOutTimer != null)
            {
                this.timeOutTimer.Dispose();
            }
            // Due after 200 ms with period -1, so the callback fires once.
            this.timeOutTimer = new Timer(this.DlgTimeOut, null, 200, -1);
        }
        /// <summary>
        /// Runs on a thread-pool thread, and clearing the timer makes the next Check accept.
        /// </summary>
        private void DlgTimeOut(object state)
        {
            try
            {
                if (this.timeOutTimer != null)
                {
                    this.timeOutTimer.Dispose();
                    this.timeOutTimer = null;
                }
                this.messageHash = 0;
                this.repeatNumber = 0;
            }
            catch
            {
            }
        }


    }
}
