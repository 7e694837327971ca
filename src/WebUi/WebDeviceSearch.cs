/*
 * WebDeviceSearch runs device searches for the web front end through a DeviceManagerTcp, which is
 * either found on the application's online daliUnit or created for it. Every action except the
 * state queries first calls CheckDeviceManager, which fails when there is no application or the
 * unit is offline, and otherwise caches the manager until SetApplication switches to another
 * application. A normal search sends its result to DlgDeviceManagerResult. On success, that method
 * reconciles the application's gear and DALI inputs with what was found, saves the application
 * file if a name is set, and then calls the caller's handler. The ECG-replace search gives the
 * caller's handler straight to the manager and skips that step.
 */
using System.Net.Sockets;
using DaliCommunication;
using Common;
using Bralatix;
using DaliApplication;

namespace WebUi
{
    public class WebDeviceSearch
    {

        AppApplication application = null;
        ///<summary>Variable</summary>
        DeviceManagerTcp deviceManager = null;
        ///<summary>Variable</summary>
        DeviceManager.DeviceManagerResultHandler dlgDeviceSearchResult = null;

        public WebDeviceSearch()
        {
        }

        /// <summary>
        /// Clearing deviceManager makes the next CheckDeviceManager look it up again on the new
        /// application's unit. Passing the same application keeps the cached manager.
        /// </summary>
        public void SetApplication(AppApplication parApplication)
        {
            if (application != parApplication)
            {
                application = parApplication;
                deviceManager = null;
            }
        }


        /// <summary>
        /// The caller's handler is kept in a field so that DlgDeviceManagerResult can forward the
        /// result. Starting another search replaces it. CheckDeviceManager already requires an
        /// application, so the input-channel flag always comes from the application options once a
        /// search starts. The method returns false without searching while the unit is offline.
        /// </summary>
        public bool StartSearch(bool parFlagControlGear, bool parFlagInputDevice, byte parSelectPortMask, byte portMaskCuplerSyrovio, byte portMaskCuplerIec, bool parFlagStopPlayer, DeviceManager.DeviceManagerResultHandler parDlgDeviceSearchResult)
        {
            if (CheckDeviceManager())
            {
                dlgDeviceSearchResult = parDlgDeviceSearchResult;

                bool flagHelperSeperateInputchannel = false;
                if (application != null)
                {
                    flagHelperSeperateInputchannel = application.applicationOptions.visibleValuableData.Wert;
                }

                return deviceManager.StartSearch(parFlagControlGear, parFlagInputDevice, parSelectPortMask, portMaskCuplerSyrovio, portMaskCuplerIec, null, null, null, null, flagHelperSeperateInputchannel, 
                    null, 0, new DeviceManager.DeviceManagerResultHandler(DlgDeviceManagerResult), null, parFlagStopPlayer, false);
            }
            return false;
        }

        /// <summary>
        /// The reconciliation and the save happen only on success. The caller's handler is called
        /// in both cases, with the manager's three values unchanged.
        /// </summary>
        private void DlgDeviceManagerResult(bool parOk, bool parFlagExistErrorData, byte parErrorId)
        {
            if (parOk)
            {
                UpdateAllDeviceActivatedToMissing();
                // The file is written only when fileName has text. The return value of the
                // reconciliation is not used here.
                if (application != null && !string.IsNullOrEmpty(application.fileName.Text))
                {
                    application.WriteXmlFile(application.fileName.Text);
                }
            }

            if (dlgDeviceSearchResult != null)
            {
                dlgDeviceSearchResult(parOk, parFlagExistErrorData, parErrorId);
            }
        }

        /// <summary>
        /// This search always asks for control gear only, with no input devices and both coupler
        /// masks at 0. It passes false as the input-channel flag and true as the last argument. Its
        /// result goes straight to the caller's handler, without reconciling or saving.
        /// </summary>
        public bool StartSearchForEcgReplace(byte parSelectPortMask, bool parFlagStopPlayer, DeviceManager.DeviceManagerResultHandler parDlgDeviceSearchResult)
        {
            if (CheckDeviceManager())
            {
                bool flagHelperSeperateInputchannel = false;
                if (application != null)
                {
                    flagHelperSeperateInputchannel = application.applicationOptions.visibleValuableData.Wert;
                }

                return deviceManager.StartSearch(true, false, parSelectPortMask, 0, 0, null, null, null, null, false, 
                    null, 0, parDlgDeviceSearchResult, null, parFlagStopPlayer, true);
            }
            return false;
        }

        /// <summary>
        /// Returns false if the unit is offline, even when a search was started earlier.
        /// </summary>
        public bool Cancel()
        {
            if (CheckDeviceManager())
            {
                return deviceManager.CancelSearch();
            }
            return false;
        }

        /// <summary>
        /// This does not call CheckDeviceManager, so it never creates a manager and returns false
        /// until one has been cached. Any state other than Nothing and SearchFinish counts as
        /// running, including error states.
        /// </summary>
        public bool IsDeviceSearchRunning()
        {
            DeviceManager.TypeState stat = DeviceManager.TypeState.Nothing;
            if (deviceManager != null)
            {
                stat = deviceManager.GetActualState();
            }
            else
            {
                return false;
            }
            return !(stat == DeviceManager.TypeState.Nothing || stat == DeviceManager.TypeState.SearchFinish);
        }

        /// <summary>
        /// Goes through GetActualState, which gives ERROR_NoConnection when the unit is offline, so
        /// the manager's text for that state is returned. "No device manager" appears only while no
        /// manager has been cached.
        /// </summary>
        public string GetActualStateString()
        {
            if (deviceManager != null)
            {
                return deviceManager.GetActualStateString(GetActualState());
            }
            else
            {
                return "No device manager";
            }
        }

        public DeviceManager.TypeState GetActualState()
        {
            if (CheckDeviceManager())
            {
                return deviceManager.GetActualState();
            }
            return DeviceManager.TypeState.ERROR_NoConnection;
        }

        /// <summary>
        /// The manager is looked up by xml name on daliUnit first, and a new DeviceManagerTcp is
        /// created only if none is found. Whenever the unit is online, the method returns true.
        /// </summary>
        private bool CheckDeviceManager()
        {
            if (application != null && application.daliUnit != null && application.daliUnit.IsOnline())
            {
                if (deviceManager == null)
                {
                    deviceManager = application.daliUnit.GetElementByXmlName("DeviceManagerTcp") as DeviceManagerTcp;
                    if (deviceManager == null)
                    {
                        deviceManager = new DeviceManagerTcp(application.daliUnit);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns>There are device missing, which are not existing any more</returns>
        public bool UpdateAllDeviceActivatedToMissing()
        {
            bool result = false;

            if (application != null)
            {
                // The loop runs backwards so that a destroyed entry does not shift the indices
                // that are still to be visited. For example, with a real inactive gear, a virtual
                // used active gear and a virtual unused gear, the result is true and the three
                // gears are activated, deactivated and destroyed in turn.
                for (int i = application.outputContainer.Count - 1; i >= 0; i--)
                {
                    AppOutput_BLGear output = application.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (output != null && output.dummyDevice.Wert == false)
                    {
                        if (!output.IsVirtual)
                        {
                            if (!output.IsActivated)
                            {
                                output.activated.ValidWert = true;
                                result = true;
                            }
                        }
                        else if (output.IsUsed || output.titleChanged.Wert)
                        {
                            if (output.IsActivated)
                            {
                                output.activated.ValidWert = false;
                                result = true;
                            }
                        }
                        else
                        {
                            application.DesignDestroyGear(output);
                        }
                    }
                }

                for (int i = application.inputContainer.Count - 1; i >= 0; i--)
                {
                    AppInput input = application.inputContainer.GetElement(i) as AppInput;
                    if (input != null && input.InputFamily == AppInput.TypeInputFamily.Dali && input.dummyDevice.Wert == false)
                    {
                        // Mirrors the output rules, except that "used or renamed" is decided by
                        // HelperIfInputDeviceUsedOrRenamed.
                        if (!input.IsVirtual)
                        {
                            if (!input.activated.Wert)
                            {
                                input.activated.ValidWert = true;
                                result = true;
                            }
                        }
                        else if (HelperIfInputDeviceUsedOrRenamed(input))
                        {
                            if (input.activated.Wert)
                            {
                                input.activated.ValidWert = false;
                                result = true;
                            }
                        }
                        else
                        {
                            // An input is removed together with its whole coupler, taking the
                            // input coupler first and the control coupler if there is none.
                            // Without a coupler only the input is removed. An input with no
                            // connected DeviceTitel is left untouched.
                            DeviceTitel devTit = input.ConnectDeviceTitel;
                            if (devTit != null)
                            {
                                DeviceTitel cpl = devTit.PropInputCoupler;
                                if (cpl == null)
                                {
                                    cpl = devTit.PropControlCoupler;
                                }
                                if (cpl != null)
                                {
                                    application.DesignDestroyInputCoupler(cpl);
                                }
                                else
                                {
                                    application.DesignDestroyInput(input);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// If the input belongs to a coupler, the result is true when the coupler was renamed, or
        /// when any of its InputChannel or ControlInstance titles has an AppInput that is used or
        /// renamed. Otherwise the result is false. Without a coupler or a DeviceTitel, the result
        /// is the input's own IsUsed, and its title change is ignored. A null input gives false.
        /// </summary>
        private bool HelperIfInputDeviceUsedOrRenamed(AppInput parInput)
        {
            if (parInput != null)
            {
                DeviceTitel devTit = parInput.ConnectDeviceTitel;
                if (devTit != null)
                {
                    DeviceTitel cpl = devTit.PropInputCoupler;
                    if (cpl == null)
                    {
                        cpl = devTit.PropControlCoupler;
                    }
                    if (cpl != null)
                    {
                        if (cpl.titleChanged.Wert == true)
                        {
                            return true;
                        }
                        for (int i = 0; i < cpl.UserCount; i++)
                        {
                            DeviceTitel tit = cpl.UserGetElement(i) as DeviceTitel;
                            if (tit != null)
                            {
                                if (tit.deviceTitelClass == TypeDeviceTitelClass.InputChannel || tit.deviceTitelClass == TypeDeviceTitelClass.ControlInstance)
                                {
                                    AppInput inp = tit.AppInput;
                                    if (inp != null)
                                    {
                                        if (inp.IsUsed || inp.titleChanged.Wert == true)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                        return false;
                    }
                }
                return parInput.IsUsed;
            }
            return false;
        }
    }
}
