/*
 * Holds one UDP send filter text and writes it as a one-byte length followed by the bytes from
 * Common.Binary.StringToBinary. It reports a size of the text length plus two.
 */
using System;

namespace Bralatix
{
    public class Bralatix_UdpSendFilter
    {
        public string filterText = string.Empty;

        public Bralatix_UdpSendFilter(string parFilterText)
        {
            this.filterText = parFilterText;
        }

        public override String ToString()
        {
            return (this.filterText);
        }

        public UInt32 GetSize()
        {
            return ((UInt32)(filterText.Length + 1 + 1));
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] temp = Common.Binary.StringToBinary(this.filterText);
            // Only the low 8 bits of the converted length fit in the prefix byte.
            stream.WriteByte((byte)temp.Length);
            stream.Write(temp, 0, temp.Length);

        }
    }
}
