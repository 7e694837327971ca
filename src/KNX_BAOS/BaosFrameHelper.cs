/*
 * Builds and parses fixed-layout byte frames. MakeFrame allocates a request frame with a 16-byte
 * header and a zeroed data area, which the caller fills from conFrameDataStartIndex on.
 * AnalyseSearchReply checks a fixed-size reply against constant marker bytes, then reads address,
 * port, serial, MAC and name from fixed offsets.
 */
namespace KNX_BAOS
{
    public class BaosFrameHelper
    {
        public const int conFrameDataStartIndex = 16;
        public static byte[] MakeFrame(byte parSubId, ushort parStartIndex, ushort parItemSize, byte parDataSize)
        {
            // parDataSize is a byte, so the total stays between 16 and 271 and fits the ushort;
            // e.g. 4 data bytes give a 20-byte frame with data at indices 16 to 19.
            ushort length = (ushort)(conFrameDataStartIndex + parDataSize);
            byte[] frame = new byte[length];
            frame[0] = 0x06;
            frame[1] = 0x20;
            frame[2] = 0xf0;
            frame[3] = 0x80;
            // The two bytes at offsets 4 and 5 hold the total frame length, header included.
            Common.Binary.SetUInt16BigEndian(frame, 4, length);
            frame[6] = 0x04;
            frame[7] = 0x00;
            frame[8] = 0x00;
            frame[9] = 0x00;
            frame[10] = 0xf0;
            frame[11] = parSubId;
            Common.Binary.SetUInt16BigEndian(frame, 12, parStartIndex);
            Common.Binary.SetUInt16BigEndian(frame, 14, parItemSize);
            return frame;
        }
        public static bool AnalyseSearchReply(byte[] parData, ref string parIpAddress, ref ushort parPort,
                                               ref string parSerialNumber, ref string parMacAddress, ref string parName)
        {
            // Only a reply of exactly 84 bytes is accepted; on any failed check the method returns
            // false and leaves every ref argument as passed in.
            if ((parData == null) || (parData.Length != 84))
            {
                return false;
            }
            if ((parData[0] != 0x06) || (parData[1] != conFrameDataStartIndex))
            {
                return false;
            }
            if ((parData[2] != 0x02) || (parData[3] != 0x02))
            {
                return false;
            }
            if ((parData[76] != 0x08) || (parData[77] != 0xfe) || (parData[78] != 0x00) || (parData[79] != 0xc5))
            {
                return false;
            }
            if ((parData[80] != 0x01) || (parData[81] != 0x04) || (parData[82] != 0xf0) || (parData[83] != 0x20))
            {
                return false;
            }
            parIpAddress = parData[8].ToString() + "." + parData[9].ToString() + "." + parData[10].ToString() + "." + parData[11].ToString();
            // The port is read high byte first: 0x0E then 0x57 give 0x0E57 = 3671.
            parPort = (ushort)((parData[12] << 8) | parData[13]);
            // Serial and MAC are each six bytes printed as two-digit uppercase hex joined by
            // dashes, e.g. "00-1A-2B-3C-4D-5E".
            parSerialNumber = parData[22].ToString("X2") + "-" + parData[23].ToString("X2") + "-" + parData[24].ToString("X2") +
                              "-" + parData[25].ToString("X2") + "-" + parData[26].ToString("X2") + "-" + parData[27].ToString("X2");
            parMacAddress = parData[32].ToString("X2") + "-" + parData[33].ToString("X2") + "-" + parData[34].ToString("X2") +
                            "-" + parData[35].ToString("X2") + "-" + parData[36].ToString("X2") + "-" + parData[37].ToString("X2");
            parName = Common.Binary.BinaryToString(parData, 38, 30);
            return true;
        }
    }
}
