/*
 * Defines the string identifiers used for action kinds, modes, options and parameter names, all as
 * public const strings on one class with no other members. Because they are constants, C# compiles
 * their values into every caller, so changing a value requires rebuilding the callers, and any
 * stored data holding the old text no longer matches. Ordinary string equality is case-sensitive,
 * and casing varies across the set, so the exact text matters and not the constant's name.
 */
namespace DaliApplication
{
    public class ConstDaliApplication
    {
        /// <summary>
        /// Nothing and Off start a long block of action identifiers; most have camel-case text with
        /// a lower-case first letter, with exceptions noted below.
        /// </summary>
        public const string Nothing = "nothing";
        public const string Off = "off";
        /// <summary>
        /// The GoToLevel family differs only by suffix; each suffix gives a distinct text.
        /// </summary>
        public const string GoToLevel = "goToLevel";
        public const string GoToLevelDimToWarm = "goToLevelDimToWarm";
        public const string GoToLevelVariable = "goToLevelVariable";
        public const string GoToLastLevel = "goToLastLevel";
        public const string GoToMasterLevel = "goToMasterLevel";
        public const string GoToMasterLevelRegulation = "goToMasterLevelRegulation";
        public const string GoToScene = "goToScene";
        /// <summary>
        /// The text is "gotoLastScene" with a lower-case "t", unlike "goToScene" above; anything
        /// matching this value has to use it exactly as written.
        /// </summary>
        public const string GoToLastScene = "gotoLastScene";
        /// <summary>
        /// Starts with an upper-case letter, unlike the neighbouring scene identifiers.
        /// </summary>
        public const string NextScene = "NextScene";
        /// <summary>
        /// Regulation actions come as plain and Scaled pairs, here and in the toggle variants
        /// below.
        /// </summary>
        public const string StartRegulation = "startRegulation";
        public const string StartRegulationScaled = "startRegulationScaled";
        public const string SetRegulationValue = "setRegulationValue";
        /// <summary>
        /// Toggle identifiers mirror the go-to ones with a "toggle" prefix in the text.
        /// </summary>
        public const string ToggleLevel = "toggleLevel";
        public const string ToggleLevelVariable = "toggleLevelVariable";
        public const string ToggleLastLevel = "toggleLastLevel";
        public const string ToggleMasterLevel = "toggleMasterLevel";
        public const string ToggleMasterLevelRegulation = "toggleMasterLevelRegulation";
        public const string ToggleRegulation = "toggleRegulation";
        public const string ToggleRegulationScaled = "toggleRegulationScaled";
        public const string ToggleScene = "toggleScene";
        /// <summary>
        /// Colour toggles exist in four combinations: colour or colour temperature, each with level
        /// or last level.
        /// </summary>
        public const string ToggleColourAndLevel = "toggleColourAndLevel";
        public const string ToggleColourAndLastLevel = "toggleColourAndLastLevel";
        public const string ToggleColourTemperatureAndLevel = "toggleColourTemperatureAndLevel";
        public const string ToggleColourTemperatureAndLastLevel = "toggleColourTemperatureAndLastLevel";
        public const string ToggleLevelEffect = "toggleLevelEffect";
        public const string Scale = "scale";
        /// <summary>
        /// Three stop-sequence conditions, distinguished only by their text suffix.
        /// </summary>
        public const string StopSequenceIfLightOff = "stopSequenceIfLightOff";
        public const string StopSequenceIfLightOn = "stopSequenceIfLightOn";
        public const string StopSequenceIfLightOnAndNotScaled = "stopSequenceIfLightOnAndNotScaled";
        public const string LevelMin = "levelMin";
        /// <summary>
        /// Presence detection identifiers: two suppress variants and one enable.
        /// </summary>
        public const string SuppressPresenceDetection = "suppressPresenceDetection";
        public const string SuppressPresenceDetectionAndLightOff = "suppressPresenceDetectionAndLightOff";
        public const string EnablePresenceDetection = "enablePresenceDetection";
        /// <summary>
        /// The effect identifiers start with an upper-case letter, except EffectSelectMood, whose
        /// text "effectSelectMood" starts lower case.
        /// </summary>
        public const string StartEffect = "StartEffect";
        public const string RestartEffect = "RestartEffect";
        public const string StopEffect = "StopEffect";
        public const string ToggleEffect = "ToggleEffect";
        public const string EffectNextMood = "EffectNextMood";
        public const string EffectSelectMood = "effectSelectMood";
        /// <summary>
        /// Sun-follow start and stop identifiers also start upper case.
        /// </summary>
        public const string StartSunFollow = "StartSunFollow";
        public const string StopSunFollow = "StopSunFollow";
        /// <summary>
        /// Upper-case texts, like the effect identifiers above.
        /// </summary>
        public const string SetLastLevel = "SetLastLevel";
        public const string StoreLightLevel = "StoreLightLevel";
        public const string StoreLightLevelAndUpdate = "StoreLightLevelAndUpdate";
        /// <summary>
        /// NoChange, On and Auto form a group of option values with lower-case texts.
        /// </summary>
        public const string NoChange = "noChange";
        public const string On = "on";
        public const string Auto = "auto";
        public const string Enable = "enable";
        public const string Disable = "disable";
        public const string ById = "byId";
        /// <summary>
        /// The half-automatic texts start lower case, while the full-automatic ones start upper
        /// case ("FullAutomatic").
        /// </summary>
        public const string HalfAutomatic = "halfAutomatic";
        public const string HalfAutomaticOneReduction = "halfAutomaticOneReduction";
        public const string HalfAutomaticTwoReduction = "halfAutomaticTwoReduction";
        public const string FullAutomatic = "FullAutomatic";
        public const string FullAutomaticOneReduction = "FullAutomaticOneReduction";
        public const string FullAutomaticTwoReduction = "FullAutomaticTwoReduction";
        /// <summary>
        /// Colour change identifiers, followed by mode identifiers.
        /// </summary>
        public const string ChangeMired = "changeMired";
        public const string ChangeRgb = "changeRgb";
        public const string ToggleMode = "toggleMode";
        public const string SerialMode = "serialMode";
        public const string ParallelMode = "parallelMode";
        /// <summary>
        /// Each dimming identifier comes as a triple: base, Up and Down.
        /// </summary>
        public const string Dimming = "dimming";
        public const string DimmingUp = "dimmingUp";
        public const string DimmingDown = "dimmingDown";
        /// <summary>
        /// StoreSetpoint is "storeSetpoint" with a lower-case "p"; QueryId_StoreSetPoint below is
        /// "storeSetPoint", and case-sensitive comparison treats them as different.
        /// </summary>
        public const string StoreScene = "storeScene";
        public const string StoreSetpoint = "storeSetpoint";
        public const string SensorCalibration = "sensorCalibration";
        /// <summary>
        /// Go-to-colour identifiers: colour, colour temperature (each alone or with level), and a
        /// double-light variant.
        /// </summary>
        public const string GoToColour = "goToColour";
        public const string GoToColourAndLevel = "goToColourAndLevel";
        public const string GoToColourTemperature = "goToColourTemperature";
        public const string GoToColourTemperatureAndLevel = "goToColourTemperatureAndLevel";
        public const string GoToColourDoubleLight = "goToColourDoubleLight";
        /// <summary>
        /// Mired, red, green and blue dimming each follow the same base/Up/Down triple pattern as
        /// Dimming.
        /// </summary>
        public const string DimmingMired = "dimmingMired";
        public const string DimmingMiredUp = "dimmingMiredUp";
        public const string DimmingMiredDown = "dimmingMiredDown";
        public const string DimmingRed = "dimmingRed";
        public const string DimmingRedUp = "dimmingRedUp";
        public const string DimmingRedDown = "dimmingRedDown";
        public const string DimmingGreen = "dimmingGreen";
        public const string DimmingGreenUp = "dimmingGreenUp";
        public const string DimmingGreenDown = "dimmingGreenDown";
        public const string DimmingBlue = "dimmingBlue";
        public const string DimmingBlueUp = "dimmingBlueUp";
        public const string DimmingBlueDown = "dimmingBlueDown";
        /// <summary>
        /// Two RGB circle dimming identifiers with no Up/Down variants.
        /// </summary>
        public const string DimmingRgbCircle = "dimmingRgbCircle";
        public const string DimmingRgbCircleWhite = "dimmingRgbCircleWhite";
        public const string Default = "default";
        /// <summary>
        /// TakeSetPoint's text is "takeSetPoint", with an upper-case "P".
        /// </summary>
        public const string TakeSetPoint = "takeSetPoint";
        public const string Calibration = "calibration";
        public const string RegulationValue = "regulationValue";
        public const string RegulationParameter = "regulationParameter";
        /// <summary>
        /// Time slider and reference identifiers, with two value selectors after them (AverageValue
        /// and MinimalValue).
        /// </summary>
        public const string TimeSlider = "timeSlider";
        public const string ReferenceSensor = "referenceSensor";
        public const string ReferenceLight = "referenceLight";
        public const string AverageValue = "averageValue";
        /// <summary>
        /// Starts upper case ("MinimalValue"), unlike AverageValue's "averageValue".
        /// </summary>
        public const string MinimalValue = "MinimalValue";
        /// <summary>
        /// The text keeps the underscore and lower-case start, as in "pir_Disabled".
        /// </summary>
        public const string Pir_Disabled = "pir_Disabled";
        public const string Pir_Enabled_30s = "pir_Enabled_30s";
        public const string Pir_Enabled = "pir_Enabled";
        /// <summary>
        /// Relay on, off and toggle.
        /// </summary>
        public const string RelayOn = "relayOn";
        public const string RelayOff = "relayOff";
        public const string RelayToggle = "relayToggle";
        /// <summary>
        /// The QueryId_ prefix is only in the constant names; the texts ("disablePir",
        /// "storeSetPoint") carry no prefix.
        /// </summary>
        public const string QueryId_DisablePir = "disablePir";
        public const string QueryId_StoreSetPoint = "storeSetPoint";
        /// <summary>
        /// Normal and Invers form a pair; the text "invers" is spelled exactly so.
        /// </summary>
        public const string Normal = "normal";
        public const string Invers = "invers";
        /// <summary>
        /// Plain Start/ReStart/Stop are lower case and distinct from "StartEffect", "RestartEffect"
        /// and "StopEffect" above; ReStart's text has an upper-case "S".
        /// </summary>
        public const string Start = "start";
        public const string ReStart = "reStart";
        public const string Stop = "stop";

        /// <summary>
        /// Break and GoOn form a pair.
        /// </summary>
        public const string Break = "break";
        public const string GoOn = "goOn";

        /// <summary>
        /// Trim follows the base/Up/Down triple pattern.
        /// </summary>
        public const string Trim = "trim";
        public const string TrimUp = "trimUp";
        public const string TrimDown = "trimDown";

        public const string Switch = "switch";
        public const string Blink = "blink";

        /// <summary>
        /// The combined text joins the two single failure texts.
        /// </summary>
        public const string LampFailure = "lampFailure";
        public const string MissingGear = "missingGear";
        public const string LampFailureAndMissingGear = "lampFailureAndMissingGear";

        /// <summary>
        /// The combined visibility text likewise joins the two single ones.
        /// </summary>
        public const string VisibleAsInput = "visibleAsInput";
        public const string VisibleAsCoupler = "visibleAsCoupler";
        public const string VisibleAsInputAndCoupler = "visibleAsInputAndCoupler";

        /// <summary>
        /// Yes, No and Unchange form a three-way option.
        /// </summary>
        public const string Yes = "yes";
        public const string No = "no";
        public const string Unchange = "unchange";


        /// <summary>
        /// Local plus Count_1 to Count_7: seven numbered count texts whose suffixes match their
        /// constant names.
        /// </summary>
        public const string Local = "local";
        public const string Count_1 = "count_1";
        public const string Count_2 = "count_2";
        public const string Count_3 = "count_3";
        public const string Count_4 = "count_4";
        public const string Count_5 = "count_5";
        public const string Count_6 = "count_6";
        public const string Count_7 = "count_7";

        /// <summary>
        /// Fifteen mood identifiers, Mood_A to Mood_O, with the letter upper case in the text.
        /// </summary>
        public const string Mood_A = "mood_A";
        public const string Mood_B = "mood_B";
        public const string Mood_C = "mood_C";
        public const string Mood_D = "mood_D";
        public const string Mood_E = "mood_E";
        public const string Mood_F = "mood_F";
        public const string Mood_G = "mood_G";
        public const string Mood_H = "mood_H";
        public const string Mood_I = "mood_I";
        public const string Mood_J = "mood_J";
        public const string Mood_K = "mood_K";
        public const string Mood_L = "mood_L";
        public const string Mood_M = "mood_M";
        public const string Mood_N = "mood_N";
        public const string Mood_O = "mood_O";

        /// <summary>
        /// ChangeLoop and ColorList use the spelling "Color", while other identifiers spell
        /// "Colour".
        /// </summary>
        public const string ChangeLoop = "changeLoop";
        public const string ColorList = "colorList";

        public const string Fast = "fast";
        public const string Slow = "slow";

        /// <summary>
        /// Table and TableDraroria are a pair.
        /// </summary>
        public const string Table = "table";
        public const string TableDraroria = "tableDraroria";

        /// <summary>
        /// Time base identifiers: absolute time, sunrise and sundown.
        /// </summary>
        public const string AbsoluteTime = "absoluteTime";
        public const string Sunrise = "sunrise";
        public const string Sundown = "sundown";

        public const string Scene = "scene";

        /// <summary>
        /// Regulation, RegulationScale and SunFollow follow Scene in the same lower-case style.
        /// </summary>
        public const string Regulation = "regulation";
        public const string RegulationScale = "regulationScale";
        public const string SunFollow = "sunFollow";

        /// <summary>
        /// Button, Level, Rgb, White and Mired are single-word lower-case texts.
        /// </summary>
        public const string Button = "button";
        public const string Level = "level";
        public const string Rgb = "rgb";
        public const string White = "white";
        public const string Mired = "mired";

        /// <summary>
        /// Direction pairs: plain Up/Down, then start-stop variants.
        /// </summary>
        public const string Up = "up";
        public const string Down = "down";

        public const string UpStartStop = "upStartStop";
        public const string DownStartStop = "downStartStop";

        /// <summary>
        /// Position, Lamella and their combination.
        /// </summary>
        public const string Position = "position";
        public const string Lamella = "lamella";
        public const string PositionLamella = "positionLamella";

        /// <summary>
        /// ToLightList and ToSingleGear are a pair.
        /// </summary>
        public const string ToLightList = "toLightList";
        public const string ToSingleGear = "toSingleGear";

        /// <summary>
        /// The text is "colourTemperatur", without a final "e".
        /// </summary>
        public const string ColourTemperatur = "colourTemperatur";

        /// <summary>
        /// DT8 identifiers: the text starts "dT8_" with a lower-case "d".
        /// </summary>
        public const string DT8_Normal = "dT8_Normal";
        public const string DT8_TW = "dT8_TW";
        public const string DT8_RGB = "dT8_RGB";
        public const string DT8_RGBW = "dT8_RGBW";

        /// <summary>
        /// Sixteen fade time texts, FadeTime_0 to FadeTime_15; the numbers appear only as text
        /// suffixes and carry no value here.
        /// </summary>
        public const string FadeTime_0 = "fadeTime_0";
        public const string FadeTime_1 = "fadeTime_1";
        public const string FadeTime_2 = "fadeTime_2";
        public const string FadeTime_3 = "fadeTime_3";
        public const string FadeTime_4 = "fadeTime_4";
        public const string FadeTime_5 = "fadeTime_5";
        public const string FadeTime_6 = "fadeTime_6";
        public const string FadeTime_7 = "fadeTime_7";
        public const string FadeTime_8 = "fadeTime_8";
        public const string FadeTime_9 = "fadeTime_9";
        public const string FadeTime_10 = "fadeTime_10";
        public const string FadeTime_11 = "fadeTime_11";
        public const string FadeTime_12 = "fadeTime_12";
        public const string FadeTime_13 = "fadeTime_13";
        public const string FadeTime_14 = "fadeTime_14";
        public const string FadeTime_15 = "fadeTime_15";

        /// <summary>
        /// FadeRateDefault plus sixteen fade rate texts, FadeRate_0 to FadeRate_15, built the same
        /// way.
        /// </summary>
        public const string FadeRateDefault = "fadeRateDefault";
        public const string FadeRate_0 = "fadeRate_0";
        public const string FadeRate_1 = "fadeRate_1";
        public const string FadeRate_2 = "fadeRate_2";
        public const string FadeRate_3 = "fadeRate_3";
        public const string FadeRate_4 = "fadeRate_4";
        public const string FadeRate_5 = "fadeRate_5";
        public const string FadeRate_6 = "fadeRate_6";
        public const string FadeRate_7 = "fadeRate_7";
        public const string FadeRate_8 = "fadeRate_8";
        public const string FadeRate_9 = "fadeRate_9";
        public const string FadeRate_10 = "fadeRate_10";
        public const string FadeRate_11 = "fadeRate_11";
        public const string FadeRate_12 = "fadeRate_12";
        public const string FadeRate_13 = "fadeRate_13";
        public const string FadeRate_14 = "fadeRate_14";
        public const string FadeRate_15 = "fadeRate_15";

        /// <summary>
        /// KNX identifiers keep their constant name as their text, with an upper-case "K".
        /// </summary>
        public const string Knx1bit = "Knx1bit";
        public const string Knx1bit_Switch = "Knx1bit_Switch";
        public const string Knx4bit = "Knx4bit";
        public const string Knx1byte = "Knx1byte";
        public const string Knx2byte = "Knx2byte";
        public const string Knx1bit_UpDown = "Knx1bit_UpDown";
        
        public const string Knx1bit_Stop = "Knx1bit_Stop";

        /// <summary>
        /// Array and variable name identifiers whose texts equal their constant names.
        /// </summary>
        public const string ButtonArray = "ButtonArray";
        public const string SetpointArray = "SetpointArray";
        public const string CalibrationArray = "CalibrationArray";
        public const string EffectParamArray = "EffectParamArray";
        public const string EffectStartArray = "EffectStartArray";
        public const string CaseVariable = "CaseVariable";
        public const string LastCaseVariable = "LastCaseVariable";
        public const string LightVariable = "LightVariable";

        /// <summary>
        /// These four, and the identifiers that follow, also use the constant name as their text.
        /// </summary>
        public const string PirLook = "PirLook";
        public const string Speed = "Speed";
        public const string Condition = "Condition";
        public const string Toggle = "Toggle";

        public const string BlackDate = "BlackDate";

        public const string SwitchPointArray = "SwitchPointArray";

        public const string State = "State";
        public const string FailureChange = "FailureChange";

        public const string Temp = "Temp";

        /// <summary>
        /// Five logic identifiers; every text starts with "Logic", and LogicCalculate's text is
        /// "LogicIfCalculate".
        /// </summary>
        public const string LogicSetVariable = "LogicSetVariable";
        public const string LogicSetVariableBy = "LogicSetVariableBy";
        public const string LogicIfGoto = "LogicIfGoto";
        public const string LogicIfBy = "LogicIfBy";
        public const string LogicCalculate = "LogicIfCalculate";
        
        /// <summary>
        /// Coupler mode identifiers: Syrovio, Iec and Auto, plus Auto combined with each of the
        /// other two.
        /// </summary>
        public const string CouplerModeSyrovio = "CouplerModeSyrovio";
        public const string CouplerModeIec = "CouplerModeIec";
        public const string CouplerModeAuto = "CouplerModeAuto";
        public const string CouplerModeAutoSyrovio = "CouplerModeAutoSyrovio";
        public const string CouplerModeAutoIec = "CouplerModeAutoIec";
    }
}
