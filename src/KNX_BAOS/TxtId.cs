/*
 * Gathers the text identifiers of the KNX_BAOS part as public string constants, each with exactly
 * its own name as its value. Because they are const, the C# compiler copies the values into the
 * code that uses them, so a changed value reaches another assembly only when that assembly is
 * rebuilt.
 */
namespace KNX_BAOS
{
    public class TxtId
    {
        /// <summary>
        /// The names are grouped by prefix: IDS_P_, IDS_L_, IDS_E_, and IDS_B_ with a single entry.
        /// Spellings such as IDS_L_KnxUpDonw and IDS_P_ManufactorId are part of the values
        /// themselves, so any code that matches on the text must use them exactly as written here.
        /// </summary>
        public const string 
                        IDS_P_MacAddress = "IDS_P_MacAddress", 
                        IDS_P_ObjectFunction = "IDS_P_ObjectFunction", 
                        IDS_P_DataType = "IDS_P_DataType", 
                        IDS_P_ManufactorId = "IDS_P_ManufactorId", 
                        IDS_P_ApplicationId = "IDS_P_ApplicationId",
                        IDS_L_KnxBaos = "IDS_L_KnxBaos",
                        IDS_L_KnxBaosActualState = "IDS_L_KnxBaosActualState",
                        IDS_L_KnxBaosSelect = "IDS_L_KnxBaosSelect",
                        IDS_L_KnxBaosSearch = "IDS_L_KnxBaosSearch",
                        IDS_L_KnxErrorLineA = "IDS_L_KnxErrorLineA",
                        IDS_L_KnxErrorLineB = "IDS_L_KnxErrorLineB",
                        IDS_L_KnxErrorLineC = "IDS_L_KnxErrorLineC",
                        IDS_L_KnxErrorLineD = "IDS_L_KnxErrorLineD",
                        IDS_L_KnxSwitch = "IDS_L_KnxSwitch",
                        IDS_L_KnxDimm = "IDS_L_KnxDimm",
                        IDS_L_KnxDimmValue = "IDS_L_KnxDimmValue",
                        IDS_L_KnxErrorState = "IDS_L_KnxErrorState",
                        IDS_L_KnxSwitchState = "IDS_L_KnxSwitchState",
                        IDS_L_KnxDimmState = "IDS_L_KnxDimmState",
                        IDS_L_KnxSceneNumber = "IDS_L_KnxSceneNumber",
                        IDS_L_KnxUpDonw = "IDS_L_KnxUpDonw",
                        IDS_L_KnxSlatStepStop = "IDS_L_KnxSlatStepStop",
                        IDS_L_KnxPosition = "IDS_L_KnxPosition",
                        IDS_L_KnxSlat = "IDS_L_KnxSlat",
                        IDS_L_KnxPositionState = "IDS_L_KnxPositionState",
                        IDS_L_KnxSlatState = "IDS_L_KnxSlatState",
                        IDS_L_KnxFunctionCode_1 = "IDS_L_KnxFunctionCode_1",
                        IDS_L_KnxFunctionCode_2 = "IDS_L_KnxFunctionCode_2",
                        IDS_L_KnxFunctionCode_3 = "IDS_L_KnxFunctionCode_3",
                        IDS_L_KnxFunctionCode_4 = "IDS_L_KnxFunctionCode_4",
                        IDS_L_KnxFunctionCode_5 = "IDS_L_KnxFunctionCode_5",
                        IDS_L_AutoGeneration = "IDS_L_AutoGeneration",
                        IDS_E_BaosComError = "IDS_E_BaosComError",
                        IDS_E_BaosConnectError = "IDS_E_BaosConnectError",
                        IDS_E_BaosInvalidIpAddress = "IDS_E_BaosInvalidIpAddress",
                        IDS_E_BaosIpAddressChanged = "IDS_E_BaosIpAddressChanged",
                        IDS_E_BaosIsChanged = "IDS_E_BaosIsChanged",
                        IDS_E_BaosNoDevice = "IDS_E_BaosNoDevice",
                        IDS_E_BaosNoSearchUdp = "IDS_E_BaosNoSearchUdp",
                        IDS_P_IpAddress = "IDS_P_IpAddress",
                        IDS_B_Close = "IDS_B_Close",
                        IDS_P_Address = "IDS_P_Address";

	}
}
