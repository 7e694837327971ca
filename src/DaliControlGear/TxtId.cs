/*
 * Declares a flat set of public string constants, each holding a key whose text matches its own
 * field name except for a few entries noted below. There are no methods, no instance state and no
 * required call order. Every member is a const, so the compiler copies the literal text into each
 * place that references it, and the values can be used as switch case labels or attribute
 * arguments. The keys fall into runs by their leading segment (IDS_C_, IDS_P_, IDS_E_, IDS_L_,
 * IDS_Tt_, IDS_V_), and many IDS_P_ keys carry a further GMB_, Oem, Pmd, OSMB or Mpc segment. No
 * two constants share a value.
 */
namespace DaliControlGear
{
	/// <summary>
	/// The class is not static, so it can be instantiated, but an instance exposes nothing, because
	/// const members are implicitly static and are reached as TxtId.Name. Since consts are copied
	/// into referencing code at compile time, a changed value only reaches other assemblies once
	/// they are rebuilt against this one.
	/// </summary>
	public class TxtId
	{
		public const string IDS_C_Default = "IDS_C_Default";
		public const string IDS_C_GearBasic = "IDS_C_GearBasic";
		/// <summary>
		/// Its value is the common prefix of the numbered constants that follow, so appending an
		/// integer from 0 through 10 gives one of them exactly: "IDS_C_Bank_" + 3 produces
		/// "IDS_C_Bank_3", which equals IDS_C_Bank_3. An integer of 11 or more, or a negative one,
		/// yields text that matches no constant here. The same prefix also starts the named bank
		/// keys further down, such as IDS_C_Bank_Power and IDS_C_Bank_OEM.
		/// </summary>
		public const string IDS_C_Bank_ = "IDS_C_Bank_";
		/// <summary>
		/// Eleven numbered keys, 0 through 10, run without gaps. Nothing here generates them, so
		/// any further number needs its own constant.
		/// </summary>
		public const string IDS_C_Bank_0 = "IDS_C_Bank_0";
		public const string IDS_C_Bank_1 = "IDS_C_Bank_1";
		public const string IDS_C_Bank_2 = "IDS_C_Bank_2";
		public const string IDS_C_Bank_3 = "IDS_C_Bank_3";
		public const string IDS_C_Bank_4 = "IDS_C_Bank_4";
		public const string IDS_C_Bank_5 = "IDS_C_Bank_5";
		public const string IDS_C_Bank_6 = "IDS_C_Bank_6";
		public const string IDS_C_Bank_7 = "IDS_C_Bank_7";
		public const string IDS_C_Bank_8 = "IDS_C_Bank_8";
		public const string IDS_C_Bank_9 = "IDS_C_Bank_9";
		public const string IDS_C_Bank_10 = "IDS_C_Bank_10";
		/// <summary>
		/// The Mpc11 and Mpc3 segments here recur in the IDS_P_GMB_Mpc11 and IDS_P_GMB_Mpc3 runs
		/// further down. Those are separate keys with their own values.
		/// </summary>
		public const string IDS_C_Mpc11Emergency = "IDS_C_Mpc11Emergency";
		public const string IDS_C_Mpc3Power = "IDS_C_Mpc3Power";
		/// <summary>
		/// IDS_C_DCLevel, IDS_P_DCLevelSupported, IDS_P_GMB_DCLevel, IDS_P_GMB_DCLightLevel and
		/// IDS_P_GMB_Mpc11DCLightLevel are five distinct keys, so a comparison against one never
		/// matches another.
		/// </summary>
		public const string IDS_C_DCLevel = "IDS_C_DCLevel";
		/// <summary>
		/// A key with the same tail exists under IDS_P_ further down. The two differ only in the
		/// letter after IDS_, and each must be referenced by its own constant.
		/// </summary>
		public const string IDS_C_LinearDimmFunction = "IDS_C_LinearDimmFunction";
		/// <summary>
		/// IDS_C_BurnInTimer, IDS_P_BurnInTimerSupported, IDS_P_BurnInTime, IDS_P_GMB_BurnInTime
		/// and IDS_P_GMB_BurnInFunctionality are all distinct values, even where the names nearly
		/// coincide.
		/// </summary>
		public const string IDS_C_BurnInTimer = "IDS_C_BurnInTimer";
		public const string IDS_C_Bank_Power = "IDS_C_Bank_Power";
		public const string IDS_C_Bank_ValuableData = "IDS_C_Bank_ValuableData";
		public const string IDS_C_Bank_ValuableDataError = "IDS_C_Bank_ValuableDataError";
		/// <summary>
		/// These bank keys carry the three-digit numbers 001 and 202 through 207, which are
		/// separate from the plain 0 to 10 keys above. The IDS_C_Bank_ prefix plus an integer never
		/// reaches them: 1 gives "IDS_C_Bank_1", not "IDS_C_Bank_Bank001".
		/// </summary>
		public const string IDS_C_Bank_Bank001 = "IDS_C_Bank_Bank001";
		public const string IDS_C_Bank_Bank202 = "IDS_C_Bank_Bank202";
		public const string IDS_C_Bank_Bank203 = "IDS_C_Bank_Bank203";
		public const string IDS_C_Bank_Bank204 = "IDS_C_Bank_Bank204";
		public const string IDS_C_Bank_Bank205 = "IDS_C_Bank_Bank205";
		public const string IDS_C_Bank_Bank206 = "IDS_C_Bank_Bank206";
		public const string IDS_C_Bank_Bank207 = "IDS_C_Bank_Bank207";
		public const string IDS_C_Bank_OEM = "IDS_C_Bank_OEM";
		/// <summary>
		/// The IDS_P_Oem keys, from here through IDS_P_OemInternalDriverRefTemp, are separate from
		/// the similarly worded IDS_P_Pmd and IDS_P_GMB keys below. For example,
		/// IDS_P_OemColourTemperature and IDS_P_PmdColorTemperature differ both in segment and in
		/// the spelling of Colour, so neither can be derived from the other by swapping a segment.
		/// </summary>
		public const string IDS_P_OemGtin = "IDS_P_OemGtin";
		public const string IDS_P_OemSerial = "IDS_P_OemSerial";
		public const string IDS_P_OemLampType = "IDS_P_OemLampType";
		/// <summary>
		/// IDS_P_DaliData sits among the Oem keys but carries no Oem segment. Declaration order has
		/// no effect on any value.
		/// </summary>
		public const string IDS_P_DaliData = "IDS_P_DaliData";
		public const string IDS_P_OemContentFormatVersion = "IDS_P_OemContentFormatVersion";
		public const string IDS_P_OemMaximumInputPower = "IDS_P_OemMaximumInputPower";
		public const string IDS_P_OemInitialLuminousFlux = "IDS_P_OemInitialLuminousFlux";
		public const string IDS_P_OemColourTemperature = "IDS_P_OemColourTemperature";
		public const string IDS_P_OemColourRenderingIndex = "IDS_P_OemColourRenderingIndex";
		public const string IDS_P_OemExpectedLiftimeLighSource = "IDS_P_OemExpectedLiftimeLighSource";
		public const string IDS_P_OemExpectedLiftimeBallast = "IDS_P_OemExpectedLiftimeBallast";
		public const string IDS_P_OemMaxSwitchingCycles = "IDS_P_OemMaxSwitchingCycles";
		public const string IDS_P_OemInputPowerError = "IDS_P_OemInputPowerError";
		public const string IDS_P_OemMinInputAcVoltage = "IDS_P_OemMinInputAcVoltage";
		public const string IDS_P_OemMaxInputAcVoltage = "IDS_P_OemMaxInputAcVoltage";
		public const string IDS_P_OemFixtureIdentification = "IDS_P_OemFixtureIdentification";
		public const string IDS_P_OemInternalDriverRefTemp = "IDS_P_OemInternalDriverRefTemp";
		/// <summary>
		/// The IDS_P_Pmd run ends at IDS_P_PmdLuminaireIdentification. Its Color spelling differs
		/// from the Colour used in the Oem run above, so text built from one run's spelling does
		/// not match the other's.
		/// </summary>
		public const string IDS_P_PmdContentFormatId = "IDS_P_PmdContentFormatId";
		public const string IDS_P_PmdLuminaireYearOfManufacture = "IDS_P_PmdLuminaireYearOfManufacture";
		public const string IDS_P_PmdLuminaireWeekOfManufacture = "IDS_P_PmdLuminaireWeekOfManufacture";
		public const string IDS_P_PmdNominalInputPower = "IDS_P_PmdNominalInputPower";
		public const string IDS_P_PmdPowerAtMinDimLevel = "IDS_P_PmdPowerAtMinDimLevel";
		public const string IDS_P_PmdNominalMinAcMainsVoltage = "IDS_P_PmdNominalMinAcMainsVoltage";
		public const string IDS_P_PmdNominalMaxAcMainsVoltage = "IDS_P_PmdNominalMaxAcMainsVoltage";
		public const string IDS_P_PmdNominalLightOutput = "IDS_P_PmdNominalLightOutput";
		public const string IDS_P_PmdColorRenderingIndex = "IDS_P_PmdColorRenderingIndex";
		public const string IDS_P_PmdColorTemperature = "IDS_P_PmdColorTemperature";
		public const string IDS_P_PmdLightDistributionType = "IDS_P_PmdLightDistributionType";
		public const string IDS_P_PmdLuminaireColor = "IDS_P_PmdLuminaireColor";
		public const string IDS_P_PmdLuminaireIdentification = "IDS_P_PmdLuminaireIdentification";
		/// <summary>
		/// Category and parameter keys are interleaved from here on, with the two OSMB keys and the
		/// two bank keys alternating. Finding related keys by position is therefore unreliable,
		/// while searching by segment works.
		/// </summary>
		public const string IDS_P_OSMB_Power = "IDS_P_OSMB_Power";
		public const string IDS_C_Bank_Linear = "IDS_C_Bank_Linear";
		public const string IDS_P_OSMB_Linear = "IDS_P_OSMB_Linear";
		public const string IDS_C_Bank_Demo = "IDS_C_Bank_Demo";
		public const string IDS_P_OSMB_Test = "IDS_P_OSMB_Test";
		/// <summary>
		/// The unsegmented IDS_P_ keys here are distinct from the GMB_ keys of similar wording
		/// further down, such as IDS_P_GMB_DCLevel and IDS_P_GMB_BurnInTime.
		/// </summary>
		public const string IDS_P_DCLevelSupported = "IDS_P_DCLevelSupported";
		public const string IDS_P_LinearDimmFunction = "IDS_P_LinearDimmFunction";
		public const string IDS_P_BurnInTimerSupported = "IDS_P_BurnInTimerSupported";
		public const string IDS_P_BurnInTime = "IDS_P_BurnInTime";
		/// <summary>
		/// One IDS_C_ key is followed by its two IDS_P_ interval keys, the only Blink and Chain
		/// keys outside the Mpc4 run.
		/// </summary>
		public const string IDS_C_Blinking = "IDS_C_Blinking";
		public const string IDS_P_BlinkInterval = "IDS_P_BlinkInterval";
		public const string IDS_P_ChainInterval = "IDS_P_ChainInterval";
		public const string IDS_P_Checksum = "IDS_P_Checksum";
		public const string IDS_P_LockByte = "IDS_P_LockByte";
		public const string IDS_P_LastMemoryBank = "IDS_P_LastMemoryBank";
		/// <summary>
		/// IDS_P_Gtin and IDS_P_SerialNumber are separate from IDS_P_OemGtin, IDS_P_OemSerial,
		/// IDS_P_GMB_QtiGtin, IDS_P_GMB_QtiSerialNumber and IDS_P_SerialNumberSyrovio. Each of
		/// these holds its own value.
		/// </summary>
		public const string IDS_P_Gtin = "IDS_P_Gtin";
		public const string IDS_P_SerialNumber = "IDS_P_SerialNumber";
		/// <summary>
		/// The value "IDS_P_Groups" is not a prefix of the numbered group keys, which begin
		/// "IDS_P_Group_". No constant holds that prefix, so code that needs group n picks among
		/// the sixteen constants below.
		/// </summary>
		public const string IDS_P_Groups = "IDS_P_Groups";
		/// <summary>
		/// Sixteen numbered keys, 0 through 15, run without gaps. Appending 16 to "IDS_P_Group_"
		/// yields text that matches no constant here.
		/// </summary>
		public const string IDS_P_Group_0 = "IDS_P_Group_0";
		public const string IDS_P_Group_1 = "IDS_P_Group_1";
		public const string IDS_P_Group_2 = "IDS_P_Group_2";
		public const string IDS_P_Group_3 = "IDS_P_Group_3";
		public const string IDS_P_Group_4 = "IDS_P_Group_4";
		public const string IDS_P_Group_5 = "IDS_P_Group_5";
		public const string IDS_P_Group_6 = "IDS_P_Group_6";
		public const string IDS_P_Group_7 = "IDS_P_Group_7";
		public const string IDS_P_Group_8 = "IDS_P_Group_8";
		public const string IDS_P_Group_9 = "IDS_P_Group_9";
		public const string IDS_P_Group_10 = "IDS_P_Group_10";
		public const string IDS_P_Group_11 = "IDS_P_Group_11";
		public const string IDS_P_Group_12 = "IDS_P_Group_12";
		public const string IDS_P_Group_13 = "IDS_P_Group_13";
		public const string IDS_P_Group_14 = "IDS_P_Group_14";
		public const string IDS_P_Group_15 = "IDS_P_Group_15";
		public const string IDS_P_LevelMin = "IDS_P_LevelMin";
		public const string IDS_P_LevelMax = "IDS_P_LevelMax";
		public const string IDS_P_LevelPowerOn = "IDS_P_LevelPowerOn";
		public const string IDS_P_LevelSysFailure = "IDS_P_LevelSysFailure";
		/// <summary>
		/// IDS_P_DimmingCurve and IDS_P_GMB_DimmingCurve are distinct values, as are
		/// IDS_P_LevelPowerOn and IDS_P_GMB_Mpc4TdiPwrOnLev further down.
		/// </summary>
		public const string IDS_P_DimmingCurve = "IDS_P_DimmingCurve";
		public const string IDS_P_GMB_LampFlags = "IDS_P_GMB_LampFlags";
		public const string IDS_P_GMB_DimmingCurve = "IDS_P_GMB_DimmingCurve";
		public const string IDS_P_GMB_DaliParameterLock = "IDS_P_GMB_DaliParameterLock";
		public const string IDS_P_GMB_BurnInTime = "IDS_P_GMB_BurnInTime";
		public const string IDS_P_GMB_DCLightLevel = "IDS_P_GMB_DCLightLevel";
		public const string IDS_P_GMB_DetectedLampNumber = "IDS_P_GMB_DetectedLampNumber";
		public const string IDS_P_FirmwareVersion = "IDS_P_FirmwareVersion";
		/// <summary>
		/// From here through IDS_P_GMB_QtiSerialNumberExtended, the field name carries GMB_ but the
		/// value does not: IDS_P_GMB_QtiGtin holds "IDS_P_QtiGtin". Any lookup or comparison on
		/// text must use the value, and renaming the field leaves the value as it is.
		/// </summary>
		public const string IDS_P_GMB_QtiGtin = "IDS_P_QtiGtin";
		public const string IDS_P_GMB_QtiVersionMajor = "IDS_P_QtiVersionMajor";
		public const string IDS_P_GMB_QtiVersionMinor = "IDS_P_QtiVersionMinor";
		public const string IDS_P_GMB_QtiSerialNumber = "IDS_P_QtiSerialNumber";
		public const string IDS_P_GMB_QtiSerialNumberExtended = "IDS_P_QtiSerialNumberExtended";
		public const string IDS_P_SerialNumberSyrovio = "IDS_P_SerialNumberSyrovio";
		/// <summary>
		/// IDS_P_GMB_MpcNumber, IDS_P_GMB_InfoMpcNumber, IDS_P_GMB_Mpc4MpcNumber and
		/// IDS_P_GMB_Mpc3MpcNumber are four distinct keys. The same holds for the four matching
		/// MpcVersion keys.
		/// </summary>
		public const string IDS_P_GMB_MpcNumber = "IDS_P_GMB_MpcNumber";
		public const string IDS_P_GMB_MpcVersion = "IDS_P_GMB_MpcVersion";
		/// <summary>
		/// The keys from IDS_P_GMB_DiagShutDown through IDS_P_GMB_DCLevel form one contiguous GMB_
		/// run with no numbering, so each is used only through its own constant.
		/// </summary>
		public const string IDS_P_GMB_DiagShutDown = "IDS_P_GMB_DiagShutDown";
		public const string IDS_P_GMB_QtiConfig = "IDS_P_GMB_QtiConfig";
		public const string IDS_P_GMB_UoutToHigh = "IDS_P_GMB_UoutToHigh";
		public const string IDS_P_GMB_FilamentMissing = "IDS_P_GMB_FilamentMissing";
		public const string IDS_P_GMB_DiodeProtection = "IDS_P_GMB_DiodeProtection";
		public const string IDS_P_GMB_NoIgnition = "IDS_P_GMB_NoIgnition";
		public const string IDS_P_GMB_CapMode = "IDS_P_GMB_CapMode";
		public const string IDS_P_GMB_I2CError = "IDS_P_GMB_I2CError";
		public const string IDS_P_GMB_EndOfLampLife = "IDS_P_GMB_EndOfLampLife";
		public const string IDS_P_GMB_FilamentFailure = "IDS_P_GMB_FilamentFailure";
		public const string IDS_P_GMB_DCLevelLock = "IDS_P_GMB_DCLevelLock";
		public const string IDS_P_GMB_BurnInFunctionality = "IDS_P_GMB_BurnInFunctionality";
		public const string IDS_P_GMB_LampIdentification = "IDS_P_GMB_LampIdentification";
		public const string IDS_P_GMB_NewLampIdentification = "IDS_P_GMB_NewLampIdentification";
		public const string IDS_P_GMB_LampIdentified = "IDS_P_GMB_LampIdentified";
		public const string IDS_P_GMB_EnaEnergySaverLamps = "IDS_P_GMB_EnaEnergySaverLamps";
		public const string IDS_P_GMB_DCLevel = "IDS_P_GMB_DCLevel";
		public const string IDS_P_LastAddress = "IDS_P_LastAddress";
		/// <summary>
		/// The GMB_Info run ends at IDS_P_GMB_InfoTotalOvervoltageDuration, and each of its keys
		/// carries the Info segment after GMB_.
		/// </summary>
		public const string IDS_P_GMB_InfoMpcNumber = "IDS_P_GMB_InfoMpcNumber";
		public const string IDS_P_GMB_InfoMpcVersion = "IDS_P_GMB_InfoMpcVersion";
		public const string IDS_P_GMB_InfoLampOpCounter = "IDS_P_GMB_InfoLampOpCounter";
		public const string IDS_P_GMB_InfoIntOpTemp = "IDS_P_GMB_InfoIntOpTemp";
		public const string IDS_P_GMB_InfoMaxIntOpTemp = "IDS_P_GMB_InfoMaxIntOpTemp";
		public const string IDS_P_GMB_InfoTimeIntegrator = "IDS_P_GMB_InfoTimeIntegrator";
		public const string IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents = "IDS_P_GMB_InfoNumberOfSupplyOvervoltageShutdownEvents";
		public const string IDS_P_GMB_InfoMaxMeasuredSupplyVoltage = "IDS_P_GMB_InfoMaxMeasuredSupplyVoltage";
		public const string IDS_P_GMB_InfoTotalOvervoltageDuration = "IDS_P_GMB_InfoTotalOvervoltageDuration";
		/// <summary>
		/// The Mpc4 run continues through IDS_P_GMB_Mpc4CFLevel2, and every key in it begins with
		/// "IDS_P_GMB_Mpc4". That shared start is not itself a constant.
		/// </summary>
		public const string IDS_P_GMB_Mpc4MpcNumber = "IDS_P_GMB_Mpc4MpcNumber";
		public const string IDS_P_GMB_Mpc4MpcVersion = "IDS_P_GMB_Mpc4MpcVersion";
		public const string IDS_P_GMB_Mpc4Tdi = "IDS_P_GMB_Mpc4Tdi";
		public const string IDS_P_GMB_Mpc4TdiCtrl = "IDS_P_GMB_Mpc4TdiCtrl";
		public const string IDS_P_GMB_Mpc4TdiConfig = "IDS_P_GMB_Mpc4TdiConfig";
		public const string IDS_P_GMB_Mpc4TdiMode = "IDS_P_GMB_Mpc4TdiMode";
		public const string IDS_P_GMB_Mpc4CorFunc = "IDS_P_GMB_Mpc4CorFunc";
		public const string IDS_P_GMB_Mpc4TdiRegulate = "IDS_P_GMB_Mpc4TdiRegulate";
		public const string IDS_P_GMB_Mpc4TdiOff = "IDS_P_GMB_Mpc4TdiOff";
		public const string IDS_P_GMB_Mpc4TdiHoliday = "IDS_P_GMB_Mpc4TdiHoliday";
		public const string IDS_P_GMB_Mpc4TdiStdBy = "IDS_P_GMB_Mpc4TdiStdBy";
		public const string IDS_P_GMB_Mpc4TdiBlink = "IDS_P_GMB_Mpc4TdiBlink";
		public const string IDS_P_GMB_Mpc4TdiOpEna = "IDS_P_GMB_Mpc4TdiOpEna";
		public const string IDS_P_GMB_Mpc4ShortPushEna = "IDS_P_GMB_Mpc4ShortPushEna";
		public const string IDS_P_GMB_Mpc4DblPushEna = "IDS_P_GMB_Mpc4DblPushEna";
		public const string IDS_P_GMB_Mpc4LongPushEna = "IDS_P_GMB_Mpc4LongPushEna";
		public const string IDS_P_GMB_Mpc4PSensorEna = "IDS_P_GMB_Mpc4PSensorEna";
		public const string IDS_P_GMB_Mpc4LSensorEna = "IDS_P_GMB_Mpc4LSensorEna";
		public const string IDS_P_GMB_Mpc4AutoDisPSEna = "IDS_P_GMB_Mpc4AutoDisPSEna";
		public const string IDS_P_GMB_Mpc4HolidayEna = "IDS_P_GMB_Mpc4HolidayEna";
		public const string IDS_P_GMB_Mpc4TdiPwrOnLev = "IDS_P_GMB_Mpc4TdiPwrOnLev";
		public const string IDS_P_GMB_Mpc4TdiSwOnLev = "IDS_P_GMB_Mpc4TdiSwOnLev";
		public const string IDS_P_GMB_Mpc4CFFdUpTme = "IDS_P_GMB_Mpc4CFFdUpTme";
		public const string IDS_P_GMB_Mpc4LSTimeConst = "IDS_P_GMB_Mpc4LSTimeConst";
		public const string IDS_P_GMB_Mpc4PDReEnaThrs = "IDS_P_GMB_Mpc4PDReEnaThrs";
		public const string IDS_P_GMB_Mpc4PSTimeout = "IDS_P_GMB_Mpc4PSTimeout";
		public const string IDS_P_GMB_Mpc4TdiStandByTime = "IDS_P_GMB_Mpc4TdiStandByTime";
		/// <summary>
		/// Hold times and levels are numbered 0 to 2, but fade times only 1 and 2. Appending 0 to
		/// "IDS_P_GMB_Mpc4CFFadeTime" therefore gives text that matches no constant here.
		/// </summary>
		public const string IDS_P_GMB_Mpc4CFHoldTime0 = "IDS_P_GMB_Mpc4CFHoldTime0";
		public const string IDS_P_GMB_Mpc4CFHoldTime1 = "IDS_P_GMB_Mpc4CFHoldTime1";
		public const string IDS_P_GMB_Mpc4CFHoldTime2 = "IDS_P_GMB_Mpc4CFHoldTime2";
		public const string IDS_P_GMB_Mpc4CFFadeTime1 = "IDS_P_GMB_Mpc4CFFadeTime1";
		public const string IDS_P_GMB_Mpc4CFFadeTime2 = "IDS_P_GMB_Mpc4CFFadeTime2";
		public const string IDS_P_GMB_Mpc4CFLevel0 = "IDS_P_GMB_Mpc4CFLevel0";
		public const string IDS_P_GMB_Mpc4CFLevel1 = "IDS_P_GMB_Mpc4CFLevel1";
		public const string IDS_P_GMB_Mpc4CFLevel2 = "IDS_P_GMB_Mpc4CFLevel2";
		/// <summary>
		/// The three Mpc11 keys and the four Mpc3 keys that follow are the only GMB_ keys carrying
		/// those two numbers.
		/// </summary>
		public const string IDS_P_GMB_Mpc11EmergencyStatus = "IDS_P_GMB_Mpc11EmergencyStatus";
		public const string IDS_P_GMB_Mpc11ConfigurationLock = "IDS_P_GMB_Mpc11ConfigurationLock";
		public const string IDS_P_GMB_Mpc11DCLightLevel = "IDS_P_GMB_Mpc11DCLightLevel";
		public const string IDS_P_GMB_Mpc3MpcNumber = "IDS_P_GMB_Mpc3MpcNumber";
		public const string IDS_P_GMB_Mpc3MpcVersion = "IDS_P_GMB_Mpc3MpcVersion";
		public const string IDS_P_GMB_Mpc3PowerInfo = "IDS_P_GMB_Mpc3PowerInfo";
		public const string IDS_P_GMB_Mpc3PowerConsumption = "IDS_P_GMB_Mpc3PowerConsumption";
		/// <summary>
		/// The plain GMB_Mpc run begins here and continues through
		/// IDS_P_GMB_MpcConstantLumenFactor. The error pairs and temperature keys fall inside it.
		/// </summary>
		public const string IDS_P_GMB_MpcDriverOperationTime = "IDS_P_GMB_MpcDriverOperationTime";
		/// <summary>
		/// The value ends in "Counter" while the field name ends in "Count". Text compared against
		/// this key must be "IDS_P_GMB_MpcMainPowerUpCounter".
		/// </summary>
		public const string IDS_P_GMB_MpcMainPowerUpCount = "IDS_P_GMB_MpcMainPowerUpCounter";
		public const string IDS_P_GMB_MpcLampOnCount = "IDS_P_GMB_MpcLampOnCount";
		public const string IDS_P_GMB_MpcLampOperationTimeRelativ = "IDS_P_GMB_MpcLampOperationTimeRelativ";
		public const string IDS_P_GMB_MpcLampOperationTime = "IDS_P_GMB_MpcLampOperationTime";
		public const string IDS_P_GMB_MpcDriverInputVoltage = "IDS_P_GMB_MpcDriverInputVoltage";
		public const string IDS_P_GMB_MpcDriverInputPower = "IDS_P_GMB_MpcDriverInputPower";
		/// <summary>
		/// The Relativ variant of the energy key sits directly below it, as the Relativ lamp
		/// operation time key does a few entries above.
		/// </summary>
		public const string IDS_P_GMB_MpcDriverEnergyConsumption = "IDS_P_GMB_MpcDriverEnergyConsumption";
		public const string IDS_P_GMB_MpcDriverEnergyConsumptionRelativ = "IDS_P_GMB_MpcDriverEnergyConsumptionRelativ";
		public const string IDS_P_GMB_MpcPowerFactor = "IDS_P_GMB_MpcPowerFactor";
		public const string IDS_P_GMB_MpcInputFrequency = "IDS_P_GMB_MpcInputFrequency";
		public const string IDS_P_GMB_MpcSurgeCount = "IDS_P_GMB_MpcSurgeCount";
		public const string IDS_P_GMB_MpcOutputVoltage = "IDS_P_GMB_MpcOutputVoltage";
		public const string IDS_P_GMB_MpcOutputCurrent = "IDS_P_GMB_MpcOutputCurrent";
		public const string IDS_P_GMB_MpcMaxOutputPower = "IDS_P_GMB_MpcMaxOutputPower";
		/// <summary>
		/// From here through IDS_P_GMB_MpcErrorLampThermalShutDownCount, the keys come in eleven
		/// pairs. Each base key is followed by the same text with Count appended, so appending
		/// "Count" to any base value here yields its partner: "IDS_P_GMB_MpcErrorLamp" + "Count"
		/// gives IDS_P_GMB_MpcErrorLampCount.
		/// </summary>
		public const string IDS_P_GMB_MpcErrorOverall = "IDS_P_GMB_MpcErrorOverall";
		public const string IDS_P_GMB_MpcErrorOverallCount = "IDS_P_GMB_MpcErrorOverallCount";
		public const string IDS_P_GMB_MpcErrorUndervoltage = "IDS_P_GMB_MpcErrorUndervoltage";
		public const string IDS_P_GMB_MpcErrorUndervoltageCount = "IDS_P_GMB_MpcErrorUndervoltageCount";
		public const string IDS_P_GMB_MpcErrorOvervoltage = "IDS_P_GMB_MpcErrorOvervoltage";
		public const string IDS_P_GMB_MpcErrorOvervoltageCount = "IDS_P_GMB_MpcErrorOvervoltageCount";
		public const string IDS_P_GMB_MpcErrorOutputPowerLimit = "IDS_P_GMB_MpcErrorOutputPowerLimit";
		public const string IDS_P_GMB_MpcErrorOutputPowerLimitCount = "IDS_P_GMB_MpcErrorOutputPowerLimitCount";
		public const string IDS_P_GMB_MpcErrorThermalDerating = "IDS_P_GMB_MpcErrorThermalDerating";
		public const string IDS_P_GMB_MpcErrorThermalDeratingCount = "IDS_P_GMB_MpcErrorThermalDeratingCount";
		public const string IDS_P_GMB_MpcErrorThermalShutDown = "IDS_P_GMB_MpcErrorThermalShutDown";
		public const string IDS_P_GMB_MpcErrorThermalShutDownCount = "IDS_P_GMB_MpcErrorThermalShutDownCount";
		public const string IDS_P_GMB_MpcErrorLamp = "IDS_P_GMB_MpcErrorLamp";
		public const string IDS_P_GMB_MpcErrorLampCount = "IDS_P_GMB_MpcErrorLampCount";
		public const string IDS_P_GMB_MpcErrorLampShortCircuit = "IDS_P_GMB_MpcErrorLampShortCircuit";
		public const string IDS_P_GMB_MpcErrorLampShortCircuitCount = "IDS_P_GMB_MpcErrorLampShortCircuitCount";
		public const string IDS_P_GMB_MpcErrorLampOpenCircuit = "IDS_P_GMB_MpcErrorLampOpenCircuit";
		public const string IDS_P_GMB_MpcErrorLampOpenCircuitCount = "IDS_P_GMB_MpcErrorLampOpenCircuitCount";
		public const string IDS_P_GMB_MpcErrorLampThermalDerating = "IDS_P_GMB_MpcErrorLampThermalDerating";
		public const string IDS_P_GMB_MpcErrorLampThermalDeratingCount = "IDS_P_GMB_MpcErrorLampThermalDeratingCount";
		public const string IDS_P_GMB_MpcErrorLampThermalShutDown = "IDS_P_GMB_MpcErrorLampThermalShutDown";
		public const string IDS_P_GMB_MpcErrorLampThermalShutDownCount = "IDS_P_GMB_MpcErrorLampThermalShutDownCount";
		/// <summary>
		/// The Min and Max driver temperature keys carry no pair for margin beyond
		/// IDS_P_GMB_MpcDriverMinMarginTemperature. The lamp side has only a current and a Max key.
		/// </summary>
		public const string IDS_P_GMB_MpcDriverTemperature = "IDS_P_GMB_MpcDriverTemperature";
		public const string IDS_P_GMB_MpcDriverMinTemperature = "IDS_P_GMB_MpcDriverMinTemperature";
		public const string IDS_P_GMB_MpcDriverMaxTemperature = "IDS_P_GMB_MpcDriverMaxTemperature";
		public const string IDS_P_GMB_MpcDriverMinMarginTemperature = "IDS_P_GMB_MpcDriverMinMarginTemperature";
		public const string IDS_P_GMB_MpcLampTemperature = "IDS_P_GMB_MpcLampTemperature";
		public const string IDS_P_GMB_MpcLampMaxTemperature = "IDS_P_GMB_MpcLampMaxTemperature";
		public const string IDS_P_GMB_MpcConstantLumenFactor = "IDS_P_GMB_MpcConstantLumenFactor";
		/// <summary>
		/// No IDS_P_GMB_DriverEnergyConsumption or IDS_P_GMB_DriverInputPower constant exists, only
		/// their Scale and Full forms. The nearest unsuffixed names are the Mpc-segmented keys
		/// above. The apparent energy, apparent power, load energy and load power groups below each
		/// have Scale, unsuffixed and Full keys.
		/// </summary>
		public const string IDS_P_GMB_DriverEnergyConsumptionScale = "IDS_P_GMB_DriverEnergyConsumptionScale";
		public const string IDS_P_GMB_DriverEnergyConsumptionFull = "IDS_P_GMB_DriverEnergyConsumptionFull";
		public const string IDS_P_GMB_DriverInputPowerScale = "IDS_P_GMB_DriverInputPowerScale";
		public const string IDS_P_GMB_DriverInputPowerFull = "IDS_P_GMB_DriverInputPowerFull";
		public const string IDS_P_GMB_DriverApparentEnergyConsumptionScale = "IDS_P_GMB_DriverApparentEnergyConsumptionScale";
		public const string IDS_P_GMB_DriverApparentEnergyConsumption = "IDS_P_GMB_DriverApparentEnergyConsumption";
		public const string IDS_P_GMB_DriverApparentEnergyConsumptionFull = "IDS_P_GMB_DriverApparentEnergyConsumptionFull";
		public const string IDS_P_GMB_DriverInputApparentPowerScale = "IDS_P_GMB_DriverInputApparentPowerScale";
		public const string IDS_P_GMB_DriverInputApparentPower = "IDS_P_GMB_DriverInputApparentPower";
		public const string IDS_P_GMB_DriverInputApparentPowerFull = "IDS_P_GMB_DriverInputApparentPowerFull";
		public const string IDS_P_GMB_LoadEnergyConsumptionScale = "IDS_P_GMB_LoadEnergyConsumptionScale";
		public const string IDS_P_GMB_LoadEnergyConsumption = "IDS_P_GMB_LoadEnergyConsumption";
		public const string IDS_P_GMB_LoadEnergyConsumptionFull = "IDS_P_GMB_LoadEnergyConsumptionFull";
		public const string IDS_P_GMB_LoadOutputPowerScale = "IDS_P_GMB_LoadOutputPowerScale";
		public const string IDS_P_GMB_LoadOutputPower = "IDS_P_GMB_LoadOutputPower";
		public const string IDS_P_GMB_LoadOutputPowerFull = "IDS_P_GMB_LoadOutputPowerFull";
		/// <summary>
		/// These closing GMB_ keys have no Mpc segment, unlike the counters and measurements above
		/// with similar wording, such as IDS_P_GMB_MpcLampOnCount beside
		/// IDS_P_GMB_LampOnCountRelativ.
		/// </summary>
		public const string IDS_P_GMB_OutputCurrentPercent = "IDS_P_GMB_OutputCurrentPercent";
		public const string IDS_P_GMB_LampOnCountRelativ = "IDS_P_GMB_LampOnCountRelativ";
		public const string IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire = "IDS_P_GMB_RatedMedianUsefullLifeOfLuminaire";
		public const string IDS_P_GMB_InternalControlGearReferenceTemperature = "IDS_P_GMB_InternalControlGearReferenceTemperature";
		public const string IDS_P_GMB_RatedMedianUsefulLightSourceStarts = "IDS_P_GMB_RatedMedianUsefulLightSourceStarts";
		/// <summary>
		/// IDS_E_ keys are split in two, this one and IDS_E_MoreThan64Ecg placed among the IDS_L_
		/// keys below. Order has no effect on their values.
		/// </summary>
		public const string IDS_E_PowerFailure = "IDS_E_PowerFailure";
		public const string IDS_L_AdvancedEcgProperties = "IDS_L_AdvancedEcgProperties";
		public const string IDS_L_AutoUpdateLimits = "IDS_L_AutoUpdateLimits";
		public const string IDS_L_GearParameter = "IDS_L_GearParameter";
		/// <summary>
		/// The field name omits DT while the value carries it: IDS_L_Gear207Parameter holds
		/// "IDS_L_GearDT207Parameter", and the 209 key below does the same. Text matching must use
		/// the value.
		/// </summary>
		public const string IDS_L_Gear207Parameter = "IDS_L_GearDT207Parameter";
		public const string IDS_L_Gear209Parameter = "IDS_L_GearDT209Parameter";
		public const string IDS_E_MoreThan64Ecg = "IDS_E_MoreThan64Ecg";
		public const string IDS_L_ColorDeviceTypeSetUp = "IDS_L_ColorDeviceTypeSetUp";
		/// <summary>
		/// The two Mired keys are the only IDS_P_ keys in this late run. They sit among IDS_L_
		/// keys, and their values equal their field names.
		/// </summary>
		public const string IDS_P_MinMired = "IDS_P_MinMired";
		public const string IDS_P_MaxMired = "IDS_P_MaxMired";
		public const string IDS_L_NoDeviceExisting = "IDS_L_NoDeviceExisting";
		/// <summary>
		/// These are the only keys with the IDS_Tt_ segment, one for scanning and one for writing a
		/// memory bank.
		/// </summary>
		public const string IDS_Tt_ScanMemoryBank = "IDS_Tt_ScanMemoryBank";
		public const string IDS_Tt_WriteMemoryBank = "IDS_Tt_WriteMemoryBank";
		/// <summary>
		/// IDS_V_NotSpecified stands apart from the five numbered type keys that follow.
		/// </summary>
		public const string IDS_V_NotSpecified = "IDS_V_NotSpecified";
		public const string IDS_V_Type_I = "IDS_V_Type_I";
		public const string IDS_V_Type_II = "IDS_V_Type_II";
		public const string IDS_V_Type_III = "IDS_V_Type_III";
		public const string IDS_V_Type_IV = "IDS_V_Type_IV";
		public const string IDS_V_Type_V = "IDS_V_Type_V";
	}
}
