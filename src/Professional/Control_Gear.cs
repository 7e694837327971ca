namespace DaliCommunication
{
    /// <summary>
    /// Device type numbers of a ballast in the legacy (Flexcon) project files. 0..254 are the
    /// DALI device types; the negative values are no DALI answer.
    /// </summary>
    public enum Control_Gear : int
    {
        no_response = -2,       // the gear gave no device type (written as DeviceTypeGeneric)
        undefined = -1,         // not read yet
        exit_signal = 7,        // switching function (IEC 62386-208): the up/down switch thresholds
    }
}
