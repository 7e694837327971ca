/*
 * Gathers KNX receive mappings, orders them by BAOS channel in MakeReady and writes them as one
 * fixed-size section: type byte, 32-bit payload length, 16-bit count, record size 8, then the
 * records. MakeReady must run before WriteToMemoryStream, because writing uses the current list
 * order and does not sort.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Bralatix
{
    public class Bralatix_KnxReceiveContainer
    {
        public List<Bralatix_KnxReceive> container;

        public int Count
        {
            get { return container.Count; }
        }

        public Bralatix_KnxReceiveContainer()
        {
            this.container = new List<Bralatix_KnxReceive>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        /// <summary>
        /// An index at or past Count returns null. A negative index throws from the list indexer.
        /// </summary>
        public Bralatix_KnxReceive GetKnxReceive(int index)
        {
            if (index < container.Count)
            {
                return container[index];
            }
            return (null);
        }

        public bool AddKnxReceive(Bralatix_KnxReceive knxReceive)
        {
            this.container.Add(knxReceive);
            return true;
        }

        public bool AddKnxReceive(ushort parBaosChannel, ushort parEventListId, ushort parVariableId)
        {
            this.container.Add(new Bralatix_KnxReceive(parBaosChannel, parEventListId, parVariableId));
            return true;
        }

        public override String ToString()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("KNX Receive Container");
            foreach (Bralatix_KnxReceive knxReceive in this.container)
            {
                sb.Append(knxReceive.ToString());
                index++;
            }
            sb.AppendLine("<-");

            return sb.ToString();
        }

        /// <summary>
        /// List.Sort is not stable, so entries that share a BaosChannel can end up in any order
        /// relative to each other.
        /// </summary>
        public void MakeReady()
        {
            this.container.Sort(CompareByIndex);
        }

        /// <summary>
        /// Orders by BaosChannel ascending only. The event list and variable ids play no part in
        /// the comparison.
        /// </summary>
        static private int CompareByIndex(Bralatix_KnxReceive x, Bralatix_KnxReceive y)
        {
            if (x.BaosChannel < y.BaosChannel)
            {
                return -1;
            }
            if (x.BaosChannel > y.BaosChannel)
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
                // An empty container writes no bytes, so the section is left out entirely.
                return;
            }

            // The length covers only the records. Example: five entries give 5 * 8 = 40. The count
            // and size words follow on the stream, then the 40 record bytes.
            length = (UInt32)this.container.Count * 8;

            stream.WriteByte((byte)BralatixType.KnxReceive);
            Binary.SetUInt32(buffer, 0, length);
            stream.Write(buffer, 0, 4);

            Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);

            // Fixed record size; it must match the four 16-bit fields Bralatix_KnxReceive writes.
            Binary.SetUInt16(buffer, 0, 8);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_KnxReceive knxReceive in this.container)
            {
                knxReceive.WriteToMemoryStream(stream);
            }
        }
    }
}
