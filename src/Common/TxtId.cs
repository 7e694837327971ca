/*
 * Declares a flat set of public string constants in which each value repeats its own identifier
 * letter for letter, so other code can use compiler-checked names for these id strings instead of
 * loose literals. The class holds no state and no methods, and every member is a const that is
 * read through the type name and fixed at compile time. The entries fall into loose runs by
 * prefix, such as IDS_P_, IDS_L_, IDS_E_, IDS_Panel_ and the docking names at the end, and most
 * unprefixed names sit in between in roughly alphabetical order. C# identifiers and default string
 * equality are case-sensitive, so names that differ only in letter case are separate constants
 * with separate values.
 */
namespace Common
{
    /// <summary>
    /// The class is a plain public class rather than a static one, so creating an instance is
    /// allowed, but the instance carries nothing. A const is implicitly static, and C# only lets it
    /// be read through the type, as in TxtId.IDS_Cancel; reading it through an instance reference
    /// is a compile error. To add an id, declare one more const string whose value equals its
    /// identifier, which is the shape of every entry here.
    /// </summary>
    public class TxtId
    {
        /// <summary>
        /// IDS_C_Options and IDS_Options further down are two constants with two different values,
        /// so code that expects one will not match the other. This prefix has a single underscore
        /// after C. The docking block at the end uses two, as in IDS_C__Docking. A search for
        /// "IDS_C_" therefore finds both kinds, while a search for "IDS_C__" finds only the docking
        /// entries.
        /// </summary>
        public const string IDS_C_Options = "IDS_C_Options";

        /// <summary>
        /// The IDS_P_ run continues without a break down to IDS_P_DefaultMobilePassword, forty-one
        /// entries in all. A const value is copied into each assembly that reads it when that
        /// assembly is compiled. Editing the text on the right therefore reaches other assemblies
        /// only after they are rebuilt. Renaming an identifier without touching its value stops
        /// their source from compiling until every reference is updated.
        /// </summary>
        public const string IDS_P_SendCommandsAllowed = "IDS_P_SendCommandsAllowed";
        public const string IDS_P_SendConfigurationCommandsAllowed = "IDS_P_SendConfigurationCommandsAllowed";
        public const string IDS_P_ChangeShortAddressAllowed = "IDS_P_ChangeShortAddressAllowed";
        /// <summary>
        /// The letters "Randomw" are part of both the identifier and the value, and
        /// IDS_RandomAddress further down spells the word differently, so the two can't stand in
        /// for each other. Changing the spelling in either place produces a different string, and
        /// every place that holds the old text must change with it.
        /// </summary>
        public const string IDS_P_ChangeRandomwAddressAllowed = "IDS_P_ChangeRandomwAddressAllowed";
        public const string IDS_P_ScanConfigurationProperties = "IDS_P_ScanConfigurationProperties";
        public const string IDS_P_ScanLightScenes = "IDS_P_ScanLightScenes";
        public const string IDS_P_MemoryBankConfigClone = "IDS_P_MemoryBankConfigClone";
        public const string IDS_P_BroadcastDevice = "IDS_P_BroadcastDevice";
        public const string IDS_P_SimulateBehavior = "IDS_P_SimulateBehavior";
        public const string IDS_P_AnalyseStatusByte = "IDS_P_AnalyseStatusByte";
        public const string IDS_P_HighByteSensitive16Bit = "IDS_P_HighByteSensitive16Bit";
        public const string IDS_P_StartWithOne = "IDS_P_StartWithOne";
        public const string IDS_P_DeleteChannelWithoutPlugPlayType = "IDS_P_DeleteChannelWithoutPlugPlayType";
        /// <summary>
        /// The value is the identifier verbatim, so the "Titel" spelling is also the string at run
        /// time. IDS_Title further down is a separate constant with a different value, and the two
        /// never compare equal.
        /// </summary>
        public const string IDS_P_GenerateAutoTitel = "IDS_P_GenerateAutoTitel";
        public const string IDS_P_UseLan = "IDS_P_UseLan";
        public const string IDS_P_UseProtocol = "IDS_P_UseProtocol";
        public const string IDS_P_AutoResetReplayAnalyse = "IDS_P_AutoResetReplayAnalyse";
        public const string IDS_P_DisableApplicationAutoConnection = "IDS_P_DisableApplicationAutoConnection";
        public const string IDS_P_WriteDataBuffered = "IDS_P_WriteDataBuffered";
        /// <summary>
        /// IDS_P_CalculateWith60Hz has no tie to IDS_50Hz and IDS_60Hz below apart from sharing
        /// letters. A text search for "60Hz" finds both this entry and IDS_60Hz, but each has to be
        /// edited on its own.
        /// </summary>
        public const string IDS_P_CalculateWith60Hz = "IDS_P_CalculateWith60Hz";
        /// <summary>
        /// This entry and IDS_P_DeleteChannelWithoutPlugPlayType write "PlugPlay", while
        /// IDS_PlugAndPlay and IDS_PlugAndPlayType further down write "PlugAndPlay". A text search
        /// for one form does not find the other, so tracing these ids means checking both
        /// spellings.
        /// </summary>
        public const string IDS_P_DontScanPlugPlayTypeZero = "IDS_P_DontScanPlugPlayTypeZero";
        public const string IDS_P_ShowLevelPercent = "IDS_P_ShowLevelPercent";
        public const string IDS_P_UseLightControlList = "IDS_P_UseLightControlList";
        public const string IDS_P_UserFeatureLevel = "IDS_P_UserFeatureLevel";
        public const string IDS_P_UserAccessRight = "IDS_P_UserAccessRight";
        public const string IDS_P_DefaultLevelPhysMin = "IDS_P_DefaultLevelPhysMin";
        public const string IDS_P_ByteControlLevelShow = "IDS_P_ByteControlLevelShow";
        /// <summary>
        /// The value holds "Devies" exactly as the identifier does. A search for "Devices" will not
        /// turn up this entry, which matters when collecting every id that concerns devices.
        /// </summary>
        public const string IDS_P_ShowOnlyEditDevies = "IDS_P_ShowOnlyEditDevies";
        public const string IDS_P_BackgroundLight = "IDS_P_BackgroundLight";
        public const string IDS_P_BlinkBackground = "IDS_P_BlinkBackground";
        public const string IDS_P_SimplifyTestFunction = "IDS_P_SimplifyTestFunction";
        public const string IDS_P_AutoOpenLastFile = "IDS_P_AutoOpenLastFile";
        public const string IDS_P_DefaultProjectType = "IDS_P_DefaultProjectType";
        public const string IDS_P_TwilightSensorInterval = "IDS_P_TwilightSensorInterval";
        public const string IDS_P_DeviceSearchPcTool = "IDS_P_DeviceSearchPcTool";
        public const string IDS_P_AlwaysClassicConnection = "IDS_P_AlwaysClassicConnection";
        public const string IDS_P_OverwriteDaliData = "IDS_P_OverwriteDaliData";
        /// <summary>
        /// IDS_P_DefaultUserName through IDS_P_DefaultMobilePassword are four names whose values
        /// are only the identifier text, so no user name or password is stored in this class. Each
        /// desktop entry and its Mobile partner differ by that one word, which makes them four
        /// distinct strings.
        /// </summary>
        public const string IDS_P_DefaultUserName = "IDS_P_DefaultUserName";
        public const string IDS_P_DefaultPassword = "IDS_P_DefaultPassword";
        public const string IDS_P_DefaultMobileUserName = "IDS_P_DefaultMobileUserName";
        public const string IDS_P_DefaultMobilePassword = "IDS_P_DefaultMobilePassword";



        /// <summary>
        /// The IDS_L_ prefix is not kept in one block. Besides these entries it appears on
        /// IDS_L_Property in the middle of the IDS_Panel_ run and on the five entries after the
        /// "N_Features" comment near the end. Anything that collects ids by prefix has to go by the
        /// string, not by where an entry sits in the class.
        /// </summary>
        public const string IDS_L_ErrorReport = "IDS_L_ErrorReport";
        public const string IDS_L_ErrorAndWarnings = "IDS_L_ErrorAndWarnings";
        public const string IDS_L_ResultErrorAndWarnings = "IDS_L_ResultErrorAndWarnings";
        public const string IDS_L_Overflow = "IDS_L_Overflow";
        /// <summary>
        /// Three separate not-available ids exist: this one, IDS_notAvailable with a lower-case n,
        /// and IDS_Status_NotAvailable. Their values all differ, so the choice of constant decides
        /// exactly which string is produced.
        /// </summary>
        public const string IDS_L_NotAvailable = "IDS_L_NotAvailable";
        /// <summary>
        /// The value keeps the identifier's spelling "Implmented", so a search for "Implemented"
        /// will not find it.
        /// </summary>
        public const string IDS_L_NotImplmented = "IDS_L_NotImplmented";

        public const string IDS_L_ProjectReload = "IDS_L_ProjectReload";
        public const string IDS_L_AutoGeneration = "IDS_L_AutoGeneration";
        public const string IDS_L_Device = "IDS_L_Device";

        /// <summary>
        /// An identifier cannot begin with a digit, but here the digits follow the IDS_ prefix, so
        /// the name is legal. The underscore between 0 and 10 is part of the value, which makes the
        /// string "IDS_0_10VOperation" and not "IDS_010VOperation".
        /// </summary>
        public const string IDS_0_10VOperation = "IDS_0_10VOperation";
        public const string IDS_0_10VOutputSelectable = "IDS_0_10VOutputSelectable";

        /// <summary>
        /// IDS_50Hz and IDS_60Hz differ only in the number. A value built as "IDS_" + 60 + "Hz"
        /// equals IDS_60Hz, and 50 gives IDS_50Hz. Any other number gives a string that neither
        /// constant holds.
        /// </summary>
        public const string IDS_50Hz = "IDS_50Hz";
        public const string IDS_60Hz = "IDS_60Hz";
        public const string IDS_Abort = "IDS_Abort";
        public const string IDS_About = "IDS_About";
        public const string IDS_AbsoluteTime = "IDS_AbsoluteTime";
        public const string IDS_AccessRights = "IDS_AccessRights";
        public const string IDS_AcSupplyPossible = "IDS_AcSupplyPossible";
        public const string IDS_Action = "IDS_Action";
        public const string IDS_ActionMapping = "IDS_ActionMapping";
        public const string IDS_ActionNotSelected = "IDS_ActionNotSelected";
        public const string IDS_ActionUnknown = "IDS_ActionUnknown";
        public const string IDS_ActionValid = "IDS_ActionValid";
        public const string IDS_Active = "IDS_Active";
        public const string IDS_ActualAccessLevel = "IDS_ActualAccessLevel";
        public const string IDS_ActualLevel = "IDS_ActualLevel";
        public const string IDS_ActualLevelOfGearIsUsedForScene = "IDS_ActualLevelOfGearIsUsedForScene";
        public const string IDS_Add = "IDS_Add";
        /// <summary>
        /// IDS_Add and IDS_Add2 are distinct strings. The unnumbered form comes first and the
        /// numbering starts at 2. The same shape recurs in IDS_Copy, IDS_Copy2 and IDS_Copy3, in
        /// IDS_Delete and IDS_Delete2, and in IDS_DaliError and IDS_DaliError2.
        /// </summary>
        public const string IDS_Add2 = "IDS_Add2";
        public const string IDS_Added = "IDS_Added";
        public const string IDS_AdditionalInformations = "IDS_AdditionalInformations";
        public const string IDS_Address = "IDS_Address";
        public const string IDS_Addresses = "IDS_Addresses";
        public const string IDS_Addressing = "IDS_Addressing";
        public const string IDS_AddressType = "IDS_AddressType";
        public const string IDS_AddUnit = "IDS_AddUnit";
        /// <summary>
        /// Three related runs follow: IDS_AdjRegState_ with five entries, IDS_AdjRegStateGeometry_
        /// with eight and IDS_AdjRegStateLightlevel_ with two. A prefix search for
        /// "IDS_AdjRegState_", with its trailing underscore, returns only the first run, because
        /// the other two have more letters before their underscore.
        /// </summary>
        public const string IDS_AdjRegState_BallastLampFailure = "IDS_AdjRegState_BallastLampFailure";
        public const string IDS_AdjRegState_ChangeBallasts = "IDS_AdjRegState_ChangeBallasts";
        public const string IDS_AdjRegState_ReadBallastLevel = "IDS_AdjRegState_ReadBallastLevel";
        public const string IDS_AdjRegState_RestoreBallasts = "IDS_AdjRegState_RestoreBallasts";
        public const string IDS_AdjRegState_ScanBallasts = "IDS_AdjRegState_ScanBallasts";
        public const string IDS_AdjRegStateGeometry_GotoMaxAndWait = "IDS_AdjRegStateGeometry_GotoMaxAndWait";
        public const string IDS_AdjRegStateGeometry_Hint = "IDS_AdjRegStateGeometry_Hint";
        public const string IDS_AdjRegStateGeometry_NoAdditionalLight = "IDS_AdjRegStateGeometry_NoAdditionalLight";
        public const string IDS_AdjRegStateGeometry_PositionIlluminanceMeter = "IDS_AdjRegStateGeometry_PositionIlluminanceMeter";
        public const string IDS_AdjRegStateGeometry_SensorOverload = "IDS_AdjRegStateGeometry_SensorOverload";
        public const string IDS_AdjRegStateGeometry_SetValue = "IDS_AdjRegStateGeometry_SetValue";
        public const string IDS_AdjRegStateGeometry_SwitchOffAndWait = "IDS_AdjRegStateGeometry_SwitchOffAndWait";
        public const string IDS_AdjRegStateGeometry_Wait = "IDS_AdjRegStateGeometry_Wait";
        /// <summary>
        /// "Lightlevel" has a lower-case second l here and in IDS_LightlevelAdditionalLight, unlike
        /// IDS_LightLevel and most other entries. A case-sensitive search for "LightLevel" skips
        /// all three of these.
        /// </summary>
        public const string IDS_AdjRegStateLightlevel_GotoMinAndWait = "IDS_AdjRegStateLightlevel_GotoMinAndWait";
        public const string IDS_AdjRegStateLightlevel_GotoReferenceValue = "IDS_AdjRegStateLightlevel_GotoReferenceValue";
        public const string IDS_AdjustableEmergencyLevel = "IDS_AdjustableEmergencyLevel";
        public const string IDS_AdjustRegulation = "IDS_AdjustRegulation";
        public const string IDS_All = "IDS_All";
        public const string IDS_AllValues = "IDS_AllValues";
        public const string IDS_Ambiguous = "IDS_Ambiguous";
        /// <summary>
        /// IDS_AmModeActive and IDS_AmModeIsPossible use the same two endings as IDS_PwmModeActive
        /// and IDS_PwmModeIsPossible further down. Only the leading letters differ, so swapping
        /// "Am" for "Pwm" in a value gives its partner.
        /// </summary>
        public const string IDS_AmModeActive = "IDS_AmModeActive";
        public const string IDS_AmModeIsPossible = "IDS_AmModeIsPossible";
        public const string IDS_Amount = "IDS_Amount";
        public const string IDS_AmountPirFunctions = "IDS_AmountPirFunctions";
        public const string IDS_AmountRegulations = "IDS_AmountRegulations";
        public const string IDS_ApplicationExtendedControlCommands = "IDS_ApplicationExtendedControlCommands";
        public const string IDS_ArcPowerAtRequestedValue = "IDS_ArcPowerAtRequestedValue";
        public const string IDS_Assigned = "IDS_Assigned";
        public const string IDS_AtLeastAvailableDevices = "IDS_AtLeastAvailableDevices";
        public const string IDS_AtLeastNotAddressedDevices = "IDS_AtLeastNotAddressedDevices";
        public const string IDS_Attention = "IDS_Attention";
        public const string IDS_Automatic = "IDS_Automatic";
        public const string IDS_AutoTestCapability = "IDS_AutoTestCapability";
        public const string IDS_AvailableDevices = "IDS_AvailableDevices";
        public const string IDS_Average = "IDS_Average";
        /// <summary>
        /// IDS_backLevel starts with a lower-case letter after the prefix, as do IDS_blinkStart,
        /// IDS_blinkStop, IDS_blinkValueNew, IDS_changeBlinkingParam and
        /// IDS_changeBlinkingSelection. The list places them among capitalised neighbours as if
        /// case did not count, but the compiler does count it: writing IDS_BackLevel names an
        /// undeclared member and fails to compile.
        /// </summary>
        public const string IDS_backLevel = "IDS_backLevel";
        public const string IDS_Backward = "IDS_Backward";
        /// <summary>
        /// The Ballast entries line up with the Coupler entries further down. AssignName, Missing,
        /// Remove, the plural, Named and NotNamed appear under both words, for example
        /// IDS_BallastsNamed and IDS_CouplersNamed. The same holds for IDS_FoundBallast and
        /// IDS_FoundCoupler, and for IDS_SearchBallasts and IDS_SearchCouplers. Changing a value in
        /// one set leaves the other set untouched.
        /// </summary>
        public const string IDS_Ballast = "IDS_Ballast";
        public const string IDS_BallastAssignName = "IDS_BallastAssignName";
        public const string IDS_BallastBroken = "IDS_BallastBroken";
        public const string IDS_BallastInvalidState = "IDS_BallastInvalidState";
        public const string IDS_BallastLevelNotRead = "IDS_BallastLevelNotRead";
        public const string IDS_BallastMissing = "IDS_BallastMissing";
        public const string IDS_BallastNoAnswer = "IDS_BallastNoAnswer";
        public const string IDS_BallastNotInFunction = "IDS_BallastNotInFunction";
        public const string IDS_BallastRemove = "IDS_BallastRemove";
        public const string IDS_Ballasts = "IDS_Ballasts";
        public const string IDS_BallastsDimmableNotInFunction = "IDS_BallastsDimmableNotInFunction";
        public const string IDS_BallastSelected = "IDS_BallastSelected";
        public const string IDS_BallastsNamed = "IDS_BallastsNamed";
        public const string IDS_BallastsNotInFunction = "IDS_BallastsNotInFunction";
        public const string IDS_BallastsNotNamed = "IDS_BallastsNotNamed";
        public const string IDS_BatteryCharge = "IDS_BatteryCharge";
        public const string IDS_BatteryDurationFailure = "IDS_BatteryDurationFailure";
        public const string IDS_BatteryFailure = "IDS_BatteryFailure";
        public const string IDS_BatteryFullyCharged = "IDS_BatteryFullyCharged";
        public const string IDS_Blink = "IDS_Blink";
        public const string IDS_Blinking = "IDS_Blinking";
        public const string IDS_BlinkingChain = "IDS_BlinkingChain";
        public const string IDS_BlinkInterval = "IDS_BlinkInterval";
        public const string IDS_blinkStart = "IDS_blinkStart";
        public const string IDS_blinkStop = "IDS_blinkStop";
        public const string IDS_blinkValueNew = "IDS_blinkValueNew";
        public const string IDS_Brightness = "IDS_Brightness";
        public const string IDS_Browse = "IDS_Browse";
        public const string IDS_Button = "IDS_Button";
        /// <summary>
        /// These three share the ButtonPress stem, but IDS_ButtonAllPressSucceeded puts All between
        /// Button and Press, so a search for "ButtonPress" misses it. IDS_ResetPressSucceeded
        /// further down ends the same way.
        /// </summary>
        public const string IDS_ButtonAllPressSucceeded = "IDS_ButtonAllPressSucceeded";
        public const string IDS_ButtonPressFailed = "IDS_ButtonPressFailed";
        public const string IDS_ButtonPressSucceeded = "IDS_ButtonPressSucceeded";
        public const string IDS_Buttons = "IDS_Buttons";
        public const string IDS_Buzzer = "IDS_Buzzer";
        public const string IDS_CalculateStartLevel = "IDS_CalculateStartLevel";
        public const string IDS_Cancel = "IDS_Cancel";
        public const string IDS_CannotBeRead = "IDS_CannotBeRead";
        public const string IDS_Category = "IDS_Category";
        public const string IDS_changeBlinkingParam = "IDS_changeBlinkingParam";
        public const string IDS_changeBlinkingSelection = "IDS_changeBlinkingSelection";
        public const string IDS_Channel = "IDS_Channel";
        public const string IDS_Channels = "IDS_Channels";
        public const string IDS_Check = "IDS_Check";
        /// <summary>
        /// IDS_CheckConfiguration has three result forms: Canceled, Error and Ok. "Ok" is in mixed
        /// case here, while IDS_OK further down is all capitals, so the two strings differ.
        /// "Canceled" has one l, as in IDS_SearchCanceled and IDS_UploadCanceled.
        /// </summary>
        public const string IDS_CheckConfiguration = "IDS_CheckConfiguration";
        public const string IDS_CheckConfigurationCanceled = "IDS_CheckConfigurationCanceled";
        public const string IDS_CheckConfigurationError = "IDS_CheckConfigurationError";
        public const string IDS_CheckConfigurationOk = "IDS_CheckConfigurationOk";
        public const string IDS_CheckLampFailure = "IDS_CheckLampFailure";
        public const string IDS_ChecksumOk = "IDS_ChecksumOk";
        public const string IDS_CircuitFailure = "IDS_CircuitFailure";
        public const string IDS_ClearOutput = "IDS_ClearOutput";
        public const string IDS_Closed = "IDS_Closed";
        public const string IDS_CloseProject = "IDS_CloseProject";
        /// <summary>
        /// IDS_ColorControl writes "Color", while IDS_ColourTemperature, the Ecg colour entries and
        /// IDS_PropertyColourTemperatureDontChange write "Colour". Both spellings are fixed in
        /// their values, so each id has to be used exactly as spelled.
        /// </summary>
        public const string IDS_ColorControl = "IDS_ColorControl";
        public const string IDS_ColourTemperature = "IDS_ColourTemperature";
        public const string IDS_Command = "IDS_Command";
        public const string IDS_Comment = "IDS_Comment";
        public const string IDS_Communication = "IDS_Communication";
        public const string IDS_CommunicationAlreadyInOperation = "IDS_CommunicationAlreadyInOperation";
        public const string IDS_CompareChecksum = "IDS_CompareChecksum";
        public const string IDS_CompareDaliInstallation = "IDS_CompareDaliInstallation";
        public const string IDS_Compile = "IDS_Compile";
        public const string IDS_CompileError = "IDS_CompileError";
        public const string IDS_Computer = "IDS_Computer";
        public const string IDS_ComputerName = "IDS_ComputerName";
        public const string IDS_Condition = "IDS_Condition";
        public const string IDS_Conditions = "IDS_Conditions";
        public const string IDS_Configuration = "IDS_Configuration";
        public const string IDS_ConfigurationData = "IDS_ConfigurationData";
        public const string IDS_ConfigurationGroup = "IDS_ConfigurationGroup";
        public const string IDS_ConfigurationId = "IDS_ConfigurationId";
        public const string IDS_ConfigurationReport = "IDS_ConfigurationReport";
        public const string IDS_ConfigurationTooComplex = "IDS_ConfigurationTooComplex";
        public const string IDS_Confirmation = "IDS_Confirmation";
        public const string IDS_Connect = "IDS_Connect";
        public const string IDS_ConnectToDevice = "IDS_ConnectToDevice";
        public const string IDS_ConnectToLanDevice = "IDS_ConnectToLanDevice";
        public const string IDS_ContactService = "IDS_ContactService";
        public const string IDS_Continue = "IDS_Continue";
        public const string IDS_ContinueBlinkingChain = "IDS_ContinueBlinkingChain";
        public const string IDS_ControlGearFailure = "IDS_ControlGearFailure";
        public const string IDS_ControlGearReadyToCommunicate = "IDS_ControlGearReadyToCommunicate";
        /// <summary>
        /// Four entries have the IDS_ControlGearSelectionInfo_ prefix: AllDevices,
        /// AllDevicesAnyGroup, NoInfo and NoSelection. A prefix test with the full AllDevices value
        /// matches two of them, because AllDevicesAnyGroup starts with the same text. An exact
        /// comparison keeps them apart.
        /// </summary>
        public const string IDS_ControlGearSelectionInfo_AllDevices = "IDS_ControlGearSelectionInfo_AllDevices";
        public const string IDS_ControlGearSelectionInfo_AllDevicesAnyGroup = "IDS_ControlGearSelectionInfo_AllDevicesAnyGroup";
        public const string IDS_ControlGearSelectionInfo_NoInfo = "IDS_ControlGearSelectionInfo_NoInfo";
        public const string IDS_ControlGearSelectionInfo_NoSelection = "IDS_ControlGearSelectionInfo_NoSelection";
        public const string IDS_Controller = "IDS_Controller";
        public const string IDS_ControllerCommunicationError = "IDS_ControllerCommunicationError";
        public const string IDS_ControllerDateTime = "IDS_ControllerDateTime";
        public const string IDS_ControllerResource = "IDS_ControllerResource";
        public const string IDS_ControllerRestart = "IDS_ControllerRestart";
        public const string IDS_ControllerStop = "IDS_ControllerStop";
        public const string IDS_Converter = "IDS_Converter";
        public const string IDS_ConverterFeatures = "IDS_ConverterFeatures";
        public const string IDS_ConverterStatus = "IDS_ConverterStatus";
        public const string IDS_ConverterThermalLoad_OverloadTimeCanBeQueried = "IDS_ConverterThermalLoad_OverloadTimeCanBeQueried";
        /// <summary>
        /// A StartsWith check on "IDS_Copy" matches IDS_Copy, IDS_Copy2, IDS_Copy3 and also
        /// IDS_Copyright. Only an exact comparison picks out a single one.
        /// </summary>
        public const string IDS_Copy = "IDS_Copy";
        public const string IDS_Copy2 = "IDS_Copy2";
        public const string IDS_Copy3 = "IDS_Copy3";
        public const string IDS_Copyright = "IDS_Copyright";
        public const string IDS_Coupler = "IDS_Coupler";
        public const string IDS_CouplerAssignName = "IDS_CouplerAssignName";
        public const string IDS_CouplerMissing = "IDS_CouplerMissing";
        public const string IDS_CouplerOnlyOneFunction = "IDS_CouplerOnlyOneFunction";
        public const string IDS_CouplerRemove = "IDS_CouplerRemove";
        public const string IDS_Couplers = "IDS_Couplers";
        public const string IDS_CouplerSignal = "IDS_CouplerSignal";
        public const string IDS_CouplersNamed = "IDS_CouplersNamed";
        public const string IDS_CouplersNotNamed = "IDS_CouplersNotNamed";
        public const string IDS_Create = "IDS_Create";
        public const string IDS_Created = "IDS_Created";
        public const string IDS_CreatedBy = "IDS_CreatedBy";
        public const string IDS_CreateDiagnoseFile = "IDS_CreateDiagnoseFile";
        public const string IDS_CreateNewProjectFromDaliInstallation = "IDS_CreateNewProjectFromDaliInstallation";
        public const string IDS_CreateProject = "IDS_CreateProject";
        public const string IDS_CreateUpdateFile = "IDS_CreateUpdateFile";
        public const string IDS_CSV = "IDS_CSV";
        public const string IDS_Current = "IDS_Current";
        public const string IDS_CurrentConsumption = "IDS_CurrentConsumption";
        public const string IDS_CurrentFeatureLevel = "IDS_CurrentFeatureLevel";
        public const string IDS_CurrentProtector = "IDS_CurrentProtector";
        public const string IDS_CurrentProtectorActive = "IDS_CurrentProtectorActive";
        public const string IDS_CurrentProtectorIsImplementedAndCanBeQueried = "IDS_CurrentProtectorIsImplementedAndCanBeQueried";
        public const string IDS_CurrentUnit = "IDS_CurrentUnit";
        /// <summary>
        /// These four use upper-case DALI, while most neighbours such as IDS_DaliError and
        /// IDS_DaliLine write Dali, and IDS_MultipleDALIController uses capitals again. A
        /// case-sensitive search for "Dali" skips these four, and one for "DALI" skips the others.
        /// </summary>
        public const string IDS_DALI_Voltage_External = "IDS_DALI_Voltage_External";
        public const string IDS_DALI_Voltage_InternalHi = "IDS_DALI_Voltage_InternalHi";
        public const string IDS_DALI_Voltage_InternalLo = "IDS_DALI_Voltage_InternalLo";
        public const string IDS_DALI_Voltage_No = "IDS_DALI_Voltage_No";
        public const string IDS_DaliError = "IDS_DaliError";
        public const string IDS_DaliError2 = "IDS_DaliError2";
        public const string IDS_DaliGroup = "IDS_DaliGroup";
        public const string IDS_DaliLine = "IDS_DaliLine";
        public const string IDS_DaliLineFailure = "IDS_DaliLineFailure";
        public const string IDS_DaliProGlassTouch12T = "IDS_DaliProGlassTouch12T";
        public const string IDS_DaliProGlassTouch6T = "IDS_DaliProGlassTouch6T";
        public const string IDS_DaliProGlassTouch6TR = "IDS_DaliProGlassTouch6TR";
        public const string IDS_DaliProPushButtonCoupler = "IDS_DaliProPushButtonCoupler";
        public const string IDS_DaliProSensorCoupler = "IDS_DaliProSensorCoupler";
        public const string IDS_DaliProTouchPanel = "IDS_DaliProTouchPanel";
        public const string IDS_DaliResourcesUsed = "IDS_DaliResourcesUsed";
        public const string IDS_DaliScene = "IDS_DaliScene";
        public const string IDS_DaliScenes = "IDS_DaliScenes";
        public const string IDS_DaliVersion = "IDS_DaliVersion";
        public const string IDS_Data = "IDS_Data";
        public const string IDS_DataChanged = "IDS_DataChanged";
        public const string IDS_DataRead = "IDS_DataRead";
        /// <summary>
        /// IDS_Date and the five IDS_DateTime entries are six separate strings.
        /// IDS_ControllerDateTime earlier holds the same words as IDS_DateTimeController in the
        /// other order, so the two values are not interchangeable.
        /// </summary>
        public const string IDS_Date = "IDS_Date";
        public const string IDS_DateTimeAutomatic = "IDS_DateTimeAutomatic";
        public const string IDS_DateTimeController = "IDS_DateTimeController";
        public const string IDS_DateTimeCurrent = "IDS_DateTimeCurrent";
        public const string IDS_DateTimeManual = "IDS_DateTimeManual";
        public const string IDS_DateTimePC = "IDS_DateTimePC";
        public const string IDS_DaylightSavingTime = "IDS_DaylightSavingTime";
        public const string IDS_Days = "IDS_Days";
        public const string IDS_DaysOfWeek = "IDS_DaysOfWeek";
        public const string IDS_DcSupplyPossible = "IDS_DcSupplyPossible";
        public const string IDS_DefaultValue = "IDS_DefaultValue";
        public const string IDS_Delete = "IDS_Delete";
        public const string IDS_Delete2 = "IDS_Delete2";
        public const string IDS_DeleteAll = "IDS_DeleteAll";
        public const string IDS_Description = "IDS_Description";
        /// <summary>
        /// The Description entries pair by name with action ids elsewhere:
        /// IDS_DescriptionRequestAllValues with IDS_RequestAllValues, and IDS_DescriptionReset with
        /// IDS_Reset. Each description has its own value, so renaming an action id leaves its
        /// description id as it is.
        /// </summary>
        public const string IDS_DescriptionExecuteScene = "IDS_DescriptionExecuteScene";
        public const string IDS_DescriptionRequestAllValues = "IDS_DescriptionRequestAllValues";
        public const string IDS_DescriptionRequestValue = "IDS_DescriptionRequestValue";
        public const string IDS_DescriptionReset = "IDS_DescriptionReset";
        public const string IDS_DescriptionSendAllValues = "IDS_DescriptionSendAllValues";
        public const string IDS_DescriptionSendValue = "IDS_DescriptionSendValue";
        public const string IDS_DescriptionSwitchMask2MaxValue = "IDS_DescriptionSwitchMask2MaxValue";
        public const string IDS_DetectedDifferences = "IDS_DetectedDifferences";
        public const string IDS_DetectionOfLoadDecreaseCanBeQueried = "IDS_DetectionOfLoadDecreaseCanBeQueried";
        public const string IDS_DetectionOfLoadIncreaseCanBeQueried = "IDS_DetectionOfLoadIncreaseCanBeQueried";
        public const string IDS_DetectionOfOutputFaultSupported = "IDS_DetectionOfOutputFaultSupported";
        public const string IDS_DeveloperWindow = "IDS_DeveloperWindow";
        /// <summary>
        /// IDS_Device_Count has an underscore between its words, unlike IDS_DeviceIndex and
        /// IDS_DeviceType beside it. The value keeps that underscore, so "IDS_DeviceCount" would be
        /// a different string.
        /// </summary>
        public const string IDS_Device_Count = "IDS_Device_Count";
        public const string IDS_DeviceIndex = "IDS_DeviceIndex";
        public const string IDS_Devices = "IDS_Devices";
        public const string IDS_DeviceType = "IDS_DeviceType";
        public const string IDS_Diagnose = "IDS_Diagnose";
        public const string IDS_DiagnoseAddCurrentProject = "IDS_DiagnoseAddCurrentProject";
        public const string IDS_DiagnoseFilePath = "IDS_DiagnoseFilePath";
        public const string IDS_DiagnoseFileWritten = "IDS_DiagnoseFileWritten";
        public const string IDS_DiagnoseInfo = "IDS_DiagnoseInfo";
        /// <summary>
        /// The five IDS_DiagnoseStep entries are listed alphabetically: AddFiles, CleanUp,
        /// CloseZip, CollectSystemInfo, CreateZip. Their order here therefore says nothing about
        /// the order in which any steps run.
        /// </summary>
        public const string IDS_DiagnoseStepAddFiles = "IDS_DiagnoseStepAddFiles";
        public const string IDS_DiagnoseStepCleanUp = "IDS_DiagnoseStepCleanUp";
        public const string IDS_DiagnoseStepCloseZip = "IDS_DiagnoseStepCloseZip";
        public const string IDS_DiagnoseStepCollectSystemInfo = "IDS_DiagnoseStepCollectSystemInfo";
        public const string IDS_DiagnoseStepCreateZip = "IDS_DiagnoseStepCreateZip";
        public const string IDS_Difference = "IDS_Difference";
        public const string IDS_Different = "IDS_Different";
        /// <summary>
        /// The IDS_DimmUp and IDS_DimmDown entries, with their StepSingle and combined forms, all
        /// write "Dimm". A StartsWith check on "IDS_DimmUp" returns three entries: IDS_DimmUp,
        /// IDS_DimmUpAndDown and IDS_DimmUpStepSingle. An exact comparison is needed to select just
        /// one.
        /// </summary>
        public const string IDS_DimmDown = "IDS_DimmDown";
        public const string IDS_DimmDownStepSingle = "IDS_DimmDownStepSingle";
        public const string IDS_DimmerTemperature = "IDS_DimmerTemperature";
        public const string IDS_DimmingMethod = "IDS_DimmingMethod";
        public const string IDS_DimmingSpeed = "IDS_DimmingSpeed";
        public const string IDS_DimmingSpeedUnit = "IDS_DimmingSpeedUnit";
        public const string IDS_DimmUp = "IDS_DimmUp";
        public const string IDS_DimmUpAndDown = "IDS_DimmUpAndDown";
        public const string IDS_DimmUpStepSingle = "IDS_DimmUpStepSingle";
        public const string IDS_Directories = "IDS_Directories";
        public const string IDS_Directory = "IDS_Directory";
        public const string IDS_DisableCurrentProtector = "IDS_DisableCurrentProtector";
        public const string IDS_Disabled = "IDS_Disabled";
        public const string IDS_DischargeLamp = "IDS_DischargeLamp";
        public const string IDS_Disconnect = "IDS_Disconnect";
        public const string IDS_DisconnectFromDevice = "IDS_DisconnectFromDevice";
        public const string IDS_Domain = "IDS_Domain";
        public const string IDS_DoNotUnplug = "IDS_DoNotUnplug";
        public const string IDS_DontAskAgain = "IDS_DontAskAgain";
        public const string IDS_Down = "IDS_Down";
        public const string IDS_Download = "IDS_Download";
        /// <summary>
        /// The four IDS_DownSwitch entries mirror the four IDS_UpSwitch entries further down. Each
        /// Threshold name starts with its plain name, so a StartsWith check on "IDS_DownSwitchOff"
        /// returns two entries: the plain one and its Threshold form.
        /// </summary>
        public const string IDS_DownSwitchOff = "IDS_DownSwitchOff";
        public const string IDS_DownSwitchOffThreshold = "IDS_DownSwitchOffThreshold";
        public const string IDS_DownSwitchOn = "IDS_DownSwitchOn";
        public const string IDS_DownSwitchOnThreshold = "IDS_DownSwitchOnThreshold";
        public const string IDS_DoYouReallyWantToReset = "IDS_DoYouReallyWantToReset";
        public const string IDS_DoYouReallyWantToSetAllValues = "IDS_DoYouReallyWantToSetAllValues";
        /// <summary>
        /// The DurationTest set has eight entries and the FunctionTest set further down has seven.
        /// Both share the endings DoneAndResultValid, Failed, Interval, IsInProgress,
        /// MaxDelayExceeded and RequestPending, and only the DurationTest set has a Result entry.
        /// Swapping Duration for Function in a value gives its partner for each shared ending.
        /// </summary>
        public const string IDS_DurationTest = "IDS_DurationTest";
        public const string IDS_DurationTestDoneAndResultValid = "IDS_DurationTestDoneAndResultValid";
        public const string IDS_DurationTestFailed = "IDS_DurationTestFailed";
        public const string IDS_DurationTestInterval = "IDS_DurationTestInterval";
        public const string IDS_DurationTestIsInProgress = "IDS_DurationTestIsInProgress";
        public const string IDS_DurationTestMaxDelayExceeded = "IDS_DurationTestMaxDelayExceeded";
        public const string IDS_DurationTestRequestPending = "IDS_DurationTestRequestPending";
        public const string IDS_DurationTestResult = "IDS_DurationTestResult";

        /// <summary>
        /// The IDS_E_ run holds twenty-four entries, down to IDS_E_Timeout. Several share their
        /// ending with an unprefixed id, such as IDS_E_LampFailure with IDS_LampFailure and
        /// IDS_E_ControllerStop with IDS_ControllerStop. The prefix makes each pair two distinct
        /// values.
        /// </summary>
        public const string IDS_E_ActionOnlyOneRegulation = "IDS_E_ActionOnlyOneRegulation";
        public const string IDS_E_ControllerStop = "IDS_E_ControllerStop";
        public const string IDS_E_DeviceNotDimmable = "IDS_E_DeviceNotDimmable";
        public const string IDS_E_DirectoryDoesNotExist = "IDS_E_DirectoryDoesNotExist";
        public const string IDS_E_DiskInvalidSize = "IDS_E_DiskInvalidSize";
        public const string IDS_E_DiskInvalidType = "IDS_E_DiskInvalidType";
        public const string IDS_E_DiskVersionNewer = "IDS_E_DiskVersionNewer";
        public const string IDS_E_FileNotExist = "IDS_E_FileNotExist";
        public const string IDS_E_FileRead = "IDS_E_FileRead";
        public const string IDS_E_FileWrite = "IDS_E_FileWrite";
        public const string IDS_E_FunctionOnlyOneRegulation = "IDS_E_FunctionOnlyOneRegulation";
        public const string IDS_E_HotkeyAlreadyUsed = "IDS_E_HotkeyAlreadyUsed";
        public const string IDS_E_HotkeyUnknown = "IDS_E_HotkeyUnknown";
        public const string IDS_E_InvalidFirmwareVersion = "IDS_E_InvalidFirmwareVersion";
        public const string IDS_E_InvalidValue = "IDS_E_InvalidValue";
        public const string IDS_E_LampFailure = "IDS_E_LampFailure";
        public const string IDS_E_NotAllDevicesFound = "IDS_E_NotAllDevicesFound";
        public const string IDS_E_NotValidUpdateFile = "IDS_E_NotValidUpdateFile";
        public const string IDS_E_PasswordChange = "IDS_E_PasswordChange";
        public const string IDS_E_PasswordSet = "IDS_E_PasswordSet";
        public const string IDS_E_PirActionTimeMin = "IDS_E_PirActionTimeMin";
        public const string IDS_E_ReceiveError = "IDS_E_ReceiveError";
        public const string IDS_E_StartingProcess = "IDS_E_StartingProcess";
        public const string IDS_E_Timeout = "IDS_E_Timeout";
        /// <summary>
        /// IDS_EBusDaliGateway ends in "Gateway". IDS_SyrovioEBusDaliGateWay further down writes
        /// "GateWay" with a capital W. Each spelling has to be used exactly as declared.
        /// </summary>
        public const string IDS_EBusDaliGateway = "IDS_EBusDaliGateway";
        /// <summary>
        /// Like the entry above it, this one writes "Gateway" and then appends Display. A
        /// StartsWith test on the value of IDS_EBusDaliGateway therefore also matches this entry.
        /// </summary>
        public const string IDS_EBusDaliGatewayDisplay = "IDS_EBusDaliGatewayDisplay";
        /// <summary>
        /// IDS_ECG is in capitals, the entries below write Ecg, and IDS_Panel_ECG is in capitals
        /// again. Each singular Ecg entry here has a plural Ecgs twin, for example IDS_EcgSwitch
        /// and IDS_EcgsSwitch, and the twins differ by that single s.
        /// </summary>
        public const string IDS_ECG = "IDS_ECG";
        public const string IDS_EcgColour = "IDS_EcgColour";
        public const string IDS_EcgMixColourTemperature = "IDS_EcgMixColourTemperature";
        public const string IDS_EcgsColour = "IDS_EcgsColour";
        public const string IDS_EcgsMixColourTemperature = "IDS_EcgsMixColourTemperature";
        public const string IDS_EcgsStandard = "IDS_EcgsStandard";
        public const string IDS_EcgsSwitch = "IDS_EcgsSwitch";
        public const string IDS_EcgStandard = "IDS_EcgStandard";
        public const string IDS_EcgSwitch = "IDS_EcgSwitch";
        public const string IDS_Element = "IDS_Element";
        public const string IDS_EmergencyLampFailure = "IDS_EmergencyLampFailure";
        public const string IDS_EmergencyLevel = "IDS_EmergencyLevel";
        public const string IDS_EmergencyLevels = "IDS_EmergencyLevels";
        public const string IDS_EmergencyLight = "IDS_EmergencyLight";
        public const string IDS_EmergencyMaxLevel = "IDS_EmergencyMaxLevel";
        public const string IDS_EmergencyMinLevel = "IDS_EmergencyMinLevel";
        public const string IDS_EmergencyMode = "IDS_EmergencyMode";
        public const string IDS_EmergencyModeActive = "IDS_EmergencyModeActive";
        public const string IDS_EmergencyStatus = "IDS_EmergencyStatus";
        public const string IDS_Enable = "IDS_Enable";
        public const string IDS_EnableCurrentProtector = "IDS_EnableCurrentProtector";
        public const string IDS_Encoder = "IDS_Encoder";
        public const string IDS_Encoders = "IDS_Encoders";
        public const string IDS_Endless = "IDS_Endless";
        public const string IDS_EnterNewName = "IDS_EnterNewName";
        public const string IDS_Entry = "IDS_Entry";
        public const string IDS_Error = "IDS_Error";
        public const string IDS_ErrorDetectionInHoldOff = "IDS_ErrorDetectionInHoldOff";
        public const string IDS_ErrorHoldOffTime = "IDS_ErrorHoldOffTime";
        /// <summary>
        /// IDS_EULA is all capitals after the prefix, while IDS_EulaFileName mixes case. "IDS_EULA"
        /// + "FileName" therefore does not equal the value of IDS_EulaFileName.
        /// </summary>
        public const string IDS_EULA = "IDS_EULA";
        public const string IDS_EulaFileName = "IDS_EulaFileName";
        public const string IDS_Event = "IDS_Event";
        public const string IDS_EventClose = "IDS_EventClose";
        public const string IDS_EventDoublePress = "IDS_EventDoublePress";
        public const string IDS_EventLampFailureAnyDetected = "IDS_EventLampFailureAnyDetected";
        public const string IDS_EventLampFailureLast_Disappeared = "IDS_EventLampFailureLast_Disappeared";
        /// <summary>
        /// These eight entries cover port letters A to D, each with a _Detected and a _Disappeared
        /// form. Port C with the detected case gives "IDS_EventLampFailurePortC_Detected".
        /// IDS_EventLampFailureAnyDetected above has no underscore before Detected, while
        /// IDS_EventLampFailureLast_Disappeared does, so those two follow different shapes.
        /// </summary>
        public const string IDS_EventLampFailurePortA_Detected = "IDS_EventLampFailurePortA_Detected";
        public const string IDS_EventLampFailurePortA_Disappeared = "IDS_EventLampFailurePortA_Disappeared";
        public const string IDS_EventLampFailurePortB_Detected = "IDS_EventLampFailurePortB_Detected";
        public const string IDS_EventLampFailurePortB_Disappeared = "IDS_EventLampFailurePortB_Disappeared";
        public const string IDS_EventLampFailurePortC_Detected = "IDS_EventLampFailurePortC_Detected";
        public const string IDS_EventLampFailurePortC_Disappeared = "IDS_EventLampFailurePortC_Disappeared";
        public const string IDS_EventLampFailurePortD_Detected = "IDS_EventLampFailurePortD_Detected";
        public const string IDS_EventLampFailurePortD_Disappeared = "IDS_EventLampFailurePortD_Disappeared";
        public const string IDS_EventLeftLongPress = "IDS_EventLeftLongPress";
        public const string IDS_EventLightLevel = "IDS_EventLightLevel";
        /// <summary>
        /// Appending a boolean's text gives these two values. "IDS_EventLogic_" + true.ToString()
        /// yields "IDS_EventLogic_True", because .NET renders a bool as "True" or "False", which
        /// matches the casing here.
        /// </summary>
        public const string IDS_EventLogic_False = "IDS_EventLogic_False";
        public const string IDS_EventLogic_True = "IDS_EventLogic_True";
        public const string IDS_EventLongPress = "IDS_EventLongPress";
        public const string IDS_EventMovement = "IDS_EventMovement";
        public const string IDS_EventOpen = "IDS_EventOpen";
        public const string IDS_EventRightLongPress = "IDS_EventRightLongPress";
        public const string IDS_Events = "IDS_Events";
        /// <summary>
        /// IDS_EventShortPress is a prefix of IDS_EventShortPressDown and IDS_EventShortPressUp, so
        /// only an exact comparison separates the three. IDS_EventLeftLongPress and
        /// IDS_EventRightLongPress put the side in front of LongPress, so none of the three
        /// long-press entries is a prefix of another.
        /// </summary>
        public const string IDS_EventShortPress = "IDS_EventShortPress";
        public const string IDS_EventShortPressDown = "IDS_EventShortPressDown";
        public const string IDS_EventShortPressUp = "IDS_EventShortPressUp";
        public const string IDS_EventTime = "IDS_EventTime";
        public const string IDS_EventTimer = "IDS_EventTimer";
        public const string IDS_EventUnknown = "IDS_EventUnknown";
        public const string IDS_EventValue = "IDS_EventValue";

        public const string IDS_ExceptionOccurred = "IDS_ExceptionOccurred";
        public const string IDS_Exit = "IDS_Exit";
        public const string IDS_Expert = "IDS_Expert";
        public const string IDS_ExploreDiagnoseFilePath = "IDS_ExploreDiagnoseFilePath";
        public const string IDS_ExtendedEmergencyModeActive = "IDS_ExtendedEmergencyModeActive";
        public const string IDS_ExtendedSerialNumber = "IDS_ExtendedSerialNumber";
        public const string IDS_ExtendedSettings = "IDS_ExtendedSettings";
        public const string IDS_ExtendedVersionNumber = "IDS_ExtendedVersionNumber";
        /// <summary>
        /// IDS_FadeTime is followed by IDS_FadeTime0, IDS_FadeTime1 and IDS_FadeTime2, and the same
        /// 0 to 2 suffixes appear on IDS_HoldTime and IDS_LightLevel. Appending an index without
        /// padding gives the value, so "IDS_FadeTime" + 1 is "IDS_FadeTime1". The declared range is
        /// 0 to 2 in each of the three sets.
        /// </summary>
        public const string IDS_FadeInTime = "IDS_FadeInTime";
        public const string IDS_FadeIsReady = "IDS_FadeIsReady";
        public const string IDS_FadeIsRunning = "IDS_FadeIsRunning";
        public const string IDS_FadeOutTime = "IDS_FadeOutTime";
        public const string IDS_FadeRate = "IDS_FadeRate";
        public const string IDS_FadeTime = "IDS_FadeTime";
        public const string IDS_FadeTime0 = "IDS_FadeTime0";
        public const string IDS_FadeTime1 = "IDS_FadeTime1";
        public const string IDS_FadeTime2 = "IDS_FadeTime2";
        public const string IDS_FailureStatus = "IDS_FailureStatus";
        public const string IDS_FeatureId = "IDS_FeatureId";
        public const string IDS_FeatureLevelKey = "IDS_FeatureLevelKey";
        public const string IDS_Features = "IDS_Features";
        public const string IDS_File = "IDS_File";
        public const string IDS_FileReportFilter = "IDS_FileReportFilter";
        /// <summary>
        /// These two put an underscore after Filter, while IDS_FileReportFilter ends in Filter, and
        /// the spy section's IDS_Filter stands alone. The value of IDS_Filter is a prefix of both
        /// Filter_ values, so a StartsWith check on it returns all three.
        /// </summary>
        public const string IDS_Filter_FirmwareBin = "IDS_Filter_FirmwareBin";
        public const string IDS_Filter_FirmwareUpdate = "IDS_Filter_FirmwareUpdate";
        public const string IDS_FinishUnitAssignment = "IDS_FinishUnitAssignment";
        public const string IDS_Firmware_Open = "IDS_Firmware_Open";
        public const string IDS_FirmwareActualRequired = "IDS_FirmwareActualRequired";
        /// <summary>
        /// IDS_FirmwareFile1 to IDS_FirmwareFile6 count from 1 without padding, unlike the
        /// zero-padded scene ids. The sixth is "IDS_FirmwareFile6", and "IDS_FirmwareFile7" matches
        /// nothing declared. IDS_FirmwareFiles is a separate plural, and a StartsWith check on
        /// "IDS_FirmwareFile" matches all seven.
        /// </summary>
        public const string IDS_FirmwareFile1 = "IDS_FirmwareFile1";
        public const string IDS_FirmwareFile2 = "IDS_FirmwareFile2";
        public const string IDS_FirmwareFile3 = "IDS_FirmwareFile3";
        public const string IDS_FirmwareFile4 = "IDS_FirmwareFile4";
        public const string IDS_FirmwareFile5 = "IDS_FirmwareFile5";
        public const string IDS_FirmwareFile6 = "IDS_FirmwareFile6";
        public const string IDS_FirmwareFiles = "IDS_FirmwareFiles";
        public const string IDS_FirmwareNotRequiredVersion = "IDS_FirmwareNotRequiredVersion";
        public const string IDS_FirmwareUpdate = "IDS_FirmwareUpdate";
        public const string IDS_FirmwareUpdateError = "IDS_FirmwareUpdateError";
        public const string IDS_FirmwareUpdateFinished = "IDS_FirmwareUpdateFinished";
        public const string IDS_FirmwareUpdateInfo = "IDS_FirmwareUpdateInfo";
        public const string IDS_FirmwareUpdateWarning = "IDS_FirmwareUpdateWarning";
        /// <summary>
        /// IDS_FirmwareVersionTooNew, IDS_FirmwareVersionTooOld and IDS_FirmwareWrongHardware are
        /// separate from IDS_E_InvalidFirmwareVersion and IDS_Status_InvalidFirmwareVersion. Each
        /// of these five has its own value.
        /// </summary>
        public const string IDS_FirmwareVersionTooNew = "IDS_FirmwareVersionTooNew";
        public const string IDS_FirmwareVersionTooOld = "IDS_FirmwareVersionTooOld";
        public const string IDS_FirmwareWrongHardware = "IDS_FirmwareWrongHardware";
        public const string IDS_FlexconRoom = "IDS_FlexconRoom";
        public const string IDS_FluorescentLamp = "IDS_FluorescentLamp";
        public const string IDS_Forward = "IDS_Forward";
        public const string IDS_FoundBallast = "IDS_FoundBallast";
        public const string IDS_FoundBallasts = "IDS_FoundBallasts";
        public const string IDS_FoundCoupler = "IDS_FoundCoupler";
        public const string IDS_FoundCouplers = "IDS_FoundCouplers";
        public const string IDS_FoundUnit = "IDS_FoundUnit";
        /// <summary>
        /// Each weekday has a full name and a Short form, seven pairs declared in alphabetical
        /// rather than calendar order, from IDS_Friday here to IDS_Wednesday near the end. The
        /// Short form is the full value with "Short" appended. "IDS_" +
        /// DayOfWeek.Tuesday.ToString() + "Short" therefore gives IDS_TuesdayShort.
        /// </summary>
        public const string IDS_Friday = "IDS_Friday";
        public const string IDS_FridayShort = "IDS_FridayShort";
        public const string IDS_From = "IDS_From";
        public const string IDS_Function = "IDS_Function";
        public const string IDS_FunctionMoreThan16 = "IDS_FunctionMoreThan16";
        public const string IDS_Functions = "IDS_Functions";
        public const string IDS_FunctionTest = "IDS_FunctionTest";
        public const string IDS_FunctionTestDoneAndResultValid = "IDS_FunctionTestDoneAndResultValid";
        public const string IDS_FunctionTestFailed = "IDS_FunctionTestFailed";
        public const string IDS_FunctionTestInterval = "IDS_FunctionTestInterval";
        public const string IDS_FunctionTestIsInProgress = "IDS_FunctionTestIsInProgress";
        public const string IDS_FunctionTestMaxDelayExceeded = "IDS_FunctionTestMaxDelayExceeded";
        public const string IDS_FunctionTestRequestPending = "IDS_FunctionTestRequestPending";
        /// <summary>
        /// IDS_FWVersion and IDS_VersionFirmware further down are two values for what their names
        /// both describe as a firmware version. Neither is derived from the other, so each has to
        /// be referenced by its own name.
        /// </summary>
        public const string IDS_FWVersion = "IDS_FWVersion";
        public const string IDS_Gateway = "IDS_Gateway";
        public const string IDS_GearReadyToCommunicate = "IDS_GearReadyToCommunicate";
        public const string IDS_GearState = "IDS_GearState";
        public const string IDS_General = "IDS_General";
        public const string IDS_Geometry = "IDS_Geometry";
        public const string IDS_GeometryMeasurementFinished = "IDS_GeometryMeasurementFinished";
        public const string IDS_GlassTouch_12T = "IDS_GlassTouch_12T";
        public const string IDS_GlassTouch_12T_Bottom = "IDS_GlassTouch_12T_Bottom";
        public const string IDS_GlassTouch_12T_Left_1 = "IDS_GlassTouch_12T_Left_1";
        public const string IDS_GlassTouch_12T_Left_2 = "IDS_GlassTouch_12T_Left_2";
        public const string IDS_GlassTouch_12T_Left_3 = "IDS_GlassTouch_12T_Left_3";
        public const string IDS_GlassTouch_12T_Left_4 = "IDS_GlassTouch_12T_Left_4";
        public const string IDS_GlassTouch_12T_Left_5 = "IDS_GlassTouch_12T_Left_5";
        public const string IDS_GlassTouch_12T_Left_6 = "IDS_GlassTouch_12T_Left_6";
        public const string IDS_GlassTouch_12T_Right_1 = "IDS_GlassTouch_12T_Right_1";
        public const string IDS_GlassTouch_12T_Right_2 = "IDS_GlassTouch_12T_Right_2";
        public const string IDS_GlassTouch_12T_Right_3 = "IDS_GlassTouch_12T_Right_3";
        public const string IDS_GlassTouch_12T_Right_4 = "IDS_GlassTouch_12T_Right_4";
        public const string IDS_GlassTouch_12T_Right_5 = "IDS_GlassTouch_12T_Right_5";
        public const string IDS_GlassTouch_12T_Right_6 = "IDS_GlassTouch_12T_Right_6";
        public const string IDS_GlassTouch_6T = "IDS_GlassTouch_6T";
        public const string IDS_GlassTouch_6T_Bottom = "IDS_GlassTouch_6T_Bottom";
        public const string IDS_GlassTouch_6T_Left_1 = "IDS_GlassTouch_6T_Left_1";
        public const string IDS_GlassTouch_6T_Left_2 = "IDS_GlassTouch_6T_Left_2";
        public const string IDS_GlassTouch_6T_Left_3 = "IDS_GlassTouch_6T_Left_3";
        public const string IDS_GlassTouch_6T_Right_1 = "IDS_GlassTouch_6T_Right_1";
        public const string IDS_GlassTouch_6T_Right_2 = "IDS_GlassTouch_6T_Right_2";
        public const string IDS_GlassTouch_6T_Right_3 = "IDS_GlassTouch_6T_Right_3";
        public const string IDS_GlassTouch_6TR = "IDS_GlassTouch_6TR";
        public const string IDS_GlassTouch_6TR_Top = "IDS_GlassTouch_6TR_Top";
        /// <summary>
        /// The value carries "Gloable" as written, while IDS_GlobalSetting on the next line spells
        /// "Global". A search for one spelling does not find the other.
        /// </summary>
        public const string IDS_GloableValueMarker = "IDS_GloableValueMarker";
        public const string IDS_GlobalSetting = "IDS_GlobalSetting";
        public const string IDS_GotoAction = "IDS_GotoAction";
        public const string IDS_GotoLastLevel = "IDS_GotoLastLevel";
        public const string IDS_GotoLightLevel = "IDS_GotoLightLevel";
        public const string IDS_GotoMaxLevel = "IDS_GotoMaxLevel";
        public const string IDS_GotoMinLevel = "IDS_GotoMinLevel";
        public const string IDS_GotoScene = "IDS_GotoScene";
        public const string IDS_GotoStoredLightLevel = "IDS_GotoStoredLightLevel";
        public const string IDS_Group = "IDS_Group";
        public const string IDS_GroupAddSucceeded = "IDS_GroupAddSucceeded";
        public const string IDS_GroupMoreThanOnePir = "IDS_GroupMoreThanOnePir";
        public const string IDS_GroupMoreThanOneRegulation = "IDS_GroupMoreThanOneRegulation";
        public const string IDS_GroupRemoveSucceeded = "IDS_GroupRemoveSucceeded";
        public const string IDS_Groups = "IDS_Groups";
        public const string IDS_GroupSelectionFailed = "IDS_GroupSelectionFailed";
        /// <summary>
        /// IDS_GTIN_short puts "short" in lower case after an underscore, while the weekday entries
        /// append "Short" with a capital and no underscore. One rule for short forms cannot produce
        /// both shapes.
        /// </summary>
        public const string IDS_GTIN = "IDS_GTIN";
        public const string IDS_GTIN_short = "IDS_GTIN_short";


        public const string IDS_HalogenLamp = "IDS_HalogenLamp";
        public const string IDS_Hardware = "IDS_Hardware";
        public const string IDS_HardwareMagic = "IDS_HardwareMagic";
        public const string IDS_HardwareMagicv2 = "IDS_HardwareMagicv2";
        public const string IDS_HardwareProfessional4Ports256MB = "IDS_HardwareProfessional4Ports256MB";
        public const string IDS_HardwareProfessional4Ports512MB = "IDS_HardwareProfessional4Ports512MB";
        public const string IDS_HardwareProfessional4Ports512RTC = "IDS_HardwareProfessional4Ports512RTC";
        public const string IDS_HardwiredInhibitIsActive = "IDS_HardwiredInhibitIsActive";
        public const string IDS_HardwiredInhibitSupported = "IDS_HardwiredInhibitSupported";
        public const string IDS_HardwiredSwitchIsOn = "IDS_HardwiredSwitchIsOn";
        public const string IDS_Help = "IDS_Help";
        public const string IDS_Hide = "IDS_Hide";
        /// <summary>
        /// IDS_HighBayPb writes Pb, while IDS_HighBayPB_A to IDS_HighBayPB_D and
        /// IDS_HighBaySensorPB write PB. "IDS_HighBayPb" + "_A" is therefore not the value of
        /// IDS_HighBayPB_A. The lettered set runs from A to D.
        /// </summary>
        public const string IDS_HighBayLightsensor = "IDS_HighBayLightsensor";
        public const string IDS_HighBayPb = "IDS_HighBayPb";
        public const string IDS_HighBayPB_A = "IDS_HighBayPB_A";
        public const string IDS_HighBayPB_B = "IDS_HighBayPB_B";
        public const string IDS_HighBayPB_C = "IDS_HighBayPB_C";
        public const string IDS_HighBayPB_D = "IDS_HighBayPB_D";
        public const string IDS_HighBaySensor = "IDS_HighBaySensor";
        public const string IDS_HighBaySensorCoupler = "IDS_HighBaySensorCoupler";
        public const string IDS_HighBaySensorPB = "IDS_HighBaySensorPB";
        public const string IDS_HighCurrentPulseMode = "IDS_HighCurrentPulseMode";
        public const string IDS_HighCurrentPulseModeIsActive = "IDS_HighCurrentPulseModeIsActive";
        public const string IDS_Hint = "IDS_Hint";
        public const string IDS_HoldTime0 = "IDS_HoldTime0";
        public const string IDS_HoldTime1 = "IDS_HoldTime1";
        public const string IDS_HoldTime2 = "IDS_HoldTime2";
        public const string IDS_Homepage = "IDS_Homepage";
        public const string IDS_HomepageSyrovio = "IDS_HomepageSyrovio";
        public const string IDS_HomepageSyrovioSoftware = "IDS_HomepageSyrovioSoftware";
        public const string IDS_Hours = "IDS_Hours";
        public const string IDS_IDAlreadyExists = "IDS_IDAlreadyExists";
        public const string IDS_IdentificationActive = "IDS_IdentificationActive";
        public const string IDS_IgnitionTimeOut = "IDS_IgnitionTimeOut";
        public const string IDS_Ignore = "IDS_Ignore";
        public const string IDS_IlluminancemeterValue = "IDS_IlluminancemeterValue";
        public const string IDS_Import = "IDS_Import";
        public const string IDS_IncandescentLamp = "IDS_IncandescentLamp";
        public const string IDS_IndividualSetting = "IDS_IndividualSetting";
        public const string IDS_InfoAvailable = "IDS_InfoAvailable";
        public const string IDS_Information = "IDS_Information";
        public const string IDS_Inhibit = "IDS_Inhibit";
        public const string IDS_InhibitMode = "IDS_InhibitMode";
        public const string IDS_InitialState = "IDS_InitialState";
        public const string IDS_InitSearch = "IDS_InitSearch";
        public const string IDS_Inputs = "IDS_Inputs";
        public const string IDS_InstalledDotNetVersions = "IDS_InstalledDotNetVersions";
        public const string IDS_IntegralEmergencyControlGear = "IDS_IntegralEmergencyControlGear";
        public const string IDS_InternalPullUp = "IDS_InternalPullUp";
        public const string IDS_InternalPullUpOn = "IDS_InternalPullUpOn";
        public const string IDS_InternalPullUpSelectable = "IDS_InternalPullUpSelectable";
        public const string IDS_Invalid = "IDS_Invalid";
        /// <summary>
        /// IDS_LampFailure is a prefix of IDS_LampFailureReport and IDS_LampFailureResolved. The
        /// same words also end IDS_E_LampFailure, IDS_CheckLampFailure and
        /// IDS_EmergencyLampFailure. Only an exact match keeps these apart, whether a search uses a
        /// prefix or a substring.
        /// </summary>
        public const string IDS_LampEmergencyTime = "IDS_LampEmergencyTime";
        public const string IDS_LampFailure = "IDS_LampFailure";
        public const string IDS_LampFailureReport = "IDS_LampFailureReport";
        public const string IDS_LampFailureResolved = "IDS_LampFailureResolved";
        public const string IDS_LampOn = "IDS_LampOn";
        public const string IDS_LampTimes = "IDS_LampTimes";
        public const string IDS_LampTotalOperationTime = "IDS_LampTotalOperationTime";
        public const string IDS_LampVoltageOutOfSpecification = "IDS_LampVoltageOutOfSpecification";
        public const string IDS_LampVoltageOutOfSpecificationCanBeQueried = "IDS_LampVoltageOutOfSpecificationCanBeQueried";
        /// <summary>
        /// IDS_LAN is all capitals, while the entries below it, IDS_P_UseLan and
        /// IDS_ConnectToLanDevice write Lan. IDS_LanInput_Button and IDS_LanOutput_Button add an
        /// underscore that IDS_LanButton lacks, so these are three different values.
        /// </summary>
        public const string IDS_LAN = "IDS_LAN";
        public const string IDS_LanButton = "IDS_LanButton";
        public const string IDS_LanButtons = "IDS_LanButtons";
        public const string IDS_LanDevicesShared = "IDS_LanDevicesShared";
        public const string IDS_LanDevicesUsed = "IDS_LanDevicesUsed";
        public const string IDS_Language = "IDS_Language";
        public const string IDS_LanInput_Button = "IDS_LanInput_Button";
        public const string IDS_LanInputRemove = "IDS_LanInputRemove";
        public const string IDS_LanInputs = "IDS_LanInputs";
        public const string IDS_LanInputsShared = "IDS_LanInputsShared";
        public const string IDS_LanInputsUsed = "IDS_LanInputsUsed";
        public const string IDS_LanOutput_Button = "IDS_LanOutput_Button";
        public const string IDS_LanOutputRemove = "IDS_LanOutputRemove";
        public const string IDS_LanOutputs = "IDS_LanOutputs";
        public const string IDS_LastThresholdActedUpon = "IDS_LastThresholdActedUpon";
        /// <summary>
        /// IDS_LeadingEdgeModeRunning pairs with IDS_TrailingEdgeModeRunning, and IDS_LeadingOnly
        /// pairs with IDS_TrailingOnly. Swapping the first word gives the partner value.
        /// IDS_LeadingTrailing names both words, leading first.
        /// </summary>
        public const string IDS_LeadingEdgeModeRunning = "IDS_LeadingEdgeModeRunning";
        public const string IDS_LeadingOnly = "IDS_LeadingOnly";
        public const string IDS_LeadingTrailing = "IDS_LeadingTrailing";
        public const string IDS_Led = "IDS_Led";
        public const string IDS_LedModuleIntegrated = "IDS_LedModuleIntegrated";
        public const string IDS_LedPowerSupplyIntegrated = "IDS_LedPowerSupplyIntegrated";
        public const string IDS_Level = "IDS_Level";
        public const string IDS_License = "IDS_License";
        public const string IDS_LightCmdAutomatic = "IDS_LightCmdAutomatic";
        public const string IDS_LightCmdManual = "IDS_LightCmdManual";
        public const string IDS_LightLevel = "IDS_LightLevel";
        public const string IDS_LightLevel0 = "IDS_LightLevel0";
        public const string IDS_LightLevel1 = "IDS_LightLevel1";
        public const string IDS_LightLevel2 = "IDS_LightLevel2";
        public const string IDS_LightlevelAdditionalLight = "IDS_LightlevelAdditionalLight";
        public const string IDS_LightLevelMeasurementError = "IDS_LightLevelMeasurementError";
        public const string IDS_LightLevelMeasurementFinished = "IDS_LightLevelMeasurementFinished";
        public const string IDS_LightLevelReductionDueToOverTemperatureCanBeQueried = "IDS_LightLevelReductionDueToOverTemperatureCanBeQueried";
        public const string IDS_LightLevelReductionDueToThermalOverloadCanBeQueried = "IDS_LightLevelReductionDueToThermalOverloadCanBeQueried";
        /// <summary>
        /// IDS_Lightsensor has a lower-case s, while IDS_LightSensors and the other entries down to
        /// IDS_LightSensorTooManyAdded use a capital S. Appending "s" to this value gives
        /// "IDS_Lightsensors", which matches none of them. IDS_Pirsensor and IDS_PirSensors further
        /// down differ in the same way.
        /// </summary>
        public const string IDS_Lightsensor = "IDS_Lightsensor";
        public const string IDS_LightSensorInDifferentGroups = "IDS_LightSensorInDifferentGroups";
        public const string IDS_LightSensorInvalidState = "IDS_LightSensorInvalidState";
        public const string IDS_LightSensorNotSelected = "IDS_LightSensorNotSelected";
        public const string IDS_LightSensorOnlyOneFunction = "IDS_LightSensorOnlyOneFunction";
        public const string IDS_LightSensors = "IDS_LightSensors";
        public const string IDS_LightSensorsUsed = "IDS_LightSensorsUsed";
        public const string IDS_LightSensorTooManyAdded = "IDS_LightSensorTooManyAdded";
        public const string IDS_LimitEcg = "IDS_LimitEcg";
        public const string IDS_LimitEcgValue = "IDS_LimitEcgValue";
        public const string IDS_LimitError = "IDS_LimitError";
        public const string IDS_LineStatusInvalid = "IDS_LineStatusInvalid";
        public const string IDS_LiveView = "IDS_LiveView";
        /// <summary>
        /// Many entries from here on end in CanBeQueried. Some have a partner without that ending,
        /// such as IDS_LoadRating beside IDS_LoadRatingCanBeQueried, while others, like this one,
        /// have none. Removing the ending from a value therefore does not always give a declared
        /// string.
        /// </summary>
        public const string IDS_LoadCurrentCanBeQueried = "IDS_LoadCurrentCanBeQueried";
        public const string IDS_LoadCurrentOverloadWithOutputLevelReduction = "IDS_LoadCurrentOverloadWithOutputLevelReduction";
        public const string IDS_LoadDecrease = "IDS_LoadDecrease";
        public const string IDS_LoadDecreaseDetected = "IDS_LoadDecreaseDetected";
        public const string IDS_LoadErrorDetected = "IDS_LoadErrorDetected";
        public const string IDS_LoadFromController = "IDS_LoadFromController";
        public const string IDS_LoadFromControllerDone = "IDS_LoadFromControllerDone";
        public const string IDS_LoadFromControllerQuestion = "IDS_LoadFromControllerQuestion";
        public const string IDS_LoadIncrease = "IDS_LoadIncrease";
        public const string IDS_LoadIncreaseDetected = "IDS_LoadIncreaseDetected";
        public const string IDS_LoadNotSuitableForSelectedDimmingMethodCausedShutdown = "IDS_LoadNotSuitableForSelectedDimmingMethodCausedShutdown";
        public const string IDS_LoadOverCurrentShutdown = "IDS_LoadOverCurrentShutdown";
        public const string IDS_LoadOverCurrentShutdownCanBeQueried = "IDS_LoadOverCurrentShutdownCanBeQueried";
        public const string IDS_LoadRating = "IDS_LoadRating";
        public const string IDS_LoadRatingCanBeQueried = "IDS_LoadRatingCanBeQueried";
        public const string IDS_LoadShed = "IDS_LoadShed";
        public const string IDS_LoadUnsuitableCanBeQueried = "IDS_LoadUnsuitableCanBeQueried";
        public const string IDS_LoadVoltageCanBeQueried = "IDS_LoadVoltageCanBeQueried";
        public const string IDS_LoadVoltageOutOfLimits = "IDS_LoadVoltageOutOfLimits";
        public const string IDS_LockTime = "IDS_LockTime";
        public const string IDS_Logic = "IDS_Logic";
        public const string IDS_LogicActive = "IDS_LogicActive";
        public const string IDS_LogicControlled = "IDS_LogicControlled";
        public const string IDS_LogicDevice = "IDS_LogicDevice";
        public const string IDS_LogicDeviceAtLeastOneUsed = "IDS_LogicDeviceAtLeastOneUsed";
        public const string IDS_LogicDeviceNotSelected = "IDS_LogicDeviceNotSelected";
        public const string IDS_LoopCount = "IDS_LoopCount";
        public const string IDS_MainsVoltageTooHigh = "IDS_MainsVoltageTooHigh";
        public const string IDS_MainsVoltageTooHighCanBeQueried = "IDS_MainsVoltageTooHighCanBeQueried";
        public const string IDS_MainsVoltageTooLow = "IDS_MainsVoltageTooLow";
        public const string IDS_MainsVoltageTooLowCanBeQueried = "IDS_MainsVoltageTooLowCanBeQueried";
        public const string IDS_MaintainedControlGear = "IDS_MaintainedControlGear";
        public const string IDS_Make = "IDS_Make";
        public const string IDS_Manual = "IDS_Manual";
        /// <summary>
        /// IDS_Maximize and IDS_MaximizeAll, with IDS_Minimize and IDS_MinimizeAll, form two pairs
        /// that differ only by All. IDS_MaxLevel and IDS_MinLevel differ from IDS_EmergencyMaxLevel
        /// and IDS_EmergencyMinLevel only by the Emergency word.
        /// </summary>
        public const string IDS_Maximize = "IDS_Maximize";
        public const string IDS_MaximizeAll = "IDS_MaximizeAll";
        public const string IDS_MaxLevel = "IDS_MaxLevel";
        public const string IDS_Maybe = "IDS_Maybe";
        public const string IDS_MeasureGeometry = "IDS_MeasureGeometry";
        public const string IDS_MeasureLightLevel = "IDS_MeasureLightLevel";
        public const string IDS_Measurement = "IDS_Measurement";
        public const string IDS_MeasurementCancel = "IDS_MeasurementCancel";
        public const string IDS_MeasurementFinished = "IDS_MeasurementFinished";
        public const string IDS_MeasurementNotOK = "IDS_MeasurementNotOK";
        public const string IDS_MeasurementStart = "IDS_MeasurementStart";
        public const string IDS_MenuHelp = "IDS_MenuHelp";
        public const string IDS_MenuHelpOnlineHelp = "IDS_MenuHelpOnlineHelp";
        /// <summary>
        /// The nine Merge entries include IDS_MergeAdded, IDS_MergeRemoved and IDS_MergeReplaced,
        /// which repeat IDS_Added, IDS_Removed and IDS_Replaced with Merge in front. The plain and
        /// Merge values are distinct. IDS_MergeProjectWithDaliinstallation writes a lower-case i,
        /// where IDS_CompareDaliInstallation has a capital.
        /// </summary>
        public const string IDS_MergeAdded = "IDS_MergeAdded";
        public const string IDS_MergeAddress = "IDS_MergeAddress";
        public const string IDS_MergeName = "IDS_MergeName";
        public const string IDS_MergeNotAvailable = "IDS_MergeNotAvailable";
        public const string IDS_MergePort = "IDS_MergePort";
        public const string IDS_MergeProjectWithDaliinstallation = "IDS_MergeProjectWithDaliinstallation";
        public const string IDS_MergeRemoved = "IDS_MergeRemoved";
        public const string IDS_MergeReplaced = "IDS_MergeReplaced";
        public const string IDS_MergeSearchSkipped = "IDS_MergeSearchSkipped";
        public const string IDS_MinFastFadeTime = "IDS_MinFastFadeTime";
        public const string IDS_Minimize = "IDS_Minimize";
        public const string IDS_MinimizeAll = "IDS_MinimizeAll";
        public const string IDS_MinLevel = "IDS_MinLevel";
        public const string IDS_Minutes = "IDS_Minutes";
        public const string IDS_MissingShortAddress = "IDS_MissingShortAddress";
        public const string IDS_Mix = "IDS_Mix";
        public const string IDS_Mode = "IDS_Mode";
        public const string IDS_Monday = "IDS_Monday";
        public const string IDS_MondayShort = "IDS_MondayShort";
        public const string IDS_MoreThan64Devices = "IDS_MoreThan64Devices";
        public const string IDS_Movement = "IDS_Movement";
        public const string IDS_MultiChannel = "IDS_MultiChannel";
        public const string IDS_MultipleDALIController = "IDS_MultipleDALIController";
        /// <summary>
        /// IDS_MultipleShortAddresses writes Multiple, while IDS_MultiRandomAddress and
        /// IDS_MultiChannel write Multi. A search for "Multiple" finds only this entry and
        /// IDS_MultipleDALIController.
        /// </summary>
        public const string IDS_MultipleShortAddresses = "IDS_MultipleShortAddresses";
        public const string IDS_MultiRandomAddress = "IDS_MultiRandomAddress";
        public const string IDS_Name = "IDS_Name";
        public const string IDS_NameAlreadyExists = "IDS_NameAlreadyExists";
        public const string IDS_NameBallasts = "IDS_NameBallasts";
        public const string IDS_NameCouplers = "IDS_NameCouplers";
        public const string IDS_NameInvalid = "IDS_NameInvalid";
        public const string IDS_NewProject = "IDS_NewProject";
        public const string IDS_Next = "IDS_Next";
        public const string IDS_NextDurationTest = "IDS_NextDurationTest";
        public const string IDS_NextFunctionTest = "IDS_NextFunctionTest";
        /// <summary>
        /// IDS_No_Device and IDS_No_interface_existing share the IDS_No stem. The second keeps its
        /// later words in lower case after underscores, as IDS_Number_of_interfaces does, so these
        /// values do not follow the capitalised style of their neighbours.
        /// </summary>
        public const string IDS_No = "IDS_No";
        public const string IDS_No_Device = "IDS_No_Device";
        public const string IDS_No_interface_existing = "IDS_No_interface_existing";
        public const string IDS_NoAnswer = "IDS_NoAnswer";
        public const string IDS_NoConfigurationOnController = "IDS_NoConfigurationOnController";
        /// <summary>
        /// IDS_None, IDS_NoneComboBox and the spy section's IDS_none are three values. IDS_None and
        /// IDS_none differ only in the case of the n, so ordinal comparison tells them apart.
        /// </summary>
        public const string IDS_None = "IDS_None";
        public const string IDS_NoneComboBox = "IDS_NoneComboBox";
        public const string IDS_NonLogarithmicDimmingCurveActive = "IDS_NonLogarithmicDimmingCurveActive";
        public const string IDS_NonLogarithmicDimmingCurveCanBeSelected = "IDS_NonLogarithmicDimmingCurveCanBeSelected";
        public const string IDS_NonLogarithmicDimmingCurveSupported = "IDS_NonLogarithmicDimmingCurveSupported";
        public const string IDS_NoRegulationInFunction = "IDS_NoRegulationInFunction";
        public const string IDS_NormalModeActive = "IDS_NormalModeActive";
        public const string IDS_NoSerialNumber = "IDS_NoSerialNumber";
        public const string IDS_NotAddressedDevices = "IDS_NotAddressedDevices";
        /// <summary>
        /// IDS_notAvailable starts in lower case. IDS_Notconnected has a lower-case c where
        /// IDS_NotConnectedTo and IDS_NotConnectedToPowerSupply have a capital. Adding "To" to the
        /// value of IDS_Notconnected gives "IDS_NotconnectedTo", which is not the value of
        /// IDS_NotConnectedTo.
        /// </summary>
        public const string IDS_notAvailable = "IDS_notAvailable";
        public const string IDS_NotChanged = "IDS_NotChanged";
        public const string IDS_Notconnected = "IDS_Notconnected";
        public const string IDS_NotConnectedTo = "IDS_NotConnectedTo";
        public const string IDS_NotConnectedToPowerSupply = "IDS_NotConnectedToPowerSupply";
        public const string IDS_NotCreated = "IDS_NotCreated";
        public const string IDS_NotNamed = "IDS_NotNamed";
        public const string IDS_NotUsed = "IDS_NotUsed";
        public const string IDS_NoValue = "IDS_NoValue";
        public const string IDS_Number = "IDS_Number";
        public const string IDS_Number_of_interfaces = "IDS_Number_of_interfaces";
        public const string IDS_Off = "IDS_Off";
        public const string IDS_Offline = "IDS_Offline";
        public const string IDS_OffWaitTimeZeroPir = "IDS_OffWaitTimeZeroPir";
        public const string IDS_OK = "IDS_OK";
        public const string IDS_On = "IDS_On";
        public const string IDS_OnAndStepUp = "IDS_OnAndStepUp";
        public const string IDS_Online = "IDS_Online";
        public const string IDS_Open = "IDS_Open";
        /// <summary>
        /// IDS_OpenCircuit is a prefix of IDS_OpenCircuitDetected,
        /// IDS_OpenCircuitDetectionCanBeQueried and IDS_OpenCircuitNoLoadDetectionCanBeQueried, so
        /// a prefix check on it matches four entries. The last two differ only by the NoLoad
        /// insert.
        /// </summary>
        public const string IDS_OpenCircuit = "IDS_OpenCircuit";
        public const string IDS_OpenCircuitDetected = "IDS_OpenCircuitDetected";
        public const string IDS_OpenCircuitDetectionCanBeQueried = "IDS_OpenCircuitDetectionCanBeQueried";
        public const string IDS_OpenCircuitNoLoadDetectionCanBeQueried = "IDS_OpenCircuitNoLoadDetectionCanBeQueried";
        public const string IDS_OpticalControl = "IDS_OpticalControl";
        /// <summary>
        /// IDS_Options ends in Options, as do IDS_ReportOptions, IDS_RecordOptions and
        /// IDS_SpyOptions. IDS_DockPane_Option near the end is singular, and
        /// IDS_DockPane_OptionOverflow extends it. "Option" and "Options" are different strings.
        /// </summary>
        public const string IDS_Options = "IDS_Options";
        /// <summary>
        /// The five entries from here to the upper-case one at the end of this run sit between
        /// IDS_Options and IDS_OssFileName, out of the alphabetical order their neighbours keep.
        /// Declaration order has no effect on a const's value or on how it is reached, so moving
        /// them changes nothing the program sees.
        /// </summary>
        public const string IDS_Syrovio = "IDS_Syrovio";
        public const string IDS_SyrovioEBusDaliGateWay = "IDS_SyrovioEBusDaliGateWay";
        public const string IDS_SyrovioId = "IDS_SyrovioId";
        public const string IDS_SyrovioParameter = "IDS_SyrovioParameter";
        /// <summary>
        /// The leading word here is written in capitals, while the four entries above use only an
        /// initial capital, and C# treats the two spellings as unrelated. This value also writes
        /// PushButton with a capital B, unlike IDS_PushbuttonCoupler.
        /// </summary>
        public const string IDS_SYROVIOPushButtonCoupler = "IDS_SYROVIOPushButtonCoupler";
        public const string IDS_OssFileName = "IDS_OssFileName";
        public const string IDS_Other = "IDS_Other";
        public const string IDS_Others = "IDS_Others";
        public const string IDS_Output = "IDS_Output";
        public const string IDS_OutputDirectory = "IDS_OutputDirectory";
        public const string IDS_OutputFaultDetected = "IDS_OutputFaultDetected";
        public const string IDS_OutputIsCurrentControlled = "IDS_OutputIsCurrentControlled";
        public const string IDS_OutputLevel = "IDS_OutputLevel";
        public const string IDS_OutputLevelCanBeQueried = "IDS_OutputLevelCanBeQueried";
        public const string IDS_Overloaded = "IDS_Overloaded";
        public const string IDS_Overvoltage = "IDS_Overvoltage";
        /// <summary>
        /// The IDS_Panel_ run continues to IDS_Panel_XML, and only IDS_L_Property breaks it.
        /// Version suffixes use a lower-case v, as in IDS_Panel_Scenev2 beside IDS_Panel_Scene,
        /// while IDS_Panel_Graph2 has only a digit. A panel value built from a name and a number
        /// can't assume the "v".
        /// </summary>
        public const string IDS_Panel_Addressing = "IDS_Panel_Addressing";
        public const string IDS_Panel_Compile = "IDS_Panel_Compile";
        /// <summary>
        /// IDS_Panel_ControlGear has three underscore children: _Configuration, _Overview and
        /// _State. IDS_Panel_ControlGearTerminal joins on without an underscore. A StartsWith check
        /// on "IDS_Panel_ControlGear_" finds the three children, while one without the trailing
        /// underscore finds all five entries.
        /// </summary>
        public const string IDS_Panel_ControlGear = "IDS_Panel_ControlGear";
        public const string IDS_Panel_ControlGear_Configuration = "IDS_Panel_ControlGear_Configuration";
        public const string IDS_Panel_ControlGear_Overview = "IDS_Panel_ControlGear_Overview";
        public const string IDS_Panel_ControlGear_State = "IDS_Panel_ControlGear_State";
        public const string IDS_Panel_ControlGearTerminal = "IDS_Panel_ControlGearTerminal";
        public const string IDS_Panel_CorridorFunctionality = "IDS_Panel_CorridorFunctionality";
        public const string IDS_Panel_DaliResourceStatus = "IDS_Panel_DaliResourceStatus";
        public const string IDS_Panel_Develop = "IDS_Panel_Develop";
        public const string IDS_Panel_DeviceTypeBase = "IDS_Panel_DeviceTypeBase";
        public const string IDS_Panel_Dummy = "IDS_Panel_Dummy";
        public const string IDS_Panel_ECG = "IDS_Panel_ECG";
        public const string IDS_Panel_ElementExplorer = "IDS_Panel_ElementExplorer";
        public const string IDS_Panel_EmergencyPowerToLamp = "IDS_Panel_EmergencyPowerToLamp";
        public const string IDS_Panel_Function = "IDS_Panel_Function";
        public const string IDS_Panel_Graph = "IDS_Panel_Graph";
        public const string IDS_Panel_Graph2 = "IDS_Panel_Graph2";
        public const string IDS_Panel_Group = "IDS_Panel_Group";
        public const string IDS_Panel_Information = "IDS_Panel_Information";
        public const string IDS_Panel_InputDevice = "IDS_Panel_InputDevice";
        public const string IDS_Panel_InputDeviceChannels = "IDS_Panel_InputDeviceChannels";
        public const string IDS_Panel_InputDeviceTerminalv0 = "IDS_Panel_InputDeviceTerminalv0";
        public const string IDS_Panel_InputDeviceTerminalv2 = "IDS_Panel_InputDeviceTerminalv2";
        public const string IDS_Panel_LightLevelControl = "IDS_Panel_LightLevelControl";
        public const string IDS_Panel_LongTermTest = "IDS_Panel_LongTermTest";
        public const string IDS_Panel_Magic = "IDS_Panel_Magic";
        public const string IDS_Panel_MemoryBanks = "IDS_Panel_MemoryBanks";
        public const string IDS_Panel_MessageMonitor = "IDS_Panel_MessageMonitor";
        public const string IDS_Panel_Monitoring = "IDS_Panel_Monitoring";
        /// <summary>
        /// This entry sits between IDS_Panel_Monitoring and IDS_Panel_Output, out of the
        /// alphabetical order around it. As with any const, where it is declared makes no
        /// difference to its value or how it is used.
        /// </summary>
        public const string IDS_Panel_Bralatix = "IDS_Panel_Bralatix";
        public const string IDS_Panel_Output = "IDS_Panel_Output";
        public const string IDS_Panel_PhilipsLexel = "IDS_Panel_PhilipsLexel";
        public const string IDS_Panel_Picture = "IDS_Panel_Picture";
        /// <summary>
        /// IDS_L_Property sits inside the IDS_Panel_ run but carries the IDS_L_ prefix. It differs
        /// from IDS_Property further down and from IDS_Panel_Propertiesv2 on the next line, so
        /// these are three separate values.
        /// </summary>
        public const string IDS_L_Property = "IDS_L_Property";
        public const string IDS_Panel_Propertiesv2 = "IDS_Panel_Propertiesv2";
        public const string IDS_Panel_Protocol = "IDS_Panel_Protocol";
        public const string IDS_Panel_Report = "IDS_Panel_Report";
        public const string IDS_Panel_Scene = "IDS_Panel_Scene";
        public const string IDS_Panel_Scenev2 = "IDS_Panel_Scenev2";
        public const string IDS_Panel_Spy = "IDS_Panel_Spy";
        public const string IDS_Panel_TestDevice = "IDS_Panel_TestDevice";
        public const string IDS_Panel_TouchDimConfiguration = "IDS_Panel_TouchDimConfiguration";
        public const string IDS_Panel_Tree = "IDS_Panel_Tree";
        public const string IDS_Panel_Wizard = "IDS_Panel_Wizard";
        public const string IDS_Panel_XML = "IDS_Panel_XML";
        /// <summary>
        /// The password entries are names only, and each value is the identifier text. The four
        /// IDS_PasswordControllerReset entries (Confirm, Direct, File and Request) share that stem,
        /// so a prefix check on it returns exactly these four. IDS_E_PasswordChange and
        /// IDS_E_PasswordSet are separate from IDS_PasswordControllerChange and
        /// IDS_PasswordControllerSet.
        /// </summary>
        public const string IDS_Parameter = "IDS_Parameter";
        public const string IDS_Password = "IDS_Password";
        public const string IDS_PasswordController = "IDS_PasswordController";
        public const string IDS_PasswordControllerChange = "IDS_PasswordControllerChange";
        public const string IDS_PasswordControllerChanged = "IDS_PasswordControllerChanged";
        public const string IDS_PasswordControllerDeleted = "IDS_PasswordControllerDeleted";
        public const string IDS_PasswordControllerEnter = "IDS_PasswordControllerEnter";
        public const string IDS_PasswordControllerInvalid = "IDS_PasswordControllerInvalid";
        public const string IDS_PasswordControllerNewEnter = "IDS_PasswordControllerNewEnter";
        public const string IDS_PasswordControllerResetConfirm = "IDS_PasswordControllerResetConfirm";
        public const string IDS_PasswordControllerResetDirect = "IDS_PasswordControllerResetDirect";
        public const string IDS_PasswordControllerResetFile = "IDS_PasswordControllerResetFile";
        public const string IDS_PasswordControllerResetRequest = "IDS_PasswordControllerResetRequest";
        public const string IDS_PasswordControllerSet = "IDS_PasswordControllerSet";
        public const string IDS_PasswordCurrent = "IDS_PasswordCurrent";
        public const string IDS_PasswordNew = "IDS_PasswordNew";
        public const string IDS_PasswordNewRepeat = "IDS_PasswordNewRepeat";
        public const string IDS_PasswordNotEqual = "IDS_PasswordNotEqual";
        public const string IDS_PasswordStateNotSet = "IDS_PasswordStateNotSet";
        public const string IDS_PasswordStateSet = "IDS_PasswordStateSet";
        public const string IDS_PerformDtrSelectedFunction = "IDS_PerformDtrSelectedFunction";
        public const string IDS_PhysicallySelected = "IDS_PhysicallySelected";
        public const string IDS_PhysicalMinLevel = "IDS_PhysicalMinLevel";
        public const string IDS_PhysicalSelectionLampFailDetectionByLossOfOutputSupported = "IDS_PhysicalSelectionLampFailDetectionByLossOfOutputSupported";
        public const string IDS_PhysicalSelectionSupported = "IDS_PhysicalSelectionSupported";
        public const string IDS_PhysicalSelectionSwitchSupported = "IDS_PhysicalSelectionSwitchSupported";
        /// <summary>
        /// IDS_PirAndPushButtonActionCheck1Function is IDS_PirAndPushButtonActionCheck1 with
        /// Function appended after the digit. IDS_PirNotEnabledFunction extends IDS_PirNotEnabled
        /// the same way, so in both pairs the shorter value is a prefix of the longer.
        /// </summary>
        public const string IDS_PirAndLightsensor = "IDS_PirAndLightsensor";
        public const string IDS_PirAndPushButtonActionCheck1 = "IDS_PirAndPushButtonActionCheck1";
        public const string IDS_PirAndPushButtonActionCheck1Function = "IDS_PirAndPushButtonActionCheck1Function";
        public const string IDS_PirDisable = "IDS_PirDisable";
        public const string IDS_PirEnable = "IDS_PirEnable";
        public const string IDS_PirFunctions = "IDS_PirFunctions";
        public const string IDS_PirNotEnabled = "IDS_PirNotEnabled";
        public const string IDS_PirNotEnabledFunction = "IDS_PirNotEnabledFunction";
        public const string IDS_Pirsensor = "IDS_Pirsensor";
        public const string IDS_PirSensors = "IDS_PirSensors";
        public const string IDS_PirUsed = "IDS_PirUsed";
        public const string IDS_PlugAndPlay = "IDS_PlugAndPlay";
        public const string IDS_PlugAndPlayType = "IDS_PlugAndPlayType";
        public const string IDS_Port = "IDS_Port";
        public const string IDS_Ports = "IDS_Ports";
        public const string IDS_PortsAll = "IDS_PortsAll";
        public const string IDS_PortWithNr = "IDS_PortWithNr";
        public const string IDS_PowerFailure = "IDS_PowerFailure";
        /// <summary>
        /// IDS_PowerOnLevelMode is IDS_PowerOnLevel with "Mode" appended, and
        /// IDS_SystemFailureLevelMode relates to IDS_SystemFailureLevel further down in the same
        /// way.
        /// </summary>
        public const string IDS_PowerOnLevel = "IDS_PowerOnLevel";
        public const string IDS_PowerOnLevelMode = "IDS_PowerOnLevelMode";
        public const string IDS_Prepare = "IDS_Prepare";
        public const string IDS_PrepareData = "IDS_PrepareData";
        public const string IDS_Previous = "IDS_Previous";
        public const string IDS_Print = "IDS_Print";
        public const string IDS_Priority = "IDS_Priority";
        public const string IDS_Product = "IDS_Product";
        public const string IDS_ProductName = "IDS_ProductName";
        public const string IDS_ProjectCreate = "IDS_ProjectCreate";
        public const string IDS_ProjectMerge = "IDS_ProjectMerge";
        public const string IDS_ProjectNotSend = "IDS_ProjectNotSend";
        public const string IDS_ProlongTime = "IDS_ProlongTime";
        public const string IDS_Property = "IDS_Property";
        /// <summary>
        /// This value writes Colour, as IDS_ColourTemperature does, and DontChange without an
        /// apostrophe, as IDS_DontAskAgain does. Both pieces are fixed in the string, as is the
        /// shared DontChange ending of IDS_PropertyLevelDontChange on the next line.
        /// </summary>
        public const string IDS_PropertyColourTemperatureDontChange = "IDS_PropertyColourTemperatureDontChange";
        public const string IDS_PropertyLevelDontChange = "IDS_PropertyLevelDontChange";
        /// <summary>
        /// IDS_Pushbutton_A to IDS_Pushbutton_D take a single capital letter after an underscore,
        /// so the letter B gives "IDS_Pushbutton_B". The stem is Pushbutton with a lower-case b, as
        /// in IDS_PushbuttonCoupler, IDS_PushbuttonCtrl and IDS_PushbuttonPb. The PushButtonCoupler
        /// entries elsewhere use a capital B.
        /// </summary>
        public const string IDS_Pushbutton = "IDS_Pushbutton";
        public const string IDS_Pushbutton_A = "IDS_Pushbutton_A";
        public const string IDS_Pushbutton_B = "IDS_Pushbutton_B";
        public const string IDS_Pushbutton_C = "IDS_Pushbutton_C";
        public const string IDS_Pushbutton_D = "IDS_Pushbutton_D";
        public const string IDS_PushbuttonCoupler = "IDS_PushbuttonCoupler";
        public const string IDS_PushbuttonCtrl = "IDS_PushbuttonCtrl";
        public const string IDS_PushbuttonPb = "IDS_PushbuttonPb";
        public const string IDS_PwmModeActive = "IDS_PwmModeActive";
        public const string IDS_PwmModeIsPossible = "IDS_PwmModeIsPossible";
        public const string IDS_QueryCurrentProtectorEnabled = "IDS_QueryCurrentProtectorEnabled";
        /// <summary>
        /// IDS_QueryReferenceMeasurementFailed is IDS_ReferenceMeasurementFailed with Query
        /// inserted after the prefix, and the two values are distinct.
        /// </summary>
        public const string IDS_QueryReferenceMeasurementFailed = "IDS_QueryReferenceMeasurementFailed";
        public const string IDS_QuestionContinue = "IDS_QuestionContinue";
        public const string IDS_RandomAddress = "IDS_RandomAddress";
        public const string IDS_RatedDuration = "IDS_RatedDuration";
        public const string IDS_ReadingData = "IDS_ReadingData";
        public const string IDS_ReadUnit = "IDS_ReadUnit";
        public const string IDS_ReadUnitDataFinished = "IDS_ReadUnitDataFinished";
        public const string IDS_RealLoadPower = "IDS_RealLoadPower";
        public const string IDS_RealLoadPowerCanBeQueried = "IDS_RealLoadPowerCanBeQueried";
        public const string IDS_Receive = "IDS_Receive";
        public const string IDS_RecentFiles = "IDS_RecentFiles";
        public const string IDS_ReduceConfiguration = "IDS_ReduceConfiguration";
        public const string IDS_Reduction = "IDS_Reduction";
        public const string IDS_ReductionOnlyWithRegulation = "IDS_ReductionOnlyWithRegulation";
        public const string IDS_ReductionTo = "IDS_ReductionTo";
        public const string IDS_ReductionValueInvalid = "IDS_ReductionValueInvalid";
        /// <summary>
        /// IDS_ReferenceBallastValueInvalid, IDS_ReductionValueInvalid and IDS_SensorValueInvalid
        /// end in ValueInvalid, while IDS_E_InvalidValue puts the words the other way round. The
        /// word order is fixed in each value.
        /// </summary>
        public const string IDS_ReferenceBallast = "IDS_ReferenceBallast";
        public const string IDS_ReferenceBallastValueInvalid = "IDS_ReferenceBallastValueInvalid";
        public const string IDS_ReferenceControlValue = "IDS_ReferenceControlValue";
        public const string IDS_ReferenceMeasurementFailed = "IDS_ReferenceMeasurementFailed";
        public const string IDS_ReferenceMeasurementRunning = "IDS_ReferenceMeasurementRunning";
        public const string IDS_ReferenceSystemPower = "IDS_ReferenceSystemPower";
        public const string IDS_Region = "IDS_Region";
        public const string IDS_Regions = "IDS_Regions";
        /// <summary>
        /// IDS_Regulation is a prefix of six other entries here, from IDS_RegulationActivate to
        /// IDS_RegulationValid, including the plural IDS_Regulations. Only an exact comparison
        /// selects the bare word.
        /// </summary>
        public const string IDS_Regulation = "IDS_Regulation";
        public const string IDS_RegulationActivate = "IDS_RegulationActivate";
        public const string IDS_RegulationNotConfigured = "IDS_RegulationNotConfigured";
        public const string IDS_RegulationNotUsed = "IDS_RegulationNotUsed";
        public const string IDS_Regulations = "IDS_Regulations";
        public const string IDS_RegulationSettings = "IDS_RegulationSettings";
        public const string IDS_RegulationValid = "IDS_RegulationValid";
        /// <summary>
        /// IDS_RelayInternal and IDS_RelaysInternal differ by one s in the middle of the value.
        /// IDS_Relay is a prefix of all five Relay entries.
        /// </summary>
        public const string IDS_Relay = "IDS_Relay";
        public const string IDS_RelayInternal = "IDS_RelayInternal";
        public const string IDS_RelayNrNotSelected = "IDS_RelayNrNotSelected";
        public const string IDS_RelaysInternal = "IDS_RelaysInternal";
        public const string IDS_RelayUsedForLampFailure = "IDS_RelayUsedForLampFailure";
        public const string IDS_Release = "IDS_Release";
        public const string IDS_ReleaseFileName = "IDS_ReleaseFileName";
        public const string IDS_ReLightInRestModeSupported = "IDS_ReLightInRestModeSupported";
        public const string IDS_ReLightResetInhibit = "IDS_ReLightResetInhibit";
        public const string IDS_RemoteInput = "IDS_RemoteInput";
        public const string IDS_RemoteInputs = "IDS_RemoteInputs";
        public const string IDS_RemoteOutput = "IDS_RemoteOutput";
        public const string IDS_RemoteOutputs = "IDS_RemoteOutputs";
        public const string IDS_Remove = "IDS_Remove";
        public const string IDS_Removed = "IDS_Removed";
        public const string IDS_RemoveReferenceTable = "IDS_RemoveReferenceTable";
        public const string IDS_RemoveVirtualDevices = "IDS_RemoveVirtualDevices";
        /// <summary>
        /// IDS_ReportGoToTop writes GoTo with a capital T, while the IDS_Goto entries earlier write
        /// Goto. A case-sensitive search for "Goto" misses this one.
        /// </summary>
        public const string IDS_Repeat = "IDS_Repeat";
        public const string IDS_Replaced = "IDS_Replaced";
        public const string IDS_Report = "IDS_Report";
        public const string IDS_ReportCreate = "IDS_ReportCreate";
        public const string IDS_ReportGoToTop = "IDS_ReportGoToTop";
        public const string IDS_ReportOptions = "IDS_ReportOptions";
        public const string IDS_ReportSave = "IDS_ReportSave";
        public const string IDS_RequestAllValues = "IDS_RequestAllValues";
        /// <summary>
        /// IDS_ResetDurationTestDoneFlag and IDS_ResetFunctionTestDoneFlag mirror the DurationTest
        /// and FunctionTest sets. IDS_ResetTouchdimParameters writes Touchdim with a lower-case d,
        /// while IDS_Panel_TouchDimConfiguration writes TouchDim.
        /// </summary>
        public const string IDS_Reset = "IDS_Reset";
        public const string IDS_ResetConverterSettings = "IDS_ResetConverterSettings";
        public const string IDS_ResetCorridorParameters = "IDS_ResetCorridorParameters";
        public const string IDS_ResetDevice = "IDS_ResetDevice";
        public const string IDS_ResetDurationTestDoneFlag = "IDS_ResetDurationTestDoneFlag";
        public const string IDS_ResetFunctionTestDoneFlag = "IDS_ResetFunctionTestDoneFlag";
        public const string IDS_ResetLampTimes = "IDS_ResetLampTimes";
        public const string IDS_ResetLayout = "IDS_ResetLayout";
        public const string IDS_ResetPressSucceeded = "IDS_ResetPressSucceeded";
        public const string IDS_ResetState = "IDS_ResetState";
        public const string IDS_ResetTouchdimParameters = "IDS_ResetTouchdimParameters";
        public const string IDS_ResolvedDoubleAddresses = "IDS_ResolvedDoubleAddresses";
        public const string IDS_ResourcesAvailable = "IDS_ResourcesAvailable";
        public const string IDS_ResourcesMaximum = "IDS_ResourcesMaximum";
        public const string IDS_ResourcesUsed = "IDS_ResourcesUsed";
        public const string IDS_Rest = "IDS_Rest";
        /// <summary>
        /// IDS_RestartSoftware is a prefix of IDS_RestartSoftwareLanguage and
        /// IDS_RestartSoftwareRestoreLayout. IDS_ResetLayout earlier is a separate value, not a
        /// short form of the latter.
        /// </summary>
        public const string IDS_RestartSoftware = "IDS_RestartSoftware";
        public const string IDS_RestartSoftwareLanguage = "IDS_RestartSoftwareLanguage";
        public const string IDS_RestartSoftwareRestoreLayout = "IDS_RestartSoftwareRestoreLayout";
        public const string IDS_RestModeActive = "IDS_RestModeActive";
        /// <summary>
        /// IDS_RestoreConfig_Info1 and IDS_RestoreConfig_Info2 count from 1 after "_Info", so
        /// "IDS_RestoreConfig_Info" + 2 gives the second. IDS_RestoreConfig is a prefix of both.
        /// </summary>
        public const string IDS_RestoreConfig = "IDS_RestoreConfig";
        public const string IDS_RestoreConfig_Info1 = "IDS_RestoreConfig_Info1";
        public const string IDS_RestoreConfig_Info2 = "IDS_RestoreConfig_Info2";
        public const string IDS_RestoreData = "IDS_RestoreData";
        public const string IDS_Result = "IDS_Result";
        public const string IDS_ResultFromNDevices = "IDS_ResultFromNDevices";
        public const string IDS_Retry = "IDS_Retry";
        public const string IDS_RetrySearch = "IDS_RetrySearch";
        /// <summary>
        /// IDS_RGB is a prefix of IDS_RGBW, so a StartsWith test on "IDS_RGB" matches both.
        /// </summary>
        public const string IDS_RGB = "IDS_RGB";
        public const string IDS_RGBW = "IDS_RGBW";
        public const string IDS_RmsLoadCurrent = "IDS_RmsLoadCurrent";
        public const string IDS_RmsLoadVoltage = "IDS_RmsLoadVoltage";
        public const string IDS_RmsSupplyVoltage = "IDS_RmsSupplyVoltage";
        public const string IDS_Room = "IDS_Room";
        public const string IDS_Rooms = "IDS_Rooms";
        public const string IDS_RoomSuperiorNotEmpty = "IDS_RoomSuperiorNotEmpty";
        /// <summary>
        /// IDS_RTC is in capitals, while the six entries after it, from IDS_RtcNotSet to
        /// IDS_RtcTimes, write Rtc. "IDS_RTC" + "Set" is therefore not the value of IDS_RtcSet.
        /// </summary>
        public const string IDS_RTC = "IDS_RTC";
        public const string IDS_RtcNotSet = "IDS_RtcNotSet";
        public const string IDS_RtcNotSupported = "IDS_RtcNotSupported";
        public const string IDS_RtcNotSupportedHelp = "IDS_RtcNotSupportedHelp";
        public const string IDS_RtcSet = "IDS_RtcSet";
        public const string IDS_RtcTime = "IDS_RtcTime";
        public const string IDS_RtcTimes = "IDS_RtcTimes";
        public const string IDS_Running = "IDS_Running";
        public const string IDS_SameName = "IDS_SameName";
        public const string IDS_SameNameExists = "IDS_SameNameExists";
        public const string IDS_SameTimerMultipleInGroup = "IDS_SameTimerMultipleInGroup";
        public const string IDS_Saturday = "IDS_Saturday";
        public const string IDS_SaturdayShort = "IDS_SaturdayShort";
        public const string IDS_Save = "IDS_Save";
        public const string IDS_SaveAs = "IDS_SaveAs";
        public const string IDS_SaveToController = "IDS_SaveToController";
        public const string IDS_SaveValue = "IDS_SaveValue";
        public const string IDS_Scanning = "IDS_Scanning";
        public const string IDS_Scene = "IDS_Scene";
        /// <summary>
        /// IDS_Scene_00 to IDS_Scene_15 are sixteen entries with a two-digit, zero-padded suffix.
        /// Building one from an index needs the padding: 7.ToString("D2") gives "07" and the value
        /// "IDS_Scene_07", while plain 7 gives "IDS_Scene_7", which matches none of them. The
        /// declared range stops at 15.
        /// </summary>
        public const string IDS_Scene_00 = "IDS_Scene_00";
        public const string IDS_Scene_01 = "IDS_Scene_01";
        public const string IDS_Scene_02 = "IDS_Scene_02";
        public const string IDS_Scene_03 = "IDS_Scene_03";
        public const string IDS_Scene_04 = "IDS_Scene_04";
        public const string IDS_Scene_05 = "IDS_Scene_05";
        public const string IDS_Scene_06 = "IDS_Scene_06";
        public const string IDS_Scene_07 = "IDS_Scene_07";
        public const string IDS_Scene_08 = "IDS_Scene_08";
        public const string IDS_Scene_09 = "IDS_Scene_09";
        public const string IDS_Scene_10 = "IDS_Scene_10";
        public const string IDS_Scene_11 = "IDS_Scene_11";
        public const string IDS_Scene_12 = "IDS_Scene_12";
        public const string IDS_Scene_13 = "IDS_Scene_13";
        public const string IDS_Scene_14 = "IDS_Scene_14";
        public const string IDS_Scene_15 = "IDS_Scene_15";
        public const string IDS_SceneNotSelected = "IDS_SceneNotSelected";
        public const string IDS_SceneRemove = "IDS_SceneRemove";
        public const string IDS_Scenes = "IDS_Scenes";
        public const string IDS_SceneStepping = "IDS_SceneStepping";
        public const string IDS_SearchBallasts = "IDS_SearchBallasts";
        public const string IDS_SearchCanceled = "IDS_SearchCanceled";
        public const string IDS_SearchConnectedBallasts = "IDS_SearchConnectedBallasts";
        public const string IDS_SearchConnectedCouplers = "IDS_SearchConnectedCouplers";
        public const string IDS_SearchCouplers = "IDS_SearchCouplers";
        public const string IDS_SearchCouplerType = "IDS_SearchCouplerType";
        public const string IDS_SearchFinished = "IDS_SearchFinished";
        public const string IDS_Searching = "IDS_Searching";
        public const string IDS_SearchingFor = "IDS_SearchingFor";
        public const string IDS_SearchOnPort = "IDS_SearchOnPort";
        public const string IDS_SearchStarted = "IDS_SearchStarted";
        /// <summary>
        /// IDS_Seconds and IDS_SecondsUnit sit apart from IDS_Minutes, IDS_Hours and IDS_Days.
        /// Among these time words, only seconds has a Unit form.
        /// </summary>
        public const string IDS_Seconds = "IDS_Seconds";
        public const string IDS_SecondsUnit = "IDS_SecondsUnit";
        public const string IDS_SelectCoupler = "IDS_SelectCoupler";
        public const string IDS_SelectDevice = "IDS_SelectDevice";
        public const string IDS_Selected = "IDS_Selected";
        public const string IDS_SelectedBlinkInterval = "IDS_SelectedBlinkInterval";
        public const string IDS_Selection = "IDS_Selection";
        public const string IDS_Send = "IDS_Send";
        public const string IDS_SendFirmwareToDevice = "IDS_SendFirmwareToDevice";
        public const string IDS_SendProjectTo = "IDS_SendProjectTo";
        public const string IDS_Sensor = "IDS_Sensor";
        public const string IDS_SensorAverageValue = "IDS_SensorAverageValue";
        public const string IDS_SensorCoupler = "IDS_SensorCoupler";
        public const string IDS_SensorLevelDifferenceInsufficient = "IDS_SensorLevelDifferenceInsufficient";
        public const string IDS_SensorMeasurementValue = "IDS_SensorMeasurementValue";
        public const string IDS_Sensors = "IDS_Sensors";
        public const string IDS_SensorValueInvalid = "IDS_SensorValueInvalid";
        public const string IDS_SensorValues = "IDS_SensorValues";
        public const string IDS_Separate = "IDS_Separate";
        public const string IDS_Sequence = "IDS_Sequence";
        public const string IDS_Sequencer = "IDS_Sequencer";
        public const string IDS_Serial = "IDS_Serial";
        public const string IDS_SerialNumber = "IDS_SerialNumber";
        public const string IDS_SerialPort = "IDS_SerialPort";
        public const string IDS_ServiceMode = "IDS_ServiceMode";
        public const string IDS_ServiceWindow = "IDS_ServiceWindow";
        public const string IDS_SetBallastLightLevel = "IDS_SetBallastLightLevel";
        public const string IDS_SetFeatureLevel = "IDS_SetFeatureLevel";
        /// <summary>
        /// IDS_SetOutputRangeTo0 and IDS_SetOutputRangeTo1 differ only in their last digit, so
        /// "IDS_SetOutputRangeTo" + 1 gives the second. Only 0 and 1 are declared.
        /// </summary>
        public const string IDS_SetOutputRangeTo0 = "IDS_SetOutputRangeTo0";
        public const string IDS_SetOutputRangeTo1 = "IDS_SetOutputRangeTo1";
        public const string IDS_Settings = "IDS_Settings";
        public const string IDS_SettlingTime = "IDS_SettlingTime";
        public const string IDS_SettlingTimeTe = "IDS_SettlingTimeTe";
        /// <summary>
        /// IDS_Shortaddress has a lower-case a, while IDS_ShortAddresses, IDS_MissingShortAddress,
        /// IDS_MultipleShortAddresses and IDS_UsedShortAddresses write ShortAddress.
        /// "IDS_Shortaddress" + "es" does not equal the value of IDS_ShortAddresses.
        /// </summary>
        public const string IDS_Shortaddress = "IDS_Shortaddress";
        public const string IDS_ShortAddresses = "IDS_ShortAddresses";
        public const string IDS_ShortCircuit = "IDS_ShortCircuit";
        public const string IDS_ShortCircuitDetectionCanBeQueried = "IDS_ShortCircuitDetectionCanBeQueried";
        public const string IDS_Show = "IDS_Show";
        public const string IDS_SiemensFlexconDaliPushbuttonCoupler = "IDS_SiemensFlexconDaliPushbuttonCoupler";
        public const string IDS_SiemensFlexconDaliSensorCoupler = "IDS_SiemensFlexconDaliSensorCoupler";
        public const string IDS_SineWave = "IDS_SineWave";
        public const string IDS_Size = "IDS_Size";
        public const string IDS_SizeBytes = "IDS_SizeBytes";
        public const string IDS_Skipped = "IDS_Skipped";
        public const string IDS_Slider = "IDS_Slider";
        public const string IDS_SoftwareBuild = "IDS_SoftwareBuild";
        public const string IDS_SoftwareTooOldInfo = "IDS_SoftwareTooOldInfo";
        /// <summary>
        /// IDS_SpyOff, IDS_SpyOn and IDS_SpyOnlyCoupler are declared here, away from IDS_Spy,
        /// IDS_SpyFilterHasNoMatches and IDS_SpyOptions in the spy section further down. IDS_SpyOn
        /// is a prefix of IDS_SpyOnlyCoupler, so only an exact match selects it.
        /// </summary>
        public const string IDS_SpyOff = "IDS_SpyOff";
        public const string IDS_SpyOn = "IDS_SpyOn";
        public const string IDS_SpyOnlyCoupler = "IDS_SpyOnlyCoupler";
        public const string IDS_Standard = "IDS_Standard";
        public const string IDS_Start = "IDS_Start";
        public const string IDS_StartBlinkingChain = "IDS_StartBlinkingChain";
        public const string IDS_StartDurationTest = "IDS_StartDurationTest";
        public const string IDS_StartFunctionTest = "IDS_StartFunctionTest";
        public const string IDS_StartIdentification = "IDS_StartIdentification";
        public const string IDS_StartLevel = "IDS_StartLevel";
        public const string IDS_StartUpdate = "IDS_StartUpdate";
        public const string IDS_State = "IDS_State";
        /// <summary>
        /// The IDS_State_ entries add an underscore that IDS_StateCurrent does not have. They sit
        /// apart from the unprefixed IDS_Closed, IDS_NotUsed and IDS_Open, which are separate
        /// values.
        /// </summary>
        public const string IDS_State_Closed = "IDS_State_Closed";
        public const string IDS_State_NotUsed = "IDS_State_NotUsed";
        public const string IDS_State_Open = "IDS_State_Open";
        public const string IDS_StateCurrent = "IDS_StateCurrent";
        public const string IDS_Statistics = "IDS_Statistics";
        public const string IDS_Status = "IDS_Status";
        /// <summary>
        /// The IDS_Status_ run holds eleven entries, from IDS_Status_Disabled to
        /// IDS_Status_Undefined. Several repeat a word used elsewhere without the prefix, such as
        /// IDS_Disabled or IDS_NoAnswer, and the prefix keeps each pair apart.
        /// </summary>
        public const string IDS_Status_Disabled = "IDS_Status_Disabled";
        public const string IDS_Status_Enabled = "IDS_Status_Enabled";
        public const string IDS_Status_Failure = "IDS_Status_Failure";
        public const string IDS_Status_InvalidAddress = "IDS_Status_InvalidAddress";
        public const string IDS_Status_InvalidFirmwareVersion = "IDS_Status_InvalidFirmwareVersion";
        public const string IDS_Status_NoAnswer = "IDS_Status_NoAnswer";
        public const string IDS_Status_NotAvailable = "IDS_Status_NotAvailable";
        public const string IDS_Status_NotConnected = "IDS_Status_NotConnected";
        public const string IDS_Status_TestNotAvailable = "IDS_Status_TestNotAvailable";
        public const string IDS_Status_TestNotStarted = "IDS_Status_TestNotStarted";
        public const string IDS_Status_Undefined = "IDS_Status_Undefined";
        public const string IDS_Step = "IDS_Step";
        /// <summary>
        /// IDS_StepDown is a prefix of IDS_StepDownAndOff on the next line. IDS_OnAndStepUp earlier
        /// puts its extra words in front of StepUp instead, so it is not found by a prefix check on
        /// IDS_StepUp.
        /// </summary>
        public const string IDS_StepDown = "IDS_StepDown";
        public const string IDS_StepDownAndOff = "IDS_StepDownAndOff";
        public const string IDS_Steps = "IDS_Steps";
        public const string IDS_StepUp = "IDS_StepUp";
        public const string IDS_Stop = "IDS_Stop";
        public const string IDS_Stopped = "IDS_Stopped";
        public const string IDS_StopSearching = "IDS_StopSearching";
        public const string IDS_StopTests = "IDS_StopTests";
        public const string IDS_StoreLightLevel = "IDS_StoreLightLevel";
        public const string IDS_StoreScene = "IDS_StoreScene";
        public const string IDS_StoreSetPointValue = "IDS_StoreSetPointValue";
        public const string IDS_Success = "IDS_Success";
        public const string IDS_Summary = "IDS_Summary";
        public const string IDS_Sunday = "IDS_Sunday";
        public const string IDS_SundayShort = "IDS_SundayShort";
        public const string IDS_SupplyFrequency = "IDS_SupplyFrequency";
        public const string IDS_SupplyFrequencyCanBeQueried = "IDS_SupplyFrequencyCanBeQueried";
        public const string IDS_SupplyFrequencyOutOfLimits = "IDS_SupplyFrequencyOutOfLimits";
        public const string IDS_SupplyVoltageCanBeQueried = "IDS_SupplyVoltageCanBeQueried";
        public const string IDS_SupplyVoltageOutOfLimits = "IDS_SupplyVoltageOutOfLimits";
        public const string IDS_Support = "IDS_Support";
        /// <summary>
        /// IDS_SwitchToggle and IDS_Toggle are separate values, as are IDS_SwitchStatus and
        /// IDS_Status. The Switch prefix is part of each string, not a grouping the compiler knows
        /// about.
        /// </summary>
        public const string IDS_Switch = "IDS_Switch";
        public const string IDS_SwitchedMaintainedControlGear = "IDS_SwitchedMaintainedControlGear";
        public const string IDS_SwitchedOffDaliPorts = "IDS_SwitchedOffDaliPorts";
        public const string IDS_Switches = "IDS_Switches";
        public const string IDS_SwitchLightNotOn = "IDS_SwitchLightNotOn";
        public const string IDS_SwitchLightOff = "IDS_SwitchLightOff";
        public const string IDS_SwitchLinkage = "IDS_SwitchLinkage";
        public const string IDS_SwitchOffDevice = "IDS_SwitchOffDevice";
        public const string IDS_SwitchOffInternalPullUp = "IDS_SwitchOffInternalPullUp";
        public const string IDS_SwitchOnInternalPullUp = "IDS_SwitchOnInternalPullUp";
        public const string IDS_SwitchParallel = "IDS_SwitchParallel";
        public const string IDS_SwitchSeries = "IDS_SwitchSeries";
        public const string IDS_SwitchStatus = "IDS_SwitchStatus";
        public const string IDS_SwitchToggle = "IDS_SwitchToggle";
        /// <summary>
        /// The value has "Hightlighting" with the extra t, exactly as the identifier does, so a
        /// search for "Highlighting" does not find it.
        /// </summary>
        public const string IDS_SyntaxHightlighting = "IDS_SyntaxHightlighting";
        public const string IDS_SystemEventsRoom = "IDS_SystemEventsRoom";
        public const string IDS_SystemFailureLevel = "IDS_SystemFailureLevel";
        public const string IDS_SystemFailureLevelMode = "IDS_SystemFailureLevelMode";
        public const string IDS_TemperatureCanBeQueried = "IDS_TemperatureCanBeQueried";
        public const string IDS_Test = "IDS_Test";
        public const string IDS_TestCalendar = "IDS_TestCalendar";
        public const string IDS_TestDelayTime = "IDS_TestDelayTime";
        public const string IDS_TestExecutionTimeout = "IDS_TestExecutionTimeout";
        public const string IDS_TestTiming = "IDS_TestTiming";
        public const string IDS_TheGearContainsAMainsRelayForPowerSwitching = "IDS_TheGearContainsAMainsRelayForPowerSwitching";
        public const string IDS_ThermalBytes = "IDS_ThermalBytes";
        public const string IDS_ThermalLoad = "IDS_ThermalLoad";
        public const string IDS_ThermalOverloadTime = "IDS_ThermalOverloadTime";
        public const string IDS_ThermalOverloadWithLightLevelReduction = "IDS_ThermalOverloadWithLightLevelReduction";
        public const string IDS_ThermalOverloadWithOutputLevelReduction = "IDS_ThermalOverloadWithOutputLevelReduction";
        public const string IDS_ThermalOverloadWithOutputLevelReductionCanBeQueried = "IDS_ThermalOverloadWithOutputLevelReductionCanBeQueried";
        public const string IDS_ThermalShutDown = "IDS_ThermalShutDown";
        /// <summary>
        /// IDS_ThermalShutdownCanBeQueried and IDS_ThermalShutDownCanBeQueried on the next line
        /// differ only in the case of the d. Both declarations compile because C# identifiers are
        /// case-sensitive, and their values differ in the same way. IDS_ThermalShutDown above uses
        /// the capital D.
        /// </summary>
        public const string IDS_ThermalShutdownCanBeQueried = "IDS_ThermalShutdownCanBeQueried";
        public const string IDS_ThermalShutDownCanBeQueried = "IDS_ThermalShutDownCanBeQueried";
        public const string IDS_Thresholds = "IDS_Thresholds";
        public const string IDS_Thursday = "IDS_Thursday";
        public const string IDS_ThursdayShort = "IDS_ThursdayShort";
        public const string IDS_Time = "IDS_Time";
        public const string IDS_TimeNow = "IDS_TimeNow";
        public const string IDS_Timer = "IDS_Timer";
        public const string IDS_TimerRemove = "IDS_TimerRemove";
        public const string IDS_Timers = "IDS_Timers";
        public const string IDS_TimeSet = "IDS_TimeSet";
        public const string IDS_TimeStart = "IDS_TimeStart";
        public const string IDS_TimeStartUnit = "IDS_TimeStartUnit";
        public const string IDS_Title = "IDS_Title";
        public const string IDS_Toggle = "IDS_Toggle";
        public const string IDS_ToggleNotAllowedWithPir = "IDS_ToggleNotAllowedWithPir";
        public const string IDS_TooManyScenes = "IDS_TooManyScenes";
        public const string IDS_Total = "IDS_Total";
        /// <summary>
        /// IDS_TouchPanelButton32 writes Panel with a capital P, and IDS_TouchpanelTP writes it
        /// with a lower-case p. A case-sensitive search for either spelling finds only one of the
        /// two.
        /// </summary>
        public const string IDS_TouchPanelButton32 = "IDS_TouchPanelButton32";
        public const string IDS_TouchpanelTP = "IDS_TouchpanelTP";
        public const string IDS_TrailingEdgeModeRunning = "IDS_TrailingEdgeModeRunning";
        public const string IDS_TrailingOnly = "IDS_TrailingOnly";
        public const string IDS_TransmitToSyrovio = "IDS_TransmitToSyrovio";
        public const string IDS_Tuesday = "IDS_Tuesday";
        public const string IDS_TuesdayShort = "IDS_TuesdayShort";
        public const string IDS_Type = "IDS_Type";
        public const string IDS_Unchanged = "IDS_Unchanged";
        public const string IDS_Undetermined = "IDS_Undetermined";
        public const string IDS_Unit = "IDS_Unit";
        public const string IDS_UnitDaliValue = "IDS_UnitDaliValue";
        public const string IDS_UnitLevel = "IDS_UnitLevel";
        /// <summary>
        /// IDS_UnitPercentAbsolute, IDS_UnitPercentMinMax and IDS_UnitPercentRelative share the
        /// stem IDS_UnitPercent, so a prefix check on it returns these three. IDS_Unit itself is a
        /// prefix of every entry from here to IDS_UnitWithInvalidAddress.
        /// </summary>
        public const string IDS_UnitPercentAbsolute = "IDS_UnitPercentAbsolute";
        public const string IDS_UnitPercentMinMax = "IDS_UnitPercentMinMax";
        public const string IDS_UnitPercentRelative = "IDS_UnitPercentRelative";
        public const string IDS_Units = "IDS_Units";
        public const string IDS_UnitSelected = "IDS_UnitSelected";
        public const string IDS_UnitsMultiple = "IDS_UnitsMultiple";
        public const string IDS_UnitWithInvalidAddress = "IDS_UnitWithInvalidAddress";
        public const string IDS_Unknown = "IDS_Unknown";
        /// <summary>
        /// IDS_UnknownComboBox and IDS_NoneComboBox are the only entries that end in ComboBox. Each
        /// is the plain value IDS_Unknown or IDS_None with "ComboBox" appended.
        /// </summary>
        public const string IDS_UnknownComboBox = "IDS_UnknownComboBox";
        public const string IDS_Up = "IDS_Up";
        public const string IDS_Update = "IDS_Update";
        public const string IDS_UpdateFile_Directory = "IDS_UpdateFile_Directory";
        public const string IDS_UpdateFile_Open = "IDS_UpdateFile_Open";
        /// <summary>
        /// IDS_Upload is a prefix of six more entries, among them IDS_UploadedBy, where "ed"
        /// follows it directly. IDS_UploadCanceled is itself a prefix of
        /// IDS_UploadCanceledUnstable.
        /// </summary>
        public const string IDS_Upload = "IDS_Upload";
        public const string IDS_UploadCanceled = "IDS_UploadCanceled";
        public const string IDS_UploadCanceledUnstable = "IDS_UploadCanceledUnstable";
        public const string IDS_UploadedBy = "IDS_UploadedBy";
        public const string IDS_UploadFinishedSuccessful = "IDS_UploadFinishedSuccessful";
        public const string IDS_UploadProject = "IDS_UploadProject";
        public const string IDS_UploadToSyrovioProfessional = "IDS_UploadToSyrovioProfessional";
        public const string IDS_UpSwitchOff = "IDS_UpSwitchOff";
        public const string IDS_UpSwitchOffThreshold = "IDS_UpSwitchOffThreshold";
        public const string IDS_UpSwitchOn = "IDS_UpSwitchOn";
        public const string IDS_UpSwitchOnThreshold = "IDS_UpSwitchOnThreshold";
        public const string IDS_Usable = "IDS_Usable";
        public const string IDS_Usage = "IDS_Usage";
        public const string IDS_UseActualLevel = "IDS_UseActualLevel";
        public const string IDS_UsedShortAddresses = "IDS_UsedShortAddresses";
        public const string IDS_UseExistingName = "IDS_UseExistingName";
        public const string IDS_UserActionNotExecuted = "IDS_UserActionNotExecuted";
        public const string IDS_UserName = "IDS_UserName";
        public const string IDS_Value = "IDS_Value";
        public const string IDS_Values = "IDS_Values";
        public const string IDS_Variables = "IDS_Variables";
        /// <summary>
        /// IDS_Version is a prefix of the nine entries from IDS_VersionBeta1 to
        /// IDS_VersionSoftware, so only an exact comparison selects it.
        /// </summary>
        public const string IDS_Version = "IDS_Version";
        /// <summary>
        /// IDS_VersionBeta1 to IDS_VersionBeta4 count from 1 without padding.
        /// IDS_VersionBetaExpired shares their stem, so a prefix check on "IDS_VersionBeta" returns
        /// all five.
        /// </summary>
        public const string IDS_VersionBeta1 = "IDS_VersionBeta1";
        public const string IDS_VersionBeta2 = "IDS_VersionBeta2";
        public const string IDS_VersionBeta3 = "IDS_VersionBeta3";
        public const string IDS_VersionBeta4 = "IDS_VersionBeta4";
        public const string IDS_VersionBetaExpired = "IDS_VersionBetaExpired";
        public const string IDS_VersionFirmware = "IDS_VersionFirmware";
        public const string IDS_VersionMajor = "IDS_VersionMajor";
        public const string IDS_VersionMinor = "IDS_VersionMinor";
        public const string IDS_VersionSoftware = "IDS_VersionSoftware";
        public const string IDS_Virtual = "IDS_Virtual";
        public const string IDS_WaitTime = "IDS_WaitTime";
        public const string IDS_Warning = "IDS_Warning";
        /// <summary>
        /// This is the only Warning entry with an underscore after Warning, since
        /// IDS_WarningDataNotSaved has none. A prefix check on "IDS_Warning_" therefore finds just
        /// this one.
        /// </summary>
        public const string IDS_Warning_SystemFailureLevelGlobalChanged = "IDS_Warning_SystemFailureLevelGlobalChanged";
        public const string IDS_WarningDataNotSaved = "IDS_WarningDataNotSaved";
        public const string IDS_Wednesday = "IDS_Wednesday";
        public const string IDS_WednesdayShort = "IDS_WednesdayShort";
        public const string IDS_WindowsVersion = "IDS_WindowsVersion";
        public const string IDS_Yes = "IDS_Yes";
        public const string IDS_Zone = "IDS_Zone";
        public const string IDS_Zones = "IDS_Zones";





        /// <summary>
        /// Spy
        /// </summary>



        // Common
        public const string IDS_AddressFilter       = "IDS_AddressFilter";
        /// <summary>
        /// Entries in the spy section pad the space before the equals sign to line up their values.
        /// The spaces lie outside the string literals, so they change no value. The section is not
        /// in alphabetical order; for instance, IDS_PageUp10 comes before IDS_PageDown10 and
        /// IDS_PortFilter follows IDS_WizardStop. As everywhere in the class, the order has no
        /// effect.
        /// </summary>
        public const string IDS_ArcPwrCtrlCmd       = "IDS_ArcPwrCtrlCmd";
        public const string IDS_Available           = "IDS_Available";
        public const string IDS_Broadcast           = "IDS_Broadcast";
        public const string IDS_Clear               = "IDS_Clear";
        public const string IDS_Columns             = "IDS_Columns";
        public const string IDS_CommandFilter       = "IDS_CommandFilter";
        /// <summary>
        /// IDS_ControlCmd, IDS_ControlDeviceCmd and IDS_ControlGearCmd share "IDS_Control" and all
        /// end in Cmd. IDS_Special and IDS_SpecialCmd further down show the rule for that ending:
        /// the Cmd value is the plain value with "Cmd" appended.
        /// </summary>
        public const string IDS_ConfigCmd           = "IDS_ConfigCmd";
        public const string IDS_ControlCmd          = "IDS_ControlCmd";
        public const string IDS_ControlDeviceCmd    = "IDS_ControlDeviceCmd";
        public const string IDS_ControlGearCmd      = "IDS_ControlGearCmd";
        public const string IDS_DeviceTypeCmd       = "IDS_DeviceTypeCmd";
        public const string IDS_EventCmd            = "IDS_EventCmd";
        public const string IDS_ExchangeCmd         = "IDS_ExchangeCmd";
        public const string IDS_Export              = "IDS_Export";
        /// <summary>
        /// IDS_File earlier is a prefix of this value and of IDS_FileName, IDS_FileOpen,
        /// IDS_FileSpy and IDS_FileReportFilter. The IDS_E_File entries start with "IDS_E_" and are
        /// not matched by it.
        /// </summary>
        public const string IDS_FileCouldNotBeOpened           = "IDS_FileCouldNotBeOpened";
        public const string IDS_FileName            = "IDS_FileName";
        public const string IDS_FileOpen            = "IDS_FileOpen";
        public const string IDS_FileSpy             = "IDS_FileSpy";
        public const string IDS_Filter              = "IDS_Filter";
        /// <summary>
        /// This lower-case value and IDS_None earlier can coexist only because identifiers and
        /// ordinal comparisons are case-sensitive. Adding both to a Dictionary built with
        /// StringComparer.OrdinalIgnoreCase would make the second Add throw for a duplicate key.
        /// </summary>
        public const string IDS_none                 = "IDS_none";
        public const string IDS_OnlineSpy           = "IDS_OnlineSpy";
        public const string IDS_SyrovioCmd            = "IDS_SyrovioCmd";
        public const string IDS_SyrovioCouplerCmd     = "IDS_SyrovioCouplerCmd";
        /// <summary>
        /// IDS_PageUp is a prefix of IDS_PageUp10, and IDS_PageDown is a prefix of IDS_PageDown10.
        /// The 10 is part of the value, so "IDS_PageUp" + 10 gives the value of IDS_PageUp10.
        /// </summary>
        public const string IDS_PageDown            = "IDS_PageDown";
        public const string IDS_PageUp              = "IDS_PageUp";
        public const string IDS_PageUp10            = "IDS_PageUp10";
        public const string IDS_PageDown10            = "IDS_PageDown10";

        public const string IDS_Editor              = "IDS_Editor";
        public const string IDS_Path                = "IDS_Path";
        public const string IDS_Play                = "IDS_Play";
        public const string IDS_QueryCmd            = "IDS_QueryCmd";
        /// <summary>
        /// IDS_Record is a prefix of IDS_RecordOptions and of IDS_RecorderRunning, whose value
        /// continues with "er" straight after Record.
        /// </summary>
        public const string IDS_Record              = "IDS_Record";
        public const string IDS_RecorderRunning     = "IDS_RecorderRunning";
        public const string IDS_RecordOptions       = "IDS_RecordOptions";

        public const string IDS_Special             = "IDS_Special";
        public const string IDS_SpecialCmd          = "IDS_SpecialCmd";

        public const string IDS_Spy                 = "IDS_Spy";
        public const string IDS_SpyFilterHasNoMatches   = "IDS_SpyFilterHasNoMatches";
        public const string IDS_SpyOptions          = "IDS_SpyOptions";


        public const string IDS_WizardStop          = "IDS_WizardStop";
        public const string IDS_PortFilter          = "IDS_PortFilter";

        /// <summary>
        /// IDS_HWVersion differs from IDS_FWVersion earlier only in the two letters after the
        /// prefix. It sits between the spy section and the "N_Features" block, far from its
        /// partner.
        /// </summary>
        public const string IDS_HWVersion = "IDS_HWVersion";

              // N_Features
        public const string IDS_L_DoActivate = "IDS_L_DoActivate";
        /// <summary>
        /// IDS_L_Feature and IDS_L_DeviceFeature differ from IDS_FeatureId and IDS_Features earlier
        /// by the IDS_L_ prefix. IDS_L_Registrykey writes key in lower case, while
        /// IDS_FeatureLevelKey capitalises it.
        /// </summary>
        public const string IDS_L_Feature = "IDS_L_Feature";
        public const string IDS_L_Registrykey = "IDS_L_Registrykey";
        public const string IDS_L_DeviceFeature = "IDS_L_DeviceFeature";
        public const string IDS_L_GeneralProperties = "IDS_L_GeneralProperties";


        /// <summary>
        /// DockPanel
        /// </summary>
        public const string IDS_C__Docking = "IDS_C__Docking";
        /// <summary>
        /// The three entries from IDS_C__Docking put two underscores after C, giving values such as
        /// "IDS_C__DockingNotification". A value built as "IDS_C_" + "DockingNotification" has only
        /// one underscore and matches nothing declared. IDS_C__Docking is a prefix of
        /// IDS_C__DockingNotification.
        /// </summary>
        public const string IDS_C__DockingNotification = "IDS_C__DockingNotification";
        public const string IDS_C__PropertyChanged = "IDS_C__PropertyChanged";
        /// <summary>
        /// Most names from here to the end have three parts after IDS_, separated by underscores.
        /// For example, IDS_DockContentHandler_Show_NullPane has DockContentHandler, Show and
        /// NullPane. Endings such as _Description, _InvalidValue and _InvalidIndex recur under
        /// different first parts, so an ending alone never identifies one entry.
        /// </summary>
        public const string IDS_DockAreaEditor_FloatCheckBoxText = "IDS_DockAreaEditor_FloatCheckBoxText";
        public const string IDS_DockContent_AllowEndUserDocking_Description = "IDS_DockContent_AllowEndUserDocking_Description";
        public const string IDS_DockContent_AutoHidePortion_Description = "IDS_DockContent_AutoHidePortion_Description";
        public const string IDS_DockContent_CloseButton_Description = "IDS_DockContent_CloseButton_Description";
        public const string IDS_DockContent_CloseButtonVisible_Description = "IDS_DockContent_CloseButtonVisible_Description";
        public const string IDS_DockContent_Constructor_InvalidForm = "IDS_DockContent_Constructor_InvalidForm";
        public const string IDS_DockContent_DockAreas_Description = "IDS_DockContent_DockAreas_Description";
        public const string IDS_DockContent_DockStateChanged_Description = "IDS_DockContent_DockStateChanged_Description";
        public const string IDS_DockContent_HideOnClose_Description = "IDS_DockContent_HideOnClose_Description";
        public const string IDS_DockContent_ShowHint_Description = "IDS_DockContent_ShowHint_Description";
        public const string IDS_DockContent_TabPageContextMenu_Description = "IDS_DockContent_TabPageContextMenu_Description";
        public const string IDS_DockContent_TabText_Description = "IDS_DockContent_TabText_Description";
        public const string IDS_DockContent_ToolTipText_Description = "IDS_DockContent_ToolTipText_Description";
        /// <summary>
        /// The IDS_DockContentHandler_ entries run to IDS_DockContentHandler_ShowHint_InvalidValue.
        /// "IDS_DockContent_" is not a prefix of any of them, because Handler follows DockContent
        /// without an underscore. Prefix checks on "IDS_DockContent_" and "IDS_DockContentHandler_"
        /// therefore select separate sets.
        /// </summary>
        public const string IDS_DockContentHandler_AutoHidePortion_OutOfRange = "IDS_DockContentHandler_AutoHidePortion_OutOfRange";
        public const string IDS_DockContentHandler_DockAreas_InvalidValue = "IDS_DockContentHandler_DockAreas_InvalidValue";
        public const string IDS_DockContentHandler_DockPane_InvalidValue = "IDS_DockContentHandler_DockPane_InvalidValue";
        public const string IDS_DockContentHandler_FloatPane_InvalidValue = "IDS_DockContentHandler_FloatPane_InvalidValue";
        public const string IDS_DockContentHandler_IsFloat_InvalidValue = "IDS_DockContentHandler_IsFloat_InvalidValue";
        public const string IDS_DockContentHandler_SetDockState_InvalidState = "IDS_DockContentHandler_SetDockState_InvalidState";
        public const string IDS_DockContentHandler_SetDockState_NullPanel = "IDS_DockContentHandler_SetDockState_NullPanel";
        /// <summary>
        /// Five entries have Show as their middle part, ending in InvalidBeforeContent,
        /// InvalidDockState, InvalidPrevPane, NullDockPanel and NullPane.
        /// IDS_DockContentHandler_ShowHint_InvalidValue shares the letters Show, but its middle
        /// part is ShowHint, so a check for "_Show_" leaves it out.
        /// </summary>
        public const string IDS_DockContentHandler_Show_InvalidBeforeContent = "IDS_DockContentHandler_Show_InvalidBeforeContent";
        public const string IDS_DockContentHandler_Show_InvalidDockState = "IDS_DockContentHandler_Show_InvalidDockState";
        public const string IDS_DockContentHandler_Show_InvalidPrevPane = "IDS_DockContentHandler_Show_InvalidPrevPane";
        public const string IDS_DockContentHandler_Show_NullDockPanel = "IDS_DockContentHandler_Show_NullDockPanel";
        public const string IDS_DockContentHandler_Show_NullPane = "IDS_DockContentHandler_Show_NullPane";
        public const string IDS_DockContentHandler_ShowHint_InvalidValue = "IDS_DockContentHandler_ShowHint_InvalidValue";
        public const string IDS_DockDragSource_DockTo_InvalidPanel = "IDS_DockDragSource_DockTo_InvalidPanel";
        public const string IDS_DockHandler_TabPageContextMenuStrip_Description = "IDS_DockHandler_TabPageContextMenuStrip_Description";
        /// <summary>
        /// IDS_DockIndicator_PaneDiamond is a prefix of the seven entries after it, which add
        /// _Bottom, _Fill, _HotSpot, _HotSpotIndex, _Left, _Right and _Top. _HotSpot is itself a
        /// prefix of _HotSpotIndex.
        /// </summary>
        public const string IDS_DockIndicator_PaneDiamond = "IDS_DockIndicator_PaneDiamond";
        public const string IDS_DockIndicator_PaneDiamond_Bottom = "IDS_DockIndicator_PaneDiamond_Bottom";
        public const string IDS_DockIndicator_PaneDiamond_Fill = "IDS_DockIndicator_PaneDiamond_Fill";
        public const string IDS_DockIndicator_PaneDiamond_HotSpot = "IDS_DockIndicator_PaneDiamond_HotSpot";
        public const string IDS_DockIndicator_PaneDiamond_HotSpotIndex = "IDS_DockIndicator_PaneDiamond_HotSpotIndex";
        public const string IDS_DockIndicator_PaneDiamond_Left = "IDS_DockIndicator_PaneDiamond_Left";
        public const string IDS_DockIndicator_PaneDiamond_Right = "IDS_DockIndicator_PaneDiamond_Right";
        public const string IDS_DockIndicator_PaneDiamond_Top = "IDS_DockIndicator_PaneDiamond_Top";
        /// <summary>
        /// Five directions (Bottom, Fill, Left, Right and Top) each appear as a Panel entry and a
        /// Panel entry with _Active, ten entries in all. Left in its active form is
        /// "IDS_DockIndicator_PanelLeft" + "_Active". The pane-diamond entries above put an
        /// underscore before the direction, and these do not.
        /// </summary>
        public const string IDS_DockIndicator_PanelBottom = "IDS_DockIndicator_PanelBottom";
        public const string IDS_DockIndicator_PanelBottom_Active = "IDS_DockIndicator_PanelBottom_Active";
        public const string IDS_DockIndicator_PanelFill = "IDS_DockIndicator_PanelFill";
        public const string IDS_DockIndicator_PanelFill_Active = "IDS_DockIndicator_PanelFill_Active";
        public const string IDS_DockIndicator_PanelLeft = "IDS_DockIndicator_PanelLeft";
        public const string IDS_DockIndicator_PanelLeft_Active = "IDS_DockIndicator_PanelLeft_Active";
        public const string IDS_DockIndicator_PanelRight = "IDS_DockIndicator_PanelRight";
        public const string IDS_DockIndicator_PanelRight_Active = "IDS_DockIndicator_PanelRight_Active";
        public const string IDS_DockIndicator_PanelTop = "IDS_DockIndicator_PanelTop";
        public const string IDS_DockIndicator_PanelTop_Active = "IDS_DockIndicator_PanelTop_Active";
        public const string IDS_DockIndicator_ToolTipText = "IDS_DockIndicator_ToolTipText";
        /// <summary>
        /// The IDS_DockPane_ entries run to IDS_DockPane_SetDockState_InvalidState. "IDS_DockPane_"
        /// is not a prefix of the IDS_DockPaneCaption_, IDS_DockPanel_ or IDS_DockPaneStrip_
        /// values, because each of those continues without an underscore after DockPane.
        /// </summary>
        public const string IDS_DockPane_ActiveContent_InvalidValue = "IDS_DockPane_ActiveContent_InvalidValue";
        public const string IDS_DockPane_AutoHide = "IDS_DockPane_AutoHide";
        public const string IDS_DockPane_Close = "IDS_DockPane_Close";
        public const string IDS_DockPane_Constructor_NullContent = "IDS_DockPane_Constructor_NullContent";
        public const string IDS_DockPane_Constructor_NullDockPanel = "IDS_DockPane_Constructor_NullDockPanel";
        /// <summary>
        /// IDS_DockPane_Dock is a prefix of the five IDS_DockPane_DockTo_ entries that follow, so
        /// an exact comparison is needed to select it.
        /// </summary>
        public const string IDS_DockPane_Dock = "IDS_DockPane_Dock";
        public const string IDS_DockPane_DockTo_InvalidContainer = "IDS_DockPane_DockTo_InvalidContainer";
        public const string IDS_DockPane_DockTo_NoPrevPane = "IDS_DockPane_DockTo_NoPrevPane";
        public const string IDS_DockPane_DockTo_NullContainer = "IDS_DockPane_DockTo_NullContainer";
        public const string IDS_DockPane_DockTo_NullPrevPane = "IDS_DockPane_DockTo_NullPrevPane";
        public const string IDS_DockPane_DockTo_SelfPrevPane = "IDS_DockPane_DockTo_SelfPrevPane";
        public const string IDS_DockPane_FloatWindow_InvalidValue = "IDS_DockPane_FloatWindow_InvalidValue";
        public const string IDS_DockPane_Option = "IDS_DockPane_Option";
        public const string IDS_DockPane_OptionOverflow = "IDS_DockPane_OptionOverflow";
        public const string IDS_DockPane_SetContentIndex_InvalidContent = "IDS_DockPane_SetContentIndex_InvalidContent";
        public const string IDS_DockPane_SetContentIndex_InvalidIndex = "IDS_DockPane_SetContentIndex_InvalidIndex";
        /// <summary>
        /// The same middle and last parts, SetDockState and InvalidState, appear under
        /// IDS_DockContentHandler_ above. Only the first part tells these two values apart.
        /// </summary>
        public const string IDS_DockPane_SetDockState_InvalidState = "IDS_DockPane_SetDockState_InvalidState";
        /// <summary>
        /// The three caption tooltips parallel IDS_DockPane_AutoHide, IDS_DockPane_Close and
        /// IDS_DockPane_Option. The tooltip value ends in the plural Options, while the pane value
        /// is singular.
        /// </summary>
        public const string IDS_DockPaneCaption_ToolTipAutoHide = "IDS_DockPaneCaption_ToolTipAutoHide";
        public const string IDS_DockPaneCaption_ToolTipClose = "IDS_DockPaneCaption_ToolTipClose";
        public const string IDS_DockPaneCaption_ToolTipOptions = "IDS_DockPaneCaption_ToolTipOptions";
        /// <summary>
        /// The IDS_DockPanel_ run holds twenty-seven entries, from
        /// IDS_DockPanel_ActiveAutoHideContent_InvalidValue to
        /// IDS_DockPanel_ShowDocumentIcon_Description. It mixes three-part names with two-part ones
        /// such as IDS_DockPanel_Description and IDS_DockPanel_DockPanelSkin.
        /// </summary>
        public const string IDS_DockPanel_ActiveAutoHideContent_InvalidValue = "IDS_DockPanel_ActiveAutoHideContent_InvalidValue";
        public const string IDS_DockPanel_ActiveContentChanged_Description = "IDS_DockPanel_ActiveContentChanged_Description";
        public const string IDS_DockPanel_ActiveDocumentChanged_Description = "IDS_DockPanel_ActiveDocumentChanged_Description";
        public const string IDS_DockPanel_ActivePaneChanged_Description = "IDS_DockPanel_ActivePaneChanged_Description";
        public const string IDS_DockPanel_AllowEndUserDocking_Description = "IDS_DockPanel_AllowEndUserDocking_Description";
        /// <summary>
        /// IDS_DockPanel_AllowEndUserDocking_Description and this entry differ by Nested in the
        /// middle, so neither value is a prefix of the other.
        /// IDS_DockContent_AllowEndUserDocking_Description repeats the first one under another
        /// first part.
        /// </summary>
        public const string IDS_DockPanel_AllowEndUserNestedDocking_Description = "IDS_DockPanel_AllowEndUserNestedDocking_Description";
        public const string IDS_DockPanel_ContentAdded_Description = "IDS_DockPanel_ContentAdded_Description";
        public const string IDS_DockPanel_ContentRemoved_Description = "IDS_DockPanel_ContentRemoved_Description";
        public const string IDS_DockPanel_DefaultFloatWindowSize_Description = "IDS_DockPanel_DefaultFloatWindowSize_Description";
        public const string IDS_DockPanel_Description = "IDS_DockPanel_Description";
        /// <summary>
        /// Four portion entries (Bottom, Left, Right and Top) each end in _Description.
        /// "IDS_DockPanel_Dock" + "Top" + "Portion_Description" gives the last of them.
        /// IDS_DockPanel_DockPanelSkin sits between Left and Right because the list is
        /// alphabetical.
        /// </summary>
        public const string IDS_DockPanel_DockBottomPortion_Description = "IDS_DockPanel_DockBottomPortion_Description";
        public const string IDS_DockPanel_DockLeftPortion_Description = "IDS_DockPanel_DockLeftPortion_Description";
        public const string IDS_DockPanel_DockPanelSkin = "IDS_DockPanel_DockPanelSkin";
        public const string IDS_DockPanel_DockRightPortion_Description = "IDS_DockPanel_DockRightPortion_Description";
        public const string IDS_DockPanel_DockTopPortion_Description = "IDS_DockPanel_DockTopPortion_Description";
        public const string IDS_DockPanel_DocumentStyle_Description = "IDS_DockPanel_DocumentStyle_Description";
        public const string IDS_DockPanel_DocumentTabStripLocation = "IDS_DockPanel_DocumentTabStripLocation";
        public const string IDS_DockPanel_LoadFromXml_AlreadyInitialized = "IDS_DockPanel_LoadFromXml_AlreadyInitialized";
        public const string IDS_DockPanel_LoadFromXml_InvalidFormatVersion = "IDS_DockPanel_LoadFromXml_InvalidFormatVersion";
        public const string IDS_DockPanel_LoadFromXml_InvalidXmlFormat = "IDS_DockPanel_LoadFromXml_InvalidXmlFormat";
        public const string IDS_DockPanel_ParentForm_Invalid = "IDS_DockPanel_ParentForm_Invalid";
        /// <summary>
        /// The two XmlFileComment entries count from 1 with no padding and no underscore before the
        /// digit. The second is "IDS_DockPanel_Persistor_XmlFileComment" + 2.
        /// </summary>
        public const string IDS_DockPanel_Persistor_XmlFileComment1 = "IDS_DockPanel_Persistor_XmlFileComment1";
        public const string IDS_DockPanel_Persistor_XmlFileComment2 = "IDS_DockPanel_Persistor_XmlFileComment2";
        public const string IDS_DockPanel_RightToLeftLayout_Description = "IDS_DockPanel_RightToLeftLayout_Description";
        public const string IDS_DockPanel_SetPaneIndex_InvalidIndex = "IDS_DockPanel_SetPaneIndex_InvalidIndex";
        public const string IDS_DockPanel_SetPaneIndex_InvalidPane = "IDS_DockPanel_SetPaneIndex_InvalidPane";
        public const string IDS_DockPanel_ShowDocumentIcon_Description = "IDS_DockPanel_ShowDocumentIcon_Description";
        /// <summary>
        /// IDS_DockPaneStrip_ToolTipClose and IDS_DockPaneCaption_ToolTipClose end the same way and
        /// differ only in Strip versus Caption.
        /// </summary>
        public const string IDS_DockPaneStrip_ToolTipClose = "IDS_DockPaneStrip_ToolTipClose";
        public const string IDS_DockPaneStrip_ToolTipWindowList = "IDS_DockPaneStrip_ToolTipWindowList";
        /// <summary>
        /// The FloatWindow entries repeat middle and last parts used elsewhere:
        /// Constructor_NullDockPanel under IDS_DockPane_, and SetPaneIndex_InvalidIndex and
        /// SetPaneIndex_InvalidPane under IDS_DockPanel_. The first part is what tells each pair
        /// apart. IDS_DockPane_FloatWindow_InvalidValue has FloatWindow only as its middle part, so
        /// a prefix check on "IDS_FloatWindow_" leaves it out.
        /// </summary>
        public const string IDS_FloatWindow_Constructor_NullDockPanel = "IDS_FloatWindow_Constructor_NullDockPanel";
        public const string IDS_FloatWindow_SetPaneIndex_InvalidIndex = "IDS_FloatWindow_SetPaneIndex_InvalidIndex";
        public const string IDS_FloatWindow_SetPaneIndex_InvalidPane = "IDS_FloatWindow_SetPaneIndex_InvalidPane";
    }
}
