using System;

namespace DaliApplication.Forms
{
    /// <summary>
    /// Tally of a communication check: requests sent, answers, errors (wrong or garbled answers),
    /// requests lost without answer, and the shortest and longest answer delay. Only the answer
    /// to the request in flight counts; a late one is ignored.
    /// </summary>
    public class CommunicationStabilityCount
    {
        public int Sent { get; private set; }
        public int Answered { get; private set; }
        public int Errors { get; private set; }
        public int Lost { get; private set; }
        public double MinDelay { get; private set; } = -1;
        public double MaxDelay { get; private set; } = -1;
        public bool Waiting { get; private set; }
        private DateTime sendTime;

        /// <summary>Starts the next request. A request still waiting counts as lost.</summary>
        public void Send(DateTime parNow)
        {
            if (Waiting) Lost++;
            Sent++;
            Waiting = true;
            sendTime = parNow;
        }

        public void Answer(DateTime parNow, bool parOk)
        {
            if (!Waiting) return;
            Waiting = false;
            if (!parOk)
            {
                Errors++;
                return;
            }
            Answered++;
            double delay = (parNow - sendTime).TotalMilliseconds;
            if (MinDelay < 0 || delay < MinDelay) MinDelay = delay;
            if (MaxDelay < 0 || delay > MaxDelay) MaxDelay = delay;
        }

        public override string ToString()
        {
            string s = Answered.ToString() + "/" + Sent.ToString();
            if (Errors > 0) s += "  errors " + Errors.ToString();
            if (Lost > 0) s += "  lost " + Lost.ToString();
            if (MinDelay >= 0) s += "  delay " + Math.Round(MinDelay).ToString() + " .. " + Math.Round(MaxDelay).ToString() + " ms";
            return s;
        }
    }
}
