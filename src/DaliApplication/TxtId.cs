/*
 * Holds, as public string constants of one class, a large set of text keys, so that callers write
 * TxtId.IDS_Something rather than repeating a literal. The class keeps no state, runs no code and
 * offers no lookup. Each member is a compile-time constant whose value is, in most cases, the same
 * text as the member's name; a few noted members carry a different string. Members sit in blocks
 * separated by empty lines, and most blocks share the letter code after IDS_, though the last
 * block mixes several codes. A caller that uses one of these constants gets only its string value,
 * so where name and value differ, the value is what travels.
 */
namespace DaliApplication
{
  /// <summary>
  /// The class is public and not static, but every member is const and so implicitly static: code
  /// reads TxtId.IDS_X without an instance, and making an instance gains nothing. Because each
  /// member is a const string, it can appear in switch case labels, attribute arguments and other
  /// constant expressions. Turning a member into static readonly would break any such use at
  /// compile time. The value is also copied into each assembly compiled against it, so changing a
  /// value only reaches callers once they are rebuilt.
  /// </summary>
  public class TxtId
  {
    /// <summary>
    /// IDS_Button and the four IDS_Pushbutton_ keys come before any lettered block and have no
    /// category code after IDS_. The Pushbutton series runs A to D as four separate constants. The
    /// class has no array or indexer over them, so code that picks one by letter or position must
    /// name each constant itself.
    /// </summary>
    public const string IDS_Button = "IDS_Button";
    public const string IDS_Pushbutton_A = "IDS_Pushbutton_A";
    public const string IDS_Pushbutton_B = "IDS_Pushbutton_B";
    public const string IDS_Pushbutton_C = "IDS_Pushbutton_C";
    public const string IDS_Pushbutton_D = "IDS_Pushbutton_D";
    /// <summary>
    /// Start of the IDS_N_ block: one hundred constants, running to IDS_N_Area, and in each of them
    /// the value is exactly the field name. Order within the block carries no meaning the class
    /// relies on, because nothing here enumerates the members. A new key can go anywhere without
    /// shifting another key's value.
    /// </summary>
    public const string IDS_N_Dali = "IDS_N_Dali";
    public const string IDS_N_Couplers = "IDS_N_Couplers";
    public const string IDS_N_ViewInputs = "IDS_N_ViewInputs";
    public const string IDS_N_ViewDevices = "IDS_N_ViewDevices";
    public const string IDS_N_SingleGears = "IDS_N_SingleGears";
    public const string IDS_N_BLGroup = "IDS_N_BLGroup";
    public const string IDS_N_CouplerButton = "IDS_N_CouplerButton";
    public const string IDS_N_CouplerSwitch = "IDS_N_CouplerSwitch";
    public const string IDS_N_CouplerSlider = "IDS_N_CouplerSlider";
    public const string IDS_N_View = "IDS_N_View";
    /// <summary>
    /// Five UdpSender keys (Button, Switch, Pir, LightLevel, SensorValue). A similar set of
    /// suffixes recurs in the IDS_T_OutputUdp and IDS_T_InputUdp keys further down, but those are
    /// separate strings, so renaming one set leaves the others as they are.
    /// </summary>
    public const string IDS_N_UdpSenderButton = "IDS_N_UdpSenderButton";
    public const string IDS_N_UdpSenderSwitch = "IDS_N_UdpSenderSwitch";
    public const string IDS_N_UdpSenderPir = "IDS_N_UdpSenderPir";
    public const string IDS_N_UdpSenderLightLevel = "IDS_N_UdpSenderLightLevel";
    public const string IDS_N_UdpSenderSensorValue = "IDS_N_UdpSenderSensorValue";
    /// <summary>
    /// First run of IDS_N_Action keys ending in Gear; further runs end in Relay,
    /// StateVariableContol, SequencerManager, LightList and KnxBlind. Each suffix is part of the
    /// literal, so two keys that differ only in suffix are unrelated strings to any code comparing
    /// them.
    /// </summary>
    public const string IDS_N_ActionButtonGear = "IDS_N_ActionButtonGear";
    public const string IDS_N_ActionButtonColourGear = "IDS_N_ActionButtonColourGear";
    public const string IDS_N_ActionPirGear = "IDS_N_ActionPirGear";
    public const string IDS_N_ActionRegulationGear = "IDS_N_ActionRegulationGear";
    public const string IDS_N_ActionSwarmCorridorGear = "IDS_N_ActionSwarmCorridorGear";
    public const string IDS_N_ActionImpulsGear = "IDS_N_ActionImpulsGear";
    public const string IDS_N_ActionSwitchGear = "IDS_N_ActionSwitchGear";
    public const string IDS_N_ActionEncoderGear = "IDS_N_ActionEncoderGear";
    public const string IDS_N_ActionSequenzer = "IDS_N_ActionSequenzer";
    public const string IDS_N_ActionButtonRelay = "IDS_N_ActionButtonRelay";
    public const string IDS_N_ActionImpulsRelay = "IDS_N_ActionImpulsRelay";
    public const string IDS_N_ActionSwitchRelay = "IDS_N_ActionSwitchRelay";
    /// <summary>
    /// Six keys share the StateVariableContol ending, spelled the same way in both name and value.
    /// A search for the ending with any other spelling finds none of them.
    /// </summary>
    public const string IDS_N_ActionSwitchStateVariableContol = "IDS_N_ActionSwitchStateVariableContol";
    public const string IDS_N_ActionButtonStateVariableContol = "IDS_N_ActionButtonStateVariableContol";
    public const string IDS_N_ActionLightSensorStateVariableContol = "IDS_N_ActionLightSensorStateVariableContol";
    public const string IDS_N_ActionImpulsStateVariableContol = "IDS_N_ActionImpulsStateVariableContol";
    public const string IDS_N_ActionUdpStateVariableContol = "IDS_N_ActionUdpStateVariableContol";
    public const string IDS_N_ActionKnxStateVariableContol = "IDS_N_ActionKnxStateVariableContol";
    public const string IDS_N_ActionPirRelay = "IDS_N_ActionPirRelay";
    public const string IDS_N_ActionTwilightConditionRelay = "IDS_N_ActionTwilightConditionRelay";
    public const string IDS_N_ActionLeadingLevelRelay = "IDS_N_ActionLeadingLevelRelay";
    public const string IDS_N_ActionSwitchEnablePresence = "IDS_N_ActionSwitchEnablePresence";
    public const string IDS_N_ActionSwitchEnableCondition = "IDS_N_ActionSwitchEnableCondition";
    public const string IDS_N_ActionLeadingLevelEnableCondition = "IDS_N_ActionLeadingLevelEnableCondition";
    public const string IDS_N_ActionButtonSequencerManager = "IDS_N_ActionButtonSequencerManager";
    public const string IDS_N_ActionImpulsSequencerManager = "IDS_N_ActionImpulsSequencerManager";
    public const string IDS_N_ActionSwitchSequencerManager = "IDS_N_ActionSwitchSequencerManager";
    /// <summary>
    /// The IDS_N_Action keys ending in LightList form the largest family in this block. They are
    /// interleaved with the KnxBlind and Slider keys rather than grouped, so the position of a key
    /// in the block says nothing about its suffix.
    /// </summary>
    public const string IDS_N_ActionButtonLightList = "IDS_N_ActionButtonLightList";
    public const string IDS_N_ActionSwitchLightList = "IDS_N_ActionSwitchLightList";
    public const string IDS_N_ActionMultiSwitchLightList = "IDS_N_ActionMultiSwitchLightList";
    public const string IDS_N_ActionPirLightList = "IDS_N_ActionPirLightList";
    public const string IDS_N_ActionRegulationLightList = "IDS_N_ActionRegulationLightList";
    public const string IDS_N_ActionSunFollowLightList = "IDS_N_ActionSunFollowLightList";
    public const string IDS_N_ActionTwilightConditionLightList = "IDS_N_ActionTwilightConditionLightList";
    /// <summary>
    /// IDS_N_ActionEffect has four variants here (Light, Rgb, DayLightSimulation, Fade), while
    /// IDS_N_InputEffect further down has only the last three. A key added to one series does not
    /// appear in the other.
    /// </summary>
    public const string IDS_N_ActionEffectLight = "IDS_N_ActionEffectLight";
    public const string IDS_N_ActionEffectRgb = "IDS_N_ActionEffectRgb";
    public const string IDS_N_ActionEffectDayLightSimulation = "IDS_N_ActionEffectDayLightSimulation";
    public const string IDS_N_ActionEffectFade = "IDS_N_ActionEffectFade";
    public const string IDS_N_ActionKnxLightList = "IDS_N_ActionKnxLightList";
    public const string IDS_N_ActionKnxButtonLightList = "IDS_N_ActionKnxButtonLightList";
    public const string IDS_N_ActionKnxPercentLightList = "IDS_N_ActionKnxPercentLightList";
    public const string IDS_N_ActionKnxSceneLightList = "IDS_N_ActionKnxSceneLightList";
    public const string IDS_N_ActionKnxRegulationLightList = "IDS_N_ActionKnxRegulationLightList";
    public const string IDS_N_ActionStateVariableLightList = "IDS_N_ActionStateVariableLightList";
    /// <summary>
    /// Three keys end in KnxBlind, with Switch, Button and Impuls in front, following the same
    /// Switch, Button, Impuls pattern used by several other Action families in this block.
    /// </summary>
    public const string IDS_N_ActionSwitchKnxBlind = "IDS_N_ActionSwitchKnxBlind";
    public const string IDS_N_ActionButtonKnxBlind = "IDS_N_ActionButtonKnxBlind";
    public const string IDS_N_ActionImpulsKnxBlind = "IDS_N_ActionImpulsKnxBlind";
    /// <summary>
    /// Slider keys come in a plain form and in Level, Mired and Rgb forms, and the ButtonSlider
    /// keys below add an Rgbw form. The two families do not share every suffix, so there is no
    /// one-to-one pairing between them.
    /// </summary>
    public const string IDS_N_ActionSliderLightList = "IDS_N_ActionSliderLightList";
    public const string IDS_N_ActionSliderLevelLightList = "IDS_N_ActionSliderLevelLightList";
    public const string IDS_N_ActionSliderMiredLightList = "IDS_N_ActionSliderMiredLightList";
    public const string IDS_N_ActionSliderRgbLightList = "IDS_N_ActionSliderRgbLightList";
    public const string IDS_N_ActionLeadingLevelLightList = "IDS_N_ActionLeadingLevelLightList";
    public const string IDS_N_ActionLeadingLevelInternLightList = "IDS_N_ActionLeadingLevelInternLightList";
    public const string IDS_N_ActionButtonSliderLightList = "IDS_N_ActionButtonSliderLightList";
    public const string IDS_N_ActionButtonSliderRgbLightList = "IDS_N_ActionButtonSliderRgbLightList";
    public const string IDS_N_ActionButtonSliderRgbwLightList = "IDS_N_ActionButtonSliderRgbwLightList";
    public const string IDS_N_ActionButtonSliderMiredLightList = "IDS_N_ActionButtonSliderMiredLightList";
    /// <summary>
    /// Five AppAction keys end in Udp: Button, Switch, Pir, LightLevel and Impuls. This set is not
    /// the same as the UdpSender set above, which has SensorValue where this one has Impuls.
    /// </summary>
    public const string IDS_N_AppActionButtonUdp = "IDS_N_AppActionButtonUdp";
    public const string IDS_N_AppActionSwitchUdp = "IDS_N_AppActionSwitchUdp";
    public const string IDS_N_AppActionPirUdp = "IDS_N_AppActionPirUdp";
    public const string IDS_N_AppActionLightLevelUdp = "IDS_N_AppActionLightLevelUdp";
    public const string IDS_N_AppActionImpulsUdp = "IDS_N_AppActionImpulsUdp";
    /// <summary>
    /// IDS_N_AppButton through IDS_N_AppTw use the same five suffixes, in the same order, as
    /// IDS_T_AppButton through IDS_T_AppTw in the next block. The two sets differ only in the N_ or
    /// T_ part, so a key added to one set is not added to the other.
    /// </summary>
    public const string IDS_N_AppButton = "IDS_N_AppButton";
    public const string IDS_N_AppDimmer = "IDS_N_AppDimmer";
    public const string IDS_N_AppRgb = "IDS_N_AppRgb";
    public const string IDS_N_AppRgbw = "IDS_N_AppRgbw";
    public const string IDS_N_AppTw = "IDS_N_AppTw";
    /// <summary>
    /// Three keys end in Failure: Gear, LightList and Relay. They match three of the endings used
    /// by the Action families above.
    /// </summary>
    public const string IDS_N_ActionFailureGear = "IDS_N_ActionFailureGear";
    public const string IDS_N_ActionFailureLightList = "IDS_N_ActionFailureLightList";
    public const string IDS_N_ActionFailureRelay = "IDS_N_ActionFailureRelay";
    public const string IDS_N_ActionMapping = "IDS_N_ActionMapping";
    /// <summary>
    /// The InputEffect keys carry Input where the earlier effect keys carry Action. Each is its own
    /// literal.
    /// </summary>
    public const string IDS_N_InputEffectDayLightSimulation = "IDS_N_InputEffectDayLightSimulation";
    public const string IDS_N_InputEffectRgb = "IDS_N_InputEffectRgb";
    public const string IDS_N_InputEffectFade = "IDS_N_InputEffectFade";
    public const string IDS_N_ActionCaseStart = "IDS_N_ActionCaseStart";
    public const string IDS_N_SwarmZoneState = "IDS_N_SwarmZoneState";
    public const string IDS_N_SceneReservation = "IDS_N_SceneReservation";
    public const string IDS_N_EmergencyLightInput = "IDS_N_EmergencyLightInput";
    public const string IDS_N_MultiSwitch = "IDS_N_MultiSwitch";
    /// <summary>
    /// Input, Output and Action device keys, then Network, Areas and Area, close the IDS_N_ block.
    /// Areas and Area differ by one letter, and string comparison treats them as two separate keys.
    /// </summary>
    public const string IDS_N_InputDevice = "IDS_N_InputDevice";
    public const string IDS_N_OutputDevice = "IDS_N_OutputDevice";
    public const string IDS_N_ActionDevice = "IDS_N_ActionDevice";
    public const string IDS_N_Network = "IDS_N_Network";
    public const string IDS_N_Areas = "IDS_N_Areas";
    public const string IDS_N_Area = "IDS_N_Area";

    /// <summary>
    /// Start of the IDS_T_ block: forty-two constants, running to IDS_T_KnxOutputError. Every value
    /// equals its field name except the three BLGroupMix members, whose values are noted where they
    /// appear.
    /// </summary>
    public const string IDS_T_AppButton = "IDS_T_AppButton";
    public const string IDS_T_AppDimmer = "IDS_T_AppDimmer";
    public const string IDS_T_AppRgb = "IDS_T_AppRgb";
    public const string IDS_T_AppRgbw = "IDS_T_AppRgbw";
    public const string IDS_T_AppTw = "IDS_T_AppTw";
    /// <summary>
    /// Ten ComType keys (Button, Switch, Presence, Encoder, three Slider forms, LeadingLevel,
    /// RegulationValue, RegulationParameter). They are plain strings with no numeric code attached,
    /// so nothing in this class gives them an order or an index.
    /// </summary>
    public const string IDS_T_ComTypeButton = "IDS_T_ComTypeButton";
    public const string IDS_T_ComTypeSwitch = "IDS_T_ComTypeSwitch";
    public const string IDS_T_ComTypePresence = "IDS_T_ComTypePresence";
    public const string IDS_T_ComTypeEncoder = "IDS_T_ComTypeEncoder";
    public const string IDS_T_ComTypeSliderLevel = "IDS_T_ComTypeSliderLevel";
    public const string IDS_T_ComTypeSliderMired = "IDS_T_ComTypeSliderMired";
    public const string IDS_T_ComTypeSliderRgb = "IDS_T_ComTypeSliderRgb";
    public const string IDS_T_ComTypeLeadingLevel = "IDS_T_ComTypeLeadingLevel";
    public const string IDS_T_ComTypeRegulationValue = "IDS_T_ComTypeRegulationValue";
    public const string IDS_T_ComTypeRegulationParameter = "IDS_T_ComTypeRegulationParameter";
    /// <summary>
    /// Six OutputUdp keys, ending in State, and five InputUdp keys with no State counterpart. Code
    /// that maps an output key to an input key by swapping Output for Input finds no match for
    /// IDS_T_OutputUdpState.
    /// </summary>
    public const string IDS_T_OutputUdpButton = "IDS_T_OutputUdpButton";
    public const string IDS_T_OutputUdpSwitch = "IDS_T_OutputUdpSwitch";
    public const string IDS_T_OutputUdpPir = "IDS_T_OutputUdpPir";
    public const string IDS_T_OutputUdpLevel = "IDS_T_OutputUdpLevel";
    public const string IDS_T_OutputUdpSensorValue = "IDS_T_OutputUdpSensorValue";
    public const string IDS_T_OutputUdpState = "IDS_T_OutputUdpState";
    public const string IDS_T_InputUdpButton = "IDS_T_InputUdpButton";
    public const string IDS_T_InputUdpSwitch = "IDS_T_InputUdpSwitch";
    public const string IDS_T_InputUdpPir = "IDS_T_InputUdpPir";
    public const string IDS_T_InputUdpLevel = "IDS_T_InputUdpLevel";
    public const string IDS_T_InputUdpSensorValue = "IDS_T_InputUdpSensorValue";
    /// <summary>
    /// IDS_T_LeadingLevel and IDS_T_State stand alone in this block. IDS_T_State is not the same
    /// string as IDS_T_OutputUdpState, even though both contain State.
    /// </summary>
    public const string IDS_T_LeadingLevel = "IDS_T_LeadingLevel";
    public const string IDS_T_State = "IDS_T_State";
    public const string IDS_T_BallastColourMix = "IDS_T_BallastColourMix";
    /// <summary>
    /// The three BLGroupMix constants carry values without the BL part: IDS_T_GroupMix,
    /// IDS_T_GroupMixRgb and IDS_T_GroupMixRgbw. Code using these constants passes those shorter
    /// strings, so any text stored for them must be keyed on the value. A search for the field name
    /// will not find the value.
    /// </summary>
    public const string IDS_T_BLGroupMix = "IDS_T_GroupMix";
    public const string IDS_T_BLGroupMixRgb = "IDS_T_GroupMixRgb";
    public const string IDS_T_BLGroupMixRgbw = "IDS_T_GroupMixRgbw";
    /// <summary>
    /// IDS_T_ActionSequenzer and IDS_N_ActionSequenzer share every part except the block letter, so
    /// they are two separate keys.
    /// </summary>
    public const string IDS_T_ActionSequenzer = "IDS_T_ActionSequenzer";
    /// <summary>
    /// Five KnxInput keys (the plain one, then Percent, Scene, Motion and Lightlevel) and four
    /// KnxOutput keys (Light, LightMonitor, Blind, Error). These are the last members of the IDS_T_
    /// block.
    /// </summary>
    public const string IDS_T_KnxInput = "IDS_T_KnxInput";
    public const string IDS_T_KnxInputPercent = "IDS_T_KnxInputPercent";
    public const string IDS_T_KnxInputScene = "IDS_T_KnxInputScene";
    public const string IDS_T_KnxInputMotion = "IDS_T_KnxInputMotion";
    public const string IDS_T_KnxInputLightlevel = "IDS_T_KnxInputLightlevel";
    public const string IDS_T_KnxOutputLight = "IDS_T_KnxOutputLight";
    public const string IDS_T_KnxOutputLightMonitor = "IDS_T_KnxOutputLightMonitor";
    public const string IDS_T_KnxOutputBlind = "IDS_T_KnxOutputBlind";
    public const string IDS_T_KnxOutputError = "IDS_T_KnxOutputError";

    /// <summary>
    /// IDS_ExpanderUniversal stands alone between the IDS_T_ and IDS_B_ blocks and has no letter
    /// code after IDS_. Its value equals its name.
    /// </summary>
    public const string IDS_ExpanderUniversal = "IDS_ExpanderUniversal";

    /// <summary>
    /// Start of the IDS_B_ block: twenty constants, each with a value equal to its name. The block
    /// is not in alphabetical order, so a new key cannot be placed by sorting.
    /// </summary>
    public const string IDS_B_AllLampsOn = "IDS_B_AllLampsOn";
    /// <summary>
    /// IDS_B_BlinkStart and IDS_B_Blink are two separate keys, as are IDS_B_LanBlinkStart and
    /// IDS_B_LanBlinkStop below. The class does not tie a Start key to a Stop key in any way.
    /// </summary>
    public const string IDS_B_BlinkStart = "IDS_B_BlinkStart";
    public const string IDS_B_Blink = "IDS_B_Blink";
    public const string IDS_B_Cancel = "IDS_B_Cancel";
    public const string IDS_B_Close = "IDS_B_Close";
    public const string IDS_B_FirmwareUpdate = "IDS_B_FirmwareUpdate";
    public const string IDS_B_GoOn = "IDS_B_GoOn";
    public const string IDS_B_LanBlinkStart = "IDS_B_LanBlinkStart";
    public const string IDS_B_LanBlinkStop = "IDS_B_LanBlinkStop";
    public const string IDS_B_LoadFirmwareFile = "IDS_B_LoadFirmwareFile";
    public const string IDS_B_Ok = "IDS_B_Ok";
    public const string IDS_B_ScanAgain = "IDS_B_ScanAgain";
    public const string IDS_B_SelectByEvent = "IDS_B_SelectByEvent";
    public const string IDS_B_StartUpdate = "IDS_B_StartUpdate";
    public const string IDS_B_Stop = "IDS_B_Stop";
    /// <summary>
    /// Four Simulate keys: Button, Motion, SwitchOn and SwitchOff. The switch pair shares a prefix,
    /// but each is a full separate string.
    /// </summary>
    public const string IDS_B_SimulateButton = "IDS_B_SimulateButton";
    public const string IDS_B_SimulateMotion = "IDS_B_SimulateMotion";
    public const string IDS_B_SimulateSwitchOn = "IDS_B_SimulateSwitchOn";
    public const string IDS_B_SimulateSwitchOff = "IDS_B_SimulateSwitchOff";
    public const string IDS_B_QueryLevel = "IDS_B_QueryLevel";

    /// <summary>
    /// Start of the IDS_C_ block: forty-five constants, every value equal to its name. Several of
    /// its names reappear under other letter codes, such as SwitchOn, FailureOn and Feedback under
    /// IDS_P_, and they stay distinct strings because the letter code is part of the value.
    /// </summary>
    public const string IDS_C_Default = "IDS_C_Default";
    public const string IDS_C_Extended = "IDS_C_Extended";
    public const string IDS_C_Feature = "IDS_C_Feature";
    public const string IDS_C_Visibility = "IDS_C_Visibility";
    public const string IDS_C_AppLanAccessData = "IDS_C_AppLanAccessData";
    public const string IDS_C_Timing = "IDS_C_Timing";
    public const string IDS_C_Calibration = "IDS_C_Calibration";
    public const string IDS_C_Broadcast = "IDS_C_Broadcast";
    public const string IDS_C_BroadcastIcon = "IDS_C_BroadcastIcon";
    public const string IDS_C_CouplerMode = "IDS_C_CouplerMode";
    /// <summary>
    /// The MovementDetection base key and its SwitchOn and SwitchOff forms are three independent
    /// constants. Nothing derives the longer two from the first.
    /// </summary>
    public const string IDS_C_MovementDetection = "IDS_C_MovementDetection";
    public const string IDS_C_MovementDetectionSwitchOn = "IDS_C_MovementDetectionSwitchOn";
    public const string IDS_C_MovementDetectionSwitchOff = "IDS_C_MovementDetectionSwitchOff";
    public const string IDS_C_Parameter = "IDS_C_Parameter";
    public const string IDS_C_CaseStart = "IDS_C_CaseStart";
    public const string IDS_C_Lan = "IDS_C_Lan";
    public const string IDS_C_Knx = "IDS_C_Knx";
    /// <summary>
    /// The DaliUnit, LastConfiguration and RealDevice keys, with RealDevice in plain, Colour, Ecu
    /// and Emergency forms, then IDS_C_VirtualDevice. The four RealDevice keys share a prefix but
    /// nothing in the class groups them.
    /// </summary>
    public const string IDS_C_DaliUnit = "IDS_C_DaliUnit";
    public const string IDS_C_LastConfiguration = "IDS_C_LastConfiguration";
    public const string IDS_C_RealDevice = "IDS_C_RealDevice";
    public const string IDS_C_RealDeviceColour = "IDS_C_RealDeviceColour";
    public const string IDS_C_RealDeviceEcu = "IDS_C_RealDeviceEcu";
    public const string IDS_C_RealDeviceEmergency = "IDS_C_RealDeviceEmergency";
    public const string IDS_C_VirtualDevice = "IDS_C_VirtualDevice";
    public const string IDS_C_GearProperties = "IDS_C_GearProperties";
    public const string IDS_C_Connection = "IDS_C_Connection";
    public const string IDS_C_Feedback = "IDS_C_Feedback";
    public const string IDS_C_ControlDevice = "IDS_C_ControlDevice";
    public const string IDS_C_CloudData = "IDS_C_CloudData";
    /// <summary>
    /// The order here is PirLightOn, Step1, Step2, PirLightOff, so the two Step keys sit between
    /// the Pir pair rather than after it. The digits are part of the literal and are not used as
    /// numbers by anything in this class.
    /// </summary>
    public const string IDS_C_PirLightOn = "IDS_C_PirLightOn";
    public const string IDS_C_Step1 = "IDS_C_Step1";
    public const string IDS_C_Step2 = "IDS_C_Step2";
    public const string IDS_C_PirLightOff = "IDS_C_PirLightOff";
    public const string IDS_C_SwitchOn = "IDS_C_SwitchOn";
    public const string IDS_C_SwitchOff = "IDS_C_SwitchOff";
    /// <summary>
    /// IDS_C_FailureOn and IDS_C_FailureOff have counterparts named IDS_P_FailureOn and
    /// IDS_P_FailureOff in the IDS_P_ block. Each pair is separate, and choosing the wrong letter
    /// code yields a different key.
    /// </summary>
    public const string IDS_C_FailureOn = "IDS_C_FailureOn";
    public const string IDS_C_FailureOff = "IDS_C_FailureOff";
    /// <summary>
    /// Range1 and Range2, then two keys whose names begin with a digit after C_. Those names are
    /// legal identifiers because C_ comes first, and each value repeats its name.
    /// </summary>
    public const string IDS_C_Range1 = "IDS_C_Range1";
    public const string IDS_C_Range2 = "IDS_C_Range2";
    public const string IDS_C_4BitDimming = "IDS_C_4BitDimming";
    public const string IDS_C_ByteLightLevelSet = "IDS_C_ByteLightLevelSet";
    public const string IDS_C_Ports = "IDS_C_Ports";
    public const string IDS_C_Debug = "IDS_C_Debug";
    public const string IDS_C_IOT = "IDS_C_IOT";
    public const string IDS_C_History = "IDS_C_History";

    /// <summary>
    /// Start of the first IDS_P_ run: forty-one constants, running to IDS_P_VisibleArea. Two
    /// further IDS_P_ runs follow after empty lines, and later blocks and the final mixed block
    /// hold more IDS_P_ keys, so the P_ keys are not all in one place.
    /// </summary>
    public const string IDS_P_Title = "IDS_P_Title";
    /// <summary>
    /// Seven Title keys: Title, TitleFull, TitleTemplate, TitleTemplateCoupler, TitleCoupler,
    /// TitleSubCoupler and TitleBase. Each is spelled out in full, with no shared prefix constant
    /// that builds them.
    /// </summary>
    public const string IDS_P_TitleFull = "IDS_P_TitleFull";
    public const string IDS_P_TitleTemplate = "IDS_P_TitleTemplate";
    public const string IDS_P_TitleTemplateCoupler = "IDS_P_TitleTemplateCoupler";
    public const string IDS_P_TitleCoupler = "IDS_P_TitleCoupler";
    public const string IDS_P_TitleSubCoupler = "IDS_P_TitleSubCoupler";
    public const string IDS_P_TitleBase = "IDS_P_TitleBase";
    /// <summary>
    /// ShortAddress and RandomAddress are separate keys. IDS_P_Address, in the later IDS_P_ run, is
    /// a third key, not a base for these two.
    /// </summary>
    public const string IDS_P_ShortAddress = "IDS_P_ShortAddress";
    public const string IDS_P_RandomAddress = "IDS_P_RandomAddress";
    public const string IDS_P_Changed = "IDS_P_Changed";
    public const string IDS_P_FileName = "IDS_P_FileName";
    public const string IDS_P_LastUsedVersion = "IDS_P_LastUsedVersion";
    public const string IDS_P_AutoConfiguration = "IDS_P_AutoConfiguration";
    public const string IDS_P_OnlyTemplate = "IDS_P_OnlyTemplate";
    public const string IDS_P_SimpleDesign = "IDS_P_SimpleDesign";
    /// <summary>
    /// IDS_P_TemplateVersionMajor names only a major part. There is no minor counterpart among
    /// these constants.
    /// </summary>
    public const string IDS_P_TemplateVersionMajor = "IDS_P_TemplateVersionMajor";
    public const string IDS_P_MasterProject = "IDS_P_MasterProject";
    public const string IDS_P_AppOrderMode = "IDS_P_AppOrderMode";
    public const string IDS_P_AppOrderId = "IDS_P_AppOrderId";
    /// <summary>
    /// Four DateTime keys: Create, LastSave, Upload and LastSearch. They are text keys only; the
    /// class holds no date values or formats.
    /// </summary>
    public const string IDS_P_DateTimeCreate = "IDS_P_DateTimeCreate";
    public const string IDS_P_DateTimeLastSave = "IDS_P_DateTimeLastSave";
    public const string IDS_P_DateTimeUpload = "IDS_P_DateTimeUpload";
    public const string IDS_P_DateTimeLastSearch = "IDS_P_DateTimeLastSearch";
    /// <summary>
    /// Eighteen keys begin with IDS_P_Visible, naming switchable parts of the program. They are
    /// plain strings with no flag values behind them, so the class does not say which are on or
    /// their default state.
    /// </summary>
    public const string IDS_P_VisibleTunableWhite = "IDS_P_VisibleTunableWhite";
    public const string IDS_P_VisibleRgb = "IDS_P_VisibleRgb";
    public const string IDS_P_VisibleLan = "IDS_P_VisibleLan";
    public const string IDS_P_VisibleLanNet = "IDS_P_VisibleLanNet";
    public const string IDS_P_VisibleKnx = "IDS_P_VisibleKnx";
    public const string IDS_P_VisibleRtc = "IDS_P_VisibleRtc";
    public const string IDS_P_VisibleSequencer = "IDS_P_VisibleSequencer";
    public const string IDS_P_VisibleDivider = "IDS_P_VisibleDivider";
    public const string IDS_P_VisibleSwarm = "IDS_P_VisibleSwarm";
    public const string IDS_P_VisibleValuableData = "IDS_P_VisibleValuableData";
    public const string IDS_P_VisibleRgbw = "IDS_P_VisibleRgbw";
    public const string IDS_P_VisibleMaintenance = "IDS_P_VisibleMaintenance";
    public const string IDS_P_VisibleOfflineAddressing = "IDS_P_VisibleOfflineAddressing";
    public const string IDS_P_VisibleMultiController = "IDS_P_VisibleMultiController ";
    public const string IDS_P_VisiblePresetConfig = "IDS_P_VisiblePresetConfig";
    public const string IDS_P_VisibleFastMapping = "IDS_P_VisibleFastMapping";
    public const string IDS_P_VisibleCouplerTree = "IDS_P_VisibleCouplerTree";
    public const string IDS_P_VisibleArea = "IDS_P_VisibleArea";

    /// <summary>
    /// Second IDS_P_ run: thirteen constants ending at IDS_P_MotionBlockingTime. It is set apart
    /// from the runs before and after it by empty lines only, and the keys themselves carry no
    /// marker of that grouping.
    /// </summary>
    public const string IDS_P_LevelUnselectGear = "IDS_P_LevelUnselectGear";
    /// <summary>
    /// Keys from here to the end of this run name project-wide options. Their values equal their
    /// names, and nothing here gives them types, limits or defaults.
    /// </summary>
    public const string IDS_P_AvoidMulticast = "IDS_P_AvoidMulticast";
    public const string IDS_P_UpdateLevel = "IDS_P_UpdateLevel";
    public const string IDS_P_QueryLampFailure = "IDS_P_QueryLampFailure";
    public const string IDS_P_ExtemdedLog = "IDS_P_ExtemdedLog";
    public const string IDS_P_RepeatUdpMessage = "IDS_P_RepeatUdpMessage";
    public const string IDS_P_KnxMessageFilter = "IDS_P_KnxMessageFilter";
    public const string IDS_P_EffectApiGroupDepending = "IDS_P_EffectApiGroupDepending";
    public const string IDS_P_IgnoreButtonsInSensors = "IDS_P_IgnoreButtonsInSensors";
    public const string IDS_P_IgnoreDaliData = "IDS_P_IgnoreDaliData";
    /// <summary>
    /// ControlNoEncryption and AppNoEncryption are two independent keys. The class holds no setting
    /// itself, only the names, so reading either constant does not change any behaviour.
    /// </summary>
    public const string IDS_P_ControlNoEncryption = "IDS_P_ControlNoEncryption";
    public const string IDS_P_AppNoEncryption = "IDS_P_AppNoEncryption";
    public const string IDS_P_MotionBlockingTime = "IDS_P_MotionBlockingTime";





    /// <summary>
    /// Third and longest IDS_P_ run: three hundred and seventeen constants, ending at
    /// IDS_P_PmdExpectedLivetime. It is followed directly by the IDS_V_ block, so a new IDS_P_ key
    /// placed after the last member here still sits among P_ keys.
    /// </summary>
    public const string IDS_P_Index = "IDS_P_Index";
    public const string IDS_P_Order = "IDS_P_Order";
    public const string IDS_P_EnergySaveRelay = "IDS_P_EnergySaveRelay";
    public const string IDS_P_DefaultButtonAction = "IDS_P_DefaultButtonAction";
    public const string IDS_P_LuminaireTitle = "IDS_P_LuminaireTitle";
    /// <summary>
    /// Several Level keys follow (SysFailure, PowerOn, Emergency with Min and Max), and more Level
    /// keys (Min, Max, On, Off, Monitor, Reduction) appear further down. They are not gathered in
    /// one place, so search the whole class for a Level key before adding one.
    /// </summary>
    public const string IDS_P_LevelSysFailure = "IDS_P_LevelSysFailure";
    public const string IDS_P_LevelPowerOn = "IDS_P_LevelPowerOn";
    public const string IDS_P_PowerOnBehaviour = "IDS_P_PowerOnBehaviour";
    public const string IDS_P_RatedDuration = "IDS_P_RatedDuration";
    public const string IDS_P_LevelEmergency = "IDS_P_LevelEmergency";
    public const string IDS_P_LevelEmergencyMin = "IDS_P_LevelEmergencyMin";
    public const string IDS_P_LevelEmergencyMax = "IDS_P_LevelEmergencyMax";
    public const string IDS_P_ProlongTime = "IDS_P_ProlongTime";
    public const string IDS_P_OperationMode = "IDS_P_OperationMode";
    public const string IDS_P_SysFailureBehaviour = "IDS_P_SysFailureBehaviour";
    /// <summary>
    /// Three Offset keys: Group, Value and Dynamic. IDS_P_OffsetTime later in the run is a separate
    /// key that shares only the Offset prefix.
    /// </summary>
    public const string IDS_P_OffsetGroup = "IDS_P_OffsetGroup";
    public const string IDS_P_OffsetValue = "IDS_P_OffsetValue";
    public const string IDS_P_OffsetDynamic = "IDS_P_OffsetDynamic";
    public const string IDS_P_RelayIndex = "IDS_P_RelayIndex";
    public const string IDS_P_IgnoreOnOff = "IDS_P_IgnoreOnOff";
    /// <summary>
    /// IDS_P_UseInGroup, UseInMixLight and UseInRegion differ from IDS_P_UsedInGroup and
    /// UsedInRegion, which appear much later. The extra d makes them separate strings.
    /// </summary>
    public const string IDS_P_UseInGroup = "IDS_P_UseInGroup";
    public const string IDS_P_UseInMixLight = "IDS_P_UseInMixLight";
    public const string IDS_P_UseInRegion = "IDS_P_UseInRegion";
    public const string IDS_P_LevelMonitor = "IDS_P_LevelMonitor";
    public const string IDS_P_LinearDimmingCurve = "IDS_P_LinearDimmingCurve";
    public const string IDS_P_TwoChannelSpecialModus = "IDS_P_TwoChannelSpecialModus";
    /// <summary>
    /// The support keys come in two spellings, one with DeviceType and one with DT, and with
    /// different suffixes. Each is a separate literal, so code holding one never matches another.
    /// </summary>
    public const string IDS_P_SupportDeviceType7 = "IDS_P_SupportDeviceType7";
    public const string IDS_P_SupportDeviceType8_T = "IDS_P_SupportDeviceType8_T";
    public const string IDS_P_SupportDeviceType8_Rgb = "IDS_P_SupportDeviceType8_Rgb";
    public const string IDS_P_SupportDT1 = "IDS_P_SupportDT1";
    public const string IDS_P_SupportDT8 = "IDS_P_SupportDT8";
    /// <summary>
    /// Gtin and GtinText, then SerialNumber, FirmwareVersion, DaliVersion and DeviceType.
    /// IDS_P_DeviceType is a separate key from the SupportDeviceType keys just above.
    /// </summary>
    public const string IDS_P_Gtin = "IDS_P_Gtin";
    public const string IDS_P_GtinText = "IDS_P_GtinText";
    public const string IDS_P_SerialNumber = "IDS_P_SerialNumber";
    public const string IDS_P_FirmwareVersion = "IDS_P_FirmwareVersion";
    public const string IDS_P_DaliVersion = "IDS_P_DaliVersion";
    public const string IDS_P_DeviceType = "IDS_P_DeviceType";
    public const string IDS_P_Address = "IDS_P_Address";
    public const string IDS_P_Port = "IDS_P_Port";
    /// <summary>
    /// Four FailurePort keys, lettered A to D with an underscore. The same A-to-D pattern recurs
    /// for BroadcastEvgPort and CouplerModePort, but ReservePortA and ReservePortB have no
    /// underscore, so building these names from a letter needs two patterns.
    /// </summary>
    public const string IDS_P_FailurePort_A = "IDS_P_FailurePort_A";
    public const string IDS_P_FailurePort_B = "IDS_P_FailurePort_B";
    public const string IDS_P_FailurePort_C = "IDS_P_FailurePort_C";
    public const string IDS_P_FailurePort_D = "IDS_P_FailurePort_D";
    public const string IDS_P_LevelPhysMin = "IDS_P_LevelPhysMin";
    public const string IDS_P_Existing = "IDS_P_Existing";
    public const string IDS_P_Activated = "IDS_P_Activated";
    /// <summary>
    /// Short, Double and LongPressEnabled are flag keys. ShortAction, LongAction and DoubleAction
    /// further on list the same three kinds in a different order, so the two sets cannot be paired
    /// by position.
    /// </summary>
    public const string IDS_P_ShortPressEnabled = "IDS_P_ShortPressEnabled";
    public const string IDS_P_DoublePressEnabled = "IDS_P_DoublePressEnabled";
    public const string IDS_P_LongPressEnabled = "IDS_P_LongPressEnabled";
    public const string IDS_P_Id = "IDS_P_Id";
    public const string IDS_P_VariableId = "IDS_P_VariableId";
    public const string IDS_P_Size = "IDS_P_Size";
    public const string IDS_P_IdName = "IDS_P_IdName";
    public const string IDS_P_MasterGear = "IDS_P_MasterGear";
    public const string IDS_P_Function = "IDS_P_Function";
    public const string IDS_P_DimmingSpeed = "IDS_P_DimmingSpeed";
    public const string IDS_P_FadeTime = "IDS_P_FadeTime";
    public const string IDS_P_FadeTimeLightOff = "IDS_P_FadeTimeLightOff";
    public const string IDS_P_ShortAction = "IDS_P_ShortAction";
    public const string IDS_P_LongAction = "IDS_P_LongAction";
    public const string IDS_P_DoubleAction = "IDS_P_DoubleAction";
    /// <summary>
    /// Level, LevelReduction and LevelReductionTo, then Color, ColorTemperature,
    /// ColorTemperatureRange, Intensity, ColorId and Rgb. Color is spelled without a u here, while
    /// the later ColourSequence and ColourTempSensor keys use Colour, so a search on one spelling
    /// misses the other.
    /// </summary>
    public const string IDS_P_Level = "IDS_P_Level";
    public const string IDS_P_LevelReduction = "IDS_P_LevelReduction";
    public const string IDS_P_LevelReductionTo = "IDS_P_LevelReductionTo";
    public const string IDS_P_Color = "IDS_P_Color";
    public const string IDS_P_ColorTemperature = "IDS_P_ColorTemperature";
    public const string IDS_P_ColorTemperatureRange = "IDS_P_ColorTemperatureRange";
    public const string IDS_P_Intensity = "IDS_P_Intensity";
    public const string IDS_P_ColorId = "IDS_P_ColorId";
    public const string IDS_P_Rgb = "IDS_P_Rgb";
    public const string IDS_P_SceneTitel = "IDS_P_SceneTitel";
    public const string IDS_P_Scene = "IDS_P_Scene";
    public const string IDS_P_Scale = "IDS_P_Scale";
    /// <summary>
    /// Four Pir keys, then Twiligt and Fedback forms. Those keys are spelled that way in both name
    /// and value, so a search on the usual spelling of either word does not find them.
    /// </summary>
    public const string IDS_P_PirTimerDisabled = "IDS_P_PirTimerDisabled";
    public const string IDS_P_PirTimerEnabled = "IDS_P_PirTimerEnabled";
    public const string IDS_P_PirLightIgnore = "IDS_P_PirLightIgnore";
    public const string IDS_P_PirConnection = "IDS_P_PirConnection";
    public const string IDS_P_TwiligtConnection = "IDS_P_TwiligtConnection";
    public const string IDS_P_SupportFedback = "IDS_P_SupportFedback";
    public const string IDS_P_SupportUdpFedback = "IDS_P_SupportUdpFedback";
    public const string IDS_P_AlternativeLightValue = "IDS_P_AlternativeLightValue";
    /// <summary>
    /// BroadcastPort is the single key, and the four BroadcastEvgPort keys and four CouplerModePort
    /// keys each run A to D with an underscore.
    /// </summary>
    public const string IDS_P_BroadcastPort = "IDS_P_BroadcastPort";
    public const string IDS_P_BroadcastEvgPort_A = "IDS_P_BroadcastEvgPort_A";
    public const string IDS_P_BroadcastEvgPort_B = "IDS_P_BroadcastEvgPort_B";
    public const string IDS_P_BroadcastEvgPort_C = "IDS_P_BroadcastEvgPort_C";
    public const string IDS_P_BroadcastEvgPort_D = "IDS_P_BroadcastEvgPort_D";
    public const string IDS_P_CouplerModePort_A = "IDS_P_CouplerModePort_A";
    public const string IDS_P_CouplerModePort_B = "IDS_P_CouplerModePort_B";
    public const string IDS_P_CouplerModePort_C = "IDS_P_CouplerModePort_C";
    public const string IDS_P_CouplerModePort_D = "IDS_P_CouplerModePort_D";
    public const string IDS_P_PreselectPort = "IDS_P_PreselectPort";
    public const string IDS_P_PreselectShortAddress = "IDS_P_PreselectShortAddress";
    /// <summary>
    /// ReservePortA and ReservePortB have no underscore before the letter and only two letters,
    /// unlike the A-to-D port sets just above.
    /// </summary>
    public const string IDS_P_ReservePortA = "IDS_P_ReservePortA";
    public const string IDS_P_ReservePortB = "IDS_P_ReservePortB";
    public const string IDS_P_EmergencyLightProfile = "IDS_P_EmergencyLightProfile";
    public const string IDS_P_ColorMode = "IDS_P_ColorMode";
    public const string IDS_P_SupportLock = "IDS_P_SupportLock";
    public const string IDS_P_OnlyInCondition = "IDS_OnlyInCondition";
    public const string IDS_P_PirMode = "IDS_P_PirMode";
    public const string IDS_P_ScaleLimitEnableStep = "IDS_P_ScaleLimitEnableStep";
    public const string IDS_P_ScaleLimitStep = "IDS_P_ScaleLimitStep";
    public const string IDS_P_LightCanStayOff = "IDS_P_LightCanStayOff";
    /// <summary>
    /// SwitchMode, SwitchDark and SwitchBright, then two trios, SwitchOn, LevelOn, SceneOn and
    /// SwitchOff, LevelOff, SceneOff, with matching order on each side. Changing either trio's
    /// order does not affect values, since nothing indexes these keys.
    /// </summary>
    public const string IDS_P_SwitchMode = "IDS_P_SwitchMode";
    public const string IDS_P_SwitchDark = "IDS_P_SwitchDark";
    public const string IDS_P_SwitchBright = "IDS_P_SwitchBright";
    public const string IDS_P_SwitchOn = "IDS_P_SwitchOn";
    public const string IDS_P_LevelOn = "IDS_P_LevelOn";
    public const string IDS_P_SceneOn = "IDS_P_SceneOn";
    public const string IDS_P_SwitchOff = "IDS_P_SwitchOff";
    public const string IDS_P_LevelOff = "IDS_P_LevelOff";
    public const string IDS_P_SceneOff = "IDS_P_SceneOff";
    /// <summary>
    /// SwitchDelay, SwitchOnDelay and SwitchOffDelay, then SwitchA to SwitchC with no underscore.
    /// The lettered switch keys stop at C, while most lettered series in this class go to D.
    /// </summary>
    public const string IDS_P_SwitchDelay = "IDS_P_SwitchDelay";
    public const string IDS_P_SwitchOnDelay = "IDS_P_SwitchOnDelay";
    public const string IDS_P_SwitchOffDelay = "IDS_P_SwitchOffDelay";
    public const string IDS_P_SwitchA = "IDS_P_SwitchA";
    public const string IDS_P_SwitchB = "IDS_P_SwitchB";
    public const string IDS_P_SwitchC = "IDS_P_SwitchC";
    /// <summary>
    /// LevelMin/LevelMax and MiredMin/MiredMax here are separate from MinMired/MaxMired and
    /// PhysMinMired/PhysMaxMired later in the run. Word order is part of each key, so MiredMin and
    /// MinMired are different strings.
    /// </summary>
    public const string IDS_P_LevelMin = "IDS_P_LevelMin";
    public const string IDS_P_LevelMax = "IDS_P_LevelMax";
    public const string IDS_P_MiredMin = "IDS_P_MiredMin";
    public const string IDS_P_MiredMax = "IDS_P_MiredMax";
    public const string IDS_P_FailureOn = "IDS_P_FailureOn";
    public const string IDS_P_FailureOff = "IDS_P_FailureOff";
    public const string IDS_P_FadeTimeLightOn = "IDS_P_FadeTimeLightOn";
    public const string IDS_P_Action = "IDS_P_Action";
    public const string IDS_P_SceneCount = "IDS_P_SceneCount";
    /// <summary>
    /// IDS_P_KnxSceneNumber carries the value IDS_P_SceneNumber, without Knx. Code using the
    /// constant passes that shorter string, and the value does not clash with IDS_P_Scene or
    /// IDS_P_SceneCount because the full strings differ.
    /// </summary>
    public const string IDS_P_KnxSceneNumber = "IDS_P_SceneNumber";
    public const string IDS_P_TimeDelayStep = "IDS_P_TimeDelayStep";
    public const string IDS_P_TimeDelayReduction = "IDS_P_TimeDelayReduction";
    /// <summary>
    /// Min and Max Sensor keys for level and colour temperature. These use Colour with a u, unlike
    /// the Color keys above.
    /// </summary>
    public const string IDS_P_LevelMinSensor = "IDS_P_LevelMinSensor";
    public const string IDS_P_LevelMaxSensor = "IDS_P_LevelMaxSensor";
    public const string IDS_P_ColourTempMinSensor = "IDS_P_ColourTempMinSensor";
    public const string IDS_P_ColourTempMaxSensor = "IDS_P_ColourTempMaxSensor";
    public const string IDS_P_DelayedAction = "IDS_P_DelayedAction";
    public const string IDS_P_LightSynchronisation = "IDS_P_LightSynchronisation";
    public const string IDS_P_SwitchSynchronisation = "IDS_P_SwitchSynchronisation";
    public const string IDS_P_SwitchState = "IDS_P_SwitchState";
    public const string IDS_P_Invert = "IDS_P_Invert";
    public const string IDS_P_EffectEnable = "IDS_P_EffectEnable";
    public const string IDS_P_OnlyInTwilight = "IDS_P_OnlyInTwilight";
    public const string IDS_P_LightCanBeOff = "IDS_P_LightCanBeOff";
    public const string IDS_P_ChangeLevel = "IDS_P_ChangeLevel";
    public const string IDS_P_ChangeRegulation = "IDS_P_ChangeRegulation";
    public const string IDS_P_PowerOnAutostart = "IDS_P_PowerOnAutostart";
    public const string IDS_P_LightOnAutostart = "IDS_P_LightOnAutostart";
    public const string IDS_P_ChangeByApi = "IDS_P_ChangeByApi";
    public const string IDS_P_MoodSize = "IDS_P_MoodSize";
    public const string IDS_P_EffectMood = "IDS_P_EffectMood";
    public const string IDS_P_TableSource = "IDS_P_TableSource";
    public const string IDS_P_Synchronization = "IDS_P_Synchronization";
    public const string IDS_P_Mode = "IDS_P_Mode";
    /// <summary>
    /// ColourSequence keys: Speed, Single, then six moods lettered A to F. The six-letter range
    /// matches the ProfileMood keys below, while the DaylightSimulation moods run to O.
    /// </summary>
    public const string IDS_P_ColourSequenceSpeed = "IDS_P_ColourSequenceSpeed";
    public const string IDS_P_ColourSequenceSingle = "IDS_P_ColourSequenceSingle";
    public const string IDS_P_ColourSequenceMoodA = "IDS_P_ColourSequenceMoodA";
    public const string IDS_P_ColourSequenceMoodB = "IDS_P_ColourSequenceMoodB";
    public const string IDS_P_ColourSequenceMoodC = "IDS_P_ColourSequenceMoodC";
    public const string IDS_P_ColourSequenceMoodD = "IDS_P_ColourSequenceMoodD";
    public const string IDS_P_ColourSequenceMoodE = "IDS_P_ColourSequenceMoodE";
    public const string IDS_P_ColourSequenceMoodF = "IDS_P_ColourSequenceMoodF";
    /// <summary>
    /// DaylightSimulationSingle, then fifteen mood keys lettered A to O. The class has no count
    /// constant or array for them, so code that walks the moods must list every member it needs.
    /// </summary>
    public const string IDS_P_DaylightSimulationSingle = "IDS_P_DaylightSimulationSingle";
    public const string IDS_P_DaylightSimulationMoodA = "IDS_P_DaylightSimulationMoodA";
    public const string IDS_P_DaylightSimulationMoodB = "IDS_P_DaylightSimulationMoodB";
    public const string IDS_P_DaylightSimulationMoodC = "IDS_P_DaylightSimulationMoodC";
    public const string IDS_P_DaylightSimulationMoodD = "IDS_P_DaylightSimulationMoodD";
    public const string IDS_P_DaylightSimulationMoodE = "IDS_P_DaylightSimulationMoodE";
    public const string IDS_P_DaylightSimulationMoodF = "IDS_P_DaylightSimulationMoodF";
    public const string IDS_P_DaylightSimulationMoodG = "IDS_P_DaylightSimulationMoodG";
    public const string IDS_P_DaylightSimulationMoodH = "IDS_P_DaylightSimulationMoodH";
    public const string IDS_P_DaylightSimulationMoodI = "IDS_P_DaylightSimulationMoodI";
    public const string IDS_P_DaylightSimulationMoodJ = "IDS_P_DaylightSimulationMoodJ";
    public const string IDS_P_DaylightSimulationMoodK = "IDS_P_DaylightSimulationMoodK";
    public const string IDS_P_DaylightSimulationMoodL = "IDS_P_DaylightSimulationMoodL";
    public const string IDS_P_DaylightSimulationMoodM = "IDS_P_DaylightSimulationMoodM";
    public const string IDS_P_DaylightSimulationMoodN = "IDS_P_DaylightSimulationMoodN";
    public const string IDS_P_DaylightSimulationMoodO = "IDS_P_DaylightSimulationMoodO";
    /// <summary>
    /// Six ProfileMood keys, A to F, with no underscore before the letter. The IDS_V_Mood_ keys
    /// later use an underscore, so a name built for one style does not match the other.
    /// </summary>
    public const string IDS_P_ProfileMoodA = "IDS_P_ProfileMoodA";
    public const string IDS_P_ProfileMoodB = "IDS_P_ProfileMoodB";
    public const string IDS_P_ProfileMoodC = "IDS_P_ProfileMoodC";
    public const string IDS_P_ProfileMoodD = "IDS_P_ProfileMoodD";
    public const string IDS_P_ProfileMoodE = "IDS_P_ProfileMoodE";
    public const string IDS_P_ProfileMoodF = "IDS_P_ProfileMoodF";
    public const string IDS_P_Reduction = "IDS_P_Reduction";
    /// <summary>
    /// EnableDimming, DimToWarm, EnableLightSet, then OffDisable and OnDisable. The Off/On order is
    /// reversed from most other pairs in this run, which put On first.
    /// </summary>
    public const string IDS_P_EnableDimming = "IDS_P_EnableDimming";
    public const string IDS_P_DimToWarm = "IDS_P_DimToWarm";
    public const string IDS_P_EnableLightSet = "IDS_P_EnableLightSet";
    public const string IDS_P_OffDisable = "IDS_P_OffDisable";
    public const string IDS_P_OnDisable = "IDS_P_OnDisable";
    public const string IDS_P_LightCanGoOff = "IDS_P_LightCanGoOff";
    public const string IDS_P_AutoLightOff = "IDS_P_AutoLightOff";
    /// <summary>
    /// GeometryFactor and Tolerance, then LightOffEnabled, LightAutoOnEnabled and LightOffDelay.
    /// These are three separate keys despite the shared LightOff text in two of them.
    /// </summary>
    public const string IDS_P_GeometryFactor = "IDS_P_GeometryFactor";
    public const string IDS_P_Tolerance = "IDS_P_Tolerance";
    public const string IDS_P_LightOffEnabled = "IDS_P_LightOffEnabled";
    public const string IDS_P_LightAutoOnEnabled = "IDS_P_LightAutoOnEnabled";
    public const string IDS_P_LightOffDelay = "IDS_P_LightOffDelay";
    /// <summary>
    /// Reference keys for sensor value, light value and ballast level, then CalibrateSensorValue
    /// and ReferenceRegulationParameter. Each key's value is the string used, as with every
    /// constant here.
    /// </summary>
    public const string IDS_P_ReferenceSensorValue = "IDS_P_ReferenceSensorValue";
    public const string IDS_P_ReferenceLightValue = "IDS_P_ReferenceLightValue";
    public const string IDS_P_ReferenceBallastLevel = "IDS_P_ReferenceBallastLevel";
    public const string IDS_P_ReferenceRegulationValue = "IDS_ReferenceRegulationValue";
    public const string IDS_P_CalibrateSensorValue = "IDS_P_CalibrateSensorValue";
    public const string IDS_P_ReferenceRegulationParameter = "IDS_P_ReferenceRegulationParameter";
    public const string IDS_P_SensorCombination = "IDS_P_SensorCombination";
    public const string IDS_P_FastFadeUp = "IDS_P_FastFadeUp";
    public const string IDS_P_SensorValueMin = "IDS_P_SensorValueMin";
    public const string IDS_P_SensorValueMax = "IDS_P_SensorValueMax";
    public const string IDS_P_ReferenceMode = "IDS_P_ReferenceMode";
    public const string IDS_P_IndependentOfPir = "IDS_P_IndependentOfPir";
    /// <summary>
    /// Loop and the TimeAction and TimeDelay family: TimeDelayMin, TimeDelayMax and RandomDelay
    /// here, with TimeDelayStep and TimeDelayReduction earlier and TimeDelaySequence later. These
    /// keys are spread out, so check the whole run before adding another TimeDelay key.
    /// </summary>
    public const string IDS_P_Loop = "IDS_P_Loop";
    public const string IDS_P_TimeAction = "IDS_P_TimeAction";
    public const string IDS_P_TimeDelay = "IDS_P_TimeDelay";
    public const string IDS_P_TimeDelayMin = "IDS_P_TimeDelayMin";
    public const string IDS_P_TimeDelayMax = "IDS_P_TimeDelayMax";
    public const string IDS_P_RandomDelay = "IDS_P_RandomDelay";
    public const string IDS_P_SequenceExclusive = "IDS_P_SequenceExclusive";
    /// <summary>
    /// Three Random Min/Max pairs for time on, time off and level, each a separate constant. The
    /// class gives them no numeric ranges.
    /// </summary>
    public const string IDS_P_RandomTimeOnMin = "IDS_P_RandomTimeOnMin";
    public const string IDS_P_RandomTimeOnMax = "IDS_P_RandomTimeOnMax";
    public const string IDS_P_RandomTimeOffMin = "IDS_P_RandomTimeOffMin";
    public const string IDS_P_RandomTimeOffMax = "IDS_P_RandomTimeOffMax";
    public const string IDS_P_RandomLevelMin = "IDS_P_RandomLevelMin";
    public const string IDS_P_RandomLevelMax = "IDS_P_RandomLevelMax";
    public const string IDS_P_OutputTitle = "IDS_P_OutputTitle";
    public const string IDS_P_SequencerTitle = "IDS_P_SequencerTitle";
    public const string IDS_P_Variable = "IDS_P_Variable";
    public const string IDS_P_Value = "IDS_P_Value";
    public const string IDS_P_Comment = "IDS_P_Comment";
    public const string IDS_P_Intervall = "IDS_P_Intervall";
    public const string IDS_P_TimeHoldSequence = "IDS_P_TimeHoldSequence";
    public const string IDS_P_TimeDelaySequence = "IDS_P_TimeDelaySequence";
    /// <summary>
    /// Two mired pairs: PhysMinMired/PhysMaxMired and MinMired/MaxMired. They differ from MiredMin
    /// and MiredMax earlier in word order only.
    /// </summary>
    public const string IDS_P_PhysMinMired = "IDS_P_PhysMinMired";
    public const string IDS_P_PhysMaxMired = "IDS_P_PhysMaxMired";
    public const string IDS_P_MinMired = "IDS_P_MinMired";
    public const string IDS_P_MaxMired = "IDS_P_MaxMired";
    public const string IDS_P_Regions = "IDS_P_Regions";
    public const string IDS_P_Category = "IDS_P_Category";
    public const string IDS_P_UsePanel = "IDS_P_UsePanel";
    public const string IDS_P_UseDaliUnit = "IDS_P_UseDaliUnit";
    public const string IDS_P_UserSpecific = "IDS_P_UserSpecific";
    public const string IDS_P_AppLanAccessDataText = "IDS_P_AppLanAccessDataText";
    public const string IDS_P_Label = "IDS_P_Label";
    public const string IDS_P_FeedbackEnable = "IDS_P_FeedbackEnable";
    public const string IDS_P_InRegionVisible = "IDS_P_InRegionVisible";
    public const string IDS_P_ViewVisible = "IDS_P_ViewVisible";
    /// <summary>
    /// IDS_P_MiredShowNumericValue carries the value IDS_P_ShowNumericValue, without Mired. Code
    /// using the constant passes the shorter string.
    /// </summary>
    public const string IDS_P_MiredShowNumericValue = "IDS_P_ShowNumericValue";
    public const string IDS_P_SensorValue = "IDS_P_SensorValue";
    public const string IDS_P_Type = "IDS_P_Type";
    public const string IDS_P_MonitorOutput = "IDS_P_MonitorOutput";
    public const string IDS_P_UsedInGroup = "IDS_P_UsedInGroup";
    public const string IDS_P_UsedInRegion = "IDS_P_UsedInRegion";
    /// <summary>
    /// OnlyMinutes, Minute, then WeekMask and Time, with WeekMaskOn/TimeOn and WeekMaskOff/TimeOff
    /// further on. The plain and On/Off forms are independent keys.
    /// </summary>
    public const string IDS_P_OnlyMinutes = "IDS_P_OnlyMinutes";
    public const string IDS_P_Minute = "IDS_P_Minute";
    public const string IDS_P_WeekMask = "IDS_P_WeekMask";
    public const string IDS_P_Time = "IDS_P_Time";
    /// <summary>
    /// ExceptionDaysEnable, ExceptionDays and DateStart are separate text keys. The class stores no
    /// dates or day lists.
    /// </summary>
    public const string IDS_P_ExceptionDaysEnable = "IDS_P_ExceptionDaysEnable";
    public const string IDS_P_ExceptionDays = "IDS_P_ExceptionDays";
    public const string IDS_P_DateStart = "IDS_P_DateStart";
    public const string IDS_P_WeekMaskOn = "IDS_P_WeekMaskOn";
    public const string IDS_P_TimeOn = "IDS_P_TimeOn";
    public const string IDS_P_WeekMaskOff = "IDS_P_WeekMaskOff";
    public const string IDS_P_TimeOff = "IDS_P_TimeOff";
    public const string IDS_P_OffsetTime = "IDS_P_OffsetTime";
    /// <summary>
    /// MinLimit/MaxLimit and MinTime/MaxTime put Min and Max first, unlike LevelMin or
    /// TimeDelayMin, so the order of words cannot be assumed when writing a new key by analogy.
    /// </summary>
    public const string IDS_P_MinLimit = "IDS_P_MinLimit";
    public const string IDS_P_MaxLimit = "IDS_P_MaxLimit";
    public const string IDS_P_MinTime = "IDS_P_MinTime";
    public const string IDS_P_MaxTime = "IDS_P_MaxTime";
    public const string IDS_P_OnlyIntern = "IDS_P_OnlyIntern";
    public const string IDS_P_ChangeSpeed = "IDS_P_ChangeSpeed";
    public const string IDS_P_DayType = "IDS_P_DayType";
    public const string IDS_P_StepCount = "IDS_P_StepCount";
    public const string IDS_P_ComType = "IDS_P_ComType";
    public const string IDS_P_AccessFlag = "IDS_P_AccessFlag";
    /// <summary>
    /// IDS_P_PassWord is a text key whose value is its own name. It holds no password.
    /// </summary>
    public const string IDS_P_PassWord = "IDS_P_PassWord";
    public const string IDS_P_Obsolete = "IDS_P_Obsolete";
    public const string IDS_P_DaliPro = "IDS_P_DaliPro";
    public const string IDS_P_Guid = "IDS_P_Guid";
    public const string IDS_P_External = "IDS_P_External";
    public const string IDS_P_ConnectionList = "IDS_P_ConnectionList";
    /// <summary>
    /// Feedback, Feedback_1 and Feedback_2 use an underscore before the digit, unlike Step1 and
    /// Step2 in the IDS_C_ block.
    /// </summary>
    public const string IDS_P_Feedback = "IDS_P_Feedback";
    public const string IDS_P_Feedback_1 = "IDS_P_Feedback_1";
    public const string IDS_P_Feedback_2 = "IDS_P_Feedback_2";
    public const string IDS_P_ButtonMode = "IDS_P_ButtonMode";
    /// <summary>
    /// Four TelegramGroup keys, then the BaosChannel keys. Bit and byte sizes appear only as part
    /// of each name and are not numbers the class works with.
    /// </summary>
    public const string IDS_P_Knx1BitTelegramGroup = "IDS_P_Knx1BitTelegramGroup";
    public const string IDS_P_Knx4BitTelegramGroup = "IDS_P_Knx4BitTelegramGroup";
    public const string IDS_P_Knx1ByteTelegramGroup = "IDS_P_Knx1ByteTelegramGroup";
    public const string IDS_P_Knx1BitTelegramStatusGroup = "IDS_P_Knx1BitTelegramStatusGroup";
    public const string IDS_P_Knx1BitBaosChannel = "IDS_P_Knx1BitBaosChannel";
    public const string IDS_P_Knx4BitBaosChannel = "IDS_P_Knx4BitBaosChannel";
    public const string IDS_P_Knx1ByteBaosChannel = "IDS_P_Knx1ByteBaosChannel";
    public const string IDS_P_Knx1ByteBaosChannelScene = "IDS_P_Knx1ByteBaosChannelScene";
    public const string IDS_P_Knx2ByteBaosChannel = "IDS_P_Knx2ByteBaosChannel";
    public const string IDS_P_Knx2ByteTwBaosChannel = "IDS_P_Knx2ByteTwBaosChannel";
    public const string IDS_P_Knx1BitStatusBaosChannel = "IDS_P_Knx1BitStatusBaosChannel";
    public const string IDS_P_Knx1BitUpDownBaosChannel = "IDS_P_Knx1BitUpDownBaosChannel";
    public const string IDS_P_Knx1BitStopBaosChannel = "IDS_P_Knx1BitStopBaosChannel";
    public const string IDS_P_Knx8BitPositionBaosChannel = "IDS_P_Knx8BitPositionBaosChannel";
    /// <summary>
    /// The two Lamella channel constants carry values spelled Lamelle,
    /// IDS_P_Knx8BitLamelleBaosChannel and IDS_P_Knx8BitLamelleFeedbackBaosChannel. Code using the
    /// constants passes those strings, and a search for Lamella in values does not find them.
    /// </summary>
    public const string IDS_P_Knx8BitLamellaBaosChannel = "IDS_P_Knx8BitLamelleBaosChannel";
    public const string IDS_P_Knx8BitPositionFeedbackBaosChannel = "IDS_P_Knx8BitPositionFeedbackBaosChannel";
    public const string IDS_P_Knx8BitLamellaFeedbackBaosChannel = "IDS_P_Knx8BitLamelleFeedbackBaosChannel";
    /// <summary>
    /// KnxFunctionGroup, Position, Lamella and TimeRunning. IDS_P_Position and IDS_P_Lamella are
    /// distinct from IDS_V_Position and IDS_V_Lamella, whose values have no IDS_ prefix at all.
    /// </summary>
    public const string IDS_P_KnxFunctionGroup = "IDS_P_KnxFunctionGroup";
    public const string IDS_P_Position = "IDS_P_Position";
    public const string IDS_P_Lamella = "IDS_P_Lamella";
    public const string IDS_P_TimeRunning = "IDS_P_TimeRunning";
    public const string IDS_P_StartUpSynchronize = "IDS_P_StartUpSynchronize";
    /// <summary>
    /// Three Debug keys for event list name and variable arrays. The class holds the key names
    /// only.
    /// </summary>
    public const string IDS_P_DebugEventListName = "IDS_P_DebugEventListName";
    public const string IDS_P_DebugVariableArray = "IDS_P_DebugVariableArray";
    public const string IDS_P_DebugVariableArraySetPoint = "IDS_P_DebugVariableArraySetPoint";
    public const string IDS_P_LamellaEnable = "IDS_P_LamellaEnable";
    public const string IDS_P_StateCount = "IDS_P_StateCount";
    public const string IDS_P_StateValue = "IDS_P_StateValue";
    public const string IDS_P_ErrorBits = "IDS_P_ErrorBits";
    /// <summary>
    /// Seven ThresholdValue keys, numbered 0 to 6 with an underscore. The digits are part of each
    /// literal, and nothing here turns a number into the matching key.
    /// </summary>
    public const string IDS_P_ThresholdValue_0 = "IDS_P_ThresholdValue_0";
    public const string IDS_P_ThresholdValue_1 = "IDS_P_ThresholdValue_1";
    public const string IDS_P_ThresholdValue_2 = "IDS_P_ThresholdValue_2";
    public const string IDS_P_ThresholdValue_3 = "IDS_P_ThresholdValue_3";
    public const string IDS_P_ThresholdValue_4 = "IDS_P_ThresholdValue_4";
    public const string IDS_P_ThresholdValue_5 = "IDS_P_ThresholdValue_5";
    public const string IDS_P_ThresholdValue_6 = "IDS_P_ThresholdValue_6";
    /// <summary>
    /// ProtocolMode and PmdExpectedLivetime close the last IDS_P_ run. The second is spelled
    /// Livetime in both name and value.
    /// </summary>
    public const string IDS_P_ProtocolMode = "IDS_P_ProtocolMode";
    public const string IDS_P_PmdExpectedLivetime = "IDS_P_PmdExpectedLivetime";

    /// <summary>
    /// Start of the IDS_V_ block: one hundred and eighty-seven constants, ending at
    /// IDS_V_CouplerModeAutoIec. Most values equal their names, apart from the VisibleAs trio and
    /// the Position trio noted below.
    /// </summary>
    public const string IDS_V_Nothing = "IDS_V_Nothing";
    /// <summary>
    /// Ten GoTo keys: level, level with dim-to-warm, level from a variable, last level and its
    /// colour and colour-temperature forms, master level and its regulation form, scene and last
    /// scene. Each is a separate literal.
    /// </summary>
    public const string IDS_V_GoToLevel = "IDS_V_GoToLevel";
    public const string IDS_V_GoToLevelDimToWarm = "IDS_V_GoToLevelDimToWarm";
    public const string IDS_V_GoToLevelVariable = "IDS_V_GoToLevelVariable";
    public const string IDS_V_GoToLastLevel = "IDS_V_GoToLastLevel";
    public const string IDS_V_GoToLastLevelColour = "IDS_V_GoToLastLevelColour";
    public const string IDS_V_GoToLastLevelColourTemp = "IDS_V_GoToLastLevelColourTemp";
    public const string IDS_V_GoToMasterLevel = "IDS_V_GoToMasterLevel";
    public const string IDS_V_GoToMasterLevelRegulation = "IDS_V_GoToMasterLevelRegulation";
    public const string IDS_V_GoToScene = "IDS_V_GoToScene";
    public const string IDS_V_GoToLastScene = "IDS_V_GoToLastScene";
    /// <summary>
    /// Scale and three regulation keys: start, start scaled and set value. The plain Scale key here
    /// is IDS_V_Scale, not IDS_P_Scale from the IDS_P_ block.
    /// </summary>
    public const string IDS_V_Scale = "IDS_V_Scale";
    public const string IDS_V_StartRegulation = "IDS_V_StartRegulation";
    public const string IDS_V_StartRegulationScaled = "IDS_V_StartRegulationScaled";
    public const string IDS_V_SetRegulationValue = "IDS_V_SetRegulationValue";
    /// <summary>
    /// The Toggle family, seventeen keys from IDS_V_Toggle through IDS_V_ToggleScene. Its suffixes
    /// echo the GoTo family but not one for one, so no GoTo key can be turned into a Toggle key by
    /// swapping the word.
    /// </summary>
    public const string IDS_V_Toggle = "IDS_V_Toggle";
    public const string IDS_V_ToggleLevel = "IDS_V_ToggleLevel";
    public const string IDS_V_ToggleLevelVariable = "IDS_V_ToggleLevelVariable";
    public const string IDS_V_ToggleLastLevel = "IDS_V_ToggleLastLevel";
    public const string IDS_V_ToggleLevelEffect = "IDS_V_ToggleLevelEffect";
    public const string IDS_V_ToggleLastLevelColour = "IDS_V_ToggleLastLevelColour";
    public const string IDS_V_ToggleLevelColourTemp = "IDS_V_ToggleLevelColourTemp";
    public const string IDS_V_ToggleLastLevelColourTemp = "IDS_V_ToggleLastLevelColourTemp";
    public const string IDS_V_ToggleMasterLevel = "IDS_V_ToggleMasterLevel";
    public const string IDS_V_ToggleMasterLevelRegulation = "IDS_V_ToggleMasterLevelRegulation";
    public const string IDS_V_ToggleRegulation = "IDS_V_ToggleRegulation";
    public const string IDS_V_ToggleRegulationScaled = "IDS_V_ToggleRegulationScaled";
    public const string IDS_V_ToggleColourAndLevel = "IDS_V_ToggleColourAndLevel";
    public const string IDS_V_ToggleColourAndLastLevel = "IDS_V_ToggleColourAndLastLevel";
    public const string IDS_V_ToggleColourTemperatureAndLevel = "IDS_V_ToggleColourTemperatureAndLevel";
    public const string IDS_V_ToggleColourTemperatureAndLastLevel = "IDS_V_ToggleColourTemperatureAndLastLevel";
    public const string IDS_V_ToggleScene = "IDS_V_ToggleScene";
    /// <summary>
    /// Dimming, DimmingUp and DimmingDown form a base-Up-Down trio. The same shape repeats for
    /// Mired, Red, Green and Blue further on and for Trim near the end.
    /// </summary>
    public const string IDS_V_Dimming = "IDS_V_Dimming";
    public const string IDS_V_DimmingUp = "IDS_V_DimmingUp";
    public const string IDS_V_DimmingDown = "IDS_V_DimmingDown";
    /// <summary>
    /// Two Suppress keys and one Enable key for presence detection. The Suppress pair differs only
    /// by the AndLightOff ending.
    /// </summary>
    public const string IDS_V_SuppressPresenceDetection = "IDS_V_SuppressPresenceDetection";
    public const string IDS_V_SuppressPresenceDetectionAndLightOff = "IDS_V_SuppressPresenceDetectionAndLightOff";
    public const string IDS_V_EnablePresenceDetection = "IDS_V_EnablePresenceDetection";
    /// <summary>
    /// Six effect keys: start, restart, stop, toggle, next mood and select mood. Separate
    /// StartSunFollow and StopSunFollow keys follow.
    /// </summary>
    public const string IDS_V_StartEffect = "IDS_V_StartEffect";
    public const string IDS_V_RestartEffect = "IDS_V_RestartEffect";
    public const string IDS_V_StopEffect = "IDS_V_StopEffect";
    public const string IDS_V_ToggleEffect = "IDS_V_ToggleEffect";
    public const string IDS_V_EffectNextMood = "IDS_V_EffectNextMood";
    public const string IDS_V_EffectSelectMood = "IDS_V_EffectSelectMood";
    public const string IDS_V_StartSunFollow = "IDS_V_StartSunFollow";
    public const string IDS_V_StopSunFollow = "IDS_V_StopSunFollow";
    /// <summary>
    /// SetLastLevel and StoreLevelVariableAndUpdate, then three StopSequenceIf keys. The third adds
    /// AndNotScaled to the LightOn form.
    /// </summary>
    public const string IDS_V_SetLastLevel = "IDS_V_SetLastLevel";
    public const string IDS_V_StoreLevelVariableAndUpdate = "IDS_V_StoreLevelVariableAndUpdate";
    public const string IDS_V_StopSequenceIfLightOff = "IDS_V_StopSequenceIfLightOff";
    public const string IDS_V_StopSequenceIfLightOn = "IDS_V_StopSequenceIfLightOn";
    public const string IDS_V_StopSequenceIfLightOnAndNotScaled = "IDS_V_StopSequenceIfLightOnAndNotScaled";
    /// <summary>
    /// ChangeMired and ChangeRgb are single keys. They differ from the Dimming trios below, which
    /// each have Up and Down forms.
    /// </summary>
    public const string IDS_V_ChangeMired = "IDS_V_ChangeMired";
    public const string IDS_V_ChangeRgb = "IDS_V_ChangeRgb";
    /// <summary>
    /// Six automatic-mode keys, Full and Half each in plain, OneReduction and TwoReduction forms.
    /// The words One and Two are spelled out, not digits.
    /// </summary>
    public const string IDS_V_FullAutomatic = "IDS_V_FullAutomatic";
    public const string IDS_V_FullAutomaticOneReduction = "IDS_V_FullAutomaticOneReduction";
    public const string IDS_V_FullAutomaticTwoReduction = "IDS_V_FullAutomaticTwoReduction";
    public const string IDS_V_HalfAutomatic = "IDS_V_HalfAutomatic";
    public const string IDS_V_HalfAutomaticOneReduction = "IDS_V_HalfAutomaticOneReduction";
    public const string IDS_V_HalfAutomaticTwoReduction = "IDS_V_HalfAutomaticTwoReduction";
    /// <summary>
    /// StoreScene, StoreSetpoint and SensorCalibration, then three Pir keys. IDS_V_PirEnabled30s
    /// puts digits inside the name, and they stay part of the literal only.
    /// </summary>
    public const string IDS_V_StoreScene = "IDS_V_StoreScene";
    public const string IDS_V_StoreSetpoint = "IDS_V_StoreSetpoint";
    public const string IDS_V_SensorCalibration = "IDS_V_SensorCalibration";
    public const string IDS_V_PirDisabled = "IDS_V_PirDisabled";
    public const string IDS_V_PirEnabled30s = "IDS_V_PirEnabled30s";
    public const string IDS_V_PirEnabled = "IDS_V_PirEnabled";
    /// <summary>
    /// Switch, Blink, On, Auto and three Mode keys, then Normal and Invers. Invers is spelled that
    /// way in name and value.
    /// </summary>
    public const string IDS_V_Switch = "IDS_V_Switch";
    public const string IDS_V_Blink = "IDS_V_Blink";
    public const string IDS_V_On = "IDS_V_On";
    public const string IDS_V_Auto = "IDS_V_Auto";
    public const string IDS_V_ToggleMode = "IDS_V_ToggleMode";
    public const string IDS_V_SerialMode = "IDS_V_SerialMode";
    public const string IDS_V_ParallelMode = "IDS_V_ParallelMode";
    public const string IDS_V_Normal = "IDS_V_Normal";
    public const string IDS_V_Invers = "IDS_V_Invers";
    /// <summary>
    /// Five GoToColour keys. The ColourTemperature forms use the full word here, while
    /// IDS_V_ColourTemperatur near the end is spelled without the final e.
    /// </summary>
    public const string IDS_V_GoToColour = "IDS_V_GoToColour";
    public const string IDS_V_GoToColourAndLevel = "IDS_V_GoToColourAndLevel";
    public const string IDS_V_GoToColourDoubleLight = "IDS_V_GoToColourDoubleLight";
    public const string IDS_V_GoToColourTemperature = "IDS_V_GoToColourTemperature";
    public const string IDS_V_GoToColourTemperatureAndLevel = "IDS_V_GoToColourTemperatureAndLevel";
    /// <summary>
    /// Four Dimming trios for mired and the three colours, then two RgbCircle keys. Each trio
    /// repeats the base-Up-Down shape.
    /// </summary>
    public const string IDS_V_DimmingMired = "IDS_V_DimmingMired";
    public const string IDS_V_DimmingMiredUp = "IDS_V_DimmingMiredUp";
    public const string IDS_V_DimmingMiredDown = "IDS_V_DimmingMiredDown";
    public const string IDS_V_DimmingRed = "IDS_V_DimmingRed";
    public const string IDS_V_DimmingRedUp = "IDS_V_DimmingRedUp";
    public const string IDS_V_DimmingRedDown = "IDS_V_DimmingRedDown";
    public const string IDS_V_DimmingGreen = "IDS_V_DimmingGreen";
    public const string IDS_V_DimmingGreenUp = "IDS_V_DimmingGreenUp";
    public const string IDS_V_DimmingGreenDown = "IDS_V_DimmingGreenDown";
    public const string IDS_V_DimmingBlue = "IDS_V_DimmingBlue";
    public const string IDS_V_DimmingBlueUp = "IDS_V_DimmingBlueUp";
    public const string IDS_V_DimmingBlueDown = "IDS_V_DimmingBlueDown";
    public const string IDS_V_DimmingRgbCircle = "IDS_V_DimmingRgbCircle";
    public const string IDS_V_DimmingRgbCircleWhite = "IDS_V_DimmingRgbCircleWhite";
    /// <summary>
    /// Relay off, on and toggle, then ReStart, Break and GoOn. IDS_V_GoOn is a separate key from
    /// IDS_B_GoOn in the IDS_B_ block.
    /// </summary>
    public const string IDS_V_RelayOff = "IDS_V_RelayOff";
    public const string IDS_V_RelayOn = "IDS_V_RelayOn";
    public const string IDS_V_RelayToggle = "IDS_V_RelayToggle";
    public const string IDS_V_ReStart = "IDS_V_ReStart";
    public const string IDS_V_Break = "IDS_V_Break";
    public const string IDS_V_GoOn = "IDS_V_GoOn";
    /// <summary>
    /// Trim trio, then Unchange and Default. IDS_V_NoChange below is a further key alongside
    /// IDS_V_Unchange.
    /// </summary>
    public const string IDS_V_Trim = "IDS_V_Trim";
    public const string IDS_V_TrimUp = "IDS_V_TrimUp";
    public const string IDS_V_TrimDown = "IDS_V_TrimDown";
    public const string IDS_V_Unchange = "IDS_V_Unchange";
    public const string IDS_V_Default = "IDS_V_Default";
    /// <summary>
    /// Sixteen FadeTime keys, numbered 0 to 15 with an underscore. Only the names are held; nothing
    /// here states what each number means, and there is no array over them.
    /// </summary>
    public const string IDS_V_FadeTime_0 = "IDS_V_FadeTime_0";
    public const string IDS_V_FadeTime_1 = "IDS_V_FadeTime_1";
    public const string IDS_V_FadeTime_2 = "IDS_V_FadeTime_2";
    public const string IDS_V_FadeTime_3 = "IDS_V_FadeTime_3";
    public const string IDS_V_FadeTime_4 = "IDS_V_FadeTime_4";
    public const string IDS_V_FadeTime_5 = "IDS_V_FadeTime_5";
    public const string IDS_V_FadeTime_6 = "IDS_V_FadeTime_6";
    public const string IDS_V_FadeTime_7 = "IDS_V_FadeTime_7";
    public const string IDS_V_FadeTime_8 = "IDS_V_FadeTime_8";
    public const string IDS_V_FadeTime_9 = "IDS_V_FadeTime_9";
    public const string IDS_V_FadeTime_10 = "IDS_V_FadeTime_10";
    public const string IDS_V_FadeTime_11 = "IDS_V_FadeTime_11";
    public const string IDS_V_FadeTime_12 = "IDS_V_FadeTime_12";
    public const string IDS_V_FadeTime_13 = "IDS_V_FadeTime_13";
    public const string IDS_V_FadeTime_14 = "IDS_V_FadeTime_14";
    public const string IDS_V_FadeTime_15 = "IDS_V_FadeTime_15";
    /// <summary>
    /// Four colour keys and two colour-temperature keys. ColourTempCould is spelled that way in
    /// name and value.
    /// </summary>
    public const string IDS_V_ColourRed = "IDS_V_ColourRed";
    public const string IDS_V_ColourGreen = "IDS_V_ColourGreen";
    public const string IDS_V_ColourBlue = "IDS_V_ColourBlue";
    public const string IDS_V_ColourWhite = "IDS_V_ColourWhite";
    public const string IDS_V_ColourTempWarm = "IDS_V_ColourTempWarm";
    public const string IDS_V_ColourTempCould = "IDS_V_ColourTempCould";
    /// <summary>
    /// NoChange, Enable, Disable, ById, Local, Fast and Slow. They are short single-word keys that
    /// reappear under other letter codes with different values.
    /// </summary>
    public const string IDS_V_NoChange = "IDS_V_NoChange";
    public const string IDS_V_Enable = "IDS_V_Enable";
    public const string IDS_V_Disable = "IDS_V_Disable";
    public const string IDS_V_ById = "IDS_V_ById";
    public const string IDS_V_Local = "IDS_V_Local";
    public const string IDS_V_Fast = "IDS_V_Fast";
    public const string IDS_V_Slow = "IDS_V_Slow";
    /// <summary>
    /// AutoRgbChange, RgbSequence and two Table keys. The second Table key adds a word to the first
    /// and is a separate string.
    /// </summary>
    public const string IDS_V_AutoRgbChange = "IDS_V_AutoRgbChange";
    public const string IDS_V_RgbSequence = "IDS_V_RgbSequence";
    public const string IDS_V_Table = "IDS_V_Table";
    public const string IDS_V_TableDraroria = "IDS_V_TableDraroria";
    /// <summary>
    /// Fifteen Mood keys lettered A to O with an underscore. They use the same letters as the
    /// DaylightSimulationMood keys in the IDS_P_ block but a different shape, so neither set can be
    /// built from the other by formatting a letter.
    /// </summary>
    public const string IDS_V_Mood_A = "IDS_V_Mood_A";
    public const string IDS_V_Mood_B = "IDS_V_Mood_B";
    public const string IDS_V_Mood_C = "IDS_V_Mood_C";
    public const string IDS_V_Mood_D = "IDS_V_Mood_D";
    public const string IDS_V_Mood_E = "IDS_V_Mood_E";
    public const string IDS_V_Mood_F = "IDS_V_Mood_F";
    public const string IDS_V_Mood_G = "IDS_V_Mood_G";
    public const string IDS_V_Mood_H = "IDS_V_Mood_H";
    public const string IDS_V_Mood_I = "IDS_V_Mood_I";
    public const string IDS_V_Mood_J = "IDS_V_Mood_J";
    public const string IDS_V_Mood_K = "IDS_V_Mood_K";
    public const string IDS_V_Mood_L = "IDS_V_Mood_L";
    public const string IDS_V_Mood_M = "IDS_V_Mood_M";
    public const string IDS_V_Mood_N = "IDS_V_Mood_N";
    public const string IDS_V_Mood_O = "IDS_V_Mood_O";
    /// <summary>
    /// IDS_V_LevelMin differs from IDS_P_LevelMin only in the letter code.
    /// </summary>
    public const string IDS_V_LevelMin = "IDS_V_LevelMin";
    /// <summary>
    /// The three VisibleAs constants carry values without the V_ part: IDS_VisibleAsInput,
    /// IDS_VisibleAsCoupler and IDS_VisibleAsInputAndCoupler. Code using them passes those strings,
    /// so searching values for IDS_V_Visible finds none of them.
    /// </summary>
    public const string IDS_V_VisibleAsInput = "IDS_VisibleAsInput";
    public const string IDS_V_VisibleAsCoupler = "IDS_VisibleAsCoupler";
    public const string IDS_V_VisibleAsInputAndCoupler = "IDS_VisibleAsInputAndCoupler";
    /// <summary>
    /// Reference, value-combination and failure-kind keys: two Reference keys, AverageValue,
    /// MinimalValue, then LampFailure, MissingGear and the combined key.
    /// </summary>
    public const string IDS_V_ReferenceSensor = "IDS_V_ReferenceSensor";
    public const string IDS_V_ReferenceLight = "IDS_V_ReferenceLight";
    public const string IDS_V_AverageValue = "IDS_V_AverageValue";
    public const string IDS_V_MinimalValue = "IDS_V_MinimalValue";
    public const string IDS_V_LampFailure = "IDS_V_LampFailure";
    public const string IDS_V_MissingGear = "IDS_V_MissingGear";
    public const string IDS_V_LampFailureAndMissingGear = "IDS_V_LampFailureAndMissingGear";
    /// <summary>
    /// AbsoluteTime, Sunrise and Sundown are three keys with no ordering between them.
    /// </summary>
    public const string IDS_V_AbsoluteTime = "IDS_V_AbsoluteTime";
    public const string IDS_V_Sunrise = "IDS_V_Sunrise";
    public const string IDS_V_Sundown = "IDS_V_Sundown";
    /// <summary>
    /// Up, Down and Stop, then LongPress and StartStop forms for Up and Down. There is no Stop
    /// counterpart in those two forms.
    /// </summary>
    public const string IDS_V_Up = "IDS_V_Up";
    public const string IDS_V_Down = "IDS_V_Down";
    public const string IDS_V_Stop = "IDS_V_Stop";
    public const string IDS_V_UpLongPress = "IDS_V_UpLongPress";
    public const string IDS_V_DownLongPress = "IDS_V_DownLongPress";
    public const string IDS_V_UpStartStop = "IDS_V_UpStartStop";
    public const string IDS_V_DownStartStop = "IDS_V_DownStartStop";
    /// <summary>
    /// The three Position and Lamella constants carry bare values, Position, Lamella and
    /// PositionLamella, with no IDS_ prefix. A search for IDS_ in values misses them, and they
    /// share no text with the IDS_P_ Position and Lamella keys beyond the word itself.
    /// </summary>
    public const string IDS_V_Position = "Position";
    public const string IDS_V_Lamella = "Lamella";
    public const string IDS_V_PositionLamella = "PositionLamella";
    /// <summary>
    /// ToLightList, ToSingleGear, LightLevel, ColourTemperatur, Individual and FunctionGroup.
    /// IDS_V_FunctionGroup and IDS_P_KnxFunctionGroup are separate keys.
    /// </summary>
    public const string IDS_V_ToLightList = "IDS_V_ToLightList";
    public const string IDS_V_ToSingleGear = "IDS_V_ToSingleGear";
    public const string IDS_V_LightLevel = "IDS_V_LightLevel";
    public const string IDS_V_ColourTemperatur = "IDS_V_ColourTemperatur";
    public const string IDS_V_Individual = "IDS_V_Individual";
    public const string IDS_V_FunctionGroup = "IDS_V_FunctionGroup";
    /// <summary>
    /// Five CouplerMode keys: two fixed modes, a plain Auto mode, and two Auto forms for the same
    /// two modes. The last member closes the IDS_V_ block.
    /// </summary>
    public const string IDS_V_CouplerModeSyrovio = "IDS_V_CouplerModeSyrovio";
    public const string IDS_V_CouplerModeIec = "IDS_V_CouplerModeIec";
    public const string IDS_V_CouplerModeAuto = "IDS_V_CouplerModeAuto";
    public const string IDS_V_CouplerModeAutoSyrovio = "IDS_V_CouplerModeAutoSyrovio";
    public const string IDS_V_CouplerModeAutoIec = "IDS_V_CouplerModeAutoIec";

    /// <summary>
    /// Start of the IDS_Tt_ block: eleven constants, every value equal to its name. The two-letter
    /// code Tt follows IDS_ with an underscore.
    /// </summary>
    public const string IDS_Tt_DeleteAction = "IDS_Tt_DeleteAction";
    public const string IDS_Tt_DeleteGroup = "IDS_Tt_DeleteGroup";
    public const string IDS_Tt_ChangeAction = "IDS_Tt_ChangeAction";
    public const string IDS_Tt_DeleteActionMapping = "IDS_Tt_DeleteActionMapping";
    public const string IDS_Tt_MakeCopy = "IDS_Tt_MakeCopy";
    public const string IDS_Tt_RegulationDialog = "IDS_Tt_RegulationDialog";
    public const string IDS_Tt_TwilightDialog = "IDS_Tt_TwilightDialog";
    public const string IDS_Tt_RemoveUnusedAction = "IDS_Tt_RemoveUnusedAction";
    public const string IDS_Tt_AccessDialog = "IDS_Tt_AccessDialog";
    public const string IDS_Tt_RemovedConnection = "IDS_Tt_RemovedConnection";
    public const string IDS_Tt_SensorCalibration = "IDS_Tt_SensorCalibration";

    /// <summary>
    /// Start of the IDS_I_ block: fifty-four constants ending at IDS_I_UsedOnlyInSwarm. A few more
    /// IDS_I_ keys sit in the final mixed block rather than here.
    /// </summary>
    public const string IDS_I_CleanUpEd2Change = "IDS_I_CleanUpEd2Change";
    public const string IDS_I_ConnectedTo = "IDS_I_ConnectedTo";
    public const string IDS_I_ConnectionClosed = "IDS_I_ConnectionClosed";
    /// <summary>
    /// ConnectionOkStartUpload and ConnectToController, then CopyNotComplete and three Coupler
    /// keys. Each is spelled out separately.
    /// </summary>
    public const string IDS_I_ConnectionOkStartUpload = "IDS_I_ConnectionOkStartUpload";
    public const string IDS_I_ConnectToController = "IDS_I_ConnectToController";
    public const string IDS_I_CopyNotComplete = "IDS_I_CopyNotComplete";
    public const string IDS_I_CouplerNotExisiting = "IDS_I_CouplerNotExisiting";
    public const string IDS_I_CouplerIdentification = "IDS_I_CouplerIdentification";
    public const string IDS_I_CouplerSearchError = "IDS_I_CouplerSearchError";
    public const string IDS_I_DeleteRealGears = "IDS_I_DeleteRealGears";
    public const string IDS_I_DoCheckCurrent = "IDS_I_DoCheckCurrent";
    public const string IDS_I_DoCheckDevice = "IDS_I_DoCheckDevice";
    public const string IDS_I_Finish = "IDS_I_Finish";
    /// <summary>
    /// Gear identification, not-existing, search-error and mix keys. These Gear keys mirror the
    /// Coupler keys just above for identification, not-existing and search-error.
    /// </summary>
    public const string IDS_I_GearIdentification = "IDS_I_GearIdentification";
    public const string IDS_I_GearNotExisiting = "IDS_I_GearNotExisiting";
    public const string IDS_I_GearSearchError = "IDS_I_GearSearchError";
    public const string IDS_I_GearFromMixNotUsable = "IDS_I_GearFromMixNotUsable";
    public const string IDS_I_InvalidDeviceData = "IDS_I_InvalidDeviceData";
    public const string IDS_I_InvalidCalibrationValue = "IDS_I_InvalidCalibrationValue";
    public const string IDS_I_LanPasswordChanged = "IDS_I_LanPasswordChanged";
    public const string IDS_I_LanPasswordNotChanged = "IDS_I_LanPasswordNotChanged";
    public const string IDS_I_LevelMonitorAlreadyUsed = "IDS_I_LeveltMonitorAlreadyUsed";
    public const string IDS_I_OpenTemplate = "IDS_I_OpenTemplate";
    public const string IDS_I_PropertyIdentification = "IDS_I_PropertyIdentification";
    /// <summary>
    /// SetpointNotSet, then SearchCoupler, SearchGear and SearchGearAgain, then SearchNotPossible,
    /// StartConfiguration and SearchFinish. The Search keys are interleaved with other keys rather
    /// than grouped.
    /// </summary>
    public const string IDS_I_SetpointNotSet = "IDS_I_SetpointNotSet";
    public const string IDS_I_SearchCoupler = "IDS_I_SearchCoupler";
    public const string IDS_I_SearchGear = "IDS_I_SearchGear";
    public const string IDS_I_SearchGearAgain = "IDS_I_SearchGearAgain";
    public const string IDS_I_SearchNotPossible = "IDS_I_SearchNotPossible";
    public const string IDS_I_StartConfiguration = "IDS_I_StartConfiguration";
    public const string IDS_I_SearchFinish = "IDS_I_SearchFinish";
    public const string IDS_I_SetPlugPlay = "IDS_I_SetPlugPlay";
    public const string IDS_I_SetPlugPlayMotPossible = "IDS_I_SetPlugPlayMotPossible";
    public const string IDS_I_SimulationEventsRunState = "IDS_I_SimulationEventsRunState";
    /// <summary>
    /// Nine No keys follow, each a separate literal: NoBallastSelected through NoSuitableGear, then
    /// NoEcgUsed further down.
    /// </summary>
    public const string IDS_I_NoBallastSelected = "IDS_I_NoBallastSelected";
    public const string IDS_I_NoCalibration = "IDS_I_NoCalibration";
    public const string IDS_I_NoDeviceInfo = "IDS_I_NoDeviceInfo";
    public const string IDS_I_NoFailureDetected = "IDS_I_NoFailureDetected";
    public const string IDS_I_NoLineVoltage = "IDS_I_NoLineVoltage";
    public const string IDS_I_NoDaliVoltage = "IDS_I_NoDaliVoltage";
    public const string IDS_I_NoSuitableGear = "IDS_I_NoSuitableGear";
    /// <summary>
    /// Several zone-related keys: NotUseInDifferentZoneParts, then the UsedOutside, UsedIn and
    /// UsedOnlyIn ZoneSeparator keys. They differ only in a word or two.
    /// </summary>
    public const string IDS_I_NotUseInDifferentZoneParts = "IDS_I_NotUseInDifferentZoneParts";
    public const string IDS_I_RemoveSimilarGroup = "IDS_I_RemoveSimilarGroup";
    public const string IDS_I_UsedInOffsetGroup = "IDS_I_UsedInOffsetGroup";
    public const string IDS_I_UsedOutsideZoneSeparator = "IDS_I_UsedOutsideZoneSeparator";
    public const string IDS_I_UsedInZoneSeparator = "IDS_I_UsedInZoneSeparator";
    public const string IDS_I_UsedOnlyInZoneSeparator = "IDS_I_UsedOnlyInZoneSeparator";
    public const string IDS_I_EcgInUnusedGroups = "IDS_I_EcgInUnusedGroups";
    public const string IDS_I_CrownFunction = "IDS_I_CrownFunction";
    public const string IDS_I_NoEcgUsed = "IDS_I_NoEcgUsed";
    /// <summary>
    /// ReuseLastSearch and two Reupload keys, then UsedOnlyInSwarm, the last IDS_I_ key in this
    /// block.
    /// </summary>
    public const string IDS_I_ReuseLastSearch = "IDS_I_ReuseLastSearch";
    public const string IDS_I_ReuploadNoData = "IDS_I_ReuploadNoData";
    public const string IDS_I_ReuploadPossible = "IDS_I_ReuploadPossible";
    public const string IDS_I_UsedOnlyInSwarm = "IDS_I_UsedOnlyInSwarm";

    /// <summary>
    /// Start of the IDS_M_ block: seventy-four constants, ending at IDS_M_ZoneImport. Most values
    /// equal their names.
    /// </summary>
    public const string IDS_M_About = "IDS_M_About";
    public const string IDS_M_AddDevices = "IDS_M_AddDevices";
    public const string IDS_M_AddDevicesToRegion = "IDS_M_AddDevicesToRegion";
    public const string IDS_M_AddView = "IDS_M_AddView";
    public const string IDS_M_AutoMakeRgb = "IDS_M_AutoMakeRgb";
    public const string IDS_M_AutoMakePirLanSender = "IDS_M_AutoMakePirLanSender";
    public const string IDS_M_CaptureFromJalvono = "IDS_M_CaptureFromSampleUser";
    public const string IDS_M_CheckCommunication = "IDS_M_CheckCommunication";
    public const string IDS_M_CheckDaliCommunication = "IDS_M_CheckDaliCommunication";
    public const string IDS_M_CheckLanFunction = "IDS_M_CheckLanFunction";
    public const string IDS_M_CleanUpProject = "IDS_M_CleanUpProject";
    public const string IDS_M_ClockSet = "IDS_M_ClockSet";
    public const string IDS_M_Connect = "IDS_M_Connect";
    /// <summary>
    /// Three CopyTo keys (NewRegion, OtherRegion, ThisRegion) and, further on, two MoveToOther
    /// keys. They are independent strings with no shared prefix constant.
    /// </summary>
    public const string IDS_M_CopyToNewRegion = "IDS_M_CopyToNewRegion";
    public const string IDS_M_CopyToOtherRegion = "IDS_M_CopyToOtherRegion";
    public const string IDS_M_CopyToThisRegion = "IDS_M_CopyToThisRegion";
    /// <summary>
    /// Delete, DeleteLanConnection and three DeleteUnused keys. The Remove keys further down
    /// (Remove, RemoveFromFunction, RemoveFromGroup, RemoveUnused, RemoveUnusedVirtual) form a
    /// separate family.
    /// </summary>
    public const string IDS_M_Delete = "IDS_M_Delete";
    public const string IDS_M_DeleteLanConnection = "IDS_M_DeleteLanConnection";
    public const string IDS_M_DeleteUnusedDevices = "IDS_M_DeleteUnusedDevices";
    public const string IDS_M_DeleteUnusedGroups = "IDS_M_DeleteUnusedGroups";
    public const string IDS_M_DeleteUnusedRegions = "IDS_M_DeleteUnusedRegions";
    public const string IDS_M_DeviceService = "IDS_M_DeviceService";
    public const string IDS_M_DisableBattery = "IDS_M_DisableBattery";
    public const string IDS_M_Disconnect = "IDS_M_Disconnect";
    public const string IDS_M_EditUserProfil = "IDS_M_EditUserProfil";
    public const string IDS_M_GroupLightState = "IDS_M_GroupLightState";
    public const string IDS_M_ItemAddRoom = "IDS_M_ItemAddRom";
    public const string IDS_M_ItemMakeRemoteInput = "IDS_M_ItemMakeRemoteInput";
    public const string IDS_M_ImportFromLan = "IDS_M_ImportFromLan";
    public const string IDS_M_Language = "IDS_M_Language";
    public const string IDS_M_LightLevelMonitor = "IDS_M_LightLevelMonitor";
    public const string IDS_M_LocateDevices = "IDS_M_LocateDevices";
    public const string IDS_M_MakeConnection = "IDS_M_MakeConnection";
    public const string IDS_M_MakeGroups = "IDS_M_MakeGroups";
    public const string IDS_M_MakeGroupUnusedGears = "IDS_M_MakeGroupUnusedGears";
    public const string IDS_M_MakeInZoneVisible = "IDS_M_MakeInZoneVisible";
    public const string IDS_M_MergeEcu = "IDS_M_MergeEcu";
    public const string IDS_M_MoveToOtherRegion = "IDS_M_MoveToOtherRegion";
    public const string IDS_M_MoveToOtherView = "IDS_M_MoveToOtherView";
    public const string IDS_M_NewGroup = "IDS_M_NewGroup";
    public const string IDS_M_OnlyNetworking = "IDS_M_OnlyNetworking";
    public const string IDS_M_OnlyTouchPanel = "IDS_M_OnlyTouchPanel";
    /// <summary>
    /// PasswordLan and PasswordSet, then PanelSet and PanelReset. They are text keys only and hold
    /// no password data.
    /// </summary>
    public const string IDS_M_PasswordLan = "IDS_M_PasswordLan";
    public const string IDS_M_PasswordSet = "IDS_M_PasswordSet";
    public const string IDS_M_PanelSet = "IDS_M_PanelSet";
    public const string IDS_M_PanelReset = "IDS_M_PanelReset";
    public const string IDS_M_PlugPlayMode = "IDS_M_PlugPlayMode";
    /// <summary>
    /// Project keys: two Download keys, then New, Open, Resent, Save and SaveAs, followed by
    /// OpenAsTemplate. The second Download key adds a suffix to the first.
    /// </summary>
    public const string IDS_M_ProjectDownload = "IDS_M_ProjectDownload";
    public const string IDS_M_ProjectDownload_Garrorio = "IDS_M_ProjectDownload_Garrorio";
    public const string IDS_M_ProjectNew = "IDS_M_ProjectNew";
    public const string IDS_M_ProjectOpen = "IDS_M_ProjectOpen";
    public const string IDS_M_ProjectResent = "IDS_M_ProjectResent";
    public const string IDS_M_ProjectSave = "IDS_M_ProjectSave";
    public const string IDS_M_ProjectSaveAs = "IDS_M_ProjectSaveAs";
    public const string IDS_M_OpenAsTemplate = "IDS_M_OpenAsTemplate";
    public const string IDS_M_Remove = "IDS_M_Remove";
    public const string IDS_M_RemoveFromFunction = "IDS_M_RemoveFromFunction";
    public const string IDS_M_RemoveFromGroup = "IDS_M_RemoveFromGroup";
    public const string IDS_M_RemoveUnused = "IDS_M_RemoveUnused";
    public const string IDS_M_RemoveUnusedVirtual = "IDS_M_RemoveUnusedVirtual";
    public const string IDS_M_ReplaceDaliUnit = "IDS_M_ReplaceDaliUnit";
    public const string IDS_M_SearchDevices = "IDS_M_SearchDevices";
    public const string IDS_M_SelectDevices = "IDS_M_SelectDevices";
    public const string IDS_M_ShowFeature = "IDS_M_ShowFeature";
    public const string IDS_M_Settings = "IDS_M_Settings";
    public const string IDS_M_Sort = "IDS_M_Sort";
    public const string IDS_M_Tools = "IDS_M_Tools";
    public const string IDS_M_TouchPanelNetworking = "IDS_M_TouchPanelNetworking";
    public const string IDS_M_Upload = "IDS_M_Upload";
    /// <summary>
    /// IDS_M_VirtualGear carries the value IDS_M_AddVirtualGear, with Add in the value but not in
    /// the name. The next three keys set devices inactive or active, and ZoneImport closes the
    /// block.
    /// </summary>
    public const string IDS_M_VirtualGear = "IDS_M_AddVirtualGear";
    public const string IDS_M_VirtualSetInactive = "IDS_M_VirtualSetInactive";
    public const string IDS_M_UnusedSetInactive = "IDS_M_UnusedSetInactive";
    public const string IDS_M_AllSetActive = "IDS_M_AllSetActive";
    public const string IDS_M_ZoneImport = "IDS_M_ZoneImport";

    /// <summary>
    /// Start of the IDS_E_ block: seventy-four constants, ending at IDS_E_VirtualDevices. A few
    /// more IDS_E_ keys appear in the final mixed block.
    /// </summary>
    public const string IDS_E_CancelMake = "IDS_E_CancelMake";
    /// <summary>
    /// Eight Cancel keys in all, from CancelMake through CancelWriteConfig, each a separate
    /// literal.
    /// </summary>
    public const string IDS_E_CancelCompile = "IDS_E_CancelCompile";
    public const string IDS_E_CancelToMatchConnection = "IDS_E_CancelToMatchConnection";
    public const string IDS_E_CancelNoStart = "IDS_E_CancelNoStart";
    public const string IDS_E_CancelNoStop = "IDS_E_CancelNoStop";
    public const string IDS_E_CancelRemoveUsb = "IDS_E_CancelRemoveUsb";
    public const string IDS_E_CancelVersion = "IDS_E_CancelVersion";
    public const string IDS_E_CancelWriteConfig = "IDS_E_CancelWriteConfig";
    public const string IDS_E_CheckMulticastNotEnougtDevices = "IDS_E_CheckMulticastNotEnougtDevices";
    public const string IDS_E_CleanUpFinish = "IDS_E_CleanUpFinish";
    public const string IDS_E_ColourTempOutsideLimits = "IDS_E_ColourTempOutsideLimits";
    /// <summary>
    /// Three Connection keys with different endings, then DaliUnitCanNotBeOpen and a run of Device
    /// keys, each spelled out.
    /// </summary>
    public const string IDS_E_ConnectionNotPossible = "IDS_E_ConnectionNotPossible";
    public const string IDS_E_ConnectionExisting = "IDS_E_ConnectionExisting";
    public const string IDS_E_ConnectionTypeExisting = "IDS_E_ConnectionTypeExisting";
    public const string IDS_E_DaliUnitCanNotBeOpen = "IDS_E_DaliUnitCanNotBeOpen";
    public const string IDS_E_DamagedButtonCoupler = "IDS_E_DamagedButtonCoupler";
    public const string IDS_E_DeviceAlreadyConnectedAsOutput = "IDS_E_DeviceAlreadyConnectedAsOutput";
    public const string IDS_E_DeviceAlreadyUsed = "IDS_E_DeviceAlreadyUsed";
    public const string IDS_E_DeviceAlreadyUsedInColor = "IDS_E_DeviceAlreadyUsedInColor";
    public const string IDS_E_DeviceConfiguration = "IDS_E_DeviceConfiguration";
    public const string IDS_E_DeviceDeactivated = "IDS_E_DeviceDeactivated";
    public const string IDS_E_DeviceTypeSwitchConnected = "IDS_E_DeviceTypeSwitchConnected";
    public const string IDS_E_DoublePushNotSupported = "IDS_E_DoublePushNotSupported";
    public const string IDS_E_DoubleTimeSwitchAction = "IDS_E_DoubleTimeSwitchAction";
    public const string IDS_E_DuplicateDeviceName = "IDS_E_DuplicateDeviceName";
    public const string IDS_E_FeatureNotSet = "IDS_E_FeatureNotSet";
    public const string IDS_E_FunctionDoubleUse = "IDS_E_FunctionDoubleUse";
    public const string IDS_E_GearIsVirtual = "IDS_E_GearIsVirtual";
    public const string IDS_E_GearNotExisting = "IDS_E_GearNotExisting";
    public const string IDS_E_InvalidCalibrationValue = "IDS_E_InvalidCalibrationValue";
    public const string IDS_E_NoConnectionPossible = "IDS_E_NoConnectionPossible";
    public const string IDS_E_NoValidDataForTest = "IDS_E_NoValidDataForTest";
    /// <summary>
    /// These four Baos keys are named IDS_E_ but their values begin with IDS_P_, for example
    /// IDS_P_Knx1BitBaosNotSet. Code using them passes the P_ form, while the next three Knx keys
    /// use E_ in both name and value.
    /// </summary>
    public const string IDS_E_Knx1BitBaosNotSet = "IDS_P_Knx1BitBaosNotSet";
    public const string IDS_E_Knx4BitBaosNotSet = "IDS_P_Knx4BitBaosNotSet";
    public const string IDS_E_Knx1ByteBaosNotSet = "IDS_P_Knx1ByteBaosNotSet";
    public const string IDS_E_Knx2ByteBaosNotSet = "IDS_P_Knx2ByteBaosNotSet";
    public const string IDS_E_KnxFunctionGroupNotSet = "IDS_E_KnxFunctionGroupNotSet";
    public const string IDS_E_KnxInputNotConfigured = "IDS_E_KnxInputNotConfigured";
    public const string IDS_E_KnxOutputNotConfigured = "IDS_E_KnxOutputNotConfigured";
    public const string IDS_E_LampFailureDetected = "IDS_E_LampFailureDetected";
    public const string IDS_E_LongPushNotSupported = "IDS_E_LongPushNotSupported";
    public const string IDS_E_LostConnection = "IDS_E_LostConnection";
    public const string IDS_E_NoCalibration = "IDS_E_NoCalibration";
    public const string IDS_E_NoDaylightSimulation = "IDS_E_NoDaylightSimulation";
    public const string IDS_E_NoRgbSequence = "IDS_E_NoRgbSequence";
    /// <summary>
    /// Four NoGearFor keys, for Red, Green, Blue and White. This is the same colour set as the
    /// IDS_V_Colour keys, but these are separate strings.
    /// </summary>
    public const string IDS_E_NoGearForRed = "IDS_E_NoGearForRed";
    public const string IDS_E_NoGearForGreen = "IDS_E_NoGearForGreen";
    public const string IDS_E_NoGearForBlue = "IDS_E_NoGearForBlue";
    public const string IDS_E_NoGearForWhite = "IDS_E_NoGearForWhite";
    public const string IDS_E_NoDeviceSelected = "IDS_E_NoDeviceSelected";
    /// <summary>
    /// NoLanPassword_1 and _2 are two separate keys. The digits are part of each name, not an
    /// index.
    /// </summary>
    public const string IDS_E_NoLanPassword_1 = "IDS_E_NoLanPassword_1";
    public const string IDS_E_NoLanPassword_2 = "IDS_E_NoLanPassword_2";
    public const string IDS_E_NoPowerSearch = "IDS_E_NoPowerSearch";
    public const string IDS_E_NoRegulationExist = "IDS_E_NoRegulationExist";
    public const string IDS_E_NoSceneFunction = "IDS_E_NoSceneFunction";
    public const string IDS_E_NoSceneDefined = "IDS_E_NoSceneDefined";
    public const string IDS_E_NoPresenceExist = "IDS_E_NoPresenceExist";
    public const string IDS_E_OutputConnectFirst = "IDS_E_OutputConnectFirst";
    /// <summary>
    /// Three Overflow keys: LightOn, LightOff and Twilight.
    /// </summary>
    public const string IDS_E_OverflowLightOn = "IDS_E_OverflowLightOn";
    public const string IDS_E_OverflowLightOff = "IDS_E_OverflowLightOff";
    public const string IDS_E_OverflowTwilight = "IDS_E_OverflowTwilight";
    public const string IDS_E_RegulationNotStarted = "IDS_E_RegulationNotStarted";
    public const string IDS_E_RegulationDialogNoUsable = "IDS_E_RegulationDialogNoUsable";
    public const string IDS_E_SensorNoAnswer = "IDS_E_SensorNoAnswer";
    public const string IDS_E_SensorNotConnected = "IDS_E_SensorNotConnected";
    public const string IDS_E_SensorIsVirtual = "IDS_E_SensorIsVirtual";
    public const string IDS_E_SensorNotExisting = "IDS_E_SensorNotExisting";
    public const string IDS_E_ShortPushNotSupported = "IDS_E_ShortPushNotSupported";
    /// <summary>
    /// Three ToMany keys: PreselectGears, PreselectInputs and Switches. They are spelled that way
    /// in both name and value.
    /// </summary>
    public const string IDS_E_ToManyPreselectGears = "IDS_E_ToManyPreselectGears";
    public const string IDS_E_ToManyPreselectInputs = "IDS_E_ToManyPreselectInputs";
    public const string IDS_E_ToManySwitches = "IDS_E_ToManySwitches";
    public const string IDS_E_ReduceSensorValue = "IDS_E_ReduceSensorValue";
    public const string IDS_E_UploadError = "IDS_E_UploadError";
    public const string IDS_E_VirtualDevices = "IDS_E_VirtualDevices";

    /// <summary>
    /// Start of the IDS_Q_ block: nine constants, every value equal to its name. Four of them begin
    /// with Delete and two end in FunctionDelete.
    /// </summary>
    public const string IDS_Q_ChangeFunction = "IDS_Q_ChangeFunction";
    public const string IDS_Q_DeleteLanConnection = "IDS_Q_DeleteLanConnection";
    public const string IDS_Q_FunctionDelete = "IDS_Q_FunctionDelete";
    public const string IDS_Q_WithRemoveFunctionDelete = "IDS_Q_WithRemoveFunctionDelete";
    public const string IDS_Q_GroupDelete = "IDS_Q_GroupDelete";
    public const string IDS_Q_DeleteCoupler = "IDS_Q_DeleteCoupler";
    public const string IDS_Q_DeleteCouplerOrInput = "IDS_Q_DeleteCouplerOrInput";
    public const string IDS_Q_DeleteLastIsSequence = "IDS_Q_DeleteLastIsSequence";
    public const string IDS_Q_DeleteVirtualDevices = "IDS_Q_DeleteVirtualDevices";

    /// <summary>
    /// Start of the IDS_L_ block: two hundred and ten constants, ending at
    /// IDS_L_ZoneSeparatorWizard, with IDS_L_Not set apart after it and more IDS_L_ keys in the
    /// final mixed block.
    /// </summary>
    public const string IDS_L_AdvancedFeatures = "IDS_L_AdvancedFeatures";
    public const string IDS_L_AfterUpdateLightOn = "IDS_L_AfterUpdateLightOn";
    public const string IDS_L_AfterUploadLightOn = "IDS_L_AfterUploadLightOn";
    public const string IDS_L_AllBallast = "IDS_L_AllBallast";
    public const string IDS_L_AllPorts = "IDS_L_AllPorts";
    public const string IDS_L_AllRegions = "IDS_L_AllRegions";
    /// <summary>
    /// Three AutoMakeRgb keys: Info, Result and Negativ. They relate by name to IDS_M_AutoMakeRgb
    /// but are separate strings.
    /// </summary>
    public const string IDS_L_AutoMakeRgbInfo = "IDS_L_AutoMakeRgbInfo";
    public const string IDS_L_AutoMakeRgbResult = "IDS_L_AutoMakeRgbResult";
    public const string IDS_L_AutoMakeRgbNegativ = "IDS_L_AutoMakeRgbNegativ";
    public const string IDS_L_BlinkSpeed = "IDS_L_BlinkSpeed";
    public const string IDS_L_BackgroundLight = "IDS_L_BackgroundLight";
    public const string IDS_L_BackgroundLightSelect = "IDS_L_BackgroundLightSelect";
    /// <summary>
    /// Four Ballast keys and, further on, four Coupler keys with Properties, Statistic and
    /// Addresses endings. IDS_L_BallastAddress is singular alongside the plural BallastAddresses.
    /// </summary>
    public const string IDS_L_BallastKonfiguration = "IDS_L_BallastKonfiguration";
    public const string IDS_L_BallastProperties = "IDS_L_BallastProperties";
    public const string IDS_L_BallastStatistic = "IDS_L_BallastStatistic";
    public const string IDS_L_BallastAddresses = "IDS_L_BallastAddresses";
    public const string IDS_L_BallastAddress = "IDS_L_BallastAddress";
    public const string IDS_L_BroadcastPorts = "IDS_L_BroadcastPorts";
    public const string IDS_L_Buttoncoupler = "IDS_L_Buttoncoupler";
    public const string IDS_L_ColorDeviceTypeSetUp = "IDS_L_ColorDeviceTypeSetUp";
    public const string IDS_L_ColourSequences = "IDS_L_ColourSequences";
    public const string IDS_L_ChangeAppOrder = "IDS_L_ChangeAppOrder";
    /// <summary>
    /// ChangeGuid and ChangeGuidQuery, then ChangeToButton and ChangeToSwitch.
    /// </summary>
    public const string IDS_L_ChangeGuid = "IDS_L_ChangeGuid";
    public const string IDS_L_ChangeGuidQuery = "IDS_L_ChangeGuidQuery";
    public const string IDS_L_ChangeToButton = "IDS_L_ChangeToButton";
    public const string IDS_L_ChangeToSwitch = "IDS_L_ChangeToSwitch";
    /// <summary>
    /// Check keys: Check, CheckConfiguration, CheckDevices, CheckLampFailure, CheckMulticast and
    /// CheckState, each a separate literal.
    /// </summary>
    public const string IDS_L_Check = "IDS_L_Check";
    public const string IDS_L_CheckConfiguration = "IDS_L_CheckConfiguration";
    public const string IDS_L_CheckDevices = "IDS_L_CheckDevices";
    public const string IDS_L_CheckLampFailure = "IDS_L_CheckLampFailure";
    public const string IDS_L_CheckMulticast = "IDS_L_CheckCheckMulticast";
    public const string IDS_L_CheckState = "IDS_L_CheckState";
    public const string IDS_L_ConfigurationMemory = "IDS_L_ConfigurationMemory";
    public const string IDS_L_ConnectionMake = "IDS_L_ConnectionMake";
    public const string IDS_L_ControlsInZones = "IDS_L_ControlsInZones";
    public const string IDS_L_Coupler = "IDS_L_Coupler";
    public const string IDS_L_CouplerProperties = "IDS_L_CouplerProperties";
    public const string IDS_L_CouplerStatistic = "IDS_L_CouplerStatistic";
    public const string IDS_L_CouplerAddresses = "IDS_L_CouplerAddresses";
    public const string IDS_L_DaylightSimulation = "IDS_L_DaylightSimulation";
    /// <summary>
    /// DaliCurrent and DaliCurrentToHigh, then eight Device keys. DeviceNotReachable and
    /// DeviceMissing are separate from IDS_L_Missing further on.
    /// </summary>
    public const string IDS_L_DaliCurrent = "IDS_L_DaliCurrent";
    public const string IDS_L_DaliCurrentToHigh = "IDS_L_DaliCurrentToHigh";
    public const string IDS_L_Device = "IDS_L_Device";
    public const string IDS_L_DeviceNotReachable = "IDS_L_DeviceNotReachable";
    public const string IDS_L_DeviceMissing = "IDS_L_DeviceMissing";
    public const string IDS_L_DeviceName = "IDS_L_DeviceName";
    public const string IDS_L_DeviceClass = "IDS_L_DeviceClass";
    public const string IDS_L_DeviceToAction = "IDS_L_DeviceToAction";
    public const string IDS_L_DeviceToLocate = "IDS_L_DeviceToLocate";
    public const string IDS_L_DiscardChanges = "IDS_L_DiscardChanges";
    public const string IDS_L_EditColourSequences = "IDS_L_EditColourSequences";
    public const string IDS_L_EditDaylightSimulations = "IDS_L_EditDaylightSimulations";
    public const string IDS_L_Effect = "IDS_L_Effect";
    public const string IDS_L_EMail = "IDS_L_EMail";
    public const string IDS_L_EventListen = "IDS_L_EventListen";
    public const string IDS_L_ExternApplication = "IDS_L_ExternApplication";
    public const string IDS_L_ForUploadNoDaliVoltage = "IDS_L_ForUploadNoDaliVoltage";
    /// <summary>
    /// Seven Filter keys. The four FilterNot forms and FilterSingleInput differ only in their last
    /// words.
    /// </summary>
    public const string IDS_L_Filter = "IDS_L_Filter";
    public const string IDS_L_FilterZone = "IDS_L_FilterZone";
    public const string IDS_L_FilterNotRenamed = "IDS_L_FilterNotRenamed";
    public const string IDS_L_FilterNotGrouped = "IDS_L_FilterNotGrouped";
    public const string IDS_L_FilterNotMerged = "IDS_L_FilterNotMerged";
    public const string IDS_L_FilterSingleInput = "IDS_L_FilterSingleInput";
    public const string IDS_L_FilterDevice = "IDS_L_FilterDevice";
    public const string IDS_L_FlagDaylightSaving = "IDS_L_FlagDaylightSaving";
    public const string IDS_L_For = "IDS_L_For";
    public const string IDS_L_Function = "IDS_L_Function";
    public const string IDS_L_FunctionToGroup = "IDS_L_FunctionToGroup";
    public const string IDS_L_FunctionsAndZones = "IDS_L_FunctionsAndZones";
    public const string IDS_L_CombinedGead = "IDS_L_CombinedGead";
    public const string IDS_L_GlobalSetting = "IDS_L_GlobalSetting";
    public const string IDS_L_Group = "IDS_L_Group";
    /// <summary>
    /// LanIn and LanOut, then eight Input keys. The three InputSlider keys spell the tunable form
    /// out in full.
    /// </summary>
    public const string IDS_L_LanIn = "IDS_L_LanIn";
    public const string IDS_L_LanOut = "IDS_L_LanOut";
    public const string IDS_L_IncludeInTool = "IDS_L_IncludeInTool";
    public const string IDS_L_Input = "IDS_L_Input";
    public const string IDS_L_InputButton = "IDS_L_InputButton";
    public const string IDS_L_InputLight = "IDS_L_InputLight";
    public const string IDS_L_InputLeadingLevel = "IDS_L_InputLeadingLevel";
    public const string IDS_L_InputMovement = "IDS_L_InputMovement";
    public const string IDS_L_InputSliderLevel = "IDS_L_InputSliderLevel";
    public const string IDS_L_InputSliderRgb = "IDS_L_InputSliderRgb";
    public const string IDS_L_InputSliderTunableWhite = "IDS_L_InputSliderTunableWhite";
    public const string IDS_L_InternDaliPro = "IDS_L_InternDaliPro";
    /// <summary>
    /// KnxBaos and the Knx input and output keys, then four Lan keys.
    /// </summary>
    public const string IDS_L_KnxBaos = "IDS_L_KnxBaos";
    public const string IDS_L_KnxInputs = "IDS_L_KnxInputs";
    public const string IDS_L_KnxOutputs = "IDS_L_KnxOutputs";
    public const string IDS_L_Lan_App = "IDS_L_Lan_App";
    public const string IDS_L_Lan_Net = "IDS_L_Lan_Ne";
    public const string IDS_L_Lan_Inputs = "IDS_L_Lan_Inputs";
    public const string IDS_L_Lan_Outputs = "IDS_L_Lan_Outputs";
    public const string IDS_L_LeadingLevel = "IDS_L_LeadingLevel";
    public const string IDS_L_LightSensorInRegulation = "IDS_L_LightSensorInRegulation";
    /// <summary>
    /// LightOn and LightOff, LimitAstro, Location keys and two LocalizedGear keys. The On/Off pairs
    /// here are separate from the many On/Off keys under other letter codes.
    /// </summary>
    public const string IDS_L_LightOn = "IDS_L_LightOn";
    public const string IDS_L_LightOff = "IDS_L_LightOff";
    public const string IDS_L_LimitAstro = "IDS_L_LimitAstro";
    public const string IDS_L_Location = "IDS_L_Location";
    public const string IDS_L_LocalizedGearOn = "IDS_L_LocalizedGearOn";
    public const string IDS_L_LocalizedGearOff = "IDS_L_LocalizedGearOff";
    public const string IDS_L_LocationPreview = "IDS_L_LocationPreview";
    public const string IDS_L_Manufacture = "IDS_L_Manufacture";
    public const string IDS_L_MeasurementWithLightOff = "IDS_L_MeasurementWithLightOff";
    public const string IDS_L_MeasurementWithLightOn = "IDS_L_MeasurementWithLightOn";
    public const string IDS_L_Merge = "IDS_L_Merge";
    public const string IDS_L_Missing = "IDS_L_Missing";
    /// <summary>
    /// Monitor keys: the base and Button, Level and Movement forms. Motion and Mood follow as
    /// separate single-word keys.
    /// </summary>
    public const string IDS_L_Monitor = "IDS_L_Monitor";
    public const string IDS_L_MonitorButton = "IDS_L_MonitorButton";
    public const string IDS_L_MonitorLevel = "IDS_L_MonitorLevel";
    public const string IDS_L_MonitorMovement = "IDS_L_MonitorMovement";
    public const string IDS_L_Motion = "IDS_L_Motion";
    public const string IDS_L_Mood = "IDS_L_Mood";
    /// <summary>
    /// A run of No keys ending with NoZoneSeperator, which is spelled that way in name and value.
    /// </summary>
    public const string IDS_L_NoAnswerFromDevice = "IDS_L_NoAnswerFromDevice";
    public const string IDS_L_NoDeviceExisting = "IDS_L_NoDeviceExisting";
    public const string IDS_L_NoFileLoad = "IDS_L_NoFileLoad";
    public const string IDS_L_NoFunktionExisting = "IDS_L_NoFunctionExisting";
    public const string IDS_L_NoGear = "IDS_L_NoGear";
    public const string IDS_L_NoZoneExisting = "IDS_L_NoZoneExisting";
    public const string IDS_L_NoZoneSeperator = "IDS_L_NoZoneSeperator";
    /// <summary>
    /// Four NumberOf keys: Devices, Doors, GearTypes and Gear.
    /// </summary>
    public const string IDS_L_NumberOfDevices = "IDS_L_NumberOfDevices";
    public const string IDS_L_NumberOfDoors = "IDS_L_NumberOfDoors";
    public const string IDS_L_NumberOfGearTypes = "IDS_L_NumberOfGearTypes";
    public const string IDS_L_NumberOfGear = "IDS_L_NumberOfGear";
    public const string IDS_L_OffsetTime = "IDS_L_OffsetTime";
    public const string IDS_L_OriginalDevice = "IDS_L_OriginalDevice";
    public const string IDS_L_OtherLightOff = "IDS_L_OtherLightOff";
    public const string IDS_L_OtherLightOn = "IDS_L_OtherLightOn";
    public const string IDS_L_Output = "IDS_L_Output";
    public const string IDS_L_OverLan = "IDS_L_OverLan";
    public const string IDS_L_Overview = "IDS_L_Overview";
    public const string IDS_L_PartSyrovioGear = "IDS_L_PartSyrovioGear";
    public const string IDS_L_PC_Tool = "IDS_L_PC_Tool";
    public const string IDS_L_PirInFunction = "IDS_L_PirInFunction";
    /// <summary>
    /// Four Port keys lettered A to D with an underscore, matching the pattern of the IDS_P_ port
    /// series. Each is still a separate literal.
    /// </summary>
    public const string IDS_L_Port_A = "IDS_L_Port_A";
    public const string IDS_L_Port_B = "IDS_L_Port_B";
    public const string IDS_L_Port_C = "IDS_L_Port_C";
    public const string IDS_L_Port_D = "IDS_L_Port_D";
    public const string IDS_L_Preview = "IDS_L_Preview";
    public const string IDS_L_Project = "IDS_L_Project";
    public const string IDS_L_Problem = "IDS_L_Rroblem";
    public const string IDS_L_ProblemConfig = "IDS_L_ProblemConfig";
    public const string IDS_L_ProblemCoupler = "IDS_L_RroblemCoupler";
    public const string IDS_L_ProblemGear = "IDS_L_RroblemGear";
    /// <summary>
    /// ProjectFileMemory and Query, then sensor calibration and related keys.
    /// IDS_L_SensorCalibration is separate from IDS_V_SensorCalibration and
    /// IDS_Tt_SensorCalibration.
    /// </summary>
    public const string IDS_L_ProjectFileMemory = "IDS_L_ProjectFileMemory";
    public const string IDS_L_Query = "IDS_L_Query";
    public const string IDS_L_SensorCalibration = "IDS_L_SensorCalibration";
    public const string IDS_L_RelatedDevices = "IDS_L_RelatedDevices";
    public const string IDS_L_RepairFunction = "IDS_L_RepairFunction";
    /// <summary>
    /// Three Reset keys: GearParameter, GearAddress and Coupler. Three Result keys follow after
    /// ResourceUsing.
    /// </summary>
    public const string IDS_L_ResetGearParameter = "IDS_L_ResetGearParameter";
    public const string IDS_L_ResetGearAddress = "IDS_L_ResetGearAddress";
    public const string IDS_L_ResetCoupler = "IDS_L_ResetCoupler";
    public const string IDS_L_ResourceUsing = "IDS_L_ResourceUsing";
    public const string IDS_L_ResultLightOff = "IDS_L_ResultLightOff";
    public const string IDS_L_ResultLightOn = "IDS_L_ResultLightOn";
    public const string IDS_L_ResultSensorCalib = "IDS_L_ResultSensorCalib";
    public const string IDS_L_Rename = "IDS_L_Rename";
    public const string IDS_L_ReplaceDevice = "IDS_L_ReplaceDevice";
    /// <summary>
    /// Rgb, Rgbw and their Group forms; IDS_L_TwGroup further on completes the set with a different
    /// suffix style.
    /// </summary>
    public const string IDS_L_Rgb = "IDS_L_Rgb";
    public const string IDS_L_Rgbw = "IDS_L_Rgbw";
    public const string IDS_L_RgbGroup = "IDS_L_RgbGroup";
    public const string IDS_L_RgbwGroup = "IDS_L_RgbwGroup";
    /// <summary>
    /// Six Rtc keys: Event, Make, three Switch forms and Time. Switch2Date puts a digit inside the
    /// name, and it stays part of the literal.
    /// </summary>
    public const string IDS_L_RtcEvent = "IDS_L_RtcEvent";
    public const string IDS_L_RtcMake = "IDS_L_RtcMake";
    public const string IDS_L_RtcSwitch = "IDS_L_RtcSwitch";
    public const string IDS_L_RtcSwitch2Date = "IDS_L_RtcSwitch2Date";
    public const string IDS_L_RtcSwitchDate = "IDS_L_RtcSwitchDate";
    public const string IDS_L_RtcTime = "IDS_L_RtcTime";
    public const string IDS_L_Run = "IDS_L_Run";
    public const string IDS_L_SearchController = "IDS_L_SearchController";
    public const string IDS_L_SecondsUnits = "IDS_L_SecondsUnits";
    public const string IDS_L_SelectMasterGear = "IDS_L_SelectMasterGear";
    public const string IDS_L_Send_Receive = "IDS_L_Send_Receive";
    public const string IDS_L_SensorCoupler = "IDS_L_SensorCoupler";
    public const string IDS_L_SequencerEditor = "IDS_L_SequencerEditor";
    public const string IDS_L_SimulationNoLan = "IDS_L_SimulationNoLan";
    public const string IDS_L_SingleGear = "IDS_L_SingleGear";
    public const string IDS_L_ShowOnlyUsedDevices = "IDS_L_ShowOnlyUsedDevices";
    /// <summary>
    /// Speed and two Speed keys whose suffixes mix digits and letters. Nothing here gives those
    /// suffixes a numeric meaning.
    /// </summary>
    public const string IDS_L_Speed = "IDS_L_Speed";
    public const string IDS_L_Speed_1m1s = "IDS_L_Speed_1m1s";
    public const string IDS_L_Speed_10m1s = "IDS_L_Speed_10m1s";
    public const string IDS_L_StartTest = "IDS_L_StartTest";
    public const string IDS_L_StartWizard = "IDS_L_StartWizard";
    /// <summary>
    /// StateVariable and StateVariables differ by one letter and are separate keys, as are
    /// UserProfil and Userprofiles below.
    /// </summary>
    public const string IDS_L_StateVariable = "IDS_L_StateVariable";
    public const string IDS_L_StateVariables = "IDS_L_StateVariables";
    public const string IDS_L_Steps = "IDS_L_Steps";
    public const string IDS_L_Stop = "IDS_L_Stop";
    public const string IDS_L_StoreChangeData = "IDS_L_StoreChangeData";
    public const string IDS_L_SwitchDoor = "IDS_L_SwitchDoor";
    public const string IDS_L_SwitchPointOverview = "IDS_L_SwitchPointOverview";
    public const string IDS_L_SunFollow = "IDS_L_SunFollow";
    public const string IDS_L_TestMode = "IDS_L_TestMode";
    public const string IDS_L_TitleExtension = "IDS_L_TitleExtension";
    public const string IDS_L_Total = "IDS_L_Total";
    public const string IDS_L_TransmitConfiguration = "IDS_L_TransmitConfiguration";
    public const string IDS_L_TunableWhite = "IDS_L_TunableWhite";
    public const string IDS_L_TwGroup = "IDS_L_TwGroup";
    public const string IDS_L_Used = "IDS_L_Used";
    public const string IDS_L_UseLan = "IDS_L_UseLan";
    public const string IDS_L_UserProfil = "IDS_L_UserProfil";
    public const string IDS_L_Userprofiles = "IDS_L_Userprofiles";
    public const string IDS_L_UserProfilMake = "IDS_L_UserProfilMake";
    public const string IDS_L_UserProfilDeleteAll = "IDS_L_UserProfilDeleteAll";
    public const string IDS_L_Value = "IDS_L_Value";
    /// <summary>
    /// VariablePersistente and VariableVolatile, then Virtual and VirtualGear. IDS_L_VirtualGear is
    /// separate from IDS_M_VirtualGear, whose value differs.
    /// </summary>
    public const string IDS_L_VariablePersistente = "IDS_L_VariablePersistente";
    public const string IDS_L_VariableVolatile = "IDS_L_VariableVolatile";
    public const string IDS_L_Virtual = "IDS_L_Virtual";
    public const string IDS_L_VirtualGear = "IDS_L_VirtualGear";
    public const string IDS_L_WaitForLightMeasurement = "IDS_L_WaitForLightMeasurement";
    public const string IDS_L_WrongValue = "IDS_L_WrongValue";
    public const string IDS_L_Zone = "IDS_L_Zone";
    public const string IDS_L_ZoneSeparatorWizard = "IDS_L_ZoneSeparatorWizard";
  

    /// <summary>
    /// IDS_L_Not stands alone after the end of the IDS_L_ block, set apart by empty lines. Its
    /// value equals its name.
    /// </summary>
    public const string IDS_L_Not = "IDS_L_Not";

    /// <summary>
    /// Start of the IDS_LP_ block: eleven constants, every value equal to its name, ending at
    /// IDS_LP_Tree.
    /// </summary>
    public const string IDS_LP_ActionMapping = "IDS_LP_ActionMapping";
    public const string IDS_LP_DeviceCheck = "IDS_LP_DeviceCheck";
    public const string IDS_LP_DeviceSearch = "IDS_LP_DeviceSearch";
    public const string IDS_LP_LocalisationInput = "IDS_LP_LocalisationInput";
    public const string IDS_LP_LocalisationGear = "IDS_LP_LocalisationGear";
    public const string IDS_LP_LocalisationGearOptions = "IDS_LP_LocalisationGearOptions";
    public const string IDS_LP_Region = "IDS_LP_Region";
    public const string IDS_LP_ReportHtml = "IDS_LP_ReportHtml";
    public const string IDS_LP_Scenes = "IDS_LP_Scenes";
    public const string IDS_LP_Statistic = "IDS_LP_Statistic";
    public const string IDS_LP_Tree = "IDS_LP_Tree";
    /// <summary>
    /// Two IDS_Z_ keys, Only and And. They are the only members with that letter code.
    /// </summary>
    public const string IDS_Z_Only = "IDS_Z_Only";
    public const string IDS_Z_And = "IDS_Z_And";
    /// <summary>
    /// A final block mixing IDS_L_, IDS_P_, IDS_I_ and IDS_E_ keys, twenty-seven constants in all.
    /// Because these sit outside the matching blocks above, a search for every key with one letter
    /// code must cover the whole class, not just its block.
    /// </summary>
    public const string IDS_L_Cloud = "IDS_L_Cloud";
    public const string IDS_P_ValidGuid = "IDS_P_ValidGuid";
    public const string IDS_P_Resolution = "IDS_P_Resolution";
    /// <summary>
    /// Three IDS_I_ keys and three IDS_E_ keys about data transfer, download and stored
    /// configuration. They belong by prefix to the earlier I_ and E_ blocks but sit here.
    /// </summary>
    public const string IDS_I_ErrorDeviceSearch = "IDS_I_ErrorDeviceSearch";
    public const string IDS_I_StartDataTransfer = "IDS_I_StartDataTransfer";
    public const string IDS_I_DownloadFinishMerge = "IDS_I_DownloadFinishMerge";
    public const string IDS_I_NoStoredConfiguration = "IDS_I_NoStoredConfiguration";
    public const string IDS_E_DataTransfer = "IDS_E_DataTransfer";
    public const string IDS_E_DataGeneration = "IDS_E_DataGeneration";
    public const string IDS_E_ConfigErrorDownload = "IDS_E_ConfigErrorDownload";
    /// <summary>
    /// Two IDS_P_ information keys, then three Gtin keys under IDS_L_. IDS_L_GtinAndTitle and
    /// IDS_L_AllGtin are separate from IDS_P_Gtin and IDS_P_GtinText.
    /// </summary>
    public const string IDS_P_ContactInformation = "IDS_P_ContactInformation";
    public const string IDS_P_AdditionalInformation = "IDS_P_AdditionalInformation";
    public const string IDS_L_GtinAndTitle = "IDS_L_GtinAndTitle";
    public const string IDS_L_AllGtin = "IDS_L_AllGtin";
    public const string IDS_L_NoValidGtin = "IDS_L_NoValidGtin";
    /// <summary>
    /// NewName, ExistingSzene, ChangeName and LinkingToSzene. Szene is spelled that way in both
    /// name and value, so a search on Scene misses these.
    /// </summary>
    public const string IDS_L_NewName = "IDS_L_NewName";
    public const string IDS_L_ExistingSzene = "IDS_L_ExistingSzene";
    public const string IDS_L_ChangeName = "IDS_L_ChangeName";
    public const string IDS_L_LinkingToSzene = "IDS_L_LinkingToSzene";
    /// <summary>
    /// The last keys of the class cover project type, cloud login and update, project choice,
    /// remote access and cloud upload and download. Each value equals its name, and the block keeps
    /// no order by letter code.
    /// </summary>
    public const string IDS_L_SetDefaultProjectType = "IDS_L_SetDefaultProjectType";
    public const string IDS_L_CloudLogin = "IDS_L_CloudLogin";
    public const string IDS_L_CloudUpdate = "IDS_L_CloudUpdate";
    public const string IDS_L_ProjectAndSearch = "IDS_L_ProjectAndSearch";
    public const string IDS_L_OnlyProject = "IDS_L_OnlyProject";
    public const string IDS_L_RemoteAccessLogin = "IDS_L_RemoteAccessLogin";
    public const string IDS_L_UploadCloud = "IDS_L_UploadCloud";
    public const string IDS_L_OpenCloudDownload = "IDS_L_OpenCloudDownload";
  }
}
