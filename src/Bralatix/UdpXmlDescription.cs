/*
 * Stores one opaque byte block and wraps it in a section with a type byte, its 32-bit length, a
 * count of 1, a size word of 0xffff and the raw bytes. If SetData is never called, nothing is
 * written.
 */
using Common;
using System;
using System.IO;

namespace Bralatix
{
    public class UdpXmlDescription
    {
        private byte[] data;

        public void SetData(byte[] parData)
        {
            // Stores the array reference without copying, so changes the caller makes to the array
            // before writing show up in the output.
            this.data = parData;
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[4];
            UInt32 length = 0;

            // Null or empty data writes nothing, so the section is omitted.
            if ((this.data == null) || (this.data.Length == 0))
            {
                return;
            }

            length = (UInt32)this.data.Length;
            
            stream.WriteByte((byte)BralatixType.UdpXmlDescription);
            Binary.SetUInt32(buffer, 0, length);
            stream.Write(buffer, 0, 4);

            Binary.SetUInt16(buffer, 0, 1); // There is only 1 description
            stream.Write(buffer, 0, 2);

            Binary.SetUInt16(buffer, 0, 0xffff);
            stream.Write(buffer, 0, 2);

            stream.Write(this.data, 0, this.data.Length);
        }
    }
}
