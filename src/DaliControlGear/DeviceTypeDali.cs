namespace DaliControlGear
{
    /// <summary>
    /// DALI device type numbers (IEC 62386-2xx part minus 201) as ControlGearSearch_Local compares them.
    /// </summary>
    public enum DeviceTypeDali
    {
        Emergency = 1,
    }
}
