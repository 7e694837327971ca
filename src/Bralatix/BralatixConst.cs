/*
 * Defines the record sizes and section type codes shared by the code that writes the binary
 * configuration image and by the debug walker that reads it back.
 */
namespace Bralatix
{
    public class BralatixConst
    {
        /// <summary>
        /// A section header is 9 bytes, as the containers write it: a type byte, a 4-byte payload
        /// length, a 2-byte element count and a 2-byte element size.
        /// </summary>
        public const byte HeaderSize = 9;
        public const byte EventListSize = 5;
        public const byte StepSize = 8;
        public const byte BallastSize = 28;
        public const byte CouplerSize = 4;
        public const byte GuidSize = 36;

        public const byte HeaderType_EventList = 1;
        public const byte HeaderType_Step = 2;
        public const byte HeaderType_Ballast = 3;
        public const byte HeaderType_Coupler = 4;
        public const byte HeaderType_JumpList = 5;
        public const byte HeaderType_UdpMessage = 6;
        public const byte HeaderType_Guid = 7;
        public const byte HeaderType_UdpXmlDescription = 8;
        public const byte HeaderType_UdpReceive = 9;
        public const byte HeaderType_UdpSend = 10;
        public const byte HeaderType_KnxReceive = 11;
        public const byte HeaderType_ConstData = 12;
        public const byte HeaderType_UdpXmlGearDescription = 13;
        public const byte HeaderType_LightControlList = 14;
        /// <summary>
        /// A section start holding 255 stops the walk in DebugBinarDataOut.
        /// </summary>
        public const byte HeaderType_End = 255;
    }
}
