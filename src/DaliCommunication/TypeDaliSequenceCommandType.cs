namespace DaliCommunication
{
    public enum TypeDaliSequenceCommandType : byte
    {
        Nothing = 0,
        /// <summary>
        /// Declaration order is not numeric order: Syrovio is 17, below TwoByte at 48.
        /// </summary>
        TwoByte = 48, ThreeByte = 56, Syrovio = 17, RS232 = 72
    }
}
