/*
 * Defines the numeric event identifiers used in Bralatix event lists, the byte section types of
 * the container format, a byte type for binary blocks, and a callback that reports whether a
 * configuration capture succeeded. The two byte enums take their numbers from BralatixConst and
 * from the DALI configuration command constant, so their bytes follow those constants whenever the
 * constants change. BRALATIX_EventId is int-based and every member has an explicit, non-contiguous
 * number. Its two domain ids above 100000 would not fit a smaller underlying type.
 */
namespace Bralatix
{
    #region Delegats

    /// <summary>
    /// Callback that carries only a success flag for a configuration capture; the caller gets no
    /// data and no error detail through it.
    /// </summary>
    public delegate void ConfigurationCaptureResultEventHandler(bool ok);

    #endregion // Delegats

    #region Enum
    /// <summary>
    /// Each member is numbered explicitly, so adding or reordering members never shifts an existing
    /// id. Many numbers are left out, and casting such a number, for example (BRALATIX_EventId)16,
    /// gives a value that matches no member, for which Enum.IsDefined returns false.
    /// </summary>
    public enum BRALATIX_EventId
    {
        /// <summary>
        /// None is -1, not 0, so default(BRALATIX_EventId) is 0, which has no member. None has to be
        /// assigned explicitly.
        /// </summary>
        None = -1,
        /// <summary>
        /// The ids from Delay to EventListGetState run without a gap from 1 to 15, and each id is
        /// one above the previous one.
        /// </summary>
        Delay = 1,
        Jump = 2,
        Exit = 3,
        StartEventList = 4,
        StopEventList = 5,
        NoOperation = 6,
        ReStartEventList = 7,
        WaitUntilZero = 8,
        StartBySignal = 9,
        NotStartBySignal = 10,
        SetPriorityLow = 11,
        SetPriorityHigh = 12,
        Break = 13,
        GoOn = 14,
        EventListGetState = 15,

        /// <summary>
        /// The number 16 is skipped between EventListGetState and this member, so no event id has
        /// that number.
        /// </summary>
        DelayRandom = 17,
        DelayVariable = 18,
        DelayTrim = 19,

        PrepareGroupSend = 20,
        WaitForPorts = 21,
        Query = 22,

        /// <summary>
        /// The SendCommand and SendCoupler families use the same offsets from their first id: +1
        /// VariableHigh, +2 VariableLow, +3 Variable. For example, SendCouplerVariableLow is 27 + 2
        /// = 29.
        /// </summary>
        SendCommand = 23,
        SendCommandVariableHigh = 24,
        SendCommandVariableLow = 25,
        SendCommandVariable = 26,

        SendCoupler = 27,
        SendCouplerVariableHigh = 28,
        SendCouplerVariableLow = 29,
        SendCouplerVariable = 30,

        /// <summary>
        /// SendSyrovio and SendThreeByte have only a constant form and one variable form each, at
        /// consecutive numbers (31/32 and 33/34).
        /// </summary>
        SendSyrovio = 31,
        SendSyrovioVariable = 32,

        SendThreeByte = 33,
        SendThreeByteVariable = 34,

        SendCommandByVariableList = 35,

        ArcPowerByVariableList = 36,
        ArcPowerByVariableListByVariable = 37,

        /// <summary>
        /// The number 38 is unused, so ScaleLevel is not adjacent to the ArcPower ids.
        /// </summary>
        ScaleLevel = 39,

        /// <summary>
        /// The constant and variable arithmetic forms keep the order Add, Sub, Mul, Div and sit 5
        /// apart. For example, VariableAddCon is 41 and VariableAddVariable is 41 + 5 = 46.
        /// </summary>
        VariableSet = 40,
        VariableAddCon = 41,
        VariableSubCon = 42,
        VariableMulCon = 43,
        VariableDivCon = 44,

        VariableCopyVariable = 45,
        VariableAddVariable = 46,
        VariableSubVariable = 47,
        VariableMulVariable = 48,
        VariableDivVariable = 49,

        VariableByBallastParameter = 50,

        VariableBySignalEventRgb = 51,
        VariableBySignalSource = 52,

        /// <summary>
        /// The number 53 is skipped between VariableBySignalSource and this member.
        /// </summary>
        VariableByPowerOffLevel = 54,

        VariableCopySensorReply = 55,

        VariableBySignalEvent = 56,
        VariableByPowerOffLevelByVariable = 57,

        UpdateArcPower = 58,

        VariableBySignalEventRgbw = 59,

        /// <summary>
        /// Equality and inequality ids come in pairs with the variable operand first and the
        /// constant operand second, at 60/61 and 62/63.
        /// </summary>
        VariableEqualVariable = 60,
        VariableEqualCon = 61,
        VariableUnequalVariable = 62,
        VariableUnequalCon = 63,

        VariableGreaterVariable = 64,
        VariableGreaterEqualVariable = 65,
        VariableGreaterCon = 66,
        VariableGreaterEqualCon = 67,

        /// <summary>
        /// These put the constant on the left-hand side, as mirrors of VariableLessCon and
        /// VariableLessEqualCon. The ConLess pair at 74/75 mirrors the Greater constant forms in
        /// the same way.
        /// </summary>
        ConGreaterVariable = 68,
        ConGreaterEqualVariable = 69,

        VariableLessVariable = 70,
        VariableLessEqualVariable = 71,
        VariableLessCon = 72,
        VariableLessEqualCon = 73,

        ConLessVariable = 74,
        ConLessEqualVariable = 75,

        VariableAndVariable = 76,
        VariableAndCon = 77,

        /// <summary>
        /// The numbers 78 and 79 are unused before the high-byte and address ids start at 80.
        /// </summary>
        HighByteLevelAddress = 80,
        HighByteCommandAddress = 81,
        HighByteLevelGroup = 82,
        HighByteCommandGroup = 83,
        ExtractSubAddress = 84,
        DaliTo255Procent = 85,

        SetEventListToCouplerEvent = 86,

        FilterButtonEvent = 90,

        /// <summary>
        /// The LED ids are consecutive from 100 to 103.
        /// </summary>
        LedOn = 100,
        LedOff = 101,
        LedToggle = 102,
        LedSet = 103,

        /// <summary>
        /// The relay Number and Variable forms are paired as On 110/112 and Off 111/113, while the
        /// Toggle forms follow at 114/115 and the CopyState forms at 116/117, so the spacing
        /// between the two forms differs from pair to pair.
        /// </summary>
        RelayNumberOn = 110,
        RelayNumberOff = 111,
        RelayVariableOn = 112,
        RelayVariableOff = 113,
        RelayNumberToggle = 114,
        RelayVariableToggle = 115,
        RelayNumberCopyState = 116,
        RelayVariableCopyState = 117,
        RelayMaskToggle = 118,
        RelayMaskToggleVariable = 119,

        PirRelayWaitForActivation = 120,
        PirRelayOn = 121,
        PirRelayActivate = 122,
        PirRelayOff = 123,
        PirRelayHandleAfterButton = 124,
        PirRelayRestore = 125,

        TwilightRelay = 126,
        TwilightRelayEnable = 127,

        CheckIfRelayMaskOn = 130,

        Test = 140,

        ButtonValueTranslation = 141,

        /// <summary>
        /// This is a separate id from VariableByBallastParameter (50); the two numbers are not
        /// related by any offset.
        /// </summary>
        VariableByBallastParameter_BL = 144,

        CheckLightOnOff = 145,
        UpdateLastLevel = 146,
        RecallLastLevel = 147,

        CheckFadeTime = 148,
        CheckFadeRate = 149,

        /// <summary>
        /// The button ids run without a gap from 150 to 160.
        /// </summary>
        ButtonBroadcast = 150,
        ButtonByReference = 151,
        Button = 152,
        ButtonUp = 153,
        ButtonDown = 154,
        ButtonUpByReference = 155,
        ButtonDownByReference = 156,
        Encoder = 157,
        ButtonVariable = 158,
        CheckToggleState = 159,
        ButtonWithStateVariable = 160,

        RegulationByReferenceBallast = 170,
        RegulationOn = 171,
        RegulationOff = 172,
        RegulationAndLightOn = 173,
        RegulationUpdateSetPoint = 174,

        RestoreBallastList = 175,

        LightOff = 176,
        LightOffAndPirActivate = 177,

        PirLightOn = 180,
        PirForceLightOn = 181,
        PirRecallScene = 182,
        PirForceRecallScene = 183,
        PirActivate = 184,
        PirLightOff = 185,
        PirOn = 186,
        PirOff = 187,
        PirWaitForActivation = 188,
        PirStart = 189,

        TraceNumber = 200,
        TraceVariable = 201,

        /// <summary>
        /// The UDP ids use 230–231 and 235–248, with 232–234 unused.
        /// </summary>
        UdpMessage = 230,
        UdpMessageVariable = 231,

        UdpAddIpAddress = 235,
        UdpSendAddIpAddress = 236,
        UdpSendAddIpAddressUpdate = 237,
        UdpSendUpdate = 238,
        UdpSendAlternation = 239,
        UdpSendEvent = 240,
        UdpSendEventVariable = 241,
        UdpSendValue = 242,
        UdpSendValueVariable = 243,
        UdpSendFeedback = 244,
        UdpSendFeedbackVariable = 245,
        UdpSendFeedbackLightControlList = 246,
        UdpSendValueLightControlList = 247,
        UdpSendFeedbackRelay = 248,

        StoreActualLevelAsScene = 250,
        RecallScene = 251,
        RecallSceneVariable = 252,
        ButtonScene = 253,
        EncoderScene = 254,

        /// <summary>
        /// This group uses 280, 281 and 285; the numbers 282–284 are unused.
        /// </summary>
        BallanceBallastList = 280,
        WaitUntilBallanceListSend = 281,
        ButtonBallance = 285,

        DisableBallastList = 290,
        StartBallastListEventListe = 291,

        QueryBallastList = 295,

        RegulationCalculateSetPoint = 300,
        RegulationClearSetPoint = 301,
        RegulationTest = 302,

        Pir2LightOn = 320,
        Pir2RecallScene = 321,
        Pir2LightOnStep = 322,
        Pir2RecallSceneStep = 323,
        Pir2LightOff = 324,
        Pir2ScaleLevelStep = 325,
        Pir2LightOnVariable = 326,
        Pir2LightOnStepVariable = 327,

        EnableRelayEnergySaver = 350,
        WaitUntilRelaisOn = 351,

        // 08.08.2011 für Mired
        Mired = 370,
        /// <summary>
        /// MiredVariable is the next number after Mired, following the constant-then-variable
        /// pattern used elsewhere.
        /// </summary>
        MiredVariable = 371,

        // 24.04.2012 MiredMix
        MiredMixSetMiredLevel = 380,
        MiredMixSetLevel = 381,
        MiredMixSetMired = 382,
        MiredMixButton = 390,

        // 03.04.2012 Setzen von Properties in eine Selektierten Ballastliste
        SetPropertyValue = 400,
        /// <summary>
        /// The constant form is 400 and the variable form is 401; GetProperty continues the block
        /// at 402.
        /// </summary>
        SetPropertyVariable = 401,

        // 28.09.2012
        GetProperty = 402,

        // Modifiziere Event List
        SetHandleEventList = 403,
        CopyHandleEventList = 404,

        SetStateVariableAddress = 405,

        // Light point failure threshold
        ClearStoredFailure = 407,
        CheckForLampFailureOnPort = 408,

        // Error LED operation mode
        EnableErrorLed = 409,

        // Random value generator
        Random = 410,

        // Zeit Basierte Kommands
        WaitForClock = 450,
        /// <summary>
        /// The clock ids are consecutive from 450 to 455 and then jump to 460/461 for the range
        /// checks.
        /// </summary>
        CheckClockSwitchState = 451,
        WaitForClockSwitchState = 452,
        CheckClockMinuteSwitchState = 453,
        WaitForClockMinuteSwitchState = 454,
        WaitForClockAstro = 455,
        CheckClockRangeSwitchState = 460,
        WaitForClockRangeSwitchState = 461,

        // Repair Device Configuration
        RepairDeviceConfiguration = 470,

        // Command to Set Bits in Variables
        VariableSetBitsCon = 500,
        /// <summary>
        /// The bit operations put the constant form on even numbers and the variable form on odd
        /// numbers: set 500/501 and clear 502/503. The number 504 is unused and the check is at
        /// 505.
        /// </summary>
        VariableSetBitsVariable = 501,

        VariableClearBitsCon = 502,
        VariableClearBitsVariable = 503,

        VariableCheckBits = 505,

        // Steuerung einer LightControlListe
        LightControlListSetLevel = 600,
        /// <summary>
        /// Level, mired, RGB and RGBW setters each start a new base of tens (600, 610, 620). The
        /// number 622 is unused before the RGBW ids.
        /// </summary>
        LightControlListSetLevelVariable = 601,
        LightControlListSetReduction = 602,

        LightControlListGetMaxLevel = 605,

        LightControlListSetMired = 610,
        LightControlListSetMiredVariable = 611,

        LightControlListSetLevelMired = 612,

        LightControlListSetRgb = 620,
        LightControlListSetRgbVariable = 621,

        LightControlListSetRgbwVariable = 623,
        LightControlListSetRgbwPart = 624,

        LightControlListRestore = 650,

        // Steuerung einer LightControlListe durch Pir
        LightControlListPirOn = 660,
        LightControlListPirOff = 661,

        LightControlListPirActivate = 662,

        LightControlListPirLightOn = 663,
        LightControlListPirAfterLightOn = 666,

        LightControlListPirLightOff = 668,
        LightControlListPirLightStep = 669,

        LightControlListPirSetFlagDisable = 670,
        LightControlListPirSetFlagLock = 671,

        // RGBW-Effekt
        LightControlListEffectStart = 680,
        /// <summary>
        /// The effect ids are not contiguous; 682, 688, 691, 692 and 694 have no member.
        /// </summary>
        LightControlListEffectStop = 681,
        LightControlListEffectChangeMiredDay = 683,
        LightControlListEffectChangeMiredDayConst = 684,
        LightControlListEffectChangeRgb = 685,
        LightControlListEffectChangeRgbTable = 686,
        LightControlListEffectChangeRgbTableConst = 687,
        LightControlListEffectIsStateChanged = 689,
        LightControlListEffectLightBlinking = 690,

        LightControlListEffectFadeConst = 693,
        LightControlListEffectNextMood = 695,
        LightControlListEffectSelectMood = 696,

        // Steuerung einer LightControlListe
        LightControlListLightOn = 700,
        LightControlListLightOff = 701,

        LightControlListSetLastLevel = 702,
        LightControlListRecallLastScene = 703,

        LightControlListButtonShortLevel = 710,
        LightControlListButtonLongLevel = 711,
        LightControlListButtonDoubleLevel = 712,

        DaliSendFeedbackLightControlList = 718,

        LightControlListButtonShortMired = 720,
        LightControlListButtonLongMired = 721,

        LightControlListButtonShortColour = 730,
        LightControlListButtonLongRgb = 731,
        LightControlListButtonLongRgbCircle = 732,

        LightControlListButtonShortPir = 735,
        LightControlListButtonShortEffect = 736,

        LightControlListLevelProcent = 740,
        LightControlListLevelProcentArray = 741,
        LightControlListLevelProcentArrayTimeOut = 742,

        LightControlListLevelProcent100 = 743,

        // BallastListen aktualisieren
        LightListUpdateLinkList = 750,

        /// <summary>
        /// The number 757 is unused between BallastSimple and BallastListTw.
        /// </summary>
        LightListUpdateBallastList = 755,
        LightListUpdateBallastSimple = 756,
        LightListUpdateBallastListTw = 758,

        LightListUpdateMiredMix = 760,

        // Read RGB Lightpoints
        LightListUpdateBallastListRgb = 763,

        // Read RGBW Lightpoints
        LightListUpdateBallastListRgbw = 764,

        // Read RGB MIX Lightpoints
        LightListUpdateRgbMix = 765,

        // Read RGBW MIX Lightpoints
        LightListUpdateRgbwMix = 766,

        // Synchronisation Slave Verbindungen
        LightControlListSynchronisingSlaveLight = 770,

        // Steuerung einer LightControlListe MIndestlicht
        LightControlListTwilight = 775,

        // Steuerung einer LightControlListe Regulierung
        LightControlListRegulation = 780,
        /// <summary>
        /// The regulation ids run without a gap from 780 to 788.
        /// </summary>
        LightControlListRegulationChangeState = 781,
        LightControlListRegulationStart = 782,
        LightControlListRegulationChangeScale = 783,
        LightControlListRegulationSetParameter = 784,
        LightControlListRegulationStartCalibration = 785,
        LightControlListRegulationStopCalibration = 786,
        LightControlListRegulationCalculateSetPoint = 787,
        LightControlListRegulationSynchronize = 788,

        // Prüfung der Lichtanforderung
        CheckLightListOnOff = 790,

        // Ermittele den aktuellen Helligkeitswert (level) einer LightControlList
        LightControlListGetLevel = 791,

        // Check ob Licht an und skaliert 100%
        CheckLightListOnAndNotScaled = 792,

        // Check Licht on
        CheckLightListOn = 793,

        // Check Expected Change done for Light Control List
        LightControlListCheckExpectedChange = 795,

        // Automatische Konfiguration einer LightControlListe
        AutoCouplerConfig = 800,

        // Prüfung des Ballast
        CheckBallast = 805,

        // Valuableabfrage
        ValuableDataQuery = 820,

        // Answer an Feund Dali Event
        ValuableDataSendAnswerUdp = 821,

        /// <summary>
        /// The KNX ids leave out 907, 910, 911, 915, 917 and 919.
        /// </summary>
        KnxBaosSendValue = 902,

        KnxBaosSendVariable = 903,

        KnxBaosSendTrigger = 904,

        KnxTranslateDimmEvent = 905,

        KnxCopySensorValues = 906,

        KnxBaosClose = 908,
        KnxBaosConnect = 909,

        LightListUpdateKnxBaosLight = 912,

        KnxBaosSendFeedbackLightControlList = 913,

        KnxSendFeedbackRelay = 914,

        KnxBaosSendValueLightControlList = 916,

        KnxBaosQueryValue = 918,

        LightListUpdateMonitorLight = 920,

        // Synchronisation Leading Light
        LightControlListSeparatorSynchronize = 940,
        /// <summary>
        /// The separator ids start at 940. The number 930 belongs to LightListUpdateLeadingLevel,
        /// which is declared further down.
        /// </summary>
        LightControlListSeparatorStop = 941,

        LightControlListSunFollow = 950,
        LightControlListSunFollowStart = 951,
        LightControlListSunFollowStop = 952,

        LightControlListSetLightVariable = 960,
        LightControlListSetLightVariableAndUpdate = 961,

        /// <summary>
        /// This member is declared after the 960 ids but numbered 930. Its position in the list
        /// does not affect its value, and Enum.GetValues returns members in unsigned-value order,
        /// so it comes before 940 there and None (-1) comes last.
        /// </summary>
        LightListUpdateLeadingLevel = 930,

        // Swarm:Update 
        LightControlListSwarmUpdate = 970,

        // Swarm Ex:Update
        LightControlListSwarmExUpdate = 971,

        // Analyze Command from Extern
        LightControlAnalyseExternCommand = 980,

        // Cloud Send State
        CloudSendLightControlListState = 1200,

        // Cloud Set State
        CloudSetLightControlListState = 1201,

        // Cloud Set Scene value
        CloudSetLightControlListSceneValue = 1202,

        // Cloud Set State Regulation Active
        CloudSetLightControlListStateActive = 1205,

        // Calculate Level from two StateVariable 
        CalculateStateVariable = 1210,

        // Shift SenserValue Left
        ShiftSensorValueLeft = 1215,

        // Trigger Linux Action (reboot update)
        TriggerLinuxAction = 1220,

        // Inhalt von Variablen in den Eeprom vom DC schreiben
        SetPersistentVariableStart = 1230,

        // Domainbefehle
        SetEventListId = 100001,

        // 27.04.2012 gesetzt um Komparte auf ListNr eine Endlesskommando zu erzeugen
        ReStartEventListNr = 100002,
    }
    /// <summary>
    /// Section type byte of the container sections, the same numbers as BralatixConst.HeaderType_*.
    /// </summary>
    public enum BralatixType : byte
    {
        /// <summary>
        /// Each member is a compile-time copy of a BralatixConst header type, so a byte read from a
        /// section header can be cast to this enum and compared directly.
        /// </summary>
        EventUdp = BralatixConst.HeaderType_UdpMessage,
        UdpXmlDescription = BralatixConst.HeaderType_UdpXmlDescription,
        UdpReceive = BralatixConst.HeaderType_UdpReceive,
        UdpSend = BralatixConst.HeaderType_UdpSend,
        KnxReceive = BralatixConst.HeaderType_KnxReceive,
        ConstDataContainer = BralatixConst.HeaderType_ConstData,
        UdpXmlUnitDescription = BralatixConst.HeaderType_UdpXmlGearDescription,
        /// <summary>
        /// The member name is kept as written; the value is the light-control-list header constant.
        /// </summary>
        LightControllListCotainer = BralatixConst.HeaderType_LightControlList,
    }

    /// <summary>
    /// First byte of a binary block: the GUID section type, and the configuration command that
    /// writes one persistent variable.
    /// </summary>
    public enum TypeBinarGroup : byte
    {
        /// <summary>
        /// The GUID section uses the same header byte as BralatixConst.HeaderType_Guid.
        /// </summary>
        Guid = BralatixConst.HeaderType_Guid,
        /// <summary>
        /// The value is tied to the configuration command's PersistentVariable constant, so a block
        /// written with that command byte is recognised by this member.
        /// </summary>
        PersistentValue = DaliCommunication.TypeConfigurationCommand.PersistentVariable,
    }
    #endregion // Enum
}
