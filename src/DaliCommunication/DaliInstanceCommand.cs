namespace DaliCommunication
{
    /// <summary>
    /// Third byte of the DALI-2 instance commands (IEC 62386-103), as ControlInstance sends them.
    /// </summary>
    public enum DaliInstanceCommand203 : byte
    {
        SetEventPriority = 0x61,
        EnableInstance = 0x62,
        SetEventScheme = 0x67,
        SetEventFilter = 0x68,
        QueryInstanceStatus = 0x83,
        QueryEventPriority = 0x84,
        QueryEventScheme = 0x8B,
        QueryEventFilter = 0x90,
    }

    /// <summary>
    /// Occupancy sensor instance commands (part 303), as ControlInstance303 sends them.
    /// </summary>
    public enum DaliInstanceCommand202 : byte
    {
        SetPresentEventHoldTimer = 0x21,
        SetAbsentReportTimer = 0x22,
        SetPresentEntryTimer = 0x23,
        QueryPresentEntryTimer = 0x2C,
        QueryPresentEventHoldTimer = 0x2D,
        QueryAbsentReportTimer = 0x2E,
    }

    /// <summary>
    /// Push button instance commands (part 301), as ControlInstance301 sends them.
    /// </summary>
    public enum DaliInstanceCommand205 : byte
    {
        SetButtonShortTimer = 0x00,
        SetButtonDoubleTimer = 0x01,
        QueryButtonShortTimer = 0x0A,
        QueryButtonDoubleTimer = 0x0C,
    }

    /// <summary>
    /// Second byte of the device commands sent to 0xC1.
    /// </summary>
    public enum DaliDeviceCommandExtended : byte
    {
        DTR0 = 0x30,
    }
}
