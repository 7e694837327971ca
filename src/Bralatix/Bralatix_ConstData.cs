/*
 * Keeps one constant as an address and a 16-bit value, formats the pair for text dumps and writes
 * the value as a two-byte record that Bralatix_ConstDataContainer places after its section header.
 */
using Common;
using System;
using System.IO;
using System.Text;

namespace Bralatix
{
    public class Bralatix_ConstData
    {
        ushort address;
        short wert;

        public Bralatix_ConstData(ushort parAddress, short parWert)
        {
            address = parAddress;
            wert = parWert;
        }

        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Data[");
            sb.Append(address.ToString());
            sb.Append("] = ");
            sb.Append(wert.ToString());

            return sb.ToString();
        }

        /// <summary>
        /// Only the value reaches the stream, never the address, so each record is exactly two
        /// bytes. Bralatix_ConstDataContainer writes that size into its header, so a change here
        /// must be mirrored there.
        /// </summary>
        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[2];

            Common.Binary.SetInt16(buffer, 0, this.wert);
            stream.Write(buffer, 0, 2);
        }
    }
}
