/*
 * Declares the Bralatix enums, which hold no logic and only give names to integer codes.
 * BRALATIX_Type is a short sequence whose values are mostly implicit. BRALATIX_ID gives every
 * member an explicit number and sorts members into numeric bands: commands from 10 to 1210; comma,
 * bracket, event-list, label, operator and template markers from 1220 to 1490; values from 2000 to
 * 3999; variables from 4000; a template command band from 5000; and a compiler member at 6000.
 * BRALATIX_State and BRALATIX_Mode use power-of-two values that combine with |, while the
 * consecutive numbers of BRALATIX_ValueAction do not.
 */
using System;
using VirtualWiring;

namespace Bralatix
{
    #region BRALATIX_Type

    /// <summary>
    /// Members without an initializer count on by one from the member before: None is 0, Unknown 1,
    /// Keyword 2 and Variable 3, and the explicit Comment = 5 leaves 4 without a name.
    /// </summary>
    public enum BRALATIX_Type
    {
        None,
        Unknown,
        Keyword,
        Variable,
        Comment = 5,
        /// <summary>
        /// Value follows Comment and so is 6, and the rest run on to Compiler at 14; inserting a
        /// member anywhere after Comment shifts every later value by one, which changes any number
        /// already stored or compared.
        /// </summary>
        Value,
        ValueDali,
        String,
        Label,
        Operator,
        TemplateParameter,
        TemplateVariable,
        Template,
        Compiler
    }

    #endregion

    #region BRALATIX_ID

    /// <summary>
    /// Every member has an explicit value, and the values rise strictly down the list, mostly in
    /// steps of 5 or 10. This leaves free numbers such as 760 between Cmd_ReadBallastParameter and
    /// Cmd_ReadPowerOffLevel. C# accepts two members with the same value, so a new member needs a
    /// number not yet taken.
    /// </summary>
    public enum BRALATIX_ID
    {
        /// <summary>
        /// None is 0, so an BRALATIX_ID that was never assigned reads None.
        /// </summary>
        None = 0,
        Cmd_ArcPower = 10,
        Cmd_AutoCouplerConfig = 15,
        Cmd_BallanceBallastList = 20,
        Cmd_BitsCheck = 25,
        Cmd_BitsClear = 30,
        Cmd_BitsSet = 40,
        Cmd_Break = 50,
        Cmd_ButtonBallance = 60,
        Cmd_ButtonBroadcast = 70,
        Cmd_Button = 80,
        Cmd_ButtonByReference = 90,
        Cmd_ButtonDown = 100,
        Cmd_ButtonDownByReference = 110,
        Cmd_ButtonScene = 120,
        Cmd_ButtonUp = 130,
        Cmd_ButtonUpByReference = 140,
        Cmd_ButtonValueTranslation = 145,
        Cmd_ButtonVariable = 150,
        Cmd_ButtonWithStateVariable = 155,
        Cmd_CalculateStateVariable = 157,
        Cmd_CheckBallast = 160,
        Cmd_CheckClockMinuteSwitchState = 163,
        Cmd_CheckClockRangeSwitchState = 165,
        Cmd_CheckClockSwitchState = 168,
        Cmd_CheckFadeRate = 170,
        Cmd_CheckFadeTime = 175,
        Cmd_CheckForLampFailureOnPort = 180,
        Cmd_CheckIfRelayMaskOn = 181,
        Cmd_CheckLightListOnAndNotScaled = 183,
        Cmd_CheckLightListOn = 185,
        Cmd_CheckLightListOnOff = 187,
        Cmd_CheckLightOnOff = 190,
        Cmd_CheckToggleState = 192,
        Cmd_ClearStoredFailure = 195,
        Cmd_CloudSendLightControlListState = 197,
        Cmd_CloudSetLightControlListState = 200,
        Cmd_CloudSetLightControlListStateActive = 202,
        Cmd_CloudSetLightControlListSceneValue = 205,
        Cmd_CopyHandleEventList = 207,
        /// <summary>
        /// Placed by its value 208 between two Cmd_Copy members, so the list is ordered by number
        /// rather than strictly by name; look a member up by name, not by where it would sort.
        /// </summary>
        Cmd_DaliSendFeedbackLightControlList = 208,
        Cmd_CopySensorReply = 210,
        Cmd_DaliTo255Procent = 215,
        Cmd_Delay = 220,
        Cmd_DelayRandom = 225,
        Cmd_DelayVariable = 230,
        Cmd_DisableBallastList = 240,
        Cmd_Else = 250,
        Cmd_EnableErrorLed = 255,
        Cmd_EnableRelayEnergySaver = 260,
        Cmd_Encoder = 270,
        Cmd_EncoderScene = 280,
        Cmd_EndIf = 290,
        Cmd_EndList = 300,
        Cmd_EndTemplate = 305,
        Cmd_EventList = 310,
        Cmd_EventListGetState = 315,
        Cmd_Exit = 320,
        Cmd_ExtractSubAddress = 325,
        Cmd_FilterButtonEvent = 330,
        Cmd_GetProperty = 333,
        Cmd_GoOn = 335,
        /// <summary>
        /// The Cmd_HighByte members run Level Address 338, Level Group 340, Command Address 343,
        /// Command Group 345. BRALATIX_ValueAction orders the same four as Level Address 1, Command
        /// Address 2, Level Group 3, Command Group 4, so neither value can be computed from the
        /// other; map between them by name.
        /// </summary>
        Cmd_HighByteLevelAddress = 338,
        Cmd_HighByteLevelGroup = 340,
        Cmd_HighByteCommandAddress = 343,
        Cmd_HighByteCommandGroup = 345,
        Cmd_If = 348,
        Cmd_Jump = 350,
        Cmd_KnxBaosSendFeedbackLightControlList = 352,
        Cmd_KnxBaosQueryValue = 354,
        Cmd_KnxSendFeedbackRelay = 355,
        Cmd_KnxBaosSendValueLightControlList = 357,
        Cmd_KnxTapkoSendFeedbackLightControlList = 358,
        Cmd_KnxBaosClose = 359,
        Cmd_KnxBaosConnect = 360,
        Cmd_KnxBaosSend = 363,
        Cmd_KnxBaosSendTrigger = 365,
        Cmd_KnxTranslateDimmEvent = 368,
        Cmd_KnxCopySensorValues = 370,
        Cmd_Label = 374,
        Cmd_LedOff = 376,
        Cmd_LedOn = 378,
        Cmd_LedSet = 380,
        Cmd_LedToggle = 382,
        Cmd_LightControlAnalyseExternCommand = 384,
        Cmd_LightControlListButtonDoubleLevel = 386,
        Cmd_LightControlListButtonLongLevel = 390,
        Cmd_LightControlListButtonShortLevel = 391,
        Cmd_LightControlListButtonLongMired = 395,
        Cmd_LightControlListButtonShortMired = 397,
        Cmd_LightControlListButtonShortEffect = 400,
        Cmd_LightControlListButtonShortPir = 402,
        Cmd_LightControlListButtonShortColour = 405,
        Cmd_LightControlListButtonLongRgb = 408,
        Cmd_LightControlListButtonLongRgbCircle = 410,
        Cmd_LightControlListCheckExpectedChange = 412,
        Cmd_LightControlListEffectChangeMiredDay = 415,
        Cmd_LightControlListEffectChangeRgb = 420,
        Cmd_LightControlListEffectChangeRgbTable = 425,
        Cmd_LightControlListEffectFade = 427,
        Cmd_LightControlListEffectIsStateChanged = 430,
        Cmd_LightControlListEffectLightBlinking = 435,
        Cmd_LightControlListEffectNextMood = 440,
        Cmd_LightControlListEffectSelectMood = 443,
        Cmd_LightControlListEffectStart = 445,
        Cmd_LightControlListEffectStop = 450,
        Cmd_LightControlListGetLevel = 452,
        Cmd_LightControlListGetMaxLevel = 453,
        Cmd_LightControlListLevelProcent = 455,
        Cmd_LightControlListLevelProcentArray = 460,
        Cmd_LightControlListLevelProcentArrayTimeOut = 465,
        Cmd_LightControlListLevelProcent100 = 467,
        Cmd_LightControlListLightOn = 470,
        Cmd_LightControlListLightOff = 475,
        Cmd_LightControlListPirAfterLightOn = 478,
        Cmd_LightControlListPirOn = 480,
        Cmd_LightControlListPirOff = 485,
        Cmd_LightControlListPirActivate = 490,
        Cmd_LightControlListPirLightOn = 495,
        Cmd_LightControlListPirLightOff = 500,
        Cmd_LightControlListPirLightStep = 505,
        Cmd_LightControlListPirSetFlagDisable = 510,
        Cmd_LightControlListPirSetFlagLock = 511,
        Cmd_LightControlListRecallLastScene = 513,
        Cmd_LightControlListRestore = 515,
        Cmd_LightControlListRegulation = 520,
        Cmd_LightControlListRegulationCalculateSetPoint = 523,
        Cmd_LightControlListRegulationChangeState = 525,
        Cmd_LightControlListRegulationSetParameter = 527,
        Cmd_LightControlListRegulationStart = 530,
        Cmd_LightControlListRegulationStartCalibration = 532,
        Cmd_LightControlListRegulationStopCalibration = 534,
        Cmd_LightControlListRegulationChangeScale = 536,
        Cmd_LightControlListRegulationSynchronize = 537,
        Cmd_LightControlListSeparatorSynchronize = 538,
        Cmd_LightControlListSeparatorStop = 540,
        Cmd_LightControlListSetLastLevel = 543,
        Cmd_LightControlListSetLightVariable = 545,
        Cmd_LightControlListSetLightVariableAndUpdate = 547,
        Cmd_LightControlListSetLevel = 548,
        Cmd_LightControlListSetLevelMired = 550,
        Cmd_LightControlListSetMired = 553,
        Cmd_LightControlListSetReduction = 555,
        Cmd_LightControlListSetRgb = 558,
        Cmd_LightControlListSetRgbw = 559,
        Cmd_LightControlListSetRgbwPart = 560,
        Cmd_LightControlListSunFollow = 561,
        Cmd_LightControlListSunFollowStart = 562,
        Cmd_LightControlListSunFollowStop = 563,
        Cmd_LightControlListSwarmUpdate = 565,
        Cmd_LightControlListSwarmExUpdate = 567,
        Cmd_LightControlListTwilight = 570,
        Cmd_LightControlListSynchronisingSlaveLight = 573,
        Cmd_LightListUpdateLeadingLevel = 575,
        Cmd_LightListUpdateLinkList = 580,
        Cmd_LightListUpdateBallastList = 583,
        Cmd_LightListUpdateBallastListRgb = 584,
        Cmd_LightListUpdateBallastListRgbw = 586,
        Cmd_LightListUpdateBallastListTw = 587,
        Cmd_LightListUpdateBallastSimple = 588,
        Cmd_LightListUpdateMiredMix = 590,
        Cmd_LightListUpdateMonitorLight = 595,
        Cmd_LightListUpdateRgbMix = 600,
        Cmd_LightListUpdateRgbwMix = 601,
        Cmd_LightListUpdateKnxBaosLight = 607,
        Cmd_LightOff = 610,
        Cmd_LightOffAndPirActivate = 615,
        Cmd_Mired = 620,
        Cmd_MiredMixSetMiredLevel = 625,
        Cmd_MiredMixSetLevel = 630,
        Cmd_MiredMixSetMired = 635,
        Cmd_MiredMixButton = 640,
        Cmd_NoOperation = 645,
        Cmd_NotStartBySignal = 650,
        Cmd_QueryBallastList = 655,
        Cmd_PirActivate = 660,
        Cmd_PirForceLightOn = 665,
        Cmd_PirForceRecallScene = 670,
        Cmd_PirLightOff = 675,
        Cmd_PirLightOn = 680,
        Cmd_PirOff = 685,
        Cmd_PirOn = 690,
        Cmd_PirRecallScene = 695,
        /// <summary>
        /// Cmd_PirRelayWaitForActivation through Cmd_PirRelayRestore take the consecutive values
        /// 696 to 700, so between Cmd_PirRecallScene at 695 and Cmd_PirRelayHandleAfterButton at
        /// 705 only 701 to 704 remain free.
        /// </summary>
        Cmd_PirRelayWaitForActivation = 696,
        Cmd_PirRelayOn = 697,
        Cmd_PirRelayActivate = 698,
        Cmd_PirRelayOff = 699,
        Cmd_PirRelayRestore = 700,
        Cmd_PirRelayHandleAfterButton = 705,
        Cmd_PirStart = 708,
        Cmd_PirWaitForActivation = 710,
        Cmd_Pir2LightOn = 712,
        Cmd_Pir2RecallScene = 715,
        Cmd_Pir2LightOnStep = 720,
        Cmd_Pir2RecallSceneStep = 725,
        Cmd_Pir2LightOff = 730,
        Cmd_Pir2ScaleLevelStep = 735,
        Cmd_PrepareGroupSend = 740,
        Cmd_Query = 745,
        Cmd_Random = 750,
        Cmd_ReadBallastParameter = 755,
        Cmd_ReadPowerOffLevel = 765,
        Cmd_ReadSignalEvent = 770,
        Cmd_ReadSignalEventRgb = 775,
        Cmd_ReadSignalEventRgbw = 778,
        Cmd_ReadSignalSource = 780,
        Cmd_RecallLastLevel = 785,
        Cmd_RecallScene = 790,
        Cmd_RecallSceneVariable = 795,
        Cmd_RegulationCalculateSetPoint = 800,
        Cmd_RegulationClearSetPoint = 810,
        Cmd_RegulationTest = 820,
        Cmd_RegulationByReferenceBallast = 830,
        Cmd_RegulationOn = 840,
        Cmd_RegulationOff = 850,
        Cmd_RegulationAndLightOn = 860,
        Cmd_RegulationUpdateSetPoint = 870,
        Cmd_RelayOn = 880,
        Cmd_RelayOff = 890,
        Cmd_RelayToggle = 900,
        Cmd_RelayToggleMask = 905,
        Cmd_RelayCopyState = 910,
        Cmd_RepairDeviceConfiguration = 915,
        Cmd_RestoreBallastList = 920,
        Cmd_ReStart = 930,
        Cmd_ReStartNr = 940,
        Cmd_ScaleLevel = 945,
        Cmd_ShiftSensorValueLeft = 947,
        Cmd_Send2Byte = 950,
        Cmd_Send3Byte = 960,
        Cmd_SendCoupler = 970,
        Cmd_SendSyrovio = 980,
        Cmd_SetEventListToCouplerEvent = 985,
        Cmd_SetEventListId = 990,
        Cmd_SetHandleEventList = 1000,
        Cmd_SetPersistentVariableStart = 1005,
        Cmd_SetPriorityLow = 1010,
        Cmd_SetPriorityHigh = 1020,
        Cmd_SetProperty = 1025,
        Cmd_SetStateVariableAddress = 1030,
        Cmd_SetVariableAddress = 1040,
        Cmd_Start = 1050,
        Cmd_StartBallastListEventListe = 1055,
        Cmd_StartBySignal = 1060,
        Cmd_Stop = 1065,
        Cmd_StoreActualLevelAsScene = 1070,
        Cmd_StoreDTR = 1075,
        Cmd_StoreDTR1 = 1080,
        Cmd_StoreDTR2 = 1085,
        Cmd_Test = 1090,
        Cmd_Trace = 1092,
        Cmd_TriggerLinuxAction = 1095,
        Cmd_TwilightRelay = 1097,
        Cmd_TwilightRelayEnable = 1098,
        Cmd_UdpAddIpAddress = 1100,
        Cmd_UdpMessage = 1105,
        Cmd_UdpSendAlternation = 1108,
        Cmd_UdpSendAddIpAddress = 1110,
        Cmd_UdpSendAddIpAddressUpdate = 1115,
        Cmd_UdpSendEvent = 1120,
        Cmd_UdpSendFeedback = 1125,
        Cmd_UdpSendFeedbackLightControlList = 1130,
        Cmd_UdpSendFeedbackRelay = 1131,
        Cmd_UdpSendUpdate = 1133,
        Cmd_UdpSendValueLightControlList = 1135,
        Cmd_UdpSendValue = 1145,
        Cmd_UpdateArcPower = 1150,
        Cmd_UpdateLastLevel = 1155,
        Cmd_ValuableDataSendAnswerUdp = 1157,
        Cmd_ValuableDataQuery = 1160,
        Cmd_WaitForClockMinuteSwitchState = 1165,
        Cmd_WaitForClockRangeSwitchState = 1168,
        Cmd_WaitForClockSwitchState = 1170,
        Cmd_WaitForClock = 1175,
        Cmd_WaitForClockAstro = 1180,
        Cmd_WaitUntilBallanceListSend = 1185,
        Cmd_WaitUntilRelaisOn = 1190,
        Cmd_WaitUntilZero = 1200,
        Cmd_WaitForPorts = 1210,
        Comma = 1220,
        Comment = 1230,
        Bracket_Close = 1240,
        Bracket_Open = 1250,
        /// <summary>
        /// Each EventList_ member is distinct from the Cmd_ member of similar name: EventList_Break
        /// is 1255 while Cmd_Break is 50, and EventList_Start is 1280 while Cmd_Start is 1050.
        /// </summary>
        EventList_Break = 1255,
        EventList_GoOn = 1260,
        EventList_Name = 1265,
        EventList_ReStart = 1270,
        EventList_Start = 1280,
        EventList_Stop = 1290,
        EventList_Wait = 1300,
        Jump_Label = 1310,
        /// <summary>
        /// The operators take 1320 to 1420 in alphabetical order of their names, 10 apart except
        /// Operator_And, which sits at 1325 between Add and Assign.
        /// </summary>
        Operator_Add = 1320,
        Operator_And = 1325,
        Operator_Assign = 1330,
        Operator_Div = 1340,
        Operator_Equal = 1350,
        Operator_Greater = 1360,
        Operator_GreaterEqual = 1370,
        Operator_Less = 1380,
        Operator_LessEqual = 1390,
        Operator_Mult = 1400,
        Operator_Sub = 1410,
        Operator_Unequal = 1420,
        /// <summary>
        /// The Template_Parameter and Template_Variable groups each run plain, Array, ArrayPtr in
        /// steps of 10, so each ArrayPtr is its plain member plus 20, e.g. 1430 + 20 = 1450;
        /// Template_Name at 1460 sits between the two groups.
        /// </summary>
        Template_Parameter = 1430,
        Template_ParameterArray = 1440,
        Template_ParameterArrayPtr = 1450,
        Template_Name = 1460,
        Template_Variable = 1470,
        Template_VariableArray = 1480,
        Template_VariableArrayPtr = 1490,
        /// <summary>
        /// This Unknown is 1500, not the 1 of BRALATIX_Type.Unknown. The two enums share names but not
        /// numbers, just as Comment is 1230 here and 5 there.
        /// </summary>
        Unknown = 1500,
        /// <summary>
        /// Value_First 2000 and Value_Last 3999 bound the value members: every Value_ member from
        /// Value_Binary 2010 to Value_Dali_Last 3500 lies strictly between them. A range test
        /// against these two therefore also covers the Dali values, and a new value member must
        /// stay inside the bounds to be covered.
        /// </summary>
        Value_First = 2000,
        Value_Binary = 2010,
        Value_Decimal = 2020,
        Value_Dtr = 2030,
        Value_Hex = 2040,
        Value_Level = 2050,
        Value_LevelMax = 2060,
        Value_LevelMin = 2070,
        Value_LevelFailure = 2080,
        Value_LevelPhysMin = 2090,
        Value_LevelPowerOn = 2100,
        Value_Port = 2110,
        Value_SceneX = 2120,
        Value_SceneXX = 2130,
        Value_FadeRate = 2140,
        Value_FadeTime = 2150,
        Value_Group = 2160,
        Value_Status = 2170,
        /// <summary>
        /// Each Dali member is 3000 plus an offset: Off 0 through EnableDapcSequence 9, then
        /// GoToScene_0 16 and Step_Reset 32. Subtracting Value_Dali_Off gives the offset, e.g. 3005
        /// - 3000 = 5 for Value_Dali_RecallMaxLevel.
        /// </summary>
        Value_Dali_Off = 3000,
        Value_Dali_Up = 3001,
        Value_Dali_Down = 3002,
        Value_Dali_Step_Up = 3003,
        Value_Dali_Step_Down = 3004,
        Value_Dali_RecallMaxLevel = 3005,
        Value_Dali_RecallMinLevel = 3006,
        Value_Dali_StepDownandOff = 3007,
        Value_Dali_OnAndStepUp = 3008,
        Value_Dali_EnableDapcSequence = 3009,
        /// <summary>
        /// Only scene 0 has a member; 3010 to 3015 and 3017 to 3031 are unnamed, so a cast such as
        /// (BRALATIX_ID)3018 yields a value that Enum.IsDefined reports as undefined and ToString
        /// prints as the number.
        /// </summary>
        Value_Dali_GoToScene_0 = 3016,
        Value_Dali_Step_Reset = 3032,
        Value_Dali_Last = 3500,
        Value_Last = 3999,

        /// <summary>
        /// The nine variable members form three runs of three: Global from 4000, Local from 4003
        /// and Persistent from 4006, each ordered plain, Array, ArrayPtr. So (id - 4000) / 3 picks
        /// the run and (id - 4000) % 3 the form, e.g. Variable_LocalArrayPtr 4005 gives 1 and 2.
        /// </summary>
        Variable_Global = 4000,
        Variable_GlobalArray = 4001,
        Variable_GlobalArrayPtr = 4002,
        Variable_Local = 4003,
        Variable_LocalArray = 4004,
        Variable_LocalArrayPtr = 4005,
        Variable_Persistent = 4006,
        Variable_PersistentArray = 4007,
        Variable_PersistentArrayPtr = 4008,

        /// <summary>
        /// Value to ValueEventListName take 4100 to 4104, above the variable run and outside the
        /// 2000 to 3999 value band; this Value is a different member from BRALATIX_Type.Value,
        /// which is 6.
        /// </summary>
        Value = 4100,
        Variable = 4101,
        VariableArrayPtr = 4102,
        VariableOrValue = 4103,
        ValueEventListName = 4104,

        /// <summary>
        /// Cmd_Template_First 5001 and Cmd_Template_Last 5999 bound a band of 999 values, and every
        /// number strictly between them has no member name, so ToString prints such a value as the
        /// number; Cmd_Template at 5000 lies just below the band.
        /// </summary>
        Cmd_Template = 5000,
        Cmd_Template_First = 5001,
        Cmd_Template_Last = 5999,

        Compiler_Variable = 6000
    }

    #endregion

    #region BRALATIX_State

    /// <summary>
    /// The values are powers of two, so states combine with | and are tested with &amp;: Fct_Inside
    /// | Cond_If is 6, and (s &amp; BRALATIX_State.Cond_If) != 0 checks for Cond_If. Without
    /// [Flags], ToString prints a combination such as 6 as the number.
    /// </summary>
    public enum BRALATIX_State
    {
        /// <summary>
        /// None is 0, so it is the default and cannot be tested as a bit: any state &amp; None is
        /// 0.
        /// </summary>
        None = 0,
        Fct_Outside = 1,
        Fct_Inside = 2,
        Cond_If = 4,
        Cond_Else = 8,
        /// <summary>
        /// Template_Inside is 0x10, that is 16, the bit after Cond_Else at 8; a further state needs
        /// 0x20 or higher to stay a separate bit.
        /// </summary>
        Template_Inside = 0x10,
    }
    #endregion

    #region BRALATIX_Mode

    /// <summary>
    /// These are bit values as in BRALATIX_State, also without [Flags]: HexEventData | Dump is 3.
    /// </summary>
    public enum BRALATIX_Mode
    {
        None = 0,
        HexEventData = 1,
        Dump = 2,
        StructItem = 4,
    }
    #endregion

    #region BRALATIX_ValueAction

    /// <summary>
    /// Values 1 to 4 are consecutive, not bits, so a variable holds one action at a time; or-ing
    /// two gives another member, e.g. HighByteLevelAddress | HighByteCommandAddress is 3, which
    /// reads as HighByteLevelGroup.
    /// </summary>
    public enum BRALATIX_ValueAction
    {
        None = 0,

        HighByteLevelAddress = 1,
        HighByteCommandAddress = 2,
        HighByteLevelGroup = 3,
        HighByteCommandGroup = 4
    }
    #endregion
}
