/*
 * Walks a binary configuration image one section at a time. For each section it reads the type
 * byte and the payload length, then skips to the next header. It stops at the end of the data or
 * at a type byte of 255. The per-type switch reports nothing, so the only result is the length
 * returned for each header.
 */
using System;

namespace Bralatix
{
    public class BralatixData_Debug
    {
        public static void DebugBinarDataOut(byte[] data)
        {
            uint len = 0;
            int i = 0;

            while ((i < data.Length) && (data[i] != BralatixConst.HeaderType_End))
            {
                len = BralatixData_Debug.DebugBinarDataHeaderOut(data, i);
                if (len < 0)
                    break;
                // The next section begins after the 9-byte header plus the payload length; e.g. a
                // section at 0 with length 84 moves i to 93.
                i = i + BralatixConst.HeaderSize + (int)len;
            }
        }

        public static uint DebugBinarDataHeaderOut(byte[] data, int index)
        {
            string name = String.Empty;

            switch (data[index])
            {
                case BralatixConst.HeaderType_EventList: break;
                case BralatixConst.HeaderType_Step: break;
                case BralatixConst.HeaderType_Ballast: break;
                case BralatixConst.HeaderType_Coupler: break;
                case BralatixConst.HeaderType_JumpList: break;
                case BralatixConst.HeaderType_UdpMessage: break;
                case BralatixConst.HeaderType_Guid: break;
                case BralatixConst.HeaderType_UdpXmlDescription: break;
                case BralatixConst.HeaderType_UdpReceive: break;
                case BralatixConst.HeaderType_UdpSend: break;
                case BralatixConst.HeaderType_KnxReceive: break;
            }

            return Common.Binary.GetUInt32(data, index + 1);
        }
    }
}
