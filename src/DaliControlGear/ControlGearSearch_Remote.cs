/*
 * Puts DALI control gear into localization states (a steady level, blinking or background) by
 * sending short byte packets through the unit's adapter with LocalizationSend. Each public action
 * first checks that the unit is online with DALI voltage, stops the unit's application and starts
 * a 60 retrigger. It then sends packets whose byte 0 is a TypeLocalizationCommand and byte 1 a
 * request id from NextRequestId. A caller may pass a handler, which is stored in
 * requestDelegationList under that id and fired by DlgSetLocalizationDataResult when a reply
 * echoes the id. The flags anySingleGearStateChanged and setBackgroundLight, with the remembered
 * selection, let later calls restore gear changed earlier, and GoOn returns gear to their last
 * state.
 */
using System;
using System.Collections.Generic;
using DaliCommunication;
using DaliCommunication.Adapter;
using Common;
using DaliControlGear;

namespace DaliControlGear
{
    public class ControlGearSearch_Remote : ControlGearSearch
    {
        /// <summary>
        /// Pairs a one-byte request id with the caller's result handler. The entry stays in
        /// requestDelegationList until a reply carrying the same id arrives, and is then removed.
        /// </summary>
        public class RequestDelegationItem
        {
            public byte requestId;
            public ControlGearSearch.ControlGearLocalizationResultEventHandler dlgControlGearLocalizationResult;
            public RequestDelegationItem(byte parRequestId, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
            {
                requestId = parRequestId;
                dlgControlGearLocalizationResult = parDlgControlGearLocalizationResult;
            }
        }

        /// <summary>
        /// Values written to byte 0 of each localization packet. Each command has an Ack value one
        /// higher, and DlgGoOnResult expects GearRecoverLastStateAck in byte 1 of the reply.
        /// </summary>
        public enum TypeLocalizationCommand : byte
        {
            GearSetBackground = 0x01,
            GearSetBackgroundAck = 0x02,
            GearSetLocalized = 0x03,
            GearSetLocalizedAck = 0x04,
            GearSetSingleMode = 0x05,
            GearSetSingleModeAck = 0x06,
            GearSetListMode = 0x07,
            GearSetListModeAck = 0x08,
            GearSetBlinkInterval = 0x09,
            GearSetBlinkIntervalAck = 0x0A,
            GearRecoverLastState = 0x0B,
            GearRecoverLastStateAck = 0x0C,
            GearStopBlinking = 0x0F,
            GearStopBlinkingAck = 0x10,
            RetriggerTimeOut = 0x11,
            RetriggerTimeOutAck = 0x12,
            TriggerTimeOut = 0x13,
            TriggerTimeOutAck = 0x14
        }

        /// <summary>
        /// ORed into the mode byte of most packets, setting the top bit; e.g. 0x03 | 128 gives
        /// 0x83.
        /// </summary>
        private const byte conAutoRestartMode = 128;

        /// <summary>
        /// Set when gear have been switched one by one. CheckResetStaticGearTestStates clears it
        /// after sending GearRecoverLastState before a whole-bus command, and GoOn clears it as
        /// well.
        /// </summary>
        private bool anySingleGearStateChanged;
        /// <summary>
        /// True once UpdatebackgroundState has sent a background mode with background blinking
        /// enabled. SelectGearList then returns previously selected gear to a background mode one
        /// by one instead of resending the whole background. GoOn resets it.
        /// </summary>
        private bool setBackgroundLight;
        /// <summary>
        /// Request id of the last GearRecoverLastState packet. DlgGoOnResult accepts only an Ack
        /// with this id and then sets it back to -1.
        /// </summary>
        private int goOnRequestId = -1;
        private bool stopQueryPassword = true;
        /// <summary>
        /// Gear from the most recent SelectGearList call, kept so the next selection can restore
        /// them. StopBlinking(false) empties it.
        /// </summary>
        Common.ElementContainer selectedGearContainer = new Common.ElementContainer();
        /// <summary>
        /// Pending result handlers, looked up by request id in DlgSetLocalizationDataResult; only
        /// the first matching entry is served and removed.
        /// </summary>
        List<RequestDelegationItem> requestDelegationList = new List<RequestDelegationItem>();


        public ControlGearSearch_Remote()
        {
            xmlName = "ControlGearSearch_Remote";
            name = "ControlGearSearch_Remote";
            stopQueryPassword = true;
        }

        /// <summary>
        /// Only stores the unit; no localization state is reset when it changes.
        /// </summary>
        public override void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            if (daliUnit != parDaliUnit)
            {
                daliUnit = parDaliUnit;
            }
        }
        public override void StateReset()
        {
        }

        /// <summary>
        /// Returns the request id of the GearSetBackground packet, or -1 when the unit is offline,
        /// DALI voltage is missing or LocalizationSend reports failure. The handler is registered
        /// before sending, so it stays in the list when the send fails.
        /// </summary>
        public override int AllGearLightOn(byte parPortMask, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            byte[] data = new byte[4];

            if (!CheckDaliUnit())
                return -1;

            // Stops the unit's running application before localization; the result delegate
            // ignores the outcome.
            daliUnit.ApplicationStop(stopQueryPassword, null, DlgApplicationStopResult);
            StartRetrigger(60);
            byte requestId = NextRequestId;
            if (parDlgControlGearLocalizationResult != null) requestDelegationList.Add(new RequestDelegationItem(requestId, parDlgControlGearLocalizationResult));

            // Must run before the background packet, so gear changed one by one are first returned
            // to their last state.
            CheckResetStaticGearTestStates();

            data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetBackground;
            data[1] = requestId;
            // Gives mode byte 0x83; AllGearLightOff sends 0x81 instead. Byte 3 carries the
            // caller's port mask unchanged.
            data[2] = 0x03 | conAutoRestartMode;
            data[3] = parPortMask;
            if (daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null) == false)
                return -1;

            return requestId;
        }

        /// <summary>
        /// Same sequence as AllGearLightOn; only the mode byte differs.
        /// </summary>
        public override int AllGearLightOff(byte parPortMask, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            byte[] data = new byte[4];

            if (!CheckDaliUnit())
                return -1;

            daliUnit.ApplicationStop(stopQueryPassword, null, DlgApplicationStopResult);
            StartRetrigger(60);
            byte requestId = NextRequestId;
            if (parDlgControlGearLocalizationResult != null) requestDelegationList.Add(new RequestDelegationItem(requestId, parDlgControlGearLocalizationResult));

            CheckResetStaticGearTestStates();

            data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetBackground;
            data[1] = requestId;
            data[2] = 0x01 | conAutoRestartMode;
            data[3] = parPortMask;
            if (daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null) == false)
                return -1;

            return requestId;
        }

        /// <summary>
        /// Sends GearRecoverLastState with GearStopBlinking in byte 2 and 0 in byte 3, without a
        /// result handler; GoOn sends the same packet with 1 in byte 3. goOnRequestId is updated
        /// here too, so DlgGoOnResult would also match an Ack to this packet.
        /// </summary>
        private void CheckResetStaticGearTestStates()
        {
            if (anySingleGearStateChanged == true)
            {
                anySingleGearStateChanged = false;
                byte[] sendBuffer = new byte[4];
                sendBuffer[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearRecoverLastState;
                goOnRequestId = NextRequestId;
                sendBuffer[1] = (byte)goOnRequestId;
                sendBuffer[2] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearStopBlinking;
                sendBuffer[3] = 0;
                daliUnit.adapter.LocalizationSend(sendBuffer, null, null);
            }
        }

        /// <summary>
        /// Makes parGearList the current selection. Unless parGearOnly is set, the background is
        /// updated first. On the first call this goes through UpdatebackgroundState. On later
        /// calls, each previously selected gear that is no longer in parGearList gets
        /// GearSetSingleMode: mode 0x06 when it is in parBackgroundList or that list is null, else
        /// 0x07. Each newly selected gear then gets its own GearSetSingleMode packet, either
        /// blinking or set to a steady level chosen from the background light option.
        /// </summary>
        public override void SelectGearList(Common.ElementContainer parGearList, bool parBlink, Common.ElementContainer parBackgroundList, bool parGearOnly)
        {
            if (!CheckDaliUnit())
                return;

            stopBlinkingEnabled = true;
            // Marks one-by-one changes, so the next whole-bus command sends GearRecoverLastState
            // first.
            anySingleGearStateChanged = true;
            daliUnit.ApplicationStop(stopQueryPassword, null, DlgApplicationStopResult);
            StartRetrigger(60);

            if (!parGearOnly)
            {
                if (setBackgroundLight == false)
                {
                    UpdatebackgroundState();
                }
                else
                {
                    // Walks the old selection, which is still in selectedGearContainer here; it is
                    // only replaced after this block.
                    for (int i = 0; i < selectedGearContainer.Count; i++)
                    {
                        ControlGear gear = selectedGearContainer[i] as ControlGear;
                        if (gear != null && (parGearList == null || parGearList.Exist(gear) == false))
                        {
                            byte mode;
                            if (parBackgroundList == null || parBackgroundList.Exist(gear) == true) mode = 0x06;
                            else mode = 0x07;
                            // Single-mode packet: command, request id, mode, a fixed 0 in byte 3,
                            // then the port and short address of one gear.
                            byte[] data = new byte[6];
                            data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetSingleMode;
                            data[1] = NextRequestId;
                            data[2] = (byte)(mode | conAutoRestartMode);
                            data[3] = 0;
                            data[4] = gear.port.Wert;
                            data[5] = gear.shortAddress.Wert;
                            daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null);
                        }
                    }
                }
            }

            // Replacing happens after the restore loop so that loop can still see the old gear;
            // Add receives the whole container.
            selectedGearContainer.Clear();
            selectedGearContainer.Add(parGearList);

            if (selectedGearContainer != null)
            {
                for (int i = 0; i < selectedGearContainer.Count; i++)
                {
                    ControlGear gear = selectedGearContainer[i] as ControlGear;

                    byte[] data = new byte[6];
                    data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetSingleMode;
                    data[1] = NextRequestId;
                    // Emergency gear get mode 0x89 (the GearSetBlinkInterval value with the
                    // restart bit); all other gear get 0x84.
                    if (parBlink == true)
                    {
                        if (gear.ExistDeviceType(ControlGear.DeviceType.Emergency))
                            data[2] = conAutoRestartMode | (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetBlinkInterval;
                        else
                            data[2] = conAutoRestartMode | 0x04;
                    }
                    else
                    {
                        byte backgroundLight = Common.Options.PropOptionData.backgroundLight.Wert;
                        // Off, Medium and unknown settings give 0x83; only BackgroundLightMax
                        // gives 0x81.
                        switch (backgroundLight)
                        {
                            case (byte)TypeOptionBackgroundLight.BackgroundLightOff:
                                data[2] = conAutoRestartMode | 0x03;
                                break;
                            case (byte)TypeOptionBackgroundLight.BackgroundLightMedium:
                                data[2] = conAutoRestartMode | 0x03;
                                break;
                            case (byte)TypeOptionBackgroundLight.BackgroundLightMax:
                                data[2] = conAutoRestartMode | 0x01;
                                break;
                            default:
                                data[2] = conAutoRestartMode | 0x03;
                                break;
                        }
                    }
                    // Byte 3 is 2 here, where the restore packets above use 0.
                    data[3] = 2;
                    data[4] = gear.port.Wert;
                    data[5] = gear.shortAddress.Wert;
                    daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null);
                }
            }

        }

        public override void StopBlinking()
        {
            StopBlinking(false);
        }

        /// <summary>
        /// Acts at most once per selection, because SelectGearList sets stopBlinkingEnabled and
        /// this method clears it, so repeated calls do nothing. With parUpdate false the packet
        /// carries 0x01 and the stored selection is dropped; with true it carries 0x03 and the
        /// selection is kept. When the unit is offline nothing is sent, but the flag is still
        /// cleared.
        /// </summary>
        public override void StopBlinking(bool parUpdate)
        {
            if (!stopBlinkingEnabled)
                return;
            stopBlinkingEnabled = false;

            if (daliUnit != null && daliUnit.IsOnline() == true)
            {
                byte[] sendBuffer = new byte[3];
                // Same value as TypeLocalizationCommand.GearStopBlinking.
                sendBuffer[0] = 0x0F;
                sendBuffer[1] = NextRequestId;
                if (parUpdate == false)
                    sendBuffer[2] = 0x01;
                else
                    sendBuffer[2] = 0x03;
                daliUnit.adapter.LocalizationSend(sendBuffer, DlgSetLocalizationDataResult, null);
            }
            if (parUpdate == false)
                selectedGearContainer.Clear();
        }

        public override void SelectGearListLightOn(Common.ElementContainer parGearList)
        {
            SelectGearListSetMode(parGearList, 0x03, null);
        }

        /// <summary>
        /// Returns the id of the last packet sent, to which the handler is bound, or -1.
        /// </summary>
        public int SelectGearListLightOn(Common.ElementContainer parGearList, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            return SelectGearListSetMode(parGearList, 0x03, parDlgControlGearLocalizationResult);
        }

        public override void SelectGearListLightOff(Common.ElementContainer parGearList)
        {
            SelectGearListSetMode(parGearList, 0x01, null);
        }

        public int SelectGearListLightOff(Common.ElementContainer parGearList, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            return SelectGearListSetMode(parGearList, 0x01, parDlgControlGearLocalizationResult);
        }

        /// <summary>
        /// Splits parGearList into GearSetListMode packets sized to the adapter's UserPackageSize
        /// and sends them in order. Each packet holds the mode with the restart bit, a fixed 1 in
        /// byte 3, the address count in byte 4 and one byte per gear from byte 5. The handler is
        /// attached only to the final packet, whose request id is returned. With no usable unit, or
        /// a null or empty list, the result is -1. ApplicationStop and the retrigger still run
        /// whenever the unit check passes.
        /// </summary>
        public int SelectGearListSetMode(Common.ElementContainer parGearList, byte parMode, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            int requestId = -1;
            if (!CheckDaliUnit())
                return requestId;

            daliUnit.ApplicationStop(stopQueryPassword, null, DlgApplicationStopResult);
            StartRetrigger(60);

            int i = 0;
            // Addresses per packet. For example, a UserPackageSize of 25 gives (25 - 5) / 2 = 10,
            // so 23 gear go out as packets of 10, 10 and 3.
            int adressItems = (daliUnit.adapter.UserPackageSize - 5) / 2;
            if (parGearList != null && parGearList.Count > 0)
            {
                anySingleGearStateChanged = true;

                do
                {
                    byte[] data = new byte[daliUnit.adapter.UserPackageSize];
                    data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetListMode;
                    requestId = NextRequestId;
                    data[1] = (byte)requestId;
                    data[2] = (byte)(parMode | conAutoRestartMode);
                    data[3] = 1;

                    int adressCounter = 0;
                    for (; ; )
                    {
                        // Entries that are not ControlGear are skipped without using a slot. If
                        // the list ends on such entries, the packet goes out with the count
                        // reached so far.
                        ControlGear gear = parGearList[i] as ControlGear;
                        if (gear == null)
                        {
                            if (++i >= parGearList.Count)
                                break;
                            continue;
                        }

                        // Packs the port into the top two bits and the short address below it;
                        // port 1 with short address 5 gives 64 | 5 = 69. DALI short addresses run
                        // from 0 to 63, so they fit in the low six bits.
                        byte bindAdress = (byte)(gear.port.Wert << 6);
                        bindAdress |= gear.shortAddress.Wert;
                        data[5 + adressCounter] = bindAdress;
                        ++i;
                        ++adressCounter;
                        if (i >= parGearList.Count || adressCounter >= adressItems)
                            break;
                    }
                    data[4] = (byte)adressCounter;

                    // i equals Count only once the last packet is filled, so earlier packets carry
                    // no handler.
                    if (i == parGearList.Count && parDlgControlGearLocalizationResult != null)
                        requestDelegationList.Add(new RequestDelegationItem((byte)requestId, parDlgControlGearLocalizationResult));

                    daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null);
                }
                while (i < parGearList.Count);
            }

            return requestId;
        }

        public override void UpdatsSelectGear(Common.ElementContainer parBackgroundList, bool parForceSelect)
        {
            UpdatebackgroundState();
        }

        public override void CancelSelectGear()
        {
        }

        /// <summary>
        /// Ends localization: clears both state flags and sends GearRecoverLastState with 1 in byte
        /// 3, whose reply goes to DlgGoOnResult. It sends without CheckDaliUnit, so daliUnit must
        /// already be set.
        /// </summary>
        public override void GoOn()
        {
            anySingleGearStateChanged = false;
            setBackgroundLight = false;
            byte[] sendBuffer = new byte[4];
            sendBuffer[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearRecoverLastState;
            goOnRequestId = NextRequestId;
            sendBuffer[1] = (byte)goOnRequestId;
            sendBuffer[2] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearStopBlinking;
            sendBuffer[3] = 1;
            daliUnit.adapter.LocalizationSend(sendBuffer, DlgGoOnResult, null);
        }
        /// <summary>
        /// Accepts only replies longer than three bytes whose byte 1 is GearRecoverLastStateAck and
        /// byte 2 the stored goOnRequestId. A non-zero byte 3 then marks the unit's play setting
        /// valid.
        /// </summary>
        private void DlgGoOnResult(byte[] data, object parTag)
        {
            if (data != null && data.Length > 3 && data[1] == (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearRecoverLastStateAck && data[2] == goOnRequestId)
            {
                goOnRequestId = -1;
                if (data[3] != 0)
                {
                    daliUnit.configurationBinary.play.ValidWert = true;
                }
            }
        }

        /// <summary>
        /// Stores the timeout and sends it low byte first in bytes 3 and 4; e.g. 300 (0x012C) goes
        /// out as 0x2C, 0x01. When the unit is offline nothing is stored or sent.
        /// </summary>
        public override void SetRestartTimeOut(UInt16 parTimeOut)
        {
            if (daliUnit != null && daliUnit.IsOnline() == true)
            {
                restartTimeOut = parTimeOut;
                byte[] sendBuffer = new byte[5];
                sendBuffer[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.TriggerTimeOut;
                sendBuffer[1] = NextRequestId;
                sendBuffer[2] = 0x03;
                sendBuffer[3] = (byte)((parTimeOut & 0x00FF));
                sendBuffer[4] = (byte)((parTimeOut & 0xFF00) >> 8);
                daliUnit.adapter.LocalizationSend(sendBuffer, null, null);
            }
        }

        /// <summary>
        /// Sent without a handler, so no reply is tracked.
        /// </summary>
        public override void SendRetriggerTimeOut()
        {
            if (daliUnit != null && daliUnit.IsOnline() == true)
            {
                byte[] sendBuffer = new byte[3];
                sendBuffer[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.RetriggerTimeOut;
                sendBuffer[1] = NextRequestId;
                sendBuffer[2] = 0x00;
                daliUnit.adapter.LocalizationSend(sendBuffer, null, null);
            }
        }

        public override void ClearSendCommandActionContainer()
        {
        }

        /// <summary>
        /// When background blinking is enabled, sends GearSetBackground for port mask 0x0F with a
        /// mode taken from the background light option: Off 0x81, Medium 0x82, Max and unknown
        /// 0x83. It then sends GearSetLocalized with 1 when only edited devices should show, and
        /// sets setBackgroundLight. Otherwise it sends GearSetBackground with mode 0 for the same
        /// mask and clears the flag.
        /// </summary>
        private void UpdatebackgroundState()
        {
            byte[] data = null;

            if (Common.Options.PropOptionData.blinkBackground.Wert == true)
            {
                data = new byte[4];
                data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetBackground;
                data[1] = NextRequestId;

                switch (Common.Options.PropOptionData.backgroundLight.Wert)
                {
                    case (byte)TypeOptionBackgroundLight.BackgroundLightOff:
                        data[2] = conAutoRestartMode | 0x01;
                        break;
                    case (byte)TypeOptionBackgroundLight.BackgroundLightMedium:
                        data[2] = conAutoRestartMode | 0x02;
                        break;
                    case (byte)TypeOptionBackgroundLight.BackgroundLightMax:
                    default:
                        data[2] = conAutoRestartMode | 0x03;
                        break;
                }

                data[3] = 0x0F;
                daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null);

                data = new byte[3];
                data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetLocalized;
                data[1] = NextRequestId;
                if (Common.Options.PropOptionData.showOnlyEditDevies.Wert == true)
                    data[2] = 0x01;
                else
                    data[2] = 0x00;

                daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null);
                setBackgroundLight = true;
            }
            else
            {
                data = new byte[4];
                data[0] = (byte)ControlGearSearch_Remote.TypeLocalizationCommand.GearSetBackground;
                data[1] = NextRequestId;
                data[2] = 0x00;
                data[3] = 0x0F;
                daliUnit.adapter.LocalizationSend(data, DlgSetLocalizationDataResult, null);

                setBackgroundLight = false;
            }
        }

        /// <summary>
        /// Matches byte 2 of the reply against the stored request ids, calls the first matching
        /// handler with that id and true, and removes its entry; replies without a match are
        /// ignored.
        /// </summary>
        private void DlgSetLocalizationDataResult(byte[] data, object parTag)
        {
            for (int i = 0; i < requestDelegationList.Count; i++)
            {
                if (requestDelegationList[i].requestId == data[2])
                {
                    if (requestDelegationList[i].dlgControlGearLocalizationResult != null)
                        requestDelegationList[i].dlgControlGearLocalizationResult(data[2], true);
                    requestDelegationList.RemoveAt(i);
                    break;
                }
            }
        }

        private void DlgApplicationStopResult(DaliCommunication.TypeResult parTypeResult, object parTag)
        {
        }

        /// <summary>
        /// True only when a unit is set, online and reports DALI voltage.
        /// </summary>
        private bool CheckDaliUnit()
        {
            if (daliUnit == null || !daliUnit.IsOnline() || !daliUnit.IsDaliVoltageOk())
                return false;

            return true;
        }

        /// <summary>
        /// Maps the background light option to a mode for selected gear: 0x01 for Max and 0x03 for
        /// every other value, the same choice as the steady case in SelectGearList.
        /// </summary>
        private byte HelperModeGearSelect()
        {
            switch (Common.Options.PropOptionData.GetOptionByte("backgroundLight"))
            {
                case (byte)TypeOptionBackgroundLight.BackgroundLightOff:
                    return 0x03;
                case (byte)TypeOptionBackgroundLight.BackgroundLightMedium:
                    return 0x03;
                case (byte)TypeOptionBackgroundLight.BackgroundLightMax:
                    return 0x01;
                default:
                    return 0x03;
            }
        }
        /// <summary>
        /// Maps the background light option to a background mode: Off and unknown give 0x01 and Max
        /// gives 0x03. Medium gives 0x02, except for the Input device type, which gets 0x01.
        /// </summary>
        private byte HelperModeGearBackground(byte parDeviceType)
        {
            switch (Common.Options.PropOptionData.GetOptionByte("backgroundLight"))
            {
                case (byte)TypeOptionBackgroundLight.BackgroundLightOff:
                    return 0x01;
                case (byte)TypeOptionBackgroundLight.BackgroundLightMedium:
                    if (parDeviceType == ControlGear.DeviceType.Input)
                        return 0x01;
                    else
                        return 0x02;
                case (byte)TypeOptionBackgroundLight.BackgroundLightMax:
                    return 0x03;
                default:
                    return 0x01;
            }
        }

        /// <summary>
        /// Uses the selected-gear mode when only edited devices are shown, otherwise the background
        /// mode for the device type.
        /// </summary>
        private byte HelperModeGearNotEdit(byte parDeviceType)
        {
            if (Common.Options.PropOptionData.GetOptionBool("showOnlyEditDevies"))
                return HelperModeGearSelect();
            else
                return HelperModeGearBackground(parDeviceType);
        }

    }
}
