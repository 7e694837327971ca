/*
 * Models one outgoing UDP message slot with an index, a port, four address bytes and a text,
 * filled from a UdpMessageConfig by CaptureConfig. Each slot is written as a variable-length
 * record whose first word is its own size from GetSize, so GetSize and WriteToMemoryStream must
 * describe the same bytes. Bralatix_UdpMesageContainer finds or creates slots by index and adds
 * empty ones to close gaps.
 */
using Common;
using System;
using System.IO;

namespace Bralatix
{
    public class Bralatix_UdpMesage
    {
        public UInt16 index;
        public UInt16 port;
        public byte[] ip;
        public String message;

        public Bralatix_UdpMesage()
        {
            this.index = 0;
            this.port = 0;
            this.ip = null;
            this.message = null;
        }

        /// <summary>
        /// Creates an empty slot for the given index. The container uses this both for newly
        /// configured indices and for gap fillers.
        /// </summary>
        public Bralatix_UdpMesage(UInt16 index)
        {
            this.index = index;
            this.port = 0;
            this.ip = null;
            this.message = null;
        }

        public override String ToString()
        {
            // The address prints ip[3] first and ip[0] last, the reverse of the order the bytes
            // are written to the stream. A slot with no address prints "  empty".
            if (this.ip != null)
            {
                return "    " + ip[3].ToString() + "." + ip[2].ToString() + "." + ip[1].ToString() + "." + ip[0].ToString() + ":" + port.ToString() + " >" + message + "<";
            }
            else
            {
                return "  empty";
            }
        }

        /// <summary>
        /// Nine fixed bytes are counted: 2 for size, 4 for the address, 2 for the port and 1 for
        /// the terminating zero, plus one byte per message character. Example: message "ON" gives
        /// 11.
        /// </summary>
        public UInt32 GetSize()
        {
            if (this.message == null)
            {
                return 9;
            }
            else
            {
                return (UInt32)(9 + this.message.Length);
            }
        }

        public void WriteToMemoryStream(System.IO.MemoryStream stream)
        {
            byte[] buffer = new byte[2];

            Common.Binary.SetUInt16(buffer, 0, (UInt16)this.GetSize());
            stream.Write(buffer, 0, 2);

            // A missing address is replaced by four zero bytes and kept on the object. The record
            // stays full-size, and later calls see 0.0.0.0.
            if (this.ip == null)
            {
                this.ip = new byte[4];
                this.ip[0] = 0;
                this.ip[1] = 0;
                this.ip[2] = 0;
                this.ip[3] = 0;
            }
            stream.WriteByte(this.ip[0]);
            stream.WriteByte(this.ip[1]);
            stream.WriteByte(this.ip[2]);
            stream.WriteByte(this.ip[3]);

            Common.Binary.SetUInt16(buffer, 0, this.port);
            stream.Write(buffer, 0, 2);

            if (this.message == null)
            {
                stream.WriteByte(0);
                return;
            }
            else
            {
                // Each character is cast to a byte, keeping only its low 8 bits. The array is one
                // longer than the text and its last element stays zero, so the text is followed by
                // a zero byte.
                char[] charsMessage = message.ToCharArray();
                byte[] bytesMessage = new byte[charsMessage.Length + 1];
                for (int index = 0; index < charsMessage.Length; index++)
                {
                    bytesMessage[index] = (byte)charsMessage[index];
                }
                stream.Write(bytesMessage, 0, bytesMessage.Length);
            }
        }

        /// <summary>
        /// Copies only the fields marked valid and leaves the others unchanged. Returns false if
        /// the address text cannot be parsed; by then the port may already have been updated.
        /// </summary>
        public bool CaptureConfig(UdpMessageConfig udpMessage)
        {
            if (udpMessage.ipPort.Valid)
            {
                this.port = udpMessage.ipPort.Wert;
            }
            if (udpMessage.ipAddress.Valid)
            {
                if (!Common.StringUtil.StringToIpAddressInvert(udpMessage.ipAddress.Text, ref this.ip))
                {
                    return(false);
                }
            }
            if (udpMessage.message.Valid)
            {
                this.message = udpMessage.message.Text;
            }
            return(true);
        }
    }
}
