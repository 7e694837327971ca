/*
 * Collects UDP receive inputs, prepares and sorts them in MakeReady, and writes them as one
 * section: type byte, summed 32-bit payload length, 16-bit count, a zero record size, then each
 * input's self-sized record. MakeReady must run before WriteToMemoryStream, because writing uses
 * the current list order.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Bralatix
{

    public class Bralatix_UdpReceiveContainer
    {
        public List<Bralatix_UdpReceive> container;

        public int Count
        {
            get { return container.Count; }
        }

        public Bralatix_UdpReceiveContainer()
        {
            this.container = new List<Bralatix_UdpReceive>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        /// <summary>
        /// An index at or past Count returns null. A negative index throws from the list indexer.
        /// </summary>
        public Bralatix_UdpReceive GetUdpReceive(int index)
        {
            if (index < container.Count)
            {
                return container[index];
            }
            return (null);
        }

        public bool AddUdpReceive(Bralatix_UdpReceive udpReceive)
        {
            this.container.Add(udpReceive);
            return true;
        }

        /// <summary>
        /// Unlike the other add overload, this one returns the new input so the caller can attach
        /// filters to it.
        /// </summary>
        public Bralatix_UdpReceive AddUdpReceive(byte parInputNumber, byte parInputSubNumber, ushort parEventListId, ushort parVariableId)
        {
            Bralatix_UdpReceive udpReceive = new Bralatix_UdpReceive(parInputNumber, parInputSubNumber, parEventListId, parVariableId);
            container.Add(udpReceive);
            return (udpReceive);
        }

        public override String ToString()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("UdpReceive Container");
            foreach (Bralatix_UdpReceive udpReceive in this.container)
            {
                sb.Append(udpReceive.ToString());
                index++;
            }
            sb.AppendLine("<-");

            return sb.ToString();
        }

        /// <summary>
        /// Each input prunes its own filters before the sort, so the sizes written later reflect
        /// the pruned lists.
        /// </summary>
        public void MakeReady()
        {
            foreach (Bralatix_UdpReceive udpReceive in container)
            {
                udpReceive.MakeReady();
            }
            this.container.Sort(CompareByIndex);
        }

        /// <summary>
        /// Orders by InputNumber, then by InputSubNumber. Example: (2,0), (1,5), (1,0) sort to
        /// (1,0), (1,5), (2,0). Equal pairs have no defined order, because List.Sort is unstable.
        /// </summary>
        static private int CompareByIndex(Bralatix_UdpReceive x, Bralatix_UdpReceive y)
        {
            if (x.InputNumber < y.InputNumber)
            {
                return -1;
            }
            if (x.InputNumber > y.InputNumber)
            {
                return 1;
            }
            if (x.InputSubNumber < y.InputSubNumber)
            {
                return -1;
            }
            if (x.InputSubNumber > y.InputSubNumber)
            {
                return 1;
            }
            return 0;
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 length = 0;

            if (this.container.Count == 0)
            {
                return;
            }

            foreach (Bralatix_UdpReceive udp in this.container)
            {
                // Each GetSize includes the input's own size word and its filters, so the length
                // matches the record bytes that follow the count and size words.
                length += udp.GetSize();
            }

            stream.WriteByte((byte)BralatixType.UdpReceive);
            Binary.SetUInt32(buffer, 0, length);
            stream.Write(buffer, 0, 4);

            Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);

            // The record size word is zero here, while each record carries its own size.
            Binary.SetUInt16(buffer, 0, 0);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_UdpReceive udp in this.container)
            {
                udp.WriteToMemoryStream(stream);
            }
        }
    }
}
