/*
 * Byte codes for disk commands, 0 to 4, matching the first five TypeConfigurationCommand members
 * by name and number.
 */
namespace DaliCommunication
{
    public enum TypeDiskCommand : byte
    {
        Data = 0,
        Query = 1,
        Error = 2,
        Size = 3,
        QuerySize = 4
    }
}
