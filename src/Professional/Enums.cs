/*
 * Declares the enums of the Professional namespace, which carry no logic. SendMode and Modes are
 * marked [Flags] and use bit values, while the other enums are plain sequences. CouplerEvent adds
 * explicit bands at 500 and from 1001 after its implicit run.
 */
using System;

namespace Professional
{
    //***************************************************************************************

    enum sensorReadError
    {
        /// <summary>
        /// sensorReadError and lightSwitchType have no access modifier, so they are internal to the
        /// assembly, unlike the public enums here; their first members, waitAndRetry and
        /// ButtonLightLevel, are 0 and the default.
        /// </summary>
        waitAndRetry,
        exitEventList
    };

    //***************************************************************************************

    enum lightSwitchType
    {
        ButtonLightLevel,
        CheckLightOnOff
    };

    //***************************************************************************************

    public enum CouplerEvent
    {
        /// <summary>
        /// None to Value count up implicitly from 0, so Value is 13; NotUsed jumps to 500 and Timer
        /// is 501.
        /// </summary>
        None,
        ShortPress,
        ShortPressUp,
        ShortPressDown,
        LongPress,
        LeftLongPress,
        RightLongPress,
        LongPressEnd,
        DoublePress,
        Off,
        On,
        LightLevel,
        Movement,
        Value,

        NotUsed = 500,
        Timer = 501,

        /// <summary>
        /// The LampFailure members run 1001 to 1010, and each Detected member plus 5 gives its
        /// Disappeared counterpart, e.g. PortA 1002 + 5 = 1007. The Any/Last pair follows the same
        /// offset: 1001 + 5 = 1006.
        /// </summary>
        LampFailureAnyDetected = 1001,
        LampFailurePortA_Detected = 1002,
        LampFailurePortB_Detected = 1003,
        LampFailurePortC_Detected = 1004,
        LampFailurePortD_Detected = 1005,
        LampFailureLast_Disappeared = 1006,
        LampFailurePortA_Disappeared = 1007,
        LampFailurePortB_Disappeared = 1008,
        LampFailurePortC_Disappeared = 1009,
        LampFailurePortD_Disappeared = 1010
    };

    //***************************************************************************************

    [Flags]
    public enum SendMode
    {
        /// <summary>
        /// These are bit values and 0x2 is not assigned. Members combine with |, e.g. Syrovio |
        /// Send2Group = 0x84.
        /// </summary>
        None = 0x0,

        Raw = 0x1,
        Syrovio = 0x4,
        SyrovioCmd = 0x8,
        DirectArcPowerCmd = 0x10,
        NoRetry = 0x20,

        Send2Address = 0x40,
        Send2Group = 0x80,

        ValueAdd = 0x100,
        ValueShift8 = 0x200,
        ValueAddSep = 0x400,

        /// <summary>
        /// Written as SendMode.CouplerEvent; in this namespace the bare name CouplerEvent denotes
        /// the enum type declared above.
        /// </summary>
        CouplerEvent = 0x800
    };

    //***************************************************************************************

    public enum PlugAndPlayType
    {
         None,
         ButtonSwitch,
         MotionDetector,
         LightSensor,
         ManualAnalogInput,
         Encoder,
         Buzzer
    }
    //***************************************************************************************

    public enum DataType
    {
        /// <summary>
        /// Members are implicit, so Action is 0 and None is 31; an unassigned DataType reads
        /// Action, and inserting a member renumbers all later ones.
        /// </summary>
        Action,
        ActionMapping,
        ActionMappings,
        Ballast,
        Ballasts,
        BrightnessSensor,
        Buzzer,
        Condition,
        Conditions,
        Config,
        Controller,
        Copy,          
        Couplers,
        EBusDaliGateway,
        Encoder,
        Functions,
        Group,
        Groups,
        JogDial,
        LanInputButton,
        LanInputButtons,
        LanInputs,
        LanOutputButton,
        LanOutputButtons,
        LanOutputs,    
        KnxDevice,
        KnxDevices,
        Logic,
        LogicEvent,
        LogicEvents,
        MultiSelect,
        None,
        Others,
        PirSensor,
        PushButton,
        Relay,
        Room,
        Rooms,
        Scene,
        SceneBallast,
        Slider,
        Switch,
        SystemEvent,
        SystemEvents,
        Timer,
        Timers,
        Units,
        UnitsTitle,
        Unknown
    }
    //***************************************************************************************

    [Flags]
    public enum Modes
    {
        /// <summary>
        /// As [Flags] bits, DisplayOpen | AllBallasts is 5, and ToString prints it as "DisplayOpen,
        /// AllBallasts".
        /// </summary>
        None = 0,
        DisplayOpen = 0x1,
        UsesRegulation = 0x2,
        AllBallasts = 0x4
    } 
    //***************************************************************************************

}
