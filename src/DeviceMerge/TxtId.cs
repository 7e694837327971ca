namespace DeviceMerge
{
    /// <summary>
    /// class TxtId
    /// </summary>
    public class TxtId
    {
        /// <summary>
        /// IDS_P_OriginalDevice
        /// </summary>
        public const string IDS_P_OriginalDevice = "IDS_P_OriginalDevice";
        /// <summary>
        /// IDS_P_ReplaceDevice
        /// </summary>
        public const string IDS_P_ReplaceDevice = "IDS_P_ReplaceDevice";
        /// <summary>
        /// IDS_P_ReplaceCouplerFlag
        /// </summary>
        public const string IDS_P_ReplaceCouplerFlag = "IDS_P_ReplaceCouplerFlag";
        /// <summary>
        /// IDS_P_UseInRegion
        /// </summary>
        public const string IDS_P_UseInRegion = "IDS_P_UseInRegion";
        /// <summary>
        /// IDS_P_UnusedDevice
        /// </summary>
        public const string IDS_P_UnusedDevice = "IDS_P_UnusedDevice";
    }
}
