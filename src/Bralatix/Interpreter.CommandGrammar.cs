using System;
using System.Collections.Generic;

namespace Bralatix
{
    /// <summary>
    /// The command grammar: every keyword with its arguments and the step it writes.
    /// Step layout: the first argument goes into the parameter word (bits 32..47 of the event data),
    /// the other arguments into the data word (bits 0..31), packed from bit 0 upward. Without an
    /// explicit width the data word is shared equally, at most 16 bits each (one argument: 32 bits).
    /// A variable is written as its slot number.
    /// </summary>
    public partial class Interpreter
    {
        /// <summary>
        /// Argument kinds: a = array (name[]), r = variable, v = value, x = value or variable,
        /// y = value, variable or array, n = event list name, e = ev_ event list name.
        /// An argument may carry ":width", "@StepId" (step id when a variable is given) and
        /// "%StepId" (step id when an array is given). Arguments after "|" are optional.
        /// "" is a command with empty brackets, null a bare keyword.
        /// </summary>
        private static readonly object[] cmdTable =
        {
            BRALATIX_ID.Cmd_ArcPower, BRALATIX_EventId.ArcPowerByVariableList, "a x@ArcPowerByVariableListByVariable",
            BRALATIX_ID.Cmd_AutoCouplerConfig, BRALATIX_EventId.AutoCouplerConfig, "a a v",
            BRALATIX_ID.Cmd_BallanceBallastList, BRALATIX_EventId.BallanceBallastList, "a x | x x",
            BRALATIX_ID.Cmd_BitsCheck, BRALATIX_EventId.VariableCheckBits, "x r v",
            BRALATIX_ID.Cmd_BitsClear, BRALATIX_EventId.VariableClearBitsCon, "r x@VariableClearBitsVariable",
            BRALATIX_ID.Cmd_BitsSet, BRALATIX_EventId.VariableSetBitsCon, "r x@VariableSetBitsVariable",
            BRALATIX_ID.Cmd_Break, BRALATIX_EventId.Break, "n",
            BRALATIX_ID.Cmd_ButtonBallance, BRALATIX_EventId.ButtonBallance, "a | x x",
            BRALATIX_ID.Cmd_ButtonBroadcast, BRALATIX_EventId.ButtonBroadcast, "x | x x",
            BRALATIX_ID.Cmd_Button, BRALATIX_EventId.Button, "x | x x",
            BRALATIX_ID.Cmd_ButtonByReference, BRALATIX_EventId.ButtonByReference, "x | x x",
            BRALATIX_ID.Cmd_ButtonDown, BRALATIX_EventId.ButtonDown, "x | x x",
            BRALATIX_ID.Cmd_ButtonDownByReference, BRALATIX_EventId.ButtonDownByReference, "x | x x",
            BRALATIX_ID.Cmd_ButtonScene, BRALATIX_EventId.ButtonScene, "x | x x",
            BRALATIX_ID.Cmd_ButtonUp, BRALATIX_EventId.ButtonUp, "x | x x",
            BRALATIX_ID.Cmd_ButtonUpByReference, BRALATIX_EventId.ButtonUpByReference, "x | x x",
            BRALATIX_ID.Cmd_ButtonValueTranslation, BRALATIX_EventId.ButtonValueTranslation, "a x",
            BRALATIX_ID.Cmd_ButtonVariable, BRALATIX_EventId.ButtonVariable, "x a x",
            BRALATIX_ID.Cmd_ButtonWithStateVariable, BRALATIX_EventId.ButtonWithStateVariable, "x | x x",
            BRALATIX_ID.Cmd_CalculateStateVariable, BRALATIX_EventId.CalculateStateVariable, "a x x",
            BRALATIX_ID.Cmd_CheckBallast, BRALATIX_EventId.CheckBallast, "v v:8 v:12 a:12",
            BRALATIX_ID.Cmd_CheckClockMinuteSwitchState, BRALATIX_EventId.CheckClockMinuteSwitchState, "a",
            BRALATIX_ID.Cmd_CheckClockRangeSwitchState, BRALATIX_EventId.CheckClockRangeSwitchState, "a v",
            BRALATIX_ID.Cmd_CheckClockSwitchState, BRALATIX_EventId.CheckClockSwitchState, "a v:8 | a:16 v:8",
            BRALATIX_ID.Cmd_CheckFadeRate, BRALATIX_EventId.CheckFadeRate, "x a",
            BRALATIX_ID.Cmd_CheckFadeTime, BRALATIX_EventId.CheckFadeTime, "x a",
            BRALATIX_ID.Cmd_CheckForLampFailureOnPort, BRALATIX_EventId.CheckForLampFailureOnPort, "x x x",
            BRALATIX_ID.Cmd_CheckIfRelayMaskOn, BRALATIX_EventId.CheckIfRelayMaskOn, "x x",
            BRALATIX_ID.Cmd_CheckLightListOnAndNotScaled, BRALATIX_EventId.CheckLightListOnAndNotScaled, "x a",
            BRALATIX_ID.Cmd_CheckLightListOn, BRALATIX_EventId.CheckLightListOn, "x a",
            BRALATIX_ID.Cmd_CheckLightListOnOff, BRALATIX_EventId.CheckLightListOnOff, "x a",
            BRALATIX_ID.Cmd_CheckLightOnOff, BRALATIX_EventId.CheckLightOnOff, "x a",
            BRALATIX_ID.Cmd_CheckToggleState, BRALATIX_EventId.CheckToggleState, "x a | x",
            BRALATIX_ID.Cmd_ClearStoredFailure, BRALATIX_EventId.ClearStoredFailure, "",
            BRALATIX_ID.Cmd_CloudSendLightControlListState, BRALATIX_EventId.CloudSendLightControlListState, "a | x x",
            BRALATIX_ID.Cmd_CloudSetLightControlListState, BRALATIX_EventId.CloudSetLightControlListState, "a | x x",
            BRALATIX_ID.Cmd_CloudSetLightControlListStateActive, BRALATIX_EventId.CloudSetLightControlListStateActive, "a | x x",
            BRALATIX_ID.Cmd_CloudSetLightControlListSceneValue, BRALATIX_EventId.CloudSetLightControlListSceneValue, "a | x x",
            BRALATIX_ID.Cmd_CopyHandleEventList, BRALATIX_EventId.CopyHandleEventList, "x x",
            BRALATIX_ID.Cmd_DaliSendFeedbackLightControlList, BRALATIX_EventId.DaliSendFeedbackLightControlList, "a x:4 x:8 x:8 x:4 x:8",
            BRALATIX_ID.Cmd_CopySensorReply, BRALATIX_EventId.VariableCopySensorReply, "x a v v | v",
            BRALATIX_ID.Cmd_DaliTo255Procent, BRALATIX_EventId.DaliTo255Procent, "r r",
            BRALATIX_ID.Cmd_Delay, BRALATIX_EventId.Delay, "x:32@DelayVariable",   // milliseconds: the generator writes up to Delay( 300000 ), so the whole data word
            BRALATIX_ID.Cmd_DelayRandom, BRALATIX_EventId.DelayRandom, "x x",
            BRALATIX_ID.Cmd_DelayVariable, BRALATIX_EventId.DelayVariable, "r:32",
            BRALATIX_ID.Cmd_DisableBallastList, BRALATIX_EventId.DisableBallastList, "a | x",
            BRALATIX_ID.Cmd_EnableErrorLed, BRALATIX_EventId.EnableErrorLed, "x",
            BRALATIX_ID.Cmd_EnableRelayEnergySaver, BRALATIX_EventId.EnableRelayEnergySaver, "x x",
            BRALATIX_ID.Cmd_Encoder, BRALATIX_EventId.Encoder, "x | x x",
            BRALATIX_ID.Cmd_EncoderScene, BRALATIX_EventId.EncoderScene, "x | x x",
            BRALATIX_ID.Cmd_EventListGetState, BRALATIX_EventId.EventListGetState, "r r",
            BRALATIX_ID.Cmd_Exit, BRALATIX_EventId.Exit, "",
            BRALATIX_ID.Cmd_ExtractSubAddress, BRALATIX_EventId.ExtractSubAddress, "r r",
            BRALATIX_ID.Cmd_FilterButtonEvent, BRALATIX_EventId.FilterButtonEvent, "r | x",
            BRALATIX_ID.Cmd_GetProperty, BRALATIX_EventId.GetProperty, "x r",
            BRALATIX_ID.Cmd_GoOn, BRALATIX_EventId.GoOn, "n",
            BRALATIX_ID.Cmd_Jump, BRALATIX_EventId.Jump, "l",
            BRALATIX_ID.Cmd_KnxBaosSendFeedbackLightControlList, BRALATIX_EventId.KnxBaosSendFeedbackLightControlList, "a x:12 x:8 | x:12",
            BRALATIX_ID.Cmd_KnxBaosQueryValue, BRALATIX_EventId.KnxBaosQueryValue, "x r",
            BRALATIX_ID.Cmd_KnxSendFeedbackRelay, BRALATIX_EventId.KnxSendFeedbackRelay, "x x:16 x:16",
            BRALATIX_ID.Cmd_KnxBaosSendValueLightControlList, BRALATIX_EventId.KnxBaosSendValueLightControlList, "a x:10 x:10 x:4 | x:4 x:4",
            BRALATIX_ID.Cmd_KnxBaosClose, BRALATIX_EventId.KnxBaosClose, "",
            BRALATIX_ID.Cmd_KnxBaosConnect, BRALATIX_EventId.KnxBaosConnect, "",
            BRALATIX_ID.Cmd_KnxBaosSend, BRALATIX_EventId.KnxBaosSendValue, "x x@KnxBaosSendVariable",
            BRALATIX_ID.Cmd_KnxBaosSendTrigger, BRALATIX_EventId.KnxBaosSendTrigger, "",
            BRALATIX_ID.Cmd_KnxTranslateDimmEvent, BRALATIX_EventId.KnxTranslateDimmEvent, "x r | x",
            BRALATIX_ID.Cmd_KnxCopySensorValues, BRALATIX_EventId.KnxCopySensorValues, "x a x x",
            BRALATIX_ID.Cmd_Label, BRALATIX_EventId.NoOperation, null,
            BRALATIX_ID.Cmd_LedOff, BRALATIX_EventId.LedOff, "x",
            BRALATIX_ID.Cmd_LedOn, BRALATIX_EventId.LedOn, "x",
            BRALATIX_ID.Cmd_LedSet, BRALATIX_EventId.LedSet, "x x",
            BRALATIX_ID.Cmd_LedToggle, BRALATIX_EventId.LedToggle, "x",
            BRALATIX_ID.Cmd_LightControlAnalyseExternCommand, BRALATIX_EventId.LightControlAnalyseExternCommand, "a | x x",
            BRALATIX_ID.Cmd_LightControlListButtonDoubleLevel, BRALATIX_EventId.LightControlListButtonDoubleLevel, "a a:12 x:8 x:4 x:2 x:2 x:2 x:2",
            BRALATIX_ID.Cmd_LightControlListButtonLongLevel, BRALATIX_EventId.LightControlListButtonLongLevel, "a x x | x x",
            BRALATIX_ID.Cmd_LightControlListButtonShortLevel, BRALATIX_EventId.LightControlListButtonShortLevel, "a a:12 x:8 x:4 x:2 x:2 x:2 x:2",
            BRALATIX_ID.Cmd_LightControlListButtonLongMired, BRALATIX_EventId.LightControlListButtonLongMired, "a x x",
            BRALATIX_ID.Cmd_LightControlListButtonShortMired, BRALATIX_EventId.LightControlListButtonShortMired, "a a:12 x:8 x:4 x:2 x:2 x:2 x:2",
            BRALATIX_ID.Cmd_LightControlListButtonShortEffect, BRALATIX_EventId.LightControlListButtonShortEffect, "a x:4 | x:4 x:8 x:8 x:8",
            BRALATIX_ID.Cmd_LightControlListButtonShortPir, BRALATIX_EventId.LightControlListButtonShortPir, "a x",
            BRALATIX_ID.Cmd_LightControlListButtonShortColour, BRALATIX_EventId.LightControlListButtonShortColour, "a a:12 x:8 x:4 x:2 x:2 | x:4",
            BRALATIX_ID.Cmd_LightControlListButtonLongRgb, BRALATIX_EventId.LightControlListButtonLongRgb, "a x x x",
            BRALATIX_ID.Cmd_LightControlListButtonLongRgbCircle, BRALATIX_EventId.LightControlListButtonLongRgbCircle, "a x x x",
            BRALATIX_ID.Cmd_LightControlListCheckExpectedChange, BRALATIX_EventId.LightControlListCheckExpectedChange, "a r",
            BRALATIX_ID.Cmd_LightControlListEffectChangeMiredDay, BRALATIX_EventId.LightControlListEffectChangeMiredDayConst, "a y@LightControlListEffectChangeMiredDay%LightControlListEffectChangeMiredDay",
            BRALATIX_ID.Cmd_LightControlListEffectChangeRgb, BRALATIX_EventId.LightControlListEffectChangeRgb, "a a",
            BRALATIX_ID.Cmd_LightControlListEffectChangeRgbTable, BRALATIX_EventId.LightControlListEffectChangeRgbTableConst, "a y:16@LightControlListEffectChangeRgbTable%LightControlListEffectChangeRgbTable | x:8 x:8",
            BRALATIX_ID.Cmd_LightControlListEffectFade, BRALATIX_EventId.LightControlListEffectFadeConst, "a x",
            BRALATIX_ID.Cmd_LightControlListEffectIsStateChanged, BRALATIX_EventId.LightControlListEffectIsStateChanged, "a r",
            BRALATIX_ID.Cmd_LightControlListEffectLightBlinking, BRALATIX_EventId.LightControlListEffectLightBlinking, "a a x",
            BRALATIX_ID.Cmd_LightControlListEffectNextMood, BRALATIX_EventId.LightControlListEffectNextMood, "a",
            BRALATIX_ID.Cmd_LightControlListEffectSelectMood, BRALATIX_EventId.LightControlListEffectSelectMood, "a x",
            BRALATIX_ID.Cmd_LightControlListEffectStart, BRALATIX_EventId.LightControlListEffectStart, "a x x x | x",
            BRALATIX_ID.Cmd_LightControlListEffectStop, BRALATIX_EventId.LightControlListEffectStop, "a",
            BRALATIX_ID.Cmd_LightControlListGetLevel, BRALATIX_EventId.LightControlListGetLevel, "a r",
            BRALATIX_ID.Cmd_LightControlListGetMaxLevel, BRALATIX_EventId.LightControlListGetMaxLevel, "a r",
            BRALATIX_ID.Cmd_LightControlListLevelProcent, BRALATIX_EventId.LightControlListLevelProcent, "a x:12 x:8 x:4 x:4 x:4",
            BRALATIX_ID.Cmd_LightControlListLevelProcentArray, BRALATIX_EventId.LightControlListLevelProcentArray, "a a x x",
            BRALATIX_ID.Cmd_LightControlListLevelProcentArrayTimeOut, BRALATIX_EventId.LightControlListLevelProcentArrayTimeOut, "a a x x | x",
            BRALATIX_ID.Cmd_LightControlListLevelProcent100, BRALATIX_EventId.LightControlListLevelProcent100, "a x:12 x:8 x:4 x:4 x:4",
            BRALATIX_ID.Cmd_LightControlListLightOn, BRALATIX_EventId.LightControlListLightOn, "a x:4 x:4 x:8 | x:4 x:4 x:4 x:4",
            BRALATIX_ID.Cmd_LightControlListLightOff, BRALATIX_EventId.LightControlListLightOff, "a x:8 x:8 | x:8 x:8",
            BRALATIX_ID.Cmd_LightControlListPirAfterLightOn, BRALATIX_EventId.LightControlListPirAfterLightOn, "a x x",
            BRALATIX_ID.Cmd_LightControlListPirOn, BRALATIX_EventId.LightControlListPirOn, "a | x",
            BRALATIX_ID.Cmd_LightControlListPirOff, BRALATIX_EventId.LightControlListPirOff, "a | x",
            BRALATIX_ID.Cmd_LightControlListPirActivate, BRALATIX_EventId.LightControlListPirActivate, "a | x",
            BRALATIX_ID.Cmd_LightControlListPirLightOn, BRALATIX_EventId.LightControlListPirLightOn, "a x:8 x:8 x:8 x:4 x:4",
            BRALATIX_ID.Cmd_LightControlListPirLightOff, BRALATIX_EventId.LightControlListPirLightOff, "a x",
            BRALATIX_ID.Cmd_LightControlListPirLightStep, BRALATIX_EventId.LightControlListPirLightStep, "a x x x x",
            BRALATIX_ID.Cmd_LightControlListPirSetFlagDisable, BRALATIX_EventId.LightControlListPirSetFlagDisable, "a x",
            BRALATIX_ID.Cmd_LightControlListPirSetFlagLock, BRALATIX_EventId.LightControlListPirSetFlagLock, "a x",
            BRALATIX_ID.Cmd_LightControlListRecallLastScene, BRALATIX_EventId.LightControlListRecallLastScene, "a | x",
            BRALATIX_ID.Cmd_LightControlListRestore, BRALATIX_EventId.LightControlListRestore, "a | x",
            BRALATIX_ID.Cmd_LightControlListRegulation, BRALATIX_EventId.LightControlListRegulation, "a | x",
            BRALATIX_ID.Cmd_LightControlListRegulationCalculateSetPoint, BRALATIX_EventId.LightControlListRegulationCalculateSetPoint, "a a",
            BRALATIX_ID.Cmd_LightControlListRegulationChangeState, BRALATIX_EventId.LightControlListRegulationChangeState, "a | x",
            BRALATIX_ID.Cmd_LightControlListRegulationSetParameter, BRALATIX_EventId.LightControlListRegulationSetParameter, "a y",
            BRALATIX_ID.Cmd_LightControlListRegulationStart, BRALATIX_EventId.LightControlListRegulationStart, "a | x",
            BRALATIX_ID.Cmd_LightControlListRegulationStartCalibration, BRALATIX_EventId.LightControlListRegulationStartCalibration, "a",
            BRALATIX_ID.Cmd_LightControlListRegulationStopCalibration, BRALATIX_EventId.LightControlListRegulationStopCalibration, "a",
            BRALATIX_ID.Cmd_LightControlListRegulationChangeScale, BRALATIX_EventId.LightControlListRegulationChangeScale, "a | x",
            BRALATIX_ID.Cmd_LightControlListRegulationSynchronize, BRALATIX_EventId.LightControlListRegulationSynchronize, "a | x",
            BRALATIX_ID.Cmd_LightControlListSeparatorSynchronize, BRALATIX_EventId.LightControlListSeparatorSynchronize, "a | x",
            BRALATIX_ID.Cmd_LightControlListSeparatorStop, BRALATIX_EventId.LightControlListSeparatorStop, "a",
            BRALATIX_ID.Cmd_LightControlListSetLastLevel, BRALATIX_EventId.LightControlListSetLastLevel, "a x x",
            BRALATIX_ID.Cmd_LightControlListSetLightVariable, BRALATIX_EventId.LightControlListSetLightVariable, "a x",
            BRALATIX_ID.Cmd_LightControlListSetLightVariableAndUpdate, BRALATIX_EventId.LightControlListSetLightVariableAndUpdate, "a x x",
            BRALATIX_ID.Cmd_LightControlListSetLevel, BRALATIX_EventId.LightControlListSetLevel, "a x@LightControlListSetLevelVariable | x",
            BRALATIX_ID.Cmd_LightControlListSetLevelMired, BRALATIX_EventId.LightControlListSetLevelMired, "a x:8 x:16 x:8",
            BRALATIX_ID.Cmd_LightControlListSetMired, BRALATIX_EventId.LightControlListSetMired, "a x@LightControlListSetMiredVariable | x",
            BRALATIX_ID.Cmd_LightControlListSetReduction, BRALATIX_EventId.LightControlListSetReduction, "a x",
            BRALATIX_ID.Cmd_LightControlListSetRgb, BRALATIX_EventId.LightControlListSetRgb, "a y:8%LightControlListSetRgbVariable x:8 | x:8 x:8",
            BRALATIX_ID.Cmd_LightControlListSetRgbw, BRALATIX_EventId.LightControlListSetRgbwVariable, "a a x x",
            BRALATIX_ID.Cmd_LightControlListSetRgbwPart, BRALATIX_EventId.LightControlListSetRgbwPart, "a x:8 x:16 x:4 x:4",
            BRALATIX_ID.Cmd_LightControlListSunFollow, BRALATIX_EventId.LightControlListSunFollow, "a | x",
            BRALATIX_ID.Cmd_LightControlListSunFollowStart, BRALATIX_EventId.LightControlListSunFollowStart, "a | x",
            BRALATIX_ID.Cmd_LightControlListSunFollowStop, BRALATIX_EventId.LightControlListSunFollowStop, "a",
            BRALATIX_ID.Cmd_LightControlListSwarmUpdate, BRALATIX_EventId.LightControlListSwarmUpdate, "a | x",
            BRALATIX_ID.Cmd_LightControlListSwarmExUpdate, BRALATIX_EventId.LightControlListSwarmExUpdate, "a | x",
            BRALATIX_ID.Cmd_LightControlListTwilight, BRALATIX_EventId.LightControlListTwilight, "a | x",
            BRALATIX_ID.Cmd_LightControlListSynchronisingSlaveLight, BRALATIX_EventId.LightControlListSynchronisingSlaveLight, "a | x",
            BRALATIX_ID.Cmd_LightListUpdateLeadingLevel, BRALATIX_EventId.LightListUpdateLeadingLevel, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateLinkList, BRALATIX_EventId.LightListUpdateLinkList, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateBallastList, BRALATIX_EventId.LightListUpdateBallastList, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateBallastListRgb, BRALATIX_EventId.LightListUpdateBallastListRgb, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateBallastListRgbw, BRALATIX_EventId.LightListUpdateBallastListRgbw, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateBallastListTw, BRALATIX_EventId.LightListUpdateBallastListTw, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateBallastSimple, BRALATIX_EventId.LightListUpdateBallastSimple, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateMiredMix, BRALATIX_EventId.LightListUpdateMiredMix, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateMonitorLight, BRALATIX_EventId.LightListUpdateMonitorLight, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateRgbMix, BRALATIX_EventId.LightListUpdateRgbMix, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateRgbwMix, BRALATIX_EventId.LightListUpdateRgbwMix, "a | x x",
            BRALATIX_ID.Cmd_LightListUpdateKnxBaosLight, BRALATIX_EventId.LightListUpdateKnxBaosLight, "a | x x",
            BRALATIX_ID.Cmd_LightOff, BRALATIX_EventId.LightOff, "a | x",
            BRALATIX_ID.Cmd_LightOffAndPirActivate, BRALATIX_EventId.LightOffAndPirActivate, "a | x",
            BRALATIX_ID.Cmd_Mired, BRALATIX_EventId.Mired, "a x@MiredVariable | x",
            BRALATIX_ID.Cmd_MiredMixSetMiredLevel, BRALATIX_EventId.MiredMixSetMiredLevel, "a x | x",
            BRALATIX_ID.Cmd_MiredMixSetLevel, BRALATIX_EventId.MiredMixSetLevel, "a x | x",
            BRALATIX_ID.Cmd_MiredMixSetMired, BRALATIX_EventId.MiredMixSetMired, "a x | x",
            BRALATIX_ID.Cmd_MiredMixButton, BRALATIX_EventId.MiredMixButton, "a x | x",
            BRALATIX_ID.Cmd_NoOperation, BRALATIX_EventId.NoOperation, "",
            BRALATIX_ID.Cmd_QueryBallastList, BRALATIX_EventId.QueryBallastList, "a x x",
            BRALATIX_ID.Cmd_PirActivate, BRALATIX_EventId.PirActivate, "a | x",
            BRALATIX_ID.Cmd_PirForceLightOn, BRALATIX_EventId.PirForceLightOn, "a | x",
            BRALATIX_ID.Cmd_PirForceRecallScene, BRALATIX_EventId.PirForceRecallScene, "a | x",
            BRALATIX_ID.Cmd_PirLightOff, BRALATIX_EventId.PirLightOff, "a | x",
            BRALATIX_ID.Cmd_PirLightOn, BRALATIX_EventId.PirLightOn, "a | x",
            BRALATIX_ID.Cmd_PirOff, BRALATIX_EventId.PirOff, "a | x",
            BRALATIX_ID.Cmd_PirOn, BRALATIX_EventId.PirOn, "a | x",
            BRALATIX_ID.Cmd_PirRecallScene, BRALATIX_EventId.PirRecallScene, "a | x",
            BRALATIX_ID.Cmd_PirRelayWaitForActivation, BRALATIX_EventId.PirRelayWaitForActivation, "a | x",
            BRALATIX_ID.Cmd_PirRelayOn, BRALATIX_EventId.PirRelayOn, "a | x",
            BRALATIX_ID.Cmd_PirRelayActivate, BRALATIX_EventId.PirRelayActivate, "a | x",
            BRALATIX_ID.Cmd_PirRelayOff, BRALATIX_EventId.PirRelayOff, "a | x",
            BRALATIX_ID.Cmd_PirRelayRestore, BRALATIX_EventId.PirRelayRestore, "a | x",
            BRALATIX_ID.Cmd_PirRelayHandleAfterButton, BRALATIX_EventId.PirRelayHandleAfterButton, "a x x",
            BRALATIX_ID.Cmd_PirStart, BRALATIX_EventId.PirStart, "a | x",
            BRALATIX_ID.Cmd_PirWaitForActivation, BRALATIX_EventId.PirWaitForActivation, "a | x",
            BRALATIX_ID.Cmd_Pir2LightOn, BRALATIX_EventId.Pir2LightOn, "a x@Pir2LightOnVariable | x",
            BRALATIX_ID.Cmd_Pir2RecallScene, BRALATIX_EventId.Pir2RecallScene, "a x | x",
            BRALATIX_ID.Cmd_Pir2LightOnStep, BRALATIX_EventId.Pir2LightOnStep, "a x@Pir2LightOnStepVariable | x",
            BRALATIX_ID.Cmd_Pir2RecallSceneStep, BRALATIX_EventId.Pir2RecallSceneStep, "a x | x",
            BRALATIX_ID.Cmd_Pir2LightOff, BRALATIX_EventId.Pir2LightOff, "a | x",
            BRALATIX_ID.Cmd_Pir2ScaleLevelStep, BRALATIX_EventId.Pir2ScaleLevelStep, "a x | x",
            BRALATIX_ID.Cmd_PrepareGroupSend, BRALATIX_EventId.PrepareGroupSend, "x x",
            BRALATIX_ID.Cmd_Query, BRALATIX_EventId.Query, "x r | x",
            BRALATIX_ID.Cmd_Random, BRALATIX_EventId.Random, "r x x",
            BRALATIX_ID.Cmd_ReadBallastParameter, BRALATIX_EventId.VariableByBallastParameter, "r x x x",
            BRALATIX_ID.Cmd_ReadPowerOffLevel, BRALATIX_EventId.VariableByPowerOffLevel, "r x x@VariableByPowerOffLevelByVariable",
            BRALATIX_ID.Cmd_ReadSignalEvent, BRALATIX_EventId.VariableBySignalEvent, "r",
            BRALATIX_ID.Cmd_ReadSignalEventRgb, BRALATIX_EventId.VariableBySignalEventRgb, "a",
            BRALATIX_ID.Cmd_ReadSignalEventRgbw, BRALATIX_EventId.VariableBySignalEventRgbw, "a",
            BRALATIX_ID.Cmd_ReadSignalSource, BRALATIX_EventId.VariableBySignalSource, "r",
            BRALATIX_ID.Cmd_RecallLastLevel, BRALATIX_EventId.RecallLastLevel, "a | x",
            BRALATIX_ID.Cmd_RecallScene, BRALATIX_EventId.RecallScene, "a x x",
            BRALATIX_ID.Cmd_RecallSceneVariable, BRALATIX_EventId.RecallSceneVariable, "a r | x",
            BRALATIX_ID.Cmd_RegulationCalculateSetPoint, BRALATIX_EventId.RegulationCalculateSetPoint, "a | x x",
            BRALATIX_ID.Cmd_RegulationClearSetPoint, BRALATIX_EventId.RegulationClearSetPoint, "a | x x",
            BRALATIX_ID.Cmd_RegulationTest, BRALATIX_EventId.RegulationTest, "a | x x",
            BRALATIX_ID.Cmd_RegulationByReferenceBallast, BRALATIX_EventId.RegulationByReferenceBallast, "a | x x",
            BRALATIX_ID.Cmd_RegulationOn, BRALATIX_EventId.RegulationOn, "a | x x",
            BRALATIX_ID.Cmd_RegulationOff, BRALATIX_EventId.RegulationOff, "a | x x",
            BRALATIX_ID.Cmd_RegulationAndLightOn, BRALATIX_EventId.RegulationAndLightOn, "a | x x",
            BRALATIX_ID.Cmd_RegulationUpdateSetPoint, BRALATIX_EventId.RegulationUpdateSetPoint, "a | x x",
            BRALATIX_ID.Cmd_RelayOn, BRALATIX_EventId.RelayNumberOn, "x@RelayVariableOn",
            BRALATIX_ID.Cmd_RelayOff, BRALATIX_EventId.RelayNumberOff, "x@RelayVariableOff",
            BRALATIX_ID.Cmd_RelayToggle, BRALATIX_EventId.RelayNumberToggle, "x@RelayVariableToggle",
            BRALATIX_ID.Cmd_RelayToggleMask, BRALATIX_EventId.RelayMaskToggle, "x | x@RelayMaskToggleVariable",
            BRALATIX_ID.Cmd_RelayCopyState, BRALATIX_EventId.RelayNumberCopyState, "x@RelayVariableCopyState r",
            BRALATIX_ID.Cmd_RepairDeviceConfiguration, BRALATIX_EventId.RepairDeviceConfiguration, "a",
            BRALATIX_ID.Cmd_RestoreBallastList, BRALATIX_EventId.RestoreBallastList, "a | x",
            BRALATIX_ID.Cmd_ReStart, BRALATIX_EventId.ReStartEventList, "n",
            BRALATIX_ID.Cmd_ReStartNr, BRALATIX_EventId.ReStartEventListNr, "v:32",
            BRALATIX_ID.Cmd_ScaleLevel, BRALATIX_EventId.ScaleLevel, "a x | x",
            BRALATIX_ID.Cmd_ShiftSensorValueLeft, BRALATIX_EventId.ShiftSensorValueLeft, "r x x",
            BRALATIX_ID.Cmd_Send2Byte, BRALATIX_EventId.SendCommand, "y%SendCommandByVariableList y:16@SendCommandVariableHigh%SendCommandVariable x:8@SendCommandVariableLow | x:8",
            BRALATIX_ID.Cmd_Send3Byte, BRALATIX_EventId.SendThreeByte, "y%SendThreeByteVariable x:8 x:8 x:8 x:8",
            BRALATIX_ID.Cmd_SendCoupler, BRALATIX_EventId.SendCoupler, "y%SendCouplerVariable x:8@SendCouplerVariableHigh x:8@SendCouplerVariableLow x:8 | x:8",
            BRALATIX_ID.Cmd_SendSyrovio, BRALATIX_EventId.SendSyrovio, "y%SendSyrovioVariable x:8 x:8 | x:8",
            BRALATIX_ID.Cmd_SetEventListToCouplerEvent, BRALATIX_EventId.SetEventListToCouplerEvent, "x x",
            BRALATIX_ID.Cmd_SetEventListId, BRALATIX_EventId.SetEventListId, "r e",
            BRALATIX_ID.Cmd_SetHandleEventList, BRALATIX_EventId.SetHandleEventList, "x r",
            BRALATIX_ID.Cmd_SetPersistentVariableStart, BRALATIX_EventId.SetPersistentVariableStart, "x",
            BRALATIX_ID.Cmd_SetPriorityLow, BRALATIX_EventId.SetPriorityLow, "",
            BRALATIX_ID.Cmd_SetPriorityHigh, BRALATIX_EventId.SetPriorityHigh, "",
            BRALATIX_ID.Cmd_SetProperty, BRALATIX_EventId.SetPropertyValue, "x x@SetPropertyVariable",
            BRALATIX_ID.Cmd_SetStateVariableAddress, BRALATIX_EventId.SetStateVariableAddress, "x r",
            BRALATIX_ID.Cmd_SetVariableAddress, BRALATIX_EventId.VariableSet, "r r",
            BRALATIX_ID.Cmd_Start, BRALATIX_EventId.StartEventList, "n",
            BRALATIX_ID.Cmd_StartBallastListEventListe, BRALATIX_EventId.StartBallastListEventListe, "a | x",
            BRALATIX_ID.Cmd_Stop, BRALATIX_EventId.StopEventList, "n",
            BRALATIX_ID.Cmd_StoreActualLevelAsScene, BRALATIX_EventId.StoreActualLevelAsScene, "a x",
            BRALATIX_ID.Cmd_Test, BRALATIX_EventId.Test, "| x x",
            BRALATIX_ID.Cmd_Trace, BRALATIX_EventId.TraceNumber, "x | x@TraceVariable",
            BRALATIX_ID.Cmd_TriggerLinuxAction, BRALATIX_EventId.TriggerLinuxAction, "x",
            BRALATIX_ID.Cmd_TwilightRelay, BRALATIX_EventId.TwilightRelay, "a x",
            BRALATIX_ID.Cmd_TwilightRelayEnable, BRALATIX_EventId.TwilightRelayEnable, "a x",
            BRALATIX_ID.Cmd_UdpAddIpAddress, BRALATIX_EventId.UdpAddIpAddress, "x | x x",
            BRALATIX_ID.Cmd_UdpMessage, BRALATIX_EventId.UdpMessage, "x | x@UdpMessageVariable",
            BRALATIX_ID.Cmd_UdpSendAlternation, BRALATIX_EventId.UdpSendAlternation, "",
            BRALATIX_ID.Cmd_UdpSendAddIpAddress, BRALATIX_EventId.UdpSendAddIpAddress, "x | x x",
            BRALATIX_ID.Cmd_UdpSendAddIpAddressUpdate, BRALATIX_EventId.UdpSendAddIpAddressUpdate, "x | x x",
            BRALATIX_ID.Cmd_UdpSendEvent, BRALATIX_EventId.UdpSendEvent, "x x@UdpSendEventVariable x",
            BRALATIX_ID.Cmd_UdpSendFeedback, BRALATIX_EventId.UdpSendFeedback, "x x@UdpSendFeedbackVariable x",
            BRALATIX_ID.Cmd_UdpSendFeedbackLightControlList, BRALATIX_EventId.UdpSendFeedbackLightControlList, "a x:12 x:8 | x:8 x:4",
            BRALATIX_ID.Cmd_UdpSendFeedbackRelay, BRALATIX_EventId.UdpSendFeedbackRelay, "x x:12 x:12 x:8",
            BRALATIX_ID.Cmd_UdpSendUpdate, BRALATIX_EventId.UdpSendUpdate, "| x",
            BRALATIX_ID.Cmd_UdpSendValueLightControlList, BRALATIX_EventId.UdpSendValueLightControlList, "a x:12 x:8 x:12",
            BRALATIX_ID.Cmd_UdpSendValue, BRALATIX_EventId.UdpSendValue, "x x@UdpSendValueVariable | x",
            BRALATIX_ID.Cmd_UpdateArcPower, BRALATIX_EventId.UpdateArcPower, "x r x",
            BRALATIX_ID.Cmd_UpdateLastLevel, BRALATIX_EventId.UpdateLastLevel, "a | x",
            BRALATIX_ID.Cmd_ValuableDataSendAnswerUdp, BRALATIX_EventId.ValuableDataSendAnswerUdp, "x a a",
            BRALATIX_ID.Cmd_ValuableDataQuery, BRALATIX_EventId.ValuableDataQuery, "x a a",
            BRALATIX_ID.Cmd_WaitForClockMinuteSwitchState, BRALATIX_EventId.WaitForClockMinuteSwitchState, "a",
            BRALATIX_ID.Cmd_WaitForClockRangeSwitchState, BRALATIX_EventId.WaitForClockRangeSwitchState, "a x",
            BRALATIX_ID.Cmd_WaitForClockSwitchState, BRALATIX_EventId.WaitForClockSwitchState, "a v:8 | a:16 v:8",
            BRALATIX_ID.Cmd_WaitForClock, BRALATIX_EventId.WaitForClock, "a | x",
            BRALATIX_ID.Cmd_WaitForClockAstro, BRALATIX_EventId.WaitForClockAstro, "a | a:16 x:16",
            BRALATIX_ID.Cmd_WaitUntilBallanceListSend, BRALATIX_EventId.WaitUntilBallanceListSend, "a",
            BRALATIX_ID.Cmd_WaitUntilRelaisOn, BRALATIX_EventId.WaitUntilRelaisOn, "x",
            BRALATIX_ID.Cmd_WaitUntilZero, BRALATIX_EventId.WaitUntilZero, "r",
            BRALATIX_ID.Cmd_WaitForPorts, BRALATIX_EventId.WaitForPorts, "| x",
        };

        /// <summary>
        /// Operators of if and of assignments: token, step id with a value, step id with a variable,
        /// step id with the value on the left (None = not allowed).
        /// </summary>
        private static readonly object[] operatorTable =
        {
            BRALATIX_ID.Operator_Equal, BRALATIX_EventId.VariableEqualCon, BRALATIX_EventId.VariableEqualVariable, BRALATIX_EventId.None,
            BRALATIX_ID.Operator_Unequal, BRALATIX_EventId.VariableUnequalCon, BRALATIX_EventId.VariableUnequalVariable, BRALATIX_EventId.None,
            BRALATIX_ID.Operator_Greater, BRALATIX_EventId.VariableGreaterCon, BRALATIX_EventId.VariableGreaterVariable, BRALATIX_EventId.ConGreaterVariable,
            BRALATIX_ID.Operator_GreaterEqual, BRALATIX_EventId.VariableGreaterEqualCon, BRALATIX_EventId.VariableGreaterEqualVariable, BRALATIX_EventId.ConGreaterEqualVariable,
            BRALATIX_ID.Operator_Less, BRALATIX_EventId.VariableLessCon, BRALATIX_EventId.VariableLessVariable, BRALATIX_EventId.ConLessVariable,
            BRALATIX_ID.Operator_LessEqual, BRALATIX_EventId.VariableLessEqualCon, BRALATIX_EventId.VariableLessEqualVariable, BRALATIX_EventId.ConLessEqualVariable,
            BRALATIX_ID.Operator_And, BRALATIX_EventId.VariableAndCon, BRALATIX_EventId.VariableAndVariable, BRALATIX_EventId.None,
            BRALATIX_ID.Operator_Assign, BRALATIX_EventId.VariableSet, BRALATIX_EventId.VariableCopyVariable, BRALATIX_EventId.None,
            BRALATIX_ID.Operator_Add, BRALATIX_EventId.VariableAddCon, BRALATIX_EventId.VariableAddVariable, BRALATIX_EventId.None,
            BRALATIX_ID.Operator_Sub, BRALATIX_EventId.VariableSubCon, BRALATIX_EventId.VariableSubVariable, BRALATIX_EventId.None,
            BRALATIX_ID.Operator_Mult, BRALATIX_EventId.VariableMulCon, BRALATIX_EventId.VariableMulVariable, BRALATIX_EventId.None,
            BRALATIX_ID.Operator_Div, BRALATIX_EventId.VariableDivCon, BRALATIX_EventId.VariableDivVariable, BRALATIX_EventId.None,
        };

        private const BRALATIX_State Inside = BRALATIX_State.Fct_Inside;
        private const BRALATIX_State None = BRALATIX_State.None;

        private static CmdInterpreterValue Node(BRALATIX_ID id, BRALATIX_EventId eventId, int bitFirst, int width)
        {
            CmdInterpreterValue val = new CmdInterpreterValue();
            val.Set(id, None, None, eventId, bitFirst, (width == 0) ? -1 : bitFirst + width - 1, BRALATIX_ValueAction.None, 0, 1);
            return val;
        }

        private static CmdInterpreterValue Node(BRALATIX_ID id)
        {
            return Node(id, BRALATIX_EventId.None, -1, 0);
        }

        private void InsertPath(params CmdInterpreterValue[] path)
        {
            Insert2CmdList(new List<CmdInterpreterValue>(path));
        }

        private void FillCmdList()
        {
            // Event list frame: "eventlist name" opens a list, "endlist" closes it.
            CmdInterpreterValue open = Node(BRALATIX_ID.Cmd_EventList);
            open.stateAllowed = BRALATIX_State.Fct_Outside;
            open.stateNext = BRALATIX_State.Fct_Inside;
            InsertPath(open, Node(BRALATIX_ID.EventList_Name));
            CmdInterpreterValue close = Node(BRALATIX_ID.Cmd_EndList);
            close.stateAllowed = BRALATIX_State.Fct_Inside;
            close.stateNext = BRALATIX_State.Fct_Outside;
            InsertPath(close);

            foreach (BRALATIX_ID id in new[] { BRALATIX_ID.Cmd_Else, BRALATIX_ID.Cmd_EndIf })
            {
                InsertPath(Inside1(Node(id)));
            }

            for (int i = 0; i < cmdTable.Length; i += 3)
            {
                AddCommand((BRALATIX_ID)cmdTable[i], (BRALATIX_EventId)cmdTable[i + 1], (string)cmdTable[i + 2]);
            }

            for (int i = 0; i < operatorTable.Length; i += 4)
            {
                AddOperator((BRALATIX_ID)operatorTable[i], (BRALATIX_EventId)operatorTable[i + 1], (BRALATIX_EventId)operatorTable[i + 2], (BRALATIX_EventId)operatorTable[i + 3]);
            }

            // if( startbysignal ) and if( notstartbysignal )
            InsertPath(Inside1(Node(BRALATIX_ID.Cmd_If)), Node(BRALATIX_ID.Bracket_Open), Node(BRALATIX_ID.Cmd_StartBySignal, BRALATIX_EventId.StartBySignal, -1, 0), Node(BRALATIX_ID.Bracket_Close));
            InsertPath(Inside1(Node(BRALATIX_ID.Cmd_If)), Node(BRALATIX_ID.Bracket_Open), Node(BRALATIX_ID.Cmd_NotStartBySignal, BRALATIX_EventId.NotStartBySignal, -1, 0), Node(BRALATIX_ID.Bracket_Close));

            // variable = highbyte...( value or variable ): a value is converted and set, a variable converted on the device.
            AddAssignFunction(BRALATIX_ID.Cmd_HighByteLevelAddress, BRALATIX_EventId.HighByteLevelAddress, BRALATIX_ValueAction.HighByteLevelAddress);
            AddAssignFunction(BRALATIX_ID.Cmd_HighByteCommandAddress, BRALATIX_EventId.HighByteCommandAddress, BRALATIX_ValueAction.HighByteCommandAddress);
            AddAssignFunction(BRALATIX_ID.Cmd_HighByteLevelGroup, BRALATIX_EventId.HighByteLevelGroup, BRALATIX_ValueAction.HighByteLevelGroup);
            AddAssignFunction(BRALATIX_ID.Cmd_HighByteCommandGroup, BRALATIX_EventId.HighByteCommandGroup, BRALATIX_ValueAction.HighByteCommandGroup);
        }

        private static CmdInterpreterValue Inside1(CmdInterpreterValue val)
        {
            val.stateAllowed = Inside;
            return val;
        }

        private static BRALATIX_EventId ParseEventId(string text)
        {
            return (BRALATIX_EventId)Enum.Parse(typeof(BRALATIX_EventId), text);
        }

        /// <summary>
        /// Adds every path of one command: each optional length, each alternative of each argument.
        /// </summary>
        private void AddCommand(BRALATIX_ID id, BRALATIX_EventId eventId, string signature)
        {
            CmdInterpreterValue keyword = Inside1(Node(id, eventId, -1, 0));
            if (signature == null)
            {
                InsertPath(keyword);
                return;
            }

            string[] args = signature.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int minArgs = Array.IndexOf(args, "|");
            List<string> argList = new List<string>(args);
            argList.Remove("|");
            if (minArgs == -1)
            {
                minArgs = argList.Count;
            }

            // bit fields: first argument in the parameter word, the others in the data word
            int count = argList.Count;
            int[] first = new int[count];
            int[] width = new int[count];
            int bit = 0;
            for (int i = 0; i < count; i++)
            {
                int colon = argList[i].IndexOf(':');
                int w = 0;
                if (colon != -1)
                {
                    int end = colon + 1;
                    while (end < argList[i].Length && char.IsDigit(argList[i][end]))
                    {
                        end++;
                    }
                    w = int.Parse(argList[i].Substring(colon + 1, end - colon - 1));
                }
                if (i == 0 && w == 0)
                {
                    first[i] = 32;
                    width[i] = 16;
                    continue;
                }
                if (w == 0)
                {
                    w = (count == 2) ? 32 : Math.Min(16, 32 / (count - 1));
                }
                first[i] = bit;
                width[i] = w;
                bit += w;
            }
            if (bit > 32)
            {
                throw new InvalidOperationException(id.ToString() + ": data fields exceed 32 bits");
            }

            List<CmdInterpreterValue> path = new List<CmdInterpreterValue>();
            path.Add(keyword);
            path.Add(Node(BRALATIX_ID.Bracket_Open));
            AddArguments(path, argList, first, width, 0, minArgs);
        }

        private void AddArguments(List<CmdInterpreterValue> path, List<string> args, int[] first, int[] width, int index, int minArgs)
        {
            if (index >= minArgs)
            {
                List<CmdInterpreterValue> done = new List<CmdInterpreterValue>(path);
                done.Add(Node(BRALATIX_ID.Bracket_Close));
                Insert2CmdList(done);
            }
            if (index >= args.Count)
            {
                return;
            }

            string arg = args[index];
            BRALATIX_EventId varEvent = BRALATIX_EventId.None;
            BRALATIX_EventId arrEvent = BRALATIX_EventId.None;
            int at = arg.IndexOf('@');
            int percent = arg.IndexOf('%');
            if (at != -1)
            {
                varEvent = ParseEventId(arg.Substring(at + 1, ((percent > at) ? percent : arg.Length) - at - 1));
            }
            if (percent != -1)
            {
                arrEvent = ParseEventId(arg.Substring(percent + 1, ((at > percent) ? at : arg.Length) - percent - 1));
            }

            List<CmdInterpreterValue> alternatives = new List<CmdInterpreterValue>();
            switch (arg[0])
            {
                case 'a': alternatives.Add(Node(BRALATIX_ID.VariableArrayPtr, arrEvent, first[index], width[index])); break;
                case 'r': alternatives.Add(Node(BRALATIX_ID.Variable, varEvent, first[index], width[index])); break;
                case 'v': alternatives.Add(Node(BRALATIX_ID.Value, BRALATIX_EventId.None, first[index], width[index])); break;
                case 'y':
                case 'x':
                    alternatives.Add(Node(BRALATIX_ID.Value, BRALATIX_EventId.None, first[index], width[index]));
                    alternatives.Add(Node(BRALATIX_ID.Variable, varEvent, first[index], width[index]));
                    if (arg[0] == 'y')
                    {
                        alternatives.Add(Node(BRALATIX_ID.VariableArrayPtr, arrEvent, first[index], width[index]));
                    }
                    break;
                case 'n': alternatives.Add(Node(EventListNameId(path[0].id))); break;
                case 'e': alternatives.Add(Node(BRALATIX_ID.ValueEventListName)); break;
                case 'l': alternatives.Add(Node(BRALATIX_ID.Jump_Label)); break;
            }

            foreach (CmdInterpreterValue alternative in alternatives)
            {
                List<CmdInterpreterValue> next = new List<CmdInterpreterValue>(path);
                if (index > 0)
                {
                    next.Add(Node(BRALATIX_ID.Comma));
                }
                next.Add(alternative);
                AddArguments(next, args, first, width, index + 1, minArgs);
            }
        }

        private static BRALATIX_ID EventListNameId(BRALATIX_ID cmd)
        {
            switch (cmd)
            {
                case BRALATIX_ID.Cmd_Break: return BRALATIX_ID.EventList_Break;
                case BRALATIX_ID.Cmd_GoOn: return BRALATIX_ID.EventList_GoOn;
                case BRALATIX_ID.Cmd_ReStart: return BRALATIX_ID.EventList_ReStart;
                case BRALATIX_ID.Cmd_Stop: return BRALATIX_ID.EventList_Stop;
                default: return BRALATIX_ID.EventList_Start;
            }
        }

        /// <summary>
        /// "if( variable op value|variable )", "if( value op variable )" and the assignments
        /// "variable op value|variable". The left side goes into the parameter word, the right side
        /// into the data word.
        /// </summary>
        private void AddOperator(BRALATIX_ID op, BRALATIX_EventId conEvent, BRALATIX_EventId varEvent, BRALATIX_EventId conLeftEvent)
        {
            bool assign = (op == BRALATIX_ID.Operator_Assign || op == BRALATIX_ID.Operator_Add || op == BRALATIX_ID.Operator_Sub || op == BRALATIX_ID.Operator_Mult || op == BRALATIX_ID.Operator_Div);
            if (assign)
            {
                InsertPath(Inside1(Node(BRALATIX_ID.Variable, BRALATIX_EventId.None, 32, 16)), Node(op, conEvent, -1, 0), Node(BRALATIX_ID.Value, BRALATIX_EventId.None, 0, 32));
                InsertPath(Inside1(Node(BRALATIX_ID.Variable, BRALATIX_EventId.None, 32, 16)), Node(op, conEvent, -1, 0), Node(BRALATIX_ID.Variable, varEvent, 0, 32));
                return;
            }
            InsertPath(Inside1(Node(BRALATIX_ID.Cmd_If)), Node(BRALATIX_ID.Bracket_Open), Node(BRALATIX_ID.Variable, BRALATIX_EventId.None, 32, 16), Node(op, conEvent, -1, 0), Node(BRALATIX_ID.Value, BRALATIX_EventId.None, 0, 32), Node(BRALATIX_ID.Bracket_Close));
            InsertPath(Inside1(Node(BRALATIX_ID.Cmd_If)), Node(BRALATIX_ID.Bracket_Open), Node(BRALATIX_ID.Variable, BRALATIX_EventId.None, 32, 16), Node(op, conEvent, -1, 0), Node(BRALATIX_ID.Variable, varEvent, 0, 32), Node(BRALATIX_ID.Bracket_Close));
            if (conLeftEvent != BRALATIX_EventId.None)
            {
                InsertPath(Inside1(Node(BRALATIX_ID.Cmd_If)), Node(BRALATIX_ID.Bracket_Open), Node(BRALATIX_ID.Value, BRALATIX_EventId.None, 32, 16), Node(op, conLeftEvent, -1, 0), Node(BRALATIX_ID.Variable, BRALATIX_EventId.None, 0, 32), Node(BRALATIX_ID.Bracket_Close));
            }
        }

        private void AddAssignFunction(BRALATIX_ID function, BRALATIX_EventId varEvent, BRALATIX_ValueAction action)
        {
            CmdInterpreterValue value = Node(BRALATIX_ID.Value, BRALATIX_EventId.None, 0, 32);
            value.valueAction = action;
            InsertPath(Inside1(Node(BRALATIX_ID.Variable, BRALATIX_EventId.None, 32, 16)), Node(BRALATIX_ID.Operator_Assign, BRALATIX_EventId.VariableSet, -1, 0), Node(function), Node(BRALATIX_ID.Bracket_Open), value, Node(BRALATIX_ID.Bracket_Close));
            InsertPath(Inside1(Node(BRALATIX_ID.Variable, BRALATIX_EventId.None, 32, 16)), Node(BRALATIX_ID.Operator_Assign, BRALATIX_EventId.VariableSet, -1, 0), Node(function), Node(BRALATIX_ID.Bracket_Open), Node(BRALATIX_ID.Variable, varEvent, 0, 32), Node(BRALATIX_ID.Bracket_Close));
        }
    }
}
