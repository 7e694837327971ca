namespace DaliInputDevice
{
    #region Enum

    /// <summary>
    /// @brief enum to specify type of device that was plugged in or out
    /// </summary>
    public enum InputPlugPlayType : byte
    {
        /// <summary>
        /// There is no member for 0, so default(InputPlugPlayType) matches no device kind. Valid
        /// values run from 1 to 6.
        /// </summary>
        Button = 1,          // a new button device was connected / disconnected
        PIR = 2,             // a new PIR (light motion switch) device was connected / disconnected
        LightLevel = 3,      // a new sunlight sensor device was connected / disconnected
        Slider = 4,          // a new slider device was connected / disconnected
        Encoder = 5,         // a new encoder device was connected / disconnected
        Buzzer = 6           // a new acoustic sensor device was connected / disconnected
    }


    #endregion // Myenum
}
