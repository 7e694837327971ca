/*
 * Offers the same gear localization actions as a REST client: each action posts a JSON body to an
 * endpoint under /api/bmsapi/service/blinking/gear on the unit's RestDeviceAdapter. CheckDaliUnit
 * gates every post; it looks the adapter up among the unit's elements when needed and drops it
 * when the unit is offline. A post that returns Ok at once is handed straight to the same result
 * method that is also passed to DoCallRestPost. Those result methods either start the retrigger or
 * copy controllerRunning into the unit's play flag. As in the byte-packet variant, flags and the
 * stored selection decide whether the whole background is sent or only the replaced gear are
 * returned to a background mode.
 */
using System;
using CloudEmma;
using DaliCommunication;
using Common;

namespace DaliControlGear
{
    public class ControlGearSearch_Rest : ControlGearSearch
    {
        private const byte conAutoRestartMode = 128;
        private const string conRestPort = "27020";

        /// <summary>
        /// Found by CheckDaliUnit and set to null when the unit is offline or replaced, so each use
        /// must follow a passing CheckDaliUnit.
        /// </summary>
        CloudEmma.RestDeviceAdapter restDeviceAdapter;
        private bool modeSelect;
        /// <summary>
        /// Set by SelectGearListHelper whenever a gear list is posted. The next AllGearLightOn or
        /// AllGearLightOff then first posts finish with noRestart; GoOn also clears it.
        /// </summary>
        private bool anySingleGearStateChanged;
        /// <summary>
        /// True after UpdateBackgroundState ran with background blinking on. SelectGearList then
        /// only returns the replaced gear to a background mode.
        /// </summary>
        private bool setBackgroundLight;
        Common.ElementContainer selectedGearContainer = new Common.ElementContainer();

        public ControlGearSearch_Rest()
        {
            xmlName = "ControlGearSearch_Rest";
            name = "ControlGearSearch_Rest";
        }

        /// <summary>
        /// When the unit changes, a previous unit still in select mode is first deselected through
        /// SelectGear. The cached adapter is then dropped, so CheckDaliUnit looks it up again on
        /// the new unit.
        /// </summary>
        public override void SetDaliUnit(DaliCommunication.DaliUnit_BaseExtended parDaliUnit)
        {
            if (this.daliUnit != parDaliUnit)
            {
                if (this.daliUnit != null)
                {
                    if (modeSelect == true)
                        SelectGear(null, false, null);
                }
                restDeviceAdapter = null;
                modeSelect = false;
                daliUnit = parDaliUnit;
            }
        }

        public override void StateReset()
        {
            base.StateReset();
        }

        /// <summary>
        /// Posts a max background on the given ports. The returned value is a fresh NextRequestId
        /// drawn after the post, and no handler is stored for it.
        /// </summary>
        public override int AllGearLightOn(byte parPortMask, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            CheckResetStaticGearTestStates();
            SetBackgroundLight(parPortMask, "max", false);
            return NextRequestId;
        }
        public override int AllGearLightOff(byte parPortMask, ControlGearSearch.ControlGearLocalizationResultEventHandler parDlgControlGearLocalizationResult)
        {
            CheckResetStaticGearTestStates();
            SetBackgroundLight(parPortMask, "off", false);
            return NextRequestId;
        }

        /// <summary>
        /// Posts finish with noRestart after one-by-one changes. The flag is cleared even when the
        /// unit check then fails, and the post's result is not acted on.
        /// </summary>
        private void CheckResetStaticGearTestStates()
        {
            if (anySingleGearStateChanged == true)
            {
                anySingleGearStateChanged = false;
                if (!CheckDaliUnit())
                    return;
                JsonItem parameter = new JsonItem();
                parameter.BuildAddProperty("noRestart", true);

                RestDeviceResult restResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/gear/finish", parameter);
                switch (restResult.result)
                {
                    case RestDeviceResult.TypeResult.Ok:
                        break;
                    case RestDeviceResult.TypeResult.Wait:
                        break;
                    case RestDeviceResult.TypeResult.Error:
                        break;
                }
            }
        }

        /// <summary>
        /// Posts the mode, the port mask, whether only localized devices are affected, autoRestart
        /// and a timeout of 60 to background. Only an immediate Ok result is handled here; a Wait
        /// result is left to the delegate given to DoCallRestPost.
        /// </summary>
        private void SetBackgroundLight(byte parPortMask, string parMode, bool parLocalizedDevices)
        {
            if (!CheckDaliUnit())
                return;

            JsonItem parameter = new JsonItem();
            parameter.BuildAddProperty("mode", parMode);
            parameter.BuildAddProperty("portMask", parPortMask);
            parameter.BuildAddProperty("localizedDevices", parLocalizedDevices);
            parameter.BuildAddProperty("autoRestart", true);
            parameter.BuildAddProperty("timeoutTime", 60);

            RestDeviceResult restResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/gear/background", parameter, DlgSetBackgroundLightResult);
            switch (restResult.result)
            {
                case RestDeviceResult.TypeResult.Ok:
                    DlgSetBackgroundLightResult(restResult);
                    break;
                case RestDeviceResult.TypeResult.Wait:
                    break;
                case RestDeviceResult.TypeResult.Error:
                    break;
            }


        }

        /// <summary>
        /// Starts the retrigger only after an Ok result with HTTP status 200; the byte-packet
        /// variant starts it before sending.
        /// </summary>
        private void DlgSetBackgroundLightResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.httpStatusCode == 200)
                {
                    StartRetrigger(60);
                }
            }
        }


        /// <summary>
        /// Makes parGearList the current selection. Unless parGearOnly is set, the first call sends
        /// the whole background through UpdateBackgroundState. Later calls split the previous gear
        /// that are no longer selected into two posts: those in parBackgroundList (or all of them
        /// when that list is null) with mode "backgroud", and the rest with "localizedBackground".
        /// The new selection is then posted either in blink groups or as one steady mode.
        /// </summary>
        public override void SelectGearList(Common.ElementContainer parGearList, bool parBlink, Common.ElementContainer parBackgroundList, bool parGearOnly)
        {
            string mode = string.Empty;
            Common.ElementContainer devideList = new Common.ElementContainer();

            if (!CheckDaliUnit())
                return;

            stopBlinkingEnabled = true;
            if (!parGearOnly)
            {
                if (setBackgroundLight == false)
                {
                    UpdateBackgroundState();
                }
                else
                {
                    for (int i = 0; i < selectedGearContainer.Count; i++)
                    {
                        ControlGear gear = selectedGearContainer[i] as ControlGear;
                        if (gear != null && (parGearList == null || parGearList.Exist(gear) == false))
                        {
                            if (parBackgroundList == null || parBackgroundList.Exist(gear) == true)
                                devideList.Add(gear);
                        }
                    }
                    if (devideList.Count > 0)
                        SelectGearListHelper(devideList, "backgroud");
                    devideList.Clear();
                    for (int i = 0; i < selectedGearContainer.Count; i++)
                    {
                        ControlGear gear = selectedGearContainer[i] as ControlGear;
                        if (gear != null && (parGearList == null || parGearList.Exist(gear) == false))
                        {
                            if (parBackgroundList != null && parBackgroundList.Exist(gear) == false)
                                devideList.Add(gear);
                        }
                    }
                    if (devideList.Count > 0)
                        SelectGearListHelper(devideList, "localizedBackground");
                }
            }

            selectedGearContainer.Clear();
            // Add receives the whole container; replacing happens only after the loops above have
            // used the old selection.
            selectedGearContainer.Add(parGearList);

            if (parBlink == true)
            {
                bool processEmergency = false;
                devideList.Clear();
                for (int i = 0; i < selectedGearContainer.Count; i++)
                {
                    ControlGear gear = selectedGearContainer[i] as ControlGear;

                    // Gear with neither type blink as blinkMinMax; the others are handled in the
                    // pass below.
                    if (gear.ExistDeviceType(ControlGear.DeviceType.Emergency) == false && gear.ExistDeviceType(ControlGear.DeviceType.CircuitBreaker) == false)
                        devideList.Add(gear);
                    else
                        processEmergency = true;
                }
                if (devideList.Count > 0)
                    SelectGearListHelper(devideList, "blinkMinMax");
                // A gear carrying both the Emergency and the CircuitBreaker type ends up in both
                // of the following posts.
                if (processEmergency == true)
                {
                    devideList.Clear();
                    for (int i = 0; i < selectedGearContainer.Count; i++)
                    {
                        ControlGear gear = selectedGearContainer[i] as ControlGear;

                        if (gear.ExistDeviceType(ControlGear.DeviceType.Emergency) == true)
                            devideList.Add(gear);
                    }
                    if (devideList.Count > 0)
                        SelectGearListHelper(devideList, "blinkMinMaxEmerg");
                    devideList.Clear();
                    for (int i = 0; i < selectedGearContainer.Count; i++)
                    {
                        ControlGear gear = selectedGearContainer[i] as ControlGear;

                        if (gear.ExistDeviceType(ControlGear.DeviceType.CircuitBreaker) == true)
                            devideList.Add(gear);
                    }
                    if (devideList.Count > 0)
                        SelectGearListHelper(devideList, "blinkOffMax");
                }
            }
            else
            {
                byte backgroundLight = Common.Options.PropOptionData.backgroundLight.Wert;
                // Selected gear take the opposite of the background: off against a Max background,
                // max against Off, Medium or any other setting.
                if (backgroundLight == (byte)TypeOptionBackgroundLight.BackgroundLightMax)
                    mode = "off";
                else
                    mode = "max";
                SelectGearListHelper(selectedGearContainer, mode);
            }
        }

        /// <summary>
        /// Builds one JSON body with a deviceList entry (port and short address) per ControlGear,
        /// adds the mode and runState stopAutostart, and posts it to start. Nothing is posted when
        /// the list is null or holds no ControlGear, but any non-null list still sets
        /// anySingleGearStateChanged.
        /// </summary>
        private void SelectGearListHelper(Common.ElementContainer parGearList, string parMode)
        {
            JsonItem data = null;
            JsonItem element = null;

            if (!CheckDaliUnit())
                return;

            if (parGearList != null)
            {
                anySingleGearStateChanged = true;
                for (int i = 0; i < parGearList.Count; i++)
                {
                    ControlGear gear = parGearList[i] as ControlGear;
                    if (gear != null)
                    {
                        element = new JsonItem();
                        element.BuildAddProperty("port", gear.port.Wert);
                        element.BuildAddProperty("shortAddress", gear.shortAddress.Wert);
                        if (data == null)
                            data = new JsonItem();
                        data.BuildAddArrayItem("deviceList", element);
                    }
                }
            }

            if (data != null)
            {
                data.BuildAddProperty("mode", parMode);
                data.BuildAddProperty("runState", "stopAutostart");
                RestDeviceResult restResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/gear/start", data, DlgSelectGearListResult);
                switch (restResult.result)
                {
                    case RestDeviceResult.TypeResult.Ok:
                        DlgSelectGearListResult(restResult);
                        break;
                    case RestDeviceResult.TypeResult.Wait:
                        break;
                    case RestDeviceResult.TypeResult.Error:
                        break;
                }
            }
        }

        /// <summary>
        /// Copies controllerRunning from a JSON body into the unit's play flag, defaulting to true
        /// when the property is absent. This method does not check the HTTP status; DlgGoOnResult
        /// requires 200.
        /// </summary>
        private void DlgSelectGearListResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.typeBody == RestDeviceResult.TypeBody.Json)
                {
                    JsonItem body = parRestDeviceResult.bodyAsJsonItem;
                    if (body != null && daliUnit.configurationBinary != null)
                    {
                        daliUnit.configurationBinary.play.ValidWert = body.GetPropertyBool("controllerRunning", true);
                    }
                }
            }
        }

        public override void StopBlinking()
        {
            StopBlinking(false);
        }
        /// <summary>
        /// Acts once per selection through stopBlinkingEnabled, which is cleared before the unit
        /// check, so a failed check still uses it up and keeps the stored selection. Mode last is
        /// sent when parUpdate is false, and the selection is then forgotten. Mode
        /// localizedBackground is sent when parUpdate is true, and the selection is kept.
        /// </summary>
        public override void StopBlinking(bool parUpdate)
        {
            JsonItem parameter = new JsonItem();
            if (!stopBlinkingEnabled)
                return;
            stopBlinkingEnabled = false;

            if (!CheckDaliUnit())
                return;

            if (parUpdate == false)
                parameter.BuildAddProperty("mode", "last");
            else
                parameter.BuildAddProperty("mode", "localizedBackground");
            RestDeviceResult restResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/gear/stop", parameter, DlgSelectGearListResult);
            switch (restResult.result)
            {
                case RestDeviceResult.TypeResult.Ok:
                    DlgSelectGearListResult(restResult);
                    break;
                case RestDeviceResult.TypeResult.Wait:
                    break;
                case RestDeviceResult.TypeResult.Error:
                    break;
            }

            if (parUpdate == false)
                selectedGearContainer.Clear();
        }

        /// <summary>
        /// Posts parGearList to start with mode max and marks one-by-one changes; no request id or
        /// handler is involved.
        /// </summary>
        public override void SelectGearListLightOn(Common.ElementContainer parGearList)
        {
            SelectGearListHelper(parGearList, "max");
        }

        public override void SelectGearListLightOff(Common.ElementContainer parGearList)
        {
            SelectGearListHelper(parGearList, "off");
        }


        public override void UpdatsSelectGear(Common.ElementContainer parBackgroundList, bool parForceSelect)
        {
            UpdateBackgroundState();
        }

        /// <summary>
        /// Clears both flags and stops the retrigger before the unit check, so local state is reset
        /// even when nothing can be posted.
        /// </summary>
        public override void GoOn()
        {
            anySingleGearStateChanged = false;
            setBackgroundLight = false;
            StopRetrigger();
            if (!CheckDaliUnit())
                return;
            RestDeviceResult restResult = restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/gear/finish", DlgGoOnResult);
            switch (restResult.result)
            {
                case RestDeviceResult.TypeResult.Ok:
                    DlgGoOnResult(restResult);
                    break;
                case RestDeviceResult.TypeResult.Wait:
                    break;
                case RestDeviceResult.TypeResult.Error:
                    break;
            }
        }
        /// <summary>
        /// Requires HTTP status 200 as well as Ok before copying controllerRunning into the play
        /// flag.
        /// </summary>
        private void DlgGoOnResult(RestDeviceResult parRestDeviceResult)
        {
            if (parRestDeviceResult.result == RestDeviceResult.TypeResult.Ok)
            {
                if (parRestDeviceResult.httpStatusCode == 200)
                {
                    JsonItem body = parRestDeviceResult.bodyAsJsonItem;
                    if (body != null && daliUnit.configurationBinary != null)
                    {
                        daliUnit.configurationBinary.play.ValidWert = body.GetPropertyBool("controllerRunning", true);
                    }
                }
            }
        }


        /// <summary>
        /// Only stored locally; nothing is posted.
        /// </summary>
        public override void SetRestartTimeOut(UInt16 parTimeOut)
        {
            restartTimeOut = parTimeOut;
        }

        public override void SendRetriggerTimeOut()
        {
            if (!CheckDaliUnit())
                return;

            restDeviceAdapter.DoCallRestPost("/api/bmsapi/service/blinking/gear/retrigger-timeout", null);
        }

        public override void ClearSendCommandActionContainer()
        {
            base.ClearSendCommandActionContainer();
        }

        /// <summary>
        /// Picks the background mode from the options when background blinking is on: off for Off,
        /// min for Medium, and max for Max or any unknown value. Otherwise it uses nothing. The
        /// mode goes to SetBackgroundLight with port mask 0x03 and the show-only-edited option.
        /// </summary>
        private void UpdateBackgroundState()
        {
            String mode = "nothing";
            bool locDevs = false;

            if (Common.Options.PropOptionData.blinkBackground.Wert == true)
            {
                setBackgroundLight = true;
                switch (Common.Options.PropOptionData.backgroundLight.Wert)
                {
                    case (byte)TypeOptionBackgroundLight.BackgroundLightOff:
                        mode = "off";
                        break;
                    case (byte)TypeOptionBackgroundLight.BackgroundLightMedium:
                        mode = "min";
                        break;
                    case (byte)TypeOptionBackgroundLight.BackgroundLightMax:
                    default:
                        mode = "max";
                        break;
                }
            }
            else
            {
                setBackgroundLight = false;
                mode = "nothing";
            }

            if (Common.Options.PropOptionData.showOnlyEditDevies.Wert == true)
                locDevs = true;
            else
                locDevs = false;
            SetBackgroundLight(0x03 /*pPortMask*/, mode /*pCommand*/, locDevs /*pLocalizedDevices*/);
        }
        private void DlgSetLocalizationDataResult(byte[] data, object parTag)
        {
        }

        /// <summary>
        /// Fails when the unit is missing, offline or without DALI voltage, and then drops the
        /// cached adapter. Otherwise it looks the adapter up by XML name when none is cached and
        /// requires CheckConnection to succeed.
        /// </summary>
        private bool CheckDaliUnit()
        {
            if (daliUnit == null || !daliUnit.IsOnline() || !daliUnit.IsDaliVoltageOk())
            {
                restDeviceAdapter = null;
                return false;
            }

            if (restDeviceAdapter == null)
            {
                restDeviceAdapter = daliUnit.GetElementByXmlName("RestDeviceAdapter") as RestDeviceAdapter;
            }

            if (restDeviceAdapter == null || restDeviceAdapter.CheckConnection() == false)
                return false;

            return true;
        }

        /// <summary>
        /// Maps the background light option to a mode for selected gear: 0x01 for Max, 0x03 for
        /// every other value.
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
        /// Background mode by option: Off and unknown give 0x01 and Max gives 0x03. Medium gives
        /// 0x02, except for the Input device type, which gets 0x01.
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
    }
}
