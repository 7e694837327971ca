/*
 * Collects constant records in insertion order and writes them as one section: a type byte, a
 * 32-bit payload length, a 16-bit record count, a 16-bit record size, then each record from
 * Bralatix_ConstData. The list is public, so callers can also change it directly, and nothing
 * sorts or checks it before writing.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Bralatix
{
    public class Bralatix_ConstDataContainer
    {
        public List<Bralatix_ConstData> container;

        public int Count
        {
            get { return container.Count; }
        }

        public Bralatix_ConstDataContainer()
        {
            this.container = new List<Bralatix_ConstData>();
        }

        public void Clear()
        {
            this.container.Clear();
        }

        /// <summary>
        /// An index at or past the end returns null. A negative index still reaches the list
        /// indexer, which throws ArgumentOutOfRangeException.
        /// </summary>
        public Bralatix_ConstData GetConstData(int index)
        {
            if (index < container.Count)
            {
                return container[index];
            }
            return (null);
        }

        public bool AddConstData(Bralatix_ConstData constData)
        {
            this.container.Add(constData);
            return true;
        }

        public bool AddConstData(ushort parAddress, short parWert)
        {
            this.container.Add(new Bralatix_ConstData(parAddress, parWert));
            return true;
        }

        public override String ToString()
        {
            int index = 0;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Const Data Container");
            foreach (Bralatix_ConstData constData in this.container)
            {
                // Entries are appended with no separator, so all of them end up on one line before
                // the closing marker.
                sb.Append(constData.ToString());
                index++;
            }
            sb.AppendLine("<-");

            return sb.ToString();
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 length = 0;

            // An empty container writes nothing, not even the type byte, so the section is absent
            // from the stream.
            if (this.container.Count == 0)
            {
                return;
            }

            // The length counts only the records, not the count and size words that follow it.
            // Example: three constants give length 6, and the whole section takes 1 + 4 + 2 + 2 +
            // 6 = 15 bytes.
            length = (UInt32)this.container.Count * 2;

            stream.WriteByte((byte)BralatixType.ConstDataContainer);
            Binary.SetUInt32(buffer, 0, length);
            stream.Write(buffer, 0, 4);

            // The cast keeps only the low 16 bits, so a count above 65535 would disagree with the
            // length.
            Binary.SetUInt16(buffer, 0, (UInt16)this.container.Count);
            stream.Write(buffer, 0, 2);

            // Fixed record size; it must match what Bralatix_ConstData writes.
            Binary.SetUInt16(buffer, 0, 2);
            stream.Write(buffer, 0, 2);

            foreach (Bralatix_ConstData constData in this.container)
            {
                constData.WriteToMemoryStream(stream);
            }
        }
    }
}
