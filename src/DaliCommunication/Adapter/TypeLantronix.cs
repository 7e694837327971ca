namespace DaliCommunication.Adapter
{
    /// <summary>
    /// First byte of a telegram on the LAN input test channel (AdapterComType.LanInputTest): the
    /// kind of message for the unit's LAN module. The program sends only app input events, as the
    /// text "value name[.channel]" after this byte. The number is not known from the code; no other
    /// kind is sent or read.
    /// </summary>
    public enum TypeLantronix : byte
    {
        AppInput = 1
    }
}
