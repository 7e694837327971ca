/*
 * One entry of a jump list: a channel number and the event list it leads to, written as just the
 * 2-byte event list id.
 */
using System;
using System.IO;

namespace Bralatix
{
    public class Bralatix_Jump
    {
        public byte channel;
        public UInt16 eventListId = 65535;

        public Bralatix_Jump(byte channel, UInt16 eventListId)
        {
            this.channel = channel;
            this.eventListId = eventListId;
        }

        public override string ToString()
        {
            if (this.eventListId < 32768)
                return ("    [" + this.channel.ToString() + "] -> EventList " + this.eventListId.ToString());
            else if (this.eventListId == 65535)
                return ("    [" + this.channel.ToString() + "] -> EventList -");

            return ("    [" + this.channel.ToString() + "] -> EventList error");
        }

        /// <summary>
        /// The channel is not written; a jump's place in the list stands for its channel, and
        /// JumpList.MakeReady makes the two match.
        /// </summary>
        public void WriteToMemoryStream(MemoryStream stream)
        {
            byte[] buffer = new byte[2];
            Common.Binary.SetUInt16(buffer, 0, this.eventListId);
            stream.Write(buffer, 0, 2);
        }
    }
}
