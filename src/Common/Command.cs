namespace Common
{
    /// <summary>
    /// First byte of an option or configuration package, and the adapter commands from 24 on
    /// (values as DaliCommunication.Adapter.OptionCommand / AdapterComType).
    /// </summary>
    public enum Command : byte
    {
        OptionQuery = 1,
        OptionSet = 2,
        BralatixDebug = 24,
        Localization = 25,
        DeviceManager = 26,
        DeviceInfo = 27,
        /// <summary>
        /// Configuration package "default outputs on" (0x19, as ConfigurationBinary sends it).
        /// </summary>
        ControllerConfigurationSet = 0x19,
    }
}
