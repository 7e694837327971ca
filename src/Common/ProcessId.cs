/*
 * Holds string identifiers for process kinds as constants, each equal to its own name.
 */
namespace Common
{
    public class ProcessId
    {
        public const string Nothing = "Nothing";
        public const string DcLevel_Lock = "DcLevel_Lock";
        public const string DcLevel_Unlock = "DcLevel_Unlock";
        public const string WriteMemoryBankData = "WriteMemoryBankData";
    }
}
