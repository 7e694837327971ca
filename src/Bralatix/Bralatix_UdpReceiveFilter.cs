/*
 * Holds one UDP receive filter text and writes it as a length byte followed by the bytes
 * Common.Binary.StringToBinary produces. GetSize reports the text length plus two, and
 * Bralatix_UdpReceive adds that to its own record size.
 */
using System;

namespace  Bralatix
{
    public class Bralatix_UdpReceiveFilter
    {
        public string filterText = string.Empty;

        public Bralatix_UdpReceiveFilter(string parFilterText)
        {
            this.filterText = parFilterText;
        }

        public override String ToString()
        {
            return(this.filterText);
        }

        public UInt32 GetSize()
        {
            return ((UInt32)(filterText.Length + 1 + 1));
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] temp = Common.Binary.StringToBinary(this.filterText);
            // The length prefix is one byte, so it keeps only the low 8 bits of the converted
            // length.
            stream.WriteByte((byte)temp.Length);
            stream.Write(temp, 0, temp.Length);

        }
    }
}
