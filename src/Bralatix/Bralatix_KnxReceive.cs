/*
 * Describes one KNX receive mapping from a BAOS channel to an event list and a variable, renders
 * it as text and writes it as four 16-bit words. Bralatix_KnxReceiveContainer sorts these objects
 * by BaosChannel and writes them one after another.
 */
using Common;
using System;
using System.IO;
using System.Text;

namespace Bralatix
{
    public class Bralatix_KnxReceive
    {
        ushort baosChannel;
        /// <summary>
        /// Nothing in this class assigns tempKey after this initializer, so every record carries
        /// 0xffff in its second word.
        /// </summary>
        ushort tempKey = 0xffff;
        ushort eventListId = 0xffff;
        ushort variableId = 0xffff;

        public UInt16 BaosChannel
        {
            get { return (baosChannel); }
        }

        public Bralatix_KnxReceive(ushort parBaosChannel, ushort parEventListId, ushort parVariableId)
        {
            baosChannel = parBaosChannel;
            eventListId = parEventListId;
            variableId = parVariableId;
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            sb.Append(KnxUtil.ToString(this.baosChannel));
            sb.Append("; ");
            sb.Append(this.tempKey.ToString());
            sb.Append("] -> ");
            // Ids at or above 0x8000, including the 0xffff default, print as "-". Example:
            // eventListId 5 prints "5", and 0xffff prints "-".
            if (eventListId < 0x8000)
            {
                sb.Append(eventListId);
            }
            else
            {
                sb.Append("-");
            }
            sb.Append(" -> (");
            if (variableId < 0x8000)
            {
                sb.Append(variableId);
            }
            else
            {
                sb.Append("-");
            }
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// Writes channel, tempKey, eventListId and variableId in that order, eight bytes in all.
        /// The container's record size of 8 depends on this layout.
        /// </summary>
        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[2];

            Common.Binary.SetUInt16(buffer, 0, this.baosChannel);
            stream.Write(buffer, 0, 2);

            Common.Binary.SetUInt16(buffer, 0, this.tempKey);
            stream.Write(buffer, 0, 2);

            Common.Binary.SetUInt16(buffer, 0, this.eventListId);
            stream.Write(buffer, 0, 2);

            Common.Binary.SetUInt16(buffer, 0, this.variableId);
            stream.Write(buffer, 0, 2);
        }
    }
}
