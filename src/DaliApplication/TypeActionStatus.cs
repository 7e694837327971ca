namespace DaliApplication
{
    /// <summary>
    /// Status a PIR action keeps in slot 0 of its Bralatix array (7 and up is an error).
    /// </summary>
    public enum TypeActionStatus
    {
        Disable = 0,
        Enable = 1,
        Blocked = 2,
        ActiveWaitForStart = 3,
        StatusLightOn = 4,
        StatusLightOff = 5,
        StatusLightWithRegulation = 6
    }
}
