/*
 * Holds text keys as string constants, each equal to its own field name, so other code can refer
 * to a key by a compile-time name instead of repeating the literal.
 */
namespace DaliControlDevice
{
    public class TxtId
    {
        public const string IDS_P_InstanceSize = "IDS_P_InstanceSize";
        public const string IDS_P_ShortAddress = "IDS_P_ShortAddress";
        public const string IDS_P_GtinText = "IDS_P_GtinText";
        public const string IDS_P_FirmwareVersion = "IDS_P_FirmwareVersion";
        public const string IDS_P_Resolution = "IDS_P_Resolution";
        public const string IDS_P_SignalMode = "IDS_P_SignalMode";
        public const string IDS_P_QuiescentMode = "IDS_P_QuiescentMode";
        public const string IDS_E_MoreThan64Coupler = "IDS_E_MoreThan64Coupler";
    }
}
