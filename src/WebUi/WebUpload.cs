/*
 * WebUpload prepares an application and uploads it to the online unit in stages that are chained
 * by callbacks. StartUpload fixes calibration and power-on values, empties the upload folder, runs
 * the remote check, builds the project files in dataFolder and starts a file transfer.
 * DlgFileTransferResult then starts the remote upload, and DlgRemoteUploadResult reports to the
 * caller's handler. uploadRunning is set just before the transfer and is cleared on every failure
 * path and at the end. Separate public helpers check for and delete virtual devices.
 */
using Common;
using Bralatix;
using DaliCommunication;
using DaliApplication;

namespace WebUi
{
    public class WebUpload
    {
        /// <summary>
        /// Created on first use by Check or StartUpload and reused afterwards.
        /// </summary>
        private Bralatix.BralatixDataUploadRemote bralatixDataUploadRemote = null;
        ///<summary>Application</summary>
        private AppApplication application = null;
        /// <summary>
        /// The caller is told whether the upload succeeded and whether error data exists, but not
        /// the error id.
        /// </summary>
        public delegate void WebUpladResultEventHandler(bool parOk, bool parFlagExistErrorData);
        private WebUpladResultEventHandler dlgWebUpladResult = null;
        private ErrorContainer errorContainer = null;
        /// <summary>
        /// StartUpload deletes this folder and writes it again on every run.
        /// </summary>
        private string dataFolder = Common.PathUtil.GetBasePath() + "/Upload";
        public string DataFolder
        {
            get
            {
                return dataFolder;
            }
            set
            {
                dataFolder = value;
            }
        }
        /// <summary>
        /// Set while a transfer or remote upload is in progress. StartUpload checks it to avoid
        /// starting a second upload.
        /// </summary>
        private bool uploadRunning = false;

        public WebUpload()
        {
        }

        /// <summary>
        /// Returns true as soon as it finds a virtual DALI input or a virtual BLGear output that is
        /// in use. Inputs are checked before outputs, and nothing is changed.
        /// </summary>
        public bool CheckUsedVirtualDevices(AppApplication parApplication)
        {
            if (parApplication != null)
            {
                for (int i = parApplication.inputContainer.Count - 1; i >= 0; i--)
                {
                    AppInput input = parApplication.inputContainer.GetElement(i) as AppInput;
                    if (input != null && input.InputFamily == AppInput.TypeInputFamily.Dali)
                    {
                        if (input.IsVirtual)
                        {
                            if (input.IsUsed)
                            {
                                return true;
                            }
                        }
                    }
                }

                for (int i = parApplication.outputContainer.Count - 1; i >= 0; i--)
                {
                    AppOutput_BLGear output = parApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (output != null)
                    {
                        if (output.IsVirtual)
                        {
                            if (output.IsUsed)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// With parFlagOnlyUnused set to true, only unused virtual devices are removed, and with
        /// false every virtual DALI input and virtual BLGear output is removed. The loops run
        /// backwards because each destroy removes an entry.
        /// </summary>
        public void DeleteVirtualDevices(AppApplication parApplication, bool parFlagOnlyUnused)
        {
            if (parApplication != null)
            {
                for (int i = parApplication.inputContainer.Count - 1; i >= 0; i--)
                {
                    AppInput input = parApplication.inputContainer.GetElement(i) as AppInput;
                    if (input != null && input.InputFamily == AppInput.TypeInputFamily.Dali)
                    {
                        if (input.IsVirtual)
                        {
                            if (input.IsUsed == false || parFlagOnlyUnused == false)
                            {
                                bool flagDeletedMainDevice = false;
                                DeviceTitel devTit = input.ConnectDeviceTitel;
                                if (devTit != null)
                                {
                                    // Only the input coupler is checked here, not the control
                                    // coupler. When it exists, the whole coupler is destroyed
                                    // instead of the single input.
                                    DeviceTitel cpl = devTit.PropInputCoupler;
                                    if (cpl != null)
                                    {
                                        parApplication.DesignDestroyInputCoupler(cpl);
                                        flagDeletedMainDevice = true;
                                    }
                                }
                                if (!flagDeletedMainDevice)
                                {
                                    parApplication.DesignDestroyInput(input);
                                }
                            }
                        }
                    }
                }

                for (int i = parApplication.outputContainer.Count - 1; i >= 0; i--)
                {
                    AppOutput_BLGear output = parApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (output != null)
                    {
                        if (output.IsVirtual)
                        {
                            if (output.IsUsed == false || parFlagOnlyUnused == false)
                            {
                                parApplication.DesignDestroyGear(output);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Every BLGear output is updated, whether it is virtual or a dummy device. Unused gear
        /// gets "goToLevel" at 100.0, and used gear gets "goToLastLevel" with its levelPowerOn left
        /// as it was.
        /// </summary>
        private void UpdateGearPowerOn(AppApplication parApplication)
        {
            if (parApplication != null)
            {
                for (int i = 0; i < parApplication.outputContainer.Count; i++)
                {
                    AppOutput_BLGear gear = parApplication.outputContainer.GetElement(i) as AppOutput_BLGear;
                    if (gear != null)
                    {
                        if (!gear.IsUsed)
                        {
                            gear.powerOnBehaviour.ValidText = "goToLevel";
                            gear.levelPowerOn.ValidWert = 100.0;
                        }
                        else
                        {
                            gear.powerOnBehaviour.ValidText = "goToLastLevel";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parApplication">Application to project by Bralatix</param>
        /// <param name="parResultHtml">result html string</param>
        /// <param name="parStateInfo">Stae info for description</param>
        /// <returns>True if all OK and upload can start</returns>
        public bool Check(AppApplication parApplication, ref ReportSection parResultHtml, ref string parStateInfo)
        {
            bool result = false;
            if (parApplication != null)
            {
                if (bralatixDataUploadRemote == null)
                {
                    bralatixDataUploadRemote = new Bralatix.BralatixDataUploadRemote();
                }

                result = bralatixDataUploadRemote.Check(parApplication, ref parResultHtml, ref parStateInfo);
            }
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="parApplication">Application to project by Bralatix</param>
        /// <param name="parDlgWebUpladResult">dialog in case of Ok an error</param>
        /// <param name="parResultHtml">Result with error and warning text</param>
        public bool StartUpload(AppApplication parApplication, WebUpladResultEventHandler parDlgWebUpladResult, ref ReportSection parResultHtml)
        {
            // A call made while an upload is running returns true without starting another one.
            if (uploadRunning)
            {
                return uploadRunning;
            }
            // The unit needs an adapter and must be online. Otherwise nothing is changed and false
            // is returned.
            if (parApplication != null && parApplication.daliUnit != null && parApplication.daliUnit.adapter != null && parApplication.daliUnit.IsOnline())
            {
                // Hilfsweise handling von Testapplicationen älteren Datums
                WorkaroundFixMissingCalibrationValues(parApplication);

                // Power ON value are calculatet from existing or not existing sensors, so update it before upload check
                UpdateGearPowerOn(parApplication);

                if (bralatixDataUploadRemote == null)
                {
                    bralatixDataUploadRemote = new Bralatix.BralatixDataUploadRemote();
                }
                // The folder is emptied before the check and before the files are generated, so no
                // files from an earlier run are left.
                bralatixDataUploadRemote.DeleteUploadFolder(dataFolder);

                string actStateInfo = string.Empty;
                // The check gets dataFolder and fills parResultHtml, and its state text is thrown
                // away. If the check fails, the application and handler fields keep the values
                // from the previous run.
                if (bralatixDataUploadRemote.Check(parApplication, dataFolder, ref parResultHtml, ref actStateInfo))
                {
                    application = parApplication;
                    dlgWebUpladResult = parDlgWebUpladResult;

                    // Reused between uploads, and cleared before each new run.
                    if (errorContainer == null)
                    {
                        errorContainer = new ErrorContainer();
                    }
                    else
                    {
                        errorContainer.Clear();
                    }
                    if (bralatixDataUploadRemote.MakeProjectFiles(application, dataFolder, false))
                    {
                        // Set before the transfer starts and reset here if TransferProjetFiles
                        // reports failure.
                        uploadRunning = true;
                        if (bralatixDataUploadRemote.TransferProjetFiles(application, "Upload", dataFolder, new FileTransfer.FileTransferResultEventHandler(DlgFileTransferResult), null, 0))
                        {
                            // This function is running in curent thread, do not wait
                            return true;
                        }
                        uploadRunning = false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// When the transfer succeeds, the remote upload is started with DlgRemoteUploadResult as
        /// its callback. If the transfer fails or the remote upload cannot start, only the flag is
        /// cleared, and the caller's handler is not called.
        /// </summary>
        private void DlgFileTransferResult(bool parOk, byte parErrorId)
        {
            if (parOk)
            {
                if (bralatixDataUploadRemote == null)
                {
                    uploadRunning = false;
                    return;
                }
                if (!bralatixDataUploadRemote.StartRemoteUpload(application, null, 0, new DeviceManager.DeviceManagerResultHandler(DlgRemoteUploadResult)))
                {
                    uploadRunning = false;
                }
            }
            else
            {
                uploadRunning = false;
            }
        }

        /// <summary>
        /// The handler runs before the flag is cleared, so IsUploadRunning still returns true
        /// inside it.
        /// </summary>
        private void DlgRemoteUploadResult(bool parOk, bool parFlagExistErrorData, byte parErrorId)
        {
            if (dlgWebUpladResult != null)
            {
                dlgWebUpladResult(parOk, parFlagExistErrorData);
            }
            uploadRunning = false;
        }

        /// <summary>
        /// Returns false and does not change uploadRunning.
        /// </summary>
        public bool Cancel()
        {
            return false;
        }

        public bool IsUploadRunning()
        {
            return uploadRunning;
        }

        /// <summary>
        /// While an upload is running, the state text comes from the unit's DeviceManagerTcp. This
        /// depends on application, which StartUpload sets before it sets the flag.
        /// </summary>
        public string GetActualState()
        {
            if (uploadRunning)
            {
                DeviceManagerTcp deviceManagerTcp = application.daliUnit.GetElementByXmlName("DeviceManagerTcp") as DeviceManagerTcp;
                if (deviceManagerTcp != null)
                {
                    return deviceManagerTcp.GetActualStateString();
                }
                else
                {
                    return "Fehler - kein DeviceManager";
                }
            }
            return "Noting";
        }


        /// <summary>
        /// For each action whose XmlName is "AppAction_Regulation_LightList", an invalid
        /// calibrateSensorValue or one that is exactly 0.0 is set to 20.0. For example, 0.0 becomes
        /// 20.0, while 35.5 stays as it is. StartUpload runs this before anything else.
        /// </summary>
        public void WorkaroundFixMissingCalibrationValues(AppApplication parApplication)
        {
            if (parApplication != null)
            {
                for (int i = 0; i < parApplication.actionContainer.Count; i++)
                {
                    AppAction action = parApplication.actionContainer.GetElement(i) as AppAction;
                    if (action != null)
                    {
                        if (action.XmlName == "AppAction_Regulation_LightList")
                        {
                            AppAction_Regulation_LightList lawChangeAction = action as AppAction_Regulation_LightList;
                            if (lawChangeAction != null)
                            {
                                if (!lawChangeAction.calibrateSensorValue.Valid || lawChangeAction.calibrateSensorValue.Wert == 0.0)
                                {
                                    lawChangeAction.calibrateSensorValue.Wert = 20.0;
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
