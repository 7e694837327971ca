namespace DaliCommunication
{
    /// <summary>
    /// param_0 of a DALI sequence data step: bit count plus stop bit 0x20 (see DaliSequenceStep).
    /// </summary>
    public enum TypeDaliSequenceDataType : byte
    {
        twoByteCommand = 0x30,
        threeByteCommand = 0x38,
    }
}
