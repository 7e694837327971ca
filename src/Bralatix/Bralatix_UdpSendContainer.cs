/*
 * Collects UDP send entries in insertion order and writes them as one section: type byte, a 32-bit
 * length summed from each entry's GetSize, 16-bit count, a zero record size, then each entry's own
 * bytes. MakeReady does nothing, so entries are written in the order they were added.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Bralatix
{
    public class Bralatix_UdpSendContainer
    {
        public List<Bralatix_UdpSend> container;

        public int Count
        {
            get { return container.Count; }
        }

        public Bralatix_UdpSendContainer()
        {
            this.container = new List<Bralatix_UdpSend>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        /// <summary>
        /// An index at or past Count returns null. A negative index throws from the list indexer.
        /// </summary>
        public Bralatix_UdpSend GetUdpSend(int index)
        {
            if (index < container.Count)
            {
                return container[index];
            }
            return (null);
        }

        public bool AddUdpSend(Bralatix_UdpSend udpSend)
        {
            this.container.Add(udpSend);
            return true;
        }


        public override String ToString()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("UdpSend Container");
            foreach (Bralatix_UdpSend udpSend in this.container)
            {
                sb.Append(udpSend.ToString());
                index++;
            }
            sb.AppendLine("<-");

            return sb.ToString();
        }

        public void MakeReady()
        {
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 length = 0;

            // An empty container writes nothing, so the section is omitted.
            if (this.container.Count == 0)
            {
                return;
            }

            foreach (Bralatix_UdpSend udp in this.container)
            {
                // The total is correct only if each Bralatix_UdpSend's GetSize matches the bytes
                // its WriteToMemoryStream writes; otherwise the length would be out of step with
                // the data.
                length += udp.GetSize();
            }

            stream.WriteByte((byte)BralatixType.UdpSend);
            Common.Binary.SetUInt32(buffer, 0, length);
            stream.Write(buffer, 0, 4);

            Common.Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);

            Common.Binary.SetUInt16(buffer, 0, 0);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_UdpSend udp in this.container)
            {
                udp.WriteToMemoryStream(stream);
            }
        }
    }
}
