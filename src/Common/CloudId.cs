/*
 * Shared string constants that serve as named keys for device and luminaire values, so all callers
 * use one spelling instead of repeating literals. Nothing here runs: each member is a compile-time
 * constant whose value is copied into every assembly that uses it. Changing a value therefore
 * reaches other assemblies only after they are recompiled. By their names, the keys fall into
 * loose groups: live state, emergency data, counters and running times, electrical measurements,
 * paired error keys, temperatures, and fixed product and luminaire data.
 */
using System;
namespace Common
{
	/// <summary>
	/// Values are camel-case and mostly repeat the member name with a lower-case first letter.
	/// Renaming a member is harmless, but changing a value changes the key seen by all code that
	/// uses the constant.
	/// </summary>
	public class CloudId
	{
		/// <summary>
		/// Keys for current state and events of gear, inputs, switches and sensors, going by their
		/// names.
		/// </summary>
		public const String LightLevel = "lightLevel";
		public const String LampFailure = "lampFailure";
		public const String GearStatus = "gearStatus";
		public const String ErrorBits = "errorBits";
		public const String ErrorBitsCoupler = "errorBitsCoupler";
		public const String InputStatus = "inputStatus";
		public const String InputEvent = "inputEvent";
		public const String ColourTemperature = "colourTemperature";
		public const String ColourTemperatureKelvin = "colourTemperatureKelvin";
		public const String SensorValue = "sensorValue";
		public const String SwitchState = "switchState";

		/// <summary>
		/// The Emergency prefix keeps these keys apart from look-alike normal-gear keys such as
		/// ErrorBits.
		/// </summary>
		public const String EmergencyErrorBits = "emergencyErrorBits";
		public const String EmergencyMode = "emergencyMode";
		public const String EmergencyFailureStatus = "emergencyFailureStatus";
		public const String EmergencyStatus = "emergencyStatus";
		public const String EmergencyBatteryCharge = "emergencyBatteryCharge";
		public const String EmergencyLampEmergencyTime = "emergencyLampEmergencyTime";
		public const String EmergencyLampTotalOperationTime = "emergencyLampTotalOperationTime";

		/// <summary>
		/// The Relativ spelling is part of the value as well as the name, so correcting it would
		/// change the key itself.
		/// </summary>
		public const String DriverOperationTime = "driverOperationTime";

		public const String MainPowerUpCount = "mainPowerUpCount";

		public const String LampOnCount = "lampOnCount";

		public const String LampOperationTimeRelativ = "lampOperationTimeRelativ";
		public const String LampOperationTime = "lampOperationTime";

		/// <summary>
		/// Keys for driver input measurements and energy counts, then load output values.
		/// </summary>
		public const String DriverInputVoltage = "driverInputVoltage";
		public const String DriverInputPower = "driverInputPower";
		public const String DriverInputApparentPower = "driverInputApparentPower";

		public const String DriverEnergyConsumption = "driverEnergyConsumption";
		public const String DriverEnergyConsumptionRelativ = "driverEnergyConsumptionRelativ";
		public const String DriverApparentEnergyConsumption = "driverApparentEnergyConsumption";

		public const String LoadEnergyConsumption = "loadEnergyConsumption";

		public const String LoadOutputPower = "loadOutputPower";
		public const String PowerFactor = "powerFactor";
		public const String InputFrequency = "inputFrequency";

		public const String SurgeCount = "surgeCount";

		public const String OutputVoltage = "outputVoltage";
		public const String OutputCurrent = "outputCurrent";
		public const String MaxOutputPower = "maxOutputPower";

		/// <summary>
		/// Error keys come in pairs: one for the condition and one with the Count suffix. Adding a
		/// condition means adding both keys.
		/// </summary>
		public const String ErrorOverall = "errorOverall";
		public const String ErrorOverallCount = "errorOverallCount";
		public const String ErrorUndervoltage = "errorUndervoltage";
		public const String ErrorUndervoltageCount = "errorUndervoltageCount";
		public const String ErrorOvervoltage = "errorOvervoltage";
		public const String ErrorOvervoltageCount = "errorOvervoltageCount";
		public const String ErrorOutputPowerLimit = "errorOutputPowerLimit";
		public const String ErrorOutputPowerLimitCount = "errorOutputPowerLimitCount";
		public const String ErrorThermalDerating = "errorThermalDerating";
		public const String ErrorThermalDeratingCount = "errorThermalDeratingCount";
		public const String ErrorThermalShutDown = "errorThermalShutDown";
		public const String ErrorThermalShutDownCount = "errorThermalShutDownCount";
		public const String ErrorLamp = "errorLamp";
		public const String ErrorLampCount = "errorLampCount";
		public const String ErrorLampShortCircuit = "errorLampShortCircuit";
		public const String ErrorLampShortCircuitCount = "errorLampShortCircuitCount";
		public const String ErrorLampOpenCircuit = "errorLampOpenCircuit";
		public const String ErrorLampOpenCircuitCount = "errorLampOpenCircuitCount";
		public const String ErrorLampThermalDerating = "errorLampThermalDerating";
		public const String ErrorLampThermalDeratingCount = "errorLampThermalDeratingCount";
		public const String ErrorLampThermalShutDown = "errorLampThermalShutDown";
		public const String ErrorLampThermalShutDownCount = "errorLampThermalShutDownCount";

		/// <summary>
		/// Temperature keys for driver and lamp.
		/// </summary>
		public const String DriverTemperature = "driverTemperature";
		public const String DriverMinTemperature = "driverMinTemperature";
		public const String DriverMaxTemperature = "driverMaxTemperature";
		/// <summary>
		/// Unlike its neighbours, this value starts with a capital letter, so code that matches
		/// keys by exact text must use it exactly as written.
		/// </summary>
		public const String DriverMinMarginTemperature = "DriverMinMarginTemperature";

		public const String LampTemperature = "lampTemperature";
		public const String LampMaxTemperature = "lampMaxTemperature";

		public const String ConstantLumenFactor = "constantLumenFactor";
		public const String OutputCurrentPercent = "outputCurrentPercent";

		/// <summary>
		/// Identity keys for the OEM product number and serial.
		/// </summary>
		public const String OemGtin = "oemGtin";
		public const String OemSerial = "oemSerial";

		/// <summary>
		/// Keys for fixed product data such as ratings, limits and lifetimes, as opposed to
		/// measured values.
		/// </summary>
		public const String ContentFormatVersion = "contentFormatVersion";
		public const String MaximumInputPower = "maximumInputPower";
		public const String InitialLuminousFlux = "initialLuminousFlux";
		public const String ColourRenderingIndex = "colourRenderingIndex";
		public const String ExpectedLifetimeLightSource = "expectedLifetimeLightSource";
		public const String ExpectedLifetimeBallast = "expectedLifetimeBallast";
		public const String MaxSwitchingCycles = "maxSwitchingCycles";
		public const String InputPowerError = "inputPowerError";
		public const String MinInputAcVoltage = "minInputAcVoltage";
		public const String MaxInputAcVoltage = "maxInputAcVoltage";
		public const String FixtureIdentification = "fixtureIdentification";
		public const String InternalDriverReferenceTemperature = "internalDriverReferenceTemperature";

		/// <summary>
		/// Luminaire data keys. RatedMedianUsefullLifeOfLuminaire keeps its double-l spelling in
		/// the value too.
		/// </summary>
		public const String ContentFormatId = "contentFormatId";
		public const String LuminaireYearOfManufacture = "luminaireYearOfManufacture";
		public const String LuminaireWeekOfManufacture = "luminaireWeekOfManufacture";
		public const String NominalInputPower = "nominalInputPower";
		public const String PowerAtMinDimLevel = "powerAtMinDimLevel";
		public const String NominalMinAcMainsVoltage = "nominalMinAcMainsVoltage";
		public const String NominalMaxAcMainsVoltage = "nominalMaxAcMainsVoltage";
		public const String NominalLightOutput = "nominalLightOutput";
		public const String LightDistributionType = "lightDistributionType";
		public const String LuminaireColor = "luminaireColor";
		public const String LuminaireIdentification = "luminaireIdentification";
		public const String LampOnCountRelativ = "lampOnCountRelativ";
		public const String RatedMedianUsefullLifeOfLuminaire = "ratedMedianUsefullLifeOfLuminaire";
		public const String InternalControlGearReferenceTemperature = "internalControlGearReferenceTemperature";
		public const String RatedMedianUsefulLightSourceStarts = "ratedMedianUsefulLightSourceStarts";
	} // class CloudId
}
