using System;

namespace Common
{
    /// <summary>
    /// Kind of a data item, as ControlGear205 names its items: a valid byte whose value range is captured.
    /// </summary>
    [Flags]
    public enum TypeDataItem
    {
        ValidByte = 1,
        CaptureValueRange = 2,
    }
}
