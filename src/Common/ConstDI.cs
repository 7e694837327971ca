/*
 * Defines one flat class of public string constants, grouped under comment headings such as
 * events, button actions, DALI diagnostics and memory banks, so other code can name each text
 * through a shared member instead of repeating the literal. There are no methods and no run-time
 * state, and every value is fixed at compile time. Most values are the member name with its first
 * letter lowercased, but some start with a capital letter and some differ from the member name.
 * Members ending in an underscore hold prefixes for indexed names, and several numbered runs spell
 * out the texts that such a prefix plus an index produces.
 */
using System;
using System.Text;

namespace Common
{
    /// <summary>
    /// Not static, so it keeps the implicit public parameterless constructor, but every member is a
    /// const and so belongs to the type: members are read as ConstDI.Name, and an instance carries
    /// nothing. Because the members are const, the compiler copies each value into every assembly
    /// that uses it. A changed value reaches callers only after they are rebuilt. The same property
    /// lets these members appear in switch case labels and attribute arguments.
    /// </summary>
    public class ConstDI
    {
        //const for Di-Meta = allgemeingUltig
        public const string XmlName = "xmlName";
        /// <summary>
        /// The plain case of the naming rule most members follow: member Name gives "name", the
        /// member name with its first letter lowercased.
        /// </summary>
        public const string Name = "name";
        /// <summary>
        /// A constant with this name hides the inherited Object.ToString for simple-name lookup
        /// inside ConstDI. Within this class, ToString means this string, and ConstDI.ToString read
        /// from outside gives "toString".
        /// </summary>
        public const string ToString = "toString";
        public const string ToPicture = "toPicture";
        /// <summary>
        /// Within ConstDI the simple name Guid binds to this constant, not to the System.Guid type.
        /// Code placed in this class that needs the type must write System.Guid.
        /// </summary>
        public const string Guid = "guid";


        public const string Index = "index";
        public const string Order = "order";

        //const for Di-Definition (Version 3)
        //-----------------------------------
        //Definition der Class <DI>

        public const string TypeName = "typeName";
        /// <summary>
        /// Stored with the spelling "titel", as are TitelFull, SceneTitel, GearTitel, OutputTitel
        /// and EventTitel. Keys such as TemplateTitle, ViewTitle and EventListTitle use "title", so
        /// the two spellings are always different keys.
        /// </summary>
        public const string Titel = "titel";
        public const string TitelFull = "titelFull";
        public const string TitleTemplate = "titleTemplate";
        /// <summary>
        /// Distinct from TitleCoupler ("titleCoupler") in the error-list block and from
        /// TitleSubCoupler ("titleSubCoupler") in the project block. The three share no text, so
        /// code must pick the right one.
        /// </summary>
        public const string TitleTemplateCoupler = "titleTemplateCoupler";
        public const string DummyDevice = "dummyDevice";
        /// <summary>
        /// Within ConstDI the simple name DateTime binds to this string, not to System.DateTime, so
        /// code added to this class that needs the type must qualify it.
        /// </summary>
        public const string DateTime = "dateTime";

        //Definition der Class <Event>

        public const string Type = "type";                      //Event-Type
        public const string Destination = "destination";
        public const string Source = "source";
        public const string Text = "text";                      //Event-Message
        public const string TextAdditional = "textAdditional";  //Event-Message

        //Definition der Class <ProgressBox>

        public const string Size = "size";                      //max Wert der ProgressBar
        public const string ProgressVisible = "progressVisible";
        public const string ProgressValue = "progressValue";
        public const string ProgressStyle = "progressStyle";    //Hintergrund
        public const string RecordEnabled = "recordEnabled";

        //Event-Data: Zusatz-Typen zu den BaseTypen
        public const string WriteDataClicked = "writeDataClicked";
        public const string ReadDataClicked = "readDataClicked";
        public const string DefaultDataClicked = "defaultDataClicked";

        //Definition der Class <Tracer>
        public const string State = "state";                    //Event-Type
        public const string AbsoluteTime = "absoluteTime";
        /// <summary>
        /// Date and Time are separate keys from DateTime ("dateTime"). Nothing in this class links
        /// a combined date-time entry to its split parts.
        /// </summary>
        public const string Date = "date";
        public const string Time = "time";
        public const string Nr = "nr";
        public const string Element = "element";
        public const string Change = "change";
        public const string Value = "value";

        //General
        public const string Port = "port";
        public const string ShortAddress = "shortAddress";
        public const string LinkApplication = "linkApplication";
        public const string LinkDevice = "linkDevice";
        public const string MasterGuid = "masterGuid";

        //Event-Type
        public const string CancelGearSearch = "cancelGearSearch";
        public const string CancelCouplerSearch = "cancelCouplerSearch";
        public const string TempDaliPortSize = "tempDaliPortSize";


        //-----------------------------------

        //DALI-Project
        //-----------------------------------
        public const string TitleSubCoupler = "titleSubCoupler";
        public const string AutoConfiguration = "autoConfiguration";
        public const string OnlyTemplate = "onlyTemplate";
        public const string PrepareProject = "prepareProject";
        public const string MasterProject = "masterProject";
        /// <summary>
        /// TemplateVersionMajor, TemplateVersionMinor and TemplateVersion are three independent
        /// texts. Nothing here derives the combined key's value from the two parts.
        /// </summary>
        public const string TemplateVersionMajor = "templateVersionMajor";
        public const string TemplateVersionMinor = "templateVersionMinor";
        public const string TemplateVersion = "templateVersion";
        public const string AppOrderMode = "appOrderMode";
        public const string AppOrderId = "appOrderId";
        /// <summary>
        /// Every Visible key in this run is its member name with the first letter lowercased, from
        /// "visibleTunableWhite" through "visibleArea", eighteen keys in all.
        /// </summary>
        public const string VisibleTunableWhite = "visibleTunableWhite";
        public const string VisibleRgb = "visibleRgb";
        public const string VisibleLan = "visibleLan";              //LanApp, LanDevices....
        /// <summary>
        /// "visibleLan" is a leading part of "visibleLanNet". A test such as StartsWith(VisibleLan)
        /// would match both keys, while an equality test matches only one.
        /// </summary>
        public const string VisibleLanNet = "visibleLanNet";        //LanUnit in Appliaktions-Order
        public const string VisibleKnx = "visibleKnx";
        public const string VisibleRtc = "visibleRtc";              //nur für DP-Module vorbereitet
        public const string VisibleSequencer = "visibleSequencer";
        public const string VisibleDivider = "visibleDivider";
        public const string VisibleSwarm = "visibleSwarm";
        public const string VisibleValuableData = "visibleValuableData";
        /// <summary>
        /// "visibleRgb" is a leading part of "visibleRgbw". A prefix test on VisibleRgb also
        /// accepts this key, so exact comparison is needed to tell them apart.
        /// </summary>
        public const string VisibleRgbw = "visibleRgbw";
        public const string VisibleMaintenance = "visibleMaintenance";
        public const string VisibleOfflineAddressing = "visibleOfflineAddressing";
        public const string VisibleMultiController = "visibleMultiController";
        public const string VisiblePresetConfig = "visiblePresetConfig";
        public const string VisibleFastMapping = "visibleFastMapping";
        public const string VisibleCouplerTree = "visibleCouplerTree";
        public const string VisibleArea = "visibleArea";

//-----------------------------------
//Options
//-----------------------------------
        public const string AvoidMulticast = "avoidMulticast";
        public const string UpdateLevel = "updateLevel";
        public const string QueryLampFailure = "queryLampFailure";
        public const string ExtemdedLog = "extemdedLog";
        public const string RepeatUdpMessage = "repeatUdpMessage";
        public const string KnxMessageFilter = "knxMessageFilter";
        public const string EffectApiGroupDepending = "effectApiGroupDepending";
        public const string IgnoreButtonsInSensors = "ignoreButtonsInSensors";
        public const string IgnoreDaliData = "ignoreDaliData";
        public const string NoEncryption = "noEncryption";
        public const string ControlNoEncryption = "controlNoEncryption";
        public const string AppNoEncryption = "appNoEncryption";
        public const string RestIdentify = "restIdentify";


        //Differenziert nach ".Group"-Package
//-----------------------------------
//ButtonFamily
//-----------------------------------

        public const string MotionBlockingTime = "motionBlockingTime";
        /// <summary>
        /// "typeAddressGroup" ends with "AddressGroup" with a capital A, while AddressGroup is
        /// "addressGroup". Under case-sensitive comparison, a suffix test for AddressGroup does not
        /// match TypeAddressGroup.
        /// </summary>
        public const string Activated = "activated";
        public const string TypeAddressGroup = "typeAddressGroup";
        public const string AddressGroup = "addressGroup";

        /// <summary>
        /// Each press kind has a Supported key and an Enabled key with the same stem, for example
        /// "shortPressSupported" and "shortPressEnabled". The seven stems are short, long, double,
        /// rightShort, rightLong, leftShort and leftLong.
        /// </summary>
        public const string ShortPressSupported = "shortPressSupported";
        public const string LongPressSupported = "longPressSupported";
        public const string DoublePressSupported = "doublePressSupported";
        public const string RightShortPressSupported = "rightShortPressSupported";
        public const string RightLongPressSupported = "rightLongPressSupported";
        public const string LeftShortPressSupported = "leftShortPressSupported";
        public const string LeftLongPressSupported = "leftLongPressSupported";
        /// <summary>
        /// The Enabled keys list the same seven stems as the Supported keys above, in the same
        /// order, so index n of one run matches index n of the other.
        /// </summary>
        public const string ShortPressEnabled = "shortPressEnabled";
        public const string LongPressEnabled = "longPressEnabled";
        public const string DoublePressEnabled = "doublePressEnabled";
        public const string RightShortPressEnabled = "rightShortPressEnabled";
        public const string RightLongPressEnabled = "rightLongPressEnabled";
        public const string LeftShortPressEnabled = "leftShortPressEnabled";
        public const string LeftLongPressEnabled = "leftLongPressEnabled";
        /// <summary>
        /// A separate key from FeedbackEnable ("feedbackEnable") in the user-group block. The same
        /// two words appear in opposite order, so the texts never match.
        /// </summary>
        public const string EnableFeedback = "enableFeedback";

//-----------------------------------
//ButtonActions
//-----------------------------------
        //Bit-0...Bit-2: 0-Tastenfehler, 1-1-Taste-2-Tasten, 2-2-Taste-1-Taste
        //Bit-3...Bit-6: isSupported
        public const string Function = "function";
        public const string TimeAction = "timeAction";
        public const string TimeDelay = "timeDelay";
        public const string TimeDelayMin = "timeDelayMin";
        public const string TimeDelayMax = "timeDelayMax";
        public const string RandomDelay = "randomDelay";
        /// <summary>
        /// These four values begin with a capital R, unlike "randomDelay" and "randomLevelMin"
        /// beside them. With ordinal, case-sensitive string equality, the .NET default,
        /// "randomTimeOnMin" written in lowercase is a different string.
        /// </summary>
        public const string RandomTimeOnMin = "RandomTimeOnMin";
        public const string RandomTimeOnMax = "RandomTimeOnMax";
        public const string RandomTimeOffMin = "RandomTimeOffMin";
        public const string RandomTimeOffMax = "RandomTimeOffMax";
        public const string RandomLevelMin = "randomLevelMin";
        public const string RandomLevelMax = "randomLevelMax";
        public const string TempBiolux = "tempBiolux";
        public const string DeadTime = "deadTime";
        public const string FadeTimeLightOn = "fadeTimeLightOn";

//------ Liste der Actions

        //Base-Types
        public const string Action = "action";              //Action
        public const string ActionInfo = "actionInfo";      //Additional Action-Info if Action is 'unknown'

        //Wi-Rf-KNX-DALI-Gruppe
        public const string Scene = "scene";                //sceneNumber
        public const string SceneTitel = "sceneTitel";
        /// <summary>
        /// Base key with On and Off variants. The same base/On/Off pattern recurs for Scale, Rgb,
        /// RegulationValue, ColourTemperature, EffectMood and the three Pir keys, each as three
        /// separate texts.
        /// </summary>
        public const string EffectEnable = "effectEnable";
        public const string EffectEnableOn = "effectEnableOn";
        public const string EffectEnableOff = "effectEnableOff";
        public const string OnlyInTwilight = "onlyInTwilight";
        public const string LightCanBeOff = "lightCanBeOff";
        public const string Reduction = "reduction";

//----------------------------------------

        //Button-Behavior-Funktionen

        //Funktion: SwitchMode
        public const string SwitchMode = "switchMode";

        //Funktion: OnOff / BistabilOnOff / MonostabilOnOff
        public const string SwitchOn = "switchOn";
        public const string LevelOn = "levelOn";
        public const string SceneOn = "sceneOn";
        /// <summary>
        /// FailureOn and FailureOff in the BiColourMoni block hold the same texts as SwitchOn and
        /// this constant, "switchOn" and "switchOff". In one keyed store, the two names therefore
        /// address one entry.
        /// </summary>
        public const string SwitchOff = "switchOff";
        public const string SceneOff = "sceneOff";
        public const string SwitchDelay = "switchDelay";

        //Funktion: OnOffMulti
        public const string Label_ = "label_";      //Indexer-Start

        //Funktion Dimmen
        public const string Action_ = "action_";          //prefix Indexer
        /// <summary>
        /// Appending an index to this prefix gives the entry name. For example, Level_ + 2 gives
        /// "level_2". Nothing in this class bounds the index.
        /// </summary>
        public const string Level_ = "level_";            //prefix Indexer
        /// <summary>
        /// Scale_ + 4 gives "scale_4", a key separate from Scale ("scale") and from ScaleOn and
        /// ScaleOff.
        /// </summary>
        public const string Scale_ = "scale_";            //prefix Indexer

        //Funktion PIR
        public const string PirConnection_ = "pirConnection_";              //prefix Indexer
        /// <summary>
        /// PirTimerEnabled_ + 0 gives "pirTimerEnabled_0", which differs from PirTimerEnabled
        /// ("pirTimerEnabled") by the underscore and number. The same holds for the connection and
        /// light-ignore prefixes beside it.
        /// </summary>
        public const string PirTimerEnabled_ = "pirTimerEnabled_";          //prefix Indexer
        public const string PirLightIgnore_ = "pirLightIgnore_";            //prefix Indexer

        //Funktion: FarbWert
        //Version-3: Integration der EffectEnable
        public const string EffectEnable_ = "effectEnable_";       //prefix Indexer

        //Funktion: Value
        public const string EffectMood_ = "effectMood_";            //prefix Indexer
        /// <summary>
        /// RegulationValue_ + 1 gives "regulationValue_1", a different key from RegulationValue,
        /// RegulationValueOn and RegulationValueOff.
        /// </summary>
        public const string RegulationValue_ = "regulationValue_";  //prefix Indexer


        //Funktion: colourTemperature
        public const string ColourTemperature_ = "colourTemperature_";      //prefix Indexer
//----------------------------------------
//----------------------------------------

        //Funktion: LightLogicCoupler:  StateA/StateB/Result
        public const string SwitchA = "SwitchA";        //tempStateA
        /// <summary>
        /// SwitchA, this key and SwitchC hold texts beginning with a capital S ("SwitchB"), unlike
        /// "switchOnDelay" and "switchOffDelay" below, so they must be matched with exact case.
        /// </summary>
        public const string SwitchB = "SwitchB";        //tempStateB
        public const string SwitchC = "SwitchC";
        /// <summary>
        /// "switchOnDelay" and "switchOffDelay" are separate keys from SwitchDelay ("switchDelay")
        /// in the OnOff block.
        /// </summary>
        public const string SwitchOnDelay = "switchOnDelay";
        public const string SwitchOffDelay = "switchOffDelay";

        //Funktion: MirrorMoni
        public const string SwitchState = "switchState";
        public const string SwitchStateInfo = "switchStateInfo";

        //Funktion: SyncMoni
        public const string LightSynchronisation = "lightSynchronisation";
        public const string SwitchSynchronisation = "switchSynchronisation";

        //Funktion: BiColourMoni
        public const string FailureOn = "switchOn";
        public const string FailureOff = "switchOff";

        //Funktion: PirMoni
        public const string PirMode = "pirMode";

        /// <summary>
        /// Six mode texts: full and half automatic, each plain or with one or two reductions.
        /// "fullAutomatic" and "halfAutomatic" are leading parts of their reduction variants, so
        /// only exact comparison keeps the modes apart.
        /// </summary>
        public const string FullAutomatic = "fullAutomatic";
        public const string FullAutomaticOneReduction = "fullAutomaticOneReduction";
        public const string FullAutomaticTwoReduction = "fullAutomaticTwoReduction";
        public const string HalfAutomatic = "halfAutomatic";
        public const string HalfAutomaticOneReduction = "halfAutomaticOneReduction";
        public const string HalfAutomaticTwoReduction = "halfAutomaticTwoReduction";

        /// <summary>
        /// The eight Step1 keys and the eight Step2 keys below match stem for stem and in order,
        /// differing only in the trailing digit, for example "fadeTimeStep1" and "fadeTimeStep2".
        /// No prefix constant exists for building them from a step number.
        /// </summary>
        public const string TimeDelayStep1 = "timeDelayStep1";
        public const string FadeTimeStep1 = "fadeTimeStep1";
        public const string ActionStep1 = "actionStep1";
        public const string LevelStep1 = "levelStep1";
        public const string SceneStep1 = "sceneStep1";
        public const string ScaleStep1 = "scaleStep1";
        public const string ScaleLimitEnableStep1 = "scaleLimitEnableStep1";
        public const string ScaleLimitStep1 = "scaleLimitStep1";

        public const string TimeDelayStep2 = "timeDelayStep2";
        public const string FadeTimeStep2 = "fadeTimeStep2";
        public const string ActionStep2 = "actionStep2";
        public const string LevelStep2 = "levelStep2";
        public const string SceneStep2 = "sceneStep2";
        public const string ScaleStep2 = "scaleStep2";
        public const string ScaleLimitEnableStep2 = "scaleLimitEnableStep2";
        public const string ScaleLimitStep2 = "scaleLimitStep2";

        public const string TimeDelayOff = "timeDelayOff";
        public const string TimeDelayOffSec = "timeDelayOffSec";
        public const string FadeTimePirLightOff = "fadeTimePirLightOff";

        /// <summary>
        /// Differs from OnDisable ("onDisable") in the divider block only in its first word. The
        /// two are separate entries.
        /// </summary>
        public const string OffDisable = "offDisable";
        /// <summary>
        /// Distinct from LightCanBeOff ("lightCanBeOff") in the Wi-Rf-KNX-DALI group and from
        /// LightCanStayOff below. The three texts differ only in the verb.
        /// </summary>
        public const string LightCanGoOff = "lightCanGoOff";
        public const string LightCanStayOff = "lightCanStayOff";

        //Weitere Property
//----------------------------------------
//----------------------------------------
        public const string DimSpeed = "dimSpeed";
        public const string PowerOnBehaviour = "powerOnBehaviour";       //ohne Stromausfall
        public const string SysFailureBehaviour = "sysFailureBehaviour"; //mit Stromausfall

//----------------------------------------

        //Zusätzliche Funktionselement zur ButtonActionsGroup

        public const string DefaultButtonAction = "defaultButtonAction";
        public const string DelayedAction = "delayedAction";

        public const string OffsetGroup = "offsetGroup";                    //A...E
        public const string OffsetValue = "offsetValue";                    //in Sekunden
        public const string OffsetDynamic = "offsetDynamic";

        public const string IgnoreOnOff = "ignoreOnOff";
        public const string UseInGroup = "useInGroup";                      //reservert für LightFunctions
        public const string UseInMixLight = "useInMixLight";                //reservert für LightFunctions
        public const string UseGears = "useGears";                          //reservert für LightFunctions

        public const string UseInRegion = "useInRegion";
        public const string LevelMonitor = "levelMonitor";

        //Property für LightProperty
        //-----------------------------------
        public const string AutoLightOff = "autoLightOff";
        public const string SlaveLight = "slaveLight";
        public const string GenerateSlaveLight = "generateSlaveLight";

        //Property für "Global-Action-Map
        public const string GenerateActionUserMap = "generateActionUserMap";

        //Property für LightClass
        //-----------------------------------
        public const string SupportDeviceType = "supportDeviceType";
        /// <summary>
        /// SupportDeviceType7 writes its number after the full words, while SupportDT1 and
        /// SupportDT8 use the short form. All four support keys, including plain SupportDeviceType,
        /// are separate texts.
        /// </summary>
        public const string SupportDeviceType7 = "supportDeviceType7";
        public const string SupportDT1 = "supportDT1";
        public const string SupportDT8 = "supportDT8";
        /// <summary>
        /// "maxMired" and "minMired" are different keys from MiredMax ("miredMax") and MiredMin
        /// ("miredMin") in the DT8-RGB block, where the words are reversed, and from P209_MinMired
        /// and P209_MaxMired.
        /// </summary>
        public const string MaxMired = "maxMired";
        public const string MinMired = "minMired";

        //Property für DimmingCurve
        //-----------------------------------
        public const string Latitude = "latitude";
        public const string Longitude = "longitude";
        public const string TimeZone = "timeZone";

//-----------------------------------
//DALI-AppProperty
//-----------------------------------

        public const string BroadcastPort = "broadcastPort";
        /// <summary>
        /// One key per port letter A to D, with the letter after an underscore, for example
        /// "broadcastEvgPort_" + "C" gives "broadcastEvgPort_C". Port_A to Port_D and
        /// CouplerModePort_A to _D use the same form. ReservePortA, ValuePortA, GroupPortA,
        /// DaliVoltagePortA and DaliSupplyPortA append the letter with no underscore.
        /// </summary>
        public const string BroadcastEvgPort_A = "broadcastEvgPort_A";
        public const string BroadcastEvgPort_B = "broadcastEvgPort_B";
        public const string BroadcastEvgPort_C = "broadcastEvgPort_C";
        public const string BroadcastEvgPort_D = "broadcastEvgPort_D";

//-----------------------------------

        //Ports für DALI-Multi-Master

        public const string CouplerModePort_A = "couplerModePort_A";
        public const string CouplerModePort_B = "couplerModePort_B";
        public const string CouplerModePort_C = "couplerModePort_C";
        public const string CouplerModePort_D = "couplerModePort_D";

        public const string PreselectPort = "preselectPort";
        public const string PreselectShortAddress = "preselectShortAddress";

        /// <summary>
        /// Only A and B exist for the reserve ports, unlike the four-letter sets around them. A
        /// lookup built for port C or D has no named key here.
        /// </summary>
        public const string ReservePortA = "reservePortA";
        public const string ReservePortB = "reservePortB";

        public const string EmergencyLightProfile = "emergencyLightProfile";
        public const string ProtocolMode = "protocolMode";
        /// <summary>
        /// Uses the spelling "color" in its text, as ColorType does, while most colour keys, such
        /// as "colourTemperature" and "colourRgbId", spell "colour". The two spellings never match
        /// each other.
        /// </summary>
        public const string ColorMode = "colorMode";

//-----------------------------------

        //DALI-Portname
        public const string Port_A = "port_A";
        /// <summary>
        /// Port_A to Port_D are "port_" followed by the letter, so Port + "_" + "B" gives "port_B".
        /// Port ("port") itself is a separate key.
        /// </summary>
        public const string Port_B = "port_B";
        public const string Port_C = "port_C";
        public const string Port_D = "port_D";

//-----------------------------------

        //Chanel-Handling in Order-Class
        //-----------------------------------

        public const string ShortAction = "shortAction";
        /// <summary>
        /// Short and long presses each have an Action key and a Scene key. Double press and encoder
        /// have only an Action key, so there is no "doubleScene" or "encoderScene".
        /// </summary>
        public const string ShortScene = "shortScene";
        public const string LongAction = "longAction";
        public const string LongScene = "longScene";
        public const string DoubleAction = "doubleAction";
        public const string EncoderAction = "encoderAction";

        //Ordering-Messages

//-----------------------------------
        //Functions

        //Scale
        public const string Scale = "scale";
        public const string ScaleOn = "scaleOn";
        public const string ScaleOff = "scaleOff";

        //RGB
        public const string Rgb = "rgb";
        public const string RgbOn = "rgbOn";
        public const string RgbOff = "rgbOff";
        /// <summary>
        /// RgbDoubleAction, LevelDoubleAction, ScaleDoubleAction, SceneDoubleAction and
        /// ColourTemperatureDoubleAction each append "DoubleAction" to their base text.
        /// DoubleAction ("doubleAction") in the channel block is a separate key.
        /// </summary>
        public const string RgbDoubleAction = "rgbDoubleAction";
        /// <summary>
        /// A different key from P209_RgbPowerOn ("p209_RgbPowerOn"). The P209 diagnostic keys carry
        /// their own "p209_" prefix and never share text with the unprefixed ones.
        /// </summary>
        public const string RgbPowerOn = "rgbPowerOn";

//-----------------------------------

        //Sequencer
        public const string SceneCount = "sceneCount";
//-----------------------------------

        //Stimmungssteuerung Farbwert-RGB
        public const string AlternativeLightValue = "alternativeLightValue";
        /// <summary>
        /// Alongside its On and Off variants, this base has the indexed form RegulationValue_.
        /// ReferenceRegulationValue and RegulationSynchronize share the stem but are unrelated
        /// texts.
        /// </summary>
        public const string RegulationValue = "regulationValue";
        public const string RegulationValueOn = "regulationValueOn";
        public const string RegulationValueOff = "regulationValueOff";
        public const string LevelDoubleAction = "levelDoubleAction";

        public const string ScaleDoubleAction = "scaleDoubleAction";
        public const string SceneDoubleAction = "sceneDoubleAction";
        public const string ColourTemperatureDoubleAction = "colourTemperatureDoubleAction";

//-----------------------------------
        //Pir-Soft

        public const string PirConnection = "pirConnection";
        /// <summary>
        /// PirConnection, PirTimerEnabled and PirLightIgnore each have On and Off variants below
        /// and an indexed prefix form earlier. PirTimerDisabled has neither, so there is no
        /// "pirTimerDisabledOn" or "pirTimerDisabled_".
        /// </summary>
        public const string PirTimerDisabled = "pirTimerDisabled";
        public const string PirTimerEnabled = "pirTimerEnabled";
        public const string PirLightIgnore = "pirLightIgnore";

        /// <summary>
        /// The On run and the Off run list the same three stems in the same order: connection,
        /// timer enabled, light ignore.
        /// </summary>
        public const string PirConnectionOn = "pirConnectionOn";
        public const string PirTimerEnabledOn = "pirTimerEnabledOn";
        public const string PirLightIgnoreOn = "pirLightIgnoreOn";

        public const string PirConnectionOff = "pirConnectionOff";
        public const string PirTimerEnabledOff = "pirTimerEnabledOff";
        public const string PirLightIgnoreOff = "pirLightIgnoreOff";

//-----------------------------------
        //Remote-Panel

        public const string SupportDisplayValue = "supportDisplayValue";
        public const string SupportUdpFeedback = "supportUdpFeedback";
        public const string SupportLock = "supportLock";


//-----------------------------------
//DALI-Virtual-App-Scene
//-----------------------------------
        public const string OnlyInCondition = "onlyInCondition";

        /// <summary>
        /// Scene1 to Scene16 count from 1 and have no underscore. Scene_0 to Scene_15 further down
        /// count from 0 and have one, so "scene1" and "scene_1" are different keys. Scene + 3 gives
        /// "scene3", the value of Scene3.
        /// </summary>
        public const string Scene1 = "scene1";
        public const string Scene2 = "scene2";
        public const string Scene3 = "scene3";
        public const string Scene4 = "scene4";
        public const string Scene5 = "scene5";
        public const string Scene6 = "scene6";
        public const string Scene7 = "scene7";
        public const string Scene8 = "scene8";

        /// <summary>
        /// The run ends at sixteen keys, 1 to 16. Scene + 0 gives "scene0", which no constant
        /// names.
        /// </summary>
        public const string Scene9 = "scene9";
        public const string Scene10 = "scene10";
        public const string Scene11 = "scene11";
        public const string Scene12 = "scene12";
        public const string Scene13 = "scene13";
        public const string Scene14 = "scene14";
        public const string Scene15 = "scene15";
        public const string Scene16 = "scene16";

//-----------------------------------
//DALI-Virtual-Sensor
//-----------------------------------
        public const string TwilightConnection = "twilightConnection";
        public const string EnableDimming = "enableDimming";
        public const string EnableLightSet = "enableLightSet";
        public const string DimToWarm = "dimToWarm";
        public const string GeometryFactor = "geometryFactor";
        public const string Tolerance = "tolerance";

        public const string LightOffEnabled = "lightOffEnabled";
        public const string LightAutoOnEnabled = "lightAutoOnEnabled";
        public const string LightOffDelay = "lightOffDelay";

        public const string FastDimUp = "fastDimUp";

        public const string ReferenceSensorValue = "referenceSensorValue";
        public const string ReferenceLightValue = "referenceLightValue"; 
        public const string ReferenceBallastLevel = "referenceBallastLevel";    //intern
        public const string ReferenceRegulationValue = "referenceRegulationValue";
        public const string CalibrateSensorValue = "calibrateSensorValue";
        public const string ReferenceMode = "referenceMode";
        public const string SensorCombination = "sensorCombination";
        public const string SensorValueMin = "sensorValueMin";
        public const string SensorValueMax = "sensorValueMax";
        public const string ReferenceVariableArrayAddress = "referenceVariableArrayAddress";
        public const string ReferenceVariableArraySize = "referenceVariableArraySize";

//-----------------------------------
//DALI-Virtual-Sensor
//-----------------------------------
        public const string TwilightMode = "twilightMode";
        public const string IndependentOfPir = "independentOfPir";

//-----------------------------------
//DALI-Virtual-Logic
//-----------------------------------
        public const string Invert = "invert";
        /// <summary>
        /// "input" is a leading part of "inputValue", "inputStatus", "inputEvent", "inputVersion"
        /// and "inputValueOdd". A prefix test on Input would match all of them.
        /// </summary>
        public const string Input = "input";
        public const string LoadShedLevel = "loadShedLevel";


//-----------------------------------
//DALI-Virtual-EnergySaverTimer
//-----------------------------------
        public const string Intervall = "intervall";
        public const string BallastList = "ballastList";
        public const string EnergySaveRelay = "energySaveRelay";


//-----------------------------------
//DALI-Virtual-Sequencer
//-----------------------------------
        public const string Loop = "loop";
        public const string SequenceExclusive = "sequenceExclusive";
        /// <summary>
        /// "udpPort" here and PortUdp ("portUdp") in the network block hold the same two words in
        /// opposite order. They are separate entries.
        /// </summary>
        public const string UdpPort = "udpPort";
        public const string SequencerTitle = "sequencerTitle";

//-----------------------------------
//DALI-Virtual-Divider
//-----------------------------------
        public const string OnDisable = "onDisable";

//-----------------------------------
//DALI-Virtual-Swarm
//-----------------------------------
        public const string Used = "used";
        public const string Changeable = "changeable";
        public const string SceneNumber = "sceneNumber";
        /// <summary>
        /// The indexed form of SceneNumber: SceneNumber_ + 4 gives "sceneNumber_4", while
        /// SceneNumber alone is "sceneNumber".
        /// </summary>
        public const string SceneNumber_ = "sceneNumber_";
        public const string OutputTitel = "outputTitel";

//-----------------------------------
//DALI-Virtual-AreaVariable
//-----------------------------------
        public const string X = "x";
        public const string Y = "y";
        public const string Region = "region";
        public const string RegionIndex = "regionIndex";
        public const string RegionList = "regionList";
        public const string Manual = "manual";
        public const string ExternVisible = "externVisible";
        public const string Minimized = "minimized";

//-----------------------------------
//Command-Activity
//-----------------------------------
        public const string StartPosition = "startPosition";
        public const string EndPosition = "endPosition";
        public const string OnlyMinutes = "onlyMinutes";
        public const string OnMinute = "onMinute";
        public const string OffMinute = "offMinute";
        public const string OnDate = "onDate";
        public const string OffDate = "offDate";
        public const string ExceptionDaysEnable = "exceptionDaysEnable";
        public const string ExceptionDays = "exceptionDays";
        public const string WeekMask = "weekMask";
        public const string OnWeekMask = "onWeekMask";
        public const string OnTime = "onTime";
        public const string OffWeekMask = "offWeekMask";
        public const string OffTime = "offTime";
        /// <summary>
        /// The "2" keys repeat OnWeekMask, OnTime, OffWeekMask and OffTime with a trailing 2, and
        /// Date2 extends Date ("date"). The first set has no trailing 1, so the two names are, for
        /// example, "onTime" and "onTime2".
        /// </summary>
        public const string Date2 = "date2";
        public const string OnWeekMask2 = "onWeekMask2";
        public const string OnTime2 = "onTime2";
        public const string OffWeekMask2 = "offWeekMask2";
        public const string OffTime2 = "offTime2";
        public const string OffsetTime = "offsetTime";
        public const string MinLimit = "minLimit";
        public const string MaxLimit = "maxLimit";
        public const string MinTime = "minTime";
        public const string MaxTime = "maxTime";

//-----------------------------------
//Variable-Dali-Value
//-----------------------------------

        //Variable-Dali-Value (TunableWhite)
        public const string LinearDimmingCurve = "linearDimmingCurve";
        public const string TwoChannelSpecialModus = "twoChannelSpecialModus";

        /// <summary>
        /// Base text for the On, Off, PowerOn, Min, Max, Kelvin, DontChange, Range and DoubleAction
        /// keys and for the prefix ColourTemperature_. ColourTemperature_ + 3 gives
        /// "colourTemperature_3".
        /// </summary>
        public const string ColourTemperature = "colourTemperature";
        public const string ColourTemperatureKelvin = "colourTemperatureKelvin";
        public const string ColourTemperatureDontChange = "colourTemperatureDontChange";
        public const string ColourTemperatureRange = "colourTemperatureRange";

        public const string ColourTemperatureOn = "colourTemperatureOn";
        public const string ColourTemperatureOff = "colourTemperatureOff";
        public const string ColourTemperaturePowerOn = "colourTemperaturePowerOn";

        public const string ColourTemperatureMin = "colourTemperatureMin";
        public const string ColourTemperatureMax = "colourTemperatureMax";

        // Variable-Dali-Value (DT8-RGB)
        public const string Colour = "colour";
        public const string ColourRgbId = "colourRgbId";
        /// <summary>
        /// The four channel keys are "colourRGB_" with RGB in capitals, followed by the channel
        /// name, for example "colourRGB_Green". ColourRGBDontChange ("colourRGBDontChange") has no
        /// underscore, and no constant in this class holds the stem by itself.
        /// </summary>
        public const string ColourRGB_Red = "colourRGB_Red";
        public const string ColourRGB_Green = "colourRGB_Green";
        public const string ColourRGB_Blue = "colourRGB_Blue";
        public const string ColourRGB_White = "colourRGB_White";
        public const string ColourRGBDontChange = "colourRGBDontChange";

        /// <summary>
        /// "miredMin" and "miredMax" differ from MinMired and MaxMired in the LightClass block only
        /// by word order, and from P209_MinMired and P209_MaxMired by the prefix. All six are
        /// separate entries.
        /// </summary>
        public const string MiredMin = "miredMin";
        public const string MiredMax = "miredMax";

//-----------------------------------
//Variable-Dali-Luminaire (CP A)
//-----------------------------------
        public const string Intensity = "intensity";
        public const string Area = "area";
        public const string LuminaireTitle = "luminaireTitle";

//-----------------------------------
//Variable-Dali-Mix (CP B)
//-----------------------------------
        public const string MixType = "mixType";
        public const string MixTitle = "mixTitle";
        public const string MixPart = "mixPart";

//-----------------------------------
//Label (CP C)
//-----------------------------------
        public const string Label = "label";
        public const string UsePanel = "usePanel";
        public const string UseDaliUnit = "useDaliUnit";
//-----------------------------------
//User Group (CP D)
//-----------------------------------
        public const string UserSpecific = "userSpecific";
        /// <summary>
        /// The values differ from the member names. This one is "lanAccessDataLanAccessFlags", and
        /// AppLanAccessDataText is "lanAccessText", so neither can be derived by lowercasing its
        /// member name.
        /// </summary>
        public const string AppLanAccessDataFlags = "lanAccessDataLanAccessFlags";
        public const string AppLanAccessDataText = "lanAccessText";
        public const string FeedbackEnable = "feedbackEnable";
        public const string InRegionVisible = "inRegionVisible";
        public const string ViewVisible = "viewVisible";
        public const string ViewTitle = "viewTitle";
//-----------------------------------
//Button Configration  (CP E)
//-----------------------------------
        public const string ButtonMode = "buttonMode";
        public const string Feedback = "feedback";
        /// <summary>
        /// Feedback_1 and Feedback_2 are the only numbered feedback keys, and their numbering
        /// starts at 1. No "feedback_" prefix constant exists, and Feedback ("feedback") is a
        /// separate key.
        /// </summary>
        public const string Feedback_1 = "feedback_1";
        public const string Feedback_2 = "feedback_2";
        public const string MiredShowNumericValue = "miredShowNumericValue";
        public const string OnlyIntern = "onlyIntern";
        public const string MonitorOutput = "monitorOutput";

//-----------------------------------
//Sequencer-Light-Step
//-----------------------------------
        public const string Mode = "mode";
        public const string ChangeSpeed = "changeSpeed";
        public const string DayType = "dayType";
        public const string StepCount = "stepCount";
        /// <summary>
        /// A prefix key: Rgb_ + 5 gives "rgb_5", which differs from Rgb ("rgb") and from the
        /// "p209_RgbScene_" keys.
        /// </summary>
        public const string Rgb_ = "rgb_";
        public const string TimeHold_ = "timeHold_";
        /// <summary>
        /// TimeDelay_ + 0 gives "timeDelay_0". TimeDelay, TimeDelayMin and TimeDelayMax are
        /// different keys without the underscore.
        /// </summary>
        public const string TimeDelay_ = "timeDelay_";

//-----------------------------------
//Sequencer ColourSequence, Profile, DaylightSimulation
//-----------------------------------
        public const string ColourSequenceContainer = "colourSequenceContainer";
        /// <summary>
        /// The colour-sequence moods run from A to F, six keys of the form "colourSequenceMood"
        /// plus a capital letter. No constant holds that stem alone.
        /// </summary>
        public const string ColourSequenceMoodA = "colourSequenceMoodA";
        public const string ColourSequenceMoodB = "colourSequenceMoodB";
        public const string ColourSequenceMoodC = "colourSequenceMoodC";
        public const string ColourSequenceMoodD = "colourSequenceMoodD";
        public const string ColourSequenceMoodE = "colourSequenceMoodE";
        public const string ColourSequenceMoodF = "colourSequenceMoodF";
        public const string DaylightSimulationContainer = "daylightSimulationContainer";
        /// <summary>
        /// The daylight-simulation moods run from A to O, fifteen keys, more than the six
        /// colour-sequence and six profile moods. DaylightSimulationContainer is a separate key
        /// with no letter.
        /// </summary>
        public const string DaylightSimulationMoodA = "daylightSimulationMoodA";
        public const string DaylightSimulationMoodB = "daylightSimulationMoodB";
        public const string DaylightSimulationMoodC = "daylightSimulationMoodC";
        public const string DaylightSimulationMoodD = "daylightSimulationMoodD";
        public const string DaylightSimulationMoodE = "daylightSimulationMoodE";
        public const string DaylightSimulationMoodF = "daylightSimulationMoodF";
        public const string DaylightSimulationMoodG = "daylightSimulationMoodG";
        public const string DaylightSimulationMoodH = "daylightSimulationMoodH";
        public const string DaylightSimulationMoodI = "daylightSimulationMoodI";
        public const string DaylightSimulationMoodJ = "daylightSimulationMoodJ";
        public const string DaylightSimulationMoodK = "daylightSimulationMoodK";
        public const string DaylightSimulationMoodL = "daylightSimulationMoodL";
        public const string DaylightSimulationMoodM = "daylightSimulationMoodM";
        public const string DaylightSimulationMoodN = "daylightSimulationMoodN";
        public const string DaylightSimulationMoodO = "daylightSimulationMoodO";
        /// <summary>
        /// The profile moods run from A to F, six keys, matching the colour-sequence letters but
        /// with their own "profileMood" stem.
        /// </summary>
        public const string ProfileMoodA = "profileMoodA";
        public const string ProfileMoodB = "profileMoodB";
        public const string ProfileMoodC = "profileMoodC";
        public const string ProfileMoodD = "profileMoodD";
        public const string ProfileMoodE = "profileMoodE";
        public const string ProfileMoodF = "profileMoodF";
        public const string ChangeLevel = "changeLevel";
        public const string ChangeRegulation = "changeRegulation";
        public const string PowerOnAutostart = "powerOnAutostart";
        public const string LightOnAutostart = "lightOnAutostart";
        public const string ChangeByApi = "changeByApi";
        public const string MoodSize = "moodSize";

//-----------------------------------
//Variable-Dali-Colour
//-----------------------------------
        public const string EffectMood = "effectMood";
        /// <summary>
        /// EffectMood_ earlier is the indexed form of this family: EffectMood_ + 1 gives
        /// "effectMood_1", a key separate from "effectMoodOn" and "effectMoodOff".
        /// </summary>
        public const string EffectMoodOn = "effectMoodOn";
        public const string EffectMoodOff = "effectMoodOff";

//-----------------------------------
//Filter-Property
//-----------------------------------
        public const string TableSource = "tableSource";

//-----------------------------------
//Coupler Action
//-----------------------------------

        public const string Synchronization = "synchronization";
        public const string ColourSequenceSpeed = "colourSequenceSpeed";

//-----------------------------------
//Web-UI
//-----------------------------------
        public const string WebUiSeparateProperty = "webUiSeparateProperty";

//-----------------------------------
//Rest-Api
//-----------------------------------
        public const string LanComType = "lanComType";
        public const string AccessList = "accessList";

//-----------------------------------
//KNX-Interface
//-----------------------------------
        public const string Knx1BitTelegramGroup = "knx1BitTelegramGroup";
        /// <summary>
        /// The telegram-group keys name widths of 1 bit, 4 bit and 1 byte, plus a 1-bit status
        /// group. The channel keys in the later Knx block add 2-byte and 8-bit forms and a scene
        /// variant of the 1-byte channel.
        /// </summary>
        public const string Knx4BitTelegramGroup = "knx4BitTelegramGroup";
        public const string Knx1ByteTelegramGroup = "knx1ByteTelegramGroup";
        public const string Knx1BitTelegramStatusGroup = "knx1BitTelegramStatusGroup";
        public const string ComType = "comType";

//-----------------------------------
//Generic Property
//-----------------------------------
        public const string Obsolete = "obsolete";

//-----------------------------------
//DALI-Pro; QTi-Content
//-----------------------------------
        public const string DaliPro = "daliPro";

//-----------------------------------
//DALI-Factory
//-----------------------------------
        public const string XmlGuid = "xmlGuid";

        //DALI-Message-Factory
        public const string Category = "category";
        public const string AccessFlag = "accessFlag";
        public const string External = "external";
        public const string ConnectionList = "connectionList";
        public const string ValuePortA = "valuePortA";
        public const string ValuePortB = "valuePortB";
        public const string ValuePortC = "valuePortC";
        public const string ValuePortD = "valuePortD";
        public const string ValueTotal = "valueTotal";


//-----------------------------------
//Remote-Control
//-----------------------------------

        public const string RemoteButtonSize = "remoteButtonSize";
        public const string RemoteSliderLevelSize = "remoteSliderLevelSize";
        public const string RemoteSliderMiredSize = "remoteSliderMiredSize";
        public const string RemoteSliderRgbSize = "remoteSliderRgbSize";

//-----------------------------------
//Momentum-Generator / DebugLog
//-----------------------------------
        public const string DebugEventListName = "debugEventListName";
        public const string DebugVariableArray = "debugVariableArray";
        public const string DebugVariableArraySetPoint = "debugVariableArraySetPoint";

//-----------------------------------
//Misc
//-----------------------------------
        public const string MakeUpdate = "makeUpdate";
        public const string LightLevel = "lightLevel";
        /// <summary>
        /// Appending the suffix to the base text gives the variant: "lightLevel" + "_Syrovio"
        /// equals LightLevel_Syrovio, and "lightLevel" + "_Dali2" equals LightLevel_Dali2.
        /// </summary>
        public const string LightLevel_Syrovio = "lightLevel_Syrovio";
        public const string LightLevel_Dali2 = "lightLevel_Dali2";
        public const string Variable = "variable";

        public const string LamellaEnable = "lamellaEnable";
        public const string Position = "position";
        public const string Lamella = "lamella";
        public const string TimeRunning = "timeRunning";

        // Anzahl verwendeter Stufen für Threshold
        public const string StateCount = "stateCount";

        // Ausgabe-Werte für einen Threshold
        public const string StateValue = "stateValue";
        /// <summary>
        /// StateValue_ + 2 gives "stateValue_2", a key distinct from StateValue ("stateValue").
        /// </summary>
        public const string StateValue_ = "stateValue_";
        /// <summary>
        /// StateValueOn and StateValueOff hold texts beginning with a capital S, unlike
        /// "stateValue" and "stateValue_" above. "stateValueOn" in lowercase is therefore a
        /// different string.
        /// </summary>
        public const string StateValueOn = "StateValueOn";
        public const string StateValueOff = "StateValueOff";

        // Threshold-Schwelle obere Grenze
        public const string ThresholdValue_ = "thresholdValue_";
        /// <summary>
        /// ThresholdValue_0 to ThresholdValue_6 spell out "thresholdValue_" followed by 0 to 6,
        /// seven keys. ThresholdValue_ + 7 gives "thresholdValue_7", for which no named constant
        /// exists.
        /// </summary>
        public const string ThresholdValue_0 = "thresholdValue_0";
        public const string ThresholdValue_1 = "thresholdValue_1";
        public const string ThresholdValue_2 = "thresholdValue_2";
        public const string ThresholdValue_3 = "thresholdValue_3";
        public const string ThresholdValue_4 = "thresholdValue_4";
        public const string ThresholdValue_5 = "thresholdValue_5";
        public const string ThresholdValue_6 = "thresholdValue_6";

        public const string LocalDataExist = "localDataExist";
        public const string LocalOemGtin = "localOemGtin";
        /// <summary>
        /// The LocalPmd keys mirror names from the memory-bank block, for example
        /// "localPmdNominalInputPower" beside "gMB_PmdNominalInputPower". As texts they are
        /// separate entries.
        /// </summary>
        public const string LocalPmdNominalInputPower = "localPmdNominalInputPower";
        public const string LocalPmdColourRenderingIndex = "localPmdColourRenderingIndex";
        public const string LocalPmdColourTemperature = "localPmdColourTemperature";
        public const string LocalPmdLuminaireIdentification = "localPmdLuminaireIdentification";
        public const string LocalPmdPmdExpectedLivetime = "localPmdPmdExpectedLivetime";

        public const string ActionConnectionClass = "actionConnectionClass";
        public const string MappingOutput = "mappingOutput";

//-----------------------------------
//Knx
//-----------------------------------

        public const string Knx1BitChannel = "knx1BitChannel";
        public const string Knx4BitChannel = "knx4BitChannel";
        public const string Knx1ByteChannel = "knx1ByteChannel";
        public const string Knx1ByteChannelScene = "knx1ByteChannelScene";
        public const string Knx2ByteChannel = "knx2ByteChannel";

        public const string Knx1BitStatusChannel = "knx1BitStatusChannel";
        public const string Knx1BitUpDownChannel = "knx1BitUpDownChannel";
        public const string Knx1BitStopChannel = "knx1BitStopChannel";

        /// <summary>
        /// The 8-bit position and lamella keys each have a Feedback twin, "knx8BitPositionFeedback"
        /// and "knx8BitLamellaFeedback".
        /// </summary>
        public const string Knx8BitPosition = "knx8BitPosition";
        public const string Knx8BitLamella = "knx8BitLamella";
        public const string Knx8BitPositionFeedback = "knx8BitPositionFeedback";
        public const string Knx8BitLamellaFeedback = "knx8BitLamellaFeedback";

        /// <summary>
        /// The value begins with a capital F, unlike Function ("function") and the other camel-case
        /// keys around it, so it must be matched with exact case.
        /// </summary>
        public const string FunctionGroup = "FunctionGroup";

        //DALI-Multimaster-Handling
        public const string StartUpSynchronize = "startUpSynchronize";

        //Time-Handling
        public const string DateTimeCreate = "dateTimeCreate";
        public const string DateCreate = "dateCreate";
        public const string TimeCreate = "timeCreate";

        /// <summary>
        /// Create, last-save and upload each have a combined DateTime key and a Date key. Create
        /// and last-save also have a Time key, while upload has GuidUpload here and its time key
        /// TimeUpload ("timeUpload") in the trailing block.
        /// </summary>
        public const string DateTimeLastSave = "dateTimeLastSave";
        public const string DateLastSave = "dateLastSave";
        public const string TimeLastSave = "timeLastSave";

        public const string DateTimeUpload = "dateTimeUpload";
        public const string DateUpload = "dateUpload";
        public const string GuidUpload = "guidUpload";


        /// <summary>
        /// The Utc keys form a separate set from the local ones above: "dateTimeUtcCreate" and
        /// "dateTimeCreate" name different entries, and this class holds no conversion between
        /// them.
        /// </summary>
        public const string DateTimeUtcCreate = "dateTimeUtcCreate";
        public const string DateTimeUtcLastSave = "dateTimeUtcLastSave";
        public const string DateTimeUtcUpload = "dateTimeUtcUpload";

        //DALI-Bus Search
        public const string DateTimeLastSearch = "dateTimeLastSearch";
        public const string DateLastSearch = "dateLastSearch";
        public const string TimeLastSearch = "timeLastSearch";
        //--------------------------------------------------------
        public const string DeviceConnectionState = "deviceConnectionState";

        public const string Direction = "direction";
        public const string InId = "inId";
        public const string OutId = "outId";

//-----------------------------------
//Application
//-----------------------------------

        public const string LightGroupId = "lightGroupId";
        public const string ControlId = "controlId";
        public const string ColorType = "colorType";
        public const string InternPropertyId = "internPropertyId";
        public const string QueryId = "queryId";

//-----------------------------------
//DALI-Format
//-----------------------------------
        public const string Format = "format";
        public const string A = "a";
        public const string B = "b";
        public const string Unit = "unit";

        public const string GroupPortA = "groupPortA";
        public const string GroupPortB = "groupPortB";

        public const string TwKelvinMin = "twKelvinMin";
        public const string TwKelvinMax = "twKelvinMax";

        public const string PropertyGroupId = "propertyGroupId";

//-----------------------------------
//DALI-Application
//-----------------------------------

        public const string EmergencyLight = "emergencyLight";
        public const string EmergencyLightProfilGuid = "emergencyLightProfilGuid";
        public const string Zone = "zone";
        public const string SubZone = "subZone";
        public const string FunctionTestInterval = "functionTestInterval";
        /// <summary>
        /// The duration-test interval has both a month key and a day key, while the function-test
        /// interval has the single key FunctionTestInterval.
        /// </summary>
        public const string DurationTestIntervalMonth = "durationTestIntervalMonth";
        public const string DurationTestIntervalDays = "durationTestIntervalDays";
        public const string FunctionTest = "functionTest";
        public const string DurationTest = "durationTest";
        /// <summary>
        /// The test window is named by four keys, start and end each split into hour and minute,
        /// rather than by one time key.
        /// </summary>
        public const string TestWindowStartHour = "testWindowStartHour";
        public const string TestWindowStartMinute = "testWindowStartMinute";
        public const string TestWindowEndHour = "testWindowEndHour";
        public const string TestWindowEndMinute = "testWindowEndMinute";

        /// <summary>
        /// The function-test and duration-test start keys run in parallel. Each has TimeEnabled,
        /// FirstAuto, Date and Time, in that order, under its own stem.
        /// </summary>
        public const string FunctionTestStartTimeEnabled = "functionTestStartTimeEnabled";
        public const string FunctionTestStartFirstAuto = "functionTestStartFirstAuto";
        public const string FunctionTestStartDate = "functionTestStartDate";
        public const string FunctionTestStartTime = "functionTestStartTime";

        public const string DurationTestStartTimeEnabled = "durationTestStartTimeEnabled";
        public const string DurationTestStartFirstAuto = "durationTestStartFirstAuto";
        public const string DurationTestStartDate = "durationTestStartDate";
        public const string DurationTestStartTime = "durationTestStartTime";


        public const string Changed = "changed";
        public const string IsAvailable = "isAvailable";
        public const string IsOnline = "isOnline";

//-----------------------------------
//DaliBinaerFormat
//-----------------------------------
        public const string LogEnable = "logEnable";

//-----------------------------------
//DaliBinaerFormat
//-----------------------------------
        public const string FileName = "fileName";
        public const string OriginalFileName = "originalfileName";
        public const string SourceFile = "sourceFile";
        public const string PictureFileName = "pictureFileName";
        public const string BackImageZoom = "backImageZoom";


        public const string LastUsedVersion = "lastUsedVersion";

//-----------------------------------
//Area-Variable
//-----------------------------------
        public const string SwarmMode = "swarmMode";
        public const string SwarmLevel = "swarmLevel";
        public const string SwarmScale = "swarmScale";

//-----------------------------------
//Region
//-----------------------------------
        public const string RegulationSynchronize = "regulationSynchronize";

//-----------------------------------
//for DaliBasics ListView GenericGuid-Class
//-----------------------------------

        public const string ConnectionType = "connectionType";
        public const string TitleChanged = "titleChanged";

//-----------------------------------
//WebClient
//-----------------------------------
        public const string DaliVoltage = "daliVoltage";
        public const string DaliVoltagePortA = "daliVoltagePortA";
        public const string DaliVoltagePortB = "daliVoltagePortB";
        public const string DaliVoltagePortC = "daliVoltagePortC";
        public const string DaliVoltagePortD = "daliVoltagePortD";

        /// <summary>
        /// Both the voltage keys and the supply keys have a plain form and one key per port A to D,
        /// with the letter appended directly, as in "daliSupplyPortB".
        /// </summary>
        public const string DaliSupply = "daliSupply";
        public const string DaliSupplyPortA = "daliSupplyPortA";
        public const string DaliSupplyPortB = "daliSupplyPortB";
        public const string DaliSupplyPortC = "daliSupplyPortC";
        public const string DaliSupplyPortD = "daliSupplyPortD";

        public const string OverVoltage = "overVoltage";

//-----------------------------------
//Subcoupler
//-----------------------------------
        public const string SubGtin = "subGtin";
        /// <summary>
        /// Follows the same pairing of a Gtin key with a GtinInfo key as Gtin/GtinInfo and
        /// XGtin/XGtinInfo, each pair under its own stem.
        /// </summary>
        public const string SubGtinInfo = "subGtinInfo";
        public const string SubSerialNumber = "subSerialNumber";
        public const string Number = "number";


//-----------------------------------
//Web-Api Args
//-----------------------------------
        public const string PropertyId = "propertyId";
        public const string PropertyValue = "propertyValue";
        public const string PropertyText = "propertyText";
        public const string DeviceTitelClass = "deviceTitelClass";
        public const string DaliUnitSerialNumber = "daliUnitSerialNumber";

//-----------------------------------
//Dali Light Controller
//-----------------------------------
        public const string PortShortAddress = "portShortAddress";

//-----------------------------------
//Group-Backup
//-----------------------------------
        public const string Group = "group";

//-----------------------------------
//Device-Backup
//-----------------------------------
        public const string DeviceType = "deviceType";

//-----------------------------------
//Channel-Backup and others
//-----------------------------------
        public const string Channel = "channel";
        public const string Instance = "instance";
        public const string DeviceIndex = "deviceIndex";
        public const string SelectedDaliUnit = "selectedDaliUnit";
        public const string Comment = "comment";

//-----------------------------------
//RawFrame
//-----------------------------------
        public const string MissingReply = "missingReply";
        public const string InvalidReply = "invalidReply";
        public const string ReplyType = "replyType";
        public const string FrameTime = "frameTime";
        public const string Version = "version";
        public const string InputVersion = "inputVersion";
        /// <summary>
        /// Dtr, Dtr1 and Dtr2 each have a Content counterpart below, "contentDtr", "contentDtr1"
        /// and "contentDtr2", which are separate texts.
        /// </summary>
        public const string Dtr = "dtr";
        public const string Dtr1 = "dtr1";
        public const string Dtr2 = "dtr2";
        public const string ContentDtr = "contentDtr";
        public const string ContentDtr1 = "contentDtr1";
        public const string ContentDtr2 = "contentDtr2";
        public const string Status = "status";
        public const string MissingShortAddress = "missingShortAddress";
        public const string ErrorBits = "errorBits";
        /// <summary>
        /// The suffixes _Syrovio and _Dali2 each name their own entry, next to ErrorBits and to
        /// the plain LightLevel and InputStatus keys. Writing the plain key does not update the
        /// variants.
        /// </summary>
        public const string ErrorBitsCoupler_Syrovio = "errorBitsCoupler_Syrovio";
        public const string ErrorBitsCoupler_Dali2 = "errorBitsCoupler_Dali2";
        public const string EmergencyErrorBits = "emergencyErrorBits";
        /// <summary>
        /// Several of these keys have same-named P202 counterparts in the diagnostic block, for
        /// example "emergencyMode" beside "p202_EmergencyMode" and "emergencyBatteryCharge" beside
        /// "p202_BatteryCharge". The prefix keeps them separate entries.
        /// </summary>
        public const string EmergencyMode = "emergencyMode";
        public const string EmergencyFailureStatus = "emergencyFailureStatus";
        public const string EmergencyStatus = "emergencyStatus";
        public const string EmergencyBatteryCharge = "emergencyBatteryCharge";
        public const string EmergencyLampEmergencyTime = "emergencyLampEmergencyTime";
        public const string EmergencyLampTotalOperationTime = "emergencyLampTotalOperationTime";

//-----------------------------------
//Random Protocoll
//-----------------------------------
        public const string RandomHigh = "randomHigh";
        public const string RandomMid = "randomMid";
        public const string RandomLow = "randomLow";
        public const string RandomAddress = "randomAddress";

//-----------------------------------
//Memory Bank
//-----------------------------------
        public const string Mem = "mem";
        public const string BankNumber = "bankNumber";
        public const string LastAddress = "lastAddress";
        public const string Checksum = "checksum";
        public const string LockByte = "lockByte";
        public const string BankTypeId = "bankTypeId";
        public const string LastAddress_1 = "lastAddress_1";
        public const string Checksum_1 = "checksum_";
        public const string LockByte_1 = "lockByte_1";

//-----------------------------------
//Memory Bank-0
//-----------------------------------
        public const string VersionMinor = "versionMinor";
        /// <summary>
        /// Firmware version has Major, Minor and Patch keys plus FirmwareVersion, while hardware
        /// version has only Major and Minor plus HardwareVersion. The Mc keys in the touch-panel
        /// block repeat the firmware pattern.
        /// </summary>
        public const string VersionMajor = "versionMajor";
        public const string VersionPatch = "versionPatch";
        public const string FirmwareVersion = "firmwareVersion";
        public const string HardwareVersionMinor = "hardwareVersionMinor";
        public const string HardwareVersionMajor = "hardwareVersionMajor";
        public const string HardwareVersion = "hardwareVersion";

//-----------------------------------
//Memory Bank-1
//-----------------------------------
        public const string SerialNumber = "serialNumber";
        /// <summary>
        /// Serial-number keys are many and all distinct: "serialNumber" and its Syrovio, Ed2 and
        /// Multi forms, plus "daliSerialNumber", "serialNumberInvalid" and "xSerialNumberWithInfo".
        /// XSerialNumber, SubSerialNumber, PanelSerialNumber and the DP forms appear elsewhere.
        /// </summary>
        public const string SerialNumberSyrovio = "serialNumberSyrovio";
        public const string SerialNumberEd2 = "serialNumberEd2";
        public const string SerialNumberMulti = "serialNumberMulti";
        public const string DaliSerialNumber = "daliSerialNumber";
        public const string Feature = "feature";
        public const string FeatureText = "featureText";
        public const string GtinInfo = "gtinInfo";
        public const string Gtin = "gtin";

        public const string SerialNumberInvalid = "serialNumberInvalid";

        public const string XSerialNumberWithInfo = "xSerialNumberWithInfo";

//-----------------------------------
//Bank-TouchPanel
//-----------------------------------
        public const string MacAddress = "macAddress";
        public const string WifiSsid = "wifiSsid";
        public const string WifiKey = "wifiKey";
        public const string McVersionMinor = "mcVersionMinor";
        public const string McVersionMajor = "mcVersionMajor";
        public const string McVersionPatch = "mcVersionPatch";
        public const string McFirmwareVersion = "mcFirmwareVersion";

//-----------------------------------
//Bank-TouchPanel
//-----------------------------------
        public const string PanelGtin = "panelGtin";
        public const string PanelSerialNumber = "panelSerialNumber";
        /// <summary>
        /// Holds "dpPanelSerialNumber" with a lowercase dp, while DPSerialNumber and the other DP
        /// keys in the WebApi block keep "DP" in capitals.
        /// </summary>
        public const string DPPanelSerialNumber = "dpPanelSerialNumber";
        public const string PanelChannelSize = "panelChannelSize";
        public const string HardwareId = "hardwareId";
        public const string ProductId = "productId";

//-----------------------------------
//Bus-Monitor
//-----------------------------------
        public const string Spy = "spy";
        public const string LineVoltage = "lineVoltage";

//-----------------------------------
//BralatixApplication
//-----------------------------------
        public const string BralatixGuid = "bralatixGuid";

//-----------------------------------
//Network-DialogNetworkConfig
//-----------------------------------
        public const string DhcpEnable = "dhcpEnable";
        public const string IpAddressActual = "ipAddressActual";
        /// <summary>
        /// "ipAddress" and "ipAddressActual" are separate keys, and WiredIpAddress and
        /// MulticastIpAddress add further distinct ones.
        /// </summary>
        public const string IpAddress = "ipAddress";
        public const string SubnetMask = "subnetMask";
        public const string GatewayIpAddress = "gatewayIpAddress";
        public const string MulticastIpAddress = "multicastIpAddress";
        public const string PortTcp = "portTcp";
        public const string PortUdp = "portUdp";

//-----------------------------------
//DataPool for DP-Gateway
//-----------------------------------
        public const string DaliData = "daliData";

//-----------------------------------
//PicoWeb
//-----------------------------------
        public const string Url = "Url";
        /// <summary>
        /// Stored in camel case as "requestJson", while Url just above keeps a capital U in its
        /// text, "Url".
        /// </summary>
        public const string RequestJson = "requestJson";

//-----------------------------------
//Wireless
//-----------------------------------
        public const string WiredIpAddress = "wiredIpAddress";

//-----------------------------------
//charge simulation
//-----------------------------------
        public const string DaylightSavingTimeEnabled = "daylightSavingTimeEnabled";

        public const string Existing = "existing";
        public const string Failure = "failure";
        public const string SearchState = "searchState";
        /// <summary>
        /// The value "LocalisationState" begins with a capital L, unlike "searchState" on the line
        /// before, so it must be matched with exact case.
        /// </summary>
        public const string LocalisationState = "LocalisationState";
        public const string DiskSpace = "diskSpace";
        public const string FirstFreeAddress = "firstFreeAddress";
        public const string DataOk = "dataOk";
        public const string MaskMem = "maskMem";
        public const string Address = "address";
        public const string WriteChangeData = "writeChangeData";
        public const string WriteChangeDataMulti = "writeChangeDataMulti";
        public const string DeviceCount = "deviceCount";

//-----------------------------------
//Command-Test
//-----------------------------------
        public const string Test = "test";

//-----------------------------------
//DALI-Command-Macro
//-----------------------------------
        public const string Play = "play";
        public const string PlugPlayMode = "plugPlayMode";
        public const string ChangeConfigurationSupported = "changeConfigurationSupported";
        public const string ChangeConfiguration = "changeConfiguration";
        public const string LockState = "lockState";
        public const string PasswordSupported = "passwordSupported";
        public const string AppliedPassword = "appliedPassword";
        public const string SystemChanged = "systemChanged";
        public const string RevertPossible = "revertPossible";
        public const string Device = "device";
        public const string WriteMemoryBank = "writeMemoryBank";
        public const string LastMemoryBank = "lastMemoryBank";

//-----------------------------------
//DimControlConfigFrame
//-----------------------------------

        public const string DCLevelSupported = "DCLevelSupported";
        /// <summary>
        /// These DC keys keep "DC" in capitals at the start of their text, unlike
        /// "linearDimmFunction" and "burnInTimerSupported" below. GMB_Mpc7DCLevel and
        /// GMB_Mpc7DCLevelLock are separate keys.
        /// </summary>
        public const string DCLevelLock = "DCLevelLock";
        public const string DCLevel = "DCLevel";
        public const string LinearDimmFunction = "linearDimmFunction";
        public const string BurnInTimerSupported = "burnInTimerSupported";
        public const string BurnInTime = "burnInTime";

        public const string BlinkInterval = "blinkInterval";
        public const string ChainInterval = "chainInterval";

        public const string XGtin = "xGtin";
        public const string XGtinInfo = "xGtinInfo";
        public const string XSerialNumber = "xSerialNumber";

//-----------------------------------
//Package WebApi (Addon)
//-----------------------------------
        public const string DPSerialNumber = "DPSerialNumber";
        /// <summary>
        /// The keys in this block keep "DP" in capitals, and DPGTIN is wholly uppercase ("DPGTIN"),
        /// so each must be matched with exact case.
        /// </summary>
        public const string DPRandomAddress = "DPRandomAddress";
        public const string DPGTIN = "DPGTIN";
        public const string DPVersionMajor = "DPVersionMajor";
        public const string DPVersionMinor = "DPVersionMinor";

//-----------------------------------
//Package WebApi (Addon)
//-----------------------------------
        public const string IdRef = "idRef";
        public const string DeviceTypeUseId = "deviceTypeUseId";
        public const string EventTime = "eventTime";
        public const string SettlingTimeTe = "settlingTimeTe";
        public const string SettlingTime = "settlingTime";
        public const string Priority = "priority";
        public const string AddressType = "addressType";
        public const string Data = "data";
        public const string FlagSelf = "flagSelf";

//-----------------------------------
//Package eSyrovioMessage
//-----------------------------------
        public const string IdName = "idName";
        public const string Id = "id";
        public const string ApiId = "apiId";
        public const string VariableId = "variableId";
        public const string SubId = "subId";
        public const string Description = "description";
        public const string Command = "command";
        public const string MasterGear = "masterGear";
        public const string CmdGroup = "cmdGroup";
        public const string CmdSubGroup = "cmdSubGroup";
        public const string CmdMode = "cmdMode";
        public const string ValueText = "valueText";
        public const string ReplyText = "replyText";
        public const string ReplyFormat = "replyFormat";
        public const string HelpText = "helpText";
        public const string HelpBitMask = "helpBitMask";
        public const string Access = "access";

//-----------------------------------
//Package WebApi (Addon)
//-----------------------------------
        public const string LanPasswordExist = "lanPasswordExist";
        public const string CommunicationEnabled = "communicationEnabled";

//-----------------------------------
//Template-Project
//-----------------------------------
        public const string TemplateTitle = "templateTitle";
        public const string TemplateGuid = "templateGuid";
        public const string TemplateComment = "templateComment";
        public const string TemplateDescription = "templateDescription";
        public const string TemplatePicture = "templatePicture";
        public const string TemplateIndex = "templateIndex";

//-----------------------------------
//ErrorList
//-----------------------------------
        public const string ErrorType = "errorType";
        public const string DeviceClass = "deviceClass";
        public const string DeviceGuid = "deviceGuid";
        public const string CouplerGuid = "couplerGuid";
        public const string CouplerTitle = "couplerTitle";
        public const string ErrorContainerType = "errorContainerType";
        public const string TitleCoupler = "titleCoupler";

//-----------------------------------
//P200-DeviceInfo
//-----------------------------------
        public const string InstanceSize = "instanceSize";
        public const string EventScheme = "eventScheme";
        public const string EventFilter = "eventFilter";

//-----------------------------------
//P3nn-Event
//-----------------------------------
        //P301-Button 2 Event
        public const string EventPriority = "eventPriority";
        /// <summary>
        /// The P301 timer keys put a lowercase t before the name, as in "p301_tShort". Short and
        /// Double also have a Min key, while Repeat and Stuck do not.
        /// </summary>
        public const string P301_tShort = "p301_tShort";
        public const string P301_tShortMin = "p301_tShortMin";
        public const string P301_tDouble = "p301_tDouble";
        public const string P301_tDoubleMin = "p301_tDoubleMin";
        public const string P301_tRepeat = "p301_tRepeat";
        public const string P301_tStuck = "p301_tStuck";

        //P302-One Channel Input
        public const string P302_TimerDeadtime = "p302_TimerDeadtime";
        /// <summary>
        /// P302, P303 and P304 each have a TimerDeadtime key and a TimerReport key under their own
        /// number prefix. P303 adds TimerHold, and P304 adds HysteresisMin and Hysteresis.
        /// </summary>
        public const string P302_TimerReport = "p302_TimerReport";
        public const string P302_Switch = "p302_Switch";

        //P303-BiStable
        public const string P303_TimerDeadtime = "p303_TimerDeadtime";
        public const string P303_TimerHold = "p303_TimerHold";
        public const string P303_TimerReport = "p303_TimerReport";

        //P304-Encoder
        public const string P304_TimerDeadtime = "p304_TimerDeadtime";
        public const string P304_TimerReport = "p304_TimerReport";
        public const string P304_HysteresisMin = "p304_HysteresisMin";
        public const string P304_Hysteresis = "p304_Hysteresis";

        //Configuration
        public const string P332_Capability = "p332_Capability";

        //Configuration-B
        public const string P332b_Capability = "p332b_Capability";


//-----------------------------------
//P2nn-ControlGear
//-----------------------------------
        public const string GearCount = "GearCount";
        public const string GearShortAddresses = "gearShortAddresses";

        public const string GearTitel = "gearTitel";

        /// <summary>
        /// Group_ + 7 gives "group_7", the same text as Group_7. Appending the indexes 0 to 15 to
        /// this prefix yields exactly the sixteen named keys below.
        /// </summary>
        public const string Group_ = "group_";


        public const string Group_0 = "group_0";
        public const string Group_1 = "group_1";
        public const string Group_2 = "group_2";
        public const string Group_3 = "group_3";
        public const string Group_4 = "group_4";
        public const string Group_5 = "group_5";
        public const string Group_6 = "group_6";
        public const string Group_7 = "group_7";
        public const string Group_8 = "group_8";
        public const string Group_9 = "group_9";
        public const string Group_10 = "group_10";
        public const string Group_11 = "group_11";
        public const string Group_12 = "group_12";
        public const string Group_13 = "group_13";
        public const string Group_14 = "group_14";
        public const string Group_15 = "group_15";

        /// <summary>
        /// "group0_7" and "group8_15" do not start with "group_". They can never equal a Group_ +
        /// index key, and Groups ("groups") is a further separate key.
        /// </summary>
        public const string Group0_7 = "group0_7";
        public const string Group8_15 = "group8_15";
        public const string Groups = "groups";

        public const string FadeTime = "fadeTime";
        public const string FadeRate = "fadeRate";
        public const string ExtendedFadeTime = "extendedFadeTime";

        public const string Level = "level";
        public const string LevelDontChange = "levelDontChange";
        public const string LevelPhysMin = "levelPhysMin";
        public const string LevelMin = "levelMin";
        public const string LevelMax = "levelMax";
        public const string LevelPowerOn = "levelPowerOn";
        public const string LevelSysFailure = "levelSysFailure";
        public const string EmergencyType = "emergencyType";
        public const string EmergencyLightIntern = "emergencyLightIntern";
        public const string LevelEmergency = "levelEmergency";
        public const string LevelEmergencyMin = "levelEmergencyMin";
        public const string LevelEmergencyMax = "levelEmergencyMax";
        public const string ProlongTime = "prolongTime";
        public const string OperationMode = "operationMode";
        public const string GroupId = "groupId";
        public const string RecallLevelMin = "recalllevelMin";
        public const string RecallLevelMax = "recalllevelMax";

        //Lokal
        public const string LevelOff = "levelOff";

        /// <summary>
        /// Scene_ + 15 gives "scene_15", the last of the sixteen named keys Scene_0 to Scene_15
        /// that follow.
        /// </summary>
        public const string Scene_ = "scene_";
        public const string Scene_0 = "scene_0";
        public const string Scene_1 = "scene_1";
        public const string Scene_2 = "scene_2";
        public const string Scene_3 = "scene_3";
        public const string Scene_4 = "scene_4";
        public const string Scene_5 = "scene_5";
        public const string Scene_6 = "scene_6";
        public const string Scene_7 = "scene_7";
        public const string Scene_8 = "scene_8";
        public const string Scene_9 = "scene_9";
        public const string Scene_10 = "scene_10";
        public const string Scene_11 = "scene_11";
        public const string Scene_12 = "scene_12";
        public const string Scene_13 = "scene_13";
        public const string Scene_14 = "scene_14";
        public const string Scene_15 = "scene_15";

        /// <summary>
        /// Sixteen keys, 0 to 15, with no prefix constant of their own. "sceneNoDt8_" + 5 gives the
        /// value of SceneNoDt8_5.
        /// </summary>
        public const string SceneNoDt8_0 = "sceneNoDt8_0";
        public const string SceneNoDt8_1 = "sceneNoDt8_1";
        public const string SceneNoDt8_2 = "sceneNoDt8_2";
        public const string SceneNoDt8_3 = "sceneNoDt8_3";
        public const string SceneNoDt8_4 = "sceneNoDt8_4";
        public const string SceneNoDt8_5 = "sceneNoDt8_5";
        public const string SceneNoDt8_6 = "sceneNoDt8_6";
        public const string SceneNoDt8_7 = "sceneNoDt8_7";
        public const string SceneNoDt8_8 = "sceneNoDt8_8";
        public const string SceneNoDt8_9 = "sceneNoDt8_9";
        public const string SceneNoDt8_10 = "sceneNoDt8_10";
        public const string SceneNoDt8_11 = "sceneNoDt8_11";
        public const string SceneNoDt8_12 = "sceneNoDt8_12";
        public const string SceneNoDt8_13 = "sceneNoDt8_13";
        public const string SceneNoDt8_14 = "sceneNoDt8_14";
        public const string SceneNoDt8_15 = "sceneNoDt8_15";

        public const string ControlGear = "controlGear";
        public const string LampFailure = "lampFailure";
        public const string LampPowerOn = "lampPowerOn";
        public const string LimitError = "limitError";
        public const string ResetState = "resetState";
        public const string PowerFailure = "powerFailure";
        public const string LastArcPowerChangeCommand = "lastArcPowerChangeCommand";
        public const string LastSceneRecall = "lastSceneRecall";
        /// <summary>
        /// Only the first letter is lowercased, giving "dT8_TW". A lookup using "dt8_TW" or
        /// "DT8_TW" would not match under case-sensitive comparison.
        /// </summary>
        public const string DT8_TW = "dT8_TW";
        public const string RelayIndex = "relayIndex";
        public const string Qti = "qti";
        public const string Cin = "cin";

        public const string IsSyrovio = "isSyrovio";
        public const string DefaultLevelPowerOn = "defaultLevelPowerOn";
        public const string DefaultLevelSysFailure = "defaultLevelSysFailure";



//-----------------------------------
//P2nn-DaliDiagnostic
//-----------------------------------
        public const string P201_Detected = "p201_Detected";
        public const string P201_ExtendedVersionNumber = "p201_ExtendedVersionNumber";
        public const string P201_EnableDeviceType0 = "p201_EnableDeviceType0";

        public const string P202_Detected = "p202_Detected";
        public const string P202_ExtendedVersionNumber = "p202_ExtendedVersionNumber";
        public const string P202_EnableDeviceType1 = "p202_EnableDeviceType1";
        public const string P202_EmergencyLevel = "p202_EmergencyLevel";
        /// <summary>
        /// P202 puts Min and Max before Level, as in "p202_EmergencyMinLevel", whereas
        /// LevelEmergencyMin in the gear block puts the bound last. The texts are separate.
        /// </summary>
        public const string P202_EmergencyMinLevel = "p202_EmergencyMinLevel";
        public const string P202_EmergencyMaxLevel = "p202_EmergencyMaxLevel";
        public const string P202_ProlongTime = "p202_ProlongTime";
        public const string P202_TestDelayTime = "p202_TestDelayTime";
        public const string P202_FunctionTestInterval = "p202_FunctionTestInterval";
        public const string P202_DurationTestInterval = "p202_DurationTestInterval";
        public const string P202_TestExecutionTimeout = "p202_TestExecutionTimeout";
        public const string P202_BatteryCharge = "p202_BatteryCharge";
        public const string P202_DurationTestResult = "p202_DurationTestResult";
        public const string P202_LampEmergencyTime = "p202_LampEmergencyTime";
        public const string P202_LampTotalOperationTime = "p202_LampTotalOperationTime";
        public const string P202_RatedDuration = "p202_RatedDuration";
        public const string P202_EmergencyMode = "p202_EmergencyMode";
        public const string P202_Features = "p202_Features";
        public const string P202_FailureStatus = "p202_FailureStatus";
        public const string P202_EmergencyStatus = "p202_EmergencyStatus";
        public const string P202_DeviceType = "p202_DeviceType";
        public const string P202_TestTiming = "p202_TestTiming";
        public const string P202_PerformDtrSelectedFunction = "p202_PerformDtrSelectedFunction";
        public const string P202_SwitchStatus = "p202_SwitchStatus";

        public const string P202_Rest = "p202_Rest";
        public const string P202_Inhibit = "p202_Inhibit";
        public const string P202_ReLightResetInhibit = "p202_ReLightResetInhibit";
        public const string P202_StartFunctionTest = "p202_StartFunctionTest";
        public const string P202_StoreDtrAsEmergencyLevel = "p202_StoreDtrAsEmergencyLevel";
        public const string P202_ResetFunctionTestDoneFlag = "p202_ResetFunctionTestDoneFlag";
        public const string P202_ResetDurationTestDoneFlag = "p202_ResetDurationTestDoneFlag";
        public const string P202_StartIdentification = "p202_StartIdentification";
        public const string P202_TimeToNextFunctionTest = "p202_TimeToNextFunctionTest";
        public const string P202_TimeToNextDurationTest = "p202_TimeToNextDurationTest";


        public const string P203_Detected = "p203_Detected";
        public const string P203_StartIdentification = "p203_StartIdentification";
        public const string P203_ThermalLoad = "p203_ThermalLoad";
        public const string P203_ThermalOverloadTime = "p203_ThermalOverloadTime";
        public const string P203_ThermalOverloadTimeHB = "p203_ThermalOverloadTimeHB";
        public const string P203_ThermalOverloadTimeLB = "p203_ThermalOverloadTimeLB";
        public const string P203_HidFeatures = "p203_HidFeatures";
        public const string P203_ActualHidFailure = "p203_ActualHidFailure";
        public const string P203_StoredHidFailure = "p203_StoredHidFailure";
        public const string P203_ResetStoredHidFailure = "p203_ResetStoredHidFailure";
        public const string P203_HidStatus = "p203_HidStatus";
        public const string P203_ExtendedVersionNumber = "p203_ExtendedVersionNumber";

        public const string P204_Detected = "p204_Detected";
        public const string P204_EnableCurrentProtector = "p204_EnableCurrentProtector";
        /// <summary>
        /// "p204_EnableCurrentProtector" and "p204_DisableCurrentProtector" are separate keys from
        /// "p204_CurrentProtectorEnabled", which uses different word order.
        /// </summary>
        public const string P204_DisableCurrentProtector = "p204_DisableCurrentProtector";
        public const string P204_CurrentProtectorEnabled = "p204_CurrentProtectorEnabled";
        public const string P204_ReferenceSystemPower = "p204_ReferenceSystemPower";
        public const string P204_ReferenceMeasurementFailed = "p204_ReferenceMeasurementFailed";
        public const string P204_ReferenceRunning = "p204_ReferenceRunning";
        public const string P204_FeatureByte = "p204_FeatureByte";
        /// <summary>
        /// P204 and P207 list the same seven failure keys under their own prefix: ShortCircuit,
        /// OpenCircuit, LoadDecrease, LoadIncrease, CurrentProtectorActive, ThermalShutDown and
        /// ThermalOverload.
        /// </summary>
        public const string P204_ShortCircuit = "p204_ShortCircuit";
        public const string P204_OpenCircuit = "p204_OpenCircuit";
        public const string P204_LoadDecrease = "p204_LoadDecrease";
        public const string P204_LoadIncrease = "p204_LoadIncrease";
        public const string P204_CurrentProtectorActive = "p204_CurrentProtectorActive";
        public const string P204_ThermalShutDown = "p204_ThermalShutDown";
        public const string P204_ThermalOverload = "p204_ThermalOverload";
        public const string P204_FailureStatus = "p204_FailureStatus";
        public const string P204_ExtendedVersionNumber = "p204_ExtendedVersionNumber";

        public const string P205_Detected = "p205_Detected";
        public const string P205_ReferenceSystemPower = "p205_ReferenceSystemPower";
        public const string P205_ReferenceRunning = "p205_ReferenceRunning";
        public const string P205_ReferenceMeasurementFailed = "p205_ReferenceMeasurementFailed";
        public const string P205_DimmingCurve = "p205_DimmingCurve";
        public const string P205_DimmerStatus = "p205_DimmerStatus";
        public const string P205_DimmerFeatures = "p205_DimmerFeatures";
        /// <summary>
        /// DimmerFeatures has Byte2 and Byte3 keys beside it, while FailureStatus has Byte1 and
        /// Byte2 keys. The numbering of the extra bytes therefore differs between the two groups.
        /// </summary>
        public const string P205_DimmerFeaturesByte2 = "p205_DimmerFeaturesByte2";
        public const string P205_DimmerFeaturesByte3 = "p205_DimmerFeaturesByte3";
        public const string P205_FailureStatus = "p205_FailureStatus";
        public const string P205_FailureStatusByte1 = "p205_FailureStatusByte1";
        public const string P205_FailureStatusByte2 = "p205_FailureStatusByte2";
        public const string P205_DimmerTemperature = "p205_DimmerTemperature";
        public const string P205_RmsSupplyVoltage = "p205_RmsSupplyVoltage";
        public const string P205_SupplyFrequency = "p205_SupplyFrequency";
        public const string P205_RmsLoadVoltage = "p205_RmsLoadVoltage";
        public const string P205_RmsLoadCurrent = "p205_RmsLoadCurrent";
        public const string P205_RealLoadPower = "p205_RealLoadPower";
        public const string P205_LoadRating = "p205_LoadRating";
        public const string P205_ExtendedVersionNumber = "p205_ExtendedVersionNumber";

        public const string P206_Detected = "p206_Detected";
        public const string P206_PhysicalMinimum = "p206_PhysicalMinimum";
        public const string P206_DimmingCurve = "p206_DimmingCurve";
        public const string P206_OutputLevel = "p206_OutputLevel";
        public const string P206_ConverterFeatures = "p206_ConverterFeatures";
        public const string P206_FailureStatus = "p206_FailureStatus";
        public const string P206_ConverterStatus = "p206_ConverterStatus";
        public const string P206_ExtendedVersionNumber = "p206_ExtendedVersionNumber";

        public const string P207_Detected = "p207_Detected";
        public const string P207_FastFadeTime = "p207_FastFadeTime";
        public const string P207_CurrentProtectorEnabled = "p207_CurrentProtectorEnabled";
        public const string P207_ReferenceRunning = "p207_ReferenceRunning";
        public const string P207_ReferenceMeasurementFailed = "p207_ReferenceMeasurementFailed";
        public const string P207_GearType = "p207_GearType";
        public const string P207_DimmingCurve = "p207_DimmingCurve";
        public const string P207_PossibleOperatingModes = "p207_PossibleOperatingModes";
        public const string P207_Features = "p207_Features";
        public const string P207_FailureStatus = "p207_FailureStatus";
        public const string P207_ShortCircuit = "p207_ShortCircuit";
        public const string P207_OpenCircuit = "p207_OpenCircuit";
        public const string P207_LoadDecrease = "p207_LoadDecrease";
        public const string P207_LoadIncrease = "p207_LoadIncrease";
        public const string P207_CurrentProtectorActive = "p207_CurrentProtectorActive";
        public const string P207_ThermalShutDown = "p207_ThermalShutDown";
        public const string P207_ThermalOverload = "p207_ThermalOverload";
        public const string P207_OperatingMode = "p207_OperatingMode";
        public const string P207_MinFastFadeTime = "p207_MinFastFadeTime";
        public const string P207_ExtendedVersionNumber = "p207_ExtendedVersionNumber";

        public const string P208_Detected = "p208_Detected";
        /// <summary>
        /// Four threshold keys combine Up or Down with SwitchOn or SwitchOff, for example
        /// "p208_DownSwitchOffThreshold".
        /// </summary>
        public const string P208_UpSwitchOnThreshold = "p208_UpSwitchOnThreshold";
        public const string P208_UpSwitchOffThreshold = "p208_UpSwitchOffThreshold";
        public const string P208_DownSwitchOnThreshold = "p208_DownSwitchOnThreshold";
        public const string P208_DownSwitchOffThreshold = "p208_DownSwitchOffThreshold";
        public const string P208_ErrorHoldOffTime = "p208_ErrorHoldOffTime";
        public const string P208_Features = "p208_Features";
        public const string P208_GearType = "p208_GearType";
        public const string P208_SwitchStatus = "p208_SwitchStatus";
        public const string P208_Version = "p208_Version";
        public const string P208_ReferenceRunning = "p208_ReferenceRunning";
        public const string P208_ReferenceMeasurementFailed = "p208_ReferenceMeasurementFailed";

        public const string P209_Detected = "p209_Detected";
        public const string P209_Colour = "p209_Colour";
        public const string P209_TemporaryColour = "p209_TemporaryColour";
        /// <summary>
        /// P209_ColourScene_ + 9 gives "p209_ColourScene_9". The colour, mired, rgb and rgbw scene
        /// prefixes each have sixteen named keys, _0 to _15, built the same way.
        /// </summary>
        public const string P209_ColourScene_ = "p209_ColourScene_";
        public const string P209_ColourScene_0 = "p209_ColourScene_0";
        public const string P209_ColourScene_1 = "p209_ColourScene_1";
        public const string P209_ColourScene_2 = "p209_ColourScene_2";
        public const string P209_ColourScene_3 = "p209_ColourScene_3";
        public const string P209_ColourScene_4 = "p209_ColourScene_4";
        public const string P209_ColourScene_5 = "p209_ColourScene_5";
        public const string P209_ColourScene_6 = "p209_ColourScene_6";
        public const string P209_ColourScene_7 = "p209_ColourScene_7";
        public const string P209_ColourScene_8 = "p209_ColourScene_8";
        public const string P209_ColourScene_9 = "p209_ColourScene_9";
        public const string P209_ColourScene_10 = "p209_ColourScene_10";
        public const string P209_ColourScene_11 = "p209_ColourScene_11";
        public const string P209_ColourScene_12 = "p209_ColourScene_12";
        public const string P209_ColourScene_13 = "p209_ColourScene_13";
        public const string P209_ColourScene_14 = "p209_ColourScene_14";
        public const string P209_ColourScene_15 = "p209_ColourScene_15";
        public const string P209_MiredScene_ = "p209_MiredScene_";
        public const string P209_MiredScene_0 = "p209_MiredScene_0";
        public const string P209_MiredScene_1 = "p209_MiredScene_1";
        public const string P209_MiredScene_2 = "p209_MiredScene_2";
        public const string P209_MiredScene_3 = "p209_MiredScene_3";
        public const string P209_MiredScene_4 = "p209_MiredScene_4";
        public const string P209_MiredScene_5 = "p209_MiredScene_5";
        public const string P209_MiredScene_6 = "p209_MiredScene_6";
        public const string P209_MiredScene_7 = "p209_MiredScene_7";
        public const string P209_MiredScene_8 = "p209_MiredScene_8";
        public const string P209_MiredScene_9 = "p209_MiredScene_9";
        public const string P209_MiredScene_10 = "p209_MiredScene_10";
        public const string P209_MiredScene_11 = "p209_MiredScene_11";
        public const string P209_MiredScene_12 = "p209_MiredScene_12";
        public const string P209_MiredScene_13 = "p209_MiredScene_13";
        public const string P209_MiredScene_14 = "p209_MiredScene_14";
        public const string P209_MiredScene_15 = "p209_MiredScene_15";

        /// <summary>
        /// Keys built from this prefix never collide with the rgbw ones: "p209_RgbScene_" and
        /// "p209_RgbwScene_" differ at the fourth letter after "p209_".
        /// </summary>
        public const string P209_RgbScene_ = "p209_RgbScene_";
        public const string P209_RgbScene_0 = "p209_RgbScene_0";
        public const string P209_RgbScene_1 = "p209_RgbScene_1";
        public const string P209_RgbScene_2 = "p209_RgbScene_2";
        public const string P209_RgbScene_3 = "p209_RgbScene_3";
        public const string P209_RgbScene_4 = "p209_RgbScene_4";
        public const string P209_RgbScene_5 = "p209_RgbScene_5";
        public const string P209_RgbScene_6 = "p209_RgbScene_6";
        public const string P209_RgbScene_7 = "p209_RgbScene_7";
        public const string P209_RgbScene_8 = "p209_RgbScene_8";
        public const string P209_RgbScene_9 = "p209_RgbScene_9";
        public const string P209_RgbScene_10 = "p209_RgbScene_10";
        public const string P209_RgbScene_11 = "p209_RgbScene_11";
        public const string P209_RgbScene_12 = "p209_RgbScene_12";
        public const string P209_RgbScene_13 = "p209_RgbScene_13";
        public const string P209_RgbScene_14 = "p209_RgbScene_14";
        public const string P209_RgbScene_15 = "p209_RgbScene_15";

        public const string P209_RgbwScene_ = "p209_RgbwScene_";
        public const string P209_RgbwScene_0 = "p209_RgbwScene_0";
        public const string P209_RgbwScene_1 = "p209_RgbwScene_1";
        public const string P209_RgbwScene_2 = "p209_RgbwScene_2";
        public const string P209_RgbwScene_3 = "p209_RgbwScene_3";
        public const string P209_RgbwScene_4 = "p209_RgbwScene_4";
        public const string P209_RgbwScene_5 = "p209_RgbwScene_5";
        public const string P209_RgbwScene_6 = "p209_RgbwScene_6";
        public const string P209_RgbwScene_7 = "p209_RgbwScene_7";
        public const string P209_RgbwScene_8 = "p209_RgbwScene_8";
        public const string P209_RgbwScene_9 = "p209_RgbwScene_9";
        public const string P209_RgbwScene_10 = "p209_RgbwScene_10";
        public const string P209_RgbwScene_11 = "p209_RgbwScene_11";
        public const string P209_RgbwScene_12 = "p209_RgbwScene_12";
        public const string P209_RgbwScene_13 = "p209_RgbwScene_13";
        public const string P209_RgbwScene_14 = "p209_RgbwScene_14";
        public const string P209_RgbwScene_15 = "p209_RgbwScene_15";

        public const string P209_ColourPowerOn = "p209_ColorPowerOn";
        public const string P209_ColourSysFailure = "p209_ColorSysFailure";
        public const string P209_MiredPowerOn = "p209_MiredPowerOn";
        public const string P209_RgbPowerOn = "p209_RgbPowerOn";
        public const string P209_RgbwPowerOn = "p209_RgbwPowerOn";
        public const string P209_MinMired = "p209_MinMired";
        public const string P209_MaxMired = "p209_MaxMired";
        public const string P209_PhysMinMired = "p209_PhysMinMired";
        public const string P209_PhysMaxMired = "p209_PhysMaxMired";
        public const string P209_ActualMired = "p209_ActualMired";
        public const string P209_PhysMinMiredKelvin = "p209_PhysMinMiredKelvin";
        public const string P209_PhysMaxMiredKelvin = "p209_PhysMaxMiredKelvin";
        public const string P209_PhysMinMiredKelvinMired = "p209_PhysMinMiredKelvinMired";
        public const string P209_PhysMaxMiredKelvinMired = "p209_PhysMaxMiredKelvinMired";
        public const string P209_ColourTypeFeature = "p209_ColourTypeFeature";
        public const string P209_XYCapable = "p209_XYCapable";
        public const string P209_MiredCapable = "p209_MiredCapable";
        public const string P209_NumberOfPrimaries = "p209_NumberOfPrimaries";
        public const string P209_NumberOfRGBWAFChannels = "p209_NumberOfRGBWAFChannels";
        public const string P209_ActualRgb = "p209_ActualRgb";
        public const string P209_ActualRgbw = "p209_ActualRgbw";
        public const string P209_Version = "p209_Version";

        public const string P251_Detected = "p251_Detected";
        public const string P251_ExtendedVersionNumber = "p251_ExtendedVersionNumber";

        public const string P252_Detected = "p252_Detected";
        public const string P252_ExtendedVersionNumber = "p252_ExtendedVersionNumber";
        public const string P252_Bank203Exist = "p252_Bank203Exist";
        public const string P252_Bank204Exist = "p252_Bank204Exist";

        public const string P253_Detected = "p253_Detected";
        public const string P253_ExtendedVersionNumber = "p253_ExtendedVersionNumber";
        public const string P253_Bank207Exist = "p253_Bank207Exist";

//-----------------------------------
//General-Memory-Bank-Koppler
//-----------------------------------

        public const string GMB_QtiLastMemoryLocation = "gMB_QtiLastMemoryLocation";
        public const string GMB_QtiChecksum = "gMB_QtiChecksum";
        public const string GMB_QtiLastMemoryBank = "gMB_QtiLastMemoryBank";
        public const string GMB_QtiGtin = "gMB_QtiGtin";
        public const string GMB_QtiVersionMajor = "gMB_QtiVersionMajor";
        public const string GMB_QtiVersionMinor = "gMB_QtiVersionMinor";
        public const string GMB_QtiSerialNumber = "gMB_QtiSerialNumber";
        public const string GMB_QtiSerialNumberExtended = "gMB_QtiSerialNumberExtended";

//-----------------------------------
//General-Memory-Bank-Penta
//-----------------------------------
        public const string GMB_OemLastMemoryLocation = "gMB_OemLastMemoryLocation1";
        public const string GMB_OemChecksum = "gMB_OemChecksum";
        public const string GMB_OemLockByte = "gMB_OemLockByte";
        public const string GMB_OemGtin = "gMB_OemGtin";
        public const string GMB_OemSerial = "gMB_OemSerial";
        public const string GMB_OemLampType = "gMB_OemLampType";
        public const string GMB_OemContentFormatVersion = "gMB_OemContentFormatVersion";
        public const string GMB_OemMaximumInputPower = "gMB_OemMaximumInputPower";
        public const string GMB_OemInitialLuminousFlux = "gMB_OemInitialLuminousFlux";
        public const string GMB_OemColourTemperature = "gMB_OemColourTemperature";
        public const string GMB_OemColourRenderingIndex = "gMB_OemColourRenderingIndex";
        public const string GMB_OemExpectedLiftimeLighSource = "gMB_OemExpectedLiftimeLighSource";
        public const string GMB_OemExpectedLiftimeBallast = "gMB_OemExpectedLiftimeBallast";
        public const string GMB_OemMaxSwitchingCycles = "gMB_OemMaxSwitchingCycles";
        public const string GMB_OemInputPowerError = "gMB_OemInputPowerError";
        public const string GMB_OemMinInputAcVoltage = "gMB_OemMinInputAcVoltage";
        public const string GMB_OemMaxInputAcVoltage = "gMB_OemMaxInputAcVoltage";
        public const string GMB_OemFixtureIdentification = "gMB_OemFixtureIdentification";
        public const string GMB_OemInternalDriverRefTemp = "gMB_OemInternalDriverRefTemp";

        public const string GMB_PmdContentFormatId = "gMB_PmdContentFormatId";
        /// <summary>
        /// These two values keep "GMB_" in capitals, unlike the "gMB_" keys on either side of them
        /// in the same block, so they must be matched with exact case.
        /// </summary>
        public const string GMB_PmdLuminaireYearOfManufacture = "GMB_PmdLuminaireYearOfManufacture";
        public const string GMB_PmdLuminaireWeekOfManufacture = "GMB_PmdLuminaireWeekOfManufacture";
        public const string GMB_PmdNominalInputPower = "gMB_PmdNominalInputPower";
        public const string GMB_PmdPowerAtMinDimLevel = "gMB_PmdPowerAtMinDimLevel";
        public const string GMB_PmdNominalMinAcMainsVoltage = "gMB_PmdNominalMinAcMainsVoltage";
        public const string GMB_PmdNominalMaxAcMainsVoltage = "gMB_PmdNominalMaxAcMainsVoltage";
        public const string GMB_PmdNominalLightOutput = "gMB_PmdNominalLightOutput";
        public const string GMB_PmdColourRenderingIndex = "gMB_PmdColourRenderingIndex";
        public const string GMB_PmdColourTemperature = "gMB_PmdColourTemperature";
        public const string GMB_PmdLightDistributionType = "gMB_PmdLightDistributionType";
        public const string GMB_PmdLuminaireColor = "gMB_PmdLuminaireColor";
        public const string GMB_PmdLuminaireIdentification = "gMB_PmdLuminaireIdentification";

//-----------------------------------
//General-Memory-Bank-Ôno'r
//-----------------------------------
        public const string GMB_InfoLastMemoryLocation = "gMB_InfoLastMemoryLocation";
        public const string GMB_InfoChecksum = "gMB_InfoChecksum";
        public const string GMB_InfoLockByte = "gMB_InfoLockByte";
        public const string GMB_InfoMpcNumber = "gMB_InfoMpcNumber";
        public const string GMB_InfoMpcVersion = "gMB_InfoMpcVersion";
        public const string GMB_InfoLampOpCounter = "gMB_InfoLampOpCounter";
        public const string GMB_InfoIntOpTemp = "gMB_InfoIntOpTemp";
        public const string GMB_InfoMaxIntOpTemp = "gMB_InfoMaxIntOpTemp";
        public const string GMB_InfoTimeIntegrator = "gMB_InfoTimeIntegrator";
        public const string GMB_InfoNumberOfSupplyOvervoltageShutdownEvents = "gMB_InfoNumberOfSupplyOvervoltageShutdownEvents";
        public const string GMB_InfoMaxMeasuredSupplyVoltage = "gMB_InfoMaxMeasuredSupplyVoltage";
        public const string GMB_InfoTotalOvervoltageDuration = "gMB_InfoTotalOvervoltageDuration";

//-----------------------------------
//General-Memory-Bank-Mpc-3
//-----------------------------------
        public const string GMB_Mpc3LastMemoryLocation = "gMB_Mpc3LastMemoryLocation";
        /// <summary>
        /// The Info, Mpc3, Mpc4, Mpc7 and Mpc11 blocks each start with the same five stems,
        /// LastMemoryLocation, Checksum, LockByte, MpcNumber and MpcVersion, under their own
        /// prefix.
        /// </summary>
        public const string GMB_Mpc3Checksum = "gMB_Mpc3Checksum";
        public const string GMB_Mpc3LockByte = "gMB_Mpc3LockByte";
        public const string GMB_Mpc3MpcNumber = "gMB_Mpc3MpcNumber";
        public const string GMB_Mpc3MpcVersion = "gMB_Mpc3MpcVersion";

        public const string GMB_Mpc3PowerInfo = "gMB_Mpc3PowerInfo";
        public const string GMB_Mpc3OperationPower = "gMB_Mpc3OperationPower";
        public const string GMB_Mpc3StandByPower = "gMB_Mpc3StandByPower";
        public const string GMB_Mpc3PowerConsumptionValue = "gMB_Mpc3PowerConsumptionValue";
        public const string GMB_Mpc3PowerCalcCorrectionValue = "gMB_Mpc3PowerCalcCorrectionValue";
        public const string GMB_Mpc3PowerCalcOffsetValue = "gMB_Mpc3PowerCalcOffsetValue";

//-----------------------------------
//General-Memory-Bank-Mpc-4
//-----------------------------------
        public const string GMB_Mpc4LastMemoryLocation = "gMB_Mpc4LastMemoryLocation";
        public const string GMB_Mpc4Checksum = "gMB_Mpc4Checksum";
        public const string GMB_Mpc4LockByte = "gMB_Mpc4LockByte";
        public const string GMB_Mpc4MpcNumber = "gMB_Mpc4MpcNumber";
        public const string GMB_Mpc4MpcVersion = "gMB_Mpc4MpcVersion";

        public const string GMB_Mpc4TdiCtrl = "gMB_Mpc4TdiCtrl";
        public const string GMB_Mpc4Tdi = "gMB_Mpc4Tdi";
        public const string GMB_Mpc4TdiMode = "gMB_Mpc4TdiMode";
        public const string GMB_Mpc4CorFunc = "gMB_Mpc4CorFunc";

        public const string GMB_Mpc4TdiRegulate = "gMB_Mpc4TdiRegulate";
        public const string GMB_Mpc4TdiOff = "gMB_Mpc4TdiOff";
        public const string GMB_Mpc4TdiHoliday = "gMB_Mpc4TdiHoliday";
        public const string GMB_Mpc4TdiStdBy = "gMB_Mpc4TdiStdBy";
        public const string GMB_Mpc4TdiBlink = "gMB_Mpc4TdiBlink";
        public const string GMB_Mpc4TdiOpEna = "gMB_Mpc4TdiOpEna";

        public const string GMB_Mpc4ShortPushEna = "gMB_Mpc4ShortPushEna";
        public const string GMB_Mpc4DblPushEna = "gMB_Mpc4DblPushEna";
        public const string GMB_Mpc4LongPushEna = "gMB_Mpc4LongPushEna";

        public const string GMB_Mpc4PSensorEna = "gMB_Mpc4PSensorEna";
        public const string GMB_Mpc4LSensorEna = "gMB_Mpc4LSensorEna";
        public const string GMB_Mpc4AutoDisPSEna = "gMB_Mpc4AutoDisPSEna";
        public const string GMB_Mpc4HolidayEna = "gMB_Mpc4HolidayEna";

        public const string GMB_Mpc4TdiConfig = "gMB_Mpc4TdiConfig";
        public const string GMB_Mpc4TdiPwrOnLev = "gMB_Mpc4TdiPwrOnLev";
        public const string GMB_Mpc4TdiSwOnLev = "gMB_Mpc4TdiSwOnLev";

        public const string GMB_Mpc4CFFdUpTme = "gMB_Mpc4CFFdUpTme";
        public const string GMB_Mpc4LSTimeConst = "gMB_Mpc4LSTimeConst";
        public const string GMB_Mpc4PDReEnaThrs = "gMB_Mpc4PDReEnaThrs";
        public const string GMB_Mpc4PSTimeout = "gMB_Mpc4PSTimeout";
        public const string GMB_Mpc4TdiStandByTime = "gMB_Mpc4TdiStandByTime";
        public const string GMB_Mpc4CFHoldTime0 = "gMB_Mpc4CFHoldTime0";
        public const string GMB_Mpc4CFHoldTime1 = "gMB_Mpc4CFHoldTime1";
        public const string GMB_Mpc4CFHoldTime2 = "gMB_Mpc4CFHoldTime2";

        /// <summary>
        /// Hold times and levels are numbered 0 to 2, while fade times are numbered 1 and 2 only,
        /// so there is no "gMB_Mpc4CFFadeTime0".
        /// </summary>
        public const string GMB_Mpc4CFFadeTime1 = "gMB_Mpc4CFFadeTime1";
        public const string GMB_Mpc4CFFadeTime2 = "gMB_Mpc4CFFadeTime2";
        public const string GMB_Mpc4CFLevel0 = "gMB_Mpc4CFLevel0";
        public const string GMB_Mpc4CFLevel1 = "gMB_Mpc4CFLevel1";
        public const string GMB_Mpc4CFLevel2 = "gMB_Mpc4CFLevel2";
        public const string GMB_Mpc4LevelMinRead = "gMB_Mpc4LevelMinRead";
        public const string GMB_Mpc4LevelMaxRead = "gMB_Mpc4LevelMaxRead";

//-----------------------------------
//General-Memory-Bank-Mpc-7
//-----------------------------------
        public const string GMB_Mpc7LastMemoryLocation = "gMB_Mpc7LastMemoryLocation";
        public const string GMB_Mpc7Checksum = "gMB_Mpc7Checksum";
        public const string GMB_Mpc7LockByte = "gMB_Mpc7LockByte";
        public const string GMB_Mpc7MpcNumber = "gMB_Mpc7MpcNumber";
        public const string GMB_Mpc7MpcVersion = "gMB_Mpc7MpcVersion";
        public const string GMB_Mpc7UoutToHigh = "gMB_Mpc7UoutToHigh";
        public const string GMB_Mpc7FilamentMissing = "gMB_Mpc7FilamentMissing";
        public const string GMB_Mpc7DiodeProtection = "gMB_Mpc7DiodeProtection";
        public const string GMB_Mpc7NoIgnition = "gMB_Mpc7NoIgnition";
        public const string GMB_Mpc7CapMode = "gMB_Mpc7CapMode";
        public const string GMB_Mpc7I2CError = "gMB_Mpc7I2CError";
        public const string GMB_Mpc7EndOfLampLife = "gMB_Mpc7EndOfLampLife";
        public const string GMB_Mpc7FilamentFailure = "gMB_Mpc7FilamentFailure";
        public const string GMB_Mpc7DimmingCurve = "gMB_Mpc7DimmingCurve";
        public const string GMB_Mpc7DimmingCurveLinear = "gMB_Mpc7DimmingCurveLinear";
        public const string GMB_Mpc7DaliParameterLock = "gMB_Mpc7DaliParameterLock";
        public const string GMB_Mpc7DCLevelLock = "gMB_Mpc7DCLevelLock";
        public const string GMB_Mpc7BurnInFunctionality = "gMB_Mpc7BurnInFunctionality";
        public const string GMB_Mpc7LampIdentification = "gMB_Mpc7LampIdentification";
        public const string GMB_Mpc7LampIdentificationLocked = "gMB_Mpc7LampIdentificationLocked";
        public const string GMB_Mpc7NewLampIdentification = "gMB_Mpc7NewLampIdentification";
        public const string GMB_Mpc7LampIdentified = "gMB_Mpc7LampIdentified";
        public const string GMB_Mpc7EnaEnergySaverLamps = "gMB_Mpc7EnaEnergySaverLamps";
        public const string GMB_Mpc7DiagShutDown = "gMB_Mpc7DiagShutDown";
        public const string GMB_Mpc7QtiConfig = "gMB_Mpc7QtiConfig";
        public const string GMB_Mpc7BurnInTime = "gMB_Mpc7BurnInTime";
        public const string GMB_Mpc7DCLevel = "gMB_Mpc7DCLevel";
        public const string GMB_Mpc7DetLampNumber = "gMB_Mpc7DetLampNumber";
        public const string GMB_Mpc7LampOperationTime = "gMB_Mpc7LampOperationTime";
        public const string GMB_Mpc7LampFlags = "gMB_Mpc7LampFlag";

//-----------------------------------
//General-Memory-Bank-Mpc-11
//-----------------------------------
        public const string GMB_Mpc11LastMemoryLocation = "gMB_Mpc11LastMemoryLocation";
        public const string GMB_Mpc11Checksum = "gMB_Mpc11Checksum";
        public const string GMB_Mpc11LockByte = "gMB_Mpc11LockByte";
        public const string GMB_Mpc11MpcNumber = "gMB_Mpc11MpcNumber";
        public const string GMB_Mpc11MpcVersion = "gMB_Mpc11MpcVersion";
        public const string GMB_Mpc11EmergencyStatus = "gMB_Mpc11EmergencyStatus";
        public const string GMB_Mpc11ConfigurationLock = "gMB_Mpc11ConfigurationLock";
        public const string GMB_Mpc11DCLightLevel = "gMB_Mpc11DCLightLevel";

//-----------------------------------
//General-Memory-Bank-AEL-Driver
//-----------------------------------
        public const string GMB_MpcDriverOperationTime = "GMB_MpcDriverOperationTime";
        public const string GMB_MpcMainPowerUpCount = "GMB_MpcMainPowerUpCount";

        public const string GMB_MpcLampOnCount = "GMB_MpcLampOnCount";
        public const string GMB_MpcLampOperationTimeRelativ = "GMB_MpcLampOperationTimeRelativ";
        public const string GMB_MpcLampOperationTime = "GMB_MpcLampOperationTime";

        public const string GMB_MpcDriverInputVoltage = "GMB_MpcDriverInputVoltage";
        public const string GMB_MpcDriverInputPower = "GMB_MpcDriverInputPower";
        public const string GMB_MpcDriverEnergyConsumption = "GMB_MpcDriverEnergyConsumption";
        public const string GMB_MpcDriverEnergyConsumptionRelativ = "GMB_MpcDriverEnergyConsumptionRelativ";
        public const string GMB_MpcPowerFactor = "GMB_MpcPowerFactor";
        public const string GMB_MpcInputFrequency = "GMB_MpcInputFrequency";
        public const string GMB_MpcSurgeCount = "GMB_MpcSurgeCount";

        public const string GMB_MpcOutputVoltage = "GMB_MpcOutputVoltage";
        public const string GMB_MpcOutputCurrent = "GMB_MpcOutputCurrent";
        public const string GMB_MpcMaxOutputPower = "GMB_MpcMaxOutputPower";

        /// <summary>
        /// Each error key has a Count twin, from ErrorOverall through ErrorLampThermalShutDown,
        /// eleven pairs in all.
        /// </summary>
        public const string GMB_MpcErrorOverall = "GMB_MpcErrorOverall";
        public const string GMB_MpcErrorOverallCount = "GMB_MpcErrorOverallCount";
        public const string GMB_MpcErrorUndervoltage = "GMB_MpcErrorUndervoltage";
        public const string GMB_MpcErrorUndervoltageCount = "GMB_MpcErrorUndervoltageCount";
        public const string GMB_MpcErrorOvervoltage = "GMB_MpcErrorOvervoltage";
        public const string GMB_MpcErrorOvervoltageCount = "GMB_MpcErrorOvervoltageCount";
        public const string GMB_MpcErrorOutputPowerLimit = "GMB_MpcErrorOutputPowerLimit";
        public const string GMB_MpcErrorOutputPowerLimitCount = "GMB_MpcErrorOutputPowerLimitCount";
        public const string GMB_MpcErrorThermalDerating = "GMB_MpcErrorThermalDerating";
        public const string GMB_MpcErrorThermalDeratingCount = "GMB_MpcErrorThermalDeratingCount";
        public const string GMB_MpcErrorThermalShutDown = "GMB_MpcErrorThermalShutDown";
        public const string GMB_MpcErrorThermalShutDownCount = "GMB_MpcErrorThermalShutDownCount";
        public const string GMB_MpcErrorLamp = "GMB_MpcErrorLamp";
        public const string GMB_MpcErrorLampCount = "GMB_MpcErrorLampCount";
        public const string GMB_MpcErrorLampShortCircuit = "GMB_MpcErrorLampShortCircuit";
        public const string GMB_MpcErrorLampShortCircuitCount = "GMB_MpcErrorLampShortCircuitCount";
        public const string GMB_MpcErrorLampOpenCircuit = "GMB_MpcErrorLampOpenCircuit";
        public const string GMB_MpcErrorLampOpenCircuitCount = "GMB_MpcErrorLampOpenCircuitCount";
        public const string GMB_MpcErrorLampThermalDerating = "GMB_MpcErrorLampThermalDerating";
        public const string GMB_MpcErrorLampThermalDeratingCount = "GMB_MpcErrorLampThermalDeratingCount";
        public const string GMB_MpcErrorLampThermalShutDown = "GMB_MpcErrorLampThermalShutDown";
        public const string GMB_MpcErrorLampThermalShutDownCount = "GMB_MpcErrorLampThermalShutDownCount";

        public const string GMB_MpcDriverTemperature = "GMB_MpcDriverTemperature";
        public const string GMB_MpcDriverMinTemperature = "GMB_MpcDriverMinTemperature";
        public const string GMB_MpcDriverMaxTemperature = "GMB_MpcDriverMaxTemperature";
        public const string GMB_MpcDriverMinMarginTemperature = "GMB_MpcDriverMinMarginTemperature";
        public const string GMB_MpcLampTemperature = "GMB_MpcLampTemperature";
        public const string GMB_MpcLampMaxTemperature = "GMB_MpcLampMaxTemperature";
        public const string GMB_MpcConstantLumenFactor = "GMB_MpcConstantLumenFactor";


//-----------------------------------
//General-Memory-Bank-Pmd
//-----------------------------------
        public const string GMB_PmdDriverEnergyConsumption = "GMB_PmdDriverEnergyConsumption";
        public const string GMB_PmdDriverEnergyConsumptionScale = "GMB_PmdDriverEnergyConsumptionScale";
        public const string GMB_PmdDriverEnergyConsumptionFull = "GMB_PmdDriverEnergyConsumptionFull";
        public const string GMB_PmdDriverInputPower = "GMB_PmdDriverInputPower";
        public const string GMB_PmdDriverInputPowerScale = "GMB_PmdDriverInputPowerScale";
        public const string GMB_PmdDriverInputPowerFull = "GMB_PmdDriverInputPowerFull";
        public const string GMB_PmdDriverApparentEnergyConsumption = "GMB_PmdDriverApparentEnergyConsumption";
        public const string GMB_PmdDriverApparentEnergyConsumptionScale = "GMB_PmdDriverApparentEnergyConsumptionScale";
        public const string GMB_PmdDriverApparentEnergyConsumptionFull = "GMB_PmdDriverApparentEnergyConsumptionFull";
        public const string GMB_PmdDriverInputApparentPower = "GMB_PmdDriverInputApparentPower";
        public const string GMB_PmdDriverInputApparentPowerScale = "GMB_PmdDriverInputApparentPowerScale";
        public const string GMB_PmdDriverInputApparentPowerFull = "GMB_PmdDriverInputApparentPowerFull";
        public const string GMB_PmdLoadEnergyConsumption = "GMB_PmdLoadEnergyConsumption";
        public const string GMB_PmdLoadEnergyConsumptionScale = "GMB_PmdLoadEnergyConsumptionScale";
        public const string GMB_PmdLoadEnergyConsumptionFull = "GMB_PmdLoadEnergyConsumptionFull";
        public const string GMB_PmdLoadOutputPower = "GMB_PmdLoadOutputPower";
        public const string GMB_PmdLoadOutputPowerScale = "GMB_PmdLoadOutputPowerScale";
        public const string GMB_PmdLoadOutputPowerFull = "GMB_PmdLoadOutputPowerFull";
        public const string GMB_PmdDriverOperationTime = "GMB_PmdDriverOperationTime";
        public const string GMB_PmdMainPowerUpCount = "GMB_PmdMainPowerUpCount";
        public const string GMB_PmdDriverInputVoltage = "GMB_PmdDriverInputVoltage";
        public const string GMB_PmdInputFrequency = "GMB_PmdInputFrequency";
        public const string GMB_PmdPowerFactor = "GMB_PmdPowerFactor";

        /// <summary>
        /// The Pmd block holds the same eleven error/count pairs as the AEL-driver block. It splits
        /// them into six driver pairs here and five lamp pairs from GMB_PmdErrorLamp onward.
        /// </summary>
        public const string GMB_PmdErrorOverall = "GMB_PmdErrorOverall";
        public const string GMB_PmdErrorOverallCount = "GMB_PmdErrorOverallCount";
        public const string GMB_PmdErrorUndervoltage = "GMB_PmdErrorUndervoltage";
        public const string GMB_PmdErrorUndervoltageCount = "GMB_PmdErrorUndervoltageCount";
        public const string GMB_PmdErrorOvervoltage = "GMB_PmdErrorOvervoltage";
        public const string GMB_PmdErrorOvervoltageCount = "GMB_PmdErrorOvervoltageCount";
        public const string GMB_PmdErrorOutputPowerLimit = "GMB_PmdErrorOutputPowerLimit";
        public const string GMB_PmdErrorOutputPowerLimitCount = "GMB_PmdErrorOutputPowerLimitCount";
        public const string GMB_PmdErrorThermalDerating = "GMB_PmdErrorThermalDerating";
        public const string GMB_PmdErrorThermalDeratingCount = "GMB_PmdErrorThermalDeratingCount";
        public const string GMB_PmdErrorThermalShutDown = "GMB_PmdErrorThermalShutDown";
        public const string GMB_PmdErrorThermalShutDownCount = "GMB_PmdErrorThermalShutDownCount";
        public const string GMB_PmdDriverTemperature = "GMB_PmdDriverTemperature";

        public const string GMB_PmdOutputCurrentPercent = "GMB_PmdOutputCurrentPercent";
        public const string GMB_PmdLampOnCountRelativ = "GMB_PmdLampOnCountRelativ";
        public const string GMB_PmdLampOnCount = "GMB_PmdLampOnCount";
        public const string GMB_PmdLampOperationTimeRelativ = "GMB_PmdLampOperationTimeRelativ";
        public const string GMB_PmdLampOperationTime = "GMB_PmdLampOperationTime";

        public const string GMB_PmdOutputVoltage = "GMB_PmdOutputVoltage";
        public const string GMB_PmdOutputCurrent = "GMB_PmdOutputCurrent";

        public const string GMB_PmdErrorLamp = "GMB_PmdErrorLamp";
        public const string GMB_PmdErrorLampCount = "GMB_PmdErrorLampCount";
        public const string GMB_PmdErrorLampShortCircuit = "GMB_PmdErrorLampShortCircuit";
        public const string GMB_PmdErrorLampShortCircuitCount = "GMB_PmdErrorLampShortCircuitCount";
        public const string GMB_PmdErrorLampOpenCircuit = "GMB_PmdErrorLampOpenCircuit";
        public const string GMB_PmdErrorLampOpenCircuitCount = "GMB_PmdErrorLampOpenCircuitCount";
        public const string GMB_PmdErrorLampThermalDerating = "GMB_PmdErrorLampThermalDerating";
        public const string GMB_PmdErrorLampThermalDeratingCount = "GMB_PmdErrorLampThermalDeratingCount";
        public const string GMB_PmdErrorLampThermalShutDown = "GMB_PmdErrorLampThermalShutDown";
        public const string GMB_PmdErrorLampThermalShutDownCount = "GMB_PmdErrorLampThermalShutDownCount";
        public const string GMB_PmdLampTemperature = "GMB_PmdLampTemperature";

        public const string GMB_PmdRatedMedianUsefullLifeOfLuminaire = "GMB_PmdRatedMedianUsefullLifeOfLuminaire";
        public const string GMB_PmdInternalControlGearReferenceTemperature = "GMB_PmdInternalControlGearReferenceTemperature";
        public const string GMB_PmdRatedMedianUsefulLightSourceStarts = "GMB_PmdRatedMedianUsefulLightSourceStarts";


        public const string Active = "active";
        public const string IntervalTime = "intervalTime";
        public const string LevelBack = "levelBack";
        public const string CurrentConsumption = "currentConsumption";
        public const string CurrentSupply = "currentSupply";
        public const string ChannelSize = "channelSize";
        public const string LastEvent = "lastEvent";
        public const string PlugPlayType = "plugPlayType";
        public const string Resolution = "resolution";
        public const string ConfigurationFeature = "configurationFeature";
        public const string ConfigurationId = "configurationId";
        public const string MasterConfigurationId = "masterConfigurationId";
        public const string ChannelStatus = "channelStatus";
        public const string DeviceError = "deviceError";
        public const string SignalMode = "signalMode";
        public const string QuiescentMode = "quiescentMode";
        public const string InTheLoop = "inTheLoop";
        public const string MasterInputValue = "masterInputValue";
        public const string MasterRealInputValue = "masterRealInputValue";
        public const string InputValue = "inputValue";
        public const string InputValueOdd = "inputValueOdd";
        /// <summary>
        /// The plain and real input values each have a Master form, and the real value also has the
        /// percentage key "realInputValueProzent". All are separate texts.
        /// </summary>
        public const string RealInputValue = "realInputValue";

        public const string RealInputValueProzent = "realInputValueProzent";

        public const string DisplayValue = "displayValue";
        public const string DisplayValueTypePir = "displayValueTypePir";

        public const string MasterDisplayValue = "masterDisplayValue";
        public const string EventListId = "eventListId";
        public const string EventListName = "eventListName";
        public const string LastSendEvent = "lastSendEvent";
        public const string EventTitel = "eventTitel";
        public const string InputStatus = "inputStatus";
        public const string InputStatus_Syrovio = "inputStatus_Syrovio";
        public const string InputStatus_Dali2 = "inputStatus_Dali2";
        public const string InputEvent = "inputEvent";
        public const string OriginalDevice = "originalDevice";
        public const string ReplaceDevice = "replaceDevice";
        public const string ReplaceCouplerFlag = "replaceCouplerFlag";
        public const string UnusedDevice = "unusedDevice";

        public const string ValueType = "valueType";
        public const string DpType = "dpType";
        public const string ConfigFlags = "configFlags";
        public const string ManufactorId = "manufactorId";
        /// <summary>
        /// The value begins with a capital A ("ApplicationId"), unlike the camel-case keys around
        /// it, such as "manufactorId" and "usingInfo".
        /// </summary>
        public const string ApplicationId = "ApplicationId";
        public const string UsingInfo = "usingInfo";
        public const string FunctionCode = "functionCode";
        public const string FunctionCodeText = "functionCodeText";
        public const string FunctionDescription = "functionDescription";
        public const string IndividualDescription = "individualDescription";
        public const string BralatixSourceText = "bralatixSourceText";
        public const string Wert = "wert";
        public const string IpPort = "ipPort";
        public const string BinaryFormat = "binaryFormat";
        public const string Message = "message";
        public const string EventMessage = "eventMessage";
        public const string ConfigName = "configName";
        public const string TimeUpload = "timeUpload";
        public const string Creator = "creator";
        public const string User = "user";
        public const string Computer = "computer";
        public const string Domain = "domain";
        public const string FullFileName = "fullFileName";
        public const string PassWord = "passWord";
        public const string ValidGuid = "validGuid";
        public const string SimpleDesign = "simpleDesign";
        public const string PlayState = "playState";
        public const string ConfigurationValid = "configurationValid";
        public const string BaosChannel = "baosChannel";
        public const string GroupAddress = "groupAddress";

        // Neu
        public const string EventListTitle = "eventListTitle";
        public const string VariableTitle = "variableTitle";
     
        public const string FilterList = "filterList";
        public const string SendList = "sendList";

        public const string PrivateKey = "privateKey";
        public const string PublicKey = "publicKey";
        public const string ServerCertificate = "serverCertificate";

        public const string FlagOnlyByIpAddress = "flagOnlyByIpAddress";
    }
}
