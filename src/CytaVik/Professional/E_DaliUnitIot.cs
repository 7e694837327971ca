namespace CytaVik.Professional
{
    /// <summary>
    /// First byte of a Bralatix debug request / reply of an IoT unit (InterconnectionTestForm).
    /// </summary>
    public enum E_DaliUnitIot_BralatixCommand : byte
    {
        Debug_Read_ServerState = 0x01,
        Debug_Read_ServerState_Result = 0x02,
        Debug_Read_ClientState = 0x03,
        Debug_Read_ClientState_Result = 0x04,
        ConnectionClose = 0x05
    }

    /// <summary>
    /// State of one server or client connection slot of an IoT unit.
    /// </summary>
    public enum E_DaliUnitIot_ConnectionState : byte
    {
        NotCreated = 0,
        Offline = 1,
        Connecting = 2,
        Online = 3,
        Disrupted = 4,
        Error = 5
    }
}
