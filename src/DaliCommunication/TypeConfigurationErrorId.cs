/*
 * Byte-sized error identifiers, each pinned explicitly, from Unknown at 0 to CanNotWriteAny at 7.
 */
namespace DaliCommunication
{
    public enum TypeConfigurationErrorId : byte
    {
        Unknown = 0,
        IsRunning = 1,
        OutSideOfRangeR = 2,
        CanNotRead = 3,
        CanNotWrite = 4,
        WrongPasswort = 5,
        OutSideOfRangeW = 6,
        CanNotWriteAny = 7,
    }
}
