/*
 * Provides a flat set of string constants used as text identifiers, grouped by the letters that
 * follow the IDS_ prefix. Because they are const fields, the compiler copies each value into every
 * assembly that references it. Changing a value therefore takes effect only after those assemblies
 * are rebuilt. In most constants the value equals the constant's name, but a few differ, and code
 * sees only the value.
 */
namespace DaliCommunication
{
    /// <summary>
    /// Contains only const members and no instance state, so the class serves purely as a namespace
    /// for the identifiers.
    /// </summary>
    public class TxtId
    {
        /// <summary>
        /// The only identifier here without a letter group after IDS_.
        /// </summary>
        public const string IDS_ConfigurationData = "IDS_ConfigurationData";
        public const string IDS_B_Cancel = "IDS_B_Cancel";
        public const string IDS_B_Close = "IDS_B_Close";
        public const string IDS_B_Ok = "IDS_B_Ok";
        public const string IDS_B_RtcNormal = "IDS_B_RtcNormal";
        public const string IDS_B_RtcFast = "IDS_B_RtcFast";
        public const string IDS_N_InputCoupler = "IDS_N_InputCoupler";
        public const string IDS_N_Touchpanel = "IDS_N_Touchpanel";
        public const string IDS_N_Presence = "IDS_N_Presence";
        public const string IDS_N_SensorLI = "IDS_N_SensorLI";
        public const string IDS_N_SensorCouplerHF = "IDS_N_SensorCouplerHF";
        public const string IDS_N_SensorCouplerE = "IDS_N_SensorCouplerE";
        public const string IDS_N_SensorCouplerUF = "IDS_N_SensorCouplerUF";
        public const string IDS_N_Dali2PushButtonCoupler = "IDS_N_Dali2PushButtonCoupler";
        public const string IDS_N_SensorCouplerMulti3 = "IDS_N_SensorCouplerMulti3";
        public const string IDS_P_ShortAddress = "IDS_P_ShortAddress";
        public const string IDS_P_Gtin = "IDS_P_Gtin";
        public const string IDS_P_GtinInfo = "IDS_P_GtinInfo";
        public const string IDS_P_SerialNumber = "IDS_P_SerialNumber";
        public const string IDS_P_DaliSerialNumber = "IDS_P_DaliSerialNumber";
        public const string IDS_P_FirmwareVersion = "IDS_P_FirmwareVersion";
        public const string IDS_P_McFirmwareVersion = "IDS_P_McFirmwareVersion";
        public const string IDS_P_DaliVersion = "IDS_P_DaliVersion";
        public const string IDS_P_InputDeviceDaliVersion = "IDS_P_InputDeviceDaliVersion";
        public const string IDS_P_CurrentConsumption = "IDS_P_CurrentConsumption";
        public const string IDS_P_DaliData = "IDS_P_DaliData";
        public const string IDS_P_Play = "IDS_P_Play";
        public const string IDS_P_PlugPlayMode = "IDS_P_PlugPlayMode";
        public const string IDS_P_ChangeConfigurationSupported = "IDS_P_ChangeConfigurationSupported";
        public const string IDS_P_ChangeConfiguration = "IDS_P_ChangeConfiguration";
        public const string IDS_P_LockState = "IDS_P_LockState";
        public const string IDS_P_PasswordSupported = "IDS_P_PasswordSupported";
        public const string IDS_P_AppliedPassword = "IDS_P_AppliedPassword";
        public const string IDS_P_SystemChanged = "IDS_P_SystemChanged";
        public const string IDS_P_RevertPossible = "IDS_P_RevertPossible";
        public const string IDS_P_LanPasswordExist = "IDS_P_LanPasswordExist";
        public const string IDS_P_LanPassword = "IDS_P_LanPassword";
        public const string IDS_P_CommunicationEnabled = "IDS_P_CommunicationEnabled";
        public const string IDS_P_ConnectionTyp = "IDS_P_ConnectionTyp";
        public const string IDS_P_IsOnline = "IDS_P_IsOnline";
        public const string IDS_P_LineVoltage = "IDS_P_LineVoltage";
        public const string IDS_P_DaliVoltage = "IDS_P_DaliVoltage";
        public const string IDS_P_DaliVoltagePortA = "IDS_P_DaliVoltagePortA";
        public const string IDS_P_DaliVoltagePortB = "IDS_P_DaliVoltagePortB";
        public const string IDS_P_DaliVoltagePortC = "IDS_P_DaliVoltagePortC";
        public const string IDS_P_DaliVoltagePortD = "IDS_P_DaliVoltagePortD";
        public const string IDS_P_DaliSupply = "IDS_P_DaliSupply";
        public const string IDS_P_Existing = "IDS_P_Existing";
        /// <summary>
        /// The value omits the IDS_P_ prefix that its neighbours carry, so any table keyed by these
        /// strings must hold this entry under the shorter spelling.
        /// </summary>
        public const string IDS_P_SerialNumberInvalid = "SerialNumberInvalid";
        public const string IDS_P_DhcpEnable = "IDS_P_DhcpEnable";
        public const string IDS_P_IpAddress = "IDS_P_IpAddress";
        public const string IDS_P_SubnetMask = "IDS_P_SubnetMask";
        public const string IDS_P_GatewayIpAddress = "IDS_P_GatewayIpAddress";
        public const string IDS_P_MulticastIpAddress = "IDS_P_MulticastIpAddress";
        public const string IDS_P_PortTcp = "IDS_P_PortTcp";
        public const string IDS_P_PortUdp = "IDS_P_PortUdp";
        public const string IDS_P_MacAddress = "IDS_P_MacAddress";
        public const string IDS_P_WifiSsid = "IDS_P_WifiSsid";
        public const string IDS_P_WifiKey = "IDS_P_WifiKey";
        public const string IDS_P_TitleTemplateCoupler = "IDS_P_TitleTemplateCoupler";
        public const string IDS_P_Instance = "IDS_P_Instance";
        public const string IDS_V_Enabled = "IDS_V_Enabled";
        public const string IDS_V_Disabled = "IDS_V_Disabled";
        public const string IDS_V_NotSupported = "IDS_V_NotSupported";
        public const string IDS_C_Default = "IDS_C_Default";
        public const string IDS_C_RealDevice = "IDS_C_RealDevice";
        public const string IDS_C_LastConfiguration = "IDS_C_LastConfiguration";
        public const string IDS_C_State = "IDS_C_State";
        public const string IDS_C_WiredLanInterface = "IDS_C_WiredLanInterface";
        public const string IDS_C_Wifi = "IDS_C_Wifi";

        /// <summary>
        /// A group with a single entry.
        /// </summary>
        public const string IDS_M_RtcFastMode = "IDS_M_RtcFastMode";

        /// <summary>
        /// This group uses a two-letter marker after IDS_, unlike the single letters used
        /// elsewhere.
        /// </summary>
        public const string IDS_Tt_ChangeLanParameter = "IDS_Tt_ChangeLanParameter";
        public const string IDS_Tt_ScanMemoryBank = "IDS_Tt_ScanMemoryBank";
        public const string IDS_Tt_WriteMemoryBank = "IDS_Tt_WriteMemoryBank";

        public const string IDS_E_DaliUnitCom = "IDS_E_DaliUnitCom";
        /// <summary>
        /// As with IDS_P_SerialNumberInvalid, the value carries no prefix, so the key differs from
        /// the constant's name.
        /// </summary>
        public const string IDS_E_WriteConfiguration = "WriteConfiguration";
        /// <summary>
        /// The value carries an IDS_I_ marker although the constant sits in the IDS_E_ group, so
        /// lookups use the IDS_I_ spelling.
        /// </summary>
        public const string IDS_E_WrongPassword = "IDS_I_WrongPassword";
        public const string IDS_E_NoSearchUdp = "IDS_E_NoSearchUdp";
        public const string IDS_E_InternComError = "IDS_E_InternComError";
        public const string IDS_E_FileTransfer = "IDS_E_FileTransfer";
        public const string IDS_E_ToManyCollisions = "IDS_E_ToManyCollisions";
        public const string IDS_E_TlsWrongLogIn = "IDS_E_TlsWrongLogIn";
        public const string IDS_E_TlsNotPossible = "IDS_E_TlsNotPossible";
        public const string IDS_E_TlsNoAdmin = "IDS_E_TlsNoAdmin";

        /// <summary>
        /// The IDS_I_ group is split: more entries follow further down, after the IDS_P_ block.
        /// </summary>
        public const string IDS_I_ConnectTo = "IDS_I_ConnectTo";
        public const string IDS_I_Disconnect = "IDS_I_Disconnect";
        public const string IDS_I_BatteryDisabled = "IDS_I_BatteryDisabled";

        public const string IDS_L_ActualState = "IDS_L_ActualState";
        public const string IDS_L_DeviceName = "IDS_L_DeviceName";
        public const string IDS_L_DhcpEnable = "IDS_L_DhcpEnable";
        public const string IDS_L_DhcpDisable = "IDS_L_DhcpDisable";
        public const string IDS_L_LanProperies = "IDS_L_LanProperies";
        public const string IDS_L_NoDeviceExisting = "IDS_L_NoDeviceExisting";
        public const string IDS_L_NumberOfDevices = "IDS_L_NumberOfDevices";
        public const string IDS_L_PasswordLanEnter = "IDS_L_PasswordLanEnter";
        public const string IDS_L_MemoryBank = "IDS_L_MemoryBank";
        public const string IDS_L_TransmitCommands = "IDS_L_TransmitCommands";
        public const string IDS_L_NoAction = "IDS_L_NoAction";
        public const string IDS_L_ReadEcgData = "IDS_L_ReadEcgData";
        public const string IDS_L_ReadCouplerData = "IDS_L_ReadCouplerData";

        /// <summary>
        /// A second IDS_P_ block, apart from the main one above; position has no effect, since the
        /// constants are looked up by name.
        /// </summary>
        public const string IDS_P_UseInRegion = "IDS_P_UseInRegion";
        public const string IDS_P_Comment = "IDS_P_Comment";
        public const string IDS_P_ValidGuid = "IDS_P_ValidGuid";

        public const string IDS_I_SearchNotPossible = "IDS_I_SearchNotPossible";
        public const string IDS_I_SearchFinish = "IDS_I_SearchFinish";

        /// <summary>
        /// A second IDS_N_ entry set apart from the earlier ones, followed by one more IDS_P_
        /// constant.
        /// </summary>
        public const string IDS_N_Luminaire = "IDS_N_Luminaire";
        public const string IDS_P_Address = "IDS_P_Address";

        /// <summary>
        /// The IDS_L_ group continues here across two blocks, with IDS_E_ entries mixed into the
        /// second block.
        /// </summary>
        public const string IDS_L_DeviceLogIn = "IDS_L_DeviceLogIn";
        public const string IDS_L_MakeConnection = "IDS_L_MakeConnection";
        public const string IDS_L_GenerateKey = "IDS_L_GenerateKey";
        public const string IDS_L_RequestConnection = "IDS_L_RequestConnection";
        public const string IDS_L_GetCertificate = "IDS_L_GetCertificate";

        public const string IDS_L_CheckDevicesExisting = "IDS_L_CheckDevicesExisting";
        public const string IDS_L_CheckConnection = "IDS_L_CheckConnection";
        public const string IDS_L_DaliDeviceError = "IDS_L_DaliDeviceError";
        public const string IDS_L_LogSettings = "IDS_L_LogSettings";
        public const string IDS_L_FileDownload = "IDS_L_FileDownload";
        public const string IDS_L_DeviceRestart = "IDS_L_DeviceRestart";
        /// <summary>
        /// These IDS_E_ constants sit inside the IDS_L_ run, but their values keep the IDS_E_
        /// prefix as written.
        /// </summary>
        public const string IDS_E_DeviceNotInNetwork = "IDS_E_DeviceNotInNetwork";
        public const string IDS_E_DeviceIsNew = "IDS_E_DeviceIsNew";
        public const string IDS_E_DeviceWrongTime = "IDS_E_DeviceWrongTime";
        public const string IDS_E_DeviceNoConAndTime = "IDS_E_DeviceNoConAndTime";

        /// <summary>
        /// The one constant with a two-letter marker, LP, after IDS_.
        /// </summary>
        public const string IDS_LP_DeviceSearch = "IDS_LP_DeviceSearch";
    }
}
