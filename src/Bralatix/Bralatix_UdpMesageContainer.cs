/*
 * Manages UDP message slots keyed by index. MakeReady first imports UdpMessageConfig entries
 * through CaptureConfig, then sorts the slots and inserts empty ones so that each list position
 * equals its slot's index. WriteToMemoryStream then writes a section with a type byte, the summed
 * 32-bit payload length, a 16-bit count, a zero record size and each slot's self-sized record.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Bralatix
{
  
    public class Bralatix_UdpMesageContainer
    {
        public List<Bralatix_UdpMesage> container;

        public Bralatix_UdpMesageContainer()
        {
            this.container = new List<Bralatix_UdpMesage>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        public bool AddUdpMesage(Bralatix_UdpMesage udp)
        {
            this.container.Add(udp);
            return true;
        }

        /// <summary>
        /// Searches linearly by index. When nothing matches, a new empty slot is created and
        /// appended, so the call never returns null and can grow the list.
        /// </summary>
        public Bralatix_UdpMesage GetItem(UInt16 index)
        {
            foreach (Bralatix_UdpMesage udpMesage in this.container)
            {
                if (udpMesage.index == index)
                {
                    return udpMesage;
                }
            }
            Bralatix_UdpMesage ret = new Bralatix_UdpMesage(index);
            this.AddUdpMesage(ret);
            return ret;
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            UInt16 index = 0;
            sb.AppendLine("UDP Messages");
            foreach(Bralatix_UdpMesage shortCutUdp in this.container)
            {
                // The printed index is the list position, which equals each slot's own index only
                // after MakeReady.
                sb.AppendLine("  Index: " + index.ToString());
                sb.AppendLine(shortCutUdp.ToString());
                sb.AppendLine("  <-");
                index++;
            }
            sb.AppendLine("<-");

            return sb.ToString();
        }

        static private int CompareByIndex(Bralatix_UdpMesage x, Bralatix_UdpMesage y)
        {
            if (x.index < y.index)
            {
                return -1;
            }
            if (x.index > y.index)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Example of the gap fill: slots with indices 0, 2 and 3 are sorted. At position 1 the
        /// index 2 does not match, so an empty slot with index 1 is inserted, giving 0, 1, 2, 3.
        /// </summary>
        public void MakeReady(UdpMessageConfigContainer udpMessageConfigContainer)
        {
            int index = 0;

            this.CaptureConfig(udpMessageConfigContainer);

            // If no slot exists after the import, the method returns and the container stays
            // empty.
            if (this.container.Count == 0)
            {
                return;
            }

            this.container.Sort(CompareByIndex);
            // The loop rereads Count on each pass, so inserted slots are counted and the loop
            // covers the lengthened list.
            while (index < this.container.Count)
            {
                if (index != this.container[index].index)
                {
                    Bralatix_UdpMesage emptyMsg = new Bralatix_UdpMesage((ushort)index);
                    this.container.Insert(index, emptyMsg);
                }
                index++;
            }
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 length = 0;

            if (this.container.Count == 0)
            {
                return;
            }

            // The length is the sum of each record's GetSize. That already includes each record's
            // own two-byte size word, but not the section's count and size words.
            foreach (Bralatix_UdpMesage udp in this.container)
            {
                length += udp.GetSize();
            }

            stream.WriteByte((byte)BralatixType.EventUdp);
            Binary.SetUInt32(buffer, 0, length);
            stream.Write(buffer, 0, 4);

            Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);

            // A record size of zero is written here, while each record starts with its own size
            // word.
            buffer[0] = 0;
            buffer[1] = 0;
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_UdpMesage udp in this.container)
            {
                udp.WriteToMemoryStream(stream);
            }
        }

        /// <summary>
        /// A config entry is used only when index, port, address and message are all valid. A
        /// matching slot is found or created, and if its address text fails to parse, the slot is
        /// removed again. A null container is ignored.
        /// </summary>
        public void CaptureConfig(UdpMessageConfigContainer udpMessageConfigContainer)
        {
            if (udpMessageConfigContainer != null)
            {
                for (int index = 0; index < udpMessageConfigContainer.Count; index++)
                {
                    UdpMessageConfig udpMsg = udpMessageConfigContainer.GetElement(index) as UdpMessageConfig;
                    if ((udpMsg.index.Valid) && (udpMsg.ipPort.Valid) && (udpMsg.ipAddress.Valid) && (udpMsg.message.Valid))
                    {
                        Bralatix_UdpMesage bralatixUdpMsg = this.GetItem(udpMsg.index.Wert);
                        if (!bralatixUdpMsg.CaptureConfig(udpMsg))
                        {
                            this.container.Remove(bralatixUdpMsg);
                        }
                    }
                }
            }
        }
    }
}
