/*
 * Enumerates reply formats, from Nothing at 0 to Address at 5.
 */
namespace DaliCommunication
{
    public enum TypeCmdReplyFormat
    {
        Nothing = 0,
        Value, ValueDec, ValueHex, YesNo, Address
    }
}
