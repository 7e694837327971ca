/*
 * Collects string key constants for the input device module. Each value is spelled exactly like
 * its constant name, so code refers to a key by identifier, and a mistyped identifier is a compile
 * error.
 */
namespace DaliInputDevice
{ 
    public class TxtId
    {
        // Exists
        public const string IDS_C_InputChannelBasic = "IDS_C_InputChannelBasic";   
        public const string IDS_P_ShortAddress = "IDS_P_ShortAddress"; 

        public const string IDS_P_GtinText = "IDS_P_GtinText";
        public const string IDS_P_FirmwareVersion = "IDS_P_FirmwareVersion";
        public const string IDS_P_ChannelSize = "IDS_P_ChannelSize";

        public const string IDS_P_InputValue = "IDS_P_InputValue";
        public const string IDS_P_RealInputValue = "IDS_P_RealInputValue";
        public const string IDS_P_RealInputValueProzent = "IDS_P_RealInputValueProzent";
        public const string IDS_P_DisplayValue = "IDS_P_DisplayValue";


        public const string IDS_P_Resolution = "IDS_P_Resolution";
        public const string IDS_P_SignalMode = "IDS_P_SignalMode";
        public const string IDS_P_QuiescentMode = "IDS_P_QuiescentMode";
        public const string IDS_P_ConfigurationFeature = "IDS_P_ConfigurationFeature";
        public const string IDS_P_ConfigurationId = "IDS_P_ConfigurationId";
        public const string IDS_P_LastSendEvent = "IDS_P_LastSendEvent";


        public const string IDS_P_PlugPlayType = "IDS_P_PlugPlayType";


        public const string IDS_L_InputMovement = "IDS_L_InputMovement";


        /// <summary>
        /// The name refers to 64 couplers, the same count as the short addresses 0 to 63 that
        /// Addressing_Coupler accepts.
        /// </summary>
        public const string IDS_E_MoreThan64Coupler = "IDS_E_MoreThan64Coupler";

        public const string IDS_L_NoDeviceExisting = "IDS_L_NoDeviceExisting";
    }
}
