/*
 * Names the subgroups commands are sorted into, numbered in declaration order from None at 0 to
 * QueryCoupler at 16, so inserting a member renumbers every member after it.
 */
namespace DaliCommunication
{
    public enum TypeCmdSubGroup
    {
        None = 0,
        DirectArcPowerControl,
        IndirectArcPowerControl,
        GeneralConfiguration,
        ArcPowerParametersSettings,
        SystemParametersSettings,
        QueryRelatedToStatusInformation,
        QueryRelatedToArcPowerParameterSettings,
        QueryRelatedToSystemParameterSettings,
        ApplicationExtended,
        TerminateSpecialProcesses,
        DownloadInformationToTheDTR,
        Addressing,
        ExtendedSpecial,
        Unknown,
        Coupler,
        QueryCoupler
    }
}
