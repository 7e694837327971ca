/*
 * Records one debug step of a DALI sequence exchange, stamped with a running index and its
 * creation time, and formats it as one semicolon-separated line.
 */
using System;
using System.Linq;
using System.Text;

namespace DaliCommunication
{
    public class DaliSequenceStepDebug
    {
        public int index;
        public long time;
        public string port;
        public bool state;
        public bool sendOut;
        public string info;

        public DaliSequenceStepDebug()
        {
            index = IndexCounter;
            time = System.DateTime.Now.Ticks;
        }

        private static int indexCounter = 0;

        /// <summary>
        /// Each read returns the shared counter and then increments it, so the first instance gets
        /// index 0 and the next 1.
        /// </summary>
        public int IndexCounter
        {
            get
            {
                return indexCounter++;
            }
        }

        /// <summary>
        /// Gives index; ticks; port; Ok or Error; then -&gt; when sendOut is set, else &lt;-; then
        /// info.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(index.ToString());
            sb.Append("; ");
            sb.Append(time.ToString());
            sb.Append("; ");
            sb.Append(port);
            if (state)
            {
                sb.Append("; Ok");
            }
            else
            {
                sb.Append("; Error");
            }
            if (sendOut)
            {
                sb.Append("; ->");
            }
            else
            {
                sb.Append("; <-");
            }
            sb.Append("; ");
            sb.Append(info);
            return sb.ToString();
        }
    }
}
