using System;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Forms;
using DaliCommunication;
using DaliApplication.Forms;
using KNX_BAOS;
using ViewBoxes;

namespace DaliApplication
{
    /// <summary>
    /// Project and controller commands of the main window (save, close, connect, upload, passwords,
    /// clock, clean up) and the dialogs the tree and the elements open.
    /// </summary>
    public partial class AppApplication : ElementDataItems
    {
        /// <summary>
        /// Set when the project was read from a device state file (.osrsd). Autosave is off while
        /// it is set, and that file can be uploaded again as it is.
        /// </summary>
        public string openFromOsrsdFileName = null;

        #region Project file
        /// <summary>
        /// Saves the project under its file name, or asks for one when it has none yet or came
        /// from another kind of file. With parOnlyIfChanged an unchanged project that already has
        /// its file is not written again. Returns the file name, or null when nothing was saved.
        /// </summary>
        public string HandlingSave(bool parOnlyIfChanged)
        {
            string ext = fileName.Valid ? Path.GetExtension(fileName.Text).ToLower() : string.Empty;
            if (flagOpenFromDevice || flagOpenAsTemplate || (ext != ".osrdpc2" && ext != ".osrdpc2p" && ext != ".xml"))
            {
                return HandlingSaveAs();
            }
            if (parOnlyIfChanged && !changed.Wert && File.Exists(fileName.Text))
            {
                return fileName.Text;
            }
            if (!WriteXmlFile(fileName.Text))
            {
                return null;
            }
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Save project " + fileName.Text);
            return fileName.Text;
        }

        /// <summary>
        /// Asks for a file name and writes the project there. Returns the file name, or null when
        /// the dialog was cancelled or writing failed.
        /// </summary>
        public string HandlingSaveAs()
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Title = "Save project file";
            // Template projects may be stored as .osrdpc2p only with Template access.
            if (onlyTemplate.Wert && GlobalAccessValue.CheckAccess(AccessRight.Template))
            {
                fileDialog.Filter = "osrdpc2p (*.osrdpc2p)|*.osrdpc2p|osrdpc2 (*.osrdpc2)|*.osrdpc2";
                fileDialog.DefaultExt = "osrdpc2p";
            }
            else
            {
                fileDialog.Filter = "osrdpc2 (*.osrdpc2)|*.osrdpc2";
                fileDialog.DefaultExt = "osrdpc2";
            }
            // The proposal is the own file, else the name from the device or the upload file,
            // else the project title.
            string proposal = titel.Text;
            if (fileName.Valid && !flagOpenFromDevice) proposal = fileName.Text;
            else if (!string.IsNullOrEmpty(nextFileName)) proposal = nextFileName;
            else if (!string.IsNullOrEmpty(openUploadFileName)) proposal = openUploadFileName;
            proposal = Path.ChangeExtension(proposal, fileDialog.DefaultExt);
            if (Path.IsPathRooted(proposal))
            {
                fileDialog.InitialDirectory = Path.GetDirectoryName(proposal);
            }
            fileDialog.FileName = Path.GetFileName(proposal);
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            if (!WriteXmlFile(fileDialog.FileName))
            {
                return null;
            }
            flagOpenFromDevice = false;
            flagOpenAsTemplate = false;
            nextFileName = null;
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Save project as " + fileDialog.FileName);
            return fileDialog.FileName;
        }

        /// <summary>
        /// Closes the project: a changed project asks first whether to save. Returns false when
        /// the user cancels or saving fails, and the project stays open. parFileName receives the
        /// project's file name.
        /// </summary>
        public bool HandlingClose(ref string parFileName)
        {
            if (changed.Wert)
            {
                string text = "Save changes of the project \"" + titel.Text + "\"?";
                switch (MessageBox.Show(text, Resource.GetString("IDS_M_ProjectSave"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        if (HandlingSave(false) == null) return false;
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        return false;
                }
            }
            if (fileName.Valid && !flagOpenFromDevice)
            {
                parFileName = fileName.Text;
            }
            if (autoSaveTimer != null)
            {
                autoSaveTimer.Dispose();
                autoSaveTimer = null;
            }
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Close project " + titel.Text);
            BroadcastMessageCenter.Send(this, "selectAppApplication", null, null);
            Destroy();
            return true;
        }

        /// <summary>
        /// Imports zones (into parArea), daylight simulations or colour sequences from another
        /// project file through ImportProjectForm. True when the import dialog was confirmed.
        /// </summary>
        public bool HandlingImportOtherProjectData(AppDaylightSimulationContainer parDaylightSimulationContainer, AppColorSequenceContainer parColorSequenceContainer, Area parArea)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = Resource.GetString("IDS_Import");
            openDialog.Filter = "osrdpc2 (*.osrdpc2;*.osrdpc2u;*.osrdpc2p)|*.osrdpc2;*.osrdpc2u;*.osrdpc2p";
            if (openDialog.ShowDialog() != DialogResult.OK || !File.Exists(openDialog.FileName))
            {
                return false;
            }
            ImportProjectForm form = new ImportProjectForm();
            form.SetData(this, openDialog.FileName, parDaylightSimulationContainer, parColorSequenceContainer, parArea);
            if (form.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            ChangeCombination();
            return true;
        }

        public void OpenApplicationOptionDialog()
        {
            // One option dialog at a time.
            if (flagOptionDialogCalled) return;
            flagOptionDialogCalled = true;
            try
            {
                ApplicationOptionForm form = new ApplicationOptionForm();
                form.SetData(applicationOptions, daliUnit != null && daliUnit.controlGearContainer.Count > 0);
                form.ShowDialog();
            }
            finally
            {
                flagOptionDialogCalled = false;
            }
        }

        /// <summary>
        /// The location (latitude, longitude, time zone) that the timer uses for sunrise and sunset.
        /// </summary>
        public void HandlingOpenLocationDialog()
        {
            LocationForm form = new LocationForm();
            form.SetData(defaultParameter);
            if (form.ShowDialog() == DialogResult.OK)
            {
                ChangedParameter();
            }
        }

        /// <summary>
        /// Removes broken input trees, lost scenes, repeated groups and gear titles without output.
        /// Unless parSilent, the number of changes is shown.
        /// </summary>
        public void HandlingCleanUpProject(bool parSilent)
        {
            int count = 0;
            CheckChangeCombinationSuspend();
            count += CleanUpInput();
            count += CleanUpInputChannel();
            count += CleanUpInputDevice();
            count += CleanUpSimilarGroups();
            count += CleanUpLostScenes();
            count += CleanUpUnusedGearDeviceTitel();
            CheckChangeCombination();
            if (count > 0)
            {
                ChangeCombination();
            }
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Clean up project, changes: " + count);
            if (!parSilent)
            {
                MessageBox.Show(string.Format(Resource.GetString("IDS_E_CleanUpFinish"), count), Resource.GetString("IDS_M_CleanUpProject"));
            }
        }
        #endregion

        #region Controller
        /// <summary>
        /// Connects the project to a controller: the one of its own serial number when it is found,
        /// otherwise the one chosen in the selection dialog. True when the unit is online.
        /// </summary>
        public bool HandlingConnect()
        {
            return HandlingConnect(false, DaliProType, true);
        }

        /// <summary>
        /// With parIgnoreExistingConnection (replace controller) the unit is always chosen in the
        /// selection dialog among the units of parFilterDaliPro; parMoveDaliDevices moves the
        /// project's devices to the chosen unit.
        /// </summary>
        public bool HandlingConnect(bool parIgnoreExistingConnection, TypeFilterDaliPro parFilterDaliPro, bool parMoveDaliDevices)
        {
            if (!parIgnoreExistingConnection && daliUnit != null && daliUnit.IsOnline())
            {
                return true;
            }
            DeviceTitel unitTitel = DaliUnitDeviceTitel;
            DaliUnit_BaseExtended selectUnit = AppApplicationContainer.SelectDaliUnit(this, unitTitel != null && !parIgnoreExistingConnection ? unitTitel.xSerialNumber : null, parIgnoreExistingConnection, parFilterDaliPro);
            if (selectUnit == null)
            {
                return false;
            }
            if (selectUnit != daliUnit)
            {
                if (daliUnit == null)
                {
                    ConnectDaliUnit(selectUnit);
                }
                else
                {
                    // The project's devices move to the live unit.
                    ChangeDaliUnit(selectUnit, parMoveDaliDevices);
                }
            }
            if (!daliUnit.IsOnline())
            {
                daliUnit.Open();
            }
            if (!daliUnit.IsOnline())
            {
                ProtocolCenter.Add(LogbookTypes.RaiseCategory.ERROR, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_E_ConnectionNotPossible"));
                return false;
            }
            CheckLanPassword(daliUnit);
            DaliUnitCenter.daliUnitContainer.CloseAllDevices(daliUnit);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Connect to Device, GTIN: " + daliUnit.daliUnitProperties.gtin.Text + ", Serial " + daliUnit.daliUnitProperties.serialNumber.Text);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, string.Format(Resource.GetString("IDS_I_ConnectedTo"), daliUnit.daliUnitProperties.ProductTitle) + ": " + daliUnit.Titel.Text);
            BroadcastMessageCenter.Send(this, "actualDaliUnit", daliUnit);
            return true;
        }

        /// <summary>
        /// Ends the link to the controller. The unit stays in the project, offline.
        /// </summary>
        public bool HandlingDisconnect()
        {
            if (daliUnit == null)
            {
                return false;
            }
            daliUnit.Close();
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.FILE, "Disconnect from Device, Serial " + daliUnit.daliUnitProperties.serialNumber.Text);
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, Resource.GetString("IDS_I_ConnectionClosed"));
            return true;
        }

        /// <summary>
        /// Connects first when no unit is online. True when the unit is online afterwards.
        /// </summary>
        private bool HelperCheckOnline()
        {
            if (daliUnit != null && daliUnit.IsOnline())
            {
                return true;
            }
            return HandlingConnect();
        }

        public void HandlingSearch()
        {
            if (!HelperCheckOnline()) return;
            if (!daliUnit.daliUnitProperties.lineVoltage.Wert)
            {
                MessageBox.Show(Resource.GetString("IDS_E_NoPowerSearch"));
                return;
            }
            // The password is asked first unless the unit reports no protection; REST-only units,
            // which the check does not reach, search directly.
            if (!daliUnit.OnlyRest && !(daliUnit.configurationBinary.passwordSupported.Valid && !daliUnit.configurationBinary.passwordSupported.Wert))
            {
                PasswordForm passwordForm = new PasswordForm();
                passwordForm.PwdMode = PasswordForm.TypePwMode.Enter;
                passwordForm.TopicText = Resource.GetString("IDS_PasswordControllerEnter");
                if (passwordForm.ShowDialog() != DialogResult.OK) return;
                if (daliUnit.configurationBinary.CheckPassword(passwordForm.Password, DlgSearchPasswordResult)) return;
            }
            OpenDeviceSearchDialog();
        }

        private void DlgSearchPasswordResult(DaliUnit_BaseExtended parDaliUnit, bool ok, TypePasswordState codeState, TypeConfigurationError error)
        {
            if (ok && (codeState == TypePasswordState.Password || codeState == TypePasswordState.NoPassword))
            {
                // The answer comes from the communication thread; the dialog opens on the UI thread.
                ChangeMessageCenter.AddRecallHandler(50, DlgOpenDeviceSearch);
            }
            else
            {
                ChangeMessageCenter.AddRecallHandler(50, DlgShowMessageOnTop, Resource.GetString("IDS_PasswordControllerInvalid"), string.Empty, MessageBoxIcon.Warning);
            }
        }

        private void DlgOpenDeviceSearch(object tag1, object tag2, object tag3)
        {
            OpenDeviceSearchDialog();
        }

        /// <summary>
        /// A controller's answer shown on the UI thread (text, caption, icon): a box opened on the
        /// communication thread that brought the answer stops its pings until it is closed.
        /// </summary>
        private void DlgShowMessageOnTop(object tag1, object tag2, object tag3)
        {
            Common.Controls.MessageBoxOnTop.Show((string)tag1, (string)tag2, MessageBoxButtons.OK, (MessageBoxIcon)tag3);
        }

        /// <summary>
        /// Compares the devices of the project with the devices on the bus.
        /// </summary>
        public void HandlingCompare()
        {
            if (!HelperCheckOnline()) return;
            DeviceCompareForm form = new DeviceCompareForm();
            form.SetData(this, true, true);
            form.ShowDialog();
        }

        public void HandlingUpload()
        {
            if (!HelperCheckOnline()) return;
            OpenMakeDialog(false);
        }

        public void HandlingSimulateUpload()
        {
            OpenMakeSimulateDialog();
        }

        /// <summary>
        /// Sends the binary configuration of an opened upload or device state file as it is.
        /// </summary>
        public void HandlingUploadOnlyBinaryConfiguration()
        {
            if (!CheckCompatibleForReUpload())
            {
                MessageBox.Show("Upload of binary data only possible from *.osrdpc2u and *.osrsd file");
                return;
            }
            if (!HelperCheckOnline()) return;
            UploadOnlyBinaryDataForm form = new UploadOnlyBinaryDataForm();
            form.SetData(this);
            form.ShowDialog();
        }

        public void HandlingResetToPlugPlay()
        {
            if (!HelperCheckOnline()) return;
            OpenResetToPlugPlayDialog();
        }

        /// <summary>
        /// Sets, changes or (with an empty new password) removes the controller password.
        /// </summary>
        public void HandlingPasswordSet()
        {
            if (!HelperCheckOnline()) return;
            PasswordForm oldForm = new PasswordForm();
            oldForm.PwdMode = PasswordForm.TypePwMode.Enter;
            oldForm.TopicText = Resource.GetString("IDS_PasswordCurrent");
            if (oldForm.ShowDialog() != DialogResult.OK) return;
            PasswordForm newForm = new PasswordForm();
            newForm.PwdMode = PasswordForm.TypePwMode.Enter;
            newForm.TopicText = Resource.GetString("IDS_PasswordControllerNewEnter");
            if (newForm.ShowDialog() != DialogResult.OK) return;
            if (!daliUnit.configurationBinary.SetPassword(oldForm.Password, newForm.Password, DlgPasswordSetResult))
            {
                MessageBox.Show(Resource.GetString("IDS_E_PasswordChange"));
            }
        }

        private void DlgPasswordSetResult(DaliUnit_BaseExtended parDaliUnit, bool ok, TypePasswordState codeState, TypeConfigurationError error)
        {
            string text = Resource.GetString("IDS_E_PasswordChange");
            if (ok)
            {
                switch (codeState)
                {
                    case TypePasswordState.PasswordChanged: text = Resource.GetString("IDS_PasswordControllerChanged"); break;
                    case TypePasswordState.PasswordRemoved: text = Resource.GetString("IDS_PasswordControllerDeleted"); break;
                    case TypePasswordState.WrongPassword: text = Resource.GetString("IDS_PasswordControllerInvalid"); break;
                }
            }
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, text);
            ChangeMessageCenter.AddRecallHandler(50, DlgShowMessageOnTop, text, Resource.GetString("IDS_M_PasswordSet"), MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets the password of the LAN port, over the USB adapter only (as the main window enables it).
        /// </summary>
        public void HandlingLanPasswordSet()
        {
            if (!HelperCheckOnline()) return;
            if (daliUnit.adapter == null || daliUnit.adapter.XmlName != "Adapter_USB") return;
            LanPassword lanPassword = daliUnit.GetElementByXmlName("LanPassword") as LanPassword;
            if (lanPassword == null)
            {
                lanPassword = new LanPassword(daliUnit);
                daliUnit.Add(lanPassword);
            }
            PasswordForm form = new PasswordForm();
            form.PwdMode = PasswordForm.TypePwMode.Enter;
            form.TopicText = Resource.GetString("IDS_M_PasswordLan");
            if (form.ShowDialog() != DialogResult.OK) return;
            if (!lanPassword.SetPassword(form.Password, DlgLanPasswordSetResult))
            {
                MessageBox.Show(Resource.GetString("IDS_I_LanPasswordNotChanged"));
            }
        }

        private void DlgLanPasswordSetResult(DaliUnit_BaseExtended parDaliUnit, bool parOk)
        {
            string text = Resource.GetString(parOk ? "IDS_I_LanPasswordChanged" : "IDS_I_LanPasswordNotChanged");
            ProtocolCenter.Add(LogbookTypes.RaiseCategory.INFO, LogbookTypes.Logging.DISPLAY, text);
            ChangeMessageCenter.AddRecallHandler(50, DlgShowMessageOnTop, text, Resource.GetString("IDS_M_PasswordLan"), MessageBoxIcon.Information);
        }

        public void HandlingClockChange()
        {
            if (!HelperCheckOnline()) return;
            DaliCommunication.Forms.DateTimeForm form = new DaliCommunication.Forms.DateTimeForm();
            form.SetData(daliUnit);
            form.ShowDialog();
        }
        #endregion

        #region Device dialogs
        public void OpenControlGearNamingDialog(bool parFlagInputDevice)
        {
            NamingGearForm form = new NamingGearForm();
            form.SetData(this, parFlagInputDevice, defaultParameter.PortMaskBroadcastGear);
            form.ShowDialog();
        }

        public void OpenInputDeviceNamingDialog(NamingInputForm.TypeMode parMode, TypeInputSingleType parSingleType, TypeInputCouplerType parCouplerType)
        {
            NamingInputForm form = new NamingInputForm();
            form.SetData(this, parMode, parSingleType, parCouplerType);
            form.ShowDialog();
        }

        public void OpenLightSensorTestDialog()
        {
            if (!HelperCheckOnline()) return;
            LightSensorTestForm form = new LightSensorTestForm();
            form.SetData(this);
            form.ShowDialog();
        }

        public void OpenRegulationCalibrationDialog()
        {
            if (!HelperCheckOnline()) return;
            AppRegulationCalibrationForm form = new AppRegulationCalibrationForm();
            form.SetData(daliUnit, this, null);
            form.ShowDialog();
        }

        public void OpenCheckLampFailureDialog()
        {
            if (!HelperCheckOnline()) return;
            CheckLampFailureForm form = new CheckLampFailureForm();
            form.SetData(this);
            form.ShowDialog();
        }

        public void OpenSetUpDeviceType8TWDialog()
        {
            if (!HelperCheckOnline()) return;
            DaliControlGear.Forms.ColorDeviceTypeSetUpForm form = new DaliControlGear.Forms.ColorDeviceTypeSetUpForm();
            form.SetData(daliUnit);
            form.ShowDialog();
        }

        public void OpenValuableDataDialog()
        {
            if (!HelperCheckOnline()) return;
            ValuableDataForm form = new ValuableDataForm();
            form.SetData(this);
            form.ShowDialog();
        }

        /// <summary>
        /// True when a found control gear has not been named (located) yet.
        /// </summary>
        public bool CheckExistingNotLocatedGears()
        {
            for (int i = 0; i < outputContainer.Count; i++)
            {
                AppOutput_BLGear gear = outputContainer.GetElement(i) as AppOutput_BLGear;
                if (gear != null && gear.RealControlGear != null && !gear.titleChanged.Wert)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when a found input has not been named (located) yet.
        /// </summary>
        public bool CheckExistingNotLocatedInputs()
        {
            for (int i = 0; i < inputContainer.Count; i++)
            {
                AppInput input = inputContainer.GetElement(i) as AppInput;
                if (input != null && (input.RealInputChannel != null || input.RealControlInstance != null) && !input.titleChanged.Wert)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region LAN and remote controls
        /// <summary>
        /// Clears the access bit of the user profile parIndex (with parAll: of every profile from
        /// index 2 on) in all LAN inputs and senders.
        /// </summary>
        public void LanRemoveAccessDataConnection(bool parAll, int parIndex)
        {
            uint mask = parAll ? ~3u : (1u << parIndex);
            foreach (Element element in new Element[] { inputContainer, outputContainer })
            {
                for (int i = 0; i < element.Count; i++)
                {
                    ValidUInt32 flags = null;
                    if (element.GetElement(i) is AppInput_Udp inputUdp) flags = inputUdp.lanAccessDataLanAccessFlags;
                    if (element.GetElement(i) is AppOutput_UdpSender outputUdp) flags = outputUdp.lanAccessDataLanAccessFlags;
                    if (flags != null && (flags.Wert & mask) != 0)
                    {
                        flags.ValidWert = flags.Wert & ~mask;
                    }
                }
            }
            ChangedParameter();
        }

        /// <summary>
        /// The next free order of the smartphone app: one above the highest order in use.
        /// </summary>
        public short RemoteGetNextOrderIndex()
        {
            short max = -1;
            for (int i = 0; i < inputContainer.Count; i++)
            {
                if (inputContainer.GetElement(i) is AppInput_Udp inputUdp && inputUdp.order.Valid && inputUdp.order.Wert > max) max = inputUdp.order.Wert;
            }
            for (int i = 0; i < outputContainer.Count; i++)
            {
                if (outputContainer.GetElement(i) is AppOutput_UdpSender outputUdp && outputUdp.order.Valid && outputUdp.order.Wert > max) max = outputUdp.order.Wert;
            }
            return (short)(max + 1);
        }

        public void RemoteShowOrderDialog()
        {
            RemoteControlEditForm form = new RemoteControlEditForm();
            form.SetData(this);
            form.ShowDialog();
        }

        /// <summary>
        /// Chooses the user profiles that may use the LAN input.
        /// </summary>
        public void OpenConnectDialog(AppInput_Udp parInputUdp)
        {
            AppLanAccessDataEditorForm form = new AppLanAccessDataEditorForm();
            form.SetData(lanAccessContainer, parInputUdp);
            if (form.ShowDialog() == DialogResult.OK)
            {
                ChangedParameter();
            }
        }

        /// <summary>
        /// Chooses the user profiles that receive the LAN output.
        /// </summary>
        public void OpenConnectDialog(AppOutput_UdpSender parOutputUdp)
        {
            AppLanAccessDataEditorForm form = new AppLanAccessDataEditorForm();
            form.SetData(lanAccessContainer, parOutputUdp);
            if (form.ShowDialog() == DialogResult.OK)
            {
                ChangedParameter();
            }
        }

        /// <summary>
        /// True when app controls of the older design exist: LAN inputs or senders for the
        /// smartphone app that belong to no app view.
        /// </summary>
        public bool OldAppControlsCheckExist()
        {
            return OldAppControlsHelper(false) > 0;
        }

        /// <summary>
        /// Puts each app control of the older design into the app view named after its first zone.
        /// </summary>
        public void OldAppControlsRepair()
        {
            if (OldAppControlsHelper(true) > 0)
            {
                ChangedParameter();
            }
        }

        private int OldAppControlsHelper(bool parRepair)
        {
            int count = 0;
            for (int i = 0; i < inputContainer.Count + outputContainer.Count; i++)
            {
                Element element = i < inputContainer.Count ? inputContainer.GetElement(i) : outputContainer.GetElement(i - inputContainer.Count);
                StringContainer regions = null;
                if (element is AppInput_Udp inputUdp && inputUdp.usePanel.Wert && string.IsNullOrEmpty(inputUdp.ConnectAppViewTitle))
                {
                    regions = inputUdp.GetConnectedRegions(true);
                }
                else if (element is AppOutput_UdpSender outputUdp && outputUdp.usePanel.Wert && string.IsNullOrEmpty(outputUdp.ConnectAppViewTitle))
                {
                    regions = outputUdp.GetConnectedRegions(false, true);
                }
                if (regions != null && regions.Count > 0)
                {
                    count++;
                    if (parRepair)
                    {
                        lanAppViewContainer.GetMakeAppViewByTitle(regions[0]).Add(element);
                    }
                }
            }
            return count;
        }
        #endregion

        #region KNX BAOS
        /// <summary>
        /// Opens the BAOS search for the project's KNX interface; parElement is the element that
        /// asked and is updated afterwards.
        /// </summary>
        public void KnxOpenBaosSearchForm(Element parElement)
        {
            bool changedData;
            // Through the controller only over its socket (channel 11): REST-only units and offline or
            // older units search from the PC.
            if (daliUnit != null && !daliUnit.OnlyRest && daliUnit.IsOnline() && daliUnit.CheckIfFeatureSupported(DaliCommunication.TypeFeatureSupported.KnxMonior))
            {
                KNX_BAOS.Forms.KnxBaosSearchRemoteForm form = new KNX_BAOS.Forms.KnxBaosSearchRemoteForm();
                form.SetData(daliUnit, knxBaos);
                form.ShowDialog();
                changedData = form.FlagDataChanged;
            }
            else
            {
                KNX_BAOS.Forms.KnxBaosSearchForm form = new KNX_BAOS.Forms.KnxBaosSearchForm();
                form.SetData(daliUnit, knxBaos);
                form.ShowDialog();
                changedData = form.FlagDataChanged;
            }
            knxBaos.UpdateUsingInfo(this);
            if (changedData)
            {
                ChangedParameter();
            }
            if (parElement != null)
            {
                parElement.SendMessage(new ChangeMessage(parElement, TypeMessage.Update));
            }
        }

        /// <summary>
        /// False, with the user's name in parUsingInfo, when an input or output already uses the
        /// channel.
        /// </summary>
        public bool DlgIsKnxBaosChannelUsable(ushort parChannel, ref string parUsingInfo)
        {
            for (int i = 0; i < inputContainer.Count; i++)
            {
                if (inputContainer.GetElement(i) is AppInput input && input.IfBaosChannelUsed(parChannel, ref parUsingInfo)) return false;
            }
            for (int i = 0; i < outputContainer.Count; i++)
            {
                if (outputContainer.GetElement(i) is AppOutput output && output.IfBaosChannelUsed(parChannel, ref parUsingInfo)) return false;
            }
            return true;
        }

        public bool DlgIsKnxBaosFunctionGroupUsable(byte parFunctionGroup, ref string parUsingInfo)
        {
            for (int i = 0; i < inputContainer.Count; i++)
            {
                if (inputContainer.GetElement(i) is AppInput input && input.IfBaosFunctionGroupUsed(parFunctionGroup, ref parUsingInfo)) return false;
            }
            for (int i = 0; i < outputContainer.Count; i++)
            {
                if (outputContainer.GetElement(i) is AppOutput output && output.IfBaosFunctionGroupUsed(parFunctionGroup, ref parUsingInfo)) return false;
            }
            return true;
        }

        /// <summary>
        /// For each function group of the BAOS that nothing in the project uses yet, parAutoGeneration
        /// makes the matching element: code 1 a KNX input, 3 a blind, 4 a light. Returns the number
        /// of unused groups.
        /// </summary>
        public int KnxBaosCheckFunctionGroupUsing(KnxBaos parKnxBaos, bool parAutoGeneration)
        {
            int count = 0;
            for (byte group = 1; group <= KnxBaos.conMaxFunctionGroup; group++)
            {
                string usingInfo = string.Empty;
                string xmlName = null;
                switch (parKnxBaos.GetFunctionCodeOfFunctionGroup(group))
                {
                    case 1: xmlName = "AppInput_KnxInput"; break;
                    case 3: xmlName = "AppOutput_KnxBlind"; break;
                    case 4: xmlName = "AppOutput_KnxLight"; break;
                }
                if (xmlName == null || !DlgIsKnxBaosFunctionGroupUsable(group, ref usingInfo)) continue;
                count++;
                if (!parAutoGeneration) continue;
                Element element = xmlName.StartsWith("AppInput")
                    ? inputContainer.GetContainerElement(xmlName, true, true)
                    : outputContainer.GetContainerElement(xmlName, true, true);
                ValidByte mode = element?.GetParameterByName("mode") as ValidByte;
                ValidByte functionGroup = element?.GetParameterByName("FunctionGroup") as ValidByte;
                if (mode == null || functionGroup == null) continue;
                mode.ValidWert = 1;
                functionGroup.ValidWert = group;
                element.Titel.ValidText = parKnxBaos.GetFunctionDescriptionOfFunctionGroup(group);
            }
            if (parAutoGeneration && count > 0)
            {
                ChangeCombination();
            }
            return count;
        }
        #endregion
    }
}
