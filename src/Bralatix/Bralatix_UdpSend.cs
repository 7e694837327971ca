using System;
using System.Collections.Generic;
using System.Text;

namespace Bralatix
{
    /// <summary>
    /// One send entry: the texts sent for it, written like Bralatix_UdpReceive as 2-byte size,
    /// filter count byte and the filters.
    /// </summary>
    public class Bralatix_UdpSend
    {
        public List<Bralatix_UdpSendFilter> container = new List<Bralatix_UdpSendFilter>();

        public bool AddUdpSendFilter(string parFilterText)
        {
            container.Add(new Bralatix_UdpSendFilter(parFilterText));
            return (true);
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("  UdpSend ");
            foreach (Bralatix_UdpSendFilter filter in this.container)
            {
                sb.AppendLine(filter.ToString());
            }
            sb.AppendLine("  <-");
            return sb.ToString();
        }

        /// <summary>
        /// 3 bytes = 2-byte size and the filter count byte, plus the filters.
        /// </summary>
        public UInt32 GetSize()
        {
            UInt32 ret = 3;
            foreach (Bralatix_UdpSendFilter inner in container)
            {
                ret = ret + inner.GetSize();
            }
            return ret;
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[2];

            Common.Binary.SetUInt16(buffer, 0, (UInt16)GetSize());
            stream.Write(buffer, 0, 2);

            stream.WriteByte((byte)container.Count);
            foreach (Bralatix_UdpSendFilter filter in container)
            {
                filter.WriteToMemoryStream(stream);
            }
        }
    }
}
