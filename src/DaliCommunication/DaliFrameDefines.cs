namespace DaliCommunication
{
    /// <summary>
    /// First byte of DALI special commands.
    /// </summary>
    public enum TypeSpecialDaliCommand : byte
    {
        SPECIFIC_COMMAND = 0xA5,
    }

    /// <summary>
    /// Second byte of DALI special commands: INITIALISE for gear without short address.
    /// </summary>
    public enum TypeDaliFrameDefines : byte
    {
        INITIALISE_NO_ADDRESS = 0xFF,
    }

    /// <summary>
    /// Priority of sequences the user starts from a screen.
    /// </summary>
    public enum GuiPriority : byte
    {
        Normal = TypePriority.Command,
    }
}
