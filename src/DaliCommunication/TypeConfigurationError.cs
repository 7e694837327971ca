/*
 * Configuration error outcomes, with NoError at 0 and the rest numbered by position from Timeout
 * at 1 to Unknown at 21; adding one mid-list renumbers all that follow.
 */
namespace DaliCommunication
{
    public enum TypeConfigurationError
    {
        NoError = 0,
        Timeout,
        WriteWrongAnswer,
        WriteIsRunning,
        Error,
        WriteCancel,
        ReadWrongAnswer,
        ReadCancel,
        SizeWrongAnswer,
        StopWrongAnswer,
        StopWrongPasswort,
        ReadAndStartWrongAnswer,
        GoOnWrongAnswer,
        DiskClear,
        DiskStoreConfigurationInfo,
        DiskStoreConfiguration,
        NoConfigurationData,
        NoCommunication,
        InUse,
        ToLessDeviceMemory,
        OffLine,
        Unknown,
    }
}
