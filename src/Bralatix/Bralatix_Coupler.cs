/*
 * Describes one coupler: a device at a port and short address (port 255 for UDP) tied to a 16-bit
 * event list id, written as a 4-byte record of port, short address and id.
 */
using System;
using System.Text;
using System.IO;

namespace Bralatix
{
    public class Bralatix_Coupler
    {
        public byte shortAddress;       // 0..63, 255 for UDP
        public byte port;               // 0..3, 255 for UDP
        /// <summary>
        /// 65535 means no target. Ids below 32768 name an event list directly; from 32768 up, the
        /// value minus 32768 names a jump list, as ToString shows.
        /// </summary>
        public UInt16 eventListId = 65535;

        public Bralatix_Coupler()
        {
        }

        public Bralatix_Coupler(byte port, byte shortAddress)
        {
            this.port = port;
            this.shortAddress = shortAddress;
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            if (this.port == 255)
                str.AppendLine("  Coupler: UDP-" + this.shortAddress.ToString());
            else
                str.AppendLine("  Coupler: " + Common.DaliHelper.PortToString((this.port)) + "-" + this.shortAddress.ToString());
            if (this.eventListId < 32768)
                str.AppendLine("    EventListId: 0x" + this.eventListId.ToString("X") + " (EventList " + this.eventListId.ToString() + ")");
            else
                str.AppendLine("    EventListId: 0x" + this.eventListId.ToString("X") + ", (JumpList: " + ((this.eventListId) - 32768).ToString() + ")");
            str.AppendLine("  <-");
            
            return (str.ToString());
        }

        /// <summary>
        /// The record holds port, then short address, then the 2-byte id, 4 bytes in all to match
        /// BralatixConst.CouplerSize.
        /// </summary>
        public void WriteToMemoryStream(MemoryStream stream)
        {
            byte[] buffer = new byte[2];

            stream.WriteByte(this.port);
            stream.WriteByte(this.shortAddress);
            Common.Binary.SetUInt16(buffer, 0, this.eventListId);
            stream.Write(buffer, 0, 2);
        }
    }
}
