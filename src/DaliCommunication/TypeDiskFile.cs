namespace DaliCommunication
{
    /// <summary>
    /// Where a disk block is written: the controller's internal memory is disk version 2, the
    /// version the project blocks are read back with.
    /// </summary>
    public enum TypeDrives : byte
    {
        INTERNAL_MEMORY = 2
    }

    /// <summary>
    /// Disk ids of the blocks an upload stores: 2 the project (read back by
    /// ReadXmlConfigurationFromDevice), 3 the configuration info (read when the disks are scanned).
    /// </summary>
    public enum TypeFiles : byte
    {
        PROJECT = 2,
        INFO_PROJECT = 3
    }
}
