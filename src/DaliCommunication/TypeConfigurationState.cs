/*
 * Byte-sized configuration states, explicitly numbered from Free at 0 to Unknow at 4.
 */
namespace DaliCommunication
{
    public enum TypeConfigurationState : byte
    {
        Free = 0,
        StopAndChanged = 1,
        Stop = 2,
        Running = 3,
        Unknow = 4
    }
}
